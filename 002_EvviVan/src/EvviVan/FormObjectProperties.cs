/*
 * Builds the property dialog pages for a cylinder and a directional valve from a template
 * component. Each template layer is cloned into a one-layer part and sorted by layer-name prefix
 * into the candidate list `_f25_` of a symbol control. The edited component's own layer names then
 * choose the selected part `_f514_` of each control and set the check boxes and radio buttons.
 * Later, the control states are passed back to the component's `_f854_` or `_f85a_` rebuild
 * methods, and the preview is redrawn from a clone. The shared `isInitializing` flag makes both
 * rebuild paths do nothing while the controls are being filled, since filling them raises change
 * callbacks. The file also converts lengths for unit combo boxes and interpolates values along the
 * current canvas curve.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class _c22_ : Form
    {
        /// <summary>
        /// Draws a marker on the preview copy at the position of connector `idcon`, but only if
        /// that connector belongs to `c`; any exception is swallowed and the preview is left
        /// without a marker.
        /// </summary>
        private void InitPreview(FTComponent c, FTComponent preview_comp, long idcon)
        {
            try
            {
                GalriVia.FTConnector connector = this.circ._f3f8_(idcon);
                // The casts to object make these reference comparisons, so only the very same
                // component instance passes, whatever equality operators the types define.
                if (connector != null && (object)connector.component == (object)c)
                {
                    double previewWidth = preview_comp.GraphProps.extent.Width;
                    Size clientSize = PreviewBox.ClientSize;
                    double scaleX = previewWidth / clientSize.Width;
                    double previewHeight = preview_comp.GraphProps.extent.Height;
                    clientSize = PreviewBox.ClientSize;
                    int Height = clientSize.Height;
                    double scaleY = previewHeight / Height;
                    // The radius is in component units and stays about four client pixels on
                    // screen at any preview size. Example: extent 200×100 in a 100×100 box gives
                    // scaleX 2 and scaleY 1, so the radius is 8.
                    double radius = Math.Max(scaleY, scaleX) * 4.0;
                    double X = connector.GraphProps._f2b0c_.X;
                    double Y = connector.GraphProps._f2b0c_.Y;
                    // Only indices valid in both arrays are visited, because the connector's layer
                    // is located in `c` but the marker is added at the same index in
                    // `preview_comp`.
                    int layerCount = Math.Min(c.GraphProps.Layers.Length, preview_comp.GraphProps.Layers.Length);
                    for (int index = 0; index < layerCount; ++index)
                    {
                        // The connector's layer is matched by reference, not by name, so two
                        // layers with equal names cannot be confused.
                        if ((object)c.GraphProps.Layers[index] == (object)connector.layer)
                        {
                            FTComponent.ComponentGraphics._c12c_._s23_ marker = new FTComponent.ComponentGraphics._c12c_._s23_();
                            // The marker is centred on the connector point, with the computed
                            // radius and half of it, drawn in black and red.
                            marker._f27cb_(new PointD(X, Y), radius, radius / 2.0, Color.Black, Color.Red, LineStyle.STY_STDLINE, true);
                            preview_comp.GraphProps.Layers[index]._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[1]
                            {
              marker
                            });
                            // Only the first matching layer receives the marker.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the layer combo box with circuit layers 1 to 255 as "number description" and
        /// selects the layer of the component identified by `_f5a_`; the form closes itself if that
        /// component no longer exists.
        /// </summary>
        private void PopulateLayerList()
        {
            try
            {
                FTComponent objectById = this.circ._f3e2_(this._f5a_);
                if (objectById == null)
                {
                    // Without its component there is nothing to edit, so the dialog is closed.
                    this.Close();
                }
                else
                {
                    this.comboBoxLayer.SuspendLayout();
                    this.comboBoxLayer.Items.Clear();
                    // Layer 0 is not offered, so combo index i stands for layer i + 1.
                    for (int index = 1; index < (int)byte.MaxValue + 1; ++index)
                    {
                        // Missing layer slots are filled in the circuit itself, so afterwards
                        // every entry 1 to 255 is non-null.
                        if (this.circ.Layers[index] == null)
                            this.circ.Layers[index] = new GalriVia.FTCircuit._cf0_();
                        string str = this.circ.Layers[index].description != null ? this.circ.Layers[index].description : "";
                        this.comboBoxLayer.Items.Add((object)(index.ToString() + " " + str));
                    }
                    int layer = objectById.GraphProps.layer;
                    // Out-of-range layers fall back to layer 1. Example: layer 300 becomes 1 and
                    // selects index 0, and layer 7 selects index 6.
                    if (layer < 0 || layer > (int)byte.MaxValue)
                        layer = 1;
                    this.comboBoxLayer.SelectedIndex = layer - 1;
                    this.comboBoxLayer.ResumeLayout();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Callback for the three cylinder symbol controls. When the cylinder body changes, a body
        /// whose first layer name ends in "0" clears and disables the piston-rod selector. `_f84b_`
        /// picks "CT_S_0" for a component with no rod layers. Any other body re-enables the
        /// selector and gives it its first candidate if none is set. `_f975_` runs for every
        /// control that calls back.
        /// </summary>
        private void CheckValveChanged(SymCtrl._c207_ body)
        {
            if (body == this.symCylinder)
            {
                FTComponent component = this.symCylinder._f514_;
                if (component != null && component.GraphProps.Layers != null && component.GraphProps.Layers.Length > 0)
                {
                    string name = component.GraphProps.Layers[0].name;
                    if (name.EndsWith("0"))
                    {
                        this.symPistonRod._f514_ = (FTComponent)null;
                        this.symPistonRod.Enabled = false;
                    }
                    else
                    {
                        this.symPistonRod.Enabled = true;
                        // Only an empty selection is replaced, so the rod the user picked earlier
                        // survives switching between bodies that take a rod.
                        if (this.symPistonRod._f514_ == null)
                            this.symPistonRod._f514_ = (FTComponent)this.symPistonRod._f25_[0];
                    }
                }
            }
            this._f975_();
        }

        /// <summary>
        /// Loads the cylinder page. Template layers become candidate parts. The layers of `c` then
        /// set the selections, check boxes and null-axle track bar. The method ends with
        /// `isInitializing` false even when a step throws, because the outer catch swallows the
        /// exception.
        /// </summary>
        private void _f84b_(FTComponent c, FTComponent template_comp)
        {
            // While this is true, `_f854_` returns at once, so the control changes made below do
            // not rebuild the component.
            this.isInitializing = true;
            // Maps each template layer name to its standalone part. It is used both to test
            // whether a layer of `c` is known and to look up rods and bodies by name. A duplicate
            // template name makes Add throw and ends the loading at the outer catch.
            Dictionary<string, FTComponent> dictionary = new Dictionary<string, FTComponent>();
            try
            {
                this.symCylinder._f25_ = new ArrayList();
                this.symCylinder._f1f2d_ = new SymCtrl.CallBackDelegate(this.CheckValveChanged);
                this.symNullAxle._f25_ = new ArrayList();
                this.symNullAxle._f1f2d_ = new SymCtrl.CallBackDelegate(this.CheckValveChanged);
                this.symPistonRod._f25_ = new ArrayList();
                this.symPistonRod._f1f2d_ = new SymCtrl.CallBackDelegate(this.CheckValveChanged);
                this.symPistonRod._f514_ = (FTComponent)null;
                this.symCylinder._f514_ = this.symNullAxle._f514_ = (FTComponent)null;
                this.checkBoxLeft.Checked = this.checkBoxRight.Checked = false;
                this.checkBoxCylinderCushioning.Checked = this.checkBoxAdjustableCushioning.Checked = this.checkBoxSelfAdjustingCushioning.Checked = false;
                this.radioButtonSingleActingCylinderDefaultImage.Checked = true;
                this.trackBarNullAxle.Value = 0;
                // Each template layer becomes a component with one cloned layer moved to the
                // origin. Its extent is the layer's real size, so a symbol control can draw it
                // alone.
                foreach (FTComponent.ComponentGraphics._c12c_ templateLayer in template_comp.GraphProps.Layers)
                {
                    FTComponent part = new FTComponent(FTObject.ObjectType.Component);
                    part.GraphProps.Layers = new FTComponent.ComponentGraphics._c12c_[1];
                    FTComponent.ComponentGraphics._c12c_ partLayer = templateLayer.Clone(true, true);
                    part.GraphProps.Layers[0] = partLayer;
                    partLayer.reference_x = partLayer.reference_y = 0.0;
                    RectangleD realExtent = partLayer.GetRealExtent();
                    part.GraphProps.extent = new GalriVia._s19_(realExtent.Width, realExtent.Height);
                    dictionary.Add(templateLayer.name, part);
                    // Grouping by prefix: "CT_" bodies, "PS_" pistons, and "PRS_" rods without any
                    // "D" and not ending "_5". Example: "PRS_2" is offered, while "PRS_2_D" and
                    // "PRS_1_5" are not.
                    if (templateLayer.name.StartsWith("CT_"))
                        this.symCylinder._f25_.Add((object)part);
                    if (templateLayer.name.StartsWith("PS_"))
                        this.symNullAxle._f25_.Add((object)part);
                    if (templateLayer.name.StartsWith("PRS_") && (!templateLayer.name.Contains("D") && !templateLayer.name.EndsWith("_5")))
                        this.symPistonRod._f25_.Add((object)part);
                }
                try
                {
                    // The lists are reversed, so the default `_f25_[0]` used later is the last
                    // matching template layer.
                    this.symCylinder._f25_.Reverse();
                    this.symNullAxle._f25_.Reverse();
                    this.symPistonRod._f25_.Reverse();
                }
                catch
                {
                }
                // These flags are collected from the layers of `c` and combined afterwards to
                // choose the cylinder body.
                double pistonX = 0.0;
                double connectionX = 0.0;
                bool transducer = false;
                bool damped = false;
                bool hasRod = false;
                bool magneticLeft = false;
                foreach (FTComponent.ComponentGraphics._c12c_ layer in c.GraphProps.Layers)
                {
                    // Layers of `c` that have no template counterpart are ignored entirely.
                    if (dictionary.ContainsKey(layer.name))
                    {
                        if (layer.name.StartsWith("CON"))
                        {
                            // The x of the connection layer is kept for the fallback null-axle
                            // estimate below.
                            connectionX = layer.reference_x;
                            // "1EX" does not end with "1", so the variable-image case is reached
                            // only through the second test; every other "CON" name means double
                            // acting.
                            if (layer.name.EndsWith("1"))
                                this.radioButtonSingleActingCylinderDefaultImage.Checked = true;
                            else if (layer.name.EndsWith("1EX"))
                                this.radioButtonSingleActingCylinderVariableImage.Checked = true;
                            else
                                this.radioButtonDoubleActingCylinder.Checked = true;
                        }
                        // This only matters for the transducer and damped body, where it picks
                        // "CT_T_2_2" over "CT_T_2_1".
                        if (layer.name.StartsWith("MC_") && layer.name.EndsWith("_L"))
                            magneticLeft = true;
                        if (layer.name.StartsWith("SPL_"))
                            this.checkBoxLeft.Checked = true;
                        if (layer.name.StartsWith("SPR_"))
                            this.checkBoxRight.Checked = true;
                        if (layer.name.StartsWith("CU_"))
                        {
                            this.checkBoxCylinderCushioning.Checked = true;
                            // Suffix "_1" means cushioning only, "_4" means self-adjusting, and
                            // any other suffix means adjustable. Example: "CU_2" ticks cushioning
                            // and adjustable.
                            if (!layer.name.EndsWith("_1") && !layer.name.EndsWith("_4"))
                                this.checkBoxAdjustableCushioning.Checked = true;
                            if (layer.name.EndsWith("_4"))
                                this.checkBoxSelfAdjustingCushioning.Checked = true;
                        }
                        if (layer.name.StartsWith("PS_") || layer.name.StartsWith("PT_"))
                        {
                            // The piston x is used with connectionX to estimate the null axle when
                            // no stroke parameters exist.
                            pistonX = layer.reference_x;
                            if (layer.name.StartsWith("PT_"))
                                transducer = true;
                            // Only "PS_" pistons are candidates, so a transducer piston is matched
                            // through its "PS_" twin. Example: "PT_3" selects the part for "PS_3".
                            string strA = layer.name.Replace("PT_", "PS_");
                            foreach (FTComponent piston in this.symNullAxle._f25_)
                            {
                                if (piston.GraphProps.Layers[0].name == strA)
                                {
                                    this.symNullAxle._f514_ = piston;
                                    break;
                                }
                            }
                        }
                        if (layer.name.StartsWith("PRS_") || layer.name.StartsWith("PRT_"))
                        {
                            // Any rod layer marks the cylinder as having a rod, and this decides
                            // between the "CT_S_0" body and the others.
                            hasRod = true;
                            if (layer.name.StartsWith("PRT_"))
                                transducer = true;
                            if (layer.name.Contains("_D"))
                                damped = true;
                            // The name is normalised to the plain rod name. Example: "PRT_2_D"
                            // becomes "PRS_2_D" and then "PRS_2". Replace removes every "_D" and
                            // every "_C", not only a trailing one.
                            string rodName = layer.name.Replace("PRT_", "PRS_");
                            rodName = rodName.Replace("_D", "");
                            rodName = rodName.Replace("_C", "");
                            if (dictionary.ContainsKey(rodName))
                                this.symPistonRod._f514_ = dictionary[rodName];
                        }
                    }
                }
                try
                {
                    // The flags pick the body by fixed template name. Example: rod, transducer,
                    // damped and magnetic-left pick "CT_T_2_2". A missing name throws
                    // KeyNotFoundException; it is caught and leaves the body null for the fallback
                    // below.
                    if (!hasRod)
                        this.symCylinder._f514_ = dictionary["CT_S_0"];
                    else if (!transducer && !damped)
                        this.symCylinder._f514_ = dictionary["CT_S_1"];
                    else if (!transducer && damped)
                        this.symCylinder._f514_ = dictionary["CT_S_2"];
                    else if (transducer && !damped)
                        this.symCylinder._f514_ = dictionary["CT_T_1"];
                    else if (transducer && damped)
                        this.symCylinder._f514_ = !magneticLeft ? dictionary["CT_T_2_1"] : dictionary["CT_T_2_2"];
                }
                catch
                {
                }
                // With both stroke parameters present and xMax above zero, the track bar shows
                // xStart as a fraction of xMax on a 0 to 1000 scale.
                _c166_._c167_.FTParameterReal parameterByName1 = (_c166_._c167_.FTParameterReal)c._f2633_._f9bb_("xStart");
                _c166_._c167_.FTParameterReal parameterByName2 = (_c166_._c167_.FTParameterReal)c._f2633_._f9bb_("xMax");
                if (parameterByName1 != null && parameterByName2 != null && parameterByName2.GetMoUnitValue() > 0.0)
                {
                    try
                    {
                        // Maximum is set before Value so the value computed below always lies
                        // within range.
                        this.trackBarNullAxle.Maximum = 1000;
                        this.trackBarNullAxle.TickFrequency = this.trackBarNullAxle.Maximum / 10;
                        this.trackBarNullAxle.LargeChange = this.trackBarNullAxle.Maximum / 10;
                        this.trackBarNullAxle.SmallChange = this.trackBarNullAxle.Maximum / 100;
                        this.cyl_stroke_end = parameterByName2.GetMoUnitValue();
                        this.cyl_stroke_start = parameterByName1.GetMoUnitValue();
                        // Example: xStart 25 and xMax 100 give ratio 0.25 and a track-bar value of
                        // 250. Ratios outside 0 to 1 are clamped.
                        double ratio = this.cyl_stroke_start / this.cyl_stroke_end;
                        if (ratio < 0.0)
                            ratio = 0.0;
                        if (ratio > 1.0)
                            ratio = 1.0;
                        this.trackBarNullAxle.Value = (int)((double)this.trackBarNullAxle.Maximum * ratio);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Without parameters, the null axle is estimated from the drawing in steps of
                    // 8 units. Example: a distance of 20 gives 2, and 8 or less keeps the 0 set at
                    // the start.
                    double distance = pistonX - connectionX;
                    if (distance > 32.0)
                        this.trackBarNullAxle.Value = 4;
                    else if (distance > 24.0)
                        this.trackBarNullAxle.Value = 3;
                    else if (distance > 16.0)
                        this.trackBarNullAxle.Value = 2;
                    else if (distance > 8.0)
                        this.trackBarNullAxle.Value = 1;
                }
                // The sub-options of cushioning are cleared and disabled whenever cushioning
                // itself is off.
                if (!this.checkBoxCylinderCushioning.Checked)
                    this.checkBoxAdjustableCushioning.Checked = this.checkBoxSelfAdjustingCushioning.Checked = false;
                this.checkBoxAdjustableCushioning.Enabled = this.checkBoxSelfAdjustingCushioning.Enabled = this.checkBoxCylinderCushioning.Checked;
                // Body and piston default to their first candidate. The rod may stay null, meaning
                // no rod.
                if (this.symCylinder._f514_ == null)
                    this.symCylinder._f514_ = (FTComponent)this.symCylinder._f25_[0];
                if (this.symNullAxle._f514_ == null)
                    this.symNullAxle._f514_ = (FTComponent)this.symNullAxle._f25_[0];
                // Setup runs only after the candidate lists and selections are final.
                this.symCylinder.Setup();
                this.symNullAxle.Setup();
                this.symPistonRod.Setup();
            }
            catch
            {
            }
            // Reached even after an exception above, so later edits are not blocked by a stuck
            // flag.
            this.isInitializing = false;
        }

        /// <summary>
        /// Sends the cylinder page state to the component's own `_f854_` together with the
        /// circuit's components, then updates `cyl_stroke_start` from the track bar. Nothing
        /// happens while `isInitializing` is set.
        /// </summary>
        private void _f854_(FTComponent c, bool remove_lost_connector_obects)
        {
            if (this.isInitializing)
                return;
            c._f854_(this.circ.Components, remove_lost_connector_obects, this.trackBarNullAxle.Value, this.trackBarNullAxle.Maximum, this.radioButtonSingleActingCylinderDefaultImage.Checked, this.radioButtonSingleActingCylinderVariableImage.Checked, this.radioButtonDoubleActingCylinder.Checked, this.checkBoxLeft.Checked, this.checkBoxRight.Checked, this.checkBoxCylinderCushioning.Checked, this.checkBoxAdjustableCushioning.Checked, this.checkBoxSelfAdjustingCushioning.Checked, this.symCylinder._f514_, this.symNullAxle._f514_, this.symPistonRod._f514_);
            try
            {
                // The start is the track-bar fraction of the stroke end. Example: end 100 with
                // value 250 of 1000 gives 25. The guard skips the division when the maximum is
                // zero.
                if (this.trackBarNullAxle.Maximum > 0)
                    this.cyl_stroke_start = this.cyl_stroke_end * (double)this.trackBarNullAxle.Value / (double)this.trackBarNullAxle.Maximum;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the valve page. `pins` selects which body layers ("B" + pins + "_") and which
        /// connection layer ("CON" + pins) are used. Bodies fill four position slots in layer
        /// order. Actuator, spring and signal parts fill left and right controls. The remaining
        /// layer prefixes tick options.
        /// </summary>
        private void _f855_(FTComponent c, FTComponent template_comp, int pins)
        {
            this.isInitializing = true;
            try
            {
                this.symElectricallyLeft._f25_ = new ArrayList();
                // Every list except the left electrical one starts with a null entry, which offers
                // "none". The left electrical slot therefore always ends up holding a real body.
                this.symElectricallyRight._f25_ = new ArrayList();
                this.symElectricallyRight._f25_.Add((object)null);
                this.symMechanicallyLeft._f25_ = new ArrayList();
                this.symMechanicallyLeft._f25_.Add((object)null);
                this.symMechanicallyRight._f25_ = new ArrayList();
                this.symMechanicallyRight._f25_.Add((object)null);
                this.symMechanicallyRight._f514_ = (FTComponent)null;
                this.symElectricallyLeft._f514_ = this.symElectricallyRight._f514_ = this.symMechanicallyLeft._f514_ = (FTComponent)null;
                // Body controls report through `UpdateInletOutletPosition`, which keeps the
                // initial-position radios consistent. The other controls only redraw the preview.
                this.symElectricallyLeft._f1f2d_ = this.symElectricallyRight._f1f2d_ = this.symMechanicallyLeft._f1f2d_ = this.symMechanicallyRight._f1f2d_ = new SymCtrl.CallBackDelegate(this.UpdateInletOutletPosition);
                this.symActuatorLeft._f1f2d_ = this.symActuatorRight._f1f2d_ = this.symSpringLeft._f1f2d_ = this.symSpringRight._f1f2d_ = this.symSignalLeft._f1f2d_ = this.symSignalRight._f1f2d_ = new SymCtrl.CallBackDelegate(this.UpdatePreview);
                this.symActuatorLeft._f25_ = new ArrayList();
                this.symActuatorLeft._f25_.Add((object)null);
                this.symActuatorRight._f25_ = new ArrayList();
                this.symActuatorRight._f25_.Add((object)null);
                this.symSpringLeft._f25_ = new ArrayList();
                this.symSpringLeft._f25_.Add((object)null);
                this.symSpringRight._f25_ = new ArrayList();
                this.symSpringRight._f25_.Add((object)null);
                this.symSignalLeft._f25_ = new ArrayList();
                this.symSignalLeft._f25_.Add((object)null);
                this.symSignalRight._f25_ = new ArrayList();
                this.symSignalRight._f25_.Add((object)null);
                this.symSignalLeft._f514_ = (FTComponent)null;
                this.symActuatorLeft._f514_ = this.symSpringLeft._f514_ = (FTComponent)null;
                this.symSignalRight._f514_ = (FTComponent)null;
                this.symActuatorRight._f514_ = this.symSpringRight._f514_ = (FTComponent)null;
                this.checkBoxSpringReturnedLeft.Checked = this.checkBoxPneumaticSpringLeft.Checked = this.checkBoxPilotedLeft.Checked = this.checkBoxExternalSupplyActuatorLeft.Checked = false;
                this.checkBoxSpringReturnedRight.Checked = this.checkBoxPneumaticSpringRight.Checked = this.checkBoxPilotedRight.Checked = this.checkBoxExternalSupplyActuatorRight.Checked = false;
                this.checkBoxDominantPrimarySignal.Checked = false;
                Dictionary<string, FTComponent> dictionary = new Dictionary<string, FTComponent>();
                FTComponent part;
                FTComponent.ComponentGraphics._c12c_ partLayer;
                RectangleD realExtent;
                foreach (FTComponent.ComponentGraphics._c12c_ templateLayer in template_comp.GraphProps.Layers)
                {
                    // These four prefixes get no part and no dictionary entry, so they are neither
                    // offered nor matched on the component below.
                    if (!templateLayer.name.StartsWith("APNEUEML") && !templateLayer.name.StartsWith("APNEUEMR") && (!templateLayer.name.StartsWith("AHYDEML") && !templateLayer.name.StartsWith("AHYDEMR")))
                    {
                        part = new FTComponent(FTObject.ObjectType.Component);
                        part.GraphProps.Layers = new FTComponent.ComponentGraphics._c12c_[1];
                        partLayer = templateLayer.Clone(true, true);
                        part.GraphProps.Layers[0] = partLayer;
                        partLayer.reference_x = partLayer.reference_y = 0.0;
                        realExtent = partLayer.GetRealExtent();
                        part.GraphProps.extent = new GalriVia._s19_(realExtent.Width, realExtent.Height);
                        dictionary.Add(templateLayer.name, part);
                        // Every body part goes into all four body lists. Example: with pins 5, a
                        // layer "B5_..." becomes a candidate in each slot.
                        if (templateLayer.name.StartsWith("B" + pins.ToString() + "_"))
                        {
                            this.symElectricallyLeft._f25_.Add((object)part);
                            this.symElectricallyRight._f25_.Add((object)part);
                            this.symMechanicallyLeft._f25_.Add((object)part);
                            this.symMechanicallyRight._f25_.Add((object)part);
                        }
                        else if (templateLayer.name.StartsWith("AMANL"))
                            this.symActuatorLeft._f25_.Add((object)part);
                        else if (templateLayer.name.StartsWith("AMANR"))
                            this.symActuatorRight._f25_.Add((object)part);
                        else if (templateLayer.name.StartsWith("APNEUL") || templateLayer.name.StartsWith("AEML") || (templateLayer.name.StartsWith("APNEUEML") || templateLayer.name.StartsWith("AHYDL")) || templateLayer.name.StartsWith("AHYDEML"))
                            this.symSpringLeft._f25_.Add((object)part);
                        else if (templateLayer.name.StartsWith("APNEUR") || templateLayer.name.StartsWith("AEMR") || (templateLayer.name.StartsWith("APNEUEMR") || templateLayer.name.StartsWith("AHYDR")) || templateLayer.name.StartsWith("AHYDEMR"))
                            this.symSpringRight._f25_.Add((object)part);
                        else if (templateLayer.name.StartsWith("AMECHL"))
                            this.symSignalLeft._f25_.Add((object)part);
                        else if (templateLayer.name.StartsWith("AMECHR"))
                            this.symSignalRight._f25_.Add((object)part);
                    }
                }
                try
                {
                    // Reversing from index 1 keeps the null "none" entry first. For a list holding
                    // only that null, the count is 0 and nothing changes.
                    this.symActuatorLeft._f25_.Reverse(1, this.symActuatorLeft._f25_.Count - 1);
                    this.symActuatorRight._f25_.Reverse(1, this.symActuatorRight._f25_.Count - 1);
                    this.symSpringLeft._f25_.Reverse(1, this.symSpringLeft._f25_.Count - 1);
                    this.symSpringRight._f25_.Reverse(1, this.symSpringRight._f25_.Count - 1);
                    this.symSignalLeft._f25_.Reverse(1, this.symSignalLeft._f25_.Count - 1);
                    this.symSignalRight._f25_.Reverse(1, this.symSignalRight._f25_.Count - 1);
                }
                catch
                {
                }
                double connectionX = 0.0;
                foreach (FTComponent.ComponentGraphics._c12c_ layer in c.GraphProps.Layers)
                {
                    // Only the exact connection layer for this pin count sets connectionX; the
                    // first match wins.
                    if (dictionary.ContainsKey(layer.name) && layer.name.Equals("CON" + pins.ToString()))
                    {
                        connectionX = layer.reference_x;
                        break;
                    }
                }
                // The Nth body layer found on the component fills slot N: electrical left,
                // electrical right, mechanical left, mechanical right. Bodies beyond the fourth
                // are counted but not used.
                int position = 1;
                foreach (FTComponent.ComponentGraphics._c12c_ layer in c.GraphProps.Layers)
                {
                    if (dictionary.ContainsKey(layer.name))
                    {
                        if (layer.name.StartsWith("B" + pins.ToString() + "_"))
                        {
                            switch (position)
                            {
                                case 1:
                                    this.symElectricallyLeft._f514_ = dictionary[layer.name];
                                    // The radio of a slot is ticked when that body lies within 2
                                    // units of the connection layer. Example: connection x 40 and
                                    // a second body at 41 tick Bistable.
                                    this.radioButtonMonostable.Checked = Math.Abs(layer.reference_x - connectionX) < 2.0;
                                    break;
                                case 2:
                                    this.symElectricallyRight._f514_ = dictionary[layer.name];
                                    this.radioButtonBistable.Checked = Math.Abs(layer.reference_x - connectionX) < 2.0;
                                    break;
                                case 3:
                                    this.symMechanicallyLeft._f514_ = dictionary[layer.name];
                                    this.radioButtonPulled.Checked = Math.Abs(layer.reference_x - connectionX) < 2.0;
                                    break;
                                case 4:
                                    this.symMechanicallyRight._f514_ = dictionary[layer.name];
                                    this.radioButtonPushed.Checked = Math.Abs(layer.reference_x - connectionX) < 2.0;
                                    break;
                            }
                            ++position;
                        }
                        else if (layer.name.StartsWith("AMANL"))
                            this.symActuatorLeft._f514_ = dictionary[layer.name];
                        else if (layer.name.StartsWith("APNEUL") || layer.name.StartsWith("AEML") || (layer.name.StartsWith("APNEUEML") || layer.name.StartsWith("AHYDL")) || layer.name.StartsWith("AHYDEML"))
                            this.symSpringLeft._f514_ = dictionary[layer.name];
                        else if (layer.name.StartsWith("AMECHL"))
                            this.symSignalLeft._f514_ = dictionary[layer.name];
                        else if (layer.name.StartsWith("SPL"))
                            this.checkBoxSpringReturnedLeft.Checked = true;
                        else if (layer.name.StartsWith("PLTL"))
                            this.checkBoxPilotedLeft.Checked = true;
                        else if (layer.name.StartsWith("PPLTL"))
                            this.checkBoxPneumaticSpringLeft.Checked = true;
                        else if (layer.name.StartsWith("EXTSUPL"))
                            this.checkBoxExternalSupplyActuatorLeft.Checked = true;
                        else if (layer.name.StartsWith("DOML"))
                        {
                            // Any "DOML" layer marks a dominant signal, but only "DOML1" also
                            // marks the left side as primary.
                            this.checkBoxDominantPrimarySignal.Checked = true;
                            if (layer.name.Equals("DOML1"))
                                this.radioButtonPrimarySignalLeft.Checked = true;
                        }
                        else if (layer.name.StartsWith("AMANR"))
                            this.symActuatorRight._f514_ = dictionary[layer.name];
                        else if (layer.name.StartsWith("APNEUR") || layer.name.StartsWith("AEMR") || (layer.name.StartsWith("APNEUEMR") || layer.name.StartsWith("AHYDR")) || layer.name.StartsWith("AHYDEMR"))
                            this.symSpringRight._f514_ = dictionary[layer.name];
                        else if (layer.name.StartsWith("AMECHR"))
                            this.symSignalRight._f514_ = dictionary[layer.name];
                        else if (layer.name.StartsWith("SPR"))
                            this.checkBoxSpringReturnedRight.Checked = true;
                        else if (layer.name.StartsWith("PLTR"))
                            this.checkBoxPilotedRight.Checked = true;
                        else if (layer.name.StartsWith("PPLTR"))
                            this.checkBoxPneumaticSpringRight.Checked = true;
                        else if (layer.name.StartsWith("EXTSUPR"))
                            this.checkBoxExternalSupplyActuatorRight.Checked = true;
                        else if (layer.name.StartsWith("DOMR"))
                        {
                            this.checkBoxDominantPrimarySignal.Checked = true;
                            if (layer.name.Equals("DOMR1"))
                                this.radioButtonPrimarySignalRight.Checked = true;
                        }
                    }
                }
                int actuated;
                int initialPosition;
                // When the component stores both a nonzero "posNoActuated" and a positive
                // "posNoInit", the stored initial position overrides the geometric guess. Its
                // radio is ticked only if that slot holds a body. Example: posNoInit 3 ticks
                // Pulled if the mechanical-left slot is filled.
                if (c._f2633_._f2a21_("posNoActuated", out actuated) && actuated != 0 && (c._f2633_._f2a21_("posNoInit", out initialPosition) && initialPosition > 0))
                {
                    switch (initialPosition)
                    {
                        case 1:
                            this.radioButtonMonostable.Checked = this.symElectricallyLeft._f514_ != null;
                            break;
                        case 2:
                            this.radioButtonBistable.Checked = this.symElectricallyRight._f514_ != null;
                            break;
                        case 3:
                            this.radioButtonPulled.Checked = this.symMechanicallyLeft._f514_ != null;
                            break;
                        case 4:
                            this.radioButtonPushed.Checked = this.symMechanicallyRight._f514_ != null;
                            break;
                    }
                }
                if (this.symElectricallyLeft._f514_ == null)
                    this.symElectricallyLeft._f514_ = (FTComponent)this.symElectricallyLeft._f25_[0];
                // External supply can only be chosen on a side that is piloted or has a pneumatic
                // spring.
                this.checkBoxExternalSupplyActuatorLeft.Enabled = this.checkBoxPilotedLeft.Checked || this.checkBoxPneumaticSpringLeft.Checked;
                this.checkBoxExternalSupplyActuatorRight.Enabled = this.checkBoxPilotedRight.Checked || this.checkBoxPneumaticSpringRight.Checked;
                if (!this.checkBoxDominantPrimarySignal.Checked)
                {
                    // Without a dominant signal, neither side can be primary, so both radios are
                    // cleared and locked.
                    this.radioButtonPrimarySignalLeft.Checked = this.radioButtonPrimarySignalRight.Checked = false;
                    this.radioButtonPrimarySignalLeft.Enabled = this.radioButtonPrimarySignalRight.Enabled = false;
                }
                this.checkBoxDominantPrimarySignal.Enabled = this._f859_();
                // Each of these positions can be chosen only when its slot holds a body.
                // Monostable has no such line because its slot is filled just above.
                this.radioButtonBistable.Enabled = !(this.symElectricallyRight._f514_ == null);
                this.radioButtonPulled.Enabled = !(this.symMechanicallyLeft._f514_ == null);
                this.radioButtonPushed.Enabled = !(this.symMechanicallyRight._f514_ == null);
                this.symElectricallyLeft.Setup();
                this.symElectricallyRight.Setup();
                this.symMechanicallyLeft.Setup();
                this.symMechanicallyRight.Setup();
                this.symSignalLeft.Setup();
                this.symActuatorLeft.Setup();
                this.symSpringLeft.Setup();
                this.symSignalRight.Setup();
                this.symActuatorRight.Setup();
                this.symSpringRight.Setup();
            }
            catch
            {
            }
            this.isInitializing = false;
        }

        /// <summary>
        /// Reports whether a dominant primary signal may be chosen: true if either side is piloted
        /// or either selected spring part is surface dependent. Any exception gives false.
        /// </summary>
        private bool _f859_()
        {
            try
            {
                return this.checkBoxPilotedLeft.Checked || this.checkBoxPilotedRight.Checked
                    || (this.symSpringLeft._f514_ != null && this.symSpringLeft._f514_.is_surface_dependent)
                    || (this.symSpringRight._f514_ != null && this.symSpringRight._f514_.is_surface_dependent);
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Collects the valve page state and passes it, with the circuit's components, to the
        /// component's own `_f85a_`. Nothing happens while `isInitializing` is set. The four
        /// initial-position flags start from the radios.
        /// </summary>
        private void _f85a_(FTComponent c, int pins, bool remove_lost_connector_objects)
        {
            if (this.isInitializing)
                return;
            bool initial1 = this.radioButtonMonostable.Checked;
            bool initial2 = this.radioButtonBistable.Checked;
            bool initial3 = this.radioButtonPulled.Checked;
            bool initial4 = this.radioButtonPushed.Checked;
            // The radios are overridden only when the two sides are not both spring returned and
            // `FTComponent._f29ad_` is false for both selected actuators.
            if (!this.checkBoxSpringReturnedLeft.Checked || !this.checkBoxSpringReturnedRight.Checked)
            {
                if (!FTComponent._f29ad_(this.symActuatorLeft._f514_) && !FTComponent._f29ad_(this.symActuatorRight._f514_))
                {
                    // A left spring forces position 1.
                    if (this.checkBoxSpringReturnedLeft.Checked)
                    {
                        initial1 = true;
                        initial2 = initial3 = initial4 = false;
                    }
                    else if (this.checkBoxSpringReturnedRight.Checked)
                    {
                        // A right spring forces the highest-numbered slot that holds a body.
                        // Example: mechanical-right empty and mechanical-left filled give position
                        // 3.
                        initial1 = initial2 = initial3 = initial4 = false;
                        if (this.symMechanicallyRight._f514_ != null)
                            initial4 = true;
                        else if (this.symMechanicallyLeft._f514_ != null)
                            initial3 = true;
                        else if (this.symElectricallyRight._f514_ != null)
                            initial2 = true;
                        else if (this.symElectricallyLeft._f514_ != null)
                            initial1 = true;
                    }
                }
            }
            c._f85a_(this.circ.Components, pins, remove_lost_connector_objects, this.checkBoxPilotedLeft.Checked, this.checkBoxPilotedRight.Checked, this.checkBoxPneumaticSpringLeft.Checked, this.checkBoxPneumaticSpringRight.Checked, this.checkBoxExternalSupplyActuatorLeft.Checked, this.checkBoxExternalSupplyActuatorRight.Checked, this.checkBoxDominantPrimarySignal.Checked, this.radioButtonPrimarySignalLeft.Checked, this.radioButtonPrimarySignalRight.Checked, this.checkBoxSpringReturnedLeft.Checked, this.checkBoxSpringReturnedRight.Checked, initial1, initial2, initial3, initial4, this.symActuatorLeft._f514_, this.symActuatorRight._f514_, this.symSpringLeft._f514_, this.symSpringRight._f514_, this.symSignalLeft._f514_, this.symSignalRight._f514_, this.symElectricallyLeft._f514_, this.symElectricallyRight._f514_, this.symMechanicallyLeft._f514_, this.symMechanicallyRight._f514_);
        }

        /// <summary>
        /// Appends a clone of the first layer of `lc`, shifted right by `x`, and returns it so the
        /// caller can adjust it further. Unlike `DrawNext`, it does not advance any position.
        /// </summary>
        private FTComponent.ComponentGraphics._c12c_ DrawClone(ArrayList layers, FTComponent lc, double x)
        {
            FTComponent.ComponentGraphics._c12c_ layer = lc.GraphProps.Layers[0].Clone(true, true);
            layer.reference_x += x;
            layers.Add((object)layer);
            return layer;
        }

        /// <summary>
        /// Appends a clone of the first layer of `body` at `x`, then advances `x` by the clone's
        /// real width and increments `count`, so repeated calls lay parts side by side. Example:
        /// widths 10 then 15 from x 0 place them at 0 and 10, leaving x 25 and count 2.
        /// </summary>
        private static void DrawNext(FTComponent body, ArrayList layers, ref double x, ref int count)
        {
            FTComponent.ComponentGraphics._c12c_ layer = body.GraphProps.Layers[0].Clone(true, true);
            layer.reference_x += x;
            RectangleD realExtent = layer.GetRealExtent();
            layers.Add((object)layer);
            ++count;
            x += realExtent.Width;
        }

        /// <summary>
        /// Redraws the valve preview. It clones the circuit component, puts it at rotation 0 with
        /// `_f0_` and `_f1_` set to 1.0, and outside any group. It then applies the current valve
        /// page to the clone and hands it to `_f83d_`. The form closes if the component has
        /// disappeared.
        /// </summary>
        private void _f86f_()
        {
            FTComponent componentById = this.circ._f3e2_(this._f5a_);
            if (componentById == null)
            {
                this.Close();
            }
            else
            {
                FTComponent component = componentById.Clone(true, true, true);
                component.GroupParent = (FTComponent)null;
                component.GraphProps.rotation = 0.0;
                component.GraphProps._f0_ = component.GraphProps._f1_ = 1.0;
                // `old_valve_type` is used as the pin count, and false is passed for removing lost
                // connector objects. While `isInitializing` is set this call returns at once, so
                // the clone is shown unchanged.
                this._f85a_(component, this.old_valve_type, false);
                this.checkBoxDominantPrimarySignal.Enabled = this._f859_();
                this._f83d_(component);
            }
        }

        /// <summary>
        /// Overload for standard control events; it just refreshes the preview.
        /// </summary>
        private void UpdatePreview(object sender, EventArgs e)
        {
            this._f86f_();
        }

        /// <summary>
        /// Callback for the valve body controls. When the right electrical body or a mechanical
        /// body is set to none, its position radio is unticked and disabled. If none of Bistable,
        /// Pulled or Pushed stays ticked, Monostable takes over, so one initial position stays
        /// selected. Then the preview is redrawn.
        /// </summary>
        private void UpdateInletOutletPosition(SymCtrl._c207_ body)
        {
            if (body == this.symElectricallyRight)
            {
                if (body._f514_ == null)
                    this.radioButtonBistable.Checked = false;
                this.radioButtonBistable.Enabled = !(body._f514_ == null);
            }
            else if (body == this.symMechanicallyLeft)
            {
                if (body._f514_ == null)
                    this.radioButtonPulled.Checked = false;
                this.radioButtonPulled.Enabled = !(body._f514_ == null);
            }
            else if (body == this.symMechanicallyRight)
            {
                if (body._f514_ == null)
                    this.radioButtonPushed.Checked = false;
                this.radioButtonPushed.Enabled = !(body._f514_ == null);
            }
            if (!this.radioButtonBistable.Checked && !this.radioButtonPulled.Checked && !this.radioButtonPushed.Checked)
                this.radioButtonMonostable.Checked = true;
            this._f86f_();
        }

        /// <summary>
        /// Overload matching the symbol control callback signature, used by the actuator, spring
        /// and signal controls.
        /// </summary>
        private void UpdatePreview(SymCtrl._c207_ body)
        {
            this._f86f_();
        }

        /// <summary>
        /// Formats an internal length in the unit named by the combo box. It returns an empty
        /// string on any failure.
        /// </summary>
        private string _f872_(double v, System.Windows.Forms.ComboBox ContListUnitLength)
        {
            try
            {
                double withUnitLength = FTConvert._f3003_(v, FTConvert.GetFTUnitLength(ContListUnitLength.Text));
                // Values within 1e-12 of their 3-decimal rounding are rounded to 10 decimals to
                // drop floating-point noise before formatting. Example: 12.5000000000001 becomes
                // 12.5 and prints as "12.5".
                if (Math.Abs(withUnitLength - Math.Round(withUnitLength, 3)) < 1E-12)
                    withUnitLength = Math.Round(withUnitLength, 10);
                return string.Format((IFormatProvider)_f3a_, "{0:G29}", (object)withUnitLength);
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Parses a length typed in the combo box's unit and converts it to internal units with
        /// `Value2PX`. An empty string gives 0, and a parse or conversion failure also gives 0.
        /// </summary>
        private double _f872_(string str, System.Windows.Forms.ComboBox ContListUnitLength)
        {
            try
            {
                // Commas are turned into dots, so "2,5" and "2.5" both parse as 2.5 under the
                // `_f3a_` format provider.
                double value = string.IsNullOrEmpty(str) ? 0.0 : double.Parse(str.Replace(',', '.'), (IFormatProvider)_f3a_);
                return FTConvert.Value2PX(value, FTConvert.GetFTUnitLength(ContListUnitLength.Text));
            }
            catch
            {
            }
            return 0.0;
        }

        /// <summary>
        /// Fills a length-unit combo box and selects the unit from the `_f3c_` settings, showing
        /// millimetres when that unit is `Unit_Modul`.
        /// </summary>
        private void _f873_(System.Windows.Forms.ComboBox ContListUnitLength)
        {
            try
            {
                ContListUnitLength.Items.Clear();
                ContListUnitLength.Items.AddRange((object[])FTConvert.GetUnitLengthList());
                if (this._f3c_._f11e2_._f1119_ == FTUnitLength.Unit_Modul)
                    ContListUnitLength.Text = FTConvert.GetUnitLengthStr(FTUnitLength.Unit_mm);
                else
                    ContListUnitLength.Text = FTConvert.GetUnitLengthStr(this._f3c_._f11e2_._f1119_);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills a combo box with the pressure unit names from `FTConvert._f3034_`; existing
        /// items are removed first.
        /// </summary>
        private void InitPressureUnitComboBox(System.Windows.Forms.ComboBox ContListUnitPressure)
        {
            ContListUnitPressure.Items.Clear();
            ContListUnitPressure.Items.AddRange((object[])FTConvert._f3034_());
        }

        /// <summary>
        /// Refills a combo box with the flow unit names from `FTConvert._f303a_(false)`; existing
        /// items are removed first.
        /// </summary>
        private void InitFlowUnitComboBox(System.Windows.Forms.ComboBox ContListUnitFlow)
        {
            ContListUnitFlow.Items.Clear();
            ContListUnitFlow.Items.AddRange((object[])FTConvert._f303a_(false));
        }
        /// <summary>
        /// The title is the id, two spaces, then the translated dialog title; the method always
        /// returns true.
        /// </summary>
        public bool SetWindowTitle(string id)
        {
            this.Text = id + "  " + SharedResources.TransProg("~TitleObjectProperties");
            return true;
        }

        /// <summary>
        /// Fills the text tab only when `SharedResources._f2517_` is true for CustomLanguages.
        /// Without a text box, the tab is hidden. Otherwise, the keys of the book loaded for
        /// `textLanguage` are listed and the component's current key is selected.
        /// </summary>
        private void SetText(FTComponent comp)
        {
            if (!SharedResources._f2517_(SharedResources._f2511_.CustomLanguages))
                return;
            if (comp.GraphProps.text_box == null)
            {
                this.tabPageEditText.Visible = false;
            }
            else
            {
                // The default key comes from the circuit and project. When the text box has lines,
                // their newline-joined form is used as the key to select instead.
                string str1 = this.circ._f2140_(this.prj);
                try
                {
                    if (comp.GraphProps.text_box._f2230_ != null)
                        str1 = string.Join("\n", comp.GraphProps.text_box._f2230_);
                }
                catch
                {
                }
                this.TextBookListBox.Items.Clear();
                string book_filename = this.circ._f213f_(this.prj);
                try
                {
                    SharedResources._c11f_ book = SharedResources._f25ae_(book_filename, this.textLanguage, null);
                    if (book != null)
                    {
                        foreach (string item in book._f1917_.Keys)
                        {
                            this.TextBookListBox.Items.Add((object)item);
                            if (str1 == item)
                                this.TextBookListBox.SelectedItem = (object)item;
                        }
                        // If no key matched, the first entry is selected.
                        if (this.TextBookListBox.SelectedIndex < 0)
                            this.TextBookListBox.SelectedIndex = 0;
                    }
                }
                catch
                {
                }
                // "None" is ticked when the text box has no lines. The key list is usable only
                // when "None" is off and the book supplied keys.
                this.TextNoneCheckBox.Checked = comp.GraphProps.text_box._f2230_ == null;
                this.TextBookListBox.Enabled = !this.TextNoneCheckBox.Checked && this.TextBookListBox.Items.Count > 0;
            }
        }

        /// <summary>
        /// The curve that the interpolation methods read: the canvas of `_f818_` if it is set, else
        /// that of `_f81a_`, else null.
        /// </summary>
        private global::Canvas.Canvas CurrentCurve
        {
            get
            {
                if (this._f818_ != null)
                    return this._f818_._fe4b_;
                if (this._f81a_ != null)
                    return this._f81a_._f1fb8_;
                return null;
            }
        }

        /// <summary>
        /// Piecewise-linear lookup on the current curve's bear points, taken in array order. At or
        /// before the first point it returns the first Y, and past the last point it returns the
        /// last Y. An empty curve gives 0 with `ok` true. Any exception, such as a null curve,
        /// gives 0 with `ok` false.
        /// </summary>
        private double InterpolateCurve(double x, out bool ok)
        {
            ok = true;
            try
            {
                Canvas._c14_ previous = new Canvas._c14_(0.0, 0.0);
                if (this.CurrentCurve.GetBearPoints().Length > 0 && x <= this.CurrentCurve.GetBearPoints()[0].X)
                    return this.CurrentCurve.GetBearPoints()[0].Y;
                foreach (Canvas._c14_ point in this.CurrentCurve.GetBearPoints())
                {
                    // The first point at or past `x` closes the segment. Points with the same X as
                    // the previous one are skipped, which avoids a zero divisor. Example: points
                    // (0,0) and (10,100) with x 4 give 0 + 10 × 4 = 40.
                    if (point.X >= x && point.X != previous.X)
                    {
                        double slope = (point.Y - previous.Y) / (point.X - previous.X);
                        return previous.Y + slope * (x - previous.X);
                    }
                    // Because x beyond the first X is handled here, the first point always
                    // replaces the (0,0) start value before any segment is computed.
                    previous = point;
                }
                return previous.Y;
            }
            catch
            {
            }
            ok = false;
            return 0.0;
        }

        /// <summary>
        /// Same lookup as `InterpolateCurve`, except that when `_f81a_._f1fbb_` is checked, an x
        /// past the last point wraps around modulo the last point's X. This repeats the curve from
        /// 0.
        /// </summary>
        private double InterpolateCurveRepeated(double x, out bool ok)
        {
            ok = true;
            try
            {
                Canvas._c14_ previous = new Canvas._c14_(0.0, 0.0);
                if (this.CurrentCurve.GetBearPoints().Length > 0)
                {
                    if (x <= this.CurrentCurve.GetBearPoints()[0].X)
                        return this.CurrentCurve.GetBearPoints()[0].Y;
                    if (this._f81a_._f1fbb_.Checked)
                    {
                        int last = this.CurrentCurve.GetBearPoints().Length - 1;
                        // Example: last X 10 and x 23 wrap to 3, which is then interpolated
                        // normally. Wrapping is measured from 0, not from the first point's X.
                        if (x > this.CurrentCurve.GetBearPoints()[last].X)
                            x %= this.CurrentCurve.GetBearPoints()[last].X;
                    }
                }
                foreach (Canvas._c14_ point in this.CurrentCurve.GetBearPoints())
                {
                    if (point.X >= x && point.X != previous.X)
                    {
                        double slope = (point.Y - previous.Y) / (point.X - previous.X);
                        return previous.Y + slope * (x - previous.X);
                    }
                    previous = point;
                }
                return previous.Y;
            }
            catch
            {
            }
            ok = false;
            return 0.0;
        }

        /// <summary>
        /// Adapter for the canvas event signature; the event data is not used.
        /// </summary>
        private void MeasureRndSignalChanged(object sender, Canvas.Canvas._c10_ e)
        {
            this.MeasureRndSignalChanged(sender);
        }

        /// <summary>
        /// Mirrors the canvas selection into the parameter controls. With exactly one selected
        /// point, `_f1f68_` is set to true on the X and Y controls of `_f818_` and/or `_f81a_`, and
        /// the point's coordinates are written to them. Any other selection sets `_f1f68_` to
        /// false. The sender must be a `Canvas.Canvas._c16_`, or the cast throws.
        /// </summary>
        private void MeasureRndSignalChanged(object sender)
        {
            Canvas.Canvas._c16_ canvas1 = (Canvas.Canvas._c16_)sender;
            Canvas._c14_[] selectedPoints = canvas1.GetSelectedPoints();
            if (selectedPoints != null && selectedPoints.Length == 1)
            {
                if (this._f818_ != null)
                {
                    // `_f1f68_` is set before the values are written, so the controls are in that
                    // state when `SetParameterValue` runs.
                    this._f818_._fe4a_._f1f68_ = this._f818_._fbae_._f1f68_ = true;
                    this._f818_._fe4a_.SetParameterValue(selectedPoints[0].X);
                    this._f818_._fbae_.SetParameterValue(selectedPoints[0].Y);
                }
                if (this._f81a_ != null)
                {
                    this._f81a_._f1fba_._f1f68_ = this._f81a_._f1fb9_._f1f68_ = true;
                    this._f81a_._f1fba_.SetParameterValue(selectedPoints[0].X);
                    this._f81a_._f1fb9_.SetParameterValue(selectedPoints[0].Y);
                }
            }
            else
            {
                if (this._f818_ != null)
                    this._f818_._fe4a_._f1f68_ = this._f818_._fbae_._f1f68_ = false;
                if (this._f81a_ != null)
                    this._f81a_._f1fba_._f1f68_ = this._f81a_._f1fb9_._f1f68_ = false;
            }
        }
    }
}
