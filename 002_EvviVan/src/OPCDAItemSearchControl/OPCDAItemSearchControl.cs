/*
 * Lets the user browse an OPC DA server's address space and pick one item, plus an optional
 * conversion type, inside a WinForms user control. On load it opens a DA session to ServerURL and
 * fills a tree with the top-level branches. Just before a node expands, it browses the children of
 * that node's children. Leaf elements that are items are not shown as nodes; their names are
 * collected per parent node in a hashtable and listed in the right-hand box when that node is
 * selected. Picking a name builds a dotted path from the tree ancestors, shows it and raises
 * EventSelectedItem. Caught exceptions go through ERROR, which updates LastError and raises
 * EventError.
 */
namespace OPCDAItemSearchControl {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using OPCDAServerSearchControl;

    /// <summary>
    /// User control to search for OPC DA Items
    /// </summary>
    public class OPCDAItemSearchControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Titel string for MessageBox
        /// </summary>
        public const string MSGBOXTITEL = "Error";

        private System.ComponentModel.IContainer components;

        private Label lblAccessPath;
        private TextBox txtAccessPath;

        private Button btnCancel;
        private Button btnOK;
        private Label lblItemName;

        private TextBox txtItemName;

        private TreeView tvItem;
        private ListBox lstProperties;

        private GroupBox grpDataType;
        private Label lblItemSelection;

        #region Testing client version
        /// <summary>
        /// Text of the single top tree node. The path builder stops walking up when it reaches a
        /// node with this text, so the text never appears in an item path.
        /// </summary>
        private string treeNodeNameRoot = "Root";

        /// <summary>
        /// Shared by every property read; both RefreshTreeView and TreeViewBeforeExpand set
        /// WhatPropertyData to NONE before using it.
        /// </summary>
        private Softing.OPCToolbox.Client.DaGetPropertiesOptions m_propertyGetOptions = new Softing.OPCToolbox.Client.DaGetPropertiesOptions();
        /// <summary>
        /// Passed to every Browse and GetDaProperties call and only ever read in this class, so all
        /// browsing uses the toolbox defaults.
        /// </summary>
        private Softing.OPCToolbox.Client.ExecutionOptions m_executionOptions = new Softing.OPCToolbox.Client.ExecutionOptions();
        /// <summary>
        /// Used as the access-rights filter of every browse. On load SetAccessRights replaces this
        /// initial value with WRITEABLE or READABLE.
        /// </summary>
        private Softing.OPCToolbox.EnumAccessRights m_accessRights = Softing.OPCToolbox.EnumAccessRights.READWRITEABLE;
        #endregion

        private RadioButton radBtnString;
        private RadioButton radBtnDouble;
        private RadioButton radBtnLong;
        private RadioButton radBtnShort;
        private RadioButton radBtnBool;
        private RadioButton radBtnUseNativeType;
        /// <summary>
        /// Starts checked. Its CheckedChanged handler flips ShowWriteableItems and rebuilds the
        /// tree; on load it is disabled when ShowWriteableItems is false.
        /// </summary>
        private CheckBox chkShowCompatibleOnly;
        /// <summary>
        /// Event for selected items
        /// </summary>
        public event EventHandler<EventArgs_EventSelectedItem> EventSelectedItem;
        /// <summary>
        /// Event for occured errors
        /// </summary>
        public event EventHandler<EventArgs_EventError> EventError;

        /// <summary>
        /// Constructor
        /// </summary>
        public OPCDAItemSearchControl() {
            // Must run first, because Translate walks the controls created here.
            InitializeComponent();
            try {
                // On a new instance the dictionary field is still null, so the built-in table is
                // always taken here. Its keys match the "~"-prefixed texts that
                // InitializeComponent gives the controls.
                if (this.m_dicTranslations == null || this.m_dicTranslations.Count < 1) this.m_dicTranslations = this.GetTranslationDictionary();
                this.Translate(m_dicTranslations);
            }
            catch(Exception ex) {
                // Failures are reported rather than thrown, so the control is still created when
                // translation fails.
                this.ERROR(ex, "OPCDAServerSearchControl_Constructor", ErrorType.ClassInitialisation);
            }
        }

        /// <summary>
        /// Must be set before the control loads; Load and the checkbox handler pass it to
        /// RefreshTreeView, and Load passes it to cDAServer.GetShortServerUrl.
        /// </summary>
        public string ServerURL { get; set; }
        /// <summary>
        /// Dotted path that RefreshTreeView selects only when the item-name box is empty.
        /// </summary>
        public string PreselectedItemPath { get; set; }

        /// <summary>
        /// True selects the WRITEABLE browse filter and false the READABLE one, through
        /// SetAccessRights. When it is false at load, the checkbox is disabled.
        /// </summary>
        public bool ShowWriteableItems { get; set; }

        /// <summary>
        /// Returns or sets the selected ItemName
        /// </summary>
        public string SelectedItemPath {
            // Backed directly by the item-name text box, so text the user types is returned as
            // well.
            get { return this.txtItemName.Text; }
            set { this.txtItemName.Text = value; }
        }
        /// <summary>
        /// Returns the selected Datatype
        /// </summary>
        public System.Type SelectedDataType {
            // Null when the native-type button is checked. Short maps to Int16 and Long to Int64.
            get { return this.GetSelectedDataType(); }
        }
        /// <summary>
        /// Null until the first ERROR call. Later errors overwrite the same instance, so use Clone
        /// to keep a snapshot.
        /// </summary>
        public cLastError LastError { get { return this.m_lastError; } }
        public bool ButtonOKVisible { get { return this.btnOK.Visible; } set { this.btnOK.Visible = value; } }
        public bool ButtonCancelVisible { get { return this.btnCancel.Visible; } set { this.btnCancel.Visible = value; } }
        public bool GroupItemTypeVisible { get { return this.grpDataType.Visible; } set { this.grpDataType.Visible = value; } }
        public bool GroupItemTypeEnabled { get { return this.grpDataType.Enabled; } set { this.grpDataType.Enabled = value; } }

        public cTranslator m_translator;
        /// <summary>
        /// Set by the radio-button handlers. It starts as NativeType, the enum's first value, which
        /// matches the initially checked button.
        /// </summary>
        public DataType ItemDataType;
        private bool m_ignoreCheckboxCheckedEvent = false;
        /// <summary>
        /// Last dictionary handed to Translate.
        /// </summary>
        private Dictionary<string, string> m_dicTranslations;
        /// <summary>
        /// Maps a TreeNode to the List&lt;string&gt; of item names found below it. It is created on
        /// first use and stays null until a browse returns an item.
        /// </summary>
        private System.Collections.Hashtable m_hashItemNodes;
        /// <summary>
        /// The open session. Each RefreshTreeView releases it through DisposeOPC and then creates a
        /// new one.
        /// </summary>
        private Softing.OPCToolbox.Client.DaSession m_daSession;
        private Softing.OPCToolbox.Client.DaSubscription m_daSubscription;
        private Softing.OPCToolbox.Client.DaItem m_daItem;
        /// <summary>
        /// Options for Connect, built fresh on each refresh with ExecutionContext 0.
        /// </summary>
        private Softing.OPCToolbox.Client.ExecutionOptions m_exOps;
        private cLastError m_lastError;

        /// <summary>
        /// Class for last exception
        /// </summary>
        public class cLastError {
            public string ErrorMessage;
            public string FunctionName;
            /// <summary>
            /// Stays None until the constructor sets a real type.
            /// </summary>
            public ErrorType ErrType = ErrorType.None;


            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="_errorMessage"></param>
            /// <param name="_functionName"></param>
            /// <param name="_errType"></param>
            public cLastError(string _errorMessage, string _functionName, ErrorType _errType) {
                this.ErrorMessage = _errorMessage;
                this.FunctionName = _functionName;
                this.ErrType = _errType;
            }

            public cLastError Clone() {
                // A memberwise copy is an independent snapshot, because every field is a string or
                // an enum value.
                return (cLastError)base.MemberwiseClone();
            }
        }
        /// <summary>
        /// EventSelected Event Arguments
        /// </summary>
        public class EventArgs_EventSelectedItem : EventArgs {
            public string ItemName;
            /// <summary>
            /// Null means the native type was chosen.
            /// </summary>
            public System.Type DataType;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="selectedItemName">string with selected Item name</param>
            public EventArgs_EventSelectedItem(string selectedItemName) {
                // Leaves DataType null, which callers read as the native type.
                this.ItemName = selectedItemName;
            }

            public EventArgs_EventSelectedItem(string selectedItemName, System.Type selectedDataType) {
                this.ItemName = selectedItemName;
                this.DataType = selectedDataType;
            }
        }
        /// <summary>
        /// EventError Event Arguments
        /// </summary>
        public class EventArgs_EventError : EventArgs {
            /// <summary>
            /// Null when ERROR was called without an exception.
            /// </summary>
            public Exception Error;
            public string FunctionName;
            public ErrorType ErrType = ErrorType.None;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="_error">Exception</param>
            /// <param name="_functionName">string with function name</param>
            /// <param name="_errType"></param>
            public EventArgs_EventError(Exception _error, string _functionName, ErrorType _errType) {
                this.Error = _error;
                this.FunctionName = _functionName;
                this.ErrType = _errType;
            }
            /// <summary>
            /// Leaves Error and FunctionName null and ErrType as None.
            /// </summary>
            public EventArgs_EventError() { }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Releases only the designer container; the OPC session and its objects are released
            // separately by DisposeOPC.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Mandatory method for designer support - do not change the content.
        /// </summary>
        private void InitializeComponent() {
            this.lblAccessPath = new System.Windows.Forms.Label();
            this.txtAccessPath = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblItemName = new System.Windows.Forms.Label();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.tvItem = new System.Windows.Forms.TreeView();
            this.lstProperties = new System.Windows.Forms.ListBox();
            this.grpDataType = new System.Windows.Forms.GroupBox();
            this.radBtnString = new System.Windows.Forms.RadioButton();
            this.radBtnDouble = new System.Windows.Forms.RadioButton();
            this.radBtnLong = new System.Windows.Forms.RadioButton();
            this.radBtnShort = new System.Windows.Forms.RadioButton();
            this.radBtnBool = new System.Windows.Forms.RadioButton();
            this.radBtnUseNativeType = new System.Windows.Forms.RadioButton();
            this.lblItemSelection = new System.Windows.Forms.Label();
            this.chkShowCompatibleOnly = new System.Windows.Forms.CheckBox();
            this.grpDataType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAccessPath
            // 
            this.lblAccessPath.AutoSize = true;
            this.lblAccessPath.Location = new System.Drawing.Point(7, 12);
            this.lblAccessPath.Name = "lblAccessPath";
            this.lblAccessPath.Size = new System.Drawing.Size(71, 13);
            this.lblAccessPath.TabIndex = 2;
            this.lblAccessPath.Text = "~AccessPath";
            // 
            // txtAccessPath
            // 
            this.txtAccessPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccessPath.Enabled = false;
            this.txtAccessPath.Location = new System.Drawing.Point(90, 8);
            this.txtAccessPath.Multiline = true;
            this.txtAccessPath.Name = "txtAccessPath";
            this.txtAccessPath.Size = new System.Drawing.Size(301, 22);
            this.txtAccessPath.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(316, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "~Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(230, 328);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "~OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(7, 46);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(62, 13);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "~ItemName";
            // 
            // txtItemName
            // 
            this.txtItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemName.Location = new System.Drawing.Point(90, 43);
            this.txtItemName.Multiline = true;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(301, 22);
            this.txtItemName.TabIndex = 1;
            this.txtItemName.TextChanged += new System.EventHandler(this.txtItemName_TextChanged);
            // 
            // tvItem
            // 
            this.tvItem.HideSelection = false;
            this.tvItem.Location = new System.Drawing.Point(10, 101);
            this.tvItem.Name = "tvItem";
            this.tvItem.Size = new System.Drawing.Size(235, 134);
            this.tvItem.TabIndex = 5;
            this.tvItem.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvItem_BeforeCollapse);
            this.tvItem.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewBeforeExpand);
            this.tvItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvItem_AfterSelect);
            // 
            // lstProperties
            // 
            this.lstProperties.FormattingEnabled = true;
            this.lstProperties.Location = new System.Drawing.Point(246, 101);
            this.lstProperties.Name = "lstProperties";
            this.lstProperties.Size = new System.Drawing.Size(145, 134);
            this.lstProperties.Sorted = true;
            this.lstProperties.TabIndex = 6;
            this.lstProperties.SelectedIndexChanged += new System.EventHandler(this.lstProperties_SelectedIndexChanged);
            this.lstProperties.DoubleClick += new System.EventHandler(this.lstProperties_DoubleClick);
            // 
            // grpDataType
            // 
            this.grpDataType.Controls.Add(this.radBtnString);
            this.grpDataType.Controls.Add(this.radBtnDouble);
            this.grpDataType.Controls.Add(this.radBtnLong);
            this.grpDataType.Controls.Add(this.radBtnShort);
            this.grpDataType.Controls.Add(this.radBtnBool);
            this.grpDataType.Controls.Add(this.radBtnUseNativeType);
            this.grpDataType.Location = new System.Drawing.Point(10, 242);
            this.grpDataType.Name = "grpDataType";
            this.grpDataType.Size = new System.Drawing.Size(381, 76);
            this.grpDataType.TabIndex = 7;
            this.grpDataType.TabStop = false;
            this.grpDataType.Text = "~DataType";
            // 
            // radBtnString
            // 
            this.radBtnString.AutoSize = true;
            this.radBtnString.Location = new System.Drawing.Point(204, 50);
            this.radBtnString.Name = "radBtnString";
            this.radBtnString.Size = new System.Drawing.Size(59, 17);
            this.radBtnString.TabIndex = 5;
            this.radBtnString.Text = "~String";
            this.radBtnString.UseVisualStyleBackColor = true;
            this.radBtnString.CheckedChanged += new System.EventHandler(this.radBtnString_CheckedChanged);
            // 
            // radBtnDouble
            // 
            this.radBtnDouble.AutoSize = true;
            this.radBtnDouble.Location = new System.Drawing.Point(204, 33);
            this.radBtnDouble.Name = "radBtnDouble";
            this.radBtnDouble.Size = new System.Drawing.Size(66, 17);
            this.radBtnDouble.TabIndex = 4;
            this.radBtnDouble.Text = "~Double";
            this.radBtnDouble.UseVisualStyleBackColor = true;
            this.radBtnDouble.CheckedChanged += new System.EventHandler(this.radBtnDouble_CheckedChanged);
            // 
            // radBtnLong
            // 
            this.radBtnLong.AutoSize = true;
            this.radBtnLong.Location = new System.Drawing.Point(204, 16);
            this.radBtnLong.Name = "radBtnLong";
            this.radBtnLong.Size = new System.Drawing.Size(56, 17);
            this.radBtnLong.TabIndex = 3;
            this.radBtnLong.Text = "~Long";
            this.radBtnLong.UseVisualStyleBackColor = true;
            this.radBtnLong.CheckedChanged += new System.EventHandler(this.radBtnLong_CheckedChanged);
            // 
            // radBtnShort
            // 
            this.radBtnShort.AutoSize = true;
            this.radBtnShort.Location = new System.Drawing.Point(10, 50);
            this.radBtnShort.Name = "radBtnShort";
            this.radBtnShort.Size = new System.Drawing.Size(57, 17);
            this.radBtnShort.TabIndex = 2;
            this.radBtnShort.Text = "~Short";
            this.radBtnShort.UseVisualStyleBackColor = true;
            this.radBtnShort.CheckedChanged += new System.EventHandler(this.radBtnShort_CheckedChanged);
            // 
            // radBtnBool
            // 
            this.radBtnBool.AutoSize = true;
            this.radBtnBool.Location = new System.Drawing.Point(10, 33);
            this.radBtnBool.Name = "radBtnBool";
            this.radBtnBool.Size = new System.Drawing.Size(53, 17);
            this.radBtnBool.TabIndex = 1;
            this.radBtnBool.Text = "~Bool";
            this.radBtnBool.UseVisualStyleBackColor = true;
            this.radBtnBool.CheckedChanged += new System.EventHandler(this.radBtnBool_CheckedChanged);
            // 
            // radBtnUseNativeType
            // 
            this.radBtnUseNativeType.AutoSize = true;
            this.radBtnUseNativeType.Checked = true;
            this.radBtnUseNativeType.Location = new System.Drawing.Point(10, 16);
            this.radBtnUseNativeType.Name = "radBtnUseNativeType";
            this.radBtnUseNativeType.Size = new System.Drawing.Size(106, 17);
            this.radBtnUseNativeType.TabIndex = 0;
            this.radBtnUseNativeType.TabStop = true;
            this.radBtnUseNativeType.Text = "~UseNativeType";
            this.radBtnUseNativeType.UseVisualStyleBackColor = true;
            this.radBtnUseNativeType.CheckedChanged += new System.EventHandler(this.radBtnUseNativeType_CheckedChanged);
            // 
            // lblItemSelection
            // 
            this.lblItemSelection.AutoSize = true;
            this.lblItemSelection.Location = new System.Drawing.Point(7, 85);
            this.lblItemSelection.Name = "lblItemSelection";
            this.lblItemSelection.Size = new System.Drawing.Size(78, 13);
            this.lblItemSelection.TabIndex = 4;
            this.lblItemSelection.Text = "~ItemSelection";
            // 
            // chkShowCompatibleOnly
            // 
            this.chkShowCompatibleOnly.AutoSize = true;
            this.chkShowCompatibleOnly.Checked = true;
            this.chkShowCompatibleOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowCompatibleOnly.Location = new System.Drawing.Point(246, 78);
            this.chkShowCompatibleOnly.Name = "chkShowCompatibleOnly";
            this.chkShowCompatibleOnly.Size = new System.Drawing.Size(158, 17);
            this.chkShowCompatibleOnly.TabIndex = 10;
            this.chkShowCompatibleOnly.Text = "~ShowCompatibleItemsOnly";
            this.chkShowCompatibleOnly.UseVisualStyleBackColor = true;
            this.chkShowCompatibleOnly.CheckedChanged += new System.EventHandler(this.chkShowIncompatible_CheckedChanged);
            // 
            // OPCDAItemSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkShowCompatibleOnly);
            this.Controls.Add(this.lblItemSelection);
            this.Controls.Add(this.grpDataType);
            this.Controls.Add(this.lstProperties);
            this.Controls.Add(this.tvItem);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.txtItemName);
            this.Controls.Add(this.lblAccessPath);
            this.Controls.Add(this.txtAccessPath);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "OPCDAItemSearchControl";
            this.Size = new System.Drawing.Size(402, 359);
            this.Load += new System.EventHandler(this.OPCDAItemSearchControl_Load);
            this.grpDataType.ResumeLayout(false);
            this.grpDataType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Handler when user control is loaded
        /// </summary>
        /// <param name="sender">sender Object</param>
        /// <param name="e">sender Arguments</param>
        private void OPCDAItemSearchControl_Load(object sender, EventArgs e) {
            // The order matters: the browse filter must be set before RefreshTreeView, because
            // every browse reads m_accessRights.
            try {
                if(!this.ShowWriteableItems)
                    this.chkShowCompatibleOnly.Enabled = false;
                this.SetAccessRights();
                this.RefreshTreeView(this.ServerURL);
                // Shows the shortened server address in the read-only access-path box.
                this.txtAccessPath.Text = cDAServer.GetShortServerUrl(ServerURL, false);
            }
            catch(Exception ex) {
                this.ERROR(ex, "OPCDAServerSearchControl_Load", ErrorType.ClassLoad);
            }
        }

        /// <summary>
        /// Handler for tree view item selection
        /// </summary>
        /// <param name="sender">sender Object</param>
        /// <param name="e">sender Event</param>
        private void tvItem_AfterSelect(object sender, TreeViewEventArgs e) {
            // The list is cleared first so that a node with no collected items leaves it empty.
            try {
                // Clear Properties 
                this.lstProperties.Items.Clear();

                // Insert Properties from selected node
                if(e.Node != null && this.m_hashItemNodes != null && this.m_hashItemNodes.ContainsKey(e.Node)) {
                    // The names were stored when the node's parent was expanded (or at refresh
                    // time, for Root).
                    List<string> prop = (List<string>)this.m_hashItemNodes[e.Node];
                    if(prop != null) {
                        foreach(string s in prop)
                            this.lstProperties.Items.Add(s);
                    }
                }
            }
            catch(Exception ex) {
                this.ERROR(ex, "tvItem_AfterSelect", ErrorType.Other);
            }
        }

        /// <summary>
        /// Refresh treeView
        /// </summary>
        /// <param name="urlServer">string with server url</param>
        private void RefreshTreeView(string urlServer) {
            #region Testing client version
            try {
                // Releases any earlier session first, so that repeated refreshes (for example from
                // the checkbox) do not leave sessions open.
                this.DisposeOPC();
                this.m_exOps = new Softing.OPCToolbox.Client.ExecutionOptions();
                this.m_exOps.ExecutionContext = 0;

                // Activates the toolbox's DA client feature; this must happen before any session
                // is created.
                Softing.OPCToolbox.Client.Application.Instance.Activate(Softing.OPCToolbox.EnumFeature.DA_CLIENT, "<SOFTING_LICENSE_KEY>");
                this.m_daSession = new Softing.OPCToolbox.Client.DaSession(urlServer);
            
                this.m_daSession.ForcedOpcSpecification = Softing.OPCToolbox.EnumOPCSpecification.DA30;
                this.m_daSession.Connect(true, false, this.m_exOps);

                // The old tree is cleared only after Connect has returned. If Connect throws, the
                // catch reports the error and the previous nodes stay visible.
                this.tvItem.Nodes.Clear();
                this.lstProperties.Items.Clear();

                // Root Node
                TreeNode root = new TreeNode(this.treeNodeNameRoot, 0, 0);
                // An element of type BRANCH with empty names, bound to the new session. Browsing
                // from it lists the server's top level, and it becomes the Tag of the Root node.
                Softing.OPCToolbox.Client.DaAddressSpaceElement tmp = new Softing.OPCToolbox.Client.DaAddressSpaceElement(
                    Softing.OPCToolbox.Client.EnumAddressSpaceElementType.BRANCH, string.Empty, 
                    string.Empty, string.Empty, IntPtr.Zero, (Softing.OPCToolbox.Client.DaSession)null);
                tmp.Session = this.m_daSession;
                root.Tag = tmp;
                this.tvItem.Nodes.Add(root);

                Softing.OPCToolbox.Client.DaAddressSpaceElement[] addressSpaceElement = null;
                Softing.OPCToolbox.Client.DaAddressSpaceElementBrowseOptions daAddresSpaceBrosweOpt = new Softing.OPCToolbox.Client.DaAddressSpaceElementBrowseOptions();

                // Fill root node - branches
                daAddresSpaceBrosweOpt.ElementTypeFilter = Softing.OPCToolbox.Client.EnumAddressSpaceElementType.BRANCH;
                daAddresSpaceBrosweOpt.AccessRightsFilter = this.m_accessRights;

                // Branches get image index 1. Each one keeps its address-space element in Tag so
                // that it can be browsed later when expanded.
                if(Softing.OPCToolbox.ResultCode.SUCCEEDED(tmp.Browse(daAddresSpaceBrosweOpt, out addressSpaceElement, this.m_executionOptions)) && (addressSpaceElement != null)) {
                    for(int i = 0; i < addressSpaceElement.Length; i++) {
                        TreeNode node = new TreeNode(addressSpaceElement[i].Name, 1, 1);
                        node.Tag = addressSpaceElement[i];
                        root.Nodes.Add(node);
                    }
                }
                addressSpaceElement = null;

                // Fill root node - items
                daAddresSpaceBrosweOpt.ElementTypeFilter = Softing.OPCToolbox.Client.EnumAddressSpaceElementType.LEAF;
                daAddresSpaceBrosweOpt.AccessRightsFilter = this.m_accessRights;

                if(Softing.OPCToolbox.ResultCode.SUCCEEDED(tmp.Browse(daAddresSpaceBrosweOpt, out addressSpaceElement, this.m_executionOptions)) && (addressSpaceElement != null)) {
                    for(int i = 0; i < addressSpaceElement.Length; i++) {
                        TreeNode node = new TreeNode(
                            addressSpaceElement[i].Name, 2, 2);
                        node.Tag = addressSpaceElement[i];
                        // Leaves that are not items are shown as nodes with image 2; item leaves
                        // are only recorded as names under the root key.
                        if(!addressSpaceElement[i].IsItem)
                            root.Nodes.Add(node);
                        else {
                            if(this.m_hashItemNodes == null)
                                this.m_hashItemNodes = new System.Collections.Hashtable();
                            // Root's list is created on the first item found, so a server with no
                            // top-level items leaves Root without an entry.
                            if(!this.m_hashItemNodes.ContainsKey(root))
                                this.m_hashItemNodes.Add(root, new List<string>());
                            ((List<string>)this.m_hashItemNodes[root]).Add(addressSpaceElement[i].Name);
                        }
                    }
                }

                // Fill Properties if needed
                Softing.OPCToolbox.Client.DaProperty[] dProperty = null;

                this.m_propertyGetOptions.WhatPropertyData = Softing.OPCToolbox.Client.EnumPropertyData.NONE;
                if(Softing.OPCToolbox.ResultCode.SUCCEEDED(tmp.GetDaProperties(this.m_propertyGetOptions, out dProperty, this.m_executionOptions)) && (dProperty != null)) {
                    for(int i = 0; i < dProperty.Length; i++) {
                        TreeNode node = new TreeNode(dProperty[i].Name, 3, 3);
                        // Only properties with Id of at least 100 become nodes, with image 3. They
                        // carry no Tag, so expansion never browses below them.
                        if(dProperty[i].Id >= 100) root.Nodes.Add(node);
                    }
                }

                // Expanding Root raises BeforeExpand, which browses one level below each top-level
                // child.
                if(this.tvItem.Nodes.Count > 0)
                    this.tvItem.Nodes[0].Expand();

                try {
                    // Preselect from predefined string
                    if(this.tvItem.Nodes.Count > 0) {
                        // The text box wins over PreselectedItemPath, so a refresh triggered by
                        // the checkbox keeps the path the user already has.
                        string preselectedItemPath = string.IsNullOrEmpty(this.SelectedItemPath) ? this.PreselectedItemPath : this.SelectedItemPath;
                        if(!string.IsNullOrEmpty(preselectedItemPath)) this.SetSelectedItemPath(preselectedItemPath);
                    }
                }
                catch(Exception exi) {
                    this.ERROR(exi, "RefreshTreeView_NodeExpand", ErrorType.OPCTask);
                }

                // The OK button is enabled only while a list entry is selected.
                this.UpdateControls();
            }
            catch(Exception ex) {
                this.ERROR(ex, "RefreshTreeView", ErrorType.OPCTask);
            }
            #endregion
        }

        /// <summary>
        /// Handler called before a node is expanded
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">Contains the event data</param>
        private void TreeViewBeforeExpand(object sender, TreeViewCancelEventArgs e) {
            #region Testing
            // Loads one level ahead: for each direct child of the expanding node it rebuilds that
            // child's children and item list. This lets those children show an expand mark when
            // they have contents. Each expansion discards and rebuilds those grandchildren.
            try {
                this.tvItem.Cursor = Cursors.WaitCursor;

                foreach(TreeNode node in e.Node.Nodes) {
                    this.m_propertyGetOptions.WhatPropertyData = Softing.OPCToolbox.Client.EnumPropertyData.NONE;
                    Softing.OPCToolbox.Client.DaAddressSpaceElement[] daAddresSpaceElement = null;

                    node.Nodes.Clear();
                    if(this.m_hashItemNodes != null)
                        this.m_hashItemNodes.Remove(node);

                    // Property nodes have no Tag and are skipped, so they never get children.
                    if(node.Tag is Softing.OPCToolbox.Client.DaAddressSpaceElement) {
                        Softing.OPCToolbox.Client.DaAddressSpaceElement root = (Softing.OPCToolbox.Client.DaAddressSpaceElement)node.Tag;
                        Softing.OPCToolbox.Client.DaAddressSpaceElementBrowseOptions daAddresSpaceBrosweOpt = new Softing.OPCToolbox.Client.DaAddressSpaceElementBrowseOptions();
                        daAddresSpaceBrosweOpt.AccessRightsFilter = this.m_accessRights;

                        // Fill root node - branches
                        daAddresSpaceBrosweOpt.ElementTypeFilter = Softing.OPCToolbox.Client.EnumAddressSpaceElementType.BRANCH;
                        if(Softing.OPCToolbox.ResultCode.SUCCEEDED(root.Browse(daAddresSpaceBrosweOpt, out daAddresSpaceElement, this.m_executionOptions)) && (daAddresSpaceElement != null)) {
                            for(int i = 0; i < daAddresSpaceElement.Length; i++) {
                                TreeNode cnode = new TreeNode(daAddresSpaceElement[i].Name, 1, 1);
                                cnode.Tag = daAddresSpaceElement[i];
                                node.Nodes.Add(cnode);
                            }
                        }

                        daAddresSpaceElement = null;

                        // Fill root node - items
                        daAddresSpaceBrosweOpt.ElementTypeFilter = Softing.OPCToolbox.Client.EnumAddressSpaceElementType.LEAF;
                        daAddresSpaceBrosweOpt.AccessRightsFilter = this.m_accessRights;
                        if(Softing.OPCToolbox.ResultCode.SUCCEEDED(root.Browse(daAddresSpaceBrosweOpt, out daAddresSpaceElement, this.m_executionOptions)) && (daAddresSpaceElement != null)) {
                            for(int i = 0; i < daAddresSpaceElement.Length; i++) {
                                TreeNode cnode = new TreeNode(daAddresSpaceElement[i].Name, 2, 2);
                                cnode.Tag = daAddresSpaceElement[i];
                                if(!daAddresSpaceElement[i].IsItem)
                                    node.Nodes.Add(cnode);
                                else {
                                    if(this.m_hashItemNodes == null)
                                        this.m_hashItemNodes = new System.Collections.Hashtable();

                                    // The first item found under a node creates its list; later
                                    // items append to it.
                                    if(!this.m_hashItemNodes.ContainsKey(node)) {
                                        List<string> tmp = new List<string>();
                                        tmp.Add(daAddresSpaceElement[i].Name);
                                        this.m_hashItemNodes.Add(node, tmp);
                                    }
                                    else {
                                        List<string> tmp = (List<string>)this.m_hashItemNodes[node];
                                        tmp.Add(daAddresSpaceElement[i].Name);
                                    }
                                }
                            }
                        }

                        Softing.OPCToolbox.Client.DaProperty[] dProperty = null;

                        if(Softing.OPCToolbox.ResultCode.SUCCEEDED(root.GetDaProperties(this.m_propertyGetOptions, out dProperty, this.m_executionOptions)) && (dProperty != null)) {
                            for(int i = 0; i < dProperty.Length; i++) {
                                if(dProperty[i].Id >= 100) {
                                    // Properties added at this level are labelled by Description,
                                    // whereas refresh labels the Root-level ones by Name.
                                    TreeNode cnode = new TreeNode(dProperty[i].Description, 3, 3);
                                    node.Nodes.Add(cnode);
                                }
                            }
                        }

                    }
                }

                // Restores the normal cursor after all children have been browsed.
                this.tvItem.Cursor = Cursors.Default;
            }
            catch(Exception ex) {
                this.ERROR(ex, "TreeViewBeforeExpand", ErrorType.OPCTask);
            }
            #endregion
        }
        /// <summary>
        /// Handler when tvItem is collapsing
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Sender Arguments</param>
        private void tvItem_BeforeCollapse(object sender, TreeViewCancelEventArgs e) {
            // The list shows the items of the selected node, so it is cleared only when that node
            // is the one collapsing.
            if(e.Node.IsSelected)
                this.lstProperties.Items.Clear();
        }
        /// <summary>
        /// Sets the selected ItemPath in the Tree
        /// </summary>
        /// <param name="itemPath">string with item path</param>
        public void SetSelectedItemPath(string itemPath) {
            try {
                if(string.IsNullOrEmpty(itemPath))
                    return;

                // Every element but the last names a tree node, and the last one is matched
                // against the item list. For example, "Plant.Tank1.Level" expands Plant, then
                // Tank1, and finally selects Level in the list.
                string[] pathElements = itemPath.Split(new char[] { '.' });
                if(pathElements == null || pathElements.Length < 1)
                    return;

                TreeNodeCollection lastExpandCollection = this.tvItem.Nodes;
                List<TreeNode> selectNode = new List<TreeNode>();
                // Searching starts from the tree's top collection, which holds only Root.
                // GetCorrectNode searches depth-first, so "Plant" is found among Root's
                // descendants. An element that is not found is skipped, and the next one is
                // searched in the same collection.
                for(int i = 0; i < pathElements.Length - 1; i++) {
                    string currentName = pathElements[i];
                    foreach(TreeNode node in lastExpandCollection) {
                        TreeNode retNode = this.GetCorrectNode(node, currentName);
                        if(retNode != null) {
                            selectNode.Add(retNode);
                            // Expanding a match raises BeforeExpand, which loads the level below
                            // before the next path element is searched.
                            retNode.Expand();
                            lastExpandCollection = retNode.Nodes;
                            break;
                        }
                    }
                }

                // Select last items if any
                if(selectNode != null && selectNode.Count > 0) {
                    // Every matched node is selected in turn, so the deepest one ends up selected.
                    // Its AfterSelect fills the list with that node's item names.
                    for(int i = 0; i < selectNode.Count; i++) {
                        TreeNode tnode = selectNode[i];
                        if(i < (selectNode.Count - 1)) tnode.Expand();
                        this.tvItem.SelectedNode = tnode;
                    }
                }

                // Select Property/Item
                if(this.lstProperties.Items.Count > 0) {
                    // Setting SelectedIndex raises SelectedIndexChanged, which rebuilds the path,
                    // updates the text box and raises EventSelectedItem. A one-element path
                    // selects no node and is matched against whatever the list shows.
                    for(int i = 0; i < this.lstProperties.Items.Count; i++)
                        if(this.lstProperties.Items[i].ToString() == pathElements[pathElements.Length - 1]) {
                            this.lstProperties.SelectedIndex = i;
                            break;
                        }
                }
            }
            catch(Exception ex) {
                this.ERROR(ex, "SetSelectedItemPath", ErrorType.Other);
            }
        }

        /// <summary>
        /// Search in Treeview for correct node corresponding to txt
        /// </summary>
        /// <param name="tn">TreeNode from treeview</param>
        /// <param name="txt">string with node name</param>
        /// <returns>On success returns TreeNode with correct node, otherwise null</returns>
        private TreeNode GetCorrectNode(TreeNode tn, string txt) {
            // Returns the first node, in preorder, whose text equals txt. Only nodes already
            // created are reached, so levels that have not been loaded yet are not searched.
            try {
                if(tn != null) {
                    if(tn.Text == txt) return tn;
                    if(tn.Nodes != null && tn.Nodes.Count > 0) {
                        foreach(TreeNode subNode in tn.Nodes) {
                            TreeNode retNode = this.GetCorrectNode(subNode, txt);
                            if(retNode != null) return retNode;
                        }
                    }
                }
            }
            catch(Exception ex) {
                this.ERROR(ex, "GetCorrectNode", ErrorType.Other);
            }

            return null;
        }

        /// <summary>
        /// Handler when selection in ListBox changed
        /// </summary>
        /// <param name="sender">sender Object</param>
        /// <param name="e">sender Event</param>
        private void lstProperties_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Index -1 means nothing is selected, for example right after the list was
                // cleared.
                if(this.lstProperties.SelectedIndex > -1) {

                    string itemName = this.lstProperties.SelectedItem.ToString();

                    // Fill fullname and txtSelectedName
                    TreeNode node = this.tvItem.SelectedNode;
                    // Walks up from the selected node, prepending each node's text until the
                    // parent is Root or there is none. For example, "Level" under Tank1 under
                    // Plant gives "Tank1.Level", then "Plant.Tank1.Level", and the walk stops
                    // because Plant's parent is Root. A name listed under Root itself stays
                    // "Level".
                    do {
                        if(node.Parent != null)
                            itemName = node.Text + "." + itemName;
                        if(node.Parent != null && node.Parent.Text != this.treeNodeNameRoot) {
                            node = node.Parent;
                        }
                        else break;
                    } while(true);

                    this.txtItemName.Text = itemName;
                    this.SelectedItemPath = itemName;

                    // Taken from the radio buttons at selection time. It is null when the native
                    // type is chosen.
                    System.Type dataType = this.GetSelectedDataType();
                    // Callback
                    if(this.EventSelectedItem != null)
                        this.EventSelectedItem(this, new EventArgs_EventSelectedItem(itemName, dataType));
                }
            }
            catch(Exception ex) {
                this.ERROR(ex, "lstProperties_SelectedIndexChanged", ErrorType.Other);
            }
            // Runs even after an error, so the OK button always reflects whether a list entry is
            // selected.
            UpdateControls();
        }
        /// <summary>
        /// Sets Access Rights in Field m_accessRights
        /// </summary>
        private void SetAccessRights() {
            try {
                // The result is used as AccessRightsFilter by both the refresh and the expansion
                // browsing.
                if(this.ShowWriteableItems)
                    this.m_accessRights = Softing.OPCToolbox.EnumAccessRights.WRITEABLE;
                else
                    this.m_accessRights = Softing.OPCToolbox.EnumAccessRights.READABLE;
            }
            catch(Exception ex) {
                this.ERROR(ex, "SetAccessRights", ErrorType.Other);
            }
        }

        /// <summary>
        /// Gets the curretly selected data type
        /// </summary>
        /// <returns>Returns the currently selected data type</returns>
        private System.Type GetSelectedDataType() {
            System.Type type = null;
            try {
                // The group box allows at most one checked button. If none is checked, or the
                // native-type button is checked, the result is null.
                RadioButton[] radioButton = new RadioButton[] { this.radBtnBool, this.radBtnDouble, this.radBtnLong, this.radBtnShort, this.radBtnString, this.radBtnUseNativeType };
                foreach(RadioButton rb in radioButton)
                    if(rb.Checked) {
                        if(rb == this.radBtnBool) type = typeof(bool);
                        if(rb == this.radBtnDouble) type = typeof(double);
                        if(rb == this.radBtnLong) type = typeof(Int64);
                        if(rb == this.radBtnShort) type = typeof(Int16);
                        if(rb == this.radBtnString) type = typeof(string);
                        if(rb == this.radBtnUseNativeType) type = null;
                    }
            }
            catch(Exception ex) {
                this.ERROR(ex, "GetSelectedDataType", ErrorType.Other);
            }
            return type;
        }

        #region Handler
        /// <summary>
        /// Hanndler when item is edited
        /// </summary>
        /// <param name="sender">sender Object</param>
        /// <param name="e">sender Event</param>
        private void txtItemName_TextChanged(object sender, EventArgs e) => this.SelectedItemPath = this.txtItemName.Text;
        #endregion

        #region Language
        /// <summary>
        /// Changes language of the control using the given translations
        /// </summary>
        /// <param name="dicTrans">Dictionary with translated strings</param>
        public void Translate(Dictionary<string, string> dicTrans) {
            // Keeps the dictionary so that it can be reused, then lets cTranslator apply it to
            // this control.
            this.m_translator = new cTranslator(dicTrans);
            if(this.m_translator != null) {
                this.m_dicTranslations = dicTrans;
                this.m_translator.Translate(this);
            }
        }
        /// <summary>
        /// Builds the Translation Dictionary
        /// </summary>
        /// <returns>Retruns a Dictionary with translated strings, null on error</returns>
        public Dictionary<string, string> GetTranslationDictionary() {
            Dictionary<string, string> dic = null;
            try {
                // The dictionary is assigned before the adds, so a failing Add is reported through
                // ERROR and a partly filled dictionary is returned rather than null. Keys must
                // match the "~" texts set in InitializeComponent.
                dic = new Dictionary<string, string>();
                dic.Add("~AccessPath", "Zugriffspfad");
                dic.Add("~ItemName", "Item-Name");
                dic.Add("~ItemSelection", "Wählen Sie das Item");
                dic.Add("~ShowCompatibleItemsOnly", "Zeige nur kompatible Items");
                dic.Add("~OK", "OK");
                dic.Add("~Cancel", "Cancel");
                dic.Add("~DataType", "Datentyp");
                dic.Add("~UseNativeType", "Use native type");
                dic.Add("~Bool", "Bool");
                dic.Add("~Short", "Short");
                dic.Add("~Long", "Long");
                dic.Add("~Double", "Double");
                dic.Add("~String", "String");
            }
            catch(Exception ex) {
                this.ERROR(ex, "GetTranslationDictionary", ErrorType.Translator);
            }
            return dic;
        }
        #endregion

        #region Handling of Dispose()
        /// <summary>
        ///  Dispose and clean up objects
        /// </summary>
        public void DisposeOPC() {
            try {

                // Tears down in dependency order: subscription, item, subscription removal from
                // the session, then the session itself. Each removal has its own empty catch, so
                // one failing step does not skip the later ones.
                if(this.m_daSubscription != null && this.m_daSubscription.CurrentState != Softing.OPCToolbox.Client.EnumObjectState.DISCONNECTED) this.m_daSubscription.Disconnect(new Softing.OPCToolbox.Client.ExecutionOptions());
                if(this.m_daItem != null) {
                    try { this.m_daSubscription.RemoveDaItem(this.m_daItem); } catch { }
                    this.m_daItem = null;
                }
                try {
                    if(this.m_daSession != null && this.m_daSubscription != null) this.m_daSession.RemoveDaSubscription(this.m_daSubscription);
                } catch { }
                this.m_daSubscription = null;

                // A session already in the DISCONNECTED state keeps its reference here; the next
                // RefreshTreeView overwrites it anyway.
                if(this.m_daSession != null && this.m_daSession.CurrentState != Softing.OPCToolbox.Client.EnumObjectState.DISCONNECTED) {
                    this.m_daSession.Disconnect(new Softing.OPCToolbox.Client.ExecutionOptions());
                    try { if(this.m_daSession != null) Softing.OPCToolbox.Client.Application.Instance.RemoveDaSession(this.m_daSession); } catch { }
                    this.m_daSession = null;
                }
                this.m_exOps = null;            
            }
            catch(Exception ex) {
                this.ERROR(ex, "Dispose()", ErrorType.ClassDispose);
            }
        }
        #endregion

        #region Error Handling
        public void ERROR(Exception ex, string functionName, ErrorType errType) {
            try {
                // The message stays null when no exception was passed.
                string err = null;
                if(ex != null) err = ex.Message;
                // The first error creates the record and later errors overwrite it in place.
                if(this.m_lastError == null) this.m_lastError = new cLastError(err, functionName, errType);
                else {
                    this.m_lastError.ErrorMessage = err;
                    this.m_lastError.ErrType = errType;
                    this.m_lastError.FunctionName = functionName;
                }

                // Callback
                if(this.EventError != null)
                    this.EventError(null, new EventArgs_EventError(ex, functionName, errType));
            }
            catch(Exception exi) {
                // A handler that throws falls back to a message box, so error reporting never
                // raises.
                MessageBox.Show("Error-Handling" + Environment.NewLine + Environment.NewLine + exi.Message, MSGBOXTITEL);
            }
        }
        #endregion

        /// <summary>
        /// Each radio handler records its matching DataType in ItemDataType, while
        /// GetSelectedDataType reads the buttons directly.
        /// </summary>
        private void radBtnUseNativeType_CheckedChanged(object sender, EventArgs e) {
            this.ItemDataType = DataType.NativeType;
        }

        private void radBtnBool_CheckedChanged(object sender, EventArgs e) {
            this.ItemDataType = DataType.Bool;
        }

        private void radBtnShort_CheckedChanged(object sender, EventArgs e) {
            this.ItemDataType = DataType.Short;
        }

        private void radBtnLong_CheckedChanged(object sender, EventArgs e) {
            this.ItemDataType = DataType.Long;
        }

        private void radBtnDouble_CheckedChanged(object sender, EventArgs e) {
            this.ItemDataType = DataType.Double;
        }

        private void radBtnString_CheckedChanged(object sender, EventArgs e) {
            this.ItemDataType = DataType.String;
        }

        private void lstProperties_DoubleClick(object sender, EventArgs e) {
            // Double-clicking a name acts as OK. The first click already selected the name, which
            // enabled the button through UpdateControls. PerformClick has no effect while the
            // button is hidden or disabled.
            this.btnOK.PerformClick();
        }

        private void chkShowIncompatible_CheckedChanged(object sender, EventArgs e) {
            // Flips the flag instead of reading the checkbox state, then applies the new filter
            // and rebuilds the whole tree.
            this.ShowWriteableItems = !this.ShowWriteableItems;
            this.SetAccessRights();
            this.RefreshTreeView(this.ServerURL);

        }

        private void UpdateControls() {
            this.btnOK.Enabled = this.lstProperties.SelectedItems.Count > 0;
        }

        /// <summary>
        /// The radio handlers use only NativeType, Bool, Short, Long, Double and String.
        /// </summary>
        public enum DataType {
            NativeType,
            SByte,
            Int16,
            Int32,
            Int64,
            Byte,
            UInt16,
            UInt32,
            UInt64,
            Single,
            Double,
            String,
            Bool,
            DateTime,
            Decimal,
            Short,
            Long
        }

        /// <summary>
        /// Enum for Status for error handling
        /// </summary>
        public enum ErrorType {
            OPCTask,
            Translator,
            ClassInitialisation,
            ClassLoad,
            ClassDispose,
            Other,
            /// <summary>
            /// Default for error records that have not yet been given a type.
            /// </summary>
            None
        }
    }
}
