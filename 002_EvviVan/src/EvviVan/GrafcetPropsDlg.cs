/*
 * Edits the properties of one GRAFCET component in a circuit, found again by its ID on every
 * lookup. On load the component is fetched, the two tab pages that do not match its kind are
 * detached, and the remaining user control is filled from the component's named parameters. Edits
 * on a page raise PreviewUpdateRequired, which redraws a preview from a clone that has the dialog
 * values applied. Only the OK handler writes those values to the real component, through the same
 * BatchSetProperties used for the preview. Detached tab pages are kept in a list and disposed when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;
using GrafcetUserControl;

namespace EvviVan
{
	public class GrafcetPropsDlg : System.Windows.Forms.Form
	{
		FTCircuit circ;
		/// <summary>
		/// Project obtained from the parent window for circ; it is passed to the circuit's list
		/// builders together with a value taken from the parent.
		/// </summary>
		FTProject prj;
		bool init;
		long ID;
		_c86_ main_form_parent;
		/// <summary>
		/// Tab pages removed from tabControl1 are no longer children of the form, so they are held
		/// here and disposed in GrafcetDlg_FormClosed.
		/// </summary>
		List<TabPage> _hidden_tabpages = new List<TabPage>();

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Button ButtonCancel;
		public System.Windows.Forms.Button ButtonOK;
		private GrafcetUserControl.StepUserControl stepPage;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private GrafcetUserControl.ActionUserControl actionPage;
		private System.Windows.Forms.TabPage tabPage3;
		private GrafcetUserControl.TransitionUserControl transitionPage;

		#region Public members
		/// <summary>
		/// Every lookup in circ goes through this ID, so the dialog never keeps a reference to the
		/// component between events.
		/// </summary>
		public long SubcircuitComponentID
		{
			get { return ID; }
		}

		public GrafcetPropsDlg(FTCircuit ref_circ, long id, _c86_ parent_wnd)
		{
			// TranslateControls runs after InitializeComponent because it needs the created
			// controls.
			InitializeComponent();
			SharedResources.TranslateControls(this);
			main_form_parent = parent_wnd;
			circ = ref_circ;
			prj = parent_wnd._f7d6_(circ);
			ID = id;
		}

		/// <summary>
		/// Given to the action and transition pages as their GetStringTreeDelegate source.
		/// </summary>
		public Dictionary<string, string> BuildCompleteCircuitListTree(bool verbose_output)
		{
			return circ._ff41_(prj, main_form_parent._f11e2_._f1122_, verbose_output);
		}

		public List<string> CompleteStepList()
		{
			return circ._fe79_(prj, main_form_parent._f11e2_._f1122_, false);
		}

		/// <summary>
		/// For an action, the page's current, unsaved sub-grafcet text is passed, so the list
		/// follows edits before OK; transitions pass null.
		/// </summary>
		public List<string> StepListForCircuit(bool is_action)
		{			
			string grafcet = is_action ? actionPage.Grafcet : null;			
			return circ._fe7e_(SubcircuitComponentID, grafcet, is_action);
		}

		/// <summary>
		/// The parameterless wrappers match GetStringListDelegate: this one is given to the action
		/// page and StepListForCircuit2 to the transition page.
		/// </summary>
		public List<string> StepListForCircuit()
		{
			return StepListForCircuit(true);
		}
		public List<string> StepListForCircuit2()
		{
			return StepListForCircuit(false);
		}

		/// <summary>
		/// Uses the page's own PreviewBox when the component kind matches and that box is visible;
		/// otherwise it falls back to pictureBox1.
		/// </summary>
		private void TransitionPreview(FTComponent c)
		{
			PictureBox preview = pictureBox1;
			try 
			{
				if (c._f26ec_ && stepPage.PreviewBox.Visible)
					preview = stepPage.PreviewBox;
				else if (c._f26ed_ && actionPage.PreviewBox.Visible)
					preview = actionPage.PreviewBox;
				else if (c._f26ee_ && transitionPage.PreviewBox.Visible)
					preview = transitionPage.PreviewBox;

				Bitmap bmp = null;
				using (Graphics g = preview.CreateGraphics())
				{
					// A clone is drawn so the real component keeps its values until OK.
					FTComponent temp_comp = c.Clone(true, true, true);
					BatchSetProperties(temp_comp);
					RectangleD r = ((FTComponent.ComponentGraphics)temp_comp.GraphProps)._f2767_();

					// Zoom starts at 2 (1 for _f26ee_), then steps down to 1.5 and then 1 while
					// the bounds overflow, and finally fits with a 1.2 margin. Example: with width
					// 400 in a 300-wide box, 800, 600 and 400 all overflow, so zoom becomes
					// 300/400/1.2 = 0.625.
					double zoom = temp_comp._f26ee_ ? 1 : 2;
					if ((r.Width * zoom) > preview.ClientSize.Width || (r.Height * zoom) > preview.ClientSize.Height)
						zoom = 1.5;

					if ((r.Width * zoom) > preview.ClientSize.Width || (r.Height * zoom) > preview.ClientSize.Height)
						zoom = 1;

					if ((r.Width * zoom) > preview.ClientSize.Width)
						zoom = preview.ClientSize.Width / r.Width / 1.2;

					// This check runs after the width fit. If it applies, it gives a smaller zoom,
					// so the result fits both sides.
					if ((r.Height * zoom) > preview.ClientSize.Height)
						zoom = preview.ClientSize.Height / r.Height / 1.2;

					
					bmp = temp_comp.GetBitmap(g, preview.ClientSize.Width, preview.ClientSize.Height, zoom);
				}
				// The old bitmap is disposed only after the new one is assigned, so the box never
				// holds a disposed image.
				Image oldImage = preview.Image;
				preview.Image = bmp;
				if(oldImage != null)
					oldImage.Dispose();
			} catch 
			{ 
				// Any failure in cloning, layout or drawing leaves the preview empty.
				preview.Image = null; 
			}
		}

		
		#endregion

		private void Step_dlg_Load(object sender, System.EventArgs e)
		{
			try 
			{
				FTComponent cmp = circ._f3e2_(SubcircuitComponentID);

				// A component that is no longer in the circuit closes the dialog at once.
				if (cmp == null)
				{
				    this.Close();				    
				    return;
				}//if

				_c166_._c167_ symbol = main_form_parent._f809_._f2e07_(cmp._f2633_.MoName);
				// A component without parameters gets them from the matching symbol, and the
				// circuit is marked changed even if the dialog is cancelled.
				if (cmp._f2633_.Parameter == null && symbol != null)
				{
					cmp._f2633_.Parameter = symbol._f3936_();
					circ.SetChangedFlag();
				} //if
                
				if (cmp._f26ec_)
				{
					HideExtraTabPages(tabPage2);
					HideExtraTabPages(tabPage3);
                    
					string flags = cmp._f2633_._f2a22_("flags");
					// A missing "flags" value is read as a simple step.
					if (flags == null)
						flags = "";

					// The combined case must be tested first. Example: "initial enclosing alink"
					// gives InitialEnclosing, and ActivationLink becomes true.
					if (flags.Contains("initial") && flags.Contains("enclosing"))
						stepPage.grafstp = GrafcetUserControl.Steps.InitialEnclosing;
					else if (flags.Contains("initial"))
						stepPage.grafstp = GrafcetUserControl.Steps.Initial;
					else if (flags.Contains("enclosing"))
						stepPage.grafstp = GrafcetUserControl.Steps.Enclosing;
					else if (flags.Contains("macro"))
						stepPage.grafstp = GrafcetUserControl.Steps.Macro;
					else if (flags.Contains("mentry"))
						stepPage.grafstp = GrafcetUserControl.Steps.Mentry;
					else if (flags.Contains("mexit"))
						stepPage.grafstp = GrafcetUserControl.Steps.Mexit;
					else
						stepPage.grafstp = GrafcetUserControl.Steps.Simple;
                   
					stepPage.ActivationLink = flags.Contains("alink");

					stepPage.Stepname =  cmp._f2633_._f2a22_("name");

					stepPage.PartGrafcet = cmp._f2633_._f2a22_("enclosedSubs");

					stepPage.FormDescription = new GetStringListDelegate(circ._fe7a_);
					stepPage.PreviewUpdateRequired += new EventHandler(Step_dlg_PreviewUpdateRequired);
				}//if
				else if (cmp._f26ed_)
				{
					HideExtraTabPages(tabPage1);
					HideExtraTabPages(tabPage3);

					int tmp=0;
					// Codes 0 to 6 map in the same order as the switch in BatchSetProperties. Any
					// other code leaves the designer default, atClearing.
					cmp._f2633_._f2a21_("actionType", out tmp);

					if (tmp == 0)
						actionPage.actionType = GrafcetUserControl.Actions.assignation;
					else if (tmp == 1)
						actionPage.actionType = GrafcetUserControl.Actions.conditionalAssignation;
					else if (tmp == 2)
						actionPage.actionType = GrafcetUserControl.Actions.onActivation;
					else if (tmp == 3)
						actionPage.actionType = GrafcetUserControl.Actions.onDeactivation;
					else if (tmp == 4)
						actionPage.actionType = GrafcetUserControl.Actions.atClearing;
					else if (tmp == 5)
						actionPage.actionType = GrafcetUserControl.Actions.onEvent;
					else if (tmp == 6)
						actionPage.actionType = GrafcetUserControl.Actions.forcingControl;
                    
					actionPage.Condition = cmp._f2633_._f2a22_("condition");
					actionPage.ConditionDescription = cmp._f2633_._f2a22_("cond-descr");                    
					actionPage.Action = cmp._f2633_._f2a22_("allocation");                    
					actionPage.Description = cmp._f2633_._f2a22_("alloc-descr");
					actionPage.Variable = cmp._f2633_._f2a22_("var");
                    
					actionPage.FormDescription = new GetStringListDelegate(circ._fe7a_);
					actionPage.TreeDescription = new GetStringTreeDelegate(BuildCompleteCircuitListTree);
					actionPage.VarDescription = new GetStringListDelegate(CompleteStepList);
					actionPage.RelStepList = new GetStringListDelegate(StepListForCircuit);
                     
					actionPage.ShowConditionDescription = cmp._f2633_._f2a1f_("show-cond-descr");
					actionPage.ShowActionDescription = cmp._f2633_._f2a1f_("show-alloc-descr");
                    
					actionPage.Grafcet = cmp._f2633_._f2a22_("sub-grafcet");
					actionPage.Steps = cmp._f2633_._f2a22_("steps");

					actionPage.PreviewUpdateRequired += new EventHandler(Step_dlg_PreviewUpdateRequired);

					// This must follow the Grafcet assignment, because StepListForCircuit reads
					// actionPage.Grafcet.
					actionPage.StepsSelected = (StepListForCircuit().Count > 0);
				}
				else if (cmp._f26ee_) 
				{
					HideExtraTabPages(tabPage1);
					HideExtraTabPages(tabPage2);			

					transitionPage.ShowDescription = cmp._f2633_._f2a1f_("show-cond-descr");
					transitionPage.Transitionname = cmp._f2633_._f2a22_("name");
					transitionPage.Description = cmp._f2633_._f2a22_("cond-descr");
					transitionPage.Condition = cmp._f2633_._f2a22_("condition");                   
					transitionPage.TargetInfo = cmp._f2633_._f2a22_("target-info");
					transitionPage.TreeDescription = new GetStringTreeDelegate(BuildCompleteCircuitListTree);					
					transitionPage.StepListDescription = new GetStringListDelegate(StepListForCircuit2);
					
					transitionPage.PreviewUpdateRequired += new EventHandler(Step_dlg_PreviewUpdateRequired);
				}//else if

				// Draws the first preview from the stored values.
				TransitionPreview(cmp);

			} 
			catch { }
		}

		void Step_dlg_PreviewUpdateRequired(object sender, EventArgs e) 
		{
			try {
				// The component is fetched again by ID on each update, and the dialog closes if it
				// has been removed.
				FTComponent temp = circ._f3e2_(SubcircuitComponentID);
				if (temp == null)
				{
				    this.Close();				    
				    return;
				}//if
				TransitionPreview(temp);
				// The step list depends on the edited sub-grafcet text, so StepsSelected is
				// recomputed on every change.
				if (temp._f26ed_)
					actionPage.StepsSelected = (StepListForCircuit().Count > 0);
			} catch { }
		}


		private void ok_Click(object sender, EventArgs e)
		{			
			FTComponent cmp = circ._f3e2_(SubcircuitComponentID);

			if (cmp == null)
			{
			    this.Close();			    
			    return;
			}//if
            
			// _f21d5_ is called before any property changes and _f220a_ after them, so all writes
			// fall between the two calls.
			circ._f21d5_();
			BatchSetProperties(cmp);
			
			if(cmp._f26ee_) 
			{
				try {
					// For a transition with target info, the connector is hidden and any link
					// through it is removed.
					FTConnector in1 = cmp._f2afc_("GC_T_out");
					if(in1 != null) 
					{
						in1.GraphProps.visible = String.IsNullOrEmpty(cmp._f2633_._f2a22_("target-info"));
						if(!in1.GraphProps.visible && in1.connection != null) 
						{
							FTConnector conn_to_remove = in1;
							// The line belongs to one end of the link. If in1 has none, its
							// partner is used instead.
							if (conn_to_remove.connection != null && conn_to_remove.line == null)
								conn_to_remove = conn_to_remove.connection;
							if (conn_to_remove.line != null) 
							{
								// Both sides' references are cleared so that neither connector
								// keeps pointing at the other.
								if (conn_to_remove.connection != null)
									conn_to_remove.connection.connection = null;
								conn_to_remove.connection = null;								
								conn_to_remove.line = null;								
							}							
						}
					}//if
				} catch { }
			}

			circ._f220a_("~ActionEditProperties", true);
		}
		
		/// <summary>
		/// Writes the page values into comp; it is used for both the real component and preview
		/// clones. Any exception is swallowed, so writes made before it remain.
		/// </summary>
		void BatchSetProperties(FTComponent comp) 
		{
			try 
			{
				string flags = "";
				if (comp._f26ec_) 
				{
					// Simple has no case and leaves flags empty.
					switch(stepPage.grafstp) {
						case GrafcetUserControl.Steps.InitialEnclosing:
							flags = "initial enclosing";
							break;
						case GrafcetUserControl.Steps.Enclosing:
							flags = "enclosing";
							break;
						case GrafcetUserControl.Steps.Initial:
							flags = "initial";
							break;
						case GrafcetUserControl.Steps.Macro:
							flags = "macro";
							break;
						case GrafcetUserControl.Steps.Mentry:
							flags = "mentry";
							break;
						case GrafcetUserControl.Steps.Mexit:
							flags = "mexit";
							break;
					}
					
					comp._f2633_._f2a24_("name", stepPage.Stepname.Trim());
					comp._f2633_._f2a24_("enclosedSubs", stepPage.PartGrafcet.Trim());
					// The leading space is removed by Trim below. Example: Simple with
					// ActivationLink stores "alink".
					if (stepPage.ActivationLink)
						flags += " alink";
					comp._f2633_._f2a24_("flags", flags.Trim());
					
					// Layers whose name contains "initial" in any case are left as they are. Other
					// layers show if their name contains "Static" or if the lowercased name occurs
					// in flags. Example: with flags "initial enclosing", a layer "Enclosing" shows
					// and "Macro" hides.
					foreach (FTComponent.ComponentGraphics._c12c_ l in comp.GraphProps.Layers) 
					{
						if (l.name.ToLower().Contains("initial"))
							continue;
						l.visible = l.name.Contains("Static") || flags.Contains(l.name.ToLower());
					}
				}
				else if (comp._f26ed_)
				{
					int tmp = 0;
					
					// This is the reverse of the mapping read in Step_dlg_Load, so a type
					// round-trips through its integer code.
					switch (actionPage.actionType) 
					{
						case GrafcetUserControl.Actions.assignation:
							tmp = 0;
							break;
						case GrafcetUserControl.Actions.conditionalAssignation:
							tmp = 1;
							break;
						case GrafcetUserControl.Actions.onActivation:
							tmp = 2;
							break;
						case GrafcetUserControl.Actions.onDeactivation:
							tmp = 3;
							break;
						case GrafcetUserControl.Actions.atClearing:
							tmp = 4;
							break;
						case GrafcetUserControl.Actions.onEvent:
							tmp = 5;
							break;
						case GrafcetUserControl.Actions.forcingControl:
							tmp = 6;
							break;
					}
					
					comp._f2633_._f2a24_("condition", actionPage.Condition.Trim());
					comp._f2633_._f2a24_("allocation", actionPage.Action.Trim());
					comp._f2633_._f2a24_("cond-descr", actionPage.ConditionDescription.Trim());
					comp._f2633_._f2a24_("alloc-descr", actionPage.Description.Trim());
					comp._f2633_._f2a24_("var", actionPage.Variable.Trim());
					comp._f2633_._f2a24_("sub-grafcet", actionPage.Grafcet.Trim());
					comp._f2633_._f2a24_("steps", actionPage.Steps.Trim());

					comp._f2633_._f2a24_("show-cond-descr", actionPage.ShowConditionDescription);
					comp._f2633_._f2a24_("show-alloc-descr", actionPage.ShowActionDescription);                    
					comp._f2633_._f2a24_("actionType", tmp);

					// The action type's mark is drawn from actionType (FTComponent._f28f2_), so
					// these type-specific layers all stay hidden and the mark is not drawn twice.
					foreach (FTComponent.ComponentGraphics._c12c_ l in comp.GraphProps.Layers) 
					{
						if (l.name == "OnActivation")
							l.visible = false;
						if (l.name == "OnDeactivation")
							l.visible = false;
						if (l.name == "Conditional")
							l.visible = false;
						if (l.name == "OnEvent")
							l.visible = false;
						if (l.name == "ForcedControlOrder")
							l.visible = false;
					}
				}
				else if (comp._f26ee_) 
				{
					comp._f2633_._f2a24_("name", transitionPage.Transitionname.Trim());
					comp._f2633_._f2a24_("cond-descr", transitionPage.Description.Trim());					
					string target_info = transitionPage.TargetInfo.Trim();					
					comp._f2633_._f2a24_("target-info", target_info);                    
					
					// This method also runs on preview clones, so with target info the connector
					// here is hidden and unlinked on the clone as well as on the real component.
					FTConnector in1 = comp._f2afc_("GrafcetTransitionOut");
					if(in1 != null) 
					{
						in1.GraphProps.visible = String.IsNullOrEmpty(target_info);
						if (!in1.GraphProps.visible && in1.connection != null)
							in1._f2b41_();
					}

					comp._f2633_._f2a24_("condition", transitionPage.Condition.Trim());
					comp._f2633_._f2a24_("show-cond-descr", transitionPage.ShowDescription);

				}
			} 
			catch {}
		}

		/// <summary>
		/// Pages still in the tab control are disposed with the form, so only the detached ones are
		/// disposed here.
		/// </summary>
		private void GrafcetDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			foreach (TabPage tab in tabControl1.TabPages)
				if (_hidden_tabpages.Contains(tab)) 
					_hidden_tabpages.Remove(tab);

			foreach (TabPage tab in _hidden_tabpages)
				tab.Dispose();			
		}

		/// <summary>
		/// Only pages still shown are removed, and the list check keeps duplicates out.
		/// </summary>
		private void HideExtraTabPages(System.Windows.Forms.TabPage page)
		{
			if (tabControl1.TabPages.Contains(page))
			{
				tabControl1.TabPages.Remove(page);
				if (!_hidden_tabpages.Contains(page))
					_hidden_tabpages.Add(page);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// ButtonOK carries DialogResult.OK, so the form closes after ok_Click returns.
		/// ButtonCancel closes it without calling BatchSetProperties on the real component.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.stepPage = new GrafcetUserControl.StepUserControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.actionPage = new GrafcetUserControl.ActionUserControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.transitionPage = new GrafcetUserControl.TransitionUserControl();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(624, 541);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.ButtonCancel.TabIndex = 2;
			this.ButtonCancel.Text = "~ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOK.Location = new System.Drawing.Point(543, 541);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(75, 23);
			this.ButtonOK.TabIndex = 1;
			this.ButtonOK.Text = "~ButtonOK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ok_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(302, 79);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(12, 97);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(690, 435);
			this.tabControl1.TabIndex = 14;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.stepPage);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(682, 409);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Step";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// stepPage
			// 
			this.stepPage.ActivationLink = true;
			this.stepPage.ShowPreview = true;
			this.stepPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stepPage.Location = new System.Drawing.Point(3, 3);
			this.stepPage.Name = "stepPage";
			this.stepPage.PartGrafcet = "";
			this.stepPage.Size = new System.Drawing.Size(676, 403);
			this.stepPage.grafstp = GrafcetUserControl.Steps.Simple;
			this.stepPage.Stepname = "";
			this.stepPage.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.actionPage);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(682, 409);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Action";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// actionPage
			// 
			this.actionPage.actionType = GrafcetUserControl.Actions.atClearing;
			this.actionPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.actionPage.ShowPreview = true;
			this.actionPage.Description = "";
			this.actionPage.ConditionDescription = "";
			this.actionPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actionPage.Action = "";
			this.actionPage.Condition = "";
			this.actionPage.Grafcet = "";
			this.actionPage.Location = new System.Drawing.Point(3, 3);
			this.actionPage.Name = "actionPage";
			this.actionPage.ShowActionDescription = false;
			this.actionPage.ShowConditionDescription = false;
			this.actionPage.StepsSelected = true;
			this.actionPage.Size = new System.Drawing.Size(676, 403);
			this.actionPage.Steps = "";
			this.actionPage.TabIndex = 0;
			this.actionPage.Variable = "";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.transitionPage);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(682, 409);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Transition";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// transitionPage
			// 
			this.transitionPage.AutoSize = true;
			this.transitionPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.transitionPage.TargetInfo = "";
			this.transitionPage.Description = "";
			this.transitionPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.transitionPage.Condition = "";
			this.transitionPage.Location = new System.Drawing.Point(0, 0);
			this.transitionPage.Name = "transitionPage";
			this.transitionPage.ShowDescription = false;
			this.transitionPage.ShowTargetInfo = false;
			this.transitionPage.Size = new System.Drawing.Size(682, 409);
			this.transitionPage.TabIndex = 0;
			this.transitionPage.Transitionname = "";
			// 
			// GrafcetPropsDlg
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(711, 576);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GrafcetPropsDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "GrafcetPropsDlg";
			this.Load += new System.EventHandler(this.Step_dlg_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GrafcetDlg_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
