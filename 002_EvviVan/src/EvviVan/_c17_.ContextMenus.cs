/*
 * Holds the context-menu logic of the _c17_ form, which works on the circuit in _f288_ and
 * delegates most actions to ParentWnd. _f56a_ looks for the component related to the current
 * selection and jumps to it, or, with only_check set, only reports whether such a jump exists.
 * Most of the small click handlers pass their arguments straight on to ParentWnd. Three handlers
 * that take CancelEventArgs prepare the line, connector and component menus before they appear:
 * they cancel the menu when _f4cb_ returns true, set check and enable states, and build the "goto
 * object" and "insert cross reference" submenus. These submenus come from grouping the components
 * of every circuit in the project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class _c17_ : Form
    {
		/// <summary>
		/// Picks one target from the selection and follows it to its related components. It tries,
		/// in order: a shared _f26e1_ group, a text reference, a matching _f2669_ key, a connector
		/// partner, a selected line's endpoint, and a single connector's partner. Every
		/// return(true) is guarded by only_check, so a check call stops at the first hit and
		/// changes nothing. A call with only_check false navigates through ParentWnd._f11f9_ and
		/// always returns false. Any exception is swallowed and also yields false.
		/// </summary>
		public bool _f56a_(bool only_check)
		{
            try
            {
                // targets stays null unless a child connector below supplies it; the null value
                // triggers the _f24d5_(3) fallback.
                FTCircuit._cee_<FTComponent> targets = null;
                FTCircuit._cee_<FTComponent> selected = _f288_._f24d2_(2);
                // Only a single selected item that has a _f2a35_ collection is searched for a
                // linked child.
                if (selected != null && selected.Count == 1 && selected[0]._f2a35_ != null)
                {
                    long linkId = 0;
                    // The first child whose connector has a positive _f82_ link id becomes the
                    // only target. A later child with the same id is skipped. A later child with a
                    // different id ends the whole method with false. For example, ids 7 and 7
                    // select the first child, while ids 7 and 9 return false.
                    foreach (FTComponent child in selected[0]._f2a35_)
                    {
                        if (child._f2a26_)
                        {
                            FTConnector childConnector = child._f2afd_();
                            if (childConnector != null && childConnector._f2b19_ != null && childConnector._f2b19_._f82_ > 0)
                            {
                                if (linkId < 1)
                                {
                                    linkId = childConnector._f2b19_._f82_;
                                    targets = new FTCircuit._cee_<FTComponent>();
                                    targets.Add(child);
                                }
                                else if (linkId != childConnector._f2b19_._f82_) return(false);
                            }
                        }
                    }
                }
                // No linked child was found, so the selection from _f24d5_(3) is used as the
                // target list instead.
                if (targets == null) targets = _f288_._f24d5_(3);
                // Exactly one target is required; zero or several targets fall through to the line
                // and connector handling further down.
                if (targets != null && targets.Count == 1)
                {
                    FTComponent target = targets[0];


                    // A non-empty _f26e1_ means the target belongs to a named group, and every
                    // other component carrying the same name is visited.
                    if (!String.IsNullOrEmpty(target._f26e1_))
                    {
                        if (only_check) return (true);
                        // _f545_ runs once before the loop and only on a real jump, never in check
                        // mode.
                        _f545_();
                        try
                        {
                            FTComponent[] allComponents = this.ParentWnd._f11f8_(this._f288_);
                            // Fewer than two components cannot include anything besides the
                            // target, so the loop is skipped.
                            if (allComponents != null && allComponents.Length > 1)
                            {
                                string groupName = target._f26e1_;
                                foreach (FTComponent other in allComponents)
                                {
                                    if (target != other)
                                    {
                                        if (other._f26e1_ == groupName)
                                        {
                                            // Highlighting depends on _f367_, but _f11f9_ is
                                            // called for every group member either way.
                                            if (_f367_(other)) other.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                                            ParentWnd._f11f9_(other);
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // sourceRef and textRef come from the target's children when it has at
                        // least two of them. Otherwise the target serves as its own text reference
                        // if it has a text box. With neither, the key and connector branches below
                        // are used.
                        FTComponent sourceRef = null;
                        FTComponent textRef = null;
                        if (target._f2a35_ != null && target._f2a35_.Count >= 2)
                        {
                            sourceRef = target._f29e5_();
                            textRef = target._f29e6_();
                        }
                        else if (target.GraphProps.text_box != null) textRef = target;
                        FTProject project = this.ParentWnd._f7d6_(this._f288_);
                        if (textRef != null)
                        {
                            string reference = "";
                            if (sourceRef != null)
                            {
                                // The "Reference" attribute is the default. If the source's text
                                // box exists and _f278e_ is false, the first _f2230_ line replaces
                                // it, or "" when that array is empty.
                                reference = sourceRef.GetAttributeValue("Reference");
                                if (sourceRef.GraphProps.text_box != null && !sourceRef.GraphProps.text_box._f278e_)
                                {
                                    reference = (sourceRef.GraphProps.text_box != null && sourceRef.GraphProps.text_box._f2230_ != null && sourceRef.GraphProps.text_box._f2230_.Length > 0) ? sourceRef.GraphProps.text_box._f2230_[0] : "";
                                }
                            }
                            try
                            {
                                // When the text reference shows a non-empty first _f2783_ line,
                                // that text overrides the reference from the source.
                                if (textRef != null && textRef.GraphProps.text_box != null && textRef.GraphProps.text_box._f2783_ != null &&
                                    textRef.GraphProps.text_box._f2783_.Length > 0 && !String.IsNullOrEmpty(textRef.GraphProps.text_box._f2783_[0]))
                                {
                                    string crossText = textRef.GraphProps.text_box._f2783_[0];
                                    // At most one suffix is removed, tested in the order _f2fa2_,
                                    // _f2fa0_, _f2fac_. For example, text "X" followed by _f2fa0_
                                    // gives "X". Text ending in none of them leaves the earlier
                                    // reference unchanged.
                                    if (crossText.EndsWith(FTConst._f2fa2_)) reference = crossText.Substring(0, crossText.Length - FTConst._f2fa2_.Length);
                                    else if (crossText.EndsWith(FTConst._f2fa0_)) reference = crossText.Substring(0, crossText.Length - FTConst._f2fa0_.Length);
                                    else if (crossText.EndsWith(FTConst._f2fac_)) reference = crossText.Substring(0, crossText.Length - FTConst._f2fac_.Length);
                                }
                            }
                            catch
                            {
                            }
                            FTComponent[] found = null;
                            // A _f2785_ value on the target's own text box takes precedence over
                            // the reference string assembled above.
                            if (target.GraphProps.text_box != null && target.GraphProps.text_box._f2785_ != null)
                                found = FTCircuit.GetLinkedComponents(target.GraphProps.text_box._f2785_, this._f288_, project);
                            else
                                found = FTCircuit.GetLinkedComponents(reference, this._f288_, project);
                            if (found != null)
                            {
                                // Entries that are null or equal to the target are skipped. _f744_
                                // is called again before each match is highlighted and visited.
                                foreach (FTComponent match in found)
                                {
                                    if (match != null && target != match)
                                    {
                                        if (only_check) return(true);
                                        FTCircuit._f744_(this._f288_, project, this.ParentWnd._f809_);
                                        if (_f367_(match)) match.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                                        ParentWnd._f11f9_(match);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a text reference, a target of type _e133_ with _f26e3_ set
                            // is matched against candidates by the value stored under _f2fab_.
                            if (target._f26c6_ == FTObject.ObjectType._e133_ && target._f26e3_)
                            {
                                try
                                {
                                    string key = target._f2669_(FTConst._f2fab_);
                                    // An empty key would match nothing meaningful, so the method
                                    // returns false at once.
                                    if (String.IsNullOrEmpty(key)) return(false);
                                    FTComponent[] candidates = this._f288_._f1052_(FTObject._c297_.NA, false, target.ID, project);
                                    if (candidates != null)
                                    {
                                        foreach (FTComponent candidate in candidates)
                                        {
                                            string candidateKey = candidate._f2669_(FTConst._f2fab_);
                                            // Candidates with an empty key are ignored even if the
                                            // target's key were empty too; each candidate with an
                                            // equal key is visited.
                                            if (!String.IsNullOrEmpty(candidateKey) && key == candidateKey)
                                            {
                                                if (only_check) return (true);
                                                FTCircuit._f744_(this._f288_, project, this.ParentWnd._f809_);
                                                if (_f367_(candidate)) candidate.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                                                ParentWnd._f11f9_(candidate);
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // Any other target is followed through its connector to a partner
                                // connector. With a project, the search runs through _f21f3_ and
                                // _f21f2_ across all circuits. Without one, it runs inside _f288_
                                // only.
                                FTConnector connector = target._f2afd_();
                                if (connector != null)
                                {
                                    FTCircuit circuit = this._f288_;
                                    FTConnector partner = null;
                                    if (project != null)
                                    {
                                        FTObject partnerObject = null;
                                        // A target with _f2a26_ set follows its own _f2b19_._f82_
                                        // link id. Any other target looks up the connectors that
                                        // point at its connector ID.
                                        if (target._f2a26_)
                                        {
                                            if (connector._f2b19_ != null)
                                                partnerObject = project._f21f3_(connector._f2b19_._f82_, out circuit);
                                        }
                                        else
                                        {
                                            FTConnector[] linked = project._f21f2_(connector.ID, out circuit);
                                            // A single back-link is taken as the partner. With
                                            // several back-links and _f2ae7_ set, the jump is
                                            // handed to ParentWnd._f154e_. This happens only when
                                            // the one line selected in the found circuit has this
                                            // connector as its _f2a75_.
                                            if (linked != null && linked.Length == 1)
                                                partnerObject = linked[0];
                                            else if (linked != null && linked.Length > 1 && target._f2ae7_ != null)
                                            {
                                                FTCircuit._cee_<FTComponent> selectedLines = circuit._f24cf_(1, false);
                                                if (selectedLines != null && selectedLines.Count == 1 && selectedLines[0]._f2a75_ == connector)
                                                {
                                                    if (only_check) return(true);
                                                    this.ParentWnd._f154e_(circuit, selectedLines[0]);
                                                }
                                            }
                                        }
                                        // The project lookup returns an FTObject, and only an
                                        // FTConnector is accepted as a partner.
                                        if (partnerObject != null && partnerObject is FTConnector) partner = (FTConnector)partnerObject;
                                    }
                                    else
                                    {
                                        // Without a project, the same two cases are resolved
                                        // inside _f288_ only, using _f3f8_ for link ids and
                                        // _f21f2_ for back-links.
                                        if (target._f2a26_)
                                        {
                                            if (connector._f2b19_ != null)
                                                partner = _f288_._f3f8_(connector._f2b19_._f82_);
                                        }
                                        else
                                        {
                                            FTConnector[] linkedHere = _f288_._f21f2_(connector.ID);
                                            if (linkedHere != null && linkedHere.Length == 1)
                                                partner = linkedHere[0];
                                            else if (linkedHere != null && linkedHere.Length > 1 && target._f2ae7_ != null)
                                            {
                                                FTCircuit._cee_<FTComponent> selectedHere = _f288_._f24cf_(1, false);
                                                if (selectedHere != null && selectedHere.Count == 1 && selectedHere[0]._f2a75_ == connector)
                                                {
                                                    if (only_check) return(true);
                                                    this.ParentWnd._f154e_(_f288_, selectedHere[0]);
                                                }
                                            }
                                        }
                                    }
                                    // A partner without a component cannot be shown, so it counts
                                    // as no result.
                                    if (partner != null && partner.component != null)
                                    {
                                        if (only_check) return (true);
                                        ParentWnd._f11f9_(partner.component);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no single target, one selected line whose _f2a75_ is a connector leads
                    // to that connector's component.
                    FTCircuit._cee_<FTComponent> lines = _f288_._f24cf_(2, false);
                    if (lines != null && lines.Count == 1)
                    {
                        FTComponent line = lines[0];
                        if (line._f2a75_ != null && line._f2a75_ is FTConnector)
                        {
                            FTConnector lineTarget = (FTConnector)line._f2a75_;
                            if (lineTarget.component != null)
                            {
                                if (only_check) return (true);
                                this.ParentWnd._f11f9_(lineTarget.component);
                            }
                        }
                    }
                    else
                    {
                        // Otherwise, exactly one selected connector with a _f2b19_ link is
                        // followed to its partner.
                        List<FTConnector> connectors = _f288_._f24c9_(2);
                        if (connectors != null && connectors.Count == 1)
                        {
                            FTConnector selectedConnector = connectors[0];
                            if (selectedConnector._f2b19_ != null)
                            {
                                FTConnector partnerConnector = null;
                                FTProject ownProject = this.ParentWnd._f7d6_(this._f288_);
                                // The project-wide lookup is used only when _f20b8_ on the
                                // project's _f32a9_ returns true for _f288_; otherwise the partner
                                // is searched in _f288_ alone.
                                if (ownProject != null && ownProject._f32a9_ != null && ownProject._f32a9_._f20b8_(this._f288_))
                                {
                                    FTCircuit foundCircuit = _f288_;
                                    FTObject foundObject = ownProject._f21f3_(selectedConnector._f2b19_._f82_, out foundCircuit);
                                    if (foundObject != null && foundObject is FTConnector)
                                        partnerConnector = (FTConnector)foundObject;
                                }
                                else
                                    partnerConnector = _f288_._f3f8_(selectedConnector._f2b19_._f82_);
                                if (partnerConnector != null && partnerConnector.component != null)
                                {
                                    if (only_check) return (true);
                                    ParentWnd._f11f9_(partnerConnector.component);
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached by every path that did not return earlier, including all real navigations
            // and swallowed exceptions.
            return(false);
        }

        /// <summary>
        /// This and the following handlers hand their sender and event arguments unchanged to
        /// ParentWnd, so each menu entry runs the main window's own handler.
        /// </summary>
        private void _f56e_(object sender, EventArgs e)
		{
            this.ParentWnd._f1451_(sender, e);
        }

        private void _f56f_(object sender, EventArgs e)
		{
            this.ParentWnd._f1453_(sender, e);
        }

        private void _f570_(object sender, EventArgs e)
		{
            this.ParentWnd._f1461_(sender, e);
        }

        private void _f571_(object sender, EventArgs e)
		{
            this.ParentWnd._f1452_(sender, e);
        }


        /// <summary>
        /// Unlike its neighbours, this handler stays local and calls _f63c_ with false.
        /// </summary>
        private void _f572_(object sender, EventArgs e)
		{
            _f63c_(false);
        }

        private void _f573_(object sender, EventArgs e)
		{
            this.ParentWnd._f1454_(sender, e);
        }

        private void _f574_(object sender, EventArgs e)
		{
            this.ParentWnd._f976_(sender, e);
        }

        private void _f575_(object sender, EventArgs e)
		{
            this.ParentWnd._f7c2_(sender, e);
        }

        private void _f576_(object sender, EventArgs e)
		{
            this.ParentWnd._f7c4_(sender, e);
        }

        private void _f577_(object sender, EventArgs e)
		{
            this.ParentWnd._f7c3_(sender, e);
        }

        private void _f578_(object sender, EventArgs e)
		{
            this.ParentWnd._f144e_(sender, e);
        }

        private void _f579_(object sender, EventArgs e)
		{
            this.ParentWnd._f144f_(sender, e);
        }

        private void _f57a_(object sender, EventArgs e)
		{
            this.ParentWnd._f1450_(sender, e);
        }

        private void _f57b_(object sender, EventArgs e)
		{
            this.ParentWnd._f144b_(sender, e);
        }

        private void _f57c_(object sender, EventArgs e)
		{
            this.ParentWnd._f144c_(sender, e);
        }

        private void _f57d_(object sender, EventArgs e)
		{
            this.ParentWnd._f144d_(sender, e);
        }

        private void _f57e_(object sender, EventArgs e)
		{
            this.ParentWnd._f1493_(sender, e);
        }

        private void _f57f_(object sender, EventArgs e)
		{
            this.ParentWnd._f1494_(sender, e);
        }

        private void _f580_(object sender, EventArgs e)
		{
            this.ParentWnd._f1495_(sender, e);
        }

        private void _f581_(object sender, EventArgs e)
		{
            this.ParentWnd._f1492_(sender, e);
        }

        private void _f582_(object sender, EventArgs e)
		{
            this.ParentWnd._f1463_(sender, e);
        }

        private void _f583_(object sender, EventArgs e)
		{
            this.ParentWnd._f1464_(sender, e);
        }

        /// <summary>
        /// Cancels the line menu when _f4cb_ returns true. Otherwise it sets the straight and
        /// orthogonal check marks from the lines returned by _f24c7_(-1), then translates the menu
        /// items.
        /// </summary>
        private void _f584_(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (_f4cb_())
            {
                e.Cancel = true;
                return;
            }
            try
            {
                List<FTLine> lines = _f288_._f24c7_(-1);
                if (lines != null && lines.Count > 0)
                {
                    bool hasOrthogonal = false;
                    bool hasStraight = false;
                    // A line whose GraphProps._f2673_ is true counts as straight and any other as
                    // orthogonal. The loop stops once both kinds have been seen.
                    foreach (FTLine line in lines)
                    {
                        if (line.GraphProps._f2673_) hasStraight = true;
                        else hasOrthogonal = true;
                        if (hasOrthogonal && hasStraight) break;
                    }
                    // Only a uniform set of lines gets a check mark. Mixed lines, or no lines at
                    // all, leave both entries unchecked.
                    if (hasStraight && !hasOrthogonal)
                    {
                        this.ContextMenuOrthogonalLine.Checked = false;
                        this.ContextMenuStraightLine.Checked = true;
                    }
                    else if (hasOrthogonal && !hasStraight)
                    {
                        this.ContextMenuStraightLine.Checked = false;
                        this.ContextMenuOrthogonalLine.Checked = true;
                    }
                    else this.ContextMenuOrthogonalLine.Checked = this.ContextMenuStraightLine.Checked = false;
                }
                else this.ContextMenuOrthogonalLine.Checked = this.ContextMenuStraightLine.Checked = false;
            }
            catch
            {
            }
            // Translation sits outside the try block, so it runs even if reading the lines failed.
            // In that case the check marks keep their state from the previous opening.
            SharedResources.TranslateControls(this.contextMenuStripLine.Items);
        }

        /// <summary>
        /// Cancels the connector menu when _f4cb_ returns true. Otherwise it translates the items
        /// and enables the terminator entry only for one selected connector whose _f1d68_ is
        /// Pneumatic or Hydraulic.
        /// </summary>
        private void _f586_(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (_f4cb_())
            {
                e.Cancel = true;
                return;
            }
            SharedResources.TranslateControls(this.contextMenuStripConnector.Items);
            try
            {
                List<FTConnector> connectors = this._f288_._f24c9_(1);
                if (connectors != null && connectors.Count == 1 &&
                    (connectors[0]._f1d68_ == FTObject._c297_.Pneumatic || connectors[0]._f1d68_ == FTObject._c297_.Hydraulic))
                {
                    FTConnector connector = connectors[0];
                    // Hydraulic connectors hide all five terminator choices. Pneumatic ones show
                    // them, with S0 enabled according to _f2b16_ on the circuit's _f1ddc_.
                    if (connector._f1d68_ == FTObject._c297_.Hydraulic)
                        this.TerminatorS1.Visible = this.TerminatorS0.Visible = this.TerminatorS2.Visible = this.TerminatorS3.Visible = this.TerminatorS4.Visible = false;
                    else
                    {
                        this.TerminatorS1.Visible = this.TerminatorS0.Visible = this.TerminatorS2.Visible = this.TerminatorS3.Visible = this.TerminatorS4.Visible = true;
                        this.TerminatorS0.Enabled = connector._f2b16_(_f288_._f1ddc_, true);
                    }
                    this.ConnectorContextMenuTerminator.Enabled = true;
                }
                else this.ConnectorContextMenuTerminator.Enabled = false;
            }
            catch
            {
                // Any failure leaves the terminator entry disabled rather than offering it in an
                // unknown state.
                this.ConnectorContextMenuTerminator.Enabled = false;
            }
        }

        /// <summary>
        /// Prepares the component menu. It can cancel the menu, rebuilds the user-database, goto
        /// and cross-reference submenus, and decides whether the delete entry applies to _f2b6_.
        /// The result of each step is kept in the menu items themselves, and _f2b9_ records the
        /// object that delete will act on.
        /// </summary>
        private void _f587_(object sender, System.ComponentModel.CancelEventArgs e)
		{
            if (_f4cb_())
            {
                e.Cancel = true;
                return;
            }
            // The menu is also cancelled while ParentWnd._f10ef_ is set, the circuit's _f203a_ is
            // not None and _f2b6_ holds an object.
            if (this.ParentWnd._f10ef_ && _f288_._f203a_ != FTCircuit._f2039_.None && this._f2b6_ != null)
            {
				e.Cancel = true;
				return;
			}

			// The online services entry is hidden when the _f2517_ feature check fails. Nothing
			// here shows it again.
			if (!SharedResources._f2517_ (SharedResources._f2511_.FluidDrawV6))
				ContextMenuOnlineServices.Visible = false;
			
	        // The submenus are cleared and their titles reset on every opening. Without this,
	        // items would pile up, and the " 'designation'" suffix added below would be appended
	        // again each time.
	        this.ContextMenuAddToUserDb.DropDownItems.Clear ();
			this.ContextMenuItemGotoObject.DropDownItems.Clear();
	        this.ContextMenuItemGotoObject.Text = SharedResources.TransProg("~MenuItemGotoObject");
			this.ContextMenuItemGotoObject.Enabled = false;
			this.ContextMenuItemGotoObject.Tag = null;

			this.ContextMenuItemInsertCrossReference.DropDownItems.Clear();
			this.ContextMenuItemInsertCrossReference.Text = SharedResources.TransProg("~MenuItemInsertCrossReference");
			this.ContextMenuItemInsertCrossReference.Enabled = false;
			this.ContextMenuItemInsertCrossReference.Tag = null;

            // Items are translated before the dynamic entries are added, so the new entries keep
            // the raw text given to them below.
            SharedResources.TranslateControls(this.contextMenuComponent.Items);

            // All menu building runs while holding the lock on FTProject._f32ab_, so any other
            // code locking that object waits until the menus are filled.
            lock (FTProject._f32ab_)
            {
				try {
					if (this.ParentWnd._f11eb_ != null && this.ParentWnd._f11eb_._f11e7_ != null && this.ParentWnd._f11eb_._f11e7_.Count > 0) {
						int index = 0;
						ToolStripItem[] items = new ToolStripItem[this.ParentWnd._f11eb_._f11e7_.Count];
						// Each path becomes an entry labelled with its file name plus "...", with
						// the full path as tooltip and tag for _f59b_. The check runs before the
						// increment, so the loop stops after the entry at index 64, the 65th.
						foreach (string path in this.ParentWnd._f11eb_._f11e7_) {
							ToolStripMenuItem item = new ToolStripMenuItem();
							item.Text = System.IO.Path.GetFileNameWithoutExtension (path) + "...";
							item.ToolTipText = path;
							item.Tag = path;
							item.Click += new EventHandler(this._f59b_);
							items [index] = item;
							if (index++ >= 64) {
								break;
							}
						}
						this.ContextMenuAddToUserDb.DropDownItems.AddRange (items);
					} else
						this.ContextMenuAddToUserDb.Enabled = false;
				} catch {
				}

				try
                {
                    // If nothing is selected, one selected connector stands in through its
                    // component. selectedConnector is remembered so the connector loop below
                    // follows only that connector.
                    FTCircuit._cee_<FTComponent> selection = _f288_._f24d3_(-1);
                    FTConnector selectedConnector = null;
                    if (selection == null || selection.Count < 1)
                    {
                        List<FTConnector> connectors = _f288_._f24c9_(2);
                        if (connectors != null && connectors.Count == 1)
                        {
                            selectedConnector = connectors[0];
                            selection = new FTCircuit._cee_<FTComponent>();
                            selection.Add(selectedConnector.component);
                        }
                    }
                    if (selection != null && selection.Count > 0)
                    {
                        FTProject project = this.ParentWnd._f7d6_(this._f288_);
                        // Without a project, a temporary FTProject is built around a new
                        // FTTreeNode given _f288_ through _f32a2_. This gives the project-wide
                        // lookups below something to query.
                        if (project == null)
                        {
                            FTTreeNode treeNode = new FTTreeNode(null);
                            treeNode._f32a2_(_f288_);
                            project = new FTProject(treeNode);
                        }
						// byDesignation maps keys to components under two kinds of key: the plain
						// designation and, where available, a composite key. circuitById records
						// each indexed component's circuit, and keyById records its composite key.
						Dictionary<string, List<FTComponent>> byDesignation = new Dictionary<string, List<FTComponent>>();
                        Dictionary<long, FTCircuit> circuitById = new Dictionary<long, FTCircuit>();
                        Dictionary<long, string> keyById = new Dictionary<long, string>();
                        foreach (FTCircuit circuit in project._f32a9_)
                        {
                            foreach (FTComponent component in circuit.Components)
                            {
                                // Only components that pass _f367_, have a designation not
                                // starting with "?", and have neither _f2a57_ nor _f2a4e_ set are
                                // indexed. Components outside this index never appear in the
                                // submenus.
                                if (_f367_(component) && component.designation != null && !component.designation.StartsWith("?") && !component._f2a57_ && !component._f2a4e_)
                                {
                                    if (component._f2a86_._f2a7f_ && !String.IsNullOrEmpty(component._f2a86_._f2a7a_))
                                    {
                                        try
                                        {
                                            string value1 = component._f2a8b_(circuit, project);
                                            string value2 = component._f2a8c_(circuit, project);
                                            string value3 = component._f2a8a_(circuit, project);
                                            string value4 = component._f2a86_._f2a78_;
                                            // Null parts become empty strings, so a missing part
                                            // and an empty part produce the same key.
                                            if (value1 == null) value1 = ""; if (value2 == null) value2 = ""; if (value3 == null) value3 = ""; if (value4 == null) value4 = ""; 
                                            // The "\0" separators keep the parts apart, so
                                            // "AB"+"C" and "A"+"BC" give different keys. For
                                            // example, _f2a7a_ "K", an empty value4 and values
                                            // "1", "2", "3" give "K\0\01\02\03".
                                            string key = component._f2a86_._f2a7a_ + "\0" + value4 + "\0" + value1 + "\0" + value2 + "\0" + value3;
                                            if (! byDesignation.ContainsKey(key)) byDesignation.Add(key, new List<FTComponent>());
                                            byDesignation[key].Add(component);
                                            circuitById[component.ID] = circuit;
                                            keyById[component.ID] = key;
                                        }
                                        catch
                                        { 
                                        }
                                    }
									// Every indexed component is also filed under its plain
									// designation, whether or not it got a composite key.
									if (! byDesignation.ContainsKey(component.designation))
										byDesignation.Add(component.designation, new List<FTComponent>());
									byDesignation[component.designation].Add(component);
									circuitById[component.ID] = circuit;
								}
							}
						}
						// gotoItems and crossRefItems end up holding the entries of the last
						// selected component that produced any. They are used only when exactly
						// one group exists.
						List <ToolStripMenuItem> gotoGroups = new List<ToolStripMenuItem>();
						List <ToolStripMenuItem> crossRefGroups = new List<ToolStripMenuItem>();
						List <ToolStripItem> gotoItems = new List<ToolStripItem>();
						List <ToolStripItem> crossRefItems = new List<ToolStripItem>();
						int groupCount = 0;
						foreach (FTComponent selected in selection)
                        {
                            // Components with _f2a4c_ set get no group.
                            if (!selected._f2a4c_ )
                            {
                                if (!String.IsNullOrEmpty(selected.designation) && !selected.designation.StartsWith("?"))
                                {
                                    // related collects candidates from several sources and may
                                    // contain duplicates and the selected component itself; both
                                    // are filtered out when the entries are built.
                                    List<FTComponent> related = new List<FTComponent>();
                                    if (byDesignation.ContainsKey(selected.designation)) related.AddRange(byDesignation[selected.designation]);
                                    if (keyById.ContainsKey(selected.ID)) {
                                        string relatedKey = keyById[selected.ID];

                                            if( relatedKey != null && byDesignation.ContainsKey( relatedKey )) related.AddRange(byDesignation[relatedKey]);

                                    }
                                    try
                                    {
										FTConnector ownConnector = selected._f2afd_();
                                        if (ownConnector != null)
                                        {
                                            FTCircuit foundCircuit = this._f288_;
                                            // Components whose connectors link back to this
                                            // component's connector are added as related.
                                            FTConnector[] linkedConnectors = project._f21f2_(ownConnector.ID, out foundCircuit);
                                            if (linkedConnectors != null && linkedConnectors.Length > 0)
												foreach (FTConnector linkedConnector in linkedConnectors)
													related.Add(linkedConnector.component);
										}
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // Enumerating the component yields its connectors. When
                                        // the selection came from a single connector, only that
                                        // connector's _f2b19_ link is followed.
                                        foreach (FTConnector connector in selected)
                                        {
                                            if (selectedConnector == null || connector == selectedConnector)
                                            {
                                                if (connector._f2b19_ != null && connector._f2b19_._f82_ > 0)
                                                {
                                                    FTCircuit foundCircuit = this._f288_;
                                                    FTObject foundObject = project._f21f3_(connector._f2b19_._f82_, out foundCircuit);
                                                    if (foundObject != null && foundObject is FTConnector)
                                                    {
                                                        FTConnector partner = (FTConnector)foundObject;
														related.Add(partner.component);
													}
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // The terminal's _f2649_ and _f264f_ ids are each resolved
                                        // to a connector's component when they are positive.
                                        if (selected.Terminal != null)
                                        {
                                            if (selected.Terminal._f2649_ > 0)
                                            {
                                                FTCircuit foundCircuit = _f288_;
                                                FTObject foundObject = project._f21f3_(selected.Terminal._f2649_, out foundCircuit);
                                                if (foundObject != null && foundObject is FTConnector)
                                                {
                                                    FTConnector partner = (FTConnector)foundObject;
													related.Add(partner.component);
												}
                                            }
                                            if (selected.Terminal._f264f_ > 0)
                                            {
                                                FTCircuit foundCircuit = _f288_;
                                                FTObject foundObject = project._f21f3_(selected.Terminal._f264f_, out foundCircuit);
                                                if (foundObject != null && foundObject is FTConnector)
                                                {
                                                    FTConnector partner = (FTConnector)foundObject;
													related.Add(partner.component);
												}
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
									if (related.Count > 0)
									{
										List<ToolStripItem> gotoMenu = new List<ToolStripItem>();
										List<ToolStripItem> crossRefMenu = new List<ToolStripItem>();
										int itemCount = 0;
										// seen keeps only the first occurrence of each ID, so a
										// component reached through several sources gets a single
										// entry.
										Dictionary<long, bool> seen = new Dictionary<long, bool>();
										foreach (FTComponent other in related)
											if (!seen.ContainsKey (other.ID)) {
												
												
											seen.Add (other.ID, true);
                                        if (other.ID != selected.ID)
                                        {
                                            if (_f367_(other) && !other._f2a57_ && !other._f2a4e_)
                                            {
                                                // A component found only through a connector link,
                                                // and never indexed above, has no circuit entry and
                                                // is dropped here.
                                                if (circuitById.ContainsKey(other.ID))
                                                {
                                                    FTCircuit otherCircuit = circuitById[other.ID];
                                                    if (otherCircuit != null)
                                                    {
                                                        string text = "";
														// Components without _f2718_ are prefixed with "-->
														// " and get a translated primary-symbol label in
														// their tooltip.
														if (!other._f2718_) text += "--> ";
														text += other.designation + " ";
														if (other._f56b_ != null)
															text += "[" + other._f56b_.Replace("\t", "; ") + "] " + otherCircuit._f211c_;
														else text += otherCircuit._f211c_;
														string toolTip = (other._f2718_ ? "" : SharedResources.TransProg("~PrimarySymbol") + ": ") ;
														if (other.DKI.description != null) toolTip += other.DKI.description;
														ToolStripMenuItem gotoItem = new ToolStripMenuItem();
                                                        gotoItem.Text = text;
                                                        gotoItem.ToolTipText = toolTip;
                                                        gotoItem.Tag = other.ID;
                                                        gotoItem.Click += new EventHandler(this._f567_);
                                                        try
                                                        {
                                                            // The icon is square, about twice the item height; a
                                                            // 22-pixel item gives 42. The larger side of _f276a_
                                                            // is fitted to that size, shrunk by 0.99 for a small
                                                            // margin. Any failure leaves the entry without an
                                                            // image.
                                                            int size = gotoItem.Height * 2 - 2;
                                                            double scale = size / Math.Max(other.GraphProps._f276a_().Width, other.GraphProps._f276a_().Height);
                                                            gotoItem.Image = other.GetBitmap(null, size, size, scale * 0.99);
                                                            gotoItem.ImageScaling = ToolStripItemImageScaling.None;
                                                        }
                                                        catch
                                                        {
                                                            gotoItem.Image = null;    
                                                        }

                                                        // The cross-reference entry repeats the goto entry's
                                                        // text, tooltip, image and ID tag, but its click
                                                        // goes to _f568_ instead of _f567_.
                                                        ToolStripMenuItem crossRefItem = new ToolStripMenuItem();
                                                        crossRefItem.Text = text;
                                                        crossRefItem.ToolTipText = toolTip;
                                                        crossRefItem.Tag = other.ID;
                                                        crossRefItem.Image = gotoItem.Image;
                                                        crossRefItem.ImageScaling =  ToolStripItemImageScaling.None;
                                                        crossRefItem.Click += new EventHandler(this._f568_);

                                                        gotoMenu.Add(gotoItem);
                                                        crossRefMenu.Add(crossRefItem);
                                                        // Stops after 65 entries per selected component,
                                                        // since the counter is tested before it is
                                                        // incremented.
                                                        if (itemCount++ >= 64) break;
                                                    }
                                                }
                                            }
                                        }
                                        }
										// Each selected component with at least one entry gets a
										// group item tagged with its ID and titled with its
										// designation. Both lists are sorted with _c1b_, and any
										// exception from the sort is ignored.
										if (gotoMenu.Count > 0)
										{
											gotoItems = gotoMenu; crossRefItems = crossRefMenu;

											ToolStripMenuItem gotoGroup = new ToolStripMenuItem();
											gotoGroup.Tag = selected.ID;
											gotoGroup.Text = selected.designation;
											gotoGroups.Add(gotoGroup);
											try {gotoMenu.Sort(new _c1b_());} catch {}
											gotoGroup.DropDownItems.AddRange(gotoMenu.ToArray());

											ToolStripMenuItem crossRefGroup = new ToolStripMenuItem();
											crossRefGroup.Tag = selected.ID;
											crossRefGroup.Text = selected.designation;
											crossRefGroups.Add(crossRefGroup);
											try {crossRefMenu.Sort(new _c1b_());} catch {}
											crossRefGroup.DropDownItems.AddRange(crossRefMenu.ToArray());
										}
									}
                                }
                            }
							// At most 65 selected components are examined. Skipped components
							// count toward the limit as well.
							if (groupCount++ >= 64) break;
						}
						if (gotoGroups.Count > 0) {
							// With a single group the entries go directly into the submenu and the
							// designation is appended to its title. Several groups produce one
							// nested submenu per component instead.
							if (gotoGroups.Count == 1 && gotoItems.Count > 0) {
								ContextMenuItemGotoObject.DropDownItems.AddRange(gotoItems.ToArray());
                                ContextMenuItemGotoObject.Text = ContextMenuItemGotoObject.Text + " '" + gotoGroups[0].Text + "'";
                                ContextMenuItemGotoObject.Tag = gotoGroups[0].Tag;

								ContextMenuItemInsertCrossReference.DropDownItems.AddRange(crossRefItems.ToArray());
								ContextMenuItemInsertCrossReference.Text = ContextMenuItemInsertCrossReference.Text + " '" + crossRefGroups[0].Text + "'";
								ContextMenuItemInsertCrossReference.Tag = crossRefGroups[0].Tag;
							} else {
								ContextMenuItemGotoObject.DropDownItems.AddRange(gotoGroups.ToArray());
								ContextMenuItemInsertCrossReference.DropDownItems.AddRange(crossRefGroups.ToArray());
							}
							ContextMenuItemGotoObject.Enabled = true;
							ContextMenuItemInsertCrossReference.Enabled = true;
						}
					}
                    // _f2b9_ is cleared on every opening. It is set again only when nothing is
                    // selected, the circuit's _f203a_ is not None and _f2b6_ is of type _e13c_,
                    // and only then is delete enabled for it. With a selection present, the delete
                    // entry keeps its previous state.
                    this._f2b9_ = null;
                    if (selection == null || selection.Count == 0)
                        if (this._f288_._f203a_ != FTCircuit._f2039_.None)
                        {
                            if (this._f2b6_ != null && this._f2b6_._f26c6_ == FTObject.ObjectType._e13c_)
                            {
                                ContextMenuDelete.Enabled = true;
                                this._f2b9_ = this._f2b6_;
                            }
                            else
                                ContextMenuDelete.Enabled = false;
                        }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Does nothing with the closing event, so the drop-down closes normally.
        /// </summary>
        private void _f59a_(object sender, ToolStripDropDownClosingEventArgs e)
		{
		}
    }
}
