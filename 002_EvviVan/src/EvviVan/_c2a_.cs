/*
 * A modeless Windows Forms dialog that edits one cross-reference component in a circuit: its
 * layer, the text at its target, the label or link that ties it to other components, and the font,
 * colour and alignment of the target and link texts. Each handler looks the component up again by
 * id and closes the dialog once that lookup fails. _f72_ copies model state into the controls, and
 * ButtonApply_Click writes the controls back and then calls _f72_ again. Form_Activated repeats
 * the reload whenever the form regains focus. The updating flag is shared by these paths so that
 * reloads and the label TextChanged handler do not undo values being set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using System.Globalization;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Adds itself to the parent window's _f10f1_ list on construction and removes itself on
    /// FormClosed, so the parent holds each open instance until it closes.
    /// </summary>
    public class _c2a_ : Form
    {
        bool error;
        /// <summary>
        /// Number format of the en-US culture, built with user overrides turned off so that machine
        /// settings do not change its separators; one instance is shared by all dialogs.
        /// </summary>
        static public NumberFormatInfo _f3a_ = new CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Read-only id of the component being edited, set once in the constructor.
        /// </summary>
        public long _f5d_ {
            get {
                return componentId;
            }
        }
        /// <summary>
        /// True while _f72_ fills the controls or while a font, colour or browse dialog is open;
        /// Form_Activated then skips its reload, and TextBoxReferenceLabel_TextChanged leaves the
        /// link checkbox alone.
        /// </summary>
        bool updating;
        /// <summary>
        /// These hold values captured by _f72_ as they stood in the model when the controls were
        /// filled.
        /// </summary>
        private string originalText = "";
        private string originalLabel = "";
        long componentId;
        /// <summary>
        /// Combo index of the layer at population time, -1 until _f72_ runs.
        /// </summary>
        int originalLayerIndex = -1;
        /// <summary>
        /// Owner window: supplies the project, the open-dialog list, the component lists and the
        /// views to redraw.
        /// </summary>
        private _c86_ parentWindow;
        FTCircuit circ;
        /// <summary>
        /// Project of the circuit as returned by the parent window; may be null, and each
        /// project-dependent step checks for that.
        /// </summary>
        FTProject prj;

        /// <summary>
        /// Target text alignment as read by _f72_; each flag is written together with its radio
        /// button.
        /// </summary>
        bool targetAlignLeft;
        bool targetAlignCenter;
        bool targetAlignRight;
        bool targetAlignTop;
        bool targetAlignMiddle;
        bool targetAlignBottom;
        /// <summary>
        /// Link text alignment as read by _f72_, set in the same way as the target flags.
        /// </summary>
        bool linkAlignLeft;
        bool linkAlignCenter;
        bool linkAlignRight;
        bool linkAlignTop;
        bool linkAlignMiddle;
        bool linkAlignBottom;
        /// <summary>
        /// Display-target-text setting as loaded by _f72_.
        /// </summary>
        bool originalDisplayTargetText;

        /// <summary>
        /// Builds the controls, translates their texts and swaps in the shared help button. Control
        /// values are not filled here; that is left to _f72_, which Form_Activated calls.
        /// </summary>
        public _c2a_(FTCircuit ref_circ, long id, _c86_ parent_wnd)
        {
            InitializeComponent();

            SharedResources.TranslateControls(this);
            SharedResources.ReplaceHelpButton(this, _f29_, new System.ComponentModel.CancelEventHandler(this.Form_HelpButtonClicked));

            parentWindow = parent_wnd;
            circ = ref_circ;
            prj = parent_wnd._f7d6_(circ);

            // Registered before the component lookup, so the entry exists even when the dialog
            // closes at once; Form_FormClosed removes it.
            parent_wnd._f10f1_.Add(this);

            componentId = id;
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }

            // A plain text component has no separate target text row, so the link checkbox, browse
            // button and label row move up and the target group shrinks. At design size the
            // checkbox sits at Y 75 with height 17, so bh is 92; the group is 199 high, so bi is
            // 107, and both the group and the form lose 107 pixels.
            if (c._f26c6_ == FTObject.ObjectType.Text) {
                Point l = checkBoxIsLink.Location;
                // Measured before the checkbox moves, so bh is the bottom of its old position.
                int bh = l.Y + checkBoxIsLink.Height;

                checkBoxIsLink.Location = labelReferenceLabel.Location;
                buttonBrowse.Location = new Point(buttonBrowse.Location.X, textBoxReferenceLabel.Location.Y);
                labelReferenceLabel.Location = labelText.Location;
                textBoxReferenceLabel.Location = textBoxText.Location;

                int bi = groupBoxTarget.Height - bh;
                groupBoxTarget.Height = bh;
                Height -= bi;
            }
        }

        /// <summary>
        /// Fills the layer combo with one entry per layer from 1 to 255, shown as number, space and
        /// description. Combo index is layer minus 1, so layer 7 selects index 6. A layer outside
        /// 0..255 is shown as layer 1; layer 0 passes the check and gives index -1, which leaves no
        /// entry selected.
        /// </summary>
        void PopulateLayerList(FTComponent c)
        {
            comboBoxLayer.SuspendLayout();
            comboBoxLayer.Items.Clear();
            for (int bj = 1; bj < 256; bj++) {
                // Missing layer slots are created in the circuit itself, not only for display.
                if (circ.Layers[bj] == null)
                    circ.Layers[bj] = new FTCircuit._cf0_();
                string bk = circ.Layers[bj].description != null ? circ.Layers[bj].description : "";
                comboBoxLayer.Items.Add(bj.ToString() + " " + bk);
            }
            int bl = c.GraphProps.layer;
            if (bl < 0 || bl > 255)
                bl = 1;
            comboBoxLayer.SelectedIndex = bl - 1;
            comboBoxLayer.ResumeLayout();
        }

        /// <summary>
        /// Populates the form.
        /// </summary>
        public void _f72_()
        {
            // Called on each activation and after each apply, so the controls are refilled from
            // the component every time rather than only once.
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }

            // Paired with circ._f2171_ at the end; the catch below lets that closing call run even
            // when a step throws.
            circ._f216f_();
            SuspendLayout();

            PopulateLayerList(c);

            // Snapshot of the layer index right after PopulateLayerList set it.
            originalLayerIndex = comboBoxLayer.SelectedIndex;

            updating = true;
            try {
                FTComponent target = null;
                FTComponent link = null;

                // With at least two related components, target and link come from _f29e5_ and
                // _f29e6_. Otherwise a component with its own text box is its own link: there is
                // no target, so the target text row and its attribute groups are hidden and
                // showing the target text is forced on. With neither, link stays null and nothing
                // below is filled.
                if (c._f2a35_ != null && c._f2a35_.Count >= 2) {
                    target = c._f29e5_();
                    link = c._f29e6_();
                } else if (c.GraphProps.text_box != null) {
                    link = c;
                    c._f26e2_ = true;
                    labelText.Visible = textBoxText.Visible = false;
                    groupBoxTargetTextAttributes.Visible = groupBoxTargetAlignment.Visible = false;
                    checkBoxDisplayTargetText.Enabled = false;
                }
                if (link != null) {
                    if (target != null) {
                        string i;
                        // With the _f278e_ flag the text comes from the Reference attribute.
                        // Otherwise the first entry of _f2780_ wins over the first entry of
                        // _f2230_, and an empty string is used when both are missing or empty.
                        if (target.GraphProps.text_box._f278e_) {
                            i = target.GetAttributeValue("Reference");
                        } else {
                            i = target.GraphProps.text_box != null && target.GraphProps.text_box._f2230_ != null && target.GraphProps.text_box._f2230_.Length > 0 ? target.GraphProps.text_box._f2230_[0] : "";
                            i = target.GraphProps.text_box != null && target.GraphProps.text_box._f2780_ != null && target.GraphProps.text_box._f2780_.Length > 0 ? target.GraphProps.text_box._f2780_[0] : i;
                        }
                        originalText = textBoxText.Text = i;
                    }
                    // A null label is shown as an empty string.
                    string l = c._f26e1_ != null ? c._f26e1_ : "";
                    originalLabel = textBoxReferenceLabel.Text = l;
                    // Cleared here; UpdateTargetText at the end refills it when a target is found.
                    textBoxTargetText.Text = "";

                    originalDisplayTargetText = checkBoxDisplayTargetText.Checked = c._f26e2_;

                    if (target != null) {
                        colorDialogTarget.Color = target.GraphProps.text_box.color;
                        // The font dialog holds the loaded font until ButtonApply_Click reads it
                        // back.
                        _fb72_.Font = SharedResources._f25d3_(null, target.GraphProps.text_box.font_name, target.GraphProps.text_box.height, target.GraphProps.text_box._fae0_);
                        targetAlignLeft = radioTargetLeft.Checked = (target.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Left);
                        targetAlignCenter = radioTargetCenter.Checked = (target.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Center);
                        targetAlignRight = radioTargetRight.Checked = (target.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Right);
                        targetAlignTop = radioTargetTop.Checked = (target.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Top);
                        targetAlignMiddle = radioTargetMiddle.Checked = (target.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Center);
                        targetAlignBottom = radioTargetBottom.Checked = (target.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Bottom);
                    }

                    colorDialogLink.Color = link.GraphProps.text_box.color;
                    _fb83_.Font = SharedResources._f25d3_(null, link.GraphProps.text_box.font_name, link.GraphProps.text_box.height, link.GraphProps.text_box._fae0_);

                    linkAlignLeft = radioLinkLeft.Checked = (link.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Left);
                    linkAlignCenter = radioLinkCenter.Checked = (link.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Center);
                    linkAlignRight = radioLinkRight.Checked = (link.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Right);
                    linkAlignTop = radioLinkTop.Checked = (link.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Top);
                    linkAlignMiddle = radioLinkMiddle.Checked = (link.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Center);
                    linkAlignBottom = radioLinkBottom.Checked = (link.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Bottom);

                    // A stored label means label mode, so the link checkbox is cleared. Without
                    // one, link mode is detected from the first _f2783_ entry. ButtonApply_Click
                    // stores that entry as the label followed by the _f2fa2_ or _f2fa0_ suffix;
                    // here the suffix picks the radio button and is cut off to give back the
                    // label. An entry with neither suffix leaves the checkbox as it was.
                    if (!string.IsNullOrEmpty(c._f26e1_))
                    {
                        checkBoxIsLink.Checked = false;
                    }
                    else
                    {
                        try
                        {
                            if (link != null
                                && link.GraphProps.text_box != null
                                && link.GraphProps.text_box._f2783_ != null
                                && link.GraphProps.text_box._f2783_.Length > 0
                                && !string.IsNullOrEmpty(link.GraphProps.text_box._f2783_[0]))
                            {
                                string t = link.GraphProps.text_box._f2783_[0];
                                if (t.EndsWith(FTConst._f2fa2_))
                                {
                                    radioDisplayTargetDescription.Checked = true;
                                    // updating is true, so this text change does not clear the
                                    // link checkbox again.
                                    textBoxReferenceLabel.Text = t.Substring(0, t.Length - FTConst._f2fa2_.Length);
                                    checkBoxIsLink.Checked = true;
                                }
                                else if (t.EndsWith(FTConst._f2fa0_))
                                {
                                    radioDisplayTargetLocation.Checked = true;
                                    textBoxReferenceLabel.Text = t.Substring(0, t.Length - FTConst._f2fa0_.Length);
                                    checkBoxIsLink.Checked = true;
                                }
                            }
                        }
                        catch { }
                    }

                    // IsLabelMode reads the checkbox, so this must follow the link detection
                    // above; in label mode the location choice comes from _f2a4d_.
                    if (IsLabelMode)
                        radioDisplayTargetLocation.Checked = c._f2a4d_;
                    // Makes sure one of the two display radios is checked, description by default.
                    if (!radioDisplayTargetDescription.Checked && !radioDisplayTargetLocation.Checked)
                        radioDisplayTargetDescription.Checked = true;

                    // The open-target button is enabled only when UpdateTargetText finds a target
                    // for the current label.
                    buttonOpenTargetPage.Enabled = UpdateTargetText();
                }
            } catch { }
            // Resuming layout, the closing circuit call and clearing updating still run after an
            // exception, because the catch above swallows it.
            ResumeLayout(false);
            PerformLayout();
            circ._f2171_();
            updating = false;
        }


        /// <summary>
        /// Removes the entry the constructor added to the parent's list.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            parentWindow._f10f1_.Remove(this);
        }

        /// <summary>
        /// Closes without writing anything, so pending edits in the controls are dropped.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            parentWindow.Activate();
            Close();
        }

        /// <summary>
        /// Label mode is simply the link checkbox being cleared; label mode keeps the label in
        /// _f26e1_, while link mode keeps it in _f2783_ with a suffix.
        /// </summary>
        bool IsLabelMode {
            get {
                return !checkBoxIsLink.Checked;
            }
        }

        /// <summary>
        /// Writes the controls back into the component, its target and its link, then reloads the
        /// form with _f72_. A component that no longer exists closes the dialog and returns before
        /// _f216f_, so the closing _f2171_ is skipped as well. Any later exception is swallowed, so
        /// the reload and the closing call still run and stay paired with _f216f_.
        /// </summary>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            try {
                FTComponent c = circ._f3e2_(componentId);
                if (c == null) {
                    Close();
                    return;
                }

                circ._f216f_();
                circ._f21d5_(); c.changed = true;
                // Combo index plus one gives the layer, the inverse of PopulateLayerList.
                int l = comboBoxLayer.SelectedIndex + 1;
                c.GraphProps.layer = l;

                // Null for a component that is its own link; the target steps below are then
                // skipped.
                FTComponent target = c._f29e5_();
                // A single text with a text box is its own link, as _f72_ shows it.
                FTComponent link = c._f29e6_() ?? (c.GraphProps.text_box != null ? c : null);

                // A target with the _f278e_ flag keeps text and label as attributes. Otherwise the
                // text becomes the single _f2230_ entry and _f2780_ is cleared, so that _f72_
                // reads _f2230_ next time, since _f2780_ would win over it.
                if (target != null) {
                    if (target.GraphProps.text_box._f278e_) {
                        target.SetAttribute("Reference", textBoxText.Text, "");
                        target.SetAttribute("Label", textBoxReferenceLabel.Text, "");
                    } else {
                        target.GraphProps.text_box._f2230_ = new string[] {
                            textBoxText.Text
                        };
                        target.GraphProps.text_box._f2780_ = null;
                    }
                }

                // In label mode the link's _f2783_ entry becomes the fixed "Target" text, which
                // has neither suffix, so _f72_ will not read it as link mode.
                if (link.GraphProps.text_box._f278e_) {
                    link.SetAttribute("Label", textBoxReferenceLabel.Text, "");
                    if (IsLabelMode)
                        link.GraphProps.text_box._f2783_ = new string[] { "Target"
                        };
                }
                // Link mode stores null here, which makes _f72_ look for the suffix in _f2783_
                // instead; a non-empty _f26e1_ would force label mode on reload.
                c._f26e1_ = IsLabelMode ? textBoxReferenceLabel.Text : null;
                c._f26e2_ = checkBoxDisplayTargetText.Checked;
                // When the target text is not shown, the link text is set to a single empty line.
                if (!c._f26e2_) {
                    link.GraphProps.text_box._f2230_ = new string[] { "" };
                    link.GraphProps.text_box._f2780_ = null;
                }

                // Font style, name and size come from the target font dialog, and the colour from
                // the target colour dialog.
                if (target != null) {
                    target.GraphProps.text_box.color = colorDialogTarget.Color;
                    Font font = _fb72_.Font;
                    target.GraphProps.text_box._fae0_ = font.Style;
                    target.GraphProps.text_box.font_name = font.Name;
                    target.GraphProps.text_box.height = font.Size;
                    // Each horizontal and vertical setting is written only when one of its radios
                    // is checked; with none checked, the stored alignment stays as it was.
                    if (radioTargetLeft.Checked)
                        target.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Left;
                    else if (radioTargetCenter.Checked)
                        target.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
                    else if (radioTargetRight.Checked)
                        target.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Right;
                    if (radioTargetTop.Checked)
                        target.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Top;
                    else if (radioTargetMiddle.Checked)
                        target.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Center;
                    else if (radioTargetBottom.Checked)
                        target.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Bottom;
                }

                // The link gets the same treatment from its own font and colour dialogs.
                link.GraphProps.text_box.color = colorDialogLink.Color;
                Font font2 = _fb83_.Font;
                link.GraphProps.text_box._fae0_ = font2.Style;
                link.GraphProps.text_box.font_name = font2.Name;
                link.GraphProps.text_box.height = font2.Size;
                if (radioLinkLeft.Checked)
                    link.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Left;
                else if (radioLinkCenter.Checked)
                    link.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
                else if (radioLinkRight.Checked)
                    link.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Right;
                if (radioLinkTop.Checked)
                    link.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Top;
                else if (radioLinkMiddle.Checked)
                    link.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Center;
                else if (radioLinkBottom.Checked)
                    link.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Bottom;

                // Link mode writes the label plus the suffix of the chosen display kind, sets the
                // _f278e_ flag and empties the link's _f2230_. Label mode instead stores the
                // location choice in _f2a4d_, where _f72_ reads it back.
                if (!IsLabelMode)
                {
                    if (textBoxReferenceLabel.Text != null && link != null && link.GraphProps.text_box != null)
                    {
                        if (radioDisplayTargetDescription.Checked)
                            link.GraphProps.text_box._f2783_ = new string[] { textBoxReferenceLabel.Text + FTConst._f2fa2_ };
                        else
                            link.GraphProps.text_box._f2783_ = new string[] { textBoxReferenceLabel.Text + FTConst._f2fa0_ };

                        link.GraphProps.text_box._f278e_ = true;
                        link.GraphProps.text_box._f2230_ = new string[0];
                    }
                }
                else
                    c._f2a4d_ = radioDisplayTargetLocation.Checked;

                // The project's changed flag is set only when there is a project; the circuit's
                // flag is set in every case, after the edit is recorded under the
                // ~ActionEditProperties text.
                if (prj != null)
                    prj.SetChangedFlag(circ);
                c._f20a1_();
                circ._f220a_("~ActionEditProperties", true);
                circ.SetChangedFlag();

            } catch {
            }
            // Refills the controls from what was just written, which also refreshes the target
            // text box.
            _f72_();
            circ._f2171_();
        }


        /// <summary>
        /// Apply runs first, so OK does everything Apply does, including swallowing its errors; the
        /// dialog then closes either way.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            ButtonApply_Click(sender, e);
            parentWindow.Activate();
            Close();
        }

        /// <summary>
        /// Runs on each activation. Apply and OK are disabled when neither circuit nor project is
        /// present, or when either reports a _f203a_ state other than None. Otherwise the controls
        /// are reloaded unless updating is set, so an unapplied edit is replaced by model values,
        /// and the component is then selected and the circuit's views redrawn.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            if ((circ == null && prj == null) || (circ != null && circ._f203a_ != FTCircuit._f2039_.None) || (prj != null && prj._f203a_ != FTCircuit._f2039_.None))
            {
                ButtonApply.Enabled = ButtonOK.Enabled = false;
                return;
            }
            else
            {
                ButtonApply.Enabled = ButtonOK.Enabled = true;
            }

            try
            {
                FTComponent c = circ._f3e2_(componentId);
                // An invisible component is treated like a missing one and closes the dialog.
                if (c == null || !c.GraphProps.visible) {
                    Close();
                    return;
                }

                if (!updating) _f72_();

                // The selection is set before the views are invalidated, so the redraw shows it.
                circ._f3fb_();
                c._f2a63_(FTComponent.ComponentGraphics.State.Selected, FTCircuit._f2038_.All, false, 0);

                parentWindow.InvalidateAllViews(circ, true);
            }
            catch { }
        }

        /// <summary>
        /// Applies pending edits, then passes each related component except the edited one to the
        /// parent's _f11f9_, setting AnimatedHighlighted on those that are visible. In link mode
        /// the related components are those linked by the text box's _f2785_ value, or by the label
        /// text when that value is null. In label mode they are the components from the parent's
        /// list whose _f26e1_ equals the label.
        /// </summary>
        private void ButtonOpenTargetPage_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null || !c.GraphProps.visible) {
                Close();
                return;
            }

            try {
                // Applying first means the search below uses the label as just saved.
                ButtonApply_Click(sender, e);
                string n = textBoxReferenceLabel.Text;

                if (!IsLabelMode)
                {
                    FTComponent[] t = null;
                    if (c.GraphProps.text_box != null && c.GraphProps.text_box._f2785_ != null)
                        t = FTCircuit.GetLinkedComponents(c.GraphProps.text_box._f2785_, circ, prj);
                    else
                        t = FTCircuit.GetLinkedComponents(n, circ, prj);

                    if (t != null) {
                        foreach (FTComponent q in t) {
                            if (q != null && !(c == q)) 
                            {
                                FTCircuit._f744_(circ, prj, parentWindow._f809_);
                                if (q.GraphProps.visible)
                                    q.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                                parentWindow._f11f9_(q);
                            }
                        }
                    }
                }
                else
                {
                    FTComponent[] lTargets = parentWindow._f11f8_(circ);
                    // Label mode searches only when the list has more than one entry; with one or
                    // none, nothing happens.
                    if (lTargets != null && lTargets.Length > 1)
                    {
                        string sSelectedTarget = textBoxReferenceLabel.Text;
                        foreach (FTComponent q in lTargets)
                        {
                            if ((c != q) && (q._f26e1_ == sSelectedTarget))
                            {
                                FTCircuit._f744_(circ, prj, parentWindow._f809_);
                                if (q.GraphProps.visible)
                                    q.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                                parentWindow._f11f9_(q);
                            }
                        }
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// Fills the read-only target text box and returns whether a target was found; callers use
        /// the result to enable the open-target button. The component-to-circuit map is built only
        /// when the project's _f32a9_ holds this circuit; otherwise null is passed on. On no match
        /// or any exception the box is cleared and false is returned.
        /// </summary>
        bool UpdateTargetText()
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null || !c.GraphProps.visible) {
                Close();
                return false;
            }

            try {
                Dictionary<long, FTCircuit> mapIdToCircuit = null;
                if ((prj != null) && (prj._f32a9_!= null) && (prj._f32a9_._f20b8_(circ)))
                    mapIdToCircuit = prj.GetComponetCircuits();
                
                string n = textBoxReferenceLabel.Text;
                if (!IsLabelMode)
                {
                    FTComponent[] t = null;
                    if (c.GraphProps.text_box != null && c.GraphProps.text_box._f2785_ != null)
                        t = FTCircuit.GetLinkedComponents(c.GraphProps.text_box._f2785_, circ, prj);
                    else
                        t = FTCircuit.GetLinkedComponents(n, circ, prj);
                    // Only the first linked component is used; the description radio shows its DKI
                    // description, and otherwise _f2421_ builds the text.
                    if (t != null && t.Length > 0) {
                        FTComponent target = t[0];
                        if (radioDisplayTargetDescription.Checked)
                            textBoxTargetText.Text = target.DKI.description;
                        else
                            textBoxTargetText.Text = FTCircuit._f2421_(prj, circ, target, false, mapIdToCircuit);
                        return true;
                    }
                }
                else
                {
                    // Label mode scans the parent's list for another cross-reference object whose
                    // non-empty label equals the entered one, and the first match wins. Its
                    // description is the first _f2230_ entry of its target, or of the object
                    // itself when it has a text box but no target. A null list ends in the catch
                    // and gives the cleared, false result.
                    FTComponent[] lTargets = parentWindow._f11f8_(circ);
                    foreach (FTComponent i in lTargets)
                    {
                        if (!(c == i) && i.is_cross_reference_object)
                        {
                            //get target of cross reference
                            FTComponent targetdes = i._f29e5_();
                            if ((targetdes == null) && (i.GraphProps.text_box != null))
                                targetdes = i;

                            if (targetdes != null && targetdes.GraphProps.text_box != null) {
                                string des = targetdes.GraphProps.text_box._f2230_ != null && targetdes.GraphProps.text_box._f2230_.Length > 0 ? targetdes.GraphProps.text_box._f2230_[0] : "";
                                string label = i._f26e1_;
                                if (label != null && label.Length > 0 && n == label)
                                {
                                    if (radioDisplayTargetDescription.Checked)
                                        textBoxTargetText.Text = des;
                                    else
                                        textBoxTargetText.Text = FTCircuit._f2421_(prj, circ, i, false, mapIdToCircuit);
                                    return true;
                                }
                            }
                        }
                    }
                }
            } catch { }
            textBoxTargetText.Text = "";
            return false;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            SharedResources.OpenHelp(this, "dialog-cross-reference");
        }

        /// <summary>
        /// Cancelling stops the built-in help behaviour; the shared help topic opens instead.
        /// </summary>
        private void Form_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        private void Form_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the target font dialog with updating set, so a Form_Activated run during that time
        /// skips the reload and does not overwrite the choice. The chosen font stays in the dialog
        /// until Apply copies it.
        /// </summary>
        private void ButtonTargetFont_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }
            updating = true;
            try {
                DialogResult d = _fb72_.ShowDialog(this);
            } catch {
            }
            updating = false;
        }

        /// <summary>
        /// Same pattern as ButtonTargetFont_Click, for the target colour.
        /// </summary>
        private void ButtonTargetColor_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }
            updating = true;
            try {
                colorDialogTarget.ShowDialog(this);
            } catch {
            }
            updating = false;
        }

        /// <summary>
        /// Same pattern, for the link font.
        /// </summary>
        private void ButtonLinkFont_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }
            updating = true;
            try {
                DialogResult d = _fb83_.ShowDialog(this);
            } catch {
            }
            updating = false;
        }

        /// <summary>
        /// Same pattern, for the link colour.
        /// </summary>
        private void ButtonLinkColor_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }
            updating = true;
            try {
                colorDialogLink.ShowDialog(this);
            } catch {
            }
            updating = false;
        }

        /// <summary>
        /// Lets the user pick a target with the object browser and stores it as the reference label
        /// in link mode. The browser works on the real project when that project's _f32a9_ holds
        /// this circuit, otherwise on a new empty project, and it starts from the current label.
        /// </summary>
        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            FTComponent c = circ._f3e2_(componentId);
            if (c == null) {
                Close();
                return;
            }
            updating = true;
            try {
                string n = textBoxReferenceLabel.Text;

                FTProject p = null;
                if ((prj != null) && (prj._f32a9_ != null) && (prj._f32a9_._f20b8_(circ)))
                    p = prj;
                else
                    p = new FTProject("");
                BrowseObjectsCtrl.BrowseAttribs browseAttributes = new BrowseObjectsCtrl.BrowseAttribs(p, circ, null, true, false, false, false, false, n, -1, null, null);

                if (browseAttributes.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && browseAttributes._f6d_ != null)
                {
                    // Everything up to and including the first dot is dropped when that dot is not
                    // at index 0, so "A.B.C" becomes "B.C"; a leading dot is then removed, so ".B"
                    // becomes "B".
                    int ii = browseAttributes._f6d_.IndexOf('.');
                    if (ii > 0)
                        browseAttributes._f6d_ = browseAttributes._f6d_.Remove(0, ii + 1);
                    if (browseAttributes._f6d_.StartsWith("."))
                        browseAttributes._f6d_ = browseAttributes._f6d_.Substring(1);

                    // A result ending in _f2f9d_ names a component by id. One found in this
                    // circuit is shown by its designation; one elsewhere in the project is shown
                    // as its circuit's document name, a dot and its designation. With no match,
                    // the suffix is simply cut off.
                    if (browseAttributes._f6d_.EndsWith(FTConst._f2f9d_))
                    {
                        FTComponent c2 = circ._f3e2_(browseAttributes._f91d_);
                        if (c2 != null)
                        {
                            browseAttributes._f6d_ = c2.designation;
                        }
                        else
                        {
                            FTCircuit c3;
                            c2 = p._f3e2_(browseAttributes._f91d_, out c3);
                            if (c2 != null)
                            {
                                string sDocu = prj._f32a9_._f3293_(c3);
                                browseAttributes._f6d_ = sDocu + "." + c2.designation;
                            }
                            else
                                browseAttributes._f6d_ = browseAttributes._f6d_.Substring(0, browseAttributes._f6d_.Length - FTConst._f2f9d_.Length);
                        }
                    }
                    // updating is still set, so this text change does not clear the checkbox that
                    // the next line sets.
                    textBoxReferenceLabel.Text = browseAttributes._f6d_;
                    checkBoxIsLink.Checked = true;
                }
            } catch {
            }
            updating = false;
        }

        /// <summary>
        /// Typing a label switches to label mode; changes made while updating is set, by _f72_ or
        /// the browser, keep the current mode.
        /// </summary>
        private void TextBoxReferenceLabel_TextChanged(object sender, EventArgs e)
        {
            if (!updating)
                checkBoxIsLink.Checked = false;
            buttonOpenTargetPage.Enabled = UpdateTargetText();
        }

        /// <summary>
        /// Link mode always shows the target text, so that checkbox is forced on; leaving link mode
        /// does not change it.
        /// </summary>
        private void CheckBoxIsLink_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxIsLink.Checked)
                checkBoxDisplayTargetText.Checked = true;
            buttonOpenTargetPage.Enabled = UpdateTargetText();
        }

        private void CheckBoxDisplayTargetText_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTargetText();
        }

        /// <summary>
        /// Wired to Click on the location radio and to CheckedChanged on the description radio;
        /// switching in either direction changes the description radio, so the text is refreshed
        /// both ways.
        /// </summary>
        private void RadioDisplayTarget_Changed(object sender, EventArgs e)
        {
            UpdateTargetText();
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button ButtonApply;
        public System.Windows.Forms.Button ButtonCancel;
        public System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.TextBox textBoxTargetText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelReferenceLabel;
        private System.Windows.Forms.TextBox textBoxReferenceLabel;
        private System.Windows.Forms.CheckBox checkBoxDisplayTargetText;
        private System.Windows.Forms.Button buttonOpenTargetPage;
        private System.Windows.Forms.GroupBox groupBoxTargetTextAttributes;
        private System.Windows.Forms.Button buttonTargetColor;
        private System.Windows.Forms.Button buttonTargetFont;
        private System.Windows.Forms.ColorDialog colorDialogTarget;
        /// <summary>
        /// Holds the target font between _f72_ and Apply; the designer default is Arial 9.75 pt
        /// until _f72_ replaces it.
        /// </summary>
        public System.Windows.Forms.FontDialog _fb72_;
        private System.Windows.Forms.GroupBox groupBoxTargetAlignment;
        private System.Windows.Forms.GroupBox groupBoxTargetVertical;
        private System.Windows.Forms.RadioButton radioTargetTop;
        private System.Windows.Forms.RadioButton radioTargetBottom;
        private System.Windows.Forms.RadioButton radioTargetMiddle;
        private System.Windows.Forms.GroupBox groupBoxTargetHorizontal;
        private System.Windows.Forms.RadioButton radioTargetCenter;
        private System.Windows.Forms.RadioButton radioTargetRight;
        private System.Windows.Forms.RadioButton radioTargetLeft;
        /// <summary>
        /// The help button, which the constructor passes to SharedResources.ReplaceHelpButton.
        /// </summary>
        public System.Windows.Forms.Button _f29_;
        private System.Windows.Forms.ComboBox comboBoxLayer;
        private System.Windows.Forms.Label labelLayer;
        private System.Windows.Forms.GroupBox groupBoxLinkTextAttributes;
        private System.Windows.Forms.Button buttonLinkColor;
        private System.Windows.Forms.Button buttonLinkFont;
        private System.Windows.Forms.GroupBox groupBoxLinkAlignment;
        private System.Windows.Forms.GroupBox groupBoxLinkVertical;
        private System.Windows.Forms.RadioButton radioLinkTop;
        private System.Windows.Forms.RadioButton radioLinkBottom;
        private System.Windows.Forms.RadioButton radioLinkMiddle;
        private System.Windows.Forms.GroupBox groupBoxLinkHorizontal;
        private System.Windows.Forms.RadioButton radioLinkCenter;
        private System.Windows.Forms.RadioButton radioLinkRight;
        private System.Windows.Forms.RadioButton radioLinkLeft;
        private System.Windows.Forms.ColorDialog colorDialogLink;
        /// <summary>
        /// Holds the link font between _f72_ and Apply, with the same Arial 9.75 pt default.
        /// </summary>
        public System.Windows.Forms.FontDialog _fb83_;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.GroupBox groupBoxTarget;
        private System.Windows.Forms.GroupBox groupBoxLink;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.RadioButton radioDisplayTargetLocation;
        private System.Windows.Forms.RadioButton radioDisplayTargetDescription;
        private System.Windows.Forms.CheckBox checkBoxIsLink;

        /// <summary>
        /// Creates and lays out the controls and wires the handlers; texts starting with ~ are
        /// passed through SharedResources.TranslateControls in the constructor. OK is the accept
        /// button and Cancel the cancel button, and the layer combo is a drop-down list, so only
        /// listed layers can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c2a_));
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.textBoxTargetText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelReferenceLabel = new System.Windows.Forms.Label();
            this.textBoxReferenceLabel = new System.Windows.Forms.TextBox();
            this.checkBoxDisplayTargetText = new System.Windows.Forms.CheckBox();
            this.buttonOpenTargetPage = new System.Windows.Forms.Button();
            this.groupBoxTargetTextAttributes = new System.Windows.Forms.GroupBox();
            this.buttonTargetColor = new System.Windows.Forms.Button();
            this.buttonTargetFont = new System.Windows.Forms.Button();
            this.colorDialogTarget = new System.Windows.Forms.ColorDialog();
            this._fb72_ = new System.Windows.Forms.FontDialog();
            this.groupBoxTargetAlignment = new System.Windows.Forms.GroupBox();
            this.groupBoxTargetVertical = new System.Windows.Forms.GroupBox();
            this.radioTargetTop = new System.Windows.Forms.RadioButton();
            this.radioTargetBottom = new System.Windows.Forms.RadioButton();
            this.radioTargetMiddle = new System.Windows.Forms.RadioButton();
            this.groupBoxTargetHorizontal = new System.Windows.Forms.GroupBox();
            this.radioTargetCenter = new System.Windows.Forms.RadioButton();
            this.radioTargetRight = new System.Windows.Forms.RadioButton();
            this.radioTargetLeft = new System.Windows.Forms.RadioButton();
            this._f29_ = new System.Windows.Forms.Button();
            this.comboBoxLayer = new System.Windows.Forms.ComboBox();
            this.labelLayer = new System.Windows.Forms.Label();
            this.groupBoxLinkTextAttributes = new System.Windows.Forms.GroupBox();
            this.buttonLinkColor = new System.Windows.Forms.Button();
            this.buttonLinkFont = new System.Windows.Forms.Button();
            this.groupBoxLinkAlignment = new System.Windows.Forms.GroupBox();
            this.groupBoxLinkVertical = new System.Windows.Forms.GroupBox();
            this.radioLinkTop = new System.Windows.Forms.RadioButton();
            this.radioLinkBottom = new System.Windows.Forms.RadioButton();
            this.radioLinkMiddle = new System.Windows.Forms.RadioButton();
            this.groupBoxLinkHorizontal = new System.Windows.Forms.GroupBox();
            this.radioLinkCenter = new System.Windows.Forms.RadioButton();
            this.radioLinkRight = new System.Windows.Forms.RadioButton();
            this.radioLinkLeft = new System.Windows.Forms.RadioButton();
            this.colorDialogLink = new System.Windows.Forms.ColorDialog();
            this._fb83_ = new System.Windows.Forms.FontDialog();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.groupBoxTarget = new System.Windows.Forms.GroupBox();
            this.checkBoxIsLink = new System.Windows.Forms.CheckBox();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.groupBoxLink = new System.Windows.Forms.GroupBox();
            this.radioDisplayTargetLocation = new System.Windows.Forms.RadioButton();
            this.radioDisplayTargetDescription = new System.Windows.Forms.RadioButton();
            this.groupBoxTargetTextAttributes.SuspendLayout();
            this.groupBoxTargetAlignment.SuspendLayout();
            this.groupBoxTargetVertical.SuspendLayout();
            this.groupBoxTargetHorizontal.SuspendLayout();
            this.groupBoxLinkTextAttributes.SuspendLayout();
            this.groupBoxLinkAlignment.SuspendLayout();
            this.groupBoxLinkVertical.SuspendLayout();
            this.groupBoxLinkHorizontal.SuspendLayout();
            this.groupBoxTarget.SuspendLayout();
            this.groupBoxLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonApply
            // 
            this.ButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonApply.Location = new System.Drawing.Point(369, 454);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(90, 23);
            this.ButtonApply.TabIndex = 6;
            this.ButtonApply.Text = "~ButtonApply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(288, 454);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(207, 454);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // textBoxTargetText
            // 
            this.textBoxTargetText.Location = new System.Drawing.Point(123, 54);
            this.textBoxTargetText.Name = "textBoxTargetText";
            this.textBoxTargetText.ReadOnly = true;
            this.textBoxTargetText.Size = new System.Drawing.Size(182, 20);
            this.textBoxTargetText.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "~LabelTargetText";
            // 
            // labelReferenceLabel
            // 
            this.labelReferenceLabel.AutoSize = true;
            this.labelReferenceLabel.Location = new System.Drawing.Point(12, 48);
            this.labelReferenceLabel.Name = "labelReferenceLabel";
            this.labelReferenceLabel.Size = new System.Drawing.Size(116, 13);
            this.labelReferenceLabel.TabIndex = 2;
            this.labelReferenceLabel.Text = "~LabelReferenceLabel";
            // 
            // textBoxReferenceLabel
            // 
            this.textBoxReferenceLabel.Location = new System.Drawing.Point(123, 45);
            this.textBoxReferenceLabel.Name = "textBoxReferenceLabel";
            this.textBoxReferenceLabel.Size = new System.Drawing.Size(182, 20);
            this.textBoxReferenceLabel.TabIndex = 3;
            this.textBoxReferenceLabel.TextChanged += new System.EventHandler(this.TextBoxReferenceLabel_TextChanged);
            // 
            // checkBoxDisplayTargetText
            // 
            this.checkBoxDisplayTargetText.AutoSize = true;
            this.checkBoxDisplayTargetText.Location = new System.Drawing.Point(15, 80);
            this.checkBoxDisplayTargetText.Name = "checkBoxDisplayTargetText";
            this.checkBoxDisplayTargetText.Size = new System.Drawing.Size(150, 17);
            this.checkBoxDisplayTargetText.TabIndex = 3;
            this.checkBoxDisplayTargetText.Text = "~OptionDisplayTargetText";
            this.checkBoxDisplayTargetText.UseVisualStyleBackColor = true;
            this.checkBoxDisplayTargetText.CheckedChanged += new System.EventHandler(this.CheckBoxDisplayTargetText_CheckedChanged);
            // 
            // buttonOpenTargetPage
            // 
            this.buttonOpenTargetPage.Location = new System.Drawing.Point(6, 19);
            this.buttonOpenTargetPage.Name = "buttonOpenTargetPage";
            this.buttonOpenTargetPage.Size = new System.Drawing.Size(186, 23);
            this.buttonOpenTargetPage.TabIndex = 0;
            this.buttonOpenTargetPage.Text = "~ButtonOpenTargetPage";
            this.buttonOpenTargetPage.UseVisualStyleBackColor = true;
            this.buttonOpenTargetPage.Click += new System.EventHandler(this.ButtonOpenTargetPage_Click);
            // 
            // groupBoxTargetTextAttributes
            // 
            this.groupBoxTargetTextAttributes.Controls.Add(this.buttonTargetColor);
            this.groupBoxTargetTextAttributes.Controls.Add(this.buttonTargetFont);
            this.groupBoxTargetTextAttributes.Location = new System.Drawing.Point(317, 19);
            this.groupBoxTargetTextAttributes.Name = "groupBoxTargetTextAttributes";
            this.groupBoxTargetTextAttributes.Size = new System.Drawing.Size(198, 51);
            this.groupBoxTargetTextAttributes.TabIndex = 2;
            this.groupBoxTargetTextAttributes.TabStop = false;
            this.groupBoxTargetTextAttributes.Text = "~TextAttributes";
            // 
            // buttonTargetColor
            // 
            this.buttonTargetColor.Location = new System.Drawing.Point(108, 19);
            this.buttonTargetColor.Name = "buttonTargetColor";
            this.buttonTargetColor.Size = new System.Drawing.Size(84, 23);
            this.buttonTargetColor.TabIndex = 1;
            this.buttonTargetColor.Text = "~ButtonColor";
            this.buttonTargetColor.UseVisualStyleBackColor = true;
            this.buttonTargetColor.Click += new System.EventHandler(this.ButtonTargetColor_Click);
            // 
            // buttonTargetFont
            // 
            this.buttonTargetFont.Location = new System.Drawing.Point(6, 19);
            this.buttonTargetFont.Name = "buttonTargetFont";
            this.buttonTargetFont.Size = new System.Drawing.Size(96, 23);
            this.buttonTargetFont.TabIndex = 0;
            this.buttonTargetFont.Text = "~ButtonFont";
            this.buttonTargetFont.UseVisualStyleBackColor = true;
            this.buttonTargetFont.Click += new System.EventHandler(this.ButtonTargetFont_Click);
            // 
            // _fb72_
            // 
            this._fb72_.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // groupBoxTargetAlignment
            // 
            this.groupBoxTargetAlignment.Controls.Add(this.groupBoxTargetVertical);
            this.groupBoxTargetAlignment.Controls.Add(this.groupBoxTargetHorizontal);
            this.groupBoxTargetAlignment.Location = new System.Drawing.Point(317, 76);
            this.groupBoxTargetAlignment.Name = "groupBoxTargetAlignment";
            this.groupBoxTargetAlignment.Size = new System.Drawing.Size(198, 115);
            this.groupBoxTargetAlignment.TabIndex = 3;
            this.groupBoxTargetAlignment.TabStop = false;
            this.groupBoxTargetAlignment.Text = "~TextAlignment";
            // 
            // groupBoxTargetVertical
            // 
            this.groupBoxTargetVertical.Controls.Add(this.radioTargetTop);
            this.groupBoxTargetVertical.Controls.Add(this.radioTargetBottom);
            this.groupBoxTargetVertical.Controls.Add(this.radioTargetMiddle);
            this.groupBoxTargetVertical.Location = new System.Drawing.Point(102, 19);
            this.groupBoxTargetVertical.Name = "groupBoxTargetVertical";
            this.groupBoxTargetVertical.Size = new System.Drawing.Size(90, 86);
            this.groupBoxTargetVertical.TabIndex = 1;
            this.groupBoxTargetVertical.TabStop = false;
            this.groupBoxTargetVertical.Text = "~VerticalAlignment";
            // 
            // radioTargetTop
            // 
            this.radioTargetTop.AutoSize = true;
            this.radioTargetTop.Location = new System.Drawing.Point(6, 19);
            this.radioTargetTop.Name = "radioTargetTop";
            this.radioTargetTop.Size = new System.Drawing.Size(97, 17);
            this.radioTargetTop.TabIndex = 0;
            this.radioTargetTop.TabStop = true;
            this.radioTargetTop.Text = "~TopAlignment";
            this.radioTargetTop.UseVisualStyleBackColor = true;
            // 
            // radioTargetBottom
            // 
            this.radioTargetBottom.AutoSize = true;
            this.radioTargetBottom.Location = new System.Drawing.Point(6, 61);
            this.radioTargetBottom.Name = "radioTargetBottom";
            this.radioTargetBottom.Size = new System.Drawing.Size(111, 17);
            this.radioTargetBottom.TabIndex = 3;
            this.radioTargetBottom.TabStop = true;
            this.radioTargetBottom.Text = "~BottomAlignment";
            this.radioTargetBottom.UseVisualStyleBackColor = true;
            // 
            // radioTargetMiddle
            // 
            this.radioTargetMiddle.AutoSize = true;
            this.radioTargetMiddle.Location = new System.Drawing.Point(6, 40);
            this.radioTargetMiddle.Name = "radioTargetMiddle";
            this.radioTargetMiddle.Size = new System.Drawing.Size(144, 17);
            this.radioTargetMiddle.TabIndex = 1;
            this.radioTargetMiddle.TabStop = true;
            this.radioTargetMiddle.Text = "~CenterAlignmentVertical";
            this.radioTargetMiddle.UseVisualStyleBackColor = true;
            // 
            // groupBoxTargetHorizontal
            // 
            this.groupBoxTargetHorizontal.Controls.Add(this.radioTargetCenter);
            this.groupBoxTargetHorizontal.Controls.Add(this.radioTargetRight);
            this.groupBoxTargetHorizontal.Controls.Add(this.radioTargetLeft);
            this.groupBoxTargetHorizontal.Location = new System.Drawing.Point(6, 19);
            this.groupBoxTargetHorizontal.Name = "groupBoxTargetHorizontal";
            this.groupBoxTargetHorizontal.Size = new System.Drawing.Size(90, 86);
            this.groupBoxTargetHorizontal.TabIndex = 0;
            this.groupBoxTargetHorizontal.TabStop = false;
            this.groupBoxTargetHorizontal.Text = "~HorizontalAlignment";
            // 
            // radioTargetCenter
            // 
            this.radioTargetCenter.AutoSize = true;
            this.radioTargetCenter.Location = new System.Drawing.Point(6, 40);
            this.radioTargetCenter.Name = "radioTargetCenter";
            this.radioTargetCenter.Size = new System.Drawing.Size(156, 17);
            this.radioTargetCenter.TabIndex = 1;
            this.radioTargetCenter.TabStop = true;
            this.radioTargetCenter.Text = "~CenterAlignmentHorizontal";
            this.radioTargetCenter.UseVisualStyleBackColor = true;
            // 
            // radioTargetRight
            // 
            this.radioTargetRight.AutoSize = true;
            this.radioTargetRight.Location = new System.Drawing.Point(6, 61);
            this.radioTargetRight.Name = "radioTargetRight";
            this.radioTargetRight.Size = new System.Drawing.Size(103, 17);
            this.radioTargetRight.TabIndex = 2;
            this.radioTargetRight.TabStop = true;
            this.radioTargetRight.Text = "~RightAlignment";
            this.radioTargetRight.UseVisualStyleBackColor = true;
            // 
            // radioTargetLeft
            // 
            this.radioTargetLeft.AutoSize = true;
            this.radioTargetLeft.Location = new System.Drawing.Point(6, 19);
            this.radioTargetLeft.Name = "radioTargetLeft";
            this.radioTargetLeft.Size = new System.Drawing.Size(96, 17);
            this.radioTargetLeft.TabIndex = 0;
            this.radioTargetLeft.TabStop = true;
            this.radioTargetLeft.Text = "~LeftAlignment";
            this.radioTargetLeft.UseVisualStyleBackColor = true;
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(465, 454);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 7;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // comboBoxLayer
            // 
            this.comboBoxLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLayer.FormattingEnabled = true;
            this.comboBoxLayer.Location = new System.Drawing.Point(94, 12);
            this.comboBoxLayer.Name = "comboBoxLayer";
            this.comboBoxLayer.Size = new System.Drawing.Size(249, 21);
            this.comboBoxLayer.TabIndex = 3;
            // 
            // labelLayer
            // 
            this.labelLayer.AutoSize = true;
            this.labelLayer.Location = new System.Drawing.Point(14, 15);
            this.labelLayer.Name = "labelLayer";
            this.labelLayer.Size = new System.Drawing.Size(66, 13);
            this.labelLayer.TabIndex = 2;
            this.labelLayer.Text = "~LabelLayer";
            // 
            // groupBoxLinkTextAttributes
            // 
            this.groupBoxLinkTextAttributes.Controls.Add(this.buttonLinkColor);
            this.groupBoxLinkTextAttributes.Controls.Add(this.buttonLinkFont);
            this.groupBoxLinkTextAttributes.Location = new System.Drawing.Point(317, 19);
            this.groupBoxLinkTextAttributes.Name = "groupBoxLinkTextAttributes";
            this.groupBoxLinkTextAttributes.Size = new System.Drawing.Size(198, 51);
            this.groupBoxLinkTextAttributes.TabIndex = 4;
            this.groupBoxLinkTextAttributes.TabStop = false;
            this.groupBoxLinkTextAttributes.Text = "~TextAttributes";
            // 
            // buttonLinkColor
            // 
            this.buttonLinkColor.Location = new System.Drawing.Point(108, 19);
            this.buttonLinkColor.Name = "buttonLinkColor";
            this.buttonLinkColor.Size = new System.Drawing.Size(84, 23);
            this.buttonLinkColor.TabIndex = 1;
            this.buttonLinkColor.Text = "~ButtonColor";
            this.buttonLinkColor.UseVisualStyleBackColor = true;
            this.buttonLinkColor.Click += new System.EventHandler(this.ButtonLinkColor_Click);
            // 
            // buttonLinkFont
            // 
            this.buttonLinkFont.Location = new System.Drawing.Point(6, 19);
            this.buttonLinkFont.Name = "buttonLinkFont";
            this.buttonLinkFont.Size = new System.Drawing.Size(96, 23);
            this.buttonLinkFont.TabIndex = 0;
            this.buttonLinkFont.Text = "~ButtonFont";
            this.buttonLinkFont.UseVisualStyleBackColor = true;
            this.buttonLinkFont.Click += new System.EventHandler(this.ButtonLinkFont_Click);
            // 
            // groupBoxLinkAlignment
            // 
            this.groupBoxLinkAlignment.Controls.Add(this.groupBoxLinkVertical);
            this.groupBoxLinkAlignment.Controls.Add(this.groupBoxLinkHorizontal);
            this.groupBoxLinkAlignment.Location = new System.Drawing.Point(317, 76);
            this.groupBoxLinkAlignment.Name = "groupBoxLinkAlignment";
            this.groupBoxLinkAlignment.Size = new System.Drawing.Size(198, 115);
            this.groupBoxLinkAlignment.TabIndex = 5;
            this.groupBoxLinkAlignment.TabStop = false;
            this.groupBoxLinkAlignment.Text = "~TextAlignment";
            // 
            // groupBoxLinkVertical
            // 
            this.groupBoxLinkVertical.Controls.Add(this.radioLinkTop);
            this.groupBoxLinkVertical.Controls.Add(this.radioLinkBottom);
            this.groupBoxLinkVertical.Controls.Add(this.radioLinkMiddle);
            this.groupBoxLinkVertical.Location = new System.Drawing.Point(102, 19);
            this.groupBoxLinkVertical.Name = "groupBoxLinkVertical";
            this.groupBoxLinkVertical.Size = new System.Drawing.Size(90, 86);
            this.groupBoxLinkVertical.TabIndex = 1;
            this.groupBoxLinkVertical.TabStop = false;
            this.groupBoxLinkVertical.Text = "~VerticalAlignment";
            // 
            // radioLinkTop
            // 
            this.radioLinkTop.AutoSize = true;
            this.radioLinkTop.Location = new System.Drawing.Point(6, 19);
            this.radioLinkTop.Name = "radioLinkTop";
            this.radioLinkTop.Size = new System.Drawing.Size(97, 17);
            this.radioLinkTop.TabIndex = 0;
            this.radioLinkTop.TabStop = true;
            this.radioLinkTop.Text = "~TopAlignment";
            this.radioLinkTop.UseVisualStyleBackColor = true;
            // 
            // radioLinkBottom
            // 
            this.radioLinkBottom.AutoSize = true;
            this.radioLinkBottom.Location = new System.Drawing.Point(6, 61);
            this.radioLinkBottom.Name = "radioLinkBottom";
            this.radioLinkBottom.Size = new System.Drawing.Size(111, 17);
            this.radioLinkBottom.TabIndex = 3;
            this.radioLinkBottom.TabStop = true;
            this.radioLinkBottom.Text = "~BottomAlignment";
            this.radioLinkBottom.UseVisualStyleBackColor = true;
            // 
            // radioLinkMiddle
            // 
            this.radioLinkMiddle.AutoSize = true;
            this.radioLinkMiddle.Location = new System.Drawing.Point(6, 40);
            this.radioLinkMiddle.Name = "radioLinkMiddle";
            this.radioLinkMiddle.Size = new System.Drawing.Size(144, 17);
            this.radioLinkMiddle.TabIndex = 1;
            this.radioLinkMiddle.TabStop = true;
            this.radioLinkMiddle.Text = "~CenterAlignmentVertical";
            this.radioLinkMiddle.UseVisualStyleBackColor = true;
            // 
            // groupBoxLinkHorizontal
            // 
            this.groupBoxLinkHorizontal.Controls.Add(this.radioLinkCenter);
            this.groupBoxLinkHorizontal.Controls.Add(this.radioLinkRight);
            this.groupBoxLinkHorizontal.Controls.Add(this.radioLinkLeft);
            this.groupBoxLinkHorizontal.Location = new System.Drawing.Point(6, 19);
            this.groupBoxLinkHorizontal.Name = "groupBoxLinkHorizontal";
            this.groupBoxLinkHorizontal.Size = new System.Drawing.Size(90, 86);
            this.groupBoxLinkHorizontal.TabIndex = 0;
            this.groupBoxLinkHorizontal.TabStop = false;
            this.groupBoxLinkHorizontal.Text = "~HorizontalAlignment";
            // 
            // radioLinkCenter
            // 
            this.radioLinkCenter.AutoSize = true;
            this.radioLinkCenter.Location = new System.Drawing.Point(6, 40);
            this.radioLinkCenter.Name = "radioLinkCenter";
            this.radioLinkCenter.Size = new System.Drawing.Size(156, 17);
            this.radioLinkCenter.TabIndex = 1;
            this.radioLinkCenter.TabStop = true;
            this.radioLinkCenter.Text = "~CenterAlignmentHorizontal";
            this.radioLinkCenter.UseVisualStyleBackColor = true;
            // 
            // radioLinkRight
            // 
            this.radioLinkRight.AutoSize = true;
            this.radioLinkRight.Location = new System.Drawing.Point(6, 61);
            this.radioLinkRight.Name = "radioLinkRight";
            this.radioLinkRight.Size = new System.Drawing.Size(103, 17);
            this.radioLinkRight.TabIndex = 2;
            this.radioLinkRight.TabStop = true;
            this.radioLinkRight.Text = "~RightAlignment";
            this.radioLinkRight.UseVisualStyleBackColor = true;
            // 
            // radioLinkLeft
            // 
            this.radioLinkLeft.AutoSize = true;
            this.radioLinkLeft.Location = new System.Drawing.Point(6, 19);
            this.radioLinkLeft.Name = "radioLinkLeft";
            this.radioLinkLeft.Size = new System.Drawing.Size(96, 17);
            this.radioLinkLeft.TabIndex = 0;
            this.radioLinkLeft.TabStop = true;
            this.radioLinkLeft.Text = "~LeftAlignment";
            this.radioLinkLeft.UseVisualStyleBackColor = true;
            // 
            // _fb83_
            // 
            this._fb83_.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(172, 71);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(133, 23);
            this.buttonBrowse.TabIndex = 5;
            this.buttonBrowse.Text = "~ButtonBrowse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // groupBoxTarget
            // 
            this.groupBoxTarget.Controls.Add(this.checkBoxIsLink);
            this.groupBoxTarget.Controls.Add(this.labelReferenceLabel);
            this.groupBoxTarget.Controls.Add(this.textBoxText);
            this.groupBoxTarget.Controls.Add(this.textBoxReferenceLabel);
            this.groupBoxTarget.Controls.Add(this.labelText);
            this.groupBoxTarget.Controls.Add(this.buttonBrowse);
            this.groupBoxTarget.Controls.Add(this.groupBoxTargetTextAttributes);
            this.groupBoxTarget.Controls.Add(this.groupBoxTargetAlignment);
            this.groupBoxTarget.Location = new System.Drawing.Point(12, 39);
            this.groupBoxTarget.Name = "groupBoxTarget";
            this.groupBoxTarget.Size = new System.Drawing.Size(527, 199);
            this.groupBoxTarget.TabIndex = 0;
            this.groupBoxTarget.TabStop = false;
            // 
            // checkBoxIsLink
            // 
            this.checkBoxIsLink.AutoSize = true;
            this.checkBoxIsLink.Location = new System.Drawing.Point(15, 75);
            this.checkBoxIsLink.Name = "checkBoxIsLink";
            this.checkBoxIsLink.Size = new System.Drawing.Size(92, 17);
            this.checkBoxIsLink.TabIndex = 4;
            this.checkBoxIsLink.Text = "~OptionIsLink";
            this.checkBoxIsLink.UseVisualStyleBackColor = true;
            this.checkBoxIsLink.CheckedChanged += new System.EventHandler(this.CheckBoxIsLink_CheckedChanged);
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new System.Drawing.Point(123, 19);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new System.Drawing.Size(182, 20);
            this.textBoxText.TabIndex = 1;
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(12, 22);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(61, 13);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "~LabelText";
            // 
            // groupBoxLink
            // 
            this.groupBoxLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxLink.Controls.Add(this.radioDisplayTargetLocation);
            this.groupBoxLink.Controls.Add(this.radioDisplayTargetDescription);
            this.groupBoxLink.Controls.Add(this.textBoxTargetText);
            this.groupBoxLink.Controls.Add(this.label2);
            this.groupBoxLink.Controls.Add(this.groupBoxLinkAlignment);
            this.groupBoxLink.Controls.Add(this.checkBoxDisplayTargetText);
            this.groupBoxLink.Controls.Add(this.buttonOpenTargetPage);
            this.groupBoxLink.Controls.Add(this.groupBoxLinkTextAttributes);
            this.groupBoxLink.Location = new System.Drawing.Point(12, 244);
            this.groupBoxLink.Name = "groupBoxLink";
            this.groupBoxLink.Size = new System.Drawing.Size(527, 198);
            this.groupBoxLink.TabIndex = 1;
            this.groupBoxLink.TabStop = false;
            // 
            // radioDisplayTargetLocation
            // 
            this.radioDisplayTargetLocation.AutoSize = true;
            this.radioDisplayTargetLocation.Location = new System.Drawing.Point(37, 126);
            this.radioDisplayTargetLocation.Name = "radioDisplayTargetLocation";
            this.radioDisplayTargetLocation.Size = new System.Drawing.Size(169, 17);
            this.radioDisplayTargetLocation.TabIndex = 7;
            this.radioDisplayTargetLocation.TabStop = true;
            this.radioDisplayTargetLocation.Text = "~OptionDisplayTargetLocation";
            this.radioDisplayTargetLocation.UseVisualStyleBackColor = true;
            this.radioDisplayTargetLocation.Click += new System.EventHandler(this.RadioDisplayTarget_Changed);
            // 
            // radioDisplayTargetDescription
            // 
            this.radioDisplayTargetDescription.AutoSize = true;
            this.radioDisplayTargetDescription.Location = new System.Drawing.Point(37, 103);
            this.radioDisplayTargetDescription.Name = "radioDisplayTargetDescription";
            this.radioDisplayTargetDescription.Size = new System.Drawing.Size(181, 17);
            this.radioDisplayTargetDescription.TabIndex = 6;
            this.radioDisplayTargetDescription.TabStop = true;
            this.radioDisplayTargetDescription.Text = "~OptionDisplayTargetDescription";
            this.radioDisplayTargetDescription.UseVisualStyleBackColor = true;
            this.radioDisplayTargetDescription.CheckedChanged += new System.EventHandler(this.RadioDisplayTarget_Changed);
            // 
            // _c2a_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(552, 489);
            this.Controls.Add(this.groupBoxLink);
            this.Controls.Add(this.groupBoxTarget);
            this.Controls.Add(this.comboBoxLayer);
            this.Controls.Add(this.labelLayer);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_c2a_";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "~TitleCrossReference";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.groupBoxTargetTextAttributes.ResumeLayout(false);
            this.groupBoxTargetAlignment.ResumeLayout(false);
            this.groupBoxTargetVertical.ResumeLayout(false);
            this.groupBoxTargetVertical.PerformLayout();
            this.groupBoxTargetHorizontal.ResumeLayout(false);
            this.groupBoxTargetHorizontal.PerformLayout();
            this.groupBoxLinkTextAttributes.ResumeLayout(false);
            this.groupBoxLinkAlignment.ResumeLayout(false);
            this.groupBoxLinkVertical.ResumeLayout(false);
            this.groupBoxLinkVertical.PerformLayout();
            this.groupBoxLinkHorizontal.ResumeLayout(false);
            this.groupBoxLinkHorizontal.PerformLayout();
            this.groupBoxTarget.ResumeLayout(false);
            this.groupBoxTarget.PerformLayout();
            this.groupBoxLink.ResumeLayout(false);
            this.groupBoxLink.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
