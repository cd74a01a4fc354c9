/*
 * Lets a user edit a component designation either as free text or under a fluidics, electric or
 * user-defined convention, and builds the resulting identification string. Setup must run first:
 * it stores the circuit, project, callbacks and two external text boxes, clones the given _c137_
 * into compDesignation and fills the controls. Every text edit goes to RefreshDesignation, which
 * takes installation, circuit and location from the text boxes or, when inherited, from the parent
 * component named by _f802_, and formats them with _c137_._f2a80_. Check-box, button and
 * convention changes also call UpdateControlStates, which enables the fields and shows only the
 * rows whose %IN%, %CT% or %LC% placeholder appears in the chosen format.
 */
using System;
using GalriVia;

namespace DsgnCtrl {
  /// <summary>
  /// Receives the form that hosts this control when the options button is clicked; if Setup gets
  /// none, the button is hidden.
  /// </summary>
  public delegate void OpenDesgOptsCallBackDelegate(System.Windows.Forms.Form frm);
  /// <summary>
  /// Receives fullDesignation after each refresh in which it is non-null; the returned bool is not
  /// read here.
  /// </summary>
  public delegate bool UpdateFullComponentIDPreviewDelegate(string cDesignation);
  /// <summary>
  /// Receives the new designating system whenever the convention handler runs, which is on any
  /// index change outside Setup.
  /// </summary>
  public delegate void DesignationSystemChangedCallbackDelegate(FTComponent.DesignatingSystem desgSys);

  public partial class DetailedDesignationControl : System.Windows.Forms.UserControl {
    private FTProject prj;
    private FTCircuit circ;
    /// <summary>
    /// Result of cloning the _c137_ given to Setup, null until then. The convention handler writes
    /// designating_system and the three part fields into it and may replace it with a parsed
    /// result; clearing an inherit box reloads its stored part from here.
    /// </summary>
    private FTComponent._c137_ compDesignation;
    private bool useParentDesignationBase;

    /// <summary>
    /// Identification built by RefreshDesignation before inherited parts are suppressed; in free
    /// mode it is just the designation text, and switching back to free mode copies it into the
    /// designation box.
    /// </summary>
    public string fullDesignation;
    /// <summary>
    /// External box supplied by Setup that receives the displayed, possibly suppressed,
    /// identification.
    /// </summary>
    private System.Windows.Forms.TextBox textBoxFullId;
    /// <summary>
    /// External box supplied by Setup whose text is the identifier part; Setup hooks its
    /// TextChanged so typing in it refreshes the result.
    /// </summary>
    public System.Windows.Forms.TextBox textBoxDesignation;
    /// <summary>
    /// When non-null, the three inherit boxes carry this translated caption and stay checked and
    /// disabled; UpdateControlStates keeps the same lock.
    /// </summary>
    private string inheritOptionText;
    private OpenDesgOptsCallBackDelegate openDesgOptsCallBack;
    private UpdateFullComponentIDPreviewDelegate updatePreview;
    private DesignationSystemChangedCallbackDelegate designationSystemChanged;
    /// <summary>
    /// True only while Setup fills the controls. Only the convention handler checks it, so text and
    /// check-box handlers still refresh during Setup.
    /// </summary>
    private bool initializing;

    /// <summary>
    /// Setting a non-null text locks inheritance on for all three parts; setting null restores the
    /// default caption and enables the boxes but leaves their checked state unchanged.
    /// </summary>
    public string InheritOptionText {
      set {
        inheritOptionText = value;
        if(inheritOptionText != null) {
          checkBoxInheritCircuit.Text = GalriVia.SharedResources.TransProg(inheritOptionText);
          checkBoxInheritLocation.Text = GalriVia.SharedResources.TransProg(inheritOptionText);
          checkBoxInheritInstallation.Text = GalriVia.SharedResources.TransProg(inheritOptionText);
          checkBoxInheritCircuit.Enabled = false;
          checkBoxInheritLocation.Enabled = false;
          checkBoxInheritInstallation.Enabled = false;
          checkBoxInheritCircuit.Checked = true;
          checkBoxInheritLocation.Checked = true;
          checkBoxInheritInstallation.Checked = true;
        }
        else {
          checkBoxInheritCircuit.Text = GalriVia.SharedResources.TransProg("~OptionInheritFromCircuit");
          checkBoxInheritLocation.Text = GalriVia.SharedResources.TransProg("~OptionInheritFromCircuit");
          checkBoxInheritInstallation.Text = GalriVia.SharedResources.TransProg("~OptionInheritFromCircuit");
          checkBoxInheritCircuit.Enabled = true;
          checkBoxInheritLocation.Enabled = true;
          checkBoxInheritInstallation.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Ignored until Setup has created compDesignation; a value above zero makes the refresh look
    /// up that parent component.
    /// </summary>
    public long ParentId {
      set {
        if(compDesignation == null) return;
        compDesignation._f802_ = value;
        RefreshDesignation();
      }
    }

    /// <summary>
    /// When true and a parent is found, the refresh uses the parent's _f2a86_._f2a78_ as the base
    /// part instead of the parent designation.
    /// </summary>
    public bool UseParentDesignationBase {
      set {
        useParentDesignationBase = value;
        RefreshDesignation();
      }
    }

    public DetailedDesignationControl() {
      InitializeComponent();
    }

    /// <summary>
    /// Uses the combo order Setup builds (1 fluidics, 2 electric, 3 user-defined, anything else 0).
    /// The initializing flag is not set here, so an index change runs the full convention handler,
    /// callback included.
    /// </summary>
    public GalriVia.FTComponent.DesignatingSystem DesignatingSystem {
      set {
        if(value == GalriVia.FTComponent.DesignatingSystem.Fluidics) comboBoxConvention.SelectedIndex = 1;
        else if(value == GalriVia.FTComponent.DesignatingSystem.Electric) comboBoxConvention.SelectedIndex = 2;
        else if(value == GalriVia.FTComponent.DesignatingSystem.UserDefined) comboBoxConvention.SelectedIndex = 3;
        else comboBoxConvention.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Index seen at the previous convention change, reset to -1 by Setup; a value below 1 marks a
    /// switch from free or unset to a convention, which triggers parsing of the designation text.
    /// </summary>
    private int lastSystemIndex = -1;

    /// <summary>
    /// Setup clears the combo, so this must be called after Setup for the blank entry to remain.
    /// Its index, 4, counts as a convention (above 0) but matches no format: all three part rows
    /// are hidden and RefreshDesignation passes a null format.
    /// </summary>
    public void AddEmptyOptionAndHidePreview() {
      comboBoxConvention.Items.Add("");
      labelDisplayedIdentification.Visible = textBoxDisplayedIdentification.Visible = labelEntireIdentification.Visible = textBoxEntireIdentification.Visible = false;
    }

    public void Setup(GalriVia.FTComponent._c137_ c_dsg, string c_designation, long level, 
      GalriVia.FTCircuit circuit, GalriVia.FTProject project, UpdateFullComponentIDPreviewDelegate updatePreview, 
      System.Windows.Forms.TextBox textBoxFullId, System.Windows.Forms.TextBox designationTextBox, 
      FTDomainTools._c210_ lkb, OpenDesgOptsCallBackDelegate OpenDesgOptsCallBack, 
      DesignationSystemChangedCallbackDelegate DesignationSystemChanged) {
      // Makes the convention handler ignore the SelectedIndex assignments below, so no system is
      // written and no callback fires while loading.
      initializing = true;
      circ = circuit;
      prj = project;
      this.updatePreview = updatePreview;
      this.textBoxFullId = textBoxFullId;
      textBoxDesignation = designationTextBox;
      if(textBoxDesignation != null) textBoxDesignation.TextChanged += textBox_TextChanged;
      openDesgOptsCallBack = OpenDesgOptsCallBack;
      designationSystemChanged = DesignationSystemChanged;

      buttonDesignationOptions.Enabled = true;
      lastSystemIndex = -1;
      compDesignation = c_dsg.Clone();
      // Item order fixes the index mapping used throughout: 0 free, 1 fluidics, 2 electric, 3
      // user-defined.
      comboBoxConvention.Items.Clear();
      comboBoxConvention.Items.Add(GalriVia.SharedResources.TransProg("~OptionFree"));
      comboBoxConvention.Items.Add(GalriVia.SharedResources.TransProg("~OptionFluidics"));
      comboBoxConvention.Items.Add(GalriVia.SharedResources.TransProg("~OptionElectric"));
      comboBoxConvention.Items.Add(GalriVia.SharedResources.TransProg("~OptionUserDefined"));
      // With _f2a7f_ set, convention, prefix, postfix and identifier come from the stored
      // designation; otherwise the control starts in free mode with inherited prefix/postfix and
      // c_designation as the free text.
      if(compDesignation._f2a7f_) {
        if(compDesignation.designating_system == GalriVia.FTComponent.DesignatingSystem.Fluidics) comboBoxConvention.SelectedIndex = 1;
        else if(compDesignation.designating_system == GalriVia.FTComponent.DesignatingSystem.Electric) comboBoxConvention.SelectedIndex = 2;
        else if(compDesignation.designating_system == GalriVia.FTComponent.DesignatingSystem.UserDefined) comboBoxConvention.SelectedIndex = 3;
        else comboBoxConvention.SelectedIndex = 0;

        // "\0" marks an inherited prefix or postfix. The box is checked only if both are "\0"; if
        // just one is, it stays unchecked and that text box keeps its current text.
        checkBoxInheritPrefixPostfix.Checked = compDesignation._f2a79_ == "\0" && compDesignation._f2a7b_ == "\0";
        if(compDesignation._f2a79_ != "\0") textBoxPrefix.Text = compDesignation._f2a79_;
        if(compDesignation._f2a7b_ != "\0") textBoxPostfix.Text = compDesignation._f2a7b_;
      }
      else {
        comboBoxConvention.SelectedIndex = 0;
        checkBoxInheritPrefixPostfix.Checked = true;
      }
      
      textBoxInstallation.Text = compDesignation._f668_;
      textBoxCircuit.Text = compDesignation._f66a_;
      if(textBoxDesignation != null) {
        if(compDesignation._f2a7f_) textBoxDesignation.Text = compDesignation._f2a7a_;
        else textBoxDesignation.Text = c_designation;
      }
      if(textBoxLocation != null) textBoxLocation.Text = compDesignation._f669_;

      // Each assignment raises CheckedChanged; clearing a box there reloads its stored part and
      // recomputes even though initializing is still true.
      checkBoxInheritInstallation.Checked = compDesignation._f2a7c_;
      checkBoxInheritCircuit.Checked = compDesignation._f2a7e_;
      checkBoxInheritLocation.Checked = compDesignation._f2a7d_;

      checkBoxSuppressInheritedData.Checked = compDesignation._f2431_;

      // Only Visible is set, and UpdateControlStates later touches just Enabled, so the button
      // stays hidden.
      if(openDesgOptsCallBack == null) buttonDesignationOptions.Visible = false;

      // The flag is cleared before the first state update and refresh so that both see the fully
      // loaded values.
      initializing = false;
      UpdateControlStates();
      RefreshDesignation();
    }

    private void buttonDesignationOptions_Click(object sender, EventArgs e) {
      // FindForm returns null when the control is not on a form. States and designation are
      // recomputed afterwards because the options may have changed the formats.
      if(openDesgOptsCallBack != null) openDesgOptsCallBack.Invoke(this.FindForm());
      UpdateControlStates();
      RefreshDesignation();
    }

    /// <summary>
    /// Enables fields for the chosen mode, copies inherited parts into their boxes and shows the
    /// rows the format needs; its result is always true and unused here.
    /// </summary>
    private bool UpdateControlStates() {
      bool custom = comboBoxConvention.SelectedIndex > 0;
      string formatstr = "";
      foreach(System.Windows.Forms.Control o in this.Controls) {
        // The convention box, the suppress box and the external designation box keep their state;
        // every other child is enabled only for a convention, apart from inherit boxes locked by
        // inheritOptionText.
        if(o != comboBoxConvention && o != textBoxDesignation && o != checkBoxSuppressInheritedData) {
          if(o == checkBoxInheritCircuit && inheritOptionText != null) o.Enabled = false;
          else if(o == checkBoxInheritLocation && inheritOptionText != null) o.Enabled = false;
          else if(o == checkBoxInheritInstallation && inheritOptionText != null) o.Enabled = false;
          else {
            o.Enabled = custom;
          }
        }
      }
      if(custom) {
        // Defaults come from the circuit. If _f802_ names a parent, it is searched in this circuit
        // first and then across the project, where c1 receives the circuit holding it, and the
        // parent's parts replace the defaults.
        string cIn = circ._f2143_(prj);
        string cCt = circ._f2144_(prj);
        string cLc = circ._f2145_(prj);
        if(compDesignation._f802_ > 0) {
          FTCircuit c1 = circ;
          FTComponent pr = circ._f3e2_(compDesignation._f802_);
          if(pr == null && prj != null) pr = prj._f3e2_(compDesignation._f802_, out c1);
          if(pr != null) {
            cIn = pr._f2a8a_(c1, prj);
            cCt = pr._f2a8b_(c1, prj);
            cLc = pr._f2a8c_(c1, prj);
          }
        }
        bool b = circ._f216f_();
        // Writing these boxes raises TextChanged, so RefreshDesignation runs once per changed box.
        if(checkBoxInheritInstallation.Checked) textBoxInstallation.Text = cIn;
        if(checkBoxInheritCircuit.Checked) textBoxCircuit.Text = cCt;
        if(checkBoxInheritLocation.Checked) textBoxLocation.Text = cLc;
        GalriVia.DesignationFormat format = circ._f213d_(prj);
        // Index 1 takes the fluidic format, 2 the electric one and 3 _f262f_.
        if(comboBoxConvention.SelectedIndex == 1) formatstr = format.fluidic;
        if(comboBoxConvention.SelectedIndex == 2) formatstr = format.electric;
        else if(comboBoxConvention.SelectedIndex == 3) formatstr = format._f262f_;
        if(!b) circ._f2171_();
        
        // Runs after the loop so an inherited part cannot be typed over; prefix and postfix follow
        // their own inherit box.
        textBoxInstallation.Enabled = !checkBoxInheritInstallation.Checked;
        textBoxCircuit.Enabled = !checkBoxInheritCircuit.Checked;
        textBoxLocation.Enabled = !checkBoxInheritLocation.Checked;
        textBoxPrefix.Enabled = textBoxPostfix.Enabled = !checkBoxInheritPrefixPostfix.Checked;
        // A null format string makes ToUpper throw and is then treated as empty, hiding all three
        // rows; upper-casing lets lower-case placeholders such as %lc% match.
        try {
          formatstr = formatstr.ToUpper();
        } catch {
          formatstr = "";
        }
      }
      
      // Example: the format "%IN%-%CT%" shows the installation and circuit rows and hides
      // location. In free mode formatstr stays empty, so all three rows are hidden.
      if(formatstr.Contains("%LC%")) {
        checkBoxInheritLocation.Visible = true;
        labelLocation.Visible = true;
        textBoxLocation.Visible = true;
      }
      else {
        checkBoxInheritLocation.Visible = false;
        labelLocation.Visible = false;
        textBoxLocation.Visible = false;
      }
      if(formatstr.Contains("%CT%")) {
        checkBoxInheritCircuit.Visible = true;
        labelCircuit.Visible = true;
        textBoxCircuit.Visible = true;
      }
      else {
        checkBoxInheritCircuit.Visible = false;
        labelCircuit.Visible = false;
        textBoxCircuit.Visible = false;
      }
      if(formatstr.Contains("%IN%")) {
        checkBoxInheritInstallation.Visible = true;
        labelInstallation.Visible = true;
        textBoxInstallation.Visible = true;
      }
      else {
        checkBoxInheritInstallation.Visible = false;
        labelInstallation.Visible = false;
        textBoxInstallation.Visible = false;
      }
      return true;
    }

    /// <summary>
    /// Shared by the prefix, postfix, installation, circuit and location boxes and the external
    /// designation box.
    /// </summary>
    private void textBox_TextChanged(object sender, EventArgs e) {
      RefreshDesignation();
    }

    /// <summary>
    /// Builds fullDesignation and the displayed identification and pushes them to the preview
    /// callback and the read-only boxes; always returns true.
    /// </summary>
    private bool RefreshDesignation() {
      if (comboBoxConvention.SelectedIndex > 0) {
        GalriVia.DesignationFormat format = circ._f213d_(prj);
        string cFormat = null;
        if (comboBoxConvention.SelectedIndex == 1) cFormat = format.fluidic;
        if (comboBoxConvention.SelectedIndex == 2) cFormat = format.electric;
        else if (comboBoxConvention.SelectedIndex == 3) cFormat = format._f262f_;

        string cIn = textBoxInstallation.Text;
        string cCt = textBoxCircuit.Text;
        string cIt;
        // The identifier part always comes from the external designation box and is mirrored into
        // the read-only box between prefix and postfix.
        textBoxIdentifier.Text = cIt = textBoxDesignation.Text;
        string cLc = textBoxLocation.Text;
        string cPx = textBoxPrefix.Text;
        string cSx = textBoxPostfix.Text;
        // Inherited prefix and postfix are passed as "\0", the same marker Setup reads back.
        if (checkBoxInheritPrefixPostfix.Checked) {
          cPx = cSx = "\0";
        }
        string cCr = "";
        if (compDesignation._f802_ > 0) {
          FTCircuit c1 = circ;
          FTComponent pr = circ._f3e2_(compDesignation._f802_);
          if (pr == null && prj != null) pr = prj._f3e2_(compDesignation._f802_, out c1);
          if (pr != null) {
            try {
              // Appending a tab makes cCr non-empty whenever this succeeds; if reading the parent
              // designation throws, the stored _f2a78_ is used instead.
              cCr = pr.designation + '\t';
            }
            catch {
              cCr = compDesignation._f2a78_;
            }
            if (useParentDesignationBase) cCr = pr._f2a86_._f2a78_;
            if (checkBoxInheritInstallation.Checked) cIn = pr._f2a8a_(c1, prj);
            if (checkBoxInheritCircuit.Checked) cCt = pr._f2a8b_(c1, prj);
            if (checkBoxInheritLocation.Checked) cLc = pr._f2a8c_(c1, prj);
            // So once a parent is found, the three parts are dropped unless the base is null or
            // empty, which can only come from the fallback or the parent base.
            if (!String.IsNullOrEmpty(cCr)) { cLc = null; cCt = null; cIn = null; }
          }
        }
        fullDesignation = FTComponent._c137_._f2a80_(cFormat, cIn, cCt, cCr, cPx, cIt, cSx, cLc, null);
        // Suppression affects only the displayed text: a part is removed when inherited or equal
        // to the circuit default, and the base is dropped. Example: circuit installation "A1",
        // typed "A1", suppress on: fullDesignation keeps A1, the displayed text omits it.
        if (checkBoxSuppressInheritedData.Checked) {
          if (checkBoxInheritInstallation.Checked || circ._f2143_(prj) == cIn) cIn = null;
          if (checkBoxInheritCircuit.Checked || circ._f2144_(prj) == cCt) cCt = null;
          if (checkBoxInheritLocation.Checked || circ._f2145_(prj) == cLc) cLc = null;
          cCr = null;
        }
        textBoxFullId.Text = textBoxDisplayedIdentification.Text = FTComponent._c137_._f2a80_(cFormat, cIn, cCt, cCr, cPx, cIt, cSx, cLc, null);
      }
      else if(textBoxFullId != null && textBoxDisplayedIdentification != null && textBoxDesignation != null) fullDesignation = textBoxFullId.Text = textBoxDisplayedIdentification.Text = textBoxDesignation.Text;
      // In free mode the full, displayed and designation texts are equal; if any of the three
      // boxes was null, fullDesignation keeps its previous value, and that value is what goes out
      // here.
      if(updatePreview != null && fullDesignation != null) updatePreview.Invoke(fullDesignation);
      if(fullDesignation != null) textBoxEntireIdentification.Text = fullDesignation;
      return true;
    }
    /// <summary>
    /// Same effect as textBox_TextChanged: recomputes the designation.
    /// </summary>
    private void anyValue_Changed(object sender, EventArgs e) {
      RefreshDesignation();
    }

    /// <summary>
    /// Shared by the three inherit boxes and the suppress box. Clearing an inherit box reloads that
    /// part from compDesignation, with null becoming empty; checking one lets UpdateControlStates
    /// copy the inherited value in.
    /// </summary>
    private void checkBoxInherit_CheckedChanged(object sender, EventArgs e) {
      if(sender == checkBoxInheritInstallation && !checkBoxInheritInstallation.Checked) textBoxInstallation.Text = compDesignation._f668_ == null ? "" : compDesignation._f668_;
      if(sender == checkBoxInheritCircuit && !checkBoxInheritCircuit.Checked) textBoxCircuit.Text = compDesignation._f66a_ == null ? "" : compDesignation._f66a_;
      if(sender == checkBoxInheritLocation && !checkBoxInheritLocation.Checked) textBoxLocation.Text = compDesignation._f669_ == null ? "" : compDesignation._f669_;
      UpdateControlStates();
      RefreshDesignation();
    }

    private void comboBoxConvention_SelectedIndexChanged(object sender, EventArgs e) {
      // Setting SelectedIndex during Setup also raises this event; the flag makes it a no-op
      // there.
      if(initializing) return;
      if(comboBoxConvention.SelectedIndex == 1) compDesignation.designating_system = GalriVia.FTComponent.DesignatingSystem.Fluidics;
      else if(comboBoxConvention.SelectedIndex == 2) compDesignation.designating_system = GalriVia.FTComponent.DesignatingSystem.Electric;
      else if(comboBoxConvention.SelectedIndex == 3) compDesignation.designating_system = GalriVia.FTComponent.DesignatingSystem.UserDefined;
      else {
        // Going to free mode (index 0, or the blank entry) keeps the last built identification as
        // the free text.
        compDesignation.designating_system = GalriVia.FTComponent.DesignatingSystem.None;
        textBoxDesignation.Text = fullDesignation;
      }
      if (designationSystemChanged != null) designationSystemChanged.Invoke(compDesignation.designating_system);
      // Only a switch from free or unset to a convention parses the existing text: lastSystemIndex
      // 0 then choosing 2 parses, while 2 to 1 takes the else branch and checks all three inherit
      // boxes.
      if (lastSystemIndex < 1 && comboBoxConvention.SelectedIndex > 0) {
        string cIn = circ._f2143_(prj);
        string cCt = circ._f2144_(prj);
        string cLc = circ._f2145_(prj);
        if (compDesignation._f802_ > 0) {
          FTCircuit c1 = circ;
          FTComponent pr = circ._f3e2_(compDesignation._f802_);
          if (pr == null && prj != null) pr = prj._f3e2_(compDesignation._f802_, out c1);
          if (pr != null) {
            cIn = pr._f2a8a_(c1, prj);
            cCt = pr._f2a8b_(c1, prj);
            cLc = pr._f2a8c_(c1, prj);
          }
        }
        // Inherited values go both into the boxes and into compDesignation, so the parse below
        // sees them.
        if (checkBoxInheritInstallation.Checked) textBoxInstallation.Text = compDesignation._f668_ = cIn;
        if (checkBoxInheritCircuit.Checked) textBoxCircuit.Text = compDesignation._f66a_ = cCt;
        if (checkBoxInheritLocation.Checked) textBoxLocation.Text = compDesignation._f669_ = cLc;
        // The designation text is handed to _c137_._f2a81_ with the project, circuit and current
        // compDesignation; a null result leaves everything as written above.
        FTComponent._c137_ parsed = FTComponent._c137_._f2a81_(textBoxDesignation.Text, prj, circ, compDesignation, false);
        if (parsed != null) {
          // A non-null result replaces compDesignation. Each inherit box stays checked only if it
          // was checked and its box already equals the parsed part; unchecking fires
          // checkBoxInherit_CheckedChanged, which reloads from the new compDesignation.
          compDesignation = parsed;
          if (textBoxInstallation.Text != parsed._f668_ || !checkBoxInheritInstallation.Checked) checkBoxInheritInstallation.Checked = false;
          else checkBoxInheritInstallation.Checked = true;
          if (textBoxCircuit.Text != parsed._f66a_ || !checkBoxInheritCircuit.Checked) checkBoxInheritCircuit.Checked = false;
          else checkBoxInheritCircuit.Checked = true;
          if (textBoxLocation.Text != parsed._f669_ || !checkBoxInheritLocation.Checked) checkBoxInheritLocation.Checked = false;
          else checkBoxInheritLocation.Checked = true;
          textBoxInstallation.Text = parsed._f668_;
          textBoxCircuit.Text = parsed._f66a_;
          if (comboBoxConvention.SelectedIndex > 0) textBoxDesignation.Text = parsed._f2a7a_;
          textBoxLocation.Text = parsed._f669_;
        }
      }
      else {
        checkBoxInheritInstallation.Checked = true;
        checkBoxInheritCircuit.Checked = true;
        checkBoxInheritLocation.Checked = true;
      }
      // The refresh runs before UpdateControlStates; inherited values copied in by the latter
      // raise TextChanged and refresh again.
      lastSystemIndex = comboBoxConvention.SelectedIndex;
      RefreshDesignation();
      UpdateControlStates();
    }

    /// <summary>
    /// UpdateControlStates enables or disables the prefix and postfix boxes first, then the refresh
    /// passes either their text or the "\0" markers.
    /// </summary>
    private void checkBoxInheritPrefixPostfix_CheckedChanged(object sender, EventArgs e) {
      UpdateControlStates();
      RefreshDesignation();
    }
  }
}
