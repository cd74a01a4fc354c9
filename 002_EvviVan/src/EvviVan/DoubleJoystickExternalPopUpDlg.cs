/*
 * Shows a small tool window in which two wheel controls and two percent text boxes drive two
 * groups of real parameters, and tells the parent window when any parameter changes. The
 * constructor stores the circuit, element and parameters. Load places the window next to a given
 * point, takes the wheel ranges from the step parameters and fills wheels and text boxes from the
 * visible parameters. A 30 ms timer then mirrors the visible values onto the controls. While a
 * wheel's _f43c7_ flag is set or Hold is checked, the timer writes the wheel value into the step
 * parameter and the force value into the diff parameter. Losing activation stops the timer, sets a
 * flag on the parent and closes the window.
 */
using System.Windows.Forms;

namespace EvviVan
{
    public class DoubleJoystickExternalPopUpDlg : System.Windows.Forms.Form
    {
        private System.Drawing.Point popupLocation;
        private _c86_ parentWindow;
        private GalriVia.FTCircuit circ;
        /// <summary>
        /// Every wheel value is a parameter value times this factor, and every parameter write
        /// divides by it again; for example 100 maps to about 1.5708 and a wheel value of 0.7854
        /// maps back to 50.
        /// </summary>
        private double percentToAngle = 0.015707963267948967;
        private GalriVia._c1d4_._c1da_ element;
        /// <summary>
        /// Any text change made while Hold is checked updates this, timer refreshes included;
        /// UpdateTimerTick leaves a focused box alone for 2 seconds after it.
        /// </summary>
        private System.DateTime lastTextEdit = System.DateTime.Now;
        private int timerInterval = 30;
        /// <summary>
        /// Supplies the value copied into a diff parameter while a wheel is held. The p1 fields
        /// belong to the left wheel and text box, the p2 fields to the right ones.
        /// </summary>
        private GalriVia._c166_._c167_.FTParameterReal forceParam;
        private GalriVia._c166_._c167_.FTParameterReal p1Diff;
        private GalriVia._c166_._c167_.FTParameterReal p1Visible;
        private GalriVia._c166_._c167_.FTParameterReal p1Step;
        private GalriVia._c166_._c167_.FTParameterReal p2Diff;
        private GalriVia._c166_._c167_.FTParameterReal p2Visible;
        private GalriVia._c166_._c167_.FTParameterReal p2Step;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Used after commas are turned into dots, so that input parses with a dot as the decimal
        /// separator whatever the user's culture is.
        /// </summary>
        public static System.Globalization.NumberFormatInfo _f3a_ = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxRight;
        private System.Windows.Forms.TextBox textBoxLeft;
        private SteeringWheelCtrl._c279_ wheelRight;
        private SteeringWheelCtrl._c279_ wheelLeft;
        private System.Windows.Forms.Timer updateTimer;
        private System.Windows.Forms.CheckBox checkBoxHold;

        public DoubleJoystickExternalPopUpDlg(string _f2f8_, _c86_ parent_wnd,
            GalriVia._c1d4_._c1da_ _f74d_,
            GalriVia.FTCircuit ref_circ,
            GalriVia._c166_._c167_.FTParameterReal p1_visible, GalriVia._c166_._c167_.FTParameterReal p1_diff,
            GalriVia._c166_._c167_.FTParameterReal p1_step,
            GalriVia._c166_._c167_.FTParameterReal p2_visible, GalriVia._c166_._c167_.FTParameterReal p2_diff,
            GalriVia._c166_._c167_.FTParameterReal p2_step, GalriVia._c166_._c167_.FTParameterReal p3,
            System.Drawing.Point location)
        {
            // Controls have to exist before TranslateControls can translate their texts.
            InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            popupLocation = location;
            parentWindow = parent_wnd;
            circ = ref_circ;
            element = _f74d_;
            forceParam = p3;
            p1Diff = p1_diff;
            p1Visible = p1_visible;
            p1Step = p1_step;
            p2Diff = p2_diff;
            p2Visible = p2_visible;
            p2Step = p2_step;
            Text = _f2f8_;
        }

        private void DialogDeactivate(object sender, System.EventArgs e)
        {
            // The timer stops before Close so that no tick writes parameters while the form is
            // closing.
            updateTimer.Enabled = false;
            parentWindow._f10b0_ = true;
            Close();
        }

        private void DialogLoad(object sender, System.EventArgs e)
        {
            try
            {
                // Hold starts checked when either diff parameter is above zero; changing Checked
                // also runs HoldCheckedChanged, which unlocks the text boxes.
                checkBoxHold.Checked = p1Diff.GetValue(null) > 0 || p2Diff.GetValue(null) > 0;
                updateTimer.Interval = timerInterval;
                updateTimer.Enabled = true;
                // The window is centred on X and placed 32 px below the point if it fits in the
                // working area, otherwise above it. For example, with Y 600, a height of 186 and a
                // work area 768 high, 600+186+32 = 818 does not fit, so the top edge goes to
                // 600-186-32 = 382.
                if (popupLocation.Y + Height + 32 < Screen.GetWorkingArea(popupLocation).Height)
                    Location = new System.Drawing.Point(popupLocation.X - Width / 2, popupLocation.Y + 32);
                else
                    Location = new System.Drawing.Point(popupLocation.X - Width / 2, popupLocation.Y - Height - 32);
                // The wheel ranges replace the designer's 0..100; a step range of 0..100 becomes
                // 0..1.5708.
                wheelLeft.Minimum = p1Step.GetMoUnitMinValue() * percentToAngle;
                wheelLeft.Maximum = p1Step.GetMoUnitMaxValue() * percentToAngle;
                wheelRight.Minimum = p2Step.GetMoUnitMinValue() * percentToAngle;
                wheelRight.Maximum = p2Step.GetMoUnitMaxValue() * percentToAngle;
                textBoxLeft.Text = System.Math.Round(p1Visible.GetValue(null), 2).ToString();
                textBoxRight.Text = System.Math.Round(p2Visible.GetValue(null), 2).ToString();
                wheelLeft.Value = p1Visible.GetMoUnitValue() * percentToAngle;
                wheelRight.Value = p2Visible.GetMoUnitValue() * percentToAngle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The diff parameter receives the force value only when the wheel flag is set or Hold is
        /// checked. The step parameter always receives the wheel value converted back to parameter
        /// units. The parent's _f1670_ is called once if either SetValue returns true.
        /// </summary>
        private void ApplyWheelValue(SteeringWheelCtrl._c279_ wheel, GalriVia._c166_._c167_.FTParameterReal param_user_force,
            GalriVia._c166_._c167_.FTParameterReal stepParam)
        {
            try
            {
                bool flag = false;
                if (wheel._f43c7_ || checkBoxHold.Checked)
                    flag = param_user_force.SetValue(forceParam.GetMoUnitValue(), null);
                double num = wheel.Value / percentToAngle;
                if (stepParam.SetValue(num, null) || flag)
                    parentWindow._f1670_(circ, null, element);
            }
            catch
            {
            }
        }

        private void LeftWheelValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                var steeringWheelCtrl = (SteeringWheelCtrl._c279_)sender;
                var _ = steeringWheelCtrl.Value;
                // The left wheel writes into p1Diff and p1Step; RightWheelValueChanged does the
                // same with the p2 parameters.
                ApplyWheelValue(steeringWheelCtrl, p1Diff, p1Step);
            }
            catch
            {
            }
        }

        private void RightWheelValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                var steeringWheelCtrl = (SteeringWheelCtrl._c279_)sender;
                var _ = steeringWheelCtrl.Value;
                ApplyWheelValue(steeringWheelCtrl, p2Diff, p2Step);
            }
            catch
            {
            }
        }

        private void UpdateTimerTick(object sender, System.EventArgs e)
        {
            try
            {
                SyncWheel(wheelLeft, p1Diff, p1Step, p1Visible);
                SyncWheel(wheelRight, p2Diff, p2Step, p2Visible);
                // A box is refreshed unless all three hold: Hold is checked, the box is focused
                // and the last edit was at most 2 seconds ago. An edit 1.5 s old is kept; at 2.1 s
                // it is overwritten.
                if (!checkBoxHold.Checked || !textBoxLeft.Focused || System.DateTime.Now.Subtract(lastTextEdit).TotalSeconds > 2.0)
                    textBoxLeft.Text = System.Math.Round(p1Visible.GetMoUnitValue(), 2).ToString();
                if (!checkBoxHold.Checked || !textBoxRight.Focused || System.DateTime.Now.Subtract(lastTextEdit).TotalSeconds > 2.0)
                    textBoxRight.Text = System.Math.Round(p2Visible.GetMoUnitValue(), 2).ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the visible value to the wheel's _f43ce_. If the wheel is neither flagged nor
        /// held, the wheel snaps to the visible value and the diff parameter is reset to 0, and the
        /// parent is told only when that reset changed something. Otherwise the wheel value is
        /// applied as in ApplyWheelValue.
        /// </summary>
        private void SyncWheel(SteeringWheelCtrl._c279_ wheel, GalriVia._c166_._c167_.FTParameterReal param_user_force,
            GalriVia._c166_._c167_.FTParameterReal stepParam, GalriVia._c166_._c167_.FTParameterReal visibleParam)
        {
            try
            {
                double moUnitValue = visibleParam.GetMoUnitValue();
                wheel._f43ce_ = moUnitValue * percentToAngle;
                var _ = wheel.Value / percentToAngle;
                var moUnitValue2 = visibleParam.GetMoUnitValue();
                if (!wheel._f43c7_ && !checkBoxHold.Checked)
                {
                    wheel.Value = visibleParam.GetMoUnitValue() * percentToAngle;
                    if (param_user_force.SetValue(0, null))
                        parentWindow._f1670_(circ, null, element);
                }
                else
                    ApplyWheelValue(wheel, param_user_force, stepParam);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The boxes start read-only in InitializeComponent, so only Hold makes them editable.
        /// </summary>
        private void HoldCheckedChanged(object sender, System.EventArgs e)
        {
            textBoxLeft.ReadOnly = !checkBoxHold.Checked;
            textBoxRight.ReadOnly = !checkBoxHold.Checked;
        }

        /// <summary>
        /// Only focused boxes under Hold move the wheel. Input such as "12," or "12." is ignored
        /// until more characters follow. Setting the wheel value then goes on through the wheel's
        /// ValueChanged handler into the parameters.
        /// </summary>
        private void ApplyTextValue(TextBox textBox, SteeringWheelCtrl._c279_ wheel)
        {
            try
            {
                if (checkBoxHold.Checked)
                {
                    lastTextEdit = System.DateTime.Now;
                    if (textBox.Focused)
                    {
                        if (!textBox.Text.Replace(",", ".").EndsWith("."))
                        {
                            if (double.TryParse(textBox.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, _f3a_, out var num))
                            {
                                // The value is clamped to the wheel range in percent units; with a
                                // 0..100 range, an input of 150 becomes 100 and the wheel value
                                // becomes 1.5708.
                                if (num < wheel.Minimum / percentToAngle)
                                    num = wheel.Minimum / percentToAngle;
                                if (num > wheel.Maximum / percentToAngle)
                                    num = wheel.Maximum / percentToAngle;
                                wheel.Value = num * percentToAngle;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void LeftTextChanged(object sender, System.EventArgs e) => ApplyTextValue(textBoxLeft, wheelLeft);

        private void RightTextChanged(object sender, System.EventArgs e) => ApplyTextValue(textBoxRight, wheelRight);

        /// <summary>
        /// The timer was created with components, so disposing components also disposes it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the designer's default 0..100 wheel ranges and read-only text
        /// boxes. It also wires the Load, Deactivate, Tick, TextChanged, ValueChanged and
        /// CheckedChanged handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            textBoxRight = new System.Windows.Forms.TextBox();
            textBoxLeft = new System.Windows.Forms.TextBox();
            wheelRight = new SteeringWheelCtrl._c279_();
            wheelLeft = new SteeringWheelCtrl._c279_();
            updateTimer = new System.Windows.Forms.Timer(components);
            checkBoxHold = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(279, 15);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(15, 13);
            label2.TabIndex = 13;
            label2.Text = "%";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(123, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(15, 13);
            label1.TabIndex = 12;
            label1.Text = "%";
            textBoxRight.Location = new System.Drawing.Point(193, 12);
            textBoxRight.Name = "_fc28_";
            textBoxRight.ReadOnly = true;
            textBoxRight.Size = new System.Drawing.Size(80, 20);
            textBoxRight.TabIndex = 10;
            textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            textBoxRight.TextChanged += new System.EventHandler(RightTextChanged);
            textBoxLeft.Location = new System.Drawing.Point(37, 12);
            textBoxLeft.Name = "_fc29_";
            textBoxLeft.ReadOnly = true;
            textBoxLeft.Size = new System.Drawing.Size(80, 20);
            textBoxLeft.TabIndex = 8;
            textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            textBoxLeft.TextChanged += new System.EventHandler(LeftTextChanged);
            wheelRight._f43cc_ = false;
            wheelRight.Debug = false;
            wheelRight._f43cd_ = true;
            wheelRight._f43ca_ = System.Drawing.Color.Black;
            wheelRight.Location = new System.Drawing.Point(168, 38);
            wheelRight.Maximum = 100.0;
            wheelRight.Minimum = 0.0;
            wheelRight.Name = "_fc2a_";
            wheelRight.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            wheelRight._f43cb_ = 0.0;
            wheelRight.Size = new System.Drawing.Size(150, 75);
            wheelRight.Style = SteeringWheelCtrl._c279_._f2de1_._f1025_;
            wheelRight.TabIndex = 11;
            wheelRight.Value = 0.0;
            wheelRight._f43ce_ = 0.0;
            wheelRight.ValueChanged += new System.EventHandler(RightWheelValueChanged);
            wheelLeft._f43cc_ = false;
            wheelLeft.Debug = false;
            wheelLeft._f43cd_ = true;
            wheelLeft._f43ca_ = System.Drawing.Color.Black;
            wheelLeft.Location = new System.Drawing.Point(12, 38);
            wheelLeft.Maximum = 100.0;
            wheelLeft.Minimum = 0.0;
            wheelLeft.Name = "_fc2b_";
            wheelLeft.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            wheelLeft._f43cb_ = 0.0;
            wheelLeft.Size = new System.Drawing.Size(150, 75);
            wheelLeft.Style = SteeringWheelCtrl._c279_._f2de1_._f1025_;
            wheelLeft.TabIndex = 9;
            wheelLeft.Value = 0.0;
            wheelLeft._f43ce_ = 0.0;
            wheelLeft.ValueChanged += new System.EventHandler(LeftWheelValueChanged);
            updateTimer.Tick += new System.EventHandler(UpdateTimerTick);
            checkBoxHold.AutoSize = true;
            checkBoxHold.Location = new System.Drawing.Point(12, 119);
            checkBoxHold.Name = "_fc2d_";
            checkBoxHold.Size = new System.Drawing.Size(151, 17);
            checkBoxHold.TabIndex = 14;
            checkBoxHold.Text = "~OptionHoldJoystickValue";
            checkBoxHold.UseVisualStyleBackColor = true;
            checkBoxHold.CheckedChanged += new System.EventHandler(HoldCheckedChanged);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(330, 147);
            Controls.Add(checkBoxHold);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(textBoxRight);
            Controls.Add(textBoxLeft);
            Controls.Add(wheelRight);
            Controls.Add(wheelLeft);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DoubleJoystickExternalPopUpDlg";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "DoubleJoystickExternalPopUpDlg";
            Deactivate += new System.EventHandler(DialogDeactivate);
            Load += new System.EventHandler(DialogLoad);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
