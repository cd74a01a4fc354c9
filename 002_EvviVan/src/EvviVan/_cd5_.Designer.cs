namespace EvviVan
{
    partial class _cd5_
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelIntervalEnd = new System.Windows.Forms.Label();
            this.labelEndSeconds = new System.Windows.Forms.Label();
            this.mEnd = new System.Windows.Forms.TextBox();
            this.labelIntervalStart = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mStart = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mScroll = new System.Windows.Forms.TextBox();
            this.rbFixedInterval = new System.Windows.Forms.RadioButton();
            this.rbAutomatic = new System.Windows.Forms.RadioButton();
            this.rbAdjust = new System.Windows.Forms.RadioButton();
            this.groupColumns = new System.Windows.Forms.GroupBox();
            this.checkValue = new System.Windows.Forms.CheckBox();
            this.checkID = new System.Windows.Forms.CheckBox();
            this.checkDescription = new System.Windows.Forms.CheckBox();
            this.groupLogFile = new System.Windows.Forms.GroupBox();
            this.labelResolutionSeconds = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textLogFile = new System.Windows.Forms.TextBox();
            this.mResolution = new System.Windows.Forms.TextBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.diagramColor = new LineCtrls._c200_();
            this.checkFillArea = new System.Windows.Forms.CheckBox();
            this.comboLayer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this._f29_ = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.StateView = new System.Windows.Forms.TreeView();
            this.AddStateButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonFindTarget = new System.Windows.Forms.Button();
            this.DeleteStateButton = new System.Windows.Forms.Button();
            this.StateColor = new LineCtrls._c200_();
            this.StateThickness = new LineCtrls._c203_();
            this.StyleControl = new LineCtrls.LineStyleControl();
            this.checkRegionalDecimal = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupColumns.SuspendLayout();
            this.groupLogFile.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelIntervalEnd);
            this.groupBox1.Controls.Add(this.labelEndSeconds);
            this.groupBox1.Controls.Add(this.mEnd);
            this.groupBox1.Controls.Add(this.labelIntervalStart);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.mStart);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.mScroll);
            this.groupBox1.Controls.Add(this.rbFixedInterval);
            this.groupBox1.Controls.Add(this.rbAutomatic);
            this.groupBox1.Controls.Add(this.rbAdjust);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 173);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~LabelDisplayInterval";
            // 
            // labelIntervalEnd
            // 
            this.labelIntervalEnd.AutoSize = true;
            this.labelIntervalEnd.Location = new System.Drawing.Point(20, 144);
            this.labelIntervalEnd.Name = "labelIntervalEnd";
            this.labelIntervalEnd.Size = new System.Drawing.Size(94, 13);
            this.labelIntervalEnd.TabIndex = 8;
            this.labelIntervalEnd.Text = "~LabelIntervalEnd";
            // 
            // labelEndSeconds
            // 
            this.labelEndSeconds.AutoSize = true;
            this.labelEndSeconds.Location = new System.Drawing.Point(170, 143);
            this.labelEndSeconds.Name = "labelEndSeconds";
            this.labelEndSeconds.Size = new System.Drawing.Size(82, 13);
            this.labelEndSeconds.TabIndex = 10;
            this.labelEndSeconds.Text = "~LabelSeconds";
            // 
            // mEnd
            // 
            this.mEnd.Location = new System.Drawing.Point(105, 140);
            this.mEnd.Name = "mEnd";
            this.mEnd.Size = new System.Drawing.Size(59, 20);
            this.mEnd.TabIndex = 9;
            this.mEnd.TextChanged += new System.EventHandler(this.SomeNumber_Changed);
            // 
            // labelIntervalStart
            // 
            this.labelIntervalStart.AutoSize = true;
            this.labelIntervalStart.Location = new System.Drawing.Point(20, 117);
            this.labelIntervalStart.Name = "labelIntervalStart";
            this.labelIntervalStart.Size = new System.Drawing.Size(97, 13);
            this.labelIntervalStart.TabIndex = 5;
            this.labelIntervalStart.Text = "~LabelIntervalStart";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(170, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "~LabelSeconds";
            // 
            // mStart
            // 
            this.mStart.Location = new System.Drawing.Point(105, 114);
            this.mStart.Name = "mStart";
            this.mStart.Size = new System.Drawing.Size(59, 20);
            this.mStart.TabIndex = 6;
            this.mStart.TextChanged += new System.EventHandler(this.SomeNumber_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(97, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "~LabelSeconds";
            // 
            // mScroll
            // 
            this.mScroll.Location = new System.Drawing.Point(32, 65);
            this.mScroll.Name = "mScroll";
            this.mScroll.Size = new System.Drawing.Size(59, 20);
            this.mScroll.TabIndex = 2;
            this.mScroll.TextChanged += new System.EventHandler(this.SomeNumber_Changed);
            // 
            // rbFixedInterval
            // 
            this.rbFixedInterval.AutoSize = true;
            this.rbFixedInterval.Location = new System.Drawing.Point(6, 91);
            this.rbFixedInterval.Name = "rbFixedInterval";
            this.rbFixedInterval.Size = new System.Drawing.Size(123, 17);
            this.rbFixedInterval.TabIndex = 4;
            this.rbFixedInterval.TabStop = true;
            this.rbFixedInterval.Text = "~OptionFixedInterval";
            this.rbFixedInterval.UseVisualStyleBackColor = true;
            this.rbFixedInterval.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // rbAutomatic
            // 
            this.rbAutomatic.AutoSize = true;
            this.rbAutomatic.Location = new System.Drawing.Point(6, 42);
            this.rbAutomatic.Name = "rbAutomatic";
            this.rbAutomatic.Size = new System.Drawing.Size(186, 17);
            this.rbAutomatic.TabIndex = 1;
            this.rbAutomatic.TabStop = true;
            this.rbAutomatic.Text = "~OptionScrollIntervalAutomatically";
            this.rbAutomatic.UseVisualStyleBackColor = true;
            this.rbAutomatic.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // rbAdjust
            // 
            this.rbAdjust.AutoSize = true;
            this.rbAdjust.Location = new System.Drawing.Point(6, 19);
            this.rbAdjust.Name = "rbAdjust";
            this.rbAdjust.Size = new System.Drawing.Size(189, 17);
            this.rbAdjust.TabIndex = 0;
            this.rbAdjust.TabStop = true;
            this.rbAdjust.Text = "~OptionAdjustIntervalAutomatically";
            this.rbAdjust.UseVisualStyleBackColor = true;
            this.rbAdjust.CheckedChanged += new System.EventHandler(this.RadioButtons_CheckedChanged);
            // 
            // groupColumns
            // 
            this.groupColumns.Controls.Add(this.checkValue);
            this.groupColumns.Controls.Add(this.checkID);
            this.groupColumns.Controls.Add(this.checkDescription);
            this.groupColumns.Location = new System.Drawing.Point(12, 191);
            this.groupColumns.Name = "groupColumns";
            this.groupColumns.Size = new System.Drawing.Size(308, 93);
            this.groupColumns.TabIndex = 1;
            this.groupColumns.TabStop = false;
            this.groupColumns.Text = "~LabelDiagramColumns";
            // 
            // checkValue
            // 
            this.checkValue.AutoSize = true;
            this.checkValue.Location = new System.Drawing.Point(6, 65);
            this.checkValue.Name = "checkValue";
            this.checkValue.Size = new System.Drawing.Size(125, 17);
            this.checkValue.TabIndex = 2;
            this.checkValue.Text = "~LabelQuantityValue";
            this.checkValue.UseVisualStyleBackColor = true;
            // 
            // checkID
            // 
            this.checkID.AutoSize = true;
            this.checkID.Location = new System.Drawing.Point(6, 42);
            this.checkID.Name = "checkID";
            this.checkID.Size = new System.Drawing.Size(75, 17);
            this.checkID.TabIndex = 1;
            this.checkID.Text = "~ObjectID";
            this.checkID.UseVisualStyleBackColor = true;
            // 
            // checkDescription
            // 
            this.checkDescription.AutoSize = true;
            this.checkDescription.Location = new System.Drawing.Point(6, 19);
            this.checkDescription.Name = "checkDescription";
            this.checkDescription.Size = new System.Drawing.Size(112, 17);
            this.checkDescription.TabIndex = 0;
            this.checkDescription.Text = "~LabelDescription";
            this.checkDescription.UseVisualStyleBackColor = true;
            // 
            // groupLogFile
            // 
            this.groupLogFile.Controls.Add(this.labelResolutionSeconds);
            this.groupLogFile.Controls.Add(this.groupBox3);
            this.groupLogFile.Controls.Add(this.mResolution);
            this.groupLogFile.Controls.Add(this.labelResolution);
            this.groupLogFile.Location = new System.Drawing.Point(12, 290);
            this.groupLogFile.Name = "groupLogFile";
            this.groupLogFile.Size = new System.Drawing.Size(308, 152);
            this.groupLogFile.TabIndex = 2;
            this.groupLogFile.TabStop = false;
            this.groupLogFile.Text = "~LabelLogFile";
            // 
            // labelResolutionSeconds
            // 
            this.labelResolutionSeconds.AutoSize = true;
            this.labelResolutionSeconds.Location = new System.Drawing.Point(218, 129);
            this.labelResolutionSeconds.Name = "labelResolutionSeconds";
            this.labelResolutionSeconds.Size = new System.Drawing.Size(82, 13);
            this.labelResolutionSeconds.TabIndex = 3;
            this.labelResolutionSeconds.Text = "~LabelSeconds";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkRegionalDecimal);
            this.groupBox3.Controls.Add(this.buttonBrowse);
            this.groupBox3.Controls.Add(this.textLogFile);
            this.groupBox3.Location = new System.Drawing.Point(6, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 101);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "~FullFilePath";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(194, 45);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(96, 23);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "~ButtonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonAddStateControl_Click);
            // 
            // textLogFile
            // 
            this.textLogFile.Location = new System.Drawing.Point(6, 19);
            this.textLogFile.Name = "textLogFile";
            this.textLogFile.Size = new System.Drawing.Size(284, 20);
            this.textLogFile.TabIndex = 0;
            this.textLogFile.TextChanged += new System.EventHandler(this.SomeFiles_TextChanged);
            // 
            // mResolution
            // 
            this.mResolution.Location = new System.Drawing.Point(153, 126);
            this.mResolution.Name = "mResolution";
            this.mResolution.Size = new System.Drawing.Size(59, 20);
            this.mResolution.TabIndex = 2;
            this.mResolution.TextChanged += new System.EventHandler(this.SomeNumber_Changed);
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(3, 129);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(157, 13);
            this.labelResolution.TabIndex = 1;
            this.labelResolution.Text = "~LabelOutputIntervalResolution";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.diagramColor);
            this.groupBox4.Controls.Add(this.checkFillArea);
            this.groupBox4.Location = new System.Drawing.Point(326, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(401, 48);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "~LabelColor";
            // 
            // diagramColor
            // 
            this.diagramColor.color = System.Drawing.Color.Black;
            this.diagramColor.Location = new System.Drawing.Point(6, 19);
            this.diagramColor.Name = "diagramColor";
            this.diagramColor.Size = new System.Drawing.Size(128, 21);
            this.diagramColor.TabIndex = 1;
            // 
            // checkFillArea
            // 
            this.checkFillArea.AutoSize = true;
            this.checkFillArea.Location = new System.Drawing.Point(138, 21);
            this.checkFillArea.Name = "checkFillArea";
            this.checkFillArea.Size = new System.Drawing.Size(113, 17);
            this.checkFillArea.TabIndex = 2;
            this.checkFillArea.Text = "~FillAreaWithColor";
            this.checkFillArea.UseVisualStyleBackColor = true;
            // 
            // comboLayer
            // 
            this.comboLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLayer.FormattingEnabled = true;
            this.comboLayer.Location = new System.Drawing.Point(464, 75);
            this.comboLayer.Name = "comboLayer";
            this.comboLayer.Size = new System.Drawing.Size(249, 21);
            this.comboLayer.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(329, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "~LabelLayer";
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(652, 419);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 7;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(556, 419);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 6;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(475, 419);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(394, 419);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // StateView
            // 
            this.StateView.AllowDrop = true;
            this.StateView.CheckBoxes = true;
            this.StateView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.StateView.FullRowSelect = true;
            this.StateView.HideSelection = false;
            this.StateView.Location = new System.Drawing.Point(6, 19);
            this.StateView.Name = "StateView";
            this.StateView.Size = new System.Drawing.Size(255, 271);
            this.StateView.TabIndex = 8;
            this.StateView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.StateView_AfterCheck);
            this.StateView.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.StateView_DrawNode);
            this.StateView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.StateView_ItemDrag);
            this.StateView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.StateView_AfterSelect);
            this.StateView.DragDrop += new System.Windows.Forms.DragEventHandler(this.StateView_DragDrop);
            this.StateView.DragEnter += new System.Windows.Forms.DragEventHandler(this.StateView_DragEnter);
            this.StateView.DragOver += new System.Windows.Forms.DragEventHandler(this.StateView_DragOver);
            // 
            // AddStateButton
            // 
            this.AddStateButton.Location = new System.Drawing.Point(267, 19);
            this.AddStateButton.Name = "AddStateButton";
            this.AddStateButton.Size = new System.Drawing.Size(128, 23);
            this.AddStateButton.TabIndex = 11;
            this.AddStateButton.Text = "~ButtonAdd";
            this.AddStateButton.UseVisualStyleBackColor = true;
            this.AddStateButton.Click += new System.EventHandler(this.AddStateButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonFindTarget);
            this.groupBox2.Controls.Add(this.DeleteStateButton);
            this.groupBox2.Controls.Add(this.StateColor);
            this.groupBox2.Controls.Add(this.StateThickness);
            this.groupBox2.Controls.Add(this.AddStateButton);
            this.groupBox2.Controls.Add(this.StyleControl);
            this.groupBox2.Controls.Add(this.StateView);
            this.groupBox2.Location = new System.Drawing.Point(326, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(401, 306);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "~LabelQuantityValues";
            // 
            // buttonFindTarget
            // 
            this.buttonFindTarget.Location = new System.Drawing.Point(267, 77);
            this.buttonFindTarget.Name = "buttonFindTarget";
            this.buttonFindTarget.Size = new System.Drawing.Size(128, 23);
            this.buttonFindTarget.TabIndex = 13;
            this.buttonFindTarget.Text = "~ButtonFindTarget";
            this.buttonFindTarget.UseVisualStyleBackColor = true;
            this.buttonFindTarget.Click += new System.EventHandler(this.TargetTreeButton_Click);
            // 
            // DeleteStateButton
            // 
            this.DeleteStateButton.Location = new System.Drawing.Point(267, 48);
            this.DeleteStateButton.Name = "DeleteStateButton";
            this.DeleteStateButton.Size = new System.Drawing.Size(128, 23);
            this.DeleteStateButton.TabIndex = 12;
            this.DeleteStateButton.Text = "~ButtonDelete";
            this.DeleteStateButton.UseVisualStyleBackColor = true;
            this.DeleteStateButton.Click += new System.EventHandler(this.DeleteStateButton_Click);
            // 
            // StateColor
            // 
            this.StateColor.color = System.Drawing.Color.Black;
            this.StateColor.Location = new System.Drawing.Point(267, 186);
            this.StateColor.Name = "StateColor";
            this.StateColor.Size = new System.Drawing.Size(128, 21);
            this.StateColor.TabIndex = 9;
            this.StateColor.ValueChanged += new System.EventHandler(this.StateColor_ValueChanged);
            // 
            // StateThickness
            // 
            this.StateThickness.Location = new System.Drawing.Point(267, 240);
            this.StateThickness.Name = "StateThickness";
            this.StateThickness.Size = new System.Drawing.Size(128, 21);
            this.StateThickness.TabIndex = 10;
            this.StateThickness.thickness = 0D;
            this.StateThickness.ValueChanged += new System.EventHandler(this.StateThickness_ValueChanged);
            // 
            // StyleControl
            // 
            this.StyleControl.Location = new System.Drawing.Point(267, 213);
            this.StyleControl.Name = "StyleControl";
            this.StyleControl.Size = new System.Drawing.Size(128, 21);
            this.StyleControl.style = GalriVia.LineStyle.STY_STDLINE;
            this.StyleControl.TabIndex = 4;
            this.StyleControl.ValueChanged += new System.EventHandler(this.StyleControl_ValueChanged);
            // 
            // checkRegionalDecimal
            // 
            this.checkRegionalDecimal.AutoSize = true;
            this.checkRegionalDecimal.Location = new System.Drawing.Point(6, 74);
            this.checkRegionalDecimal.Name = "checkRegionalDecimal";
            this.checkRegionalDecimal.Size = new System.Drawing.Size(209, 17);
            this.checkRegionalDecimal.TabIndex = 2;
            this.checkRegionalDecimal.Text = "~OptionUseRegionalDecimalSeparator";
            this.checkRegionalDecimal.UseVisualStyleBackColor = true;
            // 
            // _cd5_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 454);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.comboLayer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.groupLogFile);
            this.Controls.Add(this.groupColumns);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_cd5_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleStateDiagram";
            this.Activated += new System.EventHandler(this.DiagramView_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StateView_FormClosed);
            this.Load += new System.EventHandler(this.DiagramView_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DiagramView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DiagramView_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.DiagramView_DragOver);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StateDiagramView_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.StateView_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.StateView_MouseUp);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupColumns.ResumeLayout(false);
            this.groupColumns.PerformLayout();
            this.groupLogFile.ResumeLayout(false);
            this.groupLogFile.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupColumns;
        private System.Windows.Forms.GroupBox groupLogFile;
        private LineCtrls.LineStyleControl StyleControl;
        private LineCtrls._c200_ diagramColor;
        private System.Windows.Forms.CheckBox checkFillArea;
        private System.Windows.Forms.ComboBox comboLayer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelIntervalEnd;
        private System.Windows.Forms.Label labelEndSeconds;
        private System.Windows.Forms.TextBox mEnd;
        private System.Windows.Forms.Label labelIntervalStart;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mScroll;
        private System.Windows.Forms.RadioButton rbFixedInterval;
        private System.Windows.Forms.RadioButton rbAutomatic;
        private System.Windows.Forms.RadioButton rbAdjust;
        private System.Windows.Forms.CheckBox checkValue;
        private System.Windows.Forms.CheckBox checkID;
        private System.Windows.Forms.CheckBox checkDescription;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textLogFile;
        private System.Windows.Forms.Label labelResolutionSeconds;
        private System.Windows.Forms.TextBox mResolution;
        private System.Windows.Forms.Label labelResolution;
        public System.Windows.Forms.Button _f29_;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.TreeView StateView;
        private LineCtrls._c200_ StateColor;
        private LineCtrls._c203_ StateThickness;
        private System.Windows.Forms.Button AddStateButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button DeleteStateButton;
        private System.Windows.Forms.Button buttonFindTarget;
        private System.Windows.Forms.CheckBox checkRegionalDecimal;
    }
}
