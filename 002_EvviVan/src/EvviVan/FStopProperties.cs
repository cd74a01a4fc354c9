/*
 * Sets up a dialog form for one component of a circuit and fills its catalog attribute grid. The
 * constructor builds the designer controls and stores the circuit, project, parent windows, ids
 * and language list it receives. It then registers the form with the parent window and hooks a 100
 * ms timer to a tick handler defined elsewhere in the class. It looks the component up by id to
 * decide whether terminal-specific layout applies, records two layout measurements and remembers
 * which tab to activate. _f833_ rebuilds the catalog grid from an attribute collection with one
 * row per attribute, and can carry each row's show checkbox over from the previous contents by
 * attribute name.
 */
using FluidSIMUserControls;
using FTHatchingControl;
using GalriVia;
using LineCtrls;
using ManageDataBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvviVan
{
	public partial class _c22_ : Form
	{
		private const bool AllowEditing = true;

		private bool error;
		/// <summary>
		/// Id of the component this form edits, passed to the constructor and used with circ._f3e2_
		/// to find that component; read from outside through _f5d_.
		/// </summary>
		private long _f5a_;
		/// <summary>
		/// Second id from the constructor's optional is_id argument, so it stays 0 when the caller
		/// omits it.
		/// </summary>
		private long _f800_;
		private bool m_modified;
		/// <summary>
		/// Backing field for id_input, whose setter also updates the Override button.
		/// </summary>
		private long _f802_;
		private _c166_._c167_ m_cls;
		private FTCircuit circ;
		/// <summary>
		/// Optional second circuit from the constructor's ic argument; it is null when the caller
		/// omits it.
		/// </summary>
		private FTCircuit _f805_;
		/// <summary>
		/// Project derived from the parent window for circ, so it depends on both being set first.
		/// </summary>
		private FTProject prj;
		/// <summary>
		/// Parent window; the constructor adds this form to one of its collections and reads a
		/// line-settings option from it.
		/// </summary>
		private _c86_ _f3c_;
		private _c20_ m_parent_lib_wnd;
		private double _f807_;
		private double old_top_cy;
		private double _f808_;
		private double old_height_ry;
		private _c166_ _f809_;
		private _c1eb_ xml;
		private int m_selected_row;
		/// <summary>
		/// Set only for terminals and terminal strips; it drives both the hidden checkboxes in the
		/// constructor and the two-column layout of the catalog grid in _f833_.
		/// </summary>
		private bool _f80b_;
		private int m_selected_column;
		private _cec_._sd_[] m_dialog_langs;
		private _c5b_ _f818_;
		private _c53_ _f819_;
		private _cd6_ _f81e_;
		private FluidSIMUserControls.ParameterUserControl parameterControl;
		private FluidSIMUserControls.MeasuringUserControl measuringControl;
		private _c166_._c167_.FTParameterReal f_const_tmp;
		private _c166_._c167_.FTParameterReal f_var_tmp;
		private _ce8_ _f81a_;
		private TabPage TabPageDistanceRule;
		private TabPage TabPageForceProfile;
		private TabPage TabPageExternalLoad;
		private TabPage TabPageSymbolVariants;
		private TabPage TabPageController;
		private FS5PropertyControlManual._c99_ _f822_;
		private FS5PropertyControlManual._c99_ _f823_;
		private int m_last_tab_index;
		/// <summary>
		/// Height of the first tab page, measured in the constructor before the tab control
		/// switches to multiline.
		/// </summary>
		private int _f825_;
		/// <summary>
		/// Distance from the Apply button's top to the client area's bottom, measured in the
		/// constructor together with _f825_.
		/// </summary>
		private int _f826_;
		private bool m_resizing;
		private ManageDataBase._c98_ _f82a_;
		private GroupBox groupBoxMetaData;
		private Button buttonMetaData;
		private FTCircuit m_preview_circ;
		private long m_preview_id;
		private int m_dpi;
		private ComboBox combo;
		private IContainer components;
		public Button ButtonCancel;
		public Button ButtonOK;
		public DataGridView dataGridViewParameters;
		public Button ButtonApply;
		private TabControl tabControlProperties;
		private TabPage tabPage1;
		private TabPage tabPage2;
		public DataGridView DatagridViewKatalog;
		private TabPage tabPageEventHandlers;
		public DataGridView dataGridViewLogic;
		private Label label1;
		private Label label2;
		private TextBox textBox1;
		private TextBox textBox2;
		private PictureBox PreviewBox;
		private Button button1;
		private TabPage tabPage3;
		private Button button2;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private GroupBox groupBox4;
		private RadioButton radioButton4;
		private RadioButton radioButton5;
		private RadioButton radioButton6;
		private RichTextBox richTextBox1;
		public FontDialog fontDialog1;
		private ColorDialog colorDialog1;
		private Button button3;
		private Button button4;
		private GroupBox groupBox1;
		private CheckBox checkBox1;
		private Label label3;
		private ComboBox comboBox1;
		private TabPage tabPage4;
		private TextBox textBox3;
		private CheckBox checkBox2;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
		private TabPage tabPage5;
		private Button button5;
		private TextBox textBox4;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Button button6;
		private TextBox textBox5;
		private Button button7;
		private TextBox textBox6;
		private Button button8;
		private TextBox textBox7;
		private Button button9;
		private TextBox textBox8;
		private ComboBox comboBox2;
		private ComboBox comboBox3;
		private ComboBox comboBox4;
		private ComboBox comboBox5;
		private ComboBox comboBox6;
		private Label label11;
		private TextBox textBox9;
		private Label label12;
		private CheckBox checkBox3;
		private TabPage tabPage6;
		private GroupBox groupBox5;
		private SymCtrl._c207_ symbolControl1;
		private SymCtrl._c207_ symbolControl2;
		private SymCtrl._c207_ symbolControl3;
		private SymCtrl._c207_ symbolControl4;
		private GroupBox groupBox6;
		private GroupBox groupBox7;
		private SymCtrl._c207_ symbolControl5;
		private SymCtrl._c207_ symbolControl6;
		private SymCtrl._c207_ symbolControl7;
		private SymCtrl._c207_ symbolControl8;
		private CheckBox checkBox4;
		private CheckBox checkBox5;
		private SymCtrl._c207_ symbolControl9;
		private SymCtrl._c207_ symbolControl10;
		private CheckBox checkBox6;
		private CheckBox checkBox7;
		private GroupBox groupBox8;
		private RadioButton radioButton7;
		private RadioButton radioButton8;
		private RadioButton radioButton9;
		private RadioButton radioButton10;
		private GroupBox groupBox9;
		private CheckBox checkBox8;
		private CheckBox checkBox9;
		private CheckBox checkBox10;
		private CheckBox checkBox11;
		private RadioButton radioButton11;
		private RadioButton radioButton12;
		private CheckBox checkBox12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;
		private TabPage tabPage7;
		private GroupBox groupBox10;
		private GroupBox groupBox11;
		private GroupBox groupBox12;
		private SymCtrl._c207_ symbolControl11;
		private SymCtrl._c207_ symbolControl12;
		private GroupBox groupBox13;
		private CheckBox checkBox13;
		private CheckBox checkBox14;
		private GroupBox groupBox14;
		private SymCtrl._c207_ symbolControl13;
		private RadioButton radioButton13;
		private RadioButton radioButton14;
		private CheckBox checkBox15;
		private CheckBox checkBox16;
		private TrackBar trackBar1;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label25;
		private CheckBox checkBox17;
		public Button buttonHelp;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem MenuItemCopy;
		private ToolStripMenuItem MenuItemCut;
		private ToolStripMenuItem MenuItemPaste;
		private ToolStripMenuItem MenuItemDelete;
		private ToolStripMenuItem MenuItemSelectAll;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem MenuItemUndo;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem MenuItemRedo;
		private Button button10;
		private Button button11;
		private Button button12;
		private Button button13;
		private Button button14;
		private Button button15;
		private Button button16;
		private Button button17;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
		private DpiAwareToolStrip._c5f_ toolStrip1;
		private ToolStripButton toolStripButtonDKICut;
		private ToolStripButton toolStripButtonDKICopy;
		private ToolStripButton toolStripButtonDKIPaste;
		private DpiAwareToolStrip._c5f_ toolStrip2;
		private ToolStripButton toolStripButtonUserCut;
		private ToolStripButton toolStripButtonUserCopy;
		private ToolStripButton toolStripButtonUserPaste;
		private ToolStripButton toolStripButtonDKIDelete;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton toolStripButtonUserDelete;
		private TabPage tabPage8;
		private DsgnCtrl.DetailedDesignationControl detailedDesignationControl1;
		private TabPage tabPage9;
		private GroupBox groupBox15;
		private Label label26;
		private Label label27;
		private TextBox textBox10;
		private TextBox textBox11;
		private GroupBox groupBox16;
		private Button button18;
		private Label label28;
		private CheckBox checkBox18;
		private TextBox textBox12;
		private GroupBox groupBox17;
		private RadioButton radioButton15;
		private RadioButton radioButton16;
		private GroupBox groupBox18;
		private Label label29;
		private Label label30;
		private TextBox textBox13;
		private TextBox textBox14;
		private Label label31;
		private Label label32;
		private Label label33;
		private Label label34;
		private CheckBox checkBox19;
		private Button button19;
		private CheckBox checkBox20;
		private LineCtrls._c200_ lineColorControl1;
		private LineCtrls._c200_ lineColorControl2;
		private LineCtrls._c203_ DataGridView_LineStyle;
		private LineCtrls.LineStyleControl lineStyleControl1;
		private LineCtrls._c201_ lineEndControl1;
		private GroupBox groupBox19;
		private TextBox textBox15;
		private Label label35;
		private GroupBox groupBox20;
		private Label label36;
		private Label label37;
		private TextBox textBox16;
		private TextBox textBox17;
		private GroupBox groupBox21;
		private TextBox textBox18;
		private TextBox textBox19;
		private Label label38;
		private Label label39;
		private ComboBox comboBox7;
		private ComboBox comboBox8;
		private ComboBox comboBox9;
		private ComboBox comboBox10;
		private TabPage tabPage10;
		private DpiAwareToolStrip._c5f_ toolStrip3;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private ToolStripButton toolStripButton3;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton toolStripButtonTerminalDelete;
		public DataGridView dataGridViewTerminals;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripButton toolStripButtonTerminalRowsUp;
		private ToolStripButton toolStripButtonTerminalRowsDown;
		private Label label40;
		private NumericUpDown numericUpDown1;
		private Label label41;
		private TabPage tabPage11;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
		private LabelCtrl._c208_ labelControl1;
		private LabelCtrl._c208_ labelControl2;
		private LabelCtrl._c208_ labelControl3;
		private LabelCtrl._c208_ labelControl4;
		private LabelCtrl._c208_ labelControl5;
		private LabelCtrl._c208_ labelControl6;
		private Panel panel1;
		private Label label42;
		private Button button20;
		private Button button21;
		private TextBox textBox20;
		private CheckBox checkBox21;
		private ToolStripButton toolStripButton4;
		private ToolStripButton toolStripButton5;
		private ToolStripButton toolStripButton6;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton toolStripButton7;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripButton toolStripButton8;
		private ToolStripButton toolStripButton9;
		private LineCtrls._c201_ lineEndControl2;
		private Label label43;
		private TabPage tabPage12;
		private Button button22;
		private Button button23;
		private CheckBox checkBox22;
		private Button button24;
		private ComboBox comboBox11;
		private CheckBox checkbox_compensate_wire_length;
		private TabPage tabPage13;
		public DataGridView dataGridViewController;
		private NumericUpDown numericUpDown2;
		private Label label44;
		private Label label45;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewButtonColumn dataGridViewButtonColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private ToolStripButton toolStripButtonShowTranslationTable;
		private ToolStripSeparator toolStripSeparator9;
		private ComboBox comboBox12;
		private GroupBox groupBox22;
		private Button Override;
		private ToolStripDropDownButton toolStripDropDownButtonTextBuffer;
		private ToolStripSeparator toolStripSeparator10;
		private GroupBox groupBox23;
		private CheckBox checkBox23;
		private ComboBox comboBox13;
		private CheckBox checkBox24;
		private CheckBox checkBox25;
		private RadioButton radioButton17;
		private CheckBox checkBox26;
		private DataGridViewTextBoxColumn Parameter;
		private DataGridViewTextBoxColumn Value;
		private DataGridViewTextBoxColumn Range;
		private DataGridViewComboBoxColumn Unit;
		private DataGridViewCheckBoxColumn Display;
		private DataGridViewTextBoxColumn ColumnControllerLabel;
		private CheckBox checkBox27;
		private CheckBox checkbox_use_line_settings;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
		private DataGridViewComboBoxColumn Column2;
		private DataGridViewComboBoxColumn Column1;
		private DataGridViewButtonColumn dataGridViewButtonColumn2;
		private GroupBox groupBox24;
		private GroupBox groupBox25;
		private CheckBox checkBox28;
		private GroupBox groupBox26;
		private FTHatchingControl.HatchingControl hatchingControl1;
		private GroupBox groupBox27;
		private RadioButton radioButton18;
		private RadioButton radioButton19;
		private Label label46;
		private Label label47;
		private TabPage tabPageErrorModel;
		private CheckBox checkBox29;
		private CheckBox checkBox30;
		private CheckBox checkBox31;
		public DataGridView dataGridViewConnections;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
		private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
		private static Comparison<string> stringComparer;

		/// <summary>
		/// Starts true and is set to false as the constructor's last step, after the try/catch, so
		/// it is false once construction returns even when setup stopped early.
		/// </summary>
		private bool load_done = true;
		/// <summary>
		/// The constructor hooks this timer's Tick to _f7a_ and sets a 100 ms interval; nothing in
		/// the constructor starts it.
		/// </summary>
		private Timer _f55_ = new Timer();
		public bool UpdateAllowed = true;
		private bool m_first_show = true;
		/// <summary>
		/// These three start at -1, below any real width, height or split position, so the first
		/// recorded value can be told apart from the initial state.
		/// </summary>
		private double m_last_width = -1d;
		private double m_last_height = -1d;
		private double m_last_split = -1d;
		private bool m_auto_size = true;
		private Dictionary<string, _c166_._c167_._c194_._c195_> controller_props = new Dictionary<string, _c166_._c167_._c194_._c195_>();
		/// <summary>
		/// The constructor replaces this empty list with a list holding the event handler page and
		/// the error model page.
		/// </summary>
		private List<TabPage> _f828_ = new List<TabPage>();
		/// <summary>
		/// Default tab, overwritten in the constructor by the activated_tab argument if the try
		/// body gets that far.
		/// </summary>
		private _f82d_ tab = _f82d_._e48_;
		private List<TabPage> _f5f_ = new List<TabPage>();
		private int m_margin = 10;
		private Dictionary<string, long> AttribLinkIDs = new Dictionary<string, long>();
		private Dictionary<string, string> cur_values = new Dictionary<string, string>();
		private Dictionary<string, string> cur_units = new Dictionary<string, string>();
		private Dictionary<string, string> cur_range = new Dictionary<string, string>();
		private Dictionary<string, bool> cur_show = new Dictionary<string, bool>();

		/// <summary>
		/// Read-only access to the component id stored by the constructor.
		/// </summary>
		public long _f5d_
		{
			get
			{
				return _f5a_;
			}
		}

		/// <summary>
		/// Setting this also enables the Override button only for a positive id, so 5 enables it
		/// while 0 or -1 disables it.
		/// </summary>
		private long id_input
		{
			get
			{
				return _f802_;
			}
			set
			{
				_f802_ = value;
				Override.Enabled = (_f802_ > 0L);
			}
		}

		/// <summary>
		/// ic and is_id are optional; leaving them out gives a null second circuit and a second id
		/// of 0.
		/// </summary>
		public _c22_(FTCircuit ref_circ, long id, _c166_._c167_ cls, _c166_ kb, _c86_ parent_wnd, _c20_ parent_lib_wnd, _cec_._sd_[] dlangs, _f82d_ activated_tab, ManageDataBase._c98_ Dlg, FTCircuit ic = null, long is_id = 0L)
		{
			// Must run before the try body, since that body reads and changes designer controls
			// such as buttonHelp, the tab control and the Apply button.
			InitializeComponent();	
			
			// If any step throws, the catch below swallows it and the remaining steps are skipped,
			// so fields set earlier keep their values and later ones keep their defaults.
			try
			{
				//Generate Help button			
               	SharedResources.ReplaceHelpButton(this, buttonHelp, _f9e2_);
				
				// Fills the line-width combo with the shared list of thicknesses.
				comboBoxLineWidth._f3a06_ = SharedResources.thickness_list();
				_f3c_ = parent_wnd;
				circ = ref_circ;
				_f805_ = ic;
				// Needs _f3c_ and circ assigned on the two lines above, because the project is
				// asked of the parent window for this circuit.
				prj = _f3c_._f7d6_(circ);
				m_parent_lib_wnd = parent_lib_wnd;
				// Registers the form in a collection on the parent window.
				_f3c_._f10f1_.Add(this);
				_f5a_ = id;
				_f800_ = is_id;
				m_cls = cls;
				_f809_ = kb;
				m_dialog_langs = dlangs;
				// Builds the helper in xml from the same kb object that is stored in _f809_.
				xml = new _c1eb_(kb);
				// The handler is attached before the interval is set; the timer does not run until
				// it is started elsewhere.
				_f55_.Tick += new EventHandler(_f7a_);
				_f55_.Interval = 100;
				// May return null when no component has this id; in that case the terminal branch
				// is skipped and _f80b_ stays false.
				FTComponent stop = circ._f3e2_(_f5a_);
				_f82a_ = Dlg;
				if (stop != null)
				{
					// Terminals and terminal strips get _f80b_, which also makes
					// FillAttributeGrid drop the visibility column. The wire-length compensation
					// box and checkBox2 are hidden for them.
					if (stop._f26c6_ == FTObject.ObjectType.Terminal || stop._f26c6_ == FTObject.ObjectType.TerminalStrip)
					{
						_f80b_ = true;
						checkbox_compensate_wire_length.Visible = false;
						checkBox2.Visible = false;
					}
				}

				// Both measurements are taken before Multiline is switched on, so they reflect the
				// layout as designed. _f825_ is the first page's height, and _f826_ is
				// the space from the Apply button's top to the bottom of the client area.
				_f825_ = tabControlProperties.TabPages[0].Height;
				// Client height minus the button's top; for example 500 and 460 give 40.
				_f826_ = ClientRectangle.Height - ButtonApply.Top;
				// Switching to multiline can wrap the tabs onto several rows and change page
				// heights, which is why the two measurements above come first.
				tabControlProperties.Multiline = true;
				// This replaces the empty list from the field initializer, so only these two pages
				// are in _f828_.
				_f828_ = new List<TabPage> { tabPageEventHandlers, tabPageErrorModel };
				// Copies a saved option from the parent window into the line-settings checkbox.
				checkbox_use_line_settings.Checked = _f3c_._f11e2_.FStopPropertiesUseLineSettings;
				tab = activated_tab;
			}

			catch
			{
			}
			// Runs after the try/catch whether or not an exception was swallowed.
			load_done = false;
        }

		/// <summary>
		/// Rebuilds DatagridViewKatalog from the attributes in DKI; with restore_boxes set, a show
		/// checkbox keeps its previous state when an attribute of the same name was in the grid
		/// before.
		/// </summary>
		private void _f833_(FTComponent._c142_ DKI, bool restore_boxes)
		{
			// For terminals the third (show) column is removed. The count check makes repeat calls
			// harmless: after the first removal the grid has two columns, so later calls remove
			// nothing.
			if (_f80b_ && DatagridViewKatalog.ColumnCount > 2)
				DatagridViewKatalog.Columns.RemoveAt(2);

			// Maps attribute name to the checkbox state it had before this rebuild.
			Dictionary<string, bool> shown = new Dictionary<string, bool>();
			try
			{
				// Only harvested when asked to restore and the grid already has rows; otherwise
				// shown stays empty and every box is computed fresh.
				if (restore_boxes && DatagridViewKatalog.Rows.Count > 0)
				{
					foreach (DataGridViewRow old_row in DatagridViewKatalog.Rows)
					{
						// Rows whose third cell is not a checkbox or whose name cell is empty are
						// skipped; for a repeated name only the first row's state is kept.
						if (old_row.Cells[2] is DataGridViewCheckBoxCell && old_row.Cells[0].Value != null)
						{
							string key = old_row.Cells[0].Value.ToString();
							if (!shown.ContainsKey(key))
								shown.Add(key, (bool)old_row.Cells[2].Value);
						}
					}
				}
			}
			catch
			{
			}

			// Clearing must follow the harvest, because the old states are read from the rows
			// removed here.
			DatagridViewKatalog.Rows.Clear();
			foreach (FTComponent.ComponentAttribute attr in DKI)
			{
				try
				{
					// Row height multiplier, kept at 1 unless the value text is long.
					int lines = 1;

					DataGridViewTextBoxCell nameCell = new DataGridViewTextBoxCell();
					nameCell.Value = attr.name.ToString();
					nameCell.ToolTipText = attr.name;

					DataGridViewTextBoxCell valueCell = new DataGridViewTextBoxCell();
					string text = attr.value.ToString();
					valueCell.Value = text;
					valueCell.ToolTipText = attr.value;
					// Long values get one extra line per full 100 characters: 250 characters give
					// 250 / 100 + 1 = 3 lines, 101 give 2, and exactly 100 stays at 1 because the
					// test is strictly greater.
					if (text.Length > 100)
						lines = Math.Max(lines, text.Length / 100 + 1);

					DataGridViewCheckBoxCell showCell = new DataGridViewCheckBoxCell();
					// A restored state wins when the attribute's name was harvested above.
					if (restore_boxes && nameCell.Value != null && shown.ContainsKey(nameCell.Value.ToString()))
						showCell.Value = shown[nameCell.Value.ToString()];
					else
						showCell.Value = attr._f2a30_ != null && attr._f2a30_.GraphProps.visible && circ._f3e2_(attr._f2a30_.ID) != null;

					DataGridViewRow row = new DataGridViewRow();
					// The attribute is kept in the row's Tag so that it can be read back from the
					// row later.
					row.Tag = attr;
					row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					if (lines > 1)
						row.Height *= lines;
					row.Cells.Add(nameCell);
					row.Cells.Add(valueCell);
					// The show cell is built for every attribute but only added for non-terminals,
					// matching the column removed at the top.
					if (!_f80b_)
						row.Cells.Add(showCell);
					DatagridViewKatalog.Rows.Add(row);
				}
				catch
				{
				}
			}
		}
	}
}
