namespace EvviVan {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class GrafcetColorOptionsControl : System.Windows.Forms.UserControl {

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton grafcetViewModeRadioButton;
		public System.Windows.Forms.RadioButton grafcetControlModeRadioButton;
		public System.Windows.Forms.RadioButton grafcetEditorModeRadioButton;
		public System.Windows.Forms.CheckBox grafcetMonitoringModeCheckBox;
		public LineCtrls._c200_ lineControlCrafcetTransitionColor;
		public LineCtrls._c200_ lineControlCrafcetStepColor;
		public System.Windows.Forms.CheckBox playSoundOnFalseMonitoringConditionCheckBox;
		public System.Windows.Forms.CheckBox pauseOnFalseMonitoringConditionCheckBox;
		public LineCtrls._c200_ lineControlCrafcetActionFailedColor;
		public LineCtrls._c200_ lineControlCrafcetMonitoringConditionFalseColor;
		public LineCtrls._c200_ lineControlCrafcetActionColor;
		private GroupBox GroupBoxColorCrafcetStepIsActive;
		private GroupBox GroupBoxColorCrafcetTransitionIsEnabled;
		private GroupBox GroupBoxColorCrafcetActionIsActive;
		private GroupBox GroupBoxColorCrafcetMonitoringConditionIsFalse;
		private GroupBox GroupBoxColorCrafcetActionFailed;
		public System.Windows.Forms.Button buttonResetToDefaultSettings;
		public bool ResetButtonVisible { set => buttonResetToDefaultSettings.Visible = value; }

		public GrafcetColorOptionsControl() {
			InitializeComponent();
			// The reset button stays hidden unless a host turns it on through ResetButtonVisible.
			buttonResetToDefaultSettings.Visible = false;
		}

		private void GrafcetColorOptionsControl_Load(object sender, System.EventArgs e) {

		}

		/// <summary>
		/// All three mode radio buttons share this handler; it runs for both the button being
		/// unchecked and the one being checked, and the last call sees the final state.
		/// </summary>
		private void OnModeCheckedChanged(object sender, System.EventArgs e) {

			// Edit mode disables every color group and monitoring option but leaves their checked
			// states and colors untouched.
			if(grafcetEditorModeRadioButton.Checked) {
				GroupBoxColorCrafcetStepIsActive.Enabled = GroupBoxColorCrafcetTransitionIsEnabled.Enabled = GroupBoxColorCrafcetActionIsActive.Enabled = false;
				GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = false;
				grafcetMonitoringModeCheckBox.Enabled = false;
				pauseOnFalseMonitoringConditionCheckBox.Enabled = false;
				playSoundOnFalseMonitoringConditionCheckBox.Enabled = false;
			} else {

				if(grafcetViewModeRadioButton.Checked) {
					GroupBoxColorCrafcetStepIsActive.Enabled = GroupBoxColorCrafcetTransitionIsEnabled.Enabled = GroupBoxColorCrafcetActionIsActive.Enabled = true;
					grafcetMonitoringModeCheckBox.Enabled = true;
					// Enabling the monitoring checkbox does not raise its CheckedChanged, so the
					// dependent controls are synced to its current state here.
					pauseOnFalseMonitoringConditionCheckBox.Enabled = grafcetMonitoringModeCheckBox.Checked;
					playSoundOnFalseMonitoringConditionCheckBox.Enabled = grafcetMonitoringModeCheckBox.Checked;
					GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = grafcetMonitoringModeCheckBox.Checked;
				} else {
					// If no mode button is checked, nothing changes and the controls keep their
					// previous enabled state.
					if(grafcetControlModeRadioButton.Checked) {
						GroupBoxColorCrafcetStepIsActive.Enabled = GroupBoxColorCrafcetTransitionIsEnabled.Enabled = GroupBoxColorCrafcetActionIsActive.Enabled = true;
						grafcetMonitoringModeCheckBox.Enabled = true;
						pauseOnFalseMonitoringConditionCheckBox.Enabled = grafcetMonitoringModeCheckBox.Checked;
						playSoundOnFalseMonitoringConditionCheckBox.Enabled = grafcetMonitoringModeCheckBox.Checked;
						GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = grafcetMonitoringModeCheckBox.Checked;
					}
				}
			}
		}

		/// <summary>
		/// Monitoring can still be toggled in code while the checkbox is disabled in edit mode, and
		/// then this handler re-enables the failure options; OnModeCheckedChanged applies the
		/// edit-mode rule only when a mode changes.
		/// </summary>
		private void OnMonitoringModeCheckedChanged(object sender, System.EventArgs e) {

			if(grafcetMonitoringModeCheckBox.Checked) {

				GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = true;
				pauseOnFalseMonitoringConditionCheckBox.Enabled = true;
				playSoundOnFalseMonitoringConditionCheckBox.Enabled = true;

			} else {

				GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = false;
				pauseOnFalseMonitoringConditionCheckBox.Enabled = false;
				// Both monitoring handlers enable the pause and sound checkboxes and the failure
				// color groups only together, so they stay in step with the monitoring checkbox.
				playSoundOnFalseMonitoringConditionCheckBox.Enabled = false;

			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {

			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.GroupBoxColorCrafcetActionFailed = new System.Windows.Forms.GroupBox();
			this.lineControlCrafcetActionFailedColor = new LineCtrls._c200_();
			this.playSoundOnFalseMonitoringConditionCheckBox = new System.Windows.Forms.CheckBox();
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse = new System.Windows.Forms.GroupBox();
			this.lineControlCrafcetMonitoringConditionFalseColor = new LineCtrls._c200_();
			this.grafcetViewModeRadioButton = new System.Windows.Forms.RadioButton();
			this.pauseOnFalseMonitoringConditionCheckBox = new System.Windows.Forms.CheckBox();
			this.grafcetControlModeRadioButton = new System.Windows.Forms.RadioButton();
			this.grafcetMonitoringModeCheckBox = new System.Windows.Forms.CheckBox();
			this.grafcetEditorModeRadioButton = new System.Windows.Forms.RadioButton();
			this.lineControlCrafcetActionColor = new LineCtrls._c200_();
			this.lineControlCrafcetTransitionColor = new LineCtrls._c200_();
			this.lineControlCrafcetStepColor = new LineCtrls._c200_();
			this.GroupBoxColorCrafcetStepIsActive = new System.Windows.Forms.GroupBox();
			this.GroupBoxColorCrafcetTransitionIsEnabled = new System.Windows.Forms.GroupBox();
			this.GroupBoxColorCrafcetActionIsActive = new System.Windows.Forms.GroupBox();
			this.buttonResetToDefaultSettings = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.GroupBoxColorCrafcetActionFailed.SuspendLayout();
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.SuspendLayout();
			this.GroupBoxColorCrafcetStepIsActive.SuspendLayout();
			this.GroupBoxColorCrafcetTransitionIsEnabled.SuspendLayout();
			this.GroupBoxColorCrafcetActionIsActive.SuspendLayout();
			this.SuspendLayout();

			this.groupBox1.Controls.Add(this.GroupBoxColorCrafcetActionFailed);
			this.groupBox1.Controls.Add(this.GroupBoxColorCrafcetMonitoringConditionIsFalse);
			this.groupBox1.Controls.Add(this.grafcetViewModeRadioButton);
			this.groupBox1.Controls.Add(this.grafcetControlModeRadioButton);
			this.groupBox1.Controls.Add(this.grafcetMonitoringModeCheckBox);
			this.groupBox1.Controls.Add(this.grafcetEditorModeRadioButton);

			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(362, 260);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~GrafcetMode";

			this.GroupBoxColorCrafcetActionFailed.Controls.Add(this.lineControlCrafcetActionFailedColor);
			this.GroupBoxColorCrafcetActionFailed.Controls.Add(this.playSoundOnFalseMonitoringConditionCheckBox);
			this.GroupBoxColorCrafcetActionFailed.Controls.Add(this.pauseOnFalseMonitoringConditionCheckBox);

			this.GroupBoxColorCrafcetActionFailed.Location = new System.Drawing.Point(24, 162);
			this.GroupBoxColorCrafcetActionFailed.Name = "GroupBoxColorCrafcetActionFailed";
			this.GroupBoxColorCrafcetActionFailed.Size = new System.Drawing.Size(332, 91);
			this.GroupBoxColorCrafcetActionFailed.TabIndex = 6;
			this.GroupBoxColorCrafcetActionFailed.TabStop = false;
			this.GroupBoxColorCrafcetActionFailed.Text = "~ColorCrafcetActionFailed";

			this.lineControlCrafcetActionFailedColor.color = System.Drawing.Color.Black;
			this.lineControlCrafcetActionFailedColor.Location = new System.Drawing.Point(6, 65);
			this.lineControlCrafcetActionFailedColor.Name = "lineControlCrafcetActionFailedColor";
			this.lineControlCrafcetActionFailedColor.Size = new System.Drawing.Size(150, 21);
			this.lineControlCrafcetActionFailedColor.TabIndex = 9;

			this.playSoundOnFalseMonitoringConditionCheckBox.AutoSize = true;
			this.playSoundOnFalseMonitoringConditionCheckBox.Location = new System.Drawing.Point(6, 42);
			this.playSoundOnFalseMonitoringConditionCheckBox.Name = "playSoundOnFalseMonitoringConditionCheckBox";
			this.playSoundOnFalseMonitoringConditionCheckBox.Size = new System.Drawing.Size(247, 17);
			this.playSoundOnFalseMonitoringConditionCheckBox.TabIndex = 6;
			this.playSoundOnFalseMonitoringConditionCheckBox.Text = "~OptionPlaySoundOnFalseMonitoringCondition";
			this.playSoundOnFalseMonitoringConditionCheckBox.UseVisualStyleBackColor = true;

			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Controls.Add(this.lineControlCrafcetMonitoringConditionFalseColor);

			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Location = new System.Drawing.Point(24, 111);
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Name = "GroupBoxColorCrafcetMonitoringConditionIsFalse";
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Size = new System.Drawing.Size(332, 45);
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.TabIndex = 5;
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.TabStop = false;
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Text = "~ColorCrafcetActionMonitoringConditionIsFalse";

			this.lineControlCrafcetMonitoringConditionFalseColor.color = System.Drawing.Color.Black;
			this.lineControlCrafcetMonitoringConditionFalseColor.Location = new System.Drawing.Point(6, 19);
			this.lineControlCrafcetMonitoringConditionFalseColor.Name = "lineControlCrafcetMonitoringConditionFalseColor";
			this.lineControlCrafcetMonitoringConditionFalseColor.Size = new System.Drawing.Size(150, 21);
			this.lineControlCrafcetMonitoringConditionFalseColor.TabIndex = 7;

			this.grafcetViewModeRadioButton.AutoSize = true;
			this.grafcetViewModeRadioButton.Location = new System.Drawing.Point(6, 42);
			this.grafcetViewModeRadioButton.Name = "grafcetViewModeRadioButton";
			this.grafcetViewModeRadioButton.Size = new System.Drawing.Size(148, 17);
			this.grafcetViewModeRadioButton.TabIndex = 1;
			this.grafcetViewModeRadioButton.TabStop = true;
			this.grafcetViewModeRadioButton.Text = "~OptionGrafcetViewMode";
			this.grafcetViewModeRadioButton.UseVisualStyleBackColor = true;
			this.grafcetViewModeRadioButton.CheckedChanged += new System.EventHandler(this.OnModeCheckedChanged);

			this.pauseOnFalseMonitoringConditionCheckBox.AutoSize = true;
			this.pauseOnFalseMonitoringConditionCheckBox.Location = new System.Drawing.Point(6, 19);
			this.pauseOnFalseMonitoringConditionCheckBox.Name = "pauseOnFalseMonitoringConditionCheckBox";
			this.pauseOnFalseMonitoringConditionCheckBox.Size = new System.Drawing.Size(326, 17);
			this.pauseOnFalseMonitoringConditionCheckBox.TabIndex = 5;
			this.pauseOnFalseMonitoringConditionCheckBox.Text = "~OptionEnterSimulationPauseModeOnFalseMonitoringCondition";
			this.pauseOnFalseMonitoringConditionCheckBox.UseVisualStyleBackColor = true;

			this.grafcetControlModeRadioButton.AutoSize = true;
			this.grafcetControlModeRadioButton.Location = new System.Drawing.Point(6, 65);
			this.grafcetControlModeRadioButton.Name = "grafcetControlModeRadioButton";
			this.grafcetControlModeRadioButton.Size = new System.Drawing.Size(158, 17);
			this.grafcetControlModeRadioButton.TabIndex = 2;
			this.grafcetControlModeRadioButton.TabStop = true;
			this.grafcetControlModeRadioButton.Text = "~OptionGrafcetControlMode";
			this.grafcetControlModeRadioButton.UseVisualStyleBackColor = true;
			this.grafcetControlModeRadioButton.CheckedChanged += new System.EventHandler(this.OnModeCheckedChanged);

			this.grafcetMonitoringModeCheckBox.AutoSize = true;
			this.grafcetMonitoringModeCheckBox.Location = new System.Drawing.Point(6, 88);
			this.grafcetMonitoringModeCheckBox.Name = "grafcetMonitoringModeCheckBox";
			this.grafcetMonitoringModeCheckBox.Size = new System.Drawing.Size(172, 17);
			this.grafcetMonitoringModeCheckBox.TabIndex = 0;
			this.grafcetMonitoringModeCheckBox.Text = "~OptionGracetMonitoringMode";
			this.grafcetMonitoringModeCheckBox.CheckedChanged += new System.EventHandler(this.OnMonitoringModeCheckedChanged);

			// 
			// grafcetEditorModeRadioButton
			// 
			this.grafcetEditorModeRadioButton.AutoSize = true;
			this.grafcetEditorModeRadioButton.Location = new System.Drawing.Point(6, 19);
			this.grafcetEditorModeRadioButton.Name = "grafcetEditorModeRadioButton";
			this.grafcetEditorModeRadioButton.Size = new System.Drawing.Size(143, 17);
			this.grafcetEditorModeRadioButton.TabIndex = 0;
			this.grafcetEditorModeRadioButton.TabStop = true;
			this.grafcetEditorModeRadioButton.Text = "~OptionGrafcetEditMode";
			this.grafcetEditorModeRadioButton.UseVisualStyleBackColor = true;
			this.grafcetEditorModeRadioButton.CheckedChanged += new System.EventHandler(this.OnModeCheckedChanged);

			this.lineControlCrafcetActionColor.color = System.Drawing.Color.Black;
			this.lineControlCrafcetActionColor.Location = new System.Drawing.Point(6, 19);
			this.lineControlCrafcetActionColor.Name = "lineControlCrafcetActionColor";
			this.lineControlCrafcetActionColor.Size = new System.Drawing.Size(150, 21);
			this.lineControlCrafcetActionColor.TabIndex = 11;

			// 
			// lineControlCrafcetTransitionColor
			// 
			this.lineControlCrafcetTransitionColor.color = System.Drawing.Color.Black;
			this.lineControlCrafcetTransitionColor.Location = new System.Drawing.Point(6, 19);
			this.lineControlCrafcetTransitionColor.Name = "lineControlCrafcetTransitionColor";
			this.lineControlCrafcetTransitionColor.Size = new System.Drawing.Size(150, 21);
			this.lineControlCrafcetTransitionColor.TabIndex = 5;

			// 
			// lineControlCrafcetStepColor
			// 
			this.lineControlCrafcetStepColor.color = System.Drawing.Color.Black;
			this.lineControlCrafcetStepColor.Location = new System.Drawing.Point(6, 19);
			this.lineControlCrafcetStepColor.Name = "lineControlCrafcetStepColor";
			this.lineControlCrafcetStepColor.Size = new System.Drawing.Size(150, 21);
			this.lineControlCrafcetStepColor.TabIndex = 3;

			// 
			// GroupBoxColorCrafcetStepIsActive
			// 
			this.GroupBoxColorCrafcetStepIsActive.Controls.Add(this.lineControlCrafcetStepColor);
			this.GroupBoxColorCrafcetStepIsActive.Location = new System.Drawing.Point(368, 3);
			this.GroupBoxColorCrafcetStepIsActive.Name = "GroupBoxColorCrafcetStepIsActive";
			this.GroupBoxColorCrafcetStepIsActive.Size = new System.Drawing.Size(162, 45);
			this.GroupBoxColorCrafcetStepIsActive.TabIndex = 2;
			this.GroupBoxColorCrafcetStepIsActive.TabStop = false;
			this.GroupBoxColorCrafcetStepIsActive.Text = "~ColorCrafcetStepIsActive";

			// 
			// GroupBoxColorCrafcetTransitionIsEnabled
			// 
			this.GroupBoxColorCrafcetTransitionIsEnabled.Controls.Add(this.lineControlCrafcetTransitionColor);
			this.GroupBoxColorCrafcetTransitionIsEnabled.Location = new System.Drawing.Point(368, 54);
			this.GroupBoxColorCrafcetTransitionIsEnabled.Name = "GroupBoxColorCrafcetTransitionIsEnabled";
			this.GroupBoxColorCrafcetTransitionIsEnabled.Size = new System.Drawing.Size(162, 45);
			this.GroupBoxColorCrafcetTransitionIsEnabled.TabIndex = 3;
			this.GroupBoxColorCrafcetTransitionIsEnabled.TabStop = false;
			this.GroupBoxColorCrafcetTransitionIsEnabled.Text = "~ColorCrafcetTransitionIsEnabled";

			// 
			// GroupBoxColorCrafcetActionIsActive
			// 
			this.GroupBoxColorCrafcetActionIsActive.Controls.Add(this.lineControlCrafcetActionColor);
			this.GroupBoxColorCrafcetActionIsActive.Location = new System.Drawing.Point(368, 105);
			this.GroupBoxColorCrafcetActionIsActive.Name = "GroupBoxColorCrafcetActionIsActive";
			this.GroupBoxColorCrafcetActionIsActive.Size = new System.Drawing.Size(162, 45);
			this.GroupBoxColorCrafcetActionIsActive.TabIndex = 4;
			this.GroupBoxColorCrafcetActionIsActive.TabStop = false;
			this.GroupBoxColorCrafcetActionIsActive.Text = "~ColorCrafcetActionIsActive";

			// 
			// buttonResetToDefaultSettings
			// 
			this.buttonResetToDefaultSettings.Location = new System.Drawing.Point(428, 230);
			this.buttonResetToDefaultSettings.Name = "buttonResetToDefaultSettings";
			this.buttonResetToDefaultSettings.Size = new System.Drawing.Size(96, 23);
			this.buttonResetToDefaultSettings.TabIndex = 5;
			this.buttonResetToDefaultSettings.Text = "~ButtonReset";
			this.buttonResetToDefaultSettings.UseVisualStyleBackColor = true;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonResetToDefaultSettings);
			this.Controls.Add(this.GroupBoxColorCrafcetActionIsActive);
			this.Controls.Add(this.GroupBoxColorCrafcetTransitionIsEnabled);
			this.Controls.Add(this.GroupBoxColorCrafcetStepIsActive);
			this.Controls.Add(this.groupBox1);
			this.Name = "GrafcetColorOptionsControl";
			this.Size = new System.Drawing.Size(532, 263);
			this.Load += new System.EventHandler(this.GrafcetColorOptionsControl_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.GroupBoxColorCrafcetActionFailed.ResumeLayout(false);
			this.GroupBoxColorCrafcetActionFailed.PerformLayout();
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.ResumeLayout(false);
			this.GroupBoxColorCrafcetStepIsActive.ResumeLayout(false);
			this.GroupBoxColorCrafcetTransitionIsEnabled.ResumeLayout(false);
			this.GroupBoxColorCrafcetActionIsActive.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
