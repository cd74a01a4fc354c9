/*
 * A Windows Forms control for editing one step: its name, its type, an activation-link flag and,
 * for enclosing types, a space-separated list of part grafcets. The step type can be chosen by
 * radio button, by clicking the picture next to it, or through the image combo box shown in
 * read-only mode. Each of these paths ends in rb_CheckedChanged, which updates checkedRadio and
 * the dependent controls, keeps the combo in step, and raises PreviewUpdateRequired. The host
 * supplies callbacks through Initialize and lockDialogDelegate, and translations through
 * ApplyLanguage. Until ApplyLanguage runs, the part-grafcet dialog is translated with an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GalriVia;

namespace GrafcetUserControl
{
    public class StepUserControl : UserControl
    {
        #region events
        /// <summary>
        /// Static, so it is shared by every instance. It caches DPI-scaled bitmaps by resource id
        /// and is filled only when the scale exceeds 1.05. The first scale used stays in the cache
        /// for the life of the process.
        /// </summary>
        private static Dictionary<string, Bitmap> dicBitmaps = new Dictionary<string, Bitmap>();

        public event EventHandler PreviewUpdateRequired;
        /// <summary>
        /// Passes null as EventArgs. It is raised on changes to the name, the part-grafcet text,
        /// the activation link and the step type, so the host can redraw pbPreview.
        /// </summary>
        protected virtual void OnPreviewUpdateRequired()
        {
            if (PreviewUpdateRequired != null)
                PreviewUpdateRequired(this, null);
        }
        #endregion  events

        /// <summary>
        /// Host callback that supplies the candidate part-grafcet names for the selection dialog;
        /// it is set through FormDescription.
        /// </summary>
        GetStringListDelegate getStringListCallback;
        /// <summary>
        /// Each assignment goes through a setter with side effects. The two texts can raise
        /// TextChanged, and grafstp runs rb_CheckedChanged, so one call may raise
        /// PreviewUpdateRequired several times.
        /// </summary>
        public void Initialize(GetStringListDelegate grafcetCallback, string stepNameText, string partGrafcetText, Steps startStep)
        {

            this.FormDescription = grafcetCallback;
            this.Stepname = stepNameText;
            this.PartGrafcet = partGrafcetText;
            this.grafstp = startStep;
        }

        public GetStringListDelegate FormDescription { set { getStringListCallback = value; } }
        /// <summary>
        /// Called with true before the part-grafcet dialog opens and with false after it closes.
        /// </summary>
        LockDialogDelegate lockDialogCallback;
        public LockDialogDelegate lockDialogDelegate { set { lockDialogCallback = value; } }

        public PictureBox PreviewBox { get { return pbPreview; } }
        /// <summary>
        /// The inverse of isReadOnly. Setting it runs the full show/hide and relayout logic of that
        /// setter.
        /// </summary>
        public bool ShowPreview { get { return !isReadOnly; } set { isReadOnly = !value; } }
        public string Stepname { get { return tbName.Text; } set { tbName.Text = value; } }
        public string PartGrafcet { get { return tbDialogName.Text; } set { tbDialogName.Text = value; } }

        /// <summary>
        /// Backing value for grafstp. rb_CheckedChanged rewrites it whenever a radio becomes
        /// checked.
        /// </summary>
        Steps checkedRadio;
        /// <summary>
        /// Checking a radio fires CheckedChanged only if its state actually changes. The explicit
        /// call at the end therefore still syncs the dependent controls when the radio was already
        /// checked. A value outside the switch leaves rb null: checkedRadio takes the value, but
        /// rb_CheckedChanged returns at once.
        /// </summary>
        public Steps grafstp 
        { 
            get
            {
                return checkedRadio;
            }
            set
            {
                RadioButton rb = null;
                switch(value)
                {
                    case Steps.Simple:
                        rb = rbSimple;
                        rbSimple.Checked = true;
                        break;
                    case Steps.Initial:
                        rb = rbInitial;
                        rbInitial.Checked = true;
                        break;
                    case Steps.Enclosing:
                        rb = rbEnclosing;
                        rbEnclosing.Checked = true;
                        break;
                    case Steps.Macro:
                        rb = rbMacro;
                        rbMacro.Checked = true;
                        break;
                    case Steps.Mentry:
                        rb = rbMacroEntry;
                        rbMacroEntry.Checked = true;
                        break;
                    case Steps.Mexit:
                        rb = rbMacroExit;
                        rbMacroExit.Checked = true;
                        break;
                    case Steps.InitialEnclosing:
                        rb = rbInitialEnclosing;
                        rbInitialEnclosing.Checked = true;
                        break;
                }
                checkedRadio = value;

                this.rb_CheckedChanged(rb, null);

            }
        }
        public bool ActivationLink 
        { 
            get
            {
                return checkBoxActivatonLink.Checked;
            }
            set
            {
                checkBoxActivatonLink.Checked = value;
            }
        }

        private bool _isReadOnly;
        /// <summary>
        /// True shows only the image combo and hides the radios, pictures and preview. False does
        /// the reverse. gbType's height is then recomputed and gbIncludedPartGrafcets is moved to
        /// sit just below it.
        /// </summary>
        public bool isReadOnly
        {
            get
            {
                return _isReadOnly;
            }

            set
            {
                _isReadOnly = value;
                cbType.Visible = value;
                gbPreview.Visible = pbEnclosingStep.Visible = pbInitialEnclosingStep.Visible = pbInitialStep.Visible = pbMacroEntryStep.Visible = pbMacroExitStep.Visible = pbMacroStep.Visible = pbPreview.Visible = pbSimpleStep.Visible = !value;
                rbSimple.Visible = rbEnclosing.Visible = rbInitialEnclosing.Visible = rbInitial.Visible = rbMacroEntry.Visible = rbMacroExit.Visible = rbMacro.Visible = !value;

                if (value)
                {
                    SizeF size = cbType.Size;
                    Padding margin = cbType.Margin;
                    Point pt = cbType.Location;
                    // Shrinks the type group so it ends just below the combo box. The 0.5 rounds
                    // to the nearest pixel.
                    gbType.Size = new Size(gbType.Size.Width, (int)(size.Height + margin.Top + margin.Bottom + pt.Y + .5));
                }
                else
                {
                    // With the designer values this gives 268 + 36 + 3 + 0.5 = 307.5, truncated to
                    // 307, which is the bottom of the last picture plus its margin.
                    gbType.Size = new Size(gbType.Size.Width, (int)(pbInitialEnclosingStep.Location.Y + pbInitialEnclosingStep.Size.Height + pbInitialEnclosingStep.Margin.Bottom + .5));
                }
                
                this.gbIncludedPartGrafcets.Location = new Point(gbIncludedPartGrafcets.Location.X, gbType.Location.Y + gbType.Size.Height + gbType.Margin.Bottom);
            }
        }
        #region private methods
        /// <summary>
        /// Both the radio being unchecked and the radio being checked raise CheckedChanged. The
        /// guard lets only the newly checked one through, so the work runs once per change. The
        /// included-part-grafcets group is shown only for the two enclosing types. Macro entry and
        /// exit steps force the activation link off and disable it.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = sender as RadioButton;
            if (r == null || !r.Checked)
                return;

            if (r == rbEnclosing || r == rbInitialEnclosing)
                gbIncludedPartGrafcets.Visible = true;
            else
                gbIncludedPartGrafcets.Visible = false;

            if(r == rbMacroEntry || r == rbMacroExit)
            {
                checkBoxActivatonLink.Checked = false; checkBoxActivatonLink.Enabled = false;
            }
            else
                checkBoxActivatonLink.Enabled = true;

            if (r == rbEnclosing)
                checkedRadio = Steps.Enclosing;
            else if (r == rbInitialEnclosing)
                checkedRadio = Steps.InitialEnclosing;
            else if (r == rbMacroEntry)
                checkedRadio = Steps.Mentry;
            else if (r == rbMacroExit)
                checkedRadio = Steps.Mexit;
            else if (r == rbMacro)
                checkedRadio = Steps.Macro;
            else if (r == rbInitial)
                checkedRadio = Steps.Initial;
            else if (r == rbSimple)
                checkedRadio = Steps.Simple;

            // The comparison avoids needless re-selection. Setting SelectedItem fires
            // cbType_SelectedIndexChanged, which re-checks a radio that is already checked, so no
            // further event is raised. During construction the Tags are still null, so this is
            // skipped.
            if (cbType.SelectedItem != r.Tag)
                cbType.SelectedItem = r.Tag;

            OnPreviewUpdateRequired();
        }
        /// <summary>
        /// Gets names from the host, shows them in GrafcetListWindow, and merges the OK result with
        /// the words already in tbDialogName. Each existing word not among the selections is added.
        /// The list is sorted with NaturalComparer, and each name is written followed by one space.
        /// For example, text "A B" with selection [B, C] yields A, B and C in the comparer's order,
        /// plus a trailing space.
        /// </summary>
        private void btnActiveGrafcets_Click(object sender, EventArgs e)
        {
            if (getStringListCallback == null)
                return;

            List<string> list = getStringListCallback();
            if (list == null)
                return;

            GrafcetListWindow dlg = new GrafcetListWindow(list);
            if (dlg == null)
                return;
            // Uses whatever dictionary ApplyLanguage last stored.
            dlg.Translate(dicTranslations);

            if (lockDialogCallback != null)
                lockDialogCallback(true);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<string> selected = dlg.SelectedItems;
                if (selected == null)
                    return;

                string[] words = this.tbDialogName.Text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string word in words)
                {
                    string s = word.Trim();
                    if(!selected.Contains(s))
                        selected.Add(s);
                }
                using (NaturalComparer c = new NaturalComparer())
                {
                    if (c != null)
                    {
                        selected.Sort(c);
                    }
                }
                StringBuilder sb = new StringBuilder();
                foreach (string s in selected)
                    sb.Append(s + " ");
                tbDialogName.Text = sb.ToString();                  
            }
            if (lockDialogCallback != null)
                lockDialogCallback(false);
        }

        /// <summary>
        /// Also wired to tbDialogName.TextChanged, so edits to either text box request a preview
        /// update.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            OnPreviewUpdateRequired();
        }

        /// <summary>
        /// Raised by the activation-link checkbox, including when rb_CheckedChanged clears it for
        /// macro entry or exit.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            OnPreviewUpdateRequired();
        }

        /// <summary>
        /// Maps each step picture to its radio button. Checking that radio runs rb_CheckedChanged
        /// through CheckedChanged; any other sender is ignored.
        /// </summary>
        private void stepGraphic_Click(object sender, EventArgs e)
        {
            PictureBox box = sender as PictureBox;
            if (box == null)
                return;
            if (box == pbEnclosingStep)
            {
                this.rbEnclosing.Checked = true;
            }
            else if (box == pbInitialEnclosingStep)
            {
                this.rbInitialEnclosing.Checked = true;
            }
            else if(box == pbInitialStep)
            {
                rbInitial.Checked = true;
            }
            else if (box == pbMacroEntryStep)
            {
                this.rbMacroEntry.Checked = true;
            }
            else if (box == pbMacroExitStep)
            {
                this.rbMacroExit.Checked = true;
            }
            else if (box == pbMacroStep)
            {
                this.rbMacro.Checked = true;
            }
            else if (box == pbSimpleStep)
            {
                this.rbSimple.Checked = true;
            }
            return;
        }

        /// <summary>
        /// Follows the ComboItem.Tag link set in getComboItems back to its radio button, so a combo
        /// selection ends in rb_CheckedChanged like any other path.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbox = sender as ComboBox;
            if (cbox == null)
                return;
            ComboItem item = cbox.SelectedItem as ComboItem;
            if (item == null)
                return;
            RadioButton rb = item.Tag as RadioButton;
            if (rb != null)
                rb.Checked = true;
        }
        #endregion private methods

        /// <summary>
        /// Filled in the constructor and handed to TranslationHelper.Translate in ApplyLanguage.
        /// </summary>
        private Dictionary<Control, string> dicControls = new Dictionary<Control, string>();
        private Dictionary<string, string> dicTranslations = new Dictionary<string, string>();

        /// <summary>
        /// The designer sets rbSimple.Checked before attaching its handler, so the explicit
        /// rb_CheckedChanged call applies the initial dependent state. The combo items are added
        /// afterwards, so that call finds null Tags and does not touch the combo.
        /// </summary>
        public StepUserControl()
        {
            InitializeComponent();
            dicControls = TranslationHelper.getControlDictionary(this);

            rb_CheckedChanged(rbSimple, null);

            this.cbType.Items.AddRange(getComboItems().ToArray());            
        }

        /// <summary>
        /// Above a scale of 1.05 it returns a cached copy resized by the scale; for example, 32×32
        /// at 1.5 becomes 48×48. Otherwise it loads the resource unscaled on every call.
        /// </summary>
        private Bitmap GetBitmap(System.Resources.ResourceManager res, string id)
        {
            if(SharedResources.dpi_scale > 1.05)
            {
                if(dicBitmaps.ContainsKey(id))
                {
                    return dicBitmaps[id];
                }
                else
                {
                    Bitmap b = res.GetObject(id) as Bitmap;
                    b = new Bitmap(b, (int)(b.Width * SharedResources.dpi_scale), (int)(b.Height * SharedResources.dpi_scale));
                    dicBitmaps[id] = b;
                    return b;
                }
            }
            return res.GetObject(id) as Bitmap;
        }
        /// <summary>
        /// Builds one combo item per step type from the same resource images the picture boxes use,
        /// in the order simple, initial, macro, macro entry, macro exit, enclosing, initial
        /// enclosing. Each radio's Tag points to its item and each item's Tag points back to its
        /// radio. A missing image leaves that type out of the combo and its radio's Tag null.
        /// </summary>
        private List<ComboItem> getComboItems()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
            if (resources == null)
                return null;

            List<ComboItem> items = new List<ComboItem>();
            if (items == null)
                return null;

            Bitmap image = GetBitmap(resources, "pictureBoxSimpleStep.Image");
            
            ComboItem item;

            if (image != null)
            {
                item = new ComboItem("~SimpleStep", image);
                rbSimple.Tag = item;
                item.Tag = rbSimple;

                items.Add(item);
            }

            image = GetBitmap(resources, "pictureBoxInitialStep.Image");
            if (image != null)
            {
                item = new ComboItem("~InitialStep", image);
                rbInitial.Tag = item;
                item.Tag = rbInitial;
                items.Add(item);
            }

            image = GetBitmap(resources, "pictureBoxMacroStep.Image");
            if (image != null)
            {
                item = new ComboItem("~MacroStep", image);
                rbMacro.Tag = item;
                item.Tag = rbMacro;
                items.Add(item);
            }

            image = GetBitmap(resources, "pictureBoxMacroEntryStep.Image");
            if (image != null)
            {
                item = new ComboItem("~MacroEntryStep", image);
                rbMacroEntry.Tag = item;
                item.Tag = rbMacroEntry;
                items.Add(item);
            }

            image = GetBitmap(resources, "pictureBoxMacroExitStep.Image");
            if (image != null)
            {
                item = new ComboItem("~MacroExitStep", image);
                rbMacroExit.Tag = item;
                item.Tag = rbMacroExit;
                items.Add(item);
            }

            image = GetBitmap(resources, "pictureBoxEnclosingStep.Image");
            if (image != null)
            {
                item = new ComboItem("~EnclosingStep", image);
                rbEnclosing.Tag = item;
                item.Tag = rbEnclosing;
                items.Add(item);
            }

            image = GetBitmap(resources, "pictureBoxInitialEnclosingStep.Image");
            if (image != null)
            {
                item = new ComboItem("~InitialEnclosingStep", image);
                rbInitialEnclosing.Tag = item;
                item.Tag = rbInitialEnclosing;
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Stores the dictionary for later dialogs and gives it to the combo for its owner-drawn
        /// texts. It then translates the mapped controls and refreshes the combo so it repaints
        /// with the new texts.
        /// </summary>
        public void ApplyLanguage(Dictionary<string, string> dicT)
        {
            dicTranslations = dicT;
            cbType.TranslationDictionary = dicT;
            TranslationHelper.Translate(dicControls, dicTranslations);
            cbType.Refresh();
        }

        /// <summary>
        /// Scales the owner-drawn combo to match the scaled bitmaps; for example, ItemHeight 32 at
        /// scale 1.5 becomes 48.
        /// </summary>
        private void Control_Load(object sender, EventArgs e)
        {
            if(GalriVia.SharedResources.dpi_scale > 1.05)
            {
                cbType.ItemHeight = (int)(cbType.ItemHeight * GalriVia.SharedResources.dpi_scale);
                cbType.Height = (int)(cbType.Height * GalriVia.SharedResources.dpi_scale);
            }
        }

        #region designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts the control with rbSimple checked, and with the combo box and the
        /// included-part-grafcets group hidden. tbDialogName's TextChanged is wired to the same
        /// handler as tbName.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepUserControl));
            this.gbType = new System.Windows.Forms.GroupBox();
            this.cbType = new ImageComboBox();
            this.rbInitial = new System.Windows.Forms.RadioButton();
            this.rbMacro = new System.Windows.Forms.RadioButton();
            this.rbMacroEntry = new System.Windows.Forms.RadioButton();
            this.rbMacroExit = new System.Windows.Forms.RadioButton();
            this.rbEnclosing = new System.Windows.Forms.RadioButton();
            this.rbInitialEnclosing = new System.Windows.Forms.RadioButton();
            this.rbSimple = new System.Windows.Forms.RadioButton();
            this.pbInitialEnclosingStep = new System.Windows.Forms.PictureBox();
            this.pbEnclosingStep = new System.Windows.Forms.PictureBox();
            this.pbMacroExitStep = new System.Windows.Forms.PictureBox();
            this.pbMacroEntryStep = new System.Windows.Forms.PictureBox();
            this.pbMacroStep = new System.Windows.Forms.PictureBox();
            this.pbInitialStep = new System.Windows.Forms.PictureBox();
            this.pbSimpleStep = new System.Windows.Forms.PictureBox();
            this.gbName = new System.Windows.Forms.GroupBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.gbIncludedPartGrafcets = new System.Windows.Forms.GroupBox();
            this.btnActiveGrafcets = new System.Windows.Forms.Button();
            this.tbDialogName = new System.Windows.Forms.TextBox();
            this.checkBoxActivatonLink = new System.Windows.Forms.CheckBox();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.gbType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInitialEnclosingStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnclosingStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMacroExitStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMacroEntryStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMacroStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInitialStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSimpleStep)).BeginInit();
            this.gbName.SuspendLayout();
            this.gbIncludedPartGrafcets.SuspendLayout();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.cbType);
            this.gbType.Controls.Add(this.rbInitial);
            this.gbType.Controls.Add(this.rbMacro);
            this.gbType.Controls.Add(this.rbMacroEntry);
            this.gbType.Controls.Add(this.rbMacroExit);
            this.gbType.Controls.Add(this.rbEnclosing);
            this.gbType.Controls.Add(this.rbInitialEnclosing);
            this.gbType.Controls.Add(this.rbSimple);
            this.gbType.Controls.Add(this.pbInitialEnclosingStep);
            this.gbType.Controls.Add(this.pbEnclosingStep);
            this.gbType.Controls.Add(this.pbMacroExitStep);
            this.gbType.Controls.Add(this.pbMacroEntryStep);
            this.gbType.Controls.Add(this.pbMacroStep);
            this.gbType.Controls.Add(this.pbInitialStep);
            this.gbType.Controls.Add(this.pbSimpleStep);
            this.gbType.Location = new System.Drawing.Point(3, 83);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(346, 322);
            this.gbType.TabIndex = 2;
            this.gbType.TabStop = false;
            this.gbType.Text = "~Type";
            // 
            // cbType
            // 
            this.cbType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemHeight = 32;
            this.cbType.Location = new System.Drawing.Point(13, 17);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(327, 38);
            this.cbType.TabIndex = 5;
            this.cbType.Visible = false;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // rbInitial
            // 
            this.rbInitial.AutoSize = true;
            this.rbInitial.Location = new System.Drawing.Point(66, 68);
            this.rbInitial.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbInitial.Name = "rbInitial";
            this.rbInitial.Size = new System.Drawing.Size(78, 17);
            this.rbInitial.TabIndex = 13;
            this.rbInitial.Text = "~InitialStep";
            this.rbInitial.UseVisualStyleBackColor = true;
            this.rbInitial.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbMacro
            // 
            this.rbMacro.AutoSize = true;
            this.rbMacro.Location = new System.Drawing.Point(66, 110);
            this.rbMacro.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbMacro.Name = "rbMacro";
            this.rbMacro.Size = new System.Drawing.Size(84, 17);
            this.rbMacro.TabIndex = 12;
            this.rbMacro.Text = "~MacroStep";
            this.rbMacro.UseVisualStyleBackColor = true;
            this.rbMacro.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbMacroEntry
            // 
            this.rbMacroEntry.AutoSize = true;
            this.rbMacroEntry.Location = new System.Drawing.Point(66, 152);
            this.rbMacroEntry.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbMacroEntry.Name = "rbMacroEntry";
            this.rbMacroEntry.Size = new System.Drawing.Size(108, 17);
            this.rbMacroEntry.TabIndex = 11;
            this.rbMacroEntry.Text = "~MacroEntryStep";
            this.rbMacroEntry.UseVisualStyleBackColor = true;
            this.rbMacroEntry.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbMacroExit
            // 
            this.rbMacroExit.AutoSize = true;
            this.rbMacroExit.Location = new System.Drawing.Point(66, 194);
            this.rbMacroExit.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbMacroExit.Name = "rbMacroExit";
            this.rbMacroExit.Size = new System.Drawing.Size(101, 17);
            this.rbMacroExit.TabIndex = 10;
            this.rbMacroExit.Text = "~MacroExitStep";
            this.rbMacroExit.UseVisualStyleBackColor = true;
            this.rbMacroExit.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbEnclosing
            // 
            this.rbEnclosing.AutoSize = true;
            this.rbEnclosing.Location = new System.Drawing.Point(66, 236);
            this.rbEnclosing.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbEnclosing.Name = "rbEnclosing";
            this.rbEnclosing.Size = new System.Drawing.Size(100, 17);
            this.rbEnclosing.TabIndex = 9;
            this.rbEnclosing.Text = "~EnclosingStep";
            this.rbEnclosing.UseVisualStyleBackColor = true;
            this.rbEnclosing.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbInitialEnclosing
            // 
            this.rbInitialEnclosing.AutoSize = true;
            this.rbInitialEnclosing.Location = new System.Drawing.Point(66, 278);
            this.rbInitialEnclosing.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbInitialEnclosing.Name = "rbInitialEnclosing";
            this.rbInitialEnclosing.Size = new System.Drawing.Size(124, 17);
            this.rbInitialEnclosing.TabIndex = 8;
            this.rbInitialEnclosing.Text = "~InitialEnclosingStep";
            this.rbInitialEnclosing.UseVisualStyleBackColor = true;
            this.rbInitialEnclosing.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbSimple
            // 
            this.rbSimple.AutoSize = true;
            this.rbSimple.Checked = true;
            this.rbSimple.Location = new System.Drawing.Point(66, 27);
            this.rbSimple.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.rbSimple.Name = "rbSimple";
            this.rbSimple.Size = new System.Drawing.Size(85, 17);
            this.rbSimple.TabIndex = 7;
            this.rbSimple.TabStop = true;
            this.rbSimple.Text = "~SimpleStep";
            this.rbSimple.UseVisualStyleBackColor = true;
            this.rbSimple.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // pbInitialEnclosingStep
            // 
            this.pbInitialEnclosingStep.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbInitialEnclosingStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbInitialEnclosingStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInitialEnclosingStep.Image")));
            this.pbInitialEnclosingStep.Location = new System.Drawing.Point(13, 268);
            this.pbInitialEnclosingStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbInitialEnclosingStep.Name = "pictureBoxInitialEnclosingStep";
            this.pbInitialEnclosingStep.Size = new System.Drawing.Size(35, 36);
            this.pbInitialEnclosingStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInitialEnclosingStep.TabIndex = 6;
            this.pbInitialEnclosingStep.TabStop = false;
            this.pbInitialEnclosingStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // pbEnclosingStep
            // 
            this.pbEnclosingStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbEnclosingStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEnclosingStep.Image")));
            this.pbEnclosingStep.Location = new System.Drawing.Point(13, 226);
            this.pbEnclosingStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbEnclosingStep.Name = "pictureBoxEnclosingStep";
            this.pbEnclosingStep.Size = new System.Drawing.Size(35, 36);
            this.pbEnclosingStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEnclosingStep.TabIndex = 5;
            this.pbEnclosingStep.TabStop = false;
            this.pbEnclosingStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // pbMacroExitStep
            // 
            this.pbMacroExitStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbMacroExitStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMacroExitStep.Image")));
            this.pbMacroExitStep.Location = new System.Drawing.Point(13, 184);
            this.pbMacroExitStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbMacroExitStep.Name = "pictureBoxMacroExitStep";
            this.pbMacroExitStep.Size = new System.Drawing.Size(35, 36);
            this.pbMacroExitStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMacroExitStep.TabIndex = 4;
            this.pbMacroExitStep.TabStop = false;
            this.pbMacroExitStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // pbMacroEntryStep
            // 
            this.pbMacroEntryStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbMacroEntryStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMacroEntryStep.Image")));
            this.pbMacroEntryStep.Location = new System.Drawing.Point(13, 142);
            this.pbMacroEntryStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbMacroEntryStep.Name = "pictureBoxMacroEntryStep";
            this.pbMacroEntryStep.Size = new System.Drawing.Size(35, 36);
            this.pbMacroEntryStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMacroEntryStep.TabIndex = 3;
            this.pbMacroEntryStep.TabStop = false;
            this.pbMacroEntryStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // pbMacroStep
            // 
            this.pbMacroStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbMacroStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMacroStep.Image")));
            this.pbMacroStep.Location = new System.Drawing.Point(13, 100);
            this.pbMacroStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbMacroStep.Name = "pictureBoxMacroStep";
            this.pbMacroStep.Size = new System.Drawing.Size(35, 36);
            this.pbMacroStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbMacroStep.TabIndex = 2;
            this.pbMacroStep.TabStop = false;
            this.pbMacroStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // pbInitialStep
            // 
            this.pbInitialStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbInitialStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInitialStep.Image")));
            this.pbInitialStep.Location = new System.Drawing.Point(13, 58);
            this.pbInitialStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbInitialStep.Name = "pictureBoxInitialStep";
            this.pbInitialStep.Size = new System.Drawing.Size(35, 36);
            this.pbInitialStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInitialStep.TabIndex = 1;
            this.pbInitialStep.TabStop = false;
            this.pbInitialStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // pbSimpleStep
            // 
            this.pbSimpleStep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbSimpleStep.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSimpleStep.Image")));
            this.pbSimpleStep.Location = new System.Drawing.Point(13, 17);
            this.pbSimpleStep.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.pbSimpleStep.Name = "pictureBoxSimpleStep";
            this.pbSimpleStep.Size = new System.Drawing.Size(35, 36);
            this.pbSimpleStep.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSimpleStep.TabIndex = 0;
            this.pbSimpleStep.TabStop = false;
            this.pbSimpleStep.Click += new System.EventHandler(this.stepGraphic_Click);
            // 
            // gbName
            // 
            this.gbName.Controls.Add(this.tbName);
            this.gbName.Location = new System.Drawing.Point(3, 3);
            this.gbName.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.gbName.Name = "gbName";
            this.gbName.Size = new System.Drawing.Size(346, 51);
            this.gbName.TabIndex = 0;
            this.gbName.TabStop = false;
            this.gbName.Text = "~Name";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(13, 19);
            this.tbName.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(320, 20);
            this.tbName.TabIndex = 0;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // gbIncludedPartGrafcets
            // 
            this.gbIncludedPartGrafcets.Controls.Add(this.btnActiveGrafcets);
            this.gbIncludedPartGrafcets.Controls.Add(this.tbDialogName);
            this.gbIncludedPartGrafcets.Location = new System.Drawing.Point(3, 411);
            this.gbIncludedPartGrafcets.Name = "gbIncludedPartGrafcets";
            this.gbIncludedPartGrafcets.Size = new System.Drawing.Size(346, 51);
            this.gbIncludedPartGrafcets.TabIndex = 3;
            this.gbIncludedPartGrafcets.TabStop = false;
            this.gbIncludedPartGrafcets.Text = "~IncludedPartGrafcets";
            this.gbIncludedPartGrafcets.Visible = false;
            // 
            // btnActiveGrafcets
            // 
            this.btnActiveGrafcets.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActiveGrafcets.Location = new System.Drawing.Point(205, 16);
            this.btnActiveGrafcets.Name = "btnActiveGrafcets";
            this.btnActiveGrafcets.Size = new System.Drawing.Size(135, 24);
            this.btnActiveGrafcets.TabIndex = 1;
            this.btnActiveGrafcets.Text = "~PartGrafcet";
            this.btnActiveGrafcets.UseVisualStyleBackColor = true;
            this.btnActiveGrafcets.Click += new System.EventHandler(this.btnActiveGrafcets_Click);
            // 
            // tbDialogName
            // 
            this.tbDialogName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDialogName.Location = new System.Drawing.Point(13, 19);
            this.tbDialogName.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.tbDialogName.Name = "tbDialogName";
            this.tbDialogName.Size = new System.Drawing.Size(179, 20);
            this.tbDialogName.TabIndex = 0;
            this.tbDialogName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // checkBoxActivatonLink
            // 
            this.checkBoxActivatonLink.AutoSize = true;
            this.checkBoxActivatonLink.Location = new System.Drawing.Point(16, 60);
            this.checkBoxActivatonLink.Name = "checkBoxActivatonLink";
            this.checkBoxActivatonLink.Size = new System.Drawing.Size(100, 17);
            this.checkBoxActivatonLink.TabIndex = 1;
            this.checkBoxActivatonLink.Text = "~ActivationLink";
            this.checkBoxActivatonLink.UseVisualStyleBackColor = true;
            this.checkBoxActivatonLink.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // gbPreview
            // 
            this.gbPreview.Controls.Add(this.pbPreview);
            this.gbPreview.Location = new System.Drawing.Point(355, 3);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(289, 226);
            this.gbPreview.TabIndex = 4;
            this.gbPreview.TabStop = false;
            this.gbPreview.Text = "~Preview";
            // 
            // pbPreview
            // 
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPreview.Location = new System.Drawing.Point(39, 30);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(211, 167);
            this.pbPreview.TabIndex = 0;
            this.pbPreview.TabStop = false;
            // 
            // StepUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbPreview);
            this.Controls.Add(this.checkBoxActivatonLink);
            this.Controls.Add(this.gbIncludedPartGrafcets);
            this.Controls.Add(this.gbName);
            this.Controls.Add(this.gbType);
            this.Name = "StepUserControl";
            this.Size = new System.Drawing.Size(651, 465);
            this.Load += new System.EventHandler(this.Control_Load);
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInitialEnclosingStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEnclosingStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMacroExitStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMacroEntryStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMacroStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInitialStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSimpleStep)).EndInit();
            this.gbName.ResumeLayout(false);
            this.gbName.PerformLayout();
            this.gbIncludedPartGrafcets.ResumeLayout(false);
            this.gbIncludedPartGrafcets.PerformLayout();
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.PictureBox pbInitialEnclosingStep;
        private System.Windows.Forms.PictureBox pbEnclosingStep;
        private System.Windows.Forms.PictureBox pbMacroExitStep;
        private System.Windows.Forms.PictureBox pbMacroEntryStep;
        private System.Windows.Forms.PictureBox pbMacroStep;
        private System.Windows.Forms.PictureBox pbInitialStep;
        private System.Windows.Forms.PictureBox pbSimpleStep;
        private System.Windows.Forms.RadioButton rbMacro;
        private System.Windows.Forms.RadioButton rbMacroEntry;
        private System.Windows.Forms.RadioButton rbMacroExit;
        private System.Windows.Forms.RadioButton rbEnclosing;
        private System.Windows.Forms.RadioButton rbInitialEnclosing;
        private System.Windows.Forms.RadioButton rbSimple;
        private System.Windows.Forms.GroupBox gbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.GroupBox gbIncludedPartGrafcets;
        private System.Windows.Forms.Button btnActiveGrafcets;
        private System.Windows.Forms.TextBox tbDialogName;
        private System.Windows.Forms.CheckBox checkBoxActivatonLink;
        private System.Windows.Forms.GroupBox gbPreview;
        private System.Windows.Forms.PictureBox pbPreview;
        private System.Windows.Forms.RadioButton rbInitial;
        /// <summary>
        /// Owner-drawn combo listing the items from getComboItems; it is visible only while
        /// isReadOnly is true.
        /// </summary>
        private ImageComboBox cbType;
        #endregion designer
    }
}
