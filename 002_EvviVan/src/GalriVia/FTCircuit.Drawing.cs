/*
 * Renders one circuit's components onto a GDI+ Graphics, mapping each world coordinate to (world -
 * offset) * scale, and walks the z-location values in ascending order so later groups paint over
 * earlier ones. DrawCircuit holds the SharedResources._f253a_ lock for the whole pass, may switch
 * SharedResources._f2525_ off, and restores it and calls _f20a1_ on every exit inside the lock.
 * _f21fa_ first works out which line IDs get an interrupted first or last segment; both the
 * diagnosis link overlay and the connector line drawing use those sets. After all components,
 * _f21fb_ joins connectors with equal designations by dotted polylines. When
 * SharedResources._f2528_ is set, the pass records page numbers in PDFObjectRefPages and paints no
 * components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace GalriVia {
	//circuit
	public partial class FTCircuit
	{
		/// <summary>
		/// Returns true when every z-location is processed, and false when the worker asks to
		/// cancel or an exception escapes. Example: a center X of 120 with offset 20 and scale 2
		/// lands at 200.
		/// </summary>
		public bool DrawCircuit(Graphics g, long draw_filter, _s19_ offset, double scale, bool show_selection, bool use_drawing_cache, FTProject prj, _c1d4_._c1da_ attribute_options, BackgroundWorker worker) {
			FTComponent.ComponentGraphics._c12c_._c12f_ parameters=new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
			parameters._f1ddc_=this._f1ddc_;
			parameters._f28a0_=false;
			// Kept so the shared flag can be put back on the success, cancel and exception paths.
			bool saved_use_cache=SharedResources._f2525_;
			lock(SharedResources._f253a_) {
				// Clearing the shared flag lasts only for this pass; any other caller that takes
				// the same lock sees the restored value.
				if(!use_drawing_cache)
					SharedResources._f2525_=false;
				try {
					// In page-reference mode the circuit's own ID is mapped to the current _f2529_
					// value, alongside the component IDs recorded further down.
					if(SharedResources._f2528_&&(SharedResources.PDFObjectRefPages!=null)&&(SharedResources._f2526_!=null))
						SharedResources.PDFObjectRefPages[this.ID]=SharedResources._f2529_;
					// Shared across all components of the pass and handed to each _f290e_ call, so
					// entries added for one component are visible to the next.
					Dictionary<Point, bool> pinned_connector_grid=new Dictionary<Point, bool>(this.Components.Count);
					// Maps connector ID to connector for the diagnosis links and _f2910_. Add
					// throws on a repeated ID, which ends the filling at that point and keeps the
					// entries already added.
					Dictionary<long, FTConnector> connectors=new Dictionary<long, FTConnector>();
					try	{
						foreach(FTComponent fTComponentToLock in this.Components) {
							foreach(FTConnector connector in fTComponentToLock)
								connectors.Add(connector.ID, connector);
						}
					} catch {}
					//First draw links for diagnosis purpose
					Dictionary<long, bool> interrupt_first_line_segment;
					Dictionary<long, bool> interrupt_last_line_segment;
					// Computed once per pass; the same sets decide the extra diagnosis link below
					// and the interrupt flags passed to each connector line's Draw.
					this._f21fa_(out interrupt_first_line_segment, out interrupt_last_line_segment);
					// Enum.GetValues yields values in ascending numeric order, so a component with
					// a lower z-location is painted before, and therefore beneath, one with a
					// higher value.
					foreach(FTComponent.ComponentGraphics.ZLocation z_location in Enum.GetValues(typeof(FTComponent.ComponentGraphics.ZLocation))) {
						// Within each z-location the diagnosis links are drawn before the
						// components, so component graphics cover the link ends.
						if(SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
							foreach(FTComponent comp in this.Components)
								if(comp.GraphProps._f2746_==z_location)
									try {
										// Links are not drawn in page-reference mode; that mode
										// only records pages in the main loop.
										if(!SharedResources._f2528_) {
											if(!_f367_(comp, draw_filter)||comp._e13c_==null||comp._e13c_._f2ad2_==null)
												continue;
											// The layer comes from the component returned by
											// _f2a53_ when _f2a57_ is set. It is range-checked
											// before indexing Layers, and a null layer entry
											// counts as visible.
											int layer=comp._f2a57_ ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer;
											if(layer<0||layer>255||((Layers[layer]!=null)&&!Layers[layer].visible))
												continue;
											// Components with a non-zero snap_top or snap_bottom
											// are skipped here and in the main loop alike.
											if(comp.GraphProps.snap_top!=0||comp.GraphProps.snap_bottom!=0)
												continue;
											double offset_x=offset.Width;
											double offset_y=offset.Height;
											// On cancel the cache flag is restored and _f20a1_ is
											// called before returning; leaving the lock block
											// releases the lock.
											if(worker!=null&&worker.CancellationPending) {
												SharedResources._f2525_=saved_use_cache;
												this._f20a1_();
												return false;
											}
											// _f2ad2_ is read at indexes 0-2. An ID missing from
											// the map yields null and that link is skipped; a
											// shorter array throws and the catch skips the whole
											// component.
											FTConnector connector0=connectors.ContainsKey(comp._e13c_._f2ad2_[0]) ? connectors[comp._e13c_._f2ad2_[0]] : null;
											FTConnector connector1=connectors.ContainsKey(comp._e13c_._f2ad2_[1]) ? connectors[comp._e13c_._f2ad2_[1]] : null;
											FTConnector connector2=connectors.ContainsKey(comp._e13c_._f2ad2_[2]) ? connectors[comp._e13c_._f2ad2_[2]] : null;
											int line_width=2;
											if(connector0!=null) {
												// Red unless _f2ad9_ is set and _f2ada_ is clear, in
												// which case the link from connector 0 to the
												// component center is black.
												Color color_=Color.Red;
												if(comp._e13c_._f2ad9_&&!comp._e13c_._f2ada_)
													color_=Color.Black;
												FTComponent.ComponentGraphics._c12c_._s23_.DrawLine(g, SharedResources._f25d7_(color_, line_width*scale), (connector0.Center.X-offset_x)*scale, (connector0.Center.Y-offset_y)*scale, (comp.GraphProps.center.X-offset_x)*scale, (comp.GraphProps.center.Y-offset_y)*scale);
												if(comp._e13c_._f2ad9_) {
													// Picks the opposite of color_ (black when red, red
													// otherwise) so the second link contrasts with the
													// first.
													Color link_color=FTCompare._f2fe3_(color_, Color.Black) ? Color.Red : Color.Black;

													if(connector0.line!=null) {
														// When connector 0 starts its own line and that line
														// is marked for an interrupted first segment, a
														// second link starts from the connector center moved
														// by the direction computed from the line's first
														// two points.
														if(interrupt_first_line_segment.ContainsKey(connector0.line.ID)) {
															PointF[] tmpfa=new PointF[2];
															ref PointF r=ref tmpfa[0];
															r=connector0.line.Point(0)._f24e2_();
															ref PointF r2=ref tmpfa[1];
															r2=connector0.line.Point(1)._f24e2_();
															PointF direction, normal;
															FTLine._f26af_(1d, true, false, tmpfa, out direction, out normal);
															FTComponent.ComponentGraphics._c12c_._s23_.DrawLine(g, SharedResources._f25d7_(link_color, line_width*scale), (connector0.Center.X-offset_x+direction.X)*scale, (connector0.Center.Y-offset_y+direction.Y)*scale, (comp.GraphProps.center.X-offset_x)*scale, (comp.GraphProps.center.Y-offset_y)*scale);
														}
													} else if(connector0.connection!=null&&connector0.connection.line!=null&&connector0.connection.line._f268c_>1&&interrupt_last_line_segment.ContainsKey(connector0.connection.line.ID)) {
														// Otherwise the line that connector 0 connects to is
														// used: its last two points (_f268c_-2 and
														// _f268c_-1, valid because _f268c_ > 1), with the
														// offset taken from the normal instead of the
														// direction.
														PointF[] tmpfa=new PointF[2];
														ref PointF r=ref tmpfa[0];
														r=connector0.connection.line.Point(connector0.connection.line._f268c_-2)._f24e2_();
														ref PointF r2=ref tmpfa[1];
														r2=connector0.connection.line.Point(connector0.connection.line._f268c_-1)._f24e2_();
														PointF direction, normal;
														FTLine._f26af_(1d, false, true, tmpfa, out direction, out normal);
														FTComponent.ComponentGraphics._c12c_._s23_.DrawLine(g, SharedResources._f25d7_(link_color, line_width*scale), (connector0.connection.Center.X-offset_x+normal.X)*scale, (connector0.connection.Center.Y-offset_y+normal.Y)*scale, (comp.GraphProps.center.X-offset_x)*scale, (comp.GraphProps.center.Y-offset_y)*scale);
													}
												}
											}
											// Connector 1 is linked when _f2adc_ is anything but
											// exactly 1: dash-dot above 1, debug-dot below.
											// Example: _f2adc_ = 2 gives dash-dot, 0 gives dotted,
											// 1 gives nothing.
											if(connector1!=null)
												if(comp._e13c_._f2adc_>1||comp._e13c_._f2adc_<1) {
													Color color_=Color.Black;
													FTComponent.ComponentGraphics._c12c_._s23_.DrawLine(g, SharedResources._f25d7_(color_, line_width*scale, comp._e13c_._f2adc_>1 ? LineStyle.STY_DASHDOT : LineStyle.STY_DEBUG_DOT), (connector1.Center.X-offset_x)*scale, (connector1.Center.Y-offset_y)*scale, (comp.GraphProps.center.X-offset_x)*scale, (comp.GraphProps.center.Y-offset_y)*scale);
												}
											// Connector 2 is linked in blue when _f2adc_ > 2 or <
											// 1. Example: 3 gives dash-dot, 0 gives dotted, 1 or 2
											// gives nothing.
											if(connector2!=null)
												if(comp._e13c_._f2adc_>2||comp._e13c_._f2adc_<1) {
													Color color_=Color.Blue;
													FTComponent.ComponentGraphics._c12c_._s23_.DrawLine(g, SharedResources._f25d7_(color_, line_width*scale, comp._e13c_._f2adc_>2 ? LineStyle.STY_DASHDOT : LineStyle.STY_DEBUG_DOT), (connector2.Center.X-offset_x)*scale, (connector2.Center.Y-offset_y)*scale, (comp.GraphProps.center.X-offset_x)*scale, (comp.GraphProps.center.Y-offset_y)*scale);
												}
										}
									} catch {}
						// Main pass for the same z-location; the nested checks repeat the
						// overlay's layer, visibility, snap and filter conditions.
						foreach(FTComponent comp in this.Components)
							if(comp.GraphProps._f2746_==z_location) {
								#region comp_draw
								int layer=comp._f2a57_ ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer;
								if(layer>=0&&layer<=255)
									if(Layers[layer]==null||Layers[layer].visible)
										if((comp.GraphProps.snap_top==0)&&(comp.GraphProps.snap_bottom==0))
											if(_f367_(comp, draw_filter)) {
												if(worker!=null&&worker.CancellationPending) {
													SharedResources._f2525_=saved_use_cache;
													this._f20a1_();
													return false;
												}
												#region precursor - get colors
												// In page-reference mode the component, each of its
												// connectors and each attribute are mapped to the
												// current page _f2529_, and nothing is drawn. If the
												// map or _f2526_ is missing, the component is
												// skipped entirely.
												if(SharedResources._f2528_) { //fixup for PDFObjectRefPages
													if((SharedResources.PDFObjectRefPages==null)||(SharedResources._f2526_==null))
														continue;
													SharedResources.PDFObjectRefPages[comp.ID]=SharedResources._f2529_;
													foreach(FTConnector connector in comp)
														SharedResources.PDFObjectRefPages[connector.ID]=SharedResources._f2529_;
													foreach(FTComponent.ComponentAttribute attribute in comp._f2a76_)
														SharedResources.PDFObjectRefPages[attribute.ID]=SharedResources._f2529_;
													continue; //fixup for PDFObjectRefPages
												}

												double layer_opacity=-1d;
												Color layer_color=Color.Transparent;
												if(Layers[layer]!=null) {
													layer_opacity=Layers[layer]._f393_;
													layer_color=Layers[layer].color;
												}
												#endregion
												PointD saved_origin=comp.GraphProps.origin;
												comp.GraphProps.origin-=offset;
												try {
													// True only for components with no usable graphic
													// layer and no text box that are not of type _e134_,
													// _ea6_ or Bitmap. Of those, only labels get a
													// fallback shape; other types draw nothing here.
													if((comp.GraphProps.Layers.Length<1||(comp.GraphProps.Layers.Length<2&&comp.GraphProps.Layers[0]._f28a7_==null))
													&&(comp.GraphProps.text_box==null)&&(comp._f26c6_!=FTObject.ObjectType._e134_)&&(comp._f26c6_!=FTObject.ObjectType._ea6_)&&(comp._f26c6_!=FTObject.ObjectType.Bitmap)) {
														if(comp._f26c6_==FTObject.ObjectType._e133_) { //label
															// Label fallback by shape: None is a filled ellipse
															// inset 3 units per side, Small inset 4, Circle an
															// outline inset 3. Example: origin (10,10), extent
															// 20x20, scale 1 gives None at (13,13) size 14x14
															// and Small at (14,14) size 12x12.
															if(comp.GraphProps._f1100_==FTComponent.ComponentGraphics._f2749_.None) {
																SolidBrush brush=SharedResources._f25d9_(!FTCompare._f2fe3_(layer_color, Color.Transparent) ? layer_color : Color.Black);

																FTComponent.ComponentGraphics._c12c_._s23_.FillEllipse(g, brush, (float)((comp.GraphProps.origin.X+3d)*scale), (float)((comp.GraphProps.origin.Y+3d)*scale), (float)((comp.GraphProps.extent.Width-6d)*scale), (float)((comp.GraphProps.extent.Height-6d)*scale));
															} else if(comp.GraphProps._f1100_==FTComponent.ComponentGraphics._f2749_.Small) {
																SolidBrush brush=SharedResources._f25d9_(!FTCompare._f2fe3_(layer_color, Color.Transparent) ? layer_color : Color.Black);

																FTComponent.ComponentGraphics._c12c_._s23_.FillEllipse(g, brush, (float)((comp.GraphProps.origin.X+4d)*scale), (float)((comp.GraphProps.origin.Y+4d)*scale), (float)((comp.GraphProps.extent.Width-8d)*scale), (float)((comp.GraphProps.extent.Height-8d)*scale));
															} else if(comp.GraphProps._f1100_==FTComponent.ComponentGraphics._f2749_.Circle) {
																Pen pen=SharedResources._f25d7_(!FTCompare._f2fe3_(layer_color, Color.Transparent) ? layer_color : Color.Black);

																FTComponent.ComponentGraphics._c12c_._s23_.DrawEllipse(g, pen, (float)((comp.GraphProps.origin.X+3d)*scale), (float)((comp.GraphProps.origin.Y+3d)*scale), (float)((comp.GraphProps.extent.Width-6d)*scale), (float)((comp.GraphProps.extent.Height-6d)*scale));
															}
														}
													} else { //other stuff
														// A Bitmap with _f2734_ set is rendered by loading
														// its image_link file into the control, stopping
														// playback, sizing it to extent * scale and copying
														// its bitmap to the scaled origin.
														if(comp._f26c6_==FTObject.ObjectType.Bitmap&&comp.GraphProps._f2734_) {
															try {
																string path=comp.GraphProps.Layers[0]._f28a7_[0].image_link;
																// A path with one leading backslash, not two, is
																// taken as relative to _f257c_. The backslash is
																// dropped because Path.Combine returns a rooted
																// second argument unchanged. Example: "\img\a"
																// becomes Combine(_f257c_, "img\a").
																if((path!=null)
																  &&(path.Length>2)
																  &&(path[0]=='\\')
																  &&(path[1]!='\\')
																  )
																	path=Path.Combine(SharedResources._f257c_, comp.GraphProps.Layers[0]._f28a7_[0].image_link.Substring(1));
																if(File.Exists(path))
																	using(f_in_box__lib.f_in_box__control movie_control=new f_in_box__lib.f_in_box__control(SharedResources._f250b_)) {

																		movie_control.Context=SharedResources._f2521_;
																		FileStream flml=new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
																		movie_control.PutMovieFromStream(flml);
																		movie_control.FlashMethod_StopPlay();
																		movie_control.Size=new Size((int)(comp.GraphProps.extent.Width*scale), (int)(comp.GraphProps.extent.Height*scale));
																		using(System.Drawing.Bitmap bmp=movie_control.GetBitmap()) {
																			// Matching the target DPI makes DrawImage at a Point
																			// keep the bitmap's pixel size instead of rescaling
																			// it by the resolution ratio.
																			bmp.SetResolution(g.DpiX, g.DpiY);
																			g.DrawImage(bmp, new Point((int)(comp.GraphProps.origin.X*scale), (int)(comp.GraphProps.origin.Y*scale)));
																		}
																	}
															} catch {}
															comp.GraphProps.origin=saved_origin;
															continue;
														}
														// Only a positive layer opacity is passed; zero or
														// -1 both become -1.
														parameters._f289e_=(layer_opacity>0d) ? layer_opacity : -1d;
														parameters._f10fb_=layer_color;
														try {
															// _f278b_ is reset to 0 and then overwritten by each
															// lookup that finds a page, so among matching steps
															// the last one wins. Text components with _f2230_
															// set go through the full chain: the single _f2785_
															// ID, link-refs, terminal or cable diagrams, labels,
															// _f2719_, _f21f0_, _f21f2_, the connector's
															// _f2b19_, and finally _f2a52_'s designation.
															if(SharedResources._f252b_&&SharedResources._f2526_!=null&&prj!=null&&prj._f32a9_!=null&&comp.GraphProps.text_box!=null) {
																comp.GraphProps.text_box._f278b_=0;
																if(SharedResources.PDFObjectRefPages!=null
																&&comp._f26c6_==FTObject.ObjectType.Text
																&&comp.GraphProps.text_box!=null&&comp.GraphProps.text_box._f2230_!=null) {
																	if(comp.GraphProps.text_box._f2785_!=null
																	&&comp.GraphProps.text_box._f2785_.Length==1
																	&&SharedResources.PDFObjectRefPages.ContainsKey(comp.GraphProps.text_box._f2785_[0]))
																		comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[comp.GraphProps.text_box._f2785_[0]];
																	try {
																		// An attribute starting with "O" carries an ID
																		// between the O and the first semicolon. Example:
																		// "O1234;x" yields 1234. A failed parse leaves
																		// _f278b_ as it was.
																		string linkref=comp.GetAttributeValue("link-refs");
																		if(linkref!=null && linkref.StartsWith("O")) {
																			string[] tmpSa0=linkref.Split(";".ToCharArray());
																			long tmpll0;
																			if(long.TryParse(tmpSa0[0].Substring(1), out tmpll0) && SharedResources.PDFObjectRefPages.ContainsKey(tmpll0))
																				comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[tmpll0];
																		}
																	} catch {}
																	if(((object)comp._f2a75_!=null)&&((object)comp._f2a75_ is FTComponent)) {
																		FTComponent comp1=(FTComponent)(object)comp._f2a75_;
																		// A terminal links to the text box anywhere in the
																		// project with _f2790_ set whose assignment diagram
																		// _f65b_ equals the terminal's _f2a99_. The break
																		// leaves only the inner loop, so a match in a later
																		// circuit overwrites an earlier one.
																		if(comp1._f26c6_==FTObject.ObjectType.Terminal&&comp1.Terminal!=null) {
																			foreach(FTCircuit circuit in prj._f32a9_)
																				foreach(FTComponent comp2 in circuit.Components)
																					if(comp2.GraphProps.text_box!=null&&comp2.GraphProps.text_box._f2790_&&comp2.GraphProps.text_box.TerminalAssignmentDiagram!=null)
																						if(comp1.Terminal._f2a99_==comp2.GraphProps.text_box.TerminalAssignmentDiagram._f65b_)
																							if(SharedResources.PDFObjectRefPages.ContainsKey(comp2.ID)) {
																								comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[comp2.ID];
																								break;
																							}
																		}
																		// Same search for cables, matching the cable's
																		// _f2aa8_ to a CableMap's _f20b0_ on text boxes with
																		// _f2793_ set.
																		if(comp1._f26c6_==FTObject.ObjectType.Cable&&comp1.Cable!=null) {
																			foreach(FTCircuit circuit in prj._f32a9_)
																				foreach(FTComponent comp2 in circuit.Components)
																					if(comp2.GraphProps.text_box!=null&&comp2.GraphProps.text_box._f2793_&&comp2.GraphProps.text_box.CableMap!=null)
																						if(comp1.Cable._f2aa8_==comp2.GraphProps.text_box.CableMap._f20b0_)
																							if(SharedResources.PDFObjectRefPages.ContainsKey(comp2.ID)) {
																								comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[comp2.ID];
																								break;
																							}
																		}
																		// For a label with _f26e3_, each component from
																		// _f1052_ whose _f2669_(FTConst._f2fab_) value
																		// equals the label's own is checked in turn, and the
																		// last one with a recorded page wins.
																		if(comp1._f26c6_==FTObject.ObjectType._e133_&&comp1._f26e3_) { //label
																			string buf0=comp1._f2669_(FTConst._f2fab_);
																			if(!string.IsNullOrEmpty(buf0)) {
																				FTComponent[] tmpCa=this._f1052_(FTObject._c297_.NA, false, comp1.ID, prj);
																				if(tmpCa!=null) {
																					foreach(FTComponent cmp_tmp in tmpCa) {
																						string buf1=cmp_tmp._f2669_(FTConst._f2fab_);
																						if(!string.IsNullOrEmpty(buf1))
																							if(buf0==buf1)
																								if(SharedResources.PDFObjectRefPages.ContainsKey(cmp_tmp.ID))
																									comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[cmp_tmp.ID]; //go to label component
																					}
																				}
																			}
																		}
																		// Any other project component with the same _f26e1_
																		// counts as a target; at least two entries are
																		// needed, since comp1 itself is excluded.
																		string label_designation=comp1._f26e1_;
																		if(!string.IsNullOrEmpty(label_designation)) {
																			FTComponent[] labels=prj._f32a9_._f11f8_();
																			if(labels!=null&&labels.Length>1) {
																				string str_=label_designation;
																				foreach(FTComponent cmp in labels)
																					if(!ReferenceEquals(comp1, cmp))
																						if(cmp._f26e1_==str_)
																							if(SharedResources.PDFObjectRefPages.ContainsKey(cmp.ID))
																								comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[cmp.ID];
																			}
																		}
																		// A positive _f2719_ is looked up directly as an
																		// object ID.
																		if(comp1._f2719_>0
																		&&SharedResources.PDFObjectRefPages.ContainsKey(comp1._f2719_))
																			comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[comp1._f2719_];
																		FTCircuit circuit0=this;
																		// Only a single result is used; zero or several
																		// matches leave the current value.
																		FTComponent[] tmpCA1=prj._f21f0_(comp1.ID, out circuit0);
																		if(tmpCA1!=null
																		&&tmpCA1.Length==1
																		&&SharedResources.PDFObjectRefPages.ContainsKey(tmpCA1[0].ID))
																			comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[tmpCA1[0].ID];
																		// The connector from _f2afd_ is resolved through
																		// _f21f2_, and a single match maps to its owning
																		// component's page.
																		FTConnector connector=comp1._f2afd_();
																		if(connector!=null) {
																			FTConnector[] tmpCA2=prj._f21f2_(connector.ID, out circuit0);
																			if(tmpCA2!=null
																			&&tmpCA2.Length==1
																			&&SharedResources.PDFObjectRefPages.ContainsKey(tmpCA2[0].component.ID))
																				comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[tmpCA2[0].component.ID];
																		}
																	}
																	if(((object)comp._f2a75_!=null)
																	&&((object)comp._f2a75_ is FTConnector)) {
																		// When _f2a75_ is a connector, a positive _f2b02_ on
																		// its _f2b19_ is looked up as a page target.
																		FTConnector connector1=(FTConnector)(object)comp._f2a75_;
																		if(connector1._f2b19_!=null
																		&&connector1._f2b19_._f2b02_>0
																		&&SharedResources.PDFObjectRefPages.ContainsKey(connector1._f2b19_._f2b02_))
																			comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[connector1._f2b19_._f2b02_];
																	}
																	// Final step: other components sharing the
																	// designation of _f2a52_'s result can overwrite
																	// every earlier match.
																	FTComponent cmpb=comp._f2a52_();
																	string label_designationb=cmpb._f26e1_;
																	if(!string.IsNullOrEmpty(label_designationb)) {
																		FTComponent[] labelsb=prj._f32a9_._f11f8_();
																		if(labelsb!=null&&labelsb.Length>1) {
																			string tmp_str=label_designationb;
																			foreach(FTComponent cmp in labelsb)
																				if(!ReferenceEquals(cmpb, cmp))
																					if(cmp._f26e1_==tmp_str)
																						if(SharedResources.PDFObjectRefPages.ContainsKey(cmp.ID))
																							comp.GraphProps.text_box._f278b_=SharedResources.PDFObjectRefPages[cmp.ID];
																		}
																	}
																}
															}
														} catch {}

														// GraphProps.Draw runs only when _f2a36_ is null;
														// _f2911_ runs for every component that reaches this
														// point.
														if(comp._f2a36_==null)
															comp.GraphProps.Draw(g, scale, new PointF(0f, 0f), parameters);
														comp._f2911_(g, null, SharedResources._f252d_, scale, this._f1ddc_, new Point(0, 0), false, this._f203a_, this._f202b_, this);
													}

													try {
														if(_f809_!=null) {
															comp._f28fe_(g, _f809_._f2e07_(comp), SharedResources._f252d_, scale, this._f1ddc_, new Point(0, 0), false, this._f203a_);
															// _f290c_ is added only when _f2026_ is set and
															// _f209a_'s draw_rect is below 1 in both width and
															// height.
															if(_f2026_&&(this._f209a_.draw_rect.Width<1&&this._f209a_.draw_rect.Height<1))
																comp._f290c_(g, _f809_._f2e07_(comp), SharedResources._f252d_, scale, this._f1ddc_, new Point(0, 0), false, this._f203a_);
														}
													} catch {}

													try {
														// _f2910_ gets the connector map built at the start,
														// so it resolves connector IDs without rescanning
														// the components.
														if(comp._f26c6_==FTObject.ObjectType._e13c_&&comp._e13c_!=null&&comp._e13c_._f2ad2_!=null)
															comp._f2910_(this, default(Rectangle), g, SharedResources._f252d_, new Point(0, 0), scale, connectors, attribute_options, SharedResources._f378_);
													} catch {}

													try {
														if(this._f2024_&&SharedResources._f2517_(SharedResources._f2511_.CurrentPathDisplay))
															comp._f290e_(g, SharedResources._f252d_, new Point(0, 0), scale, _f212d_, pinned_connector_grid);
													} catch {}

													// For rotations of 0 or 180 the render rectangle is
													// highlighted as is. For 90 or 270 width and height
													// are swapped about the center; example: X=10, Y=20,
													// W=40, H=10 becomes X=25, Y=5, W=10, H=40. Other
													// angles use the rotated polygon from _f26ce_.
													if(show_selection)
														if(comp.GraphProps.state==FTComponent.ComponentGraphics.State.Selected) {
															SolidBrush brush=SharedResources._f378_;
															Pen pen=SharedResources._f379_;
															Rectangle render_rect=comp.GraphProps._f2768_(0d, 0d, scale);
															if(FTCompare._f2c54_(comp.GraphProps.rotation, 0f)||FTCompare._f2c54_(comp.GraphProps.rotation, 180f)) {
																g.FillRectangle(brush, render_rect);
																g.DrawRectangle(pen, render_rect);
															} else if(FTCompare._f2c54_(comp.GraphProps.rotation, 90f)||FTCompare._f2c54_(comp.GraphProps.rotation, 270f)) {
																Rectangle render_rect0=new Rectangle(render_rect.X+render_rect.Width/2-render_rect.Height/2, render_rect.Y+render_rect.Height/2-render_rect.Width/2, render_rect.Height, render_rect.Width);
																g.FillRectangle(brush, render_rect0);
																g.DrawRectangle(pen, render_rect0);
															} else {
																Point[] polygon;
																polygon=FTObject._f26ce_(render_rect, comp.GraphProps.rotation);
																polygon=FTObject._f26ce_(render_rect, comp.GraphProps.rotation);
																g.FillPolygon(brush, polygon);
																g.DrawPolygon(pen, polygon);
															}
														}

													PointF[] polygon_;
													PointF[] tmpaa0;

													if(comp._f26c6_==FTObject.ObjectType.Terminal) { //terminal
														if(comp.Terminal!=null) {
															// _f21fd_ returns false when there is nothing to
															// draw. Otherwise tmpaa0 holds the two line
															// endpoints and polygon_ the filled shape, both in
															// the layer colour, or black when the layer colour
															// is Transparent.
															if(this._f21fd_(comp, scale, 0.0, 0.0, out polygon_, out tmpaa0)) {
																Color def_line_color=Color.Black;
																Color line_color=(!FTCompare._f2fe3_(layer_color, Color.Transparent)) ? layer_color : def_line_color;
																Pen pen=SharedResources._f25d7_(line_color, SharedResources._f2545_*scale);
																FTComponent.ComponentGraphics._c12c_._s23_.DrawLine(g, pen, tmpaa0[0], tmpaa0[1]);
																FTComponent.ComponentGraphics._c12c_._s23_.FillPolygon(g, SharedResources._f25d9_(!FTCompare._f2fe3_(layer_color, Color.Transparent) ? layer_color : def_line_color), polygon_);
															}
														}
													}

													// Each visible connector draws itself and then the
													// line it starts. That line is checked against its
													// own layer, not the component's, and a layer _f393_
													// of 0 or more replaces the line thickness.
													foreach(FTConnector connector in comp)
														if(connector.GraphProps.visible) {
															connector.Draw(g, scale, new PointF(0f, 0f));
															FTLine connector_line=connector.line;
															if(connector_line!=null)
																if(connector_line.GraphProps.point!=null) {
																	int layer_=connector_line.GraphProps.layer;
																	if(layer_>=0&&layer_<=255)
																		if(Layers[layer_]==null||Layers[layer_].visible) {
																			double thickness=connector_line.GraphProps.thickness;
																			Color layer_color_=connector_line.GraphProps.color;
																			if(Layers[layer_]!=null) {
																				if(Layers[layer_]._f393_>=0d)
																					thickness=Layers[layer_]._f393_;
																				if(!FTCompare._f2fe3_(Layers[layer_].color, Color.Transparent))
																					layer_color_=Layers[layer_].color;
																			}
																			Pen pen=SharedResources._f25d7_(scale, layer_color_, scale*thickness, connector_line.GraphProps.style);
																			// The line's start is passed as the connector origin
																			// plus 5. Interrupt flags come from the precomputed
																			// sets, and the selection brush is passed only when
																			// show_selection is on and the line is selected.
																			connector_line.Draw(
																				g,
																				pen,
																				new _s19_(connector.Origin.X+5d, connector.Origin.Y+5d),
																				1,
																				1.0,
																				scale,
																				this._f1ddc_,
																				new SizeF(0f, 0f),
																				-1,
																				(show_selection&&connector_line.GraphProps.state==FTLine._c124_.State.Selected) ? (SolidBrush)SharedResources._f378_ : null,
																				interrupt_first_line_segment.ContainsKey(connector_line.ID),
																				interrupt_last_line_segment.ContainsKey(connector_line.ID),
																				false);
																		}
																}
														}
												} catch {}
												// Reached after both success and caught exceptions
												// in the block above, so the component's origin is
												// never left shifted.
												comp.GraphProps.origin=saved_origin;
											}
								#endregion comp_draw
							}
					}
					// The offset is passed pre-scaled and negated because _f21fb_ scales first and
					// then adds: world * scale - offset * scale equals (world - offset) * scale.
					this._f21fb_(g, new PointD(-offset.Width*scale, -offset.Height*scale), scale);
					// Output collected in _f252d_ by the calls above is flushed to g once, then
					// cleared for the next pass.
					if(SharedResources._f252d_!=null) {
						SharedResources._f252d_.Draw(g, 0, 0, default(RectangleD));
						SharedResources._f252d_.Clear(true);
					}
					SharedResources._f2525_=saved_use_cache;
					this._f20a1_();
					return true;
				} catch {}
				// Exception path: restores the cache flag and calls _f20a1_, then falls through to
				// return false.
				SharedResources._f2525_=saved_use_cache;
				this._f20a1_();
			}
			return false;
		}

		/// <summary>
		/// Both sets stay empty unless diagnosis display is on. Values are always true; only the
		/// keys are read.
		/// </summary>
		public void _f21fa_(out Dictionary<long, bool> interrupt_first_line_segment, out Dictionary<long, bool> interrupt_last_line_segment) {
			interrupt_first_line_segment=new Dictionary<long, bool>();
			interrupt_last_line_segment=new Dictionary<long, bool>();
			try {
				if(SharedResources._f2517_(SharedResources._f2511_.Diagnosis)) {
					Dictionary<long, FTConnector> connectors=new Dictionary<long, FTConnector>();
					try {
						foreach(FTComponent component in this.Components) {
							foreach(FTConnector connector in component)
								connectors.Add(connector.ID, connector);
						}
					} catch {}
					foreach(FTComponent comp in this.Components) {
						try {
							// Same layer rules as the drawing loop, so the sets hold only lines of
							// visible components.
							if(comp._e13c_==null||comp._e13c_._f2ad2_==null)
								continue;
							int layer=comp._f2a57_ ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer;
							if(layer<0||layer>255||Layers[layer]!=null&&!Layers[layer].visible)
								continue;
							FTConnector connector0=connectors.ContainsKey(comp._e13c_._f2ad2_[0]) ? connectors[comp._e13c_._f2ad2_[0]] : null;
							// Connector 0 must belong to a component that is not of type _e133_,
							// and _f2ad9_ must be set. Its own line marks the first segment;
							// otherwise the line it connects to marks the last segment.
							if(connector0!=null&&connector0.component!=null&&connector0.component._f26c6_!=FTObject.ObjectType._e133_) {
								if(comp._e13c_._f2ad9_&&connector0!=null) {
									if(connector0.line!=null)
										interrupt_first_line_segment[connector0.line.ID]=true;
									else if(connector0.connection!=null&&connector0.connection.line!=null)
										interrupt_last_line_segment[connector0.connection.line.ID]=true;
								}
							}
						} catch {}
					}
				}
			} catch {}
		}

		/// <summary>
		/// Runs only when _f2023_ is set. Components with a non-empty _f2633_.MoName on a visible
		/// layer add their _f2afd_ connector's screen center, grouped under the designation
		/// normalized by _f2042_.
		/// </summary>
		public void _f21fb_(Graphics g, PointD origin_offset, double scale) {
			if(_f2023_) {
				Dictionary<string, List<PointF>> dict=new Dictionary<string, List<PointF>>();
				foreach(FTComponent comp in this.Components) {
					try {
					if(comp._f2633_==null || string.IsNullOrEmpty(comp._f2633_.MoName))
						continue;
					int layer=comp._f2a57_ ? comp._f2a53_().GraphProps.layer : comp.GraphProps.layer;
					if(layer<0||layer>255||(Layers[layer]!=null&&!Layers[layer].visible))
						continue;
					FTConnector connector01;
					if((connector01=comp._f2afd_())!=null) {
						string designation=connector01.designation;
						if(!string.IsNullOrEmpty(designation)) {
							designation=SharedResources._f2042_(designation);
							List<PointF> list;
							if(dict.ContainsKey(designation))
								list=dict[designation];
							else
								dict.Add(designation, list=new List<PointF>());
							PointD center=connector01.Center;
							list.Add(new PointF((float)(center.X*scale+origin_offset.X), (float)(center.Y*scale+origin_offset.Y)));
						}
					}
					} catch {}
				}
				if(dict.Count>0) {
					foreach(List<PointF> list1 in dict.Values)
						if(list1.Count>1) {
							// Points in a group are ordered by X so the polyline runs left to
							// right; a group needs at least two points to be drawn.
							list1.Sort(new Comparison<PointF>((PointF left, PointF right) => Math.Sign(left.X-right.X)));
							// Each step adds at most three points (two bends and the target),
							// hence the capacity.
							List<PointF> points=new List<PointF>(list1.Count*3);
							PointF current_point=list1[0];
							points.Add(current_point);
							foreach(PointF point in list1)
								if(!current_point.Equals(point)) {
									// When X and Y both differ by more than 0.5, the path bends at
									// the mid X. Example: (0,0) to (10,6) adds (5,0), (5,6), then
									// (10,6).
									if(Math.Abs(current_point.X-point.X)>0.5&&Math.Abs(current_point.Y-point.Y)>0.5) {
										points.Add(new PointF(((float)(current_point.X+point.X))/2, current_point.Y));
										points.Add(new PointF(((float)(current_point.X+point.X))/2, point.Y));
									}
									points.Add(point);
									current_point=point;
								}
							FTComponent.ComponentGraphics._c12c_._s23_.DrawLines(g, SharedResources._f25d7_(Color.Black, SharedResources._f2545_*scale, LineStyle.STY_DOT), points.ToArray());
						}
				}
			}
		}
	}
}
