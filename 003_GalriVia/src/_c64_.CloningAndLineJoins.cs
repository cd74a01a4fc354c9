/*
 * Builds, copies and tidies the components held in _f30a_, together with their connectors, lines
 * and text labels. _f402_ attaches layer terminals to the free connectors of _cfc_ components and
 * adds a Text component for each attachment. _f132f_ builds small fixed-geometry _cfc_ symbols,
 * and _f133b_ recomputes origin and extent of _e6b_ and _e6d_ components from their drawn bounds.
 * Clone copies the list in ordered passes: it clones components and lines, rewires every reference
 * from source objects to their copies through _f13ca_, optionally remaps stored IDs, and finally
 * clears _f13ca_ on the copies. _f134d_ removes LineEnd components and merges the two lines
 * meeting at each one through _f1350_; the remaining methods collect selected items or bounding
 * rectangles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    //---------------------------------------------------------------------
    public partial class _c64_  
    {
        //----------------------------------------------------------------------
        public static void _f402_(_c64_._c65_<FTComponent> component_list, Hashtable _f20f8_, bool explicit_link)
        {

            // For every _cfc_ component with at least one layer, assigns terminals to its free
            // connectors and creates one Text component per assignment. The new Text components
            // are gathered in other_list and appended to component_list only after the outer loop,
            // so the loop never visits them. A component with null or empty Layers is left
            // untouched.
            _c65_<FTComponent> other_list = new _c65_<FTComponent>();

            foreach (FTComponent component in component_list)
            {
                if (component._f13cf_ == _c84_._f13cd_._cfc_ &&
                    component._f138f_.Layers != null && component._f138f_.Layers.Length > 0)
                {
                    // Per layer, connector_attached[iLayer][i] marks terminal i of that layer as
                    // taken, sized by the layer's _f1523_, and ftterminal_list collects the
                    // terminals used, in attachment order.
                    int layers = component._f138f_.Layers.Length;
                    bool[][] connector_attached = new bool[layers][];
                    ArrayList[] ftterminal_list = new ArrayList[layers];
                    for (int iLayer = 0; iLayer < layers; iLayer++)
                    {
                        int count = component._f138f_.Layers[iLayer]._f1523_;
                        connector_attached[iLayer] = new bool[count];
                        ftterminal_list[iLayer] = new ArrayList(count);
                    }
                    List<_c7f_> sorted_list = new List<_c7f_>();
                    // First pass: only connectors without a _f1625_ label and whose _febf_ is not
                    // _e73_ are considered; those for which _f1320_ finds an index are recorded
                    // with their con_y so they can be ordered.
                    foreach (_c9c_ connector in component)
                    {
                        if (connector._f1625_ == null && connector._febf_ != _c84_._f13ce_._e73_)
                        {
                            int iLayer;
                            double con_y, text_x, text_y;
                            int idx = _f1320_(component, layers, connector_attached, connector,
                                out iLayer, out con_y,
                                out text_x, out text_y, _f20f8_, explicit_link);
                            if (idx >= 0)
                            {
                                // At this point nothing has been marked yet; this pass only
                                // decides which connectors take part and their sort key.
                                sorted_list.Add(new _c7f_(connector, con_y));
                            }
                        }
                    }
                    // Connectors are attached in the order given by _f132c_ on con_y, not in the
                    // component's own connector order.
                    sorted_list.Sort(new Comparison<_c7f_>(_f132c_));
                    foreach (_c7f_ c in sorted_list)
                    {
                        _c9c_ connector = c.con;
                        if (connector._f1625_ == null)
                        {
                            int iLayer;
                            double con_y, text_x, text_y;
                            // _f1320_ is called again because connector_attached now holds the
                            // terminals taken by connectors earlier in sorted order, so the index
                            // found here can differ from the first pass or be negative, in which
                            // case the connector stays unattached.
                            int idx = _f1320_(component, layers, connector_attached, connector,
                                out iLayer, out con_y,
                                out text_x, out text_y, _f20f8_, explicit_link);
                            if (idx >= 0)
                            {
                                // The terminal is marked before the next connector is processed,
                                // so the array passed on to _f1320_ reflects every attachment made
                                // so far.
                                connector_attached[iLayer][idx] = true;
                                FTComponent._c87_._c89_ layer = component._f138f_.Layers[iLayer];
                                FTComponent._c87_._c89_._c90_[] term = layer._f1525_;
                                ftterminal_list[iLayer].Add(term[idx]);
                                // The connector takes the terminal's text as its designation; the
                                // same text goes into the label's _f1232_ below.
                                connector.designation = term[idx].text;

                                FTComponent comp = new FTComponent(_c84_._f13cd_.Text);
                                FTComponent._c87_._f13ee_ align1 = term[idx]._f1431_;
                                FTComponent._c87_._f13ef_ align2 = term[idx]._f1432_;
                                // The label sits at the component's center plus the layer
                                // reference and the text offset from _f1320_: with origin (10,20),
                                // extent 40x30, reference (2,-1) and offset (3,4) it lands at
                                // (35,38). Its extent is zero, so only this point places it.
                                comp._f138f_.origin = component._f138f_.origin + new _sd_(component._f138f_.extent.Width / 2.0 + layer.reference_x + text_x,
                                                                                    component._f138f_.extent.Height / 2.0 + layer.reference_y + text_y);
                                comp._f138f_.extent.Width = 0.0;
                                comp._f138f_.extent.Height = 0.0;
                                comp._f138f_.layer = component._f138f_.layer;
                                // The first string joins the owner's designation, the connector's
                                // designation and _cbf_._f181c_ with dots; font, color and both
                                // alignments come from the terminal, and _f142d_ stores the
                                // connector ID.
                                comp._f138f_._f1562_ = new FTComponent._c87_._c88_(
                                     new string[] { component.designation + "." + connector.designation + "." + _cbf_._f181c_ }, term[idx].font_name,
                                     term[idx]._f81_, term[idx]._f67a_, 0, term[idx].color,
                                     align1, align2, FTComponent._c87_._c88_._f1433_._e81_);
                                comp._f138f_._f1562_._f1232_ = new string[] { term[idx].text };
                                comp._f138f_._f1562_._f142d_ = new long[] { connector.ID };
                                other_list.Add(comp);
                                // Two-way link: the connector records its label in _f1625_ and the
                                // label records the connector in _f15bc_. A connector with _f1625_
                                // set is skipped by both passes on any later call, so repeated
                                // calls add no second label.
                                connector._f1625_ = comp;
                                comp._f15bc_ = connector;
                            }
                        }
                    }
                    // Each layer receives the list of terminals actually used, which can be empty.
                    for (int iLayer = 0; iLayer < layers; iLayer++)
                    {
                        component._f138f_.Layers[iLayer]._f1561_(ftterminal_list[iLayer]);
                    }
                }
            }
            if (other_list.Count > 0)
            {
                // Appending happens once, after all components are handled, so component_list
                // keeps its original order with the labels at the end.
                component_list.AddRange(other_list);
            }
        }

        /// <summary>
        /// Builds a connector symbol as a _cfc_ component whose line primitives are centered on
        /// (0,0) within its extent. Each of the four type codes selects a fixed shape; any other
        /// value returns the component as constructed, skipping the layer and connector setup
        /// below.
        /// </summary>
        public static FTComponent _f132f_(int layer, _c9c_._f1626_ type, _c84_._f13ce_ _febf_)
        {
            FTComponent._c87_._c89_._s1f_[] prim_arr = null;
            FTComponent comp = new FTComponent(_c84_._f13cd_._cfc_);
            comp._f34e_ = false;
            // _e95_: extent 8x5; a vertical line from (0,-2.5) to (0,2.5) with a horizontal bar
            // from (-4,2.5) to (4,2.5) at its lower end.
            if (type == _c9c_._f1626_._e95_)
            {
                prim_arr = new FTComponent._c87_._c89_._s1f_[2];
                comp._f138f_.extent = new _sd_(8.0, 5.0);
                double cx = 0.0;
                double cy = -2.5;
                PointD p1 = new PointD(cx, cy);
                PointD p2 = new PointD(cx, cy + 5.0);
                PointD p3 = new PointD(cx - 4.0, cy + 5.0);
                PointD p4 = new PointD(cx + 4.0, cy + 5.0);
                prim_arr[0].AddLine(p1, p2, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[1].AddLine(p3, p4, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
            }
            else if (type == _c9c_._f1626_._e96_)
            {
                // _e96_: extent 10x8; a triangle with its top edge from (-5,-4) to (5,-4) and its
                // apex at (0,4).
                prim_arr = new FTComponent._c87_._c89_._s1f_[3];
                comp._f138f_.extent = new _sd_(10.0, 8.0);
                double cx = 0.0;
                double cy = -4.0;
                PointD p0 = new PointD(cx, cy);
                PointD p1 = new PointD(cx - 5.0, cy);
                PointD p2 = new PointD(cx + 5.0, cy);
                PointD p3 = new PointD(cx, cy + 8.0);
                prim_arr[0].AddLine(p1, p2, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[1].AddLine(p2, p3, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[2].AddLine(p3, p1, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
            }
            else if (type == _c9c_._f1626_._e97_)
            {
                // _e97_ draws the same triangle with the same extent as _e96_.
                prim_arr = new FTComponent._c87_._c89_._s1f_[3];
                comp._f138f_.extent = new _sd_(10.0, 8.0);
                double cx = 0.0;
                double cy = -4.0;
                PointD p0 = new PointD(cx, cy);
                PointD p1 = new PointD(cx - 5.0, cy);
                PointD p2 = new PointD(cx + 5.0, cy);
                PointD p3 = new PointD(cx, cy + 8.0);
                prim_arr[0].AddLine(p1, p2, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[1].AddLine(p2, p3, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[2].AddLine(p3, p1, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
            }
            else if (type == _c9c_._f1626_._e98_)
            {
                // _e98_: extent 6x14.5 with cy at minus half the height; a 6x12 box from y=-7.25
                // to 4.75, three half-width ticks inside at y=-4.25, -1.25 and 1.75 on alternating
                // sides, and a V from the box bottom at x=-1.5 and 1.5 down to (0,7.25).
                prim_arr = new FTComponent._c87_._c89_._s1f_[9];
                comp._f138f_.extent = new _sd_(6.0, 10.0 + 4.5);
                double cx = 0.0;
                double cy = -7.25;
                PointD p0 = new PointD(cx, cy);
                PointD p1 = new PointD(cx - 3.0, cy);
                PointD p2 = new PointD(cx + 3.0, cy);
                PointD p3 = new PointD(cx - 3.0, cy + 12.0);
                PointD p4 = new PointD(cx + 3.0, cy + 12.0);
                PointD p5 = new PointD(cx, cy + 3.0);
                PointD p6 = new PointD(cx + 3.0, cy + 3.0);
                PointD p7 = new PointD(cx - 3.0, cy + 6.0);
                PointD p8 = new PointD(cx, cy + 6.0);
                PointD p9 = new PointD(cx, cy + 9.0);
                PointD p10 = new PointD(cx + 3.0, cy + 9.0);
                PointD p11 = new PointD(cx - 1.5, cy + 12.0);
                PointD p12 = new PointD(cx + 1.5, cy + 12.0);
                PointD p13 = new PointD(cx, cy + 10.0 + 4.5);
                prim_arr[0].AddLine(p1, p2, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[1].AddLine(p1, p3, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[2].AddLine(p2, p4, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[3].AddLine(p3, p4, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[4].AddLine(p5, p6, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[5].AddLine(p7, p8, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[6].AddLine(p9, p10, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[7].AddLine(p11, p13, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
                prim_arr[8].AddLine(p12, p13, _c5b_._f102f_, System.Drawing.Color.Black, LineStyle.STY_STDLINE, _f17b6_.CAP_NONE, _f17b6_.CAP_NONE);
            }
            if (prim_arr != null)
            {
                // Setup runs only for the four known types: _f1404_ is called with "default", the
                // primitives are stored at index 0 by _f152a_, and the drawing layer is set.
                comp._f138f_._f1404_("default");
                comp._f138f_._f152a_(prim_arr, 0);
                comp._f138f_.layer = layer;
                if (_febf_ != _c84_._f13ce_._e73_)
                {
                    // When _febf_ is not _e73_, one connector is placed at the top center, (0,
                    // -height/2): for _e95_ that is (0,-2.5), the top of the vertical line; for
                    // the triangles (0,-4), the middle of the top edge; for _e98_ (0,-7.25), the
                    // middle of the box top.
                    _c9c_ con = new _c9c_(_febf_);
                    con._f138f_._f1623_ = new PointD(0.0, -comp._f138f_.extent.Height / 2.0);

                    comp._f152f_(comp._f138f_.Layers[0], con);
                }
            }
            return comp;
        }

        public static void _f133b_(_c65_<FTComponent> component_list)
        {
            // Resets origin and extent of every _e6b_ and _e6d_ component to match the rectangle
            // returned by _f11d2_(); a null list does nothing and other kinds are ignored.
            if (component_list != null)
            {
                foreach (FTComponent comp in component_list)
                {
                    if (comp._f13cf_ == _c84_._f13cd_._e6b_ || comp._f13cf_ == _c84_._f13cd_._e6d_)
                    {
                        // extent_rect is taken once, before any change, and both the text shift
                        // and the new origin and extent are measured against it.
                        _se_ extent_rect = comp._f138f_._f11d2_();
                        if (comp._f13cf_ == _c84_._f13cd_._e6d_)
                        {
                            // text is rotated (180 - comp.rotation) with respect to box center, we want to keep text position unchanged
                            // re-center text
                            FTComponent._c87_._c89_._s1f_[] prim_arr = comp._f138f_.Layers[0]._f1525_;
                            comp._f138f_.Layers[0]._f155f_(prim_arr[0]);
                            // dxt, dyt are the stored box center minus the rectangle center: a box
                            // at (0,0) of 20x10 against a rectangle at (2,1) of 20x10 gives
                            // (-2,-1).
                            double dxt = comp._f138f_.origin.X + comp._f138f_.extent.Width / 2.0 - extent_rect.Left - extent_rect.Width / 2.0;
                            double dyt = comp._f138f_.origin.Y + comp._f138f_.extent.Height / 2.0 - extent_rect.Top - extent_rect.Height / 2.0;
                            // rotate text position with 180 - rotation, subtract result from current position
                            double dx = _c84_._f13d4_(1, 180.0 - comp._f138f_.rotation, dxt, dyt);
                            double dy = _c84_._f13d4_(0, 180.0 - comp._f138f_.rotation, dxt, dyt);
                            prim_arr[0].x1 -= dx;
                            prim_arr[0].y1 -= dy;

                            // Only the adjusted first primitive is written back, so any further
                            // primitives in layer 0 are dropped.
                            comp._f138f_.Layers[0]._f152a_(new FTComponent._c87_._c89_._s1f_[1] { prim_arr[0] });
                        }
                        // At about 90 or 270 degrees, as judged by _f1854_, the stored box is the
                        // rectangle with width and height swapped around the same center: a
                        // rectangle at (10,20) of 40x10 gives origin (25,5) and extent 10x40.
                        if (_cc1_._f1854_(comp._f138f_.rotation, 90.0f) || _cc1_._f1854_(comp._f138f_.rotation, 270.0f))
                        {
                            comp._f138f_.origin = new PointD(extent_rect.Left + extent_rect.Width / 2.0 - extent_rect.Height / 2.0,
                                extent_rect.Top + extent_rect.Height / 2.0 - extent_rect.Width / 2.0);
                            comp._f138f_.extent = new _sd_(extent_rect.Height, extent_rect.Width);
                        }
                        else
                        {
                            // Any other rotation takes the rectangle as it stands.
                            comp._f138f_.origin = new PointD(extent_rect.Left, extent_rect.Top);
                            comp._f138f_.extent = new _sd_(extent_rect.Width, extent_rect.Height);
                        }
                    }
                }
            }
        }
        public List<_se_> _f133e_(_c9c_ connector,
            bool include_all_components)  // if false: include only the connector's component and the component it is connected to
        {
            // Returns rectangles covering components and the line segments of their connectors,
            // leaving out the given connector and its peer. _cfc_ and _e6a_ components are never
            // included.
            List<_se_> rect_list = new List<_se_>(this._f30a_.Count);

            foreach (FTComponent comp in _f30a_)
            {
                if (comp._f13cf_ != _c84_._f13cd_._cfc_ &&
                    comp._f13cf_ != _c84_._f13cd_._e6a_)
                {
                    if (include_all_components ||
                        connector.component == comp ||
                        (connector.connection != null && connector.connection.component == comp))
                    {
                        // comp_rect starts at the component's drawn bounds and grows by a 16x16
                        // box for each connector other than the given one and its peer.
                        _se_ comp_rect = comp._f138f_._f11d2_();
                        bool have_connector = false;
                        foreach (_c9c_ con in comp)
                        {
                            // have_connector is set for any connector, including the excluded
                            // ones, so a component whose only connector is the given one still
                            // contributes its bare rectangle.
                            have_connector = true;
                            if (con != connector && con != connector.connection)
                            {
                                // The box spans from Origin-3 to Origin+13 on each axis, since cx
                                // and cy are Origin+5 and the box reaches 8 to either side.
                                double cx = con.Origin.X + 5.0;
                                double cy = con.Origin.Y + 5.0;
                                _se_ con_rect = new _se_(cx - 8.0, cy - 8.0, 16.0, 16.0);
                                comp_rect.Combine(con_rect);
                                // Each segment between consecutive points becomes its own
                                // rectangle, offset by cx and cy, padded by 2 before the lower
                                // corner and 3 past the far one: points (0,0) and (20,0) with
                                // cx=cy=105 give (103,103) of size 25x5. Lines with fewer than two
                                // points add nothing.
                                if (con.line != null && con.line._f138f_.point != null && con.line._f138f_.point.Count > 1)
                                {
                                    int count = con.line._f138f_.point.Count;
                                    double px = con.line.Point(0).X;
                                    double py = con.line.Point(0).Y;
                                    for (int i = 1; i < count; i++)
                                    {
                                        double x = con.line.Point(i).X;
                                        double y = con.line.Point(i).Y;
                                        _se_ line_rect = new _se_(cx + Math.Min(px, x) - 2.0, cy + Math.Min(py, y) - 2.0,
                                            Math.Abs(x - px) + 5.0, Math.Abs(y - py) + 5.0);
                                        rect_list.Add(line_rect);
                                        px = x;
                                        py = y;
                                    }
                                }
                            }
                        }
                        // Component rectangles follow their segment rectangles and are added only
                        // for components that have connectors.
                        if (have_connector)
                        {
                            rect_list.Add(comp_rect);
                        }
                    }
                }
            }
            return rect_list;
        }

        static void _f1346_(FTComponent text_comp, long ID)
        {
            // Replaces the ID list _f142d_ of a text component with the single ID, only when
            // _f1562_ exists, _f1435_ is set and _f142a_ holds exactly one entry; otherwise, and
            // on any exception, nothing changes.
            try
            {
                FTComponent._c87_ data = text_comp._f138f_;
                if (data._f1562_ != null)
                {
                    if (data._f1562_._f1435_)
                    {
                        if (data._f1562_._f142a_ != null && data._f1562_._f142a_.Length == 1)
                        {
                            data._f1562_._f142d_ = new long[] { ID };
                        }
                    }
                }
            }
            catch 
            {
            }
        }
        public _c65_<FTComponent> Clone(bool copy_primitives, bool new_id, bool copy_params)
        {
            // copy_params is set to true here, so the parameter passes below run whatever the
            // caller passes.
            copy_params = true;
            _c65_<FTComponent> component_list = null;
            // The structural copy runs under a lock on this; the ID remapping after it runs
            // outside the lock.
            lock (this)
            {
                // The copy list takes the capacity and _f1098_ of _f30a_.
                component_list = new _c65_<FTComponent>(this._f30a_.Count, this._f30a_._f1098_);

                foreach (FTComponent src_comp in this._f30a_)
                {
                    // Lines are cloned per connector index, so this relies on each clone having
                    // the same layers and connectors in the same order as its source; each cloned
                    // line is bound back to its new connector.
                    FTComponent dst_comp = src_comp.Clone(copy_primitives, new_id, copy_params);
                    component_list.Add(dst_comp);
                    for (int iLayer = 0; iLayer < src_comp._f138f_.Layers.Length; iLayer++)
                    {
                        FTComponent._c87_._c89_ src_layer = src_comp._f138f_.Layers[iLayer];
                        FTComponent._c87_._c89_ dst_layer = dst_comp._f138f_.Layers[iLayer];
                        if (src_layer._f150a_ != null && src_layer._f150a_.Length > 0)
                        {
                            for (int iTerm = 0; iTerm < src_layer._f150a_.Length; iTerm++)
                            {
                                _c9c_ src_con = src_layer._f150a_[iTerm];
                                _c9c_ dst_con = dst_layer._f150a_[iTerm];
                                if (src_con.line != null)
                                {
                                    _c80_ dst_line = src_con.line.Clone(new_id);
                                    dst_con.line = dst_line;
                                    dst_line.connector = dst_con;
                                }
                            }
                        }
                    }
                }
                // Second pass, run once every component exists: references that still point at
                // source objects are mapped to their copies. The code reads a clone's _f13ca_ as
                // its source and a source's _f13ca_ as its clone.
                foreach (FTComponent dst_comp in component_list)
                {
                    foreach (_c9c_ dst_con in dst_comp)
                    {
                        // Peer connection goes from the copy to its source connector, on to that
                        // source's peer, then to the peer's copy, and both copies are linked to
                        // each other. A peer without a copy leaves dst_con.connection null.
                        _c9c_ dst_conn = ((_c9c_)dst_con._f13ca_).connection;
                        if (dst_conn != null)
                        {
                            dst_con.connection = (_c9c_)dst_conn._f13ca_;
                            if (dst_con.connection != null)
                            {
                                dst_con.connection.connection = dst_con;
                            }
                        }

                        // Text labels are remapped only if they have a copy; _f1346_ then writes
                        // the connector's ID into the copy and the back-link is reset to the
                        // copied connector.
                        if (dst_con._f1625_ != null && dst_con._f1625_._f13ca_ != null)
                        {
                            dst_con._f1625_ = (FTComponent)dst_con._f1625_._f13ca_;
                            _f1346_(dst_con._f1625_, dst_con.ID);
                            dst_con._f1625_._f15bc_ = dst_con;
                        }

                        if (dst_con.line != null)
                        {
                            _c80_ link = dst_con.line;
                            // A line's _f1369_ is remapped when it is in the source list; one
                            // outside the list is set to null so the copy never refers to a
                            // component it does not contain.
                            if (link._f1369_ != null)
                            {
                                if (this._f30a_.Contains(link._f1369_))
                                {
                                    link._f1369_ = (FTComponent)link._f1369_._f13ca_;
                                    _f1346_(link._f1369_, link.ID);
                                    link._f1369_._f15bc_ = link;
                                }
                                else
                                {
                                    link._f1369_ = null;
                                }
                            }
                            // Line parameters whose _f1595_ has a copy are remapped and bound back
                            // to the copied line; the others keep their reference.
                            if (copy_params)
                            {
                                foreach (FTComponent._c90_ parameter in link._f15bd_)
                                {
                                    if (parameter._f1595_ != null && parameter._f1595_._f13ca_ != null)
                                    {
                                        parameter._f1595_ = (FTComponent)parameter._f1595_._f13ca_;
                                        _f1346_(parameter._f1595_, parameter.ID);
                                        parameter._f1595_._f15bc_ = link;
                                    }
                                }
                            }
                        }
                    }
                    // _f1598_ is rebuilt from copies only; entries that were not cloned are left
                    // out, so the list can shrink.
                    if (dst_comp._f1598_ != null)
                    {
                        _c65_<FTComponent> link_list = new _c65_<FTComponent>(dst_comp._f1598_.Count, _f1098_);
                        foreach (FTComponent link in dst_comp._f1598_)
                        {
                            if (link._f13ca_ != null)
                            {
                                link_list.Add((FTComponent)link._f13ca_);
                            }
                        }
                        dst_comp._f1598_ = link_list;
                    }
                    // Same rule as for a line's _f1369_, with the component's ID written into the
                    // copy.
                    if (dst_comp._f1369_ != null)
                    {
                        if (this._f30a_.Contains(dst_comp._f1369_))
                        {
                            dst_comp._f1369_ = (FTComponent)dst_comp._f1369_._f13ca_;
                            _f1346_(dst_comp._f1369_, dst_comp.ID);
                            dst_comp._f1369_._f15bc_ = dst_comp;
                        }
                        else
                        {
                            dst_comp._f1369_ = null;
                        }
                    }
                    if (copy_params)
                    {
                        foreach (FTComponent._c90_ parameter in dst_comp._f15bd_)
                        {
                            if (parameter._f1595_ != null && parameter._f1595_._f13ca_ != null)
                            {
                                parameter._f1595_ = (FTComponent)parameter._f1595_._f13ca_;
                                _f1346_(parameter._f1595_, parameter.ID);
                                parameter._f1595_._f15bc_ = dst_comp;
                            }
                        }
                    }
                }
                // _f131a_ receives the fully linked copy list while the lock is still held.
                _f131a_(component_list);
            }
            if (new_id)
            {
                // id_for_obj, filled by _f109e_, is looked up by ID to find source objects; each
                // stored ID below is replaced by the ID of that object's copy, so a label listing
                // source connector 17 whose copy got ID 42 ends up listing 42.
                Hashtable id_for_obj = new Hashtable();
                this._f109e_(id_for_obj);

                // important: no lock here, because while this lock is active and waiting inside this loop
                // another thread acquiring the same(!) lock will never allow this loop to be interrupted!
                foreach (FTComponent comp in component_list)
                {
                    try
                    {
                        if (comp._f138f_._f1562_ != null &&
                            comp._f138f_._f1562_._f1435_ && comp._f138f_._f1562_._f142d_ != null &&
                            comp._f138f_._f1562_._f142d_.Length > 0)
                        {
                            // IDs not found, or whose object has no copy, are kept as they are; an
                            // object of any other type is reported through _cc4_.Error and its ID
                            // is kept.
                            long[] new_IDs = new long[comp._f138f_._f1562_._f142d_.Length];
                            for (int i = 0; i < comp._f138f_._f1562_._f142d_.Length; i++)
                            {
                                long ID = comp._f138f_._f1562_._f142d_[i];
                                new_IDs[i] = ID;
                                if (id_for_obj.ContainsKey(ID))
                                {
                                    object old_obj = id_for_obj[ID];
                                    if (old_obj is FTComponent)
                                    {
                                        if (((FTComponent)old_obj)._f13ca_ != null)
                                        {
                                            new_IDs[i] = ((FTComponent)old_obj)._f13ca_.ID;
                                        }
                                    }
                                    else if (old_obj is _c9c_)
                                    {
                                        if (((_c9c_)old_obj)._f13ca_ != null)
                                        {
                                            new_IDs[i] = ((_c9c_)old_obj)._f13ca_.ID;
                                        }
                                    }
                                    else if (old_obj is _c80_)
                                    {
                                        if (((_c80_)old_obj)._f13ca_ != null)
                                        {
                                            new_IDs[i] = ((_c80_)old_obj)._f13ca_.ID;
                                        }
                                    }
                                    else if (old_obj is FTComponent._c90_)
                                    {
                                        if (((FTComponent._c90_)old_obj)._f13ca_ != null)
                                        {
                                            new_IDs[i] = ((FTComponent._c90_)old_obj)._f13ca_.ID;
                                        }
                                    }
                                    else
                                    {
                                        _cc4_.Error("old_obj: unhandled type");
                                    }

                                }
                            }
                            comp._f138f_._f1562_._f142d_ = new_IDs;
                        }
                        // _f15cf_._f49f_ is remapped only when positive and only when it names a
                        // component.
                        if (comp._f15cf_._f49f_ > 0)
                        {
                            long ID = comp._f15cf_._f49f_;
                            if (id_for_obj.ContainsKey(ID))
                            {
                                object old_obj = id_for_obj[ID];
                                if (old_obj is FTComponent)
                                {
                                    if (((FTComponent)old_obj)._f13ca_ != null)
                                    {
                                        comp._f15cf_._f49f_ = ((FTComponent)old_obj)._f13ca_.ID;
                                    }
                                }
                            }
                        }
                        // Terminal and cable references of _e69_ and _e70_ components hold
                        // component IDs and are remapped the same way.
                        if (comp._f13cf_ == _c84_._f13cd_._e69_ && comp._e69_ != null && comp._e69_.terminals != null)
                        {
                            foreach (FTComponent._c95_._c96_ term in comp._e69_.terminals)
                            {
                                long ID = term._f65_;
                                if (id_for_obj.ContainsKey(ID))
                                {
                                    object old_obj = id_for_obj[ID];
                                    if (old_obj is FTComponent)
                                    {
                                        if (((FTComponent)old_obj)._f13ca_ != null)
                                        {
                                            term._f65_ = ((FTComponent)old_obj)._f13ca_.ID;
                                        }
                                    }
                                }
                            }
                        }
                        if (comp._f13cf_ == _c84_._f13cd_._e70_ && comp._e70_ != null && comp._e70_.cables != null)
                        {
                            foreach (FTComponent._c99_._c9a_ cable in comp._e70_.cables)
                            {
                                long ID = cable._f65_;
                                if (id_for_obj.ContainsKey(ID))
                                {
                                    object old_obj = id_for_obj[ID];
                                    if (old_obj is FTComponent)
                                    {
                                        if (((FTComponent)old_obj)._f13ca_ != null)
                                        {
                                            cable._f65_ = ((FTComponent)old_obj)._f13ca_.ID;
                                        }
                                    }
                                }
                            }
                        }
                        // Per connector, _f1624_._f1620_ is remapped as a component ID and _f6c_
                        // as a connector ID. A failure here skips the rest of that connector,
                        // while a failure elsewhere in the loop body skips the rest of that
                        // component.
                        foreach (_c9c_ con in comp)
                        {
                            if (con._f1624_ != null)
                            {
                                try
                                {
                                    long ID = con._f1624_._f1620_;
                                    if (id_for_obj.ContainsKey(ID))
                                    {
                                        object old_obj = id_for_obj[ID];
                                        if (old_obj is FTComponent)
                                        {
                                            if (((FTComponent)old_obj)._f13ca_ != null)
                                            {
                                                con._f1624_._f1620_ = ((FTComponent)old_obj)._f13ca_.ID;
                                            }
                                        }
                                    }
                                    ID = con._f1624_._f6c_;
                                    if (id_for_obj.ContainsKey(ID))
                                    {
                                        object old_obj = id_for_obj[ID];
                                        if (old_obj is _c9c_)
                                        {
                                            if (((_c9c_)old_obj)._f13ca_ != null)
                                            {
                                                con._f1624_._f6c_ = ((_c9c_)old_obj)._f13ca_.ID;
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }
            }
            // Last step, after every pass that reads a copy's _f13ca_: the field is cleared on
            // each copied component, connector, line and parameter. Source objects are not touched
            // here.
            foreach (FTComponent comp in component_list)
            {
                comp._f13ca_ = null;
                foreach (FTComponent._c90_ parameter in comp._f15bd_)
                {
                    parameter._f13ca_ = null;
                }
                foreach (_c9c_ con in comp)
                {
                    con._f13ca_ = null;
                    if (con.line != null)
                    {
                        con.line._f13ca_ = null;
                        foreach (FTComponent._c90_ parameter in con.line._f15bd_)
                        {
                            parameter._f13ca_ = null;
                        }
                    }
                }
            }
            return component_list;
        }
        //----------------------------------------------------------------------
        public void _f134c_()
        {
            // For each selected component that has a _f1599_, calls _f15b3_ with Selected on the
            // object returned by _f15a2_().
            foreach (FTComponent comp in _f30a_)
            {
                if (comp._f138f_.state == FTComponent._c87_.State.Selected)
                {
                    if (comp._f1599_ != null)
                    {
                        comp._f15a2_()._f15b3_(FTComponent._c87_.State.Selected);
                    }
                }
            }
        }
        //----------------------------------------------------------------------
        public bool _f134d_()
        {
            // First, in every _e67_ component, _f1643_ is called on each connector whose peer
            // belongs to the same component. Then LineEnd components are removed until a full scan
            // removes none; returns whether any was removed.
            bool deleted = false;
            foreach (FTComponent comp in _f30a_)
            {
                if (comp._f13cf_ == _c84_._f13cd_._e67_)
                {
                    foreach (_c9c_ con in comp)
                    {
                        if (con.connection != null && con.connection.component == comp)
                        {
                            con._f1643_();
                        }
                    }
                }
            }
            bool repeat = false;
            do
            {
                repeat = false;
                foreach (FTComponent comp in this._f30a_)
                {
                    if (comp._f13cf_ == _c84_._f13cd_.LineEnd)
                    {
                        // Each LineEnd is expected to have at least two connectors in layer 0, at
                        // index 0 and 1.
                        _c9c_ con1 = comp._f138f_.Layers[0]._f150a_[0];
                        _c9c_ con2 = comp._f138f_.Layers[0]._f150a_[1];
                        _c9c_ conn1 = con1.connection;
                        _c9c_ conn2 = con2.connection;
                        if (conn1 == null && conn2 == null)
                        {
                            // A LineEnd with _f1599_ is never removed, and the scan moves on to
                            // the next component.
                            if (comp._f1599_ != null)
                                continue;
                            // Removing from _f30a_ breaks the running foreach, so the scan stops
                            // and starts over; each restart follows a removal, so the loop ends
                            // once a scan finds nothing to remove.
                            this._f30a_.Remove(comp);
                            deleted = true;
                            repeat = true;
                            break;
                        }
                        else
                        {
                            // When _f1350_ succeeds it has already merged the two lines and
                            // cleared both connections, even if the component is then kept because
                            // of _f1599_.
                            if (this._f1350_(comp, con1, con2))
                            {
                                if (comp._f1599_ != null)
                                    continue;
                                this._f30a_.Remove(comp);
                                deleted = true;
                                repeat = true;
                                break;
                            }
                        }
                    }
                }
            }
            while (repeat);

            return deleted;
        }

        private bool _f1350_(FTComponent comp, _c9c_ con1, _c9c_ con2)
        {
            // Joins the two lines meeting at a LineEnd into one line held by conn1, the peer of
            // con1, and connects conn1 directly to conn2. Both sides must be connected and the
            // first side must have a line with points; otherwise it returns false.
            bool rev1 = false;
            bool rev2 = false;
            _c9c_ conn1 = con1.connection;
            _c9c_ conn2 = con2.connection;
            if (conn1 != null && conn2 != null)
            {
                _c9c_ con = null;
                _c9c_ conn = null;
                // The first line is taken from con1 if it has points, with rev1 set so its points
                // are reversed, else from conn1.
                if (con1.line != null && con1.line._f138f_.point != null)
                {
                    con = con1;
                    rev1 = true;
                }
                else if (conn1.line != null && conn1.line._f138f_.point != null)
                {
                    con = conn1;
                }
                if (con == null)
                    return false;
                string link_designation = con.line.designation;
                // The second line comes from con2, or else from conn2 with rev2 set.
                if (con2.line != null && con2.line._f138f_.point != null)
                {
                    conn = con2;
                }
                else if (conn2.line != null && conn2.line._f138f_.point != null)
                {
                    conn = conn2;
                    rev2 = true;
                }
                // The merged line keeps the first line's designation unless it is empty or begins
                // with "?", in which case the second line's designation is used.
                if (String.IsNullOrEmpty(link_designation) || link_designation.StartsWith("?"))
                {
                    link_designation = conn.line.designation;
                }
                _c80_ link1 = con.line;
                _c80_ link2 = conn.line;
                // Color, thickness, style and layer of the first line are captured for the merged
                // line.
                System.Drawing.Color color = link1._f138f_.color;
                double thickness = link1._f138f_.thickness;
                LineStyle style = link1._f138f_.style;
                int layer = link1._f138f_.layer;
                if (link1 != null && link1._f138f_.point != null && link2 != null && link2._f138f_.point != null)
                {
                    List<PointD> pt_list = new List<PointD>(link1._f138f_.point.Count + link2._f138f_.point.Count);
                    // Line points are relative to the connector holding the line; each is moved
                    // into conn1's frame by adding the holder's origin and subtracting conn1's, so
                    // a point (5,0) on a line held at (100,50) with conn1 at (80,50) becomes
                    // (25,0).
                    double c_off_x = conn1.Origin.X;
                    double c_off_y = conn1.Origin.Y;
                    double off_x = con.Origin.X;
                    double off_y = con.Origin.Y;
                    foreach (PointD pt in link1._f138f_.point)
                    {
                        pt_list.Add(new PointD(pt.X + off_x - c_off_x, pt.Y + off_y - c_off_y));
                    }
                    if (rev1)
                        pt_list.Reverse();
                    PointD end_pt_1 = pt_list[pt_list.Count - 1];
                    // end_pt_2 is the end of the second line that meets the join: its first point,
                    // or its last when rev2 is set, in conn1's frame.
                    PointD end_pt_2 = (!rev2) ? link2._f138f_.point[0] : link2._f138f_.point[link2._f138f_.point.Count - 1];
                    end_pt_2.Offset(conn.Origin);
                    end_pt_2.Offset(-c_off_x, -c_off_y);
                    {
                        // If the two ends differ in both X and Y, one corner point is added so the
                        // path stays axis-parallel: after a vertical last segment it continues
                        // vertically, so end (10,0) after (10,-5) toward (30,20) adds (10,20);
                        // otherwise, or with a single point, it goes horizontal first and adds
                        // (30,0).
                        if (!_cc1_._f1854_(end_pt_1.X, end_pt_2.X) && !_cc1_._f1854_(end_pt_1.Y, end_pt_2.Y))
                        {
                            if (pt_list.Count > 1)
                            {
                                PointD pt = pt_list[pt_list.Count - 2];
                                if (_cc1_._f1854_(pt.X, end_pt_1.X))
                                {
                                    pt_list.Add(new PointD(end_pt_1.X, end_pt_2.Y));
                                }
                                else
                                {
                                    pt_list.Add(new PointD(end_pt_2.X, end_pt_1.Y));
                                }
                            }
                            else
                            {
                                pt_list.Add(new PointD(end_pt_2.X, end_pt_1.Y));
                            }
                        }
                        {
                            double chc_off_x = conn.Origin.X;
                            double chc_off_y = conn.Origin.Y;
                            foreach (PointD pt in link2._f138f_.point)
                            {
                                // The second line's points are appended in conn1's frame; with
                                // rev2 only that appended tail is reversed.
                                pt_list.Add(new PointD(pt.X + chc_off_x - c_off_x, pt.Y + chc_off_y - c_off_y));
                            }
                            if (rev2)
                                pt_list.Reverse(pt_list.Count - link2._f138f_.point.Count, link2._f138f_.point.Count);

                            // All four connectors are unlinked and lose their lines before conn1
                            // gets the new one, which is bound to conn1; conn1 and conn2 then
                            // become peers, and the captured style is applied after _f13a9_.
                            con1.connection = null;
                            con2.connection = null;
                            con1.line = null;
                            con2.line = null;
                            conn1.line = null;
                            conn2.line = null;

                            conn1.line = new _c80_();
                            conn1.line.designation = link_designation;
                            conn1.line._f138f_.point = pt_list;
                            conn1.line.connector = conn1;
                            conn1.connection = conn2;
                            conn2.connection = conn1;

                            conn1.line._f13a9_();
                            conn1.line._f138f_.color = color;
                            conn1.line._f138f_.thickness = thickness;
                            conn1.line._f138f_.style = style;
                            conn1.line._f138f_.layer = layer;

                            return true;
                        }
                    }
                }
            }
            return false;
        }
        //----------------------------------------------------------------------
        public List<_c80_> _f1356_(int max)
        {
            // Collects selected lines by walking each connector's line; max above zero caps the
            // count, while zero or less means no limit.
            List<_c80_> line_list = new List<_c80_>(this._f30a_.Count);

            foreach (FTComponent comp in this._f30a_)
            {
                foreach (_c9c_ con in comp)
                {
                    if (con.line != null)
                    {
                        if (con.line._f138f_.state == _c80_._c82_.State.Selected)
                        {
                            line_list.Add(con.line);
                            if (max > 0 && line_list.Count >= max)
                            {
                                return line_list;
                            }
                        }
                    }
                }
            }
            return line_list;
        }
        //--------------------------------------------------------------
        public List<_c9c_> _f1357_(int max)
        {
            // Same scan for selected connectors, with the same meaning of max.
            List<_c9c_> con_list = new List<_c9c_>(this._f30a_.Count);

            foreach (FTComponent comp in this._f30a_)
            {
                foreach (_c9c_ con in comp)
                {
                    if (con._f138f_.state == _c9c_._c9e_.State.Selected)
                    {
                        con_list.Add(con);
                        if (max > 0 && con_list.Count >= max)
                        {
                            return con_list;
                        }
                    }
                }
            }
            return con_list;
        }
        //--------------------------------------------------------------
        public List<_c9c_> _f1357_()
        {
            // -1 lifts the limit.
            return this._f1357_(-1);
        }
        //--------------------------------------------------------------
        public _c65_<FTComponent> _f1358_(int max) // selected
        {
            // Selected components in _f30a_ order, in a list sharing _f1098_; max above zero stops
            // the scan early.
            _c65_<FTComponent> selected_list = new _c65_<FTComponent>(this._f30a_.Count, this._f1098_);
            foreach (FTComponent comp in this._f30a_)
            {
                if (comp._f138f_.state == FTComponent._c87_.State.Selected)
                {
                    selected_list.Add(comp);
                    if (max > 0 && selected_list.Count >= max)
                    {
                        return selected_list;
                    }
                }
            }
            return selected_list;
        }
        //--------------------------------------------------------------------
        public _c65_<FTComponent> _f1358_()
        {
            // -1 lifts the limit.
            return this._f1358_(-1);
        }
        //--------------------------------------------------------------------
        public _c65_<FTComponent> _f1359_(int max)
        {
            // Like _f1358_, but only for selected components of kind _e67_.
            _c65_<FTComponent> selected_list = new _c65_<FTComponent>(this._f30a_.Count, this._f1098_);
            foreach (FTComponent comp in this._f30a_)
            {
                if (comp._f13cf_ == _c84_._f13cd_._e67_ && comp._f138f_.state == FTComponent._c87_.State.Selected)
                {
                    selected_list.Add(comp);
                    if (max > 0 && selected_list.Count >= max)
                    {
                        return selected_list;
                    }
                }
            }
            return selected_list;
        }
        //--------------------------------------------------------------------
        public _c65_<FTComponent> _f1359_()
        {
            // -1 lifts the limit.
            return this._f1359_(-1);
        }
    }
}
