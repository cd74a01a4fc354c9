/*
 * Presents a tabbed options dialog that copies values from one options object into its controls,
 * lets the user edit them, and writes them back when OK is clicked. The constructor stores the
 * options object, the language lists, the translation file names and the tab to open. The Load
 * handler then fills each control, hides or registers tab pages according to two SharedResources
 * feature checks, _f2517_ and _f2518_, and finally selects the requested tab. ButtonOK_Click
 * validates the folder boxes through Check and CheckFolder and copies every control back into the
 * options object. Hidden pages are collected in hiddenTabPages, optional ones can be re-added
 * through the show-all check box, and pages still hidden at close are disposed in
 * OptionsForm_FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// The form's lifetime runs constructor, Load, then OK or Cancel. Copying from controls into
    /// the options object happens in ButtonOK_Click. The reset buttons only refill controls, from
    /// freshly constructed default objects or SharedResources default paths.
    /// </summary>
    public class _ca1_ : Form
    {
        /// <summary>
        /// Names the tab to open at load. _e48_ reuses the index stored in _f190b_, and each other
        /// value maps to one page in OptionsForm_Load: for example _e61_ to the general page, _e63_
        /// to folders, _e6a_ to simulation and _e71_ to designation. A value whose page was hidden
        /// leaves the current selection unchanged.
        /// </summary>
        public enum _f190e_
        {
            _e48_ = 0,
            _e61_ = 1,
            _e62_ = 2,
            _e63_ = 3,
            _e64_ = 4,
            _e65_ = 5,
            _e66_ = 6,
            _e67_ = 7,
            _e68_ = 8,
            _e69_ = 9,
            _e6a_ = 10,
            _e6b_ = 11,
            _e6c_ = 12,
            _e6d_ = 13,
            _e6e_ = 14,
            _e6f_ = 15,
            _e70_ = 16,
            _e71_ = 17
        }

        /// <summary>
        /// en-US number format, so parsing and formatting use a period as decimal separator.
        /// Callers replace commas with periods first, so "2,5" becomes "2.5" and parses to 2.5
        /// whatever the user's culture is.
        /// </summary>
        public static NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Tab index remembered between openings. ButtonOK_Click stores the selected index here
        /// before validation, and OptionsForm_Load reapplies it when the requested tab is _e48_ and
        /// the index is still within the page count. A new instance starts at 0, so carrying the
        /// value over is up to the code that creates the form.
        /// </summary>
        public int _f190b_;

        /// <summary>
        /// Settings source for OptionsForm_Load and target of ButtonOK_Click. The reset handlers
        /// neither read nor write it; they build fresh default objects instead.
        /// </summary>
        private _c86_._c88_ options;
        /// <summary>
        /// Catalog languages. If null, the catalog language list stays empty. The same array is
        /// passed to SharedResources._f25ac_ when a translation file is chosen.
        /// </summary>
        private GalriVia._cec_._sd_[] dictLanguages;
        /// <summary>
        /// Program languages. If null, the program language list stays empty and OK leaves _f1110_
        /// unchanged.
        /// </summary>
        private GalriVia._cec_._sd_[] programLanguages;
        /// <summary>
        /// Translation file names, offered after a leading empty entry. If null, the translation
        /// file list stays empty.
        /// </summary>
        private string[] translationFiles;

        /// <summary>
        /// When this is true before Load runs and the catalog feature is present, the product
        /// subset combo starts disabled. A double-click on its group box enables it again.
        /// </summary>
        public bool _f10f0_;
        /// <summary>
        /// Set by the first OK click that finds a missing folder. That click then keeps the dialog
        /// open with a warning, and the next OK click saves regardless.
        /// </summary>
        private bool folderWarningShown;

        /// <summary>
        /// Update check callback supplied by the caller. When it is null, the check-now button does
        /// nothing.
        /// </summary>
        private _c86_.CheckForUpdateDelegate checkForUpdate;
        /// <summary>
        /// Tab requested by the caller, applied once at the end of OptionsForm_Load.
        /// </summary>
        private _f190e_ selectedTab;

        /// <summary>
        /// Only stores the arguments; control values are not read from opts until the Load event.
        /// InitializeComponent must run first because translation and the help button replacement
        /// work on the controls it creates.
        /// </summary>
        public _ca1_(_c86_._c88_ opts, _c86_.CheckForUpdateDelegate ftupd, GalriVia._cec_._sd_[] plangs, GalriVia._cec_._sd_[] dlangs, string[] trans_files, _f190e_ selected_tab)
        {
            InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            GalriVia.SharedResources.ReplaceHelpButton(this, _f29_, HelpButton_Clicked);

            // Replaces the placeholder items. Indexes 0, 1 and 2 must stay in the order _f2f6c_,
            // _f2f6d_, _f2f6e_, because OptionsForm_Load and ButtonOK_Click map the selected index
            // to these constants.
            comboBoxMouseWheelKey.Items.Clear();
            comboBoxMouseWheelKey.Items.Add(GalriVia.SharedResources.TransProg(GalriVia.FTConst._f2f6c_));
            comboBoxMouseWheelKey.Items.Add(GalriVia.SharedResources.TransProg(GalriVia.FTConst._f2f6d_));
            comboBoxMouseWheelKey.Items.Add(GalriVia.SharedResources.TransProg(GalriVia.FTConst._f2f6e_));

            // The suffix is added after TranslateControls has run, so it follows the translated
            // label text.
            labelMouseWheel.Text += "  +";

            options = opts;
            checkForUpdate = ftupd;
            programLanguages = plangs;
            dictLanguages = dlangs;
            translationFiles = trans_files;
            selectedTab = selected_tab;
            // Fourth unit entry after mm, cm and in from InitializeComponent. Index 3 maps to
            // Unit_Modul when loading and saving the grid unit.
            comboBoxGridUnit.Items.Add("M");
        }

        /// <summary>
        /// Fills the layer list so that each item's index equals its layer number. Index 0 is the
        /// translated default entry and indexes 1 to 255 show "1" to "255". The stored layer
        /// _f114b_ falls back to the default entry when it is negative or above 255: -1 selects
        /// index 0, 7 selects "7", and 300 selects index 0. ButtonOK_Click writes the index back
        /// and turns 0 into -1.
        /// </summary>
        void FillLayers(GalriVia.FTCircuit circ)
        {
            // Layer
            comboBoxLayer.SuspendLayout();
            comboBoxLayer.Items.Clear();
            comboBoxLayer.Items.Add(GalriVia.SharedResources.TransProg("~LabelDefaultLayer"));
            for (int i = 1; i < 256; i++) comboBoxLayer.Items.Add(i.ToString());

            int j = Math.Max(0, options._f114b_);
            if (j < 0 || j > 255) j = 0;
            comboBoxLayer.SelectedIndex = j;
            comboBoxLayer.ResumeLayout();
        }

        /// <summary>
        /// Copies every option into the controls and shapes the visible tab set. Feature checks
        /// work three ways: a false _f2517_ hides a page or group, a true _f2518_ registers a page
        /// as optional for the show-all box, and either one being true decides whether a section's
        /// values are loaded. The requested tab is selected only after all hiding is done, so a
        /// removed page cannot be selected.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // Any wheel-key value other than _f2f6d_ or _f2f6e_ falls back to index 0.
            if (options._f1138_ == GalriVia.FTConst._f2f6d_) comboBoxMouseWheelKey.SelectedIndex = 1;
            else if (options._f1138_ == GalriVia.FTConst._f2f6e_) comboBoxMouseWheelKey.SelectedIndex = 2;
            else comboBoxMouseWheelKey.SelectedIndex = 0;

            checkBoxReverseWheel.Checked = options._f1139_;


            // Without the Grafcet feature, the Grafcet connector group and page are removed. The
            // Grafcet options control is still filled below and read back on OK.
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Grafcet))
            {
                groupBoxGrafcetConnector.Visible = false;
                HideTabPage(tabPageGrafcet);
            }

            // Pages registered here are the only ones UpdateOptionalTabPages adds when show-all is
            // checked and removes when it is cleared.
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.Dimensioning)) optionalTabPages.Add(tabPageDimension);
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.AdvancedPhysicalProperties)) optionalTabPages.Add(tabPageEnvironment);
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.AdvancedPhysicalProperties)) optionalTabPages.Add(tabPageFluid);
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._c137_)) optionalTabPages.Add(tabPageDesignation); // Bezeichnungen
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.CrossReferences)) optionalTabPages.Add(tabPageReferences); // Querverweis
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._f245f_)) optionalTabPages.Add(tabPageDrawingWarnings);
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._fe25_)) optionalTabPages.Add(tabPageUpdates);
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._f4ef_)) optionalTabPages.Add(tabPageConnections);
            if (GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.TextSizes)) optionalTabPages.Add(tabPageTextSizes);

            // Setting Checked raises CheckedChanged only when the value actually changes. That
            // runs UpdateOptionalTabPages against the pages registered just above, before the
            // unavailable pages are hidden below.
            checkBoxShowAllSettings.Checked = options._f1122_;
            simulationOptionsControl._fcf2_ = true; // MainSim
            fluidControl._fcf2_ = true; // PhysFluid                
            environmentControl._fcf2_ = true; // PhysEnvi
            grafcetOptionsControl._fcf2_ = true; // Grafcet
            designationControl._fcf2_ = true; // Bezeichnungen
            referenceControl._fcf2_ = true; // Querverweis


            // Each unavailable feature removes its page through HideTabPage, which keeps the page
            // in hiddenTabPages for re-adding or disposal.
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Dimensioning)) HideTabPage(tabPageDimension);
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog))
            {
                groupBoxCatalog.Visible = false;
                labelProductCatalogue.Visible = false;
                comboBoxCatalogLanguage.Visible = false;
            }
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.AdvancedPhysicalProperties))
            {
                HideTabPage(tabPageEnvironment);
                HideTabPage(tabPageFluid);
            }
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomProductDataBase)) groupBoxDataBaseFolder.Visible = false;
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_)) HideTabPage(tabPageDesignation); //Bezeichnungen
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CrossReferences)) HideTabPage(tabPageReferences); //Querverweis
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f245f_)) HideTabPage(tabPageDrawingWarnings);
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._fe25_)) HideTabPage(tabPageUpdates);
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages)) groupBoxTranslationTable.Visible = false;
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f4ef_)) HideTabPage(tabPageConnections);
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.TextSizes)) HideTabPage(tabPageTextSizes);

            // The layer list is built whenever dimension settings may be used, so the index that
            // ButtonOK_Click reads under the same condition refers to a filled list.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Dimensioning) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.Dimensioning)) FillLayers(null);

            // The designation control receives a format built from seven option values.
            // ButtonOK_Click reads three of them back through its methods and the four flags
            // through its properties.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._c137_)) designationControl._f3ad6_(new GalriVia.DesignationFormat(options._f1106_, options._f1107_, options._f1108_, options._f11b1_, options._f11b2_, options._f11b3_, options._f11b4_));
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CrossReferences) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.CrossReferences)) referenceControl._f3ad2_(options._f110e_, options._f110f_);

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._c137_))
            {
                checkBoxEnumerateAutomatically.Checked = options._f1109_;
                checkBoxConsiderAllProjectFiles.Checked = options._f110a_;
                // The all-project-files option only applies with automatic enumeration, so it is
                // enabled only while that box is checked;
                // CheckBoxEnumerateAutomatically_CheckedChanged keeps this in step.
                checkBoxConsiderAllProjectFiles.Enabled = checkBoxEnumerateAutomatically.Checked;
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f245f_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._f245f_))
            {
                // Each warning object becomes the list item itself, with its _f2441_ flag as check
                // state. ButtonOK_Click writes the check states back into these same objects, so
                // no separate copy of the warning list exists.
                foreach (GalriVia.FTCircuit._c119_ w in options._fc41_._f245f_)
                    checkedListBoxWarnings.Items.Add(w, w._f2441_);
            }
            checkBoxBackgroundCheck.Checked = options._f1118_;

            // With _f1160_ set, the folder paths are shown but cannot be edited or browsed.
            if (options._f1160_)
            {
                textBoxCircuitFolder.Enabled = button1.Enabled = false;
                textBoxDrawingFramesFolder.Enabled = button3.Enabled = false;
                textBoxLibraryFolder.Enabled = button2.Enabled = false;
                textBoxProjectFolder.Enabled = buttonBrowseDrawingFrames.Enabled = false;
                // buttonResetFolders (Reset options) should be always enabled.
            }
            // Assigning Text raises TextChanged, so FolderText_Changed colours any path that does
            // not exist as soon as the boxes are filled.
            textBoxCircuitFolder.Text = options._f114c_; // Circuit
            textBoxProjectFolder.Text = options._f114d_; // Project
            textBoxLibraryFolder.Text = options._f114e_; // Library
            textBoxDrawingFramesFolder.Text = options._f114f_; // Drawing frames
            textBoxDataBaseFolder.Text = options._f1151_; // Catalog

            checkBoxCreateUnplacedObjects.Visible = false;
            checkBoxCreateUnplacedObjects.Checked = options._f1129_;

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._fe25_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._fe25_))
            {
                // The stored mode is a number: below 1 means no check, exactly 1 means notify,
                // above 1 means download. ButtonOK_Click writes back 0, 1 or 2, so a stored 5
                // comes back as 2.
                radioButtonNoUpdateCheck.Checked = options._f1161_ < 1; // Don't check for updates
                radioButtonNotifyUpdates.Checked = options._f1161_ == 1; // Only notify about updates
                radioButtonDownloadUpdates.Checked = options._f1161_ > 1; // Down-Load and notify about updates
            }

            checkBoxCompressFiles.Checked = options._f1155_;
            checkBoxCreateBackup.Checked = options._f1156_;
            checkBoxSaveAsSingleFile.Checked = options._f1158_;
            checkBoxCreateProjectFolder.Checked = options._f1159_;

            checkBoxSnapRadius.Checked = options._f391_;
            // With the designation feature, the four per-domain flags live in the designation
            // control and the lone fluidic box is hidden. Without it, two plain check boxes carry
            // the first two flags: fluidic as _f11b1_ and electric as _f11b2_.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._c137_))
            {
                checkBoxFluidicDesignation.Visible = false;
                designationControl._f3ad9_ = options._f11b1_; // Hydraulic
                designationControl._f3ada_ = options._f11b2_; // Pneumatic
                designationControl._f3adb_ = options._f11b3_; // Electric
                designationControl._f3adc_ = options._f11b4_; // Grafcet
            }
            else
            {
                checkBoxFluidicDesignation.Text = GalriVia.SharedResources.TransProg("~OptionViewFrameFluidicDesignationAutomatically");
                // When SharedResources._f25a0_ returns true for the current program language, the
                // fluidic box is moved so its right edge lines up with the electric box.
                if (GalriVia.SharedResources._f25a0_(GalriVia.SharedResources._f1110_)) checkBoxFluidicDesignation.Left = checkBoxElectricDesignation.Right - checkBoxFluidicDesignation.Width;
                checkBoxFluidicDesignation.Visible = true;
                checkBoxElectricDesignation.Visible = true;

                checkBoxFluidicDesignation.Checked = options._f11b1_;
                checkBoxElectricDesignation.Checked = options._f11b2_;
            }
            checkBoxSnapToGrid.Checked = options._f1132_;
            // Grid width is rounded to two decimals and shown in the current culture. The save
            // path accepts a comma or a period, so 2.5 displayed as "2,5" reads back as 2.5.
            textBoxGridWidth.Text = string.Format("{0:G}", Math.Round(options._f38c_, 2));

            // A unit other than these four selects nothing; ButtonOK_Click then leaves _f1119_
            // unchanged because no index branch matches -1.
            if (options._f1119_ == GalriVia.FTUnitLength.Unit_mm) comboBoxGridUnit.SelectedIndex = 0;
            else if (options._f1119_ == GalriVia.FTUnitLength.Unit_cm) comboBoxGridUnit.SelectedIndex = 1;
            else if (options._f1119_ == GalriVia.FTUnitLength.Unit_in) comboBoxGridUnit.SelectedIndex = 2;
            else if (options._f1119_ == GalriVia.FTUnitLength.Unit_Modul) comboBoxGridUnit.SelectedIndex = 3;

            // Added in the order Point, Cross, Line, which the index mapping below and in
            // ButtonOK_Click relies on.
            comboBoxGridStyle.Items.Add(GalriVia.SharedResources.TransProg("~LabelGridStylePoint"));
            comboBoxGridStyle.Items.Add(GalriVia.SharedResources.TransProg("~LabelGridStyleCross"));
            comboBoxGridStyle.Items.Add(GalriVia.SharedResources.TransProg("~LabelGridStyleLine"));

            // Any style other than Point or Cross is shown as Line, index 2.
            if (options._f111a_ == _c86_._f10f5_.Point) comboBoxGridStyle.SelectedIndex = 0;
            else if (options._f111a_ == _c86_._f10f5_.Cross) comboBoxGridStyle.SelectedIndex = 1;
            else comboBoxGridStyle.SelectedIndex = 2;

            checkBoxAutomaticTypeDisplay.Checked = options._f11a9_;
            checkBoxFluidDrawSymbol.Checked = options._f11ac_;
            // Shown rounded to one decimal in the current culture, and parsed back in the current
            // culture by ButtonOK_Click.
            textBoxTypeFontSize.Text = Math.Round(options._f118f_, 1).ToString();

            // NumericUpDown.Value throws when the value is outside Minimum and Maximum, here 1 to
            // 100. An out-of-range stored count therefore leaves the value 1 from
            // InitializeComponent in place.
            try
            {
                numericMaxAccessoryTextFields.Value = options._f11ab_;
            }
            catch
            {
                // ignore
            }


            // The font size box only matters with automatic type display;
            // CheckBoxAutomaticTypeDisplay_CheckedChanged keeps this in step.
            textBoxTypeFontSize.Enabled = checkBoxAutomaticTypeDisplay.Checked;

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog))
            {
                try
                {
                    // Entries 0 and 1 are the two translated ranges. ButtonOK_Click stores the
                    // selected index unless the text parses as a number.
                    comboBoxProductSubset.Items.Clear();
                    comboBoxProductSubset.Items.Add(GalriVia.SharedResources.TransProg("~OptionDKIcatalogueRangeWorld"));
                    comboBoxProductSubset.Items.Add(GalriVia.SharedResources.TransProg("~OptionDKIcatalogueRangeEurope"));
                    // Values 0 and 1 select a list entry. Larger values are typed into the
                    // editable text instead, so 5 shows "5". A negative value makes SelectedIndex
                    // throw, and the catch falls back to entry 0.
                    if (options._f11b8_ < 2) comboBoxProductSubset.SelectedIndex = options._f11b8_;
                    else comboBoxProductSubset.Text = options._f11b8_.ToString();
                }
                catch
                {
                    comboBoxProductSubset.SelectedIndex = 0;
                }

                // With _f10f0_ set, the subset choice stays locked until
                // GroupBoxProductSubset_MouseDoubleClick enables it.
                if (_f10f0_)
                {
                    comboBoxProductSubset.Enabled = false;
                    groupBoxProductSubset.MouseDoubleClick += GroupBoxProductSubset_MouseDoubleClick;
                }
            }

            // Each language gets a fresh item that copies ident and _f1fdb_. Its display text
            // comes from two lookups: if both return the same string it is shown once, otherwise
            // as "first - second". The item whose ident equals _f1110_ is selected; with no match
            // nothing is selected and OK keeps _f1110_.
            if (programLanguages != null)
            {
                foreach (GalriVia._cec_._sd_ lang in programLanguages)
                {
                    GalriVia._cec_._sd_ item = new GalriVia._cec_._sd_();
                    item.ident = lang.ident;
                    item._f1fdb_ = lang._f1fdb_;
                    string s1 = GalriVia.SharedResources.TransProg(lang._f1fdb_);
                    string s2 = GalriVia.SharedResources._f25b8_(lang._f1fdb_, lang.ident);
                    if (s1 == s2) item._f1fdc_ = s1; else item._f1fdc_ = s1 + " - " + s2;
                    comboBoxProgramLanguage.Items.Add(item);
                    if (options._f1110_ == item.ident) comboBoxProgramLanguage.SelectedItem = item;
                }
            }

            // Both parts list controls are hidden by InitializeComponent, yet the value still
            // round-trips. "ENUS" selects English and any other code selects German; OK writes
            // back "ENUS" or "DE", so an unknown code is saved as "DE".
            comboBoxPartsListLanguage.Items.Add(GalriVia.SharedResources.TransProg("~LanguageEnglish"));
            comboBoxPartsListLanguage.Items.Add(GalriVia.SharedResources.TransProg("~LanguageGerman"));
            if (options._f1111_ == "ENUS") comboBoxPartsListLanguage.SelectedIndex = 0;
            else comboBoxPartsListLanguage.SelectedIndex = 1;


            // Catalog languages are listed only with the catalog feature, built like the program
            // languages and matched against _f1112_. ButtonOK_Click reads them back under the same
            // check.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog))
            {
                if (dictLanguages != null)
                {
                    foreach (GalriVia._cec_._sd_ dict_lang in dictLanguages)
                    {
                        GalriVia._cec_._sd_ item = new GalriVia._cec_._sd_();
                        item.ident = dict_lang.ident;
                        item._f1fdb_ = dict_lang._f1fdb_;
                        string s1 = GalriVia.SharedResources.TransProg(dict_lang._f1fdb_);
                        string s2 = GalriVia.SharedResources._f25b8_(dict_lang._f1fdb_, dict_lang.ident);
                        if (s1 == s2) item._f1fdc_ = s1; else item._f1fdc_ = s1 + " - " + s2;
                        comboBoxCatalogLanguage.Items.Add(item);
                        if (options._f1112_ == item.ident) comboBoxCatalogLanguage.SelectedItem = item;
                    }
                }
            }

            // Translation files
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages))
            {
                // The custom translation list starts disabled.
                // ComboBoxTranslationFile_SelectedIndexChanged fills it and enables it once a
                // translation file entry is selected.
                comboBoxCustomTranslation.Enabled = false;
                if (translationFiles != null)
                {
                    // A leading empty entry lets the user choose no translation file; choosing it
                    // stores an empty _f1114_ on OK.
                    comboBoxTranslationFile.Items.Add("");
                    foreach (string trans in translationFiles)
                    {
                        comboBoxTranslationFile.Items.Add(trans);
                        // File names are compared case-insensitively. Selecting the match raises
                        // SelectedIndexChanged, which fills comboBoxCustomTranslation before the
                        // loop below searches it.
                        if (trans.ToUpper() == options._f1114_.ToUpper()) comboBoxTranslationFile.SelectedItem = trans;
                    }
                }
                // This search depends on the list filled by that handler. Without a selected
                // translation file the list is empty and nothing is selected.
                if (!String.IsNullOrEmpty(options._f1113_))
                {
                    foreach (GalriVia._cec_._sd_ lang in comboBoxCustomTranslation.Items)
                        if (lang._f1fdb_ == options._f1113_)
                        {
                            comboBoxCustomTranslation.SelectedItem = lang;
                            break;
                        }
                }
            }

            // The stored unit is turned into its text and compared case-insensitively with the mm,
            // cm and in entries. With no match, nothing is selected.
            string csys = GalriVia.FTConvert.GetUnitLengthStr(options._f1146_);
            foreach (object o in comboBoxDimensionUnit.Items)
            {
                if (String.Compare((string)o, csys, true) == 0) comboBoxDimensionUnit.SelectedItem = o;
            }

            checkBoxDisplayUnit.Checked = options._f1147_;

            checkBoxAutoDimensioning.Checked = options._f114a_;
            // This font size box is hidden by InitializeComponent. The same option _f1191_ is
            // edited on the text sizes page through numericDimension.
            textBoxDimensionFontSize.Text = Math.Round(options._f1191_, 1).ToString();
            // numericDecimals accepts 0 to 10.
            numericDecimals.Value = options._f1148_;
            // Scale factor is shown with up to six decimals and parsed back in the current
            // culture.
            textBoxScaleFactor.Text = Math.Round(options._f1149_, 6).ToString();

            // activate selected tab
            try
            {
                // A saved index is reused only if it still addresses an existing page, since
                // hidden pages shrink the count.
                if (selectedTab == _f190e_._e48_)
                {
                    if (_f190b_ >= 0 && _f190b_ < tabControl.TabPages.Count) tabControl.SelectedIndex = _f190b_;
                }
                if (selectedTab == _f190e_._e67_)
                {
                    // Each named tab is selected only while its page is still in the tab control.
                    // A removed page is skipped, not re-added.
                    if (tabControl.TabPages.Contains(tabPageConnections)) tabControl.SelectedTab = tabPageConnections;
                }
                if (selectedTab == _f190e_._e66_)
                {
                    if (tabControl.TabPages.Contains(tabPageReferences)) tabControl.SelectedTab = tabPageReferences;
                }
                if (selectedTab == _f190e_._e6c_)
                {
                    if (tabControl.TabPages.Contains(tabPageDde)) tabControl.SelectedTab = tabPageDde;
                }
                if (selectedTab == _f190e_._e71_)
                {
                    if (tabControl.TabPages.Contains(tabPageDesignation)) tabControl.SelectedTab = tabPageDesignation;
                }
                if (selectedTab == _f190e_._e65_)
                {
                    if (tabControl.TabPages.Contains(tabPageDimension)) tabControl.SelectedTab = tabPageDimension;
                }
                if (selectedTab == _f190e_._e6d_)
                {
                    if (tabControl.TabPages.Contains(tabPageEnvironment)) tabControl.SelectedTab = tabPageEnvironment;
                }
                if (selectedTab == _f190e_._e6e_)
                {
                    if (tabControl.TabPages.Contains(tabPageFluid)) tabControl.SelectedTab = tabPageFluid;
                }
                if (selectedTab == _f190e_._e6b_)
                {
                    if (tabControl.TabPages.Contains(tabPageGrafcet)) tabControl.SelectedTab = tabPageGrafcet;
                }
                if (selectedTab == _f190e_._e64_)
                {
                    if (tabControl.TabPages.Contains(tabPageLanguage)) tabControl.SelectedTab = tabPageLanguage;
                }
                if (selectedTab == _f190e_._e63_)
                {
                    if (tabControl.TabPages.Contains(tabPageFolders)) tabControl.SelectedTab = tabPageFolders;
                }
                if (selectedTab == _f190e_._e61_)
                {
                    if (tabControl.TabPages.Contains(tabPageGeneral)) tabControl.SelectedTab = tabPageGeneral;
                }
                if (selectedTab == _f190e_._e62_)
                {
                    if (tabControl.TabPages.Contains(tabPageSave)) tabControl.SelectedTab = tabPageSave;
                }
                if (selectedTab == _f190e_._e6a_)
                {
                    if (tabControl.TabPages.Contains(tabPageSimulation)) tabControl.SelectedTab = tabPageSimulation;
                }
                if (selectedTab == _f190e_._e6f_)
                {
                    if (tabControl.TabPages.Contains(tabPageSound)) tabControl.SelectedTab = tabPageSound;
                }
                if (selectedTab == _f190e_._e70_)
                {
                    if (tabControl.TabPages.Contains(tabPageTextSizes)) tabControl.SelectedTab = tabPageTextSizes;
                }
                if (selectedTab == _f190e_._e69_)
                {
                    if (tabControl.TabPages.Contains(tabPageUpdates)) tabControl.SelectedTab = tabPageUpdates;
                }
                if (selectedTab == _f190e_._e68_)
                {
                    if (tabControl.TabPages.Contains(tabPageDrawingWarnings)) tabControl.SelectedTab = tabPageDrawingWarnings;
                }
            }
            catch
            {
                // Any exception while selecting falls back to the first page.
                tabControl.SelectedIndex = 0;
            }

            // Connection flags are loaded here and saved in ButtonOK_Click under the same feature
            // check: one horizontal and one vertical box per domain, plus the same-type switch.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f4ef_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._f4ef_))
            {
                checkBoxSameTypeOnly.Checked = options._f36d_;
                checkBoxPneumaticHorizontal.Checked = options._f113b_;
                checkBoxPneumaticVertical.Checked = options._f113c_;
                checkBoxElectricHorizontal.Checked = options._f113d_;
                checkBoxElectricVertical.Checked = options._f113e_;

                checkBoxHydraulicHorizontal.Checked = options._f113f_;
                checkBoxHydraulicVertical.Checked = options._f1140_;
                checkBoxDigitalHorizontal.Checked = options._f1141_;
                checkBoxDigitalVertical.Checked = options._f1142_;
                checkBoxGrafcetHorizontal.Checked = options._f1143_;
                checkBoxGrafcetVertical.Checked = options._f1144_;
            }
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.TextSizes) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.TextSizes))
            {
                // With the text sizes feature, the attribute value size _f118f_ is edited on the
                // text sizes page, so its duplicate box on the general page is hidden.
                // ButtonOK_Click writes the numeric value after the text box value, so the numeric
                // one wins.
                textBoxTypeFontSize.Visible = labelTypeFontSize.Visible = false;
                // Every size box accepts 4 to 48. Values are rounded first, with halves going to
                // even (10.5 gives 10). A result outside the range makes Value throw, and the 8 or
                // 10 set in InitializeComponent stays.
                try
                {
                    numericComponentIdentification.Value = (int)Math.Round(options._f118b_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericLineIdentification.Value = (int)Math.Round(options._f118c_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericConnectorDescription.Value = (int)Math.Round(options._f118d_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericTerminalStrip.Value = (int)Math.Round(options._f118e_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericAttributeValue.Value = (int)Math.Round(options._f118f_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericTextObject.Value = (int)Math.Round(options._f1192_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericCrossReference.Value = (int)Math.Round(options._f1190_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericDimension.Value = (int)Math.Round(options._f1191_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericPartsList.Value = (int)Math.Round(options._f1193_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericTerminalDiagram.Value = (int)Math.Round(options._f1194_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericCableMap.Value = (int)Math.Round(options._f1195_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericCableList.Value = (int)Math.Round(options._f1196_);
                }
                catch
                {
                    // ignore
                }
                try
                {
                    numericContactImage.Value = (int)Math.Round(options._f1199_);
                }
                catch
                {
                    // ignore
                }
            }

            // The four sub-option objects are copied into their controls, and each reset button is
            // wired here. Load runs once per form, so each handler is attached once.
            SetSimulationOptions(options._f119b_);
            simulationOptionsControl._f1db4_.Click += ResetSimulation_Click;

            SetGrafcetOptions(options._f119c_);
            grafcetOptionsControl._feba_.Click += ResetGrafcet_Click;

            SetEnvironmentOptions(options._f119d_);
            environmentControl._fcf4_.Click += ResetEnvironment_Click;

            SetFluidOptions(options._f119e_);
            fluidControl._fe3a_.Click += ResetFluid_Click;

            // The six sound flags map one to one onto the sound control's check boxes and are read
            // back in the same pairs on OK.
            soundControl._f1dd0_.Checked = options._f11a0_;
            soundControl._f1dcc_.Checked = options._f11a1_;
            soundControl._f1dcd_.Checked = options._f11a2_;
            soundControl._f1dcf_.Checked = options._f11a3_;
            soundControl._f1dcb_.Checked = options._f11a4_;
            soundControl._f1dce_.Checked = options._f11a5_;

            // DDE server name and switch are loaded and saved with no feature check.
            textBoxDdeServer.Text = options._f11a6_; // DDE
            checkBoxEnableDde.Checked = options._f11a7_;

            // InitializeComponent hides this box; it is made visible here on every load.
            checkBoxMakeContactAsBreak.Visible = true;
            checkBoxMakeContactAsBreak.Checked = options._f119f_;

            checkBoxContactNumbers.Checked = options._f1120_;
        }

        /// <summary>
        /// Fills the simulation control, at load from the stored object and from the reset button
        /// with a new default object. Without the DebugMenu feature, the _f1db1_ box is disabled
        /// and simOptions._f3348_ is forced to true, so the box shows checked and locked. _f1db0_
        /// shows up to seven significant digits in en-US, and _f1dae_ shows the reciprocal of
        /// _f3346_: 0.01 appears as 100, and ButtonOK_Click inverts it back.
        /// </summary>
        void SetSimulationOptions(GalriVia._c1d4_._c1d5_ simOptions)
        {
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.DebugMenu)) simulationOptionsControl._f1db0_.Enabled = simulationOptionsControl._f1dc2_.Enabled = true;
            else
            {
                simulationOptionsControl._f1db1_.Enabled = false;
                simOptions._f3348_ = true;
            }

            simulationOptionsControl._f1db0_.Text = String.Format(_f3a_, "{0:G7}", Math.Round(simOptions._f3345_, 7));
            simulationOptionsControl._f1dae_.Text = String.Format(_f3a_, "{0:G7}", Math.Round(1.0 / simOptions._f3346_, 7));

            simulationOptionsControl._f1daf_.Checked = simOptions._f3347_;
            simulationOptionsControl._f1db1_.Checked = simOptions._f3348_;

            simulationOptionsControl._f1db5_.color = simOptions._f3349_;
            simulationOptionsControl._f1db7_.color = simOptions._f334a_;
            simulationOptionsControl._f1db6_.color = simOptions._f334b_;

            simulationOptionsControl._f1dbc_.color = simOptions._f334c_;
            simulationOptionsControl._f1dbb_.color = simOptions._f334d_;
            simulationOptionsControl._f1dba_.color = simOptions._f334e_;

            simulationOptionsControl._f1dbe_.color = simOptions._f334f_;
            simulationOptionsControl._f1dbd_.color = simOptions._f3350_;
            simulationOptionsControl._f1dc0_.color = simOptions._f3352_;
            simulationOptionsControl._f1dbf_.color = simOptions._f3353_;

            // The two boxes are set as opposites from the single flag _f3351_.
            simulationOptionsControl._f1db8_.Checked = simOptions._f3351_;
            simulationOptionsControl._f1db9_.Checked = !simOptions._f3351_;

            simulationOptionsControl._f1dc1_.Checked = simOptions._f3354_;
        }

        /// <summary>
        /// Fills the Grafcet control: one of three boxes reflects the mode, then come three flags
        /// and five colours. ButtonOK_Click tests the boxes in the order Edit, Control, View, so
        /// View wins if more than one is checked.
        /// </summary>
        void SetGrafcetOptions(GalriVia._c1d4_._c1d6_ grafcetOptions)
        {
            grafcetOptionsControl._feb1_.Checked = grafcetOptions._f3356_ == GalriVia._c1d4_._c1d6_.GrafcetMode.Edit;
            grafcetOptionsControl._feaf_.Checked = grafcetOptions._f3356_ == GalriVia._c1d4_._c1d6_.GrafcetMode.View;
            grafcetOptionsControl._feb0_.Checked = grafcetOptions._f3356_ == GalriVia._c1d4_._c1d6_.GrafcetMode.Control;

            grafcetOptionsControl._feb2_.Checked = grafcetOptions._f3357_;
            grafcetOptionsControl._feb6_.Checked = grafcetOptions._f3358_;
            grafcetOptionsControl._feb5_.Checked = grafcetOptions._f3359_;

            grafcetOptionsControl._feb4_.color = grafcetOptions._f335a_;
            grafcetOptionsControl._feb3_.color = grafcetOptions._f335b_;
            grafcetOptionsControl._feb9_.color = grafcetOptions._f335c_;
            grafcetOptionsControl._feb8_.color = grafcetOptions._f335d_;
            grafcetOptionsControl._feb7_.color = grafcetOptions._f335e_;
        }

        /// <summary>
        /// Each control gets a clone of the stored parameter, so edits stay off the options object.
        /// ButtonOK_Click assigns the edited parameter back only when it passes
        /// IsValueInRange(1e-8).
        /// </summary>
        void SetEnvironmentOptions(GalriVia._c1d4_._c1d7_ phys_env_ops)
        {
            environmentControl._fcf5_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_env_ops._f335f_.Clone();
            environmentControl._fcf6_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_env_ops._f3360_.Clone();
        }

        /// <summary>
        /// Follows the same cloning rule as SetEnvironmentOptions for the seven fluid parameters;
        /// the reset button passes a new default object.
        /// </summary>
        void SetFluidOptions(GalriVia._c1d4_._c1d8_ phys_fluid_ops)
        {
            fluidControl._fe3b_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.init_temp.Clone();
            fluidControl._fe3c_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.density40.Clone();
            fluidControl._fe3d_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.density100.Clone();
            fluidControl._fe3e_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.kin_visco40.Clone();
            fluidControl._fe3f_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.kin_visco100.Clone();
            fluidControl._fe40_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.spec_heat.Clone();
            fluidControl._fe41_.Parameter = (GalriVia._c166_._c167_.FTParameterReal)phys_fluid_ops.bulk_mod_sim.Clone();
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler unless
        /// DialogResult is set to None. The tab index is saved first so it survives even a rejected
        /// click. Fields are then copied one by one with no rollback: parse failures keep the
        /// previous value, and a section behind a feature check is skipped when its feature is
        /// neither available nor optional.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            _f190b_ = tabControl.SelectedIndex;
            // On the first failing click, Check(true) shows the folder message and switches to the
            // folders page; the flag then keeps the dialog open and skips all saving. A later
            // click calls Check(false), so no second message appears and saving goes ahead even if
            // a folder is still missing.
            if (!Check(!folderWarningShown))
            {
                if (!folderWarningShown)
                {
                    folderWarningShown = true;
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            if (comboBoxMouseWheelKey.SelectedIndex == 1) options._f1138_ = GalriVia.FTConst._f2f6d_;
            else if (comboBoxMouseWheelKey.SelectedIndex == 2) options._f1138_ = GalriVia.FTConst._f2f6e_;
            else options._f1138_ = GalriVia.FTConst._f2f6c_;
            options._f1139_ = checkBoxReverseWheel.Checked;

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._c137_))
            {
                options._f1106_ = designationControl._f3ade_();
                options._f1107_ = designationControl._f3adf_();
                options._f1108_ = designationControl._f3ae0_();
                options._f1109_ = checkBoxEnumerateAutomatically.Checked;
                options._f110a_ = checkBoxConsiderAllProjectFiles.Checked;
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CrossReferences) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.CrossReferences))
            {
                options._f110e_ = referenceControl._f3add_();
                options._f110f_ = referenceControl._f3ce2_();
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._fe25_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._fe25_))
            {
                if (radioButtonDownloadUpdates.Checked) options._f1161_ = 2;
                else if (radioButtonNotifyUpdates.Checked) options._f1161_ = 1;
                else options._f1161_ = 0;
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f245f_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._f245f_))
            {
                foreach (GalriVia.FTCircuit._c119_ w in checkedListBoxWarnings.Items)
                    w._f2441_ = checkedListBoxWarnings.CheckedItems.Contains(w);
                options._f1118_ = checkBoxBackgroundCheck.Checked;
            }

            // An empty folder box is replaced by the SharedResources default path; a path that
            // does not exist is still stored as typed.
            if (textBoxCircuitFolder.Text.Length > 0) options._f114c_ = textBoxCircuitFolder.Text; // Circuit
            else options._f114c_ = GalriVia.SharedResources._f257e_;
            if (textBoxProjectFolder.Text.Length > 0) options._f114d_ = textBoxProjectFolder.Text; // Project
            else options._f114d_ = GalriVia.SharedResources._f2580_;
            if (textBoxLibraryFolder.Text.Length > 0) options._f114e_ = textBoxLibraryFolder.Text; // Library
            else options._f114e_ = GalriVia.SharedResources._f257f_;
            if (textBoxDrawingFramesFolder.Text.Length > 0) options._f114f_ = textBoxDrawingFramesFolder.Text; // Drawing frames
            else options._f114f_ = GalriVia.SharedResources._f2581_;

            // Catalog folders are saved only with the custom database feature. An empty entry
            // falls back to SharedResources defaults.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomProductDataBase))
            {
                if (textBoxDataBaseFolder.Text.Length > 0) options._f1151_ = textBoxDataBaseFolder.Text; // Catalog
                else options._f1151_ = GalriVia.SharedResources._f2583_;
                if (textBoxDataBaseFolder.Text.Length > 0) options._f1152_ = textBoxDataBaseFolder.Text; // Catalog
                else options._f1152_ = GalriVia.SharedResources._f2584_;
            }

            options._f1155_ = checkBoxCompressFiles.Checked;
            options._f1156_ = checkBoxCreateBackup.Checked;
            options._f1158_ = checkBoxSaveAsSingleFile.Checked;
            options._f1159_ = checkBoxCreateProjectFolder.Checked;

            options._f391_ = checkBoxSnapRadius.Checked;
            // Must mirror the split in OptionsForm_Load: the designation control holds four flags
            // when the feature is present, otherwise the two plain boxes set only the first two.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._c137_))
            {
                options._f11b1_ = designationControl._f3ad9_;
                options._f11b2_ = designationControl._f3ada_;
                options._f11b3_ = designationControl._f3adb_;
                options._f11b4_ = designationControl._f3adc_;
            }
            else
            {
                options._f11b1_ = checkBoxFluidicDesignation.Checked;
                options._f11b2_ = checkBoxElectricDesignation.Checked;
            }
            options._f1132_ = checkBoxSnapToGrid.Checked;

            if (comboBoxGridStyle.SelectedIndex == 0) options._f111a_ = _c86_._f10f5_.Point;
            else if (comboBoxGridStyle.SelectedIndex == 1) options._f111a_ = _c86_._f10f5_.Cross;
            else options._f111a_ = _c86_._f10f5_.Line;

            // Comma or period both work as decimal separator; unparsable text keeps the old grid
            // width.
            try
            {
                options._f38c_ = double.Parse(textBoxGridWidth.Text.Replace(',', '.'), _f3a_);
            }
            catch
            {
                // ignore
            }

            // Index 3 is the "M" entry added in the constructor. With nothing selected (-1), the
            // unit is left unchanged.
            if (comboBoxGridUnit.SelectedIndex == 0) options._f1119_ = GalriVia.FTUnitLength.Unit_mm;
            else if (comboBoxGridUnit.SelectedIndex == 1) options._f1119_ = GalriVia.FTUnitLength.Unit_cm;
            else if (comboBoxGridUnit.SelectedIndex == 2) options._f1119_ = GalriVia.FTUnitLength.Unit_in;
            else if (comboBoxGridUnit.SelectedIndex == 3) options._f1119_ = GalriVia.FTUnitLength.Unit_Modul;

            options._f11a9_ = checkBoxAutomaticTypeDisplay.Checked;
            options._f11ac_ = checkBoxFluidDrawSymbol.Checked;
            try
            {
                options._f11ab_ = (int)numericMaxAccessoryTextFields.Value;
            }
            catch
            {
                options._f118f_ = 10.0;
            }
            // Parsed in the current culture, matching how it was displayed. With the text sizes
            // feature, numericAttributeValue overwrites this value further down.
            try
            {
                options._f118f_ = double.Parse(textBoxTypeFontSize.Text);
            }
            catch
            {
                // ignore
            }

            // Numeric text such as "5" is stored as typed. Otherwise the selected index 0 or 1 is
            // used, and with neither the old value stays. A selected entry's text is a translated
            // label that does not parse, so the index path is taken.
            try
            {
                int dki_range;
                if (Int32.TryParse(comboBoxProductSubset.Text, out dki_range)) options._f11b8_ = dki_range;
                else if (comboBoxProductSubset.SelectedIndex >= 0) options._f11b8_ = comboBoxProductSubset.SelectedIndex;
            }
            catch
            {
                // ignore
            }

            // The is test also rules out null, so only a selected language item changes _f1110_.
            if (comboBoxProgramLanguage.SelectedItem != null && comboBoxProgramLanguage.SelectedItem is GalriVia._cec_._sd_)
            {
                GalriVia._cec_._sd_ lang = (GalriVia._cec_._sd_)comboBoxProgramLanguage.SelectedItem;
                options._f1110_ = lang.ident;
            }
            if (comboBoxPartsListLanguage.SelectedIndex == 0) options._f1111_ = "ENUS";
            else options._f1111_ = "DE";

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog))
            {
                if (comboBoxCatalogLanguage.SelectedItem != null && comboBoxCatalogLanguage.SelectedItem is GalriVia._cec_._sd_)
                {
                    GalriVia._cec_._sd_ lang = (GalriVia._cec_._sd_)comboBoxCatalogLanguage.SelectedItem;
                    options._f1112_ = lang.ident;
                }
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages))
            {
                if (comboBoxCustomTranslation.SelectedItem != null && comboBoxCustomTranslation.SelectedItem is GalriVia._cec_._sd_)
                {
                    GalriVia._cec_._sd_ lang = (GalriVia._cec_._sd_)comboBoxCustomTranslation.SelectedItem;
                    options._f1113_ = lang._f1fdb_;
                }
                // The empty first entry is itself a string, so choosing it stores "" just as
                // having no selection does.
                if (comboBoxTranslationFile.SelectedItem != null && comboBoxTranslationFile.SelectedItem is string)
                {
                    string custom_lang = (string)comboBoxTranslationFile.SelectedItem;
                    options._f1114_ = custom_lang;
                }
                else options._f1114_ = "";
            }

            // The layer index maps back through the FillLayers numbering: index 0, the default
            // entry, is stored as -1, and any other index is its layer number.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Dimensioning) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.Dimensioning))
            {
                options._f1146_ = GalriVia.FTConvert.GetFTUnitLength(comboBoxDimensionUnit.SelectedItem as string);
                options._f114a_ = checkBoxAutoDimensioning.Checked;
                options._f1147_ = checkBoxDisplayUnit.Checked;
                options._f114b_ = comboBoxLayer.SelectedIndex;
                if (options._f114b_ < 1) options._f114b_ = -1;
            }

            // Scale factor and decimals are saved without a feature check; parse failures keep the
            // previous values.
            try
            {
                options._f1149_ = double.Parse(textBoxScaleFactor.Text);
            }
            catch
            {
                // ignore
            }
            try
            {
                options._f1148_ = (int)numericDecimals.Value;
            }
            catch
            {
                // ignore
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._f4ef_) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_._f4ef_))
            {
                options._f36d_ = checkBoxSameTypeOnly.Checked;
                options._f113b_ = checkBoxPneumaticHorizontal.Checked;
                options._f113c_ = checkBoxPneumaticVertical.Checked;
                options._f113d_ = checkBoxElectricHorizontal.Checked;
                options._f113e_ = checkBoxElectricVertical.Checked;

                options._f113f_ = checkBoxHydraulicHorizontal.Checked;
                options._f1140_ = checkBoxHydraulicVertical.Checked;
                options._f1141_ = checkBoxDigitalHorizontal.Checked;
                options._f1142_ = checkBoxDigitalVertical.Checked;
                options._f1143_ = checkBoxGrafcetHorizontal.Checked;
                options._f1144_ = checkBoxGrafcetVertical.Checked;
            }
            // Text sizes are copied from the numeric boxes, and the text object size goes into
            // both _f119a_ and _f1192_.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.TextSizes) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.TextSizes))
            {
                options._f118b_ = (double)numericComponentIdentification.Value;
                options._f118c_ = (double)numericLineIdentification.Value;
                options._f118d_ = (double)numericConnectorDescription.Value;
                options._f118e_ = (double)numericTerminalStrip.Value;
                options._f118f_ = (double)numericAttributeValue.Value;
                options._f119a_ = options._f1192_ = (double)numericTextObject.Value;
                options._f1190_ = (double)numericCrossReference.Value;
                options._f1191_ = (double)numericDimension.Value;
                options._f1193_ = (double)numericPartsList.Value;
                options._f1194_ = (double)numericTerminalDiagram.Value;
                options._f1195_ = (double)numericCableMap.Value;
                options._f1196_ = (double)numericCableList.Value;
                options._f1199_ = (double)numericContactImage.Value;
            }
            // _f1db0_ is read back only while enabled, so a disabled box cannot change the stored
            // value.
            if (simulationOptionsControl._f1db0_.Enabled)
            {
                try
                {
                    options._f119b_._f3345_ = double.Parse(simulationOptionsControl._f1db0_.Text.Replace(',', '.'), _f3a_);
                }
                catch
                {
                    // ignore
                }
            }
            try
            {
                // Inverts the displayed rate, so "100" stores 0.01. An entry of 0 parses without
                // error and stores positive infinity, because double division by zero does not
                // throw.
                options._f119b_._f3346_ = 1.0 / double.Parse(simulationOptionsControl._f1dae_.Text.Replace(',', '.'), _f3a_);
            }
            catch
            {
                // ignore
            }

            // Simulation flags and colours are copied without any feature check.
            options._f119b_._f3347_ = simulationOptionsControl._f1daf_.Checked;
            options._f119b_._f3348_ = simulationOptionsControl._f1db1_.Checked;
            options._f119b_._f3349_ = simulationOptionsControl._f1db5_.color;
            options._f119b_._f334a_ = simulationOptionsControl._f1db7_.color;
            options._f119b_._f334b_ = simulationOptionsControl._f1db6_.color;
            options._f119b_._f334c_ = simulationOptionsControl._f1dbc_.color;
            options._f119b_._f334d_ = simulationOptionsControl._f1dbb_.color;
            options._f119b_._f334e_ = simulationOptionsControl._f1dba_.color;
            options._f119b_._f334f_ = simulationOptionsControl._f1dbe_.color;
            options._f119b_._f3350_ = simulationOptionsControl._f1dbd_.color;
            options._f119b_._f3352_ = simulationOptionsControl._f1dc0_.color;
            options._f119b_._f3353_ = simulationOptionsControl._f1dbf_.color;
            options._f119b_._f3351_ = simulationOptionsControl._f1db8_.Checked;
            options._f119b_._f3351_ = !simulationOptionsControl._f1db9_.Checked;
            options._f119b_._f3354_ = simulationOptionsControl._f1dc1_.Checked;

            // Later tests override earlier ones, so View takes precedence over Control, and
            // Control over Edit. With no box checked, the mode is left unchanged.
            if (grafcetOptionsControl._feb1_.Checked) options._f119c_._f3356_ = GalriVia._c1d4_._c1d6_.GrafcetMode.Edit;
            if (grafcetOptionsControl._feb0_.Checked) options._f119c_._f3356_ = GalriVia._c1d4_._c1d6_.GrafcetMode.Control;
            if (grafcetOptionsControl._feaf_.Checked) options._f119c_._f3356_ = GalriVia._c1d4_._c1d6_.GrafcetMode.View;

            options._f119c_._f3357_ = grafcetOptionsControl._feb2_.Checked;
            options._f119c_._f3358_ = grafcetOptionsControl._feb6_.Checked;
            options._f119c_._f3359_ = grafcetOptionsControl._feb5_.Checked;

            options._f119c_._f335a_ = grafcetOptionsControl._feb4_.color;
            options._f119c_._f335b_ = grafcetOptionsControl._feb3_.color;
            options._f119c_._f335c_ = grafcetOptionsControl._feb9_.color;
            options._f119c_._f335d_ = grafcetOptionsControl._feb8_.color;
            options._f119c_._f335e_ = grafcetOptionsControl._feb7_.color;

            // Each edited parameter replaces the stored one only if IsValueInRange(1e-8) accepts
            // it. A rejected value is dropped without notice and the old parameter stays.
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.AdvancedPhysicalProperties) || GalriVia.SharedResources._f2518_(GalriVia.SharedResources._f2511_.AdvancedPhysicalProperties))
            {
                if (environmentControl._fcf5_.Parameter.IsValueInRange(1e-8)) options._f119d_._f335f_ = environmentControl._fcf5_.Parameter;
                if (environmentControl._fcf6_.Parameter.IsValueInRange(1e-8)) options._f119d_._f3360_ = environmentControl._fcf6_.Parameter;

                if (fluidControl._fe3b_.Parameter.IsValueInRange(1e-8)) options._f119e_.init_temp = fluidControl._fe3b_.Parameter;
                if (fluidControl._fe3c_.Parameter.IsValueInRange(1e-8)) options._f119e_.density40 = fluidControl._fe3c_.Parameter;
                if (fluidControl._fe3d_.Parameter.IsValueInRange(1e-8)) options._f119e_.density100 = fluidControl._fe3d_.Parameter;
                if (fluidControl._fe3e_.Parameter.IsValueInRange(1e-8)) options._f119e_.kin_visco40 = fluidControl._fe3e_.Parameter;
                if (fluidControl._fe3f_.Parameter.IsValueInRange(1e-8)) options._f119e_.kin_visco100 = fluidControl._fe3f_.Parameter;
                if (fluidControl._fe40_.Parameter.IsValueInRange(1e-8)) options._f119e_.spec_heat = fluidControl._fe40_.Parameter;
                if (fluidControl._fe41_.Parameter.IsValueInRange(1e-8)) options._f119e_.bulk_mod_sim = fluidControl._fe41_.Parameter;
            }

            options._f11a0_ = soundControl._f1dd0_.Checked;
            options._f11a1_ = soundControl._f1dcc_.Checked;
            options._f11a2_ = soundControl._f1dcd_.Checked;
            options._f11a3_ = soundControl._f1dcf_.Checked;
            options._f11a4_ = soundControl._f1dcb_.Checked;
            options._f11a5_ = soundControl._f1dce_.Checked;

            options._f11a6_ = textBoxDdeServer.Text;
            options._f11a7_ = checkBoxEnableDde.Checked;

            options._f119f_ = checkBoxMakeContactAsBreak.Checked;

            options._f1120_ = checkBoxContactNumbers.Checked;
        }

        /// <summary>
        /// Returns true only if each of the five folder boxes is empty or names an existing
        /// directory. Every box is checked even after a failure, so each gets its colour updated.
        /// With showMessage set, a failure switches to the folders page and shows the translated
        /// message split onto two lines.
        /// </summary>
        private bool Check(bool showMessage)
        {
            bool all_ok = true;

            if (!CheckFolder(textBoxCircuitFolder)) all_ok = false; // Circuit
            if (!CheckFolder(textBoxProjectFolder)) all_ok = false; // Project
            if (!CheckFolder(textBoxLibraryFolder)) all_ok = false; // Library
            if (!CheckFolder(textBoxDrawingFramesFolder)) all_ok = false; // Drawing frames
            if (!CheckFolder(textBoxDataBaseFolder)) all_ok = false; // Catalog

            if (!all_ok)
            {
                if (showMessage)
                {
                    tabControl.SelectedTab = tabPageFolders;
                    string s = GalriVia.SharedResources.TransProg("~MessageFolderNotFound");

                    try
                    {
                        int q = 0;
                        // Finds the second ". " in the message. For "A. B. C" the first search
                        // gives 1 and the second gives 4, so the text becomes "A. B." plus a line
                        // break plus "C". When the second search finds nothing, q is -1 and the
                        // message stays as it is.
                        for (int i = 0; i < 2; i++) q = s.IndexOf(". ", q + 1);

                        if (q > 0) s = s.Substring(0, q + 1) + Environment.NewLine + s.Substring(q + 2);
                    }
                    catch
                    {
                        // ignore
                    }

                    MessageBox.Show(s, "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return all_ok;
        }

        /// <summary>
        /// An empty box counts as valid because ButtonOK_Click substitutes a default path for it. A
        /// non-empty path that is not an existing directory turns red and fails. A valid box gets
        /// the default fore colour back, so a corrected path loses its red.
        /// </summary>
        private bool CheckFolder(TextBox text_box)
        {
            bool f_ok = true;

            if (text_box.Text.Length > 0 && !Directory.Exists(text_box.Text))
            {
                text_box.ForeColor = Color.Red;
                f_ok = false;
            }
            else text_box.ForeColor = DefaultForeColor;

            return f_ok;
        }


        /// <summary>
        /// Opens the shared folder dialog at the current path, with the group's translated caption
        /// as description. After a choice, the new text is checked with a message, which reports
        /// any missing folder on the page, not only this one.
        /// </summary>
        private void ButtonBrowseCircuit_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxCircuitFolder.Text;
            folderBrowserDialog.Description = groupBoxCircuitFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxCircuitFolder.Text = folderBrowserDialog.SelectedPath;
                Check(true);
            }
        }

        /// <summary>
        /// Same pattern as ButtonBrowseCircuit_Click, for the project folder.
        /// </summary>
        private void ButtonBrowseProject_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxProjectFolder.Text;
            folderBrowserDialog.Description = groupBoxProjectFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxProjectFolder.Text = folderBrowserDialog.SelectedPath;
                Check(true);
            }
        }

        /// <summary>
        /// Same pattern as ButtonBrowseCircuit_Click, for the library folder.
        /// </summary>
        private void ButtonBrowseLibrary_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxLibraryFolder.Text;
            folderBrowserDialog.Description = groupBoxLibraryFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxLibraryFolder.Text = folderBrowserDialog.SelectedPath;
                Check(true);
            }
        }

        /// <summary>
        /// Same pattern as ButtonBrowseCircuit_Click, for the drawing frames folder.
        /// </summary>
        private void ButtonBrowseDrawingFrames_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxDrawingFramesFolder.Text;
            folderBrowserDialog.Description = groupBoxDrawingFramesFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxDrawingFramesFolder.Text = folderBrowserDialog.SelectedPath;
                Check(true);
            }
        }

        /// <summary>
        /// Same pattern as ButtonBrowseCircuit_Click, for the catalog folder.
        /// </summary>
        private void ButtonBrowseDataBase_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxDataBaseFolder.Text;
            folderBrowserDialog.Description = groupBoxDataBaseFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxDataBaseFolder.Text = folderBrowserDialog.SelectedPath;
                Check(true);
            }
        }

        /// <summary>
        /// Recolours the folder boxes after every text change without showing a message; it also
        /// runs while OptionsForm_Load fills the boxes.
        /// </summary>
        private void FolderText_Changed(object sender, EventArgs e)
        {
            Check(false);
        }

        /// <summary>
        /// Restores the SharedResources default paths. Each assignment raises TextChanged, which
        /// refreshes the colours. InitializeComponent hides this button.
        /// </summary>
        private void ButtonResetFolders_Click(object sender, EventArgs e)
        {
            textBoxCircuitFolder.Text = GalriVia.SharedResources._f257e_;
            textBoxProjectFolder.Text = GalriVia.SharedResources._f2580_;
            textBoxLibraryFolder.Text = GalriVia.SharedResources._f257f_;
            textBoxDrawingFramesFolder.Text = GalriVia.SharedResources._f2581_;
            textBoxDataBaseFolder.Text = GalriVia.SharedResources._f2583_;
        }

        /// <summary>
        /// Keeps the type font size box editable only while automatic type display is checked.
        /// </summary>
        private void CheckBoxAutomaticTypeDisplay_CheckedChanged(object sender, EventArgs e)
        {
            textBoxTypeFontSize.Enabled = checkBoxAutomaticTypeDisplay.Checked;
        }

        /// <summary>
        /// Unlocks the product subset choice that OptionsForm_Load disabled because _f10f0_ was
        /// set.
        /// </summary>
        private void GroupBoxProductSubset_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            comboBoxProductSubset.Enabled = true;
        }

        /// <summary>
        /// Enables the all-project-files box only while automatic enumeration is checked.
        /// </summary>
        private void CheckBoxEnumerateAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxConsiderAllProjectFiles.Enabled = checkBoxEnumerateAutomatically.Checked;
        }

        /// <summary>
        /// Rebuilds the custom translation list for the chosen file. The previously shown text is
        /// saved before clearing and reselected if an entry has the same ToString text; otherwise
        /// the first entry is taken. If _f25ac_ returns null or throws, the list stays empty, and
        /// the last line disables the combo whenever it has no entries.
        /// </summary>
        private void ComboBoxTranslationFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = comboBoxCustomTranslation.Text;
            comboBoxCustomTranslation.Items.Clear();
            string file = comboBoxTranslationFile.Text;
            try
            {
                GalriVia._cec_._sd_[] cust_lang = GalriVia.SharedResources._f25ac_(file, dictLanguages);
                if (cust_lang != null)
                {
                    foreach (GalriVia._cec_._sd_ lang in cust_lang)
                    {
                        comboBoxCustomTranslation.Items.Add(lang);
                        if (str == lang.ToString()) comboBoxCustomTranslation.SelectedItem = lang;
                    }
                    if (comboBoxCustomTranslation.SelectedIndex < 0) comboBoxCustomTranslation.SelectedIndex = 0;
                }
            }
            catch
            {
                // ignore
            }

            comboBoxCustomTranslation.Enabled = comboBoxCustomTranslation.Items.Count > 0;
        }

        /// <summary>
        /// Calls the caller's update check. A true result means an update was found: the user is
        /// asked, and on Yes the callback runs again with both flags true. A false result with the
        /// out flag set shows the no-connection warning; false with it cleared reports that no
        /// update exists.
        /// </summary>
        private void ButtonCheckForUpdates_Click(object sender, EventArgs e)
        {
            if (checkForUpdate != null)
            {
                bool new_update;
                if (checkForUpdate(false, false, out new_update))
                {
                    if (MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNewUpdateAvailable") + "\n" + GalriVia.SharedResources.TransProg("~QuestionDownloadNewUpdateNow"), "FluidSIM " + Application.ProductVersion.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                    checkForUpdate(true, true, out new_update);
                }
                else if (new_update)
                {
                    MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNoInternetConnectionAvailable"), "FluidSIM " + Application.ProductVersion.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNoUpdateAvailable"), "FluidSIM " + Application.ProductVersion.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the help topic for the selected page. Each of the seventeen pages has its own
        /// topic; with no page selected, nothing opens.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPageGeneral) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-general");
            else if (tabControl.SelectedTab == tabPageSave) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-save");
            else if (tabControl.SelectedTab == tabPageFolders) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-folders");
            else if (tabControl.SelectedTab == tabPageLanguage) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-langs");
            else if (tabControl.SelectedTab == tabPageReferences) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-references");
            else if (tabControl.SelectedTab == tabPageConnections) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-connections");
            else if (tabControl.SelectedTab == tabPageDesignation) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-designation");
            else if (tabControl.SelectedTab == tabPageDimension) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-dimension");
            else if (tabControl.SelectedTab == tabPageDrawingWarnings) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-drawing-warnings");
            else if (tabControl.SelectedTab == tabPageUpdates) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-automatic-updates");
            else if (tabControl.SelectedTab == tabPageTextSizes) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-fonts");
            else if (tabControl.SelectedTab == tabPageSimulation) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-simulation");
            else if (tabControl.SelectedTab == tabPageEnvironment) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-environment");
            else if (tabControl.SelectedTab == tabPageFluid) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-fluid");
            else if (tabControl.SelectedTab == tabPageGrafcet) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-grafcet");
            else if (tabControl.SelectedTab == tabPageSound) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-sound");
            else if (tabControl.SelectedTab == tabPageDde) GalriVia.SharedResources.OpenHelp(this, "dialog-options-tab-page-dde");
        }

        /// <summary>
        /// Fills the size boxes from a newly constructed options object, so the defaults are that
        /// type's initial values. Out-of-range defaults are skipped as in OptionsForm_Load. Nothing
        /// is saved until OK.
        /// </summary>
        private void ButtonResetTextSizes_Click(object sender, EventArgs e)
        {
            _c86_._c88_ temp_options = new _c86_._c88_();
            try
            {
                numericComponentIdentification.Value = (int)Math.Round(temp_options._f118b_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericLineIdentification.Value = (int)Math.Round(temp_options._f118c_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericConnectorDescription.Value = (int)Math.Round(temp_options._f118d_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericTerminalStrip.Value = (int)Math.Round(temp_options._f118e_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericAttributeValue.Value = (int)Math.Round(temp_options._f118f_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericTextObject.Value = (int)Math.Round(temp_options._f1192_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericCrossReference.Value = (int)Math.Round(temp_options._f1190_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericDimension.Value = (int)Math.Round(temp_options._f1191_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericPartsList.Value = (int)Math.Round(temp_options._f1193_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericTerminalDiagram.Value = (int)Math.Round(temp_options._f1194_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericCableMap.Value = (int)Math.Round(temp_options._f1195_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericCableList.Value = (int)Math.Round(temp_options._f1196_);
            }
            catch
            {
                // ignore
            }
            try
            {
                numericContactImage.Value = (int)Math.Round(temp_options._f1199_);
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Each reset handler refills its controls from a new default object. For simulation, the
        /// DebugMenu rule in SetSimulationOptions applies again.
        /// </summary>
        private void ResetGrafcet_Click(object sender, EventArgs e)
        {
            SetGrafcetOptions(new GalriVia._c1d4_._c1d6_());
        }

        private void ResetSimulation_Click(object sender, EventArgs e)
        {
            SetSimulationOptions(new GalriVia._c1d4_._c1d5_());
        }

        private void ResetEnvironment_Click(object sender, EventArgs e)
        {
            SetEnvironmentOptions(new GalriVia._c1d4_._c1d7_());
        }

        private void ResetFluid_Click(object sender, EventArgs e)
        {
            SetFluidOptions(new GalriVia._c1d4_._c1d8_());
        }

        /// <summary>
        /// Removed tab pages are no longer children of the form, so disposing the form does not
        /// reach them. Pages re-added through show-all are first taken out of hiddenTabPages,
        /// because they are disposed with the form; the remaining hidden pages are disposed here.
        /// </summary>
        private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (TabPage page in tabControl.TabPages)
                if (hiddenTabPages.Contains(page)) hiddenTabPages.Remove(page);

            foreach (TabPage page in hiddenTabPages)
                page.Dispose();
        }

        /// <summary>
        /// Cancelling the event stops the default help-button handling. The request goes to
        /// buttonHelp_Click instead, which opens the page-specific topic.
        /// </summary>
        private void HelpButton_Clicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Pages taken out of the tab control, kept for re-adding and for disposal at close.
        /// HideTabPage keeps duplicates out.
        /// </summary>
        List<TabPage> hiddenTabPages = new List<TabPage>();
        /// <summary>
        /// Only a page currently in the tab control is removed and recorded, so hiding a page twice
        /// has no further effect.
        /// </summary>
        private void HideTabPage(TabPage page)
        {
            if (tabControl.TabPages.Contains(page))
            {
                tabControl.TabPages.Remove(page);
                if (!hiddenTabPages.Contains(page)) hiddenTabPages.Add(page);
            }
        }
        /// <summary>
        /// Filled in OptionsForm_Load from _f2518_ checks; only these pages are toggled by the
        /// show-all box.
        /// </summary>
        List<TabPage> optionalTabPages = new List<TabPage>();
        /// <summary>
        /// When checked, each missing optional page is appended at the end of the tab row, and then
        /// the whole form, now including those pages, goes through translation again. When
        /// unchecked, the pages are removed through HideTabPage, which records them. Re-added pages
        /// stay in hiddenTabPages until OptionsForm_FormClosed sorts them out.
        /// </summary>
        void UpdateOptionalTabPages()
        {
            if (checkBoxShowAllSettings.Checked)
            {
                foreach (TabPage page in optionalTabPages)
                    if (!tabControl.TabPages.Contains(page))
                        tabControl.TabPages.Add(page);
                GalriVia.SharedResources.TranslateControls(this);
            }
            else
            {
                foreach (TabPage page in optionalTabPages)
                    if (tabControl.TabPages.Contains(page))
                        HideTabPage(page);
            }
        }

        private void CheckBoxShowAllSettings_CheckedChanged(object sender, EventArgs e)
        {
            UpdateOptionalTabPages();
        }

        /// <summary>
        /// components may be null, so it is disposed only when present; base.Dispose then disposes
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls, nests them into group boxes and the seventeen tab pages, and wires
        /// the event handlers. Ranges and defaults used elsewhere are set here: size boxes accept 4
        /// to 48, the decimals box 0 to 10, and the accessory count starts at 1. The product subset
        /// combo is editable with at most 8 characters, and several controls start hidden until
        /// OptionsForm_Load shows them. ButtonOK carries DialogResult.OK, which ButtonOK_Click can
        /// override to keep the dialog open.
        /// </summary>
        private void InitializeComponent()
        {
            ButtonCancel = new Button();
            ButtonOK = new Button();
            comboBoxPartsListLanguage = new ComboBox();
            label3 = new Label();
            labelProductCatalogue = new Label();
            comboBoxProgramLanguage = new ComboBox();
            label1 = new Label();
            checkBoxSnapRadius = new CheckBox();
            checkBoxAutomaticTypeDisplay = new CheckBox();
            comboBoxGridUnit = new ComboBox();
            textBoxGridWidth = new TextBox();
            labelGridWidth = new Label();
            checkBoxSnapToGrid = new CheckBox();
            groupBoxView = new GroupBox();
            checkBoxContactNumbers = new CheckBox();
            checkBoxElectricDesignation = new CheckBox();
            checkBoxFluidicDesignation = new CheckBox();
            groupBoxGrid = new GroupBox();
            labelGridStyle = new Label();
            comboBoxGridStyle = new ComboBox();
            groupBoxCatalog = new GroupBox();
            checkBoxFluidDrawSymbol = new CheckBox();
            groupBoxProductSubset = new GroupBox();
            comboBoxProductSubset = new ComboBox();
            groupBox1 = new GroupBox();
            labelLimitMaxCount = new Label();
            numericMaxAccessoryTextFields = new NumericUpDown();
            textBoxTypeFontSize = new TextBox();
            labelTypeFontSize = new Label();
            buttonResetFolders = new Button();
            groupBoxProjectFolder = new GroupBox();
            button3 = new Button();
            textBoxProjectFolder = new TextBox();
            groupBoxLibraryFolder = new GroupBox();
            button2 = new Button();
            textBoxLibraryFolder = new TextBox();
            groupBoxCircuitFolder = new GroupBox();
            button1 = new Button();
            textBoxCircuitFolder = new TextBox();
            folderBrowserDialog = new FolderBrowserDialog();
            tabControl = new TabControl();
            tabPageGeneral = new TabPage();
            checkBoxCreateUnplacedObjects = new CheckBox();
            checkBoxMakeContactAsBreak = new CheckBox();
            groupBoxZoom = new GroupBox();
            checkBoxReverseWheel = new CheckBox();
            labelMouseWheel = new Label();
            comboBoxMouseWheelKey = new ComboBox();
            tabPageSave = new TabPage();
            checkBoxCreateProjectFolder = new CheckBox();
            checkBoxSaveAsSingleFile = new CheckBox();
            checkBoxCreateBackup = new CheckBox();
            checkBoxCompressFiles = new CheckBox();
            tabPageFolders = new TabPage();
            groupBoxDataBaseFolder = new GroupBox();
            buttonBrowseDataBase = new Button();
            textBoxDataBaseFolder = new TextBox();
            groupBoxDrawingFramesFolder = new GroupBox();
            buttonBrowseDrawingFrames = new Button();
            textBoxDrawingFramesFolder = new TextBox();
            tabPageLanguage = new TabPage();
            groupBoxTranslationTable = new GroupBox();
            comboBoxTranslationFile = new ComboBox();
            labelCustomTranslations = new Label();
            comboBoxCustomTranslation = new ComboBox();
            comboBoxCatalogLanguage = new ComboBox();
            tabPageDesignation = new TabPage();
            checkBoxConsiderAllProjectFiles = new CheckBox();
            groupBoxDesignationDefaults = new GroupBox();
            designationControl = new DsgnCtrl._c212_();
            checkBoxEnumerateAutomatically = new CheckBox();
            tabPageReferences = new TabPage();
            groupBoxReferenceDefaults = new GroupBox();
            referenceControl = new RefCtrl._c22c_();
            tabPageConnections = new TabPage();
            groupBoxConnectAutomatically = new GroupBox();
            groupBoxGrafcetConnector = new GroupBox();
            checkBoxGrafcetHorizontal = new CheckBox();
            checkBoxGrafcetVertical = new CheckBox();
            groupBoxDigitalConnector = new GroupBox();
            checkBoxDigitalHorizontal = new CheckBox();
            checkBoxDigitalVertical = new CheckBox();
            groupBoxHydraulicConnector = new GroupBox();
            checkBoxHydraulicHorizontal = new CheckBox();
            checkBoxHydraulicVertical = new CheckBox();
            groupBoxElectricConnector = new GroupBox();
            checkBoxElectricHorizontal = new CheckBox();
            checkBoxElectricVertical = new CheckBox();
            groupBoxPneumaticConnector = new GroupBox();
            checkBoxPneumaticHorizontal = new CheckBox();
            checkBoxPneumaticVertical = new CheckBox();
            checkBoxSameTypeOnly = new CheckBox();
            tabPageTextSizes = new TabPage();
            groupBoxTextSizes = new GroupBox();
            groupBoxLabelFonts = new GroupBox();
            numericDimension = new NumericUpDown();
            labelComponentIdentification = new Label();
            labelConnectorDescription = new Label();
            numericLineIdentification = new NumericUpDown();
            numericComponentIdentification = new NumericUpDown();
            labelAttributeValue = new Label();
            numericTextObject = new NumericUpDown();
            numericConnectorDescription = new NumericUpDown();
            numericCrossReference = new NumericUpDown();
            numericTerminalStrip = new NumericUpDown();
            labelDimension = new Label();
            labelCrossReference = new Label();
            labelTextObject = new Label();
            numericAttributeValue = new NumericUpDown();
            labelTerminalStrip = new Label();
            labelLineIdentification = new Label();
            buttonResetTextSizes = new Button();
            groupBoxListFonts = new GroupBox();
            numericCableList = new NumericUpDown();
            labelTerminalDiagram = new Label();
            numericContactImage = new NumericUpDown();
            labelPartsListFont = new Label();
            numericPartsList = new NumericUpDown();
            labelCableMap = new Label();
            numericCableMap = new NumericUpDown();
            labelCableList = new Label();
            numericTerminalDiagram = new NumericUpDown();
            labelContactImage = new Label();
            tabPageDimension = new TabPage();
            groupBoxDimensionDefaults = new GroupBox();
            comboBoxLayer = new ComboBox();
            labelLayer = new Label();
            textBoxDimensionFontSize = new TextBox();
            labelDimensionFontSize = new Label();
            comboBoxDimensionUnit = new ComboBox();
            checkBoxDisplayUnit = new CheckBox();
            labelUnit = new Label();
            textBoxScaleFactor = new TextBox();
            checkBoxAutoDimensioning = new CheckBox();
            labelScaleFactor = new Label();
            numericDecimals = new NumericUpDown();
            labelDecimals = new Label();
            tabPageDrawingWarnings = new TabPage();
            checkBoxBackgroundCheck = new CheckBox();
            groupBoxDrawingWarnings = new GroupBox();
            checkedListBoxWarnings = new CheckedListBox();
            tabPageUpdates = new TabPage();
            buttonCheckForUpdates = new Button();
            groupBoxUpdatesAtStartup = new GroupBox();
            radioButtonNoUpdateCheck = new RadioButton();
            radioButtonNotifyUpdates = new RadioButton();
            radioButtonDownloadUpdates = new RadioButton();
            tabPageSimulation = new TabPage();
            tabPageGrafcet = new TabPage();
            tabPageEnvironment = new TabPage();
            tabPageFluid = new TabPage();
            tabPageSound = new TabPage();
            tabPageDde = new TabPage();
            checkBoxEnableDde = new CheckBox();
            textBoxDdeServer = new TextBox();
            label2 = new Label();
            _f29_ = new Button();
            checkBoxShowAllSettings = new CheckBox();
            simulationOptionsControl = new _cd0_();
            grafcetOptionsControl = new _c64_();
            environmentControl = new _c50_();
            fluidControl = new _c59_();
            soundControl = new _cd1_();
            groupBoxView.SuspendLayout();
            groupBoxGrid.SuspendLayout();
            groupBoxCatalog.SuspendLayout();
            groupBoxProductSubset.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)numericMaxAccessoryTextFields).BeginInit();
            groupBoxProjectFolder.SuspendLayout();
            groupBoxLibraryFolder.SuspendLayout();
            groupBoxCircuitFolder.SuspendLayout();
            tabControl.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            groupBoxZoom.SuspendLayout();
            tabPageSave.SuspendLayout();
            tabPageFolders.SuspendLayout();
            groupBoxDataBaseFolder.SuspendLayout();
            groupBoxDrawingFramesFolder.SuspendLayout();
            tabPageLanguage.SuspendLayout();
            groupBoxTranslationTable.SuspendLayout();
            tabPageDesignation.SuspendLayout();
            groupBoxDesignationDefaults.SuspendLayout();
            tabPageReferences.SuspendLayout();
            groupBoxReferenceDefaults.SuspendLayout();
            tabPageConnections.SuspendLayout();
            groupBoxConnectAutomatically.SuspendLayout();
            groupBoxGrafcetConnector.SuspendLayout();
            groupBoxDigitalConnector.SuspendLayout();
            groupBoxHydraulicConnector.SuspendLayout();
            groupBoxElectricConnector.SuspendLayout();
            groupBoxPneumaticConnector.SuspendLayout();
            tabPageTextSizes.SuspendLayout();
            groupBoxTextSizes.SuspendLayout();
            groupBoxLabelFonts.SuspendLayout();
            ((ISupportInitialize)numericDimension).BeginInit();
            ((ISupportInitialize)numericLineIdentification).BeginInit();
            ((ISupportInitialize)numericComponentIdentification).BeginInit();
            ((ISupportInitialize)numericTextObject).BeginInit();
            ((ISupportInitialize)numericConnectorDescription).BeginInit();
            ((ISupportInitialize)numericCrossReference).BeginInit();
            ((ISupportInitialize)numericTerminalStrip).BeginInit();
            ((ISupportInitialize)numericAttributeValue).BeginInit();
            groupBoxListFonts.SuspendLayout();
            ((ISupportInitialize)numericCableList).BeginInit();
            ((ISupportInitialize)numericContactImage).BeginInit();
            ((ISupportInitialize)numericPartsList).BeginInit();
            ((ISupportInitialize)numericCableMap).BeginInit();
            ((ISupportInitialize)numericTerminalDiagram).BeginInit();
            tabPageDimension.SuspendLayout();
            groupBoxDimensionDefaults.SuspendLayout();
            ((ISupportInitialize)numericDecimals).BeginInit();
            tabPageDrawingWarnings.SuspendLayout();
            groupBoxDrawingWarnings.SuspendLayout();
            tabPageUpdates.SuspendLayout();
            groupBoxUpdatesAtStartup.SuspendLayout();
            tabPageSimulation.SuspendLayout();
            tabPageGrafcet.SuspendLayout();
            tabPageEnvironment.SuspendLayout();
            tabPageFluid.SuspendLayout();
            tabPageSound.SuspendLayout();
            tabPageDde.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            ButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Location = new Point(402, 463);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(75, 23);
            ButtonCancel.TabIndex = 5;
            ButtonCancel.Text = "~ButtonCancel";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            ButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Location = new Point(321, 463);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(75, 23);
            ButtonOK.TabIndex = 4;
            ButtonOK.Text = "~ButtonOK";
            ButtonOK.UseVisualStyleBackColor = true;
            ButtonOK.Click += ButtonOK_Click;
            // 
            // comboBoxPartsListLanguage
            // 
            comboBoxPartsListLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPartsListLanguage.FormattingEnabled = true;
            comboBoxPartsListLanguage.Location = new Point(152, 236);
            comboBoxPartsListLanguage.Name = "comboBoxPartsListLanguage";
            comboBoxPartsListLanguage.Size = new Size(300, 21);
            comboBoxPartsListLanguage.TabIndex = 6;
            comboBoxPartsListLanguage.Visible = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(6, 239);
            label3.Name = "label3";
            label3.Size = new Size(80, 13);
            label3.TabIndex = 5;
            label3.Text = "~LabelPartsList";
            label3.Visible = false;
            // 
            // labelProductCatalogue
            // 
            labelProductCatalogue.AutoSize = true;
            labelProductCatalogue.Location = new Point(6, 50);
            labelProductCatalogue.Name = "labelProductCatalogue";
            labelProductCatalogue.Size = new Size(125, 13);
            labelProductCatalogue.TabIndex = 2;
            labelProductCatalogue.Text = "~LabelProductCatalogue";
            // 
            // comboBoxProgramLanguage
            // 
            comboBoxProgramLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxProgramLanguage.FormattingEnabled = true;
            comboBoxProgramLanguage.Location = new Point(152, 20);
            comboBoxProgramLanguage.Name = "comboBoxProgramLanguage";
            comboBoxProgramLanguage.Size = new Size(300, 21);
            comboBoxProgramLanguage.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 23);
            label1.Name = "label1";
            label1.Size = new Size(99, 13);
            label1.TabIndex = 0;
            label1.Text = "~LabelThisProgram";
            // 
            // checkBoxSnapRadius
            // 
            checkBoxSnapRadius.AutoSize = true;
            checkBoxSnapRadius.Location = new Point(6, 19);
            checkBoxSnapRadius.Name = "checkBoxSnapRadius";
            checkBoxSnapRadius.Size = new Size(228, 17);
            checkBoxSnapRadius.TabIndex = 0;
            checkBoxSnapRadius.Text = "~OptionViewDisplayConnectorSnapRadius";
            checkBoxSnapRadius.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutomaticTypeDisplay
            // 
            checkBoxAutomaticTypeDisplay.AutoSize = true;
            checkBoxAutomaticTypeDisplay.Location = new Point(6, 19);
            checkBoxAutomaticTypeDisplay.Name = "checkBoxAutomaticTypeDisplay";
            checkBoxAutomaticTypeDisplay.Size = new Size(169, 17);
            checkBoxAutomaticTypeDisplay.TabIndex = 0;
            checkBoxAutomaticTypeDisplay.Text = "~OptionAutomaticTypeDisplay";
            checkBoxAutomaticTypeDisplay.UseVisualStyleBackColor = true;
            checkBoxAutomaticTypeDisplay.CheckedChanged += CheckBoxAutomaticTypeDisplay_CheckedChanged;
            // 
            // comboBoxGridUnit
            // 
            comboBoxGridUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxGridUnit.FormattingEnabled = true;
            comboBoxGridUnit.Items.AddRange(new object[] { "mm", "cm", "in" });
            comboBoxGridUnit.Location = new Point(206, 42);
            comboBoxGridUnit.Name = "comboBoxGridUnit";
            comboBoxGridUnit.Size = new Size(108, 21);
            comboBoxGridUnit.TabIndex = 3;
            // 
            // textBoxGridWidth
            // 
            textBoxGridWidth.Location = new Point(142, 42);
            textBoxGridWidth.Name = "textBoxGridWidth";
            textBoxGridWidth.Size = new Size(58, 20);
            textBoxGridWidth.TabIndex = 2;
            // 
            // labelGridWidth
            // 
            labelGridWidth.AutoSize = true;
            labelGridWidth.Location = new Point(8, 45);
            labelGridWidth.Name = "labelGridWidth";
            labelGridWidth.Size = new Size(87, 13);
            labelGridWidth.TabIndex = 1;
            labelGridWidth.Text = "~LabelGridWidth";
            // 
            // checkBoxSnapToGrid
            // 
            checkBoxSnapToGrid.AutoSize = true;
            checkBoxSnapToGrid.Location = new Point(6, 19);
            checkBoxSnapToGrid.Name = "checkBoxSnapToGrid";
            checkBoxSnapToGrid.Size = new Size(121, 17);
            checkBoxSnapToGrid.TabIndex = 0;
            checkBoxSnapToGrid.Text = "~OptionSnapToGrid";
            checkBoxSnapToGrid.UseVisualStyleBackColor = true;
            // 
            // groupBoxView
            // 
            groupBoxView.Controls.Add(checkBoxContactNumbers);
            groupBoxView.Controls.Add(checkBoxElectricDesignation);
            groupBoxView.Controls.Add(checkBoxFluidicDesignation);
            groupBoxView.Controls.Add(checkBoxSnapRadius);
            groupBoxView.Location = new Point(6, 6);
            groupBoxView.Name = "groupBoxView";
            groupBoxView.Size = new Size(261, 110);
            groupBoxView.TabIndex = 0;
            groupBoxView.TabStop = false;
            groupBoxView.Text = "~TabOptionsView";
            // 
            // checkBoxContactNumbers
            // 
            checkBoxContactNumbers.AutoSize = true;
            checkBoxContactNumbers.Location = new Point(6, 42);
            checkBoxContactNumbers.Name = "checkBoxContactNumbers";
            checkBoxContactNumbers.Size = new Size(200, 17);
            checkBoxContactNumbers.TabIndex = 1;
            checkBoxContactNumbers.Text = "~OptionShowElectricContactNumber";
            checkBoxContactNumbers.UseVisualStyleBackColor = true;
            // 
            // checkBoxElectricDesignation
            // 
            checkBoxElectricDesignation.AutoSize = true;
            checkBoxElectricDesignation.Location = new Point(6, 88);
            checkBoxElectricDesignation.Name = "checkBoxElectricDesignation";
            checkBoxElectricDesignation.Size = new Size(269, 17);
            checkBoxElectricDesignation.TabIndex = 3;
            checkBoxElectricDesignation.Text = "~OptionViewFrameElectricDesignationAutomatically";
            checkBoxElectricDesignation.UseVisualStyleBackColor = true;
            checkBoxElectricDesignation.Visible = false;
            // 
            // checkBoxFluidicDesignation
            // 
            checkBoxFluidicDesignation.AutoSize = true;
            checkBoxFluidicDesignation.Location = new Point(6, 65);
            checkBoxFluidicDesignation.Name = "checkBoxFluidicDesignation";
            checkBoxFluidicDesignation.Size = new Size(234, 17);
            checkBoxFluidicDesignation.TabIndex = 2;
            checkBoxFluidicDesignation.Text = "~OptionViewFrameDesignationAutomatically";
            checkBoxFluidicDesignation.UseVisualStyleBackColor = true;
            // 
            // groupBoxGrid
            // 
            groupBoxGrid.Controls.Add(labelGridStyle);
            groupBoxGrid.Controls.Add(comboBoxGridStyle);
            groupBoxGrid.Controls.Add(checkBoxSnapToGrid);
            groupBoxGrid.Controls.Add(labelGridWidth);
            groupBoxGrid.Controls.Add(comboBoxGridUnit);
            groupBoxGrid.Controls.Add(textBoxGridWidth);
            groupBoxGrid.Location = new Point(6, 143);
            groupBoxGrid.Name = "groupBoxGrid";
            groupBoxGrid.Size = new Size(526, 100);
            groupBoxGrid.TabIndex = 2;
            groupBoxGrid.TabStop = false;
            groupBoxGrid.Text = "~TabOptionsGrid";
            // 
            // labelGridStyle
            // 
            labelGridStyle.AutoSize = true;
            labelGridStyle.Location = new Point(8, 72);
            labelGridStyle.Name = "labelGridStyle";
            labelGridStyle.Size = new Size(82, 13);
            labelGridStyle.TabIndex = 4;
            labelGridStyle.Text = "~LabelGridStyle";
            // 
            // comboBoxGridStyle
            // 
            comboBoxGridStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxGridStyle.FormattingEnabled = true;
            comboBoxGridStyle.Location = new Point(142, 69);
            comboBoxGridStyle.Name = "comboBoxGridStyle";
            comboBoxGridStyle.Size = new Size(172, 21);
            comboBoxGridStyle.TabIndex = 5;
            // 
            // groupBoxCatalog
            // 
            groupBoxCatalog.Controls.Add(checkBoxFluidDrawSymbol);
            groupBoxCatalog.Controls.Add(groupBoxProductSubset);
            groupBoxCatalog.Controls.Add(groupBox1);
            groupBoxCatalog.Controls.Add(textBoxTypeFontSize);
            groupBoxCatalog.Controls.Add(labelTypeFontSize);
            groupBoxCatalog.Controls.Add(checkBoxAutomaticTypeDisplay);
            groupBoxCatalog.Location = new Point(6, 249);
            groupBoxCatalog.Name = "groupBoxCatalog";
            groupBoxCatalog.Size = new Size(526, 121);
            groupBoxCatalog.TabIndex = 3;
            groupBoxCatalog.TabStop = false;
            groupBoxCatalog.Text = "~TabOptionsDKI";
            // 
            // checkBoxFluidDrawSymbol
            // 
            checkBoxFluidDrawSymbol.AutoSize = true;
            checkBoxFluidDrawSymbol.Location = new Point(6, 42);
            checkBoxFluidDrawSymbol.Name = "checkBoxFluidDrawSymbol";
            checkBoxFluidDrawSymbol.Size = new Size(256, 17);
            checkBoxFluidDrawSymbol.TabIndex = 1;
            checkBoxFluidDrawSymbol.Text = "~InsertFluidDrawSymbolInsteadOfCatalogSymbol";
            checkBoxFluidDrawSymbol.UseVisualStyleBackColor = true;
            // 
            // groupBoxProductSubset
            // 
            groupBoxProductSubset.Controls.Add(comboBoxProductSubset);
            groupBoxProductSubset.Location = new Point(306, 42);
            groupBoxProductSubset.Name = "groupBoxProductSubset";
            groupBoxProductSubset.Size = new Size(140, 46);
            groupBoxProductSubset.TabIndex = 5;
            groupBoxProductSubset.TabStop = false;
            groupBoxProductSubset.Text = "~LabelProductSubSet";
            // 
            // comboBoxProductSubset
            // 
            comboBoxProductSubset.FormattingEnabled = true;
            comboBoxProductSubset.Location = new Point(6, 18);
            comboBoxProductSubset.MaxLength = 8;
            comboBoxProductSubset.Name = "comboBoxProductSubset";
            comboBoxProductSubset.Size = new Size(128, 21);
            comboBoxProductSubset.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(labelLimitMaxCount);
            groupBox1.Controls.Add(numericMaxAccessoryTextFields);
            groupBox1.Location = new Point(6, 65);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(294, 46);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "~LabelTextFieldsForAccessories";
            // 
            // labelLimitMaxCount
            // 
            labelLimitMaxCount.AutoSize = true;
            labelLimitMaxCount.Location = new Point(6, 21);
            labelLimitMaxCount.Name = "labelLimitMaxCount";
            labelLimitMaxCount.Size = new Size(122, 13);
            labelLimitMaxCount.TabIndex = 0;
            labelLimitMaxCount.Text = "~LabelLimitMaxCountTo";
            // 
            // numericMaxAccessoryTextFields
            // 
            numericMaxAccessoryTextFields.Location = new Point(234, 19);
            numericMaxAccessoryTextFields.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericMaxAccessoryTextFields.Name = "numericMaxAccessoryTextFields";
            numericMaxAccessoryTextFields.Size = new Size(51, 20);
            numericMaxAccessoryTextFields.TabIndex = 1;
            numericMaxAccessoryTextFields.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBoxTypeFontSize
            // 
            textBoxTypeFontSize.Location = new Point(297, 17);
            textBoxTypeFontSize.Name = "textBoxTypeFontSize";
            textBoxTypeFontSize.Size = new Size(51, 20);
            textBoxTypeFontSize.TabIndex = 4;
            // 
            // labelTypeFontSize
            // 
            labelTypeFontSize.AutoSize = true;
            labelTypeFontSize.Location = new Point(210, 20);
            labelTypeFontSize.Name = "labelTypeFontSize";
            labelTypeFontSize.Size = new Size(81, 13);
            labelTypeFontSize.TabIndex = 3;
            labelTypeFontSize.Text = "~LabelFontSize";
            // 
            // buttonResetFolders
            // 
            buttonResetFolders.Location = new Point(362, 0);
            buttonResetFolders.Name = "buttonResetFolders";
            buttonResetFolders.Size = new Size(96, 23);
            buttonResetFolders.TabIndex = 4;
            buttonResetFolders.Text = "~ButtonReset";
            buttonResetFolders.UseVisualStyleBackColor = true;
            buttonResetFolders.Visible = false;
            buttonResetFolders.Click += ButtonResetFolders_Click;
            // 
            // groupBoxProjectFolder
            // 
            groupBoxProjectFolder.Controls.Add(button3);
            groupBoxProjectFolder.Controls.Add(textBoxProjectFolder);
            groupBoxProjectFolder.Location = new Point(6, 62);
            groupBoxProjectFolder.Name = "groupBoxProjectFolder";
            groupBoxProjectFolder.Size = new Size(526, 50);
            groupBoxProjectFolder.TabIndex = 1;
            groupBoxProjectFolder.TabStop = false;
            groupBoxProjectFolder.Text = "~FileTypeProjectFiles";
            // 
            // button3
            // 
            button3.Location = new Point(424, 17);
            button3.Name = "button3";
            button3.Size = new Size(96, 23);
            button3.TabIndex = 1;
            button3.Text = "~ButtonBrowse";
            button3.UseVisualStyleBackColor = true;
            button3.Click += ButtonBrowseProject_Click;
            // 
            // textBoxProjectFolder
            // 
            textBoxProjectFolder.Location = new Point(6, 19);
            textBoxProjectFolder.Name = "textBoxProjectFolder";
            textBoxProjectFolder.Size = new Size(412, 20);
            textBoxProjectFolder.TabIndex = 0;
            textBoxProjectFolder.TextChanged += FolderText_Changed;
            // 
            // groupBoxLibraryFolder
            // 
            groupBoxLibraryFolder.Controls.Add(button2);
            groupBoxLibraryFolder.Controls.Add(textBoxLibraryFolder);
            groupBoxLibraryFolder.Location = new Point(6, 118);
            groupBoxLibraryFolder.Name = "groupBoxLibraryFolder";
            groupBoxLibraryFolder.Size = new Size(526, 50);
            groupBoxLibraryFolder.TabIndex = 2;
            groupBoxLibraryFolder.TabStop = false;
            groupBoxLibraryFolder.Text = "~FileTypeLibraryFiles";
            // 
            // button2
            // 
            button2.Location = new Point(424, 17);
            button2.Name = "button2";
            button2.Size = new Size(96, 23);
            button2.TabIndex = 1;
            button2.Text = "~ButtonBrowse";
            button2.UseVisualStyleBackColor = true;
            button2.Click += ButtonBrowseLibrary_Click;
            // 
            // textBoxLibraryFolder
            // 
            textBoxLibraryFolder.Location = new Point(6, 19);
            textBoxLibraryFolder.Name = "textBoxLibraryFolder";
            textBoxLibraryFolder.Size = new Size(412, 20);
            textBoxLibraryFolder.TabIndex = 0;
            textBoxLibraryFolder.TextChanged += FolderText_Changed;
            // 
            // groupBoxCircuitFolder
            // 
            groupBoxCircuitFolder.Controls.Add(button1);
            groupBoxCircuitFolder.Controls.Add(textBoxCircuitFolder);
            groupBoxCircuitFolder.Location = new Point(6, 6);
            groupBoxCircuitFolder.Name = "groupBoxCircuitFolder";
            groupBoxCircuitFolder.Size = new Size(526, 50);
            groupBoxCircuitFolder.TabIndex = 0;
            groupBoxCircuitFolder.TabStop = false;
            groupBoxCircuitFolder.Text = "~FileTypeCircuitFiles";
            // 
            // button1
            // 
            button1.Location = new Point(424, 19);
            button1.Name = "button1";
            button1.Size = new Size(96, 23);
            button1.TabIndex = 1;
            button1.Text = "~ButtonBrowse";
            button1.UseVisualStyleBackColor = true;
            button1.Click += ButtonBrowseCircuit_Click;
            // 
            // textBoxCircuitFolder
            // 
            textBoxCircuitFolder.Location = new Point(6, 21);
            textBoxCircuitFolder.Name = "textBoxCircuitFolder";
            textBoxCircuitFolder.Size = new Size(412, 20);
            textBoxCircuitFolder.TabIndex = 0;
            textBoxCircuitFolder.TextChanged += FolderText_Changed;
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabPageGeneral);
            tabControl.Controls.Add(tabPageSave);
            tabControl.Controls.Add(tabPageFolders);
            tabControl.Controls.Add(tabPageLanguage);
            tabControl.Controls.Add(tabPageDesignation);
            tabControl.Controls.Add(tabPageReferences);
            tabControl.Controls.Add(tabPageConnections);
            tabControl.Controls.Add(tabPageTextSizes);
            tabControl.Controls.Add(tabPageDimension);
            tabControl.Controls.Add(tabPageDrawingWarnings);
            tabControl.Controls.Add(tabPageUpdates);
            tabControl.Controls.Add(tabPageSimulation);
            tabControl.Controls.Add(tabPageGrafcet);
            tabControl.Controls.Add(tabPageEnvironment);
            tabControl.Controls.Add(tabPageFluid);
            tabControl.Controls.Add(tabPageSound);
            tabControl.Controls.Add(tabPageDde);
            tabControl.Location = new Point(12, 12);
            tabControl.Multiline = true;
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(546, 437);
            tabControl.SizeMode = TabSizeMode.FillToRight;
            tabControl.TabIndex = 11;
            // 
            // tabPageGeneral
            // 
            tabPageGeneral.Controls.Add(checkBoxCreateUnplacedObjects);
            tabPageGeneral.Controls.Add(checkBoxMakeContactAsBreak);
            tabPageGeneral.Controls.Add(groupBoxZoom);
            tabPageGeneral.Controls.Add(groupBoxView);
            tabPageGeneral.Controls.Add(groupBoxCatalog);
            tabPageGeneral.Controls.Add(groupBoxGrid);
            tabPageGeneral.Location = new Point(4, 94);
            tabPageGeneral.Name = "tabPageGeneral";
            tabPageGeneral.Padding = new Padding(3);
            tabPageGeneral.Size = new Size(538, 339);
            tabPageGeneral.TabIndex = 0;
            tabPageGeneral.Text = "~TabOptionsGeneral";
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreateUnplacedObjects
            // 
            checkBoxCreateUnplacedObjects.AutoSize = true;
            checkBoxCreateUnplacedObjects.Location = new Point(273, 78);
            checkBoxCreateUnplacedObjects.Name = "checkBoxCreateUnplacedObjects";
            checkBoxCreateUnplacedObjects.Size = new Size(177, 17);
            checkBoxCreateUnplacedObjects.TabIndex = 5;
            checkBoxCreateUnplacedObjects.Text = "~OptionCreateUnplacedObjects";
            checkBoxCreateUnplacedObjects.UseVisualStyleBackColor = true;
            // 
            // checkBoxMakeContactAsBreak
            // 
            checkBoxMakeContactAsBreak.AutoSize = true;
            checkBoxMakeContactAsBreak.Location = new Point(12, 120);
            checkBoxMakeContactAsBreak.Name = "checkBoxMakeContactAsBreak";
            checkBoxMakeContactAsBreak.Size = new Size(282, 17);
            checkBoxMakeContactAsBreak.TabIndex = 4;
            checkBoxMakeContactAsBreak.Text = "~OptionDisplayActuatedMakeContactAsBreakContact";
            checkBoxMakeContactAsBreak.UseVisualStyleBackColor = true;
            checkBoxMakeContactAsBreak.Visible = false;
            // 
            // groupBoxZoom
            // 
            groupBoxZoom.Controls.Add(checkBoxReverseWheel);
            groupBoxZoom.Controls.Add(labelMouseWheel);
            groupBoxZoom.Controls.Add(comboBoxMouseWheelKey);
            groupBoxZoom.Location = new Point(273, 6);
            groupBoxZoom.Name = "groupBoxZoom";
            groupBoxZoom.Size = new Size(259, 66);
            groupBoxZoom.TabIndex = 1;
            groupBoxZoom.TabStop = false;
            groupBoxZoom.Text = "~TabOptionsZoom";
            // 
            // checkBoxReverseWheel
            // 
            checkBoxReverseWheel.AutoSize = true;
            checkBoxReverseWheel.Location = new Point(17, 42);
            checkBoxReverseWheel.Name = "checkBoxReverseWheel";
            checkBoxReverseWheel.Size = new Size(166, 17);
            checkBoxReverseWheel.TabIndex = 2;
            checkBoxReverseWheel.Text = "~ReverseDirectionOfRotation";
            checkBoxReverseWheel.UseVisualStyleBackColor = true;
            // 
            // labelMouseWheel
            // 
            labelMouseWheel.AutoSize = true;
            labelMouseWheel.Location = new Point(14, 20);
            labelMouseWheel.Name = "labelMouseWheel";
            labelMouseWheel.Size = new Size(103, 13);
            labelMouseWheel.TabIndex = 1;
            labelMouseWheel.Text = "~LabelMouseWheel";
            // 
            // comboBoxMouseWheelKey
            // 
            comboBoxMouseWheelKey.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMouseWheelKey.FormattingEnabled = true;
            comboBoxMouseWheelKey.Items.AddRange(new object[] { "~KeyNone", "~KeyControl", "~KeyShift" });
            comboBoxMouseWheelKey.Location = new Point(131, 17);
            comboBoxMouseWheelKey.Name = "comboBoxMouseWheelKey";
            comboBoxMouseWheelKey.Size = new Size(122, 21);
            comboBoxMouseWheelKey.TabIndex = 0;
            // 
            // tabPageSave
            // 
            tabPageSave.Controls.Add(checkBoxCreateProjectFolder);
            tabPageSave.Controls.Add(checkBoxSaveAsSingleFile);
            tabPageSave.Controls.Add(checkBoxCreateBackup);
            tabPageSave.Controls.Add(checkBoxCompressFiles);
            tabPageSave.Location = new Point(4, 94);
            tabPageSave.Name = "tabPageSave";
            tabPageSave.Padding = new Padding(3);
            tabPageSave.Size = new Size(538, 339);
            tabPageSave.TabIndex = 3;
            tabPageSave.Text = "~TabOptionsSave";
            tabPageSave.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreateProjectFolder
            // 
            checkBoxCreateProjectFolder.AutoSize = true;
            checkBoxCreateProjectFolder.Location = new Point(6, 92);
            checkBoxCreateProjectFolder.Name = "checkBoxCreateProjectFolder";
            checkBoxCreateProjectFolder.Size = new Size(241, 17);
            checkBoxCreateProjectFolder.TabIndex = 6;
            checkBoxCreateProjectFolder.Text = "~OptionAutomaticallyCreateNewProjectFolder";
            checkBoxCreateProjectFolder.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveAsSingleFile
            // 
            checkBoxSaveAsSingleFile.AutoSize = true;
            checkBoxSaveAsSingleFile.Location = new Point(6, 69);
            checkBoxSaveAsSingleFile.Name = "checkBoxSaveAsSingleFile";
            checkBoxSaveAsSingleFile.Size = new Size(206, 17);
            checkBoxSaveAsSingleFile.TabIndex = 5;
            checkBoxSaveAsSingleFile.Text = "~OptionSaveNewProjectsAsSingleFile";
            checkBoxSaveAsSingleFile.UseVisualStyleBackColor = true;
            // 
            // checkBoxCreateBackup
            // 
            checkBoxCreateBackup.AutoSize = true;
            checkBoxCreateBackup.Location = new Point(6, 46);
            checkBoxCreateBackup.Name = "checkBoxCreateBackup";
            checkBoxCreateBackup.Size = new Size(167, 17);
            checkBoxCreateBackup.TabIndex = 4;
            checkBoxCreateBackup.Text = "~OptionDoCreateBackupFiles";
            checkBoxCreateBackup.UseVisualStyleBackColor = true;
            // 
            // checkBoxCompressFiles
            // 
            checkBoxCompressFiles.AutoSize = true;
            checkBoxCompressFiles.Location = new Point(6, 23);
            checkBoxCompressFiles.Name = "checkBoxCompressFiles";
            checkBoxCompressFiles.Size = new Size(145, 17);
            checkBoxCompressFiles.TabIndex = 3;
            checkBoxCompressFiles.Text = "~OptionDoCompressFiles";
            checkBoxCompressFiles.UseVisualStyleBackColor = true;
            // 
            // tabPageFolders
            // 
            tabPageFolders.Controls.Add(groupBoxDataBaseFolder);
            tabPageFolders.Controls.Add(groupBoxDrawingFramesFolder);
            tabPageFolders.Controls.Add(buttonResetFolders);
            tabPageFolders.Controls.Add(groupBoxCircuitFolder);
            tabPageFolders.Controls.Add(groupBoxProjectFolder);
            tabPageFolders.Controls.Add(groupBoxLibraryFolder);
            tabPageFolders.Location = new Point(4, 94);
            tabPageFolders.Name = "tabPageFolders";
            tabPageFolders.Padding = new Padding(3);
            tabPageFolders.Size = new Size(538, 339);
            tabPageFolders.TabIndex = 1;
            tabPageFolders.Text = "~TabFileFolderLocations";
            tabPageFolders.UseVisualStyleBackColor = true;
            // 
            // groupBoxDataBaseFolder
            // 
            groupBoxDataBaseFolder.Controls.Add(buttonBrowseDataBase);
            groupBoxDataBaseFolder.Controls.Add(textBoxDataBaseFolder);
            groupBoxDataBaseFolder.Location = new Point(6, 230);
            groupBoxDataBaseFolder.Name = "groupBoxDataBaseFolder";
            groupBoxDataBaseFolder.Size = new Size(526, 50);
            groupBoxDataBaseFolder.TabIndex = 5;
            groupBoxDataBaseFolder.TabStop = false;
            groupBoxDataBaseFolder.Text = "~FileTypeDataBaseFiles";
            // 
            // buttonBrowseDataBase
            // 
            buttonBrowseDataBase.Location = new Point(424, 17);
            buttonBrowseDataBase.Name = "buttonBrowseDataBase";
            buttonBrowseDataBase.Size = new Size(96, 23);
            buttonBrowseDataBase.TabIndex = 1;
            buttonBrowseDataBase.Text = "~ButtonBrowse";
            buttonBrowseDataBase.UseVisualStyleBackColor = true;
            buttonBrowseDataBase.Click += ButtonBrowseDataBase_Click;
            // 
            // textBoxDataBaseFolder
            // 
            textBoxDataBaseFolder.Location = new Point(6, 19);
            textBoxDataBaseFolder.Name = "textBoxDataBaseFolder";
            textBoxDataBaseFolder.Size = new Size(412, 20);
            textBoxDataBaseFolder.TabIndex = 0;
            textBoxDataBaseFolder.TextChanged += FolderText_Changed;
            // 
            // groupBoxDrawingFramesFolder
            // 
            groupBoxDrawingFramesFolder.Controls.Add(buttonBrowseDrawingFrames);
            groupBoxDrawingFramesFolder.Controls.Add(textBoxDrawingFramesFolder);
            groupBoxDrawingFramesFolder.Location = new Point(6, 174);
            groupBoxDrawingFramesFolder.Name = "groupBoxDrawingFramesFolder";
            groupBoxDrawingFramesFolder.Size = new Size(526, 50);
            groupBoxDrawingFramesFolder.TabIndex = 3;
            groupBoxDrawingFramesFolder.TabStop = false;
            groupBoxDrawingFramesFolder.Text = "~FileTypeDrawingFrames";
            // 
            // buttonBrowseDrawingFrames
            // 
            buttonBrowseDrawingFrames.Location = new Point(424, 17);
            buttonBrowseDrawingFrames.Name = "buttonBrowseDrawingFrames";
            buttonBrowseDrawingFrames.Size = new Size(96, 23);
            buttonBrowseDrawingFrames.TabIndex = 1;
            buttonBrowseDrawingFrames.Text = "~ButtonBrowse";
            buttonBrowseDrawingFrames.UseVisualStyleBackColor = true;
            buttonBrowseDrawingFrames.Click += ButtonBrowseDrawingFrames_Click;
            // 
            // textBoxDrawingFramesFolder
            // 
            textBoxDrawingFramesFolder.Location = new Point(6, 19);
            textBoxDrawingFramesFolder.Name = "textBoxDrawingFramesFolder";
            textBoxDrawingFramesFolder.Size = new Size(412, 20);
            textBoxDrawingFramesFolder.TabIndex = 0;
            textBoxDrawingFramesFolder.TextChanged += FolderText_Changed;
            // 
            // tabPageLanguage
            // 
            tabPageLanguage.Controls.Add(groupBoxTranslationTable);
            tabPageLanguage.Controls.Add(comboBoxCatalogLanguage);
            tabPageLanguage.Controls.Add(comboBoxPartsListLanguage);
            tabPageLanguage.Controls.Add(label1);
            tabPageLanguage.Controls.Add(label3);
            tabPageLanguage.Controls.Add(comboBoxProgramLanguage);
            tabPageLanguage.Controls.Add(labelProductCatalogue);
            tabPageLanguage.Location = new Point(4, 94);
            tabPageLanguage.Name = "tabPageLanguage";
            tabPageLanguage.Padding = new Padding(3);
            tabPageLanguage.Size = new Size(538, 339);
            tabPageLanguage.TabIndex = 2;
            tabPageLanguage.Text = "~TabOptionsLanguage";
            tabPageLanguage.UseVisualStyleBackColor = true;
            // 
            // groupBoxTranslationTable
            // 
            groupBoxTranslationTable.Controls.Add(comboBoxTranslationFile);
            groupBoxTranslationTable.Controls.Add(labelCustomTranslations);
            groupBoxTranslationTable.Controls.Add(comboBoxCustomTranslation);
            groupBoxTranslationTable.Location = new Point(6, 74);
            groupBoxTranslationTable.Name = "groupBoxTranslationTable";
            groupBoxTranslationTable.Size = new Size(526, 88);
            groupBoxTranslationTable.TabIndex = 4;
            groupBoxTranslationTable.TabStop = false;
            groupBoxTranslationTable.Text = "~LabelTranslationTable";
            // 
            // comboBoxTranslationFile
            // 
            comboBoxTranslationFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxTranslationFile.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTranslationFile.FormattingEnabled = true;
            comboBoxTranslationFile.Location = new Point(6, 19);
            comboBoxTranslationFile.Name = "comboBoxTranslationFile";
            comboBoxTranslationFile.Size = new Size(440, 21);
            comboBoxTranslationFile.TabIndex = 0;
            comboBoxTranslationFile.SelectedIndexChanged += ComboBoxTranslationFile_SelectedIndexChanged;
            // 
            // labelCustomTranslations
            // 
            labelCustomTranslations.AutoSize = true;
            labelCustomTranslations.Location = new Point(6, 55);
            labelCustomTranslations.Name = "labelCustomTranslations";
            labelCustomTranslations.Size = new Size(132, 13);
            labelCustomTranslations.TabIndex = 1;
            labelCustomTranslations.Text = "~LabelCustomTranslations";
            // 
            // comboBoxCustomTranslation
            // 
            comboBoxCustomTranslation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCustomTranslation.FormattingEnabled = true;
            comboBoxCustomTranslation.Location = new Point(146, 52);
            comboBoxCustomTranslation.Name = "comboBoxCustomTranslation";
            comboBoxCustomTranslation.Size = new Size(300, 21);
            comboBoxCustomTranslation.TabIndex = 2;
            // 
            // comboBoxCatalogLanguage
            // 
            comboBoxCatalogLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCatalogLanguage.FormattingEnabled = true;
            comboBoxCatalogLanguage.Location = new Point(152, 47);
            comboBoxCatalogLanguage.Name = "comboBoxCatalogLanguage";
            comboBoxCatalogLanguage.Size = new Size(300, 21);
            comboBoxCatalogLanguage.TabIndex = 3;
            // 
            // tabPageDesignation
            // 
            tabPageDesignation.Controls.Add(checkBoxConsiderAllProjectFiles);
            tabPageDesignation.Controls.Add(groupBoxDesignationDefaults);
            tabPageDesignation.Controls.Add(checkBoxEnumerateAutomatically);
            tabPageDesignation.Location = new Point(4, 94);
            tabPageDesignation.Name = "tabPageDesignation";
            tabPageDesignation.Padding = new Padding(3);
            tabPageDesignation.Size = new Size(538, 339);
            tabPageDesignation.TabIndex = 7;
            tabPageDesignation.Text = "~TabPageDesignation";
            tabPageDesignation.UseVisualStyleBackColor = true;
            // 
            // checkBoxConsiderAllProjectFiles
            // 
            checkBoxConsiderAllProjectFiles.AutoSize = true;
            checkBoxConsiderAllProjectFiles.Location = new Point(41, 269);
            checkBoxConsiderAllProjectFiles.Name = "checkBoxConsiderAllProjectFiles";
            checkBoxConsiderAllProjectFiles.Size = new Size(170, 17);
            checkBoxConsiderAllProjectFiles.TabIndex = 10;
            checkBoxConsiderAllProjectFiles.Text = "~OptionConsiderAllProjectFiles";
            checkBoxConsiderAllProjectFiles.UseVisualStyleBackColor = true;
            // 
            // groupBoxDesignationDefaults
            // 
            groupBoxDesignationDefaults.Controls.Add(designationControl);
            groupBoxDesignationDefaults.Location = new Point(6, 6);
            groupBoxDesignationDefaults.Name = "groupBoxDesignationDefaults";
            groupBoxDesignationDefaults.Size = new Size(526, 233);
            groupBoxDesignationDefaults.TabIndex = 9;
            groupBoxDesignationDefaults.TabStop = false;
            groupBoxDesignationDefaults.Text = "~LabelDefaultSettings";
            // 
            // designationControl
            // 
            designationControl._f3ada_ = false;
            designationControl._f3ad9_ = false;
            designationControl._f3adc_ = false;
            designationControl._f3adb_ = false;
            designationControl.Location = new Point(6, 15);
            designationControl.Margin = new Padding(0);
            designationControl.Name = "designationControl";
            designationControl.Size = new Size(327, 215);
            designationControl.TabIndex = 0;
            // 
            // checkBoxEnumerateAutomatically
            // 
            checkBoxEnumerateAutomatically.AutoSize = true;
            checkBoxEnumerateAutomatically.Location = new Point(25, 246);
            checkBoxEnumerateAutomatically.Name = "checkBoxEnumerateAutomatically";
            checkBoxEnumerateAutomatically.Size = new Size(177, 17);
            checkBoxEnumerateAutomatically.TabIndex = 8;
            checkBoxEnumerateAutomatically.Text = "~OptionEnumerateAutomatically";
            checkBoxEnumerateAutomatically.UseVisualStyleBackColor = true;
            checkBoxEnumerateAutomatically.CheckedChanged += CheckBoxEnumerateAutomatically_CheckedChanged;
            // 
            // tabPageReferences
            // 
            tabPageReferences.Controls.Add(groupBoxReferenceDefaults);
            tabPageReferences.Location = new Point(4, 94);
            tabPageReferences.Name = "tabPageReferences";
            tabPageReferences.Padding = new Padding(3);
            tabPageReferences.Size = new Size(538, 339);
            tabPageReferences.TabIndex = 10;
            tabPageReferences.Text = "~TabPageReferences";
            tabPageReferences.UseVisualStyleBackColor = true;
            // 
            // groupBoxReferenceDefaults
            // 
            groupBoxReferenceDefaults.Controls.Add(referenceControl);
            groupBoxReferenceDefaults.Location = new Point(6, 6);
            groupBoxReferenceDefaults.Name = "groupBoxReferenceDefaults";
            groupBoxReferenceDefaults.Size = new Size(526, 271);
            groupBoxReferenceDefaults.TabIndex = 1;
            groupBoxReferenceDefaults.TabStop = false;
            groupBoxReferenceDefaults.Text = "~LabelDefaultSettings";
            // 
            // referenceControl
            // 
            referenceControl.Location = new Point(6, 19);
            referenceControl.Name = "referenceControl";
            referenceControl.Size = new Size(331, 246);
            referenceControl.TabIndex = 0;
            // 
            // tabPageConnections
            // 
            tabPageConnections.Controls.Add(groupBoxConnectAutomatically);
            tabPageConnections.Controls.Add(checkBoxSameTypeOnly);
            tabPageConnections.Location = new Point(4, 94);
            tabPageConnections.Name = "tabPageConnections";
            tabPageConnections.Padding = new Padding(3);
            tabPageConnections.Size = new Size(538, 339);
            tabPageConnections.TabIndex = 11;
            tabPageConnections.Text = "~TabPageConnections";
            tabPageConnections.UseVisualStyleBackColor = true;
            // 
            // groupBoxConnectAutomatically
            // 
            groupBoxConnectAutomatically.Controls.Add(groupBoxGrafcetConnector);
            groupBoxConnectAutomatically.Controls.Add(groupBoxDigitalConnector);
            groupBoxConnectAutomatically.Controls.Add(groupBoxHydraulicConnector);
            groupBoxConnectAutomatically.Controls.Add(groupBoxElectricConnector);
            groupBoxConnectAutomatically.Controls.Add(groupBoxPneumaticConnector);
            groupBoxConnectAutomatically.Location = new Point(6, 43);
            groupBoxConnectAutomatically.Name = "groupBoxConnectAutomatically";
            groupBoxConnectAutomatically.Size = new Size(526, 235);
            groupBoxConnectAutomatically.TabIndex = 1;
            groupBoxConnectAutomatically.TabStop = false;
            groupBoxConnectAutomatically.Text = "~LabelConnectAutomatically";
            // 
            // groupBoxGrafcetConnector
            // 
            groupBoxGrafcetConnector.Controls.Add(checkBoxGrafcetHorizontal);
            groupBoxGrafcetConnector.Controls.Add(checkBoxGrafcetVertical);
            groupBoxGrafcetConnector.Location = new Point(6, 163);
            groupBoxGrafcetConnector.Name = "groupBoxGrafcetConnector";
            groupBoxGrafcetConnector.Size = new Size(254, 66);
            groupBoxGrafcetConnector.TabIndex = 4;
            groupBoxGrafcetConnector.TabStop = false;
            groupBoxGrafcetConnector.Text = "~OptionGrafcetConnector";
            // 
            // checkBoxGrafcetHorizontal
            // 
            checkBoxGrafcetHorizontal.AutoSize = true;
            checkBoxGrafcetHorizontal.Location = new Point(6, 19);
            checkBoxGrafcetHorizontal.Name = "checkBoxGrafcetHorizontal";
            checkBoxGrafcetHorizontal.Size = new Size(126, 17);
            checkBoxGrafcetHorizontal.TabIndex = 0;
            checkBoxGrafcetHorizontal.Text = "~HorizontalAlignment";
            checkBoxGrafcetHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxGrafcetVertical
            // 
            checkBoxGrafcetVertical.AutoSize = true;
            checkBoxGrafcetVertical.Location = new Point(6, 42);
            checkBoxGrafcetVertical.Name = "checkBoxGrafcetVertical";
            checkBoxGrafcetVertical.Size = new Size(114, 17);
            checkBoxGrafcetVertical.TabIndex = 1;
            checkBoxGrafcetVertical.Text = "~VerticalAlignment";
            checkBoxGrafcetVertical.UseVisualStyleBackColor = true;
            // 
            // groupBoxDigitalConnector
            // 
            groupBoxDigitalConnector.Controls.Add(checkBoxDigitalHorizontal);
            groupBoxDigitalConnector.Controls.Add(checkBoxDigitalVertical);
            groupBoxDigitalConnector.Location = new Point(266, 91);
            groupBoxDigitalConnector.Name = "groupBoxDigitalConnector";
            groupBoxDigitalConnector.Size = new Size(254, 66);
            groupBoxDigitalConnector.TabIndex = 3;
            groupBoxDigitalConnector.TabStop = false;
            groupBoxDigitalConnector.Text = "~OptionDigitalConnector";
            // 
            // checkBoxDigitalHorizontal
            // 
            checkBoxDigitalHorizontal.AutoSize = true;
            checkBoxDigitalHorizontal.Location = new Point(6, 19);
            checkBoxDigitalHorizontal.Name = "checkBoxDigitalHorizontal";
            checkBoxDigitalHorizontal.Size = new Size(126, 17);
            checkBoxDigitalHorizontal.TabIndex = 0;
            checkBoxDigitalHorizontal.Text = "~HorizontalAlignment";
            checkBoxDigitalHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxDigitalVertical
            // 
            checkBoxDigitalVertical.AutoSize = true;
            checkBoxDigitalVertical.Location = new Point(6, 42);
            checkBoxDigitalVertical.Name = "checkBoxDigitalVertical";
            checkBoxDigitalVertical.Size = new Size(114, 17);
            checkBoxDigitalVertical.TabIndex = 1;
            checkBoxDigitalVertical.Text = "~VerticalAlignment";
            checkBoxDigitalVertical.UseVisualStyleBackColor = true;
            // 
            // groupBoxHydraulicConnector
            // 
            groupBoxHydraulicConnector.Controls.Add(checkBoxHydraulicHorizontal);
            groupBoxHydraulicConnector.Controls.Add(checkBoxHydraulicVertical);
            groupBoxHydraulicConnector.Location = new Point(266, 19);
            groupBoxHydraulicConnector.Name = "groupBoxHydraulicConnector";
            groupBoxHydraulicConnector.Size = new Size(254, 66);
            groupBoxHydraulicConnector.TabIndex = 2;
            groupBoxHydraulicConnector.TabStop = false;
            groupBoxHydraulicConnector.Text = "~OptionHydraulicConnector";
            // 
            // checkBoxHydraulicHorizontal
            // 
            checkBoxHydraulicHorizontal.AutoSize = true;
            checkBoxHydraulicHorizontal.Location = new Point(6, 19);
            checkBoxHydraulicHorizontal.Name = "checkBoxHydraulicHorizontal";
            checkBoxHydraulicHorizontal.Size = new Size(126, 17);
            checkBoxHydraulicHorizontal.TabIndex = 0;
            checkBoxHydraulicHorizontal.Text = "~HorizontalAlignment";
            checkBoxHydraulicHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxHydraulicVertical
            // 
            checkBoxHydraulicVertical.AutoSize = true;
            checkBoxHydraulicVertical.Location = new Point(6, 42);
            checkBoxHydraulicVertical.Name = "checkBoxHydraulicVertical";
            checkBoxHydraulicVertical.Size = new Size(114, 17);
            checkBoxHydraulicVertical.TabIndex = 1;
            checkBoxHydraulicVertical.Text = "~VerticalAlignment";
            checkBoxHydraulicVertical.UseVisualStyleBackColor = true;
            // 
            // groupBoxElectricConnector
            // 
            groupBoxElectricConnector.Controls.Add(checkBoxElectricHorizontal);
            groupBoxElectricConnector.Controls.Add(checkBoxElectricVertical);
            groupBoxElectricConnector.Location = new Point(6, 91);
            groupBoxElectricConnector.Name = "groupBoxElectricConnector";
            groupBoxElectricConnector.Size = new Size(254, 66);
            groupBoxElectricConnector.TabIndex = 1;
            groupBoxElectricConnector.TabStop = false;
            groupBoxElectricConnector.Text = "~OptionElectricConnector";
            // 
            // checkBoxElectricHorizontal
            // 
            checkBoxElectricHorizontal.AutoSize = true;
            checkBoxElectricHorizontal.Location = new Point(6, 19);
            checkBoxElectricHorizontal.Name = "checkBoxElectricHorizontal";
            checkBoxElectricHorizontal.Size = new Size(126, 17);
            checkBoxElectricHorizontal.TabIndex = 0;
            checkBoxElectricHorizontal.Text = "~HorizontalAlignment";
            checkBoxElectricHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxElectricVertical
            // 
            checkBoxElectricVertical.AutoSize = true;
            checkBoxElectricVertical.Location = new Point(6, 42);
            checkBoxElectricVertical.Name = "checkBoxElectricVertical";
            checkBoxElectricVertical.Size = new Size(114, 17);
            checkBoxElectricVertical.TabIndex = 1;
            checkBoxElectricVertical.Text = "~VerticalAlignment";
            checkBoxElectricVertical.UseVisualStyleBackColor = true;
            // 
            // groupBoxPneumaticConnector
            // 
            groupBoxPneumaticConnector.Controls.Add(checkBoxPneumaticHorizontal);
            groupBoxPneumaticConnector.Controls.Add(checkBoxPneumaticVertical);
            groupBoxPneumaticConnector.Location = new Point(6, 19);
            groupBoxPneumaticConnector.Name = "groupBoxPneumaticConnector";
            groupBoxPneumaticConnector.Size = new Size(254, 66);
            groupBoxPneumaticConnector.TabIndex = 0;
            groupBoxPneumaticConnector.TabStop = false;
            groupBoxPneumaticConnector.Text = "~OptionPneumaticConnector";
            // 
            // checkBoxPneumaticHorizontal
            // 
            checkBoxPneumaticHorizontal.AutoSize = true;
            checkBoxPneumaticHorizontal.Location = new Point(6, 19);
            checkBoxPneumaticHorizontal.Name = "checkBoxPneumaticHorizontal";
            checkBoxPneumaticHorizontal.Size = new Size(126, 17);
            checkBoxPneumaticHorizontal.TabIndex = 0;
            checkBoxPneumaticHorizontal.Text = "~HorizontalAlignment";
            checkBoxPneumaticHorizontal.UseVisualStyleBackColor = true;
            // 
            // checkBoxPneumaticVertical
            // 
            checkBoxPneumaticVertical.AutoSize = true;
            checkBoxPneumaticVertical.Location = new Point(6, 42);
            checkBoxPneumaticVertical.Name = "checkBoxPneumaticVertical";
            checkBoxPneumaticVertical.Size = new Size(114, 17);
            checkBoxPneumaticVertical.TabIndex = 1;
            checkBoxPneumaticVertical.Text = "~VerticalAlignment";
            checkBoxPneumaticVertical.UseVisualStyleBackColor = true;
            // 
            // checkBoxSameTypeOnly
            // 
            checkBoxSameTypeOnly.AutoSize = true;
            checkBoxSameTypeOnly.Location = new Point(18, 16);
            checkBoxSameTypeOnly.Name = "checkBoxSameTypeOnly";
            checkBoxSameTypeOnly.Size = new Size(242, 17);
            checkBoxSameTypeOnly.TabIndex = 0;
            checkBoxSameTypeOnly.Text = "~OptionAllowConnectionsWithSameTypeOnly";
            checkBoxSameTypeOnly.UseVisualStyleBackColor = true;
            // 
            // tabPageTextSizes
            // 
            tabPageTextSizes.Controls.Add(groupBoxTextSizes);
            tabPageTextSizes.Location = new Point(4, 94);
            tabPageTextSizes.Name = "tabPageTextSizes";
            tabPageTextSizes.Padding = new Padding(3);
            tabPageTextSizes.Size = new Size(538, 339);
            tabPageTextSizes.TabIndex = 12;
            tabPageTextSizes.Text = "~TabTextSizes";
            tabPageTextSizes.UseVisualStyleBackColor = true;
            // 
            // groupBoxTextSizes
            // 
            groupBoxTextSizes.Controls.Add(groupBoxLabelFonts);
            groupBoxTextSizes.Controls.Add(buttonResetTextSizes);
            groupBoxTextSizes.Controls.Add(groupBoxListFonts);
            groupBoxTextSizes.Location = new Point(6, 6);
            groupBoxTextSizes.Name = "groupBoxTextSizes";
            groupBoxTextSizes.Size = new Size(526, 280);
            groupBoxTextSizes.TabIndex = 0;
            groupBoxTextSizes.TabStop = false;
            groupBoxTextSizes.Text = "~LabelDefaultSettings";
            // 
            // groupBoxLabelFonts
            // 
            groupBoxLabelFonts.Controls.Add(numericDimension);
            groupBoxLabelFonts.Controls.Add(labelComponentIdentification);
            groupBoxLabelFonts.Controls.Add(labelConnectorDescription);
            groupBoxLabelFonts.Controls.Add(numericLineIdentification);
            groupBoxLabelFonts.Controls.Add(numericComponentIdentification);
            groupBoxLabelFonts.Controls.Add(labelAttributeValue);
            groupBoxLabelFonts.Controls.Add(numericTextObject);
            groupBoxLabelFonts.Controls.Add(numericConnectorDescription);
            groupBoxLabelFonts.Controls.Add(numericCrossReference);
            groupBoxLabelFonts.Controls.Add(numericTerminalStrip);
            groupBoxLabelFonts.Controls.Add(labelDimension);
            groupBoxLabelFonts.Controls.Add(labelCrossReference);
            groupBoxLabelFonts.Controls.Add(labelTextObject);
            groupBoxLabelFonts.Controls.Add(numericAttributeValue);
            groupBoxLabelFonts.Controls.Add(labelTerminalStrip);
            groupBoxLabelFonts.Controls.Add(labelLineIdentification);
            groupBoxLabelFonts.Location = new Point(6, 19);
            groupBoxLabelFonts.Name = "groupBoxLabelFonts";
            groupBoxLabelFonts.Padding = new Padding(6);
            groupBoxLabelFonts.Size = new Size(254, 231);
            groupBoxLabelFonts.TabIndex = 0;
            groupBoxLabelFonts.TabStop = false;
            groupBoxLabelFonts.Text = "~TitleLabelAndAttribute";
            // 
            // numericDimension
            // 
            numericDimension.Location = new Point(192, 199);
            numericDimension.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericDimension.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericDimension.Name = "numericDimension";
            numericDimension.Size = new Size(53, 20);
            numericDimension.TabIndex = 15;
            numericDimension.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // labelComponentIdentification
            // 
            labelComponentIdentification.AutoSize = true;
            labelComponentIdentification.Location = new Point(9, 19);
            labelComponentIdentification.Name = "labelComponentIdentification";
            labelComponentIdentification.Size = new Size(154, 13);
            labelComponentIdentification.TabIndex = 0;
            labelComponentIdentification.Text = "~LabelComponentIdentification";
            // 
            // labelConnectorDescription
            // 
            labelConnectorDescription.AutoSize = true;
            labelConnectorDescription.Location = new Point(9, 71);
            labelConnectorDescription.Name = "labelConnectorDescription";
            labelConnectorDescription.Size = new Size(142, 13);
            labelConnectorDescription.TabIndex = 4;
            labelConnectorDescription.Text = "~LabelConnectorDescription";
            // 
            // numericLineIdentification
            // 
            numericLineIdentification.Location = new Point(192, 43);
            numericLineIdentification.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericLineIdentification.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericLineIdentification.Name = "numericLineIdentification";
            numericLineIdentification.Size = new Size(53, 20);
            numericLineIdentification.TabIndex = 3;
            numericLineIdentification.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericComponentIdentification
            // 
            numericComponentIdentification.Location = new Point(192, 17);
            numericComponentIdentification.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericComponentIdentification.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericComponentIdentification.Name = "numericComponentIdentification";
            numericComponentIdentification.Size = new Size(53, 20);
            numericComponentIdentification.TabIndex = 1;
            numericComponentIdentification.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelAttributeValue
            // 
            labelAttributeValue.AutoSize = true;
            labelAttributeValue.Location = new Point(9, 123);
            labelAttributeValue.Name = "labelAttributeValue";
            labelAttributeValue.Size = new Size(106, 13);
            labelAttributeValue.TabIndex = 8;
            labelAttributeValue.Text = "~LabelAttributeValue";
            // 
            // numericTextObject
            // 
            numericTextObject.Location = new Point(192, 147);
            numericTextObject.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericTextObject.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericTextObject.Name = "numericTextObject";
            numericTextObject.Size = new Size(53, 20);
            numericTextObject.TabIndex = 11;
            numericTextObject.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericConnectorDescription
            // 
            numericConnectorDescription.Location = new Point(192, 69);
            numericConnectorDescription.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericConnectorDescription.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericConnectorDescription.Name = "numericConnectorDescription";
            numericConnectorDescription.Size = new Size(53, 20);
            numericConnectorDescription.TabIndex = 5;
            numericConnectorDescription.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericCrossReference
            // 
            numericCrossReference.Location = new Point(192, 173);
            numericCrossReference.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericCrossReference.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericCrossReference.Name = "numericCrossReference";
            numericCrossReference.Size = new Size(53, 20);
            numericCrossReference.TabIndex = 13;
            numericCrossReference.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // numericTerminalStrip
            // 
            numericTerminalStrip.Location = new Point(192, 95);
            numericTerminalStrip.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericTerminalStrip.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericTerminalStrip.Name = "numericTerminalStrip";
            numericTerminalStrip.Size = new Size(53, 20);
            numericTerminalStrip.TabIndex = 7;
            numericTerminalStrip.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelDimension
            // 
            labelDimension.AutoSize = true;
            labelDimension.Location = new Point(9, 201);
            labelDimension.Name = "labelDimension";
            labelDimension.Size = new Size(83, 13);
            labelDimension.TabIndex = 14;
            labelDimension.Text = "~TitleDimension";
            // 
            // labelCrossReference
            // 
            labelCrossReference.AutoSize = true;
            labelCrossReference.Location = new Point(9, 175);
            labelCrossReference.Name = "labelCrossReference";
            labelCrossReference.Size = new Size(110, 13);
            labelCrossReference.TabIndex = 12;
            labelCrossReference.Text = "~TitleCrossReference";
            // 
            // labelTextObject
            // 
            labelTextObject.AutoSize = true;
            labelTextObject.Location = new Point(9, 149);
            labelTextObject.Name = "labelTextObject";
            labelTextObject.Size = new Size(92, 13);
            labelTextObject.TabIndex = 10;
            labelTextObject.Text = "~LabelTextObject";
            // 
            // numericAttributeValue
            // 
            numericAttributeValue.Location = new Point(192, 121);
            numericAttributeValue.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericAttributeValue.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericAttributeValue.Name = "numericAttributeValue";
            numericAttributeValue.Size = new Size(53, 20);
            numericAttributeValue.TabIndex = 9;
            numericAttributeValue.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelTerminalStrip
            // 
            labelTerminalStrip.AutoSize = true;
            labelTerminalStrip.Location = new Point(9, 97);
            labelTerminalStrip.Name = "labelTerminalStrip";
            labelTerminalStrip.Size = new Size(161, 13);
            labelTerminalStrip.TabIndex = 6;
            labelTerminalStrip.Text = "~LabelTerminalStripIdentification";
            // 
            // labelLineIdentification
            // 
            labelLineIdentification.AutoSize = true;
            labelLineIdentification.Location = new Point(9, 45);
            labelLineIdentification.Name = "labelLineIdentification";
            labelLineIdentification.Size = new Size(120, 13);
            labelLineIdentification.TabIndex = 2;
            labelLineIdentification.Text = "~LabelLineIdentification";
            // 
            // buttonResetTextSizes
            // 
            buttonResetTextSizes.Location = new Point(424, 251);
            buttonResetTextSizes.Name = "buttonResetTextSizes";
            buttonResetTextSizes.Size = new Size(96, 23);
            buttonResetTextSizes.TabIndex = 2;
            buttonResetTextSizes.Text = "~ButtonReset";
            buttonResetTextSizes.UseVisualStyleBackColor = true;
            buttonResetTextSizes.Click += ButtonResetTextSizes_Click;
            // 
            // groupBoxListFonts
            // 
            groupBoxListFonts.Controls.Add(numericCableList);
            groupBoxListFonts.Controls.Add(labelTerminalDiagram);
            groupBoxListFonts.Controls.Add(numericContactImage);
            groupBoxListFonts.Controls.Add(labelPartsListFont);
            groupBoxListFonts.Controls.Add(numericPartsList);
            groupBoxListFonts.Controls.Add(labelCableMap);
            groupBoxListFonts.Controls.Add(numericCableMap);
            groupBoxListFonts.Controls.Add(labelCableList);
            groupBoxListFonts.Controls.Add(numericTerminalDiagram);
            groupBoxListFonts.Controls.Add(labelContactImage);
            groupBoxListFonts.Location = new Point(266, 19);
            groupBoxListFonts.Name = "groupBoxListFonts";
            groupBoxListFonts.Padding = new Padding(6);
            groupBoxListFonts.Size = new Size(254, 152);
            groupBoxListFonts.TabIndex = 1;
            groupBoxListFonts.TabStop = false;
            groupBoxListFonts.Text = "~TitleListAndTable";
            // 
            // numericCableList
            // 
            numericCableList.Location = new Point(192, 95);
            numericCableList.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericCableList.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericCableList.Name = "numericCableList";
            numericCableList.Size = new Size(53, 20);
            numericCableList.TabIndex = 7;
            numericCableList.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelTerminalDiagram
            // 
            labelTerminalDiagram.AutoSize = true;
            labelTerminalDiagram.Location = new Point(9, 45);
            labelTerminalDiagram.Name = "labelTerminalDiagram";
            labelTerminalDiagram.Size = new Size(219, 13);
            labelTerminalDiagram.TabIndex = 2;
            labelTerminalDiagram.Text = "~MenuItemDrawTerminalAssignmentDiagram";
            // 
            // numericContactImage
            // 
            numericContactImage.Location = new Point(192, 121);
            numericContactImage.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericContactImage.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericContactImage.Name = "numericContactImage";
            numericContactImage.Size = new Size(53, 20);
            numericContactImage.TabIndex = 9;
            numericContactImage.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelPartsListFont
            // 
            labelPartsListFont.AutoSize = true;
            labelPartsListFont.Location = new Point(9, 19);
            labelPartsListFont.Name = "labelPartsListFont";
            labelPartsListFont.Size = new Size(126, 13);
            labelPartsListFont.TabIndex = 0;
            labelPartsListFont.Text = "~MenuItemDrawPartsList";
            // 
            // numericPartsList
            // 
            numericPartsList.Location = new Point(192, 17);
            numericPartsList.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericPartsList.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericPartsList.Name = "numericPartsList";
            numericPartsList.Size = new Size(53, 20);
            numericPartsList.TabIndex = 1;
            numericPartsList.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelCableMap
            // 
            labelCableMap.AutoSize = true;
            labelCableMap.Location = new Point(9, 71);
            labelCableMap.Name = "labelCableMap";
            labelCableMap.Size = new Size(169, 13);
            labelCableMap.TabIndex = 4;
            labelCableMap.Text = "~MenuItemDrawElectricCableMap";
            // 
            // numericCableMap
            // 
            numericCableMap.Location = new Point(192, 69);
            numericCableMap.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericCableMap.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericCableMap.Name = "numericCableMap";
            numericCableMap.Size = new Size(53, 20);
            numericCableMap.TabIndex = 5;
            numericCableMap.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelCableList
            // 
            labelCableList.AutoSize = true;
            labelCableList.Location = new Point(9, 97);
            labelCableList.Name = "labelCableList";
            labelCableList.Size = new Size(164, 13);
            labelCableList.TabIndex = 6;
            labelCableList.Text = "~MenuItemDrawElectricCableList";
            // 
            // numericTerminalDiagram
            // 
            numericTerminalDiagram.Location = new Point(192, 43);
            numericTerminalDiagram.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericTerminalDiagram.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            numericTerminalDiagram.Name = "numericTerminalDiagram";
            numericTerminalDiagram.Size = new Size(53, 20);
            numericTerminalDiagram.TabIndex = 3;
            numericTerminalDiagram.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelContactImage
            // 
            labelContactImage.AutoSize = true;
            labelContactImage.Location = new Point(9, 123);
            labelContactImage.Name = "labelContactImage";
            labelContactImage.Size = new Size(106, 13);
            labelContactImage.TabIndex = 8;
            labelContactImage.Text = "~LabelContactImage";
            // 
            // tabPageDimension
            // 
            tabPageDimension.Controls.Add(groupBoxDimensionDefaults);
            tabPageDimension.Location = new Point(4, 94);
            tabPageDimension.Name = "tabPageDimension";
            tabPageDimension.Padding = new Padding(3);
            tabPageDimension.Size = new Size(538, 339);
            tabPageDimension.TabIndex = 4;
            tabPageDimension.Text = "~TabPageDimension";
            tabPageDimension.UseVisualStyleBackColor = true;
            // 
            // groupBoxDimensionDefaults
            // 
            groupBoxDimensionDefaults.Controls.Add(comboBoxLayer);
            groupBoxDimensionDefaults.Controls.Add(labelLayer);
            groupBoxDimensionDefaults.Controls.Add(textBoxDimensionFontSize);
            groupBoxDimensionDefaults.Controls.Add(labelDimensionFontSize);
            groupBoxDimensionDefaults.Controls.Add(comboBoxDimensionUnit);
            groupBoxDimensionDefaults.Controls.Add(checkBoxDisplayUnit);
            groupBoxDimensionDefaults.Controls.Add(labelUnit);
            groupBoxDimensionDefaults.Controls.Add(textBoxScaleFactor);
            groupBoxDimensionDefaults.Controls.Add(checkBoxAutoDimensioning);
            groupBoxDimensionDefaults.Controls.Add(labelScaleFactor);
            groupBoxDimensionDefaults.Controls.Add(numericDecimals);
            groupBoxDimensionDefaults.Controls.Add(labelDecimals);
            groupBoxDimensionDefaults.Location = new Point(6, 6);
            groupBoxDimensionDefaults.Name = "groupBoxDimensionDefaults";
            groupBoxDimensionDefaults.Size = new Size(526, 185);
            groupBoxDimensionDefaults.TabIndex = 0;
            groupBoxDimensionDefaults.TabStop = false;
            groupBoxDimensionDefaults.Text = "~LabelDefaultSettings";
            // 
            // comboBoxLayer
            // 
            comboBoxLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxLayer.FormattingEnabled = true;
            comboBoxLayer.Location = new Point(113, 19);
            comboBoxLayer.Name = "comboBoxLayer";
            comboBoxLayer.Size = new Size(249, 21);
            comboBoxLayer.TabIndex = 1;
            // 
            // labelLayer
            // 
            labelLayer.AutoSize = true;
            labelLayer.Location = new Point(6, 22);
            labelLayer.Name = "labelLayer";
            labelLayer.Size = new Size(66, 13);
            labelLayer.TabIndex = 0;
            labelLayer.Text = "~LabelLayer";
            // 
            // textBoxDimensionFontSize
            // 
            textBoxDimensionFontSize.Location = new Point(113, 148);
            textBoxDimensionFontSize.Name = "textBoxDimensionFontSize";
            textBoxDimensionFontSize.Size = new Size(51, 20);
            textBoxDimensionFontSize.TabIndex = 11;
            textBoxDimensionFontSize.Visible = false;
            // 
            // labelDimensionFontSize
            // 
            labelDimensionFontSize.AutoSize = true;
            labelDimensionFontSize.Location = new Point(6, 151);
            labelDimensionFontSize.Name = "labelDimensionFontSize";
            labelDimensionFontSize.Size = new Size(81, 13);
            labelDimensionFontSize.TabIndex = 10;
            labelDimensionFontSize.Text = "~LabelFontSize";
            labelDimensionFontSize.Visible = false;
            // 
            // comboBoxDimensionUnit
            // 
            comboBoxDimensionUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDimensionUnit.FormattingEnabled = true;
            comboBoxDimensionUnit.Items.AddRange(new object[] { "mm", "cm", "in" });
            comboBoxDimensionUnit.Location = new Point(113, 69);
            comboBoxDimensionUnit.Name = "comboBoxDimensionUnit";
            comboBoxDimensionUnit.Size = new Size(100, 21);
            comboBoxDimensionUnit.TabIndex = 4;
            // 
            // checkBoxDisplayUnit
            // 
            checkBoxDisplayUnit.AutoSize = true;
            checkBoxDisplayUnit.Location = new Point(240, 71);
            checkBoxDisplayUnit.Name = "checkBoxDisplayUnit";
            checkBoxDisplayUnit.Size = new Size(117, 17);
            checkBoxDisplayUnit.TabIndex = 5;
            checkBoxDisplayUnit.Text = "~OptionDisplayUnit";
            checkBoxDisplayUnit.UseVisualStyleBackColor = true;
            // 
            // labelUnit
            // 
            labelUnit.AutoSize = true;
            labelUnit.Location = new Point(6, 72);
            labelUnit.Name = "labelUnit";
            labelUnit.Size = new Size(59, 13);
            labelUnit.TabIndex = 3;
            labelUnit.Text = "~LabelUnit";
            // 
            // textBoxScaleFactor
            // 
            textBoxScaleFactor.Location = new Point(113, 122);
            textBoxScaleFactor.Name = "textBoxScaleFactor";
            textBoxScaleFactor.Size = new Size(132, 20);
            textBoxScaleFactor.TabIndex = 9;
            // 
            // checkBoxAutoDimensioning
            // 
            checkBoxAutoDimensioning.AutoSize = true;
            checkBoxAutoDimensioning.Location = new Point(9, 46);
            checkBoxAutoDimensioning.Name = "checkBoxAutoDimensioning";
            checkBoxAutoDimensioning.Size = new Size(149, 17);
            checkBoxAutoDimensioning.TabIndex = 2;
            checkBoxAutoDimensioning.Text = "~OptionAutoDimensioning";
            checkBoxAutoDimensioning.UseVisualStyleBackColor = true;
            // 
            // labelScaleFactor
            // 
            labelScaleFactor.AutoSize = true;
            labelScaleFactor.Location = new Point(6, 125);
            labelScaleFactor.Name = "labelScaleFactor";
            labelScaleFactor.Size = new Size(97, 13);
            labelScaleFactor.TabIndex = 8;
            labelScaleFactor.Text = "~LabelScaleFactor";
            // 
            // numericDecimals
            // 
            numericDecimals.Location = new Point(113, 96);
            numericDecimals.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericDecimals.Name = "numericDecimals";
            numericDecimals.Size = new Size(64, 20);
            numericDecimals.TabIndex = 7;
            // 
            // labelDecimals
            // 
            labelDecimals.AutoSize = true;
            labelDecimals.Location = new Point(6, 98);
            labelDecimals.Name = "labelDecimals";
            labelDecimals.Size = new Size(131, 13);
            labelDecimals.TabIndex = 6;
            labelDecimals.Text = "~LabelNumberOfDecimals";
            // 
            // tabPageDrawingWarnings
            // 
            tabPageDrawingWarnings.Controls.Add(checkBoxBackgroundCheck);
            tabPageDrawingWarnings.Controls.Add(groupBoxDrawingWarnings);
            tabPageDrawingWarnings.Location = new Point(4, 94);
            tabPageDrawingWarnings.Name = "tabPageDrawingWarnings";
            tabPageDrawingWarnings.Padding = new Padding(3);
            tabPageDrawingWarnings.Size = new Size(538, 339);
            tabPageDrawingWarnings.TabIndex = 8;
            tabPageDrawingWarnings.Text = "~TabPageDrawingWarnings";
            tabPageDrawingWarnings.UseVisualStyleBackColor = true;
            // 
            // checkBoxBackgroundCheck
            // 
            checkBoxBackgroundCheck.AutoSize = true;
            checkBoxBackgroundCheck.Location = new Point(18, 268);
            checkBoxBackgroundCheck.Name = "checkBoxBackgroundCheck";
            checkBoxBackgroundCheck.Size = new Size(186, 17);
            checkBoxBackgroundCheck.TabIndex = 1;
            checkBoxBackgroundCheck.Text = "~OptionEnableBackgroundCheck";
            checkBoxBackgroundCheck.UseVisualStyleBackColor = true;
            // 
            // groupBoxDrawingWarnings
            // 
            groupBoxDrawingWarnings.Controls.Add(checkedListBoxWarnings);
            groupBoxDrawingWarnings.Location = new Point(6, 6);
            groupBoxDrawingWarnings.Name = "groupBoxDrawingWarnings";
            groupBoxDrawingWarnings.Size = new Size(526, 256);
            groupBoxDrawingWarnings.TabIndex = 0;
            groupBoxDrawingWarnings.TabStop = false;
            groupBoxDrawingWarnings.Text = "~LabelShowDrawingWarnings";
            // 
            // checkedListBoxWarnings
            // 
            checkedListBoxWarnings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkedListBoxWarnings.CheckOnClick = true;
            checkedListBoxWarnings.FormattingEnabled = true;
            checkedListBoxWarnings.Location = new Point(12, 19);
            checkedListBoxWarnings.Margin = new Padding(9, 3, 9, 3);
            checkedListBoxWarnings.Name = "checkedListBoxWarnings";
            checkedListBoxWarnings.Size = new Size(502, 229);
            checkedListBoxWarnings.TabIndex = 0;
            // 
            // tabPageUpdates
            // 
            tabPageUpdates.Controls.Add(buttonCheckForUpdates);
            tabPageUpdates.Controls.Add(groupBoxUpdatesAtStartup);
            tabPageUpdates.Location = new Point(4, 94);
            tabPageUpdates.Name = "tabPageUpdates";
            tabPageUpdates.Padding = new Padding(3);
            tabPageUpdates.Size = new Size(538, 339);
            tabPageUpdates.TabIndex = 9;
            tabPageUpdates.Text = "~TabPageAutomaticUpdates";
            tabPageUpdates.UseVisualStyleBackColor = true;
            // 
            // buttonCheckForUpdates
            // 
            buttonCheckForUpdates.Location = new Point(6, 120);
            buttonCheckForUpdates.Name = "buttonCheckForUpdates";
            buttonCheckForUpdates.Size = new Size(323, 23);
            buttonCheckForUpdates.TabIndex = 1;
            buttonCheckForUpdates.Text = "~ButtonCheckForUpdatesNow";
            buttonCheckForUpdates.UseVisualStyleBackColor = true;
            buttonCheckForUpdates.Click += ButtonCheckForUpdates_Click;
            // 
            // groupBoxUpdatesAtStartup
            // 
            groupBoxUpdatesAtStartup.Controls.Add(radioButtonNoUpdateCheck);
            groupBoxUpdatesAtStartup.Controls.Add(radioButtonNotifyUpdates);
            groupBoxUpdatesAtStartup.Controls.Add(radioButtonDownloadUpdates);
            groupBoxUpdatesAtStartup.Location = new Point(6, 6);
            groupBoxUpdatesAtStartup.Name = "groupBoxUpdatesAtStartup";
            groupBoxUpdatesAtStartup.Size = new Size(526, 108);
            groupBoxUpdatesAtStartup.TabIndex = 0;
            groupBoxUpdatesAtStartup.TabStop = false;
            groupBoxUpdatesAtStartup.Text = "~LabelCheckForUpdatesAtStartup";
            // 
            // radioButtonNoUpdateCheck
            // 
            radioButtonNoUpdateCheck.AutoSize = true;
            radioButtonNoUpdateCheck.Location = new Point(6, 19);
            radioButtonNoUpdateCheck.Name = "radioButtonNoUpdateCheck";
            radioButtonNoUpdateCheck.Size = new Size(180, 17);
            radioButtonNoUpdateCheck.TabIndex = 0;
            radioButtonNoUpdateCheck.TabStop = true;
            radioButtonNoUpdateCheck.Text = "~OptionDoNotCheckForUpdates";
            radioButtonNoUpdateCheck.UseVisualStyleBackColor = true;
            // 
            // radioButtonNotifyUpdates
            // 
            radioButtonNotifyUpdates.AutoSize = true;
            radioButtonNotifyUpdates.Location = new Point(6, 42);
            radioButtonNotifyUpdates.Name = "radioButtonNotifyUpdates";
            radioButtonNotifyUpdates.Size = new Size(194, 17);
            radioButtonNotifyUpdates.TabIndex = 1;
            radioButtonNotifyUpdates.TabStop = true;
            radioButtonNotifyUpdates.Text = "~OptionOnlyNotifyAvailableUpdates";
            radioButtonNotifyUpdates.UseVisualStyleBackColor = true;
            // 
            // radioButtonDownloadUpdates
            // 
            radioButtonDownloadUpdates.AutoSize = true;
            radioButtonDownloadUpdates.Location = new Point(6, 65);
            radioButtonDownloadUpdates.Name = "radioButtonDownloadUpdates";
            radioButtonDownloadUpdates.Size = new Size(201, 17);
            radioButtonDownloadUpdates.TabIndex = 2;
            radioButtonDownloadUpdates.TabStop = true;
            radioButtonDownloadUpdates.Text = "~OptionDownLoadAndNotifyUpdates";
            radioButtonDownloadUpdates.UseVisualStyleBackColor = true;
            // 
            // tabPageSimulation
            // 
            tabPageSimulation.Controls.Add(simulationOptionsControl);
            tabPageSimulation.Location = new Point(4, 94);
            tabPageSimulation.Name = "tabPageSimulation";
            tabPageSimulation.Size = new Size(538, 339);
            tabPageSimulation.TabIndex = 13;
            tabPageSimulation.Text = "~TabOptionsSimulation";
            tabPageSimulation.UseVisualStyleBackColor = true;
            // 
            // tabPageGrafcet
            // 
            tabPageGrafcet.Controls.Add(grafcetOptionsControl);
            tabPageGrafcet.Location = new Point(4, 94);
            tabPageGrafcet.Name = "tabPageGrafcet";
            tabPageGrafcet.Size = new Size(538, 339);
            tabPageGrafcet.TabIndex = 14;
            tabPageGrafcet.Text = "~TabPageOptionsGrafcet";
            tabPageGrafcet.UseVisualStyleBackColor = true;
            // 
            // tabPageEnvironment
            // 
            tabPageEnvironment.Controls.Add(environmentControl);
            tabPageEnvironment.Location = new Point(4, 94);
            tabPageEnvironment.Name = "tabPageEnvironment";
            tabPageEnvironment.Size = new Size(538, 339);
            tabPageEnvironment.TabIndex = 15;
            tabPageEnvironment.Text = "~TabPhysicalEnvironmentParameters";
            tabPageEnvironment.UseVisualStyleBackColor = true;
            // 
            // tabPageFluid
            // 
            tabPageFluid.Controls.Add(fluidControl);
            tabPageFluid.Location = new Point(4, 94);
            tabPageFluid.Name = "tabPageFluid";
            tabPageFluid.Size = new Size(538, 339);
            tabPageFluid.TabIndex = 16;
            tabPageFluid.Text = "~TabFluidProperties";
            tabPageFluid.UseVisualStyleBackColor = true;
            // 
            // tabPageSound
            // 
            tabPageSound.Controls.Add(soundControl);
            tabPageSound.Location = new Point(4, 94);
            tabPageSound.Name = "tabPageSound";
            tabPageSound.Size = new Size(538, 339);
            tabPageSound.TabIndex = 17;
            tabPageSound.Text = "~TabOptionsSound";
            tabPageSound.UseVisualStyleBackColor = true;
            // 
            // tabPageDde
            // 
            tabPageDde.Controls.Add(checkBoxEnableDde);
            tabPageDde.Controls.Add(textBoxDdeServer);
            tabPageDde.Controls.Add(label2);
            tabPageDde.Location = new Point(4, 94);
            tabPageDde.Name = "tabPageDde";
            tabPageDde.Size = new Size(538, 339);
            tabPageDde.TabIndex = 18;
            tabPageDde.Text = "~TabPageDDEConnection";
            tabPageDde.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableDde
            // 
            checkBoxEnableDde.AutoSize = true;
            checkBoxEnableDde.Location = new Point(22, 50);
            checkBoxEnableDde.Name = "checkBoxEnableDde";
            checkBoxEnableDde.Size = new Size(120, 17);
            checkBoxEnableDde.TabIndex = 2;
            checkBoxEnableDde.Text = "~OptionEnableDDE";
            checkBoxEnableDde.UseVisualStyleBackColor = true;
            // 
            // textBoxDdeServer
            // 
            textBoxDdeServer.Location = new Point(121, 24);
            textBoxDdeServer.Name = "textBoxDdeServer";
            textBoxDdeServer.Size = new Size(192, 20);
            textBoxDdeServer.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(19, 27);
            label2.Name = "label2";
            label2.Size = new Size(96, 13);
            label2.TabIndex = 0;
            label2.Text = "~DDEServerName";
            // 
            // _f29_
            // 
            _f29_.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _f29_.Location = new Point(483, 463);
            _f29_.Name = "_f29_";
            _f29_.Size = new Size(75, 23);
            _f29_.TabIndex = 12;
            _f29_.Text = "~ButtonHelp";
            _f29_.UseVisualStyleBackColor = true;
            _f29_.Click += buttonHelp_Click;
            // 
            // checkBoxShowAllSettings
            // 
            checkBoxShowAllSettings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBoxShowAllSettings.AutoSize = true;
            checkBoxShowAllSettings.Location = new Point(16, 467);
            checkBoxShowAllSettings.Name = "checkBoxShowAllSettings";
            checkBoxShowAllSettings.Size = new Size(140, 17);
            checkBoxShowAllSettings.TabIndex = 13;
            checkBoxShowAllSettings.Text = "~OptionShowAllSettings";
            checkBoxShowAllSettings.UseVisualStyleBackColor = true;
            checkBoxShowAllSettings.CheckedChanged += CheckBoxShowAllSettings_CheckedChanged;
            // 
            // simulationOptionsControl
            // 
            simulationOptionsControl.Location = new Point(3, 3);
            simulationOptionsControl.Name = "simulationOptionsControl";
            simulationOptionsControl.Size = new Size(522, 313);
            simulationOptionsControl.TabIndex = 0;
            // 
            // grafcetOptionsControl
            // 
            grafcetOptionsControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grafcetOptionsControl.AutoSize = true;
            grafcetOptionsControl.Location = new Point(3, 7);
            grafcetOptionsControl.Name = "grafcetOptionsControl";
            grafcetOptionsControl.Size = new Size(533, 649);
            grafcetOptionsControl.TabIndex = 0;
            // 
            // environmentControl
            // 
            environmentControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            environmentControl.Location = new Point(4, 22);
            environmentControl.Margin = new Padding(0);
            environmentControl.Name = "environmentControl";
            environmentControl.Size = new Size(527, 468);
            environmentControl.TabIndex = 0;
            // 
            // fluidControl
            // 
            fluidControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fluidControl.Location = new Point(0, 12);
            fluidControl.Margin = new Padding(0);
            fluidControl.Name = "fluidControl";
            fluidControl.Size = new Size(529, 624);
            fluidControl.TabIndex = 0;
            // 
            // soundControl
            // 
            soundControl.AutoSize = true;
            soundControl.Location = new Point(3, 3);
            soundControl.Name = "soundControl";
            soundControl.Size = new Size(328, 247);
            soundControl.TabIndex = 0;
            // 
            // _ca1_
            // 
            AcceptButton = ButtonOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            CancelButton = ButtonCancel;
            ClientSize = new Size(570, 498);
            this.Controls.Add(checkBoxShowAllSettings);
            this.Controls.Add(_f29_);
            this.Controls.Add(tabControl);
            this.Controls.Add(ButtonCancel);
            this.Controls.Add(ButtonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "_ca1_";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "~TitleOptions";
            FormClosed += OptionsForm_FormClosed;
            Load += OptionsForm_Load;
            groupBoxView.ResumeLayout(false);
            groupBoxView.PerformLayout();
            groupBoxGrid.ResumeLayout(false);
            groupBoxGrid.PerformLayout();
            groupBoxCatalog.ResumeLayout(false);
            groupBoxCatalog.PerformLayout();
            groupBoxProductSubset.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)numericMaxAccessoryTextFields).EndInit();
            groupBoxProjectFolder.ResumeLayout(false);
            groupBoxProjectFolder.PerformLayout();
            groupBoxLibraryFolder.ResumeLayout(false);
            groupBoxLibraryFolder.PerformLayout();
            groupBoxCircuitFolder.ResumeLayout(false);
            groupBoxCircuitFolder.PerformLayout();
            tabControl.ResumeLayout(false);
            tabPageGeneral.ResumeLayout(false);
            tabPageGeneral.PerformLayout();
            groupBoxZoom.ResumeLayout(false);
            groupBoxZoom.PerformLayout();
            tabPageSave.ResumeLayout(false);
            tabPageSave.PerformLayout();
            tabPageFolders.ResumeLayout(false);
            groupBoxDataBaseFolder.ResumeLayout(false);
            groupBoxDataBaseFolder.PerformLayout();
            groupBoxDrawingFramesFolder.ResumeLayout(false);
            groupBoxDrawingFramesFolder.PerformLayout();
            tabPageLanguage.ResumeLayout(false);
            tabPageLanguage.PerformLayout();
            groupBoxTranslationTable.ResumeLayout(false);
            groupBoxTranslationTable.PerformLayout();
            tabPageDesignation.ResumeLayout(false);
            tabPageDesignation.PerformLayout();
            groupBoxDesignationDefaults.ResumeLayout(false);
            tabPageReferences.ResumeLayout(false);
            groupBoxReferenceDefaults.ResumeLayout(false);
            tabPageConnections.ResumeLayout(false);
            tabPageConnections.PerformLayout();
            groupBoxConnectAutomatically.ResumeLayout(false);
            groupBoxGrafcetConnector.ResumeLayout(false);
            groupBoxGrafcetConnector.PerformLayout();
            groupBoxDigitalConnector.ResumeLayout(false);
            groupBoxDigitalConnector.PerformLayout();
            groupBoxHydraulicConnector.ResumeLayout(false);
            groupBoxHydraulicConnector.PerformLayout();
            groupBoxElectricConnector.ResumeLayout(false);
            groupBoxElectricConnector.PerformLayout();
            groupBoxPneumaticConnector.ResumeLayout(false);
            groupBoxPneumaticConnector.PerformLayout();
            tabPageTextSizes.ResumeLayout(false);
            groupBoxTextSizes.ResumeLayout(false);
            groupBoxLabelFonts.ResumeLayout(false);
            groupBoxLabelFonts.PerformLayout();
            ((ISupportInitialize)numericDimension).EndInit();
            ((ISupportInitialize)numericLineIdentification).EndInit();
            ((ISupportInitialize)numericComponentIdentification).EndInit();
            ((ISupportInitialize)numericTextObject).EndInit();
            ((ISupportInitialize)numericConnectorDescription).EndInit();
            ((ISupportInitialize)numericCrossReference).EndInit();
            ((ISupportInitialize)numericTerminalStrip).EndInit();
            ((ISupportInitialize)numericAttributeValue).EndInit();
            groupBoxListFonts.ResumeLayout(false);
            groupBoxListFonts.PerformLayout();
            ((ISupportInitialize)numericCableList).EndInit();
            ((ISupportInitialize)numericContactImage).EndInit();
            ((ISupportInitialize)numericPartsList).EndInit();
            ((ISupportInitialize)numericCableMap).EndInit();
            ((ISupportInitialize)numericTerminalDiagram).EndInit();
            tabPageDimension.ResumeLayout(false);
            groupBoxDimensionDefaults.ResumeLayout(false);
            groupBoxDimensionDefaults.PerformLayout();
            ((ISupportInitialize)numericDecimals).EndInit();
            tabPageDrawingWarnings.ResumeLayout(false);
            tabPageDrawingWarnings.PerformLayout();
            groupBoxDrawingWarnings.ResumeLayout(false);
            tabPageUpdates.ResumeLayout(false);
            groupBoxUpdatesAtStartup.ResumeLayout(false);
            groupBoxUpdatesAtStartup.PerformLayout();
            tabPageSimulation.ResumeLayout(false);
            tabPageGrafcet.ResumeLayout(false);
            tabPageGrafcet.PerformLayout();
            tabPageEnvironment.ResumeLayout(false);
            tabPageFluid.ResumeLayout(false);
            tabPageSound.ResumeLayout(false);
            tabPageSound.PerformLayout();
            tabPageDde.ResumeLayout(false);
            tabPageDde.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        /// <summary>
        /// Carries DialogResult.Cancel and has no click handler, so cancelling closes the dialog
        /// without copying controls into the options object.
        /// </summary>
        public Button ButtonCancel;
        /// <summary>
        /// Carries DialogResult.OK; clicking it runs ButtonOK_Click.
        /// </summary>
        public Button ButtonOK;
        private ComboBox comboBoxPartsListLanguage;
        private Label label3;
        private Label labelProductCatalogue;
        private ComboBox comboBoxProgramLanguage;
        private Label label1;
        private CheckBox checkBoxSnapRadius;
        private CheckBox checkBoxAutomaticTypeDisplay;
        private CheckBox checkBoxSnapToGrid;
        /// <summary>
        /// Holds mm, cm, in and the "M" entry added in the constructor; indexes 0 to 3 map to the
        /// length unit enum.
        /// </summary>
        private ComboBox comboBoxGridUnit;
        private TextBox textBoxGridWidth;
        private Label labelGridWidth;
        private GroupBox groupBoxView;
        private GroupBox groupBoxGrid;
        private GroupBox groupBoxCatalog;
        private Label labelGridStyle;
        private ComboBox comboBoxGridStyle;
        private GroupBox groupBoxCircuitFolder;
        private GroupBox groupBoxProjectFolder;
        /// <summary>
        /// Browse button for the project folder, disabled when _f1160_ is set.
        /// </summary>
        private Button button3;
        private TextBox textBoxProjectFolder;
        private GroupBox groupBoxLibraryFolder;
        /// <summary>
        /// Browse button for the library folder, disabled when _f1160_ is set.
        /// </summary>
        private Button button2;
        private TextBox textBoxLibraryFolder;
        /// <summary>
        /// Browse button for the circuit folder, disabled when _f1160_ is set.
        /// </summary>
        private Button button1;
        private TextBox textBoxCircuitFolder;
        /// <summary>
        /// Shared by all five browse handlers; each sets the path and description before showing
        /// it.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        private Button buttonResetFolders;
        /// <summary>
        /// Pages are removed and re-added at run time, so code selects them by reference; the index
        /// form is used only with _f190b_.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageFolders;
        private TabPage tabPageLanguage;
        private ComboBox comboBoxCatalogLanguage;
        /// <summary>
        /// Help button. Its Click runs buttonHelp_Click, and the constructor passes it to
        /// SharedResources.ReplaceHelpButton.
        /// </summary>
        public Button _f29_;
        /// <summary>
        /// Shares option _f118f_ with numericAttributeValue and is hidden when the text sizes
        /// feature is present.
        /// </summary>
        private TextBox textBoxTypeFontSize;
        private Label labelTypeFontSize;
        /// <summary>
        /// Visible only without the designation feature; saved as _f11b1_.
        /// </summary>
        private CheckBox checkBoxFluidicDesignation;
        private TabPage tabPageSave;
        private CheckBox checkBoxSaveAsSingleFile;
        private CheckBox checkBoxCreateBackup;
        private CheckBox checkBoxCompressFiles;
        private Label labelLimitMaxCount;
        /// <summary>
        /// Accepts 1 to 100; a stored count outside that range is ignored at load.
        /// </summary>
        private NumericUpDown numericMaxAccessoryTextFields;
        private GroupBox groupBox1;
        private GroupBox groupBoxDrawingFramesFolder;
        private Button buttonBrowseDrawingFrames;
        private TextBox textBoxDrawingFramesFolder;
        private TabPage tabPageDimension;
        private Label labelUnit;
        private ComboBox comboBoxDimensionUnit;
        private CheckBox checkBoxDisplayUnit;
        private TextBox textBoxScaleFactor;
        private Label labelScaleFactor;
        private Label labelDecimals;
        private NumericUpDown numericDecimals;
        private CheckBox checkBoxAutoDimensioning;
        private GroupBox groupBoxDimensionDefaults;
        private TextBox textBoxDimensionFontSize;
        private Label labelDimensionFontSize;
        /// <summary>
        /// Each item's index equals its layer number, filled by FillLayers.
        /// </summary>
        private ComboBox comboBoxLayer;
        private Label labelLayer;
        private GroupBox groupBoxProductSubset;
        /// <summary>
        /// Editable, so a number can be typed in besides the two listed ranges.
        /// </summary>
        private ComboBox comboBoxProductSubset;
        private GroupBox groupBoxDataBaseFolder;
        private Button buttonBrowseDataBase;
        private TextBox textBoxDataBaseFolder;
        private TabPage tabPageDesignation;
        /// <summary>
        /// Holds the designation format and the four per-domain flags _f3ad9_ to _f3adc_.
        /// </summary>
        private DsgnCtrl._c212_ designationControl;
        private CheckBox checkBoxEnumerateAutomatically;
        private GroupBox groupBoxDesignationDefaults;
        private CheckBox checkBoxConsiderAllProjectFiles;
        private TabPage tabPageDrawingWarnings;
        private GroupBox groupBoxDrawingWarnings;
        private CheckBox checkBoxBackgroundCheck;
        /// <summary>
        /// Filled only by ComboBoxTranslationFile_SelectedIndexChanged and enabled only while it
        /// has entries.
        /// </summary>
        private ComboBox comboBoxCustomTranslation;
        private Label labelCustomTranslations;
        private ComboBox comboBoxTranslationFile;
        private TabPage tabPageUpdates;
        private RadioButton radioButtonNotifyUpdates;
        private RadioButton radioButtonDownloadUpdates;
        private RadioButton radioButtonNoUpdateCheck;
        private GroupBox groupBoxUpdatesAtStartup;
        private Button buttonCheckForUpdates;
        private GroupBox groupBoxTranslationTable;
        private TabPage tabPageReferences;
        private GroupBox groupBoxReferenceDefaults;
        private RefCtrl._c22c_ referenceControl;
        private TabPage tabPageConnections;
        private GroupBox groupBoxConnectAutomatically;
        private CheckBox checkBoxSameTypeOnly;
        private CheckBox checkBoxElectricVertical;
        private CheckBox checkBoxElectricHorizontal;
        private CheckBox checkBoxPneumaticVertical;
        private CheckBox checkBoxPneumaticHorizontal;
        private GroupBox groupBoxElectricConnector;
        private GroupBox groupBoxPneumaticConnector;
        private CheckBox checkBoxCreateProjectFolder;
        private TabPage tabPageTextSizes;
        private NumericUpDown numericLineIdentification;
        private Label labelConnectorDescription;
        private NumericUpDown numericConnectorDescription;
        private Label labelAttributeValue;
        private NumericUpDown numericComponentIdentification;
        private Label labelComponentIdentification;
        private NumericUpDown numericTerminalStrip;
        private Label labelTextObject;
        private Label labelPartsListFont;
        /// <summary>
        /// Shares option _f118f_ with textBoxTypeFontSize and is saved after it, so its value wins.
        /// </summary>
        private NumericUpDown numericAttributeValue;
        private Label labelCableList;
        private Label labelCableMap;
        private Label labelTerminalDiagram;
        private NumericUpDown numericContactImage;
        private NumericUpDown numericPartsList;
        private NumericUpDown numericCableMap;
        private NumericUpDown numericTerminalDiagram;
        /// <summary>
        /// Its value is saved into both _f119a_ and _f1192_.
        /// </summary>
        private NumericUpDown numericTextObject;
        private NumericUpDown numericCrossReference;
        private Label labelCrossReference;
        private Label labelContactImage;
        private Label labelTerminalStrip;
        private Label labelLineIdentification;
        private GroupBox groupBoxListFonts;
        private NumericUpDown numericCableList;
        private GroupBox groupBoxLabelFonts;
        private NumericUpDown numericDimension;
        private Label labelDimension;
        private Button buttonResetTextSizes;
        private GroupBox groupBoxTextSizes;
        /// <summary>
        /// Items are the warning objects themselves, and their flags are written back on OK.
        /// </summary>
        private CheckedListBox checkedListBoxWarnings;
        private GroupBox groupBoxZoom;
        private Label labelMouseWheel;
        /// <summary>
        /// Indexes 0 to 2 map to _f2f6c_, _f2f6d_ and _f2f6e_.
        /// </summary>
        private ComboBox comboBoxMouseWheelKey;
        private TabPage tabPageSimulation;
        private GroupBox groupBoxGrafcetConnector;
        private CheckBox checkBoxGrafcetHorizontal;
        private CheckBox checkBoxGrafcetVertical;
        private GroupBox groupBoxDigitalConnector;
        private CheckBox checkBoxDigitalHorizontal;
        private CheckBox checkBoxDigitalVertical;
        private GroupBox groupBoxHydraulicConnector;
        private CheckBox checkBoxHydraulicHorizontal;
        private CheckBox checkBoxHydraulicVertical;
        private TabPage tabPageGrafcet;
        private _c64_ grafcetOptionsControl;
        private _cd0_ simulationOptionsControl;
        private TabPage tabPageEnvironment;
        private _c50_ environmentControl;
        private TabPage tabPageFluid;
        private _c59_ fluidControl;
        /// <summary>
        /// Hidden by InitializeComponent and shown by OptionsForm_Load.
        /// </summary>
        private CheckBox checkBoxMakeContactAsBreak;
        private TabPage tabPageSound;
        private _cd1_ soundControl;
        /// <summary>
        /// Saved as _f11b2_ when the designation feature is absent.
        /// </summary>
        private CheckBox checkBoxElectricDesignation;
        private TabPage tabPageDde;
        private CheckBox checkBoxEnableDde;
        private TextBox textBoxDdeServer;
        private Label label2;
        /// <summary>
        /// Hidden at load; its check state is filled from _f1129_.
        /// </summary>
        private CheckBox checkBoxCreateUnplacedObjects;
        private CheckBox checkBoxReverseWheel;
        /// <summary>
        /// Toggling it shows or hides the pages in optionalTabPages.
        /// </summary>
        private CheckBox checkBoxShowAllSettings;
        private CheckBox checkBoxContactNumbers;
        private CheckBox checkBoxFluidDrawSymbol;
    }
}
