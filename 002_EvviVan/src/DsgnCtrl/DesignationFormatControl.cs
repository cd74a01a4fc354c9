/*
 * Provides a WinForms control that edits three designation format strings (fluidic, electric,
 * user-defined), each as up to four rows of prefix box, placeholder combo box and suffix box, plus
 * check boxes for automatic designation. The host loads values through _f3ad6_, which splits each
 * string into bracketed segments and fills the rows. It reads the strings back through _f3ade_,
 * _f3adf_ and _f3ae0_, which rebuild the segments from the rows. Any affix edit, placeholder
 * change or tab switch rebuilds the selected tab's string and shows it, filled with the example
 * values from _f3ad0_, in the read-only example box.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

#endregion

namespace DsgnCtrl
{
	/// <summary>
	/// Control for editing the frame designation formats.
	/// </summary>
	public class _c212_ : UserControl
	{
		#region formats

		/// <summary>
		/// Parses one bracketed segment: pre is the text before the first placeholder, id is a
		/// placeholder of exactly two characters between percent signs, and post is the rest;
		/// neither affix may contain brackets. For example, "[-%LC%.]" gives pre "-", id "%LC%" and
		/// post ".".
		/// </summary>
		internal const string match_str = @"\[(?<pre>[^\[\]]*?)(?<id>%..%)(?<post>[^\[\]]*?)\]";

		/// <summary>
		/// Combo entry that pairs the caption shown in the list (via ToString) with the placeholder
		/// string written into the format.
		/// </summary>
		class FormatItem
		{
			public string text;
			public string var;
			/// <summary>
			/// Only the caption goes through TransProg; var stays unchanged because
			/// BuildFormatString writes it and GetFormatItem compares against it.
			/// </summary>
			public FormatItem(string t, string v) { text = GalriVia.SharedResources.TransProg(t); var = v; }
			public override string ToString() { return text; }
		}

		#endregion

		#region fields

		private IContainer components = null;
		private TabControl tabControl;
		private TabPage tabFluidics;
		private TabPage tabElectric;
		private TabPage tabUserDefined;
		private Button resetButton;
		private TextBox exampleTextBox;
		private TextBox fluidicPre1;
		private ComboBox fluidicFormat1;
		private TextBox fluidicPost1;
		private TextBox fluidicPre2;
		private ComboBox fluidicFormat2;
		private TextBox fluidicPost2;
		private TextBox fluidicPre3;
		private ComboBox fluidicFormat3;
		private TextBox fluidicPost3;
		private TextBox fluidicPre4;
		private ComboBox fluidicFormat4;
		private TextBox fluidicPost4;
		private TextBox electricPre1;
		private ComboBox electricFormat1;
		private TextBox electricPost1;
		private TextBox electricPre2;
		private ComboBox electricFormat2;
		private TextBox electricPost2;
		private TextBox electricPre3;
		private ComboBox electricFormat3;
		private TextBox electricPost3;
		private TextBox electricPre4;
		private ComboBox electricFormat4;
		private TextBox electricPost4;
		private TextBox userPre1;
		private ComboBox userFormat1;
		private TextBox userPost1;
		private TextBox userPre2;
		private ComboBox userFormat2;
		private TextBox userPost2;
		private TextBox userPre3;
		private ComboBox userFormat3;
		private TextBox userPost3;
		private TextBox userPre4;
		private ComboBox userFormat4;
		private TextBox userPost4;
		private CheckBox fluidicAutoCheckBox;
		private CheckBox electricAutoCheckBox;
		private CheckBox userAutoCheckBox;
		private Label label1;
		private CheckBox freeInputAutoCheckBox;

		#endregion

		#region setting of DesignationFormat

		public _c212_()
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			// Fill the format selection lists
			FormatItem[] a = new FormatItem[] { new FormatItem("", ""), new FormatItem("~TitleInstallation", "%IN%"), new FormatItem("~TitleLocation", "%LC%"), new FormatItem("~TitleComponent", "%CM%"), new FormatItem("~TitleCircuit", "%CT%"), new FormatItem("~TitleConnector", "%CN%") };
			// All twelve combo boxes share these same item instances. Index 0 is the empty item:
			// clearing selects it with SelectedIndex = 0, and BuildFormatString skips it because
			// its caption is empty.
			this.fluidicFormat1.Items.AddRange(a);
			this.fluidicFormat2.Items.AddRange(a);
			this.fluidicFormat3.Items.AddRange(a);
			this.fluidicFormat4.Items.AddRange(a);
			this.electricFormat1.Items.AddRange(a);
			this.electricFormat2.Items.AddRange(a);
			this.electricFormat3.Items.AddRange(a);
			this.electricFormat4.Items.AddRange(a);
			this.userFormat1.Items.AddRange(a);
			this.userFormat2.Items.AddRange(a);
			this.userFormat3.Items.AddRange(a);
			this.userFormat4.Items.AddRange(a);
			// The reset button is hidden until the host sets _fcf2_.
			this.resetButton.Visible = false;
		}

		/// <summary>
		/// Example values used only for the preview; they keep these defaults until _f3ad0_
		/// replaces them.
		/// </summary>
		string _user_format_prefix_in = "1";
		string _user_format_prefix_lc = "2";
		string _user_format_id_cn = "K3";
		string _user_format_prefix_cm = "2";
		string _user_format_prefix_cn = "4";
		/// <summary>
		/// A null argument keeps the current example value, so a caller can change only some of
		/// them; the preview is recomputed at once.
		/// </summary>
		public void _f3ad0_(string user_format_prefix_in_def, string user_format_prefix_lc_def, string user_format_id_cn_def, string user_format_prefix_cm_def, string cn_id)
		{
			if (user_format_prefix_in_def != null) _user_format_prefix_in = user_format_prefix_in_def;
			if (user_format_prefix_lc_def != null) _user_format_prefix_lc = user_format_prefix_lc_def;
			if (user_format_id_cn_def != null) _user_format_id_cn = user_format_id_cn_def;
			if (user_format_prefix_cm_def != null) _user_format_prefix_cm = user_format_prefix_cm_def;
			if (cn_id != null) _user_format_prefix_cn = cn_id;
			set_example();
		}

		FormatItem GetFormatItem(ComboBox cb, string var)
		{
			// Returns null for a placeholder not in the list; the combo then has no selection and
			// empty text, so BuildFormatString drops that row.
			foreach (FormatItem x in cb.Items) if (x.var == var) return x;
			return null;
		}

		/// <summary>
		/// If the segment held no placeholder, m failed and every group value is empty, so the row
		/// ends up with empty affixes and the empty item.
		/// </summary>
		void SetFormatPart(TextBox pre, ComboBox cb, TextBox post, Match m)
		{
			pre.Text = m.Groups["pre"].Value;
			cb.SelectedItem = GetFormatItem(cb, m.Groups["id"].Value);
			post.Text = m.Groups["post"].Value;
		}
		public void ApplyFormatString(string format_designation, TextBox pre1, ComboBox cb1, TextBox post1, TextBox pre2, ComboBox cb2, TextBox post2, TextBox pre3, ComboBox cb3, TextBox post3, TextBox pre4, ComboBox cb4, TextBox post4)
		{
			// Note that format_designation is allowed to be NULL
			// In that case, not (!) all text boxes must be cleared
			if (format_designation != null)
			{
				pre1.Text = pre2.Text = pre3.Text = pre4.Text = "";
				post1.Text = post2.Text = post3.Text = post4.Text = "";
				cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;
				// All rows were cleared above so that rows without a segment don't keep old
				// values. Each innermost [...] segment fills the next row in order, text outside
				// brackets is ignored, and a fifth or later segment is counted but dropped.
				// Example: "[%IN%][-%LC%]" sets row 1 to %IN%, and row 2 to prefix "-" with %LC%.
				int n = 0;
				foreach (Match m in Regex.Matches(format_designation, @"\[[^\[\]]*?\]")) {
					Match m2 = Regex.Match(m.Value, _c212_.match_str);
					n += 1;
					if      (n == 1) { SetFormatPart(pre1, cb1, post1, m2); }
					else if (n == 2) { SetFormatPart(pre2, cb2, post2, m2); }
					else if (n == 3) { SetFormatPart(pre3, cb3, post3, m2); }
					else if (n == 4) { SetFormatPart(pre4, cb4, post4, m2); }
				}
			}
		}

		void SetFluidicFormat(string format_fluidic)
		{
			// A null string leaves this tab's rows as they are.
			if (format_fluidic != null) ApplyFormatString(format_fluidic, fluidicPre1, fluidicFormat1, fluidicPost1, fluidicPre2, fluidicFormat2, fluidicPost2, fluidicPre3, fluidicFormat3, fluidicPost3, fluidicPre4, fluidicFormat4, fluidicPost4);
		}
		void SetElectricFormat(string format_electric)
		{
			if (format_electric != null) ApplyFormatString(format_electric, electricPre1, electricFormat1, electricPost1, electricPre2, electricFormat2, electricPost2, electricPre3, electricFormat3, electricPost3, electricPre4, electricFormat4, electricPost4);
		}
		void SetUserDefinedFormat(string format_designation_user_defined)
		{
			if (format_designation_user_defined != null) ApplyFormatString(format_designation_user_defined, userPre1, userFormat1, userPost1, userPre2, userFormat2, userPost2, userPre3, userFormat3, userPost3, userPre4, userFormat4, userPost4);
		}

		/// <summary>
		/// A null format changes nothing. Otherwise each tab whose string is non-null is reloaded,
		/// and all four check boxes are set even when a tab's string is null. Every text change
		/// fires AffixChanged, so the preview is recomputed several times during loading.
		/// </summary>
		public void _f3ad6_(GalriVia.DesignationFormat format)
		{
			if (format != null)
			{
				SetFluidicFormat(format.fluidic);
				SetElectricFormat(format.electric);
				SetUserDefinedFormat(format._f262f_);
				fluidicAutoCheckBox.Checked = format._f11b1_;
				electricAutoCheckBox.Checked = format._f11b2_;
				userAutoCheckBox.Checked = format._f1255_;
				freeInputAutoCheckBox.Checked = format._f1256_;
			}
		}

		void ClearFormat(TextBox pre1, ComboBox cb1, TextBox post1, TextBox pre2, ComboBox cb2, TextBox post2, TextBox pre3, ComboBox cb3, TextBox post3, TextBox pre4, ComboBox cb4, TextBox post4)
		{
			pre1.Text = pre2.Text = pre3.Text = pre4.Text = "";
			post1.Text = post2.Text = post3.Text = post4.Text = "";
			cb1.SelectedIndex = cb2.SelectedIndex = cb3.SelectedIndex = cb4.SelectedIndex = 0;
		}
		/// <summary>
		/// Resets the rows on all three tabs; check boxes and example values stay as they are.
		/// </summary>
		public void ClearAll()
		{
			ClearFormat(fluidicPre1, fluidicFormat1, fluidicPost1, fluidicPre2, fluidicFormat2, fluidicPost2, fluidicPre3, fluidicFormat3, fluidicPost3, fluidicPre4, fluidicFormat4, fluidicPost4);
			ClearFormat(electricPre1, electricFormat1, electricPost1, electricPre2, electricFormat2, electricPost2, electricPre3, electricFormat3, electricPost3, electricPre4, electricFormat4, electricPost4);
			ClearFormat(userPre1, userFormat1, userPost1, userPre2, userFormat2, userPost2, userPre3, userFormat3, userPost3, userPre4, userFormat4, userPost4);
		}

		/// <summary>
		/// These properties read and write the check boxes directly, so they always match what the
		/// user sees.
		/// </summary>
		public bool _f3ad9_ { get { return fluidicAutoCheckBox.Checked; } set { fluidicAutoCheckBox.Checked = value; } }
		public bool _f3ada_ { get { return electricAutoCheckBox.Checked; } set { electricAutoCheckBox.Checked = value; } }
		public bool _f3adb_ { get { return userAutoCheckBox.Checked; } set { userAutoCheckBox.Checked = value; } }
		public bool _f3adc_ { get { return freeInputAutoCheckBox.Checked; } set { freeInputAutoCheckBox.Checked = value; } }

		/// <summary>
		/// A row contributes only when its combo shows a non-empty caption, so affixes typed into
		/// an empty row are lost. Segments are joined in row order with no separator, and the
		/// result is empty when no row is set. If rows 1 and 3 are set and row 2 is empty, the
		/// result has two segments, and reloading it puts row 3's segment into row 2.
		/// </summary>
		public string BuildFormatString(TextBox pre1, ComboBox cb1, TextBox post1, TextBox pre2, ComboBox cb2, TextBox post2, TextBox pre3, ComboBox cb3, TextBox post3, TextBox pre4, ComboBox cb4, TextBox post4)
		{
			string rc = "";
			if (cb1.Text.Length > 0) rc += "[" + pre1.Text + ((FormatItem)cb1.SelectedItem).var + post1.Text + "]";
			if (cb2.Text.Length > 0) rc += "[" + pre2.Text + ((FormatItem)cb2.SelectedItem).var + post2.Text + "]";
			if (cb3.Text.Length > 0) rc += "[" + pre3.Text + ((FormatItem)cb3.SelectedItem).var + post3.Text + "]";
			if (cb4.Text.Length > 0) rc += "[" + pre4.Text + ((FormatItem)cb4.SelectedItem).var + post4.Text + "]";
			return rc;
		}
		public string _f3ade_() { return BuildFormatString(fluidicPre1, fluidicFormat1, fluidicPost1, fluidicPre2, fluidicFormat2, fluidicPost2, fluidicPre3, fluidicFormat3, fluidicPost3, fluidicPre4, fluidicFormat4, fluidicPost4); }
		public string _f3adf_() { return BuildFormatString(electricPre1, electricFormat1, electricPost1, electricPre2, electricFormat2, electricPost2, electricPre3, electricFormat3, electricPost3, electricPre4, electricFormat4, electricPost4); }
		public string _f3ae0_() { return BuildFormatString(userPre1, userFormat1, userPost1, userPre2, userFormat2, userPost2, userPre3, userFormat3, userPost3, userPre4, userFormat4, userPost4); }

		string query_frame_format(string str)
		{
			// The preview fills the placeholders with the example values set through
			// _f3ad0_.
			str = GalriVia.FTComponent._c137_._f2a80_(str, _user_format_prefix_in, _user_format_prefix_lc, null, "\0", _user_format_id_cn, "\0", _user_format_prefix_cm, _user_format_prefix_cn);
			return str;
		}

		void set_example()
		{
			string str = string.Empty;
			// Only the selected tab is previewed; if no tab matches, an empty string is passed on.
			if (tabControl.SelectedTab == tabFluidics) str = _f3ade_();
			else if (tabControl.SelectedTab == tabElectric) str = _f3adf_();
			else if (tabControl.SelectedTab == tabUserDefined) str = _f3ae0_();
			this.exampleTextBox.Text = query_frame_format(str);
		}

		#endregion

		#region controls

		void ResetButton_Click(object sender, System.EventArgs e)			// [Reset]
		{
			// Only the selected tab's rows are reset to the FTConst values, but all four check
			// boxes are reset whatever tab is shown.
			if (tabControl.SelectedTab == tabFluidics) this.SetFluidicFormat(GalriVia.FTConst._f2fae_);
			else if (tabControl.SelectedTab == tabElectric) this.SetElectricFormat(GalriVia.FTConst._f2faf_);
			else if (tabControl.SelectedTab == tabUserDefined) this.SetUserDefinedFormat(GalriVia.FTConst._f2fb0_);
			fluidicAutoCheckBox.Checked = GalriVia.FTConst._f2fb1_;
			electricAutoCheckBox.Checked = GalriVia.FTConst._f2fb2_;
			userAutoCheckBox.Checked = GalriVia.FTConst._f2fb3_;
			freeInputAutoCheckBox.Checked = GalriVia.FTConst._f2fb4_;
		}

		/// <summary>
		/// These handlers run on every keystroke and selection change and rebuild the whole
		/// preview; the check boxes have no handler, so toggling them does not refresh it.
		/// </summary>
		private void FormatChanged(object sender, System.EventArgs e) { set_example(); }		// recalc example
		private void AffixChanged(object sender, System.EventArgs e) { set_example(); }
		private void TabChanged(object sender, System.EventArgs e) { set_example(); }

		/// <summary>
		/// Write-only; the constructor hides the button until a host sets this to true.
		/// </summary>
		public bool _fcf2_ { set { this.resetButton.Visible = value; } }                    // Show/Hide [Reset] button

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only when it exists; base.Dispose handles the
			// child controls.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every prefix and suffix box is wired to AffixChanged, every combo to FormatChanged, and
		/// the tab control to TabChanged. The combos use DropDownList, so only FormatItem entries
		/// can be selected, which keeps the cast in BuildFormatString valid.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new TabControl();
			this.tabFluidics = new TabPage();
			this.fluidicPost4 = new TextBox();
			this.fluidicPre4 = new TextBox();
			this.fluidicFormat4 = new ComboBox();
			this.fluidicPost3 = new TextBox();
			this.fluidicPre3 = new TextBox();
			this.fluidicFormat3 = new ComboBox();
			this.fluidicPost2 = new TextBox();
			this.fluidicPre2 = new TextBox();
			this.fluidicFormat2 = new ComboBox();
			this.fluidicPost1 = new TextBox();
			this.fluidicPre1 = new TextBox();
			this.fluidicFormat1 = new ComboBox();
			this.tabElectric = new TabPage();
			this.electricPost4 = new TextBox();
			this.electricPre4 = new TextBox();
			this.electricFormat4 = new ComboBox();
			this.electricPost3 = new TextBox();
			this.electricPre3 = new TextBox();
			this.electricFormat3 = new ComboBox();
			this.electricPost2 = new TextBox();
			this.electricPre2 = new TextBox();
			this.electricFormat2 = new ComboBox();
			this.electricPost1 = new TextBox();
			this.electricPre1 = new TextBox();
			this.electricFormat1 = new ComboBox();
			this.tabUserDefined = new TabPage();
			this.userPost4 = new TextBox();
			this.userPre4 = new TextBox();
			this.userFormat4 = new ComboBox();
			this.userPost3 = new TextBox();
			this.userPre3 = new TextBox();
			this.userFormat3 = new ComboBox();
			this.userPost2 = new TextBox();
			this.userPre2 = new TextBox();
			this.userFormat2 = new ComboBox();
			this.userPost1 = new TextBox();
			this.userPre1 = new TextBox();
			this.userFormat1 = new ComboBox();
			this.resetButton = new Button();
			this.exampleTextBox = new TextBox();
			this.fluidicAutoCheckBox = new CheckBox();
			this.electricAutoCheckBox = new CheckBox();
			this.userAutoCheckBox = new CheckBox();
			this.label1 = new Label();
			this.freeInputAutoCheckBox = new CheckBox();
			this.tabControl.SuspendLayout();
			this.tabFluidics.SuspendLayout();
			this.tabElectric.SuspendLayout();
			this.tabUserDefined.SuspendLayout();
			this.SuspendLayout();
			// tabControl
			this.tabControl.Controls.Add(this.tabFluidics);
			this.tabControl.Controls.Add(this.tabElectric);
			this.tabControl.Controls.Add(this.tabUserDefined);
			this.tabControl.Location = new Point(3, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(306, 167);
			this.tabControl.TabIndex = 4;
			this.tabControl.SelectedIndexChanged += new EventHandler(this.TabChanged);
			// tabFluidics
			this.tabFluidics.Controls.Add(this.fluidicAutoCheckBox);
			this.tabFluidics.Controls.Add(this.fluidicPost4);
			this.tabFluidics.Controls.Add(this.fluidicPre4);
			this.tabFluidics.Controls.Add(this.fluidicFormat4);
			this.tabFluidics.Controls.Add(this.fluidicPost3);
			this.tabFluidics.Controls.Add(this.fluidicPre3);
			this.tabFluidics.Controls.Add(this.fluidicFormat3);
			this.tabFluidics.Controls.Add(this.fluidicPost2);
			this.tabFluidics.Controls.Add(this.fluidicPre2);
			this.tabFluidics.Controls.Add(this.fluidicFormat2);
			this.tabFluidics.Controls.Add(this.fluidicPost1);
			this.tabFluidics.Controls.Add(this.fluidicPre1);
			this.tabFluidics.Controls.Add(this.fluidicFormat1);
			this.tabFluidics.Location = new Point(4, 22);
			this.tabFluidics.Name = "tabFluidics";
			this.tabFluidics.Padding = new Padding(3);
			this.tabFluidics.Size = new Size(298, 141);
			this.tabFluidics.TabIndex = 0;
			this.tabFluidics.Text = "~TabFluidics";
			this.tabFluidics.UseVisualStyleBackColor = true;
			// fluidicPost4
			this.fluidicPost4.Location = new Point(255, 91);
			this.fluidicPost4.Name = "fluidicPost4";
			this.fluidicPost4.Size = new Size(37, 20);
			this.fluidicPost4.TabIndex = 11;
			this.fluidicPost4.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicPre4
			this.fluidicPre4.Location = new Point(6, 91);
			this.fluidicPre4.Name = "fluidicPre4";
			this.fluidicPre4.Size = new Size(37, 20);
			this.fluidicPre4.TabIndex = 9;
			this.fluidicPre4.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicFormat4
			this.fluidicFormat4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.fluidicFormat4.FormattingEnabled = true;
			this.fluidicFormat4.Location = new Point(49, 91);
			this.fluidicFormat4.Name = "fluidicFormat4";
			this.fluidicFormat4.Size = new Size(200, 21);
			this.fluidicFormat4.TabIndex = 10;
			this.fluidicFormat4.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// fluidicPost3
			this.fluidicPost3.Location = new Point(255, 64);
			this.fluidicPost3.Name = "fluidicPost3";
			this.fluidicPost3.Size = new Size(37, 20);
			this.fluidicPost3.TabIndex = 8;
			this.fluidicPost3.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicPre3
			this.fluidicPre3.Location = new Point(6, 64);
			this.fluidicPre3.Name = "fluidicPre3";
			this.fluidicPre3.Size = new Size(37, 20);
			this.fluidicPre3.TabIndex = 6;
			this.fluidicPre3.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicFormat3
			this.fluidicFormat3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.fluidicFormat3.FormattingEnabled = true;
			this.fluidicFormat3.Location = new Point(49, 64);
			this.fluidicFormat3.Name = "fluidicFormat3";
			this.fluidicFormat3.Size = new Size(200, 21);
			this.fluidicFormat3.TabIndex = 7;
			this.fluidicFormat3.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// fluidicPost2
			this.fluidicPost2.Location = new Point(255, 37);
			this.fluidicPost2.Name = "fluidicPost2";
			this.fluidicPost2.Size = new Size(37, 20);
			this.fluidicPost2.TabIndex = 5;
			this.fluidicPost2.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicPre2
			this.fluidicPre2.Location = new Point(6, 37);
			this.fluidicPre2.Name = "fluidicPre2";
			this.fluidicPre2.Size = new Size(37, 20);
			this.fluidicPre2.TabIndex = 3;
			this.fluidicPre2.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicFormat2
			this.fluidicFormat2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.fluidicFormat2.FormattingEnabled = true;
			this.fluidicFormat2.Location = new Point(49, 37);
			this.fluidicFormat2.Name = "fluidicFormat2";
			this.fluidicFormat2.Size = new Size(200, 21);
			this.fluidicFormat2.TabIndex = 4;
			this.fluidicFormat2.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// fluidicPost1
			this.fluidicPost1.Location = new Point(255, 10);
			this.fluidicPost1.Name = "fluidicPost1";
			this.fluidicPost1.Size = new Size(37, 20);
			this.fluidicPost1.TabIndex = 2;
			this.fluidicPost1.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicPre1
			this.fluidicPre1.Location = new Point(6, 10);
			this.fluidicPre1.Name = "fluidicPre1";
			this.fluidicPre1.Size = new Size(37, 20);
			this.fluidicPre1.TabIndex = 0;
			this.fluidicPre1.TextChanged += new EventHandler(this.AffixChanged);
			// fluidicFormat1
			this.fluidicFormat1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.fluidicFormat1.FormattingEnabled = true;
			this.fluidicFormat1.Location = new Point(49, 10);
			this.fluidicFormat1.Name = "fluidicFormat1";
			this.fluidicFormat1.Size = new Size(200, 21);
			this.fluidicFormat1.TabIndex = 1;
			this.fluidicFormat1.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// tabElectric
			this.tabElectric.Controls.Add(this.electricAutoCheckBox);
			this.tabElectric.Controls.Add(this.electricPost4);
			this.tabElectric.Controls.Add(this.electricPre4);
			this.tabElectric.Controls.Add(this.electricFormat4);
			this.tabElectric.Controls.Add(this.electricPost3);
			this.tabElectric.Controls.Add(this.electricPre3);
			this.tabElectric.Controls.Add(this.electricFormat3);
			this.tabElectric.Controls.Add(this.electricPost2);
			this.tabElectric.Controls.Add(this.electricPre2);
			this.tabElectric.Controls.Add(this.electricFormat2);
			this.tabElectric.Controls.Add(this.electricPost1);
			this.tabElectric.Controls.Add(this.electricPre1);
			this.tabElectric.Controls.Add(this.electricFormat1);
			this.tabElectric.Location = new Point(4, 22);
			this.tabElectric.Name = "tabElectric";
			this.tabElectric.Padding = new Padding(3);
			this.tabElectric.Size = new Size(298, 141);
			this.tabElectric.TabIndex = 1;
			this.tabElectric.Text = "~TabElectric";
			this.tabElectric.UseVisualStyleBackColor = true;
			// electricPost4
			this.electricPost4.Location = new Point(255, 91);
			this.electricPost4.Name = "electricPost4";
			this.electricPost4.Size = new Size(37, 20);
			this.electricPost4.TabIndex = 23;
			this.electricPost4.TextChanged += new EventHandler(this.AffixChanged);
			// electricPre4
			this.electricPre4.Location = new Point(6, 91);
			this.electricPre4.Name = "electricPre4";
			this.electricPre4.Size = new Size(37, 20);
			this.electricPre4.TabIndex = 21;
			this.electricPre4.TextChanged += new EventHandler(this.AffixChanged);
			// electricFormat4
			this.electricFormat4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.electricFormat4.FormattingEnabled = true;
			this.electricFormat4.Location = new Point(49, 91);
			this.electricFormat4.Name = "electricFormat4";
			this.electricFormat4.Size = new Size(200, 21);
			this.electricFormat4.TabIndex = 22;
			this.electricFormat4.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// electricPost3
			this.electricPost3.Location = new Point(255, 64);
			this.electricPost3.Name = "electricPost3";
			this.electricPost3.Size = new Size(37, 20);
			this.electricPost3.TabIndex = 20;
			this.electricPost3.TextChanged += new EventHandler(this.AffixChanged);
			// electricPre3
			this.electricPre3.Location = new Point(6, 64);
			this.electricPre3.Name = "electricPre3";
			this.electricPre3.Size = new Size(37, 20);
			this.electricPre3.TabIndex = 18;
			this.electricPre3.TextChanged += new EventHandler(this.AffixChanged);
			// electricFormat3
			this.electricFormat3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.electricFormat3.FormattingEnabled = true;
			this.electricFormat3.Location = new Point(49, 64);
			this.electricFormat3.Name = "electricFormat3";
			this.electricFormat3.Size = new Size(200, 21);
			this.electricFormat3.TabIndex = 19;
			this.electricFormat3.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// electricPost2
			this.electricPost2.Location = new Point(255, 37);
			this.electricPost2.Name = "electricPost2";
			this.electricPost2.Size = new Size(37, 20);
			this.electricPost2.TabIndex = 17;
			this.electricPost2.TextChanged += new EventHandler(this.AffixChanged);
			// electricPre2
			this.electricPre2.Location = new Point(6, 37);
			this.electricPre2.Name = "electricPre2";
			this.electricPre2.Size = new Size(37, 20);
			this.electricPre2.TabIndex = 15;
			this.electricPre2.TextChanged += new EventHandler(this.AffixChanged);
			// electricFormat2
			this.electricFormat2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.electricFormat2.FormattingEnabled = true;
			this.electricFormat2.Location = new Point(49, 37);
			this.electricFormat2.Name = "electricFormat2";
			this.electricFormat2.Size = new Size(200, 21);
			this.electricFormat2.TabIndex = 16;
			this.electricFormat2.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// electricPost1
			this.electricPost1.Location = new Point(255, 10);
			this.electricPost1.Name = "electricPost1";
			this.electricPost1.Size = new Size(37, 20);
			this.electricPost1.TabIndex = 14;
			this.electricPost1.TextChanged += new EventHandler(this.AffixChanged);
			// electricPre1
			this.electricPre1.Location = new Point(6, 10);
			this.electricPre1.Name = "electricPre1";
			this.electricPre1.Size = new Size(37, 20);
			this.electricPre1.TabIndex = 12;
			this.electricPre1.TextChanged += new EventHandler(this.AffixChanged);
			// electricFormat1
			this.electricFormat1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.electricFormat1.FormattingEnabled = true;
			this.electricFormat1.Location = new Point(49, 10);
			this.electricFormat1.Name = "electricFormat1";
			this.electricFormat1.Size = new Size(200, 21);
			this.electricFormat1.TabIndex = 13;
			this.electricFormat1.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// tabUserDefined
			this.tabUserDefined.Controls.Add(this.userAutoCheckBox);
			this.tabUserDefined.Controls.Add(this.userPost4);
			this.tabUserDefined.Controls.Add(this.userPre4);
			this.tabUserDefined.Controls.Add(this.userFormat4);
			this.tabUserDefined.Controls.Add(this.userPost3);
			this.tabUserDefined.Controls.Add(this.userPre3);
			this.tabUserDefined.Controls.Add(this.userFormat3);
			this.tabUserDefined.Controls.Add(this.userPost2);
			this.tabUserDefined.Controls.Add(this.userPre2);
			this.tabUserDefined.Controls.Add(this.userFormat2);
			this.tabUserDefined.Controls.Add(this.userPost1);
			this.tabUserDefined.Controls.Add(this.userPre1);
			this.tabUserDefined.Controls.Add(this.userFormat1);
			this.tabUserDefined.Location = new Point(4, 22);
			this.tabUserDefined.Name = "tabUserDefined";
			this.tabUserDefined.Padding = new Padding(3);
			this.tabUserDefined.Size = new Size(298, 141);
			this.tabUserDefined.TabIndex = 2;
			this.tabUserDefined.Text = "~TabUserDefined";
			this.tabUserDefined.UseVisualStyleBackColor = true;
			// userPost4
			this.userPost4.Location = new Point(255, 91);
			this.userPost4.Name = "userPost4";
			this.userPost4.Size = new Size(37, 20);
			this.userPost4.TabIndex = 11;
			this.userPost4.TextChanged += new EventHandler(this.AffixChanged);
			// userPre4
			this.userPre4.Location = new Point(6, 91);
			this.userPre4.Name = "userPre4";
			this.userPre4.Size = new Size(37, 20);
			this.userPre4.TabIndex = 9;
			this.userPre4.TextChanged += new EventHandler(this.AffixChanged);
			// userFormat4
			this.userFormat4.DropDownStyle = ComboBoxStyle.DropDownList;
			this.userFormat4.FormattingEnabled = true;
			this.userFormat4.Location = new Point(49, 91);
			this.userFormat4.Name = "userFormat4";
			this.userFormat4.Size = new Size(200, 21);
			this.userFormat4.TabIndex = 10;
			this.userFormat4.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// userPost3
			this.userPost3.Location = new Point(255, 64);
			this.userPost3.Name = "userPost3";
			this.userPost3.Size = new Size(37, 20);
			this.userPost3.TabIndex = 8;
			this.userPost3.TextChanged += new EventHandler(this.AffixChanged);
			// userPre3
			this.userPre3.Location = new Point(6, 64);
			this.userPre3.Name = "userPre3";
			this.userPre3.Size = new Size(37, 20);
			this.userPre3.TabIndex = 6;
			this.userPre3.TextChanged += new EventHandler(this.AffixChanged);
			// userFormat3
			this.userFormat3.DropDownStyle = ComboBoxStyle.DropDownList;
			this.userFormat3.FormattingEnabled = true;
			this.userFormat3.Location = new Point(49, 64);
			this.userFormat3.Name = "userFormat3";
			this.userFormat3.Size = new Size(200, 21);
			this.userFormat3.TabIndex = 7;
			this.userFormat3.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// userPost2
			this.userPost2.Location = new Point(255, 37);
			this.userPost2.Name = "userPost2";
			this.userPost2.Size = new Size(37, 20);
			this.userPost2.TabIndex = 5;
			this.userPost2.TextChanged += new EventHandler(this.AffixChanged);
			// userPre2
			this.userPre2.Location = new Point(6, 37);
			this.userPre2.Name = "userPre2";
			this.userPre2.Size = new Size(37, 20);
			this.userPre2.TabIndex = 3;
			this.userPre2.TextChanged += new EventHandler(this.AffixChanged);
			// userFormat2
			this.userFormat2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.userFormat2.FormattingEnabled = true;
			this.userFormat2.Location = new Point(49, 37);
			this.userFormat2.Name = "userFormat2";
			this.userFormat2.Size = new Size(200, 21);
			this.userFormat2.TabIndex = 4;
			this.userFormat2.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// userPost1
			this.userPost1.Location = new Point(255, 10);
			this.userPost1.Name = "userPost1";
			this.userPost1.Size = new Size(37, 20);
			this.userPost1.TabIndex = 2;
			this.userPost1.TextChanged += new EventHandler(this.AffixChanged);
			// userPre1
			this.userPre1.Location = new Point(6, 10);
			this.userPre1.Name = "userPre1";
			this.userPre1.Size = new Size(37, 20);
			this.userPre1.TabIndex = 0;
			this.userPre1.TextChanged += new EventHandler(this.AffixChanged);
			// userFormat1
			this.userFormat1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.userFormat1.FormattingEnabled = true;
			this.userFormat1.Location = new Point(49, 10);
			this.userFormat1.Name = "userFormat1";
			this.userFormat1.Size = new Size(200, 21);
			this.userFormat1.TabIndex = 1;
			this.userFormat1.SelectedIndexChanged += new EventHandler(this.FormatChanged);
			// resetButton
			this.resetButton.Location = new Point(198, 167);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new Size(111, 23);
			this.resetButton.TabIndex = 6;
			this.resetButton.Text = "~ButtonReset";
			this.resetButton.UseVisualStyleBackColor = true;
			this.resetButton.Click += new EventHandler(this.ResetButton_Click);
			// exampleTextBox
			this.exampleTextBox.Location = new Point(91, 169);
			this.exampleTextBox.Name = "exampleTextBox";
			this.exampleTextBox.ReadOnly = true;
			this.exampleTextBox.Size = new Size(101, 20);
			this.exampleTextBox.TabIndex = 0;
			// fluidicAutoCheckBox
			this.fluidicAutoCheckBox.AutoSize = true;
			this.fluidicAutoCheckBox.Location = new Point(6, 118);
			this.fluidicAutoCheckBox.Name = "fluidicAutoCheckBox";
			this.fluidicAutoCheckBox.Size = new Size(234, 17);
			this.fluidicAutoCheckBox.TabIndex = 12;
			this.fluidicAutoCheckBox.Text = "~OptionViewFrameDesignationAutomatically";
			this.fluidicAutoCheckBox.UseVisualStyleBackColor = true;
			// electricAutoCheckBox
			this.electricAutoCheckBox.AutoSize = true;
			this.electricAutoCheckBox.Location = new Point(6, 118);
			this.electricAutoCheckBox.Name = "electricAutoCheckBox";
			this.electricAutoCheckBox.Size = new Size(234, 17);
			this.electricAutoCheckBox.TabIndex = 24;
			this.electricAutoCheckBox.Text = "~OptionViewFrameDesignationAutomatically";
			this.electricAutoCheckBox.UseVisualStyleBackColor = true;
			// userAutoCheckBox
			this.userAutoCheckBox.AutoSize = true;
			this.userAutoCheckBox.Location = new Point(6, 118);
			this.userAutoCheckBox.Name = "userAutoCheckBox";
			this.userAutoCheckBox.Size = new Size(234, 17);
			this.userAutoCheckBox.TabIndex = 12;
			this.userAutoCheckBox.Text = "~OptionViewFrameDesignationAutomatically";
			this.userAutoCheckBox.UseVisualStyleBackColor = true;
			// label1
			this.label1.AutoSize = true;
			this.label1.Location = new Point(5, 172);
			this.label1.Name = "label1";
			this.label1.Size = new Size(80, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "~LabelExample";
			// freeInputAutoCheckBox
			this.freeInputAutoCheckBox.AutoSize = true;
			this.freeInputAutoCheckBox.Location = new Point(8, 195);
			this.freeInputAutoCheckBox.Name = "freeInputAutoCheckBox";
			this.freeInputAutoCheckBox.Size = new Size(271, 17);
			this.freeInputAutoCheckBox.TabIndex = 13;
			this.freeInputAutoCheckBox.Text = "~OptionFrameDesignationForFreeInputAutomatically";
			this.freeInputAutoCheckBox.UseVisualStyleBackColor = true;
			// DesignationFormatControl
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.freeInputAutoCheckBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.exampleTextBox);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.resetButton);
			this.Margin = new Padding(0);
			this.Name = "DesignationFormatControl";
			this.Size = new Size(311, 214);
			this.tabControl.ResumeLayout(false);
			this.tabFluidics.ResumeLayout(false);
			this.tabFluidics.PerformLayout();
			this.tabElectric.ResumeLayout(false);
			this.tabElectric.PerformLayout();
			this.tabUserDefined.ResumeLayout(false);
			this.tabUserDefined.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
