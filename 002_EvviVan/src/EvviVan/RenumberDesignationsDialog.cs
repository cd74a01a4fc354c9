/*
 * Collects the options for a renumbering run: four object-type switches, two further on/off
 * options and one of eight sort directions. The constructor stores the caller's values in public
 * fields. Load copies those fields into the controls, and Next or Finish copies the controls back
 * into the same fields. Both buttons carry DialogResult.OK, so the caller reads the fields after
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using GalriVia;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace EvviVan
{
	public partial class _cbc_ : Form
	{
		/// <summary>
		/// Each value is paired with one radio button in both Load and ButtonNext_Click, so a new
		/// value needs a button in both places.
		/// </summary>
		public enum _f1cc6_
		{
			_e3f_ = 0 /* LRTB */,
			_e40_ = 1 /* LRBT */,
			_e41_ = 2 /* RLTB */,
			_e42_ = 3 /* RLBT */,
			_e43_ = 4 /* TBLR */,
			_e44_ = 5 /* TBRL */,
			_e45_ = 6 /* BTLR */,
			_e46_ = 7 /* BTRL */,
		}
		public bool _f5bd_ = true;
		public bool _f5be_ = true;
		public bool _f5bf_ = true;
		public bool _f5c0_ = true;
		public bool _f5c1_ = false;
		public bool _f5c2_ = true;

		public _cbc_(bool undesignated, bool first_primary, bool free_input, bool fluidics, bool electric, bool userDefined, _f1cc6_ dir)
		{
			InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, buttonHelp, ButtonHelp_HelpRequested);

			_f5c1_ = undesignated;
			_f5c2_ = first_primary;
			_f5bd_ = free_input;
			_f5be_ = fluidics;
			_f5bf_ = electric;
			_f5c0_ = userDefined;
			_f5a8_ = dir;
			try
			{
				// Above about 105% scaling, each image is redrawn 6 scaled pixels smaller than its
				// button on each axis. For example, at 1.5 a 54x54 button gets a 45x45 image. Any
				// failure leaves the original images.
				if (SharedResources.dpi_scale > 1.05)
				{
					foreach (var cb in GetSortButtons())
						cb.Image = new Bitmap(cb.Image, (int)(cb.Width - (6 * SharedResources.dpi_scale)), (int)(cb.Height - ( 6 * SharedResources.dpi_scale)));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Finds radio buttons only one level inside a group box on the form; buttons elsewhere are
		/// skipped.
		/// </summary>
		List<RadioButton> GetSortButtons()
		{
			var list = new List<RadioButton>();
			foreach (Control c in this.Controls)	
				if (c is GroupBox)
					foreach (Control c2 in c.Controls)
						if (c2 is RadioButton)
						{
							RadioButton cb = (RadioButton)c2;
							list.Add(cb);
						}
			return list;
		}

		void RenumberDesignationsDialog_Load(object sender, EventArgs e)
		{
			checkFree.Checked = _f5bd_;
			checkFluidics.Checked = _f5be_;
			checkElectric.Checked = _f5bf_;
			checkUserDefined.Checked = _f5c0_;
			checkOnlyUndesignated.Checked = _f5c1_;
			checkFirstPrimary.Checked = _f5c2_;
			// One button ends up checked for any of the eight enum values.
			radioLRTB.Checked = _f5a8_ == _f1cc6_._e3f_;
			radioLRBT.Checked = _f5a8_ == _f1cc6_._e40_;
			radioRLTB.Checked = _f5a8_ == _f1cc6_._e41_;
			radioRLBT.Checked = _f5a8_ == _f1cc6_._e42_;
			radioTBLR.Checked = _f5a8_ == _f1cc6_._e43_;
			radioTBRL.Checked = _f5a8_ == _f1cc6_._e44_;
			radioBTLR.Checked = _f5a8_ == _f1cc6_._e45_;
			radioBTRL.Checked = _f5a8_ == _f1cc6_._e46_;
		}
		void ButtonNext_Click(object sender, EventArgs e)
		{
			// If no radio button is checked, _f5a8_ keeps the value it was given.
			if (radioLRTB.Checked) _f5a8_ = _f1cc6_._e3f_;
			else
			if (radioLRBT.Checked) _f5a8_ = _f1cc6_._e40_;
			else
			if (radioRLTB.Checked) _f5a8_ = _f1cc6_._e41_;
			else
			if (radioRLBT.Checked) _f5a8_ = _f1cc6_._e42_;
			else
			if (radioTBLR.Checked) _f5a8_ = _f1cc6_._e43_;
			else
			if (radioTBRL.Checked) _f5a8_ = _f1cc6_._e44_;
			else
			if (radioBTLR.Checked) _f5a8_ = _f1cc6_._e45_;
			else
			if (radioBTRL.Checked) _f5a8_ = _f1cc6_._e46_;

			_f5bd_ = checkFree.Checked;
			_f5be_ = checkFluidics.Checked;
			_f5bf_ = checkElectric.Checked;
			_f5c0_ = checkUserDefined.Checked;
			_f5c1_ = checkOnlyUndesignated.Checked;
			_f5c2_ = checkFirstPrimary.Checked;
		}
		public _f1cc6_ _f5a8_ = _f1cc6_._e3f_;

		/// <summary>
		/// Finish stores the choices the same way Next does, so either OK button leaves the fields
		/// current.
		/// </summary>
		private void ButtonFinish_Click(object sender, EventArgs e) => ButtonNext_Click(sender, e);

		void buttonHelp_Click(object sender, EventArgs e) => SharedResources.OpenHelp(this, "dlg-renum-designations-props");
		/// <summary>
		/// Cancels the default help handling and opens the same topic as the help button.
		/// </summary>
		void ButtonHelp_HelpRequested(object sender, CancelEventArgs e) { e.Cancel = true; buttonHelp_Click(sender, new EventArgs()); }
	}
}
