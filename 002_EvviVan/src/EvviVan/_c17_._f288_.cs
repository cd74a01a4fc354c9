/*
 * Handles interaction on a circuit-editing form. It picks the line end nearest a click for
 * measuring and creates a virtual measuring component whose measured quantity and units come from
 * an explicit type or from the connector count and medium. It also follows text hitbox clicks into
 * couplings, attaches reference and ident labels to components, and cycles label display flags
 * from the keyboard. The rest syncs a list view with component selection, paints three banner
 * panels and resets edit state. Most members share the circuit in _f288_, the edit mode in _f296_
 * and the clicked component in _f2b6_. Every key press ends by calling ParentWnd._f121a_, except
 * when an active page splitter takes Escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using GalriVia;
using FTControls;
using PartsListCtrl;

namespace EvviVan
{
    public partial class _c17_ : Form
    {
        /// <summary>
        /// Returns the end of line that a measuring instrument may attach to nearest point, or
        /// null. An end qualifies if its component is not of ObjectType._e133_, or if
        /// _c143_._f2acf_ accepts the current measurement type. Any exception is swallowed and
        /// yields null.
        /// </summary>
        private GalriVia.FTConnector _f52c_(GalriVia.PointD point, GalriVia.FTLine line)
        {
            GalriVia.FTConnector result = null;
            try
            {
                // Nothing is chosen unless _f4ce_ accepts the line's own connector.
                if (this._f4ce_(line.connector))
                {
                    // The measurement type defaults to edit_vmeter_type. It is replaced by the
                    // type stored on the component found through _f29c_, if that lookup returns
                    // one.
                    GalriVia.FTComponent._c143_._ce7_ type = this.edit_vmeter_type;
                    GalriVia.FTComponent ftcomponent = this._f288_._f3e2_(this._f29c_);
                    if (ftcomponent != null)
                    {
                        type = ftcomponent._e13c_._f2901_;
                    }
                    GalriVia.FTConnector connector = line.connector;
                    GalriVia.FTConnector connection = connector.connection;
                    if (connection != null)
                    {
                        // Both ends are compared by their distance to point. If the connector is 3
                        // away and the connection 5, the connector wins when it qualifies. If the
                        // connector is closer but does not qualify, the connection is tried
                        // instead. If the connection is closer but does not qualify, the result
                        // stays null even when the connector would qualify.
                        double distConnector = GalriVia.FTCompare._f2fec_(connector.Center, point);
                        double distConnection = GalriVia.FTCompare._f2fec_(connection.Center, point);
                        if (distConnector < distConnection && (connector.component._f26c6_ != GalriVia.FTObject.ObjectType._e133_ || GalriVia.FTComponent._c143_._f2acf_(type)))
                        {
                            result = connector;
                        }
                        else if (connection.component._f26c6_ != GalriVia.FTObject.ObjectType._e133_ || GalriVia.FTComponent._c143_._f2acf_(type))
                        {
                            result = connection;
                        }
                    }
                    else if (connector.component._f26c6_ != GalriVia.FTObject.ObjectType._e133_ || GalriVia.FTComponent._c143_._f2acf_(type))
                    {
                        // A line end with no connection offers only its own connector, with the
                        // same qualification test.
                        result = connector;
                    }
                }
            }
            catch
            {
            }
            // Null here means the line was rejected, no end qualified, or something threw.
            return result;
        }

        /// <summary>
        /// Builds an 88 by 28 measuring component centred on center and adds it to _f288_. It
        /// returns the component, or null when the Diagnosis feature check fails or any step
        /// throws. The edit state is reset at the end in every case.
        /// </summary>
        private GalriVia.FTComponent _f52d_(GalriVia.PointD center, long[] connectorIds, GalriVia.FTObject._c297_ type, GalriVia.FTComponent._c143_._ce7_ meas_type)
        {
            GalriVia.FTComponent result = null;
            try
            {
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Diagnosis))
                {
                    // The single graphic element is drawn relative to the component origin,
                    // spanning -44..44 by -14..14, using colours and settings from
                    // ParentWnd._f11e2_ and SharedResources.
                    GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ grafikObj = default(GalriVia.FTComponent.ComponentGraphics._c12c_._s23_);
                    double width = 88d;
                    double height = 28d;
                    grafikObj._f27c9_(new GalriVia.PointD(-width / 2d, -height / 2d), new GalriVia._s19_(width, height), ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, GalriVia.SharedResources._f2535_.Color, ParentWnd._f11e2_._f10fa_);
                    // The constructor receives the component that _f288_._f3e2_ finds for _f2a7_;
                    // that lookup may return null.
                    GalriVia.FTComponent ftcomponent = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType._e13c_, this._f288_._f3e2_(this._f2a7_));
                    // Z-location is set to AboveAll while the graphics are configured and is
                    // overwritten with Foreground below, so Foreground is the value that remains.
                    ftcomponent.GraphProps._f2746_ = GalriVia.FTComponent.ComponentGraphics.ZLocation.AboveAll;
                    ftcomponent._f64e_ = false;
                    ftcomponent.GraphProps._f275e_("default");
                    ftcomponent.GraphProps._f28ab_(new GalriVia.FTComponent.ComponentGraphics._c12c_._s23_[]
                    {
                        grafikObj
                    }, 0);
                    // Shifts the origin so the box is centred: center (100,50) gives origin
                    // (56,36).
                    ftcomponent.GraphProps.origin = new GalriVia.PointD(center.X - width / 2d, center.Y - height / 2d);
                    ftcomponent.GraphProps.extent = new GalriVia._s19_(width, height);
                    ftcomponent.GraphProps._f2746_ = GalriVia.FTComponent.ComponentGraphics.ZLocation.Foreground;
                    ftcomponent._e13c_ = new GalriVia.FTComponent._c143_(connectorIds, type);
                    // An explicit meas_type wins, and its display unit comes from
                    // MeasuringDisplayUnitMapping. Otherwise the type is inferred from the medium
                    // and the connector count.
                    if (meas_type != GalriVia.FTComponent._c143_._ce7_.None)
                    {
                        ftcomponent._e13c_._f2901_ = meas_type;
                        string param_name = GalriVia.FTComponent._c143_.MeasuringDisplayUnitMapping[meas_type];
                        ftcomponent._e13c_.param.unit = GalriVia._c166_._c167_._c171_.GetParameterUnit(param_name);
                    }
                    else if (connectorIds != null)
                    {
                        // Electric: 1 connector gives CurrentCurrent, 2 give CurrentVoltage, 3
                        // give linesEffectivePower, each with a unit built from the corresponding
                        // SharedResources default. Any other count leaves the type the _c143_
                        // constructor set.
                        if (type == GalriVia.FTObject._c297_.Electric)
                        {
                            if (connectorIds.Length == 1)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.CurrentCurrent;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c17e_(GalriVia.FTConvert._f3049_(GalriVia.SharedResources.default_I_unit));
                            }
                            else if (connectorIds.Length == 2)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.CurrentVoltage;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c17f_(GalriVia.FTConvert._f304f_(GalriVia.SharedResources.default_U_unit));
                            }
                            else if (connectorIds.Length == 3)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.linesEffectivePower;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c185_(GalriVia.FTConvert._f306d_(GalriVia.SharedResources._f256a_));
                            }
                        }
                        // Pneumatic: 1 connector gives AbsolutePressure and 2 give
                        // PressureDifference, both using the pressure unit built from _f2565_.
                        if (type == GalriVia.FTObject._c297_.Pneumatic)
                        {
                            if (connectorIds.Length == 1)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.AbsolutePressure;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c17b_(GalriVia.FTConvert._f3037_(GalriVia.SharedResources._f2565_));
                            }
                            if (connectorIds.Length == 2)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.PressureDifference;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c17b_(GalriVia.FTConvert._f3037_(GalriVia.SharedResources._f2565_));
                            }
                        }
                        // Hydraulic: 1 connector gives RelativePressure and 2 give
                        // PressureDifference, with the same pressure unit as the pneumatic case.
                        if (type == GalriVia.FTObject._c297_.Hydraulic)
                        {
                            if (connectorIds.Length == 1)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.RelativePressure;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c17b_(GalriVia.FTConvert._f3037_(GalriVia.SharedResources._f2565_));
                            }
                            if (connectorIds.Length == 2)
                            {
                                ftcomponent._e13c_._f2901_ = GalriVia.FTComponent._c143_._ce7_.PressureDifference;
                                ftcomponent._e13c_.param.unit = new GalriVia._c166_._c167_._c171_._c17b_(GalriVia.FTConvert._f3037_(GalriVia.SharedResources._f2565_));
                            }
                        }
                    }
                    // The second unit and _f2d7e_ are derived from whatever _f2901_ ended up as,
                    // so they apply to both the explicit and the inferred paths.
                    ftcomponent._e13c_.param._f4f5_ = GalriVia._c166_._c167_._c171_.GetParameterUnit(GalriVia.FTComponent._c143_.MeasuringMoUnitMapping[ftcomponent._e13c_._f2901_]);
                    ftcomponent._e13c_.param._f2d7e_ = GalriVia.FTComponent._c143_._f2acb_(ftcomponent._e13c_._f2901_);
                    // Copies the circuit's _f2097_ layer onto the component only when _f2098_ is
                    // false.
                    if (!this._f288_._f2098_)
                    {
                        ftcomponent.GraphProps.layer = this._f288_._f2097_;
                    }
                    // In the _f2039_.None mode, _f21d5_ runs before the Add. After the Add, the
                    // insertion is registered under "~ActionInsertVirtualMeasuringInstrument", the
                    // circuit is flagged changed and the new component is selected.
                    if (this._f288_._f203a_ == FTCircuit._f2039_.None)
                    {
                        this._f288_._f21d5_();
                    }
                    this._f288_.Components.Add(ftcomponent);
                    if (this._f288_._f203a_ == FTCircuit._f2039_.None)
                    {
                        this._f288_._f220a_("~ActionInsertVirtualMeasuringInstrument", true);
                        this._f288_.SetChangedFlag();
                        ftcomponent.SelectObject();
                        if (meas_type == GalriVia.FTComponent._c143_._ce7_.None)
                        {
                            // _f54e_(false) is called only when the measurement type was inferred
                            // rather than passed in.
                            this._f54e_(false);
                        }
                    }
                    else if (meas_type == GalriVia.FTComponent._c143_._ce7_.None)
                    {
                        // In any other circuit mode, an inferred instrument is handed to ParentWnd
                        // through _f1664_ and then _f1668_, instead of being selected.
                        this.ParentWnd._f1664_(this._f288_, ftcomponent, null, 0, -1);
                        this.ParentWnd._f1668_(this._f288_, ftcomponent);
                    }
                    result = ftcomponent;
                }
            }
            catch
            {
            }
            // This reset sits outside the try, so even a failed insert returns both modes to
            // NormalMode and zeroes the draw points and connector IDs before ParentWnd._f121a_
            // runs.
            this._f29e_ = _c17_._f298_.NormalMode;
            this._f296_ = _c17_.EditMode.NormalMode;
            this._f29a_ = (this.draw_point2 = (this.draw_point3 = (this.draw_point4 = default(GalriVia.PointD))));
            this._f29b_ = (this.connector2ID = (this.connector3ID = 0L));
            this.ParentWnd._f121a_();
            return result;
        }

        /// <summary>
        /// Handles a click at window coordinates x,y on the component in _f2b6_. It runs couplings
        /// of kind _e161_ through _f4e9_, first those stored on the component and then those named
        /// by a hit text box target. Each run is gated by ParentWnd._f13e7_, and a false result
        /// from it ends the whole method.
        /// </summary>
        private void _f52e_(int x, int y)
        {
            // Stored couplings run only in NormalMode or _e2b_. Hitbox couplings below run in any
            // edit mode.
            if (this._f296_ == _c17_.EditMode.NormalMode || this._f296_ == _c17_.EditMode._e2b_)
            {
                if (this._f2b6_ != null && this._f2b6_._f392e_ != null)
                {
                    foreach (GalriVia.FTComponent._c135_ ftcomponent_coupling in this._f2b6_._f392e_)
                    {
                        if (ftcomponent_coupling._f2a2b_ == GalriVia.FTComponent._c135_._f2a29_._e161_)
                        {
                            if (!this.ParentWnd._f13e7_(null, this._f288_))
                            {
                                return;
                            }
                            this._f4e9_(ftcomponent_coupling);
                        }
                    }
                }
            }
            // Text hitboxes are tested only when _f2b6_._f2a50_ is set.
            if (this._f2b6_ != null && this._f2b6_._f2a50_)
            {
                List<GalriVia._c1d3_> hitboxes = this._f2b6_.GraphProps.text_box._f278a_._f32d2_;
                if (hitboxes != null)
                {
                    foreach (GalriVia._c1d3_ hb in hitboxes)
                    {
                        // The click is made relative to the component by subtracting its origin
                        // scaled by zoom, while x and y themselves stay unscaled. For example,
                        // x=300, origin.X=100 and zoom 1.5 give 150.
                        if (hb._f330d_(new Point((int)(x - this._f2b6_.GraphProps.origin.X * this.zoom), (int)(y - this._f2b6_.GraphProps.origin.Y * this.zoom))))
                        {
                            string target = hb.target;
                            if (!string.IsNullOrEmpty(target))
                            {
                                if (!this.ParentWnd._f13e7_(null, this._f288_))
                                {
                                    return;
                                }
                                // A new coupling of kind _e161_ is created for the hitbox target
                                // with link mode _e167_. Every hitbox that contains the point and
                                // has a non-empty target fires, so overlapping hitboxes each run
                                // their own coupling.
                                GalriVia.FTComponent._c135_._f2a2a_ linkMode = GalriVia.FTComponent._c135_._f2a2a_._e167_;
                                GalriVia.FTComponent._c135_ ftcomponent_coupling2 = new GalriVia.FTComponent._c135_(GalriVia.FTComponent._c135_._f2a29_._e161_, target, linkMode);
                                this._f4e9_(ftcomponent_coupling2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each component in tricon_list of ObjectType._e133_ with _f26e3_ set, this adds two
        /// text components bound to attributes: a hidden reference text (_f2fab_) and an ident text
        /// (_f2fa9_) whose visibility follows add_ident. Both are placed beside the component
        /// according to where its single connection lies. Any exception stops the remaining
        /// components silently.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void _f52f_(GalriVia.FTCircuit._cee_<GalriVia.FTComponent> tricon_list, bool add_ident, bool add_ref, GalriVia.FTCircuit circ, GalriVia.FTProject prj)
        {
            try
            {
                // Both label texts use ParentWnd's current font size rather than a fixed one.
                double orig_font_size = this.ParentWnd._f11e2_._f1190_;
                int no = 0;
                // used_ids collects every non-empty _f2fa9_ value on components with _f26e3_ set
                // in circ and in the other project circuits whose _f2020_ is false. A failure
                // while collecting leaves a partial set and processing continues.
                Dictionary<string, bool> used_ids = new Dictionary<string, bool>();
                List<GalriVia.FTCircuit> list_circuits;
                try
                {
                    List<GalriVia.FTCircuit> list = new List<GalriVia.FTCircuit>();
                    list.Add(circ);
                    list_circuits = list;
                    if (prj != null)
                    {
                        foreach (GalriVia.FTCircuit ftcircuit2 in prj._f32a9_)
                        {
                            if (ftcircuit2 != circ && !ftcircuit2._f2020_)
                            {
                                list_circuits.Add(ftcircuit2);
                            }
                        }
                    }
                    foreach (GalriVia.FTCircuit ftcircuit3 in list_circuits)
                    {
                        // Each circuit is locked while its component list is enumerated.
                        lock (ftcircuit3)
                        {
                            foreach (GalriVia.FTComponent component in ftcircuit3.Components)
                            {
                                if (component._f26e3_)
                                {
                                    string attributeValue = component.GetAttributeValue(GalriVia.FTConst._f2fa9_);
                                    if (!string.IsNullOrEmpty(attributeValue))
                                    {
                                        used_ids[attributeValue] = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // no is shared across all components, so generated idents keep rising through the
                // list instead of restarting at 1.
                foreach (GalriVia.FTComponent ftcomponent in tricon_list)
                {
                    if (ftcomponent._f26c6_ != GalriVia.FTObject.ObjectType._e133_)
                    {
                        continue;
                    }
                    if (!ftcomponent._f26e3_)
                    {
                        continue;
                    }
                    bool horiz = true;
                    double offsetX = 0.0;
                    double offsetY = 0.0;
                    GalriVia.FTComponent.ComponentGraphics._f273a_ horizontalAlignment = GalriVia.FTComponent.ComponentGraphics._f273a_.Center;
                    GalriVia.FTComponent.ComponentGraphics._f273b_ verticalAlignment = GalriVia.FTComponent.ComponentGraphics._f273b_.Center;
                    GalriVia.FTComponent.ComponentGraphics._f273a_ horizontalAlignment2 = GalriVia.FTComponent.ComponentGraphics._f273a_.Center;
                    GalriVia.FTComponent.ComponentGraphics._f273b_ verticalAlignment2 = GalriVia.FTComponent.ComponentGraphics._f273b_.Center;
                    List<GalriVia.FTConnector> ftconnectors = ftcomponent._f2af6_();
                    // Placement applies only to a single connector that has a connection. The
                    // rounded offset from the component origin to the connection origin picks the
                    // dominant axis. For example, dx=30 and dy=-5 is horizontal with dx>0, so
                    // offsetX becomes -16, the reference aligns Right and the ident aligns Left. A
                    // tie between |dx| and |dy| goes to the vertical branch.
                    if (ftconnectors.Count == 1 && ftconnectors[0].connection != null)
                    {
                        double distance = 16.0;
                        PointD origin = ftconnectors[0].connection.Origin;
                        double dx = Math.Round(origin.X - ftcomponent.GraphProps.origin.X);
                        origin = ftconnectors[0].connection.Origin;
                        double dy = Math.Round(origin.Y - ftcomponent.GraphProps.origin.Y);
                        if (Math.Abs(dx) > Math.Abs(dy))
                        {
                            if (dx > 0.0)
                            {
                                offsetX = -distance;
                                horizontalAlignment = GalriVia.FTComponent.ComponentGraphics._f273a_.Right;
                                horizontalAlignment2 = GalriVia.FTComponent.ComponentGraphics._f273a_.Left;
                            }
                            else
                            {
                                offsetX = distance;
                                horizontalAlignment = GalriVia.FTComponent.ComponentGraphics._f273a_.Left;
                                horizontalAlignment2 = GalriVia.FTComponent.ComponentGraphics._f273a_.Right;
                            }
                        }
                        else
                        {
                            // On the vertical axis the labels are rotated 90 degrees below. The
                            // horizontal alignments are swapped here because, after rotation, they
                            // act along the component's vertical side.
                            horiz = false;
                            if (dy > 0.0)
                            {
                                offsetY = -distance;
                                horizontalAlignment = GalriVia.FTComponent.ComponentGraphics._f273a_.Left;
                                horizontalAlignment2 = GalriVia.FTComponent.ComponentGraphics._f273a_.Right;
                            }
                            else
                            {
                                offsetY = distance;
                                horizontalAlignment = GalriVia.FTComponent.ComponentGraphics._f273a_.Right;
                                horizontalAlignment2 = GalriVia.FTComponent.ComponentGraphics._f273a_.Left;
                            }
                        }
                    }
                    // The attribute is created empty first so that _f266b_ can return its id for
                    // binding the text box.
                    ftcomponent.SetAttribute(GalriVia.FTConst._f2fab_, "", "");
                    long refAttributeId = ftcomponent._f266b_(GalriVia.FTConst._f2fab_);
                    GalriVia.FTComponent refText = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.Text, ftcomponent._f2a3b_);
                    refText.GraphProps.extent.Width = 10.0;
                    refText.GraphProps.extent.Height = 10.0;
                    refText.GraphProps.origin = ftcomponent.GraphProps.origin;
                    double x = offsetX;
                    double y = offsetY;
                    // With no usable offset, the reference text is moved 16 along Y only and not
                    // rotated. Otherwise it is moved by the offset and rotated 90 degrees for a
                    // vertical layout.
                    if (Math.Abs(offsetX) < 1.0 && Math.Abs(offsetY) < 1.0)
                    {
                        y = 16.0;
                    }
                    else if (!horiz)
                    {
                        refText.GraphProps.rotation = 90.0;
                    }
                    refText.GraphProps.origin.Offset(x, y);
                    refText.GraphProps.layer = ftcomponent.GraphProps.layer;
                    string[] refLines = new string[]
                    {
                        ftcomponent.designation + GalriVia.FTConst._f2fac_
                    };
                    // The text line is the designation followed by _f2fac_. _f2785_ ties the box
                    // to the attribute id, and _f2644_ below links the text back to the attribute.
                    refText.GraphProps.text_box = new GalriVia.FTComponent.ComponentGraphics.FTTextBox(refLines, "Arial", orig_font_size, FontStyle.Regular, 0.0, Color.Black, horizontalAlignment, verticalAlignment, GalriVia.FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                    refText.GraphProps.text_box._f2785_ = new long[]
                    {
                        refAttributeId
                    };
                    this._f288_.Components.Add(refText);
                    ftcomponent._f2644_(GalriVia.FTConst._f2fab_, refText);
                    // The reference text is always left hidden here; only the ident text's
                    // visibility follows a parameter.
                    refText.GraphProps.visible = false;
                    List<GalriVia.FTConnector> ftconnectors2 = ftcomponent._f2af6_();
                    string ident;
                    // The prefix is "L" when the first connector's _f1d68_ is Electric and "P"
                    // otherwise, and no is increased until the ident is unused. With L1 and L2
                    // taken and no at 0, the result is L3. New idents are not added to used_ids,
                    // so uniqueness among them rests on no only increasing. A component with no
                    // connectors throws here and ends the loop.
                    do
                    {
                        no++;
                        ident = ((ftcomponent._f2af9_(false, false)[0]._f1d68_ == GalriVia.FTObject._c297_.Electric) ? "L" : "P") + no.ToString();
                    }
                    while (used_ids.ContainsKey(ident));
                    // A single connected connector whose partner already has an ident reuses that
                    // ident. The counter has still advanced, so one number is skipped.
                    if (ftconnectors2 != null && ftconnectors2.Count == 1 && ftconnectors2[0].connection != null)
                    {
                        string connectedIdent = ftconnectors2[0].connection.component.GetAttributeValue(GalriVia.FTConst._f2fa9_);
                        if (!string.IsNullOrEmpty(connectedIdent))
                        {
                            ident = connectedIdent;
                        }
                    }
                    ftcomponent.SetAttribute(GalriVia.FTConst._f2fa9_, ident, "");
                    long identAttributeId = ftcomponent._f266b_(GalriVia.FTConst._f2fa9_);
                    GalriVia.FTComponent identText = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.Text, ftcomponent._f2a3b_);
                    identText.GraphProps.extent.Width = 10.0;
                    identText.GraphProps.extent.Height = 10.0;
                    identText.GraphProps.origin = ftcomponent.GraphProps.origin;
                    // The ident sits on the side opposite the reference text. With no offset it
                    // moves by (12,-8). For horizontal with offsetX=-16, offsetY becomes 4 and the
                    // ident moves (16,-4) while the reference moved (-16,0). For vertical, offsetX
                    // gets 4 added and the text is rotated.
                    if (Math.Abs(offsetX) < 1.0 && Math.Abs(offsetY) < 1.0)
                    {
                        offsetX = -12.0;
                        offsetY = 8.0;
                    }
                    else if (horiz)
                    {
                        offsetY += 4.0;
                    }
                    else
                    {
                        offsetX += 4.0;
                        identText.GraphProps.rotation = 90.0;
                    }
                    identText.GraphProps.origin.Offset(-offsetX, -offsetY);
                    identText.GraphProps.layer = ftcomponent.GraphProps.layer;
                    string[] identLines = new string[]
                    {
                        ftcomponent.designation + GalriVia.FTConst._f2faa_
                    };
                    identText.GraphProps.text_box = new GalriVia.FTComponent.ComponentGraphics.FTTextBox(identLines, "Arial", orig_font_size, FontStyle.Regular, 0.0, Color.Black, horizontalAlignment2, verticalAlignment2, GalriVia.FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                    identText.GraphProps.text_box._f2785_ = new long[]
                    {
                        identAttributeId
                    };
                    this._f288_.Components.Add(identText);
                    ftcomponent._f2644_(GalriVia.FTConst._f2fa9_, identText);
                    identText.GraphProps.visible = add_ident;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each component, finds the first attribute with _f2a32_ whose name, after dropping
        /// the first _f2f67_.Length characters, equals attributeName, and sets its linked text's
        /// visibility. All shows it, Individual shows it only when that text's _f2732_ is set, and
        /// any other flag hides it. A name shorter than the prefix throws, which stops the loop and
        /// skips the redraw.
        /// </summary>
        public void _f53b_(GalriVia.FTCircuit._f2027_ flag, string attributeName)
        {
            try
            {
                if (this._f288_ != null)
                {
                    foreach (GalriVia.FTComponent ftcomponent in this._f288_.Components)
                    {
                        if (ftcomponent._f2ae9_ != null)
                        {
                            foreach (GalriVia.FTComponent.ComponentAttribute componentAttribute in ftcomponent._f2ae9_)
                            {
                                if (componentAttribute._f2a32_)
                                {
                                    string attributeSuffix = componentAttribute.name.Substring(GalriVia.FTConst._f2f67_.Length);
                                    if (attributeSuffix == attributeName && componentAttribute._f2a30_ != null)
                                    {
                                        componentAttribute._f2a30_.GraphProps.visible = (flag == GalriVia.FTCircuit._f2027_.All || (flag == GalriVia.FTCircuit._f2027_.Individual && componentAttribute._f2a30_.GraphProps._f2732_));
                                        // The break limits the change to one matching attribute
                                        // per component.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    this.InvalidateAllViews(false);
                }
            }
            catch
            {
            }
        }

        public void _f53c_(object sender, KeyPressEventArgs e)
        {
            char c = char.ToUpper(e.KeyChar);
            if (c == 'C')
            {
                this.ParentWnd.SelectionMenuItemReplaceConnDescrParts_Click(sender, e);
            }
            else if (c == '>')
            {
                this.ParentWnd.zoominToolStripMenuItem_Click(sender, e);
            }
            else if (c == '<')
            {
                this.ParentWnd.zoomoutToolStripMenuItem_Click(sender, e);
            }
            else if (c == 'T')
            {
                this.ParentWnd.SelectionMenuItemReplaceParts_Click(sender, e);
            }
            else if (c == 'N')
            {
                this.ParentWnd._f15db_(sender, e);
            }
            if (this._f288_._f203a_ != FTCircuit._f2039_.None)
            {
                // 27 is the Escape character code. In _e25_ mode it puts the component in _f2b8_
                // back at its saved origin _f2720_ and leaves the move.
                if (c == 27)
                {
                    if (this._f296_ == _c17_.EditMode._e25_)
                    {
                        if (this._f2b8_ != null)
                        {
                            this._f2b8_.GraphProps.origin = this._f2b8_.GraphProps._f2720_;
                            this._f2b8_ = null;
                            this._f296_ = _c17_.EditMode.NormalMode;
                            this._f291_ = default(Rectangle);
                        }
                    }
                }
                if (c == 'F')
                {
                    this._f53e_(ref GalriVia.SharedResources._f2559_, "F");
                }
                else if (c == 'V')
                {
                    this._f53e_(ref GalriVia.SharedResources._f255a_, "v");
                }
                else if (c == 'A')
                {
                    this._f53e_(ref GalriVia.SharedResources._f255b_, "a");
                }
                else if (c == 'O')
                {
                    this._f53e_(ref GalriVia.SharedResources._f255c_, "level");
                }
                else if (c == 'P')
                {
                    this._f53e_(ref GalriVia.SharedResources._f255e_, null);
                }
                else if (c == 'Q')
                {
                    this._f53e_(ref GalriVia.SharedResources._f255d_, null);
                }
                else if (c == 'U')
                {
                    this._f53e_(ref GalriVia.SharedResources._f255f_, null);
                }
                else if (c == 'I')
                {
                    this._f53e_(ref GalriVia.SharedResources._f2560_, null);
                }
                else if (c == 'D')
                {
                    this._f53e_(ref GalriVia.SharedResources._f2561_, null);
                }
                else if (c == 'E')
                {
                    GalriVia.SharedResources._f2570_ = !GalriVia.SharedResources._f2570_;
                }
                this.InvalidateAllViews(false);
            }
            else if (c == 27)
            {
                // An active page splitter takes Escape and the method returns early, skipping the
                // final ParentWnd._f121a_ call.
                if (this.pageSplitterH._f39bb_)
                {
                    this.pageSplitterH._f39b1_(e);
                    return;
                }
                if (this.pageSplitterV._f39bb_)
                {
                    this.pageSplitterV._f39b1_(e);
                    return;
                }
                if (this._f288_ != null && this._f288_.Components != null)
                {
                    foreach (GalriVia.FTComponent ftcomponent in this._f288_.Components)
                    {
                        ftcomponent.GraphProps._f267f_();
                    }
                }
                this._f29d_.Clear();
                this.ParentWnd._f10e8_ = false;
                this.ParentWnd._f10e9_ = false;
                this.ParentWnd._f10ea_ = false;
                this._f2ee_ = false;
                this._f358_(false);
                // The circuit is flagged changed and _f2171_ and _f220c_ run only if the editor
                // was in a mode other than NormalMode when Escape arrived.
                if (this._f296_ != _c17_.EditMode.NormalMode)
                {
                    this._f288_.SetChangedFlag();
                    this._f288_._f2171_();
                    this._f288_._f220c_();
                }
                this.ParentWnd._f123e_();
                this._f288_._f3fb_();
                this._f32e_(Cursors.Default);
                this._f288_._f2202_();
                // Forces a garbage collection before the full redraw of all views.
                GC.Collect();
                this.InvalidateAllViews(true);
            }
            else if (c == 'G')
            {
                this.ParentWnd._f15d9_(sender, e);
            }
            else if (c == 'D')
            {
                this.ParentWnd._f15de_(sender, e);
            }
            else if (c == 'U')
            {
                this.ParentWnd._f15dd_(sender, e);
            }
            else if (c == 'I')
            {
                this.ParentWnd._f15da_(sender, e);
            }
            else if (c == 'P')
            {
                if (this._f288_._f203a_ == FTCircuit._f2039_.None)
                {
                    this.ParentWnd._f146f_(sender, e);
                }
            }
            else if (c == 'A')
            {
                this.ParentWnd._f146d_(sender, e);
            }
            else if (c == 'S')
            {
                this.ParentWnd._f1467_(sender, e);
            }
            else if (c == 'R')
            {
                this.ParentWnd._f1468_(sender, e);
            }
            this.ParentWnd._f121a_();
        }

        /// <summary>
        /// Cycles a shared display flag None to Individual to All and back to None; any other value
        /// also becomes None. The flag is passed by ref, so the SharedResources field itself
        /// changes. Labels are updated only when an attribute name is given.
        /// </summary>
        private void _f53e_(ref GalriVia.FTCircuit._f2027_ val, string attributeName)
        {
            if (val == GalriVia.FTCircuit._f2027_.None)
            {
                val = GalriVia.FTCircuit._f2027_.Individual;
            }
            else if (val == GalriVia.FTCircuit._f2027_.Individual)
            {
                val = GalriVia.FTCircuit._f2027_.All;
            }
            else
            {
                val = GalriVia.FTCircuit._f2027_.None;
            }
            if (!string.IsNullOrEmpty(attributeName))
            {
                this._f53b_(val, attributeName);
            }
        }

        /// <summary>
        /// Copies list view selection onto the components in _f321_ by index, so item i must
        /// correspond to _f321_[i]. An exception is not caught here, but the finally block still
        /// redraws all views.
        /// </summary>
        private void _f53f_(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            try
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    GalriVia.FTComponent ftcomponent = this._f321_[i];
                    if (listView.Items[i].Selected)
                    {
                        ftcomponent.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Selected;
                    }
                    else
                    {
                        ftcomponent.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Normal;
                    }
                }
            }
            finally
            {
                this.InvalidateAllViews(false);
            }
        }

        /// <summary>
        /// Highlights the component of the focused list item with animation. When there is no
        /// focused item, the exception is swallowed and nothing happens.
        /// </summary>
        private void _f540_(object sender, EventArgs e)
        {
            ListView listView = (ListView)sender;
            try
            {
                GalriVia.FTComponent ftcomponent = this._f321_[listView.FocusedItem.Index];
                ftcomponent.GraphProps._f267c_(GalriVia.FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the view of _f288_ after ParentWnd._f10c3_ is told about this form. When _f2a0_
        /// is _e36_ and _f2ec_ exists, the circuit is prepared with the project, a value cache is
        /// built and _f2ec_ is set up from the parts list settings, giving view mode _ea6_.
        /// Otherwise the mode is Circuit. _f13e9_ runs only when the circuit belongs to a project.
        /// </summary>
        private void _f541_(object sender, EventArgs e)
        {
            if (this._f288_ == null)
            {
                return;
            }
            this.ParentWnd._f10c3_(this);
            try
            {
                this._f288_._f24c2_();
                this.ParentWnd._f120f_();
                this.ParentWnd._f1276_();
                this.ParentWnd._f121a_();
                this.ParentWnd._f1447_(true);

                GalriVia.FTProject prj = ParentWnd._f7d6_(_f288_);

                if (_f2a0_ == _f29f_._e36_ && this._f2ec_ != null)
                {
                    this._f288_._f2141_(prj);
                    GalriVia.SharedResources._c11f_ value_cache = null;
                    value_cache = GalriVia.SharedResources._f25ae_(this._f288_, prj);
                    this._f2ec_.Setup(this._f288_.PartsListSettings, this._f288_, prj, this.ParentWnd.ProfessionalGetCircuitDKIDBList(this._f288_), value_cache);
                    this._f288_._f2124_ = GalriVia.FTCircuit._f2123_._ea6_;
                }
                else
                {
                    this._f288_._f2124_ = GalriVia.FTCircuit._f2123_.Circuit;
                }
                if (prj != null)
                {
                    this.ParentWnd._f13e9_(this._f288_, this._f2a7_);
                }
                this._f319_();
                this.ParentWnd._f133b_();
                this.InvalidateAllViews(false);
            }
            catch
            {
            }
        }

        private void _f542_(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drops any in-progress interaction and returns the editor to NormalMode. Objects are
        /// detached or released before their fields are nulled, since the references are lost
        /// afterwards. An exception partway through leaves the later fields unchanged.
        /// </summary>
        public void _f545_()
        {
            try
            {
                this._f297_ = false;
                this._f2eb_ = false;
                // The line and connection of _f2ac_ are cleared only in _e7_ mode.
                if (this._f296_ == _c17_.EditMode._e7_ && this._f2ac_ != null)
                {
                    this._f2ac_.line = null;
                    this._f2ac_.connection = null;
                }
                if (this._f2ad_ != null)
                {
                    this._f2ad_._f2b41_();
                }
                if (this._f2c1_ != null)
                {
                    // _f3ff_ takes the fields by ref, so it can clear them itself.
                    this._f3ff_(ref this._f2c1_);
                }
                if (this._f2c2_ != null)
                {
                    this._f3ff_(ref this._f2c2_);
                }
                if (this._f288_ != null)
                {
                    this._f288_._f24c3_();
                }
                this._f28e_ = null;
                this._f28f_ = false;
                this._f292_ = new Rectangle(0, 0, 0, 0);
                this._f29e_ = _c17_._f298_.NormalMode;
                this._f2ac_ = (this._f2ad_ = (this._f2ae_ = null));
                this._f291_.Width = (this._f291_.Height = 0);
                this._f2b6_ = null;
                this._f2af_ = null;
                this.Cursor = null;
                this._f296_ = _c17_.EditMode.NormalMode;
                this.ParentWnd._f10ec_ = null;
                this.ParentWnd._f10ee_ = false;
                this._f29b_ = (this.connector2ID = (this.connector3ID = 0L));
                this._f29c_ = 0L;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls ParentWnd._f1276_ unless _f28f_ is set.
        /// </summary>
        private void _f546_(object sender, EventArgs e)
        {
            if (!this._f28f_)
            {
                this.ParentWnd._f1276_();
            }
        }

        /// <summary>
        /// Delete produces no KeyPress character, so it is handled in this KeyDown handler and
        /// passed to ParentWnd._f13b1_ for the circuit.
        /// </summary>
        public void _f547_(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.ParentWnd._f13b1_(this._f288_);
            }
        }

        /// <summary>
        /// For a positive _f2a7_ whose component is found, the component is highlighted (only in
        /// the None mode), passed to ParentWnd._f1545_, and this form is closed. A missing
        /// component leaves the form open.
        /// </summary>
        private void _f548_(object sender, EventArgs e)
        {
            try
            {
                if (this._f2a7_ > 0L)
                {
                    GalriVia.FTComponent ftcomponent = this._f288_._f3e2_(this._f2a7_);
                    if (ftcomponent != null)
                    {
                        if (this._f288_._f203a_ == FTCircuit._f2039_.None)
                        {
                            ftcomponent.GraphProps._f267c_(GalriVia.FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);
                        }
                        this.ParentWnd._f1545_(this._f288_, ftcomponent);
                        this.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Paints the _f2a5_ panel with "&gt;&gt; Tag &lt;&lt;" while _f2a7_ is positive. Integer
        /// division sets the horizontal centre: widths 200 and 100 with _f2a4_.Left 20 give
        /// 100+50+10=160. A null Tag throws and is swallowed after the clear.
        /// </summary>
        private void _f549_(object sender, PaintEventArgs e)
        {
            try
            {
                if (this._f2a7_ > 0L)
                {
                    e.Graphics.Clear(this._f2a5_.BackColor);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(">> " + this._f2a5_.Tag.ToString() + " <<", this.Font, Brushes.White, (float)(this._f2a5_.Width / 2 + this._f2a4_.Width / 2 + this._f2a4_.Left / 2), (float)(this._f2a4_.Height / 2), stringFormat);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Outside the None mode, calls _f1e92_ with the circuit's project before painting the
        /// centred "&gt;&gt; Tag &lt;&lt;" banner on _f2a8_.
        /// </summary>
        private void _f54a_(object sender, PaintEventArgs e)
        {
            try
            {
                if (this._f288_._f203a_ != FTCircuit._f2039_.None)
                {
                    this._f288_._f1e92_(this.ParentWnd._f7d6_(this._f288_));
                    e.Graphics.Clear(this._f2a8_.BackColor);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(">> " + this._f2a8_.Tag.ToString() + " <<", this.Font, Brushes.White, (float)(this._f2a8_.Width / 2), (float)(this._f2a8_.Height / 2), stringFormat);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Paints the diagnosis bar when the Diagnosis feature is enabled and the circuit is not in
        /// the None mode. The title is drawn in bold at a size scaled by dpi_scale, followed by
        /// _f2c17_ in the form font, and a one-pixel border is drawn inside the panel.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void _f54b_(object sender, PaintEventArgs e)
        {
            try
            {
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Diagnosis) && this._f288_._f203a_ != FTCircuit._f2039_.None)
                {
                    GalriVia._c1d4_._c1da_ diagnosis = this.ParentWnd._f165d_(this._f288_);
                    GalriVia._c15a_._c15b_._c15c_ diagnosis2 = diagnosis._f337f_;
                    e.Graphics.Clear(this._f2aa_.BackColor);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    int textX = 8;
                    Font font = GalriVia.SharedResources._f25d3_(e.Graphics, this.Font.Name, 10.0 * GalriVia.SharedResources.dpi_scale, FontStyle.Bold);
                    if (!string.IsNullOrEmpty(diagnosis2.Title))
                    {
                        e.Graphics.DrawString(diagnosis2.Title, font, Brushes.Black, (float)textX, (float)(this._f2aa_.Height / 2), stringFormat);
                        // textX becomes 8 + 8 + title width, leaving an 8-pixel gap: a title 120
                        // wide puts the second text at 136.
                        textX += textX + (int)e.Graphics.MeasureString(diagnosis2.Title, font).Width;
                    }
                    if (!string.IsNullOrEmpty(diagnosis2._f2c17_))
                    {
                        e.Graphics.DrawString(diagnosis2._f2c17_, this.Font, Brushes.Black, (float)textX, (float)(this._f2aa_.Height / 2), stringFormat);
                    }
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, this._f2aa_.Width - 1, this._f2aa_.Height - 1));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mouse handler that forwards to _f548_, so a mouse action and the other trigger share the
        /// same locate-and-close behaviour.
        /// </summary>
        private void _f54c_(object sender, MouseEventArgs e)
        {
            this._f548_(sender, new EventArgs());
        }
    }
}
