/*
 * Edits one Grafcet step component in a circuit, looking it up by componentId on each use and
 * closing the dialog once the lookup returns null. On each activation, _f72_ copies the
 * component's properties into the step control, and edits in that control raise
 * PreviewUpdateRequired, which renders a clone with the pending settings. Apply writes the layer
 * and ApplySettings output to the real component between _f216f_ and _f2171_, then reloads. The
 * constructor adds the form to the parent's _f10f1_ list and FormClosed removes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
	public partial class _c67_ : Form
	{
		/// <summary>
		/// Set by the step control through the LockDialog delegate; while true, Activated and Apply
		/// skip _f72_, so reloading cannot overwrite values still being edited in the control.
		/// </summary>
		private bool dialogLocked;
		public long _f5d_ { get { return componentId; } }
		private	long componentId;
		private _c86_ parentWindow;
		/// <summary>
		/// Only the circuit and id are held, not the component, so a component removed from the
		/// circuit is detected as a null lookup.
		/// </summary>
		private	GalriVia.FTCircuit			circ;
		
		public _c67_(GalriVia.FTCircuit ref_circ, long id, _c86_ parent_wnd)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			GalriVia.SharedResources.TranslateControls(this);
			// The title-bar help click is routed to Form_HelpButtonClicked.
			GalriVia.SharedResources.ReplaceHelpButton(this, buttonHelp, Form_HelpButtonClicked);

			this.parentWindow=parent_wnd;

			circ=ref_circ;
			// Paired with the Remove in PropGrafcetStepForm_FormClosed; the parent list holds the
			// form for as long as it is open.
			parentWindow._f10f1_.Add(this);
			componentId=id;
		}
		
		/// <summary>
		/// Renders a clone with the dialog's settings applied, so the real component stays
		/// unchanged until Apply.
		/// </summary>
		private void UpdatePreview(GalriVia.FTComponent c)
		{
			// capture paintbox and update preview image
			PictureBox pb = pictureBox1;
			try
			{
				Bitmap bmp = null;
				using (Graphics g = pb.CreateGraphics())
				{
					GalriVia.FTComponent tmp = c.Clone(true, true, true);
					ApplySettings(tmp);
					GalriVia.RectangleD extents = tmp.GraphProps._f2767_();
					double zoom = 2;
					// Zoom falls from 2 to 1.5 to 1 until the extents fit; e.g. extents 200x80 in
					// a client of about 340x106: 2 gives 400 wide, 1.5 gives 120 high, and 1 fits.
					if (extents.Width * zoom > pb.ClientSize.Width || extents.Height * zoom > pb.ClientSize.Height) zoom = 1.5;
					if (extents.Width * zoom > pb.ClientSize.Width || extents.Height * zoom > pb.ClientSize.Height) zoom = 1;
					// If even 1 is too large, fit with a 1.2 margin: 500 wide in 340 gives
					// 340/500/1.2, about 0.57; the height check then uses that zoom.
					if (extents.Width * zoom > pb.ClientSize.Width) zoom = pb.ClientSize.Width / extents.Width / 1.2;
					if (extents.Height * zoom > pb.ClientSize.Height) zoom = pb.ClientSize.Height / extents.Height / 1.2;
					bmp = tmp.GetBitmap(g, pb.ClientSize.Width, pb.ClientSize.Height, zoom);
				}
				// The old image is disposed only after the new one is assigned, so the picture box
				// never shows a disposed bitmap.
				Image img = pb.Image;
				pb.Image = bmp;
				if (img != null) img.Dispose();
			}
			catch (Exception ex)
			{
				// Any rendering failure leaves an empty preview rather than a stale one.
				pb.Image = null;
			}
		}

		//########################################################################################

		// allow for preview updates from child controls
		private void OnPreviewUpdateRequired(object sender, EventArgs e)
		{
			try
			{
				GalriVia.FTComponent c = circ._f3e2_(_f5d_);
				if (c == null)
				{
					Close();
					return;
				}
				UpdatePreview(c);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Loads the component into the controls; the early return comes before _f216f_, so _f2171_
		/// at the end is only reached once _f216f_ has run.
		/// </summary>
		public void _f72_()
		{
			GalriVia.FTComponent c = circ._f3e2_(_f5d_);
			if (c == null)
			{
				Close();
				return;
			}
			circ._f216f_();
			try
			{
				// make sure parameters are present
				GalriVia._c166_._c167_ proto = parentWindow._f809_._f2e07_(c._f2633_.MoName);
				// A missing parameter set is filled from the prototype found by MoName, which
				// counts as a change to the circuit.
				if ((c._f2633_.Parameter == null) && (proto != null))
				{
					c._f2633_.Parameter = proto._f3936_();
					circ.SetChangedFlag();
				}

				PopulateLayerList();

				// Flags are matched by substring, so "initial enclosing" is tested before
				// "initial" or "enclosing" alone; e.g. "initial enclosing alink" gives
				// InitialEnclosing with ActivationLink set. A missing flags value becomes empty
				// and yields Simple.
				string flags = c._f2633_._f2a22_("flags");
				if (flags == null) flags = "";
				
				GrafcetUserControl.GetStringListDelegate getter = circ._fe7a_;
				GrafcetUserControl.LockDialogDelegate locker = LockDialog;

				this.PropGrafcetStepDisplay.FormDescription = getter;
				this.PropGrafcetStepDisplay.lockDialogDelegate = locker;
				GalriVia.SharedResources.TranslateControls(this);
				// Maps the step control's placeholder keys to translated texts for ApplyLanguage.
				Dictionary<string, string> t = new Dictionary<string, string>();
				t.Add("~ButtonOK", GalriVia.SharedResources.TransProg("~ButtonOK"));
				t.Add("~ButtonApply", GalriVia.SharedResources.TransProg("~ButtonApply"));
				t.Add("~ButtonCancel", GalriVia.SharedResources.TransProg("~ButtonCancel"));
				t.Add("~Name", GalriVia.SharedResources.TransProg("~GrafcetStepName"));
				t.Add("~Type", GalriVia.SharedResources.TransProg("~GrafcetStepType"));
				t.Add("~GrafcetListWindow", GalriVia.SharedResources.TransProg("~GrafcetPartialGrafcet"));
				t.Add("~SimpleStep", GalriVia.SharedResources.TransProg("~GrafcetStepSimpleStep"));
				t.Add("~InitialStep", GalriVia.SharedResources.TransProg("~GrafcetStepInitialStep"));
				t.Add("~MacroStep", GalriVia.SharedResources.TransProg("~GrafcetStepMacroStep"));
				t.Add("~MacroEntryStep", GalriVia.SharedResources.TransProg("~GrafcetStepMacroInput"));
				t.Add("~MacroExitStep", GalriVia.SharedResources.TransProg("~GrafcetStepMacroOutput"));
				t.Add("~EnclosingStep", GalriVia.SharedResources.TransProg("~GrafcetStepEnclosingStep"));
				t.Add("~InitialEnclosingStep", GalriVia.SharedResources.TransProg("~GrafcetStepInitialEnclosingStep"));
				t.Add("~IncludedPartGrafcets", GalriVia.SharedResources.TransProg("~GrafcetEnclosedPartialGrafcets"));
				t.Add("~ActivationLink", GalriVia.SharedResources.TransProg("~GrafcetStepActivationLink"));
				t.Add("~PartGrafcet", GalriVia.SharedResources.TransProg("~GrafcetPartialGrafcet")+"...");
				this.PropGrafcetStepDisplay.ApplyLanguage(t);

				// determine current state
				if (flags.Contains("initial") && flags.Contains("enclosing")) 
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.InitialEnclosing;
				else if (flags.Contains("initial")) 
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.Initial;
				else if (flags.Contains("enclosing")) 
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.Enclosing;
				else if (flags.Contains("macro"))
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.Macro;
				else if (flags.Contains("mentry"))
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.Mentry;
				else if (flags.Contains("mexit"))
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.Mexit;
				else
					this.PropGrafcetStepDisplay.grafstp = GrafcetUserControl.Steps.Simple;
	 			
				this.PropGrafcetStepDisplay.ActivationLink = flags.Contains("alink");
				
				this.PropGrafcetStepDisplay.Stepname = c._f2633_._f2a22_("name");
	 			
				this.PropGrafcetStepDisplay.PartGrafcet = c._f2633_._f2a22_("enclosedSubs");
	 															
				UpdatePreview(c);
			}
			catch (Exception ex)
			{
			}
			// Runs even when the block above throws, because the catch swallows the exception.
			circ._f2171_();
		}

		public void LockDialog(bool do_lock) { dialogLocked = do_lock; }

		private void PropGrafcetStepForm_Load(object sender, EventArgs e)
		{
			// Subscribed on Load, so preview requests arrive only once the form is loaded.
			PropGrafcetStepDisplay.PreviewUpdateRequired += new EventHandler(OnPreviewUpdateRequired);
		}

		//########################################################################################

		private void ApplySettings(GalriVia.FTComponent comp)
		{
			// Serializes the control state into comp; used on the real component by Apply and on a
			// clone by UpdatePreview. Simple yields empty flags; with ActivationLink, " alink"
			// trims to "alink".
			try
			{
				// set component's dynamic data
				string flags = "";
					
				switch (PropGrafcetStepDisplay.grafstp)
				{
					case GrafcetUserControl.Steps.InitialEnclosing: flags="initial enclosing"; break;
					case GrafcetUserControl.Steps.Initial: flags="initial"; break;
					case GrafcetUserControl.Steps.Enclosing: flags="enclosing"; break;
					case GrafcetUserControl.Steps.Macro: flags="macro"; break;
					case GrafcetUserControl.Steps.Mentry: flags="mentry"; break;
					case GrafcetUserControl.Steps.Mexit: flags="mexit"; break;
				}
					
				comp._f2633_._f2a24_("name", PropGrafcetStepDisplay.Stepname.Trim());
				comp._f2633_._f2a24_("enclosedSubs", PropGrafcetStepDisplay.PartGrafcet.Trim());
				if (PropGrafcetStepDisplay.ActivationLink) flags += " alink";
				comp._f2633_._f2a24_("flags", flags.Trim());


				// set special layers for grafcet flags
				foreach (GalriVia.FTComponent.ComponentGraphics._c12c_ l in comp.GraphProps.Layers)
				{
					// Layers whose name contains "initial" in any case keep their visibility;
					// every other layer is shown if its name contains "Static" (case-sensitive) or
					// if the flags contain its lowercased name, e.g. a "Macro" layer when flags
					// are "macro".
					if (l.name.ToLower().Contains("initial")) continue;
					l.visible = l.name.Contains("Static") || flags.Contains(l.name.ToLower());
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void PropGrafcetStepForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Unregisters from the parent's list.
			parentWindow._f10f1_.Remove(this);
		}

		private void PopulateLayerList()
		{
			GalriVia.FTComponent c = circ._f3e2_(componentId);
			if (c == null)
			{
				Close();
				return;
			}

			comboBoxLayer.SuspendLayout();
			comboBoxLayer.Items.Clear();
			// Lists layers 1 to 255 and creates an entry in the circuit for each missing one, so
			// filling the list also writes to circ.Layers.
			for (int i=1; i<256; i++)
			{
				if (circ.Layers[i] == null) circ.Layers[i] = new GalriVia.FTCircuit._cf0_();
				string descr = circ.Layers[i].description != null ? circ.Layers[i].description : "";
				comboBoxLayer.Items.Add(i.ToString() + " " + descr);
			}
			int index = c.GraphProps.layer;
			// Item i-1 holds layer i; an out-of-range layer selects layer 1, while layer 0 passes
			// the check and gives SelectedIndex -1, which Apply writes back as layer 0.
			if (index < 0 || index > 255) index = 1;
			comboBoxLayer.SelectedIndex = index - 1;
			comboBoxLayer.ResumeLayout();
		}

		private void PropGrafcetStepForm_Activated(object sender, EventArgs e)
		{
			// While _f203a_ is not None, OK and Apply stay disabled and nothing is reloaded.
			if (circ == null || circ._f203a_ != GalriVia.FTCircuit._f2039_.None)
			{
				ButtonApply.Enabled = ButtonOK.Enabled = false;
				return;
			}
			else
				ButtonApply.Enabled = ButtonOK.Enabled = true;

			try
			{
				GalriVia.FTComponent c = circ._f3e2_(_f5d_);
				if (c == null)
				{
					Close();
					return;
				}
			
				if (!dialogLocked) _f72_();
			
				circ._f3fb_();

				// Selects the step if it is visible and redraws all views of the circuit.
				if (c.GraphProps.visible) c.SelectObject();
				parentWindow.InvalidateAllViews(circ, true);
			}
			catch (Exception ex)
			{
			}
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// OK reuses Apply before returning focus to the parent and closing.
			ButtonApply_Click(sender, e);
			parentWindow.Activate();
			Close();
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			parentWindow.Activate();
			Close();
		}

		private void ButtonApply_Click(object sender, EventArgs e)
		{
			GalriVia.FTComponent c = circ._f3e2_(componentId);
			if (c == null)
			{
				Close();
				return;
			}

			// set undo...
			circ._f216f_();
			circ.SetChangedFlag();
			circ._f21d5_();
			c.changed = true;

			// Converts the list index back to a layer number: index 0 is layer 1.
			int layer = this.comboBoxLayer.SelectedIndex + 1;
			c.GraphProps.layer = layer;

			ApplySettings(c);

			circ._f220a_("~ActionEditProperties", true);
			circ._f2171_();
			circ._f20a1_();

			// Reloading shows the stored values, e.g. the trimmed name.
			if (!dialogLocked) _f72_();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			GalriVia.FTComponent c = circ._f3e2_(componentId);
			if (c == null)
			{
				Close();
				return;
			}

			GalriVia.SharedResources.OpenHelp(this, "dialog-grafcet-props-step");
		}

		private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancels the default help handling and uses the button's handler, which also closes
			// the dialog if the component is gone.
			e.Cancel = true;
			buttonHelp_Click(sender, new EventArgs());
		}
	}
}
