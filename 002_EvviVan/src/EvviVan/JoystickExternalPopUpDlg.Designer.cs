namespace EvviVan
{
    partial class JoystickExternalPopUpDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this._txtCurrentValue = new System.Windows.Forms.TextBox();
            this._spWheel = new SteeringWheelCtrl._c279_();
            this._timerRefresh = new System.Windows.Forms.Timer(this.components);
            this._chkHold = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(182, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "%";
            // 
            // _txtCurrentValue
            // 
            this._txtCurrentValue.Location = new System.Drawing.Point(96, 12);
            this._txtCurrentValue.Name = "_txtCurrentValue";
            this._txtCurrentValue.ReadOnly = true;
            this._txtCurrentValue.Size = new System.Drawing.Size(80, 20);
            this._txtCurrentValue.TabIndex = 8;
            this._txtCurrentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._txtCurrentValue.TextChanged += new System.EventHandler(this._txtCurrentValue_TextChanged);
            // 
            // _spWheel
            // 
            this._spWheel._spb_IsEditable = false;
            this._spWheel.Debug = false;
            this._spWheel._bAutoHighlight = true;
            this._spWheel._wheelColor = System.Drawing.Color.Black;
            this._spWheel.Location = new System.Drawing.Point(71, 38);
            this._spWheel.Maximum = 100D;
            this._spWheel.Minimum = 0D;
            this._spWheel.Name = "_spWheel";
            this._spWheel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this._spWheel._recValueRectangle = 0D;
            this._spWheel.Size = new System.Drawing.Size(150, 75);
            this._spWheel.Style = SteeringWheelCtrl._c279_._f2de1_._f1025_;
            this._spWheel.TabIndex = 9;
            this._spWheel.Value = 0D;
            this._spWheel._dOldValue = 0D;
            this._spWheel.ValueChanged += new System.EventHandler(this._spWheel_ValueChanged);
            // 
            // _timerRefresh
            // 
            this._timerRefresh.Tick += new System.EventHandler(this._timerRefresh_Tick);
            // 
            // _chkHold
            // 
            this._chkHold.AutoSize = true;
            this._chkHold.Location = new System.Drawing.Point(12, 118);
            this._chkHold.Name = "_chkHold";
            this._chkHold.Size = new System.Drawing.Size(151, 17);
            this._chkHold.TabIndex = 11;
            this._chkHold.Text = "~OptionHoldJoystickValue";
            this._chkHold.UseVisualStyleBackColor = true;
            this._chkHold.CheckedChanged += new System.EventHandler(this._chkHold_CheckedChanged);
            // 
            // JoystickExternalPopUpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 147);
            this.Controls.Add(this._chkHold);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._txtCurrentValue);
            this.Controls.Add(this._spWheel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JoystickExternalPopUpDlg";
            this.Text = "JoystickExternalPopUpDlg";
            this.Deactivate += new System.EventHandler(this.JoystickExternalPopUpDlg_Deactivate);
            this.Load += new System.EventHandler(this.JoystickExternalPopUpDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtCurrentValue;
        private SteeringWheelCtrl._c279_ _spWheel;
        private System.Windows.Forms.Timer _timerRefresh;
        private System.Windows.Forms.CheckBox _chkHold;
    }
}
