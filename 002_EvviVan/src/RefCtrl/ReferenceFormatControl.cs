/*
 * A WinForms user control for editing a label format of up to six bracketed fields, each made of
 * prefix text, a placeholder token chosen in a combo box, and suffix text. _f3ad2_ splits a format
 * string into the six prefix/combo/suffix rows with two regular expressions. _f3add_ rebuilds the
 * string from those rows. UpdatePreview passes the rebuilt string and the default_ values to
 * FTCircuit._f2421_ and shows the result. SetDefaults replaces some default_ values and refreshes
 * the preview, and edits in the first four rows refresh it too.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using System.Text.RegularExpressions;

namespace RefCtrl
{
public class _c22c_ : UserControl
{
  /// <summary>
  /// Pairs a translated display text with the raw token written into the format; ToString returns
  /// the text so the combo boxes show it.
  /// </summary>
  private class FormatItem
  {
    public string text;
    public string var;
    public FormatItem(string t, string v) { text = SharedResources.TransProg(t); var = v; }
    public override string ToString()
    {
      return text;
    }
  };

  public _c22c_()
  {
    InitializeComponent();
    // Item 0 is the blank entry with an empty token; _f3add_ leaves out any row whose combo box
    // shows this entry.
    FormatItem[] items = new FormatItem[]
					{
						new FormatItem(  "","" ),
						new FormatItem(  "~TitleIdentification", "%ID%" ),
						new FormatItem(  "~TitlePage", "%PG%"   ),
						new FormatItem(  "~PageNumber", "%PN%"   ),
						new FormatItem(  "~TitlePageColumn", "%CL%"  ),
						new FormatItem(  "~TitlePageRow", "%RW%"  ),
            new FormatItem(  "~LabelTargetObject", "%TO%"  ),
            new FormatItem(  "~LabelTargetConnector","%TC%"   ),
					};

    // All six combo boxes share these same item instances, so GetFormatItem compares tokens rather
    // than relying on per-box objects.
    this.ff_EquipTitleFormat.Items.AddRange(items);
    this.ff_DevTypeTitleFormat.Items.AddRange(items);
    this.ff_ShpNoTitleFormat.Items.AddRange(items);

    this.ff_DevNameTitleFormat.Items.AddRange(items);
    this.ff_CabNoTitleFormat.Items.AddRange(items);
    this.ff_NameTitleFormat.Items.AddRange(items);
    // The reset button stays hidden until a host sets _fcf2_.
    this.ff_ResetButton.Visible = false;

  }

  /// <summary>
  /// Write-only; true shows the reset button, which reloads the FTConst format.
  /// </summary>
  public bool _fcf2_
  {
    set { ff_ResetButton.Visible = value; }
  }

  /// <summary>
  /// A null argument keeps the current default, so callers can change only some values; the preview
  /// is then rebuilt with the result.
  /// </summary>
  public void SetDefaults(string formatPageNdx, string compPrefix, string offsetPageNdx, string formatSeparator)
  {
    if (formatPageNdx != null) default_FormatPageNdx = formatPageNdx;
    if (compPrefix != null) default_CompPrefix = compPrefix;
    if (offsetPageNdx != null) default_OffsetPageNdx = offsetPageNdx;
    if (formatSeparator != null) default_FormatSeparator = formatSeparator;

    UpdatePreview();
  }

   /// <summary>
   /// Returns the first item whose token equals var, or null when none matches; an empty var
   /// returns the blank item.
   /// </summary>
   FormatItem GetFormatItem(ComboBox comboBox, string var)
  {
    foreach (FormatItem entry in comboBox.Items)
      if (entry.var == var) return entry;
    return null;
  }

 /// <summary>
 /// If the inner regex did not match, every group value is empty, so the row gets empty texts and
 /// the blank item.
 /// </summary>
 void ApplyMatch(TextBox pre, ComboBox comboBox, TextBox post, Match match)
  {
    pre.Text = match.Groups["pre"].Value;
    comboBox.SelectedItem = GetFormatItem( comboBox, match.Groups["id"].Value);
    post.Text = match.Groups["post"].Value;    
  }

  void _f3ad2_( 
  string formatDesignation, // format string for initialising the form
  bool suppressInherited,   // flag indicating NOT to inherit data
  TextBox pre1, ComboBox combo1, TextBox post1, 
  TextBox pre2, ComboBox combo2, TextBox post2, 
  TextBox pre3, ComboBox combo3, TextBox post3, 
  TextBox pre4, ComboBox combo4, TextBox post4,
  TextBox pre5, ComboBox combo5, TextBox post5, 
  TextBox pre6, ComboBox combo6, TextBox post6
  )
  {

    // With a null format the rows keep their contents and only the checkbox is updated.
    if (formatDesignation != null)
    {
      // All six slots are cleared and set back to the blank item before parsing.
      pre1.Text = pre2.Text =  pre3.Text = pre4.Text  = pre5.Text = pre6.Text = "";
      post1.Text = post2.Text = post3.Text = post4.Text = post5.Text = post6.Text = "";

      combo1.SelectedIndex =
      combo2.SelectedIndex =
      combo3.SelectedIndex =
      combo4.SelectedIndex =
      combo5.SelectedIndex =
      combo6.SelectedIndex = 0;

      // Slots fill in the order the bracketed fields appear; any field after the sixth is ignored.
      int count = 0;
      // The outer pattern takes each bracket pair that holds no other bracket, e.g.
      // "[A%ID%-][%PG%]" gives "[A%ID%-]" and "[%PG%]"; match_str then splits "[A%ID%-]" into pre
      // "A", id "%ID%" and post "-".
      foreach (Match match in Regex.Matches(formatDesignation, @"\[[^\[\]]*?\]"))
      {
        Match fieldMatch = Regex.Match(match.Value, match_str); 

        count += 1;
        if (count == 1)
        {
          ApplyMatch(pre1, combo1, post1, fieldMatch);
        }
        else if (count == 2)
        {
          ApplyMatch(pre2, combo2, post2, fieldMatch);
        }
        else if (count == 3)
        {
          ApplyMatch(pre3, combo3, post3, fieldMatch); 
        }
        else if (count == 4)
        {
          ApplyMatch(pre4, combo4, post4, fieldMatch);
        }
        else if (count == 5)
        {
          ApplyMatch(pre5, combo5, post5, fieldMatch);
        }
        else if (count == 6)
        {
          ApplyMatch(pre6, combo6, post6, fieldMatch);
        }

      }
    }

    ff_SuppressInherited.Checked = suppressInherited;
    // The checkbox is hidden whenever SharedResources._f2517_ returns false for this value.
    if (!SharedResources._f2517_(SharedResources._f2511_._c137_)) ff_SuppressInherited.Visible = false;
  }

  /// <summary>
  /// Rows are mapped in the order equipment, device type, ShpNo, device name, CabNo, name; a null
  /// format does nothing, not even set the checkbox.
  /// </summary>
  public void _f3ad2_( string formatDesignation, bool suppressInherited )
  {
    if (formatDesignation != null) _f3ad2_( formatDesignation, suppressInherited,
    ff_FormatEquipTitle, ff_EquipTitleFormat, ff_EquipOffsetPageNdx,
    ff_FormatDevType, ff_DevTypeTitleFormat, ff_DevTypeOffsetPageNdx,
    ff_FormatShpNo, ff_ShpNoTitleFormat, ff_ShpNoOffsetPageNdx,
    ff_FormatDevName, ff_DevNameTitleFormat, ff_DevNameOffsetPageNdx,
    ff_FormatCabNo, ff_CabNoTitleFormat, ff_CabNoOffsetPageNdx,
    ff_FormatName, ff_NameTitleFormat, ff_NameOffsetPageNdx
    );
  }

  /// <summary>
  /// Brackets in user text become parentheses so they cannot open or close a field that the parser
  /// would later split on; any exception gives an empty string.
  /// </summary>
  static string SanitizeText(TextBox textBox)
{
   try
	  {
	        return textBox.Text.Replace('[','(').Replace(']',')');
	  }
	  catch
	  {
	  }

	  return "";
}



 /// <summary>
 /// Each row whose combo box is not blank adds "[" + prefix + token + suffix + "]", e.g. "A", %ID%,
 /// "-" gives "[A%ID%-]". Because blank rows are skipped, parsing the result packs fields into the
 /// first rows: a format with only the third row set reloads into row one.
 /// </summary>
 public string _f3add_()
 {
   string format = "";
   if (ff_EquipTitleFormat.Text.Length > 0) format += "[" + SanitizeText(ff_FormatEquipTitle) + 
     ((FormatItem)ff_EquipTitleFormat.SelectedItem).var + SanitizeText(ff_EquipOffsetPageNdx) + "]";
   if (ff_DevTypeTitleFormat.Text.Length > 0)  format += "[" + SanitizeText(ff_FormatDevType) + 
     ((FormatItem)ff_DevTypeTitleFormat.SelectedItem).var + SanitizeText(ff_DevTypeOffsetPageNdx) + "]";
   if (ff_ShpNoTitleFormat.Text.Length > 0) format += "[" + SanitizeText(ff_FormatShpNo) + 
     ((FormatItem)ff_ShpNoTitleFormat.SelectedItem).var + SanitizeText(ff_ShpNoOffsetPageNdx) + "]";
   if (ff_DevNameTitleFormat.Text.Length > 0) format += "[" + SanitizeText(ff_FormatDevName) + 
     ((FormatItem)ff_DevNameTitleFormat.SelectedItem).var + SanitizeText(ff_DevNameOffsetPageNdx) + "]";
   if (ff_CabNoTitleFormat.Text.Length > 0) format += "[" + SanitizeText(ff_FormatCabNo) + 
     ((FormatItem)ff_CabNoTitleFormat.SelectedItem).var + SanitizeText(ff_CabNoOffsetPageNdx) + "]";
   if (ff_NameTitleFormat.Text.Length > 0) format += "[" + SanitizeText(ff_FormatName) + 
     ((FormatItem)ff_NameTitleFormat.SelectedItem).var + SanitizeText(ff_NameOffsetPageNdx) + "]";
   return format;
  }

  public bool _f3ce2_()
  {
    return ff_SuppressInherited.Checked;
  }

  /// <summary>
  /// Recomputed on every call from the current rows; the result goes only into the read-only
  /// preview box.
  /// </summary>
  void  UpdatePreview()
  {
    string label = _f3add_();
    ff_Preview.Text = FTCircuit._f2421_(label,false,
    default_FormatPageNdx,default_CompPrefix,default_FormatOffsetPageNdx,default_OffsetPageNdx,
    default_FormatSeparator,default_SequencePrefix,default_DigitsArabicNumerals);
  }
  
  /// <summary>
  /// Uses the same parse path as hosts, so the rows and checkbox take the FTConst values.
  /// </summary>
  private void OnResetClick(object sender, EventArgs e)
  { 
    LoadFormat(FTConst._f2fb5_,FTConst._f2fb6_);
  }

  private void LoadFormat( string label, bool suppressInherited )
  {
    _f3ad2_( label, suppressInherited );
  }

  private void OnFormatSelectionChanged(object sender, EventArgs e)
  {
    UpdatePreview();
  }

  private void OnFormatTextChanged(object sender, EventArgs e)
  {
    UpdatePreview();
  }

  private void OnPreviewTextChanged(object sender, EventArgs e)
  {
    
  }

  private void OnExampleLabelClick(object sender, EventArgs e)
  {

  }

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

   /// <summary>
   /// Lays out the controls; only the first four rows have TextChanged or SelectedIndexChanged
   /// wired to UpdatePreview.
   /// </summary>
   void InitializeComponent()
	 {
	   this.ff_FormatEquipTitle = new System.Windows.Forms.TextBox();
	   this.ff_EquipTitleFormat = new System.Windows.Forms.ComboBox();
	   this.label1 = new System.Windows.Forms.Label();
	   this.ff_ShpNoOffsetPageNdx = new System.Windows.Forms.TextBox();
	   this.ff_EquipOffsetPageNdx = new System.Windows.Forms.TextBox();
	   this.ff_FormatShpNo = new System.Windows.Forms.TextBox();
	   this.ff_Preview = new System.Windows.Forms.TextBox();
	   this.ff_DevNameTitleFormat = new System.Windows.Forms.ComboBox();
	   this.ff_DevTypeTitleFormat = new System.Windows.Forms.ComboBox();
	   this.ff_ShpNoTitleFormat = new System.Windows.Forms.ComboBox();
	   this.ff_ResetButton = new System.Windows.Forms.Button();
	   this.ff_FormatDevName = new System.Windows.Forms.TextBox();
	   this.ff_FormatDevType = new System.Windows.Forms.TextBox();
	   this.ff_DevTypeOffsetPageNdx = new System.Windows.Forms.TextBox();
	   this.ff_DevNameOffsetPageNdx = new System.Windows.Forms.TextBox();
	   this.ff_CabNoTitleFormat = new System.Windows.Forms.ComboBox();
	   this.ff_FormatCabNo = new System.Windows.Forms.TextBox();
	   this.ff_CabNoOffsetPageNdx = new System.Windows.Forms.TextBox();
	   this.ff_NameTitleFormat = new System.Windows.Forms.ComboBox();
	   this.ff_FormatName = new System.Windows.Forms.TextBox();
	   this.ff_NameOffsetPageNdx = new System.Windows.Forms.TextBox();
	   this.label2 = new System.Windows.Forms.Label();
	   this.ff_SuppressInherited = new System.Windows.Forms.CheckBox();
	   this.SuspendLayout();
	   // 
	   // ff_FormatEquipTitle
	   // 
	   this.ff_FormatEquipTitle.Location = new System.Drawing.Point(6, 5);
	   this.ff_FormatEquipTitle.Name = "ff_FormatEquipTitle";
	   this.ff_FormatEquipTitle.Size = new System.Drawing.Size(37, 20);
	   this.ff_FormatEquipTitle.TabIndex = 27;
	   this.ff_FormatEquipTitle.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_EquipTitleFormat
	   // 
	   this.ff_EquipTitleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	   this.ff_EquipTitleFormat.FormattingEnabled = true;
	   this.ff_EquipTitleFormat.Location = new System.Drawing.Point(49, 5);
	   this.ff_EquipTitleFormat.Name = "ff_EquipTitleFormat";
	   this.ff_EquipTitleFormat.Size = new System.Drawing.Size(200, 21);
	   this.ff_EquipTitleFormat.TabIndex = 28;
	   this.ff_EquipTitleFormat.SelectedIndexChanged += new System.EventHandler(this.OnFormatSelectionChanged);
	   // 
	   // label1
	   // 
	   this.label1.AutoSize = true;
	   this.label1.Location = new System.Drawing.Point(6, 195);
	   this.label1.Name = "label1";
	   this.label1.Size = new System.Drawing.Size(80, 13);
	   this.label1.TabIndex = 41;
	   this.label1.Text = "~LabelExample";
	   this.label1.Click += new System.EventHandler(this.OnExampleLabelClick);
	   // 
	   // ff_ShpNoOffsetPageNdx
	   // 
	   this.ff_ShpNoOffsetPageNdx.Location = new System.Drawing.Point(255, 59);
	   this.ff_ShpNoOffsetPageNdx.Name = "ff_ShpNoOffsetPageNdx";
	   this.ff_ShpNoOffsetPageNdx.Size = new System.Drawing.Size(37, 20);
	   this.ff_ShpNoOffsetPageNdx.TabIndex = 35;
	   this.ff_ShpNoOffsetPageNdx.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_EquipOffsetPageNdx
	   // 
	   this.ff_EquipOffsetPageNdx.Location = new System.Drawing.Point(255, 5);
	   this.ff_EquipOffsetPageNdx.Name = "ff_EquipOffsetPageNdx";
	   this.ff_EquipOffsetPageNdx.Size = new System.Drawing.Size(37, 20);
	   this.ff_EquipOffsetPageNdx.TabIndex = 29;
	   this.ff_EquipOffsetPageNdx.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_FormatShpNo
	   // 
	   this.ff_FormatShpNo.Location = new System.Drawing.Point(6, 59);
	   this.ff_FormatShpNo.Name = "ff_FormatShpNo";
	   this.ff_FormatShpNo.Size = new System.Drawing.Size(37, 20);
	   this.ff_FormatShpNo.TabIndex = 33;
	   this.ff_FormatShpNo.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_Preview
	   // 
	   this.ff_Preview.Location = new System.Drawing.Point(86, 192);
	   this.ff_Preview.Name = "ff_Preview";
	   this.ff_Preview.ReadOnly = true;
	   this.ff_Preview.Size = new System.Drawing.Size(101, 20);
	   this.ff_Preview.TabIndex = 39;
	   this.ff_Preview.TextChanged += new System.EventHandler(this.OnPreviewTextChanged);
	   // 
	   // ff_DevNameTitleFormat
	   // 
	   this.ff_DevNameTitleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	   this.ff_DevNameTitleFormat.FormattingEnabled = true;
	   this.ff_DevNameTitleFormat.Location = new System.Drawing.Point(49, 86);
	   this.ff_DevNameTitleFormat.Name = "ff_DevNameTitleFormat";
	   this.ff_DevNameTitleFormat.Size = new System.Drawing.Size(200, 21);
	   this.ff_DevNameTitleFormat.TabIndex = 37;
	   this.ff_DevNameTitleFormat.SelectedIndexChanged += new System.EventHandler(this.OnFormatSelectionChanged);
	   // 
	   // ff_DevTypeTitleFormat
	   // 
	   this.ff_DevTypeTitleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	   this.ff_DevTypeTitleFormat.FormattingEnabled = true;
	   this.ff_DevTypeTitleFormat.Location = new System.Drawing.Point(49, 32);
	   this.ff_DevTypeTitleFormat.Name = "ff_DevTypeTitleFormat";
	   this.ff_DevTypeTitleFormat.Size = new System.Drawing.Size(200, 21);
	   this.ff_DevTypeTitleFormat.TabIndex = 31;
	   this.ff_DevTypeTitleFormat.SelectedIndexChanged += new System.EventHandler(this.OnFormatSelectionChanged);
	   // 
	   // ff_ShpNoTitleFormat
	   // 
	   this.ff_ShpNoTitleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	   this.ff_ShpNoTitleFormat.FormattingEnabled = true;
	   this.ff_ShpNoTitleFormat.Location = new System.Drawing.Point(49, 59);
	   this.ff_ShpNoTitleFormat.Name = "ff_ShpNoTitleFormat";
	   this.ff_ShpNoTitleFormat.Size = new System.Drawing.Size(200, 21);
	   this.ff_ShpNoTitleFormat.TabIndex = 34;
	   this.ff_ShpNoTitleFormat.SelectedIndexChanged += new System.EventHandler(this.OnFormatSelectionChanged);
	   // 
	   // ff_ResetButton
	   // 
	   this.ff_ResetButton.Location = new System.Drawing.Point(193, 190);
	   this.ff_ResetButton.Name = "ff_ResetButton";
	   this.ff_ResetButton.Size = new System.Drawing.Size(111, 23);
	   this.ff_ResetButton.TabIndex = 40;
	   this.ff_ResetButton.Text = "~ButtonReset";
	   this.ff_ResetButton.UseVisualStyleBackColor = true;
	   this.ff_ResetButton.Click += new System.EventHandler(this.OnResetClick);
	   // 
	   // ff_FormatDevName
	   // 
	   this.ff_FormatDevName.Location = new System.Drawing.Point(6, 86);
	   this.ff_FormatDevName.Name = "ff_FormatDevName";
	   this.ff_FormatDevName.Size = new System.Drawing.Size(37, 20);
	   this.ff_FormatDevName.TabIndex = 36;
	   this.ff_FormatDevName.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_FormatDevType
	   // 
	   this.ff_FormatDevType.Location = new System.Drawing.Point(6, 32);
	   this.ff_FormatDevType.Name = "ff_FormatDevType";
	   this.ff_FormatDevType.Size = new System.Drawing.Size(37, 20);
	   this.ff_FormatDevType.TabIndex = 30;
	   this.ff_FormatDevType.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_DevTypeOffsetPageNdx
	   // 
	   this.ff_DevTypeOffsetPageNdx.Location = new System.Drawing.Point(255, 32);
	   this.ff_DevTypeOffsetPageNdx.Name = "ff_DevTypeOffsetPageNdx";
	   this.ff_DevTypeOffsetPageNdx.Size = new System.Drawing.Size(37, 20);
	   this.ff_DevTypeOffsetPageNdx.TabIndex = 32;
	   this.ff_DevTypeOffsetPageNdx.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_DevNameOffsetPageNdx
	   // 
	   this.ff_DevNameOffsetPageNdx.Location = new System.Drawing.Point(255, 86);
	   this.ff_DevNameOffsetPageNdx.Name = "ff_DevNameOffsetPageNdx";
	   this.ff_DevNameOffsetPageNdx.Size = new System.Drawing.Size(37, 20);
	   this.ff_DevNameOffsetPageNdx.TabIndex = 38;
	   this.ff_DevNameOffsetPageNdx.TextChanged += new System.EventHandler(this.OnFormatTextChanged);
	   // 
	   // ff_CabNoTitleFormat
	   // 
	   this.ff_CabNoTitleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	   this.ff_CabNoTitleFormat.FormattingEnabled = true;
	   this.ff_CabNoTitleFormat.Location = new System.Drawing.Point(49, 113);
	   this.ff_CabNoTitleFormat.Name = "ff_CabNoTitleFormat";
	   this.ff_CabNoTitleFormat.Size = new System.Drawing.Size(200, 21);
	   this.ff_CabNoTitleFormat.TabIndex = 43;
	   // 
	   // ff_FormatCabNo
	   // 
	   this.ff_FormatCabNo.Location = new System.Drawing.Point(6, 113);
	   this.ff_FormatCabNo.Name = "ff_FormatCabNo";
	   this.ff_FormatCabNo.Size = new System.Drawing.Size(37, 20);
	   this.ff_FormatCabNo.TabIndex = 42;
	   // 
	   // ff_CabNoOffsetPageNdx
	   // 
	   this.ff_CabNoOffsetPageNdx.Location = new System.Drawing.Point(255, 113);
	   this.ff_CabNoOffsetPageNdx.Name = "ff_CabNoOffsetPageNdx";
	   this.ff_CabNoOffsetPageNdx.Size = new System.Drawing.Size(37, 20);
	   this.ff_CabNoOffsetPageNdx.TabIndex = 44;
	   // 
	   // ff_NameTitleFormat
	   // 
	   this.ff_NameTitleFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	   this.ff_NameTitleFormat.FormattingEnabled = true;
	   this.ff_NameTitleFormat.Location = new System.Drawing.Point(49, 140);
	   this.ff_NameTitleFormat.Name = "ff_NameTitleFormat";
	   this.ff_NameTitleFormat.Size = new System.Drawing.Size(200, 21);
	   this.ff_NameTitleFormat.TabIndex = 46;
	   // 
	   // ff_FormatName
	   // 
	   this.ff_FormatName.Location = new System.Drawing.Point(6, 140);
	   this.ff_FormatName.Name = "ff_FormatName";
	   this.ff_FormatName.Size = new System.Drawing.Size(37, 20);
	   this.ff_FormatName.TabIndex = 45;
	   // 
	   // ff_NameOffsetPageNdx
	   // 
	   this.ff_NameOffsetPageNdx.Location = new System.Drawing.Point(255, 140);
	   this.ff_NameOffsetPageNdx.Name = "ff_NameOffsetPageNdx";
	   this.ff_NameOffsetPageNdx.Size = new System.Drawing.Size(37, 20);
	   this.ff_NameOffsetPageNdx.TabIndex = 47;
	   // 
	   // label2
	   // 
	   this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	   this.label2.Location = new System.Drawing.Point(6, 216);
	   this.label2.Name = "label2";
	   this.label2.Size = new System.Drawing.Size(298, 47);
	   this.label2.TabIndex = 0;
	   this.label2.Text = "~NoteHowToInsertNewLine";
	   // 
	   // ff_SuppressInherited
	   // 
	   this.ff_SuppressInherited.AutoSize = true;
	   this.ff_SuppressInherited.Location = new System.Drawing.Point(9, 169);
	   this.ff_SuppressInherited.Name = "ff_SuppressInherited";
	   this.ff_SuppressInherited.Size = new System.Drawing.Size(172, 17);
	   this.ff_SuppressInherited.TabIndex = 48;
	   this.ff_SuppressInherited.Text = "~OptionSuppressInheritedData";
	   this.ff_SuppressInherited.UseVisualStyleBackColor = true;
	   // 
	   // ReferenceFormatControl
	   // 
	   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	   this.Controls.Add(this.ff_SuppressInherited);
	   this.Controls.Add(this.label2);
	   this.Controls.Add(this.ff_NameTitleFormat);
	   this.Controls.Add(this.ff_FormatName);
	   this.Controls.Add(this.ff_NameOffsetPageNdx);
	   this.Controls.Add(this.ff_CabNoTitleFormat);
	   this.Controls.Add(this.ff_FormatCabNo);
	   this.Controls.Add(this.ff_CabNoOffsetPageNdx);
	   this.Controls.Add(this.ff_FormatEquipTitle);
	   this.Controls.Add(this.ff_EquipTitleFormat);
	   this.Controls.Add(this.label1);
	   this.Controls.Add(this.ff_ShpNoOffsetPageNdx);
	   this.Controls.Add(this.ff_EquipOffsetPageNdx);
	   this.Controls.Add(this.ff_FormatShpNo);
	   this.Controls.Add(this.ff_Preview);
	   this.Controls.Add(this.ff_DevNameTitleFormat);
	   this.Controls.Add(this.ff_DevTypeTitleFormat);
	   this.Controls.Add(this.ff_ShpNoTitleFormat);
	   this.Controls.Add(this.ff_ResetButton);
	   this.Controls.Add(this.ff_FormatDevName);
	   this.Controls.Add(this.ff_FormatDevType);
	   this.Controls.Add(this.ff_DevTypeOffsetPageNdx);
	   this.Controls.Add(this.ff_DevNameOffsetPageNdx);
	   this.Name = "ReferenceFormatControl";
	   this.Size = new System.Drawing.Size(310, 266);
	   this.ResumeLayout(false);
	   this.PerformLayout();
	}

  /// <summary>
  /// Prefix and suffix may hold no brackets; the token is two characters between percent signs,
  /// matching the four-character tokens in the item list.
  /// </summary>
  internal const string match_str = @"\[(?<pre>[^\[\]]*?)(?<id>%..%)(?<post>[^\[\]]*?)\]";
  private System.ComponentModel.IContainer components;
  private TextBox ff_FormatEquipTitle;
  private ComboBox ff_EquipTitleFormat;
  private Label label1;
  private TextBox ff_ShpNoOffsetPageNdx;
  private TextBox ff_EquipOffsetPageNdx;
  private TextBox ff_FormatShpNo;
  private TextBox ff_Preview;
  private ComboBox ff_DevNameTitleFormat;
  private ComboBox ff_DevTypeTitleFormat;
  private ComboBox ff_ShpNoTitleFormat;
  private Button ff_ResetButton;
  private TextBox ff_FormatDevName;
  private TextBox ff_FormatDevType;
  private TextBox ff_DevTypeOffsetPageNdx;
  private TextBox ff_DevNameOffsetPageNdx;
  private ComboBox ff_CabNoTitleFormat;
  private TextBox ff_FormatCabNo;
  private TextBox ff_CabNoOffsetPageNdx;
  private ComboBox ff_NameTitleFormat;
  private TextBox ff_FormatName;
  private TextBox ff_NameOffsetPageNdx;
  private Label label2;
  private CheckBox ff_SuppressInherited;
  /// <summary>
  /// These values feed only the preview; SetDefaults can replace four of them, while the
  /// FormatOffsetPageNdx, SequencePrefix and DigitsArabicNumerals values are set only here.
  /// </summary>
  private string default_FormatPageNdx = "K2";
  private string default_CompPrefix = "P1";
  private string default_FormatOffsetPageNdx = "1";
  private string default_OffsetPageNdx = "3";
  private string default_FormatSeparator = "C";
  private string default_SequencePrefix = "K4";
  private string default_DigitsArabicNumerals = "5";
}
}
