/*
 * Builds and positions text components that label a component or its connectors. It also merges a
 * component's graphic layers into one deduplicated layer and provides rotation, mirroring,
 * selection and frame-flag helpers. The static _f2689_ picks a text origin and alignment for a
 * connector in three stages: the symbol specification table in SharedResources, then the instance
 * overload _f2689_, then a fallback based on which side the connector is on. _f29c8_, _f29ca_ and
 * _f2647_ create texts and link them both ways (the connector's _f2b1b_ or the component's _f2645_
 * points to the text, and the text's _f2a75_ points back). They then call _f2a5b_ with the owner's
 * _f0_, _f1_ and rotation around the owner's center, so the text follows the owner's transform.
 * _f29de_ rotates about a pivot and recurses into _f2a35_, and it uses _f29dd_ to keep owned texts
 * readable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// This class defines a component of fluid technology
    /// </summary>
    public partial class FTComponent : FTObject, IEnumerable
    {
        /// <summary>
        /// Set the position and rotation for declute text
        /// </summary>
        private static PointD _f2689_(
            FTComponent comp,
            FTConnector con,
            out FTComponent.ComponentGraphics._f273a_ h_align,
            out FTComponent.ComponentGraphics._f273b_ v_align,
            ref double _f3d7_,
            double _f1ddc_, _c166_ _ff62_)
        {
            // First stage: a per-symbol placement table. Any exception here is swallowed and
            // control falls through to the second stage.
            try
            {
                // maybe there is a mapping from symbol to position
                if (con != null && !String.IsNullOrEmpty(con._f2b21_) && !String.IsNullOrEmpty(comp.DKI.sym_name))
                {
                    // Both lookup keys are upper-cased, so a match depends on the table keys also
                    // being stored in upper case.
                    string symname = comp.DKI.sym_name.ToUpper();

                    if (SharedResources.SymbolSpecification != null && SharedResources.SymbolSpecification.ContainsKey(symname))
                    {
                        _c1a0_ spec = SharedResources.SymbolSpecification[symname];
                        if (spec.con_descr_pos != null && spec.con_descr_pos.ContainsKey(con._f2b21_.ToUpper()))
                        {
                            _c19f_ info = spec.con_descr_pos[con._f2b21_.ToUpper()];
                            h_align = info._f278c_;
                            v_align = info._f278d_;
                            // The connector center is the anchor here; the fallback stage below
                            // uses con.Origin instead.
                            PointD origin = con.Center;

                            double x = origin.X;
                            double y = con.Center.Y;

                            // The anchor is moved back by the full (10) or half (5) assumed text
                            // box size, depending on alignment. Example: center (100, 50) with
                            // Right and Center alignment gives (90, 45), and the table offset
                            // _f2e11_ is added afterwards.
                            if (h_align == ComponentGraphics._f273a_.Right)
                                x -= 10;
                            else if (h_align == ComponentGraphics._f273a_.Center)
                                x -= 5;

                            if (v_align == ComponentGraphics._f273b_.Bottom)
                                y -= 10;
                            else if (v_align == ComponentGraphics._f273b_.Center)
                                y -= 5;

                            // The per-connector offset from the table is applied last, after the
                            // alignment shift.
                            return new PointD(x + info._f2e11_.X, y + info._f2e11_.Y);
                        }
                    }
                }
            }
            catch { }

            // try to get the actual position
            try
            {
                // The label is passed by ref, but its value after the call is not used here.
                string s = "?";
                // Second stage: the instance overload works out position, alignment and text size.
                // If it throws, the catch block computes a default placement.
                return comp._f2689_(_ff62_, con, out h_align, out v_align, ref _f3d7_, ref s, true, _f1ddc_);
            }
            catch
            {
                // default position
                h_align = ComponentGraphics._f273a_.Center;
                // These Center defaults stay in place when _f2b38_ reports none of the four sides
                // handled below.
                v_align = ComponentGraphics._f273b_.Center;

                // new positions:
                FTConnector.Pos conPos = con._f2b38_();
                // The fallback positions relative to the connector origin, not its center.
                PointD org = con.Origin;

                double x = org.X, y = org.Y;

                // The connector's _f2b0c_ coordinates are passed through _f26ca_ with the negated
                // component rotation (index 1 for X, 0 for Y). Only the signs of the results are
                // used, to choose which side of the connector the text goes on.
                double xe1 = _f26ca_(1 /*X*/, -comp.GraphProps.rotation, con.GraphProps._f2b0c_.X, con.GraphProps._f2b0c_.Y),
                       ye1 = _f26ca_(0 /*Y*/, -comp.GraphProps.rotation, con.GraphProps._f2b0c_.X, con.GraphProps._f2b0c_.Y);

                // Left connector: the text is right-aligned 5 units left of the origin. The
                // vertical offset of 10 goes down when ye1 is negative and up otherwise, while the
                // alignment is Bottom in both branches.
                if (conPos == FTConnector.Pos.Left)
                {
                    h_align = ComponentGraphics._f273a_.Right;
                    x = x - 5;

                    if (ye1 < 0)
                    {
                        v_align = ComponentGraphics._f273b_.Bottom;
                        y = y + 10;
                    }
                    else
                    {
                        v_align = ComponentGraphics._f273b_.Bottom;
                        y = y - 10;
                    }
                }
                else if (conPos == FTConnector.Pos.Right)
                {
                    // Right connector: mirror image of the left case, with the text left-aligned 5
                    // units to the right.
                    h_align = ComponentGraphics._f273a_.Left;
                    x = x + 5;

                    if (ye1 < 0)
                    {
                        v_align = ComponentGraphics._f273b_.Bottom;
                        y = y + 10;
                    }
                    else
                    {
                        v_align = ComponentGraphics._f273b_.Bottom;
                        y = y - 10;
                    }
                }

                // This chain is separate from the left/right chain, but a single Pos value can
                // only match one of the four sides.
                if (conPos == FTConnector.Pos.Top)
                {
                    v_align = ComponentGraphics._f273b_.Bottom;
                    y = y - 5;

                    // Top connector: the text sits 5 units above, and the sign of xe1 decides
                    // whether it goes 10 units left (right-aligned) or 10 units right
                    // (left-aligned).
                    if (xe1 < 0)
                    {
                        h_align = ComponentGraphics._f273a_.Right;
                        x = x - 10;
                    }
                    else
                    {
                        h_align = ComponentGraphics._f273a_.Left;
                        x = x + 10;
                    }
                }
                else if (conPos == FTConnector.Pos.Bottom)
                {
                    // Bottom connector: the same horizontal choice as for Top, with the text 5
                    // units below and top-aligned.
                    v_align = ComponentGraphics._f273b_.Top;
                    y = y + 5;

                    if (xe1 < 0)
                    {
                        h_align = ComponentGraphics._f273a_.Right;
                        x = x - 10;
                    }
                    else
                    {
                        h_align = ComponentGraphics._f273a_.Left;
                        x = x + 10;
                    }
                }

                // Returns the origin adjusted by the side-specific offsets; the alignments have
                // already been set through the out parameters.
                return new PointD(x, y);
            }

        }

        /// <summary>
        /// Add a decluttering to a component
        /// </summary>
        public static FTComponent _f29c8_(
            FTCircuit circ, FTConnector con,
            string _f3e80_,
            bool display_checked,
            double _f97_,
            bool _f11b1_, bool _f11b2_
            )
        {
            // The whole method is guarded, so any exception gives a null result.
            try
            {
                // Stays null unless a new text is created, so updating an existing text also
                // returns null.
                FTComponent return_comp = null;

                // The designation is written to the connector before anything else, even in the
                // cross-connection case.
                con.designation = _f3e80_;

                // The text counts as visible only when display is requested and the new
                // designation is non-empty.
                bool visible_param = display_checked && con.designation != null && con.designation.Length > 0;
                bool create_new = false;

                // For cross connections, we have no connector at all
                bool is_xconn = con._f2b19_ != null && con._f2b19_._f2b01_;

                // A cross-connection's text hangs off the owning component (_f2645_); any other
                // text hangs off the connector (_f2b1b_).
                FTComponent textParent = is_xconn ? con.component._f2645_ : con._f2b1b_;

                string[] labels = new string[1];
                // For a cross-connection, the component's designation is overwritten and its
                // _f2a86_._f2a7f_ flag is cleared. The label is then the component designation
                // plus the FTConst suffix; otherwise it is "component.connector" plus the suffix.
                if (is_xconn)
                {
                    // We get the component's decluttering if this connector is a corss reference

                    con.component.designation = _f3e80_;
                    con.component._f2a86_._f2a7f_ = false;
                    labels[0] = con.component.designation + FTConst._f2f9d_;
                }
                else
                    labels[0] = con.component.designation + "." + con.designation + FTConst._f2f9d_;

                if (textParent != null)
                {
                    // The existing text is found by ID in the circuit, so a linked text that is no
                    // longer in circ._f3e2_ leads to creating a new one instead.
                    FTComponent txt = circ._f3e2_(textParent.ID);

                    // we have a text like this?
                    if (txt != null)
                    {
                        // then our job may be to just update it's text

                        txt.GraphProps.text_box._f2783_ = labels;

                        // Visibility is overwritten only in Individual mode, while _f2732_ is
                        // always set from visible_param.
                        if (circ._f2028_ == FTCircuit._f2027_.Individual)
                            txt.GraphProps.visible = visible_param;

                        txt.GraphProps._f2732_ = visible_param;
                    }
                    else
                        create_new = visible_param;
                }
                else
                    create_new = visible_param;

                // A text is only created when it would be visible; an empty designation or
                // unchecked display creates nothing.
                if (create_new)
                {
                    FTComponent new_comp = new FTComponent(FTObject.ObjectType.Text, con.component._f2a3a_);
                    return_comp = new_comp;

                    ComponentGraphics._f273a_ h_align = ComponentGraphics._f273a_.Right;
                    ComponentGraphics._f273b_ v_align = ComponentGraphics._f273b_.Center;

                    new_comp.GraphProps.extent.Width = 10.0;
                    new_comp.GraphProps.extent.Height = 10.0;
                    // The layer is the owner's layer when _f2098_ is set, otherwise the circuit's
                    // _f2097_.
                    new_comp.GraphProps.layer = circ._f2098_ ? con.component.GraphProps.layer : circ._f2097_;

                    if (is_xconn)
                    {
                        // Passing a null connector skips the symbol table stage of the static
                        // _f2689_.
                        new_comp.GraphProps.origin = _f2689_(
                            con.component, null, out h_align, out v_align, ref _f97_,
                            circ._f1ddc_, circ._f809_);

                        new_comp.GraphProps.text_box = new ComponentGraphics.FTTextBox(
                            labels, "Arial", _f97_, FontStyle.Regular, 0, Color.Black,
                            h_align, v_align, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);

                        // Links both ways so the component and its text can find each other.
                        con.component._f2645_ = new_comp;
                        new_comp._f2a75_ = con.component;
                    }
                    else
                    {
                        new_comp.GraphProps.origin = _f2689_(
                            con.component, con, out h_align, out v_align, ref _f97_,
                            circ._f1ddc_, circ._f809_);

                        new_comp.GraphProps.text_box = new ComponentGraphics.FTTextBox(
                            labels, "Arial", _f97_, FontStyle.Regular, 0, Color.Black,
                            h_align, v_align, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);


                        con._f2b1b_ = new_comp;
                        new_comp._f2a75_ = con;
                    }

                    // The _f652_ flag is set for connector kinds _e1d4_ and _e1d7_ when _f11b2_ is
                    // true, and for _e1d6_ when _f11b1_ is true.
                    if (_f11b2_)
                        if (con._f1d68_ == FTObject._c297_._e1d4_ || con._f1d68_ == FTObject._c297_._e1d7_)
                            new_comp.GraphProps.text_box._f652_ = true; // declutering on input connector

                    if (_f11b1_)
                        if (con._f1d68_ == FTObject._c297_._e1d6_)
                            new_comp.GraphProps.text_box._f652_ = true; // declutering on output connector

                    // The text joins the circuit before _f21d7_ is called and before the owner's
                    // transform is applied to it.
                    circ.Components.Add(new_comp);
                    circ._f21d7_();

                    // The owner's _f2731_ is reset to 0 and _f272e_/_f272f_ to 1 before the
                    // transform. The pivot is the owner's center: origin (20, 30) with extent
                    // 40x10 gives (40, 35).
                    con.component.GraphProps._f2731_ = 0;
                    con.component.GraphProps._f272e_ = 1.0f;
                    con.component.GraphProps._f272f_ = 1.0f;

                    double center_x = con.component.GraphProps.origin.X + con.component.GraphProps.extent.Width / 2.0;
                    double center_y = con.component.GraphProps.origin.Y + con.component.GraphProps.extent.Height / 2.0;

                    // Applies the owner's _f0_, _f1_ and rotation around that center to the new
                    // text, so it matches the owner's orientation.
                    new_comp._f2a5b_(con.component,
                        con.component.GraphProps._f0_,
                        con.component.GraphProps._f1_,
                        con.component.GraphProps.rotation,
                        center_x, center_y, false, false);

                    // make sure that on changed labels the text is at the right place
                    new_comp.GraphProps.text_box._f2230_ = new string[] { con.designation };
                    // _f2759_ is called after _f2230_ is set so it sees the connector designation.
                    new_comp.GraphProps._f2759_();
                }

                return return_comp;
            }
            catch
            {
            }
            return null;
        }



        /// <summary>
        /// Creates texts for connectors of this component that have none and returns them. The
        /// texts are not added to any circuit; the caller must insert them.
        /// </summary>
        public FTComponent[] _f29ca_(double _fadf_, bool _f2732_, double _f1ddc_, _c166_ _fdee_)
        {
            FTCircuit._cee_<FTComponent> result = new FTCircuit._cee_<FTComponent>();

            // Enumerating this yields connectors. A connector qualifies if it is visible, has no
            // text yet, is not a cross-connection and has a non-empty _f2b21_, and at least one of
            // symbol name, MoName or connector designation is set.
            foreach (FTConnector conn in this)
                if (conn.GraphProps.visible
                    && conn._f2b1b_ == null
                    && (conn._f2b19_ == null || !conn._f2b19_._f2b01_)
                    && !String.IsNullOrEmpty(conn._f2b21_)
                    && (!String.IsNullOrEmpty(DKI.sym_name) || !String.IsNullOrEmpty(_f2633_.MoName) || !String.IsNullOrEmpty(conn.designation)))
                {
                    // The instance _f2689_ may fill this through ref; it is used only when the
                    // connector has no designation.
                    string default_label = "";
                    double text_size = _fadf_;
                    ComponentGraphics._f273a_ h_align = ComponentGraphics._f273a_.Right;
                    ComponentGraphics._f273b_ v_align = ComponentGraphics._f273b_.Center;

                    PointD origin = conn.Center;
                    bool active = true;

                    // With both MoName and _f26c5_ set, the text is centered on the connector,
                    // shifted by half the 10x10 text box. active stays true, so no owner transform
                    // is applied later.
                    if (!string.IsNullOrEmpty(_f2633_.MoName) && !String.IsNullOrEmpty(_f26c5_))
                    {
                        // then use the center of the connector
                        origin.Offset(-5, -5);
                        h_align = ComponentGraphics._f273a_.Center;
                        v_align = ComponentGraphics._f273b_.Center;
                    }
                    else
                    {
                        // Otherwise the placement comes from the instance _f2689_. active is set
                        // to false so the owner's rotation and mirroring are applied further down.
                        active = false;
                        origin = _f2689_(_fdee_, conn, out h_align, out v_align, ref text_size, ref default_label, true, _f1ddc_);
                    }

                    // This writes the default label back into the connector itself.
                    if (String.IsNullOrEmpty(conn.designation))
                        conn.designation = default_label;

                    // Only create the decluttering component if it contains a name
                    if (!String.IsNullOrEmpty(conn.designation))
                    {
                        // Uses _f2a3b_ of this component, whereas the other creators pass _f2a3a_.
                        FTComponent new_comp = new FTComponent(FTObject.ObjectType.Text, _f2a3b_);

                        new_comp.GraphProps.extent.Width = 10.0;
                        new_comp.GraphProps.extent.Height = 10.0;
                        new_comp.GraphProps.layer = GraphProps.layer;
                        new_comp.GraphProps.origin = origin;
                        new_comp.GraphProps.state = GraphProps.state;
                        new_comp.GraphProps._f2732_ = _f2732_;

                        string[] labels = new string[1] { this.designation + "." + conn.designation + FTConst._f2f9d_ };

                        new_comp.GraphProps.text_box = new ComponentGraphics.FTTextBox(
                            labels, "Arial", text_size, FontStyle.Regular,
                            0, Color.Black, h_align, v_align, ComponentGraphics.FTTextBox.TextType._e15a_);

                        // Links the connector and its text both ways; a later call then skips this
                        // connector because _f2b1b_ is no longer null.
                        conn._f2b1b_ = new_comp;
                        new_comp._f2a75_ = conn;
                        result.Add(new_comp);

                        // Only placements computed by _f2689_ get the owner's transform. _f272a_
                        // is called on both the owner and the text before the reset and the
                        // transform.
                        if (!active)
                        {
                            GraphProps._f272a_();
                            new_comp.GraphProps._f272a_();

                            GraphProps._f2731_ = 0;
                            GraphProps._f272e_ = 1.0f;
                            GraphProps._f272f_ = 1.0f;

                            double xc1 = this.GraphProps.origin.X + this.GraphProps.extent.Width / 2.0;
                            double yc1 = this.GraphProps.origin.Y + this.GraphProps.extent.Height / 2.0;

                            new_comp._f2a5b_(this, GraphProps._f0_, GraphProps._f1_, GraphProps.rotation, xc1, yc1, false, false);
                        }

                        // make sure that on changed labels the text is at the right place
                        new_comp.GraphProps.text_box._f2230_ = new string[] { conn.designation };
                        new_comp.GraphProps._f2759_();
                        // Visibility is copied from the owner last, after placement.
                        new_comp.GraphProps.visible = this.GraphProps.visible;
                    }
                } // if (conn.GraphProps.visible ...

            return result.ToArray();
        }

        // Creates the designation text of the given component
        public FTComponent _f2647_(FTComponent insert_comp, FTCircuit circ, bool _f5b5_, double _f118b_)
        {
                // Any exception yields null, and the new text may already have been added to the
                // circuit by then.
                try
                {
                    // A null argument means the text is placed for this component itself.
                    if (insert_comp == null)
                        insert_comp = this;

                    ComponentGraphics._f273a_ h_align = ComponentGraphics._f273a_.Center;
                    ComponentGraphics._f273b_ v_align = ComponentGraphics._f273b_.Center;

                    FTComponent new_comp = new FTComponent(FTObject.ObjectType.Text, insert_comp._f2a3a_);

                    double text_size = _f118b_;
                    // A placeholder passed by ref; its value afterwards is not read.
                    string dummy_label_text = "?";

                    // Placement uses the instance _f2689_ of insert_comp with no connector.
                    new_comp.GraphProps.origin = insert_comp._f2689_(
                        circ._f809_,
                        null,
                        out h_align,
                        out v_align,
                        ref text_size,
                        ref dummy_label_text,
                        true,
                        circ._f1ddc_);

                    new_comp.GraphProps.extent.Width = 10.0;
                    new_comp.GraphProps.extent.Height = 10.0;
                    new_comp.GraphProps.layer = circ._f2098_ ? insert_comp.GraphProps.layer : circ._f2097_;

                    string[] labels = new string[1];
                    // The label always uses this component's designation, even when insert_comp is
                    // a different component.
                    labels[0] = this.designation + "." + FTConst._f2f9c_;

                    new_comp.GraphProps.text_box = new ComponentGraphics.FTTextBox(
                        labels,
                        "Arial",
                        text_size,
                        FontStyle.Regular,
                        0,
                        Color.Black,
                        h_align,
                        v_align,
                        ComponentGraphics.FTTextBox.TextType._e15a_);

                    new_comp.GraphProps.text_box._f652_ = _f5b5_;
                    // _f2785_ records this component's ID on the text, which is the only link back
                    // when insert_comp is another component.
                    new_comp.GraphProps.text_box._f2785_ = new long[] { this.ID };

                    circ.Components.Add(new_comp);

                    // The two-way object link is set only when the text is placed for this
                    // component itself.
                    if (insert_comp == this)
                    {
                        _f2645_ = new_comp;
                        new_comp._f2a75_ = insert_comp;
                    }

                    // Runs after the text is added and before the transform is applied, matching
                    // the order used in _f29c8_.
                    circ._f21d7_();

                    // The same reset and center-pivot transform as in _f29c8_, taken from
                    // insert_comp rather than this.
                    insert_comp.GraphProps._f2731_ = 0;
                    insert_comp.GraphProps._f272e_ = 1.0f;
                    insert_comp.GraphProps._f272f_ = 1.0f;

                    double center_x = insert_comp.GraphProps.origin.X + insert_comp.GraphProps.extent.Width / 2.0;
                    double center_y = insert_comp.GraphProps.origin.Y + insert_comp.GraphProps.extent.Height / 2.0;

                    new_comp._f2a5b_(insert_comp,
                        insert_comp.GraphProps._f0_,
                        insert_comp.GraphProps._f1_,
                        insert_comp.GraphProps.rotation,
                        center_x,
                        center_y, false, false);

                    return new_comp;
                }
                catch
                {
                }

                return null;
        }

        /// <summary>
        /// True only for objects of type _e133_ whose _f1100_ is one of the sixteen three-letter
        /// _f2749_ values listed; any other type or value gives false.
        /// </summary>
        public bool _f22bb_
        {
            get
            {
                FTComponent.ComponentGraphics._f2749_ type = GraphProps._f1100_;

                if (_f26c6_ == FTObject.ObjectType._e133_)
                {
                    switch (type)
                    {
                        case FTComponent.ComponentGraphics._f2749_.SNW:
                        case FTComponent.ComponentGraphics._f2749_.SNE:
                        case FTComponent.ComponentGraphics._f2749_.SWE:
                        case FTComponent.ComponentGraphics._f2749_.SEW:
                        case FTComponent.ComponentGraphics._f2749_.NSW:
                        case FTComponent.ComponentGraphics._f2749_.NSE:
                        case FTComponent.ComponentGraphics._f2749_.NWE:
                        case FTComponent.ComponentGraphics._f2749_.NEW:
                        case FTComponent.ComponentGraphics._f2749_.WES:
                        case FTComponent.ComponentGraphics._f2749_.WEN:
                        case FTComponent.ComponentGraphics._f2749_.WSN:
                        case FTComponent.ComponentGraphics._f2749_.WNS:
                        case FTComponent.ComponentGraphics._f2749_.EWS:
                        case FTComponent.ComponentGraphics._f2749_.EWN:
                        case FTComponent.ComponentGraphics._f2749_.ESN:
                        case FTComponent.ComponentGraphics._f2749_.ENS:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True only for objects of type _e133_ whose _f1100_ is one of the four BR values.
        /// </summary>
        public bool _f29cc_
        {
            get
            {
                FTComponent.ComponentGraphics._f2749_ type = GraphProps._f1100_;

                if (_f26c6_ == FTObject.ObjectType._e133_)
                {
                    switch (type)
                    {
                        case FTComponent.ComponentGraphics._f2749_.BRE:
                        case FTComponent.ComponentGraphics._f2749_.BRN:
                        case FTComponent.ComponentGraphics._f2749_.BRS:
                        case FTComponent.ComponentGraphics._f2749_.BRW:
                            return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Replaces all layers with one "default" layer. It keeps every connector, removes
        /// duplicate and Marker primitives, and, when optimize_lines is set, merges collinear plain
        /// lines into as few segments as possible.
        /// </summary>
        public void _f29ce_(bool ignore_double_prims, bool ignore_double_connectors, bool optimize_lines)
        {
            #region simplify and join multi-layer lines

            FTComponent comp = this;

            // The real extent becomes the extent and the origin becomes (0, 0). The extent is then
            // read again, and its left/top is used to shift each layer.
            RectangleD newExtent = comp.GraphProps.GetRealExtent();
            comp.GraphProps.extent = newExtent.Extent;
            comp.GraphProps.origin = new PointD(0, 0);
            newExtent = comp.GraphProps.GetRealExtent();

            // Used as a set of already-seen keys (primitives, text extents and connector _f2b0c_
            // points); the value is a running index.
            Hashtable connected = new Hashtable();
            List<ComponentGraphics._c12c_._s23_> newPrims = new List<ComponentGraphics._c12c_._s23_>();
            List<FTConnector> newConnectors = new List<FTConnector>();
            int idx = 0;

            // first pass: get all primitives in all layers which are different to those recorded in the hashtable
            foreach (ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
            {
                // Layers with neither primitives nor _f28a6_ content are skipped, and their
                // connectors are not carried over.
                if (layer.get_prim_count > 0 || layer._f28a6_ > 0)
                {
                    // The layer's contents are shifted by its reference point minus the extent's
                    // left/top, and the reference is then zeroed, so all layers share one
                    // coordinate base.
                    layer._f286d_(layer.reference_x - newExtent.Left, layer.reference_y - newExtent.Top);
                    layer.reference_x = 0;
                    layer.reference_y = 0;

                    if (layer._f2884_ != null)
                    {
                        // Every connector is re-parented to this component and kept; only its
                        // _f2b0c_ point is recorded in the set.
                        foreach (FTConnector c in layer._f2884_)
                        {
                            c.component = comp;
                            if (!connected.ContainsKey(c.GraphProps._f2b0c_))
                                connected.Add(c.GraphProps._f2b0c_, idx);
                        }

                        newConnectors.AddRange(layer._f2884_);
                    }

                    if (layer.get_prim_count > 0)
                    {
                        foreach (ComponentGraphics._c12c_._s23_ s in layer._f28a7_)
                        {
                            // Marker primitives are dropped entirely.
                            if (s._f27ba_ != ComponentGraphics._c12c_._s23_._f27b7_.Marker)
                            {
                                // Each kept primitive is handled as a Clone; _f97_ and _f279e_ are
                                // then copied onto text clones explicitly.
                                ComponentGraphics._c12c_._s23_ neu = s.Clone();

                                if (neu._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Text)
                                {
                                    neu._f97_ = s._f97_;
                                    neu._f279e_ = s._f279e_;

                                    // extra treatment, to ignore the same text with different draw-styles, since that shouldn't occur
                                    if (!connected.ContainsKey(neu.GetRealExtent(0, 1, 1, layer.Hatching != null)))
                                        connected.Add(neu.GetRealExtent(0, 1, 1, layer.Hatching != null), idx);
                                }

                                // Deduplication relies on the primitive's Hashtable key equality.
                                // Duplicates are dropped, but idx still advances.
                                if (!connected.ContainsKey(neu))
                                {
                                    connected.Add(neu, idx);
                                    newPrims.Add(neu);
                                }

                                ++idx;
                            }
                        }
                    }
                }
            }

            // Without optimize_lines, the deduplicated primitives are used unchanged.
            List<ComponentGraphics._c12c_._s23_> remainingPrims = newPrims;

            try
            {
                // Repeats merge passes until a pass leaves the primitive count unchanged.
                if (optimize_lines)
                    while (true)
                    {
                        // Coordinates are scaled by 10000 and rounded to long, so positions that
                        // round the same way share a key. Example: x = 1.23456 gives 12346.
                        double prec = 10000;
                        remainingPrims = new List<ComponentGraphics._c12c_._s23_>(newPrims.Count);

                        // lines with a constant x, grouped by their x
                        Hashtable horizontals = new Hashtable();

                        // lines with a constant y, grouped by their y
                        Hashtable verticals = new Hashtable();

                        // simplify the components lines, by first finding axis-parallel lines and identify their segments
                        // for each line, then it will be tried to simplify the lines, by reducing overlapping segments
                        foreach (ComponentGraphics._c12c_._s23_ s in newPrims)
                        {
                            // Only lines with CAP_NONE at both ends are merged; every other
                            // primitive passes through unchanged.
                            if (s._f27ba_ == ComponentGraphics._c12c_._s23_._f27b7_.Line
                                && s._f2675_ == _f2e9c_.CAP_NONE
                                && s._f2676_ == _f2e9c_.CAP_NONE)
                            {
                                // we can only simplify lines this way
                                long start_x_idx = (long)Math.Round(s.x1 * prec);
                                long start_y_idx = (long)Math.Round(s.y1 * prec);
                                long end_x_idx = (long)Math.Round(s.x2 * prec);
                                long end_y_idx = (long)Math.Round(s.y2 * prec);

                                long xc1 = Math.Min(start_x_idx, end_x_idx),
                                    xc2 = Math.Max(start_x_idx, end_x_idx),
                                    yc1 = Math.Min(start_y_idx, end_y_idx),
                                    yc2 = Math.Max(start_y_idx, end_y_idx);

                                // line with a constant x
                                if (xc1 == xc2)
                                {
                                    // One span list per constant x; each span holds the scaled y
                                    // range plus thickness, color and style.
                                    List<_c130_> hl = (List<_c130_>)horizontals[xc1];
                                    if (hl == null)
                                    {
                                        hl = new List<_c130_>();
                                        horizontals.Add(xc1, hl);
                                    }

                                    // Compared only with spans of equal scaled thickness, equal
                                    // style and matching color. The new line is dropped if it is
                                    // contained in a span; otherwise any overlapping or touching
                                    // span is removed and absorbed into the new range. The loop
                                    // restarts after each removal because the list changed.
                                    // Example: existing 0..5 and new 3..8 become one span 0..8.
                                    bool add_line;
                                    bool redo;
                                    do
                                    {
                                        add_line = true;
                                        redo = false;
                                        foreach (_c130_ sp in hl)
                                            if (Math.Round(s.thickness * prec) == sp._f29cd_ && s.style == sp.style && FTCompare._f2fe3_(s.color, sp.color))
                                            {
                                                if (yc1 >= sp._f21bf_ && yc2 <= sp.end)
                                                {
                                                    // no need to draw this - its a subline
                                                    add_line = false;
                                                    break;
                                                }
                                                else if (yc1 >= sp._f21bf_ && yc1 <= sp.end && yc2 >= sp.end)
                                                {
                                                    hl.Remove(sp);
                                                    yc1 = sp._f21bf_;
                                                    redo = true;
                                                    break;
                                                }
                                                else if (yc1 <= sp._f21bf_ && yc2 >= sp._f21bf_ && yc2 <= sp.end)
                                                {
                                                    hl.Remove(sp);
                                                    yc2 = sp.end;
                                                    redo = true;
                                                    break;
                                                }
                                                else if (yc1 <= sp._f21bf_ && yc2 >= sp.end)
                                                {
                                                    hl.Remove(sp);
                                                    redo = true;
                                                    break;
                                                }
                                            }
                                    }
                                    while (redo);

                                    if (add_line)
                                        hl.Add(new _c130_(
                                            yc1,
                                            yc2,
                                            (long)Math.Round(s.thickness * prec),
                                            s.color,
                                            s.style));
                                }
                                else if (yc1 == yc2)
                                {
                                    // The same merge for lines with constant y, keyed by y, with
                                    // spans over the x range.
                                    List<_c130_> vl = (List<_c130_>)verticals[yc1];
                                    if (vl == null)
                                    {
                                        vl = new List<_c130_>();
                                        verticals.Add(yc1, vl);
                                    }

                                    bool add_line;
                                    bool redo;
                                    do
                                    {
                                        add_line = true;
                                        redo = false;
                                        foreach (_c130_ sp in vl)
                                            if (Math.Round(s.thickness * prec) == sp._f29cd_ && s.style == sp.style && FTCompare._f2fe3_(s.color, sp.color))
                                            {
                                                if (xc1 >= sp._f21bf_ && xc2 <= sp.end)
                                                {
                                                    // no need to draw this - its a subline
                                                    add_line = false;
                                                    break;
                                                }
                                                else if (xc1 >= sp._f21bf_ && xc1 <= sp.end && xc2 >= sp.end)
                                                {
                                                    vl.Remove(sp);
                                                    xc1 = sp._f21bf_;
                                                    redo = true;
                                                    break;
                                                }
                                                else if (xc1 <= sp._f21bf_ && xc2 >= sp._f21bf_ && xc2 <= sp.end)
                                                {
                                                    vl.Remove(sp);
                                                    xc2 = sp.end;
                                                    redo = true;
                                                    break;
                                                }
                                                else if (xc1 <= sp._f21bf_ && xc2 >= sp.end)
                                                {
                                                    vl.Remove(sp);
                                                    redo = true;
                                                    break;
                                                }
                                            }
                                    }
                                    while (redo);

                                    if (add_line)
                                        vl.Add(new _c130_(
                                            xc1,
                                            xc2,
                                            (long)Math.Round(s.thickness * prec),
                                            s.color,
                                            s.style));
                                }
                                else
                                    remainingPrims.Add(s);
                            }
                            else
                                remainingPrims.Add(s);
                        }

                        // Rebuilds a line from each surviving span, dividing by prec, so
                        // coordinates come out rounded to 1/10000.
                        foreach (long i in horizontals.Keys)
                        {
                            List<_c130_> hl = (List<_c130_>)horizontals[i];
                            foreach (_c130_ sp in hl)
                            {
                                ComponentGraphics._c12c_._s23_ neu = new ComponentGraphics._c12c_._s23_();
                                neu.AddLine(
                                    i / prec,
                                    sp._f21bf_ / prec,
                                    i / prec,
                                    sp.end / prec,
                                    sp._f29cd_ / prec, sp.color, sp.style,
                                    _f2e9c_.CAP_NONE,
                                    _f2e9c_.CAP_NONE
                                    );
                                remainingPrims.Add(neu);
                            }
                        }

                        foreach (long i in verticals.Keys)
                        {
                            List<_c130_> vl = (List<_c130_>)verticals[i];
                            foreach (_c130_ sp in vl)
                            {
                                ComponentGraphics._c12c_._s23_ neu = new ComponentGraphics._c12c_._s23_();
                                neu.AddLine(
                                    sp._f21bf_ / prec,
                                    i / prec,
                                    sp.end / prec,
                                    i / prec,
                                    sp._f29cd_ / prec, sp.color, sp.style,
                                    _f2e9c_.CAP_NONE,
                                    _f2e9c_.CAP_NONE
                                    );
                                remainingPrims.Add(neu);
                            }
                        }

                        // The loop ends when a pass keeps the count; otherwise the merged list is
                        // run through again.
                        if (remainingPrims.Count == newPrims.Count)
                            break;
                        else
                            newPrims = remainingPrims; // run again
                    }
            }
            catch
            {
                // On any exception, the result is newPrims: the deduplicated list or the output of
                // the last pass that changed the count.
                remainingPrims = newPrims;
            }

            #endregion

            // update connected component
            comp.GraphProps.extent = new _s19_(
                Math.Abs(newExtent.Extent.Width),
                Math.Abs(newExtent.Extent.Height));
            // Layers are cleared and rebuilt; Layers[0] is then indexed, relying on _f275e_ having
            // created that layer.
            comp.GraphProps.Layers = null;

            comp.GraphProps._f275e_("default");
            // All remaining primitives and all collected connectors go into the single layer.
            comp.GraphProps.Layers[0]._f28aa_(remainingPrims);
            comp.GraphProps.Layers[0]._f2884_ = newConnectors.ToArray();
            newExtent = comp.GraphProps.GetRealExtent();
        }

        /// <summary>
        /// Registers this component under its ID and the containing circuit under -ID, then does
        /// the same for its connectors and attributes. With an ID of 0, the circuit entry
        /// overwrites the component entry.
        /// </summary>
        public void _f2133_(Hashtable _f1391_, FTCircuit containing_circ)
        {
            _f1391_[ID] = this;
            _f1391_[-ID] = containing_circ;

            foreach (FTConnector c in this)
                c._f2133_(_f1391_, containing_circ);

            foreach (FTComponent.ComponentAttribute a in _f2a76_)
                a._f2133_(_f1391_, this);
        }

        public bool _f29db_(
            bool do_frame_fluidic,
            bool do_frame_electric,
            bool do_frame_user_defined,
            bool do_frame_free_input)
        {
            // The designating system chooses which flag applies only when _f2a86_._f2a7f_ is set.
            // When it is not set, or the system matches none of the four, the free-input flag is
            // returned.
            if (_f2a86_._f2a7f_)
            {
                if (_f2a86_.designating_system == DesignatingSystem._e16b_)
                    return do_frame_fluidic;
                else if (_f2a86_.designating_system == DesignatingSystem.Electric)
                    return do_frame_electric;
                else if (_f2a86_.designating_system == DesignatingSystem.UserDefined)
                    return do_frame_user_defined;
                else if (_f2a86_.designating_system == DesignatingSystem.FreeInput)
                    return do_frame_free_input;
            }

            return do_frame_free_input;
        }

        public bool _f29db_(DesignationFormat _f241f_)
        {
            // Forwards the four flags of the format in the same order as the overload above.
            return _f29db_(_f241f_._f11b1_, _f241f_._f11b2_, _f241f_._f1255_, _f241f_._f1256_);
        }

        public bool _f29db_(bool _f11b1_, bool _f11b2_)
        {
            try
            {
                // The MoName prefix decides the result: "ET." returns _f11b2_, and "Hyd." or
                // "Pneu." return _f11b1_. Any other prefix, a null value or an exception gives
                // false. The prefix comparison is case-sensitive.
                if (_f2633_ != null && _f2633_.MoName != null)
                {
                    if (_f2633_.MoName.StartsWith("ET."))
                    {
                        if (_f11b2_)
                            return true;
                    }

                    if (_f2633_.MoName.StartsWith("Hyd."))
                    {
                        if (_f11b1_)
                            return true;
                    }

                    if (_f2633_.MoName.StartsWith("Pneu."))
                    {
                        if (_f11b1_)
                            return true;
                    }

                }
            }
            catch
            {
            }

            return false;
        }

        public void SelectObject()
        {
            GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
        }

        /// <summary>
        /// Delegates to _f2a5b_ with this as reference, zero rotation, the pivot (_f563_, _f564_)
        /// and both trailing flags true.
        /// </summary>
        public void _f29dc_(double _f534_, double _f447_, double _f563_, double _f564_, bool mirror_owned_text)
        {
            _f2a5b_(this, _f534_, _f447_, 0, _f563_, _f564_, true, true);
        }

        /// <summary>
        /// Determines the rotation in degrees which is needed to turn a text on this component to the specified orientation.
        /// </summary>
        public double _f29dd_(double deg)
        {
            // When the text has an owner, the owner's rotation replaces the deg argument. An
            // exception returns deg as it stood at that moment.
            try
            {
                if (_f2a75_ != null && _f2a75_ is FTComponent)
                {
                    // An owning component of any type other than _e13a_ keeps the text at rotation
                    // 0.
                    if (_f2a75_._f26c6_ != FTObject.ObjectType._e13a_)
                        return 0;

                    FTComponent c = (FTComponent)_f2a75_;
                    deg = c.GraphProps.rotation;
                }
                else if (_f2a75_ != null && _f2a75_ is FTConnector)
                {
                    FTConnector c = (FTConnector)_f2a75_;
                    FTComponent raComp = c.component;

                    if (raComp != null)
                    {
                        deg = raComp.GraphProps.rotation;

                        // A connector text whose single _f2230_ entry is shorter than 4 characters
                        // stays at 0 degrees regardless of the component's rotation.
                        if (this.GraphProps.text_box != null && this.GraphProps.text_box._f2230_ != null
                            && this.GraphProps.text_box._f2230_.Length == 1 && this.GraphProps.text_box._f2230_[0].Length < 4)
                            deg = 0;
                    }
                }

                // Negative angles are brought into [0, 360); angles of 360 or more are not
                // reduced.
                while (deg < 0)
                    deg += 360;

                // Angles pointing left are turned by 180 so text is not upside down. Example: 200
                // returns 20, 100 returns -80, and 300 is returned unchanged.
                if (deg <= 90 || deg >= 270)
                    return deg;

                return deg - 180;
            }
            catch
            {
            }

            return deg;
        }

        /// <summary>
        /// Rotates the component so that the point represented through the given parameters will be rotated around the polar point around the given degree.
        /// </summary>
        public void _f29de_(double deg, double _f563_, double _f564_, bool rotate_owned_text)
        {
            // see this as a polar -> cartesian task

            double rx = _f26ca_(1 /*X*/, deg, GraphProps.origin.X + GraphProps.extent.Width / 2 - _f563_, GraphProps.origin.Y + GraphProps.extent.Height / 2 - _f564_) + _f563_ - GraphProps.extent.Width / 2;
            // The component's center relative to the pivot is rotated by deg with _f26ca_ (index 1
            // for X, 0 for Y), shifted back by the pivot, and converted back to an origin by
            // subtracting half the extent.
            double ry = _f26ca_(0 /*Y*/, deg, GraphProps.origin.X + GraphProps.extent.Width / 2 - _f563_, GraphProps.origin.Y + GraphProps.extent.Height / 2 - _f564_) + _f564_ - GraphProps.extent.Height / 2;

            GraphProps.origin.X = rx;
            GraphProps.origin.Y = ry;
            // The rotation accumulates onto the existing value before any text adjustment.
            GraphProps.rotation = GraphProps.rotation + deg;

            // An owned text, or one in a cross-reference group, gets a readable angle from _f29dd_
            // unless rotate_owned_text is set.
            if (GraphProps.text_box != null && !rotate_owned_text)
                if (_f2a75_ != null || (GroupParent != null && GroupParent.is_cross_reference_object))
                    GraphProps.rotation = _f29dd_(GraphProps.rotation);

            // Only values of 360 or more are wrapped; a negative rotation stays negative here.
            while (GraphProps.rotation >= 360)
                GraphProps.rotation -= 360;

            // Children in _f2a35_ are rotated about the same pivot with rotate_owned_text false,
            // so their own texts are made readable again.
            if (_f2a35_ != null)
                foreach (FTComponent c in _f2a35_)
                    c._f29de_(deg, _f563_, _f564_, false);
        }
    }
}
