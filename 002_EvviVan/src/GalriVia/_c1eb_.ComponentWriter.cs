/*
 * Writes one FTComponent and, recursively, its child components as a nested element through the
 * shared `output` writer. `_f3899_` picks the element name from the object type, writes geometry,
 * visibility, snapping, layering and references as attributes, and then, unless `_f3721_` is set,
 * writes child elements for per-type data, designation, parameters, measuring data, connectors and
 * children. The four string maps and `connector_map` are built by the caller and passed down
 * unchanged through the recursion. Most values equal to their default are left out. Every element
 * opened here is closed before the method returns, so children and connectors end up nested inside
 * their parent's element.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using System.Resources;

namespace GalriVia
{
    public partial class _c1eb_
    {
        /// <summary>
        /// Every element this method starts, whether through `_f376e_` or
        /// `output.WriteStartElement`, is paired with an `output.WriteEndElement` on the same path.
        /// The outermost one is closed at the very end, after any recursion, so nesting in the
        /// output mirrors the component tree. `save_selection_flag` only decides whether the
        /// selected state is written, and it is passed on to attribute, connector and child
        /// writers.
        /// </summary>
        private void _f3899_(FTComponent component, Dictionary<FTComponent, string> dki_map, Dictionary<FTComponent, string> mod_map, Dictionary<FTComponent, string> flext_list_map, Dictionary<FTComponent, string> static_table_map, Dictionary<long, int> connector_map, bool save_selection_flag)
        {
            // The order of these tests decides the element name. The six types tested before the
            // `text_box` check keep their own name even when they carry a text box. Any other
            // component with a text box is written as `_f3574_`, even if its type is `_e134_`,
            // `_e13a_` or one of the later types.
            if (component._f26c6_ == FTObject.ObjectType._ea6_)
                _f376e_(_f3646_);
            else if (component._f26c6_ == FTObject.ObjectType.Table)
                _f376e_(_f3647_);
            else if (component._f26c6_ == FTObject.ObjectType.Terminal)
                _f376e_(_f364d_);
            else if (component._f26c6_ == FTObject.ObjectType.TerminalStrip)
                _f376e_(_f3651_);
            else if (component._f26c6_ == FTObject.ObjectType._e139_)
                _f376e_(_f3653_);
            else if (component._f26c6_ == FTObject.ObjectType.Cable)
                _f376e_(_f35ab_);
            else if (component.GraphProps.text_box != null)
                _f376e_(_f3574_);
            else if (component._f26c6_ == FTObject.ObjectType._e134_)
            {
                // For `_e134_` the `_f2a4b_` flag picks between two element names. The same flag
                // later decides whether the name, module and text-box block at the `_f3721_` test
                // is written for this type.
                _f376e_(component._f2a4b_ ? _f3576_ : _f3575_);
                if (component._f2a4e_)
                    _f3744_(_f3648_, true);
            }
            else if (component._f26c6_ == FTObject.ObjectType._e13a_)
                _f376e_(_f364c_);
            else if (component._f26c6_ == FTObject.ObjectType.FunctionalDiagram)
                _f376e_(_f364a_);
            else if (component._f26c6_ == FTObject.ObjectType._e13b_)
                _f376e_(_f364b_);
            else if (component._f26c6_ == FTObject.ObjectType._e13c_)
                _f376e_(_f36f6_);
            else
                _f376e_(_f3571_);

            // IDs are written with an "O" prefix. The references written further down (owner,
            // terminal, cable, wire and connector links) use the same "O"+ID form, so a reader can
            // match them to this attribute.
            _f376b_(_f35d0_, "O" + component.ID.ToString());

            // Origin and extent are always written, even when zero, unlike most attributes below,
            // which are omitted at their default.
            _f3743_(_f3544_, component.GraphProps.origin.X);
            _f3743_(_f3545_, component.GraphProps.origin.Y);

            _f3743_(_f3555_, component.GraphProps.extent.Width);
            _f3743_(_f3556_, component.GraphProps.extent.Height);

            // Components attached to an `FTConnector` take their hidden state from `_f2732_`
            // rather than `visible`. Only the hidden case is written, as `false`, because visible
            // is the default. The `is` test alone would already reject null.
            if (component._f2a75_ != null && component._f2a75_ is FTConnector)
            {
                if (!component.GraphProps._f2732_) //该连接件隐藏
                    _f3744_(_f3630_, false);
            }
            else
            {
                if (!component.GraphProps.visible)
                    _f3744_(_f3630_, false);
            }

            if (component.GraphProps._f1120_)
                _f3744_(_f36f1_, true);

            // A snap value of 0 means no snap, so each of the four sides is written only when it
            // is non-zero.
            if (component.GraphProps.snap_left != 0)
                _f3747_(_f370c_, component.GraphProps.snap_left);
            if (component.GraphProps.snap_top != 0)
                _f3747_(_f370d_, component.GraphProps.snap_top);
            if (component.GraphProps.snap_right != 0)
                _f3747_(_f370e_, component.GraphProps.snap_right);
            if (component.GraphProps.snap_bottom != 0)
                _f3747_(_f370f_, component.GraphProps.snap_bottom);

            // The selected state is stored only when the caller asks for it. Without the flag, a
            // selected component is written the same as an unselected one.
            if (save_selection_flag)
            {
                if (component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                    _f3744_(_f3631_, true);
            }

            // `ZLocation.Symbols` is the default and is not written. Any other Z location is
            // written through `_f374f_`.
            if (component.GraphProps._f2746_ != FTComponent.ComponentGraphics.ZLocation.Symbols)
                _f374f_(_f369a_, component.GraphProps._f2746_);

            if (component.GraphProps._f2747_ != 0)
                _f3747_(_f36d4_, (int)component.GraphProps._f2747_);

            // `_f2719_` is written only when positive, so 0 and negative values both read back as
            // absent.
            if (component._f2719_ > 0)
                _f375e_(_f35b1_, component._f2719_);
            if (!string.IsNullOrEmpty(component._f271a_))
                _f376b_(_f35b0_, component._f271a_);

            // The IDs of the `_f2aeb_` objects are gathered into one array and written as a single
            // value, not as one element per object. An empty list still writes an empty array.
            if (component._f2aeb_ != null)
            {
                long[] ids = new long[component._f2aeb_.Count];
                for (int i = 0; i < ids.Length; i++)
                    ids[i] = component._f2aeb_[i].ID;
                _f375f_(_f36e9_, ids);
            }

            // For cross-reference objects `_f36a1_` is always present, as an empty string when
            // `_f26e1_` is null or empty. The two flags that follow are written only when true.
            if (component.is_cross_reference_object)
            {
                if (!string.IsNullOrEmpty(component._f26e1_))
                    _f376b_(_f36a1_, component._f26e1_);
                else
                    _f376b_(_f36a1_, "");

                if (component._f26e2_)
                    _f3744_(_f36a2_, true);
                if (component._f2a4d_)
                    _f3744_(_f36a3_, true);
            }

            // The attribute name "fs4-name" is a literal here, while the other names come from
            // fields.
            if (!string.IsNullOrEmpty(component._f26c5_))
                _f376b_("fs4-name", component._f26c5_);

            if (!string.IsNullOrEmpty(component._f2633_.MoName))
                _f376b_(_f35d3_, component._f2633_.MoName);

            // Both scale factors default to 1 and rotation to 0. They are compared with
            // `FTCompare._f2c54_` rather than `==`, so values only slightly off the default are
            // still treated as the default and omitted.
            if (!FTCompare._f2c54_(component.GraphProps._f0_, 1f))
                _f3743_(_f3589_, component.GraphProps._f0_);
            if (!FTCompare._f2c54_(component.GraphProps._f1_, 1f))
                _f3743_(_f358a_, component.GraphProps._f1_);
            if (!FTCompare._f2c54_(component.GraphProps.rotation, 0f))
                _f3743_(_f3565_, component.GraphProps.rotation);

            if (component._f2a3b_ != null)
                _f375e_(_f35b3_, component._f2a3b_.ID);

            // Transparent is the default colour. Only other colours are written.
            if (!FTCompare._f2fe3_(component.GraphProps.color, Color.Transparent))
                _f3749_(_f3549_, component.GraphProps.color);

            // This block runs for every type except `_e134_` without `_f2a4b_`. It holds the name
            // looked up in `dki_map` and `mod_map`, the text-box settings, and the `_f36a7_` name
            // when `_f3721_` is set. A component missing from a map, or mapped to an empty string,
            // gets no attribute for that map.
            if (component._f26c6_ != FTObject.ObjectType._e134_ || component._f2a4b_)
            {
                if (dki_map.ContainsKey(component))
                {
                    string name = dki_map[component];
                    if (!string.IsNullOrEmpty(name))
                        _f376b_(_f358f_, name);

                }
                if (mod_map.ContainsKey(component))
                {
                    string name = mod_map[component];
                    if (!string.IsNullOrEmpty(name))
                        _f376b_(_f36f0_, name);
                }

                if (component.GraphProps.text_box != null)
                {
                    // `_f2785_` and the first entry of `_f2230_` are written only while `_f278e_`
                    // is true. Only index 0 of `_f2230_` is stored here. Empty arrays are skipped.
                    if (component.GraphProps.text_box._f278e_)
                    {
                        _f3744_(_f3621_, component.GraphProps.text_box._f278e_);
                        if (component.GraphProps.text_box._f2785_ != null &&
                            component.GraphProps.text_box._f2785_.Length > 0)
                            _f375f_(_f3591_, component.GraphProps.text_box._f2785_);
                        if (component.GraphProps.text_box._f2230_ != null &&
                            component.GraphProps.text_box._f2230_.Length > 0)
                            _f376b_(_f35e1_, component.GraphProps.text_box._f2230_[0]);
                    }
                    if (component.GraphProps.text_box._f652_)
                        _f3744_(_f3624_, component.GraphProps.text_box._f652_);
                    // A set `_f2797_` is stored as a "frame-type" attribute with the value
                    // `_f3562_`, not as a bool.
                    if (component.GraphProps.text_box._f2797_)
                        _f376b_("frame-type", _f3562_);

                    // `_f277c_` defaults to true, so it is written only when false. `_f277d_`
                    // defaults to false and is written only when true.
                    if (!component.GraphProps.text_box._f277c_)
                        _f3744_(_f368a_, component.GraphProps.text_box._f277c_);
                    if (component.GraphProps.text_box._f277d_)
                        _f3744_(_f368b_, component.GraphProps.text_box._f277d_);

                    if (component._f2a38_ > 0)
                        _f375e_(_f3706_, component._f2a38_);
                }

                // With `_f3721_` set, `_f26c5_` is also written under `_f36a7_`, next to the
                // "fs4-name" attribute written earlier.
                if (_f3721_)
                {
                    if (component._f26c5_ != null && component._f26c5_.Length > 0)
                        _f376b_(_f36a7_, component._f26c5_);
                }
            }

            // The layer is always written, and it is the last attribute before any child element
            // starts.
            _f3747_(_f362e_, component.GraphProps.layer);

            // Everything from here to the final close is written only when `_f3721_` is false.
            // With `_f3721_` set, the element carries attributes only: no child elements, no
            // connectors and no recursion into child components.
            if (!_f3721_)
            {
                // `_f64e_` is written only when false. Note that it uses the `_f3646_` name, the
                // same name used as an element name for `_ea6_`.
                if (!component._f64e_)
                    _f3744_(_f3646_, component._f64e_);

                // For `_e133_` the `_f1100_` value is stored only when it differs from `Normal`.
                if (component._f26c6_ == FTObject.ObjectType._e133_)
                {
                    if (component.GraphProps._f1100_ != FTComponent.ComponentGraphics._f2749_.Normal)
                        _f374c_(_f3551_, component.GraphProps._f1100_);
                }

                if (component._f26c6_ == FTObject.ObjectType._ea6_ && component.GraphProps.text_box != null &&
                    component.GraphProps.text_box.PartsListSettings != null)
                    _f388f_(component.GraphProps.text_box.PartsListSettings, _f3642_);

                // A table writes at most one of these detail blocks through its `text_type`. Each
                // block also needs its matching data object to be non-null. The two
                // `ConnectionList` cases share one writer and differ only in the element name
                // passed in.
                if (component._f26c6_ == FTObject.ObjectType.Table)
                {
                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.TerminalAssignmentDiagram &&
                        component.GraphProps.text_box.TerminalAssignmentDiagram != null)
                        _f3892_(component.GraphProps.text_box.TerminalAssignmentDiagram, _f3643_);

                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.CableMap &&
                        component.GraphProps.text_box.CableMap != null)
                        _f3893_(component.GraphProps.text_box.CableMap, _f3658_);

                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.CableList &&
                        component.GraphProps.text_box.CableList != null)
                        _f3894_(component.GraphProps.text_box.CableList, _f3659_);

                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType._e15c_ &&
                        component.GraphProps.text_box.ConnectionList != null)
                        _f3895_(component.GraphProps.text_box.ConnectionList, _f365a_);

                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType._e15b_ &&
                        component.GraphProps.text_box.ConnectionList != null)
                        _f3895_(component.GraphProps.text_box.ConnectionList, _f365b_);

                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType.SwitchingElementsTable &&
                        component.GraphProps.text_box.SwitchingElementsTable != null)
                        _f3896_(component.GraphProps.text_box.SwitchingElementsTable, _f3644_);

                    // The flex-list and static-table blocks need their text-box flag, non-null
                    // data and an entry in the caller's map. The map value is passed as the second
                    // argument. A component missing from the map is skipped without error.
                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box._f2791_ &&
                        component.GraphProps.text_box._f2789_ != null &&
                        flext_list_map.ContainsKey(component))
                        _f3897_(component.GraphProps.text_box._f2789_, flext_list_map[component], _f3702_);

                    if (component.GraphProps.text_box != null &&
                        component.GraphProps.text_box._f2792_ &&
                        component.GraphProps.text_box._f2788_ != null &&
                        static_table_map.ContainsKey(component))
                        _f3898_(component.GraphProps.text_box._f2788_, static_table_map[component], _f3709_);
                }

                // The `_f3668_` element is written only when at least one of three flags is off
                // its default: `_f91e_` true, `_f29f5_` false or `_f920_` false. Inside it, only
                // the flags that differ are written.
                if ((component._f2633_ != null) &&
                    (component._f2633_._f91e_ || !component._f2633_._f29f5_ || !component._f2633_._f920_))
                {
                    _f376e_(_f3668_);
                    if (component._f2633_._f91e_)
                        _f3744_(_f35ef_, component._f2633_._f91e_);
                    if (!component._f2633_._f29f5_)
                        _f3744_(_f3687_, component._f2633_._f29f5_);
                    if (!component._f2633_._f920_)
                        _f3744_(_f3686_, component._f2633_._f920_);
                    output.WriteEndElement();
                }

                // Each value of `Parameter` is written by `_f3889_` in the dictionary's
                // enumeration order.
                if (component._f2633_.Parameter != null)
                {
                    foreach (_c166_._c167_._c194_ param in component._f2633_.Parameter.Values)
                        _f3889_(param);
                }

                // `_f2780_` is written in its own element only when `FTCompare._f2fd8_` finds it
                // differs from `_f2230_`, so an unchanged copy is not stored twice.
                if (component.GraphProps.text_box != null &&
                    component.GraphProps.text_box._f2780_ != null &&
                    !FTCompare._f2fd8_(component.GraphProps.text_box._f2230_, component.GraphProps.text_box._f2780_))
                {
                    _f376e_(_f356a_);
                    _f376d_(_f3569_, component.GraphProps.text_box._f2780_);
                    output.WriteEndElement();
                }

                if (component.GraphProps.text_box != null &&
                    component.GraphProps.text_box._f1113_ != null)
                {
                    // `_f1113_` goes in its own element under the `_f35d0_` attribute, the same
                    // attribute name used for the component ID.
                    _f376e_(_f3692_);
                    _f376b_(_f35d0_, component.GraphProps.text_box._f1113_);
                    output.WriteEndElement();
                }

                // The `_f35fb_` element is written when any designation or DKI data exists. It is
                // always written for the terminal, strip, cable, `_e13a_` and `_e139_` types, even
                // when empty, so those types always have the element.
                if (component.designation != null ||
                    component.DKI.sym_name != null ||
                    component.DKI.part_nr != null ||
                    component.DKI.description != null ||
                    component.DKI._f2aad_ > 0 ||
                    component._f26c6_ == FTObject.ObjectType._e13a_ ||
                    component._f26c6_ == FTObject.ObjectType.Terminal ||
                    component._f26c6_ == FTObject.ObjectType.TerminalStrip ||
                    component._f26c6_ == FTObject.ObjectType.Cable ||
                    component._f26c6_ == FTObject.ObjectType._e139_
                    )
                {
                    _f376e_(_f35fb_);

                    // These sub-elements each store their value under `_f35e1_`. They use direct
                    // writer calls, while other blocks use the `_f376b_` helper for the same kind
                    // of attribute.
                    if (!string.IsNullOrEmpty(component.DKI.sym_name))
                    {
                        output.WriteStartElement(_f35fe_);
                        output.WriteAttributeString(_f35e1_, component.DKI.sym_name);
                        output.WriteEndElement();
                    }
                    
                    if (!string.IsNullOrEmpty(component.DKI.part_nr))
                    {
                        output.WriteStartElement(_f35fd_);
                        output.WriteAttributeString(_f35e1_, component.DKI.part_nr);
                        output.WriteEndElement();
                    }

                    if (component.DKI._f1344_ != null)
                    {
                        output.WriteStartElement(_f35ac_);
                        output.WriteAttributeString(_f35e1_, component.DKI._f1344_);
                        output.WriteEndElement();
                    }

                    if (component.designation != null)
                    {
                        output.WriteStartElement(_f35ff_);
                        output.WriteAttributeString(_f35e1_, component.designation);

                        // `_f2645_` is stored as an "O"+ID reference on the designation element,
                        // matching the ID format written near the top.
                        if (component._f2645_ != null)
                                output.WriteAttributeString(_f35d4_, "O" + component._f2645_.ID.ToString());

                        // The detailed designation attributes are written only when `_f2a7a_` is
                        // set.
                        if (component._f2a86_._f2a7a_ != null)
                        {
                            if (component._f2a86_._f2a7f_)
                                _f3744_(_f3604_, true);
                            if (!component._f2a86_._f2431_)
                                _f3744_(_f3603_, false);

                            // When `_f2a7c_` is false, `_f3605_` is written even if its value is
                            // null or empty, as an empty string, so the attribute is always
                            // present in that case. The same pattern applies to `_f3606_` and
                            // `_f3608_`.
                            if (!component._f2a86_._f2a7c_)
                                if (!string.IsNullOrEmpty(component._f2a86_._f668_))
                                    output.WriteAttributeString(_f3605_, component._f2a86_._f668_);
                                else
                                    output.WriteAttributeString(_f3605_, "");

                            if (!component._f2a86_._f2a7e_)
                                if (!string.IsNullOrEmpty(component._f2a86_._f66a_))
                                    output.WriteAttributeString(_f3606_, component._f2a86_._f66a_);
                                else
                                    output.WriteAttributeString(_f3606_, "");

                            if (component._f2a86_._f2a7a_ != null)
                                output.WriteAttributeString(_f3607_, component._f2a86_._f2a7a_);

                            // A string holding a single NUL character is the value that marks
                            // `_f2a79_` and `_f2a7b_` as unset. Any other value, including null,
                            // is written.
                            if (component._f2a86_._f2a79_ != "\0")
                                output.WriteAttributeString(_f360a_, component._f2a86_._f2a79_);

                            if (component._f2a86_._f2a7b_ != "\0")
                                output.WriteAttributeString(_f360b_, component._f2a86_._f2a7b_);

                            if (!component._f2a86_._f2a7d_)
                                if (!string.IsNullOrEmpty(component._f2a86_._f669_))
                                    output.WriteAttributeString(_f3608_, component._f2a86_._f669_);
                                else
                                    output.WriteAttributeString(_f3608_, "");

                            // A designating system of `_e16b_` is the default and is omitted.
                            if (component._f2a86_.designating_system !=
                                 FTComponent.DesignatingSystem._e16b_)
                                _f376a_(_f3609_, component._f2a86_.designating_system);

                            if (component._f2a86_._f802_ > 0)
                                _f375e_(_f35ae_, component._f2a86_._f802_);
                            if (!string.IsNullOrEmpty(component._f2a86_._f2a77_))
                                _f376b_(_f35ad_, component._f2a86_._f2a77_);
                        }


                        output.WriteEndElement();
                    }

                    if (!string.IsNullOrEmpty(component.DKI.description))
                    {
                        output.WriteStartElement(_f3613_);
                        output.WriteAttributeString(_f35e1_, component.DKI.description);
                        output.WriteEndElement();
                    }

                    // The DKI is enumerable, and each of its attributes is written through
                    // `_f388b_` inside `_f35fb_`, after the fixed sub-elements.
                    foreach (FTComponent.ComponentAttribute a in component.DKI)
                        _f388b_(a, save_selection_flag);

                    output.WriteEndElement();
                }

                // Each `_f2ade_` sub-element stores its value under `_f35e1_`. The two flags are
                // written only when true.
                if (component._f2ade_ != null)
                {
                    _f376e_(_f360c_);

                    if (component._f2ade_._fe8a_ != null)
                    {
                        output.WriteStartElement(_f3577_);
                        _f376b_(_f35e1_, component._f2ade_._fe8a_);
                        output.WriteEndElement();
                    }
                    if (component._f2ade_._f2a26_)
                    {
                        output.WriteStartElement(_f360d_);
                        _f3744_(_f35e1_, component._f2ade_._f2a26_);
                        output.WriteEndElement();
                    }
                    if (component._f2ade_._f2a25_)
                    {
                        output.WriteStartElement(_f360e_);
                        _f3744_(_f35e1_, component._f2ade_._f2a25_);
                        output.WriteEndElement();
                    }

                    output.WriteEndElement();
                }


                // The whole measuring block is skipped unless param is set and _f2901_ has an
                // entry in _c143_.MeasuringStringMapping. That entry's string is what gets written as the
                // type below.
                if (component._e13c_ != null &&
                    component._e13c_.param != null && FTComponent._c143_.MeasuringStringMapping.ContainsKey(component._e13c_._f2901_))
                {

                    // `_f354d_`, `_f36f8_` and `_f36f9_` are always written in the measuring
                    // element. `_f2ada_` is written only when `_f2adb_` is false and `_f2ada_` is
                    // true.
                    _f376e_(_f36f7_);

                    _f3744_(_f354d_, component._e13c_._f2ad6_);
                    _f3744_(_f36f8_, component._e13c_.ShowUnit);
                    _f3744_(_f36f9_, component._e13c_._f2ad7_);

                    if (!component._e13c_._f2adb_)
                    {
                        _f3744_(_f3713_, component._e13c_._f2adb_);
                        if (component._e13c_._f2ada_)
                            _f3744_(_f3714_, component._e13c_._f2ada_);
                    }

                    output.WriteStartElement(_f3577_);
                    _f376b_(_f35e1_, FTComponent._c143_.MeasuringStringMapping[component._e13c_._f2901_]);
                    output.WriteEndElement();

                    // `_f2902_` is converted with `GetUnitValue` using the unit derived from
                    // `_f2add_`. `_f2add_` itself is stored beside it under `_f3686_`, so the
                    // converted number can be read back together with its unit.
                    output.WriteStartElement(_f36fa_);
                    _c166_._c167_._c171_._c173_ converter = new _c166_._c167_._c171_._c173_("s");
                    _f3743_(_f35e1_, converter.GetUnitValue(component._e13c_._f2902_, FTConvert._f3007_(component._e13c_._f2add_)));
                    _f375b_(_f3686_, component._e13c_._f2add_);
                    output.WriteEndElement();

                    // For each positive ID at index i of `_f2ad2_`, the ID is first checked
                    // against `connector_map`. Then every connector of every component in
                    // `dki_map` is searched for that ID. A match is written as attribute
                    // "con(i+1)" with the value "O"+owner ID+"."+`_f2b21_`, so ID 57 at index 0,
                    // found on component 12 with `_f2b21_` "3", gives con1="O12.3". When no
                    // connector matches, that index is skipped. Any exception ends the loop early,
                    // but the element is still closed.
                    if (component._e13c_._f2ad4_ > 0)
                    {
                        output.WriteStartElement(_f35d5_);
                        try
                        {
                            for (int i = 0; i < component._e13c_._f2ad2_.Length; i++)
                            {
                                long id = component._e13c_._f2ad2_[i];
                                if (id > 0)
                                {
                                    foreach (long key in connector_map.Keys)
                                    {
                                        if (id == key)
                                        {
                                            FTConnector con = null;
                                            foreach (FTComponent comp in dki_map.Keys)
                                            {
                                                foreach (FTConnector c in comp)
                                                    if (c.ID == id)
                                                    {
                                                        con = c;
                                                        break;
                                                    }
                                                if (con != null)
                                                    break;
                                            }
                                            if (con == null)
                                                break;
                                            _f376b_("con" + (i + 1).ToString(), "O" + con.component.ID + "." + con._f2b21_);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        output.WriteEndElement();
                    }

                    // The measuring parameter is written last, inside the measuring element.
                    _f3889_(component._e13c_.param);

                    output.WriteEndElement();
                }

                // 端子件数据 >>
                if (component._f26c6_ == FTObject.ObjectType.Terminal &&
                    component.Terminal != null)
                {
                    // Terminal data is written only for the `Terminal` type with non-null
                    // `Terminal` data. Each field is written only when it differs from its
                    // default: `_f1d88_` true, `_f658_` false, a non-empty designation, positive
                    // counts or level other than 1.
                    _f376e_(_f3650_);

                    if (component.Terminal._f1d88_)
                    {
                        output.WriteStartElement(_f36ce_);
                        _f3744_(_f35e1_, component.Terminal._f1d88_);
                        output.WriteEndElement();
                    }

                    if (!component.Terminal._f658_)
                    {
                        output.WriteStartElement(_f36d0_);
                        _f3744_(_f35e1_, component.Terminal._f658_);
                        output.WriteEndElement();
                    }

                    if (!string.IsNullOrEmpty(component.Terminal.designation))
                    {
                        output.WriteStartElement(_f3613_);
                        output.WriteAttributeString(_f35e1_, component.Terminal.designation);
                        output.WriteEndElement();
                    }

                    // The positive `_f2649_` count gates writing `_f264c_`, and `_f264f_` gates
                    // `_f2652_` in the same way.
                    if (component.Terminal._f2649_ > 0)
                    {
                        output.WriteStartElement(_f36ca_);
                        output.WriteAttributeString(_f35d5_, component.Terminal._f264c_);
                        output.WriteEndElement();
                    }

                    if (component.Terminal._f264f_ > 0)
                    {
                        output.WriteStartElement(_f36cb_);
                        output.WriteAttributeString(_f35d5_, component.Terminal._f2652_);
                        output.WriteEndElement();
                    }

                    if (!string.IsNullOrEmpty(component.Terminal._f2a99_))
                    {
                        output.WriteStartElement(_f3651_);
                        output.WriteAttributeString(_f35e1_, component.Terminal._f2a99_);
                        output.WriteEndElement();
                    }

                    if (component.Terminal.level != 1)
                    {
                        output.WriteStartElement(_f3582_);
                        _f3747_(_f35e1_, component.Terminal.level);
                        output.WriteEndElement();
                    }

                    output.WriteEndElement();
                }
                // 端子件数据 <<

                if (component._f26c6_ == FTObject.ObjectType.TerminalStrip &&
                    component.TerminalStrip != null)
                {
                    _f376e_(_f3652_);

                    if (component.TerminalStrip.terminals != null)
                    {
                        // Each strip terminal becomes a `_f364d_` element. An `_f7c_` of 0 or less
                        // means no linked object, and then no "O"+ID reference is written.
                        foreach (FTComponent._c13b_._c13c_ t in component.TerminalStrip.terminals)
                        {
                            output.WriteStartElement(_f364d_);
                            if (!string.IsNullOrEmpty(t._f95_))
                                _f376b_(_f35e1_, t._f95_);
                            if (t._f7c_ > 0)
                                _f376b_(_f364e_, "O" + t._f7c_.ToString());
                            if (!string.IsNullOrEmpty(t._f2a9e_))
                                _f376b_(_f3613_, t._f2a9e_);
                            output.WriteEndElement();
                        }
                    }
                    output.WriteEndElement();
                }

                if (component._f26c6_ == FTObject.ObjectType._e139_ &&
                    component._e139_ != null)
                {
                    _f376e_(_f3654_);

                    // `_f18ff_` is written only when above 1, so 0 and 1 both read back as absent.
                    if (component._e139_._f18ff_ > 1)
                        _f3747_(_f365d_, component._e139_._f18ff_);

                    if (component._e139_.cables != null)
                    {
                        // Each cable entry references its object as "O"+`_f7c_`, only when `_f7c_`
                        // is positive.
                        foreach (FTComponent._c140_._c141_ cbl in component._e139_.cables)
                        {
                            output.WriteStartElement(_f35ab_);
                            if (!string.IsNullOrEmpty(cbl._f95_))
                                _f376b_(_f35e1_, cbl._f95_);
                            if (cbl._f7c_ > 0)
                                _f376b_(_f3655_, "O" + cbl._f7c_.ToString());
                            output.WriteEndElement();
                        }
                    }

                    output.WriteEndElement();
                }

                if (component._f26c6_ == FTObject.ObjectType.Cable &&
                    component.Cable != null)
                {
                    _f376e_(_f3656_);

                    // `_f2aa7_` is written only when false. Each wire becomes a `_f365c_` element
                    // whose "O"+ID reference is written only for a positive `_f104a_`.
                    if (!component.Cable._f2aa7_)
                        _f3744_(_f36d3_, component.Cable._f2aa7_);

                    if (!string.IsNullOrEmpty(component.Cable._f2aa8_))
                    {
                        output.WriteStartElement(_f3653_);
                        output.WriteAttributeString(_f35e1_, component.Cable._f2aa8_);
                        output.WriteEndElement();
                    }

                    if (component.Cable.wires != null)
                    {
                        foreach (FTComponent._c13e_._c13f_ wl in component.Cable.wires)
                        {
                            output.WriteStartElement(_f365c_);
                            if (wl._f104a_ > 0)
                                _f376b_(_f365e_, "O" + wl._f104a_.ToString());
                            output.WriteEndElement();
                        }
                    }
                    output.WriteEndElement();
                }

                if (component._f26c6_ == FTObject.ObjectType._e13b_ &&
                    component.GraphProps._e13b_ != null)
                {
                    _f376e_(_f3657_);

                    // Colour, start, end, `_f20c8_` and `_f20cd_` are always written for `_e13b_`.
                    // The remaining flags are written only when off their defaults: `_f20d1_` and
                    // `_f20d2_` when false, the others when true.
                    _f3749_(_f3549_, component.GraphProps._e13b_.color);

                    if (!FTCompare._f2fe4_(component.GraphProps._e13b_._f20c7_))
                        _f3749_(_f3557_, component.GraphProps._e13b_._f20c7_);

                    _f3743_(_f3560_, component.GraphProps._e13b_.start);
                    _f3743_(_f3561_, component.GraphProps._e13b_.end);
                    _f3743_(_f354b_, component.GraphProps._e13b_._f20c8_);
                    _f3743_(_f354a_, component.GraphProps._e13b_._f20cd_);

                    if (component.GraphProps._e13b_._f20cf_)
                        _f3744_(_f36fe_, component.GraphProps._e13b_._f20cf_);

                    if (component.GraphProps._e13b_._f20ca_)
                        _f3744_(_f368c_, component.GraphProps._e13b_._f20ca_);

                    if (component.GraphProps._e13b_._f175_)
                        _f3744_(_f354c_, component.GraphProps._e13b_._f175_);
                    if (component.GraphProps._e13b_._f20d0_)
                        _f3744_(_f354d_, component.GraphProps._e13b_._f20d0_);
                    if (!component.GraphProps._e13b_._f20d1_)
                        _f3744_(_f354e_, component.GraphProps._e13b_._f20d1_);
                    if (!component.GraphProps._e13b_._f20d2_)
                        _f3744_(_f354f_, component.GraphProps._e13b_._f20d2_);
                    if (!string.IsNullOrEmpty(component.GraphProps._e13b_._f20cb_))
                        _f376b_(_f3615_, component.GraphProps._e13b_._f20cb_);

                    if (component.GraphProps._e13b_.components != null &&
                        component.GraphProps._e13b_.components.Count > 0)
                    {
                        // Each entry of `components` becomes a `_f3571_` element with `_fca9_` and
                        // an "O"+`_f5a_` reference. Its `_f20c6_` entries are written only when
                        // non-null with a non-empty `_fe8d_`.
                        foreach (FTCircuit._cfa_._cfb_ com in
                                component.GraphProps._e13b_.components)
                        {
                            _f376e_(_f3571_);

                            _f376b_(_f35e1_, com._fca9_);
                            _f376b_(_f35d3_, "O" + com._f5a_.ToString());

                            if (com._f20c6_ != null)
                            {
                                foreach (FTCircuit._cfa_._cfb_._cfc_ con in com._f20c6_)
                                    if (con != null && !string.IsNullOrEmpty(con._fe8d_))
                                    {
                                        _f376e_(_f35dc_);

                                        _f376b_(_f35d0_, con._fe8d_);

                                        // Defaults for these entries are omitted: black colour,
                                        // active, the thickness `_f2fe1_` accepts, and
                                        // `STY_STDLINE` style.
                                        if (!FTCompare._f2fe3_(con.color, Color.Black))
                                            _f3749_(_f3549_, con.color);

                                        if (!con.active)
                                            _f3744_(_f3630_, con.active);

                                        if (!FTCompare._f2fe1_(con.thickness))
                                            _f3743_(_f3548_, con.thickness);

                                        if (con.style != LineStyle.STY_STDLINE)
                                            _f374a_(_f3551_, con.style);

                                        output.WriteEndElement();
                                    }
                            }

                            output.WriteEndElement();
                        }
                    }

                    output.WriteEndElement();
                }

                if (component._f2ae9_ != null)
                {
                    _f376e_(_f35fc_);

                    // The `_f2ae9_` attributes go through the same `_f388b_` writer as the DKI
                    // attributes, but inside a `_f35fc_` element.
                    foreach (FTComponent.ComponentAttribute a in component._f2ae9_)
                        _f388b_(a, save_selection_flag);

                    output.WriteEndElement();
                }

                if (component._f392e_ != null && component._f392e_.Count > 0)
                {
                    _f376e_(_f366a_);
                    foreach (FTComponent._c135_ info in component._f392e_)
                        _f388a_(info);
                    output.WriteEndElement();
                }

                if (component.GraphProps._f272d_ != null &&
                    component.GraphProps._f272d_.Count > 0)
                {
                    _f376e_(_f367c_);

                    // The `_f272d_` strings are joined into one CDATA block, one per line.
                    // `AppendLine` also ends the last string with a line break.
                    StringBuilder sb = new StringBuilder();
                    foreach (string s in component.GraphProps._f272d_)
                        sb.AppendLine(s);

                    output.WriteCData(sb.ToString());

                    output.WriteEndElement();
                }

                // A fresh copy of `_f2af0_` is handed to `_f3885_`, so it works on its own
                // dictionary rather than the component's. Only connectors whose ID appears in
                // `connector_map` are written, and the mapped value is passed along with each.
                Dictionary<string, FTConnector> connectors = new Dictionary<string, FTConnector>(component._f2af0_);
                foreach (FTConnector con in component)
                {
                    if (connector_map.ContainsKey(con.ID))
                        _f3885_(con, connector_map[con.ID], connectors, save_selection_flag);
                }

                // Children are written recursively before this component's element is closed, so
                // each child appears nested inside its parent. The maps and flag go down
                // unchanged.
                if (component._f2a35_ != null && component._f2a35_.Count > 0)
                {
                    foreach (FTComponent child in component._f2a35_)
                        _f3899_(child, dki_map, mod_map, flext_list_map, static_table_map, connector_map, save_selection_flag);
                }
            }

            // Closes the element opened by the type choice at the top. It runs on every path,
            // including when `_f3721_` is set.
            output.WriteEndElement();
        }
    }
}
