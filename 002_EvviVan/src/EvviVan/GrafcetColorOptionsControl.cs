/*
 * A WinForms user control that lays out three mutually exclusive mode radio buttons, a checkbox
 * (_feb2_) and a set of color-picker group boxes, and keeps their Enabled states consistent. The
 * mode handler decides which groups are usable. _feb2_ then gates the two lower group boxes and
 * the checkboxes _feb5_ and _feb6_. The host reads and writes the public controls directly.
 */
namespace EvviVan {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class _c64_ : System.Windows.Forms.UserControl {

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.RadioButton _feaf_;
		public System.Windows.Forms.RadioButton _feb0_;
		public System.Windows.Forms.RadioButton _feb1_;
		public System.Windows.Forms.CheckBox _feb2_;
		public LineCtrls._c200_ _feb3_;
		public LineCtrls._c200_ _feb4_;
		public System.Windows.Forms.CheckBox _feb5_;
		public System.Windows.Forms.CheckBox _feb6_;
		public LineCtrls._c200_ _feb7_;
		public LineCtrls._c200_ _feb8_;
		public LineCtrls._c200_ _feb9_;
		private GroupBox GroupBoxColorCrafcetStepIsActive;
		private GroupBox GroupBoxColorCrafcetTransitionIsEnabled;
		private GroupBox GroupBoxColorCrafcetActionIsActive;
		private GroupBox GroupBoxColorCrafcetMonitoringConditionIsFalse;
		private GroupBox GroupBoxColorCrafcetActionFailed;
		public System.Windows.Forms.Button _feba_;
		/// <summary>
		/// Write-only: there is no getter, so a host can show or hide the reset button but cannot
		/// query it through this property.
		/// </summary>
		public bool _fcf2_ { set => _feba_.Visible = value; }

		public _c64_() {
			InitializeComponent();
			// The reset button stays hidden unless a host turns it on through _fcf2_.
			_feba_.Visible = false;
		}

		private void GrafcetColorOptionsControl_Load(object sender, System.EventArgs e) {

		}

		/// <summary>
		/// All three radio buttons share this handler, so switching modes fires it twice: once for
		/// the button being unchecked and once for the one being checked. It reads which button is
		/// checked rather than the sender, so both calls end in the same state. If no button is
		/// checked, which is how InitializeComponent leaves them, nothing changes.
		/// </summary>
		private void OnModeCheckedChanged(object sender, System.EventArgs e) {

			if(_feb1_.Checked) {
				GroupBoxColorCrafcetStepIsActive.Enabled = GroupBoxColorCrafcetTransitionIsEnabled.Enabled = GroupBoxColorCrafcetActionIsActive.Enabled = false;
				GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = false;
				_feb2_.Enabled = false;
				_feb6_.Enabled = false;
				_feb5_.Enabled = false;
			} else {

				if(_feaf_.Checked) {
					GroupBoxColorCrafcetStepIsActive.Enabled = GroupBoxColorCrafcetTransitionIsEnabled.Enabled = GroupBoxColorCrafcetActionIsActive.Enabled = true;
					_feb2_.Enabled = true;
					// These controls follow _feb2_'s current state, so returning to this mode
					// keeps whatever _feb2_ already allows.
					_feb6_.Enabled = _feb2_.Checked;
					_feb5_.Enabled = _feb2_.Checked;
					GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = _feb2_.Checked;
				} else {
					if(_feb0_.Checked) {
						GroupBoxColorCrafcetStepIsActive.Enabled = GroupBoxColorCrafcetTransitionIsEnabled.Enabled = GroupBoxColorCrafcetActionIsActive.Enabled = true;
						_feb2_.Enabled = true;
						_feb6_.Enabled = _feb2_.Checked;
						_feb5_.Enabled = _feb2_.Checked;
						GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = _feb2_.Checked;
					}
				}
			}
		}

		/// <summary>
		/// Repeats the _feb2_-dependent part of the mode handler whenever _feb2_ is toggled.
		/// </summary>
		private void OnMonitoringModeCheckedChanged(object sender, System.EventArgs e) {

			if(_feb2_.Checked) {

				GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = true;
				_feb6_.Enabled = true;
				_feb5_.Enabled = true;

			} else {

				GroupBoxColorCrafcetMonitoringConditionIsFalse.Enabled = GroupBoxColorCrafcetActionFailed.Enabled = false;
				_feb6_.Enabled = false;
				_feb5_.Enabled = false;

			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on every container while children are added and positioned, then
		/// resumed at the end, so the control is not re-laid out after each step.
		/// </summary>
		private void InitializeComponent() {

			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.GroupBoxColorCrafcetActionFailed = new System.Windows.Forms.GroupBox();
			this._feb7_ = new LineCtrls._c200_();
			this._feb5_ = new System.Windows.Forms.CheckBox();
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse = new System.Windows.Forms.GroupBox();
			this._feb8_ = new LineCtrls._c200_();
			this._feaf_ = new System.Windows.Forms.RadioButton();
			this._feb6_ = new System.Windows.Forms.CheckBox();
			this._feb0_ = new System.Windows.Forms.RadioButton();
			this._feb2_ = new System.Windows.Forms.CheckBox();
			this._feb1_ = new System.Windows.Forms.RadioButton();
			this._feb9_ = new LineCtrls._c200_();
			this._feb3_ = new LineCtrls._c200_();
			this._feb4_ = new LineCtrls._c200_();
			this.GroupBoxColorCrafcetStepIsActive = new System.Windows.Forms.GroupBox();
			this.GroupBoxColorCrafcetTransitionIsEnabled = new System.Windows.Forms.GroupBox();
			this.GroupBoxColorCrafcetActionIsActive = new System.Windows.Forms.GroupBox();
			this._feba_ = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.GroupBoxColorCrafcetActionFailed.SuspendLayout();
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.SuspendLayout();
			this.GroupBoxColorCrafcetStepIsActive.SuspendLayout();
			this.GroupBoxColorCrafcetTransitionIsEnabled.SuspendLayout();
			this.GroupBoxColorCrafcetActionIsActive.SuspendLayout();
			this.SuspendLayout();

			this.groupBox1.Controls.Add(this.GroupBoxColorCrafcetActionFailed);
			this.groupBox1.Controls.Add(this.GroupBoxColorCrafcetMonitoringConditionIsFalse);
			this.groupBox1.Controls.Add(this._feaf_);
			this.groupBox1.Controls.Add(this._feb0_);
			this.groupBox1.Controls.Add(this._feb2_);
			this.groupBox1.Controls.Add(this._feb1_);

			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(362, 260);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~GrafcetMode";

			this.GroupBoxColorCrafcetActionFailed.Controls.Add(this._feb7_);
			this.GroupBoxColorCrafcetActionFailed.Controls.Add(this._feb5_);
			this.GroupBoxColorCrafcetActionFailed.Controls.Add(this._feb6_);

			this.GroupBoxColorCrafcetActionFailed.Location = new System.Drawing.Point(24, 162);
			this.GroupBoxColorCrafcetActionFailed.Name = "GroupBoxColorCrafcetActionFailed";
			this.GroupBoxColorCrafcetActionFailed.Size = new System.Drawing.Size(332, 91);
			this.GroupBoxColorCrafcetActionFailed.TabIndex = 6;
			this.GroupBoxColorCrafcetActionFailed.TabStop = false;
			this.GroupBoxColorCrafcetActionFailed.Text = "~ColorCrafcetActionFailed";

			this._feb7_.color = System.Drawing.Color.Black;
			this._feb7_.Location = new System.Drawing.Point(6, 65);
			this._feb7_.Name = "_feb7_";
			this._feb7_.Size = new System.Drawing.Size(150, 21);
			this._feb7_.TabIndex = 9;

			this._feb5_.AutoSize = true;
			this._feb5_.Location = new System.Drawing.Point(6, 42);
			this._feb5_.Name = "_feb5_";
			this._feb5_.Size = new System.Drawing.Size(247, 17);
			this._feb5_.TabIndex = 6;
			this._feb5_.Text = "~OptionPlaySoundOnFalseMonitoringCondition";
			this._feb5_.UseVisualStyleBackColor = true;

			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Controls.Add(this._feb8_);

			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Location = new System.Drawing.Point(24, 111);
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Name = "GroupBoxColorCrafcetMonitoringConditionIsFalse";
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Size = new System.Drawing.Size(332, 45);
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.TabIndex = 5;
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.TabStop = false;
			this.GroupBoxColorCrafcetMonitoringConditionIsFalse.Text = "~ColorCrafcetActionMonitoringConditionIsFalse";

			this._feb8_.color = System.Drawing.Color.Black;
			this._feb8_.Location = new System.Drawing.Point(6, 19);
			this._feb8_.Name = "_feb8_";
			this._feb8_.Size = new System.Drawing.Size(150, 21);
			this._feb8_.TabIndex = 7;

			this._feaf_.AutoSize = true;
			this._feaf_.Location = new System.Drawing.Point(6, 42);
			this._feaf_.Name = "_feaf_";
			this._feaf_.Size = new System.Drawing.Size(148, 17);
			this._feaf_.TabIndex = 1;
			this._feaf_.TabStop = true;
			this._feaf_.Text = "~OptionGrafcetViewMode";
			this._feaf_.UseVisualStyleBackColor = true;
			this._feaf_.CheckedChanged += new System.EventHandler(this.OnModeCheckedChanged);

			this._feb6_.AutoSize = true;
			this._feb6_.Location = new System.Drawing.Point(6, 19);
			this._feb6_.Name = "_feb6_";
			this._feb6_.Size = new System.Drawing.Size(326, 17);
			this._feb6_.TabIndex = 5;
			this._feb6_.Text = "~OptionEnterSimulationPauseModeOnFalseMonitoringCondition";
			this._feb6_.UseVisualStyleBackColor = true;

			this._feb0_.AutoSize = true;
			this._feb0_.Location = new System.Drawing.Point(6, 65);
			this._feb0_.Name = "_feb0_";
			this._feb0_.Size = new System.Drawing.Size(158, 17);
			this._feb0_.TabIndex = 2;
			this._feb0_.TabStop = true;
			this._feb0_.Text = "~OptionGrafcetControlMode";
			this._feb0_.UseVisualStyleBackColor = true;
			this._feb0_.CheckedChanged += new System.EventHandler(this.OnModeCheckedChanged);

			this._feb2_.AutoSize = true;
			this._feb2_.Location = new System.Drawing.Point(6, 88);
			this._feb2_.Name = "_feb2_";
			this._feb2_.Size = new System.Drawing.Size(172, 17);
			this._feb2_.TabIndex = 0;
			this._feb2_.Text = "~OptionGracetMonitoringMode";
			this._feb2_.CheckedChanged += new System.EventHandler(this.OnMonitoringModeCheckedChanged);

			// 
			// _feb1_
			// 
			this._feb1_.AutoSize = true;
			this._feb1_.Location = new System.Drawing.Point(6, 19);
			this._feb1_.Name = "_feb1_";
			this._feb1_.Size = new System.Drawing.Size(143, 17);
			this._feb1_.TabIndex = 0;
			this._feb1_.TabStop = true;
			this._feb1_.Text = "~OptionGrafcetEditMode";
			this._feb1_.UseVisualStyleBackColor = true;
			this._feb1_.CheckedChanged += new System.EventHandler(this.OnModeCheckedChanged);

			this._feb9_.color = System.Drawing.Color.Black;
			this._feb9_.Location = new System.Drawing.Point(6, 19);
			this._feb9_.Name = "_feb9_";
			this._feb9_.Size = new System.Drawing.Size(150, 21);
			this._feb9_.TabIndex = 11;

			// 
			// _feb3_
			// 
			this._feb3_.color = System.Drawing.Color.Black;
			this._feb3_.Location = new System.Drawing.Point(6, 19);
			this._feb3_.Name = "_feb3_";
			this._feb3_.Size = new System.Drawing.Size(150, 21);
			this._feb3_.TabIndex = 5;

			// 
			// _feb4_
			// 
			this._feb4_.color = System.Drawing.Color.Black;
			this._feb4_.Location = new System.Drawing.Point(6, 19);
			this._feb4_.Name = "_feb4_";
			this._feb4_.Size = new System.Drawing.Size(150, 21);
			this._feb4_.TabIndex = 3;

			// 
			// GroupBoxColorCrafcetStepIsActive
			// 
			this.GroupBoxColorCrafcetStepIsActive.Controls.Add(this._feb4_);
			this.GroupBoxColorCrafcetStepIsActive.Location = new System.Drawing.Point(368, 3);
			this.GroupBoxColorCrafcetStepIsActive.Name = "GroupBoxColorCrafcetStepIsActive";
			this.GroupBoxColorCrafcetStepIsActive.Size = new System.Drawing.Size(162, 45);
			this.GroupBoxColorCrafcetStepIsActive.TabIndex = 2;
			this.GroupBoxColorCrafcetStepIsActive.TabStop = false;
			this.GroupBoxColorCrafcetStepIsActive.Text = "~ColorCrafcetStepIsActive";

			// 
			// GroupBoxColorCrafcetTransitionIsEnabled
			// 
			this.GroupBoxColorCrafcetTransitionIsEnabled.Controls.Add(this._feb3_);
			this.GroupBoxColorCrafcetTransitionIsEnabled.Location = new System.Drawing.Point(368, 54);
			this.GroupBoxColorCrafcetTransitionIsEnabled.Name = "GroupBoxColorCrafcetTransitionIsEnabled";
			this.GroupBoxColorCrafcetTransitionIsEnabled.Size = new System.Drawing.Size(162, 45);
			this.GroupBoxColorCrafcetTransitionIsEnabled.TabIndex = 3;
			this.GroupBoxColorCrafcetTransitionIsEnabled.TabStop = false;
			this.GroupBoxColorCrafcetTransitionIsEnabled.Text = "~ColorCrafcetTransitionIsEnabled";

			// 
			// GroupBoxColorCrafcetActionIsActive
			// 
			this.GroupBoxColorCrafcetActionIsActive.Controls.Add(this._feb9_);
			this.GroupBoxColorCrafcetActionIsActive.Location = new System.Drawing.Point(368, 105);
			this.GroupBoxColorCrafcetActionIsActive.Name = "GroupBoxColorCrafcetActionIsActive";
			this.GroupBoxColorCrafcetActionIsActive.Size = new System.Drawing.Size(162, 45);
			this.GroupBoxColorCrafcetActionIsActive.TabIndex = 4;
			this.GroupBoxColorCrafcetActionIsActive.TabStop = false;
			this.GroupBoxColorCrafcetActionIsActive.Text = "~ColorCrafcetActionIsActive";

			// 
			// _feba_
			// 
			this._feba_.Location = new System.Drawing.Point(428, 230);
			this._feba_.Name = "_feba_";
			this._feba_.Size = new System.Drawing.Size(96, 23);
			this._feba_.TabIndex = 5;
			this._feba_.Text = "~ButtonReset";
			this._feba_.UseVisualStyleBackColor = true;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._feba_);
			this.Controls.Add(this.GroupBoxColorCrafcetActionIsActive);
			this.Controls.Add(this.GroupBoxColorCrafcetTransitionIsEnabled);
			this.Controls.Add(this.GroupBoxColorCrafcetStepIsActive);
			this.Controls.Add(this.groupBox1);
			this.Name = "_c64_";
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
