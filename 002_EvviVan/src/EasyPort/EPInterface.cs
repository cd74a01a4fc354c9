using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using FTD2XX_NET;

namespace EasyPort
{
    public static partial class EPInterface
    {
        #region Public Methods

        #region GetFtdiCOMPortMapping

        /// <summary>
        /// This function uses FTDI driver calls to determine the COM Port number for 
        /// all FTDI devices connected to the computer via USB.
        /// </summary>
        /// <returns>
        /// A Dictionary object containing {key=COM Port Number, Value=FTDI Device Number}.
        /// </returns>
        public static Dictionary<int, int> GetFtdiCOMPortMapping()
        {
            // Keyed by COM port number, so a second FTDI device reporting the same port would make
            // Add throw; the outer catch then returns the map built so far.
            Dictionary<int, int> FtdiPortMap = new Dictionary<int, int>(); // New map of com port (key) to FTDI device (value) to be created and returned.
            try
            {
                FTDI FTDIDevice = new FTDI();                                                   // Create new instance of FTDI device class
                uint ftdiDeviceCount = 0;                                                       // Number of FTDI devices, initialized to 0
                // Any driver call that fails, or a missing FTDI driver library, leaves the map
                // empty and the method returns no FTDI ports.
                if ((FTDI.FT_STATUS)FTDIDevice.GetNumberOfDevices(ref ftdiDeviceCount) == FTDI.FT_STATUS.FT_OK) // Get the number of FTDI devices
                {
                    if (ftdiDeviceCount > 0) // Is there at least one FTDI device connected
                    {
                        FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount]; // New array of FT_DEVICE_INFO_NODE to report information for all devices
                        if ((FTDI.FT_STATUS)FTDIDevice.GetDeviceInformationList(ftdiDeviceList) == FTDI.FT_STATUS.FT_OK) // Get device information for all devices
                        {
                            for (int i = 0; i < ftdiDeviceCount; i++)   // Loop through all the devices
                            {
                                // A device whose handle is already set is skipped, so FTDI ports
                                // already held open are never listed here.
                                if (ftdiDeviceList[i].ftHandle == IntPtr.Zero)  // If device is not already open
                                {
                                    // One FTDI object is reused for every device; it must be
                                    // closed before the next OpenByIndex, which is why Close
                                    // follows the COM port query.
                                    if ((FTDI.FT_STATUS)FTDIDevice.OpenByIndex((uint)i) == FTDI.FT_STATUS.FT_OK)      // Open up the ith device
                                    {
                                        int com_port = 0;                           // The COM port in this FTDI device
                                        if ((FTDI.FT_STATUS)FTDIDevice.GetCOMPort(out com_port) == FTDI.FT_STATUS.FT_OK) // Get the COM port number for the open device
                                        {
                                            if (EPInterface._debug_log != null)
                                            {
                                                lock ((EPInterface._debug_log))
                                                {
                                                    EPInterface._debug_log.AppendLine("Device Index: " + i.ToString());
                                                    EPInterface._debug_log.AppendLine("Flags: " + string.Format("{0:x}", ftdiDeviceList[i].Flags));
                                                    EPInterface._debug_log.AppendLine("Type: " + ftdiDeviceList[i].Type.ToString());
                                                    EPInterface._debug_log.AppendLine("ID: " + string.Format("{0:x}", ftdiDeviceList[i].ID));
                                                    EPInterface._debug_log.AppendLine("Location ID: " + string.Format("{0:x}", ftdiDeviceList[i].LocId));
                                                    EPInterface._debug_log.AppendLine("Serial Number: " + ftdiDeviceList[i].SerialNumber.ToString());
                                                    EPInterface._debug_log.AppendLine("Description: " + ftdiDeviceList[i].Description.ToString());
                                                    uint version = 0;
                                                    if ((FTDI.FT_STATUS)FTDIDevice.GetDriverVersion(ref version) == FTDI.FT_STATUS.FT_OK)
                                                        EPInterface._debug_log.AppendLine("FTDI Driver " + version);
                                                }
                                            }
                                            // COM port 0 means the device has no virtual COM port
                                            // assigned, so it is not mapped.
                                            if (com_port > 0)                       // Is this a valid com port
                                                FtdiPortMap.Add(com_port, i);           // Add the dictionary item {com_port, device}
                                        }
                                        // Closing here frees the device so OpenEasyPort can reopen
                                        // it by index later.
                                        FTDIDevice.Close();                     // Close the device
                                    }
                                    else if (EPInterface._debug_log != null)
                                    {
                                        lock ((EPInterface._debug_log))
                                        {
                                            EPInterface._debug_log.AppendLine("Failed to open " + i.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { } // ignore errors
            return FtdiPortMap;
        }

        /// <summary>
        /// Lists the USBXpress devices whose product string identifies them as EasyKit devices.
        /// </summary>
        /// <returns>A Dictionary object containing {key=virtual port number (256 + device index), Value=device index}.</returns>
        public static Dictionary<int, int> GetUSBXPCOMPortMapping()
        {
            // Keys start at 256 so USBXpress devices never collide with real COM port numbers,
            // which are all below 256; device index 2 becomes virtual port 258.
            Dictionary<int, int> USBXPPortMap = new Dictionary<int, int>(); // New map of usb_xp device

            try
            {
                uint num1 = 0;

                USBXP usbXP = new USBXP();

                string ver;
                if (EPInterface._debug_log != null)
                {
                    lock ((EPInterface._debug_log))
                    {
                        if (usbXP.GetSI_DLLVersion(out ver))
                            EPInterface._debug_log.AppendLine("SI DLLVersion: " + ver);

                        if (usbXP.GetSI_DriverVersion(out ver))
                            EPInterface._debug_log.AppendLine("SI DriverVersion: " + ver);
                    }
                }

                // The working directory is changed for the driver calls below and restored
                // afterwards; the inner catch makes sure the restore runs even if a driver call
                // throws.
                string prevCurrentDirectory = System.IO.Directory.GetCurrentDirectory();

                try
                {
                    // The USBXpress calls are made with _default_install_path as the working
                    // directory; if that path is null, SetCurrentDirectory throws and the inner
                    // catch skips the device scan.
                    System.IO.Directory.SetCurrentDirectory(_default_install_path);
                    // A non-zero status or a count of zero leaves the map empty.
                    if ((USBXP.SI_GetNumDevices(ref num1) == 0) && (num1 > 0))
                    {
                        for (int dev_index = 0; dev_index < num1; dev_index++)
                        {

                            if (usbXP.Open((uint)dev_index))
                            {
                                // get device name
                                string dName;
                                // dName is used again in the log below, so a failed product string
                                // query leaves it unassigned there; the surrounding catch absorbs
                                // the failure.
                                if (usbXP.GetSI_DeviceProductString(out dName))
                                {
                                    // Only devices whose product string contains "EasyKit" are
                                    // mapped; other USBXpress devices are opened, logged and
                                    // closed.
                                    if (dName.Contains("EasyKit"))
                                    {
                                        int usb_xp_virtual_port = 256 + dev_index;
                                        USBXPPortMap.Add(usb_xp_virtual_port, dev_index);
                                    }
                                }

                                if (EPInterface._debug_log != null)
                                {
                                    lock ((EPInterface._debug_log))
                                    {
                                        EPInterface._debug_log.AppendLine("SI Device Index: " + dev_index.ToString());
                                        EPInterface._debug_log.AppendLine("SI DeviceProductString: " + dName.ToString());

                                        byte val;
                                        if (usbXP.GetSI_PartNumber(out val))
                                            EPInterface._debug_log.AppendLine("SI PartNumber: " + val.ToString());
                                    }
                                }

                                // Each device is closed again so it can be opened by
                                // Usb_xpress_device when it is used.
                                usbXP.Close();
                            }
                        }
                    }
                }
                catch
                {
                }

                System.IO.Directory.SetCurrentDirectory(prevCurrentDirectory);

            }
            catch { } // ignore errors
            return USBXPPortMap;
        }

        #endregion

        #region InitialiseEasyPort
        /// <summary>
        /// Create a new EasyPort controller or reuse one already open on the port. This does not reset the device to its default
        /// state in which all the ports are set to HI-IMPEDANCE mode.
        /// </summary>
        /// <param name="_comport">The number of the COM port covering the connection to the EasyPort, or 0 to detect it automatically.</param>
        /// <param name="_module">Zero based index of the module on the device.</param>
        /// <param name="do_buffer">If true, input changes are buffered for the device (useful in demand based applications)</param>
        /// <param name="used_devices">Devices already in use, which must not be closed.</param>
        /// <param name="_detect">The inputs and outputs to use on the module.</param>
        /// <param name="std">Function to be called when the inputs change.</param>
        /// <returns>The device, or null if none could be opened.</returns>
        public static EasyPortDevice InitialiseEasyPort(int _comport, int _module, bool do_buffer, Dictionary<EasyPortDevice, bool> used_devices, EasyPortDevice.AttachedObjects _detect, SimStateChangedDelegate std)
        {
            // The FTDI driver is always tried first when opening a port from this method.
            bool use_ftdi = true;    // default

            // A port number of 0 means scan for a device; any other number means only that port is
            // tried once.
            bool try_all = _comport == 0;
            List<int> tried_ports = new List<int>();

            // The USBXpress scan runs once here and the same map is passed to every detection call
            // in the loop.
            Dictionary<int, int> usb_xp_devices = GetUSBXPCOMPortMapping();

            EasyPortDevice ep;

            while (true)
            {
                // The port just tried (0 on the first pass) is recorded before detection, so
                // AutoDetectComPort never returns it again; when it returns 0 after all ports are
                // used up, the loop ends on the missing-port path below.
                tried_ports.Add(_comport);              // prevent endless loops!!

                if (try_all)
                    _comport = AutoDetectComPort(use_ftdi, tried_ports, usb_xp_devices);

                try
                {
                    ep = null;

                    // An already open device is reused instead of reopened, so several modules can
                    // share one connection.
                    if (EPDevices.ContainsKey(_comport))
                    {
                        ep = EPDevices[_comport];
                    }
                    else
                    {
                        ep = AutoDetectEasyPort(_comport, use_ftdi, usb_xp_devices);
                        // The input change callback is static and shared by all devices; the last
                        // device opened with a non-null callback sets it.
                        if (ep != null && std != null)
                            EasyPortDevice.SimStateChanged = std;
                    }


                    if (ep != null)
                    {
                        // Module numbers on the device are one based, so module 0 from the caller
                        // is device module 1.
                        int module_to_use = _module + 1;

                        // limit number to EasyKit devices
                        if (module_to_use <= ep._modules)
                        {
                            // Devices other than V1 are treated as separate devices with one
                            // module each: only the last module number is accepted. With three
                            // modules, only _module 2 (device module 3) passes.
                            if (ep._type != EasyPortDevice.ModuleType.V1 && module_to_use != ep._modules) // separate devices
                            {
                                // A device still used by another caller must stay open; only a
                                // device that no one else uses is closed before moving on.
                                if (!used_devices.ContainsKey(ep))
                                    CloseEasyPort(_comport);

                                if (try_all)
                                    continue;

                                return null;
                            }

                            if (!ep._modules_used.ContainsKey(module_to_use))
                                ep._modules_used.Add(module_to_use, new EasyPortDevice.EasyPortModule());

                            // Requested channels are combined with earlier requests for the same
                            // module, so several callers can share a module.
                            ep._modules_used[module_to_use]._detect |= _detect;
                            // The buffering setting applies to the whole device, so the last call
                            // wins for all its modules.
                            ep._buffering = do_buffer;
                        }
                        else
                        {
                            if (!used_devices.ContainsKey(ep))
                                CloseEasyPort(_comport);

                            if (try_all)
                                continue;

                            return null;
                        }
                    }

                    // ep is null here if nothing could be opened on the port; in the scanning mode
                    // this ends the search instead of trying further ports.
                    return ep;
                }
                catch
                {
                    // Any exception stops the search and returns null.
                    break; // abort
                }
            }

            return null;

        }
        #endregion

        #region GetActiveComPortInfo
        /// <summary>
        /// Returns a vector of values for the USBXpress devices
        /// </summary>
        /// <param name="backgroundWorker1"></param>
        /// <returns>1 for each detected device index, 0 otherwise; null on error</returns>
        public static int[] GetActiveComPortInfo(BackgroundWorker backgroundWorker1)
        {
            try
            {
                Dictionary<int, int> usb_xp_devices = GetUSBXPCOMPortMapping();
                // Index n is set for virtual port 256 + n; the check below keeps the index inside
                // the 256 entries, so ports 256 to 510 are reported.
                int[] active_ports = new int[256];

                foreach (int vAP in usb_xp_devices.Keys)
                {
                    if (vAP > 255 && vAP < 511)
                        active_ports[vAP - 256] = 1;
                }

                return active_ports;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region GetAllComPortInfo
        /// <summary>
        /// This function returns an array containing information about all serial ports.
        /// </summary>
        /// <param name="backgroundWorker1">Optional BackgroundWorker object that can be used to update a user on progress</param>
        /// <returns>array containing: -2=no such port, -1=busy or failed, 0=no device detected, 1..=detected modules; null if cancelled or on error</returns>
        public static int[] GetAllComPortInfo(BackgroundWorker backgroundWorker1)
        {
            try
            {
                // Keyed by COM port number; each port is added once, except in the outer catch,
                // which overwrites an existing entry with -1.
                Dictionary<int, int> detected_ports = new Dictionary<int, int>();

                Dictionary<int, int> usb_xp_devices = GetUSBXPCOMPortMapping();

                // get port names
                string[] port_names = System.IO.Ports.SerialPort.GetPortNames();

                // initialise and loop
                int progress = 0;

                // create the detected list
                foreach (string port_name in port_names)
                {
                    // Cancel if required
                    if (backgroundWorker1 != null)
                    {
                        // Progress is reported as a running port count, not a percentage.
                        backgroundWorker1.ReportProgress(progress++);

                        if (backgroundWorker1.CancellationPending)
                            return null;
                    }

                    // Port names are expected to be "COM" followed by a number; a name that does
                    // not parse throws and the whole scan returns null.
                    int port = int.Parse(port_name.Substring(3));

                    SerialPort sp = new SerialPort(port_name);

                    // A newly created SerialPort is never open here, so the busy branch below only
                    // applies if that object changes.
                    if (sp != null)
                    {
                        if (sp.IsOpen)  // do not open an open port
                            detected_ports.Add(port, -1);
                        else
                        {
                            // we don't wanna open up FTDI devices
                            try
                            {
                                // Passing false skips the FTDI driver, so FTDI devices are opened
                                // as plain serial ports during this scan.
                                EasyPortDevice ep = AutoDetectEasyPort(port, false, usb_xp_devices);
                                if (ep != null)
                                {
                                    // A detected device reports its module count; a count below 1
                                    // is stored as 0, the same as no device.
                                    if (ep._modules > 0)
                                        detected_ports.Add(port, ep._modules);
                                    else
                                        detected_ports.Add(port, 0);

                                    // The scan only probes the port and closes the device again,
                                    // so it is not left open.
                                    CloseEasyPort(port);
                                }
                                else
                                {
                                    try
                                    {
                                        // No device answered, so the port is opened just to find
                                        // out whether it is free (0) or busy (-1).
                                        sp.Open();

                                        if (sp.IsOpen)
                                        {
                                            detected_ports.Add(port, 0);
                                            sp.Close();
                                        }
                                        else
                                            detected_ports.Add(port, -1);
                                    }
                                    catch
                                    {
                                        detected_ports.Add(port, -1);
                                    }
                                }
                            }
                            catch
                            {
                                if (!detected_ports.ContainsKey(port))
                                    detected_ports.Add(port, -1);
                                else
                                    detected_ports[port] = -1;
                            }
                        }
                    }
                }

                // smaller map
                int[] array_detected_ports = new int[256];
                // Ports above 255 are not reported; ports that were not seen are marked -2.
                for (int i = 0; i < 256; i++)
                {
                    if (detected_ports.ContainsKey(i))
                        array_detected_ports[i] = detected_ports[i];
                    else
                        array_detected_ports[i] = -2;
                }

                return array_detected_ports;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #endregion

        #region Private Methods

        #region OpenEasyPort

        /// <summary>
        /// Opens a USB-XPress device corresponding to the given port, if it can find it.
        /// </summary>
        /// <param name="_port">The port to look for.</param>
        /// <param name="dev_nr">The USBXpress device index.</param>
        private static USBXP Usb_xpress_device(int _port, uint dev_nr)
        {
            // Returns null if the device cannot be opened or any setup step throws.
            USBXP device = null;

            try
            {
                device = new USBXP();

                if (device.Open(dev_nr))
                {
                    // The timeouts, break, baud divisor and flow control are set with 10 ms pauses
                    // in between, then 500 ms to let the device settle before the first command.
                    device.SetTimeouts(1, 0);
                    Thread.Sleep(10);
                    device.SetTimeouts(1, 1);
                    Thread.Sleep(10);

                    device.SetBreak(0);
                    Thread.Sleep(10);

                    ushort div1 = 2048;
                    device.SetBaudDivisor(div1);
                    Thread.Sleep(10);

                    device.SetFlowControl(1, 1);

                    Thread.Sleep(500);
                }
                else
                {
                    device = null;
                }
            }
            catch
            {
                device = null;
            }

            return device;
        }

        /// <summary>
        /// Opens the EasyPort device for port number _port and registers it in the EPDevices list.
        /// </summary>
        /// <param name="_port">The COM port number (or USBXpress virtual port) to which to try to connect.</param>
        /// <param name="_ftdi_dev">Try the FTDI driver first.</param>
        /// <param name="usb_xp_devices">The USBXpress devices found.</param>
        /// <returns>An object representing the EasyPort device, or NULL if we cannot connect to it.</returns>
        public static EasyPortDevice OpenEasyPort(int _port, bool _ftdi_dev, Dictionary<int, int> usb_xp_devices)
        {
            // This assignment updates the interface-level timestamp, not the one EasyPortDevice
            // uses to time its log lines.
            _last_time = DateTime.Now;

            // invalid com port
            if (_port < 1)
                return null;

            try
            {
                // Only real COM port numbers are checked against the system list; USBXpress
                // virtual ports (256 and above) skip this test.
                if (_port < 256)
                {
                    // check if com port exists
                    bool found = false;
                    string[] port_names = System.IO.Ports.SerialPort.GetPortNames();
                    foreach (string name in port_names)
                        if (name == ("COM" + _port.ToString()))
                        { found = true; break; }
                    if (!found)
                        return null;
                }

                FTDI ftdi = null;
                USBXP usb_xp = null;
                SerialPort file_access = null;



                if (_ftdi_dev)
                {
                    // The FTDI map is built again here on every open, because device indices can
                    // change when devices are plugged in or removed.
                    Dictionary<int, int> ftdi_devices = GetFtdiCOMPortMapping();

                    if (ftdi_devices.ContainsKey(_port))
                    {
                        try
                        {
                            ftdi = new FTDI();
                            if ((FTDI.FT_STATUS)ftdi.OpenByIndex((uint)ftdi_devices[_port]) == FTDI.FT_STATUS.FT_OK)
                            {
                                // The read buffer is kept small and the latency timer short so
                                // short replies are delivered promptly.
                                ftdi._set_read_buffer_size(64, 64);
                                ftdi._set_timeout_chars(1000, 1000);
                                ftdi._set_latency_timer(2);
                                // Sets 8 data bits, no parity and one stop bit; the same framing
                                // is used for the plain serial port below.
                                ftdi._set_data_characteristics(8, 0, 0);   // 8 data bits, none parity, 1 stop bit
                                ftdi._set_flow_control(0x00, 0x11, 0x13);
                                // Clears both the receive and transmit queues so old data is not
                                // read as a reply to the first command.
                                ftdi.Purge((uint)FTDI.FT_PURGE.FT_PURGE_RX | (uint)FTDI.FT_PURGE.FT_PURGE_TX);
                            }
                            else
                                ftdi = null;
                        }
                        catch
                        {
                            ftdi = null;
                        }
                    }
                }

                // USBXpress is only used when FTDI could not be opened, and only for virtual ports
                // found by the USBXpress scan.
                if (ftdi == null && usb_xp_devices.ContainsKey(_port))
                    usb_xp = Usb_xpress_device(_port, (uint)usb_xp_devices[_port]);


                // Falls back to a plain serial port; for a USBXpress virtual port that could not
                // be opened this uses a name such as COM258, which normally fails to open and
                // leaves no device.
                if (ftdi == null && usb_xp == null)
                {
                    // open up a serial port
                    file_access = new SerialPort();

                    file_access.PortName = "COM" + _port.ToString();
                    file_access.DataBits = 8;
                    file_access.StopBits = System.IO.Ports.StopBits.One;
                    file_access.Parity = System.IO.Ports.Parity.None;
                    file_access.ReadBufferSize = 64;
                    file_access.WriteBufferSize = 64;
                    file_access.ReadTimeout = 1000;
                    file_access.WriteTimeout = 1000;
                    file_access.ReceivedBytesThreshold = 1;
                    // The device ends its lines with a carriage return, so WriteLine sends that
                    // character.
                    file_access.NewLine = "\r";

                    try
                    {
                        file_access.Open();
                    }
                    catch (Exception e)
                    {
                        // An open failure is not reported; IsOpen is checked below instead.
                        e.GetBaseException();
                    }


                    if (!file_access.IsOpen)
                        file_access = null;
                }

                if (ftdi != null || usb_xp != null || file_access != null)
                {
                    EasyPortDevice ep = new EasyPortDevice(_port, ftdi, usb_xp, file_access);
                    // Add throws if the port is already registered; callers check EPDevices first,
                    // and the outer catch returns null in that case.
                    EPDevices.Add(_port, ep);
                    return ep;
                }
            }
            catch { } // swallow errors below

            // no device
            return null;
        }

        #endregion

        #region CloseAllEasyPort
        /// <summary>
        /// Tries to shut down all the open EasyPort devices and clear the EPDevices list
        /// </summary>
        public static void CloseAllEasyPorts()
        {
            // try and close open devices                
            try
            {

                // Every device is reset and closed before the list is cleared; an exception in one
                // close skips the rest and also leaves the list uncleared.
                foreach (EasyPortDevice ep in EPDevices.Values)
                    ep._Close();
                
                // The list is cleared only after every close call has returned.
                EPDevices.Clear();
            }
            catch { }
        }
        #endregion

        #region CloseEasyPort

        /// <summary>
        /// Closes an EasyPort device and removes it from the EPDevices list.
        /// </summary>
        /// <param name="_port">The device's COM port</param>
        /// <returns>True if the device was found and closed.</returns>
        public static bool CloseEasyPort(int _port) // COM
        {
            // try and close open devices                
            try
            {
                // Returns false for a port that is not registered, so it is safe to call for ports
                // that were never opened.
                if (EPDevices.ContainsKey(_port))
                {
                    EasyPortDevice ep = EPDevices[_port];

                    // The device is removed before closing, so a failed close still leaves it out
                    // of the list.
                    EPDevices.Remove(_port);

                    ep._Close();

                    return true;
                }
            }
            catch { }

            return false;
        }

        #endregion

        #region AutoDetectEasyPort

        /// <summary>
        /// These two flags are set only here, so the behaviour they select is fixed for the whole
        /// program.
        /// </summary>
        private static bool use_waithandle = true;                              // FTDI devices signal received data through an event
        /// <summary>
        /// While this is true, USBXpress devices get no read thread; the caller must call
        /// _PollReceiveData and _SendQueuedCommands instead.
        /// </summary>
        private static bool use_event_handlers = true;                          // USBXpress devices are polled by the caller

        /// <summary>
        /// The baud rates are tried in this order, and the first one that answers the probe is
        /// kept.
        /// </summary>
        public static int[] BAUD_RATE_ARRAY = new int[] { 115200, 19200, 9600 };

        public static StringBuilder _debug_log = null;                          // optional communication log

        public static string _default_install_path = null;                      // folder holding the USBXpress driver

        public static object usb_xpress_share_lock = new object();              // serialises access to the USBXpress driver

        /// <summary>
        /// Keyed by COM port number, or by USBXpress virtual port (256 and above).
        /// </summary>
        private static Dictionary<int, EasyPortDevice> EPDevices = new Dictionary<int, EasyPortDevice>();

        private static DateTime _last_time = DateTime.Now;

        // map of devices not to be reconnected just now
        private static Dictionary<int, DateTime> SkipDeviceCache = new Dictionary<int, DateTime>();

        /// <summary>
        /// A port is skipped for 10 seconds after a failed detection, so repeated scans do not keep
        /// waiting on the same port.
        /// </summary>
        private static bool SkipCachedDevice(int port)
        {
            if (SkipDeviceCache.ContainsKey(port))
            {
                if (DateTime.Now.Subtract(SkipDeviceCache[port]).TotalSeconds < 10)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a set up device, or null; each null result adds the port to the skip cache for
        /// 10 seconds.
        /// </summary>
        public static EasyPortDevice AutoDetectEasyPort(int port, bool _prefer_ftdi, Dictionary<int, int> usb_xp_devices)
        {
            try
            {
                // skip if connect failed within last 10 seconds
                if (SkipCachedDevice(port))
                    return null;

                // Two open attempts are made, because a device can fail to answer right after the
                // port opens.
                for (int attempt = 0; attempt < 2; attempt++)
                {
                    EasyPortDevice ep = OpenEasyPort(port, _prefer_ftdi, usb_xp_devices);

                    if (ep != null)
                    {
                        // main baud rate
                        foreach (int br in BAUD_RATE_ARRAY)
                            if (ep._SetBaudRate(br))
                                if (ep._CheckCommand("DI0", "DI0"))
                                    if (ep._check_modules() > 0)
                                    {
                                        // The type is read only after the module count is found,
                                        // since it relies on the setup replies being in the
                                        // buffer.
                                        ep._get_type();
                                        return ep;
                                    }

                        // no EasyPort device here!
                        CloseEasyPort(port);
                    }
                }
            }
            catch
            {
                // ignore
            }

            // A failure here also blocks the port for the next 10 seconds in all other calls,
            // including direct opens through InitialiseEasyPort.
            if (port > 0)
                SkipDeviceCache[port] = DateTime.Now;

            return null;
        }

        /// <summary>
        /// Returns the first port not in ignore_ports that is open or holds a device, or 0 if none.
        /// </summary>
        public static int AutoDetectComPort(bool _prefer_ftdi, List<int> ignore_ports, Dictionary<int, int> usb_xp_devices)
        {
            try
            {
                // see if already detected
                if (EPDevices.Count > 0)
                {
                    // An already open device is returned first, without probing it again.
                    foreach (EasyPortDevice ep in EPDevices.Values)
                        if (!ignore_ports.Contains(ep._com_port))
                            return ep._com_port;

                }

                // USBXpress ports are returned without probing; the caller finds out later whether
                // the device answers.
                if (usb_xp_devices.Count > 0)
                {
                    foreach (int usb_xp_port in usb_xp_devices.Keys)
                        if (!ignore_ports.Contains(usb_xp_port))
                            return usb_xp_port;
                }

                // When FTDI is not preferred the map stays empty, so every port is handled in the
                // second and third passes.
                Dictionary<int, int> ftdi_devices = new Dictionary<int, int>();
                if (_prefer_ftdi)
                    ftdi_devices = GetFtdiCOMPortMapping();

                string[] com_ports = System.IO.Ports.SerialPort.GetPortNames();

                // FTDI ports first, then COM1/COM2, then all other ports
                for (int i = 0; i < 3; i++)
                {
                    foreach (string port in com_ports)
                    {

                        int port_number;

                        // Names that are not "COM" followed by a number are skipped.
                        if (port.ToUpper().StartsWith("COM") && port.Length > 3 && int.TryParse(port.Substring(3), out port_number))
                            if (!ignore_ports.Contains(port_number))
                            {
                                // Pass 0 probes FTDI ports, pass 1 COM1 and COM2, pass 2 all other
                                // ports; each port is probed at most once because the pass
                                // conditions do not overlap.
                                if (i == 0 && ftdi_devices.ContainsKey(port_number))
                                {
                                    if (AutoDetectEasyPort(port_number, _prefer_ftdi, usb_xp_devices) != null)
                                        return port_number;
                                }

                                if (i == 1 && port_number < 3 && !ftdi_devices.ContainsKey(port_number))
                                {
                                    if (AutoDetectEasyPort(port_number, _prefer_ftdi, usb_xp_devices) != null)
                                        return port_number;
                                }

                                if (i == 2 && port_number > 2 && !ftdi_devices.ContainsKey(port_number))
                                {
                                    if (AutoDetectEasyPort(port_number, _prefer_ftdi, usb_xp_devices) != null)
                                        return port_number;
                                }
                            }
                    }
                }
            }
            catch
            { }

            return 0;
        } 
        #endregion

        #endregion

    }
}
