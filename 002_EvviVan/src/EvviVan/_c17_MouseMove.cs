/*
 * Responds to a mouse move over a drawing panel by working out what lies under the cursor,
 * reporting it in the status bar and repainting whatever changed. The hit tests run in a fixed
 * order: connectors first, then lines only when no connector is hovered, then components only when
 * no line is hovered, and cross-reference objects only when no component is found. The results are
 * kept in _f2ae_, _f2af_ and _f2b6_, which the next call reads to tell whether the hover target
 * changed. For a newly hovered component, a multi-line description is built and stored in the Tag
 * of a timer, whose Tick handler shows it after 500 ms; plot components instead show a value
 * tooltip at once. Every region that needs repainting is collected into one list and invalidated
 * in a single call at the end.
 */
namespace EvviVan {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;
	using System.Threading;
	using System.Text;
	using Microsoft.Win32;
	using System.Management;
#pragma warning disable 0114, 0219, 0162, 0168, 0169, 0414, 0465

	using GalriVia;
	using FTParameter = GalriVia._c166_._c167_._c194_;
	using FTParameterCable = GalriVia._c166_._c167_._c19a_;
	using FTParameterReal = GalriVia._c166_._c167_.FTParameterReal;

	public partial class _c17_ : Form {
		// hover state of the mouse-move handler
		private FTComponent cross_reference_component;
		/// <summary>
		/// Set from the _f3fa_ hit test only when neither a component nor a cross-reference
		/// component is under the cursor; cleared at the start of every call.
		/// </summary>
		private FTComponent cross_reference_connector;
		/// <summary>
		/// Remembers the cross-reference component whose text was put in the status bar; the next
		/// call repaints its extent, forces a status update and clears it.
		/// </summary>
		private FTComponent text_box_component;
		/// <summary>
		/// Holds the object found by _f3fa_; like text_box_component, the next call repaints it and
		/// clears it.
		/// </summary>
		private FTComponent cable_table_component;
		/// <summary>
		/// Last result of _f368_(x, y) for a component with _f2a50_; when this result changes, the
		/// component description is rebuilt even though the same component stays hovered.
		/// </summary>
		private bool rotate_text_from;
		/// <summary>
		/// The "link-refs" attribute of the component found behind a Table by the second hit test;
		/// reset to null whenever the component branch rebuilds.
		/// </summary>
		private string last_cross_ref_line_refs;
		/// <summary>
		/// Text of the plot tooltip last shown, so the tooltip is shown again only when the value
		/// text changes.
		/// </summary>
		private string tool_tip_simulation;
		/// <summary>
		/// When true, the component tooltip is hidden and no new one is prepared.
		/// </summary>
		private bool StealthMode = false;
		/// <summary>
		/// Created on first use; its Tag carries the prepared tooltip payload and its Interval is
		/// set to 500 ms before each start.
		/// </summary>
		private System.Windows.Forms.Timer timer_show_tool_tip;

		/// <summary>
		/// The null check is needed because the timer does not exist until the first tooltip is
		/// prepared; stopping only cancels a pending show and leaves a visible tooltip in place.
		/// </summary>
		private void StopShowingToolTip() {
			if (timer_show_tool_tip != null) timer_show_tool_tip.Stop();
		}

		// Shows the tooltip prepared in the Tag: { text, point below-left, point above-right }.
		private void timer_show_tool_tip_Tick(object sender, EventArgs e) {
			// Stops first so that one prepared tooltip is shown once, not again on every 500 ms
			// tick.
			StopShowingToolTip();
			var tag = timer_show_tool_tip.Tag as object[];
			// Only the text and the point below the component are used here; the position is
			// relative to DrawPanel.
			if (tag != null && tag.Length == 3) _f641_.Show((string)tag[0], DrawPanel, (Point)tag[1]);
		}

		/// <summary>
		/// x and y are panel pixel coordinates; each hit test divides them by zoom to get model
		/// coordinates. When panel is not DrawPanel, connector and line hits are discarded, but the
		/// component hit test still receives the panel.
		/// </summary>
		public void _f46c_(int x, int y, Panel panel) {
			// Model-space rectangles gathered from every branch and repainted together by
			// InvalidateAllViews at the end.
			var bitmapToInvalidate = new List<GalriVia.RectangleD>();
			// Default status text. The status bar is only written when statusEditMode ends up true
			// and _f203a_ is None, so a move that changes nothing leaves the status as it was.
			var str = SharedResources.TransProg("~StatusEditMode");
			var statusEditMode = false;
			// Snapshot of the previous hover targets, compared at the end to repaint objects that
			// are no longer hovered.
			var ftConnector = this._f2ae_;
			var ftLine = this._f2af_;
			var ftComponent = this._f2b6_;
			// Cross-reference hover is recomputed on every call and only set again below when
			// nothing else is hit.
			this.cross_reference_component = null;
			this.cross_reference_connector = null;
			// Repainting the previous cross-reference component and setting statusEditMode means
			// that leaving it rewrites the status even if nothing new is hovered.
			if (this.text_box_component != null) {
				bitmapToInvalidate.Add(this.text_box_component.GraphProps._f276a_());
				statusEditMode = true;
				this.text_box_component = null;
			}
			if (this.cable_table_component != null) {
				bitmapToInvalidate.Add(this.cable_table_component.GraphProps._f276a_());
				this.cable_table_component = null;
			}

			// Example: x = 300 at zoom 1.5 tests the model point 200.
			FTConnector ftConnector1 = _f3f8_(x / this.zoom, y / this.zoom, true, true, FTObject._c297_.NA);
			// While _f203a_ is not None, a hovered connector counts only if _f4cb_ or _f4ca_
			// holds, or _f4cd_ holds for the connector or for its component.
			if (ftConnector1 != null && this._f288_._f203a_ != FTCircuit._f2039_.None && !_f4cb_() && !_f4ca_() && !_f4cd_(ftConnector1) && !_f4cd_(ftConnector1.component)) ftConnector1 = null;
			if (panel != this.DrawPanel) ftConnector1 = null;
			// The status text is rebuilt only when the hovered connector changes; staying on the
			// same connector leaves the status untouched.
			if (ftConnector1 != this._f2ae_) {
				// Hovering a connector clears the line and component hover, so at most one of the
				// three is set.
				this._f2ae_ = ftConnector1;
				if (ftConnector1 != null) {
					this._f2b6_ = null;
					this._f2af_ = null;
					try {
						// Components flagged _f26e3_ show the attribute FTConst._f2fa9_; otherwise
						// a type label is chosen from _f1d68_, falling back to
						// ~ObjectTypeConnector for kinds not listed.
						if (ftConnector1.component._f26e3_) str = ftConnector1.component.GetAttributeValue(FTConst._f2fa9_); else {
							str = SharedResources.TransProg("~ObjectTypeConnector");
							if (this._f2ae_._f1d68_ == FTObject._c297_.Pneumatic) str = SharedResources.TransProg("~PneumaticConnector"); else if (this._f2ae_._f1d68_ == FTObject._c297_.Hydraulic) str = SharedResources.TransProg("~HydraulicConnector"); else if (this._f2ae_._f1d68_ == FTObject._c297_.Electric) str = SharedResources.TransProg("~ElectricConnector"); else if (this._f2ae_._f1d68_ == FTObject._c297_.Digital) str = SharedResources.TransProg("~DigitalConnector"); else if (this._f2ae_._f1d68_ == FTObject._c297_.Grafcet) str = SharedResources.TransProg("~GrafcetConnector"); else if (this._f2ae_._f1d68_ == FTObject._c297_.Rotational) str = SharedResources.TransProg("~RotationalConnector");
							// With option _f113a_ the connector's _f2b21_ is added in brackets.
							if (this.ParentWnd._f11e2_._f113a_) str = str + " [" + this._f2ae_._f2b21_ + "]";
							str += ": ";
							// Designations that start with "?" are left out. Example: component
							// V1, connector 2, connected to connector 4 of a component named "?"
							// gives "<type>: V1.2 - 4".
							if (!string.IsNullOrEmpty(ftConnector1.component.designation) && !ftConnector1.component.designation.StartsWith("?")) str = str + ftConnector1.component.designation + ".";
							str += ftConnector1.designation;
							if (ftConnector1.connection != null) {
								str += " - ";
								if (!string.IsNullOrEmpty(ftConnector1.connection.component.designation) && !ftConnector1.connection.component.designation.StartsWith("?")) str = str + ftConnector1.connection.component.designation + ".";
								str += ftConnector1.connection.designation;
							}
							if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu)) str = str + " " + ftConnector1._f2b21_;
						}
					} catch {
						str = "";
					}
					var point = this._f2ae_.Origin;
					// Repaints an 18 by 18 square that starts 4 units up and left of the connector
					// origin.
					bitmapToInvalidate.Add(new GalriVia.RectangleD(point.X - 4.0, point.Y - 4.0, 18.0, 18.0));
				}
				// Also set when the connector is left (ftConnector1 null), so the default
				// edit-mode text replaces the connector text.
				statusEditMode = true;
			}
			if (this._f2ae_ == null) {
				// Line hit testing also stores the segment under the cursor in
				// _f2b0_. It runs only when no connector is hovered.
				FTLine ftLine1 = _f3f4_(x / this.zoom, y / this.zoom, out this._f2b0_, true, null, FTObject._c297_.NA);
				// Lines on another panel are ignored, as connectors are.
				if (panel != this.DrawPanel) ftLine1 = null;
				// As with connectors, the text is rebuilt only when the hovered line changes.
				if (ftLine1 != this._f2af_) {
					this._f2af_ = ftLine1;
					if (ftLine1 != null) {
						this._f2ae_ = null;
						this._f2b6_ = null;
						try {
							str = "";
							// Result format: "<designation>: <line kind>: <from> - <to>:
							// <description>", with "?" designations skipped. The line kind is the
							// first of _f2655_, _f2656_, _f2654_, _f2658_, _f2659_, _f265a_ that
							// is set, else ~ObjectTypeLine.
							if (!string.IsNullOrEmpty(this._f2af_.designation) && !this._f2af_.designation.StartsWith("?")) str = this._f2af_.designation + ": ";
							if (this._f2af_._f2655_) str += SharedResources.TransProg("~PneumaticConnectionLine"); else if (this._f2af_._f2656_) str += SharedResources.TransProg("~HydraulicConnectionLine"); else if (this._f2af_._f2654_) str += SharedResources.TransProg("~ElectricConnectionLine"); else if (this._f2af_._f2658_) str += SharedResources.TransProg("~DigitalConnectionLine"); else if (this._f2af_._f2659_) str += SharedResources.TransProg("~GrafcetConnectionLine"); else if (this._f2af_._f265a_) str += SharedResources.TransProg("~RotationalConnectionLine"); else str += SharedResources.TransProg("~ObjectTypeLine");
							str += ": ";
							if (!string.IsNullOrEmpty(ftLine1.connector.component.designation) && !ftLine1.connector.component.designation.StartsWith("?")) str = str + ftLine1.connector.component.designation + ".";
							str += ftLine1.connector.designation;
							if (ftLine1.connector.connection != null) {
								str += " - ";
								if (!string.IsNullOrEmpty(ftLine1.connector.connection.component.designation) && !ftLine1.connector.connection.component.designation.StartsWith("?")) str = str + ftLine1.connector.connection.component.designation + ".";
								str += ftLine1.connector.connection.designation;
							}
							if (ftLine1.DKI.description != null) str = str + ": " + ftLine1.DKI.description;
						} catch {
							str = "";
						}
						// The line adds its own repaint regions to the list.
						ftLine1._f269a_(bitmapToInvalidate);
					}
					statusEditMode = true;
				}

				if (this._f2af_ == null) {
					// The text origins from the previous call are saved because _f3e2_ overwrites
					// them through its out parameters; comparing old and new decides whether to
					// rebuild.
					var previousTextOrigin = this._f2be_;
					var previousRectangleTextOrigin = this._f2bf_;
					var previousRotateTextOrigin = this._f2c0_;
					bool haveAttributesConvenient = false;
					// The value passed to _f3e2_ is therefore always true.
					haveAttributesConvenient = true;
					// The fifth argument is false here, so the hovered component itself is
					// returned; the seventh is false only in edit modes _eb_, _ec_, _ed_ and _ef_.
					FTComponent component = _f3e2_(x / this.zoom, y / this.zoom, this.zoom, out this._f2be_, out this._f2bf_, out this._f2c0_, haveAttributesConvenient, false, this._f296_ != EditMode._eb_ && this._f296_ != EditMode._ec_ && this._f296_ != EditMode._ed_ && this._f296_ != EditMode._ef_, true, panel);
					// With option _f1123_ the status shows the cursor offset from the component
					// center. Example: cursor at model (120, 80), center (100, 100) gives "20 /
					// -20". The early return skips the tooltip, cross-reference handling and all
					// repainting.
					if (component != null && this.ParentWnd._f11e2_._f1123_) {
						var dx = x / this.zoom - component.GraphProps.center.X;
						var dy = y / this.zoom - component.GraphProps.center.Y;
						str = dx.ToString() + " / " + dy.ToString();
						this.ParentWnd._f1354_(str);
						this._f2b6_ = component;
						return;
					}

					// Rebuild when the component changed, when it is a Table (rebuilt on every
					// move), when any text origin changed, or when the _f368_ result flipped for a
					// _f2a50_ component.
					if (component != this._f2b6_ || component != null && component._f26c6_ == FTObject.ObjectType.Table || previousTextOrigin != this._f2be_ || previousRectangleTextOrigin != this._f2bf_ || previousRotateTextOrigin != this._f2c0_ || component != null && component._f2a50_ && this._f368_(x, y) != this.rotate_text_from) {
						this._f2b6_ = component;
						this.last_cross_ref_line_refs = null;

						// Records the current _f368_ result for the comparison on the next move.
						if (this._f2b6_ != null && this._f2b6_._f2a50_) this.rotate_text_from = this._f368_(x, y);
						if (component != null) {
							try {
								if (component._f26c6_ == FTObject.ObjectType.Table) {
									var point4 = this._f2be_;
									// A second hit test with the fifth flag set finds the
									// component the table refers to, and its "link-refs" attribute
									// is read. This call overwrites _f2be_, so the saved
									// value is restored right after.
									FTComponent cableTableFollowComponent = this._f3e2_(x / this.zoom, y / this.zoom, this.zoom, out this._f2be_, out this._f2bf_, out this._f2c0_, haveAttributesConvenient, true, this._f296_ != EditMode._eb_ && this._f296_ != EditMode._ec_ && this._f296_ != EditMode._ed_ && this._f296_ != EditMode._ef_, true, panel);
									// The attribute is read only when the second hit test finds a
									// component.
									if (cableTableFollowComponent != null) this.last_cross_ref_line_refs = cableTableFollowComponent.GetAttributeValue("link-refs");
									this._f2be_ = point4;
								}
								// When _f203a_ is None, option _f1102_ is on, and the component is
								// not _f2a47_ but is of one of the listed kinds, hovering may
								// switch _f10e8_ on. The earlier value is kept in _f10eb_ so it
								// can be restored later.
								if (this._f288_._f203a_ == FTCircuit._f2039_.None && this.ParentWnd._f11e2_._f1102_ && !component._f2a47_ && (component._f26c6_ == FTObject.ObjectType._e13b_ || component._f26c6_ == FTObject.ObjectType.Table || component._f26c6_ == FTObject.ObjectType.FunctionalDiagram || component._f26c6_ == FTObject.ObjectType._e138_ || component._f26c6_ == FTObject.ObjectType._e135_ || component._f26c6_ == FTObject.ObjectType._e137_ || component._f26c6_ == FTObject.ObjectType._ea6_ || component._f26f0_ || component._f26ef_)) {
									if (!ParentWnd._f10e8_ && !ParentWnd._f10e9_ && this._f296_ == _c17_.EditMode.NA) {
										GalriVia.RectangleD locationExtent = component.GraphProps._f276a_();
										// minPixels is the distance to a frame edge that counts as
										// "on" the frame; linPixels is the size a side must reach
										// on screen.
										double minPixels = 4.0 * SharedResources.dpi_scale;
										double linPixels = this.ParentWnd._f11e2_._f3ec_ * SharedResources.dpi_scale;
										// ok starts true when either side reaches linPixels. It
										// turns false when the cursor is on only the vertical
										// frame of a narrow component, or on only the horizontal
										// frame of a short one. Example: dpi_scale 1, _f3ec_ 20,
										// extent 10 by 100 at zoom 1: ok starts true from the
										// height, but the cursor within 4 px of the left edge only
										// makes it false.
										bool ok = locationExtent.Width * this.zoom >= linPixels || locationExtent.Height * this.zoom >= linPixels;
										bool onVerticalFrame = false;
										bool onHorizontalFrame = false;
										if (Math.Abs(locationExtent.Left * this.zoom - x) < minPixels || Math.Abs(locationExtent.Right * this.zoom - x) < minPixels) onVerticalFrame = true;
										if (Math.Abs(locationExtent.Top * this.zoom - y) < minPixels || Math.Abs(locationExtent.Bottom * this.zoom - y) < minPixels) onHorizontalFrame = true;
										if (onVerticalFrame && !onHorizontalFrame && locationExtent.Width * this.zoom < linPixels) ok = false;
										if (onHorizontalFrame && !onVerticalFrame && locationExtent.Height * this.zoom < linPixels) ok = false;
										if (ok) {
											ParentWnd._f10eb_ = ParentWnd._f10e8_;
											this.ParentWnd._f10e8_ = true;
											this.ParentWnd._f10e9_ = false;
											this.ParentWnd._f121a_();
										}
									}
								} else if (ParentWnd._f10eb_ != ParentWnd._f10e8_) {
									this.ParentWnd._f10e8_ = ParentWnd._f10eb_;
									this.ParentWnd._f121a_();
								}
							} catch {
							}

							try {
								if (StealthMode) {
									StopShowingToolTip();
									this._f641_.Hide(DrawPanel);
								} else if (this._f288_._f203a_ == FTCircuit._f2039_.None || this._f288_._f203a_ == FTCircuit._f2039_._e57_)
									if (component._f2633_.MoName != null || component._f26ea_)
										if (ftComponent == null || ftComponent.ID != component.ID) {
											var sbInfo = new StringBuilder();
											var one_line_info = "";
											// _f26ea_ components show a fixed label and, when
											// _f2a75_ is a connector, the designation of that
											// connector's component.
											if (component._f26ea_) {
												one_line_info = SharedResources.TransProg("~LabelContactImage");
												sbInfo.Append(one_line_info);
												FTComponent ftComponent1 = null;
												if (component._f2a75_ != null && component._f2a75_ is FTConnector ftConnector2) ftComponent1 = ftConnector2.component;
												if (ftComponent1 != null) {
													var str1 = ftComponent1.designation;
													if (!string.IsNullOrEmpty(str1)) sbInfo.Append(": " + str1);
													sbInfo.Append("\n");
												}
											} else if (!string.IsNullOrEmpty(component.DKI.description)) {
												one_line_info = SharedResources.TransProg(component.DKI.description);
												sbInfo.Append(one_line_info);
												var str2 = component.designation;
												// For _f26e5_ components the shown name comes from
												// the "name" attribute when _f26ec_, _f26ee_ or
												// _f26f0_ is set, and is empty otherwise.
												if (component._f26e5_)
													if (component._f26ec_) str2 = component._f2633_._f2a22_("name"); else if (component._f26ee_) str2 = component._f2633_._f2a22_("name"); else if (component._f26f0_) str2 = component._f2633_._f2a22_("name"); else str2 = "";
												if (!string.IsNullOrEmpty(str2)) sbInfo.Append(": " + str2);
												sbInfo.Append("\n");
											}
											// Draws an underline of one dash per two characters of
											// the header. Example: an 11-character header gets 5
											// dashes; an empty header gets none.
											for (var index = 0; index < one_line_info.Length / 2; ++index) sbInfo.Append("—");
											if (component._f2a47_) {
												var fcDefParams = component._f29e7_(false);
												if (fcDefParams != null)
													foreach (var fcDefParam in fcDefParams)
														if (!string.IsNullOrEmpty(fcDefParam.label)) {
															sbInfo.Append("\n" + fcDefParam.label + " = ");
															// Equal bounds print one value, e.g. "Length = 1.5
															// <unit>"; unequal bounds print a range, e.g. "1 ..
															// 2 <unit>". Values are formatted with '.' as the
															// decimal separator.
															if (fcDefParam.left == fcDefParam.right) sbInfo.Append((GalriVia._c1a8_.Float(fcDefParam.left, '.') + " " + FTConvert.GetUnitLengthStr(fcDefParam.unit))); else
																sbInfo.Append(GalriVia._c1a8_.Float(fcDefParam.left, '.') + " .. " + GalriVia._c1a8_.Float(fcDefParam.right, '.') + " " + FTConvert.GetUnitLengthStr(fcDefParam.unit));
														}
											} else if (component._f2633_.MoName != null && component._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC_")) {
												var index = 0;
												for (; index < 32; ++index) {
													var str3 = component._f2633_._f2a22_("LabelIn" + index.ToString());
													if (!string.IsNullOrEmpty(str3)) sbInfo.Append("\nI" + index.ToString() + " = " + str3);
												}

												var index2 = 0;
												for (; index2 < 32; ++index2) {
													var str4 = component._f2633_._f2a22_("LabelOut" + index2.ToString());
													if (!string.IsNullOrEmpty(str4)) sbInfo.Append("\nO" + index2.ToString() + " = " + str4);
												}
											} else {
												if (component._f2a3e_) {
													var stParams = component._f29ee_(false);
													if (stParams != null)
														foreach (var stParam in stParams)
															if (!string.IsNullOrEmpty(stParam.label)) {
																sbInfo.Append("\n" + stParam.label + " = ");
																// These parameters take their unit text from
																// FTConvert._f3019_, while the _f2a3d_ parameters
																// below use GetUnitLengthStr.
																if (stParam.left == stParam.right) sbInfo.Append(GalriVia._c1a8_.Float(stParam.left, '.') + " " + FTConvert._f3019_(stParam.unit)); else
																	sbInfo.Append(GalriVia._c1a8_.Float(stParam.left, '.') + " .. " + GalriVia._c1a8_.Float(stParam.right, '.') + " " + FTConvert._f3019_(stParam.unit));
															}
												}
												if (component._f2a3d_) {
													var otParams = component._f29ef_(false);
													if (otParams != null)
														foreach (var otParam in otParams)
															if (!string.IsNullOrEmpty(otParam.label)) {
																sbInfo.Append("\n" + otParam.label + " = ");
																if (otParam.left == otParam.right) sbInfo.Append(GalriVia._c1a8_.Float(otParam.left, '.') + " " + FTConvert.GetUnitLengthStr(otParam.unit)); else
																	sbInfo.Append(GalriVia._c1a8_.Float(otParam.left, '.') + " .. " + GalriVia._c1a8_.Float(otParam.right, '.') + " " + FTConvert.GetUnitLengthStr(otParam.unit));
															}
												} else {
													if (component._f26ee_) {
														try {
															var str5 = component._f2633_._f2a22_("cond-descr");
															if (!string.IsNullOrEmpty(str5)) sbInfo.Append("\n" + str5);
															var str6 = component._f2633_._f2a22_("condition");
															if (!string.IsNullOrEmpty(str6)) sbInfo.Append("\n" + SharedResources.TransProg("~GrafcetTransitionCondition") + " = " + str6);
														} catch {
														}
													} else if (component._f26ed_) {
														try {
															var str7 = component._f2633_._f2a22_("cond-descr");
															if (!string.IsNullOrEmpty(str7)) sbInfo.Append("\n" + str7);
															var str8 = component._f2633_._f2a22_("condition");
															if (!string.IsNullOrEmpty(str8)) sbInfo.Append("\n" + SharedResources.TransProg("~GrafcetActionConditionOrEvent") + " = " + str8);
															var str9 = component._f2633_._f2a22_("alloc-descr");
															if (!string.IsNullOrEmpty(str9)) sbInfo.Append("\n" + str9);
															var str10 = component._f2633_._f2a22_("allocation");
															if (!string.IsNullOrEmpty(str10)) {
																// actionType 6 shows "G<sub-grafcet> { <steps> }".
																// Types 2 to 5 prefix the allocation with the VAR
																// attribute, e.g. VAR "X" and allocation "1" give "X
																// := 1". Any other type shows the allocation
																// unchanged.
																var num = 0;
																component._f2633_._f2a21_("actionType", out num);
																if (num == 6)
																	str10 = "G" + component._f2633_._f2a22_("sub-grafcet") + " { " + component._f2633_._f2a22_("steps") + " }";
																else {
																	var str11 = component._f2633_._f2a22_("VAR");
																	switch (num) {
																		case 2:
																		case 3:
																		case 4:
																		case 5:
																			str10 = str11 + " := " + str10;
																			break;
																	}
																}
																sbInfo.Append("\n" + SharedResources.TransProg("~ColumnHeaderAction") + " = " + str10);
															}
														} catch {
														}
													}
												}
												if (component._f2633_.Parameter != null) {
													// Value ranges from _f2e07_ are used to replace a
													// cable color code with its name.
													var cableList = this._f288_._f809_._f2e07_(component);
													foreach (FTParameter parameter in component._f2633_.Parameter.Values)
														if (!parameter.name.Contains("_err") && !(parameter.name == "error_mode")) {
															var num = 1;
															// Only parameters whose _f8d2_ is 1 are listed, or 1
															// to 2 when option _f1122_ is on. Output parameters
															// and those without a display name are never listed.
															if (this.ParentWnd._f11e2_._f1122_) num = 2;
															if (parameter._f2d7d_ != FTParameter._f2d7c_.Output && !string.IsNullOrEmpty(parameter.display_name) && parameter._f8d2_ > 0 && parameter._f8d2_ <= num) {
																var dictionary = new Dictionary<string, string>();
																if (cableList != null) {
																	int[] cableColors = null;
																	string[] cableColorNames = null;
																	if (cableList.GetValueRange(parameter.name, ref cableColors, ref cableColorNames))
																		for (var index = 0; index < cableColors.Length; ++index) dictionary[cableColors[index].ToString()] = cableColorNames[index];
																}
																// Cable parameters and parameters with an empty
																// value are not listed.
																if (!(parameter is FTParameterCable) && !string.IsNullOrEmpty(parameter._f2def_())) {
																	var str12 = SharedResources.TransProg(parameter.display_name, true);
																	if (!string.IsNullOrEmpty(parameter._f2d7f_)) str12 = str12 + " (" + SharedResources.TransProg(parameter._f2d7f_, true) + ")";
																	// A label whose translated text still begins with
																	// "~" is skipped.
																	if (!str12.StartsWith("~")) {
																		var str13 = parameter._f2def_();
																		var unitString = parameter.unit.GetUnitString();
																		if (unitString == null) unitString = "";
																		try {
																			// A color parameter without a unit is parsed as an
																			// integer and shown as R, G, B components; a value
																			// that does not parse throws and the raw text stays.
																			if (parameter.name.ToLower().Contains("color") && string.IsNullOrEmpty(unitString)) {
																				var rgbColor = GalriVia._c1a4_._f2ea3_(int.Parse(str13));
																				str13 = string.Format("(R {0}, G {1}, B {2})", (object)rgbColor.R, (object)rgbColor.G, (object)rgbColor.B);
																			}
																		} catch {
																		}
																		try {
																			// When the text value matches a cable color code,
																			// its translated color name is shown instead.
																			if (dictionary.ContainsKey(str13)) str13 = SharedResources.TransProg(dictionary[str13], true);
																		} catch {
																		}
																		sbInfo.Append("\n");
																		sbInfo.Append(str12 + " = ");
																		sbInfo.Append(str13 + " " + unitString);
																		// Real parameters with _f2d84_ also show the text
																		// from _f2dee_ after an arrow.
																		if (parameter._f2d84_ && parameter is FTParameterReal) sbInfo.Append(" --> " + ((FTParameterReal)parameter)._f2dee_());
																	}
																}
															}
														}
												}
											}
											// Any pending or visible tooltip is cleared before a
											// new one is armed.
											StopShowingToolTip();
											_f641_.Hide(DrawPanel);
											if (sbInfo.Length > 0) {
												var point1 = _f2fb_;
												// Created once, so the Tick handler is attached only
												// once.
												if (timer_show_tool_tip == null) {
													timer_show_tool_tip = new System.Windows.Forms.Timer();
													timer_show_tool_tip.Tick += timer_show_tool_tip_Tick;
												}

												timer_show_tool_tip.Interval = 500;
												var floatLocationExtent = component.GraphProps.GetRealExtent();
												var stringBuilder = sbInfo;
												// Both points are panel pixels: the model extent is
												// scaled by zoom and shifted by _f2fb_, then moved 8
												// px below the bottom-left corner and 8 px above the
												// top-right corner. Example: X 10, Bottom 50, zoom
												// 2, _f2fb_ (-100, -40) gives (-80, 68).
												var point2 = new Point((int)(floatLocationExtent.X * zoom + point1.X), (int)(floatLocationExtent.Bottom * zoom + 8.0 + point1.Y));
												var point3 = new Point((int)(floatLocationExtent.Right * zoom + point1.X), (int)(floatLocationExtent.Y * zoom - 8.0 + point1.Y));
												// Trailing underscores are trimmed from the text
												// before it is stored.
												var tag = new object[3] { stringBuilder.ToString().TrimEnd('_'), point2, point3 };
												timer_show_tool_tip.Tag = tag;
												// Without option _f111f_ the payload is stored but
												// the timer never starts, so no tooltip appears.
												if (ParentWnd._f11e2_._f111f_) timer_show_tool_tip.Start();
											}
										}
							} catch {
							}

							// Component hover clears connector and line hover.
							this._f2ae_ = null;
							this._f2af_ = null;
							try {
								// Status precedence: the object linked through _f2a75_, then
								// cross-reference text, cable _f2aa8_, parts list title, table
								// kind, state diagram title, and finally "designation:
								// description".
								if (component._f2a75_ != null) {
									if (component._f2a75_ is FTComponent) {
										FTComponent ftComponent2 = (FTComponent)component._f2a75_;
										str = ftComponent2.designation;
										if (ftComponent2.DKI.description != null) str = str + ": " + ftComponent2.DKI.description;
									} else if (component._f2a75_ is FTConnector) {
										FTComponent ftComponent3 = ((FTConnector)component._f2a75_).component;
										str = ftComponent3.designation;
										if (ftComponent3.DKI.description != null) str = str + ": " + ftComponent3.DKI.description;
									}
								} else if (component.is_cross_reference_object) str = component._f26e1_; else if (component._f26c6_ == FTObject.ObjectType.Cable && component.Cable != null && component.Cable._f2aa8_ != null) str = component.Cable._f2aa8_; else if (component._f26c6_ == FTObject.ObjectType._ea6_) str = SharedResources.TransProg("~TitlePartsList"); else if (component._f26c6_ == FTObject.ObjectType.Table && component.GraphProps.text_box != null) {
									if (component.GraphProps.text_box.CableList != null) str = SharedResources.TransProg("~MenuItemDrawElectricCableList"); else if (component.GraphProps.text_box.ConnectionList != null && component.GraphProps.text_box._f2795_) str = SharedResources.TransProg("~MenuItemDrawPneumaticTubeList"); else if (component.GraphProps.text_box.ConnectionList != null && component.GraphProps.text_box._f2796_) str = SharedResources.TransProg("~MenuItemDrawElectricWiringList"); else if (component.GraphProps.text_box.CableMap != null) str = SharedResources.TransProg("~ElectricCableMap") + ": " + component.GraphProps.text_box.CableMap._f20b0_; else if (component.GraphProps.text_box.TerminalAssignmentDiagram != null) str = SharedResources.TransProg("~MenuItemDrawTerminalAssignmentDiagram") + ": " + component.GraphProps.text_box.TerminalAssignmentDiagram._f65b_;
								} else if (component._f26c6_ == FTObject.ObjectType._e13b_) {
									str = SharedResources.TransProg("~TitleStateDiagram");
									if (component.GraphProps._e13b_ != null && !string.IsNullOrEmpty(component.GraphProps._e13b_._f20cb_)) str = str + ": " + component.GraphProps._e13b_._f20cb_;
								} else {
									str = "";
									if (!string.IsNullOrEmpty(component.designation) && !component.designation.StartsWith("?")) str = component.designation;
									if (!string.IsNullOrEmpty(component.DKI.description)) {
										if (!string.IsNullOrEmpty(str)) str += ": ";
										str += component.DKI.description;
									}
									try {
										// Bitmaps whose first item on the first layer has an image
										// link and _f90f_ set show that link; an index or null
										// failure leaves the text as it is.
										if (component._f26c6_ == FTObject.ObjectType.Bitmap && !string.IsNullOrEmpty(component.GraphProps.Layers[0]._f28a7_[0].image_link) && component.GraphProps.Layers[0]._f28a7_[0]._f90f_) str = str + " (" + component.GraphProps.Layers[0]._f28a7_[0].image_link + ")";
									} catch {
									}
									if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu) && component._f2633_.MoName != null) str = str + " " + component._f2633_.MoName;
								}
							} catch {
								str = "";
							}

							// The new component is repainted; the one hovered before is added at
							// the end.
							bitmapToInvalidate.Add(component.GraphProps._f276a_());
						}
						statusEditMode = true;
					}

					if (component == null) {
						// Only reached when nothing else is under the cursor; the first text line
						// of the cross-reference component becomes the status.
						this.cross_reference_component = this._f3f9_(x / this.zoom, y / this.zoom);
						if (this.cross_reference_component != null && this.cross_reference_component.GraphProps.text_box._f2783_ != null && this.cross_reference_component.GraphProps.text_box._f2783_.Length > 0) {
							str = this.cross_reference_component.GraphProps.text_box._f2783_[0];
							try {
								// Text starting with "~" is resolved through _f25b8_ with a value
								// taken from the circuit; on failure the raw text is kept.
								if (str != null && str.StartsWith("~")) str = SharedResources._f25b8_(str, this._f288_._f2141_(this.ParentWnd._f7d6_(this._f288_)));
							} catch {
							}
							bitmapToInvalidate.Add(this.cross_reference_component.GraphProps._f276a_());
							this.text_box_component = this.cross_reference_component;
							statusEditMode = true;
						}
						if (this.cross_reference_component == null) {
							this.cross_reference_connector = this._f3fa_(x / this.zoom, y / this.zoom);
							if (this.cross_reference_connector != null) {
								bitmapToInvalidate.Add(this.cross_reference_connector.GraphProps._f276a_());
								this.cable_table_component = this.cross_reference_connector;
							}
						}
						// Leaving every component restores _f10e8_ the same way as the component
						// branch does.
						if (this.ParentWnd._f10eb_ != this.ParentWnd._f10e8_) {
							this.ParentWnd._f10e8_ = this.ParentWnd._f10eb_;
							this.ParentWnd._f121a_();
						}
					} else {
						try {
							// Value tooltip for plot components, skipped while _f203a_ is Start.
							if (this._f288_._f203a_ != FTCircuit._f2039_.Start && component.GraphProps._e13b_ != null && component.GraphProps._e13b_.components != null) {
								var scrollPosition = this._f2fb_;
								var mx = x / this.zoom;
								var my = y / this.zoom;
								var ccAngle = component.GraphProps.rotation;
								var width_scale = component.GraphProps._f0_;
								var height_scale = component.GraphProps._f1_;
								var locationExtent = component.GraphProps._f2767_();
								double rotatedX;
								double rotatedY;
								// _f3f1_ undoes the component rotation, and the division then
								// undoes the width and height scale about the center. Example:
								// center (100, 100), rotated point (110, 90), scales 2 give (105,
								// 95).
								_f3f1_(mx, my, component, ccAngle, locationExtent, out rotatedX, out rotatedY);
								var absolutePosition_x = component.GraphProps.center.X;
								var absolutePosition_y = component.GraphProps.center.Y;
								var PointD = new GalriVia.PointD(absolutePosition_x + (rotatedX - absolutePosition_x) / width_scale, absolutePosition_y + (rotatedY - absolutePosition_y) / height_scale);
								var vertical_dist = 2.0;
								FTCircuit._cfa_._cfb_._cfc_ clickedPlot = null;
								// Finds the first active plot whose widened area holds the point.
								// The break leaves only the inner loop, so a match in a later plot
								// component replaces an earlier one.
								foreach (var plotComponent in component.GraphProps._e13b_.components) {
									if (plotComponent._f20c6_ != null) {
										foreach (var plot in plotComponent._f20c6_) {
											if (plot != null) {
												var plotLocationExtent = plot._f20bf_;
												// Vertical_dist first widens the plot area through
												// Inflate and then shifts it by -vertical_dist, so
												// the band is tested near the plot's vertical edges.
												plotLocationExtent.Inflate(0, vertical_dist);
												plotLocationExtent.Offset(0, -vertical_dist);
												if (plot != null && plot.active && plotLocationExtent.Contains(PointD)) {
													clickedPlot = plot;
													break;
												}
											}
										}
									}
								}

								var ok = false;
								try {
									if (clickedPlot != null && clickedPlot._f20b9_ != null) {
										var locationExtent1 = clickedPlot._f20bf_;
										// Linear map from X to time. Example: Left 0, Width 100,
										// time span 0 to 10, cursor X 25 gives tVal 2.5.
										var tVal = (PointD.X - locationExtent1.Left) / locationExtent1.Width * (clickedPlot._f20c1_ - clickedPlot._f20c0_) + clickedPlot._f20c0_;
										double val1;
										double val2;
										FTCircuit._cfa_.GetValue(out val1, out val2, clickedPlot._f20b9_, tVal);
										// GetValue returns two values at tVal; either being NaN
										// hides the tooltip.
										if (!double.IsNaN(val1) && !double.IsNaN(val2)) {
											// Both values are scaled by _f20bb_ and offset by
											// _f20bc_ before display.
											var yVal1 = val1 * clickedPlot._f20bb_ + clickedPlot._f20bc_;
											var yVal2 = val2 * clickedPlot._f20bb_ + clickedPlot._f20bc_;
											var drawX = component.GraphProps.origin.X * this.zoom;
											var drawY = component.GraphProps.origin.Y * this.zoom;
											var extentWidth = component.GraphProps.extent.Width * this.zoom;
											var extentHeight = component.GraphProps.extent.Height * this.zoom;
											// Rebuilds the panel pixel position of the curve at
											// tVal, mirroring how the plot is drawn, then rotates
											// it about the component center by the component
											// rotation.
											var point1 = new GalriVia.PointD(drawX + extentWidth / 2.0 - extentWidth / 2.0 * width_scale, drawY + extentHeight / 2.0 - extentHeight / 2.0 * height_scale);
											var d1 = point1.X + scrollPosition.X;
											var d2 = zoom * width_scale;
											var d3 = point1.Y + scrollPosition.Y;
											var d4 = zoom * height_scale;
											var x1 = 0.0;
											var y1 = clickedPlot._f20c4_;
											var d5 = clickedPlot._f20b9_._f2dd4_ * yVal1 + clickedPlot._f20b9_._f3a7_;
											var d6 = clickedPlot._f20c2_;
											var d7 = clickedPlot._f20c3_;
											var num1 = (float)(x1 + (tVal - clickedPlot._f20c0_) * clickedPlot._f20bf_.Width / (clickedPlot._f20c1_ - clickedPlot._f20c0_));
											var num2 = (float)(y1 - (d5 - d6) * clickedPlot._f20bf_.Height / (d7 - d6) - vertical_dist);
											var pointCenter = new GalriVia.PointD(absolutePosition_x * this.zoom + scrollPosition.X, absolutePosition_y * this.zoom + scrollPosition.Y);
											var pointD = new GalriVia.PointD(d1 + (num1 + clickedPlot._f20bf_.Left - drawX / this.zoom) * d2, d3 + num2 * d4);
											pointD.RotateAt(pointCenter, ccAngle);
											var point2 = pointD.ToInt();
											this._f288_._f1e91_(this.ParentWnd._f7d6_(this._f288_));
											// Time precision starts at 3 digits and rises to 6 as
											// _f3345_ drops below 1e-3, 1e-4 and 1e-5. It is then
											// raised to |log10(span / width in px)| + 1. Example:
											// 10 s over 500 px gives 2.69, which truncates to 2,
											// so 3 is kept.
											var num3 = 3;
											if (this.ParentWnd._f11e2_._f119b_._f3345_ < 0.001) num3 = 4;
											if (this.ParentWnd._f11e2_._f119b_._f3345_ < 0.0001) num3 = 5;
											if (this.ParentWnd._f11e2_._f119b_._f3345_ < 0.00001) num3 = 6;
											try {
												var num4 = Math.Abs(Math.Log10((clickedPlot._f20c1_ - clickedPlot._f20c0_) / extentWidth)) + 1.0;
												num3 = Math.Max(num3, (int)num4);
											} catch {
											}
											string toolTip;
											// When the two values differ after rounding to 4
											// places, a range "y1<name<y2 unit" is shown;
											// otherwise a single "name=y unit". Both are formatted
											// with _f3a_.
											if (Math.Round(yVal1, 4) != Math.Round(yVal2, 4))
												toolTip = string.Format(_f3a_, "{0}={1:G10} s\n{3:G5}<{2}<{4:G5} {5}", SharedResources.TransProg("~PhysicalTime"), Math.Round(tVal, num3), clickedPlot._f1e00_, Math.Round(yVal1, 4), Math.Round(yVal2, 4), clickedPlot._f20ba_);
											else
												toolTip = string.Format(_f3a_, "{0}={1:G10} s\n{2}={3:G5} {4}", SharedResources.TransProg("~PhysicalTime"), Math.Round(tVal, num3), clickedPlot._f1e00_, Math.Round(yVal1, 4), clickedPlot._f20ba_);
											// The tooltip is shown only when its text changed, and
											// it stays for AutoPopDelay.
											if (tool_tip_simulation != toolTip) this._f641_.Show(this.tool_tip_simulation = toolTip, DrawPanel, point2.X, point2.Y, this._f641_.AutoPopDelay);
											ok = true;
										} else ok = false;
									}
								} catch {
									ok = false;
								}

								if (!ok) this._f641_.Hide(DrawPanel);
							}
						} catch {
						}
					}
				}

				try {
					// In drawing modes the status names the active tool as "Draw: <tool>", or
					// "Draw: Dimension: <kind>" for dimensions. This overrides the hover text set
					// above.
					if (this._f296_ == _c17_.EditMode._ee_ || this._f296_ == _c17_.EditMode._e10_ || this._f296_ == _c17_.EditMode._e23_ || this._f296_ == _c17_.EditMode.DrawPolyLine || this._f296_ == _c17_.EditMode.DrawRectangle || this._f296_ == _c17_.EditMode.DrawCircle || this._f296_ == _c17_.EditMode.DrawEllipse || this._f296_ == _c17_.EditMode.DrawText || this._f296_ == _c17_.EditMode.DrawImage || this._f296_ == _c17_.EditMode._e12_ || this._f296_ == _c17_.EditMode._e13_ || this._f296_ == _c17_.EditMode._e14_ || this._f296_ == _c17_.EditMode._e15_ || this._f296_ == _c17_.EditMode._e17_ || this._f296_ == _c17_.EditMode._e16_ || this._f296_ == _c17_.EditMode._e29_ || this._f296_ == _c17_.EditMode._e11_ || this._f296_ == _c17_.EditMode._e1e_ || this._f296_ == _c17_.EditMode._e1f_ || this._f296_ == _c17_.EditMode._e20_ || this._f296_ == _c17_.EditMode._e21_ || this._f296_ == _c17_.EditMode._e22_) {
						if (this._f296_ == EditMode._e10_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawLine");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e23_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawElectricCable");
							statusEditMode = true;
						} else if (this._f296_ == EditMode.DrawPolyLine) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawPolyLine");
							statusEditMode = true;
						} else if (this._f296_ == EditMode.DrawRectangle) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawRectangle");
							statusEditMode = true;
						} else if (this._f296_ == EditMode.DrawCircle) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawCircle");
							statusEditMode = true;
						} else if (this._f296_ == EditMode.DrawEllipse) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawEllipse");
							statusEditMode = true;
						} else if (this._f296_ == EditMode.DrawText) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawText");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e12_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawPartsList");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e13_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawTerminalAssignmentDiagram");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e14_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawElectricCableMap");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e15_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawElectricCableList");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e17_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawPneumaticTubeList");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e16_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawElectricWiringList");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e29_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawFlexList");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e11_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawStaticTable");
							statusEditMode = true;
						} else if (this._f296_ == EditMode.DrawImage) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawImage");
							statusEditMode = true;
						} else if (this._f296_ == _c17_.EditMode._ee_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDrawConductionLine");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e1e_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDimension") + ": " + SharedResources.TransProg("~MenuItemDimensionHorizontal");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e1f_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDimension") + ": " + SharedResources.TransProg("~MenuItemDimensionVertical");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e20_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDimension") + ": " + SharedResources.TransProg("~MenuItemDimensionAlign");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e21_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDimension") + ": " + SharedResources.TransProg("~MenuItemDimensionAngular");
							statusEditMode = true;
						} else if (this._f296_ == EditMode._e22_) {
							str = SharedResources.TransProg("~MenuItemDraw") + ": " + SharedResources.TransProg("~MenuItemDimension") + ": " + SharedResources.TransProg("~MenuItemDimensionFlag");
							statusEditMode = true;
						}
					}
				} catch {
				}
			}

			// No hovered component means no tooltip should still be pending.
			if (this._f2b6_ == null) StopShowingToolTip();
			if (statusEditMode && this._f288_._f203a_ == FTCircuit._f2039_.None) this.ParentWnd._f1354_(str);

			// The connector that is no longer hovered is repainted as a 10 by 10 square at its
			// origin.
			if (ftConnector != this._f2ae_ && ftConnector != null) {
				var point = ftConnector.Origin;
				bitmapToInvalidate.Add(new GalriVia.RectangleD(point.X, point.Y, 10.0, 10.0));
			}
			if (ftLine != this._f2af_ && ftLine != null) {
				// Segment points are relative to the connector origin plus 5; each segment's
				// bounding box is padded by 2 on every side. Example: points (0,0) and (20,0),
				// origin (100,50) give the rectangle (103, 53, 24, 4).
				var d1 = ftLine.connector.Origin.X + 5.0;
				var d2 = ftLine.connector.Origin.Y + 5.0;
				for (var i = 1; i < ftLine.GraphProps.point.Count; ++i) {
					var point1 = ftLine.Point(i - 1);
					var point2 = ftLine.Point(i);
					var a1 = Math.Min(point1.X, point2.X);
					var a2 = Math.Min(point1.Y, point2.Y);
					var num1 = Math.Abs(point1.X - point2.X);
					var num2 = Math.Abs(point1.Y - point2.Y);
					bitmapToInvalidate.Add(new GalriVia.RectangleD(d1 + a1 - 2.0, d2 + a2 - 2.0, num1 + 4.0, num2 + 4.0));
				}
			}
			// The component that is no longer hovered is repainted over its full extent.
			if (ftComponent != this._f2b6_ && ftComponent != null) bitmapToInvalidate.Add(ftComponent.GraphProps._f276a_());
			// All collected regions are invalidated in one call; nothing is repainted when no
			// hover changed.
			if (bitmapToInvalidate.Count > 0) this.InvalidateAllViews(bitmapToInvalidate.ToArray(), true);
		}
	}
}
#pragma warning restore 0114, 0219, 0162, 0168, 0169, 0414, 0465
