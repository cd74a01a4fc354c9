/*
 * Edits the display settings of one state-diagram component in circ, found by diagramId. On each
 * activation, _f72_ fills the controls from the component's GraphProps._e13b_, and PopulateTree
 * stores diagram.Clone() in StateView.Tag. Tree edits, added components, deletions and reordering
 * all change that object, and ApplyButton_Click writes the control values into it before assigning
 * it back to the component. The locked flag, set through _f953_ or directly, stops _f72_ from
 * overwriting edits while a nested dialog or a drag is in progress. Components can also arrive
 * from other views: _f306_ hands over a drag list, and the mouse handlers either pass it on or add
 * the components on release.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using BrowseObjectsCtrl;
using GalriVia;
using LineCtrls;

namespace EvviVan
{
  /// <summary>
  /// Summary description for StateDiagramView.
  /// </summary>
  public partial class _cd5_ : System.Windows.Forms.Form
  {
    /// <summary>
    /// Set by ParamNumber_KeyPress when a numeric box fails validation. SomeNumber_Changed clears
    /// it before checking and then uses it to enable or disable OK and Apply.
    /// </summary>
    private bool error;

    /// <summary>
    /// While true, _f72_ returns at once and the Activated handler skips its refresh, so edits in
    /// progress are not replaced by the component's stored values.
    /// </summary>
    private bool locked;                // changing by program or locked
    /// <summary>
    /// Used with circ._f3e2_ on every refresh, apply and help click. If the lookup returns null,
    /// the form closes.
    /// </summary>
    private long diagramId; // state diagram component id
    private bool updating;


    /// <summary>
    /// Read-only access to diagramId, the id of the component this form edits.
    /// </summary>
    public long _f5d_ { get { return diagramId; } }


    /// <summary>
    /// The circuit searched for diagramId. It is set once in the constructor and must not be null
    /// for the lookups below to work.
    /// </summary>
    private FTCircuit circ; // current circuit
    // References to possibly dependent objects
    private _c86_ mainWnd;      // main window
    /// <summary>
    /// Taken from mainWnd._f7d6_(circ) and may be null. AddStateButton_Click then works with a
    /// temporary empty project, and TargetTreeButton_Click searches only circ.
    /// </summary>
    private FTProject prj;

    /// <summary>
    /// The three drag cursors are loaded in DiagramView_Load and stay null if loading throws.
    /// </summary>
    Cursor cursorStop;
    Cursor cursorMove;
    Cursor cursorMoveAdd;

    /// <summary>
    /// Components dragged in from another view, handed over by _f306_. A non-empty list makes
    /// StateView_MouseMove try to pass it on. A hand-off, Escape or mouse release sets it to null.
    /// </summary>
    GalriVia.FTCircuit._cee_<GalriVia.FTComponent> dragComponents = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>();
    /// <summary>
    /// Offset stored by _f306_ after scaling, and passed on unchanged when the list moves to
    /// another view.
    /// </summary>
    Point dragOffset = new Point();

    /// <summary>
    /// The selection at the moment a drag entered the tree. DragOver moves the selection to the
    /// hovered node, so this is restored after a drop, or when the data is of a type the tree does
    /// not handle.
    /// </summary>
    TreeNode dragSourceNode = null;

    #region Constructor

    /*****************************************************************************
    StateDiagramView Constructor
   *****************************************************************************/
    public _cd5_(FTCircuit ref_circ, long id, _c86_ parent_wnd)
    {

      // Must run first: the following lines use _f29_ and StateThickness, which are created here.
      InitializeComponent();

      // HelpButton_Clicked cancels the event and routes it to buttonHelp_Click.
      SharedResources.ReplaceHelpButton(this, _f29_, new System.ComponentModel.CancelEventHandler(this.HelpButton_Clicked));

      StateThickness._f3a06_ = SharedResources.thickness_list();

      // Set corresponding data members
      circ = ref_circ;
      mainWnd = parent_wnd;

      // Registers the form in mainWnd._f10f1_. StateView_FormClosed removes it again, so the form
      // appears there only while it is open.
      mainWnd._f10f1_.Add(this);
      diagramId = id;
      // Needs circ and mainWnd, so it must come after both assignments.
      prj = mainWnd._f7d6_(circ);
    }

    #endregion

    /*****************************************************************************
    PopulateLayerList
   *****************************************************************************/
    void PopulateLayerList()
    {
      // If the component no longer exists, the form closes instead of showing stale data.
      FTComponent obj = circ._f3e2_(diagramId);
      if (obj == null)
      {
        Close();
        return;
      }

      comboLayer.SuspendLayout();

      comboLayer.Items.Clear();

      // Layers 1 to 255 are listed and index 0 is skipped, so combo index = layer - 1 (layer 7 is
      // item 6). ApplyButton_Click reverses this with SelectedIndex + 1. Missing entries in
      // circ.Layers are created here as a side effect.
      for (int i = 1; i < 256; i++)
      {
        if (circ.Layers[i] == null)
          circ.Layers[i] = new FTCircuit._cf0_();

        // A null description leaves only the number, for example "7 ".
        string s = circ.Layers[i].description != null ? circ.Layers[i].description : "";

        comboLayer.Items.Add(i.ToString() + " " + s);
      }

      int layer = obj.GraphProps.layer;

      // A stored layer above 255 or below 0 is shown as layer 1.
      if (layer < 0 || layer > 255)
        layer = 1;

      comboLayer.SelectedIndex = layer - 1;

      comboLayer.ResumeLayout();
    }

    /*****************************************************************************
    UpdateDialog
   *****************************************************************************/
    public void _f72_()
    {
      // Skips the refresh while a nested dialog or a drag holds the lock.
      if (locked) return;

      // Any exception leaves the controls partly filled and is ignored.
      try
      {
        // Get StateDiagram and return if not found
        FTComponent obj = circ._f3e2_(diagramId);
        if (obj == null)
        {
          Close();
          return;
        }


        // May itself close the form when the component is gone.
        PopulateLayerList();

        // The cast throws for any other property type, and the catch below then leaves the dialog
        // unfilled.
        FTCircuit._cfa_ p = (FTCircuit._cfa_)obj.GraphProps._e13b_;

        diagramColor.color = p.color;

        // The fill box is checked when FTCompare._f2fe4_(p._f20c7_) is false. ApplyButton_Click
        // stores Color.Transparent when the box is unchecked.
        checkFillArea.Checked = !FTCompare._f2fe4_(p._f20c7_);
        checkDescription.Checked = p._f20d0_;
        checkID.Checked = p._f20d1_;
        checkValue.Checked = p._f20d2_;
        checkRegionalDecimal.Checked = p._f20cf_;


        // Three radio states come from two flags: _f20ca_ selects rbAutomatic, _f175_ selects
        // rbAdjust, and neither flag selects rbFixedInterval.
        rbAutomatic.Checked = p._f20ca_;
        rbFixedInterval.Checked = !p._f20ca_ && !p._f175_;
        rbAdjust.Checked = p._f175_;

        // Values are rounded to 5 places (7 for the resolution) and formatted with the en-US
        // format _f3a_, so the separator is always '.'. For example, 2.5000001 shows as "2.5".
        mScroll.Text = String.Format(_f3a_,"{0:G}", Math.Round(p._f20c8_, 5));
        mStart.Text = String.Format(_f3a_, "{0:G}", Math.Round(p.start, 5));
        mEnd.Text = String.Format(_f3a_, "{0:G}", Math.Round(p.end, 5));

        mResolution.Text = String.Format(_f3a_, "{0:G}", Math.Round(p._f20cd_, 7));

        textLogFile.Text = p._f20cb_;

        // PopulateTree puts the result of p.Clone() into StateView.Tag. Tree edits work on that
        // object until Apply.
        p = PopulateTree(p);

        // Called directly so the enabled state of the interval boxes matches the radio buttons
        // even when no CheckedChanged event fired.
        RadioButtons_CheckedChanged(null, new EventArgs());
      }
      catch
      {
      }
    }


    /// <summary>
    /// Puts diagram.Clone() into StateView.Tag and rebuilds the tree from it. Each component entry
    /// with _f5a_ &gt; 0 and a non-null _f20c6_ becomes a top node, and each parameter with a
    /// non-empty _fe8d_ becomes a child node. Returns the clone, or null if anything throws
    /// (including a null argument).
    /// </summary>
    FTCircuit._cfa_ PopulateTree(FTCircuit._cfa_ diagram)
    {
      try
      {
        StateView.Tag = diagram = diagram.Clone();

        if ((diagram != null) && (diagram.components != null) && (diagram.components.Count > 0))
        {
          List<TreeNode> tns = new List<TreeNode>();

          foreach (FTCircuit._cfa_._cfb_ co in diagram.components)
            if ((co._f5a_ > 0) && (co._f20c6_ != null))
            {
              // The node text is the designation plus the translated description in parentheses,
              // for example "K1 (Relay)".
              string txt = co.designation;
              if (!string.IsNullOrEmpty(co.description))
                txt += " (" + SharedResources.TransProg(co.description) + ")";

              TreeNode ctn = new TreeNode(txt);
              ctn.Tag = co;

              // A component node is checked when at least one of its parameters is active.
              bool checked_ = false;

              foreach (FTCircuit._cfa_._cfb_._cfc_ p in co._f20c6_)
                if ((p != null) && (!string.IsNullOrEmpty(p._fe8d_)))
                {
                  // The text is _f1e00_, or the translated display_name followed by _f1e00_ in
                  // parentheses.
                  string s2 = p._f1e00_;

                  if (!string.IsNullOrEmpty(p.display_name))
                    s2 = SharedResources.TransProg(p.display_name, true) + " (" + s2 + ")";

                  TreeNode ptn = new TreeNode(s2);
                  ptn.Checked = p.active;
                  ptn.Tag = p;

                  if (p.active)
                    checked_ = true;

                  ctn.Nodes.Add(ptn);
                }

              ctn.Checked = checked_;

              // A component with no listed parameters gets no node, but it stays in
              // diagram.components.
              if (ctn.Nodes.Count > 0)
                tns.Add(ctn);
            }

          // The node to reselect is taken from _f20d6_ when that is non-negative. Otherwise it is
          // read from the current selection, with the parameter id added when a parameter node is
          // selected.
          long sel_comp_id = diagram._f20d6_;
          string sel_param_id = null;

          if ((StateView.SelectedNode != null) && (diagram._f20d6_ < 0))
          {
            try
            {
              if (StateView.SelectedNode.Tag is FTCircuit._cfa_._cfb_)
                sel_comp_id = ((FTCircuit._cfa_._cfb_)StateView.SelectedNode.Tag)._f5a_;

              if (StateView.SelectedNode.Tag is FTCircuit._cfa_._cfb_._cfc_)
              {
                if (StateView.SelectedNode.Parent.Tag is FTCircuit._cfa_._cfb_)
                  sel_comp_id = ((FTCircuit._cfa_._cfb_)StateView.SelectedNode.Parent.Tag)._f5a_;

                FTCircuit._cfa_._cfb_._cfc_ p = (FTCircuit._cfa_._cfb_._cfc_)StateView.SelectedNode.Tag;

                sel_param_id = p._fe8d_;
              }
            }
            catch
            {
            }
          }

          StateView.SuspendLayout();

          StateView.Nodes.Clear();
          StateView.Nodes.AddRange(tns.ToArray());

          // Only top-level nodes are visited; their Parent is null, so the match here comes from
          // the component node whose _f5a_ equals sel_comp_id.
          foreach (TreeNode tn in StateView.Nodes)
          {
            try
            {
              if ((tn.Tag is FTCircuit._cfa_._cfb_) && (((FTCircuit._cfa_._cfb_)tn.Tag)._f5a_ == sel_comp_id))
                StateView.SelectedNode = tn;

              if ((tn.Parent != null) && (tn.Parent.Tag is FTCircuit._cfa_._cfb_) && (((FTCircuit._cfa_._cfb_)tn.Parent.Tag)._f5a_ == sel_comp_id))
                if ((tn.Tag is FTCircuit._cfa_._cfb_._cfc_) && (((FTCircuit._cfa_._cfb_._cfc_)tn.Tag)._fe8d_ == sel_param_id))
                  StateView.SelectedNode = tn;
            }
            catch
            {
            }

            // Checked components are expanded so their active parameters are visible.
            if (tn.Checked)
              tn.Expand();
          }

          // With no match, the last component node is selected.
          if ((StateView.SelectedNode == null) && (StateView.Nodes.Count > 0))
            StateView.SelectedNode = StateView.Nodes[StateView.Nodes.Count - 1];

          // Scrolls the selected node to the top of the view.
          if (StateView.SelectedNode != null)
            StateView.TopNode = StateView.SelectedNode;

          StateView.ResumeLayout();
        }
        else
          StateView.Nodes.Clear();

        return diagram;
      }
      catch
      {

      }

      return null;
    }

    /*****************************************************************************
    StateDiagramView_Activated
   *****************************************************************************/
    private void DiagramView_Activated(object sender, System.EventArgs e)
    {
      // OK and Apply are disabled, and the refresh is skipped, when circ and prj are both null or
      // when either one has a nonzero _f203a_.
      if ((circ == null) && (prj == null) || ((circ != null) && (circ._f203a_ != 0)) || ((prj != null) && (prj._f203a_ != 0)))
      {
        this.ButtonApply.Enabled = this.ButtonOK.Enabled = false;
        return;
      }
      else
        this.ButtonApply.Enabled = this.ButtonOK.Enabled = true;


      try
      {
        // Get StateDiagram and return if not found
        FTComponent obj = circ._f3e2_(diagramId);
        if (obj == null)
        {
          Close();
          return;
        }

        // Control texts are translated on every activation. The Add text has trailing dots trimmed
        // and then gets "...", so "Add." becomes "Add...".
        SharedResources.TranslateControls(this);

        AddStateButton.Text = SharedResources.TransProg("~ButtonAdd").TrimEnd('.') + "...";



        // The control refresh is skipped while locked. The circuit and view updates below still
        // run.
        if (!locked)
          _f72_();

        // Invalidate circuitry file and update graph
        circ._f3fb_();
        obj.SelectObject();
        mainWnd.InvalidateAllViews(circ, true);
      }
      catch
      {
      }
    }


    /*****************************************************************************
    CancelButton_Click
   *****************************************************************************/
    private void CancelButton_Click(object sender, System.EventArgs e)
    {
      // The main window is activated before closing, so focus returns to it.
      mainWnd.Activate();
      this.Close();
    }

    /*****************************************************************************
    StateDiagramView_Closed
   *****************************************************************************/
    private void StateView_FormClosed(object sender, FormClosedEventArgs e) => mainWnd._f10f1_.Remove(this);


    /*****************************************************************************
    buttonAddStateControl_Click
   *****************************************************************************/
    private void buttonAddStateControl_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Handles buttonBrowse. It opens a _c163_ file dialog for the log file, filtered to txt,
        // csv and log files, starting in the folder returned by mainWnd._f130f_(".txt").
        _c1eb_ ipf_ = new _c1eb_(mainWnd._f809_);

        _c163_ form = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(ipf_._f2cd8_), true, groupLogFile.Text);

        form._f3124_ = GalriVia.Controls._f3130_.Bottom;
        form._f3134_.AddExtension = true;
        form._f3134_.DefaultExt = "txt";
        form._f3134_.InitialDirectory = mainWnd._f130f_(".txt");
        form._f3134_.Filter =
          SharedResources.TransProg("~FileTypeTextFiles") + " (*.txt;*.csv;*.log)|*.txt;*.csv;*.log|" +
          SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
        form._f3134_.FileName = textLogFile.Text;

        // The lock stops the Activated handler from reloading the controls while the modal dialog
        // is open and closing.
        _f953_(true);

        DialogResult result = form.ShowDialog(this);

        // The file name is read before Dispose. textLogFile changes only on OK, which then
        // triggers SomeFiles_TextChanged.
        string filename = form._f3134_.FileName;

        form.Dispose();

        BringToFront();

        _f953_(false);

        if (result == DialogResult.OK)
          textLogFile.Text = filename;


      }
      catch
      {

      }
    }



    /*****************************************************************************
    StateView_AfterSelect
   *****************************************************************************/
    private void StateView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      try
      {
        // Only parameter nodes carry a color, thickness and style. Loading them may raise the
        // controls' ValueChanged handlers, which write the same values back to this node's
        // parameter.
        if ((e.Node != null) && (e.Node.Tag is FTCircuit._cfa_._cfb_._cfc_))
        {
          FTCircuit._cfa_._cfb_._cfc_ co = (FTCircuit._cfa_._cfb_._cfc_)e.Node.Tag;

          StateColor.color = co.color;
          StateColor.Enabled = true;
          StateThickness.thickness = co.thickness;
          StateThickness.Enabled = true;
          StyleControl.style = co.style;
          StyleControl.Enabled = true;
        }
        else
        {
          StateColor.Enabled = false;
          StateThickness.Enabled = false;
          StyleControl.Enabled = false;
        }
      }
      catch
      {
      }
      // Evaluated outside the try so it runs even when loading fails. Delete is enabled only for
      // component nodes.
      DeleteStateButton.Enabled = (StateView.SelectedNode != null) && (StateView.SelectedNode.Tag is FTCircuit._cfa_._cfb_);
    }

    /*****************************************************************************
    StateColor_ValueChanged
    *****************************************************************************/
    private void StateColor_ValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        TreeNode tn = StateView.SelectedNode;
        if ((tn != null) && (tn.Tag is FTCircuit._cfa_._cfb_._cfc_))
        {
          FTCircuit._cfa_._cfb_._cfc_ co = (FTCircuit._cfa_._cfb_._cfc_)tn.Tag;

          // Changes the parameter object inside the StateView.Tag clone. The component is not
          // changed until Apply.
          co.color = StateColor.color;

          StateView.Focus();
          // Refocusing the tree and invalidating it makes StateView_DrawNode redraw the sample
          // line with the new color.
          StateView.Invalidate();
        }
      }
      catch
      {
      }
    }

    /*****************************************************************************
     StateThickness_ValueChanged
    *****************************************************************************/
    private void StateThickness_ValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        TreeNode tn = StateView.SelectedNode;
        if ((tn != null) && (tn.Tag is FTCircuit._cfa_._cfb_._cfc_))
        {
          FTCircuit._cfa_._cfb_._cfc_ co = (FTCircuit._cfa_._cfb_._cfc_)tn.Tag;

          // Same pattern as the color handler, for the line thickness.
          co.thickness = StateThickness.thickness;

          StateView.Focus();
          StateView.Invalidate();
        }
      }
      catch
      {
      }
    }

    /*****************************************************************************
    StyleControl_ValueChanged
   *****************************************************************************/
    private void StyleControl_ValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        TreeNode tn = StateView.SelectedNode;
        if ((tn != null) && (tn.Tag is FTCircuit._cfa_._cfb_._cfc_))
        {
          FTCircuit._cfa_._cfb_._cfc_ co = (FTCircuit._cfa_._cfb_._cfc_)tn.Tag;

          // Same pattern as the color handler, for the line style.
          co.style = StyleControl.style;


          StateView.Focus();
          StateView.Invalidate();
        }
      }
      catch
      {
      }



    }



    /*****************************************************************************
    Lock / Unlock
   *****************************************************************************/
    public void _f953_(bool do_lock)
    {
      // Also handed to StateColor._f39ed_ in DiagramView_Load, so that control can set and clear
      // the same lock.
      locked = do_lock;
    }


    #region COPY / PASTE / DRAG / DROP

    private void SetCursor(Cursor cur)
    {
      // Assigns only on a change, because StateView_MouseMove calls this on every mouse move.
      if (this.Cursor != cur)
        this.Cursor = cur;
    }

    /// <summary>
    /// DiagramView_Load
    /// </summary>
    private void DiagramView_Load(object sender, System.EventArgs e)
    {
      StateColor._f39ed_ = _f953_;
      // The line controls stay disabled until StateView_AfterSelect finds a parameter node.
      StateColor.Enabled = false;
      StateThickness.Enabled = false;
      StyleControl.Enabled = false;

      try
      {
        // The cursors come from embedded resources resolved relative to the form's type. A failure
        // leaves them null.
        cursorStop = new Cursor(GetType(), "Cursors.CursorStop.cur");
        cursorMove = new Cursor(GetType(), "Cursors.CursorMove.cur");
        cursorMoveAdd = new Cursor(GetType(), "Cursors.CursorMoveAdd.cur");
      }
      catch
      {
      }

    }

    /// <summary>
    /// StateView_AfterCheck
    /// </summary>
    private void StateView_AfterCheck(object sender, TreeViewEventArgs e)
    {
      try
      {
        TreeNode tn = e.Node;


        // Checking a parameter node sets its active flag in the clone.
        if ((tn != null) && (tn.Tag is FTCircuit._cfa_._cfb_._cfc_))
        {
          FTCircuit._cfa_._cfb_._cfc_ co = (FTCircuit._cfa_._cfb_._cfc_)tn.Tag;
          co.active = tn.Checked;
        }
        else if ((tn != null) && (tn.Tag is FTCircuit._cfa_._cfb_))
        {
          FTCircuit._cfa_._cfb_ co = (FTCircuit._cfa_._cfb_)tn.Tag;

          // Checking a component node copies its state to every child. Each child change raises
          // AfterCheck again, which updates that parameter's active flag.
          foreach (TreeNode tn2 in tn.Nodes)
            tn2.Checked = tn.Checked;
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// OKButton_Click
    /// </summary>
    private void OKButton_Click(object sender, System.EventArgs e)
    {
      // Applies first, so OK stores the same values as Apply before the form closes.
      ApplyButton_Click(sender, e);
      mainWnd.Activate();
      this.Close();
    }

    /// <summary>
    /// ParamNumber_KeyPress
    /// </summary>
    private void ParamNumber_KeyPress(object sender)
    {
      // Validates one numeric box, and only if it has focus. SomeNumber_Changed calls this for all
      // four boxes, so in practice only the box being edited is checked.
      TextBox tb = (TextBox)sender;

      if (!tb.Focused)
        return;

      try
      {
        // Empty text counts as 0. Commas become '.' before parsing with the en-US format, so "1,5"
        // reads as 1.5 and "1,000" reads as 1.
        double t = tb.Text.Length < 1 ? 0 : double.Parse(tb.Text.Replace(',', '.'), _f3a_);


        if (tb == mScroll)
        {
          // Allowed scroll interval: 1e-4 to 10000.
          if ((t < 1e-4) || (t > 10000))
          {
            tb.ForeColor = Color.Red;
            this.error = true;
            return;
          }
        }
        else if ((tb == mStart) || (tb == mEnd))
        {
          // Start and end are checked together, each within 0 to 10000 and with start < end. For
          // example, start 10 and end 10 turn both boxes red.
          double s = mStart.Text.Length < 1 ? 0 : double.Parse(mStart.Text.Replace(',', '.'), _f3a_);
          double e = mEnd.Text.Length < 1 ? 0 : double.Parse(mEnd.Text.Replace(',', '.'), _f3a_);

          if ((s < 0) || (s > 10000))
          {
            mStart.ForeColor = Color.Red;
            this.error = true;
          }

          if ((e < 0) || (e > 10000))
          {
            mEnd.ForeColor = Color.Red;
            this.error = true;
          }

          if (s >= e)
          {
            mStart.ForeColor = mEnd.ForeColor = Color.Red;
            this.error = true;
          }

          // Once both are valid, both boxes are reset together, so a red mark left on the other
          // box is cleared too.
          if (this.error)
            return;
          else
            mStart.ForeColor = mEnd.ForeColor = DefaultForeColor;
        }
        else if (tb == mResolution)
          if ((t < 1e-5) || (t > (1)))
        {
          tb.ForeColor = Color.Red;
          this.error = true;
          return;
        }

        tb.ForeColor = SystemColors.ControlText;
      }
      catch
      {
        // Text that cannot be parsed also counts as an error.
        tb.ForeColor = Color.Red;
        this.error = true;
      }


    }

    /// <summary>
    /// ApplyButton_Click
    /// </summary>
    private void ApplyButton_Click(object sender, System.EventArgs e)
    {
      // Closes instead of applying when the component is gone.
      FTComponent obj = circ._f3e2_(diagramId);
      if (obj == null)
      {
        Close();
        return;
      }

      FTCircuit._cfa_ d;

      // The edit runs between circ._f216f_ here and circ._f2171_ at the end, which runs whether
      // the apply succeeded or failed.
      circ._f216f_();
      circ.SetChangedFlag();
      circ._f21d5_();
      obj.changed = true;

      try
      {
        {
          // update parameter references

          FTCircuit._cfa_ t = (FTCircuit._cfa_)StateView.Tag;

          // Each listed component that still exists in circ has its active parameters with a
          // non-empty _fe8d_ relinked through xobj._f2633_._f9bb_. Components not found keep their
          // old param, and a failure on one component does not stop the others.
          if (t.components != null)
            foreach (FTCircuit._cfa_._cfb_ co in t.components)
            {
              try
              {
                FTComponent xobj = circ._f3e2_(co._f5a_);
                if (xobj != null)
                  foreach (FTCircuit._cfa_._cfb_._cfc_ p in co._f20c6_)
                    if ((p != null) && p.active && (!string.IsNullOrEmpty(p._fe8d_)))
                    {
                      GalriVia._c166_._c167_._c194_ parameterProp = xobj._f2633_._f9bb_(p._fe8d_);

                      if (parameterProp != null)
                        p.param = parameterProp;
                    }
              }
              catch
              {
              }
            }
        }

        // The same clone the tree has been editing.
        d = (FTCircuit._cfa_)StateView.Tag;

        d._f20d0_ = checkDescription.Checked;
        d._f20d1_ = checkID.Checked;
        d._f20d2_ = checkValue.Checked;
        d._f20cf_ = checkRegionalDecimal.Checked;
        d._f20ca_ = rbAutomatic.Checked;
        d._f175_ = rbAdjust.Checked;

        // Parsed like ParamNumber_KeyPress. Text that cannot be parsed throws and ends in the
        // catch, so _e13b_ is not reassigned.
        d._f20c8_ = double.Parse(mScroll.Text.Replace(',', '.'), _f3a_);
        d.start = double.Parse(mStart.Text.Replace(',', '.'), _f3a_);
        d.end = double.Parse(mEnd.Text.Replace(',', '.'), _f3a_);

        d._f20cd_ = double.Parse(mResolution.Text.Replace(',', '.'), _f3a_);

        d.color = diagramColor.color;


        // The fill color is the diagram color when the box is checked and Color.Transparent
        // otherwise. _f72_ reads this back through FTCompare._f2fe4_.
        if (checkFillArea.Checked)
          d._f20c7_ = diagramColor.color;
        else
          d._f20c7_ = Color.Transparent;

        // The same fill value is also stored in the first entry of layer 0 of GraphProps.
        obj.GraphProps.Layers[0]._f28a7_[0]._f20c7_ = d._f20c7_;

        d._f20cb_ = textLogFile.Text;


        obj.GraphProps._e13b_ = d;

        // Reverses PopulateLayerList: combo index 0 is layer 1.
        obj.GraphProps.layer = comboLayer.SelectedIndex + 1;

        obj._f20a1_();

        circ._f220a_("~ActionEditComponentProperties", true);
        d._f20d8_(-1, true);
        obj.GraphProps._e13b_._f20d5_ = 0;
      }
      catch
      {
        // Any failure after the start calls circ._f220d_ instead of completing the steps above.
        circ._f220d_();
      }

      circ._f2171_();
      circ.SetChangedFlag();
    }


    /// <summary>
    /// AddStateButton_Click
    /// </summary>
    private void AddStateButton_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Locked so the Activated handler does not reload the controls while the browser dialog is
        // shown.
        locked = true;

        FTProject temp_prj = null;

        // A new empty FTProject is used when there is no project, so the browser always receives
        // one.
        if (prj != null)
          temp_prj = prj;
        else
          temp_prj = new FTProject("");

        // ids collects the components that have at least one parameter with _f2d85_ >= 0. It
        // searches every circuit in the project when _f32a9_ is set, otherwise only circ. The
        // break adds each component at most once.
        List<long> ids = new List<long>();

        if (temp_prj._f32a9_ != null)
        {
          foreach (FTCircuit circ in temp_prj._f32a9_)
          {
            foreach (FTComponent comp in circ.Components)
              if ((comp._f2633_ != null) && (comp._f2633_.Parameter != null))
              {
                foreach (GalriVia._c166_._c167_._c194_ paraminfo in comp._f2633_.Parameter.Values)
                  if (paraminfo._f2d85_ >= 0)
                  {
                    ids.Add(comp.ID);
                    break;
                  }
              }
          }
        }
        else
        {
          foreach (FTComponent comp in circ.Components)
            if ((comp._f2633_ != null) && (comp._f2633_.Parameter != null))
            {
              foreach (GalriVia._c166_._c167_._c194_ paraminfo in comp._f2633_.Parameter.Values)
                if (paraminfo._f2d85_ >= 0)
                {
                  ids.Add(comp.ID);
                  break;
                }
            }
        }

        // pids lists the component ids already in the tree, without duplicates, and is passed to
        // the browser with ids.
        List<long> pids = new List<long>();

        foreach (TreeNode tn in StateView.Nodes)
          if (tn.Tag is FTCircuit._cfa_._cfb_)
          {
            FTCircuit._cfa_._cfb_ p2 = (FTCircuit._cfa_._cfb_)tn.Tag;

            if (!pids.Contains(p2._f5a_))
              pids.Add(p2._f5a_);
          }

        try
        {
          BrowseAttribs browser = new BrowseAttribs(temp_prj, circ, mainWnd._f11e2_._f1112_, true, false, false, false, false, null, -1, ids.ToArray(), pids.ToArray());

          if ((browser.ShowDialog(this) == DialogResult.OK) && (browser._f6d_ != null))
          {
            // Removes everything up to and including the first '.' when that dot is not at
            // position 0, then removes a leading '.'. For example, "a.b.c" becomes "b.c" and ".x"
            // becomes "x".
            int k = browser._f6d_.IndexOf('.');

            if (k > 0)
              browser._f6d_ = browser._f6d_.Remove(0, k + 1);

            if (browser._f6d_.StartsWith("."))
              browser._f6d_ = browser._f6d_.Substring(1);

            // The chosen component is looked up in circ first, then across the whole project.
            GalriVia.FTComponent comp = circ._f3e2_(browser._f91d_);

            if (comp == null)
            {
              FTCircuit p;
              comp = temp_prj._f3e2_(browser._f91d_, out p);
            }

            if (comp != null)
            {
              // Adds the component to the tree's clone and rebuilds the tree. The diagram
              // component is changed only on Apply.
              FTCircuit._cfa_ sd = (FTCircuit._cfa_)StateView.Tag;
              sd._f20d7_(comp, true);
              PopulateTree(sd);
            }
          }
        }
        catch
        {
        }


        locked = false;
      }
      catch
      {
      }
    }


    /// <summary>
    /// SomeNumber_Changed
    /// </summary>
    private void SomeNumber_Changed(object sender, System.EventArgs e)
    {
      // Shared TextChanged handler of the four numeric boxes. The error flag is cleared, the boxes
      // are rechecked, and OK and Apply are enabled only when no check failed.
      error = false;

      ParamNumber_KeyPress(mScroll);
      ParamNumber_KeyPress(mStart);
      ParamNumber_KeyPress(mEnd);
      ParamNumber_KeyPress(mResolution);

      ButtonOK.Enabled = ButtonApply.Enabled = !error;
    }




    /// <summary>
    /// RadioButtons_CheckedChanged
    /// </summary>
    private void RadioButtons_CheckedChanged(object sender, System.EventArgs e)
    {
      // Automatic enables only the scroll box, fixed interval enables only start and end, and
      // adjust disables all three.
      mScroll.Enabled = rbAutomatic.Checked;

      mStart.Enabled = rbFixedInterval.Checked;
      mEnd.Enabled = rbFixedInterval.Checked;
    }
    #endregion

    /// <summary>
    /// SomeFiles_TextChanged
    /// </summary>
    private void SomeFiles_TextChanged(object sender, System.EventArgs e)
    {
      error = false;

      string s = textLogFile.Text;

      try
      {
        // The path is shown in red when its folder does not exist, when it names an existing
        // folder, or when it has no file name ("C:\logs\" is an example). Paths that make the Path
        // calls throw, including an empty box, are also red. Only the color changes; the buttons
        // are not affected.
        string dp = System.IO.Path.GetDirectoryName(s);

        string fn = System.IO.Path.GetFileName(s);

        if (
          (!System.IO.Directory.Exists(dp)) ||
          (System.IO.Directory.Exists(s)) ||
          (string.IsNullOrEmpty(fn))
          )
        {
          textLogFile.ForeColor = Color.Red;
        }
        else
          textLogFile.ForeColor = SystemColors.ControlText;
      }
      catch
      {
        textLogFile.ForeColor = Color.Red;
      }

    }



    private void DiagramView_DragDrop(object sender, DragEventArgs e)
    {

    }

    private void DiagramView_DragEnter(object sender, DragEventArgs e)
    {

    }

    private void DiagramView_DragOver(object sender, DragEventArgs e)
    {
    }

    private void StateView_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        // Handles mouse moves on the form while a list handed over by _f306_ is held. The view
        // under the pointer is looked up in screen coordinates.
        if (dragComponents != null)
          if (dragComponents.Count > 0)
          {
            _c17_ canvas = mainWnd._f1203_(PointToScreen(e.Location));

            _c20_ diagr_view = mainWnd._f120c_(PointToScreen(e.Location));

            _cd5_ state_view = mainWnd._f120e_(PointToScreen(e.Location));


            // Priority is a canvas, then a diagram view, then another state-diagram form (never
            // this one). Only a view that does not already hold capture takes the list.
            if ((canvas != null) && !canvas._f305_())
            {
              // Capture is released here before the target takes it, so the following mouse events
              // go to the target.
              SetCapture(false);
              canvas._f306_(dragComponents, dragOffset, dragComponents._f1ddc_, false, false);
              canvas.SetCapture(true);

              // Cleared so the next move does not hand the same list over again.
              dragComponents = null;
            }
            else if ((diagr_view != null) && !diagr_view._f305_())
            {


              SetCapture(false);
              diagr_view._f306_(dragComponents, dragOffset, dragComponents._f1ddc_);
              diagr_view.SetCapture(true);

              dragComponents = null;
            }
            else if ((state_view != null) && (state_view != this) && !state_view._f305_())
            {


              SetCapture(false);
              state_view._f306_(dragComponents, dragOffset, dragComponents._f1ddc_);
              state_view.SetCapture(true);

              dragComponents = null;
            }
            else
              SetCursor(cursorMoveAdd);
            return;
          }
      }
      catch
      {
      }

      // Reached when nothing is being dragged or when an exception occurred.
      SetCursor(Cursors.Default);
    }

    private void StateView_MouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        // On release, components with parameters are cloned from the circuit of mainWnd._f10ec_,
        // keyed by ID. A duplicate ID makes Dictionary.Add throw, and the catch then skips the
        // whole add.
        System.Collections.Generic.Dictionary<long, FTComponent> dict = new System.Collections.Generic.Dictionary<long, FTComponent>();
        {
          // copy
          if (mainWnd._f10ec_ != null)
          {
            FTCircuit circ = (FTCircuit)mainWnd._f10ec_._f288_;
            circ._f216f_();
            FTCircuit._cee_<FTComponent> comps = circ._f24ca_();
            foreach (FTComponent comp in comps)
              if ((comp._f2633_ != null) && (comp._f2633_.Parameter != null))
                dict.Add(comp.ID, comp.Clone(false, false, true));
            circ._f2171_();
            circ._f220d_();
            mainWnd._f10ec_._f545_();
          }
        }


        // bring dialog to front
        _f953_(true);

        // The lock stops the Activated handler raised by BringToFront from reloading the controls.
        BringToFront();
        _f953_(false);

        SetCursor(Cursors.Default);


        if (dict.Count > 0)
        {
          FTCircuit._cfa_ sd = (FTCircuit._cfa_)StateView.Tag;


          foreach (long id in dict.Keys)
          {
            bool exist = false;

            // Components that already have a top-level node are skipped, so a component appears at
            // most once in the tree.
            foreach (TreeNode tn in StateView.Nodes)
              if ((tn.Tag is FTCircuit._cfa_._cfb_) && (((FTCircuit._cfa_._cfb_)tn.Tag)._f5a_ == id))
              {
                exist = true;
                break;
              }

            FTComponent comp = dict[id];

            if ((!exist) && (comp._f2633_.Parameter != null))
            {
              // When the tree has no diagram object yet, a new _cfa_ is created to receive the
              // components.
              if (sd == null)
                sd = new FTCircuit._cfa_();

              sd._f20d7_(comp, true);
            }
          }

          PopulateTree(sd);
        }
      }
      catch
      {
      }

      // Drag state is cleared on every release, whether or not anything was added.
      dragComponents = null;
      SetCursor(Cursors.Default);
    }


    /// <summary>
    /// Other views check this before a hand-off: a form that holds mouse capture does not receive a
    /// drag list.
    /// </summary>
    public bool _f305_()
    {
      return Capture;
    }
    public void SetCapture(bool capture)
    {
      Capture = capture;
    }

    public void _f306_(GalriVia.FTCircuit._cee_<GalriVia.FTComponent> list, System.Drawing.Point offset, double old_basic_unit)
    {
      // The offset is scaled by the list's _f1ddc_ and truncated to int. For example, (10, 4) with
      // a factor of 2.5 becomes (25, 10).
      dragOffset = new Point((int)(offset.X * list._f1ddc_), (int)(offset.Y * list._f1ddc_));

      dragComponents = list;
    }

    private void StateDiagramView_KeyPress(object sender, KeyPressEventArgs e)
    {
      try
      {
        // Escape (char 27) cancels a drag: it calls mainWnd._f123e_, drops the list and restores
        // the cursor.
        if (e.KeyChar == 27)
        {
          mainWnd._f123e_();
          dragComponents = null;

          SetCursor(Cursors.Default);
        }
      }
      catch
      {
      }
    }

    private void DeleteStateButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (StateView.SelectedNode != null)
        {
          FTCircuit._cfa_ d = (FTCircuit._cfa_)StateView.Tag;

          // Removes the entry whose _f5a_ matches the selected component node. A selected
          // parameter node removes nothing.
          foreach (FTCircuit._cfa_._cfb_ co in d.components)
            if ((StateView.SelectedNode.Tag is FTCircuit._cfa_._cfb_) && (co._f5a_ == ((FTCircuit._cfa_._cfb_)StateView.SelectedNode.Tag)._f5a_))
            {
              d.components.Remove(co);

              PopulateTree(d);

              // Returns right after Remove, because continuing the foreach over the changed list
              // would throw.
              return;
            }
        }
      }
      catch
      {
      }

    }

    private void StateView_DragDrop(object sender, DragEventArgs e)
    {
      try
      {
        System.Drawing.Point pt = StateView.PointToClient(new System.Drawing.Point(e.X, e.Y));
        TreeNode it = StateView.GetNodeAt(pt);

        if (it != null)
        {
          if (e.Data.GetDataPresent(typeof(FTCircuit._cfa_._cfb_)))
          {
            if (it.Tag is FTCircuit._cfa_._cfb_)
            {
              FTCircuit._cfa_._cfb_ co = (FTCircuit._cfa_._cfb_)e.Data.GetData(typeof(FTCircuit._cfa_._cfb_));
              FTCircuit._cfa_._cfb_ co2 = (FTCircuit._cfa_._cfb_)it.Tag;

              if (co != co2)
              {
                FTCircuit._cfa_ d = (FTCircuit._cfa_)StateView.Tag;

                // The dragged component is removed and then inserted at the target's index, so it
                // always lands before the target. For example, dropping C on A in [A,B,C] gives
                // [C,A,B], and dropping A on C gives [B,A,C].
                d.components.Remove(co);

                for (int i = 0; i < d.components.Count; i++)
                {
                  FTCircuit._cfa_._cfb_ coX = d.components[i];

                  if (coX == co2)
                  {
                    d.components.Insert(i, co);
                    break;
                  }
                }

                // Restores the dragged node as the selection, so PopulateTree reselects it (when
                // _f20d6_ is negative).
                StateView.SelectedNode = dragSourceNode;

                PopulateTree(d);
              }
            }
          }
          else if (e.Data.GetDataPresent(typeof(FTCircuit._cfa_._cfb_._cfc_)))
          {
            if ((it.Tag is FTCircuit._cfa_._cfb_._cfc_) && (it.Parent.Tag is FTCircuit._cfa_._cfb_))
            {
              FTCircuit._cfa_._cfb_ co = (FTCircuit._cfa_._cfb_)it.Parent.Tag;

              FTCircuit._cfa_._cfb_._cfc_ p = (FTCircuit._cfa_._cfb_._cfc_)e.Data.GetData(typeof(FTCircuit._cfa_._cfb_._cfc_));
              FTCircuit._cfa_._cfb_._cfc_ p2 = (FTCircuit._cfa_._cfb_._cfc_)it.Tag;

              // Rebuilds the parameter array of the target's component with p placed before p2 and
              // removed from its old place. For example, dropping z on x in [x,y,z] gives [z,x,y].
              List<FTCircuit._cfa_._cfb_._cfc_> l = new List<FTCircuit._cfa_._cfb_._cfc_>(co._f20c6_.Length);

              foreach (FTCircuit._cfa_._cfb_._cfc_ X in co._f20c6_)
              {
                if (X == p2)
                  l.Add(p);

                if (X != p)
                  l.Add(X);
              }

              co._f20c6_ = l.ToArray();

              StateView.SelectedNode = dragSourceNode;

              FTCircuit._cfa_ d = (FTCircuit._cfa_)StateView.Tag;

              PopulateTree(d);
            }
          }
        }
      }
      catch
      {
        // After a failed drop, the remembered source node is dropped.
        dragSourceNode = null;
      }

    }

    private void StateView_DragEnter(object sender, DragEventArgs e)
    {
      // Remembers the selection, because DragOver moves the selection to the hovered node.
      dragSourceNode = StateView.SelectedNode;
    }

    private void StateView_DragOver(object sender, DragEventArgs e)
    {
      try
      {
        System.Drawing.Point pt = StateView.PointToClient(new System.Drawing.Point(e.X, e.Y));
        TreeNode it = StateView.GetNodeAt(pt);

        if (it == null)
          return;

        // A component may be dropped only onto a component node.
        if (e.Data.GetDataPresent(typeof(FTCircuit._cfa_._cfb_)))
        {
          StateView.SelectedNode = it;

          if (it.Tag is FTCircuit._cfa_._cfb_)
            e.Effect = DragDropEffects.Move;
          else
            e.Effect = DragDropEffects.None;
        }
        else if (e.Data.GetDataPresent(typeof(FTCircuit._cfa_._cfb_._cfc_)))
        {
          StateView.SelectedNode = it;

          // A parameter may move only onto a parameter node whose component contains the dragged
          // parameter, which keeps reordering within one component.
          if (it.Tag is FTCircuit._cfa_._cfb_._cfc_)
          {
            FTCircuit._cfa_._cfb_._cfc_ p = (FTCircuit._cfa_._cfb_._cfc_)e.Data.GetData(typeof(FTCircuit._cfa_._cfb_._cfc_));

            if (p != null)
            {
              TreeNode t = StateView.SelectedNode.Parent;

              if (t.Tag is FTCircuit._cfa_._cfb_)
              {
                foreach (FTCircuit._cfa_._cfb_._cfc_ p2 in ((FTCircuit._cfa_._cfb_)t.Tag)._f20c6_)
                  if (p2 == p)
                  {
                    e.Effect = DragDropEffects.Move;
                    break;
                  }
              }
            }
          }
          else
            e.Effect = DragDropEffects.None;
        }
        else
        {
          // Any other data restores the original selection and refuses the drop.
          StateView.SelectedNode = dragSourceNode;
          e.Effect = DragDropEffects.None;
        }
      }
      catch
      {
      }
    }

    private void StateView_ItemDrag(object sender, ItemDragEventArgs e)
    {
      try
      {
        TreeNode t = (System.Windows.Forms.TreeNode)e.Item;

        if (t != null)
          StateView.SelectedNode = t;

        // The drag carries the node's Tag, so DragOver and DragDrop tell components from
        // parameters by type. Other nodes start a drag that allows no effect.
        if ((StateView.SelectedNode.Tag != null) && (StateView.SelectedNode.Tag is GalriVia.FTCircuit._cfa_._cfb_))
          StateView.DoDragDrop(StateView.SelectedNode.Tag, DragDropEffects.Move);
        else if ((StateView.SelectedNode.Tag != null) && (StateView.SelectedNode.Tag is GalriVia.FTCircuit._cfa_._cfb_._cfc_))
          StateView.DoDragDrop(StateView.SelectedNode.Tag, DragDropEffects.Move);
        else
          StateView.DoDragDrop(StateView, DragDropEffects.None);
      }
      catch
      {
      }
    }

    private void StateView_DrawNode(object sender, DrawTreeNodeEventArgs e)
    {
      try
      {
        if (e.Bounds.Width > 0)
          if (e.Bounds.Height > 0)
            if ((e.Node != null) && (e.Node.Tag is FTCircuit._cfa_._cfb_._cfc_))
            {
              // Draws a sample line for parameter nodes, from 64 to 8 pixels before the right edge
              // of the client area and at the node's vertical middle. For example, width 255 with
              // left 0 gives x 191 to 247.
              int left = e.Bounds.Left;
              int top = e.Bounds.Top;
              int w = e.Bounds.Width;
              int h = e.Bounds.Height;

              FTCircuit._cfa_._cfb_._cfc_ comp_param = (FTCircuit._cfa_._cfb_._cfc_)e.Node.Tag;

              Color col = comp_param.color;
              double thickness = comp_param.thickness;
              LineStyle ls = comp_param.style;

              e.Graphics.DrawLine(SharedResources._f25d7_(col, thickness, ls), StateView.ClientSize.Width - 64 + left, top + h / 2, StateView.ClientSize.Width - 8, top + h / 2);
            }
      }
      catch
      {
      }

      // Set outside the try so the default node drawing (text, check box) happens even when the
      // sample line fails.
      e.DrawDefault = true;
    }

    private void TargetTreeButton_Click(object sender, EventArgs e)
    {
      try
      {
        if (StateView.SelectedNode != null)
        {
          FTCircuit._cfa_ d = (FTCircuit._cfa_)StateView.Tag;

          foreach (FTCircuit._cfa_._cfb_ co in d.components)
          {
            // The component id comes from the selected node, or from its parent when a parameter
            // node is selected.
            long comp_id = 0;

            if (StateView.SelectedNode.Tag is FTCircuit._cfa_._cfb_)
              comp_id = ((FTCircuit._cfa_._cfb_)StateView.SelectedNode.Tag)._f5a_;
            else if ((StateView.SelectedNode.Tag is FTCircuit._cfa_._cfb_._cfc_) && (StateView.SelectedNode.Parent.Tag is FTCircuit._cfa_._cfb_))
              comp_id = ((FTCircuit._cfa_._cfb_)StateView.SelectedNode.Parent.Tag)._f5a_;

            if (co._f5a_ == comp_id)
            {
              // Applies the edits before the main window moves to the target component.
              ApplyButton_Click(sender, e);

              FTCircuit circ = this.circ;
              FTComponent comp = this.circ._f3e2_(co._f5a_);

              // When the component is not in circ, it is searched in the project, but only when
              // prj._f32a9_._f20b8_(this.circ) is true.
              if ((comp == null) && (prj != null) && (prj._f32a9_ != null) && prj._f32a9_._f20b8_(this.circ))
                comp = prj._f3e2_(co._f5a_, out circ);

              if (comp != null)
              {
                // This form goes behind so the main window can show the target.
                SendToBack();
                mainWnd._f11f9_(comp);
              }

              return;
            }
          }
        }
      }
      catch
      {
      }
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      FTComponent obj = circ._f3e2_(diagramId);
      if (obj == null)
      {
        Close();
        return;
      }

      // Opens the "dialog-state-diagram-props" help topic, but only while the component still
      // exists.
      SharedResources.OpenHelp(this, "dialog-state-diagram-props");
    }

    private void HelpButton_Clicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Cancelling stops the default help handling, so only buttonHelp_Click runs.
      e.Cancel = true;
      buttonHelp_Click(sender, new EventArgs());
    }

    /// <summary>
    /// en-US number format with user overrides disabled. Every format and parse call here uses it,
    /// so the decimal separator is always '.', whatever the machine's culture.
    /// </summary>
    public static NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;


  }
}
