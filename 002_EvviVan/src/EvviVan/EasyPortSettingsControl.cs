/*
 * A Windows Forms user control that edits the settings of a device connection made over a serial
 * or device port, through OPC server and item pairs, or through DDE topics, labels and addresses,
 * plus connector colors, an event buffer flag, a voltage range and an invert flag. The owner calls
 * Setup to push values into the public fields and controls, then reads the public fields back,
 * because the change handlers copy each control's value into its matching field. Port detection
 * runs two EPInterface scans on a BackgroundWorker; on completion FillPorts rebuilds the port list
 * and a message lists the ports that have modules. The OPC browse buttons open modal dialogs while
 * the activate callback locks the host and the working directory is switched for the call. Tab
 * pages hidden by Setup are kept in a list, and _fd41_ disposes those not put back.
 */
using EasyPort;
using GalriVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using LineCtrls;

namespace EvviVan
{
    ///<summary>
    /// User control for the EasyPort, OPC and DDE connection settings
    ///</summary>
    ///
    public class _c51_ : UserControl
    {
        #region Private Controls
        /// <summary>
        /// Color pickers; their ValueChanged handlers pack the chosen color into _fd19_ and _fd1a_.
        /// </summary>
        private LineCtrls._c200_ connectedColorButton;
        private LineCtrls._c200_ notConnectedColorButton;
        /// <summary>
        /// Item index matches _fcfb_: 0 is automatic selection, 1..255 are COM ports and 256..511
        /// are DEV entries, all rebuilt by FillPorts.
        /// </summary>
        private ComboBox comPortComboBox;
        private ComboBox connectionComboBox;
        private ComboBox moduleNumberComboBox;
        private GroupBox connectorColorGroupBox;
        private Button detectEasyPortsButton;
        private CheckBox invertDigitalSignalCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label portNumberLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label noConnectionLabel;
        #endregion

        private IContainer components;
        /// <summary>
        /// Called with true before a modal dialog opens and with false after it closes; the same
        /// callback is handed to both color buttons.
        /// </summary>
        private LineCtrls.ActivateCallBackDelegate LockDialogOPC;
        /// <summary>
        /// Used only by OnChangeDdeServerClick.
        /// </summary>
        private _c86_ mainWindow;
        /// <summary>
        /// True while Setup runs, so OnDdeAddressChanged ignores the events raised as Setup fills
        /// the address combos one at a time.
        /// </summary>
        private bool isSettingUp;

        /// <summary>
        /// True when the OPC connection type is selected. Setup sets it from its argument,
        /// UpdateConnectionType re-derives it from the combo, and OnDetectCompleted re-enables the
        /// detect button only while it is false.
        /// </summary>
        public bool _fcf7_;
        /// <summary>
        /// True when the DDE connection type is selected; kept in step with the combo the same way
        /// as _fcf7_.
        /// </summary>
        public bool _fcf8_;
        /// <summary>
        /// When true, Setup hides the connection combo and its label and selects a voltage range;
        /// when false, it fills the connection combo with two entries and hides the voltage range
        /// group.
        /// </summary>
        private bool canControllerUsed;
        /// <summary>
        /// Handed to the OPC item browse dialog.
        /// </summary>
        private bool opcTagsAsUnicode;

        /// <summary>
        /// Selected index of comPortComboBox, written back by OnComPortChanged.
        /// </summary>
        public int _fcfb_;
        /// <summary>
        /// Updated by OnModuleNumberChanged whenever the module combo changes.
        /// </summary>
        public int _f8a2_;
        /// <summary>
        /// Index into the two-entry connection combo, so 0 or 1 when that combo is shown.
        /// </summary>
        public int _fcfc_;

        /// <summary>
        /// Server and item text of OPC port 1, kept in sync by the OPC text handlers.
        /// </summary>
        public string _fcfd_;
        public string _fcfe_;

        /// <summary>
        /// Server and item pairs of OPC ports 2, 3 and 4, in that order.
        /// </summary>
        public string _fcff_;
        public string _fd00_;
        public string _fd01_;
        public string _fd02_;
        public string _fd03_;
        public string _fd04_;

        /// <summary>
        /// Topic and label text of DDE port 1.
        /// </summary>
        public string _fd05_;
        public string _fd06_;

        /// <summary>
        /// DDE port 1 address as a three-digit number: hundreds from 1 to 8, tens from 0 to 7,
        /// units 0 or 1, so 251 is the largest shape the combos can rebuild. The bool beside it
        /// mirrors the port's FPC address mode check box.
        /// </summary>
        public int _fd07_;
        public bool _fd08_;

        /// <summary>
        /// Topic, label, address and mode flag of DDE port 2; the following groups hold ports 3 and
        /// 4 in the same layout.
        /// </summary>
        public string _fd09_;
        public string _fd0a_;

        public int _fd0b_;
        public bool _fd0c_;

        public string _fd0d_;
        public string _fd0e_;

        public int _fd0f_;
        public bool _fd10_;

        public string _fd11_;
        public string _fd12_;

        public int _fd13_;
        public bool _fd14_;

        /// <summary>
        /// Selected index of the voltage range combo, which has two entries.
        /// </summary>
        public int _fd15_;
        /// <summary>
        /// Mirrors the invert check box, which the designer code leaves hidden.
        /// </summary>
        public bool _fd16_;

        /// <summary>
        /// Starts true, so the event buffer is on until Setup or the check box says otherwise.
        /// </summary>
        public bool _fd17_ = true;

        public Color ConnectedColor;
        /// <summary>
        /// Packed colors with red in bits 0 to 7, green in bits 8 to 15 and blue in bits 16 to 23.
        /// For example, R 255, G 128, B 0 packs to 0x0080FF.
        /// </summary>
        public int _fd19_;
        public int _fd1a_;
        public Color NotConnectedColor;

        /// <summary>
        /// Module counts per COM port number as read by FillPorts, which skips index 0. Below -1
        /// shows not available, -1 in use, above 0 a module count; OnDetectCompleted replaces the
        /// whole array with the scan result.
        /// </summary>
        private int[] comPortModuleCounts = new int[256];
        /// <summary>
        /// Same counts for the DEV entries; index i is listed as DEV i+256.
        /// </summary>
        private int[] devicePortModuleCounts = new int[256];

        /// <summary>
        /// Holds one page per OPC port; Setup removes the pages of ports it gets no data for.
        /// </summary>
        private System.Windows.Forms.TabControl opcPortTabControl;
        private System.Windows.Forms.TabPage opcPort1TabPage;
        private System.Windows.Forms.TabPage opcPort2TabPage;
        private Button browseOpcItem1Button;
        private Button browseOpcServer1Button;
        private TextBox opcItem1TextBox;
        private TextBox opcServer1TextBox;
        private Label opcItem1Label;
        private Label opcServer1Label;
        private TabPage opcPort3TabPage;
        private TabPage opcPort4TabPage;
        private Button browseOpcItem2Button;
        private Button browseOpcServer2Button;
        private TextBox opcItem2TextBox;
        private TextBox opcServer2TextBox;
        private Label opcItem2Label;
        private Label opcServer2Label;
        private Button browseOpcItem3Button;
        private Button browseOpcServer3Button;
        private TextBox opcItem3TextBox;
        private TextBox opcServer3TextBox;
        private Label opcItem3Label;
        private Label opcServer3Label;
        private Button browseOpcItem4Button;
        private Button browseOpcServer4Button;
        private TextBox opcItem4TextBox;
        private TextBox opcServer4TextBox;
        private Label opcItem4Label;
        private Label opcServer4Label;
        private Label connectionEstablishedLabel;
        private GroupBox voltageRangeGroupBox;
        /// <summary>
        /// Runs the port scan off the UI thread, with progress and cancellation turned on.
        /// </summary>
        private System.ComponentModel.BackgroundWorker detectWorker;
        private ComboBox voltageRangeComboBox;
        private ProgressBar detectProgressBar;
        /// <summary>
        /// Three pages in the order COM, OPC, DDE; UpdateConnectionType enables only the controls
        /// on the page that matches the selected type.
        /// </summary>
        private TabControl connectionTabControl;
        private TabPage comTabPage;
        private TabPage opcTabPage;
        private TabPage ddeTabPage;
        /// <summary>
        /// Holds one page per DDE port, trimmed by Setup like the OPC pages.
        /// </summary>
        private TabControl ddePortTabControl;
        private TabPage ddePort1TabPage;
        private TabPage ddePort2TabPage;
        private TabPage ddePort3TabPage;
        private Label connectViaLabel;
        private Label ddeLabel1Label;
        private TextBox ddeLabel1TextBox;
        private TextBox ddeLabel2TextBox;
        private CheckBox ddeFpcAddressMode1CheckBox;
        private Label ddeServerLabel;
        private TextBox ddeServerTextBox;
        private Button changeDdeServerButton;
        private Label ddeLabel4Label;
        private TextBox ddeLabel4TextBox;
        private TabPage ddePort4TabPage;
        private CheckBox ddeFpcAddressMode2CheckBox;
        private CheckBox ddeFpcAddressMode3CheckBox;
        private CheckBox ddeFpcAddressMode4CheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ddeTopic4TextBox;
        private Label ddeTopic1Label;
        private TextBox ddeTopic1TextBox;
        private Label ddeTopic2Label;
        private TextBox ddeTopic2TextBox;
        private Label ddeTopic3Label;
        private TextBox ddeTopic3TextBox;
        private Label ddeLabel2Label;
        private Label ddeLabel3Label;
        private TextBox ddeLabel3TextBox;
        private CheckBox eventBufferCheckBox;
        /// <summary>
        /// Item order is direct, OPC, DDE, which is the order the enum below relies on.
        /// </summary>
        private ComboBox connectionTypeComboBox;
        /// <summary>
        /// Each DDE port has a hundreds, tens and units combo; together they encode the port's
        /// address field.
        /// </summary>
        private ComboBox ddeAddressUnits1ComboBox;
        private ComboBox ddeAddressTens1ComboBox;
        private ComboBox ddeAddressHundreds1ComboBox;
        private ComboBox ddeAddressUnits2ComboBox;
        private ComboBox ddeAddressTens2ComboBox;
        private ComboBox ddeAddressHundreds2ComboBox;
        private ComboBox ddeAddressUnits3ComboBox;
        private ComboBox ddeAddressTens3ComboBox;
        private ComboBox ddeAddressHundreds3ComboBox;
        private ComboBox ddeAddressUnits4ComboBox;
        private ComboBox ddeAddressTens4ComboBox;
        private ComboBox ddeAddressHundreds4ComboBox;

        /// <summary>
        /// Values are item indexes of connectionTypeComboBox.
        /// </summary>
        private enum ConnectionType { COM = 0, OPC = 1, DDE = 2 };
        private bool IsOpcSelected { get { return connectionTypeComboBox.SelectedIndex == (int)ConnectionType.OPC; } }    //simulate with OPC
        private bool IsDdeSelected { get { return connectionTypeComboBox.SelectedIndex == (int)ConnectionType.DDE; } }    //simulate with DDE

        /// <summary>
        /// Pages taken out of the OPC and DDE tab controls; they are no longer children, so only
        /// _fd41_ disposes them.
        /// </summary>
        private List<TabPage> removedPages = new List<TabPage>();

        /// <summary>
        /// The callback goes to both color buttons and is kept for locking the host during dialogs.
        /// </summary>
        public _c51_(LineCtrls.ActivateCallBackDelegate activateCallBack, _c86_ mwnd)
        {
            // Must run first, because the lines below use the color buttons created there.
            InitializeComponent();

            // Sets COM counts 1..255 to zero, which FillPorts shows as a plain entry with no
            // suffix.
            for (int i = 1; i < 256; i++) comPortModuleCounts[i] = 0;
            for (int i = 1; i < 256; i++) devicePortModuleCounts[i] = 0;

            this.connectedColorButton._f39ed_ = activateCallBack;
            this.notConnectedColorButton._f39ed_ = activateCallBack;
            this.LockDialogOPC = activateCallBack;

            this.mainWindow = mwnd;
        }

        #region GUI operations for changing/translating the gui

        /// <summary>
        /// Re-derives the OPC and DDE flags from the combo, enables the controls of only the
        /// matching page, and brings that page to the front. Any exception is swallowed.
        /// </summary>
        private void UpdateConnectionType()
        {
            try
            {
                _fcf7_ = IsOpcSelected;    //simulate with OPC
                _fcf8_ = IsDdeSelected;    //simulate with DDE

                foreach (Control row in opcTabPage.Controls) row.Enabled = _fcf7_;
                foreach (Control row in ddeTabPage.Controls) row.Enabled = _fcf8_;
                // The COM page controls are enabled only when neither OPC nor DDE is selected.
                foreach (Control row in comTabPage.Controls) row.Enabled = !_fcf7_ && !_fcf8_;
                // A scan may still be running, so the button and module combo stay disabled after
                // the line above enabled them; OnDetectCompleted enables them again.
                if (detectWorker.IsBusy)
                {
                    detectEasyPortsButton.Enabled = false;
                    moduleNumberComboBox.Enabled = false;
                }

                if (_fcf7_) connectionTabControl.SelectedTab = opcTabPage;
                else if (_fcf8_) connectionTabControl.SelectedTab = ddeTabPage;
                else connectionTabControl.SelectedTab = comTabPage;
            }
            catch { }
        }

        private void OnConnectionTypeChanged(object sender, EventArgs e) => UpdateConnectionType();

        /// <summary>
        /// Fills the user control with the given settings.
        /// </summary>
        public void Setup(
            bool canControllerUsedValue, bool opcTagsAsUnicodeValue, bool eventBuffer,
            bool simulateWithOpc, bool simulateWithDde,
            int serialPort, int module, int connection,
            string[] opcServers, string[] opcItems, string dde_server, string[] ddeTopics, string[] ddeLabels,
            int[] ddeAddresses, bool[] ddeFpcAddressModes,
            bool invertDigitalInputs, int connectedColor, int notConnectedColor,
            int range_mode)
        {
            // Fields are set first, then the connection type combo, then the controls from those
            // fields. Any exception ends the rest of the setup without notice, but isSettingUp is
            // still cleared below because it sits after the catch.
            try
            {
                SharedResources._f25b5_(connectionTypeComboBox);

                // Without this flag each address combo set below would make OnDdeAddressChanged
                // rebuild the address from a partly updated trio and overwrite the stored value.
                isSettingUp = true;

                canControllerUsed = canControllerUsedValue;    //used = true / not used = false (CANController boards)
                opcTagsAsUnicode = opcTagsAsUnicodeValue;    //OPC tags as Unicode
                _fd17_ = eventBuffer;    //contact event buffer
                _fcf7_ = simulateWithOpc;    //simulate machine with OPC
                _fcf8_ = simulateWithDde;    //simulate machine with DDE
                _fcfb_ = serialPort;    //serial port
                _f8a2_ = module;    //easy port modules
                _fcfc_ = connection;    //easy port connection
                _fd15_ = range_mode;        //analog voltage range

                //OPC server names
                if (opcServers.Length >= 1 || opcItems.Length >= 1)    //1
                {
                    // A port keeps its tab when either array has at least that many entries.
                    // Otherwise RemovePage hides the tab and the port's fields keep their earlier
                    // values.
                    _fcfd_ = opcServers[0];
                    _fcfe_ = opcItems[0];
                }
                else RemovePage(opcPort1TabPage);
                if (opcServers.Length >= 2 || opcItems.Length >= 2)    //2
                {
                    _fcff_ = opcServers[1];
                    _fd00_ = opcItems[1];
                }
                else RemovePage(opcPort2TabPage);
                if (opcServers.Length >= 3 || opcItems.Length >= 3)    //3
                {
                    _fd01_ = opcServers[2];
                    _fd02_ = opcItems[2];
                }
                else RemovePage(opcPort3TabPage);
                if (opcServers.Length >= 4 || opcItems.Length >= 4)    //4
                {
                    _fd03_ = opcServers[3];
                    _fd04_ = opcItems[3];
                }
                else RemovePage(opcPort4TabPage);

                // The text box is read-only and has no change handler, so this value changes only
                // here and in OnChangeDdeServerClick.
                ddeServerTextBox.Text = dde_server;    //global DDE name

                //DDE server names
                if (ddeTopics.Length >= 1 || ddeLabels.Length >= 1 || ddeAddresses.Length >= 1)    //1
                {
                    // A DDE port keeps its tab when any of the topic, label or address arrays is
                    // long enough; it also reads the matching mode flag.
                    _fd05_ = ddeTopics[0];
                    _fd06_ = ddeLabels[0];
                    _fd07_ = ddeAddresses[0];
                    _fd08_ = ddeFpcAddressModes[0];
                }
                else RemovePage(ddePort1TabPage);
                if (ddeTopics.Length >= 2 || ddeLabels.Length >= 2 || ddeAddresses.Length >= 2)    //2
                {
                    _fd09_ = ddeTopics[1];
                    _fd0a_ = ddeLabels[1];
                    _fd0b_ = ddeAddresses[1];
                    _fd0c_ = ddeFpcAddressModes[1];
                }
                else RemovePage(ddePort2TabPage);
                if (ddeTopics.Length >= 3 || ddeLabels.Length >= 3 || ddeAddresses.Length >= 3)    //3
                {
                    _fd0d_ = ddeTopics[2];
                    _fd0e_ = ddeLabels[2];
                    _fd0f_ = ddeAddresses[2];
                    _fd10_ = ddeFpcAddressModes[2];
                }
                else RemovePage(ddePort3TabPage);
                if (ddeTopics.Length >= 4 || ddeLabels.Length >= 4 || ddeAddresses.Length >= 4)    //4
                {
                    _fd11_ = ddeTopics[3];
                    _fd12_ = ddeLabels[3];
                    _fd13_ = ddeAddresses[3];
                    _fd14_ = ddeFpcAddressModes[3];
                }
                else RemovePage(ddePort4TabPage);

                // Stored now and shown in the check box further down.
                _fd16_ = invertDigitalInputs;    //invert digital input mode

                // Setting the index raises OnConnectionTypeChanged, which re-derives
                // _fcf7_ and _fcf8_ from the combo. OPC therefore wins when both
                // flags are passed as true.
                if (_fcf7_) connectionTypeComboBox.SelectedIndex = 1;
                else if (_fcf8_) connectionTypeComboBox.SelectedIndex = 2;
                else connectionTypeComboBox.SelectedIndex = 0;

                //OPC tags
                opcServer1TextBox.Text = _fcfd_;
                // Setting Text raises the OPC text handlers, which copy the same string back into
                // the field it came from.
                opcItem1TextBox.Text = _fcfe_;
                opcServer2TextBox.Text = _fcff_;
                opcItem2TextBox.Text = _fd00_;
                opcServer3TextBox.Text = _fd01_;
                opcItem3TextBox.Text = _fd02_;
                opcServer4TextBox.Text = _fd03_;
                opcItem4TextBox.Text = _fd04_;

                //DDE topic names
                ddeTopic1TextBox.Text = _fd05_;
                ddeLabel1TextBox.Text = _fd06_;
                // The stored address is split into combo indexes and clamped to 0..Count-1. For
                // 253: hundreds 2 gives index 1, tens 5 gives index 5, units 3 is clamped to index
                // 1, the last of the two units items. An address of 0 gives hundreds index -1,
                // which is clamped to 0.
                ddeAddressHundreds1ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressHundreds1ComboBox.Items.Count - 1, DdeAddressHundreds(_fd07_) - 1));
                ddeAddressTens1ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressTens1ComboBox.Items.Count - 1, DdeAddressTens(_fd07_)));
                ddeAddressUnits1ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressUnits1ComboBox.Items.Count - 1, DdeAddressUnits(_fd07_)));
                // Raises OnDdeFpcAddressModeChanged, which writes the same value back.
                ddeFpcAddressMode1CheckBox.Checked = _fd08_;
                ddeTopic2TextBox.Text = _fd09_;
                ddeLabel2TextBox.Text = _fd0a_;
                ddeAddressHundreds2ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressHundreds2ComboBox.Items.Count - 1, DdeAddressHundreds(_fd0b_) - 1));
                ddeAddressTens2ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressTens2ComboBox.Items.Count - 1, DdeAddressTens(_fd0b_)));
                ddeAddressUnits2ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressUnits2ComboBox.Items.Count - 1, DdeAddressUnits(_fd0b_)));
                ddeFpcAddressMode2CheckBox.Checked = _fd0c_;
                ddeTopic3TextBox.Text = _fd0d_;
                ddeLabel3TextBox.Text = _fd0e_;
                ddeAddressHundreds3ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressHundreds3ComboBox.Items.Count - 1, DdeAddressHundreds(_fd0f_) - 1));
                ddeAddressTens3ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressTens3ComboBox.Items.Count - 1, DdeAddressTens(_fd0f_)));
                ddeAddressUnits3ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressUnits3ComboBox.Items.Count - 1, DdeAddressUnits(_fd0f_)));
                ddeFpcAddressMode3CheckBox.Checked = _fd10_;
                ddeTopic4TextBox.Text = _fd11_;
                ddeLabel4TextBox.Text = _fd12_;
                ddeAddressHundreds4ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressHundreds4ComboBox.Items.Count - 1, DdeAddressHundreds(_fd13_) - 1));
                ddeAddressTens4ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressTens4ComboBox.Items.Count - 1, DdeAddressTens(_fd13_)));
                ddeAddressUnits4ComboBox.SelectedIndex = Math.Max(0, Math.Min(ddeAddressUnits4ComboBox.Items.Count - 1, DdeAddressUnits(_fd13_)));
                ddeFpcAddressMode4CheckBox.Checked = _fd14_;

                //contact event buffer
                eventBufferCheckBox.Checked = _fd17_;

                //invert digital input mode
                invertDigitalSignalCheckBox.Checked = _fd16_;

                //colors
                _fd19_ = connectedColor;
                _fd1a_ = notConnectedColor;
                // Unpacks the stored value as red in the low byte, then green, then blue, with
                // full alpha. For example, 0x0080FF gives R 255, G 128, B 0, the reverse of
                // OnConnectedColorChanged.
                Color _FTEtkPlcModuleConnectionStateCol = Color.FromArgb(connectedColor & 0xff, (connectedColor >> 8) & 0xff, (connectedColor >> 16) & 0xff);
                Color _FTEtkPlcModuleNoConnectionStateCol = Color.FromArgb(notConnectedColor & 0xff, (notConnectedColor >> 8) & 0xff, (notConnectedColor >> 16) & 0xff);

                this.connectedColorButton.color = _FTEtkPlcModuleConnectionStateCol;
                this.notConnectedColorButton.color = _FTEtkPlcModuleNoConnectionStateCol;

                //fill ports
                FillPorts(false);

                //module number
                List<string> _l_MNrArray = new List<string>(8);
                // Module numbers 1 to 8 replace the single entry the designer code added.
                for (int i = 1; i <= 8; i++) { _l_MNrArray.Add(i.ToString()); }

                moduleNumberComboBox.Items.Clear();
                moduleNumberComboBox.Items.AddRange(_l_MNrArray.ToArray());
                // _f8a2_ is a zero-based index into the module numbers 1..8. For example, 0
                // selects module 1.
                moduleNumberComboBox.SelectedIndex = _f8a2_;

                //connection
                if (!canControllerUsed)
                {
                    // An index outside 0..1 throws here, and the outer catch then skips the rest,
                    // including UpdateConnectionType.
                    connectionComboBox.Items.Clear();
                    connectionComboBox.Items.Add("1");
                    connectionComboBox.Items.Add("2");
                    connectionComboBox.SelectedIndex = _fcfc_;
                    voltageRangeGroupBox.Visible = false;
                }
                else
                {
                    // The chained assignment hides the combo and its label together.
                    connectionComboBox.Visible = portNumberLabel.Visible = false;
                    // An out-of-range range index falls back to the first entry instead of ending
                    // Setup.
                    try
                    {
                        voltageRangeComboBox.SelectedIndex = _fd15_;
                    }
                    catch
                    {
                        voltageRangeComboBox.SelectedIndex = 0;
                    }
                }

                // Called directly because setting the combo to the index it already holds raises
                // no change event, so the page enabling would otherwise not run.
                UpdateConnectionType();
            }
            catch { }

            // Outside the try, so the flag is cleared even after a failure.
            isSettingUp = false;
        }

        /// <summary>
        /// Integer division splits an address into digits: 253 gives 2, then (253 - 200) / 10 = 5,
        /// then 253 - 200 - 50 = 3.
        /// </summary>
        int DdeAddressHundreds(int DdeAddr) => DdeAddr / 100;
        int DdeAddressTens(int DdeAddr) => (DdeAddr - DdeAddressHundreds(DdeAddr) * 100) / 10;
        int DdeAddressUnits(int DdeAddr) => (DdeAddr - DdeAddressHundreds(DdeAddr) * 100 - DdeAddressTens(DdeAddr) * 10) / 1;

        /// <summary>
        /// Starts a scan unless one is running. The button stays disabled until OnDetectCompleted.
        /// </summary>
        private void OnDetectEasyPortsClick(object sender, EventArgs e)
        {
            try
            {
                if (!detectWorker.IsBusy)
                {
                    this.detectEasyPortsButton.Enabled = false;
                    // The bar maximum is the number of port names SerialPort lists.
                    // OnDetectProgressChanged writes reported values into Value as they are, and a
                    // value above the maximum throws there and is swallowed.
                    detectProgressBar.Maximum = SerialPort.GetPortNames().Length;
                    detectProgressBar.Value = 0;
                    detectProgressBar.Visible = true;
                    detectWorker.RunWorkerAsync();
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the port list so that the item index equals the stored _fcfb_. Index 0
        /// is automatic selection, 1..255 are COM1..COM255, and 256..511 are the DEV entries. Each
        /// count is shown as follows: below -1 means not available, -1 means in use, above 0 is the
        /// number of modules found, and 0 shows no suffix. Returns only the entries with modules,
        /// for the detection message.
        /// </summary>
        private List<string> FillPorts(bool rescan)
        {
            // Collects the entries that show modules; if an exception occurs, the entries gathered
            // so far are still returned.
            List<string> _l_openPorts = new List<string>();
            try
            {
                List<string> _FTEtkPlcModuleCOMPortNames = new List<String>(256);
                // Index 0 is the automatic choice, which moves each COM port to the index equal to
                // its number.
                _FTEtkPlcModuleCOMPortNames.Add(SharedResources.TransProg("~SelectSerialPortAutomatically"));
                for (int i = 1; i < 256; i++)
                {
                    string _l_text = "";
                    // The three range tests do not overlap, so at most one suffix applies. For COM
                    // 3 with a count of 2, the entry reads "COM 3 : 2 " followed by the translated
                    // plural word.
                    if (comPortModuleCounts[i] < -1) _l_text = "(" + SharedResources.TransProg("~SerialCOMPortNotAvailable") + ")";
                    if (comPortModuleCounts[i] == -1) _l_text = "(" + SharedResources.TransProg("~SerialCOMPortInUse") + ")";
                    if (comPortModuleCounts[i] > 0)
                    {
                        _l_text = ": " + comPortModuleCounts[i].ToString() + " " + SharedResources.TransProg((comPortModuleCounts[i] == 1) ? "~EasyPortModule" : "~EasyPortModules");
                        _l_openPorts.Add("COM " + (i).ToString() + " " + _l_text);
                    }

                    // Every port is listed, with or without modules, so that item indexes stay
                    // aligned with port numbers.
                    _FTEtkPlcModuleCOMPortNames.Add("COM " + (i).ToString() + " " + _l_text);
                }
                // After 256 entries (automatic plus COM 1..255), DEV i lands at combo index i+256,
                // the same number its label shows.
                for (int i = 0; i < 256; i++)
                {
                    string _l_text = "";
                    if (devicePortModuleCounts[i] < -1) _l_text = "(" + SharedResources.TransProg("~SerialCOMPortNotAvailable") + ")";
                    if (devicePortModuleCounts[i] == -1) _l_text = "(" + SharedResources.TransProg("~SerialCOMPortInUse") + ")";
                    if (devicePortModuleCounts[i] > 0)
                    {
                        _l_text = ": " + devicePortModuleCounts[i].ToString() + " " + SharedResources.TransProg((devicePortModuleCounts[i] == 1) ? "~EasyPortModule" : "~EasyPortModules");
                        _l_openPorts.Add("DEV " + (i + 256).ToString() + " " + _l_text);
                    }

                    _FTEtkPlcModuleCOMPortNames.Add("DEV " + (i + 256).ToString() + " " + _l_text);
                }

                comPortComboBox.Items.Clear();
                // Clearing and refilling drops the previous selection, so the stored index is
                // applied again below.
                comPortComboBox.Items.AddRange(_FTEtkPlcModuleCOMPortNames.ToArray());
                // If _fcfb_ is outside 0..511, this throws. The catch below swallows it,
                // but the entries already added stay in the list.
                comPortComboBox.SelectedIndex = _fcfb_;
            }
            catch { }
            return _l_openPorts;
        }

        /// <summary>
        /// Each of these handlers copies the new selection index into its field.
        /// </summary>
        private void OnComPortChanged(object sender, EventArgs e) => _fcfb_ = comPortComboBox.SelectedIndex;
        private void OnModuleNumberChanged(object sender, EventArgs e) => _f8a2_ = moduleNumberComboBox.SelectedIndex;
        private void OnConnectionChanged(object sender, EventArgs e) => _fcfc_ = connectionComboBox.SelectedIndex;

        /// <summary>
        /// One handler serves all four server boxes; the sender decides which field is written.
        /// </summary>
        private void OnOpcServerTextChanged(object sender, EventArgs e)
        {
            if (sender == opcServer1TextBox) _fcfd_ = opcServer1TextBox.Text;
            if (sender == opcServer2TextBox) _fcff_ = opcServer2TextBox.Text;
            if (sender == opcServer3TextBox) _fd01_ = opcServer3TextBox.Text;
            if (sender == opcServer4TextBox) _fd03_ = opcServer4TextBox.Text;
        }
        private void OnOpcItemTextChanged(object sender, EventArgs e)
        {
            if (sender == opcItem1TextBox) _fcfe_ = opcItem1TextBox.Text;
            if (sender == opcItem2TextBox) _fd00_ = opcItem2TextBox.Text;
            if (sender == opcItem3TextBox) _fd02_ = opcItem3TextBox.Text;
            if (sender == opcItem4TextBox) _fd04_ = opcItem4TextBox.Text;
        }

        private void OnDdeTopicTextChanged(object sender, EventArgs e)
        {
            if (sender == ddeTopic1TextBox) _fd05_ = ddeTopic1TextBox.Text;
            if (sender == ddeTopic2TextBox) _fd09_ = ddeTopic2TextBox.Text;
            if (sender == ddeTopic3TextBox) _fd0d_ = ddeTopic3TextBox.Text;
            if (sender == ddeTopic4TextBox) _fd11_ = ddeTopic4TextBox.Text;
        }
        private void OnDdeLabelTextChanged(object sender, EventArgs e)
        {
            if (sender == ddeLabel1TextBox) _fd06_ = ddeLabel1TextBox.Text;
            if (sender == ddeLabel2TextBox) _fd0a_ = ddeLabel2TextBox.Text;
            if (sender == ddeLabel3TextBox) _fd0e_ = ddeLabel3TextBox.Text;
            if (sender == ddeLabel4TextBox) _fd12_ = ddeLabel4TextBox.Text;
        }

        /// <summary>
        /// Stores the invert digital signal option.
        /// </summary>
        private void OnInvertDigitalSignalChanged(object sender, EventArgs e) => _fd16_ = invertDigitalSignalCheckBox.Checked;

        /// <summary>
        /// Packs the button color as red | green &lt;&lt; 8 | blue &lt;&lt; 16, the layout Setup
        /// unpacks.
        /// </summary>
        private void OnConnectedColorChanged(object sender, EventArgs e) => _fd19_ = connectedColorButton.color.R | (connectedColorButton.color.G << 8) | (connectedColorButton.color.B << 16);
        private void OnNotConnectedColorChanged(object sender, EventArgs e) => _fd1a_ = notConnectedColorButton.color.R | (notConnectedColorButton.color.G << 8) | (notConnectedColorButton.color.B << 16);

        /// <summary>
        /// Runs on the worker thread and touches no controls. Both scan arrays are passed on as a
        /// pair unless cancellation was requested or a scan threw, in which case the run is marked
        /// cancelled.
        /// </summary>
        private void OnDetectDoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = null;

                int[] _l_openPorts1 = EPInterface.GetAllComPortInfo(this.detectWorker);
                int[] _l_openPorts2 = EPInterface.GetActiveComPortInfo(this.detectWorker);

                if (!detectWorker.CancellationPending) e.Result = new object[] { _l_openPorts1, _l_openPorts2 };
                else e.Cancel = true;
            }
            catch { e.Cancel = true; }
        }

        /// <summary>
        /// Raised on the thread that started the worker, so controls can be updated here.
        /// </summary>
        private void OnDetectCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancelled is tested first, because reading Result on a cancelled run throws.
                if (!e.Cancelled && e.Result != null)
                {
                    object[] _l_res = (object[])e.Result;
                    // A null element leaves the earlier counts in place; a non-null one replaces
                    // the array as a whole.
                    if (_l_res[0] != null) comPortModuleCounts = (int[])_l_res[0];
                    if (_l_res[1] != null) devicePortModuleCounts = (int[])_l_res[1];
                }
                detectProgressBar.Visible = false;
            }
            catch { }
            // Runs outside the try, so the port list is rebuilt and a message is shown even after
            // a cancelled scan, using the counts that were kept.
            List<string> _FTEtkPlcModulesOpenPorts = FillPorts(false);
            if (_FTEtkPlcModulesOpenPorts.Count > 0)
                MessageBox.Show(
                    SharedResources.TransProg("~MessageConnectedEasyPorts") + Environment.NewLine + String.Join(Environment.NewLine, _FTEtkPlcModulesOpenPorts.ToArray()),
                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(
                    SharedResources.TransProg("~MessageNoEasyPortConnected"),
                    "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // The detect button comes back only while OPC is not selected; the module combo is
            // enabled in every case.
            if (!_fcf7_) detectEasyPortsButton.Enabled = true;
            moduleNumberComboBox.Enabled = true;
        }

        private void OnDetectProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                detectProgressBar.Value = e.ProgressPercentage;
            }
            catch { }
        }

        /// <summary>
        /// Opens the server selection dialog prefilled with the current name. On OK it returns the
        /// dialog's chosen value passed through cOPCDAReadWrite._f2bf2_ with false. On cancel or
        /// any exception it returns the input unchanged.
        /// </summary>
        private string BrowseOpcServer(string ServerName)
        {
            try
            {
                ControlTestForm._c5d_ frm = new ControlTestForm._c5d_(
                    SharedResources.TransProg("~LabelSelectOPCServer"), ServerName);

                // Fills the dialog's translation table key by key and applies it before showing
                // the dialog.
                Dictionary<string, string> dict = frm._fe5c_.GetTranslationDictionary();
                dict["~ServerName"] = SharedResources.TransProg("~OPCServerName");
                // The example host forms are appended untranslated after the translated label.
                dict["~ServerNodes"] = SharedResources.TransProg("~OPCServerNode") + " (\"\\\\server\", \"server\", \"www.server.de\")";
                dict["~AvailableServer"] = SharedResources.TransProg("~OPCAvailableServers");
                dict["~Cancel"] = SharedResources.TransProg("~ButtonCancel");
                dict["~OK"] = SharedResources.TransProg("~ButtonOK");
                dict["~RefreshList"] = SharedResources.TransProg("~ButtonUpdateList");
                frm._fe5c_.Translate(dict);

                // Seeds the dialog's server history with the local host names.
                frm._fe5c_.ServerHistory = new string[] { "localhost", "127.0.0.1" };
                if (frm.ShowDialog() == DialogResult.OK)
                    return cOPCDAReadWrite._f2bf2_(frm._fe5d_, false);
            }
            catch { }

            return ServerName;
        }

        /// <summary>
        /// Does nothing for an empty server name. Otherwise it passes the server through
        /// cOPCDAReadWrite._f2bf2_ with true and opens the item dialog. It returns the selected
        /// item path on OK, else the item name it was given.
        /// </summary>
        private string BrowseOpcItem(string ServerName, string ItemName)
        {
            try
            {
                if (!String.IsNullOrEmpty(ServerName))
                {
                    ServerName = cOPCDAReadWrite._f2bf2_(ServerName, true);

                    ControlTestForm._c5c_ frm = new ControlTestForm._c5c_(
                        SharedResources.TransProg("~LabelSelectOPCItem"), ServerName, ItemName, opcTagsAsUnicode);

                    Dictionary<string, string> dict = frm._fe53_.GetTranslationDictionary();
                    dict["~AccessPath"] = SharedResources.TransProg("~OPCAccessPath");
                    dict["~ItemName"] = SharedResources.TransProg("~OPCItemName");
                    dict["~ItemSelection"] = SharedResources.TransProg("~OPCItemName");
                    dict["~OK"] = SharedResources.TransProg("~ButtonOK");
                    dict["~Cancel"] = SharedResources.TransProg("~ButtonCancel");
                    dict["~DataType"] = SharedResources.TransProg("~LabelDataType");
                    dict["~UseNativeType"] = SharedResources.TransProg("~OptionUseNativeDataType");
                    // Data type names are shown as literal words, not translated.
                    dict["~Bool"] = "Bool";
                    dict["~Short"] = "Short";
                    dict["~Long"] = "Long";
                    dict["~Double"] = "Double";
                    dict["~String"] = "String";
                    dict["~ShowCompatibleItemsOnly"] = SharedResources.TransProg("~OptionShowCompatibleItemsOnly");
                    frm._fe53_.Translate(dict);

                    if (frm.ShowDialog() == DialogResult.OK)
                        return frm.SelectedItemPath;
                }
            }
            catch { }

            return ItemName;
        }

        /// <summary>
        /// Locks the host, switches the working directory to SharedResources._f2592_ while the
        /// dialog runs, then restores the directory and unlocks. Both steps come after the catch,
        /// so they run even when the browse throws.
        /// </summary>
        private void OnBrowseOpcServerClick(object sender, EventArgs e)
        {
            LockDialogOPC(true);
            string _l_currentFolder = System.IO.Directory.GetCurrentDirectory();
            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);
            try
            {
                // The result goes into the text box, whose TextChanged handler then updates the
                // server field.
                if (sender == browseOpcServer1Button) opcServer1TextBox.Text = BrowseOpcServer(opcServer1TextBox.Text);
                if (sender == browseOpcServer2Button) opcServer2TextBox.Text = BrowseOpcServer(opcServer2TextBox.Text);
                if (sender == browseOpcServer3Button) opcServer3TextBox.Text = BrowseOpcServer(opcServer3TextBox.Text);
                if (sender == browseOpcServer4Button) opcServer4TextBox.Text = BrowseOpcServer(opcServer4TextBox.Text);
            }
            catch { }
            System.IO.Directory.SetCurrentDirectory(_l_currentFolder);
            LockDialogOPC(false);
        }

        private void OnBrowseOpcItemClick(object sender, EventArgs e)
        {
            LockDialogOPC(true);
            string _l_currentFolder = System.IO.Directory.GetCurrentDirectory();
            System.IO.Directory.SetCurrentDirectory(SharedResources._f2592_);
            try
            {
                // Each item browse uses the server text of the same port.
                if (sender == browseOpcItem1Button) opcItem1TextBox.Text = BrowseOpcItem(opcServer1TextBox.Text, opcItem1TextBox.Text);
                if (sender == browseOpcItem2Button) opcItem2TextBox.Text = BrowseOpcItem(opcServer2TextBox.Text, opcItem2TextBox.Text);
                if (sender == browseOpcItem3Button) opcItem3TextBox.Text = BrowseOpcItem(opcServer3TextBox.Text, opcItem3TextBox.Text);
                if (sender == browseOpcItem4Button) opcItem4TextBox.Text = BrowseOpcItem(opcServer4TextBox.Text, opcItem4TextBox.Text);
            }
            catch { }
            System.IO.Directory.SetCurrentDirectory(_l_currentFolder);
            LockDialogOPC(false);
        }

        private void OnVoltageRangeChanged(object sender, EventArgs e) => _fd15_ = voltageRangeComboBox.SelectedIndex;

        #endregion

        #region GUI closing operations

        /// <summary>
        /// The same method serves OPC and DDE pages, so it checks both tab controls. A page is
        /// recorded only once.
        /// </summary>
        private void RemovePage(TabPage Page)
        {
            if (opcPortTabControl.TabPages.Contains(Page))
            {
                opcPortTabControl.TabPages.Remove(Page);
                if (!removedPages.Contains(Page)) removedPages.Add(Page);
            }
            if (ddePortTabControl.TabPages.Contains(Page))
            {
                ddePortTabControl.TabPages.Remove(Page);
                if (!removedPages.Contains(Page)) removedPages.Add(Page);
            }
        }

        /// <summary>
        /// Brings the OPC or DDE page to the front for the matching enum value and leaves the
        /// selection as it is for any other value. The connection type combo is not changed.
        /// </summary>
        public void _fd40_(_c22_._f82d_ tab)
        {
            try
            {
                if (tab == _c22_._f82d_.OPC) connectionTabControl.SelectedTab = opcTabPage;
                if (tab == _c22_._f82d_.DDE) connectionTabControl.SelectedTab = ddeTabPage;
            }
            catch { }
        }

        /// <summary>
        /// First drops from removedPages every page that is back in a tab control, then disposes
        /// the rest, which are no longer children and so are not disposed with the control.
        /// </summary>
        public void _fd41_()
        {
            try
            {
                foreach (TabPage Page in opcPortTabControl.TabPages) if (removedPages.Contains(Page)) removedPages.Remove(Page);
                foreach (TabPage Page in ddePortTabControl.TabPages) if (removedPages.Contains(Page)) removedPages.Remove(Page);

                foreach (TabPage Page in removedPages) Page.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Handles DDE adressing changes.
        /// </summary>
        private void OnDdeAddressChanged(object sender, EventArgs e)
        {
            // Rebuilds the sender's port address as (hundreds index + 1) * 100 + tens index * 10 +
            // units index. For indexes 1, 5, 1 that gives 200 + 50 + 1 = 251.
            try
            {
                if (isSettingUp) return;

                if (sender == ddeAddressHundreds1ComboBox || sender == ddeAddressTens1ComboBox || sender == ddeAddressUnits1ComboBox) _fd07_ = ((ddeAddressHundreds1ComboBox.SelectedIndex + 1) * 100) + (ddeAddressTens1ComboBox.SelectedIndex * 10) + (ddeAddressUnits1ComboBox.SelectedIndex);
                if (sender == ddeAddressHundreds2ComboBox || sender == ddeAddressTens2ComboBox || sender == ddeAddressUnits2ComboBox) _fd0b_ = ((ddeAddressHundreds2ComboBox.SelectedIndex + 1) * 100) + (ddeAddressTens2ComboBox.SelectedIndex * 10) + (ddeAddressUnits2ComboBox.SelectedIndex);
                if (sender == ddeAddressHundreds3ComboBox || sender == ddeAddressTens3ComboBox || sender == ddeAddressUnits3ComboBox) _fd0f_ = ((ddeAddressHundreds3ComboBox.SelectedIndex + 1) * 100) + (ddeAddressTens3ComboBox.SelectedIndex * 10) + (ddeAddressUnits3ComboBox.SelectedIndex);
                if (sender == ddeAddressHundreds4ComboBox || sender == ddeAddressTens4ComboBox || sender == ddeAddressUnits4ComboBox) _fd13_ = ((ddeAddressHundreds4ComboBox.SelectedIndex + 1) * 100) + (ddeAddressTens4ComboBox.SelectedIndex * 10) + (ddeAddressUnits4ComboBox.SelectedIndex);
            }
            catch { }
        }

        /// <summary>
        /// Copies the sender's check state into the mode flag of its port.
        /// </summary>
        private void OnDdeFpcAddressModeChanged(object sender, EventArgs e)
        {
            if (sender == ddeFpcAddressMode1CheckBox) _fd08_ = ddeFpcAddressMode1CheckBox.Checked;
            if (sender == ddeFpcAddressMode2CheckBox) _fd0c_ = ddeFpcAddressMode2CheckBox.Checked;
            if (sender == ddeFpcAddressMode3CheckBox) _fd10_ = ddeFpcAddressMode3CheckBox.Checked;
            if (sender == ddeFpcAddressMode4CheckBox) _fd14_ = ddeFpcAddressMode4CheckBox.Checked;
        }

        /// <summary>
        /// Locks the host and calls mainWindow._f14ba_ with the hosting form, then shows
        /// SharedResources._f2523_ in the read-only server box and unlocks.
        /// </summary>
        private void OnChangeDdeServerClick(object sender, EventArgs e)
        {
            LockDialogOPC(true);
            mainWindow._f14ba_(FindForm(), _ca1_._f190e_._e6c_);
            ddeServerTextBox.Text = SharedResources._f2523_;
            LockDialogOPC(false);
        }

        private void OnEventBufferChanged(object sender, EventArgs e) => _fd17_ = eventBufferCheckBox.Checked;

        #endregion

        /// <summary>
        /// Disposes the designer container when present, then the control and its current children;
        /// removed tab pages are left to _fd41_.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds and lays out all controls and wires their change handlers. The designer code
        /// fixes the address combo ranges (hundreds 1 to 8, tens 0 to 7, units 0 or 1), hides the
        /// address combos, mode check boxes and invert check box, and makes the DDE server box
        /// read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.comPortComboBox = new System.Windows.Forms.ComboBox();
            this.detectProgressBar = new System.Windows.Forms.ProgressBar();
            this.portNumberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.detectEasyPortsButton = new System.Windows.Forms.Button();
            this.connectionComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.moduleNumberComboBox = new System.Windows.Forms.ComboBox();
            this.connectorColorGroupBox = new System.Windows.Forms.GroupBox();
            this.noConnectionLabel = new System.Windows.Forms.Label();
            this.connectionEstablishedLabel = new System.Windows.Forms.Label();
            this.notConnectedColorButton = new LineCtrls._c200_();
            this.connectedColorButton = new LineCtrls._c200_();
            this.opcPortTabControl = new System.Windows.Forms.TabControl();
            this.opcPort1TabPage = new System.Windows.Forms.TabPage();
            this.opcItem1Label = new System.Windows.Forms.Label();
            this.opcServer1Label = new System.Windows.Forms.Label();
            this.browseOpcItem1Button = new System.Windows.Forms.Button();
            this.browseOpcServer1Button = new System.Windows.Forms.Button();
            this.opcItem1TextBox = new System.Windows.Forms.TextBox();
            this.opcServer1TextBox = new System.Windows.Forms.TextBox();
            this.opcPort2TabPage = new System.Windows.Forms.TabPage();
            this.opcItem2Label = new System.Windows.Forms.Label();
            this.opcServer2Label = new System.Windows.Forms.Label();
            this.browseOpcItem2Button = new System.Windows.Forms.Button();
            this.browseOpcServer2Button = new System.Windows.Forms.Button();
            this.opcItem2TextBox = new System.Windows.Forms.TextBox();
            this.opcServer2TextBox = new System.Windows.Forms.TextBox();
            this.opcPort3TabPage = new System.Windows.Forms.TabPage();
            this.opcItem3Label = new System.Windows.Forms.Label();
            this.opcServer3Label = new System.Windows.Forms.Label();
            this.browseOpcItem3Button = new System.Windows.Forms.Button();
            this.browseOpcServer3Button = new System.Windows.Forms.Button();
            this.opcItem3TextBox = new System.Windows.Forms.TextBox();
            this.opcServer3TextBox = new System.Windows.Forms.TextBox();
            this.opcPort4TabPage = new System.Windows.Forms.TabPage();
            this.opcItem4Label = new System.Windows.Forms.Label();
            this.opcServer4Label = new System.Windows.Forms.Label();
            this.browseOpcItem4Button = new System.Windows.Forms.Button();
            this.browseOpcServer4Button = new System.Windows.Forms.Button();
            this.opcItem4TextBox = new System.Windows.Forms.TextBox();
            this.opcServer4TextBox = new System.Windows.Forms.TextBox();
            this.invertDigitalSignalCheckBox = new System.Windows.Forms.CheckBox();
            this.detectWorker = new System.ComponentModel.BackgroundWorker();
            this.voltageRangeComboBox = new System.Windows.Forms.ComboBox();
            this.voltageRangeGroupBox = new System.Windows.Forms.GroupBox();
            this.connectionTabControl = new System.Windows.Forms.TabControl();
            this.comTabPage = new System.Windows.Forms.TabPage();
            this.eventBufferCheckBox = new System.Windows.Forms.CheckBox();
            this.opcTabPage = new System.Windows.Forms.TabPage();
            this.ddeTabPage = new System.Windows.Forms.TabPage();
            this.changeDdeServerButton = new System.Windows.Forms.Button();
            this.ddeServerLabel = new System.Windows.Forms.Label();
            this.ddeServerTextBox = new System.Windows.Forms.TextBox();
            this.ddePortTabControl = new System.Windows.Forms.TabControl();
            this.ddePort1TabPage = new System.Windows.Forms.TabPage();
            this.ddeTopic1Label = new System.Windows.Forms.Label();
            this.ddeTopic1TextBox = new System.Windows.Forms.TextBox();
            this.ddeFpcAddressMode1CheckBox = new System.Windows.Forms.CheckBox();
            this.ddeAddressUnits1ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressTens1ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressHundreds1ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeLabel1Label = new System.Windows.Forms.Label();
            this.ddeLabel1TextBox = new System.Windows.Forms.TextBox();
            this.ddePort2TabPage = new System.Windows.Forms.TabPage();
            this.ddeTopic2Label = new System.Windows.Forms.Label();
            this.ddeTopic2TextBox = new System.Windows.Forms.TextBox();
            this.ddeFpcAddressMode2CheckBox = new System.Windows.Forms.CheckBox();
            this.ddeAddressUnits2ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressTens2ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressHundreds2ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeLabel2Label = new System.Windows.Forms.Label();
            this.ddeLabel2TextBox = new System.Windows.Forms.TextBox();
            this.ddePort3TabPage = new System.Windows.Forms.TabPage();
            this.ddeTopic3Label = new System.Windows.Forms.Label();
            this.ddeTopic3TextBox = new System.Windows.Forms.TextBox();
            this.ddeFpcAddressMode3CheckBox = new System.Windows.Forms.CheckBox();
            this.ddeAddressUnits3ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressTens3ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressHundreds3ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeLabel3Label = new System.Windows.Forms.Label();
            this.ddeLabel3TextBox = new System.Windows.Forms.TextBox();
            this.ddePort4TabPage = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.ddeTopic4TextBox = new System.Windows.Forms.TextBox();
            this.ddeFpcAddressMode4CheckBox = new System.Windows.Forms.CheckBox();
            this.ddeAddressUnits4ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressTens4ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeAddressHundreds4ComboBox = new System.Windows.Forms.ComboBox();
            this.ddeLabel4Label = new System.Windows.Forms.Label();
            this.ddeLabel4TextBox = new System.Windows.Forms.TextBox();
            this.connectViaLabel = new System.Windows.Forms.Label();
            this.connectionTypeComboBox = new System.Windows.Forms.ComboBox();
            this.connectorColorGroupBox.SuspendLayout();
            this.opcPortTabControl.SuspendLayout();
            this.opcPort1TabPage.SuspendLayout();
            this.opcPort2TabPage.SuspendLayout();
            this.opcPort3TabPage.SuspendLayout();
            this.opcPort4TabPage.SuspendLayout();
            this.voltageRangeGroupBox.SuspendLayout();
            this.connectionTabControl.SuspendLayout();
            this.comTabPage.SuspendLayout();
            this.opcTabPage.SuspendLayout();
            this.ddeTabPage.SuspendLayout();
            this.ddePortTabControl.SuspendLayout();
            this.ddePort1TabPage.SuspendLayout();
            this.ddePort2TabPage.SuspendLayout();
            this.ddePort3TabPage.SuspendLayout();
            this.ddePort4TabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comPortComboBox.DropDownHeight = 250;
            this.comPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPortComboBox.FormattingEnabled = true;
            this.comPortComboBox.IntegralHeight = false;
            this.comPortComboBox.Location = new System.Drawing.Point(154, 24);
            this.comPortComboBox.Name = "comPortComboBox";
            this.comPortComboBox.Size = new System.Drawing.Size(194, 21);
            this.comPortComboBox.TabIndex = 1;
            this.comPortComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComPortChanged);
            // 
            // detectProgressBar
            // 
            this.detectProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detectProgressBar.Location = new System.Drawing.Point(356, 51);
            this.detectProgressBar.Maximum = 255;
            this.detectProgressBar.Name = "detectProgressBar";
            this.detectProgressBar.Size = new System.Drawing.Size(145, 15);
            this.detectProgressBar.TabIndex = 5;
            this.detectProgressBar.Visible = false;
            // 
            // portNumberLabel
            // 
            this.portNumberLabel.AutoSize = true;
            this.portNumberLabel.Location = new System.Drawing.Point(6, 54);
            this.portNumberLabel.Name = "portNumberLabel";
            this.portNumberLabel.Size = new System.Drawing.Size(112, 13);
            this.portNumberLabel.TabIndex = 3;
            this.portNumberLabel.Text = "~EasyPortPortNumber";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "~SerialCOMPortNumber";
            // 
            // detectEasyPortsButton
            // 
            this.detectEasyPortsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detectEasyPortsButton.Location = new System.Drawing.Point(356, 22);
            this.detectEasyPortsButton.Name = "detectEasyPortsButton";
            this.detectEasyPortsButton.Size = new System.Drawing.Size(145, 23);
            this.detectEasyPortsButton.TabIndex = 2;
            this.detectEasyPortsButton.Text = "~ButtonDetectEasyPorts";
            this.detectEasyPortsButton.UseVisualStyleBackColor = true;
            this.detectEasyPortsButton.Click += new System.EventHandler(this.OnDetectEasyPortsClick);
            // 
            // connectionComboBox
            // 
            this.connectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionComboBox.FormattingEnabled = true;
            this.connectionComboBox.Location = new System.Drawing.Point(154, 51);
            this.connectionComboBox.Name = "connectionComboBox";
            this.connectionComboBox.Size = new System.Drawing.Size(79, 21);
            this.connectionComboBox.TabIndex = 4;
            this.connectionComboBox.SelectedIndexChanged += new System.EventHandler(this.OnConnectionChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "~EasyPortModuleNumber";
            // 
            // moduleNumberComboBox
            // 
            this.moduleNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.moduleNumberComboBox.FormattingEnabled = true;
            this.moduleNumberComboBox.Items.AddRange(new object[] {
            "1"});
            this.moduleNumberComboBox.Location = new System.Drawing.Point(154, 78);
            this.moduleNumberComboBox.Name = "moduleNumberComboBox";
            this.moduleNumberComboBox.Size = new System.Drawing.Size(55, 21);
            this.moduleNumberComboBox.TabIndex = 7;
            this.moduleNumberComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModuleNumberChanged);
            // 
            // connectorColorGroupBox
            // 
            this.connectorColorGroupBox.Controls.Add(this.noConnectionLabel);
            this.connectorColorGroupBox.Controls.Add(this.connectionEstablishedLabel);
            this.connectorColorGroupBox.Controls.Add(this.notConnectedColorButton);
            this.connectorColorGroupBox.Controls.Add(this.connectedColorButton);
            this.connectorColorGroupBox.Location = new System.Drawing.Point(3, 216);
            this.connectorColorGroupBox.Name = "connectorColorGroupBox";
            this.connectorColorGroupBox.Size = new System.Drawing.Size(345, 77);
            this.connectorColorGroupBox.TabIndex = 2;
            this.connectorColorGroupBox.TabStop = false;
            this.connectorColorGroupBox.Text = "~LabelConnectorColor";
            // 
            // noConnectionLabel
            // 
            this.noConnectionLabel.AutoSize = true;
            this.noConnectionLabel.Location = new System.Drawing.Point(6, 54);
            this.noConnectionLabel.Name = "noConnectionLabel";
            this.noConnectionLabel.Size = new System.Drawing.Size(124, 13);
            this.noConnectionLabel.TabIndex = 2;
            this.noConnectionLabel.Text = "~NoEasyPortConnection";
            // 
            // connectionEstablishedLabel
            // 
            this.connectionEstablishedLabel.AutoSize = true;
            this.connectionEstablishedLabel.Location = new System.Drawing.Point(6, 27);
            this.connectionEstablishedLabel.Name = "connectionEstablishedLabel";
            this.connectionEstablishedLabel.Size = new System.Drawing.Size(164, 13);
            this.connectionEstablishedLabel.TabIndex = 0;
            this.connectionEstablishedLabel.Text = "~EasyPortConnectionEstablished";
            // 
            // notConnectedColorButton
            // 
            this.notConnectedColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.notConnectedColorButton.color = System.Drawing.Color.Black;
            this.notConnectedColorButton.Location = new System.Drawing.Point(211, 46);
            this.notConnectedColorButton.Name = "notConnectedColorButton";
            this.notConnectedColorButton.Size = new System.Drawing.Size(128, 21);
            this.notConnectedColorButton.TabIndex = 3;
            this.notConnectedColorButton.ValueChanged += new System.EventHandler(this.OnNotConnectedColorChanged);
            // 
            // connectedColorButton
            // 
            this.connectedColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.connectedColorButton.color = System.Drawing.Color.Black;
            this.connectedColorButton.Location = new System.Drawing.Point(211, 19);
            this.connectedColorButton.Name = "connectedColorButton";
            this.connectedColorButton.Size = new System.Drawing.Size(128, 21);
            this.connectedColorButton.TabIndex = 1;
            this.connectedColorButton.ValueChanged += new System.EventHandler(this.OnConnectedColorChanged);
            // 
            // opcPortTabControl
            // 
            this.opcPortTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcPortTabControl.Controls.Add(this.opcPort1TabPage);
            this.opcPortTabControl.Controls.Add(this.opcPort2TabPage);
            this.opcPortTabControl.Controls.Add(this.opcPort3TabPage);
            this.opcPortTabControl.Controls.Add(this.opcPort4TabPage);
            this.opcPortTabControl.Location = new System.Drawing.Point(5, 12);
            this.opcPortTabControl.Name = "opcPortTabControl";
            this.opcPortTabControl.SelectedIndex = 0;
            this.opcPortTabControl.Size = new System.Drawing.Size(495, 90);
            this.opcPortTabControl.TabIndex = 7;
            // 
            // opcPort1TabPage
            // 
            this.opcPort1TabPage.Controls.Add(this.opcItem1Label);
            this.opcPort1TabPage.Controls.Add(this.opcServer1Label);
            this.opcPort1TabPage.Controls.Add(this.browseOpcItem1Button);
            this.opcPort1TabPage.Controls.Add(this.browseOpcServer1Button);
            this.opcPort1TabPage.Controls.Add(this.opcItem1TextBox);
            this.opcPort1TabPage.Controls.Add(this.opcServer1TextBox);
            this.opcPort1TabPage.Location = new System.Drawing.Point(4, 22);
            this.opcPort1TabPage.Name = "opcPort1TabPage";
            this.opcPort1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.opcPort1TabPage.Size = new System.Drawing.Size(487, 64);
            this.opcPort1TabPage.TabIndex = 0;
            this.opcPort1TabPage.Text = "Port 1";
            this.opcPort1TabPage.UseVisualStyleBackColor = true;
            // 
            // opcItem1Label
            // 
            this.opcItem1Label.AutoSize = true;
            this.opcItem1Label.Location = new System.Drawing.Point(6, 40);
            this.opcItem1Label.Name = "opcItem1Label";
            this.opcItem1Label.Size = new System.Drawing.Size(84, 13);
            this.opcItem1Label.TabIndex = 10;
            this.opcItem1Label.Text = "~OPCItemName";
            // 
            // opcServer1Label
            // 
            this.opcServer1Label.AutoSize = true;
            this.opcServer1Label.Location = new System.Drawing.Point(6, 11);
            this.opcServer1Label.Name = "opcServer1Label";
            this.opcServer1Label.Size = new System.Drawing.Size(95, 13);
            this.opcServer1Label.TabIndex = 7;
            this.opcServer1Label.Text = "~OPCServerName";
            // 
            // browseOpcItem1Button
            // 
            this.browseOpcItem1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcItem1Button.Location = new System.Drawing.Point(348, 35);
            this.browseOpcItem1Button.Name = "browseOpcItem1Button";
            this.browseOpcItem1Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcItem1Button.TabIndex = 12;
            this.browseOpcItem1Button.Text = "~ButtonBrowse";
            this.browseOpcItem1Button.UseVisualStyleBackColor = true;
            this.browseOpcItem1Button.Click += new System.EventHandler(this.OnBrowseOpcItemClick);
            // 
            // browseOpcServer1Button
            // 
            this.browseOpcServer1Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcServer1Button.Location = new System.Drawing.Point(348, 6);
            this.browseOpcServer1Button.Name = "browseOpcServer1Button";
            this.browseOpcServer1Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcServer1Button.TabIndex = 9;
            this.browseOpcServer1Button.Text = "~ButtonBrowse";
            this.browseOpcServer1Button.UseVisualStyleBackColor = true;
            this.browseOpcServer1Button.Click += new System.EventHandler(this.OnBrowseOpcServerClick);
            // 
            // opcItem1TextBox
            // 
            this.opcItem1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcItem1TextBox.Location = new System.Drawing.Point(128, 37);
            this.opcItem1TextBox.Name = "opcItem1TextBox";
            this.opcItem1TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcItem1TextBox.TabIndex = 11;
            this.opcItem1TextBox.TextChanged += new System.EventHandler(this.OnOpcItemTextChanged);
            // 
            // opcServer1TextBox
            // 
            this.opcServer1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcServer1TextBox.Location = new System.Drawing.Point(128, 8);
            this.opcServer1TextBox.Name = "opcServer1TextBox";
            this.opcServer1TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcServer1TextBox.TabIndex = 8;
            this.opcServer1TextBox.TextChanged += new System.EventHandler(this.OnOpcServerTextChanged);
            // 
            // opcPort2TabPage
            // 
            this.opcPort2TabPage.Controls.Add(this.opcItem2Label);
            this.opcPort2TabPage.Controls.Add(this.opcServer2Label);
            this.opcPort2TabPage.Controls.Add(this.browseOpcItem2Button);
            this.opcPort2TabPage.Controls.Add(this.browseOpcServer2Button);
            this.opcPort2TabPage.Controls.Add(this.opcItem2TextBox);
            this.opcPort2TabPage.Controls.Add(this.opcServer2TextBox);
            this.opcPort2TabPage.Location = new System.Drawing.Point(4, 22);
            this.opcPort2TabPage.Name = "opcPort2TabPage";
            this.opcPort2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.opcPort2TabPage.Size = new System.Drawing.Size(487, 64);
            this.opcPort2TabPage.TabIndex = 1;
            this.opcPort2TabPage.Text = "Port 2";
            this.opcPort2TabPage.UseVisualStyleBackColor = true;
            // 
            // opcItem2Label
            // 
            this.opcItem2Label.AutoSize = true;
            this.opcItem2Label.Location = new System.Drawing.Point(6, 40);
            this.opcItem2Label.Name = "opcItem2Label";
            this.opcItem2Label.Size = new System.Drawing.Size(84, 13);
            this.opcItem2Label.TabIndex = 16;
            this.opcItem2Label.Text = "~OPCItemName";
            // 
            // opcServer2Label
            // 
            this.opcServer2Label.AutoSize = true;
            this.opcServer2Label.Location = new System.Drawing.Point(6, 11);
            this.opcServer2Label.Name = "opcServer2Label";
            this.opcServer2Label.Size = new System.Drawing.Size(95, 13);
            this.opcServer2Label.TabIndex = 13;
            this.opcServer2Label.Text = "~OPCServerName";
            // 
            // browseOpcItem2Button
            // 
            this.browseOpcItem2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcItem2Button.Location = new System.Drawing.Point(348, 35);
            this.browseOpcItem2Button.Name = "browseOpcItem2Button";
            this.browseOpcItem2Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcItem2Button.TabIndex = 18;
            this.browseOpcItem2Button.Text = "~ButtonBrowse";
            this.browseOpcItem2Button.UseVisualStyleBackColor = true;
            this.browseOpcItem2Button.Click += new System.EventHandler(this.OnBrowseOpcItemClick);
            // 
            // browseOpcServer2Button
            // 
            this.browseOpcServer2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcServer2Button.Location = new System.Drawing.Point(348, 6);
            this.browseOpcServer2Button.Name = "browseOpcServer2Button";
            this.browseOpcServer2Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcServer2Button.TabIndex = 15;
            this.browseOpcServer2Button.Text = "~ButtonBrowse";
            this.browseOpcServer2Button.UseVisualStyleBackColor = true;
            this.browseOpcServer2Button.Click += new System.EventHandler(this.OnBrowseOpcServerClick);
            // 
            // opcItem2TextBox
            // 
            this.opcItem2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcItem2TextBox.Location = new System.Drawing.Point(128, 37);
            this.opcItem2TextBox.Name = "opcItem2TextBox";
            this.opcItem2TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcItem2TextBox.TabIndex = 17;
            this.opcItem2TextBox.TextChanged += new System.EventHandler(this.OnOpcItemTextChanged);
            // 
            // opcServer2TextBox
            // 
            this.opcServer2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcServer2TextBox.Location = new System.Drawing.Point(128, 8);
            this.opcServer2TextBox.Name = "opcServer2TextBox";
            this.opcServer2TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcServer2TextBox.TabIndex = 14;
            this.opcServer2TextBox.TextChanged += new System.EventHandler(this.OnOpcServerTextChanged);
            // 
            // opcPort3TabPage
            // 
            this.opcPort3TabPage.Controls.Add(this.opcItem3Label);
            this.opcPort3TabPage.Controls.Add(this.opcServer3Label);
            this.opcPort3TabPage.Controls.Add(this.browseOpcItem3Button);
            this.opcPort3TabPage.Controls.Add(this.browseOpcServer3Button);
            this.opcPort3TabPage.Controls.Add(this.opcItem3TextBox);
            this.opcPort3TabPage.Controls.Add(this.opcServer3TextBox);
            this.opcPort3TabPage.Location = new System.Drawing.Point(4, 22);
            this.opcPort3TabPage.Name = "opcPort3TabPage";
            this.opcPort3TabPage.Size = new System.Drawing.Size(487, 64);
            this.opcPort3TabPage.TabIndex = 2;
            this.opcPort3TabPage.Text = "Port 3";
            this.opcPort3TabPage.UseVisualStyleBackColor = true;
            // 
            // opcItem3Label
            // 
            this.opcItem3Label.AutoSize = true;
            this.opcItem3Label.Location = new System.Drawing.Point(6, 40);
            this.opcItem3Label.Name = "opcItem3Label";
            this.opcItem3Label.Size = new System.Drawing.Size(84, 13);
            this.opcItem3Label.TabIndex = 16;
            this.opcItem3Label.Text = "~OPCItemName";
            // 
            // opcServer3Label
            // 
            this.opcServer3Label.AutoSize = true;
            this.opcServer3Label.Location = new System.Drawing.Point(6, 11);
            this.opcServer3Label.Name = "opcServer3Label";
            this.opcServer3Label.Size = new System.Drawing.Size(95, 13);
            this.opcServer3Label.TabIndex = 13;
            this.opcServer3Label.Text = "~OPCServerName";
            // 
            // browseOpcItem3Button
            // 
            this.browseOpcItem3Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcItem3Button.Location = new System.Drawing.Point(348, 35);
            this.browseOpcItem3Button.Name = "browseOpcItem3Button";
            this.browseOpcItem3Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcItem3Button.TabIndex = 18;
            this.browseOpcItem3Button.Text = "~ButtonBrowse";
            this.browseOpcItem3Button.UseVisualStyleBackColor = true;
            this.browseOpcItem3Button.Click += new System.EventHandler(this.OnBrowseOpcItemClick);
            // 
            // browseOpcServer3Button
            // 
            this.browseOpcServer3Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcServer3Button.Location = new System.Drawing.Point(348, 6);
            this.browseOpcServer3Button.Name = "browseOpcServer3Button";
            this.browseOpcServer3Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcServer3Button.TabIndex = 15;
            this.browseOpcServer3Button.Text = "~ButtonBrowse";
            this.browseOpcServer3Button.UseVisualStyleBackColor = true;
            this.browseOpcServer3Button.Click += new System.EventHandler(this.OnBrowseOpcServerClick);
            // 
            // opcItem3TextBox
            // 
            this.opcItem3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcItem3TextBox.Location = new System.Drawing.Point(128, 37);
            this.opcItem3TextBox.Name = "opcItem3TextBox";
            this.opcItem3TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcItem3TextBox.TabIndex = 17;
            this.opcItem3TextBox.TextChanged += new System.EventHandler(this.OnOpcItemTextChanged);
            // 
            // opcServer3TextBox
            // 
            this.opcServer3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcServer3TextBox.Location = new System.Drawing.Point(128, 8);
            this.opcServer3TextBox.Name = "opcServer3TextBox";
            this.opcServer3TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcServer3TextBox.TabIndex = 14;
            this.opcServer3TextBox.TextChanged += new System.EventHandler(this.OnOpcServerTextChanged);
            // 
            // opcPort4TabPage
            // 
            this.opcPort4TabPage.Controls.Add(this.opcItem4Label);
            this.opcPort4TabPage.Controls.Add(this.opcServer4Label);
            this.opcPort4TabPage.Controls.Add(this.browseOpcItem4Button);
            this.opcPort4TabPage.Controls.Add(this.browseOpcServer4Button);
            this.opcPort4TabPage.Controls.Add(this.opcItem4TextBox);
            this.opcPort4TabPage.Controls.Add(this.opcServer4TextBox);
            this.opcPort4TabPage.Location = new System.Drawing.Point(4, 22);
            this.opcPort4TabPage.Name = "opcPort4TabPage";
            this.opcPort4TabPage.Size = new System.Drawing.Size(487, 64);
            this.opcPort4TabPage.TabIndex = 3;
            this.opcPort4TabPage.Text = "Port 4";
            this.opcPort4TabPage.UseVisualStyleBackColor = true;
            // 
            // opcItem4Label
            // 
            this.opcItem4Label.AutoSize = true;
            this.opcItem4Label.Location = new System.Drawing.Point(6, 40);
            this.opcItem4Label.Name = "opcItem4Label";
            this.opcItem4Label.Size = new System.Drawing.Size(84, 13);
            this.opcItem4Label.TabIndex = 16;
            this.opcItem4Label.Text = "~OPCItemName";
            // 
            // opcServer4Label
            // 
            this.opcServer4Label.AutoSize = true;
            this.opcServer4Label.Location = new System.Drawing.Point(6, 11);
            this.opcServer4Label.Name = "opcServer4Label";
            this.opcServer4Label.Size = new System.Drawing.Size(95, 13);
            this.opcServer4Label.TabIndex = 13;
            this.opcServer4Label.Text = "~OPCServerName";
            // 
            // browseOpcItem4Button
            // 
            this.browseOpcItem4Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcItem4Button.Location = new System.Drawing.Point(348, 35);
            this.browseOpcItem4Button.Name = "browseOpcItem4Button";
            this.browseOpcItem4Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcItem4Button.TabIndex = 18;
            this.browseOpcItem4Button.Text = "~ButtonBrowse";
            this.browseOpcItem4Button.UseVisualStyleBackColor = true;
            this.browseOpcItem4Button.Click += new System.EventHandler(this.OnBrowseOpcItemClick);
            // 
            // browseOpcServer4Button
            // 
            this.browseOpcServer4Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseOpcServer4Button.Location = new System.Drawing.Point(348, 6);
            this.browseOpcServer4Button.Name = "browseOpcServer4Button";
            this.browseOpcServer4Button.Size = new System.Drawing.Size(133, 23);
            this.browseOpcServer4Button.TabIndex = 15;
            this.browseOpcServer4Button.Text = "~ButtonBrowse";
            this.browseOpcServer4Button.UseVisualStyleBackColor = true;
            this.browseOpcServer4Button.Click += new System.EventHandler(this.OnBrowseOpcServerClick);
            // 
            // opcItem4TextBox
            // 
            this.opcItem4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcItem4TextBox.Location = new System.Drawing.Point(128, 37);
            this.opcItem4TextBox.Name = "opcItem4TextBox";
            this.opcItem4TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcItem4TextBox.TabIndex = 17;
            this.opcItem4TextBox.TextChanged += new System.EventHandler(this.OnOpcItemTextChanged);
            // 
            // opcServer4TextBox
            // 
            this.opcServer4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opcServer4TextBox.Location = new System.Drawing.Point(128, 8);
            this.opcServer4TextBox.Name = "opcServer4TextBox";
            this.opcServer4TextBox.Size = new System.Drawing.Size(214, 20);
            this.opcServer4TextBox.TabIndex = 14;
            this.opcServer4TextBox.TextChanged += new System.EventHandler(this.OnOpcServerTextChanged);
            // 
            // invertDigitalSignalCheckBox
            // 
            this.invertDigitalSignalCheckBox.Location = new System.Drawing.Point(359, 276);
            this.invertDigitalSignalCheckBox.Name = "invertDigitalSignalCheckBox";
            this.invertDigitalSignalCheckBox.Size = new System.Drawing.Size(30, 17);
            this.invertDigitalSignalCheckBox.TabIndex = 3;
            this.invertDigitalSignalCheckBox.Text = "~OptionInvertDigitalSignal";
            this.invertDigitalSignalCheckBox.UseVisualStyleBackColor = true;
            this.invertDigitalSignalCheckBox.Visible = false;
            this.invertDigitalSignalCheckBox.CheckedChanged += new System.EventHandler(this.OnInvertDigitalSignalChanged);
            // 
            // detectWorker
            // 
            this.detectWorker.WorkerReportsProgress = true;
            this.detectWorker.WorkerSupportsCancellation = true;
            this.detectWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnDetectDoWork);
            this.detectWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnDetectProgressChanged);
            this.detectWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnDetectCompleted);
            // 
            // voltageRangeComboBox
            // 
            this.voltageRangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.voltageRangeComboBox.FormattingEnabled = true;
            this.voltageRangeComboBox.Items.AddRange(new object[] {
            "     0V ... 10 V",
            "-10 V ... 10 V"});
            this.voltageRangeComboBox.Location = new System.Drawing.Point(6, 19);
            this.voltageRangeComboBox.Name = "voltageRangeComboBox";
            this.voltageRangeComboBox.Size = new System.Drawing.Size(144, 21);
            this.voltageRangeComboBox.TabIndex = 6;
            this.voltageRangeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnVoltageRangeChanged);
            // 
            // voltageRangeGroupBox
            // 
            this.voltageRangeGroupBox.Controls.Add(this.voltageRangeComboBox);
            this.voltageRangeGroupBox.Location = new System.Drawing.Point(354, 216);
            this.voltageRangeGroupBox.Name = "voltageRangeGroupBox";
            this.voltageRangeGroupBox.Size = new System.Drawing.Size(156, 46);
            this.voltageRangeGroupBox.TabIndex = 7;
            this.voltageRangeGroupBox.TabStop = false;
            this.voltageRangeGroupBox.Text = "~LabelVoltageRange";
            // 
            // connectionTabControl
            // 
            this.connectionTabControl.Controls.Add(this.comTabPage);
            this.connectionTabControl.Controls.Add(this.opcTabPage);
            this.connectionTabControl.Controls.Add(this.ddeTabPage);
            this.connectionTabControl.Location = new System.Drawing.Point(0, 38);
            this.connectionTabControl.Name = "connectionTabControl";
            this.connectionTabControl.SelectedIndex = 0;
            this.connectionTabControl.Size = new System.Drawing.Size(513, 172);
            this.connectionTabControl.TabIndex = 8;
            // 
            // comTabPage
            // 
            this.comTabPage.Controls.Add(this.eventBufferCheckBox);
            this.comTabPage.Controls.Add(this.detectProgressBar);
            this.comTabPage.Controls.Add(this.label1);
            this.comTabPage.Controls.Add(this.portNumberLabel);
            this.comTabPage.Controls.Add(this.label3);
            this.comTabPage.Controls.Add(this.comPortComboBox);
            this.comTabPage.Controls.Add(this.moduleNumberComboBox);
            this.comTabPage.Controls.Add(this.connectionComboBox);
            this.comTabPage.Controls.Add(this.detectEasyPortsButton);
            this.comTabPage.Location = new System.Drawing.Point(4, 22);
            this.comTabPage.Name = "comTabPage";
            this.comTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.comTabPage.Size = new System.Drawing.Size(505, 146);
            this.comTabPage.TabIndex = 0;
            this.comTabPage.Text = "COM";
            this.comTabPage.UseVisualStyleBackColor = true;
            // 
            // eventBufferCheckBox
            // 
            this.eventBufferCheckBox.AutoSize = true;
            this.eventBufferCheckBox.Location = new System.Drawing.Point(9, 109);
            this.eventBufferCheckBox.Name = "eventBufferCheckBox";
            this.eventBufferCheckBox.Size = new System.Drawing.Size(153, 17);
            this.eventBufferCheckBox.TabIndex = 8;
            this.eventBufferCheckBox.Text = "~OptionEnableEventBuffer";
            this.eventBufferCheckBox.UseVisualStyleBackColor = true;
            this.eventBufferCheckBox.CheckedChanged += new System.EventHandler(this.OnEventBufferChanged);
            // 
            // opcTabPage
            // 
            this.opcTabPage.Controls.Add(this.opcPortTabControl);
            this.opcTabPage.Location = new System.Drawing.Point(4, 22);
            this.opcTabPage.Name = "opcTabPage";
            this.opcTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.opcTabPage.Size = new System.Drawing.Size(505, 146);
            this.opcTabPage.TabIndex = 1;
            this.opcTabPage.Text = "OPC";
            this.opcTabPage.UseVisualStyleBackColor = true;
            // 
            // ddeTabPage
            // 
            this.ddeTabPage.Controls.Add(this.changeDdeServerButton);
            this.ddeTabPage.Controls.Add(this.ddeServerLabel);
            this.ddeTabPage.Controls.Add(this.ddeServerTextBox);
            this.ddeTabPage.Controls.Add(this.ddePortTabControl);
            this.ddeTabPage.Location = new System.Drawing.Point(4, 22);
            this.ddeTabPage.Name = "ddeTabPage";
            this.ddeTabPage.Size = new System.Drawing.Size(505, 146);
            this.ddeTabPage.TabIndex = 2;
            this.ddeTabPage.Text = "DDE";
            this.ddeTabPage.UseVisualStyleBackColor = true;
            // 
            // changeDdeServerButton
            // 
            this.changeDdeServerButton.Location = new System.Drawing.Point(263, 8);
            this.changeDdeServerButton.Name = "changeDdeServerButton";
            this.changeDdeServerButton.Size = new System.Drawing.Size(237, 23);
            this.changeDdeServerButton.TabIndex = 11;
            this.changeDdeServerButton.Text = "~ButtonChangeGlobalDDEServerName";
            this.changeDdeServerButton.UseVisualStyleBackColor = true;
            this.changeDdeServerButton.Click += new System.EventHandler(this.OnChangeDdeServerClick);
            // 
            // ddeServerLabel
            // 
            this.ddeServerLabel.AutoSize = true;
            this.ddeServerLabel.Location = new System.Drawing.Point(6, 13);
            this.ddeServerLabel.Name = "ddeServerLabel";
            this.ddeServerLabel.Size = new System.Drawing.Size(96, 13);
            this.ddeServerLabel.TabIndex = 9;
            this.ddeServerLabel.Text = "~DDEServerName";
            // 
            // ddeServerTextBox
            // 
            this.ddeServerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeServerTextBox.Location = new System.Drawing.Point(108, 10);
            this.ddeServerTextBox.Name = "ddeServerTextBox";
            this.ddeServerTextBox.ReadOnly = true;
            this.ddeServerTextBox.Size = new System.Drawing.Size(149, 20);
            this.ddeServerTextBox.TabIndex = 10;
            // 
            // ddePortTabControl
            // 
            this.ddePortTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddePortTabControl.Controls.Add(this.ddePort1TabPage);
            this.ddePortTabControl.Controls.Add(this.ddePort2TabPage);
            this.ddePortTabControl.Controls.Add(this.ddePort3TabPage);
            this.ddePortTabControl.Controls.Add(this.ddePort4TabPage);
            this.ddePortTabControl.Location = new System.Drawing.Point(5, 37);
            this.ddePortTabControl.Name = "ddePortTabControl";
            this.ddePortTabControl.SelectedIndex = 0;
            this.ddePortTabControl.Size = new System.Drawing.Size(495, 102);
            this.ddePortTabControl.TabIndex = 8;
            // 
            // ddePort1TabPage
            // 
            this.ddePort1TabPage.Controls.Add(this.ddeTopic1Label);
            this.ddePort1TabPage.Controls.Add(this.ddeTopic1TextBox);
            this.ddePort1TabPage.Controls.Add(this.ddeFpcAddressMode1CheckBox);
            this.ddePort1TabPage.Controls.Add(this.ddeAddressUnits1ComboBox);
            this.ddePort1TabPage.Controls.Add(this.ddeAddressTens1ComboBox);
            this.ddePort1TabPage.Controls.Add(this.ddeAddressHundreds1ComboBox);
            this.ddePort1TabPage.Controls.Add(this.ddeLabel1Label);
            this.ddePort1TabPage.Controls.Add(this.ddeLabel1TextBox);
            this.ddePort1TabPage.Location = new System.Drawing.Point(4, 22);
            this.ddePort1TabPage.Name = "ddePort1TabPage";
            this.ddePort1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ddePort1TabPage.Size = new System.Drawing.Size(487, 76);
            this.ddePort1TabPage.TabIndex = 0;
            this.ddePort1TabPage.Text = "Port 1";
            this.ddePort1TabPage.UseVisualStyleBackColor = true;
            // 
            // ddeTopic1Label
            // 
            this.ddeTopic1Label.AutoSize = true;
            this.ddeTopic1Label.Location = new System.Drawing.Point(6, 16);
            this.ddeTopic1Label.Name = "ddeTopic1Label";
            this.ddeTopic1Label.Size = new System.Drawing.Size(92, 13);
            this.ddeTopic1Label.TabIndex = 13;
            this.ddeTopic1Label.Text = "~DDETopicName";
            // 
            // ddeTopic1TextBox
            // 
            this.ddeTopic1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeTopic1TextBox.Location = new System.Drawing.Point(115, 13);
            this.ddeTopic1TextBox.Name = "ddeTopic1TextBox";
            this.ddeTopic1TextBox.Size = new System.Drawing.Size(172, 20);
            this.ddeTopic1TextBox.TabIndex = 14;
            this.ddeTopic1TextBox.TextChanged += new System.EventHandler(this.OnDdeTopicTextChanged);
            // 
            // ddeFpcAddressMode1CheckBox
            // 
            this.ddeFpcAddressMode1CheckBox.AutoSize = true;
            this.ddeFpcAddressMode1CheckBox.Location = new System.Drawing.Point(309, 15);
            this.ddeFpcAddressMode1CheckBox.Name = "ddeFpcAddressMode1CheckBox";
            this.ddeFpcAddressMode1CheckBox.Size = new System.Drawing.Size(172, 17);
            this.ddeFpcAddressMode1CheckBox.TabIndex = 12;
            this.ddeFpcAddressMode1CheckBox.Text = "~OptionDDEFPCAddressMode";
            this.ddeFpcAddressMode1CheckBox.UseVisualStyleBackColor = true;
            this.ddeFpcAddressMode1CheckBox.Visible = false;
            this.ddeFpcAddressMode1CheckBox.CheckedChanged += new System.EventHandler(this.OnDdeFpcAddressModeChanged);
            // 
            // ddeAddressUnits1ComboBox
            // 
            this.ddeAddressUnits1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressUnits1ComboBox.FormattingEnabled = true;
            this.ddeAddressUnits1ComboBox.Items.AddRange(new object[] {
            "0",
            "1"});
            this.ddeAddressUnits1ComboBox.Location = new System.Drawing.Point(432, 39);
            this.ddeAddressUnits1ComboBox.Name = "ddeAddressUnits1ComboBox";
            this.ddeAddressUnits1ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressUnits1ComboBox.TabIndex = 11;
            this.ddeAddressUnits1ComboBox.Visible = false;
            this.ddeAddressUnits1ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressTens1ComboBox
            // 
            this.ddeAddressTens1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressTens1ComboBox.FormattingEnabled = true;
            this.ddeAddressTens1ComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.ddeAddressTens1ComboBox.Location = new System.Drawing.Point(382, 39);
            this.ddeAddressTens1ComboBox.Name = "ddeAddressTens1ComboBox";
            this.ddeAddressTens1ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressTens1ComboBox.TabIndex = 10;
            this.ddeAddressTens1ComboBox.Visible = false;
            this.ddeAddressTens1ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressHundreds1ComboBox
            // 
            this.ddeAddressHundreds1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressHundreds1ComboBox.FormattingEnabled = true;
            this.ddeAddressHundreds1ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ddeAddressHundreds1ComboBox.Location = new System.Drawing.Point(332, 39);
            this.ddeAddressHundreds1ComboBox.Name = "ddeAddressHundreds1ComboBox";
            this.ddeAddressHundreds1ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressHundreds1ComboBox.TabIndex = 9;
            this.ddeAddressHundreds1ComboBox.Visible = false;
            this.ddeAddressHundreds1ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeLabel1Label
            // 
            this.ddeLabel1Label.AutoSize = true;
            this.ddeLabel1Label.Location = new System.Drawing.Point(6, 42);
            this.ddeLabel1Label.Name = "ddeLabel1Label";
            this.ddeLabel1Label.Size = new System.Drawing.Size(63, 13);
            this.ddeLabel1Label.TabIndex = 6;
            this.ddeLabel1Label.Text = "~DDELabel";
            // 
            // ddeLabel1TextBox
            // 
            this.ddeLabel1TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeLabel1TextBox.Location = new System.Drawing.Point(115, 39);
            this.ddeLabel1TextBox.Name = "ddeLabel1TextBox";
            this.ddeLabel1TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeLabel1TextBox.TabIndex = 7;
            this.ddeLabel1TextBox.TextChanged += new System.EventHandler(this.OnDdeLabelTextChanged);
            // 
            // ddePort2TabPage
            // 
            this.ddePort2TabPage.Controls.Add(this.ddeTopic2Label);
            this.ddePort2TabPage.Controls.Add(this.ddeTopic2TextBox);
            this.ddePort2TabPage.Controls.Add(this.ddeFpcAddressMode2CheckBox);
            this.ddePort2TabPage.Controls.Add(this.ddeAddressUnits2ComboBox);
            this.ddePort2TabPage.Controls.Add(this.ddeAddressTens2ComboBox);
            this.ddePort2TabPage.Controls.Add(this.ddeAddressHundreds2ComboBox);
            this.ddePort2TabPage.Controls.Add(this.ddeLabel2Label);
            this.ddePort2TabPage.Controls.Add(this.ddeLabel2TextBox);
            this.ddePort2TabPage.Location = new System.Drawing.Point(4, 22);
            this.ddePort2TabPage.Name = "ddePort2TabPage";
            this.ddePort2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ddePort2TabPage.Size = new System.Drawing.Size(487, 76);
            this.ddePort2TabPage.TabIndex = 1;
            this.ddePort2TabPage.Text = "Port 2";
            this.ddePort2TabPage.UseVisualStyleBackColor = true;
            // 
            // ddeTopic2Label
            // 
            this.ddeTopic2Label.AutoSize = true;
            this.ddeTopic2Label.Location = new System.Drawing.Point(6, 16);
            this.ddeTopic2Label.Name = "ddeTopic2Label";
            this.ddeTopic2Label.Size = new System.Drawing.Size(92, 13);
            this.ddeTopic2Label.TabIndex = 14;
            this.ddeTopic2Label.Text = "~DDETopicName";
            // 
            // ddeTopic2TextBox
            // 
            this.ddeTopic2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeTopic2TextBox.Location = new System.Drawing.Point(115, 13);
            this.ddeTopic2TextBox.Name = "ddeTopic2TextBox";
            this.ddeTopic2TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeTopic2TextBox.TabIndex = 15;
            this.ddeTopic2TextBox.TextChanged += new System.EventHandler(this.OnDdeTopicTextChanged);
            // 
            // ddeFpcAddressMode2CheckBox
            // 
            this.ddeFpcAddressMode2CheckBox.AutoSize = true;
            this.ddeFpcAddressMode2CheckBox.Location = new System.Drawing.Point(309, 15);
            this.ddeFpcAddressMode2CheckBox.Name = "ddeFpcAddressMode2CheckBox";
            this.ddeFpcAddressMode2CheckBox.Size = new System.Drawing.Size(172, 17);
            this.ddeFpcAddressMode2CheckBox.TabIndex = 13;
            this.ddeFpcAddressMode2CheckBox.Text = "~OptionDDEFPCAddressMode";
            this.ddeFpcAddressMode2CheckBox.UseVisualStyleBackColor = true;
            this.ddeFpcAddressMode2CheckBox.Visible = false;
            this.ddeFpcAddressMode2CheckBox.CheckedChanged += new System.EventHandler(this.OnDdeFpcAddressModeChanged);
            // 
            // ddeAddressUnits2ComboBox
            // 
            this.ddeAddressUnits2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressUnits2ComboBox.FormattingEnabled = true;
            this.ddeAddressUnits2ComboBox.Items.AddRange(new object[] {
            "0",
            "1"});
            this.ddeAddressUnits2ComboBox.Location = new System.Drawing.Point(432, 39);
            this.ddeAddressUnits2ComboBox.Name = "ddeAddressUnits2ComboBox";
            this.ddeAddressUnits2ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressUnits2ComboBox.TabIndex = 11;
            this.ddeAddressUnits2ComboBox.Visible = false;
            this.ddeAddressUnits2ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressTens2ComboBox
            // 
            this.ddeAddressTens2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressTens2ComboBox.FormattingEnabled = true;
            this.ddeAddressTens2ComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.ddeAddressTens2ComboBox.Location = new System.Drawing.Point(382, 39);
            this.ddeAddressTens2ComboBox.Name = "ddeAddressTens2ComboBox";
            this.ddeAddressTens2ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressTens2ComboBox.TabIndex = 10;
            this.ddeAddressTens2ComboBox.Visible = false;
            this.ddeAddressTens2ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressHundreds2ComboBox
            // 
            this.ddeAddressHundreds2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressHundreds2ComboBox.FormattingEnabled = true;
            this.ddeAddressHundreds2ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ddeAddressHundreds2ComboBox.Location = new System.Drawing.Point(332, 39);
            this.ddeAddressHundreds2ComboBox.Name = "ddeAddressHundreds2ComboBox";
            this.ddeAddressHundreds2ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressHundreds2ComboBox.TabIndex = 9;
            this.ddeAddressHundreds2ComboBox.Visible = false;
            this.ddeAddressHundreds2ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeLabel2Label
            // 
            this.ddeLabel2Label.AutoSize = true;
            this.ddeLabel2Label.Location = new System.Drawing.Point(6, 42);
            this.ddeLabel2Label.Name = "ddeLabel2Label";
            this.ddeLabel2Label.Size = new System.Drawing.Size(63, 13);
            this.ddeLabel2Label.TabIndex = 6;
            this.ddeLabel2Label.Text = "~DDELabel";
            // 
            // ddeLabel2TextBox
            // 
            this.ddeLabel2TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeLabel2TextBox.Location = new System.Drawing.Point(115, 39);
            this.ddeLabel2TextBox.Name = "ddeLabel2TextBox";
            this.ddeLabel2TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeLabel2TextBox.TabIndex = 7;
            this.ddeLabel2TextBox.TextChanged += new System.EventHandler(this.OnDdeLabelTextChanged);
            // 
            // ddePort3TabPage
            // 
            this.ddePort3TabPage.Controls.Add(this.ddeTopic3Label);
            this.ddePort3TabPage.Controls.Add(this.ddeTopic3TextBox);
            this.ddePort3TabPage.Controls.Add(this.ddeFpcAddressMode3CheckBox);
            this.ddePort3TabPage.Controls.Add(this.ddeAddressUnits3ComboBox);
            this.ddePort3TabPage.Controls.Add(this.ddeAddressTens3ComboBox);
            this.ddePort3TabPage.Controls.Add(this.ddeAddressHundreds3ComboBox);
            this.ddePort3TabPage.Controls.Add(this.ddeLabel3Label);
            this.ddePort3TabPage.Controls.Add(this.ddeLabel3TextBox);
            this.ddePort3TabPage.Location = new System.Drawing.Point(4, 22);
            this.ddePort3TabPage.Name = "ddePort3TabPage";
            this.ddePort3TabPage.Size = new System.Drawing.Size(487, 76);
            this.ddePort3TabPage.TabIndex = 2;
            this.ddePort3TabPage.Text = "Port 3";
            this.ddePort3TabPage.UseVisualStyleBackColor = true;
            // 
            // ddeTopic3Label
            // 
            this.ddeTopic3Label.AutoSize = true;
            this.ddeTopic3Label.Location = new System.Drawing.Point(6, 16);
            this.ddeTopic3Label.Name = "ddeTopic3Label";
            this.ddeTopic3Label.Size = new System.Drawing.Size(92, 13);
            this.ddeTopic3Label.TabIndex = 15;
            this.ddeTopic3Label.Text = "~DDETopicName";
            // 
            // ddeTopic3TextBox
            // 
            this.ddeTopic3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeTopic3TextBox.Location = new System.Drawing.Point(115, 13);
            this.ddeTopic3TextBox.Name = "ddeTopic3TextBox";
            this.ddeTopic3TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeTopic3TextBox.TabIndex = 16;
            this.ddeTopic3TextBox.TextChanged += new System.EventHandler(this.OnDdeTopicTextChanged);
            // 
            // ddeFpcAddressMode3CheckBox
            // 
            this.ddeFpcAddressMode3CheckBox.AutoSize = true;
            this.ddeFpcAddressMode3CheckBox.Location = new System.Drawing.Point(309, 15);
            this.ddeFpcAddressMode3CheckBox.Name = "ddeFpcAddressMode3CheckBox";
            this.ddeFpcAddressMode3CheckBox.Size = new System.Drawing.Size(172, 17);
            this.ddeFpcAddressMode3CheckBox.TabIndex = 14;
            this.ddeFpcAddressMode3CheckBox.Text = "~OptionDDEFPCAddressMode";
            this.ddeFpcAddressMode3CheckBox.UseVisualStyleBackColor = true;
            this.ddeFpcAddressMode3CheckBox.Visible = false;
            this.ddeFpcAddressMode3CheckBox.CheckedChanged += new System.EventHandler(this.OnDdeFpcAddressModeChanged);
            // 
            // ddeAddressUnits3ComboBox
            // 
            this.ddeAddressUnits3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressUnits3ComboBox.FormattingEnabled = true;
            this.ddeAddressUnits3ComboBox.Items.AddRange(new object[] {
            "0",
            "1"});
            this.ddeAddressUnits3ComboBox.Location = new System.Drawing.Point(432, 39);
            this.ddeAddressUnits3ComboBox.Name = "ddeAddressUnits3ComboBox";
            this.ddeAddressUnits3ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressUnits3ComboBox.TabIndex = 11;
            this.ddeAddressUnits3ComboBox.Visible = false;
            this.ddeAddressUnits3ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressTens3ComboBox
            // 
            this.ddeAddressTens3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressTens3ComboBox.FormattingEnabled = true;
            this.ddeAddressTens3ComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.ddeAddressTens3ComboBox.Location = new System.Drawing.Point(382, 39);
            this.ddeAddressTens3ComboBox.Name = "ddeAddressTens3ComboBox";
            this.ddeAddressTens3ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressTens3ComboBox.TabIndex = 10;
            this.ddeAddressTens3ComboBox.Visible = false;
            this.ddeAddressTens3ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressHundreds3ComboBox
            // 
            this.ddeAddressHundreds3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressHundreds3ComboBox.FormattingEnabled = true;
            this.ddeAddressHundreds3ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ddeAddressHundreds3ComboBox.Location = new System.Drawing.Point(332, 39);
            this.ddeAddressHundreds3ComboBox.Name = "ddeAddressHundreds3ComboBox";
            this.ddeAddressHundreds3ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressHundreds3ComboBox.TabIndex = 9;
            this.ddeAddressHundreds3ComboBox.Visible = false;
            this.ddeAddressHundreds3ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeLabel3Label
            // 
            this.ddeLabel3Label.AutoSize = true;
            this.ddeLabel3Label.Location = new System.Drawing.Point(6, 42);
            this.ddeLabel3Label.Name = "ddeLabel3Label";
            this.ddeLabel3Label.Size = new System.Drawing.Size(63, 13);
            this.ddeLabel3Label.TabIndex = 6;
            this.ddeLabel3Label.Text = "~DDELabel";
            // 
            // ddeLabel3TextBox
            // 
            this.ddeLabel3TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeLabel3TextBox.Location = new System.Drawing.Point(115, 39);
            this.ddeLabel3TextBox.Name = "ddeLabel3TextBox";
            this.ddeLabel3TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeLabel3TextBox.TabIndex = 7;
            this.ddeLabel3TextBox.TextChanged += new System.EventHandler(this.OnDdeLabelTextChanged);
            // 
            // ddePort4TabPage
            // 
            this.ddePort4TabPage.Controls.Add(this.label2);
            this.ddePort4TabPage.Controls.Add(this.ddeTopic4TextBox);
            this.ddePort4TabPage.Controls.Add(this.ddeFpcAddressMode4CheckBox);
            this.ddePort4TabPage.Controls.Add(this.ddeAddressUnits4ComboBox);
            this.ddePort4TabPage.Controls.Add(this.ddeAddressTens4ComboBox);
            this.ddePort4TabPage.Controls.Add(this.ddeAddressHundreds4ComboBox);
            this.ddePort4TabPage.Controls.Add(this.ddeLabel4Label);
            this.ddePort4TabPage.Controls.Add(this.ddeLabel4TextBox);
            this.ddePort4TabPage.Location = new System.Drawing.Point(4, 22);
            this.ddePort4TabPage.Name = "ddePort4TabPage";
            this.ddePort4TabPage.Size = new System.Drawing.Size(487, 76);
            this.ddePort4TabPage.TabIndex = 3;
            this.ddePort4TabPage.Text = "Port 4";
            this.ddePort4TabPage.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "~DDETopicName";
            // 
            // ddeTopic4TextBox
            // 
            this.ddeTopic4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeTopic4TextBox.Location = new System.Drawing.Point(115, 13);
            this.ddeTopic4TextBox.Name = "ddeTopic4TextBox";
            this.ddeTopic4TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeTopic4TextBox.TabIndex = 1;
            this.ddeTopic4TextBox.TextChanged += new System.EventHandler(this.OnDdeTopicTextChanged);
            // 
            // ddeFpcAddressMode4CheckBox
            // 
            this.ddeFpcAddressMode4CheckBox.AutoSize = true;
            this.ddeFpcAddressMode4CheckBox.Location = new System.Drawing.Point(309, 15);
            this.ddeFpcAddressMode4CheckBox.Name = "ddeFpcAddressMode4CheckBox";
            this.ddeFpcAddressMode4CheckBox.Size = new System.Drawing.Size(172, 17);
            this.ddeFpcAddressMode4CheckBox.TabIndex = 4;
            this.ddeFpcAddressMode4CheckBox.Text = "~OptionDDEFPCAddressMode";
            this.ddeFpcAddressMode4CheckBox.UseVisualStyleBackColor = true;
            this.ddeFpcAddressMode4CheckBox.Visible = false;
            this.ddeFpcAddressMode4CheckBox.CheckedChanged += new System.EventHandler(this.OnDdeFpcAddressModeChanged);
            // 
            // ddeAddressUnits4ComboBox
            // 
            this.ddeAddressUnits4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressUnits4ComboBox.FormattingEnabled = true;
            this.ddeAddressUnits4ComboBox.Items.AddRange(new object[] {
            "0",
            "1"});
            this.ddeAddressUnits4ComboBox.Location = new System.Drawing.Point(432, 39);
            this.ddeAddressUnits4ComboBox.Name = "ddeAddressUnits4ComboBox";
            this.ddeAddressUnits4ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressUnits4ComboBox.TabIndex = 7;
            this.ddeAddressUnits4ComboBox.Visible = false;
            this.ddeAddressUnits4ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressTens4ComboBox
            // 
            this.ddeAddressTens4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressTens4ComboBox.FormattingEnabled = true;
            this.ddeAddressTens4ComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.ddeAddressTens4ComboBox.Location = new System.Drawing.Point(382, 39);
            this.ddeAddressTens4ComboBox.Name = "ddeAddressTens4ComboBox";
            this.ddeAddressTens4ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressTens4ComboBox.TabIndex = 6;
            this.ddeAddressTens4ComboBox.Visible = false;
            this.ddeAddressTens4ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeAddressHundreds4ComboBox
            // 
            this.ddeAddressHundreds4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddeAddressHundreds4ComboBox.FormattingEnabled = true;
            this.ddeAddressHundreds4ComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.ddeAddressHundreds4ComboBox.Location = new System.Drawing.Point(332, 39);
            this.ddeAddressHundreds4ComboBox.Name = "ddeAddressHundreds4ComboBox";
            this.ddeAddressHundreds4ComboBox.Size = new System.Drawing.Size(44, 21);
            this.ddeAddressHundreds4ComboBox.TabIndex = 5;
            this.ddeAddressHundreds4ComboBox.Visible = false;
            this.ddeAddressHundreds4ComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDdeAddressChanged);
            // 
            // ddeLabel4Label
            // 
            this.ddeLabel4Label.AutoSize = true;
            this.ddeLabel4Label.Location = new System.Drawing.Point(6, 42);
            this.ddeLabel4Label.Name = "ddeLabel4Label";
            this.ddeLabel4Label.Size = new System.Drawing.Size(63, 13);
            this.ddeLabel4Label.TabIndex = 2;
            this.ddeLabel4Label.Text = "~DDELabel";
            // 
            // ddeLabel4TextBox
            // 
            this.ddeLabel4TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ddeLabel4TextBox.Location = new System.Drawing.Point(115, 39);
            this.ddeLabel4TextBox.Name = "ddeLabel4TextBox";
            this.ddeLabel4TextBox.Size = new System.Drawing.Size(173, 20);
            this.ddeLabel4TextBox.TabIndex = 3;
            this.ddeLabel4TextBox.TextChanged += new System.EventHandler(this.OnDdeLabelTextChanged);
            // 
            // connectViaLabel
            // 
            this.connectViaLabel.AutoSize = true;
            this.connectViaLabel.Location = new System.Drawing.Point(16, 14);
            this.connectViaLabel.Name = "connectViaLabel";
            this.connectViaLabel.Size = new System.Drawing.Size(111, 13);
            this.connectViaLabel.TabIndex = 9;
            this.connectViaLabel.Text = "~ConnectEasyPortVia";
            // 
            // connectionTypeComboBox
            // 
            this.connectionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionTypeComboBox.FormattingEnabled = true;
            this.connectionTypeComboBox.Items.AddRange(new object[] {
            "~OptionDirectEasyPortConnection",
            "~OptionOPCConnection",
            "~OptionDDEConnection"});
            this.connectionTypeComboBox.Location = new System.Drawing.Point(186, 11);
            this.connectionTypeComboBox.Name = "connectionTypeComboBox";
            this.connectionTypeComboBox.Size = new System.Drawing.Size(257, 21);
            this.connectionTypeComboBox.TabIndex = 10;
            this.connectionTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnConnectionTypeChanged);
            // 
            // _c51_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectionTypeComboBox);
            this.Controls.Add(this.connectViaLabel);
            this.Controls.Add(this.connectionTabControl);
            this.Controls.Add(this.voltageRangeGroupBox);
            this.Controls.Add(this.invertDigitalSignalCheckBox);
            this.Controls.Add(this.connectorColorGroupBox);
            this.Name = "_c51_";
            this.Size = new System.Drawing.Size(513, 299);
            this.connectorColorGroupBox.ResumeLayout(false);
            this.connectorColorGroupBox.PerformLayout();
            this.opcPortTabControl.ResumeLayout(false);
            this.opcPort1TabPage.ResumeLayout(false);
            this.opcPort1TabPage.PerformLayout();
            this.opcPort2TabPage.ResumeLayout(false);
            this.opcPort2TabPage.PerformLayout();
            this.opcPort3TabPage.ResumeLayout(false);
            this.opcPort3TabPage.PerformLayout();
            this.opcPort4TabPage.ResumeLayout(false);
            this.opcPort4TabPage.PerformLayout();
            this.voltageRangeGroupBox.ResumeLayout(false);
            this.connectionTabControl.ResumeLayout(false);
            this.comTabPage.ResumeLayout(false);
            this.comTabPage.PerformLayout();
            this.opcTabPage.ResumeLayout(false);
            this.ddeTabPage.ResumeLayout(false);
            this.ddeTabPage.PerformLayout();
            this.ddePortTabControl.ResumeLayout(false);
            this.ddePort1TabPage.ResumeLayout(false);
            this.ddePort1TabPage.PerformLayout();
            this.ddePort2TabPage.ResumeLayout(false);
            this.ddePort2TabPage.PerformLayout();
            this.ddePort3TabPage.ResumeLayout(false);
            this.ddePort3TabPage.PerformLayout();
            this.ddePort4TabPage.ResumeLayout(false);
            this.ddePort4TabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
