/*
 * Edits the settings of one virtual meter component: measurement type, display unit, display
 * options, time interval and up to three probe connector ids. In tool-window mode, edits go
 * straight into the live component looked up in circ by id, and the form closes when it loses
 * focus. In dialog mode, the constructor clones the component into comp_copy. Option edits go to
 * that copy through GetComponent, and buttonApply_Click writes a clone of the copy's data into the
 * live component. Placing and removing probes is handed to a callback, and the form registers
 * itself with its parent while open.
 */
namespace EvviVan
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using GalriVia;
    using static GalriVia._c166_;
    using static GalriVia._c166_._c167_;
    using static GalriVia._c166_._c167_._c171_;

    public class _ce6_ : Form
    {
#pragma warning disable IDE1006 // Benennungsstile.
        /// <summary>
        /// Measurement types for which the time interval controls are shown;
        /// comboBoxType_SelectedIndexChanged tests membership on every selection. The instantaneous
        /// types CurrentVoltage and CurrentCurrent are absent, and so are all fluidic types, so
        /// their interval row stays hidden.
        /// </summary>
        private static List<FTComponent._c143_._ce7_> IntervalParams = new List<FTComponent._c143_._ce7_>()
        {
            FTComponent._c143_._ce7_.RMSVoltageWithDC,
            FTComponent._c143_._ce7_.RMSVoltageWithoutDC,
            FTComponent._c143_._ce7_.AverageVoltage,
            FTComponent._c143_._ce7_.RMSCurrentWithDC,
            FTComponent._c143_._ce7_.RMSCurrentWithoutDC,
            FTComponent._c143_._ce7_.AverageCurrent,
            FTComponent._c143_._ce7_.EffectivePower,
            FTComponent._c143_._ce7_.ApparentPower,
            FTComponent._c143_._ce7_.ReactivePower,
            FTComponent._c143_._ce7_.PowerFactor,
            FTComponent._c143_._ce7_.linesEffectivePower,
            FTComponent._c143_._ce7_.linesApparentPower,
            FTComponent._c143_._ce7_.linesReactivePower,
            FTComponent._c143_._ce7_.linesPowerFactor
        };

        /// <summary>
        /// Owner window. This form adds itself to parentWindow._f10f1_ in the constructor and
        /// removes itself in VirtualMeter_FormClosed. The deactivate path sets
        /// parentWindow._f10b0_, and Apply calls InvalidateAllViews on it.
        /// </summary>
        private _c86_ parentWindow;
        /// <summary>
        /// Key passed to circ._f3e2_ through _f5d_ each time the live meter is needed; the live
        /// component itself is not kept in a field.
        /// </summary>
        private long id;

        /// <summary> Tool window mode? </summary>
        private bool toolWindow = true;
        /// <summary>
        /// Probe callback supplied to the constructor; the values passed to it are described at its
        /// delegate type.
        /// </summary>
        private SetVirtualMeterProbeCallBackDelegate setProbeCallback;
        /// <summary> Deep copy of the initial virtual meter. </summary>
        private GalriVia.FTComponent comp_copy;
        /// <summary>
        /// Circuit holding the live meter. The set and delete probe handlers read the live
        /// component from here rather than from comp_copy, because the callback works on the object
        /// inside the circuit.
        /// </summary>
        private GalriVia.FTCircuit circ;

        /// <summary>
        /// Screen point the form is placed near in VirtualMeter_Load. When both coordinates are
        /// zero or less, the designer's CenterScreen position is kept.
        /// </summary>
        private Point startLocation;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.CheckBox checkBoxShowUnit;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.CheckBox checkBoxShowValue;
        private System.Windows.Forms.Button buttonProbe1;
        private System.Windows.Forms.GroupBox groupBoxProbes;
        private System.Windows.Forms.Button buttonProbe3;
        private System.Windows.Forms.Button buttonProbe2;
        private System.Windows.Forms.CheckBox checkBoxShowParameter;
        private System.Windows.Forms.TextBox textBoxInterval;
        private System.Windows.Forms.ComboBox comboBoxIntervalUnit;
        public System.Windows.Forms.Button _f29_;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button buttonDeleteProbe1;
        private System.Windows.Forms.Button buttonDeleteProbe3;
        private System.Windows.Forms.Button buttonDeleteProbe2;
        private System.Windows.Forms.RadioButton radioButtonFluidics;
        private System.Windows.Forms.RadioButton radioButtonElectric;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.Button buttonReverse;
#pragma warning restore IDE1006 // Benennungsstile.

        /// <summary>
        /// Read-only id of the edited meter, used as the lookup key for circ._f3e2_ throughout this
        /// form.
        /// </summary>
        public long _f5d_ {
            get => id;
        }

        /// <summary>
        /// Stores the references and adapts the layout to the mode. The copy in comp_copy is taken
        /// here, before Load, so it reflects the meter as it was when the dialog opened; Cancel can
        /// then just close without touching the live meter.
        /// </summary>
        public _ce6_(
            _c86_ parent_wnd,
            FTCircuit ref_circ,
            long id,
            Point location,
            bool tool_window,
            SetVirtualMeterProbeCallBackDelegate callback
        )
        {
            // InitializeComponent sets radioButtonElectric.Checked before attaching its handler,
            // so no handler runs here while circ is still null. The fields below must all be set
            // before Load, when the handlers first read them.
            InitializeComponent();
            parentWindow = parent_wnd;
            parentWindow._f10f1_.Add(this);
            this.id = id;
            circ = ref_circ;
            startLocation = location;
            toolWindow = tool_window;
            setProbeCallback = callback;

            // In tool-window mode, the bottom button row is hidden and the form shrinks by one
            // button height plus the margins around it. With a 23-pixel button and the default
            // 3-pixel margins, that is 23+3+3+3+3 = 35 pixels less.
            if (toolWindow)
            { // tool window
                ButtonOK.Visible = ButtonCancel.Visible = ButtonApply.Visible = _f29_.Visible = false;
                this.Height = Height - (ButtonOK.Height + ButtonOK.Margin.Top + ButtonOK.Margin.Bottom + groupBoxProbes.Margin.Top + groupBoxProbes.Margin.Bottom);
            }
            else
            {
                // Dialog mode replaces the designer's FixedToolWindow border with a fixed dialog
                // border and removes the minimize and maximize boxes.
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MinimizeBox = false;
                MaximizeBox = false;
                // This branch only adjusts the taskbar entry and the icon; whether the form is
                // actually shown modally is decided by whoever shows it.
                if (!SharedResources.ModelessDialogs)
                { // modal dialog
                    ShowInTaskbar = false;
                    ShowIcon = false; // will also disable the icon in the title bar but keep the control box
                }
                SharedResources.ReplaceHelpButton(this, _f29_, new CancelEventHandler(buttonHelp_Click));

                // When no component is found here, comp_copy stays null. GetComponent then looks
                // up the live meter again, Load closes the form if it is still missing, and Apply
                // does nothing.
                FTComponent comp = GetComponent();
                if (comp != null)
                    comp_copy = comp.Clone(true, true, true);
            }
        }

        /// <summary>
        /// Positions the form, fills the interval controls, chooses electric or fluidic mode and
        /// fills the type list. A missing component or any exception closes the form.
        /// </summary>
        private void VirtualMeter_Load(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }

                // The form is centred horizontally on startLocation and placed 32 pixels below it
                // if it still fits the working-area height, otherwise 32 pixels above it, clamped
                // at 0. Example: start (600, 700), Height 420, working height 1040: 700+420+32 =
                // 1152 does not fit, so Y = max(0, 700-420-32) = 248.
                if (startLocation.X > 0 || startLocation.Y > 0)
                    if (startLocation.Y + Height + 32 < Screen.GetWorkingArea(startLocation).Height)
                        Location = new Point(startLocation.X - Size.Width / 2, startLocation.Y + 32);
                    else
                        Location = new Point(startLocation.X - Size.Width / 2, Math.Max(0, startLocation.Y - Height - 32));

                // The unit list is filled before its Text is set, because a DropDownList combo box
                // can only show texts that are among its items.
                comboBoxIntervalUnit.Items.AddRange(FTConvert._f3004_());
                // The stored interval is shown raw at first. Setting the unit on the next line
                // fires comboBoxIntervalUnit_SelectedIndexChanged, which replaces this text with
                // the stored seconds converted into that unit. Each text change also fires
                // textBoxInterval_TextChanged, which writes the value back.
                textBoxInterval.Text = comp._e13c_._f2902_.ToString(SharedResources._f3a_);
                comboBoxIntervalUnit.Text = FTConvert._f3007_(comp._e13c_._f2add_);

                // Fluidic mode is chosen when _c143_._f2acd_ accepts the stored type, or when the
                // type is still 0 and circ._f2163_ is false; otherwise the designer's electric
                // default stays. Checking the radio button fires the CheckedChanged handlers, so
                // UpdateForm has already run once before the explicit call below.
                if (FTComponent._c143_._f2acd_(comp._e13c_._f2901_) || (comp._e13c_._f2901_ == 0 && !circ._f2163_))
                    radioButtonFluidics.Checked = true;

                // update form
                UpdateForm(comp);

                // Here comp is comp_copy. The live meter receives a clone of the copy's data only
                // when its own data or its _f2ad8_ is null; otherwise it keeps its data until
                // Apply.
                if (comp_copy != null)
                {   // replace virtual meter in temporary circuit with a copy of the setup meter
                    FTComponent f = circ._f3e2_(_f5d_);
                    if (f != null && comp_copy != null)
                    {
                        if (f._e13c_ == null || f._e13c_._f2ad8_ == null)
                            f._e13c_ = comp._e13c_.Clone();
                    }
                }
            }
            catch
            { Close(); return; } // overlapped/aborted by another editing window
        }

        /// <summary>
        /// Refills comboBoxType for the selected domain, syncs the check boxes from the component
        /// and reselects the stored type. It runs from Load and from both radio handlers. Switching
        /// domains can therefore run it twice, and the last run decides the contents, because every
        /// run clears the list first.
        /// </summary>
        private void UpdateForm(FTComponent c)
        {
            comboBoxType.Items.Clear();
            // The electric list always offers the same 16 types. Probe 3 is made visible here; the
            // fluidic branch or comboBoxType_SelectedIndexChanged hides it again when the chosen
            // type uses fewer connectors.
            if (radioButtonElectric.Checked)
            {
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.CurrentVoltage));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.RMSVoltageWithDC));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.RMSVoltageWithoutDC));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.AverageVoltage));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.CurrentCurrent));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.RMSCurrentWithDC));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.RMSCurrentWithoutDC));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.AverageCurrent));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.linesEffectivePower));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.linesApparentPower));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.linesReactivePower));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.linesPowerFactor));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.EffectivePower));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.ApparentPower));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.ReactivePower));
                comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.PowerFactor));
                buttonProbe3.Visible = buttonDeleteProbe3.Visible = true;
            }

            if (radioButtonFluidics.Checked)
            {
                // The stored type picks one of two fluidic lists. RelativePressure, HydraulicFlow
                // or HydraulicVolume give the list that contains those three. Any other stored
                // type, including an electric one after switching domains, gives the list with
                // AbsolutePressure and the pneumatic types. Example: a meter stored as
                // CurrentVoltage switched to fluidics shows AbsolutePressure, PressureDifference,
                // PneumaticMassFlow and PneumaticMass.
                bool tankLevel = false;
                if (c._e13c_._f2901_ == FTComponent._c143_._ce7_.RelativePressure)
                    tankLevel = true;
                if (c._e13c_._f2901_ == FTComponent._c143_._ce7_.HydraulicFlow)
                    tankLevel = true;
                if (c._e13c_._f2901_ == FTComponent._c143_._ce7_.HydraulicVolume)
                    tankLevel = true;

                if (!tankLevel)
                {
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.AbsolutePressure));
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.PressureDifference));
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.PneumaticMassFlow));
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.PneumaticMass));
                    buttonProbe3.Visible = buttonDeleteProbe3.Visible = false;
                }
                else // fluid level sensor
                {
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.RelativePressure));
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.PressureDifference));
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.HydraulicFlow));
                    comboBoxType.Items.Add(new MeasurementItem(FTComponent._c143_._ce7_.HydraulicVolume));
                    buttonProbe3.Visible = buttonDeleteProbe3.Visible = false;
                }
            }

            SharedResources.TranslateControls(this);

            // if TabElectric but object is not electric, set zero base
            if (radioButtonElectric.Checked && c._e13c_._f2ad5_(circ, FTObject._c297_._e16b_))
                c._e13c_._f2ad2_[0] = c._e13c_._f2ad2_[1] = c._e13c_._f2ad2_[2] = 0;
            // Mirrors the electric check above: when _f2ad5_ returns true for circ and Electric,
            // all three probe ids are set to 0. An id of 0 means no probe throughout this form, as
            // the > 0 tests on the delete buttons and in Apply show.
            if (radioButtonFluidics.Checked && c._e13c_._f2ad5_(circ, FTObject._c297_.Electric))
                c._e13c_._f2ad2_[0] = c._e13c_._f2ad2_[1] = c._e13c_._f2ad2_[2] = 0;

            // Each assignment fires its check-box handler, which writes the same value back into
            // the component.
            checkBoxShowUnit.Checked = c._e13c_.ShowUnit;
            checkBoxShowValue.Checked = c._e13c_._f2ad6_;
            checkBoxShowParameter.Checked = c._e13c_._f2ad7_;

            // Selects the entry whose type equals the stored type. If none matches, for example an
            // electric type while the fluidic list is shown, the first entry is taken. Because the
            // list was just cleared, the index always changes here, so
            // comboBoxType_SelectedIndexChanged always runs and may replace the stored type and
            // unit.
            int i = 0;
            foreach (MeasurementItem x in comboBoxType.Items)
            {
                if (c._e13c_._f2901_ == x.type)
                    comboBoxType.SelectedIndex = i;
                i++;
            }
            if (comboBoxType.SelectedIndex < 0)
                comboBoxType.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns the object that option edits go to: the dialog's private copy when there is one,
        /// otherwise the live component from the circuit, looked up again on each call. Every
        /// caller treats null as a reason to close the form.
        /// </summary>
        private FTComponent GetComponent()
        {
            return comp_copy ?? circ._f3e2_(_f5d_);
        }

        /// <summary>
        /// Applies the selected measurement type. When the type changes, or the unit list is still
        /// empty, it installs the default unit object for that type, refills comboBoxUnit and
        /// stores the type. On every selection it then updates the parameter unit data and shows or
        /// hides the interval controls, probe buttons and reverse button using per-type tables.
        /// </summary>
        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                if (comboBoxType.SelectedItem is MeasurementItem)
                {
                    MeasurementItem ce = comboBoxType.SelectedItem as MeasurementItem;

                    // Resetting _f2900_ to 0 forces the unit rebuild below whenever the type
                    // differs from the stored one.
                    if (comp._e13c_._f2901_ != ce.type)
                        comp._e13c_._f2900_ = 0;

                    // The rebuild also runs when the unit list is empty, so the first selection
                    // after Load always fills the list, even when the type is unchanged.
                    if (comp._e13c_._f2900_ < 1 || comboBoxUnit.Items.Count < 1)
                    {
                        // The previous unit text is remembered so the same unit can be reselected
                        // if the new list contains it. Example: switching from RMSVoltageWithDC to
                        // AverageVoltage keeps the user's voltage unit instead of falling back to
                        // the default.
                        string old_unit = comp._e13c_.param.unit.GetUnitString();

                        // The range tests depend on the enum order of _ce7_. Every value from
                        // CurrentVoltage to AverageVoltage gets the voltage unit list, and every
                        // value from CurrentCurrent to AverageCurrent gets the current list.
                        // Reordering the enum changes which types fall into these ranges.
                        if (ce.type >= FTComponent._c143_._ce7_.CurrentVoltage && ce.type <= FTComponent._c143_._ce7_.AverageVoltage)
                        {
                            comp._e13c_.param.unit = new _c171_._c17f_(FTConvert._f304f_(SharedResources.default_U_unit));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f304c_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type >= FTComponent._c143_._ce7_.CurrentCurrent && ce.type <= FTComponent._c143_._ce7_.AverageCurrent)
                        {
                            comp._e13c_.param.unit = new _c171_._c17e_(FTConvert._f3049_(SharedResources.default_I_unit));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3046_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        // EffectivePower and linesEffectivePower get the same unit class, default
                        // and list further down; the apparent and reactive power pairs are handled
                        // the same way.
                        if (ce.type == FTComponent._c143_._ce7_.EffectivePower)
                        {
                            comp._e13c_.param.unit = new _c185_(FTConvert._f306d_(SharedResources._f256a_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f306a_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.ApparentPower)
                        {
                            comp._e13c_.param.unit = new _c186_(FTConvert._f3073_(SharedResources._f256b_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3070_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.ReactivePower)
                        {
                            comp._e13c_.param.unit = new _c187_(FTConvert._f3079_(SharedResources._f256c_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3076_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        // PowerFactor has no unit. The list stays empty, which disables
                        // comboBoxUnit below, and a plain _c171_ is installed.
                        if (ce.type == FTComponent._c143_._ce7_.PowerFactor)
                        {
                            comboBoxUnit.Items.Clear();
                            comboBoxUnit.Text = "";
                            comp._e13c_.param.unit = new _c171_();
                        }
                        // Every type in the enum range from AbsolutePressure to RelativePressure
                        // shares the pressure unit class and list.
                        if (ce.type >= FTComponent._c143_._ce7_.AbsolutePressure && ce.type <= FTComponent._c143_._ce7_.RelativePressure)
                        {
                            comp._e13c_.param.unit = new _c17b_(FTConvert._f3037_(SharedResources._f2565_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3034_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        // HydraulicFlow and PneumaticMassFlow both use _c17c_, but they differ in
                        // their SharedResources default and in the flag passed to _f303a_: false
                        // here, true in the pneumatic branch.
                        if (ce.type == FTComponent._c143_._ce7_.HydraulicFlow)
                        {
                            comp._e13c_.param.unit = new _c17c_(FTConvert._f303d_(SharedResources._f2567_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f303a_(false));
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.HydraulicVolume)
                        {
                            comp._e13c_.param.unit = new _c176_(FTConvert._f3013_(SharedResources.default_Vol_unit));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3010_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.PneumaticMassFlow)
                        {
                            comp._e13c_.param.unit = new _c17c_(FTConvert._f303d_(SharedResources._f2566_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f303a_(true));
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        // PneumaticMass starts from the literal unit text "g" rather than a
                        // SharedResources default.
                        if (ce.type == FTComponent._c143_._ce7_.PneumaticMass)
                        {
                            comp._e13c_.param.unit = new _c17a_("g");
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f302e_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }

                        if (ce.type == FTComponent._c143_._ce7_.linesEffectivePower)
                        {
                            comp._e13c_.param.unit = new _c185_(FTConvert._f306d_(SharedResources._f256a_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f306a_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.linesApparentPower)
                        {
                            comp._e13c_.param.unit = new _c186_(FTConvert._f3073_(SharedResources._f256b_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3070_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.linesReactivePower)
                        {
                            comp._e13c_.param.unit = new _c187_(FTConvert._f3079_(SharedResources._f256c_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3076_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }
                        if (ce.type == FTComponent._c143_._ce7_.linesPowerFactor)
                        {
                            comboBoxUnit.Items.Clear();
                            comboBoxUnit.Text = "";
                            comp._e13c_.param.unit = new _c171_();
                        }

                        if (ce.type == FTComponent._c143_._ce7_.Resistance)
                        {
                            comp._e13c_.param.unit = new _c180_(FTConvert._f3055_(SharedResources._f2569_));
                            comboBoxUnit.Items.Clear();
                            if (comboBoxUnit.Items.Count < 1)
                            {
                                comboBoxUnit.Items.AddRange(FTConvert._f3052_());
                                comboBoxUnit.Text = comp._e13c_.param.unit.GetUnitString();
                            }
                        }

                        // The type is stored only inside the rebuild block. Reselecting the same
                        // type while the list is already filled leaves the stored type untouched.
                        comp._e13c_._f2901_ = ce.type;

                        // Reselecting by text fires comboBoxUnit_SelectedIndexChanged, which
                        // writes that unit into param.unit and replaces the default installed
                        // above. If old_unit is not in the new list, the default text stays
                        // selected.
                        int i = 0;
                        foreach (string s in comboBoxUnit.Items)
                        {
                            if (old_unit == s)
                                comboBoxUnit.SelectedIndex = i;
                            i++;
                        }
                    }

                    // These lines run on every selection, even when the unit block is skipped, so
                    // the parameter unit and its _f2d7e_ always follow the selected type.
                    comp._e13c_.param._f4f5_ = _c171_.GetParameterUnit(FTComponent._c143_.MeasuringMoUnitMapping[ce.type]);
                    comp._e13c_.param._f2d7e_ = FTComponent._c143_._f2acb_(ce.type);
                    comboBoxUnit.Enabled = comboBoxUnit.Items.Count > 0;
                    labelInterval.Visible =
                        textBoxInterval.Visible =
                        comboBoxIntervalUnit.Visible = IntervalParams.Contains(ce.type);

                    // usedConnectorsMapping gives the number of probes a type uses. A value of 0
                    // hides all three button pairs, 2 shows the pairs for probes 1 and 2, and 3
                    // shows all of them.
                    buttonProbe1.Visible = buttonDeleteProbe1.Visible = FTComponent._c143_.usedConnectorsMapping[ce.type] > 0;
                    buttonProbe2.Visible = buttonDeleteProbe2.Visible = FTComponent._c143_.usedConnectorsMapping[ce.type] > 1;
                    buttonProbe3.Visible = buttonDeleteProbe3.Visible = FTComponent._c143_.usedConnectorsMapping[ce.type] > 2;

                    // The delete buttons depend on a different count, _f2adc_, and need a non-zero
                    // id. With _f2adc_ = 2 and ids {5, 0, 7}, only delete 1 is enabled. Reverse is
                    // shown when at least two probes are allowed or _f2ad9_ is set.
                    int maxProbes = comp._e13c_._f2adc_; // MaxProbes
                    buttonDeleteProbe1.Enabled = maxProbes > 0 && comp._e13c_._f2ad2_[0] > 0;
                    buttonDeleteProbe2.Enabled = maxProbes > 1 && comp._e13c_._f2ad2_[1] > 0;
                    buttonDeleteProbe3.Enabled = maxProbes > 2 && comp._e13c_._f2ad2_[2] > 0;
                    buttonReverse.Visible = maxProbes > 1 || comp._e13c_._f2ad9_;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only tool windows react to losing focus. If _f2ad4_ is below _f2adc_ and the callback
        /// returns less than 1 for (null, 0), the callback is asked for the first probe whose id is
        /// 0. Example: ids {12, 0, 0} lead to setProbeCallback(comp, 2). Dialog mode ignores this
        /// event.
        /// </summary>
        private void VirtualMeter_Deactivate(object sender, EventArgs e)
        {
            if (toolWindow)
            {
                FTComponent comp = GetComponent();
                if (comp != null && comp._e13c_._f2ad4_ < comp._e13c_._f2adc_
                    && setProbeCallback(null, 0) < 1)
                {
                    if (comp._e13c_._f2ad2_[0] == 0)
                        setProbeCallback(comp, 1);
                    else if (comp._e13c_._f2ad2_[1] == 0)
                        setProbeCallback(comp, 2);
                    else if (comp._e13c_._f2ad2_[2] == 0)
                        setProbeCallback(comp, 3);
                }
                parentWindow._f10b0_ = true;
                Close(); // tool windows should reopen after setting a measuring tip
            }
        }

        /// <summary>
        /// Writes the chosen unit text into the unit object. It runs both on a user choice and when
        /// comboBoxType_SelectedIndexChanged reselects the previous unit.
        /// </summary>
        private void comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                comp._e13c_.param.unit.SetUnit(comboBoxUnit.Text);
            }
            catch { }
        }

        // show variable type
        private void checkBoxShowUnit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the other option handlers, this edits whatever GetComponent returns, so in
                // dialog mode the change stays in comp_copy until Apply.
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                comp._e13c_.ShowUnit = checkBoxShowUnit.Checked;
            }
            catch { }
        }

        // show value
        private void checkBoxShowValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                comp._e13c_._f2ad6_ = checkBoxShowValue.Checked;
            }
            catch { }
        }

        // set probe 1
        private void buttonProbe1_Click(object sender, EventArgs e)
        {
            try
            {
                // Probe buttons act on the live component, not the copy. Pending dialog edits are
                // applied first, then the callback is asked to set probe 1, and the form closes.
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                { Close(); return; }
                // In tool-window mode this call does nothing, because Apply only acts in dialog
                // mode.
                buttonApply_Click(sender, e);
                setProbeCallback(comp, 1);
                Close();
            }
            catch
            { } // overlapped/aborted by another editing window
        }

        // set probe 2
        private void buttonProbe2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as probe 1, but the callback is asked for probe 2.
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                { Close(); return; }
                buttonApply_Click(sender, e);
                setProbeCallback(comp, 2);
                Close();
            }
            catch 
            { } // overlapped/aborted by another editing window
        }

        // set probe 3
        private void buttonProbe3_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as probe 1, but the callback is asked for probe 3.
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                { Close(); return; }
                buttonApply_Click(sender, e);
                setProbeCallback(comp, 3);
                Close();
            }
            catch { }
        }

        // delete probe 1
        private void buttonDeleteProbe1_Click(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                { Close(); return; }
                // The callback removes the probe from the live meter and resets its instrument id.
                // Both are then copied back into the object this window edits, so that a later
                // Apply does not bring the removed probe back. In tool-window mode this copies the
                // live values onto themselves.
                setProbeCallback(comp, -1);
                GetComponent()._e13c_._f2ad2_[0] = comp._e13c_._f2ad2_[0];
                GetComponent()._e13c_._f2900_ = comp._e13c_._f2900_;
                // Only the delete button is disabled; the set button stays available so a new
                // probe can be placed.
                buttonDeleteProbe1.Enabled = false;
            }
            catch { }
        }

        // delete probe 2
        private void buttonDeleteProbe2_Click(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                { Close(); return; }
                // Same as deleting probe 1, using index 1 of _f2ad2_ and callback value -2.
                setProbeCallback(comp, -2);
                GetComponent()._e13c_._f2ad2_[1] = comp._e13c_._f2ad2_[1];
                GetComponent()._e13c_._f2900_ = comp._e13c_._f2900_;
                buttonDeleteProbe2.Enabled = false;
            }
            catch { }
        }

        // delete probe 3
        private void buttonDeleteProbe3_Click(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = circ._f3e2_(_f5d_);
                if (comp == null)
                { Close(); return; }
                // Same as deleting probe 1, using index 2 of _f2ad2_ and callback value -3.
                setProbeCallback(comp, -3);
                GetComponent()._e13c_._f2ad2_[2] = comp._e13c_._f2ad2_[2];
                GetComponent()._e13c_._f2900_ = comp._e13c_._f2900_;
                buttonDeleteProbe3.Enabled = false;
            }
            catch { }
        }

        // display internal calculations
        private void checkBoxShowParameter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                comp._e13c_._f2ad7_ = checkBoxShowParameter.Checked;
            }
            catch { }
        }

        // change time span  
        private void textBoxInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse leaves the stored interval unchanged, so a half-typed
                // entry such as "-" does not overwrite it.
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                // store the value in s
                if (double.TryParse(textBoxInterval.Text.Replace(",", "."), NumberStyles.Float,
                    SharedResources._f3a_, out double d))
                {
                    _c173_ u = new _c173_("s");
                    u.SetUnit(comboBoxIntervalUnit.Text);
                    comp._e13c_._f2902_ = u.GetUnitValue(d, "s");
                }
            }
            catch { }
        }

        // change time unit
        private void comboBoxIntervalUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the unit choice, then rewrites the text with the stored seconds converted
                // into the new unit. Changing the unit therefore keeps the time span and only
                // changes how it is shown. Setting the text fires textBoxInterval_TextChanged,
                // which converts the value back to seconds and stores it again.
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                comp._e13c_._f2add_ = FTConvert._f3006_(comboBoxIntervalUnit.Text);
                _c173_ u = new _c173_(comboBoxIntervalUnit.Text);
                u.SetUnit("s");
                textBoxInterval.Text = u.GetUnitValue(comp._e13c_._f2902_, comboBoxIntervalUnit.Text)
                    .ToString(SharedResources._f3a_);
            }
            catch { }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                SharedResources.OpenHelp(this, "dlg-virtual-meter");
            }
            catch { }
        }

        #region [ buttons ]

        /// <summary>
        /// Commits the dialog copy to the live meter, in dialog mode only. It calls
        /// circ._f21d5_(true), replaces the meter data with a clone of the copy, clears probe ids
        /// that do not fit, records the edit under "~ActionEditComponentProperties", asks for the
        /// first missing probe and redraws. Because a clone is stored, the dialog can keep editing
        /// comp_copy after Apply without affecting the circuit until the next Apply.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (!toolWindow && comp_copy != null &&
                    comp_copy._e13c_ != null)
                { // Apply | OK
                    FTComponent f = circ._f3e2_(_f5d_);
                    if (f != null)
                    {
                        circ._f21d5_(true);
                        // change decides whether the probe ids survive. It is true when the type
                        // is unchanged or switches between a voltage type and a current type.
                        // RMSVoltageWithDC to AverageCurrent keeps the ids; RMSVoltageWithDC to
                        // EffectivePower clears them unless the new _f2adc_ equals _f2ad4_.
                        bool change = false;
                        var t1 = f._e13c_._f2901_;
                        var t2 = comp_copy._e13c_._f2901_;
                        // type of connectors
                        if (t1 == t2)
                            change = true;
                        else if ((t1 == FTComponent._c143_._ce7_.CurrentCurrent || t1 == FTComponent._c143_._ce7_.RMSCurrentWithDC ||
                            t1 == FTComponent._c143_._ce7_.RMSCurrentWithoutDC || t1 == FTComponent._c143_._ce7_.AverageCurrent))
                        {
                            if (t2 == FTComponent._c143_._ce7_.AverageVoltage || t2 == FTComponent._c143_._ce7_.CurrentVoltage ||
                                t2 == FTComponent._c143_._ce7_.RMSVoltageWithDC || t2 == FTComponent._c143_._ce7_.RMSVoltageWithoutDC)
                                change = true;
                        }
                        else if ((t1 == FTComponent._c143_._ce7_.CurrentVoltage || t1 == FTComponent._c143_._ce7_.RMSVoltageWithDC ||
                                t1 == FTComponent._c143_._ce7_.RMSVoltageWithoutDC || t1 == FTComponent._c143_._ce7_.AverageVoltage) &&
                                (t2 == FTComponent._c143_._ce7_.CurrentCurrent || t2 == FTComponent._c143_._ce7_.RMSCurrentWithDC ||
                                t2 == FTComponent._c143_._ce7_.RMSCurrentWithoutDC || t2 == FTComponent._c143_._ce7_.AverageCurrent))
                            change = true;

                        // different period times or types of connected probes
                        f._e13c_ = comp_copy._e13c_.Clone();
                        // changed marks the component itself; circ.SetChangedFlag below marks the
                        // circuit.
                        f.changed = true;
                        int mp = f._e13c_._f2adc_;
                        if (!change && mp != f._e13c_._f2ad4_)
                            f._e13c_._f2ad2_[0] = f._e13c_._f2ad2_[1] = f._e13c_._f2ad2_[2] = 0;

                        // Each non-zero id is resolved to a connector with circ._f3f8_. A probe is
                        // cleared when its connector's _f1d68_ does not match the domain of the
                        // new type: electric types need Electric, and fluidic types need Pneumatic
                        // or Hydraulic. An id whose connector lookup returns null is kept.
                        FTConnector c1 = null, c2 = null, c3 = null;
                        if (f._e13c_._f2ad2_[0] > 0)
                            c1 = circ._f3f8_(f._e13c_._f2ad2_[0]);
                        if (f._e13c_._f2ad2_[1] > 0)
                            c2 = circ._f3f8_(f._e13c_._f2ad2_[1]);
                        if (f._e13c_._f2ad2_[2] > 0)
                            c3 = circ._f3f8_(f._e13c_._f2ad2_[2]);

                        if (FTComponent._c143_._f2ace_(f._e13c_._f2901_))
                        {   // electric network component
                            if (c1 != null && c1._f1d68_ != FTObject._c297_.Electric)
                                f._e13c_._f2ad2_[0] = 0;
                            if (c2 != null && c2._f1d68_ != FTObject._c297_.Electric)
                                f._e13c_._f2ad2_[1] = 0;
                            if (c3 != null && c3._f1d68_ != FTObject._c297_.Electric)
                                f._e13c_._f2ad2_[2] = 0;
                        }
                        if (FTComponent._c143_._f2acd_(f._e13c_._f2901_))
                        {   // fluidic network component
                            if (c1 != null && c1._f1d68_ != FTObject._c297_.Pneumatic && c1._f1d68_ != FTObject._c297_.Hydraulic)
                                f._e13c_._f2ad2_[0] = 0;
                            if (c2 != null && c2._f1d68_ != FTObject._c297_.Pneumatic && c2._f1d68_ != FTObject._c297_.Hydraulic)
                                f._e13c_._f2ad2_[1] = 0;
                            if (c3 != null && c3._f1d68_ != FTObject._c297_.Pneumatic && c3._f1d68_ != FTObject._c297_.Hydraulic)
                                f._e13c_._f2ad2_[2] = 0;
                        }

                        circ.SetChangedFlag();
                        circ._f220a_("~ActionEditComponentProperties", true);

                        // At most one missing probe is requested: the lowest-numbered one within
                        // _f2adc_. With _f2adc_ = 2 and ids {9, 0, 0}, the callback is asked for
                        // probe 2. When all needed ids are set, or _f2adc_ is 0, nothing is
                        // requested.
                        if (mp > 0 && f._e13c_._f2ad2_[0] < 1)
                            setProbeCallback(f, 1);
                        else if (mp > 1 && f._e13c_._f2ad2_[1] < 1)
                            setProbeCallback(f, 2);
                        else if (mp > 2 && f._e13c_._f2ad2_[2] < 1)
                            setProbeCallback(f, 3);

                        parentWindow.InvalidateAllViews(circ, false);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies and then closes. In tool-window mode this button is hidden.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                buttonApply_Click(sender, e);
                Close();
            }
            catch { }
        }

        /// <summary>
        /// In dialog mode the option edits live only in comp_copy, so closing without Apply
        /// discards them. Probe changes already passed to the callback stay in effect.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch { }
        }

        #endregion // buttons

        private void VirtualMeter_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // cancel HelpButton's returned DialogResult value
            e.Cancel = true;
            // open associated help
            buttonHelp_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Counterpart of the registration in the constructor; it runs on every close path,
        /// including the Close calls in the handlers.
        /// </summary>
        private void VirtualMeter_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentWindow._f10f1_.Remove(this);
        }

        /// <summary>
        /// Rebuilds the type list for the new domain. UpdateForm also clears probe ids that _f2ad5_
        /// flags for the other domain.
        /// </summary>
        private void radioButtonElectric_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                UpdateForm(comp);
            }
            catch { }
        }

        /// <summary>
        /// Same as the electric handler. Both fire when the choice switches, because checking one
        /// radio button unchecks the other in the same group box.
        /// </summary>
        private void radioButtonFluidics_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }
                UpdateForm(comp);
            }
            catch { }
        }

        /// <summary>
        /// When more than one probe is allowed and probes 1 and 2 are both set, the two ids are
        /// swapped and _f2900_ is reset to 0; for example {4, 8, 0} becomes {8, 4, 0}. Otherwise
        /// _f2adb_ is cleared and _f2ada_ toggled. The change is made on GetComponent's object, so
        /// in dialog mode it takes effect on Apply.
        /// </summary>
        private void buttonReverse_Click(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = GetComponent();
                if (comp == null)
                { Close(); return; }

                if (comp._e13c_._f2adc_ > 1 &&
                    comp._e13c_._f2ad2_ != null &&
                    comp._e13c_._f2ad2_[0] > 0 &&
                    comp._e13c_._f2ad2_[1] > 0)
                {   // reverse connectors
                    long l = comp._e13c_._f2ad2_[0];
                    comp._e13c_._f2ad2_[0] = comp._e13c_._f2ad2_[1];
                    comp._e13c_._f2ad2_[1] = l;
                    comp._e13c_._f2900_ = 0;
                }
                else
                {   // FTComponent.SourceFaults meanings and DAU voltage/current output wireing changed,
                    // therefore reset SourceFaults in an ugly way by setting SourceFaultReset flag.
                    comp._e13c_._f2adb_ = false;
                    // reverse current flow direction
                    comp._e13c_._f2ada_ = !comp._e13c_._f2ada_;
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and attaches every event handler. Control texts begin
        /// with "~" and pass through SharedResources.TranslateControls in UpdateForm. The handlers
        /// attached here must cope with running during Load, before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(_ce6_));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelInterval = new System.Windows.Forms.Label();
            this.comboBoxIntervalUnit = new System.Windows.Forms.ComboBox();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.radioButtonFluidics = new System.Windows.Forms.RadioButton();
            this.radioButtonElectric = new System.Windows.Forms.RadioButton();
            this.checkBoxShowParameter = new System.Windows.Forms.CheckBox();
            this.checkBoxShowValue = new System.Windows.Forms.CheckBox();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.checkBoxShowUnit = new System.Windows.Forms.CheckBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.groupBoxProbes = new System.Windows.Forms.GroupBox();
            this.buttonDeleteProbe3 = new System.Windows.Forms.Button();
            this.buttonDeleteProbe2 = new System.Windows.Forms.Button();
            this.buttonDeleteProbe1 = new System.Windows.Forms.Button();
            this.buttonProbe3 = new System.Windows.Forms.Button();
            this.buttonProbe2 = new System.Windows.Forms.Button();
            this.buttonProbe1 = new System.Windows.Forms.Button();
            this._f29_ = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.buttonReverse = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBoxProbes.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelInterval);
            this.groupBox1.Controls.Add(this.comboBoxIntervalUnit);
            this.groupBox1.Controls.Add(this.textBoxInterval);
            this.groupBox1.Controls.Add(this.radioButtonFluidics);
            this.groupBox1.Controls.Add(this.radioButtonElectric);
            this.groupBox1.Controls.Add(this.checkBoxShowParameter);
            this.groupBox1.Controls.Add(this.checkBoxShowValue);
            this.groupBox1.Controls.Add(this.comboBoxUnit);
            this.groupBox1.Controls.Add(this.checkBoxShowUnit);
            this.groupBox1.Controls.Add(this.comboBoxType);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 158);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~TypeOfMeasurement";
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(6, 126);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(72, 13);
            this.labelInterval.TabIndex = 7;
            this.labelInterval.Text = "~TimeInterval";
            // 
            // comboBoxIntervalUnit
            // 
            this.comboBoxIntervalUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntervalUnit.FormattingEnabled = true;
            this.comboBoxIntervalUnit.Location = new System.Drawing.Point(246, 123);
            this.comboBoxIntervalUnit.Name = "comboBoxIntervalUnit";
            this.comboBoxIntervalUnit.Size = new System.Drawing.Size(92, 21);
            this.comboBoxIntervalUnit.TabIndex = 9;
            this.comboBoxIntervalUnit.SelectedIndexChanged += comboBoxIntervalUnit_SelectedIndexChanged;
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(158, 123);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(82, 20);
            this.textBoxInterval.TabIndex = 8;
            this.textBoxInterval.TextChanged += textBoxInterval_TextChanged;
            // 
            // radioButtonFluidics
            // 
            this.radioButtonFluidics.AutoSize = true;
            this.radioButtonFluidics.Location = new System.Drawing.Point(6, 42);
            this.radioButtonFluidics.Name = "radioButtonFluidics";
            this.radioButtonFluidics.Size = new System.Drawing.Size(86, 17);
            this.radioButtonFluidics.TabIndex = 1;
            this.radioButtonFluidics.Text = "~TabFluidics";
            this.radioButtonFluidics.UseVisualStyleBackColor = true;
            this.radioButtonFluidics.CheckedChanged += radioButtonFluidics_CheckedChanged;
            // 
            // radioButtonElectric
            // 
            this.radioButtonElectric.AutoSize = true;
            this.radioButtonElectric.Checked = true;
            this.radioButtonElectric.Location = new System.Drawing.Point(6, 19);
            this.radioButtonElectric.Name = "radioButtonElectric";
            this.radioButtonElectric.Size = new System.Drawing.Size(86, 17);
            this.radioButtonElectric.TabIndex = 0;
            this.radioButtonElectric.TabStop = true;
            this.radioButtonElectric.Text = "~TabElectric";
            this.radioButtonElectric.UseVisualStyleBackColor = true;
            this.radioButtonElectric.CheckedChanged += radioButtonElectric_CheckedChanged;
            // 
            // checkBoxShowParameter
            // 
            this.checkBoxShowParameter.AutoSize = true;
            this.checkBoxShowParameter.Location = new System.Drawing.Point(6, 94);
            this.checkBoxShowParameter.Name = "checkBoxShowParameter";
            this.checkBoxShowParameter.Size = new System.Drawing.Size(184, 17);
            this.checkBoxShowParameter.TabIndex = 4;
            this.checkBoxShowParameter.Text = "~OptionDisplayParameterVariable";
            this.checkBoxShowParameter.UseVisualStyleBackColor = true;
            this.checkBoxShowParameter.CheckedChanged += checkBoxShowParameter_CheckedChanged;
            // 
            // checkBoxShowValue
            // 
            this.checkBoxShowValue.AutoSize = true;
            this.checkBoxShowValue.Location = new System.Drawing.Point(344, 67);
            this.checkBoxShowValue.Name = "checkBoxShowValue";
            this.checkBoxShowValue.Size = new System.Drawing.Size(81, 17);
            this.checkBoxShowValue.TabIndex = 3;
            this.checkBoxShowValue.Text = "~DoDisplay";
            this.checkBoxShowValue.UseVisualStyleBackColor = true;
            this.checkBoxShowValue.CheckedChanged += checkBoxShowValue_CheckedChanged;
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(246, 92);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(92, 21);
            this.comboBoxUnit.TabIndex = 5;
            this.comboBoxUnit.SelectedIndexChanged += comboBoxUnit_SelectedIndexChanged;
            // 
            // checkBoxShowUnit
            // 
            this.checkBoxShowUnit.AutoSize = true;
            this.checkBoxShowUnit.Location = new System.Drawing.Point(344, 94);
            this.checkBoxShowUnit.Name = "checkBoxShowUnit";
            this.checkBoxShowUnit.Size = new System.Drawing.Size(117, 17);
            this.checkBoxShowUnit.TabIndex = 6;
            this.checkBoxShowUnit.Text = "~OptionDisplayUnit";
            this.checkBoxShowUnit.UseVisualStyleBackColor = true;
            this.checkBoxShowUnit.CheckedChanged += checkBoxShowUnit_CheckedChanged;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(6, 65);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(332, 21);
            this.comboBoxType.TabIndex = 2;
            this.comboBoxType.SelectedIndexChanged += comboBoxType_SelectedIndexChanged;
            // 
            // groupBoxProbes
            // 
            this.groupBoxProbes.Controls.Add(this.buttonDeleteProbe3);
            this.groupBoxProbes.Controls.Add(this.buttonDeleteProbe2);
            this.groupBoxProbes.Controls.Add(this.buttonDeleteProbe1);
            this.groupBoxProbes.Controls.Add(this.buttonProbe3);
            this.groupBoxProbes.Controls.Add(this.buttonProbe2);
            this.groupBoxProbes.Controls.Add(this.buttonProbe1);
            this.groupBoxProbes.Location = new System.Drawing.Point(12, 176);
            this.groupBoxProbes.Name = "groupBoxProbes";
            this.groupBoxProbes.Size = new System.Drawing.Size(480, 129);
            this.groupBoxProbes.TabIndex = 1;
            this.groupBoxProbes.TabStop = false;
            this.groupBoxProbes.Text = "~MultimeterMeasuringTip";
            // 
            // buttonDeleteProbe3
            // 
            this.buttonDeleteProbe3.Image = Properties.Resources.MeasTipDel3;
            this.buttonDeleteProbe3.Location = new System.Drawing.Point(334, 70);
            this.buttonDeleteProbe3.Name = "buttonDeleteProbe3";
            this.buttonDeleteProbe3.Size = new System.Drawing.Size(140, 45);
            this.buttonDeleteProbe3.TabIndex = 5;
            this.buttonDeleteProbe3.Text = "~DeleteMeasuringTip";
            this.buttonDeleteProbe3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDeleteProbe3.UseVisualStyleBackColor = false;
            this.buttonDeleteProbe3.Click += buttonDeleteProbe3_Click;
            // 
            // buttonDeleteProbe2
            // 
            this.buttonDeleteProbe2.Image = Properties.Resources.MeasTipDel2;
            this.buttonDeleteProbe2.Location = new System.Drawing.Point(170, 70);
            this.buttonDeleteProbe2.Name = "buttonDeleteProbe2";
            this.buttonDeleteProbe2.Size = new System.Drawing.Size(140, 45);
            this.buttonDeleteProbe2.TabIndex = 4;
            this.buttonDeleteProbe2.Text = "~DeleteMeasuringTip";
            this.buttonDeleteProbe2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDeleteProbe2.UseVisualStyleBackColor = false;
            this.buttonDeleteProbe2.Click += buttonDeleteProbe2_Click;
            // 
            // buttonDeleteProbe1
            // 
            this.buttonDeleteProbe1.Image = Properties.Resources.MeasTipDel1;
            this.buttonDeleteProbe1.Location = new System.Drawing.Point(6, 70);
            this.buttonDeleteProbe1.Name = "buttonDeleteProbe1";
            this.buttonDeleteProbe1.Size = new System.Drawing.Size(140, 45);
            this.buttonDeleteProbe1.TabIndex = 3;
            this.buttonDeleteProbe1.Text = "~DeleteMeasuringTip";
            this.buttonDeleteProbe1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDeleteProbe1.UseVisualStyleBackColor = false;
            this.buttonDeleteProbe1.Click += buttonDeleteProbe1_Click;
            // 
            // buttonProbe3
            // 
            this.buttonProbe3.Image = ((System.Drawing.Image)(resources.GetObject("buttonProbe3.Image")));
            this.buttonProbe3.Location = new System.Drawing.Point(334, 19);
            this.buttonProbe3.Name = "buttonProbe3";
            this.buttonProbe3.Size = new System.Drawing.Size(140, 45);
            this.buttonProbe3.TabIndex = 2;
            this.buttonProbe3.Text = "~SetMeasuringTip";
            this.buttonProbe3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonProbe3.UseVisualStyleBackColor = false;
            this.buttonProbe3.Click += buttonProbe3_Click;
            // 
            // buttonProbe2
            // 
            this.buttonProbe2.Image = ((System.Drawing.Image)(resources.GetObject("buttonProbe2.Image")));
            this.buttonProbe2.Location = new System.Drawing.Point(170, 19);
            this.buttonProbe2.Name = "buttonProbe2";
            this.buttonProbe2.Size = new System.Drawing.Size(140, 45);
            this.buttonProbe2.TabIndex = 1;
            this.buttonProbe2.Text = "~SetMeasuringTip";
            this.buttonProbe2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonProbe2.UseVisualStyleBackColor = false;
            this.buttonProbe2.Click += buttonProbe2_Click;
            // 
            // buttonProbe1
            // 
            this.buttonProbe1.Image = ((System.Drawing.Image)(resources.GetObject("buttonProbe1.Image")));
            this.buttonProbe1.Location = new System.Drawing.Point(6, 19);
            this.buttonProbe1.Name = "buttonProbe1";
            this.buttonProbe1.Size = new System.Drawing.Size(140, 45);
            this.buttonProbe1.TabIndex = 0;
            this.buttonProbe1.Text = "~SetMeasuringTip";
            this.buttonProbe1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonProbe1.UseVisualStyleBackColor = false;
            this.buttonProbe1.Click += buttonProbe1_Click;
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(417, 350);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 5;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(321, 350);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 4;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(240, 350);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(159, 350);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonReverse
            // 
            this.buttonReverse.Location = new System.Drawing.Point(18, 311);
            this.buttonReverse.Name = "buttonReverse";
            this.buttonReverse.Size = new System.Drawing.Size(304, 23);
            this.buttonReverse.TabIndex = 6;
            this.buttonReverse.Text = "~ButtonReverseMeasurementDirection";
            this.buttonReverse.UseVisualStyleBackColor = true;
            this.buttonReverse.Click += buttonReverse_Click;
            // 
            // _ce6_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(504, 385);
            this.Controls.Add(this.buttonReverse);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.groupBoxProbes);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "_ce6_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~MenuItemVirtualMeasuringInstrument";
            this.HelpButtonClicked += VirtualMeter_HelpButtonClicked;
            this.Deactivate += VirtualMeter_Deactivate;
            this.FormClosed += VirtualMeter_FormClosed;
            this.Load += VirtualMeter_Load;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxProbes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Signature of the probe callback. The set handlers pass probe numbers 1 to 3 and the
        /// delete handlers pass -1 to -3. VirtualMeter_Deactivate also passes (null, 0) and
        /// continues only when the result is below 1.
        /// </summary>
        public delegate int SetVirtualMeterProbeCallBackDelegate(
            FTComponent comp, int probe);

        /// <summary>
        /// Combo box entry pairing a measurement type with its text key from MeasuringTypeString.
        /// The combo box displays ToString, so the shown text goes through TransProg, while the
        /// code compares the type field.
        /// </summary>
        private class MeasurementItem
        {
            public string str;
            public FTComponent._c143_._ce7_ type;
            public MeasurementItem(FTComponent._c143_._ce7_ t)
            {
                str = FTComponent._c143_.MeasuringTypeString[t];
                type = t;
            }
            public override string ToString()
            {
                return SharedResources.TransProg(str, true);
            }
        }
    }
}
