using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
  public partial class _c22_ : Form
  {
    /// <summary>
    /// Builds the tabbed object-properties dialog; layout is suspended until every control is
    /// configured.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c22_));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      GalriVia._c1a3_ hatchSettings1 = new GalriVia._c1a3_();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
      this.ButtonCancel = new System.Windows.Forms.Button();
      this.ButtonOK = new System.Windows.Forms.Button();
      this.DatagridviewDKIBehaviour = new System.Windows.Forms.DataGridView();
      this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Display = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.ColumnControllerLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ButtonApply = new System.Windows.Forms.Button();
      this.tabControlProperties = new System.Windows.Forms.TabControl();
      this.tabPageIdentification = new System.Windows.Forms.TabPage();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.buttonEditParentSymbol = new System.Windows.Forms.Button();
      this.textBoxUniqueSymbolName = new System.Windows.Forms.ComboBox();
      this.buttonTargetBrowse = new System.Windows.Forms.Button();
      this.comboBoxParentSymbolType = new System.Windows.Forms.ComboBox();
      this.checkBoxContactActuator = new System.Windows.Forms.CheckBox();
      this.buttonFindIdentificationTarget = new System.Windows.Forms.Button();
      this.detailedDesignationControl = new DsgnCtrl.DetailedDesignationControl();
      this.tabPageComponentParameters = new System.Windows.Forms.TabPage();
      this.checkBoxParameterVariable = new System.Windows.Forms.CheckBox();
      this.checkBoxDisplayUnit = new System.Windows.Forms.CheckBox();
      this.checkBoxDisplayDesignation = new System.Windows.Forms.CheckBox();
      this.tabPageConnectionLabels = new System.Windows.Forms.TabPage();
      this.panelConnectionLabelBackgound = new System.Windows.Forms.Panel();
      this.textBoxLabelC1 = new LabelCtrl._c208_();
      this.textBoxLabelC3 = new LabelCtrl._c208_();
      this.textBoxLabelC2 = new LabelCtrl._c208_();
      this.textBoxLabelC4 = new LabelCtrl._c208_();
      this.textBoxLabelB1 = new LabelCtrl._c208_();
      this.textBoxLabelB2 = new LabelCtrl._c208_();
      this.tabPageEditText = new System.Windows.Forms.TabPage();
      this.groupBoxCustomTranlations = new System.Windows.Forms.GroupBox();
      this.checkBoxInheritFromCircuit = new System.Windows.Forms.CheckBox();
      this.comboBoxCustomTranslation = new System.Windows.Forms.ComboBox();
      this.buttonToolsTranslationTable = new System.Windows.Forms.Button();
      this.buttonPredefinedVariable = new System.Windows.Forms.Button();
      this.buttonFindTarget = new System.Windows.Forms.Button();
      this.btnTimesSign = new System.Windows.Forms.Button();
      this.btnBullet = new System.Windows.Forms.Button();
      this.btnThreeQuarters = new System.Windows.Forms.Button();
      this.btnHalf = new System.Windows.Forms.Button();
      this.btnQuarter = new System.Windows.Forms.Button();
      this.btnPlusMinus = new System.Windows.Forms.Button();
      this.btnDiameter = new System.Windows.Forms.Button();
      this.btnCharacterMap = new System.Windows.Forms.Button();
      this.checkBox5 = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.checkBoxFixTextWidth = new System.Windows.Forms.CheckBox();
      this.checkBoxFrameText = new System.Windows.Forms.CheckBox();
      this.buttonColor = new System.Windows.Forms.Button();
      this.buttonFont = new System.Windows.Forms.Button();
      this.buttonBrowse = new System.Windows.Forms.Button();
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.contextMenuTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.MenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.MenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
      this.groupBoxAlignment = new System.Windows.Forms.GroupBox();
      this.groupBoxVerticalAlignment = new System.Windows.Forms.GroupBox();
      this.radioButtonTopAlignment = new System.Windows.Forms.RadioButton();
      this.radioButtonBottomAlignement = new System.Windows.Forms.RadioButton();
      this.radioButtonCenterAlignmentVertical = new System.Windows.Forms.RadioButton();
      this.groupBoxHorizontalAlignment = new System.Windows.Forms.GroupBox();
      this.radioButtonCenterAlignmentHorizontal = new System.Windows.Forms.RadioButton();
      this.radioButtonRightAlignment = new System.Windows.Forms.RadioButton();
      this.radioButtonLeftAlignment = new System.Windows.Forms.RadioButton();
      this.tabPageCatalogueProperties = new System.Windows.Forms.TabPage();
      this.toolStripDatagridviewKatalog = new DpiAwareToolStrip._c5f_();
      this.toolStripButtonDKICut = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonDKICopy = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonDKIPaste = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonDKIDelete = new System.Windows.Forms.ToolStripButton();
      this.DatagridViewKatalog = new System.Windows.Forms.DataGridView();
      this.attributeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.displayColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.tabPageUserDefinedProperties = new System.Windows.Forms.TabPage();
      this.toolStripDatagridviewUserdefined = new DpiAwareToolStrip._c5f_();
      this.toolStripButtonUserCut = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonUserCopy = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonUserPaste = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonUserDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparatorUser1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripDropDownButtonTextBuffer = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolStripSeparatorUser2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonShowTranslationTable = new System.Windows.Forms.ToolStripButton();
      this.DatagridViewUserdefined = new System.Windows.Forms.DataGridView();
      this.Attribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Value1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Display1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tabPageDrawingProperties = new System.Windows.Forms.TabPage();
      this.groupBoxFillMode = new System.Windows.Forms.GroupBox();
      this.radioButtonSolidArc = new System.Windows.Forms.RadioButton();
      this.radioButtonPieArc = new System.Windows.Forms.RadioButton();
      this.checkBoxHatching = new System.Windows.Forms.CheckBox();
      this.groupBoxHatching = new System.Windows.Forms.GroupBox();
      this.hatchingControl = new FTHatchingControl.HatchingControl();
      this.checkBoxOverwriteColor = new System.Windows.Forms.CheckBox();
      this.labelColor = new System.Windows.Forms.Label();
      this.groupBoxLabelRotation = new System.Windows.Forms.GroupBox();
      this.textBoxRotationDegree = new System.Windows.Forms.TextBox();
      this.labelDegree = new System.Windows.Forms.Label();
      this.groupBoxObjectPosition = new System.Windows.Forms.GroupBox();
      this.comboBoxTopUnit = new System.Windows.Forms.ComboBox();
      this.comboBoxLeftUnit = new System.Windows.Forms.ComboBox();
      this.labelTop = new System.Windows.Forms.Label();
      this.labelLeft = new System.Windows.Forms.Label();
      this.textBoxLeftPosition = new System.Windows.Forms.TextBox();
      this.textBoxTopPosition = new System.Windows.Forms.TextBox();
      this.groupBoxImageLocation = new System.Windows.Forms.GroupBox();
      this.radioButtonImageLocationForeground = new System.Windows.Forms.RadioButton();
      this.radioButtonImageLocationBackground = new System.Windows.Forms.RadioButton();
      this.groupBoxScale = new System.Windows.Forms.GroupBox();
      this.labelLateralScaleYAxis = new System.Windows.Forms.Label();
      this.labelLateralScaleXAxis = new System.Windows.Forms.Label();
      this.textBoxScaleX = new System.Windows.Forms.TextBox();
      this.textBoxScaleY = new System.Windows.Forms.TextBox();
      this.groupBoxSize = new System.Windows.Forms.GroupBox();
      this.comboBoxHeight = new System.Windows.Forms.ComboBox();
      this.comboBoxWidth = new System.Windows.Forms.ComboBox();
      this.labelHeight = new System.Windows.Forms.Label();
      this.labelWidth = new System.Windows.Forms.Label();
      this.textBoxWidth = new System.Windows.Forms.TextBox();
      this.textBoxHeight = new System.Windows.Forms.TextBox();
      this.labelLineEndCap = new System.Windows.Forms.Label();
      this.labelLineStartCap = new System.Windows.Forms.Label();
      this.labelLineWidth = new System.Windows.Forms.Label();
      this.labelLineStyle = new System.Windows.Forms.Label();
      this.checkBoxFillWithColor = new System.Windows.Forms.CheckBox();
      this.groupBoxMathArc = new System.Windows.Forms.GroupBox();
      this.labelMathArcEndAngle = new System.Windows.Forms.Label();
      this.labelMathArcStartAngle = new System.Windows.Forms.Label();
      this.textBoxEndAngle = new System.Windows.Forms.TextBox();
      this.textBoxStartAngle = new System.Windows.Forms.TextBox();
      this.labelEndingAngle = new System.Windows.Forms.Label();
      this.labelStartAngle = new System.Windows.Forms.Label();
      this.buttonReset = new System.Windows.Forms.Button();
      this.comboBoxLineEndCap = new LineCtrls._c201_();
      this.comboBoxLineStartCap = new LineCtrls._c201_();
      this.comboBoxLineWidth = new LineCtrls._c203_();
      this.comboBoxLineStyle = new LineCtrls.LineStyleControl();
      this.groupBoxLineColor = new System.Windows.Forms.GroupBox();
      this.comboBoxLineColor = new LineCtrls._c200_();
      this.groupBoxBackgroundColor = new System.Windows.Forms.GroupBox();
      this.comboBoxBackgroundColor = new LineCtrls._c200_();
      this.tabPageImage = new System.Windows.Forms.TabPage();
      this.groupBoxImage = new System.Windows.Forms.GroupBox();
      this.buttonImageBrowse = new System.Windows.Forms.Button();
      this.labelImageFile = new System.Windows.Forms.Label();
      this.checkBoxIsExternalLink = new System.Windows.Forms.CheckBox();
      this.textBoxImageFile = new System.Windows.Forms.TextBox();
      this.tabPageEventHandlers = new System.Windows.Forms.TabPage();
      this.comboBoxMouseOverAction = new System.Windows.Forms.ComboBox();
      this.comboBoxRightMouseDoubleClickAction = new System.Windows.Forms.ComboBox();
      this.comboBoxRightMouseClickAction = new System.Windows.Forms.ComboBox();
      this.comboBoxLeftMouseDoubleClickAction = new System.Windows.Forms.ComboBox();
      this.comboBoxLeftMouseClickAction = new System.Windows.Forms.ComboBox();
      this.labelAction = new System.Windows.Forms.Label();
      this.buttonBrowseMouseOver = new System.Windows.Forms.Button();
      this.textBoxReferenceMouseOver = new System.Windows.Forms.TextBox();
      this.buttonBrowseRightMouseDoubleClick = new System.Windows.Forms.Button();
      this.textBoxReferenceRightMouseDoubleClick = new System.Windows.Forms.TextBox();
      this.buttonBrowseRightMouseClick = new System.Windows.Forms.Button();
      this.textBoxReferenceRightMouseClick = new System.Windows.Forms.TextBox();
      this.buttonBrowseLeftMouseDoubleClick = new System.Windows.Forms.Button();
      this.textBoxReferenceLeftMouseDoubleClick = new System.Windows.Forms.TextBox();
      this.buttonBrowseLeftMouseClick = new System.Windows.Forms.Button();
      this.textBoxReferenceLeftMouseClick = new System.Windows.Forms.TextBox();
      this.labelMouseOver = new System.Windows.Forms.Label();
      this.labelRightMouseDoubleClick = new System.Windows.Forms.Label();
      this.labelRightMouseClick = new System.Windows.Forms.Label();
      this.labelLeftMouseDoubleClick = new System.Windows.Forms.Label();
      this.labelLeftMouseClick = new System.Windows.Forms.Label();
      this.labelObjectReference = new System.Windows.Forms.Label();
      this.labelEvent = new System.Windows.Forms.Label();
      this.tabPageConfigureValve = new System.Windows.Forms.TabPage();
      this.groupBoxRightActuation = new System.Windows.Forms.GroupBox();
      this.labelElectricallyRight = new System.Windows.Forms.Label();
      this.checkBoxPneumaticSpringRight = new System.Windows.Forms.CheckBox();
      this.checkBoxExternalSupplyActuatorRight = new System.Windows.Forms.CheckBox();
      this.symSignalRight = new SymCtrl._c207_();
      this.labelPneumaticallyRight = new System.Windows.Forms.Label();
      this.symSpringRight = new SymCtrl._c207_();
      this.labelMechanicallyRight = new System.Windows.Forms.Label();
      this.checkBoxPilotedRight = new System.Windows.Forms.CheckBox();
      this.symActuatorRight = new SymCtrl._c207_();
      this.labelManuallyRight = new System.Windows.Forms.Label();
      this.checkBoxSpringReturnedRight = new System.Windows.Forms.CheckBox();
      this.groupBoxLeftActuation = new System.Windows.Forms.GroupBox();
      this.labelElectricallyLeft = new System.Windows.Forms.Label();
      this.labelPneumaticallyLeft = new System.Windows.Forms.Label();
      this.labelMechanicallyLeft = new System.Windows.Forms.Label();
      this.labelManuallyLeft = new System.Windows.Forms.Label();
      this.checkBoxExternalSupplyActuatorLeft = new System.Windows.Forms.CheckBox();
      this.checkBoxPneumaticSpringLeft = new System.Windows.Forms.CheckBox();
      this.checkBoxPilotedLeft = new System.Windows.Forms.CheckBox();
      this.checkBoxSpringReturnedLeft = new System.Windows.Forms.CheckBox();
      this.symSignalLeft = new SymCtrl._c207_();
      this.symSpringLeft = new SymCtrl._c207_();
      this.symActuatorLeft = new SymCtrl._c207_();
      this.groupBoxValveBody = new System.Windows.Forms.GroupBox();
      this.groupBoxPrimarySignal = new System.Windows.Forms.GroupBox();
      this.radioButtonPrimarySignalRight = new System.Windows.Forms.RadioButton();
      this.radioButtonPrimarySignalLeft = new System.Windows.Forms.RadioButton();
      this.checkBoxDominantPrimarySignal = new System.Windows.Forms.CheckBox();
      this.symMechanicallyRight = new SymCtrl._c207_();
      this.symMechanicallyLeft = new SymCtrl._c207_();
      this.symElectricallyRight = new SymCtrl._c207_();
      this.symElectricallyLeft = new SymCtrl._c207_();
      this.groupBoxInitialPosition = new System.Windows.Forms.GroupBox();
      this.radioButtonPushed = new System.Windows.Forms.RadioButton();
      this.radioButtonPulled = new System.Windows.Forms.RadioButton();
      this.radioButtonBistable = new System.Windows.Forms.RadioButton();
      this.radioButtonMonostable = new System.Windows.Forms.RadioButton();
      this.tabPageConfigureCylinder = new System.Windows.Forms.TabPage();
      this.groupBoxCylinderType = new System.Windows.Forms.GroupBox();
      this.radioButtonSingleActingCylinderVariableImage = new System.Windows.Forms.RadioButton();
      this.radioButtonDoubleActingCylinder = new System.Windows.Forms.RadioButton();
      this.radioButtonSingleActingCylinderDefaultImage = new System.Windows.Forms.RadioButton();
      this.symCylinder = new SymCtrl._c207_();
      this.groupBoxReturnSpring = new System.Windows.Forms.GroupBox();
      this.checkBoxRight = new System.Windows.Forms.CheckBox();
      this.checkBoxLeft = new System.Windows.Forms.CheckBox();
      this.groupBoxCylinderPistonRod = new System.Windows.Forms.GroupBox();
      this.symPistonRod = new SymCtrl._c207_();
      this.groupBoxCylinderPiston = new System.Windows.Forms.GroupBox();
      this.checkBoxSelfAdjustingCushioning = new System.Windows.Forms.CheckBox();
      this.checkBoxAdjustableCushioning = new System.Windows.Forms.CheckBox();
      this.checkBoxCylinderCushioning = new System.Windows.Forms.CheckBox();
      this.symNullAxle = new SymCtrl._c207_();
      this.groupBoxPosition = new System.Windows.Forms.GroupBox();
      this.label21 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.labelManually = new System.Windows.Forms.Label();
      this.trackBarNullAxle = new System.Windows.Forms.TrackBar();
      this.tabPageTerminals = new System.Windows.Forms.TabPage();
      this.labelTerminolsNumberLimits = new System.Windows.Forms.Label();
      this.numberOfTerminals = new System.Windows.Forms.NumericUpDown();
      this.labelNumberOfTerminals = new System.Windows.Forms.Label();
      this.dgridTerminals = new System.Windows.Forms.DataGridView();
      this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Column2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.columnFindTerminalTarget = new System.Windows.Forms.DataGridViewButtonColumn();
      this.toolStrip3 = new DpiAwareToolStrip._c5f_();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonTerminalDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonTerminalRowsUp = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonTerminalRowsDown = new System.Windows.Forms.ToolStripButton();
      this.tabPageElectricCable = new System.Windows.Forms.TabPage();
      this.dgridCableData = new System.Windows.Forms.DataGridView();
      this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column11 = new System.Windows.Forms.DataGridViewButtonColumn();
      this.numberOfCableWires = new System.Windows.Forms.NumericUpDown();
      this.labelCablesNumberLimits = new System.Windows.Forms.Label();
      this.labelNumberOfWires = new System.Windows.Forms.Label();
      this.tabPageRepresentation = new System.Windows.Forms.TabPage();
      this.symbolPicture = new _ce1_();
      this.tabPageErrorModel = new System.Windows.Forms.TabPage();
      this.checkParameterVariables = new System.Windows.Forms.CheckBox();
      this.checkUnits = new System.Windows.Forms.CheckBox();
      this.checkBoxMeasurementParameterName = new System.Windows.Forms.CheckBox();
      this.dataGridViewErrorModel = new System.Windows.Forms.DataGridView();
      this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column15 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Column17 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxBauteilstatus = new System.Windows.Forms.TextBox();
      this.textBoxRefNumber = new System.Windows.Forms.TextBox();
      this.buttonFindDKIdata = new System.Windows.Forms.Button();
      this.fontDialog1 = new System.Windows.Forms.FontDialog();
      this.colorDialog = new System.Windows.Forms.ColorDialog();
      this.label3 = new System.Windows.Forms.Label();
      this.comboBoxLayer = new System.Windows.Forms.ComboBox();
      this.textBoxUserEditTextObjectID = new System.Windows.Forms.TextBox();
      this.modifyParentOnly = new System.Windows.Forms.CheckBox();
      this.textBoxDescription = new System.Windows.Forms.TextBox();
      this.labelDescription = new System.Windows.Forms.Label();
      this.checkBoxDoDisplayInPartsLists = new System.Windows.Forms.CheckBox();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.labelObjectID = new System.Windows.Forms.Label();
      this.textBoxObjectID = new System.Windows.Forms.TextBox();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.checkBoxDoDisplayDKI = new System.Windows.Forms.CheckBox();
      this.Unit1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Display2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.Display3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.Display4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Value3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.PreviewBox = new System.Windows.Forms.PictureBox();
      this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
      this.checkBoxShowAllProperties = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.DatagridviewDKIBehaviour)).BeginInit();
      this.tabControlProperties.SuspendLayout();
      this.tabPageIdentification.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.tabPageComponentParameters.SuspendLayout();
      this.tabPageConnectionLabels.SuspendLayout();
      this.panelConnectionLabelBackgound.SuspendLayout();
      this.tabPageEditText.SuspendLayout();
      this.groupBoxCustomTranlations.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.contextMenuTextBox.SuspendLayout();
      this.groupBoxAlignment.SuspendLayout();
      this.groupBoxVerticalAlignment.SuspendLayout();
      this.groupBoxHorizontalAlignment.SuspendLayout();
      this.tabPageCatalogueProperties.SuspendLayout();
      this.toolStripDatagridviewKatalog.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DatagridViewKatalog)).BeginInit();
      this.tabPageUserDefinedProperties.SuspendLayout();
      this.toolStripDatagridviewUserdefined.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DatagridViewUserdefined)).BeginInit();
      this.tabPageDrawingProperties.SuspendLayout();
      this.groupBoxFillMode.SuspendLayout();
      this.groupBoxHatching.SuspendLayout();
      this.groupBoxLabelRotation.SuspendLayout();
      this.groupBoxObjectPosition.SuspendLayout();
      this.groupBoxImageLocation.SuspendLayout();
      this.groupBoxScale.SuspendLayout();
      this.groupBoxSize.SuspendLayout();
      this.groupBoxMathArc.SuspendLayout();
      this.groupBoxLineColor.SuspendLayout();
      this.groupBoxBackgroundColor.SuspendLayout();
      this.tabPageImage.SuspendLayout();
      this.groupBoxImage.SuspendLayout();
      this.tabPageEventHandlers.SuspendLayout();
      this.tabPageConfigureValve.SuspendLayout();
      this.groupBoxRightActuation.SuspendLayout();
      this.groupBoxLeftActuation.SuspendLayout();
      this.groupBoxValveBody.SuspendLayout();
      this.groupBoxPrimarySignal.SuspendLayout();
      this.groupBoxInitialPosition.SuspendLayout();
      this.tabPageConfigureCylinder.SuspendLayout();
      this.groupBoxCylinderType.SuspendLayout();
      this.groupBoxReturnSpring.SuspendLayout();
      this.groupBoxCylinderPistonRod.SuspendLayout();
      this.groupBoxCylinderPiston.SuspendLayout();
      this.groupBoxPosition.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarNullAxle)).BeginInit();
      this.tabPageTerminals.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numberOfTerminals)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgridTerminals)).BeginInit();
      this.toolStrip3.SuspendLayout();
      this.tabPageElectricCable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgridCableData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numberOfCableWires)).BeginInit();
      this.tabPageRepresentation.SuspendLayout();
      this.tabPageErrorModel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewErrorModel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).BeginInit();
      this.SuspendLayout();
      // 
      // ButtonCancel
      // 
      this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ButtonCancel.Location = new System.Drawing.Point(331, 525);
      this.ButtonCancel.Name = "ButtonCancel";
      this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.ButtonCancel.TabIndex = 13;
      this.ButtonCancel.Text = "~ButtonCancel";
      this.ButtonCancel.UseVisualStyleBackColor = true;
      this.ButtonCancel.Click += new System.EventHandler(this._f52_);
      // 
      // ButtonOK
      // 
      this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      // Mono closes a modal form as soon as its DialogResult is set, before the button's Click
      // handler (_f27_) has taken the entries: there _f27_ sets it once they are taken.
      this.ButtonOK.DialogResult = System.Type.GetType("Mono.Runtime") != null ? System.Windows.Forms.DialogResult.None : System.Windows.Forms.DialogResult.OK;
      this.ButtonOK.Location = new System.Drawing.Point(250, 525);
      this.ButtonOK.Name = "ButtonOK";
      this.ButtonOK.Size = new System.Drawing.Size(75, 23);
      this.ButtonOK.TabIndex = 12;
      this.ButtonOK.Text = "~ButtonOK";
      this.ButtonOK.UseVisualStyleBackColor = true;
      this.ButtonOK.Click += new System.EventHandler(this._f27_);
      // 
      // DatagridviewDKIBehaviour
      // 
      this.DatagridviewDKIBehaviour.AllowUserToAddRows = false;
      this.DatagridviewDKIBehaviour.AllowUserToDeleteRows = false;
      this.DatagridviewDKIBehaviour.AllowUserToResizeRows = false;
      this.DatagridviewDKIBehaviour.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.DatagridviewDKIBehaviour.BackgroundColor = System.Drawing.SystemColors.Control;
      this.DatagridviewDKIBehaviour.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.DatagridviewDKIBehaviour.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DatagridviewDKIBehaviour.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameter,
            this.Value,
            this.Range,
            this.Unit,
            this.Display,
            this.ColumnControllerLabel});
      this.DatagridviewDKIBehaviour.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.DatagridviewDKIBehaviour.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.DatagridviewDKIBehaviour.Location = new System.Drawing.Point(3, 29);
      this.DatagridviewDKIBehaviour.MultiSelect = false;
      this.DatagridviewDKIBehaviour.Name = "DatagridviewDKIBehaviour";
      this.DatagridviewDKIBehaviour.Size = new System.Drawing.Size(557, 283);
      this.DatagridviewDKIBehaviour.TabIndex = 8;
      this.DatagridviewDKIBehaviour.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._f9c1_);
      this.DatagridviewDKIBehaviour.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._f9c0_);
      this.DatagridviewDKIBehaviour.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._f9bc_);
      this.DatagridviewDKIBehaviour.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this._f9bf_);
      // 
      // Parameter
      // 
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.Parameter.DefaultCellStyle = dataGridViewCellStyle1;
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
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.Range.DefaultCellStyle = dataGridViewCellStyle2;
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
      this.ColumnControllerLabel.HeaderText = "~ColumnControllerLabel";
      this.ColumnControllerLabel.Name = "ColumnControllerLabel";
      this.ColumnControllerLabel.Width = 144;
      // 
      // ButtonApply
      // 
      this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ButtonApply.Location = new System.Drawing.Point(412, 525);
      this.ButtonApply.Name = "ButtonApply";
      this.ButtonApply.Size = new System.Drawing.Size(90, 23);
      this.ButtonApply.TabIndex = 14;
      this.ButtonApply.Text = "~ButtonApply";
      this.ButtonApply.UseVisualStyleBackColor = true;
      this.ButtonApply.Click += new System.EventHandler(this._f90_);
      // 
      // tabControlProperties
      // 
      this.tabControlProperties.Controls.Add(this.tabPageIdentification);
      this.tabControlProperties.Controls.Add(this.tabPageComponentParameters);
      this.tabControlProperties.Controls.Add(this.tabPageConnectionLabels);
      this.tabControlProperties.Controls.Add(this.tabPageEditText);
      this.tabControlProperties.Controls.Add(this.tabPageCatalogueProperties);
      this.tabControlProperties.Controls.Add(this.tabPageUserDefinedProperties);
      this.tabControlProperties.Controls.Add(this.tabPageDrawingProperties);
      this.tabControlProperties.Controls.Add(this.tabPageImage);
      this.tabControlProperties.Controls.Add(this.tabPageEventHandlers);
      this.tabControlProperties.Controls.Add(this.tabPageConfigureValve);
      this.tabControlProperties.Controls.Add(this.tabPageConfigureCylinder);
      this.tabControlProperties.Controls.Add(this.tabPageTerminals);
      this.tabControlProperties.Controls.Add(this.tabPageElectricCable);
      this.tabControlProperties.Controls.Add(this.tabPageRepresentation);
      this.tabControlProperties.Controls.Add(this.tabPageErrorModel);
      this.tabControlProperties.Location = new System.Drawing.Point(12, 169);
      this.tabControlProperties.Margin = new System.Windows.Forms.Padding(0);
      this.tabControlProperties.Name = "tabControlProperties";
      this.tabControlProperties.SelectedIndex = 0;
      this.tabControlProperties.Size = new System.Drawing.Size(571, 341);
      this.tabControlProperties.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
      this.tabControlProperties.TabIndex = 0;
      this.tabControlProperties.SelectedIndexChanged += new System.EventHandler(this._f94d_);
      // 
      // tabPageIdentification
      // 
      this.tabPageIdentification.Controls.Add(this.groupBox2);
      this.tabPageIdentification.Controls.Add(this.comboBoxParentSymbolType);
      this.tabPageIdentification.Controls.Add(this.checkBoxContactActuator);
      this.tabPageIdentification.Controls.Add(this.buttonFindIdentificationTarget);
      this.tabPageIdentification.Controls.Add(this.detailedDesignationControl);
      this.tabPageIdentification.Location = new System.Drawing.Point(4, 22);
      this.tabPageIdentification.Name = "tabPageIdentification";
      this.tabPageIdentification.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageIdentification.Size = new System.Drawing.Size(563, 315);
      this.tabPageIdentification.TabIndex = 8;
      this.tabPageIdentification.Text = "~TabIdentificationDetails";
      this.tabPageIdentification.UseVisualStyleBackColor = true;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.buttonEditParentSymbol);
      this.groupBox2.Controls.Add(this.textBoxUniqueSymbolName);
      this.groupBox2.Controls.Add(this.buttonTargetBrowse);
      this.groupBox2.Location = new System.Drawing.Point(223, 10);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(330, 78);
      this.groupBox2.TabIndex = 31;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "~ParentSymbol";
      // 
      // buttonEditParentSymbol
      // 
      this.buttonEditParentSymbol.Enabled = false;
      this.buttonEditParentSymbol.Location = new System.Drawing.Point(185, 46);
      this.buttonEditParentSymbol.Name = "buttonEditParentSymbol";
      this.buttonEditParentSymbol.Size = new System.Drawing.Size(139, 23);
      this.buttonEditParentSymbol.TabIndex = 26;
      this.buttonEditParentSymbol.Text = "~ButtonFindTarget";
      this.buttonEditParentSymbol.UseVisualStyleBackColor = true;
      this.buttonEditParentSymbol.Click += new System.EventHandler(this._f8ff_);
      // 
      // textBoxUniqueSymbolName
      // 
      this.textBoxUniqueSymbolName.FormattingEnabled = true;
      this.textBoxUniqueSymbolName.Location = new System.Drawing.Point(10, 19);
      this.textBoxUniqueSymbolName.Name = "textBoxUniqueSymbolName";
      this.textBoxUniqueSymbolName.Size = new System.Drawing.Size(314, 21);
      this.textBoxUniqueSymbolName.TabIndex = 25;
      this.textBoxUniqueSymbolName.SelectedIndexChanged += new System.EventHandler(this._f9b2_);
      this.textBoxUniqueSymbolName.TextChanged += new System.EventHandler(this._f9b2_);
      // 
      // buttonTargetBrowse
      // 
      this.buttonTargetBrowse.Location = new System.Drawing.Point(58, 46);
      this.buttonTargetBrowse.Name = "buttonTargetBrowse";
      this.buttonTargetBrowse.Size = new System.Drawing.Size(121, 23);
      this.buttonTargetBrowse.TabIndex = 21;
      this.buttonTargetBrowse.Text = "~ButtonBrowse";
      this.buttonTargetBrowse.UseVisualStyleBackColor = true;
      this.buttonTargetBrowse.Click += new System.EventHandler(this._f9b0_);
      // 
      // comboBoxParentSymbolType
      // 
      this.comboBoxParentSymbolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxParentSymbolType.FormattingEnabled = true;
      this.comboBoxParentSymbolType.Items.AddRange(new object[] {
            "~PrimarySymbol",
            "~SecondarySymbol",
            "~SubSymbol"});
      this.comboBoxParentSymbolType.Location = new System.Drawing.Point(6, 63);
      this.comboBoxParentSymbolType.Name = "comboBoxParentSymbolType";
      this.comboBoxParentSymbolType.Size = new System.Drawing.Size(196, 21);
      this.comboBoxParentSymbolType.TabIndex = 29;
      this.comboBoxParentSymbolType.SelectedIndexChanged += new System.EventHandler(this._f9b5_);
      // 
      // checkBoxContactActuator
      // 
      this.checkBoxContactActuator.AutoSize = true;
      this.checkBoxContactActuator.Location = new System.Drawing.Point(6, 39);
      this.checkBoxContactActuator.Name = "checkBoxContactActuator";
      this.checkBoxContactActuator.Size = new System.Drawing.Size(178, 17);
      this.checkBoxContactActuator.TabIndex = 6;
      this.checkBoxContactActuator.Text = "~OptionTreatAsContactActuator";
      this.checkBoxContactActuator.UseVisualStyleBackColor = true;
      // 
      // buttonFindIdentificationTarget
      // 
      this.buttonFindIdentificationTarget.Location = new System.Drawing.Point(6, 10);
      this.buttonFindIdentificationTarget.Name = "buttonFindIdentificationTarget";
      this.buttonFindIdentificationTarget.Size = new System.Drawing.Size(156, 23);
      this.buttonFindIdentificationTarget.TabIndex = 5;
      this.buttonFindIdentificationTarget.Text = "~ButtonFindTarget";
      this.buttonFindIdentificationTarget.UseVisualStyleBackColor = true;
      this.buttonFindIdentificationTarget.Click += new System.EventHandler(this._f9b6_);
      // 
      // detailedDesignationControl
      // 
      this.detailedDesignationControl.Location = new System.Drawing.Point(6, 98);
      this.detailedDesignationControl.Name = "detailedDesignationControl";
      this.detailedDesignationControl.Size = new System.Drawing.Size(551, 214);
      this.detailedDesignationControl.TabIndex = 0;
      // 
      // tabPageComponentParameters
      // 
      this.tabPageComponentParameters.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageComponentParameters.Controls.Add(this.checkBoxParameterVariable);
      this.tabPageComponentParameters.Controls.Add(this.checkBoxDisplayUnit);
      this.tabPageComponentParameters.Controls.Add(this.checkBoxDisplayDesignation);
      this.tabPageComponentParameters.Controls.Add(this.DatagridviewDKIBehaviour);
      this.tabPageComponentParameters.Location = new System.Drawing.Point(4, 22);
      this.tabPageComponentParameters.Name = "tabPageComponentParameters";
      this.tabPageComponentParameters.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageComponentParameters.Size = new System.Drawing.Size(563, 315);
      this.tabPageComponentParameters.TabIndex = 0;
      this.tabPageComponentParameters.Text = "~TabComponentParameters";
      // 
      // checkBoxParameterVariable
      // 
      this.checkBoxParameterVariable.AutoSize = true;
      this.checkBoxParameterVariable.Location = new System.Drawing.Point(192, 6);
      this.checkBoxParameterVariable.Name = "checkBoxParameterVariable";
      this.checkBoxParameterVariable.Size = new System.Drawing.Size(184, 17);
      this.checkBoxParameterVariable.TabIndex = 11;
      this.checkBoxParameterVariable.Text = "~OptionDisplayParameterVariable";
      this.checkBoxParameterVariable.UseVisualStyleBackColor = true;
      // 
      // checkBoxDisplayUnit
      // 
      this.checkBoxDisplayUnit.AutoSize = true;
      this.checkBoxDisplayUnit.Location = new System.Drawing.Point(382, 6);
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
      // tabPageConnectionLabels
      // 
      this.tabPageConnectionLabels.Controls.Add(this.panelConnectionLabelBackgound);
      this.tabPageConnectionLabels.Location = new System.Drawing.Point(4, 22);
      this.tabPageConnectionLabels.Margin = new System.Windows.Forms.Padding(0);
      this.tabPageConnectionLabels.Name = "tabPageConnectionLabels";
      this.tabPageConnectionLabels.Size = new System.Drawing.Size(563, 315);
      this.tabPageConnectionLabels.TabIndex = 12;
      this.tabPageConnectionLabels.Text = "~TabConnectionLabels";
      this.tabPageConnectionLabels.UseVisualStyleBackColor = true;
      // 
      // panelConnectionLabelBackgound
      // 
      this.panelConnectionLabelBackgound.AutoScroll = true;
      this.panelConnectionLabelBackgound.Controls.Add(this.textBoxLabelC1);
      this.panelConnectionLabelBackgound.Controls.Add(this.textBoxLabelC3);
      this.panelConnectionLabelBackgound.Controls.Add(this.textBoxLabelC2);
      this.panelConnectionLabelBackgound.Controls.Add(this.textBoxLabelC4);
      this.panelConnectionLabelBackgound.Controls.Add(this.textBoxLabelB1);
      this.panelConnectionLabelBackgound.Controls.Add(this.textBoxLabelB2);
      this.panelConnectionLabelBackgound.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelConnectionLabelBackgound.Location = new System.Drawing.Point(0, 0);
      this.panelConnectionLabelBackgound.Name = "panelConnectionLabelBackgound";
      this.panelConnectionLabelBackgound.Padding = new System.Windows.Forms.Padding(3);
      this.panelConnectionLabelBackgound.Size = new System.Drawing.Size(563, 315);
      this.panelConnectionLabelBackgound.TabIndex = 6;
      // 
      // textBoxLabelC1
      // 
      this.textBoxLabelC1.Location = new System.Drawing.Point(3, 192);
      this.textBoxLabelC1.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxLabelC1.Name = "textBoxLabelC1";
      this.textBoxLabelC1.Size = new System.Drawing.Size(272, 92);
      this.textBoxLabelC1.TabIndex = 4;
      // 
      // textBoxLabelC3
      // 
      this.textBoxLabelC3.Location = new System.Drawing.Point(288, 192);
      this.textBoxLabelC3.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxLabelC3.Name = "textBoxLabelC3";
      this.textBoxLabelC3.Size = new System.Drawing.Size(272, 92);
      this.textBoxLabelC3.TabIndex = 5;
      // 
      // textBoxLabelC2
      // 
      this.textBoxLabelC2.Location = new System.Drawing.Point(3, 100);
      this.textBoxLabelC2.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxLabelC2.Name = "textBoxLabelC2";
      this.textBoxLabelC2.Size = new System.Drawing.Size(272, 92);
      this.textBoxLabelC2.TabIndex = 2;
      // 
      // textBoxLabelC4
      // 
      this.textBoxLabelC4.Location = new System.Drawing.Point(288, 100);
      this.textBoxLabelC4.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxLabelC4.Name = "textBoxLabelC4";
      this.textBoxLabelC4.Size = new System.Drawing.Size(272, 92);
      this.textBoxLabelC4.TabIndex = 3;
      // 
      // textBoxLabelB1
      // 
      this.textBoxLabelB1.Location = new System.Drawing.Point(3, 8);
      this.textBoxLabelB1.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxLabelB1.Name = "textBoxLabelB1";
      this.textBoxLabelB1.Size = new System.Drawing.Size(272, 92);
      this.textBoxLabelB1.TabIndex = 0;
      // 
      // textBoxLabelB2
      // 
      this.textBoxLabelB2.Location = new System.Drawing.Point(288, 8);
      this.textBoxLabelB2.Margin = new System.Windows.Forms.Padding(0);
      this.textBoxLabelB2.Name = "textBoxLabelB2";
      this.textBoxLabelB2.Size = new System.Drawing.Size(272, 92);
      this.textBoxLabelB2.TabIndex = 1;
      // 
      // tabPageEditText
      // 
      this.tabPageEditText.Controls.Add(this.groupBoxCustomTranlations);
      this.tabPageEditText.Controls.Add(this.buttonToolsTranslationTable);
      this.tabPageEditText.Controls.Add(this.buttonPredefinedVariable);
      this.tabPageEditText.Controls.Add(this.buttonFindTarget);
      this.tabPageEditText.Controls.Add(this.btnTimesSign);
      this.tabPageEditText.Controls.Add(this.btnBullet);
      this.tabPageEditText.Controls.Add(this.btnThreeQuarters);
      this.tabPageEditText.Controls.Add(this.btnHalf);
      this.tabPageEditText.Controls.Add(this.btnQuarter);
      this.tabPageEditText.Controls.Add(this.btnPlusMinus);
      this.tabPageEditText.Controls.Add(this.btnDiameter);
      this.tabPageEditText.Controls.Add(this.btnCharacterMap);
      this.tabPageEditText.Controls.Add(this.checkBox5);
      this.tabPageEditText.Controls.Add(this.groupBox1);
      this.tabPageEditText.Controls.Add(this.buttonBrowse);
      this.tabPageEditText.Controls.Add(this.richTextBox1);
      this.tabPageEditText.Controls.Add(this.groupBoxAlignment);
      this.tabPageEditText.Location = new System.Drawing.Point(4, 22);
      this.tabPageEditText.Name = "tabPageEditText";
      this.tabPageEditText.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageEditText.Size = new System.Drawing.Size(563, 315);
      this.tabPageEditText.TabIndex = 3;
      this.tabPageEditText.Text = "~TabEditText";
      this.tabPageEditText.UseVisualStyleBackColor = true;
      this.tabPageEditText.Enter += new System.EventHandler(this.textBoxAnnotation_Enter);
      this.tabPageEditText.Leave += new System.EventHandler(this.textBoxAnnotation_Leave);
      // 
      // groupBoxCustomTranlations
      // 
      this.groupBoxCustomTranlations.Controls.Add(this.checkBoxInheritFromCircuit);
      this.groupBoxCustomTranlations.Controls.Add(this.comboBoxCustomTranslation);
      this.groupBoxCustomTranlations.Location = new System.Drawing.Point(6, 238);
      this.groupBoxCustomTranlations.Name = "groupBoxCustomTranlations";
      this.groupBoxCustomTranlations.Size = new System.Drawing.Size(340, 42);
      this.groupBoxCustomTranlations.TabIndex = 16;
      this.groupBoxCustomTranlations.TabStop = false;
      this.groupBoxCustomTranlations.Text = "~LabelCustomTranslations";
      // 
      // checkBoxInheritFromCircuit
      // 
      this.checkBoxInheritFromCircuit.AutoSize = true;
      this.checkBoxInheritFromCircuit.Location = new System.Drawing.Point(6, 17);
      this.checkBoxInheritFromCircuit.Name = "checkBoxInheritFromCircuit";
      this.checkBoxInheritFromCircuit.Size = new System.Drawing.Size(145, 17);
      this.checkBoxInheritFromCircuit.TabIndex = 5;
      this.checkBoxInheritFromCircuit.Text = "~OptionInheritFromCircuit";
      this.checkBoxInheritFromCircuit.UseVisualStyleBackColor = true;
      this.checkBoxInheritFromCircuit.CheckedChanged += new System.EventHandler(this.textAoutoComplete_CheckedChanged);
      // 
      // comboBoxCustomTranslation
      // 
      this.comboBoxCustomTranslation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCustomTranslation.FormattingEnabled = true;
      this.comboBoxCustomTranslation.Location = new System.Drawing.Point(157, 13);
      this.comboBoxCustomTranslation.Name = "comboBoxCustomTranslation";
      this.comboBoxCustomTranslation.Size = new System.Drawing.Size(177, 21);
      this.comboBoxCustomTranslation.TabIndex = 4;
      this.comboBoxCustomTranslation.SelectedIndexChanged += new System.EventHandler(this._f9ba_);
      // 
      // buttonToolsTranslationTable
      // 
      this.buttonToolsTranslationTable.Location = new System.Drawing.Point(352, 286);
      this.buttonToolsTranslationTable.Name = "buttonToolsTranslationTable";
      this.buttonToolsTranslationTable.Size = new System.Drawing.Size(137, 23);
      this.buttonToolsTranslationTable.TabIndex = 15;
      this.buttonToolsTranslationTable.Text = "~ButtonShowTranslationTable";
      this.buttonToolsTranslationTable.UseVisualStyleBackColor = true;
      this.buttonToolsTranslationTable.Click += new System.EventHandler(this._f9af_);
      // 
      // buttonPredefinedVariable
      // 
      this.buttonPredefinedVariable.Location = new System.Drawing.Point(6, 35);
      this.buttonPredefinedVariable.Name = "buttonPredefinedVariable";
      this.buttonPredefinedVariable.Size = new System.Drawing.Size(168, 23);
      this.buttonPredefinedVariable.TabIndex = 14;
      this.buttonPredefinedVariable.Text = "~ButtonPredefinedVariable";
      this.buttonPredefinedVariable.UseVisualStyleBackColor = true;
      this.buttonPredefinedVariable.Click += new System.EventHandler(this._f9ad_);
      // 
      // buttonFindTarget
      // 
      this.buttonFindTarget.Location = new System.Drawing.Point(180, 35);
      this.buttonFindTarget.Name = "buttonFindTarget";
      this.buttonFindTarget.Size = new System.Drawing.Size(166, 23);
      this.buttonFindTarget.TabIndex = 13;
      this.buttonFindTarget.Text = "~ButtonFindTarget";
      this.buttonFindTarget.UseVisualStyleBackColor = true;
      this.buttonFindTarget.Click += new System.EventHandler(this.buttonTraceInFluidSIM_Click);
      // 
      // btnTimesSign
      // 
      this.btnTimesSign.Location = new System.Drawing.Point(180, 286);
      this.btnTimesSign.Name = "btnTimesSign";
      this.btnTimesSign.Size = new System.Drawing.Size(23, 23);
      this.btnTimesSign.TabIndex = 10;
      this.btnTimesSign.Text = "×";
      this.btnTimesSign.UseVisualStyleBackColor = true;
      this.btnTimesSign.Click += new System.EventHandler(this.character2MiddlePositionToolStripMenuItem_Click);
      // 
      // btnBullet
      // 
      this.btnBullet.Location = new System.Drawing.Point(151, 286);
      this.btnBullet.Name = "btnBullet";
      this.btnBullet.Size = new System.Drawing.Size(23, 23);
      this.btnBullet.TabIndex = 9;
      this.btnBullet.Text = "•";
      this.btnBullet.UseVisualStyleBackColor = true;
      this.btnBullet.Click += new System.EventHandler(this.character2LastPositionToolStripMenuItem_Click);
      // 
      // btnThreeQuarters
      // 
      this.btnThreeQuarters.Location = new System.Drawing.Point(122, 286);
      this.btnThreeQuarters.Name = "btnThreeQuarters";
      this.btnThreeQuarters.Size = new System.Drawing.Size(23, 23);
      this.btnThreeQuarters.TabIndex = 8;
      this.btnThreeQuarters.Text = "¾";
      this.btnThreeQuarters.UseVisualStyleBackColor = true;
      this.btnThreeQuarters.Click += new System.EventHandler(this.character34ToolStripMenuItem_Click);
      // 
      // btnHalf
      // 
      this.btnHalf.Location = new System.Drawing.Point(93, 286);
      this.btnHalf.Name = "btnHalf";
      this.btnHalf.Size = new System.Drawing.Size(23, 23);
      this.btnHalf.TabIndex = 7;
      this.btnHalf.Text = "½";
      this.btnHalf.UseVisualStyleBackColor = true;
      this.btnHalf.Click += new System.EventHandler(this.character12ToolStripMenuItem_Click);
      // 
      // btnQuarter
      // 
      this.btnQuarter.Location = new System.Drawing.Point(64, 286);
      this.btnQuarter.Name = "btnQuarter";
      this.btnQuarter.Size = new System.Drawing.Size(23, 23);
      this.btnQuarter.TabIndex = 6;
      this.btnQuarter.Text = "¼";
      this.btnQuarter.UseVisualStyleBackColor = true;
      this.btnQuarter.Click += new System.EventHandler(this.character14ToolStripMenuItem_Click);
      // 
      // btnPlusMinus
      // 
      this.btnPlusMinus.Location = new System.Drawing.Point(35, 286);
      this.btnPlusMinus.Name = "btnPlusMinus";
      this.btnPlusMinus.Size = new System.Drawing.Size(23, 23);
      this.btnPlusMinus.TabIndex = 5;
      this.btnPlusMinus.Text = "±";
      this.btnPlusMinus.UseVisualStyleBackColor = true;
      this.btnPlusMinus.Click += new System.EventHandler(this.characterPlusMinusToolStripMenuItem_Click);
      // 
      // btnDiameter
      // 
      this.btnDiameter.Location = new System.Drawing.Point(6, 286);
      this.btnDiameter.Name = "btnDiameter";
      this.btnDiameter.Size = new System.Drawing.Size(23, 23);
      this.btnDiameter.TabIndex = 4;
      this.btnDiameter.Text = "Ø";
      this.btnDiameter.UseVisualStyleBackColor = true;
      this.btnDiameter.Click += new System.EventHandler(this.characterDiameterToolStripMenuItem_Click);
      // 
      // btnCharacterMap
      // 
      this.btnCharacterMap.Location = new System.Drawing.Point(209, 286);
      this.btnCharacterMap.Name = "btnCharacterMap";
      this.btnCharacterMap.Size = new System.Drawing.Size(137, 23);
      this.btnCharacterMap.TabIndex = 11;
      this.btnCharacterMap.Text = "~ButtonLaunchCharacterMap";
      this.btnCharacterMap.UseVisualStyleBackColor = true;
      this.btnCharacterMap.Click += new System.EventHandler(this.specialCharacterToolStripMenuItem_Click);
      // 
      // checkBox5
      // 
      this.checkBox5.AutoSize = true;
      this.checkBox5.Location = new System.Drawing.Point(6, 10);
      this.checkBox5.Name = "checkBox5";
      this.checkBox5.Size = new System.Drawing.Size(100, 17);
      this.checkBox5.TabIndex = 3;
      this.checkBox5.Text = "~IsAttributeLink";
      this.checkBox5.UseVisualStyleBackColor = true;
      this.checkBox5.CheckedChanged += new System.EventHandler(this._f94a_);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.checkBoxFixTextWidth);
      this.groupBox1.Controls.Add(this.checkBoxFrameText);
      this.groupBox1.Controls.Add(this.buttonColor);
      this.groupBox1.Controls.Add(this.buttonFont);
      this.groupBox1.Location = new System.Drawing.Point(352, 133);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(205, 99);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "~TextAttributes";
      // 
      // checkBoxFixTextWidth
      // 
      this.checkBoxFixTextWidth.AutoSize = true;
      this.checkBoxFixTextWidth.Location = new System.Drawing.Point(12, 72);
      this.checkBoxFixTextWidth.Name = "checkBoxFixTextWidth";
      this.checkBoxFixTextWidth.Size = new System.Drawing.Size(138, 17);
      this.checkBoxFixTextWidth.TabIndex = 3;
      this.checkBoxFixTextWidth.Text = "~OptionFixedTextWidth";
      this.checkBoxFixTextWidth.UseVisualStyleBackColor = true;
      // 
      // checkBoxFrameText
      // 
      this.checkBoxFrameText.AutoSize = true;
      this.checkBoxFrameText.Location = new System.Drawing.Point(12, 49);
      this.checkBoxFrameText.Name = "checkBoxFrameText";
      this.checkBoxFrameText.Size = new System.Drawing.Size(114, 17);
      this.checkBoxFrameText.TabIndex = 2;
      this.checkBoxFrameText.Text = "~OptionFrameText";
      this.checkBoxFrameText.UseVisualStyleBackColor = true;
      this.checkBoxFrameText.CheckedChanged += new System.EventHandler(this._f947_);
      // 
      // buttonColor
      // 
      this.buttonColor.Location = new System.Drawing.Point(111, 19);
      this.buttonColor.Name = "buttonColor";
      this.buttonColor.Size = new System.Drawing.Size(88, 23);
      this.buttonColor.TabIndex = 1;
      this.buttonColor.Text = "~ButtonColor";
      this.buttonColor.UseVisualStyleBackColor = true;
      this.buttonColor.Click += new System.EventHandler(this._f944_);
      // 
      // buttonFont
      // 
      this.buttonFont.Location = new System.Drawing.Point(6, 19);
      this.buttonFont.Name = "buttonFont";
      this.buttonFont.Size = new System.Drawing.Size(99, 23);
      this.buttonFont.TabIndex = 0;
      this.buttonFont.Text = "~ButtonFont";
      this.buttonFont.UseVisualStyleBackColor = true;
      this.buttonFont.Click += new System.EventHandler(this._f685_);
      // 
      // buttonBrowse
      // 
      this.buttonBrowse.Location = new System.Drawing.Point(180, 6);
      this.buttonBrowse.Name = "buttonBrowse";
      this.buttonBrowse.Size = new System.Drawing.Size(166, 23);
      this.buttonBrowse.TabIndex = 12;
      this.buttonBrowse.Text = "~ButtonBrowse";
      this.buttonBrowse.UseVisualStyleBackColor = true;
      this.buttonBrowse.Click += new System.EventHandler(this._f945_);
      // 
      // richTextBox1
      // 
      this.richTextBox1.ContextMenuStrip = this.contextMenuTextBox;
      this.richTextBox1.Location = new System.Drawing.Point(6, 64);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.Size = new System.Drawing.Size(340, 168);
      this.richTextBox1.TabIndex = 0;
      this.richTextBox1.Text = "";
      this.richTextBox1.WordWrap = false;
      this.richTextBox1.TextChanged += new System.EventHandler(this._f94e_);
      // 
      // contextMenuTextBox
      // 
      this.contextMenuTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemUndo,
            this.MenuItemRedo,
            this.toolStripSeparator9,
            this.MenuItemCut,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemSelectAll});
      this.contextMenuTextBox.Name = "contextMenuTextBox";
      this.contextMenuTextBox.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.contextMenuTextBox.Size = new System.Drawing.Size(183, 170);
      this.contextMenuTextBox.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripNote_Opening);
      // 
      // MenuItemUndo
      // 
      this.MenuItemUndo.Name = "MenuItemUndo";
      this.MenuItemUndo.Size = new System.Drawing.Size(182, 22);
      this.MenuItemUndo.Text = "~MenuItemUndo";
      this.MenuItemUndo.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
      // 
      // MenuItemRedo
      // 
      this.MenuItemRedo.Name = "MenuItemRedo";
      this.MenuItemRedo.Size = new System.Drawing.Size(182, 22);
      this.MenuItemRedo.Text = "~MenuItemRedo";
      this.MenuItemRedo.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(179, 6);
      // 
      // MenuItemCut
      // 
      this.MenuItemCut.Name = "MenuItemCut";
      this.MenuItemCut.Size = new System.Drawing.Size(182, 22);
      this.MenuItemCut.Text = "~MenuItemCut";
      this.MenuItemCut.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
      // 
      // MenuItemCopy
      // 
      this.MenuItemCopy.Name = "MenuItemCopy";
      this.MenuItemCopy.Size = new System.Drawing.Size(182, 22);
      this.MenuItemCopy.Text = "~MenuItemCopy";
      this.MenuItemCopy.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
      // 
      // MenuItemPaste
      // 
      this.MenuItemPaste.Name = "MenuItemPaste";
      this.MenuItemPaste.Size = new System.Drawing.Size(182, 22);
      this.MenuItemPaste.Text = "~MenuItemPaste";
      this.MenuItemPaste.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
      // 
      // MenuItemDelete
      // 
      this.MenuItemDelete.Name = "MenuItemDelete";
      this.MenuItemDelete.Size = new System.Drawing.Size(182, 22);
      this.MenuItemDelete.Text = "~MenuItemDelete";
      this.MenuItemDelete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
      // 
      // MenuItemSelectAll
      // 
      this.MenuItemSelectAll.Name = "MenuItemSelectAll";
      this.MenuItemSelectAll.Size = new System.Drawing.Size(182, 22);
      this.MenuItemSelectAll.Text = "~MenuItemSelectAll";
      this.MenuItemSelectAll.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
      // 
      // groupBoxAlignment
      // 
      this.groupBoxAlignment.Controls.Add(this.groupBoxVerticalAlignment);
      this.groupBoxAlignment.Controls.Add(this.groupBoxHorizontalAlignment);
      this.groupBoxAlignment.Location = new System.Drawing.Point(352, 6);
      this.groupBoxAlignment.Name = "groupBoxAlignment";
      this.groupBoxAlignment.Size = new System.Drawing.Size(205, 121);
      this.groupBoxAlignment.TabIndex = 1;
      this.groupBoxAlignment.TabStop = false;
      this.groupBoxAlignment.Text = "~TextAlignment";
      // 
      // groupBoxVerticalAlignment
      // 
      this.groupBoxVerticalAlignment.Controls.Add(this.radioButtonTopAlignment);
      this.groupBoxVerticalAlignment.Controls.Add(this.radioButtonBottomAlignement);
      this.groupBoxVerticalAlignment.Controls.Add(this.radioButtonCenterAlignmentVertical);
      this.groupBoxVerticalAlignment.Location = new System.Drawing.Point(105, 18);
      this.groupBoxVerticalAlignment.Name = "groupBoxVerticalAlignment";
      this.groupBoxVerticalAlignment.Size = new System.Drawing.Size(92, 95);
      this.groupBoxVerticalAlignment.TabIndex = 1;
      this.groupBoxVerticalAlignment.TabStop = false;
      this.groupBoxVerticalAlignment.Text = "~VerticalAlignment";
      // 
      // radioButtonTopAlignment
      // 
      this.radioButtonTopAlignment.AutoSize = true;
      this.radioButtonTopAlignment.Location = new System.Drawing.Point(6, 19);
      this.radioButtonTopAlignment.Name = "radioButtonTopAlignment";
      this.radioButtonTopAlignment.Size = new System.Drawing.Size(97, 17);
      this.radioButtonTopAlignment.TabIndex = 0;
      this.radioButtonTopAlignment.TabStop = true;
      this.radioButtonTopAlignment.Text = "~TopAlignment";
      this.radioButtonTopAlignment.UseVisualStyleBackColor = true;
      this.radioButtonTopAlignment.CheckedChanged += new System.EventHandler(this._f948_);
      // 
      // radioButtonBottomAlignement
      // 
      this.radioButtonBottomAlignement.AutoSize = true;
      this.radioButtonBottomAlignement.Location = new System.Drawing.Point(6, 71);
      this.radioButtonBottomAlignement.Name = "radioButtonBottomAlignement";
      this.radioButtonBottomAlignement.Size = new System.Drawing.Size(111, 17);
      this.radioButtonBottomAlignement.TabIndex = 2;
      this.radioButtonBottomAlignement.TabStop = true;
      this.radioButtonBottomAlignement.Text = "~BottomAlignment";
      this.radioButtonBottomAlignement.UseVisualStyleBackColor = true;
      this.radioButtonBottomAlignement.CheckedChanged += new System.EventHandler(this._f948_);
      // 
      // radioButtonCenterAlignmentVertical
      // 
      this.radioButtonCenterAlignmentVertical.AutoSize = true;
      this.radioButtonCenterAlignmentVertical.Location = new System.Drawing.Point(6, 45);
      this.radioButtonCenterAlignmentVertical.Name = "radioButtonCenterAlignmentVertical";
      this.radioButtonCenterAlignmentVertical.Size = new System.Drawing.Size(144, 17);
      this.radioButtonCenterAlignmentVertical.TabIndex = 1;
      this.radioButtonCenterAlignmentVertical.TabStop = true;
      this.radioButtonCenterAlignmentVertical.Text = "~CenterAlignmentVertical";
      this.radioButtonCenterAlignmentVertical.UseVisualStyleBackColor = true;
      this.radioButtonCenterAlignmentVertical.CheckedChanged += new System.EventHandler(this._f948_);
      // 
      // groupBoxHorizontalAlignment
      // 
      this.groupBoxHorizontalAlignment.Controls.Add(this.radioButtonCenterAlignmentHorizontal);
      this.groupBoxHorizontalAlignment.Controls.Add(this.radioButtonRightAlignment);
      this.groupBoxHorizontalAlignment.Controls.Add(this.radioButtonLeftAlignment);
      this.groupBoxHorizontalAlignment.Location = new System.Drawing.Point(6, 18);
      this.groupBoxHorizontalAlignment.Name = "groupBoxHorizontalAlignment";
      this.groupBoxHorizontalAlignment.Size = new System.Drawing.Size(92, 95);
      this.groupBoxHorizontalAlignment.TabIndex = 0;
      this.groupBoxHorizontalAlignment.TabStop = false;
      this.groupBoxHorizontalAlignment.Text = "~HorizontalAlignment";
      // 
      // radioButtonCenterAlignmentHorizontal
      // 
      this.radioButtonCenterAlignmentHorizontal.AutoSize = true;
      this.radioButtonCenterAlignmentHorizontal.Location = new System.Drawing.Point(6, 45);
      this.radioButtonCenterAlignmentHorizontal.Name = "radioButtonCenterAlignmentHorizontal";
      this.radioButtonCenterAlignmentHorizontal.Size = new System.Drawing.Size(156, 17);
      this.radioButtonCenterAlignmentHorizontal.TabIndex = 1;
      this.radioButtonCenterAlignmentHorizontal.TabStop = true;
      this.radioButtonCenterAlignmentHorizontal.Text = "~CenterAlignmentHorizontal";
      this.radioButtonCenterAlignmentHorizontal.UseVisualStyleBackColor = true;
      this.radioButtonCenterAlignmentHorizontal.CheckedChanged += new System.EventHandler(this._f948_);
      // 
      // radioButtonRightAlignment
      // 
      this.radioButtonRightAlignment.AutoSize = true;
      this.radioButtonRightAlignment.Location = new System.Drawing.Point(6, 71);
      this.radioButtonRightAlignment.Name = "radioButtonRightAlignment";
      this.radioButtonRightAlignment.Size = new System.Drawing.Size(103, 17);
      this.radioButtonRightAlignment.TabIndex = 2;
      this.radioButtonRightAlignment.TabStop = true;
      this.radioButtonRightAlignment.Text = "~RightAlignment";
      this.radioButtonRightAlignment.UseVisualStyleBackColor = true;
      this.radioButtonRightAlignment.CheckedChanged += new System.EventHandler(this._f948_);
      // 
      // radioButtonLeftAlignment
      // 
      this.radioButtonLeftAlignment.AutoSize = true;
      this.radioButtonLeftAlignment.Location = new System.Drawing.Point(6, 19);
      this.radioButtonLeftAlignment.Name = "radioButtonLeftAlignment";
      this.radioButtonLeftAlignment.Size = new System.Drawing.Size(96, 17);
      this.radioButtonLeftAlignment.TabIndex = 0;
      this.radioButtonLeftAlignment.TabStop = true;
      this.radioButtonLeftAlignment.Text = "~LeftAlignment";
      this.radioButtonLeftAlignment.UseVisualStyleBackColor = true;
      this.radioButtonLeftAlignment.CheckedChanged += new System.EventHandler(this._f948_);
      // 
      // tabPageCatalogueProperties
      // 
      this.tabPageCatalogueProperties.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageCatalogueProperties.Controls.Add(this.toolStripDatagridviewKatalog);
      this.tabPageCatalogueProperties.Controls.Add(this.DatagridViewKatalog);
      this.tabPageCatalogueProperties.Location = new System.Drawing.Point(4, 22);
      this.tabPageCatalogueProperties.Name = "tabPageCatalogueProperties";
      this.tabPageCatalogueProperties.Size = new System.Drawing.Size(563, 315);
      this.tabPageCatalogueProperties.TabIndex = 1;
      this.tabPageCatalogueProperties.Text = "~TabCatalogueProperties";
      // 
      // toolStripDatagridviewKatalog
      // 
      this.toolStripDatagridviewKatalog.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripDatagridviewKatalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDKICut,
            this.toolStripButtonDKICopy,
            this.toolStripButtonDKIPaste,
            this.toolStripSeparator3,
            this.toolStripButtonDKIDelete});
      this.toolStripDatagridviewKatalog.Location = new System.Drawing.Point(0, 0);
      this.toolStripDatagridviewKatalog.Name = "toolStripDatagridviewKatalog";
      this.toolStripDatagridviewKatalog.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStripDatagridviewKatalog.Size = new System.Drawing.Size(563, 25);
      this.toolStripDatagridviewKatalog.TabIndex = 10;
      this.toolStripDatagridviewKatalog.Text = "toolStrip1";
      // 
      // toolStripButtonDKICut
      // 
      this.toolStripButtonDKICut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonDKICut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDKICut.Image")));
      this.toolStripButtonDKICut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDKICut.Name = "toolStripButtonDKICut";
      this.toolStripButtonDKICut.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonDKICut.Text = "~MenuItemCut";
      this.toolStripButtonDKICut.Click += new System.EventHandler(this.toolStripButtonCutInDKI_Click);
      // 
      // toolStripButtonDKICopy
      // 
      this.toolStripButtonDKICopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonDKICopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDKICopy.Image")));
      this.toolStripButtonDKICopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDKICopy.Name = "toolStripButtonDKICopy";
      this.toolStripButtonDKICopy.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonDKICopy.Text = "~MenuItemCopy";
      this.toolStripButtonDKICopy.Click += new System.EventHandler(this.toolStripButtonCopyInDKI_Click);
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
      this.toolStripButtonDKIDelete.Click += new System.EventHandler(this.toolStripButtonDeleteInDKI_Click);
      // 
      // DatagridViewKatalog
      // 
      this.DatagridViewKatalog.AllowUserToAddRows = false;
      this.DatagridViewKatalog.AllowUserToResizeRows = false;
      this.DatagridViewKatalog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.DatagridViewKatalog.BackgroundColor = System.Drawing.SystemColors.Control;
      this.DatagridViewKatalog.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.DatagridViewKatalog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DatagridViewKatalog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.attributeColumn,
            this.valueColumn,
            this.displayColumn});
      this.DatagridViewKatalog.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.DatagridViewKatalog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.DatagridViewKatalog.Location = new System.Drawing.Point(0, 28);
      this.DatagridViewKatalog.Name = "DatagridViewKatalog";
      this.DatagridViewKatalog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.DatagridViewKatalog.Size = new System.Drawing.Size(563, 287);
      this.DatagridViewKatalog.TabIndex = 9;
      this.DatagridViewKatalog.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDKI_CurrentCellDirtyStateChanged);
      this.DatagridViewKatalog.SelectionChanged += new System.EventHandler(this.dataGridViewDKI_SelectionChanged);
      // 
      // attributeColumn
      // 
      dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLight;
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      this.attributeColumn.DefaultCellStyle = dataGridViewCellStyle3;
      this.attributeColumn.HeaderText = "~ColumnHeaderAttribute";
      this.attributeColumn.Name = "attributeColumn";
      this.attributeColumn.ReadOnly = true;
      this.attributeColumn.Width = 148;
      // 
      // valueColumn
      // 
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      this.valueColumn.DefaultCellStyle = dataGridViewCellStyle4;
      this.valueColumn.HeaderText = "~ColumnHeaderValue";
      this.valueColumn.Name = "valueColumn";
      this.valueColumn.ReadOnly = true;
      this.valueColumn.Width = 136;
      // 
      // displayColumn
      // 
      this.displayColumn.HeaderText = "~DoDisplay";
      this.displayColumn.Name = "displayColumn";
      this.displayColumn.Width = 68;
      // 
      // tabPageUserDefinedProperties
      // 
      this.tabPageUserDefinedProperties.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageUserDefinedProperties.Controls.Add(this.toolStripDatagridviewUserdefined);
      this.tabPageUserDefinedProperties.Controls.Add(this.DatagridViewUserdefined);
      this.tabPageUserDefinedProperties.Location = new System.Drawing.Point(4, 22);
      this.tabPageUserDefinedProperties.Name = "tabPageUserDefinedProperties";
      this.tabPageUserDefinedProperties.Size = new System.Drawing.Size(563, 315);
      this.tabPageUserDefinedProperties.TabIndex = 2;
      this.tabPageUserDefinedProperties.Text = "~TabUserDefinedProperties";
      // 
      // toolStripDatagridviewUserdefined
      // 
      this.toolStripDatagridviewUserdefined.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStripDatagridviewUserdefined.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUserCut,
            this.toolStripButtonUserCopy,
            this.toolStripButtonUserPaste,
            this.toolStripSeparator4,
            this.toolStripButtonUserDelete,
            this.toolStripSeparatorUser1,
            this.toolStripDropDownButtonTextBuffer,
            this.toolStripSeparatorUser2,
            this.toolStripButtonShowTranslationTable});
      this.toolStripDatagridviewUserdefined.Location = new System.Drawing.Point(0, 0);
      this.toolStripDatagridviewUserdefined.Name = "toolStripDatagridviewUserdefined";
      this.toolStripDatagridviewUserdefined.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStripDatagridviewUserdefined.Size = new System.Drawing.Size(563, 25);
      this.toolStripDatagridviewUserdefined.TabIndex = 11;
      this.toolStripDatagridviewUserdefined.Text = "toolStrip2";
      // 
      // toolStripButtonUserCut
      // 
      this.toolStripButtonUserCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonUserCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCut.Image")));
      this.toolStripButtonUserCut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonUserCut.Name = "toolStripButtonUserCut";
      this.toolStripButtonUserCut.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonUserCut.Text = "~MenuItemCut";
      this.toolStripButtonUserCut.Click += new System.EventHandler(this.toolStripButtonCutInProps_Click);
      // 
      // toolStripButtonUserCopy
      // 
      this.toolStripButtonUserCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonUserCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserCopy.Image")));
      this.toolStripButtonUserCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonUserCopy.Name = "toolStripButtonUserCopy";
      this.toolStripButtonUserCopy.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonUserCopy.Text = "~MenuItemCopy";
      this.toolStripButtonUserCopy.Click += new System.EventHandler(this.toolStripButtonCopyInProps_Click);
      // 
      // toolStripButtonUserPaste
      // 
      this.toolStripButtonUserPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonUserPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserPaste.Image")));
      this.toolStripButtonUserPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonUserPaste.Name = "toolStripButtonUserPaste";
      this.toolStripButtonUserPaste.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonUserPaste.Text = "~MenuItemPaste";
      this.toolStripButtonUserPaste.Click += new System.EventHandler(this.toolStripButtonPasteInProps_Click);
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
      this.toolStripButtonUserDelete.Click += new System.EventHandler(this.toolStripButtonDeleteInProps_Click);
      // 
      // toolStripSeparatorUser1
      // 
      this.toolStripSeparatorUser1.Name = "toolStripSeparatorUser1";
      this.toolStripSeparatorUser1.Size = new System.Drawing.Size(6, 25);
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
      // 
      // toolStripSeparatorUser2
      // 
      this.toolStripSeparatorUser2.Name = "toolStripSeparatorUser2";
      this.toolStripSeparatorUser2.Size = new System.Drawing.Size(6, 25);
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
      this.toolStripButtonShowTranslationTable.Click += new System.EventHandler(this._f9b4_);
      // 
      // DatagridViewUserdefined
      // 
      this.DatagridViewUserdefined.AllowUserToResizeRows = false;
      this.DatagridViewUserdefined.BackgroundColor = System.Drawing.SystemColors.Control;
      this.DatagridViewUserdefined.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.DatagridViewUserdefined.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.DatagridViewUserdefined.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Attribute,
            this.Value1,
            this.Display1,
            this.Comment});
      // Set after the columns: Mono sizes a new column against the new-row line, which has no cell for it yet.
      this.DatagridViewUserdefined.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.DatagridViewUserdefined.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.DatagridViewUserdefined.Location = new System.Drawing.Point(0, 28);
      this.DatagridViewUserdefined.Name = "DatagridViewUserdefined";
      this.DatagridViewUserdefined.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.DatagridViewUserdefined.Size = new System.Drawing.Size(563, 287);
      this.DatagridViewUserdefined.TabIndex = 10;
      this.DatagridViewUserdefined.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._f9a8_);
      this.DatagridViewUserdefined.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._f951_);
      this.DatagridViewUserdefined.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._f9ac_);
      this.DatagridViewUserdefined.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUD_CurrentCellDirtyStateChanged);
      this.DatagridViewUserdefined.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
      // 
      // Attribute
      // 
      this.Attribute.HeaderText = "~ColumnHeaderAttribute";
      this.Attribute.Name = "Attribute";
      this.Attribute.Width = 148;
      // 
      // Value1
      // 
      this.Value1.HeaderText = "~ColumnHeaderValue";
      this.Value1.Name = "Value1";
      this.Value1.Width = 136;
      // 
      // Display1
      // 
      this.Display1.HeaderText = "~DoDisplay";
      this.Display1.Name = "Display1";
      this.Display1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Display1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.Display1.Width = 87;
      // 
      // Comment
      // 
      this.Comment.HeaderText = "~ColumnHeaderComment";
      this.Comment.Name = "Comment";
      this.Comment.Width = 153;
      // 
      // tabPageDrawingProperties
      // 
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxFillMode);
      this.tabPageDrawingProperties.Controls.Add(this.checkBoxHatching);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxHatching);
      this.tabPageDrawingProperties.Controls.Add(this.checkBoxOverwriteColor);
      this.tabPageDrawingProperties.Controls.Add(this.labelColor);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxLabelRotation);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxObjectPosition);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxImageLocation);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxScale);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxSize);
      this.tabPageDrawingProperties.Controls.Add(this.labelLineEndCap);
      this.tabPageDrawingProperties.Controls.Add(this.labelLineStartCap);
      this.tabPageDrawingProperties.Controls.Add(this.labelLineWidth);
      this.tabPageDrawingProperties.Controls.Add(this.labelLineStyle);
      this.tabPageDrawingProperties.Controls.Add(this.checkBoxFillWithColor);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxMathArc);
      this.tabPageDrawingProperties.Controls.Add(this.buttonReset);
      this.tabPageDrawingProperties.Controls.Add(this.comboBoxLineEndCap);
      this.tabPageDrawingProperties.Controls.Add(this.comboBoxLineStartCap);
      this.tabPageDrawingProperties.Controls.Add(this.comboBoxLineWidth);
      this.tabPageDrawingProperties.Controls.Add(this.comboBoxLineStyle);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxLineColor);
      this.tabPageDrawingProperties.Controls.Add(this.groupBoxBackgroundColor);
      this.tabPageDrawingProperties.Location = new System.Drawing.Point(4, 22);
      this.tabPageDrawingProperties.Name = "tabPageDrawingProperties";
      this.tabPageDrawingProperties.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageDrawingProperties.Size = new System.Drawing.Size(563, 315);
      this.tabPageDrawingProperties.TabIndex = 4;
      this.tabPageDrawingProperties.Text = "~TabDrawingProperties";
      this.tabPageDrawingProperties.UseVisualStyleBackColor = true;
      // 
      // groupBoxFillMode
      // 
      this.groupBoxFillMode.Controls.Add(this.radioButtonSolidArc);
      this.groupBoxFillMode.Controls.Add(this.radioButtonPieArc);
      this.groupBoxFillMode.Location = new System.Drawing.Point(444, 158);
      this.groupBoxFillMode.Name = "groupBoxFillMode";
      this.groupBoxFillMode.Size = new System.Drawing.Size(113, 50);
      this.groupBoxFillMode.TabIndex = 11;
      this.groupBoxFillMode.TabStop = false;
      this.groupBoxFillMode.Text = "~TitleFillMode";
      // 
      // radioButtonSolidArc
      // 
      this.radioButtonSolidArc.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioButtonSolidArc.Image = global::EvviVan.Properties.Resources.filled_arc_sector;
      this.radioButtonSolidArc.Location = new System.Drawing.Point(59, 19);
      this.radioButtonSolidArc.Name = "radioButtonSolidArc";
      this.radioButtonSolidArc.Size = new System.Drawing.Size(48, 25);
      this.radioButtonSolidArc.TabIndex = 1;
      this.radioButtonSolidArc.UseVisualStyleBackColor = true;
      this.radioButtonSolidArc.CheckedChanged += new System.EventHandler(this._f94c_);
      // 
      // radioButtonPieArc
      // 
      this.radioButtonPieArc.Appearance = System.Windows.Forms.Appearance.Button;
      this.radioButtonPieArc.Image = global::EvviVan.Properties.Resources.filled_arc_pie;
      this.radioButtonPieArc.Location = new System.Drawing.Point(6, 19);
      this.radioButtonPieArc.Name = "radioButtonPieArc";
      this.radioButtonPieArc.Size = new System.Drawing.Size(48, 25);
      this.radioButtonPieArc.TabIndex = 0;
      this.radioButtonPieArc.UseVisualStyleBackColor = true;
      this.radioButtonPieArc.CheckedChanged += new System.EventHandler(this._f94c_);
      // 
      // checkBoxHatching
      // 
      this.checkBoxHatching.AutoSize = true;
      this.checkBoxHatching.Location = new System.Drawing.Point(306, 158);
      this.checkBoxHatching.Name = "checkBoxHatching";
      this.checkBoxHatching.Size = new System.Drawing.Size(96, 17);
      this.checkBoxHatching.TabIndex = 10;
      this.checkBoxHatching.Text = "~TitleHatching";
      this.checkBoxHatching.UseVisualStyleBackColor = true;
      this.checkBoxHatching.CheckedChanged += new System.EventHandler(this._f682_);
      // 
      // groupBoxHatching
      // 
      this.groupBoxHatching.Controls.Add(this.hatchingControl);
      this.groupBoxHatching.Location = new System.Drawing.Point(298, 158);
      this.groupBoxHatching.Name = "groupBoxHatching";
      this.groupBoxHatching.Size = new System.Drawing.Size(140, 50);
      this.groupBoxHatching.TabIndex = 9;
      this.groupBoxHatching.TabStop = false;
      // 
      // hatchingControl
      // 
      this.hatchingControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      hatchSettings1.Angle = 45D;
      hatchSettings1._f2e7c_ = System.Drawing.Color.Black;
      hatchSettings1.LineStyle = GalriVia.LineStyle.STY_STDLINE;
      hatchSettings1._f2e7f_ = 0.6D;
      hatchSettings1._f2e82_ = 5D;
      hatchSettings1._f2e84_ = "mm";
      this.hatchingControl._f448a_ = hatchSettings1;
      this.hatchingControl.Location = new System.Drawing.Point(6, 22);
      this.hatchingControl.Name = "hatchingControl";
      this.hatchingControl.Size = new System.Drawing.Size(128, 21);
      this.hatchingControl.TabIndex = 0;
      // 
      // checkBoxOverwriteColor
      // 
      this.checkBoxOverwriteColor.AutoSize = true;
      this.checkBoxOverwriteColor.Location = new System.Drawing.Point(14, 158);
      this.checkBoxOverwriteColor.Name = "checkBoxOverwriteColor";
      this.checkBoxOverwriteColor.Size = new System.Drawing.Size(111, 17);
      this.checkBoxOverwriteColor.TabIndex = 6;
      this.checkBoxOverwriteColor.Text = "~DoOverrideColor";
      this.checkBoxOverwriteColor.UseVisualStyleBackColor = true;
      this.checkBoxOverwriteColor.CheckedChanged += new System.EventHandler(this._f680_);
      // 
      // labelColor
      // 
      this.labelColor.AutoSize = true;
      this.labelColor.Location = new System.Drawing.Point(234, 135);
      this.labelColor.Name = "labelColor";
      this.labelColor.Size = new System.Drawing.Size(64, 13);
      this.labelColor.TabIndex = 19;
      this.labelColor.Text = "~LabelColor";
      this.labelColor.Visible = false;
      // 
      // groupBoxLabelRotation
      // 
      this.groupBoxLabelRotation.Controls.Add(this.textBoxRotationDegree);
      this.groupBoxLabelRotation.Controls.Add(this.labelDegree);
      this.groupBoxLabelRotation.Location = new System.Drawing.Point(234, 80);
      this.groupBoxLabelRotation.Name = "groupBoxLabelRotation";
      this.groupBoxLabelRotation.Size = new System.Drawing.Size(241, 42);
      this.groupBoxLabelRotation.TabIndex = 4;
      this.groupBoxLabelRotation.TabStop = false;
      this.groupBoxLabelRotation.Text = "~LabelRotation";
      // 
      // textBoxRotationDegree
      // 
      this.textBoxRotationDegree.Location = new System.Drawing.Point(28, 15);
      this.textBoxRotationDegree.Name = "textBoxRotationDegree";
      this.textBoxRotationDegree.Size = new System.Drawing.Size(77, 20);
      this.textBoxRotationDegree.TabIndex = 0;
      this.textBoxRotationDegree.TextChanged += new System.EventHandler(this._f684_);
      // 
      // labelDegree
      // 
      this.labelDegree.AutoSize = true;
      this.labelDegree.Location = new System.Drawing.Point(111, 18);
      this.labelDegree.Name = "labelDegree";
      this.labelDegree.Size = new System.Drawing.Size(90, 13);
      this.labelDegree.TabIndex = 1;
      this.labelDegree.Text = "~AngularDegrees";
      // 
      // groupBoxObjectPosition
      // 
      this.groupBoxObjectPosition.Controls.Add(this.comboBoxTopUnit);
      this.groupBoxObjectPosition.Controls.Add(this.comboBoxLeftUnit);
      this.groupBoxObjectPosition.Controls.Add(this.labelTop);
      this.groupBoxObjectPosition.Controls.Add(this.labelLeft);
      this.groupBoxObjectPosition.Controls.Add(this.textBoxLeftPosition);
      this.groupBoxObjectPosition.Controls.Add(this.textBoxTopPosition);
      this.groupBoxObjectPosition.Location = new System.Drawing.Point(6, 6);
      this.groupBoxObjectPosition.Name = "groupBoxObjectPosition";
      this.groupBoxObjectPosition.Size = new System.Drawing.Size(222, 68);
      this.groupBoxObjectPosition.TabIndex = 0;
      this.groupBoxObjectPosition.TabStop = false;
      this.groupBoxObjectPosition.Text = "~LabelPosition";
      // 
      // comboBoxTopUnit
      // 
      this.comboBoxTopUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxTopUnit.FormattingEnabled = true;
      this.comboBoxTopUnit.Location = new System.Drawing.Point(172, 41);
      this.comboBoxTopUnit.Name = "comboBoxTopUnit";
      this.comboBoxTopUnit.Size = new System.Drawing.Size(44, 21);
      this.comboBoxTopUnit.TabIndex = 5;
      // 
      // comboBoxLeftUnit
      // 
      this.comboBoxLeftUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLeftUnit.FormattingEnabled = true;
      this.comboBoxLeftUnit.Location = new System.Drawing.Point(172, 15);
      this.comboBoxLeftUnit.Name = "comboBoxLeftUnit";
      this.comboBoxLeftUnit.Size = new System.Drawing.Size(44, 21);
      this.comboBoxLeftUnit.TabIndex = 2;
      // 
      // labelTop
      // 
      this.labelTop.AutoSize = true;
      this.labelTop.Location = new System.Drawing.Point(6, 44);
      this.labelTop.Name = "labelTop";
      this.labelTop.Size = new System.Drawing.Size(59, 13);
      this.labelTop.TabIndex = 3;
      this.labelTop.Text = "~LabelTop";
      // 
      // labelLeft
      // 
      this.labelLeft.AutoSize = true;
      this.labelLeft.Location = new System.Drawing.Point(6, 18);
      this.labelLeft.Name = "labelLeft";
      this.labelLeft.Size = new System.Drawing.Size(58, 13);
      this.labelLeft.TabIndex = 0;
      this.labelLeft.Text = "~LabelLeft";
      // 
      // textBoxLeftPosition
      // 
      this.textBoxLeftPosition.Location = new System.Drawing.Point(99, 15);
      this.textBoxLeftPosition.Name = "textBoxLeftPosition";
      this.textBoxLeftPosition.Size = new System.Drawing.Size(67, 20);
      this.textBoxLeftPosition.TabIndex = 1;
      this.textBoxLeftPosition.TextChanged += new System.EventHandler(this._f684_);
      // 
      // textBoxTopPosition
      // 
      this.textBoxTopPosition.Location = new System.Drawing.Point(99, 41);
      this.textBoxTopPosition.Name = "textBoxTopPosition";
      this.textBoxTopPosition.Size = new System.Drawing.Size(67, 20);
      this.textBoxTopPosition.TabIndex = 4;
      this.textBoxTopPosition.TextChanged += new System.EventHandler(this._f684_);
      // 
      // groupBoxImageLocation
      // 
      this.groupBoxImageLocation.Controls.Add(this.radioButtonImageLocationForeground);
      this.groupBoxImageLocation.Controls.Add(this.radioButtonImageLocationBackground);
      this.groupBoxImageLocation.Location = new System.Drawing.Point(6, 272);
      this.groupBoxImageLocation.Name = "groupBoxImageLocation";
      this.groupBoxImageLocation.Size = new System.Drawing.Size(427, 38);
      this.groupBoxImageLocation.TabIndex = 20;
      this.groupBoxImageLocation.TabStop = false;
      // 
      // radioButtonImageLocationForeground
      // 
      this.radioButtonImageLocationForeground.AutoSize = true;
      this.radioButtonImageLocationForeground.Location = new System.Drawing.Point(218, 14);
      this.radioButtonImageLocationForeground.Name = "radioButtonImageLocationForeground";
      this.radioButtonImageLocationForeground.Size = new System.Drawing.Size(187, 17);
      this.radioButtonImageLocationForeground.TabIndex = 1;
      this.radioButtonImageLocationForeground.TabStop = true;
      this.radioButtonImageLocationForeground.Text = "~OptionImageLocationForeground";
      this.radioButtonImageLocationForeground.UseVisualStyleBackColor = true;
      // 
      // radioButtonImageLocationBackground
      // 
      this.radioButtonImageLocationBackground.AutoSize = true;
      this.radioButtonImageLocationBackground.Location = new System.Drawing.Point(9, 14);
      this.radioButtonImageLocationBackground.Name = "radioButtonImageLocationBackground";
      this.radioButtonImageLocationBackground.Size = new System.Drawing.Size(191, 17);
      this.radioButtonImageLocationBackground.TabIndex = 0;
      this.radioButtonImageLocationBackground.TabStop = true;
      this.radioButtonImageLocationBackground.Text = "~OptionImageLocationBackground";
      this.radioButtonImageLocationBackground.UseVisualStyleBackColor = true;
      // 
      // groupBoxScale
      // 
      this.groupBoxScale.Controls.Add(this.labelLateralScaleYAxis);
      this.groupBoxScale.Controls.Add(this.labelLateralScaleXAxis);
      this.groupBoxScale.Controls.Add(this.textBoxScaleX);
      this.groupBoxScale.Controls.Add(this.textBoxScaleY);
      this.groupBoxScale.Location = new System.Drawing.Point(234, 6);
      this.groupBoxScale.Name = "groupBoxScale";
      this.groupBoxScale.Size = new System.Drawing.Size(111, 68);
      this.groupBoxScale.TabIndex = 1;
      this.groupBoxScale.TabStop = false;
      this.groupBoxScale.Text = "~LabelScale";
      // 
      // labelLateralScaleYAxis
      // 
      this.labelLateralScaleYAxis.AutoSize = true;
      this.labelLateralScaleYAxis.Location = new System.Drawing.Point(6, 44);
      this.labelLateralScaleYAxis.Name = "labelLateralScaleYAxis";
      this.labelLateralScaleYAxis.Size = new System.Drawing.Size(12, 13);
      this.labelLateralScaleYAxis.TabIndex = 2;
      this.labelLateralScaleYAxis.Text = "y";
      // 
      // labelLateralScaleXAxis
      // 
      this.labelLateralScaleXAxis.AutoSize = true;
      this.labelLateralScaleXAxis.Location = new System.Drawing.Point(6, 18);
      this.labelLateralScaleXAxis.Name = "labelLateralScaleXAxis";
      this.labelLateralScaleXAxis.Size = new System.Drawing.Size(12, 13);
      this.labelLateralScaleXAxis.TabIndex = 0;
      this.labelLateralScaleXAxis.Text = "x";
      // 
      // textBoxScaleX
      // 
      this.textBoxScaleX.Location = new System.Drawing.Point(28, 15);
      this.textBoxScaleX.Name = "textBoxScaleX";
      this.textBoxScaleX.Size = new System.Drawing.Size(77, 20);
      this.textBoxScaleX.TabIndex = 1;
      this.textBoxScaleX.TextChanged += new System.EventHandler(this._f684_);
      // 
      // textBoxScaleY
      // 
      this.textBoxScaleY.Location = new System.Drawing.Point(28, 41);
      this.textBoxScaleY.Name = "textBoxScaleY";
      this.textBoxScaleY.Size = new System.Drawing.Size(77, 20);
      this.textBoxScaleY.TabIndex = 3;
      this.textBoxScaleY.TextChanged += new System.EventHandler(this._f684_);
      // 
      // groupBoxSize
      // 
      this.groupBoxSize.Controls.Add(this.comboBoxHeight);
      this.groupBoxSize.Controls.Add(this.comboBoxWidth);
      this.groupBoxSize.Controls.Add(this.labelHeight);
      this.groupBoxSize.Controls.Add(this.labelWidth);
      this.groupBoxSize.Controls.Add(this.textBoxWidth);
      this.groupBoxSize.Controls.Add(this.textBoxHeight);
      this.groupBoxSize.Location = new System.Drawing.Point(6, 80);
      this.groupBoxSize.Name = "groupBoxSize";
      this.groupBoxSize.Size = new System.Drawing.Size(222, 68);
      this.groupBoxSize.TabIndex = 3;
      this.groupBoxSize.TabStop = false;
      this.groupBoxSize.Text = "~LabelSize";
      // 
      // comboBoxHeight
      // 
      this.comboBoxHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxHeight.FormattingEnabled = true;
      this.comboBoxHeight.Location = new System.Drawing.Point(172, 40);
      this.comboBoxHeight.Name = "comboBoxHeight";
      this.comboBoxHeight.Size = new System.Drawing.Size(44, 21);
      this.comboBoxHeight.TabIndex = 5;
      this.comboBoxHeight.SelectedIndexChanged += new System.EventHandler(this._f684_);
      // 
      // comboBoxWidth
      // 
      this.comboBoxWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxWidth.FormattingEnabled = true;
      this.comboBoxWidth.Location = new System.Drawing.Point(172, 15);
      this.comboBoxWidth.Name = "comboBoxWidth";
      this.comboBoxWidth.Size = new System.Drawing.Size(44, 21);
      this.comboBoxWidth.TabIndex = 2;
      this.comboBoxWidth.SelectedIndexChanged += new System.EventHandler(this._f684_);
      // 
      // labelHeight
      // 
      this.labelHeight.AutoSize = true;
      this.labelHeight.Location = new System.Drawing.Point(6, 44);
      this.labelHeight.Name = "labelHeight";
      this.labelHeight.Size = new System.Drawing.Size(71, 13);
      this.labelHeight.TabIndex = 3;
      this.labelHeight.Text = "~LabelHeight";
      // 
      // labelWidth
      // 
      this.labelWidth.AutoSize = true;
      this.labelWidth.Location = new System.Drawing.Point(6, 18);
      this.labelWidth.Name = "labelWidth";
      this.labelWidth.Size = new System.Drawing.Size(68, 13);
      this.labelWidth.TabIndex = 0;
      this.labelWidth.Text = "~LabelWidth";
      // 
      // textBoxWidth
      // 
      this.textBoxWidth.Location = new System.Drawing.Point(99, 15);
      this.textBoxWidth.Name = "textBoxWidth";
      this.textBoxWidth.Size = new System.Drawing.Size(67, 20);
      this.textBoxWidth.TabIndex = 1;
      this.textBoxWidth.TextChanged += new System.EventHandler(this._f684_);
      // 
      // textBoxHeight
      // 
      this.textBoxHeight.Location = new System.Drawing.Point(99, 41);
      this.textBoxHeight.Name = "textBoxHeight";
      this.textBoxHeight.Size = new System.Drawing.Size(67, 20);
      this.textBoxHeight.TabIndex = 4;
      this.textBoxHeight.TextChanged += new System.EventHandler(this._f684_);
      // 
      // labelLineEndCap
      // 
      this.labelLineEndCap.AutoSize = true;
      this.labelLineEndCap.Location = new System.Drawing.Point(313, 252);
      this.labelLineEndCap.Name = "labelLineEndCap";
      this.labelLineEndCap.Size = new System.Drawing.Size(98, 13);
      this.labelLineEndCap.TabIndex = 18;
      this.labelLineEndCap.Text = "~LabelLineEndCap";
      // 
      // labelLineStartCap
      // 
      this.labelLineStartCap.AutoSize = true;
      this.labelLineStartCap.Location = new System.Drawing.Point(313, 225);
      this.labelLineStartCap.Name = "labelLineStartCap";
      this.labelLineStartCap.Size = new System.Drawing.Size(101, 13);
      this.labelLineStartCap.TabIndex = 14;
      this.labelLineStartCap.Text = "~LabelLineStartCap";
      // 
      // labelLineWidth
      // 
      this.labelLineWidth.AutoSize = true;
      this.labelLineWidth.Location = new System.Drawing.Point(33, 252);
      this.labelLineWidth.Name = "labelLineWidth";
      this.labelLineWidth.Size = new System.Drawing.Size(88, 13);
      this.labelLineWidth.TabIndex = 16;
      this.labelLineWidth.Text = "~LabelLineWidth";
      // 
      // labelLineStyle
      // 
      this.labelLineStyle.AutoSize = true;
      this.labelLineStyle.Location = new System.Drawing.Point(33, 225);
      this.labelLineStyle.Name = "labelLineStyle";
      this.labelLineStyle.Size = new System.Drawing.Size(83, 13);
      this.labelLineStyle.TabIndex = 12;
      this.labelLineStyle.Text = "~LabelLineStyle";
      // 
      // checkBoxFillWithColor
      // 
      this.checkBoxFillWithColor.AutoSize = true;
      this.checkBoxFillWithColor.Location = new System.Drawing.Point(160, 158);
      this.checkBoxFillWithColor.Name = "checkBoxFillWithColor";
      this.checkBoxFillWithColor.Size = new System.Drawing.Size(113, 17);
      this.checkBoxFillWithColor.TabIndex = 8;
      this.checkBoxFillWithColor.Text = "~FillAreaWithColor";
      this.checkBoxFillWithColor.UseVisualStyleBackColor = true;
      this.checkBoxFillWithColor.CheckedChanged += new System.EventHandler(this._f681_);
      // 
      // groupBoxMathArc
      // 
      this.groupBoxMathArc.Controls.Add(this.labelMathArcEndAngle);
      this.groupBoxMathArc.Controls.Add(this.labelMathArcStartAngle);
      this.groupBoxMathArc.Controls.Add(this.textBoxEndAngle);
      this.groupBoxMathArc.Controls.Add(this.textBoxStartAngle);
      this.groupBoxMathArc.Controls.Add(this.labelEndingAngle);
      this.groupBoxMathArc.Controls.Add(this.labelStartAngle);
      this.groupBoxMathArc.Location = new System.Drawing.Point(351, 6);
      this.groupBoxMathArc.Name = "groupBoxMathArc";
      this.groupBoxMathArc.Size = new System.Drawing.Size(206, 68);
      this.groupBoxMathArc.TabIndex = 2;
      this.groupBoxMathArc.TabStop = false;
      this.groupBoxMathArc.Text = "~MathArc";
      // 
      // labelMathArcEndAngle
      // 
      this.labelMathArcEndAngle.AutoSize = true;
      this.labelMathArcEndAngle.Location = new System.Drawing.Point(159, 44);
      this.labelMathArcEndAngle.Name = "labelMathArcEndAngle";
      this.labelMathArcEndAngle.Size = new System.Drawing.Size(90, 13);
      this.labelMathArcEndAngle.TabIndex = 5;
      this.labelMathArcEndAngle.Text = "~AngularDegrees";
      // 
      // labelMathArcStartAngle
      // 
      this.labelMathArcStartAngle.AutoSize = true;
      this.labelMathArcStartAngle.Location = new System.Drawing.Point(159, 18);
      this.labelMathArcStartAngle.Name = "labelMathArcStartAngle";
      this.labelMathArcStartAngle.Size = new System.Drawing.Size(90, 13);
      this.labelMathArcStartAngle.TabIndex = 4;
      this.labelMathArcStartAngle.Text = "~AngularDegrees";
      // 
      // textBoxEndAngle
      // 
      this.textBoxEndAngle.Location = new System.Drawing.Point(98, 41);
      this.textBoxEndAngle.Name = "textBoxEndAngle";
      this.textBoxEndAngle.Size = new System.Drawing.Size(55, 20);
      this.textBoxEndAngle.TabIndex = 3;
      this.textBoxEndAngle.TextChanged += new System.EventHandler(this._f684_);
      // 
      // textBoxStartAngle
      // 
      this.textBoxStartAngle.Location = new System.Drawing.Point(98, 15);
      this.textBoxStartAngle.Name = "textBoxStartAngle";
      this.textBoxStartAngle.Size = new System.Drawing.Size(55, 20);
      this.textBoxStartAngle.TabIndex = 1;
      this.textBoxStartAngle.TextChanged += new System.EventHandler(this._f684_);
      // 
      // labelEndingAngle
      // 
      this.labelEndingAngle.AutoSize = true;
      this.labelEndingAngle.Location = new System.Drawing.Point(6, 44);
      this.labelEndingAngle.Name = "labelEndingAngle";
      this.labelEndingAngle.Size = new System.Drawing.Size(90, 13);
      this.labelEndingAngle.TabIndex = 2;
      this.labelEndingAngle.Text = "~ArcEndingAngle";
      // 
      // labelStartAngle
      // 
      this.labelStartAngle.AutoSize = true;
      this.labelStartAngle.Location = new System.Drawing.Point(6, 18);
      this.labelStartAngle.Name = "labelStartAngle";
      this.labelStartAngle.Size = new System.Drawing.Size(93, 13);
      this.labelStartAngle.TabIndex = 0;
      this.labelStartAngle.Text = "~ArcStartingAngle";
      // 
      // buttonReset
      // 
      this.buttonReset.Location = new System.Drawing.Point(439, 284);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(118, 23);
      this.buttonReset.TabIndex = 21;
      this.buttonReset.Text = "~ButtonReset";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // comboBoxLineEndCap
      // 
      this.comboBoxLineEndCap.cap = GalriVia._f2e9c_.CAP_NONE;
      this.comboBoxLineEndCap.Location = new System.Drawing.Point(423, 249);
      this.comboBoxLineEndCap.Name = "comboBoxLineEndCap";
      this.comboBoxLineEndCap.Size = new System.Drawing.Size(128, 21);
      this.comboBoxLineEndCap.TabIndex = 19;
      // 
      // comboBoxLineStartCap
      // 
      this.comboBoxLineStartCap.cap = GalriVia._f2e9c_.CAP_NONE;
      this.comboBoxLineStartCap.Location = new System.Drawing.Point(423, 222);
      this.comboBoxLineStartCap.Name = "comboBoxLineStartCap";
      this.comboBoxLineStartCap.Size = new System.Drawing.Size(128, 21);
      this.comboBoxLineStartCap.TabIndex = 15;
      // 
      // comboBoxLineWidth
      // 
      this.comboBoxLineWidth.Location = new System.Drawing.Point(157, 249);
      this.comboBoxLineWidth.Name = "comboBoxLineWidth";
      this.comboBoxLineWidth.Size = new System.Drawing.Size(128, 21);
      this.comboBoxLineWidth.TabIndex = 17;
      this.comboBoxLineWidth.thickness = 0D;
      // 
      // comboBoxLineStyle
      // 
      this.comboBoxLineStyle.Location = new System.Drawing.Point(157, 222);
      this.comboBoxLineStyle.Name = "comboBoxLineStyle";
      this.comboBoxLineStyle.Size = new System.Drawing.Size(128, 21);
      this.comboBoxLineStyle.style = GalriVia.LineStyle.STY_STDLINE;
      this.comboBoxLineStyle.TabIndex = 13;
      // 
      // groupBoxLineColor
      // 
      this.groupBoxLineColor.Controls.Add(this.comboBoxLineColor);
      this.groupBoxLineColor.Location = new System.Drawing.Point(6, 158);
      this.groupBoxLineColor.Name = "groupBoxLineColor";
      this.groupBoxLineColor.Size = new System.Drawing.Size(140, 50);
      this.groupBoxLineColor.TabIndex = 5;
      this.groupBoxLineColor.TabStop = false;
      // 
      // comboBoxLineColor
      // 
      this.comboBoxLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxLineColor.color = System.Drawing.Color.Black;
      this.comboBoxLineColor.Location = new System.Drawing.Point(6, 22);
      this.comboBoxLineColor.Name = "comboBoxLineColor";
      this.comboBoxLineColor.Size = new System.Drawing.Size(128, 21);
      this.comboBoxLineColor.TabIndex = 6;
      // 
      // groupBoxBackgroundColor
      // 
      this.groupBoxBackgroundColor.Controls.Add(this.comboBoxBackgroundColor);
      this.groupBoxBackgroundColor.Location = new System.Drawing.Point(152, 158);
      this.groupBoxBackgroundColor.Name = "groupBoxBackgroundColor";
      this.groupBoxBackgroundColor.Size = new System.Drawing.Size(140, 50);
      this.groupBoxBackgroundColor.TabIndex = 7;
      this.groupBoxBackgroundColor.TabStop = false;
      // 
      // comboBoxBackgroundColor
      // 
      this.comboBoxBackgroundColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxBackgroundColor.color = System.Drawing.Color.Black;
      this.comboBoxBackgroundColor.Location = new System.Drawing.Point(6, 22);
      this.comboBoxBackgroundColor.Name = "comboBoxBackgroundColor";
      this.comboBoxBackgroundColor.Size = new System.Drawing.Size(128, 21);
      this.comboBoxBackgroundColor.TabIndex = 8;
      // 
      // tabPageImage
      // 
      this.tabPageImage.Controls.Add(this.groupBoxImage);
      this.tabPageImage.Location = new System.Drawing.Point(4, 22);
      this.tabPageImage.Name = "tabPageImage";
      this.tabPageImage.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageImage.Size = new System.Drawing.Size(563, 315);
      this.tabPageImage.TabIndex = 9;
      this.tabPageImage.Text = "~ImagePicture";
      this.tabPageImage.UseVisualStyleBackColor = true;
      // 
      // groupBoxImage
      // 
      this.groupBoxImage.Controls.Add(this.buttonImageBrowse);
      this.groupBoxImage.Controls.Add(this.labelImageFile);
      this.groupBoxImage.Controls.Add(this.checkBoxIsExternalLink);
      this.groupBoxImage.Controls.Add(this.textBoxImageFile);
      this.groupBoxImage.Location = new System.Drawing.Point(6, 6);
      this.groupBoxImage.Name = "groupBoxImage";
      this.groupBoxImage.Size = new System.Drawing.Size(551, 77);
      this.groupBoxImage.TabIndex = 0;
      this.groupBoxImage.TabStop = false;
      this.groupBoxImage.Text = "~ImagePicture";
      // 
      // buttonImageBrowse
      // 
      this.buttonImageBrowse.Location = new System.Drawing.Point(453, 45);
      this.buttonImageBrowse.Name = "buttonImageBrowse";
      this.buttonImageBrowse.Size = new System.Drawing.Size(92, 23);
      this.buttonImageBrowse.TabIndex = 3;
      this.buttonImageBrowse.Text = "~ButtonBrowse";
      this.buttonImageBrowse.UseVisualStyleBackColor = true;
      this.buttonImageBrowse.Click += new System.EventHandler(this.buttonAttachImage_Click);
      // 
      // labelImageFile
      // 
      this.labelImageFile.AutoSize = true;
      this.labelImageFile.Location = new System.Drawing.Point(6, 22);
      this.labelImageFile.Name = "labelImageFile";
      this.labelImageFile.Size = new System.Drawing.Size(56, 13);
      this.labelImageFile.TabIndex = 0;
      this.labelImageFile.Text = "~LabelFile";
      // 
      // checkBoxIsExternalLink
      // 
      this.checkBoxIsExternalLink.AutoSize = true;
      this.checkBoxIsExternalLink.Location = new System.Drawing.Point(9, 49);
      this.checkBoxIsExternalLink.Name = "checkBoxIsExternalLink";
      this.checkBoxIsExternalLink.Size = new System.Drawing.Size(99, 17);
      this.checkBoxIsExternalLink.TabIndex = 2;
      this.checkBoxIsExternalLink.Text = "~IsExternalLink";
      this.checkBoxIsExternalLink.UseVisualStyleBackColor = true;
      this.checkBoxIsExternalLink.CheckedChanged += new System.EventHandler(this._f949_);
      // 
      // textBoxImageFile
      // 
      this.textBoxImageFile.Location = new System.Drawing.Point(66, 19);
      this.textBoxImageFile.Name = "textBoxImageFile";
      this.textBoxImageFile.Size = new System.Drawing.Size(479, 20);
      this.textBoxImageFile.TabIndex = 1;
      this.textBoxImageFile.TextChanged += new System.EventHandler(this.textBoxImageFilePath_TextChanged);
      // 
      // tabPageEventHandlers
      // 
      this.tabPageEventHandlers.Controls.Add(this.comboBoxMouseOverAction);
      this.tabPageEventHandlers.Controls.Add(this.comboBoxRightMouseDoubleClickAction);
      this.tabPageEventHandlers.Controls.Add(this.comboBoxRightMouseClickAction);
      this.tabPageEventHandlers.Controls.Add(this.comboBoxLeftMouseDoubleClickAction);
      this.tabPageEventHandlers.Controls.Add(this.comboBoxLeftMouseClickAction);
      this.tabPageEventHandlers.Controls.Add(this.labelAction);
      this.tabPageEventHandlers.Controls.Add(this.buttonBrowseMouseOver);
      this.tabPageEventHandlers.Controls.Add(this.textBoxReferenceMouseOver);
      this.tabPageEventHandlers.Controls.Add(this.buttonBrowseRightMouseDoubleClick);
      this.tabPageEventHandlers.Controls.Add(this.textBoxReferenceRightMouseDoubleClick);
      this.tabPageEventHandlers.Controls.Add(this.buttonBrowseRightMouseClick);
      this.tabPageEventHandlers.Controls.Add(this.textBoxReferenceRightMouseClick);
      this.tabPageEventHandlers.Controls.Add(this.buttonBrowseLeftMouseDoubleClick);
      this.tabPageEventHandlers.Controls.Add(this.textBoxReferenceLeftMouseDoubleClick);
      this.tabPageEventHandlers.Controls.Add(this.buttonBrowseLeftMouseClick);
      this.tabPageEventHandlers.Controls.Add(this.textBoxReferenceLeftMouseClick);
      this.tabPageEventHandlers.Controls.Add(this.labelMouseOver);
      this.tabPageEventHandlers.Controls.Add(this.labelRightMouseDoubleClick);
      this.tabPageEventHandlers.Controls.Add(this.labelRightMouseClick);
      this.tabPageEventHandlers.Controls.Add(this.labelLeftMouseDoubleClick);
      this.tabPageEventHandlers.Controls.Add(this.labelLeftMouseClick);
      this.tabPageEventHandlers.Controls.Add(this.labelObjectReference);
      this.tabPageEventHandlers.Controls.Add(this.labelEvent);
      this.tabPageEventHandlers.Location = new System.Drawing.Point(4, 22);
      this.tabPageEventHandlers.Name = "tabPageEventHandlers";
      this.tabPageEventHandlers.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageEventHandlers.Size = new System.Drawing.Size(563, 315);
      this.tabPageEventHandlers.TabIndex = 5;
      this.tabPageEventHandlers.Text = "~TabEventHandlers";
      this.tabPageEventHandlers.UseVisualStyleBackColor = true;
      // 
      // comboBoxMouseOverAction
      // 
      this.comboBoxMouseOverAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxMouseOverAction.FormattingEnabled = true;
      this.comboBoxMouseOverAction.Location = new System.Drawing.Point(143, 198);
      this.comboBoxMouseOverAction.Name = "comboBoxMouseOverAction";
      this.comboBoxMouseOverAction.Size = new System.Drawing.Size(140, 21);
      this.comboBoxMouseOverAction.TabIndex = 20;
      // 
      // comboBoxRightMouseDoubleClickAction
      // 
      this.comboBoxRightMouseDoubleClickAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxRightMouseDoubleClickAction.FormattingEnabled = true;
      this.comboBoxRightMouseDoubleClickAction.Location = new System.Drawing.Point(143, 161);
      this.comboBoxRightMouseDoubleClickAction.Name = "comboBoxRightMouseDoubleClickAction";
      this.comboBoxRightMouseDoubleClickAction.Size = new System.Drawing.Size(140, 21);
      this.comboBoxRightMouseDoubleClickAction.TabIndex = 16;
      // 
      // comboBoxRightMouseClickAction
      // 
      this.comboBoxRightMouseClickAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxRightMouseClickAction.FormattingEnabled = true;
      this.comboBoxRightMouseClickAction.Location = new System.Drawing.Point(143, 124);
      this.comboBoxRightMouseClickAction.Name = "comboBoxRightMouseClickAction";
      this.comboBoxRightMouseClickAction.Size = new System.Drawing.Size(140, 21);
      this.comboBoxRightMouseClickAction.TabIndex = 12;
      // 
      // comboBoxLeftMouseDoubleClickAction
      // 
      this.comboBoxLeftMouseDoubleClickAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLeftMouseDoubleClickAction.FormattingEnabled = true;
      this.comboBoxLeftMouseDoubleClickAction.Location = new System.Drawing.Point(143, 87);
      this.comboBoxLeftMouseDoubleClickAction.Name = "comboBoxLeftMouseDoubleClickAction";
      this.comboBoxLeftMouseDoubleClickAction.Size = new System.Drawing.Size(140, 21);
      this.comboBoxLeftMouseDoubleClickAction.TabIndex = 8;
      // 
      // comboBoxLeftMouseClickAction
      // 
      this.comboBoxLeftMouseClickAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLeftMouseClickAction.FormattingEnabled = true;
      this.comboBoxLeftMouseClickAction.Location = new System.Drawing.Point(143, 50);
      this.comboBoxLeftMouseClickAction.Name = "comboBoxLeftMouseClickAction";
      this.comboBoxLeftMouseClickAction.Size = new System.Drawing.Size(140, 21);
      this.comboBoxLeftMouseClickAction.TabIndex = 4;
      // 
      // labelAction
      // 
      this.labelAction.AutoSize = true;
      this.labelAction.Location = new System.Drawing.Point(143, 13);
      this.labelAction.Name = "labelAction";
      this.labelAction.Size = new System.Drawing.Size(37, 13);
      this.labelAction.TabIndex = 1;
      this.labelAction.Text = "Action";
      // 
      // buttonBrowseMouseOver
      // 
      this.buttonBrowseMouseOver.Location = new System.Drawing.Point(495, 196);
      this.buttonBrowseMouseOver.Name = "buttonBrowseMouseOver";
      this.buttonBrowseMouseOver.Size = new System.Drawing.Size(60, 23);
      this.buttonBrowseMouseOver.TabIndex = 22;
      this.buttonBrowseMouseOver.Text = "Browse...";
      this.buttonBrowseMouseOver.UseVisualStyleBackColor = true;
      this.buttonBrowseMouseOver.Click += new System.EventHandler(this._f95d_);
      // 
      // textBoxReferenceMouseOver
      // 
      this.textBoxReferenceMouseOver.Location = new System.Drawing.Point(294, 198);
      this.textBoxReferenceMouseOver.Name = "textBoxReferenceMouseOver";
      this.textBoxReferenceMouseOver.Size = new System.Drawing.Size(195, 20);
      this.textBoxReferenceMouseOver.TabIndex = 21;
      // 
      // buttonBrowseRightMouseDoubleClick
      // 
      this.buttonBrowseRightMouseDoubleClick.Location = new System.Drawing.Point(495, 159);
      this.buttonBrowseRightMouseDoubleClick.Name = "buttonBrowseRightMouseDoubleClick";
      this.buttonBrowseRightMouseDoubleClick.Size = new System.Drawing.Size(60, 23);
      this.buttonBrowseRightMouseDoubleClick.TabIndex = 18;
      this.buttonBrowseRightMouseDoubleClick.Text = "Browse...";
      this.buttonBrowseRightMouseDoubleClick.UseVisualStyleBackColor = true;
      this.buttonBrowseRightMouseDoubleClick.Click += new System.EventHandler(this._f95e_);
      // 
      // textBoxReferenceRightMouseDoubleClick
      // 
      this.textBoxReferenceRightMouseDoubleClick.Location = new System.Drawing.Point(294, 161);
      this.textBoxReferenceRightMouseDoubleClick.Name = "textBoxReferenceRightMouseDoubleClick";
      this.textBoxReferenceRightMouseDoubleClick.Size = new System.Drawing.Size(195, 20);
      this.textBoxReferenceRightMouseDoubleClick.TabIndex = 17;
      // 
      // buttonBrowseRightMouseClick
      // 
      this.buttonBrowseRightMouseClick.Location = new System.Drawing.Point(495, 122);
      this.buttonBrowseRightMouseClick.Name = "buttonBrowseRightMouseClick";
      this.buttonBrowseRightMouseClick.Size = new System.Drawing.Size(60, 23);
      this.buttonBrowseRightMouseClick.TabIndex = 14;
      this.buttonBrowseRightMouseClick.Text = "Browse...";
      this.buttonBrowseRightMouseClick.UseVisualStyleBackColor = true;
      this.buttonBrowseRightMouseClick.Click += new System.EventHandler(this._f95f_);
      // 
      // textBoxReferenceRightMouseClick
      // 
      this.textBoxReferenceRightMouseClick.Location = new System.Drawing.Point(294, 124);
      this.textBoxReferenceRightMouseClick.Name = "textBoxReferenceRightMouseClick";
      this.textBoxReferenceRightMouseClick.Size = new System.Drawing.Size(195, 20);
      this.textBoxReferenceRightMouseClick.TabIndex = 13;
      // 
      // buttonBrowseLeftMouseDoubleClick
      // 
      this.buttonBrowseLeftMouseDoubleClick.Location = new System.Drawing.Point(495, 85);
      this.buttonBrowseLeftMouseDoubleClick.Name = "buttonBrowseLeftMouseDoubleClick";
      this.buttonBrowseLeftMouseDoubleClick.Size = new System.Drawing.Size(60, 23);
      this.buttonBrowseLeftMouseDoubleClick.TabIndex = 10;
      this.buttonBrowseLeftMouseDoubleClick.Text = "Browse...";
      this.buttonBrowseLeftMouseDoubleClick.UseVisualStyleBackColor = true;
      this.buttonBrowseLeftMouseDoubleClick.Click += new System.EventHandler(this._f960_);
      // 
      // textBoxReferenceLeftMouseDoubleClick
      // 
      this.textBoxReferenceLeftMouseDoubleClick.Location = new System.Drawing.Point(294, 87);
      this.textBoxReferenceLeftMouseDoubleClick.Name = "textBoxReferenceLeftMouseDoubleClick";
      this.textBoxReferenceLeftMouseDoubleClick.Size = new System.Drawing.Size(195, 20);
      this.textBoxReferenceLeftMouseDoubleClick.TabIndex = 9;
      // 
      // buttonBrowseLeftMouseClick
      // 
      this.buttonBrowseLeftMouseClick.Location = new System.Drawing.Point(495, 48);
      this.buttonBrowseLeftMouseClick.Name = "buttonBrowseLeftMouseClick";
      this.buttonBrowseLeftMouseClick.Size = new System.Drawing.Size(60, 23);
      this.buttonBrowseLeftMouseClick.TabIndex = 6;
      this.buttonBrowseLeftMouseClick.Text = "Browse...";
      this.buttonBrowseLeftMouseClick.UseVisualStyleBackColor = true;
      this.buttonBrowseLeftMouseClick.Click += new System.EventHandler(this._f961_);
      // 
      // textBoxReferenceLeftMouseClick
      // 
      this.textBoxReferenceLeftMouseClick.Location = new System.Drawing.Point(294, 50);
      this.textBoxReferenceLeftMouseClick.Name = "textBoxReferenceLeftMouseClick";
      this.textBoxReferenceLeftMouseClick.Size = new System.Drawing.Size(195, 20);
      this.textBoxReferenceLeftMouseClick.TabIndex = 5;
      // 
      // labelMouseOver
      // 
      this.labelMouseOver.AutoSize = true;
      this.labelMouseOver.Location = new System.Drawing.Point(3, 201);
      this.labelMouseOver.Name = "labelMouseOver";
      this.labelMouseOver.Size = new System.Drawing.Size(65, 13);
      this.labelMouseOver.TabIndex = 19;
      this.labelMouseOver.Text = "Mouse Over";
      // 
      // labelRightMouseDoubleClick
      // 
      this.labelRightMouseDoubleClick.AutoSize = true;
      this.labelRightMouseDoubleClick.Location = new System.Drawing.Point(3, 164);
      this.labelRightMouseDoubleClick.Name = "labelRightMouseDoubleClick";
      this.labelRightMouseDoubleClick.Size = new System.Drawing.Size(130, 13);
      this.labelRightMouseDoubleClick.TabIndex = 15;
      this.labelRightMouseDoubleClick.Text = "Right Mouse Double Click";
      // 
      // labelRightMouseClick
      // 
      this.labelRightMouseClick.AutoSize = true;
      this.labelRightMouseClick.Location = new System.Drawing.Point(3, 127);
      this.labelRightMouseClick.Name = "labelRightMouseClick";
      this.labelRightMouseClick.Size = new System.Drawing.Size(93, 13);
      this.labelRightMouseClick.TabIndex = 11;
      this.labelRightMouseClick.Text = "Right Mouse Click";
      // 
      // labelLeftMouseDoubleClick
      // 
      this.labelLeftMouseDoubleClick.AutoSize = true;
      this.labelLeftMouseDoubleClick.Location = new System.Drawing.Point(3, 90);
      this.labelLeftMouseDoubleClick.Name = "labelLeftMouseDoubleClick";
      this.labelLeftMouseDoubleClick.Size = new System.Drawing.Size(123, 13);
      this.labelLeftMouseDoubleClick.TabIndex = 7;
      this.labelLeftMouseDoubleClick.Text = "Left Mouse Double Click";
      // 
      // labelLeftMouseClick
      // 
      this.labelLeftMouseClick.AutoSize = true;
      this.labelLeftMouseClick.Location = new System.Drawing.Point(3, 53);
      this.labelLeftMouseClick.Name = "labelLeftMouseClick";
      this.labelLeftMouseClick.Size = new System.Drawing.Size(86, 13);
      this.labelLeftMouseClick.TabIndex = 3;
      this.labelLeftMouseClick.Text = "Left Mouse Click";
      // 
      // labelObjectReference
      // 
      this.labelObjectReference.AutoSize = true;
      this.labelObjectReference.Location = new System.Drawing.Point(294, 12);
      this.labelObjectReference.Name = "labelObjectReference";
      this.labelObjectReference.Size = new System.Drawing.Size(91, 13);
      this.labelObjectReference.TabIndex = 2;
      this.labelObjectReference.Text = "Object Reference";
      // 
      // labelEvent
      // 
      this.labelEvent.AutoSize = true;
      this.labelEvent.Location = new System.Drawing.Point(4, 13);
      this.labelEvent.Name = "labelEvent";
      this.labelEvent.Size = new System.Drawing.Size(35, 13);
      this.labelEvent.TabIndex = 0;
      this.labelEvent.Text = "Event";
      // 
      // tabPageConfigureValve
      // 
      this.tabPageConfigureValve.Controls.Add(this.groupBoxRightActuation);
      this.tabPageConfigureValve.Controls.Add(this.groupBoxLeftActuation);
      this.tabPageConfigureValve.Controls.Add(this.groupBoxValveBody);
      this.tabPageConfigureValve.Location = new System.Drawing.Point(4, 22);
      this.tabPageConfigureValve.Name = "tabPageConfigureValve";
      this.tabPageConfigureValve.Size = new System.Drawing.Size(563, 315);
      this.tabPageConfigureValve.TabIndex = 6;
      this.tabPageConfigureValve.Text = "~TabConfigureValve";
      this.tabPageConfigureValve.UseVisualStyleBackColor = true;
      // 
      // groupBoxRightActuation
      // 
      this.groupBoxRightActuation.Controls.Add(this.labelElectricallyRight);
      this.groupBoxRightActuation.Controls.Add(this.checkBoxPneumaticSpringRight);
      this.groupBoxRightActuation.Controls.Add(this.checkBoxExternalSupplyActuatorRight);
      this.groupBoxRightActuation.Controls.Add(this.symSignalRight);
      this.groupBoxRightActuation.Controls.Add(this.labelPneumaticallyRight);
      this.groupBoxRightActuation.Controls.Add(this.symSpringRight);
      this.groupBoxRightActuation.Controls.Add(this.labelMechanicallyRight);
      this.groupBoxRightActuation.Controls.Add(this.checkBoxPilotedRight);
      this.groupBoxRightActuation.Controls.Add(this.symActuatorRight);
      this.groupBoxRightActuation.Controls.Add(this.labelManuallyRight);
      this.groupBoxRightActuation.Controls.Add(this.checkBoxSpringReturnedRight);
      this.groupBoxRightActuation.Location = new System.Drawing.Point(404, 6);
      this.groupBoxRightActuation.Name = "groupBoxRightActuation";
      this.groupBoxRightActuation.Size = new System.Drawing.Size(157, 273);
      this.groupBoxRightActuation.TabIndex = 2;
      this.groupBoxRightActuation.TabStop = false;
      this.groupBoxRightActuation.Text = "~LabelRightActuation";
      // 
      // labelElectricallyRight
      // 
      this.labelElectricallyRight.AutoSize = true;
      this.labelElectricallyRight.Location = new System.Drawing.Point(62, 135);
      this.labelElectricallyRight.Name = "labelElectricallyRight";
      this.labelElectricallyRight.Size = new System.Drawing.Size(90, 13);
      this.labelElectricallyRight.TabIndex = 6;
      this.labelElectricallyRight.Text = "~LabelElectrically";
      // 
      // checkBoxPneumaticSpringRight
      // 
      this.checkBoxPneumaticSpringRight.AutoSize = true;
      this.checkBoxPneumaticSpringRight.Location = new System.Drawing.Point(6, 216);
      this.checkBoxPneumaticSpringRight.Name = "checkBoxPneumaticSpringRight";
      this.checkBoxPneumaticSpringRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.checkBoxPneumaticSpringRight.Size = new System.Drawing.Size(144, 17);
      this.checkBoxPneumaticSpringRight.TabIndex = 9;
      this.checkBoxPneumaticSpringRight.Text = "~OptionPneumaticSpring";
      this.checkBoxPneumaticSpringRight.UseVisualStyleBackColor = true;
      this.checkBoxPneumaticSpringRight.CheckedChanged += new System.EventHandler(this.checkBoxRadioButtonUFO1_Blinking_CheckedChanged);
      // 
      // checkBoxExternalSupplyActuatorRight
      // 
      this.checkBoxExternalSupplyActuatorRight.AutoSize = true;
      this.checkBoxExternalSupplyActuatorRight.Location = new System.Drawing.Point(6, 239);
      this.checkBoxExternalSupplyActuatorRight.Name = "checkBoxExternalSupplyActuatorRight";
      this.checkBoxExternalSupplyActuatorRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.checkBoxExternalSupplyActuatorRight.Size = new System.Drawing.Size(134, 17);
      this.checkBoxExternalSupplyActuatorRight.TabIndex = 10;
      this.checkBoxExternalSupplyActuatorRight.Text = "~OptionExternalSupply";
      this.checkBoxExternalSupplyActuatorRight.UseVisualStyleBackColor = true;
      this.checkBoxExternalSupplyActuatorRight.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      this.checkBoxExternalSupplyActuatorRight.EnabledChanged += new System.EventHandler(this.checkBoxTempUFO1_CheckedChanged);
      // 
      // symSignalRight
      // 
      this.symSignalRight.Location = new System.Drawing.Point(6, 71);
      this.symSignalRight.Name = "symSignalRight";
      this.symSignalRight._f514_ = null;
      this.symSignalRight.Size = new System.Drawing.Size(50, 38);
      this.symSignalRight.TabIndex = 2;
      // 
      // labelPneumaticallyRight
      // 
      this.labelPneumaticallyRight.AutoSize = true;
      this.labelPneumaticallyRight.Location = new System.Drawing.Point(62, 118);
      this.labelPneumaticallyRight.Name = "labelPneumaticallyRight";
      this.labelPneumaticallyRight.Size = new System.Drawing.Size(105, 13);
      this.labelPneumaticallyRight.TabIndex = 5;
      this.labelPneumaticallyRight.Text = "~LabelPneumatically";
      // 
      // symSpringRight
      // 
      this.symSpringRight.Location = new System.Drawing.Point(6, 115);
      this.symSpringRight.Name = "symSpringRight";
      this.symSpringRight._f514_ = null;
      this.symSpringRight.Size = new System.Drawing.Size(50, 38);
      this.symSpringRight.TabIndex = 4;
      // 
      // labelMechanicallyRight
      // 
      this.labelMechanicallyRight.AutoSize = true;
      this.labelMechanicallyRight.Location = new System.Drawing.Point(62, 84);
      this.labelMechanicallyRight.Name = "labelMechanicallyRight";
      this.labelMechanicallyRight.Size = new System.Drawing.Size(102, 13);
      this.labelMechanicallyRight.TabIndex = 3;
      this.labelMechanicallyRight.Text = "~LabelMechanically";
      // 
      // checkBoxPilotedRight
      // 
      this.checkBoxPilotedRight.AutoSize = true;
      this.checkBoxPilotedRight.Location = new System.Drawing.Point(6, 193);
      this.checkBoxPilotedRight.Name = "checkBoxPilotedRight";
      this.checkBoxPilotedRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.checkBoxPilotedRight.Size = new System.Drawing.Size(96, 17);
      this.checkBoxPilotedRight.TabIndex = 8;
      this.checkBoxPilotedRight.Text = "~OptionPiloted";
      this.checkBoxPilotedRight.UseVisualStyleBackColor = true;
      this.checkBoxPilotedRight.CheckedChanged += new System.EventHandler(this.checkBoxRadioButtonUFO1_OFF_CheckedChanged);
      // 
      // symActuatorRight
      // 
      this.symActuatorRight.Location = new System.Drawing.Point(6, 27);
      this.symActuatorRight.Name = "symActuatorRight";
      this.symActuatorRight._f514_ = null;
      this.symActuatorRight.Size = new System.Drawing.Size(50, 38);
      this.symActuatorRight.TabIndex = 0;
      // 
      // labelManuallyRight
      // 
      this.labelManuallyRight.AutoSize = true;
      this.labelManuallyRight.Location = new System.Drawing.Point(62, 40);
      this.labelManuallyRight.Name = "labelManuallyRight";
      this.labelManuallyRight.Size = new System.Drawing.Size(82, 13);
      this.labelManuallyRight.TabIndex = 1;
      this.labelManuallyRight.Text = "~LabelManually";
      // 
      // checkBoxSpringReturnedRight
      // 
      this.checkBoxSpringReturnedRight.AutoSize = true;
      this.checkBoxSpringReturnedRight.Location = new System.Drawing.Point(6, 170);
      this.checkBoxSpringReturnedRight.Name = "checkBoxSpringReturnedRight";
      this.checkBoxSpringReturnedRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.checkBoxSpringReturnedRight.Size = new System.Drawing.Size(138, 17);
      this.checkBoxSpringReturnedRight.TabIndex = 7;
      this.checkBoxSpringReturnedRight.Text = "~OptionSpringReturned";
      this.checkBoxSpringReturnedRight.UseVisualStyleBackColor = true;
      this.checkBoxSpringReturnedRight.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // groupBoxLeftActuation
      // 
      this.groupBoxLeftActuation.Controls.Add(this.labelElectricallyLeft);
      this.groupBoxLeftActuation.Controls.Add(this.labelPneumaticallyLeft);
      this.groupBoxLeftActuation.Controls.Add(this.labelMechanicallyLeft);
      this.groupBoxLeftActuation.Controls.Add(this.labelManuallyLeft);
      this.groupBoxLeftActuation.Controls.Add(this.checkBoxExternalSupplyActuatorLeft);
      this.groupBoxLeftActuation.Controls.Add(this.checkBoxPneumaticSpringLeft);
      this.groupBoxLeftActuation.Controls.Add(this.checkBoxPilotedLeft);
      this.groupBoxLeftActuation.Controls.Add(this.checkBoxSpringReturnedLeft);
      this.groupBoxLeftActuation.Controls.Add(this.symSignalLeft);
      this.groupBoxLeftActuation.Controls.Add(this.symSpringLeft);
      this.groupBoxLeftActuation.Controls.Add(this.symActuatorLeft);
      this.groupBoxLeftActuation.Location = new System.Drawing.Point(0, 6);
      this.groupBoxLeftActuation.Name = "groupBoxLeftActuation";
      this.groupBoxLeftActuation.Size = new System.Drawing.Size(157, 270);
      this.groupBoxLeftActuation.TabIndex = 0;
      this.groupBoxLeftActuation.TabStop = false;
      this.groupBoxLeftActuation.Text = "~LabelLeftActuation";
      // 
      // labelElectricallyLeft
      // 
      this.labelElectricallyLeft.AutoSize = true;
      this.labelElectricallyLeft.Location = new System.Drawing.Point(62, 135);
      this.labelElectricallyLeft.Name = "labelElectricallyLeft";
      this.labelElectricallyLeft.Size = new System.Drawing.Size(90, 13);
      this.labelElectricallyLeft.TabIndex = 6;
      this.labelElectricallyLeft.Text = "~LabelElectrically";
      // 
      // labelPneumaticallyLeft
      // 
      this.labelPneumaticallyLeft.AutoSize = true;
      this.labelPneumaticallyLeft.Location = new System.Drawing.Point(62, 118);
      this.labelPneumaticallyLeft.Name = "labelPneumaticallyLeft";
      this.labelPneumaticallyLeft.Size = new System.Drawing.Size(105, 13);
      this.labelPneumaticallyLeft.TabIndex = 5;
      this.labelPneumaticallyLeft.Text = "~LabelPneumatically";
      // 
      // labelMechanicallyLeft
      // 
      this.labelMechanicallyLeft.AutoSize = true;
      this.labelMechanicallyLeft.Location = new System.Drawing.Point(62, 84);
      this.labelMechanicallyLeft.Name = "labelMechanicallyLeft";
      this.labelMechanicallyLeft.Size = new System.Drawing.Size(102, 13);
      this.labelMechanicallyLeft.TabIndex = 3;
      this.labelMechanicallyLeft.Text = "~LabelMechanically";
      // 
      // labelManuallyLeft
      // 
      this.labelManuallyLeft.AutoSize = true;
      this.labelManuallyLeft.Location = new System.Drawing.Point(62, 40);
      this.labelManuallyLeft.Name = "labelManuallyLeft";
      this.labelManuallyLeft.Size = new System.Drawing.Size(82, 13);
      this.labelManuallyLeft.TabIndex = 1;
      this.labelManuallyLeft.Text = "~LabelManually";
      // 
      // checkBoxExternalSupplyActuatorLeft
      // 
      this.checkBoxExternalSupplyActuatorLeft.AutoSize = true;
      this.checkBoxExternalSupplyActuatorLeft.Location = new System.Drawing.Point(6, 239);
      this.checkBoxExternalSupplyActuatorLeft.Name = "checkBoxExternalSupplyActuatorLeft";
      this.checkBoxExternalSupplyActuatorLeft.Size = new System.Drawing.Size(134, 17);
      this.checkBoxExternalSupplyActuatorLeft.TabIndex = 10;
      this.checkBoxExternalSupplyActuatorLeft.Text = "~OptionExternalSupply";
      this.checkBoxExternalSupplyActuatorLeft.UseVisualStyleBackColor = true;
      this.checkBoxExternalSupplyActuatorLeft.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      this.checkBoxExternalSupplyActuatorLeft.EnabledChanged += new System.EventHandler(this.checkBoxTempUFO2_CheckedChanged);
      // 
      // checkBoxPneumaticSpringLeft
      // 
      this.checkBoxPneumaticSpringLeft.AutoSize = true;
      this.checkBoxPneumaticSpringLeft.Location = new System.Drawing.Point(6, 216);
      this.checkBoxPneumaticSpringLeft.Name = "checkBoxPneumaticSpringLeft";
      this.checkBoxPneumaticSpringLeft.Size = new System.Drawing.Size(144, 17);
      this.checkBoxPneumaticSpringLeft.TabIndex = 9;
      this.checkBoxPneumaticSpringLeft.Text = "~OptionPneumaticSpring";
      this.checkBoxPneumaticSpringLeft.UseVisualStyleBackColor = true;
      this.checkBoxPneumaticSpringLeft.CheckedChanged += new System.EventHandler(this.checkBoxRadioButtonUFO2_Blinking_CheckedChanged);
      // 
      // checkBoxPilotedLeft
      // 
      this.checkBoxPilotedLeft.AutoSize = true;
      this.checkBoxPilotedLeft.Location = new System.Drawing.Point(6, 193);
      this.checkBoxPilotedLeft.Name = "checkBoxPilotedLeft";
      this.checkBoxPilotedLeft.Size = new System.Drawing.Size(96, 17);
      this.checkBoxPilotedLeft.TabIndex = 8;
      this.checkBoxPilotedLeft.Text = "~OptionPiloted";
      this.checkBoxPilotedLeft.UseVisualStyleBackColor = true;
      this.checkBoxPilotedLeft.CheckedChanged += new System.EventHandler(this.checkBoxRadioButtonUFO2_OFF_CheckedChanged);
      // 
      // checkBoxSpringReturnedLeft
      // 
      this.checkBoxSpringReturnedLeft.AutoSize = true;
      this.checkBoxSpringReturnedLeft.Location = new System.Drawing.Point(6, 170);
      this.checkBoxSpringReturnedLeft.Name = "checkBoxSpringReturnedLeft";
      this.checkBoxSpringReturnedLeft.Size = new System.Drawing.Size(138, 17);
      this.checkBoxSpringReturnedLeft.TabIndex = 7;
      this.checkBoxSpringReturnedLeft.Text = "~OptionSpringReturned";
      this.checkBoxSpringReturnedLeft.UseVisualStyleBackColor = true;
      this.checkBoxSpringReturnedLeft.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // symSignalLeft
      // 
      this.symSignalLeft.Location = new System.Drawing.Point(6, 71);
      this.symSignalLeft.Name = "symSignalLeft";
      this.symSignalLeft._f514_ = null;
      this.symSignalLeft.Size = new System.Drawing.Size(50, 38);
      this.symSignalLeft.TabIndex = 2;
      // 
      // symSpringLeft
      // 
      this.symSpringLeft.Location = new System.Drawing.Point(6, 115);
      this.symSpringLeft.Name = "symSpringLeft";
      this.symSpringLeft._f514_ = null;
      this.symSpringLeft.Size = new System.Drawing.Size(50, 38);
      this.symSpringLeft.TabIndex = 4;
      // 
      // symActuatorLeft
      // 
      this.symActuatorLeft.Location = new System.Drawing.Point(6, 27);
      this.symActuatorLeft.Name = "symActuatorLeft";
      this.symActuatorLeft._f514_ = null;
      this.symActuatorLeft.Size = new System.Drawing.Size(50, 38);
      this.symActuatorLeft.TabIndex = 0;
      // 
      // groupBoxValveBody
      // 
      this.groupBoxValveBody.Controls.Add(this.groupBoxPrimarySignal);
      this.groupBoxValveBody.Controls.Add(this.symMechanicallyRight);
      this.groupBoxValveBody.Controls.Add(this.symMechanicallyLeft);
      this.groupBoxValveBody.Controls.Add(this.symElectricallyRight);
      this.groupBoxValveBody.Controls.Add(this.symElectricallyLeft);
      this.groupBoxValveBody.Controls.Add(this.groupBoxInitialPosition);
      this.groupBoxValveBody.Location = new System.Drawing.Point(162, 35);
      this.groupBoxValveBody.Name = "groupBoxValveBody";
      this.groupBoxValveBody.Size = new System.Drawing.Size(237, 191);
      this.groupBoxValveBody.TabIndex = 1;
      this.groupBoxValveBody.TabStop = false;
      this.groupBoxValveBody.Text = "~LabelValveBody";
      // 
      // groupBoxPrimarySignal
      // 
      this.groupBoxPrimarySignal.Controls.Add(this.radioButtonPrimarySignalRight);
      this.groupBoxPrimarySignal.Controls.Add(this.radioButtonPrimarySignalLeft);
      this.groupBoxPrimarySignal.Controls.Add(this.checkBoxDominantPrimarySignal);
      this.groupBoxPrimarySignal.Location = new System.Drawing.Point(6, 116);
      this.groupBoxPrimarySignal.Name = "groupBoxPrimarySignal";
      this.groupBoxPrimarySignal.Size = new System.Drawing.Size(225, 69);
      this.groupBoxPrimarySignal.TabIndex = 5;
      this.groupBoxPrimarySignal.TabStop = false;
      // 
      // radioButtonPrimarySignalRight
      // 
      this.radioButtonPrimarySignalRight.AutoSize = true;
      this.radioButtonPrimarySignalRight.Location = new System.Drawing.Point(121, 39);
      this.radioButtonPrimarySignalRight.Name = "radioButtonPrimarySignalRight";
      this.radioButtonPrimarySignalRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.radioButtonPrimarySignalRight.Size = new System.Drawing.Size(88, 17);
      this.radioButtonPrimarySignalRight.TabIndex = 2;
      this.radioButtonPrimarySignalRight.TabStop = true;
      this.radioButtonPrimarySignalRight.Text = "~OptionRight";
      this.radioButtonPrimarySignalRight.UseVisualStyleBackColor = true;
      this.radioButtonPrimarySignalRight.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // radioButtonPrimarySignalLeft
      // 
      this.radioButtonPrimarySignalLeft.AutoSize = true;
      this.radioButtonPrimarySignalLeft.Location = new System.Drawing.Point(6, 39);
      this.radioButtonPrimarySignalLeft.Name = "radioButtonPrimarySignalLeft";
      this.radioButtonPrimarySignalLeft.Size = new System.Drawing.Size(81, 17);
      this.radioButtonPrimarySignalLeft.TabIndex = 1;
      this.radioButtonPrimarySignalLeft.TabStop = true;
      this.radioButtonPrimarySignalLeft.Text = "~OptionLeft";
      this.radioButtonPrimarySignalLeft.UseVisualStyleBackColor = true;
      this.radioButtonPrimarySignalLeft.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // checkBoxDominantPrimarySignal
      // 
      this.checkBoxDominantPrimarySignal.AutoSize = true;
      this.checkBoxDominantPrimarySignal.Location = new System.Drawing.Point(36, 14);
      this.checkBoxDominantPrimarySignal.Name = "checkBoxDominantPrimarySignal";
      this.checkBoxDominantPrimarySignal.Size = new System.Drawing.Size(138, 17);
      this.checkBoxDominantPrimarySignal.TabIndex = 0;
      this.checkBoxDominantPrimarySignal.Text = "~OptionDominantSignal";
      this.checkBoxDominantPrimarySignal.UseVisualStyleBackColor = true;
      this.checkBoxDominantPrimarySignal.CheckedChanged += new System.EventHandler(this.checkBoxCircle2_CheckedChanged);
      this.checkBoxDominantPrimarySignal.EnabledChanged += new System.EventHandler(this.checkBoxCircle2_EnabledChanged);
      // 
      // symMechanicallyRight
      // 
      this.symMechanicallyRight.Location = new System.Drawing.Point(179, 19);
      this.symMechanicallyRight.Name = "symMechanicallyRight";
      this.symMechanicallyRight._f514_ = null;
      this.symMechanicallyRight.Size = new System.Drawing.Size(52, 38);
      this.symMechanicallyRight.TabIndex = 3;
      // 
      // symMechanicallyLeft
      // 
      this.symMechanicallyLeft.Location = new System.Drawing.Point(124, 19);
      this.symMechanicallyLeft.Name = "symMechanicallyLeft";
      this.symMechanicallyLeft._f514_ = null;
      this.symMechanicallyLeft.Size = new System.Drawing.Size(52, 38);
      this.symMechanicallyLeft.TabIndex = 2;
      // 
      // symElectricallyRight
      // 
      this.symElectricallyRight.Location = new System.Drawing.Point(65, 19);
      this.symElectricallyRight.Name = "symElectricallyRight";
      this.symElectricallyRight._f514_ = null;
      this.symElectricallyRight.Size = new System.Drawing.Size(52, 38);
      this.symElectricallyRight.TabIndex = 1;
      // 
      // symElectricallyLeft
      // 
      this.symElectricallyLeft.Location = new System.Drawing.Point(6, 19);
      this.symElectricallyLeft.Name = "symElectricallyLeft";
      this.symElectricallyLeft._f514_ = null;
      this.symElectricallyLeft.Size = new System.Drawing.Size(52, 38);
      this.symElectricallyLeft.TabIndex = 0;
      // 
      // groupBoxInitialPosition
      // 
      this.groupBoxInitialPosition.Controls.Add(this.radioButtonPushed);
      this.groupBoxInitialPosition.Controls.Add(this.radioButtonPulled);
      this.groupBoxInitialPosition.Controls.Add(this.radioButtonBistable);
      this.groupBoxInitialPosition.Controls.Add(this.radioButtonMonostable);
      this.groupBoxInitialPosition.Location = new System.Drawing.Point(6, 65);
      this.groupBoxInitialPosition.Name = "groupBoxInitialPosition";
      this.groupBoxInitialPosition.Size = new System.Drawing.Size(225, 47);
      this.groupBoxInitialPosition.TabIndex = 4;
      this.groupBoxInitialPosition.TabStop = false;
      this.groupBoxInitialPosition.Text = "~LabelInitialPosition";
      // 
      // radioButtonPushed
      // 
      this.radioButtonPushed.AutoSize = true;
      this.radioButtonPushed.Location = new System.Drawing.Point(198, 21);
      this.radioButtonPushed.Name = "radioButtonPushed";
      this.radioButtonPushed.Size = new System.Drawing.Size(14, 13);
      this.radioButtonPushed.TabIndex = 3;
      this.radioButtonPushed.TabStop = true;
      this.radioButtonPushed.UseVisualStyleBackColor = true;
      this.radioButtonPushed.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // radioButtonPulled
      // 
      this.radioButtonPulled.AutoSize = true;
      this.radioButtonPulled.Location = new System.Drawing.Point(143, 21);
      this.radioButtonPulled.Name = "radioButtonPulled";
      this.radioButtonPulled.Size = new System.Drawing.Size(14, 13);
      this.radioButtonPulled.TabIndex = 2;
      this.radioButtonPulled.TabStop = true;
      this.radioButtonPulled.UseVisualStyleBackColor = true;
      this.radioButtonPulled.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // radioButtonBistable
      // 
      this.radioButtonBistable.AutoSize = true;
      this.radioButtonBistable.Location = new System.Drawing.Point(84, 21);
      this.radioButtonBistable.Name = "radioButtonBistable";
      this.radioButtonBistable.Size = new System.Drawing.Size(14, 13);
      this.radioButtonBistable.TabIndex = 1;
      this.radioButtonBistable.TabStop = true;
      this.radioButtonBistable.UseVisualStyleBackColor = true;
      this.radioButtonBistable.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // radioButtonMonostable
      // 
      this.radioButtonMonostable.AutoSize = true;
      this.radioButtonMonostable.Location = new System.Drawing.Point(25, 21);
      this.radioButtonMonostable.Name = "radioButtonMonostable";
      this.radioButtonMonostable.Size = new System.Drawing.Size(14, 13);
      this.radioButtonMonostable.TabIndex = 0;
      this.radioButtonMonostable.TabStop = true;
      this.radioButtonMonostable.UseVisualStyleBackColor = true;
      this.radioButtonMonostable.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // tabPageConfigureCylinder
      // 
      this.tabPageConfigureCylinder.Controls.Add(this.groupBoxCylinderType);
      this.tabPageConfigureCylinder.Controls.Add(this.groupBoxCylinderPistonRod);
      this.tabPageConfigureCylinder.Controls.Add(this.groupBoxCylinderPiston);
      this.tabPageConfigureCylinder.Location = new System.Drawing.Point(4, 22);
      this.tabPageConfigureCylinder.Name = "tabPageConfigureCylinder";
      this.tabPageConfigureCylinder.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageConfigureCylinder.Size = new System.Drawing.Size(563, 315);
      this.tabPageConfigureCylinder.TabIndex = 7;
      this.tabPageConfigureCylinder.Text = "~TabConfigureCylinder";
      this.tabPageConfigureCylinder.UseVisualStyleBackColor = true;
      // 
      // groupBoxCylinderType
      // 
      this.groupBoxCylinderType.Controls.Add(this.radioButtonSingleActingCylinderVariableImage);
      this.groupBoxCylinderType.Controls.Add(this.radioButtonDoubleActingCylinder);
      this.groupBoxCylinderType.Controls.Add(this.radioButtonSingleActingCylinderDefaultImage);
      this.groupBoxCylinderType.Controls.Add(this.symCylinder);
      this.groupBoxCylinderType.Controls.Add(this.groupBoxReturnSpring);
      this.groupBoxCylinderType.Location = new System.Drawing.Point(6, 6);
      this.groupBoxCylinderType.Name = "groupBoxCylinderType";
      this.groupBoxCylinderType.Size = new System.Drawing.Size(551, 91);
      this.groupBoxCylinderType.TabIndex = 0;
      this.groupBoxCylinderType.TabStop = false;
      this.groupBoxCylinderType.Text = "~LabelCylinderType";
      // 
      // radioButtonSingleActingCylinderVariableImage
      // 
      this.radioButtonSingleActingCylinderVariableImage.AutoSize = true;
      this.radioButtonSingleActingCylinderVariableImage.Image = global::EvviVan.Properties.Resources.cylsae;
      this.radioButtonSingleActingCylinderVariableImage.Location = new System.Drawing.Point(153, 42);
      this.radioButtonSingleActingCylinderVariableImage.Name = "radioButtonSingleActingCylinderVariableImage";
      this.radioButtonSingleActingCylinderVariableImage.Size = new System.Drawing.Size(179, 17);
      this.radioButtonSingleActingCylinderVariableImage.TabIndex = 2;
      this.radioButtonSingleActingCylinderVariableImage.TabStop = true;
      this.radioButtonSingleActingCylinderVariableImage.Text = "~OptionSingleActingCylinder";
      this.radioButtonSingleActingCylinderVariableImage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.radioButtonSingleActingCylinderVariableImage.UseVisualStyleBackColor = true;
      this.radioButtonSingleActingCylinderVariableImage.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // radioButtonDoubleActingCylinder
      // 
      this.radioButtonDoubleActingCylinder.AutoSize = true;
      this.radioButtonDoubleActingCylinder.Image = global::EvviVan.Properties.Resources.cylda;
      this.radioButtonDoubleActingCylinder.Location = new System.Drawing.Point(153, 65);
      this.radioButtonDoubleActingCylinder.Name = "radioButtonDoubleActingCylinder";
      this.radioButtonDoubleActingCylinder.Size = new System.Drawing.Size(184, 17);
      this.radioButtonDoubleActingCylinder.TabIndex = 3;
      this.radioButtonDoubleActingCylinder.TabStop = true;
      this.radioButtonDoubleActingCylinder.Text = "~OptionDoubleActingCylinder";
      this.radioButtonDoubleActingCylinder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.radioButtonDoubleActingCylinder.UseVisualStyleBackColor = true;
      this.radioButtonDoubleActingCylinder.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // radioButtonSingleActingCylinderDefaultImage
      // 
      this.radioButtonSingleActingCylinderDefaultImage.AutoSize = true;
      this.radioButtonSingleActingCylinderDefaultImage.Image = global::EvviVan.Properties.Resources.cylsar;
      this.radioButtonSingleActingCylinderDefaultImage.Location = new System.Drawing.Point(153, 19);
      this.radioButtonSingleActingCylinderDefaultImage.Name = "radioButtonSingleActingCylinderDefaultImage";
      this.radioButtonSingleActingCylinderDefaultImage.Size = new System.Drawing.Size(179, 17);
      this.radioButtonSingleActingCylinderDefaultImage.TabIndex = 1;
      this.radioButtonSingleActingCylinderDefaultImage.TabStop = true;
      this.radioButtonSingleActingCylinderDefaultImage.Text = "~OptionSingleActingCylinder";
      this.radioButtonSingleActingCylinderDefaultImage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.radioButtonSingleActingCylinderDefaultImage.UseVisualStyleBackColor = true;
      this.radioButtonSingleActingCylinderDefaultImage.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // symCylinder
      // 
      this.symCylinder.Location = new System.Drawing.Point(6, 28);
      this.symCylinder.Name = "symCylinder";
      this.symCylinder._f514_ = null;
      this.symCylinder.Size = new System.Drawing.Size(141, 46);
      this.symCylinder.TabIndex = 0;
      // 
      // groupBoxReturnSpring
      // 
      this.groupBoxReturnSpring.Controls.Add(this.checkBoxRight);
      this.groupBoxReturnSpring.Controls.Add(this.checkBoxLeft);
      this.groupBoxReturnSpring.Location = new System.Drawing.Point(324, 19);
      this.groupBoxReturnSpring.Name = "groupBoxReturnSpring";
      this.groupBoxReturnSpring.Size = new System.Drawing.Size(221, 46);
      this.groupBoxReturnSpring.TabIndex = 4;
      this.groupBoxReturnSpring.TabStop = false;
      this.groupBoxReturnSpring.Text = "~LabelReturnSpring";
      // 
      // checkBoxRight
      // 
      this.checkBoxRight.AutoSize = true;
      this.checkBoxRight.Location = new System.Drawing.Point(107, 19);
      this.checkBoxRight.Name = "checkBoxRight";
      this.checkBoxRight.Size = new System.Drawing.Size(89, 17);
      this.checkBoxRight.TabIndex = 1;
      this.checkBoxRight.Text = "~OptionRight";
      this.checkBoxRight.UseVisualStyleBackColor = true;
      this.checkBoxRight.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // checkBoxLeft
      // 
      this.checkBoxLeft.AutoSize = true;
      this.checkBoxLeft.Location = new System.Drawing.Point(16, 19);
      this.checkBoxLeft.Name = "checkBoxLeft";
      this.checkBoxLeft.Size = new System.Drawing.Size(82, 17);
      this.checkBoxLeft.TabIndex = 0;
      this.checkBoxLeft.Text = "~OptionLeft";
      this.checkBoxLeft.UseVisualStyleBackColor = true;
      this.checkBoxLeft.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // groupBoxCylinderPistonRod
      // 
      this.groupBoxCylinderPistonRod.Controls.Add(this.symPistonRod);
      this.groupBoxCylinderPistonRod.Location = new System.Drawing.Point(330, 103);
      this.groupBoxCylinderPistonRod.Name = "groupBoxCylinderPistonRod";
      this.groupBoxCylinderPistonRod.Size = new System.Drawing.Size(227, 74);
      this.groupBoxCylinderPistonRod.TabIndex = 2;
      this.groupBoxCylinderPistonRod.TabStop = false;
      this.groupBoxCylinderPistonRod.Text = "~LabelCylinderPistonRod";
      // 
      // symPistonRod
      // 
      this.symPistonRod.Location = new System.Drawing.Point(6, 19);
      this.symPistonRod.Name = "symPistonRod";
      this.symPistonRod._f514_ = null;
      this.symPistonRod.Size = new System.Drawing.Size(215, 46);
      this.symPistonRod.TabIndex = 0;
      // 
      // groupBoxCylinderPiston
      // 
      this.groupBoxCylinderPiston.Controls.Add(this.checkBoxSelfAdjustingCushioning);
      this.groupBoxCylinderPiston.Controls.Add(this.checkBoxAdjustableCushioning);
      this.groupBoxCylinderPiston.Controls.Add(this.checkBoxCylinderCushioning);
      this.groupBoxCylinderPiston.Controls.Add(this.symNullAxle);
      this.groupBoxCylinderPiston.Controls.Add(this.groupBoxPosition);
      this.groupBoxCylinderPiston.Location = new System.Drawing.Point(6, 103);
      this.groupBoxCylinderPiston.Name = "groupBoxCylinderPiston";
      this.groupBoxCylinderPiston.Size = new System.Drawing.Size(318, 192);
      this.groupBoxCylinderPiston.TabIndex = 1;
      this.groupBoxCylinderPiston.TabStop = false;
      this.groupBoxCylinderPiston.Text = "~LabelCylinderPiston";
      // 
      // checkBoxSelfAdjustingCushioning
      // 
      this.checkBoxSelfAdjustingCushioning.AutoSize = true;
      this.checkBoxSelfAdjustingCushioning.Location = new System.Drawing.Point(90, 65);
      this.checkBoxSelfAdjustingCushioning.Name = "checkBoxSelfAdjustingCushioning";
      this.checkBoxSelfAdjustingCushioning.Size = new System.Drawing.Size(177, 17);
      this.checkBoxSelfAdjustingCushioning.TabIndex = 4;
      this.checkBoxSelfAdjustingCushioning.Text = "~OptionSelfAdjustingCushioning";
      this.checkBoxSelfAdjustingCushioning.UseVisualStyleBackColor = true;
      this.checkBoxSelfAdjustingCushioning.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // checkBoxAdjustableCushioning
      // 
      this.checkBoxAdjustableCushioning.AutoSize = true;
      this.checkBoxAdjustableCushioning.Location = new System.Drawing.Point(90, 42);
      this.checkBoxAdjustableCushioning.Name = "checkBoxAdjustableCushioning";
      this.checkBoxAdjustableCushioning.Size = new System.Drawing.Size(165, 17);
      this.checkBoxAdjustableCushioning.TabIndex = 2;
      this.checkBoxAdjustableCushioning.Text = "~OptionAdjustableCushioning";
      this.checkBoxAdjustableCushioning.UseVisualStyleBackColor = true;
      this.checkBoxAdjustableCushioning.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // checkBoxCylinderCushioning
      // 
      this.checkBoxCylinderCushioning.AutoSize = true;
      this.checkBoxCylinderCushioning.Location = new System.Drawing.Point(76, 19);
      this.checkBoxCylinderCushioning.Name = "checkBoxCylinderCushioning";
      this.checkBoxCylinderCushioning.Size = new System.Drawing.Size(153, 17);
      this.checkBoxCylinderCushioning.TabIndex = 1;
      this.checkBoxCylinderCushioning.Text = "~OptionCylinderCushioning";
      this.checkBoxCylinderCushioning.UseVisualStyleBackColor = true;
      this.checkBoxCylinderCushioning.CheckedChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // symNullAxle
      // 
      this.symNullAxle.Location = new System.Drawing.Point(6, 19);
      this.symNullAxle.Name = "symNullAxle";
      this.symNullAxle._f514_ = null;
      this.symNullAxle.Size = new System.Drawing.Size(64, 46);
      this.symNullAxle.TabIndex = 0;
      // 
      // groupBoxPosition
      // 
      this.groupBoxPosition.Controls.Add(this.label21);
      this.groupBoxPosition.Controls.Add(this.label20);
      this.groupBoxPosition.Controls.Add(this.label19);
      this.groupBoxPosition.Controls.Add(this.label18);
      this.groupBoxPosition.Controls.Add(this.labelManually);
      this.groupBoxPosition.Controls.Add(this.trackBarNullAxle);
      this.groupBoxPosition.Location = new System.Drawing.Point(6, 90);
      this.groupBoxPosition.Name = "groupBoxPosition";
      this.groupBoxPosition.Size = new System.Drawing.Size(306, 90);
      this.groupBoxPosition.TabIndex = 3;
      this.groupBoxPosition.TabStop = false;
      this.groupBoxPosition.Text = "~LabelCylinderPistonPosition";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(266, 67);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(36, 13);
      this.label21.TabIndex = 5;
      this.label21.Text = "100 %";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(203, 67);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(30, 13);
      this.label20.TabIndex = 4;
      this.label20.Text = "75 %";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(136, 67);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(30, 13);
      this.label19.TabIndex = 3;
      this.label19.Text = "50 %";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(71, 67);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(30, 13);
      this.label18.TabIndex = 2;
      this.label18.Text = "25 %";
      // 
      // labelManually
      // 
      this.labelManually.AutoSize = true;
      this.labelManually.Location = new System.Drawing.Point(8, 67);
      this.labelManually.Name = "labelManually";
      this.labelManually.Size = new System.Drawing.Size(24, 13);
      this.labelManually.TabIndex = 1;
      this.labelManually.Text = "0 %";
      // 
      // trackBarNullAxle
      // 
      this.trackBarNullAxle.LargeChange = 1;
      this.trackBarNullAxle.Location = new System.Drawing.Point(6, 19);
      this.trackBarNullAxle.Maximum = 4;
      this.trackBarNullAxle.Name = "trackBarNullAxle";
      this.trackBarNullAxle.Size = new System.Drawing.Size(294, 45);
      this.trackBarNullAxle.TabIndex = 0;
      this.trackBarNullAxle.ValueChanged += new System.EventHandler(this.UpdatePreview);
      // 
      // tabPageTerminals
      // 
      this.tabPageTerminals.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageTerminals.Controls.Add(this.labelTerminolsNumberLimits);
      this.tabPageTerminals.Controls.Add(this.numberOfTerminals);
      this.tabPageTerminals.Controls.Add(this.labelNumberOfTerminals);
      this.tabPageTerminals.Controls.Add(this.dgridTerminals);
      this.tabPageTerminals.Controls.Add(this.toolStrip3);
      this.tabPageTerminals.Location = new System.Drawing.Point(4, 22);
      this.tabPageTerminals.Name = "tabPageTerminals";
      this.tabPageTerminals.Size = new System.Drawing.Size(563, 315);
      this.tabPageTerminals.TabIndex = 10;
      this.tabPageTerminals.Text = "~TabTerminals";
      // 
      // labelTerminolsNumberLimits
      // 
      this.labelTerminolsNumberLimits.AutoSize = true;
      this.labelTerminolsNumberLimits.BackColor = System.Drawing.SystemColors.Control;
      this.labelTerminolsNumberLimits.Location = new System.Drawing.Point(511, 4);
      this.labelTerminolsNumberLimits.Name = "labelTerminolsNumberLimits";
      this.labelTerminolsNumberLimits.Size = new System.Drawing.Size(49, 13);
      this.labelTerminolsNumberLimits.TabIndex = 16;
      this.labelTerminolsNumberLimits.Text = "(1..1000)";
      // 
      // numberOfTerminals
      // 
      this.numberOfTerminals.Location = new System.Drawing.Point(417, 2);
      this.numberOfTerminals.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numberOfTerminals.Name = "numberOfTerminals";
      this.numberOfTerminals.Size = new System.Drawing.Size(88, 20);
      this.numberOfTerminals.TabIndex = 15;
      this.numberOfTerminals.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numberOfTerminals.ValueChanged += new System.EventHandler(this._f99f_);
      // 
      // labelNumberOfTerminals
      // 
      this.labelNumberOfTerminals.BackColor = System.Drawing.SystemColors.Control;
      this.labelNumberOfTerminals.Location = new System.Drawing.Point(182, 4);
      this.labelNumberOfTerminals.Name = "labelNumberOfTerminals";
      this.labelNumberOfTerminals.Size = new System.Drawing.Size(229, 13);
      this.labelNumberOfTerminals.TabIndex = 14;
      this.labelNumberOfTerminals.Text = "~LabelNumberOfTerminals";
      this.labelNumberOfTerminals.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // dgridTerminals
      // 
      this.dgridTerminals.AllowUserToResizeRows = false;
      this.dgridTerminals.BackgroundColor = System.Drawing.SystemColors.Control;
      this.dgridTerminals.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dgridTerminals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgridTerminals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column2,
            this.Column1,
            this.columnFindTerminalTarget});
      // Set after the columns: Mono sizes a new column against the new-row line, which has no cell for it yet.
      this.dgridTerminals.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dgridTerminals.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.dgridTerminals.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dgridTerminals.Location = new System.Drawing.Point(0, 28);
      this.dgridTerminals.Name = "dgridTerminals";
      this.dgridTerminals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgridTerminals.Size = new System.Drawing.Size(563, 287);
      this.dgridTerminals.TabIndex = 13;
      this.dgridTerminals.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._f9a1_);
      this.dgridTerminals.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._f99d_);
      this.dgridTerminals.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this._f9a5_);
      this.dgridTerminals.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._f9a2_);
      this.dgridTerminals.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._f9a4_);
      this.dgridTerminals.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._f9a3_);
      // 
      // Column3
      // 
      dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlLight;
      this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
      this.Column3.HeaderText = "~ColumnHeaderPosition";
      this.Column3.Name = "Column3";
      this.Column3.ReadOnly = true;
      this.Column3.Width = 146;
      // 
      // Column4
      // 
      this.Column4.HeaderText = "~LabelDescription";
      this.Column4.Name = "Column4";
      this.Column4.Width = 118;
      // 
      // Column5
      // 
      this.Column5.HeaderText = "~LabelLevel";
      this.Column5.Name = "Column5";
      this.Column5.Width = 72;
      // 
      // Column2
      // 
      this.Column2.HeaderText = "~ColumnHeaderExternalTarget";
      this.Column2.Name = "Column2";
      this.Column2.Width = 159;
      // 
      // Column1
      // 
      this.Column1.HeaderText = "~ColumnHeaderInternalTarget";
      this.Column1.Name = "Column1";
      this.Column1.Width = 156;
      // 
      // columnFindTerminalTarget
      // 
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
      this.columnFindTerminalTarget.DefaultCellStyle = dataGridViewCellStyle6;
      this.columnFindTerminalTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.columnFindTerminalTarget.HeaderText = "~ColumnHeaderFindTarget";
      this.columnFindTerminalTarget.Name = "columnFindTerminalTarget";
      this.columnFindTerminalTarget.ReadOnly = true;
      this.columnFindTerminalTarget.Text = "~ButtonFindTarget";
      this.columnFindTerminalTarget.Width = 141;
      // 
      // toolStrip3
      // 
      this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator5,
            this.toolStripButtonTerminalDelete,
            this.toolStripSeparator6,
            this.toolStripButtonTerminalRowsUp,
            this.toolStripButtonTerminalRowsDown});
      this.toolStrip3.Location = new System.Drawing.Point(0, 0);
      this.toolStrip3.Name = "toolStrip3";
      this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStrip3.Size = new System.Drawing.Size(563, 25);
      this.toolStrip3.TabIndex = 12;
      this.toolStrip3.Text = "toolStrip3";
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.Enabled = false;
      this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton1.Text = "~MenuItemCut";
      // 
      // toolStripButton2
      // 
      this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton2.Enabled = false;
      this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
      this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton2.Name = "toolStripButton2";
      this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton2.Text = "~MenuItemCopy";
      // 
      // toolStripButton3
      // 
      this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton3.Enabled = false;
      this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
      this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton3.Name = "toolStripButton3";
      this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton3.Text = "~MenuItemPaste";
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButtonTerminalDelete
      // 
      this.toolStripButtonTerminalDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonTerminalDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTerminalDelete.Image")));
      this.toolStripButtonTerminalDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonTerminalDelete.Name = "toolStripButtonTerminalDelete";
      this.toolStripButtonTerminalDelete.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonTerminalDelete.Text = "~MenuItemDelete";
      this.toolStripButtonTerminalDelete.Click += new System.EventHandler(this._f99e_);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButtonTerminalRowsUp
      // 
      this.toolStripButtonTerminalRowsUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonTerminalRowsUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTerminalRowsUp.Image")));
      this.toolStripButtonTerminalRowsUp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonTerminalRowsUp.Name = "toolStripButtonTerminalRowsUp";
      this.toolStripButtonTerminalRowsUp.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonTerminalRowsUp.Text = "~ButtonUp";
      this.toolStripButtonTerminalRowsUp.Click += new System.EventHandler(this.buttonMachineListMoveUp_Click);
      // 
      // toolStripButtonTerminalRowsDown
      // 
      this.toolStripButtonTerminalRowsDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonTerminalRowsDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTerminalRowsDown.Image")));
      this.toolStripButtonTerminalRowsDown.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonTerminalRowsDown.Name = "toolStripButtonTerminalRowsDown";
      this.toolStripButtonTerminalRowsDown.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonTerminalRowsDown.Text = "~ButtonDown";
      this.toolStripButtonTerminalRowsDown.Click += new System.EventHandler(this._f99c_);
      // 
      // tabPageElectricCable
      // 
      this.tabPageElectricCable.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageElectricCable.Controls.Add(this.dgridCableData);
      this.tabPageElectricCable.Controls.Add(this.numberOfCableWires);
      this.tabPageElectricCable.Controls.Add(this.labelCablesNumberLimits);
      this.tabPageElectricCable.Controls.Add(this.labelNumberOfWires);
      this.tabPageElectricCable.Location = new System.Drawing.Point(4, 22);
      this.tabPageElectricCable.Name = "tabPageElectricCable";
      this.tabPageElectricCable.Size = new System.Drawing.Size(563, 315);
      this.tabPageElectricCable.TabIndex = 15;
      this.tabPageElectricCable.Text = "~TabElectricCable";
      // 
      // dgridCableData
      // 
      this.dgridCableData.AllowUserToAddRows = false;
      this.dgridCableData.AllowUserToDeleteRows = false;
      this.dgridCableData.AllowUserToResizeRows = false;
      this.dgridCableData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dgridCableData.BackgroundColor = System.Drawing.SystemColors.Control;
      this.dgridCableData.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dgridCableData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgridCableData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11});
      this.dgridCableData.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.dgridCableData.Location = new System.Drawing.Point(0, 29);
      this.dgridCableData.Name = "dgridCableData";
      this.dgridCableData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgridCableData.Size = new System.Drawing.Size(563, 286);
      this.dgridCableData.TabIndex = 25;
      this.dgridCableData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._f9a6_);
      // 
      // Column8
      // 
      dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ControlLight;
      this.Column8.DefaultCellStyle = dataGridViewCellStyle7;
      this.Column8.HeaderText = "~ColumnHeaderPosition";
      this.Column8.Name = "Column8";
      this.Column8.ReadOnly = true;
      this.Column8.Width = 146;
      // 
      // Column9
      // 
      this.Column9.HeaderText = "~ObjectID";
      this.Column9.Name = "Column9";
      this.Column9.Width = 81;
      // 
      // Column10
      // 
      this.Column10.HeaderText = "~LabelNumberOfWires";
      this.Column10.Name = "Column10";
      this.Column10.Width = 140;
      // 
      // Column11
      // 
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
      this.Column11.DefaultCellStyle = dataGridViewCellStyle8;
      this.Column11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.Column11.HeaderText = "~ColumnHeaderFindTarget";
      this.Column11.Name = "Column11";
      this.Column11.ReadOnly = true;
      this.Column11.Text = "~ButtonFindTarget";
      this.Column11.Width = 141;
      // 
      // numberOfCableWires
      // 
      this.numberOfCableWires.Location = new System.Drawing.Point(163, 3);
      this.numberOfCableWires.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numberOfCableWires.Name = "numberOfCableWires";
      this.numberOfCableWires.Size = new System.Drawing.Size(70, 20);
      this.numberOfCableWires.TabIndex = 24;
      this.numberOfCableWires.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      // 
      // labelCablesNumberLimits
      // 
      this.labelCablesNumberLimits.AutoSize = true;
      this.labelCablesNumberLimits.BackColor = System.Drawing.SystemColors.Control;
      this.labelCablesNumberLimits.Location = new System.Drawing.Point(236, 5);
      this.labelCablesNumberLimits.Name = "labelCablesNumberLimits";
      this.labelCablesNumberLimits.Size = new System.Drawing.Size(43, 13);
      this.labelCablesNumberLimits.TabIndex = 23;
      this.labelCablesNumberLimits.Text = "(1..100)";
      // 
      // labelNumberOfWires
      // 
      this.labelNumberOfWires.BackColor = System.Drawing.SystemColors.Control;
      this.labelNumberOfWires.Location = new System.Drawing.Point(7, 5);
      this.labelNumberOfWires.Name = "labelNumberOfWires";
      this.labelNumberOfWires.Size = new System.Drawing.Size(150, 13);
      this.labelNumberOfWires.TabIndex = 22;
      this.labelNumberOfWires.Text = "~LabelNumberOfWires";
      this.labelNumberOfWires.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // tabPageRepresentation
      // 
      this.tabPageRepresentation.Controls.Add(this.symbolPicture);
      this.tabPageRepresentation.Location = new System.Drawing.Point(4, 22);
      this.tabPageRepresentation.Name = "tabPageRepresentation";
      this.tabPageRepresentation.Size = new System.Drawing.Size(563, 315);
      this.tabPageRepresentation.TabIndex = 14;
      this.tabPageRepresentation.Text = "~LabelRepresentation";
      this.tabPageRepresentation.UseVisualStyleBackColor = true;
      // 
      // symbolPicture
      // 
      this.symbolPicture.Location = new System.Drawing.Point(3, 8);
      this.symbolPicture.Margin = new System.Windows.Forms.Padding(0);
      this.symbolPicture.Name = "symbolPicture";
      this.symbolPicture.Size = new System.Drawing.Size(560, 279);
      this.symbolPicture.TabIndex = 9;
      // 
      // tabPageErrorModel
      // 
      this.tabPageErrorModel.BackColor = System.Drawing.SystemColors.Control;
      this.tabPageErrorModel.Controls.Add(this.checkParameterVariables);
      this.tabPageErrorModel.Controls.Add(this.checkUnits);
      this.tabPageErrorModel.Controls.Add(this.checkBoxMeasurementParameterName);
      this.tabPageErrorModel.Controls.Add(this.dataGridViewErrorModel);
      this.tabPageErrorModel.Location = new System.Drawing.Point(4, 22);
      this.tabPageErrorModel.Name = "tabPageErrorModel";
      this.tabPageErrorModel.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageErrorModel.Size = new System.Drawing.Size(563, 315);
      this.tabPageErrorModel.TabIndex = 16;
      this.tabPageErrorModel.Text = "~ErrorModel";
      // 
      // checkParameterVariables
      // 
      this.checkParameterVariables.AutoSize = true;
      this.checkParameterVariables.Location = new System.Drawing.Point(192, 6);
      this.checkParameterVariables.Name = "checkParameterVariables";
      this.checkParameterVariables.Size = new System.Drawing.Size(184, 17);
      this.checkParameterVariables.TabIndex = 15;
      this.checkParameterVariables.Text = "~OptionDisplayParameterVariable";
      this.checkParameterVariables.UseVisualStyleBackColor = true;
      // 
      // checkUnits
      // 
      this.checkUnits.AutoSize = true;
      this.checkUnits.Location = new System.Drawing.Point(382, 6);
      this.checkUnits.Name = "checkUnits";
      this.checkUnits.Size = new System.Drawing.Size(117, 17);
      this.checkUnits.TabIndex = 14;
      this.checkUnits.Text = "~OptionDisplayUnit";
      this.checkUnits.UseVisualStyleBackColor = true;
      // 
      // checkBoxMeasurementParameterName
      // 
      this.checkBoxMeasurementParameterName.AutoSize = true;
      this.checkBoxMeasurementParameterName.Location = new System.Drawing.Point(6, 6);
      this.checkBoxMeasurementParameterName.Name = "checkBoxMeasurementParameterName";
      this.checkBoxMeasurementParameterName.Size = new System.Drawing.Size(202, 17);
      this.checkBoxMeasurementParameterName.TabIndex = 13;
      this.checkBoxMeasurementParameterName.Text = "~OptionDisplayParameterDesignation";
      this.checkBoxMeasurementParameterName.UseVisualStyleBackColor = true;
      // 
      // dataGridViewErrorModel
      // 
      this.dataGridViewErrorModel.AllowUserToAddRows = false;
      this.dataGridViewErrorModel.AllowUserToDeleteRows = false;
      this.dataGridViewErrorModel.AllowUserToResizeRows = false;
      this.dataGridViewErrorModel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridViewErrorModel.BackgroundColor = System.Drawing.SystemColors.Control;
      this.dataGridViewErrorModel.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridViewErrorModel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridViewErrorModel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column17,
            this.Column18});
      this.dataGridViewErrorModel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.dataGridViewErrorModel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dataGridViewErrorModel.Location = new System.Drawing.Point(3, 29);
      this.dataGridViewErrorModel.MultiSelect = false;
      this.dataGridViewErrorModel.Name = "dataGridViewErrorModel";
      this.dataGridViewErrorModel.Size = new System.Drawing.Size(557, 283);
      this.dataGridViewErrorModel.TabIndex = 12;
      // 
      // Column12
      // 
      dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.Column12.DefaultCellStyle = dataGridViewCellStyle9;
      this.Column12.HeaderText = "~ColumnHeaderParameter";
      this.Column12.Name = "Column12";
      this.Column12.ReadOnly = true;
      this.Column12.Width = 157;
      // 
      // Column13
      // 
      this.Column13.HeaderText = "~ColumnHeaderValue";
      this.Column13.Name = "Column13";
      this.Column13.Width = 136;
      // 
      // Column14
      // 
      dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.Column14.DefaultCellStyle = dataGridViewCellStyle10;
      this.Column14.HeaderText = "~ColumnHeaderRange";
      this.Column14.Name = "Column14";
      this.Column14.ReadOnly = true;
      this.Column14.Width = 141;
      // 
      // Column15
      // 
      this.Column15.HeaderText = "~ColumnHeaderUnit";
      this.Column15.Name = "Column15";
      this.Column15.Width = 109;
      // 
      // Column17
      // 
      this.Column17.HeaderText = "~DoDisplay";
      this.Column17.Name = "Column17";
      this.Column17.Width = 68;
      // 
      // Column18
      // 
      this.Column18.HeaderText = "~ColumnControllerLabel";
      this.Column18.Name = "Column18";
      this.Column18.Width = 144;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(247, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(94, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "~DKISymbolName";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(247, 68);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(88, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "~DKIPartNumber";
      // 
      // textBoxBauteilstatus
      // 
      this.textBoxBauteilstatus.Location = new System.Drawing.Point(332, 12);
      this.textBoxBauteilstatus.Name = "textBoxBauteilstatus";
      this.textBoxBauteilstatus.ReadOnly = true;
      this.textBoxBauteilstatus.Size = new System.Drawing.Size(137, 20);
      this.textBoxBauteilstatus.TabIndex = 1;
      // 
      // textBoxRefNumber
      // 
      this.textBoxRefNumber.Location = new System.Drawing.Point(332, 64);
      this.textBoxRefNumber.Name = "textBoxRefNumber";
      this.textBoxRefNumber.Size = new System.Drawing.Size(137, 20);
      this.textBoxRefNumber.TabIndex = 6;
      // 
      // buttonFindDKIdata
      // 
      this.buttonFindDKIdata.Location = new System.Drawing.Point(475, 63);
      this.buttonFindDKIdata.Name = "buttonFindDKIdata";
      this.buttonFindDKIdata.Size = new System.Drawing.Size(106, 23);
      this.buttonFindDKIdata.TabIndex = 7;
      this.buttonFindDKIdata.Text = "~ButtonFind";
      this.buttonFindDKIdata.UseVisualStyleBackColor = true;
      this.buttonFindDKIdata.Click += new System.EventHandler(this.buttonLabelTraceToDrawing_Click);
      // 
      // fontDialog1
      // 
      this.fontDialog1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(247, 93);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(66, 13);
      this.label3.TabIndex = 8;
      this.label3.Text = "~LabelLayer";
      // 
      // comboBoxLayer
      // 
      this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLayer.FormattingEnabled = true;
      this.comboBoxLayer.Location = new System.Drawing.Point(332, 90);
      this.comboBoxLayer.Name = "comboBoxLayer";
      this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
      this.comboBoxLayer.TabIndex = 9;
      // 
      // textBoxUserEditTextObjectID
      // 
      this.textBoxUserEditTextObjectID.Location = new System.Drawing.Point(12, 143);
      this.textBoxUserEditTextObjectID.Name = "textBoxUserEditTextObjectID";
      this.textBoxUserEditTextObjectID.ReadOnly = true;
      this.textBoxUserEditTextObjectID.Size = new System.Drawing.Size(222, 20);
      this.textBoxUserEditTextObjectID.TabIndex = 11;
      // 
      // modifyParentOnly
      // 
      this.modifyParentOnly.AutoSize = true;
      this.modifyParentOnly.Location = new System.Drawing.Point(475, 145);
      this.modifyParentOnly.Name = "modifyParentOnly";
      this.modifyParentOnly.Size = new System.Drawing.Size(81, 17);
      this.modifyParentOnly.TabIndex = 14;
      this.modifyParentOnly.Text = "~DoDisplay";
      this.modifyParentOnly.UseVisualStyleBackColor = true;
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.Location = new System.Drawing.Point(332, 38);
      this.textBoxDescription.Name = "textBoxDescription";
      this.textBoxDescription.Size = new System.Drawing.Size(137, 20);
      this.textBoxDescription.TabIndex = 3;
      // 
      // labelDescription
      // 
      this.labelDescription.AutoSize = true;
      this.labelDescription.Location = new System.Drawing.Point(247, 41);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(93, 13);
      this.labelDescription.TabIndex = 2;
      this.labelDescription.Text = "~LabelDescription";
      // 
      // checkBoxDoDisplayInPartsLists
      // 
      this.checkBoxDoDisplayInPartsLists.AutoSize = true;
      this.checkBoxDoDisplayInPartsLists.Location = new System.Drawing.Point(331, 117);
      this.checkBoxDoDisplayInPartsLists.Name = "checkBoxDoDisplayInPartsLists";
      this.checkBoxDoDisplayInPartsLists.Size = new System.Drawing.Size(166, 17);
      this.checkBoxDoDisplayInPartsLists.TabIndex = 10;
      this.checkBoxDoDisplayInPartsLists.Text = "~OptionDoDisplayInPartsLists";
      this.checkBoxDoDisplayInPartsLists.UseVisualStyleBackColor = true;
      // 
      // buttonHelp
      // 
      this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonHelp.Location = new System.Drawing.Point(508, 525);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Size = new System.Drawing.Size(75, 23);
      this.buttonHelp.TabIndex = 27;
      this.buttonHelp.Text = "~ButtonHelp";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // labelObjectID
      // 
      this.labelObjectID.AutoSize = true;
      this.labelObjectID.Location = new System.Drawing.Point(247, 146);
      this.labelObjectID.Name = "labelObjectID";
      this.labelObjectID.Size = new System.Drawing.Size(56, 13);
      this.labelObjectID.TabIndex = 12;
      this.labelObjectID.Text = "~ObjectID";
      // 
      // textBoxObjectID
      // 
      this.textBoxObjectID.Location = new System.Drawing.Point(331, 142);
      this.textBoxObjectID.Name = "textBoxObjectID";
      this.textBoxObjectID.Size = new System.Drawing.Size(138, 20);
      this.textBoxObjectID.TabIndex = 13;
      this.textBoxObjectID.TextChanged += new System.EventHandler(this.textBoxDesignationFromParentObject_TextChanged);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
      // 
      // checkBoxDoDisplayDKI
      // 
      this.checkBoxDoDisplayDKI.AutoSize = true;
      this.checkBoxDoDisplayDKI.Location = new System.Drawing.Point(475, 40);
      this.checkBoxDoDisplayDKI.Name = "checkBoxDoDisplayDKI";
      this.checkBoxDoDisplayDKI.Size = new System.Drawing.Size(81, 17);
      this.checkBoxDoDisplayDKI.TabIndex = 4;
      this.checkBoxDoDisplayDKI.Text = "~DoDisplay";
      this.checkBoxDoDisplayDKI.UseVisualStyleBackColor = true;
      this.checkBoxDoDisplayDKI.CheckedChanged += new System.EventHandler(this._f9e3_);
      // 
      // Unit1
      // 
      this.Unit1.HeaderText = "Unit";
      this.Unit1.Name = "Unit1";
      this.Unit1.Width = 32;
      // 
      // Display2
      // 
      this.Display2.HeaderText = "Display";
      this.Display2.Name = "Display2";
      this.Display2.Width = 47;
      // 
      // Display3
      // 
      this.Display3.HeaderText = "Display";
      this.Display3.Name = "Display3";
      this.Display3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.Display3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.Display3.Width = 66;
      // 
      // Display4
      // 
      this.Display4.HeaderText = "~ColumnHeaderExternalTarget";
      this.Display4.Name = "Display4";
      this.Display4.Width = 159;
      // 
      // Value3
      // 
      this.Value3.HeaderText = "~ColumnHeaderInternalTarget";
      this.Value3.Name = "Value3";
      this.Value3.Width = 156;
      // 
      // PreviewBox
      // 
      this.PreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.PreviewBox.Location = new System.Drawing.Point(12, 12);
      this.PreviewBox.Name = "PreviewBox";
      this.PreviewBox.Size = new System.Drawing.Size(222, 125);
      this.PreviewBox.TabIndex = 16;
      this.PreviewBox.TabStop = false;
      // 
      // toolStripButton4
      // 
      this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton4.Enabled = false;
      this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
      this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton4.Name = "toolStripButton4";
      this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton4.Text = "~MenuItemCut";
      // 
      // toolStripButton5
      // 
      this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton5.Enabled = false;
      this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
      this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton5.Name = "toolStripButton5";
      this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton5.Text = "~MenuItemCopy";
      // 
      // toolStripButton6
      // 
      this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton6.Enabled = false;
      this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
      this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton6.Name = "toolStripButton6";
      this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton6.Text = "~MenuItemPaste";
      // 
      // toolStripButton7
      // 
      this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
      this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton7.Name = "toolStripButton7";
      this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton7.Text = "~MenuItemDelete";
      // 
      // toolStripButton8
      // 
      this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
      this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton8.Name = "toolStripButton8";
      this.toolStripButton8.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton8.Text = "toolStripButton5";
      // 
      // toolStripButton9
      // 
      this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
      this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton9.Name = "toolStripButton9";
      this.toolStripButton9.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton9.Text = "toolStripButton6";
      // 
      // checkBoxShowAllProperties
      // 
      this.checkBoxShowAllProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkBoxShowAllProperties.AutoSize = true;
      this.checkBoxShowAllProperties.Location = new System.Drawing.Point(12, 529);
      this.checkBoxShowAllProperties.Name = "checkBoxShowAllProperties";
      this.checkBoxShowAllProperties.Size = new System.Drawing.Size(140, 17);
      this.checkBoxShowAllProperties.TabIndex = 28;
      this.checkBoxShowAllProperties.Text = "~OptionShowAllSettings";
      this.checkBoxShowAllProperties.UseVisualStyleBackColor = true;
      this.checkBoxShowAllProperties.CheckedChanged += new System.EventHandler(this._f9e1_);
      // 
      // _c22_
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.ButtonCancel;
      this.ClientSize = new System.Drawing.Size(595, 560);
      this.Controls.Add(this.checkBoxDoDisplayDKI);
      this.Controls.Add(this.textBoxObjectID);
      this.Controls.Add(this.labelObjectID);
      this.Controls.Add(this.textBoxDescription);
      this.Controls.Add(this.checkBoxShowAllProperties);
      this.Controls.Add(this.buttonHelp);
      this.Controls.Add(this.labelDescription);
      this.Controls.Add(this.comboBoxLayer);
      this.Controls.Add(this.checkBoxDoDisplayInPartsLists);
      this.Controls.Add(this.textBoxUserEditTextObjectID);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.buttonFindDKIdata);
      this.Controls.Add(this.PreviewBox);
      this.Controls.Add(this.textBoxRefNumber);
      this.Controls.Add(this.textBoxBauteilstatus);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.modifyParentOnly);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tabControlProperties);
      this.Controls.Add(this.ButtonApply);
      this.Controls.Add(this.ButtonCancel);
      this.Controls.Add(this.ButtonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "_c22_";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "~TitleObjectProperties";
      this.Activated += new System.EventHandler(this._f93e_);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._f62_);
      this.Load += new System.EventHandler(this._f87_);
      ((System.ComponentModel.ISupportInitialize)(this.DatagridviewDKIBehaviour)).EndInit();
      this.tabControlProperties.ResumeLayout(false);
      this.tabPageIdentification.ResumeLayout(false);
      this.tabPageIdentification.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.tabPageComponentParameters.ResumeLayout(false);
      this.tabPageComponentParameters.PerformLayout();
      this.tabPageConnectionLabels.ResumeLayout(false);
      this.panelConnectionLabelBackgound.ResumeLayout(false);
      this.tabPageEditText.ResumeLayout(false);
      this.tabPageEditText.PerformLayout();
      this.groupBoxCustomTranlations.ResumeLayout(false);
      this.groupBoxCustomTranlations.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.contextMenuTextBox.ResumeLayout(false);
      this.groupBoxAlignment.ResumeLayout(false);
      this.groupBoxVerticalAlignment.ResumeLayout(false);
      this.groupBoxVerticalAlignment.PerformLayout();
      this.groupBoxHorizontalAlignment.ResumeLayout(false);
      this.groupBoxHorizontalAlignment.PerformLayout();
      this.tabPageCatalogueProperties.ResumeLayout(false);
      this.tabPageCatalogueProperties.PerformLayout();
      this.toolStripDatagridviewKatalog.ResumeLayout(false);
      this.toolStripDatagridviewKatalog.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DatagridViewKatalog)).EndInit();
      this.tabPageUserDefinedProperties.ResumeLayout(false);
      this.tabPageUserDefinedProperties.PerformLayout();
      this.toolStripDatagridviewUserdefined.ResumeLayout(false);
      this.toolStripDatagridviewUserdefined.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.DatagridViewUserdefined)).EndInit();
      this.tabPageDrawingProperties.ResumeLayout(false);
      this.tabPageDrawingProperties.PerformLayout();
      this.groupBoxFillMode.ResumeLayout(false);
      this.groupBoxHatching.ResumeLayout(false);
      this.groupBoxLabelRotation.ResumeLayout(false);
      this.groupBoxLabelRotation.PerformLayout();
      this.groupBoxObjectPosition.ResumeLayout(false);
      this.groupBoxObjectPosition.PerformLayout();
      this.groupBoxImageLocation.ResumeLayout(false);
      this.groupBoxImageLocation.PerformLayout();
      this.groupBoxScale.ResumeLayout(false);
      this.groupBoxScale.PerformLayout();
      this.groupBoxSize.ResumeLayout(false);
      this.groupBoxSize.PerformLayout();
      this.groupBoxMathArc.ResumeLayout(false);
      this.groupBoxMathArc.PerformLayout();
      this.groupBoxLineColor.ResumeLayout(false);
      this.groupBoxBackgroundColor.ResumeLayout(false);
      this.tabPageImage.ResumeLayout(false);
      this.groupBoxImage.ResumeLayout(false);
      this.groupBoxImage.PerformLayout();
      this.tabPageEventHandlers.ResumeLayout(false);
      this.tabPageEventHandlers.PerformLayout();
      this.tabPageConfigureValve.ResumeLayout(false);
      this.groupBoxRightActuation.ResumeLayout(false);
      this.groupBoxRightActuation.PerformLayout();
      this.groupBoxLeftActuation.ResumeLayout(false);
      this.groupBoxLeftActuation.PerformLayout();
      this.groupBoxValveBody.ResumeLayout(false);
      this.groupBoxPrimarySignal.ResumeLayout(false);
      this.groupBoxPrimarySignal.PerformLayout();
      this.groupBoxInitialPosition.ResumeLayout(false);
      this.groupBoxInitialPosition.PerformLayout();
      this.tabPageConfigureCylinder.ResumeLayout(false);
      this.groupBoxCylinderType.ResumeLayout(false);
      this.groupBoxCylinderType.PerformLayout();
      this.groupBoxReturnSpring.ResumeLayout(false);
      this.groupBoxReturnSpring.PerformLayout();
      this.groupBoxCylinderPistonRod.ResumeLayout(false);
      this.groupBoxCylinderPiston.ResumeLayout(false);
      this.groupBoxCylinderPiston.PerformLayout();
      this.groupBoxPosition.ResumeLayout(false);
      this.groupBoxPosition.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarNullAxle)).EndInit();
      this.tabPageTerminals.ResumeLayout(false);
      this.tabPageTerminals.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numberOfTerminals)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgridTerminals)).EndInit();
      this.toolStrip3.ResumeLayout(false);
      this.toolStrip3.PerformLayout();
      this.tabPageElectricCable.ResumeLayout(false);
      this.tabPageElectricCable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgridCableData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numberOfCableWires)).EndInit();
      this.tabPageRepresentation.ResumeLayout(false);
      this.tabPageErrorModel.ResumeLayout(false);
      this.tabPageErrorModel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewErrorModel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  
  

    private System.Windows.Forms.DataGridView DatagridviewDKIBehaviour;
    private System.Windows.Forms.TabPage tabPageIdentification;
    private System.Windows.Forms.Button buttonEditParentSymbol;
    private System.Windows.Forms.ComboBox textBoxUniqueSymbolName;
    private System.Windows.Forms.Button buttonTargetBrowse;
    private System.Windows.Forms.ComboBox comboBoxParentSymbolType;
    private System.Windows.Forms.CheckBox checkBoxContactActuator;
    private System.Windows.Forms.Button buttonFindIdentificationTarget;
    private DsgnCtrl.DetailedDesignationControl detailedDesignationControl;
    private System.Windows.Forms.TabPage tabPageComponentParameters;
    private System.Windows.Forms.CheckBox checkBoxParameterVariable;
    private System.Windows.Forms.CheckBox checkBoxDisplayUnit;
    private System.Windows.Forms.CheckBox checkBoxDisplayDesignation;
    private System.Windows.Forms.TabPage tabPageConnectionLabels;
    private System.Windows.Forms.Panel panelConnectionLabelBackgound;
    private LabelCtrl._c208_ textBoxLabelC1;
    private LabelCtrl._c208_ textBoxLabelC3;
    private LabelCtrl._c208_ textBoxLabelC2;
    private LabelCtrl._c208_ textBoxLabelC4;
    private LabelCtrl._c208_ textBoxLabelB1;
    private LabelCtrl._c208_ textBoxLabelB2;
    private System.Windows.Forms.TabPage tabPageEditText;
    private System.Windows.Forms.GroupBox groupBoxCustomTranlations;
    private System.Windows.Forms.CheckBox checkBoxInheritFromCircuit;
    private System.Windows.Forms.ComboBox comboBoxCustomTranslation;
    private System.Windows.Forms.Button buttonToolsTranslationTable;
    private System.Windows.Forms.Button buttonPredefinedVariable;
    private System.Windows.Forms.Button buttonFindTarget;
    private System.Windows.Forms.Button btnTimesSign;
    private System.Windows.Forms.Button btnBullet;
    private System.Windows.Forms.Button btnThreeQuarters;
    private System.Windows.Forms.Button btnHalf;
    private System.Windows.Forms.Button btnQuarter;
    private System.Windows.Forms.Button btnPlusMinus;
    private System.Windows.Forms.Button btnDiameter;
    private System.Windows.Forms.Button btnCharacterMap;
    private System.Windows.Forms.CheckBox checkBoxFixTextWidth;
    private System.Windows.Forms.CheckBox checkBoxFrameText;
    private System.Windows.Forms.Button buttonColor;
    private System.Windows.Forms.Button buttonFont;
    private System.Windows.Forms.Button buttonBrowse;
    private System.Windows.Forms.ContextMenuStrip contextMenuTextBox;
    private System.Windows.Forms.GroupBox groupBoxAlignment;
    private System.Windows.Forms.GroupBox groupBoxVerticalAlignment;
    private System.Windows.Forms.RadioButton radioButtonTopAlignment;
    private System.Windows.Forms.RadioButton radioButtonBottomAlignement;
    private System.Windows.Forms.RadioButton radioButtonCenterAlignmentVertical;
    private System.Windows.Forms.GroupBox groupBoxHorizontalAlignment;
    private System.Windows.Forms.RadioButton radioButtonCenterAlignmentHorizontal;
    private System.Windows.Forms.RadioButton radioButtonRightAlignment;
    private System.Windows.Forms.RadioButton radioButtonLeftAlignment;
    private System.Windows.Forms.TabPage tabPageCatalogueProperties;
    private DpiAwareToolStrip._c5f_ toolStripDatagridviewKatalog;
    private System.Windows.Forms.DataGridViewTextBoxColumn attributeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
    private System.Windows.Forms.DataGridViewCheckBoxColumn displayColumn;
    private System.Windows.Forms.TabPage tabPageUserDefinedProperties;
    private DpiAwareToolStrip._c5f_ toolStripDatagridviewUserdefined;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorUser1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorUser2;
    private System.Windows.Forms.DataGridView DatagridViewUserdefined;
    private System.Windows.Forms.DataGridViewTextBoxColumn Attribute;
    private System.Windows.Forms.DataGridViewTextBoxColumn Value1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Display1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Comment;
    private System.Windows.Forms.TabPage tabPageDrawingProperties;
    private System.Windows.Forms.GroupBox groupBoxFillMode;
    private System.Windows.Forms.RadioButton radioButtonSolidArc;
    private System.Windows.Forms.RadioButton radioButtonPieArc;
    private System.Windows.Forms.CheckBox checkBoxHatching;
    private System.Windows.Forms.GroupBox groupBoxHatching;
    private FTHatchingControl.HatchingControl hatchingControl;
    private System.Windows.Forms.CheckBox checkBoxOverwriteColor;
    private System.Windows.Forms.Label labelColor;
    private System.Windows.Forms.GroupBox groupBoxLabelRotation;
    private System.Windows.Forms.TextBox textBoxRotationDegree;
    private System.Windows.Forms.Label labelDegree;
    private System.Windows.Forms.GroupBox groupBoxObjectPosition;
    private System.Windows.Forms.ComboBox comboBoxTopUnit;
    private System.Windows.Forms.ComboBox comboBoxLeftUnit;
    private System.Windows.Forms.Label labelTop;
    private System.Windows.Forms.Label labelLeft;
    private System.Windows.Forms.TextBox textBoxLeftPosition;
    private System.Windows.Forms.TextBox textBoxTopPosition;
    private System.Windows.Forms.GroupBox groupBoxImageLocation;
    private System.Windows.Forms.RadioButton radioButtonImageLocationForeground;
    private System.Windows.Forms.RadioButton radioButtonImageLocationBackground;
    private System.Windows.Forms.GroupBox groupBoxScale;
    private System.Windows.Forms.Label labelLateralScaleYAxis;
    private System.Windows.Forms.Label labelLateralScaleXAxis;
    private System.Windows.Forms.TextBox textBoxScaleX;
    private System.Windows.Forms.TextBox textBoxScaleY;
    private System.Windows.Forms.GroupBox groupBoxSize;
    private System.Windows.Forms.ComboBox comboBoxHeight;
    private System.Windows.Forms.ComboBox comboBoxWidth;
    private System.Windows.Forms.Label labelHeight;
    private System.Windows.Forms.Label labelWidth;
    private System.Windows.Forms.TextBox textBoxWidth;
    private System.Windows.Forms.TextBox textBoxHeight;
    private System.Windows.Forms.Label labelLineEndCap;
    private System.Windows.Forms.Label labelLineStartCap;
    private System.Windows.Forms.Label labelLineWidth;
    private System.Windows.Forms.Label labelLineStyle;
    private System.Windows.Forms.CheckBox checkBoxFillWithColor;
    private System.Windows.Forms.GroupBox groupBoxMathArc;
    private System.Windows.Forms.Label labelMathArcEndAngle;
    private System.Windows.Forms.Label labelMathArcStartAngle;
    private System.Windows.Forms.TextBox textBoxEndAngle;
    private System.Windows.Forms.TextBox textBoxStartAngle;
    private System.Windows.Forms.Label labelEndingAngle;
    private System.Windows.Forms.Label labelStartAngle;
    private System.Windows.Forms.Button buttonReset;
    private LineCtrls._c201_ comboBoxLineEndCap;
    private LineCtrls._c201_ comboBoxLineStartCap;
    private LineCtrls._c203_ comboBoxLineWidth;
    private LineCtrls.LineStyleControl comboBoxLineStyle;
    private System.Windows.Forms.GroupBox groupBoxLineColor;
    private LineCtrls._c200_ comboBoxLineColor;
    private System.Windows.Forms.GroupBox groupBoxBackgroundColor;
    private LineCtrls._c200_ comboBoxBackgroundColor;
    private System.Windows.Forms.TabPage tabPageImage;
    private System.Windows.Forms.GroupBox groupBoxImage;
    private System.Windows.Forms.Button buttonImageBrowse;
    private System.Windows.Forms.Label labelImageFile;
    private System.Windows.Forms.CheckBox checkBoxIsExternalLink;
    private System.Windows.Forms.TextBox textBoxImageFile;
    private System.Windows.Forms.ComboBox comboBoxMouseOverAction;
    private System.Windows.Forms.ComboBox comboBoxRightMouseDoubleClickAction;
    private System.Windows.Forms.ComboBox comboBoxRightMouseClickAction;
    private System.Windows.Forms.ComboBox comboBoxLeftMouseDoubleClickAction;
    private System.Windows.Forms.ComboBox comboBoxLeftMouseClickAction;
    private System.Windows.Forms.Label labelAction;
    private System.Windows.Forms.Button buttonBrowseMouseOver;
    private System.Windows.Forms.TextBox textBoxReferenceMouseOver;
    private System.Windows.Forms.Button buttonBrowseRightMouseDoubleClick;
    private System.Windows.Forms.TextBox textBoxReferenceRightMouseDoubleClick;
    private System.Windows.Forms.Button buttonBrowseRightMouseClick;
    private System.Windows.Forms.TextBox textBoxReferenceRightMouseClick;
    private System.Windows.Forms.Button buttonBrowseLeftMouseDoubleClick;
    private System.Windows.Forms.TextBox textBoxReferenceLeftMouseDoubleClick;
    private System.Windows.Forms.Button buttonBrowseLeftMouseClick;
    private System.Windows.Forms.TextBox textBoxReferenceLeftMouseClick;
    private System.Windows.Forms.Label labelMouseOver;
    private System.Windows.Forms.Label labelRightMouseDoubleClick;
    private System.Windows.Forms.Label labelRightMouseClick;
    private System.Windows.Forms.Label labelLeftMouseDoubleClick;
    private System.Windows.Forms.Label labelLeftMouseClick;
    private System.Windows.Forms.Label labelObjectReference;
    private System.Windows.Forms.Label labelEvent;
    private System.Windows.Forms.TabPage tabPageConfigureValve;
    private System.Windows.Forms.GroupBox groupBoxRightActuation;
    private System.Windows.Forms.Label labelElectricallyRight;
    private System.Windows.Forms.CheckBox checkBoxPneumaticSpringRight;
    private System.Windows.Forms.CheckBox checkBoxExternalSupplyActuatorRight;
    private SymCtrl._c207_ symSignalRight;
    private System.Windows.Forms.Label labelPneumaticallyRight;
    private SymCtrl._c207_ symSpringRight;
    private System.Windows.Forms.Label labelMechanicallyRight;
    private System.Windows.Forms.CheckBox checkBoxPilotedRight;
    private SymCtrl._c207_ symActuatorRight;
    private System.Windows.Forms.Label labelManuallyRight;
    private System.Windows.Forms.CheckBox checkBoxSpringReturnedRight;
    private System.Windows.Forms.GroupBox groupBoxLeftActuation;
    private System.Windows.Forms.Label labelElectricallyLeft;
    private System.Windows.Forms.Label labelPneumaticallyLeft;
    private System.Windows.Forms.Label labelMechanicallyLeft;
    private System.Windows.Forms.Label labelManuallyLeft;
    private System.Windows.Forms.CheckBox checkBoxExternalSupplyActuatorLeft;
    private System.Windows.Forms.CheckBox checkBoxPneumaticSpringLeft;
    private System.Windows.Forms.CheckBox checkBoxPilotedLeft;
    private System.Windows.Forms.CheckBox checkBoxSpringReturnedLeft;
    private SymCtrl._c207_ symSignalLeft;
    private SymCtrl._c207_ symSpringLeft;
    private SymCtrl._c207_ symActuatorLeft;
    private System.Windows.Forms.GroupBox groupBoxValveBody;
    private System.Windows.Forms.GroupBox groupBoxPrimarySignal;
    private System.Windows.Forms.RadioButton radioButtonPrimarySignalRight;
    private System.Windows.Forms.RadioButton radioButtonPrimarySignalLeft;
    private System.Windows.Forms.CheckBox checkBoxDominantPrimarySignal;
    private SymCtrl._c207_ symMechanicallyRight;
    private SymCtrl._c207_ symMechanicallyLeft;
    private SymCtrl._c207_ symElectricallyRight;
    private SymCtrl._c207_ symElectricallyLeft;
    private System.Windows.Forms.GroupBox groupBoxInitialPosition;
    private System.Windows.Forms.RadioButton radioButtonPushed;
    private System.Windows.Forms.RadioButton radioButtonPulled;
    private System.Windows.Forms.RadioButton radioButtonBistable;
    private System.Windows.Forms.RadioButton radioButtonMonostable;
    private System.Windows.Forms.TabPage tabPageConfigureCylinder;
    private System.Windows.Forms.GroupBox groupBoxCylinderType;
    private System.Windows.Forms.RadioButton radioButtonSingleActingCylinderVariableImage;
    private System.Windows.Forms.RadioButton radioButtonDoubleActingCylinder;
    private System.Windows.Forms.RadioButton radioButtonSingleActingCylinderDefaultImage;
    private SymCtrl._c207_ symCylinder;
    private System.Windows.Forms.GroupBox groupBoxReturnSpring;
    private System.Windows.Forms.CheckBox checkBoxRight;
    private System.Windows.Forms.CheckBox checkBoxLeft;
    private System.Windows.Forms.GroupBox groupBoxCylinderPistonRod;
    private SymCtrl._c207_ symPistonRod;
    private System.Windows.Forms.GroupBox groupBoxCylinderPiston;
    private System.Windows.Forms.CheckBox checkBoxSelfAdjustingCushioning;
    private System.Windows.Forms.CheckBox checkBoxAdjustableCushioning;
    private System.Windows.Forms.CheckBox checkBoxCylinderCushioning;
    private SymCtrl._c207_ symNullAxle;
    private System.Windows.Forms.GroupBox groupBoxPosition;
    private System.Windows.Forms.Label labelManually;
    private System.Windows.Forms.TrackBar trackBarNullAxle;
    private System.Windows.Forms.TabPage tabPageTerminals;
    private System.Windows.Forms.Label labelTerminolsNumberLimits;
    private System.Windows.Forms.NumericUpDown numberOfTerminals;
    private System.Windows.Forms.Label labelNumberOfTerminals;
    private System.Windows.Forms.DataGridView dgridTerminals;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
    private System.Windows.Forms.DataGridViewComboBoxColumn Column5;
    private System.Windows.Forms.DataGridViewButtonColumn columnFindTerminalTarget;
    private System.Windows.Forms.TabPage tabPageElectricCable;
    private System.Windows.Forms.DataGridView dgridCableData;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
    private System.Windows.Forms.DataGridViewButtonColumn Column11;
    private System.Windows.Forms.NumericUpDown numberOfCableWires;
    private System.Windows.Forms.Label labelCablesNumberLimits;
    private System.Windows.Forms.Label labelNumberOfWires;
    private System.Windows.Forms.TabPage tabPageRepresentation;
    private _ce1_ symbolPicture;
    private System.Windows.Forms.CheckBox checkParameterVariables;
    private System.Windows.Forms.CheckBox checkUnits;
    private System.Windows.Forms.CheckBox checkBoxMeasurementParameterName;
    private System.Windows.Forms.DataGridView dataGridViewErrorModel;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
    private System.Windows.Forms.DataGridViewComboBoxColumn Column15;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Column17;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
    private System.Windows.Forms.TextBox textBoxBauteilstatus;
    private System.Windows.Forms.TextBox textBoxRefNumber;
    private System.Windows.Forms.Button buttonFindDKIdata;
    private System.Windows.Forms.ColorDialog colorDialog;
    private System.Windows.Forms.ComboBox comboBoxLayer;
    private System.Windows.Forms.TextBox textBoxUserEditTextObjectID;
    private System.Windows.Forms.CheckBox modifyParentOnly;
    private System.Windows.Forms.TextBox textBoxDescription;
    private System.Windows.Forms.Label labelDescription;
    private System.Windows.Forms.CheckBox checkBoxDoDisplayInPartsLists;
    private System.Windows.Forms.Label labelObjectID;
    private System.Windows.Forms.TextBox textBoxObjectID;
    private System.Windows.Forms.CheckBox checkBoxDoDisplayDKI;
    private System.Windows.Forms.DataGridViewComboBoxColumn Unit1;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Display2;
    private System.Windows.Forms.DataGridViewCheckBoxColumn Display3;
    private System.Windows.Forms.DataGridViewComboBoxColumn Display4;
    private System.Windows.Forms.DataGridViewComboBoxColumn Value3;
    private System.Windows.Forms.CheckBox checkBoxShowAllProperties;
  }

}
