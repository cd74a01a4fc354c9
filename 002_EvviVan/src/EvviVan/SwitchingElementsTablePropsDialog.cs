/*
 * Edits the switching-elements table settings of one component, found by comp_id in its circuit,
 * through a modeless dialog. UpdateControls copies the stored font, colours, alignment, scale and
 * rotation into the public fields and controls, rebuilds the grid of matching switch components
 * and draws a preview. Pickers change only the fields and the preview, and Apply writes fields and
 * text boxes back to the component and then reloads everything. The shared locked flag stops grid
 * rebuilds, refreshes and selection handling while the grid is filled or a picker is open. A grid
 * button opens the target page and flashes the component on a 100 ms timer.
 */
using System;
using System.Windows.Forms;
using GalriVia;
using LineCtrls;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace EvviVan
{
    public partial class SwitchingElementsTablePropsDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fixed en-US number format, so the scale and rotation boxes always use '.' as the decimal
        /// separator, whatever the user's locale; Apply maps ',' to '.' before parsing.
        /// </summary>
        public static NumberFormatInfo number_format = (new CultureInfo("en-US", false)).NumberFormat;

        /// <summary>
        /// Pending values shown in the dialog and preview; they reach the component only in
        /// buttonApply_Click and are reloaded from it by UpdateControls.
        /// </summary>
        public string  font_name = "Arial";
        public double font_size = 10.0;
        public FontStyle font_style;
        public Color font_color = Color.Black;
        public Color table_color = Color.Black;
        public bool align_right;
        public bool align_bottom;
        public double scale_x = 1.0;
        public double scale_y = 1.0;
        public double rotation;

        private _c86_ main_wnd;
        private GalriVia.FTCircuit circ;
        private GalriVia.FTProject prj;
        private long        comp_id;
        /// <summary>
        /// Set while the grid is rebuilt, while the font or colour dialog is open, or through
        /// SetLock; FillContactsGrid, Dialog_Activated's refresh and ContactsGrid_SelectionChanged
        /// do nothing while it is true.
        /// </summary>
        private bool locked;

        // for highlighting the external electric contacts when clicked on the Data Grid View
        private Timer highlight_timer = new Timer();
        /// <summary>
        /// State of the running highlight, set by ContactsGrid_CellClick and read on each timer
        /// tick; a null highlight_circ means nothing is to be highlighted.
        /// </summary>
        private GalriVia.FTCircuit highlight_circ = null;
        private long            highlight_comp_id = 0;
        /// <summary>
        /// Remaining ticks; starting at 10, HighlightTimer_Tick stops on the eleventh acting tick,
        /// which is about 1.1 s at the 100 ms interval.
        /// </summary>
        private int             highlight_count = 10;
        private long            highlight_line_id;

        /// <summary>
        /// Id of the edited component, fixed at construction.
        /// </summary>
        public long ComponentId
        {
            get { return comp_id; }
        }

        /// <summary>
        /// Registers the dialog in main_wnd._f10f1_ here, and Dialog_FormClosed removes it again;
        /// the timer is only configured, and ContactsGrid_CellClick starts it.
        /// </summary>
        public SwitchingElementsTablePropsDialog(_c86_ parent_wnd, GalriVia.FTCircuit ref_circ, long id)
        {
            InitializeComponent();

            SharedResources.TranslateControls(this);
            SharedResources.ReplaceHelpButton(this, buttonHelp, new System.ComponentModel.CancelEventHandler(this.Dialog_HelpButtonClicked));

            SharedResources.TransProg(this.contactsGridView.Columns);

            main_wnd      = parent_wnd;
            circ       = ref_circ;
            // May be null; FillContactsGrid and buttonApply_Click check for that before using the
            // project.
            prj        = main_wnd._f7d6_(circ);
            main_wnd._f10f1_.Add(this);
            comp_id = id;

            highlight_timer.Tick += new EventHandler(this.HighlightTimer_Tick);
            highlight_timer.Interval = 100;
        }

        /// <summary>
        /// Shows one row for each switch component whose designation equals that of the component
        /// behind c's connector, with designation, first text field, page name and an open-page
        /// button. Candidates come from the project, or from this circuit alone when the project
        /// cannot supply them. If c is not attached through an FTConnector, the grid ends up empty.
        /// </summary>
        private void FillContactsGrid(GalriVia.FTComponent c)
        {
            if (locked) return;
            try
            {
                Dictionary<GalriVia.FTComponent, GalriVia.FTCircuit> switch_comps;
                // Falls back to scanning this circuit only, keeping components whose _f2ade_ is
                // set and whose _f2ade_._f2a27_ is true, each mapped to this circuit.
                if (prj == null || prj._f32a9_ == null || !prj._f32a9_._f20b8_(circ))
                {
                    switch_comps = new Dictionary<GalriVia.FTComponent, GalriVia.FTCircuit>();
                    lock (circ)
                        foreach (GalriVia.FTComponent comp in circ.Components)
                            if (comp._f2ade_ != null && comp._f2ade_._f2a27_)
                                switch_comps.Add(comp, circ);
                }
                else switch_comps = prj._f32a9_.GetSwitchComps();

                // With no candidates the grid is cleared and the method returns before taking the
                // lock.
                if (switch_comps == null || switch_comps.Keys.Count < 1) { contactsGridView.Rows.Clear(); return; }
                // Clearing and adding rows raise selection events; with locked set,
                // ContactsGrid_SelectionChanged ignores them, and the outer catch makes sure the
                // flag is reset at the end.
                locked = true;
                contactsGridView.SuspendLayout();
                contactsGridView.Rows.Clear();
                DataGridViewCellStyle style3 = new DataGridViewCellStyle();
                style3.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                // Maps each new row to whether it should be selected; every entry is added as
                // false, so no row ends up selected.
                Dictionary<DataGridViewRow, bool> dict = new Dictionary<DataGridViewRow, bool>(switch_comps.Keys.Count);

                // An exception while building rows is swallowed here, and the rows built so far
                // are still added below.
                try
                {
                    object o = c._f2a75_;
                    if (o is GalriVia.FTConnector)
                    {
                        GalriVia.FTConnector conn = (GalriVia.FTConnector)o;
                        GalriVia.FTComponent comp = conn.component;
                        if (comp._f2ae7_ != null && comp._f2ae7_._f2a98_ != null)
                        {
                            string designation = comp.designation;
                            foreach (GalriVia.FTComponent fcp in switch_comps.Keys)
                            {
                                if (fcp.designation == designation)
                                {
                                    GalriVia.FTCircuit page_circ = switch_comps[fcp];
                                    if (page_circ != null)
                                    {
                                        DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                                        cell1.Value = fcp.designation;
                                        // Row, first cell and button all carry the component ID,
                                        // and cell 2 carries the page circuit; the click and
                                        // selection handlers read those tags back.
                                        cell1.Tag = fcp.ID;
                                        DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                        // Only a value with exactly two tab-separated fields fills
                                        // this cell, e.g. "A\tB" shows "A"; one or three fields
                                        // leave it empty.
                                        string[] words = fcp._f56b_.Split('\t');
                                        if (words.Length == 2) cell2.Value = words[0];
                                        cell2.Tag = fcp.ID;
                                        DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                                        cell3.Value = page_circ._f211c_;
                                        cell3.Tag = page_circ;
                                        DataGridViewRow row = new DataGridViewRow();
                                        DataGridViewButtonCell button_cell = new DataGridViewButtonCell();
                                        button_cell.Value = SharedResources.TransProg("~ButtonOpenTargetPage");
                                        button_cell.Tag = fcp.ID;

                                        row.Tag = fcp.ID;
                                        row.Cells.Add(cell1);
                                        row.Cells.Add(cell2);
                                        row.Cells.Add(cell3);
                                        row.Cells.Add(button_cell);

                                        bool flag = false;
                                        dict.Add(row, flag);
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
                // Adds all rows in one AddRange call and then sets each row's selection from dict;
                // the grid was cleared, so every grid row is a dict key.
                DataGridViewRow[] selRows = new DataGridViewRow[dict.Keys.Count];
                dict.Keys.CopyTo(selRows, 0);
                contactsGridView.Rows.AddRange(selRows);
                foreach(DataGridViewRow dvr in contactsGridView.Rows) dvr.Selected = dict[dvr];
                contactsGridView.ResumeLayout();
            }
            catch { }
            locked = false;
        }

        /// <summary>
        /// Closes the dialog if the component has gone. Otherwise it reloads grid, fields and
        /// controls from the component and redraws the preview, between the paired _f216f_ and
        /// _f2171_ calls that Apply and the cell click also use.
        /// </summary>
        public void UpdateControls()   //  UpdateControls updates all the values displayed in the dialog box
        {
            GalriVia.FTComponent c = circ._f3e2_(comp_id);
            if (c == null) { this.Close(); return; }
            circ._f216f_();
            this.SuspendLayout();
            FillContactsGrid(c);

            font_name           = c.GraphProps.text_box.SwitchingElementsTable.font_name;
            font_size           = c.GraphProps.text_box.SwitchingElementsTable._fadf_;
            font_style         = c.GraphProps.text_box.SwitchingElementsTable._fae0_;
            font_color          = c.GraphProps.text_box.SwitchingElementsTable._fae1_;
            table_color  = c.GraphProps.text_box.SwitchingElementsTable._fae2_;
            // Seeds the font dialog with the stored font, so it opens showing the current choice.
            fontDialog.Font              = SharedResources._f25d3_(null, font_name, font_size, font_style);
            colorDialog.Color                = font_color;
            this.tableColorPicker.color   = table_color;
            // Assigned on every refresh, replacing the earlier delegate rather than adding
            // another.
            tableColorPicker._f39ec_ = new LineCtrls.ColorCallBackDelegate(this.OnTableColorChanged); 

            align_right = c.GraphProps.text_box.SwitchingElementsTable._f518_;
            align_bottom   = c.GraphProps.text_box.SwitchingElementsTable._f519_;

            scale_x        = c.GraphProps._f0_;
            scale_y        = c.GraphProps._f1_;
            rotation = c.GraphProps.rotation;

            radioLeft.Checked = !align_right;
            radioRight.Checked = align_right;
            radioTop.Checked = !align_bottom;
            radioBottom.Checked = align_bottom;

            // "G" with the en-US format writes e.g. 1.5 as "1.5", matching what buttonApply_Click
            // parses.
            textBoxScaleX.Text     = String.Format(number_format, "{0:G}", scale_x);
            textBoxScaleY.Text     = String.Format(number_format, "{0:G}", scale_y);
            textBoxRotation.Text  = String.Format(number_format, "{0:G}", rotation);
            this.ResumeLayout(false);
            this.PerformLayout();

            circ._f2171_();

            DrawPreview(c);
        }

        /// <summary>
        /// Only the field and preview change; the colour reaches the component on Apply.
        /// </summary>
        public void OnTableColorChanged(Color color)
        {
            GalriVia.FTComponent c = circ._f3e2_(comp_id);
            if (c == null) { this.Close(); return; }
            table_color = color;
            DrawPreview(c);
        }

        /// <summary>
        /// Renders into a new bitmap the size of PreviewBox, using a clone of the component in a
        /// fresh temporary circuit, so the real circuit is never changed. Any failure is swallowed
        /// and leaves the old image reference in place.
        /// </summary>
        private void DrawPreview(GalriVia.FTComponent comp)
        {
            using (Graphics graphics = PreviewBox.CreateGraphics())
            {
                try
                {
                    // create a bitmap the size of the client rectangle
                    Bitmap bitmap = (Bitmap)PreviewBox.Image;
                    // Frees the previous preview bitmap before it is replaced at the end of this
                    // method.
                    if (bitmap != null) bitmap.Dispose();

                    bitmap = new Bitmap(PreviewBox.ClientRectangle.Width, PreviewBox.ClientRectangle.Height);

                    using (Graphics gfx = Graphics.FromImage(bitmap))
                    {
                        gfx.Clear(Color.FromKnownColor(KnownColor.Window));
                        GalriVia.FTCircuit tmp_circ = new GalriVia.FTCircuit(main_wnd._f809_);
                        // The clone gets the pending font and colour fields instead of the stored
                        // ones, so the preview shows unapplied choices.
                        GalriVia.FTComponent tmp_comp = comp.Clone(true, true, true);
                        GalriVia.FTCircuit._cff_ tmp_switch_table = tmp_comp.GraphProps.text_box.SwitchingElementsTable;
                        
                        tmp_switch_table.font_name         = this.font_name;
                        tmp_switch_table._fadf_         = this.font_size;
                        tmp_switch_table._fae0_       = this.font_style;
                        tmp_switch_table._fae1_        = this.font_color;
                        tmp_switch_table._fae2_ = this.table_color;

                        // Origin, rotation and both scale values are reset on the clone, so the
                        // preview does not follow the component's placement or its pending scale
                        // and rotation.
                        tmp_comp.GraphProps.origin = new GalriVia.PointD( 0, 0 );
                        tmp_comp.GraphProps.rotation  = 0;
                        tmp_comp.GraphProps._f0_  = tmp_comp.GraphProps._f1_ = 1;

                        tmp_circ.Components.Add(tmp_comp);

                        bool fl;
                        // The single-component list is passed with the real circuit and project,
                        // and the returned list replaces it before drawing.
                        tmp_circ.Components = GalriVia.FTCircuit._f2247_(tmp_circ.Components, circ, prj, out fl, null, null, main_wnd._f11e2_._f1199_, null);
                        tmp_circ._f21f4_(gfx, -1, new GalriVia._s19_(0, 0), 1, false, true, null);
                    }

                    PreviewBox.Image = bitmap;
                }
                catch { }
            }
        }

        /// <summary>
        /// Each activation re-checks editability, disabling OK and Apply when the circuit is
        /// missing or its _f203a_ is not None. It also refreshes from the component, so edits made
        /// in the main window meanwhile show up, and selects the component in the main views.
        /// </summary>
        private void Dialog_Activated(object sender, EventArgs e)
        {
            if (circ == null || circ._f203a_ != GalriVia.FTCircuit._f2039_.None)
            {
                ButtonApply.Enabled = ButtonOK.Enabled = false;
                return;
            }
            ButtonApply.Enabled = ButtonOK.Enabled = true;
            try
            {
                GalriVia.FTComponent c = circ._f3e2_(comp_id);
                if (c == null) { this.Close(); return; }
                SharedResources.TranslateControls(this);

                // Returning from the modal font or colour dialog reactivates this form while
                // locked is still true; skipping the refresh then keeps the values just picked
                // from being overwritten by the stored ones.
                if (!locked)
                UpdateControls();  // UpdateControls updates all the values displayed in the dialog box

                circ._f3fb_();
                c.SelectObject();
                main_wnd.InvalidateAllViews(circ, true);
            }
            catch { }
        }

        /// <summary>
        /// Applies first, so OK saves exactly what Apply would, then hands focus back to the main
        /// window.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            buttonApply_Click(sender, e);
            main_wnd.Activate();
            this.Close();
        }

        /// <summary>
        /// Font name, style, size and colours are written unconditionally. Alignment, scale and
        /// rotation follow in order inside a try, so a bad entry stops the rest: with scale Y
        /// "abc", scale X is saved but scale Y and rotation are not. The closing UpdateControls
        /// then shows the stored values again, so rejected text reverts.
        /// </summary>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            GalriVia.FTComponent c = circ._f3e2_(comp_id);
            if (c == null) { this.Close(); return; }
            circ._f216f_();

            circ.SetChangedFlag();
            circ._f21d5_(true);
            c.changed = true;
            c.GraphProps.text_box.SwitchingElementsTable.font_name    = this.font_name;
            c.GraphProps.text_box.SwitchingElementsTable._fae0_  = this.font_style;
            c.GraphProps.text_box.SwitchingElementsTable._fadf_    = this.font_size;
            c.GraphProps.text_box.SwitchingElementsTable._fae1_    = this.font_color;
            c.GraphProps.text_box.SwitchingElementsTable._fae2_   = this.table_color;

            try
            {
                c.GraphProps.text_box.SwitchingElementsTable._f518_ = radioRight.Checked;
                c.GraphProps.text_box.SwitchingElementsTable._f519_ = radioBottom.Checked;
                // Maps ',' to '.', so "1,5" parses as 1.5; "1,000.5" becomes "1.000.5" and fails.
                c.GraphProps._f0_                                          = double.Parse(textBoxScaleX.Text.Replace(',', '.'), number_format);
                c.GraphProps._f1_                                          = double.Parse(textBoxScaleY.Text.Replace(',', '.'), number_format);
                c.GraphProps.rotation                                 = double.Parse(textBoxRotation.Text.Replace(',', '.'), number_format);
               
            }
            catch { }

            if (prj != null) prj.SetChangedFlag(circ);

            // Called with the action key "~ActionEditComponentProperties" after all properties are
            // set.
            circ._f220a_("~ActionEditComponentProperties", true);

            circ._f21dc_();
            circ._f2171_();

            circ._f20a1_();
            UpdateControls();
        }

        /// <summary>
        /// Nothing is written back, so unapplied picker and text box changes are dropped.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            main_wnd.Activate();
            this.Close();
        }

        /// <summary>
        /// Lock is held around the modal dialog so Dialog_Activated does not reload the component's
        /// font over the new choice; the size is widened from the dialog's float.
        /// </summary>
        private void buttonFont_Click(object sender, System.EventArgs e)
        {
            locked = true;
            try
            {
                GalriVia.FTComponent c = circ._f3e2_(comp_id);
                if (c == null) { this.Close(); return; }
                DialogResult result = fontDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    font_name        = fontDialog.Font.Name;
                    font_size        = (double)fontDialog.Font.Size;
                    font_style      = fontDialog.Font.Style;
                    DrawPreview(c);
                }
            }
            catch { }
            locked = false;
        }

        private void buttonColor_Click(object sender, System.EventArgs e)
        {
            locked = true;
            try
            {
                GalriVia.FTComponent c = circ._f3e2_(comp_id);
                if (c == null) { this.Close(); return; }
                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    font_color = colorDialog.Color;
                    DrawPreview(c);
                }
            }
            catch { }
            locked = false;
        }

        /// <summary>
        /// Unregisters from the main window and disposes the hidden tab pages; pages still in the
        /// tab control are first dropped from the list, since they go with the form's own controls.
        /// </summary>
        private void Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            main_wnd._f10f1_.Remove(this);
            circ._f2160_();
            foreach (TabPage tp in tabControl.TabPages) if (hidden_pages.Contains(tp)) hidden_pages.Remove(tp);
            foreach (TabPage tp in hidden_pages) tp.Dispose();
        }

        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            SharedResources.OpenHelp(this, "dialog-switching-elements-table");
        }

        /// <summary>
        /// Cancelling stops the default help-button behaviour and routes the request to
        /// buttonHelp_Click.
        /// </summary>
        private void Dialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new System.EventArgs());
        }

        /// <summary>
        /// Given to the table colour picker in Dialog_Load as its activate callback, so the picker
        /// itself can set and clear the lock.
        /// </summary>
        public void SetLock(bool do_lock)
        {
            locked = do_lock;
        }

        /// <summary>
        /// Pages taken out by HidePage; they are no longer children of the tab control, so
        /// Dialog_FormClosed disposes them itself.
        /// </summary>
        private List<TabPage> hidden_pages = new List<TabPage>();

        /// <summary>
        /// Does nothing for a page not in the tab control, and records each page once.
        /// </summary>
        private void HidePage(TabPage page)
        {
            if (tabControl.TabPages.Contains(page))
            {
                tabControl.TabPages.Remove(page);
                if (!hidden_pages.Contains(page)) hidden_pages.Add(page);
            }
        }

        /// <summary>
        /// The appearance tab is always hidden when the dialog loads.
        /// </summary>
        private void Dialog_Load(object sender, EventArgs e)
        {
            tableColorPicker._f39ed_ = new LineCtrls.ActivateCallBackDelegate(this.SetLock);
            HidePage(tabPageAppearance);
        }

        /// <summary>
        /// Resets only the text boxes and radio buttons to scale 1, rotation 0, left and top; font
        /// and colours stay, and nothing is saved until Apply.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            textBoxScaleX.Text                     = "1";
            textBoxScaleY.Text                     = "1";
            textBoxRotation.Text                  = "0";
            radioLeft.Checked                  = true;
            radioTop.Checked                  = true;
        }

        /// <summary>
        /// While the highlight circuit is flagged Changed or _f2170_, a tick does nothing and the
        /// count is not decreased, so the flashing pauses. The post-decrement means counts 10 to 1
        /// keep running and 0 stops; the last tick still applies the highlight before the state is
        /// cleared.
        /// </summary>
        public void HighlightTimer_Tick(object state, EventArgs myEventArgs)
        {
            try
            {
                if (highlight_circ!=null &&  !highlight_circ.Changed &&  !highlight_circ._f2170_)
                {
                    GalriVia.FTComponent comp = highlight_circ._f3e2_(highlight_comp_id);
                    GalriVia.FTLine line = highlight_circ._f3f4_(highlight_line_id);
                    if (highlight_count-- <= 0)
                    {
                        highlight_timer.Stop();
                        highlight_circ = null; highlight_comp_id = 0;
                    }

                    if (comp != null) comp.GraphProps._f267c_(GalriVia.FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                    if (line != null) line.GraphProps._f267c_(GalriVia.FTLine._c124_._f2670_.AnimatedHighlighted);
                }
            }
            catch { }
        }

        /// <summary>
        /// Only clicks on the button cell act. The row's page circuit and component ID come from
        /// the cell tags. Component graphics on that page are reset, the pending dialog settings
        /// are applied, the page is passed to main_wnd._f555_, and a visible component is
        /// highlighted with the timer restarted at 10.
        /// </summary>
        private void ContactsGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int row_idx     = e.RowIndex;
                int col_idx = e.ColumnIndex;
                if (row_idx < 0 || col_idx < 0) return;

                DataGridViewRow dgr = (DataGridViewRow)this.contactsGridView.Rows[row_idx];    

                if (dgr.Tag != null && !dgr.IsNewRow)
                {
                    if (dgr.Cells[col_idx] is DataGridViewButtonCell)
                    {
                        DataGridViewCell comp_id_cell = dgr.Cells[0];
                        if (comp_id_cell.Tag != null && comp_id_cell.Tag is long)
                        {
                            // This local shadows the circ field; buttonApply_Click below still
                            // works on the dialog's own circuit, not this page.
                            GalriVia.FTCircuit circ = (GalriVia.FTCircuit)dgr.Cells[2].Tag;
                            if (circ != null)
                            {
                                try
                                {
                                    long id           = (long)comp_id_cell.Tag;
                                    GalriVia.FTComponent comp   = circ._f3e2_(id);
                                    if (comp != null && comp != null && comp._f26c6_ == GalriVia.FTObject.ObjectType.Component)
                                    {
                                        circ._f216f_();
                                        foreach (GalriVia.FTComponent fc in circ.Components) fc.GraphProps._f267f_();
                                        main_wnd.InvalidateAllViews(circ, false);
                                        buttonApply_Click(sender, e);
                                        main_wnd._f555_(circ);
                                        if (comp.GraphProps.visible)
                                        {
                                            comp.GraphProps._f267c_(GalriVia.FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                                            highlight_circ = circ;
                                            highlight_comp_id = comp.ID;
                                            highlight_count = 10;
                                            highlight_timer.Start();
                                        }
                                        circ.SetChangedFlag();
                                        circ._f2171_();
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the grid selection into the drawing, collecting distinct page circuits and
        /// components from the row tags. All pages are prepared and reset first, then the
        /// components are selected, then each page is closed off, flagged changed and redrawn.
        /// Ignored while locked, so grid rebuilds do not trigger it.
        /// </summary>
        private void ContactsGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (locked) return;
            try
            {
                List<GalriVia.FTCircuit> selected_circuits = new List<GalriVia.FTCircuit>();
                GalriVia.FTCircuit._cee_ < GalriVia.FTComponent> selected_comps = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>();
                foreach (DataGridViewRow dgr in this.contactsGridView.SelectedRows)
                {
                    if (dgr.Tag != null && !dgr.IsNewRow)
                    {
                        DataGridViewCell comp_id_cell = dgr.Cells[0];
                        if (comp_id_cell.Tag != null && comp_id_cell.Tag is long)
                        {
                            GalriVia.FTCircuit circ = (GalriVia.FTCircuit)dgr.Cells[2].Tag;
                            if (circ != null)
                            {
                                if (!selected_circuits.Contains(circ)) selected_circuits.Add(circ);
                                try
                                {
                                    long id = (long)comp_id_cell.Tag;
                                    GalriVia.FTComponent comp = circ._f3e2_(id);
                                    if (!selected_comps.Contains(comp)) selected_comps.Add(comp);
                                }
                                catch { }
                            }
                        }
                    }
                }
                // Each page is prepared before any component is selected, so the reset graphics on
                // one page cannot undo a selection made on the same page.
                foreach (GalriVia.FTCircuit circ in selected_circuits)
                {
                    circ._f216f_();
                    circ._f3fb_();
                    foreach (GalriVia.FTComponent fc in circ.Components) fc.GraphProps._f267f_();
                }
                foreach (GalriVia.FTComponent comp in selected_comps) comp.SelectObject();
                foreach (GalriVia.FTCircuit circ in selected_circuits)
                {
                    circ._f2171_();
                    circ.SetChangedFlag();
                    main_wnd.InvalidateAllViews(circ, false);
                }
            }
            catch { }
        }
    }
}
