/*
 * Edits the table settings of one component that holds a terminal assignment diagram, a cable map,
 * a cable list or a connection list. The form keeps only the component's ID and looks the
 * component up again in its circuit on each action, closing itself when the lookup returns null.
 * On activation, _f72_ copies the stored settings into the form's fields and controls. Each edit
 * updates those fields and redraws a preview from a clone of the component, and Apply writes the
 * controls back into the settings object and then reloads the form from what was stored. _f72_,
 * UpdatePreview and Apply test the kinds in the same order (terminal assignment diagram, cable
 * map, cable list, connection list), so a component is handled as the first kind whose object is
 * non-null. A separate export path writes the component's table attributes to a text file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using GalriVia;
using System.Configuration.Assemblies;
using System.IO;
using System.Linq;
#pragma warning disable 1591

namespace EvviVan
{
    /// <summary>
    /// Calls run in this order: the constructor, then Form_Load, then Form_Activated on each
    /// activation, which reloads through _f72_ unless lockUpdate is set. Edit handlers only touch
    /// the form's fields and the preview; only buttonApply_Click (also reached through OK and
    /// Properties) writes to the component.
    /// </summary>
    public class _cda_ : Form
    {
        /// <summary>
        /// Number format of the fixed en-US culture. The scale and rotation boxes are both written
        /// and parsed with it, so they show and expect a dot as decimal separator whatever the
        /// user's culture is.
        /// </summary>
        public static NumberFormatInfo _f3a_ = (new CultureInfo("en-US", false)).NumberFormat;

        /// <summary>
        /// ID of the edited component. Each handler resolves it again through circ._f3e2_ and
        /// closes the form when that returns null.
        /// </summary>
        private long componentId;
        /// <summary>
        /// Read-only access to the ID of the component this form edits.
        /// </summary>
        public long _f5d_
        {
            get { return componentId; }
        }

        private _c86_ mainWindow;
        private FTCircuit circ;
        private FTProject prj;

        /// <summary>
        /// IDs of the circuits ticked in the circuit list. Apply rebuilds it only in selected-files
        /// mode and stores it in the cable list or connection list settings.
        /// </summary>
        public List<long> _f1b26_;

        /// <summary>
        /// Layout template name set by the compact layout checkbox, or null when the box is
        /// unticked. It is copied into the preview clone and, on Apply, into terminal assignment
        /// diagram or connection list settings only.
        /// </summary>
        private string template;

        /// <summary>
        /// Set while the font or colour dialog is open, and through _f953_. While it is true,
        /// Form_Activated skips _f72_, which would otherwise overwrite the values just picked with
        /// the stored ones when focus returns to this form.
        /// </summary>
        private Boolean lockUpdate = false;

        /// <summary>
        /// Tab requested by the caller. Form_Load acts only on _c22_._f82d_._e52_, which selects
        /// the table appearance tab.
        /// </summary>
        private _c22_._f82d_ selectedTab;

        /// <summary>
        /// Removes a page from the tab control and remembers it. A removed page is no longer a
        /// child of the form and is not disposed with it, so Form_FormClosed disposes the
        /// remembered pages. Calling this twice for the same page records the page only once.
        /// </summary>
        private void HideTabPage(TabPage page)
        {
            if (tabControl.TabPages.Contains(page))
            {
                tabControl.TabPages.Remove(page);
                if (!hiddenPages.Contains(page))
                    hiddenPages.Add(page);
            }
        }

        /// <summary>
        /// Pending appearance values. _f72_ fills them from the component, the font, colour and
        /// spacing handlers change them, and UpdatePreview draws with them. Apply takes the font
        /// name, size, style and text colour from these fields, but reads spacing, lattice and
        /// header colours from the controls.
        /// </summary>
        public string font_name = "Arial";
        public FontStyle _fae0_ = FontStyle.Regular;
        public double _fadf_ = 10.0;
        public double _f1b29_ = 1.0;
        public double _f1b2a_ = 1.0;
        /// <summary>
        /// _f1b2b_ holds the lattice colour. A stored Color.Transparent means no lattice, and this
        /// is how _f72_ and Apply map the draw-lattice checkbox.
        /// </summary>
        public Color _f1b2b_ = Color.Black;
        public Color header_bg_color = Color.LightGray;
        public Color _fae1_ = Color.Black;
        /// <summary>
        /// _f518_ and _f519_ mirror the right and bottom anchor radio buttons; false means left and
        /// top.
        /// </summary>
        public bool _f518_;
        public bool _f519_;
        /// <summary>
        /// _f0_, _f1_ and rotation are the x scale, y scale and rotation loaded by _f72_. Apply
        /// parses the text boxes and does not read these fields.
        /// </summary>
        public double _f0_ = 1.0;
        public double _f1_ = 1.0;
        public double rotation = 0.0;

        string lang;
        bool error = false;

        /// <summary>
        /// Pages taken out of tabControl by HideTabPage, kept so they can be disposed on close.
        /// </summary>
        private List<TabPage> hiddenPages = new List<TabPage>();

        /// <summary>
        /// Passed to the preview as the repeat-header flag. This class never changes it from true.
        /// </summary>
        public bool _f1b2d_ = true;

        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl;
        private TabPage tabPageTableAppearance;
        private GroupBox groupBoxColumnHeader;
        private LineCtrls._c200_ colorComboHeader;
        private Label labelBackgroundColor;
        private GroupBox groupBoxPageHeader;
        public CheckBox _f1b65_;
        public TextBox _f1b64_;
        private PictureBox PreviewBox;
        private Button buttonColor;
        private CheckBox checkBoxRepeatHeader;
        private GroupBox groupBoxLattice;
        private CheckBox checkBoxDrawLattice;
        private Label label3;
        private LineCtrls._c200_ colorComboLattice;
        private GroupBox groupBox1;
        private Label labelPercentCell;
        private Label labelPercentLine;
        private Label label1;
        private TextBox textBoxLineSpacing;
        private Label label2;
        private TextBox textBoxCellSpacing;
        private Button buttonFont;
        private TabPage tabPageDrawing;
        private Button buttonReset;
        private GroupBox groupBoxAnchor;
        private GroupBox groupBoxVertical;
        private RadioButton radioButtonTop;
        private RadioButton radioButtonBottom;
        private GroupBox groupBoxHorizontal;
        private RadioButton radioButtonRight;
        private RadioButton radioButtonLeft;
        private GroupBox groupBoxScale;
        private Label labelY;
        private Label labelX;
        private TextBox textBoxScaleX;
        private TextBox textBoxScaleY;
        private Label labelDegrees;
        private Label labelRotation;
        private TextBox textBoxRotation;
        private ComboBox comboBoxReference;
        private Label labelReference;
        private TabPage tabPageAppearance;
        public Button _f29_;
        public Button ButtonApply;
        public Button ButtonCancel;
        public Button ButtonOK;
        private FontDialog fontDialog;
        private ColorDialog colorDialog;
        private Button buttonProperties;
        private ComboBox comboBoxLayer;
        private Label labelLayer;
        private TabPage tabPageCircuits;
        private CheckedListBox checkedListBoxCircuits;
        public RadioButton _f1b53_;
        public RadioButton _f1b55_;
        public RadioButton _f1b54_;
        private CheckBox checkBoxLinesPerPage;
        private NumericUpDown numericUpDownLinesPerPage;
        private Button buttonExport;
        private CheckBox checkBoxCompactLayout;

        /// <summary>
        /// Builds the controls, registers the form in mainWindow._f10f1_ (undone in
        /// Form_FormClosed) and picks the title from the kind of table the component holds. If the
        /// lookup returns null, the first member access throws and the empty catch leaves the
        /// designer title.
        /// </summary>
        public _cda_(_c86_ parent_wnd, FTCircuit ref_circ, long id, _c22_._f82d_ selected_tab = _c22_._f82d_._e48_)
        {
            InitializeComponent();
            // Stays hidden until Form_Load finds table text to export.
            buttonExport.Visible = false;

            FTComponent comp = ref_circ._f3e2_(id);

            mainWindow = parent_wnd;
            circ = ref_circ;
            // Project that owns the circuit, as returned by mainWindow._f7d6_. It can be null, and
            // both the circuit list code and Apply check for that.
            prj = mainWindow._f7d6_(circ);

            mainWindow._f10f1_.Add(this);

            componentId = id;
            selectedTab = selected_tab;

            try
            {
                // The cable map is tested first here. The two ConnectionList branches differ only
                // by which flag on text_box is set. A connection list with neither flag, like a
                // terminal assignment diagram, keeps the designer title.
                if (comp.GraphProps.text_box.CableMap != null)
                {
                    Text = "~MenuItemDrawElectricCableMap";
                    labelReference.Text = "~TabElectricCable";
                }
                else if (comp.GraphProps.text_box.CableList != null)
                    Text = "~MenuItemDrawElectricCableList";
                else if (comp.GraphProps.text_box.ConnectionList != null && comp.GraphProps.text_box._f2795_)
                {
                    Text = "~MenuItemDrawPneumaticTubeList";
                    // Compact layout is offered only for the tube list and the terminal assignment
                    // diagram, and it is ticked when a template is already stored. When this turns
                    // the box on, checkBoxCompactLayout_CheckedChanged runs and sets the template
                    // field to match.
                    checkBoxCompactLayout.Visible = true;
                    checkBoxCompactLayout.Checked = (comp.GraphProps.text_box.ConnectionList.template != null);
                }
                else if (comp.GraphProps.text_box.ConnectionList != null && comp.GraphProps.text_box._f2796_)
                    Text = "~MenuItemDrawElectricWiringList";
                else if (comp.GraphProps.text_box.TerminalAssignmentDiagram != null)
                {
                    checkBoxCompactLayout.Visible = true;
                    checkBoxCompactLayout.Checked = (comp.GraphProps.text_box.TerminalAssignmentDiagram.template != null);
                }
            }
            catch
            {
            }
            SharedResources.TranslateControls(this);
            // Form_HelpButtonClicked cancels the default help request and uses the same topic
            // choice as the Help button.
            SharedResources.ReplaceHelpButton(this, _f29_, Form_HelpButtonClicked);
        }

        /// <summary>
        /// Chooses which controls and tabs are shown for the component's kind. The values
        /// themselves are loaded later by _f72_ from Form_Activated.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }

            // Export is offered only when both the ~TableHeader and ~TableRows attributes are
            // non-empty; these are the two attributes that ExportTable writes.
            string text = comp.GetAttributeValue("~TableHeader");
            string text2 = comp.GetAttributeValue("~TableRows");
            if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(text2))
                buttonExport.Visible = true;

            // Both colour combos receive _f953_, the lockUpdate setter, as their _f39ed_ callback.
            colorComboHeader._f39ed_ = _f953_;
            colorComboLattice._f39ed_ = _f953_;

            // The appearance tab is always hidden. Cable lists and connection lists pick their
            // circuits on the circuits tab, so the reference combo and its Properties button are
            // hidden for them. Every other kind loses the circuits tab instead.
            HideTabPage(tabPageAppearance);
            if (comp.GraphProps.text_box.CableList != null)
            {
                labelReference.Visible = false;
                comboBoxReference.Visible = false;
                buttonProperties.Visible = false;
            }
            else if (comp.GraphProps.text_box.ConnectionList != null)
            {
                labelReference.Visible = false;
                comboBoxReference.Visible = false;
                buttonProperties.Visible = false;
            }
            else
                HideTabPage(tabPageCircuits);

            try
            {
                // A request for the table appearance tab is ignored when that page is not on the
                // tab control. Any exception here is swallowed so the form still opens.
                if (selectedTab == _c22_._f82d_._e52_)
                {
                    if (tabControl.TabPages.Contains(tabPageTableAppearance))
                        tabControl.SelectedTab = tabPageTableAppearance;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the reference combo with the names from FTCircuit._f2070_ and selects the stored
        /// terminal strip ID. The returned index is used directly as the selection, so a
        /// non-negative value must index into str_list. Example with three names: if the stored ID
        /// is not among them, it is appended as item 3 and selected, so the stored reference is
        /// still shown. If the stored ID is empty, item 0 is selected.
        /// </summary>
        private void PopulateTerminalStripList()
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }

            comboBoxReference.SuspendLayout();
            comboBoxReference.Items.Clear();

            string terminal_strip_id_str = "";
            if (comp.GraphProps.text_box.TerminalAssignmentDiagram._f65b_ != null)
                terminal_strip_id_str = comp.GraphProps.text_box.TerminalAssignmentDiagram._f65b_;

            List<string> str_list = new List<string>();

            int found_index = FTCircuit._f2070_(prj, circ, terminal_strip_id_str, -1, str_list);
            foreach (string s in str_list)
                comboBoxReference.Items.Add(s);

            if (found_index >= 0)
                comboBoxReference.SelectedIndex = found_index;
            else if (!string.IsNullOrEmpty(terminal_strip_id_str))
                comboBoxReference.SelectedIndex = comboBoxReference.Items.Add(terminal_strip_id_str);
            else if (comboBoxReference.Items.Count > 0)
                comboBoxReference.SelectedIndex = 0;

            // Properties needs a name to look up, so an empty combo leaves the button disabled.
            buttonProperties.Enabled = !string.IsNullOrEmpty(comboBoxReference.Text);

            comboBoxReference.ResumeLayout();
        }

        /// <summary>
        /// Uses the same selection rules as PopulateTerminalStripList, but the names come from
        /// FTCircuit._f2073_ and the stored value is the cable map's _f20b0_ text.
        /// </summary>
        private void PopulateCableList()
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }

            comboBoxReference.SuspendLayout();
            comboBoxReference.Items.Clear();

            string text_str = "";
            if (comp.GraphProps.text_box.CableMap._f20b0_ != null)
                text_str = comp.GraphProps.text_box.CableMap._f20b0_;

            List<string> str_list = new List<string>();

            int found_index = FTCircuit._f2073_(prj, circ, text_str, str_list);
            foreach (string s in str_list)
                comboBoxReference.Items.Add(s);

            if (found_index >= 0)
                comboBoxReference.SelectedIndex = found_index;
            else if (!string.IsNullOrEmpty(text_str))
                comboBoxReference.SelectedIndex = comboBoxReference.Items.Add(text_str);
            else if (comboBoxReference.Items.Count > 0)
                comboBoxReference.SelectedIndex = 0;

            buttonProperties.Enabled = !string.IsNullOrEmpty(comboBoxReference.Text);
            comboBoxReference.ResumeLayout();
        }

        /// <summary>
        /// Lists layers 1 to 255 as the number followed by the description, so index i holds layer
        /// i+1. Missing entries in circ.Layers are created here, which means opening the form fills
        /// every slot from 1 to 255.
        /// </summary>
        void PopulateLayerList(FTComponent c)
        {
            comboBoxLayer.SuspendLayout();
            comboBoxLayer.Items.Clear();

            for (int layer = 1; layer < 256; layer++)
            {
                if (circ.Layers[layer] == null)
                    circ.Layers[layer] = new FTCircuit._cf0_();

                // A null description shows only the number, e.g. "7 ".
                string s = (circ.Layers[layer].description != null) ? circ.Layers[layer].description : "";
                comboBoxLayer.Items.Add(layer.ToString() + " " + s);
            }
            // Values below 0 or above 255 fall back to layer 1, which is index 0. Layer 0 passes
            // the check and gives index -1, leaving no selection; Apply then stores -1 + 1 = 0.
            int selected_layer = c.GraphProps.layer;
            if (selected_layer < 0 || selected_layer > 255)
                selected_layer = 1;

            comboBoxLayer.SelectedIndex = selected_layer - 1;
            comboBoxLayer.ResumeLayout();
        }

        /// <summary>
        /// Shows the cable list's include mode and the candidate circuits. _ea1_ ticks "all project
        /// files", _ea2_ ticks "selected files" and _ea0_ ticks "this circuit only". Each project
        /// circuit whose _f2020_ is false is listed. It is ticked when all files are included or
        /// when _f20b8_ reports it as included.
        /// </summary>
        private void PopulateCircuitList(FTCircuit._cfd_ CD, FTProject prj)
        {
            if (CD != null)
            {
                checkedListBoxCircuits.SuspendLayout();

                checkedListBoxCircuits.Items.Clear();
                // Setting these raises radioButtonInclude_CheckedChanged. The list is empty at
                // this point, so the handler changes only the list's Enabled state.
                _f1b54_.Checked = CD._f20eb_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_;
                _f1b55_.Checked = CD._f20eb_._f20b3_ == FTCircuit._cf9_._f20b2_._ea2_;
                _f1b53_.Checked = CD._f20eb_._f20b3_ == FTCircuit._cf9_._f20b2_._ea0_;

                if (prj != null && prj._f32a9_ != null)
                {
                    foreach (FTCircuit cir in prj._f32a9_)
                        if (!cir._f2020_)
                            checkedListBoxCircuits.Items.Add(cir, _f1b54_.Checked || CD._f20eb_._f20b8_(cir, prj));
                }
                else
                {
                    // Without a project only the current circuit can be used, so that option is
                    // forced and the other two are disabled.
                    _f1b53_.Checked = true;
                    _f1b54_.Enabled = _f1b55_.Enabled = false;
                }
                // Items can be ticked only in selected-files mode.
                checkedListBoxCircuits.Enabled = _f1b55_.Checked;
                checkedListBoxCircuits.ResumeLayout();
            }
        }

        /// <summary>
        /// Same as the cable list overload, but the mode and the inclusion test come from the
        /// connection list's _f20ec_.
        /// </summary>
        private void PopulateCircuitList(FTCircuit._cfe_ TD, FTProject prj)
        {
            if (TD != null)
            {
                checkedListBoxCircuits.SuspendLayout();

                checkedListBoxCircuits.Items.Clear();
                _f1b54_.Checked = TD._f20ec_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_;
                _f1b55_.Checked = TD._f20ec_._f20b3_ == FTCircuit._cf9_._f20b2_._ea2_;
                _f1b53_.Checked = TD._f20ec_._f20b3_ == FTCircuit._cf9_._f20b2_._ea0_;

                if (prj != null && prj._f32a9_ != null)
                {
                    foreach (FTCircuit cir in prj._f32a9_)
                        if (!cir._f2020_)
                            checkedListBoxCircuits.Items.Add(cir, _f1b54_.Checked || TD._f20ec_._f20b8_(cir, prj));
                }
                else
                {
                    _f1b53_.Checked = true;
                    _f1b54_.Enabled = _f1b55_.Enabled = false;
                }
                checkedListBoxCircuits.Enabled = _f1b55_.Checked;
                checkedListBoxCircuits.ResumeLayout();
            }

        }
        /// <summary>
        /// Reloads the form from the stored component. It runs on each activation unless lockUpdate
        /// is set, and again at the end of Apply. The work sits between circ._f216f_ and
        /// circ._f2171_: it fills the layer list and the reference or circuit list, copies the
        /// kind's appearance settings into the form fields, fills the controls from those fields
        /// and redraws the preview.
        /// </summary>
        public void _f72_()
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            circ._f216f_();

            FTCircuit._f744_(circ, prj, mainWindow._f809_);

            SuspendLayout();

            PopulateLayerList(comp);

            if (comp.GraphProps.text_box.TerminalAssignmentDiagram != null)
            {
                PopulateTerminalStripList();
                font_name = comp.GraphProps.text_box.TerminalAssignmentDiagram.font_name;
                _fadf_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._fadf_;
                _fae0_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._fae0_;
                _fae1_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._fae1_;
                _f1b29_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b29_;
                _f1b2a_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2a_;
                _f1b2b_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2b_;
                header_bg_color = comp.GraphProps.text_box.TerminalAssignmentDiagram.header_bg_color;
                _f518_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._f518_;
                _f519_ = comp.GraphProps.text_box.TerminalAssignmentDiagram._f519_;

                // Moves the lines-per-page pair from the right column to the left edge of the
                // repeat-header checkbox while keeping the gap between them. With the designer
                // positions 290, 461 and 17, dx = 273, so the checkbox goes to 17 and the number
                // box to 188. On later calls dx is 0, so repeated reloads do not shift them
                // further.
                int dx = checkBoxLinesPerPage.Left - checkBoxRepeatHeader.Left;
                checkBoxLinesPerPage.Left = checkBoxRepeatHeader.Left;
                numericUpDownLinesPerPage.Left -= dx;
                // The stored count must lie within the number box's range of 0 to 10000, or the
                // Value assignment throws. When the value changes,
                // numericUpDownLinesPerPage_ValueChanged already ticks the checkbox for counts
                // above 0.
                numericUpDownLinesPerPage.Value = (decimal)comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_;
                if (comp.GraphProps.text_box.TerminalAssignmentDiagram._f1b2f_ > 0)
                    checkBoxLinesPerPage.Checked = true;
                numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
            }
            else if (comp.GraphProps.text_box.CableMap != null)
            {
                PopulateCableList();
                font_name = comp.GraphProps.text_box.CableMap.font_name;
                _fadf_ = comp.GraphProps.text_box.CableMap._fadf_;
                _fae0_ = comp.GraphProps.text_box.CableMap._fae0_;
                _fae1_ = comp.GraphProps.text_box.CableMap._fae1_;
                _f1b29_ = comp.GraphProps.text_box.CableMap._f1b29_;
                _f1b2a_ = comp.GraphProps.text_box.CableMap._f1b2a_;
                _f1b2b_ = comp.GraphProps.text_box.CableMap._f1b2b_;
                header_bg_color = comp.GraphProps.text_box.CableMap.header_bg_color;
                _f518_ = comp.GraphProps.text_box.CableMap._f518_;
                _f519_ = comp.GraphProps.text_box.CableMap._f519_;

                int dx = checkBoxLinesPerPage.Left - checkBoxRepeatHeader.Left;
                checkBoxLinesPerPage.Left = checkBoxRepeatHeader.Left;
                numericUpDownLinesPerPage.Left -= dx;
                numericUpDownLinesPerPage.Value = (decimal)comp.GraphProps.text_box.CableMap._f1b2f_;
                if (comp.GraphProps.text_box.CableMap._f1b2f_ > 0)
                    checkBoxLinesPerPage.Checked = true;
                numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
            }
            else if (comp.GraphProps.text_box.CableList != null)
            {
                // Cable lists and connection lists have no reference combo; their circuit
                // selection is shown on the circuits tab instead.
                PopulateCircuitList(comp.GraphProps.text_box.CableList, prj);

                font_name = comp.GraphProps.text_box.CableList.font_name;
                _fadf_ = comp.GraphProps.text_box.CableList._fadf_;
                _fae0_ = comp.GraphProps.text_box.CableList._fae0_;
                _fae1_ = comp.GraphProps.text_box.CableList._fae1_;
                _f1b29_ = comp.GraphProps.text_box.CableList._f1b29_;
                _f1b2a_ = comp.GraphProps.text_box.CableList._f1b2a_;
                _f1b2b_ = comp.GraphProps.text_box.CableList._f1b2b_;
                header_bg_color = comp.GraphProps.text_box.CableList.header_bg_color;
                _f518_ = comp.GraphProps.text_box.CableList._f518_;
                _f519_ = comp.GraphProps.text_box.CableList._f519_;

                int dx = checkBoxLinesPerPage.Left - checkBoxRepeatHeader.Left;
                checkBoxLinesPerPage.Left = checkBoxRepeatHeader.Left;
                numericUpDownLinesPerPage.Left -= dx;
                numericUpDownLinesPerPage.Value = (decimal)comp.GraphProps.text_box.CableList._f1b2f_;
                if (comp.GraphProps.text_box.CableList._f1b2f_ > 0)
                    checkBoxLinesPerPage.Checked = true;
                numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
            }
            else if (comp.GraphProps.text_box.ConnectionList != null)
            {
                PopulateCircuitList(comp.GraphProps.text_box.ConnectionList, prj);

                font_name = comp.GraphProps.text_box.ConnectionList.font_name;
                _fadf_ = comp.GraphProps.text_box.ConnectionList._fadf_;
                _fae0_ = comp.GraphProps.text_box.ConnectionList._fae0_;
                _fae1_ = comp.GraphProps.text_box.ConnectionList._fae1_;
                _f1b29_ = comp.GraphProps.text_box.ConnectionList._f1b29_;
                _f1b2a_ = comp.GraphProps.text_box.ConnectionList._f1b2a_;
                _f1b2b_ = comp.GraphProps.text_box.ConnectionList._f1b2b_;
                header_bg_color = comp.GraphProps.text_box.ConnectionList.header_bg_color;
                _f518_ = comp.GraphProps.text_box.ConnectionList._f518_;
                _f519_ = comp.GraphProps.text_box.ConnectionList._f519_;

                int dx = checkBoxLinesPerPage.Left - checkBoxRepeatHeader.Left;
                checkBoxLinesPerPage.Left = checkBoxRepeatHeader.Left;
                numericUpDownLinesPerPage.Left -= dx;
                numericUpDownLinesPerPage.Value = (decimal)comp.GraphProps.text_box.ConnectionList._f1b2f_;
                if (comp.GraphProps.text_box.ConnectionList._f1b2f_ > 0)
                    checkBoxLinesPerPage.Checked = true;
                numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
            }

            // The lines-per-page controls are shown for any of the four kinds and stay hidden for
            // any other component.
            checkBoxLinesPerPage.Visible = numericUpDownLinesPerPage.Visible =
                comp.GraphProps.text_box.CableList != null ||
                comp.GraphProps.text_box.ConnectionList != null ||
                comp.GraphProps.text_box.TerminalAssignmentDiagram != null ||
                comp.GraphProps.text_box.CableMap != null;

            // SharedResources._f25d3_ builds the font dialog's starting font from the stored name,
            // size and style.
            fontDialog.Font = SharedResources._f25d3_(null, font_name, _fadf_, _fae0_);
            colorDialog.Color = _fae1_;

            // Factors are shown as whole percentages, truncated: 1.0 shows "100" and 0.155 shows
            // "15". Setting Text raises the TextChanged handlers, which parse the value back into
            // the fields and redraw the preview.
            textBoxLineSpacing.Text = string.Format("{0:D}", (int)(_f1b29_ * 100));
            textBoxCellSpacing.Text = string.Format("{0:D}", (int)(_f1b2a_ * 100));

            // A transparent stored lattice colour leaves the checkbox and the combo colour as they
            // are. Any other colour ticks the box and shows that colour.
            if (_f1b2b_ != Color.Transparent)
            {
                checkBoxDrawLattice.Checked = true;
                colorComboLattice.color = _f1b2b_;
            }
            colorComboLattice.Enabled = checkBoxDrawLattice.Checked;
            // _f1b43_ and _fae5_ are registered as _f39ec_ on the lattice and header combos; each
            // stores its colour and redraws the preview.
            colorComboLattice._f39ec_ = _f1b43_;

            colorComboHeader.color = header_bg_color;
            colorComboHeader._f39ec_ = _fae5_;

            _f0_ = comp.GraphProps._f0_;
            _f1_ = comp.GraphProps._f1_;
            rotation = comp.GraphProps.rotation;

            // The page header group and the repeat-header option are not offered in this form.
            groupBoxPageHeader.Visible = false;
            checkBoxRepeatHeader.Visible = false;

            // The stored flags select the anchor: _f518_ true means right and _f519_ true means
            // bottom.
            radioButtonLeft.Checked = !_f518_;
            radioButtonRight.Checked = _f518_;
            radioButtonTop.Checked = !_f519_;
            radioButtonBottom.Checked = _f519_;

            // Formatted with en-US so that Apply can parse the text back after mapping commas to
            // dots; for example, 1.5 shows "1.5".
            textBoxScaleX.Text = string.Format(_f3a_, "{0:G}", _f0_);
            textBoxScaleY.Text = string.Format(_f3a_, "{0:G}", _f1_);
            textBoxRotation.Text = string.Format(_f3a_, "{0:G}", rotation);

            ResumeLayout(false);
            PerformLayout();

            // Matches the circ._f216f_ call at the start of this method, then draws the preview
            // with the loaded values.
            circ._f2171_();
            UpdatePreview(comp);
        }

        /// <summary>
        /// Renders the table as it would look with the form's pending values, without changing the
        /// component. A clone receives those values and is placed at the origin, unrotated and at
        /// scale 1, in a new FTCircuit. It is passed through FTCircuit._f2247_ with the real circ
        /// and prj and drawn into a bitmap the size of PreviewBox. The previous bitmap is disposed
        /// first. Exceptions are caught, so a failed render shows no message.
        /// </summary>
        private void UpdatePreview(FTComponent comp)
        {
            using (Graphics gr = PreviewBox.CreateGraphics())
            {
                try
                {
                    Bitmap bmap = (Bitmap)PreviewBox.Image;
                    if (bmap != null)
                        bmap.Dispose();

                    bmap = new Bitmap(PreviewBox.ClientRectangle.Width,
                                        PreviewBox.ClientRectangle.Height);

                    using (Graphics bmap_gr = Graphics.FromImage(bmap))
                    {
                        bmap_gr.Clear(Color.FromKnownColor(KnownColor.Window));
                        FTCircuit preview = new FTCircuit(mainWindow._f809_);
                        FTComponent c = comp.Clone(true, true, true);

                        if (c.GraphProps.text_box.TerminalAssignmentDiagram != null)
                        {
                            FTCircuit._cf7_ tad = c.GraphProps.text_box.TerminalAssignmentDiagram;
                            tad.font_name = font_name;
                            tad._fadf_ = _fadf_;
                            tad._fae0_ = _fae0_;
                            tad._fae1_ = _fae1_;
                            tad._f1b29_ = _f1b29_;
                            tad._f1b2a_ = _f1b2a_;
                            // The lattice checkbox is read directly. An unticked box previews with
                            // no lattice, while _f1b2b_ keeps the chosen colour for when the box
                            // is ticked again.
                            tad._f1b2b_ = checkBoxDrawLattice.Checked ? _f1b2b_ : Color.Transparent;
                            tad.header_bg_color = header_bg_color;
                            tad._f1b2d_ = _f1b2d_;
                            // Only the terminal assignment diagram and the connection list take
                            // the compact layout template.
                            tad.template = template;
                        }
                        else if (c.GraphProps.text_box.CableMap != null)
                        {
                            FTCircuit._cf8_ cm = c.GraphProps.text_box.CableMap;
                            cm.font_name = font_name;
                            cm._fadf_ = _fadf_;
                            cm._fae0_ = _fae0_;
                            cm._fae1_ = _fae1_;
                            cm._f1b29_ = _f1b29_;
                            cm._f1b2a_ = _f1b2a_;
                            cm._f1b2b_ = checkBoxDrawLattice.Checked ? _f1b2b_ : Color.Transparent;
                            cm.header_bg_color = header_bg_color;
                            cm._f1b2d_ = _f1b2d_;
                        }
                        else if (c.GraphProps.text_box.CableList != null)
                        {
                            FTCircuit._cfd_ cl = c.GraphProps.text_box.CableList;

                            cl.font_name = font_name;
                            cl._fadf_ = _fadf_;
                            cl._fae0_ = _fae0_;
                            cl._fae1_ = _fae1_;
                            cl._f1b29_ = _f1b29_;
                            cl._f1b2a_ = _f1b2a_;
                            cl._f1b2b_ = checkBoxDrawLattice.Checked ? _f1b2b_ : Color.Transparent;
                            cl.header_bg_color = header_bg_color;
                            cl._f1b2d_ = _f1b2d_;
                        }
                        else if (c.GraphProps.text_box.ConnectionList != null)
                        {
                            FTCircuit._cfe_ cl = c.GraphProps.text_box.ConnectionList;

                            cl.font_name = font_name;
                            cl._fadf_ = _fadf_;
                            cl._fae0_ = _fae0_;
                            cl._fae1_ = _fae1_;
                            cl._f1b29_ = _f1b29_;
                            cl._f1b2a_ = _f1b2a_;
                            cl._f1b2b_ = checkBoxDrawLattice.Checked ? _f1b2b_ : Color.Transparent;
                            cl.header_bg_color = header_bg_color;
                            cl._f1b2d_ = _f1b2d_;
                            cl.template = template;
                        }
                        // Position, rotation and scale are reset so the table is drawn at the
                        // bitmap's top-left corner at its own size, wherever it sits in the
                        // drawing.
                        c.GraphProps.origin = new PointD(0.0, 0.0);
                        c.GraphProps.rotation = 0.0;
                        c.GraphProps._f0_ = c.GraphProps._f1_ = 1.0;
                        preview.Components.Add(c);

                        bool changed;

                        // The real circuit and project go to _f2247_ together with the preview's
                        // component list, and its result replaces that list before drawing.
                        preview.Components = FTCircuit._f2247_(preview.Components, circ, prj, out changed, null, null, mainWindow._f11e2_._f1199_, null);

                        preview._f21f4_(bmap_gr, -1, new _s19_(0.0, 0.0), 1.0, false, true, null);
                    }

                    PreviewBox.Image = bmap;
                }
                catch { }
            }
        }


        /// <summary>
        /// Runs each time the form gets focus, including when the font and colour dialogs close. OK
        /// and Apply are disabled when there is no circuit or circ._f203a_ is not None. Otherwise
        /// the form reloads from the component unless lockUpdate is set, the component is selected
        /// and all views of the circuit are redrawn.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            if (circ == null || circ._f203a_ != FTCircuit._f2039_.None)
            {
                ButtonApply.Enabled = ButtonOK.Enabled = false;
                return;
            }

            ButtonApply.Enabled = ButtonOK.Enabled = true;

            try
            {
                FTComponent comp = circ._f3e2_(componentId);
                if (comp == null)
                {
                    Close();
                    return;
                }
                SharedResources.TranslateControls(this);
                if (!lockUpdate)
                    _f72_();

                circ._f3fb_();

                comp.SelectObject();
                mainWindow.InvalidateAllViews(circ, true);
            }
            catch { }
        }

        /// <summary>
        /// OK runs Apply, returns focus to the main window and closes the form.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            buttonApply_Click(sender, e);

            mainWindow.Activate();
            Close();
        }

        /// <summary>
        /// Writes the controls back into the stored component. It marks the circuit and component
        /// as changed, stores the layer, updates the settings object of the first kind present, and
        /// stores scale and rotation. It then reloads the form with _f72_, so every control shows
        /// what was actually stored and any rejected entry returns to its stored value.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            circ._f216f_();
            circ.SetChangedFlag();
            circ._f21d5_(true);
            comp.changed = true;
            // Combo index i is layer i+1, matching PopulateLayerList.
            int selected_layer = comboBoxLayer.SelectedIndex + 1;
            comp.GraphProps.layer = selected_layer;

            if (comp.GraphProps.text_box.TerminalAssignmentDiagram != null)
            {
                FTCircuit._cf7_ tad = comp.GraphProps.text_box.TerminalAssignmentDiagram;

                tad.template = template;
                // The terminal strip is looked up again only when the name changed. Its ID is
                // stored, or -1 when mainWindow._f159e_ returns null or leaves cir null.
                if (tad._f65b_ != comboBoxReference.Text)
                {
                    tad._f65b_ = comboBoxReference.Text;

                    FTCircuit cir = circ;
                    FTComponent term_strip = mainWindow._f159e_(tad._f65b_, ref cir);
                    if (term_strip != null && cir != null)
                        tad._f20af_ = term_strip.ID;
                    else
                        tad._f20af_ = -1;
                }
                tad.font_name = font_name;
                tad._fae0_ = _fae0_;
                tad._fadf_ = _fadf_;
                tad._fae1_ = _fae1_;
                try
                {
                    // The percentage becomes a factor and is kept only when its magnitude is below
                    // 10, that is, below 1000 percent: "150" stores 1.5, while "1000" keeps the
                    // old value. These boxes parse with the current culture, unlike the scale
                    // boxes. Both values share one try, so a failure on the line spacing also
                    // skips the cell spacing.
                    double spacing = double.Parse(textBoxLineSpacing.Text) / 100.0;
                    if (Math.Abs(spacing) < 10.0)
                        tad._f1b29_ = spacing;
                    double cell_spacing = double.Parse(textBoxCellSpacing.Text) / 100.0;
                    if (Math.Abs(cell_spacing) < 10.0)
                        tad._f1b2a_ = cell_spacing;
                }
                catch { }

                // An unticked lattice box is stored as Color.Transparent, which _f72_ reads back
                // as unticked.
                if (checkBoxDrawLattice.Checked)
                    tad._f1b2b_ = colorComboLattice.color;
                else
                    tad._f1b2b_ = Color.Transparent;

                tad.header_bg_color = colorComboHeader.color;
                tad._f1b2d_ = checkBoxRepeatHeader.Checked;

                try
                {
                    tad._f518_ = radioButtonRight.Checked;
                    tad._f519_ = radioButtonBottom.Checked;
                }
                catch { }

                try
                {
                    // An unticked lines-per-page box stores 0, and _f72_ ticks the box again only
                    // for counts above 0.
                    if (checkBoxLinesPerPage.Checked)
                        tad._f1b2f_ = (int)numericUpDownLinesPerPage.Value;
                    else
                        tad._f1b2f_ = 0;
                }
                catch { }
            }
            else if (comp.GraphProps.text_box.CableMap != null)
            {
                FTCircuit._cf8_ cm = comp.GraphProps.text_box.CableMap;

                // As in the terminal strip case, the cable is resolved through mainWindow._f159f_
                // only when the text changed, storing its ID or -1.
                if (cm._f20b0_ != comboBoxReference.Text)
                {
                    cm._f20b0_ = comboBoxReference.Text;
                    FTCircuit cir = circ;

                    FTComponent elt_cable = mainWindow._f159f_(cm._f20b0_, ref cir);
                    if (elt_cable != null && cir != null)
                        cm._f20b1_ = elt_cable.ID;
                    else
                        cm._f20b1_ = -1;
                }
                cm.font_name = font_name;
                cm._fae0_ = _fae0_;
                cm._fadf_ = _fadf_;
                cm._fae1_ = _fae1_;
                try
                {
                    double spacing = double.Parse(textBoxLineSpacing.Text) / 100.0;
                    if (Math.Abs(spacing) < 10.0)
                        cm._f1b29_ = spacing;
                    double cell_spacing = double.Parse(textBoxCellSpacing.Text) / 100.0;
                    if (Math.Abs(cell_spacing) < 10.0)
                        cm._f1b2a_ = cell_spacing;
                }
                catch { }

                if (checkBoxDrawLattice.Checked)
                    cm._f1b2b_ = colorComboLattice.color;
                else
                    cm._f1b2b_ = Color.Transparent;

                cm.header_bg_color = colorComboHeader.color;
                cm._f1b2d_ = checkBoxRepeatHeader.Checked;

                try
                {
                    cm._f518_ = radioButtonRight.Checked;
                    cm._f519_ = radioButtonBottom.Checked;
                }
                catch { }

                try
                {
                    if (checkBoxLinesPerPage.Checked)
                        cm._f1b2f_ = (int)numericUpDownLinesPerPage.Value;
                    else
                        cm._f1b2f_ = 0;
                }
                catch { }
            }
            else if (comp.GraphProps.text_box.CableList != null)
            {
                FTCircuit._cfd_ cl = comp.GraphProps.text_box.CableList;

                cl._f20eb_._f20b6_();

                // Radio precedence is all project files first, then this circuit only, and
                // otherwise selected files.
                if (_f1b54_.Checked)
                    cl._f20eb_._f20b3_ = FTCircuit._cf9_._f20b2_._ea1_;
                else if (_f1b53_.Checked)
                    cl._f20eb_._f20b3_ = FTCircuit._cf9_._f20b2_._ea0_;
                else
                    cl._f20eb_._f20b3_ = FTCircuit._cf9_._f20b2_._ea2_;

                // The ID list is rebuilt from the ticked circuits only in selected-files mode. For
                // example, ticking circuits with IDs 4 and 9 gives a list of 4 and 9.
                if (_f1b55_.Checked)
                {
                    _f1b26_ = new List<long>(checkedListBoxCircuits.CheckedItems.Count);
                    foreach (FTCircuit cir in checkedListBoxCircuits.CheckedItems)
                        _f1b26_.Add(cir.ID);
                }
                cl._f20eb_._f20b4_ = _f1b26_;

                cl.font_name = font_name;
                cl._fae0_ = _fae0_;
                cl._fadf_ = _fadf_;
                cl._fae1_ = _fae1_;
                try
                {
                    double spacing = double.Parse(textBoxLineSpacing.Text) / 100.0;
                    if (Math.Abs(spacing) < 10.0)
                        cl._f1b29_ = spacing;
                    double cell_spacing = double.Parse(textBoxCellSpacing.Text) / 100.0;
                    if (Math.Abs(cell_spacing) < 10.0)
                        cl._f1b2a_ = cell_spacing;
                }
                catch { }

                if (checkBoxDrawLattice.Checked)
                    cl._f1b2b_ = colorComboLattice.color;
                else
                    cl._f1b2b_ = Color.Transparent;

                cl.header_bg_color = colorComboHeader.color;
                cl._f1b2d_ = checkBoxRepeatHeader.Checked;

                try
                {
                    cl._f518_ = radioButtonRight.Checked;
                    cl._f519_ = radioButtonBottom.Checked;
                }
                catch { }

                try
                {
                    if (checkBoxLinesPerPage.Checked)
                        cl._f1b2f_ = (int)numericUpDownLinesPerPage.Value;
                    else
                        cl._f1b2f_ = 0;
                }
                catch { }
            }
            else if (comp.GraphProps.text_box.ConnectionList != null)
            {
                FTCircuit._cfe_ cl = comp.GraphProps.text_box.ConnectionList;

                // The connection list also takes the compact layout template. Otherwise it is
                // handled like the cable list, using _f20ec_.
                cl.template = template;

                cl._f20ec_._f20b6_();

                if (_f1b54_.Checked)
                    cl._f20ec_._f20b3_ = FTCircuit._cf9_._f20b2_._ea1_;
                else if (_f1b53_.Checked)
                    cl._f20ec_._f20b3_ = FTCircuit._cf9_._f20b2_._ea0_;
                else
                    cl._f20ec_._f20b3_ = FTCircuit._cf9_._f20b2_._ea2_;

                if (_f1b55_.Checked)
                {
                    _f1b26_ = new List<long>(checkedListBoxCircuits.CheckedItems.Count);
                    foreach (FTCircuit cir in checkedListBoxCircuits.CheckedItems)
                        _f1b26_.Add(cir.ID);
                }
                cl._f20ec_._f20b4_ = _f1b26_;

                cl.font_name = font_name;
                cl._fae0_ = _fae0_;
                cl._fadf_ = _fadf_;
                cl._fae1_ = _fae1_;
                try
                {
                    double spacing = double.Parse(textBoxLineSpacing.Text) / 100.0;
                    if (Math.Abs(spacing) < 10.0)
                        cl._f1b29_ = spacing;
                    double cell_spacing = double.Parse(textBoxCellSpacing.Text) / 100.0;
                    if (Math.Abs(cell_spacing) < 10.0)
                        cl._f1b2a_ = cell_spacing;
                }
                catch { }
                if (checkBoxDrawLattice.Checked)
                    cl._f1b2b_ = colorComboLattice.color;
                else
                    cl._f1b2b_ = Color.Transparent;

                cl.header_bg_color = colorComboHeader.color;
                cl._f1b2d_ = checkBoxRepeatHeader.Checked;

                try
                {
                    cl._f518_ = radioButtonRight.Checked;
                    cl._f519_ = radioButtonBottom.Checked;
                }
                catch { }

                try
                {
                    if (checkBoxLinesPerPage.Checked)
                        cl._f1b2f_ = (int)numericUpDownLinesPerPage.Value;
                    else
                        cl._f1b2f_ = 0;
                }
                catch { }
            }

            try
            {
                // Commas become dots before parsing with en-US, so "1,5" and "1.5" both give 1.5.
                // If one box fails to parse, that box and the ones after it keep their stored
                // values.
                comp.GraphProps._f0_ = double.Parse(textBoxScaleX.Text.Replace(',', '.'), _f3a_);
                comp.GraphProps._f1_ = double.Parse(textBoxScaleY.Text.Replace(',', '.'), _f3a_);
                comp.GraphProps.rotation = double.Parse(textBoxRotation.Text.Replace(',', '.'), _f3a_);
            }
            catch { }

            if (prj != null)
                prj.SetChangedFlag(circ);

            circ._f220a_("~ActionEditComponentProperties", true);

            circ._f21dc_();
            circ._f2171_();
            circ._f20a1_();

            // Reloads so that the controls match what was stored.
            _f72_();
        }

        /// <summary>
        /// Closing here keeps only what earlier Apply clicks stored; pending edits in the fields
        /// are dropped with the form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            mainWindow.Activate();
            Close();
        }

        /// <summary>
        /// Unregisters the form from the main window and disposes the pages hidden by HideTabPage.
        /// Pages still on the tab control are removed from the list first, because the form
        /// disposes those with its other controls.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainWindow._f10f1_.Remove(this);
            circ._f2160_();
            foreach (TabPage p in tabControl.TabPages)
            {
                if (hiddenPages.Contains(p))
                    hiddenPages.Remove(p);
            }
            foreach (TabPage p in hiddenPages)
                p.Dispose();
        }

        /// <summary>
        /// lockUpdate stays set while the font dialog is open, so the Form_Activated that follows
        /// does not reload the stored font over the one just picked. The chosen font reaches the
        /// component only on Apply.
        /// </summary>
        private void buttonFont_Click(object sender, EventArgs e)
        {
            lockUpdate = true;
            try
            {
                FTComponent comp = circ._f3e2_(componentId);
                if (comp == null)
                {
                    Close();
                    return;
                }
                if (fontDialog.ShowDialog(this) == DialogResult.OK)
                {
                    font_name = fontDialog.Font.Name;
                    _fadf_ = fontDialog.Font.Size;
                    _fae0_ = fontDialog.Font.Style;

                    UpdatePreview(comp);
                }
            }
            catch { }
            lockUpdate = false;
        }

        /// <summary>
        /// Same pattern as the font button, for the text colour _fae1_.
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            lockUpdate = true;
            try
            {
                FTComponent comp = circ._f3e2_(componentId);
                if (comp == null)
                {
                    Close();
                    return;
                }
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    _fae1_ = colorDialog.Color;

                    UpdatePreview(comp);
                }
            }
            catch { }
            lockUpdate = false;
        }

        /// <summary>
        /// Sets or clears lockUpdate for other controls; Form_Load hands it to both colour combos.
        /// </summary>
        public void _f953_(Boolean do_lock)
        {
            lockUpdate = do_lock;
        }

        /// <summary>
        /// Registered on the lattice colour combo in _f72_. It stores the colour and redraws the
        /// preview.
        /// </summary>
        public void _f1b43_(Color color)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            _f1b2b_ = color;
            UpdatePreview(comp);
        }

        /// <summary>
        /// Registered on the header colour combo. It works like _f1b43_, but for the header
        /// background.
        /// </summary>
        public void _fae5_(Color color)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            header_bg_color = color;
            UpdatePreview(comp);
        }

        /// <summary>
        /// Enables the colour combo with the checkbox and redraws the preview, because
        /// UpdatePreview reads the checkbox to choose between _f1b2b_ and Color.Transparent.
        /// </summary>
        private void checkBoxDrawLattice_CheckedChanged(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            colorComboLattice.Enabled = checkBoxDrawLattice.Checked;
            UpdatePreview(comp);
        }

        /// <summary>
        /// Sets the drawing tab back to scale 1, rotation 0 and left/top anchoring. Nothing is
        /// stored until Apply.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            textBoxScaleX.Text = "1";
            textBoxScaleY.Text = "1";
            textBoxRotation.Text = "0";
            radioButtonLeft.Checked = true;
            radioButtonTop.Checked = true;
        }

        /// <summary>
        /// Applies first so that the chosen reference is stored. It then finds the cable (for a
        /// cable map) or the terminal strip by the combo text and passes it, with its circuit, to
        /// mainWindow._f4ed_. The lookup takes cir by reference and can change it to another
        /// circuit.
        /// </summary>
        private void buttonProperties_Click(object sender, EventArgs e)
        {
            buttonApply_Click(sender, e);

            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }

            circ._f216f_();
            try
            {
                FTCircuit cir = circ;
                FTComponent o = null;

                if (comp.GraphProps.text_box.CableMap != null)
                    o = mainWindow._f159f_(comboBoxReference.Text, ref cir);
                else
                    o = mainWindow._f159e_(comboBoxReference.Text, ref cir);

                if (o != null && cir != null)
                    mainWindow._f4ed_(cir, o);
            }
            catch
            {
            }
            circ._f2171_();
        }

        /// <summary>
        /// Checks the line spacing as it is typed. A number below 1000 percent in magnitude updates
        /// _f1b29_ and restores the normal text colour; anything else turns the text red and keeps
        /// the previous factor. The preview is redrawn either way. Examples: "25" gives 0.25, "-50"
        /// gives -0.5, and "abc" stays red.
        /// </summary>
        private void textBoxLineSpacing_TextChanged(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            try
            {
                double f = double.Parse(textBoxLineSpacing.Text) / 100.0;
                if (Math.Abs(f) < 10.0)
                {
                    _f1b29_ = f;
                    textBoxLineSpacing.ForeColor = DefaultForeColor;
                }
                else
                    textBoxLineSpacing.ForeColor = Color.Red;
            }
            catch
            {
                textBoxLineSpacing.ForeColor = Color.Red;
            }

            UpdatePreview(comp);
        }

        /// <summary>
        /// Same check for the cell spacing, updating _f1b2a_.
        /// </summary>
        private void textBoxCellSpacing_TextChanged(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            try
            {
                double f = double.Parse(textBoxCellSpacing.Text) / 100.0;
                if (Math.Abs(f) < 10.0)
                {
                    _f1b2a_ = f;
                    textBoxCellSpacing.ForeColor = DefaultForeColor;
                }
                else
                    textBoxCellSpacing.ForeColor = Color.Red;
            }
            catch
            {
                textBoxCellSpacing.ForeColor = Color.Red;
            }

            UpdatePreview(comp);
        }

        /// <summary>
        /// Properties stays enabled only while a reference name is selected.
        /// </summary>
        private void comboBoxReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonProperties.Enabled = !string.IsNullOrEmpty(comboBoxReference.Text);
        }

        /// <summary>
        /// Shared by the three include radios, so it runs both for the button turned off and for
        /// the one turned on. Outside selected-files mode the list is locked, and every item is
        /// ticked for all project files or unticked for this circuit only, matching what that mode
        /// includes.
        /// </summary>
        private void radioButtonInclude_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBoxCircuits.Enabled = _f1b55_.Checked;

            if (_f1b55_.Checked == false)
            {
                bool check = _f1b54_.Checked;
                for (int i = 0; i < checkedListBoxCircuits.Items.Count; i++)
                    checkedListBoxCircuits.SetItemChecked(i, check);
            }
        }

        /// <summary>
        /// Chooses a help topic. The circuits tab takes priority over the component kind; after
        /// that the kinds are tested in the same order as _f72_. A connection list with neither
        /// flag set opens no help.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            FTComponent comp = circ._f3e2_(componentId);
            if (comp == null)
            {
                Close();
                return;
            }
            if (tabControl.SelectedTab == tabPageCircuits)
            {
                SharedResources.OpenHelp(this, "dialog-cable-list2");
            }
            else if (comp.GraphProps.text_box.TerminalAssignmentDiagram != null)
            {
                SharedResources.OpenHelp(this, "dialog-terminal-assignment-diagram");
            }
            else if (comp.GraphProps.text_box.CableMap != null)
            {
                SharedResources.OpenHelp(this, "dialog-cable-map");
            }
            else if (comp.GraphProps.text_box.CableList != null)
            {
                SharedResources.OpenHelp(this, "dialog-cable-list");
            }
            else if (comp.GraphProps.text_box.ConnectionList != null && comp.GraphProps.text_box._f2795_)
            {
                SharedResources.OpenHelp(this, "dialog-tube-list");
            }
            else if (comp.GraphProps.text_box.ConnectionList != null && comp.GraphProps.text_box._f2796_)
                SharedResources.OpenHelp(this, "dialog-wiring-list");
        }

        /// <summary>
        /// Setting Cancel stops the default help handling, and the Help button logic runs instead.
        /// </summary>
        private void Form_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new System.EventArgs());
        }

        /// <summary>
        /// The checkbox and the number box stay in step. Typing 0 unticks the box, which disables
        /// the number box; ticking the box again enables it at 0, and Apply then stores 0.
        /// </summary>
        private void checkBoxLinesPerPage_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
        }

        /// <summary>
        /// Only a count above 0 keeps the lines-per-page option ticked.
        /// </summary>
        private void numericUpDownLinesPerPage_ValueChanged(object sender, EventArgs e)
        {
            checkBoxLinesPerPage.Checked = numericUpDownLinesPerPage.Value > 0;
        }

        /// <summary>
        /// Writes the component's ~TableRows attribute, preceded by ~TableHeader when
        /// mainWindow._f11e2_._f11b5_ is set, to a text file. The file is chosen in a save dialog
        /// and written only after the dialog _ca7_ is also accepted. The file name defaults to the
        /// circuit's file name with a .txt extension, so "main.cir" gives "main.txt". Write errors
        /// are ignored.
        /// </summary>
        private void ExportTable(FTCircuit ref_circ)    // export table as text..
        {
            // call 'save as' dialog
            FTComponent table_output = circ._f3e2_(componentId);

            if (table_output == null)
            {
                Close();
                return;
            }

            if (ref_circ != null)
            {
                _c1eb_ circ_util = new _c1eb_(mainWindow._f809_);

                _c163_ save_as_dlg = new _c163_(circ_util._f2cd8_, true);
                save_as_dlg._f3134_.FileName = System.IO.Path.GetFileNameWithoutExtension(ref_circ.file_name) + ".txt";
                save_as_dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;

                save_as_dlg._f3134_.AddExtension = true;
                save_as_dlg._f3134_.Filter = SharedResources.TransProg("~FileTypeTextFiles") + " (*.txt;*.csv)|*.txt;*.csv|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

                DialogResult dr = save_as_dlg.ShowDialog(this.Parent);
                string file_name = save_as_dlg._f3134_.FileName;
                save_as_dlg.Dispose();

                // The form is brought to the front again after each dialog closes.
                BringToFront();

                if (dr == DialogResult.OK)
                {
                    _ca7_ dlg = new _ca7_(mainWindow._f11e2_);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // save file now...

                        try
                        {
                            List<string> lines_of_text = new List<string>();
                            string table_header = table_output.GetAttributeValue("~TableHeader");
                            string table_rows = table_output.GetAttributeValue("~TableRows");

                            if (mainWindow._f11e2_._f11b5_)
                                AppendTableLines(lines_of_text, table_header);

                            AppendTableLines(lines_of_text, table_rows);

                            // Each list entry becomes one line of the file.
                            File.WriteAllLines(file_name, lines_of_text.ToArray());
                        }
                        catch
                        { }
                    }
                }
                BringToFront();
            }
        }

        /// <summary>
        /// Turns tab-separated text into export lines. The text is split at '\n' with empty lines
        /// dropped, then each line is split at '\t'. Line-break characters left in a column become
        /// spaces. Each column is followed by the separator _f11b7_ and wrapped in double quotes
        /// when _f11b6_ is set. Example with quoting and ";": "A\tB\r\nC" gives "A";"B "; and "C";.
        /// A null text adds nothing.
        /// </summary>
        private void AppendTableLines(List<string> lines, string table)
        {
            if (table != null)
            {
                string[] rows = table.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string line in rows)
                {
                    string row = "";
                    string[] columns = line.Split(new char[] { '\t' });
                    foreach (string col in columns)
                    {
                        // After the split at '\n' only '\r' can remain in a column, but every
                        // line-break form is replaced.
                        string s = col.Replace("\r\n", " ");
                        s = s.Replace("\n\r", " ");
                        s = s.Replace("\n", " ");
                        s = s.Replace("\r", " ");

                        if (mainWindow._f11e2_._f11b6_)
                            row += "\"" + s + "\"" + mainWindow._f11e2_._f11b7_;
                        else
                            row += s + mainWindow._f11e2_._f11b7_;
                    }
                    lines.Add(row);
                }
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            ExportTable(this.circ);
        }

        /// <summary>
        /// Sets the template used by the preview. When ticked, terminal assignment diagrams use
        /// terminal-assignment-diagram-simple.xml and connection lists use tube-list-simple.xml;
        /// when unticked, the template is null. The choice is stored on Apply.
        /// </summary>
        private void checkBoxCompactLayout_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                FTComponent comp = circ._f3e2_(componentId);

                if (comp == null)
                {
                    Close();
                    return;
                }

                if (comp.GraphProps.text_box.TerminalAssignmentDiagram != null)
                {
                    if (checkBoxCompactLayout.Checked)
                        template = "terminal-assignment-diagram-simple.xml";
                    else
                        template = null;

                    UpdatePreview(comp);
                }

                if (comp.GraphProps.text_box.ConnectionList != null)
                {
                    if (checkBoxCompactLayout.Checked)
                        template = "tube-list-simple.xml";
                    else
                        template = null;

                    UpdatePreview(comp);
                }
            }
            catch { }
        }

        /// <summary>
        /// Disposes the component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control: the tab control with the circuits, table appearance,
        /// drawing and appearance pages, the reference and layer combos above it, and the OK,
        /// Cancel, Apply and Help buttons below it. It wires the event handlers, including one
        /// handler shared by the three include radios, and sets the lines-per-page maximum to
        /// 10000. The lines-per-page and compact layout controls start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_cda_));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageCircuits = new System.Windows.Forms.TabPage();
            this._f1b53_ = new System.Windows.Forms.RadioButton();
            this._f1b55_ = new System.Windows.Forms.RadioButton();
            this._f1b54_ = new System.Windows.Forms.RadioButton();
            this.checkedListBoxCircuits = new System.Windows.Forms.CheckedListBox();
            this.tabPageTableAppearance = new System.Windows.Forms.TabPage();
            this.checkBoxLinesPerPage = new System.Windows.Forms.CheckBox();
            this.numericUpDownLinesPerPage = new System.Windows.Forms.NumericUpDown();
            this.groupBoxColumnHeader = new System.Windows.Forms.GroupBox();
            this.colorComboHeader = new LineCtrls._c200_();
            this.labelBackgroundColor = new System.Windows.Forms.Label();
            this.groupBoxPageHeader = new System.Windows.Forms.GroupBox();
            this._f1b65_ = new System.Windows.Forms.CheckBox();
            this._f1b64_ = new System.Windows.Forms.TextBox();
            this.PreviewBox = new System.Windows.Forms.PictureBox();
            this.buttonColor = new System.Windows.Forms.Button();
            this.checkBoxRepeatHeader = new System.Windows.Forms.CheckBox();
            this.groupBoxLattice = new System.Windows.Forms.GroupBox();
            this.checkBoxDrawLattice = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.colorComboLattice = new LineCtrls._c200_();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelPercentCell = new System.Windows.Forms.Label();
            this.labelPercentLine = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxLineSpacing = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxCellSpacing = new System.Windows.Forms.TextBox();
            this.buttonFont = new System.Windows.Forms.Button();
            this.tabPageDrawing = new System.Windows.Forms.TabPage();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBoxAnchor = new System.Windows.Forms.GroupBox();
            this.groupBoxVertical = new System.Windows.Forms.GroupBox();
            this.radioButtonTop = new System.Windows.Forms.RadioButton();
            this.radioButtonBottom = new System.Windows.Forms.RadioButton();
            this.groupBoxHorizontal = new System.Windows.Forms.GroupBox();
            this.radioButtonRight = new System.Windows.Forms.RadioButton();
            this.radioButtonLeft = new System.Windows.Forms.RadioButton();
            this.groupBoxScale = new System.Windows.Forms.GroupBox();
            this.labelY = new System.Windows.Forms.Label();
            this.labelX = new System.Windows.Forms.Label();
            this.textBoxScaleX = new System.Windows.Forms.TextBox();
            this.textBoxScaleY = new System.Windows.Forms.TextBox();
            this.labelDegrees = new System.Windows.Forms.Label();
            this.labelRotation = new System.Windows.Forms.Label();
            this.textBoxRotation = new System.Windows.Forms.TextBox();
            this.tabPageAppearance = new System.Windows.Forms.TabPage();
            this.comboBoxReference = new System.Windows.Forms.ComboBox();
            this.labelReference = new System.Windows.Forms.Label();
            this._f29_ = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.buttonProperties = new System.Windows.Forms.Button();
            this.comboBoxLayer = new System.Windows.Forms.ComboBox();
            this.labelLayer = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.checkBoxCompactLayout = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabPageCircuits.SuspendLayout();
            this.tabPageTableAppearance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLinesPerPage)).BeginInit();
            this.groupBoxColumnHeader.SuspendLayout();
            this.groupBoxPageHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).BeginInit();
            this.groupBoxLattice.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageDrawing.SuspendLayout();
            this.groupBoxAnchor.SuspendLayout();
            this.groupBoxVertical.SuspendLayout();
            this.groupBoxHorizontal.SuspendLayout();
            this.groupBoxScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageCircuits);
            this.tabControl.Controls.Add(this.tabPageTableAppearance);
            this.tabControl.Controls.Add(this.tabPageDrawing);
            this.tabControl.Controls.Add(this.tabPageAppearance);
            this.tabControl.Location = new System.Drawing.Point(12, 68);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(586, 358);
            this.tabControl.TabIndex = 5;
            // 
            // tabPageCircuits
            // 
            this.tabPageCircuits.Controls.Add(this._f1b53_);
            this.tabPageCircuits.Controls.Add(this._f1b55_);
            this.tabPageCircuits.Controls.Add(this._f1b54_);
            this.tabPageCircuits.Controls.Add(this.checkedListBoxCircuits);
            this.tabPageCircuits.Location = new System.Drawing.Point(4, 22);
            this.tabPageCircuits.Name = "tabPageCircuits";
            this.tabPageCircuits.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCircuits.Size = new System.Drawing.Size(578, 332);
            this.tabPageCircuits.TabIndex = 5;
            this.tabPageCircuits.Text = "~TabIncludedCircuitFiles";
            this.tabPageCircuits.UseVisualStyleBackColor = true;
            // 
            // _f1b53_
            // 
            this._f1b53_.AutoSize = true;
            this._f1b53_.Location = new System.Drawing.Point(6, 6);
            this._f1b53_.Name = "_f1b53_";
            this._f1b53_.Size = new System.Drawing.Size(246, 17);
            this._f1b53_.TabIndex = 15;
            this._f1b53_.TabStop = true;
            this._f1b53_.Text = "~OptionDoIncludeThisCircuitsComponentsOnly";
            this._f1b53_.UseVisualStyleBackColor = true;
            this._f1b53_.CheckedChanged += new System.EventHandler(this.radioButtonInclude_CheckedChanged);
            // 
            // _f1b55_
            // 
            this._f1b55_.AutoSize = true;
            this._f1b55_.Location = new System.Drawing.Point(6, 48);
            this._f1b55_.Name = "_f1b55_";
            this._f1b55_.Size = new System.Drawing.Size(175, 17);
            this._f1b55_.TabIndex = 17;
            this._f1b55_.TabStop = true;
            this._f1b55_.Text = "~OptionDoIncludeSelectedFiles";
            this._f1b55_.UseVisualStyleBackColor = true;
            this._f1b55_.CheckedChanged += new System.EventHandler(this.radioButtonInclude_CheckedChanged);
            // 
            // _f1b54_
            // 
            this._f1b54_.AutoSize = true;
            this._f1b54_.Location = new System.Drawing.Point(6, 27);
            this._f1b54_.Name = "_f1b54_";
            this._f1b54_.Size = new System.Drawing.Size(177, 17);
            this._f1b54_.TabIndex = 16;
            this._f1b54_.TabStop = true;
            this._f1b54_.Text = "~OptionDoIncludeAllProjectFiles";
            this._f1b54_.UseVisualStyleBackColor = true;
            this._f1b54_.CheckedChanged += new System.EventHandler(this.radioButtonInclude_CheckedChanged);
            // 
            // checkedListBoxCircuits
            // 
            this.checkedListBoxCircuits.CheckOnClick = true;
            this.checkedListBoxCircuits.FormattingEnabled = true;
            this.checkedListBoxCircuits.Location = new System.Drawing.Point(3, 71);
            this.checkedListBoxCircuits.Name = "checkedListBoxCircuits";
            this.checkedListBoxCircuits.Size = new System.Drawing.Size(572, 244);
            this.checkedListBoxCircuits.TabIndex = 2;
            // 
            // tabPageTableAppearance
            // 
            this.tabPageTableAppearance.Controls.Add(this.checkBoxCompactLayout);
            this.tabPageTableAppearance.Controls.Add(this.checkBoxLinesPerPage);
            this.tabPageTableAppearance.Controls.Add(this.numericUpDownLinesPerPage);
            this.tabPageTableAppearance.Controls.Add(this.groupBoxColumnHeader);
            this.tabPageTableAppearance.Controls.Add(this.groupBoxPageHeader);
            this.tabPageTableAppearance.Controls.Add(this.PreviewBox);
            this.tabPageTableAppearance.Controls.Add(this.buttonColor);
            this.tabPageTableAppearance.Controls.Add(this.checkBoxRepeatHeader);
            this.tabPageTableAppearance.Controls.Add(this.groupBoxLattice);
            this.tabPageTableAppearance.Controls.Add(this.groupBox1);
            this.tabPageTableAppearance.Controls.Add(this.buttonFont);
            this.tabPageTableAppearance.Location = new System.Drawing.Point(4, 22);
            this.tabPageTableAppearance.Name = "tabPageTableAppearance";
            this.tabPageTableAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTableAppearance.Size = new System.Drawing.Size(578, 332);
            this.tabPageTableAppearance.TabIndex = 2;
            this.tabPageTableAppearance.Text = "~TabPartsListAppearance";
            this.tabPageTableAppearance.UseVisualStyleBackColor = true;
            // 
            // checkBoxLinesPerPage
            // 
            this.checkBoxLinesPerPage.AutoSize = true;
            this.checkBoxLinesPerPage.Location = new System.Drawing.Point(290, 222);
            this.checkBoxLinesPerPage.Name = "checkBoxLinesPerPage";
            this.checkBoxLinesPerPage.Size = new System.Drawing.Size(130, 17);
            this.checkBoxLinesPerPage.TabIndex = 22;
            this.checkBoxLinesPerPage.Text = "~OptionLinesPerPage";
            this.checkBoxLinesPerPage.UseVisualStyleBackColor = true;
            this.checkBoxLinesPerPage.Visible = false;
            this.checkBoxLinesPerPage.CheckedChanged += new System.EventHandler(this.checkBoxLinesPerPage_CheckedChanged);
            // 
            // numericUpDownLinesPerPage
            // 
            this.numericUpDownLinesPerPage.Location = new System.Drawing.Point(461, 221);
            this.numericUpDownLinesPerPage.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownLinesPerPage.Name = "numericUpDownLinesPerPage";
            this.numericUpDownLinesPerPage.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownLinesPerPage.TabIndex = 21;
            this.numericUpDownLinesPerPage.Visible = false;
            this.numericUpDownLinesPerPage.ValueChanged += new System.EventHandler(this.numericUpDownLinesPerPage_ValueChanged);
            // 
            // groupBoxColumnHeader
            // 
            this.groupBoxColumnHeader.Controls.Add(this.colorComboHeader);
            this.groupBoxColumnHeader.Controls.Add(this.labelBackgroundColor);
            this.groupBoxColumnHeader.Location = new System.Drawing.Point(11, 78);
            this.groupBoxColumnHeader.Name = "groupBoxColumnHeader";
            this.groupBoxColumnHeader.Size = new System.Drawing.Size(259, 44);
            this.groupBoxColumnHeader.TabIndex = 1;
            this.groupBoxColumnHeader.TabStop = false;
            this.groupBoxColumnHeader.Text = "~LabelColumnHeader";
            // 
            // colorComboHeader
            // 
            this.colorComboHeader.color = System.Drawing.Color.Black;
            this.colorComboHeader.Location = new System.Drawing.Point(125, 17);
            this.colorComboHeader.Name = "colorComboHeader";
            this.colorComboHeader.Size = new System.Drawing.Size(128, 21);
            this.colorComboHeader.TabIndex = 1;
            // 
            // labelBackgroundColor
            // 
            this.labelBackgroundColor.AutoSize = true;
            this.labelBackgroundColor.Location = new System.Drawing.Point(14, 21);
            this.labelBackgroundColor.Name = "labelBackgroundColor";
            this.labelBackgroundColor.Size = new System.Drawing.Size(122, 13);
            this.labelBackgroundColor.TabIndex = 0;
            this.labelBackgroundColor.Text = "~LabelBackgroundColor";
            // 
            // groupBoxPageHeader
            // 
            this.groupBoxPageHeader.Controls.Add(this._f1b65_);
            this.groupBoxPageHeader.Controls.Add(this._f1b64_);
            this.groupBoxPageHeader.Location = new System.Drawing.Point(11, 203);
            this.groupBoxPageHeader.Name = "groupBoxPageHeader";
            this.groupBoxPageHeader.Size = new System.Drawing.Size(259, 104);
            this.groupBoxPageHeader.TabIndex = 3;
            this.groupBoxPageHeader.TabStop = false;
            this.groupBoxPageHeader.Text = "~LabelPageHeader";
            // 
            // _f1b65_
            // 
            this._f1b65_.AutoSize = true;
            this._f1b65_.Location = new System.Drawing.Point(17, 84);
            this._f1b65_.Name = "_f1b65_";
            this._f1b65_.Size = new System.Drawing.Size(145, 17);
            this._f1b65_.TabIndex = 1;
            this._f1b65_.Text = "~OptionAdoptDescription";
            this._f1b65_.UseVisualStyleBackColor = true;
            // 
            // _f1b64_
            // 
            this._f1b64_.Location = new System.Drawing.Point(6, 19);
            this._f1b64_.Multiline = true;
            this._f1b64_.Name = "_f1b64_";
            this._f1b64_.Size = new System.Drawing.Size(247, 59);
            this._f1b64_.TabIndex = 0;
            // 
            // PreviewBox
            // 
            this.PreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PreviewBox.Location = new System.Drawing.Point(279, 35);
            this.PreviewBox.Name = "PreviewBox";
            this.PreviewBox.Size = new System.Drawing.Size(293, 268);
            this.PreviewBox.TabIndex = 17;
            this.PreviewBox.TabStop = false;
            // 
            // buttonColor
            // 
            this.buttonColor.Location = new System.Drawing.Point(396, 6);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(111, 23);
            this.buttonColor.TabIndex = 6;
            this.buttonColor.Text = "~ButtonColor";
            this.buttonColor.UseVisualStyleBackColor = true;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // checkBoxRepeatHeader
            // 
            this.checkBoxRepeatHeader.AutoSize = true;
            this.checkBoxRepeatHeader.Location = new System.Drawing.Point(17, 313);
            this.checkBoxRepeatHeader.Name = "checkBoxRepeatHeader";
            this.checkBoxRepeatHeader.Size = new System.Drawing.Size(233, 17);
            this.checkBoxRepeatHeader.TabIndex = 4;
            this.checkBoxRepeatHeader.Text = "~OptionRepeatColumnHeaderOnEachPage";
            this.checkBoxRepeatHeader.UseVisualStyleBackColor = true;
            // 
            // groupBoxLattice
            // 
            this.groupBoxLattice.Controls.Add(this.checkBoxDrawLattice);
            this.groupBoxLattice.Controls.Add(this.label3);
            this.groupBoxLattice.Controls.Add(this.colorComboLattice);
            this.groupBoxLattice.Location = new System.Drawing.Point(11, 128);
            this.groupBoxLattice.Name = "groupBoxLattice";
            this.groupBoxLattice.Size = new System.Drawing.Size(259, 69);
            this.groupBoxLattice.TabIndex = 2;
            this.groupBoxLattice.TabStop = false;
            this.groupBoxLattice.Text = "~LabelTableLattice";
            // 
            // checkBoxDrawLattice
            // 
            this.checkBoxDrawLattice.AutoSize = true;
            this.checkBoxDrawLattice.Location = new System.Drawing.Point(17, 19);
            this.checkBoxDrawLattice.Name = "checkBoxDrawLattice";
            this.checkBoxDrawLattice.Size = new System.Drawing.Size(135, 17);
            this.checkBoxDrawLattice.TabIndex = 0;
            this.checkBoxDrawLattice.Text = "~OptionDoDrawLattice";
            this.checkBoxDrawLattice.UseVisualStyleBackColor = true;
            this.checkBoxDrawLattice.CheckedChanged += new System.EventHandler(this.checkBoxDrawLattice_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "~LabelColor";
            // 
            // colorComboLattice
            // 
            this.colorComboLattice.color = System.Drawing.Color.Black;
            this.colorComboLattice.Location = new System.Drawing.Point(125, 42);
            this.colorComboLattice.Name = "colorComboLattice";
            this.colorComboLattice.Size = new System.Drawing.Size(128, 21);
            this.colorComboLattice.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelPercentCell);
            this.groupBox1.Controls.Add(this.labelPercentLine);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxLineSpacing);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxCellSpacing);
            this.groupBox1.Location = new System.Drawing.Point(11, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~LabelLineandCellSpacing";
            // 
            // labelPercentCell
            // 
            this.labelPercentCell.AutoSize = true;
            this.labelPercentCell.Location = new System.Drawing.Point(223, 42);
            this.labelPercentCell.Name = "labelPercentCell";
            this.labelPercentCell.Size = new System.Drawing.Size(15, 13);
            this.labelPercentCell.TabIndex = 5;
            this.labelPercentCell.Text = "%";
            // 
            // labelPercentLine
            // 
            this.labelPercentLine.AutoSize = true;
            this.labelPercentLine.Location = new System.Drawing.Point(223, 16);
            this.labelPercentLine.Name = "labelPercentLine";
            this.labelPercentLine.Size = new System.Drawing.Size(15, 13);
            this.labelPercentLine.TabIndex = 2;
            this.labelPercentLine.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "~LabelAdditionalTableLineSpacing";
            // 
            // textBoxLineSpacing
            // 
            this.textBoxLineSpacing.Location = new System.Drawing.Point(176, 13);
            this.textBoxLineSpacing.Name = "textBoxLineSpacing";
            this.textBoxLineSpacing.Size = new System.Drawing.Size(41, 20);
            this.textBoxLineSpacing.TabIndex = 1;
            this.textBoxLineSpacing.TextChanged += new System.EventHandler(this.textBoxLineSpacing_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "~AdditionalTableCellSpacing";
            // 
            // textBoxCellSpacing
            // 
            this.textBoxCellSpacing.Location = new System.Drawing.Point(176, 39);
            this.textBoxCellSpacing.Name = "textBoxCellSpacing";
            this.textBoxCellSpacing.Size = new System.Drawing.Size(41, 20);
            this.textBoxCellSpacing.TabIndex = 4;
            this.textBoxCellSpacing.TextChanged += new System.EventHandler(this.textBoxCellSpacing_TextChanged);
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(279, 6);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(111, 23);
            this.buttonFont.TabIndex = 5;
            this.buttonFont.Text = "~ButtonFont";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // tabPageDrawing
            // 
            this.tabPageDrawing.Controls.Add(this.buttonReset);
            this.tabPageDrawing.Controls.Add(this.groupBoxAnchor);
            this.tabPageDrawing.Controls.Add(this.groupBoxScale);
            this.tabPageDrawing.Controls.Add(this.labelDegrees);
            this.tabPageDrawing.Controls.Add(this.labelRotation);
            this.tabPageDrawing.Controls.Add(this.textBoxRotation);
            this.tabPageDrawing.Location = new System.Drawing.Point(4, 22);
            this.tabPageDrawing.Name = "tabPageDrawing";
            this.tabPageDrawing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDrawing.Size = new System.Drawing.Size(578, 332);
            this.tabPageDrawing.TabIndex = 3;
            this.tabPageDrawing.Text = "~TabDrawingProperties";
            this.tabPageDrawing.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(454, 306);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(118, 23);
            this.buttonReset.TabIndex = 15;
            this.buttonReset.Text = "~ButtonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // groupBoxAnchor
            // 
            this.groupBoxAnchor.Controls.Add(this.groupBoxVertical);
            this.groupBoxAnchor.Controls.Add(this.groupBoxHorizontal);
            this.groupBoxAnchor.Location = new System.Drawing.Point(6, 6);
            this.groupBoxAnchor.Name = "groupBoxAnchor";
            this.groupBoxAnchor.Size = new System.Drawing.Size(300, 102);
            this.groupBoxAnchor.TabIndex = 0;
            this.groupBoxAnchor.TabStop = false;
            this.groupBoxAnchor.Text = "~LabelAnchorPosition";
            // 
            // groupBoxVertical
            // 
            this.groupBoxVertical.Controls.Add(this.radioButtonTop);
            this.groupBoxVertical.Controls.Add(this.radioButtonBottom);
            this.groupBoxVertical.Location = new System.Drawing.Point(152, 19);
            this.groupBoxVertical.Name = "groupBoxVertical";
            this.groupBoxVertical.Size = new System.Drawing.Size(140, 74);
            this.groupBoxVertical.TabIndex = 1;
            this.groupBoxVertical.TabStop = false;
            this.groupBoxVertical.Text = "~VerticalAlignment";
            // 
            // radioButtonTop
            // 
            this.radioButtonTop.AutoSize = true;
            this.radioButtonTop.Location = new System.Drawing.Point(6, 19);
            this.radioButtonTop.Name = "radioButtonTop";
            this.radioButtonTop.Size = new System.Drawing.Size(97, 17);
            this.radioButtonTop.TabIndex = 0;
            this.radioButtonTop.TabStop = true;
            this.radioButtonTop.Text = "~TopAlignment";
            this.radioButtonTop.UseVisualStyleBackColor = true;
            // 
            // radioButtonBottom
            // 
            this.radioButtonBottom.AutoSize = true;
            this.radioButtonBottom.Location = new System.Drawing.Point(6, 43);
            this.radioButtonBottom.Name = "radioButtonBottom";
            this.radioButtonBottom.Size = new System.Drawing.Size(111, 17);
            this.radioButtonBottom.TabIndex = 1;
            this.radioButtonBottom.TabStop = true;
            this.radioButtonBottom.Text = "~BottomAlignment";
            this.radioButtonBottom.UseVisualStyleBackColor = true;
            // 
            // groupBoxHorizontal
            // 
            this.groupBoxHorizontal.Controls.Add(this.radioButtonRight);
            this.groupBoxHorizontal.Controls.Add(this.radioButtonLeft);
            this.groupBoxHorizontal.Location = new System.Drawing.Point(6, 19);
            this.groupBoxHorizontal.Name = "groupBoxHorizontal";
            this.groupBoxHorizontal.Size = new System.Drawing.Size(140, 74);
            this.groupBoxHorizontal.TabIndex = 0;
            this.groupBoxHorizontal.TabStop = false;
            this.groupBoxHorizontal.Text = "~HorizontalAlignment";
            // 
            // radioButtonRight
            // 
            this.radioButtonRight.AutoSize = true;
            this.radioButtonRight.Location = new System.Drawing.Point(6, 43);
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.Size = new System.Drawing.Size(103, 17);
            this.radioButtonRight.TabIndex = 1;
            this.radioButtonRight.TabStop = true;
            this.radioButtonRight.Text = "~RightAlignment";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeft
            // 
            this.radioButtonLeft.AutoSize = true;
            this.radioButtonLeft.Location = new System.Drawing.Point(6, 19);
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.Size = new System.Drawing.Size(96, 17);
            this.radioButtonLeft.TabIndex = 0;
            this.radioButtonLeft.TabStop = true;
            this.radioButtonLeft.Text = "~LeftAlignment";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.Controls.Add(this.labelY);
            this.groupBoxScale.Controls.Add(this.labelX);
            this.groupBoxScale.Controls.Add(this.textBoxScaleX);
            this.groupBoxScale.Controls.Add(this.textBoxScaleY);
            this.groupBoxScale.Location = new System.Drawing.Point(6, 114);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(300, 46);
            this.groupBoxScale.TabIndex = 1;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "~LabelScale";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(150, 22);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(12, 13);
            this.labelY.TabIndex = 2;
            this.labelY.Text = "y";
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(4, 22);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(12, 13);
            this.labelX.TabIndex = 0;
            this.labelX.Text = "x";
            // 
            // textBoxScaleX
            // 
            this.textBoxScaleX.Location = new System.Drawing.Point(22, 19);
            this.textBoxScaleX.Name = "textBoxScaleX";
            this.textBoxScaleX.Size = new System.Drawing.Size(87, 20);
            this.textBoxScaleX.TabIndex = 1;
            // 
            // textBoxScaleY
            // 
            this.textBoxScaleY.Location = new System.Drawing.Point(168, 19);
            this.textBoxScaleY.Name = "textBoxScaleY";
            this.textBoxScaleY.Size = new System.Drawing.Size(87, 20);
            this.textBoxScaleY.TabIndex = 3;
            // 
            // labelDegrees
            // 
            this.labelDegrees.AutoSize = true;
            this.labelDegrees.Location = new System.Drawing.Point(250, 175);
            this.labelDegrees.Name = "labelDegrees";
            this.labelDegrees.Size = new System.Drawing.Size(90, 13);
            this.labelDegrees.TabIndex = 4;
            this.labelDegrees.Text = "~AngularDegrees";
            // 
            // labelRotation
            // 
            this.labelRotation.AutoSize = true;
            this.labelRotation.Location = new System.Drawing.Point(33, 175);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new System.Drawing.Size(80, 13);
            this.labelRotation.TabIndex = 2;
            this.labelRotation.Text = "~LabelRotation";
            // 
            // textBoxRotation
            // 
            this.textBoxRotation.Location = new System.Drawing.Point(157, 172);
            this.textBoxRotation.Name = "textBoxRotation";
            this.textBoxRotation.Size = new System.Drawing.Size(87, 20);
            this.textBoxRotation.TabIndex = 3;
            // 
            // tabPageAppearance
            // 
            this.tabPageAppearance.Location = new System.Drawing.Point(4, 22);
            this.tabPageAppearance.Name = "tabPageAppearance";
            this.tabPageAppearance.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAppearance.Size = new System.Drawing.Size(578, 332);
            this.tabPageAppearance.TabIndex = 4;
            this.tabPageAppearance.Text = "~TabAppearance";
            this.tabPageAppearance.UseVisualStyleBackColor = true;
            // 
            // comboBoxReference
            // 
            this.comboBoxReference.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReference.FormattingEnabled = true;
            this.comboBoxReference.Location = new System.Drawing.Point(143, 12);
            this.comboBoxReference.Name = "comboBoxReference";
            this.comboBoxReference.Size = new System.Drawing.Size(137, 21);
            this.comboBoxReference.TabIndex = 1;
            this.comboBoxReference.SelectedIndexChanged += new System.EventHandler(this.comboBoxReference_SelectedIndexChanged);
            // 
            // labelReference
            // 
            this.labelReference.AutoSize = true;
            this.labelReference.Location = new System.Drawing.Point(12, 15);
            this.labelReference.Name = "labelReference";
            this.labelReference.Size = new System.Drawing.Size(95, 13);
            this.labelReference.TabIndex = 0;
            this.labelReference.Text = "~TitleTerminalStrip";
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(523, 432);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 16;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(427, 432);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 15;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(346, 432);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 14;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(265, 432);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 13;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonProperties
            // 
            this.buttonProperties.Location = new System.Drawing.Point(286, 10);
            this.buttonProperties.Name = "buttonProperties";
            this.buttonProperties.Size = new System.Drawing.Size(113, 23);
            this.buttonProperties.TabIndex = 17;
            this.buttonProperties.Text = "~ButtonProperties";
            this.buttonProperties.UseVisualStyleBackColor = true;
            this.buttonProperties.Click += new System.EventHandler(this.buttonProperties_Click);
            // 
            // comboBoxLayer
            // 
            this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayer.FormattingEnabled = true;
            this.comboBoxLayer.Location = new System.Drawing.Point(143, 39);
            this.comboBoxLayer.Name = "comboBoxLayer";
            this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
            this.comboBoxLayer.TabIndex = 19;
            // 
            // labelLayer
            // 
            this.labelLayer.AutoSize = true;
            this.labelLayer.Location = new System.Drawing.Point(12, 42);
            this.labelLayer.Name = "labelLayer";
            this.labelLayer.Size = new System.Drawing.Size(66, 13);
            this.labelLayer.TabIndex = 18;
            this.labelLayer.Text = "~LabelLayer";
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Location = new System.Drawing.Point(499, 10);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(99, 23);
            this.buttonExport.TabIndex = 20;
            this.buttonExport.Text = "~ButtonDoExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // checkBoxCompactLayout
            // 
            this.checkBoxCompactLayout.AutoSize = true;
            this.checkBoxCompactLayout.Location = new System.Drawing.Point(290, 309);
            this.checkBoxCompactLayout.Name = "checkBoxCompactLayout";
            this.checkBoxCompactLayout.Size = new System.Drawing.Size(138, 17);
            this.checkBoxCompactLayout.TabIndex = 23;
            this.checkBoxCompactLayout.Text = "~OptionCompactLayout";
            this.checkBoxCompactLayout.UseVisualStyleBackColor = true;
            this.checkBoxCompactLayout.Visible = false;
            this.checkBoxCompactLayout.CheckedChanged += new System.EventHandler(this.checkBoxCompactLayout_CheckedChanged);
            // 
            // _cda_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(610, 467);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.comboBoxLayer);
            this.Controls.Add(this.labelLayer);
            this.Controls.Add(this.buttonProperties);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.labelReference);
            this.Controls.Add(this.comboBoxReference);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_cda_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleTerminalAssignmentDiagramProperties";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.tabControl.ResumeLayout(false);
            this.tabPageCircuits.ResumeLayout(false);
            this.tabPageCircuits.PerformLayout();
            this.tabPageTableAppearance.ResumeLayout(false);
            this.tabPageTableAppearance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLinesPerPage)).EndInit();
            this.groupBoxColumnHeader.ResumeLayout(false);
            this.groupBoxColumnHeader.PerformLayout();
            this.groupBoxPageHeader.ResumeLayout(false);
            this.groupBoxPageHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).EndInit();
            this.groupBoxLattice.ResumeLayout(false);
            this.groupBoxLattice.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageDrawing.ResumeLayout(false);
            this.tabPageDrawing.PerformLayout();
            this.groupBoxAnchor.ResumeLayout(false);
            this.groupBoxVertical.ResumeLayout(false);
            this.groupBoxVertical.PerformLayout();
            this.groupBoxHorizontal.ResumeLayout(false);
            this.groupBoxHorizontal.PerformLayout();
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxScale.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
