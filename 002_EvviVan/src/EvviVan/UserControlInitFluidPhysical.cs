/*
 * Edits seven fluid properties through _ce4_ fields and keeps a combo box in step with them.
 * HandleLoad fills the combo with a user-defined entry at index 0 and one FluidProperties preset,
 * subscribes to every field's ValueChanged, and runs one matching pass. Choosing a preset copies
 * its values into the fields, with _suspendPresets set so that matching does not run during the
 * copy. Any field edit then compares all seven values against each preset, selecting the first
 * match or falling back to index 0. The _fe3a_ button starts hidden and is shown only through
 * _fcf2_.
 */
using System;
using System.Windows.Forms;

namespace EvviVan
{
    public class _c59_ : UserControl
    {
        /// <summary>
        /// This flag is true only while HandleFluidTypeChanged writes preset values into the
        /// fields.
        /// </summary>
        private bool _suspendPresets = false;
        private System.ComponentModel.IContainer components = null;
        public Button _fe3a_;
        public _ce4_ _fe3b_;
        public _ce4_ _fe3c_;
        public _ce4_ _fe3d_;
        public _ce4_ _fe3e_;
        public _ce4_ _fe3f_;
        public _ce4_ _fe40_;
        public _ce4_ _fe41_;
        private Label label1;
        private ComboBox comboFluidType;

        /// <summary>
        /// This is a write-only switch for the button's visibility; the constructor hides the
        /// button first.
        /// </summary>
        public bool _fcf2_ { set => _fe3a_.Visible = value; }

        public _c59_()
        {
            InitializeComponent();
            _fe3a_.Visible = false;
        }

        private void HandleLoad(object sender, System.EventArgs e)
        {
            // Clearing first means that repeated Load events do not add duplicate combo entries.
            comboFluidType.Items.Clear();

            try
            {
                // These lines align the button's right edge with _fe41_. With the designer values,
                // _fe41_.Right is 6 + 511 = 517, so the button's Left is 517 - 96 = 421.
                _fe3a_.Left = _fe41_.Right - _fe3a_.Width;
                comboFluidType.Left = _fe41_.TextBoxLeft;
                comboFluidType.Width = _fe41_.Right - comboFluidType.Left;

                GalriVia.FluidPhysics.FluidProperties fluidPreset = new GalriVia.FluidPhysics.FluidProperties("HLP 22", 293.15, 865.0, 865.0, 0.000022, 0.0000044, 2100.0, 18000.0);

                // Index 0 is a plain string, so HandleFluidTypeChanged ignores it and
                // HandleValueChanged uses it as the no-match fallback.
                comboFluidType.Items.Add(GalriVia.SharedResources.TransProg("~OptionUserDefined"));
                comboFluidType.Items.Add(fluidPreset);

                comboFluidType.SelectedIndex = 0;

                _fe3b_.ValueChanged += HandleValueChanged;
                _fe3c_.ValueChanged += HandleValueChanged;
                _fe3d_.ValueChanged += HandleValueChanged;
                _fe3e_.ValueChanged += HandleValueChanged;
                _fe3f_.ValueChanged += HandleValueChanged;
                _fe41_.ValueChanged += HandleValueChanged;
                _fe40_.ValueChanged += HandleValueChanged;

                // If the fields already hold the preset's values, the preset is selected from the
                // start.
                HandleValueChanged(null, new System.EventArgs());
            }
            catch { }
        }

        private void HandleFluidTypeChanged(object sender, System.EventArgs e)
        {
            // The is check alone would reject null, so the user-defined string entry leaves the
            // fields untouched.
            if (comboFluidType.SelectedItem != null && comboFluidType.SelectedItem is GalriVia.FluidPhysics.FluidProperties)
            {
                _suspendPresets = true;
                try
                {
                    GalriVia.FluidPhysics.FluidProperties fluidPreset = (GalriVia.FluidPhysics.FluidProperties)comboFluidType.SelectedItem;

                    _fe3b_.SetParameterValue(fluidPreset.init_temp.GetValue(null));
                    _fe3c_.SetParameterValue(fluidPreset.density40.GetValue(null));
                    _fe3d_.SetParameterValue(fluidPreset.density100.GetValue(null));
                    _fe3e_.SetParameterValue(fluidPreset.kin_visco40.GetValue(null));
                    _fe3f_.SetParameterValue(fluidPreset.kin_visco100.GetValue(null));
                    _fe41_.SetParameterValue(fluidPreset.bulk_mod_sim.GetValue(null));
                    _fe40_.SetParameterValue(fluidPreset.spec_heat.GetValue(null));
                }
                catch { }

                // This reset sits outside the try block, so the flag is cleared even after a
                // swallowed exception.
                _suspendPresets = false;
            }
        }

        private void HandleValueChanged(object sender, System.EventArgs e)
        {
            if (_suspendPresets) return;

            try
            {
                // The tolerance is absolute. For example, 18000.0 against 18000.00000002 differs
                // by 2e-8, which is more than 1e-8, so the two values do not match.
                const double tolerance = 0.00000001;

                foreach (object o in comboFluidType.Items)
                {
                    if (o != null && o is GalriVia.FluidPhysics.FluidProperties)
                    {
                        GalriVia.FluidPhysics.FluidProperties fluidPreset = (GalriVia.FluidPhysics.FluidProperties)o;

                        bool identical = true;

                        // All seven comparisons run even after one fails, and a single mismatch
                        // rules out this preset. If any Parameter is still null, as
                        // InitializeComponent leaves it, the exception is swallowed and the combo
                        // is left unchanged.
                        if (Math.Abs(_fe3b_.Parameter.GetValue(null) - fluidPreset.init_temp.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(_fe3c_.Parameter.GetValue(null) - fluidPreset.density40.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(_fe3d_.Parameter.GetValue(null) - fluidPreset.density100.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(_fe3e_.Parameter.GetValue(null) - fluidPreset.kin_visco40.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(_fe3f_.Parameter.GetValue(null) - fluidPreset.kin_visco100.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(_fe41_.Parameter.GetValue(null) - fluidPreset.bulk_mod_sim.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(_fe40_.Parameter.GetValue(null) - fluidPreset.spec_heat.GetValue(null)) > tolerance) identical = false;

                        if (identical)
                        {
                            // If the index changes, HandleFluidTypeChanged runs and writes the
                            // same values back while the flag suppresses this handler.
                            comboFluidType.SelectedItem = o;
                            return;
                        }
                    }
                }

                // When no preset matches all seven values, the combo falls back to the
                // user-defined entry.
                comboFluidType.SelectedIndex = 0;
            }
            catch { }
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            _fe3a_ = new Button();
            label1 = new Label();
            comboFluidType = new ComboBox();
            _fe3b_ = new _ce4_();
            _fe3c_ = new _ce4_();
            _fe3f_ = new _ce4_();
            _fe41_ = new _ce4_();
            _fe3e_ = new _ce4_();
            _fe3d_ = new _ce4_();
            _fe40_ = new _ce4_();
            SuspendLayout();
            // 
            // _fe3a_
            // 
            _fe3a_.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _fe3a_.Location = new System.Drawing.Point(421, 236);
            _fe3a_.Name = "_fe3a_";
            _fe3a_.Size = new System.Drawing.Size(96, 23);
            _fe3a_.TabIndex = 9;
            _fe3a_.Text = "~ButtonReset";
            _fe3a_.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(99, 13);
            label1.TabIndex = 0;
            label1.Text = "~PhysicalFluidType";
            // 
            // comboFluidType
            // 
            comboFluidType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboFluidType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFluidType.FormattingEnabled = true;
            comboFluidType.Location = new System.Drawing.Point(208, 19);
            comboFluidType.Name = "comboFluidType";
            comboFluidType.Size = new System.Drawing.Size(300, 21);
            comboFluidType.TabIndex = 1;
            comboFluidType.SelectedIndexChanged += HandleFluidTypeChanged;
            // 
            // _fe3b_
            // 
            _fe3b_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe3b_.AutoSize = true;
            _fe3b_.Label = "~InitialFluidTemperature";
            _fe3b_.Location = new System.Drawing.Point(6, 48);
            _fe3b_.Margin = new Padding(0);
            _fe3b_.Name = "_fe3b_";
            _fe3b_.Parameter = null;
            _fe3b_.Size = new System.Drawing.Size(511, 24);
            _fe3b_.TabIndex = 2;
            _fe3b_._f1f68_ = true;
            _fe3b_._f1f69_ = true;
            // 
            // _fe3c_
            // 
            _fe3c_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe3c_.AutoSize = true;
            _fe3c_.Label = "~DensityAt40DegreeCelsius";
            _fe3c_.Location = new System.Drawing.Point(6, 74);
            _fe3c_.Margin = new Padding(0);
            _fe3c_.Name = "_fe3c_";
            _fe3c_.Parameter = null;
            _fe3c_.Size = new System.Drawing.Size(511, 24);
            _fe3c_.TabIndex = 3;
            _fe3c_._f1f68_ = true;
            _fe3c_._f1f69_ = true;
            // 
            // _fe3f_
            // 
            _fe3f_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe3f_.AutoSize = true;
            _fe3f_.Label = "~KinematicViscosityAt100DegreeCelsius";
            _fe3f_.Location = new System.Drawing.Point(6, 152);
            _fe3f_.Margin = new Padding(0);
            _fe3f_.Name = "_fe3f_";
            _fe3f_.Parameter = null;
            _fe3f_.Size = new System.Drawing.Size(511, 24);
            _fe3f_.TabIndex = 6;
            _fe3f_._f1f68_ = true;
            _fe3f_._f1f69_ = true;
            // 
            // _fe41_
            // 
            _fe41_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe41_.AutoSize = true;
            _fe41_.Label = "~MaximumBulkModulus";
            _fe41_.Location = new System.Drawing.Point(6, 204);
            _fe41_.Margin = new Padding(0);
            _fe41_.Name = "_fe41_";
            _fe41_.Parameter = null;
            _fe41_.Size = new System.Drawing.Size(511, 24);
            _fe41_.TabIndex = 8;
            _fe41_._f1f68_ = true;
            _fe41_._f1f69_ = true;
            // 
            // _fe3e_
            // 
            _fe3e_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe3e_.AutoSize = true;
            _fe3e_.Label = "~KinematicViscosityAt40DegreeCelsius";
            _fe3e_.Location = new System.Drawing.Point(6, 100);
            _fe3e_.Margin = new Padding(0);
            _fe3e_.Name = "_fe3e_";
            _fe3e_.Parameter = null;
            _fe3e_.Size = new System.Drawing.Size(511, 24);
            _fe3e_.TabIndex = 4;
            _fe3e_._f1f68_ = true;
            _fe3e_._f1f69_ = true;
            // 
            // _fe3d_
            // 
            _fe3d_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe3d_.AutoSize = true;
            _fe3d_.Label = "~DensityAt100DegreeCelsius";
            _fe3d_.Location = new System.Drawing.Point(6, 126);
            _fe3d_.Margin = new Padding(0);
            _fe3d_.Name = "_fe3d_";
            _fe3d_.Parameter = null;
            _fe3d_.Size = new System.Drawing.Size(511, 24);
            _fe3d_.TabIndex = 5;
            _fe3d_._f1f68_ = true;
            _fe3d_._f1f69_ = true;
            // 
            // _fe40_
            // 
            _fe40_.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _fe40_.AutoSize = true;
            _fe40_.Label = "~SpecificHeat";
            _fe40_.Location = new System.Drawing.Point(6, 178);
            _fe40_.Margin = new Padding(0);
            _fe40_.Name = "_fe40_";
            _fe40_.Parameter = null;
            _fe40_.Size = new System.Drawing.Size(511, 24);
            _fe40_.TabIndex = 7;
            _fe40_._f1f68_ = true;
            _fe40_._f1f69_ = true;
            // 
            // _c59_
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(comboFluidType);
            Controls.Add(_fe3b_);
            Controls.Add(_fe3a_);
            Controls.Add(_fe3c_);
            Controls.Add(_fe3f_);
            Controls.Add(_fe41_);
            Controls.Add(_fe3e_);
            Controls.Add(_fe3d_);
            Controls.Add(_fe40_);
            Margin = new Padding(0);
            Name = "_c59_";
            Size = new System.Drawing.Size(520, 262);
            Load += HandleLoad;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
