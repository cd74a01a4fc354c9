/*
 * Finds and removes shapes attached to a connector, merges, scales, moves and flips the layers of
 * drawing primitives, computes bounding and hit rectangles, fills layers with primitives, clones
 * and draws a component's graphics. State shared by these methods is the Layers array of _c12c_
 * layers, an optional text_box, origin and extent, the scale factors _f0_ and _f1_, rotation, the
 * cached extent _f272c_, and the second rectangle _f2720_/_f2721_. When text_box is set, drawing
 * and cloning use it in place of the layers, and the flip/move pass does nothing. _f276d_ resets
 * the scales and rotation to identity around GetRealExtent and restores them before it uses them
 * again. Set methods grow Layers on demand and will not overwrite a layer that already holds
 * primitives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace GalriVia
{
    public partial class FTComponent : FTObject, IEnumerable
    {
        public partial class ComponentGraphics
        {
            /// <summary>
            /// Matches layer 0 primitives against shapes anchored at the connector's origin
            /// (con.GraphProps._f2b0c_). Types, sizes and positions are compared with a 0.0001
            /// tolerance. With only_check set, any match returns true and nothing changes.
            /// Otherwise layer 0's _f277e_ is called and the matched primitives go to its _f28d6_,
            /// whose result is returned. No match, or any exception, gives false.
            /// </summary>
            public bool _f275f_(FTConnector con, bool only_check)
            {
                // Any exception thrown inside is swallowed, and the method falls through to return
                // false.
                try
                {
                    PointD conOrigin = con.GraphProps._f2b0c_;
                    List<FTComponent.ComponentGraphics._c12c_._s23_> matches = new List<FTComponent.ComponentGraphics._c12c_._s23_>();
                    for (int index = 0; index < this.Layers[0].get_prim_count; ++index)
                    {
                        // A match found at one index stops the scan only when the next index
                        // starts. Every test below for that same index still runs and may add more
                        // primitives, so only the first index with any match contributes.
                        if (matches.Count > 0)
                            break;
                        FTComponent.ComponentGraphics._c12c_._s23_ prim = this.Layers[0]._f28a7_[index];
                        // Single-line cases: a Line ending in a blind-plug cap and touching the
                        // connector.
                        if (prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line)
                        {
                            // Start-point case: the cap kind sits in _f2676_, and the line's first
                            // point must equal the connector origin.
                            if (prim._f2676_ == _f2e9c_.CAP_BLIND_PLUG0 || prim._f2676_ == _f2e9c_.CAP_BLIND_PLUG1)
                            {
                                if (Math.Abs(prim.x1 - conOrigin.X) < 0.0001 && Math.Abs(prim.y1 - conOrigin.Y) < 0.0001)
                                {
                                    // The line is added when its other end lies further from zero
                                    // than the connector on the same side. For example, origin X
                                    // -10 and x2 -20 gives -10 > -20, so it is added. The X and Y
                                    // tests each add it on their own.
                                    if (conOrigin.X < 0.0 && conOrigin.X > prim.x2 || conOrigin.X > 0.0 && conOrigin.X < prim.x2)
                                        matches.Add(this.Layers[0]._f28a7_[index]);
                                    if (conOrigin.Y < 0.0 && conOrigin.Y > prim.y2 || conOrigin.Y > 0.0 && conOrigin.Y < prim.y2)
                                        matches.Add(this.Layers[0]._f28a7_[index]);
                                }
                            }
                            // End-point case, mirrored: the cap sits in _f2675_, the second point
                            // must equal the connector origin, and only the X direction is tested
                            // against x1.
                            if (prim._f2675_ == _f2e9c_.CAP_BLIND_PLUG0 || prim._f2675_ == _f2e9c_.CAP_BLIND_PLUG1)
                            {
                                if (Math.Abs(prim.x2 - conOrigin.X) < 0.0001 && Math.Abs(prim.y2 - conOrigin.Y) < 0.0001 && (conOrigin.X < 0.0 && conOrigin.X > prim.x1 || conOrigin.X > 0.0 && conOrigin.X < prim.x1))
                                    matches.Add(this.Layers[0]._f28a7_[index]);
                            }
                        }
                        // Five-primitive run: an _e15e_, three Lines, then a Rectangle exactly 18
                        // wide and 9 high. The bound index < count - 5 keeps index+4 in range;
                        // with 7 primitives only indices 0 and 1 can start a run. The first
                        // primitive needs at least two points, and its second point must share X
                        // or Y with the connector.
                        if (index < this.Layers[0].get_prim_count - 5 && prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && (this.Layers[0]._f28a7_[index + 1]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 2]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 3]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line) && (this.Layers[0]._f28a7_[index + 4]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Rectangle && Math.Abs(this.Layers[0]._f28a7_[index + 4].w - 18.0) < 0.0001 && Math.Abs(this.Layers[0]._f28a7_[index + 4].h - 9.0) < 0.0001 && prim._f27c3_.Length > 1 && (Math.Abs(prim._f27c4_[1] - conOrigin.Y) < 0.0001 || Math.Abs(prim._f27c3_[1] - conOrigin.X) < 0.0001)))
                        {
                            // The rectangle comes from the Rectangle primitive's x1, y1, w and h,
                            // and Inflate(2, 2) grows it so a connector on or just outside its
                            // edge still counts.
                            RectangleD rect = new RectangleD(this.Layers[0]._f28a7_[index + 4].x1, this.Layers[0]._f28a7_[index + 4].y1, this.Layers[0]._f28a7_[index + 4].w, this.Layers[0]._f28a7_[index + 4].h);
                            rect.Inflate(2.0, 2.0);
                            if (rect.Contains(conOrigin))
                            {
                                // All five primitives of the run are added together, so they are
                                // handled as one shape.
                                matches.Add(this.Layers[0]._f28a7_[index]);
                                matches.Add(this.Layers[0]._f28a7_[index + 1]);
                                matches.Add(this.Layers[0]._f28a7_[index + 2]);
                                matches.Add(this.Layers[0]._f28a7_[index + 3]);
                                matches.Add(this.Layers[0]._f28a7_[index + 4]);
                            }
                        }
                        // Same run and connector test as above, but with a Rectangle exactly 16
                        // wide and 32 high.
                        if (index < this.Layers[0].get_prim_count - 5 && prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && (this.Layers[0]._f28a7_[index + 1]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 2]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 3]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line) && (this.Layers[0]._f28a7_[index + 4]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Rectangle && Math.Abs(this.Layers[0]._f28a7_[index + 4].w - 16.0) < 0.0001 && Math.Abs(this.Layers[0]._f28a7_[index + 4].h - 32.0) < 0.0001 && prim._f27c3_.Length > 1 && (Math.Abs(prim._f27c4_[1] - conOrigin.Y) < 0.0001 || Math.Abs(prim._f27c3_[1] - conOrigin.X) < 0.0001)))
                        {
                            RectangleD rect = new RectangleD(this.Layers[0]._f28a7_[index + 4].x1, this.Layers[0]._f28a7_[index + 4].y1, this.Layers[0]._f28a7_[index + 4].w, this.Layers[0]._f28a7_[index + 4].h);
                            rect.Inflate(2.0, 2.0);
                            if (rect.Contains(conOrigin))
                            {
                                matches.Add(this.Layers[0]._f28a7_[index]);
                                matches.Add(this.Layers[0]._f28a7_[index + 1]);
                                matches.Add(this.Layers[0]._f28a7_[index + 2]);
                                matches.Add(this.Layers[0]._f28a7_[index + 3]);
                                matches.Add(this.Layers[0]._f28a7_[index + 4]);
                            }
                        }
                        // Run whose fifth primitive is a second _e15e_ used as an outline in place
                        // of a Rectangle.
                        if (index < this.Layers[0].get_prim_count - 5 && prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && (this.Layers[0]._f28a7_[index + 1]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 2]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 3]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line) && this.Layers[0]._f28a7_[index + 4]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_)
                        {
                            FTComponent.ComponentGraphics._c12c_._s23_ outline = this.Layers[0]._f28a7_[index + 4];
                            // These length checks guard the reads of the first primitive's point
                            // [1] and the outline's points [0] to [2]; the outline needs at least
                            // five points.
                            if (prim._f27c3_.Length > 1 && outline._f27c3_.Length > 4)
                            {
                                // flag is set when the first three outline points show one of
                                // three sizes. These are: 9 in Y from point 0 to 1 and 18 in X
                                // from point 1 to 2; 9 in X then 18 in Y; or 12 in X then 24 in Y.
                                bool flag = false;
                                if (Math.Abs(Math.Abs(outline._f27c4_[0] - outline._f27c4_[1]) - 9.0) < 0.0001 && Math.Abs(Math.Abs(outline._f27c3_[1] - outline._f27c3_[2]) - 18.0) < 0.0001)
                                    flag = true;
                                if (Math.Abs(Math.Abs(outline._f27c4_[1] - outline._f27c4_[2]) - 18.0) < 0.0001 && Math.Abs(Math.Abs(outline._f27c3_[0] - outline._f27c3_[1]) - 9.0) < 0.0001)
                                    flag = true;
                                if (Math.Abs(Math.Abs(outline._f27c4_[1] - outline._f27c4_[2]) - 24.0) < 0.0001 && Math.Abs(Math.Abs(outline._f27c3_[0] - outline._f27c3_[1]) - 12.0) < 0.0001)
                                    flag = true;
                                if (flag && (Math.Abs(prim._f27c4_[1] - conOrigin.Y) < 0.0001 || Math.Abs(prim._f27c3_[1] - conOrigin.X) < 0.0001))
                                {
                                    // Bounding box over all outline points. For example, X
                                    // {0,0,18,18,0} and Y {0,9,9,0,0} pass the first size test and
                                    // give the box (0, 0, 18, 9).
                                    double minX = outline._f27c3_[0];
                                    double maxX = outline._f27c3_[0];
                                    double minY = outline._f27c4_[0];
                                    double maxY = outline._f27c4_[0];
                                    for (int i = 0; i < outline._f27c3_.Length; ++i)
                                    {
                                        if (outline._f27c3_[i] < minX)
                                            minX = outline._f27c3_[i];
                                        if (outline._f27c3_[i] > maxX)
                                            maxX = outline._f27c3_[i];
                                        if (outline._f27c4_[i] < minY)
                                            minY = outline._f27c4_[i];
                                        if (outline._f27c4_[i] > maxY)
                                            maxY = outline._f27c4_[i];
                                    }
                                    RectangleD rectangleD = new RectangleD(minX, minY, maxX - minX, maxY - minY);
                                    rectangleD.Inflate(2.0, 2.0);
                                    if (rectangleD.Contains(conOrigin))
                                    {
                                        matches.Add(this.Layers[0]._f28a7_[index]);
                                        matches.Add(this.Layers[0]._f28a7_[index + 1]);
                                        matches.Add(this.Layers[0]._f28a7_[index + 2]);
                                        matches.Add(this.Layers[0]._f28a7_[index + 3]);
                                        matches.Add(this.Layers[0]._f28a7_[index + 4]);
                                    }
                                }
                            }
                        }
                        // Run of three Lines followed by two _e15e_ primitives, gated on the
                        // second Line's vertical span compared with 6. The fourth primitive
                        // supplies Y values and the fifth supplies X values.
                        if (index < this.Layers[0].get_prim_count - 5 && prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && (this.Layers[0]._f28a7_[index + 1]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 2]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 3]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_) && this.Layers[0]._f28a7_[index + 4]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && Math.Abs(this.Layers[0]._f28a7_[index + 1].y1 - this.Layers[0]._f28a7_[index + 1].y2) - 6.0 < 0.0001)
                        {
                            FTComponent.ComponentGraphics._c12c_._s23_ polyline = this.Layers[0]._f28a7_[index + 3];
                            FTComponent.ComponentGraphics._c12c_._s23_ polygon = this.Layers[0]._f28a7_[index + 4];
                            // The connector must share Y with point 1 of index+3 or X with point 3
                            // of index+4. The length checks guard exactly those reads.
                            if (polyline._f27c4_.Length > 1 && polygon._f27c3_.Length > 3 && (Math.Abs(polyline._f27c4_[1] - conOrigin.Y) < 0.0001 || Math.Abs(polygon._f27c3_[3] - conOrigin.X) < 0.0001))
                            {
                                // Left comes from point 2 of the fifth primitive and top from
                                // point 1 of the fourth. Width is point 2 minus point 3 in X, and
                                // height is point 0 minus point 1 in Y.
                                RectangleD rect = new RectangleD(polygon._f27c3_[2], polyline._f27c4_[1], polygon._f27c3_[2] - polygon._f27c3_[3], polyline._f27c4_[0] - polyline._f27c4_[1]);
                                rect.Inflate(2.0, 2.0);
                                if (rect.Contains(conOrigin))
                                {
                                    matches.Add(this.Layers[0]._f28a7_[index]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 1]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 2]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 3]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 4]);
                                }
                            }
                        }
                        // Run of an _e15e_, three Lines and another _e15e_, gated on the third
                        // Line's vertical span. Here the first primitive supplies the Y values
                        // used below.
                        if (index < this.Layers[0].get_prim_count - 5 && prim._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && (this.Layers[0]._f28a7_[index + 1]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 2]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line && this.Layers[0]._f28a7_[index + 3]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line) && this.Layers[0]._f28a7_[index + 4]._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && Math.Abs(this.Layers[0]._f28a7_[index + 2].y1 - this.Layers[0]._f28a7_[index + 2].y2) - 6.0 < 0.0001)
                        {
                            FTComponent.ComponentGraphics._c12c_._s23_ polyline = prim;
                            FTComponent.ComponentGraphics._c12c_._s23_ polygon = this.Layers[0]._f28a7_[index + 4];
                            if (polyline._f27c4_.Length > 1 && polygon._f27c3_.Length > 3 && (Math.Abs(polyline._f27c4_[1] - conOrigin.Y) < 0.0001 || Math.Abs(polygon._f27c3_[3] - conOrigin.X) < 0.0001))
                            {
                                RectangleD rect = new RectangleD(polygon._f27c3_[2], polyline._f27c4_[1], polygon._f27c3_[2] - polygon._f27c3_[3], polyline._f27c4_[0] - polyline._f27c4_[1]);
                                rect.Inflate(2.0, 2.0);
                                if (rect.Contains(conOrigin))
                                {
                                    matches.Add(this.Layers[0]._f28a7_[index]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 1]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 2]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 3]);
                                    matches.Add(this.Layers[0]._f28a7_[index + 4]);
                                }
                            }
                        }
                    }
                    if (matches.Count > 0)
                    {
                        if (only_check)
                            return true;
                        // _f277e_ runs on layer 0 before the collected primitives, possibly with
                        // repeats, are handed to _f28d6_.
                        this.Layers[0]._f277e_();
                        return this.Layers[0]._f28d6_(matches);
                    }
                }
                catch
                {
                }
                return false;
            }
            /// <summary>
            /// Collapses every layer into one target layer and returns it, or returns null if an
            /// exception occurs. The target is found by name through _f2763_; when the name is null
            /// or unmatched, layer 0 is used.
            /// </summary>
            public FTComponent.ComponentGraphics._c12c_ _c244_(string target_layer_name)
            {
                try
                {
                    // find layer for target_layer_name
                    ComponentGraphics._c12c_ targetLayer = null;
                    if (target_layer_name != null)
                        targetLayer = this._f2763_(target_layer_name);
                    if (targetLayer == null)
                        targetLayer = this.Layers[0];
                    List<ComponentGraphics._c12c_._s23_> primitivesList = new List<ComponentGraphics._c12c_._s23_>();
                    List<FTConnector> connectorList = new List<FTConnector>();
                    foreach (ComponentGraphics._c12c_ thisLayer in this.Layers)
                    {
                        // Each layer is passed its reference-point difference from the target
                        // before its primitives are gathered; the target itself gets (0, 0). For
                        // example, references (30, 20) and target (10, 5) pass (20, 15).
                        thisLayer._f286d_((thisLayer.reference_x - targetLayer.reference_x), (thisLayer.reference_y - targetLayer.reference_y));
                        if (thisLayer.get_prim_count > 0)
                            primitivesList.AddRange(thisLayer._f28a7_);
                        if (thisLayer._f2884_ != null)
                        {
                            connectorList.AddRange(thisLayer._f2884_);
                            // _f2883_ is cleared on each layer whose connectors were gathered.
                            thisLayer._f2883_ = null;
                        }
                    }
                    // All other layers are dropped. The target then receives the merged primitive
                    // and connector arrays.
                    this.Layers = new ComponentGraphics._c12c_[1] { targetLayer };
                    targetLayer._f28aa_(primitivesList.ToArray());
                    targetLayer._f2884_ = connectorList.ToArray();
                    return targetLayer;
                }
                catch
                {
                }
                return null;
            }
            /// <summary>
            /// Multiplies layer geometry, origin, extent and _f2720_ by scale. It returns at once
            /// when scale is exactly 1.0, and it leaves _f0_, _f1_ and rotation unchanged.
            /// </summary>
            public void _f2761_(double scale, bool scale_font_size, bool scale_line_segments)
            {
                if (scale == 1.0)
                    return;
                if (this.Layers != null)
                {
                    foreach (ComponentGraphics._c12c_ layer in this.Layers)
                        layer._f28b3_(scale, scale_line_segments);
                }
                if (this.text_box != null)
                {
                    // The text height changes only when scale_font_size is set, but
                    // text_box._f277e_ is called either way.
                    if (scale_font_size)
                        this.text_box.height *= scale;
                    this.text_box._f277e_();
                }
                this.origin.X *= scale;
                this.origin.Y *= scale;
                this.extent.Width *= scale;
                this.extent.Height *= scale;
                // _f2721_ is reset to the scaled extent rather than scaled separately. For
                // example, scale 2 turns extent 30x10 into 60x20, and _f2721_ becomes 60x20 as
                // well.
                this._f2721_ = this.extent;
                this._f2720_.X *= scale;
                this._f2720_.Y *= scale;
            }
            /// <summary>
            /// Shifts origin by dx, dy and repeats the same shift on each ComponentGraphics in
            /// _f271e_ recursively, so nested graphics move together.
            /// </summary>
            public void _f2762_(double dx, double dy)
            {
                this.origin.X += dx;
                this.origin.Y += dy;
                if (this._f271e_ != null)
                {
                    foreach (ComponentGraphics componentGraphic in this._f271e_)
                        componentGraphic._f2762_(dx, dy);
                }
            }
            /// <summary>
            /// Returns the first layer whose name matches ignoring case, or null when Layers is
            /// null or nothing matches.
            /// </summary>
            public FTComponent.ComponentGraphics._c12c_ _f2763_(string name)
            {
                if (this.Layers != null)
                {
                    foreach (ComponentGraphics._c12c_ layer in this.Layers)
                    {
                        if (layer.name.Equals(name, StringComparison.OrdinalIgnoreCase))
                            return layer;
                    }
                }
                return null;
            }
            /// <summary>
            /// Returns the first layer, in Layers order, that holds a connector with this ID, or
            /// null when none does.
            /// </summary>
            public FTComponent.ComponentGraphics._c12c_ _f2763_(long conID)
            {
                if (this.Layers != null)
                {
                    foreach (ComponentGraphics._c12c_ layer in this.Layers)
                    {
                        if (layer._f2884_ != null)
                        {
                            foreach (FTConnector connector in layer._f2884_)
                            {
                                if (connector.ID == conID)
                                    return layer;
                            }
                        }
                    }
                }
                return null;
            }
            /// <summary>
            /// Removes the first layer that Equals del_layer by copying the rest into an array one
            /// shorter. It returns false for null, null Layers or an absent layer.
            /// </summary>
            public bool _f2764_(FTComponent.ComponentGraphics._c12c_ del_layer)
            {
                if (del_layer == null)
                    return false;
                if (this.Layers != null)
                {
                    int index = -1;
                    for (int i = 0; i < this.Layers.Length; ++i)
                    {
                        if (this.Layers[i].Equals((object)del_layer))
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index >= 0)
                    {
                        ComponentGraphics._c12c_[] newLayers = new ComponentGraphics._c12c_[this.Layers.Length - 1];
                        int num = 0;
                        for (int i = 0; i < this.Layers.Length; ++i)
                        {
                            if (i != index)
                                newLayers[num++] = this.Layers[i];
                        }
                        this.Layers = newLayers;
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Translates every primitive of every layer by dx, dy; with flip it also mirrors Y so
            /// that y becomes -y - dy. For example, y 5 and dy 3 give -8 flipped and 8 unflipped.
            /// It does nothing when text_box is set.
            /// </summary>
            public void _f2766_(double dx, double dy, bool flip)
            {
                if (this.text_box != null)
                    return;
                foreach (ComponentGraphics._c12c_ thisLayer in this.Layers)
                {
                    ComponentGraphics._c12c_._s23_[] primitives = new ComponentGraphics._c12c_._s23_[thisLayer.get_prim_count];
                    int num = 0;
                    foreach (ComponentGraphics._c12c_._s23_ primitive in thisLayer._f28a7_)
                    {
                        // Primitives are edited as clones, and the whole array is swapped in after
                        // the switch.
                        primitives[num] = primitive.Clone();
                        // Types not listed below are only cloned, with no change in position.
                        switch (primitive._f27ba_)
                        {
                            case ComponentGraphics._c12c_._s23_._f27b7_.Line:
                                primitives[num].x1 += dx;
                                if (flip)
                                {
                                    primitives[num].y1 = -primitives[num].y1 - dy;
                                }
                                else
                                {
                                    primitives[num].y1 += dy;
                                }

                                primitives[num].x2 += dx;
                                if (flip)
                                {
                                    primitives[num].y2 = -primitives[num].y2 - dy;
                                    break;
                                }

                                primitives[num].y2 += dy;
                                break;
                            case ComponentGraphics._c12c_._s23_._f27b7_.Text:
                                primitives[num].x1 += dx;
                                if (flip)
                                {
                                    // Text also subtracts its height, so the mirrored box covers
                                    // the same band. For example, y1 10, h 4 and dy 0 give -14, so
                                    // a box spanning 10..14 now spans -14..-10.
                                    primitives[num].y1 = -primitives[num].y1 - primitives[num].h - dy;
                                    // A flip swaps Top and Bottom vertical alignment; any other
                                    // alignment is kept.
                                    if (primitives[num]._f278d_ == _f273b_.Top)
                                    {
                                        primitives[num]._f278d_ = _f273b_.Bottom;
                                        break;
                                    }

                                    if (primitives[num]._f278d_ != _f273b_.Bottom)
                                        break;
                                    primitives[num]._f278d_ = _f273b_.Top;
                                    break;
                                }

                                primitives[num].y1 += dy;
                                break;
                            case ComponentGraphics._c12c_._s23_._f27b7_.Rectangle:
                            case ComponentGraphics._c12c_._s23_._f27b7_._e15f_:
                            case ComponentGraphics._c12c_._s23_._f27b7_.Circle:
                            case ComponentGraphics._c12c_._s23_._f27b7_.Arc:
                            case ComponentGraphics._c12c_._s23_._f27b7_.Ellipse:
                            case ComponentGraphics._c12c_._s23_._f27b7_._e160_:
                            case ComponentGraphics._c12c_._s23_._f27b7_.Marker:
                                // These types move only their x1, y1 anchor; w and h stay as they
                                // are.
                                primitives[num].x1 += dx;
                                if (flip)
                                {
                                    primitives[num].y1 = -primitives[num].y1 - dy;
                                    break;
                                }

                                primitives[num].y1 += dy;
                                break;
                            case ComponentGraphics._c12c_._s23_._f27b7_._e15e_:
                                // _e15e_ primitives move every point, using _f27c3_ for X and
                                // _f27c4_ for Y.
                                for (int index = 0; index < primitives[num]._f27c3_.Length; ++index)
                                {
                                    primitives[num]._f27c3_[index] += dx;
                                    if (flip)
                                        primitives[num]._f27c4_[index] = -primitives[num]._f27c4_[index] - dy;
                                    else
                                        primitives[num]._f27c4_[index] += dy;
                                }
                                break;
                        }
                        ++num;
                    }
                    // _f28a9_ and then _f28ab_ replace the layer's primitives with the moved
                    // clones.
                    thisLayer._f28a9_();
                    thisLayer._f28ab_(primitives);
                }
            }
            // this is bounding rect from rotating origin, extent, _f0_, and _f1_
            public RectangleD _f2767_(double dx, double dy, double zoom)
            {
                // When _f2c54_ reports both scales equal to 1, origin and extent map straight
                // through as value * zoom + offset. Otherwise the size is multiplied by the
                // absolute scale and stays centred. For example, width 40 and _f0_ -0.5 give width
                // 20 with the left edge moved right by 10 before zoom; a negative scale gives the
                // same rectangle as a positive one.
                return FTCompare._f2c54_(_f0_, 1.0f) && FTCompare._f2c54_(_f1_, 1.0f) ? new RectangleD(this.origin.X * zoom + dx, this.origin.Y * zoom + dy, this.extent.Width * zoom, this.extent.Height * zoom) : new RectangleD((this.origin.X + ((double)this.extent.Width - (double)this.extent.Width * Math.Abs(_f0_)) / 2.0) * zoom + dx, (this.origin.Y + ((double)this.extent.Height - (double)this.extent.Height * Math.Abs(_f1_)) / 2.0) * zoom + dy, (double)this.extent.Width * Math.Abs(_f0_) * zoom, (double)this.extent.Height * Math.Abs(_f1_) * zoom);
            }
            // this is bounding rect from rotating origin, extent, _f0_, and _f1_
            public RectangleD _f2767_()
            {
                // Uses no scroll and zoom 1.
                return this._f2767_(0.0, 0.0, 1.0);
            }
            // this is bounding rect from rotating origin, extent, _f0_, and _f1_
            public Rectangle _f2768_(double dx, double dy, double zoom)
            {
                RectangleD rect = this._f2767_(dx, dy, zoom);
                // Math.Round rounds halves to even, so a left edge of 2.5 becomes 2 and 3.5
                // becomes 4.
                return new Rectangle((int)Math.Round(rect.Left), (int)Math.Round(rect.Top), (int)Math.Round(rect.Width), (int)Math.Round(rect.Height));
            }
            // this is iit rectangle with 0 scroll, and 1 zoom
            public Rectangle _f2768_()
            {
                return this._f2768_(0.0, 0.0, 1.0);
            }
            // this is hit rect from rotating _f2720_, _f2721_, _f272e_, and _f272f_
            public RectangleD _f2769_(double dx, double dy, double zoom)
            {
                // Same centring rule as _f2767_, applied to _f2720_ and _f2721_ with the scales
                // _f272e_ and _f272f_.
                double num1 = Math.Abs(_f272e_);
                double num2 = Math.Abs(_f272f_);
                return FTCompare._f2c54_(_f272e_, 1.0f) && FTCompare._f2c54_(_f272f_, 1.0f) ? new RectangleD(this._f2720_.X * zoom + dx, this._f2720_.Y * zoom + dy, this._f2721_.Width * zoom, this._f2721_.Height * zoom) : new RectangleD((this._f2720_.X + (this._f2721_.Width - this._f2721_.Width * num1) / 2.0) * zoom + dx, (this._f2720_.Y + (this._f2721_.Height - this._f2721_.Height * num2) / 2.0) * zoom + dy, this._f2721_.Width * num1 * zoom, this._f2721_.Height * num2 * zoom);
            }
            public RectangleD _f276a_()
            {
                // Measures with all seven option flags set, and overwrites the cached _f272c_ on
                // every call.
                ComponentGraphics._c12c_._c12f_ propagationState = new ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                this._f272c_ = this.GetRealExtent(propagationState);
                return this._f272c_;
            }
            public RectangleD _f276a_(double dx, double dy, double zoom)
            {
                new ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                // Remeasures and caches through the overload above, then applies zoom and the dx,
                // dy offset to the result.
                RectangleD realExtent = this._f276a_();
                return new RectangleD(realExtent.Left * zoom + dx, realExtent.Top * zoom + dy, realExtent.Width * zoom, realExtent.Height * zoom);
            }
            // theses are axis aligned actual bounding rect
            public Rectangle _f276b_(Graphics g)
            {
                // The result is converted with RectangleD.ToRectangle.
                return this._f276a_().ToRectangle();
            }
            // theses are axis aligned actual bounding rect
            public Rectangle _f276b_(double dx, double dy, double zoom)
            {
                return this._f276a_(dx, dy, zoom).ToRectangle();
            }
            // theses are axis aligned actual bounding rect
            public void _f276c_(RectangleD rect)
            {
                // Sets the cached extent directly without measuring.
                this._f272c_ = rect;
            }

            // this sets realextent property for objects that need it
            public void _f276d_()
            {
                // Resizes extent to the drawn content's real extent while keeping the drawing
                // where it was. Rotation and scales are saved here and set to identity for the
                // measurement.
                double oldRotation = this.rotation;
                double oldScaleX = this._f0_;
                double oldScaleY = this._f1_;
                try
                {
                    this.rotation = 0.0;
                    this._f0_ = 1.0;
                    this._f1_ = 1.0;
                    foreach (ComponentGraphics._c12c_ thisLayer in this.Layers)
                        thisLayer._f277e_();
                    RectangleD realExtent = this.GetRealExtent();
                    // The real scales are restored before the anchor math, so the anchors below
                    // use them.
                    this._f0_ = oldScaleX;
                    this._f1_ = oldScaleY;
                    this.rotation = oldRotation;
                    // These are the margins between origin/extent and the real extent. For
                    // example, origin (0,0), extent 100x50 and real extent (10,5,80,40) give left
                    // -10, right 10, top -5 and bottom 5.
                    double left = this.origin.X - realExtent.X;
                    double right = left + this.extent.Width - realExtent.Width;
                    double top = this.origin.Y - realExtent.Y;
                    double bottom = top + this.extent.Height - realExtent.Height;
                    // The sign is -1 only when the near-side margin is strictly smaller in
                    // magnitude. In the example |-10| < |10| is false, so signX is +1.
                    double signX = Math.Abs(left) < Math.Abs(right) ? -1.0 : 1.0;
                    double signY = Math.Abs(top) < Math.Abs(bottom) ? -1.0 : 1.0;
                    double anchorX = this.center.X + signX * this.extent.Width / 2.0 * this._f0_;
                    double anchorY = this.center.Y + signY * this.extent.Height / 2.0 * this._f1_;
                    // Wdelta and Hdelta are the offsets that put the scaled edge on the chosen
                    // side of the real extent at the same place as the old scaled edge.
                    double Wdelta = anchorX - (realExtent.X + realExtent.Width / 2.0 + signX * realExtent.Width / 2.0 * this._f0_);
                    double Hdelta = anchorY - (realExtent.Y + realExtent.Height / 2.0 + signY * realExtent.Height / 2.0 * this._f1_);
                    PointD oldCenter = this.center;
                    this.extent = realExtent.Extent;
                    // Layer 0 is offset by the average of the opposite margins; the example gives
                    // (0, 0).
                    this.Layers[0]._f286d_((left + right) / 2.0, (top + bottom) / 2.0);
                    this.origin = new PointD(realExtent.X + Wdelta, realExtent.Y + Hdelta);
                    // When rotation is non-zero and the center moved, origin is corrected by the
                    // center shift rotated through _f26ca_, using selector 1 for X and 0 for Y.
                    if (!FTCompare._f2fe1_(this.rotation) && !FTCompare._f2c54_(oldCenter, this.center))
                    {
                        double offsetX = this.center.X - oldCenter.X;
                        double offsetY = this.center.Y - oldCenter.Y;
                        double rotatedX = FTObject._f26ca_(1, this.rotation, offsetX, offsetY);
                        double rotatedY = FTObject._f26ca_(0, this.rotation, offsetX, offsetY);
                        this.origin.Offset(-offsetX + rotatedX, -offsetY + rotatedY);
                    }
                }
                catch
                {
                    // On an exception the saved scales and rotation are put back.
                    this._f0_ = oldScaleX;
                    this._f1_ = oldScaleY;
                    this.rotation = oldRotation;
                }
            }
            #region Set Methods
            // set primitives into layer 'default' or last layer
            public bool _f28ab_(FTComponent.ComponentGraphics._c12c_._s23_[] primitives, string layerName, int add_count)
            {
                if (this.Layers == null || layerName == "default0")
                    return this._f28ab_(primitives, 0, add_count);
                for (int index = 0; index < this.Layers.Length; ++index)
                {
                    if (this.Layers[index].name == layerName)
                        return this._f28ab_(primitives, index, add_count);
                }
                this._f275e_(layerName);
                return this._f28ab_(primitives, this.Layers.Length - 1, add_count);
            }
            // set primitives into specific layers number
            public bool _f28ab_(FTComponent.ComponentGraphics._c12c_._s23_[] primitives, int num, int add_count)
            {
                if (this.Layers == null)
                    this.Layers = new ComponentGraphics._c12c_[num + 1];
                if (this.Layers.Length < num + 1)
                {
                    ComponentGraphics._c12c_[] newLayers = new ComponentGraphics._c12c_[num + 1];
                    this.Layers.CopyTo((Array)newLayers, 0);
                    this.Layers = newLayers;
                }
                if (this.Layers[num] == null)
                    this.Layers[num] = new ComponentGraphics._c12c_();
                if (this.Layers[num].get_prim_count > 0)
                    return false;
                // An unnamed layer is named "default" at index 0, and "default" plus its index
                // elsewhere, so index 3 becomes "default3".
                if (this.Layers[num].name == null)
                {
                    this.Layers[num].name = "default";
                    if (num > 0)
                        this.Layers[num].name += num.ToString();
                }
                // A full array goes through the one-argument _f28aa_; otherwise add_count is
                // passed along.
                if (primitives.Length == add_count)
                    return this.Layers[num]._f28aa_(primitives);
                return this.Layers[num]._f28aa_(primitives, add_count);
            }
            public bool _f28ab_(FTComponent.ComponentGraphics._c12c_._s23_[] primitives, int num)
            {
                // Adds the whole array.
                return this._f28ab_(primitives, num, primitives.Length);
            }
            public bool _f28aa_(FTComponent.ComponentGraphics._c12c_._s23_[] primitives, int num)
            {
                // A non-empty layer is first emptied with _f28a9_, so the non-empty check in
                // _f28ab_ does not refuse the new primitives.
                if (this.Layers.Length > num && this.Layers[num].get_prim_count > 0)
                    this.Layers[num]._f28a9_();
                return this._f28ab_(primitives, num, primitives.Length);
            }
            public bool _f28aa_(FTComponent.ComponentGraphics._c12c_._s23_[] primitives, int num, Color col, double thickness)
            {
                // Clones each primitive before setting color and thickness, so the caller's
                // primitives keep their own values.
                List<ComponentGraphics._c12c_._s23_> primitivesList = new List<ComponentGraphics._c12c_._s23_>(primitives.Length);
                foreach (ComponentGraphics._c12c_._s23_ primitive in primitives)
                {
                    ComponentGraphics._c12c_._s23_ coloredPrimitive = primitive.Clone();
                    coloredPrimitive.color = col;
                    coloredPrimitive.thickness = thickness;
                    primitivesList.Add(coloredPrimitive);
                }
                if (this.Layers.Length > num && this.Layers[num].get_prim_count > 0)
                    this.Layers[num]._f28a9_();
                return this._f28ab_(primitivesList.ToArray(), num, primitives.Length);
            }
            #endregion
            #region Other Methods

            /// <summary>
            /// MemberwiseClone copies every field, and _f271e_ and _f271f_ are then cleared on the
            /// copy. text_box, or else each non-null layer, is cloned; null layer entries stay
            /// null. When text_box is set, Layers keeps the array reference copied by
            /// MemberwiseClone.
            /// </summary>
            public ComponentGraphics Clone(bool copy_primitives, bool new_id)
            {
                ComponentGraphics componentGraphics = (ComponentGraphics)MemberwiseClone();
                componentGraphics._f271e_ = null;
                componentGraphics._f271f_ = null;
                if (this.text_box != null)
                    componentGraphics.text_box = this.text_box.Clone(copy_primitives);
                else if (this.Layers != null)
                {
                    componentGraphics.Layers = new ComponentGraphics._c12c_[this.Layers.Length];
                    for (int index = 0; index < this.Layers.Length; ++index)
                    {
                        if (this.Layers[index] != null)
                            componentGraphics.Layers[index] = this.Layers[index].Clone(copy_primitives, new_id);
                    }
                }
                if (this._e13b_ != null)
                    componentGraphics._e13b_ = this._e13b_.Clone();
                return componentGraphics;
            }
            /// <summary>
            /// Draws one primitive in the given color by swapping prim._f2503_ and restoring it
            /// afterwards. The pivot passed is half the extent. With text_box set, layer and prim
            /// are ignored. It always returns true.
            /// </summary>
            public bool _f28d8_(Graphics g, ComponentGraphics._c12c_ layer, ComponentGraphics._c12c_._s23_ prim, Color color, double zoom, PointF scroll, ComponentGraphics._c12c_._c12f_ options)
            {
                if (this.text_box != null)
                    this.text_box.Draw(g, this.origin, new _s19_(this.extent.Width, this.extent.Height), this._f0_, this._f1_, this.rotation, zoom, scroll, color, options._f28a0_);
                else
                {
                    Color oldColor = prim._f2503_;
                    prim._f2503_ = color;
                    layer.Draw(g, prim, this.origin, new PointD(this.extent.Width / 2.0, this.extent.Height / 2.0), this._f0_, this._f1_, this.rotation, zoom, scroll, options);
                    prim._f2503_ = oldColor;
                }
                return true;
            }
            /// <summary>
            /// Draws one layer, or the text box, in the component's own color; it always returns
            /// true.
            /// </summary>
            public bool _f28d9_(Graphics g, ComponentGraphics._c12c_ layer, double zoom, PointF scroll, ComponentGraphics._c12c_._c12f_ options)
            {
                if (this.text_box != null)
                    this.text_box.Draw(g, this.origin, new _s19_(this.extent.Width, this.extent.Height), this._f0_, this._f1_, this.rotation, zoom, scroll, this.color, options._f28a0_);
                else
                    layer.Draw(g, this.origin, new PointD(this.extent.Width / 2.0, this.extent.Height / 2.0), this._f0_, this._f1_, this.rotation, zoom, scroll, options, this.color);
                return true;
            }
            /// <summary>
            /// Returns false when not visible; after drawing it returns whether Layers is non-null,
            /// so a text-only component with null Layers reports false.
            /// </summary>
            public bool Draw(Graphics g, double zoom, PointF scroll, ComponentGraphics._c12c_._c12f_ options)
            {
                if (!this.visible)
                    return false;
                if ((this._f2747_ & _f273c_.NoScroll) != 0)
                    scroll = new PointF();
                // With NoZoom the drawing uses zoom 1, or the DPI scale when that exceeds 1.05.
                // For example, 1.25 draws at 1.25 and 1.03 draws at 1.0.
                if ((this._f2747_ & _f273c_.NoZoom) != 0)
                {
                    zoom = 1.0;
                    if (SharedResources.dpi_scale > 1.05)
                        zoom = SharedResources.dpi_scale;
                }
                Color color = this.color;
                // A non-transparent color on _f271f_ makes this draw use _f2728_().color.
                if (this._f271f_ != null && !FTCompare._f2fe3_(this._f271f_.color, Color.Transparent))
                    color = this._f2728_().color;
                if (this.text_box != null)
                {
                    // A non-transparent options._f10fb_ overrides the color; otherwise
                    // options._f36c_ turns black text white.
                    if (!FTCompare._f2fe3_(options._f10fb_, Color.Transparent))
                        color = options._f10fb_;
                    else if (options._f36c_ && FTCompare._f2fe3_(this.text_box.color, Color.Black))
                        color = Color.White;
                    this.text_box.Draw(g, this.origin, new _s19_(this.extent.Width, this.extent.Height), this._f0_, this._f1_, this.rotation, zoom, scroll, color, options._f28a0_);
                }
                else if (this.Layers != null)
                {
                    for (int index = 0; index < this.Layers.Length; ++index)
                    {
                        ComponentGraphics._c12c_ thisLayer = this.Layers[index];
                        if (thisLayer != null && thisLayer.visible)
                        {
                            double scaleX = this._f0_;
                            double scaleY = this._f1_;
                            double layerRotation = this.rotation;
                            // Each layer gets its own table from _f289d_, keyed by layer name, or
                            // null, so a previous layer's table does not carry over.
                            if (options._f289d_ != null)
                                options._f2092_ = !options._f289d_.ContainsKey(thisLayer.name) ? null : (Hashtable)options._f289d_[thisLayer.name];
                            PointD origin = this.origin;
                            try
                            {
                                // A layer named "CAM" with exactly three primitives is drawn with
                                // scale 1 and no rotation. Its origin shifts by |scale| *
                                // reference - reference; for example, |scaleX| 2 and reference_x
                                // 10 add 10.
                                if (thisLayer.name == "CAM" && thisLayer.get_prim_count == 3)
                                {
                                    origin.X += Math.Abs(scaleX) * (double)thisLayer.reference_x - (double)thisLayer.reference_x;
                                    origin.Y += Math.Abs(scaleY) * (double)thisLayer.reference_y - (double)thisLayer.reference_y;
                                    scaleX = scaleY = 1.0;
                                    layerRotation = 0.0;
                                }
                            }
                            catch
                            {
                                // If the adjustment throws, the component origin is used
                                // unchanged.
                                origin = this.origin;
                            }
                            thisLayer.Draw(g, origin, new PointD(this.extent.Width / 2.0, this.extent.Height / 2.0), scaleX, scaleY, layerRotation, zoom, scroll, options, color);
                        }
                    }
                }
                return this.Layers != null;
            }
            #endregion
        }
    }
}
