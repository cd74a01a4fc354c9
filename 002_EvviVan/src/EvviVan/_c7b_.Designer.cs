using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace EvviVan {
    public partial class _c7b_ {
        private IContainer components = null;
        private ComboBox comboBoxLayer;
        private Label label3;
        private LineCtrls._c200_ colorControl;
        private Label label1;
        private LineCtrls.LineStyleControl lineStyleControl;
        private Label label2;
        private Label labelLineWidth;
        private LineCtrls._c203_ thicknessControl;
        public Button ButtonApply;
        public Button ButtonCancel;
        public Button ButtonOK;
        public Button _f29_;
        private TabControl tabControl;
        private TabPage tabPageDrawing;
        private TabPage tabPageUser;
        public DataGridView _f9ed_;
        private DataGridViewTextBoxColumn columnUserAttribute;
        private DataGridViewTextBoxColumn columnUserValue;
        private DataGridViewCheckBoxColumn columnUserDisplay;
        private DataGridViewTextBoxColumn columnUserComment;
        private ToolStrip toolStripUser;
        private ToolStripButton toolStripButtonUserCut;
        private ToolStripButton toolStripButtonUserCopy;
        private ToolStripButton toolStripButtonUserPaste;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonUserDelete;
        private TabPage tabPageCatalog;
        private ToolStrip toolStripDKI;
        public DataGridView _f9e7_;
        private ToolStripButton toolStripButtonDKICut;
        private ToolStripButton toolStripButtonDKICopy;
        private ToolStripButton toolStripButtonDKIPaste;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonDKIDelete;
        public DataGridView _f9eb_;
        private DataGridViewTextBoxColumn columnDKIAttribute;
        private DataGridViewTextBoxColumn columnDKIValue;
        private DataGridViewCheckBoxColumn columnDKIDisplay;
        private DataGridViewCheckBoxColumn columnDisplay1;
        private DataGridViewCheckBoxColumn columnDisplay2;
        private TextBox textBoxDescription;
        private Label labelDescription;
        private Button buttonFind;
        private TextBox textBoxPartNumber;
        private Label labelPartNumber;
        private CheckBox checkBoxPartsList;
        private CheckBox checkBoxShowDesignation;
        private CheckBox checkBoxDisplayUnit;
        private CheckBox checkBoxDisplayDesignation;
        private TextBox textBoxDesignation;
        private Label labelObjectId;
        private CheckBox checkBoxBridge;
        private GroupBox groupBoxBridge;
        private ComboBox comboBoxLevel;
        private Label labelLevel;
        private RadioButton radioButtonCable;
        private RadioButton radioButtonPlug;
        private Panel panelBridge;
        private TabPage tabPageIdentification;
        private TabPage tabPageParameters;
        private DsgnCtrl.DetailedDesignationControl detailedDesignationControl;
        private CheckBox checkBoxShowDescription;
        private ToolStripDropDownButton toolStripDropDownButtonTextBuffer;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonShowTranslationTable;
        private ToolStripSeparator toolStripSeparator1;
        private Button buttonReverseDirection;
        private CheckBox checkBoxDisplayVariable;
        private CheckBox checkBoxTubeList;
        private DataGridViewComboBoxColumn columnUnit;
        private DataGridViewCheckBoxColumn columnDisplay3;
        private CheckBox checkBoxStraightLine;
        private CheckBox checkBoxShowAllSettings;
        private DataGridViewTextBoxColumn Parameter;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn Range;
        private DataGridViewComboBoxColumn Unit;
        private DataGridViewCheckBoxColumn Display;
        private DataGridViewTextBoxColumn ColumnControllerLabel;
        private CheckBox checkBoxAutoDesignation;
        private TabPage tabPageErrorModel;
        private CheckBox checkBoxErrorDisplayVariable;
        private CheckBox checkBoxErrorDisplayUnit;
        private CheckBox checkBoxErrorDisplayDesignation;
        public DataGridView _fac2_;
        private DataGridViewTextBoxColumn columnErrorParameter;
        private DataGridViewTextBoxColumn columnErrorValue;
        private DataGridViewTextBoxColumn columnErrorRange;
        private DataGridViewComboBoxColumn columnErrorUnit;
        private DataGridViewCheckBoxColumn columnErrorDisplay;
        private DataGridViewTextBoxColumn columnErrorVariable;
        private LineCtrls._c201_ endCapControl;
        private LineCtrls._c201_ startCapControl;
        private Label labelEndCap;
        private Label labelStartCap;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c7b_));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.comboBoxLayer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelLineWidth = new System.Windows.Forms.Label();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this._f29_ = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageIdentification = new System.Windows.Forms.TabPage();
            this.detailedDesignationControl = new DsgnCtrl.DetailedDesignationControl();
            this.tabPageParameters = new System.Windows.Forms.TabPage();
            this.checkBoxDisplayVariable = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayUnit = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDesignation = new System.Windows.Forms.CheckBox();
            this._f9e7_ = new System.Windows.Forms.DataGridView();
            this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Display = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnControllerLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageCatalog = new System.Windows.Forms.TabPage();
            this.toolStripDKI = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonDKICut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDKICopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDKIPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDKIDelete = new System.Windows.Forms.ToolStripButton();
            this._f9eb_ = new System.Windows.Forms.DataGridView();
            this.columnDKIAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDKIValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDKIDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPageUser = new System.Windows.Forms.TabPage();
            this.toolStripUser = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonUserCut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUserPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUserDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonTextBuffer = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowTranslationTable = new System.Windows.Forms.ToolStripButton();
            this._f9ed_ = new System.Windows.Forms.DataGridView();
            this.columnUserAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUserValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUserDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnUserComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageDrawing = new System.Windows.Forms.TabPage();
            this.checkBoxStraightLine = new System.Windows.Forms.CheckBox();
            this.colorControl = new LineCtrls._c200_();
            this.lineStyleControl = new LineCtrls.LineStyleControl();
            this.thicknessControl = new LineCtrls._c203_();
            this.tabPageErrorModel = new System.Windows.Forms.TabPage();
            this.checkBoxErrorDisplayVariable = new System.Windows.Forms.CheckBox();
            this.checkBoxErrorDisplayUnit = new System.Windows.Forms.CheckBox();
            this.checkBoxErrorDisplayDesignation = new System.Windows.Forms.CheckBox();
            this._fac2_ = new System.Windows.Forms.DataGridView();
            this.columnErrorParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnErrorUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnErrorDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnErrorVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonFind = new System.Windows.Forms.Button();
            this.textBoxPartNumber = new System.Windows.Forms.TextBox();
            this.labelPartNumber = new System.Windows.Forms.Label();
            this.checkBoxPartsList = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDesignation = new System.Windows.Forms.CheckBox();
            this.textBoxDesignation = new System.Windows.Forms.TextBox();
            this.labelObjectId = new System.Windows.Forms.Label();
            this.checkBoxBridge = new System.Windows.Forms.CheckBox();
            this.groupBoxBridge = new System.Windows.Forms.GroupBox();
            this.panelBridge = new System.Windows.Forms.Panel();
            this.labelLevel = new System.Windows.Forms.Label();
            this.radioButtonCable = new System.Windows.Forms.RadioButton();
            this.comboBoxLevel = new System.Windows.Forms.ComboBox();
            this.radioButtonPlug = new System.Windows.Forms.RadioButton();
            this.checkBoxShowDescription = new System.Windows.Forms.CheckBox();
            this.buttonReverseDirection = new System.Windows.Forms.Button();
            this.checkBoxTubeList = new System.Windows.Forms.CheckBox();
            this.checkBoxShowAllSettings = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoDesignation = new System.Windows.Forms.CheckBox();
            this.columnUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnDisplay1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnDisplay2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnDisplay3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.startCapControl = new LineCtrls._c201_();
            this.endCapControl = new LineCtrls._c201_();
            this.labelEndCap = new System.Windows.Forms.Label();
            this.labelStartCap = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageIdentification.SuspendLayout();
            this.tabPageParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f9e7_)).BeginInit();
            this.tabPageCatalog.SuspendLayout();
            this.toolStripDKI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f9eb_)).BeginInit();
            this.tabPageUser.SuspendLayout();
            this.toolStripUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f9ed_)).BeginInit();
            this.tabPageDrawing.SuspendLayout();
            this.tabPageErrorModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._fac2_)).BeginInit();
            this.groupBoxBridge.SuspendLayout();
            this.panelBridge.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxLayer
            // 
            this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayer.FormattingEnabled = true;
            this.comboBoxLayer.Location = new System.Drawing.Point(98, 60);
            this.comboBoxLayer.Name = "comboBoxLayer";
            this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
            this.comboBoxLayer.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "~LabelLayer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "~LabelColor";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "~LabelLineStyle";
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.AutoSize = true;
            this.labelLineWidth.Location = new System.Drawing.Point(6, 70);
            this.labelLineWidth.Name = "labelLineWidth";
            this.labelLineWidth.Size = new System.Drawing.Size(88, 13);
            this.labelLineWidth.TabIndex = 6;
            this.labelLineWidth.Text = "~LabelLineWidth";
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(412, 486);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 10;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(ButtonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(331, 486);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 9;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(250, 486);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 8;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(ButtonOK_Click);
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(508, 486);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 28;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl.Controls.Add(this.tabPageIdentification);
            this.tabControl.Controls.Add(this.tabPageParameters);
            this.tabControl.Controls.Add(this.tabPageCatalog);
            this.tabControl.Controls.Add(this.tabPageUser);
            this.tabControl.Controls.Add(this.tabPageDrawing);
            this.tabControl.Controls.Add(this.tabPageErrorModel);
            this.tabControl.Location = new System.Drawing.Point(12, 188);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(571, 289);
            this.tabControl.TabIndex = 29;
            // 
            // tabPageIdentification
            // 
            this.tabPageIdentification.Controls.Add(this.detailedDesignationControl);
            this.tabPageIdentification.Location = new System.Drawing.Point(4, 22);
            this.tabPageIdentification.Name = "tabPageIdentification";
            this.tabPageIdentification.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIdentification.Size = new System.Drawing.Size(563, 263);
            this.tabPageIdentification.TabIndex = 3;
            this.tabPageIdentification.Text = "~TabIdentificationDetails";
            this.tabPageIdentification.UseVisualStyleBackColor = true;
            // 
            // detailedDesignationControl
            // 
            this.detailedDesignationControl.Location = new System.Drawing.Point(6, 25);
            this.detailedDesignationControl.Name = "detailedDesignationControl";
            this.detailedDesignationControl.Size = new System.Drawing.Size(534, 220);
            this.detailedDesignationControl.TabIndex = 1;
            // 
            // tabPageParameters
            // 
            this.tabPageParameters.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageParameters.Controls.Add(this.checkBoxDisplayVariable);
            this.tabPageParameters.Controls.Add(this.checkBoxDisplayUnit);
            this.tabPageParameters.Controls.Add(this.checkBoxDisplayDesignation);
            this.tabPageParameters.Controls.Add(this._f9e7_);
            this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
            this.tabPageParameters.Name = "tabPageParameters";
            this.tabPageParameters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageParameters.Size = new System.Drawing.Size(563, 263);
            this.tabPageParameters.TabIndex = 0;
            this.tabPageParameters.Text = "~TabLineParameters";
            // 
            // checkBoxDisplayVariable
            // 
            this.checkBoxDisplayVariable.AutoSize = true;
            this.checkBoxDisplayVariable.Location = new System.Drawing.Point(186, 6);
            this.checkBoxDisplayVariable.Name = "checkBoxDisplayVariable";
            this.checkBoxDisplayVariable.Size = new System.Drawing.Size(184, 17);
            this.checkBoxDisplayVariable.TabIndex = 12;
            this.checkBoxDisplayVariable.Text = "~OptionDisplayParameterVariable";
            this.checkBoxDisplayVariable.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayUnit
            // 
            this.checkBoxDisplayUnit.AutoSize = true;
            this.checkBoxDisplayUnit.Location = new System.Drawing.Point(381, 6);
            this.checkBoxDisplayUnit.Name = "checkBoxDisplayUnit";
            this.checkBoxDisplayUnit.Size = new System.Drawing.Size(117, 17);
            this.checkBoxDisplayUnit.TabIndex = 10;
            this.checkBoxDisplayUnit.Text = "~OptionDisplayUnit";
            this.checkBoxDisplayUnit.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayDesignation
            // 
            this.checkBoxDisplayDesignation.AutoSize = true;
            this.checkBoxDisplayDesignation.Location = new System.Drawing.Point(6, 6);
            this.checkBoxDisplayDesignation.Name = "checkBoxDisplayDesignation";
            this.checkBoxDisplayDesignation.Size = new System.Drawing.Size(202, 17);
            this.checkBoxDisplayDesignation.TabIndex = 9;
            this.checkBoxDisplayDesignation.Text = "~OptionDisplayParameterDesignation";
            this.checkBoxDisplayDesignation.UseVisualStyleBackColor = true;
            // 
            // _f9e7_
            // 
            this._f9e7_.AllowUserToAddRows = false;
            this._f9e7_.AllowUserToDeleteRows = false;
            this._f9e7_.AllowUserToResizeRows = false;
            this._f9e7_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._f9e7_.BackgroundColor = System.Drawing.SystemColors.Control;
            this._f9e7_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._f9e7_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._f9e7_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameter,
            this.Value,
            this.Range,
            this.Unit,
            this.Display,
            this.ColumnControllerLabel});
            this._f9e7_.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._f9e7_.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._f9e7_.Location = new System.Drawing.Point(3, 29);
            this._f9e7_.MultiSelect = false;
            this._f9e7_.Name = "_f9e7_";
            this._f9e7_.Size = new System.Drawing.Size(557, 231);
            this._f9e7_.TabIndex = 8;
            this._f9e7_.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(ParameterGrid_CellBeginEdit);
            this._f9e7_.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(ParameterGrid_CellEndEdit);
            this._f9e7_.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(ParameterGrid_CellValueChanged);
            this._f9e7_.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(ParameterGrid_EditingControlShowing);
            // 
            // Parameter
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Parameter.DefaultCellStyle = dataGridViewCellStyle4;
            this.Parameter.HeaderText = "~ColumnHeaderParameter";
            this.Parameter.Name = "Parameter";
            this.Parameter.ReadOnly = true;
            this.Parameter.Width = 157;
            // 
            // Value
            // 
            this.Value.HeaderText = "~ColumnHeaderValue";
            this.Value.Name = "Value";
            this.Value.Width = 136;
            // 
            // Range
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Range.DefaultCellStyle = dataGridViewCellStyle5;
            this.Range.HeaderText = "~ColumnHeaderRange";
            this.Range.Name = "Range";
            this.Range.ReadOnly = true;
            this.Range.Width = 141;
            // 
            // Unit
            // 
            this.Unit.HeaderText = "~ColumnHeaderUnit";
            this.Unit.Name = "Unit";
            this.Unit.Width = 109;
            // 
            // Display
            // 
            this.Display.HeaderText = "~DoDisplay";
            this.Display.Name = "Display";
            this.Display.Width = 68;
            // 
            // ColumnControllerLabel
            // 
            this.ColumnControllerLabel.HeaderText = "~ButtonVariable";
            this.ColumnControllerLabel.Name = "ColumnControllerLabel";
            this.ColumnControllerLabel.Width = 108;
            // 
            // tabPageCatalog
            // 
            this.tabPageCatalog.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageCatalog.Controls.Add(this.toolStripDKI);
            this.tabPageCatalog.Controls.Add(this._f9eb_);
            this.tabPageCatalog.Location = new System.Drawing.Point(4, 22);
            this.tabPageCatalog.Name = "tabPageCatalog";
            this.tabPageCatalog.Size = new System.Drawing.Size(563, 263);
            this.tabPageCatalog.TabIndex = 2;
            this.tabPageCatalog.Text = "~TabCatalogueProperties";
            // 
            // toolStripDKI
            // 
            this.toolStripDKI.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripDKI.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDKICut,
            this.toolStripButtonDKICopy,
            this.toolStripButtonDKIPaste,
            this.toolStripSeparator3,
            this.toolStripButtonDKIDelete});
            this.toolStripDKI.Location = new System.Drawing.Point(0, 0);
            this.toolStripDKI.Name = "toolStripDKI";
            this.toolStripDKI.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripDKI.Size = new System.Drawing.Size(563, 25);
            this.toolStripDKI.TabIndex = 10;
            this.toolStripDKI.Text = "toolStrip1";
            // 
            // toolStripButtonDKICut
            // 
            this.toolStripButtonDKICut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDKICut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDKICut.Image")));
            this.toolStripButtonDKICut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDKICut.Name = "toolStripButtonDKICut";
            this.toolStripButtonDKICut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDKICut.Text = "~MenuItemCut";
            this.toolStripButtonDKICut.Click += new System.EventHandler(DKICut_Click);
            // 
            // toolStripButtonDKICopy
            // 
            this.toolStripButtonDKICopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDKICopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDKICopy.Image")));
            this.toolStripButtonDKICopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDKICopy.Name = "toolStripButtonDKICopy";
            this.toolStripButtonDKICopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDKICopy.Text = "~MenuItemCopy";
            this.toolStripButtonDKICopy.Click += new System.EventHandler(DKICopy_Click);
            // 
            // toolStripButtonDKIPaste
            // 
            this.toolStripButtonDKIPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDKIPaste.Enabled = false;
            this.toolStripButtonDKIPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDKIPaste.Image")));
            this.toolStripButtonDKIPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDKIPaste.Name = "toolStripButtonDKIPaste";
            this.toolStripButtonDKIPaste.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDKIPaste.Text = "~MenuItemPaste";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonDKIDelete
            // 
            this.toolStripButtonDKIDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDKIDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDKIDelete.Image")));
            this.toolStripButtonDKIDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDKIDelete.Name = "toolStripButtonDKIDelete";
            this.toolStripButtonDKIDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDKIDelete.Text = "~MenuItemDelete";
            this.toolStripButtonDKIDelete.Click += new System.EventHandler(DKIDelete_Click);
            // 
            // _f9eb_
            // 
            this._f9eb_.AllowUserToAddRows = false;
            this._f9eb_.AllowUserToResizeRows = false;
            this._f9eb_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._f9eb_.BackgroundColor = System.Drawing.SystemColors.Control;
            this._f9eb_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._f9eb_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._f9eb_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDKIAttribute,
            this.columnDKIValue,
            this.columnDKIDisplay});
            this._f9eb_.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._f9eb_.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._f9eb_.Location = new System.Drawing.Point(0, 28);
            this._f9eb_.Name = "_f9eb_";
            this._f9eb_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._f9eb_.Size = new System.Drawing.Size(563, 235);
            this._f9eb_.TabIndex = 9;
            this._f9eb_.SelectionChanged += new System.EventHandler(DKIGrid_SelectionChanged);
            // 
            // columnDKIAttribute
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.columnDKIAttribute.DefaultCellStyle = dataGridViewCellStyle1;
            this.columnDKIAttribute.HeaderText = "~ColumnHeaderAttribute";
            this.columnDKIAttribute.Name = "columnDKIAttribute";
            this.columnDKIAttribute.ReadOnly = true;
            this.columnDKIAttribute.Width = 148;
            // 
            // columnDKIValue
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.columnDKIValue.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnDKIValue.HeaderText = "~ColumnHeaderValue";
            this.columnDKIValue.Name = "columnDKIValue";
            this.columnDKIValue.ReadOnly = true;
            this.columnDKIValue.Width = 136;
            // 
            // columnDKIDisplay
            // 
            this.columnDKIDisplay.HeaderText = "~DoDisplay";
            this.columnDKIDisplay.Name = "columnDKIDisplay";
            this.columnDKIDisplay.Width = 68;
            // 
            // tabPageUser
            // 
            this.tabPageUser.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageUser.Controls.Add(this.toolStripUser);
            this.tabPageUser.Controls.Add(this._f9ed_);
            this.tabPageUser.Location = new System.Drawing.Point(4, 22);
            this.tabPageUser.Name = "tabPageUser";
            this.tabPageUser.Size = new System.Drawing.Size(563, 263);
            this.tabPageUser.TabIndex = 1;
            this.tabPageUser.Text = "~TabUserDefinedProperties";
            // 
            // toolStripUser
            // 
            this.toolStripUser.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUserCut,
            this.toolStripButtonUserCopy,
            this.toolStripButtonUserPaste,
            this.toolStripSeparator4,
            this.toolStripButtonUserDelete,
            this.toolStripSeparator1,
            this.toolStripDropDownButtonTextBuffer,
            this.toolStripSeparator2,
            this.toolStripButtonShowTranslationTable});
            this.toolStripUser.Location = new System.Drawing.Point(0, 0);
            this.toolStripUser.Name = "toolStripUser";
            this.toolStripUser.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripUser.Size = new System.Drawing.Size(563, 25);
            this.toolStripUser.TabIndex = 13;
            this.toolStripUser.Text = "toolStrip2";
            // 
            // toolStripButtonUserCut
            // 
            this.toolStripButtonUserCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCut.Image")));
            this.toolStripButtonUserCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserCut.Name = "toolStripButtonUserCut";
            this.toolStripButtonUserCut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserCut.Text = "~MenuItemCut";
            this.toolStripButtonUserCut.Click += new System.EventHandler(UserCut_Click);
            // 
            // toolStripButtonUserCopy
            // 
            this.toolStripButtonUserCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCopy.Image")));
            this.toolStripButtonUserCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserCopy.Name = "toolStripButtonUserCopy";
            this.toolStripButtonUserCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserCopy.Text = "~MenuItemCopy";
            this.toolStripButtonUserCopy.Click += new System.EventHandler(UserCopy_Click);
            // 
            // toolStripButtonUserPaste
            // 
            this.toolStripButtonUserPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserPaste.Image")));
            this.toolStripButtonUserPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserPaste.Name = "toolStripButtonUserPaste";
            this.toolStripButtonUserPaste.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserPaste.Text = "~MenuItemPaste";
            this.toolStripButtonUserPaste.Click += new System.EventHandler(UserPaste_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUserDelete
            // 
            this.toolStripButtonUserDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserDelete.Image")));
            this.toolStripButtonUserDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserDelete.Name = "toolStripButtonUserDelete";
            this.toolStripButtonUserDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserDelete.Text = "~MenuItemDelete";
            this.toolStripButtonUserDelete.Click += new System.EventHandler(UserDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButtonTextBuffer
            // 
            this.toolStripDropDownButtonTextBuffer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonTextBuffer.Enabled = false;
            this.toolStripDropDownButtonTextBuffer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonTextBuffer.Image")));
            this.toolStripDropDownButtonTextBuffer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonTextBuffer.Name = "toolStripDropDownButtonTextBuffer";
            this.toolStripDropDownButtonTextBuffer.Size = new System.Drawing.Size(137, 22);
            this.toolStripDropDownButtonTextBuffer.Text = "~MenuItemTextBuffer";
            this.toolStripDropDownButtonTextBuffer.Click += new System.EventHandler(TextBufferItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonShowTranslationTable
            // 
            this.toolStripButtonShowTranslationTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShowTranslationTable.Enabled = false;
            this.toolStripButtonShowTranslationTable.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowTranslationTable.Image")));
            this.toolStripButtonShowTranslationTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowTranslationTable.Name = "toolStripButtonShowTranslationTable";
            this.toolStripButtonShowTranslationTable.Size = new System.Drawing.Size(172, 22);
            this.toolStripButtonShowTranslationTable.Text = "~ButtonShowTranslationTable";
            this.toolStripButtonShowTranslationTable.Click += new System.EventHandler(ShowTranslationTable_Click);
            // 
            // _f9ed_
            // 
            this._f9ed_.AllowUserToResizeRows = false;
            this._f9ed_.BackgroundColor = System.Drawing.SystemColors.Control;
            this._f9ed_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._f9ed_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._f9ed_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnUserAttribute,
            this.columnUserValue,
            this.columnUserDisplay,
            this.columnUserComment});
            // Set after the columns: Mono sizes a new column against the new-row line, which has no cell for it yet.
            this._f9ed_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._f9ed_.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._f9ed_.Location = new System.Drawing.Point(0, 28);
            this._f9ed_.Name = "_f9ed_";
            this._f9ed_.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._f9ed_.Size = new System.Drawing.Size(563, 235);
            this._f9ed_.TabIndex = 12;
            this._f9ed_.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(UserGrid_CellBeginEdit);
            this._f9ed_.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(UserGrid_CellContentClick);
            this._f9ed_.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(UserGrid_CellEndEdit);
            this._f9ed_.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(UserGrid_CellValueChanged);
            this._f9ed_.SelectionChanged += new System.EventHandler(UserGrid_SelectionChanged);
            // 
            // columnUserAttribute
            // 
            this.columnUserAttribute.HeaderText = "~ColumnHeaderAttribute";
            this.columnUserAttribute.Name = "columnUserAttribute";
            this.columnUserAttribute.Width = 148;
            // 
            // columnUserValue
            // 
            this.columnUserValue.HeaderText = "~ColumnHeaderValue";
            this.columnUserValue.Name = "columnUserValue";
            this.columnUserValue.Width = 136;
            // 
            // columnUserDisplay
            // 
            this.columnUserDisplay.HeaderText = "~DoDisplay";
            this.columnUserDisplay.Name = "columnUserDisplay";
            this.columnUserDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnUserDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnUserDisplay.Width = 87;
            // 
            // columnUserComment
            // 
            this.columnUserComment.HeaderText = "~ColumnHeaderComment";
            this.columnUserComment.Name = "columnUserComment";
            this.columnUserComment.Width = 153;
            // 
            // tabPageDrawing
            // 
            this.tabPageDrawing.Controls.Add(this.labelEndCap);
            this.tabPageDrawing.Controls.Add(this.labelStartCap);
            this.tabPageDrawing.Controls.Add(this.endCapControl);
            this.tabPageDrawing.Controls.Add(this.startCapControl);
            this.tabPageDrawing.Controls.Add(this.checkBoxStraightLine);
            this.tabPageDrawing.Controls.Add(this.label1);
            this.tabPageDrawing.Controls.Add(this.label2);
            this.tabPageDrawing.Controls.Add(this.labelLineWidth);
            this.tabPageDrawing.Controls.Add(this.colorControl);
            this.tabPageDrawing.Controls.Add(this.lineStyleControl);
            this.tabPageDrawing.Controls.Add(this.thicknessControl);
            this.tabPageDrawing.Location = new System.Drawing.Point(4, 22);
            this.tabPageDrawing.Name = "tabPageDrawing";
            this.tabPageDrawing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDrawing.Size = new System.Drawing.Size(563, 263);
            this.tabPageDrawing.TabIndex = 0;
            this.tabPageDrawing.Text = "~TabDrawingProperties";
            this.tabPageDrawing.UseVisualStyleBackColor = true;
            // 
            // checkBoxStraightLine
            // 
            this.checkBoxStraightLine.AutoSize = true;
            this.checkBoxStraightLine.Location = new System.Drawing.Point(19, 163);
            this.checkBoxStraightLine.Name = "checkBoxStraightLine";
            this.checkBoxStraightLine.Size = new System.Drawing.Size(174, 17);
            this.checkBoxStraightLine.TabIndex = 44;
            this.checkBoxStraightLine.Text = "~OptionStraightConnectionLine";
            this.checkBoxStraightLine.UseVisualStyleBackColor = true;
            // 
            // colorControl
            // 
            this.colorControl.color = System.Drawing.Color.Black;
            this.colorControl.Location = new System.Drawing.Point(112, 12);
            this.colorControl.Name = "colorControl";
            this.colorControl.Size = new System.Drawing.Size(128, 21);
            this.colorControl.TabIndex = 3;
            // 
            // lineStyleControl
            // 
            this.lineStyleControl.Location = new System.Drawing.Point(112, 39);
            this.lineStyleControl.Name = "lineStyleControl";
            this.lineStyleControl.Size = new System.Drawing.Size(128, 21);
            this.lineStyleControl.style = GalriVia.LineStyle.STY_STDLINE;
            this.lineStyleControl.TabIndex = 5;
            // 
            // thicknessControl
            // 
            this.thicknessControl.Location = new System.Drawing.Point(112, 66);
            this.thicknessControl.Name = "thicknessControl";
            this.thicknessControl.Size = new System.Drawing.Size(128, 21);
            this.thicknessControl.TabIndex = 7;
            this.thicknessControl.thickness = 0D;
            // 
            // tabPageErrorModel
            // 
            this.tabPageErrorModel.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageErrorModel.Controls.Add(this.checkBoxErrorDisplayVariable);
            this.tabPageErrorModel.Controls.Add(this.checkBoxErrorDisplayUnit);
            this.tabPageErrorModel.Controls.Add(this.checkBoxErrorDisplayDesignation);
            this.tabPageErrorModel.Controls.Add(this._fac2_);
            this.tabPageErrorModel.Location = new System.Drawing.Point(4, 22);
            this.tabPageErrorModel.Name = "tabPageErrorModel";
            this.tabPageErrorModel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageErrorModel.Size = new System.Drawing.Size(563, 263);
            this.tabPageErrorModel.TabIndex = 4;
            this.tabPageErrorModel.Text = "~ErrorModel";
            // 
            // checkBoxErrorDisplayVariable
            // 
            this.checkBoxErrorDisplayVariable.AutoSize = true;
            this.checkBoxErrorDisplayVariable.Location = new System.Drawing.Point(186, 6);
            this.checkBoxErrorDisplayVariable.Name = "checkBoxErrorDisplayVariable";
            this.checkBoxErrorDisplayVariable.Size = new System.Drawing.Size(184, 17);
            this.checkBoxErrorDisplayVariable.TabIndex = 16;
            this.checkBoxErrorDisplayVariable.Text = "~OptionDisplayParameterVariable";
            this.checkBoxErrorDisplayVariable.UseVisualStyleBackColor = true;
            // 
            // checkBoxErrorDisplayUnit
            // 
            this.checkBoxErrorDisplayUnit.AutoSize = true;
            this.checkBoxErrorDisplayUnit.Location = new System.Drawing.Point(381, 6);
            this.checkBoxErrorDisplayUnit.Name = "checkBoxErrorDisplayUnit";
            this.checkBoxErrorDisplayUnit.Size = new System.Drawing.Size(117, 17);
            this.checkBoxErrorDisplayUnit.TabIndex = 15;
            this.checkBoxErrorDisplayUnit.Text = "~OptionDisplayUnit";
            this.checkBoxErrorDisplayUnit.UseVisualStyleBackColor = true;
            // 
            // checkBoxErrorDisplayDesignation
            // 
            this.checkBoxErrorDisplayDesignation.AutoSize = true;
            this.checkBoxErrorDisplayDesignation.Location = new System.Drawing.Point(6, 6);
            this.checkBoxErrorDisplayDesignation.Name = "checkBoxErrorDisplayDesignation";
            this.checkBoxErrorDisplayDesignation.Size = new System.Drawing.Size(202, 17);
            this.checkBoxErrorDisplayDesignation.TabIndex = 14;
            this.checkBoxErrorDisplayDesignation.Text = "~OptionDisplayParameterDesignation";
            this.checkBoxErrorDisplayDesignation.UseVisualStyleBackColor = true;
            // 
            // _fac2_
            // 
            this._fac2_.AllowUserToAddRows = false;
            this._fac2_.AllowUserToDeleteRows = false;
            this._fac2_.AllowUserToResizeRows = false;
            this._fac2_.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._fac2_.BackgroundColor = System.Drawing.SystemColors.Control;
            this._fac2_.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._fac2_.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._fac2_.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnErrorParameter,
            this.columnErrorValue,
            this.columnErrorRange,
            this.columnErrorUnit,
            this.columnErrorDisplay,
            this.columnErrorVariable});
            this._fac2_.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._fac2_.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._fac2_.Location = new System.Drawing.Point(3, 29);
            this._fac2_.MultiSelect = false;
            this._fac2_.Name = "_fac2_";
            this._fac2_.Size = new System.Drawing.Size(557, 231);
            this._fac2_.TabIndex = 13;
            // 
            // columnErrorParameter
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.columnErrorParameter.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnErrorParameter.HeaderText = "~ColumnHeaderParameter";
            this.columnErrorParameter.Name = "columnErrorParameter";
            this.columnErrorParameter.ReadOnly = true;
            this.columnErrorParameter.Width = 157;
            // 
            // columnErrorValue
            // 
            this.columnErrorValue.HeaderText = "~ColumnHeaderValue";
            this.columnErrorValue.Name = "columnErrorValue";
            this.columnErrorValue.Width = 136;
            // 
            // columnErrorRange
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.columnErrorRange.DefaultCellStyle = dataGridViewCellStyle6;
            this.columnErrorRange.HeaderText = "~ColumnHeaderRange";
            this.columnErrorRange.Name = "columnErrorRange";
            this.columnErrorRange.ReadOnly = true;
            this.columnErrorRange.Width = 141;
            // 
            // columnErrorUnit
            // 
            this.columnErrorUnit.HeaderText = "~ColumnHeaderUnit";
            this.columnErrorUnit.Name = "columnErrorUnit";
            this.columnErrorUnit.Width = 109;
            // 
            // columnErrorDisplay
            // 
            this.columnErrorDisplay.HeaderText = "~DoDisplay";
            this.columnErrorDisplay.Name = "columnErrorDisplay";
            this.columnErrorDisplay.Width = 68;
            // 
            // columnErrorVariable
            // 
            this.columnErrorVariable.HeaderText = "~ButtonVariable";
            this.columnErrorVariable.Name = "columnErrorVariable";
            this.columnErrorVariable.Width = 108;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(98, 6);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(137, 20);
            this.textBoxDescription.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(93, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "~LabelDescription";
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(241, 31);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(106, 23);
            this.buttonFind.TabIndex = 5;
            this.buttonFind.Text = "~ButtonFind";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(ButtonFind_Click);
            // 
            // textBoxPartNumber
            // 
            this.textBoxPartNumber.Location = new System.Drawing.Point(98, 32);
            this.textBoxPartNumber.Name = "textBoxPartNumber";
            this.textBoxPartNumber.Size = new System.Drawing.Size(137, 20);
            this.textBoxPartNumber.TabIndex = 4;
            // 
            // labelPartNumber
            // 
            this.labelPartNumber.AutoSize = true;
            this.labelPartNumber.Location = new System.Drawing.Point(12, 36);
            this.labelPartNumber.Name = "labelPartNumber";
            this.labelPartNumber.Size = new System.Drawing.Size(88, 13);
            this.labelPartNumber.TabIndex = 3;
            this.labelPartNumber.Text = "~DKIPartNumber";
            // 
            // checkBoxPartsList
            // 
            this.checkBoxPartsList.AutoSize = true;
            this.checkBoxPartsList.Location = new System.Drawing.Point(15, 142);
            this.checkBoxPartsList.Name = "checkBoxPartsList";
            this.checkBoxPartsList.Size = new System.Drawing.Size(166, 17);
            this.checkBoxPartsList.TabIndex = 11;
            this.checkBoxPartsList.Text = "~OptionDoDisplayInPartsLists";
            this.checkBoxPartsList.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowDesignation
            // 
            this.checkBoxShowDesignation.AutoSize = true;
            this.checkBoxShowDesignation.Location = new System.Drawing.Point(241, 89);
            this.checkBoxShowDesignation.Name = "checkBoxShowDesignation";
            this.checkBoxShowDesignation.Size = new System.Drawing.Size(81, 17);
            this.checkBoxShowDesignation.TabIndex = 10;
            this.checkBoxShowDesignation.Text = "~DoDisplay";
            this.checkBoxShowDesignation.UseVisualStyleBackColor = true;
            // 
            // textBoxDesignation
            // 
            this.textBoxDesignation.Location = new System.Drawing.Point(98, 87);
            this.textBoxDesignation.Name = "textBoxDesignation";
            this.textBoxDesignation.Size = new System.Drawing.Size(137, 20);
            this.textBoxDesignation.TabIndex = 9;
            // 
            // labelObjectId
            // 
            this.labelObjectId.AutoSize = true;
            this.labelObjectId.Location = new System.Drawing.Point(12, 90);
            this.labelObjectId.Name = "labelObjectId";
            this.labelObjectId.Size = new System.Drawing.Size(56, 13);
            this.labelObjectId.TabIndex = 8;
            this.labelObjectId.Text = "~ObjectID";
            // 
            // checkBoxBridge
            // 
            this.checkBoxBridge.AutoSize = true;
            this.checkBoxBridge.Location = new System.Drawing.Point(12, 0);
            this.checkBoxBridge.Name = "checkBoxBridge";
            this.checkBoxBridge.Size = new System.Drawing.Size(122, 17);
            this.checkBoxBridge.TabIndex = 0;
            this.checkBoxBridge.Text = "~OptionLineIsBridge";
            this.checkBoxBridge.UseVisualStyleBackColor = true;
            this.checkBoxBridge.CheckedChanged += new System.EventHandler(BridgeCheckBox_CheckedChanged);
            // 
            // groupBoxBridge
            // 
            this.groupBoxBridge.Controls.Add(this.panelBridge);
            this.groupBoxBridge.Controls.Add(this.checkBoxBridge);
            this.groupBoxBridge.Location = new System.Drawing.Point(380, 9);
            this.groupBoxBridge.Name = "groupBoxBridge";
            this.groupBoxBridge.Size = new System.Drawing.Size(203, 97);
            this.groupBoxBridge.TabIndex = 40;
            this.groupBoxBridge.TabStop = false;
            // 
            // panelBridge
            // 
            this.panelBridge.Controls.Add(this.labelLevel);
            this.panelBridge.Controls.Add(this.radioButtonCable);
            this.panelBridge.Controls.Add(this.comboBoxLevel);
            this.panelBridge.Controls.Add(this.radioButtonPlug);
            this.panelBridge.Location = new System.Drawing.Point(6, 19);
            this.panelBridge.Name = "panelBridge";
            this.panelBridge.Size = new System.Drawing.Size(191, 73);
            this.panelBridge.TabIndex = 41;
            // 
            // labelLevel
            // 
            this.labelLevel.AutoSize = true;
            this.labelLevel.Location = new System.Drawing.Point(23, 29);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Size = new System.Drawing.Size(66, 13);
            this.labelLevel.TabIndex = 1;
            this.labelLevel.Text = "~LabelLevel";
            // 
            // radioButtonCable
            // 
            this.radioButtonCable.AutoSize = true;
            this.radioButtonCable.Location = new System.Drawing.Point(6, 53);
            this.radioButtonCable.Name = "radioButtonCable";
            this.radioButtonCable.Size = new System.Drawing.Size(153, 17);
            this.radioButtonCable.TabIndex = 3;
            this.radioButtonCable.TabStop = true;
            this.radioButtonCable.Text = "~OptionElectricalLinkCable";
            this.radioButtonCable.UseVisualStyleBackColor = true;
            this.radioButtonCable.CheckedChanged += new System.EventHandler(LinkType_CheckedChanged);
            // 
            // comboBoxLevel
            // 
            this.comboBoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLevel.FormattingEnabled = true;
            this.comboBoxLevel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxLevel.Location = new System.Drawing.Point(122, 26);
            this.comboBoxLevel.Name = "comboBoxLevel";
            this.comboBoxLevel.Size = new System.Drawing.Size(55, 21);
            this.comboBoxLevel.TabIndex = 2;
            // 
            // radioButtonPlug
            // 
            this.radioButtonPlug.AutoSize = true;
            this.radioButtonPlug.Location = new System.Drawing.Point(6, 6);
            this.radioButtonPlug.Name = "radioButtonPlug";
            this.radioButtonPlug.Size = new System.Drawing.Size(147, 17);
            this.radioButtonPlug.TabIndex = 0;
            this.radioButtonPlug.TabStop = true;
            this.radioButtonPlug.Text = "~OptionElectricalLinkPlug";
            this.radioButtonPlug.UseVisualStyleBackColor = true;
            this.radioButtonPlug.CheckedChanged += new System.EventHandler(LinkType_CheckedChanged);
            // 
            // checkBoxShowDescription
            // 
            this.checkBoxShowDescription.AutoSize = true;
            this.checkBoxShowDescription.Location = new System.Drawing.Point(241, 8);
            this.checkBoxShowDescription.Name = "checkBoxShowDescription";
            this.checkBoxShowDescription.Size = new System.Drawing.Size(81, 17);
            this.checkBoxShowDescription.TabIndex = 2;
            this.checkBoxShowDescription.Text = "~DoDisplay";
            this.checkBoxShowDescription.UseVisualStyleBackColor = true;
            this.checkBoxShowDescription.CheckedChanged += new System.EventHandler(DisplayDescription_CheckedChanged);
            // 
            // buttonReverseDirection
            // 
            this.buttonReverseDirection.Location = new System.Drawing.Point(15, 113);
            this.buttonReverseDirection.Name = "buttonReverseDirection";
            this.buttonReverseDirection.Size = new System.Drawing.Size(220, 23);
            this.buttonReverseDirection.TabIndex = 41;
            this.buttonReverseDirection.Text = "~ButtonReverseCableDirection";
            this.buttonReverseDirection.UseVisualStyleBackColor = true;
            this.buttonReverseDirection.Click += new System.EventHandler(ReverseDirection_Click);
            // 
            // checkBoxTubeList
            // 
            this.checkBoxTubeList.AutoSize = true;
            this.checkBoxTubeList.Location = new System.Drawing.Point(15, 165);
            this.checkBoxTubeList.Name = "checkBoxTubeList";
            this.checkBoxTubeList.Size = new System.Drawing.Size(167, 17);
            this.checkBoxTubeList.TabIndex = 42;
            this.checkBoxTubeList.Text = "~OptionDoDisplayInTubeLists";
            this.checkBoxTubeList.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowAllSettings
            // 
            this.checkBoxShowAllSettings.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.checkBoxShowAllSettings.AutoSize = true;
            this.checkBoxShowAllSettings.Location = new System.Drawing.Point(12, 490);
            this.checkBoxShowAllSettings.Name = "checkBoxShowAllSettings";
            this.checkBoxShowAllSettings.Size = new System.Drawing.Size(140, 17);
            this.checkBoxShowAllSettings.TabIndex = 43;
            this.checkBoxShowAllSettings.Text = "~OptionShowAllSettings";
            this.checkBoxShowAllSettings.UseVisualStyleBackColor = true;
            this.checkBoxShowAllSettings.CheckedChanged += new System.EventHandler(ShowAllSettings_CheckedChanged);
            // 
            // checkBoxAutoDesignation
            // 
            this.checkBoxAutoDesignation.AutoSize = true;
            this.checkBoxAutoDesignation.Location = new System.Drawing.Point(241, 117);
            this.checkBoxAutoDesignation.Name = "checkBoxAutoDesignation";
            this.checkBoxAutoDesignation.Size = new System.Drawing.Size(167, 17);
            this.checkBoxAutoDesignation.TabIndex = 44;
            this.checkBoxAutoDesignation.Text = "~OptionAutomaticDesignation";
            this.checkBoxAutoDesignation.UseVisualStyleBackColor = true;
            this.checkBoxAutoDesignation.CheckedChanged += new System.EventHandler(AutoDesignation_CheckedChanged);
            // 
            // columnUnit
            // 
            this.columnUnit.HeaderText = "~ColumnHeaderUnit";
            this.columnUnit.Name = "columnUnit";
            this.columnUnit.Width = 109;
            // 
            // columnDisplay1
            // 
            this.columnDisplay1.HeaderText = "~DoDisplay";
            this.columnDisplay1.Name = "columnDisplay1";
            this.columnDisplay1.Width = 68;
            // 
            // columnDisplay2
            // 
            this.columnDisplay2.HeaderText = "~DoDisplay";
            this.columnDisplay2.Name = "columnDisplay2";
            this.columnDisplay2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDisplay2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnDisplay2.Width = 87;
            // 
            // columnDisplay3
            // 
            this.columnDisplay3.HeaderText = "~DoDisplay";
            this.columnDisplay3.Name = "columnDisplay3";
            this.columnDisplay3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDisplay3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnDisplay3.Width = 87;
            // 
            // startCapControl
            // 
            this.startCapControl.cap = GalriVia._f2e9c_.CAP_NONE;
            this.startCapControl.Location = new System.Drawing.Point(112, 93);
            this.startCapControl.Name = "startCapControl";
            this.startCapControl.Size = new System.Drawing.Size(128, 21);
            this.startCapControl.TabIndex = 45;
            // 
            // endCapControl
            // 
            this.endCapControl.cap = GalriVia._f2e9c_.CAP_NONE;
            this.endCapControl.Location = new System.Drawing.Point(112, 120);
            this.endCapControl.Name = "endCapControl";
            this.endCapControl.Size = new System.Drawing.Size(128, 21);
            this.endCapControl.TabIndex = 46;
            // 
            // labelEndCap
            // 
            this.labelEndCap.AutoSize = true;
            this.labelEndCap.Location = new System.Drawing.Point(6, 124);
            this.labelEndCap.Name = "labelEndCap";
            this.labelEndCap.Size = new System.Drawing.Size(98, 13);
            this.labelEndCap.TabIndex = 50;
            this.labelEndCap.Text = "~LabelLineEndCap";
            // 
            // labelStartCap
            // 
            this.labelStartCap.AutoSize = true;
            this.labelStartCap.Location = new System.Drawing.Point(6, 97);
            this.labelStartCap.Name = "labelStartCap";
            this.labelStartCap.Size = new System.Drawing.Size(101, 13);
            this.labelStartCap.TabIndex = 49;
            this.labelStartCap.Text = "~LabelLineStartCap";
            // 
            // _c7b_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(595, 521);
            this.Controls.Add(this.checkBoxAutoDesignation);
            this.Controls.Add(this.checkBoxShowAllSettings);
            this.Controls.Add(this.checkBoxTubeList);
            this.Controls.Add(this.buttonReverseDirection);
            this.Controls.Add(this.checkBoxShowDescription);
            this.Controls.Add(this.groupBoxBridge);
            this.Controls.Add(this.checkBoxPartsList);
            this.Controls.Add(this.checkBoxShowDesignation);
            this.Controls.Add(this.textBoxDesignation);
            this.Controls.Add(this.labelObjectId);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.textBoxPartNumber);
            this.Controls.Add(this.labelPartNumber);
            this.Controls.Add(this.comboBoxLayer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_c7b_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleLineProperties";
            this.Activated += new System.EventHandler(LineProps_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(LineProps_FormClosed);
            this.Load += new System.EventHandler(LineProps_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageIdentification.ResumeLayout(false);
            this.tabPageParameters.ResumeLayout(false);
            this.tabPageParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f9e7_)).EndInit();
            this.tabPageCatalog.ResumeLayout(false);
            this.tabPageCatalog.PerformLayout();
            this.toolStripDKI.ResumeLayout(false);
            this.toolStripDKI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f9eb_)).EndInit();
            this.tabPageUser.ResumeLayout(false);
            this.tabPageUser.PerformLayout();
            this.toolStripUser.ResumeLayout(false);
            this.toolStripUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._f9ed_)).EndInit();
            this.tabPageDrawing.ResumeLayout(false);
            this.tabPageDrawing.PerformLayout();
            this.tabPageErrorModel.ResumeLayout(false);
            this.tabPageErrorModel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._fac2_)).EndInit();
            this.groupBoxBridge.ResumeLayout(false);
            this.groupBoxBridge.PerformLayout();
            this.panelBridge.ResumeLayout(false);
            this.panelBridge.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
