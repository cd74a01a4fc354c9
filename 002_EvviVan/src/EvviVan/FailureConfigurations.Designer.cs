namespace EvviVan
{
    public partial class FailureConfigurations
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FailureConfigurations));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.treeViewSchematic = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonHelp = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.groupBoxComment = new System.Windows.Forms.GroupBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.dataGridViewNonDefectiveParts = new System.Windows.Forms.DataGridView();
            this.ColumnObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewDefectiveParts = new System.Windows.Forms.DataGridView();
            this.buttonAddDefective = new System.Windows.Forms.Button();
            this.buttonRemoveDefective = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxShowAllComponents = new System.Windows.Forms.CheckBox();
            this.groupBoxDefectiveComponents = new System.Windows.Forms.GroupBox();
            this.ColumnErrorModel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxSuppressLineAnimations = new System.Windows.Forms.CheckBox();
            this.groupBoxStatusColors = new System.Windows.Forms.GroupBox();
            this.labelDefectiveComponentIsPresent = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlStatusDefectiveComponentsPresent = new LineCtrls._c200_();
            this.pnlStatusUndefectedComponentsPresent = new LineCtrls._c200_();
            this.groupBoxRepairMode = new System.Windows.Forms.GroupBox();
            this.radioButtonModeDetermineSpecificFailure = new System.Windows.Forms.RadioButton();
            this.radioButtonModeReplaceEntireComponent = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBoxAvailableObjects = new System.Windows.Forms.GroupBox();
            this.comboBoxRSDefective = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelFalseDiagnosis = new System.Windows.Forms.Label();
            this.labelRSUndefective = new System.Windows.Forms.Label();
            this.comboBoxRSUndefective = new System.Windows.Forms.ComboBox();
            this.ColumnObjectID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPage1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnParameter = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBoxComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNonDefectiveParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefectiveParts)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBoxDefectiveComponents.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxStatusColors.SuspendLayout();
            this.groupBoxRepairMode.SuspendLayout();
            this.groupBoxAvailableObjects.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "~ColumnHeaderTitle";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(133, 21);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(228, 20);
            this.textBoxTitle.TabIndex = 1;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(133, 47);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(228, 20);
            this.textBoxDescription.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "~LabelDescription";
            // 
            // treeViewSchematic
            // 
            this.treeViewSchematic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewSchematic.HideSelection = false;
            this.treeViewSchematic.ImageIndex = 0;
            this.treeViewSchematic.ImageList = this.imageList1;
            this.treeViewSchematic.Location = new System.Drawing.Point(6, 19);
            this.treeViewSchematic.Name = "treeViewSchematic";
            this.treeViewSchematic.SelectedImageIndex = 0;
            this.treeViewSchematic.ShowNodeToolTips = true;
            this.treeViewSchematic.Size = new System.Drawing.Size(299, 246);
            this.treeViewSchematic.TabIndex = 0;
            this.treeViewSchematic.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSchematic_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // the image stream is missing from the resources: five blank placeholders
            for (int i = this.imageList1.Images.Count; i < 5; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.SetKeyName(0, "TreeViewFolder1.bmp");
            this.imageList1.Images.SetKeyName(1, "TreeViewFolder2.bmp");
            this.imageList1.Images.SetKeyName(2, "TreeViewCircuit1.bmp");
            this.imageList1.Images.SetKeyName(3, "TreeViewPartsList3.bmp");
            this.imageList1.Images.SetKeyName(4, "lock.gif");
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(897, 632);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 9;
            this.buttonHelp.Text = "~ButtonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(816, 632);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(735, 632);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 7;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // groupBoxComment
            // 
            this.groupBoxComment.Controls.Add(this.textBoxComment);
            this.groupBoxComment.Location = new System.Drawing.Point(12, 73);
            this.groupBoxComment.Name = "groupBoxComment";
            this.groupBoxComment.Size = new System.Drawing.Size(364, 128);
            this.groupBoxComment.TabIndex = 4;
            this.groupBoxComment.TabStop = false;
            this.groupBoxComment.Text = "~ColumnHeaderComment";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(9, 19);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(340, 103);
            this.textBoxComment.TabIndex = 0;
            // 
            // dataGridViewNonDefectiveParts
            // 
            this.dataGridViewNonDefectiveParts.AllowUserToAddRows = false;
            this.dataGridViewNonDefectiveParts.AllowUserToDeleteRows = false;
            this.dataGridViewNonDefectiveParts.AllowUserToResizeRows = false;
            this.dataGridViewNonDefectiveParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewNonDefectiveParts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewNonDefectiveParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNonDefectiveParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnObjectID,
            this.ColumnPage,
            this.ColumnDescription});
            this.dataGridViewNonDefectiveParts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewNonDefectiveParts.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewNonDefectiveParts.Name = "dataGridViewNonDefectiveParts";
            this.dataGridViewNonDefectiveParts.ReadOnly = true;
            this.dataGridViewNonDefectiveParts.RowHeadersVisible = false;
            this.dataGridViewNonDefectiveParts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNonDefectiveParts.ShowEditingIcon = false;
            this.dataGridViewNonDefectiveParts.Size = new System.Drawing.Size(357, 283);
            this.dataGridViewNonDefectiveParts.TabIndex = 0;
            this.dataGridViewNonDefectiveParts.SelectionChanged += new System.EventHandler(this.dataGridViewNonDefectiveParts_SelectionChanged);
            // 
            // ColumnObjectID
            // 
            this.ColumnObjectID.FillWeight = 20F;
            this.ColumnObjectID.HeaderText = "~ObjectID";
            this.ColumnObjectID.Name = "ColumnObjectID";
            this.ColumnObjectID.ReadOnly = true;
            this.ColumnObjectID.Width = 90;
            // 
            // ColumnPage
            // 
            this.ColumnPage.FillWeight = 20F;
            this.ColumnPage.HeaderText = "~TitlePage";
            this.ColumnPage.Name = "ColumnPage";
            this.ColumnPage.ReadOnly = true;
            this.ColumnPage.Width = 80;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.FillWeight = 60F;
            this.ColumnDescription.HeaderText = "~LabelDescription";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            // 
            // dataGridViewDefectiveParts
            // 
            this.dataGridViewDefectiveParts.AllowUserToAddRows = false;
            this.dataGridViewDefectiveParts.AllowUserToDeleteRows = false;
            this.dataGridViewDefectiveParts.AllowUserToResizeRows = false;
            this.dataGridViewDefectiveParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDefectiveParts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDefectiveParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDefectiveParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnObjectID1,
            this.ColumnPage1,
            this.ColumnDescription1,
            this.Column1,
            this.ColumnParameter});
            this.dataGridViewDefectiveParts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDefectiveParts.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewDefectiveParts.Name = "dataGridViewDefectiveParts";
            this.dataGridViewDefectiveParts.RowHeadersVisible = false;
            this.dataGridViewDefectiveParts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDefectiveParts.Size = new System.Drawing.Size(505, 283);
            this.dataGridViewDefectiveParts.TabIndex = 0;
            this.dataGridViewDefectiveParts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDefectiveParts_CellContentClick);
            this.dataGridViewDefectiveParts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDefectiveParts_CellValueChanged);
            this.dataGridViewDefectiveParts.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDefectiveParts_DataError);
            // 
            // buttonAddDefective
            // 
            this.buttonAddDefective.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddDefective.Location = new System.Drawing.Point(378, 92);
            this.buttonAddDefective.Name = "buttonAddDefective";
            this.buttonAddDefective.Size = new System.Drawing.Size(55, 23);
            this.buttonAddDefective.TabIndex = 1;
            this.buttonAddDefective.Text = ">";
            this.buttonAddDefective.UseVisualStyleBackColor = true;
            this.buttonAddDefective.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemoveDefective
            // 
            this.buttonRemoveDefective.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveDefective.Location = new System.Drawing.Point(378, 121);
            this.buttonRemoveDefective.Name = "buttonRemoveDefective";
            this.buttonRemoveDefective.Size = new System.Drawing.Size(55, 23);
            this.buttonRemoveDefective.TabIndex = 2;
            this.buttonRemoveDefective.Text = "<";
            this.buttonRemoveDefective.UseVisualStyleBackColor = true;
            this.buttonRemoveDefective.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBoxShowAllComponents);
            this.groupBox1.Controls.Add(this.dataGridViewNonDefectiveParts);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 331);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~TitleNonDefectiveComponents";
            // 
            // checkBoxShowAllComponents
            // 
            this.checkBoxShowAllComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxShowAllComponents.AutoSize = true;
            this.checkBoxShowAllComponents.Location = new System.Drawing.Point(6, 308);
            this.checkBoxShowAllComponents.Name = "checkBoxShowAllComponents";
            this.checkBoxShowAllComponents.Size = new System.Drawing.Size(240, 17);
            this.checkBoxShowAllComponents.TabIndex = 1;
            this.checkBoxShowAllComponents.Text = "~OptionAlsoShowObjectsWithoutDesignation";
            this.checkBoxShowAllComponents.UseVisualStyleBackColor = true;
            this.checkBoxShowAllComponents.CheckedChanged += new System.EventHandler(this.checkBoxShowAllComponents_CheckedChanged);
            // 
            // groupBoxDefectiveComponents
            // 
            this.groupBoxDefectiveComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxDefectiveComponents.Controls.Add(this.dataGridViewDefectiveParts);
            this.groupBoxDefectiveComponents.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDefectiveComponents.Name = "groupBoxDefectiveComponents";
            this.groupBoxDefectiveComponents.Size = new System.Drawing.Size(517, 313);
            this.groupBoxDefectiveComponents.TabIndex = 0;
            this.groupBoxDefectiveComponents.TabStop = false;
            this.groupBoxDefectiveComponents.Text = "~TitleDefectiveComponents";
            // 
            // ColumnErrorModel
            // 
            this.ColumnErrorModel.HeaderText = "~ErrorModel";
            this.ColumnErrorModel.Name = "ColumnErrorModel";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 289);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.buttonRemoveDefective);
            this.splitContainer1.Panel1.Controls.Add(this.buttonAddDefective);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxDefectiveComponents);
            this.splitContainer1.Size = new System.Drawing.Size(960, 337);
            this.splitContainer1.SplitterDistance = 436;
            this.splitContainer1.TabIndex = 20;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.checkBoxSuppressLineAnimations);
            this.groupBoxSettings.Controls.Add(this.groupBoxStatusColors);
            this.groupBoxSettings.Controls.Add(this.groupBoxRepairMode);
            this.groupBoxSettings.Location = new System.Drawing.Point(382, 12);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(273, 271);
            this.groupBoxSettings.TabIndex = 5;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "~RepairFeedback";
            // 
            // checkBoxSuppressLineAnimations
            // 
            this.checkBoxSuppressLineAnimations.AutoSize = true;
            this.checkBoxSuppressLineAnimations.Location = new System.Drawing.Point(12, 240);
            this.checkBoxSuppressLineAnimations.Name = "checkBoxSuppressLineAnimations";
            this.checkBoxSuppressLineAnimations.Size = new System.Drawing.Size(179, 17);
            this.checkBoxSuppressLineAnimations.TabIndex = 2;
            this.checkBoxSuppressLineAnimations.Text = "~OptionSuppressLineAnimations";
            this.checkBoxSuppressLineAnimations.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatusColors
            // 
            this.groupBoxStatusColors.Controls.Add(this.labelDefectiveComponentIsPresent);
            this.groupBoxStatusColors.Controls.Add(this.label2);
            this.groupBoxStatusColors.Controls.Add(this.pnlStatusDefectiveComponentsPresent);
            this.groupBoxStatusColors.Controls.Add(this.pnlStatusUndefectedComponentsPresent);
            this.groupBoxStatusColors.Location = new System.Drawing.Point(6, 127);
            this.groupBoxStatusColors.Name = "groupBoxStatusColors";
            this.groupBoxStatusColors.Size = new System.Drawing.Size(261, 107);
            this.groupBoxStatusColors.TabIndex = 1;
            this.groupBoxStatusColors.TabStop = false;
            this.groupBoxStatusColors.Text = "~StatusColors";
            // 
            // labelDefectiveComponentIsPresent
            // 
            this.labelDefectiveComponentIsPresent.Location = new System.Drawing.Point(6, 25);
            this.labelDefectiveComponentIsPresent.Name = "labelDefectiveComponentIsPresent";
            this.labelDefectiveComponentIsPresent.Size = new System.Drawing.Size(155, 36);
            this.labelDefectiveComponentIsPresent.TabIndex = 0;
            this.labelDefectiveComponentIsPresent.Text = "~HasDefectiveComponent";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 36);
            this.label2.TabIndex = 2;
            this.label2.Text = "~AllComponentsAreIntact";
            // 
            // pnlStatusDefectiveComponentsPresent
            // 
            this.pnlStatusDefectiveComponentsPresent.color = System.Drawing.Color.Black;
            this.pnlStatusDefectiveComponentsPresent.Location = new System.Drawing.Point(167, 25);
            this.pnlStatusDefectiveComponentsPresent.Name = "pnlStatusDefectiveComponentsPresent";
            this.pnlStatusDefectiveComponentsPresent.Size = new System.Drawing.Size(88, 21);
            this.pnlStatusDefectiveComponentsPresent.TabIndex = 1;
            // 
            // pnlStatusUndefectedComponentsPresent
            // 
            this.pnlStatusUndefectedComponentsPresent.color = System.Drawing.Color.Black;
            this.pnlStatusUndefectedComponentsPresent.Location = new System.Drawing.Point(167, 67);
            this.pnlStatusUndefectedComponentsPresent.Name = "pnlStatusUndefectedComponentsPresent";
            this.pnlStatusUndefectedComponentsPresent.Size = new System.Drawing.Size(88, 21);
            this.pnlStatusUndefectedComponentsPresent.TabIndex = 3;
            // 
            // groupBoxRepairMode
            // 
            this.groupBoxRepairMode.Controls.Add(this.radioButtonModeDetermineSpecificFailure);
            this.groupBoxRepairMode.Controls.Add(this.radioButtonModeReplaceEntireComponent);
            this.groupBoxRepairMode.Controls.Add(this.radioButton1);
            this.groupBoxRepairMode.Location = new System.Drawing.Point(6, 27);
            this.groupBoxRepairMode.Name = "groupBoxRepairMode";
            this.groupBoxRepairMode.Size = new System.Drawing.Size(261, 90);
            this.groupBoxRepairMode.TabIndex = 0;
            this.groupBoxRepairMode.TabStop = false;
            this.groupBoxRepairMode.Text = "~RepairMode";
            // 
            // radioButtonModeDetermineSpecificFailure
            // 
            this.radioButtonModeDetermineSpecificFailure.AutoSize = true;
            this.radioButtonModeDetermineSpecificFailure.Location = new System.Drawing.Point(6, 19);
            this.radioButtonModeDetermineSpecificFailure.Name = "radioButtonModeDetermineSpecificFailure";
            this.radioButtonModeDetermineSpecificFailure.Size = new System.Drawing.Size(207, 17);
            this.radioButtonModeDetermineSpecificFailure.TabIndex = 2;
            this.radioButtonModeDetermineSpecificFailure.TabStop = true;
            this.radioButtonModeDetermineSpecificFailure.Text = "~RepairModeDetermineSpecificFailure";
            this.radioButtonModeDetermineSpecificFailure.UseVisualStyleBackColor = true;
            // 
            // radioButtonModeReplaceEntireComponent
            // 
            this.radioButtonModeReplaceEntireComponent.AutoSize = true;
            this.radioButtonModeReplaceEntireComponent.Location = new System.Drawing.Point(6, 42);
            this.radioButtonModeReplaceEntireComponent.Name = "radioButtonModeReplaceEntireComponent";
            this.radioButtonModeReplaceEntireComponent.Size = new System.Drawing.Size(211, 17);
            this.radioButtonModeReplaceEntireComponent.TabIndex = 1;
            this.radioButtonModeReplaceEntireComponent.TabStop = true;
            this.radioButtonModeReplaceEntireComponent.Text = "~RepairModeReplaceEntireComponent";
            this.radioButtonModeReplaceEntireComponent.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 65);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(116, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "~RepairModeNone";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBoxAvailableObjects
            // 
            this.groupBoxAvailableObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAvailableObjects.Controls.Add(this.treeViewSchematic);
            this.groupBoxAvailableObjects.Location = new System.Drawing.Point(661, 12);
            this.groupBoxAvailableObjects.Name = "groupBoxAvailableObjects";
            this.groupBoxAvailableObjects.Size = new System.Drawing.Size(311, 271);
            this.groupBoxAvailableObjects.TabIndex = 6;
            this.groupBoxAvailableObjects.TabStop = false;
            this.groupBoxAvailableObjects.Text = "~AvailableObjects";
            // 
            // comboBoxRSDefective
            // 
            this.comboBoxRSDefective.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRSDefective.FormattingEnabled = true;
            this.comboBoxRSDefective.Items.AddRange(new object[] {
            "~ShowPermanently",
            "~ShowForAShortPeriod",
            "~DoNotShow"});
            this.comboBoxRSDefective.Location = new System.Drawing.Point(139, 19);
            this.comboBoxRSDefective.Name = "comboBoxRSDefective";
            this.comboBoxRSDefective.Size = new System.Drawing.Size(216, 21);
            this.comboBoxRSDefective.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelFalseDiagnosis);
            this.groupBox2.Controls.Add(this.labelRSUndefective);
            this.groupBox2.Controls.Add(this.comboBoxRSUndefective);
            this.groupBox2.Controls.Add(this.comboBoxRSDefective);
            this.groupBox2.Location = new System.Drawing.Point(15, 207);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(361, 76);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "~ShowRepairSuccess";
            // 
            // labelFalseDiagnosis
            // 
            this.labelFalseDiagnosis.AutoSize = true;
            this.labelFalseDiagnosis.Location = new System.Drawing.Point(6, 49);
            this.labelFalseDiagnosis.Name = "labelFalseDiagnosis";
            this.labelFalseDiagnosis.Size = new System.Drawing.Size(85, 13);
            this.labelFalseDiagnosis.TabIndex = 5;
            this.labelFalseDiagnosis.Text = "~FalseDiagnosis";
            // 
            // labelRSUndefective
            // 
            this.labelRSUndefective.AutoSize = true;
            this.labelRSUndefective.Location = new System.Drawing.Point(6, 22);
            this.labelRSUndefective.Name = "labelRSUndefective";
            this.labelRSUndefective.Size = new System.Drawing.Size(97, 13);
            this.labelRSUndefective.TabIndex = 4;
            this.labelRSUndefective.Text = "~SuccessfulRepair";
            // 
            // comboBoxRSUndefective
            // 
            this.comboBoxRSUndefective.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRSUndefective.FormattingEnabled = true;
            this.comboBoxRSUndefective.Items.AddRange(new object[] {
            "~ShowPermanently",
            "~ShowForAShortPeriod",
            "~DoNotShow"});
            this.comboBoxRSUndefective.Location = new System.Drawing.Point(139, 46);
            this.comboBoxRSUndefective.Name = "comboBoxRSUndefective";
            this.comboBoxRSUndefective.Size = new System.Drawing.Size(216, 21);
            this.comboBoxRSUndefective.TabIndex = 3;
            // 
            // ColumnObjectID1
            // 
            this.ColumnObjectID1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnObjectID1.FillWeight = 10.42248F;
            this.ColumnObjectID1.HeaderText = "~ObjectID";
            this.ColumnObjectID1.MinimumWidth = 15;
            this.ColumnObjectID1.Name = "ColumnObjectID1";
            this.ColumnObjectID1.ReadOnly = true;
            // 
            // ColumnPage1
            // 
            this.ColumnPage1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnPage1.FillWeight = 8F;
            this.ColumnPage1.HeaderText = "~TitlePage";
            this.ColumnPage1.MinimumWidth = 40;
            this.ColumnPage1.Name = "ColumnPage1";
            this.ColumnPage1.ReadOnly = true;
            // 
            // ColumnDescription1
            // 
            this.ColumnDescription1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription1.FillWeight = 19.76074F;
            this.ColumnDescription1.HeaderText = "~LabelDescription";
            this.ColumnDescription1.MinimumWidth = 40;
            this.ColumnDescription1.Name = "ColumnDescription1";
            this.ColumnDescription1.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DropDownWidth = 250;
            this.Column1.FillWeight = 23F;
            this.Column1.HeaderText = "~ErrorModel";
            this.Column1.MinimumWidth = 40;
            this.Column1.Name = "Column1";
            // 
            // ColumnParameter
            // 
            this.ColumnParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnParameter.FillWeight = 8.616604F;
            this.ColumnParameter.HeaderText = "~ColumnHeaderParameter";
            this.ColumnParameter.MinimumWidth = 25;
            this.ColumnParameter.Name = "ColumnParameter";
            // 
            // FailureConfigurations
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(984, 667);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxAvailableObjects);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBoxComment);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FailureConfigurations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleFailureConfiguration";
            this.Load += new System.EventHandler(this.FailureConfigurations_Load);
            this.groupBoxComment.ResumeLayout(false);
            this.groupBoxComment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNonDefectiveParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDefectiveParts)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDefectiveComponents.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxStatusColors.ResumeLayout(false);
            this.groupBoxRepairMode.ResumeLayout(false);
            this.groupBoxRepairMode.PerformLayout();
            this.groupBoxAvailableObjects.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TreeView treeViewSchematic;
        public System.Windows.Forms.Button buttonHelp;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.GroupBox groupBoxComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.DataGridView dataGridViewNonDefectiveParts;
        private System.Windows.Forms.DataGridView dataGridViewDefectiveParts;
        private System.Windows.Forms.Button buttonAddDefective;
        private System.Windows.Forms.Button buttonRemoveDefective;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxDefectiveComponents;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnErrorModel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.GroupBox groupBoxRepairMode;
        private System.Windows.Forms.RadioButton radioButtonModeDetermineSpecificFailure;
        private System.Windows.Forms.RadioButton radioButtonModeReplaceEntireComponent;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBoxStatusColors;
        public LineCtrls._c200_ pnlStatusDefectiveComponentsPresent;
        public LineCtrls._c200_ pnlStatusUndefectedComponentsPresent;
        private System.Windows.Forms.GroupBox groupBoxAvailableObjects;
        private System.Windows.Forms.Label labelDefectiveComponentIsPresent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxRSDefective;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelFalseDiagnosis;
        private System.Windows.Forms.Label labelRSUndefective;
        private System.Windows.Forms.ComboBox comboBoxRSUndefective;
        private System.Windows.Forms.CheckBox checkBoxShowAllComponents;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.CheckBox checkBoxSuppressLineAnimations;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnObjectID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPage1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnParameter;
    }
}
