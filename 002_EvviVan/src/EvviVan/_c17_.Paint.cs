using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
	public partial class _c17_ : Form
	{
        /// <summary>
        /// Paint handler shared by DrawPanel, _f2e8_ and _f2e9_; the sender decides which panel's
        /// content is produced. It reads the edit state of this view (mode _f296_, phase _f29e_,
        /// hovered objects, draw points) but also writes some of it: the cursor, _f2ae_ in one
        /// connect case, snapped component origins, flash controls, the arc angles _f359_/_f35a_
        /// and the screen selection rectangle _f292_.
        /// </summary>
        private void _f36a_(object sender, PaintEventArgs e)
		{
			// Outermost guard: any exception that escapes the inner blocks is swallowed here, so a
			// paint never throws back into the WinForms message loop.
			try
			{
                // With no circuit there is nothing to draw; the method returns before any buffer
                // is allocated, leaving the panel as the system painted it.
                if (_f288_ == null)
                    return;
                // A non-zero SharedResources.PDF handle suppresses screen painting entirely for as
                // long as it is set.
                if (SharedResources.PDF != IntPtr.Zero)
                    return;
                // High-quality smoothing is applied to the event's Graphics only when _f2544_ is
                // on and dpi_scale is below 1.5; for example at 1.25 it is set, at 1.5 or 2.0 it
                // is not.
                if (SharedResources._f2544_)
					if (SharedResources.dpi_scale < 1.5)
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                // The invalidated region in panel pixels. It becomes the buffer's clip, is
                // published in SharedResources._f252e_, is shifted into document-relative pixels
                // for visibility tests, and bounds the drag preview.
                Rectangle clipRect = e.ClipRectangle;
				// The target panel defaults to DrawPanel and switches to a side panel only when
				// that panel raised the event. It decides the buffer size and, through the snap
				// rules further down, which components are drawn at all.
				Panel targetPanel = DrawPanel;
				if (sender == _f2e8_)
					targetPanel = _f2e8_;
				if (sender == _f2e9_)
					targetPanel = _f2e9_;
				// Declared outside the inner try so it can be disposed after drawing whether
				// drawing succeeded or threw.
				BufferedGraphics buffer = null;
                try
                {
                    // darkBackground is true when DrawPanel's BackColor equals black by
                    // FTCompare._f2fe3_. It flips default black outlines, lines and terminal marks
                    // to white below. It is independent of the WBT_DARK_BACKGROUND page flag,
                    // which only chooses the clear color.
                    bool darkBackground = FTCompare._f2fe3_(DrawPanel.BackColor, Color.Black);
                    // When this option is on, the connect cursor accepts a pairing only if both
                    // ends have the same _f1d68_ value; when off, that value is ignored.
                    bool checkDomain = ParentWnd._f11e2_._f36d_;
                    System.Drawing.Graphics screenGraphics = e.Graphics;
                    // The default BufferedGraphicsManager context is shared by the whole
                    // application thread.
                    BufferedGraphicsContext bufferContext = BufferedGraphicsManager.Current;
                    // MaximumBuffer is set to the panel size plus one pixel each way, so the full
                    // client rectangle allocated next fits the context's reusable buffer instead
                    // of forcing a temporary one per paint.
                    bufferContext.MaximumBuffer = new Size(targetPanel.Size.Width + 1, targetPanel.Size.Height + 1);
                    // The buffer spans the whole client rectangle of the target panel, but the
                    // clip set next limits actual drawing to the invalidated part.
                    buffer = bufferContext.Allocate(screenGraphics, targetPanel.ClientRectangle);
                    // Anything drawn outside the invalidated rectangle is discarded, which keeps
                    // partial repaints cheap even though every component is still visited.
                    buffer.Graphics.SetClip(clipRect);
                    // Background: the page flag WBT_DARK_BACKGROUND clears to gray 89,89,89,
                    // otherwise to the system Window color. Everything else is painted over this
                    // fill.
                    if ((_f288_._f1ba5_._f261b_ & _f2616_.WBT_DARK_BACKGROUND) == _f2616_.WBT_DARK_BACKGROUND)
                        buffer.Graphics.Clear(Color.FromArgb(89, 89, 89));
                    else
                        buffer.Graphics.Clear(Color.FromKnownColor(KnownColor.Window));
                    // From here on, drawing targets the off-screen buffer; nothing reaches the
                    // screen until Render at the end.
                    System.Drawing.Graphics graphics = buffer.Graphics;
                    // The lock covers reading the shared pens and brushes, using the queue _f33e_
                    // and writing SharedResources._f252e_ and _f252d_. The try inside it swallows
                    // any drawing failure, after which control still reaches the Render step
                    // below, so a partly drawn buffer can be shown.
                    lock (SharedResources._f253a_)
                    {
                        try
                        {
                            // Shared drawing tools are read once per paint into locals. Their
                            // roles follow from their use below: rulePen and markBrush for the
                            // ruler and triangle marks, connectorPen for connector outlines,
                            // openConnectorPen for open or duplicate connectors, selection, error
                            // and highlight pairs for the component and line overlays.
                            Pen rulePen = SharedResources._f36e_;
                            Pen intersectPen = SharedResources._f36f_;
                            Pen connectorPen = SharedResources._f371_;
                            Pen openConnectorPen = SharedResources._f372_;
                            SolidBrush markBrush = SharedResources._f373_;
                            SolidBrush connectorBrush = SharedResources._f374_;
                            SolidBrush connectedBrush = SharedResources._f375_;
                            SolidBrush warningBrush = SharedResources._f377_;
                            SolidBrush selectionBrush = SharedResources._f378_;
                            Pen selectionPen = SharedResources._f379_;
                            SolidBrush errorBrush = SharedResources._f37a_;
                            Pen errorPen = SharedResources._f37b_;
                            SolidBrush highlightBrush = SharedResources._f37c_;
                            Pen highlightPen = SharedResources._f37d_;
                            // Document origin in panel pixels. A document point maps to the screen
                            // as x * zoom + offset.X; for example x 100 at zoom 1.5 with offset.X
                            // 20 lands at pixel 170. This is a local copy, so when _f3df_ replaces
                            // it further down only the later previews in this paint see the new
                            // value.
                            Point offset = _f2fb_;
                            // scale is a copy of zoom; the code uses both names for the same
                            // factor.
                            double scale = zoom;
                            // Cursor position in DrawPanel client pixels, used for hit tests,
                            // tooltips and previews even when a side panel is the target.
                            Point mousePos = DrawPanel.PointToClient(Cursor.Position);
                            // Only the MDI child that is currently active pushes its zoom to the
                            // parent's zoom display.
                            if (ParentWnd.ActiveMdiChild == this)
                                ParentWnd.SetZoomWindow(zoom);
                            // activeConnector is the connector a connection is being drawn from:
                            // null in the default edit mode, _f2ac_ in every other mode, and
                            // replaced by _f2ad_ in mode _e5_. It drives the connect-cursor branch
                            // and the multi-line preview.
                            FTConnector activeConnector;
                            if (_f296_ == default(_c17_.EditMode))
                                activeConnector = null;
                            else
                                activeConnector = _f2ac_;
                            // Cursor selection. Mode _e1c_ forces cursor _f2cc_; otherwise three
                            // stages run in order, each one only when no earlier stage set
                            // cursorSet. The order of the stages and of the checks inside them is
                            // the priority order.
                            if (_f296_ == _c17_.EditMode._e1c_)
                                _f32e_(_f2cc_);
                            else
                            {
                                // Shared flag for the three stages; once true, later stages leave
                                // the cursor alone.
                                bool cursorSet = false;
                                if (_f288_ != null)
                                {
                                    // First stage, only when the page's _f261b_ flags are
                                    // non-zero: a hovered component with _f392e_ set, or with
                                    // _f2a50_ set and a hit reported by _f368_, gets cursor
                                    // _f2e0_.
                                    if (_f288_._f1ba5_._f261b_ != default(_f2616_))
                                    {
                                        if (_f2b6_ != null && _f2b6_._f392e_ != null)
                                        {
                                            // _f32e_ receives the chosen cursor; the flag marks
                                            // this stage as decisive.
                                            _f32e_(_f2e0_);
                                            cursorSet = true;
                                        }
                                        else if (_f2b6_ != null && _f2b6_._f2a50_ && _f368_(mousePos.X - offset.X, mousePos.Y - offset.Y))
                                        {
                                            // _f368_ is given the cursor position relative to the
                                            // document origin in pixels, not divided by zoom.
                                            _f32e_(_f2e0_);
                                            cursorSet = true;
                                        }
                                        else
                                        {
                                            // Failing the first two checks, a cursor over the
                                            // DidaTreeViewPanel child gets the default cursor.
                                            // Errors in the child lookup are swallowed and leave
                                            // cursorSet false.
                                            try
                                            {
                                                // GetChildAtPoint works in form client coordinates,
                                                // so the screen cursor is converted against the form
                                                // here rather than against DrawPanel.
                                                Point formPoint = PointToClient(Cursor.Position);
                                                Control child = GetChildAtPoint(formPoint);
                                                if (child != null && child == DidaTreeViewPanel)
                                                {
                                                    _f32e_(Cursors.Default);
                                                    cursorSet = true;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    // Second stage. cursorSet is set to true before the checks,
                                    // and only the final else resets it, so every branch except
                                    // that one ends cursor selection.
                                    if (!cursorSet)
                                    {
                                        cursorSet = true;
                                        // In the _f4cc_ state the cursor is _f2e7_ when the
                                        // hovered component or the hovered line has a non-empty
                                        // MoName, otherwise _f2e6_.
                                        if (_f4cc_())
                                        {
                                            // Either operand of the || suffices; each side checks
                                            // its own object, its _f2633_ and the MoName in that
                                            // order to avoid null access.
                                            if (_f2b6_ != null && _f2b6_._f2633_ != null && !string.IsNullOrEmpty(_f2b6_._f2633_.MoName) || _f2af_ != null && _f2af_._f2633_ != null && !string.IsNullOrEmpty(_f2af_._f2633_.MoName))
                                                _f32e_(_f2e7_);
                                            else
                                                _f32e_(_f2e6_);
                                        }
                                        else if ((_f4ca_() && _f29b_ > 0L || _f4cb_()) && _f2ae_ == null && (_f2b6_ == null || _f2b6_.GraphProps._f2747_ == FTComponent.ComponentGraphics._f273c_.Static) && _f2af_ == null)
                                        {
                                            // Reached when (_f4ca_ with _f29b_ above zero) or
                                            // _f4cb_ holds, nothing connector- or line-like is
                                            // hovered, and any hovered component is Static. A
                                            // default edit_vmeter_type, or one that _f2ad0_
                                            // accepts with the current connector IDs, gives
                                            // _f2e5_; otherwise the default cursor.
                                            if (edit_vmeter_type == default(FTComponent._c143_._ce7_) || FTComponent._c143_._f2ad0_(edit_vmeter_type, _f29b_, connector2ID, connector3ID))
                                                _f32e_(_f2e5_);
                                            else
                                                _f32e_(Cursors.Default);
                                        }
                                        else if (_f288_._f203a_ != default(FTCircuit._f2039_))
                                        {
                                            // Reached only when the circuit's _f203a_ differs from
                                            // its default. Cursor position relative to the
                                            // document origin in pixels; dividing by zoom gives
                                            // document units, for example (260 - 20) / 2 = 120 at
                                            // offset 20 and zoom 2.
                                            double cursorX = mousePos.X - offset.X;
                                            double cursorY = mousePos.Y - offset.Y;
                                            // Checks in priority order: switchable hovered
                                            // component at the cursor point (_f2e1_), hovered
                                            // component with an adjustable parameter (_f2e2_),
                                            // hovered connector in the _f4ca_/_f4cb_ states,
                                            // connector pick states, a line in those states, then
                                            // a fallback of _f2c7_ or _f2e3_.
                                            if (_f296_ == default(_c17_.EditMode) && _f2b6_ != null && _f2b6_._f2633_ != null && _f2b6_.IsManuallySwitchable(ParentWnd._f809_, new PointD((mousePos.X - offset.X) / zoom, (mousePos.Y - offset.Y) / zoom)))
                                                _f32e_(_f2e1_);
                                            else if (_f296_ == default(_c17_.EditMode) && _f2b6_ != null && _f2b6_._f2633_ != null && _f2b6_.HasAdjustableParameter())
                                                _f32e_(_f2e2_);
                                            else if (_f2ae_ != null && (_f4ca_() || _f4cb_()))
                                            {
                                                // _f4ce_ decides whether the hovered connector is an
                                                // acceptable pick: accepted gives _f2c3_, rejected
                                                // gives _f2c7_.
                                                if (_f4ce_(_f2ae_))
                                                    _f32e_(_f2c3_);
                                                else
                                                    _f32e_(_f2c7_);
                                            }
                                            else if (_f2ae_ != null && _f4cd_())
                                                _f32e_(_f2e5_);
                                            else if (_f2ae_ != null && _f2ae_.component != null && _f2ae_.component._f26c6_ == FTObject.ObjectType._e133_ && _f4cd_(_f2ae_.component))
                                                _f32e_(_f2e5_);
                                            else if (_f2af_ != null && _f2af_.connector != null && (_f4ca_() || _f4cb_()) && _f52c_(new PointD(cursorX / zoom, cursorY / zoom), _f2af_) != null)
                                                _f32e_(_f2c3_);
                                            else if ((_f2b6_ != null && _f2b6_.GraphProps._f2747_ == default(FTComponent.ComponentGraphics._f273c_) || _f2af_ != null) && (_f4ca_() || _f4cb_()))
                                                _f32e_(_f2c7_);
                                            else
                                                _f32e_(_f2e3_);
                                        }
                                        else
                                            cursorSet = false;
                                    }
                                }
                                // Third stage, only while _f28f_ is set: it checks whether the
                                // components being dragged may be dropped on what lies under the
                                // screen cursor, possibly in another view.
                                if (!cursorSet && _f28f_)
                                {
                                    // _f1203_ resolves the view under the screen cursor; it can be
                                    // this view, another view or null.
                                    _c17_ hoverView = ParentWnd._f1203_(Cursor.Position);
                                    // _f2a7_ of that view holds a component ID; 0 or less means no
                                    // target component there.
                                    if (hoverView != null && hoverView._f2a7_ > 0L)
                                    {
                                        // The target component is looked up by ID in the hovered
                                        // view's own circuit, not in this one.
                                        FTComponent hoverComponent = hoverView._f288_._f3e2_(hoverView._f2a7_);
                                        if (hoverComponent != null)
                                        {
                                            // The dragged set is taken from the hovered view, then
                                            // this view, then the parent's drag source view
                                            // _f10ec_, whichever is first non-null.
                                            FTCircuit._cee_<FTComponent> dragged = hoverView._f28e_;
                                            if (dragged == null)
                                                dragged = _f28e_;
                                            if (dragged == null && ParentWnd._f10ec_ != null)
                                                dragged = ParentWnd._f10ec_._f28e_;
                                            if (dragged != null)
                                            {
                                                // The target's two requirement flags; an item
                                                // violates a requirement when it has _f2a73_ set but
                                                // lacks the matching capability (_f2a71_ for the
                                                // first, _f2a72_ for the second). Items without
                                                // _f2a73_ always pass.
                                                bool needsFirst = hoverComponent._f37f_;
                                                bool needsSecond = hoverComponent._f380_;
                                                // The first violating item sets the refusal cursor
                                                // _f2c7_ and ends the scan; with no violations
                                                // cursorSet stays false and the next check runs.
                                                foreach (FTComponent item in dragged)
                                                {
                                                    bool allowed = true;
                                                    if (needsFirst && item._f2a73_ && !item._f2a71_)
                                                        allowed = false;
                                                    if (needsSecond && item._f2a73_ && !item._f2a72_)
                                                        allowed = false;
                                                    if (!allowed)
                                                    {
                                                        _f32e_(_f2c7_);
                                                        cursorSet = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // With a drag source view present, this stage becomes
                                    // decisive. Outside any view, _f120c_ looks for a _c20_ drop
                                    // target: found and _f73e_ false gives _f2cb_, anything else
                                    // _f2c7_. Over a view, a non-default _f203a_ refuses with
                                    // _f2c7_ and a default one accepts with _f2cb_.
                                    if (!cursorSet && ParentWnd._f10ec_ != null)
                                    {
                                        cursorSet = true;
                                        if (hoverView == null)
                                        {
                                            _c20_ dropTarget = ParentWnd._f120c_(Cursor.Position);
                                            if (dropTarget != null && !dropTarget._f73e_())
                                                _f32e_(_f2cb_);
                                            else
                                                _f32e_(_f2c7_);
                                        }
                                        else if (hoverView._f288_._f203a_ != default(FTCircuit._f2039_))
                                            _f32e_(_f2c7_);
                                        else
                                            _f32e_(_f2cb_);
                                    }
                                }
                                // In mode _e5_ the connector taken as active is _f2ad_. With none,
                                // hovering a connector or line shows the refusal cursor and ends
                                // selection.
                                if (!cursorSet && _f296_ == _c17_.EditMode._e5_)
                                {
                                    activeConnector = _f2ad_;
                                    if (activeConnector == null && (_f2ae_ != null || _f2af_ != null))
                                    {
                                        _f32e_(_f2c7_);
                                        cursorSet = true;
                                    }
                                }
                                // Last stage: a chain on edit mode and hovered objects. The first
                                // matching branch wins, and every path sets some cursor.
                                if (!cursorSet)
                                {
                                    // Mode _e2_ uses the custom cursor _f2fd_ when one is set;
                                    // otherwise later branches decide.
                                    if (_f296_ == _c17_.EditMode._e2_ && _f2fd_ != null)
                                        _f32e_(_f2fd_);
                                    else if (_f296_ == _c17_.EditMode._eb_ && _f2b6_ != null)
                                        _f32e_(_f2c3_);
                                    else if (_f296_ == _c17_.EditMode._eb_ && _f2af_ != null)
                                        _f32e_(_f2c3_);
                                    else if ((_f296_ == _c17_.EditMode._ec_ || _f296_ == _c17_.EditMode._ed_) && _f2af_ != null)
                                        _f32e_(_f2c3_);
                                    else if (_f296_ == _c17_.EditMode._ef_ && _f2af_ != null)
                                        _f32e_(_f2c3_);
                                    else if (_f296_ == _c17_.EditMode._ee_ && _f29e_ == _c17_._f298_._e2f_)
                                    {
                                        // Mode _ee_ in phase _e2f_: _f2c6_ over a connector or
                                        // line, otherwise _f2c3_.
                                        if (_f2af_ != null || _f2ae_ != null)
                                            _f32e_(_f2c6_);
                                        else
                                            _f32e_(_f2c3_);
                                    }
                                    else if (_f296_ == _c17_.EditMode._e1d_)
                                        _f32e_(_f2c9_);
                                    else if (activeConnector != null)
                                    {
                                        // Connect cursor for a connection in progress.
                                        // connectedElsewhere asks _f2a6a_ against all components,
                                        // isSpecial marks a non-None _f2b1d_ kind, and canConnect
                                        // holds when the active connector is free or attached to a
                                        // component of default or _e133_ type, but never when it
                                        // is connected elsewhere.
                                        bool connectedElsewhere = activeConnector._f2a6a_(_f288_.Components);
                                        bool isSpecial = activeConnector._f2b1d_ != FTConnector._f2b1c_.None;
                                        bool canConnect = activeConnector.connection == null || activeConnector.connection.component._f26c6_ == default(FTObject.ObjectType) || activeConnector.connection.component._f26c6_ == FTObject.ObjectType._e133_;
                                        if (connectedElsewhere)
                                            canConnect = false;
                                        // A special connector only ever shows _f2c3_ over itself
                                        // and the refusal cursor anywhere else.
                                        if (isSpecial)
                                        {
                                            if (_f2ae_ != activeConnector)
                                                _f32e_(_f2c7_);
                                            else
                                                _f32e_(_f2c3_);
                                        }
                                        else
                                        {
                                            // When no connector is hovered but the hovered
                                            // component has _f26ee_, that component's connector
                                            // found by _f2afc_ with the key "GC_T_A" becomes the
                                            // hovered connector. This writes the field, so the
                                            // value outlives this paint.
                                            if (_f2ae_ == null && _f2b6_ != null && _f2b6_._f26ee_)
                                                _f2ae_ = _f2b6_._f2afc_("GC_T_A");
                                            // A hovered connector other than the active one is a
                                            // candidate when it is already the active connector's
                                            // partner, or when canConnect holds and it is free and
                                            // not connected elsewhere.
                                            if (_f2ae_ != null && _f2ae_ != activeConnector && (activeConnector.connection == _f2ae_ || canConnect && _f2ae_.connection == null && !_f2ae_._f2a6a_(_f288_.Components)))
                                            {
                                                // Accepted (_f2c6_) only when the candidate is not
                                                // special, both ends have _f2b06_, the domains match
                                                // if checkDomain is on, and the candidate is free or
                                                // already linked to the active connector; otherwise
                                                // _f2c7_.
                                                if (_f2ae_._f2b1d_ == default(FTConnector._f2b1c_) && _f2ae_._f2b06_ && activeConnector._f2b06_ && (!checkDomain || activeConnector._f1d68_ == _f2ae_._f1d68_) && (_f2ae_.connection == null || _f2ae_.connection == activeConnector))
                                                    _f32e_(_f2c6_);
                                                else
                                                    _f32e_(_f2c7_);
                                            }
                                            else if (_f2af_ != null && canConnect)
                                            {
                                                // Over a line: the active connector's own line shows
                                                // _f2c5_; another line is accepted when domains
                                                // match (or checkDomain is off) and the line lacks
                                                // _f265a_.
                                                if (activeConnector.line == _f2af_)
                                                    _f32e_(_f2c5_);
                                                else if ((!checkDomain || activeConnector._f1d68_ == _f2af_.connector._f1d68_) && !_f2af_._f265a_)
                                                    _f32e_(_f2c6_);
                                                else
                                                    _f32e_(_f2c7_);
                                            }
                                            else if (activeConnector.connection != null && activeConnector.connection.component._f26c6_ != default(FTObject.ObjectType) || connectedElsewhere)
                                            {
                                                // An already attached or elsewhere-connected active
                                                // connector can only be released over itself
                                                // (_f2c3_); every other target refuses.
                                                if (_f2ae_ != activeConnector)
                                                    _f32e_(_f2c7_);
                                                else
                                                    _f32e_(_f2c3_);
                                            }
                                            else if (_f2ae_ != null && _f2ae_ != activeConnector)
                                                _f32e_(_f2c7_);
                                            else if (_f2b6_ != null && _f2b6_._f26ef_)
                                            {
                                                // Over a component with _f26ef_, connecting is
                                                // accepted when checkDomain is off or the active
                                                // connector's domain is Grafcet.
                                                if (!checkDomain || activeConnector._f1d68_ == FTObject._c297_.Grafcet)
                                                    _f32e_(_f2c6_);
                                                else
                                                    _f32e_(_f2c7_);
                                            }
                                            else
                                                _f32e_(_f2c5_);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode._e4_ && _f28e_ != null)
                                    {
                                        // Dragging components in mode _e4_: _f2c8_ during phase
                                        // _e34_, otherwise _f2cb_.
                                        if (_f29e_ == _c17_._f298_._e34_)
                                            _f32e_(_f2c8_);
                                        else
                                            _f32e_(_f2cb_);
                                    }
                                    else if (_f2ae_ != null)
                                    {
                                        // A hovered connector with no connection in progress.
                                        // Refusal checks run in order: _f4cb_ with a rejected
                                        // pick, _f4ca_ with a different domain from connector
                                        // _f29b_, _f4ca_ with a rejected pick, then a meter type
                                        // that _f2ad0_ rejects.
                                        if (_f4cb_() && !_f4ce_(_f2ae_))
                                            _f32e_(_f2c7_);
                                        else if (_f4ca_() && _f29b_ > 0L && _f288_._f3f8_(_f29b_) != null && _f2ae_._f1d68_ != _f288_._f3f8_(_f29b_)._f1d68_)
                                            _f32e_(_f2c7_);
                                        else if (_f4ca_() && !_f4ce_(_f2ae_))
                                            _f32e_(_f2c7_);
                                        else if (_f4ca_() && edit_vmeter_type != default(FTComponent._c143_._ce7_) && !FTComponent._c143_._f2ad0_(edit_vmeter_type, _f29b_, connector2ID, connector3ID))
                                            _f32e_(_f2c7_);
                                        else if ((_f4cb_() || _f4ca_()) &&
                                            _f2ae_.component != null &&
                                            _f2ae_.component._f26c6_ == FTObject.ObjectType._e133_ &&
                                            !FTComponent._c143_._f2acf_(edit_vmeter_type))
                                        {
                                            // An _e133_ connector while edit_vmeter_type fails
                                            // _f2acf_ is accepted only when meter _f29c_ exists
                                            // and its own _f2901_ type passes _f2acf_.
                                            if (_f29c_ > 0L)
                                            {
                                                FTComponent meter = _f288_._f3e2_(_f29c_);
                                                if (FTComponent._c143_._f2acf_(meter._e13c_._f2901_))
                                                    _f32e_(_f2c3_);
                                                else
                                                    _f32e_(_f2c7_);
                                            }
                                            else
                                                _f32e_(_f2c7_);
                                        }
                                        else
                                            _f32e_(_f2c3_);
                                    }
                                    else if (_f2af_ != null)
                                    {
                                        // A hovered line with _f4cb_ is accepted only if _f52c_
                                        // finds a connector-like point on it at the cursor, passed
                                        // in document units.
                                        if (_f4cb_() && _f2af_.connector != null)
                                        {
                                            if (_f52c_(new PointD((mousePos.X - offset.X) / zoom, (mousePos.Y - offset.Y) / zoom), _f2af_) != null)
                                                _f32e_(_f2c3_);
                                            else
                                                _f32e_(_f2c7_);
                                        }
                                        else if (_f4ca_() && _f2af_.connector != null)
                                        {
                                            // With _f4ca_ the line also needs a non-default
                                            // edit_vmeter_type that _f2ad0_ accepts for the
                                            // current connector IDs; otherwise the default branch
                                            // shows _f2c4_.
                                            if (_f52c_(new PointD((mousePos.X - offset.X) / zoom, (mousePos.Y - offset.Y) / zoom), _f2af_) != null && edit_vmeter_type != default(FTComponent._c143_._ce7_) && FTComponent._c143_._f2ad0_(edit_vmeter_type, _f29b_, connector2ID, connector3ID))
                                                _f32e_(_f2c3_);
                                            else
                                                _f32e_(_f2c7_);
                                        }
                                        else
                                            _f32e_(_f2c4_);
                                    }
                                    else if (_f296_ == _c17_.EditMode._e3_ || _f296_ == _c17_.EditMode._e5_)
                                    {
                                        // Modes _e3_ and _e5_ with nothing hovered: hit tests at
                                        // the cursor in document units decide between _f2e4_,
                                        // _f2c7_ and the fallback _f2c8_.
                                        bool handled = false;
                                        double cursorX = mousePos.X - offset.X;
                                        double cursorY = mousePos.Y - offset.Y;
                                        // Example: mouse 260, offset 20, zoom 2 gives cursorX 240,
                                        // so _f3ed_ gets x 120 in document units plus the zoom for
                                        // tolerance.
                                        FTComponent hitComponent = _f3ed_(cursorX / zoom, cursorY / zoom, zoom);
                                        // Only a component in the default graphics state counts as
                                        // a hit.
                                        if (hitComponent != null && hitComponent.GraphProps.state == default(FTComponent.ComponentGraphics.State))
                                        {
                                            // Counts components of the circuit that have at least
                                            // one parameter with _f2d85_ at zero or above; the
                                            // break stops after the first such parameter, so each
                                            // component adds at most one. Only zero versus
                                            // non-zero matters.
                                            int parameterCount = 0;
                                            foreach (FTComponent item in _f288_._f24ca_())
                                                if (item._f2633_ != null && item._f2633_.Parameter != null)
                                                    foreach (_c166_._c167_._c194_ parameter in item._f2633_.Parameter.Values)
                                                        if (parameter._f2d85_ >= 0)
                                                        {
                                                            parameterCount++;
                                                            break;
                                                        }
                                            if (parameterCount > 0)
                                                _f32e_(_f2e4_);
                                            else
                                                _f32e_(_f2c7_);
                                            handled = true;
                                        }
                                        else
                                        {
                                            // When _f3ed_ finds nothing, _f3ee_ and then _f3ef_
                                            // are tried with the same arguments.
                                            FTComponent hitTarget = _f3ee_(cursorX / zoom, cursorY / zoom, zoom);
                                            if (hitTarget == null)
                                                hitTarget = _f3ef_(cursorX / zoom, cursorY / zoom, zoom);
                                            if (hitTarget != null && hitTarget.GraphProps.state == default(FTComponent.ComponentGraphics.State))
                                            {
                                                // Same requirement rule as the drag check above,
                                                // applied to every component in the circuit. The
                                                // break leaves the whole foreach, so the count is at
                                                // most one and stops at the first conflict.
                                                int conflictCount = 0;
                                                bool needsFirst = hitTarget._f37f_;
                                                bool needsSecond = hitTarget._f380_;
                                                foreach (FTComponent item in _f288_._f24ca_())
                                                    if (needsFirst && item._f2a73_ && !item._f2a71_)
                                                    {
                                                        conflictCount++;
                                                        break;
                                                    }
                                                    else if (needsSecond && item._f2a73_ && !item._f2a72_)
                                                    {
                                                        conflictCount++;
                                                        break;
                                                    }
                                                if (conflictCount > 0)
                                                    _f32e_(_f2c7_);
                                                else
                                                    _f32e_(_f2e4_);
                                                handled = true;
                                            }
                                        }
                                        // Neither hit test produced a usable component, so the
                                        // fallback cursor _f2c8_ is used.
                                        if (!handled)
                                            _f32e_(_f2c8_);
                                    }
                                    else if (_f2b6_ != null || _f296_ == _c17_.EditMode._e8_ || _f296_ == _c17_.EditMode._e9_ || _f296_ == _c17_.EditMode._e18_ || _f296_ == _c17_.EditMode._e19_ || _f296_ == _c17_.EditMode._e1a_)
                                    {
                                        // A hovered component or a geometry mode (_e8_, _e9_,
                                        // _e18_, _e19_, _e1a_). Order: _f4cb_ over a component
                                        // refuses; a _f26c7_ component in state _e3c_ with _f10e8_
                                        // gives _f2ca_; the _f2bf_ and _f2c0_ indexes give their
                                        // own cursors.
                                        if (_f2b6_ != null && _f4cb_())
                                            _f32e_(_f2c7_);
                                        else if (_f2b6_ != null && _f2b6_._f26c7_ && ParentWnd._f10e8_ && _f2be_ == _c17_._f3e0_._e3c_)
                                            _f32e_(_f2ca_);
                                        else if (_f2bf_ >= 0 && ParentWnd._f10ea_)
                                        {
                                            // ModifierKeys must equal Control exactly, so Ctrl
                                            // together with Shift or Alt falls to the other
                                            // cursor.
                                            if (Control.ModifierKeys == Keys.Control)
                                                _f32e_(_f2d5_);
                                            else
                                                _f32e_(_f2ca_);
                                        }
                                        else if (_f2c0_ >= 0 && ParentWnd._f10ea_)
                                            _f32e_(_f2d4_);
                                        else if (_f2b6_ != null && _f2b7_ != null && _f2be_ == default(_c17_._f3e0_))
                                            _f32e_(_f2e0_);
                                        else
                                            _f32e_(_f2be_);
                                    }
                                    else
                                        _f32e_(Cursors.Default);
                                }
                            }
                            // _f456_ runs only while this view is the one under the screen cursor.
                            if (ParentWnd._f1203_(Cursor.Position) == this)
                                _f456_();
                            _f5d7_();
                            // The circuit is checked again after the calls above; when it is null
                            // here the method returns and nothing is copied to the screen.
                            if (_f288_ == null)
                                return;
                            // The clip location is published for the length of the drawing and
                            // reset to an empty point at the very end.
                            SharedResources._f252e_ = clipRect.Location;
                            // Map from connector ID to connector over the whole circuit, used by
                            // meter probe lookups and the meter overlay. It is filled only when
                            // _f2a0_ is 0; any other _f2a0_ value skips all circuit drawing and
                            // leaves only the selection rectangle, drag preview and guides.
                            Dictionary<long, FTConnector> connectors = new Dictionary<long, FTConnector>();
                            if (_f2a0_ == 0)
                            {
                                // Flash control cleanup: entries whose component ID no longer
                                // exists in the circuit lose their control and track bar from
                                // DrawPanel and are disposed and removed.
                                if (FlashObjects != null)
                                {
                                    // IDs present in both the circuit and FlashObjects; the second
                                    // loop removes everything not found here.
                                    Dictionary<long, bool> presentIds = new Dictionary<long, bool>();
                                    foreach (FTComponent item in _f288_.Components)
                                        if (FlashObjects.ContainsKey(item.ID))
                                            presentIds.Add(item.ID, true);
                                    // The keys are copied into a list first because entries are
                                    // removed from FlashObjects inside the loop.
                                    List<long> flashIds = new List<long>(FlashObjects.Keys);
                                    foreach (long flashId in flashIds)
                                        if (!presentIds.ContainsKey(flashId))
                                        {
                                            f_in_box__lib.f_in_box__control flashControl = FlashObjects[flashId]._fbc6_;
                                            if (flashControl != null)
                                                DrawPanel.Controls.Remove(flashControl);
                                            TrackBar flashTrackBar = FlashObjects[flashId]._fbc7_;
                                            if (flashTrackBar != null)
                                                DrawPanel.Controls.Remove(flashTrackBar);
                                            FlashObjects[flashId].Dispose();
                                            FlashObjects.Remove(flashId);
                                        }
                                }
                                // Dictionary.Add throws on a duplicate connector ID; the catch
                                // ends filling at that point, so connectors after the duplicate
                                // are missing from the map for this paint.
                                try
                                {
                                    foreach (FTComponent item in _f288_.Components)
                                        foreach (FTConnector itemConnector in item)
                                            connectors.Add(itemConnector.ID, itemConnector);
                                }
                                catch
                                {
                                }
                                // Page, grid and border are drawn only in the circuit's default
                                // _f203a_ state.
                                if (_f288_._f203a_ == default(FTCircuit._f2039_))
                                {
                                    // Page size in panel pixels. _f2619_ swaps width and height,
                                    // so areaWidth and areaHeight follow the page orientation.
                                    double pageWidth = _f288_._f1ba5_._ff66_ * zoom;
                                    double pageHeight = _f288_._f1ba5_._ff67_ * zoom;
                                    double areaWidth = _f288_._f1ba5_._f2619_ ? pageHeight : pageWidth;
                                    double areaHeight = _f288_._f1ba5_._f2619_ ? pageWidth : pageHeight;
                                    // gridStep is in document units, from _f112e_ for the
                                    // circuit's _f1ddc_ setting.
                                    double gridStep = ParentWnd._f11e2_._f112e_(_f288_._f1ddc_);
                                    // With the grid switched on (_f2dd_), a grid is drawn only
                                    // when one step is at least 2 pixels on screen. For example
                                    // step 1 at zoom 1.5 is 1.5 pixels, so the page is filled
                                    // light gray instead.
                                    if (_f2dd_)
                                    {
                                        if ((gridStep * zoom) >= 2)
                                        {
                                            // Default grid style: dots. One tile covering an
                                            // eighth of the page in each direction is drawn into a
                                            // bitmap once and stamped 8 by 8 times, instead of
                                            // drawing every dot on the page.
                                            if (ParentWnd._f11e2_._f111a_ == default(_c86_._f10f5_))
                                            {
                                                // Grid steps across one tile. Example: areaWidth 800
                                                // px at zoom 2 is 400 units; with gridStep 5 that is
                                                // 80 steps, so 10 per tile. The tile bitmap is 800 /
                                                // 8 + 2 = 102 pixels wide, and the loop runs columns
                                                // 0 to 10, leaving columnCount at 11.
                                                double tileColumns = (areaWidth / zoom) / gridStep / 8;
                                                double tileRows = (areaHeight / zoom) / gridStep / 8;
                                                using (Bitmap tile = new Bitmap((int)(areaWidth / 8 + 2), (int)(areaHeight / 8 + 2)))
                                                {
                                                    using (System.Drawing.Graphics tileGraphics = System.Drawing.Graphics.FromImage(tile))
                                                    {
                                                        // Transparent background so stamping a tile leaves
                                                        // the page fill underneath visible.
                                                        tileGraphics.Clear(Color.Transparent);
                                                        // Capacity is the expected dot count; the loops
                                                        // below add (columns + 1) times (rows + 1) entries.
                                                        ArrayList dots = new ArrayList((int)((tileColumns + 1) * (tileRows + 1)));
                                                        int columnCount = 0;
                                                        int rowCount = 0;
                                                        int column = 0;
                                                        // After the loops, columnCount holds the number of
                                                        // columns and rowCount the number of rows of the
                                                        // last column; both set the stride between stamped
                                                        // tiles.
                                                        while (column <= tileColumns)
                                                        {
                                                            double dotX = gridStep * column * zoom;
                                                            rowCount = 0;
                                                            for (int row = 0; row <= tileRows; row++, rowCount++)
                                                            {
                                                                double dotY = gridStep * row * zoom;
                                                                // Each dot is a 0.2 by 0.2 rectangle at the rounded
                                                                // grid position; its outline drawn with a 1 pixel
                                                                // pen shows as a single dot.
                                                                dots.Add(new RectangleF((float)Math.Round(dotX - 0.1d), (float)Math.Round(dotY - 0.1d), 0.2f, 0.2f));
                                                            }
                                                            column++;
                                                            columnCount++;
                                                        }
                                                        tileGraphics.DrawRectangles(Pens.Black, (RectangleF[])dots.ToArray(typeof(RectangleF)));
                                                        // The stamped tiles are clipped to the page
                                                        // rectangle so dots never appear outside the page.
                                                        graphics.SetClip(new RectangleF(offset.X, offset.Y, (float)areaWidth, (float)areaHeight));
                                                        // Tile stride is gridStep * count * zoom. With the
                                                        // numbers above, 5 * 11 * 2 = 110 pixels, so the
                                                        // first dot of the next tile falls exactly on column
                                                        // 11 and the grid stays continuous.
                                                        for (int tileX = 0; tileX < 8; tileX++)
                                                        {
                                                            for (int tileY = 0; tileY < 8; tileY++)
                                                                graphics.DrawImage(tile, (int)Math.Round((tileX * gridStep * columnCount * zoom) + offset.X), (int)Math.Round((tileY * gridStep * rowCount * zoom) + offset.Y));
                                                        }
                                                    }
                                                }
                                                // The clip is widened to the whole client rectangle
                                                // here, not restored to the invalidated rectangle.
                                                graphics.SetClip(targetPanel.ClientRectangle);
                                            }
                                            else if (ParentWnd._f11e2_._f111a_ == _c86_._f10f5_.Cross)
                                            {
                                                // Cross style: same tiling scheme as the dots, but
                                                // each grid point becomes a small DarkGray plus
                                                // sign.
                                                double tileColumns = (areaWidth / zoom) / gridStep / 8;
                                                double tileRows = (areaHeight / zoom) / gridStep / 8;
                                                using (Bitmap tile = new Bitmap((int)(areaWidth / 8 + 2), (int)(areaHeight / 8 + 2)))
                                                {
                                                    using (System.Drawing.Graphics tileGraphics = System.Drawing.Graphics.FromImage(tile))
                                                    {
                                                        tileGraphics.Clear(Color.Transparent);
                                                        int columnCount = 0;
                                                        int rowCount = 0;
                                                        int column = 0;
                                                        while (column <= tileColumns)
                                                        {
                                                            double crossX = gridStep * column * zoom;
                                                            rowCount = 0;
                                                            for (int row = 0; row <= tileRows; row++, rowCount++)
                                                            {
                                                                double crossY = gridStep * row * zoom;
                                                                // Each cross is a 3 pixel horizontal and a 3 pixel
                                                                // vertical stroke centered one pixel right and down
                                                                // from the grid point, so strokes at x or y 0 are
                                                                // not cut off by the tile edge.
                                                                tileGraphics.DrawLine(Pens.DarkGray, 1 + (int)Math.Round(crossX) - 1, 1 + (int)Math.Round(crossY), 1 + (int)Math.Round(crossX) + 1, 1 + (int)Math.Round(crossY));
                                                                tileGraphics.DrawLine(Pens.DarkGray, 1 + (int)Math.Round(crossX), 1 + (int)Math.Round(crossY) - 1, 1 + (int)Math.Round(crossX), 1 + (int)Math.Round(crossY) + 1);
                                                            }
                                                            column++;
                                                            columnCount++;
                                                        }
                                                        graphics.SetClip(new RectangleF(offset.X, offset.Y, (float)areaWidth, (float)areaHeight));
                                                        for (int tileX = 0; tileX < 8; tileX++)
                                                        {
                                                            // Tiles are stamped one pixel up and left,
                                                            // cancelling the one-pixel shift used inside the
                                                            // tile.
                                                            for (int tileY = 0; tileY < 8; tileY++)
                                                                graphics.DrawImage(tile, (int)Math.Round((tileX * gridStep * columnCount * zoom) + offset.X) - 1, (int)Math.Round((tileY * gridStep * rowCount * zoom) + offset.Y) - 1);
                                                        }
                                                    }
                                                }
                                                graphics.SetClip(targetPanel.ClientRectangle);
                                            }
                                            else
                                            {
                                                // Any other grid style draws full light gray lines
                                                // across the page. Example: 400 units wide with step
                                                // 5 gives 81 vertical lines, columns 0 through 80.
                                                double lineBottom = areaHeight + offset.Y;
                                                for (int column = 0; column <= (areaWidth / zoom) / gridStep; column++)
                                                {
                                                    double lineX = (gridStep * column * zoom) + offset.X;
                                                    // Lines whose position lies left of or above the
                                                    // panel are skipped.
                                                    if (lineX >= 0)
                                                        graphics.DrawLine(Pens.LightGray, (float)lineX, offset.Y, (float)lineX, (float)lineBottom);
                                                }
                                                double lineRight = areaWidth + offset.X;
                                                for (int row = 0; row <= (areaHeight / zoom) / gridStep; row++)
                                                {
                                                    double lineY = (gridStep * row * zoom) + offset.Y;
                                                    if (lineY >= 0)
                                                        graphics.DrawLine(Pens.LightGray, offset.X, (float)lineY, (float)lineRight, (float)lineY);
                                                }
                                            }
                                        }
                                        else
                                            graphics.FillRectangle(Brushes.LightGray, offset.X, offset.Y, (float)areaWidth, (float)areaHeight);
                                    }
                                    // _f2dc_ outlines the page in red.
                                    if (_f2dc_)
                                        graphics.DrawRectangle(Pens.Red, offset.X, offset.Y, (float)areaWidth, (float)areaHeight);
                                }
                                // Connector outlines are shown only when option _f391_ is on and
                                // the circuit is in its default state or in the _f4ca_/_f4cb_
                                // states.
                                bool showConnectors = (_f288_._f203a_ == default(FTCircuit._f2039_) || _f4ca_() || _f4cb_()) && ParentWnd._f11e2_._f391_;
                                // The current millisecond drives animations: highlight rings
                                // shrink through each second and the horn layer blinks at 500 ms.
                                DateTime now = DateTime.Now;
                                int millisecond = now.Millisecond;
                                // visibleRect is the invalidated area relative to the document
                                // origin but still in zoomed pixels, which matches bounds produced
                                // with a zero offset.
                                Rectangle visibleRect = clipRect;
                                visibleRect.Offset(-offset.X, -offset.Y);
                                // Both states come from the same _f1e91_ call. runtimeFlowState is
                                // null in the default state and is passed to the valve pictures;
                                // flowState is always set and colors flow lines.
                                _c1d4_._c1d5_ runtimeFlowState = _f288_._f203a_ == default(FTCircuit._f2039_) ? null : _f288_._f1e91_(ParentWnd._f7d6_(_f288_));
                                _c1d4_._c1d5_ flowState = _f288_._f1e91_(ParentWnd._f7d6_(_f288_));
                                // When the view settings exist, _f25d9_ is called with their color
                                // at alpha 0x80; its return value is not kept here.
                                _c15a_._c15b_._c15c_ viewSettings = ParentWnd._f16e9_(_f288_);
                                if (viewSettings != null)
                                    SharedResources._f25d9_(Color.FromArgb(0x80, viewSettings._f2c1b_));
                                Dictionary<long, bool> startLines;
                                Dictionary<long, bool> endLines;
                                // Sets of line IDs from _f21fa_; line drawing passes membership as
                                // two flags, and the probe arrow leads look them up.
                                _f288_._f21fa_(out startLines, out endLines);
                                // One full pass per ZLocation value, in the order Enum.GetValues
                                // returns, which is ascending by the enum's numeric values. Each
                                // pass draws only components whose _f2746_ equals that value, so
                                // later z locations paint over earlier ones.
                                foreach (FTComponent.ComponentGraphics.ZLocation zLocation in Enum.GetValues(typeof(FTComponent.ComponentGraphics.ZLocation)))
                                {
                                    // At the start of the Foreground pass, overlays queued in
                                    // _f33e_ so far are drawn and cleared, which puts them below
                                    // foreground components.
                                    if (zLocation == FTComponent.ComponentGraphics.ZLocation.Foreground)
                                    {
                                        if (_f33e_ != null)
                                            _f33e_.Draw(graphics, 0, 0, default(RectangleD));
                                        _f33e_.Clear(true);
                                    }
                                    // Meter probe leads, only with the Diagnosis feature. Each
                                    // meter in this pass draws up to three leads from its probe
                                    // connectors to its center.
                                    if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                                    {
                                        foreach (FTComponent meter in _f288_.Components)
                                            if (meter.GraphProps._f2746_ == zLocation)
                                            {
                                                try
                                                {
                                                    // Meters without _e13c_ data, without a probe ID
                                                    // array or failing _f367_ are skipped.
                                                    if (meter._e13c_ == null || meter._e13c_._f2ad2_ == null || !_f367_(meter))
                                                    {
                                                        continue;
                                                    }
                                                    // A grouped child (_f2a57_) takes its layer from the
                                                    // group root via _f2a53_. Valid layers are 0 to 255;
                                                    // a missing layer entry counts as visible, an
                                                    // existing one must be visible.
                                                    int meterLayer = meter._f2a57_ ? meter._f2a53_().GraphProps.layer : meter.GraphProps.layer;
                                                    if (meterLayer < 0 || meterLayer > 255 || (_f288_.Layers[meterLayer] != null && !_f288_.Layers[meterLayer].visible))
                                                    {
                                                        continue;
                                                    }
                                                    // Probe IDs at indexes 0, 1 and 2 are looked up in
                                                    // the connector map; unknown IDs give null and that
                                                    // lead is not drawn.
                                                    FTConnector probe1 = connectors.ContainsKey(meter._e13c_._f2ad2_[0]) ? connectors[meter._e13c_._f2ad2_[0]] : null;
                                                    FTConnector probe2 = connectors.ContainsKey(meter._e13c_._f2ad2_[1]) ? connectors[meter._e13c_._f2ad2_[1]] : null;
                                                    FTConnector probe3 = connectors.ContainsKey(meter._e13c_._f2ad2_[2]) ? connectors[meter._e13c_._f2ad2_[2]] : null;
                                                    // Probe 1 is red, or black when _f2ad9_ is set
                                                    // without _f2ada_. It is drawn when connected, or
                                                    // while it is being placed in mode _e26_ for this
                                                    // meter.
                                                    if (probe1 != null || (_f296_ == _c17_.EditMode._e26_ && _f29c_ == meter.ID))
                                                    {
                                                        Color probeColor = Color.Red;
                                                        if (meter._e13c_._f2ad9_ && !meter._e13c_._f2ada_)
                                                            probeColor = Color.Black;
                                                        // Lead widths are in document units and scaled by
                                                        // zoom, so 2 becomes 3 pixels at zoom 1.5.
                                                        double probeWidth = 2;
                                                        // While this probe is being placed, a live line from
                                                        // the mouse to the meter center is drawn at once,
                                                        // and any existing lead is queued faded to alpha
                                                        // 0x40 and width 1.
                                                        if (_f296_ == _c17_.EditMode._e26_ && _f29c_ == meter.ID)
                                                        {
                                                            graphics.DrawLine(SharedResources._f25d7_(probeColor, (probeWidth * zoom)), mousePos.X, mousePos.Y, ((float)(meter.GraphProps.center.X * zoom + offset.X)), ((float)(meter.GraphProps.center.Y * zoom + offset.Y)));
                                                            probeColor = Color.FromArgb(0x40, probeColor);
                                                            probeWidth = 1;
                                                        }
                                                        if (probe1 != null)
                                                        {
                                                            // The lead itself is queued in _f33e_, so it is
                                                            // drawn later above the components drawn directly in
                                                            // this pass.
                                                            _f33e_.AddLine(SharedResources._f25d7_(probeColor, (probeWidth * zoom)), ((probe1.Center.X * zoom) + offset.X), ((probe1.Center.Y * zoom) + offset.Y), ((meter.GraphProps.center.X * zoom) + offset.X), ((meter.GraphProps.center.Y * zoom) + offset.Y));
                                                            // With _f2ad9_, a second lead in a contrasting color
                                                            // starts from a point shifted along the probe's
                                                            // line: red when the probe color is black, black
                                                            // otherwise.
                                                            if (meter._e13c_._f2ad9_)
                                                            {
                                                                Color arrowColor = FTCompare._f2fe3_(probeColor, Color.Black) ? Color.Red : Color.Black;
                                                                // If the probe connector owns a line listed in
                                                                // startLines, the shift comes from that line's first
                                                                // segment; otherwise, if it is connected to a line
                                                                // with more than one point listed in endLines, from
                                                                // that line's last segment.
                                                                if (probe1.line != null)
                                                                {
                                                                    if (startLines.ContainsKey(probe1.line.ID))
                                                                    {
                                                                        PointF[] segment = new PointF[2];
                                                                        segment[0] = probe1.line.Point(0)._f24e2_();
                                                                        segment[1] = probe1.line.Point(1)._f24e2_();
                                                                        PointF startShift;
                                                                        PointF endShift;
                                                                        // _f26af_ gets the two segment points and returns
                                                                        // start and end shifts through out parameters; the
                                                                        // flags choose which end is used here.
                                                                        FTLine._f26af_(1, true, false, segment, out startShift, out endShift);
                                                                        _f33e_.AddLine(SharedResources._f25d7_(arrowColor, (probeWidth * zoom)), ((probe1.Center.X + startShift.X) * zoom) + offset.X, ((probe1.Center.Y + startShift.Y) * zoom) + offset.Y, ((meter.GraphProps.center.X * zoom) + offset.X), ((meter.GraphProps.center.Y * zoom) + offset.Y));
                                                                    }
                                                                }
                                                                else if (probe1.connection != null && probe1.connection.line != null && probe1.connection.line._f268c_ > 1 && endLines.ContainsKey(probe1.connection.line.ID))
                                                                {
                                                                    PointF[] segment = new PointF[2];
                                                                    segment[0] = probe1.connection.line.Point(probe1.connection.line._f268c_ - 2)._f24e2_();
                                                                    segment[1] = probe1.connection.line.Point(probe1.connection.line._f268c_ - 1)._f24e2_();
                                                                    PointF startShift;
                                                                    PointF endShift;
                                                                    FTLine._f26af_(1, false, true, segment, out startShift, out endShift);
                                                                    _f33e_.AddLine(SharedResources._f25d7_(arrowColor, (probeWidth * zoom)), ((probe1.connection.Center.X + endShift.X) * zoom) + offset.X, ((probe1.connection.Center.Y + endShift.Y) * zoom) + offset.Y, ((meter.GraphProps.center.X * zoom) + offset.X), ((meter.GraphProps.center.Y * zoom) + offset.Y));
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Probe 2 is black. Its lead is drawn only when
                                                    // _f2adc_ is not 1: values above 1 use a solid line,
                                                    // values below 1 the STY_CUSTOM_ROT style.
                                                    if (probe2 != null || (_f296_ == _c17_.EditMode._e27_ && _f29c_ == meter.ID))
                                                    {
                                                        Color probeColor = Color.Black;
                                                        double probeWidth = 2;
                                                        if (_f296_ == _c17_.EditMode._e27_ && _f29c_ == meter.ID)
                                                        {
                                                            graphics.DrawLine(SharedResources._f25d7_(probeColor, (probeWidth * zoom)), mousePos.X, mousePos.Y, ((float)(meter.GraphProps.center.X * zoom + offset.X)), ((float)(meter.GraphProps.center.Y * zoom + offset.Y)));
                                                            probeColor = Color.FromArgb(0x40, probeColor);
                                                            probeWidth = 1;
                                                        }
                                                        if (probe2 != null)
                                                        {
                                                            if (meter._e13c_._f2adc_ > 1 || meter._e13c_._f2adc_ < 1)
                                                                _f33e_.AddLine(SharedResources._f25d7_(probeColor, (probeWidth * zoom), (meter._e13c_._f2adc_ > 1) ? LineStyle.STY_STDLINE : LineStyle.STY_CUSTOM_ROT), ((probe2.Center.X * zoom) + offset.X), ((probe2.Center.Y * zoom) + offset.Y), ((meter.GraphProps.center.X * zoom) + offset.X), ((meter.GraphProps.center.Y * zoom) + offset.Y));
                                                        }
                                                    }
                                                    // Probe 3 is blue with threshold 2: above 2 solid,
                                                    // below 1 the STY_CUSTOM_ROT style, and values from
                                                    // 1 to 2 draw no lead.
                                                    if (probe3 != null || (_f296_ == _c17_.EditMode._e28_ && _f29c_ == meter.ID))
                                                    {
                                                        Color probeColor = Color.Blue;
                                                        double probeWidth = 2;
                                                        if (_f296_ == _c17_.EditMode._e28_ && _f29c_ == meter.ID)
                                                        {
                                                            graphics.DrawLine(SharedResources._f25d7_(probeColor, (probeWidth * zoom)), mousePos.X, mousePos.Y, ((float)(meter.GraphProps.center.X * zoom + offset.X)), ((float)(meter.GraphProps.center.Y * zoom + offset.Y)));
                                                            probeColor = Color.FromArgb(0x40, probeColor);
                                                            probeWidth = 1;
                                                        }
                                                        if (probe3 != null)
                                                        {
                                                            if (meter._e13c_._f2adc_ > 2 || meter._e13c_._f2adc_ < 1)
                                                                _f33e_.AddLine(SharedResources._f25d7_(probeColor, (probeWidth * zoom), (meter._e13c_._f2adc_ > 2) ? LineStyle.STY_STDLINE : LineStyle.STY_CUSTOM_ROT), ((probe3.Center.X * zoom) + offset.X), ((probe3.Center.Y * zoom) + offset.Y), ((meter.GraphProps.center.X * zoom) + offset.X), ((meter.GraphProps.center.Y * zoom) + offset.Y));
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                    }
                                    // Main component drawing for this z pass. Each component runs
                                    // in its own try, so an exception skips only the rest of that
                                    // component.
                                    foreach (FTComponent component in _f288_.Components)
                                    {
                                        if (component.GraphProps._f2746_ == zLocation)
                                        {
                                            try
                                            {
                                                // _f367_ filters components out of drawing
                                                // altogether; the same test is used for meters and
                                                // simulation overlays.
                                                if (!_f367_(component))
                                                {
                                                    continue;
                                                }
                                                int layerIndex = component._f2a57_ ? component._f2a53_().GraphProps.layer : component.GraphProps.layer;
                                                if (layerIndex < 0 || layerIndex > 255 || (_f288_.Layers[layerIndex] != null && !_f288_.Layers[layerIndex].visible))
                                                {
                                                    continue;
                                                }
                                                // Components of the default object type are drawn
                                                // only when the first connector of their first
                                                // graphics layer is connected; others are skipped.
                                                if (component._f26c6_ == default(FTObject.ObjectType))
                                                    if (component.GraphProps.Layers[0]._f2884_ == null || component.GraphProps.Layers[0]._f2884_[0].connection == null)
                                                    {
                                                        continue;
                                                    }
                                                // rotatedPoints is computed lazily by _f26ce_ and
                                                // reused by the later overlays of the same component
                                                // so the rotated outline is built at most a few
                                                // times.
                                                Point[] rotatedPoints = null;
                                                // Layer overrides: thickness -1 and color
                                                // Transparent mean no override; a defined layer
                                                // supplies both.
                                                double layerThickness = -1;
                                                Color layerColor = Color.Transparent;
                                                if (_f288_.Layers[layerIndex] != null)
                                                {
                                                    layerThickness = _f288_.Layers[layerIndex]._f393_;
                                                    layerColor = _f288_.Layers[layerIndex].color;
                                                }
                                                // Bounds in zoomed pixels with zero offset,
                                                // comparable with visibleRect.
                                                Rectangle bounds = component.GraphProps._f276b_(0, 0, scale);
                                                // Components with _f26e5_, and every component
                                                // outside the default state, get their test bounds
                                                // widened by 250 * zoom horizontally and 50 * zoom
                                                // vertically.
                                                if (component._f26e5_ || _f288_._f203a_ != default(FTCircuit._f2039_))
                                                {
                                                    bounds.Inflate((int)(250 * zoom), (int)(50 * zoom));
                                                }
                                                int actuatedPosition;
                                                // Components with _f2a45_ or _f2a46_ and a positive
                                                // posNoActuated parameter are widened by 50 * zoom
                                                // each way.
                                                if (component._f2a45_ || component._f2a46_)
                                                    if (component._f2633_._f2a21_("posNoActuated", out actuatedPosition) && actuatedPosition > 0)
                                                        bounds.Inflate((int)(50 * zoom), (int)(50 * zoom));
                                                // A component is in view when it intersects the
                                                // invalidated area or when its _f2747_ flags are
                                                // anything other than None.
                                                bool inView = visibleRect.IntersectsWith(bounds) || !(component.GraphProps._f2747_ == FTComponent.ComponentGraphics._f273c_.None);
                                                // The side panels draw only Bitmap and Text
                                                // components that have the Static or Dynamic flag.
                                                if (targetPanel == _f2e8_ || targetPanel == _f2e9_)
                                                    if ((component.GraphProps._f2747_ & (FTComponent.ComponentGraphics._f273c_.Static | FTComponent.ComponentGraphics._f273c_.Dynamic)) == 0)
                                                        inView = false;
                                                    else if (component._f26c6_ != FTObject.ObjectType.Bitmap && component._f26c6_ != FTObject.ObjectType.Text)
                                                        inView = false;
                                                // Snap rules: a component snapped to the top without
                                                // a right snap is drawn only on _f2e8_, one snapped
                                                // to the bottom only on _f2e9_, DrawPanel draws only
                                                // unsnapped components and the side panels only
                                                // snapped ones.
                                                bool drawComponent = inView;
                                                if (_f2e8_ != null && component.GraphProps.snap_top != 0 && component.GraphProps.snap_right == 0 && targetPanel != _f2e8_)
                                                    drawComponent = false;
                                                if (_f2e9_ != null && component.GraphProps.snap_bottom != 0 && targetPanel != _f2e9_)
                                                    drawComponent = false;
                                                if (targetPanel == DrawPanel)
                                                    if (component.GraphProps.snap_top != 0 || component.GraphProps.snap_left != 0 || component.GraphProps.snap_bottom != 0 || component.GraphProps.snap_right != 0)
                                                        drawComponent = false;
                                                if (targetPanel != DrawPanel && component.GraphProps.snap_top == 0 && component.GraphProps.snap_left == 0 && component.GraphProps.snap_bottom == 0 && component.GraphProps.snap_right == 0)
                                                    drawComponent = false;
                                                if (drawComponent)
                                                {
                                                    // On a side panel the snapped origin is recomputed
                                                    // every paint from the panel size, written back into
                                                    // the component's GraphProps.
                                                    if (targetPanel != DrawPanel)
                                                    {
                                                        // Panel pixels are divided by dpi_scale above 1.05
                                                        // to get document units. Example: width 300 at dpi
                                                        // 1.25 is 240 units; with snap_right 10 and extent
                                                        // width 50, origin.X becomes 180.
                                                        double dpiScale = 1;
                                                        if (SharedResources.dpi_scale > 1.05)
                                                            dpiScale = SharedResources.dpi_scale;
                                                        if (component.GraphProps.snap_left != 0)
                                                            component.GraphProps.origin.X = component.GraphProps.snap_left;
                                                        if (component.GraphProps.snap_top != 0)
                                                            component.GraphProps.origin.Y = component.GraphProps.snap_top;
                                                        if (component.GraphProps.snap_right != 0 && component.GraphProps.snap_top == 0)
                                                            component.GraphProps.origin.X = (targetPanel.ClientRectangle.Width / dpiScale) - component.GraphProps.snap_right - component.GraphProps.extent.Width;
                                                        if (component.GraphProps.snap_bottom != 0)
                                                            component.GraphProps.origin.Y = (targetPanel.ClientRectangle.Height / dpiScale) - component.GraphProps.snap_bottom - component.GraphProps.extent.Height;
                                                        // A component snapped to both top and right is
                                                        // placed at 0,0.
                                                        if (component.GraphProps.snap_right != 0 && component.GraphProps.snap_top != 0)
                                                            component.GraphProps.origin.X = component.GraphProps.origin.Y = 0;
                                                    }
                                                    // Screen rectangle of the component with offset and
                                                    // zoom applied; all overlays below are drawn
                                                    // relative to it.
                                                    Rectangle rect = component.GraphProps._f2768_(offset.X, offset.Y, scale);
                                                    // Rotation preview in mode _e9_ for selected
                                                    // components: a pie from the rotation at the start
                                                    // of the drag to the current one, two radius lines
                                                    // and a tooltip with the angle.
                                                    if (_f296_ == _c17_.EditMode._e9_ && component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                                                    {
                                                        double centerX = rect.X + rect.Width / 2;
                                                        double centerY = rect.Y + rect.Height / 2;
                                                        // The start handle is the top-left of the drag
                                                        // rectangle _f291_ in screen pixels.
                                                        Point startPoint = new Point((int)(_f291_.Left * zoom + offset.X), (int)(_f291_.Top * zoom + offset.Y));
                                                        // Angles are taken as 360 minus rotation. Example:
                                                        // start rotation 30 and current 90 give 330 and 270,
                                                        // sweep -60 is wrapped to 300, and the pie spans 360
                                                        // - 300 = 60 degrees from 270.
                                                        double startAngle = 360 - component.GraphProps._f2731_;
                                                        double currentAngle = 360 - component.GraphProps.rotation;
                                                        double sweep = currentAngle - startAngle;
                                                        if (sweep < 0)
                                                            sweep = 360 + sweep;
                                                        // A sweep equal to zero by FTCompare._f2c54_ is set
                                                        // to 360, so the pie drawn below has zero span.
                                                        if (FTCompare._f2c54_(sweep, 0f)) sweep = 360;
                                                        graphics.FillPie(SharedResources._f25d9_(Color.FromArgb(0x80, 0xf6, 0xf5, 0xec)), ((float)centerX - 50f), ((float)centerY - 50f), 100f, 100f, (float)currentAngle, (float)(360 - sweep));
                                                        graphics.DrawPie(Pens.DarkRed, ((float)centerX - 50f), ((float)centerY - 50f), 100f, 100f, (float)currentAngle, (float)(360 - sweep));
                                                        graphics.DrawLine(Pens.DarkRed, new Point((int)centerX, (int)centerY), mousePos);
                                                        graphics.DrawLine(Pens.DarkRed, new Point((int)centerX, (int)centerY), startPoint);
                                                        // The angle text is formatted with the provider
                                                        // _f3a_ to two decimals.
                                                        _f641_.Show(string.Format(_f3a_, "{0:F2} °", component.GraphProps.rotation), DrawPanel, mousePos);
                                                    }
                                                    // Resize preview in mode _e8_ for selected
                                                    // components: dimension texts are refreshed, then a
                                                    // tooltip shows the two scale factors _f0_ and _f1_.
                                                    if (_f296_ == _c17_.EditMode._e8_ && component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                                                    {
                                                        // Dimension values are refreshed for the component
                                                        // itself and for its _e13a_ children when _f2a35_ is
                                                        // set.
                                                        if (component._f26c6_ == FTObject.ObjectType._e13a_)
                                                            component.UpdateDimensionValueString(true);
                                                        if (component._f2a35_ != null)
                                                        {
                                                            foreach (FTComponent child in component._f2a56_)
                                                                if (child._f26c6_ == FTObject.ObjectType._e13a_)
                                                                    child.UpdateDimensionValueString(true);
                                                        }
                                                        string sizeText = string.Format(_f3a_, "{0:F2}:{1:F2}", component.GraphProps._f0_, component.GraphProps._f1_);
                                                        // For _e135_ and _e137_ components a second tooltip
                                                        // line shows the scaled first-shape size in the
                                                        // user's unit; _f26ef_ components replace the text
                                                        // with the width alone.
                                                        if (component._f26c6_ == FTObject.ObjectType._e135_)
                                                        {
                                                            FTComponent.ComponentGraphics._c12c_._s23_[] shapes = component.GraphProps.Layers[0]._f28a7_;
                                                            FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                                                            // Unit_Modul is shown in millimetres.
                                                            if (unit == FTUnitLength.Unit_Modul)
                                                                unit = FTUnitLength.Unit_mm;
                                                            sizeText += Environment.NewLine + string.Format(_f3a_, "{0:F2} {2}:{1:F2} {2}", FTConvert._f3003_(shapes[0].w * component.GraphProps._f0_, unit), FTConvert._f3003_(shapes[0].h * component.GraphProps._f1_, unit), FTConvert.GetUnitLengthStr(unit));
                                                        }
                                                        else if (component._f26c6_ == FTObject.ObjectType._e137_)
                                                        {
                                                            FTComponent.ComponentGraphics._c12c_._s23_[] shapes = component.GraphProps.Layers[0]._f28a7_;
                                                            FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                                                            if (unit == FTUnitLength.Unit_Modul)
                                                                unit = FTUnitLength.Unit_mm;
                                                            sizeText += Environment.NewLine + string.Format(_f3a_, "{0:F2} {2}:{1:F2} {2}", FTConvert._f3003_(shapes[0].r1 * component.GraphProps._f0_, unit), FTConvert._f3003_(shapes[0]._f27b0_ * component.GraphProps._f1_, unit), FTConvert.GetUnitLengthStr(unit));
                                                        }
                                                        else if (component._f26ef_)
                                                        {
                                                            FTComponent.ComponentGraphics._c12c_._s23_[] shapes = component.GraphProps.Layers[0]._f28a7_;
                                                            FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                                                            if (unit == FTUnitLength.Unit_Modul)
                                                                unit = FTUnitLength.Unit_mm;
                                                            sizeText = Environment.NewLine + string.Format(_f3a_, "{0:F2} {1}", FTConvert._f3003_(shapes[0].w * component.GraphProps._f0_, unit), FTConvert.GetUnitLengthStr(unit));
                                                        }
                                                        _f641_.Show(sizeText, DrawPanel, mousePos);
                                                    }
                                                    if (_f296_ == _c17_.EditMode._e18_ && component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                                                    {
                                                        try
                                                        {
                                                            if (component._f26c7_)
                                                            {
                                                                FTComponent.ComponentGraphics._c12c_._s23_[] shapes = component.GraphProps.Layers[0]._f28a7_;
                                                                // Length preview in mode _e18_ for a selected
                                                                // _f26c7_ component: the distance between the first
                                                                // shape's end points, shown in the user's unit.
                                                                // Errors are ignored.
                                                                double length = FTCompare._f2fec_(new PointD(shapes[0].x1, shapes[0].y1), new PointD(shapes[0].x2, shapes[0].y2));
                                                                FTUnitLength unit = ParentWnd._f11e2_._f1119_;
                                                                if (unit == FTUnitLength.Unit_Modul)
                                                                    unit = FTUnitLength.Unit_mm;
                                                                _f641_.Show(string.Format(_f3a_, "{0:F2} {1}", FTConvert._f3003_(length, unit), FTConvert.GetUnitLengthStr(unit)), DrawPanel, mousePos);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    // Selection overlay for selected, _f6c5_ or Flagged
                                                    // components, except those with _f2a4e_ and grouped
                                                    // children. Rotation 0, 180 or 360 uses the
                                                    // rectangle as is, 90 or 270 the rectangle turned
                                                    // about its center, any other angle a rotated
                                                    // polygon.
                                                    if (component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected || component.GraphProps.state == FTComponent.ComponentGraphics.State._f6c5_ || component.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.Flagged))
                                                        if (!component._f2a4e_)
                                                            if (component.GroupParent == null || !component._f2a57_)
                                                                if (FTCompare._f2c54_(component.GraphProps.rotation, 0f) || FTCompare._f2c54_(component.GraphProps.rotation, 180f) || FTCompare._f2c54_(component.GraphProps.rotation, 360f))
                                                                {
                                                                    _f33e_._f2b8e_(selectionBrush, rect);
                                                                    _f33e_._f27c9_(selectionPen, rect);
                                                                }
                                                                else if (FTCompare._f2c54_(component.GraphProps.rotation, 90f) || FTCompare._f2c54_(component.GraphProps.rotation, 270f))
                                                                {
                                                                    // Width and height are swapped around the same
                                                                    // center. Example: rect 10,20 size 40 by 10 has
                                                                    // center 30,25; the turned rect is 25,5 size 10 by
                                                                    // 40, again centered on 30,25.
                                                                    Rectangle turnedRect = new Rectangle(rect.X + rect.Width / 2 - rect.Height / 2, rect.Y + rect.Height / 2 - rect.Width / 2, rect.Height, rect.Width);
                                                                    _f33e_._f2b8e_(selectionBrush, turnedRect);
                                                                    _f33e_._f27c9_(selectionPen, turnedRect);
                                                                }
                                                                else
                                                                {
                                                                    rotatedPoints = FTObject._f26ce_(rect, component.GraphProps.rotation);
                                                                    _f33e_._f2b92_(selectionBrush, rotatedPoints);
                                                                    _f33e_._f2b88_(selectionPen, rotatedPoints);
                                                                }
                                                    // Components carrying any of these three flags get
                                                    // an orange overlay with the same rotation handling.
                                                    FTComponent.ComponentGraphics._f2670_[] unsupportedFlags = new FTComponent.ComponentGraphics._f2670_[] { FTComponent.ComponentGraphics._f2670_.UnlicensedDomainComponent, FTComponent.ComponentGraphics._f2670_._e9f_, FTComponent.ComponentGraphics._f2670_.UnsupportedComponent };
                                                    if (component.GraphProps._f267b_(unsupportedFlags))
                                                        if (!component._f2a4e_)
                                                            if (component.GroupParent == null || !component._f2a57_)
                                                            {
                                                                SolidBrush unsupportedBrush = SharedResources._f2533_;
                                                                Pen unsupportedPen = SharedResources._f25d7_(Color.Orange);
                                                                if (FTCompare._f2c54_(component.GraphProps.rotation, 0f) || FTCompare._f2c54_(component.GraphProps.rotation, 180f) || FTCompare._f2c54_(component.GraphProps.rotation, 360f))
                                                                {
                                                                    _f33e_._f2b8e_(unsupportedBrush, rect);
                                                                    _f33e_._f27c9_(unsupportedPen, rect);
                                                                }
                                                                else if (FTCompare._f2c54_(component.GraphProps.rotation, 90f) || FTCompare._f2c54_(component.GraphProps.rotation, 270f))
                                                                {
                                                                    Rectangle turnedRect = new Rectangle(rect.X + rect.Width / 2 - rect.Height / 2, rect.Y + rect.Height / 2 - rect.Width / 2, rect.Height, rect.Width);
                                                                    _f33e_._f2b8e_(unsupportedBrush, turnedRect);
                                                                    _f33e_._f27c9_(unsupportedPen, turnedRect);
                                                                }
                                                                else
                                                                {
                                                                    rotatedPoints = FTObject._f26ce_(rect, component.GraphProps.rotation);
                                                                    _f33e_._f2b92_(unsupportedBrush, rotatedPoints);
                                                                    _f33e_._f2b88_(unsupportedPen, rotatedPoints);
                                                                }
                                                            }
                                                    // Components without shape data, or with _f2738_
                                                    // equal to _e13e_, are drawn here: _e133_ components
                                                    // as a dot, a small dot or a circle, other
                                                    // qualifying types through _f299c_ unless _f2738_ is
                                                    // _e13d_. Text boxes and the listed types are
                                                    // skipped.
                                                    if (component.GraphProps.Layers.Length < 1 || component.GraphProps.Layers[0]._f28a7_ == null || component.GraphProps._f2738_ == FTComponent.ComponentGraphics._f2736_._e13e_)
                                                        if (component.GraphProps.text_box == null && component._f26c6_ != FTObject.ObjectType._e134_ && component._f26c6_ != FTObject.ObjectType._ea6_ && component._f26c6_ != FTObject.ObjectType.Bitmap && component._f26c6_ != default(FTObject.ObjectType))
                                                            if (component._f26c6_ == FTObject.ObjectType._e133_)
                                                            {
                                                                // Fallback outline color; a non-transparent layer
                                                                // color takes precedence in every variant.
                                                                Color outlineColor = Color.Black;
                                                                if (darkBackground)
                                                                    outlineColor = Color.White;
                                                                if (component.GraphProps._f1100_ == default(FTComponent.ComponentGraphics._f2749_))
                                                                {
                                                                    // The dot is centered on the component center.
                                                                    // Example: extent 6 at scale 2 gives half size
                                                                    // round(6 / 2 * 2 + 1) / 2 = 3, so a 6 pixel dot.
                                                                    int left = (int)Math.Round((component.GraphProps.origin.X + component.GraphProps.extent.Width / 2) * scale);
                                                                    int top = (int)Math.Round((component.GraphProps.origin.Y + component.GraphProps.extent.Height / 2) * scale);
                                                                    int halfWidth = (int)Math.Round(component.GraphProps.extent.Width / 2 * scale + 1) / 2;
                                                                    int halfHeight = (int)Math.Round(component.GraphProps.extent.Height / 2 * scale + 1) / 2;
                                                                    SolidBrush dotBrush = SharedResources._f25d9_(!FTCompare._f2fe3_(layerColor, Color.Transparent) ? layerColor : outlineColor);
                                                                    _f33e_._f2b95_(dotBrush, left - halfWidth + offset.X, top - halfHeight + offset.Y, halfWidth * 2, halfHeight * 2);
                                                                }
                                                                else if (component.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.Small)
                                                                {
                                                                    int left = (int)Math.Round((component.GraphProps.origin.X + component.GraphProps.extent.Width / 2) * scale);
                                                                    int top = (int)Math.Round((component.GraphProps.origin.Y + component.GraphProps.extent.Height / 2) * scale);
                                                                    // The small dot subtracts 2 units first: extent 6 at
                                                                    // scale 2 gives round(4 / 2 * 2) / 2 = 2, so a 4
                                                                    // pixel dot.
                                                                    int halfWidth = (int)Math.Round((component.GraphProps.extent.Width - 3 + 1) / 2 * scale) / 2;
                                                                    int halfHeight = (int)Math.Round((component.GraphProps.extent.Height - 3 + 1) / 2 * scale) / 2;
                                                                    SolidBrush dotBrush = SharedResources._f25d9_(!FTCompare._f2fe3_(layerColor, Color.Transparent) ? layerColor : outlineColor);
                                                                    _f33e_._f2b95_(dotBrush, left - halfWidth + offset.X, top - halfHeight + offset.Y, halfWidth * 2, halfHeight * 2);
                                                                }
                                                                else if (component.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.Circle)
                                                                {
                                                                    int left = (int)Math.Round((component.GraphProps.origin.X + component.GraphProps.extent.Width / 2) * scale);
                                                                    int top = (int)Math.Round((component.GraphProps.origin.Y + component.GraphProps.extent.Height / 2) * scale);
                                                                    // The circle adds one pixel to each half size, 8
                                                                    // pixels for the example above, and is outlined with
                                                                    // width _f2545_ * scale.
                                                                    int halfWidth = (int)Math.Round(component.GraphProps.extent.Width / 2 * scale + 1) / 2 + 1;
                                                                    int halfHeight = (int)Math.Round(component.GraphProps.extent.Height / 2 * scale + 1) / 2 + 1;
                                                                    Pen circlePen = SharedResources._f25d7_(!FTCompare._f2fe3_(layerColor, Color.Transparent) ? layerColor : outlineColor, SharedResources._f2545_ * scale);
                                                                    _f33e_._f27cc_(circlePen, left - halfWidth + offset.X, top - halfHeight + offset.Y, halfWidth * 2, halfHeight * 2);
                                                                }
                                                            }
                                                            else if (component.GraphProps._f2738_ != FTComponent.ComponentGraphics._f2736_._e13d_)
                                                                component._f299c_(ParentWnd._f809_, _f288_._f1ddc_, !(_f288_._f203a_ == FTCircuit._f2039_.None));
                                                    // _f267f_ is called on every paint while _f2678_ is
                                                    // above zero.
                                                    if (component.GraphProps._f2678_ > 0)
                                                        component.GraphProps._f267f_();
                                                    // Any of these sixteen flags puts the error overlay
                                                    // on the component, with the same rotation handling
                                                    // as the selection overlay.
                                                    FTComponent.ComponentGraphics._f2670_[] errorFlags = new FTComponent.ComponentGraphics._f2670_[16];
                                                    errorFlags[0] = FTComponent.ComponentGraphics._f2670_.Intersect;
                                                    errorFlags[1] = FTComponent.ComponentGraphics._f2670_.DoubleIds;
                                                    errorFlags[2] = FTComponent.ComponentGraphics._f2670_.DoubleReferenceLabels;
                                                    errorFlags[3] = FTComponent.ComponentGraphics._f2670_.LostLink;
                                                    errorFlags[4] = FTComponent.ComponentGraphics._f2670_.Outside;
                                                    errorFlags[5] = FTComponent.ComponentGraphics._f2670_.UnassignedTerminal;
                                                    errorFlags[6] = FTComponent.ComponentGraphics._f2670_.UnassignedCable;
                                                    errorFlags[7] = FTComponent.ComponentGraphics._f2670_.DoubleTerminalReferences;
                                                    errorFlags[8] = FTComponent.ComponentGraphics._f2670_.CyclicObjectReferences;
                                                    errorFlags[9] = FTComponent.ComponentGraphics._f2670_.MissingTranslation;
                                                    errorFlags[10] = FTComponent.ComponentGraphics._f2670_.TranslatedNumbers;
                                                    errorFlags[11] = FTComponent.ComponentGraphics._f2670_.DigitalOutputsConnected;
                                                    errorFlags[12] = FTComponent.ComponentGraphics._f2670_.DigitalLoop;
                                                    errorFlags[13] = FTComponent.ComponentGraphics._f2670_.GrafcetFalseTransitionAction;
                                                    errorFlags[14] = FTComponent.ComponentGraphics._f2670_.GrafcetSyntaxError;
                                                    errorFlags[15] = FTComponent.ComponentGraphics._f2670_.InvalidParameterSet;
                                                    if (component.GraphProps._f267b_(errorFlags))
                                                        if (FTCompare._f2c54_(component.GraphProps.rotation, 0f) || FTCompare._f2c54_(component.GraphProps.rotation, 180f) || FTCompare._f2c54_(component.GraphProps.rotation, 360f))
                                                        {
                                                            _f33e_._f2b8e_(errorBrush, rect);
                                                            _f33e_._f27c9_(errorPen, rect);
                                                        }
                                                        else if (FTCompare._f2c54_(component.GraphProps.rotation, 90f) || FTCompare._f2c54_(component.GraphProps.rotation, 270f))
                                                        {
                                                            Rectangle turnedRect = new Rectangle(rect.X + rect.Width / 2 - rect.Height / 2, rect.Y + rect.Height / 2 - rect.Width / 2, rect.Height, rect.Width);
                                                            _f33e_._f2b8e_(errorBrush, turnedRect);
                                                            _f33e_._f27c9_(errorPen, turnedRect);
                                                        }
                                                        else
                                                        {
                                                            if (rotatedPoints == null)
                                                                rotatedPoints = FTObject._f26ce_(rect, component.GraphProps.rotation);
                                                            _f33e_._f2b92_(errorBrush, rotatedPoints);
                                                            _f33e_._f2b88_(errorPen, rotatedPoints);
                                                        }
                                                    // Diagnosis marks at the component center: Repaired
                                                    // shows a translucent green tick, IncorrectDefect a
                                                    // translucent red cross, both with pen width 5 *
                                                    // zoom + 1.
                                                    if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                                                    {
                                                        if (component.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.Repaired))
                                                        {
                                                            int markX = rect.X + rect.Width / 2;
                                                            int markY = rect.Y + rect.Height / 2;
                                                            Pen markPen = SharedResources._f25d7_(Color.FromArgb(0x80, Color.Green), (5 * zoom + 1));
                                                            // The tick runs from 10 * zoom left of center down 8
                                                            // * zoom to the center column, then up to 10 * zoom
                                                            // right and 16 * zoom above.
                                                            _f33e_._f2b86_(markPen, new Point[] { new PointD((markX - 10 * zoom), markY).ToInt(), new PointD(markX, (markY + 8 * zoom)).ToInt(), new PointD(markX, (markY + 8 * zoom)).ToInt(), new PointD((markX + 10 * zoom), (markY - 16 * zoom)).ToInt() });
                                                        }
                                                        else if (component.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.IncorrectDefect))
                                                        {
                                                            int markX = rect.X + rect.Width / 2;
                                                            int markY = rect.Y + rect.Height / 2;
                                                            Pen markPen = SharedResources._f25d7_(Color.FromArgb(0x80, Color.Red), (5 * zoom + 1));
                                                            // The cross is one polyline: one diagonal, back to
                                                            // the center, then out along the other diagonal.
                                                            _f33e_._f2b86_(markPen, new Point[] { new PointD((markX - 10 * zoom), (markY - 10 * zoom)).ToInt(), new PointD((markX + 10 * zoom), (markY + 10 * zoom)).ToInt(), new PointD(markX, markY).ToInt(), new PointD((markX - 10 * zoom), (markY + 10 * zoom)).ToInt(), new PointD((markX + 10 * zoom), (markY - 10 * zoom)).ToInt() });
                                                        }
                                                    }
                                                    // CorrectedParameterSet gets its own overlay colors
                                                    // from SharedResources, with the usual rotation
                                                    // handling.
                                                    FTComponent.ComponentGraphics._f2670_[] correctedFlags = new FTComponent.ComponentGraphics._f2670_[1];
                                                    correctedFlags[0] = FTComponent.ComponentGraphics._f2670_.CorrectedParameterSet;
                                                    if (component.GraphProps._f267b_(correctedFlags))
                                                        if (FTCompare._f2c54_(component.GraphProps.rotation, 0f) || FTCompare._f2c54_(component.GraphProps.rotation, 180f) || FTCompare._f2c54_(component.GraphProps.rotation, 360f))
                                                        {
                                                            _f33e_._f2b8e_(SharedResources._f2538_, rect);
                                                            _f33e_._f27c9_(SharedResources._f2537_, rect);
                                                        }
                                                        else if (FTCompare._f2c54_(component.GraphProps.rotation, 90f) || FTCompare._f2c54_(component.GraphProps.rotation, 270f))
                                                        {
                                                            Rectangle turnedRect = new Rectangle(rect.X + rect.Width / 2 - rect.Height / 2, rect.Y + rect.Height / 2 - rect.Width / 2, rect.Height, rect.Width);
                                                            _f33e_._f2b8e_(SharedResources._f2538_, turnedRect);
                                                            _f33e_._f27c9_(SharedResources._f2537_, turnedRect);
                                                        }
                                                        else
                                                        {
                                                            if (rotatedPoints == null)
                                                                rotatedPoints = FTObject._f26ce_(rect, component.GraphProps.rotation);
                                                            _f33e_._f2b92_(SharedResources._f2538_, rotatedPoints);
                                                            _f33e_._f2b88_(SharedResources._f2537_, rotatedPoints);
                                                        }
                                                    // Animated highlight: a filled outline plus three
                                                    // rings around the real extent, 10 pixels apart,
                                                    // shrinking through each second. Integer division:
                                                    // millisecond 0 gives rings at 100, 110 and 120
                                                    // pixels, millisecond 999 at 0, 10 and 20.
                                                    if (component.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted))
                                                    {
                                                        if (FTCompare._f2c54_(component.GraphProps.rotation, 0f) || FTCompare._f2c54_(component.GraphProps.rotation, 180f) || FTCompare._f2c54_(component.GraphProps.rotation, 360f))
                                                        {
                                                            _f33e_._f2b8e_(highlightBrush, rect);
                                                            _f33e_._f27c9_(highlightPen, rect);
                                                        }
                                                        else if (FTCompare._f2c54_(component.GraphProps.rotation, 90f) || FTCompare._f2c54_(component.GraphProps.rotation, 270f))
                                                        {
                                                            Rectangle turnedRect = new Rectangle(rect.X + rect.Width / 2 - rect.Height / 2, rect.Y + rect.Height / 2 - rect.Width / 2, rect.Height, rect.Width);
                                                            _f33e_._f2b8e_(highlightBrush, turnedRect);
                                                            _f33e_._f27c9_(highlightPen, turnedRect);
                                                        }
                                                        else
                                                        {
                                                            if (rotatedPoints == null)
                                                                rotatedPoints = FTObject._f26ce_(rect, component.GraphProps.rotation);
                                                            _f33e_._f2b92_(highlightBrush, rotatedPoints);
                                                            _f33e_._f2b88_(highlightPen, rotatedPoints);
                                                        }
                                                        // GetRealExtent is in document units, so it is
                                                        // scaled and offset to screen pixels before
                                                        // inflating.
                                                        RectangleD extentRect = component.GraphProps.GetRealExtent();
                                                        extentRect.X *= scale;
                                                        extentRect.Y *= scale;
                                                        extentRect.Width *= scale;
                                                        extentRect.Height *= scale;
                                                        extentRect.Offset(offset.X, offset.Y);
                                                        extentRect.Inflate((1000 - millisecond) / 10, (1000 - millisecond) / 10);
                                                        _f33e_._f27c9_(highlightPen, extentRect);
                                                        extentRect.Inflate(10, 10);
                                                        _f33e_._f27c9_(highlightPen, extentRect);
                                                        extentRect.Inflate(10, 10);
                                                        _f33e_._f27c9_(highlightPen, extentRect);
                                                    }
                                                    // Ruler drawing in the default state for components
                                                    // whose MoName starts with "Mech.FS3.DistanceRule":
                                                    // an outlined strip split into 7 parts, with parts
                                                    // 0, 2, 4 and 6 filled.
                                                    if (_f288_._f203a_ == default(FTCircuit._f2039_))
                                                        if (component._f2633_.MoName != null && component._f2633_.MoName.StartsWith("Mech.FS3.DistanceRule"))
                                                        {
                                                            int segmentCount = 7;
                                                            int rowDivisor = 1;
                                                            // rowDivisor picks which fraction of the height the
                                                            // strip uses. Example: rect height 60 px, _f1_ 2,
                                                            // zoom 1 gives 30 > 15, so rowDivisor is round(60 /
                                                            // 7.5) = 8 and the strip is 60 / 8 = 7 pixels tall
                                                            // by integer division.
                                                            if (component._f26fb_ != null || Math.Abs(rect.Height / component.GraphProps._f1_) > 15 * zoom)
                                                                rowDivisor = (int)Math.Round(rect.Height / 7.5 / zoom);
                                                            bool upright = FTCompare._f2c54_(component.GraphProps.rotation, 0f) || FTCompare._f2c54_(component.GraphProps.rotation, 360f);
                                                            // Only rotation 0 or 360 counts as upright; every
                                                            // other angle draws the strip and parts as polygons
                                                            // rotated about rect.
                                                            RectangleD ruleRect = new RectangleD(rect.Left, rect.Top, rect.Width, rect.Height / rowDivisor);
                                                            if (upright)
                                                                _f33e_._f27c9_(rulePen, ruleRect);
                                                            else
                                                                _f33e_._f2b88_(rulePen, FTObject._f26ce_(ruleRect.ToRectangle(), rect, component.GraphProps.rotation));
                                                            for (int segmentIndex = 0; segmentIndex < segmentCount; segmentIndex += 2)
                                                            {
                                                                // Example: a strip 70 pixels wide gives parts 10
                                                                // pixels wide, the third one starting 20 pixels from
                                                                // the left.
                                                                RectangleD segmentRectD = new RectangleD(ruleRect.Left + segmentIndex * ruleRect.Width / segmentCount, ruleRect.Top, ruleRect.Width / segmentCount, ruleRect.Height);
                                                                Rectangle segmentRect = segmentRectD.ToRectangle();
                                                                // When rounding leaves a part one pixel short of its
                                                                // true right edge, it is widened by one pixel so no
                                                                // gap shows.
                                                                if (segmentRect.Right < Math.Round(segmentRectD.Right))
                                                                    segmentRect.Width += 1;
                                                                if (upright)
                                                                    _f33e_._f2b8e_(markBrush, segmentRect);
                                                                else
                                                                    _f33e_._f2b92_(markBrush, FTObject._f26ce_(segmentRect, rect, component.GraphProps.rotation));
                                                            }
                                                        }
                                                    // Components whose _f26c5_ starts with
                                                    // "ForAndBackCounter" show their counter parameter,
                                                    // rounded to an integer, beside the right edge, a
                                                    // tenth of the height down.
                                                    double counterValue;
                                                    if (component._f26c5_ != null && component._f26c5_.StartsWith("ForAndBackCounter") && component._f2633_._f2a20_("counter", out counterValue))
                                                    {
                                                        int counter = (int)Math.Round(counterValue);
                                                        // The form's font scaled by zoom; the using block
                                                        // disposes it after the text is drawn.
                                                        using (Font counterFont = new Font(Font.FontFamily, (float)(Font.Size * zoom)))
                                                        {
                                                            PointD textPoint = new PointD((component.GraphProps.origin.X * zoom) + offset.X, (component.GraphProps.origin.Y * zoom) + offset.Y);
                                                            textPoint.Offset(component.GraphProps.extent.Width * zoom, component.GraphProps.extent.Height / 10 * zoom);
                                                            graphics.DrawString(counter.ToString(), counterFont, markBrush, textPoint._f24e2_());
                                                        }
                                                    }
                                                    // _f2911_ draws component extras directly and
                                                    // through the queue, given the parent's data for
                                                    // this component, the circuit settings and the
                                                    // circuit itself.
                                                    component._f2911_(graphics, ParentWnd._f809_._f2e07_(component), _f33e_, zoom, _f288_._f1ddc_, offset, true, _f288_._f203a_, _f288_._f202b_, _f288_);
                                                    // For _e13b_ components the first shape's color is
                                                    // set back to Transparent after each draw.
                                                    if (component._f26c6_ == FTObject.ObjectType._e13b_)
                                                        component.GraphProps.Layers[0]._f28a7_[0].color = Color.Transparent;
                                                    // Bitmap components with _f2734_ are shown as
                                                    // embedded movie controls placed over the panel.
                                                    // When _f35f_ is set, the rest of this component's
                                                    // drawing, including its connectors, is skipped.
                                                    if (component._f26c6_ == FTObject.ObjectType.Bitmap && component.GraphProps._f2734_)
                                                    {
                                                        if (_f35f_ != null)
                                                        {
                                                            continue;
                                                        }
                                                        if (FlashObjects != null)
                                                        {
                                                            try
                                                            {
                                                                f_in_box__lib.f_in_box__control flashControl = null;
                                                                // A control is created only for components not yet
                                                                // in FlashObjects; later paints just reposition it.
                                                                if (!FlashObjects.ContainsKey(component.ID))
                                                                {
                                                                    // A path starting with a single backslash is
                                                                    // resolved under SharedResources._f257c_, for
                                                                    // example "\a\b" becomes _f257c_ combined with
                                                                    // "a\b". Paths starting with two backslashes, or of
                                                                    // two characters or fewer, are used as they are.
                                                                    string movieFile = component.GraphProps.Layers[0]._f28a7_[0].image_link;
                                                                    if (movieFile != null &&
                                                                        movieFile.Length > 2 &&
                                                                        movieFile[0] == '\\' &&
                                                                        movieFile[1] != '\\')
                                                                        movieFile = Path.Combine(SharedResources._f257c_, component.GraphProps.Layers[0]._f28a7_[0].image_link.Substring(1));
                                                                    // No file means no control and no FlashObjects
                                                                    // entry, so creation is tried again on the next
                                                                    // paint.
                                                                    if (File.Exists(movieFile))
                                                                    {
                                                                        if (SharedResources._f250b_ != null)
                                                                            flashControl = new f_in_box__lib.f_in_box__control(SharedResources._f250b_);
                                                                        if (flashControl != null)
                                                                        {
                                                                            flashControl.Context = SharedResources._f2521_;
                                                                            // The stream stays open after loading and is stored
                                                                            // in the FlashObjects entry together with the
                                                                            // control and the optional track bar.
                                                                            FileStream movieStream = new FileStream(movieFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                                                                            flashControl.PutMovieFromStream(movieStream);
                                                                            flashControl.FlashMethod_StopPlay();
                                                                            // A frame track bar exists only for movies with more
                                                                            // than one frame. Ticks and large steps are a tenth
                                                                            // of the frame count by integer division, for
                                                                            // example 25 for 250 frames.
                                                                            TrackBar frameBar = flashControl.FlashProperty_TotalFrames > 1 ? new TrackBar() : null;
                                                                            FlashObjects.Add(component.ID, new Didactic._c31_(flashControl, movieStream, frameBar));
                                                                            DrawPanel.Controls.Add(flashControl);
                                                                            if (frameBar != null)
                                                                            {
                                                                                DrawPanel.Controls.Add(frameBar);
                                                                                frameBar.Maximum = flashControl.FlashProperty_TotalFrames;
                                                                                frameBar.TickFrequency = frameBar.Maximum / 10;
                                                                                frameBar.SmallChange = 1;
                                                                                frameBar.LargeChange = frameBar.Maximum / 10;
                                                                                frameBar.TickStyle = TickStyle.None;
                                                                                frameBar.AutoSize = false;
                                                                                frameBar.BackColor = Color.FromKnownColor(KnownColor.Control);
                                                                                frameBar.Height = 30;
                                                                                // Moving the track bar raises _f621_ through
                                                                                // ValueChanged.
                                                                                frameBar.ValueChanged += _f621_;
                                                                            }
                                                                        }
                                                                    }
                                                                    // _f121a_ runs after every creation attempt, whether
                                                                    // or not a control was made.
                                                                    ParentWnd._f121a_();
                                                                }
                                                                else
                                                                    flashControl = FlashObjects[component.ID]._fbc6_;
                                                                if (flashControl != null)
                                                                {
                                                                    // Every paint moves and sizes the control to the
                                                                    // component's zoomed rectangle.
                                                                    flashControl.Location = new Point((int)(component.GraphProps.origin.X * zoom + offset.X), (int)(component.GraphProps.origin.Y * zoom + offset.Y));
                                                                    flashControl.Size = new Size((int)(component.GraphProps.extent.Width * zoom), (int)(component.GraphProps.extent.Height * zoom));
                                                                    TrackBar frameBar = FlashObjects[component.ID]._fbc7_;
                                                                    if (frameBar != null)
                                                                    {
                                                                        // The track bar sits under the component's bottom
                                                                        // edge, 30 * zoom tall, and is synced to the current
                                                                        // frame on each paint.
                                                                        frameBar.Location = new Point((int)(component.GraphProps.origin.X * zoom + offset.X), (int)(component.GraphProps.bottom * zoom + offset.Y));
                                                                        frameBar.Size = new Size((int)(component.GraphProps.extent.Width * zoom), (int)(30 * zoom));
                                                                        frameBar.Value = flashControl.FlashProperty_FrameNum;
                                                                    }
                                                                    // With a live control, the component's normal
                                                                    // drawing and its connectors are skipped; a failure
                                                                    // above falls through to normal drawing instead.
                                                                    continue;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    // Signal lamps: MoName without "NEMA" or "Blinking",
                                                    // a sig_color parameter and an integer mode.
                                                    // Brightness falls back to the mode value when
                                                    // missing; _f3d9_ draws with index 1, then _f20a1_
                                                    // is called.
                                                    int signalMode;
                                                    if (component._f2633_.MoName != null && !component._f2633_.MoName.Contains("NEMA") && !component._f2633_.MoName.Contains("Blinking") && component._f2633_.Parameter != null && component._f2633_.Parameter.ContainsKey("sig_color") && component._f2633_._f2a21_("mode", out signalMode))
                                                    {
                                                        double brightness;
                                                        if (!component._f2633_._f2a20_("brightness", out brightness))
                                                            brightness = signalMode;
                                                        double verticalShift = 0;
                                                        // When _f2af0_ is below 2, the lamp is shifted up by
                                                        // half the difference of height and width; a 20 by
                                                        // 40 extent gives -10.
                                                        if (component._f2af0_ < 2)
                                                            verticalShift = -(component.GraphProps.extent.Height - component.GraphProps.extent.Width) / 2;
                                                        _f3d9_(component, brightness, 1, 0, verticalShift);
                                                        component._f20a1_();
                                                    }
                                                    int hornMode;
                                                    // Horn indicators blink their CAM layer: visible
                                                    // during the first half of each second when mode is
                                                    // 1 or more, hidden otherwise. _f20a1_ is called
                                                    // only when visibility actually changes.
                                                    if (component._f2633_.MoName != null && component._f2633_.MoName.StartsWith("ET.Sensor.Indicator") && component._f26c5_ == "hupe" && component._f2633_._f2a21_("mode", out hornMode))
                                                    {
                                                        FTComponent.ComponentGraphics._c12c_ camLayer = component.GraphProps._f2763_("CAM");
                                                        if (camLayer != null)
                                                        {
                                                            if (hornMode < 1 || millisecond >= 500)
                                                            {
                                                                if (camLayer.visible)
                                                                {
                                                                    camLayer.visible = false;
                                                                    component._f20a1_();
                                                                }
                                                            }
                                                            else if (!camLayer.visible)
                                                            {
                                                                camLayer.visible = true;
                                                                component._f20a1_();
                                                            }
                                                        }
                                                    }
                                                    int functionType;
                                                    // Generators show one of five layers named default
                                                    // to default4 according to fnType 0 to 4; other
                                                    // layer names are left alone, and _f20a1_ runs for
                                                    // each layer whose visibility changed.
                                                    if (component._f2633_.MoName != null && component._f2633_.MoName.StartsWith("ET.Source.GeneratorV") && component._f2633_._f2a21_("fnType", out functionType))
                                                    {
                                                        foreach (FTComponent.ComponentGraphics._c12c_ graphicLayer in component.GraphProps.Layers)
                                                        {
                                                            bool wasVisible = graphicLayer.visible;
                                                            if (graphicLayer.name == "default")
                                                                graphicLayer.visible = functionType == 0;
                                                            else if (graphicLayer.name == "default1")
                                                                graphicLayer.visible = functionType == 1;
                                                            else if (graphicLayer.name == "default2")
                                                                graphicLayer.visible = functionType == 2;
                                                            else if (graphicLayer.name == "default3")
                                                                graphicLayer.visible = functionType == 3;
                                                            else if (graphicLayer.name == "default4")
                                                                graphicLayer.visible = functionType == 4;
                                                            if (wasVisible != graphicLayer.visible)
                                                                component._f20a1_();
                                                        }
                                                    }
                                                    if (component._f2633_.MoName != null)
                                                    {
                                                        // Valve groups with TAA_FS4 or TAB_FS4 names draw a
                                                        // fixed sequence of pictures; isTab switches the
                                                        // picture set, the position rules and the pressure
                                                        // parameter.
                                                        if (component._f2633_.MoName.StartsWith("Pneu.ValveGroup.TAA_FS4") || component._f2633_.MoName.StartsWith("Pneu.ValveGroup.TAB_FS4"))
                                                        {
                                                            bool isTab = component._f2633_.MoName.EndsWith("TAB_FS4");
                                                            // Picture indexes start at 1 and advance by one per
                                                            // call, so after the eight pictures below the
                                                            // indicator uses index 9.
                                                            int pictureIndex = 1;
                                                            int position1 = 0;
                                                            int position2 = 0;
                                                            // Position parameters read here; a missing parameter
                                                            // leaves the initial 0.
                                                            component._f2633_._f2a21_("posNo1", out position1);
                                                            component._f2633_._f2a21_("posNo2", out position2);
                                                            double value5;
                                                            double value4;
                                                            double value7;
                                                            double value9;
                                                            double value6;
                                                            double value2;
                                                            double value1;
                                                            double pressure;
                                                            int indicatorMode;
                                                            // Outside the default state, with _f28a6_ of the
                                                            // first layer above 9, the picture values are the
                                                            // first parameter values of connectors 1, 2, 4, 5,
                                                            // 6, 7 and 9, and pressure comes from Lf_p for TAB
                                                            // or Le_p otherwise.
                                                            if (_f288_._f203a_ != default(FTCircuit._f2039_) && component.GraphProps.Layers[0]._f28a6_ > 9)
                                                            {
                                                                value5 = component.GraphProps.Layers[0]._f2884_[5].Parameter[0].GetValue(null);
                                                                value4 = component.GraphProps.Layers[0]._f2884_[4].Parameter[0].GetValue(null);
                                                                value7 = component.GraphProps.Layers[0]._f2884_[7].Parameter[0].GetValue(null);
                                                                value9 = component.GraphProps.Layers[0]._f2884_[9].Parameter[0].GetValue(null);
                                                                value6 = component.GraphProps.Layers[0]._f2884_[6].Parameter[0].GetValue(null);
                                                                value2 = component.GraphProps.Layers[0]._f2884_[2].Parameter[0].GetValue(null);
                                                                value1 = component.GraphProps.Layers[0]._f2884_[1].Parameter[0].GetValue(null);
                                                                component._f2633_._f2a20_(isTab ? "Lf_p" : "Le_p", out pressure);
                                                                component._f2633_._f2a21_("indMode", out indicatorMode);
                                                            }
                                                            else
                                                            {
                                                                // In the default state all values are zero and
                                                                // posNo2 is rebuilt from initialPosNo as 2 minus
                                                                // that value, flipped to 1 minus that for TAB, then
                                                                // written back. Example: initialPosNo 1 gives 1, or
                                                                // 0 for TAB.
                                                                indicatorMode = 0;
                                                                value5 = 0;
                                                                value4 = 0;
                                                                value7 = 0;
                                                                value9 = 0;
                                                                value6 = 0;
                                                                value2 = 0;
                                                                value1 = 0;
                                                                pressure = 0;
                                                                int initialPosition;
                                                                if (component._f2633_._f2a21_("initialPosNo", out initialPosition))
                                                                    position2 = 2 - initialPosition;
                                                                if (isTab)
                                                                    position2 = 1 - position2;
                                                                component._f2633_._f2a24_("posNo2", position2);
                                                            }
                                                            // The first two pictures are shared by both
                                                            // variants; position1 picks the plain or "r" picture
                                                            // file for the second.
                                                            _f3db_(runtimeFlowState, component, pictureIndex++, "pg1_l12.pic", value5);
                                                            _f3db_(runtimeFlowState, component, pictureIndex++, position1 == 0 ? "pg1_g10.pic" : "pg1_g10r.pic", value9);
                                                            // Indicator offset for _f3d9_; the TAB variant moves
                                                            // it one unit higher.
                                                            double indicatorX = 66;
                                                            double indicatorY = -38;
                                                            if (!isTab)
                                                            {
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg1_l13.pic", value4);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg1_g3.pic", value2);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg1_l14.pic", value7);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, position2 == 0 ? "pg1_l15.pic" : "pg1_l15r.pic", pressure);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg1_g7.pic", value6);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, position2 == 0 ? "pg1_g2.pic" : "pg1_g2r.pic", value1);
                                                            }
                                                            else
                                                            {
                                                                indicatorY = -39;
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg2_l13.pic", value4);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg2_g3.pic", value2);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg2_l14.pic", value7);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, position2 == 1 ? "pg2_l15r.pic" : "pg2_l15.pic", pressure);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, position2 == 1 ? "pg2_g7r.pic" : "pg2_g7.pic", value6);
                                                                _f3db_(runtimeFlowState, component, pictureIndex++, "pg2_g2.pic", value1);
                                                            }
                                                            // The indicator takes indMode as its value, or 0 in
                                                            // the default state.
                                                            _f3d9_(component, indicatorMode, pictureIndex, indicatorX, indicatorY);
                                                            component._f20a1_();
                                                        }
                                                    }
                                                    double motorOutput;
                                                    if (_f288_._f203a_ != default(FTCircuit._f2039_) && component._f26c5_ != null && component._f26c5_.StartsWith("Pneu.Actuator.SemiRotaryMotor2"))
                                                        component._f2633_._f2a20_("motor.xOut", out motorOutput);
                                                    // grafcetDrawn suppresses the normal drawing below
                                                    // when the Grafcet state drawing has already drawn
                                                    // this component.
                                                    bool grafcetDrawn = false;
                                                    // Grafcet state coloring, only with the Grafcet
                                                    // feature, outside the default state and for _f26e5_
                                                    // components: the enabled or active parameter is
                                                    // turned into a color by _f28e2_.
                                                    if (SharedResources._f2517_(SharedResources._f2511_.Grafcet))
                                                    {
                                                        if (_f288_._f203a_ != default(FTCircuit._f2039_))
                                                        {
                                                            if (component._f26e5_)
                                                            {
                                                                Color stateColor = Color.Black;
                                                                int stateValue = 0;
                                                                if (component._f26ee_)
                                                                {
                                                                    if (component._f2633_._f2a21_("enabled", out stateValue))
                                                                        stateColor = component._f28e2_(stateValue, stateColor);
                                                                }
                                                                else if (component._f26ed_)
                                                                {
                                                                    if (component._f2633_._f2a21_("active", out stateValue))
                                                                        stateColor = component._f28e2_(stateValue, stateColor);
                                                                }
                                                                else if (component._f26ec_)
                                                                    if (component._f2633_._f2a21_("active", out stateValue))
                                                                        stateColor = component._f28e2_(stateValue, stateColor);
                                                                // Black means no state color, and the component is
                                                                // left to normal drawing.
                                                                if (!FTCompare._f2fe3_(stateColor, Color.Black))
                                                                {
                                                                    // State values above 1 also fill the rotated outline
                                                                    // in the state color at alpha 0x84.
                                                                    if (stateValue > 1)
                                                                    {
                                                                        SolidBrush stateBrush = SharedResources._f25d9_(Color.FromArgb(0x84, stateColor.R, stateColor.G, stateColor.B));
                                                                        rotatedPoints = FTObject._f26ce_(rect, component.GraphProps.rotation);
                                                                        graphics.FillPolygon(stateBrush, rotatedPoints);
                                                                    }
                                                                    // The draw options carry the layer thickness, the
                                                                    // state color and the circuit's _f1ddc_ setting.
                                                                    FTComponent.ComponentGraphics._c12c_._c12f_ stateOptions = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                                                                    stateOptions._f289e_ = layerThickness;
                                                                    stateOptions._f10fb_ = stateColor;
                                                                    stateOptions._f1ddc_ = _f288_._f1ddc_;
                                                                    component.GraphProps.Draw(graphics, scale, offset, stateOptions);
                                                                    grafcetDrawn = true;
                                                                    component._f20a1_();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Normal drawing. It is skipped only when option
                                                    // _f1103_ is off, the file name and a text box with
                                                    // _f2786_ exist, and the file path contains "\p4_",
                                                    // or contains "\p3_1_" with the origin strictly
                                                    // inside x 450 to 550 and y 90 to 110.
                                                    if (!grafcetDrawn)
                                                    {
                                                        if (ParentWnd._f11e2_._f1103_ || _f288_.file_name == null || component.GraphProps.text_box == null || !component.GraphProps.text_box._f2786_ || !_f288_.file_name.ToLower().Contains("\\p4_") && !(_f288_.file_name.ToLower().Contains("\\p3_1_") && component.GraphProps.origin.X > 450 && component.GraphProps.origin.X < 550 && component.GraphProps.origin.Y > 90 && component.GraphProps.origin.Y < 110))
                                                        {
                                                            // Without layer overrides on a light background, a
                                                            // Start-state component with a MoName and animation
                                                            // layers first calls _f277e_ on each animation layer
                                                            // and then draws with options carrying _f203b_.
                                                            if (layerThickness < 0 && FTCompare._f2fe3_(layerColor, Color.Transparent) && !darkBackground)
                                                            {
                                                                if (_f288_._f203a_ == FTCircuit._f2039_.Start && component._f2633_ != null && component._f2633_.MoName != null && component.GraphProps.animation_layers != null && component.GraphProps.animation_layers.Count > 0)
                                                                {
                                                                    FTComponent.ComponentGraphics._c12c_._c12f_ drawOptions = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                                                                    drawOptions._f203b_ = _f288_._f203b_;
                                                                    drawOptions._f289e_ = layerThickness;
                                                                    drawOptions._f10fb_ = layerColor;
                                                                    drawOptions._f1ddc_ = _f288_._f1ddc_;
                                                                    // The animated path draws even when _f2a36_ is set;
                                                                    // the plain draw that follows the else runs only
                                                                    // when _f2a36_ is null.
                                                                    foreach (FTComponent.ComponentGraphics._c12c_ animationLayer in component.GraphProps.animation_layers)
                                                                        animationLayer._f277e_();
                                                                    component.GraphProps.Draw(graphics, scale, offset, drawOptions);
                                                                }
                                                                else if (component._f2a36_ == null)
                                                                    component.GraphProps.Draw(graphics, scale, offset, _f288_._f1ddc_);
                                                            }
                                                            else
                                                            {
                                                                // With a layer override or a dark background, the
                                                                // options carry thickness, color, the _f1ddc_
                                                                // setting and the dark flag; _f203b_ is added only
                                                                // in the Start state.
                                                                FTComponent.ComponentGraphics._c12c_._c12f_ drawOptions = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                                                                if (_f288_._f203a_ == FTCircuit._f2039_.Start)
                                                                    drawOptions._f203b_ = _f288_._f203b_;
                                                                drawOptions._f289e_ = layerThickness;
                                                                drawOptions._f10fb_ = layerColor;
                                                                drawOptions._f1ddc_ = _f288_._f1ddc_;
                                                                drawOptions._f36c_ = darkBackground;
                                                                if (component._f2a36_ == null)
                                                                    component.GraphProps.Draw(graphics, scale, offset, drawOptions);
                                                            }
                                                        }
                                                    }
                                                    // Terminals get a marker from _f21fd_: a line and a
                                                    // filled shape, in the layer color or in black,
                                                    // white on a dark background.
                                                    if (component._f26c6_ == FTObject.ObjectType.Terminal)
                                                    {
                                                        if (component.Terminal != null)
                                                        {
                                                            PointF[] terminalShape;
                                                            PointF[] terminalLine;
                                                            // _f21fd_ returns false when there is nothing to
                                                            // draw; then both out arrays are ignored.
                                                            if (_f288_._f21fd_(component, zoom, offset.X, offset.Y, out terminalShape, out terminalLine))
                                                            {
                                                                Color terminalColor = Color.Black;
                                                                if (darkBackground)
                                                                    terminalColor = Color.White;
                                                                Pen terminalPen = SharedResources._f25d7_(!FTCompare._f2fe3_(layerColor, Color.Transparent) ? layerColor : terminalColor, SharedResources._f2545_ * zoom);
                                                                _f33e_.AddLine(terminalPen, terminalLine[0], terminalLine[1]);
                                                                _f33e_._f2b92_(SharedResources._f25d9_(!FTCompare._f2fe3_(layerColor, Color.Transparent) ? layerColor : terminalColor), terminalShape);
                                                            }
                                                        }
                                                    }
                                                }
                                                // Connectors and their lines are drawn for every
                                                // component that passed the earlier filters, even
                                                // when its body was not drawn, but never on the side
                                                // panels. Each connector and segment has its own
                                                // visibility test.
                                                if (targetPanel != _f2e8_ && targetPanel != _f2e9_)
                                                    foreach (FTConnector connector in component)
                                                    {
                                                        // Test box around the connector, 2 units before its
                                                        // origin and 14 units square, scaled.
                                                        Rectangle connectorRect = new Rectangle((int)((connector.Origin.X - 2) * scale), (int)((connector.Origin.Y - 2) * scale), (int)(14 * scale), (int)(14 * scale));
                                                        if (connector.GraphProps.visible && visibleRect.IntersectsWith(connectorRect))
                                                        {
                                                            // The center is origin plus 5 units. Three ring
                                                            // sizes follow from the extent: inner minus 4,
                                                            // middle minus 2, outer full. Example: extent 10 at
                                                            // scale 2 gives 12, 16 and 20 pixel rings.
                                                            int centerX = (int)Math.Round((connector.Origin.X + 5) * scale);
                                                            int centerY = (int)Math.Round((connector.Origin.Y + 5) * scale);
                                                            int innerHalfWidth = (int)Math.Round((connector.GraphProps.extent.Width - 4) * scale + 1) / 2;
                                                            int innerHalfHeight = (int)Math.Round((connector.GraphProps.extent.Height - 4) * scale + 1) / 2;
                                                            int middleHalfWidth = (int)Math.Round((connector.GraphProps.extent.Width - 2) * scale + 1) / 2;
                                                            int middleHalfHeight = (int)Math.Round((connector.GraphProps.extent.Height - 2) * scale + 1) / 2;
                                                            int outerHalfWidth = (int)Math.Round(connector.GraphProps.extent.Width * scale) / 2;
                                                            int outerHalfHeight = (int)Math.Round(connector.GraphProps.extent.Height * scale) / 2;
                                                            // The hovered connector is filled only in the
                                                            // default state, and only when it has _f2b24_,
                                                            // belongs to a non-_e133_ component or has _f2b0c_
                                                            // at 0,0.
                                                            if (_f2ae_ == connector)
                                                            {
                                                                if (_f288_._f203a_ == default(FTCircuit._f2039_) && (connector._f2b24_ || connector.component._f26c6_ != FTObject.ObjectType._e133_ || FTCompare._f2c54_(connector.GraphProps._f2b0c_, new PointD(0, 0))))
                                                                {
                                                                    SolidBrush hoverBrush = connectorBrush;
                                                                    // The fill turns connectedBrush when the connector
                                                                    // is attached to the active connector _f2ac_ or
                                                                    // _f2ad_, or has _f2b24_ and is not connected
                                                                    // elsewhere.
                                                                    if (_f2ac_ != null && connector.connection == _f2ac_ || (_f2ad_ != null && connector.connection == _f2ad_ || connector._f2b24_ && !connector._f2a6a_(_f288_.Components)))
                                                                        hoverBrush = connectedBrush;
                                                                    _f33e_._f2b95_(hoverBrush, centerX - innerHalfWidth + offset.X, centerY - innerHalfHeight + offset.Y, 2 * innerHalfWidth, 2 * innerHalfHeight);
                                                                }
                                                            }
                                                            else if (connector.GraphProps.state == FTConnector._c145_.State.Selected)
                                                                _f33e_._f2b95_(selectionBrush, centerX - outerHalfWidth + offset.X, centerY - outerHalfHeight + offset.Y, 2 * outerHalfWidth, 2 * outerHalfHeight);
                                                            // Flagged connectors get an inner selection fill; a
                                                            // selected connector that is not hovered gets the
                                                            // outer one from the branch just above.
                                                            if (connector.GraphProps._f267b_(FTConnector._c145_._f2670_.Flagged))
                                                                _f33e_._f2b95_(selectionBrush, centerX - innerHalfWidth + offset.X, centerY - innerHalfHeight + offset.Y, 2 * innerHalfWidth, 2 * innerHalfHeight);
                                                            // Outlines are drawn for free connectors and for
                                                            // connectors of non-_e133_ components; free
                                                            // connectors whose MoGateMapping is "GC_T_A" are
                                                            // left out.
                                                            if (showConnectors)
                                                            {
                                                                if (connector.connection == null || connector.component._f26c6_ != FTObject.ObjectType._e133_)
                                                                {
                                                                    if (connector.connection != null || connector.MoGateMapping == null || connector.MoGateMapping != "GC_T_A")
                                                                        _f33e_._f27cc_(connectorPen, centerX - innerHalfWidth + offset.X, centerY - innerHalfHeight + offset.Y, 2 * innerHalfWidth, 2 * innerHalfHeight);
                                                                }
                                                            }
                                                            // Open-connection flags and duplicate IDs both draw
                                                            // the outer ring in openConnectorPen.
                                                            if (connector.GraphProps._f267b_(new FTConnector._c145_._f2670_[4] { FTConnector._c145_._f2670_.OpenPneumatic, FTConnector._c145_._f2670_.OpenHydraulic, FTConnector._c145_._f2670_.OpenElectric, FTConnector._c145_._f2670_.OpenDigital }))
                                                                _f33e_._f27cc_(openConnectorPen, centerX - outerHalfWidth + offset.X, centerY - outerHalfHeight + offset.Y, 2 * outerHalfWidth, 2 * outerHalfHeight);
                                                            if (connector.GraphProps._f267b_(FTConnector._c145_._f2670_.DoubleIds))
                                                                _f33e_._f27cc_(openConnectorPen, centerX - outerHalfWidth + offset.X, centerY - outerHalfHeight + offset.Y, 2 * outerHalfWidth, 2 * outerHalfHeight);
                                                            // Connection warnings fill the middle ring;
                                                            // ConIntersect fills the middle ring and outlines
                                                            // the outer one.
                                                            if (connector.GraphProps._f267b_(new FTConnector._c145_._f2670_[3] { FTConnector._c145_._f2670_._f2fef_, FTConnector._c145_._f2670_.GrafcetConnection, FTConnector._c145_._f2670_.IncompatibleConnection }))
                                                                _f33e_._f2b95_(warningBrush, centerX - middleHalfWidth + offset.X, centerY - middleHalfHeight + offset.Y, 2 * middleHalfWidth, 2 * middleHalfHeight);
                                                            if (connector.GraphProps._f267b_(FTConnector._c145_._f2670_.ConIntersect))
                                                            {
                                                                _f33e_._f2b95_(connectedBrush, centerX - middleHalfWidth + offset.X, centerY - middleHalfHeight + offset.Y, 2 * middleHalfWidth, 2 * middleHalfHeight);
                                                                _f33e_._f27cc_(intersectPen, centerX - outerHalfWidth + offset.X, centerY - outerHalfHeight + offset.Y, 2 * outerHalfWidth, 2 * outerHalfHeight);
                                                            }
                                                            // A triangle mark from _f21fe_ is queued when both
                                                            // _f2b0f_ and _f2b1d_ are non-default; failures are
                                                            // ignored.
                                                            if (connector.GraphProps._f2b0f_ != default(FTConnector._c145_._f2b0e_) && connector._f2b1d_ != default(FTConnector._f2b1c_))
                                                            {
                                                                try
                                                                {
                                                                    PointF[] triangle = _f288_._f21fe_(connector, zoom, offset.X, offset.Y);
                                                                    _f33e_._f2b92_(markBrush, triangle);
                                                                }
                                                                catch
                                                                {
                                                                }
                                                            }
                                                            // The connector's own drawing goes straight to the
                                                            // buffer, so the queued rings above end up on top of
                                                            // it when the queue is drawn.
                                                            connector.Draw(graphics, scale, offset);
                                                        }
                                                        // Animated connector highlight, drawn whether or not
                                                        // the connector is visible; rings shrink through the
                                                        // second as for components.
                                                        if (connector.GraphProps._f267b_(FTConnector._c145_._f2670_.AnimatedHighlighted))
                                                        {
                                                            // The square is built from the center by inflating a
                                                            // zero-size rectangle by half the extent, then
                                                            // scaled and offset.
                                                            RectangleD highlightRect = new RectangleD(connector.Center, new _s19_(0, 0));
                                                            highlightRect.Inflate(connector.GraphProps.extent.Width / 2, connector.GraphProps.extent.Height / 2);
                                                            highlightRect.X *= scale;
                                                            highlightRect.Y *= scale;
                                                            highlightRect.Width *= scale;
                                                            highlightRect.Height *= scale;
                                                            highlightRect.Offset(offset.X, offset.Y);
                                                            _f33e_._f2b8e_(highlightBrush, highlightRect.ToRectangle());
                                                            _f33e_._f27c9_(highlightPen, highlightRect.ToRectangle());
                                                            highlightRect.Inflate((1000 - millisecond) / 10, (1000 - millisecond) / 10);
                                                            _f33e_._f27c9_(highlightPen, highlightRect);
                                                            highlightRect.Inflate(10, 10);
                                                            _f33e_._f27c9_(highlightPen, highlightRect);
                                                            highlightRect.Inflate(10, 10);
                                                            _f33e_._f27c9_(highlightPen, highlightRect);
                                                        }
                                                        // During line drawing the queue is published in
                                                        // SharedResources._f252d_ when _f2525_ is set, and
                                                        // cleared again after the line.
                                                        if (SharedResources._f2525_)
                                                            SharedResources._f252d_ = _f33e_;
                                                        else
                                                            SharedResources._f252d_ = null;
                                                        // Each line is drawn from the connector that owns
                                                        // it, with its points relative to that connector's
                                                        // origin plus 5 units.
                                                        FTLine line = connector.line;
                                                        if (line != null && line.GraphProps.point != null)
                                                        {
                                                            // Lines use their own layer, not the component's; 0
                                                            // to 255 only, and a missing layer entry counts as
                                                            // visible.
                                                            int lineLayer = line.GraphProps.layer;
                                                            if (lineLayer >= 0 && lineLayer < 256)
                                                                if (_f288_.Layers[lineLayer] == null || _f288_.Layers[lineLayer].visible)
                                                                {
                                                                    // Segments are tested one by one; the first visible
                                                                    // segment draws the whole line once and ends the
                                                                    // loop.
                                                                    for (int pointIndex = 1; pointIndex < line.GraphProps.point.Count; pointIndex++)
                                                                    {
                                                                        PointD segmentStart = line.Point(pointIndex - 1);
                                                                        PointD segmentEnd = line.Point(pointIndex);
                                                                        // Example: connector origin 100,50 and points 0,0 to
                                                                        // 40,0 at scale 1 give 105,55 size 40 by 0, inflated
                                                                        // by 3 to 102,52 size 46 by 6.
                                                                        Rectangle segmentBounds = new Rectangle((int)((connector.Origin.X + 5 + Math.Min(segmentStart.X, segmentEnd.X)) * scale), (int)((connector.Origin.Y + 5 + Math.Min(segmentStart.Y, segmentEnd.Y)) * scale), (int)(Math.Abs(segmentEnd.X - segmentStart.X) * scale), (int)(Math.Abs(segmentEnd.Y - segmentStart.Y) * scale));
                                                                        segmentBounds.Inflate(3, 3);
                                                                        if (visibleRect.IntersectsWith(segmentBounds))
                                                                        {
                                                                            // Line fill in the default state: selection, then
                                                                            // any of six error flags, then _f2687_ in dark
                                                                            // green, then flow colors. Outside the default state
                                                                            // the fill stays null.
                                                                            SolidBrush lineBrush = null;
                                                                            if (_f288_._f203a_ == default(FTCircuit._f2039_))
                                                                            {
                                                                                if (line.GraphProps.state == FTLine._c124_.State.Selected)
                                                                                    lineBrush = selectionBrush;
                                                                                else if (line.GraphProps._f267b_(new FTLine._c124_._f2670_[] { FTLine._c124_._f2670_.CompIntersect, FTLine._c124_._f2670_.ConIntersect, FTLine._c124_._f2670_._f2fef_, FTLine._c124_._f2670_.DigitalOutputsConnected, FTLine._c124_._f2670_.DigitalLoop, FTLine._c124_._f2670_.IncompatibleConnection }))
                                                                                    lineBrush = errorBrush;
                                                                                else if (line._f2687_ != null)
                                                                                    lineBrush = SharedResources._f25d9_(Color.DarkGreen);
                                                                                else if (line._f2657_ || line._f2654_)
                                                                                {
                                                                                    // Flow colors apply only when flowState._f3354_ is
                                                                                    // false and the line has a positive model-type;
                                                                                    // _f2656_, _f2655_ and _f2654_ pick the three
                                                                                    // flowState colors in that order.
                                                                                    if (!flowState._f3354_)
                                                                                    {
                                                                                        int modelType = 0;
                                                                                        if (line._f2633_ != null && line._f2633_._f2a21_("model-type", out modelType) && modelType > 0)
                                                                                        {
                                                                                            if (line._f2656_)
                                                                                                lineBrush = SharedResources._f25d9_(flowState._f334a_);
                                                                                            else if (line._f2655_)
                                                                                                lineBrush = SharedResources._f25d9_(flowState._f334d_);
                                                                                            else if (line._f2654_)
                                                                                                lineBrush = SharedResources._f25d9_(flowState._f3350_);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            // Layer overrides: a layer thickness of zero or more
                                                                            // and any non-transparent layer color replace the
                                                                            // line's own values.
                                                                            double lineThickness = line.GraphProps.thickness;
                                                                            Color lineColor = line.GraphProps.color;
                                                                            if (_f288_.Layers[lineLayer] != null)
                                                                            {
                                                                                if (_f288_.Layers[lineLayer]._f393_ >= 0)
                                                                                    lineThickness = _f288_.Layers[lineLayer]._f393_;
                                                                                if (!FTCompare._f2fe3_(_f288_.Layers[lineLayer].color, Color.Transparent))
                                                                                    lineColor = _f288_.Layers[lineLayer].color;
                                                                            }
                                                                            // Black lines turn white on a dark panel background.
                                                                            if (darkBackground && FTCompare._f2fe3_(lineColor, Color.Black))
                                                                                lineColor = Color.White;
                                                                            LineStyle lineStyle = line.GraphProps.style;
                                                                            Pen linePen = SharedResources._f25d7_(scale, lineColor, scale * lineThickness, lineStyle);
                                                                            // Lines are faded only outside the default state,
                                                                            // when the view settings ask for it.
                                                                            bool fadeLines = viewSettings != null && viewSettings._f2c18_;
                                                                            if (_f288_._f203a_ != default(FTCircuit._f2039_))
                                                                            {
                                                                                // Outside the default state, a line whose two ends
                                                                                // have different _f1d68_ values is drawn with a
                                                                                // light gray zero-width pen.
                                                                                if (line.connector._f1d68_ != line.connector.connection._f1d68_)
                                                                                    linePen = SharedResources._f25d7_(Color.LightGray, 0, LineStyle.STY_STDLINE);
                                                                                // Outside the default state no point is marked. In
                                                                                // the default state, the hovered line marks point
                                                                                // _f2b5_ when it is above zero, otherwise _f2b0_;
                                                                                // other lines pass -1.
                                                                                line.Draw(graphics, linePen, new _s19_(connector.Origin.X + 5, connector.Origin.Y + 5), 1, 1, scale, _f288_._f1ddc_, new SizeF(offset), -1, lineBrush, startLines.ContainsKey(line.ID), endLines.ContainsKey(line.ID), fadeLines);
                                                                            }
                                                                            else
                                                                                line.Draw(graphics, linePen, new _s19_(connector.Origin.X + 5, connector.Origin.Y + 5), 1, 1, scale, _f288_._f1ddc_, new SizeF(offset), (line == _f2af_) ? (_f2b5_ > 0 ? _f2b5_ : _f2b0_) : -1, lineBrush, startLines.ContainsKey(line.ID), endLines.ContainsKey(line.ID), false);
                                                                            // One visible segment is enough; the whole line has
                                                                            // just been drawn.
                                                                            break;
                                                                        }
                                                                    }
                                                                    // Animated line highlight: every visible segment
                                                                    // gets a fill, an outline and three shrinking rings.
                                                                    if (line.GraphProps._f267b_(FTLine._c124_._f2670_.AnimatedHighlighted))
                                                                    {
                                                                        for (int pointIndex = 1; pointIndex < line.GraphProps.point.Count; pointIndex++)
                                                                        {
                                                                            PointD segmentStart = line.Point(pointIndex - 1);
                                                                            PointD segmentEnd = line.Point(pointIndex);
                                                                            Rectangle segmentBounds = new Rectangle((int)((connector.Origin.X + 5 + Math.Min(segmentStart.X, segmentEnd.X)) * scale), (int)((connector.Origin.Y + 5 + Math.Min(segmentStart.Y, segmentEnd.Y)) * scale), (int)(Math.Abs(segmentEnd.X - segmentStart.X) * scale), (int)(Math.Abs(segmentEnd.Y - segmentStart.Y) * scale));
                                                                            segmentBounds.Inflate(3, 3);
                                                                            if (visibleRect.IntersectsWith(segmentBounds))
                                                                            {
                                                                                // The segment box is truncated to whole document
                                                                                // units and widened by 2 units before scaling, so
                                                                                // even a straight segment has a visible area.
                                                                                RectangleD segmentHighlight = new RectangleD((int)(connector.Origin.X + 5 + Math.Min(segmentStart.X, segmentEnd.X)), (int)(connector.Origin.Y + 5 + Math.Min(segmentStart.Y, segmentEnd.Y)), (int)Math.Abs(segmentEnd.X - segmentStart.X), (int)Math.Abs(segmentEnd.Y - segmentStart.Y));
                                                                                segmentHighlight.Inflate(2, 2);
                                                                                segmentHighlight.X *= scale;
                                                                                segmentHighlight.Y *= scale;
                                                                                segmentHighlight.Width *= scale;
                                                                                segmentHighlight.Height *= scale;
                                                                                segmentHighlight.Offset(offset.X, offset.Y);
                                                                                _f33e_._f2b8e_(highlightBrush, segmentHighlight.ToRectangle());
                                                                                _f33e_._f27c9_(highlightPen, segmentHighlight);
                                                                                segmentHighlight.Inflate((1000 - millisecond) / 10, (1000 - millisecond) / 10);
                                                                                _f33e_._f27c9_(highlightPen, segmentHighlight);
                                                                                segmentHighlight.Inflate(10, 10);
                                                                                _f33e_._f27c9_(highlightPen, segmentHighlight);
                                                                                segmentHighlight.Inflate(10, 10);
                                                                                _f33e_._f27c9_(highlightPen, segmentHighlight);
                                                                            }
                                                                        }
                                                                    }
                                                                    // As for components, _f267f_ runs on each paint
                                                                    // while _f2678_ is above zero.
                                                                    if (line.GraphProps._f2678_ > 0)
                                                                        line.GraphProps._f267f_();
                                                                    // Diagnosis marks on lines use the segment at
                                                                    // _f2679_ when it is between 1 and the point count
                                                                    // minus 1, otherwise the first segment. Example:
                                                                    // _f2679_ 2 on a four-point line uses points 1 and
                                                                    // 2.
                                                                    if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                                                                    {
                                                                        try
                                                                        {
                                                                            Rectangle markRect;
                                                                            if (line.GraphProps._f2679_ > 0 && line.GraphProps._f2679_ < line.GraphProps.point.Count)
                                                                            {
                                                                                RectangleD markRectD = new RectangleD(line.Point(line.GraphProps._f2679_ - 1), line.Point(line.GraphProps._f2679_));
                                                                                markRect = markRectD.ToRectangle();
                                                                            }
                                                                            else
                                                                            {
                                                                                RectangleD markRectD = new RectangleD(line.Point(0), line.Point(1));
                                                                                markRect = markRectD.ToRectangle();
                                                                            }
                                                                            // The mark box is moved by the connector center in
                                                                            // document units, then its center is scaled and
                                                                            // offset to pixels below.
                                                                            markRect.Offset(connector.Center.ToInt());
                                                                            if (line.GraphProps._f267b_(FTLine._c124_._f2670_.Repaired))
                                                                            {
                                                                                int markX = (int)((markRect.X + markRect.Width / 2) * zoom) + offset.X;
                                                                                int markY = (int)((markRect.Y + markRect.Height / 2) * zoom) + offset.Y;
                                                                                Pen markPen = SharedResources._f25d7_(Color.FromArgb(0x80, Color.Green), (5 * zoom + 1));
                                                                                _f33e_._f2b86_(markPen, new Point[] { new PointD((markX - 10 * zoom), markY).ToInt(), new PointD(markX, (markY + 8 * zoom)).ToInt(), new PointD(markX, (markY + 8 * zoom)).ToInt(), new PointD((markX + 10 * zoom), (markY - 16 * zoom)).ToInt() });
                                                                            }
                                                                            else if (line.GraphProps._f267b_(FTLine._c124_._f2670_.IncorrectDefect))
                                                                            {
                                                                                int markX = (int)((markRect.X + markRect.Width / 2) * zoom) + offset.X;
                                                                                int markY = (int)((markRect.Y + markRect.Height / 2) * zoom) + offset.Y;
                                                                                Pen markPen = SharedResources._f25d7_(Color.FromArgb(0x80, Color.Red), (5 * zoom + 1));
                                                                                _f33e_._f2b86_(markPen, new Point[] { new PointD((markX - 10 * zoom), (markY - 10 * zoom)).ToInt(), new PointD((markX + 10 * zoom), (markY + 10 * zoom)).ToInt(), new PointD(markX, markY).ToInt(), new PointD((markX - 10 * zoom), (markY + 10 * zoom)).ToInt(), new PointD((markX + 10 * zoom), (markY - 10 * zoom)).ToInt() });
                                                                            }
                                                                        }
                                                                        catch
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                        }
                                                        // Cleared after each connector so the queue is never
                                                        // left published between lines.
                                                        SharedResources._f252d_ = null;
                                                    }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    // Simulation overlays for this z pass, never on the side
                                    // panels: numbers, _f28fe_ and, when _f2026_ is set, _f290c_.
                                    // Only components with a non-empty MoName that pass _f367_ and
                                    // the layer check are used.
                                    if (targetPanel != _f2e8_ && targetPanel != _f2e9_)
                                    {
                                        foreach (FTComponent simComponent in _f288_.Components)
                                        {
                                            try
                                            {
                                                if (simComponent.GraphProps._f2746_ != zLocation)
                                                {
                                                    continue;
                                                }
                                                if (!_f367_(simComponent) || simComponent._f2633_ == null || string.IsNullOrEmpty(simComponent._f2633_.MoName))
                                                {
                                                    continue;
                                                }
                                                int simLayer = simComponent._f2a57_ ? simComponent._f2a53_().GraphProps.layer : simComponent.GraphProps.layer;
                                                if (simLayer < 0 || simLayer > 255 || (_f288_.Layers[simLayer] != null && !_f288_.Layers[simLayer].visible))
                                                {
                                                    continue;
                                                }
                                                // Numbers are drawn unless the view settings ask for
                                                // fading.
                                                if (viewSettings == null || !viewSettings._f2c18_)
                                                    simComponent.paint_numbers(graphics, _f33e_, zoom, offset);
                                                // The overlay test box is the component bounds plus
                                                // 100 pixels each way; flagged components are drawn
                                                // regardless of position.
                                                Rectangle simBounds = simComponent.GraphProps._f276b_(0, 0, scale);
                                                simBounds.Inflate(100, 100);
                                                if (visibleRect.IntersectsWith(simBounds) || !(simComponent.GraphProps._f2747_ == FTComponent.ComponentGraphics._f273c_.None))
                                                {
                                                    simComponent._f28fe_(graphics, ParentWnd._f809_._f2e07_(simComponent), _f33e_, zoom, _f288_._f1ddc_, offset, true, _f288_._f203a_);
                                                    if (_f288_._f2026_)
                                                        simComponent._f290c_(graphics, ParentWnd._f809_._f2e07_(simComponent), _f33e_, zoom, _f288_._f1ddc_, offset, true, _f288_._f203a_);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        // Diagnosis meter overlays, on DrawPanel only: every
                                        // _e13c_ meter of this z pass with probe IDs draws through
                                        // _f2910_, which receives the connector map and the
                                        // parent's _f165d_ data.
                                        if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                                            if (targetPanel == DrawPanel)
                                            {
                                                if (SharedResources._f2525_)
                                                    SharedResources._f252d_ = _f33e_;
                                                else
                                                    SharedResources._f252d_ = null;
                                                foreach (FTComponent meter in _f288_.Components)
                                                    try
                                                    {
                                                        if (meter.GraphProps._f2746_ != zLocation || meter._f26c6_ != FTObject.ObjectType._e13c_ || meter._e13c_ == null || meter._e13c_._f2ad2_ == null)
                                                        {
                                                            continue;
                                                        }
                                                        int meterLayer = meter._f2a57_ ? meter._f2a53_().GraphProps.layer : meter.GraphProps.layer;
                                                        if (meterLayer < 0 || meterLayer > 255 || (_f288_.Layers[meterLayer] != null && !_f288_.Layers[meterLayer].visible))
                                                        {
                                                            continue;
                                                        }
                                                        meter._f2910_(_f288_, visibleRect, graphics, _f33e_, offset, scale, connectors, ParentWnd._f165d_(_f288_), selectionBrush);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                SharedResources._f252d_ = null;
                                            }
                                        // Current path display: only when _f2024_ is set, _f2a7_
                                        // is below 1 and the feature is enabled. drawnPaths is
                                        // shared by every call in this pass and sized to the
                                        // component count.
                                        try
                                        {
                                            if (_f288_._f2024_ && _f2a7_ < 1 && SharedResources._f2517_(SharedResources._f2511_.CurrentPathDisplay))
                                            {
                                                Dictionary<Point, bool> drawnPaths = new Dictionary<Point, bool>(_f288_.Components.Count);
                                                foreach (FTComponent pathComponent in _f288_.Components)
                                                    if (pathComponent.GraphProps._f2746_ == zLocation)
                                                        pathComponent._f290e_(graphics, _f33e_, offset, zoom, _f288_._f212d_, drawnPaths);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                // Main-panel overlays drawn once after all z passes: _f21fb_
                                // output, probe placement lines, point markers and shape previews.
                                if (targetPanel == DrawPanel)
                                {
                                    _f288_._f21fb_(graphics, new PointD((PointF)offset), scale);
                                    // While placing meter probes (Diagnosis with _f4ca_), each
                                    // placed probe shows a line to the mouse and a circle of
                                    // radius 8 * zoom: red for _f29b_ at _f29a_, black for
                                    // connector2ID at draw_point2, blue for connector3ID at
                                    // draw_point3.
                                    if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
                                        if (_f4ca_())
                                        {
                                            PointF mousePoint = mousePos;
                                            float markerRadius = (float)(8 * zoom);
                                            if (_f29b_ > 0L)
                                            {
                                                PointF probePoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                                graphics.DrawLine(SharedResources._f25d7_(Color.Red, 2), probePoint, mousePoint);
                                                graphics.DrawEllipse(SharedResources._f25d7_(Color.Red, 4), probePoint.X - markerRadius, probePoint.Y - markerRadius, 2 * markerRadius, 2 * markerRadius);
                                            }
                                            if (connector2ID > 0L)
                                            {
                                                PointF probePoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                                graphics.DrawLine(SharedResources._f25d7_(Color.Black, 2), probePoint, mousePoint);
                                                graphics.DrawEllipse(SharedResources._f25d7_(Color.Black, 4), probePoint.X - markerRadius, probePoint.Y - markerRadius, 2 * markerRadius, 2 * markerRadius);
                                            }
                                            if (connector3ID > 0L)
                                            {
                                                PointF probePoint = new PointF((float)(draw_point3.X * zoom + offset.X), (float)(draw_point3.Y * zoom + offset.Y));
                                                graphics.DrawLine(SharedResources._f25d7_(Color.Blue, 2), probePoint, mousePoint);
                                                graphics.DrawEllipse(SharedResources._f25d7_(Color.Blue, 4), probePoint.X - markerRadius, probePoint.Y - markerRadius, 2 * markerRadius, 2 * markerRadius);
                                            }
                                        }
                                    // With _f2da_ on, _f3df_ draws a marker at the point fixed by
                                    // the current phase and returns a new offset, which the
                                    // previews below then use. A draw point of exactly 0,0 counts
                                    // as not set, here and in every preview.
                                    if (_f2da_ && targetPanel == DrawPanel)
                                    {
                                        if (_f29e_ == _c17_._f298_._e2f_)
                                        {
                                            if (_f29a_.X != 0 || _f29a_.Y != 0)
                                                offset = _f3df_(graphics, offset, _f29a_);
                                        }
                                        else if (_f29e_ == _c17_._f298_._e30_)
                                        {
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                offset = _f3df_(graphics, offset, draw_point2);
                                        }
                                        else if (_f29e_ == _c17_._f298_._e31_)
                                        {
                                            if (draw_point3.X != 0 || draw_point3.Y != 0)
                                                offset = _f3df_(graphics, offset, draw_point3);
                                        }
                                    }
                                    // Shape previews by edit mode. _f29a_ is the first point,
                                    // draw_point2 to draw_point4 the later ones, and a point still
                                    // at 0,0 is replaced by the mouse position.
                                    if (_f296_ == _c17_.EditMode._e10_)
                                    {
                                        if (_f29e_ == _c17_._f298_._e30_)
                                        {
                                            PointF startPoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                            PointF endPoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                endPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            graphics.DrawLine(SharedResources._f25d7_(Color.Black), startPoint, endPoint);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode._e23_)
                                    {
                                        if (_f29e_ == _c17_._f298_._e30_)
                                        {
                                            PointF startPoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                            PointF endPoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                endPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            graphics.DrawLine(SharedResources._f25d7_(Color.Black), startPoint, endPoint);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode.DrawPolyLine)
                                    {
                                        // Polyline preview: all stored points in _f29d_ plus a
                                        // trailing point at draw_point2 or the mouse; nothing is
                                        // drawn without stored points.
                                        if (_f29e_ == _c17_._f298_._e30_ && _f29d_ != null && _f29d_.Count > 0)
                                        {
                                            PointF lastPoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                lastPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            // One extra slot holds the trailing point.
                                            PointF[] polyPoints = new PointF[_f29d_.Count + 1];
                                            for (int pointIndex = 0; pointIndex < _f29d_.Count; pointIndex++)
                                                polyPoints[pointIndex] = new PointF((float)(_f29d_[pointIndex].X * zoom + offset.X), (float)(_f29d_[pointIndex].Y * zoom + offset.Y));
                                            polyPoints[_f29d_.Count] = lastPoint;
                                            graphics.DrawLines(SharedResources._f25d7_(Color.Black), polyPoints);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode.DrawRectangle)
                                    {
                                        if (_f29e_ == _c17_._f298_._e30_)
                                        {
                                            PointF startPoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                            PointF endPoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                endPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            // The rectangle is normalized with Min and Abs, so
                                            // dragging up or left also draws a rectangle of
                                            // positive size.
                                            float left = Math.Min(endPoint.X, startPoint.X);
                                            float top = Math.Min(endPoint.Y, startPoint.Y);
                                            float width = Math.Abs(endPoint.X - startPoint.X);
                                            float height = Math.Abs(endPoint.Y - startPoint.Y);
                                            graphics.DrawRectangle(SharedResources._f25d7_(Color.Black), left, top, width, height);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode.DrawCircle)
                                    {
                                        if (_f29e_ == _c17_._f298_._e30_)
                                        {
                                            PointF centerPoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                            PointF edgePoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                edgePoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            // Circle radius is the distance from center to edge
                                            // point; 100,100 to 130,140 gives 50.
                                            float radius = (float)FTCompare._f2fec_(centerPoint, new PointF(edgePoint.X, edgePoint.Y));
                                            graphics.DrawEllipse(SharedResources._f25d7_(Color.Black), centerPoint.X - radius, centerPoint.Y - radius, 2 * radius, 2 * radius);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode.DrawEllipse)
                                    {
                                        if (_f29e_ == _c17_._f298_._e30_)
                                        {
                                            PointF centerPoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                            PointF edgePoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                edgePoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            // In the first phase the ellipse is a circle whose
                                            // radius is the horizontal distance only.
                                            float radius = (float)Math.Abs(centerPoint.X - edgePoint.X);
                                            graphics.DrawEllipse(SharedResources._f25d7_(Color.Black), centerPoint.X - radius, centerPoint.Y - radius, 2 * radius, 2 * radius);
                                        }
                                        else if (_f29e_ == _c17_._f298_._e31_ || _f29e_ == _c17_._f298_._e32_)
                                        {
                                            PointF centerPoint = new PointF((float)(_f29a_.X * zoom + offset.X), (float)(_f29a_.Y * zoom + offset.Y));
                                            PointF edgePoint = mousePos;
                                            if (draw_point3.X != 0 || draw_point3.Y != 0)
                                                edgePoint = new PointF((float)(draw_point3.X * zoom + offset.X), (float)(draw_point3.Y * zoom + offset.Y));
                                            // In later phases the X radius comes from draw_point2
                                            // and the Y radius from the third point.
                                            float radiusX = (float)Math.Abs(centerPoint.X - (draw_point2.X * zoom + offset.X));
                                            float radiusY = (float)Math.Abs(centerPoint.Y - edgePoint.Y);
                                            graphics.DrawEllipse(SharedResources._f25d7_(Color.Black), centerPoint.X - radiusX, centerPoint.Y - radiusY, 2 * radiusX, 2 * radiusY);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode._e1e_ || _f296_ == _c17_.EditMode._e1f_ || _f296_ == _c17_.EditMode._e20_)
                                    {
                                        // Modes _e1e_, _e1f_ and _e20_ preview a three-sided box
                                        // from the base point _f29a_, a width point and a height
                                        // point; in phase _e30_ the height point equals the width
                                        // point.
                                        if (_f29e_ == _c17_._f298_._e30_ || _f29e_ == _c17_._f298_._e31_)
                                        {
                                            PointF secondPoint = mousePos;
                                            PointF thirdPoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                secondPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            if (draw_point3.X != 0 || draw_point3.Y != 0)
                                                thirdPoint = new PointF((float)(draw_point3.X * zoom + offset.X), (float)(draw_point3.Y * zoom + offset.Y));
                                            PointD basePoint = new PointD(_f29a_.X * zoom + offset.X, _f29a_.Y * zoom + offset.Y);
                                            PointD widthPoint = new PointD(secondPoint);
                                            PointD heightPoint = new PointD(thirdPoint);
                                            double angle = 0;
                                            if (_f29e_ == _c17_._f298_._e30_)
                                                heightPoint = widthPoint;
                                            // _e1f_ uses a fixed 90 degrees; _e20_ uses 360 minus
                                            // the direction from base to width point. Example: 100
                                            // right and 100 up gives atan2 -45, so an angle of
                                            // 405.
                                            if (_f296_ == _c17_.EditMode._e1f_ || _f296_ == _c17_.EditMode._e20_)
                                            {
                                                if (_f296_ == _c17_.EditMode._e1f_)
                                                    angle = 90;
                                                else
                                                    angle = 360 - Math.Atan2(widthPoint.Y - basePoint.Y, widthPoint.X - basePoint.X) / Math.PI * 180;
                                                // Both points are turned back by the angle with
                                                // _f26ca_, which is called with 1 for the X result
                                                // and 0 for the Y result; the box is then built
                                                // axis-aligned and turned forward by the same angle.
                                                double rotatedWidthX = FTObject._f26ca_(1, -angle, widthPoint.X - basePoint.X, widthPoint.Y - basePoint.Y) + basePoint.X;
                                                double rotatedWidthY = FTObject._f26ca_(0, -angle, widthPoint.X - basePoint.X, widthPoint.Y - basePoint.Y) + basePoint.Y;
                                                widthPoint = new PointD(rotatedWidthX, rotatedWidthY);
                                                double rotatedHeightX = FTObject._f26ca_(1, -angle, heightPoint.X - basePoint.X, heightPoint.Y - basePoint.Y) + basePoint.X;
                                                double rotatedHeightY = FTObject._f26ca_(0, -angle, heightPoint.X - basePoint.X, heightPoint.Y - basePoint.Y) + basePoint.Y;
                                                heightPoint = new PointD(rotatedHeightX, rotatedHeightY);
                                            }
                                            // The corner combines the width point's X and the
                                            // height point's Y; the height corner uses X 0
                                            // relative to the base.
                                            double cornerX = FTObject._f26ca_(1, angle, widthPoint.X - basePoint.X, heightPoint.Y - basePoint.Y) + basePoint.X;
                                            double cornerY = FTObject._f26ca_(0, angle, widthPoint.X - basePoint.X, heightPoint.Y - basePoint.Y) + basePoint.Y;
                                            double widthX = FTObject._f26ca_(1, angle, widthPoint.X - basePoint.X, widthPoint.Y - basePoint.Y) + basePoint.X;
                                            double widthY = FTObject._f26ca_(0, angle, widthPoint.X - basePoint.X, widthPoint.Y - basePoint.Y) + basePoint.Y;
                                            double heightX = FTObject._f26ca_(1, angle, 0, heightPoint.Y - basePoint.Y) + basePoint.X;
                                            double heightY = FTObject._f26ca_(0, angle, 0, heightPoint.Y - basePoint.Y) + basePoint.Y;
                                            // Three sides are drawn: base to height corner, width
                                            // point to corner, and height corner to corner.
                                            graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)basePoint.X, (float)basePoint.Y, (float)heightX, (float)heightY);
                                            graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)widthX, (float)widthY, (float)cornerX, (float)cornerY);
                                            graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)heightX, (float)heightY, (float)cornerX, (float)cornerY);
                                        }
                                    }
                                    else if (_f296_ == _c17_.EditMode._e22_)
                                    {
                                        PointF secondPoint = mousePos;
                                        PointF thirdPoint = mousePos;
                                        if (draw_point2.X != 0 || draw_point2.Y != 0)
                                            secondPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                        if (draw_point3.X != 0 || draw_point3.Y != 0)
                                            thirdPoint = new PointF((float)(draw_point3.X * zoom + offset.X), (float)(draw_point3.Y * zoom + offset.Y));
                                        // Mode _e22_ previews two lines: first to second point,
                                        // then horizontally from the second point to the third
                                        // point's X.
                                        PointD firstPointD = new PointD(_f29a_.X * zoom + offset.X, _f29a_.Y * zoom + offset.Y);
                                        PointD secondPointD = new PointD(secondPoint);
                                        PointD thirdPointD = new PointD(thirdPoint);
                                        graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)firstPointD.X, (float)firstPointD.Y, (float)secondPointD.X, (float)secondPointD.Y);
                                        graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)secondPointD.X, (float)secondPointD.Y, (float)thirdPointD.X, (float)secondPointD.Y);
                                    }
                                    else if (_f296_ == _c17_.EditMode._e21_)
                                        if (_f29e_ == _c17_._f298_._e30_ || _f29e_ == _c17_._f298_._e31_ || _f29e_ == _c17_._f298_._e32_)
                                        {
                                            PointF secondPoint = mousePos;
                                            PointF thirdPoint = mousePos;
                                            if (draw_point2.X != 0 || draw_point2.Y != 0)
                                                secondPoint = new PointF((float)(draw_point2.X * zoom + offset.X), (float)(draw_point2.Y * zoom + offset.Y));
                                            if (draw_point3.X != 0 || draw_point3.Y != 0)
                                                thirdPoint = new PointF((float)(draw_point3.X * zoom + offset.X), (float)(draw_point3.Y * zoom + offset.Y));
                                            PointD centerD = new PointD(_f29a_.X * zoom + offset.X, _f29a_.Y * zoom + offset.Y);
                                            PointD startD = new PointD(secondPoint);
                                            PointD endD = new PointD(thirdPoint);
                                            // Arc mode _e21_: before the last phase, two radius
                                            // lines from the center to the start and end points;
                                            // in phase _e30_ the end equals the start.
                                            if (_f29e_ == _c17_._f298_._e30_)
                                                endD = startD;
                                            if (_f29e_ != _c17_._f298_._e32_)
                                            {
                                                graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)centerD.X, (float)centerD.Y, (float)startD.X, (float)startD.Y);
                                                graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)centerD.X, (float)centerD.Y, (float)endD.X, (float)endD.Y);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // The radius point comes from draw_point4 once
                                                    // draw_point3 is set, otherwise from the mouse.
                                                    PointF radiusPoint = mousePos;
                                                    if (draw_point3.X != 0 || draw_point3.Y != 0)
                                                        radiusPoint = new PointF((float)(draw_point4.X * zoom + offset.X), (float)(draw_point4.Y * zoom + offset.Y));
                                                    PointD radiusD = new PointD(radiusPoint);
                                                    double radius = FTCompare._f2fec_(centerD, radiusD);
                                                    RectangleD arcRect = new RectangleD(new PointD(centerD.X - radius, centerD.Y - radius), new _s19_(2 * radius, 2 * radius));
                                                    // A zero radius draws nothing and leaves _f359_ and
                                                    // _f35a_ unchanged.
                                                    if (arcRect.Height > 0 && arcRect.Width > 0)
                                                    {
                                                        // Angles in degrees, normalized to 0 to 360, with
                                                        // the end raised by 360 when below the start so the
                                                        // sweep end minus start is positive.
                                                        double startAngle = Math.Atan2(startD.Y - centerD.Y, startD.X - centerD.X) / Math.PI * 180;
                                                        double endAngle = Math.Atan2(endD.Y - centerD.Y, endD.X - centerD.X) / Math.PI * 180;
                                                        double radiusAngle = Math.Atan2(radiusD.Y - centerD.Y, radiusD.X - centerD.X) / Math.PI * 180;
                                                        while (startAngle < 0)
                                                            startAngle += 360;
                                                        while (endAngle < 0)
                                                            endAngle += 360;
                                                        while (radiusAngle < 0)
                                                            radiusAngle += 360;
                                                        if (endAngle < startAngle)
                                                            endAngle += 360;
                                                        // Short lines join the start and end points to the
                                                        // arc's actual ends on the radius circle.
                                                        double arcStartX = centerD.X + (Math.Cos(startAngle * Math.PI / 180) * radius);
                                                        double arcStartY = centerD.Y + (Math.Sin(startAngle * Math.PI / 180) * radius);
                                                        graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)startD.X, (float)startD.Y, (float)arcStartX, (float)arcStartY);
                                                        double arcEndX = centerD.X + (Math.Cos(endAngle * Math.PI / 180) * radius);
                                                        double arcEndY = centerD.Y + (Math.Sin(endAngle * Math.PI / 180) * radius);
                                                        graphics.DrawLine(SharedResources._f25d7_(Color.Black), (float)endD.X, (float)endD.Y, (float)arcEndX, (float)arcEndY);
                                                        // The sweep is flipped to the other side when the
                                                        // radius point does not lie inside the short sweep.
                                                        // Example: start 0, end 90, radius point at 45 keeps
                                                        // 90; radius point at 200 gives -(360 - 90) = -270.
                                                        double sweepAngle = endAngle - startAngle;
                                                        if (sweepAngle > 180)
                                                        {
                                                            if (radiusAngle >= endAngle - 360 && radiusAngle <= startAngle || (endAngle <= 360 && radiusAngle >= endAngle && radiusAngle <= startAngle + 360))
                                                                sweepAngle = -(360 - sweepAngle);
                                                        }
                                                        else if (!(radiusAngle >= startAngle && radiusAngle <= endAngle) && !(endAngle >= 360 && startAngle <= radiusAngle + 360 && radiusAngle + 360 <= endAngle))
                                                            sweepAngle = -(360 - sweepAngle);
                                                        // The final start and sweep angles are kept in
                                                        // _f359_ and _f35a_ for use outside this method.
                                                        _f359_ = startAngle;
                                                        _f35a_ = sweepAngle;
                                                        graphics.DrawArc(SharedResources._f25d7_(Color.Black), arcRect.ToRectangle(), (float)startAngle, (float)sweepAngle);
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                    // Multi-line preview in mode _ee_ phase _e30_ with an attached
                                    // active connector: when start and target share X or Y,
                                    // _f157d_ - 1 parallel copies are drawn, each one spacing
                                    // further. Example: _f157d_ 3 gives copies at 1 and 2 times
                                    // the spacing.
                                    try
                                    {
                                        if (_f296_ == _c17_.EditMode._ee_ && _f29e_ == _c17_._f298_._e30_ && activeConnector != null && activeConnector.connection != null)
                                        {
                                            double startX = _f29a_.X;
                                            double startY = _f29a_.Y;
                                            double endX = activeConnector.connection.Center.X;
                                            double endY = activeConnector.connection.Center.Y;
                                            if (FTCompare._f2c54_(startX, endX) || FTCompare._f2c54_(startY, endY))
                                            {
                                                bool vertical = FTCompare._f2c54_(startX, endX);
                                                for (int lineIndex = 0; lineIndex < ParentWnd._f157d_ - 1; lineIndex++)
                                                {
                                                    // Spacing is converted from _f157e_ and _f157f_ to
                                                    // document units with Value2PX and the circuit's
                                                    // _f1ddc_ setting.
                                                    double spacing = FTConvert.Value2PX(ParentWnd._f157e_, ParentWnd._f157f_, _f288_._f1ddc_);
                                                    if (vertical)
                                                    {
                                                        startX += spacing;
                                                        endX += spacing;
                                                    }
                                                    else
                                                    {
                                                        startY += spacing;
                                                        endY += spacing;
                                                    }
                                                    graphics.DrawLine(Pens.Black, (float)(offset.X + (startX * zoom)), (float)(offset.Y + (startY * zoom)), (float)(offset.X + (endX * zoom)), (float)(offset.Y + (endY * zoom)));
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // Components in _f2ba_ and _f2bc_ are outlined with the
                                    // selection pen.
                                    if (_f2ba_ != null)
                                    {
                                        RectangleD markedRect = _f2ba_.GraphProps._f276a_(offset.X, offset.Y, scale);
                                        _f33e_._f27c9_(selectionPen, markedRect);
                                    }
                                    if (_f2bc_ != null)
                                    {
                                        RectangleD markedRect = _f2bc_.GraphProps._f276a_(offset.X, offset.Y, scale);
                                        _f33e_._f27c9_(selectionPen, markedRect);
                                    }
                                }
                            }
                            // Rubber-band selection from _f291_ in document units, drawn when it
                            // has a height and the circuit is in its default state or _f4d8_
                            // holds.
                            if (_f291_.Height != 0)
                                if (_f288_._f203a_ == default(FTCircuit._f2039_) || _f4d8_())
                                {
                                    RectangleD selectionRectD = new RectangleD(_f291_.Left * zoom, _f291_.Top * zoom, _f291_.Width * zoom, _f291_.Height * zoom);
                                    Rectangle selectionRect = selectionRectD.ToRectangle();
                                    // Example: left 50, top 40, width -20, height 10 at zoom 2
                                    // with offset 10,10 gives 110,90 size -40 by 20, normalized to
                                    // 70,90 size 40 by 20.
                                    selectionRect.Offset(offset);
                                    if (selectionRect.Width < 0)
                                    {
                                        selectionRect.X += selectionRect.Width;
                                        selectionRect.Width = -selectionRect.Width;
                                    }
                                    if (selectionRect.Height < 0)
                                    {
                                        selectionRect.Y += selectionRect.Height;
                                        selectionRect.Height = -selectionRect.Height;
                                    }
                                    if (selectionRect.Width < 0)
                                    {
                                        selectionRect.X += selectionRect.Width;
                                        selectionRect.Width = -selectionRect.Width;
                                    }
                                    if (selectionRect.Height < 0)
                                    {
                                        selectionRect.Y += selectionRect.Height;
                                        selectionRect.Height = -selectionRect.Height;
                                    }
                                    // Only mode _e6_ fills the rectangle; every mode outlines it.
                                    if (_f296_ == _c17_.EditMode._e6_)
                                        _f33e_._f2b8e_(selectionBrush, selectionRect);
                                    _f33e_._f27c9_(selectionPen, selectionRect);
                                    // The normalized screen rectangle is stored in _f292_.
                                    _f292_ = selectionRect;
                                }
                            // Drag preview in mode _e4_: the cursor over an _e13b_ component
                            // becomes _f2e4_ when a dragged item has a parameter with _f2d85_ at
                            // zero or above, otherwise _f2c7_.
                            if (_f296_ == _c17_.EditMode._e4_ && _f28e_ != null)
                            {
                                double cursorX = mousePos.X - offset.X;
                                double cursorY = mousePos.Y - offset.Y;
                                FTComponent dropComponent = _f3ed_(cursorX / zoom, cursorY / zoom, zoom);
                                if (dropComponent != null && dropComponent._f26c6_ == FTObject.ObjectType._e13b_)
                                {
                                    int parameterCount = 0;
                                    foreach (FTComponent item in _f28e_)
                                        if (item._f2633_ != null && item._f2633_.Parameter != null)
                                            foreach (_c166_._c167_._c194_ parameter in item._f2633_.Parameter.Values)
                                                if (parameter._f2d85_ >= 0)
                                                {
                                                    parameterCount++;
                                                    break;
                                                }
                                    if (parameterCount > 0)
                                        _f32e_(_f2e4_);
                                    else
                                        _f32e_(_f2c7_);
                                }
                                // The drag preview tests against the invalidated rectangle in
                                // panel pixels, which matches item rectangles that already include
                                // the offset.
                                Rectangle paintRect = clipRect;
                                // Items with _f2a3b_ or _f2a36_ set are not previewed; each item's
                                // errors are ignored.
                                foreach (FTComponent item in _f28e_)
                                    if (item._f2a3b_ == null && item._f2a36_ == null)
                                        try
                                        {
                                            Rectangle itemRect = item.GraphProps._f2768_(offset.X, offset.Y, scale);
                                            // A 4 pixel margin keeps items touching the clip edge
                                            // in the preview.
                                            itemRect.Inflate(4, 4);
                                            if (paintRect.IntersectsWith(itemRect))
                                            {
                                                if (darkBackground)
                                                {
                                                    FTComponent.ComponentGraphics._c12c_._c12f_ drawOptions = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
                                                    drawOptions._f1ddc_ = _f288_._f1ddc_;
                                                    drawOptions._f36c_ = darkBackground;
                                                    item.GraphProps.Draw(graphics, scale, offset, drawOptions);
                                                }
                                                else
                                                    item.GraphProps.Draw(graphics, scale, offset, _f288_._f1ddc_);
                                            }
                                            // Dragged items' lines use their stored colors, with
                                            // black turned white on a dark background, and each
                                            // line is drawn once at its first segment inside the
                                            // clip.
                                            foreach (FTConnector itemConnector in item)
                                            {
                                                FTLine itemLine = itemConnector.line;
                                                if (itemLine != null && itemLine.GraphProps.point != null)
                                                    for (int pointIndex = 1; pointIndex < itemLine.GraphProps.point.Count; pointIndex++)
                                                    {
                                                        PointD segmentStart = itemLine.Point(pointIndex - 1);
                                                        PointD segmentEnd = itemLine.Point(pointIndex);
                                                        Rectangle segmentBounds = new Rectangle((int)((itemConnector.Origin.X + 5 + Math.Min(segmentStart.X, segmentEnd.X)) * scale), (int)((itemConnector.Origin.Y + 5 + Math.Min(segmentStart.Y, segmentEnd.Y)) * scale), (int)(Math.Abs(segmentEnd.X - segmentStart.X) * scale), (int)(Math.Abs(segmentEnd.Y - segmentStart.Y) * scale));
                                                        segmentBounds.Inflate(3, 3);
                                                        if (paintRect.IntersectsWith(segmentBounds))
                                                        {
                                                            Pen itemPen = null;
                                                            if (darkBackground && FTCompare._f2fe3_(itemLine.GraphProps.color, Color.Black))
                                                                itemPen = SharedResources._f25d7_(scale, Color.White, scale * itemLine.GraphProps.thickness, itemLine.GraphProps.style);
                                                            else
                                                                itemPen = SharedResources._f25d7_(scale, itemLine.GraphProps.color, scale * itemLine.GraphProps.thickness, itemLine.GraphProps.style);
                                                            itemLine.Draw(graphics, itemPen, new _s19_(itemConnector.Origin.X + 5, itemConnector.Origin.Y + 5), 1, 1, scale, _f288_._f1ddc_, new SizeF(offset), -1, null, false, false, false);
                                                            break;
                                                        }
                                                    }
                                            }
                                        }
                                        catch
                                        {
                                        }
                            }
                            // Last queue output: everything still queued is drawn above all direct
                            // drawing and the queue is cleared.
                            if (_f33e_ != null)
                                _f33e_.Draw(graphics, 0, 0, default(RectangleD));
                            _f33e_.Clear(true);
                            // Alignment guides from _f294_ and _f295_ are drawn as red dashed
                            // lines through the queue, which is drawn and cleared again.
                            if (_f294_.Count > 0 || _f295_.Count > 0)
                            {
                                foreach (_s17_ guide in _f294_)
                                {
                                    _f33e_.AddLine(SharedResources._f25d7_(Color.Red, LineStyle.STY_DASH), (int)((guide.p1.X * scale) + offset.X), (int)((guide.p1.Y * scale) + offset.Y), (int)((guide.p2.X * scale) + offset.X), (double)(int)((guide.p2.Y * scale) + offset.Y));
                                }
                                foreach (_s17_ guide in _f295_)
                                {
                                    _f33e_.AddLine(SharedResources._f25d7_(Color.Red, LineStyle.STY_DASH), (int)((guide.p1.X * scale) + offset.X), (int)((guide.p1.Y * scale) + offset.Y), (int)((guide.p2.X * scale) + offset.X), (double)(int)((guide.p2.Y * scale) + offset.Y));
                                }
                                if (_f33e_ != null)
                                    _f33e_.Draw(graphics, 0, 0, default(RectangleD));
                                _f33e_.Clear(true);
                            }
                            // _f1447_ runs once drawing succeeded; a failure earlier in the lock
                            // skips it.
                            ParentWnd._f1447_();
                        }
                        catch
                        {
                        }
                    }
                    // Unless _f2524_ is set, the buffered image is copied to the paint event's
                    // Graphics, which is the target the buffer was allocated against.
                    if (!SharedResources._f2524_)
                    {
                        buffer.Render();
                        buffer.Render(screenGraphics);
                    }
                }
                catch
                {
                }
                // The buffer is disposed whether drawing succeeded or failed; it is still null
                // when allocation itself threw.
                if (buffer != null)
                    buffer.Dispose();
                // The published clip location is reset to 0,0 once painting is over.
                SharedResources._f252e_ = new Point();
            }
			catch
			{
			}
		}
    }
}
