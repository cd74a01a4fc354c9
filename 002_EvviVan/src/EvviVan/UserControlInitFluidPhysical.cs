using System;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Panel for the initial fluid properties, whose preset selection follows the entered values.
    /// </summary>
    public class UserControlInitFluidPhysical : UserControl
    {
        /// <summary>
        /// Set only while a preset is being copied into the fields, so HandleValueChanged does not
        /// re-select the combo mid-copy.
        /// </summary>
        private bool _suspendPresets = false;
        private System.ComponentModel.IContainer components = null;
        public Button buttonReset;
        public TextBoxAndParser initialTemperature;
        public TextBoxAndParser density40;
        public TextBoxAndParser density100;
        public TextBoxAndParser kinematicViscosity40;
        public TextBoxAndParser kinematicViscosity100;
        public TextBoxAndParser specificHeat;
        public TextBoxAndParser bulkModulus;
        private Label label1;
        private ComboBox comboFluidType;

        public bool ResetButtonVisible { set => buttonReset.Visible = value; }

        public UserControlInitFluidPhysical()
        {
            InitializeComponent();
            buttonReset.Visible = false;
        }

        private void HandleLoad(object sender, System.EventArgs e)
        {
            comboFluidType.Items.Clear();

            try
            {
                // Aligns the reset button and the combo with the bulk modulus row so the combo
                // spans the same width as the text boxes below it.
                buttonReset.Left = bulkModulus.Right - buttonReset.Width;
                comboFluidType.Left = bulkModulus.TextBoxLeft;
                comboFluidType.Width = bulkModulus.Right - comboFluidType.Left;

                // The preset is added as the item itself, so selecting it in
                // HandleFluidTypeChanged and matching in HandleValueChanged both read its values
                // directly.
                GalriVia.FluidPhysics.FluidProperties fluidPreset = new GalriVia.FluidPhysics.FluidProperties("HLP 22", 293.15, 865.0, 865.0, 0.000022, 0.0000044, 2100.0, 18000.0);

                comboFluidType.Items.Add(GalriVia.SharedResources.TransProg("~OptionUserDefined"));
                comboFluidType.Items.Add(fluidPreset);

                // Index 0 is always the user-defined entry; HandleValueChanged falls back to it
                // when no preset matches.
                comboFluidType.SelectedIndex = 0;

                initialTemperature.ValueChanged += HandleValueChanged;
                density40.ValueChanged += HandleValueChanged;
                density100.ValueChanged += HandleValueChanged;
                kinematicViscosity40.ValueChanged += HandleValueChanged;
                kinematicViscosity100.ValueChanged += HandleValueChanged;
                bulkModulus.ValueChanged += HandleValueChanged;
                specificHeat.ValueChanged += HandleValueChanged;

                // Runs the match once after the handlers are attached, so fields that already hold
                // the preset values show the preset instead of the user-defined entry.
                HandleValueChanged(null, new System.EventArgs());
            }
            catch { }
        }

        private void HandleFluidTypeChanged(object sender, System.EventArgs e)
        {
            // The user-defined entry is a string, so selecting it leaves the current field values
            // unchanged.
            if (comboFluidType.SelectedItem != null && comboFluidType.SelectedItem is GalriVia.FluidPhysics.FluidProperties)
            {
                _suspendPresets = true;
                try
                {
                    GalriVia.FluidPhysics.FluidProperties fluidPreset = (GalriVia.FluidPhysics.FluidProperties)comboFluidType.SelectedItem;

                    initialTemperature.SetParameterValue(fluidPreset.init_temp.GetValue(null));
                    density40.SetParameterValue(fluidPreset.density40.GetValue(null));
                    density100.SetParameterValue(fluidPreset.density100.GetValue(null));
                    kinematicViscosity40.SetParameterValue(fluidPreset.kin_visco40.GetValue(null));
                    kinematicViscosity100.SetParameterValue(fluidPreset.kin_visco100.GetValue(null));
                    bulkModulus.SetParameterValue(fluidPreset.bulk_mod_sim.GetValue(null));
                    specificHeat.SetParameterValue(fluidPreset.spec_heat.GetValue(null));
                }
                catch { }

                // Cleared after the try block so that a failed copy still re-enables matching.
                _suspendPresets = false;
            }
        }

        private void HandleValueChanged(object sender, System.EventArgs e)
        {
            // Skips matching while HandleFluidTypeChanged writes preset values; each write raises
            // ValueChanged, and matching after only some fields are written would find no preset
            // and force the selection back to index 0.
            if (_suspendPresets) return;

            try
            {
                // Values count as equal within 1e-8 in absolute terms, e.g. a density of
                // 865.000000005 still matches 865.0.
                const double tolerance = 0.00000001;

                foreach (object o in comboFluidType.Items)
                {
                    if (o != null && o is GalriVia.FluidPhysics.FluidProperties)
                    {
                        GalriVia.FluidPhysics.FluidProperties fluidPreset = (GalriVia.FluidPhysics.FluidProperties)o;

                        bool identical = true;

                        if (Math.Abs(initialTemperature.Parameter.GetValue(null) - fluidPreset.init_temp.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(density40.Parameter.GetValue(null) - fluidPreset.density40.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(density100.Parameter.GetValue(null) - fluidPreset.density100.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(kinematicViscosity40.Parameter.GetValue(null) - fluidPreset.kin_visco40.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(kinematicViscosity100.Parameter.GetValue(null) - fluidPreset.kin_visco100.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(bulkModulus.Parameter.GetValue(null) - fluidPreset.bulk_mod_sim.GetValue(null)) > tolerance) identical = false;
                        if (Math.Abs(specificHeat.Parameter.GetValue(null) - fluidPreset.spec_heat.GetValue(null)) > tolerance) identical = false;

                        // The first preset whose seven values all match is selected; later presets
                        // are not checked.
                        if (identical)
                        {
                            comboFluidType.SelectedItem = o;
                            return;
                        }
                    }
                }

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
            buttonReset = new Button();
            label1 = new Label();
            comboFluidType = new ComboBox();
            initialTemperature = new TextBoxAndParser();
            density40 = new TextBoxAndParser();
            kinematicViscosity100 = new TextBoxAndParser();
            bulkModulus = new TextBoxAndParser();
            kinematicViscosity40 = new TextBoxAndParser();
            density100 = new TextBoxAndParser();
            specificHeat = new TextBoxAndParser();
            SuspendLayout();
            // 
            // buttonReset
            // 
            buttonReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonReset.Location = new System.Drawing.Point(421, 236);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new System.Drawing.Size(96, 23);
            buttonReset.TabIndex = 9;
            buttonReset.Text = "~ButtonReset";
            buttonReset.UseVisualStyleBackColor = true;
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
            // initialTemperature
            // 
            initialTemperature.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            initialTemperature.AutoSize = true;
            initialTemperature.Label = "~InitialFluidTemperature";
            initialTemperature.Location = new System.Drawing.Point(6, 48);
            initialTemperature.Margin = new Padding(0);
            initialTemperature.Name = "initialTemperature";
            initialTemperature.Parameter = null;
            initialTemperature.Size = new System.Drawing.Size(511, 24);
            initialTemperature.TabIndex = 2;
            initialTemperature.AllowCalculation = true;
            initialTemperature.AllowCalculationOverride = true;
            // 
            // density40
            // 
            density40.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            density40.AutoSize = true;
            density40.Label = "~DensityAt40DegreeCelsius";
            density40.Location = new System.Drawing.Point(6, 74);
            density40.Margin = new Padding(0);
            density40.Name = "density40";
            density40.Parameter = null;
            density40.Size = new System.Drawing.Size(511, 24);
            density40.TabIndex = 3;
            density40.AllowCalculation = true;
            density40.AllowCalculationOverride = true;
            // 
            // kinematicViscosity100
            // 
            kinematicViscosity100.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            kinematicViscosity100.AutoSize = true;
            kinematicViscosity100.Label = "~KinematicViscosityAt100DegreeCelsius";
            kinematicViscosity100.Location = new System.Drawing.Point(6, 152);
            kinematicViscosity100.Margin = new Padding(0);
            kinematicViscosity100.Name = "kinematicViscosity100";
            kinematicViscosity100.Parameter = null;
            kinematicViscosity100.Size = new System.Drawing.Size(511, 24);
            kinematicViscosity100.TabIndex = 6;
            kinematicViscosity100.AllowCalculation = true;
            kinematicViscosity100.AllowCalculationOverride = true;
            // 
            // bulkModulus
            // 
            bulkModulus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            bulkModulus.AutoSize = true;
            bulkModulus.Label = "~MaximumBulkModulus";
            bulkModulus.Location = new System.Drawing.Point(6, 204);
            bulkModulus.Margin = new Padding(0);
            bulkModulus.Name = "bulkModulus";
            bulkModulus.Parameter = null;
            bulkModulus.Size = new System.Drawing.Size(511, 24);
            bulkModulus.TabIndex = 8;
            bulkModulus.AllowCalculation = true;
            bulkModulus.AllowCalculationOverride = true;
            // 
            // kinematicViscosity40
            // 
            kinematicViscosity40.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            kinematicViscosity40.AutoSize = true;
            kinematicViscosity40.Label = "~KinematicViscosityAt40DegreeCelsius";
            kinematicViscosity40.Location = new System.Drawing.Point(6, 100);
            kinematicViscosity40.Margin = new Padding(0);
            kinematicViscosity40.Name = "kinematicViscosity40";
            kinematicViscosity40.Parameter = null;
            kinematicViscosity40.Size = new System.Drawing.Size(511, 24);
            kinematicViscosity40.TabIndex = 4;
            kinematicViscosity40.AllowCalculation = true;
            kinematicViscosity40.AllowCalculationOverride = true;
            // 
            // density100
            // 
            density100.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            density100.AutoSize = true;
            density100.Label = "~DensityAt100DegreeCelsius";
            density100.Location = new System.Drawing.Point(6, 126);
            density100.Margin = new Padding(0);
            density100.Name = "density100";
            density100.Parameter = null;
            density100.Size = new System.Drawing.Size(511, 24);
            density100.TabIndex = 5;
            density100.AllowCalculation = true;
            density100.AllowCalculationOverride = true;
            // 
            // specificHeat
            // 
            specificHeat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            specificHeat.AutoSize = true;
            specificHeat.Label = "~SpecificHeat";
            specificHeat.Location = new System.Drawing.Point(6, 178);
            specificHeat.Margin = new Padding(0);
            specificHeat.Name = "specificHeat";
            specificHeat.Parameter = null;
            specificHeat.Size = new System.Drawing.Size(511, 24);
            specificHeat.TabIndex = 7;
            specificHeat.AllowCalculation = true;
            specificHeat.AllowCalculationOverride = true;
            // 
            // UserControlInitFluidPhysical
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(comboFluidType);
            Controls.Add(initialTemperature);
            Controls.Add(buttonReset);
            Controls.Add(density40);
            Controls.Add(kinematicViscosity100);
            Controls.Add(bulkModulus);
            Controls.Add(kinematicViscosity40);
            Controls.Add(density100);
            Controls.Add(specificHeat);
            Margin = new Padding(0);
            Name = "UserControlInitFluidPhysical";
            Size = new System.Drawing.Size(520, 262);
            Load += HandleLoad;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
