/*
 * Wraps one EasyPort or EasyKit connection, held as an FTDI handle, a USBXpress handle or a
 * SerialPort, and keeps per-module input and output state in step with it. Setup runs
 * _SetBaudRate, _check_modules, _get_type and _Init, which send commands through _CheckCommand and
 * look for the replies in _txBuffer while _commands_on is false. After that,
 * _ReceiveDataUsing_READ decodes every reply into the modules in _modules_used, counts
 * acknowledgements in waiting and calls SimStateChanged. Outputs go the other way:
 * _queue_output_commands fills _commands_list and _check_data_send writes it, and that same list
 * is the lock that keeps parsing and sending apart.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using FTD2XX_NET;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace EasyPort
{
    public static partial class EPInterface
    {
        /// <summary>
        /// Called with the port number when the inputs of a device have changed.
        /// </summary>
        public delegate void SimStateChangedDelegate(long _port);

        #region EasyPortDevice
        /// <summary>
        /// EPInterface.OpenEasyPort creates one instance per port and stores it in EPDevices under
        /// that port number. InitialiseEasyPort reuses the instance for later callers on the same
        /// port and adds module entries keyed by the zero-based module index plus one. Only one of
        /// _ftdi, _usb_xpress and _com is set, chosen in that order by OpenEasyPort. Every send and
        /// read method branches in the same order.
        /// </summary>
        public class EasyPortDevice
        {

            #region Private Variables

            /// <summary>
            /// This is the minimum gap in milliseconds between two SimStateChanged calls caused by
            /// analogue input changes. A change that arrives sooner is held in _change_pending
            /// until a later read.
            /// </summary>
            private const int polling_rate_ms = 10;

            /// <summary>
            /// This is the minimum gap in milliseconds between two rounds of analogue output
            /// commands, measured from analog_outputs_sent in _queue_output_commands.
            /// </summary>
            private const int feedback_rate_ms = 10;
            /// <summary>
            /// A difference of this size or less is ignored, both when storing analogue feedback
            /// and when deciding whether an analogue output needs a new command. For example, a
            /// move from 4.995 to 5.000 is not reported or sent.
            /// </summary>
            private const double feedback_diff = 0.01;

            #endregion

            /// <summary>
            /// _get_type sets this from the version reply. V1B makes _Init keep only the first
            /// digital input and output. InitialiseEasyPort accepts a module other than the last
            /// one only when the type is V1.
            /// </summary>
            public ModuleType _type;

            /// <summary>
            /// When this is true, decoded analogue inputs are clamped to 0..10 and then mapped by
            /// vol*2-10, and _Init sends MRE&lt;m&gt;=1 instead of MRE&lt;m&gt;=0.
            /// </summary>
            public bool feedback_0_20mA;                // analogue inputs use the 0 - 20mA range
            /// <summary>
            /// When this is true, readback values are mapped by *2-10, requested values are mapped
            /// by /2+5 before scaling, and _Init sends MRA&lt;m&gt;=1 instead of MRA&lt;m&gt;=0.
            /// </summary>
            public bool output_0_20mA;                  // analogue outputs use the 0 - 20mA range

            /// <summary>
            /// _check_data_send raises this by one for each output-writing command it sends while
            /// _wait_response is set. Each AB or AW reply lowers it by one. While it is above zero,
            /// _queue_data sends nothing and _poll_inputs queues nothing.
            /// </summary>
            public int waiting;                         // output commands not yet acknowledged

            // NOTE: for EasyKit there is a single input port and a single output port

            private FTDI _ftdi;
            /// <summary>
            /// The send and read paths hold EPInterface.usb_xpress_share_lock around calls on this
            /// handle. That lock is a single static object shared by every USBXpress device.
            /// </summary>
            private USBXP _usb_xpress;
            /// <summary>
            /// The FTDI driver signals this handle when characters arrive, as wired in the
            /// constructor. _Close also sets it once, so the waiting read loop wakes and finds
            /// _ftdi null.
            /// </summary>
            public AutoResetEvent _hEvent;
            /// <summary>
            /// This worker holds the read loop for an FTDI device, or for a USBXpress device when
            /// it is not caller-polled. For a V1 serial device, _Init starts _poll_inputs on it.
            /// </summary>
            public BackgroundWorker _feedback_thread;
            /// <summary>
            /// This port is used only when neither driver handle could be opened. Its DataReceived
            /// event feeds the parser.
            /// </summary>
            private System.IO.Ports.SerialPort _com;
            /// <summary>
            /// This worker runs _check_data_send. The constructor creates it, but only _queue_data
            /// or the receive path start it, and both check IsBusy first so it is never started
            /// twice at once.
            /// </summary>
            private BackgroundWorker _commands_thread;

            /// <summary>
            /// The flag stays set until a later read passes the polling_rate_ms gap and
            /// SimStateChanged is raised.
            /// </summary>
            private bool _change_pending;               // analogue change waiting to be reported

            /// <summary>
            /// This is a COM number below 256, or 256 plus the USBXpress device index. It is the
            /// key in EPDevices and the argument passed to SimStateChanged.
            /// </summary>
            public int _com_port;

            /// <summary>
            /// The parser mode is kept between reads, so a reply split across two reads continues
            /// in the mode it started in.
            /// </summary>
            private ReadMode _read_mode = ReadMode.Text;

            // library records these outside and configures GUI accordingly
            public int _modules;

            /// <summary>
            /// While this is false, _ReceiveDataUsing_READ appends each complete reply to _txBuffer
            /// for _CheckCommand and updates no module state. _Init sets it at the end of setup,
            /// and _Close clears it before sending its reset commands.
            /// </summary>
            private bool _commands_on;                  // device set up, responses are now parsed

            #region Public Contructor

            /// <summary>
            /// The constructor stores the handles and wires a read path for the first one that is
            /// set. An FTDI device gets an event handle and a read worker. A USBXpress device gets
            /// a read worker only when use_event_handlers is false; otherwise the caller reads
            /// through _PollReceiveData. A serial port reports through DataReceived. The commands
            /// worker is created for every kind but not started here.
            /// </summary>
            public EasyPortDevice(int port, FTDI _ftdi_device, USBXP _usb_xp, System.IO.Ports.SerialPort _file_access)
            {
                _com_port = port;
                _ftdi = _ftdi_device;
                _usb_xpress = _usb_xp;
                _com = _file_access;

                if (_ftdi != null)
                {
                    if (EPInterface.use_waithandle)
                    {
                        // The event is auto-reset, so each driver signal wakes the read loop once.
                        _hEvent = new AutoResetEvent(false);

                        // event handler
                        _ftdi.SetEventNotification(((uint)FTDI.FT_EVENT.FT_EVENT_RXCHAR), _hEvent);
                    }

                    // start read thread.
                    _feedback_thread = new BackgroundWorker();

                    _feedback_thread.DoWork += new DoWorkEventHandler(CheckReceiveDataFTDI);
                    // The loop keeps running until _Close sets _ftdi to null.
                    _feedback_thread.RunWorkerAsync();
                }
                else if (_usb_xpress != null)
                {
                    // start read thread.
                    if (!EPInterface.use_event_handlers)
                    {
                        _feedback_thread = new BackgroundWorker();

                        _feedback_thread.DoWork += new DoWorkEventHandler(CheckReceiveDataUSBXP);
                        _feedback_thread.RunWorkerAsync();
                    }
                }
                else if (_com != null)
                {
                    // The handler runs on a SerialPort event thread and parses the replies there.
                    _com.DataReceived += new SerialDataReceivedEventHandler(CheckReceiveDataCOM);
                }

                // commands thread
                _commands_thread = new BackgroundWorker();
                _commands_thread.DoWork += new DoWorkEventHandler(_check_data_send);
            }

            /// <summary>
            /// The finalizer closes any handle still held when the object is collected without
            /// _Close. Any exception from Close is swallowed, and the fields are nulled either way.
            /// </summary>
            ~EasyPortDevice()
            {
                try
                {
                    if (_ftdi != null)
                        _ftdi.Close();

                    if (_usb_xpress != null)
                        _usb_xpress.Close();

                    if (_com != null)
                        _com.Close();
                }
                catch { }

                _ftdi = null;
                _usb_xpress = null;
                _com = null;
            }

            #endregion
            
            #region Class Properties

            /// <summary>
            /// When this is true, an output is marked waiting when it is queued and again when it
            /// is sent, and waiting counts unacknowledged commands. When it is false, nothing is
            /// marked waiting and waiting is never raised.
            /// </summary>
            public bool _wait_response = true;          // mark outputs as waiting for acknowledgement

            /// <summary>
            /// InitialiseEasyPort sets this field. When it is true, input changes queue up in
            /// InputStateClass and every queued command is sent. When it is false, each input keeps
            /// only its newest reading and _queue_data drops all but the last command.
            /// </summary>
            public bool _buffering = true;

            /// <summary>
            /// This list is also the lock object that serialises parsing, output queueing and
            /// sending for this device.
            /// </summary>
            private List<string> _commands_list = new List<string>();        // collates commands before sending
            private DateTime _state_changed_time = DateTime.Now;             // last time a change was reported
            /// <summary>
            /// It is updated only when an analogue command is queued, so feedback_rate_ms limits
            /// analogue output commands to one round per 10 ms.
            /// </summary>
            private DateTime analog_outputs_sent = DateTime.Now;             // avoid repetition

            /// <summary>
            /// The value is true while any of the three handles is open. For the serial port, the
            /// result is the port's own IsOpen.
            /// </summary>
            public bool _busy
            {
                get
                {
                    if (_ftdi != null && _ftdi.IsOpen)
                        return true;

                    if (_usb_xpress != null && _usb_xpress.IsOpen)
                        return true;

                    if (_com != null)
                        return _com.IsOpen;

                    return false;
                }
            }
            
            /// <summary>
            /// The count is read without taking the list lock, so it can change right after it is
            /// returned.
            /// </summary>
            public bool _queued_commands
            {
                get
                {
                    return _commands_list.Count > 0;
                }
            }

            /// <summary>
            /// Pending commands are dropped under the list lock. Outputs already marked waiting
            /// stay marked, and the waiting count is left as it is.
            /// </summary>
            public void _clear_commands_buffer()
            {
                try
                {
                    lock (_commands_list)
                    {
                        _commands_list.Clear();
                    }
                }
                catch
                {
                }
            }

            #endregion

            #region Low-level serial port interface

            /// <summary>
            ///  library mode receive
            /// </summary>
            private enum ReadMode
            {
                Text,           // ASCII
                Native          // binary
            }

            // binary decoding
            private StringBuilder current_msg = new StringBuilder();

            // digital input state
            public class InputStateClass
            {
                /// <summary>
                /// This is the value last taken by _Pop. _Add compares a new reading against it
                /// when the queue is empty.
                /// </summary>
                public byte _current;      // use for external access

                /// <summary>
                /// Readings not yet taken by _Pop are kept here, oldest first. Two equal readings
                /// are never stored next to each other.
                /// </summary>
                private List<byte> responses = new List<byte>();

                public int _count_responses
                {
                    get
                    {
                        lock (responses)
                        {
                            return responses.Count;
                        }
                    }
                }

                /// <summary>
                /// Only the queue is emptied; _current is kept, so the _Add that follows in _Init
                /// still compares against the old value.
                /// </summary>
                public void _Clear()
                {
                    try
                    {
                        lock (responses)
                        {
                            responses.Clear();
                        }
                    }
                    catch
                    {
                    }
                }

                // return current response
                public byte _Add(byte val, bool _buffering)
                {
                    // Without buffering the queue is cleared first, so it holds at most one
                    // reading. A value is stored only if it differs from the last stored one, or
                    // from _current when the queue is empty. With _current 0, adding 5, 5 and then
                    // 0 stores [5, 0]. The return value is _current, not the value just added.
                    try
                    {
                        lock (responses)
                        {
                            // not buffering means only the latest value is kept
                            if (!_buffering)
                                responses.Clear();

                            if ((responses.Count < 1) && (val != _current) || (responses.Count > 0) && (responses[responses.Count - 1] != val))
                                responses.Add(val);
                        }
                    }
                    catch
                    {
                    }

                    return _current;
                }

                // this is where buffered readings decay!
                private byte _Pop(bool _remove_all)
                {
                    // The method finds the first stored reading that differs from _current.
                    // Popping removes that reading and everything before it, and makes it
                    // _current; peeking returns it and leaves the queue alone. With _current 0 and
                    // [5, 0], _Pop gives 5 and leaves [0], and the next _Pop gives 0 and empties
                    // the queue. If no stored reading differs, popping clears the queue, and both
                    // forms return _current.
                    try
                    {
                        lock (responses)
                        {
                            // take any reading available
                            if (responses.Count > 0)
                            {
                                for (int i = 0; i < responses.Count; i++)
                                {
                                    byte use = responses[i];

                                    // return any different responses
                                    if (use != _current)
                                    {
                                        if (_remove_all) // pop them all, otherwise do not remove from list
                                        {
                                            // RemoveRange(0, i + 1) drops every reading up to and
                                            // including the one returned, including any equal to
                                            // the old _current that came before it.
                                            responses.RemoveRange(0, i + 1);
                                            _current = use;
                                        }

                                        return use;
                                    }
                                }

                                if (_remove_all)
                                    responses.Clear();
                            }
                        }
                    }
                    catch {}
                    
                    return _current;
                }
                
                public byte _Pop() { return _Pop(true); }
                
                /// <summary>
                /// The parser calls _Peek to decide whether a new reading counts as a change,
                /// comparing it with the next value a caller would get from _Pop.
                /// </summary>
                public byte _Peek() { return _Pop(false); }

                public InputStateClass() {}
            }

            // digital output state
            public class DigitalOutState
            {
                /// <summary>
                /// This is the value last acknowledged by the device through an AB or AW reply.
                /// </summary>
                public byte _current;
                /// <summary>
                /// This is the value requested by the caller. _queue_output_commands sends it
                /// whenever it differs from _current.
                /// </summary>
                public byte _output;
                public bool _waiting
                {
                    get { return false; }
                    set { if (value) { _update_time = DateTime.Now; } else { _update_time = default(DateTime); } }
                }
                /// <summary>
                /// The setter of _waiting stores the time here when an output is marked waiting,
                /// and resets it to default(DateTime) when a reply or _Init clears the mark.
                /// </summary>
                public DateTime _update_time = default(DateTime);

                public DigitalOutState() { }
            }

            // analog feedback
            public class AnalogFeedback
            {
                /// <summary>
                /// This holds the latest decoded analogue input on the 0..10 scale, or the mapped
                /// range when feedback_0_20mA is set. It changes only when a new reading differs by
                /// more than feedback_diff.
                /// </summary>
                public double _current;
                public AnalogFeedback() { }
            }

            // analog output state
            public class AnalogOutState
            {
                /// <summary>
                /// This is the analogue value last read back from an AW reply, after the same range
                /// mapping used for outputs.
                /// </summary>
                public double _current;
                /// <summary>
                /// This is the requested analogue value. It is turned into a raw count only when a
                /// command is queued.
                /// </summary>
                public double _output;
                public bool _waiting
                {
                    get { return false; }
                    set { if (value) { _update_time = DateTime.Now; } else { _update_time = default(DateTime); } }
                }
                public DateTime _update_time = default(DateTime);
                public AnalogOutState() { }
            }


            /// <summary>
            /// State information for each EasyPort Module
            /// </summary>
            public class EasyPortModule
            {
                /// <summary>
                /// InitialiseEasyPort ORs each caller's flags into this field. For V1B modules,
                /// _Init clears everything except DigitalIn1 and DigitalOut1. The parser and the
                /// queueing code test these bits before touching an input or output.
                /// </summary>
                public AttachedObjects _detect;

                public InputStateClass _digital_in1 = new InputStateClass();
                public DigitalOutState _digital_out1 = new DigitalOutState();
                
                public InputStateClass _digital_in2 = new InputStateClass();
                public DigitalOutState _digital_out2 = new DigitalOutState();

                /// <summary>
                /// The parser picks one of the four feedback channels from the second hex digit of
                /// a binary reply: 2, 4, 6 or 8.
                /// </summary>
                public AnalogFeedback _analog_feedback1 = new AnalogFeedback();
                public AnalogFeedback _analog_feedback2 = new AnalogFeedback();
                public AnalogFeedback _analog_feedback3 = new AnalogFeedback();
                public AnalogFeedback _analog_feedback4 = new AnalogFeedback();

                /// <summary>
                /// The two analogue outputs are addressed as registers .2 and .4 in MAW commands
                /// and AW replies.
                /// </summary>
                public AnalogOutState _analog_out1 = new AnalogOutState();
                public AnalogOutState _analog_out2 = new AnalogOutState();

                public EasyPortModule() { }
            }

            /// <summary>
            /// The field is static, so one callback serves every device. InitialiseEasyPort
            /// replaces it whenever it opens a new device and is given a non-null delegate. The
            /// parser calls it with this device's port number on whichever thread did the read.
            /// </summary>
            public static SimStateChangedDelegate SimStateChanged = null;

            private static DateTime _last_receive = DateTime.Now;
            /// <summary>
            /// Debug log lines are stamped with the milliseconds since this value. The shown code
            /// never updates it.
            /// </summary>
            private static DateTime _last_time = DateTime.Now;

            /// <summary>
            /// Map of module to module state.
            /// </summary>
            public Dictionary<int, EasyPortModule> _modules_used = new Dictionary<int, EasyPortModule>();

            /// <summary>
            /// Replies collect here until the buffer is replaced, so _CheckCommand can match text
            /// from any reply received since then. _get_type records an offset so it reads only the
            /// newest text.
            /// </summary>
            private StringBuilder _txBuffer = new StringBuilder();          // to store responses during setup

            /// <summary>
            /// The string holds the text received after the DV command. It stays empty until
            /// _get_type succeeds, and _Init calls _get_type only while it is empty.
            /// </summary>
            public string _version = "";

            /// <summary>
            /// The buffer is reused for every read and cleared first. _ReceiveCharString fills at
            /// most 4095 bytes of it per call.
            /// </summary>
            private byte[] read_buffer = new byte[4096];
            /// <summary>
            /// This list holds the complete replies split out of the current read. It is cleared at
            /// the start of each read, while a partly received reply stays in current_msg.
            /// </summary>
            private List<string> responses = new List<string>();

            /// <summary>
            /// Sets the baud rate of the connection.
            /// </summary>
            public bool _SetBaudRate(int baud_rate)
            {
                // The rate is applied to whichever handle is open. For USBXpress the argument is
                // ignored: 115200 is set every time, followed by a 100 ms wait under the shared
                // lock, so each entry of BAUD_RATE_ARRAY tried by AutoDetectEasyPort sets the same
                // rate. For a serial port the rate is assigned and success is always reported. Any
                // exception gives false.
                try
                {
                    if (_ftdi != null)
                        return _ftdi.SetBaudRate((uint)baud_rate) == FTDI.FT_STATUS.FT_OK;

                    if (_usb_xpress != null)
                    {
                        lock (EPInterface.usb_xpress_share_lock)
                        {
                            baud_rate = 115200;     // USBXpress devices always run at this rate
                            bool success = _usb_xpress.SetBaudRate((uint)baud_rate);
                            Thread.Sleep(100);
                            return success;
                        }
                    }

                    if (_com != null)
                    {
                        _com.BaudRate = baud_rate;
                        return true;
                    }
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Sends a command and waits up to 400ms for the expected text in the response buffer.
            /// </summary>
            public bool _CheckCommand(string _cmd, string wait_str)
            {
                // The method waits only if at least one character was written. Each of the 20
                // rounds sleeps 20 ms, so the wait lasts about 400 ms plus read time. A
                // caller-polled USBXpress device has no read worker, so this loop reads it itself;
                // other kinds fill _txBuffer from their own worker or event. Only replies received
                // while _commands_on is false reach _txBuffer.
                if (_SendChar(_cmd) > 0)
                {
                    for (int attempt = 0; attempt < 20; attempt++)
                    {
                        if (EPInterface.use_event_handlers && _usb_xpress != null)
                        {
                            uint uRxBytes = 0, uQueueStatus = 0;
                            _usb_xpress.GetStatus(ref uRxBytes, ref uQueueStatus);
                            if (uRxBytes > 0)
                                _ReceiveDataUsing_READ();
                        }

                        // This is a substring test: waiting for "setup" matches "setup2", and any
                        // earlier reply still in the buffer matches too.
                        if (_txBuffer.ToString().Contains(wait_str))
                            return true;

                        Thread.Sleep(20);
                    }
                }

                return false;
            }

            /// <summary>
            /// Send command to EasyPort
            /// </summary>
            /// <returns>Number of characters written</returns>
            public int _SendChar(string _cmd)
            {
                try
                {
                    // Locking on this keeps writes and the reads in _ReceiveCharString on this
                    // device from overlapping.
                    lock (this)
                    {
                        try
                        {
                            if (EPInterface._debug_log != null)
                            {
                                lock (EPInterface._debug_log)
                                {
                                    EPInterface._debug_log.AppendLine(((long)DateTime.Now.Subtract(_last_time).TotalMilliseconds).ToString() + " " + _com_port.ToString() + " -> " + _cmd.Replace("\r", "*") + " " + waiting.ToString() + "\n");
                                }
                            }
                        }
                        catch { }
                        
                        if (_ftdi != null)
                        {
                            // The driver writes get a carriage return appended here, while the
                            // serial branch relies on WriteLine to add one.
                            if (!_cmd.EndsWith("\r"))
                                _cmd = _cmd + "\r";                   
               
                            uint iBytesWritten = 0;
                            _ftdi.Write(_cmd, _cmd.Length, ref iBytesWritten);

                            // The result is the count the driver reports as written, including the
                            // appended carriage return, so "DI0" counts 4.
                            return (int)iBytesWritten;
                        }
                        else if (_usb_xpress != null)
                        {
                            if (!_cmd.EndsWith("\r"))
                                _cmd = _cmd + "\r";  

                            uint iBytesWritten = 0;
                            lock (EPInterface.usb_xpress_share_lock)
                            {
                                _usb_xpress.Write(_cmd, _cmd.Length, ref iBytesWritten);
                            }

                            try
                            {
                                if (EPInterface._debug_log != null)
                                {
                                    lock (EPInterface._debug_log)
                                    {
                                        EPInterface._debug_log.AppendLine(((long)DateTime.Now.Subtract(_last_time).TotalMilliseconds).ToString() + " " + _com_port.ToString() + " : " + iBytesWritten.ToString() + " bytes written\n");
                                    }
                                }
                            }
                            catch { }
                
                            return (int)iBytesWritten;
                        }
                        else if (_com != null && _com.IsOpen)
                        {
                            // Carriage returns at either end are trimmed so that WriteLine adds
                            // exactly one; OpenEasyPort sets NewLine to a carriage return. The
                            // returned length does not count it.
                            string cmd = _cmd.Trim(new char[]{'\r'});	// the serial port adds the new line

                            _com.WriteLine(cmd);
                            return cmd.Length;
                        }
                    }
                }
                catch { }

                // Zero means nothing was sent, either because no handle is open or because an
                // exception occurred; _CheckCommand then returns false without waiting.
                return 0;
            } // end _SendChar(string _cmd)

            /// <summary>
            /// Re-reads the module count, which resets the device's command parser.
            /// </summary>
            public void Reset()
            {
                // This sends setup0 and waits for "setup". The reply reaches _txBuffer only while
                // _commands_on is false, as it is during _Close.
                _CheckCommand("setup0", "setup");
            }

            /// <summary>
            /// Get received characters from EasyPort
            /// </summary>
            /// <returns>Number of bytes read into data</returns>
            public int _ReceiveCharString(byte[] data)
            {
                // Each branch asks only for bytes the handle already reports as available, and
                // caps the count at data.Length - 1. With the 4096-byte read_buffer, at most 4095
                // bytes are taken, and the rest stays queued for the next call. The result is 0
                // when nothing is available, the read fails, no handle is open, or an exception
                // occurs.
                try
                {
                    lock (this)
                    {
                        if (_ftdi != null)
                        {
                            uint uRxBytes = 0;
                            uint iBytesReturned = 0;

                            if (_ftdi.GetRxBytesAvailable(ref uRxBytes) == FTDI.FT_STATUS.FT_OK && uRxBytes > 0)
                            {
                                if (uRxBytes >= data.Length)
                                    uRxBytes = (uint)(data.Length - 1);

                                if (_ftdi.Read(data, uRxBytes, ref iBytesReturned) == FTDI.FT_STATUS.FT_OK)
                                    return (int)iBytesReturned;
                            }
                        }
                        else if (_usb_xpress != null)
                        {
                            uint uRxBytes = 0, uQueueStatus = 0;
                            uint iBytesReturned = 0;

                            // The status check and the read happen under one hold of the shared
                            // lock, so no other USBXpress call made through that lock can run
                            // between them.
                            lock (EPInterface.usb_xpress_share_lock)
                            {
                                if (_usb_xpress.GetStatus(ref uRxBytes, ref uQueueStatus) && uRxBytes > 0)
                                {
                                    if (uRxBytes >= data.Length)
                                        uRxBytes = (uint)(data.Length - 1);

                                    if (_usb_xpress.Read(data, uRxBytes, ref iBytesReturned))
                                        return (int)iBytesReturned;
                                }
                            }
                        }
                        else if (_com != null && _com.IsOpen)
                        {
                            int bytes_received = _com.BytesToRead;

                            if (bytes_received > 0)
                            {
                                if (bytes_received >= data.Length)
                                    bytes_received = data.Length - 1;

                                return _com.Read(data, 0, bytes_received);
                            }
                        }
                    }
                }
                catch
                {
                }
                    
                return 0;
            }


            /// <summary>
            /// Enum for device type.
            /// </summary>
            public enum ModuleType
            {
                V1,
                V2,
                V1B
            }

            #region ATTACHED OBJECTS

            /// <summary>
            /// The inputs and outputs used on a module
            /// </summary>
            public enum AttachedObjects
            {
                None = 0,                       // don't do anything
                DigitalIn1 = 1,                 // some switches
                DigitalIn2 = 2,          
                AnalogIn = 4,
                DigitalOut1 = 8,                // some LEDs
                DigitalOut2 = 0x10,
                /// <summary>
                /// DigitalOut12 is DigitalOut1 | DigitalOut2 (8 | 0x10 = 0x18), so a test against
                /// it needs both bits set.
                /// </summary>
                DigitalOut12 = 0x18,
                AnalogOut = 0x20
            }
            #endregion

            /// <summary>
            /// This method is run by a BackgroundWorker and reads the incoming data of an FTDI device.
            /// </summary>
            /// <param name="sender">BackgroundWorker trigger</param>
            /// <param name="e">Special case handling.</param>
            private void CheckReceiveDataFTDI(object sender, DoWorkEventArgs e)
            {
                // The loop runs until _ftdi becomes null. With the wait handle, it blocks until
                // the driver or _Close signals, then reads if bytes are queued; the null check
                // after waking lets _Close end the loop. Without the wait handle, it polls every
                // millisecond. Exceptions are swallowed, and the loop goes on.
                while (_ftdi != null)
                {
                    try
                    {
                        if (EPInterface.use_waithandle)
                        {
                            _hEvent.WaitOne();

                            if (_ftdi == null)
                                break;

                            uint uRxBytes = 0;
                            _ftdi.GetRxBytesAvailable(ref uRxBytes);
                            if (uRxBytes > 0)
                                _ReceiveDataUsing_READ();
                        }
                        else
                        {
                            uint uRxBytes = 0;

                            if (_ftdi == null)
                                break;

                            _ftdi.GetRxBytesAvailable(ref uRxBytes);
                            if (uRxBytes > 0)
                                _ReceiveDataUsing_READ();

                            Thread.Sleep(1);
                        }
                    }
                    catch { }
                }
            }

            /// <summary>
            /// The loop polls the driver status every millisecond under the shared lock and parses
            /// whatever is queued. It ends once _Close sets _usb_xpress to null.
            /// </summary>
            private void CheckReceiveDataUSBXP(object sender, DoWorkEventArgs e)
            {
                while (_usb_xpress != null)
                {
                    try
                    {
                        if (_usb_xpress == null)
                            break;

                        uint uRxBytes = 0, uQueueStatus = 0;
                        lock (EPInterface.usb_xpress_share_lock)
                        {
                            _usb_xpress.GetStatus(ref uRxBytes, ref uQueueStatus);
                        }

                        if (uRxBytes > 0)
                            _ReceiveDataUsing_READ();

                        Thread.Sleep(1);
                    }
                    catch { }
                }
            }

            /// <summary>
            /// Reads a USBXpress device when it is polled by the caller.
            /// </summary>
            /// <returns>True if data was received</returns>
            public bool _PollReceiveData()
            {
                // This is the caller-side read for USBXpress devices that have no read worker. It
                // returns true only if bytes were read and parsed, and always returns false for
                // other device kinds.
                if (EPInterface.use_event_handlers && _usb_xpress != null)
                {
                    try
                    {
                        uint uRxBytes = 0, uQueueStatus = 0;
                        lock (EPInterface.usb_xpress_share_lock)
                        {
                            _usb_xpress.GetStatus(ref uRxBytes, ref uQueueStatus);
                        }

                        if (uRxBytes > 0)
                            return _ReceiveDataUsing_READ();
                    }
                    catch { }
                }

                return false;
            }

            /// <summary>
            /// Sends the queued commands of a USBXpress device when it is polled by the caller.
            /// </summary>
            public void _SendQueuedCommands()
            {
                // The worker body runs directly on the caller's thread. For caller-polled
                // USBXpress devices, neither the receive path nor _queue_data ever starts
                // _commands_thread.
                if (EPInterface.use_event_handlers && _usb_xpress != null)
                {
                    try
                    {
                        _check_data_send(null, new DoWorkEventArgs(null));
                    }
                    catch { }
                }
            }

            /// <summary>
            /// The method reads whatever is available, splits it into replies and applies them. In
            /// text mode, bytes build a reply until a carriage return; a byte that cannot be text
            /// switches to binary mode. In binary mode each byte is written as two hex digits and a
            /// space, and three bytes make one reply. Before _commands_on, replies only go to
            /// _txBuffer. The whole call holds the _commands_list lock and returns true when any
            /// byte was read.
            /// </summary>
            private bool _ReceiveDataUsing_READ()
            {
                try
                {
                    lock (_commands_list)
                    {
                        Array.Clear(read_buffer, 0, read_buffer.Length);

                        int iBytes = this._ReceiveCharString(read_buffer);
                            
                        if (iBytes > 0)
                        {
                            try
                            {
                                if (EPInterface._debug_log != null)
                                {
                                    lock (EPInterface._debug_log)
                                    {
                                        EPInterface._debug_log.AppendLine(((long)DateTime.Now.Subtract(_last_time).TotalMilliseconds).ToString() + " " + _com_port.ToString() + " <- " + System.Text.Encoding.Default.GetString(read_buffer, 0, iBytes).Replace("\r", "*") + "\n");
                                    }
                                }
                            }
                            catch { }
                            
                            responses.Clear();              // command strings

                            for (int i = 0; i < iBytes; i++)
                            {
                                if (this._read_mode == ReadMode.Text)
                                {
                                    // A carriage return ends a text reply, and empty replies from
                                    // repeated carriage returns are dropped.
                                    if (read_buffer[i] == 13)    // new line
                                    {
                                        if (current_msg.Length > 0)
                                        {
                                            responses.Add(current_msg.ToString());
                                            current_msg = new StringBuilder();
                                        }
                                    }
                                    else
                                    {
                                        // A byte stays text if it is 'A' or above, if it is '.' or
                                        // above once the reply has started (digits, '.' and '='
                                        // qualify), or if it is '#' at the very start. "EB1.0=1F"
                                        // therefore passes whole, while a first byte of 0x32 ('2')
                                        // starts a binary reply.
                                        if (read_buffer[i] >= 'A' || read_buffer[i] >= '.' && current_msg.Length > 0 || read_buffer[i] == '#' && current_msg.Length < 1)
                                            current_msg.Append(Convert.ToChar(read_buffer[i]));
                                        else
                                        {
                                            // switch to binary mode
                                            _read_mode = ReadMode.Native;
                                            current_msg = new StringBuilder();

                                            // The byte that caused the switch becomes the first of
                                            // the three binary bytes, written as two upper-case
                                            // hex digits and a space, so 0x32 becomes "32 ".
                                            current_msg.Append(Convert.ToString(read_buffer[i], 16).PadLeft(2, '0').PadRight(3, ' ').ToUpper());
                                        }
                                    }
                                }
                                else // native
                                {
                                    // The stored text grows in steps of three characters, to 3, 6
                                    // and 9. A carriage return is skipped only before the first
                                    // binary byte; once a byte is stored, a carriage return counts
                                    // as data.
                                    if (current_msg.Length < 7)
                                    {
                                        // don't log new lines unless inside the message
                                        if (current_msg.Length > 2 || read_buffer[i] != 13)
                                            current_msg.Append(Convert.ToString(read_buffer[i], 16).PadLeft(2, '0').PadRight(3, ' ').ToUpper());
                                    }
                                    else // back to text
                                    {
                                        _read_mode = ReadMode.Text;
                                        current_msg = new StringBuilder();

                                        if (read_buffer[i] >= 'A' || read_buffer[i] == '#')
                                            current_msg.Append(Convert.ToChar(read_buffer[i]));
                                    }

                                    // Nine characters means three bytes, so the reply is emitted
                                    // and the parser returns to text mode. For example, the bytes
                                    // 0x32 0x3F 0xFC give the reply "32 3F FC ".
                                    if (current_msg.Length == 9)
                                    {
                                        _read_mode = ReadMode.Text;

                                        responses.Add(current_msg.ToString());
                                        current_msg = new StringBuilder();
                                    }
                                
                                }
                            } // end for each char in response

                            // return codes that change global state
                            bool change = false;
                            bool change_analogue = false;
                            bool _requeue_commands = false;
                                
                            foreach (string response in responses)
                            {
                                try
                                {
                                    if (!_commands_on)
                                    {
                                        // keep responses for the setup commands
                                        _txBuffer.Append(response);
                                        continue;
                                    }

                                    // Replies starting with "#H" are rewritten so they match the
                                    // "e" + module test below, and "#H10ABCD" becomes "e10ABCD".
                                    string msg = response.Replace("#H", "e");

                                    // Any output acknowledgement frees one waiting slot and asks
                                    // for the command queue to be resent. This happens even when
                                    // the reply names a module that is not in _modules_used.
                                    if (msg.StartsWith("AB") || msg.StartsWith("AW"))
                                    {
                                        waiting--;
                                        _requeue_commands = true;
                                    }

                                    // Each reply is tested against every used module number, and
                                    // it matches only the module whose number follows its
                                    // two-letter prefix.
                                    foreach (int module in _modules_used.Keys)
                                    {
                                        string pre = module.ToString();

                                        if (msg.StartsWith("AB" + pre + ".0="))      // output port 1 acknowledged
                                        {
                                            // The value starts after six characters, the length of
                                            // the prefix with a one-digit module. "AB1.0=3C" sets
                                            // output 1 to 0x3C and clears its waiting mark.
                                            int val = (byte)Convert.ToUInt16(msg.TrimEnd("\r".ToCharArray()).Substring("AB1.0=".Length), 16);
                                            if (val >= 0 && val < 256)
                                                _modules_used[module]._digital_out1._current = (byte)val;

                                            _modules_used[module]._digital_out1._waiting = false;

                                        }
                                        else if (msg.StartsWith("AB" + pre + ".1="))		// output port 2 acknowledged
                                        {
                                            int val = (byte)Convert.ToUInt16(msg.TrimEnd("\r".ToCharArray()).Substring("AB1.1=".Length), 16);
                                            if (val >= 0 && val < 256)
                                                _modules_used[module]._digital_out2._current = (byte)val;

                                            _modules_used[module]._digital_out2._waiting = false;

                                        }
                                        else if (msg.StartsWith("AW" + pre + ".0="))		// TWO ports concatenated
                                        {
                                            // The hex word holds port 2 in its high byte and port
                                            // 1 in its low byte. "AW1.0=1234" gives port 1 the
                                            // value 0x34 and port 2 the value 0x12, while a
                                            // two-digit value updates port 1 only.
                                            string weh = msg.TrimEnd("\r".ToCharArray()).Substring("AW1.0=".Length);

                                            int val = Convert.ToUInt16(weh, 16);

                                            _modules_used[module]._digital_out1._current = (byte)(val & 0xFF);     // low byte

                                            if (weh.Length > 2)
                                                _modules_used[module]._digital_out2._current = (byte)((val >> 8) & 0xFF);     // high byte

                                            _modules_used[module]._digital_out1._waiting = _modules_used[module]._digital_out2._waiting = false;

                                        }
                                        else if (msg.StartsWith("AW" + pre + ".2="))	// analogue output 1
                                        {
                                            int val = Convert.ToUInt16(msg.TrimEnd("\r".ToCharArray()).Substring("AW1.2=".Length), 16);

                                            if (val >= 0)
                                            {
                                                // Raw counts are divided by 3276, so 16380 gives
                                                // 5.0. With output_0_20mA set, that becomes 5*2-10 =
                                                // 0.
                                                _modules_used[module]._analog_out1._current = (val / 3276.0);
                                                if (output_0_20mA)
                                                    _modules_used[module]._analog_out1._current = (_modules_used[module]._analog_out1._current * 2) - 10;

                                            }

                                            _modules_used[module]._analog_out1._waiting = false;
                                        }
                                        else if (msg.StartsWith("AW" + pre + ".4="))		// analogue output 2
                                        {
                                            int val = Convert.ToUInt16(msg.TrimEnd("\r".ToCharArray()).Substring("AW1.4=".Length), 16);

                                            if (val >= 0)
                                            {
                                                _modules_used[module]._analog_out2._current = (val / 3276.0);
                                                if (output_0_20mA)
                                                    _modules_used[module]._analog_out2._current = (_modules_used[module]._analog_out2._current * 2) - 10;
                                            }

                                            _modules_used[module]._analog_out2._waiting = false;
                                        }

                                        // Before the new byte is stored, _Peek compares it with
                                        // the next value a caller would see, so a reading equal to
                                        // that value raises no change. "EB1.0=05" queues 0x05 for
                                        // input 1.
                                        if (msg.StartsWith("EB" + pre + ".0="))      // interrupt: input port 1 BINARY mode
                                        {
                                            int val = (byte)Convert.ToUInt16(msg.TrimEnd("\r".ToCharArray()).Substring("EB1.0=".Length), 16);

                                            if (_modules_used[module]._digital_in1._Peek() != (byte)val)
                                                change = true;

                                            _modules_used[module]._digital_in1._Add((byte)val, _buffering);

                                        }
                                        else if (msg.StartsWith("EB" + pre + ".1="))		// interrupt: second input port
                                        {
                                            int val = (byte)Convert.ToUInt16(msg.TrimEnd("\r".ToCharArray()).Substring("EB1.1=".Length), 16);


                                            if (_modules_used[module]._digital_in2._Peek() != (byte)val)
                                                change = true;

                                            _modules_used[module]._digital_in2._Add((byte)val, _buffering);
                                         

                                        }
                                        else if (msg.StartsWith("EW" + pre + ".0="))		// interrupt: TWO ports concatenated
                                        {
                                            // In an EW reply, the first two hex digits belong to
                                            // input 2 and the last two to input 1, so "EW1.0=A05F"
                                            // gives input 1 0x5F and input 2 0xA0. Each half is
                                            // stored only if the module's _detect includes that
                                            // input.
                                            string weh = msg.TrimEnd("\r".ToCharArray()).Substring("EW1.0=".Length);
                                            string lo = weh.Substring(2,2);
                                            string hi = weh.Substring(0,2);

                                            int val_1 = Convert.ToUInt16(lo, 16);
                                            int val_2 = Convert.ToUInt16(hi, 16);

                                            if (val_1 >= 0 && val_1 < 256 && (_modules_used[module]._detect & AttachedObjects.DigitalIn1) == AttachedObjects.DigitalIn1)
                                            {

                                                if (_modules_used[module]._digital_in1._Peek() != (byte)val_1)
                                                    change = true;

                                                _modules_used[module]._digital_in1._Add((byte)val_1, _buffering);

                                            }

                                            if (val_2 >= 0 && val_2 < 256 && (_modules_used[module]._detect & AttachedObjects.DigitalIn2) == AttachedObjects.DigitalIn2)
                                            {
                                                if (_modules_used[module]._digital_in2._Peek() != (byte)val_2)
                                                    change = true;

                                                _modules_used[module]._digital_in2._Add((byte)val_2, _buffering);

                                            }

                                        }
                                        else if (msg.StartsWith("e" + pre))
                                        {
                                            // After the "#H" rewrite, characters 3-4 and 5-6 hold
                                            // two hex bytes. For "e10ABCD", where character 2 is
                                            // '0' and needs no adjustment, input 2 gets 0xAB and
                                            // input 1 gets 0xCD, each only if _detect includes it.
                                            string lo1 = msg.Substring(5, 2);
                                            string hi1 = msg.Substring(3, 2);

                                            int val_1 = Convert.ToUInt16(lo1, 16);
                                            int val_2 = Convert.ToUInt16(hi1, 16);

                                            if (msg[2] != '0')
                                            {
                                                val_2 >>= 8;

                                                if (val_2 <= 0)
                                                    val_2 = 127;
                                                else if (val_2 > 126)
                                                    val_2 = 126;

                                                if (msg[2] == '4')
                                                    val_2 <<= 8;

                                                if (msg[2] == '6')
                                                    val_2 <<= 16;

                                                if (msg[2] == '8')
                                                    val_2 <<= 24;

                                                if (msg.Length != 7)
                                                    val_2 = -1;
                                            }

                                            if (val_1 >= 0 && val_1 < 256 && (_modules_used[module]._detect & AttachedObjects.DigitalIn1) == AttachedObjects.DigitalIn1)
                                            {
                                                if (_modules_used[module]._digital_in1._Peek() != (byte)val_1)
                                                    change = true;

                                                _modules_used[module]._digital_in1._Add((byte)val_1, _buffering);

                                            }

                                            if (val_2 >= 0 && val_2 < 256 && (_modules_used[module]._detect & AttachedObjects.DigitalIn2) == AttachedObjects.DigitalIn2)
                                            {
                                                if (_modules_used[module]._digital_in2._Peek() != (byte)val_2)
                                                    change = true;

                                                _modules_used[module]._digital_in2._Add((byte)val_2, _buffering);

                                            }

                                        }
                                        else if (msg.StartsWith("3")  && msg.Length>7)         // interrupt with analog inputs
                                        {
                                            // A binary reply starting with the digit 3 carries a
                                            // raw value in its second and third bytes, and masking
                                            // with 32760 (0x7FF8) clears the low three bits. For
                                            // "32 3F FC ", the spaces are removed, 0x3FFC & 0x7FF8
                                            // = 0x3FF8 = 16376, and 16376 / 3276 is about 4.999.
                                            int val = (Convert.ToUInt16(msg.Replace(" ", "").Substring(2, 4), 16) & 32760) ;

                                            double vol = val / 3276.0;

                                            if (vol < 0)
                                                vol = 0;


                                            if (vol > 10)
                                                vol = 10;

                                            // The value is clamped to 0..10 first, so the 0-20 mA
                                            // mapping yields -10..10, and 5 becomes 0.
                                            if (feedback_0_20mA)
                                                vol = (vol * 2) - 10;

                                            // The second hex digit of the first byte picks the
                                            // channel: 2, 4, 6 or 8 select feedback 1 to 4, and
                                            // other digits are ignored.
                                            if (msg[1] == '2')
                                            {
                                                // The stored value moves only when it differs by
                                                // more than feedback_diff, so a change of 0.01 or
                                                // less causes neither an update nor a notification.
                                                if (Math.Abs(_modules_used[module]._analog_feedback1._current - vol) > feedback_diff)
                                                {
                                                    change_analogue = true;
                                                    _modules_used[module]._analog_feedback1._current = vol;
                                                }
                                            }
                                            else if (msg[1] == '4')
                                            {
                                                if (Math.Abs(_modules_used[module]._analog_feedback2._current - vol) > feedback_diff)
                                                {
                                                    change_analogue = true;
                                                    _modules_used[module]._analog_feedback2._current = vol;
                                                }
                                            }
                                            else if (msg[1] == '6')
                                            {
                                                if (Math.Abs(_modules_used[module]._analog_feedback3._current - vol) > feedback_diff)
                                                {
                                                    change_analogue = true;
                                                    _modules_used[module]._analog_feedback3._current = vol;
                                                }
                                            }

                                            else if (msg[1] == '8')
                                            {
                                                if (Math.Abs(_modules_used[module]._analog_feedback4._current - vol) > feedback_diff)
                                                {
                                                    change_analogue = true;
                                                    _modules_used[module]._analog_feedback4._current = vol;
                                                }
                                            }

                                        }
                                    }
                                }
                                catch
                                {
                                }

                            }

                            // Digital changes are always reported. Analogue changes are reported
                            // only when more than polling_rate_ms has passed since the last
                            // report; otherwise _change_pending carries them to a later read. For
                            // example, a feedback change 4 ms after a report sets _change_pending,
                            // and a read 12 ms after that report raises the callback even if the
                            // read carries no new analogue value.
                            _last_receive = DateTime.Now;

                            // analogue changes are reported at most once per polling period
                            if (change_analogue || _change_pending)
                                if (DateTime.Now.Subtract(_state_changed_time).TotalMilliseconds > polling_rate_ms)
                                    change = true;
                                else
                                    _change_pending = true;

                            // only allow one update at a time
                            lock (_commands_list)
                            {
                                // The worker is restarted when commands are queued and it is idle,
                                // and either an acknowledgement just arrived or nothing is
                                // awaiting one. Caller-polled USBXpress devices are skipped, since
                                // their caller sends through _SendQueuedCommands. This thread
                                // already holds the list lock, and C# locks are reentrant.
                                if (_commands_list.Count > 0 && !_commands_thread.IsBusy)
                                    if (_requeue_commands || waiting < 1)
                                        if (!EPInterface.use_event_handlers || _usb_xpress == null)
                                            _commands_thread.RunWorkerAsync();

                            }

                            // notify if there's been a change in I/O
                            if (change && SimStateChanged != null)
                            {
                                // The time is stamped before the callback, so the analogue gap is
                                // measured from this report. The callback runs while the
                                // _commands_list lock is held, so it must not wait on another
                                // thread that needs that lock.
                                _state_changed_time = DateTime.Now;

                                _change_pending = false;
                                SimStateChanged(_com_port);
                            }

                            return true;
                        }
                    }
                }
                catch
                {
                }
                
                return false;
            }
            #endregion

            #region COM Files

            #region CheckReceiveDataCOM
            /// <summary>
            /// This method is called when the serial port has received data.
            /// </summary>
            /// <param name="sender">Serial port</param>
            /// <param name="e">Event data.</param>
            public void CheckReceiveDataCOM(object sender, SerialDataReceivedEventArgs e)
            {
                // This runs on the SerialPort event thread, and the parser takes the same list
                // lock as the other read paths.
                _ReceiveDataUsing_READ();
            }
            #endregion

            #endregion

            #region Private Methods

            #region Close()
            /// <summary>
            /// Close port and clean up
            /// </summary>
            public bool _Close()
            {
                // For each used module, the method sends MS<m>=00, waits for S<m>=00, pauses, then
                // calls Reset. _commands_on is cleared first so those replies reach _txBuffer
                // where _CheckCommand can see them. Handles are then closed and nulled even if the
                // reset steps threw. The wait handle is set last, so the FTDI read loop wakes,
                // finds _ftdi null and exits. The method always returns true.
                try
                {
                    if (_ftdi != null || _com != null || _usb_xpress != null)
                    {
                        // back to inputs min impedance only mode
                        if (_modules > 0)
                        {
                            foreach (int module in _modules_used.Keys)
                            {
                                string module_str = module.ToString();

                                string reset1 = "MS" + module_str + "=00";
                                string reset2 = "S" + module_str + "=00";

                                _txBuffer = new StringBuilder();
                                _commands_on = false;

                                _CheckCommand(reset1, reset2);
              
                                _txBuffer = new StringBuilder();                        

                                Thread.Sleep(100);     // wait for reset
                                Reset();
                            }

                            // After this, _Init would run _check_modules again, because _modules
                            // is below 1.
                            _modules = 0;
                            _modules_used.Clear();
                        }
                    }
                }
                catch { }

                if (_ftdi != null)
                    _ftdi.Close();

                if (_usb_xpress != null)
                    _usb_xpress.Close();

                if (_com != null)
                    _com.Close();

                _ftdi = null;
                _usb_xpress = null;
                _com = null;

                // release the waiting read thread
                if (_feedback_thread != null && _hEvent != null)
                    _hEvent.Set();

                return true;
            }

            #endregion

            #region _check_modules()

            /// <summary>
            /// Check how many modules there are (the digit after "setup" in the response)
            /// </summary>
            /// <returns>How many modules are attached.</returns>
            public int _check_modules()
            {
                // The method resets _modules to 0, sends setup0, and parses the single character
                // after the first "setup" in _txBuffer, so "setup2" gives 2. A non-digit leaves 0
                // through TryParse. If nothing follows "setup", the Substring throws and the catch
                // leaves 0.
                try
                {
                    _modules = 0;

                    if (_CheckCommand("setup0", "setup"))
                    {
                        int i = _txBuffer.ToString().IndexOf("setup");
                        if (i >= 0)
                            int.TryParse(_txBuffer.ToString().Substring(i + "setup".Length, 1), out _modules);
                    }
                }
                catch
                {
                    _modules = 0;
                }

                return _modules;
            }
            #endregion

            #region _get_type()

            /// <summary>
            /// Reads the version string of the device and derives the device type from it.
            /// </summary>
            /// <returns>The version string of the device</returns>
            public string _get_type()
            {
                // The buffer length is recorded first, so only text arriving after DV is read.
                // "V=2." anywhere gives V2. Otherwise a USBXpress handle, "V=L1", or the absence
                // of "V1." gives V1B, and only a non-USBXpress device whose text contains "V1."
                // gives V1. If the command fails or adds no text, _type keeps its previous value
                // (V1 by default) and _version stays empty.
                try
                {
                    _version = "";

                    int offset = _txBuffer.Length;
                    if (_CheckCommand("DV", "V=") && _txBuffer.Length > offset)
                    {
                        _version = _txBuffer.ToString().
                            Substring(offset);
                        
                        if (_version.Contains("V=2."))
                            _type = ModuleType.V2;
                        else if (_usb_xpress != null || _version.Contains("V=L1") || !_version.Contains("V1."))       // EasyKit device
                            _type = ModuleType.V1B;                           
                        else
                            _type = ModuleType.V1;
                    }
                }
                catch
                {
                    _version = "";
                }
                
                return _version;
            }
            #endregion


            #region _Init()

            /// <summary>
            /// This method resets the ports of all modules and then configures the inputs and outputs
            /// that are used on each module.
            /// </summary>
            /// <returns>If the initialisation succeeded in configuring the device.</returns>
            public bool _Init()
            {
                // _commands_on is cleared and _txBuffer replaced, so every setup reply is
                // collected for _CheckCommand. The order is: the module count if unknown, MS and
                // MT =00 for each used module, a quiet period, DI0, the version, then per-module
                // input, analogue and output setup; only after that are replies decoded as state.
                // A failed step sets success to false, but later steps still run. With no open
                // handle, or on an exception, the method returns false.
                _commands_on = false;

                _txBuffer = new StringBuilder();

                try
                {
                    if (_ftdi != null || _usb_xpress != null || _com != null)
                    {
                        if (_modules < 1)
                            _check_modules();

                        bool success = _modules > 0;

                        if (success)
                        {
                            foreach (int pad in _modules_used.Keys)
                            {
                                string module_str = pad.ToString();

                                // Acknowledgements still pending from before are dropped, so
                                // outputs can be queued again after setup.
                                _modules_used[pad]._digital_out1._waiting = _modules_used[pad]._digital_out2._waiting = _modules_used[pad]._analog_out1._waiting = _modules_used[pad]._analog_out2._waiting = false;

                                // Each command is paired with the echo text it waits for, so
                                // "MS1=00" waits for "S1=00".
                                if (!_CheckCommand("MS" + module_str + "=00", "S" + module_str + "=00"))
                                    success = false;

                                if (!_CheckCommand("MT" + module_str + "=00", "T" + module_str + "=00"))
                                    success = false;
                            }
                        }

                        // wait until the device stops sending
                        int received_length = 0;
                        // The buffer length is sampled every 100 ms, and the loop stops once a
                        // full interval passes with no new text, so replies to the reset commands
                        // have arrived before DI0 is sent.
                        do
                        {
                            received_length = _txBuffer.Length;
                            Thread.Sleep(100);
                        }
                        while (_txBuffer.Length > received_length);

                        if (!_CheckCommand("DI0", "DI0"))
                            success = false;

                        // _get_type is skipped when AutoDetectEasyPort has already filled
                        // _version.
                        if (string.IsNullOrEmpty(_version))
                            _get_type();

                        if (string.IsNullOrEmpty(_version))
                            success = false;

                        foreach (int pad in _modules_used.Keys)
                        {
                            // For V1B modules, the next step clears every flag except DigitalIn1
                            // and DigitalOut1, so only those are configured below.
                            string module_str = pad.ToString();

                            // EasyKit devices only have one input and one digital output port
                            if (_type == ModuleType.V1B)
                                _modules_used[pad]._detect &= ~(AttachedObjects.DigitalIn2 | AttachedObjects.AnalogIn | AttachedObjects.DigitalOut2 | AttachedObjects.AnalogOut);

                            // input mode
                            if ((_modules_used[pad]._detect & AttachedObjects.DigitalIn1) == AttachedObjects.DigitalIn1 || (_modules_used[pad]._detect & AttachedObjects.DigitalIn2) == AttachedObjects.DigitalIn2)
                            {
                                // earlier_ok saves the result so far. Each input probe below may
                                // set success back to true, and success && earlier_ok afterwards
                                // restores any earlier failure.
                                bool earlier_ok = success;

                                if ((_modules_used[pad]._detect & AttachedObjects.DigitalIn1) == AttachedObjects.DigitalIn1)
                                {
                                    // The DEB probe must be answered with text containing
                                    // "EB<m>.0.0=". The two hex digits after it, such as 3C in
                                    // "EB1.0.0=3C", become the starting value of input 1 after its
                                    // queue is cleared. If this probe fails, a DEW probe is tried
                                    // instead.
                                    if (!_CheckCommand("DEB" + module_str + ".0.0", "EB" + module_str + ".0.0"))  // detect changes on port 1
                                        success = false;
                                    else
                                    {
                                        string sub = "EB" + module_str + ".0.0=";
                                        int iStart = this._txBuffer.ToString().IndexOf(sub);

                                        if (iStart >= 0)
                                        {
                                            // Success is set back to true here; a failure from
                                            // earlier setup steps is restored after the probe.
                                            success = true;

                                            string ss = this._txBuffer.ToString().Substring(iStart + sub.Length, 2);
                                            int iCurrentInput = Convert.ToUInt16(ss, 16);

                                            _modules_used[pad]._digital_in1._Clear();
                                            _modules_used[pad]._digital_in1._Add((byte)iCurrentInput, _buffering);
                                        }
                                        else
                                            success = false;
                                    }
                                    if (!success)
                                    {
                                        if (!_CheckCommand("DEW" + module_str + ".0", "EW" + module_str + ".0"))    // try for either
                                            success = false;
                                        else
                                        {
                                            string sub = "EW" + module_str + ".0=";
                                            int iStart = this._txBuffer.ToString().IndexOf(sub);

                                            if (iStart >= 0)
                                            {
                                                success = true;

                                                // The word fallback reads input 1 from the third and
                                                // fourth hex digits, the low-byte position also used
                                                // when EW replies are parsed, so "EW1.0=A05F" seeds
                                                // 0x5F.
                                                string ss = this._txBuffer.ToString().Substring(iStart + sub.Length + 2, 2);
                                                int iCurrentInput = Convert.ToUInt16(ss, 16);

                                                _modules_used[pad]._digital_in1._Clear();
                                                _modules_used[pad]._digital_in1._Add((byte)iCurrentInput, _buffering);
                                            }
                                        }
                                    }
                                }

                                success = success && earlier_ok;
                                earlier_ok = success;

                                if ((_modules_used[pad]._detect & AttachedObjects.DigitalIn2) == AttachedObjects.DigitalIn2)
                                {
                                    if (!_CheckCommand("DEB" + module_str + ".0.1", "EB" + module_str + ".0.1"))  // detect changes on port 2
                                        success = false;
                                    else
                                    {
                                        string sub = "EB" + module_str + ".0.1=";
                                        int iStart = this._txBuffer.ToString().IndexOf(sub);

                                        if (iStart >= 0)
                                        {
                                            success = true;

                                            string ss = this._txBuffer.ToString().Substring(iStart + sub.Length, 2);
                                            int iCurrentInput = Convert.ToUInt16(ss, 16);

                                            _modules_used[pad]._digital_in2._Clear();
                                            _modules_used[pad]._digital_in2._Add((byte)iCurrentInput, _buffering);
                                        }
                                        else
                                            success = false;
                                    }
                                    if (!success)
                                    {
                                        if (!_CheckCommand("DEW" + module_str + ".0", "EW" + module_str + ".0"))    // try for either
                                            success = false;
                                        else
                                        {
                                            string sub = "EW" + module_str + ".0=";
                                            int iStart = this._txBuffer.ToString().IndexOf(sub);

                                            if (iStart >= 0)
                                            {
                                                success = true;

                                                // For input 2 the first two hex digits are used, so
                                                // "EW1.0=A05F" seeds 0xA0.
                                                string ss = this._txBuffer.ToString().Substring(iStart + sub.Length, 2);
                                                int iCurrentInput = Convert.ToUInt16(ss, 16);

                                                _modules_used[pad]._digital_in2._Clear();
                                                _modules_used[pad]._digital_in2._Add((byte)iCurrentInput, _buffering);
                                            }
                                        }
                                    }
                                }
                                

                                success = success && earlier_ok;

                                // MT<m>=01 is sent once when either digital input is used, after
                                // both probes.
                                if (!_CheckCommand("MT" + module_str + "=01", "T" + module_str + "=01"))  // input mode 
                                    success = false;
                            }

                            // analog in
                            if ((_modules_used[pad]._detect & AttachedObjects.AnalogIn) == AttachedObjects.AnalogIn)
                            {
                                // feedback_0_20mA picks the range command, and MS<m>=0F follows
                                // whenever analogue input is used.
                                if (feedback_0_20mA)
                                {
                                    if (!_CheckCommand("MRE" + module_str + "=1", "RE" + module_str + "=1"))
                                        success = false;
                                }
                                else
                                {
                                    if (!_CheckCommand("MRE" + module_str + "=0", "RE" + module_str + "=0"))
                                        success = false;
                                }

                                if (!_CheckCommand("MS" + module_str + "=0F", "S" + module_str + "=0F"))
                                    success = false;
                            }

                            // analog out
                            if ((_modules_used[pad]._detect & AttachedObjects.AnalogOut) == AttachedObjects.AnalogOut)
                                if (output_0_20mA)
                                {
                                    // The output range follows output_0_20mA, matching the mapping
                                    // used when analogue outputs are sent and read back.
                                    if (!_CheckCommand("MRA" + module_str + "=1", "RA" + module_str + "=1"))
                                        success = false;
                                }
                                else
                                {
                                    if (!_CheckCommand("MRA" + module_str + "=0", "RA" + module_str + "=0"))
                                        success = false;
                                }

                            // start reading ADC
                            if ((_modules_used[pad]._detect & AttachedObjects.AnalogIn) == AttachedObjects.AnalogIn)
                                _SendChar("MME=4");
                        }

                        // From here on, replies no longer reach _txBuffer and are decoded into
                        // module state instead.
                        _commands_on = true;

                        // serial devices are polled for their inputs
                        if (_com != null && _type == ModuleType.V1)
                        {
                            // Only V1 devices on a plain serial port get _poll_inputs, which
                            // queues read commands every 10 ms.
                            _feedback_thread = new BackgroundWorker();
                            _feedback_thread.DoWork += new DoWorkEventHandler(_poll_inputs);

                            _feedback_thread.RunWorkerAsync();
                        }

                        // Success is false if any setup step failed.
                        return success;
                    }
                }
                catch { }

                return false;
            }

            #endregion

            /// <summary>
            /// Queues commands for all outputs whose requested value differs from the device state.
            /// </summary>
            /// <returns>True if any command was queued.</returns>
            public bool _queue_output_commands()
            {
                // The method compares each module's requested outputs with the last acknowledged
                // values and queues writes for the differences, skipping outputs still marked
                // waiting. When a module uses both digital outputs and both differ, one MAW word
                // carries both. A V1B module writes port 1 with MAW and two digits, and otherwise
                // each port gets its own MAB. Analogue outputs are queued at most once per
                // feedback_rate_ms and only when they differ by more than feedback_diff.
                lock (_commands_list)
                {
                    bool digital_queued = false;
                    bool analog_queued = false;

                    foreach (int module in _modules_used.Keys)
                    {
                        string module_str = module.ToString();

                        byte output1 = _modules_used[module]._digital_out1._output;
                        byte output2 = _modules_used[module]._digital_out2._output;

                        // The word form needs both ports to differ. If only one differs, the else
                        // branch sends that port alone with MAB.
                        if ((_modules_used[module]._detect & AttachedObjects.DigitalOut12) == AttachedObjects.DigitalOut12 && !_modules_used[module]._digital_out1._waiting && !_modules_used[module]._digital_out2._waiting && output1 != _modules_used[module]._digital_out1._current && output2 != _modules_used[module]._digital_out2._current)
                        {
                            if (_wait_response)
                                _modules_used[module]._digital_out1._waiting = _modules_used[module]._digital_out2._waiting = true;

                            // Port 2 goes in the high byte, so output1 0x12 and output2 0x34 give
                            // "MAW1.0=3412".
                            _commands_list.Add(string.Format("MAW" + module_str + ".0={0:X4}", (output2 << 8 | output1)));
                            digital_queued = true;
                        }
                        else if (_type == ModuleType.V1B && (_modules_used[module]._detect & AttachedObjects.DigitalOut1) == AttachedObjects.DigitalOut1 && !_modules_used[module]._digital_out1._waiting && output1 != _modules_used[module]._digital_out1._current)
                        {
                            if (_wait_response)
                                _modules_used[module]._digital_out1._waiting = true;

                            // V1B uses the two-digit MAW form for port 1, for example "MAW1.0=12".
                            _commands_list.Add(string.Format("MAW" + module_str + ".0={0:X2}", output1));
                            digital_queued = true;
                        }
                        else
                        {
                            if ((_modules_used[module]._detect & AttachedObjects.DigitalOut1) == AttachedObjects.DigitalOut1 && !_modules_used[module]._digital_out1._waiting && output1 != _modules_used[module]._digital_out1._current)
                            {
                                if (_wait_response)
                                    _modules_used[module]._digital_out1._waiting = true;

                                _commands_list.Add(string.Format("MAB" + module_str + ".0={0:X2}", output1));
                                digital_queued = true;
                            }

                            if ((_modules_used[module]._detect & AttachedObjects.DigitalOut2) == AttachedObjects.DigitalOut2 && !_modules_used[module]._digital_out2._waiting && output2 != _modules_used[module]._digital_out2._current)
                            {
                                if (_wait_response)
                                    _modules_used[module]._digital_out2._waiting = true;

                                _commands_list.Add(string.Format("MAB" + module_str + ".1={0:X2}", output2));
                                digital_queued = true;
                            }
                        }

                        // One elapsed time serves all modules, measured from the last round that
                        // queued any analogue command.
                        double elapsed_ms = DateTime.Now.Subtract(analog_outputs_sent).TotalMilliseconds;

                        if ((_modules_used[module]._detect & AttachedObjects.AnalogOut) == AttachedObjects.AnalogOut)
                        {
                            double value1 = _modules_used[module]._analog_out1._output;

                            if (!_modules_used[module]._analog_out1._waiting && elapsed_ms > feedback_rate_ms && Math.Abs(value1 - _modules_used[module]._analog_out1._current) > feedback_diff)
                            {
                                if (_wait_response)
                                    _modules_used[module]._analog_out1._waiting = true;

                                // This reverses the readback mapping: a requested 10 becomes
                                // 10/2+5 = 10, and -10 becomes 0.
                                if (output_0_20mA)
                                    value1 = value1 / 2 + 5;

                                // The value is scaled at 3276 counts per unit, clamped to
                                // 0..32760, and masked to clear the low three bits. A request of 5
                                // gives 16380 = 0x3FFC, masked to 0x3FF8, and is sent as
                                // "MAW1.2=3FF8".
                                int raw1 = (int)Math.Round(value1 * 3276);
                                if (raw1 < 0)
                                    raw1 = 0;
                                if (raw1 > 32760)
                                    raw1 = 32760;

                                _commands_list.Add(string.Format("MAW" + module_str + ".2={0:X4}", (raw1 & 32760)));
                                analog_queued = true;
                            }

                            double value2 = _modules_used[module]._analog_out2._output;

                            if (!_modules_used[module]._analog_out2._waiting && elapsed_ms > feedback_rate_ms && Math.Abs(value2 - _modules_used[module]._analog_out2._current) > feedback_diff)
                            {
                                if (_wait_response)
                                    _modules_used[module]._analog_out2._waiting = true;

                                if (output_0_20mA)
                                    value2 = value2 / 2 + 5;

                                int raw2 = (int)Math.Round(value2 * 3276);
                                if (raw2 < 0)
                                    raw2 = 0;
                                if (raw2 > 32760)
                                    raw2 = 32760;

                                _commands_list.Add(string.Format("MAW" + module_str + ".4={0:X4}", (raw2 & 32760)));
                                analog_queued = true;
                            }
                        }
                    }

                    // The timer restarts only when something analogue was queued, so a round with
                    // nothing analogue does not delay the next change.
                    if (analog_queued)
                        analog_outputs_sent = DateTime.Now;

                    return digital_queued || analog_queued;
                }
            }

            /// <summary>
            /// Starts sending the queued commands unless a command is still awaiting acknowledgement.
            /// </summary>
            /// <returns>True if sending was started.</returns>
            public bool _queue_data()
            {
                // Nothing is done while any command awaits acknowledgement. Otherwise, without
                // buffering only the newest queued command is kept, and the worker is started
                // unless it is already running or the device is caller-polled USBXpress. The
                // result is true when the worker was started, or, for caller-polled devices, when
                // commands are ready for _SendQueuedCommands.
                lock (_commands_list)
                {
                    if (waiting > 0)
                        return false;

                    if (_commands_list.Count > 0)
                    {
                        // without buffering only the latest command is sent
                        if (!_buffering)
                            _commands_list.RemoveRange(0, _commands_list.Count - 1);

                        if (!_commands_thread.IsBusy)
                        {
                            if (!EPInterface.use_event_handlers || _usb_xpress == null)
                                _commands_thread.RunWorkerAsync();

                            return true;
                        }

                        return false;
                    }
                }

                return false;
            }

            /// <summary>
            /// Sends the queued commands, continuing while more than 10 remain.
            /// </summary>
            private void _check_data_send(object sender, DoWorkEventArgs e)
            {
                // The oldest command is taken under the _commands_list lock, split at carriage
                // returns, and each part is written. With _wait_response set, each part that
                // writes an output marks it waiting and raises waiting by one, and the matching AB
                // or AW reply lowers it again. The loop goes on only while more than ten commands
                // remain: with twelve queued it sends two and stops with ten left, and later
                // replies restart the worker for the rest.
                long remaining;

                do
                {
                    remaining = 0;
                    string command = null;

                    lock (_commands_list)
                    {
                        if (_commands_list.Count > 0)
                        {
                            command = _commands_list[0];
                            _commands_list.RemoveAt(0);
                            remaining = _commands_list.Count;
                        }

                        if (!string.IsNullOrEmpty(command))
                        {
                            string[] parts = command.Split("\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                            foreach (string part in parts)
                            {
                                if (_wait_response)
                                {
                                    foreach (int module in _modules_used.Keys)
                                    {
                                        string module_str = module.ToString();

                                        // Prefix tests decide which output a part writes: "MAW1.0"
                                        // covers both digital ports, "MAB1.0" and "MAB1.1" one
                                        // port each, and "MAW1.2" and "MAW1.4" the analogue
                                        // outputs. Read commands such as DEW or DEB match none of
                                        // these and leave waiting unchanged.
                                        if (part.StartsWith("MAW" + module_str + ".0"))
                                        {
                                            _modules_used[module]._digital_out1._waiting = _modules_used[module]._digital_out2._waiting = true;
                                            waiting++;
                                        }
                                        else if (part.StartsWith("MAB" + module_str + ".0"))
                                        {
                                            _modules_used[module]._digital_out1._waiting = true;
                                            waiting++;
                                        }
                                        else if (part.StartsWith("MAB" + module_str + ".1"))
                                        {
                                            _modules_used[module]._digital_out2._waiting = true;
                                            waiting++;
                                        }
                                        else if (part.StartsWith("MAW" + module_str + ".2"))
                                        {
                                            _modules_used[module]._analog_out1._waiting = true;
                                            waiting++;
                                        }
                                        else if (part.StartsWith("MAW" + module_str + ".4"))
                                        {
                                            _modules_used[module]._analog_out2._waiting = true;
                                            waiting++;
                                        }
                                    }
                                }

                                // The write happens while the list lock is still held, so the
                                // receive path cannot parse a reply until the write returns.
                                _SendChar(part);
                            }
                        }
                    }
                }
                while (remaining > 10);
            }

            /// <summary>
            /// Polls the inputs of a serial device while its port is open.
            /// </summary>
            private void _poll_inputs(object sender, DoWorkEventArgs e)
            {
                // Every 10 ms, while no output command awaits acknowledgement, the loop queues one
                // read command per module and hands the queue to _queue_data. The read follows the
                // module's output flags: DEW<m>.0 when both output bits are set, DEB<m>.0 or
                // DEB<m>.1 when only one is, and nothing for a module with neither. The loop ends
                // once the port closes or _com is set to null.
                while (_com != null && _com.IsOpen)
                {
                    try
                    {
                        if (waiting < 1)        // only use one handshake at a time!!
                        {
                            lock (_commands_list)
                            {
                                foreach (int module in _modules_used.Keys)
                                {
                                    string module_str = module.ToString();

                                    if ((_modules_used[module]._detect & AttachedObjects.DigitalOut12) == AttachedObjects.DigitalOut12)
                                        _commands_list.Add("DEW" + module_str + ".0");
                                    else if ((_modules_used[module]._detect & AttachedObjects.DigitalOut1) == AttachedObjects.DigitalOut1)
                                        _commands_list.Add("DEB" + module_str + ".0");
                                    else if ((_modules_used[module]._detect & AttachedObjects.DigitalOut2) == AttachedObjects.DigitalOut2)
                                        _commands_list.Add("DEB" + module_str + ".1");
                                }
                            }

                            // Without buffering, _queue_data keeps only the last of these reads.
                            _queue_data();
                        }

                        Thread.Sleep(10);
                    }
                    catch
                    {
                    }
                }
            }

            #endregion

        } // </EasyPortDevice>
        #endregion
    }
}
