/*
 * Provides a WinForms user control where the user sets a font size factor, extra line and cell
 * spacing, and a lines-per-page option, next to a read-only preview table of the evaluated flex
 * list. Property setters store the values, clamped where needed, and call UpdateView, which does
 * nothing until OnLoad sets _loaded. UpdateView writes the factors into the spin boxes as whole
 * percentages while _updating is true, so the handlers fired by those writes return at once. It
 * then re-evaluates the list and applies the print layout to the preview. Spin box handlers turn
 * percentages back into factors through the setters, which refreshes the view again, and
 * exceptions in updates and handlers are swallowed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdeVan.EvviVan.FlexList.Base;
using ValdeVan.EvviVan.Table.Base;
using GalriVia;



namespace ValdeVan.EvviVan.FlexList.Controls
{
    public class QuickViewCustomizingControl : System.Windows.Forms.UserControl
    {
        #region Private Fields
        private IContainer components;
        private bool _loaded = false; // don't update the view before the control is loaded
        /// <summary>
        /// UpdateView sets this for its whole run, and every spin box and check box handler returns
        /// early while it is true.
        /// </summary>
        bool _updating = false;  // protect against too many updates

        IFlexListObject _previewObject = null;
        FlexListDefinition _flexListDefinition = null;
        Int64[] _selectedCircuits = null;
        /// <summary>
        /// Font size as a factor, where 1 means 100 %; the constructor starts it at 1.
        /// </summary>
        double _fontSizeFactor = 0;
        double _additionalLineSpacing = 0;
        double _additionalCellSpacing = 0;
        /// <summary>
        /// Zero means no lines-per-page split; the property getter also reports zero while the
        /// check box is unchecked.
        /// </summary>
        int _numberOfLinesPerPage = 0;

        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.GroupBox _tablePropertiesGroupBox;
        private System.Windows.Forms.Panel _tablePropertiesPanel;
        private System.Windows.Forms.GroupBox _layoutOnSeveralPagesGroupBox;
        private System.Windows.Forms.Panel _layoutOnSeveralPagesPanel;
        private System.Windows.Forms.NumericUpDown _numericUpDownLinesPerPage;
        private System.Windows.Forms.CheckBox _checkBoxLinesPerPages;
        private System.Windows.Forms.GroupBox _lineAndCellSpacingGroupBox;
        private System.Windows.Forms.Panel _lineAndCellsSpacingPanel;
        private System.Windows.Forms.Label __labelAdditionalTableCellSpacing;
        private System.Windows.Forms.Label __unitInfoAdditionalTableCellSpacing;
        private System.Windows.Forms.Label __unitInfoAdditionalTableLineSpacing;
        private System.Windows.Forms.Label __labelAdditionalTableLineSpacing;
        private System.Windows.Forms.NumericUpDown _numericUpDownAdditionalCellSpacing;
        private System.Windows.Forms.NumericUpDown _numericUpDownAdditionalLineSpacing;
        private ValdeVan.EvviVan.Table.Controls.TableView _tableView;
        private System.Windows.Forms.Label _labelPreview;
        private System.Windows.Forms.Label __unitInfoFontSize;
        private System.Windows.Forms.Label __labelFontSize;
        private System.Windows.Forms.NumericUpDown _numericUpDownFontSizeFactor;

        #endregion


        #region Public Properties
        /// <summary>
        /// Stores the list definition that the preview evaluates, then refreshes the view.
        /// </summary>
        public FlexListDefinition _f4c82_
        {
            get { return _flexListDefinition; }
            set
            {
                _flexListDefinition = value;
                UpdateView();
            }
        }

        /// <summary>
        /// Stores the object handed to FlexListEvaluator together with the definition, then
        /// refreshes the view.
        /// </summary>
        public IFlexListObject _f4d0a_
        {
            get { return _previewObject; }
            set
            {
                _previewObject = value;
                UpdateView();
            }
        }

        /// <summary>
        /// Int64[] and long[] are the same type, so the getter returns the stored array as is.
        /// </summary>
        public long[] SelectedCircuits
        {
            get { return _selectedCircuits; }
            set
            {
                _selectedCircuits = value;
                UpdateView();
            }
        }

        public Keys ZoomKey
        {
            get { return _tableView.ZoomKey; }
            set { _tableView.ZoomKey = value; }
        }

        /// <summary>
        /// Body rows per printed page for the preview; the preview adds the header row count to it,
        /// and zero or less turns paging off.
        /// </summary>
        public int PaperFormatLinesPerPage
        {
            get;
            set;
        }

        public double FontSizeFactor
        {
            get { return _fontSizeFactor; }
            set
            {
                // Clamps to [0.01, 10], which maps onto the font spin box range of 1 to 1000 %;
                // e.g. 0 becomes 0.01, shown as 1, and 12 becomes 10, shown as 1000.
                if (value <= 0.01)
                    _fontSizeFactor = 0.01;
                else if (value <= 10)
                    _fontSizeFactor = value;
                else
                    _fontSizeFactor = 10;
                UpdateView();
            }
        }

        public double AdditionalLineSpaceFactor
        {
            get { return _additionalLineSpacing; }
            set
            {
                // Clamps to [0, 10], matching the spin box range of 0 to 1000 %.
                if (value <= 0)
                    _additionalLineSpacing = 0;
                else if (value <= 10)
                    _additionalLineSpacing = value;
                else
                    _additionalLineSpacing = 10;
                UpdateView();
            }
        }

        public double AdditionalCellSpaceFactor
        {
            get { return _additionalCellSpacing; }
            set
            {
                if (value <= 0)
                    _additionalCellSpacing = 0;
                else if (value <= 10)
                    _additionalCellSpacing = value;
                else
                    _additionalCellSpacing = 10;
                UpdateView();
            }
        }

        public int NumberOfLinesPerPage
        {
            get
            {
                // An unchecked box hides a stored positive count, so callers see 0.
                if (this._checkBoxLinesPerPages.Checked)
                    return _numberOfLinesPerPage;
                else
                    return 0;
            }
            set
            {
                if (value <= 0)
                    _numberOfLinesPerPage = 0;
                else
                    _numberOfLinesPerPage = value;

                // The check box follows the stored count; changing it raises CheckedChanged, which
                // enables or disables the spin box unless _updating is set.
                if (_numberOfLinesPerPage > 0)
                    this._checkBoxLinesPerPages.Checked = true;
                else
                    _checkBoxLinesPerPages.Checked = false;
                UpdateView();
            }
        }
        #endregion

        #region Public Methods
        public QuickViewCustomizingControl()
            : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the child controls exist when their texts are
            // translated.
            GalriVia.SharedResources.TranslateControls(this);

            // Defaults go straight into the fields rather than the setters, so no UpdateView runs
            // before load.
            _fontSizeFactor = 1;
            _additionalLineSpacing = 0;
            _additionalCellSpacing = 0;
            _numberOfLinesPerPage = 0;

            // TextChanged reacts to text as it is typed; ValueChanged, wired in
            // InitializeComponent, reacts to committed values, and both lead to the same setter.
            _numericUpDownFontSizeFactor.TextChanged += numericUpDownFontSizeFactor_TextChanged;
            _numericUpDownAdditionalLineSpacing.TextChanged += numericUpDownAdditionalLineSpacing_TextChanged;
            _numericUpDownAdditionalCellSpacing.TextChanged += numericUpDownAdditionalCellSpacing_TextChanged;
        }
        #endregion

        #region Protected and Internal Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                _f4c82_ = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Pushes the stored values into the controls and rebuilds the preview; it returns early
        /// after disposal or before OnLoad.
        /// </summary>
        public void UpdateView()
        {
            if (this.IsDisposed || !_loaded)
                return;

            try
            {

                _updating = true;

                // Factor to whole percent, e.g. 1.234 becomes 123; a value outside the spin box
                // range would throw and end the update in the empty catch, which the setter clamps
                // prevent.
                _numericUpDownFontSizeFactor.Value = (decimal)(Math.Round(this.FontSizeFactor * 100.0, 0));
                _numericUpDownAdditionalLineSpacing.Value = (decimal)(Math.Round(AdditionalLineSpaceFactor * 100.0, 0));
                _numericUpDownAdditionalCellSpacing.Value = (decimal)(Math.Round(AdditionalCellSpaceFactor * 100.0, 0));

                // Raises Maximum first so that assigning a count above it does not throw; e.g. 150
                // lifts Maximum to 150.
                if (_numberOfLinesPerPage > _numericUpDownLinesPerPage.Maximum)
                    _numericUpDownLinesPerPage.Maximum = _numberOfLinesPerPage;
                _numericUpDownLinesPerPage.Value = _numberOfLinesPerPage;
                _numericUpDownLinesPerPage.Enabled = _checkBoxLinesPerPages.Checked;

                // Runs while _updating is still true, so control events raised by the preview
                // rebuild are ignored too.
                UpdatePreviewWithListEvaluationResult();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Cleared in finally so a failed update does not leave every handler blocked.
                _updating = false;
            }
        }

        private void UpdatePreviewWithListEvaluationResult()
        {
            try
            {
                // Evaluates the definition against the preview object and the selected circuits to
                // get the table shown in the preview.
                FlexListResult listEvaluation = FlexListEvaluator.Evaluate(_flexListDefinition, _f4d0a_, SelectedCircuits);

                _tableView.SetTable(listEvaluation.Table, false);

                int numberOfHeaderRows = listEvaluation.Table == null ? 0 : listEvaluation.Table.GetNumberOfHeaderRows();
                // When the table has only header rows, a row built from the view's position row
                // cells is appended.
                if ((listEvaluation.Table != null) && (listEvaluation.Table.Rows.Count == numberOfHeaderRows))
                {
                    if ((_flexListDefinition != null) && (_flexListDefinition.View != null))
                        listEvaluation.AppendAdditionalRow(_flexListDefinition.View.GetPositionRowCells());
                }

                int numberOfLinesPerPage;
                // E.g. PaperFormatLinesPerPage 40 with 2 header rows gives 42 lines per page; 0 or
                // less passes -1.
                if (PaperFormatLinesPerPage > 0)
                    numberOfLinesPerPage = numberOfHeaderRows + this.PaperFormatLinesPerPage;
                else
                    numberOfLinesPerPage = -1;

                this._tableView.SetPrintLayout(true, numberOfLinesPerPage, this.AdditionalLineSpaceFactor, this.AdditionalCellSpaceFactor, this.FontSizeFactor);
            }
            catch (Exception)
            {
            }
        }

        #region Overrides: OnLoad
        protected override void OnLoad(EventArgs e)
        {
            // Set before UpdateView, which ignores calls until this flag is true, so values
            // assigned before load are shown now.
            _loaded = true;
            UpdateView();
            base.OnLoad(e);        
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// Parses the typed percentage with the current culture, e.g. "150" gives 1.5; text that
        /// does not parse is ignored.
        /// </summary>
        private void numericUpDownFontSizeFactor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                double fontSizeFactor = 0;
                if (Double.TryParse(this._numericUpDownFontSizeFactor.Text, out fontSizeFactor))
                    this.FontSizeFactor = fontSizeFactor / 100.0;
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownFontSizeFactor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                // Decimal division before the cast to double, e.g. 150 / 100 = 1.5; the setter
                // then clamps and refreshes.
                this.FontSizeFactor = (double)(_numericUpDownFontSizeFactor.Value / 100);
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownAdditionalLineSpacing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                double additionalLineSpacing = 0;
                if (Double.TryParse(this._numericUpDownAdditionalLineSpacing.Text, out additionalLineSpacing))
                    this.AdditionalLineSpaceFactor = additionalLineSpacing / 100.0;
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownAdditionalLineSpacing_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                this.AdditionalLineSpaceFactor = (double)(this._numericUpDownAdditionalLineSpacing.Value / 100);
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownAdditionalCellSpacing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                double additionalCellSpacing = 0;
                if (Double.TryParse(this._numericUpDownAdditionalCellSpacing.Text, out additionalCellSpacing))
                    this.AdditionalCellSpaceFactor = additionalCellSpacing / 100.0;
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownAdditionalCellSpacing_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                this.AdditionalCellSpaceFactor = (double)(this._numericUpDownAdditionalCellSpacing.Value / 100);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only enables or disables the lines spin box; it neither changes the stored count nor
        /// refreshes the preview.
        /// </summary>
        private void checkBoxLinesPerPages_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                this._numericUpDownLinesPerPage.Enabled = this._checkBoxLinesPerPages.Checked;
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownLinesPerPage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_updating)
                    return;

                // Writes the field directly rather than the setter, so the check box and the
                // preview stay as they are.
                _numberOfLinesPerPage = (int)this._numericUpDownLinesPerPage.Value;
            }
            catch (Exception)
            {
            }
        }


        #endregion

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Font spin box spans 1 to 1000 and starts at 100; spacing spin boxes span 0 to 1000; the
        /// lines spin box starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ValdeVan.EvviVan.Table.Base.CommandManager commandManager1 = new ValdeVan.EvviVan.Table.Base.CommandManager();
            this._panelMain = new System.Windows.Forms.Panel();
            this._tableView = new ValdeVan.EvviVan.Table.Controls.TableView();
            this._labelPreview = new System.Windows.Forms.Label();
            this._layoutOnSeveralPagesGroupBox = new System.Windows.Forms.GroupBox();
            this._layoutOnSeveralPagesPanel = new System.Windows.Forms.Panel();
            this._numericUpDownLinesPerPage = new System.Windows.Forms.NumericUpDown();
            this._checkBoxLinesPerPages = new System.Windows.Forms.CheckBox();
            this._lineAndCellSpacingGroupBox = new System.Windows.Forms.GroupBox();
            this._lineAndCellsSpacingPanel = new System.Windows.Forms.Panel();
            this.__labelAdditionalTableCellSpacing = new System.Windows.Forms.Label();
            this.__unitInfoAdditionalTableCellSpacing = new System.Windows.Forms.Label();
            this.__unitInfoAdditionalTableLineSpacing = new System.Windows.Forms.Label();
            this.__labelAdditionalTableLineSpacing = new System.Windows.Forms.Label();
            this._numericUpDownAdditionalCellSpacing = new System.Windows.Forms.NumericUpDown();
            this._numericUpDownAdditionalLineSpacing = new System.Windows.Forms.NumericUpDown();
            this._tablePropertiesGroupBox = new System.Windows.Forms.GroupBox();
            this._tablePropertiesPanel = new System.Windows.Forms.Panel();
            this.__unitInfoFontSize = new System.Windows.Forms.Label();
            this.__labelFontSize = new System.Windows.Forms.Label();
            this._numericUpDownFontSizeFactor = new System.Windows.Forms.NumericUpDown();
            this._panelMain.SuspendLayout();
            this._layoutOnSeveralPagesGroupBox.SuspendLayout();
            this._layoutOnSeveralPagesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownLinesPerPage)).BeginInit();
            this._lineAndCellSpacingGroupBox.SuspendLayout();
            this._lineAndCellsSpacingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownAdditionalCellSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownAdditionalLineSpacing)).BeginInit();
            this._tablePropertiesGroupBox.SuspendLayout();
            this._tablePropertiesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownFontSizeFactor)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelMain
            // 
            this._panelMain.Controls.Add(this._tableView);
            this._panelMain.Controls.Add(this._labelPreview);
            this._panelMain.Controls.Add(this._layoutOnSeveralPagesGroupBox);
            this._panelMain.Controls.Add(this._lineAndCellSpacingGroupBox);
            this._panelMain.Controls.Add(this._tablePropertiesGroupBox);
            this._panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelMain.Location = new System.Drawing.Point(0, 0);
            this._panelMain.Name = "_panelMain";
            this._panelMain.Size = new System.Drawing.Size(550, 300);
            this._panelMain.TabIndex = 0;
            // 
            // _tableView
            // 
            this._tableView.AllowDrop = true;
            this._tableView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tableView.AutoScroll = true;
            this._tableView.AutoScrollMinSize = new System.Drawing.Size(226, 266);
            this._tableView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._tableView.CommandManager = commandManager1;
            this._tableView.Editable = false;
            this._tableView.GridColor = System.Drawing.Color.LightGray;
            this._tableView.Location = new System.Drawing.Point(313, 19);
            this._tableView.MinimumSize = new System.Drawing.Size(100, 100);
            this._tableView.Name = "_tableView";
            this._tableView.Size = new System.Drawing.Size(230, 270);
            this._tableView.TabIndex = 5;
            this._tableView.ProtectFlexListTable = true;
            this._tableView.XDpi = 10;
            this._tableView.YDpi = 10;
            this._tableView.ZoomKey = System.Windows.Forms.Keys.Control;
            // 
            // _labelPreview
            // 
            this._labelPreview.AutoSize = true;
            this._labelPreview.Location = new System.Drawing.Point(313, 3);
            this._labelPreview.Name = "_labelPreview";
            this._labelPreview.Size = new System.Drawing.Size(78, 13);
            this._labelPreview.TabIndex = 4;
            this._labelPreview.Text = "~LabelPreview";
            // 
            // _layoutOnSeveralPagesGroupBox
            // 
            this._layoutOnSeveralPagesGroupBox.Controls.Add(this._layoutOnSeveralPagesPanel);
            this._layoutOnSeveralPagesGroupBox.Location = new System.Drawing.Point(6, 158);
            this._layoutOnSeveralPagesGroupBox.Name = "_layoutOnSeveralPagesGroupBox";
            this._layoutOnSeveralPagesGroupBox.Size = new System.Drawing.Size(301, 55);
            this._layoutOnSeveralPagesGroupBox.TabIndex = 3;
            this._layoutOnSeveralPagesGroupBox.TabStop = false;
            this._layoutOnSeveralPagesGroupBox.Text = "~LayoutOnSeveralPages";
            // 
            // _layoutOnSeveralPagesPanel
            // 
            this._layoutOnSeveralPagesPanel.Controls.Add(this._numericUpDownLinesPerPage);
            this._layoutOnSeveralPagesPanel.Controls.Add(this._checkBoxLinesPerPages);
            this._layoutOnSeveralPagesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutOnSeveralPagesPanel.Location = new System.Drawing.Point(3, 16);
            this._layoutOnSeveralPagesPanel.Name = "_layoutOnSeveralPagesPanel";
            this._layoutOnSeveralPagesPanel.Size = new System.Drawing.Size(295, 36);
            this._layoutOnSeveralPagesPanel.TabIndex = 0;
            // 
            // _numericUpDownLinesPerPage
            // 
            this._numericUpDownLinesPerPage.Enabled = false;
            this._numericUpDownLinesPerPage.Location = new System.Drawing.Point(208, 8);
            this._numericUpDownLinesPerPage.Name = "_numericUpDownLinesPerPage";
            this._numericUpDownLinesPerPage.Size = new System.Drawing.Size(47, 20);
            this._numericUpDownLinesPerPage.TabIndex = 1;
            this._numericUpDownLinesPerPage.ValueChanged += numericUpDownLinesPerPage_ValueChanged;
            // 
            // _checkBoxLinesPerPages
            // 
            this._checkBoxLinesPerPages.AutoSize = true;
            this._checkBoxLinesPerPages.Location = new System.Drawing.Point(5, 9);
            this._checkBoxLinesPerPages.Name = "_checkBoxLinesPerPages";
            this._checkBoxLinesPerPages.Size = new System.Drawing.Size(130, 17);
            this._checkBoxLinesPerPages.TabIndex = 0;
            this._checkBoxLinesPerPages.Text = "~OptionLinesPerPage";
            this._checkBoxLinesPerPages.UseVisualStyleBackColor = true;
            this._checkBoxLinesPerPages.CheckedChanged += checkBoxLinesPerPages_CheckedChanged;
            // 
            // _lineAndCellSpacingGroupBox
            // 
            this._lineAndCellSpacingGroupBox.Controls.Add(this._lineAndCellsSpacingPanel);
            this._lineAndCellSpacingGroupBox.Location = new System.Drawing.Point(6, 72);
            this._lineAndCellSpacingGroupBox.Name = "_lineAndCellSpacingGroupBox";
            this._lineAndCellSpacingGroupBox.Size = new System.Drawing.Size(301, 80);
            this._lineAndCellSpacingGroupBox.TabIndex = 2;
            this._lineAndCellSpacingGroupBox.TabStop = false;
            this._lineAndCellSpacingGroupBox.Text = "~LabelLineandCellSpacing";
            // 
            // _lineAndCellsSpacingPanel
            // 
            this._lineAndCellsSpacingPanel.Controls.Add(this.__labelAdditionalTableCellSpacing);
            this._lineAndCellsSpacingPanel.Controls.Add(this.__unitInfoAdditionalTableCellSpacing);
            this._lineAndCellsSpacingPanel.Controls.Add(this.__unitInfoAdditionalTableLineSpacing);
            this._lineAndCellsSpacingPanel.Controls.Add(this.__labelAdditionalTableLineSpacing);
            this._lineAndCellsSpacingPanel.Controls.Add(this._numericUpDownAdditionalCellSpacing);
            this._lineAndCellsSpacingPanel.Controls.Add(this._numericUpDownAdditionalLineSpacing);
            this._lineAndCellsSpacingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lineAndCellsSpacingPanel.Location = new System.Drawing.Point(3, 16);
            this._lineAndCellsSpacingPanel.Name = "_lineAndCellsSpacingPanel";
            this._lineAndCellsSpacingPanel.Size = new System.Drawing.Size(295, 61);
            this._lineAndCellsSpacingPanel.TabIndex = 0;
            // 
            // _labelAdditionalTableCellSpacing
            // 
            this.__labelAdditionalTableCellSpacing.AutoSize = true;
            this.__labelAdditionalTableCellSpacing.Location = new System.Drawing.Point(3, 35);
            this.__labelAdditionalTableCellSpacing.Name = "_labelAdditionalTableCellSpacing";
            this.__labelAdditionalTableCellSpacing.Size = new System.Drawing.Size(143, 13);
            this.__labelAdditionalTableCellSpacing.TabIndex = 5;
            this.__labelAdditionalTableCellSpacing.Text = "~AdditionalTableCellSpacing";
            // 
            // _unitInfoAdditionalTableCellSpacing
            // 
            this.__unitInfoAdditionalTableCellSpacing.AutoSize = true;
            this.__unitInfoAdditionalTableCellSpacing.Location = new System.Drawing.Point(261, 35);
            this.__unitInfoAdditionalTableCellSpacing.Name = "_unitInfoAdditionalTableCellSpacing";
            this.__unitInfoAdditionalTableCellSpacing.Size = new System.Drawing.Size(15, 13);
            this.__unitInfoAdditionalTableCellSpacing.TabIndex = 4;
            this.__unitInfoAdditionalTableCellSpacing.Text = "%";
            // 
            // _unitInfoAdditionalTableLineSpacing
            // 
            this.__unitInfoAdditionalTableLineSpacing.AutoSize = true;
            this.__unitInfoAdditionalTableLineSpacing.Location = new System.Drawing.Point(261, 9);
            this.__unitInfoAdditionalTableLineSpacing.Name = "_unitInfoAdditionalTableLineSpacing";
            this.__unitInfoAdditionalTableLineSpacing.Size = new System.Drawing.Size(15, 13);
            this.__unitInfoAdditionalTableLineSpacing.TabIndex = 3;
            this.__unitInfoAdditionalTableLineSpacing.Text = "%";
            // 
            // _labelAdditionalTableLineSpacing
            // 
            this.__labelAdditionalTableLineSpacing.AutoSize = true;
            this.__labelAdditionalTableLineSpacing.Location = new System.Drawing.Point(3, 9);
            this.__labelAdditionalTableLineSpacing.Name = "_labelAdditionalTableLineSpacing";
            this.__labelAdditionalTableLineSpacing.Size = new System.Drawing.Size(172, 13);
            this.__labelAdditionalTableLineSpacing.TabIndex = 2;
            this.__labelAdditionalTableLineSpacing.Text = "~LabelAdditionalTableLineSpacing";
            // 
            // _numericUpDownAdditionalCellSpacing
            // 
            this._numericUpDownAdditionalCellSpacing.Location = new System.Drawing.Point(208, 33);
            this._numericUpDownAdditionalCellSpacing.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._numericUpDownAdditionalCellSpacing.Name = "_numericUpDownAdditionalCellSpacing";
            this._numericUpDownAdditionalCellSpacing.Size = new System.Drawing.Size(47, 20);
            this._numericUpDownAdditionalCellSpacing.TabIndex = 1;
            this._numericUpDownAdditionalCellSpacing.ValueChanged += numericUpDownAdditionalCellSpacing_ValueChanged;
            // 
            // _numericUpDownAdditionalLineSpacing
            // 
            this._numericUpDownAdditionalLineSpacing.Location = new System.Drawing.Point(208, 7);
            this._numericUpDownAdditionalLineSpacing.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._numericUpDownAdditionalLineSpacing.Name = "_numericUpDownAdditionalLineSpacing";
            this._numericUpDownAdditionalLineSpacing.Size = new System.Drawing.Size(47, 20);
            this._numericUpDownAdditionalLineSpacing.TabIndex = 0;
            this._numericUpDownAdditionalLineSpacing.ValueChanged += numericUpDownAdditionalLineSpacing_ValueChanged;
            // 
            // _tablePropertiesGroupBox
            // 
            this._tablePropertiesGroupBox.Controls.Add(this._tablePropertiesPanel);
            this._tablePropertiesGroupBox.Location = new System.Drawing.Point(6, 14);
            this._tablePropertiesGroupBox.Name = "_tablePropertiesGroupBox";
            this._tablePropertiesGroupBox.Size = new System.Drawing.Size(301, 52);
            this._tablePropertiesGroupBox.TabIndex = 0;
            this._tablePropertiesGroupBox.TabStop = false;
            this._tablePropertiesGroupBox.Text = "~LabelTableProperties";
            // 
            // _tablePropertiesPanel
            // 
            this._tablePropertiesPanel.Controls.Add(this.__unitInfoFontSize);
            this._tablePropertiesPanel.Controls.Add(this.__labelFontSize);
            this._tablePropertiesPanel.Controls.Add(this._numericUpDownFontSizeFactor);
            this._tablePropertiesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tablePropertiesPanel.Location = new System.Drawing.Point(3, 16);
            this._tablePropertiesPanel.Name = "_tablePropertiesPanel";
            this._tablePropertiesPanel.Size = new System.Drawing.Size(295, 33);
            this._tablePropertiesPanel.TabIndex = 0;
            // 
            // _unitInfoFontSize
            // 
            this.__unitInfoFontSize.AutoSize = true;
            this.__unitInfoFontSize.Location = new System.Drawing.Point(261, 8);
            this.__unitInfoFontSize.Name = "_unitInfoFontSize";
            this.__unitInfoFontSize.Size = new System.Drawing.Size(15, 13);
            this.__unitInfoFontSize.TabIndex = 6;
            this.__unitInfoFontSize.Text = "%";
            // 
            // _labelFontSize
            // 
            this.__labelFontSize.AutoSize = true;
            this.__labelFontSize.Location = new System.Drawing.Point(3, 8);
            this.__labelFontSize.Name = "_labelFontSize";
            this.__labelFontSize.Size = new System.Drawing.Size(81, 13);
            this.__labelFontSize.TabIndex = 5;
            this.__labelFontSize.Text = "~LabelFontSize";
            // 
            // _numericUpDownFontSizeFactor
            // 
            this._numericUpDownFontSizeFactor.Location = new System.Drawing.Point(208, 6);
            this._numericUpDownFontSizeFactor.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._numericUpDownFontSizeFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericUpDownFontSizeFactor.Name = "_numericUpDownFontSizeFactor";
            this._numericUpDownFontSizeFactor.Size = new System.Drawing.Size(47, 20);
            this._numericUpDownFontSizeFactor.TabIndex = 4;
            this._numericUpDownFontSizeFactor.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._numericUpDownFontSizeFactor.ValueChanged += numericUpDownFontSizeFactor_ValueChanged;
            // 
            // QuickViewCustomizingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panelMain);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "QuickViewCustomizingControl";
            this.Size = new System.Drawing.Size(550, 300);
            this._panelMain.ResumeLayout(false);
            this._panelMain.PerformLayout();
            this._layoutOnSeveralPagesGroupBox.ResumeLayout(false);
            this._layoutOnSeveralPagesPanel.ResumeLayout(false);
            this._layoutOnSeveralPagesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownLinesPerPage)).EndInit();
            this._lineAndCellSpacingGroupBox.ResumeLayout(false);
            this._lineAndCellsSpacingPanel.ResumeLayout(false);
            this._lineAndCellsSpacingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownAdditionalCellSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownAdditionalLineSpacing)).EndInit();
            this._tablePropertiesGroupBox.ResumeLayout(false);
            this._tablePropertiesPanel.ResumeLayout(false);
            this._tablePropertiesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericUpDownFontSizeFactor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
