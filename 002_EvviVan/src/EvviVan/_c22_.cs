/*
 * Fills a properties form from the circuit component whose ID is held in _f5a_, or closes the form
 * and returns false when circ no longer holds it. Between circ._f216f_ and circ._f2171_, with
 * layout suspended, it copies title, catalogue data, geometry and colours, model parameters, text
 * and its links, mouse-event bindings, connection labels and identification settings into the
 * controls. The model name and the component flags decide which specialised editor replaces the
 * parameter grid or gets a page of its own. Extra pages and editors are built only while their
 * fields are null, so a repeat call refills them instead of building them again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LabelCtrl;
using Canvas;
using FS5PropertyControlManual;
using FluidSIMUserControls;
using GalriVia;
using static GalriVia._c166_;
using static GalriVia._c166_._c167_;


namespace EvviVan
{
    public partial class _c22_ : Form
    {
        /// <summary>
        /// Returns false only when circ._f3e2_ finds no component for _f5a_. A run that completes
        /// returns true. As a side effect it sets fields such as old_valve_type, cyl_stroke_start,
        /// controller_props, tab and the editor fields, and they keep those values after the call.
        /// </summary>
        public bool _f72_()
        {
            // The component is looked up again on every call instead of being cached, so a
            // component deleted from the circuit since the form was opened is noticed here.
            FTComponent component = circ._f3e2_(_f5a_);
            // The early exit comes before circ._f216f_ and SuspendLayout, so it leaves nothing
            // that would need to be paired with the calls at the end of the method.
            if (component == null)
            {
                Close();
                return false;
            }
            // Paired with circ._f2171_ just before the final return. Every path from here to that
            // return has no early exit, so the bracket closes unless an exception escapes.
            circ._f216f_();
            // Paired with ResumeLayout(false) and PerformLayout at the end, so the many
            // visibility, position and tab changes below are laid out once.
            this.SuspendLayout();
            if (component._f2a4b_) component._f2a61_();
            // The mouse-event block near the end runs only if tabPageEventHandlers is still in
            // tabControlProperties.TabPages after this call, so this call and that Contains check
            // belong together.
            _f60_(tabPageEventHandlers);
            
            // Example: designation "1V1" and description "valve" give "1V1  [valve] - " followed
            // by the translated title. With no description, the designation and two spaces come
            // straight before the translated title.
            String title = component.designation + "  ";
            if (!string.IsNullOrEmpty(component.DKI.description))
              title += "[" + component.DKI.description + "] - ";
            title += GalriVia.SharedResources.TransProg("~TitleObjectProperties");
            this.Text = title;

            SharedResources._c120_ translation_table;
            try {
                // The button is enabled only when a table comes back and it holds at least one id.
                // A null table or an empty ids list leaves it disabled.
                translation_table = SharedResources._f25af_(circ, prj);
                if (translation_table != null && translation_table.ids.Count > 0)
                    buttonToolsTranslationTable.Enabled = true;
                else
                    buttonToolsTranslationTable.Enabled = false;
            }
            catch {
                // Any exception while building the table is swallowed and only disables the
                // button, so the rest of the form still fills.
                buttonToolsTranslationTable.Enabled = false;
            }
            
            // Without the CustomLanguages feature, all five translation-related controls are
            // hidden together. The same feature check near the end hides the custom translation
            // group on the text page.
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages)) {
                buttonToolsTranslationTable.Visible = false;
                toolStripButtonShowTranslationTable.Visible = false;
                toolStripDropDownButtonTextBuffer.Visible = false;
                toolStripSeparatorUser1.Visible = false;
                toolStripSeparatorUser2.Visible = false;
            }
            // Without the ProductCatalog feature only the catalogue lookup button is hidden here.
            // The catalogue page itself is handed to _f60_ further down under the same check.
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog)) {
                buttonFindDKIdata.Visible = false;
            }
            
            // _f83d_ runs here with the component and runs again after the property control has
            // been filled, so both points see the same component.
            _f83d_(component);
            PopulateLayerList();
            if (component.TerminalStrip != null)
            {
                // For terminal strips, the spin box is set to one less than the row count of
                // dgridTerminals after _f835_ has filled it. For example, 9 rows give 8.
                _f835_(component.TerminalStrip);
                numberOfTerminals.Value = dgridTerminals.Rows.Count - 1;
            }
            if (component._e139_ != null)
            {
                _f839_(component._e139_);
                try
                {
                    // NumericUpDown.Value throws when the value lies outside its Minimum..Maximum
                    // range. The empty catch then leaves the spin box at its old value instead of
                    // aborting the method.
                    this.numberOfCableWires.Value = component._e139_._f18ff_;
                }
                catch { }
            }
            // The five action combo boxes are prepared before the mouse-event block further down
            // selects items in them by comparing _fe81_.
            _f959_(comboBoxLeftMouseClickAction);
            _f959_(comboBoxLeftMouseDoubleClickAction);
            _f959_(comboBoxRightMouseClickAction);
            _f959_(comboBoxRightMouseDoubleClickAction);
            _f959_(comboBoxMouseOverAction);
            // Reset on each call so that a value left over from an earlier run does not stay. The
            // valve page and the decision to keep the connection-labels page both read this field.
            old_valve_type = 0;
            
            // The pneumatic prototype is the default. It is swapped for the hydraulic one only
            // when _f2a46_ is set, and it is then passed to _f855_ with the pin count.
            FTComponent proto = SharedResources._f254d_;
            if (component._f2633_.MoName != null)
            {
                // The prefix is matched against MoName below, so a component flagged hydraulic
                // only matches names that start with "Hyd".
                string typedev = "Pneu";
                if (component._f2a46_)
                {
                    proto = SharedResources._f254e_;
                    typedev = "Hyd";
                    // Hydraulic valves hide both pneumatic-spring check boxes. The external-supply
                    // check boxes then move up to the vertical positions the hidden boxes had.
                    checkBoxPneumaticSpringRight.Visible = checkBoxPneumaticSpringLeft.Visible = false;
                    checkBoxExternalSupplyActuatorRight.Location = new Point(checkBoxExternalSupplyActuatorRight.Location.X, checkBoxPneumaticSpringRight.Location.Y);
                    checkBoxExternalSupplyActuatorLeft.Location = new Point(checkBoxExternalSupplyActuatorLeft.Location.X, checkBoxPneumaticSpringLeft.Location.Y);
                    labelPneumaticallyRight.Text = labelPneumaticallyLeft.Text = SharedResources.TransProg("~LabelHydraulically");
                }
                // Example: a hydraulic component with MoName "Hyd.DirectionalValve.FivePins" gives
                // old_valve_type 5. A pneumatic component with that same name matches nothing and
                // keeps 0.
                if (component._f2633_.MoName == typedev + ".DirectionalValve.TwoPins")
                    old_valve_type = 2;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.ThreePins")
                    old_valve_type = 3;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.FourPins")
                    old_valve_type = 4;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.FivePins")
                    old_valve_type = 5;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.SixPins")
                    old_valve_type = 6;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.SevenPins")
                    old_valve_type = 7;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.EightPins")
                    old_valve_type = 8;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.NinePins")
                    old_valve_type = 9;
                else if (component._f2633_.MoName == typedev + ".DirectionalValve.TenPins")
                    old_valve_type = 10;
            }
            // A pin count from 2 to 10 configures the valve page. Any other model (0) hands the
            // valve page to _f60_.
            if (old_valve_type > 0)
                _f855_(component, proto, old_valve_type);
            else
                _f60_(tabPageConfigureValve);
            // Two component flags pick different cylinder prototypes for _f84b_. A component with
            // neither flag hands the cylinder page to _f60_.
            if (component._f2a40_)
                _f84b_(component, SharedResources._f254b_);
            else if (component._f2a43_)
                _f84b_(component, SharedResources._f254c_);
            else
                _f60_(tabPageConfigureCylinder);
            
            FTConnector pnout;
            try {
                // The identification button is shown only when _f2afd_ returns a connector. It is
                // enabled only when _f993_ finds a target for that connector, and connc is passed
                // by ref only to receive a circuit.
                pnout = component._f2afd_();
                if (pnout != null) {
                    this.buttonFindIdentificationTarget.Visible = true;
                    FTCircuit connc = null;
                    this.buttonFindIdentificationTarget.Enabled = (_f993_(pnout, ref connc) != null);
                } else
                    this.buttonFindIdentificationTarget.Visible = false;
            } catch {
                // An exception anywhere in the lookup hides the button instead of leaving it half
                // set up.
                this.buttonFindIdentificationTarget.Visible = false;
            }
            
            try {
                // The contact-actuator box appears only for objects without a text box that are
                // not terminals, terminal strips, line ends, cables or of type _e133_.
                if (component.GraphProps.text_box == null && component._f26c6_ != GalriVia.FTObject.ObjectType.Terminal && component._f26c6_ != GalriVia.FTObject.ObjectType.TerminalStrip && component._f26c6_ != GalriVia.FTObject.ObjectType.LineEnd && component._f26c6_ != GalriVia.FTObject.ObjectType.Cable && component._f26c6_ != GalriVia.FTObject.ObjectType._e133_) {
                    this.checkBoxContactActuator.Visible = true;
                    // Checked only when _f2ade_ exists and its _f2a28_ is true. A null _f2ade_
                    // leaves it unchecked.
                    this.checkBoxContactActuator.Checked = (component._f2ade_ != null && component._f2ade_._f2a28_);
                } else
                    this.checkBoxContactActuator.Visible = false;
            } catch {
                this.checkBoxContactActuator.Visible = false;
            }

            // This test counts as true when there are no layers, an empty layer array, or a first
            // layer with no primitives.
            if (component.GraphProps.Layers == null || component.GraphProps.Layers.Length < 1 || component.GraphProps.Layers[0].get_prim_count < 1)
            {
                // Even with nothing to draw, the drawing page is kept for text objects and for
                // components with _f2a4b_ set.
                if (component.GraphProps.text_box == null && !component._f2a4b_)
                _f60_(tabPageDrawingProperties);
            }
            textBoxScaleX.Text = String.Format(_f3a_, "{0:G29}", component.GraphProps._f0_);
            textBoxScaleY.Text = String.Format(_f3a_, "{0:G29}", component.GraphProps._f1_);
            textBoxRotationDegree.Text = String.Format(_f3a_, "{0:G29}", component.GraphProps.rotation);
            _f873_(comboBoxLeftUnit);
            textBoxLeftPosition.Text = _f872_(component.GraphProps.origin.X, comboBoxLeftUnit);
            _f873_(comboBoxTopUnit);
            textBoxTopPosition.Text = _f872_(component.GraphProps.origin.Y, comboBoxTopUnit);
            _f873_(comboBoxWidth);
            textBoxWidth.Text = _f872_(component.GraphProps.extent.Width, comboBoxWidth);
            _f873_(comboBoxHeight);
            textBoxHeight.Text = _f872_(component.GraphProps.extent.Height, comboBoxHeight);
            
            // A transparent colour stands for "no colour override". The combo then shows black but
            // is disabled, and the override box is unchecked, so the black is only a placeholder.
            comboBoxLineColor.color = component.GraphProps.color;
            if (FTCompare._f2fe3_(component.GraphProps.color, Color.Transparent))
            {
                comboBoxLineColor.color = Color.Black;
                comboBoxLineColor.Enabled = false;
                checkBoxFillWithColor.Enabled = false;
                checkBoxOverwriteColor.Checked = false;
            }
            else
                checkBoxOverwriteColor.Checked = true;
            
            FTComponent.ComponentGraphics._c12c_._s23_[] figures;
            double p1x, p1y, p2x, p2y, center_x, center_y;
            // Only the four object types _e138_, _e135_, _e137_ and _e136_ get line style and
            // width controls from their first figure. Every other object type drops into the final
            // else, which hides the style, fill, cap and size controls.
            if (component._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e135_ ||
                 component._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e136_)
            {
                // Both Layers[0] and figures[0] are read without a length check. The test on
                // _f28a5_ being 1 guards the figure data used below.
                figures = component.GraphProps.Layers[0]._f28a7_;
                if (figures != null && component.GraphProps.Layers[0]._f28a5_ == 1)
                {
                    // Start and end caps are shown for _e138_, _e137_ and _e136_. The remaining
                    // type in this branch, _e135_, has all four cap controls hidden.
                    if (component._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e136_)
                    {
                        comboBoxLineStartCap.cap = figures[0]._f2675_;
                        comboBoxLineEndCap.cap = figures[0]._f2676_;
                    }
                    else
                    {
                        labelLineStartCap.Visible = false;
                        comboBoxLineStartCap.Visible = false;
                        labelLineEndCap.Visible = false;
                        comboBoxLineEndCap.Visible = false;
                    }
                    // The line colour combo is enabled for these shapes even when the component
                    // colour is transparent. In that case it shows the figure's own colour instead
                    // of the black placeholder set above.
                    comboBoxLineColor.Enabled = true;
                    if (FTCompare._f2fe3_(component.GraphProps.color, Color.Transparent))
                        comboBoxLineColor.color = figures[0].color;

                    // The override box is forced on and hidden, so for these shapes the colour
                    // combo always counts as an override.
                    checkBoxOverwriteColor.Checked = true;
                    checkBoxOverwriteColor.Visible = false;
                    // Only _e138_ reaches the inner block, because _e135_, _e137_ and _e136_ are
                    // excluded. All fill and hatching controls are hidden for it.
                    if (component._f26c6_ != GalriVia.FTObject.ObjectType._e135_ && component._f26c6_ != GalriVia.FTObject.ObjectType._e137_ && component._f26c6_ != GalriVia.FTObject.ObjectType._e136_)
                    {
                        checkBoxFillWithColor.Visible = false;
                        comboBoxBackgroundColor.Visible = false;
                        groupBoxBackgroundColor.Visible = false;
                        checkBoxHatching.Visible = false;
                        groupBoxHatching.Visible = false;
                        hatchingControl.Visible = false;
                        groupBoxFillMode.Visible = false;
                        // For _e138_ the plain colour label takes the screen position of the now
                        // hidden override check box.
                        if (component._f26c6_ == GalriVia.FTObject.ObjectType._e138_)
                        {
                            labelColor.Location = new Point(checkBoxOverwriteColor.Location.X, checkBoxOverwriteColor.Location.Y);
                            labelColor.Visible = true;
                        }
                    }
                    else
                    {
                        // Filled shapes (_e135_, _e137_, _e136_) also show the colour label in the
                        // hidden override box's place, then set up fill colour and hatching.
                        labelColor.Location = new Point(checkBoxOverwriteColor.Location.X, checkBoxOverwriteColor.Location.Y);
                        labelColor.Visible = true;

                        // A transparent fill colour means no fill. The box is unchecked and the
                        // combo is disabled and shows black. Any other colour checks the box and
                        // shows that colour.
                        if (!FTCompare._f2fe3_(figures[0]._f20c7_, Color.Transparent))
                        {
                            checkBoxFillWithColor.Checked = true;
                            comboBoxBackgroundColor.Enabled = true;
                            comboBoxBackgroundColor.color = figures[0]._f20c7_;
                        }
                        else
                        {
                            checkBoxFillWithColor.Checked = false;
                            comboBoxBackgroundColor.Enabled = false;
                            comboBoxBackgroundColor.color = Color.Black;
                        }
                        if (component.GraphProps.Layers[0].Hatching != null)
                        {
                            checkBoxHatching.Checked = true;
                            hatchingControl.Enabled = true;
                            // The hatching of the first layer is converted through _f27b6_ with
                            // circ._f1ddc_ before it reaches the hatching control.
                            hatchingControl._f448a_ = component.GraphProps.Layers[0].Hatching._f27b6_(circ._f1ddc_);
                        }
                        else
                        {
                            checkBoxHatching.Checked = false;
                            hatchingControl.Enabled = false;
                        }
                    }

                    // Style and width always come from the first figure, even when the layer has
                    // further primitives.
                    comboBoxLineStyle.style = figures[0].style;
                    comboBoxLineWidth.thickness = figures[0].thickness;
                    // Start and end angles plus the solid/pie choice are shown only for _e137_.
                    // The two radio buttons are set as opposites, so exactly one is checked.
                    if (component._f26c6_ == GalriVia.FTObject.ObjectType._e137_)
                    {
                        textBoxStartAngle.Text = figures[0]._f21bf_.ToString();
                        textBoxEndAngle.Text = figures[0].end.ToString();
                        radioButtonSolidArc.Checked = figures[0]._f27bf_;
                        radioButtonPieArc.Checked = !radioButtonSolidArc.Checked;
                    }
                    else
                    {
                        // Other shapes hide the arc group and the fill-mode group, which undoes
                        // the fill-mode visibility for _e135_ and _e136_ as well.
                        groupBoxMathArc.Visible = false;
                        groupBoxFillMode.Visible = false;
                    }
                    // _e135_, _e138_ and _e137_ repurpose the size fields. _e136_ falls to the
                    // else and has its size group hidden.
                    if (component._f26c6_ == GalriVia.FTObject.ObjectType._e135_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e137_)
                    {
                        if (component._f26c6_ == GalriVia.FTObject.ObjectType._e135_)
                        {
                            // The assignment inside each argument also stores the shown value in
                            // _f808_ or old_height_ry, so the field and the text box start out
                            // equal.
                            textBoxWidth.Text = _f872_(_f808_ = figures[0].w, comboBoxWidth);
                            textBoxHeight.Text = _f872_(old_height_ry = figures[0].h, comboBoxHeight);
                        }
                        else if (component._f26c6_ == GalriVia.FTObject.ObjectType._e137_)
                        {
                            // For _e137_ the position fields show a centre (cx, cy) and the size
                            // fields show two radii (rx, ry), and the labels are renamed to match.
                            labelLeft.Text = GalriVia.SharedResources.TransProg("~LabelCircleCenter") + " cx";
                            labelTop.Text = GalriVia.SharedResources.TransProg("~LabelCircleCenter") + " cy";
                            // Centre equals origin plus half the extent plus the figure offset.
                            // For example, origin.X 10, width 40 and x1 2 give cx 32.
                            textBoxLeftPosition.Text = _f872_(((component.GraphProps.origin.X + (component.GraphProps.extent.Width / 2)) + figures[0].x1), comboBoxLeftUnit);
                            textBoxTopPosition.Text = _f872_(((component.GraphProps.origin.Y + (component.GraphProps.extent.Height / 2)) + figures[0].y1), comboBoxTopUnit);
                            labelWidth.Text = GalriVia.SharedResources.TransProg("~LabelRadius") + " rx";
                            labelHeight.Text = GalriVia.SharedResources.TransProg("~LabelRadius") + " ry";
                            // r1 becomes rx and _f27b0_ becomes ry. Both are also stored in _f808_
                            // and old_height_ry.
                            textBoxWidth.Text =_f872_(( _f808_ = figures[0].r1), comboBoxWidth);
                            textBoxHeight.Text = _f872_(( old_height_ry = figures[0]._f27b0_), comboBoxHeight);
                        }
                        else if (component._f26c6_ == GalriVia.FTObject.ObjectType._e138_)
                        {
                            // For _e138_ the position and size groups show the two end points
                            // instead. Each end point is the box centre plus half the figure
                            // width, w/2, passed with the rotation through _f26ca_, where selector
                            // 1 gives the x part and 0 gives the y part.
                            center_x = component.GraphProps.origin.X + (component.GraphProps.extent.Width / 2);
                            center_y = component.GraphProps.origin.Y + (component.GraphProps.extent.Height / 2);
                            p1x = center_x + FTComponent._f26ca_(1, component.GraphProps.rotation, -figures[0].w / 2, 0);
                            p1y = center_y + FTComponent._f26ca_(0, component.GraphProps.rotation, -figures[0].w / 2, 0);
                            p2x = center_x + FTComponent._f26ca_(1, component.GraphProps.rotation, figures[0].w / 2, 0);
                            p2y = center_y + FTComponent._f26ca_(0, component.GraphProps.rotation, figures[0].w / 2, 0);
                            // The four end-point coordinates are stored in _f807_, old_top_cy,
                            // _f808_ and old_height_ry as well as being shown.
                            textBoxLeftPosition.Text = _f872_(_f807_ = p1x, comboBoxWidth);
                            textBoxTopPosition.Text = _f872_(old_top_cy = p1y, comboBoxWidth);
                            textBoxWidth.Text = _f872_(_f808_ = p2x, comboBoxWidth);
                            textBoxHeight.Text = _f872_(old_height_ry = p2y, comboBoxWidth);
                            // The group captions change from position and size to start point and
                            // end point, so the same four text boxes read as two points.
                            groupBoxObjectPosition.Text = GalriVia.SharedResources.TransProg("~LineStartPoint");
                            groupBoxSize.Text = GalriVia.SharedResources.TransProg("~LineEndPoint");
                            labelLeft.Text = GalriVia.SharedResources.TransProg("                    x");
                            labelTop.Text = GalriVia.SharedResources.TransProg("                    y");
                            labelWidth.Text = GalriVia.SharedResources.TransProg("                    x");
                            labelHeight.Text = GalriVia.SharedResources.TransProg("                    y");
                        }
                    }
                    else
                        groupBoxSize.Visible = false;
                }
                else
                {
                    // A shape type whose first layer fails the figure test keeps its line controls
                    // but loses every fill, hatching and arc control.
                    comboBoxBackgroundColor.Visible = false;
                    checkBoxFillWithColor.Visible = false;
                    groupBoxBackgroundColor.Visible = false;
                    groupBoxFillMode.Visible = false;
                    checkBoxHatching.Visible = false;
                    groupBoxHatching.Visible = false;
                    hatchingControl.Visible = false;
                    groupBoxMathArc.Visible = false;
                }
            }
            else
            {
                // Objects outside the four shape types lose all drawing-style controls and the
                // size group. Only position, scale, rotation and colour stay on the drawing page.
                comboBoxBackgroundColor.Visible = false;
                checkBoxFillWithColor.Visible = false;
                groupBoxBackgroundColor.Visible = false;
                groupBoxFillMode.Visible = false;
                checkBoxHatching.Visible = false;
                groupBoxHatching.Visible = false;
                hatchingControl.Visible = false;
                groupBoxMathArc.Visible = false;
                labelLineStyle.Visible = false;
                labelLineWidth.Visible = false;
            
                comboBoxLineStyle.Visible = false;
                comboBoxLineWidth.Visible = false;
            
                labelLineStartCap.Visible = false;
                comboBoxLineStartCap.Visible = false;
                labelLineEndCap.Visible = false;
                comboBoxLineEndCap.Visible = false;
            
                groupBoxSize.Visible = false;
            }

            // A component without a parameter set gets one from _f76f_._f3936_(), when _f76f_
            // exists, before any parameter page reads it. SetChangedFlag marks the circuit because
            // this writes to the component.
            if (component._f2633_.Parameter == null && _f76f_ != null)
            {
                component._f2633_.Parameter = this._f76f_._f3936_();
                circ.SetChangedFlag();
            }
            
            // Null values are skipped, so the text box keeps whatever it held before instead of
            // being cleared.
            if( component.DKI.sym_name != null)
            this.textBoxBauteilstatus.Text = component.DKI.sym_name;
            
            // The reference number falls back in three steps: catalogue part_nr, then the
            // component attribute named by FTConst._f2f74_, then the same attribute on DKI. The
            // first non-empty value wins.
            if (!string.IsNullOrEmpty(component.DKI.part_nr)) textBoxRefNumber.Text = component.DKI.part_nr;
            else if (!string.IsNullOrEmpty(component.GetAttributeValue(FTConst._f2f74_))) textBoxRefNumber.Text = component.GetAttributeValue(FTConst._f2f74_);
            else if (!string.IsNullOrEmpty(component.DKI.GetAttributeValue(FTConst._f2f74_))) textBoxRefNumber.Text = component.DKI.GetAttributeValue(FTConst._f2f74_);

            if( component.designation != null)
            this.textBoxUserEditTextObjectID.Text = component.designation;

            // Unlike the reference number, the first test is only for null. An empty DKI
            // description still wins and blocks both attribute fallbacks.
            if (component.DKI.description != null) textBoxDescription.Text = component.DKI.description;
            else if (!string.IsNullOrEmpty(component.GetAttributeValue(FTConst._f2f79_))) textBoxDescription.Text = component.GetAttributeValue(FTConst._f2f79_);
            else if (!string.IsNullOrEmpty(component.DKI.GetAttributeValue(FTConst._f2f79_))) textBoxDescription.Text = component.DKI.GetAttributeValue(FTConst._f2f79_);

            this.checkBoxDoDisplayInPartsLists.Checked = component._f64e_;
            
            // The parent-only box is checked when the label component exists, is visible and can
            // still be found in circ by its ID.
            FTComponent labelcomp = component._f2645_;
            bool componentVisible = labelcomp != null && labelcomp.GraphProps.visible && circ._f3e2_(labelcomp.ID) != null;
            // Fallback: a linked text box with exactly one line equal to designation plus
            // FTConst._f2f9d_, and no _f2a75_, also counts as the label being visible.
            if (!componentVisible && component._f2a75_ == null && component.GraphProps.text_box != null && component.GraphProps.text_box._f278e_ &&
                     component.GraphProps.text_box._f2783_ != null && component.GraphProps.text_box._f2783_.Length == 1 &&
                     component.GraphProps.text_box._f2783_[0].Equals(component.designation + FTConst._f2f9d_))
                componentVisible = true;
            this.modifyParentOnly.Checked = componentVisible;
// ------ Symbol Varianten
            try {
            // The variants page is built only once per form. Later calls find
            // TabPageSymbolVariants set and skip the whole block.
            if (TabPageSymbolVariants == null)
            {
                // Two sources of variants are supported: an explicit variant list in _f2727_, or,
                // failing that, layers whose names start with "VARIANT0_".
                if (component.GraphProps._f2727_ != null)
                {
                    // create tab page
                    this.TabPageSymbolVariants = new TabPage("Varianten");
                    SharedResources.TranslateControls(TabPageSymbolVariants);
                    tabControlProperties.TabPages.Add(this.TabPageSymbolVariants);
                    List<_cd6_._cd7_> options = new List<_cd6_._cd7_>();
                    // Each variant becomes one row of translated option texts. The option whose id
                    // equals the variant's _f2726_ gives the selected index _f1e38_. If none
                    // matches, _f1e38_ keeps its default.
                    foreach (GalriVia.FTComponent.ComponentGraphics._c129_ variant in component.GraphProps._f2727_)
                    {
                        _cd6_._cd7_ item = new _cd6_._cd7_();
                        item.description = SharedResources.TransProg(variant.descr);
                        List<string> vals = new List<string>();
                        int val_i = 0;
                        foreach (GalriVia.FTComponent.ComponentGraphics._c129_._c12a_ option in variant.options)
                        {
                            vals.Add(SharedResources.TransProg(option.descr));
                            if (variant._f2726_ == option.id)
                                item._f1e38_ = val_i;
                            val_i++;
                        }
                        item.values = vals.ToArray();
                        options.Add(item);
                    }
                    
                    // The editor receives the option list and setComp, then fills the whole tab
                    // page.
                    _f81e_ = new _cd6_(options, setComp);
                    TabPageSymbolVariants.Controls.Add(_f81e_);
                    _f81e_.Dock = DockStyle.Fill;
                }
                else 
                {
                    // Only the existence of at least one "VARIANT0_" layer is tested here. The
                    // values are collected in a second pass below.
                    bool found_variant = false;
                    foreach (GalriVia.FTComponent.ComponentGraphics._c12c_ layer in component.GraphProps.Layers)
                    {
                        if (layer.name.StartsWith("VARIANT0_"))
                        {
                            found_variant = true;
                            break;
                        }
                    }
                    if (found_variant)
                    {
                        // create tab page
                        this.TabPageSymbolVariants = new TabPage("Varianten");
                        SharedResources.TranslateControls(TabPageSymbolVariants);
                        tabControlProperties.TabPages.Add(this.TabPageSymbolVariants);
                        _cd6_._cd7_ item = new _cd6_._cd7_();
                        item.description = "Trennscheiben-Position";
                        List<string> vals = new List<string>();
                        int val_i = 0;
                        foreach (GalriVia.FTComponent.ComponentGraphics._c12c_ layer in component.GraphProps.Layers)
                        {
                            if (layer.name.StartsWith("VARIANT0_"))
                            {
                                // The suffix after "VARIANT0_" goes through int.Parse and back to
                                // a string. For example, layers "VARIANT0_1", "VARIANT0_02" and
                                // "VARIANT0_3" give the values "1", "2" and "3", and the visible
                                // layer sets the selected index.
                                vals.Add(int.Parse(layer.name.Substring("VARIANT0_".Length)).ToString());
                                if (layer.visible)
                                    item._f1e38_ = val_i;
                                val_i++;
                            }
                        }
                        item.values = vals.ToArray();
                        List<_cd6_._cd7_> options = new List<_cd6_._cd7_>();
                        options.Add(item);
                        
                        this._f81e_ = new _cd6_(options, setComp);
                        TabPageSymbolVariants.Controls.Add(_f81e_);
                        _f81e_.Dock = DockStyle.Fill;
                    }
                }
            }
            }
            catch {
                // A failure, such as int.Parse on a non-numeric suffix, resets both fields to
                // null, so the next call tries to build the variants again.
                TabPageSymbolVariants = null;
                _f81e_ = null;
            }
// ------ \Symbol Varianten

// ------ Elektrischer Schalter
            try {
            // The two ifs are nested without braces: the switch page is built only when _f821_ is
            // still null and the component has _f89e_ set.
            if (_f821_ == null)
            if (component._f89e_)
            {
                // A component with _f89e_ set hands the generic parameter page to _f60_ and gets
                // the switch page instead.
                _f60_(tabPageComponentParameters);
                _f821_ = new TabPage("~TabConfigureElectricSwitch");
                SharedResources.TranslateControls(_f821_);
                tabControlProperties.TabPages.Add(_f821_);

                _c291_ = new FluidSIMUserControls._c291_();
                _f81f_ = new FluidSIMUserControls._c290_();
                // Setting tab to _e55_ makes the tab-selection step at the end choose this switch
                // page.
                tab = _f82d_._e55_;
                var dictionaryToCheck = _f81f_.TranslationDictionary;
                // A new dictionary is built with every key mapped to its translated text, then
                // assigned back, so the control reads translated labels under the same keys.
                Dictionary<string, string> translateddict = new Dictionary<string, string>(dictionaryToCheck.Count);
                foreach (var item in dictionaryToCheck.Keys)
                {
                    translateddict[item] = GalriVia.SharedResources.TransProg(item);
                }
                _f81f_.TranslationDictionary = translateddict;
                // Each parameter value is pushed by name with _f2def_(). A value the control
                // rejects is skipped on its own, so one bad parameter does not stop the rest.
                foreach (GalriVia._c166_._c167_._c194_ info in component._f2633_.Parameter.Values)
                {
                    try
                    {
                        _f81f_.SetValue(info.name, info._f2def_()); 
                    }
                    catch
                    {
                    }
                }
                // The ValueChanged handler is attached after the values are set, so filling the
                // control does not fire _f898_.
                _f81f_.ValueChanged += new EventHandler<FluidSIMUserControls._c43_>(_f898_);
                _f81f_._f4596_(_c291_);
                _f821_.Controls.Add(_f81f_);
                _f81f_.Dock = DockStyle.Fill;
            }
            }
            catch {
                // A failure resets all three switch fields to null, so a later call can build the
                // page again. A page already added to the tab control is not taken out here.
                _f821_ = null;
                _c291_ = null;
                _f81f_ = null;
            }
// ------ \Elektrischer Schalter

            if (component.GraphProps.text_box == null)
            {
                // Every non-text object hands the text page to _f60_. The matching call for text
                // objects is in the else branch below.
                _f60_(tabPageEditText);
                // With no model or no parameters there is nothing for the parameter page, so it
                // goes to _f60_ and none of the editors below are set up.
                if (component._f2633_ == null || component._f2633_.Parameter == null || component._f2633_.Parameter.Count < 1)
                {
                    _f60_(tabPageComponentParameters);
                }
                else
                {
                    // The branches test MoName and flags in a fixed order and the first match
                    // wins, so "ET.IO.MultiPin" is caught here before the wider "ET.IO." test.
                    if (component._f2633_ != null && component._f2633_.MoName != null &&
                                component._f2633_.MoName.StartsWith("ET.IO.MultiPin"))
                    {
                        try
                        {
                            // Each specialised branch swaps out DatagridviewDKIBehaviour only
                            // while the grid is still on the page, creating its control once. A
                            // later call finds the grid gone and only refills the control created
                            // before.
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f812_ = new _c9a_();
                                tabPageComponentParameters.Controls.Add(this._f812_);
                                this._f812_.Dock = DockStyle.Fill;
                            }
                            // The twelve text boxes are filled from the string parameters
                            // labelI0..labelI5 and labelO0..labelO5.
                            this._f812_._fec6_.Text = component._f2633_._f2a22_("labelI0");
                            this._f812_._fedd_.Text = component._f2633_._f2a22_("labelI1");
                            this._f812_._fedc_.Text = component._f2633_._f2a22_("labelI2");
                            this._f812_._fedb_.Text = component._f2633_._f2a22_("labelI3");
                            this._f812_._feda_.Text = component._f2633_._f2a22_("labelI4");
                            this._f812_._fed9_.Text = component._f2633_._f2a22_("labelI5");
                            this._f812_._f185c_.Text = component._f2633_._f2a22_("labelO0");
                            this._f812_._f185b_.Text = component._f2633_._f2a22_("labelO1");
                            this._f812_._f185a_.Text = component._f2633_._f2a22_("labelO2");
                            this._f812_._f1859_.Text = component._f2633_._f2a22_("labelO3");
                            this._f812_._f1858_.Text = component._f2633_._f2a22_("labelO4");
                            this._f812_._f1857_.Text = component._f2633_._f2a22_("labelO5");
                            int active_module = 0;
                            // active_module starts at 0 and is passed as out, so if the lookup
                            // fails it ends up with whatever _f2a21_ writes. The combo then lists
                            // the modules "1".."8".
                            component._f2633_._f2a21_("EZP_MOD", out active_module);
                            var module_strings = new List<string>(8);
                            for (int i = 1; i <= 8; i++)
                            {
                                module_strings.Add(i.ToString());
                            }
                            this._f812_._fd4a_.Items.Clear();
                            this._f812_._fd4a_.Items.AddRange(module_strings.ToArray());
                            // SelectedIndex must lie in 0..7 for the eight items. A stored EZP_MOD
                            // outside that range throws, and the empty catch then skips the
                            // HardwarePrio box.
                            this._f812_._fd4a_.SelectedIndex = (int)active_module;
                            this._f812_._f185d_.Checked = component._f2633_._f2a1f_("HardwarePrio");
                        }
                        catch
                        {
                        }
                    }
                    else if (component._f2633_ != null && component._f2633_.MoName != null &&
                                component._f2633_.MoName.StartsWith("ET.IO.") && !component._f2633_.MoName.StartsWith("ET.IO.MultiIO"))
                    {
                        // Model names starting with "ET.IO." but not "ET.IO.MultiIO" use the I/O
                        // editor, which receives _f953_ and _f3c_ when it is created.
                        try
                        {
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f811_ = new _c51_(_f953_, this._f3c_);
                                tabPageComponentParameters.Controls.Add(this._f811_);
                                this._f811_.Dock = DockStyle.Fill;
                            }
                            List<string> opc_server = new List<string>();
                            List<string> opc_item = new List<string>();
                            List<string> dde_topic = new List<string>();
                            List<string> dde_item = new List<string>();
                            List<int> dde_addr = new List<int>();
                            List<bool> dde_hybrid = new List<bool>();

                            // Analog mode and buffering start on and may be switched off per model
                            // below. OPC and DDE come from the boolean parameters "OPCMode" and
                            // "DDEMode".
                            bool use_analog = true;
                            bool use_buffer = true;
                            // DDE mode is read only when OPC mode is off, so the two never both
                            // end up true.
                            bool use_opc = component._f2633_._f2a1f_("OPCMode");
                            bool use_dde = !use_opc ? component._f2633_._f2a1f_("DDEMode") : false;

                            // Models starting with "ET.IO.DDE" turn analog off, read "Buffer", and
                            // fill one entry in each OPC and DDE list from the unnumbered keys.
                            if (component._f2633_.MoName.StartsWith("ET.IO.DDE"))
                            {
                                use_analog = false;

                                var opcServerStr = component._f2633_._f2a22_("OPC_SERVER");
                                var opcItemStr = component._f2633_._f2a22_("OPC_ITEM");
                                opc_server.Add(opcServerStr);
                                opc_item.Add(opcItemStr);

                                string DDETopicStr = component._f2633_._f2a22_("DDE_TOPIC");
                                string DDENameStr = component._f2633_._f2a22_("DDE_NAME");
                                int DDEAddrInt;
                                component._f2633_._f2a21_("DDE_ADDR", out DDEAddrInt);
                                bool FPCModeBool = component._f2633_._f2a1f_("FPC_MODE");
                                use_buffer = component._f2633_._f2a1f_("Buffer");

                                dde_topic.Add(DDETopicStr);
                                dde_item.Add(DDENameStr);
                                dde_addr.Add(DDEAddrInt);
                                dde_hybrid.Add(FPCModeBool);
                            }
                            else if (component._f2633_.MoName.StartsWith("ET.IO.FluidsimOutAnalog") ||
                                     component._f2633_.MoName.StartsWith("ET.IO.FluidsimInAnalog"))
                            {
                                // Analog output models fill two channels from the keys ending in 1
                                // and 2. Analog input models add channels 3 and 4 as well, so the
                                // arrays passed to Setup have 2 or 4 entries.
                                var opcServerStr1 = component._f2633_._f2a22_("OPC_SERVER1");
                                var opcItemStr1 = component._f2633_._f2a22_("OPC_ITEM1");
                                var opcServerStr2 = component._f2633_._f2a22_("OPC_SERVER2");
                                var opcItemStr2 = component._f2633_._f2a22_("OPC_ITEM2");
                                opc_server.Add(opcServerStr1);
                                opc_item.Add(opcItemStr1);
                                opc_server.Add(opcServerStr2);
                                opc_item.Add(opcItemStr2);

                                string DDETopicStr1 = component._f2633_._f2a22_("DDE_TOPIC1");
                                string DDENameStr1 = component._f2633_._f2a22_("DDE_NAME1");
                                int DDEAddrInt1;
                                component._f2633_._f2a21_("DDE_ADDR1", out DDEAddrInt1);
                                bool FPCModeBool1 = component._f2633_._f2a1f_("FPC_MODE1");
                                string DDETopicStr2 = component._f2633_._f2a22_("DDE_TOPIC2");
                                string DDENameStr2 = component._f2633_._f2a22_("DDE_NAME2");
                                int DDEAddrInt2;
                                component._f2633_._f2a21_("DDE_ADDR2", out DDEAddrInt2);
                                bool FPCModeBool2 = component._f2633_._f2a1f_("FPC_MODE2");
                                dde_topic.Add(DDETopicStr1);
                                dde_item.Add(DDENameStr1);
                                dde_addr.Add(DDEAddrInt1);
                                dde_hybrid.Add(FPCModeBool1);
                                dde_topic.Add(DDETopicStr2);
                                dde_item.Add(DDENameStr2);
                                dde_addr.Add(DDEAddrInt2);
                                dde_hybrid.Add(FPCModeBool2);
                                
                                if (component._f2633_.MoName.StartsWith("ET.IO.FluidsimInAnalog"))
                                {
                                    var opcServerStr3 = component._f2633_._f2a22_("OPC_SERVER3");
                                    var opcItemStr3 = component._f2633_._f2a22_("OPC_ITEM3");
                                    var opcServerStr4 = component._f2633_._f2a22_("OPC_SERVER4");
                                    var opcItemStr4 = component._f2633_._f2a22_("OPC_ITEM4");
                                    opc_server.Add(opcServerStr3);
                                    opc_item.Add(opcItemStr3);
                                    opc_server.Add(opcServerStr4);
                                    opc_item.Add(opcItemStr4);

                                    string DDETopicStr3 = component._f2633_._f2a22_("DDE_TOPIC3");
                                    string DDENameStr3 = component._f2633_._f2a22_("DDE_NAME3");
                                    int DDEAddrInt3;
                                    component._f2633_._f2a21_("DDE_ADDR3", out DDEAddrInt3);
                                    bool FPCModeBool3 = component._f2633_._f2a1f_("FPC_MODE3");
                                    string DDETopicStr4 = component._f2633_._f2a22_("DDE_TOPIC4");
                                    string DDENameStr4 = component._f2633_._f2a22_("DDE_NAME4");
                                    int DDEAddrInt4;
                                    component._f2633_._f2a21_("DDE_ADDR4", out DDEAddrInt4);
                                    bool FPCModeBool4 = component._f2633_._f2a1f_("FPC_MODE4");
                                    dde_topic.Add(DDETopicStr3);
                                    dde_item.Add(DDENameStr3);
                                    dde_addr.Add(DDEAddrInt3);
                                    dde_hybrid.Add(FPCModeBool3);
                                    dde_topic.Add(DDETopicStr4);
                                    dde_item.Add(DDENameStr4);
                                    dde_addr.Add(DDEAddrInt4);
                                    dde_hybrid.Add(FPCModeBool4);
                                }
                            }
                            // Models not matched above pass empty OPC and DDE arrays, with analog
                            // and buffer left on.
                            int BehaviorInt;
                            int EzpComInt, ModIOInt, ByteIOInt;
                            int connected_col, disconnected_col;
                            bool activatetimer = false;
                            // use_inputs is true exactly when MoName contains "Out". For example,
                            // "ET.IO.FluidsimOutAnalog" gives true and "ET.IO.FluidsimInAnalog"
                            // gives false.
                            bool use_inputs = component._f2633_.MoName.Contains("Out");
                            // The timer flag is set only when "BEHAVIOR" can be read and equals 2.
                            if (component._f2633_._f2a21_("BEHAVIOR", out BehaviorInt))
                            {
                                if (BehaviorInt == 2)
                                    activatetimer = true;
                            }
                            // Missing integer keys are not checked. Each variable holds whatever
                            // _f2a21_ writes through its out argument.
                            component._f2633_._f2a21_("EZP_COM", out EzpComInt);
                            component._f2633_._f2a21_("EZP_MOD", out ModIOInt);
                            component._f2633_._f2a21_("EZP_BYTE", out ByteIOInt);
                            component._f2633_._f2a21_("connected_col", out connected_col);
                            component._f2633_._f2a21_("disconnected_col", out disconnected_col);
                            int range_mode = 0;
                            component._f2633_._f2a21_("range_mode", out range_mode);
                            // All collected lists become arrays in matching order, so index k of
                            // the OPC and DDE arrays refers to channel k+1.
                            _f811_.Setup(use_analog, use_inputs, use_buffer, use_opc, use_dde, EzpComInt, ModIOInt, ByteIOInt, opc_server.ToArray(), opc_item.ToArray(), SharedResources._f2523_, dde_topic.ToArray(), dde_item.ToArray(), dde_addr.ToArray(), dde_hybrid.ToArray(), activatetimer, connected_col, disconnected_col, range_mode);
                        }
                        catch
                        {
                        }
                    }
                    else if (component._f2633_ != null && component._f2633_.MoName != null &&
                                (component._f2633_.MoName == "Digital.Logo.Switch" || component._f2633_.MoName == "Digital.Logo.OutputQ"))
                    {
                        // Only the exact names "Digital.Logo.Switch" and "Digital.Logo.OutputQ"
                        // select this editor. Its selection handler _f94c_ is attached once, when
                        // the control is created.
                        try
                        {
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f814_ = new _c32_();
                                this.tabPageComponentParameters.Controls.Add(this._f814_);
                                this._f814_.Dock = DockStyle.Fill;
                                this._f814_._fbca_.SelectedIndexChanged += this._f94c_;
                            }
                            // Switches get "I" names and outputs get "Q" names, for example
                            // I0..I15 with the default count of 16.
                            string prefix = component._f2633_.MoName.StartsWith("Digital.Logo.Switch") ? "I" : "Q";
                            this._f814_._fbca_.Items.Clear();
                            // When _f2a3b_ exists with _f37f_ set, the count becomes (_f2af0_ - 2)
                            // / 2 with integer division. For example, 34 and 35 both give 16.
                            int max_symbol_count = 16;
                            if( component._f2a3b_ != null && component._f2a3b_._f37f_ )
                                max_symbol_count = (component._f2a3b_._f2af0_ - 2) / 2;
                            for (int i = 0; i < max_symbol_count; i++)
                            {
                                this._f814_._fbca_.Items.Add(prefix + i.ToString());
                            }
                            // The check box mirrors the visibility of the "con_line" graphic. The
                            // combo text is set to the label of connector "A", so it may show a
                            // name that is not in the list.
                            var con_line_gfx = component.GraphProps._f2763_("con_line");
                            this._f814_._fbcb_.Checked = con_line_gfx.visible;
                            var conPinA = component._f2afc_("A");
                            this._f814_._fbca_.Text = conPinA.label;
                        }
                        catch
                        {
                        }
                    }
                    else if ((component._f2633_ != null && component._f2633_.MoName != null &&
                                component._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC_")) || component._f26e4_)
                    {
                        // "ET.PLC.GrafcetPLC_" models, and any component with _f26e4_ set, use the
                        // _c65_ editor set up with the component and the project.
                        try
                        {
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f81b_ = new _c65_();
                                this.tabPageComponentParameters.Controls.Add(this._f81b_);
                                this._f81b_.Dock = DockStyle.Fill;
                            }
                            // Setup runs on every call, while the control itself is created only
                            // the first time.
                            this._f81b_.Setup(component, prj);
                        }
                        catch
                        {
                        }
                    }
                    else if (component._f2633_ != null && component._f2633_.MoName != null &&
                                component._f2633_.MoName.StartsWith("ET.Source.SetPointGenerator"))
                    {
                        // Set-point generators get the _ccf_ editor, which reads the component
                        // directly in Setup.
                        try
                        {
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f81c_ = new _ccf_();
                                tabPageComponentParameters.Controls.Add(this._f81c_);
                                this._f81c_.Dock = DockStyle.Fill;
                            }
                            this._f81c_.Setup(component);
                        }
                        catch
                        {
                        }
                    }
                    else if (component._f2633_ != null && component._f2633_.MoName != null &&
                                component._f2633_.MoName.StartsWith("Digital.Logo.TimeSwitch"))
                    {
                        // Time switches get the _cdd_ editor. Its ButtonClicked handler _f9df_ is
                        // attached only when the control is created, so repeat calls do not add it
                        // again.
                        try
                        {
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f81d_ = new _cdd_();
                                this.tabPageComponentParameters.Controls.Add(this._f81d_);
                                this._f81d_.Dock = DockStyle.Fill;
                                this._f81d_.ButtonClicked += this._f9df_;
                            }
                            this._f81d_.Setup(component);
                        }
                        catch
                        {
                        }
                    }
                    else if (component._f37f_ || component._f380_)
                    {
                        // Components with _f37f_ or _f380_ set show a preview image instead of a
                        // parameter list, and the page background is made transparent first.
                        try
                        {
                            if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                            {
                                this.tabPageComponentParameters.BackColor = Color.Transparent;
                                this.checkBoxParameterVariable.Visible = false;
                                this.checkBoxDisplayDesignation.Visible = false;
                                this.checkBoxDisplayUnit.Visible = false;
                                this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                this._f820_ = new _c7d_();
                                this.tabPageComponentParameters.Controls.Add(this._f820_);
                                this._f820_.Dock = DockStyle.Fill;
                                this._f820_._f106b_.Click += this._f8ff_;
                            }
                            // The preview is rendered by circ.GetBitmap for this component's ID at
                            // the picture box's client size, so it matches the box size at the
                            // time of the call.
                            this._f820_._ff7a_.Image = circ.GetBitmap(null, this._f820_._ff7a_.ClientRectangle.Width, this._f820_._ff7a_.ClientRectangle.Height, component.ID, 0, false, 32, null);
                        }
                        catch
                        {
                        }
                    }
                    else if (component._f2633_ != null && component._f2633_.MoName != null &&
                                _f76f_ != null && _f76f_._f2d30_.Length > 0)
                    {
                        // The general property editor is used only when _f76f_ exists and has a
                        // non-empty _f2d30_.
                        try
                        {
                            // purpose is 2 when "show all properties" is checked and 1 otherwise.
                            // It selects which properties _f2680_ writes into the buffer.
                            int purpose = checkBoxShowAllProperties.Checked ? 2 : 1;
                            String props_buffer = component._f2680_(_f76f_, purpose, false);
                            if (props_buffer != null)
                            {
                                // The buffer passes through three rewrites in turn: friction with
                                // "auto_friction", mass with "auto_mass", then _f8fc_ with the
                                // component. Each step gets the previous step's output.
                                props_buffer = _f8fa_(props_buffer, component._f2633_._f2a1f_("auto_friction"));
                                props_buffer = _f8fb_(props_buffer, component._f2633_._f2a1f_("auto_mass"));
                                props_buffer = _f8fc_(props_buffer, component);
                                // First build: the three display check boxes are set from the
                                // model, the grid is swapped out, and the property control is
                                // sized to the page area below checkBoxDisplayUnit.
                                if (this.tabPageComponentParameters.Controls.Contains(this.DatagridviewDKIBehaviour))
                                {   
                                    this.checkBoxParameterVariable.Checked = component._f2633_._f91e_;
                                    this.checkBoxDisplayDesignation.Checked = component._f2633_._f29f5_;
                                    this.checkBoxDisplayUnit.Checked = component._f2633_._f920_;
                                    this.tabPageComponentParameters.Controls.Remove(this.DatagridviewDKIBehaviour);
                                    this._f822_ = new FS5PropertyControlManual._c99_();
                                    // Example: a page 400 high, checkBoxDisplayUnit.Bottom 60 and
                                    // margins of 3 give a control height of 400-60-3-3 = 334 and a
                                    // top of 60+3+3 = 66.
                                    int propCtrl_width = tabPageComponentParameters.ClientRectangle.Size.Width - _f822_.Margin.Left - _f822_.Margin.Right;
                                    int propCtrl_height = tabPageComponentParameters.ClientRectangle.Size.Height - this.checkBoxDisplayUnit.Bottom - this.checkBoxDisplayUnit.Margin.Bottom - _f822_.Margin.Bottom;
                                    int propCtrl_top = this.checkBoxDisplayUnit.Bottom + this.checkBoxDisplayUnit.Margin.Bottom + _f822_.Margin.Top;
                                    // When the model has "sig_color", a colour combo is inserted
                                    // above the property control, and its height is taken off the
                                    // control height and added to its top.
                                    if (component._f2633_.Parameter != null && component._f2633_.Parameter.ContainsKey("sig_color"))
                                    {
                                        this._f813_ = new _c1e_();
                                        this._f813_._f642_._f39ed_ = this._f953_;
                                        Color sig_color = Color.Transparent;
                                        int sig_color_int;
                                        // A stored integer colour is converted with
                                        // _c1a4_._f2ea3_. If the value cannot be read, the combo
                                        // shows yellow.
                                        if (component._f2633_._f2a21_("sig_color", out sig_color_int))
                                            sig_color = GalriVia._c1a4_._f2ea3_(sig_color_int);
                                        else
                                            sig_color = Color.Yellow;
                                        this._f813_._f642_.color = sig_color;
                                        this._f813_.Left = _f822_.Margin.Left + 8;
                                        this._f813_.Top = propCtrl_top;
                                        tabPageComponentParameters.Controls.Add(this._f813_);
                                        int combo_height = this._f813_.Height;
                                        propCtrl_height -= combo_height;
                                        propCtrl_top += combo_height;
                                    }
                                    this._f822_.SuspendLayout();
                                    this._f822_.Top = propCtrl_top;
                                    this._f822_.Left = _f822_.Margin.Left;
                                    this._f822_.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                                    // The buffer and target size are loaded between SuspendLayout
                                    // and ResumeLayout, so the control lays out once.
                                    this._f822_._fc51_(props_buffer, new Size(propCtrl_width, propCtrl_height));
                                    this._f822_.ResumeLayout();
                                    // Handlers are attached only on this first build. The rebuild
                                    // and refresh paths below reuse the control without attaching
                                    // them again.
                                    this._f822_.ValueChanged += this._f9c7_;
                                    this._f822_.UnitChanged += this._f9d1_;
                                    this._f822_.ButtonClicked += this._f9d3_;
                                    this._f822_.ShowChecked += this._f9c6_;
                                    this.tabPageComponentParameters.Controls.Add(this._f822_);
                                }
                                else if (purpose != this.old_purpose)
                                {
                                    // A change of purpose rebuilds the control from the new
                                    // buffer. The height here does not subtract the unit check
                                    // box's margin or the colour combo.
                                    int propCtrl_width = tabPageComponentParameters.ClientRectangle.Size.Width - this._f822_.Margin.Left - this._f822_.Margin.Right;
                                    int propCtrl_height = tabPageComponentParameters.ClientRectangle.Size.Height - this.checkBoxDisplayUnit.Bottom - this._f822_.Margin.Bottom;
                                    this._f822_._fc51_(props_buffer, new Size(propCtrl_width, propCtrl_height));
                                }
                                else
                                {
                                    // With the same purpose, the existing control only updates its
                                    // values through _fc66_ with the new buffer.
                                    this._f822_._fc66_(props_buffer, true);
                                }
                                // old_purpose is stored after each fill, so the next call can tell
                                // whether the show-all setting changed.
                                this.old_purpose = purpose;
                                // controller_props is cleared before refilling, because
                                // Dictionary.Add throws on a key that is already present.
                                this.controller_props.Clear();
                                foreach (GalriVia._c166_._c167_._c194_ parameter in component._f2633_.Parameter.Values)
                                {
                                    // While walking the parameters, stroke start, second start and
                                    // end are kept in fields only for the cylinder flags named in
                                    // each condition.
                                    if (parameter is GalriVia._c166_._c167_.FTParameterReal && parameter.name == "xStart")
                                        if (component._f2a41_ || component._f2a44_ || component._f2a3d_)
                                            this.cyl_stroke_start = ((GalriVia._c166_._c167_.FTParameterReal)parameter).GetMoUnitValue();
                                    if (parameter is GalriVia._c166_._c167_.FTParameterReal && parameter.name == "xStart1")
                                        if (component._f2a41_)
                                            this.cyl_stroke_start1 = ((GalriVia._c166_._c167_.FTParameterReal)parameter).GetMoUnitValue();
                                    if (parameter is GalriVia._c166_._c167_.FTParameterReal && parameter.name == "xMax")
                                        if (component._f2a41_ || component._f2a44_ || component._f2a3f_)
                                            this.cyl_stroke_end = ((GalriVia._c166_._c167_.FTParameterReal)parameter).GetMoUnitValue();
                                    // For _f2a3d_ the "len" value is stretched by 5 percent. For
                                    // example, 200 gives a stroke end of 210.
                                    if (parameter is GalriVia._c166_._c167_.FTParameterReal && parameter.name == "len")
                                        if (component._f2a3d_)
                                            this.cyl_stroke_end = ((GalriVia._c166_._c167_.FTParameterReal)parameter).GetMoUnitValue() * 1.05;
                                    // Each parameter gets its own copy of its _f2d88_ settings
                                    // through Clone, or a fresh default when it has none, so
                                    // changes in the form do not touch the model until they are
                                    // written back.
                                    if (parameter._f2d88_ != null)
                                        this.controller_props.Add(parameter.name, parameter._f2d88_.Clone());
                                    else
                                        this.controller_props.Add(parameter.name, new GalriVia._c166_._c167_._c194_._c195_());
                                }
                                // Items whose model parameter has _f2d84_ set are marked with
                                // _f1c8f_. Lookups that throw are skipped one item at a time.
                                foreach (FS5PropertyControlManual._c3e_ propItem in _f822_)
                                {
                                    try
                                    {
                                        GalriVia._c166_._c167_._c194_ comp_param = component._f2633_._f9bb_(propItem.Ident);
                                        if (comp_param != null && comp_param._f2d84_)
                                            propItem._f1c8f_ = true;
                                    }
                                    catch
                                    {
                                    }
                                }
                                // _f83d_ runs again now that the property control exists and is
                                // filled.
                                _f83d_(component);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (!component._f89e_)
                    {
                        // The fallback grid path runs for models without a special editor whose
                        // component lacks _f89e_. It refills the existing DatagridviewDKIBehaviour
                        // row by row.
                        this.checkBoxParameterVariable.Checked = component._f2633_._f91e_;
                        this.checkBoxDisplayDesignation.Checked = component._f2633_._f29f5_;
                        this.checkBoxDisplayUnit.Checked = component._f2633_._f920_;
                        DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                        dataGridViewCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                        // The rows are cleared first, so a repeat call does not add a second copy.
                        this.DatagridviewDKIBehaviour.Rows.Clear();
                        if (component._f2633_.Parameter != null)
                        {
                            bool showMinMax = false;
                            foreach (GalriVia._c166_._c167_._c194_ parameter in component._f2633_.Parameter.Values)
                            {
                                // Parameters with _f8d2_ below 1 get no row at all.
                                if (parameter._f8d2_ >= 1)
                                {
                                    if (parameter is GalriVia._c166_._c167_.FTParameterReal && parameter.name == "xStart")
                                        if (component._f2a41_ || component._f2a44_ || component._f2a3d_)
                                            this.cyl_stroke_start = ((GalriVia._c166_._c167_.FTParameterReal)parameter).GetMoUnitValue();
                                    if (parameter is GalriVia._c166_._c167_.FTParameterReal && parameter.name == "xStart1")
                                        if (component._f2a41_)
                                            this.cyl_stroke_start1 = ((GalriVia._c166_._c167_.FTParameterReal)parameter).GetMoUnitValue();
                                    // Value and min/max cells are filled only for the two editable
                                    // kinds _e1a8_ and _e1a7_. Only _e1a7_ also fills and unlocks
                                    // the tag-number cell.
                                    bool is_editable = parameter._f2d7d_ == GalriVia._c166_._c167_._c194_._f2d7c_._e1a8_ || parameter._f2d7d_ == GalriVia._c166_._c167_._c194_._f2d7c_._e1a7_;
                                    String unit = parameter.unit.GetUnitString();
                                    DataGridViewTextBoxCell dataGridViewTextBoxCell1 = new DataGridViewTextBoxCell();
                                    dataGridViewTextBoxCell1.Value = GalriVia.SharedResources.TransProg(parameter.ToString());
                                    DataGridViewTextBoxCell dataGridViewTextBoxCell2 = new DataGridViewTextBoxCell();
                                    if (is_editable)
                                        dataGridViewTextBoxCell2.Value = parameter._f2def_(12);
                                    DataGridViewTextBoxCell dataGridViewTextBoxCell3 = new DataGridViewTextBoxCell();
                                    if (is_editable)
                                        dataGridViewTextBoxCell3.Value = parameter.GetMinMaxString(unit);
                                    DataGridViewComboBoxCell dataGridViewComboBoxCell = new DataGridViewComboBoxCell();
                                    DataGridViewCheckBoxCell checkBoxCell = new DataGridViewCheckBoxCell();
                                    // The check column is ticked when the component has a graphic
                                    // found by FTConst._f2f67_ plus the parameter name.
                                    checkBoxCell.Value = !(component._f266a_(FTConst._f2f67_ + parameter.name) == null);
                                    DataGridViewTextBoxCell cellTagNumber = new DataGridViewTextBoxCell();
                                    if (parameter._f2d7d_ == GalriVia._c166_._c167_._c194_._f2d7c_._e1a7_)
                                    {
                                        showMinMax = true;
                                        cellTagNumber.Value = parameter._f9d8_;
                                    }
                                    DataGridViewRow row = new DataGridViewRow();
                                    row.Cells.AddRange(dataGridViewTextBoxCell1, dataGridViewTextBoxCell2, dataGridViewTextBoxCell3, dataGridViewComboBoxCell, checkBoxCell, cellTagNumber);
                                    // Non-editable values and non-_e1a7_ tag cells are made
                                    // read-only and get the Control background colour, so they
                                    // look disabled.
                                    if (!is_editable)
                                    {
                                        dataGridViewTextBoxCell2.ReadOnly = true;
                                        dataGridViewTextBoxCell2.Style = dataGridViewCellStyle;
                                    }
                                    if (parameter._f2d7d_ != GalriVia._c166_._c167_._c194_._f2d7c_._e1a7_)
                                    {
                                        cellTagNumber.ReadOnly = true;
                                        cellTagNumber.Style = dataGridViewCellStyle;
                                    }
                                    // Parameters whose unit offers choices get a unit combo
                                    // showing the current unit. The combo's Tag holds a cloned
                                    // FTParameterReal, so the original is not touched.
                                    String[] possible_units = parameter.unit.GetUnitStrings();
                                    if (possible_units != null)
                                    {
                                        dataGridViewComboBoxCell.Items.AddRange(possible_units);
                                        dataGridViewComboBoxCell.Value = unit;
                                        dataGridViewComboBoxCell.Tag = (GalriVia._c166_._c167_.FTParameterReal)parameter.Clone();
                                    }
                                    else
                                    {
                                        dataGridViewComboBoxCell.ReadOnly = true;
                                        dataGridViewComboBoxCell.Style = dataGridViewCellStyle;
                                    }
                                    // The row Tag holds the model parameter itself, not a copy.
                                    row.Tag = parameter;
                                    DatagridviewDKIBehaviour.Rows.Add(row);
                                }
                            }
                            // Column 5 is the tag-number column, the sixth cell of each row. It is
                            // hidden unless at least one row is of kind _e1a7_.
                            if (!showMinMax)
                                DatagridviewDKIBehaviour.Columns[5].Visible = false;
                        }
                    }

                    if (component._f2a3e_) // TR-Stellgliedklassifizierung
                    {
                        // The distance-rule page is created once per form. TabPageDistanceRule is
                        // shared by all three cylinder sections below, and each assigns it only
                        // when its own control is still null.
                        if (_f816_ == null)
                        {
                            TabPageDistanceRule = new TabPage("~CylinderActuatingLabels");
                            SharedResources.TranslateControls(TabPageDistanceRule);
                            tabControlProperties.TabPages.Add(TabPageDistanceRule);
                            _f816_ = new _ccb_();
                            TabPageDistanceRule.Controls.Add(_f816_);
                            _f816_.Dock = DockStyle.Fill;
                        }
                        // xEnd stays at 0.0 unless "xMax" can be read.
                        double xEnd = 0.0;
                        component._f2633_._f2a20_("xMax", out xEnd);
                        Dictionary<long, FTComponent._s24_[]> all_actuated_labels = new Dictionary<long, FTComponent._s24_[]>();
                        // Sections are numbered from 1. Section i reads "x" + i + "1", "x" + i +
                        // "2" and "label" + i, so section 2 reads x21, x22 and label2, and each
                        // left and right value stays in its parameter's own unit.
                        int section_count = component._f29ed_();
                        FTComponent._s24_[] act_labels = new FTComponent._s24_[section_count];
                        for (int i = 1; i <= section_count; i++)
                        {
                            FTParameterReal x1 = (FTParameterReal)component._f2633_._f9bb_("x" + i + "1");
                            FTParameterReal x2 = (FTParameterReal)component._f2633_._f9bb_("x" + i + "2");
                            act_labels[i - 1].label = component._f2633_._f2a22_("label" + i);
                            act_labels[i - 1].number = i; 
                            act_labels[i - 1].unit = FTConvert._f3018_(x1.unit.GetUnitString());
                            act_labels[i - 1].left = x1.GetValue(x1.unit.GetUnitString());
                            act_labels[i - 1].right = x2.GetValue(x2.unit.GetUnitString());
                        }
                        // All labels are stored under key 1, because this page shows only the
                        // component's own sections.
                        all_actuated_labels.Add(1, act_labels);
                        _f816_.Setup(all_actuated_labels, xEnd, component._f29ed_());
                    }
                    if (component._f2a3d_) // MTS-Ueberwachung
                    {
                        // Same page pattern as above, with the _c5a_ control.
                        if (_f817_ == null)
                        {
                            TabPageDistanceRule = new TabPage("~CylinderActuatingLabels");
                            SharedResources.TranslateControls(TabPageDistanceRule);
                            tabControlProperties.TabPages.Add(TabPageDistanceRule);
                            _f817_ = new _c5a_();
                            TabPageDistanceRule.Controls.Add(_f817_);
                            _f817_.Dock = DockStyle.Fill;
                        }
                        double xStart = 0.0;
                        double xEnd = 0.0;
                        // When "xMax" is missing, "len" sets the shown range instead. For example,
                        // len 100 gives xStart 75 and xEnd 105. When both are missing, the range
                        // stays 0..0.
                        if (!component._f2633_._f2a20_("xMax", out xEnd))
                            if (component._f2633_._f2a20_("len", out xEnd)) {
                                xStart = xEnd * 0.75;
                                xEnd = xEnd * 1.05;
                            }
                        Dictionary<long, FTComponent._s25_[]> all_act_labels = new Dictionary<long, FTComponent._s25_[]>();
                        int section_count = component._f29ed_();
                        FTComponent._s25_[] act_labels = new FTComponent._s25_[section_count];
                        for (int i = 1; i <= section_count; i++)
                        {
                            FTParameterReal x1 = (FTParameterReal)component._f2633_._f9bb_("x" + i + "1");
                            FTParameterReal x2 = (FTParameterReal)component._f2633_._f9bb_("x" + i + "2");
                            act_labels[i - 1].label = component._f2633_._f2a22_("label" + i);
                            act_labels[i - 1].number = i; 
                            act_labels[i - 1].unit = FTConvert.GetFTUnitLength(x1.unit.GetUnitString());
                            act_labels[i - 1].left = x1.GetValue(x1.unit.GetUnitString());
                            act_labels[i - 1].right = x2.GetValue(x2.unit.GetUnitString());
                        }
                        all_act_labels.Add(1, act_labels);
                        _f817_.Setup(all_act_labels, xStart, xEnd, component._f29ed_());
                    }
                    if (component._f2a41_ || component._f2a43_) // CylinderAngular
                    {
                        // Same page pattern, with the _c2e_ control.
                        if (_f815_ == null)
                        {
                            TabPageDistanceRule = new TabPage("~CylinderActuatingLabels");
                            SharedResources.TranslateControls(TabPageDistanceRule);
                            tabControlProperties.TabPages.Add(TabPageDistanceRule);
                            _f815_ = new _c2e_();
                            TabPageDistanceRule.Controls.Add(_f815_);
                            _f815_.Dock = DockStyle.Fill;
                            // With _f2a42_ set, the position-label combo, its check box and label1
                            // are hidden when the control is created.
                            if (component._f2a42_)
                            {
                                _f815_._fbb8_.Visible = false;
                                _f815_._fad4_.Visible = false;
                                _f815_.label1.Visible = false;
                            }
                        }
                        double xEnd = 0.0;
                        component._f2633_._f2a20_("xMax", out xEnd);
                        Dictionary<long, FTComponent._s26_[]> all_labels = new Dictionary<long, FTComponent._s26_[]>();
                        // Label sets are collected from every component in circ whose _f26fb_
                        // points back to this component's ID, keyed by that component's ID.
                        foreach (FTComponent linked_component in circ.Components)
                        {
                            if (linked_component._f26fb_ != null && linked_component._f26fb_._f26f9_ == component.ID)
                            {
                                FTComponent._s26_[] labels = linked_component._f29e7_(false);
                                all_labels.Add(linked_component.ID, labels);
                            }
                        }
                        // If no component is linked, a new plain component supplies default
                        // labels, so the ruler never receives an empty dictionary.
                        if (all_labels.Count < 1)
                        {
                            FTComponent default_component = new FTComponent(GalriVia.FTObject.ObjectType.Component);
                            FTComponent._s26_[] labels = default_component._f29e7_(false);
                            all_labels.Add(default_component.ID, labels);
                        }

                        // The ruler spans 0 to xMax, with the length unit taken from the "xMax"
                        // parameter.
                        _f815_._fbb7_.Setup(all_labels, 0.0, xEnd, FTConvert.GetFTUnitLength(component._f2633_._f9bb_("xMax").unit.GetUnitString()));
                        this._f815_._fbb8_.Items.Clear();
                        this._f815_._fbb8_.Items.AddRange(this._f994_());
                        this._f815_._fbb8_.Text = component._f2633_._f2a22_("pos_label");
                        // The combo is filled from _f994_ and shows the stored "pos_label". The
                        // check box is ticked when a graphic exists for FTConst._f2f67_ +
                        // "pos_label".
                        this._f815_._fad4_.Checked = !(component._f266a_(FTConst._f2f67_ + "pos_label") == null);
                    }
                    if (component._f2a40_ || component._f2a43_) // CylinderForceProfile
                    {
                        // xEnd stays 0.0 when "xMax" cannot be read, and it closes the default
                        // constant-force lines below.
                        double xEnd = 0.0;
                        component._f2633_._f2a20_("xMax", out xEnd);
                        // The force-profile page and the external-load page are each created once,
                        // guarded by their own control fields.
                        if (_f818_ == null)
                        {
                            TabPageForceProfile = new TabPage("~CylinderForceProfile");
                            SharedResources.TranslateControls(TabPageForceProfile);
                            tabControlProperties.TabPages.Add(TabPageForceProfile);
                            _f818_ = new _c5b_();
                            TabPageForceProfile.Controls.Add(_f818_);
                            _f818_.Dock = DockStyle.Fill;
                        }
                        if (_f819_ == null)
                        {
                            TabPageExternalLoad = new TabPage("~CylinderExternalLoad");
                            SharedResources.TranslateControls(TabPageExternalLoad);
                            tabControlProperties.TabPages.Add(TabPageExternalLoad);
                            _f819_ = new _c53_();
                            TabPageExternalLoad.Controls.Add(_f819_);
                            _f819_.Dock = DockStyle.Fill;
                        }
                        // Both charts share one x range from 0 to xMax, in the unit of "xStart".
                        // Their y range spans the limits of "F_extern_const" in its own unit.
                        this._f818_._fe4b_._f12e_ = this._f818_._fe4c_._f12e_ = 0;
                        this._f818_._fe4b_._f12f_ = this._f818_._fe4c_._f12f_ = component._f2633_._f9bb_("xMax").GetValue(component._f2633_._f9bb_("xStart").unit.GetUnitString());
                        this._f818_._fe4b_._f130_ = this._f818_._fe4c_._f130_ = component._f2633_._f9bb_("F_extern_const").GetMinValue(component._f2633_._f9bb_("F_extern_const").unit.GetUnitString());
                        this._f818_._fe4b_._f131_ = this._f818_._fe4c_._f131_ = component._f2633_._f9bb_("F_extern_const").GetMaxValue(component._f2633_._f9bb_("F_extern_const").unit.GetUnitString());
                        this._f818_._fe4b_._f219_ = this._f818_._fe4c_._f219_ = false;
                        this._f818_._fe4b_._f21b_ = this._f818_._fe4c_._f21b_ = 6;
                        this._f818_._fe4b_._f250_._fb1_ = this.InterpolateCurve;
                        // The chart events are attached on every call, and they go to the same
                        // handlers for both charts.
                        this._f818_._fe4b_._f250_.EventBearPointGetSelection += this.MeasureRndSignalChanged;
                        this._f818_._fe4b_._f250_.EventBearPointLostSelection += this._f880_;
                        this._f818_._fe4b_._f250_.EventMouseMove += this._f87f_;
                        this._f818_._fe4c_._f250_._fb1_ += this.InterpolateCurve;
                        this._f818_._fe4c_._f250_.EventBearPointGetSelection += this.MeasureRndSignalChanged;
                        this._f818_._fe4c_._f250_.EventBearPointLostSelection += this._f880_;
                        this._f818_._fe4c_._f250_.EventMouseMove += this._f87f_;
                        // "use_F_const" starts the constant-force choice. It is forced on below
                        // when neither direction has a usable profile.
                        bool use_const_force = component._f2633_._f2a1f_("use_F_const");
                        // Two separate clones of "F_extern_const" are kept, one for constant mode
                        // and one for variable mode, so switching modes does not carry one mode's
                        // edits into the other.
                        this.f_const_tmp = (FTParameterReal)component._f2633_._f9bb_("F_extern_const").Clone();
                        this.f_var_tmp = (FTParameterReal)component._f2633_._f9bb_("F_extern_const").Clone();
                        // Each profile comes back as a point list with its own min and max force,
                        // read from "F_var_ex" for extension and "F_var_re" for retraction.
                        List<Canvas._c14_> extension_in = GetCylinderForceProfile(component, "F_var_ex", out double extension_min, out double extension_max);
                        List<Canvas._c14_> retraction_in = GetCylinderForceProfile(component, "F_var_re", out double retraction_min, out double retraction_max);

                        var force_extern_const = 0.0;
                        component._f2633_._f2a20_("F_extern_const", out force_extern_const);

                        // A profile needs at least two points. When neither direction has two,
                        // constant mode is used.
                        if (extension_in.Count < 2 && retraction_in.Count < 2)
                            use_const_force = true;

                        // A direction with fewer than two points gets a flat line at the constant
                        // force from 0 to xEnd. For example, 50 N and xEnd 200 give (0, 50) and
                        // (200, 50).
                        if (extension_in.Count < 2)
                        {
                            extension_in.Add(new Canvas._c14_(0.0, force_extern_const));
                            extension_in.Add(new Canvas._c14_(xEnd, force_extern_const));
                        }
                        this._f818_._fe4b_._f120_(extension_in);
                        // The chart view runs from 0 to the shared x maximum set above, and from
                        // the min to the max this direction's profile reported.
                        this._f818_._fe4b_._f233_(0.0, this._f818_._fe4b_._f12f_, extension_min, extension_max);
                        
                        if (retraction_in.Count < 2)
                        {
                            retraction_in.Add(new Canvas._c14_(0.0, force_extern_const));
                            retraction_in.Add(new Canvas._c14_(xEnd, force_extern_const));
                        }
                        this._f818_._fe4c_._f120_(retraction_in);
                        this._f818_._fe4c_._f233_(0.0, this._f818_._fe4c_._f12f_, retraction_min, retraction_max);
                        
                        this._f818_._fe4d_.SelectedIndexChanged += _f88a_;
                        this._f879_._f250_._f1ca_();
                        FTParameterReal cyl_stroke_start_tmp = (FTParameterReal)component._f2633_._f9bb_("xStart").Clone();
                        cyl_stroke_start_tmp.SetMaxValue(xEnd);
                        this._f818_._fe4a_.Parameter = cyl_stroke_start_tmp;
                        // The force field edits f_const_tmp in constant mode and f_var_tmp
                        // otherwise. The two radio buttons below are set as opposites.
                        this._f818_._fbae_.Parameter = use_const_force ? this.f_const_tmp : this.f_var_tmp;
                        this._f818_._fe4a_.ValueChanged += _f881_;
                        this._f818_._fbae_.ValueChanged += _f881_;
                        this._f818_._fe4a_.UnitChanged += _f882_;
                        this._f818_._fbae_.UnitChanged += _f884_;
                        this._f818_._fe47_.CheckedChanged += _f888_;
                        this._f818_._fe4e_.CheckedChanged += _f887_;
                        // _f888_ is attached before Checked is set, but CheckedChanged fires only
                        // on a real change. The direct call below makes sure the handler also runs
                        // when the value was already right.
                        this._f818_._fe47_.Checked = !use_const_force;
                        this._f818_._fe46_.Checked = use_const_force;
                        this._f818_._fe4b_._f250_._f149_ = this._f818_._fe4c_._f250_._f149_ = SharedResources._f25d7_(Color.Black, 1, LineStyle.STY_DOT);
                        this._f818_._fe4b_._f250_._f14a_ = this._f818_._fe4c_._f250_._f14a_ = SharedResources._f25d7_(Color.Black, 1);
                        this._f818_._fe4b_._f250_._f14b_ = this._f818_._fe4c_._f250_._f14b_ = SharedResources._f25d7_(Color.Black, 1, LineStyle.STY_DOT);
                        _f888_(this._f818_._fe47_, new EventArgs());
                        // The "same force curve" box is ticked only when both lists have the same
                        // length and every point pair differs by no more than 1e-8 in X and in Y.
                        bool force_characters_are_the_same = false;
                        if (extension_in.Count == retraction_in.Count)
                        {
                            force_characters_are_the_same = true;
                            for (int i = 0; i < extension_in.Count; i++)
                                if (Math.Abs(extension_in[i].X - retraction_in[i].X) > 0.00000001 ||
                                    Math.Abs(extension_in[i].Y - retraction_in[i].Y) > 0.00000001)
                                {
                                    force_characters_are_the_same = false;
                                    break;
                                }
                        }
                        this._f818_._fe4e_.Checked = force_characters_are_the_same;

                        // Mass and both friction values go to the load page as clones, so edits
                        // stay local to the form.
                        this._f819_._fded_.Parameter = (FTParameterReal)component._f2633_._f9bb_("m_ext").Clone();
                        this._f819_.mu_B_ext = (FTParameterReal)component._f2633_._f9bb_("mu_B_ext").Clone();
                        this._f819_.mu_M_ext = (FTParameterReal)component._f2633_._f9bb_("mu_M_ext").Clone();
                        _f9cf_(component);
                    }
                    try
                    {
                        // These sensor and converter helpers are called by exact or prefix model
                        // name. Exceptions from them are swallowed.
                        if (component._f2633_ != null && !String.IsNullOrEmpty(component._f2633_.MoName))
                        {
                            if (component._f2633_.MoName.StartsWith("ET.Switch.SignalConverter"))
                            {
                                _f8f3_(false);
                            }
                            if (component._f2633_.MoName == "Pneu.Sensor.PressureSensor1A1D")
                            {
                                _f8f4_(false);
                            }
                            if (component._f2633_.MoName == "Pneu.Sensor.PressureSensor2D")
                            {
                                _f8f5_(false);
                            }
                            if (component._f2633_.MoName == "Pneu.Sensor.FlowSensor1A2D")
                            {
                                _f8f6_(false);
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Components with _f2a49_ get a voltage-profile page. Unlike the pages above,
                    // the new page goes into a local variable, so only _f81a_ records that it
                    // exists.
                    if (component._f2a49_)
                    {
                        if (_f81a_ == null)
                        {
                            TabPage TabPageVoltageProfile = new TabPage("~WaveFormGeneratorVoltageProfile");
                            SharedResources.TranslateControls(TabPageVoltageProfile);
                            tabControlProperties.TabPages.Add(TabPageVoltageProfile);
                            _f81a_ = new _ce8_();
                            TabPageVoltageProfile.Controls.Add(_f81a_);
                            _f81a_.Dock = DockStyle.Fill;
                        }
                        this._f81a_._f1fb8_._f12e_ = 0;
                        // The chart's x range runs to the largest allowed "tp" and its y range
                        // spans the limits of "up", each in its parameter's own unit.
                        this._f81a_._f1fb8_._f12f_ = component._f2633_._f9bb_("tp").GetMaxValue(component._f2633_._f9bb_("tp").unit.GetUnitString());
                        this._f81a_._f1fb8_._f130_ = component._f2633_._f9bb_("up").GetMinValue(component._f2633_._f9bb_("up").unit.GetUnitString());
                        this._f81a_._f1fb8_._f131_ = component._f2633_._f9bb_("up").GetMaxValue(component._f2633_._f9bb_("up").unit.GetUnitString());
                        // InterpolateCurveRepeated is used here instead of InterpolateCurve, which
                        // the cylinder charts use.
                        this._f81a_._f1fb8_._f250_._fb1_ = this.InterpolateCurveRepeated;
                        this._f81a_._f1fb8_._f250_.EventBearPointGetSelection += this.MeasureRndSignalChanged;
                        this._f81a_._f1fb8_._f250_.EventBearPointLostSelection += this._f880_;
                        this._f81a_._f1fb8_._f250_.EventMouseMove += this._f87f_;
                        // The repeat box mirrors the boolean "repeat" parameter.
                        this._f81a_._f1fbb_.Checked = component._f2633_._f2a1f_("repeat");
                        FTParameterReal up_param = (FTParameterReal)component._f2633_._f9bb_("up").Clone();

                        // The profile is read from the "profile_x" and "profile_y" parameters,
                        // together with the largest time and the voltage range.
                        var profile_points = GetWaveformGeneratorVoltageProfile(component, "profile_x", "profile_y", out double profile_time_max, out double profile_min, out double profile_max);
                        
                        // Fewer than two points are replaced by a flat zero line from time 0 to
                        // 10.
                        if (profile_points.Count < 2)
                        {
                            profile_points.Add(new Canvas._c14_(0.0, 0.0));
                            profile_points.Add(new Canvas._c14_(10.0, 0.0));
                        }
                        this._f81a_._f1fb8_._f120_(profile_points);
                        // The time axis runs to 1.5 times the largest profile time, which leaves
                        // room after the last point.
                        this._f81a_._f1fb8_._f233_(0.0, profile_time_max * 1.5, profile_min, profile_max);
                        this._f81a_._f1fb8_._f250_._f1ca_();
                        FTParameterReal tp_tmp = (FTParameterReal)component._f2633_._f9bb_("tp").Clone();
                        // "tp" and "up" are edited through clones, and _f1f68_ is turned off on
                        // both fields.
                        this._f81a_._f1fba_.Parameter = tp_tmp;
                        this._f81a_._f1fb9_.Parameter = up_param;
                        this._f81a_._f1fba_.ValueChanged += _f881_;
                        this._f81a_._f1fb9_.ValueChanged += _f881_;
                        this._f81a_._f1fba_.UnitChanged += _f882_;
                        this._f81a_._f1fb9_.UnitChanged += _f884_;
                        this._f81a_._f1fba_._f1f68_ = this._f81a_._f1fb9_._f1f68_ = false;
                        this._f81a_._f1fb8_._f250_._f149_ = SharedResources._f25d7_(Color.Black, 1, LineStyle.STY_DOT);
                        this._f81a_._f1fb8_._f250_._f14a_ = SharedResources._f25d7_(Color.Black, 1);
                        this._f81a_._f1fb8_._f250_._f14b_ = SharedResources._f25d7_(Color.Black, 1, LineStyle.STY_DOT);
                    }
                }
                // _f8ee_ runs for every non-text object, after all parameter pages are set up.
                _f8ee_(component);

            } // ende if (component.GraphProps.text_box == null)
            else
            {
                // Text objects hide _fa6e_, hand the image and parameter pages to _f60_, and load
                // their text through SetText.
                this._fa6e_.Visible = false;
                _f60_(tabPageImage);
                _f60_(tabPageComponentParameters);
                SetText(component);

                // The ifs nest without braces, and the else below belongs to the inner if. Lines
                // are loaded only when the rich text box is still empty after SetText.
                if (this.richTextBox1.Lines == null || this.richTextBox1.Lines.Length < 1)
                if (component.GraphProps.text_box._f278e_)
                {
                    // Link lines are rewritten only when _f2785_ holds one object ID per line.
                    // Otherwise the stored lines are shown as they are.
                    if (component.GraphProps.text_box._f2785_ != null && component.GraphProps.text_box._f2785_.Length == component.GraphProps.text_box._f2783_.Length)
                    {
                        for(int i=0;i < component.GraphProps.text_box._f2785_.Length; i++)
                        {
                            try
                            {
                                // cidx is the object ID linked to line i. A value of 0 or less is
                                // never recorded in AttribLinkIDs.
                                var cidx = component.GraphProps.text_box._f2785_[i];
                            
                                try
                                {
                                    // The line text is recorded under its old form before any
                                    // rewrite and again under its new form after, so both
                                    // spellings map to the same object ID.
                                    if (cidx > 0 && !string.IsNullOrEmpty(component.GraphProps.text_box._f2783_[i]))
                                        AttribLinkIDs[component.GraphProps.text_box._f2783_[i]] = cidx;
                                }
                                catch {
                                }

                                // conncirc starts as circ and is changed only by the project
                                // lookup that reports a circuit.
                                FTCircuit conncirc = circ;
                                // A set _f2a75_ overrides the per-line ID, so every line then
                                // resolves to that same object.
                                Object conncomp = component._f2a75_ != null ? component._f2a75_ : circ._f21f3_(cidx);
                                
                                // SUBSTITUTE ABSOLUTE OBJECT LINK
                                if (prj != null) {
                                    // Inside a project, the ID is tried in three lookups in turn.
                                    // The first non-null result is used.
                                    if( conncomp == null )
                                      conncomp = prj._f21f3_(cidx, out conncirc);
                                    if( conncomp == null )
                                      conncomp = prj._f32c0_(cidx);
                                    if( conncomp == null )
                                      conncomp = prj._f326d_(cidx);
                                }                                 
                              
                                // Unresolved links keep their text unchanged.
                                if (conncomp != null)
                                {
                                    // The text is split on '.' and only the last segment is kept,
                                    // then prefixed with the target's current designation. For
                                    // example, "K1.state" linked to a component now named "K2"
                                    // becomes "K2.state".
                                    var conncompdesgs = component.GraphProps.text_box._f2783_[i].Split('.');
                                    var conncompdesgslen = conncompdesgs.Length;
                                    if (conncomp is FTComponent)
                                    {
                                        FTComponent cc = (FTComponent)conncomp;
                                        String cind = conncompdesgs[conncompdesgslen-1];
                                        String newlink = cc.designation + "." + cind;
                                        // Targets in another circuit get the string from
                                        // prj._f32a9_._f3293_ for that circuit plus "." in front.
                                        // Components with _f2a86_._f2a7f_ set skip that prefix.
                                        if( conncirc == circ || cc._f2a86_._f2a7f_ )
                                            component.GraphProps.text_box._f2783_[i] = newlink;
                                        else if( prj != null )
                                            component.GraphProps.text_box._f2783_[i] = prj._f32a9_._f3293_(conncirc) + "." + newlink;
                                    }
                                    else if( conncomp is FTLine )
                                    {
                                        FTLine lc = (FTLine)conncomp;
                                        String cind = conncompdesgs[conncompdesgslen-1];
                                        String newlink = lc.designation + "." + cind;
                                        // Lines follow the same rewrite, without the _f2a7f_
                                        // exception that components have.
                                        if( conncirc == circ )
                                            component.GraphProps.text_box._f2783_[i] = newlink;
                                        else if( prj != null )
                                           component.GraphProps.text_box._f2783_[i] = prj._f32a9_._f3293_(conncirc) + "." + newlink;
                                    }
                                    else if (conncomp is FTConnector)
                                    {
                                        // Connector links keep three parts: owner designation,
                                        // connector designation and the last segment. For example,
                                        // "A.B.C" on connector "1" of "M1" gives "M1.1.C".
                                        FTConnector ccn = (FTConnector)conncomp;
                                        FTComponent cc = ccn.component;
                                        var cind = conncompdesgs[conncompdesgslen-1];
                                        String newlink = cc.designation + "." + ccn.designation + "." + cind;
                                        if (cc != null)
                                        {
                                            if( conncirc == circ || cc._f2a86_._f2a7f_ )
                                                component.GraphProps.text_box._f2783_[i] = newlink;
                                            else if(prj != null)
                                            component.GraphProps.text_box._f2783_[i] = prj._f32a9_._f3293_(conncirc) + "." + newlink;
                                        }
                                    }
                                    else if (conncomp is FTCircuit)
                                    {
                                        FTCircuit cc = (FTCircuit)conncomp;
                                        // The right-to-left regex captures the text after the last
                                        // dot. A link to this circuit keeps only that tail, so
                                        // "X.Y.Z" becomes "Z". Text without a dot does not match
                                        // and stays unchanged.
                                        if (cc == circ)
                                            component.GraphProps.text_box._f2783_[i] = System.Text.RegularExpressions.Regex.Replace(component.GraphProps.text_box._f2783_[i],
                                                @"^(.*?)\.(?<a>.*?)$", "${a}",
                                                System.Text.RegularExpressions.RegexOptions.RightToLeft);
                                        else if (component.GraphProps.text_box._f2783_[i].Contains("."))
                                            component.GraphProps.text_box._f2783_[i] = System.Text.RegularExpressions.Regex.Replace(component.GraphProps.text_box._f2783_[i],
                                                @"^(.*?)\.(?<a>.*?)$", prj._f32a9_._f3293_(cc) + ".${a}",
                                                System.Text.RegularExpressions.RegexOptions.RightToLeft);
                                        else
                                            component.GraphProps.text_box._f2783_[i] = prj._f32a9_._f3293_(cc) + "." + component.GraphProps.text_box._f2783_[i];
                                    }
                                    else if (conncomp is FTTreeNode)
                                    {
                                        FTTreeNode cc = (FTTreeNode)conncomp;
                                        if (cc != null)
                                            component.GraphProps.text_box._f2783_[i] = System.Text.RegularExpressions.Regex.Replace(component.GraphProps.text_box._f2783_[i],
                                                @"^(.*?)(?<a>\..*?)$", prj._f32a9_._f3293_(cc) + "${a}",
                                                System.Text.RegularExpressions.RegexOptions.RightToLeft);
                                    }
                                }
                                
                                try
                                {
                                    // Exceptions from a single line are caught per line, so one
                                    // bad link does not stop the others from being rewritten.
                                    if (cidx > 0 && !string.IsNullOrEmpty(component.GraphProps.text_box._f2783_[i]))
                                        AttribLinkIDs[component.GraphProps.text_box._f2783_[i]] = cidx;
                                }
                                catch
                                {
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The editor shows the rewritten link lines. The same array is also written
                    // back into the text box of the component.
                    this.richTextBox1.Lines = component.GraphProps.text_box._f2783_;
               }
               else
                if (component.GraphProps.text_box._f2780_ != null)
                    this.richTextBox1.Lines = component.GraphProps.text_box._f2780_;
                else
                    // a new text has no lines yet; Mono's text box does not take null lines
                    this.richTextBox1.Lines = component.GraphProps.text_box._f2230_ ?? new string[0];
                // Non-link texts use _f2780_ when present and otherwise _f2230_.
                this.richTextBox1.Focus();
                this.checkBox5.Checked = component.GraphProps.text_box._f278e_;
                this.buttonBrowse.Enabled = component.GraphProps.text_box._f278e_;
                this.buttonFindTarget.Enabled = component.GraphProps.text_box._f278e_;
                this._f900_();
                this.colorDialog.Color = component.GraphProps.text_box.color;
                // The font dialog receives the stored text height. The editor always uses size 12,
                // so the edit view does not follow the drawing's text size.
                this.fontDialog1.Font = SharedResources._f25d3_(null, component.GraphProps.text_box.font_name, component.GraphProps.text_box.height, component.GraphProps.text_box._fae0_);
                this.richTextBox1.Font = SharedResources._f25d3_(null, component.GraphProps.text_box.font_name, 12, component.GraphProps.text_box._fae0_);
                FTComponent.ComponentGraphics._f273a_ hAlignment = component.GraphProps.text_box._f278c_;
                FTComponent.ComponentGraphics._f273b_ vAlignment = component.GraphProps.text_box._f278d_;
                // Each alignment radio button is set by comparison, so exactly one per group is
                // checked for the known enum values.
                this.radioButtonLeftAlignment.Checked = hAlignment == FTComponent.ComponentGraphics._f273a_.Left;
                this.radioButtonCenterAlignmentHorizontal.Checked = hAlignment == FTComponent.ComponentGraphics._f273a_.Center;
                this.radioButtonRightAlignment.Checked = hAlignment == FTComponent.ComponentGraphics._f273a_.Right;
                this.radioButtonTopAlignment.Checked = vAlignment == FTComponent.ComponentGraphics._f273b_.Top;
                this.radioButtonCenterAlignmentVertical.Checked = vAlignment == FTComponent.ComponentGraphics._f273b_.Center;
                this.radioButtonBottomAlignement.Checked = vAlignment == FTComponent.ComponentGraphics._f273b_.Bottom;
                this.checkBoxFrameText.Checked = component.GraphProps.text_box._f652_;
                // The fix-width box shows the opposite of _f277c_.
                this.checkBoxFixTextWidth.Checked = !(component.GraphProps.text_box._f277c_);
            }

            // Bitmap-Bilddateipfad einlesen...
            
            if (component.GraphProps.Layers != null && component.GraphProps.Layers.Length > 0 && component.GraphProps.Layers[0].get_prim_count > 0 &&
                component.GraphProps.Layers[0]._f28a7_[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15f_ &&
                component.GraphProps.Layers[0]._f28a7_[0].image_link != null)
            {
                this.buttonFindDKIdata.Visible = false; // Katalog-Auswahl verstecken
                
                // The path is shown only for external links. Embedded images leave the text box as
                // it was.
                if (component.GraphProps.Layers[0]._f28a7_[0]._f90f_)
                {
                    this.textBoxImageFile.Text = component.GraphProps.Layers[0]._f28a7_[0].image_link;
                    this.checkBoxIsExternalLink.Checked= true;
                }
                else
                    this.checkBoxIsExternalLink.Checked = false;
                
                // The external-link box is enabled only for a non-empty path that File.Exists
                // finds, so a missing file locks the choice.
                this.checkBoxIsExternalLink.Enabled = textBoxImageFile.Text.Length > 0 && File.Exists(textBoxImageFile.Text);
            }
            else
            {
                // Objects without an image in the first figure of the first layer hand the image
                // page to _f60_ and hide _fa6e_.
                _f60_(tabPageImage);
                this._fa6e_.Visible = false;
            }
            
            if(
             component._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap || 
             component._f26c6_ == GalriVia.FTObject.ObjectType._e135_ || 
             component._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || 
             component._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || 
             component._f26c6_ == GalriVia.FTObject.ObjectType._e136_ || 
             component._f26c6_ == GalriVia.FTObject.ObjectType.Text
             )
            {
                // Foreground and background are set as opposites. Any ZLocation other than
                // Background counts as foreground.
                this.radioButtonImageLocationForeground.Checked = !(component.GraphProps._f2746_ == FTComponent.ComponentGraphics.ZLocation.Background);
                this.radioButtonImageLocationBackground.Checked = component.GraphProps._f2746_ == FTComponent.ComponentGraphics.ZLocation.Background;
            }
            else
            {
                // Other object types hide the foreground/background choice.
                this.groupBoxImageLocation.Visible = false;
            }

            _f833_(component.DKI, false);
            // The second argument is whether DatagridViewUserdefined holds more than one row at
            // this point, after _f833_ has filled the catalogue data.
            _f70_(component._f2ae9_, DatagridViewUserdefined.RowCount > 1);
            // The DKI display box follows the visibility of the graphic found by FTConst._f2f79_.
            // A missing graphic leaves it unchecked.
            FTComponent attr_link_gfx = component._f266a_(FTConst._f2f79_);
            if (attr_link_gfx != null && attr_link_gfx.GraphProps.visible)
                this.checkBoxDoDisplayDKI.Checked = true;
            else
                this.checkBoxDoDisplayDKI.Checked = false;
            

            if (this.tabControlProperties.TabPages.Contains(this.tabPageEventHandlers))
            {
                this.tabPageEventHandlers.SuspendLayout();
                // All five triggers are first reset to an empty reference and action index 0, so
                // triggers without a stored entry do not keep values from a previous component.
                this.textBoxReferenceLeftMouseClick.Text = "";
                this.comboBoxLeftMouseClickAction.SelectedIndex = 0;
                this.textBoxReferenceLeftMouseDoubleClick.Text = "";
                this.comboBoxLeftMouseDoubleClickAction.SelectedIndex = 0;
                this.textBoxReferenceRightMouseClick.Text = "";
                this.comboBoxRightMouseClickAction.SelectedIndex = 0;
                this.textBoxReferenceRightMouseDoubleClick.Text = "";
                this.comboBoxRightMouseDoubleClickAction.SelectedIndex = 0;
                this.textBoxReferenceMouseOver.Text = "";
                this.comboBoxMouseOverAction.SelectedIndex = 0;
                // Each stored entry fills the reference text for its trigger kind and selects the
                // combo item with the same _fe81_. A later entry of the same kind overwrites an
                // earlier one.
                if (component._f392e_ != null)
                foreach (FTComponent._c135_ connDefColor in component._f392e_)
                {
                    switch (connDefColor._f2a2b_)
                    {
                        case FTComponent._c135_._f2a29_._e161_:
                            this.textBoxReferenceLeftMouseClick.Text = connDefColor.obj;
                            // The item loop stops at the first match. When no item matches, the
                            // combo stays at index 0 while the reference text is still filled.
                            foreach (FTComponent._c135_ _c in this.comboBoxLeftMouseClickAction.Items)
                                if (_c._fe81_ == connDefColor._fe81_)
                                {
                                    this.comboBoxLeftMouseClickAction.SelectedItem = _c;
                                    break;
                                }
                            break;
                        case FTComponent._c135_._f2a29_._e162_:
                            this.textBoxReferenceLeftMouseDoubleClick.Text = connDefColor.obj;
                            foreach (FTComponent._c135_ _c in this.comboBoxLeftMouseDoubleClickAction.Items)
                                if (_c._fe81_ == connDefColor._fe81_)
                                {
                                    this.comboBoxLeftMouseDoubleClickAction.SelectedItem = _c;
                                    break;
                                }
                            break;
                        case FTComponent._c135_._f2a29_._e163_:
                            this.textBoxReferenceRightMouseClick.Text = connDefColor.obj;
                            foreach (FTComponent._c135_ _c in this.comboBoxRightMouseClickAction.Items)
                                if (_c._fe81_ == connDefColor._fe81_)
                                {
                                    this.comboBoxRightMouseClickAction.SelectedItem = _c;
                                    break;
                                }
                            break;
                        case FTComponent._c135_._f2a29_._e164_:
                            this.textBoxReferenceRightMouseDoubleClick.Text = connDefColor.obj;
                            foreach (FTComponent._c135_ _c in this.comboBoxRightMouseDoubleClickAction.Items)
                                if (_c._fe81_ == connDefColor._fe81_)
                                {
                                    this.comboBoxRightMouseDoubleClickAction.SelectedItem = _c;
                                    break;
                                }
                            break;
                        case FTComponent._c135_._f2a29_._e165_:
                            this.textBoxReferenceMouseOver.Text = connDefColor.obj;
                            foreach (FTComponent._c135_ _c in this.comboBoxMouseOverAction.Items)
                                if (_c._fe81_ == connDefColor._fe81_)
                                {
                                    this.comboBoxMouseOverAction.SelectedItem = _c;
                                    break;
                                }
                            break;
                    }
                }
                this.tabPageEventHandlers.ResumeLayout();
            }

            // Without _f823_ the error-model page is handed to _f60_ and also removed from _f828_.
            if( _f823_ == null ) // LabelsPassive
            {
                _f60_(tabPageErrorModel);
                _f828_.Remove(tabPageErrorModel);
            }

            // Connection labels are set up only while their page is still present.
            if (this.tabControlProperties.TabPages.Contains(this.tabPageConnectionLabels))
            {
                bool has_labels = false;
                string corr_attrs = null;

                try
                {
                    // Every label control is reset first: its counter _f3a49_ goes to 0 and it is
                    // hidden and given the current project, circuit, component ID and
                    // _f3c_._f10b3_. A slot counts as free while _f3a49_ is below 1.
                    foreach (Control clabel in this.panelConnectionLabelBackgound.Controls)
                        if (clabel is LabelCtrl._c208_)
                        {
                            LabelCtrl._c208_ label = (LabelCtrl._c208_)clabel;
                            label._f3a49_ = 0;
                            label.prj = prj;
                            label.circ = circ;
                            label._f5a_ = _f5a_;
                            label.Visible = false;
                            label._f1cb6_ = _f3c_._f10b3_;
                        }
                    List<FTConnector> connectors = new List<FTConnector>();
                    // The names belong to slots, not to connectors: name1 always goes with B1,
                    // name2 with C2 and so on. Outside the conveyor module all names stay null,
                    // and name6 is never set.
                    String name1 = null, name2 = null, name3 = null, name4 = null, name5 = null, name6 = null;
                    // The conveyor module places its five named connectors in a fixed order. Any
                    // other model uses every connector the component enumerates.
                    if (component._f2633_.MoName == "Animations.ConveyorModule")
                    {
                        FTConnector bg1 = component._f2afc_("BG1");
                        FTConnector bg2 = component._f2afc_("BG2");
                        FTConnector bg3 = component._f2afc_("BG3");
                        FTConnector mri = component._f2afc_("MRI");
                        FTConnector mb = component._f2afc_("MB");
                        connectors.Add(bg1);
                        connectors.Add(bg2);
                        connectors.Add(bg3);
                        connectors.Add(mri);
                        connectors.Add(mb);
                        name1 = "Sensor 1";
                        name2 = "Sensor 2";
                        name3 = "Sensor 3";
                        name4 = "Bandmotor";
                        name5 = "Vereinzeler";
                    }
                    else
                    {
                        // FTComponent is enumerable over its connectors.
                        foreach (FTConnector connector in component)
                        {
                            connectors.Add(connector);
                        }
                    }

                    foreach (FTConnector connector in connectors)
                    {
                        // Only visible connectors with label data that does not have _f2b01_ set
                        // take part. The first one found marks the page as needed.
                        if (connector._f2b19_ != null &&
                            !connector._f2b19_._f2b01_ &&
                            connector.GraphProps.visible)
                        {
                            has_labels = true;
                            // A connector named "Y2" always has _f2b04_ cleared before placement.
                            if (connector._f2b21_ == "Y2")
                                connector._f2b19_._f2b04_ = false;
                            // corr_attrs ends up with the last non-null _f8e2_ among the placed
                            // connectors.
                            if (connector._f2b19_._f8e2_ != null)
                                corr_attrs = connector._f2b19_._f8e2_;
                            // While C1 is free, connectors with _f2b04_ set, or any connector once
                            // C3 is taken, fill B1, then C2, then C1. The rest fill B2, then C4,
                            // then C3.
                            if (connector._f2b19_._f2b04_ || textBoxLabelC3._f3a49_ > 0)
                            {
                                if (textBoxLabelC1._f3a49_ < 1)
                                {
                                    if (textBoxLabelB1._f3a49_ < 1)
                                    {
                                        textBoxLabelB1._f3a56_(connector, name1);
                                        continue;
                                    }
                                    else if (textBoxLabelC2._f3a49_ < 1)
                                    {
                                        textBoxLabelC2._f3a56_(connector, name2);
                                        continue;
                                    }
                                    else
                                    {
                                        textBoxLabelC1._f3a56_(connector, name3);
                                        continue;
                                    }
                                }
                            }
                            // When all three slots of its side are taken, a connector falls
                            // through and is not shown.
                            if (textBoxLabelB2._f3a49_ < 1)
                            {
                                textBoxLabelB2._f3a56_(connector, name4);
                                continue;
                            }
                            else if (textBoxLabelC4._f3a49_ < 1)
                            {
                                textBoxLabelC4._f3a56_(connector, name5);
                                continue;
                            }
                            else if (textBoxLabelC3._f3a49_ < 1)
                            {
                                textBoxLabelC3._f3a56_(connector, name6);
                                continue;
                            }
                            
                        }
                    }
                }
                catch
                {
                }

                // The labels page is kept when a connector was placed or when the component is a
                // configured valve.
                if (!has_labels && this.old_valve_type < 1)
                {
                    _f60_(tabPageConnectionLabels);
                }
                else
                {
                    // Each label then loads from the component through _f3a5e_, after the
                    // placement step above.
                    foreach (Control clabel in this.panelConnectionLabelBackgound.Controls)
                        if (clabel is LabelCtrl._c208_)
                        {
                            LabelCtrl._c208_ label = (LabelCtrl._c208_)clabel;
                            label._f3a5e_(component);
                        }
                    try {
                        // The group of corresponding components is built once per form, and only
                        // when a placed connector supplied _f8e2_.
                        if (_f82b_ == null && corr_attrs != null)
                        {
                            // _f3aaf_ turns corr_attrs into the list of attribute values to look
                            // for.
                            var ca = _f3c_._f10b3_._f3aaf_(corr_attrs);
                            var ll = new List<string>(ca);
                            if (ca != null && ca.Length > 0)
                            {
                                LabelCtrl._c208_ lc0 = null;
                                // The group goes where a column pair is still free. When both are
                                // free, the second test wins, so C2's position is used.
                                if (textBoxLabelC1._f3a49_ < 1 && textBoxLabelC3._f3a49_ < 1)
                                    lc0 = textBoxLabelC1;
                                if (textBoxLabelC2._f3a49_ < 1 && textBoxLabelC4._f3a49_ < 1)
                                    lc0 = textBoxLabelC2;
                                if (lc0 != null)
                                {
                                // The group box spans from C2's left edge to C4's right edge and
                                // starts at twice C4's height. It is then resized to fit the copy
                                // button.
                                _f82b_ = new GroupBox();
                                _f82b_.MouseClick += _f9e5_;
                                _f82b_.Text = SharedResources.TransProg("~CorrespondingComponents");
                                panelConnectionLabelBackgound.Controls.Add(_f82b_);
                                _f82b_.Top = lc0.Top;
                                _f82b_.Width = textBoxLabelC4.Right - textBoxLabelC2.Left;
                                _f82b_.Height = textBoxLabelC4.Height * 2;

                                Panel panel = new Panel();
                                panel.MouseClick += _f9e5_;
                                panel.AutoScroll = true;
                                _f82b_.Controls.Add(panel);
                                panel.Dock = DockStyle.Top;

                                // Above a dpi scale of 1.05 the button height is scaled up. It
                                // starts disabled.
                                _f82c_ = new Button();
                                if (SharedResources.dpi_scale > 1.05)
                                    _f82c_.Height = (int)(_f82c_.Height * SharedResources.dpi_scale);
                                _f82c_.Text = SharedResources.TransProg("~MenuItemCopy");
                                _f82c_.Click += _f9e6_;
                                _f82c_.Enabled = false;
                                // The preview panel takes the group height minus its top, the
                                // button height and 6 scaled pixels. The button sits 3 scaled
                                // pixels below it.
                                panel.Height = _f82b_.Height - panel.Top - _f82c_.Height - (int)(6 * SharedResources.dpi_scale);
                                _f82c_.Top = panel.Bottom + (int)(3 * SharedResources.dpi_scale);
                                _f82c_.Width = 2 * panel.Height;
                                _f82b_.Controls.Add(_f82c_);
                                _f82b_.Height = _f82c_.Bottom + (int)(6 * SharedResources.dpi_scale);
                                
                                try
                                {
                                    // Every component of every circuit of every project from
                                    // _f3c_._f806_._f71a_() is checked.
                                    int previewa = 0, previewb = 0;
                                    foreach (FTProject project in _f3c_._f806_._f71a_())
                                        foreach (FTCircuit cct in project._f32a9_)
                                            foreach (FTComponent xcomponent in cct.Components)
                                            if (xcomponent._f26c6_ == FTObject.ObjectType.Component)
                                            {
                                                bool ccomp = false;
                                                // A component matches when its own _f2ade_._fe8a_,
                                                // or the _f8e2_ of any of its connectors, is in the
                                                // list.
                                                if (xcomponent._f2ade_ != null && xcomponent._f2ade_._fe8a_ != null && ll.Contains(xcomponent._f2ade_._fe8a_))
                                                    ccomp = true;
                                                else
                                                    foreach (FTConnector connector in xcomponent)
                                                        if (connector != null && connector._f2b19_ != null && ll.Contains(connector._f2b19_._f8e2_))
                                                            ccomp = true;

                                                if (ccomp)
                                                {
                                                    PictureBox previewbl = new PictureBox();
                                                    previewbl.SizeMode = PictureBoxSizeMode.CenterImage;
                                                    // The preview Tag holds the circuit's file_name for
                                                    // the double-click handler.
                                                    previewbl.Tag = cct.file_name;
                                                    previewbl.MouseDoubleClick += _f9e4_;
                                                    previewbl.MouseClick += _f9e5_;
                                                    previewbl.BorderStyle = BorderStyle.FixedSingle;
                                                    panel.Controls.Add(previewbl);
                                                    previewbl.BackColor = Color.FromKnownColor(KnownColor.Window);
                                                    previewbl.Left = previewa;
                                                    previewbl.Top = previewb;
                                                    // Previews are one third of the panel height minus 4
                                                    // scaled pixels. For example, a 60-pixel panel at
                                                    // scale 1 gives 16 by 26 boxes placed 29 pixels
                                                    // apart.
                                                    previewbl.Height = panel.Height / 3 - (int)(4 * SharedResources.dpi_scale);
                                                    previewbl.Width = (int)(panel.Height * 1.5) / 3 - (int)(4 * SharedResources.dpi_scale);
                                                    previewa += previewbl.Width + (int)(3 * SharedResources.dpi_scale);
                                                    // A new row starts when the next box would not fit
                                                    // across the panel width.
                                                    if (previewa >= panel.Width - previewbl.Width)
                                                    {
                                                        previewa = 0;
                                                        previewb += previewbl.Height + (int)(3 * SharedResources.dpi_scale);
                                                    }
                                                    // The whole circuit is drawn to fit inside the box's
                                                    // 1-pixel border, and white is made transparent so
                                                    // the window colour shows through.
                                                    var img1 = cct.GetBitmap(null, 
                                                        previewbl.Width - (int)(2 * SharedResources.dpi_scale), 
                                                        previewbl.Height - (int)(2 * SharedResources.dpi_scale),
                                                        0.0);
                                                    img1.MakeTransparent(Color.White);
                                                    previewbl.Image = img1;
                                                    // The break leaves only the component loop, so each
                                                    // circuit gets at most one preview.
                                                    break;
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
            }

            // Terminal, cable and representation pages are each kept only for their own object
            // type.
            if (component._f26c6_ != GalriVia.FTObject.ObjectType.TerminalStrip)
                _f60_(tabPageTerminals);
            if (component._f26c6_ != GalriVia.FTObject.ObjectType._e139_)
                _f60_(tabPageElectricCable);
            if (component._f26c6_ != GalriVia.FTObject.ObjectType._e133_)
                _f60_(tabPageRepresentation);
            // multi-lang
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages)) {
                this.groupBoxCustomTranlations.Visible = false;
                // Without custom languages the rich text box grows down to where the hidden
                // translation group ended.
                this.richTextBox1.Height = groupBoxCustomTranlations.Bottom - richTextBox1.Top;
            }
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog)) {
                _f60_(tabPageCatalogueProperties);
            }
            
            // _f9e0_ and _f8f2_ run before the valve labels are set again.
            _f9e0_();
            _f8f2_(component);

            // The hydraulic wording is set again only while the valve page is still present. It
            // was already set when the hydraulic prototype was chosen.
            if (this.tabControlProperties.TabPages.Contains(tabPageConfigureValve) && component._f2a46_) {
                labelPneumaticallyRight.Text = labelPneumaticallyLeft.Text = SharedResources.TransProg("~LabelHydraulically");
            }

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_._c137_)) {
                // The designation control is set up when need_designation_setup is false or its
                // text box is empty. The flag is cleared at the end of this block, so from the
                // second call on it is set up every time.
                if (!need_designation_setup || detailedDesignationControl.textBoxDesignation.Text == null || detailedDesignationControl.textBoxDesignation.Text.Length < 1) {
                    long graph_ref_id = -1;
                    FTConnector pnin = component._f2afd_();
                    if (pnin != null)
                        graph_ref_id = pnin.ID;
                    // The reference ID is the ID of the connector from _f2afd_, or -1 when there
                    // is none.
                    detailedDesignationControl.Setup(component._f2a86_, component.designation, graph_ref_id,
                                        circ, prj, SetWindowTitle, this.textBoxUserEditTextObjectID, textBoxObjectID, _f3c_._f10b3_, _f905_, _f906_);
                    // has_mach_subsys copies the suppress-inherited-data box right after Setup.
                    has_mach_subsys = detailedDesignationControl.checkBoxSuppressInheritedData.Checked;
                }
                var items = new List<string>();
                this.textBoxUniqueSymbolName.Items.Clear();
                foreach (FTComponent c in circ.Components) {
                    // The symbol list offers designations of other components in circ that have
                    // _f2a86_._f2a7f_ set, _f802_ at 0 or below, and none of _f2a57_, _f2a26_ or
                    // _f2718_.
                    if (!c._f2a57_ && c._f2a86_._f2a7f_ && c._f2a86_._f802_ <= 0 && 
                        (c.ID != component.ID) && (!c._f2a26_) && 
                        (!c._f2718_)) {
                        string cdesg = c.designation;
                        items.Add(cdesg);
                    }
                }
                try {
                    // Sorting with _c24_ happens only for two or more items. A comparer exception
                    // leaves the list unsorted.
                    if (items.Count > 1)
                    {
                    items.Sort(new _c24_());
                    }
                }
                catch {
                }
                this.textBoxUniqueSymbolName.Items.AddRange(items.ToArray());                
                int selection_idx = 0;
                // The parent-type combo index comes from where the parent is defined: 1 for the
                // component's own _f2719_, 2 for an inherited sub-symbol parent, 0 for neither.
                if (component._f2719_ > 0) // Selection described in Properties
                {
                    _f802_ = component._f2719_;
                    FTCircuit ccirc = circ;
                    FTComponent isc = circ._f3e2_(_f802_);
                    if (prj != null && isc == null)
                        isc = prj._f3e2_(_f802_, out ccirc);
                    if (isc != null)
                        this.textBoxUniqueSymbolName.Text = isc.designation;
                    else
                        this.textBoxUniqueSymbolName.Text = component._f271a_;
                    // When the parent cannot be found in the circuit or the project, the stored
                    // name is shown instead.
                    selection_idx = 1;
                }
                else if (component._f2a86_._f2a7f_ && component._f2a86_._f802_ > 0) // Current subsymbol above
                {
                    _f802_ = component._f2a86_._f802_;
                    FTCircuit ccirc = circ;
                    FTComponent isc = circ._f3e2_(_f802_);
                    if (prj != null && isc == null)
                        isc = prj._f3e2_(_f802_, out ccirc);
                    if (isc != null)
                        this.textBoxUniqueSymbolName.Text = isc.designation;
                    else
                        this.textBoxUniqueSymbolName.Text = component._f2a86_._f2a77_;
                    selection_idx = 2;
                    // Set only on the inherited path. This method never clears it.
                    text_mac_id_no_unsel = true;
                }
                this.comboBoxParentSymbolType.SelectedIndex = selection_idx;
                // The third item, "sub-symbol", is present only for components with _f2a7f_ set.
                // Otherwise a selection of index 2 falls back to 0 before the item is removed.
                if (component._f2a86_._f2a7f_) {
                    if (this.comboBoxParentSymbolType.Items.Count < 3)
                        this.comboBoxParentSymbolType.Items.Add(SharedResources.TransProg("~SubSymbol"));
                } else {
                    if (this.comboBoxParentSymbolType.SelectedIndex == 2)
                        this.comboBoxParentSymbolType.SelectedIndex = 0;
                    if (this.comboBoxParentSymbolType.Items.Count > 2)
                        this.comboBoxParentSymbolType.Items.RemoveAt(2);
                }
                _f999_(component);
                // _f999_ runs before the flag is cleared.
                need_designation_setup = false;
            } else {
                // Without the feature the plain ID box shows the designation and the
                // identification page is handed to _f60_.
                textBoxObjectID.Text = component.designation;
                _f60_(tabPageIdentification);
            }

            // Objects of type _e133_ set up the representation picture from _f1100_.
            if (component._f26c6_ == GalriVia.FTObject.ObjectType._e133_)
            {
                this.symbolPicture.style = component.GraphProps._f1100_;
                this.symbolPicture.showInterruption = false;
                bool has_elconn = false;
                // Only the first connector enumerated is checked. has_elconn becomes true only
                // when that connector is Electric.
                foreach (FTConnector connector in component)
                {
                    if (connector._f1d68_ != FTComponent._c297_.Electric)
                        break;

                    has_elconn = true;
                    break;
                }

                if (!has_elconn)
                {
                    this.symbolPicture._f1f59_ = false;
                    this.symbolPicture.showJunction = false;
                }
                var junc_conns = component._f2af6_();
                try {
                // All four direction flags start false, and each junction connector sets the one
                // its _f2b2c_ code selects: 4 sets west, 6 sets le, 8 sets north and 2 sets south.
                this.symbolPicture.west = this.symbolPicture.le = this.symbolPicture.north = this.symbolPicture.south = false;
                foreach (FTConnector jc in junc_conns) {
                    int yesno = jc._f2b2c_();
                    if (yesno == 4)
                        this.symbolPicture.west = true;
                    else if (yesno == 6)
                        this.symbolPicture.le = true;
                    else if (yesno == 8)
                        this.symbolPicture.north = true;
                    else if (yesno == 2)
                        this.symbolPicture.south = true;
                }
                }
                catch {
                    // An exception turns all four directions on instead of leaving some unset.
                    this.symbolPicture.west = this.symbolPicture.le = this.symbolPicture.north = this.symbolPicture.south = true;
                }
                
                symbolPicture.Setup();
                // The callback is attached and the page is chosen only before the form is first
                // shown, so a refresh of an open form keeps the user's tab.
                if (!this.Visible)
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = tabPageRepresentation;
                    this.symbolPicture.callback = _f9a7_;
                }
            }
            else if (component._f26c6_ == GalriVia.FTObject.ObjectType._e138_ || component._f26c6_ == GalriVia.FTObject.ObjectType._e135_ ||
                        component._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || component._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap || component._f26c6_ == GalriVia.FTObject.ObjectType._e136_)
            {
                // Drawing shapes and bitmaps open on the drawing page the first time.
                if (!this.Visible)
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = tabPageDrawingProperties;
                }
            }
            else if (!this.Visible)
                if (component._f2633_ != null && component._f2633_.Parameter != null && component._f2633_.Parameter.Count > 0)
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = tabPageComponentParameters;
                }
                else if (component._f26c6_ == GalriVia.FTObject.ObjectType.TerminalStrip)
                {
                    // Anzeige veranlassen
                    _f60_(tabPageDrawingProperties);
                    // Other objects, on first display, open on the first page that fits:
                    // parameters, terminals, cable, valve, cylinder, user-defined, catalogue or
                    // text.
                    this.tabControlProperties.SelectedTab = tabPageTerminals;
                }
                else if (component._f26c6_ == GalriVia.FTObject.ObjectType._e139_)
                {
                    // Anzeige veranlassen
                    _f60_(tabPageDrawingProperties);
                    this.tabControlProperties.SelectedTab = tabPageElectricCable;
                }
                else if (this.tabControlProperties.TabPages.Contains(tabPageConfigureValve))
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = tabPageConfigureValve;
                }
                else if (this.tabControlProperties.TabPages.Contains(tabPageConfigureCylinder))
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = tabPageConfigureCylinder;
                }
                else if (component.DKI._f2aad_ < 1 && component.GraphProps.text_box == null)
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = this.tabPageUserDefinedProperties;
                }
                else if (component.DKI._f2aad_ > 0 && component.GraphProps.text_box != null)
                {
                    // Anzeige veranlassen
                    this.tabControlProperties.SelectedTab = this.tabPageCatalogueProperties;
                }
                else if (component.GraphProps.text_box != null)
                {
                    this.tabControlProperties.SelectedTab = this.tabPageEditText;
                }
            // _f8f7_ runs after the default tab has been chosen and before the remembered tab is
            // applied.
            _f8f7_();
            
            try {
            
                // The remembered tab overrides the default whenever its page still exists, even
                // when the form is already visible. Several tests may match, and the last one
                // wins.
                if (tab == _f82d_._e4b_ && this.tabControlProperties.TabPages.Contains(tabPageConfigureValve)) {
                    this.tabControlProperties.SelectedTab = this.tabPageConfigureValve;
                }
                if( tab == _f82d_._e4c_ && tabControlProperties.TabPages.Contains(tabPageConfigureCylinder) ) {                 
                    tabControlProperties.SelectedTab = tabPageConfigureCylinder;
                }
                if( tab == _f82d_._e4d_ && tabControlProperties.TabPages.Contains(TabPageExternalLoad) ) {              
                    this.tabControlProperties.SelectedTab = TabPageExternalLoad;
                }
                if( tab == _f82d_._e4e_ && tabControlProperties.TabPages.Contains(TabPageForceProfile) ) {               
                    this.tabControlProperties.SelectedTab = TabPageForceProfile;
                }
                if( tab == _f82d_._e4f_ && tabControlProperties.TabPages.Contains(TabPageDistanceRule) ) {    
                    this.tabControlProperties.SelectedTab = TabPageDistanceRule;
                }
                if(tab == _f82d_._e50_ && tabControlProperties.TabPages.Contains(tabPageUserDefinedProperties)) {
                    this.tabControlProperties.SelectedTab = tabPageUserDefinedProperties;
                }
                if(tab == _f82d_._e51_ && tabControlProperties.TabPages.Contains(tabPageConnectionLabels)) {
                    this.tabControlProperties.SelectedTab = tabPageConnectionLabels;
                }
                if(tab == _f82d_._e4a_ && tabControlProperties.TabPages.Contains(tabPageDrawingProperties)) {
                    this.tabControlProperties.SelectedTab = tabPageDrawingProperties;
                }
                if(tab == _f82d_._e53_ && tabControlProperties.TabPages.Contains(tabPageImage)) {
                    this.tabControlProperties.SelectedTab = tabPageImage;
                }
                if(tab == _f82d_._e54_ && tabControlProperties.TabPages.Contains(tabPageErrorModel)) {
                    tabControlProperties.SelectedTab = tabPageErrorModel;
                }
                // tab was set to _e55_ when the switch page was built, so a new switch page ends
                // up selected here.
                if(tab == _f82d_._e55_ && tabControlProperties.TabPages.Contains(_f821_)) {
                    tabControlProperties.SelectedTab = _f821_;
                }
                // The OPC and DDE values do not pick a page. They are passed to the I/O editor's
                // _fd40_ when that editor exists.
                if(tab == _f82d_.OPC && _f811_ != null) {
                    _f811_._fd40_(tab);
                }
                if(tab == _f82d_.DDE && _f811_ != null) {
                    _f811_._fd40_(tab);
                }
            } catch {}
            // The exception catch above means a failed tab choice still reaches the layout resume
            // and the final restore.
            this.ResumeLayout(false);
            this.PerformLayout();
            circ._f2171_(); // restore the 'changed' flag
            return true;
        }
    }
}
