/*
 * Computes the drawing polygons for flasher arrows, connector arrows and bit-number boxes. It
 * removes selected long lines and connector attachments, and keeps each removed line in
 * DeletedLines so that _f2203_ can hand it back by its _f2206_ key after a refresh. It also runs
 * an array-based undo/redo stack: _f220a_ commits pending_undo_data as a step, and _f1394_/_f1395_
 * swap the current Components with a stored level while holding a lock on the circuit. Label text
 * is resolved from references, linked objects and attributes. Static passes apply part number
 * mapping, normalize layer positions and compute current path stripe positions. Many methods
 * swallow exceptions and return a neutral value such as false, null or a partly filled array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using GalriVia;

namespace GalriVia
{
    /// <summary>
    /// Represents a circuit of a project. Can be shown by a CircuitSheet control.
    /// </summary>
    public partial class FTCircuit
    {
        /// <summary>
        /// Calculates the regions for a flasher (lightning symbol) for a given line.
        /// </summary>
        /// <param name="comp">The component with the flasher (lightning symbol) to be drawn.</param>
        /// <param name="_f37e_">The current drawing scale.</param>
        /// <param name="_f3dc_">Offset of the lime in x-direction (normally 0).</param>
        /// <param name="_f3dd_">Offset of the lime in y-direction (normally 0).</param>
        /// <param name="_f3b2_">Will be set to the corners for a flasher rectangle.</param>
        /// <returns>True, if a flasher should be displayed.</returns>
        public bool _f21fd_(FTComponent comp, double _f37e_, double _f3dc_, double _f3dd_, out PointF[] _f3b2_, out PointF[] draw_arrow_points)
        {
            // Any exception inside the calculation is swallowed and falls through to the final
            // return, which sets both out arrays to null and reports false.
            try
            {
                // && binds tighter than ||, so the arrow is drawn when the terminal's _f658_ flag
                // is set in Individual mode, or in All mode whatever the flag is; any other mode
                // goes straight to the false return.
                if (comp.Terminal._f658_ && _f2029_ == _f2027_.Individual || _f2029_ == _f2027_.All)
                {

                    // The arrow direction starts from the terminal's _f1d88_ flag and is flipped
                    // again when _f1_ is negative; the result decides both the sign of the arrow
                    // length and which corner becomes the tip.
                    bool inverted = comp.Terminal._f1d88_;
                    if (comp.GraphProps._f1_ < 0)
                        inverted = !inverted;
                    // Base sizes are a length of 8 (negative when inverted) and a half base of 2;
                    // both are multiplied by _f1ddc_ here and by the drawing scale _f37e_ when the
                    // triangle offsets are built.
                    double arrowLength = (inverted ? -8 : 8);
                    double arrowWidth = 2.0;

                    arrowLength *= _f1ddc_;
                    arrowWidth *= _f1ddc_;

                    // Bounds of the component at the given offset and scale; the vertical Inflate
                    // by -5*scale pulls the rectangle in before its corners are taken for the
                    // line.
                    Rectangle bounds = comp.GraphProps._f2768_(_f3dc_, _f3dd_, _f37e_);
                    RectangleD rect = new RectangleD((RectangleF)bounds);

                    rect.Inflate(0 * _f37e_, -5 * _f37e_);
                    // Corners of the shrunken rectangle, rotated with the component; corners 2 and
                    // 3 give the line endpoints, and corners 1 and 0 are used instead when _f0_ is
                    // negative.
                    PointD[] corners = FTObject._f26ce_(rect, comp.GraphProps.rotation);
                    int startIndex = 2, endIndex = 3;

                    if (comp.GraphProps._f0_ < 0)
                    {
                        startIndex = 1;
                        endIndex = 0;
                    }

                    // These two endpoints are the line segment the caller draws together with the
                    // arrow.
                    draw_arrow_points = new PointF[2];
                    draw_arrow_points[0] = corners[startIndex]._f24e2_();
                    draw_arrow_points[1] = corners[endIndex]._f24e2_();

                    // The rectangle is grown back by 2*scale vertically, a net of -3*scale from
                    // the bounds, and the corners are recomputed so that the tip sits at a corner
                    // 2*scale further out than the line endpoint on the same side.
                    rect.Inflate(0, 2 * _f37e_);
                    corners = FTObject._f26ce_(rect, comp.GraphProps.rotation);
                    // Inverted arrows take their tip from the start corner, all others from the
                    // end corner.
                    PointD tip = new PointD(inverted ? corners[startIndex] : corners[endIndex]);

                    // The tip is the middle point. The other two points are the tip shifted by
                    // ±arrowWidth*scale sideways and by 0.8*arrowLength*scale along the arrow,
                    // rotated with the component. Example with _f1ddc_ 1, scale 1 and no
                    // inversion: the offsets before rotation are (-2, 6.4) and (2, 6.4).
                    PointD[] triangle = new PointD[3];
                    triangle[0] = triangle[1] = triangle[2] = tip;
                    triangle[0].Offset(FTObject._f26cc_(comp.GraphProps.rotation,
                        new PointD(-arrowWidth * _f37e_, arrowLength * _f37e_ * 0.8)));
                    triangle[2].Offset(FTObject._f26cc_(comp.GraphProps.rotation,
                        new PointD(arrowWidth * _f37e_, arrowLength * _f37e_ * 0.8)));

                    // Four points, with the last equal to the first, give a closed outline of the
                    // triangle.
                    _f3b2_ = new PointF[4];
                    _f3b2_[0] = triangle[0]._f24e2_();
                    _f3b2_[1] = triangle[1]._f24e2_();
                    _f3b2_[2] = triangle[2]._f24e2_();
                    _f3b2_[3] = _f3b2_[0];
                    return true;
                }
            }
            catch { }
            // Reached when the display mode excludes this terminal or when the calculation threw;
            // both out parameters must be assigned before returning.
            _f3b2_ = null;
            draw_arrow_points = null;
            return false;
        }

        /// <summary>
        /// Calculates the regions for a connector arrow for a given line.
        /// </summary>
        /// <param name="con">The connector to be drawn.</param>
        /// <param name="_f37e_">The current drawing scale.</param>
        /// <param name="_f3dc_">Offset of the lime in x-direction (normally 0).</param>
        /// <param name="_f3dd_">Offset of the lime in y-direction (normally 0).</param>
        /// <returns></returns>
        public PointF[] _f21fe_(FTConnector con, double _f37e_, double _f3dc_, double _f3dd_)
        {
            // Allocated before the try, so an exception returns this array with any entries not
            // yet set still at the default PointF (0,0).
            PointF[] result = new PointF[4];

            try
            {
                FTComponent parent = con.component;
                // The half base of 5 and the length of 12 are signed by the parent's _f0_ and
                // _f1_, so a negative factor flips the triangle along that axis; both are then
                // scaled by _f1ddc_ and by the drawing scale.
                double halfWidth = 5 * parent.GraphProps._f0_;
                double length = 12 * parent.GraphProps._f1_;

                length *= _f1ddc_ * _f37e_;
                halfWidth *= _f1ddc_ * _f37e_;

                // The direction starts at the parent rotation and turns according to the side
                // returned by _f2b40_(false): Top adds 180, Right adds 90 and Left adds 270, while
                // any other side keeps the rotation.
                double angle = parent.GraphProps.rotation;
                FTConnector.Pos pos = con._f2b40_(false);
                if (pos == FTConnector.Pos.Top) angle += 180;
                else if (pos == FTConnector.Pos.Right) angle += 90;
                else if (pos == FTConnector.Pos.Left) angle += 270;

                // The connector centre is scaled first and then shifted by the offsets, so the
                // offsets themselves are not scaled.
                PointD center = new PointD(con.Center.X * _f37e_, con.Center.Y * _f37e_);
                center.Offset(_f3dc_, _f3dd_);
                PointD[] points = new PointD[3];

                // For In connectors the tip is the centre and the base lies length away, so the
                // arrow points at the connector. Otherwise the base straddles the centre and the
                // tip lies length away, pointing outward.
                if (con.GraphProps._f2b0f_ == FTConnector._c145_._f2b0e_.In)
                {
                    points[0] = points[1] = points[2] = center;
                    points[0].Offset(FTObject._f26cc_(angle, new PointD(-halfWidth, length)));
                    points[2].Offset(FTObject._f26cc_(angle, new PointD(halfWidth, length)));
                }
                else
                {
                    points[0] = points[1] = points[2] = center;
                    points[1].Offset(FTObject._f26cc_(angle, new PointD(0, length)));
                    points[0].Offset(FTObject._f26cc_(angle, new PointD(-halfWidth, 0)));
                    points[2].Offset(FTObject._f26cc_(angle, new PointD(halfWidth, 0)));
                }
                // Closed polygon: the fourth point repeats the first.
                result[0] = points[0]._f24e2_();
                result[1] = points[1]._f24e2_();
                result[2] = points[2]._f24e2_();
                result[3] = result[0];
            }
            catch
            {
            }

            return result;

        }


        /// <summary>
        /// Calculates the regions for a connector number display for a given line.
        /// </summary>
        /// <param name="comp">The connector to be drawn.</param>
        /// <param name="bit">The bit number to be inserted.</param>
        /// <param name="_f447_">True if the connector is inverted.</param>
        /// <param name="amplitude">The amplitude for text boxes for data lines to be displayed.</param>
        /// <param name="_f37e_">The current drawing scale.</param>
        /// <param name="_f3dc_">Offset of the lime in x-direction (normally 0).</param>
        /// <param name="_f3dd_">Offset of the lime in y-direction (normally 0).</param>
        /// <returns></returns>
        public PointF[] _f2200_(FTComponent comp, int bit, double _f447_, double amplitude, double _f37e_, double _f3dc_, double _f3dd_)
        {
            // As in _f21fe_, an exception returns this array with unset entries at the default
            // (0,0).
            PointF[] result = new PointF[4];

            try
            {
                // The box spans from -left to right around its anchor. With amplitude 1 and _f0_ 1
                // both are 6, giving a width of 12; with amplitude 2, right becomes 18 and the
                // width 24. The box therefore grows only to the right, and its signs follow _f0_
                // and _f1_.
                double left = 6 * comp.GraphProps._f0_;
                double right = 12 * amplitude * comp.GraphProps._f0_ - left;
                double halfHeight = 6 * comp.GraphProps._f1_;

                halfHeight *= _f1ddc_ * _f37e_;
                left *= _f1ddc_ * _f37e_;
                right *= _f1ddc_ * _f37e_;

                Rectangle bounds = comp.GraphProps._f2768_(_f3dc_, _f3dd_, _f37e_);
                // Centre of the component bounds; Width/2 and Height/2 are integer divisions on
                // the Rectangle's int fields.
                PointD center = new PointD(bounds.Left + (bounds.Width / 2), bounds.Top + (bounds.Height / 2));
                PointD[] points = new PointD[4];
                points[0] = points[1] = points[2] = points[3] = center;
                // Each bit moves the box 18 units along x from a base of -63: bit 0 gives -63, bit
                // 3 gives -9 and bit 4 gives 9, before scaling by the drawing scale, _f0_ and
                // _f1ddc_. _f447_ moves the box along y by 15 units per unit.
                double offsetX = (18 * bit - 72 + 9) * _f37e_ * comp.GraphProps._f0_ * _f1ddc_;
                double offsetY = 15 * _f447_ * _f37e_ * comp.GraphProps._f1_ * _f1ddc_;

                // The corners come in the order (-left,+h), (-left,-h), (right,-h), (right,+h)
                // relative to the shifted anchor, each rotated with the component; unlike the
                // arrows, no closing point is repeated.
                points[0].Offset(FTObject._f26cc_(comp.GraphProps.rotation, new PointD(-left + offsetX, halfHeight + offsetY)));
                points[1].Offset(FTObject._f26cc_(comp.GraphProps.rotation, new PointD(-left + offsetX, -halfHeight + offsetY)));
                points[2].Offset(FTObject._f26cc_(comp.GraphProps.rotation, new PointD(right + offsetX, -halfHeight + offsetY)));
                points[3].Offset(FTObject._f26cc_(comp.GraphProps.rotation, new PointD(right + offsetX, halfHeight + offsetY)));

                result[0] = points[0]._f24e2_();
                result[1] = points[1]._f24e2_();
                result[2] = points[2]._f24e2_();
                result[3] = points[3]._f24e2_();
            }
            catch
            {
            }

            return result;

        }

        /// <summary>
		/// Clears the list of long lines deleted before the circuit is refreshed.
		/// </summary>
        public void _f2202_()
        {
            // Once these stored lines are dropped, _f2203_ can no longer reuse any line removed
            // before this call.
            DeletedLines.Clear();
        }

        /// <summary>
		/// Tries to associated a new long line with a long line with the same ID
        /// from a list of long lines before the circuit was refreshed.
		/// </summary>
		/// <param name="line">The new long line to check.</param>
        public FTLine _f2203_(FTLine line)
        {

            try
            {
                // The key comes from the new line's two endpoints, so a line redrawn between the
                // same endpoints matches the line that _f2205_ stored earlier.
                string id = _f2206_(line);
                if (id != null && DeletedLines.ContainsKey(id))
                {
                    // The stored line takes over the new line's ID, points and connector, and the
                    // connector's back-reference is redirected to it. The caller must therefore
                    // use the returned object in place of the argument. Fields not assigned here,
                    // such as the old line's attributes, stay as they were.
                    FTLine oldLine = DeletedLines[id];
                    oldLine.ID = line.ID;
                    oldLine.GraphProps.point = line.GraphProps.point;
                    oldLine.connector = line.connector;
                    line.connector.line = oldLine;
                    return oldLine;
                }
            }
            catch
            {
            }

            // With no match, or when no key can be built, the argument is returned unchanged.
            return line;
        }

        /// <summary>
		/// If a connector is selected, the component ot the selected connector will be deleted
		/// if possible.
		/// </summary>
        /// <param name="only_check">True if there is something to be deleted.</param>
        public bool _f2204_(bool only_check)
        {

            try
            {
                // Each branch that changes something returns at once, so at most one connector is
                // handled per call, and the foreach loops never resume over a Components
                // collection that was just modified.
                foreach (FTComponent comp in this.Components)
                {
                    foreach (FTConnector con in comp)
                    {
                        FTConnector connector = con as FTConnector;
                        // Only connectors that are in the Selected state and have no connection
                        // are considered.
                        if (connector != null && connector.GraphProps.state == FTConnector._c145_.State.Selected && connector.connection == null)
                        {
                            // When _f2b1e_ is set, _f2b18_ handles the removal on the connector
                            // itself. With only_check, the method reports that something could be
                            // deleted without changing anything.
                            if (connector._f2b1e_)
                            {
                                if (only_check) return true;
                                connector._f2b18_();
                                return true;
                            }
                            else
                            {
                                // Otherwise _f2b2d_ looks among Components for a component
                                // attached to this connector.
                                FTComponent attached = connector._f2b2d_(this.Components);
                                if (attached != null)
                                {
                                    if (only_check) return true;
                                    // If the attached component is in the _f2a35_ member list of
                                    // the connector component's group, it is removed from that
                                    // list first. A group left with fewer than two members is
                                    // deleted, and the connector's component is detached from it.
                                    if (connector.component.GroupParent != null &&
                                        connector.component.GroupParent._f2a35_.Contains(attached))
                                    {
                                        connector.component.GroupParent._f2a35_.Remove(attached);
                                        if (connector.component.GroupParent._f2a35_.Count < 2)
                                        {
                                            this.Delete(connector.component.GroupParent);
                                            connector.component.GroupParent = null;
                                            connector.component.GraphProps._f271f_ = null;
                                        }
                                    }
                                    this.Delete(attached);
                                    // After the attached component is deleted, the connector's
                                    // _f2b1d_ is reset to None.
                                    connector._f2b1d_ = FTConnector._f2b1c_.None;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // False when no selected, unconnected connector had anything to remove, or when an
            // exception occurred.
            return false;
        }

        /// <summary>
        /// Checks all connectors if long lines have to be deleted.
        /// </summary>
        /// <param name="only_check">True if there is something to be deleted.</param>
        /// <returns></returns>
        public bool _f2205_(bool only_check)
        {
            bool result = false;

            try
            {
                // find line ends to be deleted

                _cee_<FTComponent> lineEnds = new _cee_<FTComponent>(2, this._f1ddc_);
                // Components of type _e133_ that the deletions leave empty are collected in
                // lineEnds and removed only after the loops, so Components is not changed while it
                // is being enumerated.
                foreach (FTComponent comp in this.Components)
                {
                    foreach (FTConnector con in comp)
                    {
                        FTConnector connector = con as FTConnector;
                        if (connector != null)
                        {
                            // in middle of a line, the selected state of an ending joint was not set

                            if (connector.component._f26c6_ == FTObject.ObjectType.LineEnd &&
                                connector.GraphProps.state == FTConnector._c145_.State.Selected)
                            {
                                // In check mode, any selected LineEnd connector is enough to
                                // report true.
                                if (only_check) return true;
                                // A selected LineEnd connector is replaced by the first of the two
                                // connectors on its layer 0 that has a connection, falling back to
                                // the second. That connector is marked Selected so the test below
                                // treats it as a selected line end.
                                FTConnector first = connector.component.GraphProps.Layers[0]._f2884_[0];
                                FTConnector second = connector.component.GraphProps.Layers[0]._f2884_[1];
                                connector = (first.connection != null ? first : second);
                                connector.GraphProps.state = FTConnector._c145_.State.Selected;
                            }

                            // A line is deleted when an end connector is selected while connected,
                            // or when the line attached to the connector is itself selected.
                            if (// selected line end point
                                connector.GraphProps.state == FTConnector._c145_.State.Selected && connector.connection != null ||
                                // selected line itself
                                connector.line != null && connector.line.GraphProps.state == FTLine._c124_.State.Selected)
                            {
                                // In check mode the first hit answers; otherwise the loops
                                // continue and every matching line is removed.
                                if (only_check) return true;

                                FTConnector lineConnector = connector;
                                // When this connector is connected but holds no line, its partner
                                // is used, because the line is read from lineConnector.line.
                                if (lineConnector.connection != null && lineConnector.line == null) lineConnector = lineConnector.connection;

                                if (lineConnector.line != null)
                                {
                                    string key;
                                    try
                                    {
                                        key = _f2206_(lineConnector.line);
                                        if (key != null)
                                        {
                                            // DeletedLines is emptied once it holds more than 32
                                            // entries, which keeps it at most 33. The stored line
                                            // then loses its connector and points, and _f2203_
                                            // restores both from a new line carrying the same key.
                                            if (DeletedLines.Count > 32) DeletedLines.Clear();
                                            DeletedLines[key] = lineConnector.line;
                                            lineConnector.line.connector = null;
                                            lineConnector.line.GraphProps.point.Clear();
                                        }
                                    }
                                    catch { }

                                    FTComponent startComp = lineConnector.component;
                                    FTComponent endComp = null;
                                    if (lineConnector.connection != null)
                                    {
                                        endComp = lineConnector.connection.component;

                                        try
                                        {
                                            // A connector mapped to "GC_T_A" on a component with
                                            // _f26ee_ set is made invisible. This happens before
                                            // the link is cut, because the far side is reached
                                            // through lineConnector.connection.
                                            if (startComp._f26ee_ && lineConnector.MoGateMapping == "GC_T_A")
                                                lineConnector.GraphProps.visible = false;
                                            if (endComp._f26ee_ && lineConnector.connection.MoGateMapping == "GC_T_A")
                                                lineConnector.connection.GraphProps.visible = false;
                                        }
                                        catch { }

                                        // Both directions of the link are cleared: the partner's
                                        // reference here, and this connector's own reference
                                        // below.
                                        lineConnector.connection.connection = null;
                                    }

                                    try
                                    {
                                        // The IDs of the removed line and of each of its
                                        // attributes are added to Components._f201c_.
                                        Components._f201c_.Add(lineConnector.line.ID);
                                        foreach (FTComponent.ComponentAttribute attr in lineConnector.line._f2a76_)
                                            Components._f201c_.Add(attr.ID);
                                    }
                                    catch { }

                                    lineConnector.connection = null;
                                    lineConnector.line = null;
                                    result = true;

                                    // A component of type _e133_ with no entries left in _f2af6_()
                                    // and without _f2a57_ is queued for removal after the loops.
                                    if (startComp != null && startComp._f26c6_ == FTObject.ObjectType._e133_ &&
                                        startComp._f2af6_().Count < 1 &&
                                        !startComp._f2a57_) lineEnds.Add(startComp);
                                    if (endComp != null && endComp._f26c6_ == FTObject.ObjectType._e133_ &&
                                        endComp._f2af6_().Count < 1 &&
                                        !endComp._f2a57_) lineEnds.Add(endComp);
                                }
                            }
                        }
                    }
                }
                // Reaching here in check mode means no connector matched, so nothing would be
                // deleted.
                if (only_check) return false;

                // delete single line ends

                foreach (FTComponent comp in lineEnds) Components.Remove(comp);
            }
            catch
            {
            }

            // True when at least one line was removed; after an exception, whatever was set before
            // it is returned.
            return result;
        }

        /// <summary>
        /// Builds the key of a long line from the IDs of both of its end points.
        /// </summary>
        /// <param name="line">The long line.</param>
        /// <returns>The key or null if the line is not connected.</returns>
        public static string _f2206_(FTLine line)
        {
            try
            {
                // A key exists only for a line that has a connector connected to another
                // connector.
                if (line != null && line.connector != null && line.connector.connection != null)
                {
                    FTConnector con = line.connector;
                    // Each end uses its component's ID when that component is of type _e133_, and
                    // otherwise the connector's own ID. The smaller ID comes first, so both
                    // directions give the same key; for example, ends 42 and 7 give "7_42".
                    long startId = con.component._f26c6_ == FTObject.ObjectType._e133_ ? con.component.ID : con.ID;
                    long endId = con.connection.component._f26c6_ == FTObject.ObjectType._e133_ ? con.connection.component.ID : con.connection.ID;

                    if (startId < endId) return startId.ToString() + "_" + endId.ToString();
                    return endId.ToString() + "_" + startId.ToString();
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Stores the project with the previous undo step, if that step holds components.
        /// </summary>
        public bool _f2209_(FTProject prj, bool _f1259_)
        {
            // Targets the slot just below the current level _f501_. The project is attached only
            // when that slot holds a components snapshot; otherwise false is returned and nothing
            // changes.
            int previous = _f501_ - 1;
            if (_f2151_[previous].Components != null)
            {
                _f2151_[previous]._f214f_ = prj;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Confirms the pending undo data as a new undo step and drops all redo steps.
        /// </summary>
        /// <param name="operation">The name of the operation.</param>
        /// <returns>The new undo level or -1.</returns>
        public int _f220a_(string operation, bool _f1259_)
        {
            // No step is recorded, and -1 is returned, while _f203a_ is anything but None, when
            // the current level lies outside the array, or when no pending_undo_data was prepared.
            if (_f203a_ != _f2039_.None) return -1;
            // The step array is created on first use with _f2113_ slots.
            if (_f2151_ == null) _f2151_ = new _s16_[_f2113_];
            if (_f501_ < 0 || _f501_ >= _f2151_.Length || pending_undo_data == null) return -1;

            // array is full - remove the oldest step

            if (_f501_ == _f2151_.Length - 1)
            {
                // When the current level is the last slot, the oldest step's _f1251_ and _f1252_
                // files are deleted, the slots shift down by one and the level drops by one.
                // Example with 10 slots at level 9: the step is written to slot 8, and the
                // returned level is 9.
                string oldFile = _f2151_[0]._f1251_;
                if (oldFile != null && File.Exists(oldFile)) File.Delete(oldFile);
                oldFile = _f2151_[0]._f1252_;
                if (oldFile != null && File.Exists(oldFile)) File.Delete(oldFile);

                Array.Copy(_f2151_, 1, _f2151_, 0, _f2151_.Length - 1);
                _f501_--;
            }

            // The pending snapshot becomes the step at the current level, together with the
            // operation name and the _f2174_ flag as it was before; _f1259_ then sets _f2174_.
            _f2151_[_f501_].Components = pending_undo_data._f21d4_;
            _f2151_[_f501_]._f1ddc_ = pending_undo_data._f1ddc_;
            _f2151_[_f501_]._f2150_ = operation;
            _f2151_[_f501_]._f1639_ = _f2174_;
            pending_undo_data = null;
            if (_f1259_) _f2174_ = true;

            // discard the redo steps

            for (int level = _f501_; level < _f2113_; level++)
            {
                // From the current level up to _f2113_, the files of each slot are deleted, and
                // slots above the current level are also cleared, so no redo step survives a new
                // commit. Files of the current slot are deleted too, while its fields stay as just
                // set.
                string file = _f2151_[level]._f1251_;
                if (file != null && File.Exists(file)) File.Delete(file);
                file = _f2151_[level]._f1252_;
                if (file != null && File.Exists(file)) File.Delete(file);

                if (level > _f501_)
                {
                    _f2151_[level].Components = null;
                    _f2151_[level]._f2150_ = null;
                    _f2151_[level]._f1251_ = null;
                    _f2151_[level]._f1252_ = null;
                    _f2151_[level]._f1639_ = false;
                }
            }

            // The level moves past the new step, and _f2153_, which bounds the levels that _f220b_
            // and _f1395_ accept, is set to it.
            _f501_++;
            _f2153_ = _f501_;
            return _f2153_;
        }

        /// <summary>
        /// Gets the name of the operation of an undo step.
        /// </summary>
        public string _f220b_(int i)
        {
            // Only indexes below _f2153_ count, so names of steps discarded by the last commit are
            // not returned.
            if (_f2151_ == null || i < 0 || i >= _f2151_.Length || i >= _f2153_) return null;
            return _f2151_[i]._f2150_;
        }

        /// <summary>
        /// Moves back to an earlier undo level.
        /// </summary>
        public int _f1394_(int new_level, string _f13f6_, ref FTProject _f2159_)
        {
            // Undo needs an existing step array and a current level of at least 1.
            if (_f2151_ == null || _f501_ < 1) return -1;

            bool lockTaken = false;
            FTCircuit lockObject = null;
            try
            {
                // Monitor.Enter with the lockTaken flag lets the finally block release the lock
                // only if it was actually acquired.
                System.Threading.Monitor.Enter(lockObject = this, ref lockTaken);
                _cee_<FTComponent> previous = Components;
                // Before the switch, the live Components, _f1ddc_, the _f2174_ flag and the
                // project are saved into the current slot, so moving back to this level later
                // restores them.
                _f2151_[_f501_].Components = Components;
                _f2151_[_f501_]._f1ddc_ = _f1ddc_;
                _f2151_[_f501_]._f1639_ = _f2174_;
                _f2151_[_f501_]._f214f_ = _f2159_;

                // The assignment inside the index sets _f501_ to new_level before the slot is
                // read.
                Components = _f2151_[_f501_ = new_level].Components;
                _f2159_ = _f2151_[_f501_]._f214f_;

                // If the slot holds no project but has a _f1252_ entry, _f215d_ builds the project
                // from this level and _f13f6_.
                if (_f2159_ == null && _f2151_[_f501_]._f1252_ != null)
                    _f2159_ = _f215d_(_f501_, _f13f6_);

                // Components falls back first to _f215c_ for this level and then to the collection
                // that was current before the switch.
                if (Components == null) Components = _f215c_(_f501_);
                if (Components == null) Components = previous;

                _f1ddc_ = _f2151_[new_level]._f1ddc_;
                // _f2174_ is true whenever the new level differs from _f2152_.
                _f2174_ = (_f501_ != _f2152_);

                // After _f212c_ is set, the components pass through ApplyDrawingFrameRuler and
                // SetChangedFlag marks the circuit.
                _f212c_ = true;
                Components = ApplyDrawingFrameRuler(Components, this);
                SetChangedFlag();
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(lockObject);
            }

            // Returns the level now current, or -1 from the early check.
            return _f501_;
        }


        /// <summary>
        /// Moves back to an earlier undo level.
        /// </summary>
        public int _f1394_(int new_level)
        {
            // Passes no _f13f6_ and discards the project that the undo step hands back.
            FTProject project = null;
            return _f1394_(new_level, null, ref project);
        }

        /// <summary>
        /// Returns the outdated state restoring the previous before the last undo/redo step.
        /// </summary>
        public _cee_<FTComponent> _f220c_()
        {
            // Applies pending_undo_data back to Components and _f1ddc_ and consumes it; returns
            // null when nothing is pending.
            if (pending_undo_data != null)
            {
                Components = pending_undo_data._f21d4_;
                _f1ddc_ = pending_undo_data._f1ddc_;
                pending_undo_data = null;
                return Components;
            }
            return null;
        }

        /// <summary>
        /// Discards the pending snapshot without applying it, so _f220a_ returns -1 until new
        /// pending data is prepared.
        /// </summary>
        public void _f220d_()
        {
            pending_undo_data = null;
        }


        /// <summary>
        /// Moves forward to a later undo level.
        /// </summary>
        public int _f1395_(int new_level, string _f13f6_, ref FTProject _f2159_)
        {
            // Redo needs the step array and a current level below _f2153_. The rest works like
            // _f1394_: it saves the live state into the current slot, switches to new_level, loads
            // the project and components with the same fallbacks, and marks the circuit changed.
            if (_f2151_ == null || _f501_ >= _f2153_) return -1;

            bool lockTaken = false;
            FTCircuit lockObject = null;
            try
            {
                System.Threading.Monitor.Enter(lockObject = this, ref lockTaken);
                _cee_<FTComponent> previous = Components;
                _f2151_[_f501_].Components = Components;
                _f2151_[_f501_]._f1ddc_ = _f1ddc_;
                _f2151_[_f501_]._f1639_ = _f2174_;
                _f2151_[_f501_]._f214f_ = _f2159_;

                Components = _f2151_[_f501_ = new_level].Components;
                _f2159_ = _f2151_[_f501_]._f214f_;

                if (_f2159_ == null && _f2151_[_f501_]._f1252_ != null)
                    _f2159_ = _f215d_(_f501_, _f13f6_);

                if (Components == null) Components = _f215c_(_f501_);
                if (Components == null) Components = previous;
                _f1ddc_ = _f2151_[new_level]._f1ddc_;
                _f2174_ = (_f501_ != _f2152_);

                _f212c_ = true;
                Components = ApplyDrawingFrameRuler(Components, this);
                SetChangedFlag();
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(lockObject);
            }
            return _f501_;
        }

        /// <summary>
        /// Moves forward to a later undo level.
        /// </summary>
        public int _f1395_(int new_level)
        {
            // Redo without _f13f6_; the returned project is dropped.
            FTProject project = null;
            return _f1395_(new_level, null, ref project);
        }

        /// <summary>
        /// Returns the label text to be displayed next to a component.
        /// </summary>
        private static string[] _f220e_(Hashtable references, FTComponent comp, string[] text, string[] values,
            DesignationFormat _f241f_, string _f1840_, string _f5b1_, string _f5b2_, ref long[] _f2785_)
        {
            // Labels are resolved only when both the references table and the text array are
            // non-empty; otherwise null is returned and _f2785_ is left untouched.
            if (references != null && references.Count > 0 && text != null && text.Length > 0)
            {
                bool change = false;
                long[] ids = new long[text.Length];
                string[] labels = new string[text.Length];
                for (int i = 0; i < text.Length; i++)
                {
                    // A value given for index i wins when the component's text box has an id array
                    // with at least i+1 entries; the id is then read from the passed _f2785_ at
                    // the same index.
                    if (values != null && values.Length > i && values[i] != null &&
                        comp.GraphProps.text_box._f2785_ != null && comp.GraphProps.text_box._f2785_.Length > i)
                    {
                        ids[i] = _f2785_[i];
                        labels[i] = values[i];
                        change = true;
                    }
                    else
                    {
                        // Otherwise text[i] is resolved in this order: the linked object _f2a75_,
                        // the references table, the component's own attributes, then a quoted
                        // literal. The first source that succeeds ends the search.
                        string key = text[i];
                        bool found = false;

                        // resolve subckt connector

                        if (comp._f2a75_ != null)
                        {
                            if (comp._f2a75_ is FTComponent)
                            {
                                FTComponent com = (FTComponent)comp._f2a75_;
                                // Keys ending in FTConst._f2f9d_ take the linked component's
                                // designation, formatted through _f2a8d_ when its _f2a86_._f2a7f_
                                // flag is set.
                                if (key.EndsWith(FTConst._f2f9d_))
                                {
                                    // designation
                                    if (com._f2a86_._f2a7f_) labels[i] = com._f2a8d_(
                                        _f241f_, _f1840_, _f5b1_, _f5b2_);
                                    else labels[i] = com.designation;
                                    ids[i] = com.ID;
                                    found = true;
                                }
                                else
                                {
                                    // attribute
                                    foreach (FTComponent.ComponentAttribute attr in com._f2a76_)
                                        if (key.EndsWith("." + attr.name))
                                        {
                                            // An attribute matching the key's "." + name suffix
                                            // but with an empty value is skipped when references
                                            // has an entry for the key, so the reference text is
                                            // used instead.
                                            if ((attr.value == null || attr.value.Length <= 0) &&
                                                references[key] != null)
                                            {
                                                break;
                                            }
                                            labels[i] = attr.value;
                                            ids[i] = attr.ID;
                                            found = true;
                                            break;
                                        }

                                }
                            }

                            if (comp._f2a75_ is FTConnector)
                            {
                                // A linked connector supplies only its designation, and only when
                                // it belongs to a component.
                                FTConnector connector = (FTConnector)comp._f2a75_;
                                if (connector.component != null && key.EndsWith(FTConst._f2f9d_))
                                {
                                    // designation
                                    labels[i] = connector.designation;
                                    ids[i] = connector.ID;
                                    found = true;
                                }
                            }

                            if (comp._f2a75_ is FTLine)
                            {
                                // A linked line resolves its designation and attributes like a
                                // linked component, but without the formatted designation.
                                FTLine line = (FTLine)comp._f2a75_;
                                if (key.EndsWith(FTConst._f2f9d_))
                                {
                                    // designation
                                    labels[i] = line.designation;
                                    ids[i] = line.ID;
                                    found = true;
                                }
                                else
                                {
                                    // attribute
                                    foreach (FTComponent.ComponentAttribute attr in line._f2a76_)
                                        if (key.EndsWith("." + attr.name))
                                        {
                                            if ((attr.value == null || attr.value.Length <= 0) && references[key] != null)
                                            {
                                                break;
                                            }
                                            labels[i] = attr.value;
                                            ids[i] = attr.ID;
                                            found = true;
                                            break;
                                        }

                                }
                            }
                        }

                        if (!found)
                        {
                            // The references entry for the key is a list of _c126_ items. A stored
                            // id in _f2785_[i] picks the item with that _f4fc_, and otherwise the
                            // first item is used; an item that is null or has null text leaves the
                            // key unresolved.
                            List<FTObject._c126_> refs = (List<FTObject._c126_>)references[key];
                            if (refs != null && refs.Count > 0)
                            {
                                // if multiple references, the id number distiguish between them

                                int index = 0;
                                if (_f2785_ != null && _f2785_.Length > i && _f2785_[i] >= 0L)
                                {
                                    for (int k = 0; k < refs.Count; k++)
                                        if (refs[k]._f4fc_ == _f2785_[i]) { index = k; break; }
                                }

                                // use the first refreence has no ID

                                FTObject._c126_ reference = refs[index];
                                if (reference != null && reference.text != null)
                                {
                                    labels[i] = reference.text;
                                    ids[i] = reference._f4fc_;
                                    found = true;
                                }
                            }
                        }
                        // Plain attribute lookup: && binds tighter than ||, so an attribute
                        // matches by name, by id when the key starts with "~", or by id against
                        // the key minus its first character when the key starts with ".~".
                        if (!found)
                        {
                            // it may be just an attribute name
                            foreach (FTComponent.ComponentAttribute attr in comp._f2a76_)
                                if (attr.name == key || key.StartsWith("~") &&
                                    attr.id == key || key.StartsWith(".~") &&
                                    attr.id == key.Substring(1))
                                {
                                    labels[i] = attr.value;
                                    ids[i] = attr.ID;
                                    found = true;
                                    break;
                                }
                        }
                        if (!found)
                        {
                            // undefined reference

                            if (key.StartsWith("\"") && key.EndsWith("\""))
                            {
                                // A key wrapped in double quotes is shown as literal text with the
                                // quotes trimmed, so a quoted Hi shows as Hi. Every key that no
                                // source resolved gets id -1, including such literals.
                                found = true;
                                labels[i] = key.Trim("\"".ToCharArray());
                            }
                            ids[i] = -1;
                        }
                        // Any resolved index marks the result as changed; when none resolved, null
                        // is returned and the stored ids stay as they were.
                        change = (change ? true : found);
                    }
                }
                if (change)
                {
                    // The new ids replace the caller's array through the ref parameter; labels of
                    // unresolved, unquoted keys stay null.
                    _f2785_ = ids;
                    return labels;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches for an attribute with a certain name and returns its value.
        /// </summary>
        public string GetAttributeValue(string name)
        {
            // The first attribute in _f2ae9_ with an exactly equal name wins. A missing list or no
            // match also gives null, the same result as an attribute whose value is null.
            if (this._f2ae9_ != null)
            {
                foreach (FTComponent.ComponentAttribute attr in this._f2ae9_)
                    if (attr.name == name) return attr.value;
            }
            return null;
        }

        /// <summary>
        /// Checks if there is an attribute with a certain name.
        /// </summary>
        public bool HasAttribute(string name)
        {
            // The same exact-name scan as GetAttributeValue, reporting only whether a match
            // exists.
            if (this._f2ae9_ != null)
            {
                foreach (FTComponent.ComponentAttribute attr in this._f2ae9_)
                    if (attr.name == name) return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces type attributes of part numbers by known types.
        /// </summary>
        /// <returns>The mapped value or null if there is no mapping.</returns>
        public static string _f2210_(string id, string part_nr, Dictionary<string, _c1eb_._c1f1_> part_nr_mapping)
        {
            try
            {
                // The part number must be a key of the mapping; the attribute id then picks one of
                // four mapped fields, and any other id returns null.
                if (part_nr_mapping != null && part_nr != null && part_nr_mapping.ContainsKey(part_nr))
                {
                    _c1eb_._c1f1_ mapping = part_nr_mapping[part_nr];

                    if (id == FTConst._f2f76_) return mapping.type;
                    else if (id == FTConst._f2f7b_) return mapping._f14c9_;
                    else if (id == FTConst._f2f7c_) return mapping._f14ca_;
                    else if (id == FTConst._f2f7d_) return mapping._f14cc_;
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Applies the part number mapping and the custom language settings to the components.
        /// </summary>
        /// <param name="comps">The collection of components.</param>
        /// <param name="prj">The parent project of the circuit.</param>
        /// <param name="_f138f_">The track number of the circuit.</param>
        /// <returns>THe collection of components including the changes.</returns>
        public static _cee_<FTComponent> _f221f_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj,
            string _f138f_, List<_c1eb_._c1f1_> _ff82_, SharedResources._c11f_ _ff9b_, out bool change, BackgroundWorker _f2398_ = null)
        {
            // The comps reference is always returned, and change reports whether any pass altered
            // something. A null collection, a pending cancellation or a set
            // SharedResources._f2522_ returns before any pass runs.
            change = false;
            if (comps == null || _f2398_ != null && _f2398_.CancellationPending) return comps;

            // set values based on part number mapping - do it firstly

            if (SharedResources._f2522_) return comps;
            // The part number pass runs first. The custom language pass and ref_circ's _f2118_ run
            // only when the CustomLanguages feature is enabled, and the non-short-circuit | makes
            // each of them run even when change is already true.
            change = _f2148_(comps, _ff82_, _f138f_, _f2398_);

            if (SharedResources._f2517_(SharedResources._f2511_.CustomLanguages))
            {
                change = change | _f2148_(comps, ref_circ, prj, _ff9b_, _f2398_);
                if (_ff9b_ != null && ref_circ != null) change = change | ref_circ._f2118_(_ff9b_);
            }
            return comps;
        }

        /// <summary>
        /// Normalizes layer components to standard layout.
        /// </summary>
        /// <param name="comps">The collection of components.</param>
        /// <param name="circ">The parent circuit.</param>
        /// <returns>THe collection of components including the changes.</returns>
        public static _cee_<FTComponent> _f2220_(_cee_<FTComponent> comps, FTCircuit circ, _c166_ FtKb, BackgroundWorker _f2398_)
        {
            // A null collection or a pending cancellation returns comps unchanged.
            if (comps == null || _f2398_ != null && _f2398_.CancellationPending) return comps;

            // _f212d_ selects the orientation: vertical uses the Left side and the value 2 for
            // comparison with _f2b2c_(), while horizontal uses Bottom and 8.
            bool vertical = circ._f212d_;
            FTConnector.Pos dir = vertical ? FTConnector.Pos.Left : FTConnector.Pos.Bottom;
            int ccc = vertical ? 2 : 8;

            // normalize layer positions for components with lamp symbols

            foreach (FTComponent comp in comps)
            {
                try
                {
                    // Every component's _f2722_ is first reset to (MinValue, MinValue), which
                    // remains for components that are not moved.
                    comp.GraphProps._f2722_ = new PointD(double.MinValue, double.MinValue);
                    bool move = false;
                    if (comp._f56b_ != null && comp._f26d7_(vertical))
                    {
                        // A cancellation inside the loop returns null, unlike the check at the
                        // start, which returns comps.
                        if (_f2398_ != null && _f2398_.CancellationPending) return null;
                        PointD target = comp.GraphProps.center;
                        // Horizontal components whose _f2633_.MoName is "ET.Relay.FlasherUnit" use
                        // the Left side instead of Bottom.
                        dir = vertical ? FTConnector.Pos.Left : FTConnector.Pos.Bottom;
                        if (!vertical && comp._f2633_ != null && comp._f2633_.MoName != null &&
                            comp._f2633_.MoName == "ET.Relay.FlasherUnit") dir = FTConnector.Pos.Left;
                        move = true;
                        // For _e133_ components every connector counts, and target becomes the
                        // connector centre with the smallest X; for others, each connector on side
                        // dir replaces target with its own centre.
                        foreach (FTConnector connector in comp)
                            if (connector._f2b38_() == dir || comp._f26c6_ == FTObject.ObjectType._e133_)
                            {
                                if (comp._f26c6_ == FTObject.ObjectType._e133_)
                                {
                                    if (target.X > connector.Center.X) target = connector.Center;
                                }
                                else target = connector.Center;
                                // A connected connector whose _f2b2c_() equals ccc blocks the move
                                // for _e133_ components, and for others when the two connected
                                // centres lie within 2 units in X. Otherwise target.Y snaps to
                                // p2.Y of segment 1 of this connector's line, or to p1.Y of
                                // segment point.Count-1 of the partner's line, when that segment
                                // IsVertical.
                                if (connector.connection != null && connector._f2b2c_() == ccc)
                                {
                                    if (comp._f26c6_ == FTObject.ObjectType._e133_)
                                    {
                                        move = false;
                                        break;
                                    }

                                    // vertikal lines - don't move
                                    if (connector._f2b38_() == dir)
                                    {
                                        if (Math.Abs(connector.Center.X - connector.connection.Center.X) < 2)
                                        {
                                            move = false;
                                            break;
                                        }
                                        // straight lines - align Y-position
                                        if (connector.line != null && connector.line.GraphProps.point.Count > 0)
                                        {
                                            _s17_ segment = connector.line._f2692_(1);
                                            if (segment.IsVertical) target.Y = segment.p2.Y;
                                        }
                                        else if (connector.connection.line != null &&
                                         connector.connection.line.GraphProps.point.Count > 0)
                                        {
                                            _s17_ segment = connector.connection.line._f2692_(connector.connection.line.GraphProps.point.Count - 1);
                                            if (segment.IsVertical) target.Y = segment.p1.Y;
                                        }
                                    }
                                }
                            }
                        // The stored value is the displacement from the current centre to the
                        // target, not a position; for example, centre (100,50) and target (100,62)
                        // give (0,12).
                        if (move) comp.GraphProps._f2722_ = target - comp.GraphProps.center;
                    }
                }
                catch { }
            }

            return comps;
        }

        /// <summary>
        /// Calculates the x-positions of the current path stripes of the circuit.
        /// </summary>
        /// <param name="comps">The list of components..</param>
        /// <param name="circ">The parent circuit.</param>
        /// <returns>The stripe positions or null.</returns>
        public static double[] _f2227_(_cee_<FTComponent> comps, FTCircuit circ, BackgroundWorker _f2398_)
        {
            try
            {
                // Returns null unless the CurrentPathDisplay feature is enabled and the circuit's
                // _f2025_ is set.
                if (!SharedResources._f2517_(SharedResources._f2511_.CurrentPathDisplay)) return null;
                if (!circ._f2025_) return null;

                bool vertical = circ._f212d_;
                List<double> stripes = new List<double>();

                // Locks the same object that _f1394_ and _f1395_ lock while they swap Components;
                // returning from inside the lock releases it.
                lock (circ)
                {
                    // Centre X values are grouped into ranges. A value inside a range is ignored,
                    // a value within 35 units of a range widens the last such range, and any other
                    // value starts a new one-point range. Example: 100, 120 and 200 give [100,120]
                    // and [200,200].
                    int x_ccc = 35;
                    List<_s18_> x_list = new List<_s18_>();

                    // get list of x-axis populbation

                    foreach (FTComponent comp in comps)
                    {
                        if (_f2398_ != null && _f2398_.CancellationPending) return null;
                        if (comp._f26d7_(vertical))
                        {
                            PointD center = comp.GraphProps.center;
                            double x = center.X;
                            int p = -1;
                            bool ex = false;
                            for (int i = 0; i < x_list.Count; i++)
                            {
                                if (x_list[i].Left - x_ccc <= x && x <= x_list[i].Right + x_ccc)
                                {
                                    if (x_list[i].Left <= x && x <= x_list[i].Right)
                                    {
                                        ex = true;
                                        break;
                                    }
                                    else
                                    {
                                        p = i;
                                    }
                                }
                            }
                            if (!ex)
                            {
                                if (p >= 0)
                                {
                                    x_list[p] = new _s18_(Math.Min(x_list[p].Left, x),
                                                          Math.Max(x_list[p].Right, x));
                                }
                                else
                                {
                                    x_list.Add(new _s18_(x, x));
                                }
                            }
                        }
                    }

                    // The ranges are ordered by the _c104_ comparer before the stripes are laid
                    // out.
                    x_list.Sort(new _c104_());

                    double lastRight = 0;

                    // set path stripes

                    foreach (_s18_ rg in x_list)
                    {
                        // Each range is padded by 2 units. The first stripe is at 0, and each
                        // further stripe lies halfway between the previous range's padded right
                        // edge and this range's padded left edge. With [100,120] and [200,200]
                        // this gives 0, then (198+122)/2 = 160.
                        double left = rg.Left - 2;
                        double right = rg.Right + 2;

                        if (stripes.Count < 1)
                        {
                            stripes.Add(0);
                        }
                        else
                        {
                            stripes.Add((left + lastRight) / 2);
                        }
                        lastRight = right;
                    }
                    // With no ranges, a single stripe at 0 is used and lastRight stays 0.
                    if (stripes.Count < 1) stripes.Add(0);

                    // The end x2 is _ff67_ of _f1ba5_ when _f2619_ is set, else _ff66_, and it is
                    // moved to lastRight+35 if it lies left of the last range. The result ends
                    // with the midpoint to x2 and x2 itself. Continuing the example with x2 = 500
                    // and lastRight 202, the stripes are 0, 160, 351 and 500.
                    double x2 = circ._f1ba5_._f2619_ ? circ._f1ba5_._ff67_ : circ._f1ba5_._ff66_;
                    if (x2 < lastRight) x2 = lastRight + x_ccc;
                    stripes.Add((x2 + lastRight) / 2);
                    stripes.Add(x2);
                }
                return stripes.ToArray();
            }
            catch
            {
            }
            // Exceptions, a disabled feature and cancellation all yield null.
            return null;
        }
    }

}
