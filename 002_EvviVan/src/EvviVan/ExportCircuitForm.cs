/*
 * Configures a circuit or project export. The user picks an output format, a target size (as a
 * percent scale, in millimetres or in pixels), a resolution, a color depth and the project
 * circuits to include, and the choices land in public fields for the caller to read. Settings come
 * from a registry key in the constructor and are written back only when OK passes validation.
 * TextChanged handlers keep the three size forms in step through GetValues and the
 * refWidth/refHeight reference size. A 10 ms timer collapses preview requests into one render of
 * the selected circuit, and each rendered bitmap is cached by circuit and logo box id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using GalriVia;

namespace EvviVan {
	public class ExportCircuitForm : Form
	{
		// circuit configuration
		public bool aspect = true, setScalePercent = true;
		/// <summary>
		/// scale is a percentage and res is in dots per inch. At 100% with res 300, a reference
		/// width of 800 gives 100*300*800/10000 = 2400 pixels.
		/// </summary>
		public int scale = 100, res = 300;
		/// <summary>
		/// The four absolute sizes are derived from scale, or derive it, depending on which of
		/// setScalePercent, setAbsPixel and setAbsMillimeter is set.
		/// </summary>
		public int absPixelWidth, absPixelHeight, absMillimeterWidth, absMillimeterHeight;
		/// <summary>
		/// These mirror the size-mode radio buttons. UpdateSizes tests setAbsMillimeter first, then
		/// setAbsPixel, and otherwise falls back to percent mode.
		/// </summary>
		public bool setAbsPixel, setAbsMillimeter;
		/// <summary>
		/// Full output path. ButtonOK_Click replaces its extension with the chosen format, so
		/// "a.ct" becomes "a.tif" for TIF.
		/// </summary>
		public string filename;
		/// <summary>
		/// format holds the upper-case code that GetSelectedFormat returns. defaultPath is only
		/// read from the registry, and it redirects filename into that folder when the folder
		/// exists.
		/// </summary>
		public string format = "TIF", defaultPath;
		public bool exportCrossReferenceLinks = true, encodeUnicodeCharacters;
		/// <summary>What the DXF writer takes from this dialog: texts with Unicode escapes.</summary>
		public bool DxfOptions => encodeUnicodeCharacters;
		public bool overrideLinkColor = true;
		public Color linkColor = Color.MediumBlue;
		/// <summary>
		/// Bits per pixel. Only 24, 16, 8, 4 and 1 are produced by the combo box handler, and Load
		/// maps any stored value onto the nearest of these.
		/// </summary>
		public int colorDepth = 24;
		public bool optionFlag = true;
		/// <summary>
		/// These gate the PDF, WMF and DXF radio buttons. Load clears all three together when the
		/// shared or per-circuit _f201b_ flag is set, and GetSelectedFormat ignores a checked but
		/// disallowed format.
		/// </summary>
		private bool allowPdfExport;
		private bool exportProjectForced;
		private bool allowWmfExport = true, allowDxfExport = true;
		/// <summary>
		/// Circuit for single-circuit export. It is null when only a project is exported, and then
		/// Load forces project mode.
		/// </summary>
		private FTCircuit circ;
		/// <summary>
		/// Logo box id paired with circ. It forms part of the preview cache key and is replaced by
		/// the list item's _f2a6_ in project mode.
		/// </summary>
		private long circuitLogoBoxId;
		public FTProject prj;

		//dialog configuration
		private string regKey = null;
		/// <summary>
		/// Reference drawing size at 100% scale, in hundredths of an inch, as the size formulas
		/// show: pixels = scale*res*refWidth/10000. Both must be nonzero, because every size
		/// conversion divides by one of them.
		/// </summary>
		private int refWidth, refHeight;

		/// <summary>
		/// Set at the end of Load. Until then GetValues returns false, so TextChanged events raised
		/// while Load fills the text boxes change nothing.
		/// </summary>
		private bool initialized = false;
		private bool previewPending;
		/// <summary>
		/// Setting this restarts the timer and blanks the image, so rapid requests merge into one
		/// render 10 ms after the last one. Before Load creates the timer, only the flag is stored.
		/// </summary>
		private bool PreviewRequested {
			get { return previewPending; }
			set {
				if (previewTimer != null) previewTimer.Stop();
				previewPending = value;
				if (value && previewTimer != null) { 
					previewTimer.Start();
					pictureBox1.Image = null;
				}
			}
		}
		private Timer previewTimer;
		/// <summary>
		/// True if a caller forced it through the setter. Otherwise it is true only when the
		/// circuit list is enabled and the project checkbox is checked.
		/// </summary>
		public bool ExportProject {
			get {
				if (!exportProjectForced) {
					if (circuitListBox.Enabled) return exportProjectCheckBox.Checked;
					else return false;
				}
				return true;
			}
			set { exportProjectForced = value; }
		}
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes every cached bitmap before emptying the dictionary. It runs when the cache
		/// exceeds 100 entries and when the form closes.
		/// </summary>
		private void ClearPreviewCache() {
			foreach (long id in previewCache.Keys) {
				TS ts = previewCache[id];
				if (ts.bitmap != null) ts.bitmap.Dispose();
			}
			previewCache.Clear();
		}

		private void SaveSettings() {
			// The registry stores ints as numbers and bools as the strings "True"/"False". That is
			// why LoadSettings casts the ints back and reads the bools through Boolean.Parse.
			Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this.regKey);
			if (registryKey != null) {
				try {
					registryKey.SetValue("Scale", scale);
					registryKey.SetValue("AbsPixelWidth", absPixelWidth);
					registryKey.SetValue("AbsPixelHeight", absPixelHeight);
					registryKey.SetValue("AbsMillimeterWidth", absMillimeterWidth);
					registryKey.SetValue("AbsMillimeterHeight", absMillimeterHeight);
					registryKey.SetValue("SetScalePercent", setScalePercent);
					registryKey.SetValue("SetAbsPixel", setAbsPixel);
					registryKey.SetValue("SetAbsMillimiter", setAbsMillimeter);
					registryKey.SetValue("MaintainAspectRatio", this.aspect);
					registryKey.SetValue("Resolution", this.res);
					registryKey.SetValue("FileFormat", this.format);
					registryKey.SetValue("ColorDepth", colorDepth);
					registryKey.SetValue("ExportCrossReferenceLinks", exportCrossReferenceLinks);
					registryKey.SetValue("OverrideLinkColor", overrideLinkColor);
					registryKey.SetValue("LinkColor", linkColor.ToArgb());
					registryKey.SetValue("EncodeUnicodeCharacters", encodeUnicodeCharacters);
				}
				catch (Exception) { }
				registryKey.Close();
			}
		}
		private void LoadSettings() {
			if (this.regKey != null) {
				// Each value falls back to the current field value when it is absent. The first
				// failed cast or parse stops the remaining reads, so later fields keep their
				// defaults.
				Microsoft.Win32.RegistryKey registryKey = GalriVia._c1af_.OpenSubKey(this.regKey);
				if (registryKey != null) {
					try {
						this.scale = (int)registryKey.GetValue("Scale", this.scale);
						absPixelWidth = (int)registryKey.GetValue("AbsPixelWidth", this.absPixelWidth);
						absPixelHeight = (int)registryKey.GetValue("AbsPixelHeight", this.absPixelHeight);
						absMillimeterWidth = (int)registryKey.GetValue("AbsMillimeterWidth", this.absMillimeterWidth);
						absMillimeterHeight = (int)registryKey.GetValue("AbsMillimeterHeight", this.absMillimeterHeight);
						setScalePercent = Boolean.Parse((String)registryKey.GetValue("SetScalePercent", setScalePercent.ToString()));
						setAbsPixel = Boolean.Parse((String)registryKey.GetValue("SetAbsPixel", setAbsPixel.ToString()));
						setAbsMillimeter = Boolean.Parse((String)registryKey.GetValue("SetAbsMillimiter", setAbsMillimeter.ToString()));
						this.aspect = Boolean.Parse((String)registryKey.GetValue("MaintainAspectRatio", this.aspect.ToString()));
						this.res = (int)registryKey.GetValue("Resolution", this.res);
						this.format = (String)registryKey.GetValue("FileFormat", this.format);
						defaultPath = (String)registryKey.GetValue("DefaultPath", this.defaultPath);
						colorDepth = (int)registryKey.GetValue("ColorDepth", colorDepth);
						exportCrossReferenceLinks = Boolean.Parse((String)registryKey.GetValue("ExportCrossReferenceLinks", exportCrossReferenceLinks.ToString()));
						overrideLinkColor = Boolean.Parse((String)registryKey.GetValue("OverrideLinkColor", overrideLinkColor.ToString()));
						linkColor = Color.FromArgb((int)registryKey.GetValue("LinkColor", linkColor.ToArgb()));
						encodeUnicodeCharacters = Boolean.Parse((String)registryKey.GetValue("EncodeUnicodeCharacters", encodeUnicodeCharacters.ToString()));
					}
					catch (Exception) { }
					registryKey.Close();
				}
			}
		}
		/// <summary>
		/// Copies the text boxes and check boxes into the fields. It returns false before Load
		/// finishes or when any number fails to parse, and fields parsed before the failure stay
		/// updated. aspect is always forced to true here.
		/// </summary>
		private bool GetValues() {
			if (initialized) {
				try {
					this.scale = int.Parse(scaleTextBox.Text);
					absPixelWidth = int.Parse(pixelWidthTextBox.Text);
					absPixelHeight = int.Parse(pixelHeightTextBox.Text);
					absMillimeterWidth = int.Parse(mmWidthTextBox.Text);
					absMillimeterHeight = int.Parse(mmHeightTextBox.Text);
					this.res = int.Parse(resolutionTextBox.Text);
					this.aspect = true;
					setScalePercent = percentScaleRadioButton.Checked;
					setAbsPixel = absPixelRadioButton.Checked;
					setAbsMillimeter = absMillimeterRadioButton.Checked;
					exportCrossReferenceLinks = this.exportLinksCheckBox.Checked;
					overrideLinkColor = this.overrideColorCheckBox.Checked;
					linkColor = this.linkColorPicker.color;
					encodeUnicodeCharacters = this.encodeUnicodeCheckBox.Checked;
					return true;
				}
				catch (Exception) { }
			}
			return false;
		}

		public ExportCircuitForm(string reg_key, int ref_w, int ref_h, FTCircuit circuit, long circuit_logo_box_id, FTProject project, bool allow_pdf_export) {
			// Translation runs before the unit suffixes are appended, so the " (mm)" and pixel
			// suffixes are added to the translated text. Settings are loaded before the reference
			// size is stored; Load later uses both.
			InitializeComponent();
			GalriVia.SharedResources.TranslateControls(this);
			GalriVia.SharedResources.ReplaceHelpButton(this, ButtonHelp, new CancelEventHandler(ButtonHelp_Replaced));

			this.absMillimeterRadioButton.Text += " (mm)";
			this.absPixelRadioButton.Text += " (" + GalriVia.SharedResources.TransProg("~ImagePixel") + ")";
			this.regKey = reg_key;
			this.LoadSettings();
			refWidth = ref_w;
			refHeight = ref_h;
			allowPdfExport = allow_pdf_export;
			try {
				// Uses the circuit's file name if there is one, otherwise the project's. Any path
				// error is swallowed and leaves filename unset.
				filename = System.IO.Path.GetFullPath(circuit != null ? circuit.file_name : project.file_name);
				if (defaultPath != null && System.IO.Directory.Exists(defaultPath))
					filename = System.IO.Path.Combine(defaultPath, System.IO.Path.GetFileName(filename));
			}
			catch (Exception) { }
			circ = circuit;
			circuitLogoBoxId = circuit_logo_box_id;
			prj = project;
		}
		private void UpdateControls() {
			try {
				// OK needs at least one checked item in project mode, or a circuit in single mode.
				if ((exportProjectCheckBox.Checked && prj.print_collection.Count > 0) || (!exportProjectCheckBox.Checked && circ != null))
					ButtonOK.Enabled = true;
				else
					ButtonOK.Enabled = false;
				if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ExportPDFLinks)) {
					// Link options apply only to a PDF of a project with more than one selected
					// circuit, and only when the ExportPDFLinks check passes.
					if (pdfRadioButton.Checked && exportProjectCheckBox.Checked && prj.print_collection.Count > 1) {
						linksGroupBox.Enabled = true;
						exportLinksCheckBox.Enabled = true;
						linkColorPicker.Enabled = true;
					}
					else {
						linksGroupBox.Enabled = false;
						exportLinksCheckBox.Enabled = false;
						linkColorPicker.Enabled = false;
					}
				}
			}
			catch (Exception) { }
		}
		private string GetSelectedFormat() {
			// PNG is the fallback when no radio button is checked or the checked one is a
			// disallowed format.
			string result = "PNG";
			if (bmpRadioButton.Checked)
				result = "BMP";
			else if (gifRadioButton.Checked)
				result = "GIF";
			else if (pngRadioButton.Checked)
				result = "PNG";
			else if (tifRadioButton.Checked)
				result = "TIF";
			else if (jpgRadioButton.Checked)
				result = "JPG";
			else if (allowWmfExport && wmfRadioButton.Checked)
				result = "WMF";
			else if (allowDxfExport && dxfRadioButton.Checked)
				result = "DXF";
			else if (allowPdfExport && pdfRadioButton.Checked)
				result = "PDF";
			return result;
		}
		/// <summary>
		/// ButtonOK carries DialogResult.OK, so the dialog closes unless this handler resets
		/// DialogResult to None. Every failing path resets it and shows the invalid-input message.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e) {
			this.format = GetSelectedFormat();
			try {
				var ext = "." + this.format.ToLower();
				this.filename = System.IO.Path.ChangeExtension(this.filename, ext);
			}
			catch (Exception) { }
			if (this.GetValues()) {
				try {
					// Stores the project-mode choice on the project, and Load reads it back as
					// one_circ_only the next time the dialog opens.
					if (prj != null) prj._fdb3_ = exportProjectCheckBox.Checked;
					this.format = this.GetSelectedFormat();
					bool inputsAreValid = true;
					// DXF checks only the scale. Raster, WMF and PDF output also need 1–10000 mm,
					// 10–50000 px and 10–2400 dpi. The size bounds apply to Math.Abs of each
					// value, so a negative value within those magnitudes passes.
					if (dxfRadioButton.Checked) {
						if (Math.Abs(this.scale) > 1000 || Math.Abs(this.scale) < 1)
							inputsAreValid = false;
					}
					else {
						if (Math.Abs(this.scale) > 1000 || Math.Abs(this.scale) < 1 || Math.Abs(absMillimeterWidth) > 10000 || Math.Abs(absMillimeterWidth) < 1 || Math.Abs(absMillimeterHeight) > 10000 || Math.Abs(absMillimeterHeight) < 1 || Math.Abs(absPixelWidth) > 50000 || Math.Abs(absPixelWidth) < 10 || Math.Abs(absPixelHeight) > 50000 || Math.Abs(absPixelHeight) < 10 || this.res < 10 || this.res > 2400)
							inputsAreValid = false;
					}
					if (!inputsAreValid) {
						this.DialogResult = DialogResult.None;
					}
					else {
						this.SaveSettings();
						// The resolution is overwritten only after SaveSettings, so the registry
						// keeps the user's dpi while the caller sees 100 for DXF.
						if (dxfRadioButton.Checked)
							this.res = 100;
						return;
					}
				}
				catch (Exception) {
					this.DialogResult = DialogResult.None;
				}
			}
			else
				this.DialogResult = DialogResult.None;
			MessageBox.Show(GalriVia.SharedResources.TransProg("~ErrorInvalidInput"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		/// <summary>
		/// Turning project mode on selects the first item if none is selected, so the preview has a
		/// circuit, and rebuilds the print collection. The target file name then switches between
		/// the project's and the circuit's.
		/// </summary>
		private void exportProjectCheckBox_CheckedChanged(object sender, EventArgs e) {
			circuitListBox.Enabled = this.exportProjectCheckBox.Checked;
			selectAllButton.Enabled = this.exportProjectCheckBox.Checked;
			invertSelectionButton.Enabled = this.exportProjectCheckBox.Checked;
			if (this.exportProjectCheckBox.Checked) {
				if (this.circuitListBox.SelectedIndex < 0 && this.circuitListBox.Items.Count > 0) this.circuitListBox.SelectedIndex = 0;
				circuitListBox_SelectedIndexChanged(sender, e);
			}
			UpdateControls();
			PreviewRequested = true;
			try {
				filename = System.IO.Path.GetFullPath(this.exportProjectCheckBox.Checked ? prj.file_name : circ.file_name);
				if (defaultPath != null && System.IO.Directory.Exists(defaultPath))
					filename = System.IO.Path.Combine(defaultPath, System.IO.Path.GetFileName(filename));
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Rebuilds prj.print_collection from the checked items in list order. Despite the event
		/// name, selection itself does not affect which items are exported.
		/// </summary>
		private void circuitListBox_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				if (prj != null) {
					prj.print_collection.Clear();
					for (int i = 0; i < circuitListBox.Items.Count; i++) {
						if (circuitListBox.GetItemChecked(i))
							prj.print_collection.Add((FTCircuit._cef_)circuitListBox.Items[i]);
					}
					UpdateControls();
					PreviewRequested = true;
				}
			} catch (Exception) { } 
		}
		private void selectAllButton_Click(object sender, System.EventArgs e) {
			// When every item is already checked, no check state changes and the collection is
			// left as it is.
			if (circuitListBox.CheckedItems.Count < circuitListBox.Items.Count) {
				for (int i = 0; i < circuitListBox.Items.Count; i++)
					circuitListBox.SetItemChecked(i, true);
				circuitListBox_SelectedIndexChanged(sender, e);
			}
			UpdateControls();
			PreviewRequested = true;
		}
		private void invertSelectionButton_Click(object sender, System.EventArgs e) {
			for (int i = 0; i < circuitListBox.Items.Count; i++) {
				circuitListBox.SetItemChecked(i, !circuitListBox.GetItemChecked(i));
			}
			circuitListBox_SelectedIndexChanged(sender, e);
			UpdateControls();
			PreviewRequested = true;
		}
		/// <summary>
		/// An entry matches when it holds the same circuit reference and its _f2a6_ equals
		/// logo_box_id. Load passes -1 for a circuit's own entry.
		/// </summary>
		private bool IsInPrintCollection(List<FTCircuit._cef_> print_collection, FTCircuit circ, long logo_box_id) {
			try {
				foreach (FTCircuit._cef_ o in print_collection) {
					if (o.circ == circ && o._f2a6_ == logo_box_id) return true;
				}
			}
			catch (Exception) { }
			return false;
		}
		private void ExportCircuitForm_Load(object sender, EventArgs e) {
			// Any one flagged circuit in the project, or the current circuit being flagged,
			// removes WMF, PDF and DXF for the whole dialog.
			if (GalriVia.SharedResources._f201b_) allowWmfExport = allowPdfExport = allowDxfExport = false;
			else {
				if (prj != null && prj._f32a9_ != null) {
					foreach (FTCircuit circuit in prj._f32a9_) {
						if (circuit._f201b_) {
							allowWmfExport = allowPdfExport = allowDxfExport = false;
							break;
						}
					}
				}
				if (circ != null && circ._f201b_) allowWmfExport = allowPdfExport = allowDxfExport = false;
			}
			this.bmpRadioButton.Checked = (format == "BMP");
			this.gifRadioButton.Checked = (format == "GIF");
			this.pngRadioButton.Checked = (format == "PNG");
			this.tifRadioButton.Checked = (format == "TIF");
			this.jpgRadioButton.Checked = (format == "JPG");
			if (allowWmfExport) wmfRadioButton.Checked = (format == "WMF");
			else wmfRadioButton.Visible = false;
			if (allowDxfExport) dxfRadioButton.Checked = (format == "DXF");
			else dxfRadioButton.Visible = false;
			encodeUnicodeCheckBox.Checked = this.encodeUnicodeCharacters;
			if (allowPdfExport) {
				pdfRadioButton.Checked = (format == "PDF");
				exportLinksCheckBox.Checked = exportCrossReferenceLinks;
				overrideColorCheckBox.Checked = overrideLinkColor;
				linkColorPicker.color = linkColor;
			}
			else {
				pdfRadioButton.Visible = false;
				linksGroupBox.Visible = false;
				exportLinksCheckBox.Visible = false;
				linkColorPicker.Visible = false;
			}
			if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ExportPDFLinks)) {
				linksGroupBox.Visible = false;
				exportLinksCheckBox.Visible = false;
				linkColorPicker.Visible = false;
			}
			// Runs before the text boxes are filled, so the pixel, mm and scale values shown
			// already agree with the loaded mode and the reference size.
			UpdateSizes();
			percentScaleRadioButton.Checked = setScalePercent;
			absPixelRadioButton.Checked = setAbsPixel;
			absMillimeterRadioButton.Checked = setAbsMillimeter;
			scaleTextBox.Text = scale.ToString();
			pixelWidthTextBox.Text = absPixelWidth.ToString();
			pixelHeightTextBox.Text = absPixelHeight.ToString();
			mmWidthTextBox.Text = absMillimeterWidth.ToString();
			mmHeightTextBox.Text = absMillimeterHeight.ToString();
			resolutionTextBox.Text = res.ToString();
			// Rounds a stored depth to a list entry. For example, 12 maps to index 1, and the
			// resulting SelectedIndexChanged then sets colorDepth to 16.
			if (colorDepth > 16) colorDepthComboBox.SelectedIndex = 0;
			else if (colorDepth > 8) colorDepthComboBox.SelectedIndex = 1;
			else if (colorDepth > 4) colorDepthComboBox.SelectedIndex = 2;
			else if (colorDepth > 1) colorDepthComboBox.SelectedIndex = 3;
			else colorDepthComboBox.SelectedIndex = 4;
			initialized = true;
			bool one_circ_only = false;
			// Lists one entry per circuit not marked _f2020_, plus one per component with _f37f_
			// or _f380_. Each entry starts checked if the existing print collection already
			// contains it.
			if (prj != null && prj._f32a9_ != null) {
				one_circ_only = prj._fdb3_;
				if (prj.print_collection == null)
					prj.print_collection = new List<FTCircuit._cef_>(prj._f32a9_.AllCircuits.Count);
				foreach (FTCircuit circuit in prj._f32a9_) {
					if (circuit._f2020_) continue;
					circuitListBox.Items.Add(new FTCircuit._cef_(circuit, null),
						prj.print_collection != null && IsInPrintCollection(prj.print_collection, circuit, -1));
					foreach (FTComponent logo in circuit.Components) {
						if (logo._f37f_ || logo._f380_)
							circuitListBox.Items.Add(new FTCircuit._cef_(circuit, logo),
								prj.print_collection != null && IsInPrintCollection(prj.print_collection, circuit, logo.ID));
					}
				}
			}
			else {
				exportProjectCheckBox.Enabled = false;
			}
			// With a current circuit, project mode follows the stored choice. Without one, project
			// mode is forced on and locked. If there is no project, the checkbox stays disabled.
			if (circ != null) {
				circuitListBox.Enabled = one_circ_only;
				exportProjectCheckBox.Checked = one_circ_only;
			}
			else if (exportProjectCheckBox.Enabled) {
				exportProjectCheckBox.Checked = true;
				exportProjectCheckBox.Enabled = false;
			}
			selectAllButton.Enabled = exportProjectCheckBox.Checked;
			invertSelectionButton.Enabled = exportProjectCheckBox.Checked;
			// The timer is created only now, so preview requests raised earlier in Load just set
			// the flag until the final request below starts it.
			previewTimer = new Timer();
			previewTimer.Tick += new System.EventHandler(ThreadFunc);
			previewTimer.Interval = 10;
			
			UpdateControls();
			PreviewRequested = true;
		}
		/// <summary>
		/// Clearing the flag also stops the timer, so each request produces one render.
		/// </summary>
		public void ThreadFunc(object state, EventArgs EventArgs) {
			if (PreviewRequested) {
				PreviewRequested = false;
				pictureBox1.Image = GetPreviewBitmap(null);
			}
		}
		private void formatRadio_CheckedChanged(object sender, EventArgs e) {
			// Color depth is editable only for BMP, PNG and TIF. GIF is pinned to 8 bit (index 2),
			// and the other formats to 24 bit (index 0).
			if (!wmfRadioButton.Checked && !jpgRadioButton.Checked && !dxfRadioButton.Checked && !gifRadioButton.Checked && !pdfRadioButton.Checked)
				colorDepthComboBox.Enabled = true;
			else {
				colorDepthComboBox.Enabled = false;
				if (gifRadioButton.Checked) colorDepthComboBox.SelectedIndex = 2;
				else colorDepthComboBox.SelectedIndex = 0;
			}
			resolutionTextBox.Enabled = !dxfRadioButton.Checked;
			// Resolution is meaningless for DXF, and Unicode encoding applies only to DXF.
			this.encodeUnicodeCheckBox.Enabled = this.dxfRadioButton.Checked;
			UpdateControls();
		}
		public void UpdateSizes(int w, int h) {
			refWidth = w;
			refHeight = h;
			UpdateSizes();
		}
		/// <summary>
		/// Recomputes the non-driving sizes from the driving one. Millimetre mode with width 203,
		/// reference width 800 and 300 dpi gives scale 203*10000/25.4/800 ≈ 99.9, rounded to 100,
		/// and pixel width 203*300/25.4 ≈ 2397.6, rounded to 2398.
		/// </summary>
		public void UpdateSizes() {
			if (setAbsMillimeter) {
				if (aspect) absMillimeterHeight = (int)(absMillimeterWidth * refHeight / refWidth + 0.5);
				scale = (int)(absMillimeterWidth * 10000 / 25.4 / refWidth + 0.5);
				absPixelWidth = (int)(absMillimeterWidth * res / 25.4 + 0.5);
				absPixelHeight = (int)(absMillimeterHeight * res / 25.4 + 0.5);
			}
			else if (setAbsPixel) {
				// Uses integer arithmetic, so pixel width 2400 at 300 dpi and reference width 800
				// gives scale 2400*10000/300/800 = 100 exactly, and any fractions are truncated.
				if (aspect) absPixelHeight = (int)(absPixelWidth * refHeight / refWidth + 0.5);
				scale = (int)(absPixelWidth * 10000 / res / refWidth + 0.5);
				absMillimeterWidth = (int)(absPixelWidth * 25.4 / res + 0.5);
				absMillimeterHeight = (int)(absPixelHeight * 25.4 / res + 0.5);
			}
			else {
				setScalePercent = true;
				absPixelWidth = (int)(scale * res * refWidth / 10000 + 0.5);
				absPixelHeight = (int)(scale * res * refHeight / 10000 + 0.5);
				absMillimeterWidth = (int)(scale * 25.4 * refWidth / 10000.0 + 0.5);
				absMillimeterHeight = (int)(scale * 25.4 * refHeight / 10000.0 + 0.5);
			}
		}
		/// <summary>
		/// Re-derives both heights from the widths with the reference aspect ratio and writes them
		/// to the text boxes.
		/// </summary>
		private void KeepAspectRatio(object sender, EventArgs e) {
			if (GetValues()) {
				absPixelHeight = (int)(absPixelWidth * refHeight / refWidth + 0.5);
				pixelHeightTextBox.Text = absPixelHeight.ToString();
				absMillimeterHeight = (int)(absMillimeterWidth * refHeight / refWidth + 0.5);
				mmHeightTextBox.Text = absMillimeterHeight.ToString();
			}
		}
		private void scaleTextBox_TextChanged(object sender, EventArgs e) {
			// Acts only in percent mode. The text boxes it writes to belong to modes whose
			// handlers check their own radio button, so they do not echo back here.
			if (percentScaleRadioButton.Checked && GetValues()) {
				absPixelWidth = (int)(scale * res * refWidth / 10000 + 0.5);
				pixelWidthTextBox.Text = absPixelWidth.ToString();
				absMillimeterWidth = (int)(scale * 25.4 * refWidth / 10000.0 + 0.5);
				mmWidthTextBox.Text = absMillimeterWidth.ToString();

				absPixelHeight = (int)(scale * res * refHeight / 10000 + 0.5);
				pixelHeightTextBox.Text = absPixelHeight.ToString();
				absMillimeterHeight = (int)(scale * 25.4 * refHeight / 10000.0 + 0.5);
				mmHeightTextBox.Text = absMillimeterHeight.ToString();
			}
		}
		private void pixelWidthTextBox_TextChanged(object sender, EventArgs e) {
			if (absPixelRadioButton.Checked && GetValues()) {
				// The focus test keeps programmatic edits from cascading. Writing the height box
				// here fires its handler, but that box is not focused, so it does not recompute
				// the width.
				if (aspect && pixelWidthTextBox.Focused) {
					absPixelHeight = (int)(absPixelWidth * refHeight / refWidth + 0.5);
					pixelHeightTextBox.Text = absPixelHeight.ToString();
				}
				// Scale follows the width only, so the height handler below leaves the scale
				// alone.
				scale = (int)(absPixelWidth * 10000 / res / refWidth + 0.5);
				scaleTextBox.Text = scale.ToString();

				absMillimeterWidth = (int)(absPixelWidth * 25.4 / res + 0.5);
				mmWidthTextBox.Text = absMillimeterWidth.ToString();
			}
		}
		private void pixelHeightTextBox_TextChanged(object sender, EventArgs e) {
			if (absPixelRadioButton.Checked && GetValues()) {
				if (aspect && pixelHeightTextBox.Focused) {
					absPixelWidth = (int)(absPixelHeight * refWidth / refHeight + 0.5);
					pixelWidthTextBox.Text = absPixelWidth.ToString();
				}
				absMillimeterHeight = (int)(absPixelHeight * 25.4 / res + 0.5);
				mmHeightTextBox.Text = absMillimeterHeight.ToString();
			}
		}
		private void mmWidthTextBox_TextChanged(object sender, EventArgs e) {
			if (absMillimeterRadioButton.Checked && GetValues()) {
				if (aspect && mmWidthTextBox.Focused) {
					absMillimeterHeight = (int)(absMillimeterWidth * refHeight / refWidth + 0.5);
					mmHeightTextBox.Text = absMillimeterHeight.ToString();
				}
				scale = (int)(absMillimeterWidth * 10000 / 25.4 / refWidth + 0.5);
				scaleTextBox.Text = scale.ToString();

				absPixelWidth = (int)(absMillimeterWidth * res / 25.4 + 0.5);
				pixelWidthTextBox.Text = absPixelWidth.ToString();
			}
		}
		private void mmHeightTextBox_TextChanged(object sender, EventArgs e) {
			if (absMillimeterRadioButton.Checked && GetValues()) {
				if (aspect && mmHeightTextBox.Focused) {
					absMillimeterWidth = (int)(absMillimeterHeight * refWidth / refHeight + 0.5);
					mmWidthTextBox.Text = absMillimeterWidth.ToString();
				}
				absPixelHeight = (int)(absMillimeterHeight * res / 25.4 + 0.5);
				pixelHeightTextBox.Text = absPixelHeight.ToString();
			}
		}
		private void resolutionTextBox_TextChanged(object sender, EventArgs e) {
			// Reacts only to typing in the box. The mode flags used were refreshed from the radio
			// buttons by GetValues. For example, in mm mode a width of 203 at 150 dpi gives
			// 203*150/25.4 ≈ 1198.8, rounded to 1199 pixels.
			if (resolutionTextBox.Focused && GetValues()) {
				if (setAbsPixel) {
					scale = (int)(absPixelWidth * 10000 / res / refWidth + 0.5);
					scaleTextBox.Text = scale.ToString();
					absMillimeterWidth = (int)(absPixelWidth * 25.4 / res + 0.5);
					mmWidthTextBox.Text = absMillimeterWidth.ToString();
					absMillimeterHeight = (int)(absPixelHeight * 25.4 / res + 0.5);
					mmHeightTextBox.Text = absMillimeterHeight.ToString();
				}
				else if (setScalePercent) {
					absPixelWidth = (int)(scale * res * refWidth / 10000 + 0.5);
					pixelWidthTextBox.Text = absPixelWidth.ToString();

					absPixelHeight = (int)(scale * res * refHeight / 10000 + 0.5);
					pixelHeightTextBox.Text = absPixelHeight.ToString();
				}
				else {
					absPixelWidth = (int)(absMillimeterWidth * res / 25.4 + 0.5);
					pixelWidthTextBox.Text = absPixelWidth.ToString();

					absPixelHeight = (int)(absMillimeterHeight * res / 25.4 + 0.5);
					pixelHeightTextBox.Text = absPixelHeight.ToString();
				}
			}
		}
		private void colorDepthComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// The indices follow the designer's item order: 24, 16, 8, 4 and 1 bit.
			if (colorDepthComboBox.SelectedIndex == 0) colorDepth = 24;
			else if (colorDepthComboBox.SelectedIndex == 1) colorDepth = 16;
			else if (colorDepthComboBox.SelectedIndex == 2) colorDepth = 8;
			else if (colorDepthComboBox.SelectedIndex == 3) colorDepth = 4;
			else if (colorDepthComboBox.SelectedIndex == 4) colorDepth = 1;
		}
		/// <summary>
		/// Fires for the button being unchecked as well as the one being checked. Only the checked
		/// branch changes which boxes are editable.
		/// </summary>
		private void sizeMode_CheckedChanged(object sender, EventArgs e) {
			if (percentScaleRadioButton.Checked) {
				pixelHeightTextBox.Enabled = pixelWidthTextBox.Enabled = mmWidthTextBox.Enabled = mmHeightTextBox.Enabled = false;
				scaleTextBox.Enabled = true;
			}
			else if (absPixelRadioButton.Checked) {
				scaleTextBox.Enabled = mmWidthTextBox.Enabled = mmHeightTextBox.Enabled = false;
				pixelHeightTextBox.Enabled = pixelWidthTextBox.Enabled = true;
			}
			else if (absMillimeterRadioButton.Checked) {
				scaleTextBox.Enabled = pixelHeightTextBox.Enabled = pixelWidthTextBox.Enabled = false;
				mmWidthTextBox.Enabled = mmHeightTextBox.Enabled = true;
			}
		}
		private void buttonHelp_Click(object sender, System.EventArgs e) {
			GalriVia.SharedResources.OpenHelp(this, "dialog-export-circ");
		}
		/// <summary>
		/// Registered through ReplaceHelpButton in the constructor. It cancels the event and opens
		/// the same help topic as the button click.
		/// </summary>
		private void ButtonHelp_Replaced(object sender, CancelEventArgs e) {
			e.Cancel = true;
			buttonHelp_Click(sender, new EventArgs());
		}
		private Bitmap GetPreviewBitmap(BackgroundWorker worker) {
			// Dropping the whole cache past 100 entries bounds memory without tracking which entry
			// is least used.
			if (previewCache.Count > 100) ClearPreviewCache();
			GalriVia.FTCircuit circuit;
			long circuit_logo_box_id;

			try {
				circuit = this.circ;
				circuit_logo_box_id = this.circuitLogoBoxId;
				// In project mode the preview shows the selected list item. When nothing is
				// selected it shows nothing.
				if (exportProjectCheckBox.Checked) {
					if (circuitListBox.SelectedIndex >= 0) {
						circuit = ((GalriVia.FTCircuit._cef_)circuitListBox.SelectedItem).circ;
						circuit_logo_box_id = ((GalriVia.FTCircuit._cef_)circuitListBox.SelectedItem)._f2a6_;
					}
					else
						circuit = null;
				}
				if (circuit == null) return null;
				// The key is circuit.ID XOR the logo box id. For ID 5 and logo id -1 the key is
				// -6. The picture box size is fixed, so the key omits it.
				if (previewCache.ContainsKey(circuit.ID ^ circuit_logo_box_id))
					return previewCache[circuit.ID ^ circuit_logo_box_id].bitmap;
				int width = pictureBox1.Width;
				int height = pictureBox1.Height;
				Bitmap circ_bitmap = circuit.GetBitmap(null, width, height, circuit_logo_box_id, 0, false, 24, null);
				TS next_entry = new TS();
				next_entry.bitmap = circ_bitmap;
				previewCache[circuit.ID ^ circuit_logo_box_id] = next_entry;
				return circ_bitmap;
			}
			catch (Exception) {
				return null;
			}
		}
		/// <summary>
		/// Cache value wrapping the rendered preview bitmap. ClearPreviewCache owns its disposal.
		/// </summary>
		private struct TS
		{
			public Bitmap bitmap;
		}
		private Dictionary<long, TS> previewCache = new Dictionary<long, TS>();

		private void ExportCircuitForm_FormClosed(object sender, FormClosedEventArgs e) {
			try {
				this.ClearPreviewCache();
			}
			catch (Exception) { }
		}


		/// <summary>
		/// Color override makes sense only when links are exported, and the picker only when
		/// override is on.
		/// </summary>
		private void exportLinksCheckBox_CheckedChanged(object sender, EventArgs e) {
			if (this.exportLinksCheckBox.Checked) {
				this.overrideColorCheckBox.Enabled = true;
				this.linkColorPicker.Enabled = this.overrideColorCheckBox.Checked;
			}
			else {
				this.overrideColorCheckBox.Enabled = this.linkColorPicker.Enabled = false;
			}
		}

		private void overrideColorCheckBox_CheckedChanged(object sender, EventArgs e) {
			this.linkColorPicker.Enabled = this.overrideColorCheckBox.Checked;
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Control texts starting with a tilde have the same form as the keys this class passes to
		/// TransProg, and the constructor runs TranslateControls right after this method. The color
		/// depth items must stay in the order the index mappings expect.
		/// </summary>
		private void InitializeComponent() {
			this.targetSizeGroupBox = new System.Windows.Forms.GroupBox();
			this.pixelHeightLabel = new System.Windows.Forms.Label();
			this.pixelHeightTextBox = new System.Windows.Forms.TextBox();
			this.pixelHeightUnitLabel = new System.Windows.Forms.Label();
			this.pixelWidthLabel = new System.Windows.Forms.Label();
			this.pixelWidthTextBox = new System.Windows.Forms.TextBox();
			this.pixelWidthUnitLabel = new System.Windows.Forms.Label();
			this.absPixelRadioButton = new System.Windows.Forms.RadioButton();
			this.mmHeightLabel = new System.Windows.Forms.Label();
			this.mmHeightTextBox = new System.Windows.Forms.TextBox();
			this.mmHeightUnitLabel = new System.Windows.Forms.Label();
			this.mmWidthLabel = new System.Windows.Forms.Label();
			this.mmWidthTextBox = new System.Windows.Forms.TextBox();
			this.mmWidthUnitLabel = new System.Windows.Forms.Label();
			this.absMillimeterRadioButton = new System.Windows.Forms.RadioButton();
			this.percentScaleRadioButton = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.scaleTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.imagePropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.colorDepthComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.colorDepthLabel = new System.Windows.Forms.Label();
			this.resolutionTextBox = new System.Windows.Forms.TextBox();
			this.dpiLabel = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pdfRadioButton = new System.Windows.Forms.RadioButton();
			this.dxfRadioButton = new System.Windows.Forms.RadioButton();
			this.wmfRadioButton = new System.Windows.Forms.RadioButton();
			this.jpgRadioButton = new System.Windows.Forms.RadioButton();
			this.tifRadioButton = new System.Windows.Forms.RadioButton();
			this.pngRadioButton = new System.Windows.Forms.RadioButton();
			this.gifRadioButton = new System.Windows.Forms.RadioButton();
			this.bmpRadioButton = new System.Windows.Forms.RadioButton();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonHelp = new System.Windows.Forms.Button();
			this.exportProjectCheckBox = new System.Windows.Forms.CheckBox();
			this.projectGroupBox = new System.Windows.Forms.GroupBox();
			this.invertSelectionButton = new System.Windows.Forms.Button();
			this.selectAllButton = new System.Windows.Forms.Button();
			this.circuitListBox = new System.Windows.Forms.CheckedListBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.previewGroupBox = new System.Windows.Forms.GroupBox();
			this.linkColorPicker = new LineCtrls._c200_();
			this.exportLinksCheckBox = new System.Windows.Forms.CheckBox();
			this.linksGroupBox = new System.Windows.Forms.GroupBox();
			this.overrideColorCheckBox = new System.Windows.Forms.CheckBox();
			this.encodeUnicodeCheckBox = new System.Windows.Forms.CheckBox();
			this.targetSizeGroupBox.SuspendLayout();
			this.imagePropertiesGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.projectGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.previewGroupBox.SuspendLayout();
			this.linksGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// targetSizeGroupBox
			// 
			this.targetSizeGroupBox.Controls.Add(this.pixelHeightLabel);
			this.targetSizeGroupBox.Controls.Add(this.pixelHeightTextBox);
			this.targetSizeGroupBox.Controls.Add(this.pixelHeightUnitLabel);
			this.targetSizeGroupBox.Controls.Add(this.pixelWidthLabel);
			this.targetSizeGroupBox.Controls.Add(this.pixelWidthTextBox);
			this.targetSizeGroupBox.Controls.Add(this.pixelWidthUnitLabel);
			this.targetSizeGroupBox.Controls.Add(this.absPixelRadioButton);
			this.targetSizeGroupBox.Controls.Add(this.mmHeightLabel);
			this.targetSizeGroupBox.Controls.Add(this.mmHeightTextBox);
			this.targetSizeGroupBox.Controls.Add(this.mmHeightUnitLabel);
			this.targetSizeGroupBox.Controls.Add(this.mmWidthLabel);
			this.targetSizeGroupBox.Controls.Add(this.mmWidthTextBox);
			this.targetSizeGroupBox.Controls.Add(this.mmWidthUnitLabel);
			this.targetSizeGroupBox.Controls.Add(this.absMillimeterRadioButton);
			this.targetSizeGroupBox.Controls.Add(this.percentScaleRadioButton);
			this.targetSizeGroupBox.Controls.Add(this.label1);
			this.targetSizeGroupBox.Controls.Add(this.scaleTextBox);
			this.targetSizeGroupBox.Controls.Add(this.label3);
			this.targetSizeGroupBox.Location = new System.Drawing.Point(338, 303);
			this.targetSizeGroupBox.Name = "targetSizeGroupBox";
			this.targetSizeGroupBox.Size = new System.Drawing.Size(323, 239);
			this.targetSizeGroupBox.TabIndex = 1;
			this.targetSizeGroupBox.TabStop = false;
			this.targetSizeGroupBox.Text = "~TitleTargetSize";
			// 
			// pixelHeightLabel
			// 
			this.pixelHeightLabel.AutoSize = true;
			this.pixelHeightLabel.Location = new System.Drawing.Point(44, 206);
			this.pixelHeightLabel.Name = "pixelHeightLabel";
			this.pixelHeightLabel.Size = new System.Drawing.Size(110, 13);
			this.pixelHeightLabel.TabIndex = 15;
			this.pixelHeightLabel.Text = "~LabelDrawingHeight";
			// 
			// pixelHeightTextBox
			// 
			this.pixelHeightTextBox.Location = new System.Drawing.Point(139, 203);
			this.pixelHeightTextBox.Name = "pixelHeightTextBox";
			this.pixelHeightTextBox.Size = new System.Drawing.Size(51, 20);
			this.pixelHeightTextBox.TabIndex = 16;
			this.pixelHeightTextBox.TextChanged += new System.EventHandler(this.pixelHeightTextBox_TextChanged);
			// 
			// pixelHeightUnitLabel
			// 
			this.pixelHeightUnitLabel.AutoSize = true;
			this.pixelHeightUnitLabel.Location = new System.Drawing.Point(196, 206);
			this.pixelHeightUnitLabel.Name = "pixelHeightUnitLabel";
			this.pixelHeightUnitLabel.Size = new System.Drawing.Size(65, 13);
			this.pixelHeightUnitLabel.TabIndex = 17;
			this.pixelHeightUnitLabel.Text = "~ImagePixel";
			// 
			// pixelWidthLabel
			// 
			this.pixelWidthLabel.AutoSize = true;
			this.pixelWidthLabel.Location = new System.Drawing.Point(44, 181);
			this.pixelWidthLabel.Name = "pixelWidthLabel";
			this.pixelWidthLabel.Size = new System.Drawing.Size(107, 13);
			this.pixelWidthLabel.TabIndex = 12;
			this.pixelWidthLabel.Text = "~LabelDrawingWidth";
			// 
			// pixelWidthTextBox
			// 
			this.pixelWidthTextBox.Location = new System.Drawing.Point(139, 178);
			this.pixelWidthTextBox.Name = "pixelWidthTextBox";
			this.pixelWidthTextBox.Size = new System.Drawing.Size(51, 20);
			this.pixelWidthTextBox.TabIndex = 13;
			this.pixelWidthTextBox.TextChanged += new System.EventHandler(this.pixelWidthTextBox_TextChanged);
			// 
			// pixelWidthUnitLabel
			// 
			this.pixelWidthUnitLabel.AutoSize = true;
			this.pixelWidthUnitLabel.Location = new System.Drawing.Point(196, 181);
			this.pixelWidthUnitLabel.Name = "pixelWidthUnitLabel";
			this.pixelWidthUnitLabel.Size = new System.Drawing.Size(65, 13);
			this.pixelWidthUnitLabel.TabIndex = 14;
			this.pixelWidthUnitLabel.Text = "~ImagePixel";
			// 
			// absPixelRadioButton
			// 
			this.absPixelRadioButton.AutoSize = true;
			this.absPixelRadioButton.Location = new System.Drawing.Point(28, 155);
			this.absPixelRadioButton.Name = "absPixelRadioButton";
			this.absPixelRadioButton.Size = new System.Drawing.Size(93, 17);
			this.absPixelRadioButton.TabIndex = 11;
			this.absPixelRadioButton.TabStop = true;
			this.absPixelRadioButton.Text = "~AbsoluteSize";
			this.absPixelRadioButton.UseVisualStyleBackColor = true;
			this.absPixelRadioButton.CheckedChanged += new System.EventHandler(this.sizeMode_CheckedChanged);
			// 
			// mmHeightLabel
			// 
			this.mmHeightLabel.AutoSize = true;
			this.mmHeightLabel.Location = new System.Drawing.Point(42, 129);
			this.mmHeightLabel.Name = "mmHeightLabel";
			this.mmHeightLabel.Size = new System.Drawing.Size(110, 13);
			this.mmHeightLabel.TabIndex = 8;
			this.mmHeightLabel.Text = "~LabelDrawingHeight";
			// 
			// mmHeightTextBox
			// 
			this.mmHeightTextBox.Location = new System.Drawing.Point(137, 126);
			this.mmHeightTextBox.Name = "mmHeightTextBox";
			this.mmHeightTextBox.Size = new System.Drawing.Size(51, 20);
			this.mmHeightTextBox.TabIndex = 9;
			this.mmHeightTextBox.TextChanged += new System.EventHandler(this.mmHeightTextBox_TextChanged);
			// 
			// mmHeightUnitLabel
			// 
			this.mmHeightUnitLabel.AutoSize = true;
			this.mmHeightUnitLabel.Location = new System.Drawing.Point(194, 129);
			this.mmHeightUnitLabel.Name = "mmHeightUnitLabel";
			this.mmHeightUnitLabel.Size = new System.Drawing.Size(23, 13);
			this.mmHeightUnitLabel.TabIndex = 10;
			this.mmHeightUnitLabel.Text = "mm";
			// 
			// mmWidthLabel
			// 
			this.mmWidthLabel.AutoSize = true;
			this.mmWidthLabel.Location = new System.Drawing.Point(42, 104);
			this.mmWidthLabel.Name = "mmWidthLabel";
			this.mmWidthLabel.Size = new System.Drawing.Size(107, 13);
			this.mmWidthLabel.TabIndex = 5;
			this.mmWidthLabel.Text = "~LabelDrawingWidth";
			// 
			// mmWidthTextBox
			// 
			this.mmWidthTextBox.Location = new System.Drawing.Point(137, 101);
			this.mmWidthTextBox.Name = "mmWidthTextBox";
			this.mmWidthTextBox.Size = new System.Drawing.Size(51, 20);
			this.mmWidthTextBox.TabIndex = 6;
			this.mmWidthTextBox.TextChanged += new System.EventHandler(this.mmWidthTextBox_TextChanged);
			// 
			// mmWidthUnitLabel
			// 
			this.mmWidthUnitLabel.AutoSize = true;
			this.mmWidthUnitLabel.Location = new System.Drawing.Point(194, 104);
			this.mmWidthUnitLabel.Name = "mmWidthUnitLabel";
			this.mmWidthUnitLabel.Size = new System.Drawing.Size(23, 13);
			this.mmWidthUnitLabel.TabIndex = 7;
			this.mmWidthUnitLabel.Text = "mm";
			// 
			// absMillimeterRadioButton
			// 
			this.absMillimeterRadioButton.AutoSize = true;
			this.absMillimeterRadioButton.Location = new System.Drawing.Point(26, 78);
			this.absMillimeterRadioButton.Name = "absMillimeterRadioButton";
			this.absMillimeterRadioButton.Size = new System.Drawing.Size(93, 17);
			this.absMillimeterRadioButton.TabIndex = 4;
			this.absMillimeterRadioButton.TabStop = true;
			this.absMillimeterRadioButton.Text = "~AbsoluteSize";
			this.absMillimeterRadioButton.UseVisualStyleBackColor = true;
			this.absMillimeterRadioButton.CheckedChanged += new System.EventHandler(this.sizeMode_CheckedChanged);
			// 
			// percentScaleRadioButton
			// 
			this.percentScaleRadioButton.AutoSize = true;
			this.percentScaleRadioButton.Location = new System.Drawing.Point(26, 27);
			this.percentScaleRadioButton.Name = "percentScaleRadioButton";
			this.percentScaleRadioButton.Size = new System.Drawing.Size(96, 17);
			this.percentScaleRadioButton.TabIndex = 0;
			this.percentScaleRadioButton.TabStop = true;
			this.percentScaleRadioButton.Text = "~PercentScale";
			this.percentScaleRadioButton.UseVisualStyleBackColor = true;
			this.percentScaleRadioButton.CheckedChanged += new System.EventHandler(this.sizeMode_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(42, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "~LabelScale";
			// 
			// scaleTextBox
			// 
			this.scaleTextBox.Location = new System.Drawing.Point(137, 50);
			this.scaleTextBox.Name = "scaleTextBox";
			this.scaleTextBox.Size = new System.Drawing.Size(51, 20);
			this.scaleTextBox.TabIndex = 2;
			this.scaleTextBox.TextChanged += new System.EventHandler(this.scaleTextBox_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(194, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "%";
			// 
			// imagePropertiesGroupBox
			// 
			this.imagePropertiesGroupBox.Controls.Add(this.colorDepthComboBox);
			this.imagePropertiesGroupBox.Controls.Add(this.label2);
			this.imagePropertiesGroupBox.Controls.Add(this.colorDepthLabel);
			this.imagePropertiesGroupBox.Controls.Add(this.resolutionTextBox);
			this.imagePropertiesGroupBox.Controls.Add(this.dpiLabel);
			this.imagePropertiesGroupBox.Location = new System.Drawing.Point(12, 430);
			this.imagePropertiesGroupBox.Name = "imagePropertiesGroupBox";
			this.imagePropertiesGroupBox.Size = new System.Drawing.Size(311, 92);
			this.imagePropertiesGroupBox.TabIndex = 2;
			this.imagePropertiesGroupBox.TabStop = false;
			this.imagePropertiesGroupBox.Text = "~LabelImageProperties";
			// 
			// colorDepthComboBox
			// 
			this.colorDepthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.colorDepthComboBox.FormattingEnabled = true;
			this.colorDepthComboBox.Items.AddRange(new object[] {
            "24 bit",
            "16 bit",
            "8 bit",
            "4 bit",
            "1 bit"});
			this.colorDepthComboBox.Location = new System.Drawing.Point(159, 54);
			this.colorDepthComboBox.Name = "colorDepthComboBox";
			this.colorDepthComboBox.Size = new System.Drawing.Size(78, 21);
			this.colorDepthComboBox.TabIndex = 4;
			this.colorDepthComboBox.SelectedIndexChanged += new System.EventHandler(this.colorDepthComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(135, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "~LabelImageResolutionDpi";
			// 
			// colorDepthLabel
			// 
			this.colorDepthLabel.AutoSize = true;
			this.colorDepthLabel.Location = new System.Drawing.Point(10, 57);
			this.colorDepthLabel.Name = "colorDepthLabel";
			this.colorDepthLabel.Size = new System.Drawing.Size(93, 13);
			this.colorDepthLabel.TabIndex = 3;
			this.colorDepthLabel.Text = "~LabelColorDepth";
			// 
			// resolutionTextBox
			// 
			this.resolutionTextBox.Location = new System.Drawing.Point(159, 20);
			this.resolutionTextBox.Name = "resolutionTextBox";
			this.resolutionTextBox.Size = new System.Drawing.Size(51, 20);
			this.resolutionTextBox.TabIndex = 1;
			this.resolutionTextBox.TextChanged += new System.EventHandler(this.resolutionTextBox_TextChanged);
			// 
			// dpiLabel
			// 
			this.dpiLabel.AutoSize = true;
			this.dpiLabel.Location = new System.Drawing.Point(216, 23);
			this.dpiLabel.Name = "dpiLabel";
			this.dpiLabel.Size = new System.Drawing.Size(21, 13);
			this.dpiLabel.TabIndex = 2;
			this.dpiLabel.Text = "dpi";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.*";
			this.saveFileDialog.FileName = "*.*";
			this.saveFileDialog.Filter = "All Files|*.*";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pdfRadioButton);
			this.groupBox1.Controls.Add(this.wmfRadioButton);
			this.groupBox1.Controls.Add(this.jpgRadioButton);
			this.groupBox1.Controls.Add(this.tifRadioButton);
			this.groupBox1.Controls.Add(this.pngRadioButton);
			this.groupBox1.Controls.Add(this.gifRadioButton);
			this.groupBox1.Controls.Add(this.bmpRadioButton);
			this.groupBox1.Controls.Add(this.dxfRadioButton);
			this.groupBox1.Location = new System.Drawing.Point(12, 274);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(311, 150);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "~TileExportFileFormat";
			// 
			// pdfRadioButton
			// 
			this.pdfRadioButton.AutoSize = true;
			this.pdfRadioButton.Location = new System.Drawing.Point(139, 121);
			this.pdfRadioButton.Name = "pdfRadioButton";
			this.pdfRadioButton.Size = new System.Drawing.Size(46, 17);
			this.pdfRadioButton.TabIndex = 7;
			this.pdfRadioButton.TabStop = true;
			this.pdfRadioButton.Text = "PDF";
			this.pdfRadioButton.UseVisualStyleBackColor = true;
			this.pdfRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// dxfRadioButton
			// 
			this.dxfRadioButton.AutoSize = true;
			this.dxfRadioButton.Location = new System.Drawing.Point(139, 87);
			this.dxfRadioButton.Name = "dxfRadioButton";
			this.dxfRadioButton.Size = new System.Drawing.Size(46, 17);
			this.dxfRadioButton.TabIndex = 5;
			this.dxfRadioButton.TabStop = true;
			this.dxfRadioButton.Text = "DXF";
			this.dxfRadioButton.UseVisualStyleBackColor = true;
			this.dxfRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// wmfRadioButton
			// 
			this.wmfRadioButton.AutoSize = true;
			this.wmfRadioButton.Location = new System.Drawing.Point(139, 53);
			this.wmfRadioButton.Name = "wmfRadioButton";
			this.wmfRadioButton.Size = new System.Drawing.Size(51, 17);
			this.wmfRadioButton.TabIndex = 3;
			this.wmfRadioButton.TabStop = true;
			this.wmfRadioButton.Text = "WMF";
			this.wmfRadioButton.UseVisualStyleBackColor = true;
			this.wmfRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// jpgRadioButton
			// 
			this.jpgRadioButton.AutoSize = true;
			this.jpgRadioButton.Location = new System.Drawing.Point(139, 19);
			this.jpgRadioButton.Name = "jpgRadioButton";
			this.jpgRadioButton.Size = new System.Drawing.Size(45, 17);
			this.jpgRadioButton.TabIndex = 1;
			this.jpgRadioButton.TabStop = true;
			this.jpgRadioButton.Text = "JPG";
			this.jpgRadioButton.UseVisualStyleBackColor = true;
			this.jpgRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// tifRadioButton
			// 
			this.tifRadioButton.AutoSize = true;
			this.tifRadioButton.Location = new System.Drawing.Point(36, 121);
			this.tifRadioButton.Name = "tifRadioButton";
			this.tifRadioButton.Size = new System.Drawing.Size(41, 17);
			this.tifRadioButton.TabIndex = 6;
			this.tifRadioButton.TabStop = true;
			this.tifRadioButton.Text = "TIF";
			this.tifRadioButton.UseVisualStyleBackColor = true;
			this.tifRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// pngRadioButton
			// 
			this.pngRadioButton.AutoSize = true;
			this.pngRadioButton.Location = new System.Drawing.Point(36, 87);
			this.pngRadioButton.Name = "pngRadioButton";
			this.pngRadioButton.Size = new System.Drawing.Size(48, 17);
			this.pngRadioButton.TabIndex = 4;
			this.pngRadioButton.TabStop = true;
			this.pngRadioButton.Text = "PNG";
			this.pngRadioButton.UseVisualStyleBackColor = true;
			this.pngRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// gifRadioButton
			// 
			this.gifRadioButton.AutoSize = true;
			this.gifRadioButton.Location = new System.Drawing.Point(36, 53);
			this.gifRadioButton.Name = "gifRadioButton";
			this.gifRadioButton.Size = new System.Drawing.Size(42, 17);
			this.gifRadioButton.TabIndex = 2;
			this.gifRadioButton.TabStop = true;
			this.gifRadioButton.Text = "GIF";
			this.gifRadioButton.UseVisualStyleBackColor = true;
			this.gifRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// bmpRadioButton
			// 
			this.bmpRadioButton.AutoSize = true;
			this.bmpRadioButton.Location = new System.Drawing.Point(36, 19);
			this.bmpRadioButton.Name = "bmpRadioButton";
			this.bmpRadioButton.Size = new System.Drawing.Size(48, 17);
			this.bmpRadioButton.TabIndex = 0;
			this.bmpRadioButton.TabStop = true;
			this.bmpRadioButton.Text = "BMP";
			this.bmpRadioButton.UseVisualStyleBackColor = true;
			this.bmpRadioButton.CheckedChanged += new System.EventHandler(this.formatRadio_CheckedChanged);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(424, 589);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 5;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(505, 589);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 6;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonHelp
			// 
			this.ButtonHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ButtonHelp.Location = new System.Drawing.Point(586, 589);
			this.ButtonHelp.Name = "ButtonHelp";
			this.ButtonHelp.Size = new System.Drawing.Size(75, 23);
			this.ButtonHelp.TabIndex = 9;
			this.ButtonHelp.Text = "~ButtonHelp";
			this.ButtonHelp.UseVisualStyleBackColor = true;
			this.ButtonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// exportProjectCheckBox
			// 
			this.exportProjectCheckBox.AutoSize = true;
			this.exportProjectCheckBox.Location = new System.Drawing.Point(9, -1);
			this.exportProjectCheckBox.Name = "exportProjectCheckBox";
			this.exportProjectCheckBox.Size = new System.Drawing.Size(148, 17);
			this.exportProjectCheckBox.TabIndex = 3;
			this.exportProjectCheckBox.Text = "~OptionExportProjectFiles";
			this.exportProjectCheckBox.UseVisualStyleBackColor = true;
			this.exportProjectCheckBox.CheckedChanged += new System.EventHandler(this.exportProjectCheckBox_CheckedChanged);
			// 
			// projectGroupBox
			// 
			this.projectGroupBox.Controls.Add(this.exportProjectCheckBox);
			this.projectGroupBox.Controls.Add(this.invertSelectionButton);
			this.projectGroupBox.Controls.Add(this.selectAllButton);
			this.projectGroupBox.Controls.Add(this.circuitListBox);
			this.projectGroupBox.Location = new System.Drawing.Point(338, 12);
			this.projectGroupBox.Name = "projectGroupBox";
			this.projectGroupBox.Size = new System.Drawing.Size(323, 285);
			this.projectGroupBox.TabIndex = 7;
			this.projectGroupBox.TabStop = false;
			// 
			// invertSelectionButton
			// 
			this.invertSelectionButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.invertSelectionButton.Location = new System.Drawing.Point(173, 250);
			this.invertSelectionButton.Name = "invertSelectionButton";
			this.invertSelectionButton.Size = new System.Drawing.Size(144, 23);
			this.invertSelectionButton.TabIndex = 1;
			this.invertSelectionButton.Text = "~ButtonInvertSelection";
			this.invertSelectionButton.UseVisualStyleBackColor = true;
			this.invertSelectionButton.Click += new System.EventHandler(this.invertSelectionButton_Click);
			// 
			// selectAllButton
			// 
			this.selectAllButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.selectAllButton.Location = new System.Drawing.Point(23, 250);
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Size = new System.Drawing.Size(144, 23);
			this.selectAllButton.TabIndex = 0;
			this.selectAllButton.Text = "~ButtonSelectAll";
			this.selectAllButton.UseVisualStyleBackColor = true;
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// circuitListBox
			// 
			this.circuitListBox.CheckOnClick = true;
			this.circuitListBox.FormattingEnabled = true;
			this.circuitListBox.Location = new System.Drawing.Point(6, 19);
			this.circuitListBox.Name = "circuitListBox";
			this.circuitListBox.Size = new System.Drawing.Size(320, 214);
			this.circuitListBox.TabIndex = 0;
			this.circuitListBox.SelectedIndexChanged += new System.EventHandler(this.circuitListBox_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(6, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(299, 231);
			this.pictureBox1.TabIndex = 16;
			this.pictureBox1.TabStop = false;
			// 
			// previewGroupBox
			// 
			this.previewGroupBox.Controls.Add(this.pictureBox1);
			this.previewGroupBox.Location = new System.Drawing.Point(12, 12);
			this.previewGroupBox.Name = "previewGroupBox";
			this.previewGroupBox.Size = new System.Drawing.Size(311, 256);
			this.previewGroupBox.TabIndex = 8;
			this.previewGroupBox.TabStop = false;
			// 
			// linkColorPicker
			// 
			this.linkColorPicker.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.linkColorPicker.color = System.Drawing.Color.MediumBlue;
			this.linkColorPicker.Location = new System.Drawing.Point(137, 23);
			this.linkColorPicker.Name = "linkColorPicker";
			this.linkColorPicker.Size = new System.Drawing.Size(100, 21);
			this.linkColorPicker.TabIndex = 6;
			// 
			// exportLinksCheckBox
			// 
			this.exportLinksCheckBox.AutoSize = true;
			this.exportLinksCheckBox.Checked = true;
			this.exportLinksCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.exportLinksCheckBox.Location = new System.Drawing.Point(7, 0);
			this.exportLinksCheckBox.Name = "exportLinksCheckBox";
			this.exportLinksCheckBox.Size = new System.Drawing.Size(195, 17);
			this.exportLinksCheckBox.TabIndex = 19;
			this.exportLinksCheckBox.Text = "~OptionExportCrossReferenceLinks";
			this.exportLinksCheckBox.UseVisualStyleBackColor = true;
			this.exportLinksCheckBox.CheckedChanged += new System.EventHandler(this.exportLinksCheckBox_CheckedChanged);
			// 
			// linksGroupBox
			// 
			this.linksGroupBox.Controls.Add(this.overrideColorCheckBox);
			this.linksGroupBox.Controls.Add(this.exportLinksCheckBox);
			this.linksGroupBox.Controls.Add(this.linkColorPicker);
			this.linksGroupBox.Location = new System.Drawing.Point(12, 557);
			this.linksGroupBox.Name = "linksGroupBox";
			this.linksGroupBox.Size = new System.Drawing.Size(311, 56);
			this.linksGroupBox.TabIndex = 4;
			this.linksGroupBox.TabStop = false;
			// 
			// overrideColorCheckBox
			// 
			this.overrideColorCheckBox.AutoSize = true;
			this.overrideColorCheckBox.Checked = true;
			this.overrideColorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.overrideColorCheckBox.Location = new System.Drawing.Point(13, 27);
			this.overrideColorCheckBox.Name = "overrideColorCheckBox";
			this.overrideColorCheckBox.Size = new System.Drawing.Size(111, 17);
			this.overrideColorCheckBox.TabIndex = 20;
			this.overrideColorCheckBox.Text = "~DoOverrideColor";
			this.overrideColorCheckBox.UseVisualStyleBackColor = true;
			this.overrideColorCheckBox.CheckedChanged += new System.EventHandler(this.overrideColorCheckBox_CheckedChanged);
			// 
			// encodeUnicodeCheckBox
			// 
			this.encodeUnicodeCheckBox.AutoSize = true;
			this.encodeUnicodeCheckBox.Location = new System.Drawing.Point(19, 532);
			this.encodeUnicodeCheckBox.Name = "encodeUnicodeCheckBox";
			this.encodeUnicodeCheckBox.Size = new System.Drawing.Size(192, 17);
			this.encodeUnicodeCheckBox.TabIndex = 3;
			this.encodeUnicodeCheckBox.Text = "~OptionEncodeUnicodeCharacters";
			this.encodeUnicodeCheckBox.UseVisualStyleBackColor = true;
			// 
			// ExportCircuitForm
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(673, 624);
			this.Controls.Add(this.encodeUnicodeCheckBox);
			this.Controls.Add(this.linksGroupBox);
			this.Controls.Add(this.previewGroupBox);
			this.Controls.Add(this.projectGroupBox);
			this.Controls.Add(this.ButtonHelp);
			this.Controls.Add(this.targetSizeGroupBox);
			this.Controls.Add(this.imagePropertiesGroupBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportCircuitForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleExportCircuit";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportCircuitForm_FormClosed);
			this.Load += new System.EventHandler(this.ExportCircuitForm_Load);
			this.targetSizeGroupBox.ResumeLayout(false);
			this.targetSizeGroupBox.PerformLayout();
			this.imagePropertiesGroupBox.ResumeLayout(false);
			this.imagePropertiesGroupBox.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.projectGroupBox.ResumeLayout(false);
			this.projectGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.previewGroupBox.ResumeLayout(false);
			this.linksGroupBox.ResumeLayout(false);
			this.linksGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		/// <summary>
		/// Releases the designer component container. Cached preview bitmaps are released
		/// separately in the FormClosed handler.
		/// </summary>
		protected override void
		  Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.GroupBox targetSizeGroupBox;
		private System.Windows.Forms.Label pixelHeightLabel;
		private System.Windows.Forms.TextBox pixelHeightTextBox;
		private System.Windows.Forms.Label pixelHeightUnitLabel;
		private System.Windows.Forms.Label pixelWidthLabel;
		private System.Windows.Forms.TextBox pixelWidthTextBox;
		private System.Windows.Forms.Label pixelWidthUnitLabel;
		private System.Windows.Forms.RadioButton absPixelRadioButton;
		private System.Windows.Forms.Label mmHeightLabel;
		private System.Windows.Forms.TextBox mmHeightTextBox;
		private System.Windows.Forms.Label mmHeightUnitLabel;
		private System.Windows.Forms.Label mmWidthLabel;
		private System.Windows.Forms.TextBox mmWidthTextBox;
		private System.Windows.Forms.Label mmWidthUnitLabel;
		private System.Windows.Forms.RadioButton absMillimeterRadioButton;
		private System.Windows.Forms.RadioButton percentScaleRadioButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox scaleTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.GroupBox imagePropertiesGroupBox;
		private System.Windows.Forms.ComboBox colorDepthComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label colorDepthLabel;
		private System.Windows.Forms.TextBox resolutionTextBox;
		private System.Windows.Forms.Label dpiLabel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton dxfRadioButton;
		private System.Windows.Forms.RadioButton wmfRadioButton;
		private System.Windows.Forms.RadioButton jpgRadioButton;
		private System.Windows.Forms.RadioButton tifRadioButton;
		private System.Windows.Forms.RadioButton pngRadioButton;
		private System.Windows.Forms.RadioButton gifRadioButton;
		private System.Windows.Forms.RadioButton bmpRadioButton;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonHelp;
		private System.Windows.Forms.RadioButton pdfRadioButton;
		public System.Windows.Forms.CheckBox exportProjectCheckBox;
		private System.Windows.Forms.GroupBox projectGroupBox;
		private System.Windows.Forms.Button invertSelectionButton;
		private System.Windows.Forms.Button selectAllButton;
		private System.Windows.Forms.CheckedListBox circuitListBox;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox previewGroupBox;
		private LineCtrls._c200_ linkColorPicker;
		private System.Windows.Forms.CheckBox exportLinksCheckBox;
		private System.Windows.Forms.GroupBox linksGroupBox;
		private System.Windows.Forms.CheckBox overrideColorCheckBox;
		private System.Windows.Forms.CheckBox encodeUnicodeCheckBox;
	}
}
