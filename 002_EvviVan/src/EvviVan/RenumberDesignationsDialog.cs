using System;
using System.Windows.Forms;
using GalriVia;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace EvviVan
{
	public partial class RenumberDesignationsDialog : Form
	{
		/// <summary>
		/// Each name gives the primary axis first, then the secondary one.
		/// </summary>
		public enum SortDirection
		{
			LeftRightTopBottom = 0 /* LRTB */,
			LeftRightBottomTop = 1 /* LRBT */,
			RightLeftTopBottom = 2 /* RLTB */,
			RightLeftBottomTop = 3 /* RLBT */,
			TopBottomLeftRight = 4 /* TBLR */,
			TopBottomRightLeft = 5 /* TBRL */,
			BottomTopLeftRight = 6 /* BTLR */,
			BottomTopRightLeft = 7 /* BTRL */,
		}
		public bool FreeInput = true;
		public bool Fluidics = true;
		public bool Electric = true;
		public bool UserDefined = true;
		public bool OnlyUndesignated = false;
		public bool FirstPrimary = true;

		public RenumberDesignationsDialog(bool undesignated, bool first_primary, bool free_input, bool fluidics, bool electric, bool userDefined, SortDirection dir)
		{
			InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, buttonHelp, ButtonHelp_HelpRequested);

			OnlyUndesignated = undesignated;
			FirstPrimary = first_primary;
			FreeInput = free_input;
			Fluidics = fluidics;
			Electric = electric;
			UserDefined = userDefined;
			Direction = dir;
			try
			{
				// Each sort image is redrawn to the button size minus 6 * dpi_scale per side; at
				// scale 1.5 that is 9 px less in each dimension. Below 1.05 the stock images are
				// kept.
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
		/// Scans only one level of GroupBoxes directly on the form. The type test drops the
		/// object-type checkboxes, so only the sort radio buttons come back.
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

		/// <summary>
		/// The fields are set in the constructor before Load runs, so the caller's values, not the
		/// field defaults, decide the initial checks.
		/// </summary>
		void RenumberDesignationsDialog_Load(object sender, EventArgs e)
		{
			checkFree.Checked = FreeInput;
			checkFluidics.Checked = Fluidics;
			checkElectric.Checked = Electric;
			checkUserDefined.Checked = UserDefined;
			checkOnlyUndesignated.Checked = OnlyUndesignated;
			checkFirstPrimary.Checked = FirstPrimary;
			radioLRTB.Checked = Direction == SortDirection.LeftRightTopBottom;
			radioLRBT.Checked = Direction == SortDirection.LeftRightBottomTop;
			radioRLTB.Checked = Direction == SortDirection.RightLeftTopBottom;
			radioRLBT.Checked = Direction == SortDirection.RightLeftBottomTop;
			radioTBLR.Checked = Direction == SortDirection.TopBottomLeftRight;
			radioTBRL.Checked = Direction == SortDirection.TopBottomRightLeft;
			radioBTLR.Checked = Direction == SortDirection.BottomTopLeftRight;
			radioBTRL.Checked = Direction == SortDirection.BottomTopRightLeft;
		}
		void ButtonNext_Click(object sender, EventArgs e)
		{
			// If no radio button is checked, Direction keeps the value it was given.
			if (radioLRTB.Checked) Direction = SortDirection.LeftRightTopBottom;
			else
			if (radioLRBT.Checked) Direction = SortDirection.LeftRightBottomTop;
			else
			if (radioRLTB.Checked) Direction = SortDirection.RightLeftTopBottom;
			else
			if (radioRLBT.Checked) Direction = SortDirection.RightLeftBottomTop;
			else
			if (radioTBLR.Checked) Direction = SortDirection.TopBottomLeftRight;
			else
			if (radioTBRL.Checked) Direction = SortDirection.TopBottomRightLeft;
			else
			if (radioBTLR.Checked) Direction = SortDirection.BottomTopLeftRight;
			else
			if (radioBTRL.Checked) Direction = SortDirection.BottomTopRightLeft;

			FreeInput = checkFree.Checked;
			Fluidics = checkFluidics.Checked;
			Electric = checkElectric.Checked;
			UserDefined = checkUserDefined.Checked;
			OnlyUndesignated = checkOnlyUndesignated.Checked;
			FirstPrimary = checkFirstPrimary.Checked;
		}
		public SortDirection Direction = SortDirection.LeftRightTopBottom;

		/// <summary>
		/// Finish shares Next's handler, so both store the choices before DialogResult.OK closes
		/// the dialog.
		/// </summary>
		private void ButtonFinish_Click(object sender, EventArgs e) => ButtonNext_Click(sender, e);

		void buttonHelp_Click(object sender, EventArgs e) => SharedResources.OpenHelp(this, "dlg-renum-designations-props");
		/// <summary>
		/// Cancelling the event keeps the default help handling from running as well as this one.
		/// </summary>
		void ButtonHelp_HelpRequested(object sender, CancelEventArgs e) { e.Cancel = true; buttonHelp_Click(sender, new EventArgs()); }
	}
}
