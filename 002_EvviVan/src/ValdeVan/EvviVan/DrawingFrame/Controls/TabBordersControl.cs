/*
 * Keeps a drawing frame's border lines, outer and inner margins and mark options in step with a
 * set of WinForms inputs, in both directions. The constructor builds and translates the controls
 * and fills the unit and thickness choices; change handlers are attached only on Load, so values
 * set during construction raise no handler. A user edit runs OnValueChanged, which copies every
 * input into the frame with UpdateData and then reads the frame back with UpdateView. The shared
 * isUpdating flag is raised while UpdateView writes the controls, so the change events those
 * writes raise return early instead of writing back. A unit combo change does not go through
 * UpdateData: it asks the matching margin object to convert its values, then refreshes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdeVan.EvviVan.DrawingFrame.Base;
using GalriVia;
using LineCtrls;

namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
    /// <summary>
    /// class TabBordersControl - displays/changes the options of the Borders tab page
    /// </summary>
    public class TabBordersControl : System.Windows.Forms.UserControl
    {
        // class TabBordersControl attributes
        private bool isUpdating;  // to avoid change.the event is triggered when the values will be changed by software
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The two border groups are laid out alike: a check box over a panel holding thickness,
        /// style and colour inputs, each read in UpdateView and written back in UpdateData.
        /// </summary>
        private GroupBox groupBoxInnerBorder;
        private _c200_ colorInnerBorder;
        private CheckBox checkBoxInnerBorder;
        private _c203_ thicknessInnerBorder;
        private LineStyleControl styleInnerBorder;
        private GroupBox groupBoxOuterBorder;
        private CheckBox checkBoxOuterBorder;
        private _c203_ thicknessOuterBorder;
        private LineStyleControl styleOuterBorder;
        private _c200_ colorOuterBorder;
        private GroupBox groupBoxInnerMargins;
        /// <summary>
        /// The designer makes both unit combos DropDownList, so only entries added in
        /// InitializeControls can be picked.
        /// </summary>
        private ComboBox comboBoxInnerMarginUnit;
        private NumericUpDown numericInnerBottom;
        private NumericUpDown numericInnerTop;
        private NumericUpDown numericInnerRight;
        private NumericUpDown numericInnerLeft;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private GroupBox groupBoxOuterMargins;
        private ComboBox comboBoxOuterMarginUnit;
        /// <summary>
        /// Until UpdateView runs, the designer values show: 5 in each margin box, except 15 for the
        /// outer left box.
        /// </summary>
        private NumericUpDown numericOuterBottom;
        private NumericUpDown numericOuterTop;
        private NumericUpDown numericOuterRight;
        private NumericUpDown numericOuterLeft;
        private Label labelOuterBottom;
        private Label labelOuterTop;
        private Label labelOuterRight;
        private Label labelOuterLeft;
        private GroupBox groupBoxAdditionalStyle;
        /// <summary>
        /// The three mark check boxes map one to one onto the frame's ShowEdgeMarks,
        /// ShowCenteringMarks and ShowFoldingMarks.
        /// </summary>
        private CheckBox checkBoxEdgeMarks;
        private CheckBox checkBoxCenteringMarks;
        private Panel panelAdditionalStyle;
        private Panel panelInnerBorder;
        private Panel panelOuterBorder;
        private CheckBox checkBoxFoldingMarks;

        /// <summary>
        /// Sets the drawing frame.
        /// </summary>
        /// <value>The drawing frame that the class TabBordersControl will display/change.</value>
        public FTDrawingFrame DrawingFrame { set; get; }

        /// <summary>
        /// Constructor of the TabBordersControl class.
        /// </summary>
        public TabBordersControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it is handed the whole control, so every
            // child must exist by then.
            GalriVia.SharedResources.TranslateControls(this);
            InitializeControls();
        }

        /// <summary>
        /// Initializes the control's choices
        /// </summary>
        private void InitializeControls()
        {
            // Any exception ends setup silently, leaving whatever steps follow it undone.
            try
            {
                // One unit list fills both combos. If it is empty, setting SelectedIndex to 0
                // throws, and the thickness choices are never set.
                String[] list = GalriVia.FTConvert.GetUnitLengthList();
                comboBoxOuterMarginUnit.Items.AddRange(list);
                // Selecting here is harmless because no SelectedValueChanged handler is attached
                // until Load.
                comboBoxOuterMarginUnit.SelectedIndex = 0;
                comboBoxInnerMarginUnit.Items.AddRange(list);
                comboBoxInnerMarginUnit.SelectedIndex = 0;
                thicknessOuterBorder._f3a06_ = GalriVia.SharedResources.thickness_list();
                thicknessInnerBorder._f3a06_ = GalriVia.SharedResources.thickness_list();
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Allows to init the events of the controls at the early event.
        /// </summary>
        private void InitializeEvents()
        {
            // Attached at Load rather than in the constructor, so the designer values and the unit
            // selection made during construction do not reach the frame.
            checkBoxOuterBorder.CheckedChanged += new System.EventHandler(OnValueChanged);
            thicknessOuterBorder.ValueChanged += new System.EventHandler(OnValueChanged);
            styleOuterBorder.ValueChanged += new System.EventHandler(OnValueChanged);
            colorOuterBorder.ValueChanged += new System.EventHandler(OnValueChanged);
            checkBoxInnerBorder.CheckedChanged += new System.EventHandler(OnValueChanged);
            thicknessInnerBorder.ValueChanged += new System.EventHandler(OnValueChanged);
            styleInnerBorder.ValueChanged += new System.EventHandler(OnValueChanged);
            colorInnerBorder.ValueChanged += new System.EventHandler(OnValueChanged);
            numericOuterLeft.ValueChanged += new System.EventHandler(OnValueChanged);
            numericOuterRight.ValueChanged += new System.EventHandler(OnValueChanged);
            numericOuterTop.ValueChanged += new System.EventHandler(OnValueChanged);
            numericOuterBottom.ValueChanged += new System.EventHandler(OnValueChanged);
            // Both unit combos go to their own handlers, not OnValueChanged, so a unit change
            // converts the stored margins instead of copying the boxes into the frame.
            comboBoxOuterMarginUnit.SelectedValueChanged += new System.EventHandler(comboBoxOuterMarginUnit_SelectedValueChanged);
            numericInnerLeft.ValueChanged += new System.EventHandler(OnValueChanged);
            numericInnerRight.ValueChanged += new System.EventHandler(OnValueChanged);
            numericInnerTop.ValueChanged += new System.EventHandler(OnValueChanged);
            numericInnerBottom.ValueChanged += new System.EventHandler(OnValueChanged);
            comboBoxInnerMarginUnit.SelectedValueChanged += new System.EventHandler(comboBoxInnerMarginUnit_SelectedValueChanged);
            checkBoxEdgeMarks.CheckedChanged += new System.EventHandler(OnValueChanged);
            checkBoxCenteringMarks.CheckedChanged += new System.EventHandler(OnValueChanged);
            checkBoxFoldingMarks.CheckedChanged += new System.EventHandler(OnValueChanged);
        }

        /// <summary>
        /// Function executed when the class is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, EventArgs e)
        {
            InitializeEvents();
        }

        /// <summary>
        /// Called to update the drawing frame when the view is changed
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The event object</param>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // Example: ticking the edge-marks box raises CheckedChanged. UpdateData then copies
            // every control into the frame, not only that box, and UpdateView refreshes all
            // controls from the frame.
            if (!isUpdating)
            {
                UpdateData();
                // Reading back afterwards also refreshes state that UpdateData never writes, such
                // as whether the folding-marks box is enabled.
                UpdateView();
            }
        }

        /// <summary>
        /// Called when unit of outer margin has changed
        /// </summary>
        /// <param name="sender">Object that sends the event</param>
        /// <param name="e">The event</param>
        private void comboBoxOuterMarginUnit_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == DrawingFrame) return;
                // Prevents the SelectedItem write in UpdateView from starting a second conversion
                // while the view is being refreshed.
                if (isUpdating) return;
                // Converts the values of _f48fb_, the object whose Left, Top, Right and Bottom
                // UpdateView shows in the outer boxes. The unit comes from the combo's displayed
                // text.
                DrawingFrame._f48fb_.ConvertDimensionToNewUnit(FTConvert.GetFTUnitLength(comboBoxOuterMarginUnit.Text), true, 2);
                // Puts the converted numbers into the boxes. The isUpdating flag stops their
                // ValueChanged events from running UpdateData again.
                UpdateView();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Called when unit of inner margin has changed
        /// </summary>
        /// <param name="sender">Object that sends the event</param>
        /// <param name="e">The event</param>
        private void comboBoxInnerMarginUnit_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null == DrawingFrame) return;
                if (isUpdating) return;
                // Same steps as the outer handler, applied to _f48fc_, which feeds the inner
                // margin boxes.
                DrawingFrame._f48fc_.ConvertDimensionToNewUnit(FTConvert.GetFTUnitLength(comboBoxInnerMarginUnit.Text), true, 2);
                UpdateView();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Update the view
        /// </summary>
        public void UpdateView()
        {
            try
            {
                // Returning here skips the reset below, which is fine because the flag has not
                // been raised yet.
                if (null == DrawingFrame) return;

                // Raised before the first control write, since each write can fire a handler
                // attached in InitializeEvents.
                isUpdating = true;
                checkBoxOuterBorder.Checked = DrawingFrame._f48f9_.IsVisible;
                thicknessOuterBorder.thickness = DrawingFrame._f48f9_.Thickness;
                styleOuterBorder.style = DrawingFrame._f48f9_.Style;
                colorOuterBorder.color = DrawingFrame._f48f9_.Color;
                checkBoxInnerBorder.Checked = DrawingFrame._f48fa_.IsVisible;
                thicknessInnerBorder.thickness = DrawingFrame._f48fa_.Thickness;
                styleInnerBorder.style = DrawingFrame._f48fa_.Style;
                colorInnerBorder.color = DrawingFrame._f48fa_.Color;

                // The unit is shown before the numbers, so the boxes are read against the unit the
                // frame holds.
                comboBoxOuterMarginUnit.SelectedItem = FTConvert.GetUnitLengthStr(DrawingFrame._f48fb_.Unit);
                // Value must lie within the control's Minimum..Maximum, which the designer leaves
                // at the defaults of 0 to 100. SetMarginValue widens that range when a margin lies
                // outside it, so every control shows what the frame holds.
                SetMarginValue(numericOuterLeft, DrawingFrame._f48fb_.Left);
                SetMarginValue(numericOuterTop, DrawingFrame._f48fb_.Top);
                SetMarginValue(numericOuterRight, DrawingFrame._f48fb_.Right);
                SetMarginValue(numericOuterBottom, DrawingFrame._f48fb_.Bottom);

                // The inner margins repeat the outer pattern with _f48fc_; each SetMarginValue
                // call is made only after the one before it succeeds.
                comboBoxInnerMarginUnit.SelectedItem = FTConvert.GetUnitLengthStr(DrawingFrame._f48fc_.Unit);
                SetMarginValue(numericInnerLeft, DrawingFrame._f48fc_.Left);
                SetMarginValue(numericInnerTop, DrawingFrame._f48fc_.Top);
                SetMarginValue(numericInnerRight, DrawingFrame._f48fc_.Right);
                SetMarginValue(numericInnerBottom, DrawingFrame._f48fc_.Bottom);

                checkBoxEdgeMarks.Checked = DrawingFrame.ShowEdgeMarks;
                checkBoxCenteringMarks.Checked = DrawingFrame.ShowCenteringMarks;
                checkBoxFoldingMarks.Checked = DrawingFrame.ShowFoldingMarks;
                // The box keeps its Checked value even when disabled, and UpdateData still writes
                // that value back to ShowFoldingMarks.
                checkBoxFoldingMarks.Enabled = DrawingFrame.Drawing._fFoldingMarksPossible;
            }
            catch (Exception ex)
            {
            }
            // Placed outside the try, so the flag is cleared even when a write throws partway; a
            // flag left raised would make every handler return early.
            isUpdating = false;
        }

        /// <summary>
        /// Shows a margin in a number box, widening the box's range if the margin lies outside it.
        /// </summary>
        private static void SetMarginValue(NumericUpDown box, double margin)
        {
            // The explicit double-to-decimal cast throws OverflowException for NaN, infinity or
            // values beyond decimal's range. That exception ends UpdateView's try block, so the
            // remaining controls keep their old values.
            decimal value = (decimal)margin;
            // The range is widened before Value is set, because NumericUpDown rejects a Value
            // outside Minimum..Maximum. Example: a margin of 150 against Maximum 100 raises
            // Maximum to 150, then shows 150. The range is never narrowed again.
            if (value > box.Maximum) box.Maximum = value;
            if (value < box.Minimum) box.Minimum = value;
            box.Value = value;
        }

        /// <summary>
        /// Update the drawing frame.
        /// </summary>
        public void UpdateData()
        {
            // This does not raise isUpdating because it writes only to the frame, not to the
            // controls. If a setter throws, the fields copied before it stay changed and the rest
            // are skipped.
            try
            {
                if (null == DrawingFrame) return;

                DrawingFrame._f48f9_.IsVisible = checkBoxOuterBorder.Checked;
                DrawingFrame._f48f9_.Thickness = thicknessOuterBorder.thickness;
                DrawingFrame._f48f9_.Style = styleOuterBorder.style;
                DrawingFrame._f48f9_.Color = colorOuterBorder.color;
                DrawingFrame._f48fa_.IsVisible = checkBoxInnerBorder.Checked;
                DrawingFrame._f48fa_.Thickness = thicknessInnerBorder.thickness;
                DrawingFrame._f48fa_.Style = styleInnerBorder.style;
                DrawingFrame._f48fa_.Color = colorInnerBorder.color;

                // The unit is parsed from the combo text with the same GetFTUnitLength call the
                // unit handlers use, then the four box values follow as doubles.
                DrawingFrame._f48fb_.Unit = FTConvert.GetFTUnitLength(comboBoxOuterMarginUnit.Text);
                DrawingFrame._f48fb_.Left = (double)numericOuterLeft.Value;
                DrawingFrame._f48fb_.Top = (double)numericOuterTop.Value;
                DrawingFrame._f48fb_.Right = (double)numericOuterRight.Value;
                DrawingFrame._f48fb_.Bottom = (double)numericOuterBottom.Value;
                DrawingFrame._f48fc_.Unit = FTConvert.GetFTUnitLength(comboBoxInnerMarginUnit.Text);
                DrawingFrame._f48fc_.Left = (double)numericInnerLeft.Value;
                DrawingFrame._f48fc_.Top = (double)numericInnerTop.Value;
                DrawingFrame._f48fc_.Right = (double)numericInnerRight.Value;
                DrawingFrame._f48fc_.Bottom = (double)numericInnerBottom.Value;

                // All three mark flags are copied as they stand, including the folding-marks box
                // while it is disabled.
                DrawingFrame.ShowEdgeMarks = checkBoxEdgeMarks.Checked;
                DrawingFrame.ShowCenteringMarks = checkBoxCenteringMarks.Checked;
                DrawingFrame.ShowFoldingMarks = checkBoxFoldingMarks.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the TabBordersControl and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // Runs whether or not disposing is true, so the base control always releases its own
            // resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxInnerBorder = new System.Windows.Forms.GroupBox();
            this.panelInnerBorder = new System.Windows.Forms.Panel();
            this.thicknessInnerBorder = new LineCtrls._c203_();
            this.colorInnerBorder = new LineCtrls._c200_();
            this.styleInnerBorder = new LineCtrls.LineStyleControl();
            this.checkBoxInnerBorder = new System.Windows.Forms.CheckBox();
            this.groupBoxOuterBorder = new System.Windows.Forms.GroupBox();
            this.panelOuterBorder = new System.Windows.Forms.Panel();
            this.colorOuterBorder = new LineCtrls._c200_();
            this.styleOuterBorder = new LineCtrls.LineStyleControl();
            this.thicknessOuterBorder = new LineCtrls._c203_();
            this.checkBoxOuterBorder = new System.Windows.Forms.CheckBox();
            this.groupBoxInnerMargins = new System.Windows.Forms.GroupBox();
            this.comboBoxInnerMarginUnit = new System.Windows.Forms.ComboBox();
            this.numericInnerBottom = new System.Windows.Forms.NumericUpDown();
            this.numericInnerTop = new System.Windows.Forms.NumericUpDown();
            this.numericInnerRight = new System.Windows.Forms.NumericUpDown();
            this.numericInnerLeft = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxOuterMargins = new System.Windows.Forms.GroupBox();
            this.comboBoxOuterMarginUnit = new System.Windows.Forms.ComboBox();
            this.numericOuterBottom = new System.Windows.Forms.NumericUpDown();
            this.numericOuterTop = new System.Windows.Forms.NumericUpDown();
            this.numericOuterRight = new System.Windows.Forms.NumericUpDown();
            this.numericOuterLeft = new System.Windows.Forms.NumericUpDown();
            this.labelOuterBottom = new System.Windows.Forms.Label();
            this.labelOuterTop = new System.Windows.Forms.Label();
            this.labelOuterRight = new System.Windows.Forms.Label();
            this.labelOuterLeft = new System.Windows.Forms.Label();
            this.groupBoxAdditionalStyle = new System.Windows.Forms.GroupBox();
            this.panelAdditionalStyle = new System.Windows.Forms.Panel();
            this.checkBoxCenteringMarks = new System.Windows.Forms.CheckBox();
            this.checkBoxEdgeMarks = new System.Windows.Forms.CheckBox();
            this.checkBoxFoldingMarks = new System.Windows.Forms.CheckBox();
            this.groupBoxInnerBorder.SuspendLayout();
            this.panelInnerBorder.SuspendLayout();
            this.groupBoxOuterBorder.SuspendLayout();
            this.panelOuterBorder.SuspendLayout();
            this.groupBoxInnerMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerLeft)).BeginInit();
            this.groupBoxOuterMargins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterLeft)).BeginInit();
            this.groupBoxAdditionalStyle.SuspendLayout();
            this.panelAdditionalStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInnerBorder
            // 
            this.groupBoxInnerBorder.AutoSize = true;
            this.groupBoxInnerBorder.Controls.Add(this.panelInnerBorder);
            this.groupBoxInnerBorder.Controls.Add(this.checkBoxInnerBorder);
            this.groupBoxInnerBorder.Location = new System.Drawing.Point(3, 63);
            this.groupBoxInnerBorder.Name = "_f49fd_";
            this.groupBoxInnerBorder.Size = new System.Drawing.Size(400, 46);
            this.groupBoxInnerBorder.TabIndex = 20;
            this.groupBoxInnerBorder.TabStop = false;
            // 
            // panelInnerBorder
            // 
            this.panelInnerBorder.Controls.Add(this.thicknessInnerBorder);
            this.panelInnerBorder.Controls.Add(this.colorInnerBorder);
            this.panelInnerBorder.Controls.Add(this.styleInnerBorder);
            this.panelInnerBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInnerBorder.Location = new System.Drawing.Point(3, 16);
            this.panelInnerBorder.Name = "_f172e_";
            this.panelInnerBorder.Size = new System.Drawing.Size(394, 27);
            this.panelInnerBorder.TabIndex = 11;
            // 
            // thicknessInnerBorder
            // 
            this.thicknessInnerBorder.Location = new System.Drawing.Point(3, 3);
            this.thicknessInnerBorder.Name = "_f4a00_";
            this.thicknessInnerBorder.Size = new System.Drawing.Size(118, 21);
            this.thicknessInnerBorder.TabIndex = 9;
            this.thicknessInnerBorder.thickness = 0D;
            // 
            // colorInnerBorder
            // 
            this.colorInnerBorder.color = System.Drawing.Color.Black;
            this.colorInnerBorder.Location = new System.Drawing.Point(251, 3);
            this.colorInnerBorder.Name = "_f49fe_";
            this.colorInnerBorder.Size = new System.Drawing.Size(128, 21);
            this.colorInnerBorder.TabIndex = 10;
            // 
            // styleInnerBorder
            // 
            this.styleInnerBorder.Location = new System.Drawing.Point(127, 3);
            this.styleInnerBorder.Name = "_f4a01_";
            this.styleInnerBorder.Size = new System.Drawing.Size(118, 21);
            this.styleInnerBorder.style = GalriVia.LineStyle.STY_STDLINE;
            this.styleInnerBorder.TabIndex = 8;
            // 
            // checkBoxInnerBorder
            // 
            this.checkBoxInnerBorder.AutoSize = true;
            this.checkBoxInnerBorder.BackColor = System.Drawing.SystemColors.Window;
            this.checkBoxInnerBorder.Checked = true;
            this.checkBoxInnerBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInnerBorder.Location = new System.Drawing.Point(6, -1);
            this.checkBoxInnerBorder.Name = "_f49ff_";
            this.checkBoxInnerBorder.Size = new System.Drawing.Size(135, 17);
            this.checkBoxInnerBorder.TabIndex = 1;
            this.checkBoxInnerBorder.Text = "~OptionInnerBorderline";
            this.checkBoxInnerBorder.UseVisualStyleBackColor = false;
            // 
            // groupBoxOuterBorder
            // 
            this.groupBoxOuterBorder.AutoSize = true;
            this.groupBoxOuterBorder.Controls.Add(this.panelOuterBorder);
            this.groupBoxOuterBorder.Controls.Add(this.checkBoxOuterBorder);
            this.groupBoxOuterBorder.Location = new System.Drawing.Point(3, 6);
            this.groupBoxOuterBorder.Name = "_f4a02_";
            this.groupBoxOuterBorder.Size = new System.Drawing.Size(400, 46);
            this.groupBoxOuterBorder.TabIndex = 19;
            this.groupBoxOuterBorder.TabStop = false;
            // 
            // panelOuterBorder
            // 
            this.panelOuterBorder.Controls.Add(this.colorOuterBorder);
            this.panelOuterBorder.Controls.Add(this.styleOuterBorder);
            this.panelOuterBorder.Controls.Add(this.thicknessOuterBorder);
            this.panelOuterBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOuterBorder.Location = new System.Drawing.Point(3, 16);
            this.panelOuterBorder.Name = "_f4a1a_";
            this.panelOuterBorder.Size = new System.Drawing.Size(394, 27);
            this.panelOuterBorder.TabIndex = 8;
            // 
            // colorOuterBorder
            // 
            this.colorOuterBorder.color = System.Drawing.Color.Black;
            this.colorOuterBorder.Location = new System.Drawing.Point(251, 3);
            this.colorOuterBorder.Name = "_f4a06_";
            this.colorOuterBorder.Size = new System.Drawing.Size(128, 21);
            this.colorOuterBorder.TabIndex = 7;
            // 
            // styleOuterBorder
            // 
            this.styleOuterBorder.Location = new System.Drawing.Point(127, 3);
            this.styleOuterBorder.Name = "_f4a05_";
            this.styleOuterBorder.Size = new System.Drawing.Size(118, 21);
            this.styleOuterBorder.style = GalriVia.LineStyle.STY_STDLINE;
            this.styleOuterBorder.TabIndex = 4;
            // 
            // thicknessOuterBorder
            // 
            this.thicknessOuterBorder.Location = new System.Drawing.Point(3, 3);
            this.thicknessOuterBorder.Name = "_f4a04_";
            this.thicknessOuterBorder.Size = new System.Drawing.Size(118, 21);
            this.thicknessOuterBorder.TabIndex = 5;
            this.thicknessOuterBorder.thickness = 0D;
            // 
            // checkBoxOuterBorder
            // 
            this.checkBoxOuterBorder.AutoSize = true;
            this.checkBoxOuterBorder.BackColor = System.Drawing.SystemColors.Window;
            this.checkBoxOuterBorder.Checked = true;
            this.checkBoxOuterBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOuterBorder.Location = new System.Drawing.Point(6, 0);
            this.checkBoxOuterBorder.Name = "_f4a03_";
            this.checkBoxOuterBorder.Size = new System.Drawing.Size(137, 17);
            this.checkBoxOuterBorder.TabIndex = 0;
            this.checkBoxOuterBorder.Text = "~OptionOuterBorderline";
            this.checkBoxOuterBorder.UseVisualStyleBackColor = false;
            // 
            // groupBoxInnerMargins
            // 
            this.groupBoxInnerMargins.AutoSize = true;
            this.groupBoxInnerMargins.Controls.Add(this.comboBoxInnerMarginUnit);
            this.groupBoxInnerMargins.Controls.Add(this.numericInnerBottom);
            this.groupBoxInnerMargins.Controls.Add(this.numericInnerTop);
            this.groupBoxInnerMargins.Controls.Add(this.numericInnerRight);
            this.groupBoxInnerMargins.Controls.Add(this.numericInnerLeft);
            this.groupBoxInnerMargins.Controls.Add(this.label1);
            this.groupBoxInnerMargins.Controls.Add(this.label2);
            this.groupBoxInnerMargins.Controls.Add(this.label3);
            this.groupBoxInnerMargins.Controls.Add(this.label4);
            this.groupBoxInnerMargins.Location = new System.Drawing.Point(3, 221);
            this.groupBoxInnerMargins.Name = "_f4a07_";
            this.groupBoxInnerMargins.Size = new System.Drawing.Size(400, 91);
            this.groupBoxInnerMargins.TabIndex = 18;
            this.groupBoxInnerMargins.TabStop = false;
            this.groupBoxInnerMargins.Text = "~LabelInnerMargins";
            // 
            // comboBoxInnerMarginUnit
            // 
            this.comboBoxInnerMarginUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInnerMarginUnit.FormattingEnabled = true;
            this.comboBoxInnerMarginUnit.Location = new System.Drawing.Point(294, 36);
            this.comboBoxInnerMarginUnit.Name = "_f4a08_";
            this.comboBoxInnerMarginUnit.Size = new System.Drawing.Size(58, 21);
            this.comboBoxInnerMarginUnit.TabIndex = 12;
            // 
            // numericInnerBottom
            // 
            this.numericInnerBottom.DecimalPlaces = 1;
            this.numericInnerBottom.Location = new System.Drawing.Point(218, 52);
            this.numericInnerBottom.Name = "_f4a09_";
            this.numericInnerBottom.Size = new System.Drawing.Size(59, 20);
            this.numericInnerBottom.TabIndex = 7;
            this.numericInnerBottom.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericInnerTop
            // 
            this.numericInnerTop.DecimalPlaces = 1;
            this.numericInnerTop.Location = new System.Drawing.Point(218, 25);
            this.numericInnerTop.Name = "_f4a0a_";
            this.numericInnerTop.Size = new System.Drawing.Size(59, 20);
            this.numericInnerTop.TabIndex = 6;
            this.numericInnerTop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericInnerRight
            // 
            this.numericInnerRight.DecimalPlaces = 1;
            this.numericInnerRight.Location = new System.Drawing.Point(72, 52);
            this.numericInnerRight.Name = "_f4a0b_";
            this.numericInnerRight.Size = new System.Drawing.Size(59, 20);
            this.numericInnerRight.TabIndex = 5;
            this.numericInnerRight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericInnerLeft
            // 
            this.numericInnerLeft.DecimalPlaces = 1;
            this.numericInnerLeft.Location = new System.Drawing.Point(72, 25);
            this.numericInnerLeft.Name = "_f4a0c_";
            this.numericInnerLeft.Size = new System.Drawing.Size(59, 20);
            this.numericInnerLeft.TabIndex = 4;
            this.numericInnerLeft.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(149, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "~LabelBottom";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "~LabelTop";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "~LabelRight";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 27);
            this.label4.Name = "_f6a0_";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "~LabelLeft";
            // 
            // groupBoxOuterMargins
            // 
            this.groupBoxOuterMargins.AutoSize = true;
            this.groupBoxOuterMargins.Controls.Add(this.comboBoxOuterMarginUnit);
            this.groupBoxOuterMargins.Controls.Add(this.numericOuterBottom);
            this.groupBoxOuterMargins.Controls.Add(this.numericOuterTop);
            this.groupBoxOuterMargins.Controls.Add(this.numericOuterRight);
            this.groupBoxOuterMargins.Controls.Add(this.numericOuterLeft);
            this.groupBoxOuterMargins.Controls.Add(this.labelOuterBottom);
            this.groupBoxOuterMargins.Controls.Add(this.labelOuterTop);
            this.groupBoxOuterMargins.Controls.Add(this.labelOuterRight);
            this.groupBoxOuterMargins.Controls.Add(this.labelOuterLeft);
            this.groupBoxOuterMargins.Location = new System.Drawing.Point(3, 119);
            this.groupBoxOuterMargins.Name = "_f4a0d_";
            this.groupBoxOuterMargins.Size = new System.Drawing.Size(400, 91);
            this.groupBoxOuterMargins.TabIndex = 17;
            this.groupBoxOuterMargins.TabStop = false;
            this.groupBoxOuterMargins.Text = "~LabelOuterMargins";
            // 
            // comboBoxOuterMarginUnit
            // 
            this.comboBoxOuterMarginUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOuterMarginUnit.FormattingEnabled = true;
            this.comboBoxOuterMarginUnit.Location = new System.Drawing.Point(294, 36);
            this.comboBoxOuterMarginUnit.Name = "_f4a0e_";
            this.comboBoxOuterMarginUnit.Size = new System.Drawing.Size(58, 21);
            this.comboBoxOuterMarginUnit.TabIndex = 12;
            // 
            // numericOuterBottom
            // 
            this.numericOuterBottom.DecimalPlaces = 1;
            this.numericOuterBottom.Location = new System.Drawing.Point(218, 52);
            this.numericOuterBottom.Name = "_f4a0f_";
            this.numericOuterBottom.Size = new System.Drawing.Size(59, 20);
            this.numericOuterBottom.TabIndex = 7;
            this.numericOuterBottom.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericOuterTop
            // 
            this.numericOuterTop.DecimalPlaces = 1;
            this.numericOuterTop.Location = new System.Drawing.Point(218, 25);
            this.numericOuterTop.Name = "_f4a10_";
            this.numericOuterTop.Size = new System.Drawing.Size(59, 20);
            this.numericOuterTop.TabIndex = 6;
            this.numericOuterTop.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericOuterRight
            // 
            this.numericOuterRight.DecimalPlaces = 1;
            this.numericOuterRight.Location = new System.Drawing.Point(72, 52);
            this.numericOuterRight.Name = "_f4a11_";
            this.numericOuterRight.Size = new System.Drawing.Size(59, 20);
            this.numericOuterRight.TabIndex = 5;
            this.numericOuterRight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericOuterLeft
            // 
            this.numericOuterLeft.DecimalPlaces = 1;
            this.numericOuterLeft.Location = new System.Drawing.Point(72, 25);
            this.numericOuterLeft.Name = "_f4a12_";
            this.numericOuterLeft.Size = new System.Drawing.Size(59, 20);
            this.numericOuterLeft.TabIndex = 4;
            this.numericOuterLeft.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // labelOuterBottom
            // 
            this.labelOuterBottom.AutoSize = true;
            this.labelOuterBottom.Location = new System.Drawing.Point(149, 54);
            this.labelOuterBottom.Name = "_f4a13_";
            this.labelOuterBottom.Size = new System.Drawing.Size(73, 13);
            this.labelOuterBottom.TabIndex = 3;
            this.labelOuterBottom.Text = "~LabelBottom";
            // 
            // labelOuterTop
            // 
            this.labelOuterTop.AutoSize = true;
            this.labelOuterTop.Location = new System.Drawing.Point(149, 27);
            this.labelOuterTop.Name = "_f4a14_";
            this.labelOuterTop.Size = new System.Drawing.Size(59, 13);
            this.labelOuterTop.TabIndex = 2;
            this.labelOuterTop.Text = "~LabelTop";
            // 
            // labelOuterRight
            // 
            this.labelOuterRight.AutoSize = true;
            this.labelOuterRight.Location = new System.Drawing.Point(13, 54);
            this.labelOuterRight.Name = "_f4a15_";
            this.labelOuterRight.Size = new System.Drawing.Size(65, 13);
            this.labelOuterRight.TabIndex = 1;
            this.labelOuterRight.Text = "~LabelRight";
            // 
            // labelOuterLeft
            // 
            this.labelOuterLeft.AutoSize = true;
            this.labelOuterLeft.Location = new System.Drawing.Point(13, 27);
            this.labelOuterLeft.Name = "_f4a16_";
            this.labelOuterLeft.Size = new System.Drawing.Size(58, 13);
            this.labelOuterLeft.TabIndex = 0;
            this.labelOuterLeft.Text = "~LabelLeft";
            // 
            // groupBoxAdditionalStyle
            // 
            this.groupBoxAdditionalStyle.AutoSize = true;
            this.groupBoxAdditionalStyle.Controls.Add(this.panelAdditionalStyle);
            this.groupBoxAdditionalStyle.Location = new System.Drawing.Point(3, 318);
            this.groupBoxAdditionalStyle.Name = "_f4a17_";
            this.groupBoxAdditionalStyle.Size = new System.Drawing.Size(400, 72);
            this.groupBoxAdditionalStyle.TabIndex = 16;
            this.groupBoxAdditionalStyle.TabStop = false;
            this.groupBoxAdditionalStyle.Text = "~LabelAdditionalDrawingFrameStyle";
            // 
            // panelAdditionalStyle
            // 
            this.panelAdditionalStyle.AutoSize = true;
            this.panelAdditionalStyle.Controls.Add(this.checkBoxFoldingMarks);
            this.panelAdditionalStyle.Controls.Add(this.checkBoxCenteringMarks);
            this.panelAdditionalStyle.Controls.Add(this.checkBoxEdgeMarks);
            this.panelAdditionalStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAdditionalStyle.Location = new System.Drawing.Point(3, 16);
            this.panelAdditionalStyle.Name = "_f7f1_";
            this.panelAdditionalStyle.Size = new System.Drawing.Size(394, 53);
            this.panelAdditionalStyle.TabIndex = 5;
            // 
            // checkBoxCenteringMarks
            // 
            this.checkBoxCenteringMarks.AutoSize = true;
            this.checkBoxCenteringMarks.Checked = true;
            this.checkBoxCenteringMarks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCenteringMarks.Location = new System.Drawing.Point(5, 6);
            this.checkBoxCenteringMarks.Name = "_f4a19_";
            this.checkBoxCenteringMarks.Size = new System.Drawing.Size(165, 17);
            this.checkBoxCenteringMarks.TabIndex = 2;
            this.checkBoxCenteringMarks.Text = "~OptionShowCenteringMarks";
            this.checkBoxCenteringMarks.UseVisualStyleBackColor = true;
            // 
            // checkBoxEdgeMarks
            // 
            this.checkBoxEdgeMarks.AutoSize = true;
            this.checkBoxEdgeMarks.Checked = true;
            this.checkBoxEdgeMarks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEdgeMarks.Location = new System.Drawing.Point(5, 28);
            this.checkBoxEdgeMarks.Name = "_f4a18_";
            this.checkBoxEdgeMarks.Size = new System.Drawing.Size(145, 17);
            this.checkBoxEdgeMarks.TabIndex = 3;
            this.checkBoxEdgeMarks.Text = "~OptionShowEdgeMarks";
            this.checkBoxEdgeMarks.UseVisualStyleBackColor = true;
            // 
            // checkBoxFoldingMarks
            // 
            this.checkBoxFoldingMarks.AutoSize = true;
            this.checkBoxFoldingMarks.Location = new System.Drawing.Point(215, 6);
            this.checkBoxFoldingMarks.Name = "_f4c44_";
            this.checkBoxFoldingMarks.Size = new System.Drawing.Size(154, 17);
            this.checkBoxFoldingMarks.TabIndex = 4;
            this.checkBoxFoldingMarks.Text = "~OptionShowFoldingMarks";
            this.checkBoxFoldingMarks.UseVisualStyleBackColor = true;
            // 
            // TabBordersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxInnerBorder);
            this.Controls.Add(this.groupBoxOuterBorder);
            this.Controls.Add(this.groupBoxInnerMargins);
            this.Controls.Add(this.groupBoxOuterMargins);
            this.Controls.Add(this.groupBoxAdditionalStyle);
            this.Name = "TabBordersControl";
            this.Size = new System.Drawing.Size(407, 393);
            this.Load += new System.EventHandler(this.OnLoad);
            this.groupBoxInnerBorder.ResumeLayout(false);
            this.groupBoxInnerBorder.PerformLayout();
            this.panelInnerBorder.ResumeLayout(false);
            this.groupBoxOuterBorder.ResumeLayout(false);
            this.groupBoxOuterBorder.PerformLayout();
            this.panelOuterBorder.ResumeLayout(false);
            this.groupBoxInnerMargins.ResumeLayout(false);
            this.groupBoxInnerMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericInnerLeft)).EndInit();
            this.groupBoxOuterMargins.ResumeLayout(false);
            this.groupBoxOuterMargins.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOuterLeft)).EndInit();
            this.groupBoxAdditionalStyle.ResumeLayout(false);
            this.groupBoxAdditionalStyle.PerformLayout();
            this.panelAdditionalStyle.ResumeLayout(false);
            this.panelAdditionalStyle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
