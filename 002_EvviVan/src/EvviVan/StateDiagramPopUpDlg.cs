/*
 * Pop-up tool window that lets two wheel controls edit two numeric fields of the diagram object it
 * is given. On load each wheel shows its field times 10000, and each wheel change writes the wheel
 * value divided by 10000 back. The window closes when it loses focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SteeringWheelCtrl;
using GalriVia;

namespace EvviVan
{
    public class StateDiagramPopUpDlg : Form
    {
        FTCircuit._cfa_._cfb_._cfc_ diag_comp;

        private IContainer components;
        private _c279_ steeringWheelCtrl1;
        private _c279_ steeringWheelCtrl2;

        public StateDiagramPopUpDlg(FTCircuit._cfa_._cfb_._cfc_ d)
        {
            InitializeComponent();

            diag_comp = d;
        }

        private void StateDiagramPopUpDlg_Load(object sender, EventArgs e)
        {
            // These limits replace the designer's 0 to 100 range, so the first field spans 0.0001
            // to 100; for example, 2.5 shows as 25000.
            steeringWheelCtrl1.Minimum = 1;
            steeringWheelCtrl1.Maximum = 1000000;
            steeringWheelCtrl1.Value = diag_comp._f20bb_ * 10000;

            // This range allows negative values, so the second field spans -100 to 100.
            steeringWheelCtrl2.Minimum = -1000000;
            steeringWheelCtrl2.Maximum = 1000000;
            steeringWheelCtrl2.Value = diag_comp._f20bc_ * 10000;
        }

        private void steeringWheelCtrl1_ValueChanged(object sender, EventArgs e)
        {
            this.diag_comp._f20bb_ = steeringWheelCtrl1.Value / 10000.0;
        }

        private void StateDiagramPopUpDlg_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere else dismisses the pop-up.
            Close();
        }

        private void steeringWheelCtrl2_ValueChanged(object sender, EventArgs e)
        {
            this.diag_comp._f20bc_ = steeringWheelCtrl2.Value / 10000.0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.steeringWheelCtrl1 = new _c279_();
            this.steeringWheelCtrl2 = new _c279_();
            this.SuspendLayout();
            // 
            // steeringWheelCtrl1
            // 
            this.steeringWheelCtrl1.ShowScale = false;
            this.steeringWheelCtrl1.Debug = false;
            this.steeringWheelCtrl1.ShowValue = false;
            this.steeringWheelCtrl1.MarkerColor = Color.Black;
            this.steeringWheelCtrl1.Location = new Point(11, 12);
            this.steeringWheelCtrl1.Maximum = 100;
            this.steeringWheelCtrl1.Minimum = 0;
            this.steeringWheelCtrl1.Name = "steeringWheelCtrl1";
            this.steeringWheelCtrl1.Orientation = _c279_._f43bf_.Clockwise;
            this.steeringWheelCtrl1.AngleOffset = 0;
            this.steeringWheelCtrl1.Size = new Size(150, 150);
            this.steeringWheelCtrl1.Style = _c279_._f2de1_.Wheel;
            this.steeringWheelCtrl1.TabIndex = 1;
            this.steeringWheelCtrl1.Value = 0;
            this.steeringWheelCtrl1.StepSize = 0;
            this.steeringWheelCtrl1.ValueChanged += new EventHandler(this.steeringWheelCtrl1_ValueChanged);
            // 
            // steeringWheelCtrl2
            // 
            this.steeringWheelCtrl2.ShowScale = false;
            this.steeringWheelCtrl2.Debug = false;
            this.steeringWheelCtrl2.ShowValue = false;
            this.steeringWheelCtrl2.MarkerColor = Color.Black;
            this.steeringWheelCtrl2.Location = new Point(12, 168);
            this.steeringWheelCtrl2.Maximum = 100;
            this.steeringWheelCtrl2.Minimum = 0;
            this.steeringWheelCtrl2.Name = "steeringWheelCtrl2";
            this.steeringWheelCtrl2.Orientation = _c279_._f43bf_.Clockwise;
            this.steeringWheelCtrl2.AngleOffset = 0;
            this.steeringWheelCtrl2.Size = new Size(150, 150);
            this.steeringWheelCtrl2.Style = _c279_._f2de1_.Wheel;
            this.steeringWheelCtrl2.TabIndex = 2;
            this.steeringWheelCtrl2.Value = 0;
            this.steeringWheelCtrl2.StepSize = 0;
            this.steeringWheelCtrl2.ValueChanged += new EventHandler(this.steeringWheelCtrl2_ValueChanged);
            // 
            // StateDiagramPopUpDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(173, 324);
            this.Controls.Add(this.steeringWheelCtrl2);
            this.Controls.Add(this.steeringWheelCtrl1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StateDiagramPopUpDlg";
            this.Text = "StateDiagramPopUpDlg";
            this.Deactivate += new EventHandler(this.StateDiagramPopUpDlg_Deactivate);
            this.Load += new EventHandler(this.StateDiagramPopUpDlg_Load);
            this.ResumeLayout(false);
        }
    }
}
