/*
 * Lets a user look up OPC DA servers on a chosen node and pick one, using the OPC toolbox client's
 * server browser. The user control first builds its controls and translates their placeholder
 * texts, then activates and initializes the toolbox client once. Each refresh browses the node
 * typed in the combo box for the chosen specification and wraps each result in a cDAServer for the
 * list box. Picking a list entry copies its ProgID into the name box, stores it as SelectedServer
 * and raises EventSelectedServer. Every caught exception goes through ERROR, which updates
 * LastError and raises EventError.
 */
namespace OPCDAServerSearchControl {
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Drawing;

    using Softing.OPCToolbox;
    using Softing.OPCToolbox.Client;

    /// <summary>
    /// Holds one browsed server's identity; GetAllDAServers fills ID with the class id, URL and
    /// ProgID from the browse data, and VersionStr with the specification name.
    /// </summary>
    public class cDAServer {
        public string ProgID;
        public string URL;
        public string ID;
        public string VersionStr;
        public string Description;

        public cDAServer(string _id, string _url, string _progId, string _description) {
            ID = _id;
            URL = _url;
            ProgID = _progId;
            Description = _description;
        }

        public cDAServer(string _id, string _url, string _progId, string _description, string _version) {
            ID = _id;
            URL = _url;
            ProgID = _progId;
            Description = _description;
            VersionStr = _version;
        }

        /// <summary>
        /// The list box shows items by this text; ProgID "A.B" with Description "X" gives "A.B(X)".
        /// </summary>
        public override string ToString() {
            string res = ProgID + "(" + Description + ")";
            if (string.IsNullOrEmpty(res)) res = URL;
            if (string.IsNullOrEmpty(res)) res = ID;
            if (string.IsNullOrEmpty(res)) res = VersionStr;
            if (string.IsNullOrEmpty(res)) res = "?";
            return res;
        }

        /// <summary>
        /// Normalises a server URL so that two spellings can be compared; null or empty input is
        /// returned as it is.
        /// </summary>
        public static string GetShortServerUrl(string serverUrl, bool plusUrlStart) {
            string res = serverUrl;
            if (!string.IsNullOrEmpty(serverUrl)) {
                res = System.Text.RegularExpressions.Regex.Replace(serverUrl, @"\/\{.+\}", "");
                if (plusUrlStart) {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(res, "opcda:\\/\\/\\/"))
                        res = @"opcda:///" + res;
                } else {
                    res = System.Text.RegularExpressions.Regex.Replace(res, @"opcda:\/\/\/", "");
                }
            }
            return res;
        }
    }

    /// <summary>
    /// Shared state: m_refreshingServers locks the inputs during a browse, and m_selectedDaServer
    /// tracks the list selection.
    /// </summary>
    public class OPCDAServerSearchControl : System.Windows.Forms.UserControl {
        #region Structs

        /// <summary>
        /// OPCVersion maps 1, 2 and 3 to the radio buttons radBtn10, radBtn20 and radBtn30.
        /// </summary>
        public enum EnumOPCVersion {
            OPCSpec1 = 1,
            OPCSpec2 = 2,
            OPCSpec3 = 3,
        }

        /// <summary>
        /// Passed to ERROR so handlers know which phase failed; None is the default before any
        /// error.
        /// </summary>
        public enum ErrorType {
            OPCTask = 0,
            Translator = 1,
            ClassInitialisation = 2,
            ClassLoad = 3,
            ClassDispose = 4,
            Other = 5,
            None = 6,
        }


        /// <summary>
        /// Contains the details of the last error message
        /// </summary>
        public class cLastError {
            public string ErrorMessage;
            public string FunctionName;
            public ErrorType ErrType = ErrorType.None;

            /// <summary>
            /// Constructor
            /// </summary>
            public cLastError(string _errorMessage, string _functionName, ErrorType _errType) {
                ErrorMessage = _errorMessage;
                FunctionName = _functionName;
                ErrType = _errType;
            }

            /// <summary>
            /// Creates a clone of this instance
            /// </summary>
            public cLastError Clone() {
                // All fields are strings or an enum, so the copy keeps its values when ERROR later
                // overwrites the shared instance.
                return (cLastError) this.MemberwiseClone();
            }
        }
        /// <summary>
        /// Raised from lstBoxServer_SelectedIndexChanged with the cDAServer just selected.
        /// </summary>
        public class EventArgs_EventSelectedServer : EventArgs {
            public cDAServer DAServer;
            /// <summary>
            /// Constructor
            /// </summary>
            public EventArgs_EventSelectedServer(cDAServer selectedDAServer) {
                this.DAServer = selectedDAServer;
            }
        }

        /// <summary>
        /// The parameterless constructor leaves Error null and ErrType None.
        /// </summary>
        public class EventArgs_EventError : EventArgs {
            public Exception Error = null;
            public string FunctionName;
            public ErrorType ErrType = ErrorType.None;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="_error">The exception</param>
            /// <param name="_functionName">the name of the function where the error was raised</param>
            /// <param name="_errType">the type of the error</param>
            public EventArgs_EventError(Exception _error, string _functionName, ErrorType _errType) {
                Error = _error;
                FunctionName = _functionName;
                this.ErrType = _errType;
            }

            /// <summary>
            /// Constructor
            /// </summary>
            public EventArgs_EventError() {

            }
        }
        #endregion Structs
        #region public-Fields
        public const string MSGBOXTITEL = "Error";
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private TextBox txtBoxServerName;
        private Label lblServerName;
        private ComboBox cmbServerNodes;
        private Label lblServerNodes;
        private Button btnRefreshList;
        private ListBox lstBoxServer;
        private Label lblAvailableServer;
        private RadioButton radBtn10;
        private RadioButton radBtn20;
        private RadioButton radBtn30;

        public cTranslator m_translator = null;
        /// <summary>
        /// When set, each RefreshServerList tries to select the list entry whose URL matches this
        /// one after GetShortServerUrl.
        /// </summary>
        public string m_preselectServerUrl = null;

        public event EventHandler<EventArgs_EventSelectedServer> EventSelectedServer;
        public event EventHandler<EventArgs_EventError> EventError;
        #endregion public-Fields
        #region private-Fields
        /// <summary>
        /// Last dictionary passed to Translate; the constructor fills it from
        /// GetTranslationDictionary.
        /// </summary>
        Dictionary<string, string> m_dicTranslations = null;
        private cDAServer m_selectedDaServer = null;
        /// <summary>
        /// True only while RefreshServerList runs; UpdateControls reads it to disable the inputs.
        /// </summary>
        private bool m_refreshingServers;
        /// <summary>
        /// Created in the constructor with default values and passed to every Browse call; stays
        /// null if initialization throws first.
        /// </summary>
        private ExecutionOptions executionOptions;
        #endregion private-Fields

        #region Properties
        public string SelectedServerName {
            get { return txtBoxServerName.Text; }
            set { txtBoxServerName.Text = value; }
        }
        public cDAServer SelectedServer {
            get { return m_selectedDaServer; }
        }
        /// <summary>
        /// Returns null, not an empty array, when the combo box has no entries; the loop expects
        /// every item to be a string, as the setter adds them.
        /// </summary>
        public string[] ServerHistory {
            get {
                string[] res = null;
                if (cmbServerNodes.Items.Count > 0) {
                    List<string> lstRes = new List<string>();
                    foreach (string item in cmbServerNodes.Items) {
                        lstRes.Add(item);
                    }
                    res = lstRes.ToArray();
                }
                return res;
            }
            // A null value just empties the list; the typed node text in the combo box is separate
            // from its items.
            set {
                cmbServerNodes.Items.Clear();
                if (value != null) {
                    cmbServerNodes.Items.AddRange(value);
                }
            }
        }
        /// <summary>
        /// Created on the first ERROR call and then updated in place, so a held reference sees
        /// later errors; use Clone for a snapshot.
        /// </summary>
        private cLastError m_lastError;
        /// <summary>
        /// The last error that occurred
        /// </summary>
        public cLastError LastError {
            get {
                return m_lastError;
            }
        }
        
        public bool ButtonOKVisible {
            get { return this.btnOK.Visible; }
            set { this.btnOK.Visible = value; }
        }
        public bool ButtonCancelVisible {
            get { return this.btnCancel.Visible; }
            set { this.btnCancel.Visible = value; }
        }

        /// <summary>
        /// Any state other than radBtn10 or radBtn20 being checked reads as OPCSpec3, including no
        /// button checked.
        /// </summary>
        public EnumOPCVersion OPCVersion {
            get {
                if (this.radBtn10.Checked) return EnumOPCVersion.OPCSpec1;
                if (this.radBtn20.Checked) return EnumOPCVersion.OPCSpec2;
                return EnumOPCVersion.OPCSpec3;
            }
            // Any value other than OPCSpec1 or OPCSpec2, even an undefined cast number, checks
            // radBtn30.
            set {
                if (value == EnumOPCVersion.OPCSpec1) this.radBtn10.Checked = true;
                else if (value == EnumOPCVersion.OPCSpec2) this.radBtn20.Checked = true;
                else this.radBtn30.Checked = true;
            }
        }

        public Button ButtonOK {
            get {
                return this.btnOK;
            }
        }

        public Button ButtonCancel {
            get {
                return this.btnCancel;
            }
        }
        #endregion Properties
        #region Constructor

        public OPCDAServerSearchControl() {
            // Must run before Translate, which works on the controls created here.
            InitializeComponent();

            try {
                // --- translation of strings
                m_dicTranslations = this.GetTranslationDictionary();
                this.Translate(m_dicTranslations);
                // ---

                //Get the toolkit application
                Softing.OPCToolbox.Client.Application app = Softing.OPCToolbox.Client.Application.Instance;

                //Activate the toolkit features
                Softing.OPCToolbox.Client.Application.Instance.Activate(
                    EnumFeature.DA_CLIENT,
                    "XXXX-XXXX-XXXX-XXXX-XXXX"
                    );

                //Initialize the toolkit
                app.Initialize();

                //Create the execution options with default values
                this.executionOptions = new Softing.OPCToolbox.Client.ExecutionOptions();
            } catch (Exception ex) {
                // No handler can be attached yet while the constructor runs, so such a failure is
                // visible only through LastError.
                this.ERROR(ex, "OPCDAServerSearchControl_Constructor", ErrorType.ClassInitialisation);
            }
        }
        #endregion Constructor

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control texts starting with "~" are the keys that Translate replaces with the entries of
        /// GetTranslationDictionary; radBtn20 starts checked, so a fresh control browses for DA
        /// 2.0.
        /// </summary>
        private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBoxServerName = new System.Windows.Forms.TextBox();
            this.lblServerName = new System.Windows.Forms.Label();
            this.cmbServerNodes = new System.Windows.Forms.ComboBox();
            this.lblServerNodes = new System.Windows.Forms.Label();
            this.btnRefreshList = new System.Windows.Forms.Button();
            this.lstBoxServer = new System.Windows.Forms.ListBox();
            this.lblAvailableServer = new System.Windows.Forms.Label();
            this.radBtn10 = new System.Windows.Forms.RadioButton();
            this.radBtn20 = new System.Windows.Forms.RadioButton();
            this.radBtn30 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(189, 291);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "~OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(275, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "~Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtBoxServerName
            // 
            this.txtBoxServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBoxServerName.Location = new System.Drawing.Point(7, 23);
            this.txtBoxServerName.Name = "txtBoxServerName";
            this.txtBoxServerName.Size = new System.Drawing.Size(343, 20);
            this.txtBoxServerName.TabIndex = 1;
            this.txtBoxServerName.TextChanged += new System.EventHandler(this.txtBoxServerName_TextChanged);
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new System.Drawing.Point(4, 7);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(73, 13);
            this.lblServerName.TabIndex = 0;
            this.lblServerName.Text = "~ServerName";
            // 
            // cmbServerNodes
            // 
            this.cmbServerNodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbServerNodes.FormattingEnabled = true;
            this.cmbServerNodes.Location = new System.Drawing.Point(7, 87);
            this.cmbServerNodes.Name = "cmbServerNodes";
            this.cmbServerNodes.Size = new System.Drawing.Size(218, 21);
            this.cmbServerNodes.TabIndex = 3;
            // 
            // lblServerNodes
            // 
            this.lblServerNodes.AutoSize = true;
            this.lblServerNodes.Location = new System.Drawing.Point(4, 71);
            this.lblServerNodes.Name = "lblServerNodes";
            this.lblServerNodes.Size = new System.Drawing.Size(76, 13);
            this.lblServerNodes.TabIndex = 2;
            this.lblServerNodes.Text = "~ServerNodes";
            // 
            // btnRefreshList
            // 
            this.btnRefreshList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshList.Location = new System.Drawing.Point(248, 86);
            this.btnRefreshList.Name = "btnRefreshList";
            this.btnRefreshList.Size = new System.Drawing.Size(102, 23);
            this.btnRefreshList.TabIndex = 7;
            this.btnRefreshList.Text = "~RefreshList";
            this.btnRefreshList.UseVisualStyleBackColor = true;
            this.btnRefreshList.Click += new System.EventHandler(this.btnRefreshList_Click);
            // 
            // lstBoxServer
            // 
            this.lstBoxServer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lstBoxServer.FormattingEnabled = true;
            this.lstBoxServer.Location = new System.Drawing.Point(7, 141);
            this.lstBoxServer.Name = "lstBoxServer";
            this.lstBoxServer.Size = new System.Drawing.Size(343, 134);
            this.lstBoxServer.TabIndex = 9;
            this.lstBoxServer.SelectedIndexChanged += new System.EventHandler(this.lstBoxServer_SelectedIndexChanged);
            this.lstBoxServer.DoubleClick += new System.EventHandler(this.lstBoxServer_DoubleClick);
            // 
            // lblAvailableServer
            // 
            this.lblAvailableServer.AutoSize = true;
            this.lblAvailableServer.Location = new System.Drawing.Point(4, 124);
            this.lblAvailableServer.Name = "lblAvailableServer";
            this.lblAvailableServer.Size = new System.Drawing.Size(88, 13);
            this.lblAvailableServer.TabIndex = 8;
            this.lblAvailableServer.Text = "~AvailableServer";
            // 
            // radBtn10
            // 
            this.radBtn10.AutoSize = true;
            this.radBtn10.Location = new System.Drawing.Point(135, 122);
            this.radBtn10.Name = "radBtn10";
            this.radBtn10.Size = new System.Drawing.Size(44, 17);
            this.radBtn10.TabIndex = 4;
            this.radBtn10.Text = "~10";
            this.radBtn10.UseVisualStyleBackColor = true;
            // 
            // radBtn20
            // 
            this.radBtn20.AutoSize = true;
            this.radBtn20.Checked = true;
            this.radBtn20.Location = new System.Drawing.Point(183, 122);
            this.radBtn20.Name = "radBtn20";
            this.radBtn20.Size = new System.Drawing.Size(44, 17);
            this.radBtn20.TabIndex = 5;
            this.radBtn20.TabStop = true;
            this.radBtn20.Text = "~20";
            this.radBtn20.UseVisualStyleBackColor = true;
            // 
            // radBtn30
            // 
            this.radBtn30.AutoSize = true;
            this.radBtn30.Location = new System.Drawing.Point(232, 122);
            this.radBtn30.Name = "radBtn30";
            this.radBtn30.Size = new System.Drawing.Size(44, 17);
            this.radBtn30.TabIndex = 6;
            this.radBtn30.Text = "~30";
            this.radBtn30.UseVisualStyleBackColor = true;
            // 
            // OPCDAServerSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radBtn30);
            this.Controls.Add(this.radBtn20);
            this.Controls.Add(this.radBtn10);
            this.Controls.Add(this.lblAvailableServer);
            this.Controls.Add(this.lstBoxServer);
            this.Controls.Add(this.btnRefreshList);
            this.Controls.Add(this.lblServerNodes);
            this.Controls.Add(this.cmbServerNodes);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.txtBoxServerName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "OPCDAServerSearchControl";
            this.Size = new System.Drawing.Size(359, 317);
            this.Load += new System.EventHandler(this.OPCDAServerSearchControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnRefreshList_Click(object sender, EventArgs e) {
            this.RefreshServerList();
        }

        public void SetSelectedServer(string serverText) {
            try {
                if (this.lstBoxServer.Items.Count > 0) {
                    foreach (cDAServer svr in this.lstBoxServer.Items) {
                        if (cDAServer.GetShortServerUrl(svr.URL, false) == cDAServer.GetShortServerUrl(serverText, false)) {
                            // Setting SelectedItem raises SelectedIndexChanged, which fills the
                            // name box and raises EventSelectedServer.
                            lstBoxServer.SelectedItem = svr;
                            break;
                        }
                    }
                }
            } catch (Exception ex) {
                ERROR(ex, "SetSelectedServer", ErrorType.Other);
            }
        }

        /// <summary>
        /// Clears the list, browses again and reapplies the preselection; the finally block
        /// re-enables the inputs even after a failure.
        /// </summary>
        public void RefreshServerList() {
            try {
                // Set before UpdateControls so the radio buttons, list, combo box and refresh
                // button are disabled during the browse.
                m_refreshingServers = true;

                lstBoxServer.Items.Clear();
                this.UpdateControls();

                // Stays DEFAULT only if no radio button is checked.
                EnumOPCSpecification opcSpec = EnumOPCSpecification.DEFAULT;
                if (this.radBtn10.Checked) opcSpec = EnumOPCSpecification.DA10;
                else if (this.radBtn20.Checked) opcSpec = EnumOPCSpecification.DA20;
                else if (this.radBtn30.Checked) opcSpec = EnumOPCSpecification.DA30;

                // The typed or chosen node name is used as the browse target.
                string ipOrNameOfSource = this.cmbServerNodes.Text;
                // Null when the browse fails or throws; the list then stays empty.
                cDAServer[] daList = GetAllDAServers(ipOrNameOfSource, opcSpec);
                if (daList != null) lstBoxServer.Items.AddRange(daList);

                // SetSelectedServer handles its own exceptions; anything else thrown here is
                // ignored so the finally block still runs.
                try {
                    if (!string.IsNullOrEmpty(m_preselectServerUrl)) {
                        this.SetSelectedServer(m_preselectServerUrl);
                    }
                } catch {
                }
            } catch (Exception ex) {
                ERROR(ex, "RefreshServerList", ErrorType.OPCTask);
            } finally {
                // Reset before UpdateControls so the inputs come back enabled.
                m_refreshingServers = false;
                this.UpdateControls();
            }
        }
        /// <summary>
        /// Returns null unless Browse reports success and returns data; exceptions are reported
        /// through ERROR as OPCTask and also give null.
        /// </summary>
        private cDAServer[] GetAllDAServers(string ipOrNameOfSource, EnumOPCSpecification opcSpec) {
            cDAServer[] res = null;

            try {
                ServerBrowser serverBrowser = new Softing.OPCToolbox.Client.ServerBrowser(ipOrNameOfSource);
                Softing.OPCToolbox.Client.ServerBrowserData[] availableServers = null;
                EnumOPCSpecification _opcSpec = opcSpec;
                // Asks for all browse data fields so that ClsId, Url, ProgId, Description and the
                // specification are all available for the mapping below.
                int result =
                    serverBrowser.Browse(_opcSpec, EnumServerBrowserData.ALL, out availableServers, executionOptions);
                if (ResultCode.SUCCEEDED(result) && availableServers != null) {
                    List<cDAServer> lstRes = new List<cDAServer>(availableServers.Length);
                    foreach (Softing.OPCToolbox.Client.ServerBrowserData sbd in availableServers) {
                        // Argument order matches the cDAServer constructor: class id as ID, then
                        // URL, ProgID, description and specification text.
                        lstRes.Add(new cDAServer(sbd.ClsId, sbd.Url, sbd.ProgId, sbd.Description, sbd.OPCSpecification.ToString()));
                    }
                    res = lstRes.ToArray();
                }
            } catch (Exception ex) {
                ERROR(ex, "GetAllDAServers", ErrorType.OPCTask);
            }
            return res;
        }
        /// <summary>
        /// Called on each refresh step and each change of the name box.
        /// </summary>
        private void UpdateControls() {
            radBtn10.Enabled = !m_refreshingServers;
            radBtn20.Enabled = !m_refreshingServers;
            radBtn30.Enabled = !m_refreshingServers;
            lstBoxServer.Enabled = !m_refreshingServers;
            btnRefreshList.Enabled = !m_refreshingServers;
            cmbServerNodes.Enabled = !m_refreshingServers;

            // OK depends only on the name box having text, so it can stay enabled during a
            // refresh.
            btnOK.Enabled = !string.IsNullOrEmpty(this.txtBoxServerName.Text);
        }
        private void OPCDAServerSearchControl_Load(object sender, EventArgs e) {
        }
        /// <summary>
        /// A translator is made for the given dictionary and applied to this control and its child
        /// controls.
        /// </summary>
        public void Translate(Dictionary<string, string> dicTrans) {
            m_translator = new cTranslator(dicTrans);

            if (m_translator != null) {
                m_dicTranslations = dicTrans;
                m_translator.Translate(this);
            }
        }

        /// <summary>
        /// Returns the dictionary of translations
        /// </summary>
        public Dictionary<string, string> GetTranslationDictionary() {
            // Keys are the "~" placeholder texts set in InitializeComponent.
            Dictionary<string, string> res = null;
            try {
                // Add throws on a duplicate key; the catch then returns the dictionary filled up
                // to that point.
                res = new Dictionary<string, string>();

                res.Add("~ServerName", "Servername");
                res.Add("~ServerNodes", "Server nodes (''\\\\server'' oder ''server'' oder ''www.server.de'')");
                res.Add("~AvailableServer", "Available servers");

                res.Add("~OK", "OK");
                res.Add("~Cancel", "Cancel");
                res.Add("~RefreshList", "Refresh list");

                res.Add("~10", "1.0");
                res.Add("~20", "2.0");
                res.Add("~30", "3.0");
            } catch (Exception ex) {
                // Errors here are reported as Translator errors.
                ERROR(ex, "GetTranslationDictionary", ErrorType.Translator);
            }
            return res;
        }

        /// <summary>
        /// Runs for user clicks and for SetSelectedServer; a SelectedIndex of -1, as after
        /// Items.Clear, is ignored.
        /// </summary>
        private void lstBoxServer_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (lstBoxServer.SelectedIndex > -1) {
                    cDAServer da = null;
                    if (lstBoxServer.SelectedItem is cDAServer) da = (cDAServer)lstBoxServer.SelectedItem;
                    // The name box then holds the ProgID, which through TextChanged enables OK.
                    if (da != null) txtBoxServerName.Text = da.ProgID;

                    // The cast throws for a non-cDAServer item; the catch reports it through
                    // ERROR.
                    this.m_selectedDaServer = (cDAServer)lstBoxServer.SelectedItem;
                    if (this.EventSelectedServer != null) {
                        if (EventSelectedServer != null)
                            EventSelectedServer(this, new EventArgs_EventSelectedServer(this.m_selectedDaServer));
                    }
                }
            } catch (Exception ex) {
                ERROR(ex, "lstBoxServer_SelectedIndexChanged", ErrorType.Other);
            }
        }
        /// <summary>
        /// Keeps the OK button's enabled state in step with the name box.
        /// </summary>
        private void txtBoxServerName_TextChanged(object sender, EventArgs e) {
            this.UpdateControls();
        }

        /// <summary>
        /// The generic error-function of the frame
        /// </summary>
        /// <param name="ex">The exception</param>
        /// <param name="functionName">the name of the function where the error was raised</param>
        /// <param name="errType">the type of the error</param>
        public void ERROR(Exception ex, string functionName, ErrorType errType) {
            // Records the error in LastError, then raises EventError with a null sender.
            try {
                string errorMessage = null;
                
                // A null exception leaves the message null but still records the function name and
                // type.
                if (ex != null) errorMessage = ex.Message;
                // -------------------------
                if (m_lastError == null) m_lastError = new cLastError(errorMessage, functionName, errType);
                else {
                    m_lastError.ErrorMessage = errorMessage;
                    m_lastError.ErrType = errType;
                    m_lastError.FunctionName = functionName;
                }

                // A handler that throws lands in the catch below and is shown in a message box
                // rather than passed back to the caller.
                if (this.EventError != null) {
                    if (EventError != null)
                        EventError(null, new EventArgs_EventError(ex, functionName, errType));
                }
                // -------------------------
            } catch (Exception se) {
                MessageBox.Show("Error-Handling" + System.Environment.NewLine + System.Environment.NewLine + se.Message, MSGBOXTITEL);
            }
        }

        /// <summary>
        /// A double-click acts like pressing OK, including its DialogResult of OK when the control
        /// sits on a form.
        /// </summary>
        private void lstBoxServer_DoubleClick(object sender, EventArgs e) {
            this.btnOK.PerformClick();
        }

    
    }
}
