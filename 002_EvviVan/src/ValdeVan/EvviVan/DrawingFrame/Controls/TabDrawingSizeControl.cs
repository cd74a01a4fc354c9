/*
 * A WinForms user control edits a drawing frame's description, its page size (a standard preset or
 * a typed width and height in a chosen unit) and its orientation. Handlers are hooked on Load, and
 * most edits run UpdateData, which copies the controls into DrawingFrame.Drawing, and then
 * UpdateView, which writes the model back into the controls. The shared _fDataUpdating flag is set
 * while UpdateView or SelectStandardSizeIfPossible write controls, so the change events those
 * writes raise are ignored rather than re-entering UpdateData. Until DrawingFrame is set, the
 * update and handler methods return early. Callers learn of changes through DescriptionChanged and
 * DrawingSizeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using ValdeVan.EvviVan.DrawingFrame.Base;


namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
    /// <summary>
    /// TabDrawingSizeControl
    /// </summary>
    public class TabDrawingSizeControl : UserControl
    {
        /// <summary>
        /// True only while code writes the controls from the model. Handlers check it to tell these
        /// programmatic changes from user edits. Both writers reset it after their try/catch, so an
        /// exception cannot leave it stuck at true.
        /// </summary>
        private bool _fDataUpdating = false;
        private GroupBox groupBoxPaper;
        private RadioButton radioButtonPaperOrientationLandscape;
        private RadioButton radioButtonPaperOrientationPortrait;
        private GroupBox groupBoxPaperSize;
        private ComboBox comboBoxUnitPageSize;
        private TextBox textBoxPageHeight;
        private TextBox textBoxPageWidth;
        private Label labelPaperHeight;
        private Label labelPaperWidth;
        private ComboBox comboBoxStandardDrawingSize;
        private RadioButton radioButtonUserDefined;
        private RadioButton radioButtonStandardSize;
        private GroupBox groupBoxDescription;
        private TextBox textBoxDecription;

        /// <summary>
        /// Gets or sets the drawing frame
        /// </summary>
        /// <value>The drawing frame.</value>
        public FTDrawingFrame DrawingFrame
        {
            // Assigning the frame does not refresh the controls; callers call UpdateView (and
            // optionally SelectStandardSizeIfPossible) afterwards.
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabDrawingSizeControl"/> class.
        /// </summary>
        public TabDrawingSizeControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the child controls it walks already exist.
            SharedResources.TranslateControls(this);
            //
            InitializeControls();
        }

        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // No handlers are hooked yet, so selecting index 0 here does not trigger a unit
                // conversion of the drawing. If an exception occurs, it is swallowed and the unit
                // list may stay empty.
                string[] items = FTConvert.GetUnitLengthList();
                this.comboBoxUnitPageSize.Items.AddRange(items);
                this.comboBoxUnitPageSize.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Registers the event handler.
        /// </summary>
        private void RegisterEventHandler()
        {
            // The portrait and user-defined radios are not hooked. Checking either one unchecks
            // its partner in the same group box, and that raises the partner's CheckedChanged, so
            // one handler per pair is enough.
            this.radioButtonStandardSize.CheckedChanged += new EventHandler(radioButtonClientPaperSize_CheckedChanged);
            this.comboBoxStandardDrawingSize.SelectedIndexChanged += new EventHandler(radioButtonClientPaperSize_CheckedChanged);
            this.textBoxPageHeight.TextChanged += new EventHandler(radioButtonClientPaperSize_CheckedChanged);
            this.textBoxPageWidth.TextChanged += new EventHandler(radioButtonClientPaperSize_CheckedChanged);
            // Unit changes get their own handler because they must convert the existing
            // dimensions, not re-read the typed numbers in a new unit.
            this.comboBoxUnitPageSize.SelectedIndexChanged += new EventHandler(comboBoxUnitPageSize_SelectedIndexChanged);
            this.radioButtonPaperOrientationLandscape.CheckedChanged += new EventHandler(radioButtonClientPaperSize_CheckedChanged);
            this.textBoxDecription.TextChanged += new EventHandler(textBoxDecription_TextChanged);

        }

        /// <summary>
        /// Handles the Load event of the TabDrawingSizeControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void TabSizeBorderControl_Load(object sender, EventArgs e)
        {
            // Hooking here rather than in the constructor keeps the initial SelectedIndex
            // assignment in InitializeControls from reaching the drawing.
            RegisterEventHandler();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonClientPaperSize control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButtonClientPaperSize_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateView or SelectStandardSizeIfPossible are writing controls;
            // otherwise every programmatic write would re-run UpdateData with half-updated inputs.
            if (!_fDataUpdating)
            {
                // Order matters: the model is updated first, then the view is rebuilt from it,
                // e.g. choosing a preset puts the preset's width and height into the text boxes.
                UpdateData();
                UpdateView();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboBoxPaperFormat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void comboBoxUnitPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (DrawingFrame == null) return;
                if (_fDataUpdating) return;
                //
                DrawingFrame.Drawing.ConvertDimensionToNewUnit(FTConvert.GetFTUnitLength(comboBoxUnitPageSize.Text), true, 2);
                //
                UpdateView();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Desciption TextChanged event of the textBoxDecription control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxDecription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (DrawingFrame == null) return;
                if (_fDataUpdating) return;
                //
                DrawingFrame.Name = textBoxDecription.Text;
                //
                OnDescriptionChanged();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Eventhandler DescriptionChanged
        /// </summary>
        public event EventHandler DescriptionChanged;
        /// <summary>
        /// Firse the event DescriptionChanged
        /// </summary>
        protected virtual void OnDescriptionChanged()
        {
            // Raised only from textBoxDecription_TextChanged after a user edit has been written to
            // DrawingFrame.Name.
            if (DescriptionChanged != null) DescriptionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Eventhandler DrawingSizeChanged
        /// </summary>
        public event EventHandler DrawingSizeChanged;
        /// <summary>
        /// Firee the event DrawingSizeChanged
        /// </summary>
        protected virtual void OnDrawingSizeChanged()
        {
            // Raised only by UpdateData, and only when the millimetre width or height differs from
            // its value before the update.
            if (DrawingSizeChanged != null) DrawingSizeChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// Updates the GUI
        /// </summary>
        public void UpdateView()
        {
            try
            {
                // This returns before the flag is set. The reset after the catch still runs but
                // has no effect.
                if (DrawingFrame == null) return;
                //
                _fDataUpdating = true;
                //
                if (!string.IsNullOrEmpty(DrawingFrame.Name)) textBoxDecription.Text = SharedResources.TransProg(DrawingFrame.Name);
                else textBoxDecription.Text = null;
                // => to test for empty fields after migration
                double _width;
                // The box is rewritten only when it holds a valid number that differs from the
                // model: box "420" with model width 297 becomes "297". A red (invalid) or
                // unparsable entry is left as typed so the user can still see and correct it.
                if (textBoxPageWidth.ForeColor != Color.Red && this.GetTextBoxWidth(out _width) && _width != DrawingFrame.Drawing.Width) textBoxPageWidth.Text = DrawingFrame.Drawing.Width.ToString();
                double _height;
                if (textBoxPageHeight.ForeColor != Color.Red && this.GetTextBoxHeight(out _height) && _height != DrawingFrame.Drawing.Height) textBoxPageHeight.Text = DrawingFrame.Drawing.Height.ToString();
                // <=
                comboBoxUnitPageSize.SelectedItem = FTConvert.GetUnitLengthStr(DrawingFrame.Drawing.Unit);
                // Both radios are set explicitly. The flag keeps the resulting CheckedChanged from
                // re-entering UpdateData.
                radioButtonPaperOrientationLandscape.Checked = DrawingFrame.Drawing.IsLandscape;
                radioButtonPaperOrientationPortrait.Checked = !DrawingFrame.Drawing.IsLandscape;
                //
                comboBoxStandardDrawingSize.Enabled = radioButtonStandardSize.Checked;
                // In standard mode, the preset combo is the only size input; width, height and
                // unit are editable only in user-defined mode.
                textBoxPageWidth.Enabled = !radioButtonStandardSize.Checked;
                textBoxPageHeight.Enabled = !radioButtonStandardSize.Checked;
                comboBoxUnitPageSize.Enabled = !radioButtonStandardSize.Checked;
                //
            }
            catch (Exception)
            {
            }
            //
            _fDataUpdating = false;
        }

        /// <summary>
        /// Updates the data.
        /// </summary>
        public void UpdateData()
        {
            try
            {
                // No-op without a frame. Exceptions anywhere below are swallowed, so a partial
                // update can remain in the model.
                if (DrawingFrame == null) return;
                //
                // take over the description if it was changed
                string _translatedName = string.IsNullOrEmpty(DrawingFrame.Name) ? null : SharedResources.TransProg(DrawingFrame.Name);
                // The box normally holds the translated name put there by UpdateView, so the
                // comparison is against the translation; an untouched box does not overwrite Name.
                // When Name is empty, the box text is not taken over here.
                if (_translatedName != null && !_translatedName.Equals(textBoxDecription.Text)) DrawingFrame.Name = textBoxDecription.Text;
                //
                // get current drawing size
                double _oldWidth = DrawingFrame.Drawing._fWidthMM;
                // Millimetre values are snapshotted so the size-changed event can be raised only
                // on a real change, independent of unit.
                double _oldHeight = DrawingFrame.Drawing._fHeightMM;
                //
                #region Sizes
                if (radioButtonStandardSize.Checked)
                {
                    // Items come from DefineStandardDrawingSizes. With no selection, _item is null
                    // and the page size is left unchanged.
                    FTStandardDrawingSizeItem _item = (FTStandardDrawingSizeItem)comboBoxStandardDrawingSize.SelectedItem;
                    if (_item != null) DrawingFrame.Drawing._fSetUnitPageSize_DO_NOT_USE(_item.Width, _item.Height, _item.Unit);
                }
                else
                {
                    // The unit is assigned before width and height, so the values that follow are
                    // set with the selected unit already in place.
                    DrawingFrame.Drawing.Unit = FTConvert.GetFTUnitLength(comboBoxUnitPageSize.Text);
                    // get width
                    double _width;
                    // An invalid entry turns the box red and leaves the model's width unchanged.
                    // For example, "0", "10000" or "abc" all fail, while "420" is applied.
                    if (GetTextBoxWidth(out _width))
                    {
                        DrawingFrame.Drawing.Width = _width;
                        textBoxPageWidth.ForeColor = Control.DefaultForeColor;
                    }
                    else textBoxPageWidth.ForeColor = Color.Red;
                    // get height
                    double _height;
                    if (GetTextBoxHeight(out _height))
                    {
                        DrawingFrame.Drawing.Height = _height;
                        textBoxPageHeight.ForeColor = Control.DefaultForeColor;
                    }
                    else textBoxPageHeight.ForeColor = Color.Red;
                }
                #endregion
                // landscape
                DrawingFrame.Drawing.IsLandscape = radioButtonPaperOrientationLandscape.Checked;
                // remark: If folding marks are not possible for the format they are switched off
                if (DrawingFrame.ShowFoldingMarks && !DrawingFrame.Drawing._fFoldingMarksPossible) DrawingFrame.ShowFoldingMarks = false;
                // Fire size changed event
                if (DrawingFrame.Drawing._fWidthMM != _oldWidth || DrawingFrame.Drawing._fHeightMM != _oldHeight) OnDrawingSizeChanged();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Defines the standard drawing sizes.
        /// </summary>
        /// <param name="standardSizes"></param>
        /// <param name="defaultSize">Defeult size</param>
        public void DefineStandardDrawingSizes(FTStandardDrawingSizeItem[] standardSizes, FTStandardDrawingSizeItem defaultSize)
        {
            try
            {
                // A null array leaves the existing items and selection untouched.
                if (standardSizes == null) return;
                //
                comboBoxStandardDrawingSize.Items.Clear();
                foreach (FTStandardDrawingSizeItem _item in standardSizes) comboBoxStandardDrawingSize.Items.Add(_item);
                // If called after Load, this selection change fires the shared handler and, in
                // standard mode, applies the default size to the drawing.
                comboBoxStandardDrawingSize.SelectedItem = defaultSize;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changes the combobox selection to standard size if possible
        /// </summary>
        public void SelectStandardSizeIfPossible()
        {
            try
            {
                // This is used to decide which radio matches the current drawing, e.g. after a
                // frame is loaded.
                if (DrawingFrame == null) return;
                //
                _fDataUpdating = true;
                //
                bool _found = false;
                // Unit, width and height must all match exactly with double equality. A width of
                // 420.0001 against a preset of 420 does not match. If several items match, the
                // last one stays selected.
                foreach (FTStandardDrawingSizeItem _item in comboBoxStandardDrawingSize.Items)
                {
                    if (_item.Unit.Equals(DrawingFrame.Drawing.Unit))
                    {
                        if (_item.Width.Equals(DrawingFrame.Drawing.Width))
                        {
                            if (_item.Height.Equals(DrawingFrame.Drawing.Height))
                            {
                                comboBoxStandardDrawingSize.SelectedItem = _item;
                                _found = true;
                            }
                        }
                    }
                }
                // Because the flag is set, these assignments do not trigger UpdateData. The
                // enabled state of the inputs is not refreshed here; UpdateView does that.
                radioButtonStandardSize.Checked = _found;
                radioButtonUserDefined.Checked = !_found;
            }
            catch (Exception)
            {
            }
            //
            _fDataUpdating = false;
        }

        /// <summary>
        /// Gets the text box width.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <returns></returns>
        private bool GetTextBoxWidth(out double width)
        {
            // The out value is set first so it is defined on every path. It ends as the parsed
            // number even when that number is out of range.
            width = 0;
            //
            try
            {
                bool _retVal = false;
                if (double.TryParse(textBoxPageWidth.Text, out width))
                {
                    // The valid range is exclusive at both ends: 0 < width < 10000 in the current
                    // unit. Parsing uses the current culture's number format.
                    if (width > 0 && width < 10000) _retVal = true;
                }
                return _retVal;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Gets the text box height.
        /// </summary>
        /// <param name="height">The height.</param>
        /// <returns></returns>
        private bool GetTextBoxHeight(out double height)
        {
            // This mirrors GetTextBoxWidth for the height box, with the same exclusive range of 0
            // to 10000.
            height = 0;
            //
            try
            {
                bool _retVal = false;
                if (double.TryParse(textBoxPageHeight.Text, out height))
                {
                    if (height > 0 && height < 10000) _retVal = true;
                }
                return _retVal;
            }
            catch (Exception)
            {
            }
            return false;
        }



        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls in Controls are disposed by base.Dispose; only the components
            // container is handled here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPaper = new System.Windows.Forms.GroupBox();
            this.radioButtonPaperOrientationLandscape = new System.Windows.Forms.RadioButton();
            this.radioButtonPaperOrientationPortrait = new System.Windows.Forms.RadioButton();
            this.groupBoxPaperSize = new System.Windows.Forms.GroupBox();
            this.comboBoxUnitPageSize = new System.Windows.Forms.ComboBox();
            this.textBoxPageHeight = new System.Windows.Forms.TextBox();
            this.textBoxPageWidth = new System.Windows.Forms.TextBox();
            this.labelPaperHeight = new System.Windows.Forms.Label();
            this.labelPaperWidth = new System.Windows.Forms.Label();
            this.comboBoxStandardDrawingSize = new System.Windows.Forms.ComboBox();
            this.radioButtonUserDefined = new System.Windows.Forms.RadioButton();
            this.radioButtonStandardSize = new System.Windows.Forms.RadioButton();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.textBoxDecription = new System.Windows.Forms.TextBox();
            this.groupBoxPaper.SuspendLayout();
            this.groupBoxPaperSize.SuspendLayout();
            this.groupBoxDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPaper
            // 
            this.groupBoxPaper.AutoSize = true;
            this.groupBoxPaper.Controls.Add(this.radioButtonPaperOrientationLandscape);
            this.groupBoxPaper.Controls.Add(this.radioButtonPaperOrientationPortrait);
            this.groupBoxPaper.Location = new System.Drawing.Point(3, 223);
            this.groupBoxPaper.Name = "groupBoxPaper";
            this.groupBoxPaper.Size = new System.Drawing.Size(400, 106);
            this.groupBoxPaper.TabIndex = 3;
            this.groupBoxPaper.TabStop = false;
            this.groupBoxPaper.Text = "~LabelPaperOrientation";
            // 
            // radioButtonPaperOrientationLandscape
            // 
            this.radioButtonPaperOrientationLandscape.AutoSize = true;
            this.radioButtonPaperOrientationLandscape.Location = new System.Drawing.Point(17, 63);
            this.radioButtonPaperOrientationLandscape.Name = "radioButtonPaperOrientationLandscape";
            this.radioButtonPaperOrientationLandscape.Size = new System.Drawing.Size(195, 17);
            this.radioButtonPaperOrientationLandscape.TabIndex = 1;
            this.radioButtonPaperOrientationLandscape.Text = "~OptionPaperOrientationLandscape";
            this.radioButtonPaperOrientationLandscape.UseVisualStyleBackColor = true;
            // 
            // radioButtonPaperOrientationPortrait
            // 
            this.radioButtonPaperOrientationPortrait.AutoSize = true;
            this.radioButtonPaperOrientationPortrait.Checked = true;
            this.radioButtonPaperOrientationPortrait.Location = new System.Drawing.Point(17, 28);
            this.radioButtonPaperOrientationPortrait.Name = "radioButtonPaperOrientationPortrait";
            this.radioButtonPaperOrientationPortrait.Size = new System.Drawing.Size(175, 17);
            this.radioButtonPaperOrientationPortrait.TabIndex = 0;
            this.radioButtonPaperOrientationPortrait.TabStop = true;
            this.radioButtonPaperOrientationPortrait.Text = "~OptionPaperOrientationPortrait";
            this.radioButtonPaperOrientationPortrait.UseVisualStyleBackColor = true;
            // 
            // groupBoxPaperSize
            // 
            this.groupBoxPaperSize.AutoSize = true;
            this.groupBoxPaperSize.Controls.Add(this.comboBoxUnitPageSize);
            this.groupBoxPaperSize.Controls.Add(this.textBoxPageHeight);
            this.groupBoxPaperSize.Controls.Add(this.textBoxPageWidth);
            this.groupBoxPaperSize.Controls.Add(this.labelPaperHeight);
            this.groupBoxPaperSize.Controls.Add(this.labelPaperWidth);
            this.groupBoxPaperSize.Controls.Add(this.comboBoxStandardDrawingSize);
            this.groupBoxPaperSize.Controls.Add(this.radioButtonUserDefined);
            this.groupBoxPaperSize.Controls.Add(this.radioButtonStandardSize);
            this.groupBoxPaperSize.Location = new System.Drawing.Point(3, 76);
            this.groupBoxPaperSize.Name = "groupBoxPaperSize";
            this.groupBoxPaperSize.Size = new System.Drawing.Size(400, 141);
            this.groupBoxPaperSize.TabIndex = 2;
            this.groupBoxPaperSize.TabStop = false;
            this.groupBoxPaperSize.Text = "~LabelPaperDimensions";
            // 
            // comboBoxUnitPageSize
            // 
            this.comboBoxUnitPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitPageSize.FormattingEnabled = true;
            this.comboBoxUnitPageSize.Location = new System.Drawing.Point(325, 83);
            this.comboBoxUnitPageSize.Name = "comboBoxUnitPageSize";
            this.comboBoxUnitPageSize.Size = new System.Drawing.Size(58, 21);
            this.comboBoxUnitPageSize.TabIndex = 7;
            // 
            // textBoxPageHeight
            // 
            this.textBoxPageHeight.Location = new System.Drawing.Point(267, 96);
            this.textBoxPageHeight.Name = "textBoxPageHeight";
            this.textBoxPageHeight.Size = new System.Drawing.Size(50, 20);
            this.textBoxPageHeight.TabIndex = 6;
            this.textBoxPageHeight.Text = "297";
            // 
            // textBoxPageWidth
            // 
            this.textBoxPageWidth.Location = new System.Drawing.Point(267, 65);
            this.textBoxPageWidth.Name = "textBoxPageWidth";
            this.textBoxPageWidth.Size = new System.Drawing.Size(50, 20);
            this.textBoxPageWidth.TabIndex = 5;
            this.textBoxPageWidth.Text = "420";
            // 
            // labelPaperHeight
            // 
            this.labelPaperHeight.AutoSize = true;
            this.labelPaperHeight.Location = new System.Drawing.Point(177, 99);
            this.labelPaperHeight.Name = "labelPaperHeight";
            this.labelPaperHeight.Size = new System.Drawing.Size(99, 13);
            this.labelPaperHeight.TabIndex = 4;
            this.labelPaperHeight.Text = "~LabelPaperHeight";
            // 
            // labelPaperWidth
            // 
            this.labelPaperWidth.AutoSize = true;
            this.labelPaperWidth.Location = new System.Drawing.Point(177, 68);
            this.labelPaperWidth.Name = "labelPaperWidth";
            this.labelPaperWidth.Size = new System.Drawing.Size(96, 13);
            this.labelPaperWidth.TabIndex = 3;
            this.labelPaperWidth.Text = "~LabelPaperWidth";
            // 
            // comboBoxStandardDrawingSize
            // 
            this.comboBoxStandardDrawingSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStandardDrawingSize.FormattingEnabled = true;
            this.comboBoxStandardDrawingSize.Location = new System.Drawing.Point(174, 26);
            this.comboBoxStandardDrawingSize.Name = "comboBoxStandardDrawingSize";
            this.comboBoxStandardDrawingSize.Size = new System.Drawing.Size(209, 21);
            this.comboBoxStandardDrawingSize.TabIndex = 2;
            // 
            // radioButtonUserDefined
            // 
            this.radioButtonUserDefined.AutoSize = true;
            this.radioButtonUserDefined.Location = new System.Drawing.Point(17, 83);
            this.radioButtonUserDefined.Name = "radioButtonUserDefined";
            this.radioButtonUserDefined.Size = new System.Drawing.Size(122, 17);
            this.radioButtonUserDefined.TabIndex = 1;
            this.radioButtonUserDefined.Text = "~OptionUserDefined";
            this.radioButtonUserDefined.UseVisualStyleBackColor = true;
            // 
            // radioButtonStandardSize
            // 
            this.radioButtonStandardSize.AutoSize = true;
            this.radioButtonStandardSize.Checked = true;
            this.radioButtonStandardSize.Location = new System.Drawing.Point(17, 28);
            this.radioButtonStandardSize.Name = "radioButtonStandardSize";
            this.radioButtonStandardSize.Size = new System.Drawing.Size(126, 17);
            this.radioButtonStandardSize.TabIndex = 0;
            this.radioButtonStandardSize.TabStop = true;
            this.radioButtonStandardSize.Text = "~OptionStandardSize";
            this.radioButtonStandardSize.UseVisualStyleBackColor = true;
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.AutoSize = true;
            this.groupBoxDescription.Controls.Add(this.textBoxDecription);
            this.groupBoxDescription.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(400, 67);
            this.groupBoxDescription.TabIndex = 4;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "~LabelDescription";
            // 
            // textBoxDecription
            // 
            this.textBoxDecription.Location = new System.Drawing.Point(17, 28);
            this.textBoxDecription.Name = "textBoxDecription";
            this.textBoxDecription.Size = new System.Drawing.Size(366, 20);
            this.textBoxDecription.TabIndex = 0;
            // 
            // TabDrawingSizeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxDescription);
            this.Controls.Add(this.groupBoxPaper);
            this.Controls.Add(this.groupBoxPaperSize);
            this.Name = "TabDrawingSizeControl";
            this.Size = new System.Drawing.Size(406, 332);
            this.Load += new System.EventHandler(this.TabSizeBorderControl_Load);
            this.groupBoxPaper.ResumeLayout(false);
            this.groupBoxPaper.PerformLayout();
            this.groupBoxPaperSize.ResumeLayout(false);
            this.groupBoxPaperSize.PerformLayout();
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBoxDescription.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
