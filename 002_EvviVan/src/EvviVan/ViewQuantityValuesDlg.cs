/*
 * Modal dialog that edits the shared settings for how quantity values are displayed. Each quantity
 * (force, velocity, acceleration, opening, pressure, flow, voltage, current and digital state)
 * gets a display mode, and most also get a unit; two further settings are the units flag and the
 * number of decimals. Load copies the current values from GalriVia.SharedResources into the
 * controls, and the OK click copies them back. Cancel has no handler, so nothing is written.
 * Display modes pass through SetDisplayMode and GetDisplayMode, and units pass through paired
 * FTConvert calls. Each handler swallows exceptions, so a failing step silently skips the steps
 * after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan {
    public class ViewQuantityValuesDlg : Form {

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxCylinder;
        private Label label3;
        private ComboBox comboBoxForceDisplay;
        private ComboBox comboBoxForceUnit;
        private Label labelF;
        private Label labelKeyF;
        private ComboBox comboBoxVelocityDisplay;
        private ComboBox comboBoxVelocityUnit;
        private Label labelV;
        private GroupBox groupBoxThrottleValve;
        private Label labelKeyO;
        private ComboBox comboBoxOpeningDisplay;
        private Label labelO;
        private GroupBox groupBoxFluidicConnector;
        private Label labelKeyQ;
        private ComboBox comboBoxFlowDisplay;
        private ComboBox comboBoxPneumaticFlowUnit;
        private Label labelPneumaticFlow;
        private Label labelKeyP;
        private ComboBox comboBoxPressureDisplay;
        private ComboBox comboBoxPressureUnit;
        private Label labelP;
        private GroupBox groupBoxElectricalConnector;
        private Label labelKeyI;
        private ComboBox comboBoxCurrentDisplay;
        private Label labelI;
        private Label labelKeyU;
        private ComboBox comboBoxVoltageDisplay;
        private Label labelU;
        private GroupBox groupBoxDigitalConnector;
        private Label labelKeyD;
        private ComboBox comboBoxDigitalDisplay;
        private Label labelDigitalState;
        private CheckBox checkBoxDisplayUnits;
        private Label labelKeyE;
        /// <summary>
        /// ButtonOK and ButtonCancel carry DialogResult OK and Cancel, so either one closes the
        /// dialog. Only OK also runs ButtonOK_Click to store the settings.
        /// </summary>
        public Button ButtonHelp;
        public Button ButtonCancel;
        public Button ButtonOK;
        private Label labelPercent;
        private Label labelLoHi;
        private Label labelHeaderQuantity;
        private Label labelHeaderUnit;
        private Label labelHeaderDisplay;
        private Label labelHeaderShortcutKey;
        private Label label1;
        private ComboBox comboBoxAccelerationDisplay;
        private ComboBox comboBoxAccelerationUnit;
        private Label labelA;
        private ComboBox comboBoxVoltageUnit;
        private ComboBox comboBoxCurrentUnit;
        private ComboBox comboBoxHydraulicFlowUnit;
        private Label labelHydraulicFlow;
        /// <summary>
        /// Its range is 0 to 10: the default Minimum of 0 and the Maximum set in
        /// InitializeComponent. This keeps the later int cast exact.
        /// </summary>
        private NumericUpDown numericUpDownDecimals;
        private Label label2;

        // ---------------------------------------------
        // Methods:
        // ---------------------------------------------
        public ViewQuantityValuesDlg() {
        // > constructor
            InitializeComponent();
            // Runs after InitializeComponent, because the controls it is given must already exist.
            GalriVia.SharedResources.TranslateControls(this);
            // Routes the title-bar help button to Dlg_HelpButtonClicked, which opens the same help
            // page as ButtonHelp.
            GalriVia.SharedResources.ReplaceHelpButton(this, ButtonHelp, new CancelEventHandler(Dlg_HelpButtonClicked));
            try {
                // Trailing dots are trimmed from the menu text, so a title like "Values..."
                // becomes "Values". The symbol suffixes below are appended after translation, so
                // "~PhysicalForce" ends up as its translated text plus " F". An exception here
                // leaves the remaining labels without suffixes.
                this.Text = GalriVia.SharedResources.TransProg("~MenuItemViewQuantityValues").TrimEnd('.');
                labelF.Text += " F";
                labelV.Text += " v";
                labelA.Text += " a";
                labelP.Text += " p";
                labelPneumaticFlow.Text += " q";
                labelHydraulicFlow.Text += " q";
                labelU.Text += " U";
                labelI.Text += " I";
            }
            catch {
                // (ignored)
            }
        }

        /// <summary>
        /// Maps Individual to index 1, All to index 2 and any other value to 0. This matches the
        /// None/Individual/All item order that InitializeComponent gives every display combo.
        /// _f25b5_ is applied to the combo before the index is chosen.
        /// </summary>
        private void SetDisplayMode(ComboBox comboBox, GalriVia.FTCircuit._f2027_ df) {
            try {
                GalriVia.SharedResources._f25b5_(comboBox);
                if (df == GalriVia.FTCircuit._f2027_.Individual) comboBox.SelectedIndex = 1;
                else if (df == GalriVia.FTCircuit._f2027_.All) comboBox.SelectedIndex = 2;
                else comboBox.SelectedIndex = 0;
            }
            catch {
                // (ignored)
            }
        }

        /// <summary>
        /// Inverse of SetDisplayMode: index 1 gives Individual, 2 gives All, and 0 or -1 (no
        /// selection) gives None. Changing either method requires changing the other.
        /// </summary>
        private GalriVia.FTCircuit._f2027_ GetDisplayMode(ComboBox comboBox) {
            try {
                if (comboBox.SelectedIndex == 1) return GalriVia.FTCircuit._f2027_.Individual;
                else if (comboBox.SelectedIndex == 2) return GalriVia.FTCircuit._f2027_.All;
                else return GalriVia.FTCircuit._f2027_.None;
            }
            catch {
                // (ignored)
            }
            // Reached only when reading SelectedIndex throws.
            return GalriVia.FTCircuit._f2027_.None;
        }

        /// <summary>
        /// Each unit combo is a DropDownList, so its items must be added before Text is set to the
        /// stored unit's text. The pneumatic and hydraulic flow combos share _f303a_ (true and
        /// false) and _f303d_.
        /// </summary>
        private void ViewQuantityValuesDlg_Load(object sender, EventArgs e) { //Load
            try {
                SetDisplayMode(comboBoxForceDisplay, GalriVia.SharedResources._f2559_);
                SetDisplayMode(comboBoxVelocityDisplay, GalriVia.SharedResources._f255a_);
                SetDisplayMode(comboBoxAccelerationDisplay, GalriVia.SharedResources._f255b_);
                SetDisplayMode(comboBoxOpeningDisplay, GalriVia.SharedResources._f255c_);
                SetDisplayMode(comboBoxPressureDisplay, GalriVia.SharedResources._f255e_);
                SetDisplayMode(comboBoxFlowDisplay, GalriVia.SharedResources._f255d_);
                SetDisplayMode(comboBoxVoltageDisplay, GalriVia.SharedResources._f255f_);
                SetDisplayMode(comboBoxCurrentDisplay, GalriVia.SharedResources._f2560_);
                SetDisplayMode(comboBoxDigitalDisplay, GalriVia.SharedResources._f2561_);
                comboBoxForceUnit.Items.AddRange(GalriVia.FTConvert._f3028_());
                comboBoxForceUnit.Text = GalriVia.FTConvert._f302b_(GalriVia.SharedResources.default_F_unit);
                comboBoxVelocityUnit.Items.AddRange(GalriVia.FTConvert._f301c_());
                comboBoxVelocityUnit.Text = GalriVia.FTConvert._f301f_(GalriVia.SharedResources._f2563_);
                comboBoxAccelerationUnit.Items.AddRange(GalriVia.FTConvert._f3022_());
                comboBoxAccelerationUnit.Text = GalriVia.FTConvert._f3025_(GalriVia.SharedResources._f2564_);
                comboBoxPressureUnit.Items.AddRange(GalriVia.FTConvert._f3034_());
                comboBoxPressureUnit.Text = GalriVia.FTConvert._f3037_(GalriVia.SharedResources._f2565_);
                comboBoxPneumaticFlowUnit.Items.AddRange(GalriVia.FTConvert._f303a_(true));
                comboBoxPneumaticFlowUnit.Text = GalriVia.FTConvert._f303d_(GalriVia.SharedResources._f2566_);
                comboBoxHydraulicFlowUnit.Items.AddRange(GalriVia.FTConvert._f303a_(false));
                comboBoxHydraulicFlowUnit.Text = GalriVia.FTConvert._f303d_(GalriVia.SharedResources._f2567_);
                comboBoxVoltageUnit.Items.AddRange(GalriVia.FTConvert._f304c_());
                comboBoxVoltageUnit.Text = GalriVia.FTConvert._f304f_(GalriVia.SharedResources.default_U_unit);
                comboBoxCurrentUnit.Items.AddRange(GalriVia.FTConvert._f3046_());
                comboBoxCurrentUnit.Text = GalriVia.FTConvert._f3049_(GalriVia.SharedResources.default_I_unit);
                checkBoxDisplayUnits.Checked = GalriVia.SharedResources._f2570_;
                // The stored count must fall within 0 to 10, or the NumericUpDown throws. Because
                // this is the last step, such a throw only leaves the old value shown.
                numericUpDownDecimals.Value = GalriVia.SharedResources._f2571_;
            }
            catch {
                // (ignored)
            }
        }

        /// <summary>
        /// Mirrors Load: each unit text goes back through the FTConvert partner of the method that
        /// produced it, for example _f302b_ with _f302a_ for force. Both flow combos use _f303c_.
        /// If a step throws, the later settings stay unchanged, but the dialog still closes with
        /// OK.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e) { //OK
            try {
                GalriVia.SharedResources._f2559_ = GetDisplayMode(comboBoxForceDisplay);
                GalriVia.SharedResources._f255a_ = GetDisplayMode(comboBoxVelocityDisplay);
                GalriVia.SharedResources._f255b_ = GetDisplayMode(comboBoxAccelerationDisplay);
                GalriVia.SharedResources._f255c_ = GetDisplayMode(comboBoxOpeningDisplay);
                GalriVia.SharedResources._f255e_ = GetDisplayMode(comboBoxPressureDisplay);
                GalriVia.SharedResources._f255d_ = GetDisplayMode(comboBoxFlowDisplay);
                GalriVia.SharedResources._f255f_ = GetDisplayMode(comboBoxVoltageDisplay);
                GalriVia.SharedResources._f2560_ = GetDisplayMode(comboBoxCurrentDisplay);
                GalriVia.SharedResources._f2561_ = GetDisplayMode(comboBoxDigitalDisplay);
                GalriVia.SharedResources._f2563_ = GalriVia.FTConvert._f301e_(comboBoxVelocityUnit.Text);
                GalriVia.SharedResources._f2564_ = GalriVia.FTConvert._f3024_(comboBoxAccelerationUnit.Text);
                GalriVia.SharedResources.default_F_unit = GalriVia.FTConvert._f302a_(comboBoxForceUnit.Text);
                GalriVia.SharedResources._f2565_ = GalriVia.FTConvert._f3036_(comboBoxPressureUnit.Text);
                GalriVia.SharedResources._f2566_ = GalriVia.FTConvert._f303c_(comboBoxPneumaticFlowUnit.Text);
                GalriVia.SharedResources._f2567_ = GalriVia.FTConvert._f303c_(comboBoxHydraulicFlowUnit.Text);
                GalriVia.SharedResources.default_U_unit = GalriVia.FTConvert._f304e_(comboBoxVoltageUnit.Text);
                GalriVia.SharedResources.default_I_unit = GalriVia.FTConvert._f3048_(comboBoxCurrentUnit.Text);
                GalriVia.SharedResources._f2570_ = checkBoxDisplayUnits.Checked;
                // The cast cannot lose digits, since the control holds whole numbers from 0 to 10.
                GalriVia.SharedResources._f2571_ = (int)numericUpDownDecimals.Value;
            }
            catch {
                // (ignored)
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e) { //Help
            // The help topic is chosen by this key string.
            SharedResources.OpenHelp(this, "DLG-HELP-VIEW-PARAMETERS");
        }

        private void Dlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e) {
            // Setting Cancel marks the help-button event as handled, so the form's default help
            // behavior does not run in addition to the page opened here.
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        private void groupBoxElectricalConnector_Enter(object sender, EventArgs e) {
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one group box per element kind. Every row uses the same columns: the quantity
        /// label at x 6, the unit at 208, the display mode at 309 and the shortcut letter near 485.
        /// Throttle and digital rows show fixed "[%]" and "[Lo/Hi]" labels instead of unit combos,
        /// so Load and OK handle no unit for them. Texts starting with "~" are set here and later
        /// passed through TranslateControls.
        /// </summary>
        private void InitializeComponent() {
            groupBoxCylinder = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            comboBoxAccelerationDisplay = new System.Windows.Forms.ComboBox();
            comboBoxAccelerationUnit = new System.Windows.Forms.ComboBox();
            labelA = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            comboBoxForceDisplay = new System.Windows.Forms.ComboBox();
            comboBoxForceUnit = new System.Windows.Forms.ComboBox();
            labelF = new System.Windows.Forms.Label();
            labelKeyF = new System.Windows.Forms.Label();
            comboBoxVelocityDisplay = new System.Windows.Forms.ComboBox();
            comboBoxVelocityUnit = new System.Windows.Forms.ComboBox();
            labelV = new System.Windows.Forms.Label();
            groupBoxThrottleValve = new System.Windows.Forms.GroupBox();
            labelPercent = new System.Windows.Forms.Label();
            labelKeyO = new System.Windows.Forms.Label();
            comboBoxOpeningDisplay = new System.Windows.Forms.ComboBox();
            labelO = new System.Windows.Forms.Label();
            groupBoxFluidicConnector = new System.Windows.Forms.GroupBox();
            comboBoxHydraulicFlowUnit = new System.Windows.Forms.ComboBox();
            labelHydraulicFlow = new System.Windows.Forms.Label();
            labelKeyQ = new System.Windows.Forms.Label();
            comboBoxFlowDisplay = new System.Windows.Forms.ComboBox();
            comboBoxPneumaticFlowUnit = new System.Windows.Forms.ComboBox();
            labelPneumaticFlow = new System.Windows.Forms.Label();
            labelKeyP = new System.Windows.Forms.Label();
            comboBoxPressureDisplay = new System.Windows.Forms.ComboBox();
            comboBoxPressureUnit = new System.Windows.Forms.ComboBox();
            labelP = new System.Windows.Forms.Label();
            groupBoxElectricalConnector = new System.Windows.Forms.GroupBox();
            comboBoxCurrentUnit = new System.Windows.Forms.ComboBox();
            comboBoxVoltageUnit = new System.Windows.Forms.ComboBox();
            labelKeyI = new System.Windows.Forms.Label();
            comboBoxCurrentDisplay = new System.Windows.Forms.ComboBox();
            labelI = new System.Windows.Forms.Label();
            labelKeyU = new System.Windows.Forms.Label();
            comboBoxVoltageDisplay = new System.Windows.Forms.ComboBox();
            labelU = new System.Windows.Forms.Label();
            groupBoxDigitalConnector = new System.Windows.Forms.GroupBox();
            labelLoHi = new System.Windows.Forms.Label();
            labelKeyD = new System.Windows.Forms.Label();
            comboBoxDigitalDisplay = new System.Windows.Forms.ComboBox();
            labelDigitalState = new System.Windows.Forms.Label();
            checkBoxDisplayUnits = new System.Windows.Forms.CheckBox();
            labelKeyE = new System.Windows.Forms.Label();
            ButtonHelp = new System.Windows.Forms.Button();
            ButtonCancel = new System.Windows.Forms.Button();
            ButtonOK = new System.Windows.Forms.Button();
            labelHeaderQuantity = new System.Windows.Forms.Label();
            labelHeaderUnit = new System.Windows.Forms.Label();
            labelHeaderDisplay = new System.Windows.Forms.Label();
            labelHeaderShortcutKey = new System.Windows.Forms.Label();
            numericUpDownDecimals = new System.Windows.Forms.NumericUpDown();
            label2 = new System.Windows.Forms.Label();
            groupBoxCylinder.SuspendLayout();
            groupBoxThrottleValve.SuspendLayout();
            groupBoxFluidicConnector.SuspendLayout();
            groupBoxElectricalConnector.SuspendLayout();
            groupBoxDigitalConnector.SuspendLayout();
            ((ISupportInitialize)(numericUpDownDecimals)).BeginInit();
            SuspendLayout();
            // 
            // groupBoxCylinder
            // 
            groupBoxCylinder.Controls.Add(label1);
            groupBoxCylinder.Controls.Add(comboBoxAccelerationDisplay);
            groupBoxCylinder.Controls.Add(comboBoxAccelerationUnit);
            groupBoxCylinder.Controls.Add(labelA);
            groupBoxCylinder.Controls.Add(label3);
            groupBoxCylinder.Controls.Add(comboBoxForceDisplay);
            groupBoxCylinder.Controls.Add(comboBoxForceUnit);
            groupBoxCylinder.Controls.Add(labelF);
            groupBoxCylinder.Controls.Add(labelKeyF);
            groupBoxCylinder.Controls.Add(comboBoxVelocityDisplay);
            groupBoxCylinder.Controls.Add(comboBoxVelocityUnit);
            groupBoxCylinder.Controls.Add(labelV);
            groupBoxCylinder.Location = new System.Drawing.Point(12, 32);
            groupBoxCylinder.Name = "groupBoxCylinder";
            groupBoxCylinder.Size = new System.Drawing.Size(534, 100);
            groupBoxCylinder.TabIndex = 7;
            groupBoxCylinder.TabStop = false;
            groupBoxCylinder.Text = "~TitleCylinder";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(485, 76);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(14, 13);
            label1.TabIndex = 11;
            label1.Text = "A";
            // 
            // comboBoxAccelerationDisplay
            // 
            comboBoxAccelerationDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAccelerationDisplay.FormattingEnabled = true;
            comboBoxAccelerationDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxAccelerationDisplay.Location = new System.Drawing.Point(309, 73);
            comboBoxAccelerationDisplay.Name = "comboBoxAccelerationDisplay";
            comboBoxAccelerationDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxAccelerationDisplay.TabIndex = 10;
            // 
            // comboBoxAccelerationUnit
            // 
            comboBoxAccelerationUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAccelerationUnit.FormattingEnabled = true;
            comboBoxAccelerationUnit.Location = new System.Drawing.Point(208, 73);
            comboBoxAccelerationUnit.Name = "comboBoxAccelerationUnit";
            comboBoxAccelerationUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxAccelerationUnit.TabIndex = 9;
            // 
            // labelA
            // 
            labelA.AutoSize = true;
            labelA.Location = new System.Drawing.Point(6, 76);
            labelA.Name = "labelA";
            labelA.Size = new System.Drawing.Size(112, 13);
            labelA.TabIndex = 8;
            labelA.Text = "~PhysicalAcceleration";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(485, 49);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(14, 13);
            label3.TabIndex = 7;
            label3.Text = "V";
            // 
            // comboBoxForceDisplay
            // 
            comboBoxForceDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxForceDisplay.FormattingEnabled = true;
            comboBoxForceDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxForceDisplay.Location = new System.Drawing.Point(309, 19);
            comboBoxForceDisplay.Name = "comboBoxForceDisplay";
            comboBoxForceDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxForceDisplay.TabIndex = 2;
            // 
            // comboBoxForceUnit
            // 
            comboBoxForceUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxForceUnit.FormattingEnabled = true;
            comboBoxForceUnit.Location = new System.Drawing.Point(208, 19);
            comboBoxForceUnit.Name = "comboBoxForceUnit";
            comboBoxForceUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxForceUnit.TabIndex = 1;
            // 
            // labelF
            // 
            labelF.AutoSize = true;
            labelF.Location = new System.Drawing.Point(6, 22);
            labelF.Name = "labelF";
            labelF.Size = new System.Drawing.Size(80, 13);
            labelF.TabIndex = 0;
            labelF.Text = "~PhysicalForce";
            // 
            // labelKeyF
            // 
            labelKeyF.AutoSize = true;
            labelKeyF.Location = new System.Drawing.Point(486, 22);
            labelKeyF.Name = "labelKeyF";
            labelKeyF.Size = new System.Drawing.Size(13, 13);
            labelKeyF.TabIndex = 3;
            labelKeyF.Text = "F";
            // 
            // comboBoxVelocityDisplay
            // 
            comboBoxVelocityDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxVelocityDisplay.FormattingEnabled = true;
            comboBoxVelocityDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxVelocityDisplay.Location = new System.Drawing.Point(309, 46);
            comboBoxVelocityDisplay.Name = "comboBoxVelocityDisplay";
            comboBoxVelocityDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxVelocityDisplay.TabIndex = 6;
            // 
            // comboBoxVelocityUnit
            // 
            comboBoxVelocityUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxVelocityUnit.FormattingEnabled = true;
            comboBoxVelocityUnit.Location = new System.Drawing.Point(208, 46);
            comboBoxVelocityUnit.Name = "comboBoxVelocityUnit";
            comboBoxVelocityUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxVelocityUnit.TabIndex = 5;
            // 
            // labelV
            // 
            labelV.AutoSize = true;
            labelV.Location = new System.Drawing.Point(6, 49);
            labelV.Name = "labelV";
            labelV.Size = new System.Drawing.Size(90, 13);
            labelV.TabIndex = 4;
            labelV.Text = "~PhysicalVelocity";
            // 
            // groupBoxThrottleValve
            // 
            groupBoxThrottleValve.Controls.Add(labelPercent);
            groupBoxThrottleValve.Controls.Add(labelKeyO);
            groupBoxThrottleValve.Controls.Add(comboBoxOpeningDisplay);
            groupBoxThrottleValve.Controls.Add(labelO);
            groupBoxThrottleValve.Location = new System.Drawing.Point(12, 138);
            groupBoxThrottleValve.Name = "groupBoxThrottleValve";
            groupBoxThrottleValve.Size = new System.Drawing.Size(534, 46);
            groupBoxThrottleValve.TabIndex = 8;
            groupBoxThrottleValve.TabStop = false;
            groupBoxThrottleValve.Text = "~TitleThrottleValve";
            // 
            // labelPercent
            // 
            labelPercent.AutoSize = true;
            labelPercent.Location = new System.Drawing.Point(208, 22);
            labelPercent.Name = "labelPercent";
            labelPercent.Size = new System.Drawing.Size(21, 13);
            labelPercent.TabIndex = 1;
            labelPercent.Text = "[%]";
            // 
            // labelKeyO
            // 
            labelKeyO.AutoSize = true;
            labelKeyO.Location = new System.Drawing.Point(485, 22);
            labelKeyO.Name = "labelKeyO";
            labelKeyO.Size = new System.Drawing.Size(15, 13);
            labelKeyO.TabIndex = 3;
            labelKeyO.Text = "O";
            // 
            // comboBoxOpeningDisplay
            // 
            comboBoxOpeningDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxOpeningDisplay.FormattingEnabled = true;
            comboBoxOpeningDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxOpeningDisplay.Location = new System.Drawing.Point(309, 19);
            comboBoxOpeningDisplay.Name = "comboBoxOpeningDisplay";
            comboBoxOpeningDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxOpeningDisplay.TabIndex = 2;
            // 
            // labelO
            // 
            labelO.AutoSize = true;
            labelO.Location = new System.Drawing.Point(6, 22);
            labelO.Name = "labelO";
            labelO.Size = new System.Drawing.Size(119, 13);
            labelO.TabIndex = 0;
            labelO.Text = "~PhysicalOpeningLevel";
            // 
            // groupBoxFluidicConnector
            // 
            groupBoxFluidicConnector.Controls.Add(comboBoxHydraulicFlowUnit);
            groupBoxFluidicConnector.Controls.Add(labelHydraulicFlow);
            groupBoxFluidicConnector.Controls.Add(labelKeyQ);
            groupBoxFluidicConnector.Controls.Add(comboBoxFlowDisplay);
            groupBoxFluidicConnector.Controls.Add(comboBoxPneumaticFlowUnit);
            groupBoxFluidicConnector.Controls.Add(labelPneumaticFlow);
            groupBoxFluidicConnector.Controls.Add(labelKeyP);
            groupBoxFluidicConnector.Controls.Add(comboBoxPressureDisplay);
            groupBoxFluidicConnector.Controls.Add(comboBoxPressureUnit);
            groupBoxFluidicConnector.Controls.Add(labelP);
            groupBoxFluidicConnector.Location = new System.Drawing.Point(12, 190);
            groupBoxFluidicConnector.Name = "groupBoxFluidicConnector";
            groupBoxFluidicConnector.Size = new System.Drawing.Size(534, 100);
            groupBoxFluidicConnector.TabIndex = 9;
            groupBoxFluidicConnector.TabStop = false;
            groupBoxFluidicConnector.Text = "~TitleFluidicConnector";
            // 
            // comboBoxHydraulicFlowUnit
            // 
            comboBoxHydraulicFlowUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxHydraulicFlowUnit.FormattingEnabled = true;
            comboBoxHydraulicFlowUnit.Location = new System.Drawing.Point(208, 73);
            comboBoxHydraulicFlowUnit.Name = "comboBoxHydraulicFlowUnit";
            comboBoxHydraulicFlowUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxHydraulicFlowUnit.TabIndex = 9;
            // 
            // labelHydraulicFlow
            // 
            labelHydraulicFlow.AutoSize = true;
            labelHydraulicFlow.Location = new System.Drawing.Point(6, 76);
            labelHydraulicFlow.Name = "labelHydraulicFlow";
            labelHydraulicFlow.Size = new System.Drawing.Size(103, 13);
            labelHydraulicFlow.TabIndex = 8;
            labelHydraulicFlow.Text = "~HydraulicFlowRate";
            // 
            // labelKeyQ
            // 
            labelKeyQ.AutoSize = true;
            labelKeyQ.Location = new System.Drawing.Point(485, 62);
            labelKeyQ.Name = "labelKeyQ";
            labelKeyQ.Size = new System.Drawing.Size(15, 13);
            labelKeyQ.TabIndex = 7;
            labelKeyQ.Text = "Q";
            // 
            // comboBoxFlowDisplay
            // 
            comboBoxFlowDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFlowDisplay.FormattingEnabled = true;
            comboBoxFlowDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxFlowDisplay.Location = new System.Drawing.Point(309, 59);
            comboBoxFlowDisplay.Name = "comboBoxFlowDisplay";
            comboBoxFlowDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxFlowDisplay.TabIndex = 6;
            // 
            // comboBoxPneumaticFlowUnit
            // 
            comboBoxPneumaticFlowUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPneumaticFlowUnit.FormattingEnabled = true;
            comboBoxPneumaticFlowUnit.Location = new System.Drawing.Point(208, 46);
            comboBoxPneumaticFlowUnit.Name = "comboBoxPneumaticFlowUnit";
            comboBoxPneumaticFlowUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxPneumaticFlowUnit.TabIndex = 5;
            // 
            // labelPneumaticFlow
            // 
            labelPneumaticFlow.AutoSize = true;
            labelPneumaticFlow.Location = new System.Drawing.Point(6, 49);
            labelPneumaticFlow.Name = "labelPneumaticFlow";
            labelPneumaticFlow.Size = new System.Drawing.Size(109, 13);
            labelPneumaticFlow.TabIndex = 4;
            labelPneumaticFlow.Text = "~PneumaticFlowRate";
            // 
            // labelKeyP
            // 
            labelKeyP.AutoSize = true;
            labelKeyP.Location = new System.Drawing.Point(485, 22);
            labelKeyP.Name = "labelKeyP";
            labelKeyP.Size = new System.Drawing.Size(14, 13);
            labelKeyP.TabIndex = 3;
            labelKeyP.Text = "P";
            // 
            // comboBoxPressureDisplay
            // 
            comboBoxPressureDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPressureDisplay.FormattingEnabled = true;
            comboBoxPressureDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxPressureDisplay.Location = new System.Drawing.Point(309, 19);
            comboBoxPressureDisplay.Name = "comboBoxPressureDisplay";
            comboBoxPressureDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxPressureDisplay.TabIndex = 2;
            // 
            // comboBoxPressureUnit
            // 
            comboBoxPressureUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxPressureUnit.FormattingEnabled = true;
            comboBoxPressureUnit.Location = new System.Drawing.Point(208, 19);
            comboBoxPressureUnit.Name = "comboBoxPressureUnit";
            comboBoxPressureUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxPressureUnit.TabIndex = 1;
            // 
            // labelP
            // 
            labelP.AutoSize = true;
            labelP.Location = new System.Drawing.Point(6, 22);
            labelP.Name = "labelP";
            labelP.Size = new System.Drawing.Size(94, 13);
            labelP.TabIndex = 0;
            labelP.Text = "~PhysicalPressure";
            // 
            // groupBoxElectricalConnector
            // 
            groupBoxElectricalConnector.Controls.Add(comboBoxCurrentUnit);
            groupBoxElectricalConnector.Controls.Add(comboBoxVoltageUnit);
            groupBoxElectricalConnector.Controls.Add(labelKeyI);
            groupBoxElectricalConnector.Controls.Add(comboBoxCurrentDisplay);
            groupBoxElectricalConnector.Controls.Add(labelI);
            groupBoxElectricalConnector.Controls.Add(labelKeyU);
            groupBoxElectricalConnector.Controls.Add(comboBoxVoltageDisplay);
            groupBoxElectricalConnector.Controls.Add(labelU);
            groupBoxElectricalConnector.Location = new System.Drawing.Point(12, 296);
            groupBoxElectricalConnector.Name = "groupBoxElectricalConnector";
            groupBoxElectricalConnector.Size = new System.Drawing.Size(534, 73);
            groupBoxElectricalConnector.TabIndex = 10;
            groupBoxElectricalConnector.TabStop = false;
            groupBoxElectricalConnector.Text = "~TitleElectricalConnector";
            groupBoxElectricalConnector.Enter += new EventHandler(groupBoxElectricalConnector_Enter);
            // 
            // comboBoxCurrentUnit
            // 
            comboBoxCurrentUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCurrentUnit.FormattingEnabled = true;
            comboBoxCurrentUnit.Location = new System.Drawing.Point(208, 46);
            comboBoxCurrentUnit.Name = "comboBoxCurrentUnit";
            comboBoxCurrentUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxCurrentUnit.TabIndex = 5;
            // 
            // comboBoxVoltageUnit
            // 
            comboBoxVoltageUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxVoltageUnit.FormattingEnabled = true;
            comboBoxVoltageUnit.Location = new System.Drawing.Point(208, 19);
            comboBoxVoltageUnit.Name = "comboBoxVoltageUnit";
            comboBoxVoltageUnit.Size = new System.Drawing.Size(95, 21);
            comboBoxVoltageUnit.TabIndex = 1;
            // 
            // labelKeyI
            // 
            labelKeyI.AutoSize = true;
            labelKeyI.Location = new System.Drawing.Point(487, 49);
            labelKeyI.Name = "labelKeyI";
            labelKeyI.Size = new System.Drawing.Size(10, 13);
            labelKeyI.TabIndex = 7;
            labelKeyI.Text = "I";
            // 
            // comboBoxCurrentDisplay
            // 
            comboBoxCurrentDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCurrentDisplay.FormattingEnabled = true;
            comboBoxCurrentDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxCurrentDisplay.Location = new System.Drawing.Point(309, 46);
            comboBoxCurrentDisplay.Name = "comboBoxCurrentDisplay";
            comboBoxCurrentDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxCurrentDisplay.TabIndex = 6;
            // 
            // labelI
            // 
            labelI.AutoSize = true;
            labelI.Location = new System.Drawing.Point(6, 49);
            labelI.Name = "labelI";
            labelI.Size = new System.Drawing.Size(83, 13);
            labelI.TabIndex = 4;
            labelI.Text = "~ElectricCurrent";
            // 
            // labelKeyU
            // 
            labelKeyU.AutoSize = true;
            labelKeyU.Location = new System.Drawing.Point(485, 22);
            labelKeyU.Name = "labelKeyU";
            labelKeyU.Size = new System.Drawing.Size(15, 13);
            labelKeyU.TabIndex = 3;
            labelKeyU.Text = "U";
            // 
            // comboBoxVoltageDisplay
            // 
            comboBoxVoltageDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxVoltageDisplay.FormattingEnabled = true;
            comboBoxVoltageDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxVoltageDisplay.Location = new System.Drawing.Point(309, 19);
            comboBoxVoltageDisplay.Name = "comboBoxVoltageDisplay";
            comboBoxVoltageDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxVoltageDisplay.TabIndex = 2;
            // 
            // labelU
            // 
            labelU.AutoSize = true;
            labelU.Location = new System.Drawing.Point(6, 22);
            labelU.Name = "labelU";
            labelU.Size = new System.Drawing.Size(85, 13);
            labelU.TabIndex = 0;
            labelU.Text = "~ElectricVoltage";
            // 
            // groupBoxDigitalConnector
            // 
            groupBoxDigitalConnector.Controls.Add(labelLoHi);
            groupBoxDigitalConnector.Controls.Add(labelKeyD);
            groupBoxDigitalConnector.Controls.Add(comboBoxDigitalDisplay);
            groupBoxDigitalConnector.Controls.Add(labelDigitalState);
            groupBoxDigitalConnector.Location = new System.Drawing.Point(12, 375);
            groupBoxDigitalConnector.Name = "groupBoxDigitalConnector";
            groupBoxDigitalConnector.Size = new System.Drawing.Size(534, 46);
            groupBoxDigitalConnector.TabIndex = 11;
            groupBoxDigitalConnector.TabStop = false;
            groupBoxDigitalConnector.Text = "~TitleDigitalConnector";
            // 
            // labelLoHi
            // 
            labelLoHi.AutoSize = true;
            labelLoHi.Location = new System.Drawing.Point(208, 22);
            labelLoHi.Name = "labelLoHi";
            labelLoHi.Size = new System.Drawing.Size(40, 13);
            labelLoHi.TabIndex = 1;
            labelLoHi.Text = "[Lo/Hi]";
            // 
            // labelKeyD
            // 
            labelKeyD.AutoSize = true;
            labelKeyD.Location = new System.Drawing.Point(485, 22);
            labelKeyD.Name = "labelKeyD";
            labelKeyD.Size = new System.Drawing.Size(15, 13);
            labelKeyD.TabIndex = 3;
            labelKeyD.Text = "D";
            // 
            // comboBoxDigitalDisplay
            // 
            comboBoxDigitalDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDigitalDisplay.FormattingEnabled = true;
            comboBoxDigitalDisplay.Items.AddRange(new object[] {
            "~MenuItemDisplayConnectorDescriptionsNone",
            "~MenuItemDisplayConnectorDescriptionsIndividual",
            "~MenuItemDisplayConnectorDescriptionsAll"});
            comboBoxDigitalDisplay.Location = new System.Drawing.Point(309, 19);
            comboBoxDigitalDisplay.Name = "comboBoxDigitalDisplay";
            comboBoxDigitalDisplay.Size = new System.Drawing.Size(149, 21);
            comboBoxDigitalDisplay.TabIndex = 2;
            // 
            // labelDigitalState
            // 
            labelDigitalState.AutoSize = true;
            labelDigitalState.Location = new System.Drawing.Point(6, 22);
            labelDigitalState.Name = "labelDigitalState";
            labelDigitalState.Size = new System.Drawing.Size(68, 13);
            labelDigitalState.TabIndex = 0;
            labelDigitalState.Text = "~DigitalState";
            // 
            // checkBoxDisplayUnits
            // 
            checkBoxDisplayUnits.AutoSize = true;
            checkBoxDisplayUnits.Location = new System.Drawing.Point(220, 437);
            checkBoxDisplayUnits.Name = "checkBoxDisplayUnits";
            checkBoxDisplayUnits.Size = new System.Drawing.Size(186, 17);
            checkBoxDisplayUnits.TabIndex = 12;
            checkBoxDisplayUnits.Text = "~OptionDisplayMeasurementUnits";
            checkBoxDisplayUnits.UseVisualStyleBackColor = true;
            // 
            // labelKeyE
            // 
            labelKeyE.AutoSize = true;
            labelKeyE.Location = new System.Drawing.Point(497, 438);
            labelKeyE.Name = "labelKeyE";
            labelKeyE.Size = new System.Drawing.Size(14, 13);
            labelKeyE.TabIndex = 13;
            labelKeyE.Text = "E";
            // 
            // ButtonHelp
            // 
            ButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ButtonHelp.Location = new System.Drawing.Point(471, 480);
            ButtonHelp.Name = "ButtonHelp";
            ButtonHelp.Size = new System.Drawing.Size(75, 23);
            ButtonHelp.TabIndex = 2;
            ButtonHelp.Text = "~ButtonHelp";
            ButtonHelp.UseVisualStyleBackColor = true;
            ButtonHelp.Click += new EventHandler(buttonHelp_Click);
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(390, 480);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new System.Drawing.Size(75, 23);
            ButtonCancel.TabIndex = 1;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonOK.Location = new System.Drawing.Point(309, 480);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new System.Drawing.Size(75, 23);
            ButtonOK.TabIndex = 0;
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += new EventHandler(ButtonOK_Click);
            // 
            // labelHeaderQuantity
            // 
            labelHeaderQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelHeaderQuantity.Location = new System.Drawing.Point(15, 13);
            labelHeaderQuantity.Name = "labelHeaderQuantity";
            labelHeaderQuantity.Size = new System.Drawing.Size(131, 13);
            labelHeaderQuantity.TabIndex = 3;
            labelHeaderQuantity.Text = "~LabelQuantityValue";
            // 
            // labelHeaderUnit
            // 
            labelHeaderUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelHeaderUnit.Location = new System.Drawing.Point(211, 13);
            labelHeaderUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            labelHeaderUnit.Name = "labelHeaderUnit";
            labelHeaderUnit.Size = new System.Drawing.Size(106, 13);
            labelHeaderUnit.TabIndex = 4;
            labelHeaderUnit.Text = "~LabelPhysicalUnit";
            labelHeaderUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelHeaderDisplay
            // 
            labelHeaderDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelHeaderDisplay.Location = new System.Drawing.Point(323, 13);
            labelHeaderDisplay.Name = "labelHeaderDisplay";
            labelHeaderDisplay.Size = new System.Drawing.Size(141, 13);
            labelHeaderDisplay.TabIndex = 5;
            labelHeaderDisplay.Text = "~DoDisplay";
            labelHeaderDisplay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelHeaderShortcutKey
            // 
            labelHeaderShortcutKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelHeaderShortcutKey.Location = new System.Drawing.Point(469, 13);
            labelHeaderShortcutKey.Name = "labelHeaderShortcutKey";
            labelHeaderShortcutKey.Size = new System.Drawing.Size(75, 13);
            labelHeaderShortcutKey.TabIndex = 6;
            labelHeaderShortcutKey.Text = "~LabelShortcutKey";
            labelHeaderShortcutKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // numericUpDownDecimals
            // 
            numericUpDownDecimals.Location = new System.Drawing.Point(126, 436);
            numericUpDownDecimals.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            numericUpDownDecimals.Name = "numericUpDownDecimals";
            numericUpDownDecimals.Size = new System.Drawing.Size(64, 20);
            numericUpDownDecimals.TabIndex = 15;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 438);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(131, 13);
            label2.TabIndex = 14;
            label2.Text = "~LabelNumberOfDecimals";
            // 
            // ViewQuantityValuesDlg
            // 
            AcceptButton = ButtonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new System.Drawing.Size(558, 515);
            Controls.Add(numericUpDownDecimals);
            Controls.Add(label2);
            Controls.Add(labelHeaderShortcutKey);
            Controls.Add(labelHeaderDisplay);
            Controls.Add(labelHeaderUnit);
            Controls.Add(labelHeaderQuantity);
            Controls.Add(ButtonHelp);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Controls.Add(labelKeyE);
            Controls.Add(checkBoxDisplayUnits);
            Controls.Add(groupBoxDigitalConnector);
            Controls.Add(groupBoxElectricalConnector);
            Controls.Add(groupBoxFluidicConnector);
            Controls.Add(groupBoxThrottleValve);
            Controls.Add(groupBoxCylinder);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ViewQuantityValuesDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "ViewQuantityValuesDlg";
            Load += new EventHandler(ViewQuantityValuesDlg_Load);
            groupBoxCylinder.ResumeLayout(false);
            groupBoxCylinder.PerformLayout();
            groupBoxThrottleValve.ResumeLayout(false);
            groupBoxThrottleValve.PerformLayout();
            groupBoxFluidicConnector.ResumeLayout(false);
            groupBoxFluidicConnector.PerformLayout();
            groupBoxElectricalConnector.ResumeLayout(false);
            groupBoxElectricalConnector.PerformLayout();
            groupBoxDigitalConnector.ResumeLayout(false);
            groupBoxDigitalConnector.PerformLayout();
            ((ISupportInitialize)(numericUpDownDecimals)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
