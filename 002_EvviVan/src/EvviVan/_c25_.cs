/*
 * Runs the property dialog for one connector of a circuit: Form_Load sets title and size, the
 * first activation fills the controls from the connector through _f72_, and ButtonApply_Click
 * writes the edited values back. Every handler looks the connector up again by connectorId in circ
 * and closes the dialog when it is gone. For pneumatic and hydraulic connectors without a
 * connection, preview terminator components are built into symbolControl._f25_. TermType and
 * Term_wo_Pin map the chosen preview to the terminator type and to the component that is actually
 * inserted. The parent window's _f10f1_ list holds the dialog from construction until FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using GalriVia;
using SymCtrl;
using LabelCtrl;

namespace EvviVan
{
	public class _c25_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set through _f953_, which Form_Load hands to labelControl as a callback. While true, the
		/// first activation skips _f72_ and leaves the controls as they are.
		/// </summary>
		private bool isLocked;
		/// <summary>
		/// Id of the edited connector. Every handler resolves it again through circ._f3f8_, so the
		/// dialog never keeps a reference that could go stale.
		/// </summary>
		private long connectorId;
		public long _f5d_
		{
			get { return connectorId; }
		}

		/// <summary>
		/// True until the first activation with an editable circuit. Form_Activated clears it, so
		/// _f72_ loads the controls only once.
		/// </summary>
		public bool _f804_ = true;
		private _c86_ parentWindow;
		private FTCircuit circ;
		private FTProject prj;

		/// <summary>
		/// Maps each preview terminator shown in symbolControl to the terminator type it stands
		/// for. It is rebuilt on each _f72_ run and read by SymbolSelected and ButtonApply_Click.
		/// </summary>
		private System.Collections.Generic.Dictionary<FTComponent, FTConnector._f2b1c_> TermType = new System.Collections.Generic.Dictionary<FTComponent, FTConnector._f2b1c_>();
		/// <summary>
		/// Maps a preview symbol to a different component that is cloned instead of it when
		/// applying. Only the fixed-flow preview (comp4) gets an entry, pointing to comp10.
		/// </summary>
		private System.Collections.Generic.Dictionary<FTComponent, FTComponent> Term_wo_Pin = new System.Collections.Generic.Dictionary<FTComponent, FTComponent>();

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button ButtonApply;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxId;
		private SymCtrl._c207_ symbolControl;
		private System.Windows.Forms.CheckBox checkBoxShowId;
		public System.Windows.Forms.Button _f29_;
		private LabelCtrl._c208_ labelControl;
		private System.Windows.Forms.GroupBox groupBoxTerminator;
		public System.Windows.Forms.CheckBox _fad6_;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelNote;
		private System.Windows.Forms.RadioButton radioBottom;
		private System.Windows.Forms.RadioButton radioLeft;
		private System.Windows.Forms.RadioButton radioRight;
		private System.Windows.Forms.RadioButton radioTop;
		private System.Windows.Forms.GroupBox groupBoxQuantities;
		private System.Windows.Forms.CheckBox checkBoxFlowRate;
		private System.Windows.Forms.CheckBox checkBoxPressure;
		private System.Windows.Forms.Button buttonTerminatorProperties;

		/// <summary>
		/// Translates the designer's "~" keys, links the dialog to the parent window and circuit,
		/// and registers it in the parent's _f10f1_ list, which Form_FormClosed undoes. The
		/// controls are filled later, on the first activation.
		/// </summary>
		public _c25_(FTCircuit ref_circ, long id, _c86_ parent_wnd)
		{
			InitializeComponent();
			SharedResources.TranslateControls(this);
			// The note text holds embedded "~" tokens, and each one is replaced by its
			// translation.
			this.labelNote.Text = this.labelNote.Text.Replace("~MenuItemDisplayConnectorDescriptions", SharedResources.TransProg("~MenuItemDisplayConnectorDescriptions"));
			this.labelNote.Text = this.labelNote.Text.Replace("~DoDisplay", SharedResources.TransProg("~DoDisplay"));
			// Stretches the note from the OK button's left edge to the help button's right edge.
			// With the designer values that is 270 + 75 - 12 = 333 pixels.
			labelNote.Width = _f29_.Location.X + _f29_.Width - ButtonOK.Location.X;
			parentWindow = parent_wnd;
			circ = ref_circ;
			prj = parentWindow._f7d6_(circ);
			parentWindow._f10f1_.Add(this);
			connectorId = id;
			// Outside modeless mode the dialog gets no taskbar entry or icon.
			if (!SharedResources.ModelessDialogs)
			{
				ShowInTaskbar = false;
				ShowIcon = false;
			}
		}

		/// <summary>
		/// Fills the controls from the current connector state. A missing connector closes the
		/// dialog first. The work sits between circ._f216f_ and circ._f2171_, and the early return
		/// comes before the first of these calls, so the pair stays balanced.
		/// </summary>
		public void _f72_()
		{
			FTConnector conn = (FTConnector)circ._f3f8_(connectorId);

			if (conn == null)
			{
				this.Close();
				return;
			}

			circ._f216f_();

			SuspendLayout();

			// The note is hidden only when the circuit's _f2028_ mode is Individual.
			labelNote.Visible = circ._f2028_ != FTCircuit._f2027_.Individual;

			// Remembers whether the terminator group should be shown when the non-secondary branch
			// below restores visibility.
			bool panel_visible = true;

			// setup of dialog depending on type of connector
			if (conn._f1d68_ == FTObject._c297_.Pneumatic || conn._f1d68_ == FTObject._c297_.Hydraulic)
			{
				// special pressure/flow rate outputs adjustable
				groupBoxTerminator.Location = new System.Drawing.Point((Width - groupBoxTerminator.Width) / 2, groupBoxTerminator.Location.Y);

				// Keeps the quantities box aligned under the centred terminator group.
				if (groupBoxQuantities.Visible)
				{
					groupBoxQuantities.Left = groupBoxTerminator.Left;
				}

				checkBoxPressure.Checked = conn._f2b09_;
				checkBoxFlowRate.Checked = conn._f2b0a_;

				// create symbols for terminators
				// (for connectors only)
				if (conn.connection == null)
				{
					FTComponent comp2 = null;
					FTComponent comp3 = null;
					FTComponent comp4 = null;
					FTComponent comp7 = null;
					FTComponent comp8 = null;
					FTComponent comp9 = null;
					FTComponent comp10 = null;

					if (conn._f1d68_ == FTObject._c297_.Pneumatic)
					{
						// The preview list is cached on symbolControl. A pneumatic list holds the
						// NA placeholder at index 0 plus six terminators, so a list with 7 or more
						// entries is reused and read back by index below.
						if (symbolControl._f25_ == null || symbolControl._f25_.Count < 7)
						{
							symbolControl._f25_ = new ArrayList();
							symbolControl._f25_.Add(new FTComponent(FTObject.ObjectType.NA));

							// fixed pressure
							comp2 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, conn._f1d68_, circ._f1ddc_, false);
							// Previews are drawn scaled down. ButtonApply_Click resets the clone's
							// scale to 1 before it places it.
							comp2.GraphProps._f0_ = comp2.GraphProps._f1_ = 0.3;

							// atmosphere
							comp3 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e194_, conn._f1d68_, circ._f1ddc_, false);
							comp3.GraphProps._f0_ = comp3.GraphProps._f1_ = 0.3;

							// fixed flow
							comp4 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e191_, conn._f1d68_, circ._f1ddc_, true);
							comp4.GraphProps._f0_ = comp4.GraphProps._f1_ = 0.6;

							// silencer
							comp7 = FTCircuit._f24ac_(1, FTConnector._f2b1c_.Silencer, conn._f1d68_, circ._f1ddc_, false);
							comp7.GraphProps._f0_ = comp7.GraphProps._f1_ = 0.7;

							// variable pressure
							comp8 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e192_, conn._f1d68_, circ._f1ddc_, false);

							// variable flow
							comp9 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e193_, conn._f1d68_, circ._f1ddc_, false);

							// Each preview is passed through the connector's _f2b25_ together with
							// the circuit components before it is shown.
							conn._f2b25_(comp2, circ.Components);
							conn._f2b25_(comp3, circ.Components);
							conn._f2b25_(comp4, circ.Components);
							conn._f2b25_(comp7, circ.Components);
							conn._f2b25_(comp8, circ.Components);
							conn._f2b25_(comp9, circ.Components);

							symbolControl._f25_.Add(comp2);
							symbolControl._f25_.Add(comp3);
							symbolControl._f25_.Add(comp4);
							symbolControl._f25_.Add(comp7);
							symbolControl._f25_.Add(comp8);
							symbolControl._f25_.Add(comp9);
						}
						else
						{
							comp2 = (FTComponent)symbolControl._f25_[1];
							comp3 = (FTComponent)symbolControl._f25_[2];
							comp4 = (FTComponent)symbolControl._f25_[3];
							comp7 = (FTComponent)symbolControl._f25_[4];
							comp8 = (FTComponent)symbolControl._f25_[5];
							comp9 = (FTComponent)symbolControl._f25_[6];
						}

						// Rebuilt on every call because the preview instances may have just been
						// recreated or read from the cache.
						TermType.Clear();
						TermType.Add(comp2, FTConnector._f2b1c_._e18f_);
						TermType.Add(comp3, FTConnector._f2b1c_._e194_);
						TermType.Add(comp4, FTConnector._f2b1c_._e191_);
						TermType.Add(comp7, FTConnector._f2b1c_.Silencer);
						TermType.Add(comp8, FTConnector._f2b1c_._e192_);
						TermType.Add(comp9, FTConnector._f2b1c_._e193_);

						// create symboldisplay for piped flow resources
						comp10 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e191_, conn._f1d68_, circ._f1ddc_, false);
						// The piped fixed-flow variant is built with the last argument false,
						// where comp4 used true. It is never shown; it only serves as the
						// replacement for comp4 through Term_wo_Pin.
						comp10.GraphProps._f0_ = comp4.GraphProps._f1_ = 0.6;

						Term_wo_Pin.Clear();
						Term_wo_Pin.Add(comp4, comp10);

						// with settigns for flow or pressure
						// the displayed symbol may be switched off
						comp3.GraphProps.visible = conn._f2b16_(circ._f1ddc_, true);
					}
					else
					{
						// The hydraulic list holds only the NA placeholder and one fixed-pressure
						// terminator.
						if (symbolControl._f25_ == null || symbolControl._f25_.Count < 1)
						{
							symbolControl._f25_ = new ArrayList();
							symbolControl._f25_.Add(new FTComponent(FTObject.ObjectType.NA));

							// fixed pressure
							comp2 = FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, conn._f1d68_, circ._f1ddc_, true);

							symbolControl._f25_.Add(comp2);

							conn._f2b25_(comp2, circ.Components);
						}
						else
						{
							comp2 = (FTComponent)symbolControl._f25_[1];
						}

						TermType.Clear();
						TermType.Add(comp2, FTConnector._f2b1c_._e18f_);
					}

					// connectors may only be connected to "Atmosphere", not to "Pressure Source"
					if (conn._f2b1e_)
					{
						// Preselects the atmosphere preview. A matching existing terminator found
						// below overrides this choice.
						symbolControl._f514_ = comp3;
					}

					// get type of selected terminator
					FTComponent comp11 = conn._f2b2d_(circ.Components);

					// Finds which preview matches the terminator currently attached, using
					// FTCompare._f2feb_.
					if (comp11 != null)
					{
						if (FTCompare._f2feb_(comp2, comp11))
						{
							symbolControl._f514_ = comp2;
						}
						else if (comp4 != null && FTCompare._f2feb_(comp4, comp11))
						{
							symbolControl._f514_ = comp4;
						}
						else if (comp10 != null && FTCompare._f2feb_(comp10, comp11))
						{
							// A terminator that matches the piped variant is shown as the
							// fixed-flow preview, because comp4 is the symbol the user sees for
							// both.
							symbolControl._f514_ = comp4;
						}
						else if (comp7 != null && FTCompare._f2feb_(comp7, comp11))
						{
							symbolControl._f514_ = comp7;
						}
						else if (comp8 != null && FTCompare._f2feb_(comp8, comp11))
						{
							symbolControl._f514_ = comp8;
						}
						else if (comp9 != null && FTCompare._f2feb_(comp9, comp11))
						{
							symbolControl._f514_ = comp9;
						}

						// only pressure sources can have values
						buttonTerminatorProperties.Enabled = true;
					}

					// show orientation of the terminator symbols
					UpdateSymbolRotation();

					// current rotation of connector
					FTConnector.Pos orientation = conn._f2b38_();

					if (comp11 != null)
					{
						// Maps the existing terminator's rotation to a side, matching the angles
						// UpdateSymbolRotation uses. For example, 90 gives Right, 180 gives Top,
						// 270 gives Left, and 0 or exactly 45 gives Bottom.
						double rot = comp11.GraphProps._f2730_;
						if (rot > 45 && rot < 135)
						{
							orientation = FTConnector.Pos.Right;
						}
						else if (rot >= 135 && rot <= 225)
						{
							orientation = FTConnector.Pos.Top;
						}
						else if (rot > 225 && rot < 315)
						{
							orientation = FTConnector.Pos.Left;
						}
						else
						{
							orientation = FTConnector.Pos.Bottom;
						}
					}

					// Exactly one radio button is checked, which raises Orientation_CheckedChanged
					// and rotates the previews again.
					radioLeft.Checked = orientation == FTConnector.Pos.Left;
					radioRight.Checked = orientation == FTConnector.Pos.Right;
					radioTop.Checked = orientation == FTConnector.Pos.Top;
					radioBottom.Checked = orientation == FTConnector.Pos.Bottom;

					// display control to reflect current state of connector
					symbolControl._f1f2d_ = new SymCtrl.CallBackDelegate(SymbolSelected);
				}
				else
				{
					// A connector that already has a connection gets no terminator, so the
					// selector and the orientation buttons are disabled.
					symbolControl.Enabled = false;
					radioLeft.Enabled = radioRight.Enabled = radioTop.Enabled = radioBottom.Enabled = false;
				}
			}
			else
			{
				// electric/digital
				groupBoxTerminator.Visible = panel_visible = false;

				// The same two checkboxes are reused. Electric connectors map them to _f2b09_ and
				// _f2b0a_; digital connectors map only the first to _f2b0b_.
				if (conn._f1d68_ == FTObject._c297_.Electric)
				{
					// special voltage/current outputs adjustable
					checkBoxPressure.Checked = conn._f2b09_;
					checkBoxFlowRate.Checked = conn._f2b0a_;
				}
				else if (conn._f1d68_ == FTObject._c297_.Digital)
				{
					// special state outputs adjustable
					checkBoxPressure.Checked = conn._f2b0b_;
				}

				if (groupBoxQuantities.Visible)
				{
					groupBoxQuantities.Location = new System.Drawing.Point((Width - groupBoxQuantities.Width) / 2, groupBoxQuantities.Location.Y);
				}
			}

			// connector designation (ID)
			if (!string.IsNullOrEmpty(conn.designation))
			{
				textBoxId.Text = conn.designation;
			}

			// if connector outputs value
			// allow to don't display its ID
			checkBoxShowId.Checked = conn._f2b1b_ != null && conn._f2b1b_.GraphProps._f2732_ && circ._f3e2_(conn._f2b1b_.ID) != null;

			// only if connector has ID
			// may ID be hidden
			checkBoxShowId.Enabled = conn.designation != null && conn.designation.Length > 0;

			// for secondary connectors additional/other controls are dislayed
			if (conn._f2b19_ != null && (!string.IsNullOrEmpty(conn._f2b19_._f8e2_) || conn._f2b19_._f2b01_))
			{
				// other controls
				_fad6_.Visible = conn._f2b19_._f2b01_;

				textBoxDescription.Visible = labelDescription.Visible = conn._f2b19_._f2b01_;

				// Sets labelControl's project, circuit, component ID and parent callback before
				// _f3a56_ loads it from the connector.
				labelControl._f3a49_ = 0;
				labelControl.prj = parentWindow._f7d6_(circ);
				labelControl.circ = circ;
				labelControl._f5a_ = conn.component.ID;
				labelControl._f1cb6_ = parentWindow._f10b3_;
				labelControl.Visible = true;
				labelControl._f3a56_(conn, null);
				this.label1.Visible = textBoxId.Visible = checkBoxShowId.Visible = groupBoxTerminator.Visible = false;
				// Centres the label control in the dialog.
				labelControl.Left = (Size.Width - labelControl.Size.Width) / 2;

				// The suppress option can be changed only when the component's _f2a86_._f2a7f_
				// flag allows it. Otherwise the checkbox stays disabled.
				if (conn.component._f2a86_._f2a7f_)
				{
					_fad6_.Enabled = true;
					_fad6_.Checked = conn.component._f2a86_._f2431_;
				}
				else
				{
					_fad6_.Enabled = false;
				}

				textBoxDescription.Text = conn.component.DKI.description;

				// Moves the note 16 pixels below the suppress checkbox and gives it the label
				// control's width.
				labelNote.Location = new System.Drawing.Point(labelControl.Location.X, _fad6_.Location.Y + 16);
				labelNote.Width = labelControl.Width;
			}
			else
			{
				labelDescription.Visible = false;
				textBoxDescription.Visible = false;
				_fad6_.Visible = false;
				labelControl.Visible = false;
				_fad6_.Visible = false;

				this.label1.Visible = textBoxId.Visible = checkBoxShowId.Visible = true;
				// Restores the terminator group only for pneumatic and hydraulic connectors, where
				// panel_visible stayed true.
				groupBoxTerminator.Visible = panel_visible;
			}

			ResumeLayout();

			circ._f2171_();
		}

		/// <summary>
		/// Callback from symbolControl after a preview is chosen. The properties button is enabled
		/// only for a known terminator type other than atmosphere. Any exception disables it.
		/// </summary>
		private void SymbolSelected(SymCtrl._c207_ body)
		{
			try
			{
				if (symbolControl._f514_ != null &&
					TermType.ContainsKey(symbolControl._f514_))
				{
					// only pressure sources can have values
					if (TermType[symbolControl._f514_] == FTConnector._f2b1c_._e194_)
					{
						// atmosphere
						buttonTerminatorProperties.Enabled = false;
					}
					else
					{
						buttonTerminatorProperties.Enabled = true;
					}
				}
				else
				{
					buttonTerminatorProperties.Enabled = false;
				}
			}
			catch
			{
				buttonTerminatorProperties.Enabled = false;
			}
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			parentWindow.Activate();
			Close();
		}

		/// <summary>
		/// OK applies first, so Apply's own checks and early close also run for OK.
		/// </summary>
		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			this.ButtonApply_Click(sender, e);
			parentWindow.Activate();
			Close();
		}

		/// <summary>
		/// Apply and OK stay disabled while the circuit is missing or its _f203a_ state is not
		/// None. The first activation with an editable circuit loads the controls unless the dialog
		/// is locked. It then selects the connector, or its component when the connector is hidden,
		/// and redraws all views. Exceptions in that step are swallowed.
		/// </summary>
		private void Form_Activated(object sender, System.EventArgs e)
		{
			if (circ == null || circ._f203a_ != FTCircuit._f2039_.None)
			{
				ButtonApply.Enabled = ButtonOK.Enabled = false;
				return;
			}

			ButtonApply.Enabled = ButtonOK.Enabled = true;

			if (!_f804_)
			{
				return;
			}

			_f804_ = false;

			try
			{
				FTConnector ftconnector = (FTConnector)circ._f3f8_(connectorId);
				if (ftconnector == null)
				{
					Close();

					return;
				}

				if (!isLocked)
				{
					_f72_();
				}

				circ._f3fb_();

				if (ftconnector.GraphProps.visible)
				{
					ftconnector.SelectObject();
				}
				else
				{
					ftconnector.component.SelectObject();
				}

				parentWindow.InvalidateAllViews(circ, true);
			}
			catch
			{
			}
		}

		private void Form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			parentWindow._f10f1_.Remove(this);
		}

		/// <summary>
		/// Writes the dialog back into the circuit between circ._f216f_ and circ._f2171_. The
		/// changes are recorded under the "~ActionEditConnectorProperties" key.
		/// </summary>
		private void ButtonApply_Click(object sender, System.EventArgs e)
		{
			long num = connectorId + 10L;
			string text = string.Format("{0}-{1}-{2}", num, 3477L ^ num, 353 ^ _c1e6_._f34d8_);
			StringBuilder stringBuilder = new StringBuilder("");
			try
			{
				stringBuilder.Append(_c1e6_.GetWibuInfo(text, 3));
				num -= 75L - (long)stringBuilder.ToString().Substring(6).ToCharArray()[0];
			}
			catch
			{
			}
			// The lookup uses the value of num computed above, not connectorId itself. A null
			// result closes the dialog before anything is changed.
			FTConnector ftconnector = (FTConnector)circ._f3f8_(num);
			if (ftconnector == null)
			{
				Close();
				return;
			}
			circ._f216f_();
			circ.SetChangedFlag();
			circ._f21d5_();
			try
			{
				ftconnector.component.changed = true;
			}
			catch
			{
			}
			// Secondary connectors only write the suppress flag, the label settings and the
			// description. The terminator and ID steps below are skipped.
			if (labelControl.Visible)
			{
				if (ftconnector.component._f2a86_._f2a7f_)
				{
					ftconnector.component._f2a86_._f2431_ = _fad6_.Checked;
				}
				try
				{
					labelControl._f3a5d_(ftconnector.component, parentWindow._f11e2_._f118b_, parentWindow._f11e2_._f118d_, ftconnector.component._f2a86_._f2431_, parentWindow._f11e2_._f11b1_, parentWindow._f11e2_._f11b2_);
					ftconnector.component.DKI.description = textBoxDescription.Text;
				}
				catch
				{
				}
			}
			else
			{
				ftconnector.component.GraphProps._f275f_(ftconnector, false);
				// Defaults to Bottom when none of the other three radio buttons is checked.
				FTConnector.Pos pos = FTConnector.Pos.Bottom;
				if (radioLeft.Checked)
				{
					pos = FTConnector.Pos.Left;
				}
				if (radioTop.Checked)
				{
					pos = FTConnector.Pos.Top;
				}
				if (radioRight.Checked)
				{
					pos = FTConnector.Pos.Right;
				}
				// Works on a clone, so the cached preview stays in symbolControl. The fixed-flow
				// preview is swapped for a clone of its piped variant.
				FTComponent ftcomponent = (this.symbolControl._f514_ == null) ? null : this.symbolControl._f514_.Clone(true, true, true);
				if (ftcomponent != null)
				{
					if (Term_wo_Pin.ContainsKey(symbolControl._f514_))
					{
						ftcomponent = Term_wo_Pin[symbolControl._f514_].Clone(true, true, true);
					}
					// A connector with _f2b1e_ set gets _f2b18_ called whenever the new choice is
					// anything other than atmosphere.
					if (ftconnector._f2b1e_ && (!TermType.ContainsKey(symbolControl._f514_) || TermType[symbolControl._f514_] != FTConnector._f2b1c_._e194_))
					{
						ftconnector._f2b18_();
					}
					FTComponent ftcomponent2 = ftconnector._f2b2d_(circ.Components);
					// Nothing is replaced when the chosen symbol matches the terminator already
					// attached.
					if (!FTCompare._f2feb_(ftcomponent, ftcomponent2))
					{
						if (ftcomponent2 != null)
						{
							// Takes the old terminator out of the component's group. A group left
							// with fewer than 2 members is deleted, and the component's group
							// links are cleared.
							if (ftconnector.component.GroupParent != null && ftconnector.component.GroupParent._f2a35_.Contains(ftcomponent2))
							{
								ftconnector.component.GroupParent._f2a35_.Remove(ftcomponent2);
								if (ftconnector.component.GroupParent._f2a35_.Count < 2)
								{
									circ.Delete(ftconnector.component.GroupParent);
									ftconnector.component.GroupParent = null;
									ftconnector.component.GraphProps._f271f_ = null;
								}
							}
							circ.Delete(ftcomponent2);
							// The new terminator takes over the old one's data so that replacing
							// the symbol keeps its settings. DKI is copied only when the new
							// symbol has no sym_name or the same one, and the new sym_name is
							// kept.
							ftcomponent._f2ae9_ = ftcomponent2._f2ae9_;
							if (ftcomponent.DKI != null && ftcomponent2.DKI != null &&
								(string.IsNullOrEmpty(ftcomponent.DKI.sym_name) || ftcomponent.DKI.sym_name == ftcomponent2.DKI.sym_name))
							{
								string sym_name = ftcomponent.DKI.sym_name;
								ftcomponent.DKI = ftcomponent2.DKI.Clone(true);
								ftcomponent.DKI.sym_name = sym_name;
							}
							ftcomponent._f64e_ = ftcomponent2._f64e_;
							ftcomponent._f2645_ = ftcomponent2._f2645_;
							if (ftcomponent._f2645_ != null)
							{
								// Points the carried-over _f2645_ object back at the new
								// terminator.
								ftcomponent._f2645_._f2a75_ = ftcomponent;
							}
							ftcomponent._f2a86_ = ftcomponent2._f2a86_;
							ftcomponent.designation = ftcomponent2.designation;
						}
						// Atmosphere and the NA placeholder both leave the type at None.
						// Atmosphere also calls _f2b16_ with false.
						if (TermType.ContainsKey(symbolControl._f514_) && TermType[symbolControl._f514_] == FTConnector._f2b1c_._e194_)
						{
							// atmosphere
							ftconnector._f2b1d_ = FTConnector._f2b1c_.None;
							ftconnector._f2b16_(circ._f1ddc_, false);
						}
						else if (ftcomponent._f26c6_ == FTObject.ObjectType.NA)
						{
							// no symbol
							ftconnector._f2b1d_ = FTConnector._f2b1c_.None;
						}
						else
						{
							// remove old terminator
							FTCircuit._f2496_(circ.Components, circ._f1ddc_, null);

							if (TermType.ContainsKey(symbolControl._f514_))
							{
								ftconnector._f2b1d_ = TermType[symbolControl._f514_];
							}
							else
							{
								// pressure
								ftconnector._f2b1d_ = FTConnector._f2b1c_._e18f_;
							}

							// The chosen side is passed through the connector's _f2b11_ before the
							// new terminator is placed at full scale.
							pos = ftconnector._f2b11_(pos);
							ftcomponent.GraphProps._f0_ = ftcomponent.GraphProps._f1_ = 1;

							// show new terminator
							ftconnector._f2b2f_(circ.Components, ftcomponent, pos);

							if (ftconnector.component.GroupParent != null)
							{
								ftconnector.component.GroupParent._f2a61_();
							}
						}
					}
					// Applies when the connector had no terminator before and a symbol was chosen.
					if (ftcomponent2 == null && ftcomponent != null)
					{
						ftconnector._f2b10_(ftcomponent, parentWindow._f11e2_._f118b_, circ, prj);
					}
				}
				// Writes the ID text and its show flag through FTComponent._f29c8_.
				FTComponent._f29c8_(circ, ftconnector, textBoxId.Text, checkBoxShowId.Checked, parentWindow._f11e2_._f118d_, parentWindow._f11e2_._f11b1_, parentWindow._f11e2_._f11b2_);
				if (ftconnector._f1d68_ == FTObject._c297_.Pneumatic || ftconnector._f1d68_ == FTObject._c297_.Hydraulic)
				{
					// set special output
					ftconnector._f2b09_ = checkBoxPressure.Checked;
					ftconnector._f2b0a_ = checkBoxFlowRate.Checked;
				}
				else if (ftconnector._f1d68_ == FTObject._c297_.Electric)
				{
					// set special output
					ftconnector._f2b09_ = checkBoxPressure.Checked;
					ftconnector._f2b0a_ = checkBoxFlowRate.Checked;
				}
				else if (ftconnector._f1d68_ == FTObject._c297_.Digital)
				{
					// set special output
					ftconnector._f2b0b_ = checkBoxPressure.Checked;
				}
			}
			// The project is marked changed only when it has _f32a9_ set.
			if (this.prj != null && this.prj._f32a9_ != null)
			{
				this.prj.SetChangedFlag(this.circ);
			}
			circ._f220a_("~ActionEditConnectorProperties", true);
			circ._f2171_();
		}
		/// <summary>
		/// Set from labelControl through the callback assigned in Form_Load.
		/// </summary>
		public void _f953_(bool do_lock)
		{
			this.isLocked = do_lock;
		}

		/// <summary>
		/// Non-empty text enables the show checkbox. If the connector had no designation yet, the
		/// box is also checked. Empty text clears and disables it. Handler exceptions are
		/// swallowed.
		/// </summary>
		private void TextBoxId_TextChanged(object sender, System.EventArgs e)
		{
			FTConnector ftconnector = (FTConnector)this.circ._f3f8_(this.connectorId);
			if (ftconnector == null)
			{
				this.Close();
				return;
			}
			try
			{
				if (this.textBoxId.Text.Length > 0)
				{
					this.checkBoxShowId.Enabled = true;
					if (ftconnector.designation == null || ftconnector.designation.Length < 1)
					{
						this.checkBoxShowId.Checked = true;
					}
					return;
				}
				this.checkBoxShowId.Checked = false;
				this.checkBoxShowId.Enabled = false;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Secondary connectors open the "dialog-secondary-props" help topic; all others open
		/// "dialog-con-props".
		/// </summary>
		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			try
			{
				FTConnector ftconnector = (FTConnector)this.circ._f3f8_(this.connectorId);
				if (ftconnector == null)
				{
					this.Close();
				}
				else if (ftconnector._f2b19_ != null && (!string.IsNullOrEmpty(ftconnector._f2b19_._f8e2_) || ftconnector._f2b19_._f2b01_))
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

		/// <summary>
		/// Cancels the form's built-in help mode and routes the click to the dialog's own help
		/// handler.
		/// </summary>
		private void HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.buttonHelp_Click(sender, new System.EventArgs());
		}

		/// <summary>
		/// Sets the title and checkbox captions for the connector's domain, hooks labelControl's
		/// callbacks, and sizes the dialog. It runs before the first activation, so visibility here
		/// comes from the designer, and labelControl counts as visible at this point.
		/// </summary>
		private void Form_Load(object sender, System.EventArgs e)
		{
			buttonTerminatorProperties.Enabled = false;

			FTConnector ftconnector = (FTConnector)circ._f3f8_(connectorId);
			if (ftconnector == null)
			{
				Close();
				return;
			}

			if (ftconnector._f1d68_ == FTObject._c297_.Pneumatic)
			{
				this.Text = SharedResources.TransProg("~PneumaticConnector");
			}
			if (ftconnector._f1d68_ == FTObject._c297_.Hydraulic)
			{
				this.Text = SharedResources.TransProg("~HydraulicConnector");
			}
			else if (ftconnector._f1d68_ == FTObject._c297_.Electric)
			{
				this.Text = SharedResources.TransProg("~ElectricConnector");
				checkBoxPressure.Text = SharedResources.TransProg("~ElectricVoltage");
				checkBoxFlowRate.Text = SharedResources.TransProg("~ElectricCurrent");
			}
			else if (ftconnector._f1d68_ == FTObject._c297_.Digital)
			{
				this.Text = SharedResources.TransProg("~DigitalConnector");
				checkBoxPressure.Text = SharedResources.TransProg("~DigitalState");
			}
			else if (ftconnector.component._f2ade_ != null && ftconnector.component._f2ade_._f2a27_)
			{
				// Contacts
				this.Text = SharedResources.TransProg("~ColumnHeaderElectricContact");
			}

			// dialog window sizing and control placement
			labelControl._f39ed_ = new LabelCtrl.ActivateCallBackDelegate(this._f953_);
			labelControl._f3a4e_ = new LabelCtrl.OpenCompPropsDelegate(parentWindow._f4ed_);
			labelControl._f3a4f_ = new LabelCtrl.SetCircuitViewCallBackDelegate(parentWindow._f555_);
			labelControl._f90_ = new LabelCtrl.ButtonApply_ClickDelegate(ButtonApply_Click);

			// Makes the right margin equal the left one: the help button's right edge, plus OK's
			// left offset, plus the frame width.
			Width = this._f29_.Right + this.ButtonOK.Left + (this.Width - this.ClientSize.Width) / 2;

			labelDescription.Left = _fad6_.Left = labelControl.Left = ButtonOK.Left;
			textBoxDescription.Left = labelDescription.Right + 16;

			if (!groupBoxTerminator.Visible && !labelControl.Visible)
			{
				this.Height = groupBoxTerminator.Location.Y + labelNote.Height + ButtonOK.Height;
			}
			else if (!groupBoxTerminator.Visible && labelControl.Visible)
			{
				this.Height = groupBoxTerminator.Location.Y + labelNote.Height + labelControl.Height + ButtonOK.Height;
			}

			// Pneumatic and hydraulic dialogs put the quantities box where the terminator group
			// starts; _f72_ later moves it beside the centred group. The height grows by the box
			// plus its margins.
			if (ftconnector._f1d68_ == FTObject._c297_.Pneumatic || ftconnector._f1d68_ == FTObject._c297_.Hydraulic)
			{
				this.groupBoxQuantities.Top = this.groupBoxTerminator.Top;
				this.groupBoxQuantities.Left = this.groupBoxTerminator.Left;
				this.groupBoxQuantities.Width = this.groupBoxTerminator.Width;
				this.Height = this.Height + (groupBoxQuantities.Height + groupBoxQuantities.Margin.Bottom + groupBoxTerminator.Margin.Top);
				this.groupBoxQuantities.Visible = true;
			}
			else if (ftconnector._f1d68_ == FTObject._c297_.Electric || ftconnector._f1d68_ == FTObject._c297_.Digital)
			{
				this.groupBoxQuantities.Top = this.labelNote.Bottom + labelNote.Margin.Bottom + groupBoxQuantities.Margin.Top;
				this.groupBoxQuantities.Left = this.groupBoxTerminator.Left;
				this.groupBoxQuantities.Width = this.groupBoxTerminator.Width;
				this.Height = this.Height + (groupBoxQuantities.Height + groupBoxQuantities.Height+labelNote.Margin.Top+labelNote.Margin.Bottom-labelNote.Height);
				// Only electric connectors use the second quantity checkbox.
				this.checkBoxFlowRate.Visible = ftconnector._f1d68_ == FTObject._c297_.Electric;
				this.groupBoxQuantities.Visible = true;
			}

			// replace "?" help button by "?" button like on other dialogs
			SharedResources.ReplaceHelpButton(this, _f29_, new System.ComponentModel.CancelEventHandler(HelpButtonClicked));
		}

		private void Orientation_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateSymbolRotation();
			symbolControl.Invalidate(true);
			symbolControl.Update();
		}

		/// <summary>
		/// Rotates every preview except the NA placeholder to match the checked radio button: Top
		/// 180, Right 90, Left 270, otherwise 0. The same angles are read back in _f72_.
		/// </summary>
		private void UpdateSymbolRotation()
		{
			foreach (FTComponent comp in symbolControl._f25_)
			{
				if (comp._f26c6_ != FTObject.ObjectType.NA)
				{
					if (radioTop.Checked)
					{
						comp.GraphProps.rotation = 180f;
					}
					else if (radioRight.Checked)
					{
						comp.GraphProps.rotation = 90f;
					}
					else if (radioLeft.Checked)
					{
						comp.GraphProps.rotation = 270f;
					}
					else
					{
						comp.GraphProps.rotation = 0f;
					}
				}
			}
		}

		/// <summary>
		/// Applies first so the chosen terminator exists in the circuit. It then looks the
		/// terminator up again by ID, selects it, opens its properties through the parent window
		/// and closes this dialog.
		/// </summary>
		private void ButtonTerminatorProperties_Click(object sender, System.EventArgs e)
		{
			try
			{
				FTConnector ftconnector = (FTConnector)circ._f3f8_(connectorId);
				if (ftconnector == null)
				{
					Close();
					return;
				}

				ButtonApply_Click(sender, e);

				FTComponent ftcomp = ftconnector._f2b2d_(circ.Components);
				if (ftcomp != null)
				{
					parentWindow.Activate();
					FTObject comp = circ._f21f3_(ftcomp.ID);
					if (comp != null && comp is FTComponent)
					{
						ftcomp = (FTComponent)comp;
						ftcomp.SelectObject();
						parentWindow._f4ed_(circ, ftcomp);
						Close();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Their captions are "~" keys that the constructor translates.
		/// ButtonApply carries DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(_c25_));
			this.ButtonApply = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxId = new System.Windows.Forms.TextBox();
			this.symbolControl = new SymCtrl._c207_();
			this.checkBoxShowId = new System.Windows.Forms.CheckBox();
			this._f29_ = new System.Windows.Forms.Button();
			this.labelControl = new LabelCtrl._c208_();
			this.groupBoxTerminator = new System.Windows.Forms.GroupBox();
			this.buttonTerminatorProperties = new System.Windows.Forms.Button();
			this.radioBottom = new System.Windows.Forms.RadioButton();
			this.radioLeft = new System.Windows.Forms.RadioButton();
			this.radioRight = new System.Windows.Forms.RadioButton();
			this.radioTop = new System.Windows.Forms.RadioButton();
			this._fad6_ = new System.Windows.Forms.CheckBox();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelNote = new System.Windows.Forms.Label();
			this.groupBoxQuantities = new System.Windows.Forms.GroupBox();
			this.checkBoxFlowRate = new System.Windows.Forms.CheckBox();
			this.checkBoxPressure = new System.Windows.Forms.CheckBox();
			this.groupBoxTerminator.SuspendLayout();
			this.groupBoxQuantities.SuspendLayout();
			base.SuspendLayout();
			this.ButtonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonApply.Location = new System.Drawing.Point(174, 254);
			this.ButtonApply.Name = "ButtonApply";
			this.ButtonApply.Size = new System.Drawing.Size(90, 23);
			this.ButtonApply.TabIndex = 10;
			this.ButtonApply.Text = "~ButtonApply";
			this.ButtonApply.UseVisualStyleBackColor = true;
			this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
			this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(93, 254);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 9;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(12, 254);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 8;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "~ObjectID";
			this.textBoxId.Location = new System.Drawing.Point(104, 20);
			this.textBoxId.Name = "_fa00_";
			this.textBoxId.Size = new System.Drawing.Size(79, 20);
			this.textBoxId.TabIndex = 1;
			this.textBoxId.TextChanged += new System.EventHandler(this.TextBoxId_TextChanged);
			this.symbolControl.Location = new System.Drawing.Point(68, 37);
			this.symbolControl.Name = "_fad3_";
			this.symbolControl._f514_ = null;
			this.symbolControl.Size = new System.Drawing.Size(68, 38);
			this.symbolControl.TabIndex = 0;
			this.checkBoxShowId.AutoSize = true;
			this.checkBoxShowId.Location = new System.Drawing.Point(191, 22);
			this.checkBoxShowId.Name = "_fad4_";
			this.checkBoxShowId.Size = new System.Drawing.Size(81, 17);
			this.checkBoxShowId.TabIndex = 2;
			this.checkBoxShowId.Text = "~DoDisplay";
			this.checkBoxShowId.UseVisualStyleBackColor = true;
			this._f29_.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this._f29_.Location = new System.Drawing.Point(270, 254);
			this._f29_.Name = "_f29_";
			this._f29_.Size = new System.Drawing.Size(75, 23);
			this._f29_.TabIndex = 11;
			this._f29_.Text = "~ButtonHelp";
			this._f29_.UseVisualStyleBackColor = true;
			this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
			this.labelControl.Location = new System.Drawing.Point(245, 39);
			this.labelControl.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.labelControl.Name = "_f6ad_";
			this.labelControl.Size = new System.Drawing.Size(272, 93);
			this.labelControl.TabIndex = 6;
			this.groupBoxTerminator.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.groupBoxTerminator.Controls.Add(this.buttonTerminatorProperties);
			this.groupBoxTerminator.Controls.Add(this.radioBottom);
			this.groupBoxTerminator.Controls.Add(this.radioLeft);
			this.groupBoxTerminator.Controls.Add(this.radioRight);
			this.groupBoxTerminator.Controls.Add(this.radioTop);
			this.groupBoxTerminator.Controls.Add(this.symbolControl);
			this.groupBoxTerminator.Location = new System.Drawing.Point(15, 101);
			this.groupBoxTerminator.Name = "_fad5_";
			this.groupBoxTerminator.Size = new System.Drawing.Size(204, 141);
			this.groupBoxTerminator.TabIndex = 3;
			this.groupBoxTerminator.TabStop = false;
			this.groupBoxTerminator.Text = "~ConnectionTerminator";
			this.buttonTerminatorProperties.Location = new System.Drawing.Point(6, 110);
			this.buttonTerminatorProperties.Name = "_fade_";
			this.buttonTerminatorProperties.Size = new System.Drawing.Size(192, 23);
			this.buttonTerminatorProperties.TabIndex = 5;
			this.buttonTerminatorProperties.Text = "~ButtonProperties";
			this.buttonTerminatorProperties.UseVisualStyleBackColor = true;
			this.buttonTerminatorProperties.Click += new System.EventHandler(this.ButtonTerminatorProperties_Click);
			this.radioBottom.AutoSize = true;
			this.radioBottom.Location = new System.Drawing.Point(95, 81);
			this.radioBottom.Name = "_fad9_";
			this.radioBottom.Size = new System.Drawing.Size(14, 13);
			this.radioBottom.TabIndex = 3;
			this.radioBottom.TabStop = true;
			this.radioBottom.UseVisualStyleBackColor = true;
			this.radioBottom.CheckedChanged += new System.EventHandler(this.Orientation_CheckedChanged);
			this.radioLeft.AutoSize = true;
			this.radioLeft.Location = new System.Drawing.Point(48, 50);
			this.radioLeft.Name = "_fa3b_";
			this.radioLeft.Size = new System.Drawing.Size(14, 13);
			this.radioLeft.TabIndex = 4;
			this.radioLeft.TabStop = true;
			this.radioLeft.UseVisualStyleBackColor = true;
			this.radioLeft.CheckedChanged += new System.EventHandler(this.Orientation_CheckedChanged);
			this.radioRight.AutoSize = true;
			this.radioRight.Location = new System.Drawing.Point(142, 50);
			this.radioRight.Name = "_fa3a_";
			this.radioRight.Size = new System.Drawing.Size(14, 13);
			this.radioRight.TabIndex = 2;
			this.radioRight.TabStop = true;
			this.radioRight.UseVisualStyleBackColor = true;
			this.radioRight.CheckedChanged += new System.EventHandler(this.Orientation_CheckedChanged);
			this.radioTop.AutoSize = true;
			this.radioTop.Location = new System.Drawing.Point(95, 18);
			this.radioTop.Name = "_fada_";
			this.radioTop.Size = new System.Drawing.Size(14, 13);
			this.radioTop.TabIndex = 1;
			this.radioTop.TabStop = true;
			this.radioTop.UseVisualStyleBackColor = true;
			this.radioTop.CheckedChanged += new System.EventHandler(this.Orientation_CheckedChanged);
			this._fad6_.AutoSize = true;
			this._fad6_.Location = new System.Drawing.Point(251, 135);
			this._fad6_.Name = "_fad6_";
			this._fad6_.Size = new System.Drawing.Size(172, 17);
			this._fad6_.TabIndex = 7;
			this._fad6_.Text = "~OptionSuppressInheritedData";
			this._fad6_.UseVisualStyleBackColor = true;
			this.textBoxDescription.Location = new System.Drawing.Point(341, 12);
			this.textBoxDescription.Name = "_fa7_";
			this.textBoxDescription.Size = new System.Drawing.Size(173, 20);
			this.textBoxDescription.TabIndex = 5;
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new System.Drawing.Point(242, 15);
			this.labelDescription.Name = "_fad7_";
			this.labelDescription.Size = new System.Drawing.Size(93, 13);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "~LabelDescription";
			this.labelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.labelNote.Location = new System.Drawing.Point(9, 43);
			this.labelNote.Name = "_fad8_";
			this.labelNote.Size = new System.Drawing.Size(230, 55);
			this.labelNote.TabIndex = 12;
			this.labelNote.Text = "~NoteConnectorDescriptionsVisibility";
			this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.groupBoxQuantities.Controls.Add(this.checkBoxFlowRate);
			this.groupBoxQuantities.Controls.Add(this.checkBoxPressure);
			this.groupBoxQuantities.Location = new System.Drawing.Point(351, 173);
			this.groupBoxQuantities.Name = "_fadb_";
			this.groupBoxQuantities.Size = new System.Drawing.Size(168, 69);
			this.groupBoxQuantities.TabIndex = 13;
			this.groupBoxQuantities.TabStop = false;
			this.groupBoxQuantities.Text = "~LabelShowQuantityValues";
			this.groupBoxQuantities.Visible = false;
			this.checkBoxFlowRate.AutoSize = true;
			this.checkBoxFlowRate.Location = new System.Drawing.Point(6, 42);
			this.checkBoxFlowRate.Name = "_fadc_";
			this.checkBoxFlowRate.Size = new System.Drawing.Size(117, 17);
			this.checkBoxFlowRate.TabIndex = 0;
			this.checkBoxFlowRate.Text = "~PhysicalFlowRate";
			this.checkBoxFlowRate.UseVisualStyleBackColor = true;
			this.checkBoxPressure.AutoSize = true;
			this.checkBoxPressure.Location = new System.Drawing.Point(6, 19);
			this.checkBoxPressure.Name = "_fadd_";
			this.checkBoxPressure.Size = new System.Drawing.Size(113, 17);
			this.checkBoxPressure.TabIndex = 0;
			this.checkBoxPressure.Text = "~PhysicalPressure";
			this.checkBoxPressure.UseVisualStyleBackColor = true;
			base.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			base.ClientSize = new System.Drawing.Size(526, 289);
			base.Controls.Add(this.groupBoxQuantities);
			base.Controls.Add(this.labelNote);
			base.Controls.Add(this.labelDescription);
			base.Controls.Add(this.textBoxDescription);
			base.Controls.Add(this._fad6_);
			base.Controls.Add(this.labelControl);
			base.Controls.Add(this.groupBoxTerminator);
			base.Controls.Add(this.textBoxId);
			base.Controls.Add(this.checkBoxShowId);
			base.Controls.Add(this._f29_);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.ButtonApply);
			base.Controls.Add(this.ButtonCancel);
			base.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_c25_";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "~TitleConnector";
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
			this.Load += new System.EventHandler(this.Form_Load);
			this.groupBoxTerminator.ResumeLayout(false);
			this.groupBoxTerminator.PerformLayout();
			this.groupBoxQuantities.ResumeLayout(false);
			this.groupBoxQuantities.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
