/*
 * Keeps the drawing view of the circuit in _f288_ in step with user actions: line-shape menu
 * commands, zoom and scroll, switching between the drawing and a parts-list view, layout of
 * rulers, splitters and page list, page stepping, cursor loading and flash-animation queries.
 * Every zoom request ends in _f315_, which clamps the zoom, resizes DrawPanel's virtual scroll
 * area from the circuit extent, sets the scroll offset _f2fa_ and notifies ParentWnd through
 * _f121a_. The zoom, _f2fa_ and the view mode _f2a0_ are shared by most methods here. _f32f_
 * recomputes the control layout and is called on load and after each view switch.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvviVan
{
  public partial class _c17_ :
  Form
	{
		/// <summary>
		/// Line context menu, Straight line: the selected lines are drawn straight (_f2673_).
		/// </summary>
		private void _f303_( object sender, EventArgs e )
		{
			// A null or empty selection does nothing at all; _f21d5_ is only called once there is
			// at least one line to work on.
			List<GalriVia.FTLine> sel_lines = _f288_._f24c7_(-1);
			if (sel_lines != null && sel_lines.Count > 0)
			{
        // _f21d5_ opens a step that is closed either by _f220a_ with the action name when some
        // line changed, or by _f220c_ when every selected line already had _f2673_ set.
        _f288_._f21d5_();
				bool something_happened = false;
				foreach (GalriVia.FTLine ft_line in sel_lines)
				{
					// Only lines whose flag differs are touched. With three selected lines, one of
					// them already straight, two lines change and the step is still committed
					// once.
					if(!ft_line.GraphProps._f2673_)
					{
						ft_line.GraphProps._f2673_ = true;
						something_happened = true;
					}
				}
				if(something_happened)
				{
					// After a change the step is committed, the circuit is flagged as changed and
					// ParentWnd is notified through _f121a_.
					_f288_._f220a_("~ActionEditProperties", true);
					_f288_.SetChangedFlag();
					ParentWnd._f121a_();
				}
				else _f288_._f220c_();
			}
		}

		/// <summary>
		/// Line context menu, Orthogonal line: the selected lines are drawn orthogonal again.
		/// </summary>
		private void _f304_( object sender, EventArgs e )
		{
			// Mirror of _f303_: it clears _f2673_ instead of setting it, with the same open,
			// commit or close sequence.
			List<GalriVia.FTLine> sel_lines = _f288_._f24c7_(-1);
			if (sel_lines != null && sel_lines.Count > 0)
			{
				_f288_._f21d5_();
				bool something_happened = false;
				foreach (GalriVia.FTLine ft_line in sel_lines)
				{
					if (ft_line.GraphProps._f2673_)
					{
						ft_line.GraphProps._f2673_ = false;
						something_happened = true;
					}
				}
				if (something_happened)
				{
					_f288_._f220a_("~ActionEditProperties", true);
					_f288_.SetChangedFlag();
					ParentWnd._f121a_();
				}
				else _f288_._f220c_();
			}
		}

    public bool _f305_()
    {
      // Mouse capture lives on DrawPanel, not on the form, so both accessors read or write
      // DrawPanel.Capture.
      return DrawPanel.Capture;
    }

    public void SetCapture( bool capture )
    {
      DrawPanel.Capture = capture;
    }

    public void _f306_( GalriVia.FTCircuit._cee_<GalriVia.FTComponent> list, Point offset, double ori_basic_unit, bool alternate_mode, bool convert_unit_system )
    {
      // _f306_ stores the component list in _f28e_, sets edit mode _e4_ and the sub-mode from
      // alternate_mode, and sets _f28f_ with a zero-size rectangle _f291_ at the offset.
      _f28e_ = list;
      // The list is tagged with ori_basic_unit before _f2146_ is called, so _f2146_ receives it
      // with that unit plus the circuit's _f1ddc_ as second argument.
      if ( ori_basic_unit != _f28e_._f1ddc_ ) _f28e_._f1ddc_ = ori_basic_unit;
      GalriVia.FTCircuit._f2146_( _f28e_, _f288_._f1ddc_ );
      _f296_ = EditMode._e4_;
      if ( alternate_mode ) _f29e_ = _f298_._e34_;
      else _f29e_ = _f298_.NormalMode;
      if ( convert_unit_system ) GalriVia.FTCircuit._f205c_( ParentWnd._f11e2_._f112a_, list );
      _f28f_ = true;
      // The offset is scaled by the circuit's _f1ddc_ and truncated: offset (10, 4) with _f1ddc_
      // 2.5 gives (25, 10). _f307_ and _f308_ use their offset unscaled.
      _f291_ = new Rectangle( (int)(offset.X * _f288_._f1ddc_), (int)(offset.Y * _f288_._f1ddc_), 0, 0 );
    }

    public void _f307_( EditMode em, _f298_ emm, GalriVia.FTConnector con, GalriVia.FTConnector tri, GalriVia.FTComponent lp1, GalriVia.FTComponent lp2, GalriVia.PointD p1, Point offset )
    {
      // Stores the connector-based state in the mode fields, sets _f28f_ and resets _f291_ to a
      // zero-size rectangle at the offset.
      _f296_ = em;
      _f29e_ = emm;
      _f2ac_ = con;
      _f2ad_ = tri;
      _f2c1_ = lp1;
      _f2c2_ = lp2;
      _f29a_ = p1;
      _f28f_ = true;
      _f291_ = new Rectangle( offset.X, offset.Y, 0, 0 );
    }

    public void _f308_( EditMode em, _f298_ emm, GalriVia.FTLine hl, int segment_index, GalriVia.FTComponent lp1, GalriVia.FTComponent lp2, Point offset )
    {
      // Same pattern as _f307_, but records a line and its segment index instead of connectors and
      // a point.
      _f296_ = em;
      _f29e_ = emm;
      _f2af_ = hl;
      _f2b0_ = segment_index;
      _f2c1_ = lp1;
      _f2c2_ = lp2;
      _f28f_ = true;
      _f291_ = new Rectangle( offset.X, offset.Y, 0, 0 );
    }

    public void InvalidateAllViews( bool force_refresh )
    {
      // Without force_refresh nothing is redrawn while _f203a_ is Start. Forced refreshes, such as
      // those from page stepping, always go through.
      if ( !force_refresh && _f288_._f203a_ == GalriVia.FTCircuit._f2039_.Start ) return;
      ParentWnd.InvalidateAllViews( _f288_, force_refresh );
    }

    public void InvalidateAllViews( GalriVia.RectangleD rect, bool force_refresh )
    {
      ParentWnd.InvalidateAllViews( _f288_, rect, force_refresh );
    }

    public void InvalidateAllViews( GalriVia.RectangleD[] rects, bool force_refresh )
    {
      InvalidateAllViews( force_refresh );
    }

    public void ResetAllPartsLists( bool force_refresh )
    {
      ParentWnd._f309_( _f288_, force_refresh );
    }

    public void _f30a_()
    {
      // In the parts-list view (_e36_) the list is rebuilt instead of repainting the form.
      if ( _f2a0_ == _f29f_._e36_ )
      {
        UpdatePartsList( true );
        return;
      }
      this.Invalidate();
    }

    public double _f30b_()
    {
      // Resets the zoom to 1.0, or to dpi_scale when that exceeds 1.05. A dpi_scale of 1.5 gives
      // zoom 1.5, while 1.04 still gives 1.0.
      double new_zoom = 1.0;
      if ( GalriVia.SharedResources.dpi_scale > 1.05 ) new_zoom = GalriVia.SharedResources.dpi_scale;
      // center_mouse_cursor is false, so the panel centre stays fixed while zooming.
      return Zoom( new_zoom, false );
    }

    public double Zoom( double new_zoom, bool center_mouse_cursor )
    {
      return Zoom( new_zoom, center_mouse_cursor, default(GalriVia.PointD) );
    }

    public double Zoom( double new_zoom, bool center_mouse_cursor, GalriVia.PointD scroll_offset )
    {
      // Requests outside the allowed zoom range are ignored and the current zoom is returned
      // unchanged, unlike _f315_, which clamps.
      if ( new_zoom <= _f28a_ && new_zoom >= _f289_ )
      {
        double old_zoom = zoom;
        GalriVia.PointD old_pos = _f2fa_;
        Point center = System.Windows.Forms.Cursor.Position;
        // The cursor is used as the fixed point only when asked for and when ParentWnd._f1203_
        // maps its screen position to this form. Otherwise the centre of DrawPanel is used.
        if ( !center_mouse_cursor || ParentWnd._f1203_( center ) != this )
          center = new Point( DrawPanel.ClientRectangle.Width / 2, DrawPanel.ClientRectangle.Height / 2 );
        else
          center = DrawPanel.PointToClient( center );
        // The code treats _f2fa_ as negative when read but assigns positive values, hence the
        // negations. Example: zoom 1, _f2fa_.X -100 and centre x 200 give doc_x 300. At zoom 2,
        // new_x = -600 + 200 = -400, so scroll_pos.X is 400 and document x 300 stays under screen
        // x 200.
        double doc_x = (center.X - old_pos.X) / old_zoom;
        double doc_y = (center.Y - old_pos.Y) / old_zoom;
        double new_x = -doc_x * new_zoom + center.X;
        double new_y = -doc_y * new_zoom + center.Y;
        GalriVia.PointD scroll_pos = new GalriVia.PointD( -new_x, -new_y );
        scroll_pos.Offset( scroll_offset );
        return _f315_( new_zoom, scroll_pos );
      }
      return zoom;
    }

    public double ZoomIn( bool center_mouse_cursor )
    {
      // Steps up by a factor of 1.25, capped at _f28a_; 1.0 becomes 1.25. At the cap, the zoom is
      // unchanged and the computed scroll equals the current one, so _f315_ returns early.
      double new_zoom = zoom * 1.25;
      if ( new_zoom > _f28a_ ) new_zoom = _f28a_;
      Zoom( new_zoom, center_mouse_cursor );
      return zoom;
    }

    public double ZoomOut( bool center_mouse_cursor )
    {
      // Steps down by the same factor, floored at _f289_; 1.0 becomes 0.8.
      double new_zoom = zoom / 1.25;
      if ( new_zoom < _f289_ ) new_zoom = _f289_;
      Zoom( new_zoom, center_mouse_cursor );
      return zoom;
    }

    public void HandleMouseWheel( MouseEventArgs e )
    {
      DrawPanel._f313_( e );
    }

    protected override void OnMouseWheel( MouseEventArgs e )
    {
      // Wheel events on the form are handed to ParentWnd. HandleMouseWheel is the way back in,
      // forwarding them to DrawPanel._f313_.
      ParentWnd.SendMouseWheelEvent( e );
    }

    public GalriVia.PointD _f314_( GalriVia._s19_ Delta )
    {
      // Negates the current offset and subtracts Delta. If _f2fa_ reads (-50, -20) and Delta is
      // (10, 5), (40, 15) is assigned.
      _f2fa_ = new GalriVia.PointD( -_f2fa_.X - Delta.Width, -_f2fa_.Y - Delta.Height );
      ParentWnd._f121a_();
      return _f2fa_;
    }

    public double _f315_( double new_zoom, GalriVia.PointD scroll_pos )
    {
      try
      {
        // The parts-list view has no drawing to scale, so the zoom is left as it is.
        if ( _f2a0_ == _f29f_._e36_ ) return zoom;
        double old_zoom = zoom;
        GalriVia.PointD old_pos = _f2fa_;
        // Unlike Zoom, out-of-range values are clamped here rather than rejected.
        new_zoom = System.Math.Min( System.Math.Max( new_zoom, _f289_ ), _f28a_ );
        // Returns early when both the zoom and the scroll position already match by
        // FTCompare._f2c54_, which avoids a needless resize and repaint.
        if ( GalriVia.FTCompare._f2c54_( new_zoom, old_zoom ) && GalriVia.FTCompare._f2c54_( scroll_pos, new GalriVia.PointD( -old_pos.X, -old_pos.Y ) ) ) return old_zoom;
        if ( new_zoom >= _f289_ && new_zoom <= _f28a_ )
        {
          _f2f6_();
          // A zoom that _f2c54_ finds equal to its nearest integer is snapped to that integer, so
          // 2.0000001 would be stored as 2.
          if ( GalriVia.FTCompare._f2c54_( new_zoom, (float)(int)(new_zoom + 0.5) ) ) new_zoom = (int)(new_zoom + 0.5);
          zoom = new_zoom;
        }
        // The requested position is compared with the old offset scaled by the zoom ratio. With an
        // old offset of 100 at zoom 1 and new zoom 2, a scroll_pos.X of 200 counts as unchanged
        // and _f2fa_ is not assigned.
        bool scroll_changed = !GalriVia.FTCompare._f2c54_( scroll_pos.X, -old_pos.X * zoom / old_zoom ) || !GalriVia.FTCompare._f2c54_( scroll_pos.Y, -old_pos.Y * zoom / old_zoom );
        // The virtual size is the largest of _f28b_ by _f28c_, the _f1ba5_ dimensions plus 10, and
        // 105% of the drawing's right and bottom extent. For example, a right edge of 400 needs
        // 420, which is then multiplied by the zoom.
        double width = System.Math.Max( _f28b_, _f288_._f1ba5_._ff66_ + 10.0 );
        double height = System.Math.Max( _f28c_, _f288_._f1ba5_._ff67_ + 10.0 );
        GalriVia.RectangleD extent = _f288_.GetRealExtent();
        width = System.Math.Max( width, extent.Right * 1.05 );
        height = System.Math.Max( height, extent.Bottom * 1.05 );
        DrawPanel.AutoScrollMinSize = new Size( (int)(width * zoom), (int)(height * zoom) );
        this.Invalidate();
        // The offset is assigned after AutoScrollMinSize, so it is applied against the new scroll
        // size.
        if ( scroll_changed ) _f2fa_ = new GalriVia.PointD( scroll_pos.X, scroll_pos.Y );
        ParentWnd._f121a_();
      }
      catch
      {
      }
      // Any exception in the steps above is swallowed; the current zoom is returned either way.
      return zoom;
    }

    public bool _f319_()
    {
      try
      {
        // Uses the same size rule as _f315_. When the drawing extends past 105% of the current
        // base size, _f315_ is run again at the zoom from _f28d_ with the current scroll, which
        // recomputes the scroll area; the method then returns true.
        double width = System.Math.Max( _f28b_, _f288_._f1ba5_._ff66_ + 10.0 );
        double height = System.Math.Max( _f28c_, _f288_._f1ba5_._ff67_ + 10.0 );
        GalriVia.RectangleD extent = _f288_.GetRealExtent();
        if ( width < extent.Right * 1.05 || height < extent.Bottom * 1.05 )
        {
          _f315_( _f28d_(), new GalriVia.PointD( -_f2fa_.X, -_f2fa_.Y ) );
          return true;
        }
      }
      catch
      {
      }
      return false;
    }

    public void FitToWindow( double max_zoom )
    {
      // The zoom limit is scaled by dpi_scale when that exceeds 1.05. The whole fit is bracketed
      // by _f216f_ and _f2171_.
      if ( GalriVia.SharedResources.dpi_scale > 1.05 ) max_zoom *= GalriVia.SharedResources.dpi_scale;
      _f288_._f216f_();
      // If anything below throws, the Components reference held here is assigned back to the
      // circuit.
      GalriVia.FTCircuit._cee_<GalriVia.FTComponent> saved_components = _f288_.Components;
      try
      {
        GalriVia.FTCircuit._cee_<GalriVia.FTComponent> base_layer = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>( _f288_.Components.Count, _f288_._f1ddc_ );
        GalriVia.FTCircuit._cee_<GalriVia.FTComponent> upper_layers = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>( _f288_.Components.Count, _f288_._f1ddc_ );
        foreach ( GalriVia.FTComponent comp in _f288_.Components )
        {
          if ( comp.GraphProps.layer < 1 )
          {
            // Components below layer 1 form the base group, except those with the designation
            // "$DIV_RULER_COMP". All other components form the upper group, whose extent depends
            // on _f2a7_.
            if ( comp.designation != "$DIV_RULER_COMP" ) base_layer.Add( comp );
          }
          else upper_layers.Add( comp );
        }
        GalriVia.RectangleD base_extent = GalriVia.FTCircuit.GetRealExtent( base_layer );
        GalriVia.RectangleD layer_extent = GalriVia.FTCircuit.GetRealExtent( _f2a7_, upper_layers );
        if ( base_extent.X < 0.0 || base_extent.Y < 0.0 || layer_extent.X < 0.0 || layer_extent.Y < 0.0 )
        {
          _f288_._f21d5_();
          // Each group is shifted on its own, only along axes with a negative origin. A base
          // extent at X -30, Y 12 is moved by (30, 0).
          if ( base_extent.X < 0.0 && base_extent.Y < 0.0 ) GalriVia.FTCircuit._f5a4_( base_layer, new GalriVia.PointD( -base_extent.X, -base_extent.Y ) );
          else if ( base_extent.X < 0.0 ) GalriVia.FTCircuit._f5a4_( base_layer, new GalriVia.PointD( -base_extent.X, 0.0 ) );
          else if ( base_extent.Y < 0.0 ) GalriVia.FTCircuit._f5a4_( base_layer, new GalriVia.PointD( 0.0, -base_extent.Y ) );
          if ( layer_extent.X < 0.0 && layer_extent.Y < 0.0 ) GalriVia.FTCircuit._f5a4_( upper_layers, new GalriVia.PointD( -layer_extent.X, -layer_extent.Y ) );
          else if ( layer_extent.X < 0.0 ) GalriVia.FTCircuit._f5a4_( upper_layers, new GalriVia.PointD( -layer_extent.X, 0.0 ) );
          else if ( layer_extent.Y < 0.0 ) GalriVia.FTCircuit._f5a4_( upper_layers, new GalriVia.PointD( 0.0, -layer_extent.Y ) );
          _f288_._f220a_( "~ActionMoveObjects", true );
          _f288_.SetChangedFlag();
        }
        GalriVia.RectangleD extent = _f288_.GetRealExtent( _f2a7_ );
        // Adds a margin of 6 on each side, so a 100 by 50 extent becomes 112 by 62.
        extent.Inflate( 6.0, 6.0 );
        // Extents of 2 or less in either direction are not fitted, so an empty drawing keeps its
        // zoom.
        if ( extent.Width > 2.0 && extent.Height > 2.0 )
        {
          _f28d_();
          // Takes the smaller ratio so both axes fit. A panel of 800 by 600 and an extent of 400
          // by 200 give 2 and 3, so 2, which is then clamped to the zoom range and max_zoom.
          double zoom_x = DrawPanel.ClientRectangle.Width / extent.Width;
          double zoom_y = DrawPanel.ClientRectangle.Height / extent.Height;
          double new_zoom = System.Math.Min( zoom_x, zoom_y );
          if ( new_zoom < _f289_ ) new_zoom = _f289_;
          if ( new_zoom > _f28a_ ) new_zoom = _f28a_;
          if ( new_zoom > max_zoom ) new_zoom = max_zoom;
          // Centres the extent. With extent X 10, width 400, zoom 2 and panel width 800: (10 -
          // (400 - 400) / 2) * 2 = 20. With Y 5, height 200 and panel height 600: (5 - 50) * 2 =
          // -90.
          _f315_( new_zoom, new GalriVia.PointD( (extent.X - (DrawPanel.ClientRectangle.Width / new_zoom - extent.Width) / 2.0) * new_zoom, (extent.Y - (DrawPanel.ClientRectangle.Height / new_zoom - extent.Height) / 2.0) * new_zoom ) );
        }
      }
      catch
      {
        _f288_.Components = saved_components;
      }
      // Runs whether or not the try block threw, closing the bracket opened by _f216f_.
      _f288_._f2171_();
    }

    public void FitToWindow()
    {
      FitToWindow( _f28a_ );
    }

    public void _f31c_()
    {
      // Re-applies translated texts to the parts-list control when it exists, the divider tooltip,
      // the page-list panel and the search button.
      if ( _f2ec_ != null ) GalriVia.SharedResources.TranslateControls( _f2ec_ );
      if ( toolStripDividerCorner != null && toolStripButtonDividerProps != null ) toolStripButtonDividerProps.ToolTipText = GalriVia.SharedResources.TransProg( "~TabPageDividerProps" );
      GalriVia.SharedResources.TranslateControls( panelPageList );
      buttonSearch.Text = GalriVia.SharedResources.TransProg( "~ButtonSearch" );
    }

    public void _f31d_( _f29f_ new_view, bool mark_modified )
    {
      if ( new_view == _f29f_._e36_ )
      {
        _f2f6_();
        _f2a0_ = _f29f_._e36_;
        // The circuit's _f2124_ is only rewritten when it differs, and only then is _f2174_ set,
        // if mark_modified allows.
        if ( _f288_._f2124_ != GalriVia.FTCircuit._f2123_._ea6_ )
        {
          if ( mark_modified ) _f288_._f2174_ = true;
          _f288_._f2124_ = GalriVia.FTCircuit._f2123_._ea6_;
        }
        this.AutoScrollMinSize = new Size( 50, 50 );
        // The parts-list control is built once and later only shown again. Leaving the view
        // disposes it, so the next switch builds it anew.
        if ( _f2ec_ == null )
        {
          GalriVia.SharedResources._c11f_ db_info = GalriVia.SharedResources._f25ae_( _f288_, ParentWnd._f7d6_( _f288_ ) );
          // db_name stays null when _f25ae_ returns no info.
          string db_name = db_info != null ? db_info._f25a6_ : null;
          ManageDataBase._c98_ data_base = new ManageDataBase._c98_( ParentWnd._f809_, ParentWnd._f11eb_,
            new ManageDataBase._c98_.GetLastPathDelegate( ParentWnd._f130f_ ),
            new ManageDataBase._c98_.SetLastPathDelegate( ParentWnd._f1310_ ),
            new ManageDataBase._c98_.AddCompLibDelegate( ParentWnd._f806_._f71c_ ),
            new ManageDataBase._c98_.GetCompLibByFileNameDelegate( ParentWnd._f806_._f72e_ ),
            new ManageDataBase._c98_.GetLibsDelegate( ParentWnd._f806_._f71a_ ),
            ParentWnd._f7d6_( _f288_ ), true, ParentWnd._f80d_, db_name, "FluidSIM", ParentWnd._f10ad_, _f288_,
            ParentWnd._f11e2_._f1155_, ParentWnd._f806_._f6cb_, ParentWnd._f11e2_._f1163_, ParentWnd._f11e2_._f1178_,
            ParentWnd._f11e2_._f1177_, ParentWnd._f11e2_._f1175_, ParentWnd._f11e2_._f1176_ );
          _f2ec_ = new PartsListCtrl._c205_(
            new PartsListCtrl.UpdateMenuCallBackDelegate( ParentWnd._f121a_ ),
            new PartsListCtrl.RefreshCallBackDelegate( ParentWnd.InvalidateAllViews ),
            new PartsListCtrl.PartsListPropsCallBackDelegate( ParentWnd._ca8_ ),
            new PartsListCtrl.PartsListExportCallBackDelegate( ParentWnd._ca7_ ),
            new PartsListCtrl.SetCircuitViewCallBackDelegate( _f555_ ),
            new PartsListCtrl.ResetAllPartsListsDelegate( ParentWnd._f309_ ),
            new PartsListCtrl.AddRequiredShoppingBasketAttribsCallBackDelegate( ParentWnd._f143f_ ),
            new PartsListCtrl.SetChangedFlagCallBackDelegate( ParentWnd.SetChangedFlag ),
            "FluidSIM", -1L, ParentWnd._f10b3_, data_base );
          _f2ec_.Parent = this;
          _f2ec_.Dock = DockStyle.Fill;
          GalriVia.SharedResources._c11f_ setup_info = GalriVia.SharedResources._f25ae_( _f288_, ParentWnd._f7d6_( _f288_ ) );
          _f2ec_.Setup( _f288_.PartsListSettings, _f288_, ParentWnd._f7d6_( _f288_ ), ParentWnd.ProfessionalGetCircuitDKIDBList( _f288_ ), setup_info );
        }
        else _f2ec_.Visible = true;
        // With _f2a0_ no longer the default, _f32f_ hides the rulers, splitters and page list as
        // well.
        DrawPanel.Visible = false;
        _f32f_();
      }
      else
      {
        _f2a0_ = _f29f_._e35_;
        if ( _f288_._f2124_ != default(GalriVia.FTCircuit._f2123_) )
        {
          if ( mark_modified ) _f288_._f2174_ = true;
          _f288_._f2124_ = GalriVia.FTCircuit._f2123_.Circuit;
        }
        if ( _f2ec_ != null )
        {
          _f2ec_.Dispose();
          _f2ec_ = null;
        }
        // Back in the drawing view, _f2f4_ runs before DrawPanel is shown and laid out again.
        _f2f4_();
        DrawPanel.Visible = true;
        _f32f_();
      }
      // Both branches end with _f24c2_ and an unforced refresh, which is skipped while _f203a_ is
      // Start.
      _f288_._f24c2_();
      InvalidateAllViews( false );
    }

    public bool UpdatePartsList( bool force_update )
    {
      // Only acts in the parts-list view with a live control: it calls _f2141_, reruns Setup and
      // returns true. Otherwise it returns false.
      if ( _f2a0_ == _f29f_._e36_ && _f2ec_ != null )
      {
        _f288_._f2141_( ParentWnd._f7d6_( _f288_ ) );
        GalriVia.SharedResources._c11f_ setup_info = GalriVia.SharedResources._f25ae_( _f288_, ParentWnd._f7d6_( _f288_ ) );
        _f2ec_.Setup( _f288_.PartsListSettings, _f288_, ParentWnd._f7d6_( _f288_ ), ParentWnd.ProfessionalGetCircuitDKIDBList( _f288_ ), setup_info );
        return true;
      }
      return false;
    }

    public void _f328_( bool force_setup )
    {
      if ( _f2a0_ == _f29f_._e36_ && _f2ec_ != null ) _f2ec_._f3fc_();
    }

    private void _f329_( object sender, EventArgs e )
    {
      this.AutoScroll = false;
      Icon = new Icon( typeof(_c86_), "Resources.FluidDraw5P.ico" );
      Icon = new Icon( typeof(_c86_), "Resources.FluidSIM5.ico" );
      // When _f1ba5_._f261b_ is 0, the ruler and divider flags are taken from ParentWnd._f11e2_
      // before the first layout.
      if ( _f288_._f1ba5_._f261b_ == 0 )
      {
        _f2de_ = ParentWnd._f11e2_._f2de_;
        _f2df_ = ParentWnd._f11e2_._f2df_;
      }
      _f32f_();
      DrawPanel.AutoScrollMinSize = new Size( (int)_f28b_, (int)_f28c_ );
      ContextMenuOnlineServices.Visible = false;
      ContextMenuAddToUserDb.Visible = false;
      _f28f_ = false;
      _f292_ = new Rectangle( 0, 0, 0, 0 );
      // If a cursor fails to load, the remaining cursor fields are not assigned and the _f2ab_ and
      // _f2a9_ calls are skipped.
      try
      {
        _f2c3_ = LoadCursor( "Cursors.CursorCon.cur" );
        _f2c5_ = LoadCursor( "Cursors.CursorDragCon.cur" );
        _f2c6_ = LoadCursor( "Cursors.CursorDropCon.cur" );
        _f2c4_ = LoadCursor( "Cursors.CursorLine.cur" );
        _f2c7_ = LoadCursor( "Cursors.CursorStop.cur" );
        _f2c8_ = LoadCursor( "Cursors.CursorMove.cur" );
        _f2c9_ = LoadCursor( "Cursors.CursorGrab.cur" );
        _f2ca_ = LoadCursor( "Cursors.CursorMoveLineEnd.cur" );
        _f2cb_ = LoadCursor( "Cursors.CursorMoveAdd.cur" );
        _f2cc_ = LoadCursor( "Cursors.CursorZoomDetail.cur" );
        _f2cd_ = LoadCursor( "Cursors.CursorLineMoveHor.cur" );
        _f2ce_ = LoadCursor( "Cursors.CursorLineMoveVer.cur" );
        _f2cf_ = LoadCursor( "Cursors.CursorSizeNS.cur" );
        _f2d0_ = LoadCursor( "Cursors.CursorSizeWE.cur" );
        _f2d1_ = LoadCursor( "Cursors.CursorSizeNWSE.cur" );
        _f2d2_ = LoadCursor( "Cursors.CursorSizeNESW.cur" );
        _f2d3_ = LoadCursor( "Cursors.CursorRotateComponent.cur" );
        _f2d4_ = LoadCursor( "Cursors.CursorNewPolyPoint.cur" );
        _f2d5_ = LoadCursor( "Cursors.CursorDeletePolyPoint.cur" );
        _f2e0_ = Cursors.Hand;
        _f2e1_ = LoadCursor( "Cursors.CursorTouchSwitch.cur" );
        _f2e2_ = LoadCursor( "Cursors.CursorTouchAdjust.cur" );
        _f2e3_ = LoadCursor( "Cursors.CursorSimHand.cur" );
        _f2e5_ = LoadCursor( "Cursors.CursorMeasTip.cur" );
        _f2e6_ = LoadCursor( "Cursors.CursorRepairF.cur" );
        _f2e7_ = LoadCursor( "Cursors.CursorRepairR.cur" );
        _f2e4_ = Cursors.UpArrow;
        if ( _f288_ != null && _f288_._f203a_ != default(GalriVia.FTCircuit._f2039_) )
        {
          _f2ab_( true );
          _f2a9_( true );
        }
      }
      catch
      {
      }
      if ( _f288_._f1ba5_._f261b_ == 0 )
      {
        _f2dd_ = ParentWnd._f11e2_._f2dd_;
        _f2dc_ = ParentWnd._f11e2_._f2dc_;
      }
      // On high-DPI screens the view starts at zoom dpi_scale, scrolled to the origin.
      if ( GalriVia.SharedResources.dpi_scale > 1.05 ) _f315_( GalriVia.SharedResources.dpi_scale, new GalriVia.PointD( 0.0, 0.0 ) );
      ParentWnd._f141e_();
      ParentWnd._f133b_();
    }

    private System.Windows.Forms.Cursor LoadCursor( string cur_rsc )
    {
      // Loads the named resource relative to this form's type.
      System.Windows.Forms.Cursor cursor = new System.Windows.Forms.Cursor( this.GetType(), cur_rsc );
      // Above dpi_scale 1.05, cursors whose hotspot is (15, 15) are drawn stretched into a 32 by
      // 32 bitmap and rebuilt from its icon handle. All other cursors are returned as loaded.
      if ( GalriVia.SharedResources.dpi_scale > 1.05 && cursor.HotSpot == new Point( 15, 15 ) )
      {
        Bitmap bitmap = new Bitmap( 32, 32 );
        using ( Graphics graphics = Graphics.FromImage( bitmap ) )
        {
          cursor.DrawStretched( graphics, new Rectangle( 0, 0, 32, 32 ) );
          cursor = new System.Windows.Forms.Cursor( bitmap.GetHicon() );
        }
      }
      return cursor;
    }

    private void _f32e_( System.Windows.Forms.Cursor cur )
    {
      if ( this.Cursor != cur ) this.Cursor = cur;
      // Only the form ParentWnd reports as _f1202_ updates _f32d_, which records whether the
      // touch-switch cursor _f2e1_ is now shown.
      if ( this == ParentWnd._f1202_ ) _f32d_ = cur == _f2e1_;
    }

    private void _f32e_( _f3e0_ edge_type )
    {
      // While ParentWnd._f10e8_ is set, the four edge kinds map to the system resize cursors, and
      // any other kind stays Default. Otherwise, while _f10e9_ is set, any non-default edge shows
      // the rotate cursor _f2d3_.
      System.Windows.Forms.Cursor cur = Cursors.Default;
      if ( ParentWnd._f10e8_ )
      {
        switch ( edge_type )
        {
          case _f3e0_._e38_:
            cur = Cursors.SizeNS;
            break;
          case _f3e0_._e39_:
            cur = Cursors.SizeWE;
            break;
          case _f3e0_._e3a_:
            cur = Cursors.SizeNWSE;
            break;
          case _f3e0_._e3b_:
            cur = Cursors.SizeNESW;
            break;
        }
      }
      else if ( ParentWnd._f10e9_ && edge_type != default(_f3e0_) ) cur = _f2d3_;
      if ( this.Cursor != cur ) this.Cursor = cur;
    }

    public void _f32f_()
    {
      // Any view other than the default hides all rulers, splitters and the page list, and returns
      // before DrawPanel is resized.
      if ( _f2a0_ != default(_f29f_) )
      {
        RulerH.Visible = false;
        RulerV.Visible = false;
        SplitterPanelH.Visible = false;
        SplitterPanelV.Visible = false;
        panelCorner.Visible = false;
        panelPageList.Visible = false;
        return;
      }
      // Without the PageDivider feature, both flags are cleared in the fields themselves, so they
      // stay off until set again.
      if ( !GalriVia.SharedResources._f2517_( GalriVia.SharedResources._f2511_.PageDivider ) ) _f2de_ = _f2df_ = false;
      RulerH.Visible = RulerV.Visible = _f2de_;
      SplitterPanelH.Visible = SplitterPanelV.Visible = panelCorner.Visible = _f2df_;
      toolStripButtonDividerProps.ToolTipText = GalriVia.SharedResources.TransProg( "~TabPageDividerProps" );
      pageSplitterH.StopChangedCallback = new FTControls.PageSplitter.StopsChangedCallbackDelegate( StopsChanged );
      pageSplitterH._f39b6_ = _f288_._f2126_._f25e1_;
      pageSplitterH._f39b7_ = _f288_._f2126_._f25e2_;
      pageSplitterH._f39b8_ = pageSplitterV.Font.Name;
      pageSplitterH._f39b9_ = pageSplitterV.Font.Size;
      pageSplitterV.StopChangedCallback = new FTControls.PageSplitter.StopsChangedCallbackDelegate( StopsChanged );
      pageSplitterV._f39b6_ = _f288_._f2126_._f25df_;
      pageSplitterV._f39b7_ = _f288_._f2126_._f25e0_;
      pageSplitterV._f39b8_ = pageSplitterV.Font.Name;
      pageSplitterV._f39b9_ = pageSplitterV.Font.Size;
      // Layout stacks from the top-left: rulers first, then splitter panels, then the bars, then
      // DrawPanel. The corner panel falls back to 28 pixels for a hidden splitter.
      int left = RulerV.Visible ? RulerV.Width : 0;
      int top = RulerH.Visible ? RulerH.Height : 0;
      SplitterPanelH.Top = top;
      SplitterPanelV.Left = left;
      panelCorner.Location = new Point( left, top );
      panelCorner.Size = new Size( SplitterPanelV.Visible ? SplitterPanelV.Width : 28, SplitterPanelH.Visible ? SplitterPanelH.Height : 28 );
      toolStripButtonDividerProps.Width = toolStripDividerCorner.Width;
      toolStripButtonDividerProps.Height = toolStripDividerCorner.Height;
      top += SplitterPanelH.Visible ? SplitterPanelH.Height : 0;
      left += SplitterPanelV.Visible ? SplitterPanelV.Width : 0;
      SplitterPanelH.Left = left;
      SplitterPanelH.Width = this.ClientRectangle.Width - left;
      SplitterPanelV.Top = top;
      SplitterPanelV.Height = this.ClientRectangle.Height - top;
      // bar_height sums _f2e8_, _f2aa_ and then either _f2a5_, when _f2a7_ is positive, or _f2a8_.
      // Either of the last two adds 10-pixel margins left, right and bottom.
      int bar_height = _f2e8_ != null ? _f2e8_.Height : 0;
      int margin_left = 0;
      int margin_right = 0;
      int margin_bottom = 0;
      if ( _f2aa_ != null )
      {
        _f2aa_.Location = new Point( left, top + bar_height );
        bar_height += _f2aa_.Height;
        if ( _f2aa_.Width != this.ClientRectangle.Width - left )
        {
          _f2aa_.Width = this.ClientRectangle.Width - left;
          _f2aa_.Invalidate();
        }
      }
      if ( _f2a7_ > 0L )
      {
        _f2a5_.Location = new Point( left, top + bar_height );
        bar_height += _f2a5_.Height;
        margin_left = margin_right = margin_bottom = 10;
      }
      else if ( _f2a8_ != null )
      {
        _f2a8_.Location = new Point( left, top + bar_height );
        bar_height += _f2a8_.Height;
        if ( _f2a8_.Width != this.ClientRectangle.Width - left )
        {
          _f2a8_.Width = this.ClientRectangle.Width - left;
          _f2a8_.Invalidate();
        }
        margin_left = margin_right = margin_bottom = 10;
      }
      DrawPanel.Location = new Point( left + margin_left, top + bar_height );
      int tree_width = DidaTreeViewPanel.Visible ? DidaTreeViewPanel.Width : 0;
      int page_count = _f288_._f2056_();
      int page_list_height = 0;
      // The page list appears only when _f2056_ is positive. It sits at the bottom and leaves room
      // for a vertical scroll bar.
      if ( page_count > 0 )
      {
        page_list_height = panelPageList.Height;
        panelPageList.Location = new Point( left, this.ClientRectangle.Height - panelPageList.Height );
        panelPageList.Width = this.ClientRectangle.Width - left - SystemInformation.VerticalScrollBarWidth;
        GalriVia.SharedResources.TranslateControls( panelPageList );
        _f337_();
        panelPageList.Visible = true;
      }
      else panelPageList.Visible = false;
      // Example: client 1000 by 700, left 28, top 28, margins 10, no tree, page list 30 and bars
      // 40 give 952 by 592.
      DrawPanel.Size = new Size( this.ClientRectangle.Width - left - margin_left - margin_right - tree_width, this.ClientRectangle.Height - top - page_list_height - bar_height - margin_bottom );
    }

    private void _f337_()
    {
      if ( panelPageList.Visible )
      {
        // _f1570_ is the zero-based current page and _f2056_ the last index. With _f1570_ 0 and
        // _f2056_ 2 the label reads "1 / 3", and First and Prev are disabled.
        int last_page = _f288_._f2056_();
        buttonFirst.Enabled = _f288_._f1570_ > 0;
        buttonPrev.Enabled = _f288_._f1570_ > 0;
        buttonLast.Enabled = _f288_._f1570_ < last_page;
        buttonNext.Enabled = _f288_._f1570_ < last_page;
        string text = GalriVia.SharedResources.TransProg( "~LabelListsAndTables" ) + string.Format( "  {0} / {1}", _f288_._f1570_ + 1, last_page + 1 );
        if ( labelTablePages.Text != text ) labelTablePages.Text = text;
      }
    }

    private void _f339_( object sender, EventArgs e )
    {
      // Steps back, clamped at 0. Each page handler then updates the buttons, calls
      // ParentWnd._f138e_ and forces a refresh past the Start check.
      _f288_._f1570_--;
      if ( _f288_._f1570_ < 0 ) _f288_._f1570_ = 0;
      _f337_();
      ParentWnd._f138e_( _f288_ );
      InvalidateAllViews( true );
    }

    private void _f33a_( object sender, EventArgs e )
    {
      // Steps forward, clamped at the last index from _f2056_.
      _f288_._f1570_++;
      int last_page = _f288_._f2056_();
      if ( _f288_._f1570_ > last_page ) _f288_._f1570_ = last_page;
      _f337_();
      ParentWnd._f138e_( _f288_ );
      InvalidateAllViews( true );
    }

    private void _f33c_( object sender, EventArgs e )
    {
      _f288_._f1570_ = 0;
      _f337_();
      ParentWnd._f138e_( _f288_ );
      InvalidateAllViews( true );
    }

    private void _f33d_( object sender, EventArgs e )
    {
      _f288_._f1570_ = _f288_._f2056_();
      _f337_();
      ParentWnd._f138e_( _f288_ );
      InvalidateAllViews( true );
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      // While _f2524_ is false only base painting runs; otherwise _f36a_ paints with a null
      // sender.
      if ( !GalriVia.SharedResources._f2524_ )
      {
        base.OnPaint( e );
        return;
      }
      _f36a_( null, e );
    }

    public void _f358_( bool delay )
    {
      // Without delay the counter is set to 1000, so pending entries in _f294_ and _f295_ are
      // cleared at once.
      if ( !delay ) _f357_ = 1000;
      if ( _f294_.Count > 0 || _f295_.Count > 0 )
      {
        // With delay, the counter rises on each call while entries exist. From 0, calls 1 to 11
        // return, and call 12 clears the entries and invalidates. Empty lists reset the counter to
        // 0.
        if ( _f357_++ <= 10 ) return;
        _f294_.Clear();
        _f295_.Clear();
        if ( delay ) this.Invalidate();
      }
      _f357_ = 0;
    }

    public bool ShowFlashFullScreen()
    {
      try
      {
        // The dictionary is snapshotted first so it can be restored after the dialog.
        Dictionary<long, Didactic._c31_> saved_objects = new Dictionary<long, Didactic._c31_>( FlashObjects );
        _f35f_ = new _c60_();
        _f35f_.WindowState = FormWindowState.Maximized;
        if ( FlashObjects != null )
        {
          // A long animation that is not in state _e56_ gets _f363_ first.
          if ( _f361_() != Didactic._fbbb_._e56_ && HasLongFlashAnimation() ) _f363_();
          foreach ( Didactic._c31_ flash_object in FlashObjects.Values )
          {
            // Because of the break, the body runs once for the first object. Its control is moved
            // into the maximized dialog, shown modally and then moved back, and FlashObjects is
            // restored from the snapshot.
            FlashObjects.Clear();
            DrawPanel.Controls.Remove( flash_object._fbc6_ );
            _f35f_.Controls.Add( flash_object._fbc6_ );
            flash_object._fbc6_.Location = new Point( 0, 0 );
            flash_object._fbc6_.Size = _f35f_.Size;
            _f35f_.ShowDialog();
            DrawPanel.Controls.Add( flash_object._fbc6_ );
            FlashObjects = saved_objects;
            _f35f_.Dispose();
            _f35f_ = null;
            this.Invalidate();
            ParentWnd._f121a_();
            break;
          }
        }
        return true;
      }
      catch
      {
        // Any exception makes the method report false.
        return false;
      }
    }

    public Didactic._fbbb_ _f361_()
    {
      try
      {
        if ( FlashObjects != null )
        {
          // The first object with a control decides the result: playing gives _e56_; several
          // frames at a frame number below 1 gives Stop; several frames otherwise gives _e57_. A
          // 300-frame object at frame 0 returns Stop, and single-frame objects are passed over.
          foreach ( Didactic._c31_ flash_object in FlashObjects.Values )
          {
            if ( flash_object._fbc6_ != null )
            {
              if ( flash_object._fbc6_.FlashProperty_Playing ) return Didactic._fbbb_._e56_;
              if ( flash_object._fbc6_.FlashProperty_TotalFrames > 1 && flash_object._fbc6_.FlashProperty_FrameNum < 1 ) return Didactic._fbbb_.Stop;
              if ( flash_object._fbc6_.FlashProperty_TotalFrames > 1 ) return Didactic._fbbb_._e57_;
            }
          }
        }
      }
      catch
      {
      }
      // Returned when no object matches or an exception was swallowed.
      return Didactic._fbbb_.None;
    }

    public bool HasLongFlashAnimation()
    {
      try
      {
        if ( FlashObjects != null )
        {
          foreach ( Didactic._c31_ flash_object in FlashObjects.Values )
          {
            // An animation counts as long above 400 frames; exceptions yield false.
            if ( flash_object._fbc6_ != null && flash_object._fbc6_.FlashProperty_TotalFrames > 400 ) return true;
          }
        }
      }
      catch
      {
      }
      return false;
    }
  }
}
