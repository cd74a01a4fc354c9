/*
 * Works out how far a drag or a drawn line should be nudged so that it lines up with nearby
 * objects or with the grid, and returns the guide lines to show for each alignment. The first
 * `_f21c0_` overload gathers snap positions from the components that stay still and sorts them. It
 * then measures the connectors and outline points of the moved components against those positions
 * through `_f21d1_`, `SnapToGrid`, `_f21b7_` and `_f21b8_`. Last it shifts the offsets and builds
 * guide lines from the points that share the chosen coordinate. The second overload does the same
 * for one horizontal or vertical line. `_f21d0_` supplies the page rectangle used as a snap
 * target.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class FTCircuit
	{
		/// <summary>
		/// Adjusts `offsetX`/`offsetY` so the moved components snap, and reports guide lines
		/// through `horLines`/`verLines`. Internally, positions are ints worth coordinate × 10000
		/// and distances use that scale. Guide-line grouping uses a coarser key of coordinate × 10
		/// rounded. `mode` is a flag set: Connector collects connector positions, Intersection adds
		/// a primitive crossing, Grid makes the grid spacing the snap radius, and EndPoint enables
		/// end points. Returns true only when at least one guide-line array was built.
		/// </summary>
		public bool _f21c0_(_cee_<FTComponent> moved_comps, ref double offsetX, ref double offsetY, out _s17_[] horLines, out _s17_[] verLines, double gridSize, double snapDistance, out bool exactHit, _f2037_ mode, long groupId)
		{
			// The out values are set before any early return or exception, so callers always get
			// nulls and false when nothing snaps.
			verLines = horLines = null;
            exactHit = false;

            // When more components are moved than `_f2113_`, snapping is skipped, the offsets stay
            // unchanged and false is returned.
            if (moved_comps.Count > _f2113_) return false;
			try
			{
				double snap_size = snapDistance;
                // Grid mode needs every bit of `_f2037_.Grid`, and it then replaces the snap
                // radius with the grid spacing.
                if ((mode & _f2037_.Grid) == _f2037_.Grid) snap_size = gridSize;
				// Starts as the snap radius in the ×10000 scale, so any candidate must be closer
				// than the radius to win. The test near the end compares against this same bound.
				double minVerDist = snap_size * 10000.0;
				double minHorDist = snap_size * 10000.0;
				double dX = 0.0, dY = 0.0, shiftX = 0.0, shiftY = 0.0;

                // These map a rounded guide coordinate (×10 key) to the lowest and highest point
                // along that guide. `ver_*` are keyed by X and hold Y values, and `hor_*` are
                // keyed by Y and hold X values.
                Dictionary<int, double> ver_min = new Dictionary<int, double>(Components.Count);
                Dictionary<int, double> ver_max = new Dictionary<int, double>(Components.Count);
                Dictionary<int, double> hor_min = new Dictionary<int, double>(Components.Count);
                Dictionary<int, double> hor_max = new Dictionary<int, double>(Components.Count);
                // Used as sets of distinct ×10000 X (verticals) and Y (horizontals) positions of
                // stationary targets. Only the keys matter.
                Dictionary<int, bool> verticals = new Dictionary<int, bool>(Components.Count);
                Dictionary<int, bool> horizontals = new Dictionary<int, bool>(Components.Count);

                // Exact positions of stationary targets, kept to extend guide lines and to test
                // for an exact hit.
                Dictionary<PointD, bool> passive_points = new Dictionary<PointD, bool>(Components.Count);
                // Positions of the moved connectors before the drag offset is added. The offset is
                // added again once it has been snapped.
                Dictionary<PointD, bool> active_points = new Dictionary<PointD, bool>(moved_comps.Count);
                // Stays 0 unless exactly one component with one `_f2af0_` is moved. In that case
                // it is the ×10000 position of that connector, and it serves as the probe point
                // for intersection and exact-hit tests.
                int refX = 0, refY = 0;

                // Page rectangle, read from a ruler component when one exists, otherwise the full
                // sheet. Table-like objects snap their corners to it.
                RectangleD pageRect = _f21d0_();
                if ((moved_comps.Count == 1) && (moved_comps[0]._f2af0_ == 1))
                {
                    FTConnector connector = moved_comps[0]._f2af3_();
                    if (connector != null)
                    {
                        PointD refPoint = connector._f2b37_;
                        // Truncating cast to int. For example, 12.34567 becomes 123456.
                        int posX = (int)(refPoint.X * 10000.0);
                        int posY = (int)(refPoint.Y * 10000.0);
                        refX = posX;
                        refY = posY;
                    }
                }

				// Collects the primitives of stationary components through `_f21be_`, so that
				// crossings between them can be found in Intersection mode.
				List<FTComponent.ComponentGraphics._c12c_._s23_> primitives = new List<FTComponent.ComponentGraphics._c12c_._s23_>(
				    Components.Count*4);
				foreach (FTComponent comp in Components)
				{
                    // Components flagged `_f2a57_` use the layer of the object returned by
                    // `_f2a53_()`, so members follow their parent's layer visibility.
                    int layer = ((comp._f2a57_) ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer);
					// A component is a target only if its layer index is 0–255 and that layer is
					// unset or visible. It must not be of type `_f2aa0_`, and it must not be one
					// of the moved components. On grouping: when `groupId` > 0, only components
					// whose `_f2a3b_` has that ID pass. Otherwise, components with no `_f2a3b_`
					// pass, and so do those whose ID equals `groupId`.
					if (layer >= 0 && layer <= 255 && 
						(Layers[layer] == null || (Layers[layer] != null && Layers[layer].visible)) && 
						(comp._f2a3b_ == null || comp._f2a3b_.ID == groupId) && 
						(comp._f2a3b_ != null || groupId <= 0) && 
						comp._f26c6_ != FTObject.ObjectType._f2aa0_ && !moved_comps.Contains(comp))
					{
                        if ((mode & _f2037_.Connector) != 0) // if connector
						{
							foreach(FTConnector conn in comp)
							{
                                // Hidden connectors are neither targets nor recorded points.
                                if (conn.GraphProps.visible)
								{
                                    PointD origin = conn.Origin;
                                    int ver = (int)(origin.X * 10000.0);
                                    int hor = (int)(origin.Y * 10000.0);

									// Each visible connector origin adds one point, one vertical
									// and one horizontal, and duplicates are skipped by the key
									// checks.
									if (!passive_points.ContainsKey(conn.Origin)) passive_points.Add(conn.Origin, true);
									if (!verticals.ContainsKey(ver)) verticals.Add(ver, true);
									if (!horizontals.ContainsKey(hor)) horizontals.Add(hor, true);
									// Segments of the attached line are used only when the
									// connector is connected to a component that is not itself
									// being moved. Lines dragged along with the selection are not
									// used as targets.
									if (conn.line != null && conn.connection != null && conn.connection.component != null &&
										!moved_comps.Contains(conn.connection.component))
									{
										foreach(_s17_ seg in conn.line)
										{
											// Offsetting by the connector origin puts the
											// segment's points in the same coordinates as the
											// origins collected above.
											seg.Offset(conn.Origin);

											if (!passive_points.ContainsKey(seg.p1)) passive_points.Add(seg.p1, true);
											if (!passive_points.ContainsKey(seg.p2)) passive_points.Add(seg.p2, true);

											// A segment whose endpoints have equal X (by
											// `FTCompare._f2c54_`) is vertical and offers its X.
											// Any other segment is treated as horizontal and
											// offers its Y. The `_f2694_`/`_f2695_` checks take
											// the coordinate plus 5, the frame the line methods
											// work in.
											if (FTCompare._f2c54_(seg.p1.X, seg.p2.X))
											{
												if(conn.line._f2694_(seg.p1.X+5.0))
												{
													int segX = (int)(seg.p1.X*10000.0);
													if(!verticals.ContainsKey(segX)) verticals.Add(segX, true);
												}
											}
											else
											{
												if(conn.line._f2695_(seg.p1.Y+5.0))
												{
													int segY = (int)(seg.p1.Y*10000.0);
													if(!horizontals.ContainsKey(segY)) horizontals.Add(segY, true);
												}
											}
										}
									}
								}
							}

                            // A terminal also offers its centre. Subtracting 5 matches the frame
                            // of the other collected positions, which the guide-line builders
                            // shift back by +5.
                            if (comp._f26c6_ == FTObject.ObjectType.Terminal)
							{
                                double cx = comp.GraphProps.center.X - 5.0;
                                double cy = comp.GraphProps.center.Y - 5.0;
                                PointD center = new PointD(cx, cy);
								int ver = (int)(cx*10000.0);
								int hor = (int)(cy*10000.0);
								if (!passive_points.ContainsKey(center)) passive_points.Add(center, true);
								if (!verticals.ContainsKey(ver)) verticals.Add(ver, true);
								if (!horizontals.ContainsKey(hor)) horizontals.Add(hor, true);
							}
						}

                        // Any non-zero mode lets the component's drawing primitives add snap
                        // positions through `_f21be_`. Each branch below chooses which primitives
                        // to pass for one object type.
                        if (mode != 0)
						{
							try
							{
                                // Only the first primitive of layer 0 is passed for these objects.
                                if (comp._f26c7_) // Add lines position
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ prim = 
										comp.GraphProps.Layers[0]._f28a7_[0];
                                    _f21be_ (mode, verticals, horizontals, passive_points, primitives, comp,
										comp.GraphProps.Layers[0], prim);
								}

                                if (comp._f26c6_ == FTObject.ObjectType._e136_)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ prim = 
										comp.GraphProps.Layers[0]._f28a7_[0];
                                    _f21be_ (mode, verticals, horizontals, passive_points, primitives, comp,
                                        comp.GraphProps.Layers[0], prim);
								}

                                // For `_e13a_` objects with at least two primitives, and only in
                                // EndPoint mode, the start points of the first two primitives are
                                // added as fixed positions.
                                if (comp._f26c6_ == FTObject.ObjectType._e13a_ && comp.GraphProps.Layers[0].get_prim_count > 1 && (mode & _f2037_.EndPoint) != 0)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ first = 
										comp.GraphProps.Layers[0]._f28a7_[0];
                                    AddStaticCompPosition(comp, first.x1, first.y1, verticals, horizontals, passive_points); // Add position of First line point

                                    FTComponent.ComponentGraphics._c12c_._s23_ second = 
										comp.GraphProps.Layers[0]._f28a7_[1];
                                    AddStaticCompPosition(comp, second.x1, second.y1, verticals, horizontals, passive_points); // Add position of Second line point
								}


                                // Ordinary components pass every primitive of every layer, except
                                // primitives flagged `_f27bb_`. Components flagged `_f2a4c_` pass
                                // none.
                                if (comp._f26c6_ == FTObject.ObjectType.Component && !comp._f2a4c_)
								{
                                    foreach(FTComponent.ComponentGraphics._c12c_ graphLayer in comp.GraphProps.Layers)
										// for all layers
                                        if(graphLayer.get_prim_count > 0)
										{
											foreach(FTComponent.ComponentGraphics._c12c_._s23_ primitive in graphLayer._f28a7_)
												// for all primitives
                                                if(!primitive._f27bb_)
                                                    _f21be_ (mode, verticals, horizontals, passive_points, primitives, comp,
                                                        graphLayer, primitive);
										}
								}

                                if (comp._f26c6_ == FTObject.ObjectType._e135_ ||
                                    comp._f26c6_ == FTObject.ObjectType.Bitmap)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ prim = comp.GraphProps.Layers[0]._f28a7_[0];
                                    _f21be_ (mode, verticals, horizontals, passive_points, primitives, comp,
                                        comp.GraphProps.Layers[0], prim);
								}

                                // Text objects and anything with a text box pass no layer and a
                                // default primitive, so `_f21be_` works from the component itself.
                                if (comp._f26c6_ == FTObject.ObjectType.Text || comp.GraphProps.text_box != null)
                                    _f21be_(mode, verticals, horizontals, passive_points, primitives, comp, null,
                                        default(FTComponent.ComponentGraphics._c12c_._s23_));

                                if(comp._f26c6_ == FTObject.ObjectType._e137_)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ prim =
										comp.GraphProps.Layers[0]._f28a7_[0];
                                    _f21be_ (mode, verticals, horizontals, passive_points, primitives, comp,
                                        comp.GraphProps.Layers[0], prim);
								}
							}
							catch {}
						}
					}
				}

			    // An all-false filter passed to the intersection search below.
			    FTComponent.ComponentGraphics._c12c_._c12f_ filter =
			        new FTComponent.ComponentGraphics._c12c_._c12f_(false, false, false, false, false, false, false);

                // Needs at least two primitives, because a crossing needs two shapes.
                if ((mode & _f2037_.Intersection) != 0 && primitives.Count > 1)
				{
					List<PointD> intersections = new List<PointD>();

					// A temporary component with a "default" graphics layer holds every collected
					// primitive, so that the layer's crossing search can run over all of them at
					// once.
					FTComponent helper = new FTComponent(FTObject.ObjectType.Component);
					helper.GraphProps._f275e_("default");
					helper.GraphProps.Layers[0]._f28ab_(primitives.ToArray());
					PointD crossing;
				    // The probe is the reference connector plus the current offset. With no
				    // reference connector it is the offset itself. The search radius is the snap
				    // radius in drawing units.
				    List<FTComponent.ComponentGraphics._c12c_._s23_> hits =
				        helper.GraphProps.Layers[0]._f28be_(new PointD(
					    refX / 10000.0 + offsetX, refY / 10000.0 + offsetY), new PointD(0,0), 
                            out crossing, intersections, snap_size, filter); 
                    // The crossing found is added as one more fixed target, shifted by +5 as
                    // `AddStaticCompPosition` expects.
                    if(hits!=null && hits.Count > 0)
						AddStaticCompPosition(helper, crossing.X + 5.0, crossing.Y + 5.0, verticals, horizontals, passive_points);
				}
				
				ArrayList verList = new ArrayList(verticals.Keys);
				ArrayList horList = new ArrayList(horizontals.Keys);
				// `_f21d1_` needs ascending order for its binary search.
				verList.Sort();
				horList.Sort();
				// Each moved component updates the same shared best distances and deltas. The
				// final shift therefore comes from the single closest match over all of them, per
				// axis.
				foreach (FTComponent moved in moved_comps)
				{
					foreach (FTConnector conn in moved)
					{
						if (conn.GraphProps.visible)
						{
							// Position after the current drag offset, which is what gets measured
							// against the targets.
							PointD pos = conn._f2b37_ + new _s19_(offsetX, offsetY);
							// The unshifted position is stored so that the final (possibly
							// snapped) offset can be added later.
							if (!active_points.ContainsKey(conn._f2b37_)) active_points.Add(conn._f2b37_, true);
							int ver = (int)(pos.X * 10000.0);
							int hor = (int)(pos.Y * 10000.0);
                            // Updates `minVerDist`/`dX` only if this X is nearer to some
                            // stationary vertical than the best found so far. `dX` is the ×10000
                            // difference between this position and that target.
                            _f21d1_(ref minVerDist, ref dX, verList, ver);
                            _f21d1_(ref minHorDist, ref dY, horList, hor);
                            // In grid mode the connector's centre (position plus half its extent)
                            // also competes with the grid through `SnapToGrid`. That call may take
                            // over the deltas and set `exactHit`.
                            if ((mode & _f2037_.Grid) == _f2037_.Grid)
                                SnapToGrid(new PointD(pos.X + conn.GraphProps.extent.Width / 2.0, 
                                    pos.Y + conn.GraphProps.extent.Height / 2.0), gridSize, ref dX, ref dY,
                                    ref minVerDist, ref minHorDist, ref exactHit);
						}
					}

                    // Tables, `_e13b_` objects and functional diagrams also try to align their
                    // four corners with the page borders. Each call gets a half-extent corner
                    // offset and a page corner.
                    if (moved._f26c6_ == FTObject.ObjectType.Table || moved._f26c6_ == FTObject.ObjectType._e13b_ ||
						moved._f26c6_ == FTObject.ObjectType.FunctionalDiagram)
                    {
                        _f21b7_(moved, -moved.GraphProps.extent.Width / 2.0,
                            -moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, new PointD(pageRect.Left, pageRect.Top),
                            verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
                        _f21b7_(moved, moved.GraphProps.extent.Width / 2.0,
                            moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, new PointD(pageRect.Right, pageRect.Bottom),
                            verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
                        _f21b7_(moved, -moved.GraphProps.extent.Width / 2.0,
                            moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, new PointD(pageRect.Left, pageRect.Top),
                            verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
                        _f21b7_(moved, moved.GraphProps.extent.Width / 2.0,
                            -moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, new PointD(pageRect.Right, pageRect.Top),
                            verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
                    }

                    // Outline points snap only in grid mode, and only for moved components with no
                    // `GroupParent` and without `_f2a4e_`.
                    if (((mode & _f2037_.Grid) == _f2037_.Grid && moved.GroupParent == null &&
                          !moved._f2a4e_))
                    {
						// `_e134_` objects snap the four corners of a box with half-sizes from
						// `GraphProps._f2721_`, centred on the object.
						if(moved._f26c6_ == FTObject.ObjectType._e134_)
						{
							double halfW = moved.GraphProps._f2721_.Width / 2.0;
							double halfH = moved.GraphProps._f2721_.Height / 2.0;
							_f21b8_(moved, -halfW, -halfH, offsetX, offsetY, gridSize, verList, horList, 
                                ref minVerDist, ref minHorDist, ref dX, ref dY);
							_f21b8_(moved, halfW, -halfH, offsetX, 
                                offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
							_f21b8_(moved, -halfW, halfH, offsetX, 
                                offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
							_f21b8_(moved, halfW, halfH, offsetX, 
                                offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
						}
						else
						{
							try
							{
                                // The try covers objects whose layer 0 has fewer primitives than
                                // indexed. The exception is swallowed and the deltas gathered so
                                // far are kept.
                                if (moved._f26c7_) // Add lines position
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ prim =
										moved.GraphProps.Layers[0]._f28a7_[0];
                                    _f21b8_(moved, prim.x1, prim.y1, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
                                    _f21b8_(moved, prim.x2, prim.y2, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
								}

                                if (moved._f26c6_ == FTObject.ObjectType._e13a_ && moved.GraphProps.Layers[0].get_prim_count > 1)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ first =
										moved.GraphProps.Layers[0]._f28a7_[0];
                                    _f21b8_(moved, first.x1, first.y1, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY); // First line point
                                    FTComponent.ComponentGraphics._c12c_._s23_ second =
										moved.GraphProps.Layers[0]._f28a7_[1];
                                    _f21b8_(moved, second.x1, second.y1, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY); // Second line point
								}

                                if (moved._f26c6_ == FTObject.ObjectType._e135_ ||
                                    moved._f26c6_ == FTObject.ObjectType.Bitmap)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ rect =
										moved.GraphProps.Layers[0]._f28a7_[0];
                                    _f21b8_(moved, rect.x1, rect.y1, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY); // UL line point
                                    _f21b8_(moved, rect.x2, rect.y2, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY); // LR line point
                                    _f21b8_(moved, rect.x1, rect.y2, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY); // LL line point
                                    _f21b8_(moved, rect.x2, rect.y1, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY); // UR line point
								}

                                // Text-like objects and diagrams try all four corners of their
                                // extent box, measured from the centre.
                                if (moved._f26c6_ == FTObject.ObjectType.Text || moved.GraphProps.text_box != null ||
									moved._f26c6_ == FTObject.ObjectType._e13b_ || 
									moved._f26c6_ == FTObject.ObjectType.FunctionalDiagram)
								{
									// LL text point
                                    _f21b8_(moved, -moved.GraphProps.extent.Width / 2.0, 
                                        -moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, gridSize, verList, 
                                        horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
									// UR text point
                                    _f21b8_(moved, moved.GraphProps.extent.Width / 2.0, 
                                        moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, gridSize, verList, 
                                        horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
									// UL text point
                                    _f21b8_(moved, -moved.GraphProps.extent.Width / 2.0, 
                                        moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, gridSize, verList, 
                                        horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
									// LR text point
                                    _f21b8_(moved, moved.GraphProps.extent.Width / 2.0, 
                                        -moved.GraphProps.extent.Height / 2.0, offsetX, offsetY, gridSize, verList, 
                                        horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
								}

                                // For `_e137_`, the centre point is used, plus the points offset
                                // from it by `_f27b0_` in Y and by `r1` in X.
                                if (moved._f26c6_ == FTObject.ObjectType._e137_)
								{
                                    FTComponent.ComponentGraphics._c12c_._s23_ prim =
										moved.GraphProps.Layers[0]._f28a7_[0];
                                    _f21b8_(moved, prim.x1, prim.y1, offsetX, 
                                        offsetY, gridSize, verList, horList, ref minVerDist, ref minHorDist, ref dX, ref dY);
                                    _f21b8_(moved, prim.x1, 
                                        prim.y1 + prim._f27b0_, offsetX, offsetY, gridSize, verList, horList, 
                                        ref minVerDist, ref minHorDist, ref dX, ref dY);
                                    _f21b8_(moved, prim.x1, 
                                        prim.y1 - prim._f27b0_, offsetX, offsetY, gridSize, verList, horList, 
                                        ref minVerDist, ref minHorDist, ref dX, ref dY);
                                    _f21b8_(moved, prim.x1 + prim.r1, 
                                        prim.y1, offsetX, offsetY, gridSize, verList, horList, ref minVerDist, 
                                        ref minHorDist, ref dX, ref dY);
                                    _f21b8_(moved, prim.x1 - prim.r1, 
                                        prim.y1, offsetX, offsetY, gridSize, verList, horList, ref minVerDist, 
                                        ref minHorDist, ref dX, ref dY);
								}
							}
							catch {}
						}
					}
				}

				// A snap is taken per axis only if its best distance beat the radius. For example,
				// with radius 0.5, an X miss of 0.04 (400 scaled) snaps and a Y miss of 0.7 does
				// not.
				if (minVerDist < snap_size * 10000.0 || 
					minHorDist < snap_size * 10000.0)
				{
					bool snapVer = (minVerDist < snap_size * 10000.0);
					bool snapHor = (minHorDist < snap_size * 10000.0);
					if (snapVer)
					{
						// `dX` is position minus target, so subtracting it moves the point onto
						// the target. For example, a connector at 12.34 with the nearest vertical
						// at 12.30 gives dX = 400 and shiftX = −0.04.
						shiftX = -dX / 10000.0;
						offsetX += shiftX;
					}
					if (snapHor)
					{
						shiftY = -dY / 10000.0;
						offsetY += shiftY;
					}
					// Each moved connector, now at its snapped position, seeds a guide on the
					// snapped axis. The guide is keyed by its coordinate at 0.1 resolution and
					// starts as a single point.
					foreach (PointD activePoint in active_points.Keys)
					{
                        PointD shifted = activePoint + new _s19_(offsetX, offsetY);
						// Rounds to the ×10 key. For example, 12.30 becomes 123, so positions that
						// differ by less than about 0.05 share one guide.
						int keyX = (int)Math.Round(shifted.X*10.0, 0);
						int keyY = (int)Math.Round(shifted.Y*10.0, 0);
						
                        if (snapHor && !hor_min.ContainsKey(keyY))
                        {
                            hor_min.Add(keyY, shifted.X);
                            hor_max.Add(keyY, shifted.X);
                        }
                        if (snapVer && !ver_min.ContainsKey(keyX))
                        {
                            ver_min.Add(keyX, shifted.Y);
                            ver_max.Add(keyX, shifted.Y);
                        }
					}
                    // `refX`/`refY` are ×10000, so adding the offset ×10000 and dividing by 1000
                    // gives the reference position in the same ×10 units as the guide keys.
                    double x = (refX + offsetX * 10000.0) / 1000.0;
                    double y = (refY + offsetY * 10000.0) / 1000.0;
                    // The tiny push away from zero makes exact .5 values round away from zero
                    // instead of to the even neighbour. For example, 12.5 gives 13, not 12.
                    refX = (int)Math.Round(x + Math.Sign(x) * 1e-10);
                    refY = (int)Math.Round(y + Math.Sign(y) * 1e-10);
					// Only stationary points whose key matches a seeded guide stretch it. This way
					// a guide spans from the moved point to the farthest aligned target on each
					// side.
					foreach (PointD passivePoint in passive_points.Keys)
					{
						int px = (int)Math.Round(passivePoint.X*10.0);
						int py = (int)Math.Round(passivePoint.Y*10.0);
						// An exact hit means some stationary point lies at the (snapped) reference
						// position within the 0.1 key resolution.
						if(px == refX && py == refY) // Point position equals to terminal position
							exactHit = true;
						// A point can only be below the current minimum or above the current
						// maximum, never both, so the else-if is enough.
						if (snapHor && hor_min.ContainsKey(py)) // Hor passive point
						{
							if (passivePoint.X < ((double) hor_min[py]))
								hor_min[py] = passivePoint.X;
							else
							    if (passivePoint.X > ((double) hor_max[py]))
							        hor_max[py] = passivePoint.X;
						}

						if (snapVer && ver_min.ContainsKey(px)) // Ver passive point
						{
							if (passivePoint.Y < ((double) ver_min[px]))
								ver_min[px] = passivePoint.Y;
							else
                                if (passivePoint.Y > ((double) ver_max[px]))
                                    ver_max[px] = passivePoint.Y;
						}
					}
					// Each vertical guide runs at X = key/10 + 5, from its lowest to its highest
					// Y, also +5. For example, key 123 with a Y range of 4 to 9 gives a line from
					// (17.3, 9) to (17.3, 14).
					if (ver_min.Count > 0)
					{
						verLines = new _s17_[ver_min.Count];
						int idx = 0;
						foreach (int key in ver_min.Keys)
						{
							double coord = key/10.0;
							verLines[idx++] = new _s17_(new PointD(coord + 5.0, 
                                ((double)ver_min[key]) + 5.0), new PointD(coord + 5.0,
                                ((double)ver_max[key]) + 5.0));
						}
					}
					if (hor_min.Count > 0)
					{
						horLines = new _s17_[hor_min.Count];
						int idx = 0;
						foreach (int key in hor_min.Keys)
						{
							double coord = key/10.0;
							horLines[idx++] = new _s17_(new PointD(((double)hor_min[key]) + 5.0, 
                                coord + 5.0), new PointD(((double)hor_max[key]) + 5.0, coord + 5.0));
						}
					}
				}
			}
			catch
			{
			}
            // Any exception above is swallowed. The offsets may then already have been shifted,
            // but the result is true only if guide lines were built. A snap that left no visible
            // moved connector to seed a guide also returns false with the offsets changed.
            return ((horLines != null) || (verLines != null));
		}

        /// <summary>
        /// Returns the page as a rectangle with width and height. By default it spans from 0 to the
        /// sheet size. Four border values are read from the first layer-0 component designated
        /// "$DIV_RULER_COMP", if there is one.
        /// </summary>
        public RectangleD _f21d0_()
        {
            double topPos = 0;
            double top = 0;
            double leftPos = 0;
            double left = 0;
            // `_f1ba5_._ff66_` and `_ff67_` give the default right and bottom edges. They swap
            // when `_f1ba5_._f2619_` is set.
            double bottomPos = _f1ba5_._ff67_;
            double bottom = _f1ba5_._ff67_;
            double rightPos = _f1ba5_._ff66_;
            double right = _f1ba5_._ff66_;
            if (_f1ba5_._f2619_)
            {
                rightPos = _f1ba5_._ff67_;
                right = _f1ba5_._ff67_;
                bottomPos = _f1ba5_._ff66_;
                bottom = _f1ba5_._ff66_;
            }
            try
            {
                foreach (FTComponent comp in Components)
                    if ((comp.GraphProps.layer == 0) && (comp.designation == "$DIV_RULER_COMP"))
                    {
                        // A ruler component without a description stops the search and keeps the
                        // defaults.
                        if (comp.DKI.description == null) break;
                        // Each border is read into a pair of values, and only the second of each
                        // pair is used to build the rectangle.
                        ReadRulerBorders(comp, "pd-top", ref topPos, ref top);
                        ReadRulerBorders(comp, "pd-left", ref leftPos, ref left);
                        ReadRulerBorders(comp, "pd-bottom", ref bottomPos, ref bottom);
                        ReadRulerBorders(comp, "pd-right", ref rightPos, ref right);
                        break;
                    }
            }
            catch { }
            // Any failure while reading the ruler keeps the defaults, so a rectangle is always
            // returned.
            return new RectangleD(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Finds the sorted position nearest to `v`. If that is closer than `min_abs`, it stores
        /// the signed difference `v − position` in `delta` and its absolute value in `min_abs`. An
        /// empty list changes nothing.
        /// </summary>
        private static void _f21d1_(ref double min_abs, ref double delta, ArrayList pos, int v)
        {
            // Lists of up to two entries are scanned directly. Longer lists use a binary search,
            // which needs `pos` sorted ascending.
            if (pos.Count > 2)
            {

                int lb = 0, ub = pos.Count - 1, key;
                // Narrows `lb`/`ub` until they are adjacent. Unless `v` lies outside the list,
                // pos[lb] < v ≤ pos[ub]. For example, with [0, 100, 250, 400] and v = 180: the
                // search takes lb=1, then ub=2, and stops on the bracket 100 and 250.
                while ((lb < ub - 1))
                {
                    key = (lb + ub) / 2;
                    if (v > ((int)pos[key])) lb = key;
                    else ub = key;
                }
                double diffLower = v - ((int)pos[lb]); // diff
                double diffUpper = v - ((int)pos[ub]); // diff
                // Picks the nearer neighbour, and the upper one on a tie. In the example above the
                // differences are 80 and −70, so `val` is −70.
                double val = (Math.Abs(diffLower) < Math.Abs(diffUpper)) ? diffLower : diffUpper;
                // Strict less-than, so an earlier equally close match from another point keeps
                // priority.
                if (Math.Abs(val) < min_abs) // if current is closer
                {
                    delta = val;
                    min_abs = Math.Abs(delta);
                }
            }
            else
            {
                foreach (int p in pos)
                {
                    double dist;
                    // if current is closer
                    if ((dist = Math.Abs(v - p)) < min_abs)
                    {
                        min_abs = dist;
                        delta = v - p;
                    }
                }
            }
        }

        /// <summary>
        /// Snaps a single line being placed at the offsets. A vertical line moves in X toward the
        /// nearest connector, vertical connector-line segment or grid line, and a horizontal line
        /// does the same in Y. Here distances are in drawing units, not ×10000. All components on
        /// usable layers are targets, whatever their group. A zero-length line counts as both
        /// vertical and horizontal, so it goes through both passes.
        /// </summary>
        public bool _f21c0_(_s17_ line, ref double offsetX, ref double offsetY, out _s17_[] horLines, out _s17_[] verLines,
            double gridSize, double snapDistance, out bool exactHit, _f2037_ mode)
        {
            verLines = horLines = null;
            // Counts the axes snapped to the grid in the first pass. Two means an exact grid hit,
            // and any grid hit makes the result true even without guide lines.
            int gridHits = 0;
            try
            {
                double snap_size = snapDistance;
                if ((mode & _f2037_.Grid) == _f2037_.Grid) snap_size = gridSize;
                // Starts at the radius. The first pass lowers these to the smallest distance
                // actually found.
                double minVerDist = snap_size;
                double minHorDist = snap_size;
                double shiftX = 0.0, shiftY = 0.0;

                // Vertical line: only its X can snap.
                if (FTCompare._f2c54_(line.p1.X, line.p2.X))
                {
                    Dictionary<double, double> verMin = new Dictionary<double, double>();
                    Dictionary<double, double> verMax = new Dictionary<double, double>();
                    // The line's X, after the offset, shifted by −5 into the frame of connector
                    // origins. Its Y span is shifted the same way so it can be merged into guide
                    // extents.
                    double lineX = line.p1.X + offsetX - 5.0;
                    double lineTop = Math.Min(line.p1.Y, line.p2.Y) - 5.0;
                    double lineBottom = Math.Max(line.p1.Y, line.p2.Y) - 5.0;

                    foreach (FTComponent comp in Components)
                    {
                        int layer = ((comp._f2a57_) ? comp._f2a53_().GraphProps.layer : 
                            comp.GraphProps.layer);
                        if (layer >= 0 && layer <= 255 && 
                            (Layers[layer] == null || (Layers[layer] != null && 
                            Layers[layer].visible)) && comp._f26c6_ != FTObject.ObjectType._f2aa0_)
                        {
                            double val;
                            foreach (FTConnector conn in comp)
                            {
                                // First pass finds only the smallest distance. Which targets share
                                // it is decided in the second pass.
                                if ((val = Math.Abs(conn.Origin.X - lineX)) <= minVerDist) 
                                    minVerDist = val;
                            }

                            foreach (FTConnector conn in comp)
                            {
                                if (conn.line != null)
                                {
                                    foreach (_s17_ seg in conn.line)
                                    {
                                        // Segments are moved by the origin plus 5 for the
                                        // `_f2694_` check, then moved back by −5 before measuring,
                                        // which puts them in the `lineX` frame.
                                        seg.Offset(conn.Origin + new _s19_(5.0, 5.0));
                                        if (FTCompare._f2c54_(seg.p1.X, seg.p2.X) && 
                                            conn.line._f2694_(seg.p1.X))
                                        {
                                            seg.Offset(-5.0, -5.0);
                                            if ((val = Math.Abs(seg.p1.X - lineX)) <= minVerDist) 
                                                minVerDist = val;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Grid candidate: `gridPos` is the line's true X with the offset. For example,
                    // with spacing 10 and X = 23, the cell is 2 and the rest is 3, so the shift
                    // would be −3 if 3 beats the object distances.
                    if ((mode & _f2037_.Grid) == _f2037_.Grid && gridSize > 0)
                    {
                        double gridPos = lineX + 5.0;
                        int cell = (int)Math.Round(gridPos / gridSize);
                        double rest = gridPos - cell * gridSize;
                        double absRest;
                        if ((absRest = Math.Abs(rest)) < minVerDist)
                        {
                            gridHits++;
                            minVerDist = absRest;
                            shiftX = -rest;
                        }
                    }

                    // Guides are built only when something, object or grid, came closer than the
                    // radius.
                    if (minVerDist < snap_size)
                    {
                        // A small tolerance, so that targets at exactly the minimum distance still
                        // pass the ≤ tests below, despite the 15-digit rounding of their
                        // coordinates.
                        minVerDist += 1e-6;

                        foreach (FTComponent comp in Components)
                        {
                            int layer = ((comp._f2a57_) ? comp._f2a53_().GraphProps.layer : 
                                comp.GraphProps.layer);
                            if (layer >= 0 && layer <= 255 && 
                                (Layers[layer] == null || (Layers[layer] != null && 
                                Layers[layer].visible)) && comp._f26c6_ != FTObject.ObjectType._f2aa0_)
                            {
                                foreach (FTConnector conn in comp)
                                {
									// Rounding to 15 digits gives near-identical X values one
									// dictionary key, so they merge into one guide.
									double connX = Math.Round(conn.Origin.X, 15);
                                    if (Math.Abs(connX - lineX) <= minVerDist)
                                    {
                                        // Every target within the tolerance overwrites the shift,
                                        // so the last one found wins. If only the grid was that
                                        // close, the grid shift from the first pass is kept.
                                        shiftX = connX - lineX; // Delta X
                                        // A guide's range is widened to include both the target
                                        // and the dragged line's own span.
                                        if (!verMin.ContainsKey(connX) || conn.Origin.Y < ((double)verMin[connX])) 
                                            verMin[connX] = Math.Min(lineTop, conn.Origin.Y);
                                        if (!verMax.ContainsKey(connX) || conn.Origin.Y > ((double)verMax[connX])) 
                                            verMax[connX] = Math.Max(lineBottom, conn.Origin.Y);
                                    }
                                }

                                foreach (FTConnector conn in comp)
                                {
                                    if (conn.line != null)
                                    {
										double segX = Math.Round(conn.Origin.X, 15);
                                        
                                        foreach(_s17_ seg in conn.line)
                                        {
                                            seg.Offset(conn.Origin + new _s19_(5.0, 5.0));
                                            if (FTCompare._f2c54_(seg.p1.X, seg.p2.X) && 
                                                conn.line._f2694_(seg.p1.X))
                                            {
                                                seg.Offset(-5.0, -5.0);
                                                segX = Math.Round(seg.p1.X, 15);
                                                if (Math.Abs(segX - lineX) <= minVerDist)
                                                {
                                                    double segTop = Math.Min(seg.p1.Y, seg.p2.Y);
                                                    double segBottom = Math.Max(seg.p1.Y, seg.p2.Y);
                                                    shiftX = segX - lineX; // Delta X
                                                    if (!verMin.ContainsKey(segX) || 
                                                        segTop < ((double)verMin[segX])) 
                                                        verMin[segX] = Math.Min(lineTop, segTop);
                                                    if (!verMax.ContainsKey(segX) || 
                                                        segBottom > ((double)verMax[segX])) 
                                                        verMax[segX] = Math.Max(lineBottom, segBottom);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Each guide is drawn at its X +5, from the lowest to the highest Y in the
                        // merged span, also +5.
                        if (verMin.Count > 0)
                        {
                            verLines = new _s17_[verMin.Count];
                            int idx = 0;
                            foreach (double key in verMin.Keys)
                            {
                                double coord = (double)key;
                                verLines[idx++] = new _s17_(new PointD(coord + 5.0, 
                                    ((double)verMin[coord]) + 5.0), new PointD(coord + 5.0,
                                    ((double)verMax[coord]) + 5.0));
                            }
                        }

                        // The shift is applied only inside this branch, so a line with no snap
                        // keeps its X offset.
                        offsetX += shiftX;
                    }
                }

                // Horizontal line: the same two passes as above, with X and Y swapped.
                if (FTCompare._f2c54_(line.p1.Y, line.p2.Y)) 
                {
                    Dictionary<double, double> horMin = new Dictionary<double, double>();
                    Dictionary<double, double> horMax = new Dictionary<double, double>();
                    // The line's Y after the offset, moved into the connector frame. The X span
                    // becomes the starting extent of any horizontal guide.
                    double lineY = line.p1.Y + offsetY - 5.0;
                    double lineLeft = Math.Min(line.p1.X, line.p2.X) - 5.0;
                    double lineRight = Math.Max(line.p1.X, line.p2.X) - 5.0;

                    foreach (FTComponent comp in Components)
                    {
                        int layer = ((comp._f2a57_) ? comp._f2a53_().GraphProps.layer : 
                            comp.GraphProps.layer);
                        if (layer >= 0 && layer <= 255 && 
                            (Layers[layer] == null || (Layers[layer] != null && 
                            Layers[layer].visible)) && comp._f26c6_ != FTObject.ObjectType._f2aa0_)
                        {
                            double val;
                            foreach (FTConnector conn in comp)
                            {
                                if ((val = Math.Abs(conn.Origin.Y - lineY)) <= minHorDist) 
                                    minHorDist = val;
                            }

                            foreach (FTConnector conn in comp)
                            {
                                if (conn.line != null)
                                {
                                    foreach(_s17_ seg in conn.line)
                                    {
                                        seg.Offset(conn.Origin + new _s19_(5.0, 5.0));
                                        if (FTCompare._f2c54_(seg.p1.Y, seg.p2.Y) && 
                                            conn.line._f2695_(seg.p1.Y))
                                        {
                                            seg.Offset(-5.0, -5.0);
                                            if ((val = Math.Abs(seg.p1.Y - lineY)) <= minHorDist)	
                                                minHorDist = val;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Grid candidate on Y. Its rest is rounded to the nearest grid multiple, as in
                    // the X case.
                    if ((mode & _f2037_.Grid) == _f2037_.Grid && gridSize > 0)
                    {
                        double gridPos = lineY + 5.0;
                        int cell = (int)Math.Round(gridPos / gridSize);
                        double rest = gridPos - cell * gridSize;
                        double absRest;
                        if ((absRest = Math.Abs(rest)) < minHorDist)
                        {
                            gridHits++;
                            minHorDist = absRest;
                            shiftY = -rest;
                        }
                    }

                    // Guides and the Y shift come only from a distance under the radius, with the
                    // same 1e-6 tolerance for the ≤ tests below.
                    if (minHorDist < snap_size)
                    {
                        minHorDist += 1e-6;
					    
                        foreach (FTComponent comp in Components)
                        {
                            int layer = ((comp._f2a57_) ? comp._f2a53_().GraphProps.layer : 
                                comp.GraphProps.layer);
                            if (layer >= 0 && layer <= 255 && 
                                (Layers[layer] == null || (Layers[layer] != null && 
                                Layers[layer].visible)) && comp._f26c6_ != FTObject.ObjectType._f2aa0_)
                            {
                                foreach (FTConnector conn in comp)
                                {
									double connY = Math.Round(conn.Origin.Y, 15);
                                    if (Math.Abs(connY - lineY) <= minHorDist)
                                    {
                                        // Last matching target wins, and the grid shift survives
                                        // only when no object target is within the tolerance.
                                        shiftY = connY - lineY; // Delta Y
                                        if (!horMin.ContainsKey(connY) || 
                                            conn.Origin.X < ((double)horMin[connY])) 
                                            horMin[connY] = Math.Min(lineLeft, conn.Origin.X);
                                        if (!horMax.ContainsKey(connY) || 
                                            conn.Origin.X > ((double)horMax[connY])) 
                                            horMax[connY] = Math.Max(lineRight, conn.Origin.X);
                                    }
								}

                                foreach (FTConnector conn in comp)
                                {
                                    if (conn.line != null)
                                    {
										double segY = Math.Round(conn.Origin.Y, 15);

                                        foreach(_s17_ seg in conn.line)
                                        {
                                            seg.Offset(conn.Origin + new _s19_(5.0, 5.0));
                                            if (FTCompare._f2c54_(seg.p1.Y, seg.p2.Y) && 
                                                conn.line._f2695_(seg.p1.Y))
                                            {
                                                seg.Offset(-5.0, -5.0);
                                                segY = Math.Round(seg.p1.Y, 15);
                                                if (Math.Abs(segY - lineY) <= minHorDist)
                                                {
                                                    double segLeft = Math.Min(seg.p1.X, seg.p2.X);
                                                    double segRight = Math.Max(seg.p1.X, seg.p2.X);
                                                    shiftY = segY - lineY; // Delta Y
                                                    if (!horMin.ContainsKey(segY) || 
                                                        segLeft < ((double)horMin[segY])) 
                                                        horMin[segY] = Math.Min(lineLeft, segLeft);
                                                    if (!horMax.ContainsKey(segY) || 
                                                        segRight > ((double)horMax[segY])) 
                                                        horMax[segY] = Math.Max(lineRight, segRight);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (horMin.Count > 0)
                        {
                            horLines = new _s17_[horMin.Count];
                            int idx = 0;
                            foreach (double key in horMin.Keys)
                            {
                                double coord = (double)key;
                                horLines[idx++] = new _s17_(new PointD(((double)horMin[coord]) + 5.0, 
                                    coord + 5.0), new PointD(((double)horMax[coord]) + 5.0, coord + 5.0));
                            }
                        }

                        // The shift is applied only when this axis snapped.
                        offsetY += shiftY;
                    }
                }
            }
            catch
            {
            }

            // Set outside the try so it is assigned even if an exception cut the work short. True
            // only when both axes hit the grid.
            exactHit = (gridHits > 1);
            if ((horLines != null) || (verLines != null)) return true;
            // Without guide lines, the result still reports success if the grid caught at least
            // one axis.
            return (gridHits > 0);
        }
	}
}
