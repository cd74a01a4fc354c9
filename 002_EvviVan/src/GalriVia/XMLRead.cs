using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;


using component_description = GalriVia._c166_._c167_;
using FTParameter = GalriVia._c166_._c167_._c194_;
using FTParameterReal = GalriVia._c166_._c167_.FTParameterReal;
using SetProgressBarValueDelegate = GalriVia._c1ca_.SetProgressBarValueDelegate;

namespace GalriVia
{
    public partial class _c1eb_
    {
        // The element and attribute names these readable parts use are entries of the _f3511_
        // table. Where the circuit reader (_c1eb_.8) or FTFileWrite reads or writes the same
        // element with the table's getter, the name below is that getter.
        private static string A_INHERIT => _f3627_; private static string A_CONSTANT_VALUE => _f36af_; private static string A_SI_UNIT => _f3686_; private static string X_DISTANCE => _f36ad_;
        private static string X_TARGET_FRAME => _f361a_; private static string A_FILENAME => _f359e_; private static string X_DEFAULT_COMP => _f35b4_; private static string X_GRAFCET_SETTINGS => _f35ba_;
        private static string X_RASTER_RESIZE_TOL => _f35c2_; private static string X_DEFLUIDDATASET => _f35c3_; private static string X_DESIG_FORMAT => _f3535_; private static string X_SUMMARY_SHEET => _f3604_;
        private static string A_TITLE => _f3605_; private static string A_FOOTER => _f3606_; private static string A_DESCRIPTION_FILTER => _f3608_; private static string X_PRODUCT_CATALOG => _f3536_;
        private static string A_CATALOG_NR => _f3537_; private static string A_BOM_SHOW => _f3603_; private static string A_ID => _f35d0_; private static string X_DICTLIST => _f3691_;
        private static string X_DICTLIST_FILE => _f3693_; private static string X_LIBRARY_FILE => _f35fc_; private static string A_FORMAT_FLUIDIC => _f352c_; private static string A_FORMAT_ELECTRIC => _f352d_;
        private static string A_FORMAT_FILENAME => _f3534_; private static string A_FORMAT_STMTLIST => _f3628_; private static string A_FORMAT_BOM => _f3629_; private static string A_FORMAT_WIRELIST => _f362a_;
        private static string A_FORMAT_CONNDIAG => _f362b_; private static string A_VALUE => _f35e1_;
        // The slots of the others are not known. Like the table, each holds a neutral key made
        // from its own name, so what FTFileWrite writes this file reads back.
        private const string A_AUTO_DESIGN = nameof(A_AUTO_DESIGN), A_BMP_TYPE = nameof(A_BMP_TYPE), A_COUNT = nameof(A_COUNT);
        private const string A_DIMENSION_CHECK_EPS = nameof(A_DIMENSION_CHECK_EPS), A_DIMENSION_DELTA_MASS_FLOW_EPS = nameof(A_DIMENSION_DELTA_MASS_FLOW_EPS), A_DIMENSION_DELTA_POS_EPS = nameof(A_DIMENSION_DELTA_POS_EPS);
        private const string A_DIMENSION_DELTA_PRESS_EPS = nameof(A_DIMENSION_DELTA_PRESS_EPS), A_DIMENSION_DELTA_TEMP_EPS = nameof(A_DIMENSION_DELTA_TEMP_EPS), A_DIMENSION_DELTA_VOLUME_EPS = nameof(A_DIMENSION_DELTA_VOLUME_EPS);
        private const string A_FORMAT = nameof(A_FORMAT), A_GRAFCET_ACTION_QUAL = nameof(A_GRAFCET_ACTION_QUAL), A_GRAFCET_ACTION_WIDTH = nameof(A_GRAFCET_ACTION_WIDTH);
        private const string A_GRAFCET_LINE_SPACING = nameof(A_GRAFCET_LINE_SPACING), A_GRAFCET_MODE = nameof(A_GRAFCET_MODE), A_GRAFCET_STEP_HEIGHT = nameof(A_GRAFCET_STEP_HEIGHT);
        private const string A_GRAFCET_STEP_NUMBERS = nameof(A_GRAFCET_STEP_NUMBERS), A_GRAFCET_STEP_WIDTH = nameof(A_GRAFCET_STEP_WIDTH), A_GRAFCET_TRANS_COND = nameof(A_GRAFCET_TRANS_COND);
        private const string A_GRAFCET_TRANS_LENGTH = nameof(A_GRAFCET_TRANS_LENGTH), A_HEAT_EXCHANGER = nameof(A_HEAT_EXCHANGER), A_HEAT_EXCHANGER_FIX_COOL_TEMP = nameof(A_HEAT_EXCHANGER_FIX_COOL_TEMP);
        private const string A_INHERITED = nameof(A_INHERITED), A_LINE_HEAT_TRANS = nameof(A_LINE_HEAT_TRANS), A_LINE_LEAKAGE = nameof(A_LINE_LEAKAGE);
        private const string A_LINE_LEAKAGE2 = nameof(A_LINE_LEAKAGE2), A_LINE_THERMAL_EXCHANGE = nameof(A_LINE_THERMAL_EXCHANGE), A_LINE_V_LEAKAGE = nameof(A_LINE_V_LEAKAGE);
        private const string A_MODELL_LINE_TEMP = nameof(A_MODELL_LINE_TEMP), A_MODELL_PIPE = nameof(A_MODELL_PIPE), A_MODELL_VB = nameof(A_MODELL_VB);
        private const string A_NAME = nameof(A_NAME), A_NS = nameof(A_NS), A_ORIG_TYPE = nameof(A_ORIG_TYPE);
        private const string A_TEMPLATE2 = nameof(A_TEMPLATE2), A_TEMPLATE_ATTRIB = nameof(A_TEMPLATE_ATTRIB), A_TYPE = nameof(A_TYPE);
        private const string A_UNIT = nameof(A_UNIT), A_WIRE_VALUE = nameof(A_WIRE_VALUE);
        private const string X_CIRCUIT = nameof(X_CIRCUIT), X_CIRCUITTYPE_SYMBOLBAR = nameof(X_CIRCUITTYPE_SYMBOLBAR), X_CIRCUIT_TYPE_BBL = nameof(X_CIRCUIT_TYPE_BBL);
        private const string X_DESCRIPTION = nameof(X_DESCRIPTION), X_DESIGNATION = nameof(X_DESIGNATION), X_DICTLIST_ROOT = nameof(X_DICTLIST_ROOT);
        private const string X_INFO = nameof(X_INFO), X_LIBRARY_FILE_PATH = nameof(X_LIBRARY_FILE_PATH), X_NEUTRAL_WIRE = nameof(X_NEUTRAL_WIRE);
        private const string X_PARTNR = nameof(X_PARTNR), X_RESET_PARAMS = nameof(X_RESET_PARAMS), X_SIGNAL_PLUG = nameof(X_SIGNAL_PLUG);
        private const string X_SIMPLE_COMPONENT = nameof(X_SIMPLE_COMPONENT), X_SIMPLE_COMP_EMBEDDED = nameof(X_SIMPLE_COMP_EMBEDDED), X_WIRE_COLOR = nameof(X_WIRE_COLOR);
        private const string X_WIRE_TYPE = nameof(X_WIRE_TYPE);





        /// <summary>
        /// Each attribute falls back to the current field value, so an attribute missing from the
        /// element leaves that setting unchanged.
        /// </summary>
        private void _f386c_(_c1d4_._c1d5_ sim_mod)
        {
            sim_mod.inherit = _f3791_(A_INHERIT, sim_mod.inherit);
            sim_mod.relief_valve_model = _f3791_(A_MODELL_VB, sim_mod.relief_valve_model);
            sim_mod.line_model = _f376f_(A_MODELL_PIPE, sim_mod.line_model);
            sim_mod.line_leakage = _f376f_(A_LINE_LEAKAGE, sim_mod.line_leakage);
            sim_mod.line_leakage2 = _f3791_(A_LINE_LEAKAGE2, sim_mod.line_leakage2);
            sim_mod.line_v_leakage = GetAttributeFloat(A_LINE_V_LEAKAGE, sim_mod.line_v_leakage);
            sim_mod.line_heat_trans = GetAttributeFloat(A_LINE_HEAT_TRANS, sim_mod.line_heat_trans);
            sim_mod.heat_exchanger = GetAttributeFloat(A_HEAT_EXCHANGER, sim_mod.heat_exchanger);
            sim_mod.line_thermal_exchange = GetAttributeFloat(A_LINE_THERMAL_EXCHANGE, sim_mod.line_thermal_exchange);
            sim_mod.heat_exchanger_fix_temp = GetAttributeFloat(A_HEAT_EXCHANGER_FIX_COOL_TEMP, sim_mod.heat_exchanger_fix_temp);
            sim_mod.delta_press_eps = GetAttributeFloat(A_DIMENSION_DELTA_PRESS_EPS, sim_mod.delta_press_eps);
            sim_mod.delta_mass_flow_eps = GetAttributeFloat(A_DIMENSION_DELTA_MASS_FLOW_EPS, sim_mod.delta_mass_flow_eps);
            sim_mod.delta_temp_eps = GetAttributeFloat(A_DIMENSION_DELTA_TEMP_EPS, sim_mod.delta_temp_eps);
            sim_mod.check_eps = _f3791_(A_DIMENSION_CHECK_EPS, sim_mod.check_eps);
            sim_mod.delta_volume_eps = GetAttributeFloat(A_DIMENSION_DELTA_VOLUME_EPS, sim_mod.delta_volume_eps);
            sim_mod.delta_pos_eps = GetAttributeFloat(A_DIMENSION_DELTA_POS_EPS, sim_mod.delta_pos_eps);
            sim_mod.line_temp_model = _f3791_(A_MODELL_LINE_TEMP, sim_mod.line_temp_model);
        }

        private void _f386d_(_c1d4_._c1d6_ grafcet)
        {
            grafcet.inherit = _f3791_(A_INHERIT, grafcet.inherit);
            // The stored int is cast to the enum without a range check. A value outside the enum
            // is kept as is.
            grafcet.mode = (_c1d4_._c1d6_.GrafcetMode)_f378c_(A_GRAFCET_MODE, (int)grafcet.mode);
            grafcet.show_step_numbers = _f3791_(A_GRAFCET_STEP_NUMBERS, grafcet.show_step_numbers);
            grafcet.show_transition_conditions = _f3791_(A_GRAFCET_TRANS_COND, grafcet.show_transition_conditions);
            grafcet.show_action_qualifiers = _f3791_(A_GRAFCET_ACTION_QUAL, grafcet.show_action_qualifiers);
            grafcet.step_width = GetAttributeFloat(A_GRAFCET_STEP_WIDTH, grafcet.step_width);
            grafcet.step_height = GetAttributeFloat(A_GRAFCET_STEP_HEIGHT, grafcet.step_height);
            grafcet.action_width = GetAttributeFloat(A_GRAFCET_ACTION_WIDTH, grafcet.action_width);
            grafcet.transition_length = GetAttributeFloat(A_GRAFCET_TRANS_LENGTH, grafcet.transition_length);
            grafcet.line_spacing = GetAttributeFloat(A_GRAFCET_LINE_SPACING, grafcet.line_spacing);
        }

        // ###################################################################################################################################

        private void _f386e_(List<FTParameterReal> param_list)
        {
            // An empty element has no children and no end tag, so reading further would consume
            // the parent's content.
            if (!input.IsEmptyElement)
            {
                // Dictionary.Add throws on a repeated name, so the names in param_list must be
                // unique.
                Dictionary<string, FTParameterReal> _params = new Dictionary<string, FTParameterReal>();
                foreach (FTParameterReal p in param_list)
                    _params.Add(p.name, p);

                // Reads the children of the current element and returns on its end tag, leaving
                // the reader positioned there for the caller's loop.
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (input.Name == X_RESET_PARAMS)
                        {
                            try
                            {
                                string name = _f3775_(A_ID, "");
                                if (_params.ContainsKey(name))
                                {
                                    FTParameter param = _params[name];
                                    if (param != null)
                                    {
                                        string unit = _f3775_(A_SI_UNIT, "");
                                        // A missing value attribute sets the parameter to 0 in the
                                        // given unit. An unknown id is ignored.
                                        if (param is FTParameterReal) param.SetValue(_f376f_(A_VALUE, 0), unit);
                                    }
                                }
                            }
                            catch { }
                        }
                        else _f3873_();
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                    {
                        return;
                    }
                }
            }
        }

        private void _f386f_(_c1d4_._c1d7_ circ_sim_tol_params)
        {
            circ_sim_tol_params.inherit = _f3791_(A_INHERIT, circ_sim_tol_params.inherit);
            // Only raster and resize are matched by id. Entries for other names are ignored.
            _f386e_(new List<FTParameterReal>() { circ_sim_tol_params._f335f_, circ_sim_tol_params._f3360_ });
        }

        private void _f3870_(_c1d4_._c1d8_ cir_def_fluid)
        {
            cir_def_fluid.inherit = _f3791_(A_INHERIT, cir_def_fluid.inherit);

            // Entries for names not in this list are ignored.
            _f386e_(new List<FTParameterReal>() {
                cir_def_fluid.init_temp, 
                cir_def_fluid.density40,
                cir_def_fluid.density100, 
                cir_def_fluid.kin_visco40,
                cir_def_fluid.kin_visco100, 
                cir_def_fluid.bulk_mod_sim, 
                cir_def_fluid.spec_heat
            });
        }

        /// <summary>
        /// Starts from the defaults of a new DesignationFormat, so missing attributes keep those
        /// defaults rather than the node's previous values.
        /// </summary>
        private DesignationFormat _f3871_()
        {
            DesignationFormat _val = new DesignationFormat();
            _val.inherit = _f3791_(A_INHERIT, _val.inherit);
            _val.fluidic = _f3775_(A_FORMAT_FLUIDIC, _val.fluidic);
            _val.electric = _f3775_(A_FORMAT_ELECTRIC, _val.electric);
            _val._f262f_ = _f3775_(A_FORMAT_FILENAME, _val._f262f_);
            _val._f11b1_ = _f3791_(A_FORMAT_STMTLIST, _val._f11b1_);
            _val._f11b2_ = _f3791_(A_FORMAT_BOM, _val._f11b2_);
            _val._f1255_ = _f3791_(A_FORMAT_WIRELIST, _val._f1255_);
            _val._f1256_ = _f3791_(A_FORMAT_CONNDIAG, _val._f1256_);
            return _val;
        }

        /// <summary>
        /// Reads the children of a line element up to its end tag. Unknown children are skipped
        /// whole so the reader stays aligned.
        /// </summary>
        private void ReadComponentOrLine(FTLine line, string _name, List<_c1eb_.CompDesignationElement> comp_coll)
        {
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == X_PARTNR)
                        line.DKI.part_nr = _f3775_(A_VALUE, "");
                    else
                    if (input.Name == X_DESIGNATION)
                    {
                        line.designation = _f3775_(A_VALUE, "");
                        line.auto_designation = _f3791_(A_AUTO_DESIGN, false);

                        // A non-empty format queues the line for designation formatting after the
                        // whole file is read. Here the attribute argument is null, meaning the
                        // designation itself.
                        string format = _f3775_(A_FORMAT, "");
                        if ((format != null) && (format.Length > 0))
                        {
                            _c1eb_.CompDesignationElement _c = new _c1eb_.CompDesignationElement(line, _name, null, format);
                            comp_coll.Add(_c);
                        }
                    }
                    else
                    if (input.Name == X_DESCRIPTION)
                        line.DKI.description = _f3775_(A_VALUE, "");
                    else
                    if (input.Name == X_INFO)
                        line.DKI.info = _f3775_(A_VALUE, null);
                    else
                    if (input.Name == X_WIRE_COLOR)
                    {
                        // Wire settings apply only to lines that have a Wire. For other lines the
                        // element is read and ignored.
                        if (line.Wire != null)
                            line.Wire.wire_color = _f3775_(A_WIRE_VALUE, "");
                    }
                    else
                    if (input.Name == X_WIRE_TYPE)
                    {
                        if (line.Wire != null)
                            line.Wire.wire_type = _f3775_(A_WIRE_VALUE, "");
                    }
                    else
                    if (input.Name == X_NEUTRAL_WIRE)
                    {
                        if (line.Wire != null)
                            line.Wire.neutral_wire = _f3791_(A_VALUE, false);
                    }

                    else
                    if ((input.Name == X_SIGNAL_PLUG)&&(input.HasAttributes))
                    {
                        string _attr_name = _f3775_(A_ID, "");
                        string _attr_type = _f3775_(A_NAME, "");
                        string _attr_value = _f3775_(A_VALUE, "");
                        string _attr_unit = _f3775_(A_UNIT, "");

                        // A plug needs a non-empty name (type). Entries without one are ignored.
                        if ((_attr_type != null)&&(_attr_type.Length > 0)&&(_attr_value!=null))
                        {
                            FTComponent.ComponentAttribute _attr = null;
                            // With an id the attribute goes into DKI under that id. Without an id
                            // it is appended to the line's own attribute list.
                            if (!string.IsNullOrEmpty(_attr_name))
                                _attr = line.DKI.SetAttribute(_attr_name, _attr_type, _attr_value, _attr_unit);
                            else
                            {
                                if (line._f2ae9_ == null) line._f2ae9_ = new List<FTComponent.ComponentAttribute>();

                                string orig_attr_type = _f3775_(A_ORIG_TYPE, "");
                                // An original type starting with "~" replaces the read type,
                                // keeping the untranslated key.
                                if ((orig_attr_type != null) && (orig_attr_type.StartsWith("~"))) _attr_type = orig_attr_type;
                                _attr = new FTComponent.ComponentAttribute(_attr_type, _attr_value, _attr_unit);
                                _attr.is_inherited = _f3791_(A_INHERITED, false);

                                line._f2ae9_.Add(_attr);
                            }

                            if ((line != null) && (comp_coll != null))
                            {
                                string _format = _f3775_(A_FORMAT, "");
                                if ((_format != null) && (_format.Length > 0))
                                {
                                    // The queued element refers to this attribute, so its format
                                    // is applied to the attribute rather than to the designation.
                                    _c1eb_.CompDesignationElement _c = new _c1eb_.CompDesignationElement(line, _name, _attr, _format);
                                    comp_coll.Add(_c);
                                }
                            }
                        }
                    }
                    else
                        _f3873_();
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Collects signal-plug attributes up to the end tag. An element without plugs yields an
        /// empty list, never null.
        /// </summary>
        private List<FTComponent.ComponentAttribute> ReadSignalPlugCollection()
        {
            List<FTComponent.ComponentAttribute> _coll = new List<FTComponent.ComponentAttribute>();
            
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if ((input.Name == X_SIGNAL_PLUG) && (input.HasAttributes))
                    {
                        string _attr_name = _f3775_(A_ID, "");
                        string _attr_type = _f3775_(A_NAME, "");
                        string _attr_value = _f3775_(A_VALUE, "");
                        string _attr_unit = _f3775_(A_UNIT, "");
                        // This reads A_INHERIT, unlike A_INHERITED used in ReadComponentOrLine.
                        bool _inherited = _f3791_(A_INHERIT, false);
                        
                        if ((_attr_type != null) && (_attr_type.Length > 0) && (_attr_value != null))
                        {
                            FTComponent.ComponentAttribute _attr = null;
                            if (!string.IsNullOrEmpty(_attr_name))
                            {
                                string orig_attr_type = _f3775_(A_ORIG_TYPE, "");
                                // The "~" original type is only taken for entries with an id here,
                                // the reverse of the branch in ReadComponentOrLine.
                                if ((orig_attr_type != null) && (orig_attr_type.StartsWith("~"))) _attr_type = orig_attr_type;

                                _attr = new FTComponent.ComponentAttribute(
                                    _attr_name,
                                    _attr_type,
                                    _attr_value, 
                                    _attr_unit
                                    );
                            }
                            else
                            {
                                _attr = new FTComponent.ComponentAttribute(_attr_type, _attr_value, _attr_unit);
                            }

                            _attr.inherited = _inherited;

                            _coll.Add(_attr);
                        }
                    }
                    else
                        _f3873_();
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    break;
                }
            }

            return _coll;
        }


        /// <summary>
        /// Reclassifies a component from its graphics. Text objects are never changed.
        /// </summary>
        private static void _f3872_(FTComponent new_component)
        {
            if (new_component.type != FTObject.ObjectType.Text)
            {

                // testing to identify classless symbols as LineEndPoints...
                if ((new_component.GraphProps.Layers != null) && (new_component.GraphProps.Layers.Length == 1))
                    if ((new_component.GraphProps.Layers[0].get_prim_count < 1) && (new_component.pipes == 2))
                    {
                        new_component.type = FTObject.ObjectType.LineEnd;
                        return;
                    }

                if (new_component.type == FTObject.ObjectType.Component)
                {
                    // Each dimension below 1.0 is raised to 4.0 on its own. For example, 0 x 10
                    // becomes 4 x 10.
                    if ((new_component.GraphProps.extent.Width < 1.0) || (new_component.GraphProps.extent.Height < 1.0))
                    {
                        if (new_component.GraphProps.extent.Width < 1.0) new_component.GraphProps.extent.Width = 4.0;
                        if (new_component.GraphProps.extent.Height < 1.0) new_component.GraphProps.extent.Height = 4.0;
                    }


                    // Only a single layer with prim_style 1 is treated as a plain drawing shape.
                    if ((new_component.GraphProps.Layers != null) && (new_component.GraphProps.Layers.Length == 1) && (new_component.GraphProps.Layers[0].prim_style == 1))
                    {
                        // This assumes the layer holds at least one primitive; prims[0] throws on
                        // an empty array.
                        FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject[] prims = new_component.GraphProps.Layers[0].gfx_prim;
                        // Arc, ellipse and pie all map to Circle. Each test is independent, so the
                        // type follows whichever listed kind the first primitive has.
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Circle) new_component.type = FTObject.ObjectType.Circle;
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Arc) new_component.type = FTObject.ObjectType.Circle; 
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Ellipse) new_component.type = FTObject.ObjectType.Circle;
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Pie) new_component.type = FTObject.ObjectType.Circle;
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Rectangle) new_component.type = FTObject.ObjectType.Rectangle;
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Line) new_component.type = FTObject.ObjectType.Line;
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.ArrowLine) new_component.type = FTObject.ObjectType.Arrow;
                        if (prims[0].prim_type == FTComponent.ComponentGraphics.ComponentPart.PrimitiveGraphicsObject.PrimitiveType.Picture) new_component.type = FTObject.ObjectType.Bitmap;
                    }

                }
            }

        }


        private void SkipSubFrame(_SubFrame frame)
        {
        }

        /// <summary>
        /// Reads one circuit group and, recursively, its child groups. Returns on the group's end
        /// tag, so the caller's loop continues after it.
        /// </summary>
        private FTTreeNode ReadCircuitsTreeNode(FTTreeNode parent, string file_dir, FTCircuit[] currently_opened_cts, Dictionary<string, FTCircuit> sym_lib_graphics, SetProgressBarValueDelegate set_progress_val, int count_total, ref int count, ref bool _recalc, bool take_old)
        {
            FTTreeNode node = new FTTreeNode(parent);

            if (input.HasAttributes)
                node.text = _f3775_(A_NAME, "");

            if (!input.IsEmptyElement)
            {
                // count_total only sizes the list. More circuits than that just grow it.
                node.Circuits = new List<FTCircuit>(count_total);

                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        #region Update Progress Bar


                        if (set_progress_val != null)
                        {
                            // count rises once per element across the whole recursion, and
                            // progress is reported on every 10th. For example, with count_total
                            // 100 the 11th element reports 11. Files with more elements than
                            // count_total report over 100.
                            int new_count = count; count++;
                            if ((new_count % 10) == 0)
                            {
                                int progress = ((count_total < 1) ? 0 : (count * 100 / count_total));
                                set_progress_val(progress);
                            }
                        }


                        #endregion


                        if (input.Name == X_DISTANCE)
                        {
                            // The value is stored divided by 1.5, so the default of 1.5 in mm
                            // gives UnitToSI(1.5, mm) / 1.5.
                            double _constant_value = _f376f_(A_CONSTANT_VALUE, 1.5);
                            node._f2131_ = _f377f_(A_SI_UNIT, FTUnitLength.Unit_mm);
                            node._f1ddc_ = FTConvert._f3000_(_constant_value, node._f2131_) / 1.5;
                            // The visibility flag is read from the A_INHERIT attribute.
                            node._f2132_ = _f3791_(A_INHERIT, node._f2132_);
                        }
                        else
                        if (input.Name == X_TARGET_FRAME)
                        {
                            node._f2125_.file_name = GetAbsPath(_f3775_(A_FILENAME, ""), file_dir);
                            node._f2125_._f25f3_ = _f3791_(A_INHERIT, false);
                            if (!input.IsEmptyElement)
                                SkipSubFrame(node._f2125_);
                        }
                        else
                        if (input.Name == X_DEFAULT_COMP)
                            _f386c_(node._f202e_);
                        else
                        if (input.Name == X_GRAFCET_SETTINGS)
                            _f386d_(node._f202f_);
                        else
                        if (input.Name == X_RASTER_RESIZE_TOL)
                            _f386f_(node._f2030_);
                        else
                        if (input.Name == X_DEFLUIDDATASET)
                            _f3870_(node._f2031_);
                        else
                        if (input.Name == X_DESIG_FORMAT)
                            node._f203c_ = _f3871_();
                        else
                        if (input.Name == X_SUMMARY_SHEET)
                        {
                            node._f668_ = _f3775_(A_TITLE, null);
                            node._f66a_ = _f3775_(A_FOOTER, null);
                            node._f669_ = _f3775_(A_DESCRIPTION_FILTER, null);
                        }
                        else
                        if (input.Name == X_PRODUCT_CATALOG)
                        {
                            node._f110e_ = _f3775_(A_CATALOG_NR, null);
                            // A missing flag takes FTConst._f2fb6_, not the node's
                            // current value.
                            node._f110f_ = _f3791_(A_BOM_SHOW, FTConst._f2fb6_);
                        }
                        #region Read Language Parameters Library File (new version)

                        else
                        if (input.Name == X_DICTLIST_ROOT)
                        {
                        }
                        else
                        if (input.Name == X_DICTLIST)
                            node._f1112_ = _f3775_(A_ID, null);
                        else
                        if (input.Name == X_DICTLIST_FILE)
                            node._f1114_ = GetAbsPath(_f3775_(A_FILENAME, ""), file_dir);
                        #endregion

                        #region Read Attributes

                        else
                        if (input.Name == X_LIBRARY_FILE)
                        {
                            if (!input.IsEmptyElement)
                            {
                                // Despite the element name, this holds the group's signal-plug
                                // attributes.
                                node._f2ae9_ = ReadSignalPlugCollection();
                            }
                        }
                        #endregion

                        #region Read Library File

                        else
                        if (input.Name == X_LIBRARY_FILE_PATH)
                        {
                            string _s = _f3775_(A_FILENAME, "");
                            if ((_s != null) && (_s.Length > 0))
                            {
                                _s = GetAbsPath(_s, file_dir);

                                bool found = false;
                                // A library already open is reused by case-insensitive full path
                                // instead of being loaded a second time, so both share one
                                // FTCircuit.
                                if (currently_opened_cts != null)
                                {
                                    foreach (FTCircuit circ in currently_opened_cts)
                                    {
                                        if (_s.ToUpperInvariant() == circ.file_name.ToUpperInvariant())
                                        {
                                            node.Circuits.Add(circ);
                                            found = true;
                                            break;
                                        }
                                    }
                                }

                                if (!found)
                                    node.LoadProductLibrary(_s, shared_res, OnFileOK, parent_result);
                            }
                        }

                        #endregion

                        #region Read Embedded Symbol

                        else
                        if (input.Name == X_SIMPLE_COMP_EMBEDDED)
                        {
                            if (!input.IsEmptyElement)
                            {
                                // Embedded symbols are in the old format, so the project is
                                // reassembled after reading.
                                _recalc = true;
                                string ns = _f3775_(A_NAME, "");

                                // Only the file-name part of the stored name is kept. If that
                                // fails or is empty, the raw name is used.
                                try { ns = Path.GetFileName(ns); }
                                catch { ns = null; }
                                if (string.IsNullOrEmpty(ns)) ns = _f3775_(A_NAME, "");

                                string _template = _f3775_(A_TEMPLATE2, "");
                                FTCircuit c = old_simple_read_component(null, file_dir, sym_lib_graphics);
                                if (c != null)
                                {
                                    c.file_name = ns;
                                    c.template = _template;

                                    try
                                    {
                                        // With no name at all, a file name is built from type
                                        // element and description, for example "Valve_Check" from
                                        // type "Valve" and description "Check".
                                        if (string.IsNullOrEmpty(c.file_name))
                                        {
                                            string ff_name = c.type_element + "_" + c.description;
                                            if (!string.IsNullOrEmpty(ff_name))
                                                c.file_name = FTCircuit.ClearFileName(ff_name);
                                        }
                                    }
                                    catch
                                    { }

                                    node.LoadProductLibrary(c);
                                }
                            }
                        }

                        #endregion

                        #region Read Sub-Circuit Collection

                        else
                            if ((input.Name == X_CIRCUIT) &&
                            (_f3775_(A_TYPE, "") == X_CIRCUIT_TYPE_BBL))
                        {
                            bool _parallel_mode = false;
                            if (take_old && (parent == null))
                            {
                                string _txt = _f3775_(A_NAME, "");
                                int _n_check = 0;
                                if (!int.TryParse(_txt.Substring(0, 2), out _n_check))
                                {
                                    foreach (char _c in _txt)
                                        _n_check ^= _c;
                                }
                                _parallel_mode = (_n_check % 2) == 0;
                            }

                            if (take_old && (parent == null))
                                if ((((set_progress_val == null) && (!_parallel_mode)) || ((set_progress_val != null) && _parallel_mode)))
                                {
                                    _f3873_();
                                    continue;
                                }

                            // The recursion shares count and _recalc, so progress and the
                            // reassemble flag cover the whole tree.
                            FTTreeNode new_subnode = ReadCircuitsTreeNode(node, file_dir, currently_opened_cts, sym_lib_graphics, set_progress_val, count_total, ref count, ref _recalc, take_old);
                            if (new_subnode != null)
                            {
                                // Children stays null for a group without subgroups.
                                if (node._f3262_ == null) node._f3262_ = new List<FTTreeNode>(1);
                                node._f3262_.Add(new_subnode);
                            }
                        }

                        #endregion

                        #region Skip invaild node

                        else
                            _f3873_();

                        #endregion


                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                    {
                        return node;
                    }
                }
            }

            return node;
        }




        /// <summary>
        /// Returns null if the file is missing, cannot be opened or reading throws outside the
        /// inner block. Errors inside the inner block still return the partly read project.
        /// </summary>
        public FTProject _f3879_(string filename, FTCircuit[] currently_opened_cts, Dictionary<string, FTCircuit> sym_lib_graphics, SetProgressBarValueDelegate set_progress_val, bool take_old)
        {
            FTProject project = new FTProject(filename);
            if ((filename == null) || !File.Exists(filename)) return null;
            try
            {
                // An input already set by the caller is used as is, and no file is opened.
                if ((filename != null) && (input == null))
                {
                    if ((OnFileOK != null) && (FlaggedAsReadProtected(filename)))
                        password = OnFileOK(this, filename);

                    if (!OpenFileAndGotoCTTemplateRoot(filename))
                        return null;
                }

                
                try
                {
                    // ReadCircuitTemplateRoot
                    int count = 0; int count_total = 100;
                    bool recalc = false;

                    while (input.Read())
                    {
                        if ((input.NodeType == XmlNodeType.Element) && (IsCircuitAndNodeNS()))
                        {
                            _namespace = _f3775_(A_NS, "");
                            _version = _f3775_(A_TEMPLATE_ATTRIB, "");

                            // Only symbol loads check the requested template version. Versions
                            // below 1.1 switch to legacy mode.
                            if (sym_lib_graphics != null) // if loaded as symbol
                            {
                                _requestedVersion = _f3775_("template-version", "");
                                double requested = 0;
                                if (double.TryParse(_requestedVersion, System.Globalization.NumberStyles.Float, number_format, out requested))
                                    if (requested < 1.1)
                                        isLegacyMode = project.isLegacyMode = true;
                            }

                            project._namespace = _namespace;
                            project._version = _version;

                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    if ((input.Name == X_CIRCUIT) &&
                                        (_f3775_(A_TYPE, "") == X_CIRCUIT_TYPE_BBL))
                                    {
                                        // The root group's count attribute sets the progress
                                        // total. It defaults to 100.
                                        count_total = _f378c_(A_COUNT, count_total);
                                        project.CtFileNodeCollection = ReadCircuitsTreeNode(null, Path.GetDirectoryName(filename), currently_opened_cts, sym_lib_graphics, set_progress_val, count_total, ref count, ref recalc, take_old);
                                    }
                                    else
                                    if (!IsCircuitAndNodeNS()) _f3873_();
                                }
                                else if (input.NodeType == XmlNodeType.EndElement)
                                {
                                    break;
                                }
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement)
                        {
                            break;
                        }
                    }

                    // Exclusions are resolved only after the whole tree is read, since they name
                    // other circuits by path.
                    project.isSomeCircuitHaveClassicSetting = recalc;
                    try
                    {
                        if (project.CtFileNodeCollection != null)
                        foreach (FTCircuit c in project.CtFileNodeCollection)
                        {
                            if (c.PartsListSettings._ProductLibraryExclusions != null)
                            {
                                // Create new
                                c.PartsListSettings.ProductLibraryParentRecursiveExclusions = new List<long>();

                                foreach (FTCircuit rc in project.CtFileNodeCollection)
                                {
                                    try
                                    {
                                        // An exclusion may be stored as a relative or an absolute
                                        // block path, so both forms are matched to find the
                                        // circuit ID.
                                        if (c.PartsListSettings._ProductLibraryExclusions.Contains(project.CtFileNodeCollection.SearchAndGetCircuitBlockRelativePath(rc)))
                                            c.PartsListSettings.ProductLibraryParentRecursiveExclusions.Add(rc.ID);
                                        else if (c.PartsListSettings._ProductLibraryExclusions.Contains(project.CtFileNodeCollection.SearchAndGetCircuitBlockAbsolutePath(rc)))
                                            c.PartsListSettings.ProductLibraryParentRecursiveExclusions.Add(rc.ID);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch { }


                    // Reassembly runs only when some group held old-format embedded symbols.
                    if (recalc) project.XMLCircTreeNodeCollection_CheckLegacySettingsAndReassemble();

                    // The first circuit with a project index sets the project's index.
                    foreach (FTCircuit new_named_block in project.CtFileNodeCollection)
                        if (!string.IsNullOrEmpty(new_named_block.project_idx))
                        {
                            project.project_idx = new_named_block.project_idx;
                            break;
                        }

                    if ((password != null) && (project.CtFileNodeCollection != null))
                    {
                        project.CtFileNodeCollection.password = password;
                        if (password == SharedResources._f2557_)
                        {
                            foreach (FTCircuit c in project.CtFileNodeCollection)
                                c.password = password;
                        }
                    }
                }
                catch
                {
                }
                // The reader is closed and cleared so the next Read opens its own file.
                input.Close();
                input = null;
            }
            catch
            {
                return null;
            }
            return project;
        }

        public FTProject _f3879_(string filename, FTCircuit[] currently_opened_cts, Dictionary<string, FTCircuit> sym_lib_graphics)
        {
            return (_f3879_(filename, currently_opened_cts, sym_lib_graphics, null, false));
        }

        public FTProject _f3879_(string filename, FTCircuit[] currently_opened_cts)
        {
            return (_f3879_(filename, currently_opened_cts, (Dictionary<string, FTCircuit>)null, null, false));
        }


        /// <summary>
        /// Builds a library tree from a folder and its subfolders. Cancellation returns null and
        /// drops everything read so far.
        /// </summary>
        public FTTreeNode BuildTreeNodeFromDir(string path, SetProgressBarValueDelegate set_progress_val, int count_total, ref int count, BackgroundWorker worker)
        {
            if ((worker != null) && (worker.CancellationPending)) return null;

            if (!Directory.Exists(path))
                return null;

            FTTreeNode new_node = new FTTreeNode(null);
            new_node.text = Path.GetFileName(path);


            string[] files = Directory.GetFiles(path);

            new_node.Circuits = new List<FTCircuit>(files.Length);
            foreach (string fname in files)
            {
                // Version and namespace are reset so a value from the previous file is not carried
                // over.
                _version = null; _namespace = null;
                if ((worker != null) && (worker.CancellationPending)) return null;

                #region Update Progress Bar


                if (set_progress_val != null)
                {
                    int new_count = count; count++;
                    if ((new_count % 10) == 0)
                    {
                        int progress = ((count_total < 1) ? 0 : (count * 100 / count_total));
                        set_progress_val(progress);
                    }
                }


                #endregion

                FTCircuit node = null;
                string _extension = Path.GetExtension(fname).ToUpperInvariant();
                if (_extension == ".CT")
                    node = new FTCircuit(fname, shared_res);
                else if ((_extension == ".CIRC") || (_extension == ".XML"))
                    node = old_simple_read_component(fname, null);

                if (node != null)
                if (string.Compare(Path.GetFileNameWithoutExtension(fname), "dirinfo", true) == 0)
                {
                    if ((node.description != null) && (node.description.Length > 0))
                        new_node.text = node.description;
                }
                else
                {
                    // Library circuits loaded from folders are recalculated at scale 1.0.
                    node.RecalculateDependentValues(1.0);
                    new_node.LoadProductLibrary(node);
                }

            }

            string[] dirs = Directory.GetDirectories(path);
            new_node._f3262_ = new List<FTTreeNode>(dirs.Length);
            foreach (string s in dirs)
            {
                FTTreeNode new_subnode = BuildTreeNodeFromDir(s, set_progress_val, count_total, ref count, worker);
                if (new_subnode != null)
                {
                    new_node._f3262_.Add(new_subnode);
                    // Parent is set here because subnodes are built with a null parent.
                    new_subnode.Parent = new_node;
                }
            }

            return new_node;
        }

        public bool _f387d_()
        {
            return Clipboard.ContainsData(FTClipBoardDataFormat);
        }

        /// <summary>
        /// Returns null when the clipboard has no data of this format, the data is shorter than 5
        /// characters, or nothing could be read. Otherwise it returns the pasted components
        /// rescaled to new_basic_scale.
        /// </summary>
        public FTCircuit.CircuitPrimitiveCollection<FTComponent> _f387e_(double new_basic_scale)
        {
            if (!_f387d_())
                return null;

            FTCircuit.CircuitPrimitiveCollection<FTComponent> comp_coll = new FTCircuit.CircuitPrimitiveCollection<FTComponent>();

            try
            {
                string _clip_data = (string)Clipboard.GetData(FTClipBoardDataFormat);
                if ((_clip_data == null) || (_clip_data.Length < 5))
                    return null;

                // A new reader is created only for XML text.
                if (_clip_data.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.StringReader my_string_reader = new System.IO.StringReader(_clip_data);
                    input = XmlReader.Create(my_string_reader);
                }

                try
                {
                    // ReadCircuitTemplateRoot
                    while (input.Read())
                    {
                        if ((input.NodeType == XmlNodeType.Element) && (IsCircuitAndNodeNS()))
                        {
                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    if ((input.Name == X_CIRCUIT) &&
                                        (_f3775_(A_TYPE, "") == X_CIRCUITTYPE_SYMBOLBAR))
                                    {
                                        chk_out = _f378c_(A_BMP_TYPE, 0) == SharedResources.NameChkNull;

                                        // Only content holding simple components is returned.
                                        // Other symbol bars fall through to an empty collection.
                                        if (_clip_data.Contains(X_SIMPLE_COMPONENT))
                                        {
                                            FTCircuit tmp_ct = old_simple_read_component(null, null);
                                            if (tmp_ct == null) return null;
                                            tmp_ct.RecalculateDependentValues(new_basic_scale);
                                            comp_coll.AddRange(tmp_ct.Components);
                                            // The temporary circuit's file name is cleared, so
                                            // pasted components carry no link to a file.
                                            tmp_ct.file_name = "";

                                            return comp_coll;
                                        }
                                    }
                                    else
                                        _f3873_();
                                }
                                else if (input.NodeType == XmlNodeType.EndElement)
                                {
                                    break;
                                }
                            }
                        } 
                        else if (input.NodeType == XmlNodeType.EndElement)
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    // The reader is always closed and cleared, including on the early returns
                    // above.
                    input.Close();
                    input = null;
                }
            }
            catch
            {
            }
            return comp_coll;
        }
    }
}
