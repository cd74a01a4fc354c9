/*
 * A Windows Forms dialog that shows and edits the properties of one connection line of a circuit.
 * It covers identification (description, part number, designation), layer, drawing style, bridge
 * settings, catalogue and user attributes, and simulation model parameters. The constructor stores
 * the circuit, line id and parameter class. Load sets the title and hides tabs. The first
 * activation translates the controls and calls _f72_, which reads the line into the controls and
 * grids. Apply writes everything back between paired circuit calls, then empties the user grid and
 * runs _f72_ again unless updateLocked is set. Every handler looks the line up again by lineId and
 * closes the dialog once it is gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DsgnCtrl;
using FS5PropertyControlManual;
using GalriVia;

namespace EvviVan {
    /// <summary>Summary description for LineProps.</summary>
	public partial class _c7b_ : Form {
		/// <summary>
		/// Set while the dialog writes grid values itself or shows a modal dialog, so that
		/// value-change handlers return early and Apply and Activated skip their refill. It is also
		/// settable from outside through _f953_, which Load hands to the colour control.
		/// </summary>
		private bool updateLocked;
		/// <summary>
		/// All numbers are parsed and formatted with this US-English format after commas are
		/// replaced by dots, so both "2,5" and "2.5" read as 2.5 whatever the user's culture.
		/// </summary>
		public static NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;
		/// <summary>
		/// Read-only access to the id of the edited line; the dialog never holds the line object
		/// itself and looks it up again by this id.
		/// </summary>
		public long _f5d_ {
			get { return lineId; }
		}
		/// <summary>
		/// True until the first activation. Activated runs its one-time translate-and-fill step
		/// only while this is set, then clears it; being public, outside code can set it again to
		/// force another fill.
		/// </summary>
		public bool _f804_ = true;
		private bool error = false;
		/// <summary>
		/// Holds the manually typed designation, so that turning automatic designation off can
		/// restore it.
		/// </summary>
		private string savedDesignation = "";
		/// <summary>
		/// Cleared by Apply when the user declines to keep duplicated attribute names; OK then
		/// leaves the dialog open.
		/// </summary>
		private bool closeAfterApply = true;
		/// <summary>
		/// Graphic id read from the line in _f72_ and passed to the circuit calls that write the
		/// two attribute grids back.
		/// </summary>
		private int lineGraphId = -1;
		/// <summary>
		/// True when the circuit has database attribute ids. While a user-grid cell is being edited
		/// it enables the translation table button.
		/// </summary>
		private bool hasDatabaseAttributes;

		private long lineId;
		private _c166_._c167_ parameterClass;
		private _c86_ parentWnd;
		private FTCircuit circ;
		private FTProject prj;
		/// <summary>
		/// Created in _f72_ when the line yields a load string; it then takes the place of the
		/// _f9e7_ grid on the parameters tab. It stays null when the grid is used.
		/// </summary>
		private _c99_ dynamicPropertyTable;
		/// <summary>
		/// Searched by FindProperty and applied by Apply when set; while it is null, _f72_ hides
		/// the error model tab and drops it from optionalTabs.
		/// </summary>
		private _c99_ errorModelTable;
		/// <summary>
		/// Filter used for the last load string: 0 before any load, 2 with "show all settings", 1
		/// without. A change of filter rebuilds the dynamic table instead of only updating its
		/// values.
		/// </summary>
		private int currentFilter = 0;
		/// <summary>
		/// Tabs shown only while "show all settings" is checked.
		/// </summary>
		private List<TabPage> optionalTabs = new List<TabPage>();
		/// <summary>
		/// Pages taken out of the tab control by HideTab, kept so they can be added back. On close,
		/// those still out are disposed, because the form no longer owns them.
		/// </summary>
		private List<TabPage> removedTabs = new List<TabPage>();
		/// <summary>
		/// Passed on to the search list dialogs opened from the translation table button.
		/// </summary>
		private ManageDataBase._c98_ databaseDialog;

	    /// <summary>
	    /// Tab to open on: _e4a_ selects the drawing tab, _e54_ the error model tab; any other
	    /// value leaves the default selection.
	    /// </summary>
	    public enum _f82d_ {
		    _e49_,
		    _e4a_,
		    _e54_
	    };
	    private _f82d_ tab;

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the designer's
        /// controls. The dialog registers itself in the parent's _f10f1_ list, and FormClosed
        /// removes it again.
        /// </summary>
        public _c7b_(FTCircuit ref_circ, long id, _c166_._c167_ cls, _c86_ parent_wnd, _f82d_ activated_tab, ManageDataBase._c98_ Dlg)
        {
            InitializeComponent();
            // Replace help button
            SharedResources.ReplaceHelpButton(this, _f29_, HelpButton_Clicked);
            // Set thickness list displayed in Combo box
            thicknessControl._f3a06_ = SharedResources.thickness_list();
            // Store all data
            parentWnd = parent_wnd;
            circ = ref_circ;
            // The project is looked up through the parent window and may be null; Apply checks for
            // that before marking the project changed.
            prj = parentWnd._f7d6_(circ);
            parentWnd._f10f1_.Add(this);
            lineId = id;
            parameterClass = cls;
            
            tabControl.Multiline = true;
            // optionalTabs is assigned before the show-all checkbox is set. Setting Checked raises
            // ShowAllSettings_CheckedChanged, which already needs circ, lineId and this list.
            optionalTabs = new List<TabPage> {tabPageUser, tabPageErrorModel};
            // The initial show-all state comes from a setting on the parent window; it decides
            // which optional tabs UpdateOptionalTabs shows.
            checkBoxShowAllSettings.Checked = parent_wnd._f11e2_._f1122_;
            tab = activated_tab;
            databaseDialog = Dlg;
        }


        /// <summary>
        /// Does nothing when the page is not in the tab control. Otherwise it removes the page and
        /// records it once, so UpdateOptionalTabs can add it back and FormClosed can dispose it.
        /// </summary>
        private void HideTab(TabPage page)
        {
            if (tabControl.TabPages.Contains(page))
            {
                tabControl.TabPages.Remove(page);
                if (!removedTabs.Contains(page)) removedTabs.Add(page);
            }
        }

        /// <summary>Read properties and populate layer list</summary>
        private void PopulateLayerList(FTLine line) {
            // Lists layers 1 to 255 as "number description", so item index = layer - 1. Missing
            // layer entries are created in the circuit on the way, which changes the circuit
            // itself.
            comboBoxLayer.SuspendLayout();
            comboBoxLayer.Items.Clear();
            // For example, layer 3 with description "Pipes" appears as "3 Pipes" at index 2, and a
            // layer with a null description shows only its number.
            for (int i = 1; i < 256; ++i) {
                if (circ.Layers[i] == null) circ.Layers[i] = new FTCircuit._cf0_();
                string sDescription = circ.Layers[i].description != null ? circ.Layers[i].description : "";
                comboBoxLayer.Items.Add(i.ToString() + " " + sDescription);
            }
            // A layer outside 0..255 falls back to layer 1 (index 0). Layer 0 passes the check and
            // gives index -1, which leaves the combo with no selection.
            int selindex = line.GraphProps.layer;
            if (selindex < 0 || selindex > 255) selindex = 1;
            comboBoxLayer.SelectedIndex = selindex - 1;
            // Finsihed populating list
            comboBoxLayer.ResumeLayout();
        }

        /// <summary>
        /// One row per catalogue attribute: name, value and display checkbox. Each row is tagged
        /// with its attribute object so Apply can match rows to attribute ids. An attribute that
        /// throws is skipped by the empty catch, and the remaining attributes are still listed.
        /// </summary>
        private void FillCatalogAttributes(FTComponent._c142_ DKI) {
            _f9eb_.Rows.Clear();
            foreach (FTComponent.ComponentAttribute attrib in DKI) {
                try {
                    // How many additional rows needed
                    int iRowSpan = 1;
                    // Desination and value column
                    DataGridViewTextBoxCell cellAttributeName = new DataGridViewTextBoxCell();
                    cellAttributeName.Value = attrib.name.ToString();
                    cellAttributeName.ToolTipText = attrib.name;
                    DataGridViewTextBoxCell cellAttributeValue = new DataGridViewTextBoxCell();
                    cellAttributeValue.Value = attrib.value.ToString();
                    cellAttributeValue.ToolTipText = attrib.value;
                    // Calculate additional rows needed because of wrapping
                    if (attrib.value.ToString().Length > 100) iRowSpan = System.Math.Max(iRowSpan, (attrib.value.ToString().Length / 100) + 1);
                    // Add checkbox
                    DataGridViewCheckBoxCell cellDoDisplay = new DataGridViewCheckBoxCell();
                    // The display box is ticked only when the attribute has a linked label
                    // component that is visible and can still be found in the circuit by its id.
                    cellDoDisplay.Value = (attrib._f2a30_ != null && attrib._f2a30_.GraphProps.visible && circ._f3e2_(attrib._f2a30_.ID) != null);
                    // Create row
                    DataGridViewRow row = new DataGridViewRow();
                    // Store tag of row
                    row.Tag = attrib;
                    row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    // Rows grow for long values: a 250-character value gives 250 / 100 + 1 = 3, so
                    // the default row height is tripled.
                    if (iRowSpan > 1) row.Height *= iRowSpan;
                    // Add cells
                    row.Cells.Add(cellAttributeName);
                    row.Cells.Add(cellAttributeValue);
                    row.Cells.Add(cellDoDisplay);
                    _f9eb_.Rows.Add(row);
                }
                catch { }
            }
        }

        /// <summary>
        /// Fills the user grid from the line's attributes. With setup_custom_db_attribs_only false
        /// the grid is cleared first and every eligible attribute is added. With true, existing
        /// rows are kept and only attributes flagged _f2a31_ are processed. Rows of _f2a31_
        /// attributes go to the catalogue grid without a comment cell; all others go to the user
        /// grid with four cells.
        /// </summary>
        private void FillUserAttributes(List<FTComponent.ComponentAttribute> attribs, bool setup_custom_db_attribs_only) {
            // Grey background marking locked attribute names.
            DataGridViewCellStyle greyStyle = new DataGridViewCellStyle();
            greyStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            string sProject = circ._f2141_(prj);

            SharedResources._c11f_ dbt_info = null;
            // The translation info is stored in the user grid's Tag, so that ApplyTranslation can
            // translate later edits and pasted cells the same way.
            dbt_info = SharedResources._f25ae_(circ, prj);
            _f9ed_.Tag = dbt_info;

            // Add attributes
            int count = attribs != null ? attribs.Count : 0;
            // Clearing is skipped in the database-only mode, so the rows already there survive.
            if (!setup_custom_db_attribs_only) _f9ed_.Rows.Clear();
            for (int i = 0; i < count; i++) {
                try {
                    // By default the cell is editable
                    bool bReadonly = false;
                    // How many additional rows needed
                    int iRowSpan = 1;
                    FTComponent.ComponentAttribute attrib = attribs[i];
                    // Attributes flagged _f2a32_ and the four line-geometry names are never shown.
                    // The geometry names are created by _f72_ and written by Apply themselves.
                    if (setup_custom_db_attribs_only && !attrib._f2a31_) continue;
                    if (attrib._f2a32_) continue;
                    if (attrib.name == FTConst._f2f9a_ || attrib.name == FTConst._f2f9b_) continue;
                    if (attrib.name == FTConst._f2f98_ || attrib.name == FTConst._f2f99_) continue;

                    // Desination and value column
                    DataGridViewTextBoxCell cellAttributeName = new DataGridViewTextBoxCell();
                    string sdesignation = attrib.name;
                    SharedResources._f25c8_(sdesignation);
                    // Check if attribute is locked
                    if (sdesignation.StartsWith("~")) {
                        // Names beginning with "~" are locked: the display text is translated for
                        // the project, the cell is greyed, and it is made read-only once the row
                        // is in the grid.
                        sdesignation = SharedResources._f25b8_(sdesignation, sProject);
                        cellAttributeName.Style = greyStyle;
                        bReadonly = true;
                    }
                    // The raw attribute name is kept in the cell Tag. Apply prefers it over the
                    // displayed text, so translated or database-mapped names are written back
                    // under the original key.
                    cellAttributeName.Tag = attrib.name;
                    // Is attribute in database
                    if (dbt_info != null && dbt_info._f1917_.ContainsKey(sdesignation)) {
                        sdesignation = dbt_info._f1917_[sdesignation];
                        // Checked in database
                        cellAttributeName.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
                    }
                    // The database map is checked against the name after the "~" translation; a
                    // hit replaces the shown text and colours the cell with the Info colour.
                    cellAttributeName.Value = sdesignation;
                    DataGridViewTextBoxCell cellAttributeValue = new DataGridViewTextBoxCell();
                    string sValue = attrib.value.ToString();
                    SharedResources._f25c9_(sValue); // check for reserved words
                    // The raw value goes into the Tag. UserGrid_CellBeginEdit puts it back into
                    // the cell when editing starts, so the user edits the untranslated text.
                    cellAttributeValue.Tag = sValue;
                    // Is value in database
                    if (dbt_info != null && dbt_info._f1917_.ContainsKey(sValue)) {
                        sValue = dbt_info._f1917_[sValue];
                        // Checked in database
                        cellAttributeValue.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
                    }
                    // The row-height factor is computed from the untranslated value length: 170
                    // characters give 170 / 80 + 1 = 3.
                    cellAttributeValue.Value = sValue;
                    // Calculate additional rows needed because of wrapping
                    if (sValue.Length > 80) iRowSpan = System.Math.Max(iRowSpan, (attrib.value.ToString().Length / 80) + 1);
                    // Add checkbox
                    DataGridViewCheckBoxCell cellDoDisplay = new DataGridViewCheckBoxCell();
                    // Same rule as in the catalogue grid: ticked only for a visible label
                    // component still present in the circuit.
                    cellDoDisplay.Value = (attrib._f2a30_ != null && attrib._f2a30_.GraphProps.visible && circ._f3e2_(attrib._f2a30_.ID) != null);
                    // Add additional parameters
                    DataGridViewTextBoxCell cellUserOption = new DataGridViewTextBoxCell();
                    cellUserOption.Value = attrib.comment;
                    SharedResources._f25ca_(attrib.comment);
                    // Long comments also enlarge the row: a 120-character comment gives 120 / 50 +
                    // 1 = 3; the largest of the factors is used.
                    if (attrib.comment != null && attrib.comment.Length > 50) iRowSpan = System.Math.Max(iRowSpan, (attrib.comment.Length / 50) + 1);
                    // Create row
                    DataGridViewRow row = new DataGridViewRow();
                    // Store tag of row
                    row.Tag = attrib;
                    row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    if (iRowSpan > 1) row.Height *= iRowSpan;
                    // Add cells
                    row.Cells.Add(cellAttributeName);
                    row.Cells.Add(cellAttributeValue);
                    row.Cells.Add(cellDoDisplay);
                    // The name cell is made read-only only after the row is added to the grid.
                    if (!attrib._f2a31_) {
                        // Add comment only if not DKI attribute
                        row.Cells.Add(cellUserOption);
                        _f9ed_.Rows.Add(row);
                        // Lock cell...
                        if (bReadonly) cellAttributeName.ReadOnly = true;
                    } else {
                        // Rows for _f2a31_ attributes end up in the catalogue grid, after the rows
                        // FillCatalogAttributes has already put there.
                        _f9eb_.Rows.Add(row);
                    }

                } catch { }
            }
        }

        /// <summary>
        /// Reads the line into every control. It runs on the first activation and again after each
        /// Apply; if the line no longer exists the dialog closes. The work sits between
        /// circ._f216f_ and circ._f2171_, the same pairing Apply and ReverseDirection use.
        /// </summary>
        public void _f72_() {
            FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return; }
            lineGraphId = line.GraphProps._f104b_;
            bool bStraightLine = line._f2657_;
            circ._f216f_();

            SuspendLayout();

            // ---- User defined attributes ----
            // Get db attribs
            try {
                // Only decides whether the translation table button may be enabled; any exception
                // leaves hasDatabaseAttributes false.
                SharedResources._c120_ ret_val = SharedResources._f25af_(circ, prj);
                if (ret_val != null && ret_val.ids.Count > 0) hasDatabaseAttributes = true;
            } catch { }

            // Empty attributes are created only when neither the line nor its catalogue data has
            // them. Which geometry pair is created depends on the straight-line flag; that is the
            // pair Apply later fills with the "d" and "L" values.
            try {
                // Setup local and DKI attributes
                AddAttribute(line, FTConst._f2f71_);
                AddAttribute(line, FTConst._f2f76_);
                // Setup line attributes
                if (bStraightLine) {
                    AddAttribute(line, FTConst._f2f9a_);
                    AddAttribute(line, FTConst._f2f9b_);
                } else {
                    AddAttribute(line, FTConst._f2f98_);
                    AddAttribute(line, FTConst._f2f99_);
                }
            } catch { }

            // Check if we are allowed to open catalog editor
            if (!SharedResources._f2517_(SharedResources._f2511_.ProductCatalog)) buttonFind.Visible = false;

            // ---- Error specific ----
            if (line._f2633_ != null && line._f2633_.Parameter == null && parameterClass != null) {
                // A line whose model has no parameters yet gets a fresh set from the parameter
                // class. Each parameter is initialised with a setting from the parent window, and
                // the circuit is flagged as changed, because the model itself was altered.
                line._f2633_.Parameter = parameterClass._f3936_();
                if (line._f2633_ != null && line._f2633_.Parameter != null) {
                    foreach (_c166_._c167_._c194_ param in line._f2633_.Parameter.Values) {
                        param._f2dd6_(parentWnd._f11e2_._f112a_);
                    }
                }
                circ.SetChangedFlag();
            }

            // Sync repaint checkboxes
            checkBoxStraightLine.Checked = line.GraphProps._f2673_;

            // Runs before the grids are filled; it may add missing layer entries to the circuit.
            PopulateLayerList(line);

            // Color
            colorControl.color = line.GraphProps.color;

            // Style
            lineStyleControl.style = line.GraphProps.style;
            
            // Thickness
            thicknessControl.thickness = line.GraphProps.thickness;
            // Start and end caps are read only when the FluidDrawV6 feature check passes;
            // otherwise Load hides their controls.
            if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6)) {

                startCapControl.cap = line.GraphProps._f2675_;
                endCapControl.cap = line.GraphProps._f2676_;

            }

            // Part number
            if (!string.IsNullOrEmpty(line.DKI.part_nr))
                textBoxPartNumber.Text = line.DKI.part_nr;
            else if (!string.IsNullOrEmpty(line.GetAttributeValue(FTConst._f2f74_)))
                textBoxPartNumber.Text = line.GetAttributeValue(FTConst._f2f74_);
            else if (!string.IsNullOrEmpty(line.DKI.GetAttributeValue(FTConst._f2f74_)))
                textBoxPartNumber.Text = line.DKI.GetAttributeValue(FTConst._f2f74_);

            // Produt designation
            if (line.designation != null)
                textBoxDesignation.Text = savedDesignation = line.designation;

            // Item description
            if (line.DKI.description != null)
                textBoxDescription.Text = line.DKI.description;
            else if (!string.IsNullOrEmpty(line.GetAttributeValue(FTConst._f2f79_)))
                textBoxDescription.Text = line.GetAttributeValue(FTConst._f2f79_);
            else if (!string.IsNullOrEmpty(line.DKI.GetAttributeValue(FTConst._f2f79_)))
                textBoxDescription.Text = line.DKI.GetAttributeValue(FTConst._f2f79_);

            // item in parts list
            checkBoxPartsList.Checked = line._f64e_;

            // item in tube list
            checkBoxTubeList.Checked = line.display_in_tube_or_wiring_lists;

            // The linked designation label, if any. The designation checkbox is ticked only when
            // that label is visible and still present in the circuit.
            FTComponent attribof = line._f2645_;

            // Show attribute link
            checkBoxShowDesignation.Checked = attribof != null
                && attribof.GraphProps.visible
                && circ._f3e2_(attribof.ID) != null;

            // Show layer number
            checkBoxAutoDesignation.Checked = line._f21e4_;

            // Electrical line
            if (line._f2654_)
                if (line._f2687_ != null) {
                    // The bridge box is ticked whenever settings exist. It is locked when _f2686_
                    // is set, so the user cannot remove that bridge.
                    try {
                        // set up hookup settings
                        checkBoxBridge.Checked = true;
                        // fixed from bsight
                        if (line._f2687_._f2686_) checkBoxBridge.Enabled = false;
                        panelBridge.Enabled = true;
                        // A stored level of 2 selects index 1 ("2"). Level 0, which Apply stores
                        // for cables, gives -1 and no selection. A level above 4 throws, and the
                        // catch skips the remaining radio and enable settings.
                        comboBoxLevel.SelectedIndex = line._f2687_.level - 1;
                        // Plug is chosen for type _e132_ and cable for Wire; the level controls
                        // are enabled only for plugs, as LinkType_CheckedChanged also does.
                        radioButtonPlug.Checked = (line._f2687_.type == FTLine._c125_._f2685_._e132_);
                        radioButtonCable.Checked = (line._f2687_.type == FTLine._c125_._f2685_.Wire);
                        if (radioButtonPlug.Checked) {
                            labelLevel.Enabled = true;
                            comboBoxLevel.Enabled = true;
                        } else {
                            labelLevel.Enabled = false;
                            comboBoxLevel.Enabled = false;
                        }
                    } catch { }
                } else {
                    checkBoxBridge.Checked = false;
                    panelBridge.Enabled = false;
                }
            else {
                // Lines other than electrical ones have no bridge settings, so the whole group is
                // hidden.
                checkBoxBridge.Visible = false;
                panelBridge.Visible = false;
                groupBoxBridge.Visible = false;
            }

            // Fill catalog data
            FillCatalogAttributes(line.DKI);

            // Fill user data
            FillUserAttributes(line._f2ae9_, _f9ed_.RowCount > 1);

            // Options
            FTComponent attrib = line._f266a_(FTConst._f2f79_);
            // Setting Checked fires DisplayDescription_CheckedChanged, but only when the value
            // differs. Because the user grid is filled by now, the handler can find the
            // description row there or add one.
            if (attrib != null && attrib.GraphProps.visible) {
                checkBoxShowDescription.Checked = true;
            } else {
                checkBoxShowDescription.Checked = false;
            }

            // Check if we are allowed to open catalog editor
            if (!SharedResources._f2517_(SharedResources._f2511_.ProductCatalog))
                HideTab(tabPageCatalog);

            // Shows or hides the user and error model tabs according to "show all settings".
            UpdateOptionalTabs();

            // Fill model data
            if (line._f2633_ != null) {
                // Filter 2 is used with all settings shown, 1 without. A non-null load string
                // selects the dynamic table; null selects the plain grid below.
                int new_filter = checkBoxShowAllSettings.Checked ? 2 : 1;
                string loadstring = line._f2680_(parameterClass, new_filter, false);
                if (loadstring != null) {
                    // The grid is still on the page only on the first fill with a load string.
                    // Here it is replaced by a new dynamic table, and the four event handlers are
                    // attached just this once.
                    if (tabPageParameters.Controls.Contains(_f9e7_)) {
                        // Setup checkboxes
                        checkBoxDisplayDesignation.Checked = line._f2633_._f91e_;
                        checkBoxDisplayVariable.Checked = line._f2633_._f29f5_;
                        checkBoxDisplayUnit.Checked = line._f2633_._f920_;
                        // remove datagrid
                        tabPageParameters.Controls.Remove(_f9e7_);
                        // add generic control
                        dynamicPropertyTable = new _c99_();
                        // The table is sized below the checkbox row. With a 563 x 263 page,
                        // margins of 3 and the checkbox bottom at 23 (top 6 + height 17), it gets
                        // width 557, height 237 and top 29.
                        int width = tabPageParameters.ClientRectangle.Size.Width - dynamicPropertyTable.Margin.Left - dynamicPropertyTable.Margin.Right;
                        int height = tabPageParameters.ClientRectangle.Size.Height - checkBoxDisplayUnit.Bottom - dynamicPropertyTable.Margin.Bottom;
                        int top = checkBoxDisplayUnit.Bottom + checkBoxDisplayUnit.Margin.Bottom + dynamicPropertyTable.Margin.Top;
                        dynamicPropertyTable.SuspendLayout();
                        dynamicPropertyTable.Top = top;
                        dynamicPropertyTable.Left = dynamicPropertyTable.Margin.Left;
                        dynamicPropertyTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        dynamicPropertyTable._fc51_(loadstring, new Size(width, height));
                        dynamicPropertyTable.ResumeLayout();
                        dynamicPropertyTable.ValueChanged += DynamicTable_ValueChanged;
                        dynamicPropertyTable.UnitChanged += DynamicTable_UnitChanged;
                        dynamicPropertyTable.ButtonClicked += DynamicTable_ButtonClicked;
                        dynamicPropertyTable.ShowChecked += DynamicTable_ShowChecked;
                        tabPageParameters.Controls.Add(dynamicPropertyTable);
                    } else {
                        // On later fills the table exists: a changed filter reloads it at full
                        // size, and an unchanged one only updates its values from the load string.
                        if (new_filter != currentFilter) {
                            int width = tabPageParameters.ClientRectangle.Size.Width - dynamicPropertyTable.Margin.Left - dynamicPropertyTable.Margin.Right;
                            int height = tabPageParameters.ClientRectangle.Size.Height - checkBoxDisplayUnit.Bottom - dynamicPropertyTable.Margin.Bottom;
                            dynamicPropertyTable._fc51_(loadstring, new Size(width, height));
                        }
                        else dynamicPropertyTable._fc66_(loadstring, true);
                    }

                    // The "model-type" entry decides which model fields are enabled; the line type
                    // is passed because electrical lines enable fewer of them.
                    _c3e_ modeltype = dynamicPropertyTable._fc65_("model-type");
                    UpdateModelTypeDependencies(modeltype, line._f2654_);

                    // Remembered so the next fill can tell whether the filter changed.
                    currentFilter = new_filter;

                } else {
                    // Setup checkboxes
                    checkBoxDisplayDesignation.Checked = line._f2633_._f91e_;
                    checkBoxDisplayVariable.Checked = line._f2633_._f29f5_;
                    checkBoxDisplayUnit.Checked = line._f2633_._f920_;
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    style.BackColor = Color.FromKnownColor(KnownColor.Control);
                    _f9e7_.Rows.Clear();
                    if (line._f2633_.Parameter != null) {
                        bool austria = false;
                        foreach (_c166_._c167_._c194_ param in line._f2633_.Parameter.Values) {
                            // Parameters with _f8d2_ below 1 get no row.
                            if (param._f8d2_ < 1) continue; // skip special model parameters
                            // The value and range are shown only for parameters with one of the
                            // two editable modes. Other rows keep an empty, grey, read-only value
                            // cell.
                            bool readwrite = (param._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a8_ || param._f2d7d_ == _c166_._c167_._c194_._f2d7c_._e1a7_);
                            string sunit = param.unit.GetUnitString();
                            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                            cell1.Value = SharedResources.TransProg(param.ToString());
                            DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                            if (readwrite) cell2.Value = param._f2def_(12);
                            DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                            if (readwrite) cell3.Value = param.GetMinMaxString(sunit);
                            DataGridViewComboBoxCell cell4 = new DataGridViewComboBoxCell();
                            DataGridViewCheckBoxCell cell5 = new DataGridViewCheckBoxCell();
                            // The display box is ticked when the line already has an attribute
                            // named by the parameter prefix plus the parameter name; Apply uses
                            // the same name to avoid duplicates.
                            cell5.Value = line._f266a_(FTConst._f2f67_ + param.name) != null;
                            DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                            // austria records whether any parameter has text for the last column;
                            // without any, the column is hidden.
                            if (!string.IsNullOrEmpty(param._f2d7e_)) {
                                austria = true;
                                cell6.Value = param._f2d7e_;
                            }
                            DataGridViewRow row = new DataGridViewRow();
                            row.Cells.AddRange(cell1, cell2, cell3, cell4, cell5, cell6);
                            if (!readwrite) {
                                cell2.ReadOnly = true;
                                cell2.Style = style;
                            }
                            // The last column is editable only for mode _e1a7_.
                            if (param._f2d7d_ != _c166_._c167_._c194_._f2d7c_._e1a7_) {
                                cell6.ReadOnly = true;
                                cell6.Style = style;
                            }
                            // Parameters with unit choices get a unit combo. Its Tag holds a clone
                            // of the parameter, which UnitCombo_SelectedIndexChanged uses to
                            // convert the shown value when the unit changes.
                            string[] units = param.unit.GetUnitStrings();
                            if (units != null) {
                                cell4.Items.AddRange(units);
                                cell4.Value = sunit;
                                cell4.Tag = (_c166_._c167_.FTParameterReal)param.Clone();
                            } else {
                                cell4.ReadOnly = true;
                                cell4.Style = style;
                            }
                            row.Tag = param;
                            _f9e7_.Rows.Add(row);
                        }
                        if (!austria) _f9e7_.Columns[5].Visible = false;
                    }
                }
            }
            else {
                // A line without a model has nothing to show on the parameter or error model tabs.
                HideTab(tabPageParameters);
                HideTab(tabPageErrorModel);
            }

            // Without an error model table, that tab is hidden and removed from optionalTabs, so
            // "show all settings" never brings it back.
            if (errorModelTable == null) {
                HideTab(tabPageErrorModel);
                optionalTabs.Remove(tabPageErrorModel);
            }

            // The tab requested by the caller is selected only if it is still in the tab control,
            // since HideTab may have removed it.
            try {
                if (tab == _f82d_._e4a_ && tabControl.TabPages.Contains(tabPageDrawing)) tabControl.SelectedTab = tabPageDrawing;
                if (tab == _f82d_._e54_ && tabControl.TabPages.Contains(tabPageErrorModel)) tabControl.SelectedTab = tabPageErrorModel;
            } catch { }
            ResumeLayout(false);
            PerformLayout();
            circ._f2171_();
        }

        /// <summary>
        /// Checks edits of the value column (index 1) of real-valued parameters against their
        /// range, in the unit currently chosen in column 3. For example, "2,5" with unit "mm" is
        /// parsed as 2.5 and compared with the minimum and maximum in mm. Text that does not parse
        /// also gets the error marker.
        /// </summary>
        private void ParameterGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Values written by the dialog itself under updateLocked are not validated.
            if (updateLocked) return;

            error = false;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
                DataGridViewRow row = ((DataGridView) sender).Rows[e.RowIndex];
                if (row.Tag is _c166_._c167_._c194_ && e.ColumnIndex == 1) {
                    _c166_._c167_._c194_ param = (_c166_._c167_._c194_) row.Tag;
                    DataGridViewCell cell = row.Cells[e.ColumnIndex];
                    try {
                        if (param is _c166_._c167_.FTParameterReal) {
                            _c166_._c167_.FTParameterReal p = param as _c166_._c167_.FTParameterReal;
                            // A null value or "-" counts as no value and clears the error marker.
                            if (cell.Value != null && cell.Value.ToString() != "-") {
                                string sunit = p.unit.GetUnitString();
                                if (row.Cells[3].Value != null) sunit = row.Cells[3].Value.ToString();
                                double val = double.Parse(cell.Value.ToString().Replace(',', '.'), _f3a_);
                                if (val < p.GetMinValue(sunit) || val > p.GetMaxValue(sunit)) {
                                    cell.ErrorText = "Error";
                                    error = true;
                                } else cell.ErrorText = null;
                            } else cell.ErrorText = null;
                        }
                    } catch {
                        cell.ErrorText = "Error";
                        error = true;
                    }
                }
            }
        }

        /// <summary>
        /// The grid's combo editing control currently hooked. DataGridView reuses its editing
        /// controls, so the handler is detached before hooking again; otherwise one unit change
        /// would run the handler more than once.
        /// </summary>
        private ComboBox combo = null;

        /// <summary>
        /// When the unit of a value-editable row changes, the range text is rebuilt for the new
        /// unit. The shown value is converted through the cloned parameter in the combo cell's Tag,
        /// which is then set to the new unit so the next change converts from it. updateLocked
        /// stops the validation handler from reacting to this write.
        /// </summary>
        private void UnitCombo_SelectedIndexChanged(object sender, EventArgs e) {
            if (updateLocked) return;

            try {
                ComboBox box = (ComboBox) sender;
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) box.Tag;
                // Read-only value rows have no value to convert, so their unit changes are
                // ignored.
                if (!_f9e7_.Rows[cell.RowIndex].Cells[1].ReadOnly) {
                    _c166_._c167_._c194_ param = (_c166_._c167_._c194_) _f9e7_.Rows[cell.RowIndex].Tag;
                    string sunit = (string) ((ComboBox) sender).SelectedItem;
                    _f9e7_.Rows[cell.RowIndex].Cells[2].Value = param.GetMinMaxString(sunit);

                    if (param is _c166_._c167_.FTParameterReal) {

                        // A non-numeric value throws here, and the empty catch leaves the row with
                        // only its range text updated.
                        double val = double.Parse(_f9e7_.Rows[cell.RowIndex].Cells[1].Value.ToString().Replace(',', '.'), _f3a_);
                        if (cell.Tag != null && cell.Tag is _c166_._c167_.FTParameterReal) {
                            _c166_._c167_.FTParameterReal tparam = (_c166_._c167_.FTParameterReal) cell.Tag;
                            val = tparam.unit.GetUnitValue(val, sunit);
                            tparam.SetValue(val, sunit);
                            updateLocked = true;
                            _f9e7_.Rows[cell.RowIndex].Cells[1].Value = string.Format(_f3a_, "{0:G}", val);
                            updateLocked = false;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// When a combo editor appears, the handler is attached to it and the cell being edited is
        /// stored in its Tag, so the handler knows which row it serves.
        /// </summary>
        private void ParameterGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            try {
                if (combo != null) combo.SelectedIndexChanged -= UnitCombo_SelectedIndexChanged;

                if (e.Control is ComboBox) {
                    combo = e.Control as ComboBox;
                    if (combo != null) {
                        combo.SelectedIndexChanged += UnitCombo_SelectedIndexChanged;
                        combo.Tag = ((DataGridView) sender).CurrentCell;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Ends the hook from EditingControlShowing, so unit changes after editing are not handled,
        /// and resets a shared GalriVia state to None.
        /// </summary>
        private void ParameterGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            try {
                if (combo != null) combo.SelectedIndexChanged -= UnitCombo_SelectedIndexChanged;
            }
            catch { }
            combo = null;
            try {
                GalriVia._c1a1_._f2e63_ = GalriVia._f2e62_.None;
            }
            catch { }
        }

        private void ParameterGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
        }

        /// <summary>
        /// A null value means the attribute is missing, unlike an empty string. The attribute is
        /// created only when the line lacks it and the catalogue data has no attribute of that
        /// name.
        /// </summary>
        private static void AddAttribute(FTLine line, string name) {
            if (line.GetAttributeValue(name) == null && line.DKI.GetAttribute(name) == null) line.SetAttribute(name, "", "");
        }

	    /// <summary>
	    /// Unregisters from the parent's list. Pages still in the tab control are dropped from
	    /// removedTabs, because the form disposes them itself; only the pages that were hidden at
	    /// close are disposed here.
	    /// </summary>
	    private void LineProps_FormClosed(object sender, FormClosedEventArgs e) {
			parentWnd._f10f1_.Remove(this);

            foreach (TabPage page in tabControl.TabPages)
            {
                if (removedTabs.Contains(page)) removedTabs.Remove(page);
            }
			foreach (var item in removedTabs)
				item.Dispose();
		}

		/// <summary>
		/// Applies first. The dialog closes only if Apply did not stop on duplicate attribute
		/// names; the parent window is activated before closing.
		/// </summary>
		private void ButtonOK_Click(object sender, System.EventArgs e) {
			ButtonApply_Click(sender, e);
            if (closeAfterApply)
            {
                parentWnd.Activate();
                Close();
            }
		}

        /// <summary>
        /// Linear search returning the first attribute with the given name, or null for a null or
        /// empty list or no match.
        /// </summary>
        private FTComponent.ComponentAttribute FindAttribute(string name, FTComponent.ComponentAttribute[] list) {
			try {
                if (list != null && list.Length > 0)
                {
                    foreach (FTComponent.ComponentAttribute attrib in list) if (attrib.name == name) return attrib;
                }
			} catch { }
			return null;
		}

        /// <summary>
        /// Writes the dialog back to the line. Steps: check for duplicate user attribute names, set
        /// the simple properties, set the parameter values, set label visibility, move catalogue
        /// rows that are no longer on the line and displayed parameters into the user grid, write
        /// both grids to the circuit, then sync the part number, description, layer, bridge and
        /// geometry attributes. The names gathered in the duplicate check are reused later to avoid
        /// adding parameter rows twice.
        /// </summary>
        private void ButtonApply_Click(object sender, System.EventArgs e) {
            // Reset on every Apply; only the duplicate-name refusal below clears it.
            closeAfterApply = true;
            FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return; }

            // Opens the circuit bracket that every exit path closes with circ._f2171_.
            circ._f216f_();
            circ.SetChangedFlag();
			try {
			// A line without a connector or component throws here; the exception is ignored.
			line.connector.component.changed = true; } catch { }
            List<string> attribs = new List<string>();
            foreach (DataGridViewRow row in _f9ed_.Rows) {
                DataGridViewCell cell = row.Cells[0];
                string name = (string) cell.Value;
                // The raw name in the Tag wins over the shown, possibly translated text, so two
                // rows are duplicates when their underlying keys match.
                if (cell.Tag != null && cell.Tag is string) name = (string)cell.Tag;
                if (name != null && name.Length > 0) {
                    // On the first repeated name the user tab is brought forward and the user is
                    // asked. Yes stops checking and saves anyway; No closes the bracket and
                    // returns, with closeAfterApply false.
                    if (attribs.Contains(name)) {
                        updateLocked = true;
                        tabControl.SelectedTab = tabPageUser;
                        DialogResult result = MessageBox.Show(SharedResources.TransProg("~QuestionAcceptDuplicatedAttributeName"), @"FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        updateLocked = false;
                        // Abort save
                        if (result == DialogResult.Yes) break;
                        circ._f2171_();
                        closeAfterApply = false;
                        return;
                    } else attribs.Add(name);
                }
            }
            
			// Finish undo action		
			circ._f21d5_();

			line._f21e4_ = checkBoxAutoDesignation.Checked;

			line._f64e_ = checkBoxPartsList.Checked;

			line.display_in_tube_or_wiring_lists = checkBoxTubeList.Checked;

			line.DKI.part_nr = textBoxPartNumber.Text;

			line.designation = textBoxDesignation.Text;

			line.DKI.description = textBoxDescription.Text;

			line.GraphProps._f2673_ = checkBoxStraightLine.Checked;

			line.GraphProps.color = colorControl.color;

			line.GraphProps.style = lineStyleControl.style;

			line.GraphProps.thickness = thicknessControl.thickness;

            // Caps are saved under the same feature check as in _f72_, so without it the line's
            // caps stay as they were.
            if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
            {

                line.GraphProps._f2675_ = startCapControl.cap;
                line.GraphProps._f2676_ = endCapControl.cap;
            }
            // Attributes from parameter table
            if (tabControl.TabPages.Contains(tabPageParameters))
            {

                // Applies only to the plain grid on a visible parameters tab. Each row's parameter
                // is matched by name to the line's model. The chosen unit is set first, then the
                // value, and only when it parses and lies in range; otherwise the stored value
                // stays as it was.
                foreach (DataGridViewRow row in _f9e7_.Rows)
                {
                    _c166_._c167_._c194_ new_param = (_c166_._c167_._c194_)row.Tag;
                    if (new_param != null)
                    {
                        string name = new_param.name;
                        _c166_._c167_._c194_ org_param = line._f2633_._f9bb_(name);
                        if (org_param != null)
                        {
                            string sunit = null;
                            if (row.Cells[3].Value != null)
                                sunit = row.Cells[3].Value.ToString();
                            if (row.Cells[1].Value != null)
                            {
                                org_param.unit.SetUnit(sunit);
                                string value = row.Cells[1].Value.ToString();
                                double val;
                                // "1,5" becomes "1.5" and is parsed with the US format, so both
                                // decimal separators work.
                                if (double.TryParse(value.Replace(",", "."), System.Globalization.NumberStyles.Float, _f3a_, out val))
                                {
                                    if (val >= org_param.GetMinValue(sunit) && val <= org_param.GetMaxValue(sunit))
                                    {
                                        org_param.SetValue(value, sunit);
                                    }
                                }
                            }
                            else
                                if (sunit != null) org_param.unit.SetUnit(sunit);
                        }
                    }
                }
            }

			try {
				// An existing linked label only has its visibility toggled. Without one, a label
				// is created only when the box is ticked, using two settings from the parent
				// window.
				FTComponent attrib = line._f2645_;
				if (attrib != null && circ._f3e2_(attrib.ID) != null) {
					FTComponent orig_attrib = circ._f3e2_(attrib.ID);
					orig_attrib.GraphProps.visible = checkBoxShowDesignation.Checked;
				} else if (checkBoxShowDesignation.Checked) line._f2647_(circ, parentWnd._f11e2_._f11b4_, parentWnd._f11e2_._f118c_);
			} catch { }
            // Ad special db attribs to list
			foreach (DataGridViewRow row in _f9eb_.Rows) {
				// Catalogue rows whose attribute id the line's catalogue data no longer has are
				// copied into the user grid with an empty comment. The attribute tag moves to the
				// new row and the old row's Tag is cleared, so the catalogue write-back does not
				// handle that attribute again.
				if (!(row.Tag is FTComponent.ComponentAttribute)) continue;
				string sAttributeId = ((FTComponent.ComponentAttribute)row.Tag).id;
				FTComponent.ComponentAttribute attrib = line.DKI._f2ab3_(sAttributeId);
				if (attrib == null) {
					DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
					cell.Value = row.Cells[0].Value; cell.Tag = row.Cells[0].Tag;
					DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
					cell2.Value = row.Cells[1].Value; cell2.Tag = row.Cells[1].Tag;
					DataGridViewCheckBoxCell cell3 = new DataGridViewCheckBoxCell();
					cell3.Value = row.Cells[2].Value; cell3.Tag = row.Cells[2].Tag;
					DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
					cell4.Value = "";
					DataGridViewRow nRow = new DataGridViewRow();
					nRow.Cells.Add(cell); nRow.Cells.Add(cell2); nRow.Cells.Add(cell3); nRow.Cells.Add(cell4);
					nRow.Tag = row.Tag; row.Tag = null;
					_f9ed_.Rows.Add(nRow);
				}
			}

			if (line._f2633_ != null) {
				// The three display options are stored on the model and also kept locally. They
				// decide the comment flags of the attribute rows built for displayed parameters
				// below and in ApplyDynamicProperties.
				bool austria = line._f2633_._f91e_ = checkBoxDisplayDesignation.Checked;
				bool str_units_visible = line._f2633_._f29f5_ = checkBoxDisplayVariable.Checked;
				bool visible = line._f2633_._f920_ = checkBoxDisplayUnit.Checked;
                // Both dynamic tables, when present, write their values to the model and may add
                // user rows for shown entries.
                if (dynamicPropertyTable != null) ApplyDynamicProperties(line, dynamicPropertyTable, attribs, austria, str_units_visible, visible);
				if (errorModelTable != null) ApplyDynamicProperties(line, errorModelTable, attribs, austria, str_units_visible, visible);
                foreach (DataGridViewRow row in _f9e7_.Rows)
                {
                    try
                    {
                        if (row.Tag != null && row.Tag is _c166_._c167_._c194_)
                        {
                            _c166_._c167_._c194_ param = (_c166_._c167_._c194_)row.Tag;
                            string name = FTConst._f2f67_ + param.name;
                            // Grid rows with the display box ticked and no attribute of that name
                            // yet become new user rows. A null display cell throws on the bool
                            // cast, and the row is skipped by the catch.
                            if (!attribs.Contains(name) && (bool)row.Cells[4].Value == true)
                            {
                                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                cell.Value = name;
                                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                cell2.Value = param._f2def_();
                                DataGridViewCheckBoxCell cell3 = new DataGridViewCheckBoxCell();
                                if (row.Cells.Count > 2) cell3.Value = row.Cells[4].Value;
                                DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                                // The comment is the base flag text plus one flag per chosen
                                // option; with designation and unit chosen it is _f2f68_ + _f2f6a_
                                // + _f2f69_.
                                string str = FTConst._f2f68_;
                                if (austria) str += FTConst._f2f6a_;
                                if (str_units_visible) str += FTConst._f2f6b_;
                                if (visible) str += FTConst._f2f69_;
                                cell4.Value = str;
                                DataGridViewRow nRow = new DataGridViewRow();
                                nRow.Cells.Add(cell);
                                nRow.Cells.Add(cell2);
                                // The parameter grid has six columns, so the display and comment
                                // cells are added.
                                if (_f9e7_.ColumnCount > nRow.Cells.Count)
                                {
                                    nRow.Cells.Add(cell3);
                                    nRow.Cells.Add(cell4);
                                }
                                // Clearing the Tag stops a later pass from adding the same row
                                // again.
                                row.Tag = null;
                                _f9ed_.Rows.Add(nRow);
                            }
                        }
                    }
                    catch { }
                }
			}
			// Both grids, including the rows added above, are written back to the line through the
			// circuit; the graphic id from _f72_ and a parent setting go with them.
			circ._f24d8_(line, _f9ed_, lineGraphId, parentWnd._f11e2_._f118f_);
			circ._f24da_(line, _f9eb_, lineGraphId, parentWnd._f11e2_._f118f_);
			// The part number is mirrored into an attribute. If the catalogue data already has
			// that attribute, it is set there under its project-translated name; otherwise it is
			// set on the line with the comment from _f2669_.
			if (!string.IsNullOrEmpty(line.DKI.part_nr)) {
				if (line.DKI._f2ab3_(FTConst._f2f74_) != null) {
                    string sProject = circ._f2141_(prj);
					line.DKI.SetAttribute(FTConst._f2f74_, SharedResources._f25b8_(FTConst._f2f74_, sProject), line.DKI.part_nr, "");
				} else {
					line.SetAttribute(FTConst._f2f74_, line.DKI.part_nr, line._f2669_(FTConst._f2f74_));
				}
			}
			// The description is mirrored the same way as the part number.
			if (!string.IsNullOrEmpty(line.DKI.description)) {
				if (line.DKI._f2ab3_(FTConst._f2f79_) != null) {
                    string sProject = circ._f2141_(prj);
					line.DKI.SetAttribute(FTConst._f2f79_, SharedResources._f25b8_(FTConst._f2f79_, sProject), line.DKI.description, "");
				} else {
					line.SetAttribute(FTConst._f2f79_, line.DKI.description, line._f2669_(FTConst._f2f79_));
				}
			}

			// Index back to layer number: index 2 becomes layer 3.
			int ilayer = comboBoxLayer.SelectedIndex + 1;
			line.GraphProps.layer = ilayer;
			if (line._f2654_)
				if (checkBoxBridge.Checked) {
					// A new bridge object replaces the old one but keeps its _f2686_ flag. Cable
					// stores level 0, plug stores index + 1, and an unticked box removes the
					// settings.
					line._f2687_ = new FTLine._c125_ { _f2686_ = line._f2687_ != null && line._f2687_._f2686_ };
					if (radioButtonCable.Checked) line._f2687_.level = 0;
					else {
						if (comboBoxLevel.SelectedIndex >= 0) line._f2687_.level = comboBoxLevel.SelectedIndex + 1;
					}
				} else line._f2687_ = null;

            // For straight lines, the model's "d" and "L" values are written as value text, a
            // space and the unit string into the two geometry attributes _f72_ created; a missing
            // model or parameter is ignored.
            if (line._f2657_)
			{
				try {
					_c166_._c167_._c194_ l_param = line._f2633_._f9bb_("d");
                    if (l_param != null) line.SetAttribute(FTConst._f2f9a_, l_param._f2def_() + " " + l_param.unit.GetUnitString(), null);
				} catch { }
				try {
					_c166_._c167_._c194_ l_param = line._f2633_._f9bb_("L");
                    if (l_param != null) line.SetAttribute(FTConst._f2f9b_, l_param._f2def_() + " " + l_param.unit.GetUnitString(), null);
				} catch { }
			}

            // Project was modified...
            if (prj != null && prj._f32a9_ != null)
                prj.SetChangedFlag(circ);

	        // Names the undo action and closes it before the circuit bracket is closed.
	        circ._f220a_(@"~ActionEditProperties", true);
	        circ._f21dc_();

			circ._f2171_();
			// To update formulas
			if (!updateLocked) {
                // The user grid is emptied so _f72_ rebuilds it from the stored attributes,
                // refreshing computed values. Under updateLocked the grids keep their current
                // rows.
                _f9ed_.Rows.Clear();
                _f72_();
			}
		}

		/// <summary>
		/// Copies each dynamic table entry into the model parameter with the same ident. Real
		/// values must parse and lie in range; integers shown as combo boxes or radio buttons skip
		/// the range check. For _c19a_ the value "1" means true, any other integer false, and
		/// otherwise "true" or "false" text is accepted. _c199_ takes the raw text. When a value is
		/// rejected only the unit is applied. Entries marked Show whose attribute is not yet
		/// present become new user rows.
		/// </summary>
		private void ApplyDynamicProperties(FTLine line, _c99_ dyn_prop_tab, List<string> present_attribs, bool showDesignation, bool showVariable, bool showUnit) {
			foreach (_c3e_ entry in dyn_prop_tab) {
				_c166_._c167_._c194_ new_param = line._f2633_._f9bb_(entry.Ident);
				if (new_param != null) {
					if (new_param is _c166_._c167_.FTParameterReal) {
                        double val;
                        // For example, "4,5" parses as 4.5, which is accepted only between the
                        // parameter's minimum and maximum in the entry's unit.
                        if (double.TryParse(entry.Value.Replace(",", "."), System.Globalization.NumberStyles.Float, _f3a_, out val)) {
                            if (val >= new_param.GetMinValue(entry.Unit) && val <= new_param.GetMaxValue(entry.Unit))
                                new_param.SetValue(val, entry.Unit);
                            else
                                new_param.unit.SetUnit(entry.Unit);
                        } else
                            new_param.unit.SetUnit(entry.Unit);
                    } else if (new_param is _c166_._c167_.FTParameterInt) {
                        int val;
                        if (int.TryParse(entry.Value, out val)) {
                            // Choice controls offer only valid values, so their integers are
                            // stored without a range check.
                            if (val >= new_param.GetMinValue(entry.Unit) && val <= new_param.GetMaxValue(entry.Unit)
                                || entry.LayoutStyle == FS5PropertyControlManual.LayoutStyle.ComboBox
                                || entry.LayoutStyle == FS5PropertyControlManual.LayoutStyle.RadioButton)
                                new_param.SetValue(val, entry.Unit);
                            else
                                new_param.unit.SetUnit(entry.Unit);
                        } else
                            new_param.unit.SetUnit(entry.Unit);
                    } else if (new_param is _c166_._c167_._c19a_) {
						// Only an integer equal to 1 gives true; "0" or "2" give false.
						if (int.TryParse(entry.Value, out int iVal)) new_param.SetValue(iVal == 1);
						else if (bool.TryParse(entry.Value, out bool bVal)) new_param.SetValue(bVal);
					}
					else if (new_param is _c166_._c167_._c199_)                   
						new_param.SetValue(entry.Value);
					string param_name = FTConst._f2f67_ + new_param.name;
					// Does not exist up to now? => Add user defind parameters
					if (!present_attribs.Contains(param_name) && entry.Show) {
						// The new row uses the same naming and comment flags as the plain grid
						// path in Apply, with the display box ticked.
						DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
						cell.Value = param_name;
						DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
						cell2.Value = new_param._f2def_();
						DataGridViewCheckBoxCell cell3 = new DataGridViewCheckBoxCell();
					    cell3.Value = true;
						DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
						string str = FTConst._f2f68_;
						if (showDesignation) str += FTConst._f2f6a_;
						if (showVariable) str += FTConst._f2f6b_;
						if (showUnit) str += FTConst._f2f69_;
						cell4.Value = str;
						DataGridViewRow row = new DataGridViewRow();
						row.Cells.Add(cell);
						row.Cells.Add(cell2);
                        // The parameter grid has six columns, so all four cells are added.
                        if (_f9e7_.ColumnCount > row.Cells.Count) {
                            row.Cells.Add(cell3);
                            row.Cells.Add(cell4);
                        }
						_f9ed_.Rows.Add(row);
					}
				}
			}
		}

        /// <summary>
        /// Nothing is written; the dialog just hands focus back to the parent.
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e) {
			parentWnd.Activate();
			Close();
		}

		private void LineProps_Activated(object sender, System.EventArgs e) {

			// Runs on every activation: Apply and OK are enabled only while the circuit's _f203a_
			// state is None.
			if (circ == null || circ._f203a_ != FTCircuit._f2039_.None) {
                ButtonApply.Enabled = ButtonOK.Enabled = false;
                return;
			} else {
				ButtonApply.Enabled = ButtonOK.Enabled = true;
			}

			// The rest runs once, guarded by _f804_.
			if (!_f804_) return;
			_f804_ = false;

            try {
                FTLine line = circ._f3f4_(lineId);
                if (line == null) { Close(); return; }
                // Controls, column headers and toolbar items are translated before the fill, so
                // the texts set by _f72_ are not replaced by the generic translations.
                SharedResources.TranslateControls(this);
                SharedResources.TransProg(_f9eb_.Columns);
                SharedResources.TransProg(_f9ed_.Columns);
                SharedResources.TranslateControls(toolStripDKI.Items);
                SharedResources.TranslateControls(toolStripUser.Items);
                SharedResources.TransProg(_f9e7_.Columns);
                SharedResources.TransProg(_fac2_.Columns);
                // The fill is skipped while updateLocked is set.
                if (!updateLocked) _f72_();
                // The line is selected in the circuit and all views are repainted, so the edited
                // line stands out while the dialog is open.
                circ._f3fb_();
                line.SelectObject();

                UpdateToolbarButtons();
                parentWnd.InvalidateAllViews(circ, true);
            } catch { }
        }

        /// <summary>
        /// Lets other code, such as the colour control set up in Load, lock or unlock the dialog's
        /// handlers.
        /// </summary>
        public void _f953_(bool do_lock) {
			updateLocked = do_lock;
		}

        /// <summary>
        /// The title is chosen by line kind; the first matching flag wins and other lines keep the
        /// designer title.
        /// </summary>
        private void LineProps_Load(object sender, System.EventArgs e) {
            FTLine line = circ._f3f4_(lineId);
            if (line == null) {Close();return;}

			if (line._f2655_)
				Text = SharedResources.TransProg("~PneumaticConnectionLine");
			else if (line._f2654_)
				Text = SharedResources.TransProg("~ElectricConnectionLine");
			else if (line._f2656_)
				Text = SharedResources.TransProg("~HydraulicConnectionLine");
			else if (line._f2658_)
				Text = SharedResources.TransProg("~DigitalConnectionLine");
			else if (line._f2659_)
				Text = SharedResources.TransProg("~GrafcetConnectionLine");

			// Gives the colour control the lock setter, so it can hold the dialog's handlers off
			// while it works.
			colorControl._f39ed_ = _f953_;

			if (line._f2654_)
				checkBoxTubeList.Text = SharedResources.TransProg("~OptionDoDisplayInWiringLists");

            // The identification tab is always hidden; HideTab records it so FormClosed disposes
            // it.
            HideTab(tabPageIdentification);
            // Lines without user attributes open on the drawing tab.
            if (line._f2ae9_ == null || line._f2ae9_.Count < 1) tabControl.SelectedTab = tabPageDrawing;
            
            if (!SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
            {
                labelStartCap.Visible = startCapControl.Visible = false;
                labelEndCap.Visible = endCapControl.Visible = false;
                // Without the cap controls, the straight-line checkbox moves up into the start
                // cap's place.
                checkBoxStraightLine.Top = startCapControl.Top;
            }
        }

        /// <summary>
        /// Paste is enabled only when the clipboard holds text in which every non-empty line has at
        /// least two tab-separated cells after leading tabs are trimmed: "Name\tValue" qualifies,
        /// but a line "Name" disables it. Copy, cut and delete follow the selection in each grid.
        /// </summary>
        private void UpdateToolbarButtons() {
			if (updateLocked) return;

			bool enable_paste = false;
			if (Clipboard.ContainsText()) {
				string data = Clipboard.GetText();
				if (data.Length > 0) {
					enable_paste = true;
					string[] rows = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string row in rows) {
						string arow = row.TrimStart(new char[] { '\t' });
						string[] cell = arow.Split(new char[] { '\t' });
						if (cell.Length < 2) {
							enable_paste = false;
							break;
						}
					}
				}
			}
			toolStripButtonUserPaste.Enabled = enable_paste;
			// User grid actions need a selection that is not only the new-row placeholder; two
			// selected rows, or one real row, are enough.
			toolStripButtonUserCopy.Enabled = toolStripButtonUserCut.Enabled = toolStripButtonUserDelete.Enabled = _f9ed_.SelectedRows.Count > 0 && (_f9ed_.SelectedRows.Count > 1 || !_f9ed_.SelectedRows[0].IsNewRow);
			// The catalogue grid actions are enabled whenever it has a selected row.
			toolStripButtonDKICopy.Enabled = toolStripButtonDKICut.Enabled = toolStripButtonDKIDelete.Enabled = _f9eb_.SelectedRows.Count > 0 && (_f9eb_.SelectedRows.Count > 0 || !_f9eb_.SelectedRows[0].IsNewRow);
		}

		/// <summary>
		/// The shared grid helper's two flags select the action: copy is (true, false), cut (true,
		/// true) and delete (false, true). Nothing happens unless the owning tab is selected.
		/// </summary>
		private void UserCopy_Click(object sender, System.EventArgs e) {
			if (tabControl.SelectedTab == tabPageUser)
                FTComponent.ComponentAttribute._f2a33_(_f9ed_, true, false);
            UpdateToolbarButtons();
		}

		private void UserCut_Click(object sender, System.EventArgs e) {
			if (tabControl.SelectedTab == tabPageUser)
				FTComponent.ComponentAttribute._f2a33_(_f9ed_, true, true);
			UpdateToolbarButtons();
		}

		private void UserDelete_Click(object sender, System.EventArgs e) {
			// Deletes the selected user rows without copying them.
			if (tabControl.SelectedTab == tabPageUser)
				FTComponent.ComponentAttribute._f2a33_(_f9ed_, false, true);
			UpdateToolbarButtons();
		}

		/// <summary>
		/// After the shared paste helper fills the grid, every row is checked again. Names
		/// beginning with "~" are translated, greyed and locked as in FillUserAttributes, and each
		/// cell goes through ApplyTranslation.
		/// </summary>
		private void UserPaste_Click(object sender, System.EventArgs e) {
			if (tabControl.SelectedTab == tabPageUser) {
                string sProject = circ._f2141_(prj);
				DataGridViewCellStyle greyStyle = new DataGridViewCellStyle();
				greyStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
				FTComponent.ComponentAttribute._f2a34_(_f9ed_);
				try {
					// Check for parts of process circuits etc.
					foreach (DataGridViewRow row in _f9ed_.Rows) {
						// Only string names are checked; rows whose name cell holds anything else
						// are left as pasted.
						if (row.Cells[0].Value is string) {
							string attribdesig = row.Cells[0].Value.ToString();
							// Check if attribute is locked
							if (attribdesig.StartsWith("~")) {
								attribdesig = SharedResources._f25b8_(attribdesig, sProject);
								row.Cells[0].Value = attribdesig;
								row.Cells[0].ReadOnly = true;
								row.Cells[0].Style = greyStyle;
							}
						}
						foreach (DataGridViewCell cell in row.Cells) ApplyTranslation(cell);
					}
				} catch { }
			}
			UpdateToolbarButtons();
		}

		private void UserGrid_SelectionChanged(object sender, System.EventArgs e) {
			UpdateToolbarButtons();
		}

		/// <summary>
		/// Editing the value of the part-number or description attribute row, found by the raw name
		/// in the first cell's Tag, copies the new text into the matching text box.
		/// </summary>
		private void UserGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			try {
				if (e.RowIndex >= 0 && e.ColumnIndex == 1 && _f9ed_.Rows[e.RowIndex].Cells[0].Tag is string) {
					string id = (string)_f9ed_.Rows[e.RowIndex].Cells[0].Tag;
					if (id == FTConst._f2f74_) textBoxPartNumber.Text = (string)_f9ed_.Rows[e.RowIndex].Cells[1].Value;
					else if (id == FTConst._f2f79_) textBoxDescription.Text = (string)_f9ed_.Rows[e.RowIndex].Cells[1].Value;
				}
			}
			catch { }
			UpdateToolbarButtons();
		}

		private void DKICopy_Click(object sender, System.EventArgs e) {
			if (tabControl.SelectedTab == tabPageCatalog)
				FTComponent.ComponentAttribute._f2a33_(_f9eb_, true, false);
			UpdateToolbarButtons();
		}

		private void DKICut_Click(object sender, System.EventArgs e) {
			if (tabControl.SelectedTab == tabPageCatalog)
				FTComponent.ComponentAttribute._f2a33_(_f9eb_, true, true);
			UpdateToolbarButtons();
		}

		private void DKIDelete_Click(object sender, System.EventArgs e) {
			if (tabControl.SelectedTab == tabPageCatalog)
				FTComponent.ComponentAttribute._f2a33_(_f9eb_, false, true);
			UpdateToolbarButtons();
		}

		private void DKIGrid_SelectionChanged(object sender, System.EventArgs e) {
			UpdateToolbarButtons();
		}

		private void DKIGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			UpdateToolbarButtons();
		}


        /// <summary>
        /// Help depends on the selected tab and line kind. On the parameters tab the first topic
        /// that opens for the line kind ends the search. The drawing tab tries its own topic, then
        /// the general one, then a last fallback topic.
        /// </summary>
        private void buttonHelp_Click(object sender, System.EventArgs e) {
            try {
                FTLine line = circ._f3f4_(lineId);
                if (line == null) { Close(); return; }
                // Hydraulic and pneumatic help
                if (tabControl.SelectedTab == tabPageParameters) {
                    if (line._f2655_ && SharedResources.OpenHelp(this, "Pneu.Line", false)) return;
                    if (line._f2656_ && SharedResources.OpenHelp(this, "Hyd.Line", false)) return;
                    if (line._f2654_ && SharedResources.OpenHelp(this, "ET.Line", false)) return;
                    if (line._f2658_ && SharedResources.OpenHelp(this, "Digital.Line", false)) return;
                    if (line._f2659_ && SharedResources.OpenHelp(this, "Grafcet.Line", false)) return;
                }
                // Physical properties
                if (tabControl.SelectedTab == tabPageDrawing && SharedResources.OpenHelp(this, "dialog-line-props2", false)) return;
                // DKI and User
                if (SharedResources.OpenHelp(this, "dialog-line-props1", false)) return;
                // Fail-safe
                SharedResources.OpenHelp(this, "dialog-line-props");
            } catch { }
        }

        /// <summary>
        /// Cancels the default help request and routes it to the same handler as the help button.
        /// </summary>
        private void HelpButton_Clicked(object sender, CancelEventArgs e) {
			e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
		}
        
		private void ButtonFind_Click(object sender, System.EventArgs e) {
		}

        /// <summary>
        /// Ticking the bridge box enables its panel and fills in missing choices: level index 0 and
        /// plug.
        /// </summary>
        private void BridgeCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return; }
            panelBridge.Enabled = checkBoxBridge.Checked;
			if (checkBoxBridge.Checked) {
				if (comboBoxLevel.SelectedIndex < 0) comboBoxLevel.SelectedIndex = 0;
				if (!radioButtonPlug.Checked && !radioButtonCable.Checked) radioButtonPlug.Checked = true;
			}
		}

        /// <summary>
        /// The level applies only to plugs, so choosing cable disables it; choosing plug selects
        /// level index 0 if none is set.
        /// </summary>
        private void LinkType_CheckedChanged(object sender, System.EventArgs e) {
			if (radioButtonPlug.Checked) {
				labelLevel.Enabled = true;
				comboBoxLevel.Enabled = true;
				if (comboBoxLevel.SelectedIndex < 0) comboBoxLevel.SelectedIndex = 0;
			} else {
				labelLevel.Enabled = false;
				comboBoxLevel.Enabled = false;
			}
		}

		/// <summary>
		/// When editing starts, the raw text from the Tag replaces the translated text. The
		/// text-buffer menu is rebuilt from the list for the column: values for column 1, comments
		/// for column 3, names otherwise.
		/// </summary>
		private void UserGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			try {
				if (_f9ed_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && _f9ed_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is string)
					_f9ed_.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (string) _f9ed_.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
				toolStripButtonShowTranslationTable.Enabled = hasDatabaseAttributes;
				toolStripDropDownButtonTextBuffer.DropDownItems.Clear();
				List<string> buffer = SharedResources._f25c3_;
				if (e.ColumnIndex == 1) buffer = SharedResources._f25c4_;
				else if (e.ColumnIndex == 3) buffer = SharedResources._f25c5_;
				foreach (string text in buffer) {
					ToolStripMenuItem item = new ToolStripMenuItem();
					item.Text = text;
					// Each menu item keeps a reference to its list, so the click handler can
					// record the use in that list.
					item.Tag = buffer;
					item.Click += new EventHandler(TextBufferItem_Click);
					toolStripDropDownButtonTextBuffer.DropDownItems.Add(item);
				}
				// The buffer menu is enabled only when the chosen list has entries.
				toolStripDropDownButtonTextBuffer.Enabled = toolStripDropDownButtonTextBuffer.DropDownItems.Count > 0;
			} catch { }
		}

		/// <summary>
		/// Stores the cell's raw text in its Tag and, when the database map has that text, shows
		/// the mapped text with the Info colour. A mapped description or part number row also
		/// copies the raw value into its text box. Unmapped cells get the grid's default
		/// background.
		/// </summary>
		private void ApplyTranslation(DataGridViewCell cell) {
			try {
				DataGridViewRow row = cell.OwningRow;
				bool bInfoUsed = false;
				// A null Tag first takes the value; a string Tag is then replaced by the current
				// value, so the Tag always holds the text just entered.
				if (cell.Tag == null) cell.Tag = cell.Value;
				if (cell.Tag != null && cell.Tag is string) {
					cell.Tag = cell.Value;
					// Show translation if available
					if (_f9ed_.Tag != null && _f9ed_.Tag is SharedResources._c11f_) {
						SharedResources._c11f_ dbt_info = (SharedResources._c11f_)_f9ed_.Tag;
						if (dbt_info != null) {
							string s = (string)cell.Value;
							// Override with db value
							if (dbt_info._f1917_.ContainsKey(s)) {
								// The raw text stays in the Tag for write-back, while the mapped
								// text is only displayed.
								bInfoUsed = true;
								cell.Value = dbt_info._f1917_[s];
							}
						}
					}
				}
				// textbox values updated, too
				if (bInfoUsed) {
					// Show info color
					cell.Style.BackColor = Color.FromKnownColor(KnownColor.Info);
					if (row.Cells[0].Tag is string) {
						string name = (string)row.Cells[0].Tag;
						if (name == FTConst._f2f79_) textBoxDescription.Text = (string)cell.Tag;
						if (name == FTConst._f2f74_) textBoxPartNumber.Text = (string)cell.Tag;
					}
				} else cell.Style.BackColor = _f9ed_.DefaultCellStyle.BackColor;
			}
			catch { }
		}

		private void UserGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			try {
				if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
					ApplyTranslation(_f9ed_.Rows[e.RowIndex].Cells[e.ColumnIndex]);
				toolStripButtonShowTranslationTable.Enabled = false;
				toolStripDropDownButtonTextBuffer.Enabled = false;
			} catch { }
		}

		/// <summary>
		/// If the description row exists, only its display cell (column 2) follows the checkbox and
		/// the method stops. Otherwise ticking the box adds a locked grey description row with the
		/// current description text, display ticked and an empty comment.
		/// </summary>
		private void DisplayDescription_CheckedChanged(object sender, System.EventArgs e) {
			foreach (DataGridViewRow row in _f9ed_.Rows) {
				try {
					if (row.Cells[0].Value != null) {
						string s = row.Cells[0].Value.ToString();
						if (row.Cells[0].Tag != null && row.Cells[0].Tag is string) {
							s = (string)row.Cells[0].Tag;
							if (!string.IsNullOrEmpty(s) && s == FTConst._f2f79_) {
								row.Cells[2].Value = checkBoxShowDescription.Checked;
								return;
							}
						}
					}
				}
				catch { }
			}
			if (checkBoxShowDescription.Checked) {
				string sProject;
				// Add label if not found
				try {
					DataGridViewCellStyle greyStyle = new DataGridViewCellStyle();
					greyStyle.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
					sProject = circ._f2141_(prj);
					DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
					int iRowSpan = 1;
					string sDesig = FTConst._f2f79_;
					sDesig = SharedResources._f25b8_(sDesig, sProject);
					cell.Style = greyStyle;
					cell.Tag = FTConst._f2f79_;
					cell.Value = sDesig;
					DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
					string sValue = textBoxDescription.Text;
					cell2.Tag = sValue;
					cell2.Value = sValue;
					// Long descriptions enlarge the row: 200 characters give 200 / 80 + 1 = 3.
					if (sValue != null && sValue.Length > 80) iRowSpan = System.Math.Max(iRowSpan, (sValue.Length / 80) + 1);
					DataGridViewCheckBoxCell cell3 = new DataGridViewCheckBoxCell();
					cell3.Value = true;
					DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
					cell4.Value = "";
					DataGridViewRow row = new DataGridViewRow();
					row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
					if (iRowSpan > 1) row.Height *= iRowSpan;
					row.Cells.Add(cell);
					row.Cells.Add(cell2);
					row.Cells.Add(cell3);
					row.Cells.Add(cell4);
					_f9ed_.Rows.Add(row);
					cell.ReadOnly = true;
				}
				catch { }
			}
		}

		private void UserGrid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			// hack to detect unregistered version
            int ReadRegistryKeyValue = 1752;
			string info = string.Format("{0}-{1}-{2}", ReadRegistryKeyValue, (2 ^ ReadRegistryKeyValue), (156 ^ GalriVia._c1e6_._f34d8_));
			try {
				string sPacket = GalriVia._c1e6_.GetWibuInfo(info, 3);
				ReadRegistryKeyValue = 69 - sPacket.Substring(1).ToCharArray()[0];
			}
			catch { }

			// Clicks on column 2 of the description row set checkBoxShowDescription to the inverse
			// of the looked-up cell's current value; rows of other attributes are ignored.
			if (e.RowIndex >= 0 && e.ColumnIndex == 2) {
				DataGridViewCell cellDisplay = ((DataGridView) sender).Rows[e.RowIndex].Cells[ReadRegistryKeyValue] as DataGridViewCell;
				FTComponent.ComponentAttribute attribture = (FTComponent.ComponentAttribute)((DataGridView)sender).Rows[e.RowIndex].Tag;
				try {
					if (attribture != null && attribture.name == FTConst._f2f79_) checkBoxShowDescription.Checked = (cellDisplay.Value == null || !(bool)cellDisplay.Value);
				}
				catch { }
			}
		}

		/// <summary>
		/// Puts the chosen buffer text into the active cell editor and records its use in the list
		/// stored on the item; handlers stay locked meanwhile.
		/// </summary>
		private void TextBufferItem_Click(object sender, System.EventArgs e) {
			updateLocked = true;
			if (_f9ed_.EditingControl != null) {
				try {
					ToolStripMenuItem item = (ToolStripMenuItem)sender;
					_f9ed_.EditingControl.Text = item.Text;
					SharedResources._f25c7_((List<string>)item.Tag, item.Text);
				}
				catch { }
			}
			updateLocked = false;
		}

		/// <summary>
		/// Opens a search dialog while handlers are locked: the translation table when translation
		/// info exists, otherwise the list of database attribute ids. A chosen string goes into the
		/// active cell editor, and the parent is marked changed when the dialog reports _f4502_.
		/// </summary>
		private void ShowTranslationTable_Click(object sender, System.EventArgs e) {
			updateLocked = true;
            string sProject = circ._f2140_(prj);
            SharedResources._c11f_ return_value = SharedResources._f25ae_(circ, prj);
            if (return_value != null)
            {
                FTSearchListCtrl._c289_ dialog = new FTSearchListCtrl._c289_(return_value, sProject, databaseDialog);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(dialog.str) && _f9ed_.EditingControl != null)
                    {
                        try
                        {
                            _f9ed_.EditingControl.Text = dialog.str;
                        }
                        catch { }
                    }
                }
                if (dialog._f4502_) parentWnd.SetChangedFlag();
            }
            else
            {
                SharedResources._c120_ ret_val = SharedResources._f25af_(circ, prj);
                if (ret_val != null)
                {
                    FTSearchListCtrl._c289_ dialog = new FTSearchListCtrl._c289_(ret_val, databaseDialog);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(dialog.str) && _f9ed_.EditingControl != null)
                        {
                            try
                            {
                                _f9ed_.EditingControl.Text = dialog.str;
                            }
                            catch { }
                        }
                    }
                    if (dialog._f4502_) parentWnd.SetChangedFlag();
                }
            }
			updateLocked = false;
		}
        /// <summary>
        /// Thin wrapper that asks the circuit for components connected to the given component,
        /// within the current project.
        /// </summary>
        private FTComponent[] GetConnectedComponents(long componentId, FTObject._c297_ type, bool only_free) {
            return circ._f1052_(type, only_free, componentId, prj);
		}

        /// <summary>
        /// Flips the line direction, swaps the cap controls and, when a parent setting asks for it,
        /// realigns metaline attribute components at both ends. It then recomputes an automatic
        /// designation and runs Apply, which saves the swapped caps and designation and refills the
        /// dialog.
        /// </summary>
        private void ReverseDirection_Click(object sender, System.EventArgs e) {
			try {
				circ._f216f_();
				FTLine line = circ._f3f4_(lineId);
                if (line == null) { Close(); return; }
                // Reverse line
                bool bReversed;
                // Straight lines keep the direction in their graphic properties, other lines in
                // their wire; bReversed is the new value.
                if (line._f2657_) bReversed = line.GraphProps._f266d_ = !line.GraphProps._f266d_;
                else bReversed = line.Wire._f1d88_ = !line.Wire._f1d88_;

                // Reverse line cap
                if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
                {
                    // Caps swap only in the controls; Apply copies them to the line.
                    _f2e9c_ cap = startCapControl.cap;
                    startCapControl.cap = endCapControl.cap;
                    endCapControl.cap = cap;
                }

				// Remove component from metaline
				if (parentWnd._f11e2_._f110d_) {
					try {
						FTConnector connector1 = line.connector;
						FTConnector connector2 = line.connector.connection;
						// Only ends whose component is flagged _f26e3_ are handled.
						if (connector1.component._f26e3_ || connector2.component._f26e3_) {
							FTConnector[] pair = { connector1, connector2 };
							foreach (FTConnector connector in pair) {
								FTComponent meta_line_attrib = connector.component;
								if (!meta_line_attrib._f26e3_) continue;
								FTComponent[] components = GetConnectedComponents(meta_line_attrib.ID, FTObject._c297_.NA, false);
								Dictionary<FTComponent, bool> moved_copies = new Dictionary<FTComponent, bool>(components.Length);
							    // The second connector uses the new direction and the first uses
							    // its inverse, so the two ends get opposite orientations.
							    bool directionReversed = (connector != connector1) ? bReversed : !bReversed;
								if (meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTL || meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTR || meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTT || meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTB) {
									// The connector's _f2b2c_ result selects one of the four INT
									// orientations, with the pair swapped when directionReversed
									// is true. Other results leave the orientation unchanged.
									if (connector._f2b2c_() == 4) 
										if (directionReversed) meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTL;
										else meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTR;
									if (connector._f2b2c_() == 6) 
										if (directionReversed) meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTR;
										else meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTL;
									if (connector._f2b2c_() == 8) 
										if (directionReversed) meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTT;
										else meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTB;
									if (connector._f2b2c_() == 2) 
										if (directionReversed) meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTB;
										else meta_line_attrib.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTT;
								}
								if (meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTL || meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTR || meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTT || meta_line_attrib.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTB) {
									Dictionary<FTCircuit, bool> modified_circuits = new Dictionary<FTCircuit, bool>();
									// Components already in an INT orientation are moved by
									// _f26dd_. Every circuit it reports as modified is closed with
									// _f2171_.
									meta_line_attrib._f26dd_(components, moved_copies, modified_circuits, circ, prj);
									foreach (FTCircuit modif_circ in modified_circuits.Keys) modif_circ._f2171_();
								}
							}
						}
					} catch { }
				}

				if (checkBoxAutoDesignation.Checked) {
					bool dummy = false;
					// The designation is recomputed from the connectors in their new order before
					// the text box is refreshed.
					line._f2639_(line.connector, line.connector.connection, ref dummy);
					textBoxDesignation.Text = line._f2642_();
				}

				circ._f2171_();
				// Apply is called directly, so a refused duplicate name leaves the reversal in the
				// line but the other edits unsaved.
				ButtonApply_Click(sender, e);
			} catch { }
		}

		/// <summary>
		/// Ticked: optional tabs not present are appended after the existing tabs, and the form is
		/// translated again. Unticked: they are removed through HideTab, so FormClosed can dispose
		/// them.
		/// </summary>
		private void UpdateOptionalTabs()
		{
            if (checkBoxShowAllSettings.Checked)
            {
                foreach (var tab in optionalTabs) if (!tabControl.TabPages.Contains(tab)) tabControl.TabPages.Add(tab);
                SharedResources.TranslateControls(this);
            }
            else
            {
                foreach (var tab in optionalTabs) if (tabControl.TabPages.Contains(tab)) HideTab(tab);
            }
		}

		/// <summary>
		/// Closes the dialog when the line is gone; otherwise only the optional tabs are updated,
		/// and any exception is ignored.
		/// </summary>
		private void ShowAllSettings_CheckedChanged(object sender, System.EventArgs e) {
			FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return;}
            try {
                UpdateOptionalTabs();
            }
            catch { }
        }

        /// <summary>
        /// Ticking saves the typed designation, computes the automatic one inside a circuit bracket
        /// and locks the text box; unticking restores the saved text. Because _f72_ sets this box
        /// after loading the designation, the saved text is the line's own one.
        /// </summary>
        private void AutoDesignation_CheckedChanged(object sender, System.EventArgs e) {
			FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return; }
            if (checkBoxAutoDesignation.Checked) {
				savedDesignation = textBoxDesignation.Text;
				circ._f216f_();
				textBoxDesignation.Text = line._f2642_();
				circ._f2171_();
				textBoxDesignation.Enabled = false;
			} else {
				textBoxDesignation.Text = savedDesignation;
				textBoxDesignation.Enabled = true;
			}
		}

		private void DynamicTable_ShowChecked(object sender, _c46_ e) {
        }

		/// <summary>
		/// Searches the parameter table first and the error model table second, returning the table
		/// that holds the property through dpt. With no parameter table, nothing is searched and
		/// null is returned.
		/// </summary>
		private _c3e_ FindProperty(string param, out _c99_ dpt) {
			dpt = null;
			try {
				if (dynamicPropertyTable != null) {
					dpt = dynamicPropertyTable;
					_c3e_ prop = dynamicPropertyTable._fc65_(param);
                    // The error model table is searched only when the parameter table lacks the
                    // ident.
                    if (prop == null && errorModelTable != null) {
						dpt = errorModelTable;
						prop = errorModelTable._fc65_(param);
					}
					return prop;
				}
			} catch { }
			return null;
		}

		/// <summary>
		/// Marks a changed table value as accepted (_fc74_ true) or rejected (false) and pushes the
		/// property back to its table. Real values must parse and lie in range, and on electrical
		/// lines an accepted value updates the resistance. _c199_ values are always accepted.
		/// Integer choices are accepted; a new model-type also updates the field states and, on
		/// electrical lines, the resistance. Anything else is rejected.
		/// </summary>
		private void DynamicTable_ValueChanged(object sender, _c43_ e) {
			try {
                FTLine line = circ._f3f4_(lineId);
                if (line == null) { Close(); return; }

                _c99_ ctrl;
                _c3e_ prop = FindProperty(e.Ident, out ctrl);
                _c166_._c167_._c194_ param = line._f2633_._f9bb_(e.Ident);
                if (param != null) {
                    if (param is _c166_._c167_.FTParameterReal) {
                        double val;
                        _c166_._c167_.FTParameterReal p = (_c166_._c167_.FTParameterReal)param;
                        // "0,25" parses as 0.25, which is accepted only within the parameter's
                        // range in the property's unit.
                        if (double.TryParse(e.NewValue.Replace(",", "."), System.Globalization.NumberStyles.Float, _f3a_, out val)
                            && val >= p.GetMinValue(prop.Unit) && val <= p.GetMaxValue(prop.Unit)) {
                            prop._fc74_ = true;
                            ctrl._fc69_(prop);
                            if (line._f2654_) UpdateResistance(line, prop, val);
                            return;
                        }
                    } else if (param is _c166_._c167_._c199_) {
                        prop._fc74_ = true;
                        ctrl._fc69_(prop);
                        return;
                    } else if (param is _c166_._c167_.FTParameterInt) {
                        // Integer fields typed as free text fall through and are marked rejected.
                        if (prop.LayoutStyle == LayoutStyle.ComboBox || prop.LayoutStyle == LayoutStyle.RadioButton) {
                            prop._fc74_ = true;
                            if (param.name == "model-type") {
	                            UpdateModelTypeDependencies(prop, line._f2654_);
                                if (line._f2654_) UpdateResistance(line, null, 0.0);
                            }
                            return;
                        }
                    }
                }
                // Unknown idents leave prop null; the exception is caught, so nothing is marked.
                prop._fc74_ = false;
                ctrl._fc69_(prop);
            } catch { }
        }

        /// <summary>
        /// For model types 0 and 2 it computes R = rho * L / (pi * (d / 2)^2) and writes it into
        /// the "R" field in that field's unit. The changed value is passed in because the table
        /// does not hold it yet. For example rho 0.0175, L 2 and d 1 give 0.035 / 0.7854 ≈ 0.0446.
        /// </summary>
        private void UpdateResistance(FTLine line, _c3e_ changedProp, double changedValue) {
            try {
                var model_type = dynamicPropertyTable._fc65_("model-type");
                // A missing or non-numeric model type throws and is caught, and "R" is not
                // updated.
                if (model_type != null && (int.Parse(model_type.Value) == 0 || int.Parse(model_type.Value) == 2)) {
                    var len_m1 = dynamicPropertyTable._fc65_("L");
                    var diam1_m1 = dynamicPropertyTable._fc65_("d");
                    var v_m1 = dynamicPropertyTable._fc65_("R");
                    var rho_m1 = dynamicPropertyTable._fc65_("rho");
                    double len, diam1, rho;
                    double.TryParse(len_m1.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out len);
                    double.TryParse(diam1_m1.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out diam1);
                    double.TryParse(rho_m1.Value.Replace(",", "."), NumberStyles.Float, _f3a_, out rho);
                    // Only the value just changed overrides the table; the other two come from the
                    // table text.
                    if (changedProp == len_m1) len = changedValue;
                    if (changedProp == diam1_m1) diam1 = changedValue;
                    if (changedProp == rho_m1) rho = changedValue;
                    double hvstat = rho * len / (Math.PI * (diam1 / 2) * (diam1 / 2));
                    _c166_._c167_._c194_ hvstat_m1 = line._f2633_._f9bb_("R");
                    if (hvstat_m1 != null && hvstat_m1 is _c166_._c167_.FTParameterReal) {
                        _c166_._c167_.FTParameterReal new_param = (_c166_._c167_.FTParameterReal)hvstat_m1.Clone();
                        new_param.SetValue(hvstat);
                        // The result is set on a clone of the "R" parameter, so the line's model
                        // is unchanged until Apply; the clone only converts the value into the
                        // field's unit.
                        v_m1.Value = string.Format(_f3a_, "{0:G}", new_param.GetValue(v_m1.Unit));
                        dynamicPropertyTable._fc69_(v_m1);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enables/Disables the model parameters dependend on model type and line type.
        /// </summary>
        /// <param name="parameterUnit">The "model-type" property of the model table.</param>
        /// <param name="elecLine">Determines whether this is an electrical line.</param>
        private void UpdateModelTypeDependencies(_c3e_ parameterUnit, bool elecLine) {
            // Looks up seven fields of the parameter table; fields the model does not have are
            // null and skipped. A non-numeric model type throws and is caught, leaving the fields
            // as they were.
            try {
                var len_m1 = dynamicPropertyTable._fc65_("L");
                var diam1_m1 = dynamicPropertyTable._fc65_("d");
                var T1inK_m1 = dynamicPropertyTable._fc65_("K");
                var mu_m1 = dynamicPropertyTable._fc65_("rT");
                var qNN_m1 = dynamicPropertyTable._fc65_("qNN");
                var v_m1 = dynamicPropertyTable._fc65_("R");
                var rho_m1 = dynamicPropertyTable._fc65_("rho");

                if (parameterUnit != null) {
                    if (int.Parse(parameterUnit.Value) == 1) { // Nom. Standard volume flow rates and calculated temperatur-dependent volume flow rate
                        // On electrical lines length and diameter stay disabled for model type 1.
                        if (len_m1 != null) len_m1.Enabled = !elecLine;
                        if (diam1_m1 != null) diam1_m1.Enabled = !elecLine;
                        if (T1inK_m1 != null) T1inK_m1.Enabled = false;
                        if (mu_m1 != null) mu_m1.Enabled = true;
                        if (qNN_m1 != null) qNN_m1.Enabled = true;
                        if (v_m1 != null) v_m1.Enabled = true;
                        if (rho_m1 != null) rho_m1.Enabled = false;
                    } else if (int.Parse(parameterUnit.Value) == 2) { // Temperature dependent volume flow
                        if (len_m1 != null) len_m1.Enabled = true;
                        if (diam1_m1 != null) diam1_m1.Enabled = true;
                        if (T1inK_m1 != null) T1inK_m1.Enabled = true;
                        if (mu_m1 != null) mu_m1.Enabled = false;
                        if (qNN_m1 != null) qNN_m1.Enabled = false;
                        if (v_m1 != null) v_m1.Enabled = false;
                        if (rho_m1 != null) rho_m1.Enabled = true;
                    } else { // Constant volume flow
                        if (len_m1 != null) len_m1.Enabled = true;
                        if (diam1_m1 != null) diam1_m1.Enabled = true;
                        if (T1inK_m1 != null) T1inK_m1.Enabled = false;
                        if (mu_m1 != null) mu_m1.Enabled = false;
                        if (qNN_m1 != null) qNN_m1.Enabled = false;
                        if (v_m1 != null) v_m1.Enabled = false;
                        if (rho_m1 != null) rho_m1.Enabled = false;
                    }
                    // Every enabled state is pushed back to the table, and the model-type entry
                    // last.
                    if (len_m1 != null) dynamicPropertyTable._fc69_(len_m1);
                    if (diam1_m1 != null) dynamicPropertyTable._fc69_(diam1_m1);
                    if (T1inK_m1 != null) dynamicPropertyTable._fc69_(T1inK_m1);
                    if (mu_m1 != null) dynamicPropertyTable._fc69_(mu_m1);
                    if (qNN_m1 != null) dynamicPropertyTable._fc69_(qNN_m1);
                    if (v_m1 != null) dynamicPropertyTable._fc69_(v_m1);
                    if (rho_m1 != null) dynamicPropertyTable._fc69_(rho_m1);

                    dynamicPropertyTable._fc69_(parameterUnit);
                }
            }
            catch { }
        }

        #region Parameter
		/// <summary>
		/// When a field's unit changes, its range is rebuilt for the new unit and the value is
		/// converted. The text is read in the old unit _fc8d_ and shown in the new unit _fc8c_. A
		/// clone does the conversion, so the line's parameter is not changed; only real-valued
		/// fields are handled.
		/// </summary>
		private void DynamicTable_UnitChanged(object sender, _c44_ e) {
			FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return; }
            try {
                _c99_ ctrl;
                _c3e_ prop = FindProperty(e.Ident, out ctrl);
                _c166_._c167_._c194_ param = line._f2633_._f9bb_(e.Ident);
                if (param != null && param is _c166_._c167_.FTParameterReal) {
                    double tmp;
                    // Text that does not parse leaves the field as it is.
                    if (double.TryParse(e._fc8e_.Replace(",", "."), NumberStyles.Float, _f3a_, out tmp)) {
                        prop.MinMax = param.GetMinMaxString(e._fc8c_, 3);
                        _c166_._c167_.FTParameterReal temppa = (_c166_._c167_.FTParameterReal)param;
                        _c166_._c167_.FTParameterReal copypa = (_c166_._c167_.FTParameterReal)temppa.Clone();
                        copypa.SetValue(tmp, e._fc8d_);
                        prop.Value =string.Format(_f3a_, "{0:G}", copypa.GetValue(e._fc8c_));
                        ctrl._fc69_(prop);
                    }
                }
            }
            catch { }
		}
		#endregion
		
		/// <summary>
		/// Only the button of the "rT" field does anything. It opens a dialog seeded with clones of
		/// the "tq", "tp" and "rT" parameters, the last one taking the value currently in the
		/// table. The plot ranges run from 0 to the maximum of "tq" and of "tp".
		/// </summary>
		private void DynamicTable_ButtonClicked(object sender, _c41_ e) {
			FTLine line = circ._f3f4_(lineId);
            if (line == null) { Close(); return; }
            try {
				if (e._f184d_) {
                    _c166_._c167_._c194_ param = line._f2633_._f9bb_(e.Ident);
                    if (param != null && param.name == "rT") {
                        // show dialog
                        _c72_ dlg = new _c72_();
                        // Handlers are locked while the modal dialog is open.
                        updateLocked = true;
                        dlg._ff60_.Parameter = (_c166_._c167_.FTParameterReal)line._f2633_._f9bb_("tq").Clone();
                        dlg._ff5f_.Parameter = (_c166_._c167_.FTParameterReal)line._f2633_._f9bb_("tp").Clone();
                        _c166_._c167_.FTParameterReal dum = (_c166_._c167_.FTParameterReal)line._f2633_._f9bb_("rT").Clone();
                        if (dynamicPropertyTable != null) {
                            _c3e_ p = dynamicPropertyTable._fc65_("rT");
                            if (p != null) dum.SetValue(p.Value, p.Unit);
                        }
                        dlg._ff61_.Parameter = dum;
                        dlg._fbb1_._f250_._f12e_ = 0.0;
                        dlg._fbb1_._f250_._f12f_ = line._f2633_._f9bb_("tq").GetMaxValue(line._f2633_._f9bb_("tq").unit.GetUnitString());
                        dlg._fbb1_._f250_._f130_ = 0.0;
                        dlg._fbb1_._f250_._f131_ = line._f2633_._f9bb_("tp").GetMaxValue(line._f2633_._f9bb_("tp").unit.GetUnitString());
                        dlg._fbb1_._f21a_ = 20;
                        dlg._fbb1_._f233_(0.0, dlg._fbb1_._f250_._f12f_ / 10.0, 0.0, dlg._fbb1_._f250_._f131_);
                        // On OK the new "rT" is shown in its own unit. "tq" and "tp" are written
                        // to the line's model right away, before Apply runs.
                        if (dlg.ShowDialog(this) == DialogResult.OK) {
                            if (dynamicPropertyTable != null) {
                                _c3e_ prop = dynamicPropertyTable._fc65_("rT");
                                if (prop != null) {
                                    _c166_._c167_.FTParameterReal param1 = dlg._ff61_.Parameter;
                                    prop.Unit = param1.unit.GetUnitString();
                                    double val = param1.GetValue(prop.Unit);
                                    // The value is rounded to 8 decimals and then shown with 5
                                    // significant digits: 0.123456789 becomes 0.12345679 and then
                                    // "0.12346".
                                    prop.Value = string.Format(_f3a_, "{0:G5}", Math.Round(val, 8));
                                    dynamicPropertyTable._fc69_(prop);
                                    line._f2633_._f9bb_("tq").SetValue(dlg._ff60_.Parameter);
                                    line._f2633_._f9bb_("tp").SetValue(dlg._ff5f_.Parameter);
                                }
                            }
                        }
                        updateLocked = false;
                        return;
                    }
                }
            }
            catch { }
        }
    }
}
