/*
 * Places a stroke-marker component beside a cylinder component and fills it with a black frame
 * layer and one text layer per stroke label; it also draws text, arrow and dot markers onto this
 * component. _f2706_ reads the cylinder's "xMax" and "xStart" parameters and its layer names to
 * choose a flip mode, a horizontal offset, an extent and an origin, then passes each label's
 * scaled stroke range to _f26ff_. The text overloads of _f28e3_ all end in the fifteen-argument
 * one, which corrects alignment for the signs of _f0_ and _f1_ and for rotation; _f28e4_ is a
 * separate variant that ignores rotation. The drawing methods send output to the _c14b_ recorder
 * when one is given and otherwise draw directly on the Graphics. The file also holds small helpers
 * for the display string, image release on finalization, line endpoint names, un-zoomed bounds and
 * per-state colors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using static GalriVia._c166_._c167_;

namespace GalriVia
{
  using System.Collections.Generic;

  public partial class FTComponent : FTObject, IEnumerable
  {
    /// <summary>
    /// automatically sizes cylinders based on stroke length and given scaling factor
    /// </summary>
    public bool _f2706_(FTComponent cyl,double scale,Dictionary<string,List<FTConnector>> label_connectors,bool rebuild,out bool changed)
    {
      // changed becomes true only when the _f26fb_ state object is created, or when an early-exit
      // or label path returns true.
      changed = false;
      // Any exception below is swallowed and the method falls through to return false, the same
      // result as a missing cylinder, missing parameters or a negative stroke value.
      try
      {
        if (cyl != null && cyl._f2633_ != null)
        {
          // The stroke ("xMax") value is later used as the divisor that turns stroke positions
          // into pixel offsets within the marker.
          FTParameterReal prStroke = (FTParameterReal)cyl._f2633_._f9bb_("xMax");
          FTParameterReal prStart = (FTParameterReal)cyl._f2633_._f9bb_("xStart");
          if (prStroke != null)
          {
            //auto flip based on parent orientation
            //if cylinder pointing away from parent then add margin to force cylinder rod to "flip" posiiton
            bool flip = true; bool use_offset = false;
            // The sign of the cylinder's _f0_ selects which pair of flip tests runs below; a
            // negative _f0_ takes the mirrored branch.
            double face_dir = Math.Sign(cyl.GraphProps._f0_);
            double face_x = 0.0, face_y = 0.0;
            //get real x coordinate of parent's terminus direction
            RectangleD rect = cyl.GraphProps._f2767_();
            PointD center = rect.Center;
            // Only the first layer named with "B" or "StaticLayer" is examined, because every
            // branch breaks. Its top edge gives face_y, and its center x, multiplied by _f0_,
            // gives face_x. The suffix "0" turns off left flipping, "2" turns on right flipping,
            // and any other suffix leaves flip true and use_offset false.
            foreach (ComponentGraphics._c12c_ layer in cyl.GraphProps.Layers)
            {
              if (layer.name.StartsWith("B") || layer.name.StartsWith("StaticLayer"))
              {
                face_y = center.Y + layer.GetRealExtent().Top;
                face_x = center.X + layer.GetRealExtent().Center.X * cyl.GraphProps._f0_;
                if (layer.name.EndsWith("0")) {
                  flip = false;
                  break;
                } else if (layer.name.EndsWith("2")) {
                  use_offset = true;
                  break;
                }
                break;
              }
            }
            {
              // The rectangle comes from this component's GraphProps. Its center is rotated back
              // by the cylinder's rotation about the cylinder center, so the edge tests compare
              // values in the cylinder's unrotated frame.
              RectangleD cyl_rect = GraphProps._f2767_();
              PointD cyl_center = new PointD(cyl_rect.Center);
              if (!FTCompare._f2fe1_(cyl.GraphProps.rotation))
                cyl_center.RotateAt(center,-cyl.GraphProps.rotation);
              double cyl_right = cyl_center.X + cyl_rect.Width / 2.0;
              double cyl_left = cyl_center.X - cyl_rect.Width / 2.0;
              bool flip_left,flip_right;
              //cylinder direction is to right, parent direction is left
              if (face_dir > 0)
              {
                // Worked case: with cyl_left = 120 and face_x = 100, the test 120 - 10 = 110 > 100
                // passes, so flip_left is true when flip allows it. The 10-unit margin keeps
                // near-touching cases in the center mode.
                flip_left = flip && (cyl_left - 10.0) > face_x;
                flip_right = use_offset && cyl_right < face_x;
              }
              //cylinder direction is to left, parent direction is right
              else
              {
                // This mirrors the test above for a cylinder facing left: the right edge plus the
                // 10-unit margin must fall short of face_x.
                flip_left = flip && (cyl_right + 10.0) < face_x;
                flip_right = use_offset && cyl_left > face_x;
              }
              bool flip_center = !flip_left && !flip_right;
              // Center mode raises the marker by 3 scaled units and the flipped modes lower it by
              // 5. For example, scale 2 gives -6 or 10.
              double yoffset = (flip_center ? -3.0 : 5.0) * scale;
              double piston_x_offset = 0.0;
              // The first layer that matches the active mode supplies the base x offset. Left flip
              // uses the right edge of a "PR" or "PistonRod2" layer, right flip uses the left edge
              // of a "PR" layer, and center mode uses _f3dc_ or the layer's reference_x plus half
              // its width.
              foreach (ComponentGraphics._c12c_ layer in cyl.GraphProps.Layers)
              {
                if (flip_left)
                  if (layer.name.StartsWith("PR") || layer.name.StartsWith("PistonRod2"))
                  {
                    piston_x_offset = layer.GetRealExtent().Right;
                    break;
                  }
                if (flip_right && layer.name.StartsWith("PR"))
                {
                  piston_x_offset = layer.GetRealExtent().Left;
                  break;
                }
                if (flip_center && (layer.name.StartsWith("PS_") || layer.name.StartsWith("PT_") || layer.name.StartsWith("PistonRod2")))
                {
                  if (cyl._f2a42_)
                    piston_x_offset = layer._f3dc_;
                  else
                    piston_x_offset = layer.reference_x + layer.GetRealExtent().Width / 2.0;
                  break;
                }
              }
              double scx = Math.Abs(cyl.GraphProps._f0_);
              // scy divides the vertical term of the marker center at 134.
              double scy = Math.Abs(cyl.GraphProps._f1_);

              // The default piston width comes from _c1d4_._f2712_. When cyl._f2a42_ is set, the
              // last "PistonRod2" layer with a positive animation Multiplier overrides it, because
              // the loop does not break.
              double px = _c1d4_._f2712_; //width of piston in pixels;
              if (cyl._f2a42_)
              {
                foreach (ComponentGraphics._c12c_ layer in cyl.GraphProps.Layers)
                {
                  if (layer.name.StartsWith("PistonRod2"))
                  {
                    if (layer.Animations != null && layer.Animations._f27b4_.Multiplier > 0)
                      px = layer.Animations._f27b4_.Multiplier;
                  }
                }
              }
              // The offset moves back by the start position as a fraction of the stroke. Example:
              // xStart 20, xMax 100, px 50 and scale 1 subtract 20 × 50 / 100 = 10.
              piston_x_offset -= prStart.GetMoUnitValue() * px / prStroke.GetMoUnitValue() * scale;
              // The state object is created only once, and its creation counts as a change. The
              // cylinder ID and the stroke value are refreshed on every call.
              if (_f26fb_ == null)
              {
                _f26fb_ = new _c128_();
                changed = true;
              }
              _f26fb_._f26f9_ = cyl.ID;
              _f26fb_._f26fa_ = prStroke.GetMoUnitValue();

              //inline centers
              PointD cyl_pos = new PointD(cyl.GraphProps.center.X, cyl.GraphProps.center.Y);

              {
                double labelMarginSpace = 0.0;
                // When there are more than two labels, 15 extra units of height are reserved, and
                // the marker is raised by half of that, scaled.
                _s26_[] labels = _f29e7_(true);
                if (labels.Length > 2)
                  labelMarginSpace = 15.0;
                yoffset -= labelMarginSpace / 2.0 * scale;

                // Example: px 50, |_f0_| 1, scale 1 and three labels give an extent of 50 × 45.
                GraphProps.extent = new _s19_(px * Math.Abs(cyl.GraphProps._f0_) * scale, (30 + labelMarginSpace) * scale);
                // The marker center is built in the cylinder's unrotated coordinates: piston
                // offset plus half the scaled piston width, and face_y plus yoffset minus a term
                // scaled by this component's _f1_ over the cylinder's. _f24e3_ then adjusts it
                // with the cylinder's center, rotation, _f0_ and _f1_.
                PointD ip = new PointD(cyl_pos.X + piston_x_offset + px * scale / 2, face_y + yoffset - _c1d4_._f346b_ * Math.Abs(GraphProps._f1_) * scale / 2 / scy);
                ip._f24e3_(cyl_pos,cyl.GraphProps.rotation,cyl.GraphProps._f0_,cyl.GraphProps._f1_);
                // The origin is the top-left corner, found by subtracting half the extent from the
                // computed center. _f0_ is reset to 1.0, so mirroring of the labels is handled by
                // the explicit math at 219 rather than by this component's _f0_.
                GraphProps.origin = new PointD(ip.X - GraphProps.extent.Width / 2.0, ip.Y - GraphProps.extent.Height / 2.0);
                GraphProps.rotation = cyl.GraphProps.rotation;
                GraphProps._f0_ = 1.0;

                // With no primitives in the first layer and no rebuild requested, the method
                // reports a change and returns before any layers are built.
                if (GraphProps.Layers == null || GraphProps.Layers.Length < 1 || GraphProps.Layers[0].get_prim_count < 1)
                  if (!rebuild)
                  {
                    changed = true;
                    return true;
                  }

                //black layer
                var layer_costate_black = default(ComponentGraphics._c12c_._s23_);
                // The frame is a rectangle covering the whole extent, centered on the component,
                // with line width SharedResources._f2545_ and transparent colors. _f28aa_ installs
                // it at index 0.
                layer_costate_black._f27c9_(new PointD(-GraphProps.extent.Width / 2.0, -GraphProps.extent.Height / 2.0), new _s19_(GraphProps.extent.Width, GraphProps.extent.Height), SharedResources._f2545_, Color.Transparent, Color.Transparent, LineStyle.STY_STDLINE);
                GraphProps._f28aa_(new ComponentGraphics._c12c_._s23_[] { layer_costate_black }, 0);
                //set the piston label texts
                if (prStroke.GetMoUnitValue() >= 0)
                {
                  if (labels != null && labels.Length > 0)
                  {
                    // i becomes 1-based once it is incremented at 191, and it numbers each label
                    // for _f26ff_ and for the alignment rules.
                    int i = 0;
                    foreach (_s26_ sl in labels)
                    {
                      string lbl = sl.label; //label
                      string lableu = lbl?.ToUpper() ?? "";
                      double stroke_min = sl.left; //strokeMin
                      double stroke_max = sl.right; //strokeMax
                      int stroke_sign = 0;
                      // useMotionUnits starts from the shared setting. The last connector for this
                      // label, with a text box on its _f2b1b_ or on its component's _f2645_,
                      // decides the final value, and a failing lookup is ignored.
                      bool useMotionUnits = SharedResources._f11b1_;
                      // The dictionary is looked up with the upper-cased label, and a null label
                      // becomes the empty string.
                      if (label_connectors.ContainsKey(lableu))
                      {
                        List<FTConnector> connectors = label_connectors[lableu];
                        foreach (FTConnector connector in connectors)
                        {
                          try
                          {
                            if (connector._f2b1b_ != null && connector._f2b1b_.GraphProps.text_box != null)
                              useMotionUnits = connector._f2b1b_.GraphProps.text_box._f652_;
                            else if (connector._f2b1b_ == null && connector.component._f2645_ != null)
                              useMotionUnits = connector.component._f2645_.GraphProps.text_box._f652_;
                          }
                          catch
                          {
                          }
                          // Only connectors whose _f1d68_ equals _c297_._e1d6_ affect the sign. A
                          // rod layer name ending in "3a" gives +1 and one ending in "3b" gives
                          // -1, and the last matching connector wins.
                          if (connector._f1d68_ == FTObject._c297_._e1d6_)
                          {
                            ComponentGraphics._c12c_ rod = connector.component.GraphProps._f2763_(connector.ID); //only checking endpoint connectors
                            if (rod != null && !String.IsNullOrEmpty(rod.name))
                              if (rod.name.EndsWith("3a"))
                                stroke_sign = 1;
                              else if (rod.name.EndsWith("3b"))
                                stroke_sign = -1;
                          }
                        }
                      }
                      i++;
                      // odd is true for even positions (2nd, 4th and so on). With exactly four
                      // labels it is true for positions 2 and 3 instead.
                      bool odd = i % 2 == 0;
                        
                      // Five or more labels switch to the narrower font, and only more than two
                      // labels get connecting lines.
                      string fontname = labels.Length < 5 ? "Arial" : "Arial Narrow";
                      if (labels.Length == 4)
                        odd = i == 2 || i == 3;
                      bool draw_lines = labels.Length > 2;
                      ADJUSTMENTTYPE adjtype = ADJUSTMENTTYPE.ADJ_CENTER;
                      // With n labels, the first half is right-aligned, the second half
                      // left-aligned, and the middle label of an odd count stays centered. For n =
                      // 3: i = 1 is right, i = 2 is center and i = 3 is left. For n = 4: i = 1 and
                      // 2 are right, and i = 3 and 4 are left. A single label stays centered.
                      if (labels.Length > 1)
                        if (i * 2 <= labels.Length)
                          adjtype = ADJUSTMENTTYPE.ADJ_RIGHT;
                        else if (i > (labels.Length + 1) / 2)
                          adjtype = ADJUSTMENTTYPE.ADJ_LEFT;
                          
                      // Stroke values map to marker x positions as value × px × |_f0_| × scale /
                      // stroke. With stroke 100, px 50 and scale 1, a minimum of 20 maps to 10. A
                      // true result from _f26ff_ ends the method with changed set, and false moves
                      // on to the next label.
                      if (cyl.GraphProps._f0_ > 0)
                      {
                        if (!_f26ff_(this,useMotionUnits,i,stroke_min * px * Math.Abs(cyl.GraphProps._f0_) * scale / prStroke.GetMoUnitValue(),stroke_max * px * Math.Abs(cyl.GraphProps._f0_) * scale / prStroke.GetMoUnitValue(),lbl,stroke_sign,rebuild,draw_lines,odd,adjtype,fontname))
                        {
                          continue;
                        }
                        else 
                        {
                          changed = true;
                          return true;
                        }
                      }
                      else
                      {
                        // For a mirrored cylinder, positions are measured from the far end (width
                        // minus position), left and right alignment swap, and the sign is negated.
                        // With a width of 50, a minimum of 20 maps to 50 - 10 = 40.
                        if (adjtype == ADJUSTMENTTYPE.ADJ_LEFT)
                          adjtype = ADJUSTMENTTYPE.ADJ_RIGHT;
                        else if (adjtype == ADJUSTMENTTYPE.ADJ_RIGHT)
                          adjtype = ADJUSTMENTTYPE.ADJ_LEFT;
                          
                        if (_f26ff_(this, useMotionUnits, i, px * Math.Abs(cyl.GraphProps._f0_) * scale - stroke_min * px * Math.Abs(cyl.GraphProps._f0_) * scale / prStroke.GetMoUnitValue(), px * Math.Abs(cyl.GraphProps._f0_) * scale - stroke_max * px * Math.Abs(cyl.GraphProps._f0_) * scale / prStroke.GetMoUnitValue(), lbl, -stroke_sign, rebuild, draw_lines, odd, adjtype, fontname))
                        {
                          changed = true;
                          return true;
                        }
                        else
                        {
                          continue;
                        }
                      }
                    }
                  }
                  // Once all labels are processed, trailing layers are removed until only the
                  // frame and one layer per label remain.
                  if (GraphProps.Layers != null)
                    while (GraphProps.Layers.Length > labels.Length + 1)
                      GraphProps._f2764_(GraphProps.Layers[GraphProps.Layers.Length - 1]);
                  _f20a1_();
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
      return false;
    }
    public bool _f2718_
    {
      get
      {
        // The property is true when _f2719_ is positive, or else when _f271a_ is set.
        if (_f2719_ > 0)
          return true;
        return _f271a_ != null;
      }
    }
    public override string ToString()
    {
      // The text is the designation followed by the ID in parentheses, with " : " and MoName
      // appended only when _f2633_ has a non-empty MoName.
      string str = designation.ToString() + " (" + ID.ToString() + ")";
      if (_f2633_ != null && !String.IsNullOrEmpty(_f2633_.MoName))
        str += " : " + _f2633_.MoName;
      return str;
    }
    /// <summary>
    /// If the text_box image is rendered using a Direct2D surface ( using Advanced render mode) then
    ///   the underlying image's reference must be explictly released as GC might not clean it up.
    /// </summary>
    ~FTComponent()
    {
      // Each link in the chain is checked before disposal, and the field is cleared afterwards so
      // a later pass finds null.
      if (GraphProps.text_box != null && GraphProps.text_box._f278a_ != null && GraphProps.text_box._f278a_._f32cf_ != null)
      {
        GraphProps.text_box._f278a_._f32cf_.Dispose();
        GraphProps.text_box._f278a_._f32cf_ = null;
      }
    }
    /// <summary>
    /// Checks the first connection or parent line connection
    /// </summary>
    public bool _f271b_(out string first,out string second)
    {
      // Both outputs stay null unless the method returns true.
      first = second = null;
      try
      {
        List<FTConnector> cons = _f2af6_();
        // A result is produced only when _f2af6_ yields exactly one connector.
        if (cons != null && cons.Count == 1)
        {
          FTLine line = cons[0].line;
          // When the connector has no line of its own, the line of its connection is used instead.
          if (line == null) line = cons[0].connection.line;
          if (line != null)
          {
            // The base orientation comes from GraphProps._f266d_ when line._f2657_ is set, and
            // otherwise from Wire._f1d88_. It is inverted when the line is the connector's own
            // line, a test by reference. Unflipped returns _f2635_/_f2636_, and flipped returns
            // _f2637_/_f2638_.
            bool flip = line._f2657_ ? line.GraphProps._f266d_ : line.Wire._f1d88_;
            if ((object)cons[0].line == line) flip = !flip;
            if (!flip)
            {
              first = line._f2635_;
              second = line._f2636_;
            }
            else
            {
              first = line._f2637_;
              second = line._f2638_;
            }
            return true;
          }
        }
      }
      catch
      {
      }
      return false;
    }
    /// <summary>
    /// Returns the un-zoomed bounds of this component.
    /// </summary>
    public RectangleD _f28e1_()
    {
      // All seven constructor flags and _f2892_ are set for the extent query. The foreach then
      // widens the result by the extent of each connector's _f2b1b_, if present.
      ComponentGraphics._c12c_._c12f_ opts = new ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true)
      {
        _f2892_ = true
      };
      RectangleD rect = GraphProps.GetRealExtent(opts);
      foreach (FTConnector c in this)
        if (c._f2b1b_ != null)
          rect.Combine(c._f2b1b_.GraphProps.GetRealExtent());
      return rect;
    }

    /// <summary>
    /// Returns the color stored for the given enabled state, or the default color.
    /// </summary>
    public Color _f28e2_(int enabled,Color default_color)
    {
      try
      {
        int v;
        // The key is "color" plus the state number, so state 2 reads "color2", and the stored
        // integer is taken as ARGB. A missing key, or any exception such as a null _f2633_,
        // returns default_color.
        if (_f2633_._f2a21_("color" + enabled.ToString(),out v))
        {
          return Color.FromArgb(v);
        }
      }
      catch
      {
      }
      return default_color;
    }
    #region text rendering
    /// <summary>
    /// Default alignment is center,middle
    /// </summary>
    private void _f28e3_(
      Graphics g,
      _c14b_ recorder,
      double zoom,
      double scale,
      Point base_offset,
      string text,
      PointD offset)
    {
      // Defaults are center/center alignment and the system Window color as background.
      _f28e3_(g, recorder, zoom, scale, base_offset, text, offset, ComponentGraphics._f273a_.Center, ComponentGraphics._f273b_.Center, Color.FromKnownColor(KnownColor.Window));
    }

    /// <summary>
    /// Display text while taking into account cases where the component is rotated 90, 180, or 270 degrees.
    /// </summary>
    private void _f28e3_(
      Graphics g,
      _c14b_ recorder,
      double zoom,
      double scale,
      Point base_offset,
      string text,
      PointD offset,
      ComponentGraphics._f273a_ h_align,
      ComponentGraphics._f273b_ v_align,
      Color back_color)
    {
      // The foreground defaults to black.
      _f28e3_(g, recorder, zoom, scale, base_offset, text, offset, h_align, v_align, back_color, Color.Black);
    }
    private void _f28e3_(
      Graphics g,
      _c14b_ recorder,
      double zoom,
      double scale,
      Point base_offset,
      string text,
      PointD offset,
      ComponentGraphics._f273a_ h_align,
      ComponentGraphics._f273b_ v_align,
      Color back_color,
      Color fore_color)
    {
      // The font size is 7 × zoom, so zoom 1.5 gives 10.5. The anchor flips 180° past the 90–270
      // range, and text is neither outlined nor framed.
      _f28e3_(g, recorder, zoom, scale, 7.0 * zoom, base_offset, text, offset, h_align, v_align, back_color, fore_color, true, false, false);
    }
    private void _f28e3_(
      Graphics g,
      _c14b_ recorder,
      double zoom,
      double scale,
      Point base_offset,
      string text,
      PointD offset,
      ComponentGraphics._f273a_ h_align,
      ComponentGraphics._f273b_ v_align,
      Color back_color,
      bool flip_text_pos,
      bool outlined)
    {
      // This overload is like the one above, but the caller chooses the flip and outline flags.
      // The foreground is black and no frame is drawn.
      _f28e3_(g, recorder, zoom, scale, 7.0 * zoom, base_offset, text, offset, h_align, v_align, back_color, Color.Black, flip_text_pos, outlined, false);
    }
    /// <summary>
    /// Draws unrotated text at base_offset plus the scaled and zoomed offset, ignoring
    /// GraphProps.rotation and the component center.
    /// </summary>
    private void _f28e4_(
      Graphics g,
      _c14b_ recorder,
      double zoom,
      double scale,
      double font_size,
      Point base_offset,
      string text,
      PointD offset,
      ComponentGraphics._f273a_ h_align,
      ComponentGraphics._f273b_ v_align,
      Color back_color,
      Color fore_color)
    {
      // A Graphics is needed even when a recorder is given, because the text is measured with g.
      if (g == null)
        return;
      try
      {
        offset = new PointD(offset.X * scale, offset.Y * scale);
        StringFormat format = new StringFormat();
        // A negative _f0_ swaps left and right, and a negative _f1_ swaps top and bottom, so
        // mirrored components keep their text on the intended side.
        if (GraphProps._f0_ < 0)
          if (h_align == ComponentGraphics._f273a_.Left)
            h_align = ComponentGraphics._f273a_.Right;
          else if (h_align == ComponentGraphics._f273a_.Right)
            h_align = ComponentGraphics._f273a_.Left;
        if (GraphProps._f1_ < 0)
          if (v_align == ComponentGraphics._f273b_.Top)
            v_align = ComponentGraphics._f273b_.Bottom;
          else if (v_align == ComponentGraphics._f273b_.Bottom)
            v_align = ComponentGraphics._f273b_.Top;

        switch (h_align)
        {
          case ComponentGraphics._f273a_.Left:
            format.Alignment = StringAlignment.Near;
            break;
          case ComponentGraphics._f273a_.Right:
            format.Alignment = StringAlignment.Far;
            break;
          default:
            format.Alignment = StringAlignment.Center;
            break;
        }
        switch (v_align)
        {
          case ComponentGraphics._f273b_.Top:
            format.LineAlignment = StringAlignment.Near;
            break;
          case ComponentGraphics._f273b_.Bottom:
            format.LineAlignment = StringAlignment.Far;
            break;
          default:
            format.LineAlignment = StringAlignment.Center;
            break;
        }

        // The offset, already multiplied by scale, is multiplied by zoom here and then moved down
        // one zoomed pixel.
        var text_pt = new PointD(offset.X * zoom + base_offset.X, offset.Y * zoom + base_offset.Y);
        text_pt.Offset(0, 1 * zoom);//shift text down by 1 pixel
        Font font = SharedResources._f25d3_(g, "Arial", font_size, FontStyle.Regular);
        SolidBrush brush = SharedResources._f25d9_(fore_color);

        Matrix transform = new Matrix();
        // The measured size turns the anchor into a top-left corner for the background rectangle.
        // Centered text shifts back half its width and right-aligned text its full width, matching
        // where the StringFormat places the glyphs.
        SizeF string_size = g.MeasureString(text, font, text_pt._f24e2_(), format);
        System.Drawing.PointF drawing_pt = text_pt._f24e2_();
        // Adjust for text orientation (Center,Left,Right)
        if (h_align == ComponentGraphics._f273a_.Center)
          drawing_pt.X -= string_size.Width / 2.0f;
        else if (h_align == ComponentGraphics._f273a_.Right)
          drawing_pt.X -= string_size.Width;

        // Adjust for text orientation (Center,Top,Bottom)
        if (v_align == ComponentGraphics._f273b_.Center)
          drawing_pt.Y -= string_size.Height / 2.0f;
        else if (v_align == ComponentGraphics._f273b_.Bottom)
          drawing_pt.Y -= string_size.Height;

        // With a recorder, the background fill (unless FTCompare._f2fe4_ holds for back_color) and
        // the text are recorded. Otherwise both are drawn on g.
        if (recorder != null)
        {
          if (!FTCompare._f2fe4_(back_color))
          {
            var th_rect = new Rectangle((int)drawing_pt.X, (int)drawing_pt.Y, (int)string_size.Width, (int)string_size.Height);
            recorder._f2b8e_(SharedResources._f25d9_(back_color), th_rect, transform);
          }
          recorder.AddText(text, (font), (brush), text_pt.X, text_pt.Y, format, transform, false);
        }
        else
        {
          // The Graphics state is saved only for a non-identity transform and is restored even if
          // drawing throws, since that exception is swallowed first.
          GraphicsState state = null;
          if (!transform.IsIdentity)
          {
            state = g.Save();
            g.Transform = transform;
          }
          try
          {
            if (!FTCompare._f2fe4_(back_color))
              g.FillRectangle(SharedResources._f25d9_(back_color), new RectangleF(drawing_pt, string_size));
            g.DrawString(text, (font), (brush), text_pt._f24e2_(), format);
          }
          catch
          {
          }
          if (state != null)
            g.Restore(state);
        }
      }
      catch
      {
      }
    }
    private void _f28e3_(
      Graphics g,
      _c14b_ recorder,
      double zoom,
      double scale,
      double font_size,
      Point base_offset,
      string text,
      PointD offset,
      ComponentGraphics._f273a_ h_align,
      ComponentGraphics._f273b_ v_align,
      Color back_color,
      Color fore_color,
      bool flip_text_pos,
      bool outlined,
      bool draw_frame)
    {
      // At least one output target is required. Measuring at 650 uses g, and a failure there is
      // swallowed by the outer catch.
      if (g == null && recorder == null)
        return;

      // The alignments as passed in are kept, because the manual pixel shift at 654 uses them
      // while the adjusted ones only feed the StringFormat.
      ComponentGraphics._f273a_ orig_h_align = h_align;
      ComponentGraphics._f273b_ orig_v_align = v_align;
      try
      {
        offset = new PointD(offset.X * scale, offset.Y * scale);
        StringFormat format = new StringFormat();
        if (GraphProps._f0_ < 0)
          if (h_align == ComponentGraphics._f273a_.Left)
            h_align = ComponentGraphics._f273a_.Right;
          else if (h_align == ComponentGraphics._f273a_.Right)
            h_align = ComponentGraphics._f273a_.Left;
        if (GraphProps._f1_ < 0)
          if (v_align == ComponentGraphics._f273b_.Top)
            v_align = ComponentGraphics._f273b_.Bottom;
          else if (v_align == ComponentGraphics._f273b_.Bottom)
            v_align = ComponentGraphics._f273b_.Top;
        // angle rotates the anchor point around the component center, and text_angle rotates the
        // glyphs. The two can differ after the adjustments below.
        double angle = GraphProps.rotation;
        double text_angle = angle;
        //handle cases where splitter bar (which has nudges in same x-coord direction due to mirrored orientation) is angled at +X-90 or -X-90
        if (_f26ee_)
          if ((angle > 45 && angle < 135) || (angle > 225 && angle < 315))
          {
            text_angle -= 90;
            if (text_angle < 0) text_angle += 360;
            //include texts that are vertical cut in 90 degree angles which are actually offset by 90 degrees
            if (h_align == ComponentGraphics._f273a_.Center)
            {
              v_align = ComponentGraphics._f273b_.Center;
              if (angle > 45 && angle < 135)
                h_align = GraphProps._f1_ > 0 ? ComponentGraphics._f273a_.Left : ComponentGraphics._f273a_.Right;
              else
                h_align = GraphProps._f1_ > 0 ? ComponentGraphics._f273a_.Right : ComponentGraphics._f273a_.Left;
            }
            else
            {
              if (angle > 45 && angle < 135)
                v_align = h_align == ComponentGraphics._f273a_.Left ? ComponentGraphics._f273b_.Bottom : ComponentGraphics._f273b_.Top;
              else
                v_align = h_align == ComponentGraphics._f273a_.Left ? ComponentGraphics._f273b_.Top : ComponentGraphics._f273b_.Bottom;
              h_align = ComponentGraphics._f273a_.Center;
            }
          }
        // Glyph angles strictly between 90 and 270 are turned by 180 so the text is not drawn
        // upside down. Example: 200 becomes 380, and 380 % 360 = 20.
        if (text_angle > 90 && text_angle < 270) text_angle += 180;
        // Past the 90–270 range, flip_text_pos rotates the anchor a further 180°. Without it, the
        // anchor stays and the alignments swap instead.
        if (angle > 90 && angle < 270)
          if (flip_text_pos)
            angle += 180;
          else
          {
            if (h_align == ComponentGraphics._f273a_.Left)
              h_align = ComponentGraphics._f273a_.Right;
            else if (h_align == ComponentGraphics._f273a_.Right)
              h_align = ComponentGraphics._f273a_.Left;
            if (v_align == ComponentGraphics._f273b_.Top)
              v_align = ComponentGraphics._f273b_.Bottom;
            else if (v_align == ComponentGraphics._f273b_.Bottom)
              v_align = ComponentGraphics._f273b_.Top;
          }
        switch (h_align)
        {
          case ComponentGraphics._f273a_.Left:
            format.Alignment = StringAlignment.Near;
            break;
          case ComponentGraphics._f273a_.Right:
            format.Alignment = StringAlignment.Far;
            break;
          default:
            format.Alignment = StringAlignment.Center;
            break;
        }
        switch (v_align)
        {
          case ComponentGraphics._f273b_.Top:
            format.LineAlignment = StringAlignment.Near;
            break;
          case ComponentGraphics._f273b_.Bottom:
            format.LineAlignment = StringAlignment.Far;
            break;
          default:
            format.LineAlignment = StringAlignment.Center;
            break;
        }

        // The anchor is the component center in screen pixels. The offset is added multiplied by
        // _f0_, _f1_ and zoom, then rotated about that center by angle, then moved down one zoomed
        // pixel.
        PointD org = new PointD(GraphProps.center.X * zoom + base_offset.X, GraphProps.center.Y * zoom + base_offset.Y);
        PointD p = new PointD(org);
        p.Offset(offset.X * GraphProps._f0_ * zoom, offset.Y * GraphProps._f1_ * zoom);
        p.RotateAt(org, angle);
        p.Offset(0, 1 * zoom);//shift text down by 1 pixel
        Font font = SharedResources._f25d3_(g, "Arial", font_size, FontStyle.Regular);
        Color color;
        int enabled;
        SolidBrush brush;
        // For outlined text when _f26ee_ is set, the color comes from the "enabled" parameter via
        // _f28e2_. If there is no "enabled" value, the color stays fore_color.
        if (outlined && _f26ee_)
        {
          color = fore_color;
          enabled = 0;
          if (_f2633_._f2a21_("enabled", out enabled))
            color = _f28e2_(enabled, color);
          brush = SharedResources._f25d9_(color);
        }
        else
          brush = SharedResources._f25d9_(fore_color);

        //determine whether text adjustment to rectangle needs to be rotated
        Matrix transform = new Matrix();
        // The glyph rotation is applied about the anchor. The transform stays identity when
        // FTCompare._f2fe1_ holds for text_angle % 360.
        if (!FTCompare._f2fe1_(text_angle % 360.0))
          transform.RotateAt((float)-text_angle, p._f24e2_(), MatrixOrder.Append);
        SizeF string_size = g.MeasureString(text, font, p._f24e2_(), format);
        System.Drawing.PointF drawing_pt = p._f24e2_();
        double dx = 0.0, dy = 0.0;
        // Adjust for text orientation (Center,Left,Right)
        if (orig_h_align == ComponentGraphics._f273a_.Center)
          dx = -string_size.Width / 2.0f;
        else if (orig_h_align == ComponentGraphics._f273a_.Right)
          dx = -string_size.Width;

        // Adjust for text orientation (Center,Top,Bottom)
        if (orig_v_align == ComponentGraphics._f273b_.Center)
          dy = -string_size.Height / 2.0f;
        else if (orig_v_align == ComponentGraphics._f273b_.Bottom)
          dy = -string_size.Height;
        // The shifts use the original alignments and follow the signs of _f0_ and _f1_, so a
        // mirrored component shifts the opposite way. They are truncated to whole pixels.
        drawing_pt.X += (int)(Math.Sign(GraphProps._f0_) * dx);
        drawing_pt.Y += (int)(Math.Sign(GraphProps._f1_) * dy);
        // The rectangle's width and height carry the sign of _f0_ and _f1_, and may be negative
        // until normalized below.
        var rt = new Rectangle((int)drawing_pt.X, (int)drawing_pt.Y, (int)(Math.Sign(GraphProps._f0_) * string_size.Width), (int)(Math.Sign(GraphProps._f1_) * string_size.Height));
        if (recorder != null)
        {
          // The background is drawn only when FTCompare._f2fe4_ does not hold for back_color. A
          // rotated anchor gets a polygon from _f26ce_, and an unrotated one gets a normalized
          // rectangle, with an optional black frame in both cases.
          if (!FTCompare._f2fe4_(back_color))
            if (!FTCompare._f2fe1_(angle % 360.0))
            {
              Point[] pts = FTObject._f26ce_(rt, p.ToInt(), angle);
              recorder._f2b92_(SharedResources._f25d9_(back_color), pts);
              if (draw_frame)
                recorder._f2b88_(Pens.Black, pts);
            }
            else
            {
              if (rt.Width < 0)
              {
                // Normalizing moves the origin by the negative size. Example: X = 100 with width
                // -40 becomes X = 60 with width 40.
                rt.Offset(rt.Width, 0);
                rt.Width = -rt.Width;
              }
              if (rt.Height < 0)
              {
                rt.Offset(0, rt.Height);
                rt.Height = -rt.Height;
              }
              recorder._f2b8e_(SharedResources._f25d9_(back_color), rt, transform);
              if (draw_frame)
                recorder._f27c9_(Pens.Black, rt);
            }
          // The recorder receives the anchor, the glyph transform and the outlined flag, and
          // handles the rendering itself.
          recorder.AddText(text, (font), (brush), p.X, p.Y, format, transform, outlined);
        }
        else
        {
          Point[] pts;
          if (!FTCompare._f2fe4_(back_color))
            if (!FTCompare._f2fe1_(angle % 360.0))
            {
              pts = FTObject._f26ce_(rt, p.ToInt(), angle);
              g.FillPolygon(SharedResources._f25d9_(back_color), pts);
              if (draw_frame)
                g.DrawPolygon(Pens.Black, pts);
            }
            else
            {
              if (rt.Width < 0)
              {
                rt.Offset(rt.Width, 0);
                rt.Width = -rt.Width;
              }
              if (rt.Height < 0)
              {
                rt.Offset(0, rt.Height);
                rt.Height = -rt.Height;
              }
              g.FillRectangle(SharedResources._f25d9_(back_color), rt);
              if (draw_frame)
                g.DrawRectangle(Pens.Black, rt);
            }
          // Unlike the recorder path, the background is drawn before the transform is set, so it
          // is placed only by the polygon or rectangle computed above.
          GraphicsState state = null;
          if (!transform.IsIdentity)
          {
            state = g.Save();
            g.Transform = transform;
          }
          try
          {
            // Outlined text goes through _s23_._f27f5_ with the anchor rounded to whole pixels,
            // and plain text goes through DrawString.
            if (outlined)
              ComponentGraphics._c12c_._s23_._f27f5_(g, text, font, brush, (int)Math.Round(p.X), (int)Math.Round(p.Y), format);
            else
              g.DrawString(text, font, brush, p._f24e2_(), format);
          }
          catch
          {
          }
          if (state != null)
            g.Restore(state);

        }
      }
      catch
      {
      }
    }
    #endregion text rendering
    public void _f28e8_(Graphics g,_c14b_ recorder,RectangleD rect,double abs_x_offset,double rel_y_offset,PointD t1,PointD t2,PointD t3,double zoom,Point base_offset,bool is_screen,bool is_print)
    {
      double rotation = GraphProps.rotation;
      double scx = GraphProps._f0_, cx = Math.Sign(scx);
      double scy = GraphProps._f1_, cy = Math.Sign(scy);
      PointD center = rect.Center;
      double cx_center = center.X;
      double cy_center = rect.Center.Y;
      bool is_rotated = !FTCompare._f2fe1_(rotation);

      Pen pen = SharedResources._f25d7_(Color.Black, SharedResources._f2545_ * zoom);
      SolidBrush brush = SharedResources._f25d9_(Color.Black);
      // The sign of rel_y_offset sets which way the line runs, and the sign of _f1_ flips it
      // again.
      double dir = rel_y_offset < 0 ? -1 : 1;
      // The start x is the rectangle's left edge (the right edge when _f0_ is negative), moved by
      // abs_x_offset zoomed pixels inward. The start y is the center plus rel_y_offset of the
      // height, multiplied by _f1_.
      PointD start = new PointD(cx_center - rect.Width / 2.0 * scx + abs_x_offset * cx * zoom, cy_center + rect.Height * rel_y_offset * scy);
      PointD end = new PointD(start.X, start.Y + dir * 14 * zoom * cy);

      PointD[] ps = new PointD[3];
      // y2 and y3 reduce to t2.Y × cy and t3.Y × cy. Example: t1.Y = 2, t2.Y = 5 and cy = -1 give
      // y1 = -2 and y2 = -5.
      double y1 = t1.Y * cy;
      double y2 = y1 + (t2.Y - t1.Y) * cy;
      double y3 = y1 + (t3.Y - t1.Y) * cy;
      ps[0] = new PointD(start.X + t1.X * cx * zoom, start.Y + y1 * zoom);
      ps[1] = new PointD(start.X + t2.X * cx * zoom, start.Y + y2 * zoom);
      ps[2] = new PointD(start.X + t3.X * cx * zoom, start.Y + y3 * zoom);
      // Only a non-zero rotation, as judged by FTCompare._f2fe1_, rotates the triangle and the
      // line about the rectangle center.
      if (is_rotated)
      {
        ps = FTObject._f26cd_(ps, rect.Center, rotation);
        PointD[] line = FTObject._f26cf_(start, end, rect.Center, rotation);
        start = line[0];
        end = line[1];
      }
      if (recorder != null)
        recorder.AddLine(pen, start.ToInt(), end.ToInt());
      else
        g.DrawLine(pen, start.ToInt(), end.ToInt());
      if (recorder != null)
        recorder._f2b89_(brush, (int)Math.Round(ps[0].X), (int)Math.Round(ps[0].Y), (int)Math.Round(ps[1].X), (int)Math.Round(ps[1].Y), (int)Math.Round(ps[2].X), (int)Math.Round(ps[2].Y));
      else
      {
        // The first point is repeated to close the triangle for FillPolygon.
        Point[] pts = new Point[] { ps[0].ToInt(), ps[1].ToInt(), ps[2].ToInt(), ps[0].ToInt() };
        g.FillPolygon(brush, pts);
      }
    }
    /// <summary>
    /// Fills a dot of radius r × zoom placed at relative offsets of the rectangle, with the offsets
    /// multiplied by _f0_ and _f1_.
    /// </summary>
    public void _f28f1_(Graphics g,_c14b_ recorder,RectangleD rect,double rel_x1_offset,double rel_y1_offset,double r,double zoom,Point base_offset,bool is_screen,bool is_print)
    {
      double rotation = GraphProps.rotation;
      double scx = GraphProps._f0_;
      double scy = GraphProps._f1_;
      PointD center = rect.Center;
      double cx_center = center.X;
      double cy_center = rect.Center.Y;
      bool is_rotated = !FTCompare._f2fe1_(rotation);
      SolidBrush brush = SharedResources._f25d9_(Color.Black);
      // pos is the top-left of the dot's bounding box: the target center minus r × zoom in each
      // direction.
      PointD pos = new PointD(cx_center + rect.Width * rel_x1_offset * scx - r * zoom, cy_center + rect.Height * rel_y1_offset * scy - r * zoom);
      // The top-left point is rotated about the rectangle center when the rotation is non-zero.
      if (is_rotated)
      {
        PointD[] ps = FTObject._f26cd_(new PointD[] { pos }, rect.Center, rotation);
        pos = ps[0];
      }
      // The diameter 2 × r × zoom is truncated to an integer. Example: r = 3 and zoom 1.5 give 9.
      if (recorder != null)
        recorder._f2b95_(brush, pos.ToInt().X, pos.ToInt().Y, (int)(2.0 * r * zoom), (int)(2.0 * r * zoom));
      else
        g.FillEllipse(brush, pos.ToInt().X, pos.ToInt().Y, (int)(2.0 * r * zoom), (int)(2.0 * r * zoom));
    }
  }
}
