/*
 * Wires up and handles the controls of the _c22_ properties form for one component, whose ID _f5a_
 * is looked up again in circ by most handlers, so a component that has gone makes the form close.
 * Line-style, label, image, annotation, actuator check-box and attribute-grid controls change form
 * state, and many of them then call _f86f_, _f975_ or _f83d_. The _f59_ flag is raised around
 * modal dialogs, and _f982_ does nothing while it is set, so clipboard and grid toolbar states are
 * not recomputed meanwhile. Both trace buttons run _f90_ first and then ask _f3c_ to show a
 * related object, calling _f3c_._f555_ first when that object lies in another circuit of prj.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.IO;
using GalriVia;
using FS5PropertyControlManual;

namespace EvviVan
{
    public partial class _c22_ : Form
    {
        /// <summary>
        /// Hooks the callbacks of the line, hatching and label controls to this form's handlers.
        /// Every ActivateCallBackDelegate slot points at _f953_, both colour combos share _f954_
        /// and both cap combos share _f955_, so one handler serves each kind of change whichever
        /// control raised it.
        /// </summary>
        private void _f95a_(object sender, EventArgs e)
        {
            //Initialize the line control callback functions:
            comboBoxLineColor._f39ed_ = new LineCtrls.ActivateCallBackDelegate(_f953_);
            comboBoxLineColor._f39ec_ = new LineCtrls.ColorCallBackDelegate(_f954_);
            comboBoxBackgroundColor._f39ed_ = new LineCtrls.ActivateCallBackDelegate(_f953_);
            comboBoxBackgroundColor._f39ec_ = new LineCtrls.ColorCallBackDelegate(_f954_);
            // The width and style combos report through their own delegate types, to _f957_ and
            // _f958_; the hatching control reports to _f956_.
            comboBoxLineWidth._f3a05_ = new LineCtrls._c203_.WidthCallBackDelegate(_f957_);
            comboBoxLineStyle._f3a00_ = new LineCtrls.LineStyleControl.StyleCallBackDelegate(_f958_);
            hatchingControl._f39ed_ = new FTHatchingControl.ActivateCallBackDelegate(_f953_);
            hatchingControl._f448b_ = new FTHatchingControl.HatchingCallBackDelegate(_f956_);
            comboBoxLineStartCap._f39f4_ = new LineCtrls._c201_.LineEndCapCallBackDelegate(_f955_);
            comboBoxLineEndCap._f39f4_ = new LineCtrls._c201_.LineEndCapCallBackDelegate(_f955_);

            // Only LabelCtrl._c208_ children of panelConnectionLabelBackgound are hooked. Each
            // gets the preview refresh _f83d_ and the apply handler _f90_. It also gets
            // _f3c_._f4ed_ and _f3c_._f555_, the same pair the trace buttons below use to open a
            // component and to switch circuit.
            foreach (Control c in panelConnectionLabelBackgound.Controls)
                if (c is LabelCtrl._c208_)
                {
                    LabelCtrl._c208_ lc = (LabelCtrl._c208_)c;
                    lc._f39ed_ = new LabelCtrl.ActivateCallBackDelegate(_f953_);
                    lc._f3a4d_ = new LabelCtrl.UpdatePreviewBoxCallbackDelegate(_f83d_);
                    lc._f3a4e_ = new LabelCtrl.OpenCompPropsDelegate(_f3c_._f4ed_);
                    lc._f3a4f_ = new LabelCtrl.SetCircuitViewCallBackDelegate(_f3c_._f555_);
                    lc._f90_ = new LabelCtrl.ButtonApply_ClickDelegate(_f90_);
                }
            // comboBoxLineStartCap is drawn mirrored because it is the start cap of the line.
            comboBoxLineStartCap.reverse = true;

            // The three entries are added in a fixed order that _f999_ relies on: index 0 is the
            // primary symbol, 1 the secondary symbol and 2 the sub-symbol.
            comboBoxParentSymbolType.Items.Clear();
            comboBoxParentSymbolType.Items.Add(SharedResources.TransProg("~PrimarySymbol"));
            comboBoxParentSymbolType.Items.Add(SharedResources.TransProg("~SecondarySymbol"));
            comboBoxParentSymbolType.Items.Add(SharedResources.TransProg("~SubSymbol"));

            // A button image is enlarged only when it is more than 2 pixels shorter than its
            // control, and it is then scaled to a square of the control height. For example, a
            // 16-pixel image on a 24-pixel button becomes 24 by 24, while a 22-pixel image stays
            // as it is.
            if ((radioButtonStartArrowNone.Image != null) && ((radioButtonStartArrowNone.Height - 2) > radioButtonStartArrowNone.Image.Height))
                radioButtonStartArrowNone.Image = new Bitmap(radioButtonStartArrowNone.Image, radioButtonStartArrowNone.Height, radioButtonStartArrowNone.Height);

            if ((PictureBoxNoLogo.Image != null) && ((PictureBoxNoLogo.Height - 2) > PictureBoxNoLogo.Image.Height))
                PictureBoxNoLogo.Image = new Bitmap(PictureBoxNoLogo.Image, PictureBoxNoLogo.Height, PictureBoxNoLogo.Height);

            // ButtonOK becomes the Enter-key default only when _f3c_._f11e2_._f1104_ is set;
            // textBoxAnnotation_Leave sets it again without that check.
            if (_f3c_._f11e2_._f1104_)
                this.AcceptButton = ButtonOK;
        }
        /// <summary>
        /// Restores the line-style page to its defaults. The visibility of comboBoxBackgroundColor
        /// chooses between two default sets: visible gives a black line, while hidden gives a
        /// transparent line and turns the sub-line off.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            //Page line-styles:
            textBoxLineWidth.Text = "1";
            textBoxLineWidthSubLine.Text = "1";
            textBoxLineAngle.Text = "0";
            if (comboBoxBackgroundColor.Visible)
                comboBoxLineColor.color = Color.Black;
            else
            {
                comboBoxLineColor.color = Color.Transparent;
                checkBoxEnableSubLine.Checked = false;
            }
            checkBoxDashedLine.Checked = false;
            checkBoxDashedSubLine.Checked = false;
            radioButtonStartArrowNone.Checked = true;
            textBoxStubLength1.Text = "0";
            textBoxStubLength2.Text = "0";
            // The width combo takes SharedResources._f2545_ rather than the literal 1 written to
            // the width text boxes.
            comboBoxLineWidth.thickness = SharedResources._f2545_;
            comboBoxLineStyle.style = LineStyle.STY_STDLINE;
            comboBoxLineStartCap.cap = _f2e9c_.CAP_NONE;
            comboBoxLineEndCap.cap = _f2e9c_.CAP_NONE;
        }
        /// <summary>
        /// Opens the attribute browser seeded with the current reference text and writes the chosen
        /// name back into textBoxClick. The three browser flags are all the same value: true only
        /// when an action item is selected and its _fe81_ equals _c135_._f2a2a_._e166_, and false
        /// when nothing is selected.
        /// </summary>
        private void _f95b_(TextBox textBoxClick, ComboBox comboBoxClick)
        {
            bool isPrimary = (comboBoxClick.SelectedIndex >= 0) && (((FTComponent._c135_)comboBoxClick.SelectedItem)._fe81_ == FTComponent._c135_._f2a2a_._e166_);
            BrowseObjectsCtrl.BrowseAttribs browseDlg = new BrowseObjectsCtrl.BrowseAttribs(prj, circ, _f3c_._f11e2_._f1112_, isPrimary, isPrimary, isPrimary, false, false, textBoxClick.Text, -1L, null, null);
            if (browseDlg.ShowDialog(this) == DialogResult.OK)
                if (browseDlg._f6d_ != null)
                {
                    // Everything up to and including the first dot is stripped, but only when that
                    // dot is not the first character. For example, P1.Valve gives Valve, a.b.c
                    // gives b.c, and .x stays unchanged.
                    int idx = browseDlg._f6d_.IndexOf('.');
                    if (idx > 0)
                        browseDlg._f6d_ = browseDlg._f6d_.Remove(0, idx + 1);
                    textBoxClick.Text = browseDlg._f6d_;
                }
        }
        /// <summary>
        /// Each of the five reference buttons pairs one text box with its action combo. Each raises
        /// _f59_ for the whole time the modal browser is open, so _f982_ does nothing meanwhile.
        /// </summary>
        private void _f95d_(object sender, EventArgs e)
        {
            _f59_ = true;
            _f95b_(textBoxReferenceMouseOver, comboBoxMouseOverAction);
            _f59_ = false;
        }
        private void _f95e_(object sender, EventArgs e)
        {
            _f59_ = true;
            _f95b_(textBoxReferenceRightMouseDoubleClick, comboBoxRightMouseDoubleClickAction);
            _f59_ = false;
        }
        private void _f95f_(object sender, EventArgs e)
        {
            _f59_ = true;
            _f95b_(textBoxReferenceRightMouseClick, comboBoxRightMouseClickAction);
            _f59_ = false;
        }
        private void _f960_(object sender, EventArgs e)
        {
            _f59_ = true;
            _f95b_(textBoxReferenceLeftMouseDoubleClick, comboBoxLeftMouseDoubleClickAction);
            _f59_ = false;
        }
        private void _f961_(object sender, EventArgs e)
        {
            _f59_ = true;
            _f95b_(textBoxReferenceLeftMouseClick, comboBoxLeftMouseClickAction);
            _f59_ = false;
        }

        private void buttonUFO1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lets the user pick an image file and shows it in the preview. The component is looked up
        /// by _f5a_ first, and the form closes if it no longer exists.
        /// </summary>
        private void buttonAttachImage_Click(object sender, EventArgs e)
        {
            FTComponent cbase = circ._f3e2_(_f5a_);
            if (cbase == null)
            {
                Close();
                return;
            }

            _f59_ = true;
            // _c163_ gets xml._f2cd8_ as its bitmap loader; _f3123_ is the file dialog whose
            // options and filter are set here.
            _c163_ fd = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(xml._f2cd8_), false, SharedResources.TransProg("~TitleSelectFile"));
            fd._f3124_ = GalriVia.Controls._f3130_.Bottom;
            fd._f3123_.AddExtension = true;
            fd._f3123_.Filter = SharedResources.TransProg("~FileTypeImageFiles") + @"|*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + @"|*.*";
            DialogResult result = fd.ShowDialog(this);
            this.BringToFront();
            // The file name is read before Dispose so it is still available afterwards. It is used
            // only when the dialog returned OK, while _f59_ is cleared whatever the result.
            string fileName = fd._f3123_.FileName;
            fd.Dispose();

            if (result == DialogResult.OK)
            {
                textBoxImageFile.Text = fileName;
                // The preview is refreshed with cbase itself, not with the adjusted copy that
                // _f975_ builds.
                _f83d_(cbase);
            }
            _f59_ = false;
        }
        /// <summary>
        /// Marks the image path. An existing file enables buttonRemoveImage and uses the default
        /// text colour; any other text, empty included, turns red and disables the button. Any
        /// exception is swallowed.
        /// </summary>
        private void textBoxImageFilePath_TextChanged(object sender, EventArgs e)
        {
            try
            {
                bool fileExists = System.IO.File.Exists(textBoxImageFile.Text);
                buttonRemoveImage.Enabled = fileExists;
                if (fileExists)
                    textBoxImageFile.ForeColor = Control.DefaultForeColor;
                else
                    textBoxImageFile.ForeColor = Color.Red;
            }
            catch
            {
            }
        }
        /// <summary>
        /// While the annotation box has focus no AcceptButton is set, so Enter goes into the text
        /// rather than pressing OK; focus is then handed to richTextBox1.
        /// </summary>
        private void textBoxAnnotation_Enter(object sender, EventArgs e)
        {
            AcceptButton = null;
            richTextBox1.Focus();
        }
        private void textBoxAnnotation_Leave(object sender, EventArgs e)
        {
            AcceptButton = ButtonOK;
        }
        /// <summary>
        /// On the right side, piloted and pneumatic spring exclude each other: checking piloted
        /// clears spring, and the external-supply box is enabled while either is checked. This
        /// handler and its left-side twin also ask _f859_ whether checkBoxDominantPrimarySignal may
        /// be enabled, which can run checkBoxCircle2_EnabledChanged.
        /// </summary>
        private void checkBoxRadioButtonUFO1_OFF_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPilotedRight.Checked)
                checkBoxPneumaticSpringRight.Checked = false;
            checkBoxExternalSupplyActuatorRight.Enabled = checkBoxPilotedRight.Checked || checkBoxPneumaticSpringRight.Checked;
            checkBoxDominantPrimarySignal.Enabled = _f859_();
            _f86f_();
        }
        /// <summary>
        /// Mirror of the handler above: checking spring clears piloted. It refreshes the
        /// external-supply enable state but does not run the _f859_ check.
        /// </summary>
        private void checkBoxRadioButtonUFO1_Blinking_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPneumaticSpringRight.Checked)
                checkBoxPilotedRight.Checked = false;
            checkBoxExternalSupplyActuatorRight.Enabled = checkBoxPilotedRight.Checked || checkBoxPneumaticSpringRight.Checked;
            _f86f_();
        }
        /// <summary>
        /// Left-side counterpart of the right-side piloted handler, with the same exclusion and the
        /// same _f859_ check.
        /// </summary>
        private void checkBoxRadioButtonUFO2_OFF_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPilotedLeft.Checked)
                checkBoxPneumaticSpringLeft.Checked = false;
            checkBoxExternalSupplyActuatorLeft.Enabled = checkBoxPilotedLeft.Checked || checkBoxPneumaticSpringLeft.Checked;
            checkBoxDominantPrimarySignal.Enabled = _f859_();
            _f86f_();
        }
        /// <summary>
        /// Left-side counterpart of the spring handler, again without the _f859_ check.
        /// </summary>
        private void checkBoxRadioButtonUFO2_Blinking_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPneumaticSpringLeft.Checked)
                checkBoxPilotedLeft.Checked = false;
            checkBoxExternalSupplyActuatorLeft.Enabled = checkBoxPilotedLeft.Checked || checkBoxPneumaticSpringLeft.Checked;
            _f86f_();
        }
        /// <summary>
        /// Clears the external-supply check whenever this runs while that box is disabled, so an
        /// option the user cannot change is not left set.
        /// </summary>
        private void checkBoxTempUFO1_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxExternalSupplyActuatorRight.Enabled)
                checkBoxExternalSupplyActuatorRight.Checked = false;
        }
        private void checkBoxTempUFO2_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxExternalSupplyActuatorLeft.Enabled)
                checkBoxExternalSupplyActuatorLeft.Checked = false;
        }
        /// <summary>
        /// Makes the two sizes named areaL and areaR consistent. Without
        /// checkBoxDominantPrimarySignal they are made equal; with it they are ordered by the fixed
        /// side, and when _f2c54_ holds the other side becomes half. When _f9bb_ finds controls for
        /// both names, the values come from those attribute-page controls. Otherwise, and only when
        /// apply_button_prerssed is true, they are read from and written to the component's
        /// _f2633_. Nothing happens when _f822_ is null, and any exception is swallowed.
        /// </summary>
        private void _f96d_(FTComponent c, bool apply_button_prerssed)
        {
            if (_f822_ == null)
                return;
            try
            {
                string str1 = "areaL";
                string str2 = "areaR";
                // 100 is the fallback for each side whose control text does not parse.
                double xs = 100;
                double ys = 100;
                _c99_ myCfc1;
                _c3e_ ctrl1 = _f9bb_(str1, out myCfc1);
                _c99_ myCfc2;
                _c3e_ ctrl2 = _f9bb_(str2, out myCfc2);

                if ((ctrl1 != null) && (ctrl2 != null))
                {
                    double v;
                    // A comma is turned into a dot before parsing with _f3a_, so 12,5 is read as
                    // 12.5. The parsed number then goes through FTConvert._f300f_ with the
                    // control's unit.
                    if (double.TryParse(ctrl1.Value.Replace(',', '.'), NumberStyles.Float, _f3a_, out v))
                        xs = FTConvert._f300f_(v, FTConvert._f300c_(ctrl1.Unit));
                    if (double.TryParse(ctrl2.Value.Replace(',', '.'), NumberStyles.Float, _f3a_, out v))
                        ys = FTConvert._f300f_(v, FTConvert._f300c_(ctrl2.Unit));
                    // With checkBoxDominantPrimarySignal off, both sides are forced equal to the larger one,
                    // e.g. 80 and 120 both become 120.
                    if (!checkBoxDominantPrimarySignal.Checked)
                    {
                        if (ys != xs)
                        {
                            double size = Math.Max(xs, ys);

                            // The common size goes through FTConvert._f300e_ with each control's
                            // own unit before it is written back, so two controls in different
                            // units each get their own text.
                            xs = FTConvert._f300e_(size, FTConvert._f300c_(ctrl1.Unit));
                            ctrl1.Value = String.Format(_f3a_, "{0:G}", xs); // update the attribute-page control

                            ys = FTConvert._f300e_(size, FTConvert._f300c_(ctrl2.Unit));
                            ctrl2.Value = String.Format(_f3a_, "{0:G}", ys); // update the attribute-page control

                            // The two _c99_ objects receive the changed controls only when the
                            // values differed, so equal sizes leave the component values
                            // untouched.
                            myCfc1._fc69_(ctrl1); // update the component-value to the modified value
                            myCfc2._fc69_(ctrl2);
                        }
                    }
                    else
                    {
                        double xsl = xs;
                        double ysl = ys;

                        // With checkBoxDominantPrimarySignal on, the fixed side must be the longer one; the
                        // values are swapped if not, e.g. fixed width with 80 by 120 gives 120 by
                        // 80.
                        if (((radioButtonPrimarySignalLeft.Checked) && (xs <= ys)) ||
                            ((radioButtonPrimarySignalRight.Checked) && (xs >= ys)))
                        {
                            xsl = ys;
                            ysl = xs;
                        }
                        // When FTCompare._f2c54_ holds for the ordered pair, the side not chosen
                        // by the radios is set to half of the other. For example, with the left
                        // radio and xsl at 100, ysl becomes 50.
                        if (FTCompare._f2c54_(xsl, ysl))
                        {
                            if (radioButtonPrimarySignalLeft.Checked)
                                ysl = xsl / 2;
                            else
                                xsl = ysl / 2;
                        }
                        // An exact comparison with the inputs decides whether anything is written
                        // back; when nothing changed, the controls keep the text as typed.
                        if ((xsl != xs) || (ysl != ys))
                        {
                            xsl = FTConvert._f300e_(xsl, FTConvert._f300c_(ctrl1.Unit));
                            ctrl1.Value = String.Format(_f3a_, "{0:G}", xsl); // update the attribute-page control

                            ysl = FTConvert._f300e_(ysl, FTConvert._f300c_(ctrl2.Unit));
                            ctrl2.Value = String.Format(_f3a_, "{0:G}", ysl); // update the attribute-page control

                            myCfc1._fc69_(ctrl1); // update the component-value to the modified value
                            myCfc2._fc69_(ctrl2);
                        }
                    }
                }
                else if (apply_button_prerssed)
                {
                    // Without attribute controls, the values are read through _f2633_._f2a20_, and
                    // the block runs only if both names are found. The same rules apply, but the
                    // results are stored through _f2a24_ without any unit conversion.
                    if (c._f2633_._f2a20_(str1, out xs) &&
                        c._f2633_._f2a20_(str2, out ys))
                        if (!checkBoxDominantPrimarySignal.Checked)
                        {
                            if (ys != xs)
                            {
                                double size = Math.Max(xs, ys);

                                c._f2633_._f2a24_(str1, size);
                                c._f2633_._f2a24_(str2, size);
                            }
                        }
                        else
                        {
                            double xsl = xs;
                            double ysl = ys;

                            if (((radioButtonPrimarySignalLeft.Checked) && (xs <= ys)) ||
                                ((radioButtonPrimarySignalRight.Checked) && (xs >= ys)))
                            {
                                xsl = ys;
                                ysl = xs;
                            }
                            if (FTCompare._f2c54_(xsl, ysl))
                            {
                                if (radioButtonPrimarySignalLeft.Checked)
                                    ysl = xsl / 2;
                                else
                                    xsl = ysl / 2;
                            }
                            if ((xsl != xs) || (ysl != ys))
                            {
                                c._f2633_._f2a24_(str1, xsl);
                                c._f2633_._f2a24_(str2, ysl);
                            }
                        }
                }
            }
            catch
            {
            }
        }
        private void checkBoxCircle2_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing checkBoxDominantPrimarySignal unchecks and disables both fixed-side radios; checking it
            // selects fixed width by default if height is not set.
            if (!checkBoxDominantPrimarySignal.Checked)
            {
                // With both radios cleared, _f96d_ is unaffected, since it reads them only while
                // checkBoxDominantPrimarySignal is checked.
                radioButtonPrimarySignalLeft.Checked = radioButtonPrimarySignalRight.Checked = false;
                radioButtonPrimarySignalLeft.Enabled = radioButtonPrimarySignalRight.Enabled = false;
            }
            else if (!radioButtonPrimarySignalRight.Checked)
            {
                // Both radios are enabled only in this branch; when the right radio is already
                // checked, their enabled state is left as it was.
                radioButtonPrimarySignalLeft.Checked = true;
                radioButtonPrimarySignalLeft.Enabled = radioButtonPrimarySignalRight.Enabled = true;
            }
            // _f86f_ runs after either branch, as it does in the actuator handlers.
            _f86f_();
        }
        private void checkBoxCircle2_EnabledChanged(object sender, EventArgs e)
        {
            // A disabled checkBoxDominantPrimarySignal is also unchecked, which also runs the CheckedChanged
            // handling.
            if (!checkBoxDominantPrimarySignal.Enabled)
                checkBoxDominantPrimarySignal.Checked = false;
        }

        /// <summary>
        /// Unchecking clears both transform radios, and their enable state always follows the check
        /// box; the preview is then rebuilt by _f975_.
        /// </summary>
        private void checkBoxRotation2_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxRotation2.Checked)
                radioButtonHTran2.Checked = radioButtonVTran2.Checked = false;
            radioButtonHTran2.Enabled = radioButtonVTran2.Enabled = checkBoxRotation2.Checked;
            _f975_();
        }


        /// <summary>
        /// Rebuilds the preview from a copy made by Clone. The copy loses its group parent, gets
        /// rotation 0 and _f0_ and _f1_ set to 1, then goes through _f854_ and _f83d_; _f9cc_ is
        /// called with the original. Nothing is done while the form is hidden, and the form closes
        /// if the component is gone.
        /// </summary>
        private void _f975_()
        {
            if (!this.Visible)
                return;
            FTComponent cbase = circ._f3e2_(_f5a_);
            if (cbase == null)
            {
                Close();
                return;
            }

            FTComponent c2 = cbase.Clone(true, true, true);

            c2.GroupParent = null; //to avoid shifting the new component to the top level
            c2.GraphProps.rotation = 0;
            c2.GraphProps._f0_ = 1;
            c2.GraphProps._f1_ = 1;

            _f854_(c2, false);
            _f83d_(c2);
            _f9cc_(cbase);
        }
        /// <summary>
        /// Makes the two transform radios behave as an exclusive pair that may also both be off:
        /// checking one clears the other, and unchecking changes nothing else.
        /// </summary>
        private void radioBoxRotation2_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == radioButtonHTran2)
            {
                if (radioButtonHTran2.Checked)
                    radioButtonVTran2.Checked = false;
            }
            else
                if (sender == radioButtonVTran2)
                {
                    if (radioButtonVTran2.Checked)
                        radioButtonHTran2.Checked = false;
                }
            _f975_();
        }
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Cut();
        }
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Copy();
        }
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Paste();
        }
        /// <summary>
        /// Removes the selected range by rebuilding Text as a string. For example, text abcdef with
        /// selection start 2 and length 2 becomes abef.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Text = richTextBox1.Text.Remove(richTextBox1.SelectionStart, richTextBox1.SelectionLength);
        }
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.SelectAll();
        }
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Undo();
        }
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.Redo();
        }
        /// <summary>
        /// Enables each item only when its action can do something. Cut, copy and delete need a
        /// selection, paste needs clipboard text the box can accept, and select all needs non-empty
        /// text.
        /// </summary>
        private void contextMenuStripNote_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MenuItemCut.Enabled = (richTextBox1.SelectionLength > 0);
            MenuItemCopy.Enabled = (richTextBox1.SelectionLength > 0);
            MenuItemDelete.Enabled = (richTextBox1.SelectionLength > 0);
            MenuItemPaste.Enabled = richTextBox1.CanPaste(DataFormats.GetFormat(DataFormats.Text));
            MenuItemSelectAll.Enabled = (richTextBox1.Text.Length > 0);
            MenuItemUndo.Enabled = richTextBox1.CanUndo;
            MenuItemRedo.Enabled = richTextBox1.CanRedo;
        }
        /// <summary>
        /// Opens the _c5e_ dialog with the box's font and appends its _fe66_ text at the end of the
        /// box, not at the caret; any exception is swallowed.
        /// </summary>
        private void specialCharacterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _c5e_ fd = new _c5e_(richTextBox1.Font);

                if (fd.ShowDialog() == DialogResult.OK)
                    richTextBox1.AppendText(fd._fe66_);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The fixed-character items below likewise append at the end of the text.
        /// </summary>
        private void characterDiameterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("Ø");
        }
        private void characterPlusMinusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("±");
        }
        private void character14ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("¼");
        }

        private void character12ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("½");
        }

        private void character34ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("¾");
        }
        private void character2LastPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("•");
        }

        private void character2MiddlePositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox1.AppendText("×");
        }
        /// <summary>
        /// Recomputes the enable state of the grid toolbar buttons. Paste is enabled only for
        /// clipboard text shaped like a table: every line, once its leading tabs are removed, must
        /// have at least two tab-separated cells. For example, lines of the form name\tvalue pass,
        /// but a single line \tA trims to one cell and disables paste.
        /// </summary>
        private void _f982_()
        {
            try
            {
                if (_f59_)
                    return; // do not check anything while updating controls
                bool isTable = false;
                if (Clipboard.ContainsText())
                {
                    string text = Clipboard.GetText();
                    if (!(text == null || text.Length == 0))
                    {
                        isTable = true;
                        // Splitting uses Environment.NewLine and drops empty lines, so a trailing
                        // line break does not make the text fail.
                        string[] lines = text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            string line2 = line.TrimStart(new char[] { '\t' });
                            string[] cellValues = line2.Split(new char[] { '\t' });
                            if (cellValues.Length < 2)
                            {
                                isTable = false;
                                break;
                            }
                        }
                    }
                }

                toolStripButtonUserPaste.Enabled = isTable;
                // Copy, cut and delete need a selection that is more than the grid's new row
                // alone. The count check comes first, so SelectedRows[0] is read only when a row
                // is selected.
                toolStripButtonUserCopy.Enabled = toolStripButtonUserCut.Enabled = toolStripButtonUserDelete.Enabled =
                    (DatagridViewUserdefined.SelectedRows.Count > 0) && ((DatagridViewUserdefined.SelectedRows.Count > 1) || !DatagridViewUserdefined.SelectedRows[0].IsNewRow);
                toolStripButtonDKICopy.Enabled = toolStripButtonDKICut.Enabled = toolStripButtonDKIDelete.Enabled =
                    (DatagridViewKatalog.SelectedRows.Count > 0) && ((DatagridViewKatalog.SelectedRows.Count > 1) || !DatagridViewKatalog.SelectedRows[0].IsNewRow);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The four user-defined buttons act only while their tab is shown and call _f2a33_ with
        /// the flag pairs (true, false) for cut, (true, true) for copy and (false, true) for
        /// delete. The toolbar state is refreshed afterwards in every case.
        /// </summary>
        private void toolStripButtonCutInProps_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageUserDefinedProperties)
                FTComponent.ComponentAttribute._f2a33_(DatagridViewUserdefined, true, false);
            _f982_();
        }

        private void toolStripButtonCopyInProps_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageUserDefinedProperties)
                FTComponent.ComponentAttribute._f2a33_(DatagridViewUserdefined, true, true);
            _f982_();
        }

        private void toolStripButtonDeleteInProps_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageUserDefinedProperties)
                FTComponent.ComponentAttribute._f2a33_(DatagridViewUserdefined, false, true);
            _f982_();
        }

        /// <summary>
        /// Pastes through _f2a34_ and then updates every row. A first-column string starting with ~
        /// is replaced by the _f25b8_ result for the circuit's language code, made read-only and
        /// given the ControlLight style; all such cells share one style object. Each cell is then
        /// passed to CellToTranslateCheck.
        /// </summary>
        private void toolStripButtonPasteInProps_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageUserDefinedProperties)
            {
                string langCode = circ._f2141_(prj);
                DataGridViewCellStyle ViewCellStyle1 = new DataGridViewCellStyle();
                ViewCellStyle1.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
                FTComponent.ComponentAttribute._f2a34_(DatagridViewUserdefined);
                try
                {
                    foreach (DataGridViewRow row in DatagridViewUserdefined.Rows)
                    {
                        if ((row.Cells[0].Value is string) && (((string)row.Cells[0].Value).StartsWith("~")))
                        {
                            row.Cells[0].Value = SharedResources._f25b8_((string)row.Cells[0].Value, langCode);
                            row.Cells[0].ReadOnly = true;
                            row.Cells[0].Style = ViewCellStyle1;
                        }


                        foreach (DataGridViewCell c in row.Cells)
                            CellToTranslateCheck(c);
                    }
                }
                catch
                {
                }
            }
            _f982_();
        }
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            _f982_();
        }
        private void dataGridViewUD_CurrentCellDirtyStateChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Editing the value column of the designation or part number attribute keeps the
                // matching text box in step.
                if (((e.RowIndex >= 0) && (e.ColumnIndex == 1)) &&
                    (this.DatagridViewUserdefined.Rows[e.RowIndex].Cells[0].Tag is string))
                {
                    // The attribute name is taken from the Tag of the first cell and compared with
                    // FTConst._f2f74_ and _f2f79_; the toolbar state is refreshed whether or not
                    // either matches.
                    string name = (string)this.DatagridViewUserdefined.Rows[e.RowIndex].Cells[0].Tag;
                    string value = (string)this.DatagridViewUserdefined.Rows[e.RowIndex].Cells[1].Value;
                    if (name == FTConst._f2f74_)
                        textBoxRefNumber.Text = value;
                    else
                        if (name == FTConst._f2f79_)
                        this.textBoxDescription.Text = value;
                }
            }
            catch
            {
            }
            _f982_();
        }
        /// <summary>
        /// Catalogue-grid counterparts of the user-defined buttons. They pass the same flag pairs
        /// to _f2a33_ and act only while tabPageCatalogueProperties is selected.
        /// </summary>
        private void toolStripButtonCutInDKI_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageCatalogueProperties)
                FTComponent.ComponentAttribute._f2a33_(DatagridViewKatalog, true, false);
            _f982_();
        }

        private void toolStripButtonCopyInDKI_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageCatalogueProperties)
                FTComponent.ComponentAttribute._f2a33_(DatagridViewKatalog, true, true);
            _f982_();
        }

        private void toolStripButtonDeleteInDKI_Click(object sender, EventArgs e)
        {
            if (tabControlProperties.SelectedTab == tabPageCatalogueProperties)
                FTComponent.ComponentAttribute._f2a33_(DatagridViewKatalog, false, true);
            _f982_();
        }

        private void dataGridViewDKI_SelectionChanged(object sender, EventArgs e)
        {
            _f982_();
        }

        private void dataGridViewDKI_CurrentCellDirtyStateChanged(object sender, DataGridViewCellEventArgs e)
        {
            _f982_();
        }
        /// <summary>
        /// Changing the designating system brings tabPageIdentification to the front, but only when
        /// that tab is part of the control.
        /// </summary>
        private void comboBoxDesignatingSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlProperties.TabPages.Contains(tabPageIdentification))
                tabControlProperties.SelectedTab = tabPageIdentification;
        }

        /// <summary>
        /// Called repeatedly until it stops _f55_ itself. It highlights component _f992_ of _f56_
        /// only while that circuit is unchanged and _f2170_ is false. _f57_ is tested and then
        /// decremented, so a start value of 2 gives three highlights; the last one comes after
        /// _f55_ is stopped and _f56_ and _f992_ are cleared. That last highlight works because the
        /// component is fetched before the reset.
        /// </summary>
        public void _f7a_(object state, EventArgs myEventArgs)
        {
            try
            {
                if ((_f56_ != null) && !_f56_.Changed &&
                    !_f56_._f2170_)
                {
                    FTComponent c = _f56_._f3e2_(_f992_);
                    if (_f57_-- <= 0)
                    {
                        _f55_.Stop();
                        _f56_ = null;
                        _f992_ = 0;
                    }
                    if (c != null)
                        c.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finds the one connector linked to src_con. When prj._f32a9_._f20b8_(circ) holds, the
        /// project is searched and conCircuit may change to another circuit; otherwise only circ is
        /// searched and conCircuit keeps the value passed in. Null is returned for no match, for
        /// more than one match and on any exception.
        /// </summary>
        private FTConnector _f993_(FTConnector src_con, ref FTCircuit conCircuit)
        {
            try
            {
                FTConnector[] cons = null;
                if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
                    cons = prj._f21f2_(src_con.ID, out conCircuit); // Get only one connector attached to an interconnection point
                else
                    cons = circ._f21f2_(src_con.ID); // Get only one connector attached to an interconnection point

                if ((cons != null) && (cons.Length == 1))
                    return cons[0];
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Collects designations from prj when there is one, else from circ, keeping the first
        /// occurrence of each in order, so A, B, A gives A, B. Whatever was collected before an
        /// exception is returned.
        /// </summary>
        private string[] _f994_()
        {
            List<string> codes = new List<string>();
            try
            {
                List<string> newCodes;
                if (prj != null)
                    newCodes = prj.GetDesignations();
                else
                    newCodes = circ.GetDesignations();

                foreach (string c in newCodes)
                    if (!codes.Contains(c))
                        codes.Add(c);
            }
            catch
            {

            }
            return codes.ToArray();
        }
        /// <summary>
        /// Applies the form through _f90_ first, then opens the component on the far side of the
        /// connector that _f2afd_ returns. If that component lies in another circuit, _f3c_._f555_
        /// is called before _f4ed_.
        /// </summary>
        private void buttonTraceInFluidSIM_Click(object sender, EventArgs e)
        {
            _f90_(sender, e);
            try
            {
                FTComponent c = circ._f3e2_(_f5a_);
                if (c == null)
                {
                    Close();
                    return;
                }

                FTConnector con = c._f2afd_();
                if (con != null)
                {
                    FTCircuit conCirc = circ;
                    FTConnector con2 = _f993_(con, ref conCirc);

                    if ((con2 != null) && (con2.component != null))
                    {
                        if (conCirc != circ)
                            _f3c_._f555_(conCirc);
                        _f3c_._f4ed_(conCirc, con2.component);
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Applies the form and calls FTCircuit._f744_ with circ, prj and _f3c_._f809_. It then
        /// visits every positive object ID listed in the component's text box _f2785_. Each ID is
        /// looked up as an object and then as an attribute in circ, then both ways in prj, which
        /// also yields the circuit that holds it.
        /// </summary>
        private void buttonLabelTraceToDrawing_Click(object sender, EventArgs e)
        {
            _f90_(sender, e);
            FTCircuit._f744_(circ, prj, _f3c_._f809_);
            try
            {
                FTComponent c = circ._f3e2_(_f5a_);

                if (c == null)
                {
                    Close();
                    return;
                }

                if (c.GraphProps.text_box != null && c.GraphProps.text_box._f2785_ != null && c.GraphProps.text_box._f2785_.Length > 0)
                {
                    for (int i = 0; i < c.GraphProps.text_box._f2785_.Length; i++)
                    {
                        long objectID = c.GraphProps.text_box._f2785_[i];
                        if (objectID > 0)
                        {
                            // Each ID has its own try block, so a failing lookup skips only that
                            // ID.
                            try
                            {
                                FTCircuit objectCircuit = circ;
                                FTObject obj = circ._f21f3_(objectID);

                                if (obj == null)
                                    circ.FindAttributeById(objectID, out obj);

                                if (obj == null && prj != null)
                                {
                                    obj = prj._f21f3_(objectID, out objectCircuit);
                                    if (obj == null)
                                        prj.FindAttributeById(objectID, out obj, out objectCircuit);
                                }
                                // Components go to _f4ed_ and lines to _f552_. A connector goes to
                                // _f4ee_ only when it is visible and not flagged by
                                // _f2b19_._f2b01_; otherwise its component is opened instead.
                                if (obj != null)
                                {
                                    if (objectCircuit != circ)
                                        _f3c_._f555_(objectCircuit);

                                    if (obj is FTComponent)
                                        _f3c_._f4ed_(objectCircuit, (FTComponent)obj);
                                    if (obj is FTLine)
                                        _f3c_._f552_(objectCircuit, (FTLine)obj);
                                    else
                                        if (obj is FTConnector)
                                    {
                                        FTConnector con = (FTConnector)obj;
                                        if (con.GraphProps.visible && (con._f2b19_ == null || !con._f2b19_._f2b01_))
                                            _f3c_._f4ee_(objectCircuit, (FTConnector)obj);
                                        else
                                            _f3c_._f4ed_(objectCircuit, con.component);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }

        private void textBoxDesignationFromParentObject_TextChanged(object sender, EventArgs e)
        {
            // If the designating-system tab is not shown, textBoxUserEditTextObjectID mirrors textBoxObjectID directly.
            if (!tabControlProperties.TabPages.Contains(tabPageIdentification))
                textBoxUserEditTextObjectID.Text = textBoxObjectID.Text;

            try
            {
                FTComponent c = circ._f3e2_(_f5a_);
                if (c == null)
                {
                    Close();
                    return;
                }

                // A usable parent designation (non-empty, without '?') turns on modifyParentOnly only when
                // this component has no designation of its own or still holds a '?' placeholder.
                if (textBoxObjectID.Text.Length > 0 && !textBoxObjectID.Text.Contains("?"))
                    if (c.designation == null || c.designation.Length < 1 || c.designation.Contains("?"))
                        modifyParentOnly.Checked = true;
            }
            catch
            { }
        }
        /// <summary>
        /// Resolves the parent for the secondary and sub-symbol types and passes it to
        /// detailedDesignationControl; for index 0, ParentId is reset to 0. With no parent ID
        /// (_f802_ below 1), a parent is searched by the name in textBoxUniqueSymbolName, first in
        /// circ and, if nothing matched there, in the circuits of prj. With an ID, the parent is
        /// fetched and its designation is written into that text box. A match must pass the
        /// _f2a57_, _f2a7f_, _f802_, _f2a26_ and _f2718_ checks, must not be c itself and must
        /// carry exactly that designation.
        /// </summary>
        private void _f999_(FTComponent c)
        {
            try
            {
                if (comboBoxParentSymbolType.SelectedIndex > 0)
                {
                    FTCircuit conCirc = circ;
                    FTComponent pc = null;

                    // Index 1 gets the inherit-from-primary text, and index 2 the
                    // inherit-from-parent text.
                    detailedDesignationControl.InheritOptionText = comboBoxParentSymbolType.SelectedIndex == 1 ? "~OptionInheritFromPrimarySymbol" : "~OptionInheritFromParentObject";
                    if (_f802_ < 1)
                    {
                        if (!string.IsNullOrEmpty(textBoxUniqueSymbolName.Text))
                        {
                            string mach = textBoxUniqueSymbolName.Text;
                            foreach (FTComponent comp in circ.Components)
                                if (!comp._f2a57_ && comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ < 1 &&
                                    comp.ID != c.ID && (!comp._f2a26_ && !comp._f2718_) && mach == comp.designation)
                                {
                                    _f802_ = comp.ID;
                                    // The designating system is copied from the match only when
                                    // both c._f271a_ and c._f2a86_._f2a77_ differ from the
                                    // searched name.
                                    if (c._f271a_ != mach && c._f2a86_._f2a77_ != mach)
                                        detailedDesignationControl.DesignatingSystem = comp._f2a86_.designating_system;
                                    break;
                                }
                            if (_f802_ < 1 && prj != null)
                                foreach (FTCircuit circuit in prj._f32a9_)
                                    foreach (FTComponent comp in circuit.Components)
                                        if (!comp._f2a57_ && comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ < 1 &&
                                            comp.ID != c.ID && (!comp._f2a26_ && !comp._f2718_) && mach == comp.designation)
                                        {
                                            _f802_ = comp.ID;
                                            if (c._f271a_ != mach && c._f2a86_._f2a77_ != mach)
                                                detailedDesignationControl.DesignatingSystem = comp._f2a86_.designating_system;
                                            break;
                                        }
                        }
                    }
                    else
                    {
                        pc = circ._f3e2_(_f802_);
                        if (pc == null && prj != null)
                            pc = prj._f3e2_(_f802_, out conCirc);
                        if (pc != null)
                            textBoxUniqueSymbolName.Text = pc.designation;
                    }

                    detailedDesignationControl.ParentId = _f802_;
                    detailedDesignationControl.UseParentDesignationBase = comboBoxParentSymbolType.SelectedIndex == 1;

                    // Only the secondary-symbol type (index 1) copies the parent's designation
                    // text into textBoxObjectID.
                    if (comboBoxParentSymbolType.SelectedIndex == 1)
                    {
                        // pc is still null here when the search branch ran, so it is fetched by
                        // _f802_, first in circ and then in prj. Its _f2a7a_ is used when
                        // _f2a86_._f2a7f_ is set, and its plain designation otherwise.
                        if (pc == null)
                            pc = circ._f3e2_(_f802_);

                        if (pc == null && prj != null)
                            pc = prj._f3e2_(_f802_, out conCirc);

                        if (pc != null)
                            if (pc._f2a86_._f2a7f_)
                                textBoxObjectID.Text = pc._f2a86_._f2a7a_;
                            else
                                textBoxObjectID.Text = pc.designation;
                    }
                }
                else
                    detailedDesignationControl.ParentId = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers dgridTerminals by removing all rows and adding them back with column 0 set to
        /// 1, 2, 3 and so on, then restores the selection and scroll position. numericUpDownCutFrom
        /// gets as its minimum the last number whose row has a Tag in column 5, and as its value
        /// the row count minus one. For example, four rows plus the new row, with tags on rows 1
        /// and 2, give minimum 2 and value 4.
        /// </summary>
        private void _f99a_()
        {
            // Update the row number of all rows:
            try
            {
                int displScrollIdx = dgridTerminals.FirstDisplayedScrollingRowIndex;
                int maxNum = 0;

                // With at most one row there is nothing to renumber, and the limits are still set,
                // with maxNum at 0.
                if (dgridTerminals.Rows.Count > 1)
                {
                    List<DataGridViewRow> rows = new List<DataGridViewRow>(dgridTerminals.Rows.Count);
                    List<DataGridViewRow> selectedRows = new List<DataGridViewRow>(dgridTerminals.SelectedRows.Count);

                    //1. copy the rows to another list:
                    foreach (DataGridViewRow row in this.dgridTerminals.Rows)
                        if (!row.IsNewRow)
                            rows.Add(row);

                    foreach (DataGridViewRow row in dgridTerminals.SelectedRows)
                        if (!row.IsNewRow)
                            selectedRows.Add(row);

                    //2. remove the original rows:
                    dgridTerminals.Rows.Clear();

                    //3. fill the original rows with changed values and add them again:
                    int i = 1;
                    foreach (DataGridViewRow row in rows)
                    {
                        if (!row.IsNewRow && row.Cells[5].Tag != null)
                            maxNum = i;
                        row.Cells[0].Value = (i++).ToString();
                    }
                    dgridTerminals.Rows.AddRange(rows.ToArray());

                    try
                    {
                        // The first row's selection is cleared before the saved selection is
                        // applied again, so only the rows that were selected before end up
                        // selected.
                        dgridTerminals.Rows[0].Selected = false;
                        foreach (DataGridViewRow row in selectedRows)
                            row.Selected = true;
                    }
                    catch
                    {
                    }
                }

                // The scroll position saved before the rows were cleared and added back is set
                // again here.
                dgridTerminals.FirstDisplayedScrollingRowIndex = displScrollIdx;

                numericUpDownCutFrom.Minimum = maxNum;
                numericUpDownCutFrom.Value = dgridTerminals.Rows.Count - 1;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Moves each selected row up by one, and does nothing when the first row is selected,
        /// which also keeps rows[i - 1] valid. The array holds all rows but the last, and the loop
        /// stops once it is full. A selected row swaps with the entry before it, so a block moves
        /// as a whole: A, B, C with B and C selected becomes B, A, C after B and B, C, A after C.
        /// </summary>
        private void buttonMachineListMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if ((dgridTerminals.Rows.Count > 1) && !dgridTerminals.Rows[0].Selected)
                {
                    int displScrollIdx = dgridTerminals.FirstDisplayedScrollingRowIndex;

                    DataGridViewRow[] rows = new DataGridViewRow[dgridTerminals.Rows.Count - 1];
                    List<DataGridViewRow> selectedRows = new List<DataGridViewRow>(dgridTerminals.SelectedRows.Count);

                    //1. copy the rows to another list and move the rows:
                    int i = 0;
                    foreach (DataGridViewRow row in this.dgridTerminals.Rows)
                    {
                        if (dgridTerminals.SelectedRows.Contains(row))
                        {
                            rows[i] = rows[i - 1];
                            rows[i - 1] = row;
                            selectedRows.Add(row);
                        }
                        else
                            rows[i] = row;
                        if (++i >= rows.Length)
                            break;
                    }

                    dgridTerminals.SuspendLayout();
                    //2. remove the original rows:
                    dgridTerminals.Rows.Clear();

                    //3. fill the original rows with changed values and add them again:
                    try
                    {
                        // Column 0 is renumbered from 1 in the new order before the rows go back
                        // into the grid, and the moved rows are then selected again.
                        for (i = 0; i < rows.Length; i++)
                            rows[i].Cells[0].Value = (i + 1).ToString();

                        dgridTerminals.Rows.AddRange(rows);

                        dgridTerminals.Rows[0].Selected = false;
                        foreach (DataGridViewRow row in selectedRows)
                            row.Selected = true;
                    }
                    catch
                    {
                    }

                    dgridTerminals.FirstDisplayedScrollingRowIndex = displScrollIdx;
                    dgridTerminals.ResumeLayout();
                }
            }
            catch
            {
            }
        }

    }
}
