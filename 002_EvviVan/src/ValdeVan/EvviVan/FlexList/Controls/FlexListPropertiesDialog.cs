/*
 * A modal WinForms dialog for editing a flex list's settings. It hosts four tab pages: circuit
 * selection, column selection, appearance, and drawing insert geometry. It also has a
 * drawing-layer combo box and a button that opens FlexListDefinitionEditingDialog. Most public
 * properties forward straight to the hosted controls, while ListDefinition and RootObject push
 * their value into three of those controls. InitializeComponent must run before any property
 * setter, because the setters touch the child controls. UpdateView rebuilds the layer list from a
 * reference circuit chosen through RootObject and CurrentCircuitId, and sets _isUpdating so the
 * change events it causes are ignored; most methods catch and discard every exception.
 */
namespace ValdeVan.EvviVan.FlexList.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using GalriVia;
    using ValdeVan.EvviVan.FlexList.Base;
    using ValdeVan.EvviVan.Table.Controls;

    public class FlexListPropertiesDialog : Form
    {
        /// <summary>
        /// True only while UpdateView refills and selects in the layer combo; the combo and
        /// geometry handlers return early then, so programmatic changes neither overwrite
        /// _drawingLayer nor re-enter UpdateView.
        /// </summary>
        private bool _isUpdating;
        private FlexListDefinition _listDefinition;
        private IFlexListObject _rootObject;
        /// <summary>
        /// -1 means no current circuit: the constructor sets it, and the circuit selection handler
        /// checks for it.
        /// </summary>
        private long _currentCircuitId;
        /// <summary>
        /// One-based layer number; the combo index plus one.
        /// </summary>
        private int _drawingLayer;

        private System.ComponentModel.IContainer components;
        private Button buttonHelp;
        private Button buttonOK;
        private Button buttonCancel;
        private TabControl tabControl;
        private TabPage tabPageDrawingInsertProperties;
        private TabPage tabPageObjectSelection;
        private TabPage columnSelectionTab;
        private TabPage tabPagePartsListAppearance;
        private ColumnSelectionControl columnSelectionControl;
        private QuickObjectSelectionControl quickObjectSelectionControl;
        private Button buttonEditListTemplate;
        private ComboBox comboBoxDrawingLayer;
        private Label labelDrawingLayer;
        private QuickViewCustomizingControl quickViewCustomizingControl;
        private GeometricPropertiesControl drawingPropertiesControl;

        /// <summary>
        /// Besides storing the value, the setter refreshes the window title and gives the same
        /// definition to the selection, column and appearance controls; the geometry control does
        /// not receive it.
        /// </summary>
        public FlexListDefinition ListDefinition
        {
            get => _listDefinition;
            set
            {
                _listDefinition = value;
                UpdateTitle();
                quickObjectSelectionControl._f4c82_ = _listDefinition;
                columnSelectionControl._f4c82_ = _listDefinition;
                quickViewCustomizingControl._f4c82_ = _listDefinition;
            }
        }

        public IFlexListObject RootObject
        {
            get => _rootObject;
            set
            {
                _rootObject = value;
                quickObjectSelectionControl._f4d0a_ = _rootObject;
                columnSelectionControl._f4d0a_ = _rootObject;
                quickViewCustomizingControl._f4d0a_ = _rootObject;
            }
        }

        /// <summary>
        /// The setter recomputes the appearance control's circuit filter as if the selection had
        /// changed, then runs UpdateView so the layer list is rebuilt against the circuit with this
        /// ID.
        /// </summary>
        public long CurrentCircuitId
        {
            get => _currentCircuitId;
            set
            {
                _currentCircuitId = value;
                quickObjectSelectionControl_SelectedCircuitsChanged(this, EventArgs.Empty); 
                UpdateView();
            }
        }

        public Keys ZoomKey
        {
            get => quickViewCustomizingControl.ZoomKey;

            set => quickViewCustomizingControl.ZoomKey = value;
        }

        /// <summary>
        /// Values outside 0..255 fall back to 1, so 300 becomes 1 while 14 is kept and selects
        /// combo index 13 in UpdateView.
        /// </summary>
        public int DrawingLayer
        {
            get => _drawingLayer;
            set
            {
                if (value < 0 || value > 255) 
                    _drawingLayer = 1;
                else _drawingLayer = value;
                UpdateView();
            }
        }

        public QuickObjectSelectionControl._f4d95_ CircuitSelection
        {
            get => quickObjectSelectionControl.CircuitSelection;
            set => quickObjectSelectionControl.CircuitSelection = value;
        }

        public long[] SelectedCircuits
        {
            get => quickObjectSelectionControl.SelectedCircuits;
            set => quickObjectSelectionControl.SelectedCircuits = value;
        }

        public bool Anchor_Right
        {
            get => drawingPropertiesControl.Anchor_Right;
            set => drawingPropertiesControl.Anchor_Right = value;
        }

        public bool Anchor_Bottom
        {
            get => drawingPropertiesControl.Anchor_Bottom;
            set => drawingPropertiesControl.Anchor_Bottom = value;
        }

        public double ScaleX
        {
            get => drawingPropertiesControl.ScaleX;
            set => drawingPropertiesControl.ScaleX = value;
        }

        public double ScaleY
        {
            get => drawingPropertiesControl.ScaleY;
            set => drawingPropertiesControl.ScaleY = value;
        }

        public double RotationAngleDegrees
        {
            get => drawingPropertiesControl.RotationAngleDegrees;
            set => drawingPropertiesControl.RotationAngleDegrees = value;
        }

        /// <summary>
        /// Forwards to the appearance control's PaperFormatLinesPerPage; the constructor sets it to
        /// 10.
        /// </summary>
        public int CustomizingValue
        {
            get => quickViewCustomizingControl.PaperFormatLinesPerPage;
            set => quickViewCustomizingControl.PaperFormatLinesPerPage = value;
        }

        public double FontSizeFactor
        {
            get => quickViewCustomizingControl.FontSizeFactor;
            set => quickViewCustomizingControl.FontSizeFactor = value;
        }

        public double AdditionalLineSpaceFactor
        {
            get => quickViewCustomizingControl.AdditionalLineSpaceFactor;
            set => quickViewCustomizingControl.AdditionalLineSpaceFactor = value;
        }

        public double AdditionalCellSpaceFactor
        {
            get => quickViewCustomizingControl.AdditionalCellSpaceFactor;
            set => quickViewCustomizingControl.AdditionalCellSpaceFactor = value;
        }

        public int NumberOfLinesPerPage
        {
            get => quickViewCustomizingControl.NumberOfLinesPerPage;
            set => quickViewCustomizingControl.NumberOfLinesPerPage = value;
        }

        /// <summary>
        /// A location with int.MinValue coordinates leaves the dialog centred; a null definition is
        /// replaced by a new empty one.
        /// </summary>
        public FlexListPropertiesDialog(
            Point location,
            FlexListDefinition listDefinitionToEdit,
            IFlexListObject rootObject)
        {
            // This call is required by the designer.
            InitializeComponent();
            // These shared helpers run after InitializeComponent because they work on the controls
            // it creates, including replacing the tilde-prefixed keys in the designer texts.
            GalriVia.SharedResources.ReplaceHelpButton(this, buttonHelp, 
                new System.ComponentModel.CancelEventHandler(
                    buttonHelp_Click));
            GalriVia.SharedResources.TranslateControls(this);

            // RootObject must be set before CurrentCircuitId, because the circuit handler and
            // UpdateView read it.
            RootObject = rootObject;

            // Setting -1 also runs the circuit handler and UpdateView, so the layer combo is
            // already filled during construction; DrawingLayer = 1 below runs UpdateView again.
            CurrentCircuitId = -1L;

            ZoomKey = Keys.Control;
            DrawingLayer = 1;
            CustomizingValue = 10;

            //-----------------------
            InitializeLocation(location);
            InitializeListDefinition(listDefinitionToEdit);
            InitializeControls();
            InitializeEventHandlers();
        }

        /// <summary>
        /// If a location is defined, place the dialog
        /// accordingly.
        /// </summary>
        private void InitializeLocation(Point location)
        {
            // int.MinValue in both coordinates means "no location given".
            if (location.X != int.MinValue && location.Y != int.MinValue)
            {
                // Either coordinate equal to int.MinValue is enough to skip placement; Manual is
                // needed because the designer sets CenterScreen, which would ignore Location.
                Location = location;
                StartPosition = FormStartPosition.Manual;
            }
        }

        private void InitializeListDefinition(FlexListDefinition listDefinition)
        {
            try
            {
                // A null argument still gives the child controls a non-null definition.
                ListDefinition = listDefinition ?? new FlexListDefinition();
            }
            catch (Exception)
            {
            }
        }

        private void InitializeControls()
        {
        }

        private void InitializeEventHandlers()
        {
            // Handlers are attached only after the initial property values are set, so the combo's
            // own events do not fire during construction.
            comboBoxDrawingLayer.SelectedIndexChanged += comboBoxDrawingLayer_SelectedIndexChanged;
            drawingPropertiesControl.Changed += insertPropertiesControl_Changed;

            quickObjectSelectionControl.SelectedCircuitsChanged += quickObjectSelectionControl_SelectedCircuitsChanged;
            columnSelectionControl.ColumnsChanged += columnSelectionControl_ColumnsChanged;
        }

        /// <summary>
        /// With no reference circuit the method returns before clearing, so the designer's items
        /// "1" to "14" remain. Otherwise it lists 255 entries for layers 1 to 255, combo index i
        /// meaning layer i+1, each as the number, a space and an optional description; layer 3
        /// described as "Walls" shows "3 Walls", and an undescribed one shows "3 ".
        /// </summary>
        private void PopulateLayerList()
        {
            try
            {
                var referenceCircuit = DetermineReferenceCircuit();
                if (referenceCircuit == null)
                    return;

                comboBoxDrawingLayer.BeginUpdate();
                comboBoxDrawingLayer.Items.Clear();

                for (var layerIndex = 1; layerIndex < 256; layerIndex++)
                {
                    var description = "";
                    // Layers is indexed by the layer number itself, so entry 0 is never read here,
                    // and layers past the array's end get no description.
                    if (referenceCircuit.Layers != null &&
                        layerIndex < referenceCircuit.Layers.Length &&
                        referenceCircuit.Layers[layerIndex] != null &&
                        !string.IsNullOrEmpty(
                            referenceCircuit.Layers[layerIndex].description))
                    {
                        description = referenceCircuit.Layers[layerIndex].description;
                    }
                    comboBoxDrawingLayer.Items.Add(layerIndex + " " + description);
                }
            }
            catch (Exception)
            {
            }

            comboBoxDrawingLayer.EndUpdate();
        }

        /// <summary>
        /// For a wrapped project, the circuit whose ID equals CurrentCircuitId is returned; if none
        /// matches, the cast to FTCircuit below yields null. A wrapped circuit is returned whatever
        /// CurrentCircuitId is, and a null RootObject gives null.
        /// </summary>
        private FTCircuit DetermineReferenceCircuit()
        {
            try
            {
                if (RootObject != null)
                {
                    var project = RootObject.WrappedObject as FTProject;
                    if (project != null)
                    {
                        foreach (FTCircuit circuit in project._f32be_())
                            if (circuit.ID == CurrentCircuitId)
                                return circuit;
                    }

                    var circuit2 = RootObject.WrappedObject as FTCircuit;
                    return circuit2;
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Publishes this dialog's window handle in a shared static once the form loads.
        /// </summary>
        private void FlexListPropertiesDialog_Load(object sender, EventArgs e) =>
            GalriVia.SharedResources.global_dlg_handle = this.Handle;

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                GalriVia.SharedResources.OpenHelp(this, "flexlist-properties");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the definition editor at its own default position on the Name page; only an OK
        /// result replaces ListDefinition, which also refreshes the title and the three child
        /// controls.
        /// </summary>
        private void buttonEditListTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                var dialogLocation = new Point(int.MinValue, int.MinValue);
                using (var definitionDialog = new FlexListDefinitionEditingDialog(dialogLocation, _listDefinition, _rootObject))
                {
                    definitionDialog.SelectPage(FlexListDefinitionEditingDialog.FormSections.Name);

                    if (definitionDialog.ShowDialog() == DialogResult.OK)
                        ListDefinition = definitionDialog._f4c82_;
                }
            }
            catch (Exception)
            {
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Geometry edits rerun UpdateView so the OK button follows the control's HasErrors state.
        /// </summary>
        private void insertPropertiesControl_Changed(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;
            UpdateView();
        }

        /// <summary>
        /// Writes the field rather than the DrawingLayer property, whose setter would call
        /// UpdateView and rebuild the list being handled; index 0 gives layer 1.
        /// </summary>
        private void comboBoxDrawingLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isUpdating)
                return;
            try
            {
                _drawingLayer = comboBoxDrawingLayer.SelectedIndex + 1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Translates the selection mode into the appearance control's circuit filter.
        /// SelectedCircuits passes the chosen IDs and AllCircuits passes null. CurrentCircuit
        /// passes a single-ID array, so circuit 42 gives { 42 }, only when the root wraps a project
        /// and a current circuit is set; otherwise it passes null.
        /// </summary>
        private void quickObjectSelectionControl_SelectedCircuitsChanged(object sender, EventArgs e)
        {
            try
            {
                if (CircuitSelection == QuickObjectSelectionControl._f4d95_.SelectedCircuits)
                    quickViewCustomizingControl.SelectedCircuits = SelectedCircuits;

                if (CircuitSelection == QuickObjectSelectionControl._f4d95_.AllCircuits)
                    quickViewCustomizingControl.SelectedCircuits = null;

                if (CircuitSelection == QuickObjectSelectionControl._f4d95_.CurrentCircuit)
                    if (RootObject.WrappedObject is FTProject && _currentCircuitId != -1)
                        quickViewCustomizingControl.SelectedCircuits = new long[] {_currentCircuitId};
                    else
                        quickViewCustomizingControl.SelectedCircuits = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A column change only makes the appearance preview redraw.
        /// </summary>
        private void columnSelectionControl_ColumnsChanged(object sender, EventArgs e)
        {
            try
            {
                quickViewCustomizingControl.UpdateView();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fewer combo items than DrawingLayer selects index 0; with the designer's 14 items and
        /// layer 20, "1" is shown while _drawingLayer stays 20, since the combo handler is blocked.
        /// _isUpdating is cleared after the catch, so an exception cannot leave the handlers
        /// blocked.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                _isUpdating = true;

                PopulateLayerList();
                if (comboBoxDrawingLayer.Items.Count >= DrawingLayer)
                    comboBoxDrawingLayer.SelectedIndex = DrawingLayer - 1;
                else 
                    comboBoxDrawingLayer.SelectedIndex = 0;

                if (drawingPropertiesControl.HasErrors)
                    buttonOK.Enabled = false;
                else
                    buttonOK.Enabled = true;
            }
            catch (Exception)
            {
            }

            _isUpdating = false;
        }

        /// <summary>
        /// A value matching no case leaves the current tab shown.
        /// </summary>
        public void SelectPage(Page page)
        {
            try
            {
                switch (page)
                {
                    case Page.ObjectSelection:
                        tabControl.SelectedTab = tabPageObjectSelection;
                        break;
                    case Page.ColumnSelection:
                        tabControl.SelectedTab = columnSelectionTab;
                        break;
                    case Page.Appearance:
                        tabControl.SelectedTab = tabPagePartsListAppearance;
                        break;
                    case Page.DrawingProperties:
                        tabControl.SelectedTab = tabPageDrawingInsertProperties;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the translated default title unless the definition has a name, which is then
        /// translated with the extra flag set to true.
        /// </summary>
        private void UpdateTitle()
        {
            try
            {
                string key = SharedResources.TransProg("~TileObjectProperties");
                if (ListDefinition != null && !string.IsNullOrEmpty(ListDefinition.Name))
                    key = SharedResources.TransProg(ListDefinition.Name, true);
                this.Text = key;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the OK and Cancel buttons close the dialog through their DialogResult
        /// values and act as the form's Accept and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            buttonHelp = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            tabControl = new TabControl();
            tabPageObjectSelection = new TabPage();
            quickObjectSelectionControl = new QuickObjectSelectionControl();
            columnSelectionTab = new TabPage();
            columnSelectionControl = new ColumnSelectionControl();
            tabPagePartsListAppearance = new TabPage();
            quickViewCustomizingControl = new QuickViewCustomizingControl();
            tabPageDrawingInsertProperties = new TabPage();
            drawingPropertiesControl = new GeometricPropertiesControl();
            buttonEditListTemplate = new Button();
            comboBoxDrawingLayer = new ComboBox();
            labelDrawingLayer = new Label();
            tabControl.SuspendLayout();
            tabPageObjectSelection.SuspendLayout();
            columnSelectionTab.SuspendLayout();
            tabPagePartsListAppearance.SuspendLayout();
            tabPageDrawingInsertProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonHelp.Location = new Point(847, 377);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new Size(75, 23);
            buttonHelp.TabIndex = 11;
            buttonHelp.Text = "~ButtonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(685, 377);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 10;
            buttonOK.Text = "~ButtonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(766, 377);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 9;
            buttonCancel.Text = "~ButtonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabPageObjectSelection);
            tabControl.Controls.Add(columnSelectionTab);
            tabControl.Controls.Add(tabPagePartsListAppearance);
            tabControl.Controls.Add(tabPageDrawingInsertProperties);
            tabControl.Location = new Point(12, 41);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(910, 330);
            tabControl.TabIndex = 12;
            // 
            // tabPageObjectSelection
            // 
            tabPageObjectSelection.Controls.Add(quickObjectSelectionControl);
            tabPageObjectSelection.Location = new Point(4, 22);
            tabPageObjectSelection.Name = "tabPageObjectSelection";
            tabPageObjectSelection.Padding = new Padding(3);
            tabPageObjectSelection.Size = new Size(902, 304);
            tabPageObjectSelection.TabIndex = 1;
            tabPageObjectSelection.Text = "~TabObjectSelection";
            tabPageObjectSelection.UseVisualStyleBackColor = true;
            // 
            // quickObjectSelectionControl
            // 
            quickObjectSelectionControl.CircuitSelection = QuickObjectSelectionControl._f4d95_.AllCircuits;
            quickObjectSelectionControl.Dock = DockStyle.Fill;
            quickObjectSelectionControl._f4c82_ = null;
            quickObjectSelectionControl.Location = new Point(3, 3);
            quickObjectSelectionControl.MinimumSize = new Size(550, 300);
            quickObjectSelectionControl.Name = "quickObjectSelectionControl";
            quickObjectSelectionControl._f4d0a_ = null;
            quickObjectSelectionControl.SelectedCircuits = new long[0];
            quickObjectSelectionControl.Size = new Size(896, 300);
            quickObjectSelectionControl.TabIndex = 0;
            // 
            // columnSelectionTab
            // 
            columnSelectionTab.Controls.Add(columnSelectionControl);
            columnSelectionTab.Location = new Point(4, 22);
            columnSelectionTab.Name = "columnSelectionTab";
            columnSelectionTab.Size = new Size(902, 304);
            columnSelectionTab.TabIndex = 2;
            columnSelectionTab.Text = "~TabColumnSelection";
            columnSelectionTab.UseVisualStyleBackColor = true;
            // 
            // columnSelectionControl
            // 
            columnSelectionControl.Dock = DockStyle.Fill;
            columnSelectionControl._f4c82_ = null;
            columnSelectionControl.Location = new Point(0, 0);
            columnSelectionControl.Name = "columnSelectionControl";
            columnSelectionControl._f4d0a_ = null;
            columnSelectionControl.Size = new Size(902, 304);
            columnSelectionControl.TabIndex = 0;
            // 
            // tabPagePartsListAppearance
            // 
            tabPagePartsListAppearance.Controls.Add(quickViewCustomizingControl);
            tabPagePartsListAppearance.Location = new Point(4, 22);
            tabPagePartsListAppearance.Name = "tabPagePartsListAppearance";
            tabPagePartsListAppearance.Size = new Size(902, 304);
            tabPagePartsListAppearance.TabIndex = 3;
            tabPagePartsListAppearance.Text = "~TabPartsListAppearance";
            tabPagePartsListAppearance.UseVisualStyleBackColor = true;
            // 
            // quickViewCustomizingControl
            // 
            quickViewCustomizingControl.AdditionalCellSpaceFactor = 0d;
            quickViewCustomizingControl.AdditionalLineSpaceFactor = 0d;
            quickViewCustomizingControl.Dock = DockStyle.Fill;
            quickViewCustomizingControl.FontSizeFactor = 1d;
            quickViewCustomizingControl._f4c82_ = null;
            quickViewCustomizingControl.Location = new Point(0, 0);
            quickViewCustomizingControl.PaperFormatLinesPerPage = 0;
            quickViewCustomizingControl.MinimumSize = new Size(550, 300);
            quickViewCustomizingControl.Name = "quickViewCustomizingControl";
            quickViewCustomizingControl.NumberOfLinesPerPage = 0;
            quickViewCustomizingControl._f4d0a_ = null;
            quickViewCustomizingControl.SelectedCircuits = null;
            quickViewCustomizingControl.Size = new Size(902, 304);
            quickViewCustomizingControl.TabIndex = 0;
            quickViewCustomizingControl.ZoomKey = Keys.Control;
            // 
            // tabPageDrawingInsertProperties
            // 
            tabPageDrawingInsertProperties.Controls.Add(drawingPropertiesControl);
            tabPageDrawingInsertProperties.Location = new Point(4, 22);
            tabPageDrawingInsertProperties.Name = "tabPageDrawingInsertProperties";
            tabPageDrawingInsertProperties.Padding = new Padding(3);
            tabPageDrawingInsertProperties.Size = new Size(902, 304);
            tabPageDrawingInsertProperties.TabIndex = 0;
            tabPageDrawingInsertProperties.Text = "~TabDrawingProperties";
            tabPageDrawingInsertProperties.UseVisualStyleBackColor = true;
            // 
            // drawingPropertiesControl
            // 
            drawingPropertiesControl.Anchor_Bottom = false;
            drawingPropertiesControl.Anchor_Right = false;
            drawingPropertiesControl.Dock = DockStyle.Fill;
            drawingPropertiesControl.HasErrors = false;
            drawingPropertiesControl.Location = new Point(3, 3);
            drawingPropertiesControl.MinimumSize = new Size(550, 300);
            drawingPropertiesControl.Name = "drawingPropertiesControl";
            drawingPropertiesControl.RotationAngleDegrees = 0d;
            drawingPropertiesControl.ScaleX = 0d;
            drawingPropertiesControl.ScaleY = 0d;
            drawingPropertiesControl.Size = new Size(896, 300);
            drawingPropertiesControl.TabIndex = 0;
            // 
            // buttonEditListTemplate
            // 
            buttonEditListTemplate.Location = new Point(12, 12);
            buttonEditListTemplate.Name = "buttonEditListTemplate";
            buttonEditListTemplate.Size = new Size(145, 23);
            buttonEditListTemplate.TabIndex = 13;
            buttonEditListTemplate.Text = "~ButtonEditListDetails";
            buttonEditListTemplate.UseVisualStyleBackColor = true;
            buttonEditListTemplate.Click += buttonEditListTemplate_Click;
            // 
            // comboBoxDrawingLayer
            // 
            comboBoxDrawingLayer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            comboBoxDrawingLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDrawingLayer.FormattingEnabled = true;
            comboBoxDrawingLayer.Items.AddRange(new object[]
            {
                "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14"
            });
            comboBoxDrawingLayer.Location = new Point(701, 14);
            comboBoxDrawingLayer.Name = "comboBoxDrawingLayer";
            comboBoxDrawingLayer.Size = new Size(221, 21);
            comboBoxDrawingLayer.TabIndex = 14;
            // 
            // labelDrawingLayer
            // 
            labelDrawingLayer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelDrawingLayer.AutoSize = true;
            labelDrawingLayer.Location = new Point(583, 17);
            labelDrawingLayer.Name = "labelDrawingLayer";
            labelDrawingLayer.Size = new Size(66, 13);
            labelDrawingLayer.TabIndex = 15;
            labelDrawingLayer.Text = "~LabelLayer";
            // 
            // FlexListPropertiesDialog
            // 
            AcceptButton = buttonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(934, 412);
            this.Controls.Add(labelDrawingLayer);
            this.Controls.Add(comboBoxDrawingLayer);
            this.Controls.Add(buttonEditListTemplate);
            this.Controls.Add(tabControl);
            this.Controls.Add(buttonHelp);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(800, 450);
            this.Name = "FlexListPropertiesDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "~TitleObjectProperties";
            Load += FlexListPropertiesDialog_Load;
            tabControl.ResumeLayout(false);
            tabPageObjectSelection.ResumeLayout(false);
            columnSelectionTab.ResumeLayout(false);
            tabPagePartsListAppearance.ResumeLayout(false);
            tabPageDrawingInsertProperties.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Tabs that SelectPage can bring to the front.
        /// </summary>
        public enum Page
        {
            ObjectSelection,
            ColumnSelection,
            Appearance,
            DrawingProperties
        }
    }
}
