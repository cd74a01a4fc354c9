namespace EvviVan {
	partial class Oscilloscope4ChPopUpDlg {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing){
			if(disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			this.rbTriggerFalling = new System.Windows.Forms.RadioButton();
			this.rbTriggerRising = new System.Windows.Forms.RadioButton();
			this.gbTrigger = new System.Windows.Forms.GroupBox();
			this.cbTriggerCh2 = new System.Windows.Forms.CheckBox();
			this.gbTriggerLevel = new System.Windows.Forms.GroupBox();
			this.tbTriggerLevel = new System.Windows.Forms.TextBox();
			this.swTriggerLevel = new SteeringWheelCtrl._c279_();
			this.pnlTriggerState = new System.Windows.Forms.Panel();
			this.btnTriggerAuto = new System.Windows.Forms.Button();
			this.cbTriggerCh1 = new System.Windows.Forms.CheckBox();
			this.pnlScope = new _c20_._c15_();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.pnlTimeAxis = new _c20_._c15_();
			this.cbShowControlPanel = new System.Windows.Forms.CheckBox();
			this.btnCh1Auto = new System.Windows.Forms.Button();
			this.swCh1Position = new SteeringWheelCtrl._c279_();
			this.tbTimeScale = new System.Windows.Forms.TextBox();
			this.gbTimeScale = new System.Windows.Forms.GroupBox();
			this.swTimeScale = new SteeringWheelCtrl._c279_();
			this.gbTimePosition = new System.Windows.Forms.GroupBox();
			this.swTimePosition = new SteeringWheelCtrl._c279_();
			this.gbHorizontal = new System.Windows.Forms.GroupBox();
			this.btnHorizontalAuto = new System.Windows.Forms.Button();
			this.gbCh1Position = new System.Windows.Forms.GroupBox();
			this.tbCh1Scale = new System.Windows.Forms.TextBox();
			this.gbCh1Vertical = new System.Windows.Forms.GroupBox();
			this.pnlCh1Color = new System.Windows.Forms.Panel();
			this.gbCh1Scale = new System.Windows.Forms.GroupBox();
			this.swCh1Scale = new SteeringWheelCtrl._c279_();
			this.tbCursor = new System.Windows.Forms.TextBox();
			this.gbCh2Vertical = new System.Windows.Forms.GroupBox();
			this.pnlCh2Color = new System.Windows.Forms.Panel();
			this.gbCh2Scale = new System.Windows.Forms.GroupBox();
			this.tbCh2Scale = new System.Windows.Forms.TextBox();
			this.swCh2Scale = new SteeringWheelCtrl._c279_();
			this.gbCh2Position = new System.Windows.Forms.GroupBox();
			this.swCh2Position = new SteeringWheelCtrl._c279_();
			this.btnCh2Auto = new System.Windows.Forms.Button();
			this.gbMode = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbInvertCh4 = new System.Windows.Forms.CheckBox();
			this.cbInvertCh2 = new System.Windows.Forms.CheckBox();
			this.cbInvertCh3 = new System.Windows.Forms.CheckBox();
			this.lnColorCh4 = new LineCtrls.LineEditCtrl();
			this.cbModeCh4 = new System.Windows.Forms.CheckBox();
			this.lnColorCh3 = new LineCtrls.LineEditCtrl();
			this.cbModeCh3 = new System.Windows.Forms.CheckBox();
			this.lnColorXYZ = new LineCtrls.LineEditCtrl();
			this.cbModeXYZ = new System.Windows.Forms.CheckBox();
			this.lnColorXY = new LineCtrls.LineEditCtrl();
			this.lnColorAdd = new LineCtrls.LineEditCtrl();
			this.lnColorCh2 = new LineCtrls.LineEditCtrl();
			this.lnColorCh1 = new LineCtrls.LineEditCtrl();
			this.cbModeAdd = new System.Windows.Forms.CheckBox();
			this.cbModeXY = new System.Windows.Forms.CheckBox();
			this.cbModeCh2 = new System.Windows.Forms.CheckBox();
			this.cbModeCh1 = new System.Windows.Forms.CheckBox();
			this.gbCh3Vertical = new System.Windows.Forms.GroupBox();
			this.pnlCh3Color = new System.Windows.Forms.Panel();
			this.gbCh3Scale = new System.Windows.Forms.GroupBox();
			this.tbCh3Scale = new System.Windows.Forms.TextBox();
			this.swCh3Scale = new SteeringWheelCtrl._c279_();
			this.gbCh3Position = new System.Windows.Forms.GroupBox();
			this.swCh3Position = new SteeringWheelCtrl._c279_();
			this.btnCh3Auto = new System.Windows.Forms.Button();
			this.gbCh4Vertical = new System.Windows.Forms.GroupBox();
			this.pnlCh4Color = new System.Windows.Forms.Panel();
			this.gbCh4Scale = new System.Windows.Forms.GroupBox();
			this.tbCh4Scale = new System.Windows.Forms.TextBox();
			this.swCh4Scale = new SteeringWheelCtrl._c279_();
			this.gbCh4Position = new System.Windows.Forms.GroupBox();
			this.swCh4Position = new SteeringWheelCtrl._c279_();
			this.btnCh4Auto = new System.Windows.Forms.Button();
			this.lblCh1Position = new System.Windows.Forms.Label();
			this.lblTimePosition = new System.Windows.Forms.Label();
			this.lblCh2Position = new System.Windows.Forms.Label();
			this.lblCh3Position = new System.Windows.Forms.Label();
			this.lblCh4Position = new System.Windows.Forms.Label();
			this.gbTrigger.SuspendLayout();
			this.gbTriggerLevel.SuspendLayout();
			this.gbTimeScale.SuspendLayout();
			this.gbTimePosition.SuspendLayout();
			this.gbHorizontal.SuspendLayout();
			this.gbCh1Position.SuspendLayout();
			this.gbCh1Vertical.SuspendLayout();
			this.gbCh1Scale.SuspendLayout();
			this.gbCh2Vertical.SuspendLayout();
			this.gbCh2Scale.SuspendLayout();
			this.gbCh2Position.SuspendLayout();
			this.gbMode.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbCh3Vertical.SuspendLayout();
			this.gbCh3Scale.SuspendLayout();
			this.gbCh3Position.SuspendLayout();
			this.gbCh4Vertical.SuspendLayout();
			this.gbCh4Scale.SuspendLayout();
			this.gbCh4Position.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbTriggerFalling
			// 
			this.rbTriggerFalling.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbTriggerFalling.Image = global::EvviVan.Properties.Resources.falling;
			this.rbTriggerFalling.Location = new System.Drawing.Point(51, 48);
			this.rbTriggerFalling.Name = "rbTriggerFalling";
			this.rbTriggerFalling.Size = new System.Drawing.Size(42, 24);
			this.rbTriggerFalling.TabIndex = 2;
			this.rbTriggerFalling.UseVisualStyleBackColor = true;
			this.rbTriggerFalling.CheckedChanged += new System.EventHandler(this.rbTrigger_CheckedChanged);
			// 
			// rbTriggerRising
			// 
			this.rbTriggerRising.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbTriggerRising.Checked = true;
			this.rbTriggerRising.Image = global::EvviVan.Properties.Resources.rising;
			this.rbTriggerRising.Location = new System.Drawing.Point(6, 48);
			this.rbTriggerRising.Name = "rbTriggerRising";
			this.rbTriggerRising.Size = new System.Drawing.Size(42, 24);
			this.rbTriggerRising.TabIndex = 1;
			this.rbTriggerRising.TabStop = true;
			this.rbTriggerRising.UseVisualStyleBackColor = true;
			this.rbTriggerRising.CheckedChanged += new System.EventHandler(this.rbTrigger_CheckedChanged);
			// 
			// gbTrigger
			// 
			this.gbTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbTrigger.Controls.Add(this.cbTriggerCh2);
			this.gbTrigger.Controls.Add(this.rbTriggerFalling);
			this.gbTrigger.Controls.Add(this.rbTriggerRising);
			this.gbTrigger.Controls.Add(this.gbTriggerLevel);
			this.gbTrigger.Controls.Add(this.pnlTriggerState);
			this.gbTrigger.Controls.Add(this.btnTriggerAuto);
			this.gbTrigger.Controls.Add(this.cbTriggerCh1);
			this.gbTrigger.Location = new System.Drawing.Point(642, 326);
			this.gbTrigger.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.gbTrigger.Name = "gbTrigger";
			this.gbTrigger.Size = new System.Drawing.Size(99, 276);
			this.gbTrigger.TabIndex = 10;
			this.gbTrigger.TabStop = false;
			this.gbTrigger.Text = "Trigger";
			// 
			// cbTriggerCh2
			// 
			this.cbTriggerCh2.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbTriggerCh2.AutoSize = true;
			this.cbTriggerCh2.Location = new System.Drawing.Point(55, 79);
			this.cbTriggerCh2.Name = "cbTriggerCh2";
			this.cbTriggerCh2.Size = new System.Drawing.Size(38, 23);
			this.cbTriggerCh2.TabIndex = 4;
			this.cbTriggerCh2.Text = "CH2";
			this.cbTriggerCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbTriggerCh2.UseVisualStyleBackColor = true;
			this.cbTriggerCh2.CheckedChanged += new System.EventHandler(this.cbTriggerCh2_CheckedChanged);
			// 
			// gbTriggerLevel
			// 
			this.gbTriggerLevel.Controls.Add(this.tbTriggerLevel);
			this.gbTriggerLevel.Controls.Add(this.swTriggerLevel);
			this.gbTriggerLevel.Location = new System.Drawing.Point(6, 112);
			this.gbTriggerLevel.Name = "gbTriggerLevel";
			this.gbTriggerLevel.Size = new System.Drawing.Size(87, 123);
			this.gbTriggerLevel.TabIndex = 5;
			this.gbTriggerLevel.TabStop = false;
			this.gbTriggerLevel.Text = "Level";
			// 
			// tbTriggerLevel
			// 
			this.tbTriggerLevel.Location = new System.Drawing.Point(6, 19);
			this.tbTriggerLevel.Name = "tbTriggerLevel";
			this.tbTriggerLevel.ReadOnly = true;
			this.tbTriggerLevel.Size = new System.Drawing.Size(75, 20);
			this.tbTriggerLevel.TabIndex = 0;
			this.tbTriggerLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// swTriggerLevel
			// 
			this.swTriggerLevel.AllowMouseOver = false;
			this.swTriggerLevel.Debug = false;
			this.swTriggerLevel.DrawRuler = false;
			this.swTriggerLevel.FrameColor = System.Drawing.Color.Black;
			this.swTriggerLevel.Location = new System.Drawing.Point(8, 47);
			this.swTriggerLevel.Maximum = 1000D;
			this.swTriggerLevel.Minimum = -1000D;
			this.swTriggerLevel.Name = "swTriggerLevel";
			this.swTriggerLevel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swTriggerLevel.OrientationOffset = 0D;
			this.swTriggerLevel.Size = new System.Drawing.Size(70, 70);
			this.swTriggerLevel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swTriggerLevel.TabIndex = 1;
			this.swTriggerLevel.Value = 0D;
			this.swTriggerLevel.ValueBaseOffset = 0D;
			this.swTriggerLevel.ValueChanged += new System.EventHandler(this.swTriggerLevel_ValueChanged);
			// 
			// pnlTriggerState
			// 
			this.pnlTriggerState.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnlTriggerState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlTriggerState.Location = new System.Drawing.Point(32, 21);
			this.pnlTriggerState.Name = "pnlTriggerState";
			this.pnlTriggerState.Size = new System.Drawing.Size(34, 17);
			this.pnlTriggerState.TabIndex = 0;
			// 
			// btnTriggerAuto
			// 
			this.btnTriggerAuto.Location = new System.Drawing.Point(6, 247);
			this.btnTriggerAuto.Name = "btnTriggerAuto";
			this.btnTriggerAuto.Size = new System.Drawing.Size(87, 23);
			this.btnTriggerAuto.TabIndex = 6;
			this.btnTriggerAuto.Text = "Auto Adjust";
			this.btnTriggerAuto.UseVisualStyleBackColor = true;
			this.btnTriggerAuto.Click += new System.EventHandler(this.btnTriggerAuto_Click);
			// 
			// cbTriggerCh1
			// 
			this.cbTriggerCh1.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbTriggerCh1.AutoSize = true;
			this.cbTriggerCh1.Checked = true;
			this.cbTriggerCh1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbTriggerCh1.Location = new System.Drawing.Point(6, 78);
			this.cbTriggerCh1.Name = "cbTriggerCh1";
			this.cbTriggerCh1.Size = new System.Drawing.Size(38, 23);
			this.cbTriggerCh1.TabIndex = 3;
			this.cbTriggerCh1.Text = "CH1";
			this.cbTriggerCh1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbTriggerCh1.UseVisualStyleBackColor = true;
			this.cbTriggerCh1.CheckedChanged += new System.EventHandler(this.cbTriggerCh1_CheckedChanged);
			// 
			// pnlScope
			// 
			this.pnlScope.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlScope.BackColor = System.Drawing.Color.Black;
			this.pnlScope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlScope.Cursor = System.Windows.Forms.Cursors.Cross;
			this.pnlScope.ForeColor = System.Drawing.Color.White;
			this.pnlScope.Location = new System.Drawing.Point(9, 12);
			this.pnlScope.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.pnlScope.Name = "pnlScope";
			this.pnlScope.Size = new System.Drawing.Size(733, 262);
			this.pnlScope.TabIndex = 0;
			this.pnlScope.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlScope_Paint);
			this.pnlScope.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlScope_MouseDown);
			this.pnlScope.MouseLeave += new System.EventHandler(this.pnlScope_MouseLeave);
			this.pnlScope.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlScope_MouseMove);
			this.pnlScope.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlScope_MouseUp);
			this.pnlScope.Resize += new System.EventHandler(this.pnlScope_Resize);
			// 
			// timerRefresh
			// 
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// pnlTimeAxis
			// 
			this.pnlTimeAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTimeAxis.BackColor = System.Drawing.Color.Black;
			this.pnlTimeAxis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlTimeAxis.Location = new System.Drawing.Point(9, 274);
			this.pnlTimeAxis.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.pnlTimeAxis.Name = "pnlTimeAxis";
			this.pnlTimeAxis.Size = new System.Drawing.Size(733, 20);
			this.pnlTimeAxis.TabIndex = 1;
			this.pnlTimeAxis.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTimeAxis_Paint);
			// 
			// cbShowControlPanel
			// 
			this.cbShowControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cbShowControlPanel.AutoSize = true;
			this.cbShowControlPanel.Checked = true;
			this.cbShowControlPanel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowControlPanel.Location = new System.Drawing.Point(9, 303);
			this.cbShowControlPanel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.cbShowControlPanel.Name = "cbShowControlPanel";
			this.cbShowControlPanel.Size = new System.Drawing.Size(151, 17);
			this.cbShowControlPanel.TabIndex = 2;
			this.cbShowControlPanel.Text = "~OptionShowControlPanel";
			this.cbShowControlPanel.UseVisualStyleBackColor = true;
			this.cbShowControlPanel.CheckedChanged += new System.EventHandler(this.cbShowControlPanel_CheckedChanged);
			// 
			// btnCh1Auto
			// 
			this.btnCh1Auto.Location = new System.Drawing.Point(6, 247);
			this.btnCh1Auto.Name = "btnCh1Auto";
			this.btnCh1Auto.Size = new System.Drawing.Size(87, 23);
			this.btnCh1Auto.TabIndex = 2;
			this.btnCh1Auto.Text = "Auto Adjust";
			this.btnCh1Auto.UseVisualStyleBackColor = true;
			this.btnCh1Auto.Click += new System.EventHandler(this.btnCh1Auto_Click);
			// 
			// swCh1Position
			// 
			this.swCh1Position.AllowMouseOver = false;
			this.swCh1Position.Debug = false;
			this.swCh1Position.DrawRuler = false;
			this.swCh1Position.FrameColor = System.Drawing.Color.Black;
			this.swCh1Position.Location = new System.Drawing.Point(12, 27);
			this.swCh1Position.Maximum = 1000D;
			this.swCh1Position.Minimum = -1000D;
			this.swCh1Position.Name = "swCh1Position";
			this.swCh1Position.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh1Position.OrientationOffset = 0D;
			this.swCh1Position.Size = new System.Drawing.Size(60, 60);
			this.swCh1Position.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh1Position.TabIndex = 0;
			this.swCh1Position.Value = 0D;
			this.swCh1Position.ValueBaseOffset = 0D;
			this.swCh1Position.ValueChanged += new System.EventHandler(this.swCh1Position_ValueChanged);
			// 
			// tbTimeScale
			// 
			this.tbTimeScale.Location = new System.Drawing.Point(7, 19);
			this.tbTimeScale.Name = "tbTimeScale";
			this.tbTimeScale.ReadOnly = true;
			this.tbTimeScale.Size = new System.Drawing.Size(73, 20);
			this.tbTimeScale.TabIndex = 0;
			this.tbTimeScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gbTimeScale
			// 
			this.gbTimeScale.Controls.Add(this.tbTimeScale);
			this.gbTimeScale.Controls.Add(this.swTimeScale);
			this.gbTimeScale.Location = new System.Drawing.Point(6, 118);
			this.gbTimeScale.Name = "gbTimeScale";
			this.gbTimeScale.Size = new System.Drawing.Size(87, 123);
			this.gbTimeScale.TabIndex = 1;
			this.gbTimeScale.TabStop = false;
			this.gbTimeScale.Text = "Scale";
			// 
			// swTimeScale
			// 
			this.swTimeScale.AllowMouseOver = false;
			this.swTimeScale.Debug = false;
			this.swTimeScale.DrawRuler = false;
			this.swTimeScale.FrameColor = System.Drawing.Color.Black;
			this.swTimeScale.Location = new System.Drawing.Point(8, 47);
			this.swTimeScale.Maximum = 50D;
			this.swTimeScale.Minimum = 0D;
			this.swTimeScale.Name = "swTimeScale";
			this.swTimeScale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swTimeScale.OrientationOffset = 0D;
			this.swTimeScale.Size = new System.Drawing.Size(70, 70);
			this.swTimeScale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swTimeScale.TabIndex = 1;
			this.swTimeScale.Value = 0D;
			this.swTimeScale.ValueBaseOffset = 0D;
			this.swTimeScale.ValueChanged += new System.EventHandler(this.swTimeScale_ValueChanged);
			// 
			// gbTimePosition
			// 
			this.gbTimePosition.Controls.Add(this.lblTimePosition);
			this.gbTimePosition.Controls.Add(this.swTimePosition);
			this.gbTimePosition.Location = new System.Drawing.Point(6, 19);
			this.gbTimePosition.Name = "gbTimePosition";
			this.gbTimePosition.Size = new System.Drawing.Size(87, 93);
			this.gbTimePosition.TabIndex = 0;
			this.gbTimePosition.TabStop = false;
			this.gbTimePosition.Text = "Position";
			// 
			// swTimePosition
			// 
			this.swTimePosition.AllowMouseOver = false;
			this.swTimePosition.Debug = false;
			this.swTimePosition.DrawRuler = false;
			this.swTimePosition.FrameColor = System.Drawing.Color.Black;
			this.swTimePosition.Location = new System.Drawing.Point(12, 24);
			this.swTimePosition.Maximum = 1000D;
			this.swTimePosition.Minimum = -1000D;
			this.swTimePosition.Name = "swTimePosition";
			this.swTimePosition.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swTimePosition.OrientationOffset = 0D;
			this.swTimePosition.Size = new System.Drawing.Size(60, 63);
			this.swTimePosition.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swTimePosition.TabIndex = 0;
			this.swTimePosition.Value = 0D;
			this.swTimePosition.ValueBaseOffset = 0D;
			this.swTimePosition.ValueChanged += new System.EventHandler(this.swTimePosition_ValueChanged);
			// 
			// gbHorizontal
			// 
			this.gbHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbHorizontal.Controls.Add(this.gbTimeScale);
			this.gbHorizontal.Controls.Add(this.btnHorizontalAuto);
			this.gbHorizontal.Controls.Add(this.gbTimePosition);
			this.gbHorizontal.Location = new System.Drawing.Point(114, 326);
			this.gbHorizontal.Name = "gbHorizontal";
			this.gbHorizontal.Size = new System.Drawing.Size(99, 276);
			this.gbHorizontal.TabIndex = 5;
			this.gbHorizontal.TabStop = false;
			this.gbHorizontal.Text = "Horizontal";
			// 
			// btnHorizontalAuto
			// 
			this.btnHorizontalAuto.Location = new System.Drawing.Point(6, 247);
			this.btnHorizontalAuto.Name = "btnHorizontalAuto";
			this.btnHorizontalAuto.Size = new System.Drawing.Size(87, 23);
			this.btnHorizontalAuto.TabIndex = 2;
			this.btnHorizontalAuto.Text = "Auto Adjust";
			this.btnHorizontalAuto.UseVisualStyleBackColor = true;
			this.btnHorizontalAuto.Click += new System.EventHandler(this.btnHorizontalAuto_Click);
			// 
			// gbCh1Position
			// 
			this.gbCh1Position.Controls.Add(this.lblCh1Position);
			this.gbCh1Position.Controls.Add(this.swCh1Position);
			this.gbCh1Position.Location = new System.Drawing.Point(6, 19);
			this.gbCh1Position.Name = "gbCh1Position";
			this.gbCh1Position.Size = new System.Drawing.Size(87, 93);
			this.gbCh1Position.TabIndex = 0;
			this.gbCh1Position.TabStop = false;
			this.gbCh1Position.Text = "Position";
			// 
			// tbCh1Scale
			// 
			this.tbCh1Scale.Location = new System.Drawing.Point(7, 19);
			this.tbCh1Scale.Name = "tbCh1Scale";
			this.tbCh1Scale.ReadOnly = true;
			this.tbCh1Scale.Size = new System.Drawing.Size(73, 20);
			this.tbCh1Scale.TabIndex = 0;
			this.tbCh1Scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gbCh1Vertical
			// 
			this.gbCh1Vertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbCh1Vertical.Controls.Add(this.pnlCh1Color);
			this.gbCh1Vertical.Controls.Add(this.gbCh1Scale);
			this.gbCh1Vertical.Controls.Add(this.gbCh1Position);
			this.gbCh1Vertical.Controls.Add(this.btnCh1Auto);
			this.gbCh1Vertical.Location = new System.Drawing.Point(9, 326);
			this.gbCh1Vertical.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.gbCh1Vertical.Name = "gbCh1Vertical";
			this.gbCh1Vertical.Size = new System.Drawing.Size(99, 276);
			this.gbCh1Vertical.TabIndex = 4;
			this.gbCh1Vertical.TabStop = false;
			this.gbCh1Vertical.Text = "CH1 Vertical";
			// 
			// pnlCh1Color
			// 
			this.pnlCh1Color.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlCh1Color.Location = new System.Drawing.Point(77, 0);
			this.pnlCh1Color.Name = "pnlCh1Color";
			this.pnlCh1Color.Size = new System.Drawing.Size(16, 16);
			this.pnlCh1Color.TabIndex = 11;
			// 
			// gbCh1Scale
			// 
			this.gbCh1Scale.Controls.Add(this.tbCh1Scale);
			this.gbCh1Scale.Controls.Add(this.swCh1Scale);
			this.gbCh1Scale.Location = new System.Drawing.Point(6, 118);
			this.gbCh1Scale.Name = "gbCh1Scale";
			this.gbCh1Scale.Size = new System.Drawing.Size(87, 123);
			this.gbCh1Scale.TabIndex = 1;
			this.gbCh1Scale.TabStop = false;
			this.gbCh1Scale.Text = "Scale";
			// 
			// swCh1Scale
			// 
			this.swCh1Scale.AllowMouseOver = false;
			this.swCh1Scale.Debug = false;
			this.swCh1Scale.DrawRuler = false;
			this.swCh1Scale.FrameColor = System.Drawing.Color.Black;
			this.swCh1Scale.Location = new System.Drawing.Point(8, 47);
			this.swCh1Scale.Maximum = 1000D;
			this.swCh1Scale.Minimum = 1D;
			this.swCh1Scale.Name = "swCh1Scale";
			this.swCh1Scale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh1Scale.OrientationOffset = 0D;
			this.swCh1Scale.Size = new System.Drawing.Size(70, 70);
			this.swCh1Scale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh1Scale.TabIndex = 1;
			this.swCh1Scale.Value = 1D;
			this.swCh1Scale.ValueBaseOffset = 0D;
			this.swCh1Scale.ValueChanged += new System.EventHandler(this.swCh1Scale_ValueChanged);
			// 
			// tbCursor
			// 
			this.tbCursor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCursor.Location = new System.Drawing.Point(216, 300);
			this.tbCursor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.tbCursor.Name = "tbCursor";
			this.tbCursor.ReadOnly = true;
			this.tbCursor.Size = new System.Drawing.Size(526, 20);
			this.tbCursor.TabIndex = 3;
			this.tbCursor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gbCh2Vertical
			// 
			this.gbCh2Vertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbCh2Vertical.Controls.Add(this.pnlCh2Color);
			this.gbCh2Vertical.Controls.Add(this.gbCh2Scale);
			this.gbCh2Vertical.Controls.Add(this.gbCh2Position);
			this.gbCh2Vertical.Controls.Add(this.btnCh2Auto);
			this.gbCh2Vertical.Location = new System.Drawing.Point(216, 326);
			this.gbCh2Vertical.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.gbCh2Vertical.Name = "gbCh2Vertical";
			this.gbCh2Vertical.Size = new System.Drawing.Size(99, 276);
			this.gbCh2Vertical.TabIndex = 6;
			this.gbCh2Vertical.TabStop = false;
			this.gbCh2Vertical.Text = "CH2 Vertical";
			// 
			// pnlCh2Color
			// 
			this.pnlCh2Color.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlCh2Color.Location = new System.Drawing.Point(77, 0);
			this.pnlCh2Color.Name = "pnlCh2Color";
			this.pnlCh2Color.Size = new System.Drawing.Size(16, 16);
			this.pnlCh2Color.TabIndex = 12;
			// 
			// gbCh2Scale
			// 
			this.gbCh2Scale.Controls.Add(this.tbCh2Scale);
			this.gbCh2Scale.Controls.Add(this.swCh2Scale);
			this.gbCh2Scale.Location = new System.Drawing.Point(6, 118);
			this.gbCh2Scale.Name = "gbCh2Scale";
			this.gbCh2Scale.Size = new System.Drawing.Size(87, 123);
			this.gbCh2Scale.TabIndex = 1;
			this.gbCh2Scale.TabStop = false;
			this.gbCh2Scale.Text = "Scale";
			// 
			// tbCh2Scale
			// 
			this.tbCh2Scale.Location = new System.Drawing.Point(7, 19);
			this.tbCh2Scale.Name = "tbCh2Scale";
			this.tbCh2Scale.ReadOnly = true;
			this.tbCh2Scale.Size = new System.Drawing.Size(73, 20);
			this.tbCh2Scale.TabIndex = 0;
			this.tbCh2Scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// swCh2Scale
			// 
			this.swCh2Scale.AllowMouseOver = false;
			this.swCh2Scale.Debug = false;
			this.swCh2Scale.DrawRuler = false;
			this.swCh2Scale.FrameColor = System.Drawing.Color.Black;
			this.swCh2Scale.Location = new System.Drawing.Point(8, 47);
			this.swCh2Scale.Maximum = 1000D;
			this.swCh2Scale.Minimum = 1D;
			this.swCh2Scale.Name = "swCh2Scale";
			this.swCh2Scale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh2Scale.OrientationOffset = 0D;
			this.swCh2Scale.Size = new System.Drawing.Size(70, 70);
			this.swCh2Scale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh2Scale.TabIndex = 1;
			this.swCh2Scale.Value = 1D;
			this.swCh2Scale.ValueBaseOffset = 0D;
			this.swCh2Scale.ValueChanged += new System.EventHandler(this.swCh2Scale_ValueChanged);
			// 
			// gbCh2Position
			// 
			this.gbCh2Position.Controls.Add(this.lblCh2Position);
			this.gbCh2Position.Controls.Add(this.swCh2Position);
			this.gbCh2Position.Location = new System.Drawing.Point(6, 19);
			this.gbCh2Position.Name = "gbCh2Position";
			this.gbCh2Position.Size = new System.Drawing.Size(87, 93);
			this.gbCh2Position.TabIndex = 0;
			this.gbCh2Position.TabStop = false;
			this.gbCh2Position.Text = "Position";
			// 
			// swCh2Position
			// 
			this.swCh2Position.AllowMouseOver = false;
			this.swCh2Position.Debug = false;
			this.swCh2Position.DrawRuler = false;
			this.swCh2Position.FrameColor = System.Drawing.Color.Black;
			this.swCh2Position.Location = new System.Drawing.Point(12, 27);
			this.swCh2Position.Maximum = 1000D;
			this.swCh2Position.Minimum = -1000D;
			this.swCh2Position.Name = "swCh2Position";
			this.swCh2Position.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh2Position.OrientationOffset = 0D;
			this.swCh2Position.Size = new System.Drawing.Size(60, 60);
			this.swCh2Position.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh2Position.TabIndex = 0;
			this.swCh2Position.Value = 0D;
			this.swCh2Position.ValueBaseOffset = 0D;
			this.swCh2Position.ValueChanged += new System.EventHandler(this.swCh2Position_ValueChanged);
			// 
			// btnCh2Auto
			// 
			this.btnCh2Auto.Location = new System.Drawing.Point(6, 247);
			this.btnCh2Auto.Name = "btnCh2Auto";
			this.btnCh2Auto.Size = new System.Drawing.Size(87, 23);
			this.btnCh2Auto.TabIndex = 2;
			this.btnCh2Auto.Text = "Auto Adjust";
			this.btnCh2Auto.UseVisualStyleBackColor = true;
			this.btnCh2Auto.Click += new System.EventHandler(this.btnCh2Auto_Click);
			// 
			// gbMode
			// 
			this.gbMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbMode.Controls.Add(this.groupBox1);
			this.gbMode.Controls.Add(this.lnColorCh4);
			this.gbMode.Controls.Add(this.cbModeCh4);
			this.gbMode.Controls.Add(this.lnColorCh3);
			this.gbMode.Controls.Add(this.cbModeCh3);
			this.gbMode.Controls.Add(this.lnColorXYZ);
			this.gbMode.Controls.Add(this.cbModeXYZ);
			this.gbMode.Controls.Add(this.lnColorXY);
			this.gbMode.Controls.Add(this.lnColorAdd);
			this.gbMode.Controls.Add(this.lnColorCh2);
			this.gbMode.Controls.Add(this.lnColorCh1);
			this.gbMode.Controls.Add(this.cbModeAdd);
			this.gbMode.Controls.Add(this.cbModeXY);
			this.gbMode.Controls.Add(this.cbModeCh2);
			this.gbMode.Controls.Add(this.cbModeCh1);
			this.gbMode.Location = new System.Drawing.Point(525, 326);
			this.gbMode.Name = "gbMode";
			this.gbMode.Size = new System.Drawing.Size(111, 276);
			this.gbMode.TabIndex = 9;
			this.gbMode.TabStop = false;
			this.gbMode.Text = "Mode";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbInvertCh4);
			this.groupBox1.Controls.Add(this.cbInvertCh2);
			this.groupBox1.Controls.Add(this.cbInvertCh3);
			this.groupBox1.Location = new System.Drawing.Point(6, 224);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(99, 46);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Invert Channel";
			// 
			// cbInvertCh4
			// 
			this.cbInvertCh4.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbInvertCh4.Location = new System.Drawing.Point(68, 17);
			this.cbInvertCh4.Name = "cbInvertCh4";
			this.cbInvertCh4.Size = new System.Drawing.Size(25, 23);
			this.cbInvertCh4.TabIndex = 2;
			this.cbInvertCh4.Text = "4";
			this.cbInvertCh4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbInvertCh4.UseVisualStyleBackColor = true;
			this.cbInvertCh4.CheckedChanged += new System.EventHandler(this.cbInvert_CheckedChanged);
			// 
			// cbInvertCh2
			// 
			this.cbInvertCh2.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbInvertCh2.Location = new System.Drawing.Point(6, 17);
			this.cbInvertCh2.Name = "cbInvertCh2";
			this.cbInvertCh2.Size = new System.Drawing.Size(25, 23);
			this.cbInvertCh2.TabIndex = 0;
			this.cbInvertCh2.Text = "2";
			this.cbInvertCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbInvertCh2.UseVisualStyleBackColor = true;
			this.cbInvertCh2.CheckedChanged += new System.EventHandler(this.cbInvert_CheckedChanged);
			// 
			// cbInvertCh3
			// 
			this.cbInvertCh3.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbInvertCh3.Location = new System.Drawing.Point(37, 17);
			this.cbInvertCh3.Name = "cbInvertCh3";
			this.cbInvertCh3.Size = new System.Drawing.Size(25, 23);
			this.cbInvertCh3.TabIndex = 1;
			this.cbInvertCh3.Text = "3";
			this.cbInvertCh3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbInvertCh3.UseVisualStyleBackColor = true;
			this.cbInvertCh3.CheckedChanged += new System.EventHandler(this.cbInvert_CheckedChanged);
			// 
			// lnColorCh4
			// 
			this.lnColorCh4.color = System.Drawing.Color.White;
			this.lnColorCh4.Location = new System.Drawing.Point(68, 100);
			this.lnColorCh4.Name = "lnColorCh4";
			this.lnColorCh4.Size = new System.Drawing.Size(37, 21);
			this.lnColorCh4.TabIndex = 7;
			// 
			// cbModeCh4
			// 
			this.cbModeCh4.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeCh4.Location = new System.Drawing.Point(6, 100);
			this.cbModeCh4.Name = "cbModeCh4";
			this.cbModeCh4.Size = new System.Drawing.Size(56, 21);
			this.cbModeCh4.TabIndex = 6;
			this.cbModeCh4.Text = "CH4";
			this.cbModeCh4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeCh4.UseVisualStyleBackColor = true;
			this.cbModeCh4.CheckedChanged += new System.EventHandler(this.cbModeCh4_CheckedChanged);
			// 
			// lnColorCh3
			// 
			this.lnColorCh3.color = System.Drawing.Color.White;
			this.lnColorCh3.Location = new System.Drawing.Point(68, 73);
			this.lnColorCh3.Name = "lnColorCh3";
			this.lnColorCh3.Size = new System.Drawing.Size(37, 21);
			this.lnColorCh3.TabIndex = 5;
			// 
			// cbModeCh3
			// 
			this.cbModeCh3.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeCh3.Location = new System.Drawing.Point(6, 73);
			this.cbModeCh3.Name = "cbModeCh3";
			this.cbModeCh3.Size = new System.Drawing.Size(56, 21);
			this.cbModeCh3.TabIndex = 4;
			this.cbModeCh3.Text = "CH3";
			this.cbModeCh3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeCh3.UseVisualStyleBackColor = true;
			this.cbModeCh3.CheckedChanged += new System.EventHandler(this.cbModeCh3_CheckedChanged);
			// 
			// lnColorXYZ
			// 
			this.lnColorXYZ.color = System.Drawing.Color.White;
			this.lnColorXYZ.Location = new System.Drawing.Point(68, 181);
			this.lnColorXYZ.Name = "lnColorXYZ";
			this.lnColorXYZ.Size = new System.Drawing.Size(37, 21);
			this.lnColorXYZ.TabIndex = 13;
			// 
			// cbModeXYZ
			// 
			this.cbModeXYZ.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeXYZ.Location = new System.Drawing.Point(6, 181);
			this.cbModeXYZ.Name = "cbModeXYZ";
			this.cbModeXYZ.Size = new System.Drawing.Size(56, 21);
			this.cbModeXYZ.TabIndex = 12;
			this.cbModeXYZ.Text = "XYZ";
			this.cbModeXYZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeXYZ.UseVisualStyleBackColor = true;
			this.cbModeXYZ.CheckedChanged += new System.EventHandler(this.cbModeXYZ_CheckedChanged);
			// 
			// lnColorXY
			// 
			this.lnColorXY.color = System.Drawing.Color.White;
			this.lnColorXY.Location = new System.Drawing.Point(68, 154);
			this.lnColorXY.Name = "lnColorXY";
			this.lnColorXY.Size = new System.Drawing.Size(37, 21);
			this.lnColorXY.TabIndex = 11;
			// 
			// lnColorAdd
			// 
			this.lnColorAdd.color = System.Drawing.Color.White;
			this.lnColorAdd.Location = new System.Drawing.Point(68, 127);
			this.lnColorAdd.Name = "lnColorAdd";
			this.lnColorAdd.Size = new System.Drawing.Size(37, 21);
			this.lnColorAdd.TabIndex = 9;
			// 
			// lnColorCh2
			// 
			this.lnColorCh2.color = System.Drawing.Color.White;
			this.lnColorCh2.Location = new System.Drawing.Point(68, 45);
			this.lnColorCh2.Name = "lnColorCh2";
			this.lnColorCh2.Size = new System.Drawing.Size(37, 21);
			this.lnColorCh2.TabIndex = 3;
			// 
			// lnColorCh1
			// 
			this.lnColorCh1.color = System.Drawing.Color.White;
			this.lnColorCh1.Location = new System.Drawing.Point(68, 19);
			this.lnColorCh1.Name = "lnColorCh1";
			this.lnColorCh1.Size = new System.Drawing.Size(37, 21);
			this.lnColorCh1.TabIndex = 1;
			// 
			// cbModeAdd
			// 
			this.cbModeAdd.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeAdd.Location = new System.Drawing.Point(6, 127);
			this.cbModeAdd.Name = "cbModeAdd";
			this.cbModeAdd.Size = new System.Drawing.Size(56, 21);
			this.cbModeAdd.TabIndex = 8;
			this.cbModeAdd.Text = "ADD";
			this.cbModeAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeAdd.UseVisualStyleBackColor = true;
			this.cbModeAdd.CheckedChanged += new System.EventHandler(this.cbModeAdd_CheckedChanged);
			// 
			// cbModeXY
			// 
			this.cbModeXY.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeXY.Location = new System.Drawing.Point(6, 154);
			this.cbModeXY.Name = "cbModeXY";
			this.cbModeXY.Size = new System.Drawing.Size(56, 21);
			this.cbModeXY.TabIndex = 10;
			this.cbModeXY.Text = "XY";
			this.cbModeXY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeXY.UseVisualStyleBackColor = true;
			this.cbModeXY.CheckedChanged += new System.EventHandler(this.cbModeXY_CheckedChanged);
			// 
			// cbModeCh2
			// 
			this.cbModeCh2.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeCh2.Location = new System.Drawing.Point(6, 46);
			this.cbModeCh2.Name = "cbModeCh2";
			this.cbModeCh2.Size = new System.Drawing.Size(56, 21);
			this.cbModeCh2.TabIndex = 2;
			this.cbModeCh2.Text = "CH2";
			this.cbModeCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeCh2.UseVisualStyleBackColor = true;
			this.cbModeCh2.CheckedChanged += new System.EventHandler(this.cbModeCh2_CheckedChanged);
			// 
			// cbModeCh1
			// 
			this.cbModeCh1.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbModeCh1.Checked = true;
			this.cbModeCh1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbModeCh1.Location = new System.Drawing.Point(6, 19);
			this.cbModeCh1.Name = "cbModeCh1";
			this.cbModeCh1.Size = new System.Drawing.Size(56, 21);
			this.cbModeCh1.TabIndex = 0;
			this.cbModeCh1.Text = "CH1";
			this.cbModeCh1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbModeCh1.UseVisualStyleBackColor = true;
			this.cbModeCh1.CheckedChanged += new System.EventHandler(this.cbModeCh1_CheckedChanged);
			// 
			// gbCh3Vertical
			// 
			this.gbCh3Vertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbCh3Vertical.Controls.Add(this.pnlCh3Color);
			this.gbCh3Vertical.Controls.Add(this.gbCh3Scale);
			this.gbCh3Vertical.Controls.Add(this.gbCh3Position);
			this.gbCh3Vertical.Controls.Add(this.btnCh3Auto);
			this.gbCh3Vertical.Location = new System.Drawing.Point(318, 326);
			this.gbCh3Vertical.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.gbCh3Vertical.Name = "gbCh3Vertical";
			this.gbCh3Vertical.Size = new System.Drawing.Size(99, 276);
			this.gbCh3Vertical.TabIndex = 7;
			this.gbCh3Vertical.TabStop = false;
			this.gbCh3Vertical.Text = "CH3 Vertical";
			// 
			// pnlCh3Color
			// 
			this.pnlCh3Color.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlCh3Color.Location = new System.Drawing.Point(77, 0);
			this.pnlCh3Color.Name = "pnlCh3Color";
			this.pnlCh3Color.Size = new System.Drawing.Size(16, 16);
			this.pnlCh3Color.TabIndex = 13;
			// 
			// gbCh3Scale
			// 
			this.gbCh3Scale.Controls.Add(this.tbCh3Scale);
			this.gbCh3Scale.Controls.Add(this.swCh3Scale);
			this.gbCh3Scale.Location = new System.Drawing.Point(6, 118);
			this.gbCh3Scale.Name = "gbCh3Scale";
			this.gbCh3Scale.Size = new System.Drawing.Size(87, 123);
			this.gbCh3Scale.TabIndex = 1;
			this.gbCh3Scale.TabStop = false;
			this.gbCh3Scale.Text = "Scale";
			// 
			// tbCh3Scale
			// 
			this.tbCh3Scale.Location = new System.Drawing.Point(7, 19);
			this.tbCh3Scale.Name = "tbCh3Scale";
			this.tbCh3Scale.ReadOnly = true;
			this.tbCh3Scale.Size = new System.Drawing.Size(73, 20);
			this.tbCh3Scale.TabIndex = 0;
			this.tbCh3Scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// swCh3Scale
			// 
			this.swCh3Scale.AllowMouseOver = false;
			this.swCh3Scale.Debug = false;
			this.swCh3Scale.DrawRuler = false;
			this.swCh3Scale.FrameColor = System.Drawing.Color.Black;
			this.swCh3Scale.Location = new System.Drawing.Point(8, 47);
			this.swCh3Scale.Maximum = 1000D;
			this.swCh3Scale.Minimum = 1D;
			this.swCh3Scale.Name = "swCh3Scale";
			this.swCh3Scale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh3Scale.OrientationOffset = 0D;
			this.swCh3Scale.Size = new System.Drawing.Size(70, 70);
			this.swCh3Scale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh3Scale.TabIndex = 1;
			this.swCh3Scale.Value = 1D;
			this.swCh3Scale.ValueBaseOffset = 0D;
			this.swCh3Scale.ValueChanged += new System.EventHandler(this.swCh3Scale_ValueChanged);
			// 
			// gbCh3Position
			// 
			this.gbCh3Position.Controls.Add(this.lblCh3Position);
			this.gbCh3Position.Controls.Add(this.swCh3Position);
			this.gbCh3Position.Location = new System.Drawing.Point(6, 19);
			this.gbCh3Position.Name = "gbCh3Position";
			this.gbCh3Position.Size = new System.Drawing.Size(87, 93);
			this.gbCh3Position.TabIndex = 0;
			this.gbCh3Position.TabStop = false;
			this.gbCh3Position.Text = "Position";
			// 
			// swCh3Position
			// 
			this.swCh3Position.AllowMouseOver = false;
			this.swCh3Position.Debug = false;
			this.swCh3Position.DrawRuler = false;
			this.swCh3Position.FrameColor = System.Drawing.Color.Black;
			this.swCh3Position.Location = new System.Drawing.Point(14, 27);
			this.swCh3Position.Maximum = 1000D;
			this.swCh3Position.Minimum = -1000D;
			this.swCh3Position.Name = "swCh3Position";
			this.swCh3Position.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh3Position.OrientationOffset = 0D;
			this.swCh3Position.Size = new System.Drawing.Size(60, 60);
			this.swCh3Position.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh3Position.TabIndex = 0;
			this.swCh3Position.Value = 0D;
			this.swCh3Position.ValueBaseOffset = 0D;
			this.swCh3Position.ValueChanged += new System.EventHandler(this.swCh3Position_ValueChanged);
			// 
			// btnCh3Auto
			// 
			this.btnCh3Auto.Location = new System.Drawing.Point(6, 247);
			this.btnCh3Auto.Name = "btnCh3Auto";
			this.btnCh3Auto.Size = new System.Drawing.Size(87, 23);
			this.btnCh3Auto.TabIndex = 2;
			this.btnCh3Auto.Text = "Auto Adjust";
			this.btnCh3Auto.UseVisualStyleBackColor = true;
			this.btnCh3Auto.Click += new System.EventHandler(this.btnCh3Auto_Click);
			// 
			// gbCh4Vertical
			// 
			this.gbCh4Vertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbCh4Vertical.Controls.Add(this.pnlCh4Color);
			this.gbCh4Vertical.Controls.Add(this.gbCh4Scale);
			this.gbCh4Vertical.Controls.Add(this.gbCh4Position);
			this.gbCh4Vertical.Controls.Add(this.btnCh4Auto);
			this.gbCh4Vertical.Location = new System.Drawing.Point(420, 326);
			this.gbCh4Vertical.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.gbCh4Vertical.Name = "gbCh4Vertical";
			this.gbCh4Vertical.Size = new System.Drawing.Size(99, 276);
			this.gbCh4Vertical.TabIndex = 8;
			this.gbCh4Vertical.TabStop = false;
			this.gbCh4Vertical.Text = "CH4 Vertical";
			// 
			// pnlCh4Color
			// 
			this.pnlCh4Color.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlCh4Color.Location = new System.Drawing.Point(77, 0);
			this.pnlCh4Color.Name = "pnlCh4Color";
			this.pnlCh4Color.Size = new System.Drawing.Size(16, 16);
			this.pnlCh4Color.TabIndex = 13;
			// 
			// gbCh4Scale
			// 
			this.gbCh4Scale.Controls.Add(this.tbCh4Scale);
			this.gbCh4Scale.Controls.Add(this.swCh4Scale);
			this.gbCh4Scale.Location = new System.Drawing.Point(6, 118);
			this.gbCh4Scale.Name = "gbCh4Scale";
			this.gbCh4Scale.Size = new System.Drawing.Size(87, 123);
			this.gbCh4Scale.TabIndex = 1;
			this.gbCh4Scale.TabStop = false;
			this.gbCh4Scale.Text = "Scale";
			// 
			// tbCh4Scale
			// 
			this.tbCh4Scale.Location = new System.Drawing.Point(7, 19);
			this.tbCh4Scale.Name = "tbCh4Scale";
			this.tbCh4Scale.ReadOnly = true;
			this.tbCh4Scale.Size = new System.Drawing.Size(73, 20);
			this.tbCh4Scale.TabIndex = 0;
			this.tbCh4Scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// swCh4Scale
			// 
			this.swCh4Scale.AllowMouseOver = false;
			this.swCh4Scale.Debug = false;
			this.swCh4Scale.DrawRuler = false;
			this.swCh4Scale.FrameColor = System.Drawing.Color.Black;
			this.swCh4Scale.Location = new System.Drawing.Point(8, 47);
			this.swCh4Scale.Maximum = 1000D;
			this.swCh4Scale.Minimum = 1D;
			this.swCh4Scale.Name = "swCh4Scale";
			this.swCh4Scale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh4Scale.OrientationOffset = 0D;
			this.swCh4Scale.Size = new System.Drawing.Size(70, 70);
			this.swCh4Scale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh4Scale.TabIndex = 1;
			this.swCh4Scale.Value = 1D;
			this.swCh4Scale.ValueBaseOffset = 0D;
			this.swCh4Scale.ValueChanged += new System.EventHandler(this.swCh4Scale_ValueChanged);
			// 
			// gbCh4Position
			// 
			this.gbCh4Position.Controls.Add(this.lblCh4Position);
			this.gbCh4Position.Controls.Add(this.swCh4Position);
			this.gbCh4Position.Location = new System.Drawing.Point(6, 19);
			this.gbCh4Position.Name = "gbCh4Position";
			this.gbCh4Position.Size = new System.Drawing.Size(87, 93);
			this.gbCh4Position.TabIndex = 0;
			this.gbCh4Position.TabStop = false;
			this.gbCh4Position.Text = "Position";
			// 
			// swCh4Position
			// 
			this.swCh4Position.AllowMouseOver = false;
			this.swCh4Position.Debug = false;
			this.swCh4Position.DrawRuler = false;
			this.swCh4Position.FrameColor = System.Drawing.Color.Black;
			this.swCh4Position.Location = new System.Drawing.Point(14, 27);
			this.swCh4Position.Maximum = 1000D;
			this.swCh4Position.Minimum = -1000D;
			this.swCh4Position.Name = "swCh4Position";
			this.swCh4Position.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
			this.swCh4Position.OrientationOffset = 0D;
			this.swCh4Position.Size = new System.Drawing.Size(60, 60);
			this.swCh4Position.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
			this.swCh4Position.TabIndex = 0;
			this.swCh4Position.Value = 0D;
			this.swCh4Position.ValueBaseOffset = 0D;
			this.swCh4Position.ValueChanged += new System.EventHandler(this.swCh4Position_ValueChanged);
			// 
			// btnCh4Auto
			// 
			this.btnCh4Auto.Location = new System.Drawing.Point(6, 247);
			this.btnCh4Auto.Name = "btnCh4Auto";
			this.btnCh4Auto.Size = new System.Drawing.Size(87, 23);
			this.btnCh4Auto.TabIndex = 2;
			this.btnCh4Auto.Text = "Auto Adjust";
			this.btnCh4Auto.UseVisualStyleBackColor = true;
			this.btnCh4Auto.Click += new System.EventHandler(this.btnCh4Auto_Click);
			// 
			// lblCh1Position
			// 
			this.lblCh1Position.Location = new System.Drawing.Point(6, 14);
			this.lblCh1Position.Name = "lblCh1Position";
			this.lblCh1Position.Size = new System.Drawing.Size(81, 16);
			this.lblCh1Position.TabIndex = 1;
			this.lblCh1Position.Text = "V";
			this.lblCh1Position.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTimePosition
			// 
			this.lblTimePosition.Location = new System.Drawing.Point(6, 14);
			this.lblTimePosition.Name = "lblTimePosition";
			this.lblTimePosition.Size = new System.Drawing.Size(81, 16);
			this.lblTimePosition.TabIndex = 2;
			this.lblTimePosition.Text = "s";
			this.lblTimePosition.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCh2Position
			// 
			this.lblCh2Position.Location = new System.Drawing.Point(0, 14);
			this.lblCh2Position.Name = "lblCh2Position";
			this.lblCh2Position.Size = new System.Drawing.Size(81, 16);
			this.lblCh2Position.TabIndex = 3;
			this.lblCh2Position.Text = "V";
			this.lblCh2Position.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCh3Position
			// 
			this.lblCh3Position.Location = new System.Drawing.Point(6, 16);
			this.lblCh3Position.Name = "lblCh3Position";
			this.lblCh3Position.Size = new System.Drawing.Size(81, 16);
			this.lblCh3Position.TabIndex = 4;
			this.lblCh3Position.Text = "V";
			this.lblCh3Position.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblCh4Position
			// 
			this.lblCh4Position.Location = new System.Drawing.Point(6, 16);
			this.lblCh4Position.Name = "lblCh4Position";
			this.lblCh4Position.Size = new System.Drawing.Size(81, 16);
			this.lblCh4Position.TabIndex = 5;
			this.lblCh4Position.Text = "V";
			this.lblCh4Position.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// Oscilloscope4ChPopUpDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(751, 614);
			this.Controls.Add(this.gbCh4Vertical);
			this.Controls.Add(this.gbCh3Vertical);
			this.Controls.Add(this.gbMode);
			this.Controls.Add(this.gbCh2Vertical);
			this.Controls.Add(this.gbTrigger);
			this.Controls.Add(this.pnlScope);
			this.Controls.Add(this.pnlTimeAxis);
			this.Controls.Add(this.cbShowControlPanel);
			this.Controls.Add(this.gbHorizontal);
			this.Controls.Add(this.gbCh1Vertical);
			this.Controls.Add(this.tbCursor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(767, 450);
			this.Name = "Oscilloscope4ChPopUpDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Oscilloscope4ChPopUpDlg";
			this.Deactivate += new System.EventHandler(this.Oscilloscope_Deactivate);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Oscilloscope_FormClosed);
			this.Load += new System.EventHandler(this.Oscilloscope_Load);
			this.gbTrigger.ResumeLayout(false);
			this.gbTrigger.PerformLayout();
			this.gbTriggerLevel.ResumeLayout(false);
			this.gbTriggerLevel.PerformLayout();
			this.gbTimeScale.ResumeLayout(false);
			this.gbTimeScale.PerformLayout();
			this.gbTimePosition.ResumeLayout(false);
			this.gbHorizontal.ResumeLayout(false);
			this.gbCh1Position.ResumeLayout(false);
			this.gbCh1Vertical.ResumeLayout(false);
			this.gbCh1Scale.ResumeLayout(false);
			this.gbCh1Scale.PerformLayout();
			this.gbCh2Vertical.ResumeLayout(false);
			this.gbCh2Scale.ResumeLayout(false);
			this.gbCh2Scale.PerformLayout();
			this.gbCh2Position.ResumeLayout(false);
			this.gbMode.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.gbCh3Vertical.ResumeLayout(false);
			this.gbCh3Scale.ResumeLayout(false);
			this.gbCh3Scale.PerformLayout();
			this.gbCh3Position.ResumeLayout(false);
			this.gbCh4Vertical.ResumeLayout(false);
			this.gbCh4Scale.ResumeLayout(false);
			this.gbCh4Scale.PerformLayout();
			this.gbCh4Position.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.RadioButton rbTriggerFalling;
		private System.Windows.Forms.RadioButton rbTriggerRising;
		private System.Windows.Forms.GroupBox gbTrigger;
		private System.Windows.Forms.GroupBox gbTriggerLevel;
		private System.Windows.Forms.TextBox tbTriggerLevel;
		private SteeringWheelCtrl._c279_ swTriggerLevel;
		private System.Windows.Forms.Panel pnlTriggerState;
		private System.Windows.Forms.Button btnTriggerAuto;
		private System.Windows.Forms.CheckBox cbTriggerCh1;
		private _c20_._c15_ pnlScope;
		private System.Windows.Forms.Timer timerRefresh;
		private _c20_._c15_ pnlTimeAxis;
		private System.Windows.Forms.CheckBox cbShowControlPanel;
		private System.Windows.Forms.Button btnCh1Auto;
		private SteeringWheelCtrl._c279_ swCh1Position;
		private System.Windows.Forms.TextBox tbTimeScale;
		private System.Windows.Forms.GroupBox gbTimeScale;
		private SteeringWheelCtrl._c279_ swTimeScale;
		private System.Windows.Forms.GroupBox gbTimePosition;
		private SteeringWheelCtrl._c279_ swTimePosition;
		private System.Windows.Forms.GroupBox gbHorizontal;
		private System.Windows.Forms.Button btnHorizontalAuto;
		private System.Windows.Forms.GroupBox gbCh1Position;
		private System.Windows.Forms.TextBox tbCh1Scale;
		private System.Windows.Forms.GroupBox gbCh1Vertical;
		private System.Windows.Forms.GroupBox gbCh1Scale;
		private SteeringWheelCtrl._c279_ swCh1Scale;
		private System.Windows.Forms.TextBox tbCursor;
		private System.Windows.Forms.GroupBox gbCh2Vertical;
		private System.Windows.Forms.GroupBox gbCh2Scale;
		private System.Windows.Forms.TextBox tbCh2Scale;
		private SteeringWheelCtrl._c279_ swCh2Scale;
		private System.Windows.Forms.GroupBox gbCh2Position;
		private SteeringWheelCtrl._c279_ swCh2Position;
		private System.Windows.Forms.Button btnCh2Auto;
		private System.Windows.Forms.GroupBox gbMode;
		private System.Windows.Forms.CheckBox cbTriggerCh2;
		private System.Windows.Forms.CheckBox cbInvertCh2;
		private System.Windows.Forms.CheckBox cbModeXY;
		private System.Windows.Forms.CheckBox cbModeCh2;
		private System.Windows.Forms.CheckBox cbModeCh1;
		private System.Windows.Forms.CheckBox cbModeAdd;
		private LineCtrls.LineEditCtrl lnColorCh1;
		private LineCtrls.LineEditCtrl lnColorXY;
		private LineCtrls.LineEditCtrl lnColorAdd;
		private LineCtrls.LineEditCtrl lnColorCh2;
		private LineCtrls.LineEditCtrl lnColorXYZ;
		private System.Windows.Forms.CheckBox cbModeXYZ;
		private System.Windows.Forms.CheckBox cbInvertCh3;
		private System.Windows.Forms.GroupBox gbCh3Vertical;
		private System.Windows.Forms.GroupBox gbCh3Scale;
		private System.Windows.Forms.TextBox tbCh3Scale;
		private SteeringWheelCtrl._c279_ swCh3Scale;
		private System.Windows.Forms.GroupBox gbCh3Position;
		private SteeringWheelCtrl._c279_ swCh3Position;
		private System.Windows.Forms.Button btnCh3Auto;
		private System.Windows.Forms.GroupBox gbCh4Vertical;
		private System.Windows.Forms.GroupBox gbCh4Scale;
		private System.Windows.Forms.TextBox tbCh4Scale;
		private SteeringWheelCtrl._c279_ swCh4Scale;
		private System.Windows.Forms.GroupBox gbCh4Position;
		private SteeringWheelCtrl._c279_ swCh4Position;
		private System.Windows.Forms.Button btnCh4Auto;
		private LineCtrls.LineEditCtrl lnColorCh4;
		private System.Windows.Forms.CheckBox cbModeCh4;
		private LineCtrls.LineEditCtrl lnColorCh3;
		private System.Windows.Forms.CheckBox cbModeCh3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox cbInvertCh4;
		private System.Windows.Forms.Panel pnlCh1Color;
		private System.Windows.Forms.Panel pnlCh2Color;
		private System.Windows.Forms.Panel pnlCh3Color;
		private System.Windows.Forms.Panel pnlCh4Color;
		private System.Windows.Forms.Label lblCh1Position;
		private System.Windows.Forms.Label lblTimePosition;
		private System.Windows.Forms.Label lblCh2Position;
		private System.Windows.Forms.Label lblCh3Position;
		private System.Windows.Forms.Label lblCh4Position;
	}
}
