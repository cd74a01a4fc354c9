namespace FS5FunctionDiagram
{
	partial class DiagramColumnDialog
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
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxBasicDef = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelBasicDef = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxBaseState = new System.Windows.Forms.TextBox();
            this.labelBaseState = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.groupBoxRepresentation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelRepresentation = new System.Windows.Forms.TableLayoutPanel();
            this.lineStyleControl = new LineCtrls.LineStyleControl();
            this.labelLineStyle = new System.Windows.Forms.Label();
            this.buttonColorDialog = new System.Windows.Forms.Button();
            this.panelColor = new System.Windows.Forms.Panel();
            this.labelLineColor = new System.Windows.Forms.Label();
            this.checkBoxDisplayArrows = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayTextOut = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayGridHorizontal = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayGridVertical = new System.Windows.Forms.CheckBox();
            this.labelDisplayArrows = new System.Windows.Forms.Label();
            this.labelDisplayGridVertical = new System.Windows.Forms.Label();
            this.labelDisplayText = new System.Windows.Forms.Label();
            this.labelDisplayTextOut = new System.Windows.Forms.Label();
            this.labelDisplayGridHorizontal = new System.Windows.Forms.Label();
            this.checkBoxDisplayTextIn = new System.Windows.Forms.CheckBox();
            this.groupBoxNumbering = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelNumbering = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxStepWidth = new System.Windows.Forms.TextBox();
            this.textBoxNumber2 = new System.Windows.Forms.TextBox();
            this.textBoxNumber1 = new System.Windows.Forms.TextBox();
            this.checkBoxLoop = new System.Windows.Forms.CheckBox();
            this.labelLoop = new System.Windows.Forms.Label();
            this.labelStartColumn = new System.Windows.Forms.Label();
            this.textBoxStartColumn = new System.Windows.Forms.TextBox();
            this.labelStepWidth = new System.Windows.Forms.Label();
            this.labelNumber1 = new System.Windows.Forms.Label();
            this.labelNumber2 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxBasicDef.SuspendLayout();
            this.tableLayoutPanelBasicDef.SuspendLayout();
            this.groupBoxRepresentation.SuspendLayout();
            this.tableLayoutPanelRepresentation.SuspendLayout();
            this.groupBoxNumbering.SuspendLayout();
            this.tableLayoutPanelNumbering.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBasicDef
            // 
            this.groupBoxBasicDef.Controls.Add(this.tableLayoutPanelBasicDef);
            this.groupBoxBasicDef.Location = new System.Drawing.Point(12, 12);
            this.groupBoxBasicDef.Name = "groupBoxBasicDef";
            this.groupBoxBasicDef.Size = new System.Drawing.Size(198, 97);
            this.groupBoxBasicDef.TabIndex = 0;
            this.groupBoxBasicDef.TabStop = false;
            this.groupBoxBasicDef.Text = "~LabelBaseState";
            // 
            // tableLayoutPanelBasicDef
            // 
            this.tableLayoutPanelBasicDef.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanelBasicDef.ColumnCount = 2;
            this.tableLayoutPanelBasicDef.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBasicDef.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBasicDef.Controls.Add(this.textBoxBaseState, 1, 1);
            this.tableLayoutPanelBasicDef.Controls.Add(this.labelBaseState, 0, 1);
            this.tableLayoutPanelBasicDef.Controls.Add(this.labelNumber, 0, 0);
            this.tableLayoutPanelBasicDef.Controls.Add(this.textBoxNumber, 1, 0);
            this.tableLayoutPanelBasicDef.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanelBasicDef.Name = "tableLayoutPanelBasicDef";
            this.tableLayoutPanelBasicDef.RowCount = 3;
            this.tableLayoutPanelBasicDef.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBasicDef.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelBasicDef.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBasicDef.Size = new System.Drawing.Size(186, 72);
            this.tableLayoutPanelBasicDef.TabIndex = 5;
            // 
            // textBoxBaseState
            // 
            this.textBoxBaseState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBaseState.Location = new System.Drawing.Point(98, 38);
            this.textBoxBaseState.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxBaseState.Name = "textBoxBaseState";
            this.textBoxBaseState.Size = new System.Drawing.Size(85, 20);
            this.textBoxBaseState.TabIndex = 3;
            // 
            // labelBaseState
            // 
            this.labelBaseState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelBaseState.AutoSize = true;
            this.labelBaseState.Location = new System.Drawing.Point(3, 41);
            this.labelBaseState.Name = "labelBaseState";
            this.labelBaseState.Size = new System.Drawing.Size(89, 13);
            this.labelBaseState.TabIndex = 2;
            this.labelBaseState.Text = "~LabelBaseState";
            // 
            // labelNumber
            // 
            this.labelNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(15, 9);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(77, 13);
            this.labelNumber.TabIndex = 0;
            this.labelNumber.Text = "~LabelNumber";
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber.Location = new System.Drawing.Point(98, 6);
            this.textBoxNumber.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(85, 20);
            this.textBoxNumber.TabIndex = 1;
            // 
            // groupBoxRepresentation
            // 
            this.groupBoxRepresentation.Controls.Add(this.tableLayoutPanelRepresentation);
            this.groupBoxRepresentation.Location = new System.Drawing.Point(12, 115);
            this.groupBoxRepresentation.Name = "groupBoxRepresentation";
            this.groupBoxRepresentation.Size = new System.Drawing.Size(198, 228);
            this.groupBoxRepresentation.TabIndex = 2;
            this.groupBoxRepresentation.TabStop = false;
            this.groupBoxRepresentation.Text = "~LabelRepresentation";
            // 
            // tableLayoutPanelRepresentation
            // 
            this.tableLayoutPanelRepresentation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanelRepresentation.ColumnCount = 3;
            this.tableLayoutPanelRepresentation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRepresentation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRepresentation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRepresentation.Controls.Add(this.lineStyleControl, 1, 6);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelLineStyle, 0, 6);
            this.tableLayoutPanelRepresentation.Controls.Add(this.buttonColorDialog, 2, 5);
            this.tableLayoutPanelRepresentation.Controls.Add(this.panelColor, 1, 5);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelLineColor, 0, 5);
            this.tableLayoutPanelRepresentation.Controls.Add(this.checkBoxDisplayArrows, 2, 0);
            this.tableLayoutPanelRepresentation.Controls.Add(this.checkBoxDisplayTextOut, 2, 2);
            this.tableLayoutPanelRepresentation.Controls.Add(this.checkBoxDisplayGridHorizontal, 2, 4);
            this.tableLayoutPanelRepresentation.Controls.Add(this.checkBoxDisplayGridVertical, 2, 3);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelDisplayArrows, 0, 0);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelDisplayGridVertical, 0, 2);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelDisplayText, 0, 3);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelDisplayTextOut, 0, 4);
            this.tableLayoutPanelRepresentation.Controls.Add(this.labelDisplayGridHorizontal, 0, 1);
            this.tableLayoutPanelRepresentation.Controls.Add(this.checkBoxDisplayTextIn, 2, 1);
            this.tableLayoutPanelRepresentation.Location = new System.Drawing.Point(6, 16);
            this.tableLayoutPanelRepresentation.Name = "tableLayoutPanelRepresentation";
            this.tableLayoutPanelRepresentation.RowCount = 8;
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelRepresentation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRepresentation.Size = new System.Drawing.Size(186, 206);
            this.tableLayoutPanelRepresentation.TabIndex = 5;
            // 
            // lineStyleControl
            // 
            this.lineStyleControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelRepresentation.SetColumnSpan(this.lineStyleControl, 2);
            this.lineStyleControl.Location = new System.Drawing.Point(102, 171);
            this.lineStyleControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lineStyleControl.Name = "lineStyleControl";
            this.lineStyleControl.Size = new System.Drawing.Size(81, 21);
            this.lineStyleControl.style = GalriVia.LineStyle.STY_STDLINE;
            this.lineStyleControl.TabIndex = 14;
            // 
            // labelLineStyle
            // 
            this.labelLineStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLineStyle.AutoSize = true;
            this.labelLineStyle.Location = new System.Drawing.Point(13, 175);
            this.labelLineStyle.Name = "labelLineStyle";
            this.labelLineStyle.Size = new System.Drawing.Size(83, 13);
            this.labelLineStyle.TabIndex = 13;
            this.labelLineStyle.Text = "~LabelLineStyle";
            // 
            // buttonColorDialog
            // 
            this.buttonColorDialog.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonColorDialog.AutoSize = true;
            this.buttonColorDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonColorDialog.Location = new System.Drawing.Point(157, 136);
            this.buttonColorDialog.Name = "buttonColorDialog";
            this.buttonColorDialog.Size = new System.Drawing.Size(26, 23);
            this.buttonColorDialog.TabIndex = 12;
            this.buttonColorDialog.Text = "...";
            this.buttonColorDialog.UseVisualStyleBackColor = true;
            this.buttonColorDialog.Click += new System.EventHandler(this.SelectColor_Click);
            // 
            // panelColor
            // 
            this.panelColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelColor.BackColor = System.Drawing.Color.White;
            this.panelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColor.Location = new System.Drawing.Point(102, 136);
            this.panelColor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(49, 23);
            this.panelColor.TabIndex = 11;
            // 
            // labelLineColor
            // 
            this.labelLineColor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLineColor.AutoSize = true;
            this.labelLineColor.Location = new System.Drawing.Point(12, 141);
            this.labelLineColor.Name = "labelLineColor";
            this.labelLineColor.Size = new System.Drawing.Size(84, 13);
            this.labelLineColor.TabIndex = 10;
            this.labelLineColor.Text = "~LabelLineColor";
            // 
            // checkBoxDisplayArrows
            // 
            this.checkBoxDisplayArrows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisplayArrows.AutoSize = true;
            this.checkBoxDisplayArrows.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisplayArrows.Location = new System.Drawing.Point(157, 6);
            this.checkBoxDisplayArrows.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxDisplayArrows.Name = "checkBoxDisplayArrows";
            this.checkBoxDisplayArrows.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDisplayArrows.TabIndex = 1;
            this.checkBoxDisplayArrows.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayTextOut
            // 
            this.checkBoxDisplayTextOut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisplayTextOut.AutoSize = true;
            this.checkBoxDisplayTextOut.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisplayTextOut.Location = new System.Drawing.Point(157, 58);
            this.checkBoxDisplayTextOut.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxDisplayTextOut.Name = "checkBoxDisplayTextOut";
            this.checkBoxDisplayTextOut.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDisplayTextOut.TabIndex = 5;
            this.checkBoxDisplayTextOut.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayGridHorizontal
            // 
            this.checkBoxDisplayGridHorizontal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisplayGridHorizontal.AutoSize = true;
            this.checkBoxDisplayGridHorizontal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisplayGridHorizontal.Location = new System.Drawing.Point(157, 110);
            this.checkBoxDisplayGridHorizontal.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxDisplayGridHorizontal.Name = "checkBoxDisplayGridHorizontal";
            this.checkBoxDisplayGridHorizontal.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDisplayGridHorizontal.TabIndex = 9;
            this.checkBoxDisplayGridHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayGridVertical
            // 
            this.checkBoxDisplayGridVertical.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisplayGridVertical.AutoSize = true;
            this.checkBoxDisplayGridVertical.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisplayGridVertical.Location = new System.Drawing.Point(157, 84);
            this.checkBoxDisplayGridVertical.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxDisplayGridVertical.Name = "checkBoxDisplayGridVertical";
            this.checkBoxDisplayGridVertical.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDisplayGridVertical.TabIndex = 7;
            this.checkBoxDisplayGridVertical.UseVisualStyleBackColor = true;
            // 
            // labelDisplayArrows
            // 
            this.labelDisplayArrows.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDisplayArrows.AutoSize = true;
            this.tableLayoutPanelRepresentation.SetColumnSpan(this.labelDisplayArrows, 2);
            this.labelDisplayArrows.Location = new System.Drawing.Point(40, 6);
            this.labelDisplayArrows.Name = "labelDisplayArrows";
            this.labelDisplayArrows.Size = new System.Drawing.Size(111, 13);
            this.labelDisplayArrows.TabIndex = 0;
            this.labelDisplayArrows.Text = "~OptionDisplayArrows";
            this.labelDisplayArrows.Click += new System.EventHandler(this.label_Click);
            // 
            // labelDisplayGridVertical
            // 
            this.labelDisplayGridVertical.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDisplayGridVertical.AutoSize = true;
            this.tableLayoutPanelRepresentation.SetColumnSpan(this.labelDisplayGridVertical, 2);
            this.labelDisplayGridVertical.Location = new System.Drawing.Point(18, 58);
            this.labelDisplayGridVertical.Name = "labelDisplayGridVertical";
            this.labelDisplayGridVertical.Size = new System.Drawing.Size(133, 13);
            this.labelDisplayGridVertical.TabIndex = 4;
            this.labelDisplayGridVertical.Text = "~OptionDisplayGridVertical";
            this.labelDisplayGridVertical.Click += new System.EventHandler(this.label_Click);
            // 
            // labelDisplayText
            // 
            this.labelDisplayText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDisplayText.AutoSize = true;
            this.tableLayoutPanelRepresentation.SetColumnSpan(this.labelDisplayText, 2);
            this.labelDisplayText.Location = new System.Drawing.Point(45, 84);
            this.labelDisplayText.Name = "labelDisplayText";
            this.labelDisplayText.Size = new System.Drawing.Size(106, 13);
            this.labelDisplayText.TabIndex = 6;
            this.labelDisplayText.Text = "~OptionDisplayText1";
            this.labelDisplayText.Click += new System.EventHandler(this.label_Click);
            // 
            // labelDisplayTextOut
            // 
            this.labelDisplayTextOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDisplayTextOut.AutoSize = true;
            this.tableLayoutPanelRepresentation.SetColumnSpan(this.labelDisplayTextOut, 2);
            this.labelDisplayTextOut.Location = new System.Drawing.Point(45, 110);
            this.labelDisplayTextOut.Name = "labelDisplayTextOut";
            this.labelDisplayTextOut.Size = new System.Drawing.Size(106, 13);
            this.labelDisplayTextOut.TabIndex = 8;
            this.labelDisplayTextOut.Text = "~OptionDisplayText2";
            this.labelDisplayTextOut.Click += new System.EventHandler(this.label_Click);
            // 
            // labelDisplayGridHorizontal
            // 
            this.labelDisplayGridHorizontal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDisplayGridHorizontal.AutoSize = true;
            this.tableLayoutPanelRepresentation.SetColumnSpan(this.labelDisplayGridHorizontal, 2);
            this.labelDisplayGridHorizontal.Location = new System.Drawing.Point(6, 32);
            this.labelDisplayGridHorizontal.Name = "labelDisplayGridHorizontal";
            this.labelDisplayGridHorizontal.Size = new System.Drawing.Size(145, 13);
            this.labelDisplayGridHorizontal.TabIndex = 2;
            this.labelDisplayGridHorizontal.Text = "~OptionDisplayGridHorizontal";
            this.labelDisplayGridHorizontal.Click += new System.EventHandler(this.label_Click);
            // 
            // checkBoxDisplayTextIn
            // 
            this.checkBoxDisplayTextIn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxDisplayTextIn.AutoSize = true;
            this.checkBoxDisplayTextIn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDisplayTextIn.Location = new System.Drawing.Point(157, 32);
            this.checkBoxDisplayTextIn.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxDisplayTextIn.Name = "checkBoxDisplayTextIn";
            this.checkBoxDisplayTextIn.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDisplayTextIn.TabIndex = 3;
            this.checkBoxDisplayTextIn.UseVisualStyleBackColor = true;
            // 
            // groupBoxNumbering
            // 
            this.groupBoxNumbering.Controls.Add(this.tableLayoutPanelNumbering);
            this.groupBoxNumbering.Location = new System.Drawing.Point(227, 12);
            this.groupBoxNumbering.Name = "groupBoxNumbering";
            this.groupBoxNumbering.Size = new System.Drawing.Size(173, 189);
            this.groupBoxNumbering.TabIndex = 1;
            this.groupBoxNumbering.TabStop = false;
            this.groupBoxNumbering.Text = "~LabelNumbering";
            // 
            // tableLayoutPanelNumbering
            // 
            this.tableLayoutPanelNumbering.AutoSize = true;
            this.tableLayoutPanelNumbering.ColumnCount = 2;
            this.tableLayoutPanelNumbering.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNumbering.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNumbering.Controls.Add(this.textBoxStepWidth, 1, 3);
            this.tableLayoutPanelNumbering.Controls.Add(this.textBoxNumber2, 1, 2);
            this.tableLayoutPanelNumbering.Controls.Add(this.textBoxNumber1, 1, 1);
            this.tableLayoutPanelNumbering.Controls.Add(this.checkBoxLoop, 1, 4);
            this.tableLayoutPanelNumbering.Controls.Add(this.labelLoop, 0, 4);
            this.tableLayoutPanelNumbering.Controls.Add(this.labelStartColumn, 0, 0);
            this.tableLayoutPanelNumbering.Controls.Add(this.textBoxStartColumn, 1, 0);
            this.tableLayoutPanelNumbering.Controls.Add(this.labelStepWidth, 0, 3);
            this.tableLayoutPanelNumbering.Controls.Add(this.labelNumber1, 0, 1);
            this.tableLayoutPanelNumbering.Controls.Add(this.labelNumber2, 0, 2);
            this.tableLayoutPanelNumbering.Location = new System.Drawing.Point(9, 19);
            this.tableLayoutPanelNumbering.Name = "tableLayoutPanelNumbering";
            this.tableLayoutPanelNumbering.RowCount = 6;
            this.tableLayoutPanelNumbering.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNumbering.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNumbering.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNumbering.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNumbering.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelNumbering.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelNumbering.Size = new System.Drawing.Size(158, 160);
            this.tableLayoutPanelNumbering.TabIndex = 5;
            // 
            // textBoxStepWidth
            // 
            this.textBoxStepWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStepWidth.Location = new System.Drawing.Point(108, 102);
            this.textBoxStepWidth.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxStepWidth.Name = "textBoxStepWidth";
            this.textBoxStepWidth.Size = new System.Drawing.Size(47, 20);
            this.textBoxStepWidth.TabIndex = 7;
            // 
            // textBoxNumber2
            // 
            this.textBoxNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber2.Location = new System.Drawing.Point(108, 70);
            this.textBoxNumber2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxNumber2.Name = "textBoxNumber2";
            this.textBoxNumber2.Size = new System.Drawing.Size(47, 20);
            this.textBoxNumber2.TabIndex = 5;
            // 
            // textBoxNumber1
            // 
            this.textBoxNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumber1.Location = new System.Drawing.Point(108, 38);
            this.textBoxNumber1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxNumber1.Name = "textBoxNumber1";
            this.textBoxNumber1.Size = new System.Drawing.Size(47, 20);
            this.textBoxNumber1.TabIndex = 3;
            // 
            // checkBoxLoop
            // 
            this.checkBoxLoop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxLoop.AutoSize = true;
            this.checkBoxLoop.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxLoop.Location = new System.Drawing.Point(108, 134);
            this.checkBoxLoop.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxLoop.Name = "checkBoxLoop";
            this.checkBoxLoop.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLoop.TabIndex = 9;
            this.checkBoxLoop.UseVisualStyleBackColor = true;
            // 
            // labelLoop
            // 
            this.labelLoop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLoop.AutoSize = true;
            this.labelLoop.Location = new System.Drawing.Point(33, 134);
            this.labelLoop.Name = "labelLoop";
            this.labelLoop.Size = new System.Drawing.Size(69, 13);
            this.labelLoop.TabIndex = 8;
            this.labelLoop.Text = "~OptionLoop";
            this.labelLoop.Click += new System.EventHandler(this.label_Click);
            // 
            // labelStartColumn
            // 
            this.labelStartColumn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelStartColumn.AutoSize = true;
            this.labelStartColumn.Location = new System.Drawing.Point(5, 9);
            this.labelStartColumn.Name = "labelStartColumn";
            this.labelStartColumn.Size = new System.Drawing.Size(97, 13);
            this.labelStartColumn.TabIndex = 0;
            this.labelStartColumn.Text = "~LabelStartColumn";
            // 
            // textBoxStartColumn
            // 
            this.textBoxStartColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxStartColumn.Location = new System.Drawing.Point(108, 6);
            this.textBoxStartColumn.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.textBoxStartColumn.Name = "textBoxStartColumn";
            this.textBoxStartColumn.Size = new System.Drawing.Size(47, 20);
            this.textBoxStartColumn.TabIndex = 1;
            // 
            // labelStepWidth
            // 
            this.labelStepWidth.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelStepWidth.AutoSize = true;
            this.labelStepWidth.Location = new System.Drawing.Point(12, 105);
            this.labelStepWidth.Name = "labelStepWidth";
            this.labelStepWidth.Size = new System.Drawing.Size(90, 13);
            this.labelStepWidth.TabIndex = 6;
            this.labelStepWidth.Text = "~LabelStepWidth";
            // 
            // labelNumber1
            // 
            this.labelNumber1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelNumber1.AutoSize = true;
            this.labelNumber1.Location = new System.Drawing.Point(3, 41);
            this.labelNumber1.Name = "labelNumber1";
            this.labelNumber1.Size = new System.Drawing.Size(99, 13);
            this.labelNumber1.TabIndex = 2;
            this.labelNumber1.Text = "~LabelStartNumber";
            // 
            // labelNumber2
            // 
            this.labelNumber2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelNumber2.AutoSize = true;
            this.labelNumber2.Location = new System.Drawing.Point(25, 73);
            this.labelNumber2.Name = "labelNumber2";
            this.labelNumber2.Size = new System.Drawing.Size(77, 13);
            this.labelNumber2.TabIndex = 4;
            this.labelNumber2.Text = "~LabelNumber";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.Location = new System.Drawing.Point(11, 11);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "~ButtonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(106, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(89, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "~ButtonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonHelp.Location = new System.Drawing.Point(201, 11);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(89, 23);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tableLayoutPanelButtons
            // 
            this.tableLayoutPanelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelButtons.ColumnCount = 4;
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonHelp, 3, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 1);
            this.tableLayoutPanelButtons.Location = new System.Drawing.Point(107, 349);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.tableLayoutPanelButtons.RowCount = 2;
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelButtons.Size = new System.Drawing.Size(293, 37);
            this.tableLayoutPanelButtons.TabIndex = 5;
            // 
            // DiagramColumnDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(412, 398);
            this.Controls.Add(this.tableLayoutPanelButtons);
            this.Controls.Add(this.groupBoxRepresentation);
            this.Controls.Add(this.groupBoxNumbering);
            this.Controls.Add(this.groupBoxBasicDef);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagramColumnDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "~LabelDiagram";
            this.groupBoxBasicDef.ResumeLayout(false);
            this.tableLayoutPanelBasicDef.ResumeLayout(false);
            this.tableLayoutPanelBasicDef.PerformLayout();
            this.groupBoxRepresentation.ResumeLayout(false);
            this.tableLayoutPanelRepresentation.ResumeLayout(false);
            this.tableLayoutPanelRepresentation.PerformLayout();
            this.groupBoxNumbering.ResumeLayout(false);
            this.groupBoxNumbering.PerformLayout();
            this.tableLayoutPanelNumbering.ResumeLayout(false);
            this.tableLayoutPanelNumbering.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion Vom Windows Form-Designer generierter Code

        private System.Windows.Forms.GroupBox groupBoxBasicDef;
        private System.Windows.Forms.Label labelBaseState;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.TextBox textBoxBaseState;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.GroupBox groupBoxRepresentation;
        private System.Windows.Forms.CheckBox checkBoxDisplayArrows;
        private System.Windows.Forms.CheckBox checkBoxDisplayTextOut;
        private System.Windows.Forms.CheckBox checkBoxDisplayGridHorizontal;
        private System.Windows.Forms.CheckBox checkBoxDisplayGridVertical;
        private System.Windows.Forms.Label labelDisplayArrows;
        private System.Windows.Forms.Label labelDisplayGridVertical;
        private System.Windows.Forms.Label labelDisplayText;
        private System.Windows.Forms.Label labelDisplayTextOut;
        private System.Windows.Forms.Label labelDisplayGridHorizontal;
        private System.Windows.Forms.GroupBox groupBoxNumbering;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNumbering;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.TextBox textBoxStepWidth;
        private System.Windows.Forms.TextBox textBoxNumber2;
        private System.Windows.Forms.TextBox textBoxNumber1;
        private System.Windows.Forms.CheckBox checkBoxLoop;
        private System.Windows.Forms.Label labelLoop;
        private System.Windows.Forms.Label labelStartColumn;
        private System.Windows.Forms.TextBox textBoxStartColumn;
        private System.Windows.Forms.Label labelStepWidth;
        private System.Windows.Forms.Label labelNumber1;
        private System.Windows.Forms.Label labelNumber2;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Button buttonColorDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBasicDef;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRepresentation;
        private System.Windows.Forms.Label labelLineStyle;
        private LineCtrls.LineStyleControl lineStyleControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private System.Windows.Forms.Label labelLineColor;
        private System.Windows.Forms.CheckBox checkBoxDisplayTextIn;
	}
}
