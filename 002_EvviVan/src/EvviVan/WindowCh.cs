/*
 * Handles the editing commands of a circuit child window, working on the circuit held in _f288_
 * and its current selection. These commands are double clicks in the drawing, the property dialogs
 * for one or several objects, aligning, grouping, ungrouping, rotating and mirroring, measuring
 * tips, cross-reference menu items and page links. Mouse positions are turned into circuit
 * coordinates by subtracting the offset _f2fb_ and dividing by zoom. The edit mode _f296_ is
 * shared state that these methods set and test. Most changes follow one sequence: _f288_._f21d5_
 * is called before anything is altered. On success _f220a_ is called with an action text, followed
 * by SetChangedFlag and a redraw; on failure _f220c_ is called instead. A small dialog class sets
 * the drawing layer of several selected objects at once.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms;

using GalriVia;

#endregion

namespace EvviVan
{
  /// <summary>
  /// An wrapper for MDI-child window.
  /// </summary>
  public partial class _c17_ : Form
  {
    /// <summary>
    /// Handles a double click in the edit area.
    /// </summary>
    /// <param name="sender">The panel.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
    private void _f54d_(object sender, MouseEventArgs e)
    {
      // In kiosk mode a double click does nothing while the main window reports an open dialog.
      if (SharedResources.kiosk_mode && MainWnd.dialog_open) return;
      // When the circuit's _f203a_ is anything other than None, a double click can only open the
      // parameter adjustment for _f2b6_, and only if that object has an adjustable parameter. The
      // handler returns after that check, so no editing follows.
      if (_f288_ != null && _f288_._f203a_ != FTCircuit._f2039_.None)
      {
        if (_f2b6_ != null && _f2b6_.HasAdjustableParameter()) ParentWnd._f1668_(_f288_, _f2b6_);
        return;
      }
      // A read-only circuit or a window type carrying the WBT_NOEDIT flag stops the handler here,
      // before any component state is touched.
      if (_f288_._f2033_.ReadOnly || (_f288_._f1ba5_._f261b_ & _f2616_.WBT_NOEDIT) != 0) return;
      // Each component's graphics gets _f267f_ before _f21d6_ runs on the circuit. This happens
      // even when the edit mode checked below is read-only.
      if (_f288_ != null && _f288_.Components != null)
      {
        foreach (FTComponent comp in _f288_.Components)
          comp.GraphProps._f267f_();
      }
      _f288_._f21d6_();
      // The read-only edit mode and the zoom and pan tools end the handler here, after the
      // per-component step above.
      if (_f296_ == EditMode.ET_READ_ONLY) return;
      if (_f29e_ == _f298_.TM_ZOOM_IN || _f29e_ == _f298_.TM_ZOOM_OUT || _f29e_ == _f298_.TM_PAN) return;

      // These fields are cleared before the hit tests below, so no value from an earlier click is
      // carried into this one.
      _f2c1_ = _f2c2_ = null;
      _f2ac_ = null;
      _f2ad_ = null;

      // The click is made relative to the drawing offset, and each hit test divides by zoom. For
      // example, e.X 250 with offset.X 50 and zoom 2 gives x 200 and a circuit X of 100.
      Point offset = _f2fb_;
      int x = e.X - offset.X;
      int y = e.Y - offset.Y;

      // rotate a component with control + double click
      if ((Control.ModifierKeys & Keys.Control) != 0)
      {
        // With Control held, only a component hit test is made, with flags that differ from the
        // ordinary test further down. Its out values go into _f2be_, _f2bf_ and _f2c0_.
        FTComponent hit = _f3e2_(x / zoom, y / zoom, zoom, out _f2be_, out _f2bf_, out _f2c0_, false, false, true, false, (Panel)sender);
        if (hit != null)
        {
          // _f3fb_ runs before the static check, so a static component is rejected only after that
          // call. The return comes before the edit mode is changed.
          _f3fb_();
          if ((hit.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) != 0) return;
          // Only the hit component is selected, so _f562_ turns just that one.
          hit.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
          _f296_ = EditMode.ET_EDIT;
          try
          {
            // _f562_ opens undo mode but leaves closing it to this caller. It is ended as a rotate
            // action on success and cancelled when nothing was turned or on failure.
            if (_f562_(90))
            {
              _f288_._f220a_("~ActionRotateObjects", true);
              _f288_.SetChangedFlag();
              InvalidateAllViews(false);
            }
            else
              _f288_._f220c_();
            ParentWnd._f121a_();
          }
          catch
          {
            _f288_._f220c_();
          }
          return;
        }
        // Control was held but no component was hit. The changed flag is set and the normal hit
        // tests below still run.
        _f288_.SetChangedFlag();
      }
      // Ordinary double-click handling starts by calling _f220c_ on the circuit and switching to
      // edit mode.
      _f288_._f220c_();
      _f296_ = EditMode.ET_EDIT;

      // The hit tests run in a fixed order: connector, then line, then component. The first hit
      // wins, so a connector lying on a component takes priority over that component.
      FTConnector connector = _f3f8_(x / zoom, y / zoom, false, true, FTObject._c297_.NA);
      if (connector != null)
      {
        // A connector that belongs to a Terminal component opens the component's editor rather
        // than the connector's own.
        if (connector.component != null && connector.component._f26c6_ == FTObject.ObjectType.Terminal)
        {
          select_comp_for_edit(connector.component);
          return;
        }
        _f4ee_(connector);
        return;
      }

      // The line hit test writes an out value into _f2b0_.
      FTLine line = _f3f4_(x / zoom, y / zoom, out _f2b0_, false, null, FTObject._c297_.NA);
      if (line != null)
      {
        select_line_for_edit(line);
        return;
      }

      // The second component hit test passes whether Shift is held as one of its flags.
      FTComponent comp2 = _f3e2_(x / zoom, y / zoom, zoom, out _f2be_, out _f2bf_, out _f2c0_, true, (Control.ModifierKeys & Keys.Shift) == Keys.Shift, true, false, (Panel)sender);
      if (comp2 != null)
      {
        try
        {
          // a text attached to a connector edits its owner
          if (ParentWnd._f11e2_.edit_owner_of_texts || ParentWnd._f11e2_.edit_owner_always)
            if (_f2b6_ != null && comp2.ID == _f2b6_.ID && comp2._f26c6_ == FTObject.ObjectType.Text)
              if (DateTime.Now.Subtract(_f46b_).TotalMilliseconds < 400 || _f288_._f24ca_(2).Count != 1 || ParentWnd._f11e2_.edit_owner_always)
              {
                // This point is reached for a text that is the same object as _f2b6_. At least one
                // more condition must hold: the time stamp _f46b_ is under 400 ms old, the
                // selection returned by _f24ca_(2) does not hold exactly one object, or
                // edit_owner_always is set. The text's state is kept and applied to the owner
                // through _f2688_.
                FTComponent.ComponentGraphics.State state = comp2.GraphProps.state;
                if (comp2._f2a75_ is FTConnector)
                {
                  FTConnector owner = (FTConnector)comp2._f2a75_;
                  // If the component returned by the owner component's _f2a53_ has _f2a4b_ set,
                  // the flag _f55b_ sets on macro groups, that component is edited. Otherwise the
                  // connector's own component is edited.
                  if (owner.component._f2a53_()._f2a4b_)
                    comp2 = owner.component._f2a53_();
                  else
                    comp2 = owner.component;
                  comp2._f2688_(state, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_);
                }
              }
        }
        catch
        {
        }
        // Any exception in the owner redirect is swallowed, and whichever component comp2 holds at
        // that point is opened for editing.
        select_comp_for_edit(comp2);
        return;
      }
      // Nothing was hit, so only the changed flag is set.
      _f288_.SetChangedFlag();
    }

    /// <summary>
    /// Opens the property dialog for the selected objects.
    /// </summary>
    /// <param name="just_check">if set to <c>true</c> only checks whether something can be edited.</param>
    /// <returns></returns>	
    public bool _f54e_(bool just_check)
    {
      try
      {
        // count selected components, connectors, lines

        int count = 0;
        // A check passes 2 to the component and line getters, while a real edit passes -1.
        // Connectors are always fetched with 2.
        FTCircuit._cee_<FTComponent> comps = _f288_._f24ca_(just_check ? 2 : -1);
        count += comps.Count;
        List < FTLine > lines = _f288_._f24c7_(just_check ? 2 : -1);
        count += lines.Count;
        List < FTConnector > connectors = _f288_._f24c9_(2);
        count += connectors.Count;

        // The count is the total of components, lines and connectors. An empty selection skips
        // everything and returns false at the end.
        if (count > 0)
        {
          if (just_check) return (true);
  
          // _f24cb_ gives a second component list. This list, not comps, decides whether a single
          // object is edited.
          FTCircuit._cee_<FTComponent> comps_media= _f288_._f24cb_();

          // a macro with a single inner component

          try
          {
            // If that list is one macro, its members are copied. Members attached to something
            // (_f2a75_ set) are dropped, and so are members connected to another member still in
            // the copy. If exactly one remains, only that one is edited. For example, a macro of
            // component A plus a text attached to A, with A unconnected, edits A alone.
            if (comps_media.Count == 1 && comps_media[0]._f2a4b_)
            {
              FTCircuit._cee_<FTComponent> comps_media2 = new FTCircuit._cee_<FTComponent>(comps_media[0]._f2a35_);

              // ignore attached and connected components
              foreach (FTComponent obj in comps_media[0]._f2a35_)
              {
                if (obj._f2a75_ != null)
                  comps_media2.Remove(obj);
                foreach (FTConnector c1 in obj)
                {
                  FTComponent comp1 = c1.connection != null && comps_media2.Contains(c1.connection.component) ? c1.connection.component : null;
                  if (comp1 != null)
                    comps_media2.Remove(comp1);
                }
              }
            
              if (comps_media2.Count == 1)
                comps_media = comps_media2;
            }
          }
          catch
          {
          }
          // One component and no lines make that component the whole edit. A plain group is not
          // taken here, but a macro is.
          if (comps_media.Count == 1 && lines.Count < 1)
          {
            if (comps_media[0]._f26c6_ != FTObject.ObjectType.Group || comps_media[0]._f2a4b_)  // group bypass
            {
              comps = comps_media;
              count = 1;
            }
          }
            
          // A single line with no components clears comps, so the line branch below is taken.
          if (lines.Count==1 && comps_media.Count<1)    		// single line
          {
            comps.Clear();
            count = 1;
          }

          // For a single object the dispatch order is component, then line, then connector.
          if (count == 1)		// single object
          {
            if (comps.Count == 1)
            {
              select_comp_for_edit(comps[0]);
            }
            else if (lines.Count == 1)
            {
              select_line_for_edit(lines[0]);
            }
            else if (connectors.Count == 1)
            {
              _f4ee_(connectors[0]);
            }
          }
          else			// multiple objects
          {
            // For several objects, plain groups are left out, macros stay, and all lines are
            // added. Connectors never go into the multi-object dialog. If the list ends up empty,
            // no dialog opens but true is still returned.
            List < FTObject > l = new List<FTObject>(comps.Count);
            foreach (FTComponent comp in comps)
            {
              if (comp._f26c6_ != FTObject.ObjectType.Group || comp._f2a4b_)  // group bypass
              {
                l.Add(comp);
              }
            }
            foreach (FTLine li in lines)
            {
              l.Add(li);
            }
            if (l.Count> 0)
            {
              select_for_edit(l.ToArray());
            }
          }
          return (true);
        }
      }
      catch
      {
      }
      // Reached on an empty selection or after any exception.
      return (false);
    }

    /// <summary>
    /// Opens the line for editing.
    /// </summary>
    /// <param name="l">The line.</param>
    public void select_line_for_edit(FTLine l)
    {
      // Line editing is handed to the main window together with this window's circuit.
      ParentWnd._f552_(_f288_,l);
    }

    /// <summary>
    /// Opens the component for editing in the main window.
    /// </summary>
    /// <param name="c">The component.</param>
    private void select_comp_for_edit(FTComponent c)
    {
      // Component editing is handed to the main window together with this window's circuit.
      ParentWnd._f4ed_(_f288_,c);
    }

    /// <summary>
    /// Opens the graphic properties dialog for several objects.
    /// </summary>
    /// <param name="objects">Objects array.</param>
    public void select_for_edit(FTObject[] objects)
    {
      // SetCapture(false) is called before the modal dialog opens.
      SetCapture(false);

      if (objects != null && objects.Length > 0)
      {
        // _f220d_ is called both before the dialog and after it, whatever the outcome. Between
        // those calls, _f21d5_(true) precedes the dialog's changes.
        _f288_._f220d_();
        _f288_._f21d5_(true);
        
        try
        {
          SectionGraphicProps dlg = new SectionGraphicProps(ParentWnd, _f288_, objects);
          // OK records the layer change as ~ActionEditComponentProperties. Cancel, or an
          // exception, calls _f220c_ instead.
          if (dlg.ShowDialog() == DialogResult.OK)
          {
            _f288_._f220a_("~ActionEditComponentProperties", true);
          }
          else
          {
            _f288_._f220c_();
          }

          InvalidateAllViews(false);
          ParentWnd._f121a_();

        }

        catch
        {
          _f288_._f220c_();
        }
        _f288_._f220d_();
      }
    }

    /// <summary>
    /// Activates a window showing the circuit for editing.
    /// </summary>
    /// <param name="circ">The circuit.</param>
    public void _f555_(FTCircuit circ)
    {
      // If some child window already shows circ in CT_EDIT, the first one found is fitted,
      // activated and used, and nothing else happens.
      foreach (_c17_ ch in ParentWnd._f10b2_)
      {
        if (ch == null) continue;
        if (ch._f288_ == circ && ch._f2a0_ == _f29f_.CT_EDIT)
        {
          ch.FitToWindow();
          ch.Activate();
          return;
        }
      }

      // Otherwise this window is used when it already shows circ. For another circuit, the window
      // returned by _f13e2_ for circ.file_name is used.
      _c17_ open_wnd = this;

      // only open from project
      if (circ != _f288_)
      {
        bool first_time;
        open_wnd = ParentWnd._f13e2_(circ.file_name, out first_time, true, false);
      }
      // Nothing happens if no window came back, or if the window shows a different circuit.
      if (open_wnd==null || open_wnd._f288_!=circ)
        return;
      // The chosen window is switched to CT_EDIT_COMPONENT and fitted to its contents.
      open_wnd._f31d_(_f29f_.CT_EDIT_COMPONENT, true);
      open_wnd.FitToWindow();
    }

    /// <summary>
    /// Deletes a measuring tip of a component or starts placing a new one.
    /// </summary>
    /// <param name="comp">The component .</param>
    /// <param name="type">Negative: tip to delete; positive: number of the tip to place.</param>
    /// <returns>The number of the tip being placed, or 0.</returns>
    public int _f557_(FTComponent comp, int type)
    {
      // Tips are changed only when SharedResources._f2517_ accepts Diagnosis. In every case the
      // method still reports the current tip mode at the end.
      if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
      {
        try
        {
          if (comp != null)
          {
            if (type < 0)
            {
              // A negative type encodes a slot index, so -1 clears slot 0 and -3 clears slot 2. An
              // index beyond the array length changes nothing, but the views are still redrawn.
              type = -type - 1;
              if (comp._e13c_._f2ad2_.Length > type)
              {
                _f288_._f21d5_(true);
                comp._e13c_._f2ad2_[type] = 0;
                comp._e13c_._f2900_ = 0;
                _f288_._f220a_("~DeleteMeasuringTip", true);
              }
              ParentWnd.InvalidateAllViews(_f288_, true);
            }//add one new tip
            else
            {
              // Types 1 to 3 clear slot type-1, store the component ID in _f29c_ and choose one of
              // three tip edit modes. Exceptions are swallowed by the catch below.
              comp._e13c_._f2ad2_[type - 1] = 0;
              _f29c_ = comp.ID;

              if (type == 1) _f296_ = EditMode._e26_;
              if (type == 2) _f296_ = EditMode._e27_;
              if (type == 3) _f296_ = EditMode._e28_;

              // block_diagram_modified is cleared only when the cursor lies inside the drawing
              // panel, as tested by calc_coordinates.
              if (calc_coordinates()) ParentWnd.block_diagram_modified = false;
            }
          }
        }
        catch
        {
        }
      }
      // The result is taken from the edit mode, not from the argument, so a call that changed
      // nothing still reports which tip is being placed.
      if (_f296_ == EditMode._e26_) return (1);
      if (_f296_ == EditMode._e27_) return (2);
      if (_f296_ == EditMode._e28_) return (3);
      return (0);
    }

    /// <summary>
    /// Redraws the views while animations are running.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void _f558_(object sender, System.EventArgs e)
    {
      try
      {
        // refresh only while animated components are running
        if (SharedResources.animation_timer_running || (_f288_ != null && _f288_.animation_timer_running))
        {
          // Invalidate(true) includes child controls, and Update paints them at once rather than
          // waiting for the message queue.
          if (DrawPanel != null)
          {
            DrawPanel.Invalidate(true);
            DrawPanel.Update();
          }
        }
      }
      catch
      {
      }
      // The status time text and the other three views below are refreshed on every tick, whether
      // or not animation is running. _f2a5_ is refreshed only while _f2a7_ is positive.
      if (this.ParentWnd != null && ParentWnd != null)
        ParentWnd.show_time_status_text();
      if (_f2a7_ > 0 && _f2a5_ != null)
        _f2a5_.Invalidate(false);
      if (_f2a8_ != null)
        _f2a8_.Invalidate(false);
      if (_f2aa_ != null)
        _f2aa_.Invalidate(false);
    }

    /// <summary>
    /// Aligns the selected objects.
    /// </summary>
    /// <param name="type">The alignment; <c>_f559_.Check</c> only checks whether aligning is possible.</param>
    /// <returns></returns>
    public bool _f55a_(_f559_ type)
    {
      if (_f288_ != null)
      {
        // _f2202_ runs before the selection list is read from _f24d0_.
        _f288_._f2202_();
        FTCircuit._cee_<FTComponent> components = _f288_._f24d0_();
        FTCircuit._cee_<FTComponent> attached = new FTCircuit._cee_<FTComponent>();
        foreach (FTComponent comp in components)
        {
          if (comp._f2a75_ != null)
          {
            try
            {
              // objects attached to a selected owner move with it
              if (comp._f2a75_ is FTComponent && ((FTComponent)comp._f2a75_).GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                attached.Add(comp);
              else if (comp._f2a75_ is FTConnector && ((FTConnector)comp._f2a75_).component.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
                attached.Add(comp);
            }
            catch
            {
            }
          }
        }
        // A component attached to a selected owner is taken out of the list so it is not aligned
        // on its own. It is moved with its owner through _f2aee_ further down.
        foreach (FTComponent comp in attached)
          components.Remove(comp);
        // Aligning needs at least two components. Zero or one returns false, in Check mode as
        // well.
        if (components.Count > 1)
        {
          // Check counts alignable components and returns true as soon as it reaches the second
          // one.
          if (type == _f559_.Check)
          {
            int count = 0;
            foreach (FTComponent comp in components)
            {
              if (is_alignable(comp))
              {
                count++;
                if (count > 1)
                  return true;
              }
            }
            return false;
          }

          FTComponent.ComponentGraphics._c12c_._c12f_ options =
            new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
          // The bounds are seeded from the first alignable component's extent, and the loop
          // below only widens them.
          RectangleD first = components.Find(is_alignable).GraphProps.GetRealExtent(options);
          // The bounds span all alignable extents. For example, extents (10,20,30x10) and
          // (50,5,20x40) give left 10, right 70, top 5 and bottom 45.
          double left = first.Left;
          double right = left + first.Width;
          double top = first.Top;
          double bottom = top + first.Height;

          foreach (FTComponent comp in components)
          {
            if (is_alignable(comp))
            {
              RectangleD ext = comp.GraphProps.GetRealExtent(options);
              double l = ext.Left;
              double r = l + ext.Width;
              double t = ext.Top;
              double b = t + ext.Height;
              if (l < left) left = l;
              if (r > right) right = r;
              if (t < top) top = t;
              if (b > bottom) bottom = b;
            }
          }

          // _f21d5_ runs only after the bounds are known and just before the first move.
          _f288_._f21d5_();

          foreach (FTComponent comp in components)
          {
            if (!is_alignable(comp))
              continue;
            RectangleD ext = comp.GraphProps.GetRealExtent(options);
            double l = ext.Left;
            double r = l + ext.Width;
            double t = ext.Top;
            double b = t + ext.Height;
            double dx = 0;
            double dy = 0;

            // Center moves each extent so that its centre meets the centre of the bounds. With the
            // bounds above, the first extent has l 10 and r 40, so dx = (70-40+10-10)/2 = 15 and
            // its centre moves from 25 to 40. Middle does the same vertically.
            if (type == _f559_.Left)
              dx = left - l;
            else if (type == _f559_.Center)
              dx = (right - r + left - l) / 2;
            else if (type == _f559_.Right)
              dx = right - r;
            else if (type == _f559_.Top)
              dy = top - t;
            else if (type == _f559_.Middle)
              dy = (bottom - b + top - t) / 2;
            else if (type == _f559_.Bottom)
              dy = bottom - b;

            // A component is moved only when dx or dy differs from zero as judged by
            // FTCompare._f2c54_. Its attached components get the same shift.
            if (!FTCompare._f2c54_(dx, 0f) || !FTCompare._f2c54_(dy, 0f))
            {
              comp.GraphProps._f2762_(dx, dy);
              FTCircuit._cee_<FTComponent> attached_comps = comp._f2aee_();
              foreach (FTComponent attached_comp in attached_comps)
                attached_comp.GraphProps._f2762_(dx, dy);
            }
          }

          // After moving, each component from _f24ca_ is passed to _f2134_ together with the main
          // window's status text delegate.
          components = _f288_._f24ca_();
          foreach (FTComponent comp in components)
            _f288_._f2134_(null, new SetStatusTextDelegate(ParentWnd._f1354_), comp);

          _f288_._f220a_("~ActionAlignObjects", true);
          _f288_.SetChangedFlag();
          InvalidateAllViews(false);
        }
      }
      // An actual alignment also returns false; only Check mode can return true.
      return false;
    }

    /// <summary>
    /// Groups the selected objects, optionally as macro or cross-reference.
    /// </summary>
    /// <param name="only_check">if set to <c>true</c> only checks whether grouping is possible.</param>
    /// <param name="create_macro">if set to <c>true</c> creates a macro object.</param>
    /// <param name="cross_reference">if set to <c>true</c> creates a cross-reference object.</param>
    /// <returns></returns>
    public bool _f55b_(bool only_check, bool create_macro, bool cross_reference)
    {
      if (_f288_ != null)
      {
        FTCircuit._cee_<FTComponent> components = _f288_._f24d0_();
        // A cross reference is refused if any selected component has a MoName that _f806_._f750_
        // resolves. A check then answers true, unless the only selected object already is a
        // cross-reference object.
        if (cross_reference && components.Count > 0)
        {
          foreach (FTComponent comp in components)
          {
            if (comp._f2633_ != null && comp._f2633_.MoName != null && ParentWnd._f806_._f750_(comp._f2633_.MoName) != null)
              return false;
          }
          if (only_check)
          {
            if (components.Count == 1 && components[0].is_cross_reference_object)
              return false;
            return true;
          }
        }
        // Grouping needs two or more components, so a real cross-reference request with one
        // selected object returns false here.
        if (components.Count > 1)
        {
          if (only_check)
            return true;

          try
          {
            if (create_macro)
            {
              // If the selection holds a component whose MoName resolves, the user is asked about
              // the macro. Cancel aborts, Yes builds a plain group instead, and No keeps the
              // macro. Each ". " in the question becomes a line break.
              bool contains_macro = false;
              foreach (FTComponent comp in components)
              {
                if (comp._f2633_ != null && comp._f2633_.MoName != null && ParentWnd._f806_._f750_(comp._f2633_.MoName) != null)
                {
                  contains_macro = true;
                  break;
                }
              }
              if (contains_macro)
              {
                string question = SharedResources.TransProg("~QuestionCreateGroupInsteadOfMacro");
                question = question.Replace(". ", Environment.NewLine);
                DialogResult answer = MessageBox.Show(question, "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel)
                  return false;
                if (answer == DialogResult.Yes)
                  create_macro = false;
              }
            }
          }
          catch
          {
          }

          // The action name is passed to _f220a_ before the group object is built, and no _f21d5_
          // call comes first in this method.
          if (create_macro)
            _f288_._f220a_("~ActionCreateMacroObject", true);
          else
            _f288_._f220a_("~ActionGroupObjects", true);
          _f288_.SetChangedFlag();

          // The new object gets type _e134_ and the value of _f288_._f3e2_(_f2a7_). Its _f2a35_
          // member list is the selection list itself, and it starts out selected.
          FTComponent group = new FTComponent(FTObject.ObjectType._e134_, _f288_._f3e2_(_f2a7_));
          group._f2a35_ = components;
          group.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
          if (create_macro || cross_reference)
          {
            // Macros and cross references take the circuit's _f2097_ layer, but only while _f2098_
            // is false.
            if (!_f288_._f2098_)
              group.GraphProps.layer = _f288_._f2097_;
            if (create_macro)
              group._f2a4b_ = true;
            if (cross_reference)
              group.is_cross_reference_object = true;
          }
          _f288_.Components.Add(group);
          // The component list is sorted again after the group is added, before _f2490_ and
          // _f2a61_ run on the group.
          FTCircuit.sort_components(_f288_.Components);
          group._f2490_();
          group._f2a61_();
          InvalidateAllViews(false);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Dissolves the selected groups.
    /// </summary>
    /// <param name="only_check">if set to <c>true</c> only checks whether ungrouping is possible.</param>
    /// <returns></returns>
    public bool _f55e_(bool only_check)
    {
      if (_f288_ != null)
      {
        // True is returned as soon as any group is selected, including in check mode, even if
        // every group is later skipped.
        List<FTComponent> groups = _f288_._f24d2_();
        if (groups.Count > 0)
        {
          if (only_check)
            return true;

          foreach (FTComponent group in groups)
          {
            // Empty groups and groups with _f2a4e_ set are skipped, so they are neither dissolved
            // nor deleted.
            if (group._f2a35_ != null && group._f2a35_.Count > 0 && !group._f2a4e_)
            {
              if (group.is_cross_reference_object)
              {
                // For a cross-reference group, the reference and the target each store their first
                // text line as a Reference or Target attribute. Their text box is then switched to
                // show that attribute, and Label is copied from the group's description if
                // missing.
                FTComponent reference = group._f29e5_();
                FTComponent target = group._f29e6_();
                if (reference != null)
                {
                  if (!reference.GraphProps.text_box._f278e_)
                  {
                    string text = !(reference.GraphProps.text_box == null || reference.GraphProps.text_box._f2230_ == null || reference.GraphProps.text_box._f2230_.Length <= 0) ? reference.GraphProps.text_box._f2230_[0] : "";
                    reference.SetAttribute("Reference", text, "");
                    reference.GraphProps.text_box._f2783_ = new string[] { "Reference" };
                    reference.GraphProps.text_box._f278e_ = true;
                  }
                  if (reference.GetAttributeValue("Label") == null)
                    reference.SetAttribute("Label", group.DKI.description, "");
                }
                if (target != null)
                {
                  if (!target.GraphProps.text_box._f278e_)
                  {
                    string text = !(target.GraphProps.text_box == null || target.GraphProps.text_box._f2230_ == null || target.GraphProps.text_box._f2230_.Length <= 0) ? target.GraphProps.text_box._f2230_[0] : "";
                    target.SetAttribute("Target", text, "");
                    target.GraphProps.text_box._f2783_ = new string[] { "Target" };
                    target.GraphProps.text_box._f278e_ = true;
                  }
                  if (target.GetAttributeValue("Label") == null)
                    target.SetAttribute("Label", group.DKI.description, "");
                }
              }

              foreach (FTComponent member in group._f2a35_)
              {
                // Members lose their group parent and _f271f_ but stay in the circuit. Only the
                // group object itself is deleted.
                member.GroupParent = null;
                member.GraphProps._f271f_ = null;
                // In a dissolved cross reference, an empty Reference or Target attribute is filled
                // with a translated default text.
                if (group.is_cross_reference_object && member.GraphProps.text_box != null && member.GraphProps.text_box._f278e_)
                {
                  string reference_text = member.GetAttributeValue("Reference");
                  string target_text = member.GetAttributeValue("Target");
                  if (reference_text != null && reference_text.Length < 1)
                    member.SetAttribute("Reference", SharedResources.TransProg("~LabelText"), "Text");
                  if (target_text != null && target_text.Length < 1)
                    member.SetAttribute("Target", SharedResources.TransProg("~LabelTargetText"), "Target Text");
                }
              }

              // hand the attributes over to the first text member
              if (group.DKI != null)
              {
                try
                {
                  // Only the first attribute whose _f2a30_ owner has a text box passes on the
                  // group's attribute set, source, holder flag and designation to that owner. A
                  // one-line label then becomes the designation plus LABEL_SUFFIX, and the loop
                  // stops.
                  foreach (FTComponent.ComponentAttribute attr in group.DKI)
                  {
                    if (attr != null && attr._f2a30_ != null)
                    {
                      FTComponent owner = attr._f2a30_;
                      if (owner.GraphProps.text_box != null)
                      {
                        attr._f2a30_ = null;
                        owner.DKI = group.DKI;
                        owner.dki_source = group.dki_source;
                        owner.is_dki_holder = group.is_dki_holder;
                        owner.designation = group.designation;
                        if (owner.GraphProps.text_box._f2783_.Length == 1)
                          owner.GraphProps.text_box._f2783_[0] = owner.designation + FTConst.LABEL_SUFFIX;
                        owner._f2a75_ = null;
                        try
                        {
                          // The group's dki_members lose their holder flag, which leaves the new
                          // owner as the holder.
                          foreach (FTComponent linked in group.dki_members)
                            linked.is_dki_holder = false;
                        }
                        catch
                        {
                        }
                        break;
                      }
                    }
                  }
                }
                catch
                {
                }
              }
              _f288_.Delete(group);
            }
          }
          // One undo action covers all dissolved groups. Connections are updated after the
          // deletions.
          _f288_._f220a_("~ActionUnGroupObjects", true);
          _f288_.SetChangedFlag();
          _f288_.update_connections();
          InvalidateAllViews(false);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Rotates the selected objects by the given angle.
    /// </summary>
    /// <param name="deg">The angle in degrees.</param>
    /// <returns></returns>
    public bool _f562_(double deg)
    {
      if (_f288_ != null)
      {
        // _f2202_ runs before the selection is read. This method never closes the undo action that
        // _f21d5_ opens; its callers call _f220a_ or _f220c_.
        _f288_._f2202_();

        FTCircuit._cee_<FTComponent> comps = _f288_._f24d0_();
        if (comps.Count > 0)
        {
          // A zero angle returns true before _f21d5_ is called, with nothing turned.
          if (FTCompare._f2c54_(deg, 0f))
            return true;
          _f288_._f21d5_();

          foreach (FTComponent comp in comps)
          {
            // A component is turned on its own when it is free, attached to a line, or attached to
            // an owner whose _f2a53_ result is not selected. Components whose owner is selected
            // are skipped in this loop.
            if (comp._f2a75_ == null || (
              (comp._f2a75_ is FTComponent && !comps.Contains(((FTComponent)comp._f2a75_)._f2a53_())) ||
              (comp._f2a75_ is FTConnector && !comps.Contains(((FTConnector)comp._f2a75_).component._f2a53_()))
              || comp._f2a75_ is FTLine))
            {
              // The pivot is the centre of origin plus extent. For example, origin (100,40) with
              // extent 20x10 turns about (110,45).
              double x = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2;
              double y = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2;

              comp._f29de_(deg, x, y, true);

              // Components with members are passed to _f2a58_ without a pivot. All others are
              // passed to _f2a64_ with the pivot.
              if (comp._f2a35_ != null && comp._f2a35_.Count > 0)
              {
                comp._f2a58_(1, 1, deg, _f288_.Components);
              }
              else
                comp._f2a64_(1, 1, deg, x, y, _f288_.Components);
            }
          }

          // adjust connection lines inside groups
          comps = _f288_._f24ca_();
          // A line between two components that share the same GroupParent is turned by the same
          // angle through _f2699_.
          foreach (FTComponent comp in comps)
          {
            foreach (FTConnector conn in comp)
              if (conn.connection != null && conn.line != null && comp.GroupParent != null && conn.connection.component.GroupParent == comp.GroupParent)
                conn.line._f2699_(deg);
          }

          foreach (FTComponent comp in comps)
            _f288_._f2134_(null, new SetStatusTextDelegate(ParentWnd._f1354_), comp);

          return (true);
        }
      }
      return (false);
    }

    /// <summary>
    /// Mirror the specified x scale.
    /// </summary>
    /// <param name="x_scale">The x scale.</param>
    /// <param name="y_scale">The y scale.</param>
    /// <returns></returns>
    public bool _f565_(double x_scale, double y_scale)
    {
      if (_f288_ != null)
      {
        _f288_._f2202_();

        FTCircuit._cee_<FTComponent> comps = _f288_._f24d0_();
        if (comps.Count > 0)
        {
          // Scales of 1 and 1 return true before _f21d5_, with nothing changed.
          if (FTCompare._f2c54_(x_scale, 1f) && FTCompare._f2c54_(y_scale, 1f))
            return true;

          _f288_._f21d5_();

          foreach (FTComponent comp in comps)
          {
            // Unlike _f562_, this condition has no case for an owner that is a line, so a
            // component attached to a line is not mirrored on its own.
            if (comp._f2a75_ == null || (
              (comp._f2a75_ is FTComponent && !comps.Contains(((FTComponent)comp._f2a75_)._f2a53_())) ||
              (comp._f2a75_ is FTConnector && !comps.Contains(((FTConnector)comp._f2a75_).component._f2a53_()))
              ))
            {
              double x = comp.GraphProps.origin.X + comp.GraphProps.extent.Width / 2;
              double y = comp.GraphProps.origin.Y + comp.GraphProps.extent.Height / 2;

              // Both scale factors and the centre pivot go to _f29dc_. Grouped components then
              // pass the same factors with angle 0.
              comp._f29dc_(x_scale, y_scale, x, y, true);

              if (comp._f2a35_ != null && comp._f2a35_.Count > 0)
              {
                comp._f2a58_(x_scale, y_scale, 0, _f288_.Components);
              }
              else
                comp._f2a64_(x_scale, y_scale, 0, x, y, _f288_.Components);
            }
          }

          // adjust connection lines inside groups
          comps = _f288_._f24ca_();
          foreach (FTComponent comp in comps)
          {
            // Lines between two components of the same group are scaled through _f2696_.
            foreach (FTConnector conn in comp)
              if (conn.connection != null && conn.line != null && comp.GroupParent != null && conn.connection.component.GroupParent == comp.GroupParent)
                conn.line._f2696_(x_scale, y_scale);
          }

          foreach (FTComponent comp in comps)
            _f288_._f2134_(null, new SetStatusTextDelegate(ParentWnd._f1354_), comp);

          // Unlike _f562_, _f565_ closes its own undo action.
          _f288_._f220a_("~ActionMirrorObjects", true);
          _f288_.SetChangedFlag();
          InvalidateAllViews(false);

          return (true);
        }
      }
      return (false);

    }

    /// <summary>
    /// Run delayed rotate after mouse delay.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void rotate_delayed(object sender, System.EventArgs e)
    {
      // Runs the full rotation, including its undo action.
      Rotate_cw(false);
    }

    /// <summary>
    /// Handles select of items in a menu.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void _f567_(object sender, System.EventArgs e)
    {
      try
      {
        ToolStripMenuItem menu_item = (ToolStripMenuItem)sender;
        // The menu item's Tag holds the component ID as a long. The ID is looked up in this
        // circuit first, then in the project when _f32a9_ is set. Any exception, such as a sender
        // that is not a menu item, is swallowed.
        if (menu_item.Tag != null && menu_item.Tag is long)
        {
          long component_id = (long)menu_item.Tag;
          FTComponent comp = _f288_._f3e2_(component_id);

          FTProject prj=ParentWnd._f7d6_(_f288_);

          if(comp==null && prj!=null && prj._f32a9_!=null)
          {
            FTCircuit circ = null;
            comp = prj._f3e2_(component_id,out circ);
          }
          if (comp != null)
            ParentWnd.work_area_edit_sub_component(comp);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Inserts an cross refernce menu item.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void _f568_(object sender, System.EventArgs e)
    {
      try
      {
        ToolStripMenuItem menu_item = (ToolStripMenuItem)sender;
        // Both this item's Tag and its parent item's Tag must be longs. The parent's Tag names the
        // component that receives the text, and this item's Tag names the referenced component.
        if (menu_item.Tag != null && menu_item.Tag is long && menu_item.OwnerItem.Tag != null && menu_item.OwnerItem.Tag is long)
        {
          // parent
          long big_comp_id = (long)menu_item.OwnerItem.Tag;
          FTComponent big_comp = _f288_._f3e2_(big_comp_id);

          long component_id = (long)menu_item.Tag;
          FTCircuit comp_circ = _f288_;
          FTComponent comp = _f288_._f3e2_(component_id);
          FTProject prj = ParentWnd._f7d6_(_f288_);

          if (comp == null && prj != null && prj._f32a9_ != null)
          {
            // The referenced component may lie in another circuit of the project. comp_circ then
            // names that circuit for the text prefix.
            comp = prj._f3e2_(component_id, out comp_circ);
          }
          if (comp != null && big_comp != null)
          {
            // find free space
            FTComponent.ComponentGraphics._f273a_ Halign = FTComponent.ComponentGraphics._f273a_.Left;
            FTComponent.ComponentGraphics._f273b_ Valign = FTComponent.ComponentGraphics._f273b_.Center;

            FTComponent text_comp = new FTComponent(FTObject.ObjectType.Text);
            text_comp.GraphProps.extent.Width = 10;
            text_comp.GraphProps.extent.Height = 10;

            RectangleD mrg = big_comp.GraphProps._f276a_();

            // By default the text sits 10 units right of the rectangle from _f276a_, vertically
            // centred and left-aligned. For example, Left 100, Top 50, Width 40 and Height 20 give
            // (150,60).
            text_comp.GraphProps.origin = new PointD(mrg.Right+10, mrg.Top + mrg.Height / 2);

            foreach (FTConnector connector in big_comp)
            {
              // The first connector whose _f2b19_._f2b02_ equals the referenced ID decides the
              // side. With the example above, Left gives (90,60) right-aligned, Top gives (120,30)
              // centred, and Bottom gives (120,80). Any other side keeps the default.
              if (connector._f2b19_ != null && connector._f2b19_._f2b02_ == component_id)
              {
                if (connector._f2b38_() == FTConnector.Pos.Left)
                {
                  Halign = FTComponent.ComponentGraphics._f273a_.Right;
                  text_comp.GraphProps.origin = new PointD(mrg.Left - 10, mrg.Top + mrg.Height / 2);
                }
                if (connector._f2b38_() == FTConnector.Pos.Top)
                {
                  Halign = FTComponent.ComponentGraphics._f273a_.Center;
                  text_comp.GraphProps.origin = new PointD(mrg.Left + (mrg.Width / 2), mrg.Top - 20);
                }
                if (connector._f2b38_() == FTConnector.Pos.Bottom)
                {
                  Halign = FTComponent.ComponentGraphics._f273a_.Center;
                  text_comp.GraphProps.origin = new PointD(mrg.Left + (mrg.Width / 2), mrg.Bottom + 10);
                }
                break;
              }
            }
						// The configured font height serves both as the text size and as the
						// height in the overlap test.
						double font_height = ParentWnd._f11e2_._f119a_;
            // avoid overlapping existing texts
						
						foreach (FTComponent comp1 in _f288_.Components)
            {
              if (comp1.GraphProps.text_box != null)
              {
                RectangleD third_mrg = comp1.GraphProps.GetRealExtent();
                // The new text is treated as font_height tall and 50 wide. If it comes within 4
                // units vertically of an existing text box, it is moved to 4 below that box. This
                // is one pass in list order.
                if (text_comp.GraphProps.origin.Y + font_height > third_mrg.Top-4 &&
                  text_comp.GraphProps.origin.Y < third_mrg.Bottom+4 &&
                  text_comp.GraphProps.origin.X + 50 > third_mrg.Left &&
                  text_comp.GraphProps.origin.X < third_mrg.Right)
                {
                  text_comp.GraphProps.origin.Y = third_mrg.Bottom+4;
                }
              }
            }
            // same layer as the parent
            text_comp.GraphProps.layer = big_comp.GraphProps.layer;

            string[] text = new string[1];
            // With a project, the text is the circuit prefix from _f3293_, a dot, the designation
            // and EXTERNAL_DESIGNATION_SUFFIX. Without a project it is the designation and suffix
            // only.
            if (prj != null)
              text[0] = prj._f32a9_._f3293_(comp_circ) + "." + comp.designation + FTConst.EXTERNAL_DESIGNATION_SUFFIX;
            else
              text[0] = comp.designation + FTConst.EXTERNAL_DESIGNATION_SUFFIX;
            text_comp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(text, "Arial", font_height, FontStyle.Regular, 0,
                Color.Black, Halign, Valign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
            // The text keeps the referenced ID in _f2785_.
            text_comp.GraphProps.text_box._f2785_ = new long[] { component_id };
            text_comp.is_cross_reference_object = true;
            text_comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted);

            // The link goes both ways: the text's _f2a75_ is the parent, and the text is added to
            // the parent's _f2aeb_ list, which is created on first use.
            text_comp._f2a75_ = big_comp;
            if (big_comp._f2aeb_ == null)
              big_comp._f2aeb_ = new List<FTComponent>();
            big_comp._f2aeb_.Add(text_comp);

            // _f21d5_ is called only now, just before the text is added, and the change is
            // recorded under the menu item's own text.
            _f288_._f21d5_();
            _f288_.Components.Add(text_comp);

            _f288_._f220a_("~MenuItemInsertCrossReference", true);
            _f288_.SetChangedFlag();
            ParentWnd._f121a_();
          }
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// Only visible objects that are not static take part in aligning.
    /// </summary>
    private bool is_alignable(FTComponent comp)
    {
      return comp.GraphProps.visible && (comp.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) == 0;
    }

    /// <summary>
    /// Takes the mouse position, in circuit coordinates, as the start of the measuring tip to be
    /// placed. False when the pointer is outside the drawing.
    /// </summary>
    private bool calc_coordinates()
    {
      Point p = DrawPanel.PointToClient(Cursor.Position);
      if (!DrawPanel.ClientRectangle.Contains(p)) return false;
      Point offset = _f2fb_;
      // Uses the same offset-and-zoom conversion as the double-click handler.
      _f29a_ = new PointD((p.X - offset.X) / zoom, (p.Y - offset.Y) / zoom);
      return true;
    }

    /// <summary>
    /// Turns the selected objects 90 degrees as one undo step; only_check tells whether anything
    /// is selected to turn.
    /// </summary>
    private bool Rotate_cw(bool only_check)
    {
      // An empty selection or a missing circuit returns false, both for a check and for a real
      // rotation.
      if (_f288_ == null || _f288_._f24d0_().Count < 1) return false;
      if (only_check) return true;
      try
      {
        if (_f562_(90))
        {
          _f288_._f220a_("~ActionRotateObjects", true);
          _f288_.SetChangedFlag();
          InvalidateAllViews(false);
        }
        else
          _f288_._f220c_();
        ParentWnd._f121a_();
      }
      catch
      {
        _f288_._f220c_();
      }
      // True is returned even when the rotation was cancelled or threw.
      return true;
    }

    /// <summary>
    /// Context menu "Go to page": follows the page links of the one selected component, as a
    /// click on the link does.
    /// </summary>
    private void _f566_(object sender, System.EventArgs e)
    {
      System.Collections.ArrayList comps = _f288_._f24ce_();
      // Exactly one selected component with a link list is needed. The loop stops at the first
      // link of type _e161_ for which _f4e9_ returns true.
      if (comps.Count != 1 || ((FTComponent)comps[0])._f392e_ == null) return;
      foreach (FTComponent._c135_ link in ((FTComponent)comps[0])._f392e_)
        if (link._f2a2b_ == FTComponent._c135_._f2a29_._e161_ && _f4e9_(link)) return;
    }

  }

  /// <summary>
  /// Graphic properties of several selected objects (components and lines) at once: the layer
  /// they are drawn on. Opened by the circuit window's select_for_edit.
  /// </summary>
  public class SectionGraphicProps : Form
  {
    private FTObject[] objects;
    private ComboBox comboBoxLayer = new ComboBox();

    public SectionGraphicProps(_c86_ parent, FTCircuit circ, FTObject[] objects)
    {
      this.objects = objects;
      Text = SharedResources.TransProg("~TitleObjectProperties");
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = false;
      Width = 300;
      Height = 120;

      comboBoxLayer.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBoxLayer.Dock = DockStyle.Top;
      // There is one entry per layer, the index followed by the layer description when there is
      // one. The entry index therefore equals the layer number stored on OK.
      for (int i = 0; i < circ.Layers.Length; i++)
        comboBoxLayer.Items.Add(i + (circ.Layers[i] != null && !string.IsNullOrEmpty(circ.Layers[i].description) ? " " + circ.Layers[i].description : ""));
      // The layer of the first object is shown; OK gives every object the layer chosen.
      int layer = objects[0] is FTLine ? ((FTLine)objects[0]).GraphProps.layer : ((FTComponent)objects[0]).GraphProps.layer;
      // A layer outside the list leaves nothing selected. OK then changes no object.
      if (layer >= 0 && layer < comboBoxLayer.Items.Count) comboBoxLayer.SelectedIndex = layer;

      // The button's DialogResult closes the dialog with OK after buttonOK_Click has run.
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      ok.Click += new EventHandler(buttonOK_Click);
      Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
      Controls.Add(comboBoxLayer);
      Controls.Add(cancel);
      Controls.Add(ok);
      AcceptButton = ok;
      CancelButton = cancel;
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      // With nothing chosen the objects stay as they were. The dialog still returns OK, so the
      // caller still records the action.
      if (comboBoxLayer.SelectedIndex < 0) return;
      foreach (FTObject obj in objects)
      {
        // Objects that are neither lines nor components are left as they are.
        if (obj is FTLine) ((FTLine)obj).GraphProps.layer = comboBoxLayer.SelectedIndex;
        else if (obj is FTComponent) ((FTComponent)obj).GraphProps.layer = comboBoxLayer.SelectedIndex;
      }
    }
  }
}
