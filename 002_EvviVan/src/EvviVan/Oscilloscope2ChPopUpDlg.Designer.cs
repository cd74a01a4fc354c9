namespace EvviVan
{
    partial class Oscilloscope2ChPopUpDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbFalling = new System.Windows.Forms.RadioButton();
            this.rbRising = new System.Windows.Forms.RadioButton();
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.chkTriggerCh2 = new System.Windows.Forms.CheckBox();
            this.grpTriggerLevel = new System.Windows.Forms.GroupBox();
            this.txtTriggerLevel = new System.Windows.Forms.TextBox();
            this.wheelTriggerLevel = new SteeringWheelCtrl._c279_();
            this.pnlTriggerState = new System.Windows.Forms.Panel();
            this.btnTriggerAuto = new System.Windows.Forms.Button();
            this.chkTriggerCh1 = new System.Windows.Forms.CheckBox();
            this.screen = new _c20_._c15_();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timeAxis = new _c20_._c15_();
            this.chkShowPanel = new System.Windows.Forms.CheckBox();
            this.btnCh1Auto = new System.Windows.Forms.Button();
            this.wheelCh1Pos = new SteeringWheelCtrl._c279_();
            this.txtTimeScale = new System.Windows.Forms.TextBox();
            this.grpTimeScale = new System.Windows.Forms.GroupBox();
            this.wheelTimeScale = new SteeringWheelCtrl._c279_();
            this.grpTimePos = new System.Windows.Forms.GroupBox();
            this.wheelTimePos = new SteeringWheelCtrl._c279_();
            this.grpHorizontal = new System.Windows.Forms.GroupBox();
            this.btnHorizontalAuto = new System.Windows.Forms.Button();
            this.grpCh1Pos = new System.Windows.Forms.GroupBox();
            this.txtCh1Scale = new System.Windows.Forms.TextBox();
            this.grpCh1 = new System.Windows.Forms.GroupBox();
            this.grpCh1Scale = new System.Windows.Forms.GroupBox();
            this.wheelCh1Scale = new SteeringWheelCtrl._c279_();
            this.txtCursor = new System.Windows.Forms.TextBox();
            this.grpCh2 = new System.Windows.Forms.GroupBox();
            this.grpCh2Scale = new System.Windows.Forms.GroupBox();
            this.txtCh2Scale = new System.Windows.Forms.TextBox();
            this.wheelCh2Scale = new SteeringWheelCtrl._c279_();
            this.grpCh2Pos = new System.Windows.Forms.GroupBox();
            this.wheelCh2Pos = new SteeringWheelCtrl._c279_();
            this.btnCh2Auto = new System.Windows.Forms.Button();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.colorXY = new LineCtrls.LineEditCtrl();
            this.colorAdd = new LineCtrls.LineEditCtrl();
            this.colorCh2 = new LineCtrls.LineEditCtrl();
            this.colorCh1 = new LineCtrls.LineEditCtrl();
            this.chkInvertCh2 = new System.Windows.Forms.CheckBox();
            this.chkModeAdd = new System.Windows.Forms.CheckBox();
            this.chkModeXY = new System.Windows.Forms.CheckBox();
            this.chkModeCh2 = new System.Windows.Forms.CheckBox();
            this.chkModeCh1 = new System.Windows.Forms.CheckBox();
            this.grpTrigger.SuspendLayout();
            this.grpTriggerLevel.SuspendLayout();
            this.grpTimeScale.SuspendLayout();
            this.grpTimePos.SuspendLayout();
            this.grpHorizontal.SuspendLayout();
            this.grpCh1Pos.SuspendLayout();
            this.grpCh1.SuspendLayout();
            this.grpCh1Scale.SuspendLayout();
            this.grpCh2.SuspendLayout();
            this.grpCh2Scale.SuspendLayout();
            this.grpCh2Pos.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbFalling
            // 
            this.rbFalling.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbFalling.Image = Properties.Resources.falling;
            this.rbFalling.Location = new System.Drawing.Point(51, 42);
            this.rbFalling.Name = "rbFalling";
            this.rbFalling.Size = new System.Drawing.Size(42, 24);
            this.rbFalling.TabIndex = 2;
            this.rbFalling.UseVisualStyleBackColor = true;
            this.rbFalling.CheckedChanged += new System.EventHandler(this.rbEdge_CheckedChanged);
            // 
            // rbRising
            // 
            this.rbRising.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRising.Checked = true;
            this.rbRising.Image = Properties.Resources.rising;
            this.rbRising.Location = new System.Drawing.Point(6, 42);
            this.rbRising.Name = "rbRising";
            this.rbRising.Size = new System.Drawing.Size(42, 24);
            this.rbRising.TabIndex = 1;
            this.rbRising.TabStop = true;
            this.rbRising.UseVisualStyleBackColor = true;
            this.rbRising.CheckedChanged += new System.EventHandler(this.rbEdge_CheckedChanged);
            // 
            // grpTrigger
            // 
            this.grpTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpTrigger.Controls.Add(this.chkTriggerCh2);
            this.grpTrigger.Controls.Add(this.rbFalling);
            this.grpTrigger.Controls.Add(this.rbRising);
            this.grpTrigger.Controls.Add(this.grpTriggerLevel);
            this.grpTrigger.Controls.Add(this.pnlTriggerState);
            this.grpTrigger.Controls.Add(this.btnTriggerAuto);
            this.grpTrigger.Controls.Add(this.chkTriggerCh1);
            this.grpTrigger.Location = new System.Drawing.Point(438, 322);
            this.grpTrigger.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.Size = new System.Drawing.Size(99, 260);
            this.grpTrigger.TabIndex = 8;
            this.grpTrigger.TabStop = false;
            this.grpTrigger.Text = "Trigger";
            // 
            // chkTriggerCh2
            // 
            this.chkTriggerCh2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTriggerCh2.AutoSize = true;
            this.chkTriggerCh2.Location = new System.Drawing.Point(55, 73);
            this.chkTriggerCh2.Name = "chkTriggerCh2";
            this.chkTriggerCh2.Size = new System.Drawing.Size(38, 23);
            this.chkTriggerCh2.TabIndex = 4;
            this.chkTriggerCh2.Text = "CH2";
            this.chkTriggerCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTriggerCh2.UseVisualStyleBackColor = true;
            this.chkTriggerCh2.CheckedChanged += new System.EventHandler(this.chkTriggerCh2_CheckedChanged);
            // 
            // grpTriggerLevel
            // 
            this.grpTriggerLevel.Controls.Add(this.txtTriggerLevel);
            this.grpTriggerLevel.Controls.Add(this.wheelTriggerLevel);
            this.grpTriggerLevel.Location = new System.Drawing.Point(6, 102);
            this.grpTriggerLevel.Name = "grpTriggerLevel";
            this.grpTriggerLevel.Size = new System.Drawing.Size(87, 123);
            this.grpTriggerLevel.TabIndex = 5;
            this.grpTriggerLevel.TabStop = false;
            this.grpTriggerLevel.Text = "Level";
            // 
            // txtTriggerLevel
            // 
            this.txtTriggerLevel.Location = new System.Drawing.Point(6, 19);
            this.txtTriggerLevel.Name = "txtTriggerLevel";
            this.txtTriggerLevel.ReadOnly = true;
            this.txtTriggerLevel.Size = new System.Drawing.Size(75, 20);
            this.txtTriggerLevel.TabIndex = 0;
            this.txtTriggerLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // wheelTriggerLevel
            // 
            this.wheelTriggerLevel._f43cc_ = false;
            this.wheelTriggerLevel.Debug = false;
            this.wheelTriggerLevel._f43cd_ = false;
            this.wheelTriggerLevel._f43ca_ = System.Drawing.Color.Black;
            this.wheelTriggerLevel.Location = new System.Drawing.Point(8, 47);
            this.wheelTriggerLevel.Maximum = 1000D;
            this.wheelTriggerLevel.Minimum = -1000D;
            this.wheelTriggerLevel.Name = "wheelTriggerLevel";
            this.wheelTriggerLevel.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelTriggerLevel._f43cb_ = 0D;
            this.wheelTriggerLevel.Size = new System.Drawing.Size(70, 70);
            this.wheelTriggerLevel.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelTriggerLevel.TabIndex = 1;
            this.wheelTriggerLevel.Value = 0D;
            this.wheelTriggerLevel._f43ce_ = 0D;
            this.wheelTriggerLevel.ValueChanged += new System.EventHandler(this.wheelTriggerLevel_ValueChanged);
            // 
            // pnlTriggerState
            // 
            this.pnlTriggerState.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTriggerState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTriggerState.Location = new System.Drawing.Point(38, 19);
            this.pnlTriggerState.Name = "pnlTriggerState";
            this.pnlTriggerState.Size = new System.Drawing.Size(34, 17);
            this.pnlTriggerState.TabIndex = 0;
            // 
            // btnTriggerAuto
            // 
            this.btnTriggerAuto.Location = new System.Drawing.Point(6, 231);
            this.btnTriggerAuto.Name = "btnTriggerAuto";
            this.btnTriggerAuto.Size = new System.Drawing.Size(87, 23);
            this.btnTriggerAuto.TabIndex = 6;
            this.btnTriggerAuto.Text = "Auto Adjust";
            this.btnTriggerAuto.UseVisualStyleBackColor = true;
            this.btnTriggerAuto.Click += new System.EventHandler(this.btnTriggerAuto_Click);
            // 
            // chkTriggerCh1
            // 
            this.chkTriggerCh1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkTriggerCh1.AutoSize = true;
            this.chkTriggerCh1.Checked = true;
            this.chkTriggerCh1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTriggerCh1.Location = new System.Drawing.Point(6, 72);
            this.chkTriggerCh1.Name = "chkTriggerCh1";
            this.chkTriggerCh1.Size = new System.Drawing.Size(38, 23);
            this.chkTriggerCh1.TabIndex = 3;
            this.chkTriggerCh1.Text = "CH1";
            this.chkTriggerCh1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkTriggerCh1.UseVisualStyleBackColor = true;
            this.chkTriggerCh1.CheckedChanged += new System.EventHandler(this.chkTriggerCh1_CheckedChanged);
            // 
            // screen
            // 
            this.screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.screen.BackColor = System.Drawing.Color.Black;
            this.screen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.screen.Cursor = System.Windows.Forms.Cursors.Cross;
            this.screen.ForeColor = System.Drawing.Color.White;
            this.screen.Location = new System.Drawing.Point(9, 12);
            this.screen.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.screen.Name = "screen";
            this.screen.Size = new System.Drawing.Size(528, 258);
            this.screen.TabIndex = 0;
            this.screen.Paint += new System.Windows.Forms.PaintEventHandler(this.screen_Paint);
            this.screen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.screen_MouseDown);
            this.screen.MouseLeave += new System.EventHandler(this.screen_MouseLeave);
            this.screen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.screen_MouseMove);
            this.screen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.screen_MouseUp);
            this.screen.Resize += new System.EventHandler(this.screen_Resize);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timeAxis
            // 
            this.timeAxis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeAxis.BackColor = System.Drawing.Color.Black;
            this.timeAxis.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.timeAxis.Location = new System.Drawing.Point(9, 270);
            this.timeAxis.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.timeAxis.Name = "timeAxis";
            this.timeAxis.Size = new System.Drawing.Size(528, 20);
            this.timeAxis.TabIndex = 1;
            this.timeAxis.Paint += new System.Windows.Forms.PaintEventHandler(this.timeAxis_Paint);
            // 
            // chkShowPanel
            // 
            this.chkShowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowPanel.AutoSize = true;
            this.chkShowPanel.Checked = true;
            this.chkShowPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowPanel.Location = new System.Drawing.Point(9, 299);
            this.chkShowPanel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.chkShowPanel.Name = "chkShowPanel";
            this.chkShowPanel.Size = new System.Drawing.Size(151, 17);
            this.chkShowPanel.TabIndex = 2;
            this.chkShowPanel.Text = "~OptionShowControlPanel";
            this.chkShowPanel.UseVisualStyleBackColor = true;
            this.chkShowPanel.CheckedChanged += new System.EventHandler(this.chkShowPanel_CheckedChanged);
            // 
            // btnCh1Auto
            // 
            this.btnCh1Auto.Location = new System.Drawing.Point(6, 231);
            this.btnCh1Auto.Name = "btnCh1Auto";
            this.btnCh1Auto.Size = new System.Drawing.Size(87, 23);
            this.btnCh1Auto.TabIndex = 2;
            this.btnCh1Auto.Text = "Auto Adjust";
            this.btnCh1Auto.UseVisualStyleBackColor = true;
            this.btnCh1Auto.Click += new System.EventHandler(this.btnCh1Auto_Click);
            // 
            // wheelCh1Pos
            // 
            this.wheelCh1Pos._f43cc_ = false;
            this.wheelCh1Pos.Debug = false;
            this.wheelCh1Pos._f43cd_ = false;
            this.wheelCh1Pos._f43ca_ = System.Drawing.Color.Black;
            this.wheelCh1Pos.Location = new System.Drawing.Point(13, 14);
            this.wheelCh1Pos.Maximum = 1000D;
            this.wheelCh1Pos.Minimum = -1000D;
            this.wheelCh1Pos.Name = "wheelCh1Pos";
            this.wheelCh1Pos.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelCh1Pos._f43cb_ = 0D;
            this.wheelCh1Pos.Size = new System.Drawing.Size(60, 60);
            this.wheelCh1Pos.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelCh1Pos.TabIndex = 0;
            this.wheelCh1Pos.Value = 0D;
            this.wheelCh1Pos._f43ce_ = 0D;
            this.wheelCh1Pos.ValueChanged += new System.EventHandler(this.wheelCh1Pos_ValueChanged);
            // 
            // txtTimeScale
            // 
            this.txtTimeScale.Location = new System.Drawing.Point(7, 19);
            this.txtTimeScale.Name = "txtTimeScale";
            this.txtTimeScale.ReadOnly = true;
            this.txtTimeScale.Size = new System.Drawing.Size(73, 20);
            this.txtTimeScale.TabIndex = 0;
            this.txtTimeScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpTimeScale
            // 
            this.grpTimeScale.Controls.Add(this.txtTimeScale);
            this.grpTimeScale.Controls.Add(this.wheelTimeScale);
            this.grpTimeScale.Location = new System.Drawing.Point(6, 102);
            this.grpTimeScale.Name = "grpTimeScale";
            this.grpTimeScale.Size = new System.Drawing.Size(87, 123);
            this.grpTimeScale.TabIndex = 1;
            this.grpTimeScale.TabStop = false;
            this.grpTimeScale.Text = "Scale";
            // 
            // wheelTimeScale
            // 
            this.wheelTimeScale._f43cc_ = false;
            this.wheelTimeScale.Debug = false;
            this.wheelTimeScale._f43cd_ = false;
            this.wheelTimeScale._f43ca_ = System.Drawing.Color.Black;
            this.wheelTimeScale.Location = new System.Drawing.Point(8, 47);
            this.wheelTimeScale.Maximum = 50D;
            this.wheelTimeScale.Minimum = 0D;
            this.wheelTimeScale.Name = "wheelTimeScale";
            this.wheelTimeScale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelTimeScale._f43cb_ = 0D;
            this.wheelTimeScale.Size = new System.Drawing.Size(70, 70);
            this.wheelTimeScale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelTimeScale.TabIndex = 1;
            this.wheelTimeScale.Value = 0D;
            this.wheelTimeScale._f43ce_ = 0D;
            this.wheelTimeScale.ValueChanged += new System.EventHandler(this.wheelTimeScale_ValueChanged);
            // 
            // grpTimePos
            // 
            this.grpTimePos.Controls.Add(this.wheelTimePos);
            this.grpTimePos.Location = new System.Drawing.Point(6, 19);
            this.grpTimePos.Name = "grpTimePos";
            this.grpTimePos.Size = new System.Drawing.Size(87, 77);
            this.grpTimePos.TabIndex = 0;
            this.grpTimePos.TabStop = false;
            this.grpTimePos.Text = "Position";
            // 
            // wheelTimePos
            // 
            this.wheelTimePos._f43cc_ = false;
            this.wheelTimePos.Debug = false;
            this.wheelTimePos._f43cd_ = false;
            this.wheelTimePos._f43ca_ = System.Drawing.Color.Black;
            this.wheelTimePos.Location = new System.Drawing.Point(13, 14);
            this.wheelTimePos.Maximum = 1000D;
            this.wheelTimePos.Minimum = -1000D;
            this.wheelTimePos.Name = "wheelTimePos";
            this.wheelTimePos.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelTimePos._f43cb_ = 0D;
            this.wheelTimePos.Size = new System.Drawing.Size(60, 60);
            this.wheelTimePos.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelTimePos.TabIndex = 0;
            this.wheelTimePos.Value = 0D;
            this.wheelTimePos._f43ce_ = 0D;
            this.wheelTimePos.ValueChanged += new System.EventHandler(this.wheelTimePos_ValueChanged);
            // 
            // grpHorizontal
            // 
            this.grpHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpHorizontal.Controls.Add(this.grpTimeScale);
            this.grpHorizontal.Controls.Add(this.btnHorizontalAuto);
            this.grpHorizontal.Controls.Add(this.grpTimePos);
            this.grpHorizontal.Location = new System.Drawing.Point(114, 322);
            this.grpHorizontal.Name = "grpHorizontal";
            this.grpHorizontal.Size = new System.Drawing.Size(99, 260);
            this.grpHorizontal.TabIndex = 5;
            this.grpHorizontal.TabStop = false;
            this.grpHorizontal.Text = "Horizontal";
            // 
            // btnHorizontalAuto
            // 
            this.btnHorizontalAuto.Location = new System.Drawing.Point(6, 231);
            this.btnHorizontalAuto.Name = "btnHorizontalAuto";
            this.btnHorizontalAuto.Size = new System.Drawing.Size(87, 23);
            this.btnHorizontalAuto.TabIndex = 2;
            this.btnHorizontalAuto.Text = "Auto Adjust";
            this.btnHorizontalAuto.UseVisualStyleBackColor = true;
            this.btnHorizontalAuto.Click += new System.EventHandler(this.btnHorizontalAuto_Click);
            // 
            // grpCh1Pos
            // 
            this.grpCh1Pos.Controls.Add(this.wheelCh1Pos);
            this.grpCh1Pos.Location = new System.Drawing.Point(6, 19);
            this.grpCh1Pos.Name = "grpCh1Pos";
            this.grpCh1Pos.Size = new System.Drawing.Size(87, 77);
            this.grpCh1Pos.TabIndex = 0;
            this.grpCh1Pos.TabStop = false;
            this.grpCh1Pos.Text = "Position";
            // 
            // txtCh1Scale
            // 
            this.txtCh1Scale.Location = new System.Drawing.Point(7, 19);
            this.txtCh1Scale.Name = "txtCh1Scale";
            this.txtCh1Scale.ReadOnly = true;
            this.txtCh1Scale.Size = new System.Drawing.Size(73, 20);
            this.txtCh1Scale.TabIndex = 0;
            this.txtCh1Scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpCh1
            // 
            this.grpCh1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpCh1.Controls.Add(this.grpCh1Scale);
            this.grpCh1.Controls.Add(this.grpCh1Pos);
            this.grpCh1.Controls.Add(this.btnCh1Auto);
            this.grpCh1.Location = new System.Drawing.Point(9, 322);
            this.grpCh1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.grpCh1.Name = "grpCh1";
            this.grpCh1.Size = new System.Drawing.Size(99, 260);
            this.grpCh1.TabIndex = 4;
            this.grpCh1.TabStop = false;
            this.grpCh1.Text = "CH1 Vertical";
            // 
            // grpCh1Scale
            // 
            this.grpCh1Scale.Controls.Add(this.txtCh1Scale);
            this.grpCh1Scale.Controls.Add(this.wheelCh1Scale);
            this.grpCh1Scale.Location = new System.Drawing.Point(6, 102);
            this.grpCh1Scale.Name = "grpCh1Scale";
            this.grpCh1Scale.Size = new System.Drawing.Size(87, 123);
            this.grpCh1Scale.TabIndex = 1;
            this.grpCh1Scale.TabStop = false;
            this.grpCh1Scale.Text = "Scale";
            // 
            // wheelCh1Scale
            // 
            this.wheelCh1Scale._f43cc_ = false;
            this.wheelCh1Scale.Debug = false;
            this.wheelCh1Scale._f43cd_ = false;
            this.wheelCh1Scale._f43ca_ = System.Drawing.Color.Black;
            this.wheelCh1Scale.Location = new System.Drawing.Point(8, 47);
            this.wheelCh1Scale.Maximum = 1000D;
            this.wheelCh1Scale.Minimum = 1D;
            this.wheelCh1Scale.Name = "wheelCh1Scale";
            this.wheelCh1Scale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelCh1Scale._f43cb_ = 0D;
            this.wheelCh1Scale.Size = new System.Drawing.Size(70, 70);
            this.wheelCh1Scale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelCh1Scale.TabIndex = 1;
            this.wheelCh1Scale.Value = 1D;
            this.wheelCh1Scale._f43ce_ = 0D;
            this.wheelCh1Scale.ValueChanged += new System.EventHandler(this.wheelCh1Scale_ValueChanged);
            // 
            // txtCursor
            // 
            this.txtCursor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCursor.Location = new System.Drawing.Point(342, 296);
            this.txtCursor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtCursor.Name = "txtCursor";
            this.txtCursor.ReadOnly = true;
            this.txtCursor.Size = new System.Drawing.Size(195, 20);
            this.txtCursor.TabIndex = 3;
            this.txtCursor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpCh2
            // 
            this.grpCh2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpCh2.Controls.Add(this.grpCh2Scale);
            this.grpCh2.Controls.Add(this.grpCh2Pos);
            this.grpCh2.Controls.Add(this.btnCh2Auto);
            this.grpCh2.Location = new System.Drawing.Point(216, 322);
            this.grpCh2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.grpCh2.Name = "grpCh2";
            this.grpCh2.Size = new System.Drawing.Size(99, 260);
            this.grpCh2.TabIndex = 6;
            this.grpCh2.TabStop = false;
            this.grpCh2.Text = "CH2 Vertical";
            // 
            // grpCh2Scale
            // 
            this.grpCh2Scale.Controls.Add(this.txtCh2Scale);
            this.grpCh2Scale.Controls.Add(this.wheelCh2Scale);
            this.grpCh2Scale.Location = new System.Drawing.Point(6, 102);
            this.grpCh2Scale.Name = "grpCh2Scale";
            this.grpCh2Scale.Size = new System.Drawing.Size(87, 123);
            this.grpCh2Scale.TabIndex = 1;
            this.grpCh2Scale.TabStop = false;
            this.grpCh2Scale.Text = "Scale";
            // 
            // txtCh2Scale
            // 
            this.txtCh2Scale.Location = new System.Drawing.Point(7, 19);
            this.txtCh2Scale.Name = "txtCh2Scale";
            this.txtCh2Scale.ReadOnly = true;
            this.txtCh2Scale.Size = new System.Drawing.Size(73, 20);
            this.txtCh2Scale.TabIndex = 0;
            this.txtCh2Scale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // wheelCh2Scale
            // 
            this.wheelCh2Scale._f43cc_ = false;
            this.wheelCh2Scale.Debug = false;
            this.wheelCh2Scale._f43cd_ = false;
            this.wheelCh2Scale._f43ca_ = System.Drawing.Color.Black;
            this.wheelCh2Scale.Location = new System.Drawing.Point(8, 47);
            this.wheelCh2Scale.Maximum = 1000D;
            this.wheelCh2Scale.Minimum = 1D;
            this.wheelCh2Scale.Name = "wheelCh2Scale";
            this.wheelCh2Scale.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelCh2Scale._f43cb_ = 0D;
            this.wheelCh2Scale.Size = new System.Drawing.Size(70, 70);
            this.wheelCh2Scale.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelCh2Scale.TabIndex = 1;
            this.wheelCh2Scale.Value = 1D;
            this.wheelCh2Scale._f43ce_ = 0D;
            this.wheelCh2Scale.ValueChanged += new System.EventHandler(this.wheelCh2Scale_ValueChanged);
            // 
            // grpCh2Pos
            // 
            this.grpCh2Pos.Controls.Add(this.wheelCh2Pos);
            this.grpCh2Pos.Location = new System.Drawing.Point(6, 19);
            this.grpCh2Pos.Name = "grpCh2Pos";
            this.grpCh2Pos.Size = new System.Drawing.Size(87, 77);
            this.grpCh2Pos.TabIndex = 0;
            this.grpCh2Pos.TabStop = false;
            this.grpCh2Pos.Text = "Position";
            // 
            // wheelCh2Pos
            // 
            this.wheelCh2Pos._f43cc_ = false;
            this.wheelCh2Pos.Debug = false;
            this.wheelCh2Pos._f43cd_ = false;
            this.wheelCh2Pos._f43ca_ = System.Drawing.Color.Black;
            this.wheelCh2Pos.Location = new System.Drawing.Point(13, 14);
            this.wheelCh2Pos.Maximum = 1000D;
            this.wheelCh2Pos.Minimum = -1000D;
            this.wheelCh2Pos.Name = "wheelCh2Pos";
            this.wheelCh2Pos.Orientation = SteeringWheelCtrl._c279_._f43bf_.Clockwise;
            this.wheelCh2Pos._f43cb_ = 0D;
            this.wheelCh2Pos.Size = new System.Drawing.Size(60, 60);
            this.wheelCh2Pos.Style = SteeringWheelCtrl._c279_._f2de1_._e1f5_;
            this.wheelCh2Pos.TabIndex = 0;
            this.wheelCh2Pos.Value = 0D;
            this.wheelCh2Pos._f43ce_ = 0D;
            this.wheelCh2Pos.ValueChanged += new System.EventHandler(this.wheelCh2Pos_ValueChanged);
            // 
            // btnCh2Auto
            // 
            this.btnCh2Auto.Location = new System.Drawing.Point(6, 231);
            this.btnCh2Auto.Name = "btnCh2Auto";
            this.btnCh2Auto.Size = new System.Drawing.Size(87, 23);
            this.btnCh2Auto.TabIndex = 2;
            this.btnCh2Auto.Text = "Auto Adjust";
            this.btnCh2Auto.UseVisualStyleBackColor = true;
            this.btnCh2Auto.Click += new System.EventHandler(this.btnCh2Auto_Click);
            // 
            // grpMode
            // 
            this.grpMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpMode.Controls.Add(this.colorXY);
            this.grpMode.Controls.Add(this.colorAdd);
            this.grpMode.Controls.Add(this.colorCh2);
            this.grpMode.Controls.Add(this.colorCh1);
            this.grpMode.Controls.Add(this.chkInvertCh2);
            this.grpMode.Controls.Add(this.chkModeAdd);
            this.grpMode.Controls.Add(this.chkModeXY);
            this.grpMode.Controls.Add(this.chkModeCh2);
            this.grpMode.Controls.Add(this.chkModeCh1);
            this.grpMode.Location = new System.Drawing.Point(321, 322);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(111, 174);
            this.grpMode.TabIndex = 7;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "Mode";
            // 
            // colorXY
            // 
            this.colorXY.color = System.Drawing.Color.White;
            this.colorXY.Location = new System.Drawing.Point(68, 111);
            this.colorXY.Name = "colorXY";
            this.colorXY.Size = new System.Drawing.Size(37, 21);
            this.colorXY.TabIndex = 7;
            // 
            // colorAdd
            // 
            this.colorAdd.color = System.Drawing.Color.White;
            this.colorAdd.Location = new System.Drawing.Point(68, 81);
            this.colorAdd.Name = "colorAdd";
            this.colorAdd.Size = new System.Drawing.Size(37, 21);
            this.colorAdd.TabIndex = 5;
            // 
            // colorCh2
            // 
            this.colorCh2.color = System.Drawing.Color.White;
            this.colorCh2.Location = new System.Drawing.Point(68, 51);
            this.colorCh2.Name = "colorCh2";
            this.colorCh2.Size = new System.Drawing.Size(37, 21);
            this.colorCh2.TabIndex = 3;
            // 
            // colorCh1
            // 
            this.colorCh1.color = System.Drawing.Color.White;
            this.colorCh1.Location = new System.Drawing.Point(68, 21);
            this.colorCh1.Name = "colorCh1";
            this.colorCh1.Size = new System.Drawing.Size(37, 21);
            this.colorCh1.TabIndex = 1;
            // 
            // chkInvertCh2
            // 
            this.chkInvertCh2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkInvertCh2.Location = new System.Drawing.Point(6, 145);
            this.chkInvertCh2.Name = "chkInvertCh2";
            this.chkInvertCh2.Size = new System.Drawing.Size(99, 23);
            this.chkInvertCh2.TabIndex = 8;
            this.chkInvertCh2.Text = "CH2 Invert";
            this.chkInvertCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkInvertCh2.UseVisualStyleBackColor = true;
            this.chkInvertCh2.CheckedChanged += new System.EventHandler(this.chkInvertCh2_CheckedChanged);
            // 
            // chkModeAdd
            // 
            this.chkModeAdd.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkModeAdd.Location = new System.Drawing.Point(6, 79);
            this.chkModeAdd.Name = "chkModeAdd";
            this.chkModeAdd.Size = new System.Drawing.Size(56, 24);
            this.chkModeAdd.TabIndex = 4;
            this.chkModeAdd.Text = "ADD";
            this.chkModeAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkModeAdd.UseVisualStyleBackColor = true;
            this.chkModeAdd.CheckedChanged += new System.EventHandler(this.chkModeAdd_CheckedChanged);
            // 
            // chkModeXY
            // 
            this.chkModeXY.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkModeXY.Location = new System.Drawing.Point(6, 109);
            this.chkModeXY.Name = "chkModeXY";
            this.chkModeXY.Size = new System.Drawing.Size(56, 24);
            this.chkModeXY.TabIndex = 6;
            this.chkModeXY.Text = "XY";
            this.chkModeXY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkModeXY.UseVisualStyleBackColor = true;
            this.chkModeXY.CheckedChanged += new System.EventHandler(this.chkModeXY_CheckedChanged);
            // 
            // chkModeCh2
            // 
            this.chkModeCh2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkModeCh2.Location = new System.Drawing.Point(6, 49);
            this.chkModeCh2.Name = "chkModeCh2";
            this.chkModeCh2.Size = new System.Drawing.Size(56, 24);
            this.chkModeCh2.TabIndex = 2;
            this.chkModeCh2.Text = "CH2";
            this.chkModeCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkModeCh2.UseVisualStyleBackColor = true;
            this.chkModeCh2.CheckedChanged += new System.EventHandler(this.chkModeCh2_CheckedChanged);
            // 
            // chkModeCh1
            // 
            this.chkModeCh1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkModeCh1.Checked = true;
            this.chkModeCh1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkModeCh1.Location = new System.Drawing.Point(6, 19);
            this.chkModeCh1.Name = "chkModeCh1";
            this.chkModeCh1.Size = new System.Drawing.Size(56, 24);
            this.chkModeCh1.TabIndex = 0;
            this.chkModeCh1.Text = "CH1";
            this.chkModeCh1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkModeCh1.UseVisualStyleBackColor = true;
            this.chkModeCh1.CheckedChanged += new System.EventHandler(this.chkModeCh1_CheckedChanged);
            // 
            // Oscilloscope2ChPopUpDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 594);
            this.Controls.Add(this.grpMode);
            this.Controls.Add(this.grpCh2);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.screen);
            this.Controls.Add(this.timeAxis);
            this.Controls.Add(this.chkShowPanel);
            this.Controls.Add(this.grpHorizontal);
            this.Controls.Add(this.grpCh1);
            this.Controls.Add(this.txtCursor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(562, 450);
            this.Name = "Oscilloscope2ChPopUpDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Oscilloscope2ChPopUpDlg";
            this.Deactivate += new System.EventHandler(this.Oscilloscope2ChPopUpDlg_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Oscilloscope2ChPopUpDlg_FormClosed);
            this.Load += new System.EventHandler(this.Oscilloscope2ChPopUpDlg_Load);
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            this.grpTriggerLevel.ResumeLayout(false);
            this.grpTriggerLevel.PerformLayout();
            this.grpTimeScale.ResumeLayout(false);
            this.grpTimeScale.PerformLayout();
            this.grpTimePos.ResumeLayout(false);
            this.grpHorizontal.ResumeLayout(false);
            this.grpCh1Pos.ResumeLayout(false);
            this.grpCh1.ResumeLayout(false);
            this.grpCh1Scale.ResumeLayout(false);
            this.grpCh1Scale.PerformLayout();
            this.grpCh2.ResumeLayout(false);
            this.grpCh2Scale.ResumeLayout(false);
            this.grpCh2Scale.PerformLayout();
            this.grpCh2Pos.ResumeLayout(false);
            this.grpMode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbFalling;
        private System.Windows.Forms.RadioButton rbRising;
        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.GroupBox grpTriggerLevel;
        private System.Windows.Forms.TextBox txtTriggerLevel;
        private SteeringWheelCtrl._c279_ wheelTriggerLevel;
        private System.Windows.Forms.Panel pnlTriggerState;
        private System.Windows.Forms.Button btnTriggerAuto;
        private System.Windows.Forms.CheckBox chkTriggerCh1;
        private _c20_._c15_ screen;
        private System.Windows.Forms.Timer timer;
        private _c20_._c15_ timeAxis;
        private System.Windows.Forms.CheckBox chkShowPanel;
        private System.Windows.Forms.Button btnCh1Auto;
        private SteeringWheelCtrl._c279_ wheelCh1Pos;
        private System.Windows.Forms.TextBox txtTimeScale;
        private System.Windows.Forms.GroupBox grpTimeScale;
        private SteeringWheelCtrl._c279_ wheelTimeScale;
        private System.Windows.Forms.GroupBox grpTimePos;
        private SteeringWheelCtrl._c279_ wheelTimePos;
        private System.Windows.Forms.GroupBox grpHorizontal;
        private System.Windows.Forms.Button btnHorizontalAuto;
        private System.Windows.Forms.GroupBox grpCh1Pos;
        private System.Windows.Forms.TextBox txtCh1Scale;
        private System.Windows.Forms.GroupBox grpCh1;
        private System.Windows.Forms.GroupBox grpCh1Scale;
        private SteeringWheelCtrl._c279_ wheelCh1Scale;
        private System.Windows.Forms.TextBox txtCursor;
        private System.Windows.Forms.GroupBox grpCh2;
        private System.Windows.Forms.GroupBox grpCh2Scale;
        private System.Windows.Forms.TextBox txtCh2Scale;
        private SteeringWheelCtrl._c279_ wheelCh2Scale;
        private System.Windows.Forms.GroupBox grpCh2Pos;
        private SteeringWheelCtrl._c279_ wheelCh2Pos;
        private System.Windows.Forms.Button btnCh2Auto;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.CheckBox chkTriggerCh2;
        private System.Windows.Forms.CheckBox chkInvertCh2;
        private System.Windows.Forms.CheckBox chkModeXY;
        private System.Windows.Forms.CheckBox chkModeCh2;
        private System.Windows.Forms.CheckBox chkModeCh1;
        private System.Windows.Forms.CheckBox chkModeAdd;
        private LineCtrls.LineEditCtrl colorCh1;
        private LineCtrls.LineEditCtrl colorXY;
        private LineCtrls.LineEditCtrl colorAdd;
        private LineCtrls.LineEditCtrl colorCh2;
    }
}
