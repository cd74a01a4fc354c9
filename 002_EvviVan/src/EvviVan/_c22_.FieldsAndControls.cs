/*
 * Declares more fields of the object-properties dialog and the small controls and dialogs it
 * builds, each holding the public controls its callers fill and read back. The chart dialogs, the
 * controller-settings dialogs and the one-line dialogs all get their OK and Cancel buttons from
 * _c2d_.AddButtons. Some controls write edits straight into the objects they were given: _cd6_
 * stores each chosen index in its option object, and _c5a_ writes edited ranges into the
 * dictionary passed to Setup. _cdd_ raises ButtonClicked with a parameter and its controller
 * settings. GetValues then writes the typed texts into a component's parameters by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    // Members of the object-properties dialog that the code uses and no fragment declares.
    public partial class _c22_ : Form
    {
        public enum _f82d_
        {
            _e48_,
            _e49_,
            _e4a_,
            _e4b_,
            _e4c_,
            _e4d_,
            _e4e_,
            _e4f_,
            _e50_,
            _e51_,
            _e52_,
            _e53_,
            _e54_,
            _e55_,
            OPC,
            DDE
        }

        public bool _f804_;
        private bool _f59_;
        private bool _f4d_;
        private FTCircuit _f56_;
        private int _f57_;
        private int _f76_;
        private long _f992_;
        private int _f80c_;
        private double _f80e_;
        private double _f80f_;
        private double _f810_;
        private int old_valve_type;
        private int _f824_;
        private bool _f827_;
        private bool _f829_;
        private _c166_._c167_ _f76f_;
        private TabPage _f821_;
        private GroupBox _f82b_;
        private Button _f82c_;
        private global::Canvas.Canvas _f879_;
        private FluidSIMUserControls._c290_ _f81f_;
        private FluidSIMUserControls._c291_ _c291_;
        private _c51_ _f811_;
        private _c9a_ _f812_;
        private _c1e_ _f813_;
        private _c32_ _f814_;
        private _c2e_ _f815_;
        private _ccb_ _f816_;
        private _c5a_ _f817_;
        private _c65_ _f81b_;
        private _ccf_ _f81c_;
        private _cdd_ _f81d_;
        private _c7d_ _f820_;
        private bool isInitializing;
        private double cyl_stroke_start;
        private double cyl_stroke_start1;
        private double cyl_stroke_end;
        private int old_purpose;
        private bool need_designation_setup;
        private bool has_mach_subsys;
        private bool text_mac_id_no_unsel;
        private PictureBox PictureBoxNoLogo;
        private RadioButton radioButtonStartArrowNone;
        private TextBox textBoxLineWidth;
        private TextBox textBoxLineWidthSubLine;
        private TextBox textBoxLineAngle;
        private TextBox textBoxStubLength1;
        private TextBox textBoxStubLength2;
        private CheckBox checkBoxEnableSubLine;
        private CheckBox checkBoxDashedLine;
        private CheckBox checkBoxDashedSubLine;
        private CheckBox checkBoxRotation2;
        private RadioButton radioButtonHTran2;
        private RadioButton radioButtonVTran2;
        private Button buttonRemoveImage;
        // the readable parts name the terminal count box of the terminals tab so
        private NumericUpDown numericUpDownCutFrom => numberOfTerminals;
        /// <summary>
        /// Set to an empty Control when the dialog is created, so it is not null before anything
        /// else is stored in it.
        /// </summary>
        private Control _fa6e_ = new Control();
        private double ps_bitmap_w;
        private double ps_bitmap_h;
        private double ps_point_w;
        private Control waveFormBox;
        private TextBox tbLenX;
        private TextBox tbLenY;
        private ListBox TextBookListBox;
        private CheckBox TextNoneCheckBox;
        private string textLanguage;
        /// <summary>
        /// Created together with the dialog, but its image stays null until one is assigned, so
        /// GenParts returns null until then.
        /// </summary>
        private _c22_PartsPicture picParts = new _c22_PartsPicture();
    }

    /// <summary>The picture of a parts object (ObjectType.PixParts) that the preview shows.</summary>
    public class _c22_PartsPicture
    {
        /// <summary>
        /// Null means the parts object has no picture yet.
        /// </summary>
        public Image image;

        /// <summary>A copy of the picture, or null while there is none.</summary>
        public Bitmap GenParts()
        {
            // new Bitmap(image) builds a separate bitmap, so the caller can draw on it or dispose
            // of it without touching image.
            return image == null ? null : new Bitmap(image);
        }
    }

    // The child controls and small dialogs the object-properties dialog creates; no file declares
    // them. Each holds the controls its callers read and write.

    /// <summary>A terminal's closable connector: its id and the text shown in the grid.</summary>
    public class _c23_
    {
        public long id;
        public string designation;

        /// <summary>
        /// Keeps the id so the connector can be found again whatever text the grid shows for it.
        /// </summary>
        public _c23_(long id, string designation)
        {
            this.id = id;
            this.designation = designation;
        }

        public override string ToString()
        {
            // List and grid controls show an object through ToString, so the designation is the
            // text the user sees for the connector.
            return designation;
        }
    }

    /// <summary>Orders designations with their numbers compared by value, so "K2" comes before "K10".</summary>
    public class _c24_ : IComparer<string>
    {
        public int Compare(string a, string b)
        {
            // Null becomes an empty string, so two nulls compare as equal. The comparison is
            // culture-aware and ignores case, so "k2" and "K2" count as the same designation.
            return string.Compare(FTConvert.PadNumbersForSort(a ?? ""), FTConvert.PadNumbersForSort(b ?? ""), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>Symbol variants: one drop-down per variant. A change is stored and reported through the callback.</summary>
    public class _cd6_ : UserControl
    {
        /// <summary>
        /// One variant: its caption, the texts it offers and the index of the chosen text.
        /// </summary>
        public class _cd7_
        {
            public string description;
            public string[] values;
            public int _f1e38_;
        }

        private List<_cd7_> options;
        private List<ComboBox> boxes = new List<ComboBox>();

        /// <summary>
        /// Builds one row per option, 28 pixels apart from y = 8, so the third option sits at y =
        /// 64. The label is placed 3 pixels lower so that it lines up with the text of the box.
        /// </summary>
        public _cd6_(List<_cd7_> options, MethodInvoker changed)
        {
            this.options = options;
            int y = 8;
            foreach (_cd7_ option in options)
            {
                Label label = new Label { Text = option.description, Location = new Point(8, y + 3), AutoSize = true };
                ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(200, y), Width = 200 };
                box.Items.AddRange(option.values);
                // A negative or too large index leaves the box without a selection. The stored
                // index then stays as it is until the user picks a value.
                if (option._f1e38_ >= 0 && option._f1e38_ < box.Items.Count)
                    box.SelectedIndex = option._f1e38_;
                // Each handler holds its own option, so a change in one box updates only that
                // option's index.
                _cd7_ item = option;
                // The handler is attached after the first selection is set, so filling the boxes
                // does not call changed.
                box.SelectedIndexChanged += (sender, e) =>
                {
                    // The index is stored before the callback runs, so a callback that reads
                    // _f1e39_ already sees the new choice.
                    item._f1e38_ = ((ComboBox)sender).SelectedIndex;
                    if (changed != null) changed();
                };
                Controls.Add(label);
                Controls.Add(box);
                boxes.Add(box);
                y += 28;
            }
        }

        /// <summary>The chosen value of variant i.</summary>
        public int _f1e39_(int i)
        {
            // Reads the stored index, not the box. The List indexer throws
            // ArgumentOutOfRangeException when i is outside the options.
            return options[i]._f1e38_;
        }
    }

    /// <summary>Actuating ranges of a position-measuring cylinder: label, left and right end of each range.</summary>
    public class _c5a_ : UserControl
    {
        private DataGridView grid = new DataGridView();
        /// <summary>
        /// The dictionary passed to Setup. GetValues writes the edits into it and returns the same
        /// object.
        /// </summary>
        private Dictionary<long, FTComponent._s25_[]> values;
        private double xStart;
        private double xEnd;

        public _c5a_()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = false;
            grid.Columns.Add("label", SharedResources.TransProg("~Label"));
            grid.Columns.Add("left", SharedResources.TransProg("~Left"));
            grid.Columns.Add("right", SharedResources.TransProg("~Right"));
            Controls.Add(grid);
        }

        /// <summary>
        /// count caps the rows per entry: two entries with three ranges each and count 2 give four
        /// rows.
        /// </summary>
        public void Setup(Dictionary<long, FTComponent._s25_[]> values, double xStart, double xEnd, int count)
        {
            this.values = values;
            this.xStart = xStart;
            this.xEnd = xEnd;
            grid.Rows.Clear();
            // Rows follow the order of the dictionary's Values. GetValues walks the same
            // dictionary in the same order to pair rows with ranges.
            foreach (FTComponent._s25_[] ranges in values.Values)
                for (int i = 0; i < ranges.Length && i < count; i++)
                    grid.Rows.Add(ranges[i].label, ranges[i].left.ToString(SharedResources._f3a_), ranges[i].right.ToString(SharedResources._f3a_));
        }

        /// <summary>The ranges as edited. Ends that do not parse keep their value; all are clamped to xStart..xEnd.</summary>
        public Dictionary<long, FTComponent._s25_[]> GetValues()
        {
            // One row counter runs over all entries and stops when the grid has no rows left.
            int row = 0;
            foreach (FTComponent._s25_[] ranges in values.Values)
                for (int i = 0; i < ranges.Length && row < grid.Rows.Count; i++, row++)
                {
                    DataGridViewRow r = grid.Rows[row];
                    // A cell that holds no string gives a null label.
                    ranges[i].label = r.Cells[0].Value as string;
                    ranges[i].left = Read(r.Cells[1].Value, ranges[i].left);
                    ranges[i].right = Read(r.Cells[2].Value, ranges[i].right);
                }
            return values;
        }

        private double Read(object cell, double old)
        {
            double v;
            // Commas become dots before parsing, so "1,5" and "1.5" are read alike. An empty or
            // unreadable cell keeps the old end.
            if (cell == null || !double.TryParse(cell.ToString().Replace(',', '.'), NumberStyles.Float, SharedResources._f3a_, out v))
                return old;
            // Clamped only when the stroke runs forward. With xStart 0 and xEnd 100, a typed 120
            // becomes 100 and -5 becomes 0. When xEnd is not above xStart, the value is taken as
            // typed.
            if (xEnd > xStart) v = Math.Max(xStart, Math.Min(xEnd, v));
            return v;
        }
    }

    /// <summary>Cylinder force profile: one curve for extending, one for retracting, edited one at a time.</summary>
    public class _c5b_ : UserControl
    {
        public TextBox _fbac_ = new TextBox { ReadOnly = true, Location = new Point(380, 8), Width = 80 };
        public TextBox _fbab_ = new TextBox { ReadOnly = true, Location = new Point(470, 8), Width = 80 };
        public RadioButton _fe46_ = new RadioButton { Text = "~OptionConstantForce", Location = new Point(8, 8), AutoSize = true };
        public RadioButton _fe47_ = new RadioButton { Text = "~OptionVariableForce", Location = new Point(8, 30), AutoSize = true };
        public CheckBox _fe4e_ = new CheckBox { Text = "~OptionSameForBothDirections", Location = new Point(200, 30), AutoSize = true };
        public ComboBox _fe4d_ = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(200, 6), Width = 160 };
        public global::Canvas.Canvas _fe4b_ = new global::Canvas.Canvas();
        public global::Canvas.Canvas _fe4c_ = new global::Canvas.Canvas();
        public _ce4_ _fe4a_ = new _ce4_ { Label = "~LabelStroke", Dock = DockStyle.Bottom };
        public _ce4_ _fbae_ = new _ce4_ { Label = "~LabelForce", Dock = DockStyle.Bottom };
        /// <summary>Set by the dialog: the two directions are edited separately.</summary>
        public bool _fe45_;

        /// <summary>
        /// Both curves share the middle of the control, and only one of them is visible at a time.
        /// </summary>
        public _c5b_()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 56 };
            top.Controls.AddRange(new Control[] { _fe46_, _fe47_, _fe4d_, _fe4e_, _fbac_, _fbab_ });
            _fe4d_.Items.Add(SharedResources.TransProg("~Extension"));
            _fe4d_.Items.Add(SharedResources.TransProg("~Retraction"));
            // Index 0 is chosen before the handler is attached, and _fe4c_ is hidden by hand to
            // match it.
            _fe4d_.SelectedIndex = 0;
            _fe4b_.Dock = _fe4c_.Dock = DockStyle.Fill;
            _fe4c_.Visible = false;
            // Index 0 (extension) shows _fe4b_ and index 1 (retraction) shows _fe4c_.
            _fe4d_.SelectedIndexChanged += (sender, e) =>
            {
                _fe4b_.Visible = _fe4d_.SelectedIndex == 0;
                _fe4c_.Visible = !_fe4b_.Visible;
            };
            // The Fill canvases are added first and the top panel last. WinForms lays out docked
            // controls starting from the last one added, so the top panel and the bottom rows
            // claim their edges before the canvases fill what remains.
            Controls.Add(_fe4b_);
            Controls.Add(_fe4c_);
            Controls.Add(_fe4a_);
            Controls.Add(_fbae_);
            Controls.Add(top);
        }
    }

    /// <summary>External load of a cylinder: the moved mass and the two friction coefficients.</summary>
    public class _c53_ : UserControl
    {
        public _ce4_ _fded_ = new _ce4_ { Label = "~LabelMass", Dock = DockStyle.Top };
        private _ce4_ rowB = new _ce4_ { Label = "~LabelStaticFriction", Dock = DockStyle.Top };
        private _ce4_ rowM = new _ce4_ { Label = "~LabelSlidingFriction", Dock = DockStyle.Top };

        public _c53_()
        {
            // Added in reverse order because the control added last docks first, so from the top
            // the rows read mass, static friction, sliding friction.
            Controls.Add(rowM);
            Controls.Add(rowB);
            Controls.Add(_fded_);
        }

        /// <summary>
        /// These pass straight through to the row's Parameter; nothing is kept in _c53_ itself.
        /// </summary>
        public _c166_._c167_.FTParameterReal mu_B_ext { get { return rowB.Parameter; } set { rowB.Parameter = value; } }
        public _c166_._c167_.FTParameterReal mu_M_ext { get { return rowM.Parameter; } set { rowM.Parameter = value; } }
    }

    /// <summary>Voltage profile of a wave-form generator: the curve, the selected point and the repeat option.</summary>
    public class _ce8_ : UserControl
    {
        public TextBox _fbac_ = new TextBox { ReadOnly = true, Location = new Point(200, 6), Width = 80 };
        public TextBox _fbab_ = new TextBox { ReadOnly = true, Location = new Point(290, 6), Width = 80 };
        public CheckBox _f1fbb_ = new CheckBox { Text = "~OptionRepeat", Location = new Point(8, 8), AutoSize = true };
        public global::Canvas.Canvas _f1fb8_ = new global::Canvas.Canvas { Dock = DockStyle.Fill };
        public _ce4_ _f1fba_ = new _ce4_ { Label = "~LabelTime", Dock = DockStyle.Bottom };
        public _ce4_ _f1fb9_ = new _ce4_ { Label = "~LabelVoltage", Dock = DockStyle.Bottom };

        /// <summary>
        /// Same docking order as _c5b_: the curve is added first, so it fills the space left
        /// between the top panel and the two bottom rows.
        /// </summary>
        public _ce8_()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { _f1fbb_, _fbac_, _fbab_ });
            Controls.Add(_f1fb8_);
            Controls.Add(_f1fba_);
            Controls.Add(_f1fb9_);
            Controls.Add(top);
        }
    }

    /// <summary>Base of the small chart dialogs: a curve above parameter rows and OK/Cancel.</summary>
    public class _c2d_ : Form
    {
        public global::Canvas.Canvas _fbb1_ = new global::Canvas.Canvas { Dock = DockStyle.Fill };
        public _ce4_ _fbad_ = new _ce4_ { Label = "~LabelSpeed", Dock = DockStyle.Bottom };
        public _ce4_ _fbae_ = new _ce4_ { Label = "~LabelForce", Dock = DockStyle.Bottom };
        public _ce4_ _fbb0_ = new _ce4_ { Label = "~LabelBreakawayForce", Dock = DockStyle.Bottom };
        public _ce4_ _fbaf_ = new _ce4_ { Label = "~LabelMinimumForce", Dock = DockStyle.Bottom };
        public _ce4_ _fbaa_ = new _ce4_ { Label = "~LabelViscousForce", Dock = DockStyle.Bottom };
        /// <summary>Speed at which the force reaches its minimum.</summary>
        public double v_M;

        public _c2d_()
        {
            Text = SharedResources.TransProg("~TitleFrictionCharacteristic");
            Size = new Size(520, 520);
            Controls.Add(_fbb1_);
            // Bottom-docked rows stack upward from the last one added, so speed sits lowest and
            // viscous force highest. The buttons, added after them, sit below all rows.
            foreach (_ce4_ row in new[] { _fbaa_, _fbaf_, _fbb0_, _fbae_, _fbad_ })
            {
                Controls.Add(row);
                // Every change in a row redraws the curve at once.
                row.ValueChanged += (sender, e) => _fba3_();
            }
            _c2d_.AddButtons(this);
        }

        /// <summary>Draws the characteristic from the rows that hold a parameter: breakaway force at 0, minimum at v_M, viscous force at the end of the axis.</summary>
        public void _fba3_()
        {
            List<global::Canvas._c14_> points = new List<global::Canvas._c14_>();
            if (_fbb0_.Parameter != null) points.Add(new global::Canvas._c14_(0.0, _fbb0_.Parameter.GetMoUnitValue()));
            if (_fbaf_.Parameter != null) points.Add(new global::Canvas._c14_(v_M, _fbaf_.Parameter.GetMoUnitValue()));
            if (_fbaa_.Parameter != null) points.Add(new global::Canvas._c14_(_fbb1_._f12f_, _fbaa_.Parameter.GetMoUnitValue()));
            _fbb1_._f120_(points);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Drawn again when the dialog first shows, so parameters and v_M set after
            // construction appear even if no row changed.
            _fba3_();
        }

        /// <summary>Adds OK and Cancel at the bottom of a dialog.</summary>
        public static void AddButtons(Form form)
        {
            // With RightToLeft flow, Cancel, added first, sits at the right edge and OK sits to
            // its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel };
            // Buttons with a DialogResult close a modal dialog with that result when clicked; no
            // click handler is needed.
            Button ok = new Button { Text = SharedResources.TransProg("~ButtonOK"), DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            form.Controls.Add(buttons);
            // Enter presses OK and Escape presses Cancel.
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            // CenterParent takes effect when the dialog is shown with ShowDialog and an owner.
            form.StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>Tipping-point curve of a valve: the two axis parameters and the curve parameter.</summary>
    public class _c72_ : Form
    {
        public global::Canvas.Canvas _fbb1_ = new global::Canvas.Canvas { Dock = DockStyle.Fill };
        public _ce4_ _ff60_ = new _ce4_ { Label = "tq", Dock = DockStyle.Bottom };
        public _ce4_ _ff5f_ = new _ce4_ { Label = "tp", Dock = DockStyle.Bottom };
        /// <summary>
        /// This row gets no caption here; its label is left for the caller to set.
        /// </summary>
        public _ce4_ _ff61_ = new _ce4_ { Dock = DockStyle.Bottom };

        public _c72_()
        {
            Text = SharedResources.TransProg("~TitleCharacteristic");
            Size = new Size(520, 460);
            Controls.Add(_fbb1_);
            // Going up from the buttons, the rows are tq, tp and then _ff61_, right under the
            // curve.
            Controls.Add(_ff61_);
            Controls.Add(_ff5f_);
            Controls.Add(_ff60_);
            _c2d_.AddButtons(this);
        }
    }

    /// <summary>Controller settings of an integer parameter: name, description, keys and dead zone.</summary>
    public class _c28_ : Form
    {
        public TextBox _fb25_ = new TextBox { ReadOnly = true };
        public TextBox _fb26_ = new TextBox();
        public TextBox _fb43_ = new TextBox();
        public TextBox _fb3c_ = new TextBox();
        /// <summary>
        /// The dead zone is a whole number from 0 to 99.
        /// </summary>
        public NumericUpDown _fb2b_ = new NumericUpDown { Minimum = 0, Maximum = 99 };
        protected TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public _c28_(_c166_._c167_._c194_ param)
        {
            // With a null parameter the caption is empty.
            Text = param != null ? param.name : "";
            Size = new Size(420, 360);
            AddRow("~LabelName", _fb25_);
            AddRow("~LabelDescription", _fb26_);
            AddRow("~LabelPrimaryKey", _fb43_);
            AddRow("~LabelSecondaryKey", _fb3c_);
            AddRow("~LabelDeadZone", _fb2b_);
            Controls.Add(table);
            _c2d_.AddButtons(this);
        }

        /// <summary>
        /// Each call fills one row of the two-column table: the translated caption, then the
        /// control stretched to fill its cell.
        /// </summary>
        protected void AddRow(string caption, Control control)
        {
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = SharedResources.TransProg(caption), AutoSize = true });
            table.Controls.Add(control);
        }
    }

    /// <summary>Controller settings of a real parameter: keys, range limits in a chosen unit and dead zone.</summary>
    public class _c27_ : Form
    {
        public TextBox _fb25_ = new TextBox { ReadOnly = true };
        public TextBox _fb26_ = new TextBox();
        public TextBox _fb2a_ = new TextBox();
        public TextBox _fb3c_ = new TextBox();
        public TextBox _fb32_ = new TextBox { ReadOnly = true };
        public TextBox _fb33_ = new TextBox { ReadOnly = true };
        public TextBox _fb29_ = new TextBox();
        public TextBox _fb28_ = new TextBox();
        public ComboBox _fb27_ = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public NumericUpDown _fb2b_ = new NumericUpDown { Minimum = 0, Maximum = 99 };
        public RadioButton _fb3e_ = new RadioButton { Text = "~OptionOneKey", Checked = true };
        public RadioButton _fb3f_ = new RadioButton { Text = "~OptionTwoKeys" };
        /// <summary>Lower and upper limit in model units, read when the dialog is closed with OK; NaN when empty.</summary>
        public double _fafa_ = double.NaN;
        public double _fafb_ = double.NaN;
        private _c166_._c167_._c194_ param;
        private TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public _c27_(_c166_._c167_._c194_ param)
        {
            this.param = param;
            Text = param != null ? param.name : "";
            Size = new Size(420, 480);
            // Ten label-and-control rows. The two key options follow, as one more row of two
            // cells.
            foreach (var row in new[] { Tuple.Create("~LabelName", (Control)_fb25_), Tuple.Create("~LabelDescription", (Control)_fb26_),
                Tuple.Create("~LabelPrimaryKey", (Control)_fb2a_), Tuple.Create("~LabelSecondaryKey", (Control)_fb3c_),
                Tuple.Create("~LabelMinimum", (Control)_fb32_), Tuple.Create("~LabelMaximum", (Control)_fb33_),
                Tuple.Create("~LabelLowerLimit", (Control)_fb29_), Tuple.Create("~LabelUpperLimit", (Control)_fb28_),
                Tuple.Create("~LabelUnit", (Control)_fb27_), Tuple.Create("~LabelDeadZone", (Control)_fb2b_) })
            {
                row.Item2.Dock = DockStyle.Fill;
                table.Controls.Add(new Label { Text = SharedResources.TransProg(row.Item1), AutoSize = true });
                table.Controls.Add(row.Item2);
            }
            table.Controls.Add(_fb3e_);
            table.Controls.Add(_fb3f_);
            // The secondary key box follows the two-keys option each time that option changes.
            _fb3f_.CheckedChanged += (sender, e) => _fb3c_.Enabled = _fb3f_.Checked;
            Controls.Add(table);
            _c2d_.AddButtons(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only OK reads the limits; any other way of closing leaves the previous values.
            if (DialogResult != DialogResult.OK) return;
            _fafa_ = ToModelUnit(_fb29_.Text);
            _fafb_ = ToModelUnit(_fb28_.Text);
        }

        /// <summary>Converts a limit typed in the chosen unit into model units through a copy of the parameter.</summary>
        private double ToModelUnit(string text)
        {
            double v;
            // Also gives NaN when the parameter is not a real parameter, since only a real
            // parameter can convert units.
            if (!(param is _c166_._c167_.FTParameterReal) || !double.TryParse(text.Replace(',', '.'), NumberStyles.Float, SharedResources._f3a_, out v))
                return double.NaN;
            _c166_._c167_.FTParameterReal copy = (_c166_._c167_.FTParameterReal)param.Clone();
            // The number is taken in the unit picked in _fb27_ and read back with GetMoUnitValue,
            // so the limits come out in model units whatever unit was shown.
            copy.SetValue(v, _fb27_.Text);
            return copy.GetMoUnitValue();
        }
    }

    /// <summary>Input and output labels of an EasyPort module, the hardware priority and the module number.</summary>
    public class _c9a_ : UserControl
    {
        public TextBox _fec6_ = new TextBox(), _fedd_ = new TextBox(), _fedc_ = new TextBox(), _fedb_ = new TextBox(), _feda_ = new TextBox(), _fed9_ = new TextBox();
        public TextBox _f185c_ = new TextBox(), _f185b_ = new TextBox(), _f185a_ = new TextBox(), _f1859_ = new TextBox(), _f1858_ = new TextBox(), _f1857_ = new TextBox();
        public CheckBox _f185d_ = new CheckBox { Text = "~OptionHardwarePriority", AutoSize = true };
        public ComboBox _fd4a_ = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public _c9a_()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoScroll = true };
            TextBox[] inputs = { _fec6_, _fedd_, _fedc_, _fedb_, _feda_, _fed9_ };
            TextBox[] outputs = { _f185c_, _f185b_, _f185a_, _f1859_, _f1858_, _f1857_ };
            // Four columns hold one input and one output per row, labelled I0/O0 up to I5/O5,
            // which makes six rows.
            for (int i = 0; i < 6; i++)
            {
                table.Controls.Add(new Label { Text = "I" + i, AutoSize = true });
                table.Controls.Add(inputs[i]);
                table.Controls.Add(new Label { Text = "O" + i, AutoSize = true });
                table.Controls.Add(outputs[i]);
            }
            // The module label and its list take the first two cells of the next row, and the
            // hardware-priority check box takes the third.
            table.Controls.Add(new Label { Text = SharedResources.TransProg("~LabelModule"), AutoSize = true });
            table.Controls.Add(_fd4a_);
            table.Controls.Add(_f185d_);
            Controls.Add(table);
        }
    }

    /// <summary>Connection of a fluid actuator: shown as a line, or replaced by a label naming its target.</summary>
    public class _c32_ : UserControl
    {
        public CheckBox _fbcb_ = new CheckBox { Text = "~OptionShowConnectionLine", Location = new Point(8, 8), AutoSize = true };
        /// <summary>
        /// The box keeps the default DropDown style, so a target can be typed as well as picked.
        /// </summary>
        public ComboBox _fbca_ = new ComboBox { Location = new Point(8, 36), Width = 200 };

        public _c32_()
        {
            // The target box is enabled only while no connection line is shown; the rule applies
            // from the first change of the check box.
            _fbcb_.CheckedChanged += (sender, e) => _fbca_.Enabled = !_fbcb_.Checked;
            Controls.Add(_fbcb_);
            Controls.Add(_fbca_);
        }
    }

    /// <summary>Real parameters of a component, one row each, with a button that opens the parameter's controller settings.</summary>
    public class _cdd_ : UserControl
    {
        /// <summary>
        /// Passed with ButtonClicked: the parameter whose button was pressed and its controller
        /// settings.
        /// </summary>
        public class _cde_ : EventArgs
        {
            public _c166_._c167_.FTParameterReal param;
            public _c166_._c167_._c194_._c195_ _f35b_;
        }

        public event EventHandler<_cde_> ButtonClicked;
        private TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };
        private Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();

        public _cdd_()
        {
            Controls.Add(table);
        }

        /// <summary>
        /// Calling Setup again clears all rows and boxes first, so only the given component's
        /// parameters are shown.
        /// </summary>
        public void Setup(FTComponent comp)
        {
            table.Controls.Clear();
            boxes.Clear();
            foreach (_c166_._c167_._c194_ p in comp._f2633_.Parameter.Values)
            {
                _c166_._c167_.FTParameterReal real = p as _c166_._c167_.FTParameterReal;
                // Only real parameters get a row; all others are skipped.
                if (real == null) continue;
                // Missing controller settings are created on the component's own parameter, so the
                // event never hands over a null settings object.
                if (real._f2d88_ == null) real._f2d88_ = new _c166_._c167_._c194_._c195_();
                string unit = real.unit.GetUnitString();
                // The unit string goes into Tag, so GetValues writes the value back in the same
                // unit it was shown in.
                TextBox box = new TextBox { Text = real.GetValue(unit).ToString(SharedResources._f3a_), Tag = unit };
                Button button = new Button { Text = "...", Width = 30 };
                // Nothing happens when no handler is attached.
                button.Click += (sender, e) => { if (ButtonClicked != null) ButtonClicked(this, new _cde_ { param = real, _f35b_ = real._f2d88_ }); };
                table.Controls.Add(new Label { Text = SharedResources.TransProg(real.name), AutoSize = true });
                table.Controls.Add(box);
                table.Controls.Add(button);
                // A later parameter with the same name replaces the earlier box in the dictionary,
                // so only the last one is written back.
                boxes[real.name] = box;
            }
        }

        /// <summary>Writes the typed values back into comp's parameters of the same name.</summary>
        public void GetValues(FTComponent comp)
        {
            // Looks up each parameter by name through _f9bb_ on the given component. Names that
            // are missing there, or that are not real parameters, are skipped.
            foreach (KeyValuePair<string, TextBox> pair in boxes)
            {
                _c166_._c167_.FTParameterReal real = comp._f2633_._f9bb_(pair.Key) as _c166_._c167_.FTParameterReal;
                // Commas are turned into dots, and the text is left for SetValue to parse in the
                // unit stored in Tag.
                if (real != null) real.SetValue(pair.Value.Text.Replace(',', '.'), (string)pair.Value.Tag);
            }
        }
    }

    /// <summary>Picture of a component with a button that opens it.</summary>
    public class _c7d_ : UserControl
    {
        /// <summary>
        /// Zoom scales the picture to the box and keeps its aspect ratio.
        /// </summary>
        public PictureBox _ff7a_ = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        public Button _f106b_ = new Button { Text = "~ButtonOpen", Dock = DockStyle.Bottom };

        public _c7d_()
        {
            Controls.Add(_ff7a_);
            Controls.Add(_f106b_);
        }
    }

    /// <summary>Asks for one line of text to insert.</summary>
    public class _c78_ : Form
    {
        private TextBox box = new TextBox { Dock = DockStyle.Top };

        public _c78_()
        {
            Text = SharedResources.TransProg("~TitleInsertText");
            Size = new Size(400, 120);
            Controls.Add(box);
            _c2d_.AddButtons(this);
        }

        /// <summary>
        /// Returns the typed text however the dialog was closed; only DialogResult tells OK from
        /// Cancel.
        /// </summary>
        public string str { get { return box.Text; } }
    }

    /// <summary>Character map: the characters of a font; a double click or OK picks the selected ones.</summary>
    public class _c5e_ : Form
    {
        /// <summary>
        /// Several characters can be selected at once.
        /// </summary>
        private ListView list = new ListView { Dock = DockStyle.Fill, View = View.List, MultiSelect = true };

        public _c5e_(Font font)
        {
            Text = SharedResources.TransProg("~TitleSpecialCharacter");
            Size = new Size(480, 360);
            list.Font = font;
            // Lists code points 0x21 up to 0x2FE that are neither control nor white-space
            // characters. For example, 0x7F to 0x9F are control characters and 0xA0 is white
            // space, so all of them are left out.
            for (int c = 0x21; c < 0x2FF; c++)
                if (!char.IsControl((char)c) && !char.IsWhiteSpace((char)c))
                    list.Items.Add(((char)c).ToString());
            // Setting DialogResult closes a modal dialog, so a double click accepts the current
            // selection like OK.
            list.DoubleClick += (sender, e) => { DialogResult = DialogResult.OK; };
            Controls.Add(list);
            _c2d_.AddButtons(this);
        }

        /// <summary>The selected characters.</summary>
        public string _fe66_
        {
            get
            {
                string text = "";
                // Joins the texts of all selected items into one string; with nothing selected the
                // result is empty.
                foreach (ListViewItem item in list.SelectedItems) text += item.Text;
                return text;
            }
        }
    }

    public partial class _c86_
    {
        public partial class _c88_
        {
            /// <summary>The object-properties dialog applies the line settings (its check box is restored from here).</summary>
            public bool FStopPropertiesUseLineSettings;
        }
    }
}
