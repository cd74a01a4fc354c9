/*
 * A picture-button picker for one ComponentGraphics._f2749_ style, laid out in four group boxes,
 * with the chosen value kept in the public style field and reported through callback. A caller
 * sets style, the four direction flags and the three visibility flags, then calls Setup. Setup
 * checks the matching button, enables buttons according to the direction flags, swaps in
 * replacement images for disabled buttons, and hides groups. Every button has AutoCheck off, so a
 * click only acts once Timer_Tick has attached Radio_Click after Load. Radio_Click toggles
 * Checked, and Radio_CheckedChanged then unchecks the rest, maps the checked button back to a
 * style and invokes callback.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;
using EvviVan.Properties;
using static GalriVia.FTComponent;


namespace EvviVan
{
	public class _ce1_ : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// The current selection, read by Setup to choose the initial button and rewritten by
		/// Radio_CheckedChanged; UncheckOthers sets it to Undefined.
		/// </summary>
		public ComponentGraphics._f2749_ style = ComponentGraphics._f2749_.Normal;

		public delegate void CallBackDelegate(ComponentGraphics._f2749_ style);
		/// <summary>
		/// Invoked with the new style each time a button becomes checked, including the check that
		/// Setup makes, so a callback assigned before Setup runs once during Setup.
		/// </summary>
		public CallBackDelegate callback = null;
		/// <summary>
		/// Direction flags read only by Setup: a three-direction button needs all three of its
		/// letters' flags (le for E), and the bridge and interruption buttons need either flag of a
		/// pair.
		/// </summary>
		public bool north = true;
		public bool south = true;
		public bool le = true;
		public bool west = true;
		/// <summary>
		/// Read only by Setup, so changing these afterwards has no effect until Setup runs again.
		/// </summary>
		public bool showInterruption = true;
		public bool _f1f59_ = true;
		public bool showJunction = true;

		/// <summary>
		/// Set by the first Timer_Tick so that Click handlers are attached only once per Load.
		/// </summary>
		private bool done = false;
		private System.ComponentModel.IContainer components;
		private RadioButton radioSNW;
		private RadioButton radioNSW;
		private RadioButton radioWNS;
		private RadioButton radioWSN;
		private RadioButton radioSNE;
		private RadioButton radioNSE;
		private RadioButton radioENS;
		private RadioButton radioESN;
		private RadioButton radioNWE;
		private RadioButton radioNEW;
		private RadioButton radioEWN;
		private RadioButton radioWEN;
		private RadioButton radioSWE;
		private RadioButton radioSEW;
		private RadioButton radioEWS;
		private RadioButton radioWES;
		private RadioButton radioNormal;
		private RadioButton radioSmall;
		private RadioButton radioNone;
		private RadioButton radioINTL;
		private RadioButton radioINTR;
		private RadioButton radioINTT;
		private RadioButton radioINTB;
		private RadioButton radioBRS;
		private RadioButton radioBRN;
		private RadioButton radioBRW;
		private RadioButton radioBRE;
		private GroupBox groupJunction;
		private GroupBox groupBridge;
		private GroupBox groupInterruption;
		private GroupBox groupDistributor;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer clickTimer;
		private System.Windows.Forms.RadioButton radioCircle;

		public _ce1_()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Searches one level only: GroupBoxes placed directly on this control and the RadioButtons
		/// directly inside them. The result follows group order, then each group's control order,
		/// and labels are skipped.
		/// </summary>
		private List<RadioButton> GetRadioButtons()
		{
			List<RadioButton> radio_list = new List<RadioButton>();

			foreach (Control control in Controls)
			{
				if (control is GroupBox)
				{
					foreach (Control other in control.Controls)
					{
						if (other is RadioButton)
						{
							RadioButton radio = (RadioButton)other;
							radio_list.Add(radio);
						}
					}
				}
			}

			return radio_list;
		}

		/// <summary>
		/// Runs after Setup has set Enabled. Tag holds each disabled button's original image, so
		/// later calls build from the original rather than from an already replaced image. A
		/// re-enabled button gets its original back from Tag. Any exception stops the pass
		/// silently.
		/// </summary>
		private void UpdateDisabledImages()
		{
			try
			{
				foreach (RadioButton radio in GetRadioButtons())
				{
					if (radio.Enabled == false && radio.Image != null)
					{
						// Keep the first original only; a button disabled again keeps the Tag it
						// already has.
						if (radio.Tag == null)
						{
							radio.Tag = radio.Image;
						}

						// As GDI+ claims a bitmap has to be live while being
						// deserialized to avoid locking the file, we make a clone 
						// of the image, then pass it on to ReplaceColor, and let the 
						// ReplaceColor return another bitmap, which we then display.

						using (Bitmap raw = new Bitmap((Image)radio.Tag))
						{
							radio.Image = GalriVia._c164_._f2d02_(raw, Color.Black, Color.LightGray);
						}
					}
					else
					{
						if (radio.Tag != null && radio.Tag is Image)
						{
							radio.Image = (Image)radio.Tag;
						}
					}
				}
			}
			catch
			{ 
			}
		}

		/// <summary>
		/// Returns null for Undefined or for any style with no case here.
		/// </summary>
		private RadioButton GetRadioButton(ComponentGraphics._f2749_ style)
		{
			try
			{
				switch (style)
				{
					case ComponentGraphics._f2749_.Normal:
						return radioNormal;
					case ComponentGraphics._f2749_.Small:
						return radioSmall;
					case ComponentGraphics._f2749_.None:
						return radioNone;

					case ComponentGraphics._f2749_.Circle:
						return radioCircle;
					case ComponentGraphics._f2749_.INTL:
						return radioINTL;
					case ComponentGraphics._f2749_.INTR:
						return radioINTR;
					case ComponentGraphics._f2749_.INTT:
						return radioINTT;
					case ComponentGraphics._f2749_.INTB:
						return radioINTB;
					case ComponentGraphics._f2749_.BRS:
						return radioBRS;
					case ComponentGraphics._f2749_.BRN:
						return radioBRN;
					case ComponentGraphics._f2749_.BRE:
						return radioBRE;
					case ComponentGraphics._f2749_.BRW:
						return radioBRW;
					case ComponentGraphics._f2749_.SNW:
						return radioSNW;
					case ComponentGraphics._f2749_.SNE:
						return radioSNE;
					case ComponentGraphics._f2749_.SWE:
						return radioSWE;
					case ComponentGraphics._f2749_.SEW:
						return radioSEW;
					case ComponentGraphics._f2749_.NSW:
						return radioNSW;
					case ComponentGraphics._f2749_.NSE:
						return radioNSE;
					case ComponentGraphics._f2749_.NWE:
						return radioNWE;
					case ComponentGraphics._f2749_.NEW:
						return radioNEW;
					case ComponentGraphics._f2749_.WES:
						return radioWES;
					case ComponentGraphics._f2749_.WEN:
						return radioWEN;
					case ComponentGraphics._f2749_.WSN:
						return radioWSN;
					case ComponentGraphics._f2749_.WNS:
						return radioWNS;
					case ComponentGraphics._f2749_.EWS:
						return radioEWS;
					case ComponentGraphics._f2749_.EWN:
						return radioEWN;
					case ComponentGraphics._f2749_.ESN:
						return radioESN;
					case ComponentGraphics._f2749_.ENS:
						return radioENS;
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Returns a new Bitmap copy, so the caller may dispose it without touching the button's
		/// image. It returns null when the style has no button or the button has no image.
		/// </summary>
		public Bitmap GetBitmap(ComponentGraphics._f2749_ style)
		{
			try
			{
				RadioButton check = GetRadioButton(style);

				if (check != null && check.Image != null)
				{
					return new Bitmap(check.Image);
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// After a selection, at most one button is checked. The result is null when nothing is
		/// checked, for example after the selected button was clicked off.
		/// </summary>
		public Bitmap GetCheckedBitmap()
		{
			try
			{
				foreach (RadioButton check in GetRadioButtons())
				{
					if (check.Checked)
					{
						if (check.Image != null)
							return new Bitmap(check.Image);
					}
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Setting Checked to false raises CheckedChanged on those buttons, but
		/// Radio_CheckedChanged ignores unchecked senders, so there is no recursion. The Undefined
		/// value stays only if the caller does not assign style afterwards.
		/// </summary>
		public void UncheckOthers(RadioButton new_check)
		{
			try
			{
				foreach (RadioButton check in GetRadioButtons())
				{
					if (check != new_check)
					{
						check.Checked = false;
					}
				}

				style = ComponentGraphics._f2749_.Undefined;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Must run after the control is built and after the flags and style are set. It resizes
		/// images first so that UpdateDisabledImages stores the resized image in Tag.
		/// </summary>
		public void Setup()
		{
			try
			{
				foreach (RadioButton r in GetRadioButtons())
				{
					if (r.Image != null)
					{
						// Each button is 48x48, so an image of another size is rescaled to the
						// button's size.
						if (r.Width != r.Image.Width || r.Height != r.Image.Height)
						{
							r.Image = new Bitmap(r.Image, r.Width, r.Height);
						}
					}
				}
			}
			catch { }


			// An Undefined or unmatched style checks nothing. A match raises CheckedChanged and so
			// calls callback.
			if (style == ComponentGraphics._f2749_.Normal)
				radioNormal.Checked = true;
			else if (style == ComponentGraphics._f2749_.Small)
				radioSmall.Checked = true;
			else if (style == ComponentGraphics._f2749_.None)
				radioNone.Checked = true;

			else if (style == ComponentGraphics._f2749_.Circle)
				radioCircle.Checked = true;
			else if (style == ComponentGraphics._f2749_.INTL)
				radioINTL.Checked = true;
			else if (style == ComponentGraphics._f2749_.INTR)
				radioINTR.Checked = true;
			else if (style == ComponentGraphics._f2749_.INTT)
				radioINTT.Checked = true;
			else if (style == ComponentGraphics._f2749_.INTB)
				radioINTB.Checked = true;
			else if (style == ComponentGraphics._f2749_.BRS)
				radioBRS.Checked = true;
			else if (style == ComponentGraphics._f2749_.BRN)
				radioBRN.Checked = true;
			else if (style == ComponentGraphics._f2749_.BRE)
				radioBRE.Checked = true;
			else if (style == ComponentGraphics._f2749_.BRW)
				radioBRW.Checked = true;
			else if (style == ComponentGraphics._f2749_.SNW)
				radioSNW.Checked = true;
			else if (style == ComponentGraphics._f2749_.SNE)
				radioSNE.Checked = true;
			else if (style == ComponentGraphics._f2749_.SWE)
				radioSWE.Checked = true;
			else if (style == ComponentGraphics._f2749_.SEW)
				radioSEW.Checked = true;
			else if (style == ComponentGraphics._f2749_.NSW)
				radioNSW.Checked = true;
			else if (style == ComponentGraphics._f2749_.NSE)
				radioNSE.Checked = true;
			else if (style == ComponentGraphics._f2749_.NWE)
				radioNWE.Checked = true;
			else if (style == ComponentGraphics._f2749_.NEW)
				radioNEW.Checked = true;
			else if (style == ComponentGraphics._f2749_.WES)
				radioWES.Checked = true;
			else if (style == ComponentGraphics._f2749_.WEN)
				radioWEN.Checked = true;
			else if (style == ComponentGraphics._f2749_.WSN)
				radioWSN.Checked = true;
			else if (style == ComponentGraphics._f2749_.WNS)
				radioWNS.Checked = true;
			else if (style == ComponentGraphics._f2749_.EWS)
				radioEWS.Checked = true;
			else if (style == ComponentGraphics._f2749_.EWN)
				radioEWN.Checked = true;
			else if (style == ComponentGraphics._f2749_.ESN)
				radioESN.Checked = true;
			else if (style == ComponentGraphics._f2749_.ENS)
				radioENS.Checked = true;



			// Example: north, south and le true with west false enables SNE, NSE, ESN and ENS
			// among these sixteen and disables the rest.
			radioSNW.Enabled = south && north && west;
			radioSNE.Enabled = south && north && le;
			radioSWE.Enabled = south && west && le;
			radioSEW.Enabled = south && le && west;

			radioNSW.Enabled = north && south && west;
			radioNSE.Enabled = north && south && le;
			radioNWE.Enabled = north && west && le;
			radioNEW.Enabled = north && le && west;

			radioWES.Enabled = west && le && south;
			radioWEN.Enabled = west && le && north;
			radioWSN.Enabled = west && south && north;
			radioWNS.Enabled = west && north && south;

			radioEWS.Enabled = le && west && south;
			radioEWN.Enabled = le && west && north;
			radioESN.Enabled = le && south && north;
			radioENS.Enabled = le && north && south;


			// Each of these buttons needs just one flag of its pair: either north or south for
			// BRE, BRW, INTT and INTB, and either le or west for BRN, BRS, INTL and INTR.
			radioBRE.Enabled = north || south;
			radioBRW.Enabled = north || south;
			radioBRN.Enabled = le || west;
			radioBRS.Enabled = le || west;

			radioINTL.Enabled = le || west;
			radioINTR.Enabled = le || west;
			radioINTT.Enabled = north || south;
			radioINTB.Enabled = north || south;

			UpdateDisabledImages();

			if (showInterruption == false)
			{
				// The interruption group stays visible if it holds the current choice. Once it is
				// hidden, the bridge group moves up from Top 158 to the group's Top of 79 to fill
				// the gap.
				if (radioINTB.Checked == false && radioINTT.Checked == false && radioINTL.Checked == false && radioINTR.Checked == false)
				{
					groupInterruption.Visible = false;
					groupBridge.Top = groupInterruption.Top;
				}
			}

			// Unlike the interruption group, the bridge and junction groups are hidden even when
			// they hold the checked button.
			if (_f1f59_ == false)
				groupBridge.Visible = false;

			if (showJunction == false)
				groupJunction.Visible = false;
		}

		/// <summary>
		/// The Click handlers are attached from the timer, not here. done belongs to each
		/// instance of this control, and each Load resets it.
		/// </summary>
		private void Selector_Load(object sender, EventArgs e)
		{
			done = false;
			clickTimer.Start();
		}

		/// <summary>
		/// Needed because AutoCheck is off on every button. Toggling means that clicking the
		/// checked button unchecks it, leaving style unchanged and callback not invoked.
		/// </summary>
		private void Radio_Click(object sender, EventArgs e)
		{
			((RadioButton)sender).Checked = !((RadioButton)sender).Checked;
		}

		/// <summary>
		/// Acts only when the sender becomes checked. Unchecking others first leaves one checked
		/// button, so the chain below finds exactly that one.
		/// </summary>
		private void Radio_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton && ((RadioButton)sender).Checked)
			{
				UncheckOthers((RadioButton)sender);

				if (radioNormal.Checked) style = ComponentGraphics._f2749_.Normal;
				else if (radioSmall.Checked) style = ComponentGraphics._f2749_.Small;
				else if (radioNone.Checked) style = ComponentGraphics._f2749_.None;
				else if (radioCircle.Checked) style = ComponentGraphics._f2749_.Circle;
				else if (radioINTL.Checked) style = ComponentGraphics._f2749_.INTL;
				else if (radioINTR.Checked) style = ComponentGraphics._f2749_.INTR;
				else if (radioINTT.Checked) style = ComponentGraphics._f2749_.INTT;
				else if (radioINTB.Checked) style = ComponentGraphics._f2749_.INTB;
				else if (radioBRS.Checked) style = ComponentGraphics._f2749_.BRS;
				else if (radioBRN.Checked) style = ComponentGraphics._f2749_.BRN;
				else if (radioBRE.Checked) style = ComponentGraphics._f2749_.BRE;
				else if (radioBRW.Checked) style = ComponentGraphics._f2749_.BRW;
				else if (radioSNW.Checked) style = ComponentGraphics._f2749_.SNW;
				else if (radioSNE.Checked) style = ComponentGraphics._f2749_.SNE;
				else if (radioSWE.Checked) style = ComponentGraphics._f2749_.SWE;
				else if (radioSEW.Checked) style = ComponentGraphics._f2749_.SEW;
				else if (radioNSW.Checked) style = ComponentGraphics._f2749_.NSW;
				else if (radioNSE.Checked) style = ComponentGraphics._f2749_.NSE;
				else if (radioNWE.Checked) style = ComponentGraphics._f2749_.NWE;
				else if (radioNEW.Checked) style = ComponentGraphics._f2749_.NEW;
				else if (radioWES.Checked) style = ComponentGraphics._f2749_.WES;
				else if (radioWEN.Checked) style = ComponentGraphics._f2749_.WEN;
				else if (radioWSN.Checked) style = ComponentGraphics._f2749_.WSN;
				else if (radioWNS.Checked) style = ComponentGraphics._f2749_.WNS;
				else if (radioEWS.Checked) style = ComponentGraphics._f2749_.EWS;
				else if (radioEWN.Checked) style = ComponentGraphics._f2749_.EWN;
				else if (radioESN.Checked) style = ComponentGraphics._f2749_.ESN;
				else if (radioENS.Checked) style = ComponentGraphics._f2749_.ENS;

				if (callback != null)
					callback(style);
			}
		}

		/// <summary>
		/// The timer has no Interval set in InitializeComponent, so it fires after its default
		/// interval. The done check guards against another tick attaching the handlers again.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			if (done == false)
			{
				done = true;
				clickTimer.Stop();

				foreach (RadioButton r in GetRadioButtons())
				{
					r.Click += new System.EventHandler(Radio_Click);
				}
			}
		}

		/// <summary>
		/// components owns clickTimer, so this also disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every one of the 28 buttons is a 48x48 button-styled RadioButton with AutoCheck off and
		/// Radio_CheckedChanged attached. Click is left unattached here for Timer_Tick. The
		/// distributor, interruption and bridge groups stack in the left column, and the junction
		/// group takes the right column at x 241.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupJunction = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBridge = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupInterruption = new System.Windows.Forms.GroupBox();
			this.groupDistributor = new System.Windows.Forms.GroupBox();
			this.clickTimer = new System.Windows.Forms.Timer(this.components);
			this.radioCircle = new System.Windows.Forms.RadioButton();
			this.radioNormal = new System.Windows.Forms.RadioButton();
			this.radioSmall = new System.Windows.Forms.RadioButton();
			this.radioNone = new System.Windows.Forms.RadioButton();
			this.radioINTL = new System.Windows.Forms.RadioButton();
			this.radioINTR = new System.Windows.Forms.RadioButton();
			this.radioINTT = new System.Windows.Forms.RadioButton();
			this.radioINTB = new System.Windows.Forms.RadioButton();
			this.radioBRS = new System.Windows.Forms.RadioButton();
			this.radioBRN = new System.Windows.Forms.RadioButton();
			this.radioBRE = new System.Windows.Forms.RadioButton();
			this.radioBRW = new System.Windows.Forms.RadioButton();
			this.radioSNW = new System.Windows.Forms.RadioButton();
			this.radioWES = new System.Windows.Forms.RadioButton();
			this.radioEWS = new System.Windows.Forms.RadioButton();
			this.radioSEW = new System.Windows.Forms.RadioButton();
			this.radioSWE = new System.Windows.Forms.RadioButton();
			this.radioWEN = new System.Windows.Forms.RadioButton();
			this.radioEWN = new System.Windows.Forms.RadioButton();
			this.radioNEW = new System.Windows.Forms.RadioButton();
			this.radioNWE = new System.Windows.Forms.RadioButton();
			this.radioESN = new System.Windows.Forms.RadioButton();
			this.radioENS = new System.Windows.Forms.RadioButton();
			this.radioNSE = new System.Windows.Forms.RadioButton();
			this.radioSNE = new System.Windows.Forms.RadioButton();
			this.radioNSW = new System.Windows.Forms.RadioButton();
			this.radioWSN = new System.Windows.Forms.RadioButton();
			this.radioWNS = new System.Windows.Forms.RadioButton();
			this.groupJunction.SuspendLayout();
			this.groupBridge.SuspendLayout();
			this.groupInterruption.SuspendLayout();
			this.groupDistributor.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupJunction
			// 
			this.groupJunction.Controls.Add(this.label3);
			this.groupJunction.Controls.Add(this.radioSNW);
			this.groupJunction.Controls.Add(this.radioWES);
			this.groupJunction.Controls.Add(this.radioEWS);
			this.groupJunction.Controls.Add(this.radioSEW);
			this.groupJunction.Controls.Add(this.radioSWE);
			this.groupJunction.Controls.Add(this.radioWEN);
			this.groupJunction.Controls.Add(this.radioEWN);
			this.groupJunction.Controls.Add(this.radioNEW);
			this.groupJunction.Controls.Add(this.radioNWE);
			this.groupJunction.Controls.Add(this.radioESN);
			this.groupJunction.Controls.Add(this.radioENS);
			this.groupJunction.Controls.Add(this.radioNSE);
			this.groupJunction.Controls.Add(this.radioSNE);
			this.groupJunction.Controls.Add(this.radioNSW);
			this.groupJunction.Controls.Add(this.radioWSN);
			this.groupJunction.Controls.Add(this.radioWNS);
			this.groupJunction.Location = new System.Drawing.Point(241, 3);
			this.groupJunction.Name = "groupJunction";
			this.groupJunction.Size = new System.Drawing.Size(225, 276);
			this.groupJunction.TabIndex = 3;
			this.groupJunction.TabStop = false;
			this.groupJunction.Text = "~LabelElectricJunction";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(3, 234);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(213, 39);
			this.label3.TabIndex = 33;
			this.label3.Text = "~NoteTerminalTargets";
			// 
			// groupBridge
			// 
			this.groupBridge.Controls.Add(this.label2);
			this.groupBridge.Controls.Add(this.radioBRS);
			this.groupBridge.Controls.Add(this.radioBRN);
			this.groupBridge.Controls.Add(this.radioBRE);
			this.groupBridge.Controls.Add(this.radioBRW);
			this.groupBridge.Location = new System.Drawing.Point(0, 158);
			this.groupBridge.Name = "groupBridge";
			this.groupBridge.Size = new System.Drawing.Size(225, 121);
			this.groupBridge.TabIndex = 2;
			this.groupBridge.TabStop = false;
			this.groupBridge.Text = "~LabelElectricBridge";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(213, 46);
			this.label2.TabIndex = 33;
			this.label2.Text = "~NoteAutoBridging";
			// 
			// groupInterruption
			// 
			this.groupInterruption.Controls.Add(this.radioINTL);
			this.groupInterruption.Controls.Add(this.radioINTR);
			this.groupInterruption.Controls.Add(this.radioINTT);
			this.groupInterruption.Controls.Add(this.radioINTB);
			this.groupInterruption.Location = new System.Drawing.Point(3, 79);
			this.groupInterruption.Name = "groupInterruption";
			this.groupInterruption.Size = new System.Drawing.Size(222, 73);
			this.groupInterruption.TabIndex = 1;
			this.groupInterruption.TabStop = false;
			this.groupInterruption.Text = "~LabelElectricInterruption";
			// 
			// groupDistributor
			// 
			this.groupDistributor.Controls.Add(this.radioCircle);
			this.groupDistributor.Controls.Add(this.radioNormal);
			this.groupDistributor.Controls.Add(this.radioSmall);
			this.groupDistributor.Controls.Add(this.radioNone);
			this.groupDistributor.Location = new System.Drawing.Point(0, 0);
			this.groupDistributor.Name = "groupDistributor";
			this.groupDistributor.Size = new System.Drawing.Size(225, 73);
			this.groupDistributor.TabIndex = 0;
			this.groupDistributor.TabStop = false;
			this.groupDistributor.Text = "~T-Distributor";
			// 
			// clickTimer
			// 
			this.clickTimer.Tick += new System.EventHandler(this.Timer_Tick);
			// 
			// radioCircle
			// 
			this.radioCircle.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioCircle.AutoCheck = false;
			this.radioCircle.Image = global::EvviVan.Properties.Resources.tricon_circle;
			this.radioCircle.Location = new System.Drawing.Point(114, 19);
			this.radioCircle.Name = "radioCircle";
			this.radioCircle.Size = new System.Drawing.Size(48, 48);
			this.radioCircle.TabIndex = 2;
			this.radioCircle.TabStop = true;
			this.radioCircle.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioNormal
			// 
			this.radioNormal.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioNormal.AutoCheck = false;
			this.radioNormal.Image = global::EvviVan.Properties.Resources.tricon_norm;
			this.radioNormal.Location = new System.Drawing.Point(6, 19);
			this.radioNormal.Name = "radioNormal";
			this.radioNormal.Size = new System.Drawing.Size(48, 48);
			this.radioNormal.TabIndex = 0;
			this.radioNormal.TabStop = true;
			this.radioNormal.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioSmall
			// 
			this.radioSmall.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioSmall.AutoCheck = false;
			this.radioSmall.Image = global::EvviVan.Properties.Resources.tricon_small;
			this.radioSmall.Location = new System.Drawing.Point(60, 19);
			this.radioSmall.Name = "radioSmall";
			this.radioSmall.Size = new System.Drawing.Size(48, 48);
			this.radioSmall.TabIndex = 1;
			this.radioSmall.TabStop = true;
			this.radioSmall.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioNone
			// 
			this.radioNone.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioNone.AutoCheck = false;
			this.radioNone.Image = global::EvviVan.Properties.Resources.tricon_none;
			this.radioNone.Location = new System.Drawing.Point(168, 19);
			this.radioNone.Name = "radioNone";
			this.radioNone.Size = new System.Drawing.Size(48, 48);
			this.radioNone.TabIndex = 3;
			this.radioNone.TabStop = true;
			this.radioNone.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioINTL
			// 
			this.radioINTL.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioINTL.AutoCheck = false;
			this.radioINTL.Image = global::EvviVan.Properties.Resources.tricon_breakL;
			this.radioINTL.Location = new System.Drawing.Point(6, 19);
			this.radioINTL.Name = "radioINTL";
			this.radioINTL.Size = new System.Drawing.Size(48, 48);
			this.radioINTL.TabIndex = 0;
			this.radioINTL.TabStop = true;
			this.radioINTL.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioINTR
			// 
			this.radioINTR.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioINTR.AutoCheck = false;
			this.radioINTR.Image = global::EvviVan.Properties.Resources.tricon_breakR;
			this.radioINTR.Location = new System.Drawing.Point(60, 19);
			this.radioINTR.Name = "radioINTR";
			this.radioINTR.Size = new System.Drawing.Size(48, 48);
			this.radioINTR.TabIndex = 1;
			this.radioINTR.TabStop = true;
			this.radioINTR.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioINTT
			// 
			this.radioINTT.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioINTT.AutoCheck = false;
			this.radioINTT.Image = global::EvviVan.Properties.Resources.tricon_breakT;
			this.radioINTT.Location = new System.Drawing.Point(114, 19);
			this.radioINTT.Name = "radioINTT";
			this.radioINTT.Size = new System.Drawing.Size(48, 48);
			this.radioINTT.TabIndex = 2;
			this.radioINTT.TabStop = true;
			this.radioINTT.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioINTB
			// 
			this.radioINTB.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioINTB.AutoCheck = false;
			this.radioINTB.Image = global::EvviVan.Properties.Resources.tricon_breakB;
			this.radioINTB.Location = new System.Drawing.Point(168, 19);
			this.radioINTB.Name = "radioINTB";
			this.radioINTB.Size = new System.Drawing.Size(48, 48);
			this.radioINTB.TabIndex = 3;
			this.radioINTB.TabStop = true;
			this.radioINTB.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioBRS
			// 
			this.radioBRS.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioBRS.AutoCheck = false;
			this.radioBRS.Image = global::EvviVan.Properties.Resources.tricon_bs;
			this.radioBRS.Location = new System.Drawing.Point(6, 19);
			this.radioBRS.Name = "radioBRS";
			this.radioBRS.Size = new System.Drawing.Size(48, 48);
			this.radioBRS.TabIndex = 0;
			this.radioBRS.TabStop = true;
			this.radioBRS.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioBRN
			// 
			this.radioBRN.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioBRN.AutoCheck = false;
			this.radioBRN.Image = global::EvviVan.Properties.Resources.tricon_bn;
			this.radioBRN.Location = new System.Drawing.Point(60, 19);
			this.radioBRN.Name = "radioBRN";
			this.radioBRN.Size = new System.Drawing.Size(48, 48);
			this.radioBRN.TabIndex = 1;
			this.radioBRN.TabStop = true;
			this.radioBRN.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioBRE
			// 
			this.radioBRE.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioBRE.AutoCheck = false;
			this.radioBRE.Image = global::EvviVan.Properties.Resources.tricon_be;
			this.radioBRE.Location = new System.Drawing.Point(168, 19);
			this.radioBRE.Name = "radioBRE";
			this.radioBRE.Size = new System.Drawing.Size(48, 48);
			this.radioBRE.TabIndex = 3;
			this.radioBRE.TabStop = true;
			this.radioBRE.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioBRW
			// 
			this.radioBRW.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioBRW.AutoCheck = false;
			this.radioBRW.Image = global::EvviVan.Properties.Resources.tricon_bw;
			this.radioBRW.Location = new System.Drawing.Point(114, 19);
			this.radioBRW.Name = "radioBRW";
			this.radioBRW.Size = new System.Drawing.Size(48, 48);
			this.radioBRW.TabIndex = 2;
			this.radioBRW.TabStop = true;
			this.radioBRW.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioSNW
			// 
			this.radioSNW.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioSNW.AutoCheck = false;
			this.radioSNW.Image = global::EvviVan.Properties.Resources.tricon_snw;
			this.radioSNW.Location = new System.Drawing.Point(6, 19);
			this.radioSNW.Name = "radioSNW";
			this.radioSNW.Size = new System.Drawing.Size(48, 48);
			this.radioSNW.TabIndex = 0;
			this.radioSNW.TabStop = true;
			this.radioSNW.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioWES
			// 
			this.radioWES.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWES.AutoCheck = false;
			this.radioWES.Image = global::EvviVan.Properties.Resources.tricon_wes;
			this.radioWES.Location = new System.Drawing.Point(6, 127);
			this.radioWES.Name = "radioWES";
			this.radioWES.Size = new System.Drawing.Size(48, 48);
			this.radioWES.TabIndex = 8;
			this.radioWES.TabStop = true;
			this.radioWES.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioEWS
			// 
			this.radioEWS.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioEWS.AutoCheck = false;
			this.radioEWS.Image = global::EvviVan.Properties.Resources.tricon_ews;
			this.radioEWS.Location = new System.Drawing.Point(6, 181);
			this.radioEWS.Name = "radioEWS";
			this.radioEWS.Size = new System.Drawing.Size(48, 48);
			this.radioEWS.TabIndex = 12;
			this.radioEWS.TabStop = true;
			this.radioEWS.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioSEW
			// 
			this.radioSEW.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioSEW.AutoCheck = false;
			this.radioSEW.Image = global::EvviVan.Properties.Resources.tricon_sew;
			this.radioSEW.Location = new System.Drawing.Point(168, 19);
			this.radioSEW.Name = "radioSEW";
			this.radioSEW.Size = new System.Drawing.Size(48, 48);
			this.radioSEW.TabIndex = 3;
			this.radioSEW.TabStop = true;
			this.radioSEW.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioSWE
			// 
			this.radioSWE.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioSWE.AutoCheck = false;
			this.radioSWE.Image = global::EvviVan.Properties.Resources.tricon_swe;
			this.radioSWE.Location = new System.Drawing.Point(114, 19);
			this.radioSWE.Name = "radioSWE";
			this.radioSWE.Size = new System.Drawing.Size(48, 48);
			this.radioSWE.TabIndex = 2;
			this.radioSWE.TabStop = true;
			this.radioSWE.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioWEN
			// 
			this.radioWEN.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWEN.AutoCheck = false;
			this.radioWEN.Image = global::EvviVan.Properties.Resources.tricon_wen;
			this.radioWEN.Location = new System.Drawing.Point(60, 127);
			this.radioWEN.Name = "radioWEN";
			this.radioWEN.Size = new System.Drawing.Size(48, 48);
			this.radioWEN.TabIndex = 9;
			this.radioWEN.TabStop = true;
			this.radioWEN.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioEWN
			// 
			this.radioEWN.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioEWN.AutoCheck = false;
			this.radioEWN.Image = global::EvviVan.Properties.Resources.tricon_ewn;
			this.radioEWN.Location = new System.Drawing.Point(60, 181);
			this.radioEWN.Name = "radioEWN";
			this.radioEWN.Size = new System.Drawing.Size(48, 48);
			this.radioEWN.TabIndex = 13;
			this.radioEWN.TabStop = true;
			this.radioEWN.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioNEW
			// 
			this.radioNEW.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioNEW.AutoCheck = false;
			this.radioNEW.Image = global::EvviVan.Properties.Resources.tricon_new;
			this.radioNEW.Location = new System.Drawing.Point(168, 73);
			this.radioNEW.Name = "radioNEW";
			this.radioNEW.Size = new System.Drawing.Size(48, 48);
			this.radioNEW.TabIndex = 7;
			this.radioNEW.TabStop = true;
			this.radioNEW.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioNWE
			// 
			this.radioNWE.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioNWE.AutoCheck = false;
			this.radioNWE.Image = global::EvviVan.Properties.Resources.tricon_nwe;
			this.radioNWE.Location = new System.Drawing.Point(114, 73);
			this.radioNWE.Name = "radioNWE";
			this.radioNWE.Size = new System.Drawing.Size(48, 48);
			this.radioNWE.TabIndex = 6;
			this.radioNWE.TabStop = true;
			this.radioNWE.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioESN
			// 
			this.radioESN.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioESN.AutoCheck = false;
			this.radioESN.Image = global::EvviVan.Properties.Resources.tricon_esn;
			this.radioESN.Location = new System.Drawing.Point(114, 181);
			this.radioESN.Name = "radioESN";
			this.radioESN.Size = new System.Drawing.Size(48, 48);
			this.radioESN.TabIndex = 14;
			this.radioESN.TabStop = true;
			this.radioESN.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioENS
			// 
			this.radioENS.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioENS.AutoCheck = false;
			this.radioENS.Image = global::EvviVan.Properties.Resources.tricon_ens;
			this.radioENS.Location = new System.Drawing.Point(168, 181);
			this.radioENS.Name = "radioENS";
			this.radioENS.Size = new System.Drawing.Size(48, 48);
			this.radioENS.TabIndex = 15;
			this.radioENS.TabStop = true;
			this.radioENS.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioNSE
			// 
			this.radioNSE.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioNSE.AutoCheck = false;
			this.radioNSE.Image = global::EvviVan.Properties.Resources.tricon_nse;
			this.radioNSE.Location = new System.Drawing.Point(60, 73);
			this.radioNSE.Name = "radioNSE";
			this.radioNSE.Size = new System.Drawing.Size(48, 48);
			this.radioNSE.TabIndex = 5;
			this.radioNSE.TabStop = true;
			this.radioNSE.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioSNE
			// 
			this.radioSNE.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioSNE.AutoCheck = false;
			this.radioSNE.Image = global::EvviVan.Properties.Resources.tricon_sne;
			this.radioSNE.Location = new System.Drawing.Point(60, 19);
			this.radioSNE.Name = "radioSNE";
			this.radioSNE.Size = new System.Drawing.Size(48, 48);
			this.radioSNE.TabIndex = 1;
			this.radioSNE.TabStop = true;
			this.radioSNE.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioNSW
			// 
			this.radioNSW.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioNSW.AutoCheck = false;
			this.radioNSW.Image = global::EvviVan.Properties.Resources.tricon_nsw;
			this.radioNSW.Location = new System.Drawing.Point(6, 73);
			this.radioNSW.Name = "radioNSW";
			this.radioNSW.Size = new System.Drawing.Size(48, 48);
			this.radioNSW.TabIndex = 4;
			this.radioNSW.TabStop = true;
			this.radioNSW.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioWSN
			// 
			this.radioWSN.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWSN.AutoCheck = false;
			this.radioWSN.Image = global::EvviVan.Properties.Resources.tricon_wsn;
			this.radioWSN.Location = new System.Drawing.Point(114, 127);
			this.radioWSN.Name = "radioWSN";
			this.radioWSN.Size = new System.Drawing.Size(48, 48);
			this.radioWSN.TabIndex = 10;
			this.radioWSN.TabStop = true;
			this.radioWSN.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// radioWNS
			// 
			this.radioWNS.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWNS.AutoCheck = false;
			this.radioWNS.Image = global::EvviVan.Properties.Resources.tricon_wns;
			this.radioWNS.Location = new System.Drawing.Point(168, 127);
			this.radioWNS.Name = "radioWNS";
			this.radioWNS.Size = new System.Drawing.Size(48, 48);
			this.radioWNS.TabIndex = 11;
			this.radioWNS.TabStop = true;
			this.radioWNS.CheckedChanged += new System.EventHandler(this.Radio_CheckedChanged);
			// 
			// JunctionStyleSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupDistributor);
			this.Controls.Add(this.groupInterruption);
			this.Controls.Add(this.groupBridge);
			this.Controls.Add(this.groupJunction);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "JunctionStyleSelector";
			this.Size = new System.Drawing.Size(471, 282);
			this.Load += new System.EventHandler(this.Selector_Load);
			this.groupJunction.ResumeLayout(false);
			this.groupBridge.ResumeLayout(false);
			this.groupInterruption.ResumeLayout(false);
			this.groupDistributor.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
