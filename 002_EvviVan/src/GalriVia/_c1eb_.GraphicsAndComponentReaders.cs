/*
 * Reads component and circuit data from the XML stream held in the shared reader field input, one
 * element subtree per method. Each reader is entered with input on a container element. It loops
 * on Read and dispatches on the child element name. Unrecognized children go to _f3873_, and the
 * loop ends at the first EndElement. Attribute values are fetched by name with a fallback default
 * through helpers such as _f3775_, _f376f_ and _f3791_. Results go into the FTComponent,
 * FTConnector and FTCircuit objects passed in, or into the lists _f37c7_, _f37c8_ and the caller's
 * reference lists, and several readers act only when _f32ac_, _f371e_ or _f371f_ is set.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

using System.ComponentModel;


namespace GalriVia
{
    public partial class _c1eb_
    {
        #region Private methods
        #region ComponentGraphics
        
        /// <summary>
        /// Builds one graphics layer from the current layer element and then calls _f379c_ with it.
        /// The layer is created through graphics._f275e_ before any other attribute is read. An
        /// empty element creates nothing. The method returns true on every path, so callers cannot
        /// tell from the result whether a layer was added.
        /// </summary>
        bool _f37a4_(FTComponent.ComponentGraphics graphics, List<_s4e_> layerReferences, Dictionary<string, string> nameMapping, Dictionary<string, string> old_designation_mapping)
        {
            // An empty element has no closing tag and no children, so doing nothing here leaves
            // the reader already past the layer.
            if (!input.IsEmptyElement)
            {
                // The name attribute, defaulting to _f3586_, is passed to _f275e_, and the layer
                // it returns is the one filled in below.
                FTComponent.ComponentGraphics._c12c_ layer = graphics._f275e_(_f3775_(_f35d0_, _f3586_));
                // Without attributes the layer keeps whatever _f275e_ gave it, but _f379c_ is
                // still called at the end.
                if (input.HasAttributes)
                {
                    layer.description = _f3775_(_f3613_, "");
                    // The reference point defaults to 0,0, while _f0_ and _f1_ are read through
                    // _f3770_ with a default of 1.0.
                    layer.reference_x = _f376f_(_f3587_, 0.0);
                    layer.reference_y = _f376f_(_f3588_, 0.0);
                    layer._f0_ = _f3770_(_f3589_, 1.0);
                    layer._f1_ = _f3770_(_f358a_, 1.0);
                    layer.visible = _f3791_(_f3630_, true);
                    
                    // A clipping rectangle is set only when both width and height are positive.
                    // For example, clipping-w 10 with clipping-h 0 leaves _f36b_ untouched, and
                    // clipping-x and clipping-y are then not read at all.
                    double clip_w = _f376f_("clipping-w", 0.0);
                    double clip_h = _f376f_("clipping-h", 0.0);
                    if ((clip_w > 0) && (clip_h > 0))
                    {
                        double clip_x = _f376f_("clipping-x", 0.0);
                        double clip_y = _f376f_("clipping-y", 0.0);
                        layer._f36b_ = new RectangleD(clip_x, clip_y, clip_w, clip_h);
                    }
                    layer._f288d_ = _f3791_(_f3664_, false);
                    // Hatching is built only when the _f36de_ attribute is true. Each field passes
                    // the fresh object's own value as its default, so a missing attribute keeps
                    // whatever the _c12e_ constructor set.
                    if (_f3791_(_f36de_, false))
                    {
                        FTComponent.ComponentGraphics._c12c_._c12e_ hatching = new FTComponent.ComponentGraphics._c12c_._c12e_();
                        hatching.angle = _f376f_(_f36df_, hatching.angle);
                        hatching.col = _f3792_(_f36e0_, hatching.col);
                        hatching.spacing = _f376f_(_f36e1_, hatching.spacing);
                        hatching.style = _f377a_(_f36e2_, hatching.style);
                        hatching.thickness = _f376f_(_f36e3_, hatching.thickness);
                        layer.Hatching = hatching;
                    }
                    
                    // animation read
                    string pic_var_sx = _f3775_("pic-var-sx", null);
                    // Each of the five animation channels follows the same rule. A channel needs a
                    // non-empty variable name and a multiplier for which FTCompare._f2fe1_ returns
                    // false, and the multiplier defaults to 0.0. The Animations container is
                    // created by the first accepted channel and reused by the rest, so it stays
                    // null when no channel qualifies.
                    if (string.IsNullOrEmpty(pic_var_sx) == false)
                    {
                        double multiplier_sx = _f376f_("multiplier-sx", 0.0);
                        // With pic-var-sx present but multiplier-sx missing, the 0.0 default goes
                        // to FTCompare._f2fe1_, and its result alone decides whether the channel
                        // is kept.
                        if (FTCompare._f2fe1_(multiplier_sx) == false)
                        {
                            if (layer.Animations == null) layer.Animations = new FTComponent.ComponentGraphics._c12c_._c12d_();
                            layer.Animations.ScaleX._f27b3_ = pic_var_sx;
                            layer.Animations.ScaleX.Multiplier = multiplier_sx;
                        }
                    }
                    // animation read
                    string pic_var_sy = _f3775_("pic-var-sy", null);
                    if (string.IsNullOrEmpty(pic_var_sy) == false)
                    {
                        double multiplier_sy = _f376f_("multiplier-sy", 0.0);
                        if (FTCompare._f2fe1_(multiplier_sy) == false)
                        {
                            if (layer.Animations == null) layer.Animations = new FTComponent.ComponentGraphics._c12c_._c12d_();
                            layer.Animations.ScaleY._f27b3_ = pic_var_sy;
                            layer.Animations.ScaleY.Multiplier = multiplier_sy;
                        }
                    }
                    // animation read
                    string pic_var_rot = _f3775_("pic-var-rot", null);
                    if (string.IsNullOrEmpty(pic_var_rot) == false)
                    {
                        double multiplier_rot = _f376f_("multiplier-rot", 0.0);
                        if (FTCompare._f2fe1_(multiplier_rot) == false)
                        {
                            if (layer.Animations == null) layer.Animations = new FTComponent.ComponentGraphics._c12c_._c12d_();
                            layer.Animations.Rotation._f27b3_ = pic_var_rot;
                            layer.Animations.Rotation.Multiplier = multiplier_rot;
                        }
                    }
                    // animation read
                    string pic_var_ox = _f3775_("pic-var-ox", null);
                    // The ox and oy channels land in _f27b4_ and _f27b5_ instead of named
                    // properties, but they are read exactly like the scale and rotation channels.
                    if (string.IsNullOrEmpty(pic_var_ox) == false)
                    {
                        double multiplier_ox = _f376f_("multiplier-ox", 0.0);
                        if (FTCompare._f2fe1_(multiplier_ox) == false)
                        {
                            if (layer.Animations == null) layer.Animations = new FTComponent.ComponentGraphics._c12c_._c12d_();
                            layer.Animations._f27b4_._f27b3_ = pic_var_ox;
                            layer.Animations._f27b4_.Multiplier = multiplier_ox;
                        }
                    }
                    // animation read
                    string pic_var_oy = _f3775_("pic-var-oy", null);
                    if (string.IsNullOrEmpty(pic_var_oy) == false)
                    {
                        double multiplier_oy = _f376f_("multiplier-oy", 0.0);
                        if (FTCompare._f2fe1_(multiplier_oy) == false)
                        {
                            if (layer.Animations == null) layer.Animations = new FTComponent.ComponentGraphics._c12c_._c12d_();
                            layer.Animations._f27b5_._f27b3_ = pic_var_oy;
                            layer.Animations._f27b5_.Multiplier = multiplier_oy;
                        }
                    }
                }
                // _f379c_ receives the layer together with the reference list and both name maps,
                // and it is called whether or not the element had attributes.
                _f379c_(graphics, layer, layerReferences, nameMapping, old_designation_mapping);
            }
            
            return true;
        }
        
        
        /*******************************************************************************/
        /**/ bool _f37b3_(List<FTComponent.ComponentGraphics._c129_> variants)
            /**/ {
            // Reads one variant element into a _c129_ along with its option children. The variant
            // is appended to variants only if at least one option carried attributes, so a variant
            // without usable options is dropped. Its id, descr and _f2726_ values are read from
            // the variant element before the loop moves the reader into its children.
            if (!input.IsEmptyElement)
            {
                FTComponent.ComponentGraphics._c129_ variant = new FTComponent.ComponentGraphics._c129_();
                List<FTComponent.ComponentGraphics._c129_._c12a_> options = new List<FTComponent.ComponentGraphics._c129_._c12a_>();
                
                variant.id = _f3775_(_f35d0_, "");
                variant.descr = _f3775_(_f35ef_, "");
                variant._f2726_ = _f3775_(_f35e1_, "");
                
                // The loop consumes the variant's children and stops at the first EndElement.
                // Every non-empty child, option or not, is skipped with _f3873_, so that
                // EndElement is the variant's own closing tag.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (input.Name == "option")
                        {
                            // An option without attributes is not added, but its content is still
                            // skipped below so the reader stays aligned.
                            if (input.HasAttributes)
                            {
                                FTComponent.ComponentGraphics._c129_._c12a_ option = new FTComponent.ComponentGraphics._c129_._c12a_();
                                
                                option.id = _f3775_(_f35d0_, "");
                                option.descr = _f3775_(_f35ef_, "");
                                // show-layers and hide-layers are kept as raw strings, and
                                // hide-others defaults to false.
                                option._f2723_ = _f3775_("show-layers", "");
                                option._f2724_ = _f3775_("hide-layers", "");
                                option._f2725_ = _f3791_("hide-others", false);
                                
                                options.Add(option);
                            }
                            if (!input.IsEmptyElement)
                            {
                                _f3873_();
                            }
                        }
                        else
                        {
                            _f3873_();
                        }
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                    {
                        break;
                    }
                }
                
                // The options become an array only here, after the whole variant has been read.
                if (options.Count > 0)
                {
                    variant.options = options.ToArray();
                    variants.Add(variant);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads a component graphics element into a new ComponentGraphics: its extent, its layer
        /// elements and its variant elements. When the element has no attributes the method returns
        /// null without advancing the reader, leaving the element's children unread. Layers are
        /// added to graphics as a side effect of _f37a4_. Variants are gathered in a local list and
        /// attached only when at least one was kept.
        /// </summary>
        FTComponent.ComponentGraphics _f37b4_(List<_s4e_> layerReferences, Dictionary<string, string> nameMapping, Dictionary<string, string> old_designation_mapping)
        {
            if (input.HasAttributes)
            {
                FTComponent.ComponentGraphics graphics = new FTComponent.ComponentGraphics();
                List<FTComponent.ComponentGraphics._c129_> variants = new List<FTComponent.ComponentGraphics._c129_>();
                // Width and height default to 0.0 when their attributes are missing.
                graphics.extent.Width = _f376f_(_f3555_, 0.0);
                graphics.extent.Height = _f376f_(_f3556_, 0.0);
                // Unknown children, empty or not, go to _f3873_, and the first EndElement ends the
                // graphics element.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (input.Name == _f358d_)
                        {
                            // Empty layer elements are ignored here. A non-empty one is passed to
                            // _f37a4_, which creates the layer on graphics before reading it.
                            if (!input.IsEmptyElement)
                            {
                                _f37a4_(graphics, layerReferences, nameMapping, old_designation_mapping);
                            }
                        }
                        else if (input.Name == "variant")
                        {
                            // _f37b3_ reads the variant up to its closing tag, which keeps this
                            // loop's own EndElement check aimed at the graphics element.
                            if (!input.IsEmptyElement)
                            {
                                _f37b3_(variants);
                            }
                        }
                        else
                        {
                            _f3873_();
                        }
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                    {
                        break;
                    }
                }
                
                // When no variant had options, _f2727_ keeps whatever the ComponentGraphics
                // constructor set.
                if (variants.Count > 0)
                    graphics._f2727_ = variants.ToArray();
                
                return graphics;
            }
            else
            {
                return null;
            }
        }
        #endregion
        #region CircuitGraphics
        /// <summary>
        /// Collects page reference entries into an array, one _c13c_ per _f364d_ child, each with
        /// an id, an optional numeric target and a description. Other children are skipped and the
        /// first EndElement ends the list. An element without matching children therefore yields an
        /// empty array, not null.
        /// </summary>
        FTComponent._c13b_._c13c_[] _f37b7_()
        {
            List<FTComponent._c13b_._c13c_> components = new List<FTComponent._c13b_._c13c_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == _f364d_)
                {
                        // Every value of a page reference comes from attributes. The id defaults
                        // to empty, and the description ends up in _f2a9e_.
                        string id = _f3775_(_f35e1_, "");
                        string s_newpage = _f3775_(_f364e_, "");
                        string descr = _f3775_(_f3613_, "");
                        FTComponent._c13b_._c13c_ newpage_ref = new FTComponent._c13b_._c13c_();
                        newpage_ref._f95_ = id;
                        // The first character of the target string is dropped before parsing, so a
                        // value such as x42 gives 42. A one-character value leaves an empty
                        // string, which long.Parse rejects, and any parse failure stores 0. A
                        // missing attribute leaves _f7c_ at its default.
                        if ((s_newpage != null) && (s_newpage.Length > 0))
                        {
                            try
                            {
                                newpage_ref._f7c_ = long.Parse(s_newpage.Substring(1));
                            }
                            catch
                            {
                                newpage_ref._f7c_ = 0L;
                            }
                        }
                        newpage_ref._f2a9e_ = descr;
                        components.Add(newpage_ref);
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
            
            return components.ToArray();
        }
        
        /// <summary>
        /// Reads cable reference entries the same way as _f37b7_: one _c141_ per _f35ab_ child,
        /// with its id and a number parsed from the attribute text after its first character. It
        /// returns the List itself instead of an array.
        /// </summary>
        List<FTComponent._c140_._c141_> XMLReadCables()
        {
            List<FTComponent._c140_._c141_> components = new List<FTComponent._c140_._c141_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == _f35ab_)
                    {
                        string id = _f3775_(_f35e1_, "");
                        string refi = _f3775_(_f3655_, "");
                        FTComponent._c140_._c141_ comp_r = new FTComponent._c140_._c141_();
                        comp_r._f95_ = id;
                        // Example: a reference value of k7 stores 7, while k or kx stores 0
                        // because parsing fails and the catch resets the value.
                        if ((refi != null) && (refi.Length > 0))
                        {
                            try
                            {
                                comp_r._f7c_ = long.Parse(refi.Substring(1));
                            }
                            catch
                            {
                                comp_r._f7c_ = 0L;
                            }
                        }
                        components.Add(comp_r);
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
            
            return components;
        }
        
        /// <summary>
        /// Reads the line entries of one sub-circuit and replaces SC._f20c6_ with them as an array.
        /// SC therefore ends with an empty array, not null, when no entry qualifies. Only _f35dc_
        /// children with attributes produce an entry. Color defaults to black, active to true,
        /// thickness to 0.0 and style to LineStyle.STY_STDLINE.
        /// </summary>
        void _f37ba_(FTCircuit._cfa_._cfb_ SC)
        {
            List<FTCircuit._cfa_._cfb_._cfc_> components = new List<FTCircuit._cfa_._cfb_._cfc_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == _f35dc_)
                {
                        // A matching child without attributes is neither added nor handed to
                        // _f3873_.
                        if (input.HasAttributes)
                        {
                            string id = _f3775_(_f35d0_, "");
                            FTCircuit._cfa_._cfb_._cfc_ vo_comp = new FTCircuit._cfa_._cfb_._cfc_();
                            components.Add(vo_comp); vo_comp._fe8d_ = id;
                            vo_comp.color = _f3792_(_f3549_, Color.Black);
                            vo_comp.active = _f3791_(_f3630_, true);
                            vo_comp.thickness = _f376f_(_f3548_, 0.0);
                            vo_comp.style = _f377a_(_f3551_, LineStyle.STY_STDLINE);
                        }
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
            SC._f20c6_ = components.ToArray();
        }
        
        #endregion
        #region Circuit

        /// <summary>
        /// Reads the sub-circuits of a circuit element and stores them in SD.components, replacing
        /// any previous list. Each _f3571_ child becomes a _cfb_ with an id and an optional
        /// neighbour number. A non-empty child is handed to _f37ba_, which reads that child's
        /// entries up to its first EndElement before this loop continues.
        /// </summary>
        void _f37bb_(FTCircuit._cfa_ SD)
        {
            List<FTCircuit._cfa_._cfb_> components = new List<FTCircuit._cfa_._cfb_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == _f3571_)
                    {
                        string id = _f3775_(_f35e1_, "");
                        string neigh_sc = _f3775_(_f35d3_, "");
                        FTCircuit._cfa_._cfb_ new_SC = new FTCircuit._cfa_._cfb_();
                        new_SC._fca9_ = id;
                        // As in the other readers, the first character of the neighbour value is
                        // dropped before long.Parse, and a failed parse stores 0.
                        if ((neigh_sc != null) && (neigh_sc.Length > 0))
                        {
                            try
                            {
                                new_SC._f5a_ = long.Parse(neigh_sc.Substring(1));
                            }
                            catch
                            {
                                new_SC._f5a_ = 0L;
                            }
                        }
                        if (!input.IsEmptyElement)
                        {
                            _f37ba_(new_SC);
                        }
                        // The sub-circuit is added after _f37ba_ has filled it, so the list
                        // follows document order.
                        components.Add(new_SC);
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
            SD.components = components;
        }
        #endregion
        // FTConnector
        FTConnector _f37bd_(string con_name, Dictionary<string, FTComponent> componentMap)
        {
            // Resolves a dotted name into a connector. The part before the first dot names the
            // component, looked up through _f3846_ in componentMap, and everything after that dot
            // names the connector. For example, V1.2.a looks up component V1 and connector 2.a. A
            // name without a dot, an unknown component, a missing connector or any exception gives
            // null.
            try
            {
                if (!string.IsNullOrEmpty(con_name))
                {
                    FTConnector conn = null;
                    if ((con_name != null) && (con_name.Length > 0))
                    {
                        string[] comp_cond = con_name.Split('.');
                        if (comp_cond.Length > 1)
                        {
                            FTComponent comp = _f3846_(componentMap, comp_cond[0]);
                            if (comp != null)
                            {
                                string conner_name = con_name.Substring(con_name.IndexOf('.') + 1);
                                // For a component whose _f26c6_ is _e133_, the name after the dot
                                // is ignored and the first connector of the first graphics layer
                                // is returned. If there is no such layer or connector, the
                                // resulting exception is absorbed by the catch and null is
                                // returned.
                                conn = (comp._f26c6_ == FTObject.ObjectType._e133_) ? comp.GraphProps.Layers[0]._f2884_[0] : comp._f2afc_(conner_name);
                                if (conn != null) return conn;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        #region Measuring point
        /// <summary>
        /// Fills a measuring point from its child elements: the measuring type and its parameter, a
        /// time value passed through a unit conversion, up to three connector names, and a variable
        /// value with its unit. The method returns at the first EndElement.
        /// </summary>
        void _f37be_(FTComponent._c143_ vp, Dictionary<string, FTComponent> componentMap)
        {
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (input.Name == _f3577_)
                    {
                        string s_type = _f3775_(_f35e1_, "");
                        // An unknown type string leaves _f2901_ unchanged. The parameter below is
                        // still rebuilt from whatever type _f2901_ then holds.
                        if (FTComponent._c143_.MeasuringTypeMapping.ContainsKey(s_type))
                            vp._f2901_ = FTComponent._c143_.MeasuringTypeMapping[s_type];
                        vp.param._f2d7e_ = FTComponent._c143_._f2acb_(vp._f2901_);

                        // The parameter unit is set only when MeasuringMoUnitMapping has an entry
                        // for the type; otherwise it keeps the unit that _f2acb_ produced.
                        if (FTComponent._c143_.MeasuringMoUnitMapping.ContainsKey(vp._f2901_))
                            vp.param._f4f5_ = _c166_._c167_._c171_.GetParameterUnit(FTComponent._c143_.MeasuringMoUnitMapping[vp._f2901_]);
                    }
                    else if (input.Name == _f36fa_)
                    {
                        // The unit text, defaulting to the current _f2add_, is set on a _c173_
                        // that was constructed with s, via FTConvert._f3007_. GetUnitValue then
                        // turns the value attribute into an s value for _f2902_, and when that
                        // attribute is missing the current _f2902_ is the input.
                        vp._f2add_ = _f3788_(_f3686_, vp._f2add_);
                        _c166_._c167_._c171_._c173_ timetool_unit = new _c166_._c167_._c171_._c173_("s");
                        timetool_unit.SetUnit(FTConvert._f3007_(vp._f2add_));
                        vp._f2902_ = timetool_unit.GetUnitValue(_f376f_(_f35e1_, vp._f2902_), "s");
                    }
                    else if (input.Name == _f35d5_)
                    {
                        string con1 = _f3775_("con1", "");
                        string con2 = _f3775_("con2", "");
                        string con3 = _f3775_("con3", "");
                        // Missing con1, con2 or con3 attributes become empty strings, so _f2ad3_
                        // holds exactly three entries after this element.
                        vp._f2ad3_ = new string[] { con1, con2, con3 };
                    }
                    else if (input.Name == "VAR")
                    {
                        string s_unit = _f3775_(_f3686_, "");
                        // The unit object is replaced only for a non-empty unit. SetValue,
                        // however, always receives the raw unit string, empty or not, along with a
                        // value that defaults to 0.0.
                        if (!string.IsNullOrEmpty(s_unit))
                            vp.param.unit = _c166_._c167_._c171_.GetParameterUnit(s_unit);
                        vp.param.SetValue(_f376f_(_f35e1_, 0.0), s_unit);
                     }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    return;
                }
            }
        }
        #endregion
        #region Wires
        /// <summary>
        /// Reads the wire list of a component. Each _f365c_ child adds a _c13f_ whose _f104a_ is
        /// parsed from an attribute after dropping its first character, and a _f3653_ child sets
        /// CD._f2aa8_. At the first EndElement, CD.wires is replaced by the new list, even when
        /// that list is empty.
        /// </summary>
        void _f37c2_(FTComponent._c13e_ CD)
        {
            List<FTComponent._c13e_._c13f_> wireList = new List<FTComponent._c13e_._c13f_>();
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (input.Name == _f365c_)
                    {
                        string s = _f3775_(_f365e_, "");
                        FTComponent._c13e_._c13f_ wire = new FTComponent._c13e_._c13f_();
                        // A wire is added even when its number attribute is missing or unparsable.
                        // _f104a_ then keeps its default or is set to 0.
                        if ((s != null) && (s.Length > 0))
                        {
                            try
                            {
                                wire._f104a_ = long.Parse(s.Substring(1));
                            }
                            catch
                            {
                                wire._f104a_ = 0L;
                            }
                        }
                        wireList.Add(wire);
                    }
                    else if (input.Name == _f3653_)
                        CD._f2aa8_ = _f3775_(_f35e1_, "");
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
            CD.wires = wireList;
        }
        #endregion

        #region Components
        /// <summary>
        /// Turns text-view children of an object element into pending label entries. Plain texts
        /// and actuating labels go into _f37c7_ as _c1ee_ items, and connection designations go
        /// into _f37c8_ as _c1ef_ items. When _f32ac_ is false nothing is read, and the reader
        /// stays where the caller left it. Any exception inside one text-view is swallowed, so that
        /// entry is dropped and the loop carries on.
        /// </summary>
        void _f37c9_(FTObject obj, double default_obj_height, double default_con_height)
        {
            if (_f32ac_)
            {
                while (input.Read())
                {
                    if (input.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (input.Name == "text-view")
                        {
                            try
                            {
                                // The type attribute picks one of three layouts; any other value
                                // reads nothing further from the element.
                                string s_type = _f3775_(_f3577_, "");
                                if (s_type == "text")
                                {
                                    string s_text = _f3775_(_f35df_, "");
                                    string s_direc = _f3775_(_f35e3_, "");
                                    double offset = _f376f_("offset", 0.0);
                                    bool bold = _f3791_(_f3624_, false);
                                    bool framed = _f3778_("frame-type", _f3554_);
                                    // A missing height attribute falls back to default_obj_height
                                    // here, and to default_con_height for connection designations.
                                    double height = _f376f_(_f3556_, default_obj_height);
                                    FTComponent.ComponentGraphics._f273a_ alignH = _f3796_(_f356d_, FTComponent.ComponentGraphics._f273a_.None);
                                    FTComponent.ComponentGraphics._f273b_ alignV = _f3797_(_f356e_, FTComponent.ComponentGraphics._f273b_.None);
                                    if (!string.IsNullOrEmpty(s_text))
                                    {
                                        // direction_offset maps a direction code to a pair of
                                        // factors. An unknown or missing direction keeps both
                                        // factors at 0, which zeroes every shift computed below.
                                        double offdist_x = 0;
                                        double offdist_y = 0;
                                        if (direction_offset.ContainsKey(s_direc)) {
                                            offdist_x = direction_offset[s_direc][0];
                                            offdist_y = direction_offset[s_direc][1];
                                        }
                                        
                                        // For E and W, an offset smaller than 1 in size pins the
                                        // vertical shift to 0; otherwise the offset is moved 0.1
                                        // further from zero before scaling. Example with a y
                                        // factor of 1: offset 2 gives 2.1, offset -2 gives -2.1,
                                        // and offset 0.5 gives 0. The horizontal shift is always
                                        // 0.1 times the x factor.
                                        if ((s_direc == "E") || (s_direc == "W"))
                                        {
                                            if (Math.Abs(offset) < 1)
                                            {
                                                _f37c7_.Add(new _c1eb_._c1ee_(obj, s_text, 0.1 * offdist_x, 0, 0, alignH, alignV, 0.0, 0.0, bold, framed, height));
                                            }
                                            else if (offset > 0)
                                            {
                                                _f37c7_.Add(new _c1eb_._c1ee_(obj, s_text, 0.1 * offdist_x, (offset + 0.1) * offdist_y, 0, alignH, alignV, 0.0, 0.0, bold, framed, height));
                                            }
                                            else
                                            {
                                                _f37c7_.Add(new _c1eb_._c1ee_(obj, s_text, 0.1 * offdist_x, (offset - 0.1) * offdist_y, 0, alignH, alignV, 0.0, 0.0, bold, framed, height));
                                            }
                                        }
                                        else {
                                            // Other directions always use (offset + 0.1) times the
                                            // y factor, even for negative offsets. They also pass
                                            // the raw factors as the two extra arguments that the
                                            // E and W cases leave at 0.0.
                                            _f37c7_.Add(new _c1eb_._c1ee_(obj, s_text, 0.1 * offdist_x, (offset + 0.1) * offdist_y, 0, alignH, alignV, offdist_x, offdist_y,  bold, framed, height));
                                        }

                                    }
                                }
                                else if (s_type == "actuating-label")
                                {
                                    string s_text = _f3775_(_f35df_, "");
                                    string s_direc = _f3775_(_f35e3_, "");
                                    double actuation = _f376f_("actuation", 0.0);
                                    int order = _f378c_("order", 0);
                                    bool bold = _f3791_(_f3624_, false);
                                    bool framed = _f3778_("frame-type", _f3554_);
                                    double height = _f376f_(_f3556_, default_obj_height);
                                    if (!string.IsNullOrEmpty(s_text))
                                    {
                                        // The horizontal position grows with actuation and order.
                                        // For example, actuation 20 and order 1 give 5 + 2 + 15 =
                                        // 22, with a fixed -15 vertical, 90 as the fifth argument
                                        // and no alignment. Labels with empty text are not added.
                                        _f37c7_.Add(new _c1eb_._c1ee_(obj, s_text, 5.0 + actuation / 10.0 + order * 15.0, -15.0, 90.0, FTComponent.ComponentGraphics._f273a_.None, FTComponent.ComponentGraphics._f273b_.None, 0.0, 0.0, bold, framed, height));
                                    }
                                }
                                else if (s_type == "connection-designation")
                                {
                                    // Connection designations apply only to FTComponent objects.
                                    // The connector is found by name, and a missing connector
                                    // drops the label without notice.
                                    if (obj is FTComponent)
                                    {
                                        string connName = _f3775_(_f35d5_, "");
                                        string connText = _f3775_(_f35e1_, "");
                                        double height = _f376f_(_f3556_, default_con_height);
                                        FTConnector conn = ((FTComponent)obj)._f2afc_(connName);
                                        if (conn != null)
                                        {
                                            _f37c8_.Add(new _c1eb_._c1ef_(conn, connText, height));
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
                            _f3873_();
                        }
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                    {
                        break;
                    }
                }
            }
        }
        #region Connector params
        /// <summary>
        /// Sets the subtype of named connectors from connector children, again only when _f32ac_ is
        /// true. Each type is accepted in two spellings, for example Blind plug or blind-plug. An
        /// unknown type, an unknown connector id or any exception leaves the connector as it was.
        /// </summary>
        void _f37ca_(FTComponent component, List<_s4f_> references)
        {
            if (_f32ac_)
            {
                while (input.Read())
                {
                    if (input.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        if (input.Name == "connector")
                        {
                            try
                            {
                                string s_id = _f3775_(_f35d5_, "");
                                FTConnector conn = component._f2afc_(s_id);
                                if (conn != null)
                                {
                                    string s_type = _f3775_(_f3577_, "");
                                    // The checks are separate ifs rather than else-ifs, but all
                                    // the strings are distinct, so at most one assignment happens
                                    // per element.
                                    if (s_type == "Blind plug" || s_type == "blind-plug") conn._f2b1d_ = FTConnector._f2b1c_._e18f_;
                                    if (s_type == "Silencer 1" || s_type == "silencer1") conn._f2b1d_ = FTConnector._f2b1c_._e191_;
                                    if (s_type == "Silencer 2" || s_type == "silencer2") conn._f2b1d_ = FTConnector._f2b1c_.Silencer;
                                    if (s_type == "Silencer 3" || s_type == "silencer3") conn._f2b1d_ = FTConnector._f2b1c_._e192_;
                                    if (s_type == "Silencer 4" || s_type == "silencer4") conn._f2b1d_ = FTConnector._f2b1c_._e193_;

                                    if (s_type == "Exhaust 1" || s_type == "exhaust1") conn._f2b1d_ = FTConnector._f2b1c_._e194_;
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            _f3873_();
                        }
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                    {
                        break;
                    }
                }
            }
        }
        #endregion
        
        #region Component DKI

        /// <summary>
        /// Reads the designation and identification block of a component: part number, symbol name,
        /// designation with its display options, description, terminal settings and attribute
        /// entries. Reference texts found on the designation and on attribute entries are queued in
        /// references as _s4f_ items, pairing the component with the attribute (null for the
        /// designation) and the text. Terminal-only children are ignored unless _f26c6_ is Terminal
        /// and the component has a Terminal object.
        /// </summary>
        void _f37cb_(FTComponent component, List<_s4f_> references,  Dictionary<string, string> old_designation_mapping)
        {
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (input.Name == _f35fd_)
                    {
                        component.DKI.part_nr = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f35fe_)
                    {
                        component.DKI.sym_name = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f35ff_)
                    {
                        // When an old designation is given and differs from the new one,
                        // old_designation_mapping records it under the designation read from the
                        // file. This happens before the optional swap, so the key is the file's
                        // value. Example: K2 with old K1 stores K2 -> K1, and with
                        // SharedResources._f112b_ set the designation then becomes K1.
                        component.designation = _f3775_(_f35e1_, "");

                        if (old_designation_mapping != null)
                        {
                            string old_designation = _f3775_(_f3704_, null);
                            if (!string.IsNullOrEmpty(old_designation) && old_designation != component.designation)
                            {
                                old_designation_mapping[component.designation] = old_designation;
                                if (SharedResources._f112b_)
                                    component.designation = old_designation;
                            }
                        }

                        // A non-empty reference on the designation element is queued with a null
                        // attribute.
                        string refi = _f3775_(_f35d4_, "");
                        if ((refi != null) && (refi.Length > 0))
                        {
                            _s4f_ p = new _s4f_(component, null, refi);
                            references.Add(p);
                        }
                        component._f2a86_._f2a7f_ = _f3791_(_f3604_, false);
                        component._f2a86_._f2431_ = _f3791_(_f3603_, true);
                        // For these three texts, absence is recorded separately. _f2a7c_, _f2a7e_
                        // and _f2a7d_ are true only when the attribute is missing, and the text is
                        // stored only when it is non-empty. A present but empty attribute
                        // therefore sets the flag to false and leaves the stored text as it was.
                        string s = _f3775_(_f3605_, null);
                        component._f2a86_._f2a7c_ = s == null;
                        if ((s != null) && (s.Length > 0))
                        {
                            component._f2a86_._f668_ = s;
                        }
                        string s2 = _f3775_(_f3606_, null);
                        component._f2a86_._f2a7e_ = s2 == null;
                        if ((s2 != null) && (s2.Length > 0))
                        {
                            component._f2a86_._f66a_ = s2;
                        }
                        string str3 = _f3775_(_f3607_, "");
                        if ((str3 != null) && (str3.Length > 0))
                        {
                            component._f2a86_._f2a7a_ = str3;
                        }
                        // Unlike the texts above, str4 and str5 are stored even when empty, as
                        // long as the attribute exists.
                        string str4 = _f3775_(_f360a_, null);
                        if (str4 != null)
                        {
                            component._f2a86_._f2a79_ = str4;
                        }
                        string str5 = _f3775_(_f360b_, null);
                        if (str5 != null)
                        {
                            component._f2a86_._f2a7b_ = str5;
                        }
                        string s3 = _f3775_(_f3608_, null);
                        component._f2a86_._f2a7d_ = s3 == null;
                        if ((s3 != null) && (s3.Length > 0))
                        {
                            component._f2a86_._f669_ = s3;
                        }
                        FTComponent.DesignatingSystem ds = _f3779_(_f3609_, FTComponent.DesignatingSystem._e16b_);
                        component._f2a86_.designating_system = ds;
                        string str6 = _f3775_(_f35ad_, "");
                        if (!string.IsNullOrEmpty(str6))
                        {
                            component._f2a86_._f2a77_ = str6;
                        }
                        // _f802_ is read only under _f371e_ or _f371f_; otherwise it keeps its
                        // prior value.
                        if (_f371e_ || _f371f_)
                        {
                            component._f2a86_._f802_ = _f378e_(_f35ae_, 0L);
                        }
                    }
                    else if (input.Name == _f3613_)
                    {
                        // For a terminal, the description element sets the terminal's designation
                        // instead of the DKI description.
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal.designation = _f3775_(_f35e1_, "");
                        else
                            component.DKI.description = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f35ac_)
                    {
                        component.DKI._f1344_ = _f3775_(_f35e1_, null);
                    }
                    else if (input.Name == _f3651_)
                    {
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal._f2a99_ = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f36ca_)
                    {
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal._f264c_ = _f3775_(_f35d5_, "");
                    }
                    else if (input.Name == _f36cb_)
                    {
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal._f2652_ = _f3775_(_f35d5_, "");
                    }
                    else if (input.Name == _f36ce_)
                    {
                        // The terminal flag _f1d88_ defaults to false and _f658_ below defaults to
                        // true, while level further down defaults to 1.
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal._f1d88_ = _f3791_(_f35e1_, false);
                    }
                    else if (input.Name == _f36d0_)
                    {
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal._f658_ = _f3791_(_f35e1_, true);
                    }
                    else if (input.Name == _f3582_)
                    {
                        if ((component._f26c6_ == FTObject.ObjectType.Terminal) && (component.Terminal != null))
                            component.Terminal.level = _f378c_(_f35e1_, 1);
                    }
                    else if ((input.Name == _f35df_) && input.HasAttributes)
                    {
                        // Attribute entries with an id go through DKI.SetAttribute. Entries
                        // without an id are appended to _f2ae9_, which is created on first use,
                        // unless their variable name equals FTConst._f2f9f_; in that case att
                        // stays null.
                        string att_id = _f3775_(_f35d0_, "");
                        string att_varname = _f3775_(_f35ef_, "");
                        string att_value = _f3775_(_f35e1_, "");
                        string att_units = _f3775_(_f3625_, "");
                        FTComponent.ComponentAttribute att = null;
                        if (!string.IsNullOrEmpty(att_id))
                        {
                            att = component.DKI.SetAttribute(att_id, att_varname, att_value, att_units);
                        }
                        else if (att_varname != FTConst._f2f9f_)
                        {
                            if (component._f2ae9_ == null)
                                component._f2ae9_ = new List<FTComponent.ComponentAttribute>();
                            string s_pdmref = _f3775_(_f35d2_, "");
                            // A value in s_pdmref starting with ~ replaces the variable name, so
                            // the attribute is stored under that text, for example ~A instead of
                            // its own name.
                            if (s_pdmref.StartsWith("~"))
                            {
                                att_varname = s_pdmref;
                            }
                            
                            att = new FTComponent.ComponentAttribute(att_varname, att_value, att_units);
                            att._f2a31_ = _f3791_(_f3626_, false);
                            component._f2ae9_.Add(att);
                        }
                        // The ID is overwritten only under _f371e_, and the current ID is the
                        // fallback when the attribute is missing.
                        if (_f371e_ && att != null)
                            att.ID = _f378e_(_f35d1_, att.ID);
                        
                        // The reference is queued even when att is null, so such an entry pairs
                        // the component with no attribute.
                        string refi = _f3775_(_f35d4_, "");
                        if ((refi != null) && (refi.Length > 0))
                        {
                            _s4f_ p = new _s4f_(component, att, refi);
                            references.Add(p);
                        }
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
        }
        #endregion
        #endregion
        #region Component
        /// <summary>
        /// Reads three simple properties of the component's _f2ade_ from child elements that carry
        /// their value in a _f35e1_ attribute. A child without attributes changes nothing, and
        /// unknown children are skipped.
        /// </summary>
        void _f37d0_(FTComponent component)
        {
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (input.Name == _f3577_)
                    {
                        if (input.HasAttributes)
                            component._f2ade_._fe8a_ = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f360d_)
                    {
                        if (input.HasAttributes)
                            component._f2ade_._f2a26_ = _f3791_(_f35e1_, false);
                    }
                    else if (input.Name == _f360e_)
                    {
                        if (input.HasAttributes)
                            component._f2ade_._f2a25_ = _f3791_(_f35e1_, false);
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Reads the settings of one connector into con._f2b19_ from child elements, each holding
        /// its value in an attribute. The booleans default to false, except _f2431_, which defaults
        /// to true.
        /// </summary>
        void _f37d1_(FTConnector con)
        {
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (input.Name == _f3577_)
                {
                        if (input.HasAttributes)
                            con._f2b19_._f8e2_ = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f3523_)
                    {
                        // _f2b04_ is true whenever the text differs from _f3526_. A missing
                        // attribute yields _f3524_, so the result then depends only on whether
                        // _f3524_ equals _f3526_.
                        if (input.HasAttributes)
                            con._f2b19_._f2b04_ = _f3775_(_f35e1_, _f3524_) != _f3526_;
                    }
                    else if (input.Name == _f362f_)
                    {
                        if (input.HasAttributes)
                            con._f2b19_.editable = _f3791_(_f35e1_, false);
                    }
                    else if (input.Name == _f3603_)
                    {
                        if (input.HasAttributes)
                            con._f2b19_._f2431_ = _f3791_(_f35e1_, true);
                    }
                    else if (input.Name == _f3613_)
                    {
                        if (input.HasAttributes)
                            con._f2b19_.description = _f3775_(_f35e1_, "");
                    }
                    else if (input.Name == _f3612_)
                    {
                        if (input.HasAttributes)
                        {
                            // When this flag is set, the connector takes its component's
                            // designation right away. An exception, such as a null component, is
                            // ignored and the connector keeps its designation.
                            con._f2b19_._f2b01_ = _f3791_(_f35e1_, false);
                            if (con._f2b19_._f2b01_)
                            {
                                try
                                {
                                    con.designation = con.component.designation;
                                }
                                catch
                                {
                                    // keep reading...
                                }
                            }
                        }
                    }
                    else if (input.Name == _f36cc_)
                    {
                        string att_id = _f3775_(_f35e1_, "");
                        con._f2b19_._f85_ = att_id;
                        // _f82_ is read only under _f371e_ or _f371f_. The number in _f36cd_ loses
                        // its first character before parsing, and a parse failure stores 0.
                        if (_f371e_ || _f371f_)
                            con._f2b19_._f82_ = _f378e_(_f36ca_, 0L);
                        string s6 = _f3775_(_f36cd_, "");
                        if (!string.IsNullOrEmpty(s6))
                        {
                            try
                            {
                                con._f2b19_._f2b02_ = long.Parse(s6.Substring(1));
                            }
                            catch
                            {
                                con._f2b19_._f2b02_ = 0L;
                            }
                        }
                    }
                    else
                    {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Reads alignment entries for a component and appends each valid one to _f392e_, creating
        /// the list on first use. An entry needs a horizontal code, a vertical code and a target,
        /// taken from _f35d3_ or from _f3679_ when that is missing. Each code must match one of
        /// five known constants; otherwise the entry is dropped without error.
        /// </summary>
        void _f37d3_(FTComponent component)
        {
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (input.Name == _f366b_)
                    {
                        if (input.HasAttributes)
                        {
                            string str2 = _f3775_(_f3577_, null);
                            string str3 = _f3775_(_f367b_, null);
                            string str4 = _f3775_(_f35d3_, null);
                            if (str4 == null)
                            {
                                str4 = _f3775_(_f3679_, null);
                            }
                            if (((str2 != null) && (str3 != null)) && (str4 != null))
                            {
                                FTComponent._c135_._f2a29_ alignH = FTComponent._c135_._f2a29_.None;
                                if (str2 == _f366c_)
                                {
                                    alignH = FTComponent._c135_._f2a29_._e161_;
                                }
                                else if (str2 == _f366d_)
                                {
                                    alignH = FTComponent._c135_._f2a29_._e162_;
                                }
                                else if (str2 == _f366e_)
                                {
                                    alignH = FTComponent._c135_._f2a29_._e163_;
                                }
                                else if (str2 == _f366f_)
                                {
                                    alignH = FTComponent._c135_._f2a29_._e164_;
                                }
                                else if (str2 == _f3670_)
                                {
                                    alignH = FTComponent._c135_._f2a29_._e165_;
                                }
                                FTComponent._c135_._f2a2a_ alignV = FTComponent._c135_._f2a2a_.None;
                                if (str3 == _f3671_)
                                {
                                    alignV = FTComponent._c135_._f2a2a_._e166_;
                                }
                                else if (str3 == _f3672_)
                                {
                                    alignV = FTComponent._c135_._f2a2a_._e167_;
                                }
                                else if (str3 == _f3673_)
                                {
                                    alignV = FTComponent._c135_._f2a2a_._e168_;
                                }
                                else if (str3 == _f3674_)
                                {
                                    alignV = FTComponent._c135_._f2a2a_._e169_;
                                }
                                else if (str3 == _f3675_)
                                {
                                    alignV = FTComponent._c135_._f2a2a_._e16a_;
                                }
                                // str4 is already known to be non-null here, so only the two
                                // alignments decide. For example, a known horizontal code with an
                                // unknown vertical one leaves alignV at None, and nothing is
                                // added.
                                if (((alignH != FTComponent._c135_._f2a29_.None) && (alignV != FTComponent._c135_._f2a2a_.None)) && (str4 != null))
                                {
                                    FTComponent._c135_ item = new FTComponent._c135_(alignH, str4, alignV);
                                    if (component._f392e_ == null)
                                    {
                                        component._f392e_ = new List<FTComponent._c135_>();
                                    }
                                    component._f392e_.Add(item);
                                }
                            }
                        }
                    }
                    else
                {
                        _f3873_();
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
        }
        
        /// <summary>
        /// Takes the CDATA text inside the element, splits it at each newline and stores the lines
        /// in GraphProps._f272d_. Every CDATA node replaces the list, so with several sections only
        /// the last remains. Splitting at newline characters alone keeps any carriage return at a
        /// line's end, and text ending in a newline gives a trailing empty entry.
        /// </summary>
        void _f37d6_(FTComponent component)
        {
            while (input.Read())
            {
                if (input.NodeType == System.Xml.XmlNodeType.CDATA)
                {
                    try
                    {
                        string input_values = input.Value;
                        char[] delimiter = new char[] { '\n' };
                        string[] strArray = input_values.Split(delimiter);
                        List<string> list = new List<string>(strArray);
                        component.GraphProps._f272d_ = list;
                    }
                    catch
                    {
                    }
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }
        }
        #endregion
        #endregion
    }
}
