/*
 * A Windows Forms dialog that shows and edits the properties of one connector in a circuit. The
 * constructor adds the dialog to the main window's `_f10f1_` list, and OnDialogClosed takes it out
 * again. `_f72_` fills the controls from the connector found by `connectorId`. OnDialogActivated
 * runs it again on each activation unless `isLocked` is set. ButtonApply_Click writes the control
 * values back inside a `_f216f_`/`_f2171_` pair on the circuit, then reloads the controls.
 * OnDialogLoad hands `labelControl` callbacks so it can lock reloads, refresh the preview and
 * trigger Apply.
 */
using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	public partial class _c4e_ : Form
	{
		/// <summary>
		/// While true, activation does not reload the controls, so values being edited in
		/// `labelControl` are not overwritten; it is set only through `_f953_`, which
		/// `labelControl` calls.
		/// </summary>
		private bool isLocked;
		private long connectorId;
		private _c86_ mainWindow;
		private FTCircuit circ;
		private FTProject prj;
		/// <summary>
		/// Holds the "number" parameter as read by the last load; TextBoxNumber_TextChanged uses it
		/// to tell whether the connector started with no number.
		/// </summary>
		private string originalNumber;

		public long _f5d_ => connectorId;

		public _c4e_(FTCircuit ref_circ, long id, _c86_ parent_wnd)
		{
			InitializeComponent();
			SharedResources.TranslateControls(this);
			SharedResources.ReplaceHelpButton(this, _f29_, HelpButton_Clicked);
			mainWindow = parent_wnd;
			circ = ref_circ;
			prj = mainWindow._f7d6_(circ);
			// The dialog must be closed for OnDialogClosed to remove it from this list again.
			mainWindow._f10f1_.Add(this);
			connectorId = id;
		}

		public void _f72_()
		{
			// If the connector has been deleted since the dialog opened, the dialog closes instead
			// of showing stale data.
			FTConnector fTConnector = circ._f3f8_(connectorId);
			if (fTConnector == null)
			{
				Close();
				return;
			}
			circ._f216f_();
			SuspendLayout();
			// The full editing controls are used only when `_f2b19_` exists and has a non-empty
			// `_f8e2_` or `_f2b01_` set; otherwise the else branch hides them, and the hidden
			// `labelControl` later makes Apply skip writing these values.
			if (fTConnector._f2b19_ != null && (!string.IsNullOrEmpty(fTConnector._f2b19_._f8e2_) || fTConnector._f2b19_._f2b01_))
			{
				_fad6_.Visible = fTConnector._f2b19_._f2b01_;
				textBoxDescription.Visible = (labelDescription.Visible = fTConnector._f2b19_._f2b01_);
				labelControl._f3a49_ = 0L;
				labelControl.prj = mainWindow._f7d6_(circ);
				labelControl.circ = circ;
				labelControl._f5a_ = fTConnector.component.ID;
				labelControl._f1cb6_ = mainWindow._f10b3_;
				labelControl.Visible = true;
				labelControl._f3a56_(fTConnector, null);
				if (fTConnector.component._f2633_ != null && fTConnector.component._f2633_.Parameter != null)
				{
					labelUserAlias.Visible = true;
					labelPredefinedName.Visible = true;
					_fb26_.Visible = true;
					_fb25_.Visible = true;
					textBoxNumber.Text = (originalNumber = fTConnector.component._f2633_._f2a22_("number"));
					// If several parameters are Output, the last one sets the texts here, while
					// UpdatePreview stops at the first.
					foreach (GalriVia._c166_._c167_._c194_ value in fTConnector.component._f2633_.Parameter.Values)
					{
						if (value._f2d7d_ == GalriVia._c166_._c167_._c194_._f2d7c_.Output)
						{
							_fb25_.Text = fTConnector.component.designation + "." + value._f2d7e_;
							if (value._f9d4_ != null)
							{
								_fb26_.Text = value._f9d4_;
							}
						}
					}
					// A stored switch type of 1 selects the roller switch and 2 selects the reed
					// contact; 0 or any other value selects the limit switch. Apply writes 0 for
					// the limit switch.
					int switchType = 0;
					fTConnector.component._f2633_._f2a21_("switch-type", out switchType);
					if (switchType == 1)
					{
						radioRollImage.Checked = (radioSwitchWithRoll.Checked = true);
					}
					else if (switchType == 2)
					{
						radioReedImage.Checked = (radioReedContact.Checked = true);
					}
					else
					{
						radioLimitImage.Checked = (radioLimitSwitch.Checked = true);
					}
					groupBoxTrigger.Enabled = true;
					// The trigger choice is locked when the connector refers to another component
					// (`_f2b02_` > 0) that exists and has `_f2a47_` false.
					if (fTConnector._f2b19_ != null && fTConnector._f2b19_._f82_ > 0 && fTConnector._f2b19_._f2b02_ > 0)
					{
						FTComponent fTComponent = circ._f3e2_(fTConnector._f2b19_._f2b02_);
						if (fTComponent != null && !fTComponent._f2a47_)
						{
							groupBoxTrigger.Enabled = false;
						}
					}
					checkBoxDisplay.Checked = fTConnector.component.GraphProps._f1120_;
				}
				// The `_fad6_` checkbox is editable only when `_f2a86_._f2a7f_` is set; otherwise
				// it stays visible, disabled, only if `SharedResources._f2517_` allows it.
				if (fTConnector.component._f2a86_._f2a7f_)
				{
					_fad6_.Enabled = true;
					_fad6_.Checked = fTConnector.component._f2a86_._f2431_;
				}
				else
				{
					_fad6_.Enabled = false;
					if (!SharedResources._f2517_(SharedResources._f2511_._c137_))
					{
						_fad6_.Visible = false;
					}
				}
				textBoxDescription.Text = fTConnector.component.DKI.description;
			}
			else
			{
				labelUserAlias.Visible = false;
				_fb26_.Visible = false;
				labelDescription.Visible = false;
				textBoxDescription.Visible = false;
				_fad6_.Visible = false;
				labelControl.Visible = false;
				_fad6_.Visible = false;
			}
			ResumeLayout();
			circ._f2171_();
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			mainWindow.Activate();
			Close();
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			ButtonApply_Click(sender, e);
			mainWindow.Activate();
			Close();
		}

		private void OnDialogActivated(object sender, EventArgs e)
		{
			// OK and Apply are disabled while the circuit is missing or `_f203a_` is nonzero; in
			// that case the reload and selection steps below are skipped too.
			if (circ == null || circ._f203a_ != 0)
			{
				ButtonApply.Enabled = (ButtonOK.Enabled = false);
				return;
			}
			ButtonApply.Enabled = (ButtonOK.Enabled = true);
			try
			{
				FTConnector fTConnector = circ._f3f8_(connectorId);
				if (fTConnector == null)
				{
					Close();
					return;
				}
				if (!isLocked)
				{
					_f72_();
				}
				circ._f3fb_();
				// A hidden connector cannot be selected on screen, so its component is selected
				// instead before all views are redrawn.
				if (fTConnector.GraphProps.visible)
				{
					fTConnector.SelectObject();
				}
				else
				{
					fTConnector.component.SelectObject();
				}
				mainWindow.InvalidateAllViews(circ, true);
			}
			catch
			{
			}
		}

		private void OnDialogClosed(object sender, FormClosedEventArgs e)
		{
			mainWindow._f10f1_.Remove(this);
		}

		private void ButtonApply_Click(object sender, EventArgs e)
		{
			long connectorKey = connectorId + 10;
			string query = $"{connectorKey}-{3477 ^ connectorKey}-{353 ^ _c1e6_._f34d8_}";
			try
			{
				string wibuInfo = _c1e6_.GetWibuInfo(query, 3);
				connectorKey -= 75 - wibuInfo.Substring(6).ToCharArray()[0];
			}
			catch
			{
			}
			// If no connector matches the looked-up key, the dialog closes and nothing is written.
			FTConnector fTConnector = circ._f3f8_(connectorKey);
			if (fTConnector == null)
			{
				Close();
				return;
			}
			circ._f216f_();
			// The circuit is marked changed and `_f21d5_` is called before any value is written;
			// the matching `_f2171_` comes at the end.
			circ.SetChangedFlag();
			circ._f21d5_();
			try
			{
				fTConnector.component.changed = true;
			}
			catch
			{
			}
			// These values are written only when the full branch of `_f72_` ran. An exception at
			// any step skips the rest of this block, but the number and display flag below are
			// still stored.
			if (labelControl.Visible)
			{
				if (fTConnector.component._f2a86_._f2a7f_)
				{
					fTConnector.component._f2a86_._f2431_ = _fad6_.Checked;
				}
				try
				{
					labelControl._f3a5d_(fTConnector.component, mainWindow._f11e2_._f118b_, mainWindow._f11e2_._f118d_, fTConnector.component._f2a86_._f2431_, mainWindow._f11e2_._f11b1_, mainWindow._f11e2_._f11b2_);
					fTConnector.component.DKI.description = textBoxDescription.Text;
					if (_fb26_.Visible && fTConnector.component._f2633_ != null && fTConnector.component._f2633_.Parameter != null)
					{
						foreach (GalriVia._c166_._c167_._c194_ value in fTConnector.component._f2633_.Parameter.Values)
						{
							if (value._f2d7d_ == GalriVia._c166_._c167_._c194_._f2d7c_.Output)
							{
								value._f9d4_ = _fb26_.Text;
							}
						}
					}
					fTConnector.component._f2633_._f2a24_("number", textBoxNumber.Text);
					int switchType = 0;
					if (radioSwitchWithRoll.Checked)
					{
						switchType = 1;
					}
					else if (radioReedContact.Checked)
					{
						switchType = 2;
					}
					// The radio buttons map back to 1, 2 or 0, the same mapping `_f72_` reads.
					fTConnector.component._f2633_._f2a24_("switch-type", switchType);
				}
				catch
				{
				}
			}
			circ._f204e_(fTConnector, textBoxNumber.Text);
			fTConnector.component.GraphProps._f1120_ = checkBoxDisplay.Checked;
			if (prj != null)
			{
				prj.SetChangedFlag(circ);
			}
			// Runs `_f220a_` with the action's text key; `_f72_` then reloads the controls so they
			// show what was stored.
			circ._f220a_("~ActionEditConnectorProperties", true);
			circ._f2171_();
			_f72_();
		}

		public void _f953_(bool do_lock)
		{
			isLocked = do_lock;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				FTConnector fTConnector = circ._f3f8_(connectorId);
				if (fTConnector == null)
				{
					Close();
				}
				else if (fTConnector._f2b19_ != null && (!string.IsNullOrEmpty(fTConnector._f2b19_._f8e2_) || fTConnector._f2b19_._f2b01_))
				{
					SharedResources.OpenHelp(this, "dialog-secondary-props");
				}
				else
				{
					SharedResources.OpenHelp(this, "dialog-con-props");
				}
			}
			catch
			{
			}
		}

		private void HelpButton_Clicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event stops the default help-button behaviour, and the dialog's own
			// help topic opens instead.
			e.Cancel = true;
			buttonHelp_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Callback from `labelControl`. It rebuilds the preview from `_f3a5f_` and the first
		/// Output parameter and fills in the number from `circ._f2049_` when that is positive. It
		/// disables the trigger group when `_f3a4a_` names an existing connector whose component
		/// designation equals `_f3a5f_`.
		/// </summary>
		private void UpdatePreview(FTComponent c)
		{
			try
			{
				if (_fb25_.Visible && c._f2633_ != null && c._f2633_.Parameter != null)
				{
					foreach (GalriVia._c166_._c167_._c194_ value in c._f2633_.Parameter.Values)
					{
						if (value._f2d7d_ == GalriVia._c166_._c167_._c194_._f2d7c_.Output)
						{
							_fb25_.Text = labelControl._f3a5f_ + "." + value._f2d7e_;
							break;
						}
					}
					int num = circ._f2049_(c, labelControl._f3a4a_, null);
					if (num > 0)
					{
						textBoxNumber.Text = num.ToString();
					}
					bool enabled = true;
					if (labelControl._f3a4a_ > 0)
					{
						FTConnector fTConnector = circ._f3f8_(labelControl._f3a4a_);
						if (fTConnector != null && fTConnector.component.designation == labelControl._f3a5f_)
						{
							enabled = false;
						}
					}
					groupBoxTrigger.Enabled = enabled;
				}
			}
			catch
			{
			}
		}

		private void OnDialogLoad(object sender, EventArgs e)
		{
			FTConnector fTConnector = circ._f3f8_(connectorId);
			if (fTConnector == null)
			{
				Close();
				return;
			}
			if (fTConnector.component._f2ade_ != null && fTConnector.component._f2ade_._f2a27_)
			{
				// Components whose `_f2ade_._f2a27_` is set get the electric-contact caption
				// instead of the designer title.
				Text = SharedResources.TransProg("~ColumnHeaderElectricContact");
			}
			// These hooks let `labelControl` lock reloads, request preview updates, and apply
			// changes through ButtonApply_Click.
			labelControl._f39ed_ = _f953_;
			labelControl._f3a4d_ = UpdatePreview;
			labelControl._f3a4e_ = mainWindow._f4ed_;
			labelControl._f3a4f_ = mainWindow._f555_;
			labelControl._f90_ = ButtonApply_Click;
		}

		/// <summary>
		/// The text radios and image radios are kept in step by copying only a checked state. The
		/// two handlers call each other once, then stop, because setting Checked to its current
		/// value raises no CheckedChanged.
		/// </summary>
		private void OptionRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (radioLimitSwitch.Checked)
			{
				radioLimitImage.Checked = radioLimitSwitch.Checked;
			}
			if (radioSwitchWithRoll.Checked)
			{
				radioRollImage.Checked = radioSwitchWithRoll.Checked;
			}
			if (radioReedContact.Checked)
			{
				radioReedImage.Checked = radioReedContact.Checked;
			}
		}

		private void ImageRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (radioLimitImage.Checked)
			{
				radioLimitSwitch.Checked = radioLimitImage.Checked;
			}
			if (radioRollImage.Checked)
			{
				radioSwitchWithRoll.Checked = radioRollImage.Checked;
			}
			if (radioReedImage.Checked)
			{
				radioReedContact.Checked = radioReedImage.Checked;
			}
		}

		private void TextBoxNumber_TextChanged(object sender, EventArgs e)
		{
			// When the main-window option `_f11e2_._f1120_` is on, typing a number for a connector
			// that had none turns on the display checkbox. For example, an empty original number
			// plus typing "3" checks it, but editing an existing "2" does not.
			if (mainWindow._f11e2_._f1120_ && string.IsNullOrEmpty(originalNumber) && !string.IsNullOrEmpty(textBoxNumber.Text))
			{
				checkBoxDisplay.Checked = true;
			}
		}
	}
}
