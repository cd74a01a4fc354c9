/*
 * Turns text primitives inside component symbol layers into separate, linked Text components,
 * builds fallback symbol geometry for connector types, resets the stored box of two object kinds
 * from their real extent, and collects obstacle rectangles around components and connector lines.
 * The two text builders follow one path: filter real components that have layers, pick a text
 * primitive, place a new Text component at the component center plus the rotated primitive offset,
 * link it both ways with its owner, and append all new components to the input list once the loop
 * is done. The symbol builder either clones a shared template or draws line primitives into a
 * fresh layer, then adds one connector and applies medium name and scale. The rectangle collector
 * is the only instance method and reads this circuit's Components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GalriVia
{
    #region FTCircuit class
    public partial class FTCircuit
    {
        /// <summary>
        /// For every eligible component, gives each connector that has no linked text yet (_f2b1b_
        /// is null) a Text component built from a primitive slot chosen by _f249b_. It works in two
        /// passes so that slots are claimed in the order set by _f24a8_ rather than in connector
        /// enumeration order. New Text components are added to component_list; each layer's used
        /// text primitives go to _f28d6_.
        /// </summary>
        public static void _f747_(FTCircuit._cee_<FTComponent> component_list, System.Collections.Generic.Dictionary<string, FTConnector[]> ori_cons_on_prim_layer, bool explicit_link)
        {
            // Kept apart from component_list and appended only after the loop, so the list is not
            // grown while it is being enumerated.
            FTCircuit._cee_<FTComponent> text_below_components = new FTCircuit._cee_<FTComponent>();
            // Only plain Component objects qualify; those whose _f26c5_ starts with "DDE" and
            // those without any layer are skipped entirely.
            foreach (FTComponent component in component_list)
                if (component._f26c6_ == FTObject.ObjectType.Component
                && (string.IsNullOrEmpty(component._f26c5_) || !component._f26c5_.StartsWith("DDE"))
                && component.GraphProps.Layers != null
                && component.GraphProps.Layers.Length > 0)
                {
                    int layer_count = component.GraphProps.Layers.Length;
                    // occupied[layer][primitive] flags slots already claimed by a pin in the
                    // second pass; the same arrays go to _f249b_ on every call.
                    bool[][] occupied = new bool[layer_count][];
                    // Per layer, the text primitives that were used for pins, in claim order;
                    // passed to _f28d6_ once all pins are done.
                    List<FTComponent.ComponentGraphics._c12c_._s23_>[] texts = new List<FTComponent.ComponentGraphics._c12c_._s23_>[layer_count];
                    int i, j;
                    for (i = 0; i < layer_count; i++)
                    {
                        // Both arrays are sized by the layer's primitive count, so any index
                        // _f249b_ returns for that layer must stay below it.
                        j = component.GraphProps.Layers[i].get_prim_count;
                        occupied[i] = new bool[j];
                        texts[i] = new List<FTComponent.ComponentGraphics._c12c_._s23_>(j);
                    }
                    List<FTCircuit._c11b_> pins = new List<FTCircuit._c11b_>();
                    // First pass only gathers candidate pins with their connect_length; occupied
                    // is not touched here, so every call sees the same all-free state.
                    foreach (FTConnector connector in component)
                    {
                        // A connector that already has a linked text is skipped, so running this
                        // again does not create a second text for it.
                        if (connector._f2b1b_ == null)
                        {
                            int layer_number; double connect_length, px, py;
                            int ori_conn_number = _f249b_(component, layer_count, occupied, connector, out layer_number, out connect_length, out px, out py,
                                                    ori_cons_on_prim_layer, explicit_link);
                            // A negative result means no slot was found, and the connector gets no
                            // text.
                            if (ori_conn_number >= 0)
                            {
                                pins.Add(new FTCircuit._c11b_(connector, connect_length));
                            }
                        }
                    }
                    // The comparison _f24a8_ fixes which pins claim slots first in the second
                    // pass.
                    pins.Sort(_f24a8_);
                    foreach (FTCircuit._c11b_ pin in pins)
                    {
                        FTConnector connector = pin.con;
                        if (connector._f2b1b_ == null)
                        {
                            // _f249b_ is called again because occupied now holds the slots taken
                            // by pins earlier in the sorted order, so layer, index and position
                            // can differ from the first pass.
                            int layer_number; double connect_length, px, py;
                            int ori_conn_number = _f249b_(component, layer_count, occupied, connector, out layer_number, out connect_length, out px, out py,
                                                    ori_cons_on_prim_layer, explicit_link);
                            if (ori_conn_number >= 0)
                            {
                                // Claims the slot before the next pin is handled, so no later pin
                                // is given the same primitive.
                                occupied[layer_number][ori_conn_number] = true;
                                FTComponent.ComponentGraphics._c12c_ layer = component.GraphProps.Layers[layer_number];
                                FTComponent.ComponentGraphics._c12c_._s23_[] comp_texts = layer._f28a7_;
                                texts[layer_number].Add(comp_texts[ori_conn_number]);
                                // The connector takes the primitive's text as its designation; it
                                // is also used in the display string built below.
                                connector.designation = comp_texts[ori_conn_number].text;
                                FTComponent text_component = new FTComponent(FTObject.ObjectType.Text, component._f2a3b_);
                                FTComponent.ComponentGraphics._f273a_ align_v = comp_texts[ori_conn_number]._f278c_;
                                FTComponent.ComponentGraphics._f273b_ align_h = comp_texts[ori_conn_number]._f278d_;
                                // Primitive offset is the layer reference plus (px, py), rotated
                                // about (0,0) by the component rotation and then added to the
                                // component center. Example: reference (2,1) and (px,py) = (3,0)
                                // give (5,1); at rotation 0 with center (100,50) the text origin
                                // becomes (105,51).
                                PointD offset = new PointD(layer.reference_x + px, layer.reference_y + py);
                                offset.RotateAt(new PointD(), component.GraphProps.rotation);
                                text_component.GraphProps.origin = component.GraphProps.center;
                                text_component.GraphProps.origin.Offset(offset);
                                // The text component gets a zero-size box; only its origin is set
                                // from the symbol.
                                text_component.GraphProps.extent.Width = 0;
                                text_component.GraphProps.extent.Height = 0;
                                text_component.GraphProps.layer = component.GraphProps.layer;
                                // Rotation comes from the text primitive, not from the component.
                                text_component.GraphProps.rotation = comp_texts[ori_conn_number]._f27be_;
                                // Display string is component designation, connector designation
                                // and FTConst._f2f9c_ joined by dots, for example "K1" and "A"
                                // give "K1.A." followed by that constant.
                                string[] text = new string[] { component.designation + "." + connector.designation + "." + FTConst._f2f9c_ };
                                // These defaults are overwritten just below, so the primitive's
                                // font name, style and colour are what reach the text box.
                                string text_font_name = "Arial";
                                System.Drawing.FontStyle text_font_style = System.Drawing.FontStyle.Regular;
                                System.Drawing.Color text_font_color = System.Drawing.Color.Black;
                                text_font_name = comp_texts[ori_conn_number].font_name;
                                text_font_style = comp_texts[ori_conn_number]._fae0_;
                                text_font_color = comp_texts[ori_conn_number].color;
                                // Font size comes from the primitive's _f97_; the text box type is
                                // _e15a_.
                                text_component.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(text, text_font_name, comp_texts[ori_conn_number]._f97_, text_font_style,
                                    0, text_font_color, align_v, align_h, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                                // _f2230_ keeps the raw primitive text, and _f2785_ holds the
                                // owning connector's ID.
                                text_component.GraphProps.text_box._f2230_ = new string[] { comp_texts[ori_conn_number].text };
                                text_component.GraphProps.text_box._f2785_ = new long[] { connector.ID };
                                text_below_components.Add(text_component);
                                // Two-way link: the connector points to its text and the text back
                                // to the connector; the non-null _f2b1b_ is what makes later runs
                                // skip this connector.
                                connector._f2b1b_ = text_component;
                                text_component._f2a75_ = connector;
                            }
                        }
                    }
                    // update texts
                    for (int layer_index = 0; layer_index < layer_count; layer_index++)
                        component.GraphProps.Layers[layer_index]._f28d6_(texts[layer_index]);
                }
            // Appended after the enumeration ends, for the reason given at the list's creation.
            if (text_below_components.Count > 0)
                component_list.AddRange(text_below_components);
        }

        /// <summary>
        /// For every eligible component, moves one flagged text primitive out of the symbol into a
        /// separate Text component linked to the component, and stores that text as the component's
        /// designation or in _f2a86_._f2a7a_. New Text components are appended to component_list
        /// after the loop.
        /// </summary>
        public static void _f24ab_(FTCircuit._cee_<FTComponent> component_list)
        {
            // Collected separately so component_list is not changed while it is enumerated.
            FTCircuit._cee_<FTComponent> text_bottom_of_component = new FTCircuit._cee_<FTComponent>();
            foreach (FTComponent component in component_list)
                if (component._f26c6_ == FTObject.ObjectType.Component
                && (string.IsNullOrEmpty(component._f26c5_) || !component._f26c5_.StartsWith("DDE"))
                && component.GraphProps.Layers != null
                && component.GraphProps.Layers.Length > 0)
                {
                    // find designation for component
                    FTComponent.ComponentGraphics._c12c_ designation_layer = null;
                    // Stays -1 when no layer holds a flagged text primitive; such a component gets
                    // no Text component.
                    int designaton_number = -1;
                    // The break leaves only the inner loop, so within a layer the first match is
                    // kept, but a later layer with a match replaces an earlier one.
                    foreach (FTComponent.ComponentGraphics._c12c_ layer in component.GraphProps.Layers)
                    {
                        int i = 0;
                        foreach (FTComponent.ComponentGraphics._c12c_._s23_ prim in layer._f28a7_)
                        {
                            // A primitive matches only when it is of Text kind and its _f27c1_
                            // flag is set.
                            if (prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Text
                            && prim._f27c1_)
                            {
                                designation_layer = layer;
                                designaton_number = i;
                                break;
                            }
                            i++;
                        }
                    }
                    if (designaton_number >= 0)
                    {
                        FTComponent.ComponentGraphics._c12c_._s23_[] texts = designation_layer._f28a7_;
                        // Position comes from the primitive's _f5dc_ and _f5eb_ and is turned into
                        // a text origin the same way as for pin texts: layer reference plus
                        // offset, rotated by the component rotation, added to the center.
                        double px = texts[designaton_number]._f5dc_, py = texts[designaton_number]._f5eb_;
                        FTComponent text_component = new FTComponent(FTObject.ObjectType.Text, component._f2a3b_);
                        FTComponent.ComponentGraphics._f273a_ align_v = texts[designaton_number]._f278c_;
                        FTComponent.ComponentGraphics._f273b_ align_h = texts[designaton_number]._f278d_;
                        PointD offset = new PointD(designation_layer.reference_x + px, designation_layer.reference_y + py);
                        offset.RotateAt(new PointD(), component.GraphProps.rotation);
                        text_component.GraphProps.origin = component.GraphProps.center;
                        text_component.GraphProps.origin.Offset(offset);
                        text_component.GraphProps.extent.Width = 0;
                        text_component.GraphProps.extent.Height = 0;
                        text_component.GraphProps.layer = component.GraphProps.layer;
                        // When _f2a86_._f2a7f_ is set, the text is stored in _f2a86_._f2a7a_ and
                        // the designation is left unchanged; otherwise the designation is replaced
                        // by the primitive text.
                        if (component._f2a86_._f2a7f_)
                            component._f2a86_._f2a7a_ = texts[designaton_number].text;
                        else
                            component.designation = texts[designaton_number].text;
                        // Example: designation "K1" gives "K1." followed by FTConst._f2f9c_; no
                        // connector part is included here.
                        string[] text = new string[] { component.designation + "." + FTConst._f2f9c_ };
                        string text_font_name = "Arial";
                        System.Drawing.FontStyle text_font_style = System.Drawing.FontStyle.Regular;
                        System.Drawing.Color text_font_color = System.Drawing.Color.Black;
                        text_font_name = texts[designaton_number].font_name;
                        text_font_style = texts[designaton_number]._fae0_;
                        text_font_color = texts[designaton_number].color;
                        text_component.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(text, text_font_name, texts[designaton_number]._f97_, text_font_style,
                            0, text_font_color, align_v, align_h, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                        text_component.GraphProps.text_box._f2230_ = new string[] { texts[designaton_number].text };
                        // _f2785_ holds the component's ID here, where pin texts hold the
                        // connector's ID.
                        text_component.GraphProps.text_box._f2785_ = new long[] { component.ID };
                        text_bottom_of_component.Add(text_component);
                        // Two-way link between the component and its designation text.
                        component._f2645_ = text_component;
                        text_component._f2a75_ = component;
                        // Removes the source primitive from the layer, leaving the new Text
                        // component as the only copy of that text.
                        designation_layer._f28d4_(designation_layer._f28a7_[designaton_number]);//remove
                    }
                }
            if (text_bottom_of_component.Count > 0)
                component_list.AddRange(text_bottom_of_component);
        }

        /// <summary>
        /// Returns a symbol component for a connector type: a clone of a shared template when one
        /// exists for Silencer, _e192_ or _e193_, otherwise line geometry built here. If _f1d68_ is
        /// not None, built symbols get one connector named "A"; cloned ones keep their own. For a
        /// type with no branch below, a bare Component with no layers is still returned. Medium
        /// name and scale are applied in every case.
        /// </summary>
        public static FTComponent _f24ac_(int layer, FTConnector._f2b1c_ type, FTObject._c297_ _f1d68_, double _f1ddc_, bool create_connector_pin)
        {
            FTComponent component = null;
            // Any exception while cloning is swallowed, and the built geometry below is used when
            // no component resulted.
            try
            {
                if (type == FTConnector._f2b1c_.Silencer && SharedResources._f2551_ != null)
                    component = SharedResources._f2551_.Clone(true, true, true) as FTComponent;
                if (type == FTConnector._f2b1c_._e192_ && SharedResources._f2550_ != null)
                    component = SharedResources._f2550_.Clone(true, true, true) as FTComponent;
                if (type == FTConnector._f2b1c_._e193_ && SharedResources._f2552_ != null)
                    component = SharedResources._f2552_.Clone(true, true, true) as FTComponent;
            }
            catch { }
            if (component == null)
            {
                FTComponent.ComponentGraphics._c12c_._s23_[] lines = null;
                component = new FTComponent(FTObject.ObjectType.Component);
                // Cleared here and again at the end, so both cloned and built symbols leave with
                // it false.
                component._f64e_ = false;

                // A vertical line from (0,-2.5) to (0,2.5) with a horizontal bar from (-4,2.5) to
                // (4,2.5), filling the 8 by 5 extent; designation "X".
                if (type == FTConnector._f2b1c_._e18f_)
                {
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[2];
                    component.GraphProps.extent = new _s19_(8, 5);
                    double center_x = 0, center_y = -2.5;
                    PointD start = new PointD(center_x, center_y);
                    PointD end = new PointD(center_x, center_y + 5);
                    PointD start_x = new PointD(center_x - 4, center_y + 5);
                    PointD end_x = new PointD(center_x + 4, center_y + 5);
                    lines[0].AddLine(start, end, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(start_x, end_x, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    component.designation = component._f2a86_._f2a7a_ = "X";
                    component._f2a86_._f2a7f_ = true;
                }
                else if (type == FTConnector._f2b1c_._e190_)
                {
                    // A closed triangle with corners (-5,-4), (5,-4) and (0,4), flat side up;
                    // designation "R".
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[3];
                    component.GraphProps.extent = new _s19_(10, 8);
                    double center_x = 0, center_y = -4;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 5, center_y);
                    PointD middle = new PointD(center_x + 5, center_y);
                    PointD end = new PointD(center_x, center_y + 8);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(middle, end, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(end, start, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    component.designation = component._f2a86_._f2a7a_ = "R";
                    component._f2a86_._f2a7f_ = true;
                }
                else if (type == FTConnector._f2b1c_._e191_ && !create_connector_pin)
                {
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[3];
                    component.GraphProps.extent = new _s19_(10, 8);
                    double center_x = 0, center_y = -4;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 5, center_y);
                    PointD middle = new PointD(center_x + 5, center_y);
                    PointD end = new PointD(center_x, center_y + 8);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(middle, end, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(end, start, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                }
                else if (type == FTConnector._f2b1c_._e191_ && create_connector_pin)
                {
                    // The same triangle plus a red line from (0,-4) up to (0,-12), reaching 8
                    // units beyond the top edge of the 8-high extent.
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[4];
                    component.GraphProps.extent = new _s19_(10, 8);
                    double center_x = 0, center_y = -4;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 5, center_y);
                    PointD middle = new PointD(center_x + 5, center_y);
                    PointD end = new PointD(center_x, center_y + 8);
                    PointD stop = new PointD(center_x, center_y - 8);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(middle, end, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(end, start, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[3].AddLine(center, stop, SharedResources._f2545_, Color.Red, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                }
                else if (type == FTConnector._f2b1c_._e194_)
                {
                    // A smaller triangle with corners (-4,-7), (4,-7) and (0,1); no designation is
                    // set.
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[3];
                    component.GraphProps.extent = new _s19_(10, 11);
                    double center_x = 0, center_y = -7;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 4, center_y);
                    PointD middle = new PointD(center_x + 4, center_y);
                    PointD end = new PointD(center_x, center_y + 8);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(middle, end, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(end, start, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                }
                else if (type == FTConnector._f2b1c_.Silencer)
                {
                    // A rectangle from (-3,-7.25) to (3,4.75) with three half-width stripes at y
                    // -4.25, -1.25 and 1.75 alternating right, left, right, and a V from
                    // (-1.5,4.75) and (1.5,4.75) down to (0,7.25); nine lines fill the 6 by 14.5
                    // extent.
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[9];
                    component.GraphProps.extent = new _s19_(6, 14.5);
                    double center_x = 0, center_y = -7.25;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 3, center_y);
                    PointD middle = new PointD(center_x + 3, center_y);
                    PointD start_y = new PointD(center_x - 3, center_y + 12);
                    PointD middle_y = new PointD(center_x + 3, center_y + 12);
                    PointD start_z = new PointD(center_x, center_y + 3);
                    PointD middle_z = new PointD(center_x + 3, center_y + 3);
                    PointD start_zz = new PointD(center_x - 3, center_y + 6);
                    PointD middle_zz = new PointD(center_x, center_y + 6);
                    PointD start_zzz = new PointD(center_x, center_y + 9);
                    PointD middle_zzz = new PointD(center_x + 3, center_y + 9);
                    PointD start_yz = new PointD(center_x - 1.5, center_y + 12);
                    PointD middle_yz = new PointD(center_x + 1.5, center_y + 12);
                    PointD middle_yyzz = new PointD(center_x, center_y + 14.5);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(start, start_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(middle, middle_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[3].AddLine(start_y, middle_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[4].AddLine(start_z, middle_z, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[5].AddLine(start_zz, middle_zz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[6].AddLine(start_zzz, middle_zzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[7].AddLine(start_yz, middle_yyzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[8].AddLine(middle_yz, middle_yyzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    component.designation = component._f2a86_._f2a7a_ = "R";
                    component._f2a86_._f2a7f_ = true;
                }
                else if (type == FTConnector._f2b1c_._e192_)
                {
                    // The silencer shape doubled: rectangle from (-6,-14.5) to (6,9.5), stripes at
                    // y -8.5, -2.5 and 3.5, and a V down to (0,14.5), within a 12 by 29 extent.
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[9];
                    component.GraphProps.extent = new _s19_(12, 29);
                    double center_x = 0, center_y = -14.5;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 6, center_y);
                    PointD middle = new PointD(center_x + 6, center_y);
                    PointD start_y = new PointD(center_x - 6, center_y + 24);
                    PointD middle_y = new PointD(center_x + 6, center_y + 24);
                    PointD start_z = new PointD(center_x, center_y + 6);
                    PointD middle_z = new PointD(center_x + 6, center_y + 6);
                    PointD start_zz = new PointD(center_x - 6, center_y + 12);
                    PointD middle_zz = new PointD(center_x, center_y + 12);
                    PointD start_zzz = new PointD(center_x, center_y + 18);
                    PointD middle_zzz = new PointD(center_x + 6, center_y + 18);
                    PointD start_yz = new PointD(center_x - 3, center_y + 24);
                    PointD middle_yz = new PointD(center_x + 3, center_y + 24);
                    PointD middle_yyzz = new PointD(center_x, center_y + 29);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(start, start_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(middle, middle_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[3].AddLine(start_y, middle_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[4].AddLine(start_z, middle_z, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[5].AddLine(start_zz, middle_zz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[6].AddLine(start_zzz, middle_zzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[7].AddLine(start_yz, middle_yyzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[8].AddLine(middle_yz, middle_yyzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    component.designation = component._f2a86_._f2a7a_ = "R";
                    component._f2a86_._f2a7f_ = true;
                }
                else if (type == FTConnector._f2b1c_._e193_)
                {
                    // Same outline and V as _e192_, but with shorter stripes (x 3 to 6, -6 to -3,
                    // 3 to 6) and an extra vertical line from (0,-14.5) to (0,9.5) through the
                    // body; ten lines.
                    lines = new FTComponent.ComponentGraphics._c12c_._s23_[10];
                    component.GraphProps.extent = new _s19_(12, 29);
                    double center_x = 0, center_y = -14.5;
                    PointD center = new PointD(center_x, center_y);
                    PointD start = new PointD(center_x - 6, center_y);
                    PointD middle = new PointD(center_x + 6, center_y);
                    PointD start_y = new PointD(center_x - 6, center_y + 24);
                    PointD middle_y = new PointD(center_x + 6, center_y + 24);
                    PointD middle_y2 = new PointD(center_x + 3, center_y + 6);
                    PointD middle_y3 = new PointD(center_x + 6, center_y + 6);
                    PointD start_z = new PointD(center_x - 6, center_y + 12);
                    PointD start_z2 = new PointD(center_x - 3, center_y + 12);
                    PointD middle_z = new PointD(center_x + 3, center_y + 18);
                    PointD middle_z2 = new PointD(center_x + 6, center_y + 18);
                    PointD start_zzz = new PointD(center_x - 3, center_y + 24);
                    PointD middle_zzz = new PointD(center_x + 3, center_y + 24);
                    PointD middle_yyzz = new PointD(center_x, center_y + 29);
                    PointD middle_yyzz2 = new PointD(center_x, center_y - 0);
                    PointD middle_yyzz3 = new PointD(center_x, center_y + 24);
                    lines[0].AddLine(start, middle, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[1].AddLine(start, start_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[2].AddLine(middle, middle_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[3].AddLine(start_y, middle_y, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[4].AddLine(middle_y2, middle_y3, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[5].AddLine(start_z, start_z2, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[6].AddLine(middle_z, middle_z2, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[7].AddLine(start_zzz, middle_yyzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[8].AddLine(middle_zzz, middle_yyzz, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    lines[9].AddLine(middle_yyzz2, middle_yyzz3, SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
                    component.designation = component._f2a86_._f2a7a_ = "R";
                    component._f2a86_._f2a7f_ = true;
                }
                // lines stays null for a clone and for a type with no branch, so neither gets a
                // layer or connector here.
                if (lines != null)
                {
                    // Layers[0] is read below when the connector is added, so the layer must be
                    // set up first.
                    component.GraphProps._f275e_("default");
                    component.GraphProps._f28ab_(lines, 0);
                    component.GraphProps.layer = layer;
                    // With medium None the symbol gets no connector.
                    if (_f1d68_ != FTObject._c297_.None)
                    {
                        FTConnector connector = new FTConnector(_f1d68_);
                        // The connector sits at half the extent height from the center: below it
                        // for _e194_, above it otherwise. Example: _e190_ has height 8, giving
                        // (0,-4), the triangle's top edge.
                        if (type == FTConnector._f2b1c_._e194_)
                            connector.GraphProps._f2b0c_ = new PointD(0, component.GraphProps.extent.Height / 2);
                        else
                            connector.GraphProps._f2b0c_ = new PointD(0, -component.GraphProps.extent.Height / 2);
                        component.AddConnector(component.GraphProps.Layers[0], connector);
                        connector._f2b21_ = "A";
                    }
                }
            }
            // Applies to cloned and built symbols alike.
            if (component != null)
            {
                // Type _e18f_ keeps its MoName; other types get a name by medium, and media other
                // than Pneumatic or Hydraulic leave it unchanged.
                if (type != FTConnector._f2b1c_._e18f_)
                {
                    if (_f1d68_ == FTObject._c297_.Pneumatic)
                        component._f2633_.MoName = "Pneu.Supply.Silencer";
                    else if (_f1d68_ == FTObject._c297_.Hydraulic)
                        component._f2633_.MoName = "Hyd.Supply.Silencer";
                }
                // Scaling via _f2761_ is done only when _f1ddc_ does not compare equal to 1.
                if (!FTCompare._f2c54_(_f1ddc_, 1))
                    component.GraphProps._f2761_(_f1ddc_, false, true);
                component._f64e_ = false;
            }
            return component;
        }

        /// <summary>
        /// For each object of type _e135_ or _e137_, resets origin and extent from the real extent
        /// returned by GetRealExtent; for _e137_ the first line primitive is first shifted by the
        /// gap between the nominal and real box centers. A null list does nothing.
        /// </summary>
        public static void _f24af_(FTCircuit._cee_<FTComponent> component_list)
        {
            if (component_list != null)
                foreach (FTComponent any in component_list)
                    if (any._f26c6_ == FTObject.ObjectType._e135_ || any._f26c6_ == FTObject.ObjectType._e137_)
                    {
                        // Read before any change, so both the line shift and the new box use the
                        // extent as it was on entry.
                        RectangleD rect = any.GraphProps.GetRealExtent();
                        if (any._f26c6_ == FTObject.ObjectType._e137_)
                        {
                            // The first primitive is removed, its start point adjusted in this
                            // array, and then added back as a single primitive.
                            FTComponent.ComponentGraphics._c12c_._s23_[] lines = any.GraphProps.Layers[0]._f28a7_;
                            any.GraphProps.Layers[0]._f28d4_(lines[0]);
                            // Offset is the nominal box center minus the real extent center.
                            // Example: origin (0,0), extent 20 by 10, real rect (2,1,20,10) give
                            // offsets (10-12, 5-6) = (-2,-1).
                            double offset_x = any.GraphProps.origin.X + any.GraphProps.extent.Width / 2 - rect.Left - rect.Width / 2,
                            offset_y = any.GraphProps.origin.Y + any.GraphProps.extent.Height / 2 - rect.Top - rect.Height / 2;
                            // _f26ca_ is asked for components 1 and 0 of that offset at angle 180
                            // minus the rotation, and the results are subtracted from x1 and y1.
                            double offset1 = FTObject._f26ca_(1, 180 - any.GraphProps.rotation, offset_x, offset_y),
                            offset2 = FTObject._f26ca_(0, 180 - any.GraphProps.rotation, offset_x, offset_y);
                            lines[0].x1 -= offset1;
                            lines[0].y1 -= offset2;
                            any.GraphProps.Layers[0]._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { lines[0] });
                        }
                        // At 90 or 270 degrees the box keeps the same center but width and height
                        // are swapped.
                        if (FTCompare._f2c54_(any.GraphProps.rotation, 90)
                        || FTCompare._f2c54_(any.GraphProps.rotation, 270))
                        {
                            // Example: rect (0,0,10,4) has center (5,2), so origin becomes (5-2,
                            // 2-5) = (3,-3) and extent 4 by 10.
                            any.GraphProps.origin = new PointD(rect.Left + rect.Width / 2 - rect.Height / 2, rect.Top + rect.Height / 2 - rect.Width / 2);
                            any.GraphProps.extent = new _s19_(rect.Height, rect.Width);
                        }
                        else
                        {
                            // At any other rotation the box simply becomes the real extent.
                            any.GraphProps.origin = new PointD(rect.Left, rect.Top);
                            any.GraphProps.extent = new _s19_(rect.Width, rect.Height);
                        }
                    }
        }

        /// <summary>
        /// Collects rectangles around components and around each segment of their connectors'
        /// lines, leaving out the given connector and its connection. With include_all_components
        /// false, only the connector's own component and its connection's component are used;
        /// include_connector_rects widens each component box by 16-unit squares around its other
        /// connectors.
        /// </summary>
        public List<RectangleD> _f24b2_(FTConnector connector, bool include_all_components, bool include_connector_rects, long _f2a7_)
        {
            // Initial capacity only; the result can hold more entries than there are components,
            // since every line segment adds one.
            List<RectangleD> lines = new List<RectangleD>(this.Components.Count);
            // With _f2a7_ <= 0, components without a _f2a3b_ pass, and so do those whose _f2a3b_
            // ID equals _f2a7_; with _f2a7_ > 0 only the latter pass. Types None and _e134_ are
            // always excluded.
            foreach (FTComponent component in this.Components)
                if ((component._f2a3b_ == null || component._f2a3b_.ID == _f2a7_)
                && (component._f2a3b_ != null || _f2a7_ <= 0)
                && component._f26c6_ != FTObject.ObjectType.None
                && component._f26c6_ != FTObject.ObjectType._e134_
                && (include_all_components || component == connector.component
                || (connector.connection != null && connector.connection.component == component)))
                {
                    RectangleD bounds_of_comp = component.GraphProps.GetRealExtent();
                    bool connector_found = false;
                    foreach (FTConnector con in component)
                    {
                        // Set for every connector, including the skipped one and its connection,
                        // so a component with any connector adds its box.
                        connector_found = true;
                        if (con != connector && con != connector.connection)
                        {
                            // A 16 by 16 square centered on the connector origin shifted by (5,5),
                            // for example origin (100,50) gives (97,47,16,16).
                            double xx1 = con.Origin.X + 5,
                            yy1 = con.Origin.Y + 5;
                            RectangleD rect = new RectangleD(xx1 - 8, yy1 - 8, 16, 16);
                            if (include_connector_rects)
                                bounds_of_comp.Combine(rect);
                            // A line needs at least two points to form a segment.
                            if (con.line != null
                            && con.line.GraphProps.point != null && con.line.GraphProps.point.Count > 1)
                            {
                                int count = con.line.GraphProps.point.Count;
                                double xx = con.line.Point(0).X, yy = con.line.Point(0).Y;
                                for (int i = 1; i < count; i++)
                                {
                                    double xxx = con.line.Point(i).X, yyy = con.line.Point(i).Y;
                                    // Line points are treated as relative to the connector origin
                                    // plus (5,5), padded by 2 before and 3 after each span.
                                    // Example: origin (100,50) with points (0,0) and (10,0) gives
                                    // rect (103,53,15,5).
                                    RectangleD rect2 = new RectangleD(
                                        xx1 + Math.Min(xx, xxx) - 2,
                                        yy1 + Math.Min(yy, yyy) - 2,
                                        Math.Abs(xxx - xx) + 5,
                                        Math.Abs(yyy - yy) + 5);
                                    // Segment rectangles are added whether or not
                                    // include_connector_rects is set.
                                    lines.Add(rect2);
                                    xx = xxx;
                                    yy = yyy;
                                }
                            }
                        }
                    }
                    // A component with no connectors contributes nothing, not even its bounds.
                    if (connector_found)
                        lines.Add(bounds_of_comp);
                }
            return lines;
        }

        /// <summary>
        /// Writes ID into the text box's _f2785_, the field the text builders above fill with the
        /// owner's ID, but only when a text box exists, its _f278e_ flag is set and _f2782_ holds
        /// exactly one entry. Any exception is swallowed, leaving the text box as it was.
        /// </summary>
        private static void _f24b7_(FTComponent text_component, long ID)
        {
            try
            {
                FTComponent.ComponentGraphics gprops = text_component.GraphProps;
                if (gprops.text_box != null && gprops.text_box._f278e_ && gprops.text_box._f2782_ != null
                    && gprops.text_box._f2782_.Length == 1)
                    gprops.text_box._f2785_ = new long[] { ID };
            }
            catch { }
        }
    }
    #endregion
}
