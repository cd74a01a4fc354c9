/*
 * Tears down and edits a circuit editing form. Two helpers add and remove a bare component that
 * has one connector. The FormClosing handler can cancel a close and, for user closes, frees the
 * flash controls and reports the file name to ParentWnd. FormClosed then takes the form off the
 * parent's list and unhooks its handlers. The last two methods delete the flagged components and
 * set the states of components, connectors and lines.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static GalriVia.FTComponent;

namespace EvviVan
{
  /// <summary>
  /// Description of FCircuitWnd.
  /// </summary>
  ///
  public partial class _c17_ : Form
  {
    /// <summary>
    /// Builds a component with one connector on layer 0, placed at (x, y) with extent 12x12; the
    /// connector sits at (0, 0) with extent 10x10. The new object goes to the ref argument and is
    /// also returned, after being added to _f288_.Components.
    /// </summary>
    private GalriVia.FTComponent _f3fe_(ref GalriVia.FTComponent comp, double x, double y, GalriVia.FTComponent logo_box)
    {
      comp = new GalriVia.FTComponent(GalriVia.FTObject.ObjectType.NA, logo_box);
      comp.GraphProps._f275e_("default");
      comp.GraphProps.Layers[0]._f2884_ = new GalriVia.FTConnector[1];
      comp.GraphProps.Layers[0]._f2884_[0] = new GalriVia.FTConnector(GalriVia.FTObject._c297_.NA);
      GalriVia.FTConnector conn = comp.GraphProps.Layers[0]._f2884_[0];
      // Back-links make the connector reach its component and layer.
      conn.component = comp;
      conn.layer = comp.GraphProps.Layers[0];
      conn.GraphProps._f2b0c_ = new GalriVia.PointD(0, 0);
      conn.GraphProps.extent = new GalriVia._s19_(10, 10);
      comp.GraphProps.origin = new GalriVia.PointD(x, y);
      comp.GraphProps.extent = new GalriVia._s19_(12, 12);
      _f288_.Components.Add(comp);
      return comp;
    }

    /// <summary>
    /// Only connector 0 of layer 0 is checked. The peer's back-reference and line are cleared
    /// first, then this side's link, so neither side points at the other. The caller's variable
    /// becomes null through ref.
    /// </summary>
    private void _f3ff_(ref GalriVia.FTComponent comp)
    {
      if (comp.GraphProps.Layers[0]._f2884_ != null && comp.GraphProps.Layers[0]._f2884_[0].connection != null)
      {
        comp.GraphProps.Layers[0]._f2884_[0].connection.connection = null;
        comp.GraphProps.Layers[0]._f2884_[0].connection.line = null;
        comp.GraphProps.Layers[0]._f2884_[0].connection = null;
      }
      _f288_.Components.Remove(comp);
      comp = null;
    }

    private void _f400_(object sender, FormClosingEventArgs e)
    {
      try
      {
        // A set _f10b0_ cancels a single close and is reset, so the next close attempt goes ahead.
        if (ParentWnd._f10b0_)
        {
          e.Cancel = true;
          ParentWnd._f10b0_ = false;
          return;
        }
        // Cleanup runs only for user closes, and only if ParentWnd._f13b7_ allows it; otherwise
        // the close is cancelled.
        if (e.CloseReason == CloseReason.UserClosing)
        {
          if (!ParentWnd._f13b7_(this))
            e.Cancel = true;
          else
          {
            // _f1654_ runs only when _f203a_ is not None, _f120b_ returns fewer than two entries
            // and _f7d6_ returns null.
            if (_f288_._f203a_ != GalriVia.FTCircuit._f2039_.None && ParentWnd._f120b_(_f288_).Length < 2
                  && ParentWnd._f7d6_(_f288_) == null)
              ParentWnd._f1654_(_f288_);

            if (FlashObjects != null)
            {
              try
              {
                // Each control is taken off DrawPanel before disposal. Any exception here is
                // swallowed, so the loop stops but FlashObjects is still set to null.
                foreach (Didactic._c31_ vp in FlashObjects.Values)
                {
                  f_in_box__lib.f_in_box__control pb = vp._fbc6_;
                  if (pb != null)
                    DrawPanel.Controls.Remove(pb);

                  TrackBar tb = vp._fbc7_;
                  if (tb != null)
                    DrawPanel.Controls.Remove(tb);

                  if (pb != null)
                    pb.Dispose();
                }
              }
              catch
              { }

              FlashObjects = null;
            }
            if (_f2a2_ != null)
              _f2a2_.Dispose();

            _f2a2_ = null;

            // file_name must be read before _f288_ is cleared on the next line.
            ParentWnd._f16ad_(this._f288_.file_name);
            _f288_ = null;
          }
        }
      }
      catch { }
    }

    private void _f401_(object sender, FormClosedEventArgs e)
    {
      // Runs after closing, for every close reason. The form leaves _f10b2_ first, so the Count
      // test below sees the remaining forms.
      ParentWnd._f10b2_.Remove(this);
      ParentWnd._f133b_();
      ParentWnd._f141e_();
      ParentWnd._f1447_(true);
      ParentWnd._f121a_();
      _f288_ = null;
      _f2a2_ = null;
      if (ParentWnd._f10b2_.Count < 1)
        ParentWnd._f10c1_();
      // Remove event handlers
      if (_f2a5_ != null)
      {
        // Removing with a new delegate works because delegates with the same target and method
        // compare equal. _f2a4_ is unhooked only when _f2a5_ is non-null.
        _f2a5_.Paint -= new PaintEventHandler(_f549_);
        _f2a5_.MouseDoubleClick -= new MouseEventHandler(_f54c_);
        _f2a4_.Click -= new EventHandler(_f548_);
      }
      if (_f2a8_ != null)
        _f2a8_.Paint -= new PaintEventHandler(_f54a_);
      if (_f2aa_ != null)
        _f2aa_.Paint -= new PaintEventHandler(_f54b_);
      if (_f464_ != null)
      {
        _f464_.Tick -= _f467_;
        _f464_.Dispose();
      }
      if (_f465_ != null)
      {
        _f466_.MouseDown -= new MouseEventHandler(_f4db_);
        _f465_.Dispose();
      }
      // A full collection is forced only while _f10f2_ is false.
      if (!ParentWnd._f10f2_)
        GC.Collect();
    }

    /// <summary>
    /// Delete selected components
    /// </summary>
    public void _f402_()
    {
      GalriVia.FTCircuit._cee_<GalriVia.FTComponent> comps = new GalriVia.FTCircuit._cee_<GalriVia.FTComponent>();
      // first copy all components to remove to avoir modification in the component collection while enumeration
      foreach (GalriVia.FTComponent comp in _f288_.Components)
      {
        // _f2733_ is the flag that marks a component for deletion.
        if (comp.GraphProps._f2733_)
          comps.Add(comp);
      }

      if (comps.Count > 0)
      {
        // _f21d5_ runs before the removals and _f220a_ after them. With no flagged component,
        // nothing is called and the changed flag stays unset.
        _f288_._f21d5_();
        foreach (GalriVia.FTComponent comp in comps)
          _f288_.Components.Remove(comp);
        _f288_._f220a_("~ActionMoveObjects", true);
        _f288_.SetChangedFlag();
        // invalidate all attached views (e.g. the side bar)
        InvalidateAllViews(false);
      }
    }

    /// <summary>
    /// Sets selection states over all components. A component takes its layer from _f2a53_() when
    /// _f2a57_ is set. It is handled only when that layer is 1 to 255, the layer is null or
    /// editable, _f2a54_ passes (or _f2a35_ is empty) and it is not a TerminalStrip. Example: layer
    /// 0 or 300 skips it.
    /// </summary>
    public void _f3fd_()
    {
      try
      {
        foreach (GalriVia.FTComponent comp in _f288_.Components)
        {
          int lay = (comp._f2a57_) ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer;
          if ((lay != 0) && (lay >= 0) && (lay <= 255)
                    && ((_f288_.Layers[lay] == null) || _f288_.Layers[lay].editable)
                    && ((comp._f2a35_ == null) || (comp._f2a35_.Count <= 0) || comp._f2a54_(_f288_.Layers))
                    && (comp._f26c6_ != GalriVia.FTObject.ObjectType.TerminalStrip))
          {
            // A component outside circuit ID _f2a7_, or with no circuit while _f2a7_ > 0, is reset
            // to Normal.
            if (((comp._f2a3b_ != null) && (comp._f2a3b_.ID != _f2a7_))
                || ((comp._f2a3b_ == null) && (_f2a7_ > 0)))
              comp.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Normal;
            else // this component belongs to the free circuit or to the current circuit
            {
              // In FluidDrawV6 mode, a component, connector or line is selected only if _f2043_
              // accepts it against _f10ba_, _f10b9_ and _f2097_. Static components are never
              // selected, and hidden connectors are not either.
              if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6))
              {
                if (GalriVia.FTCircuit._f2043_(comp, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_)
                    && (comp.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.Static) == 0)
                  comp.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Selected;

                foreach (GalriVia.FTConnector conn_ in comp)
                {
                  if (GalriVia.FTCircuit._f2043_(conn_, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_) && conn_.GraphProps.visible )
                    conn_.GraphProps.state = GalriVia.FTConnector._c145_.State.Selected;

                  GalriVia.FTLine line_ = conn_.line;
                  if (line_ != null && line_.GraphProps.point != null)
                  {
                    int lay2 = line_.GraphProps.layer;
                    // Lines must pass the same layer test as components.
                    if ((lay2 != 0) && (lay2 >= 0) && (lay2 <= 255)
                    && ((_f288_.Layers[lay2] == null) || _f288_.Layers[lay2].editable))
                    if (GalriVia.FTCircuit._f2043_(line_, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_))
                      line_.GraphProps.state = GalriVia.FTLine._c124_.State.Selected;
                  }
                }
              }
              else
              {
                // In the other mode, every eligible non-static component is selected and its
                // connectors and lines are reset.
                if ((comp.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.Static) == 0) // Compare if the component graphics is not static
                  comp.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Selected;
                foreach (GalriVia.FTConnector conn in comp)
                {
                  conn.GraphProps.state = GalriVia.FTConnector._c145_.State.Normal;
                  if (conn.line != null)
                    conn.line.GraphProps.state = GalriVia.FTLine._c124_.State.Normal;
                }
              }
            }
          }
        }
        // _f21d7_ runs only in FluidDrawV6 mode. An exception anywhere skips the remaining
        // components and this call.
        if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6))
          _f288_._f21d7_();
      }
      catch
      {
      }
    }
  }
}
