#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EvviVan {
    public class GUIAmbientConditionsControl : UserControl {
        private IContainer components;
        public Button resetButton;
        public _ce4_ ambientTemperatureControl;
        public _ce4_ atmosphericPressureControl;

        public GUIAmbientConditionsControl() {
            InitializeComponent();
            // Hidden by default; only ShowResetButton makes it visible.
            resetButton.Visible = false;
        }

        public bool ShowResetButton {
            set => resetButton.Visible = value;
        }

        private void HandleLoad(object sender, EventArgs e) {
            // Aligns the button's right edge with the temperature field's right edge, e.g. Right
            // 507 minus Width 96 puts Left at 411; done on Load so the field's final width counts.
            resetButton.Left = ambientTemperatureControl.Right - resetButton.Width;
        }


        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            resetButton = new Button();
            atmosphericPressureControl = new _ce4_();
            ambientTemperatureControl = new _ce4_();
            SuspendLayout();
            resetButton.Anchor =
                AnchorStyles.Top | AnchorStyles.Right;
            resetButton.Location = new Point(411, 80);
            resetButton.Name = "resetButton";
            resetButton.Size = new Size(96, 23);
            resetButton.TabIndex = 10;
            resetButton.Text = "~ButtonReset";
            resetButton.UseVisualStyleBackColor = true;
            atmosphericPressureControl.Anchor =
                AnchorStyles.Top | AnchorStyles.Left |
                AnchorStyles.Right;
            atmosphericPressureControl.AutoSize = true;
            atmosphericPressureControl.Label = "~AtmosphericPressure";
            atmosphericPressureControl.Location = new Point(0, 30);
            atmosphericPressureControl.Margin = new Padding(0);
            atmosphericPressureControl.Name = "atmosphericPressureControl";
            atmosphericPressureControl.Parameter = null;
            atmosphericPressureControl.Size = new Size(507, 24);
            atmosphericPressureControl.TabIndex = 1;
            atmosphericPressureControl._f1f69_ = true;
            atmosphericPressureControl._f1f68_ = true;
            ambientTemperatureControl.Anchor =
                AnchorStyles.Top | AnchorStyles.Left |
                AnchorStyles.Right;
            ambientTemperatureControl.AutoSize = true;
            ambientTemperatureControl.Label = "~AmbientTemperature";
            ambientTemperatureControl.Location = new Point(0, 2);
            ambientTemperatureControl.Margin = new Padding(0);
            ambientTemperatureControl.Name = "ambientTemperatureControl";
            ambientTemperatureControl.Parameter = null;
            ambientTemperatureControl.Size = new Size(507, 24);
            ambientTemperatureControl.TabIndex = 0;
            ambientTemperatureControl._f1f69_ = true;
            ambientTemperatureControl._f1f68_ = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(resetButton);
            Controls.Add(atmosphericPressureControl);
            Controls.Add(ambientTemperatureControl);
            Margin = new Padding(0);
            Name = "GUIAmbientConditionsControl";
            Size = new Size(511, 106);
            Load += HandleLoad;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
