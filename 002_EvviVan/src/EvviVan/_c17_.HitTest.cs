/*
 * Hit-testing helpers for the diagram form: they find which component, line or connector lies
 * under a point in diagram coordinates, build overlay graphics for a component, and refresh
 * selection states. _f3e1_ writes a ranking value into each component's GraphProps._f2739_, the
 * negative of its area, so smaller components rank higher. _f3e2_ and _f3f0_ call it first, then
 * keep the highest-ranked box hit, using distance to the box centre for equal ranks. Before each
 * box test, _f3f1_ rotates the point into the component's unrotated frame, and the NoZoom and
 * NoScroll flags adjust the point per component. Only layers 1 to 255 are searched.
 */
using System;
using System.Drawing;

namespace EvviVan
{
	public partial class _c17_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Looks up the IDs _f29b_, connector2ID and connector3ID through _f288_._f21f3_. Each out
		/// parameter stays null unless its lookup returns an FTConnector.
		/// </summary>
		private void _f3d8_(out GalriVia.FTConnector connector1, out GalriVia.FTConnector connector2, out GalriVia.FTConnector connector3)
		{
			// All three outputs are set to null first, so every out parameter is assigned even
			// when a lookup fails.
			GalriVia.FTConnector fTConnector = null;
			connector3 = null;
			connector1 = (connector2 = fTConnector);
			GalriVia.FTObject fTObject = _f288_._f21f3_(_f29b_);
			if (fTObject != null && fTObject is GalriVia.FTConnector)
			{
				connector1 = (GalriVia.FTConnector)fTObject;
			}
			GalriVia.FTObject fTObject2 = _f288_._f21f3_(connector2ID);
			if (fTObject2 != null && fTObject2 is GalriVia.FTConnector)
			{
				connector2 = (GalriVia.FTConnector)fTObject2;
			}
			GalriVia.FTObject fTObject3 = _f288_._f21f3_(connector3ID);
			if (fTObject3 != null && fTObject3 is GalriVia.FTConnector)
			{
				connector3 = (GalriVia.FTConnector)fTObject3;
			}
		}

		/// <summary>
		/// Builds overlay graphics for c and stores them at layer index l: one shape centred on
		/// (centerX, centerY), plus a green X across it when intensity is positive.
		/// </summary>
		private static void _f3d9_(GalriVia.FTComponent c, double intensity, int l, double centerX, double centerY)
		{
			GalriVia.FTComponent.ComponentGraphics._c12c_ graphics = new GalriVia.FTComponent.ComponentGraphics._c12c_();
			System.Collections.Generic.List<GalriVia.FTComponent.ComponentGraphics._c12c_._s23_> list = new System.Collections.Generic.List<GalriVia.FTComponent.ComponentGraphics._c12c_._s23_>();
			GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ s = default(GalriVia.FTComponent.ComponentGraphics._c12c_._s23_);
			// The size defaults to 6 and is half the width only when the width is strictly between
			// 12 and 50. A width of 30 gives 15; widths of 10 or 60 keep 6.
			double num = 6.0;
			if (c.GraphProps.extent.Width > 12.0 && c.GraphProps.extent.Width < 50.0)
			{
				num = c.GraphProps.extent.Width / 2.0;
			}
			Color fillColor = Color.Transparent;
			Color color = Color.Black;
			// The fill comes from the "sig_color" parameter when _f2a21_ finds it, and is yellow
			// otherwise. Any exception while reading it also falls back to yellow.
			if (intensity > 0.0)
			{
				try
				{
					int param_color;
					if (c._f2633_._f2a21_("sig_color", out param_color))
					{
						fillColor = GalriVia._c1a4_._f2ea3_(param_color);
					}
					else
					{
						fillColor = Color.Yellow;
					}
					// An intensity between 0 and 1 sets the alpha of both fill and outline. For
					// example, 0.5 gives 255 × 0.5 = 127.5, which is cast to 127. An intensity of
					// 1 or more leaves the colours opaque.
					if (intensity >= 0.0 && intensity < 1.0)
					{
						fillColor = Color.FromArgb((int)(byte)(255.0 * intensity), fillColor);
						color = Color.FromArgb((int)(byte)(255.0 * intensity), color);
					}
				}
				catch
				{
					fillColor = Color.Yellow;
				}
			}
			// An active signal gets an outline thickness of 2.0; otherwise the shared default
			// width _f2545_ is used.
			if (intensity > 0.0)
			{
				s._f27cb_(new GalriVia.PointD(centerX, centerY), num, 2.0, color, fillColor, GalriVia.LineStyle.STY_STDLINE, true);
			}
			else
			{
				s._f27cb_(new GalriVia.PointD(centerX, centerY), num, GalriVia.SharedResources._f2545_, color, fillColor, GalriVia.LineStyle.STY_STDLINE, true);
			}
			list.Add(s);
			if (intensity > 0.0)
			{
				// This is the half-span of the X lines, size × √2 / 2 − 1. For size 6: √72 =
				// 8.485, halved to 4.243, minus 1 gives 3.243. Each diagonal then runs from centre
				// −3.243 to centre +3.243 on both axes.
				double num2 = Math.Sqrt(2.0 * (num * num)) / 2.0 - 1.0;
				double num3 = centerX - num2;
				double num4 = centerX + num2;
				double num5 = centerY - num2;
				double num6 = centerY + num2;
				GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ item = default(GalriVia.FTComponent.ComponentGraphics._c12c_._s23_);
				item.AddLine(new GalriVia.PointD(num3, num5), new GalriVia.PointD(num4, num6), GalriVia.SharedResources._f2545_, Color.Green, GalriVia.LineStyle.STY_STDLINE, GalriVia._f2e9c_.CAP_NONE, GalriVia._f2e9c_.CAP_NONE);
				list.Add(item);
				GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ item2 = default(GalriVia.FTComponent.ComponentGraphics._c12c_._s23_);
				item2.AddLine(new GalriVia.PointD(num3, num6), new GalriVia.PointD(num4, num5), GalriVia.SharedResources._f2545_, Color.Green, GalriVia.LineStyle.STY_STDLINE, GalriVia._f2e9c_.CAP_NONE, GalriVia._f2e9c_.CAP_NONE);
				list.Add(item2);
			}
			graphics._f28aa_(list.ToArray());
			// The shapes are written into c at index l. Incrementing l here does not reach the
			// caller, because l is passed by value.
			c.GraphProps._f28aa_(graphics._f28a7_, l++);
		}

		/// <summary>
		/// Copies layer 0 of the template component stored in ParentWnd._f17bc_ under the
		/// upper-cased line_pic into c's layer layerIndex, shifted so it lines up with c. If the
		/// key is absent, nothing changes. Exceptions are swallowed.
		/// </summary>
		private void _f3db_(GalriVia._c1d4_._c1d5_ so, GalriVia.FTComponent c, int layerIndex, string line_pic, double pressure)
		{
			try
			{
				if (!ParentWnd._f17bc_.ContainsKey(line_pic.ToUpper()))
				{
					return;
				}
				GalriVia.FTComponent fTComponent = ParentWnd._f17bc_[line_pic.ToUpper()];
				// By default the offset centres the extents. A template width of 40 and a
				// component width of 20 give (40 − 20) / 2 = 10, so the copy is shifted by −10.
				double num = (fTComponent.GraphProps.extent.Width - c.GraphProps.extent.Width) / 2.0;
				double num2 = (fTComponent.GraphProps.extent.Height - c.GraphProps.extent.Height) / 2.0;
				// When the _f28a6_ check on c's layer 0 is positive, the offset is taken instead
				// from the template's origin minus half its extent, minus the _f2b0c_ position of
				// the first entry in _f2884_.
				if (c.GraphProps.Layers[0]._f28a6_ > 0)
				{
					int index = 0;
					GalriVia.FTConnector fTConnector = c.GraphProps.Layers[0]._f2884_[index];
					num = fTComponent.GraphProps.origin.X - fTComponent.GraphProps.extent.Width / 2.0 - fTConnector.GraphProps._f2b0c_.X;
					num2 = fTComponent.GraphProps.origin.Y - fTComponent.GraphProps.extent.Height / 2.0 - fTConnector.GraphProps._f2b0c_.Y;
				}
				Color fillColor = Color.Black;
				double gO_WIDTH = GalriVia.SharedResources._f2545_;
				// When _f288_._f203a_ is nonzero, the colour and width come from _f3460_ using so
				// and pressure. Otherwise the copy is drawn in black at the shared default width.
				if (_f288_._f203a_ != 0)
				{
					GalriVia._c1d4_._f3460_(so, pressure, out fillColor, out gO_WIDTH);
				}
				// The offset is applied to the result of Clone rather than to the template's layer
				// object.
				GalriVia.FTComponent.ComponentGraphics._c12c_ component = fTComponent.GraphProps.Layers[0].Clone(true, true);
				component._f286d_(0.0 - num, 0.0 - num2);
				c.GraphProps._f28aa_(component._f28a7_, layerIndex, fillColor, gO_WIDTH);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws a red crosshair 16 pixels across at draw_point, scaled by zoom and shifted by
		/// offset. It returns offset unchanged, and any drawing exception is swallowed.
		/// </summary>
		private Point _f3df_(Graphics g, Point offset, GalriVia.PointD draw_point)
		{
			try
			{
				PointF pointF = new PointF((float)(draw_point.X * zoom + offset.X), (float)(draw_point.Y * zoom + offset.Y - 8.0));
				PointF pointF2 = new PointF((float)(draw_point.X * zoom + offset.X), (float)(draw_point.Y * zoom + offset.Y + 8.0));
				g.DrawLine(Pens.Red, pointF, pointF2);
				pointF = new PointF((float)(draw_point.X * zoom + offset.X - 8.0), (float)(draw_point.Y * zoom + offset.Y));
				pointF2 = new PointF((float)(draw_point.X * zoom + offset.X + 8.0), (float)(draw_point.Y * zoom + offset.Y));
				g.DrawLine(Pens.Red, pointF, pointF2);
				// pointF now holds the right end of the horizontal bar, (x+8, y). Both ellipses
				// are therefore concentric circles centred at (x+16, y), with radii 6 and 10.
				if (_f2db_)
				{
					g.DrawEllipse(Pens.Red, pointF.X + 2f, pointF.Y - 6f, 12f, 12f);
					g.DrawEllipse(Pens.Red, pointF.X - 2f, pointF.Y - 10f, 20f, 20f);
				}
			}
			catch
			{
			}
			return offset;
		}

		/// <summary>
		/// Fills GraphProps._f2739_, the rank the hit tests compare. Connectors are skipped and
		/// keep their old value.
		/// </summary>
		private void _f3e1_(bool isSimulating)
		{
			foreach (GalriVia.FTComponent component in _f288_.Components)
			{
				if (component._f26c6_ == GalriVia.FTObject.ObjectType.Connector)
				{
					continue;
				}
				// While simulating, components of type _e13c_ get rank 0, which is above any
				// component with a positive area.
				if (isSimulating && component._f26c6_ == GalriVia.FTObject.ObjectType._e13c_)
				{
					component.GraphProps._f2739_ = 0;
					continue;
				}
				GalriVia.RectangleD rectangleD = component.GraphProps._f2767_();
				// The rank is the negative area truncated to int. A 10×20 box gets −200 and a
				// 50×50 box gets −2500, so the smaller box wins overlaps.
				component.GraphProps._f2739_ = -(int)(rectangleD.Width * rectangleD.Height);
			}
		}

		/// <summary>
		/// Returns the best component under (posX, posY). It also reports which edge or corner was
		/// hit through edge_type, and which polyline vertex or segment through the index outputs
		/// (−1 when none). Any exception returns the best match found so far.
		/// </summary>
		private GalriVia.FTComponent _f3e2_(double posX, double posY, double zoom, out _f3e0_ edge_type, out int polyline_point_index, out int polyline_line_index, bool selectGroups, bool find_macro_members, bool find_text_boxes, bool find_non_editable, System.Windows.Forms.Panel panel)
		{
			bool flag = panel != null && panel == _f2e8_;
			bool flag2 = panel != null && panel == _f2e9_;
			GalriVia.FTComponent fTComponent = null;
			edge_type = _f3e0_._e37_;
			polyline_point_index = -1;
			polyline_line_index = -1;
			double testX = posX;
			double testY = posY;
			try
			{
				bool flag3 = _f288_._f203a_ != GalriVia.FTCircuit._f2039_.None;
				// The hit tolerance is 4 screen pixels converted to diagram units. For example,
				// dpi_scale 1.5 and zoom 2 give 4 × 1.5 / 2 = 3.
				double num = 4.0 * GalriVia.SharedResources.dpi_scale / zoom;
				double num2 = 0.0;
				_f3e1_(flag3);
				foreach (GalriVia.FTComponent component in _f288_.Components)
				{
					// Snapped components are filtered by panel. Components snapped to both top and
					// right never match. Components snapped to top only match only for panel
					// _f2e8_, and those snapped to bottom only for panel _f2e9_. Unsnapped
					// components match only when the panel is neither of these.
					if ((component.GraphProps.snap_top == 0 || component.GraphProps.snap_right == 0) && (component.GraphProps.snap_top == 0 || component.GraphProps.snap_right != 0 || flag) && (component.GraphProps.snap_bottom == 0 || flag2) && (component.GraphProps.snap_top != 0 || component.GraphProps.snap_bottom != 0 || (!flag && !flag2)))
					{
						testX = posX;
						testY = posY;
						// NoZoom components are tested in screen space, so the point is multiplied
						// by zoom and then divided by dpi_scale above 1.05. For example, (100, 50)
						// with zoom 2 and dpi_scale 1.5 becomes (133.3, 66.7).
						if (component._f26c6_ != GalriVia.FTObject.ObjectType.Connector && (component.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.NoZoom) != 0)
						{
							testX *= zoom;
							testY *= zoom;
							if (GalriVia.SharedResources.dpi_scale > 1.05)
							{
								testX /= GalriVia.SharedResources.dpi_scale;
								testY /= GalriVia.SharedResources.dpi_scale;
							}
						}
						// NoScroll components ignore scrolling, so the scroll offset _f2fa_ is
						// added back, scaled down by dpi_scale above 1.05.
						if (component._f26c6_ != GalriVia.FTObject.ObjectType.Connector && (component.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.NoScroll) != 0)
						{
							if (GalriVia.SharedResources.dpi_scale > 1.05)
							{
								testX += _f2fa_.X / GalriVia.SharedResources.dpi_scale;
								testY += _f2fa_.Y / GalriVia.SharedResources.dpi_scale;
							}
							else
							{
								testX += _f2fa_.X;
								testY += _f2fa_.Y;
							}
						}
						if (component._f26c6_ != GalriVia.FTObject.ObjectType.Connector && !component._f2a4e_ && _f367_(component))
						{
							// A component for which _f2a57_ is true is filtered by the layer of
							// the component that _f2a53_ returns, rather than its own.
							int layer = (component._f2a57_ ? component._f2a53_().GraphProps.layer : component.GraphProps.layer);
							// A candidate must be on layer 1 to 255. Its layer must be editable
							// unless find_non_editable is set; missing layer entries pass. Macro
							// members, group children and text items are admitted only when their
							// flags allow, and type 0 is excluded.
							if (layer != 0 && layer >= 0 && layer <= 255 && (find_non_editable || _f288_.Layers[layer] == null || _f288_.Layers[layer].editable) && (find_macro_members || component.GroupParent == null || !component._f2a57_) && (selectGroups || component.GroupParent == null || component.GroupParent._f2a4b_) && (component._f26c6_ != GalriVia.FTObject.ObjectType._e134_ || !selectGroups || component._f2a4b_) && ((component._f26c6_ != GalriVia.FTObject.ObjectType.Text && component.GraphProps.text_box == null) || find_text_boxes) && component._f26c6_ != 0)
							{
								double rot = component.GraphProps.rotation;
								GalriVia.RectangleD extent = component.GraphProps._f2767_();
								_f3f1_(testX, testY, component, rot, extent, out var x, out var y);
								// While simulating, components with _f2a45_ or _f2a46_ have their
								// box shifted horizontally. The shift is the first layer named
								// with a leading "B", its _f3dc_ times GraphProps._f0_.
								if (flag3 && (component._f2a45_ || component._f2a46_))
								{
									GalriVia.FTComponent.ComponentGraphics._c12c_[] layers = component.GraphProps.Layers;
									foreach (GalriVia.FTComponent.ComponentGraphics._c12c_ component2 in layers)
									{
										if (component2.name.StartsWith("B"))
										{
											extent.Offset((double)component2._f3dc_ * component.GraphProps._f0_, 0.0);
											break;
										}
									}
								}
								// A candidate must lie inside its box grown by the tolerance on
								// every side, pass the _f2a54_ layer check when _f2a35_ is
								// non-empty, and rank at least as high as the current best.
								if (extent.X - num <= x && x <= extent.Left + extent.Width + num && extent.Y - num <= y && y <= extent.Y + extent.Height + num && (component._f2a35_ == null || component._f2a35_.Count <= 0 || component._f2a54_(_f288_.Layers)) && (fTComponent == null || component.GraphProps._f2739_ >= fTComponent.GraphProps._f2739_))
								{
									GalriVia.PointD center = extent.Center;
									double num3 = Math.Abs(center.X - x);
									GalriVia.PointD center2 = extent.Center;
									double num4 = Math.Abs(center2.Y - y);
									double num5 = Math.Max(num3, num4);
									// A higher rank replaces the best at once. For an equal rank,
									// the rank difference is 0, which is below 100, so the
									// candidate whose centre is at the same or a shorter distance
									// wins. The distance is the larger of the two axis distances.
									// For example, a new distance of 5 replaces an old distance of
									// 8.
									if (fTComponent == null || component.GraphProps._f2739_ > fTComponent.GraphProps._f2739_ || (Math.Abs(component.GraphProps._f2739_ - fTComponent.GraphProps._f2739_) < 100 && num2 >= num5))
									{
										fTComponent = component;
										num2 = num5;
									}
								}
							}
						}
					}
				}
				if (fTComponent == null)
				{
					return null;
				}
				// For the winner, only the NoZoom adjustment is reapplied before the edge tests
				// below; the NoScroll offset is not added here.
				testX = posX;
				testY = posY;
				if ((fTComponent.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.NoZoom) != 0)
				{
					testX *= zoom;
					testY *= zoom;
					if (GalriVia.SharedResources.dpi_scale > 1.05)
					{
						testX /= GalriVia.SharedResources.dpi_scale;
						testY /= GalriVia.SharedResources.dpi_scale;
					}
				}
				// In the _f10e8_ mode, a component whose first layer-0 graphic is a Line reports
				// _e3c_ when the point is within 3 units of either endpoint. Endpoints are mapped
				// by _f21b9_. The method returns immediately, skipping the box edge tests.
				if (ParentWnd._f10e8_ && fTComponent._f26c7_)
				{
					GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ sO_GRAPHICS = fTComponent.GraphProps.Layers[0]._f28a7_[0];
					if (sO_GRAPHICS._f27ba_ == GalriVia.FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line)
					{
						GalriVia.PointD a = GalriVia.FTCircuit._f21b9_(fTComponent, sO_GRAPHICS.x1, sO_GRAPHICS.y1, 0.0);
						GalriVia.PointD a2 = GalriVia.FTCircuit._f21b9_(fTComponent, sO_GRAPHICS.x2, sO_GRAPHICS.y2, 0.0);
						if (GalriVia.FTCompare._f2fe2_(new GalriVia.PointD(testX, testY), a, 3.0))
						{
							edge_type = _f3e0_._e3c_;
						}
						else if (GalriVia.FTCompare._f2fe2_(new GalriVia.PointD(testX, testY), a2, 3.0))
						{
							edge_type = _f3e0_._e3c_;
						}
					}
					return fTComponent;
				}
				// For _e136_ polylines in the _f10ea_ mode, each vertex is tested with a tolerance
				// of 3. The loop does not stop at a match, so the highest matching index is kept.
				// The _f27c4_ array is indexed alongside _f27c3_, so it must be at least as long.
				if (ParentWnd._f10ea_ && fTComponent._f26c6_ == GalriVia.FTObject.ObjectType._e136_)
				{
					GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ sO_GRAPHICS2 = fTComponent.GraphProps.Layers[0]._f28a7_[0];
					if (sO_GRAPHICS2._f27ba_ == GalriVia.FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_ && sO_GRAPHICS2._f27c3_ != null && sO_GRAPHICS2._f27c4_ != null)
					{
						int num6 = sO_GRAPHICS2._f27c3_.Length;
						if (num6 > 0)
						{
							for (int j = 0; j < num6; j++)
							{
								double num7 = sO_GRAPHICS2._f27c3_[j];
								double num8 = sO_GRAPHICS2._f27c4_[j];
								GalriVia.PointD pD = GalriVia.FTCircuit._f21b9_(fTComponent, num7, num8, 0.0);
								if (GalriVia.FTCompare._f2fe2_(new GalriVia.PointD(testX, testY), pD, 3.0))
								{
									polyline_point_index = j;
								}
							}
							// Segments are tested only when no vertex matched, and the last
							// segment closer than 3 units is kept.
							if (polyline_point_index < 0)
							{
								for (int k = 0; k < num6 - 1; k++)
								{
									double x2 = sO_GRAPHICS2._f27c3_[k];
									double y2 = sO_GRAPHICS2._f27c4_[k];
									double x3 = sO_GRAPHICS2._f27c3_[k + 1];
									double y3 = sO_GRAPHICS2._f27c4_[k + 1];
									GalriVia.PointD p = GalriVia.FTCircuit._f21b9_(fTComponent, x2, y2, 0.0);
									GalriVia.PointD p2 = GalriVia.FTCircuit._f21b9_(fTComponent, x3, y3, 0.0);
									GalriVia._s17_ fTRECT = new GalriVia._s17_(p, p2);
									GalriVia.PointD p3 = new GalriVia.PointD(testX, testY);
									if (GalriVia.FTCompare._f2fee_(p3, fTRECT) < 3.0)
									{
										polyline_line_index = k;
									}
								}
							}
						}
					}
				}
				// Edges are classified in the component's unrotated frame. A side counts only if
				// its on-screen length (extent × zoom) reaches ParentWnd._f11e2_._f3ec_ scaled by
				// dpi_scale, so small boxes report no edge.
				if ((ParentWnd._f10e8_ || ParentWnd._f10e9_ || (ParentWnd._f10ea_ && fTComponent._f26c6_ == GalriVia.FTObject.ObjectType._e136_)) && fTComponent._f26c6_ != GalriVia.FTObject.ObjectType._e133_)
				{
					double rot2 = fTComponent.GraphProps.rotation;
					GalriVia.RectangleD extent2 = fTComponent.GraphProps._f2767_();
					_f3f1_(testX, testY, fTComponent, rot2, extent2, out var x2, out var y2);
					double selectSizeThreshold = ParentWnd._f11e2_._f3ec_ * GalriVia.SharedResources.dpi_scale;
					// On the left side, top-left gives _e3a_, bottom-left gives _e3b_, and the
					// middle of the side gives _e39_. The right side mirrors this: top-right gives
					// _e3b_ and bottom-right gives _e3a_, so each diagonal pair of corners shares
					// one value.
					if (Math.Abs(extent2.X - x2) < num && extent2.Width * zoom >= selectSizeThreshold)
					{
						if (Math.Abs(extent2.Y - y2) < num && extent2.Height * zoom >= selectSizeThreshold)
						{
							edge_type = _f3e0_._e3a_;
						}
						else if (Math.Abs(extent2.Y + extent2.Height - y2) < num && extent2.Height * zoom >= selectSizeThreshold)
						{
							edge_type = _f3e0_._e3b_;
						}
						else
						{
							edge_type = _f3e0_._e39_;
						}
					}
					else if (Math.Abs(extent2.X + extent2.Width - x2) < num && extent2.Width * zoom >= selectSizeThreshold)
					{
						if (Math.Abs(extent2.Y - y2) < num && extent2.Height * zoom >= selectSizeThreshold)
						{
							edge_type = _f3e0_._e3b_;
						}
						else if (Math.Abs(extent2.Y + extent2.Height - y2) < num && extent2.Height * zoom >= selectSizeThreshold)
						{
							edge_type = _f3e0_._e3a_;
						}
						else
						{
							edge_type = _f3e0_._e39_;
						}
					}
					else if (Math.Abs(extent2.Y - y2) < num && extent2.Height * zoom >= selectSizeThreshold)
					{
						edge_type = _f3e0_._e38_;
					}
					else if (Math.Abs(extent2.Y + extent2.Height - y2) < num && extent2.Height * zoom >= selectSizeThreshold)
					{
						edge_type = _f3e0_._e38_;
					}
					// Components with _f26ef_ set lose corner handles, which become the side value
					// _e39_, and lose the top and bottom handles, which become _e37_.
					if (fTComponent._f26ef_)
					{
						if (edge_type == _f3e0_._e3a_ || edge_type == _f3e0_._e3b_)
						{
							edge_type = _f3e0_._e39_;
						}
						if (edge_type == _f3e0_._e38_)
						{
							edge_type = _f3e0_._e37_;
						}
					}
					// The edge code is remapped into screen orientation in 45° sectors. For
					// example, a rotation of 90 swaps _e39_ with _e38_, and turns _e3a_ into _e3b_
					// and anything else into _e3a_. Rotations near 0 or 180 fall outside the
					// listed sectors and keep the code unchanged.
					if (edge_type != 0)
					{
						if ((rot2 >= 22.5 && rot2 < 67.5) || (rot2 >= 202.5 && rot2 < 247.5))
						{
							if (edge_type == _f3e0_._e39_)
							{
								edge_type = _f3e0_._e3b_;
							}
							else if (edge_type == _f3e0_._e3b_)
							{
								edge_type = _f3e0_._e38_;
							}
							else if (edge_type == _f3e0_._e38_)
							{
								edge_type = _f3e0_._e3a_;
							}
							else
							{
								edge_type = _f3e0_._e39_;
							}
						}
						else if ((rot2 >= 67.5 && rot2 < 112.5) || (rot2 >= 247.5 && rot2 < 292.5))
						{
							if (edge_type == _f3e0_._e39_)
							{
								edge_type = _f3e0_._e38_;
							}
							else if (edge_type == _f3e0_._e38_)
							{
								edge_type = _f3e0_._e39_;
							}
							else if (edge_type == _f3e0_._e3a_)
							{
								edge_type = _f3e0_._e3b_;
							}
							else
							{
								edge_type = _f3e0_._e3a_;
							}
						}
						else if ((rot2 >= 112.5 && rot2 < 157.5) || (rot2 >= 292.5 && rot2 < 337.5))
						{
							if (edge_type == _f3e0_._e39_)
							{
								edge_type = _f3e0_._e3a_;
							}
							else if (edge_type == _f3e0_._e3a_)
							{
								edge_type = _f3e0_._e38_;
							}
							else if (edge_type == _f3e0_._e38_)
							{
								edge_type = _f3e0_._e3b_;
							}
							else
							{
								edge_type = _f3e0_._e39_;
							}
						}
					}
				}
			}
			catch
			{
			}
			return fTComponent;
		}

		/// <summary>
		/// Finds the top-ranked _e13b_ object of any class under the point.
		/// </summary>
		private GalriVia.FTComponent _f3ed_(double posX, double posY, double zoom)
		{
			return _f3f0_(posX, posY, zoom, GalriVia.FTObject.ObjectType._e13b_, null);
		}

		/// <summary>
		/// Finds the top-ranked Component whose MoName is "Digital.Logo.Logobox".
		/// </summary>
		private GalriVia.FTComponent _f3ee_(double posX, double posY, double zoom)
		{
			return _f3f0_(posX, posY, zoom, GalriVia.FTObject.ObjectType.Component, "Digital.Logo.Logobox");
		}

		/// <summary>
		/// Finds the top-ranked Component whose MoName is "Grafcet.GrafcetPLC_8D_8D".
		/// </summary>
		private GalriVia.FTComponent _f3ef_(double posX, double posY, double zoom)
		{
			return _f3f0_(posX, posY, zoom, GalriVia.FTObject.ObjectType.Component, "Grafcet.GrafcetPLC_8D_8D");
		}

		/// <summary>
		/// Works like _f3e2_ but only for an exact type, and for an exact MoName when mo_class is
		/// non-null. Its tolerance is 4 / zoom with no dpi factor. It applies no panel or NoScroll
		/// handling and always requires editable layers. Macro members with a group parent are
		/// excluded. Exceptions return the best match so far.
		/// </summary>
		private GalriVia.FTComponent _f3f0_(double posX, double posY, double zoom, GalriVia.FTObject.ObjectType type, string mo_class)
		{
			GalriVia.FTComponent fTComponent = null;
			double num = posX;
			double num2 = posY;
			try
			{
				double num3 = 4.0 / zoom;
				double num4 = 0.0;
				_f3e1_(_f288_._f203a_ != GalriVia.FTCircuit._f2039_.None);
				foreach (GalriVia.FTComponent component in _f288_.Components)
				{
					num = posX;
					num2 = posY;
					if (component._f26c6_ == GalriVia.FTObject.ObjectType.Connector)
					{
						continue;
					}
					if ((component.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.NoZoom) != 0)
					{
						num *= zoom;
						num2 *= zoom;
						if (GalriVia.SharedResources.dpi_scale > 1.05)
						{
							num /= GalriVia.SharedResources.dpi_scale;
							num2 /= GalriVia.SharedResources.dpi_scale;
						}
					}
					if (component._f2a4e_ || !_f367_(component))
					{
						continue;
					}
					int num5 = (component._f2a57_ ? component._f2a53_().GraphProps.layer : component.GraphProps.layer);
					// The filters are inverted compared with _f3e2_: any failing condition skips
					// the component. Layer 0, layers outside 1 to 255 and non-editable layers are
					// all skipped.
					if (num5 == 0 || num5 < 0 || num5 > 255 || (_f288_.Layers[num5] != null && !_f288_.Layers[num5].editable) || (component.GroupParent != null && component._f2a57_) || component._f26c6_ != type || (mo_class != null && component._f2633_.MoName != mo_class))
					{
						continue;
					}
					double rot = component.GraphProps.rotation;
					GalriVia.RectangleD extent = component.GraphProps._f2767_();
					_f3f1_(num, num2, component, rot, extent, out var x, out var y);
					if (!(extent.X - num3 <= x) || !(x <= extent.Left + extent.Width + num3) || !(extent.Y - num3 <= y) || !(y <= extent.Y + extent.Height + num3) || (component._f2a35_ != null && component._f2a35_.Count > 0 && !component._f2a54_(_f288_.Layers)) || (fTComponent != null && component.GraphProps._f2739_ < fTComponent.GraphProps._f2739_))
					{
						continue;
					}
					GalriVia.PointD center = extent.Center;
					double num6 = Math.Abs(center.X - x);
					GalriVia.PointD center2 = extent.Center;
					double num7 = Math.Abs(center2.Y - y);
					double num8 = Math.Max(num6, num7);
					// Ties are decided as in _f3e2_: a higher rank wins, and for equal ranks the
					// closer box centre wins.
					if (fTComponent == null || component.GraphProps._f2739_ > fTComponent.GraphProps._f2739_ || (Math.Abs(component.GraphProps._f2739_ - fTComponent.GraphProps._f2739_) < 100 && num4 >= num8))
					{
						fTComponent = component;
						num4 = num8;
					}
				}
				if (fTComponent == null)
				{
					return null;
				}
			}
			catch
			{
			}
			return fTComponent;
		}

		/// <summary>
		/// Rotates (px, py) about the centre of bounds by −rot, using _f26ca_ for each axis
		/// (selector 1 for x, 0 for y). This lets the caller test against the unrotated box. When
		/// _f2c54_ reports rot equal to 0, the point is returned unchanged.
		/// </summary>
		private static void _f3f1_(double px, double py, GalriVia.FTComponent c, double rot, GalriVia.RectangleD bounds, out double x, out double y)
		{
			x = px;
			y = py;
			if (!GalriVia.FTCompare._f2c54_(rot, 0f))
			{
				double a = bounds.X + bounds.Width / 2.0;
				double b = bounds.Y + bounds.Height / 2.0;
				x -= a;
				y -= b;
				double num = GalriVia.FTObject._f26ca_(1, 0.0 - rot, x, y) + a;
				double num2 = GalriVia.FTObject._f26ca_(0, 0.0 - rot, x, y) + b;
				x = num;
				y = num2;
			}
		}

		/// <summary>
		/// Returns the first line attached to any connector that passes near (x, y), in component
		/// and connector order. segmentIndex is the 1-based index of the hit segment's end point,
		/// or −1 with a null result.
		/// </summary>
		private GalriVia.FTLine _f3f4_(double x, double y, out int segmentIndex, bool exclude_selected, GalriVia.FTLine exclude_line, GalriVia.FTObject._c297_ type)
		{
			bool flag = ParentWnd._f11e2_._f36d_;
			foreach (GalriVia.FTComponent component in _f288_.Components)
			{
				if (exclude_selected && _f296_ == EditMode._e5_ && component.GraphProps.state == GalriVia.FTComponent.ComponentGraphics.State.Selected)
				{
					continue;
				}
				if (!_f367_(component))
				{
					continue;
				}
				foreach (GalriVia.FTConnector item in component)
				{
					// Connectors are skipped if they have no line or points, or if their line is
					// exclude_line. When exclude_selected applies in mode _e5_ or _e1_, connectors
					// whose connected component is selected or has type 0 are also skipped.
					if ((exclude_selected && (_f296_ == EditMode._e5_ || _f296_ == EditMode._e1_) && item.connection != null && (item.connection.component.GraphProps.state == GalriVia.FTComponent.ComponentGraphics.State.Selected || (int)item.connection.component._f26c6_ == 0)) || item.line == null || item.line.GraphProps.point == null || item.line == exclude_line)
					{
						continue;
					}
					GalriVia.FTLine line = item.line;
					int layer = line.GraphProps.layer;
					// Lines on layer 0, layers outside 1 to 255, or non-editable layers are
					// ignored. When the _f36d_ option is on and type is nonzero, the connector's
					// _f1d68_ must equal type.
					if (layer == 0 || layer < 0 || layer > 255 || (_f288_.Layers[layer] != null && !_f288_.Layers[layer].editable) || (flag && (int)type != 0 && item._f1d68_ != type))
					{
						continue;
					}
					// Lines with _f2673_ set are treated as one straight segment between the
					// connector's centre and its connection's centre, so they always report
					// segment 1.
					if (line.GraphProps._f2673_)
					{
						GalriVia._s17_ fTRECT = new GalriVia._s17_(item.Center, item.connection.Center);
						if (fTRECT.Contains(x, y, Math.Min(4.0, 4.0 / zoom)))
						{
							segmentIndex = 1;
							return line;
						}
						continue;
					}
					// Line points are compared in a frame offset from the connector Origin by 5
					// units on each axis. For example, x = 105 with Origin.X = 50 gives 50.
					double x2 = x - item.Origin.X - 5.0;
					double y2 = y - item.Origin.Y - 5.0;
					int count = line.GraphProps.point.Count;
					for (int i = 1; i < count; i++)
					{
						GalriVia.PointD pointD = line.GraphProps.point[i - 1];
						GalriVia.PointD pointD2 = line.GraphProps.point[i];
						// The tolerance is min(4, 4 / zoom): 4 at zoom 0.5 and 2 at zoom 2. The
						// horizontal test applies only to mostly horizontal segments. The vertical
						// test runs for every segment.
						bool flag2 = Math.Abs(pointD.Y - pointD2.Y) < Math.Abs(pointD.X - pointD2.X);
						if (flag2 && Math.Abs(y2 - pointD.Y) < Math.Min(4.0, 4.0 / zoom) && x2 >= Math.Min(pointD.X, pointD2.X) && x2 <= Math.Max(pointD.X, pointD2.X))
						{
							segmentIndex = i;
							return line;
						}
						if (Math.Abs(x2 - pointD.X) < Math.Min(4.0, 4.0 / zoom) && y2 >= Math.Min(pointD.Y, pointD2.Y) && y2 <= Math.Max(pointD.Y, pointD2.Y))
						{
							segmentIndex = i;
							return line;
						}
					}
				}
			}
			segmentIndex = -1;
			return null;
		}

		/// <summary>
		/// Returns the connector whose box contains (x, y), or null. It compares the _f2739_ ranks
		/// left by the most recent _f3e1_ call, because it does not refresh them itself.
		/// </summary>
		private GalriVia.FTConnector _f3f8_(double x, double y, bool exclude_selected, bool find_triconnector, GalriVia.FTObject._c297_ type)
		{
			GalriVia.FTConnector fTConnector = null;
			bool flag = ParentWnd._f11e2_._f36d_;
			foreach (GalriVia.FTComponent component in _f288_.Components)
			{
				// Components are skipped if _f367_ rejects them, if they have type 0, or if they
				// are selected and excluded. _e133_ components are skipped unless
				// find_triconnector is set. Components on layer 0, layers outside 1 to 255, or
				// non-editable layers are skipped.
				if (!_f367_(component) || (int)component._f26c6_ == 0 || (exclude_selected && _f296_ == EditMode._e5_ && component.GraphProps.state == GalriVia.FTComponent.ComponentGraphics.State.Selected) || (!find_triconnector && component._f26c6_ == GalriVia.FTObject.ObjectType._e133_))
				{
					continue;
				}
				int layer = component.GraphProps.layer;
				if (layer == 0 || layer < 0 || layer > 255 || (_f288_.Layers[layer] != null && !_f288_.Layers[layer].editable))
				{
					continue;
				}
				foreach (GalriVia.FTConnector item in component)
				{
					// A connector must be visible and pass the type filters: _f2b06_ or type 0,
					// and _f1d68_ equal to type when the _f36d_ option is on. The point must lie
					// inside its box, from Origin to Origin + extent.
					if (item.GraphProps.visible && (item._f2b06_ || (int)type == 0) && (!flag || (int)type == 0 || item._f1d68_ == type) && item.Origin.X <= x && x <= item.Origin.X + item.GraphProps.extent.Width && item.Origin.Y <= y && y <= item.Origin.Y + item.GraphProps.extent.Height)
					{
						// An unconnected connector replaces any connected best. Between
						// unconnected connectors, a later one wins when its component's rank is
						// equal or lower, which means the larger component wins.
						if (item.connection == null)
						{
							if (fTConnector == null || fTConnector.connection != null || item.component.GraphProps._f2739_ <= fTConnector.component.GraphProps._f2739_)
							{
								fTConnector = item;
							}
						}
						else if ((fTConnector == null || (fTConnector.connection != null && item.component.GraphProps._f2739_ <= fTConnector.component.GraphProps._f2739_)) && (fTConnector == null || fTConnector.connection != _f2ac_))
						{
							fTConnector = item;
						}
					}
				}
			}
			return fTConnector;
		}

		/// <summary>
		/// Returns the first component in collection order on layer 0 that has a text box with
		/// _f278e_ set and a null _f2a75_, and whose box contains (x, y) with a fixed margin of 4.
		/// No zoom or rotation is applied and no ranking is done.
		/// </summary>
		private GalriVia.FTComponent _f3f9_(double x, double y)
		{
			double num = 4.0;
			foreach (GalriVia.FTComponent component in _f288_.Components)
			{
				if (component.GraphProps.layer == 0 && component.GraphProps.text_box != null && component.GraphProps.text_box._f278e_ && component._f2a75_ == null)
				{
					GalriVia.RectangleD rectangleD = component.GraphProps._f2767_();
					if ((int)component._f26c6_ != 0 && rectangleD.X - num <= x && x <= rectangleD.Left + rectangleD.Width + num && rectangleD.Y - num <= y && y <= rectangleD.Y + rectangleD.Height + num)
					{
						return component;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first layer-0 Bitmap, with _f2a57_ unset, whose box contains (x, y) with a
		/// fixed margin of 4 and no ranking.
		/// </summary>
		private GalriVia.FTComponent _f3fa_(double x, double y)
		{
			double num = 4.0;
			foreach (GalriVia.FTComponent component in _f288_.Components)
			{
				if (component.GraphProps.layer == 0 && component._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap && !component._f2a57_)
				{
					GalriVia.RectangleD rectangleD = component.GraphProps._f2767_();
					if ((int)component._f26c6_ != 0 && rectangleD.X - num <= x && x <= rectangleD.Left + rectangleD.Width + num && rectangleD.Y - num <= y && y <= rectangleD.Y + rectangleD.Height + num)
					{
						return component;
					}
				}
			}
			return null;
		}

		public void _f3fb_()
		{
			_f288_._f3fb_();
		}

		/// <summary>
		/// Runs only when the FluidDrawV6 feature passes _f2517_. Every component, connector and
		/// connector line whose _f266f_ is Selected has its state set to Selected or Normal from
		/// _f2043_; all other items are left alone. An exception stops the pass and leaves earlier
		/// updates in place.
		/// </summary>
		public void _f3fc_()
		{
			try
			{
				if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.FluidDrawV6))
				{
					return;
				}
				foreach (GalriVia.FTComponent component in _f288_.Components)
				{
					if (component.GraphProps._f266f_ == GalriVia.FTComponent.ComponentGraphics.State.Selected)
					{
						if (GalriVia.FTCircuit._f2043_(component, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_))
						{
							component.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Selected;
						}
						else
						{
							component.GraphProps.state = GalriVia.FTComponent.ComponentGraphics.State.Normal;
						}
					}
					foreach (GalriVia.FTConnector item in component)
					{
						if (item.GraphProps._f266f_ == GalriVia.FTConnector._c145_.State.Selected)
						{
							if (GalriVia.FTCircuit._f2043_(item, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_))
							{
								item.GraphProps.state = GalriVia.FTConnector._c145_.State.Selected;
							}
							else
							{
								item.GraphProps.state = GalriVia.FTConnector._c145_.State.Normal;
							}
						}
						GalriVia.FTLine line = item.line;
						if (line != null && line.GraphProps._f266f_ == GalriVia.FTLine._c124_.State.Selected)
						{
							if (GalriVia.FTCircuit._f2043_(line, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_))
							{
								line.GraphProps.state = GalriVia.FTLine._c124_.State.Selected;
							}
							else
							{
								line.GraphProps.state = GalriVia.FTLine._c124_.State.Normal;
							}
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
