/*
 * Pops up a steering wheel beside a point and ties its angle to three FTParameterReal values on a
 * 30 ms timer. Each tick turns the wheel to ParVis; while it is not dragged, ParDif is set to 0,
 * and while it is, the wheel angle in degrees goes to ParStp and twice ParDif's maximum to ParDif.
 * When any such SetValue returns true, FormMain._f1670_ gets the circuit and cache item. Losing
 * focus stops the timer, sets FormMain._f10b0_ and closes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using SteeringWheelCtrl;

using GalriVia;
using FTParameterReal = GalriVia._c166_._c167_.FTParameterReal;

namespace EvviVan
{
	//**********************************************************************************
	public class SteeringWheelPopUpDlg : Form
    //**********************************************************************************
    //**********************************************************************************
	{
		/// <summary>
		/// The wheel's Value is treated as radians: 90 degrees becomes 1.5708, and 1.5708 divided
		/// by this gives 90.
		/// </summary>
		double rad_per_degree = 0.017453292519943295;
		/// <summary>
		/// Scales the wheel-minus-visible gap shown in label3: a 10 degree gap shows 5.
		/// </summary>
		double coefficient = 0.5;
		int periode_ms = 30;

		Point last_location;
		_c86_ FormMain;
		FTCircuit circ;
		_c1d4_._c1da_ cache_item;

		FTParameterReal ParDif;
		FTParameterReal ParVis;
		FTParameterReal ParStp;

		public static NumberFormatInfo NumberFormatEnUs = new CultureInfo("en-US", false).NumberFormat;

        //! SteeringWheelPopUpDlg
        public SteeringWheelPopUpDlg(string title, _c86_ form_main, _c1d4_._c1da_ _cache_item, FTCircuit ref_circ, FTParameterReal p_diff, FTParameterReal p_visible, FTParameterReal p_step, Point location)
        {
            InitializeComponent();
			SharedResources.TranslateControls(this);

            last_location = location;
            FormMain = form_main;
            circ = ref_circ;
            cache_item = _cache_item;
			ParDif = p_diff;
			ParVis = p_visible;
			ParStp = p_step;

			Text = title;

			label1.Visible = label2.Visible = label3.Visible = false;
        } // SteeringWheelPopUpDlg

        //! SteeringWheelPopUpDlg_Deactivate
        private void SteeringWheelPopUpDlg_Deactivate(object sender, EventArgs e)
        {
			timer.Enabled = false;
            FormMain._f10b0_ = true;
            Close();
        } // SteeringWheelPopUpDlg_Deactivate

        //! SteeringWheelPopUpDlg_Load
        private void SteeringWheelPopUpDlg_Load(object sender, EventArgs e)
		{
			try {
				timer.Interval = periode_ms;
				timer.Enabled = true;

				// Centred horizontally on the point and 32 px below it, or above when it would
				// pass the working area's height: Y 900, Height 200 and a 1040 high area give
				// 1132, so the top goes to 668.
				if (last_location.Y + Height+32 < Screen.GetWorkingArea(last_location).Height)
					Location = new Point(last_location.X - Size.Width / 2, last_location.Y + 32);
				else
					Location = new Point(last_location.X - Size.Width / 2, last_location.Y - Height - 32);

				// Lifts the 0..100 range set in InitializeComponent so any angle fits.
				steeringWheel1.Minimum = double.MinValue;
				steeringWheel1.Maximum = double.MaxValue;

				// Two decimals, with a comma replaced by a dot so comma-decimal cultures show a
				// dot too.
				label1.Text = Math.Round(ParVis.GetValue(null),2).ToString().Replace(",", ".");
			} catch { }
        } // SteeringWheelPopUpDlg_Load

		//! OpdateSteeringWheel
		void OpdateSteeringWheel() {
			try {
				double v_value = steeringWheel1.Value / rad_per_degree;
				double v_visible = ParVis.GetMoUnitValue();

				double value_diff = v_value - v_visible;
				// Only a drag writes anything; the computed difference is then replaced by twice
				// ParDif's maximum.
				if (steeringWheel1.Dragging) {
					value_diff = ParDif.GetMoUnitMaxValue() * 2;

					bool need_update = false;
					if (ParStp.SetValue(v_value, (string)null))
						need_update = true;
					if (ParDif.SetValue(value_diff, (string)null))
						need_update = true;
					// The main form is called once even if both SetValue calls return true.
					if (need_update)
						FormMain._f1670_(circ, null, cache_item);
				}
			} catch (Exception) { }
		}

		//! steeringWheel1_ValueChanged
		private void steeringWheel1_ValueChanged(object sender, EventArgs e)
		{
			try {
				double v = steeringWheel1.Value;
				// Pushes drag changes on every wheel movement instead of waiting for the next
				// tick.
				OpdateSteeringWheel();
			} catch (Exception) { }
		} // steeringWheel1_ValueChanged

		//! timer_Tick
		private void timer_Tick(object sender, EventArgs e)
		{
            try
            {
 				if (ParVis != null)
				{
					double visible = ParVis.GetMoUnitValue();
					steeringWheel1.ValueDegree = visible * rad_per_degree;
					label2.Text = Math.Round(visible, 2).ToString().Replace(",", ".");

					double value_wheel= steeringWheel1.Value/rad_per_degree;
					label1.Text = Math.Round(value_wheel, 2).ToString().Replace(",", ".");

					double move_during_popup = value_wheel - visible;
					label3.Text = Math.Round(move_during_popup * coefficient,2).ToString().Replace(",", ".");

					if (!steeringWheel1.Dragging)
					{
						steeringWheel1.ValueDegree = visible * rad_per_degree;
						if (ParDif.SetValue(0, (string)null))
							FormMain._f1670_(circ, null, cache_item);
						steeringWheel1.Value = visible * rad_per_degree;
					}
					else
					{
						OpdateSteeringWheel();
					}
				}
            }
			catch { }
        } // timer_Tick

        //! Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        //! InitializeComponent
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.steeringWheel1 = new _c279_();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// steeringWheel1
			// 
			this.steeringWheel1.ArrowsVisible = false;
			this.steeringWheel1.Debug = false;
			this.steeringWheel1.Interactive = true;
			this.steeringWheel1.NeedleColor = System.Drawing.Color.Black;
			this.steeringWheel1.Location = new System.Drawing.Point(19, 12);
			this.steeringWheel1.Maximum = 100;
			this.steeringWheel1.Minimum = 0;
			this.steeringWheel1.Name = "steeringWheel1";
			this.steeringWheel1.Orientation = _c279_._f43bf_.Clockwise;
			this.steeringWheel1.ScaleDivisions = 0;
			this.steeringWheel1.Size = new System.Drawing.Size(150, 150);
			this.steeringWheel1.Style = _c279_._f2de1_.Wheel;
			this.steeringWheel1.TabIndex = 2;
			this.steeringWheel1.Value = 0;
			this.steeringWheel1.ValueDegree = 0;
			this.steeringWheel1.ValueChanged += new System.EventHandler(this.steeringWheel1_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(156, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 13;
			this.label3.Text = "label3";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(156, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "label2";
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(156, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = "label1";
			// 
			// SteeringWheelPopUpDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(188, 175);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.steeringWheel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SteeringWheelPopUpDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SteeringWheelPopUpDlg";
			this.Deactivate += new System.EventHandler(this.SteeringWheelPopUpDlg_Deactivate);
			this.Load += new System.EventHandler(this.SteeringWheelPopUpDlg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private _c279_ steeringWheel1;

        private System.ComponentModel.IContainer components;
		private Label label3;
		private Label label2;
		private System.Windows.Forms.Timer timer;
		private Label label1;
    }

}
