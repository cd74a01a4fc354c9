/*
 * Handles mouse movement over the drawing panels and updates the current drag according to the
 * edit mode in _f296_. Each event first measures the pointer offset from the point in _f2fb_ and
 * clears the per-move snap flags. It then branches by mode: drawing modes move preview points, a
 * band mode marks components inside a rectangle, line modes reroute segments or attach ends, move
 * modes shift selected components with snapping, and resize or rotate modes rescale or turn one
 * selected component. Most branches end by invalidating only the changed views, and a catch with
 * no body discards any exception thrown after the reset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using BitMiracle.LibJpeg;
using BitMiracle.LibTiff.Classic;
using EvviVan;
using GalriVia;
namespace EvviVan
{
 public partial class _c17_:System.Windows.Forms.Form
 {
  /// <summary>
  /// Mouse-move handler for the drawing panels; e is in client pixels. Drawing units are pixels
  /// divided by zoom. _f291_ X and Y act as the drag anchor in drawing units, and its Width and
  /// Height receive the extent from that anchor. Most mode branches return early. When none does,
  /// the method ends by calling _f46c_ and, outside NormalMode, forcing a synchronous repaint.
  /// </summary>
  private void _f403_(object sender,System.Windows.Forms.MouseEventArgs e)
  {
   // movedX and movedY come from the _f2fb_ point before the sender check below. Only the later
   // uses of point, such as the band clamp and updateBox.Offset, see the zeroed value.
   Point point=_f2fb_;
   int movedX=e.X-point.X;
   int movedY=e.Y-point.Y;
   if(sender==_f2e8_) point=new Point(0,0);
   else if(sender==_f2e9_) point=new Point(0,0);
   // Runs only when the shared Diagnosis flag is on, the circuit is not stopped, the mode is
   // _e25_, _f28f_ is set and the held object is of type _e13c_.
   if((SharedResources._f2517_(SharedResources._f2511_.Diagnosis)))
   {
    if(_f288_._f203a_!=FTCircuit._f2039_.Stop && _f296_==_c17_.EditMode._e25_ && _f28f_ && _f2b8_!=null
       && _f2b8_._f26c6_==FTObject.ObjectType._e13c_)
    {
     _f291_.Width=(int)(movedX/zoom-_f291_.X);
     _f291_.Height=(int)(movedY/zoom-_f291_.Y);
     // Restoring the saved origin _f2720_ before adding the offset makes the move absolute from
     // the anchor, not cumulative per event. For example, anchor X 10 and pointer 35 at zoom 1
     // give Width 25, so origin X becomes the saved X plus 25.
     _f2b8_.GraphProps.origin=_f2b8_.GraphProps._f2720_;
     _f2b8_.GraphProps.origin.Offset(_f291_.Width, _f291_.Height);
    }
    if((_f4ca_()) || (_f4cb_())) InvalidateAllViews(false);
   }
   // Per-move reset. _f2fd_ is reassigned only by the line branches below, _f2b5_ restarts from
   // the active segment index _f2b0_, and both snap flags start false so a stale snap never
   // carries over.
   _f2fd_=null;
   _f2b5_=_f2b0_;
   _f2da_=_f2db_=false;
   try
   {
    _f456_();
    _f5d7_();
    // Drawing and placement modes; _e24_ counts only while _f29b_ is below 1. These modes only
    // move the preview point picked by _f29e_ and then fall through to the drag handling below.
    if(_f296_==_c17_.EditMode._e10_ || _f296_==_c17_.EditMode._e23_ ||
       _f296_==_c17_.EditMode.DrawPolyLine  || _f296_==_c17_.EditMode.DrawRectangle ||
       _f296_==_c17_.EditMode.DrawCircle ||_f296_==_c17_.EditMode.DrawEllipse ||
       _f296_==_c17_.EditMode.DrawText  ||
       _f296_==_c17_.EditMode.DrawImage || 
       _f296_==_c17_.EditMode._e12_ || 
       _f296_==_c17_.EditMode._e13_ ||
       _f296_==_c17_.EditMode._e14_  || 
       _f296_==_c17_.EditMode._e15_  ||
       _f296_==_c17_.EditMode._e17_  || 
       _f296_==_c17_.EditMode._e16_  ||
       _f296_==_c17_.EditMode._e29_ || 
       _f296_==_c17_.EditMode._e11_  ||
       _f296_==_c17_.EditMode._eb_ || 
       _f296_==_c17_.EditMode._ec_ || 
       _f296_==_c17_.EditMode._ed_ ||
       _f296_==_c17_.EditMode._ee_ || 
       _f296_==_c17_.EditMode._ef_ ||
       _f296_==_c17_.EditMode._e1e_ ||
       _f296_==_c17_.EditMode._e1f_ ||
       _f296_==_c17_.EditMode._e20_ || 
       _f296_==_c17_.EditMode._e21_ ||
       _f296_==_c17_.EditMode._e22_ ||
       (_f296_==_c17_.EditMode._e24_ && _f29b_<1))
    {
     double dx, dy;
     dx=0.0; dy=0.0;
     // Holding Ctrl skips _f21c0_, so dx and dy stay 0 and the point follows the raw pointer.
     // Otherwise _f21c0_ returns whether it snapped, fills the dx and dy corrections, and reports
     // guide lines plus the second flag in _f2db_.
     _f358_(false);
     if((Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
     {
      _f2da_=_f288_._f21c0_((double)movedX,(double)movedY,zoom, ref dx, ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_);
      if(_f2da_)
      {
       // Guide lines are copied into _f294_ and _f295_ as new _s17_ values built from their
       // endpoints. They are added only when a snap happened.
       if(guideLines!=null)
        foreach(_s17_ t in guideLines)
         _f294_.Add(new _s17_(t.p1,t.p2));
       if(guideLines2!=null)
        foreach(_s17_ t in guideLines2)
         _f295_.Add(new _s17_(t.p1,t.p2));
      }
     }
     // Modes _eb_, _ec_, _ed_ and _ef_ always edit the first point, so _f29e_ is forced to _e2f_
     // whatever it held.
     if(_f296_==_c17_.EditMode._eb_)
     {
      _f29e_=_f298_._e2f_;
     }
     if(_f296_==_c17_.EditMode._ec_ || _f296_==_c17_.EditMode._ed_)
     {
      _f29e_=_f298_._e2f_;
     }
     if(_f296_==_c17_.EditMode._ef_)
     {
      _f29e_=_f298_._e2f_;
     }
     // The selected preview point becomes the snapped drawing coordinate. For example, movedX 200
     // at zoom 2 with dx 0.5 gives X 100.5.
     if(_f29e_==_f298_._e2f_) _f29a_=new PointD(movedX/zoom + dx, movedY/zoom + dy);
     else if(_f29e_==_f298_._e30_) draw_point2=new PointD(movedX/zoom + dx, movedY/zoom + dy);
     else if(_f29e_==_f298_._e31_) draw_point3=new PointD(movedX/zoom + dx, movedY/zoom + dy);
     else if(_f29e_==_f298_._e32_) draw_point4=new PointD(movedX/zoom + dx, movedY/zoom + dy);
     // Views are redrawn only when one of the four preview points actually changed.
     if(_f29e_==_f298_._e2f_ ||_f29e_==_f298_._e30_ ||_f29e_==_f298_._e31_ ||_f29e_==_f298_._e32_)
      InvalidateAllViews(false);
    }
    if(_f296_==_c17_.EditMode._e1c_ && _f288_._f203a_!=FTCircuit._f2039_.Start) this.Invalidate();
    // Finds what lies under the pointer in screen coordinates. The tab control is searched only
    // when no window was found; the circuits list is always searched. Several branches below use
    // these results to hand a drag to another target.
    _c17_ moveWnd=ParentWnd._f1203_(DrawPanel.PointToScreen(e.Location));
    _c20_ moveTabControl=null;
    if(moveWnd==null) moveTabControl=ParentWnd._f120c_(DrawPanel.PointToScreen(e.Location));
    _cd5_ moveCircuitsList=ParentWnd._f120e_(DrawPanel.PointToScreen(e.Location));
    // The following mode branches apply only while _f28f_ is set.
    if(_f28f_)
    {
     if(_f296_==_c17_.EditMode._e1c_)
     {
      // Band mode _e1c_ tracks the extent only while the pointer is over this window. It always
      // returns, so none of the later handling runs for it.
      if(moveWnd==this)
      {
       _f291_.Width=(int)(movedX/zoom-_f291_.X);
       _f291_.Height=(int)(movedY/zoom-_f291_.Y);
       if(_f288_._f203a_!=FTCircuit._f2039_.Start) this.Invalidate();
      }
      return;
     }
     else if(_f296_==_c17_.EditMode._e1d_)
     {
      if(moveWnd==this)
      {
       // Pan mode. x and y are the pointer distance from the anchor in drawing units, and newp is
       // the resulting scroll position in pixels from _f2d7_. For example, _f2d7_.X -50, x 20 and
       // zoom 1 give newp.X 30.
       double x=(e.X)/zoom - _f291_.X ;
       double y=(e.Y)/zoom - _f291_.Y ;
       PointD newp=new PointD((-_f2d7_.X-x)*zoom,(-_f2d7_.Y-y)*zoom);
       // A negative scroll position is clamped to 0, and the anchor and _f2d7_ are re-based at the
       // current pointer. Further dragging then continues from the edge instead of first having to
       // undo the overshoot.
       if(newp.X<0)
       {
        newp.X=0;
        _f291_.X=(int)((e.X)/zoom);
        _f2d7_.X=_f2d6_.X/zoom;
       }
       if(newp.Y<0)
       {
        newp.Y=0;
        _f291_.Y=(int)((e.Y)/zoom);
        _f2d7_.Y=_f2d6_.Y/zoom;
       }
       // _f315_ applies the new scroll position, and Update repaints immediately so the panel
       // follows the pointer without lag.
       _f315_(zoom,newp);
       DrawPanel.Invalidate();
       this.Update();
      }
      return;
     }
     else if(_f296_==_c17_.EditMode._e6_)
     {
      // Band selection; views collects the boxes of components whose state changed so that only
      // those are redrawn.
      ArrayList views=new ArrayList();
      try
      {
       // Keeps the band inside the visible client area, excluding a visible scrollbar, and not
       // left of or above the panel origin. For example, a width of 800 with a 17-pixel scrollbar,
       // point.X 0 and movedX 900 clamps movedX to 783.
       int vertScrX=((DrawPanel.VerticalScroll.Visible)?(SystemInformation.VerticalScrollBarWidth):(0));
       if(movedX+point.X>=DrawPanel.Width-vertScrX) movedX=DrawPanel.Width-vertScrX-point.X;
       if(movedX<0) movedX=0;
       int horScrY=((DrawPanel.HorizontalScroll.Visible)?(SystemInformation.HorizontalScrollBarHeight):(0));
       if(movedY+point.Y>=DrawPanel.Height-horScrY) movedY=DrawPanel.Height-horScrY-point.Y;
       if(movedY<0) movedY=0;
      }catch{}
      // The band extent is stored in drawing units and then converted back to pixels for hit
      // testing.
      _f291_.Width=(int)(movedX/zoom-_f291_.X);
      _f291_.Height=(int)(movedY/zoom-_f291_.Y);
      RectangleD updateBox=new RectangleD(_f291_.Left*zoom,_f291_.Top*zoom,_f291_.Width*zoom,_f291_.Height*zoom);
      updateBox.Offset(point);
      // Dragging up or left gives a negative size, which is normalised so the box stays valid. For
      // example, X 100 with Width -30 becomes X 70 with Width 30.
      if(updateBox.Width<0)
      {
       updateBox.X+=updateBox.Width;
       updateBox.Width=-updateBox.Width;
      }
      if(updateBox.Height<0)
      {
       updateBox.Y +=updateBox.Height;
       updateBox.Height=-updateBox.Height;
      }
      // Candidates must be non-connectors accepted by _f367_. Their layer, taken from _f2a53_()
      // when _f2a57_ is set, must be 1 to 255 and editable or unregistered. Group members must be
      // empty or pass _f2a54_, the Static graphics flag must be clear, and _f2043_ must accept
      // them.
      foreach(FTComponent component in _f288_.Components)
       if(component._f26c6_!=FTObject.ObjectType.Connector && _f367_(component))
      {
       int compLayer=((component._f2a57_)?(component._f2a53_().GraphProps.layer):(component.GraphProps.layer));
       if(compLayer!=0 && compLayer>=0 && compLayer<=255)
        if((_f288_.Layers[compLayer]==null) || (_f288_.Layers[compLayer].editable))
         if((component._f2a35_==null) || (component._f2a35_.Count<=0) || (component._f2a54_(_f288_.Layers)))
          if((component.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static)==0)
           if(FTCircuit._f2043_(component,ParentWnd._f10ba_,ParentWnd._f10b9_,_f288_._f2097_))
       {
        RectangleD newBox=component.GraphProps._f2767_(point.X ,point.Y ,zoom);
        bool testComp=false;
        bool intersect=false;
        // A rotated component is tested with its rotated corner polygon, so a tilted part is not
        // picked through the empty corners of its axis-aligned box.
        if(!FTCompare._f2c54_(component.GraphProps.rotation,0.0f))
        {
         PointD[] pts=FTObject._f26ce_(newBox,component.GraphProps.rotation);
         intersect=FTCompare._f2ff8_(pts,updateBox);
        }
        else intersect=updateBox.IntersectsWith(newBox);
        if(intersect)
        {
         // Inside the band, Normal becomes SelectedFirst and Selected becomes SelectedSecond,
         // together with every component from _f2aee_(). The second state marks items that were
         // already selected before the band reached them.
         if(component.GraphProps.state==FTComponent.ComponentGraphics.State.Normal)
         {
          component.GraphProps.state=FTComponent.ComponentGraphics.State.SelectedFirst;
          FTCircuit._cee_<FTComponent> comps=component._f2aee_();
          foreach(FTComponent comp in comps)
           comp.GraphProps.state=FTComponent.ComponentGraphics.State.SelectedFirst;
          testComp=true;
         }
         else if(component.GraphProps.state==FTComponent.ComponentGraphics.State.Selected)
         {
          component.GraphProps.state=FTComponent.ComponentGraphics.State.SelectedSecond;
          FTCircuit._cee_<FTComponent> comps=component._f2aee_();
          foreach(FTComponent comp in comps)
           comp.GraphProps.state=FTComponent.ComponentGraphics.State.SelectedSecond;
          testComp=true;
         }
        }
        else
        {
         // Outside the band, temporary states revert to Normal or Selected unless the owner
         // _f2a75_, or the component behind a connector owner, still carries the same temporary
         // state. This lets children of a banded parent keep the parent's state.
         if(component.GraphProps.state==FTComponent.ComponentGraphics.State.SelectedFirst)
         {
          if(component._f2a75_==null || (!(component._f2a75_ is FTComponent) && !(component._f2a75_ is FTConnector)))
           component.GraphProps.state=FTComponent.ComponentGraphics.State.Normal;
          else if(component._f2a75_ is FTComponent && ((FTComponent)component._f2a75_).GraphProps.state!=FTComponent.ComponentGraphics.State.SelectedFirst)
           component.GraphProps.state=FTComponent.ComponentGraphics.State.Normal;
          else if(component._f2a75_ is FTConnector && ((FTConnector)component._f2a75_).component.GraphProps.state!=FTComponent.ComponentGraphics.State.SelectedFirst)
           component.GraphProps.state=FTComponent.ComponentGraphics.State.Normal;
          // testComp is true only when the state really reverted, so unchanged components are not
          // redrawn.
          testComp=component.GraphProps.state==FTComponent.ComponentGraphics.State.Normal;
         }
         else if(component.GraphProps.state==FTComponent.ComponentGraphics.State.SelectedSecond)
         {
          if(component._f2a75_==null || (!(component._f2a75_ is FTComponent) && !(component._f2a75_ is FTConnector)))
           component.GraphProps.state=FTComponent.ComponentGraphics.State.Selected;
          else if(component._f2a75_ is FTComponent && ((FTComponent)component._f2a75_).GraphProps.state!=FTComponent.ComponentGraphics.State.SelectedSecond)
           component.GraphProps.state=FTComponent.ComponentGraphics.State.Selected;
          else if(component._f2a75_ is FTConnector && ((FTConnector)component._f2a75_).component.GraphProps.state!=FTComponent.ComponentGraphics.State.SelectedSecond)
           component.GraphProps.state=FTComponent.ComponentGraphics.State.Selected;
          testComp=component.GraphProps.state==FTComponent.ComponentGraphics.State.Selected;
         }
        }
        // Components of type _e134_ pass their new state on through _f2a63_.
        if(component._f26c6_==FTObject.ObjectType._e134_)
         component._f2a63_(component.GraphProps.state,FTCircuit._f2038_.All,false,0);
        // At most 200 boxes are queued, which bounds the cost of invalidating a large selection.
        if(testComp && (views.Count<200)) views.Add(component.GraphProps._f276a_());
       }
      }
      // Only a ring along the old and new band outlines is repainted. Each box is shrunk by 2 for
      // its interior, and the shared interior is cut from the union of the boxes grown by 2. For
      // example, a 100 by 50 band repaints between 96 by 46 and 104 by 54.
      Rectangle oldbox=_f292_;
      Rectangle newbox=updateBox.ToRectangle();
      oldbox.Inflate(-2,-2);
      newbox.Inflate(-2,-2);
      Region innerRegion=new Region(newbox);
      innerRegion.Intersect(oldbox);
      oldbox.Inflate(4,4);
      newbox.Inflate(4,4);
      Region useRegion=new Region(newbox);
      useRegion.Union(oldbox);
      useRegion.Exclude(innerRegion);
      this.Invalidate(useRegion);
      if(views.Count>0) InvalidateAllViews((RectangleD[])views.ToArray(typeof(RectangleD)),true);
      return;
     }
     else if(moveWnd==null && moveTabControl==null && moveCircuitsList==null)
     {
      if(ParentWnd._f10ec_==this)
      {
       _f288_._f21d8_();
      }
      InvalidateAllViews(false);
      return;
     }
     else if(_f296_==_c17_.EditMode._e2_)
     {
      if(_f2af_!=null)
      {
       // Over another window that shows the same circuit and is not _f305_, the whole drag moves
       // there through _f308_. Capture moves with it, and this form drops its state back to
       // NormalMode.
       if(moveWnd!=null && moveWnd!=this && moveWnd._f305_()==false && moveWnd._f288_==_f288_)
       {
        SetCapture(false);
        moveWnd._f308_(_f296_,_f29e_,_f2af_,_f2b0_,_f2c1_,_f2c2_,new System.Drawing.Point((int)(_f291_.X/1.0),(int)(_f291_.Y/1.0)));
        moveWnd.SetCapture(true);
        _f2c2_=_f2c1_=null;
        _f2ac_=null;
        _f2ad_=null;
        _f296_=EditMode.NormalMode;
        _f29e_=_f298_.NormalMode;
        InvalidateAllViews(true);
        return;
       }
       // The two end components _f2c1_ and _f2c2_ are refreshed with _f2b41_, and the connector
       // kind of _f2c1_ limits which connector _f3f8_ may match.
       FTObject._c297_ conType=FTObject._c297_.NA;
       if(_f2c1_!=null)
       {
        _f2c1_.GraphProps.Layers[0]._f2884_[0]._f2b41_();
        conType=_f2c1_.GraphProps.Layers[0]._f2884_[0]._f1d68_;
       }
       if(_f2c2_!=null) _f2c2_.GraphProps.Layers[0]._f2884_[0]._f2b41_();
       // A connector under the pointer is tried first. When _f2c1_ is missing, the method returns
       // before the try, so no redraw is requested.
       FTConnector conn=_f3f8_((double)movedX/zoom,(double)movedY/zoom,true,true,conType);
       if(conn!=null)
       {
        _f2af_._f26c2_();
        if(_f2c1_==null) return;
        try
        {
         FTConnector movC2=_f2c1_.GraphProps.Layers[0]._f2884_[0];
         double moveX=_f291_.X/1.0;
         double moveY=_f291_.Y/1.0;
         // The connector is joined only if both its _f2b24_ and _f2b06_ flags are set, _f2a6a_
         // reports false for the circuit's components, and it is not Rotational. Every other
         // outcome sets _f2fd_ to _f2c7_.
         if(conn._f2b24_ && conn._f2b06_ && !conn._f2a6a_(_f288_.Components) && conn._f1d68_!=FTObject._c297_.Rotational)
         {
          conn._f2b41_();
          // On a vertical segment, where both ends share an X, _f2c1_ keeps the line's X and takes
          // Y from the anchor. Otherwise it takes X from the anchor and keeps the line's Y, each
          // offset by 6 units up and left of the anchor.
          if(_f2b0_>0)
          {
           if(FTCompare._f2c54_(_f2af_.Point(_f2b0_).X,_f2af_.Point(_f2b0_-1).X))
            _f2c1_.GraphProps.origin=new PointD(_f2af_.connector.Origin.X+_f2af_.Point(_f2b0_).X-1.0,moveY-6.0);
           else
            _f2c1_.GraphProps.origin=new PointD(moveX-6.0,_f2af_.connector.Origin.Y+_f2af_.Point(_f2b0_).Y-1.0);
          }
          else
           _f2c1_.GraphProps.origin=new PointD(moveX-6.0,moveY-6.0);
          // The result of Connect chooses _f2fd_: _f2c6_ on success, _f2c7_ on refusal.
          if(conn.Connect(new GalriVia.SetStatusTextDelegate(ParentWnd._f1354_),_f288_,movC2,true,null,0,_f2af_,_f2b0_,ParentWnd._f11e2_._f10fb_,ParentWnd._f11e2_._f10f9_,ParentWnd._f11e2_._f10fa_,ParentWnd._f11e2_._f10fe_,ParentWnd._f11e2_._f10ff_,(_f288_._f2098_ ? 1 : _f288_._f2097_),ParentWnd._f11e2_._f112e_(_f288_._f1ddc_)))
          {
           FTLine line=conn.line;
           line._f26c3_();
           _f2fd_=_f2c6_;
          }
          else _f2fd_=_f2c7_;
         }
         else _f2fd_=_f2c7_;
        }
        finally
        {
         // The finally block requests a redraw even when connecting throws; the outer catch then
         // discards the exception.
         InvalidateAllViews(true);
        }
        return;
       }
       int pointidx=0;
       // Next, another line under the pointer is tried, excluding _f2af_ itself and filtered by
       // the connector kind of _f2af_. pointidx returns the hit point on that line.
       FTLine lineconn=_f3f4_((double)movedX/zoom,(double)movedY/zoom,out pointidx,true,_f2af_,_f2af_.connector._f1d68_);
       if(lineconn!=null && lineconn!=_f2af_)
       {
        _f2af_._f26c2_();
        double dx=0.0, dy=0.0;
        _f358_(false);
        if((Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
         if(_f288_._f21c0_((double)movedX,(double)movedY,zoom, ref dx, ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_))
        {
         if(guideLines!=null)
          foreach(_s17_ t in guideLines)
           _f294_.Add(new _s17_(t.p1,t.p2));
         if(guideLines2!=null)
          foreach(_s17_ t in guideLines2)
           _f295_.Add(new _s17_(t.p1,t.p2));
        }
        // dx and dy become the snapped pointer position in drawing units, offset by 6 units up and
        // left.
        dx+=movedX/zoom-6.0;dy+=movedY/zoom-6.0;
        if(_f2c1_==null || _f2c2_==null) return;
        try
        {
         FTConnector movC2=_f2c1_.GraphProps.Layers[0]._f2884_[0];
         FTConnector movC3=_f2c2_.GraphProps.Layers[0]._f2884_[0];
         double moveX=_f291_.X/1.0;
         double moveY=_f291_.Y/1.0;
         if(_f2b0_>0)
         {
          if(FTCompare._f2c54_(_f2af_.Point(_f2b0_).X,_f2af_.Point(_f2b0_-1).X))
           _f2c1_.GraphProps.origin=new PointD(_f2af_.connector.Origin.X+_f2af_.Point(_f2b0_).X-1.0,moveY-6.0);
          else
           _f2c1_.GraphProps.origin=new PointD(moveX-6.0,_f2af_.connector.Origin.Y+_f2af_.Point(_f2b0_).Y-1.0);
         }
         else
          _f2c1_.GraphProps.origin=new PointD(moveX-6.0,moveY-6.0);
         // _f2c2_ is placed on the hit line the same way _f2c1_ is placed on _f2af_, except that
         // the free coordinate comes from the snapped pointer instead of the anchor.
         if(pointidx>0)
         {
          if(FTCompare._f2c54_(lineconn.Point(pointidx).X,lineconn.Point(pointidx-1).X))
           _f2c2_.GraphProps.origin=new PointD(lineconn.connector.Origin.X+lineconn.Point(pointidx).X-1.0,dy);
          else
           _f2c2_.GraphProps.origin=new PointD(dx,lineconn.connector.Origin.Y+lineconn.Point(pointidx).Y-1.0);
         }
         else
          _f2c2_.GraphProps.origin=new PointD(dx,dy);
         // Origins within 5 units on an axis are aligned to _f2c2_ so the link comes out straight.
         // For example, X values of 100 and 103 both become 103.
         if(Math.Abs(_f2c1_.GraphProps.origin.X-_f2c2_.GraphProps.origin.X)<5.0)
          _f2c1_.GraphProps.origin.X=_f2c2_.GraphProps.origin.X;
         if(Math.Abs(_f2c1_.GraphProps.origin.Y-_f2c2_.GraphProps.origin.Y)<5.0)
          _f2c1_.GraphProps.origin.Y=_f2c2_.GraphProps.origin.Y;
         // The result of this Connect is ignored, and _f2fd_ is set to _f2c6_ either way.
         movC3.Connect(new GalriVia.SetStatusTextDelegate(ParentWnd._f1354_),_f288_,movC2,true,lineconn,pointidx,_f2af_,_f2b0_,ParentWnd._f11e2_._f10fb_,ParentWnd._f11e2_._f10f9_,ParentWnd._f11e2_._f10fa_,ParentWnd._f11e2_._f10fe_,ParentWnd._f11e2_._f10ff_,(_f288_._f2098_ ? 1 : _f288_._f2097_),ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
         FTLine line=movC3.line;
         line._f26c3_();
         _f2fd_=_f2c6_;
        }
        finally
        {
         InvalidateAllViews(true);
        }
        return;
       }
       if(_f2c1_!=null)
       {
        FTConnector movC2=_f2c1_.GraphProps.Layers[0]._f2884_[0];
        movC2._f2b41_();
       }
       // No target was hit, so the segment itself is dragged by the anchor offset.
       double dx2=movedX/zoom-_f291_.X;
       double dy2=movedY/zoom-_f291_.Y;
       _f358_(false);
       if((Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
       {
        // The segment snaps as a whole, using the overload of _f21c0_ that takes the segment from
        // p1 to p2.
        PointD p1=_f2af_._f2693_(_f2b0_-1);
        PointD p2=_f2af_._f2693_(_f2b0_);
        if(_f288_._f21c0_(new _s17_(p1,p2),ref dx2, ref dy2, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_))
        {
         if(guideLines!=null)
          foreach(_s17_ t in guideLines)
         {
          _f294_.Add(new _s17_(t.p1,t.p2));
         }
         if(guideLines2!=null)
          foreach(_s17_ t in guideLines2)
         {
          _f295_.Add(new _s17_(t.p1,t.p2));
         }
        }
       }
       FTConnector line2=_f2af_.connector;
       if(line2!=null)
       {
        _f2b5_=_f2b0_;
        try
        {
         // Edits a copy of the saved points _f2674_, so each event starts from the shape at drag
         // start. Vertical means Y differs more than X. A vertical segment moves both ends in X by
         // dx2, and a horizontal one moves them in Y by dy2.
         PointD[] points=(PointD[])_f2af_.GraphProps._f2674_.Clone();
         double x1, y1, x2, y2; bool vert;
         bool ptsMoved=false;
         x1=points[_f2b0_-1].X; y1=points[_f2b0_-1].Y;
         x2=points[_f2b0_].X; y2=points[_f2b0_].Y;
         vert=(Math.Abs(y1-y2)>Math.Abs(x1-x2));
         if(vert && dx2!=0.0)
         {
          if((_f2b0_>=1) && (_f2b0_<=points.Length-1))
          {
           points[_f2b0_-1].X+=dx2;
           points[_f2b0_].X+=dx2;
           ptsMoved=true;
          }
         }
         else if((!vert) && dy2!=0.0)
          if((_f2b0_>=1) && (_f2b0_<=points.Length-1))
         {
          points[_f2b0_-1].Y+=dy2;
          points[_f2b0_].Y+=dy2;
          ptsMoved=true;
         }

         // The live list is rebuilt when a segment moved or its length no longer matches the saved
         // one.
         if(ptsMoved || _f2af_.GraphProps.point.Count!=points.Length)
         {
          List<PointD> al=_f2af_.GraphProps.point;
          al.Clear();al.AddRange(points);
          // Moving the first or last segment would pull the line off its connector, so the saved
          // end point is put back as a new elbow. For example, with 3 points and _f2b0_ 1, point 0
          // is reinserted, the list grows to 4 and _f2b5_ becomes 2.
          if(_f2b0_==1 && _f2b0_<=points.Length-1) {_f2b5_++;  al.Insert(0,_f2af_.GraphProps._f2674_[0]);}
          if(_f2b0_>=1 && _f2b0_==points.Length-1) al.Add(_f2af_.GraphProps._f2674_[_f2af_.GraphProps._f2674_.Length-1]);
         }
        }
        finally
        {
         // The finally block sets _f2fd_ from the orientation of the active segment.
         if(_f2b5_>0 && _f2b5_<_f2af_.GraphProps.point.Count)
         {
          if(FTCompare._f2c54_(_f2af_.Point(_f2b5_).X,_f2af_.Point(_f2b5_-1).X)) _f2fd_=_f2cd_;
          else _f2fd_=_f2ce_;
         }
         // _f26b0_ may change the point list, so the point is recorded first and its index looked
         // up again afterwards. The new index goes to _f2b5_ and _f104b_.
         PointD mousep=_f2af_.Point(_f2b5_);
         _f2af_._f26b0_();
         int pi=0;
         foreach(PointD p in _f2af_.GraphProps.point)
         {
          if(FTCompare._f2c54_(p,mousep)==true) {_f2b5_=pi; _f2af_.GraphProps._f104b_=pi; break;}
          pi++;
         }
         if(_f2b5_<_f2af_.GraphProps.point.Count)
         {
          // The attached component _f2645_ and any attribute components still in the circuit
          // follow the segment through _f458_.
          if(_f2af_._f2645_!=null) _f458_(dx2,dy2,_f2af_._f2645_);
          foreach(FTComponent.ComponentAttribute attr in _f2af_._f2a76_)
          {
           try
           {
            if(attr._f2a30_!=null && _f288_.Components.Contains(attr._f2a30_))
            {
             FTComponent objDim=attr._f2a30_;
             _f458_(dx2,dy2,objDim);
            }
           }
           catch{}
          }
         }
         InvalidateAllViews(true);
        }
       }
      }
      return;
     }
     else if(_f296_==_c17_.EditMode._e3_ || _f296_==_c17_.EditMode._e5_ || _f296_==_c17_.EditMode._e7_)
     {
      // Move modes; useViews collects old and new boxes so that only changed areas are
      // invalidated.
      List<RectangleD> useViews=new List<RectangleD>();
      bool createSel=false;
      // In _e3_ with no drag set, Shift forces one. Otherwise a set is created only when the
      // pointer is over another window, tab or list that is not _f305_.
      if(_f296_==_c17_.EditMode._e3_ && _f28e_==null)
       if((Control.ModifierKeys & (Keys)Keys.Shift) == (Keys)Keys.Shift)
        createSel=true;
       else
      {
       if(moveWnd!=null && moveWnd!=this && moveWnd._f305_()==false) createSel=true;
       if(moveTabControl!=null && moveTabControl._f305_()==false) createSel=true;
       if(moveCircuitsList!=null && moveCircuitsList._f305_()==false) createSel=true;
      }
      if(createSel)
      {
       // The set from _f21ed_ is marked as owned by this form, and the mode switches to _e4_, so
       // the _e4_ block below handles it in this same event.
       _f28e_=_f288_._f21ed_(true);
       ParentWnd._f10ec_=this;
       _f288_._f21d8_();
       _f358_(false);
       _f296_=EditMode._e4_;
      }
      else
      {
       FTCircuit._cee_<FTComponent> comps=_f288_._f24cc_();
       FTCircuit._cee_<FTComponent> movableComps=_f288_._f24d4_(-1);
       // With one selected component and a grabbed connector or line, but no auto_move_sel_line,
       // the component goes back to its saved origin together with its attachments. Its lines are
       // rerouted, so this drag does not move the component.
       if(comps.Count==1 && auto_move_sel_line==null && (_f2ae_!=null || _f2af_!=null))
       {
        FTComponent comp=comps[0];
        _f463_(comps[0],useViews);
        comp.GraphProps.origin=comp.GraphProps._f2720_;
        try
        {
         if(comp._f2645_!=null) comp._f2645_.GraphProps.origin=comp._f2645_.GraphProps._f2720_;
         foreach(FTComponent.ComponentAttribute attr in comp._f2a76_)
          if(attr._f2a30_!=null) attr._f2a30_.GraphProps.origin=attr._f2a30_.GraphProps._f2720_;
        }catch{}
        foreach(FTConnector con_1 in comp)
        {
         FTConnector con_2=con_1;
         // A connector without its own line uses its partner's line.
         if(con_2.line==null || con_2.line.GraphProps.point==null) if(con_2.connection!=null) con_2=con_2.connection;
         if(con_2.line!=null && con_2.line.GraphProps.point!=null)
         {
          con_2.line._f26c2_();
          con_2.line._f269a_(useViews);
         }
        }
       }
       else
       {
        comps=_f288_._f24ca_();
        try
        {
         // When option _f110c_ or _f110b_ is on and a single Text component owned by a connector
         // is selected, its state is passed to that connector's component through _f2a52_(). The
         // selection is then read again.
         if(ParentWnd._f11e2_._f110c_ || ParentWnd._f11e2_._f110b_) if(comps.Count==1)
         {
          FTComponent comp=comps[0];
          if(comp.GraphProps._f266f_==FTComponent.ComponentGraphics.State.Selected || ParentWnd._f11e2_._f110b_) if(comp._f26c6_==FTObject.ObjectType.Text)
          {
           if(comp._f2a75_ is FTConnector)
           {
            FTConnector newFrameCon=((FTConnector)comp._f2a75_);
            newFrameCon.component._f2a52_()._f2a63_(comp.GraphProps.state,ParentWnd._f10ba_,ParentWnd._f10b9_,_f288_._f2097_);
           }
           comps=_f288_._f24ca_();
          }
         }
        }
        catch{}
        _f454_(comps);
        // A move starts only after the pointer has gone more than 2 pixels on either axis, and
        // _f2eb_ latches once it has. For example, at zoom 2 an offset of 0.8 is 1.6 pixels and is
        // ignored, while 1.2 gives 2.4 pixels and starts the move.
        double dx=movedX/zoom-_f291_.X, dy=movedY/zoom-_f291_.Y;
        if(Math.Abs(dx*zoom)>2.0 || Math.Abs(dy*zoom)>2.0) _f2eb_=true;
        if(_f2eb_==false) return;
        // The previous guide lines are queued so that they are erased.
        foreach(_s17_ t in _f294_)
        {
         RectangleD recLine=new RectangleD(t.p1,t.p2); recLine.Inflate(1.0,1.0);
         useViews.Add(recLine);
        }
        foreach(_s17_ t in _f295_)
        {
         RectangleD recLine=new RectangleD(t.p1,t.p2); recLine.Inflate(1.0,1.0);
         useViews.Add(recLine);
        }
        _f358_(false);
        if(comps.Count>0 && (Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
        {
         // Snapping uses only the movable components flagged _f2a73_, when there are any.
         FTCircuit._cee_<FTComponent> comps_1=new FTCircuit._cee_<FTComponent>(movableComps.Count,movableComps._f1ddc_);
         foreach(FTComponent component in movableComps)
          if(component._f2a73_)
          {
           comps_1.Add(component);
          }
         if(comps_1.Count>0) movableComps=comps_1;
         bool good=_f288_._f21c0_(movableComps,ref dx,ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_);
         // Removes the pointer position's fraction below 1/10000 from the snapped offset. For
         // example, 10.123456 gives 0.56 at the 1/10000 scale, so 0.000056 is subtracted. The int
         // cast truncates toward zero, so negative positions subtract a negative fraction.
         dx-=(movedX/zoom*10000.0 - (int)(movedX/zoom*10000.0))/10000.0;
         dy-=(movedY/zoom*10000.0 - (int)(movedY/zoom*10000.0))/10000.0;
         if(good)
         {
          if(guideLines!=null)
           foreach(_s17_ t in guideLines)
          {
           RectangleD rect=new RectangleD(t.p1,t.p2); rect.Inflate(1.0,1.0);
           useViews.Add(rect);
           _f294_.Add(new _s17_(t.p1,t.p2));
          }
          if(guideLines2!=null)
           foreach(_s17_ t in guideLines2)
          {
           RectangleD rect=new RectangleD(t.p1,t.p2); rect.Inflate(1.0,1.0);
           useViews.Add(rect);
           _f295_.Add(new _s17_(t.p1,t.p2));
          }
         }
        }

        foreach(FTComponent component in comps)
        {
         RectangleD oldComp=component.GraphProps._f276a_();
         oldComp.Inflate(1.0,1.0);
         if(useViews.Count<200) useViews.Add(oldComp);
         _f463_(component,useViews);
        }

        List<FTConnector> conTest=new List<FTConnector>();
        double pointSize=ParentWnd._f11e2_._f112e_(_f288_._f1ddc_);

        // Each new origin is the saved origin plus the offset. A value that equals its 2-decimal
        // rounding to 8 decimals takes the rounded value, so 12.3400000001 becomes 12.34. With the
        // Grid option, a value within 0.0001 of a grid multiple snaps onto it.
        foreach(FTComponent component in comps)
        {
         PointD or=component.GraphProps.origin;
         double dx_2=component.GraphProps._f2720_.X+dx;
         double dy_2=component.GraphProps._f2720_.Y+dy;
         double dx_2_rnd=Math.Round(dx_2,2);
         double dy_2_rnd=Math.Round(dy_2,2);
         if(Math.Round(dx_2,8)==dx_2_rnd) dx_2=dx_2_rnd;
         if(Math.Round(dy_2,8)==dy_2_rnd) dy_2=dy_2_rnd;
         if((ParentWnd._f11e2_._f1131_ & FTCircuit._f2037_.Grid) == FTCircuit._f2037_.Grid)
         {
          if(Math.Abs(Math.Round(dx_2/pointSize)*pointSize-dx_2)<0.0001)
           dx_2=Math.Round(dx_2/pointSize)*pointSize;
          if(Math.Abs(Math.Round(dy_2/pointSize)*pointSize-dy_2)<0.0001)
           dy_2=Math.Round(dy_2/pointSize)*pointSize;
         }
         component.GraphProps.origin=new PointD(dx_2,dy_2);
         // dx_3 and dy_3 are the real change in this event, used to shift the old box into the new
         // one.
         double dx_3=component.GraphProps.origin.X-or.X;
         double dy_3=component.GraphProps.origin.Y-or.Y;
         RectangleD newComp=component.GraphProps._f276a_();
         newComp.Inflate(1.0,1.0);
         newComp.Offset(dx_3,dy_3);
         if(useViews.Count<200)
         {
          useViews.Add(newComp);
          _f463_(component,useViews);
         }

         foreach(FTConnector cL in component)
         {
          FTConnector c=cL;
          if(c.line==null || c.line.GraphProps.point==null) if(c.connection!=null) c=c.connection;
          if(c.line!=null && c.line.GraphProps.point!=null)
          {
           // A line is stretched with _f2b52_ only when the component at its far end is Normal, or
           // when the line was reached through the partner and that partner's owner is Normal.
           // Such connectors are recorded in conTest for _f461_.
           FTConnector con_2=c.connection;
           if(con_2!=null)
            if((con_2.component.GraphProps.state==FTComponent.ComponentGraphics.State.Normal) ||
               (cL!=c && c.component.GraphProps.state==FTComponent.ComponentGraphics.State.Normal))
            {c._f2b52_(cL,dx,dy);conTest.Add(cL);}
           if(useViews.Count<200) c.line._f269a_(useViews);
          }
         }
         // Cable wire labels move with the cable only while the label stays between the wire's two
         // connector centres and within 5 units of the cable span. Otherwise they return to their
         // saved origin. A wide cable changes only the label's Y, and a tall cable only its X.
         if(component._f26c6_==FTObject.ObjectType.Cable)
         {
          RectangleD rec=component.GraphProps._f276a_();
          double left=rec.Left; double right=rec.Right; double top=rec.Top; double bottom=rec.Bottom;
          if(component.Cable!=null && component.Cable.wires!=null)
          foreach(FTComponent._c13e_._c13f_ wire in component.Cable.wires)
          {
           FTLine wireLine=_f288_._f3f4_(wire._f104a_);
           if(wireLine!=null && wireLine._f2645_!=null)
           {
            double o_x=wireLine._f2645_.GraphProps.origin.X;
            double o_y=wireLine._f2645_.GraphProps.origin.Y;
            double w_w=wireLine._f2645_.GraphProps.extent.Width;
            double w_h=wireLine._f2645_.GraphProps.extent.Height;
            double new_x=wireLine._f2645_.GraphProps._f2720_.X+dx;
            double new_y=wireLine._f2645_.GraphProps._f2720_.Y+dy;
            bool isHor=(rec.Width>rec.Height);
            bool isInsideCable=true;
            FTConnector c1=wireLine.connector;
            FTConnector c2=wireLine.connector.connection;
            if(c1!=null && c2!=null)
            {
             double minX=Math.Min(c1.Center.X,c2.Center.X);
             double maxX=Math.Max(c1.Center.X,c2.Center.X);
             double minY=Math.Min(c1.Center.Y,c2.Center.Y);
             double maxY=Math.Max(c1.Center.Y,c2.Center.Y);
             if((isHor==false) && (new_x+w_w<minX || new_x>maxX)) isInsideCable=false;
             if((isHor==true) && (new_y+w_h<minY || new_y>maxY)) isInsideCable=false;
            }
            if(isInsideCable && isHor && o_x+w_w+5.0>left && o_x-5.0<right)
             wireLine._f2645_.GraphProps.origin.Y=new_y;
            else if(isInsideCable && (!isHor) && o_y+w_h+5.0>top && o_y-5.0<bottom)
             wireLine._f2645_.GraphProps.origin.X=new_x;
            else
             wireLine._f2645_.GraphProps.origin=wireLine._f2645_.GraphProps._f2720_;
           }
          }
         }
        }
        _f461_(useViews,conTest);
       }
      }

      InvalidateAllViews((RectangleD[])useViews.ToArray(),true);
     }
     // Drag set mode. Over a window whose circuit state is not None nothing happens.
     if(_f296_==EditMode._e4_ && _f28e_!=null)
     {
      if(moveWnd!=null && moveWnd._f288_._f203a_!=FTCircuit._f2039_.None) return;
      // Returning to this window without Shift drops the drag set and goes back to _e3_.
      if(!((Control.ModifierKeys & (Keys)Keys.Shift) == (Keys)Keys.Shift) && moveWnd==this && ParentWnd._f10ec_!=null && ParentWnd._f10ec_._f288_==_f288_)
      {
       _f28e_=null;
       ParentWnd._f10ec_=null;
       _f296_=EditMode._e3_;
       InvalidateAllViews(true);
       return;
      }
      else if(moveWnd!=null && moveWnd!=this && moveWnd._f305_()==false)
      {
       SetCapture(false);
       _f296_=EditMode.NormalMode;
       // Hands the set to the window under the pointer, with the anchor divided by _f1ddc_ and a
       // flag telling whether _f29e_ is _e34_. Capture moves to that window. The tab and list
       // branches below do the same without the flag.
       moveWnd._f306_(_f28e_,new System.Drawing.Point((int)(_f291_.X/_f288_._f1ddc_),(int)(_f291_.Y/_f288_._f1ddc_)),_f288_._f1ddc_,this._f29e_==_f298_._e34_,false);
       moveWnd.SetCapture(true);
       _f28e_=null;
       InvalidateAllViews(true);
       return;
      }
      else if(moveTabControl!=null && moveTabControl._f305_()==false)
      {
       SetCapture(false);
       moveTabControl._f306_(_f28e_,new System.Drawing.Point((int)(_f291_.X/_f288_._f1ddc_),(int)(_f291_.Y/_f288_._f1ddc_)),_f288_._f1ddc_);
       moveTabControl.SetCapture(true);
       _f28e_=null;
       InvalidateAllViews(true);
       return;
      }
      else if(moveCircuitsList!=null && moveCircuitsList._f305_()==false)
      {
       SetCapture(false);
       moveCircuitsList._f306_(_f28e_,new System.Drawing.Point((int)(_f291_.X/_f288_._f1ddc_),(int)(_f291_.Y/_f288_._f1ddc_)),_f288_._f1ddc_);
       moveCircuitsList.SetCapture(true);
       _f28e_=null;
       InvalidateAllViews(true);
       return;
      }
      else
      {
       FTCircuit._cee_<FTComponent> comps=_f28e_;
       if(comps!=null && comps.Count>0)
       {
        // The set is moved inside this circuit; _f806_._f732_ runs first when the parent's _f10ed_
        // is set.
        if(ParentWnd._f10ed_) ParentWnd._f806_._f732_(_f288_);
        double dx=movedX/zoom-_f291_.X, dy=movedY/zoom-_f291_.Y;
        _f358_(false);
        if(comps.Count>0 && (Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
        {
         FTCircuit._cee_<FTComponent> comps_1=new FTCircuit._cee_<FTComponent>(comps);
         FTCircuit._cee_<FTComponent> comps_2=new FTCircuit._cee_<FTComponent>(comps_1.Count,comps_1._f1ddc_);
         foreach(FTComponent component in comps_1)
          if(component._f2a73_)
          {
           comps_2.Add(component);
          }
         if(comps_2.Count>0) comps_1=comps_2;
         _s17_[] guideLines, guideLines2;
         bool good=_f288_._f21c0_(comps_1,ref dx,ref dy, out guideLines, out guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_);
         dx-=(movedX/zoom*10000.0 - (int)(movedX/zoom*10000.0))/10000.0;
         dy-=(movedY/zoom*10000.0 - (int)(movedY/zoom*10000.0))/10000.0;
         if(good)
         {
          if(guideLines!=null)
           foreach(_s17_ t in guideLines)
          {
           _f294_.Add(new _s17_(t.p1,t.p2));
          }
          if(guideLines2!=null)
           foreach(_s17_ t in guideLines2)
          {
           _f295_.Add(new _s17_(t.p1,t.p2));
          }
         }
        }
        foreach(FTComponent component in comps)
        {
         // Unlike the selection move, no rounding or grid step is applied here. Lines are rerouted
         // only for components with no _f2a3b_, or whose _f2a3b_ ID equals _f2a7_.
         component.GraphProps.origin=component.GraphProps._f2720_+new _s19_(dx,dy);
         if((component._f2a3b_==null) || (component._f2a3b_.ID==_f2a7_))
          foreach(FTConnector cL in component)
         {
          FTConnector c=cL;
          if(c.line==null || c.line.GraphProps.point==null) if(c.connection!=null) c=c.connection;
          if(c.line!=null && c.line.GraphProps.point!=null)
          {
           FTConnector con_2=c.connection;
           if(con_2!=null)
            if((con_2.component.GraphProps.state==FTComponent.ComponentGraphics.State.Normal) ||
               (cL!=c && c.component.GraphProps.state==FTComponent.ComponentGraphics.State.Normal))
            c._f2b52_(cL,dx,dy);
          }
         }
        }
       }
       this.Invalidate();this.Update();
      }
     }
     else if(_f296_==EditMode._e1_ || _f296_==EditMode._e5_ || _f296_==EditMode._ee_)
     {
      // Modes that drag a free line end. Over another window of the same circuit the drag is
      // handed over through _f307_, as in line editing.
      if(moveWnd!=null && moveWnd!=this && moveWnd._f305_()==false && moveWnd._f288_==_f288_)
      {
       SetCapture(false);
       moveWnd._f307_(_f296_,_f29e_,_f2ac_,_f2ad_,_f2c1_,_f2c2_,_f29a_,new Point(_f291_.X,_f291_.Y));
       moveWnd.SetCapture(true);
       _f2c2_=_f2c1_=null;
       _f2ac_=null;
       _f2ad_=null;
       _f296_=EditMode.NormalMode;
       _f29e_=_f298_.NormalMode;
       InvalidateAllViews(true);
       return;
      }
      else
      {
       FTConnector conn=_f2ac_;
       // The connector to join is _f2ac_ by default. _f2ad_ replaces it when a line or connector
       // is targeted; otherwise _f2ad_ is refreshed and nothing is joined.
       if(_f2ad_!=null) if(_f2af_!=null || _f2ae_!=null) conn=_f2ad_; else {_f2ad_._f2b41_();conn=null;}
       if(_f2c1_!=null && conn!=null)
       {
        FTConnector movC2=_f2c1_.GraphProps.Layers[0]._f2884_[0];
        conn._f2b41_();
        // Continues only when no connector is targeted or the target has both its _f2b24_ and
        // _f2b06_ flags set.
        if(_f2ae_==null || (_f2ae_._f2b24_==true && _f2ae_._f2b06_==true))
        {
         double dx=0.0, dy=0.0;
         _f358_(false);
         if((Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
         {
          // In _ee_ the pointer is locked to the stronger axis from _f29a_. For example, with
          // _f29a_ at (10,10), zoom 1 and the pointer at (40,15), movedY becomes 10.
          if(_f296_==EditMode._ee_)
           if(Math.Abs(movedX/zoom-_f29a_.X)>Math.Abs(movedY/zoom-_f29a_.Y)) movedY=(int)(_f29a_.Y*zoom);
           else movedX=(int)(_f29a_.X*zoom);
          if(_f288_._f21c0_((double)movedX,(double)movedY,zoom, ref dx, ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_))
          {
           if(guideLines!=null)
            foreach(_s17_ t in guideLines)
             _f294_.Add(new _s17_(t.p1,t.p2));
           if(guideLines2!=null)
            foreach(_s17_ t in guideLines2)
             _f295_.Add(new _s17_(t.p1,t.p2));
          }
         }
         // The moving end _f2c1_ sits 6 units up and left of the snapped pointer.
         dx+=movedX/zoom-6.0;dy+=movedY/zoom-6.0;
         _f2c1_.GraphProps.origin=new PointD(dx,dy);
         // Joins in order of preference: the targeted connector, then the line _f2af_ at segment
         // _f2b0_, then a connector made from _f2b6_ when _f26ee_ is set, and otherwise the free
         // end. In _e5_, a component of type _e133_ whose origin X already equals dx is skipped.
         if(_f2ae_!=null && _f2ae_!=conn && _f2ae_._f2b24_==true)
          conn.Connect(new GalriVia.SetStatusTextDelegate(ParentWnd._f1354_),_f288_,_f2ae_,true,null,0,null,0,ParentWnd._f11e2_._f10fb_,ParentWnd._f11e2_._f10f9_,ParentWnd._f11e2_._f10fa_,ParentWnd._f11e2_._f10fe_,ParentWnd._f11e2_._f10ff_,(_f288_._f2098_ ? 1 : _f288_._f2097_),ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
         else if(_f2af_!=null && _f2ac_!=_f2af_.connector)
         {
          FTComponent connComp=conn.component;
          if(_f296_!=EditMode._e5_ || connComp._f26c6_!=FTObject.ObjectType._e133_ || !FTCompare._f2c54_(dx,connComp.GraphProps.origin.X))
           conn.Connect(new GalriVia.SetStatusTextDelegate(ParentWnd._f1354_),_f288_,movC2,(_f2af_!=null),null,0,_f2af_,_f2b0_,ParentWnd._f11e2_._f10fb_,ParentWnd._f11e2_._f10f9_,ParentWnd._f11e2_._f10fa_,ParentWnd._f11e2_._f10fe_,ParentWnd._f11e2_._f10ff_,(_f288_._f2098_ ? 1 : _f288_._f2097_),ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
         }
         else if(_f2b6_!=null && _f2b6_._f26ee_)
         {
          _f2ae_=_f2b6_._f2b00_();
          _f2ae_.GraphProps.visible=true;
          conn.Connect(new GalriVia.SetStatusTextDelegate(ParentWnd._f1354_),_f288_,_f2ae_,true,null,0,null,0,ParentWnd._f11e2_._f10fb_,ParentWnd._f11e2_._f10f9_,ParentWnd._f11e2_._f10fa_,ParentWnd._f11e2_._f10fe_,ParentWnd._f11e2_._f10ff_,(_f288_._f2098_ ? 1 : _f288_._f2097_),ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
         }
         else
          conn.Connect(new GalriVia.SetStatusTextDelegate(ParentWnd._f1354_),_f288_,movC2,(_f2af_!=null),null,0,null,0,ParentWnd._f11e2_._f10fb_,ParentWnd._f11e2_._f10f9_,ParentWnd._f11e2_._f10fa_,ParentWnd._f11e2_._f10fe_,ParentWnd._f11e2_._f10ff_,(_f288_._f2098_ ? 1 : _f288_._f2097_),ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
         if(conn.line!=null)
         {
          FTLine line=conn.line;
          line._f26c3_();
         }
        }
        InvalidateAllViews(true);
       }
      }
     }
     else if(_f296_==EditMode._e18_)
     {
      try
      {
       FTCircuit._cee_<FTComponent> comps=_f288_._f24ca_();
       if(comps.Count==1)
       {
        FTComponent comp=comps[0];
        FTComponent.ComponentGraphics._c12c_._s23_[] layLines=comp.GraphProps.Layers[0]._f28a7_;

        double cx=(layLines[0].x1)*comp.GraphProps._f0_;
        double cy=(layLines[0].y1)*comp.GraphProps._f1_;
        double cx_rotated=FTObject._f26ca_(1,comp.GraphProps.rotation,cx,cy);
        double cy_rotated=FTObject._f26ca_(0,comp.GraphProps.rotation,cx,cy);
        PointD cp1_rotated=new PointD(comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0+cx_rotated,comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0+cy_rotated);
        cx=(layLines[0].x2)*comp.GraphProps._f0_;
        cy=(layLines[0].y2)*comp.GraphProps._f1_;
        cx_rotated=FTObject._f26ca_(1,comp.GraphProps.rotation,cx,cy);
        cy_rotated=FTObject._f26ca_(0,comp.GraphProps.rotation,cx,cy);
        PointD cp2_rotated=new PointD(comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0+cx_rotated,comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0+cy_rotated);

        double dx=0.0, dy=0.0;
        if(comps.Count>0 && (Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
        {
         _f29e_=_f298_.NormalMode;
         _f358_(false);
         _f2da_=_f288_._f21c0_((double)movedX,(double)movedY,zoom, ref dx, ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_);
        }
        PointD p_2=new PointD(movedX/zoom+dx, movedY/zoom+dy);
        double multi=1.0;

        if(FTCompare._f2fec_(cp1_rotated,p_2)<FTCompare._f2fec_(cp2_rotated,p_2))
        {
         draw_point2=cp2_rotated;
         _f29a_=p_2;
        }
        else
        {
         _f29a_=cp1_rotated;
         draw_point2=p_2;
        }
        // The component is rebuilt around the midpoint cp, with width w and an angle from atan2
        // using Y flipped. For example, ends (0,0) and (10,-10) give cp (5,-5), w about 14.14 and
        // an angle of 45. Equal X values give 90 directly.
        PointD cp=new PointD((_f29a_.X+draw_point2.X)/2.0,(_f29a_.Y+draw_point2.Y)/2.0);
        _f29a_.Offset(-cp.X,-cp.Y); draw_point2.Offset(-cp.X,-cp.Y);
        double w=FTCompare._f2fec_(_f29a_,draw_point2);
        double angle=((_f29a_.X==draw_point2.X)?90.0:(Math.Atan2(_f29a_.Y-draw_point2.Y,draw_point2.X-_f29a_.X)*180.0/Math.PI));
        if(angle<0.0) angle+=360;
        // sw is the old line length. The line becomes symmetric about 0 with scale 1, and the box
        // becomes w+2 by 4 around cp.
        double sw=layLines[0].x2-layLines[0].x1;
        layLines[0].x1=-w/2.0;
        layLines[0].x2=w/2.0;
        comp.GraphProps.rotation=angle;
        comp.GraphProps._f0_=comp.GraphProps._f1_=1.0;
        comp.GraphProps.origin=new PointD(cp.X-w/2.0-1.0,cp.Y-2.0);
        comp.GraphProps.extent=new _s19_(w+2,4);
        comp._f20a1_();
        try
        {
         if(comp.GraphProps.Layers!=null && comp.GraphProps.Layers.Length>0)
          if(comp.GraphProps.Layers[0]._f2884_!=null && !FTCompare._f2fe1_(sw))
          {
           foreach(FTConnector c in comp.GraphProps.Layers[0]._f2884_)
           {
            // Connector X offsets scale by w over sw, so a connector halfway along stays halfway.
            // This runs only when FTCompare._f2fe1_(sw) is false, and each connected line is
            // rerouted.
            c.GraphProps._f2b0c_.X*=w/sw*multi;
            if(c.connection!=null && c.connection.line!=null)
             c.connection.line._f26b0_();
           }
          }
        }catch{}
        _f29a_=draw_point2=draw_point3=new PointD(0.0,0.0);
        List<RectangleD> useViews=new List<RectangleD>();
        _f288_._f2134_(useViews,new SetStatusTextDelegate(ParentWnd._f1354_),comp);
       }
      }catch{}
      InvalidateAllViews(true);
      return;
     }
     else if(_f296_==EditMode._e19_)
     {
      try
      {
       FTCircuit._cee_<FTComponent> comps=_f288_._f24ca_();
       if(comps.Count==1)
       {
        FTComponent comp=comps[0];
        double compRot=comp.GraphProps.rotation;
        double kx=comp.GraphProps._f0_;
        double ky=comp.GraphProps._f1_;

        FTComponent.ComponentGraphics._c12c_._s23_[] layLines=comp.GraphProps.Layers[0]._f28a7_;
        double cx=layLines[0]._f27c3_[_f2bf_];
        double cy=layLines[0]._f27c4_[_f2bf_];

        double cx_rotated=FTObject._f26ca_(1,compRot,cx*kx,cy*ky);
        double cy_rotated=FTObject._f26ca_(0,compRot,cx*kx,cy*ky);
        PointD cp1 = new PointD(comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0+cx_rotated,comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0+cy_rotated);

        double dx=0.0, dy=0.0;
        if(comps.Count>0 && (Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
        {
         _f29e_=_f298_.NormalMode;
         _f358_(false);
         _f2da_=_f288_._f21c0_((double)movedX,(double)movedY,zoom, ref dx, ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_);
        }
        PointD p_2=new PointD(movedX/zoom+dx, movedY/zoom+dy);

        // The pointer is taken relative to the centre, turned back by the rotation and divided by
        // the scales. For example, with no rotation, centre (100,100), pointer (130,90) and kx 2,
        // the vertex X becomes 15.
        draw_point2=p_2;
        PointD ccp=comp.GraphProps.center;
        draw_point2.Offset(-ccp.X,-ccp.Y);

        if(FTCompare._f2fe1_(compRot))
        {
         layLines[0]._f27c3_[_f2bf_]=(draw_point2.X)/kx;
         layLines[0]._f27c4_[_f2bf_]=(draw_point2.Y)/ky;
        }
        else
        {
         layLines[0]._f27c3_[_f2bf_]=FTObject._f26ca_(1,-compRot,(draw_point2.X),(draw_point2.Y))/kx;
         layLines[0]._f27c4_[_f2bf_]=FTObject._f26ca_(0,-compRot,(draw_point2.X),(draw_point2.Y))/ky;
        }

        comp.GraphProps._f276d_();
        comp.GraphProps.Layers[0]._f288e_(_f288_._f1ddc_,true);

        _f29a_=draw_point2=draw_point3=new PointD(0.0,0.0);
       }
      }catch{}
      InvalidateAllViews(true);
      return;
     }
     else if(_f296_==EditMode._e8_)
     {
      try
      {
       double movingX=(movedX)/zoom - _f291_.X ;
       double movingY=(movedY)/zoom - _f291_.Y ;
       FTCircuit._cee_<FTComponent> comps=_f288_._f24ca_();
       if(comps.Count==1)
       {
        FTComponent comp=comps[0];
        if(comp.GraphProps.text_box!=null && comp.GraphProps.text_box._f2788_!=null) comp.GraphProps.text_box._f2788_.update=true;
        bool resize_h=true;
        bool resize_v=true;
        bool fix_h=!comp._f26ed_ && comp._f26c6_!=FTObject.ObjectType._e135_ && comp._f26c6_!=FTObject.ObjectType.Bitmap && comp._f26c6_!=FTObject.ObjectType._e13b_ && !comp._f26ef_ && comp._f26c6_!=FTObject.ObjectType._e13a_ && (comp.GraphProps.text_box==null || comp.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Center);
        bool fix_v=comp._f26c6_!=FTObject.ObjectType._e135_ && comp._f26c6_!=FTObject.ObjectType.Bitmap && comp._f26c6_!=FTObject.ObjectType._e13b_ && !comp._f26ef_ && comp._f26c6_!=FTObject.ObjectType._e13a_ && (comp.GraphProps.text_box==null || comp.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Center);

        // Without Shift, _e2e_ enables the scale rounding below. For the listed types, and without
        // Ctrl, the offset is snapped instead and rounding is switched off.
        if((Control.ModifierKeys & (Keys)Keys.Shift) != (Keys)Keys.Shift)
        {
         _f29e_=_f298_._e2e_;
         if((comp._f26c6_==FTObject.ObjectType._e135_ || comp._f26c6_==FTObject.ObjectType.Bitmap || comp._f26c6_==FTObject.ObjectType._e138_ || comp._f26c6_==FTObject.ObjectType._e137_ || comp._f26c6_==FTObject.ObjectType.Cable || comp._f26c6_==FTObject.ObjectType._e13b_ || comp._f26c6_==FTObject.ObjectType.FunctionalDiagram || comp._f26c6_==FTObject.ObjectType.Table) && (comps.Count>0 && (Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control))
         {
          {
           _f29e_=_f298_.NormalMode;
           _f358_(false);
           _f2da_=_f288_._f21c0_(comps, ref movingX, ref movingY, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_);
           movingX-=(movedX/zoom*10000.0 - (int)(movedX/zoom*10000.0))/10000.0;
           movingY-=(movedY/zoom*10000.0 - (int)(movedY/zoom*10000.0))/10000.0;
          }
         }
        }
        else _f29e_=_f298_.NormalMode;
        List<RectangleD> useViews=new List<RectangleD>();
        comp.GraphProps._f2767_();
        double compWidth=comp.GraphProps._f272e_;
        double compHeight=comp.GraphProps._f272f_;
        double compRot=comp.GraphProps.rotation;
        double multiX=1.0, multiY=1.0;
        if(!fix_h)
        {
         // For one-sided axes the change is halved, and resize_h tells whether the anchor lies on
         // the far side of the centre in unrotated coordinates. The scale sign is included, so
         // mirrored parts flip with it.
         RectangleD r_1=comp.GraphProps._f2769_(0,0,1.0);
         multiX/=2.0;
         double p_x=FTObject._f26ca_(1,-compRot,_f291_.X-r_1.Left-r_1.Width/2.0,_f291_.Y-r_1.Top-r_1.Height/2.0)+r_1.Left+r_1.Width/2.0;
         if(p_x*Math.Sign(comp.GraphProps._f272e_) < (r_1.Left+r_1.Width/2.0)*Math.Sign(comp.GraphProps._f272e_)) resize_h=false;
        }
        if(!fix_v)
        {
         RectangleD r_2=comp.GraphProps._f2769_(0,0,1.0);
         multiY/=2.0;
         double p_y=FTObject._f26ca_(0,-compRot,_f291_.X-r_2.Left-r_2.Width/2.0,_f291_.Y-r_2.Top-r_2.Height/2.0)+r_2.Top+r_2.Height/2.0;
         if(p_y*Math.Sign(comp.GraphProps._f272f_) < (r_2.Top+r_2.Height/2.0)*Math.Sign(comp.GraphProps._f272f_)) resize_v=false;
        }
        useViews.Add(comp.GraphProps._f276a_());
        _f463_(comp,useViews);
        bool useEqualSize=false;
        // The handles in _f2be_ that lock the aspect ratio depend on whether the rotation is near
        // an axis or near a diagonal.
        if(compRot>=0.0 && compRot<22.5 || compRot>=337.5 || (compRot>=67.5 && compRot<112.5) || (compRot>=247.5 && compRot<292.5) || (compRot>=157.5 && compRot<202.5))
         useEqualSize=(_f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e3b_);
        else
         useEqualSize=(_f2be_==_c17_._f3e0_._e38_ || _f2be_==_c17_._f3e0_._e39_);

        // Components with _f26ef_ only change width along their own axis. The resize is refused if
        // the width would not exceed 16 or if a connector would end up outside the half-width
        // minus its own half-width. The branch always returns.
        if(comp._f26ef_)
        {
         try
         {
          double movingX_2=FTObject._f26ca_(1,-compRot,_f2d8_*movingX,_f2d8_*movingY);
          double oldWidth=comp.GraphProps._f2721_.Width;
          double oldLeft=comp.GraphProps._f2720_.X+oldWidth/2.0;
          double oldTop=comp.GraphProps._f2720_.Y+comp.GraphProps._f2721_.Height/2.0;
          double newWidth=oldWidth+movingX_2;
          double newLeft=oldLeft+(newWidth-oldWidth)/2.0;
          double newTop=oldTop;

          double newOffX= oldLeft-_f2d8_*FTObject._f26ca_(1,compRot,oldWidth/2.0,0.0);
          double newOffY= oldTop-_f2d8_*FTObject._f26ca_(0,compRot,oldWidth/2.0,0.0);
          double oldOffX= newLeft-_f2d8_*FTObject._f26ca_(1,compRot,newWidth/2.0,0.0);
          double oldOffY= newTop-_f2d8_*FTObject._f26ca_(0,compRot,newWidth/2.0,0.0);
          double oldXX=comp.GraphProps.extent.Width;
          bool isGood=newWidth>16.0;
          foreach(FTConnector conn in comp)
          {
           double portLeftOld=conn.GraphProps._f2b0c_.X-_f2d8_*(newWidth-oldXX)/2.0;
           if(Math.Abs(portLeftOld)>newWidth/2.0-conn.GraphProps.extent.Width/2.0) isGood=false;
          }
          if(isGood)
          {
           comp.GraphProps.origin.X=comp.GraphProps._f2720_.X + newOffX - oldOffX;
           comp.GraphProps.origin.Y=comp.GraphProps._f2720_.Y + newOffY - oldOffY;
           foreach(FTConnector conn in comp)
            conn.GraphProps._f2b0c_.X-=_f2d8_*(newWidth-oldXX)/2.0;
           comp.GraphProps.extent.Width=newWidth;
           FTComponent.ComponentGraphics._c12c_._s23_[] ll=new FTComponent.ComponentGraphics._c12c_._s23_[2];
           ll[0]=new FTComponent.ComponentGraphics._c12c_._s23_();
           ll[0].AddLine(new PointD(-comp.GraphProps.extent.Width/2.0,comp.GraphProps.extent.Height/2.0),new PointD(comp.GraphProps.extent.Width/2.0,comp.GraphProps.extent.Height/2.0),SharedResources._f2545_,Color.Black,LineStyle.STY_STDLINE,_f2e9c_.CAP_NONE,_f2e9c_.CAP_NONE);
           ll[1]=new FTComponent.ComponentGraphics._c12c_._s23_();
           ll[1].AddLine(new PointD(-comp.GraphProps.extent.Width/2.0,-comp.GraphProps.extent.Height/2.0),new PointD(comp.GraphProps.extent.Width/2.0,-comp.GraphProps.extent.Height/2.0),SharedResources._f2545_,Color.Black,LineStyle.STY_STDLINE,_f2e9c_.CAP_NONE,_f2e9c_.CAP_NONE);
           comp.GraphProps.Layers[0]._f28aa_(ll);
           comp._f20a1_();
           this.InvalidateAllViews(true);
          }
         }
         catch{}
         return;
        }
        // The rotation is split into 45-degree sectors, and each sector maps the handle in _f2be_
        // to the scale it changes. Outside the first sector the pointer offset is first turned
        // into component axes.
        if((compRot>=0.0 && compRot<22.5) || compRot>=337.5)
        {
         // The new scale adds the pointer offset to the half-size. For example, width 40, scale 1
         // and offset 10 give (10+20)*2/40, which is 1.5. With the halved change it gives 1.25.
         if(useEqualSize || _f2be_==_c17_._f3e0_._e39_ || _f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e3b_) comp.GraphProps._f0_=(_f2d8_*movingX*multiX + comp.GraphProps.extent.Width*compWidth/2.0)*2.0/comp.GraphProps.extent.Width;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e38_ || _f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e3b_) comp.GraphProps._f1_=(_f2d9_*movingY*multiY +  comp.GraphProps.extent.Height*compHeight/2.0)*2.0/comp.GraphProps.extent.Height;
        }
        else if((compRot>=22.5 && compRot<67.5) ||(compRot>=202.5 && compRot<247.5))
        {
         double movingXX=FTObject._f26ca_(1,-compRot,movingX,movingY)*multiX;
         double movingYY=FTObject._f26ca_(0,-compRot,movingX,movingY)*multiY;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e3b_ || _f2be_==_c17_._f3e0_._e39_ || _f2be_==_c17_._f3e0_._e38_) comp.GraphProps._f0_=(_f2d8_*movingXX + comp.GraphProps.extent.Width*compWidth/2.0)*2.0/comp.GraphProps.extent.Width;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e39_ || _f2be_==_c17_._f3e0_._e38_) comp.GraphProps._f1_=(_f2d9_*movingYY +  comp.GraphProps.extent.Height*compHeight/2.0)*2.0/comp.GraphProps.extent.Height;
        }
        else if((compRot>=67.5 && compRot<112.5) || (compRot>=247.5 && compRot<292.5))
        {
         double movingXX=FTObject._f26ca_(1,-compRot,movingX,movingY)*multiX;
         double movingYY=FTObject._f26ca_(0,-compRot,movingX,movingY)*multiY;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e38_ || _f2be_==_c17_._f3e0_._e3b_ || _f2be_==_c17_._f3e0_._e3a_) comp.GraphProps._f0_=(_f2d8_*movingXX + comp.GraphProps.extent.Width*compWidth/2.0)*2.0/comp.GraphProps.extent.Width;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e39_ || _f2be_==_c17_._f3e0_._e3b_ || _f2be_==_c17_._f3e0_._e3a_) comp.GraphProps._f1_=(_f2d9_*movingYY +  comp.GraphProps.extent.Height*compHeight/2.0)*2.0/comp.GraphProps.extent.Height;
        }
        else if((compRot>=112.5 && compRot<157.5) || (compRot>=292.5 && compRot<337.5))
        {
         double movingXX=FTObject._f26ca_(1,-compRot,movingX,movingY)*multiX;
         double movingYY=FTObject._f26ca_(0,-compRot,movingX,movingY)*multiY;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e38_ || _f2be_==_c17_._f3e0_._e39_) comp.GraphProps._f0_=(_f2d8_*movingXX + comp.GraphProps.extent.Width*compWidth/2.0)*2.0/comp.GraphProps.extent.Width;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e3b_ || _f2be_==_c17_._f3e0_._e38_ || _f2be_==_c17_._f3e0_._e39_) comp.GraphProps._f1_=(_f2d9_*movingYY +  comp.GraphProps.extent.Height*compHeight/2.0)*2.0/comp.GraphProps.extent.Height;
        }
        else if((compRot>=157.5 && compRot<202.5))
        {
         double movingXX=FTObject._f26ca_(1,-compRot,movingX,movingY)*multiX;
         double movingYY=FTObject._f26ca_(0,-compRot,movingX,movingY)*multiY;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e39_ || _f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e3b_) comp.GraphProps._f0_=(_f2d8_*movingXX + comp.GraphProps.extent.Width*compWidth/2.0)*2.0/comp.GraphProps.extent.Width;
         if(useEqualSize || _f2be_==_c17_._f3e0_._e38_ || _f2be_==_c17_._f3e0_._e3a_ || _f2be_==_c17_._f3e0_._e3b_) comp.GraphProps._f1_=(_f2d9_*movingYY +  comp.GraphProps.extent.Height*compHeight/2.0)*2.0/comp.GraphProps.extent.Height;
        }
        if(!FTCompare._f2c54_(comp.GraphProps._f0_,comp.GraphProps._f272e_) ||
           !FTCompare._f2c54_(comp.GraphProps._f1_,comp.GraphProps._f272f_))
        {
         if(_f29e_==_f298_._e2e_)
         {
          // Rounds scales below 2 to steps of 0.05 and larger ones to 0.25. For example, 1.37
          // becomes 1.35 and 2.6 becomes 2.5. The scaled size is then kept at least 1 unit and the
          // scale magnitude at least 0.01.
          if(!FTCompare._f2c54_(comp.GraphProps._f0_,comp.GraphProps._f272e_)) if(Math.Abs(comp.GraphProps._f0_)<2.0) comp.GraphProps._f0_=(int)(comp.GraphProps._f0_*20+Math.Sign(comp.GraphProps._f0_)*0.5)/20.0; else comp.GraphProps._f0_=(int)(comp.GraphProps._f0_*4+Math.Sign(comp.GraphProps._f0_)*0.5)/4.0;
          if(!FTCompare._f2c54_(comp.GraphProps._f1_,comp.GraphProps._f272f_)) if(Math.Abs(comp.GraphProps._f1_)<2.0) comp.GraphProps._f1_=(int)(comp.GraphProps._f1_*20+Math.Sign(comp.GraphProps._f1_)*0.5)/20.0; else comp.GraphProps._f1_=(int)(comp.GraphProps._f1_*4+Math.Sign(comp.GraphProps._f1_)*0.5)/4.0;
         }
         if(Math.Abs(comp.GraphProps._f0_*comp.GraphProps.extent.Width)<1.0) comp.GraphProps._f0_=1/comp.GraphProps.extent.Width;
         if(Math.Abs(comp.GraphProps._f1_*comp.GraphProps.extent.Height)<1.0) comp.GraphProps._f1_=1/comp.GraphProps.extent.Height;
         if(Math.Abs(comp.GraphProps._f0_)<0.01) comp.GraphProps._f0_=Math.Sign(comp.GraphProps._f0_)*0.01;
         if(Math.Abs(comp.GraphProps._f1_)<0.01) comp.GraphProps._f1_=Math.Sign(comp.GraphProps._f1_)*0.01;

         if(useEqualSize)
         {
          // With a locked aspect ratio, both scales take the larger magnitude and keep their own
          // signs.
          double max=Math.Max(Math.Abs(comp.GraphProps._f0_),Math.Abs(comp.GraphProps._f1_));
          comp.GraphProps._f0_=Math.Sign(comp.GraphProps._f0_)*max;
          comp.GraphProps._f1_=Math.Sign(comp.GraphProps._f1_)*max;
         }
        }
        // modX and modY are the ratios of the new scale to the scale at drag start, as used by the
        // group, table and centre-based handlers.
        double modX=comp.GraphProps._f0_/comp.GraphProps._f272e_;
        double modY=comp.GraphProps._f1_/comp.GraphProps._f272f_;
        if(comp._f2a35_!=null && comp._f2a35_.Count>0)
         comp._f2a58_(modX,modY,0.0,_f288_.Components);
        else
        {
         double centerX=comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0;
         double centerY=comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0;
         if(!fix_h || !fix_v)
         {
          double x_9=0.0;double y_9=0.0;
          if(!fix_h)
           if(resize_h)
          {
           // x_9 and y_9 are the change in half-size on each one-sided axis. Shifting the origin
           // by their rotated vector keeps the opposite edge where it was.
           x_9=comp.GraphProps.extent.Width/2.0*comp.GraphProps._f0_-comp.GraphProps.extent.Width/2.0*comp.GraphProps._f272e_;
           centerX=comp.GraphProps._f2720_.X;
          }
           else
          {
           x_9=comp.GraphProps.extent.Width/2.0*comp.GraphProps._f272e_-comp.GraphProps.extent.Width/2.0*comp.GraphProps._f0_;
           centerX=comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width;
          }
          if(!fix_v)
           if(resize_v)
          {
           y_9=comp.GraphProps.extent.Height/2.0*comp.GraphProps._f1_-comp.GraphProps.extent.Height/2.0*comp.GraphProps._f272f_;
           centerY=comp.GraphProps._f2720_.Y;
          }
           else
          {
           y_9=comp.GraphProps.extent.Height/2.0*comp.GraphProps._f272f_-comp.GraphProps.extent.Height/2.0*comp.GraphProps._f1_;
           centerY=comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height;
          }
          comp.GraphProps.origin.X=comp.GraphProps._f2720_.X + FTObject._f26ca_(1,compRot,x_9,y_9);
          comp.GraphProps.origin.Y=comp.GraphProps._f2720_.Y + FTObject._f26ca_(0,compRot,x_9,y_9);
          if(comp._f26c6_==FTObject.ObjectType._e13a_)
          {
           // A dimension's value text is turned back around the old centre and moved by the centre
           // shift plus the change in height. The side comes from the sign of the arc midpoint or
           // of the line's y1. It is then turned again around the new centre.
           FTComponent valComponent=comp._f266a_("~DimensionValueString");
           if(valComponent!=null && comp.GraphProps.Layers!=null && comp.GraphProps.Layers.Length>0)
           {
            FTComponent.ComponentGraphics._c12c_._s23_[] lays=comp.GraphProps.Layers[0]._f28a7_;
            if(lays.Length>2)
             if(lays[2]._f27ba_==FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Arc)
            {
             PointD p=lays[2]._f2830_(lays[2]._f21bf_+GalriVia._c1b1_._f310b_(lays[2]._f21bf_,lays[2].end)/2.0,1.0,1.0);
             double sign=Math.Sign(p.Y);
             double dx=comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0-(comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0);
             double dy=comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0+comp.GraphProps.extent.Height/2.0*comp.GraphProps._f1_*sign-(comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0+comp.GraphProps.extent.Height/2.0*comp.GraphProps._f272f_*sign);
             valComponent.GraphProps.origin.X=valComponent.GraphProps._f2720_.X;
             valComponent.GraphProps.origin.Y=valComponent.GraphProps._f2720_.Y;
             valComponent._f29de_(-comp.GraphProps.rotation,comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0,comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0,true);
             valComponent.GraphProps.origin.X+=dx;
             valComponent.GraphProps.origin.Y+=dy;
             valComponent._f29de_(comp.GraphProps.rotation,comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0,comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0,true);
            }
            else
            {
             double sign=Math.Sign(lays[2].y1);
             double dx=comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0-(comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0);
             double dy=comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0+comp.GraphProps.extent.Height/2.0*comp.GraphProps._f1_*sign-(comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0+comp.GraphProps.extent.Height/2.0*comp.GraphProps._f272f_*sign);
             valComponent.GraphProps.origin.X=valComponent.GraphProps._f2720_.X;
             valComponent.GraphProps.origin.Y=valComponent.GraphProps._f2720_.Y;
             valComponent._f29de_(-comp.GraphProps.rotation,comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0,comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0,true);
             valComponent.GraphProps.origin.X+=dx;
             valComponent.GraphProps.origin.Y+=dy;
             valComponent._f29de_(comp.GraphProps.rotation,comp.GraphProps.origin.X+comp.GraphProps.extent.Width/2.0,comp.GraphProps.origin.Y+comp.GraphProps.extent.Height/2.0,true);
            }
           }
          }
          else if(comp._f26c6_==FTObject.ObjectType.Table && comp._f2a36_!=null)
           comp._f2a66_(modX,modY);
         }
         else
          comp._f2a64_(modX,modY,0.0,centerX,centerY,_f288_.Components);
        }

        // The new box and the boxes from _f2134_ for the component and its group members are
        // invalidated together.
        if(useViews.Count<200) useViews.Add(comp.GraphProps._f276a_());
        if(comp._f2a35_!=null && comp._f2a35_.Count>0)
        {
         foreach(FTComponent comp_1 in comp._f2a35_)
          _f288_._f2134_(useViews,new SetStatusTextDelegate(ParentWnd._f1354_),comp_1);
        }
        _f288_._f2134_(useViews,new SetStatusTextDelegate(ParentWnd._f1354_),comp);
        InvalidateAllViews(useViews.ToArray(),true);
        return;
       }
      }catch{}
     }
     else if(_f296_==EditMode._e9_)
     {
      List<RectangleD> useViews=new List<RectangleD>();
      FTCircuit._cee_<FTComponent> comps=_f288_._f24ca_();
      if(comps.Count==1)
      {
       if((Control.ModifierKeys & (Keys)Keys.Shift) != (Keys)Keys.Shift) _f29e_=_f298_._e2e_;
       else _f29e_=_f298_.NormalMode;
       FTComponent comp=comps[0];
       RectangleD rec=comp.GraphProps._f2767_();
       useViews.Add(comp.GraphProps._f276a_());
       _f463_(comp,useViews);
       double centerX=rec.Left+rec.Width/2.0;
       double centerY=rec.Top+rec.Height/2.0;
       double diffx=_f291_.X-centerX;
       double diffy=_f291_.Y-centerY;
       double diff2x=movedX/zoom-centerX;
       double diff2y=movedY/zoom-centerY;
       // The new angle is the saved rotation plus the change in the pointer's angle around the
       // centre, with Y flipped. It is wrapped into 0 to 360 and snapped. For example, 52 becomes
       // 45 and 53 becomes 60. It is then truncated to a whole degree.
       double angle=comp.GraphProps._f2731_+(Math.Atan2(-diff2y,diff2x)-Math.Atan2(-diffy,diffx))*180.0/Math.PI;
       while(angle<0.0)  angle+=360.0;
       while(angle>360.0)  angle-=360.0;
       if(_f29e_==_f298_._e2e_) angle=(int)((angle+7.5)/15)*15.0;
       angle=(int)angle;
       comp.GraphProps.rotation=angle;
       {
        // add_rot is measured from the saved rotation, and tables, groups and plain components
        // each apply it through their own call.
        double add_rot=comp.GraphProps.rotation-comp.GraphProps._f2731_;
        if(comp._f26c6_==FTObject.ObjectType.Table && comp._f2a36_!=null)
        {
         double centerX_3=comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0;
         double centerY_3=comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0;
         comp._f2a65_(add_rot,centerX_3,centerY_3);
        }
        else if(comp._f2a35_!=null && comp._f2a35_.Count>0)
         comp._f2a58_(1.0,1.0,add_rot,_f288_.Components);
        else
        {
         double centerX_2=comp.GraphProps._f2720_.X+comp.GraphProps.extent.Width/2.0;
         double centerY_2=comp.GraphProps._f2720_.Y+comp.GraphProps.extent.Height/2.0;
         comp._f2a64_(1.0,1.0,add_rot,centerX_2,centerY_2,_f288_.Components);
        }

        ParentWnd._f1354_(comp.GraphProps.rotation+" "+diff2x+" "+diff2y);
        useViews.Add(comp.GraphProps._f276a_());
        // The area within 50 pixels of the centre and the old and new rectangles from the centre
        // to the pointer, kept in _f293_, are queued so the rotation guide is redrawn and erased.
        RectangleD oldRec=new RectangleD(centerX-50.0/zoom,centerY-50.0/zoom,100.0/zoom,100.0/zoom);
        useViews.Add(oldRec);
        double width=(movedX)/zoom-centerX;
        double height=(movedY)/zoom-centerY;
        double Left=centerX;
        double Top=centerY;
        if(width<0)
        {
         Left+=width;
         width=-width;
        }
        if(height<0)
        {
         Top+=height;
         height=-height;
        }
        useViews.Add(_f293_);
        _f293_=new RectangleD(Left,Top,width,height); _f293_.Inflate(2,2);
        useViews.Add(_f293_);
        if(comp._f2a35_!=null && comp._f2a35_.Count>0)
        {
         foreach(FTComponent comp_1 in comp._f2a35_)
          _f288_._f2134_(useViews,new SetStatusTextDelegate(ParentWnd._f1354_),comp_1);
        }
        _f288_._f2134_(useViews,new SetStatusTextDelegate(ParentWnd._f1354_),comp);
        InvalidateAllViews(useViews.ToArray(),true);
       }
      }
      return;
     }
    }
    // Also runs after branches above that did not return, and when _f28f_ is not set. The snapped
    // pointer goes into _f29a_.
    if(_f296_==EditMode._e7_ || (_f296_==EditMode._ee_ && _f29e_==_f298_._e2f_))
    {
     double dx=0.0, dy=0.0;
     _f358_(false);
     if((Control.ModifierKeys & (Keys)Keys.Control) != (Keys)Keys.Control)
      if(_f288_._f21c0_((double)movedX,(double)movedY,zoom, ref dx, ref dy, out _s17_[] guideLines, out _s17_[] guideLines2,ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out _f2db_,ParentWnd._f11e2_._f1131_,_f2a7_))
     {
      if(guideLines!=null)
       foreach(_s17_ t in guideLines)
        _f294_.Add(new _s17_(t.p1,t.p2));
      if(guideLines2!=null)
       foreach(_s17_ t in guideLines2)
        _f295_.Add(new _s17_(t.p1,t.p2));
     }
     _f29a_=new PointD(movedX/zoom + dx, movedY/zoom + dy);
     if(_f296_==EditMode._e7_)
     {
      FTLine areaLine=_f2ac_.line;
      if(areaLine!=null && areaLine.GraphProps.point.Count>1)
      {
       areaLine._f26c2_();
       int count=areaLine.GraphProps.point.Count;
       // Line points are taken relative to the origin of _f2ac_, offset by 5. When the last
       // segment is vertical, an elbow at the old X is added before the new point, otherwise one
       // at the old Y, so the area edge stays axis-aligned.
       dx=dx+(movedX/zoom-_f2ac_.Origin.X-5.0);
       dy=dy+(movedY/zoom-_f2ac_.Origin.Y-5.0);
       PointD fp=areaLine.Point(count-2);
       PointD lp=areaLine.Point(count-1);
       if(FTCompare._f2c54_(fp.X,lp.X)) areaLine.GraphProps.point.Add(new PointD(lp.X,dy));
       else areaLine.GraphProps.point.Add(new PointD(dx,lp.Y));
       areaLine.GraphProps.point.Add(new PointD(dx,dy));
       _f2b0_=_f2b5_=-1;
       areaLine._f26b0_();
      }
     }
     InvalidateAllViews(true);
    }
    // The sender must be a Panel for this cast.
    _f46c_((int)(movedX),(int)(movedY),(Panel)(sender));
    if(_f296_!=EditMode.NormalMode) this.Update();
   }
   catch{}
  }
 }
}
