/*
 * Reads the editor's XML files into project, circuit-tree and settings objects, and builds trees
 * from folders and symbols from the clipboard. _f3879_ opens or reuses the shared reader `input`,
 * finds the root element and hands each sub-circuit element to ReadCircuitsTreeNode. That method
 * recurses once per nested sub-circuit and sends settings children to the small readers (_f386c_,
 * _f386d_, _f386f_, _f3870_, _f3871_, ReadSignalPlugCollection). The progress counter and the
 * recalculation flag are passed by ref, so the whole tree shares them. Each reader leaves `input`
 * on the end tag it stopped at, and the project and clipboard readers close `input` and set it
 * back to null when they finish.
 */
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
        // table. Where the circuit reader (_c1eb_.CircuitReader) or FTFileWrite reads or writes the same
        // element with the table's getter, the name below is that getter.
        private static string A_INHERIT => _f3627_; private static string A_CONSTANT_VALUE => _f36af_; private static string A_SI_UNIT => _f3686_; private static string X_DISTANCE => _f36ad_;
        private static string X_TARGET_FRAME => _f361a_; private static string A_FILENAME => _f359e_; private static string X_DEFAULT_COMP => _f35b4_; private static string X_GRAFCET_SETTINGS => _f35ba_;
        private static string X_RASTER_RESIZE_TOL => _f35c2_; private static string X_DEFLUIDDATASET => _f35c3_; private static string X_DESIG_FORMAT => _f3535_; private static string X_SUMMARY_SHEET => _f3604_;
        private static string A_TITLE => _f3605_; private static string A_FOOTER => _f3606_; private static string A_DESCRIPTION_FILTER => _f3608_; private static string X_PRODUCT_CATALOG => _f3536_;
        private static string A_CATALOG_NR => _f3537_; private static string A_BOM_SHOW => _f3603_; private static string A_ID => _f35d0_; private static string X_DICTLIST => _f3691_;
        private static string X_DICTLIST_FILE => _f3693_; private static string X_LIBRARY_FILE => _f35fc_; private static string A_FORMAT_FLUIDIC => _f352c_; private static string A_FORMAT_ELECTRIC => _f352d_;
        private static string A_FORMAT_FILENAME => _f3534_; private static string A_FORMAT_STMTLIST => _f3628_; private static string A_FORMAT_BOM => _f3629_; private static string A_FORMAT_WIRELIST => _f362a_;
        private static string A_FORMAT_CONNDIAG => _f362b_; private static string A_VALUE => _f35e1_;
        // The others are the slots that the writers (FTFileWrite, _c1eb_.CircuitWriter) write for the same
        // element or attribute, so what they write this file reads back.
        private static string A_MODELL_VB => _f35b5_; private static string A_MODELL_PIPE => _f35b6_; private static string A_LINE_LEAKAGE => _f35b7_; private static string A_LINE_LEAKAGE2 => _f35b8_;
        private static string A_LINE_V_LEAKAGE => _f35c4_; private static string A_LINE_HEAT_TRANS => _f35c5_; private static string A_HEAT_EXCHANGER => _f35c6_; private static string A_LINE_THERMAL_EXCHANGE => _f35c7_;
        private static string A_HEAT_EXCHANGER_FIX_COOL_TEMP => _f35c8_; private static string A_DIMENSION_DELTA_PRESS_EPS => _f35c9_; private static string A_DIMENSION_DELTA_MASS_FLOW_EPS => _f35ca_; private static string A_DIMENSION_DELTA_TEMP_EPS => _f35cb_;
        private static string A_DIMENSION_CHECK_EPS => _f35cc_; private static string A_DIMENSION_DELTA_VOLUME_EPS => _f35cd_; private static string A_DIMENSION_DELTA_POS_EPS => _f35ce_; private static string A_MODELL_LINE_TEMP => _f35b9_;
        private static string A_GRAFCET_MODE => _f35bb_; private static string A_GRAFCET_STEP_NUMBERS => _f35bc_; private static string A_GRAFCET_TRANS_COND => _f3717_; private static string A_GRAFCET_ACTION_QUAL => _f3718_;
        private static string A_GRAFCET_STEP_WIDTH => _f35bd_; private static string A_GRAFCET_STEP_HEIGHT => _f35be_; private static string A_GRAFCET_ACTION_WIDTH => _f35bf_; private static string A_GRAFCET_TRANS_LENGTH => _f35c0_;
        private static string A_GRAFCET_LINE_SPACING => _f35c1_; private static string A_NAME => _f35ef_; private static string A_TYPE => _f3577_; private static string X_CIRCUIT => _f359b_;
        private static string X_CIRCUIT_TYPE_BBL => _f3614_; private static string X_DICTLIST_ROOT => _f3692_; private static string X_LIBRARY_FILE_PATH => _f3617_; private static string X_SIMPLE_COMP_EMBEDDED => _f3615_;
        /// <summary>
        /// A_TEMPLATE2 and X_SIMPLE_COMP_EMBEDDED both use the _f3615_ entry, so the embedded
        /// symbol's template is read from an attribute with the same name as its element.
        /// </summary>
        private static string A_COUNT => _f3619_; private static string A_NS => _f3597_; private static string A_TEMPLATE_ATTRIB => _f3598_; private static string A_TEMPLATE2 => _f3615_;
        private static string X_PARTNR => _f35fd_; private static string X_DESIGNATION => _f35ff_; private static string A_AUTO_DESIGN => _f36ea_; private static string A_FORMAT => _f35d4_;
        private static string X_DESCRIPTION => _f3613_; private static string X_INFO => _f35ac_; private static string X_WIRE_COLOR => _f36ca_; private static string X_WIRE_TYPE => _f36cb_;
        private static string A_WIRE_VALUE => _f35d5_; private static string X_NEUTRAL_WIRE => _f36ce_; private static string X_SIGNAL_PLUG => _f35df_; private static string A_UNIT => _f3625_;
        private static string A_ORIG_TYPE => _f35d2_; private static string A_INHERITED => _f3626_;
        private static string A_BMP_TYPE => _f3583_; private string X_CIRCUITTYPE_SYMBOLBAR => _f3719_; private static string X_SIMPLE_COMPONENT => _f3571_;
        // _f3889_ writes a parameter under its kind's name (_f2dda_), "parameter" for these.
        private static string X_RESET_PARAMS => _f35dc_;   // the parameter kind's element, as _f3889_ writes it





        /// <summary>
        /// Copies the attributes of the current element onto sim_mod and does not move the reader.
        /// Each call passes the field's current value as its fallback, so a missing attribute
        /// leaves that field as it was.
        /// </summary>
        private void _f386c_(_c1d4_._c1d5_ sim_mod)
        {
            sim_mod.inherit = _f3791_(A_INHERIT, sim_mod.inherit);
            sim_mod._f3347_ = _f3791_(A_MODELL_VB, sim_mod._f3347_);
            sim_mod._f3345_ = _f376f_(A_MODELL_PIPE, sim_mod._f3345_);
            sim_mod._f3346_ = _f376f_(A_LINE_LEAKAGE, sim_mod._f3346_);
            sim_mod._f3348_ = _f3791_(A_LINE_LEAKAGE2, sim_mod._f3348_);
            sim_mod._f3349_ = _f3792_(A_LINE_V_LEAKAGE, sim_mod._f3349_);
            sim_mod._f334a_ = _f3792_(A_LINE_HEAT_TRANS, sim_mod._f334a_);
            sim_mod._f334b_ = _f3792_(A_HEAT_EXCHANGER, sim_mod._f334b_);
            sim_mod._f334c_ = _f3792_(A_LINE_THERMAL_EXCHANGE, sim_mod._f334c_);
            sim_mod._f334d_ = _f3792_(A_HEAT_EXCHANGER_FIX_COOL_TEMP, sim_mod._f334d_);
            sim_mod._f334e_ = _f3792_(A_DIMENSION_DELTA_PRESS_EPS, sim_mod._f334e_);
            sim_mod._f334f_ = _f3792_(A_DIMENSION_DELTA_MASS_FLOW_EPS, sim_mod._f334f_);
            sim_mod._f3350_ = _f3792_(A_DIMENSION_DELTA_TEMP_EPS, sim_mod._f3350_);
            sim_mod._f3351_ = _f3791_(A_DIMENSION_CHECK_EPS, sim_mod._f3351_);
            sim_mod._f3352_ = _f3792_(A_DIMENSION_DELTA_VOLUME_EPS, sim_mod._f3352_);
            sim_mod._f3353_ = _f3792_(A_DIMENSION_DELTA_POS_EPS, sim_mod._f3353_);
            sim_mod._f3354_ = _f3791_(A_MODELL_LINE_TEMP, sim_mod._f3354_);
        }

        private void _f386d_(_c1d4_._c1d6_ grafcet)
        {
            grafcet.inherit = _f3791_(A_INHERIT, grafcet.inherit);
            // The mode is read as an int and cast back to the enum, so a stored number with no
            // named value is kept as that number.
            grafcet._f3356_ = (_c1d4_._c1d6_.GrafcetMode)_f378c_(A_GRAFCET_MODE, (int)grafcet._f3356_);
            grafcet._f3357_ = _f3791_(A_GRAFCET_STEP_NUMBERS, grafcet._f3357_);
            grafcet._f3358_ = _f3791_(A_GRAFCET_TRANS_COND, grafcet._f3358_);
            grafcet._f3359_ = _f3791_(A_GRAFCET_ACTION_QUAL, grafcet._f3359_);
            grafcet._f335a_ = _f3792_(A_GRAFCET_STEP_WIDTH, grafcet._f335a_);
            grafcet._f335b_ = _f3792_(A_GRAFCET_STEP_HEIGHT, grafcet._f335b_);
            grafcet._f335c_ = _f3792_(A_GRAFCET_ACTION_WIDTH, grafcet._f335c_);
            grafcet._f335d_ = _f3792_(A_GRAFCET_TRANS_LENGTH, grafcet._f335d_);
            grafcet._f335e_ = _f3792_(A_GRAFCET_LINE_SPACING, grafcet._f335e_);
        }

        // ###################################################################################################################################

        private void _f386e_(List<FTParameterReal> param_list)
        {
            // A self-closing element has no end tag, so reading into it would run on into the
            // following siblings and stop only at the parent's end tag.
            if (!input.IsEmptyElement)
            {
                // Parameters are looked up by name. Dictionary.Add throws on a repeated name, and
                // this happens outside the try, so the names in param_list must all differ.
                Dictionary<string, FTParameterReal> _params = new Dictionary<string, FTParameterReal>();
                foreach (FTParameterReal p in param_list)
                    _params.Add(p.name, p);

                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (input.Name == X_RESET_PARAMS)
                        {
                            try
                            {
                                // The id attribute picks the parameter. Ids that match no name in
                                // the list are ignored.
                                string name = _f3775_(A_ID, "");
                                if (_params.ContainsKey(name))
                                {
                                    FTParameter param = _params[name];
                                    if (param != null)
                                    {
                                        string unit = _f3775_(A_SI_UNIT, "");
                                        // The value is set together with its SI unit string. A
                                        // missing value reads as 0.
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
                        // Reading stops at the first end tag, and the reader stays on it for the
                        // caller.
                        return;
                    }
                }
            }
        }

        private void _f386f_(_c1d4_._c1d7_ circ_sim_tol_params)
        {
            circ_sim_tol_params.inherit = _f3791_(A_INHERIT, circ_sim_tol_params.inherit);
            // The two tolerance parameters are matched by name against the children of the current
            // element.
            _f386e_(new List<FTParameterReal>() { circ_sim_tol_params._f335f_, circ_sim_tol_params._f3360_ });
        }

        private void _f3870_(_c1d4_._c1d8_ cir_def_fluid)
        {
            cir_def_fluid.inherit = _f3791_(A_INHERIT, cir_def_fluid.inherit);

            // The seven fluid parameters are updated in place through the list, so the objects
            // inside cir_def_fluid receive the values.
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
        /// Builds a new DesignationFormat, so each missing attribute falls back to that type's own
        /// default rather than a node's earlier value. It reads attributes only and does not move
        /// the reader.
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
        /// Reads the child elements of a component or line until the first end tag and fills line's
        /// part number, designation, description, info, wire data and attributes. Each child that
        /// has a non-empty format attribute adds an _s51_ entry to comp_coll.
        /// </summary>
        private void ReadComponentOrLine(FTLine line, string _name, List<_s51_> comp_coll)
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
                        // A missing auto-designation flag reads as false.
                        line._f21e4_ = _f3791_(A_AUTO_DESIGN, false);

                        string format = _f3775_(A_FORMAT, "");
                        if ((format != null) && (format.Length > 0))
                        {
                            // The designation's own format is recorded with a null attribute,
                            // unlike the attribute formats further down.
                            _s51_ _c = new _s51_(line, _name, null, format);
                            comp_coll.Add(_c);
                        }
                    }
                    else
                    if (input.Name == X_DESCRIPTION)
                        line.DKI.description = _f3775_(A_VALUE, "");
                    else
                    if (input.Name == X_INFO)
                        line.DKI._f1344_ = _f3775_(A_VALUE, null);
                    else
                    if (input.Name == X_WIRE_COLOR)
                    {
                        // The wire settings are applied only when the line has a Wire object.
                        // Otherwise they are read nowhere and dropped.
                        if (line.Wire != null)
                            line.Wire._f264c_ = _f3775_(A_WIRE_VALUE, "");
                    }
                    else
                    if (input.Name == X_WIRE_TYPE)
                    {
                        if (line.Wire != null)
                            line.Wire._f2652_ = _f3775_(A_WIRE_VALUE, "");
                    }
                    else
                    if (input.Name == X_NEUTRAL_WIRE)
                    {
                        if (line.Wire != null)
                            line.Wire._f1d88_ = _f3791_(A_VALUE, false);
                    }

                    else
                    if ((input.Name == X_SIGNAL_PLUG)&&(input.HasAttributes))
                    {
                        // An attribute needs a non-empty type (the name attribute) and a non-null
                        // value, or it is skipped.
                        string _attr_name = _f3775_(A_ID, "");
                        string _attr_type = _f3775_(A_NAME, "");
                        string _attr_value = _f3775_(A_VALUE, "");
                        string _attr_unit = _f3775_(A_UNIT, "");

                        if ((_attr_type != null)&&(_attr_type.Length > 0)&&(_attr_value!=null))
                        {
                            FTComponent.ComponentAttribute _attr = null;
                            if (!string.IsNullOrEmpty(_attr_name))
                                _attr = line.DKI.SetAttribute(_attr_name, _attr_type, _attr_value, _attr_unit);
                            else
                            {
                                if (line._f2ae9_ == null) line._f2ae9_ = new List<FTComponent.ComponentAttribute>();

                                string orig_attr_type = _f3775_(A_ORIG_TYPE, "");
                                // A stored original type that starts with "~" replaces the type.
                                // For example, name "Flow" with orig-type "~q" is stored under
                                // type "~q".
                                if ((orig_attr_type != null) && (orig_attr_type.StartsWith("~"))) _attr_type = orig_attr_type;
                                _attr = new FTComponent.ComponentAttribute(_attr_type, _attr_value, _attr_unit);
                                // The inherited flag is read from A_INHERITED here, while
                                // ReadSignalPlugCollection reads it from A_INHERIT.
                                _attr._f2a31_ = _f3791_(A_INHERITED, false);

                                line._f2ae9_.Add(_attr);
                            }

                            if ((line != null) && (comp_coll != null))
                            {
                                string _format = _f3775_(A_FORMAT, "");
                                if ((_format != null) && (_format.Length > 0))
                                {
                                    // The entry keeps a reference to the attribute object just
                                    // created or set, along with the line and _name.
                                    _s51_ _c = new _s51_(line, _name, _attr, _format);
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
        /// Collects attribute elements until the first end tag and returns them in document order.
        /// The list is empty when there are none, never null.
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
                        bool _inherited = _f3791_(A_INHERIT, false);
                        
                        if ((_attr_type != null) && (_attr_type.Length > 0) && (_attr_value != null))
                        {
                            FTComponent.ComponentAttribute _attr = null;
                            if (!string.IsNullOrEmpty(_attr_name))
                            {
                                string orig_attr_type = _f3775_(A_ORIG_TYPE, "");
                                // Here the "~" original type is used only for attributes that have
                                // an id, which is the reverse of ReadComponentOrLine.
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

                            // The flag is set on both kinds of attribute and defaults to false.
                            _attr.inherited = _inherited;

                            _coll.Add(_attr);
                        }
                    }
                    else
                        _f3873_();
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    // The loop breaks instead of returning so the collected list is still
                    // returned. It also ends with that list when the input runs out.
                    break;
                }
            }

            return _coll;
        }


        /// <summary>
        /// Reclassifies a newly built component from its graphics. Text objects are left alone. A
        /// single empty layer with _f2af0_ equal to 2 becomes a LineEnd. A plain Component gets a
        /// minimum size, and a single-primitive layer turns it into a shape type.
        /// </summary>
        private static void _f3872_(FTComponent new_component)
        {
            if (new_component._f26c6_ != FTObject.ObjectType.Text)
            {

                // testing to identify classless symbols as LineEndPoints...
                if ((new_component.GraphProps.Layers != null) && (new_component.GraphProps.Layers.Length == 1))
                    if ((new_component.GraphProps.Layers[0].get_prim_count < 1) && (new_component._f2af0_ == 2))
                    {
                        // The return skips the size fix below, so a LineEnd keeps its extent as
                        // read.
                        new_component._f26c6_ = FTObject.ObjectType.LineEnd;
                        return;
                    }

                if (new_component._f26c6_ == FTObject.ObjectType.Component)
                {
                    // Each side is fixed on its own. An extent of 0.5 x 10 becomes 4 x 10.
                    if ((new_component.GraphProps.extent.Width < 1.0) || (new_component.GraphProps.extent.Height < 1.0))
                    {
                        if (new_component.GraphProps.extent.Width < 1.0) new_component.GraphProps.extent.Width = 4.0;
                        if (new_component.GraphProps.extent.Height < 1.0) new_component.GraphProps.extent.Height = 4.0;
                    }


                    // Only a single layer with one primitive is treated as a plain drawing shape.
                    if ((new_component.GraphProps.Layers != null) && (new_component.GraphProps.Layers.Length == 1) && (new_component.GraphProps.Layers[0].get_prim_count == 1))
                    {
                        FTComponent.ComponentGraphics._c12c_._s23_[] prims = new_component.GraphProps.Layers[0]._f28a7_;
                        // Arc, Ellipse and _e160_ all map to Circle. A primitive kind not tested
                        // here leaves the type as Component.
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Circle) new_component._f26c6_ = FTObject.ObjectType.Circle;
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Arc) new_component._f26c6_ = FTObject.ObjectType.Circle; 
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Ellipse) new_component._f26c6_ = FTObject.ObjectType.Circle;
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e160_) new_component._f26c6_ = FTObject.ObjectType.Circle;
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Rectangle) new_component._f26c6_ = FTObject.ObjectType.Rectangle;
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line) new_component._f26c6_ = FTObject.ObjectType.Line;
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_) new_component._f26c6_ = FTObject.ObjectType.Arrow;
                        if (prims[0]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15f_) new_component._f26c6_ = FTObject.ObjectType.Bitmap;
                    }

                }
            }

        }


        /// <summary>
        /// Builds one tree node from the current sub-circuit element and recurses for nested ones.
        /// count and _recalc are passed by ref, so progress counts elements across the whole tree
        /// and an embedded symbol at any depth sets the flag.
        /// </summary>
        private FTTreeNode ReadCircuitsTreeNode(FTTreeNode parent, string file_dir, FTCircuit[] currently_opened_cts, Dictionary<string, FTCircuit> sym_lib_graphics, SetProgressBarValueDelegate set_progress_val, int count_total, ref int count, ref bool _recalc, bool take_old)
        {
            FTTreeNode node = new FTTreeNode(parent);

            if (input.HasAttributes)
                node.text = _f3775_(A_NAME, "");

            if (!input.IsEmptyElement)
            {
                // Every node, nested ones included, reserves the whole tree's count_total as its
                // list capacity. Circuits is left unassigned here for an empty element.
                node.Circuits = new List<FTCircuit>(count_total);

                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        #region Update Progress Bar


                        if (set_progress_val != null)
                        {
                            // The count before the increment decides when to report, so every
                            // tenth element sends an update. For example, with count_total 200,
                            // the element seen at count 10 reports 11 * 100 / 200 = 5.
                            int new_count = count; count++;
                            if ((new_count % 10) == 0)
                            {
                                // With count_total below 1 the progress is 0, which avoids a
                                // division by zero.
                                int progress = ((count_total < 1) ? 0 : (count * 100 / count_total));
                                set_progress_val(progress);
                            }
                        }


                        #endregion


                        if (input.Name == X_DISTANCE)
                        {
                            // A missing value defaults to 1.5 in mm. The converted value is then
                            // stored divided by that same 1.5.
                            double _constant_value = _f376f_(A_CONSTANT_VALUE, 1.5);
                            node._f2131_ = _f377f_(A_SI_UNIT, FTUnitLength.Unit_mm);
                            node._f1ddc_ = FTConvert._f3000_(_constant_value, node._f2131_) / 1.5;
                            node._f2132_ = _f3791_(A_INHERIT, node._f2132_);
                        }
                        else
                        if (input.Name == X_TARGET_FRAME)
                        {
                            // A relative file name is resolved against file_dir, which at the top
                            // level is the project file's folder.
                            node._f2125_.file_name = GetAbsPath(_f3775_(A_FILENAME, ""), file_dir);
                            node._f2125_._f25f3_ = _f3791_(A_INHERIT, false);
                            // The frame's child content is read only when the element has any.
                            if (!input.IsEmptyElement)
                                _f37cb_(node._f2125_);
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
                            // The element's id is kept, and then _f3873_ is called on the rest of
                            // the element.
                            node._f1113_ = _f3775_(A_ID, null);
                            _f3873_();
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
                            // A self-closing library element leaves _f2ae9_ unchanged instead of
                            // clearing it.
                            if (!input.IsEmptyElement)
                            {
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
                                if (currently_opened_cts != null)
                                {
                                    foreach (FTCircuit circ in currently_opened_cts)
                                    {
                                        // Paths are compared without regard to case, so a circuit
                                        // that is already open is reused at its first match
                                        // instead of being loaded again.
                                        if (_s.ToUpperInvariant() == circ.file_name.ToUpperInvariant())
                                        {
                                            node.Circuits.Add(circ);
                                            found = true;
                                            break;
                                        }
                                    }
                                }

                                if (!found)
                                    node._f32a2_(_s, _f809_, _f3727_, _f3728_);
                            }
                        }

                        #endregion

                        #region Read Embedded Symbol

                        else
                        if (input.Name == X_SIMPLE_COMP_EMBEDDED)
                        {
                            if (!input.IsEmptyElement)
                            {
                                // The recalculation flag is set before the symbol is read, so it
                                // stays true even when _f384a_ returns null.
                                _recalc = true;
                                string ns = _f3775_(A_NAME, "");

                                // Only the file part of the name is kept. If GetFileName throws or
                                // yields an empty string, as for "lib\", the raw attribute is used
                                // instead.
                                try { ns = Path.GetFileName(ns); }
                                catch { ns = null; }
                                if (string.IsNullOrEmpty(ns)) ns = _f3775_(A_NAME, "");

                                string _template = _f3775_(A_TEMPLATE2, "");
                                FTCircuit c = _f384a_(null, file_dir, sym_lib_graphics);
                                if (c != null)
                                {
                                    c.file_name = ns;
                                    c.template = _template;

                                    try
                                    {
                                        if (string.IsNullOrEmpty(c.file_name))
                                        {
                                            // A circuit with no file name gets one built from
                                            // _f211d_, "_" and its description, passed through
                                            // FTCircuit._f2047_. Any failure leaves the name
                                            // empty.
                                            string ff_name = c._f211d_ + "_" + c.description;
                                            if (!string.IsNullOrEmpty(ff_name))
                                                c.file_name = FTCircuit._f2047_(ff_name);
                                        }
                                    }
                                    catch
                                    { }

                                    node._f32a2_(c);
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
                            // This gate applies only to top-level sub-circuits when take_old is
                            // set. It takes a parity from the name: the first up to two characters
                            // parsed as an int, or else the XOR of all characters.
                            if (take_old && (parent == null))
                            {
                                string _txt = _f3775_(A_NAME, "");
                                int _n_check = 0;
                                // For "12ab" the parse gives 12, which is even. For "ab", 'a' (97)
                                // XOR 'b' (98) = 3, which is odd. An empty name gives 0, which is
                                // even.
                                if (!int.TryParse(_txt.Substring(0, Math.Min(2, _txt.Length)), out _n_check))
                                {
                                    foreach (char _c in _txt)
                                        _n_check ^= _c;
                                }
                                _parallel_mode = (_n_check % 2) == 0;
                            }

                            // Without a progress callback, odd-parity sub-circuits are skipped.
                            // With one, even-parity ones are skipped. So a pass with a callback
                            // and a pass without one read disjoint sets.
                            if (take_old && (parent == null))
                                if ((((set_progress_val == null) && (!_parallel_mode)) || ((set_progress_val != null) && _parallel_mode)))
                                {
                                    _f3873_();
                                    continue;
                                }

                            // The nested call gets this node as parent, so the parity gate above
                            // never applies below the top level.
                            FTTreeNode new_subnode = ReadCircuitsTreeNode(node, file_dir, currently_opened_cts, sym_lib_graphics, set_progress_val, count_total, ref count, ref _recalc, take_old);
                            if (new_subnode != null)
                            {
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
                        // Reached at this node's own end tag, because each nested sub-circuit's
                        // end tag is consumed by its own recursive call.
                        return node;
                    }
                }
            }

            return node;
        }




        /// <summary>
        /// Loads a project file into an FTProject with its circuit tree, or returns null when the
        /// file is missing or cannot be opened. take_old and set_progress_val together choose which
        /// top-level sub-circuits are read, through the parity gate in ReadCircuitsTreeNode.
        /// </summary>
        public FTProject _f3879_(string filename, FTCircuit[] currently_opened_cts, Dictionary<string, FTCircuit> sym_lib_graphics, SetProgressBarValueDelegate set_progress_val, bool take_old)
        {
            FTProject project = new FTProject(filename);
            if ((filename == null) || !File.Exists(filename)) return null;
            try
            {
                // The file is opened only when no reader is set. An `input` that is already
                // assigned is read from its current position.
                if ((filename != null) && (input == null))
                {
                    // The password callback is asked only when one is set and _f3730_ says the
                    // file needs it. The answer is kept in `password` for the end of this method.
                    if ((_f3727_ != null) && (_f3730_(filename)))
                        password = _f3727_(this, filename);

                    if (!_f3741_(filename))
                        return null;
                }

                
                try
                {
                    // ReadCircuitTemplateRoot
                    int count = 0; int count_total = 100;
                    bool recalc = false;

                    while (input.Read())
                    {
                        // Only an element that _f372b_ accepts is treated as the root. Nodes
                        // before it are read past.
                        if ((input.NodeType == XmlNodeType.Element) && (_f372b_()))
                        {
                            _f254a_ = _f3775_(A_NS, "");
                            _f13be_ = _f3775_(A_TEMPLATE_ATTRIB, "");

                            if (sym_lib_graphics != null) // if loaded as symbol
                            {
                                // The template version is checked only when loading as a symbol,
                                // that is, when sym_lib_graphics is given. It is parsed with the
                                // _f3a_ format provider, and "1.0" sets legacy mode while "1.1"
                                // does not.
                                _f3720_ = _f3775_("template-version", "");
                                double requested = 0;
                                if (double.TryParse(_f3720_, System.Globalization.NumberStyles.Float, _f3a_, out requested))
                                    if (requested < 1.1)
                                        _f32ac_ = project.isLegacyMode = true;
                            }

                            project._namespace = _f254a_;
                            project._version = _f13be_;

                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    if ((input.Name == X_CIRCUIT) &&
                                        (_f3775_(A_TYPE, "") == X_CIRCUIT_TYPE_BBL))
                                    {
                                        // The declared count sets the progress scale, so the
                                        // percentage runs over the number of elements the file
                                        // states.
                                        count_total = _f378c_(A_COUNT, count_total);
                                        project._f32a9_ = ReadCircuitsTreeNode(null, Path.GetDirectoryName(filename), currently_opened_cts, sym_lib_graphics, set_progress_val, count_total, ref count, ref recalc, take_old);
                                    }
                                    else
                                    if (!_f372b_()) _f3873_();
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

                    // Records whether any embedded symbol was read anywhere in the tree.
                    project._f14ef_ = recalc;
                    try
                    {
                        if (project._f32a9_ != null)
                        foreach (FTCircuit c in project._f32a9_)
                        {
                            // For each circuit with a _f20b5_ list, _f20b4_ is rebuilt as the IDs
                            // of every circuit in the tree whose _f3292_ or _f3293_ value is in
                            // that list. This compares every pair of circuits, and a failure on
                            // one pair is skipped.
                            if (c.PartsListSettings._f20b5_ != null)
                            {
                                // Create new
                                c.PartsListSettings._f20b4_ = new List<long>();

                                foreach (FTCircuit rc in project._f32a9_)
                                {
                                    try
                                    {
                                        if (c.PartsListSettings._f20b5_.Contains(project._f32a9_._f3292_(rc)))
                                            c.PartsListSettings._f20b4_.Add(rc.ID);
                                        else if (c.PartsListSettings._f20b5_.Contains(project._f32a9_._f3293_(rc)))
                                            c.PartsListSettings._f20b4_.Add(rc.ID);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch { }


                    // _f10e6_ runs only when an embedded symbol was read.
                    if (recalc) project._f10e6_();

                    // The project takes the first non-empty _f201a_ in the tree's enumeration
                    // order.
                    foreach (FTCircuit new_named_block in project._f32a9_)
                        if (!string.IsNullOrEmpty(new_named_block._f201a_))
                        {
                            project._f201a_ = new_named_block._f201a_;
                            break;
                        }

                    if ((password != null) && (project._f32a9_ != null))
                    {
                        project._f32a9_.password = password;
                        // The tree always gets the password. Only the shared _f2557_ password is
                        // also copied onto each circuit.
                        if (password == SharedResources._f2557_)
                        {
                            foreach (FTCircuit c in project._f32a9_)
                                c.password = password;
                        }
                    }
                }
                catch
                {
                }
                // The inner catch swallows read failures, so the reader is still closed and
                // cleared and the partial project is returned. Only failures outside it return
                // null.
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
            // Same as the full overload without progress reporting and with take_old false.
            return (_f3879_(filename, currently_opened_cts, sym_lib_graphics, null, false));
        }

        public FTProject _f3879_(string filename, FTCircuit[] currently_opened_cts)
        {
            // Same as the full overload without a symbol graphics table, progress reporting or
            // take_old.
            return (_f3879_(filename, currently_opened_cts, (Dictionary<string, FTCircuit>)null, null, false));
        }


        /// <summary>
        /// Builds a tree that mirrors a folder. Each readable file becomes a circuit, and each
        /// subfolder becomes a child node built by recursion. Returns null when the folder is
        /// missing or cancellation was requested before the work was done.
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
                // The root namespace and version are cleared before each file so one file's values
                // do not carry over to the next.
                _f13be_ = null; _f254a_ = null;
                if ((worker != null) && (worker.CancellationPending)) return null;

                #region Update Progress Bar


                if (set_progress_val != null)
                {
                    // This uses the same reporting rule as ReadCircuitsTreeNode: one update for
                    // every tenth file, shared across folders through the ref count.
                    int new_count = count; count++;
                    if ((new_count % 10) == 0)
                    {
                        int progress = ((count_total < 1) ? 0 : (count * 100 / count_total));
                        set_progress_val(progress);
                    }
                }


                #endregion

                FTCircuit node = null;
                // The extension check ignores case. Files other than .ct, .circ and .xml are
                // skipped.
                string _extension = Path.GetExtension(fname).ToUpperInvariant();
                if (_extension == ".CT")
                    node = new FTCircuit(fname, _f809_);
                else if ((_extension == ".CIRC") || (_extension == ".XML"))
                    node = _f384a_(fname, null);

                if (node != null)
                if (string.Compare(Path.GetFileNameWithoutExtension(fname), "dirinfo", true) == 0)
                {
                    if ((node.description != null) && (node.description.Length > 0))
                        new_node.text = node.description;
                }
                else
                {
                    // Called with 1.0 here, where the clipboard reader passes new_basic_scale.
                    node._f2146_(1.0);
                    new_node._f32a2_(node);
                }

            }

            string[] dirs = Directory.GetDirectories(path);
            new_node._f3262_ = new List<FTTreeNode>(dirs.Length);
            foreach (string s in dirs)
            {
                // A subfolder that returns null is left out. After a cancellation, each later
                // subfolder returns null at once, so the parent returns the part of the tree
                // already built.
                FTTreeNode new_subnode = BuildTreeNodeFromDir(s, set_progress_val, count_total, ref count, worker);
                if (new_subnode != null)
                {
                    new_node._f3262_.Add(new_subnode);
                    // The parent link is set here because the recursive call creates each node
                    // with a null parent.
                    new_subnode.Parent = new_node;
                }
            }

            return new_node;
        }

        public bool _f387d_()
        {
            // Only this program's own clipboard format counts. Clipboard access in WinForms needs
            // an STA thread.
            return Clipboard.ContainsData(FTClipBoardDataFormat);
        }

        /// <summary>
        /// Reads components from the clipboard's symbol-bar XML and rescales them to
        /// new_basic_scale. Returns null when there is no usable clipboard data, and an empty
        /// collection when no matching circuit is found or reading fails.
        /// </summary>
        public FTCircuit._cee_<FTComponent> _f387e_(double new_basic_scale)
        {
            if (!_f387d_())
                return null;

            FTCircuit._cee_<FTComponent> comp_coll = new FTCircuit._cee_<FTComponent>();

            try
            {
                string _clip_data = (string)Clipboard.GetData(FTClipBoardDataFormat);
                // Text shorter than 5 characters cannot hold the "<?xml" prefix, so null is
                // returned.
                if ((_clip_data == null) || (_clip_data.Length < 5))
                    return null;

                // A new reader is created only for text that starts with "<?xml", in any case.
                // Other text leaves the existing `input` in use.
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
                        if ((input.NodeType == XmlNodeType.Element) && (_f372b_()))
                        {
                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    if ((input.Name == X_CIRCUIT) &&
                                        (_f3775_(A_TYPE, "") == X_CIRCUITTYPE_SYMBOLBAR))
                                    {
                                        // _f371f_ is true only when the stored bitmap-type
                                        // attribute equals the running application's
                                        // ProductVersion.
                                        _f371f_ = _f3775_(A_BMP_TYPE, "") == Application.ProductVersion;

                                        // The component-element name is searched in the whole
                                        // clipboard text, not just in this element.
                                        if (_clip_data.Contains(X_SIMPLE_COMPONENT))
                                        {
                                            FTCircuit tmp_ct = _f384a_(null, null);
                                            if (tmp_ct == null) return null;
                                            tmp_ct._f2146_(new_basic_scale);
                                            comp_coll.AddRange(tmp_ct.Components);
                                            // The file name is cleared after its components have
                                            // been copied into comp_coll.
                                            tmp_ct.file_name = "";

                                            // Returning here still runs the finally below, so the
                                            // reader is closed.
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
                    input.Close();
                    // `input` is cleared so that later calls create or open a new reader.
                    input = null;
                }
            }
            catch
            {
            }
            // Also reached after any exception, with whatever had been added, which is empty
            // unless the copy above had begun.
            return comp_coll;
        }
    }

    /// <summary>
    /// What the project reader keeps of a project file: the root's namespace and version, the
    /// legacy flag of old templates and the first circuit's _f201a_.
    /// </summary>
    public partial class FTProject
    {
        public string _namespace;
        public string _version;
        /// <summary>
        /// Set together with _f32ac_ when the project is loaded as a symbol and its
        /// template-version is below 1.1.
        /// </summary>
        public bool isLegacyMode;
        /// <summary>
        /// Copied from the first circuit in the tree that has a non-empty _f201a_.
        /// </summary>
        public string _f201a_;
    }
}
