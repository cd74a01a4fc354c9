/*
 * Turns a mouse press on the editor's panels into the start of an edit, choosing the action from
 * the current edit mode (_f296_), the drawing-tool stage (_f29e_) and what lies under the pointer.
 * A right click picks a context menu. When the circuit's _f203a_ is not None, the press does
 * diagnosis picks or a hit test passed to ParentWnd. A middle click starts panning. A drawing tool
 * advances its stage and records points. Otherwise the connectors, lines, components, text boxes
 * and frame components under the pointer are hit-tested to set the selection and the next mode.
 * The result is left in fields (_f296_, _f29e_, _f291_, _f2ae_, _f2ac_, _f2af_, _f2b6_, _f28f_)
 * rather than returned, and pointer positions become drawing coordinates by subtracting _f2fb_ and
 * dividing by zoom.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;
using System.Drawing;
using System.IO;
namespace EvviVan
{
    public partial class _c17_ : Form
    {
        /// <summary>
        /// Handler for a press on a drawing panel. The early checks run in a fixed order: the
        /// global flags, then _f469_, then the sender test, then a reset of component graphics, so
        /// _f469_ runs even for presses on _f466_ that go no further.
        /// </summary>
        private void _f4db_(object sender, MouseEventArgs e)
        {
            // When both flags are set the press is ignored completely, before _f469_ or any state
            // change.
            if (SharedResources._f2554_ && _c86_._f136a_) return;
            // Called for every press that passes the first check, including presses whose sender
            // is _f466_.
            _f469_();
            // Presses from _f466_ stop here, after _f469_ has already run.
            if (sender == _f466_) return;
            // When the circuit exists, its _f203a_ is None and it has a component list, _f267f_ is
            // called on the graphics of every component, on each of its connectors and on each
            // attached line. A null circuit or null list skips this step without error.
            if (_f288_ != null && _f288_._f203a_ == FTCircuit._f2039_.None && _f288_.Components != null)
                foreach (FTComponent component in _f288_.Components)
                {
                    component.GraphProps._f267f_();
                    foreach (FTConnector connector in component)
                    {
                        connector.GraphProps._f267f_();
                        if (connector.line != null) connector.line.GraphProps._f267f_();
                    }
                }
            // Set on each press that gets this far. Only the frame-component branch further down
            // sets it back to false.
            ParentWnd._f10ee_ = true;
            // In NormalMode, when both _f2b6_ and _f2b7_ are set and _f4da_ accepts the layer of
            // _f2b6_, the press is dropped here.
            if (_f296_ == EditMode.NormalMode && _f2b6_ != null && _f2b7_ != null && _f4da_(_f2b6_.GraphProps.layer)) return;
            // A right click only picks which context menu the form shows and then returns. When
            // _f4cb_ is true, a right press is not handled here and falls through to the checks
            // below.
            if (e.Button == MouseButtons.Right && !_f4cb_())
            {
                // Both flags start false, so the component menu is the default whenever neither
                // selection test succeeds.
                bool separate_line_selected = false, separate_connector_selected = false;
                // _f288_ is used here without a null check. Any exception leaves both flags as
                // they were, which usually means the component menu is chosen.
                try
                {
                    // Line menu case: exactly one item from _f24c7_(1) and none from _f24c9_(1).
                    // Then every component from _f24ca_() must have an _f2a75_ that is an FTLine
                    // in the Selected state. If _f24ca_() returns nothing, the flag stays true.
                    if (_f288_._f24c7_(1).Count == 1 && _f288_._f24c9_(1).Count < 1)
                    {
                        separate_line_selected = true;
                        foreach (FTComponent component in _f288_._f24ca_())
                        {
                            if (component._f2a75_ == null || !(component._f2a75_ is FTLine) ||
                                ((FTLine)component._f2a75_).GraphProps.state != FTLine._c124_.State.Selected)
                            {
                                separate_line_selected = false;
                                break;
                            }
                        }
                    }
                    else if (_f288_._f24c7_(1).Count < 1 && _f288_._f24c9_(1).Count == 1)
                    {
                        // Mirror of the line test: exactly one item from _f24c9_(1), none from
                        // _f24c7_(1), and every component's _f2a75_ must be a selected
                        // FTConnector.
                        separate_connector_selected = true;
                        foreach (FTComponent component in _f288_._f24ca_())
                        {
                            if (component._f2a75_ == null || !(component._f2a75_ is FTConnector) ||
                                ((FTConnector)component._f2a75_).GraphProps.state != FTConnector._c145_.State.Selected)
                            {
                                separate_connector_selected = false;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
                // The line menu takes priority over the connector menu, and the component menu is
                // used for every other case.
                if (separate_line_selected)
                    ContextMenuStrip = contextMenuStripLine;
                else if (separate_connector_selected)
                    ContextMenuStrip = contextMenuStripConnector;
                else
                    ContextMenuStrip = contextMenuComponent;
                // Mode _ea_ is recorded before returning. The press itself changes no selection.
                _f296_ = EditMode._ea_;
                return;
            }
            else if (_f296_ == EditMode._e7_) return;
            else if (_f296_ == EditMode._e3_) return;
            // Left or middle presses in modes _e7_ or _e3_ have already returned above. This stops
            // the remaining presses when _f4ca_ or _f4cb_ reports true.
            if (_f4ca_() || _f4cb_()) return;

            // Circuits whose _f203a_ is not None (outside mode _e1c_) are not edited. Every path
            // inside this block returns, so the editing code below never runs for them.
            if (_f288_._f203a_ != FTCircuit._f2039_.None && _f296_ != EditMode._e1c_)
            {
                // With the Diagnosis feature enabled and a current _f2b6_ of type _e13c_, the
                // press starts a zero-size rectangle at the drawing position, keeps _f2b6_ in
                // _f2b8_, calls _f272a_ on it and enters mode _e25_.
                if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && _f2b6_ != null && _f2b6_._f26c6_ == FTObject.ObjectType._e13c_)
                {
                    _f2b8_ = _f2b6_;
                    _f28f_ = true;
                    Point rect_start_point = _f2fb_;
                    // Example: e.X = 250, _f2fb_.X = 50 and zoom = 2 give x = 200 and _f291_.X =
                    // 100.
                    int x = e.X - rect_start_point.X, y = e.Y - rect_start_point.Y;
                    _f291_.X = (int)(x / zoom); _f291_.Y = (int)(y / zoom);
                    _f291_.Height = _f291_.Width = 0;
                    _f2b8_.GraphProps._f272a_();
                    _f296_ = EditMode._e25_;
                    return;
                }

                // With the Diagnosis feature and a current connector _f2ae_, this searches every
                // component of type _e13c_ for a value in its _f2ad2_ list that equals a source
                // connector's ID. The 1-based position of the match selects mode _e26_, _e27_ or
                // _e28_, and _f29c_ receives that component's ID.
                if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && _f2ae_ != null)
                {
                    FTConnector[] source_connectors = new FTConnector[] { _f2ae_ };
                    // When the connector belongs to a component of type _e133_, all connectors
                    // from that component's _f2af4_() are tried instead of the single one.
                    if (_f2ae_.component != null && _f2ae_.component._f26c6_ == FTObject.ObjectType._e133_)
                        source_connectors = _f2ae_.component._f2af4_().ToArray();
                    foreach (FTConnector source_connector in source_connectors)
                    {
                        foreach (FTComponent component in _f288_.Components)
                        {
                            if (component._f26c6_ != FTObject.ObjectType._e13c_ || component._e13c_ == null || component._e13c_._f2ad2_ == null) continue;
                            int index_of_value = 1;
                            foreach (long value1 in component._e13c_._f2ad2_)
                            {
                                // Only the first match counts, because of the immediate return. A
                                // match at position 4 or later sets _f29c_ but leaves _f296_
                                // unchanged.
                                if (value1 == source_connector.ID)
                                {
                                    _f29c_ = component.ID;
                                    if (index_of_value == 1) _f296_ = EditMode._e26_;
                                    if (index_of_value == 2) _f296_ = EditMode._e27_;
                                    if (index_of_value == 3) _f296_ = EditMode._e28_;
                                    return;
                                }
                                ++index_of_value;
                            }
                        }
                    }
                    // Returns even when no ID matched, so this branch never falls through to the
                    // hit test below.
                    return;
                }

                // Otherwise the press is resolved as a hit test in drawing coordinates.
                Point sel_rect_start_point = _f2fb_;
                int dx = e.X - sel_rect_start_point.X, dy = e.Y - sel_rect_start_point.Y;
                int dz = 0;
                // A component is tried first. Only when none is found is a line searched, and dz
                // receives the index that _f3f4_ reports for it.
                _f2b6_ = _f3e2_(dx / zoom, dy / zoom, zoom, out _f2be_, out _f2bf_, out _f2c0_, true, false, true, true, (Panel)sender);
                if (_f2b6_ == null)
                    _f2af_ = _f3f4_(dx / zoom, dy / zoom, out dz, false, null, FTObject._c297_.NA);
                // ParentWnd._f1664_ gets the circuit, the component or line found and dz. Only
                // when it returns true are _f545_ and ParentWnd._f121a_ called.
                if (ParentWnd._f1664_(_f288_, _f2b6_, _f2af_, dz, -1))
                {
                    _f545_();
                    ParentWnd._f121a_();
                }
                return;
            }
            // Outside mode _e1c_, a circuit with _f2034_ set or with the WBT_NOEDIT bit in _f261b_
            // cannot be edited, and the press ends here. Mode _e1c_ skips this test.
            if (_f296_ != EditMode._e1c_)
                if (_f288_._f2034_ || (_f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != 0) return;
            // _f28f_ is set true before the mode branches. Several later branches set it back to
            // false when the press turns out to start nothing.
            _f28f_ = true;
            _f2eb_ = false;
            // _f216f_ runs even for the modes that return on the next lines.
            _f288_._f216f_();
            // Modes _eb_, _ec_, _ed_ and _ef_ take no further action on a press.
            if (_f296_ == EditMode._eb_) return;
            else if (_f296_ == EditMode._ec_ || _f296_ == EditMode._ed_) return;
            else if (_f296_ == EditMode._ef_) return;
            // Any exception below is swallowed. Fields already changed before the throw keep their
            // new values.
            try
            {
                // A drawing tool's points follow the pointer's moves (_f403_). Under Mono a move
                // queued before the press can carry the pointer's later place, so the press first
                // sets the point at its own place, as a move there does.
                if (_f29e_ != _c17_._f298_.NormalMode) _f403_(sender, new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
                // x and y are pointer positions relative to _f2fb_, still in screen scale. Later
                // code divides them by zoom wherever a drawing position is needed.
                Point rect_start_point = _f2fb_;
                int x = e.X - rect_start_point.X, y = e.Y - rect_start_point.Y;
                if (sender == _f2e8_) rect_start_point = new Point(0, 0);
                else if (sender == _f2e9_) rect_start_point = new Point(0, 0);
                // The start of _f291_ is stored in drawing units, with zero size.
                _f291_.X = (int)(x / zoom); _f291_.Y = (int)(y / zoom);
                _f291_.Height = _f291_.Width = 0;
                // Mode _e1c_ only records the start of _f291_ above and skips all tool and
                // selection handling.
                if (_f296_ != EditMode._e1c_)
                {
                    // A middle press switches to mode _e1d_ whatever tool is active. _f2d7_ takes
                    // _f2fa_ scaled by zoom, and _f291_ is overwritten from the raw e.X/e.Y
                    // without the _f2fb_ offset.
                    if (e.Button == MouseButtons.Middle)
                    {
                        _f296_ = EditMode._e1d_;
                        _f2d7_.X = _f2fa_.X / zoom; _f2d7_.Y = _f2fa_.Y / zoom;
                        _f291_.X = (int)(e.X / zoom); _f291_.Y = (int)(e.Y / zoom);
                        _f32e_(_f2c9_);
                    }
                    else if (_f296_ == EditMode._ee_)
                    {
                        // 元器件画线模式
                        if (_f29e_ == _c17_._f298_._e2f_)
                        {
                            // A zero _f29a_ counts as unset, so a first point already placed by
                            // the move handling is kept. The consequence is that a first point
                            // exactly at (0, 0) is treated as unset and replaced by the press
                            // position.
                            if (_f29a_.X == 0 && _f29a_.Y == 0)
                                _f29a_ = new PointD(x / zoom, y / zoom);
                            // The first press moves the line tool from stage _e2f_ to _e30_ before
                            // looking for a start connector.
                            _f29e_ = _c17_._f298_._e30_;
                            // _f21d7_ and _f21d5_ run on the circuit before the connector search.
                            _f288_._f21d7_();
                            _f288_._f21d5_();
                            // Nearest connector to the press, filtered by _f299_.
                            FTConnector closest_connector = _f3f8_(x / zoom, y / zoom, true, true, _f299_);
                            if (closest_connector == null)
                            {
                                int index;
                                // 查找最近游标位置的直线；
                                FTLine close_line = _f3f4_(x / zoom, y / zoom, out index, false, null, _f299_);
                                if (close_line != null)
                                {
                                    // 如果开启了对齐栅格，则横向、纵向对齐栅格坐标线
                                    double x_offset = 0, y_offset = 0;
                                    // Holding Control (alone or with other keys) skips grid
                                    // alignment, so x_offset and y_offset stay 0 and the point
                                    // used is the raw cursor position.
                                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                                        _f288_._f21c0_(x, y, zoom,
                                            ref x_offset, ref y_offset, out _s17_[] horz_alignment_grid_lines, out _s17_[] vert_alignment_grid_lines,
                                            ParentWnd._f11e2_._f112e_(_f288_._f1ddc_),
                                            ParentWnd._f11e2_._f1130_(),
                                            out _f2db_,
                                            ParentWnd._f11e2_._f1131_,
                                            _f2a7_);
                                    // The offsets from _f21c0_ are added to the drawing position.
                                    // Example: x = 300, zoom = 2 and an x_offset of -3 give 147.
                                    x_offset = x_offset + x / zoom;
                                    y_offset = y_offset + y / zoom;
                                    // 计算光标位置相对于线的投影位置（垂直线段）；
                                    close_line._f26b7_(_f288_, index, x_offset, y_offset,
                                        ParentWnd._f11e2_._f10fb_,
                                        ParentWnd._f11e2_._f10f9_,
                                        ParentWnd._f11e2_._f10fa_,
                                        ParentWnd._f11e2_._f1100_);
                                    // 新线段的起始连接器；
                                    closest_connector = _f3f8_(x_offset, y_offset, true, true, close_line.connector._f1d68_);
                                }
                                // When neither a connector nor a line was hit, a component is
                                // created at _f29a_ through _f24d7_. Its start connector comes
                                // from _f2af3_(), and its layer is set to _f2097_ unless _f2098_
                                // is true.
                                if (closest_connector == null)
                                {
                                    // quick path
                                    FTComponent component = _f288_._f24d7_(_f299_, _f29a_, ParentWnd._f1580_, true, _f288_._f3e2_(_f2a7_));
                                    if (!_f288_._f2098_)
                                        component.GraphProps.layer = _f288_._f2097_;
                                    closest_connector = component._f2af3_();
                                }
                            }
                            // The chosen connector becomes both _f2ae_ and _f2ac_. _f3fb_ runs
                            // before the connector is marked Selected.
                            if (closest_connector != null)
                            {
                                _f2ae_ = closest_connector;
                                _f2ac_ = closest_connector;
                                _f3fb_();
                                closest_connector.GraphProps.state = FTConnector._c145_.State.Selected;
                                // Only connectors with _f2b24_ set fill _f2c1_, starting one unit
                                // up and left of the connector origin.
                                if (_f2ac_._f2b24_) // is_output_connector
                                    _f3fe_(ref _f2c1_, closest_connector.Origin.X - 1, closest_connector.Origin.Y - 1, _f2ac_.component._f2a3b_);
                            }
                        }
                        else if (_f29e_ == _c17_._f298_._e30_)
                            _f29e_ = _c17_._f298_._e31_;
                    }
                    else
                    {
                        // Every other tool mode clears the picked connectors, component and line
                        // first, so no earlier pick carries into the new drawing.
                        _f2ad_ = _f2ae_ = _f2ac_ = null;
                        _f2b6_ = null;
                        _f2af_ = null;
                        // Modes _e10_ and _e23_ (and the rectangle and circle tools below) take
                        // two presses. The first fixes _f29a_ and moves to _e30_, and the second
                        // moves to _e31_.
                        if (_f296_ == EditMode._e10_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                                _f29e_ = _c17_._f298_._e31_;
                        }
                        else if (_f296_ == EditMode._e23_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                                _f29e_ = _c17_._f298_._e31_;
                        }
                        else if (_f296_ == EditMode.DrawPolyLine)
                        {
                            // The polyline's first press starts _f29d_ with _f29a_.
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29d_ = new List<PointD>();
                                _f29d_.Add(_f29a_);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                            {
                                // Each later press appends draw_point2. Once the list has at least
                                // two points, a press that equals the last point (per
                                // FTCompare._f2c54_) ends the polyline with stage _e31_ instead.
                                // Example: with [A, B], a second press at B finishes. With only
                                // [A], a repeated A is still appended.
                                if (draw_point2.X == 0 && draw_point2.Y == 0)
                                    draw_point2 = new PointD(x / zoom, y / zoom);
                                if (_f29d_.Count < 2 || !FTCompare._f2c54_(draw_point2, _f29d_[_f29d_.Count - 1]))
                                    _f29d_.Add(draw_point2);
                                else
                                    _f29e_ = _c17_._f298_._e31_;
                            }
                        }
                        else if (_f296_ == EditMode.DrawRectangle)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                                _f29e_ = _c17_._f298_._e31_;
                        }
                        else if (_f296_ == EditMode.DrawCircle)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                                _f29e_ = _c17_._f298_._e31_;
                        }
                        else if (_f296_ == EditMode.DrawEllipse)
                        {
                            // The ellipse takes three presses. The second fixes draw_point2 and
                            // moves to _e31_, and the third moves to _e32_.
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                            {
                                if (draw_point2.X == 0 && draw_point2.Y == 0)
                                    draw_point2 = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e31_;
                            }
                            else if (_f29e_ == _c17_._f298_._e31_)
                                _f29e_ = _c17_._f298_._e32_;
                        }
                        else if (_f296_ == EditMode.DrawText)
                        {
                            // DrawText and the single-point tools below only move from _e2f_ to
                            // _e30_. In any later stage a press changes nothing here.
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e11_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e12_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e13_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e14_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e15_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e17_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e16_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e29_)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode.DrawImage)
                        {
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                        }
                        else if (_f296_ == EditMode._e1e_ || _f296_ == EditMode._e1f_ || _f296_ == EditMode._e20_ || _f296_ == EditMode._e21_ || _f296_ == EditMode._e22_)
                        {
                            // Modes _e1e_ to _e22_ collect draw_point2 and draw_point3 on the
                            // second and third presses. Only _e21_ accepts a fourth press, which
                            // fixes draw_point4 and reaches stage _e33_.
                            if (_f29e_ == _c17_._f298_._e2f_)
                            {
                                if (_f29a_.X == 0 && _f29a_.Y == 0)
                                    _f29a_ = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e30_;
                            }
                            else if (_f29e_ == _c17_._f298_._e30_)
                            {
                                if (draw_point2.X == 0 && draw_point2.Y == 0)
                                    draw_point2 = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e31_;
                            }
                            else if (_f29e_ == _c17_._f298_._e31_)
                            {
                                if (draw_point3.X == 0 && draw_point3.Y == 0)
                                    draw_point3 = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e32_;
                            }
                            else if (_f296_ == EditMode._e21_ && _f29e_ == _c17_._f298_._e32_)
                            {
                                if (draw_point4.X == 0 && draw_point4.Y == 0)
                                    draw_point4 = new PointD(x / zoom, y / zoom);
                                _f29e_ = _c17_._f298_._e33_;
                            }
                        }
                        else
                        {
                            // The general pointer mode. The circuit is marked changed and the mode
                            // defaults to _e6_, and the hits below may replace that mode.
                            _f288_.SetChangedFlag();
                            _f296_ = EditMode._e6_;
                            bool is_output = false;
                            _f288_._f21d5_();
                            _f288_._f21d7_();
                            // A connector hit counts only when the press came from DrawPanel. For
                            // any other sender the connector is discarded.
                            FTConnector closest_connector = _f3f8_(x / zoom, y / zoom,
                                true, true, FTObject._c297_.NA);
                            if (sender != DrawPanel)
                                closest_connector = null;
                            // is_output is true when the connector belongs to an ungrouped
                            // component of type _e133_. Such presses skip connector handling and
                            // go to the line and component tests.
                            if (closest_connector != null && closest_connector.component != null &&
                                closest_connector.component._f26c6_ == FTObject.ObjectType._e133_ && closest_connector.component.GroupParent == null)
                                is_output = true;
                            // With a connector that is not an output: if _f2b06_ is set, mode _e1_
                            // starts from it. Otherwise it is only selected and flagged, and the
                            // mode stays _e6_. The trailing else covers no connector or an output
                            // connector.
                            if (!is_output && closest_connector != null)
                                if (closest_connector._f2b06_)
                                {
                                    _f296_ = EditMode._e1_;
                                    _f2ae_ = closest_connector;
                                    _f2ac_ = closest_connector;
                                    _f3fb_();
                                    closest_connector.GraphProps.state = FTConnector._c145_.State.Selected;
                                    if (closest_connector._f2b1b_ != null)
                                        closest_connector._f2b1b_.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.Flagged);
                                    // _f2c1_ is filled only for connectors with _f2b24_ set for
                                    // which _f2a6a_ returns false over the circuit's components.
                                    if (_f2ac_._f2b24_ && !_f2ac_._f2a6a_(_f288_.Components)) // is_output_connector
                                        _f3fe_(ref _f2c1_, closest_connector.Origin.X - 1, closest_connector.Origin.Y - 1, _f2ac_.component._f2a3b_);
                                }
                                else
                                {
                                    _f3fb_();
                                    closest_connector.GraphProps.state = FTConnector._c145_.State.Selected;
                                    if (closest_connector._f2b1b_ != null)
                                        closest_connector._f2b1b_.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.Flagged);
                                    // When the connector has a _f2b19_, its ID is passed to
                                    // ParentWnd._f806_._f735_.
                                    if (closest_connector._f2b19_ != null)
                                        ParentWnd._f806_._f735_(closest_connector.ID);
                                }
                            else
                            {
                                // _f2b0_ receives the index from the line search, and it is kept
                                // for use as the line's _f104b_ below.
                                FTLine close_line = _f3f4_(x / zoom, y / zoom, out _f2b0_, false, null, FTObject._c297_.NA);
                                if (sender != DrawPanel)
                                    close_line = null;
                                try
                                {
                                    // For an unselected line pressed without Control, _f2681_ may
                                    // report a component on the line. In that case that component
                                    // set is marked Selected, and the press is moved to the
                                    // component's center. The line is also kept in
                                    // auto_move_sel_line and close_line is cleared, so the
                                    // component test below runs at that center.
                                    if (close_line != null && close_line.GraphProps.state != FTLine._c124_.State.Selected)
                                    {
                                        Dictionary<FTComponent, bool> components = new Dictionary<FTComponent, bool>();
                                        FTComponent on_component = null;
                                        if (ModifierKeys != Keys.Control && !is_output)
                                            if ((on_component = close_line._f2681_(_f2b0_, components)) != null)
                                            {
                                                _f3fb_();
                                                foreach (FTComponent component in components.Keys)
                                                    if (components[component])
                                                        component._f2688_(FTComponent.ComponentGraphics.State.Selected, FTCircuit._f2038_.All, false, 0);
                                                // Converts back to screen scale. Example: a center
                                                // of (40.5, 10) at zoom 2 gives x = 81, y = 20.
                                                x = (int)(on_component.GraphProps.center.X * zoom);
                                                y = (int)(on_component.GraphProps.center.Y * zoom);
                                                // The first connector in the _f2884_ list of layer 0
                                                // becomes closest_connector, which the is_output
                                                // path later uses for _f2c1_.
                                                closest_connector = on_component.GraphProps.Layers[0]._f2884_[0];
                                                auto_move_sel_line = close_line;
                                                _f2b4_ = _f2b0_;
                                                close_line = null;
                                            }
                                    }
                                }
                                catch
                                {
                                    // An exception in the line-component test only resets
                                    // is_output, so close_line may still be selected below.
                                    is_output = false;
                                }
                                // Line selection mode _e2_. The check is an exact match on
                                // Control: Control alone toggles a line that is not Normal back to
                                // Normal, while any other key state selects it. _f3fb_ runs only
                                // when the line was not already selected and Control is not held
                                // alone.
                                if (!is_output && close_line != null)
                                {
                                    _f296_ = EditMode._e2_;
                                    _f2af_ = close_line;
                                    if (close_line.GraphProps.state != FTLine._c124_.State.Selected &&
                                        ModifierKeys != Keys.Control)
                                        _f3fb_();
                                    close_line.GraphProps.state = close_line.GraphProps.state != FTLine._c124_.State.Normal && ModifierKeys == Keys.Control ?
                                        FTLine._c124_.State.Normal : FTLine._c124_.State.Selected;
                                    close_line._f2688_(close_line.GraphProps.state);
                                    // The line remembers which index was pressed.
                                    close_line.GraphProps._f104b_ = _f2b0_;
                                    // Both _f2c1_ and _f2c2_ are filled from the line's component,
                                    // with a zero offset.
                                    _f3fe_(ref _f2c1_, 0, 0, close_line.connector.component._f2a3b_);
                                    _f3fe_(ref _f2c2_, 0, 0, close_line.connector.component._f2a3b_);
                                }
                                else
                                {
                                    // Component hit test. When nothing is hit, or the hit
                                    // component is not yet selected, and Control is not held
                                    // alone, _f3fb_ runs first.
                                    FTComponent closest_component = _f3e2_(x / zoom, y / zoom, zoom, out _f2be_, out _f2bf_, out _f2c0_, false, false, true, false, (Panel)sender);
                                    if (closest_component == null || closest_component.GraphProps.state != FTComponent.ComponentGraphics.State.Selected)
                                        if (ModifierKeys != Keys.Control)
                                            _f3fb_();
                                    if (closest_component != null)
                                    {
                                        #region all components
                                        // For a cable, the first colour entry of layer 0 is passed
                                        // back to _f28aa_ and _f20a1_ is called. Indexing errors
                                        // are ignored.
                                        if (closest_component._f26c6_ == FTObject.ObjectType.Cable)
                                        {
                                            // 把线缆最上面的颜色段置顶
                                            try
                                            {
                                                FTComponent.ComponentGraphics._c12c_._s23_ color_pos = closest_component.GraphProps.Layers[0]._f28a7_[0];
                                                closest_component.GraphProps.Layers[0]._f28aa_(new FTComponent.ComponentGraphics._c12c_._s23_[] { color_pos });
                                                closest_component._f20a1_();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        // This branch is taken when _f3e2_ reported a handle kind
                                        // other than _e37_ or a non-negative _f2bf_ or _f2c0_. The
                                        // press then starts a handle or shape edit instead of
                                        // plain selection.
                                        if (_f2be_ != _f3e0_._e37_ ||
                                            _f2bf_ >= 0 || _f2c0_ >= 0)
                                        {
                                            _f3fb_();
                                            _f2b6_ = closest_component;
                                            // Components with the Static flag become _f2b6_ but
                                            // are not marked Selected.
                                            if ((closest_component.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) == 0)
                                                closest_component.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                                            RectangleD rect = closest_component.GraphProps._f2767_();
                                            double rotation = closest_component.GraphProps.rotation;
                                            double rotation_x = x / zoom, rotation_y = y / zoom;
                                            double center_x = rect.X + rect.Width / 2, center_y = rect.Y + rect.Height / 2;
                                            // For a rotated component, the press is rotated by
                                            // -rotation around the component center, so later
                                            // handle logic works in the unrotated frame. A
                                            // rotation equal to 0 skips this.
                                            if (!FTCompare._f2c54_(rotation, 0f))
                                            {
                                                double temp_x = FTObject._f26ca_(1, -rotation, rotation_x - center_x, rotation_y - center_y) + center_x;
                                                double temp_y = FTObject._f26ca_(0, -rotation, rotation_x - center_x, rotation_y - center_y) + center_y;
                                                rotation_x = temp_x;
                                                rotation_y = temp_y;
                                            }
                                            // _f2d8_ and _f2d9_ record which side of the center
                                            // was pressed (1 or -1), and the sign flips when _f0_
                                            // or _f1_ is negative. Example: center 100 and press
                                            // 120 give 1, or -1 when _f0_ is below zero.
                                            _f2d8_ = rotation_x > center_x ? 1 : -1;
                                            _f2d9_ = rotation_y > center_y ? 1 : -1;
                                            if (closest_component.GraphProps._f0_ < 0) _f2d8_ = -_f2d8_;
                                            if (closest_component.GraphProps._f1_ < 0) _f2d9_ = -_f2d9_;
                                            // This branch needs ParentWnd._f10ea_, a component of
                                            // type _e136_ and a point index. With _f2bf_ set,
                                            // Control alone chooses _e1b_ and anything else
                                            // chooses _e19_.
                                            if (ParentWnd._f10ea_ && closest_component._f26c6_ == FTObject.ObjectType._e136_ &&
                                                (_f2bf_ >= 0 || _f2c0_ >= 0))
                                            {
                                                // bessel
                                                if (_f2bf_ >= 0)
                                                {
                                                    if (ModifierKeys == Keys.Control)
                                                        _f296_ = EditMode._e1b_;
                                                    else
                                                        _f296_ = EditMode._e19_;
                                                    _f288_._f220d_();
                                                    _f288_._f21d5_(true);
                                                }
                                                else
                                                {
                                                    _f296_ = EditMode._e19_;
                                                    _f288_._f220d_();
                                                    _f288_._f21d5_(true);
                                                    // With only _f2c0_ set, _f28ad_ receives _f2c0_ and
                                                    // the press offset from the center. _f2bf_ then
                                                    // becomes _f2c0_ + 1, so the later edit works on the
                                                    // following index.
                                                    closest_component.GraphProps.Layers[0]._f28ad_(_f2c0_, new GalriVia.PointD(rotation_x - center_x, rotation_y - center_y));
                                                    _f2bf_ = _f2c0_ + 1;
                                                }
                                            }
                                            else
                                            {
                                                // With _f10e8_, a component whose _f26c7_ is set
                                                // enters _e18_ and the others enter _e8_. Otherwise
                                                // _f10e9_ gives _e9_, and with neither flag the mode
                                                // stays _e6_.
                                                if (ParentWnd._f10e8_)
                                                    if (closest_component._f26c7_)
                                                    {
                                                        _f296_ = EditMode._e18_;
                                                        _f288_._f220d_();
                                                        _f288_._f21d5_(true);
                                                    }
                                                    else
                                                        _f296_ = EditMode._e8_;
                                                else
                                                    if (ParentWnd._f10e9_)
                                                    _f296_ = EditMode._e9_;
                                            }
                                        }
                                        else if ((closest_component.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) != 0)
                                        {
                                            // A Static component pressed away from any handle only
                                            // becomes _f2b6_, in NormalMode.
                                            _f296_ = EditMode.NormalMode;
                                            _f2b6_ = closest_component;
                                        }
                                        else
                                        {
                                            // Control alone on a component whose state is not NA
                                            // toggles it to NA. Otherwise the target is Selected,
                                            // but Selected is applied only if FTCircuit._f2043_
                                            // allows it for the current layer settings. NA is
                                            // always applied.
                                            FTComponent.ComponentGraphics.State orig_state = closest_component.GraphProps.state;
                                            FTComponent.ComponentGraphics.State new_state = closest_component.GraphProps.state != FTComponent.ComponentGraphics.State.NA && ModifierKeys == Keys.Control ?
                                                FTComponent.ComponentGraphics.State.NA : FTComponent.ComponentGraphics.State.Selected;
                                            if (new_state != FTComponent.ComponentGraphics.State.Selected ||
                                                FTCircuit._f2043_(closest_component, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_))
                                            {
                                                closest_component.GraphProps.state = new_state;
                                                closest_component._f2a63_(closest_component.GraphProps.state,
                                                    ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_);
                                            }
                                            // _f46b_ is stamped only when the state really
                                            // changed.
                                            if (orig_state != closest_component.GraphProps.state)
                                                _f46b_ = DateTime.Now;
                                            // When the hit was a connector, it is flagged. Its
                                            // component is also flagged if the connector is
                                            // hidden, or if its _f2b19_ has _f2b01_ set.
                                            if (closest_component._f2a75_ != null && closest_component._f2a75_ is FTConnector)
                                            {
                                                FTConnector close_connector = (FTConnector)closest_component._f2a75_;
                                                close_connector.GraphProps._f267c_(FTConnector._c145_._f2670_.Flagged);
                                                if (!close_connector.GraphProps.visible) close_connector.component.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.Flagged);
                                                else if (close_connector._f2b19_ != null && close_connector._f2b19_._f2b01_)
                                                    close_connector.component.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.Flagged);
                                            }
                                            // A component that ends up Selected enters mode _e3_.
                                            // For an output press with exactly one component from
                                            // _f24cc_(), the mode becomes _e5_ and _f2ad_ takes
                                            // that component's _f2af3_() connector.
                                            if (closest_component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                                            {
                                                _f296_ = EditMode._e3_;
                                                _f2b6_ = closest_component;
                                                if (is_output)
                                                {
                                                    FTCircuit._cee_<FTComponent> components = _f288_._f24cc_();
                                                    if (components.Count == 1)
                                                    {
                                                        _f296_ = EditMode._e5_;
                                                        _f2ad_ = components[0]._f2af3_();
                                                    }
                                                    _f3fe_(ref _f2c1_, closest_connector.Origin.X - 1, closest_connector.Origin.Y - 1, closest_component._f2a3b_);
                                                }
                                            }
                                            else
                                            {
                                                // A press that leaves the component unselected
                                                // starts no drag: _f28f_ is cleared and the mode
                                                // returns to NormalMode.
                                                _f28f_ = false;
                                                _f296_ = EditMode.NormalMode;
                                                _f2b6_ = closest_component;
                                            }
                                        }
                                        #endregion all components
                                    }
                                    else
                                    {
                                        // When no component is hit, a component whose text lies
                                        // under the pointer is tried.
                                        FTComponent closest_component_with_text = _f3f9_(x / zoom, y / zoom);
                                        if (closest_component_with_text != null && closest_component_with_text.GraphProps.text_box != null)
                                        {
                                            #region all text-box
                                            _f28f_ = false;
                                            _f296_ = EditMode.NormalMode;
                                            try
                                            {
                                                if (closest_component_with_text.GraphProps.text_box != null &&
                                                    closest_component_with_text.GraphProps.text_box._f2783_ != null && closest_component_with_text.GraphProps.text_box._f2783_.Length > 0)
                                                {
                                                    // The page passed on defaults to _e75_. It becomes
                                                    // _e7a_ only when the _c137_ feature is enabled and
                                                    // the first text string equals one of three
                                                    // constants.
                                                    _cdf_._f82d_ config_pages_appearance = _cdf_._f82d_._e75_;
                                                    string str = closest_component_with_text.GraphProps.text_box._f2783_[0];
                                                    if (SharedResources._f2517_(SharedResources._f2511_._c137_) && !string.IsNullOrEmpty(str))
                                                        if (str == FTConst._f2fbc_ || str == FTConst._f2fbe_ || str == FTConst._f2fbd_)
                                                            config_pages_appearance = _cdf_._f82d_._e7a_;
                                                    FTProject project = ParentWnd._f7d6_(_f288_);
                                                    // Two other constants, when a project is found for
                                                    // the circuit, call ParentWnd._f1433_ for the
                                                    // project instead of OpenCircuitProps.
                                                    if (project != null && !string.IsNullOrEmpty(str) &&
                                                        (str == FTConst._f2fc7_ || str == FTConst._f2fc2_))
                                                        ParentWnd._f1433_(project, project._f32a9_,
                                                            null, _cdf_._f82d_._e75_, this);
                                                    else
                                                        ParentWnd.OpenCircuitProps(_f288_, config_pages_appearance, str, this);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            // _f2171_ runs whether or not the call above
                                            // succeeded, and the return skips the final
                                            // invalidation.
                                            _f288_._f2171_();
                                            #endregion all text-box
                                            return;
                                        }
                                        else if (closest_component_with_text == null)
                                        {
                                            // With no text hit either, a frame component is tried
                                            // with _f3fa_. Components with _f2a73_ set are
                                            // ignored.
                                            closest_component = _f3fa_(x / zoom, y / zoom);
                                            if (closest_component != null && !closest_component._f2a73_)
                                            {
                                                _f28f_ = false;
                                                _f296_ = EditMode.NormalMode;
                                                ParentWnd._f10ee_ = false;
                                                try
                                                {
                                                    // With the DrawingFrameEditor feature and a
                                                    // non-empty _f25f2_, the frame is edited through a
                                                    // temporary file. A clone of the circuit is written,
                                                    // loaded into the editor and shown modally, and on
                                                    // OK the file is read back and its components
                                                    // replace the frame components.
                                                    if (SharedResources._f2517_(SharedResources._f2511_.DrawingFrameEditor) && !string.IsNullOrEmpty(_f288_._f2125_._f25f2_))
                                                    {
                                                        _c1eb_ serializer = new _c1eb_(_f288_._f809_);
                                                        string temp_filename = Path.GetTempFileName();
                                                        if (temp_filename != null)
                                                        {
                                                            // The clone gets _f25f2_ copied separately before it
                                                            // is written.
                                                            FTCircuit circuit_clone = new FTCircuit(_f288_._f809_, _f288_.Clone(true, true, true));
                                                            circuit_clone._f2125_._f25f2_ = _f288_._f2125_._f25f2_;
                                                            serializer.CustomizingPaperSize = true;
                                                            // CustomizingPaperSize is set before the write, and
                                                            // the file is written with _f389a_.
                                                            serializer._f389a_(temp_filename, circuit_clone, null, true, false);
                                                            ValdeVan.EvviVan.DrawingFrame.Controls.DrawingFrameEditor de = _cc4_._f1d18_(ParentWnd._f11e2_, null, null, false);
                                                            if (de.LoadDrawingFrame(temp_filename, true))
                                                            {
                                                                de.SelectTitleBlockCustomizingPage();
                                                                DialogResult result = de.ShowDialog(this);
                                                                if (result == DialogResult.OK)
                                                                {
                                                                    FTCircuit new_circuit = serializer._f384a_(temp_filename, null);
                                                                    if (new_circuit != null)
                                                                    {
                                                                        // On success the frame components and _f25f2_ are
                                                                        // taken from the reloaded circuit, _f212c_ is set
                                                                        // and the circuit is marked changed.
                                                                        _f288_.SetDrawingFrameComponents(new_circuit.Components, new_circuit._f2125_._f25f2_);
                                                                        _f288_._f212c_ = true;
                                                                        _f288_.SetChangedFlag();
                                                                    }
                                                                }
                                                            }
                                                            // The temporary file is deleted whatever the dialog
                                                            // result, and delete failures are ignored.
                                                            try
                                                            {
                                                                File.Delete(temp_filename);
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    else
                                                        _f4ed_(closest_component);
                                                }
                                                catch
                                                {
                                                }
                                                // As with text boxes, _f2171_ runs and the handler
                                                // returns without invalidating.
                                                _f288_._f2171_();
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // Only the general pointer branch reaches this redraw. The
                            // drawing-tool and panning branches end without invalidating here.
                            InvalidateAllViews(true);
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
