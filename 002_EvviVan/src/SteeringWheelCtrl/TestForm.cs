/*
 * Form hosting one _c279_ control in the _e1f5_ style, range 0 to 100, with a track bar and a
 * label. The label shows the control's Value whenever ValueChanged fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SteeringWheelCtrl
{
    public class TestForm : Form
    {
        private IContainer components;
        private _c279_ _steerWheel;
        private TrackBar trackBar1;
        private Label label1;

        public TestForm()
        {
            InitializeComponent();
        }

        private void _steerWheel_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void steeringWheel1_ValueChanged(object sender, EventArgs e)
        {
            label1.Text = _steerWheel.Value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Value = 0 is assigned before ValueChanged is subscribed, so the label keeps its initial
        /// text until the first change.
        /// </summary>
        private void InitializeComponent()
        {
            trackBar1 = new TrackBar();
            label1 = new Label();
            _steerWheel = new _c279_();
            ((ISupportInitialize)trackBar1).BeginInit();
            SuspendLayout();
            trackBar1.Location = new Point(12, 245);
            trackBar1.Name = "trackBar1";
            trackBar1.Size = new Size(289, 45);
            trackBar1.TabIndex = 1;
            trackBar1.ValueChanged += new EventHandler(trackBar1_ValueChanged);
            label1.AutoSize = true;
            label1.Location = new Point(209, 229);
            label1.Name = "label1";
            label1.Size = new Size(35, 13);
            label1.TabIndex = 2;
            label1.Text = "label1";
            _steerWheel.Animate = false;
            _steerWheel.Debug = false;
            _steerWheel.FollowExternalAngle = false;
            _steerWheel.WheelColor = Color.Black;
            _steerWheel.Location = new Point(12, 12);
            _steerWheel.Maximum = 100d;
            _steerWheel.Minimum = 0d;
            _steerWheel.Name = "_steerWheel";
            _steerWheel.Orientation = _c279_._f43bf_.Clockwise;
            _steerWheel.DefaultValue = 0d;
            _steerWheel.Size = new Size(80, 80);
            _steerWheel.Style = _c279_._f2de1_._e1f5_;
            _steerWheel.TabIndex = 0;
            _steerWheel.Value = 0d;
            _steerWheel.ExternalAngle = 0d;
            _steerWheel.ValueChanged += new EventHandler(steeringWheel1_ValueChanged);
            _steerWheel.Scroll += new ScrollEventHandler(_steerWheel_Scroll);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(339, 302);
            Controls.Add(label1);
            Controls.Add(trackBar1);
            Controls.Add(_steerWheel);
            Name = "TestForm";
            Text = "TestForm";
            ((ISupportInitialize)trackBar1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
