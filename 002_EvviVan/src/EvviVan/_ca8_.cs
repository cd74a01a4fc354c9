/*
 * Implements a modal Windows Forms dialog that edits the settings of a dpl object
 * (FTCircuit._c100_). It covers which circuits feed the list, which attributes are listed, print
 * appearance, anchor/scale/rotation, layer and language. The constructor stores the circuit,
 * project, control and optional pl_obj. Form_Load copies dpl and the public fields into the
 * controls, clears is_loading and only then builds the attribute list. Handlers keep the public
 * fields current and redraw a preview by temporarily writing those fields into dpl. ButtonOK_Click
 * copies the controls back into the public fields for the caller to read, but the catalog-override
 * checkbox writes into dpl immediately.
 */
namespace EvviVan
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Resources;
	using System.Xml.Serialization;
	using Microsoft.Win32;

	using GalriVia;

	public class _ca8_ : Form
	{
		/// <summary>
		/// en-US number format used to format and parse scale and rotation; the graphics text boxes
		/// turn ',' into '.' before parsing, so "1,5" and "1.5" both read as 1.5.
		/// </summary>
		public static NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;

		/// <summary>
		/// Wraps one attribute key for the checked list; str is the value copied into _f1b28_ on
		/// OK, and lang is only used for display.
		/// </summary>
		private class AttributeItem
		{
			public string str;
			private string lang;

			/// <summary>
			/// Picks the display text in three cases: the FTConst._f2f8b_ key gets a fixed
			/// translated label, keys starting with "~" are translated for the item's language, and
			/// any other text is shown raw with a translated suffix in parentheses.
			/// </summary>
			public override string ToString()
			{
				if (this.str == FTConst._f2f8b_)
					return SharedResources.TransProg("~OptionFindTargetButton");
				else if (this.str.StartsWith("~"))
					return SharedResources._f25b8_(this.str, this.lang);
				return this.str + " (" + SharedResources.TransProg("~OptionUserDefinedAttribute") + ")";
			}

			public AttributeItem(string s, string lang)
			{
				this.str = s;
				this.lang = lang;
			}
		}

		private IContainer components;
		private CheckedListBox checkedListBoxCircuitFiles;
		public Button ButtonCancel;
		public Button ButtonOK;
		public RadioButton _f1b53_;
		public RadioButton _f1b54_;
		public RadioButton _f1b55_;
		private TabControl TabControl;
		private TabPage tabPageIncludedCircuitFiles;
		private TabPage tabPageListedAttributes;
		private TabPage tabPagePrintOptions;
		private CheckedListBox checkedListBoxAttributes;
		public RadioButton _f1b58_;
		public RadioButton _f1b59_;
		private TextBox textBoxCellSpacing;
		private Label label2;
		private TextBox textBoxLineSpacing;
		private Label label1;
		private Button buttonFont;
		private CheckBox checkBoxDoDrawLattice;
		private LineCtrls._c200_ panelLatticeColor;
		private GroupBox groupBox3;
		private Label label3;
		private GroupBox groupBox1;
		private CheckBox checkBoxRepeatHeader;
		private Label labelAdditionalLatticePercent;
		private Label label_A_CellSpacingPercent;
		private FontDialog fontDialog;
		private Button buttonColor;
		private ColorDialog colorDialog;
		private PictureBox PreviewBox;
		private Button buttonInvertSelection;
		private Button buttonSelectAll;
		public RadioButton _f1b60_;
		public RadioButton _f1b61_;
		public Button _f29_;
		public CheckBox _f1b62_;
		private GroupBox groupBox5;
		public TextBox _f1b64_;
		public CheckBox _f1b65_;
		private TabPage tabPageGraphics;
		private GroupBox groupBox4;
		private Label labelScaleY;
		private Label labelScaleX;
		private TextBox textBoxScaleX;
		private TextBox textBoxScaleY;
		private Label labelDegrees;
		private Label labelRotation;
		private TextBox textBoxRotation;
		private GroupBox groupBox2;
		private GroupBox groupBoxVertical;
		private RadioButton radioButtonTop;
		private RadioButton radioButtonBottom;
		private GroupBox groupBoxHorizontal;
		private RadioButton radioButtonRight;
		private RadioButton radioButtonLeft;
		private Button buttonReset;
		private GroupBox groupBox6;
		private LineCtrls._c200_ panelHeaderBG;
		private Label labelBackgroundColor;
		private ComboBox layerComboBox;
		private Label labelLayer;
		private TabPage tabPageLanguage;
		private CheckBox checkBoxInheritLanguage;
		private ComboBox comboBoxLanguage;
		private Label labelLanguage;
		private GroupBox groupBox7;
		private Label labelLangNote;
		private NumericUpDown numericUpDownLinesPerPage;
		private CheckBox checkBoxLinesPerPage;
		private CheckBox checkBoxAdoptPartsListAttributes;

		GalriVia.FTCircuit ref_circ;
		GalriVia.FTCircuit._c100_ dpl;
		FTProject prj;
		private PartsListCtrl._c205_ pl_ctrl;
		private GalriVia.FTComponent pl_obj;
		/// <summary>
		/// IDs of the checked circuits; rebuilt on every PopulateAttributeList call and again on OK
		/// when _f1b55_ is checked.
		/// </summary>
		public List<long> _f1b26_;
		/// <summary>
		/// One entry per checked circuit, parallel to _f1b26_; only assigned on OK when _f1b55_ is
		/// checked, otherwise left as it was.
		/// </summary>
		public List<string> _f1b27_;
		/// <summary>
		/// Keys (AttributeItem.str) of the checked attributes in list order, filled on OK.
		/// </summary>
		public List<string> _f1b28_;
		/// <summary>
		/// Keeps PopulateAttributeList from running while Form_Load sets the radio buttons, whose
		/// CheckedChanged events would otherwise rebuild the list from half-set state.
		/// </summary>
		private bool is_loading = true;
		public string font_name = "Arial";
		public double _fadf_ = 10;
		public FontStyle _fae0_;
		/// <summary>
		/// Spacing factors; the text boxes show them as percent, so 1.25 appears as "125" and "150"
		/// is stored as 1.5.
		/// </summary>
		public double _f1b29_ = 1.0;
		public double _f1b2a_ = 1.0;
		/// <summary>
		/// Lattice color; Color.Transparent stands for "no lattice", both when loading the checkbox
		/// and when saving on OK.
		/// </summary>
		public Color _f1b2b_ = Color.Black;
		public Color _f1b2c_ = Color.LightGray;
		public Color _fae1_ = Color.Black;
		public string[] _f1b2e_;
		public bool _f518_;
		public bool _f519_;
		public bool _f1b2d_ = true;
		/// <summary>
		/// Lines per page; 0 when the checkbox is off, and only written on OK when pl_obj is set.
		/// </summary>
		public int _f1b2f_ = 0;
		public double _f0_ = 1.0;
		public double _f1_ = 1.0;
		public double rotation = 0;
		/// <summary>
		/// One-based layer number, taken as combo index plus one on OK.
		/// </summary>
		public int layer = 1;
		private string lang;
		/// <summary>
		/// Language result: null when inheriting, left null if the language tab is hidden.
		/// </summary>
		public string _f1b30_;
		/// <summary>
		/// Set by ValidateTextBox on any out-of-range or unparsable graphics value; cleared before
		/// each validation round.
		/// </summary>
		private bool error = false;
		private GalriVia._cec_._sd_[] doc_langs;

		/// <summary>
		/// Form_Load acts only on _e75_ (attributes tab) and _e76_ (print tab).
		/// </summary>
		public enum _f1b31_ { TabPages, _e75_, _e76_, _e4a_ };
		private _f1b31_ selected_tab;
		/// <summary>
		/// Pages removed from TabControl are no longer its children, so they are kept here and
		/// disposed in Form_FormClosed.
		/// </summary>
		private List<TabPage> hidden_pages = new List<TabPage>();
		public bool user_attribs_override_catalog_data {get {return dpl.user_attribs_override_catalog_data;}}

		/// <summary>
		/// Does nothing if the page is already gone, and never records a page twice.
		/// </summary>
		private void HideTabPage(TabPage page)
		{
			if (TabControl.TabPages.Contains(page))
			{
				TabControl.TabPages.Remove(page);
				if (!hidden_pages.Contains(page)) hidden_pages.Add(page);
			}
		}

		/// <summary>
		/// Controls must exist before TranslateControls replaces their "~" text keys. The layer
		/// starts from pl_obj when one is given, and lang is resolved from the circuit and project
		/// for attribute display and the language combo.
		/// </summary>
		public _ca8_(GalriVia.FTCircuit._c100_ dpl, GalriVia.FTCircuit circuit, GalriVia.FTComponent pl_obj, FTProject project, PartsListCtrl._c205_ plf, GalriVia._cec_._sd_[] dlangs, _f1b31_ selected_tab)
		{
			this.InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, _f29_, new CancelEventHandler(Form_HelpButtonClicked));

			this.dpl = dpl;

			this.ref_circ = circuit;
			this.prj = project;
			this.pl_ctrl = plf;
			this.pl_obj = pl_obj;
			if (this.pl_obj != null) layer = this.pl_obj.GraphProps.layer;
			this.lang = ref_circ._f2141_(project);
			this.doc_langs = dlangs;
			this.selected_tab = selected_tab;
		}

		/// <summary>
		/// Builds candidate keys: three fixed FTConst keys, then each distinct component key
		/// (_f91d_ when non-null, else text). These come from ref_circ alone when _f1b53_ is
		/// checked, otherwise from every project circuit whose ID is in _f1b26_. The dpl's current
		/// _f20f0_ keys are added first and checked, then the remaining candidates, checked only
		/// when _f1b59_ is on.
		/// </summary>
		private void PopulateAttributeList()
		{
			if (this.is_loading) return;

			checkedListBoxAttributes.SuspendLayout();
			this.checkedListBoxAttributes.Items.Clear();

			// Read from the live checks, so the attribute list follows the circuit list before OK
			// is pressed.
			this._f1b26_ = new List<long>(this.checkedListBoxCircuitFiles.CheckedItems.Count);
			foreach (GalriVia.FTCircuit circ in checkedListBoxCircuitFiles.CheckedItems)
			{
				this._f1b26_.Add(circ.ID);
			}
			ArrayList alist = new ArrayList();
			alist.Add(FTConst._f2f9c_);
			alist.Add(FTConst._f2f8c_);
			alist.Add(FTConst._f2f8d_);
			Hashtable hash = new Hashtable();
			if (!_f1b53_.Checked)
			{
				if (this.prj != null && this.prj._f32a9_ != null)
				{
					foreach (GalriVia.FTCircuit circ in this.prj._f32a9_)
					{
						if (_f1b26_.Contains(circ.ID))
						{
							GalriVia.FTCircuit._s10_[] comps = circ._f2121_._f209e_;
							if (comps != null)
							{
								foreach (GalriVia.FTCircuit._s10_ c in comps)
								{
									if (c._f91d_ != null)
									{
										if (!alist.Contains(c._f91d_)) alist.Add(c._f91d_);
									}
									else if (!alist.Contains(c.text) && !hash.ContainsKey(c.text))
									{
										alist.Add(c.text);
									}
								}
							}
						}
					}
				}
			}
			else
			{
				GalriVia.FTCircuit._s10_[] comps = ref_circ._f2121_._f209e_;
				if (comps != null)
				{
					foreach (GalriVia.FTCircuit._s10_ c in comps)
					{
						if (c._f91d_ != null)
						{
							if (!alist.Contains(c._f91d_)) alist.Add(c._f91d_);
						}
						else if (!alist.Contains(c.text) && !hash.ContainsKey(c.text))
						{
							alist.Add(c.text);
						}
					}
				}
			}
			alist.Add(FTConst._f2f8b_);
			// The two inserts leave _f2f95_ first and _f2f8e_ second, ahead of the three fixed
			// keys; _f2f8b_ ends the list.
			alist.Insert(0, FTConst._f2f8e_);
			alist.Insert(0, FTConst._f2f95_);
			// Prevents duplicate items; with the override flag set, the translated name is cached
			// too, so a user attribute whose text equals that translation is not listed again.
			Dictionary<string, bool> cache = new Dictionary<string, bool>();
			// Existing keys go first so the saved order and checked state are kept; keys no longer
			// among the candidates are dropped.
			if (this.dpl._f20f8_() > 0)
			{
				foreach (string s in dpl._f20f0_)
				{
					if (alist.Contains(s) && !cache.ContainsKey(s))
					{
						this.checkedListBoxAttributes.Items.Add(new AttributeItem(s, lang), true);
						cache[s] = true;
						if (dpl.user_attribs_override_catalog_data) cache[SharedResources._f25b8_(s, this.lang)] = true;
					}
				}
			}
			foreach (string s in alist)
			{
				// Keys for which dpl._f20fa_ returns true for this language are left out.
				if (!this.dpl._f20fa_(s, this.lang) && !cache.ContainsKey(s))
				{
					this.checkedListBoxAttributes.Items.Add(new AttributeItem(s, lang), _f1b59_.Checked);
					cache[s] = true;
					if (dpl.user_attribs_override_catalog_data) cache[SharedResources._f25b8_(s, this.lang)] = true;
				}
			}
			checkedListBoxAttributes.ResumeLayout();
		}

		/// <summary>
		/// Lists layers 1 to 255 as "number description", creating any missing Layers entry on
		/// ref_circ so every row has a description; combo index = layer - 1.
		/// </summary>
		private void PopulateLayerList()
		{
			if (pl_obj != null)
			{
				layerComboBox.SuspendLayout();
				layerComboBox.Items.Clear();
				int k;
				for (k = 1; k < 256; k++)
				{
					if (ref_circ.Layers[k] == null)
						ref_circ.Layers[k] = new GalriVia.FTCircuit._cf0_();
					string desc = ref_circ.Layers[k].description != null ? ref_circ.Layers[k].description : "";
					layerComboBox.Items.Add(k.ToString() + " " + desc);
				}

				int l = pl_obj.GraphProps.layer;
				// Stored layers outside 0..255 fall back to layer 1.
				if (l < 0 || l > 255) l = 1;
				layerComboBox.SelectedIndex = l - 1;
				layerComboBox.ResumeLayout();
			}
			else
			{
				// Without pl_obj the combo stays empty, so SelectedIndex is -1 and OK sets layer
				// to 0.
				layerComboBox.Visible = labelLayer.Visible = false;
			}
		}

		private void Form_Load(object sender, EventArgs e)
		{
			if (!SharedResources._f2517_(SharedResources._f2511_.CustomLanguages)) HideTabPage(tabPageLanguage);

			checkedListBoxCircuitFiles.SuspendLayout();
			// These assignments fire radioButton_CheckedChanged while the circuit list is still
			// empty and is_loading is true, so nothing is rebuilt yet.
			_f1b54_.Checked = dpl._f20b3_ == GalriVia.FTCircuit._c100_._f20b2_._ea1_;
			_f1b55_.Checked = dpl._f20b3_ == GalriVia.FTCircuit._c100_._f20b2_._ea2_;
			_f1b53_.Checked = dpl._f20b3_ == GalriVia.FTCircuit._c100_._f20b2_._ea0_;
			// Circuits are listed only when the project contains ref_circ; those with _f2020_ set
			// are skipped, and each is checked when _f1b54_ is on or dpl._f20b8_ accepts it.
			if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
			{
				foreach (GalriVia.FTCircuit circ in prj._f32a9_)
				{
					if (!circ._f2020_) checkedListBoxCircuitFiles.Items.Add(circ, _f1b54_.Checked || dpl._f20b8_(circ, prj));
				}
			}
			else
			{
				// Without a project containing the circuit, only the single-circuit option remains
				// usable.
				_f1b53_.Checked = true;
				_f1b54_.Enabled = _f1b55_.Enabled = false;
			}
			checkedListBoxCircuitFiles.Enabled = this._f1b55_.Checked;
			checkedListBoxCircuitFiles.ResumeLayout();
			_f1b59_.Checked = dpl._f20ef_ == GalriVia.FTCircuit._c100_._f20ee_._ea3_;
			this._f1b58_.Checked = dpl._f20ef_ == GalriVia.FTCircuit._c100_._f20ee_.ListSelectedAttribs;
			checkBoxAdoptPartsListAttributes.Checked = dpl.user_attribs_override_catalog_data;
			// Cleared before the explicit rebuild, which now sees the final radio and circuit
			// states.
			this.is_loading = false;
			this.PopulateAttributeList();

			PopulateLayerList();

			fontDialog.Font = SharedResources._f25d3_(null, font_name, _fadf_, _fae0_);
			// The cast truncates, so 1.255 shows as "125".
			this.textBoxLineSpacing.Text = string.Format("{0:D}", (int)(_f1b29_ * 100));
			this.textBoxCellSpacing.Text = string.Format("{0:D}", (int)(_f1b2a_ * 100));
			if (_f1b2b_ != Color.Transparent)
			{
				checkBoxDoDrawLattice.Checked = true;
				panelLatticeColor.color = _f1b2b_;
			}
			panelLatticeColor.Enabled = checkBoxDoDrawLattice.Checked;
			// The color panels report picks through these callbacks, which store the color and
			// redraw the preview.
			panelLatticeColor._f39ec_ = new LineCtrls.ColorCallBackDelegate(_f1b43_);
			panelHeaderBG.color = _f1b2c_;
			panelHeaderBG._f39ec_ = new LineCtrls.ColorCallBackDelegate(_fae5_);

			if (pl_obj != null)
			{
				// Trim the extraneous tabs.
				HideTabPage(tabPageLanguage);
				// With a pl_obj, the print tab is relabelled and the page-header box and
				// repeat-header option are hidden. The lines-per-page checkbox moves into their
				// place, and its number field shifts by the same offset.
				tabPagePrintOptions.Text = SharedResources.TransProg("~TabPartsListAppearance");
				groupBox5.Visible = false;
				checkBoxRepeatHeader.Visible = false;
				int delta_x = checkBoxLinesPerPage.Left - checkBoxRepeatHeader.Left;
				checkBoxLinesPerPage.Left = checkBoxRepeatHeader.Left;
				numericUpDownLinesPerPage.Left -= delta_x;  // shift the number field left, too.
				numericUpDownLinesPerPage.Value = dpl._f1b2f_;
				if (dpl._f1b2f_ > 0) checkBoxLinesPerPage.Checked = true;
				numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
				checkBoxLinesPerPage.Visible = numericUpDownLinesPerPage.Visible = true;
				radioButtonLeft.Checked = !dpl._f518_;
				radioButtonRight.Checked = dpl._f518_;
				radioButtonTop.Checked = !dpl._f519_;
				radioButtonBottom.Checked = dpl._f519_;
				// Written with _f3a_ so the text parses back with the same format in
				// ValidateTextBox and OK.
				textBoxScaleX.Text = string.Format(_f3a_, "{0:G}", pl_obj.GraphProps._f0_);
				textBoxScaleY.Text = string.Format(_f3a_, "{0:G}", pl_obj.GraphProps._f1_);
				textBoxRotation.Text = string.Format(_f3a_, "{0:G}", pl_obj.GraphProps.rotation);
			}
			else
			{
				// Trim the extraneous tab.
				HideTabPage(tabPageGraphics);
				checkBoxRepeatHeader.Checked = _f1b2d_;
				_f1b64_.Enabled = !_f1b65_.Checked;
				checkBoxLinesPerPage.Visible = numericUpDownLinesPerPage.Visible = false;

				// Each combo entry is a fresh _sd_ whose _f1fdc_ holds the translated name; the
				// entry matching lang becomes the selection.
				if (doc_langs != null)
				{
					foreach (GalriVia._cec_._sd_ dl in doc_langs)
					{
						GalriVia._cec_._sd_ t = new GalriVia._cec_._sd_();
						t.ident = dl.ident;
						t._f1fdb_ = dl._f1fdb_;
						t._f1fdc_ = SharedResources._f25b8_(dl._f1fdb_, dl.ident);
						comboBoxLanguage.Items.Add(t);
						if (lang == t.ident) comboBoxLanguage.SelectedItem = t;
					}
				}

				// A null _f1112_ on the circuit means inherit, so the box starts checked and the
				// combo disabled.
				if (ref_circ._f1112_ == null)
				{
					checkBoxInheritLanguage.Checked = true;
					comboBoxLanguage.Enabled = false;
				}
			}

			// Tabs are selected only if still present, since HideTabPage may have removed them.
			try {
				if (selected_tab == _f1b31_._e75_ && this.TabControl.TabPages.Contains(tabPageListedAttributes)) this.TabControl.SelectedTab = tabPageListedAttributes;
				if (selected_tab == _f1b31_._e76_ && this.TabControl.TabPages.Contains(tabPagePrintOptions)) this.TabControl.SelectedTab = tabPagePrintOptions;
			} catch {
			}
		}

		/// <summary>
		/// Shared by the five list radio buttons and runs for both the unchecked and the newly
		/// checked button. Outside _f1b55_ the circuit checks are forced (all on for _f1b54_, all
		/// off otherwise), the attributes are rebuilt, and outside _f1b58_ the attribute checks are
		/// forced to match _f1b59_.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.checkedListBoxCircuitFiles.Enabled = _f1b55_.Checked;
			if (!this._f1b55_.Checked)
			{
				bool do_check = _f1b54_.Checked;
				for (int i = 0; i < this.checkedListBoxCircuitFiles.Items.Count; i++) checkedListBoxCircuitFiles.SetItemChecked(i, do_check);
			}
			this.PopulateAttributeList();
			this.checkedListBoxAttributes.Enabled = this._f1b58_.Checked;
			if (!this._f1b58_.Checked)
			{
				bool do_check = this._f1b59_.Checked;
				for (int i = 0; i < this.checkedListBoxAttributes.Items.Count; i++) checkedListBoxAttributes.SetItemChecked(i, do_check);
			}
		}

		private void buttonSelectAll_Click(object sender, System.EventArgs e)
		{
			// Checking _f1b58_ first rebuilds and unlocks the list through
			// radioButton_CheckedChanged before the bulk check.
			_f1b58_.Checked = true;
			for (int i = 0; i < this.checkedListBoxAttributes.Items.Count; i++) checkedListBoxAttributes.SetItemChecked(i, true);
		}

		private void buttonInvertSelection_Click(object sender, System.EventArgs e)
		{
			_f1b58_.Checked = true;
			// Each step changes only item i, so reading CheckedIndices per item flips every check
			// exactly once.
			for (int i = 0; i < this.checkedListBoxAttributes.Items.Count; i++) checkedListBoxAttributes.SetItemChecked(i, !checkedListBoxAttributes.CheckedIndices.Contains(i));
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// The same flag was already written to dpl live by its CheckedChanged handler.
			dpl.user_attribs_override_catalog_data = checkBoxAdoptPartsListAttributes.Checked;
			if (_f1b55_.Checked)
			{
				_f1b26_ = new List<long>(checkedListBoxCircuitFiles.CheckedItems.Count);
				_f1b27_ = new List<string>(checkedListBoxCircuitFiles.CheckedItems.Count);
				foreach (GalriVia.FTCircuit circ in checkedListBoxCircuitFiles.CheckedItems)
				{
					_f1b26_.Add(circ.ID);
					if (prj != null && prj._f32a9_ != null)
						_f1b27_.Add(prj._f32a9_._f3292_(circ));
					else
						_f1b27_.Add(ref_circ._f211c_);
				}
			}
			this._f1b28_ = new List<string>(checkedListBoxAttributes.CheckedItems.Count);
			foreach (AttributeItem o in this.checkedListBoxAttributes.CheckedItems)
			{
				_f1b28_.Add(o.str);
			}
			try
			{
				// Parsed with the current culture and limited to |z| < 10, so "999" is accepted
				// and "1000" ignored. Both share one try block, so a failed line-spacing parse
				// leaves cell spacing unread here, although the TextChanged handler may already
				// have stored it.
				double z = double.Parse(textBoxLineSpacing.Text)/100.0;
				if (Math.Abs(z) < 10.0)
					this._f1b29_ = z;
				z = double.Parse(textBoxCellSpacing.Text)/100.0;
				if (Math.Abs(z) < 10.0)
					this._f1b2a_ = z;
			}
			catch
			{
			}

			if (checkBoxDoDrawLattice.Checked)
			{
				this._f1b2b_ = this.panelLatticeColor.color;
			}
			else
			{
				this._f1b2b_ = Color.Transparent;
			}
			this._f1b2c_ = panelHeaderBG.color;
			this._f1b2d_ = this.checkBoxRepeatHeader.Checked;
			// Null means the description is adopted instead of custom header lines.
			this._f1b2e_ = _f1b65_.Checked ? null : _f1b64_.Lines;
			
			try
			{
				if (pl_obj != null) if (checkBoxLinesPerPage.Checked) _f1b2f_ = (int)numericUpDownLinesPerPage.Value; else _f1b2f_ = 0;
			}
			catch
			{
			}

			try {
				// Graphics values are read only when that tab is present, which Form_Load allows
				// only with a pl_obj.
				if (TabControl.TabPages.Contains(tabPageGraphics))
				{
					this._f518_ = radioButtonRight.Checked;
					this._f519_ = radioButtonBottom.Checked;
					this._f0_ = double.Parse(textBoxScaleX.Text.Replace(',', '.'), _f3a_);
					this._f1_ = double.Parse(textBoxScaleY.Text.Replace(',', '.'), _f3a_);
					this.rotation = double.Parse(textBoxRotation.Text.Replace(',', '.'), _f3a_);
				}
			} catch {
			}

			this.layer = layerComboBox.SelectedIndex + 1;

			if (TabControl.TabPages.Contains(tabPageLanguage))
			{
				_f1b30_ = ref_circ._f1112_;
				// Inheriting clears the result; otherwise the combo selection replaces the
				// circuit's own setting, which is kept if nothing is selected.
				if (checkBoxInheritLanguage.Checked)
				{
					_f1b30_ = null;
				}
				else
				if (comboBoxLanguage.SelectedItem != null && comboBoxLanguage.SelectedItem is GalriVia._cec_._sd_)
				{
					GalriVia._cec_._sd_ t = (GalriVia._cec_._sd_)comboBoxLanguage.SelectedItem;
					_f1b30_ = t.ident;
				}
			}
		}

		/// <summary>
		/// A successful pick updates the three font fields and redraws; any exception from the
		/// dialog is ignored.
		/// </summary>
		private void buttonFont_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult dr = fontDialog.ShowDialog(this);
				if (dr == DialogResult.OK)
				{
					this.font_name = fontDialog.Font.Name;
					this._fadf_ = fontDialog.Font.Size;
					this._fae0_ = fontDialog.Font.Style;
					this.UpdatePreview();
				}
			}
			catch
			{
			}
		}

		private void checkBoxDoDrawLattice_CheckedChanged(object sender, EventArgs e)
		{
			panelLatticeColor.Enabled = checkBoxDoDrawLattice.Checked;
			UpdatePreview();
		}

		private void buttonColor_Click(object sender, EventArgs e)
		{
			try
			{
				DialogResult dr = colorDialog.ShowDialog(this);
				if (dr == DialogResult.OK)
				{
					this._fae1_ = colorDialog.Color;
					this.UpdatePreview();
				}
			}
			catch
			{
			}
		}


		/// <summary>
		/// Saves 11 dpl fields, writes the dialog's values into them and draws the list into a
		/// bitmap the size of PreviewBox. It then restores all 11 fields before showing the bitmap,
		/// so dpl is unchanged unless drawing throws.
		/// </summary>
		private void UpdatePreview()
		{
			Graphics g1 = PreviewBox.CreateGraphics();
			try
			{
				int x = 0;
				int y = 0;
				Bitmap bm = new Bitmap(
					PreviewBox.ClientRectangle.Width,
					PreviewBox.ClientRectangle.Height);
				Graphics g = Graphics.FromImage(bm);
				g.Clear(Color.FromKnownColor(KnownColor.Window));

				string old_font_name = dpl.font_name;
				double old_fs = dpl._fadf_;
				FontStyle old_fs_style = dpl._fae0_;
				Color old_fore_c = dpl._fae1_;
				double old_spacing_x = dpl._f1b29_;
				double old_spacing_y = dpl._f1b2a_;
				Color old_lattice_c = dpl._f1b2b_;
				Color old_header_bg_c = dpl.header_bg_color;
				bool old_do_adopt_desc = dpl._f1b2d_;
				bool old_hdr = dpl._f20f5_;
				string[] old_header = dpl._f1b2e_;

				dpl.font_name = this.font_name;
				dpl._fadf_ = this._fadf_;
				dpl._fae0_ = this._fae0_;
				dpl._fae1_ = this._fae1_;
				dpl._f1b29_ = this._f1b29_;
				dpl._f1b2a_ = this._f1b2a_;
				// The checkbox decides here, because _f1b2b_ keeps the chosen color even while the
				// lattice is off.
				dpl._f1b2b_ = checkBoxDoDrawLattice.Checked ? _f1b2b_ : Color.Transparent;
				dpl.header_bg_color = this._f1b2c_;
				dpl._f1b2d_ = this._f1b2d_;
				dpl._f1b2e_ = _f1b65_.Checked ? null : this._f1b2e_;
				dpl._f20f5_ = this._f1b60_.Checked;
				// Drawing starts at the top-left (x = y = 0) at scale 1.0.
				pl_ctrl._f2107_(dpl, ref_circ._f211c_, g, ref x, ref y, PreviewBox.ClientRectangle, 1.0, false);

				dpl.font_name = old_font_name;
				dpl._fadf_ = old_fs;
				dpl._fae0_ = old_fs_style;
				dpl._fae1_ = old_fore_c;
				dpl._f1b29_ = old_spacing_x;
				dpl._f1b2a_ = old_spacing_y;
				dpl._f1b2b_ = old_lattice_c;
				dpl.header_bg_color = old_header_bg_c;
				dpl._f1b2d_ = old_do_adopt_desc;
				dpl._f1b2e_ = old_header;
				dpl._f20f5_ = old_hdr;

				g.Dispose();
				PreviewBox.Image = bm;
			}
			catch
			{
			}
			g1.Dispose();
		}

		public void _f1b43_(Color color)
		{
			this._f1b2b_ = color;
			this.UpdatePreview();
		}

		public void _fae5_(Color color)
		{
			this._f1b2c_ = color;
			this.UpdatePreview();
		}

		/// <summary>
		/// Typing updates the factor live; unparsable or out-of-range text keeps the previous value
		/// but still redraws.
		/// </summary>
		private void textBoxLineSpacing_TextChanged(object sender, EventArgs e)
		{
			try {
				double z = double.Parse(textBoxLineSpacing.Text)/100.0;
				if (Math.Abs(z) < 10.0)
					this._f1b29_ = z;
			}
			catch
			{
			}
			this.UpdatePreview();
		}

		private void textBoxCellSpacing_TextChanged(object sender, EventArgs e)
		{
			try {
				double z = double.Parse(textBoxCellSpacing.Text)/100.0;
				if (Math.Abs(z) < 10.0)
					this._f1b2a_ = z;
			}
			catch
			{
			}
			this.UpdatePreview();
		}

		private void checkBoxRepeatHeader_CheckedChanged(object sender, EventArgs e)
		{
			this.UpdatePreview();
		}

		private void textBoxHeader_TextChanged(object sender, EventArgs e)
		{
			this._f1b2e_ = this._f1b64_.Lines;
			this.UpdatePreview();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			SharedResources.OpenHelp( this, "dialog-partslist-props" );
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancels the default help behaviour and opens the dialog's help page instead.
			e.Cancel = true;
			buttonHelp_Click(sender, new EventArgs());
		}

		private void radioButtonAccumulateParts_CheckedChanged(object sender, EventArgs e)
		{
			// The preview is only redrawn while the print tab is showing.
			if (TabControl.SelectedTab == tabPagePrintOptions) UpdatePreview();
		}
		private void radioButtonSinglePosition_CheckedChanged(object sender, EventArgs e)
		{
			if (TabControl.SelectedTab == tabPagePrintOptions) UpdatePreview();
		}

		private void textBoxHeader_Enter(object sender, EventArgs e)
		{
			// Clearing AcceptButton lets Enter insert a new line in the multiline header box; it
			// is restored on Leave.
			this.AcceptButton = null;
		}

		private void textBoxHeader_Leave(object sender, EventArgs e)
		{
			this.AcceptButton = ButtonOK;
		}

		private void checkBoxAdoptDescription_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only without a pl_obj, the only case in which the page-header box is visible.
			if (pl_obj == null)
			{
				_f1b64_.Enabled = !_f1b65_.Checked;
				if (!_f1b65_.Checked) _f1b2e_ = _f1b64_.Lines;
				UpdatePreview();
			}
		}

		/// <summary>
		/// The new texts raise TextChanged, so validation reruns and re-enables OK.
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
		/// Scale must lie in 0.01..100 by absolute value and rotation within ±360. Empty text
		/// counts as 0, which fails for scale but passes for rotation; for example "0.005" or
		/// "400°" turns red, "-90" stays normal.
		/// </summary>
		private void ValidateTextBox(object sender)
		{
			TextBox t = (TextBox)sender;
			try
			{
				double d = t.Text.Length < 1 ? 0 : double.Parse(t.Text.Replace(',', '.'), _f3a_);
				if (t == textBoxScaleX || t == textBoxScaleY)
				{
					if (Math.Abs(d) < 0.01 || Math.Abs(d) > 100.0)
					{
						t.ForeColor = Color.Red;
						error = true;
						return;
					}
				}
				else if (t == textBoxRotation)
				{
					if (Math.Abs(d) > 360.0)
					{
						t.ForeColor = Color.Red;
						error = true;
						return;
					}
				}
				t.ForeColor = Control.DefaultForeColor;
			}
			catch
			{
				t.ForeColor = Color.Red;
				error = true;
			}
		}

		private void textBoxGraphics_TextChanged(object sender, EventArgs e)
		{
			if (pl_obj != null && TabControl.TabPages.Contains(tabPageGraphics))
			{
				// Cleared before checking all three boxes, so OK is enabled only when none of them
				// is in error.
				error = false;
				ValidateTextBox(textBoxScaleX);
				ValidateTextBox(textBoxScaleY);
				ValidateTextBox(textBoxRotation);
				ButtonOK.Enabled = !error;
			}
		}

		/// <summary>
		/// Briefly clears the circuit's _f1112_ to ask _f2141_ for the inherited language, restores
		/// it, then selects the matching combo entry; "ENUS" is used when there is no circuit.
		/// </summary>
		private void checkBoxInheritLanguage_CheckedChanged(object sender, EventArgs e)
		{
			if (TabControl.TabPages.Contains(tabPageLanguage))
			{
				string curr_lang = "ENUS";
				if (ref_circ != null)
				{
					string langspec = ref_circ._f1112_;
					if (checkBoxInheritLanguage.Checked) ref_circ._f1112_ = null;
					curr_lang = ref_circ._f2141_(prj);
					ref_circ._f1112_ = langspec;
				}

				foreach (GalriVia._cec_._sd_ dl in comboBoxLanguage.Items)
				{
					if (dl.ident == curr_lang)
					{
						comboBoxLanguage.SelectedItem = dl;
						break;
					}
				}
				comboBoxLanguage.Enabled = !checkBoxInheritLanguage.Checked;
			}
		}

		private void checkBoxLinesPerPage_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDownLinesPerPage.Enabled = checkBoxLinesPerPage.Checked;
		}

		private void numericUpDownLinesPerPage_ValueChanged(object sender, EventArgs e)
		{
			// A value of 0 unchecks the box, which disables the field through its own handler.
			checkBoxLinesPerPage.Checked = numericUpDownLinesPerPage.Value > 0;
		}

		private void Form_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Pages shown again are owned by TabControl; only those still hidden are disposed
			// here.
			foreach (TabPage tp in TabControl.TabPages)
			{
				if (hidden_pages.Contains(tp)) hidden_pages.Remove(tp);
			}
			foreach (TabPage tp in hidden_pages) tp.Dispose();
		}

		private void checkBoxAdoptPartsListAttributes_CheckedChanged(object sender, EventArgs e)
		{
			dpl.user_attribs_override_catalog_data = checkBoxAdoptPartsListAttributes.Checked;
			PopulateAttributeList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; every "~" text is a resource key translated in the constructor. The
		/// layer combo, the _f1b60_/_f1b61_ pair, _f1b62_ and the help button sit outside the tabs,
		/// and the anchor radio buttons have no handlers, being read only on OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkedListBoxCircuitFiles = new CheckedListBox();
			ButtonCancel = new Button();
			ButtonOK = new Button();
			_f1b53_ = new RadioButton();
			_f1b54_ = new RadioButton();
			_f1b55_ = new RadioButton();
			TabControl = new TabControl();
			tabPageIncludedCircuitFiles = new TabPage();
			tabPageListedAttributes = new TabPage();
			buttonInvertSelection = new Button();
			buttonSelectAll = new Button();
			_f1b58_ = new RadioButton();
			_f1b59_ = new RadioButton();
			checkedListBoxAttributes = new CheckedListBox();
			tabPagePrintOptions = new TabPage();
			checkBoxLinesPerPage = new CheckBox();
			numericUpDownLinesPerPage = new NumericUpDown();
			groupBox6 = new GroupBox();
			panelHeaderBG = new LineCtrls._c200_();
			labelBackgroundColor = new Label();
			groupBox5 = new GroupBox();
			_f1b65_ = new CheckBox();
			_f1b64_ = new TextBox();
			PreviewBox = new PictureBox();
			buttonColor = new Button();
			checkBoxRepeatHeader = new CheckBox();
			groupBox3 = new GroupBox();
			checkBoxDoDrawLattice = new CheckBox();
			label3 = new Label();
			panelLatticeColor = new LineCtrls._c200_();
			groupBox1 = new GroupBox();
			labelAdditionalLatticePercent = new Label();
			label_A_CellSpacingPercent = new Label();
			label1 = new Label();
			textBoxLineSpacing = new TextBox();
			label2 = new Label();
			textBoxCellSpacing = new TextBox();
			buttonFont = new Button();
			tabPageGraphics = new TabPage();
			buttonReset = new Button();
			groupBox2 = new GroupBox();
			groupBoxVertical = new GroupBox();
			radioButtonTop = new RadioButton();
			radioButtonBottom = new RadioButton();
			groupBoxHorizontal = new GroupBox();
			radioButtonRight = new RadioButton();
			radioButtonLeft = new RadioButton();
			groupBox4 = new GroupBox();
			labelScaleY = new Label();
			labelScaleX = new Label();
			textBoxScaleX = new TextBox();
			textBoxScaleY = new TextBox();
			labelDegrees = new Label();
			labelRotation = new Label();
			textBoxRotation = new TextBox();
			tabPageLanguage = new TabPage();
			groupBox7 = new GroupBox();
			labelLangNote = new Label();
			checkBoxInheritLanguage = new CheckBox();
			comboBoxLanguage = new ComboBox();
			labelLanguage = new Label();
			fontDialog = new FontDialog();
			colorDialog = new ColorDialog();
			_f1b60_ = new RadioButton();
			_f1b61_ = new RadioButton();
			_f29_ = new Button();
			_f1b62_ = new CheckBox();
			layerComboBox = new ComboBox();
			labelLayer = new Label();
			checkBoxAdoptPartsListAttributes = new CheckBox();
			TabControl.SuspendLayout();
			tabPageIncludedCircuitFiles.SuspendLayout();
			tabPageListedAttributes.SuspendLayout();
			tabPagePrintOptions.SuspendLayout();
			this.numericUpDownLinesPerPage.BeginInit();
			groupBox6.SuspendLayout();
			groupBox5.SuspendLayout();
			((ISupportInitialize)this.PreviewBox).BeginInit();
			groupBox3.SuspendLayout();
			groupBox1.SuspendLayout();
			tabPageGraphics.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBoxVertical.SuspendLayout();
			groupBoxHorizontal.SuspendLayout();
			groupBox4.SuspendLayout();
			tabPageLanguage.SuspendLayout();
			groupBox7.SuspendLayout();
			SuspendLayout();
			// 
			// checkedListBoxCircuitFiles
			// 
			this.checkedListBoxCircuitFiles.CheckOnClick = true;
			checkedListBoxCircuitFiles.FormattingEnabled = true;
			checkedListBoxCircuitFiles.Location = new Point(3, 70);
			checkedListBoxCircuitFiles.Name = "checkedListBoxCircuitFiles";
			checkedListBoxCircuitFiles.Size = new Size(572, 259);
			checkedListBoxCircuitFiles.TabIndex = 1;
			// 
			// ButtonCancel
			// 
			ButtonCancel.Anchor = (AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right));
			ButtonCancel.DialogResult = DialogResult.Cancel;
			ButtonCancel.Location = new Point(442, 429);
			ButtonCancel.Name = "ButtonCancel";
			ButtonCancel.Size = new Size(75, 23);
			ButtonCancel.TabIndex = 1;
			ButtonCancel.Text = "~ButtonCancel";
			ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			ButtonOK.Anchor = (AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right));
			ButtonOK.DialogResult = DialogResult.OK;
			ButtonOK.Location = new Point(361, 429);
			ButtonOK.Name = "ButtonOK";
			ButtonOK.Size = new Size(75, 23);
			ButtonOK.TabIndex = 0;
			ButtonOK.Text = "~ButtonOK";
			ButtonOK.UseVisualStyleBackColor = true;
			ButtonOK.Click += new EventHandler(ButtonOK_Click);
			// 
			// _f1b53_
			// 
			_f1b53_.AutoSize = true;
			_f1b53_.Location = new Point(6, 6);
			_f1b53_.Name = "_f1b53_";
			_f1b53_.Size = new Size(246, 17);
			_f1b53_.TabIndex = 12;
			_f1b53_.TabStop = true;
			_f1b53_.Text = "~OptionDoIncludeThisCircuitsComponentsOnly";
			_f1b53_.UseVisualStyleBackColor = true;
			_f1b53_.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			// 
			// _f1b54_
			// 
			_f1b54_.AutoSize = true;
			_f1b54_.Location = new Point(6, 27);
			_f1b54_.Name = "_f1b54_";
			_f1b54_.Size = new Size(177, 17);
			_f1b54_.TabIndex = 13;
			_f1b54_.TabStop = true;
			_f1b54_.Text = "~OptionDoIncludeAllProjectFiles";
			_f1b54_.UseVisualStyleBackColor = true;
			_f1b54_.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			// 
			// _f1b55_
			// 
			_f1b55_.AutoSize = true;
			_f1b55_.Location = new Point(6, 48);
			_f1b55_.Name = "_f1b55_";
			_f1b55_.Size = new Size(175, 17);
			_f1b55_.TabIndex = 14;
			_f1b55_.TabStop = true;
			_f1b55_.Text = "~OptionDoIncludeSelectedFiles";
			_f1b55_.UseVisualStyleBackColor = true;
			_f1b55_.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			// 
			// TabControl
			// 
			TabControl.Controls.Add(tabPageIncludedCircuitFiles);
			TabControl.Controls.Add(tabPageListedAttributes);
			TabControl.Controls.Add(tabPagePrintOptions);
			TabControl.Controls.Add(tabPageGraphics);
			TabControl.Controls.Add(tabPageLanguage);
			TabControl.Location = new Point(12, 62);
			TabControl.Name = "TabControl";
			TabControl.SelectedIndex = 0;
			TabControl.Size = new Size(586, 361);
			TabControl.TabIndex = 15;
			// 
			// tabPageIncludedCircuitFiles
			// 
			tabPageIncludedCircuitFiles.Controls.Add(_f1b53_);
			tabPageIncludedCircuitFiles.Controls.Add(_f1b55_);
			tabPageIncludedCircuitFiles.Controls.Add(checkedListBoxCircuitFiles);
			tabPageIncludedCircuitFiles.Controls.Add(_f1b54_);
			tabPageIncludedCircuitFiles.Location = new Point(4, 22);
			tabPageIncludedCircuitFiles.Name = "tabPageIncludedCircuitFiles";
			tabPageIncludedCircuitFiles.Padding = new Padding(3);
			tabPageIncludedCircuitFiles.Size = new Size(578, 335);
			tabPageIncludedCircuitFiles.TabIndex = 0;
			tabPageIncludedCircuitFiles.Text = "~TabIncludedCircuitFiles";
			tabPageIncludedCircuitFiles.UseVisualStyleBackColor = true;
			// 
			// tabPageListedAttributes
			// 
			tabPageListedAttributes.Controls.Add(checkBoxAdoptPartsListAttributes);
			tabPageListedAttributes.Controls.Add(buttonInvertSelection);
			tabPageListedAttributes.Controls.Add(buttonSelectAll);
			tabPageListedAttributes.Controls.Add(_f1b58_);
			tabPageListedAttributes.Controls.Add(_f1b59_);
			tabPageListedAttributes.Controls.Add(checkedListBoxAttributes);
			tabPageListedAttributes.Location = new Point(4, 22);
			tabPageListedAttributes.Name = "tabPageListedAttributes";
			tabPageListedAttributes.Padding = new Padding(3);
			tabPageListedAttributes.Size = new Size(578, 335);
			tabPageListedAttributes.TabIndex = 1;
			tabPageListedAttributes.Text = "~TabListedAttributes";
			tabPageListedAttributes.UseVisualStyleBackColor = true;
			// 
			// buttonInvertSelection
			// 
			buttonInvertSelection.Location = new Point(429, 23);
			buttonInvertSelection.Name = "buttonInvertSelection";
			buttonInvertSelection.Size = new Size(143, 23);
			buttonInvertSelection.TabIndex = 19;
			buttonInvertSelection.Text = "~ButtonInvertSelection";
			buttonInvertSelection.UseVisualStyleBackColor = true;
			buttonInvertSelection.Click += new EventHandler(buttonInvertSelection_Click);
			// 
			// buttonSelectAll
			// 
			buttonSelectAll.Location = new Point(280, 23);
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.Size = new Size(143, 23);
			buttonSelectAll.TabIndex = 18;
			buttonSelectAll.Text = "~ButtonSelectAll";
			buttonSelectAll.UseVisualStyleBackColor = true;
			buttonSelectAll.Click += new EventHandler(buttonSelectAll_Click);
			// 
			// _f1b58_
			// 
			_f1b58_.AutoSize = true;
			_f1b58_.Location = new Point(6, 29);
			_f1b58_.Name = "_f1b58_";
			_f1b58_.Size = new Size(179, 17);
			_f1b58_.TabIndex = 17;
			_f1b58_.TabStop = true;
			_f1b58_.Text = "~OptionDoListSelectedAttributes";
			_f1b58_.UseVisualStyleBackColor = true;
			_f1b58_.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			// 
			// _f1b59_
			// 
			_f1b59_.AutoSize = true;
			_f1b59_.Location = new Point(6, 6);
			_f1b59_.Name = "_f1b59_";
			_f1b59_.Size = new Size(148, 17);
			_f1b59_.TabIndex = 16;
			_f1b59_.TabStop = true;
			_f1b59_.Text = "~OptionDoListAllAttributes";
			_f1b59_.UseVisualStyleBackColor = true;
			_f1b59_.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
			// 
			// checkedListBoxAttributes
			// 
			this.checkedListBoxAttributes.CheckOnClick = true;
			checkedListBoxAttributes.FormattingEnabled = true;
			checkedListBoxAttributes.Location = new Point(3, 55);
			checkedListBoxAttributes.Name = "checkedListBoxAttributes";
			checkedListBoxAttributes.Size = new Size(572, 244);
			checkedListBoxAttributes.TabIndex = 0;
			// 
			// tabPagePrintOptions
			// 
			tabPagePrintOptions.Controls.Add(checkBoxLinesPerPage);
			tabPagePrintOptions.Controls.Add(this.numericUpDownLinesPerPage);
			tabPagePrintOptions.Controls.Add(groupBox6);
			tabPagePrintOptions.Controls.Add(groupBox5);
			tabPagePrintOptions.Controls.Add(PreviewBox);
			tabPagePrintOptions.Controls.Add(buttonColor);
			tabPagePrintOptions.Controls.Add(checkBoxRepeatHeader);
			tabPagePrintOptions.Controls.Add(groupBox3);
			tabPagePrintOptions.Controls.Add(groupBox1);
			tabPagePrintOptions.Controls.Add(buttonFont);
			tabPagePrintOptions.Location = new Point(4, 22);
			tabPagePrintOptions.Name = "tabPagePrintOptions";
			tabPagePrintOptions.Padding = new Padding(3);
			tabPagePrintOptions.Size = new Size(578, 335);
			tabPagePrintOptions.TabIndex = 2;
			tabPagePrintOptions.Text = "~TabPrintOptions";
			tabPagePrintOptions.UseVisualStyleBackColor = true;
			// 
			// checkBoxLinesPerPage
			// 
			checkBoxLinesPerPage.AutoSize = true;
			checkBoxLinesPerPage.Location = new Point(290, 222);
			checkBoxLinesPerPage.Name = "checkBoxLinesPerPage";
			checkBoxLinesPerPage.Size = new Size(130, 17);
			checkBoxLinesPerPage.TabIndex = 20;
			checkBoxLinesPerPage.Text = "~OptionLinesPerPage";
			checkBoxLinesPerPage.UseVisualStyleBackColor = true;
			checkBoxLinesPerPage.Visible = false;
			checkBoxLinesPerPage.CheckedChanged += new EventHandler(checkBoxLinesPerPage_CheckedChanged);
			// 
			// numericUpDownLinesPerPage
			// 
			this.numericUpDownLinesPerPage.Location = new Point(461, 221);
			this.numericUpDownLinesPerPage.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDownLinesPerPage.Name = "numericUpDownLinesPerPage";
			this.numericUpDownLinesPerPage.Size = new Size(69, 20);
			this.numericUpDownLinesPerPage.TabIndex = 19;
			this.numericUpDownLinesPerPage.Visible = false;
			this.numericUpDownLinesPerPage.ValueChanged += new EventHandler(numericUpDownLinesPerPage_ValueChanged);
			// 
			// groupBox6
			// 
			groupBox6.Controls.Add(panelHeaderBG);
			groupBox6.Controls.Add(labelBackgroundColor);
			groupBox6.Location = new Point(11, 78);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new Size(259, 44);
			groupBox6.TabIndex = 1;
			groupBox6.TabStop = false;
			groupBox6.Text = "~LabelColumnHeader";
			// 
			// panelHeaderBG
			// 
			panelHeaderBG.color = Color.Black;
			panelHeaderBG.Location = new Point(129, 17);
			panelHeaderBG.Name = "panelHeaderBG";
			panelHeaderBG.Size = new Size(124, 21);
			panelHeaderBG.TabIndex = 1;
			// 
			// labelBackgroundColor
			// 
			labelBackgroundColor.AutoSize = true;
			labelBackgroundColor.Location = new Point(14, 21);
			labelBackgroundColor.Name = "labelBackgroundColor";
			labelBackgroundColor.Size = new Size(122, 13);
			labelBackgroundColor.TabIndex = 0;
			labelBackgroundColor.Text = "~LabelBackgroundColor";
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(_f1b65_);
			groupBox5.Controls.Add(_f1b64_);
			groupBox5.Location = new Point(11, 203);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new Size(259, 104);
			groupBox5.TabIndex = 3;
			groupBox5.TabStop = false;
			groupBox5.Text = "~LabelPageHeader";
			// 
			// _f1b65_
			// 
			_f1b65_.AutoSize = true;
			_f1b65_.Location = new Point(17, 84);
			_f1b65_.Name = "_f1b65_";
			_f1b65_.Size = new Size(145, 17);
			_f1b65_.TabIndex = 1;
			_f1b65_.Text = "~OptionAdoptDescription";
			_f1b65_.UseVisualStyleBackColor = true;
			_f1b65_.CheckedChanged += new EventHandler(checkBoxAdoptDescription_CheckedChanged);
			// 
			// _f1b64_
			// 
			_f1b64_.Location = new Point(6, 19);
			_f1b64_.Multiline = true;
			_f1b64_.Name = "_f1b64_";
			_f1b64_.Size = new Size(247, 59);
			_f1b64_.TabIndex = 0;
			_f1b64_.TextChanged += new EventHandler(textBoxHeader_TextChanged);
			_f1b64_.Enter += new EventHandler(textBoxHeader_Enter);
			_f1b64_.Leave += new EventHandler(textBoxHeader_Leave);
			// 
			// PreviewBox
			// 
			PreviewBox.BorderStyle = BorderStyle.Fixed3D;
			PreviewBox.Location = new Point(279, 35);
			PreviewBox.Name = "PreviewBox";
			PreviewBox.Size = new Size(293, 294);
			PreviewBox.TabIndex = 17;
			PreviewBox.TabStop = false;
			// 
			// buttonColor
			// 
			buttonColor.Location = new Point(396, 6);
			buttonColor.Name = "buttonColor";
			buttonColor.Size = new Size(111, 23);
			buttonColor.TabIndex = 6;
			buttonColor.Text = "~ButtonColor";
			buttonColor.UseVisualStyleBackColor = true;
			buttonColor.Click += new EventHandler(buttonColor_Click);
			// 
			// checkBoxRepeatHeader
			// 
			checkBoxRepeatHeader.AutoSize = true;
			checkBoxRepeatHeader.Location = new Point(17, 313);
			checkBoxRepeatHeader.Name = "checkBoxRepeatHeader";
			checkBoxRepeatHeader.Size = new Size(233, 17);
			checkBoxRepeatHeader.TabIndex = 4;
			checkBoxRepeatHeader.Text = "~OptionRepeatColumnHeaderOnEachPage";
			checkBoxRepeatHeader.UseVisualStyleBackColor = true;
			checkBoxRepeatHeader.CheckedChanged += new EventHandler(checkBoxRepeatHeader_CheckedChanged);
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(checkBoxDoDrawLattice);
			groupBox3.Controls.Add(label3);
			groupBox3.Controls.Add(panelLatticeColor);
			groupBox3.Location = new Point(11, 128);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new Size(259, 69);
			groupBox3.TabIndex = 2;
			groupBox3.TabStop = false;
			groupBox3.Text = "~LabelTableLattice";
			// 
			// checkBoxDoDrawLattice
			// 
			checkBoxDoDrawLattice.AutoSize = true;
			checkBoxDoDrawLattice.Location = new Point(17, 19);
			checkBoxDoDrawLattice.Name = "checkBoxDoDrawLattice";
			checkBoxDoDrawLattice.Size = new Size(135, 17);
			checkBoxDoDrawLattice.TabIndex = 0;
			checkBoxDoDrawLattice.Text = "~OptionDoDrawLattice";
			checkBoxDoDrawLattice.UseVisualStyleBackColor = true;
			checkBoxDoDrawLattice.CheckedChanged += new EventHandler(checkBoxDoDrawLattice_CheckedChanged);
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(14, 46);
			label3.Name = "label3";
			label3.Size = new Size(64, 13);
			label3.TabIndex = 1;
			label3.Text = "~LabelColor";
			// 
			// panelLatticeColor
			// 
			panelLatticeColor.color = Color.Black;
			panelLatticeColor.Location = new Point(129, 42);
			panelLatticeColor.Name = "panelLatticeColor";
			panelLatticeColor.Size = new Size(124, 21);
			panelLatticeColor.TabIndex = 2;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(labelAdditionalLatticePercent);
			groupBox1.Controls.Add(label_A_CellSpacingPercent);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(textBoxLineSpacing);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(textBoxCellSpacing);
			groupBox1.Location = new Point(11, 6);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(259, 66);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "~LabelLineandCellSpacing";
			// 
			// labelAdditionalLatticePercent
			// 
			labelAdditionalLatticePercent.AutoSize = true;
			labelAdditionalLatticePercent.Location = new Point(223, 42);
			labelAdditionalLatticePercent.Name = "labelAdditionalLatticePercent";
			labelAdditionalLatticePercent.Size = new Size(15, 13);
			labelAdditionalLatticePercent.TabIndex = 5;
			labelAdditionalLatticePercent.Text = "%";
			// 
			// label_A_CellSpacingPercent
			// 
			label_A_CellSpacingPercent.AutoSize = true;
			label_A_CellSpacingPercent.Location = new Point(223, 16);
			label_A_CellSpacingPercent.Name = "label_A_CellSpacingPercent";
			label_A_CellSpacingPercent.Size = new Size(15, 13);
			label_A_CellSpacingPercent.TabIndex = 2;
			label_A_CellSpacingPercent.Text = "%";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(14, 16);
			label1.Name = "label1";
			label1.Size = new Size(172, 13);
			label1.TabIndex = 0;
			label1.Text = "~LabelAdditionalTableLineSpacing";
			// 
			// textBoxLineSpacing
			// 
			textBoxLineSpacing.Location = new Point(176, 13);
			textBoxLineSpacing.Name = "textBoxLineSpacing";
			textBoxLineSpacing.Size = new Size(41, 20);
			textBoxLineSpacing.TabIndex = 1;
			textBoxLineSpacing.TextChanged += new EventHandler(textBoxLineSpacing_TextChanged);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(14, 42);
			label2.Name = "label2";
			label2.Size = new Size(143, 13);
			label2.TabIndex = 3;
			label2.Text = "~AdditionalTableCellSpacing";
			// 
			// textBoxCellSpacing
			// 
			textBoxCellSpacing.Location = new Point(176, 39);
			textBoxCellSpacing.Name = "textBoxCellSpacing";
			textBoxCellSpacing.Size = new Size(41, 20);
			textBoxCellSpacing.TabIndex = 4;
			textBoxCellSpacing.TextChanged += new EventHandler(textBoxCellSpacing_TextChanged);
			// 
			// buttonFont
			// 
			buttonFont.Location = new Point(279, 6);
			buttonFont.Name = "buttonFont";
			buttonFont.Size = new Size(111, 23);
			buttonFont.TabIndex = 5;
			buttonFont.Text = "~ButtonFont";
			buttonFont.UseVisualStyleBackColor = true;
			buttonFont.Click += new EventHandler(buttonFont_Click);
			// 
			// tabPageGraphics
			// 
			tabPageGraphics.Controls.Add(buttonReset);
			tabPageGraphics.Controls.Add(groupBox2);
			tabPageGraphics.Controls.Add(groupBox4);
			tabPageGraphics.Controls.Add(labelDegrees);
			tabPageGraphics.Controls.Add(labelRotation);
			tabPageGraphics.Controls.Add(textBoxRotation);
			tabPageGraphics.Location = new Point(4, 22);
			tabPageGraphics.Name = "tabPageGraphics";
			tabPageGraphics.Padding = new Padding(3);
			tabPageGraphics.Size = new Size(578, 335);
			tabPageGraphics.TabIndex = 3;
			tabPageGraphics.Text = "~TabDrawingProperties";
			tabPageGraphics.UseVisualStyleBackColor = true;
			// 
			// buttonReset
			// 
			buttonReset.Location = new Point(454, 306);
			buttonReset.Name = "buttonReset";
			buttonReset.Size = new Size(118, 23);
			buttonReset.TabIndex = 15;
			buttonReset.Text = "~ButtonReset";
			buttonReset.UseVisualStyleBackColor = true;
			buttonReset.Click += new EventHandler(buttonReset_Click);
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(groupBoxVertical);
			groupBox2.Controls.Add(groupBoxHorizontal);
			groupBox2.Location = new Point(6, 6);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(300, 102);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "~LabelAnchorPosition";
			// 
			// groupBoxVertical
			// 
			groupBoxVertical.Controls.Add(radioButtonTop);
			groupBoxVertical.Controls.Add(radioButtonBottom);
			groupBoxVertical.Location = new Point(152, 19);
			groupBoxVertical.Name = "groupBoxVertical";
			groupBoxVertical.Size = new Size(140, 74);
			groupBoxVertical.TabIndex = 1;
			groupBoxVertical.TabStop = false;
			groupBoxVertical.Text = "~VerticalAlignment";
			// 
			// radioButtonTop
			// 
			radioButtonTop.AutoSize = true;
			radioButtonTop.Location = new Point(6, 19);
			radioButtonTop.Name = "radioButtonTop";
			radioButtonTop.Size = new Size(97, 17);
			radioButtonTop.TabIndex = 0;
			radioButtonTop.TabStop = true;
			radioButtonTop.Text = "~TopAlignment";
			radioButtonTop.UseVisualStyleBackColor = true;
			// 
			// radioButtonBottom
			// 
			radioButtonBottom.AutoSize = true;
			radioButtonBottom.Location = new Point(6, 43);
			radioButtonBottom.Name = "radioButtonBottom";
			radioButtonBottom.Size = new Size(111, 17);
			radioButtonBottom.TabIndex = 1;
			radioButtonBottom.TabStop = true;
			radioButtonBottom.Text = "~BottomAlignment";
			radioButtonBottom.UseVisualStyleBackColor = true;
			// 
			// groupBoxHorizontal
			// 
			groupBoxHorizontal.Controls.Add(radioButtonRight);
			groupBoxHorizontal.Controls.Add(radioButtonLeft);
			groupBoxHorizontal.Location = new Point(6, 19);
			groupBoxHorizontal.Name = "groupBoxHorizontal";
			groupBoxHorizontal.Size = new Size(140, 74);
			groupBoxHorizontal.TabIndex = 0;
			groupBoxHorizontal.TabStop = false;
			groupBoxHorizontal.Text = "~HorizontalAlignment";
			// 
			// radioButtonRight
			// 
			radioButtonRight.AutoSize = true;
			radioButtonRight.Location = new Point(6, 43);
			radioButtonRight.Name = "radioButtonRight";
			radioButtonRight.Size = new Size(103, 17);
			radioButtonRight.TabIndex = 1;
			radioButtonRight.TabStop = true;
			radioButtonRight.Text = "~RightAlignment";
			radioButtonRight.UseVisualStyleBackColor = true;
			// 
			// radioButtonLeft
			// 
			radioButtonLeft.AutoSize = true;
			radioButtonLeft.Location = new Point(6, 19);
			radioButtonLeft.Name = "radioButtonLeft";
			radioButtonLeft.Size = new Size(96, 17);
			radioButtonLeft.TabIndex = 0;
			radioButtonLeft.TabStop = true;
			radioButtonLeft.Text = "~LeftAlignment";
			radioButtonLeft.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(labelScaleY);
			groupBox4.Controls.Add(labelScaleX);
			groupBox4.Controls.Add(textBoxScaleX);
			groupBox4.Controls.Add(textBoxScaleY);
			groupBox4.Location = new Point(6, 114);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new Size(300, 46);
			groupBox4.TabIndex = 1;
			groupBox4.TabStop = false;
			groupBox4.Text = "~LabelScale";
			// 
			// labelScaleY
			// 
			labelScaleY.AutoSize = true;
			labelScaleY.Location = new Point(150, 22);
			labelScaleY.Name = "labelScaleY";
			labelScaleY.Size = new Size(12, 13);
			labelScaleY.TabIndex = 2;
			labelScaleY.Text = "y";
			// 
			// labelScaleX
			// 
			labelScaleX.AutoSize = true;
			labelScaleX.Location = new Point(4, 22);
			labelScaleX.Name = "labelScaleX";
			labelScaleX.Size = new Size(12, 13);
			labelScaleX.TabIndex = 0;
			labelScaleX.Text = "x";
			// 
			// textBoxScaleX
			// 
			textBoxScaleX.Location = new Point(22, 19);
			textBoxScaleX.Name = "textBoxScaleX";
			textBoxScaleX.Size = new Size(87, 20);
			textBoxScaleX.TabIndex = 1;
			textBoxScaleX.TextChanged += new EventHandler(textBoxGraphics_TextChanged);
			// 
			// textBoxScaleY
			// 
			textBoxScaleY.Location = new Point(168, 19);
			textBoxScaleY.Name = "textBoxScaleY";
			textBoxScaleY.Size = new Size(87, 20);
			textBoxScaleY.TabIndex = 3;
			textBoxScaleY.TextChanged += new EventHandler(textBoxGraphics_TextChanged);
			// 
			// labelDegrees
			// 
			labelDegrees.AutoSize = true;
			labelDegrees.Location = new Point(250, 175);
			labelDegrees.Name = "labelDegrees";
			labelDegrees.Size = new Size(90, 13);
			labelDegrees.TabIndex = 4;
			labelDegrees.Text = "~AngularDegrees";
			// 
			// labelRotation
			// 
			labelRotation.AutoSize = true;
			labelRotation.Location = new Point(33, 175);
			labelRotation.Name = "labelRotation";
			labelRotation.Size = new Size(80, 13);
			labelRotation.TabIndex = 2;
			labelRotation.Text = "~LabelRotation";
			// 
			// textBoxRotation
			// 
			textBoxRotation.Location = new Point(157, 172);
			textBoxRotation.Name = "textBoxRotation";
			textBoxRotation.Size = new Size(87, 20);
			textBoxRotation.TabIndex = 3;
			textBoxRotation.TextChanged += new EventHandler(textBoxGraphics_TextChanged);
			// 
			// tabPageLanguage
			// 
			tabPageLanguage.Controls.Add(groupBox7);
			tabPageLanguage.Controls.Add(checkBoxInheritLanguage);
			tabPageLanguage.Controls.Add(comboBoxLanguage);
			tabPageLanguage.Controls.Add(labelLanguage);
			tabPageLanguage.Location = new Point(4, 22);
			tabPageLanguage.Name = "tabPageLanguage";
			tabPageLanguage.Padding = new Padding(3);
			tabPageLanguage.Size = new Size(578, 335);
			tabPageLanguage.TabIndex = 4;
			tabPageLanguage.Text = "~TabOptionsLanguage";
			tabPageLanguage.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			groupBox7.Controls.Add(labelLangNote);
			groupBox7.Location = new Point(6, 84);
			groupBox7.Name = "groupBox7";
			groupBox7.Size = new Size(385, 141);
			groupBox7.TabIndex = 34;
			groupBox7.TabStop = false;
			// 
			// labelLangNote
			// 
			labelLangNote.Anchor = (AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
				| AnchorStyles.Right)));
			labelLangNote.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte) (0));
			labelLangNote.Location = new Point(6, 16);
			labelLangNote.Name = "labelLangNote";
			labelLangNote.Size = new Size(373, 122);
			labelLangNote.TabIndex = 5;
			labelLangNote.Text = "~NoteChangePartsListLanguage";
			// 
			// checkBoxInheritLanguage
			// 
			checkBoxInheritLanguage.AutoSize = true;
			checkBoxInheritLanguage.Location = new Point(6, 22);
			checkBoxInheritLanguage.Name = "checkBoxInheritLanguage";
			checkBoxInheritLanguage.Size = new Size(173, 17);
			checkBoxInheritLanguage.TabIndex = 33;
			checkBoxInheritLanguage.Text = "~OptionInheritFromParentNode";
			checkBoxInheritLanguage.UseVisualStyleBackColor = true;
			checkBoxInheritLanguage.CheckedChanged += new EventHandler(checkBoxInheritLanguage_CheckedChanged);
			// 
			// comboBoxLanguage
			// 
			comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxLanguage.FormattingEnabled = true;
			comboBoxLanguage.Location = new Point(97, 57);
			comboBoxLanguage.Name = "comboBoxLanguage";
			comboBoxLanguage.Size = new Size(165, 21);
			comboBoxLanguage.TabIndex = 32;
			// 
			// labelLanguage
			// 
			labelLanguage.AutoSize = true;
			labelLanguage.Location = new Point(3, 60);
			labelLanguage.Name = "labelLanguage";
			labelLanguage.Size = new Size(88, 13);
			labelLanguage.TabIndex = 31;
			labelLanguage.Text = "~LabelLanguage";
			// 
			// _f1b60_
			// 
			_f1b60_.AutoSize = true;
			_f1b60_.Checked = true;
			_f1b60_.Location = new Point(22, 12);
			_f1b60_.Name = "_f1b60_";
			_f1b60_.Size = new Size(165, 17);
			_f1b60_.TabIndex = 0;
			_f1b60_.TabStop = true;
			_f1b60_.Text = "~OptionAccumulatedPartsList";
			_f1b60_.UseVisualStyleBackColor = true;
			_f1b60_.CheckedChanged += new EventHandler(radioButtonAccumulateParts_CheckedChanged);
			// 
			// _f1b61_
			// 
			_f1b61_.AutoSize = true;
			_f1b61_.Location = new Point(22, 35);
			_f1b61_.Name = "_f1b61_";
			_f1b61_.Size = new Size(169, 17);
			_f1b61_.TabIndex = 2;
			_f1b61_.TabStop = true;
			_f1b61_.Text = "~OptionSinglePositionPartsList";
			_f1b61_.UseVisualStyleBackColor = true;
			_f1b61_.CheckedChanged += new EventHandler(radioButtonSinglePosition_CheckedChanged);
			// 
			// _f29_
			// 
			_f29_.Anchor = (AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right));
			_f29_.Location = new Point(523, 429);
			_f29_.Name = "_f29_";
			_f29_.Size = new Size(75, 23);
			_f29_.TabIndex = 4;
			_f29_.Text = "~ButtonHelp";
			_f29_.UseVisualStyleBackColor = true;
			_f29_.Click += new EventHandler(buttonHelp_Click);
			// 
			// _f1b62_
			// 
			_f1b62_.AutoSize = true;
			_f1b62_.Location = new Point(233, 13);
			_f1b62_.Name = "_f1b62_";
			_f1b62_.Size = new Size(132, 17);
			_f1b62_.TabIndex = 1;
			_f1b62_.Text = "~OptionSortAsNumber";
			_f1b62_.UseVisualStyleBackColor = true;
			// 
			// layerComboBox
			// 
			this.layerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.layerComboBox.FormattingEnabled = true;
			this.layerComboBox.Location = new Point(349, 36);
			this.layerComboBox.Name = "layerComboBox";
			this.layerComboBox.Size = new Size(249, 21);
			this.layerComboBox.TabIndex = 17;
			// 
			// labelLayer
			// 
			this.labelLayer.AutoSize = true;
			this.labelLayer.Location = new Point(263, 39);
			this.labelLayer.Name = "labelLayer";
			this.labelLayer.Size = new Size(66, 13);
			this.labelLayer.TabIndex = 16;
			this.labelLayer.Text = "~LabelLayer";
			// 
			// checkBoxAdoptPartsListAttributes
			// 
			checkBoxAdoptPartsListAttributes.AutoSize = true;
			checkBoxAdoptPartsListAttributes.Location = new Point(6, 312);
			checkBoxAdoptPartsListAttributes.Name = "checkBoxAdoptPartsListAttributes";
			checkBoxAdoptPartsListAttributes.Size = new Size(255, 17);
			checkBoxAdoptPartsListAttributes.TabIndex = 20;
			checkBoxAdoptPartsListAttributes.Text = "~OptionUserAttributesOverrideCatalogData";
			checkBoxAdoptPartsListAttributes.UseVisualStyleBackColor = true;
			checkBoxAdoptPartsListAttributes.CheckedChanged += new EventHandler(checkBoxAdoptPartsListAttributes_CheckedChanged);
			// 
			// _ca8_
			// 
			AcceptButton = ButtonOK;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = ButtonCancel;
			ClientSize = new Size(610, 464);
			Controls.Add(this.layerComboBox);
			Controls.Add(this.labelLayer);
			Controls.Add(_f1b62_);
			Controls.Add(_f29_);
			Controls.Add(_f1b61_);
			Controls.Add(_f1b60_);
			Controls.Add(TabControl);
			Controls.Add(ButtonCancel);
			Controls.Add(ButtonOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "_ca8_";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "~TitlePartsListProperties";
			FormClosed += new FormClosedEventHandler(Form_FormClosed);
			Load += new EventHandler(Form_Load);
			TabControl.ResumeLayout(false);
			tabPageIncludedCircuitFiles.ResumeLayout(false);
			tabPageIncludedCircuitFiles.PerformLayout();
			tabPageListedAttributes.ResumeLayout(false);
			tabPageListedAttributes.PerformLayout();
			tabPagePrintOptions.ResumeLayout(false);
			tabPagePrintOptions.PerformLayout();
			this.numericUpDownLinesPerPage.EndInit();
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			((ISupportInitialize)this.PreviewBox).EndInit();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			tabPageGraphics.ResumeLayout(false);
			tabPageGraphics.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBoxVertical.ResumeLayout(false);
			groupBoxVertical.PerformLayout();
			groupBoxHorizontal.ResumeLayout(false);
			groupBoxHorizontal.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			tabPageLanguage.ResumeLayout(false);
			tabPageLanguage.PerformLayout();
			groupBox7.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
