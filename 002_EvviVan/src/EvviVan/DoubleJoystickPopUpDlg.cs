/*
 * Pop-up tool window that edits two real-valued component parameters, left and right, each through
 * a steering-wheel control paired with a percent text box. The text box is where values are
 * committed. Turning a wheel writes its clamped percentage into the text. Every text change runs
 * ApplyText, which validates the number, moves the wheel if it lacks focus, stores the value and
 * derived values in the parameters, and asks the parent frame to redraw the circuit. Load reads
 * the parameters and range stored by the constructor to place the window and fill both sides, and
 * losing activation closes it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
    // pop at component location
    // two steering wheels as sliders
    public class DoubleJoystickPopUpDlg : Form
    {
        /// <summary>
        /// Fixed en-US number format, so parsing always expects a period as decimal separator;
        /// ApplyText turns commas into periods before using it.
        /// </summary>
        public static NumberFormatInfo numberFormatInfo = new CultureInfo("en-US", false).NumberFormat;
        /// <summary>
        /// Scale between a percentage and a wheel value: 100 percent becomes 100 * 0.0157080 ≈
        /// 1.5708 on the wheel, and dividing a wheel value by it gives the percentage back.
        /// </summary>
        private double percentToAngle = 0.015707963267948967;

        private Point popupLocation;
        private _c86_ parentFrame;
        private GalriVia.FTCircuit circ;
        private GalriVia.FTComponent comp;
        private GalriVia._c1d4_._c1da_ drawContext;
        private GalriVia._c166_._c167_.FTParameterReal parLeft;
        private GalriVia._c166_._c167_.FTParameterReal par1;
        private GalriVia._c166_._c167_.FTParameterReal par11;
        private GalriVia._c166_._c167_.FTParameterReal par111;
        private GalriVia._c166_._c167_.FTParameterReal par12;
        private GalriVia._c166_._c167_.FTParameterReal par121;
        private GalriVia._c166_._c167_.FTParameterReal parRight;
        private GalriVia._c166_._c167_.FTParameterReal par2;
        private GalriVia._c166_._c167_.FTParameterReal par21;
        private GalriVia._c166_._c167_.FTParameterReal par211;
        private GalriVia._c166_._c167_.FTParameterReal par22;
        private GalriVia._c166_._c167_.FTParameterReal par221;
        private double minValue = -100, maxValue = 100;


        public DoubleJoystickPopUpDlg(
            string title, _c86_ parent_wnd, GalriVia._c1d4_._c1da_ context, GalriVia.FTCircuit ref_circ, GalriVia.FTComponent c,
            GalriVia._c166_._c167_.FTParameterReal pl,
            GalriVia._c166_._c167_.FTParameterReal p1,
            GalriVia._c166_._c167_.FTParameterReal p11,
            GalriVia._c166_._c167_.FTParameterReal p111,
            GalriVia._c166_._c167_.FTParameterReal p12,
            GalriVia._c166_._c167_.FTParameterReal p121,
            GalriVia._c166_._c167_.FTParameterReal pr,
            GalriVia._c166_._c167_.FTParameterReal p2,
            GalriVia._c166_._c167_.FTParameterReal p21,
            GalriVia._c166_._c167_.FTParameterReal p211,
            GalriVia._c166_._c167_.FTParameterReal p22,
            GalriVia._c166_._c167_.FTParameterReal p221,
            Point location)
        {
            InitializeComponent();
            SharedResources.TranslateControls(this);
            //
            popupLocation = location;
            parentFrame = parent_wnd;
            circ = ref_circ;
            comp = c;
            drawContext = context;
            //
            minValue = pl.GetMoUnitMinValue();
            maxValue = pl.GetMoUnitMaxValue();
            parLeft = pl;
            par1 = p1;
            par11 = p11;
            par111 = p111;
            par12 = p12;
            par121 = p121;
            parRight = pr;
            par2 = p2;
            par21 = p21;
            par211 = p211;
            par22 = p22;
            par221 = p221;
            Text = title;
        }


        /// <summary>
        /// Wheel-to-text direction. ApplyText sets a wheel's Value only when that wheel lacks
        /// focus, so this handler then does nothing and the two directions do not feed each other.
        /// </summary>
        private void OnLeftWheelValueChanged(object sender, EventArgs e)
        {
            // value to edit
            try
            {
                // proceed only if the control is focused
                if (wheelLeft.Focused)
                {
                    // Example: a wheel value of 0.7854 gives 0.7854 / 0.0157080 = 50.00. The
                    // result is clamped to the range and written to the text box, whose
                    // TextChanged then commits it.
                    double v = Math.Round(wheelLeft.Value / percentToAngle, 2);
                    if (v < minValue) v = minValue;
                    if (v > maxValue) v = maxValue;
                    textLeft.Text = v.ToString();
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Mirror of the left handler, for the right wheel and text box.
        /// </summary>
        private void OnRightWheelValueChanged(object sender, EventArgs e)
        {
            // value to edit
            try
            {
                // proceed only if the control is focused
                if (wheelRight.Focused)
                {
                    double v = Math.Round(wheelRight.Value / percentToAngle, 2);
                    if (v < minValue) v = minValue;
                    if (v > maxValue) v = maxValue;
                    textRight.Text = v.ToString();
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Validates the text and commits it. pi gets the percentage itself, and the other five
        /// parameters get values derived from it, but only when all five are given.
        /// </summary>
        private void ApplyText(TextBox textBox, SteeringWheelCtrl._c279_ js, GalriVia._c166_._c167_.FTParameterReal pi, GalriVia._c166_._c167_.FTParameterReal pi1a, GalriVia._c166_._c167_.FTParameterReal pi1, GalriVia._c166_._c167_.FTParameterReal pi11, GalriVia._c166_._c167_.FTParameterReal pi2, GalriVia._c166_._c167_.FTParameterReal pi21)
        {
            // check if the text is correct
            bool bwrong = false;
            try
            {
                double v;
                // Text that is empty, not a number, or outside minValue..maxValue counts as wrong;
                // either separator is accepted. A wrong value only turns the text red and returns,
                // leaving the wheel and parameters at their last valid state.
                if (!double.TryParse(textBox.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, numberFormatInfo, out v) || (v < minValue) || (v > maxValue))
                    bwrong = true;
            }
            catch
            {
                bwrong = true;
            }
            // change font color if it is not correct
            if (bwrong) textBox.ForeColor = System.Drawing.Color.Red;
            else textBox.ForeColor = SystemColors.WindowText;
            // do nothing if text is not correct
            if (bwrong) return;
            // reflect values to controls
            try
            {
                double v;
                if (double.TryParse(textBox.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, numberFormatInfo, out v))
                {
                    // breal becomes true if any SetValue call returns true, and only then is the
                    // drawing refreshed.
                    bool breal = false;
                    // Skipping a focused wheel avoids overwriting the position the user is turning
                    // it to.
                    if (!js.Focused)
                        js.Value = v * percentToAngle;
                    if (pi.SetValue(v))
                        breal = true;
                    // calculate component properties
                    if ((pi1a != null) && (pi1 != null) && (pi11 != null) && (pi2 != null) && (pi21 != null))
                    {
                        // Derived values, traced for v = 100: pi1a gets -12.5, and v becomes 100 *
                        // 0.0157080 / 8 ≈ 0.19635. negAngle is 0, so pi1 and pi11 get 0. posAngle
                        // is 0.19635, so pi2 gets 0.19635 * 30 * cos(0.19635) ≈ 5.78 and pi21 gets
                        // 0.19635 / 0.0157080 / 12.5 = 1.
                        if (pi1a.SetValue(-v / 8))
                            breal = true;
                        v *= percentToAngle / 8;
                        // At most one of negAngle and posAngle is nonzero. Negative percentages
                        // feed pi1 and pi11, positive ones feed pi2 and pi21, and zero leaves all
                        // four at 0.
                        double negAngle = Math.Max(0, -v);
                        if (pi1.SetValue(negAngle * 30 * Math.Cos(negAngle)))
                            breal = true;
                        if (pi11.SetValue(negAngle / percentToAngle / 12.5))
                            breal = true;
                        double posAngle = Math.Max(0, v);
                        if (pi2.SetValue(posAngle * 30 * Math.Cos(posAngle)))
                            breal = true;
                        if (pi21.SetValue(posAngle / percentToAngle / 12.5))
                            breal = true;
                    }
                    if (breal)
                        parentFrame._f1670_(circ, comp, drawContext); // update the drawing
                }
            }
            catch
            { }
        }


        private void OnLeftTextChanged(object sender, EventArgs e)
        {
            // On the left side, par1, par11, par111, par12 and par121 take the roles of pi1a, pi1,
            // pi11, pi2 and pi21, in that order.
            ApplyText(textLeft, wheelLeft, parLeft, par1, par11, par111, par12, par121);
        }


        private void OnRightTextChanged(object sender, EventArgs e)
        {
            // The right side passes par2 through par221 in the same order.
            ApplyText(textRight, wheelRight, parRight, par2, par21, par211, par22, par221);
        }


        private void OnPopUpDeactivate(object sender, EventArgs e)
        {
            // The flag on the parent frame is set before closing, and the pop-up closes as soon as
            // another window takes activation.
            parentFrame._f10b0_ = true;
            Close();
        }


        /// <summary>
        /// The window is centered horizontally on popupLocation. It goes 32 pixels below that point
        /// if its bottom stays under the working-area height, otherwise 32 pixels above. Example:
        /// at Y = 900 with a 150-pixel form and a 1040-pixel working area, 900 + 150 + 32 = 1082 is
        /// not below 1040, so the form goes to Y = 718.
        /// </summary>
        private void OnPopUpLoad(object sender, EventArgs e)
        {
            // move window near the component
            try
            {
                // let's see if we can show the popup below
                if ((popupLocation.Y + Height + 32) < Screen.GetWorkingArea(popupLocation).Height)
                    Location = new System.Drawing.Point(popupLocation.X - Size.Width / 2, popupLocation.Y + 32);
                else
                    // show popup above, no space below
                    Location = new System.Drawing.Point(popupLocation.X - Size.Width / 2, popupLocation.Y - Height - 32);
                // draw the value(s)
                wheelLeft.Minimum = minValue * percentToAngle;
                wheelLeft.Maximum = maxValue * percentToAngle;
                // Assigning the text fires TextChanged, so ApplyText moves the wheel within the
                // range just set. It also writes the value, rounded to four digits, back to the
                // parameter, which can trigger a redraw.
                textLeft.Text = Math.Round(parLeft.GetValue(null), 4).ToString().Replace(",", ".");
                wheelRight.Minimum = minValue * percentToAngle;
                wheelRight.Maximum = maxValue * percentToAngle;
                textRight.Text = Math.Round(parRight.GetValue(null), 4).ToString().Replace(",", ".");
            }
            catch
            { }
            // These run outside the try, so both wheels become active even if placement or loading
            // the values throws.
            wheelLeft.Active = true;
            wheelRight.Active = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; the child controls are disposed by
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wheelLeft = new SteeringWheelCtrl._c279_();
            this.wheelRight = new SteeringWheelCtrl._c279_();
            this.textLeft = new System.Windows.Forms.TextBox();
            this.textRight = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // wheelLeft
            // 
            this.wheelLeft.Active = false;
            this.wheelLeft.Debug = false;
            this.wheelLeft.DescriptionVisible = false;
            this.wheelLeft.KnobColor = System.Drawing.Color.Black;
            this.wheelLeft.Location = new System.Drawing.Point(12, 38);
            this.wheelLeft.Maximum = 100D;
            this.wheelLeft.Minimum = 0D;
            this.wheelLeft.Name = "wheelLeft";
            this.wheelLeft.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelLeft.RestAngle = 0D;
            this.wheelLeft.Size = new System.Drawing.Size(150, 75);
            this.wheelLeft.Style = SteeringWheelCtrl._c279_._f2de1_._f1025_;
            this.wheelLeft.TabIndex = 1;
            this.wheelLeft.Value = 0D;
            this.wheelLeft.ValueOffset = 0D;
            this.wheelLeft.ValueChanged += new System.EventHandler(this.OnLeftWheelValueChanged);
            // 
            // wheelRight
            // 
            this.wheelRight.Active = false;
            this.wheelRight.Debug = false;
            this.wheelRight.DescriptionVisible = false;
            this.wheelRight.KnobColor = System.Drawing.Color.Black;
            this.wheelRight.Location = new System.Drawing.Point(168, 38);
            this.wheelRight.Maximum = 100D;
            this.wheelRight.Minimum = 0D;
            this.wheelRight.Name = "wheelRight";
            this.wheelRight.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelRight.RestAngle = 0D;
            this.wheelRight.Size = new System.Drawing.Size(150, 75);
            this.wheelRight.Style = SteeringWheelCtrl._c279_._f2de1_._f1025_;
            this.wheelRight.TabIndex = 3;
            this.wheelRight.Value = 0D;
            this.wheelRight.ValueOffset = 0D;
            this.wheelRight.ValueChanged += new System.EventHandler(this.OnRightWheelValueChanged);
            // 
            // textLeft
            // 
            this.textLeft.Location = new System.Drawing.Point(37, 12);
            this.textLeft.Name = "textLeft";
            this.textLeft.Size = new System.Drawing.Size(80, 20);
            this.textLeft.TabIndex = 0;
            this.textLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textLeft.TextChanged += new System.EventHandler(this.OnLeftTextChanged);
            // 
            // textRight
            // 
            this.textRight.Location = new System.Drawing.Point(193, 12);
            this.textRight.Name = "textRight";
            this.textRight.Size = new System.Drawing.Size(80, 20);
            this.textRight.TabIndex = 2;
            this.textRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textRight.TextChanged += new System.EventHandler(this.OnRightTextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(123, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "%";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(279, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "%";
            // 
            // DoubleJoystickPopUpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 124);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textRight);
            this.Controls.Add(this.textLeft);
            this.Controls.Add(this.wheelRight);
            this.Controls.Add(this.wheelLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoubleJoystickPopUpDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DoubleJoystickPopUpDlg";
            this.Deactivate += new System.EventHandler(this.OnPopUpDeactivate);
            this.Load += new System.EventHandler(this.OnPopUpLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private SteeringWheelCtrl._c279_ wheelLeft;
        private SteeringWheelCtrl._c279_ wheelRight;
        private System.Windows.Forms.TextBox textLeft;
        private System.Windows.Forms.TextBox textRight;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
