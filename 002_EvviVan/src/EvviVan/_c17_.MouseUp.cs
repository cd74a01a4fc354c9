/*
 * Finishes a mouse press on the drawing panel of the circuit editor form when the button is
 * released. One handler reads the edit mode in _f296_ and the drag sub-state in _f29e_, both left
 * by the press and move handlers, and completes the matching action: measuring-tool drops,
 * reference jumps, zoom to a rectangle, new shapes, tables and dimensions, pastes, moves, and
 * connection-line routing. Edits go to the circuit in _f288_ and are wrapped in snapshot and
 * record calls, and the id these return is kept in undo_id, which tells the final step whether
 * only the selection changed. Each branch picks top_mode, which becomes the next edit mode, so
 * tools stay active while _f297_ is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using GalriVia;
using static GalriVia.Controls;
using ValdeVan.EvviVan.Table.Controls;
using ValdeVan.EvviVan.Table.Base;

namespace EvviVan
{
	public partial class _c17_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on every release over the panel. sender is cast to Panel for the hit tests, so it
		/// must be a Panel in the paths that reach them. Positions from evt are panel pixels. Most
		/// of the work sits in try blocks with empty catch clauses, so an exception ends the
		/// current step without a message, and changes made before it stay in place.
		/// </summary>
		private void _f4f3_(object sender, System.Windows.Forms.MouseEventArgs evt)
		{
			// Mouse up with no modifier key : Select or drag and create

			ParentWnd._f10b0_ = false;

			// _f10ee_ marks a press that this release belongs to; without it nothing is done. It
			// is cleared right after the next check, so a second release for the same press
			// returns here.
			if (!ParentWnd._f10ee_) return;

			// With both shared flags set, the handler leaves before clearing _f10ee_, so the press
			// stays pending for a later release.
			if (SharedResources._f2554_ && _c86_._f136a_) return;

			ParentWnd._f10ee_ = false;

			// Mode _e0_ ends here without any hit test: the mode goes back to NormalMode, _f2171_
			// runs on the circuit and _f28f_ is cleared.
			if (_f296_ == EditMode._e0_)
			{
				_f296_ = EditMode.NormalMode;
				_f288_._f2171_();
				_f28f_ = false;
				return;
			}

			// In mode _ea_ the mode is kept. _f545_ runs between _f2171_ and _f220c_, and nothing
			// else of the release is processed.
			if (_f296_ == EditMode._ea_)
			{
				_f288_._f2171_();
				_f545_();
				_f288_._f220c_();
				return;
			}

			// Mode _e1d_ only returns to NormalMode and restores the default cursor.
			if (_f296_ == EditMode._e1d_)
			{
				_f296_ = EditMode.NormalMode;
				_f32e_(Cursors.Default);
				return;
			}

			// Focus goes to the panel and then to the form, so this view takes keyboard focus
			// after a release that happened while focus was elsewhere.
			if (!DrawPanel.Focused)
			{
				DrawPanel.Focus();
				this.Focus();
			}

			// pos_x and pos_y are panel pixels corrected by the _f2fb_ offset; later code divides
			// them by zoom to get drawing units. Example: evt.X 250, offset X -50 and zoom 2 give
			// pos_x 300, which is 150 drawing units. Where pixels are kept, as in last_up_point,
			// comparisons are made in pixels.
			System.Drawing.Point scroll = _f2fb_;
			int pos_x = evt.X - scroll.X;
			int pos_y = evt.Y - scroll.Y;

			// Measuring-tool handling, entered only when the Diagnosis feature check passes. Each
			// path in it either returns or falls through to the general code below, and exceptions
			// inside it end the block silently.
			if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis))
			{
				// measuring tool section
				try
				{
					// In mode _e25_, an object of type _e13c_ whose saved position _f2720_ still
					// lies within 2 units of its origin was not really dragged, so the parent is
					// notified through _f1664_ and _f1668_ as for a plain click.
					if (_f296_ == EditMode._e25_ && _f2b6_ != null &&
						_f2b6_._f26c6_ == FTObject.ObjectType._e13c_ && FTCompare._f2fe2_(_f2b6_.GraphProps._f2720_, _f2b6_.GraphProps.origin, 2))
					{
						// move only moved the measuring tool, so note as normal mouse up
						ParentWnd._f1664_(_f288_, _f2b6_, null, 0, -1);
						ParentWnd._f1668_(_f288_, _f2b6_);
					}

					try
					{
						// check if drop target connector may belong to measuring tool component
						if (_f2ae_ != null) if (_f4ca_() || _f4cb_()) if (_f2ae_.connection == null && _f2ae_.component._f26c6_ == FTObject.ObjectType._e133_)
									{
										// The drop connector is unconnected but sits on an _e133_
										// component. The loop switches to the first connector of
										// that component that has a connection and stops there. If
										// none is connected, _f2ae_ stays as it was.
										foreach (FTConnector t_con in _f2ae_.component)
										{
											if (t_con.connection != null)
											{
												_f2ae_ = t_con;
												break;
											}
										}
									}
					}
					catch { }

					try
					{
						// set sensor or meter's drop connector
						try
						{
							// && binds tighter than ||, so this reads as (_f4cb_() and _f29c_ > 0)
							// or _f4ca_(). When no connector was hit but a line _f2af_ was, _f52c_
							// supplies the drop connector from that line at the release point in
							// drawing units.
							if (_f4cb_() && _f29c_ > 0 || _f4ca_())
								if (_f2ae_ == null && _f2af_ != null) _f2ae_ = _f52c_(new PointD(pos_x / zoom, pos_y / zoom), _f2af_);
						}
						catch { }

						// drop a sensor or meter on its object
						if (_f4cb_() && _f2ae_ == null)
						{
							// Release with _f4cb_ and no drop connector. When a component id
							// _f29c_ is pending, the slot of _f2ad2_ owned by the current mode is
							// cleared: _e26_ uses index 0, _e27_ index 1, _e28_ index 2.
							if (_f29c_ > 0)
							{
								// remove dropped sensor or meter's connectors not present on object
								FTComponent table = _f288_._f3e2_(_f29c_);
								// A slot is only touched when it holds a non-zero id. The snapshot
								// from _f21d5_ comes before the change, and _f220a_ records it
								// under the ~DeleteMeasuringTip key. A null component skips
								// everything except the cleanup below.
								if (table != null)
									if ((_f296_ == EditMode._e26_ && table._e13c_._f2ad2_[0] != 0) ||
										 (_f296_ == EditMode._e27_ && table._e13c_._f2ad2_[1] != 0) ||
										 (_f296_ == EditMode._e28_ && table._e13c_._f2ad2_[2] != 0))
									{
										_f288_._f21d5_();
										if (_f296_ == EditMode._e26_) table._e13c_._f2ad2_[0] = 0;
										if (_f296_ == EditMode._e27_) table._e13c_._f2ad2_[1] = 0;
										if (_f296_ == EditMode._e28_) table._e13c_._f2ad2_[2] = 0;
										_f288_._f220a_("~DeleteMeasuringTip", true);
										table._e13c_._f2900_ = 0;

										// When the component still has no measuring type in
										// _f2901_, _f54e_(false) runs after the slot is cleared.
										if (table._e13c_._f2901_ == FTComponent._c143_._ce7_.None) _f54e_(false);
									}
							}
							// This cleanup runs whether or not a slot was cleared, and the return
							// keeps the release from reaching the selection code.
							_f545_();
							ParentWnd._f121a_();
							InvalidateAllViews(false);
							return;
						}

						// drop a key on its object
						if (_f2ae_ != null && _f29c_ > 0)
						{
							// Pending component plus drop connector: the connector id goes into
							// the slot of the current mode. _f4ce_ must accept the connector, and
							// on an _e133_ component _f2acf_ must also accept the component's
							// measuring type.
							FTComponent comp_sel = _f288_._f3e2_(_f29c_);
							if (comp_sel != null)
							{
								// if meter, find and set type for correct connector
								if (_f4ce_(_f2ae_))
									if (_f2ae_.component._f26c6_ != FTObject.ObjectType._e133_ ||
										FTComponent._c143_._f2acf_(comp_sel._e13c_._f2901_))
									{
										// Only components whose _c297_ is _e16b_ get their type
										// matched to the target medium. Hydraulic targets turn
										// AbsolutePressure into RelativePressure and
										// PneumaticMassFlow into HydraulicFlow; pneumatic targets
										// do the reverse. auto_set also starts true when no type
										// was set yet.
										if (comp_sel._e13c_._c297_ == FTObject._c297_._e16b_)
										{
											bool auto_set = comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.None;
											// set appropiate sensor key when dropping over a component of different type
											if (_f2ae_._f1d68_ == FTObject._c297_.Hydraulic && comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.AbsolutePressure)
											{
												comp_sel._e13c_._f2901_ = FTComponent._c143_._ce7_.RelativePressure;
												auto_set = true;
											}
											if (_f2ae_._f1d68_ == FTObject._c297_.Hydraulic && comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.PneumaticMassFlow)
											{
												comp_sel._e13c_._f2901_ = FTComponent._c143_._ce7_.HydraulicFlow;
												auto_set = true;
											}
											if (_f2ae_._f1d68_ == FTObject._c297_.Pneumatic && comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.RelativePressure)
											{
												comp_sel._e13c_._f2901_ = FTComponent._c143_._ce7_.AbsolutePressure;
												auto_set = true;
											}
											if (_f2ae_._f1d68_ == FTObject._c297_.Pneumatic && comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.HydraulicFlow)
											{
												comp_sel._e13c_._f2901_ = FTComponent._c143_._ce7_.PneumaticMassFlow;
												auto_set = true;
											}

											// set appropiate unit according to sensor selection
											if (auto_set)
											{
												// The display unit and the second unit are looked up
												// by the new type in the two mapping tables and
												// turned into parameter units by GetParameterUnit.
												// They are only rewritten when the type was set or
												// changed here.
												string t_mu = FTComponent._c143_.MeasuringDisplayUnitMapping[comp_sel._e13c_._f2901_];
												comp_sel._e13c_.param.unit = _c166_._c167_._c171_.GetParameterUnit(t_mu);

												string t_mo = FTComponent._c143_.MeasuringMoUnitMapping[comp_sel._e13c_._f2901_];
												comp_sel._e13c_.param._f4f5_ = _c166_._c167_._c171_.GetParameterUnit(t_mo);
											}
										}

										// Every snapshot and record call in this branch depends on
										// _f203a_ being None.
										if (_f288_._f203a_ == FTCircuit._f2039_.None) _f288_._f21d5_();
										bool ok = false;
										// At most one of these modes matches. In any other mode ok
										// stays false, and the branch ends with _f220c_.
										if (_f296_ == EditMode._e26_)
										{
											comp_sel._e13c_._f2ad2_[0] = _f2ae_.ID;
											ok = true;
										}
										if (_f296_ == EditMode._e27_)
										{
											comp_sel._e13c_._f2ad2_[1] = _f2ae_.ID;
											ok = true;
										}
										if (_f296_ == EditMode._e28_)
										{
											comp_sel._e13c_._f2ad2_[2] = _f2ae_.ID;
											ok = true;
										}

										if (ok)
										{
											comp_sel._e13c_._f2900_ = 0;

											// Placement goes on while the type is still None or
											// _f2adc_ exceeds _f2ad4_. The mode then moves to the
											// first empty slot, so the next drop fills it.
											// Example: slots {12, 0, 0} switch to _e27_. With all
											// three slots filled, the mode stays as it is.
											if (comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.None ||
												comp_sel._e13c_._f2adc_ > comp_sel._e13c_._f2ad4_)
											{
												if (comp_sel._e13c_._f2ad2_[0] == 0) _f296_ = EditMode._e26_;
												else if (comp_sel._e13c_._f2ad2_[1] == 0) _f296_ = EditMode._e27_;
												else if (comp_sel._e13c_._f2ad2_[2] == 0) _f296_ = EditMode._e28_;
											}
											else
											{
												// drop done
												_f29e_ = _f298_.NormalMode;
												// Placement is complete: the modes, the pending id
												// and all draw points are reset to zero, so the next
												// press starts fresh.
												_f296_ = EditMode.NormalMode;
												_f29c_ = 0;
												this.draw_point4 = this.draw_point3 = this.draw_point2 = _f29a_ = new PointD(0, 0);
												if (_f288_._f203a_ == FTCircuit._f2039_.None) _f288_._f220a_("~SetMeasuringTip", true);

												if (comp_sel._e13c_._f2901_ == FTComponent._c143_._ce7_.None) _f54e_(false);
											}

											InvalidateAllViews(false);
											ParentWnd._f121a_();
											InvalidateAllViews(false);
										}
										else
											if (_f288_._f203a_ == FTCircuit._f2039_.None) _f288_._f220c_();
									}
								// The return happens whenever the pending component exists, even
								// if the connector failed the checks. Only a missing component
								// falls through to the meter code below.
								return;
							}
						}
					}
					catch { }

					try
					{
						// _f4ca_ builds a meter from connector clicks. The first click stores the
						// connector id in _f29b_ and its center in _f29a_; later clicks fill
						// connector2ID and then connector3ID. Later connectors must share _f1d68_
						// with the first one, and the third is only taken when _f3d8_ returns an
						// Electric first connector.
						if (_f4ca_())
						{
							if (_f2ae_ != null && _f4ce_(_f2ae_))
								if (edit_vmeter_type == FTComponent._c143_._ce7_.None ||
									FTComponent._c143_._f2ad0_(edit_vmeter_type, _f29b_, connector2ID, connector3ID))
									if (_f2ae_.component._f26c6_ != FTObject.ObjectType._e133_ ||
										FTComponent._c143_._f2acf_(edit_vmeter_type))
									{
										_f288_._f3fb_();
										if (_f29b_ < 1)
										{
											_f29a_ = _f2ae_.Center;
											_f29b_ = _f2ae_.ID;
											// correct type when dropping over component of different hydraulic/pneumatic type
											if (_f2ae_._f1d68_ == FTObject._c297_.Hydraulic)
											{
												if (edit_vmeter_type == FTComponent._c143_._ce7_.AbsolutePressure) edit_vmeter_type = FTComponent._c143_._ce7_.RelativePressure;
												if (edit_vmeter_type == FTComponent._c143_._ce7_.PneumaticMassFlow) edit_vmeter_type = FTComponent._c143_._ce7_.HydraulicFlow;
											}
										}
										else
										{
											if (connector2ID < 1)
											{
												FTConnector conn = _f288_._f3f8_(_f29b_);
												if (conn != null && conn._f1d68_ == _f2ae_._f1d68_)
												{
													this.draw_point2 = _f2ae_.Center;
													connector2ID = _f2ae_.ID;
												}
											}
											else if (connector3ID < 1)
											{
												FTConnector conn = _f288_._f3f8_(_f29b_);
												if (conn != null && conn._f1d68_ == _f2ae_._f1d68_)
												{
													_f3d8_(out FTConnector con_a, out FTConnector con_b, out FTConnector con_c);
													if (con_a != null && con_a._f1d68_ == FTObject._c297_.Electric)
													{
														this.draw_point3 = _f2ae_.Center;
														connector3ID = _f2ae_.ID;
													}
												}
											}
										}
									}

							// A release on empty space before any connector creates a
							// free-standing meter at that point. The type decides the medium and
							// how many connector slots are reserved: two for CurrentVoltage, and
							// one each for CurrentCurrent, AbsolutePressure and PneumaticMassFlow.
							// Other types leave tp as NA and conn_ids as null.
							if (_f2ae_ == null && _f29b_ < 1)
							{
								FTObject._c297_ tp = FTObject._c297_.NA;
								long[] conn_ids = null;

								if (edit_vmeter_type == FTComponent._c143_._ce7_.CurrentVoltage) { tp = FTObject._c297_.Electric; conn_ids = new long[2]; }
								if (edit_vmeter_type == FTComponent._c143_._ce7_.CurrentCurrent) { tp = FTObject._c297_.Electric; conn_ids = new long[1]; }
								if (edit_vmeter_type == FTComponent._c143_._ce7_.AbsolutePressure) { tp = FTObject._c297_._e16b_; conn_ids = new long[1]; }
								if (edit_vmeter_type == FTComponent._c143_._ce7_.PneumaticMassFlow) { tp = FTObject._c297_._e16b_; conn_ids = new long[1]; }

								_f3fb_();
								FTComponent t_vm = _f52d_(new PointD(pos_x / zoom, pos_y / zoom), conn_ids, tp, edit_vmeter_type);
								// With a result and a chosen type, the mode becomes _e26_ and
								// _f29c_ takes the new id. Later drops on a connector then run the
								// key-drop branch above, which attaches it.
								if (t_vm != null && edit_vmeter_type != FTComponent._c143_._ce7_.None)
								{
									_f296_ = EditMode._e26_;
									_f29c_ = t_vm.ID;
								}
								// The type is cleared on every path, so the next free-standing
								// meter starts without one.
								edit_vmeter_type = FTComponent._c143_._ce7_.None;

								return;
							}

							// A release on empty space after at least one connector was picked
							// finishes the meter there with the one to three collected ids. This
							// needs nothing grabbed, or a grabbed object whose _f2747_ equals
							// Static. If _f3d8_ gives no first connector, _f545_ abandons the
							// placement.
							if (_f2ae_ == null)
								if (_f2b6_ == null || _f2b6_.GraphProps._f2747_ == FTComponent.ComponentGraphics._f273c_.Static)
									if (_f29b_ > 0)
									{
										this.draw_point4 = new PointD(pos_x / zoom, pos_y / zoom);
										List<long> t_conn = new List<long>(3) { _f29b_ };
										if (connector2ID > 0) t_conn.Add(connector2ID);
										if (connector3ID > 0) t_conn.Add(connector3ID);
										_f3d8_(out FTConnector con_a, out FTConnector con_b, out FTConnector con_c);
										if (con_a != null) _f52d_(this.draw_point4, t_conn.ToArray(), con_a._f1d68_, edit_vmeter_type);
										else _f545_();
									}

							// Every _f4ca_ release ends here, so meter placement never reaches the
							// general code.
							return;
						}
					}
					catch { }
				}
				catch { }
			}

			// While _f203a_ is not None, editing is off; this is the state in which the relocate
			// branch warns with ~MessageOperationNotPossibleInSimulationMode. Apart from mode
			// _e1c_, the release then only hit-tests and reports the object under the cursor.
			if (_f288_._f203a_ != FTCircuit._f2039_.None && _f296_ != EditMode._e1c_)
			{
				// A measuring drag in _e25_ under Diagnosis is simply dropped: the drag flag,
				// _f2b8_ and the press rectangle are cleared.
				if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && _f296_ == EditMode._e25_)
				{
					_f28f_ = false;
					_f2b8_ = null;
					_f291_ = new Rectangle();
					_f296_ = EditMode.NormalMode;
					ParentWnd._f121a_();
					return;
				}

				// The hit test uses drawing units with float division and fills _f2be_, _f2bf_ and
				// _f2c0_. The found object replaces _f2b6_ and goes to the parent through _f1668_.
				_f2b6_ = _f3e2_((float)pos_x / zoom, (float)pos_y / zoom, zoom, out _f2be_, out _f2bf_, out _f2c0_, true, false, true, true, (Panel)sender);
				ParentWnd._f1668_(_f288_, _f2b6_);
				_f52e_(pos_x, pos_y);
				return;
			}

			// Unselect all objects not clicked on with ctrl
			ParentWnd._f1212_(this);

			// _f1203_ finds the view under the cursor from the screen position. Three conditions
			// together set relocate, which cancels the drag further down: the release is over
			// another view or over none, it does not come from _f2e9_ or _f2e8_, and the mode is
			// not _e6_.
			_c17_ t_view = ParentWnd._f1203_(DrawPanel.PointToScreen(evt.Location));

			FTConnector pending_connector = null;
			bool relocate = false;
			if (t_view != this && sender != _f2e9_ && sender != _f2e8_ && _f296_ != EditMode._e6_)
				relocate = true;

			// Set layer of clicked logo switch or output
			if (t_view != null && t_view._f2a7_ > 0)
			{
				// Pasting into a view whose _f2a7_ names a parent component: each copy in _f28e_
				// is checked against that part. Copies with the switch or output model names are
				// also given a free label.
				FTComponent t_part = t_view._f288_._f3e2_(t_view._f2a7_);
				if (t_part != null && _f28e_ != null)
				{
					// _f37f_ and _f380_ on the part select which kinds of child it accepts. A copy
					// with _f2a73_ needs _f2a71_ for the first and _f2a72_ for the second, the
					// same test the arrow selection uses further down.
					bool t_swi = t_part._f37f_;
					bool t_swq = t_part._f380_;

					Dictionary<int, bool> i_ids = new Dictionary<int, bool>();
					Dictionary<int, bool> q_ids = new Dictionary<int, bool>();
					// Only a part with _f37f_ collects the numbers already used in its children's
					// connector labels: I5 records 5 in i_ids, and Q3 records 3 in q_ids. Labels
					// shorter than two characters, or with a non-numeric tail, are skipped. For
					// any other part, both sets start empty.
					if (t_swi)
					{
						foreach (FTComponent t_comp in _f288_.Components)
						{
							try
							{
								if (t_comp._f2a3b_ != t_part) continue;
								if (t_comp._f2633_ != null && t_comp._f2633_.MoName != null &&
									(t_comp._f2633_.MoName == "Digital.Logo.Switch" || t_comp._f2633_.MoName == "Digital.Logo.OutputQ"))
								{
									t_comp.GraphProps._f2763_("con_line");
									FTConnector t_conn = t_comp._f2afc_("A");
									if (t_conn != null && !string.IsNullOrEmpty(t_conn.label) && t_conn.label.Length > 1)
									{
										int t_id;
										if (t_conn.label.Substring(0, 1) == "I" && int.TryParse(t_conn.label.Substring(1), out t_id)) i_ids[t_id] = true;
										if (t_conn.label.Substring(0, 1) == "Q" && int.TryParse(t_conn.label.Substring(1), out t_id)) q_ids[t_id] = true;
									}
								}
							}
							catch { }
						}
					}

					int max_id = 16;  // Max id before error, LOGO has either 8 or 16 inputs/outputs
					// With _f37f_, the bound comes from _f2af0_: 34 gives (34 - 2) / 2 = 16, and
					// 18 gives 8. Otherwise it stays 16.
					if (t_swi) max_id = (t_part._f2af0_ - 2) / 2;

					// The first copy the part cannot take sets relocate and stops the loop. Copies
					// handled before it keep their new labels and hidden graphics.
					foreach (FTComponent t_comp in _f28e_)
					{
						if (t_swi && t_comp._f2a73_ && !t_comp._f2a71_)
						{
							relocate = true;
							break;
						}
						if (t_swq && t_comp._f2a73_ && !t_comp._f2a72_)
						{
							relocate = true;
							break;
						}

						// Set layer for copied switches and outputs that are not connected so they do not overlap with another logo object (in group)
						try
						{
							if (t_comp._f2633_ != null && t_comp._f2633_.MoName != null &&
								(t_comp._f2633_.MoName == "Digital.Logo.Switch" || t_comp._f2633_.MoName == "Digital.Logo.OutputQ"))
							{
								FTConnector t_conn = t_comp._f2afc_("A");
								if (t_conn != null && t_conn.connection == null)
								{
									// An empty or one-character label gets the lowest free number
									// below max_id for its letter, and that number is reserved at
									// once. Example: i_ids {0, 1, 3} gives I2, and the next copy
									// gets I4. When every number below max_id is taken, t_id stays
									// 0 and the label becomes I0 or Q0.
									if (t_conn.label == null || t_conn.label.Length < 2)
									{
										string t_letter = t_comp._f2633_.MoName.StartsWith("Digital.Logo.Switch") ? "I" : "Q";
										Dictionary<int, bool> t_ids = t_letter == "I" ? i_ids : q_ids;
										int t_id = 0;
										for (int i = 0; i < max_id; i++)
											if (!t_ids.ContainsKey(i))
											{
												t_id = i;
												t_ids[t_id] = true;
												break;
											}

										t_conn.label = t_letter + t_id;
									}

									// For unconnected copies, the con_line graphic and the
									// connector itself are hidden, whether they were relabelled or
									// not.
									FTComponent.ComponentGraphics._c12c_ t_gr = t_comp.GraphProps._f2763_("con_line");
									t_gr.visible = false;

									t_conn.GraphProps.visible = false;
								}
							}
						}
						catch { }
					}
				}
			}

			// Cancels the drag with _f545_, _f220c_, a parent refresh and a full repaint. The
			// warning appears only when the target view's circuit has _f203a_ set; a release
			// outside every view cancels silently.
			if (relocate)
			{
				_f545_();
				_f288_._f220c_();

				ParentWnd._f806_._f7b9_();
				InvalidateAllViews(true);
				if (t_view != null && t_view._f288_._f203a_ != FTCircuit._f2039_.None)
					MessageBox.Show(SharedResources.TransProg("~MessageOperationNotPossibleInSimulationMode"),
									"FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			// *****
			if (_f296_ == EditMode.NormalMode && _f2b6_ != null && _f2b7_ != null && _f4da_(_f2b6_.GraphProps.layer))
				try
				{
					// _f2b7_ holds references separated by ';'. Each is a single leading character
					// followed by an object id, which Substring(1) parses. This runs only in
					// NormalMode, with a grabbed object on a layer that _f4da_ accepts. Several
					// entries open a chooser; a single entry is followed directly.
					String[] vals = _f2b7_.Split(";".ToCharArray());
					if (vals.Length > 1)
					{
						List<_cc1_._cc2_> list = new List<_cc1_._cc2_>();
						List<String> list_vals = new List<String>();
						foreach (String h in vals)
						{
							// Each id is looked up in this circuit first, then in the project
							// returned by _f7d6_. Only components are offered, and list_vals keeps
							// the raw entries in the same order as the dialog rows, so the chosen
							// index maps back to its entry. Unparsable entries and ids that are
							// not found are skipped.
							if (long.TryParse(h.Substring(1), out long list_id))
							{
								FTProject t_project = null;
								FTCircuit cir = _f288_;
								FTObject obj = _f288_._f21f3_(list_id);
								if (obj == null && ((t_project = ParentWnd._f7d6_(_f288_)) != null)) obj = t_project._f21f3_(list_id, out cir);

								if (obj != null)
								{
									if (obj is FTComponent)
									{
										FTComponent comp = (FTComponent)obj;
										list.Add(new _cc1_._cc2_(comp.GetBitmap(null, 64, 64, 1), comp.designation, comp.DKI.description));
										list_vals.Add(h);
									}
								}
							}
						}

						if (list.Count > 0)
						{
							_cc1_ t_dialog = new _cc1_(list);

							// The preview bitmaps are disposed once the dialog closes, whatever
							// its result. Cancel returns without a jump; OK writes the chosen
							// entry into vals[0] for the code below.
							DialogResult ok = t_dialog.ShowDialog();
							try
							{
								foreach (_cc1_._cc2_ h in list) h.bmp.Dispose();
							}
							catch { }
							if (ok == DialogResult.OK) vals[0] = list_vals[t_dialog._f1ced_];
							else return;
						}
					}

					// The target's type decides the jump: a component goes to _f11f9_, a connector
					// to _f11fa_, a line to _f11fb_. Each resets the cursor, calls _f220c_ and
					// returns. Any other object type falls through to the code below.
					if (vals.Length > 0 && long.TryParse(vals[0].Substring(1), out long object_id))
					{
						FTProject t_project = null;
						FTCircuit t_circuit = _f288_;
						FTObject t_object = _f288_._f21f3_(object_id);
						if (t_object == null && ((t_project = ParentWnd._f7d6_(_f288_)) != null)) t_object = t_project._f21f3_(object_id, out t_circuit);

						if (t_object != null)
						{
							if (t_object is FTComponent)
							{
								FTComponent t_component = (FTComponent)t_object;
								ParentWnd._f11f9_(t_component);
								_f32e_(Cursors.Default);
								_f288_._f220c_();
								return;
							}
							if (t_object is FTConnector)
							{
								FTConnector t_connector = (FTConnector)t_object;
								ParentWnd._f11fa_(t_connector);
								_f32e_(Cursors.Default);
								_f288_._f220c_();
								return;
							}
							if (t_object is FTLine)
							{
								FTLine t_line = (FTLine)t_object;
								ParentWnd._f11fb_(t_line);
								_f32e_(Cursors.Default);
								_f288_._f220c_();
								return;
							}
						}
						else
						{
							// An id equal to this circuit's own does nothing. Otherwise, when
							// there is a project, _f32c0_ may return a circuit with that id, and
							// the parent opens it.
							if (_f288_.ID == object_id) return;

							// Open circuit (page) when it has been deleted
							if (t_project != null)
							{
								FTCircuit security_circuit = t_project._f32c0_(object_id);
								if (security_circuit != null)
								{
									ParentWnd._f13d2_(security_circuit, -1, true);
									return;
								}
							}
						}
					}
				}
				catch { }
			// *****

			double snap = (10d / zoom) + 1;
			// snap is about ten screen pixels plus one unit, measured in drawing units: 6 at zoom
			// 2 and 21 at zoom 0.5. The differences compare the release with the press corner of
			// _f291_.
			double diff_x = System.Math.Abs(_f291_.X - pos_x / zoom);
			double diff_y = System.Math.Abs(_f291_.Y - pos_y / zoom);

			// For these modes, a release within snap of the press returns early and leaves the
			// drawing state unchanged, unless _f29e_ has already reached _e31_. The next group
			// needs _e32_, and _e21_ needs _e33_.
			if (_f296_ == EditMode._ee_ || _f296_ == EditMode._e10_ || _f296_ == EditMode._e23_ ||
             _f296_ == EditMode.DrawPolyLine || _f296_ == EditMode.DrawRectangle || _f296_ == EditMode.DrawCircle)
				if (diff_x < snap && diff_y < snap && _f29e_ != _f298_._e31_) return;

			if (_f296_ == EditMode.DrawEllipse || _f296_ == EditMode._e1e_ || _f296_ == EditMode._e1f_ ||
             _f296_ == EditMode._e20_ || _f296_ == EditMode._e22_)
				if (diff_x < snap && diff_y < snap && _f29e_ != _f298_._e32_) return;

			if (_f296_ == EditMode._e21_ && diff_x < snap && diff_y < snap && _f29e_ != _f298_._e33_) return;

			// Zoom to the dragged rectangle. It is normalised first, so X 100 with Width -40
			// becomes X 60 with Width 40. Then it is widened or heightened symmetrically to match
			// the panel's aspect ratio.
			if (_f296_ == EditMode._e1c_)
			{
				try
				{
					double x1 = 0;
					double y1 = 0;
					RectangleD v_view_1 = new RectangleD(x1, y1, DrawPanel.ClientRectangle.Width / zoom, DrawPanel.ClientRectangle.Height / zoom);

					RectangleD f_bound = new RectangleD(_f291_);

					if (f_bound.Width < 0)
					{
						f_bound.X += f_bound.Width;
						f_bound.Width = -f_bound.Width;
					}
					if (f_bound.Height < 0)
					{
						f_bound.Y += f_bound.Height;
						f_bound.Height = -f_bound.Height;
					}

					// Example: a panel of 800 x 400 at zoom 1 and a box of 100 x 100. extra_width
					// = 100 / 400 * 800 - 100 = 100, so the box becomes 200 wide and moves 50
					// left. extra_height = 100 / 800 * 400 - 100 = -50, so the height is kept.
					double extra_width = f_bound.Height / v_view_1.Height * v_view_1.Width - f_bound.Width;
					double extra_height = f_bound.Width / v_view_1.Width * v_view_1.Height - f_bound.Height;

					if (extra_width > 0)
					{
						f_bound.X -= extra_width / 2;
						f_bound.Width += extra_width;
					}
					if (extra_height > 0)
					{
						f_bound.Y -= extra_height / 2;
						f_bound.Height += extra_height;
					}

					RectangleD v_view = new RectangleD(f_bound.X, f_bound.Y, f_bound.Width, f_bound.Height);

					// An axis under 2 units keeps the current zoom; otherwise the factor is panel
					// size / box size, 800 / 200 = 4 in the example. The smaller factor wins and
					// is clamped between _f289_ and _f28a_. _f315_ then gets it together with the
					// box corner scaled by it.
					double zoom_1 = v_view.Width < 2 ? zoom : DrawPanel.ClientRectangle.Width / v_view.Width;
					double zoom_3 = v_view.Height < 2 ? zoom : DrawPanel.ClientRectangle.Height / v_view.Height;
					double zoom_2 = System.Math.Min(zoom_1, zoom_3);

					if (zoom_2 < _f289_) zoom_2 = _f289_;
					if (zoom_2 > _f28a_) zoom_2 = _f28a_;

					_f315_(zoom_2, new PointD(f_bound.X * zoom_2, f_bound.Y * zoom_2));
				}
				catch { }
				// Repaints even when the zoom failed. There is no return, so the release goes on
				// into the general code below.
				this.Invalidate();
			}

			if (!this.Focused) { ParentWnd.Focus(); this.Focus(); }

			try
			{
				// From here the handler runs inside one try block; any exception skips the final
				// mode reset and repaint.
				_f358_(false);
				EditMode top_mode = EditMode.NormalMode;
				// Resets before any branch: _f292_ is emptied and _f641_ hidden. undo_id starts at
				// -1, meaning no step recorded yet, and top_mode at NormalMode, which stays the
				// next mode unless a branch changes it.
				_f292_ = new Rectangle(0, 0, 0, 0);
				_f288_._f2171_();
				_f641_.Hide(DrawPanel);
				int undo_id = -1;
				_f28f_ = false;

				// _f52e_ runs before the edit check, so it also runs on circuits that cannot be
				// edited.
				_f52e_(pos_x, pos_y);

				// A circuit with _f2034_ set, or with WBT_NOEDIT in _f261b_, takes no edits.
				// Pending copies are cleared, and the handler returns after _f545_ and a repaint.
				if (_f288_._f2034_ || ((_f288_._f1ba5_._f261b_ & _f2616_.WBT_NOEDIT) != 0))
				{
					if (_f28e_ != null) _f28e_.Clear();
					_f545_();
					InvalidateAllViews(false);
					return;
				}

				// *****
				PointD p_point = new PointD();
				// p_point and p_point_5 start at (0, 0), which later code reads as not set by
				// testing X > 0 and Y > 0, or X < 1 and Y < 1. They can take the centers of the
				// temporary objects _f2c1_ and _f2c2_ before _f3ff_ is called on each by ref.
				PointD p_point_5 = new PointD();

				if (_f2c1_ != null)
				{
					try
					{
						// If _f2ac_ is already connected, its partner's center is taken and
						// _f2b41_ runs on _f2ac_. Otherwise a line hit in _f2af_ makes the
						// temporary object's center the point.
						if (_f2ac_ != null && _f2ac_.connection != null)
						{
							p_point = _f2ac_.connection.Center;
							_f2ac_._f2b41_();
						}
						else if (_f2af_ != null) p_point = _f2c1_.GraphProps.center;
					}
					catch { }
					_f3ff_(ref _f2c1_);
				}
				if (_f2c2_ != null)
				{
					if (_f2af_ != null) p_point_5 = _f2c2_.GraphProps.center;
					_f3ff_(ref _f2c2_);
				}
				// *****

				if (_f296_ == EditMode._e1b_)
				{
					try
					{
						// Hit test at the release point in drawing units. For an _e136_ component
						// with an index in _f2bf_, Layers[0]._f28ae_ decides whether _f276d_ runs
						// and ~ActionEditPolyLine is recorded; any other outcome calls _f220c_.
						// The tool ends in NormalMode either way.
						FTComponent component = _f3e2_((float)pos_x / zoom, (float)pos_y / zoom, zoom, out _f2be_, out _f2bf_, out _f2c0_, false, false, false, false, (Panel)sender);
						if (component != null && component._f26c6_ == FTObject.ObjectType._e136_ && _f2bf_ >= 0)
							if (component.GraphProps.Layers[0]._f28ae_(_f2bf_))
							{
								component.GraphProps._f276d_();
								top_mode = EditMode.NormalMode;
								_f288_.SetChangedFlag();
								undo_id = _f288_._f220a_("~ActionEditPolyLine", true);
							}
							else
								_f288_._f220c_();
					}
					catch { _f288_._f220c_(); }
				}


				// Mode _eb_ places a connector. The connector and component tests use the press
				// point _f29a_, while the line test uses the release point. There are three
				// outcomes: insert into a line, add to a component, or warn.
				if (_f296_ == EditMode._eb_)
				{
					try
					{
						double x = _f29a_.X;
						double y = _f29a_.Y;

						FTConnector target = _f3f8_(x, y, false, true, FTObject._c297_.NA);
						FTLine t_line = _f3f4_((float)pos_x / zoom, (float)pos_y / zoom, out int index, false, null, _f299_);
						FTComponent t_comp = _f3e2_(x, y, zoom, out _f2be_, out _f2bf_, out _f2c0_, true, false, false, false, (Panel)sender);

						if (target == null && t_line != null)
						{
							_f288_._f21d5_(true);
							try
							{
								// px and py start at 0. Unless Ctrl is held, _f21c0_ fills them
								// through ref. They are then added to the release position in
								// drawing units, so with Ctrl held the raw position is used.
								double px = 0, py = 0;
								// Snap draw point X and Y
								if ((ModifierKeys & Keys.Control) != Keys.Control)
									_f288_._f21c0_(pos_x, pos_y, zoom, ref px, ref py, out _s17_[] v, out _s17_[] h, ParentWnd._f11e2_._f112e_(_f288_._f1ddc_), ParentWnd._f11e2_._f1130_(),
												  out _f2db_, ParentWnd._f11e2_._f1131_, _f2a7_);

								px += pos_x / zoom;
								py += pos_y / zoom;

								FTComponent t = t_line._f26b7_(_f288_, index, px, py, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								undo_id = _f288_._f220a_("~ActionDefineConnector", true);
								// If a connector of the line's medium now exists at that point,
								// the inserted component t is selected alone. A second snapshot
								// then lets _f4ef_ add connection lines as their own step; if it
								// adds none, the snapshot is dropped.
								target = _f3f8_(px, py, true, true, t_line.connector._f1d68_);
								if (target != null)
								{
									if (t != null)
									{
										_f288_._f3fb_();
										t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
									}
									_f288_._f21d5_();
									if (_f4ef_()) undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
									else _f288_._f220c_();
								}

								// _f297_ keeps a tool active: when it is set, top_mode repeats the
								// current mode; otherwise the view returns to NormalMode. The
								// creation branches below follow the same rule.
								if (_f297_) top_mode = EditMode._eb_;
								else top_mode = EditMode.NormalMode;
								_f288_.SetChangedFlag();
							}
							catch
							{
								_f288_._f220c_();
							}
						}
						else if (target == null && t_line == null && t_comp != null && t_comp.GraphProps != null && t_comp.GraphProps.Layers != null)
						{
							// if no connector or line is selected draw connector on part of given component
							_f288_._f21d5_(true);

							// A component without layers gets a default layer first, because the
							// connector is attached to Layers[0].
							if (t_comp.GraphProps.Layers.Length < 1) t_comp.GraphProps._f275e_("default");

							try
							{
								// The press point becomes an offset from the component center.
								// Origin (100, 50) with extent 40 x 20 gives center (120, 60), and
								// a press at (130, 60) gives an offset of (10, 0). _f26ca_ applies
								// the negated rotation; it is called with 1 for the value stored
								// as x and 0 for the one stored as y.
								double rx = t_comp.GraphProps.origin.X + t_comp.GraphProps.extent.Width / 2;
								double ry = t_comp.GraphProps.origin.Y + t_comp.GraphProps.extent.Height / 2;

								double rx2 = x - rx;
								double ry2 = y - ry;

								double rx3 = FTObject._f26ca_(1, -t_comp.GraphProps.rotation, rx2, ry2);
								double ry3 = FTObject._f26ca_(0, -t_comp.GraphProps.rotation, rx2, ry2);

								FTConnector t_conn = new FTConnector(_f299_);
								// Connectors of medium _e1d4_ get a target descriptor with a fixed
								// identifier and description key.
								if (_f299_ == FTObject._c297_._e1d4_)
								{
									t_conn._f2b19_ = new FTConnector._c144_();
									t_conn._f2b19_._f8e2_ = "solenoid-valve-coil-target";
									t_conn._f2b19_.description = "~ElectricValveActuation";
								}
								t_conn.GraphProps.extent = new _s19_(10, 10);
								FTComponent.ComponentGraphics._c12c_ t_gr = t_comp.GraphProps.Layers[0];
								// The connector position is the rotated offset divided by _f0_ and
								// _f1_, then shifted by the reference point of Layers[0].
								t_conn.GraphProps._f2b0c_ = new PointD(rx3 / t_comp.GraphProps._f0_ - t_gr.reference_x, ry3 / t_comp.GraphProps._f1_ - t_gr.reference_y);
								t_comp.AddConnector(t_gr, t_conn);
							}
							catch { _f288_._f220c_(); }

							if (_f297_) top_mode = EditMode._eb_;
							else top_mode = EditMode.NormalMode;
							_f288_.SetChangedFlag();
							undo_id = _f288_._f220a_("~ActionDefineConnector", true);
						}
						else
						{
							// Nothing was found at the press point: a warning is shown, and the
							// tool stays active regardless of _f297_.
							MessageBox.Show(SharedResources.TransProg("~MessageNoObjectFound"),
											"FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							top_mode = EditMode._eb_;
						}
					}
					catch { }
				}


				// Mode _ef_ places a potential. A connector at the press point is refused. Empty
				// space is accepted, and so is a line hit whose index lies in 1..Count-1.
				if (_f296_ == EditMode._ef_)
				{
					try
					{
						double x = _f29a_.X;
						double y = _f29a_.Y;
						FTConnector target = _f3f8_(x, y, false, true, FTObject._c297_.NA);
						FTLine t_line = _f3f4_(x, y, out int index, false, null, FTObject._c297_.NA);
						if (target == null && (t_line == null || t_line != null &&
											t_line.GraphProps.point != null && index >= 1 && index < t_line.GraphProps.point.Count))
						{
							_f288_._f21d5_(true);
							try
							{
								FTComponent t = null;
								if (t_line != null)
								{
									// If _f26b0_ returns true, the line is hit-tested again to
									// refresh index before _f26b7_ inserts at it.
									if (t_line._f26b0_()) _f3f4_(x, y, out index, false, null, FTObject._c297_.NA);
									t = t_line._f26b7_(_f288_, index, x, y, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, FTComponent.ComponentGraphics._f2749_.Small);
									t.SetAttribute(FTConst._f2fa9_, "", "");
									t._f26e3_ = true;
								}
								else
									t = _f288_._f24d7_(_f299_, x, y, FTComponent.ComponentGraphics._f2749_.Small, true, _f288_._f3e2_(_f2a7_));
								// Layer rule shared by most creation branches: with _f2098_ set
								// the component keeps its own layer; otherwise it takes the
								// circuit's _f2097_.
								t.GraphProps.layer = _f288_._f2098_ ? t.GraphProps.layer : _f288_._f2097_;

								_f52f_(new FTCircuit._cee_<FTComponent> { t }, true, true, _f288_, ParentWnd._f7d6_(_f288_));
								_f29e_ = _f298_.NormalMode;
								_f288_.SetChangedFlag();
								undo_id = _f288_._f220a_("~ActionSetPotential", true);
							}
							catch
							{
								_f288_._f220c_();
							}
							// A refused spot leads to a warning. OK keeps the tool; Cancel ends
							// it.
							top_mode = EditMode._ef_;
							if (!_f297_) top_mode = EditMode.NormalMode;
						}
						else if (System.Windows.Forms.MessageBox.Show(SharedResources.TransProg("~MessagePotentialsNotOnConnectors"), "FluidSIM", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
							top_mode = EditMode._ef_;
						else top_mode = EditMode.NormalMode;
					}
					catch { }
				}


				// Mode _ec_ places a terminal. A line must also have _f2654_ set. On a line,
				// _f26b9_ inserts the terminal; otherwise _f206c_ creates a free Electric
				// terminal. _f4ed_ receives the terminal after the step is recorded.
				if (_f296_ == EditMode._ec_)
				{
					try
					{
						double x = _f29a_.X;
						double y = _f29a_.Y;
						FTConnector target = _f3f8_(x, y, false, true, FTObject._c297_.NA);
						FTLine t_line = _f3f4_(x, y, out int index, false, null, FTObject._c297_.NA);
						if (target == null && (t_line == null || t_line != null && t_line._f2654_ &&
											t_line.GraphProps.point != null && index >= 1 && index < t_line.GraphProps.point.Count))
						{
							_f288_._f21d5_(true);
							try
							{
								FTComponent t = null;
								if (t_line != null)
								{
									if (t_line._f26b0_()) _f3f4_(x, y, out index, false, null, FTObject._c297_.NA);
									t = t_line._f26b9_(_f288_, index, x, y, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, _f288_._f3e2_(_f2a7_));
								}
								else
									t = _f288_._f206c_(FTObject._c297_.Electric, x, y, 0, _f288_._f3e2_(_f2a7_));
								t.GraphProps.layer = _f288_._f2098_ ? t.GraphProps.layer : _f288_._f2097_;

								_f29e_ = _f298_.NormalMode;
								_f288_.SetChangedFlag();
								undo_id = _f288_._f220a_("~ActionSetTerminal", true);
								_f4ed_(t);
							}
							catch
							{
								_f288_._f220c_();
							}
							top_mode = EditMode._ec_;
							if (!_f297_) top_mode = EditMode.NormalMode;
						}
						else if (System.Windows.Forms.MessageBox.Show(SharedResources.TransProg("~MessagePlaceTerminalsOnElectricalLines"), "FluidSIM", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
							top_mode = EditMode._ec_;
						else top_mode = EditMode.NormalMode;
					}
					catch { }
				}

				// Mode _ed_ places a terminal the same way and can copy reference settings onto
				// it.
				if (_f296_ == EditMode._ed_)
				{
					try
					{
						double x = _f29a_.X;
						double y = _f29a_.Y;
						FTConnector target = _f3f8_(x, y, false, true, FTObject._c297_.NA);
						FTLine t_line = _f3f4_(x, y, out int index, false, null, FTObject._c297_.NA);
						if (target == null && (t_line == null || t_line != null && t_line._f2654_ &&
											t_line.GraphProps.point != null && index >= 1 && index < t_line.GraphProps.point.Count))
						{
							_f288_._f21d5_(true);
							try
							{
								FTComponent t = null;
								if (t_line != null)
								{
									if (t_line._f26b0_()) _f3f4_(x, y, out index, false, null, FTObject._c297_.NA);
									t = t_line._f26b9_(_f288_, index, x, y, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, _f288_._f3e2_(_f2a7_));
								}
								else
									t = _f288_._f206c_(FTObject._c297_.Electric, x, y, 0, _f288_._f3e2_(_f2a7_));

								// With a reference in _f492_, the terminal takes _f493_ as its
								// designation only when _f498_ is set, plus _f496_, _f499_ and
								// layer _f497_. _f205a_ then links it and may update _f493_ by ref
								// for the next placement. Without a reference, the layer rule used
								// elsewhere is not applied.
								if (!string.IsNullOrEmpty(_f492_))
								{
									if (_f498_) t.Terminal.designation = _f493_;
									else t.Terminal.designation = "";
									t.Terminal._f1d88_ = _f496_;
									t.Terminal._f658_ = _f499_;
									t.GraphProps.layer = _f497_;
									// Set external reference
									_f288_._f205a_(_f492_, t, ParentWnd._f7d6_(_f288_), ParentWnd._f11e2_._f118d_, ParentWnd._f11e2_._f118e_, _f498_, ref _f493_, _f494_, _f495_);
								}

								_f29e_ = _f298_.NormalMode;
								_f288_.SetChangedFlag();
								undo_id = _f288_._f220a_("~ActionSetTerminal", true);
							}
							catch
							{
								_f288_._f220c_();
							}
							top_mode = EditMode._ed_;
							if (!_f297_) top_mode = EditMode.NormalMode;
						}
						else if (System.Windows.Forms.MessageBox.Show(SharedResources.TransProg("~MessagePlaceTerminalsOnElectricalLines"), "FluidSIM", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
							top_mode = EditMode._ed_;
						else top_mode = EditMode.NormalMode;
					}
					catch { }
				}

				// Mode _ee_ ends a line drawn from the connector _f2ac_, when _f29e_ is _e30_ or
				// _e31_.
				if (_f296_ == EditMode._ee_)
				{
					if (_f29e_ == _f298_._e30_ || _f29e_ == _f298_._e31_)
					{
						FTCircuit._cee_<FTComponent> compo1 = new FTCircuit._cee_<FTComponent>();
						FTCircuit._cee_<FTComponent> compo2 = new FTCircuit._cee_<FTComponent>();
						this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;
						FTConnector target = _f3f8_((float)pos_x / zoom, (float)pos_y / zoom, false, true, FTObject._c297_.NA);
						FTLine t_line = _f3f4_((float)pos_x / zoom, (float)pos_y / zoom, out int index, true, null, FTObject._c297_.NA);

						if (target == null && t_line == null)
						{
							// Over neither a connector nor a line, a new component is placed at
							// the release point, or at p_point when that is set. In the p_point
							// case, a coordinate that _f2c54_ finds equal to the press point's is
							// replaced by it, so the segment stays on that axis.
							if (p_point.X > 0 && p_point.Y > 0)
							{
								this.draw_point2 = p_point;
								if (FTCompare._f2c54_(this.draw_point2.X, _f29a_.X)) this.draw_point2.X = _f29a_.X;
								if (FTCompare._f2c54_(this.draw_point2.Y, _f29a_.Y)) this.draw_point2.Y = _f29a_.Y;
							}

							// The new component uses the side setting _f1581_ and is joined to
							// _f2ac_ through the connector returned by _f2af3_.
							FTComponent t = _f288_._f24d7_(_f299_, this.draw_point2, ParentWnd._f1581_, true, _f288_._f3e2_(_f2a7_));
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.SetChangedFlag();

							pending_connector = t._f2af3_();
							FTComponent.ComponentGraphics._f2749_ lay = ParentWnd._f1581_;
							FTComponent.ComponentGraphics._f2749_ side = _f2ac_.component.GraphProps._f1100_;

							try
							{
								if (pending_connector != null)
								{
									compo1.Add(_f2ac_.component);
									compo2.Add(t);

									double dx = System.Math.Abs(_f2ac_.Origin.X - pending_connector.Origin.X);
									double dy = System.Math.Abs(_f2ac_.Origin.Y - pending_connector.Origin.Y);
									// For a mostly vertical drag (dy > dx), INTL and INTR on both
									// components become INTT and INTB. lay and side keep the
									// values used for the extra pairs below.
									if (dy > dx)
									{
										if (t.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTL) t.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTT;
										if (t.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTR) t.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTB;
										lay = t.GraphProps._f1100_;

										if (_f2ac_.component.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTL) _f2ac_.component.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTT;
										if (_f2ac_.component.GraphProps._f1100_ == FTComponent.ComponentGraphics._f2749_.INTR) _f2ac_.component.GraphProps._f1100_ = FTComponent.ComponentGraphics._f2749_.INTB;
										side = _f2ac_.component.GraphProps._f1100_;
									}
								}
							}
							catch { }

							_f2ac_.Connect(new SetStatusTextDelegate(ParentWnd._f1354_), _f288_, pending_connector, false, null, 0, null, 0,
											ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_,
											ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_, _f288_._f2098_ ? 1 : _f288_._f2097_,
											ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
							pending_connector = null;

							double x1 = _f29a_.X;
							double y1 = _f29a_.Y;
							double x2 = this.draw_point2.X;
							double y2 = this.draw_point2.Y;

							// An axis-aligned drag adds _f157d_ - 1 further pairs, each one
							// Value2PX step farther out. horiz holds when x1 equals x2, which is a
							// vertical line, and the copies then shift along x. Example: _f157d_ 3
							// with step 10 gives two more pairs, at +10 and +20.
							if (FTCompare._f2c54_(x1, x2) || FTCompare._f2c54_(y1, y2))
							{
								bool horiz = FTCompare._f2c54_(x1, x2);
								for (int i = 0; i < ParentWnd._f157d_ - 1; i++)
								{
									double step = FTConvert.Value2PX(ParentWnd._f157e_, ParentWnd._f157f_, _f288_._f1ddc_);

									if (horiz)
									{
										x1 += step;
										x2 += step;
									}
									else
									{
										y1 += step;
										y2 += step;
									}

									// Each extra pair is a start component using side and an end
									// component using lay. They are joined by their _f2af3_
									// connectors and collected in compo1 and compo2.
									FTComponent t2 = _f288_._f24d7_(_f299_, new PointD(x1, y1), side, true, _f288_._f3e2_(_f2a7_));
									if (!_f288_._f2098_) t2.GraphProps.layer = _f288_._f2097_;
									FTConnector t2_p3 = t2._f2af3_();

									FTComponent t3 = _f288_._f24d7_(_f299_, new PointD(x2, y2), lay, true, _f288_._f3e2_(_f2a7_));
									if (!_f288_._f2098_) t3.GraphProps.layer = _f288_._f2097_;
									FTConnector t3_p3 = t3._f2af3_();

									compo1.Add(t2);
									compo2.Add(t3);

									t2_p3.Connect(new SetStatusTextDelegate(ParentWnd._f1354_), _f288_, t3_p3, false, null, 0, null, 0,
													ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_,
													ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_, _f288_._f2098_ ? 1 : _f288_._f2097_,
													ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
								}
							}

							_f288_._f24c3_();
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._ee_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						// A start connector on an _e133_ component is set back to Normal, and its
						// component is selected.
						if (_f2ac_ != null && _f2ac_.component._f26c6_ == FTObject.ObjectType._e133_)
						{
							_f2ac_.GraphProps.state = FTConnector._c145_.State.Normal;
							_f2ac_.component.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
						}

						// _f52f_ runs separately for the start side (compo1) and the end side
						// (compo2) with different parent settings; the whole action is then
						// recorded once.
						_f52f_(compo1, ParentWnd._f1582_, ParentWnd._f1583_, _f288_, ParentWnd._f7d6_(_f288_));
						_f52f_(compo2, ParentWnd._f1584_, ParentWnd._f1585_, _f288_, ParentWnd._f7d6_(_f288_));
						undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
					}
				}
				else if (_f296_ == EditMode._e10_ || (_f296_ == EditMode.DrawPolyLine && _f29d_.Count < 3))
				{
					// Reached by _e10_, and by polylines with fewer than three points, which
					// become a single straight line.
					if (_f29e_ == _f298_._e30_ || _f29e_ == _f298_._e31_)
					{
						_f288_._f21d5_();
						// A draw point at (0, 0) counts as not set and is replaced by the release
						// point. The same rule applies to draw_point3 and draw_point4 below.
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						if (_f296_ == EditMode.DrawPolyLine)
						{
							_f29a_ = _f29d_[0];
							if (_f29d_.Count > 1) this.draw_point2 = _f29d_[1];
							_f29d_.Clear();
						}

						if (!FTCompare._f2c54_(_f29a_, this.draw_point2))
						{
							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();

							// The line is stored centred: both ends are shifted by their midpoint,
							// the shape runs from -len/2 to len/2 on x, and rotation carries the
							// direction. Atan2 takes the first y minus the second because y grows
							// downwards. Example: (0, 0) to (10, -10) gives mid (5, -5) and an
							// angle of 45.
							PointD mid = new PointD((_f29a_.X + this.draw_point2.X) / 2, (_f29a_.Y + this.draw_point2.Y) / 2);
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);

							double len = FTCompare._f2fec_(_f29a_, this.draw_point2);
							double angle = System.Math.Atan2((_f29a_.Y - this.draw_point2.Y), (this.draw_point2.X - _f29a_.X)) * 180 / System.Math.PI;
							// Negative angles are brought into 0..360, so -90 becomes 270.
							for (; angle < 0; angle += 360) ;

							t_s.AddLine(new PointD(-len / 2, 0), new PointD(len / 2, 0),
											ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_,
											ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_);
							FTComponent t = new FTComponent(FTObject.ObjectType._e138_, _f288_._f3e2_(_f2a7_));
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.rotation = angle;
							// The box pads the line by 1 unit at each end and 2 units above and
							// below, so the extent is (len + 2) x 4.
							t.GraphProps.origin = new PointD(mid.X - len / 2 - 1, mid.Y - 2);
							t.GraphProps.extent = new _s19_(len + 2, 4);
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							undo_id = _f288_._f220a_("~ActionDrawLine", true);
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = (_f296_ == EditMode.DrawPolyLine) ? EditMode.DrawPolyLine : EditMode._e10_;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode._e23_)
				{
					// Mode _e23_ draws a cable using the straight-line geometry, plus a text label
					// and its own undo key.
					if (_f29e_ == _f298_._e30_ || _f29e_ == _f298_._e31_)
					{
						_f288_._f21d5_();
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						if (_f296_ == EditMode.DrawPolyLine)
						{
							_f29a_ = _f29d_[0];
							if (_f29d_.Count > 1) this.draw_point2 = _f29d_[1];
							_f29d_.Clear();
						}

						if (!FTCompare._f2c54_(_f29a_, this.draw_point2))
						{
							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();

							PointD mid = new PointD((_f29a_.X + this.draw_point2.X) / 2, (_f29a_.Y + this.draw_point2.Y) / 2);
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);

							double len = FTCompare._f2fec_(_f29a_, this.draw_point2);
							// Here a vertical cable always gets 90, whichever end is higher. Other
							// angles keep Atan2's -180..180 range, since there is no normalising
							// loop.
							double angle = (_f29a_.X == this.draw_point2.X ? 90 : System.Math.Atan2((_f29a_.Y - this.draw_point2.Y), (this.draw_point2.X - _f29a_.X)) * 180 / System.Math.PI);

							t_s.AddLine(new PointD(-len / 2, 0), new PointD(len / 2, 0),
											ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_,
											ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_);
							FTComponent t = new FTComponent(FTObject.ObjectType.Cable, _f288_._f3e2_(_f2a7_));
							t.Cable = new FTComponent._c13e_();
							t.Cable._f2aa8_ = "W";
							t.Cable._f2aa7_ = true;
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Symbols;
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.rotation = angle;
							t.GraphProps.origin = new PointD(mid.X - len / 2 - 1, mid.Y - 2);
							t.GraphProps.extent = new _s19_(len + 2, 4);
							// _f2141_ runs with the project before the cable is added to the
							// circuit.
							_f288_._f2141_(ParentWnd._f7d6_(_f288_));
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							try
							{
								// The label t2 is linked to the attribute by id through _f2785_
								// and registered on t with _f2644_. _f2689_ supplies its origin,
								// alignment, font size and text.
								FTComponent.ComponentAttribute t_att = t.SetAttribute(FTConst._f2fa7_, t.Cable._f2aa8_, "");

								FTComponent.ComponentGraphics._f273a_ align_h = FTComponent.ComponentGraphics._f273a_.Center;
								FTComponent.ComponentGraphics._f273b_ align_v = FTComponent.ComponentGraphics._f273b_.Center;
								FTComponent t2 = new FTComponent(FTObject.ObjectType.Text, t._f2a3b_);
								double font_size = ParentWnd._f11e2_._f118b_;
								String text = "?";
								t2.GraphProps.origin = t._f2689_(_f288_._f809_, null, out align_h, out align_v, ref font_size, ref text, true, _f288_._f1ddc_);
								t2.GraphProps.extent.Width = 10;
								t2.GraphProps.extent.Height = 10;
								t2.GraphProps.layer = _f288_._f2098_ ? t.GraphProps.layer : _f288_._f2097_;
								t2.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new String[] { t.designation + FTConst._f2fa8_ }, "Arial", font_size, System.Drawing.FontStyle.Regular, 0, System.Drawing.Color.Black, align_h, align_v, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
								t2.GraphProps.text_box._f2785_ = new long[] { t_att.ID };
								_f288_.Components.Add(t2);
								t._f2644_(FTConst._f2fa7_, t2);
								_f288_._f21d7_();
								t.GraphProps._f2731_ = 0;
								t.GraphProps._f272e_ = 1;
								t.GraphProps._f272f_ = 1;

								double x = t.GraphProps.origin.X + t.GraphProps.extent.Width / 2;
								double y = t.GraphProps.origin.Y + t.GraphProps.extent.Height / 2;
								// _f2a5b_ places the label relative to the cable's center and
								// rotation. If this fails, the cable is kept without a label and
								// still recorded.
								t2._f2a5b_(t, t.GraphProps._f0_, t.GraphProps._f1_, t.GraphProps.rotation, x, y, false, false);

								t2.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
							}
							catch { }
							undo_id = _f288_._f220a_("~ActionDrawElectricCable", true);
							_f288_.SetChangedFlag();
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e23_;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode.DrawPolyLine)
				{
					// Polylines with three or more points reach here. The points start in drawing
					// coordinates; the bounds from GetRealExtent become the extent, at least 4 x
					// 4, and _f286d_ shifts the shape by minus the bounds center.
					if (_f29e_ == _f298_._e30_ || _f29e_ == _f298_._e31_)
					{
						_f288_._f21d5_();
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						if (_f29d_.Count > 1)
						{
							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();

							double angle = 0;

							t_s._f27c8_(_f29d_.ToArray(), ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, System.Drawing.Color.Transparent, ParentWnd._f11e2_._f10fa_,
									ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_);
							FTComponent t = new FTComponent(FTObject.ObjectType._e136_, _f288_._f3e2_(_f2a7_));
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.rotation = angle;
							RectangleD bounds = t.GraphProps.GetRealExtent();
							t.GraphProps.extent = bounds.Extent;
							if (t.GraphProps.extent.Width < 4) t.GraphProps.extent.Width = 4;
							if (t.GraphProps.extent.Height < 4) t.GraphProps.extent.Height = 4;
							t.GraphProps.Layers[0]._f286d_(-bounds.Left - bounds.Width / 2, -bounds.Top - bounds.Height / 2);
							// The '* 0' terms drop the half-extent, so the origin is the bounds'
							// top-left corner.
							t.GraphProps.origin = new PointD(bounds.Left + t.GraphProps.extent.Width / 2 * 0, bounds.Top + t.GraphProps.extent.Height / 2 * 0);
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							undo_id = _f288_._f220a_("~ActionDrawPolyLine", true);
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode.DrawPolyLine;
						_f29d_.Clear();
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode.DrawRectangle)
				{
					// A drag that is flat on either axis creates nothing. Example: press (10, 10)
					// and release (50, 30) give mid (30, 20), w 40, h 20 and origin (10, 10); the
					// shape is drawn around (0, 0), starting from (-20, -10).
					if (_f29e_ == _f298_._e30_ || _f29e_ == _f298_._e31_)
					{
						_f288_._f21d5_();
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						if (!FTCompare._f2c54_(_f29a_.X, this.draw_point2.X) && !FTCompare._f2c54_(_f29a_.Y, this.draw_point2.Y))
						{
							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();

							PointD mid = new PointD((_f29a_.X + this.draw_point2.X) / 2, (_f29a_.Y + this.draw_point2.Y) / 2);
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);

							double x1 = System.Math.Min(_f29a_.X, this.draw_point2.X);
							double x2 = System.Math.Max(_f29a_.X, this.draw_point2.X);
							double y1 = System.Math.Min(_f29a_.Y, this.draw_point2.Y);
							double y2 = System.Math.Max(_f29a_.Y, this.draw_point2.Y);

							double w = x2 - x1;
							double h = y2 - y1;

							t_s._f27c9_(new PointD(-w / 2, -h / 2), new _s19_(w, h), ParentWnd._f11e2_._f10f9_,
										ParentWnd._f11e2_._f10fb_, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent,
										ParentWnd._f11e2_._f10fa_, FTComponent.ComponentGraphics._c12c_._s23_.GratientDirection.None);
							FTComponent t = new FTComponent(FTObject.ObjectType._e135_, _f288_._f3e2_(_f2a7_));
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.origin = new PointD(mid.X - w / 2, mid.Y - h / 2);
							t.GraphProps.extent = new _s19_(w, h);
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							undo_id = _f288_._f220a_("~ActionDrawRectangle", true);
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode.DrawRectangle;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode.DrawCircle)
				{
					// The press point is the center. The radius is what _f2fec_ returns for the
					// shifted end points; the origin is center - r and the extent 2r.
					if (_f29e_ == _f298_._e30_ || _f29e_ == _f298_._e31_)
					{
						_f288_._f21d5_();
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						if (!FTCompare._f2c54_(_f29a_, this.draw_point2))
						{
							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();

							PointD mid = _f29a_;
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);

							double r = FTCompare._f2fec_(_f29a_, this.draw_point2);

							t_s._f27cb_(new PointD(0, 0), r, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, System.Drawing.Color.Transparent,
										ParentWnd._f11e2_._f10fa_, true);
							FTComponent t = new FTComponent(FTObject.ObjectType._e137_, _f288_._f3e2_(_f2a7_));
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.origin = new PointD(mid.X - r, mid.Y - r);
							t.GraphProps.extent = new _s19_(2 * r, 2 * r);
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							undo_id = _f288_._f220a_("~ActionDrawCircle", true);
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode.DrawCircle;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode.DrawEllipse)
				{
					// An ellipse takes two releases. The first stores draw_point2 and moves to
					// _e31_; the next stores draw_point3 and builds the shape.
					if (_f29e_ == _f298_._e30_)
					{
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e31_;
						return;
					}
					if (_f29e_ == _f298_._e31_ || _f29e_ == _f298_._e32_)
					{
						_f288_._f21d5_();
						if (this.draw_point3.X == 0 && this.draw_point3.Y == 0) this.draw_point3 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						if (!FTCompare._f2c54_(_f29a_.X, this.draw_point2.X) && !FTCompare._f2c54_(_f29a_.Y, this.draw_point3.Y))
						{
							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();

							PointD mid = _f29a_;
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);
							this.draw_point3.Offset(-mid.X, -mid.Y);

							// rx comes from draw_point2's x and ry from draw_point3's y, both
							// measured from the center _f29a_.
							double rx = System.Math.Abs(_f29a_.X - this.draw_point2.X);
							double ry = System.Math.Abs(_f29a_.Y - this.draw_point3.Y);

							t_s._f27cc_(new PointD(0, 0), rx, ry, 0,
										ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, System.Drawing.Color.Transparent,
										ParentWnd._f11e2_._f10fa_, true);
							FTComponent t = new FTComponent(FTObject.ObjectType._e137_, _f288_._f3e2_(_f2a7_));
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.origin = new PointD(mid.X - rx, mid.Y - ry);
							t.GraphProps.extent = new _s19_(2 * rx, 2 * ry);
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							undo_id = _f288_._f220a_("~ActionDrawEllipse", true);
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode.DrawEllipse;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode.DrawText)
				{
					// Text, the table inserts below and images act only in state _e30_, and they
					// are placed at the press point _f29a_.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						// Text starts at 20 x 20, with color, height and font name taken from the
						// parent settings, and _f4ed_ receives it.
						FTComponent t = new FTComponent(FTObject.ObjectType.Text, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.text_box.color = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.height = ParentWnd._f11e2_._f119a_;
						t.GraphProps.text_box.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);

						_f4ed_(t);
						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode.DrawText;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertText", true);
					}
				}
				else if (_f296_ == EditMode._e12_)
				{
					// Parts list: a component with _f278f_ set and _c100_ settings, which take the
					// font name, _f1193_, _f10fd_ and the _f10fb_ color from the parent settings.
					// Unlike the tables below, it is selected rather than passed to _f4ed_, and
					// _f2175_ runs after the step.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						FTComponent t = new FTComponent(FTObject.ObjectType._ea6_, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						t.GraphProps.text_box._f278f_ = true;
						t.GraphProps.text_box.PartsListSettings = new FTCircuit._c100_();
						t.GraphProps.text_box.PartsListSettings.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box.PartsListSettings._fadf_ = ParentWnd._f11e2_._f1193_;
						t.GraphProps.text_box.PartsListSettings._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.text_box.PartsListSettings._fae1_ = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.PartsListSettings._f1b2b_ = ParentWnd._f11e2_._f10fb_;
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);
						_f288_._f3fb_();
						t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e12_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertPartsList", true);
						_f288_._f2175_();
					}
				}
				else if (_f296_ == EditMode._e13_)
				{
					// The table inserts share one pattern: a Table at the press point with
					// placeholder text <...>, one flag naming the kind, and a settings object
					// filled from the parent settings. _f4ed_ runs before the step is recorded and
					// _f2175_ after. This one uses _f2790_, _cf7_ and _f1194_.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						FTComponent t = new FTComponent(FTObject.ObjectType.Table, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						t.GraphProps.text_box._f2230_ = new String[] { "<...>" };
						t.GraphProps.text_box._f2790_ = true;
						t.GraphProps.text_box.TerminalAssignmentDiagram = new FTCircuit._cf7_();
						t.GraphProps.text_box.TerminalAssignmentDiagram.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box.TerminalAssignmentDiagram._fadf_ = ParentWnd._f11e2_._f1194_;
						t.GraphProps.text_box.TerminalAssignmentDiagram._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.text_box.TerminalAssignmentDiagram._fae1_ = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.TerminalAssignmentDiagram._f1b2b_ = ParentWnd._f11e2_._f10fb_;
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);

						_f4ed_(t);
						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e13_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertTerminalAssignmentDiagram", true);
						_f288_._f2175_();
					}
				}
				else if (_f296_ == EditMode._e14_)
				{
					// Same pattern with _f2793_, _cf8_ and _f1195_.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						FTComponent t = new FTComponent(FTObject.ObjectType.Table, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						t.GraphProps.text_box._f2230_ = new String[] { "<...>" };
						t.GraphProps.text_box._f2793_ = true;
						t.GraphProps.text_box.CableMap = new FTCircuit._cf8_();
						t.GraphProps.text_box.CableMap.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box.CableMap._fadf_ = ParentWnd._f11e2_._f1195_;
						t.GraphProps.text_box.CableMap._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.text_box.CableMap._fae1_ = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.CableMap._f1b2b_ = ParentWnd._f11e2_._f10fb_;
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);

						_f4ed_(t);
						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e14_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertCableMap", true);
						_f288_._f2175_();
					}
				}
				else if (_f296_ == EditMode._e15_)
				{
					// Same pattern with _f2794_, _cfd_ and _f1196_.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						FTComponent t = new FTComponent(FTObject.ObjectType.Table, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						t.GraphProps.text_box._f2230_ = new String[] { "<...>" };
						t.GraphProps.text_box._f2794_ = true;
						t.GraphProps.text_box.CableList = new FTCircuit._cfd_();
						t.GraphProps.text_box.CableList.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box.CableList._fadf_ = ParentWnd._f11e2_._f1196_;
						t.GraphProps.text_box.CableList._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.text_box.CableList._fae1_ = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.CableList._f1b2b_ = ParentWnd._f11e2_._f10fb_;
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);

						_f4ed_(t);
						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e15_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertCableList", true);
						_f288_._f2175_();
					}
				}
				else if (_f296_ == EditMode._e17_)
				{
					// Same pattern with _f2795_, a _cfe_ settings object and _f1197_.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						FTComponent t = new FTComponent(FTObject.ObjectType.Table, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						t.GraphProps.text_box._f2230_ = new String[] { "<...>" };
						t.GraphProps.text_box._f2795_ = true;
						t.GraphProps.text_box.ConnectionList = new FTCircuit._cfe_();
						t.GraphProps.text_box.ConnectionList.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box.ConnectionList._fadf_ = ParentWnd._f11e2_._f1197_;
						t.GraphProps.text_box.ConnectionList._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.text_box.ConnectionList._fae1_ = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.ConnectionList._f1b2b_ = ParentWnd._f11e2_._f10fb_;
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);

						_f4ed_(t);
						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e17_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertTubeList", true);
						_f288_._f2175_();
					}
				}
				else if (_f296_ == EditMode._e16_)
				{
					// Also a _cfe_ settings object, told apart by _f2796_ and _f1198_.
					if (_f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						FTComponent t = new FTComponent(FTObject.ObjectType.Table, _f288_._f3e2_(_f2a7_));
						t._f64e_ = false;
						t.GraphProps._f275e_("default");
						t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
						t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
						t.GraphProps.extent = new _s19_(20, 20);
						t.GraphProps.text_box._f2230_ = new String[] { "<...>" };
						t.GraphProps.text_box._f2796_ = true;
						t.GraphProps.text_box.ConnectionList = new FTCircuit._cfe_();
						t.GraphProps.text_box.ConnectionList.font_name = ParentWnd._f11e2_._f10fc_;
						t.GraphProps.text_box.ConnectionList._fadf_ = ParentWnd._f11e2_._f1198_;
						t.GraphProps.text_box.ConnectionList._fae0_ = ParentWnd._f11e2_._f10fd_;
						t.GraphProps.text_box.ConnectionList._fae1_ = ParentWnd._f11e2_._f10fb_;
						t.GraphProps.text_box.ConnectionList._f1b2b_ = ParentWnd._f11e2_._f10fb_;
						if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
						_f288_.Components.Add(t);

						_f4ed_(t);
						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						_f29a_ = new PointD();
						top_mode = EditMode._e16_;
						if (!_f297_) top_mode = EditMode.NormalMode;

						undo_id = _f288_._f220a_("~ActionInsertWiringList", true);
						_f288_._f2175_();
					}
				}
				else if (_f296_ == EditMode._e11_)
				{
					// Static table, only under the feature check. The dialog supplies the content.
					// On Cancel the snapshot is dropped and top_mode stays NormalMode, so the tool
					// ends.
					if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6) && _f29e_ == _f298_._e30_)
					{
						_f288_._f21d5_();
						_f29e_ = _f298_._e2f_;

						InsertTableDialog t_table_dialog = new InsertTableDialog(new System.Drawing.Point(int.MinValue, int.MinValue), 6, 4);
						if (t_table_dialog.ShowDialog(this) == DialogResult.OK)
						{
							Table2D t_table_content = t_table_dialog.CreateTable();
							FTComponent t = new FTComponent(FTObject.ObjectType.Table, _f288_._f3e2_(_f2a7_));
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
							t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
							t.GraphProps.extent = new _s19_(20, 20);
							t.GraphProps.text_box._f2230_ = new String[] { "<...>" };
							t.GraphProps.text_box._f2792_ = true;
							t.GraphProps.text_box._f2788_ = new FTCircuit._cf5_();
							t.GraphProps.text_box._f2788_._f20a9_ = t_table_content;
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);

							this.draw_point2 = new PointD();
							this.draw_point3 = new PointD();
							_f29a_ = new PointD();
							top_mode = EditMode._e11_;
							if (!_f297_) top_mode = EditMode.NormalMode;

							undo_id = _f288_._f220a_("~ActionInsertStaticTable", true);
							_f288_._f2175_();

							_f4ed_(t);
						}
						else
						{
							_f288_._f220c_();
						}
					}
				}
				else if (_f296_ == EditMode.DrawImage)
				{
					// Image: a file is picked first, and the dialog is disposed before the file is
					// used.
					if (_f29e_ == _f298_._e30_)
					{
						_c1eb_ importer = new _c1eb_(ParentWnd._f809_);
						_c163_ t_dialog = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(importer._f2cd8_), false, SharedResources.TransProg("~TitleSelectFile"));
						t_dialog._f3124_ = _f3130_.Bottom;
						t_dialog._f3123_.AddExtension = true;
						t_dialog._f3123_.Filter = SharedResources.TransProg("~FileTypeImageFiles") + "|*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

						DialogResult t_result = t_dialog.ShowDialog(this);
						String t_file = t_dialog._f3123_.FileName;
						t_dialog.Dispose();

						// Cancel or a missing file leaves everything unchanged and ends the tool.
						if (t_result == DialogResult.OK && File.Exists(t_file))
						{
							_f288_._f21d5_();
							_f29e_ = _f298_._e2f_;

							FTComponent.ComponentGraphics._c12c_._s23_ t_s = new FTComponent.ComponentGraphics._c12c_._s23_();
							FTComponent t = new FTComponent(FTObject.ObjectType.Bitmap, _f288_._f3e2_(_f2a7_));
							t.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
							t._f64e_ = false;
							t.GraphProps._f275e_("default");

							System.Drawing.Size size = new System.Drawing.Size();
							// The bitmap is opened only to read its pixel size and is disposed at
							// once; the shape keeps the file path through _f27ca_. A zero size
							// falls back to 20 x 20.
							using (System.Drawing.Bitmap p = new System.Drawing.Bitmap(t_file))
							{
								size = p.Size;
							}

							if (size.Width > 0 && size.Height > 0)
								t.GraphProps.extent = new _s19_(size);
							else
								t.GraphProps.extent = new _s19_(20, 20);

							t_s._f27ca_(t_file, new PointD(-t.GraphProps.extent.Width / 2, -t.GraphProps.extent.Height / 2), t.GraphProps.extent, true);
							t.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[] { t_s }, 0);
							t.GraphProps.origin = new PointD(_f29a_.X, _f29a_.Y);
							if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;

							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							this.draw_point2 = new PointD();
							this.draw_point3 = new PointD();
							_f29a_ = new PointD();
							top_mode = EditMode.DrawImage;
							if (!_f297_) top_mode = EditMode.NormalMode;

							undo_id = _f288_._f220a_("~ActionInsertImage", true);
						}
					}
				}
				else if (_f296_ == EditMode._e1e_ || _f296_ == EditMode._e1f_ || _f296_ == EditMode._e20_ || _f296_ == EditMode._e22_)
				{
					// Dimensions take two releases. The first stores draw_point2 and moves to
					// _e31_. The next, in _e31_, _e32_ or _e33_, stores draw_point3 and
					// draw_point4 and builds the dimension.
					if (_f29e_ == _f298_._e30_)
					{
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e31_;
						return;
					}
					if (_f29e_ == _f298_._e31_ || _f29e_ == _f298_._e32_ || _f29e_ == _f298_._e33_)
					{
						_f288_._f21d5_();
						if (this.draw_point3.X == 0 && this.draw_point3.Y == 0) this.draw_point3 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						if (this.draw_point4.X == 0 && this.draw_point4.Y == 0) this.draw_point4 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						double angle = 0;
						// _e1f_ uses 90, and _e20_ uses the direction from the press point to
						// draw_point2. Both points are turned by -angle around the press point, so
						// the dimension is built horizontally; _f29de_ turns it back after
						// creation.
						if (_f296_ == EditMode._e1f_ || _f296_ == EditMode._e20_)
						{
							if (_f296_ == EditMode._e1f_) angle = 90;
							else angle = 360 - System.Math.Atan2(this.draw_point2.Y - _f29a_.Y, this.draw_point2.X - _f29a_.X) / System.Math.PI * 180;
							double tx1 = FTObject._f26ca_(1, -angle, this.draw_point2.X - _f29a_.X, this.draw_point2.Y - _f29a_.Y) + _f29a_.X;
							double ty1 = FTObject._f26ca_(0, -angle, this.draw_point2.X - _f29a_.X, this.draw_point2.Y - _f29a_.Y) + _f29a_.Y;
							this.draw_point2 = new PointD(tx1, ty1);

							double tx2 = FTObject._f26ca_(1, -angle, this.draw_point3.X - _f29a_.X, this.draw_point3.Y - _f29a_.Y) + _f29a_.X;
							double ty2 = FTObject._f26ca_(0, -angle, this.draw_point3.X - _f29a_.X, this.draw_point3.Y - _f29a_.Y) + _f29a_.Y;
							this.draw_point3 = new PointD(tx2, ty2);
						}

						// The dimension needs a horizontal span after that rotation; otherwise
						// nothing is created and the points are reset.
						if (!FTCompare._f2c54_(_f29a_.X, this.draw_point2.X))
						{
							FTComponent.ComponentGraphics._c12c_._s23_[] t_s = new FTComponent.ComponentGraphics._c12c_._s23_[3];

							double w = System.Math.Abs(_f29a_.X - this.draw_point2.X);
							double step = 6;

							// Extension lines start 3 units off the measured point and run 6 units
							// past the dimension line. Example: _f29a_.Y 100 and draw_point3.Y 60
							// give i_dir_1 = 1 and y_2 = 54, so the line runs from 97 to 54. If
							// _f2fe1_ accepts the sign, the direction becomes -1 and y_1 moves 6
							// units that way.
							double i_dir_1 = System.Math.Sign(_f29a_.Y - this.draw_point3.Y);
							double y_1 = _f29a_.Y;
							if (FTCompare._f2fe1_(i_dir_1))
							{
								i_dir_1 = -1;
								y_1 += i_dir_1 * step;
							}
							double y_2 = this.draw_point3.Y - i_dir_1 * step;

							double i_dir_2 = System.Math.Sign(this.draw_point2.Y - this.draw_point3.Y);
							double y_3 = this.draw_point2.Y;
							if (FTCompare._f2fe1_(i_dir_2))
							{
								i_dir_2 = -1;
								y_3 += i_dir_2 * step;
							}
							double y_4 = this.draw_point3.Y - i_dir_2 * step;

							// h spans both measured points and both extension ends. mid is the
							// centre of that span and of the two x values, and all points are
							// shifted to it.
							double y1 = System.Math.Min(_f29a_.Y, this.draw_point2.Y);
							y1 = System.Math.Min(y1, y_2);
							y1 = System.Math.Min(y1, y_4);

							double y2 = System.Math.Max(_f29a_.Y, this.draw_point2.Y);
							y2 = System.Math.Max(y2, y_2);
							y2 = System.Math.Max(y2, y_4);

							double h = y2 - y1;

							PointD mid = new PointD((_f29a_.X + this.draw_point2.X) / 2, (y2 + y1) / 2);
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);
							this.draw_point3.Offset(-mid.X, -mid.Y);
							this.draw_point4.Offset(-mid.X, -mid.Y);

							y_2 -= mid.Y;
							y_4 -= mid.Y;
							y_1 -= mid.Y;
							y_3 -= mid.Y;

							// _e22_ draws three parts: an arrowed line from the press point to
							// draw_point2, a segment at draw_point2's y out to draw_point3's x,
							// and a transparent rectangle between the press point and draw_point2.
							// The other modes draw two extension lines and an arrowed dimension
							// line at draw_point3's y.
							if (_f296_ == EditMode._e22_)
							{
								t_s[0].AddLine(_f29a_.X, _f29a_.Y, this.draw_point2.X, this.draw_point2.Y, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_ARROW2, _f2e9c_.CAP_NONE);
								t_s[1].AddLine(this.draw_point2.X, this.draw_point2.Y, this.draw_point3.X, this.draw_point2.Y, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
								t_s[2]._f27c9_(new PointD(_f29a_.X, _f29a_.Y), new PointD(this.draw_point2.X, this.draw_point2.Y), ParentWnd._f11e2_._f10f9_,
											System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, ParentWnd._f11e2_._f10fa_);
							}
							else
							{
								t_s[0].AddLine(_f29a_.X, (y_1 - 3 * i_dir_1), _f29a_.X, y_2, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
								t_s[1].AddLine(this.draw_point2.X, (y_3 - 3 * i_dir_2), this.draw_point2.X, y_4, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
								t_s[2].AddLine(_f29a_.X, this.draw_point3.Y, this.draw_point2.X, this.draw_point3.Y, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_ARROW2, _f2e9c_.CAP_ARROW2);
							}

							FTComponent t = new FTComponent(FTObject.ObjectType._e13a_, _f288_._f3e2_(_f2a7_));
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f28ab_(t_s, 0);
							t.GraphProps.origin = new PointD(mid.X - w / 2, mid.Y - h / 2);
							t.GraphProps.extent = new _s19_(w, h);

							// GetRealExtent gives the bounds of the drawn shapes. _f2766_ and
							// _f2762_ are then called with offsets derived from the gap between
							// the box and those bounds, and the extent takes the bounds' size.
							RectangleD bounds = t.GraphProps.GetRealExtent();
							double new_width = t.GraphProps.extent.Width - bounds.Width;
							double new_height = t.GraphProps.extent.Height - bounds.Height;
							double new_left = -bounds.X + t.GraphProps.origin.X + new_width / 2;
							double new_top = -bounds.Y + t.GraphProps.origin.Y + new_height / 2;

							t.GraphProps._f2766_(new_left, new_top, false);
							t.GraphProps._f2762_(-new_left + new_width / 2, -new_top + new_height / 2);

							t.GraphProps.extent = bounds.Extent;

							// A positive _f114b_ overrides the usual layer rule.
							if (ParentWnd._f11e2_._f114b_ > 0) t.GraphProps.layer = ParentWnd._f11e2_._f114b_;
							else if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							// The attribute list is replaced with unit, optional ShowUnit, scale,
							// decimals and an empty value string, plus the computed value unless
							// _f114a_ is set. All of these are in place before CreateDimensionText
							// is called.
							t._f2ae9_ = new List<FTComponent.ComponentAttribute>();
							t.SetAttribute("~DimensionUnit", FTConvert.GetUnitLengthStr(ParentWnd._f11e2_._f1146_), "");
							if (ParentWnd._f11e2_._f1147_) t.SetAttribute("~ShowUnit", "True", "");
							t.SetAttribute("~DimensionScale", ParentWnd._f11e2_._f1149_.ToString(), "");
							t.SetAttribute("~DimensionDecimals", ParentWnd._f11e2_._f1148_.ToString(), "");

							FTComponent.ComponentAttribute t_att = new FTComponent.ComponentAttribute("~DimensionValueString", "", "");
							t._f2ae9_.Add(t_att);

							if (!ParentWnd._f11e2_._f114a_) t.SetAttribute("~DimensionValue", t.GetDimensionValue(true, ParentWnd._f11e2_._f1146_).ToString(), "");
							// Only _e1f_ and _e20_ rotate here, around the press point in absolute
							// coordinates (mid added back).
							if (_f296_ == EditMode._e1f_ || _f296_ == EditMode._e20_) t._f29de_(angle, _f29a_.X + mid.X, _f29a_.Y + mid.Y, false);

							FTComponent comp = t.CreateDimensionText(ParentWnd._f11e2_._f1191_);
							if (comp != null)
							{
								_f288_.Components.Add(comp);
								// For _e22_, the text is centred between draw_point2 and
								// draw_point3 in absolute coordinates.
								if (_f296_ == EditMode._e22_)
									comp.GraphProps.origin.X = (this.draw_point2.X + this.draw_point3.X) / 2 + mid.X - comp.GraphProps.extent.Width / 2;
								comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
							}
							FTCircuit._f744_(_f288_, ParentWnd._f7d6_(_f288_), ParentWnd._f809_);
							undo_id = _f288_._f220a_("~ActionDimension", true);
							_f288_.SetChangedFlag();
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						this.draw_point4 = new PointD();
						_f29a_ = new PointD();
						top_mode = _f296_;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else if (_f296_ == EditMode._e21_)
				{
					// Angle dimension: the same two-release flow, built when the press point
					// differs from draw_point2 or from draw_point3. Its center is the press point
					// itself.
					if (_f29e_ == _f298_._e30_)
					{
						if (this.draw_point2.X == 0 && this.draw_point2.Y == 0) this.draw_point2 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e31_;
						return;
					}
					if (_f29e_ == _f298_._e31_ || _f29e_ == _f298_._e32_ || _f29e_ == _f298_._e33_)
					{
						_f288_._f21d5_();
						if (this.draw_point3.X == 0 && this.draw_point3.Y == 0) this.draw_point3 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						if (this.draw_point4.X == 0 && this.draw_point4.Y == 0) this.draw_point4 = new PointD((float)pos_x / zoom, (float)pos_y / zoom);
						_f29e_ = _f298_._e2f_;

						double angle = 0;

						if (!FTCompare._f2c54_(_f29a_, this.draw_point2) || !FTCompare._f2c54_(_f29a_, this.draw_point3))
						{
							FTComponent.ComponentGraphics._c12c_._s23_[] t_s = new FTComponent.ComponentGraphics._c12c_._s23_[3];

							double w = System.Math.Abs(_f29a_.X - this.draw_point2.X);
							double step = 6;

							double i_dir_1 = System.Math.Sign(_f29a_.Y - this.draw_point3.Y);
							double y_1 = _f29a_.Y;
							if (FTCompare._f2fe1_(i_dir_1))
							{
								i_dir_1 = -1;
								y_1 += i_dir_1 * step;
							}
							double y_2 = this.draw_point3.Y - i_dir_1 * step;

							double i_dir_2 = System.Math.Sign(this.draw_point2.Y - this.draw_point3.Y);
							double y_3 = this.draw_point2.Y;
							if (FTCompare._f2fe1_(i_dir_2))
							{
								i_dir_2 = -1;
								y_3 += i_dir_2 * step;
							}
							double y_4 = this.draw_point3.Y - i_dir_2 * step;

							double y1 = System.Math.Min(_f29a_.Y, this.draw_point2.Y);
							y1 = System.Math.Min(y1, y_2);
							y1 = System.Math.Min(y1, y_4);

							double y2 = System.Math.Max(_f29a_.Y, this.draw_point2.Y);
							y2 = System.Math.Max(y2, y_2);
							y2 = System.Math.Max(y2, y_4);

							double h = y2 - y1;

							PointD mid = _f29a_;
							_f29a_.Offset(-mid.X, -mid.Y);
							this.draw_point2.Offset(-mid.X, -mid.Y);
							this.draw_point3.Offset(-mid.X, -mid.Y);
							this.draw_point4.Offset(-mid.X, -mid.Y);

							// The radial lines and the arc are added only when _f2fe1_ rejects
							// _f35a_; otherwise angle stays 0.
							if (!FTCompare._f2fe1_(_f35a_))
							{
								// p1 is circle center
								PointD p1 = _f29a_;

								// draw_point2 is angle from old center
								PointD p2 = this.draw_point2;
								// draw_point3 is angle from old center
								PointD p3 = this.draw_point3;
								// draw_point4 is new center getting aligned to _f29a_
								PointD p4 = this.draw_point4;

								// radius
								double r = FTCompare._f2fec_(p1, p4);

								// rotational angle of (p,p2)
								double a1 = 360 - System.Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) / System.Math.PI * 180;
								// These loops keep the angles within 0..360 after each Atan2 step.
								for (; a1 < 0; a1 += 360) ;
								for (; a1 > 360; a1 -= 360) ;

								// rotational angle of (p,p3)
								double a2 = 360 - System.Math.Atan2(p3.Y - p1.Y, p3.X - p1.X) / System.Math.PI * 180;
								for (; a2 < 0; a2 += 360) ;
								for (; a2 > 360; a2 -= 360) ;

								// p2 original position on circle with radius r
								double original_p2x = p1.X + System.Math.Cos(a1 * System.Math.PI / 180) * r;
								double original_p2y = p1.Y - System.Math.Sin(a1 * System.Math.PI / 180) * r;

								// p3 original position on circle with radius r
								double original_p3x = p1.X + System.Math.Cos(a2 * System.Math.PI / 180) * r;
								double original_p3y = p1.Y - System.Math.Sin(a2 * System.Math.PI / 180) * r;

								// Position difference of (p2,p3) since the circle was moved
								angle = 360 - System.Math.Atan2(original_p2y - original_p3y, original_p2x - original_p3x) / System.Math.PI * 180;
								// angle is the direction of the chord from p3's circle point to
								// p2's. Rotating p2 and p3 by -angle around p1 levels that chord
								// before both are projected onto the circle again.
								for (; angle < 0; angle += 360) ;
								for (; angle > 360; angle -= 360) ;

								// rotate _draw_point2
								double pcx = FTObject._f26ca_(1, -angle, p2.X - p1.X, p2.Y - p1.Y) + p1.X;
								double pcy = FTObject._f26ca_(0, -angle, p2.X - p1.X, p2.Y - p1.Y) + p1.Y;
								p2 = new PointD(pcx, pcy);

								// rotate _draw_point3
								double pdx = FTObject._f26ca_(1, -angle, p3.X - p1.X, p3.Y - p1.Y) + p1.X;
								double pdy = FTObject._f26ca_(0, -angle, p3.X - p1.X, p3.Y - p1.Y) + p1.Y;
								p3 = new PointD(pdx, pdy);

								// recalculate angle of (p,p2)
								a1 = 360 - System.Math.Atan2(p2.Y - p1.Y, p2.X - p1.X) / System.Math.PI * 180;
								for (; a1 < 0; a1 += 360) ;
								for (; a1 > 360; a1 -= 360) ;

								// recalculate angle of (p,p3)
								a2 = 360 - System.Math.Atan2(p3.Y - p1.Y, p3.X - p1.X) / System.Math.PI * 180;
								for (; a2 < 0; a2 += 360) ;
								for (; a2 > 360; a2 -= 360) ;

								// shifted p2 and p3 positions on circle with r
								original_p2x = p1.X + System.Math.Cos(a1 * System.Math.PI / 180) * r;
								original_p2y = p1.Y - System.Math.Sin(a1 * System.Math.PI / 180) * r;

								original_p3x = p1.X + System.Math.Cos(a2 * System.Math.PI / 180) * r;
								original_p3y = p1.Y - System.Math.Sin(a2 * System.Math.PI / 180) * r;

								// draw first line ((p1 -> p2') , (p1 -> p3'))
								t_s[0].AddLine(p2.X, p2.Y, original_p2x, original_p2y, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
								t_s[1].AddLine(p3.X, p3.Y, original_p3x, original_p3y, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);

								// prepare arc arguments
								double start_angle = 360 - _f359_;
								double end_angle = start_angle - _f35a_;
								// Example: _f359_ 30 and _f35a_ 60 give start 330 and end 270,
								// swapped to 270 and 330 because _f35a_ is positive. A negative
								// value keeps the order.
								if (_f35a_ > 0)
								{
									double swap = end_angle;
									end_angle = start_angle;
									start_angle = swap;
								}

								// The arc angles are taken back by the same angle, so the arc and
								// the radial lines share the rotated frame that _f29de_ later
								// turns back.
								start_angle -= angle;
								for (; start_angle < 0; start_angle += 360) ;
								for (; start_angle > 360; start_angle -= 360) ;

								end_angle -= angle;
								for (; end_angle < 0; end_angle += 360) ;
								for (; end_angle > 360; end_angle -= 360) ;

								// draw shifted arc
								t_s[2]._f27cd_(p1, r, start_angle, end_angle, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fb_, System.Drawing.Color.Transparent,
											  ParentWnd._f11e2_._f10fa_, _f2e9c_.CAP_ARROW2, _f2e9c_.CAP_ARROW2, true);
							}

							FTComponent t = new FTComponent(FTObject.ObjectType._e13a_, _f288_._f3e2_(_f2a7_));
							t._f64e_ = false;
							t.GraphProps._f275e_("default");
							t.GraphProps._f28ab_(t_s, 0);
							t.GraphProps.origin = new PointD(mid.X - w / 2, mid.Y - h / 2);
							t.GraphProps.extent = new _s19_(w, h);

							RectangleD bounds = t.GraphProps.GetRealExtent();
							double new_width = t.GraphProps.extent.Width - bounds.Width;
							double new_height = t.GraphProps.extent.Height - bounds.Height;
							double new_left = -bounds.X + t.GraphProps.origin.X + new_width / 2;
							double new_top = -bounds.Y + t.GraphProps.origin.Y + new_height / 2;

							t.GraphProps._f2766_(new_left, new_top, false);
							t.GraphProps._f2762_(-new_left + new_width / 2, -new_top + new_height / 2);

							t.GraphProps.extent = bounds.Extent;

							if (ParentWnd._f11e2_._f114b_ > 0) t.GraphProps.layer = ParentWnd._f11e2_._f114b_;
							else if (!_f288_._f2098_) t.GraphProps.layer = _f288_._f2097_;
							_f288_.Components.Add(t);
							_f288_._f3fb_();
							t.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

							t._f2ae9_ = new List<FTComponent.ComponentAttribute>();
							// The unit string comes from _f3019_ rather than from the length-unit
							// setting used for linear dimensions.
							t.SetAttribute("~DimensionUnit", FTConvert._f3019_(_f25fc_._ecb_), "");
							if (ParentWnd._f11e2_._f1147_) t.SetAttribute("~ShowUnit", "True", "");
							t.SetAttribute("~DimensionScale", ParentWnd._f11e2_._f1149_.ToString(), "");
							t.SetAttribute("~DimensionDecimals", ParentWnd._f11e2_._f1148_.ToString(), "");

							FTComponent.ComponentAttribute t_att = new FTComponent.ComponentAttribute("~DimensionValueString", "", "");
							t._f2ae9_.Add(t_att);

							if (!ParentWnd._f11e2_._f114a_) t.SetAttribute("~DimensionValue", t.GetDimensionValue(true, ParentWnd._f11e2_._f1146_).ToString(), "");
							// Rotates by the angle found above, which is 0 when no arc was built.
							t._f29de_(angle, _f29a_.X + mid.X, _f29a_.Y + mid.Y, false);

							FTComponent comp = t.CreateDimensionText(ParentWnd._f11e2_._f1191_);
							if (comp != null)
							{
								_f288_.Components.Add(comp);
								comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
							}
							FTCircuit._f744_(_f288_, ParentWnd._f7d6_(_f288_), ParentWnd._f809_);
							undo_id = _f288_._f220a_("~ActionDimension", true);
							_f288_.SetChangedFlag();
						}

						this.draw_point2 = new PointD();
						this.draw_point3 = new PointD();
						this.draw_point4 = new PointD();
						_f29a_ = new PointD();
						top_mode = _f296_;
						if (!_f297_) top_mode = EditMode.NormalMode;
					}
				}
				else
				{
					// double click inside instrument
					if (_f296_ == EditMode._e3_ || (_f296_ == EditMode._e5_ && _f2ad_ == null))
					{
						// Releasing on an _e13b_ component in Normal state feeds it from every
						// component _f24ca_ yields. _f20d7_ returns non-null for each one it
						// takes, and the last such id ends up in _f20d6_.
						FTComponent t_selectedComp = _f3ed_((float)pos_x / zoom, (float)pos_y / zoom, zoom);

						if (t_selectedComp != null && t_selectedComp._f26c6_ == FTObject.ObjectType._e13b_ && t_selectedComp.GraphProps.state == FTComponent.ComponentGraphics.State.Normal)
						{
							// Set instrument option switches
							long component_id1 = -1;
							bool changed1 = false;
							FTCircuit._cfa_ t_instModel = t_selectedComp.GraphProps._e13b_;

							_f288_._f21d8_();
							_f288_._f21d5_();

							// Loop over circuit components and collect input parameters for the instrument card
							foreach (FTComponent t_comp in _f288_._f24ca_())
							{
								// Create instrument models when there is none (it will not be updated during editing, just deleted)
								if (t_instModel == null)
								{
									// The model is created on the first pass, so an empty _f24ca_
									// result leaves it null.
									t_selectedComp.GraphProps._e13b_ = t_instModel = new FTCircuit._cfa_();
								}

								if (t_comp != null && t_comp._f2633_ != null && t_comp._f2633_.Parameter != null)
								{
									FTCircuit._cfa_._cfb_ t_outParam = t_instModel._f20d7_(t_comp, true);
									if (t_outParam != null)
									{
										changed1 = true;
										component_id1 = t_comp.ID;
									}
								}
							}
							// _f21d5_ takes the undo snapshot before anything is changed. If nothing
							// changes, _f220d_ drops it again.
							if (changed1)
							{
								undo_id = _f288_._f220a_("~ActionEditComponentProperties", true);
								t_selectedComp.GraphProps._e13b_._f20d6_ = component_id1;
								ParentWnd._f4ed_(_f288_, t_selectedComp);
							}
							else _f288_._f220d_();
						}

						// Arrow selection for link eagle schematic
						FTComponent t_comp_sel = _f3ee_((float)pos_x / zoom, (float)pos_y / zoom, zoom);
						// Target for the arrow link: _f3ee_ is tried first, then _f3ef_, both at
						// the release point.
						if (t_comp_sel == null) t_comp_sel = _f3ef_((float)pos_x / zoom, (float)pos_y / zoom, zoom);

						if (t_comp_sel != null && t_comp_sel.GraphProps.state == FTComponent.ComponentGraphics.State.Normal)
						{
							// check if target type is supported
							bool type_ok = true;
							bool arrow_to = t_comp_sel._f37f_;
							bool arrow_from = t_comp_sel._f380_;
							// Every component from _f24ca_ with _f2a73_ must pass the target's
							// _f37f_ and _f380_ requirements, the same test used when pasting into
							// a view. A single failure drops the snapshot.
							foreach (FTComponent t_comp in _f288_._f24ca_())
							{
								if (arrow_to && t_comp._f2a73_ && !t_comp._f2a71_)
								{
									type_ok = false;
									break;
								}
								if (arrow_from && t_comp._f2a73_ && !t_comp._f2a72_)
								{
									type_ok = false;
									break;
								}
							}

							// attach and deattach
							bool attached = false;
							_f288_._f21d8_();
							if (type_ok)
							{
								// Each component gets the target as its _f2a3b_ and joins the
								// target's _f2a39_ list once. attached turns true only for new
								// members, so linking the same set again records nothing.
								foreach (FTComponent t_comp in _f288_._f24ca_())
								{
									t_comp._f2a3b_ = t_comp_sel;
									if (t_comp_sel._f2a39_ == null) t_comp_sel._f2a39_ = new List<FTComponent>();
									if (!t_comp_sel._f2a39_.Contains(t_comp))
									{
										t_comp_sel._f2a39_.Add(t_comp);
										attached = true;
									}
								}

								if (attached)
								{
									// remove all lines that are going to/from (no direction)
									foreach (FTComponent t_comp in _f288_._f24ca_())
									{
										foreach (FTConnector t_conn in t_comp)
										{
											// A connection is cut only when the partner's _f2a3b_
											// differs. The line is looked up on whichever side
											// holds it, and both connection references and the
											// line are cleared; connections without a line stay.
											if (t_conn.connection != null && t_conn.connection.component._f2a3b_ != t_comp._f2a3b_)
											{
												FTConnector conn = t_conn;
												if (conn.connection != null && conn.line == null) conn = conn.connection;
												if (conn.line != null)
												{
													if (conn.connection != null) conn.connection.connection = null;
													conn.connection = null;
													conn.line = null;
												}
											}
										}
									}

									undo_id = _f288_._f220a_("~ActionEditComponentProperties", true);
									ParentWnd._f4ed_(_f288_, t_comp_sel);
								}
							}
							else _f288_._f220d_();
						}

						// ok turns false as soon as any component's saved position _f2720_ differs
						// from its origin, meaning something moved. A move step is then recorded,
						// and both the single-object auto move and the clearing of the auto-move
						// line are skipped.
						bool ok = true;
						foreach (FTComponent t in _f288_.Components)
						{
							// do not clear select state when moving object
							if (!FTCompare._f2c54_(t.GraphProps._f2720_, t.GraphProps.origin))
							{
								undo_id = _f288_._f220a_("~ActionMoveObjects", true);
								ok = false;
								break;
							}
						}

						if (ok && (ModifierKeys & Keys.Control) != Keys.Control)
						{
							// auto move with connecting line
							System.Collections.ArrayList comps = _f288_._f24ce_();
							// With exactly one entry from _f24ce_, each of its _c135_ entries of
							// kind _e161_ goes to _f4e9_.
							if (comps.Count == 1)
							{
								FTComponent comp = (FTComponent)comps[0];
								foreach (FTComponent._c135_ conn in comp._f392e_)
									if (conn._f2a2b_ == FTComponent._c135_._f2a29_._e161_) _f4e9_(conn);
							}
						}

						// Remove auto moving selection
						if (ok && auto_move_sel_line != null && _f2b4_ > 0)
						{
							_f3fb_();
							auto_move_sel_line._f2688_(FTLine._c124_.State.Selected);
							auto_move_sel_line.GraphProps._f104b_ = _f2b4_;
						}
						// Both fields are reset after every release, whether anything moved or
						// not.
						auto_move_sel_line = null;
						_f2b4_ = -1;

						// After a move with _f1145_ set, _f20a3_ and _f4ef_ may add connection
						// lines. If either reports success, a separate step is recorded; otherwise
						// the snapshot is dropped.
						if (!ok && ParentWnd._f11e2_._f1145_)
						{
							_f288_._f21d5_();
							bool conn_ok = _f288_._f20a3_(ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_);
							if (_f4ef_()) conn_ok = true;
							if (conn_ok) undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
							else _f288_._f220c_();
						}

						// Adjust chart size to circuit size (only if changed)
						RectangleD curr_bounds = _f288_._f21d0_();
						foreach (FTComponent chart in _f288_.Components)
						{
							// Only moved Table components are checked.
							if (chart._f26c6_ == FTObject.ObjectType.Table &&
								!FTCompare._f2c54_(chart.GraphProps._f2720_, chart.GraphProps.origin))
							{
								try
								{
									if (chart.GraphProps.text_box != null)
									{
										// Fit chart on right and bottom ruler to circuit borders
										bool extend_x = false, extend_y = false;
										bool apply_modes = false;

										// A chart whose left or right edge lies within 2 units of
										// the circuit bounds is resized: _f0_ keeps its sign and
										// takes the size bounds width / extent width, for example
										// 800 / 200 = 4. origin.X is set to curr_bounds.Left and
										// then corrected by the remaining gap between the edge
										// derived from center and that bound.
										if (System.Math.Abs(chart.GraphProps.center.X - chart.GraphProps.extent.Width / 2 * System.Math.Abs(chart.GraphProps._f0_) - curr_bounds.Left) < 2 ||
											System.Math.Abs(chart.GraphProps.center.X + chart.GraphProps.extent.Width / 2 * System.Math.Abs(chart.GraphProps._f0_) - curr_bounds.Right) < 2)
										{
											double new_zoom = System.Math.Sign(chart.GraphProps._f0_) * curr_bounds.Width / chart.GraphProps.extent.Width;
											chart.GraphProps._f0_ = new_zoom;
											chart.GraphProps.origin.X = curr_bounds.Left;
											chart.GraphProps.origin.X -= (chart.GraphProps.center.X - chart.GraphProps.extent.Width / 2 * System.Math.Abs(chart.GraphProps._f0_) - curr_bounds.Left);

											// Fit on top border
											if (System.Math.Abs(chart.GraphProps.origin.Y - curr_bounds.Top) < 2)
											{
												// When the top is also within 2 units, both extend
												// flags are written as false into every settings
												// object the chart has.
												extend_x = extend_y = false;
												apply_modes = true;
											}
										}

										if (apply_modes)
										{
											if (chart.GraphProps.text_box.CableMap != null)
											{
												chart.GraphProps.text_box.CableMap._f518_ = extend_y;
												chart.GraphProps.text_box.CableMap._f519_ = extend_x;
											}
											if (chart.GraphProps.text_box.CableList != null)
											{
												chart.GraphProps.text_box.CableList._f518_ = extend_y;
												chart.GraphProps.text_box.CableList._f519_ = extend_x;
											}
											if (chart.GraphProps.text_box.ConnectionList != null)
											{
												chart.GraphProps.text_box.ConnectionList._f518_ = extend_y;
												chart.GraphProps.text_box.ConnectionList._f519_ = extend_x;
											}
											if (chart.GraphProps.text_box.PartsListSettings != null)
											{
												chart.GraphProps.text_box.PartsListSettings._f518_ = extend_y;
												chart.GraphProps.text_box.PartsListSettings._f519_ = extend_x;
											}
											if (chart.GraphProps.text_box.TerminalAssignmentDiagram != null)
											{
												chart.GraphProps.text_box.TerminalAssignmentDiagram._f518_ = extend_y;
												chart.GraphProps.text_box.TerminalAssignmentDiagram._f519_ = extend_x;
											}
										}
									}
								}
								catch { }
							}
						}
					}
					else if (_f296_ == EditMode._e4_)
					{
						// Paste (copy)
						FTProject t_paste_project = null;
						// Paste of the copies in _f28e_. If the source circuit in _f10ec_ is a
						// different one, or there is none, the snapshot is taken here and the
						// source's snapshot is dropped.
						_f29e_ = _f298_.NormalMode;
						if (_f28e_ != null)
						{
							_f288_.SetChangedFlag();

							if (ParentWnd._f10ec_ == null || ParentWnd._f10ec_._f288_ != _f288_)
							{
								_f288_._f21d5_();
								if (ParentWnd._f10ec_ != null) ParentWnd._f10ec_._f288_._f220d_();
							}

							// Releasing on an _e13b_ component while there is a copy source maps
							// the source's components into its model instead of pasting. The
							// copies are then discarded and the handler returns.
							FTComponent table = _f3ed_((float)pos_x / zoom, (float)pos_y / zoom, zoom);
							if (table != null && table._f26c6_ == FTObject.ObjectType._e13b_ && ParentWnd._f10ec_ != null)
							{
								// set instrument option switches
								long component_id1 = -1;
								bool changed1 = false;
								FTCircuit._cfa_ t_instModel = table.GraphProps._e13b_;

								foreach (FTComponent t_comp in ParentWnd._f10ec_._f288_._f24ca_())
								{
									// Create instrument models when there is none (it will not be updated during editing, just deleted)
									if (t_instModel == null)
									{
										table.GraphProps._e13b_ = t_instModel = new FTCircuit._cfa_();
									}

									if (t_comp != null && t_comp._f2633_ != null && t_comp._f2633_.Parameter != null)
									{
										FTCircuit._cfa_._cfb_ t_outParam = t_instModel._f20d7_(t_comp, true);
										if (t_outParam != null)
										{
											changed1 = true;
											component_id1 = t_comp.ID;
										}
									}
								}

								if (changed1)
								{
									undo_id = _f288_._f220a_("~ActionEditComponentProperties", true);
									table.GraphProps._e13b_._f20d6_ = component_id1;
									_f288_.SetChangedFlag();
									ParentWnd._f4ed_(_f288_, table);
								}
								else _f288_._f220d_();

								ParentWnd._f10ec_ = null;
								_f28e_ = null;
								this.InvalidateAllViews(false);

								return;
							}

							Dictionary<long, FTComponent> ignored_comp1 = null;
							// Each copy is prepared: _f20a1_ runs, parameters come from _f2e07_
							// when empty, and the parent is set to _f2a7_ when that is positive. A
							// copy whose parent is also being pasted, or was already seen, goes
							// back to its saved position _f2720_, and ignored_comp1 records that
							// parent once.
							foreach (FTComponent t in _f28e_)
							{
								t._f20a1_();
								try
								{
									if (t._f2633_ != null)
										if (t._f2633_.Parameter == null || t._f2633_.Parameter.Count < 1)
										{
											_c166_._c167_ mo = ParentWnd._f809_._f2e07_(t);
											if (mo != null) t._f2633_.Parameter = mo._f3936_();
										}

									if (_f2a7_ > 0)
									{
										// circuit components
										FTComponent li;
										t._f2a3b_ = li = _f288_._f3e2_(_f2a7_);
										if (li != null)
										{
											t._f2a3b_ = li;
											if (li._f2a39_ == null) li._f2a39_ = new List<FTComponent>();
											if (!li._f2a39_.Contains(t)) li._f2a39_.Add(t);
										}
									}
									if (t._f2a3b_ != null)
									{
										// instruments
										// if a copied instrument spans over an already existing copy origin: place it on that already existing component instead
										if (ignored_comp1 == null) ignored_comp1 = new Dictionary<long, FTComponent>();
										if (ignored_comp1.ContainsKey(t._f2a3b_.ID) || _f28e_.Contains(t._f2a3b_))
										{
											t.GraphProps.origin = t.GraphProps._f2720_;
											// do not map same instrument twice
											if (!ignored_comp1.ContainsKey(t._f2a3b_.ID)) ignored_comp1.Add(t._f2a3b_.ID, t._f2a3b_);
										}
									}
								}
								catch { }
							}

							// paste_ok is true only when there is no copy source and _f10ed_ was
							// not set; _f10ed_ is reset either way. It is passed twice to _f21df_,
							// which runs before the copies join the circuit.
							bool paste_ok = ParentWnd._f10ec_ == null;
							if (paste_ok && ParentWnd._f10ed_) paste_ok = false;
							ParentWnd._f10ed_ = false;
							_f288_._f21df_(_f28e_, paste_ok, ParentWnd._f11e2_._f1109_, ParentWnd._f11e2_._f110a_,
											true, true, ParentWnd._f7d6_(_f288_), ParentWnd._f11e2_._f118b_,
											ParentWnd._f11e2_._f118d_, ParentWnd._f11e2_._f1190_, paste_ok);
							_f288_.Components.AddRange(_f28e_);
							// _f4f0_ can fill t_paste_project, which is checked next.
							_f4f0_(_f28e_, ref t_paste_project);
							ParentWnd._f10ec_ = null;
							undo_id = _f288_._f220a_("~ActionCopyObjects", true);

							// Just connect after copy is done
							if (ParentWnd._f11e2_._f1145_)
							{
								_f288_._f21d5_();
								bool conn_ok = _f288_._f20a3_(ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_);
								if (_f4ef_()) conn_ok = true;
								if (conn_ok) undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
								else _f288_._f220c_();
							}
						}
						// If _f733_ reports true or a paste project exists, that project is passed
						// to _f2209_. The circuit's own project is then flagged with _f2174_ and
						// passed to _f13ec_.
						if (ParentWnd._f806_._f733_(_f288_, ref t_paste_project) || t_paste_project != null)
						{
							if (t_paste_project != null) _f288_._f2209_(t_paste_project, true);

							FTProject t_project = ParentWnd._f7d6_(_f288_);
							if (t_project != null)
							{
								t_project._f2174_ = true;
								ParentWnd._f13ec_(t_project);
							}
						}
						// The copy list is cleared on every path through the paste branch.
						_f28e_ = null;
						if (!_f28f_) ParentWnd._f1276_();
						this.BringToFront();
					}
					else if (_f296_ == EditMode._e8_)
					{
						// Scale finish: selected _e134_ components are reset through _f2a63_ and
						// _f2a61_. A component whose _f272e_, _f272f_ or _f2721_ differs from
						// _f0_, _f1_ or its extent counts as changed, and _e13a_ components rerun
						// ApplyDimensionScale.
						bool changed1 = false;
						foreach (FTComponent t in _f288_.Components)
						{
							// deselect non-moved components
							if (t.GraphProps.state == FTComponent.ComponentGraphics.State.Selected && t._f26c6_ == FTObject.ObjectType._e134_)
							{
								t._f2a63_(FTComponent.ComponentGraphics.State.Selected, FTCircuit._f2038_.All, false, 0);
								t._f2a61_();
							}

							// detect size change
							if (t.GraphProps._f272e_ != t.GraphProps._f0_ || t.GraphProps._f272f_ != t.GraphProps._f1_ ||
                         !FTCompare._f2c54_(t.GraphProps.extent, t.GraphProps._f2721_))
							{
								if (t._f26c6_ == FTObject.ObjectType._e13a_)
								{
									try { t.ApplyDimensionScale(); }
									catch { }
								}

								changed1 = true;
							}
						}
						if (changed1) undo_id = _f288_._f220a_("~ActionScaleObjects", true);
					}
					else if (_f296_ == EditMode._e18_) undo_id = _f288_._f220a_("~ActionScaleObjects", true);
					else if (_f296_ == EditMode._e19_ || _f296_ == EditMode._e1a_) undo_id = _f288_._f220a_("~ActionEditPolyLine", true);
					else if (_f296_ == EditMode._e9_)
					{
						// Rotate
						bool changed1 = false;
						// Rotate finish: the same reset for _e134_ components, with a change
						// counted when _f2731_ differs from the rotation.
						foreach (FTComponent t in _f288_.Components)
						{
							// deselect non-moved components
							if (t.GraphProps.state == FTComponent.ComponentGraphics.State.Selected && t._f26c6_ == FTObject.ObjectType._e134_)
							{
								t._f2a63_(FTComponent.ComponentGraphics.State.Selected, FTCircuit._f2038_.All, false, 0);
								t._f2a61_();
							}
							if (t.GraphProps._f2731_ != t.GraphProps.rotation) changed1 = true;
						}
						if (changed1) undo_id = _f288_._f220a_("~ActionRotateObjects", true);
					}
					else if (_f296_ == EditMode._e2_ && _f2af_ != null && _f2af_.GraphProps.point != null && !_f2af_._f265a_)
					{
						// ChangeConnection
						FTConnector target = _f3f8_((float)pos_x / zoom, (float)pos_y / zoom, false, true, _f2af_.connector._f1d68_);
						// Moving a line end onto a connector with _f2b24_ and no overlap: the line
						// is cut at index _f2b0_ at the press corner _f291_, and the new piece is
						// joined to the target.
						if (target != null)
						{
							if (target._f2b24_ && !target._f2a6a_(_f288_.Components))
							{
								undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
								_f2af_._f26c2_();
								FTComponent t_comp = _f2af_._f26b7_(_f288_, _f2b0_, _f291_.X, _f291_.Y, ParentWnd._f11e2_._f10fb_,
																ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								t_comp._f2af3_().Connect(new SetStatusTextDelegate(ParentWnd._f1354_), _f288_, target, false, null, 0, null,
														0, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_,
														ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_, _f288_._f2098_ ?
														1 : _f288_._f2097_, ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
							}
						}
						else
						{
							int index = 0;
							// Dropped on another line: both lines get a split component, and the
							// two are joined to each other.
							FTLine line = _f3f4_((float)pos_x / zoom, (float)pos_y / zoom, out index, true, null, _f2af_.connector._f1d68_);
							if (line != null && line != _f2af_)
							{
								undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
								_f2af_._f26c2_();
								double x = p_point.X, y = p_point.Y;
								double x5 = p_point_5.X, y5 = p_point_5.Y;
								// A point under (1, 1) counts as not set. The first falls back to
								// the press corner, the second to the release point.
								if (x < 1 || y < 1)
								{
									x = _f291_.X;
									y = _f291_.Y;
								}
								if (x5 < 1 || y5 < 1)
								{
									x5 = (float)pos_x / zoom;
									y5 = (float)pos_y / zoom;
								}
								FTComponent t_comp = _f2af_._f26b7_(_f288_, _f2b0_, x, y, ParentWnd._f11e2_._f10fb_,
																ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								FTComponent t_comp2 = line._f26b7_(_f288_, index, x5, y5, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_,
																ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								t_comp._f2af3_().Connect(new SetStatusTextDelegate(ParentWnd._f1354_), _f288_, t_comp2._f2af3_(),
														false, null, 0, null, 0, ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_,
														ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_,
														_f288_._f2098_ ? 1 : _f288_._f2097_, ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
							}
							else if (_f2af_._f269b_())
							{
								// Dropped on nothing: if _f269b_ accepts, the change counts as a
								// line move. When _f26b0_ returns true, the line is hit-tested
								// again.
								undo_id = _f288_._f220a_("~ActionMoveConnectionLine", true);
								if (_f2af_._f26b0_()) _f2af_ = _f3f4_((float)pos_x / zoom, (float)pos_y / zoom, out index, true, null, FTObject._c297_.NA);
							}
						}
					}
				}

				// An end _f2ad_ grabbed in _e5_. When it is connected, its line is replaced by the
				// result of _f2203_ and recorded, or, under _f36d_ with different media, passed to
				// _f2b41_ instead. When it is unconnected, it becomes the start connector and the
				// mode becomes _e1_, so the connector code below handles it.
				if (_f296_ == EditMode._e5_ && _f2ad_ != null)
					if (_f2ad_.connection != null)
					{
						try
						{
							if (_f2ad_.line != null) _f2ad_.line = _f288_._f2203_(_f2ad_.line);
						}
						catch { }
						_f288_._f24c3_();

						if (ParentWnd._f11e2_._f36d_ && _f2ad_._f1d68_ != _f2ad_.connection._f1d68_) _f2ad_._f2b41_();
						else undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
					}
					else
					{
						_f2ac_ = _f2ad_;
						_f296_ = EditMode._e1_;
					}

				if (_f296_ == EditMode._e1_ || _f296_ == EditMode._ee_)
				{
					// ChangeConnector
					bool overlap = _f2ac_._f2a6a_(_f288_.Components);

					// neuer Anschluss
					FTConnector t_con = null;
					// _f2a6a_ is read before any null test, so _f2ac_ must be set in these modes.
					// When the start connector has _f2b24_, there is no overlap and a line lies
					// under the release, a connector is added to that line: at p_point when set,
					// otherwise at the release point.
					if (_f2ac_ != null && _f2ac_._f2b24_ && !overlap && _f2af_ != null && _f2af_.GraphProps.point != null && !_f2af_._f265a_)
					{
						_f2af_ = _f3f4_((float)pos_x / zoom, (float)pos_y / zoom, out _f2b0_, true, null, _f2ac_._f1d68_);
						if (_f2af_ != null && _f2b0_ >= 1 && _f2b0_ < _f2af_.GraphProps.point.Count)
						{
							FTComponent com_1 = _f2ac_.component;
							bool set_con = false;

							// Statt in Bahn: neuen Anschluss in Komponente setzen
							if (_f296_ == EditMode._e1_ && com_1._f26c6_ == FTObject.ObjectType._e133_ &&
								FTCompare._f2c54_(p_point.X, com_1.GraphProps.center.X))
								set_con = _f288_._f20a7_(com_1, p_point, _f2af_, _f2b0_);

							// In _e1_, on an _e133_ component whose center shares p_point's X,
							// _f20a7_ may place the connector on the component; only when it does
							// not is the line split.
							if (!set_con)
							{
								FTComponent t_comp = null;
								if (p_point.X > 0 && p_point.Y > 0)
									t_comp = _f2af_._f26b7_(_f288_, _f2b0_, p_point.X, p_point.Y, ParentWnd._f11e2_._f10fb_,
															ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								else t_comp = _f2af_._f26b7_(_f288_, _f2b0_, (float)pos_x / zoom, (float)pos_y / zoom, ParentWnd._f11e2_._f10fb_,
															ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								if (t_comp != null) t_con = t_comp._f2af3_();
							}

							_f288_._f24c3_();
							_f288_.SetChangedFlag();
						}
					}

					// move component to connect with measure
					bool cancel_connect = false;
					// A press object _f2b6_ with _f26ef_ gets a new connector at its top or bottom
					// edge. Its x is the offset from p_point, and its y is minus half the height
					// when the release lies below the center, plus half otherwise. Under _f36d_,
					// only Grafcet connectors get one; any other medium cancels the connection and
					// ends the tool.
					if (_f2ac_ != null && _f2ac_._f2b24_ && _f2b6_ != null && _f2b6_._f26ef_)
					{
						if (!ParentWnd._f11e2_._f36d_ || _f2ac_._f1d68_ == FTObject._c297_.Grafcet)
						{
							FTConnector t = new FTConnector(_f2ac_._f1d68_);
							if (_f2b6_.GraphProps.Layers.Length < 1) _f2b6_.GraphProps._f275e_("connectors");
							if (_f2b6_.AddConnector(_f2b6_.GraphProps.Layers[0], t))
							{
								double x = _f2b6_.GraphProps.center.X - p_point.X;
								double y = _f2b6_.GraphProps.center.Y - pos_y / zoom < 0 ? -_f2b6_.GraphProps.extent.Height / 2 : _f2b6_.GraphProps.extent.Height / 2;
								t.GraphProps._f2b0c_ = new PointD(x, y);
								t.GraphProps.extent = new _s19_(10, 10);
								t_con = t;
								_f288_.SetChangedFlag();
							}
						}
						else
						{
							top_mode = EditMode.NormalMode;
							cancel_connect = true;
						}
					}

					if (!cancel_connect)
					{
						// measure connects to diagnosis chart
						if (_f2ac_ != null && _f2ac_._f2b24_ && _f2b6_ != null && _f2b6_._f26ee_)
						{
							// A chart object with _f26ee_ offers its hidden GC_T_A connector,
							// which is made visible and used as the target.
							FTConnector con_ = _f2b6_._f2afc_("GC_T_A");
							if (con_ != null && !con_.GraphProps.visible)
							{
								con_.GraphProps.visible = true;
								t_con = con_;
							}
						}

						if (_f2ac_ != null && _f2ac_._f2b24_ && !overlap)
						{
							bool connect = false;
							// Targets are tried in order. First a connector of the start medium at
							// the release, then the new connector t_con while it is unconnected,
							// then any connector. For that last one, connect turns true and the
							// connection is skipped when the connector lacks _f2b06_ or _f36d_ is
							// set. In _ee_, a missing target falls back to pending_connector.
							FTConnector target = _f3f8_((float)pos_x / zoom, (float)pos_y / zoom, false, true, _f2ac_._f1d68_);
							if (target == null && t_con != null && t_con.connection == null) target = t_con;
							if (target == null)
							{
								target = _f3f8_((float)pos_x / zoom, (float)pos_y / zoom, false, true, FTObject._c297_.NA);
								if (target != null && !target._f2b06_) connect = true;
								if (target != null && ParentWnd._f11e2_._f36d_) connect = true;
							}
							if (!connect)
							{
								if (_f296_ == EditMode._ee_ && target == null) target = pending_connector;
								if (target != null)
								{
									bool overlap2 = target._f2a6a_(_f288_.Components);
									// Connects only distinct targets with _f2b24_ and no overlap,
									// and never two connectors of the same _e133_ component. _ee_
									// recorded its step earlier, so none is added here.
									if (_f2ac_ != target && target._f2b24_ && !overlap2 &&
										(_f2ac_.component != target.component || _f2ac_.component._f26c6_ != FTObject.ObjectType._e133_))
									{
										if (_f296_ != EditMode._ee_) undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
										_f2ac_.Connect(new SetStatusTextDelegate(ParentWnd._f1354_), _f288_, target, false, null, 0, null, 0,
													  ParentWnd._f11e2_._f10fb_, ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_,
													  ParentWnd._f11e2_._f10fe_, ParentWnd._f11e2_._f10ff_, _f288_._f2098_ ? 1 : _f288_._f2097_,
													  ParentWnd._f11e2_._f112e_(_f288_._f1ddc_));
										try
										{
											if (_f2ac_.line != null) _f2ac_.line = _f288_._f2203_(_f2ac_.line);
										}
										catch { }

										if (_f296_ == EditMode._ee_)
										{
											try
											{
												FTCircuit._cee_<FTComponent> t = new FTCircuit._cee_<FTComponent>();
												t.Add(_f2ac_.component);
												_f52f_(t, ParentWnd._f1582_, ParentWnd._f1583_, _f288_, ParentWnd._f7d6_(_f288_));
											}
											catch { }
										}
										_f288_._f24c3_();
										_f288_.SetChangedFlag();
									}
								}
								else if (_f2ad_ == null)
								{
									// No target and no grabbed end: a new line starts at _f2ac_
									// and the tool switches to routing (_e7_). Points are relative
									// to the connector origin and set 5 units off. Example: origin
									// (100, 200) and release (160, 200) on a side other than Top
									// or Bottom give (0, 0), (55, 0), (55, -5).
									FTLine t_line = new FTLine();
									_f2ac_.line = t_line;
									t_line.connector = _f2ac_;
									t_line.GraphProps.point = new List<PointD>(4);
									t_line.GraphProps.point.Add(new PointD(0, 0));
									t_line.GraphProps.color = ParentWnd._f11e2_._f10fb_;
									t_line.GraphProps.thickness = ParentWnd._f11e2_._f10f9_;
									t_line.GraphProps.style = ParentWnd._f11e2_._f10fa_;
									t_line.GraphProps.layer = _f288_._f2098_ ? 1 : _f288_._f2097_;
									FTConnector.Pos t_pos = _f2ac_._f2b38_();
									// last_up_point keeps the release in pixels for the
									// double-click test while routing.
									last_up_point = new PointD(pos_x, pos_y);
									double x = p_point.X;
									double y = p_point.Y;
									if (FTCompare._f2fe1_(p_point))
									{
										x = pos_x / zoom;
										y = pos_y / zoom;
									}

									t_line._f2643_(_f288_._f809_);

									if (t_pos == FTConnector.Pos.Top || t_pos == FTConnector.Pos.Bottom)
										t_line.GraphProps.point.Add(new PointD(0, y - _f2ac_.Origin.Y - 5));
									else t_line.GraphProps.point.Add(new PointD(x - _f2ac_.Origin.X - 5, 0));

									t_line.GraphProps.point.Add(new PointD(x - _f2ac_.Origin.X - 5, y - _f2ac_.Origin.Y - 5));
									t_line._f26c3_();
									if (ParentWnd._f1202_ == this) top_mode = EditMode._e7_;
									else { top_mode = EditMode.NormalMode; _f296_ = EditMode._e7_; }
								}
							}
						}

						// If nothing is recorded yet, any moved component records a move step. A
						// second snapshot then lets _f4ef_ add connection lines as a separate
						// step, or is dropped.
						if (undo_id < 0)
						{
							foreach (FTComponent t in _f288_.Components)
							{
								if (!FTCompare._f2c54_(t.GraphProps._f2720_, t.GraphProps.origin))
								{
									undo_id = _f288_._f220a_("~ActionMoveObjects", true);
									_f288_._f21d5_();

									if (_f4ef_())
									{
										undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
										break;
									}
									_f288_._f220c_();
									break;
								}
							}
						}
					}
				}

				// Routing mode: each release adds corners to the line being drawn from _f2ac_.
				// last_point is its current end before _f26c2_, and p1, p2 form the last segment
				// that the new corners continue.
				if (_f296_ == EditMode._e7_ && _f2ac_ != null)
				{
					// end routing
					FTLine t_line = _f2ac_.line;
					if (t_line != null && t_line.GraphProps.point.Count > 1)
					{
						PointD last_point = t_line.Point(t_line.GraphProps.point.Count - 1);
						t_line._f26c2_();

						int i_point = t_line.GraphProps.point.Count;
						PointD p1 = t_line.Point(i_point - 2);
						PointD p2 = t_line.Point(i_point - 1);

						FTConnector t_conn = null;

						// neuer Anschluss
						if (_f2ac_ != null && _f2ac_._f2b24_ && _f2b6_ != null && _f2b6_._f26ef_)
							if (!ParentWnd._f11e2_._f36d_ || _f2ac_._f1d68_ == FTObject._c297_.Grafcet)
							{
								// Same new-connector rule as above, except that the x offset comes
								// from the release point.
								FTConnector t = new FTConnector(_f2ac_._f1d68_);
								if (_f2b6_.GraphProps.Layers.Length < 1) _f2b6_.GraphProps._f275e_("connectors");
								if (_f2b6_.AddConnector(_f2b6_.GraphProps.Layers[0], t))
								{
									double x = _f2b6_.GraphProps.center.X - pos_x / zoom;
									double y = _f2b6_.GraphProps.center.Y - pos_y / zoom < 0 ? -_f2b6_.GraphProps.extent.Height / 2 : _f2b6_.GraphProps.extent.Height / 2;
									t.GraphProps._f2b0c_ = new PointD(x, y);
									t.GraphProps.extent = new _s19_(10, 10);
									t_conn = t;
									_f288_.SetChangedFlag();
								}
							}

						// connect line to chart
						if (_f2ac_ != null && _f2ac_._f2b24_ && _f2b6_ != null && _f2b6_._f26ee_)
						{
							FTConnector con_ = _f2b6_._f2afc_("GC_T_A");
							if (con_ != null && !con_.GraphProps.visible)
							{
								con_.GraphProps.visible = true;
								t_conn = con_;
								t_line.GraphProps._f2673_ = true;
							}
						}

						// A target with _f2b24_ and no overlap ends the line. Both connectors are
						// linked, and one or two corners bring the last segment in along the
						// target's side, 5 units out, before the final point at the target. A line
						// end meeting its own component skips the link and the corners but still
						// gets the final point.
						FTConnector target = _f3f8_((float)pos_x / zoom, (float)pos_y / zoom, false, true, _f2ac_._f1d68_);
						if (target == null && t_conn != null && t_conn.connection == null) target = t_conn;
						if (target != null)
						{
							bool overlap2 = target._f2a6a_(_f288_.Components);
							if ((_f2ac_ != target && target._f2b24_ && !overlap2))
							{
								if (target.component != _f2ac_.component ||
									_f2ac_.component._f26c6_ != FTObject.ObjectType.LineEnd)
								{
									undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
									FTConnector.Pos t_pos = target._f2b38_();
									_f2ac_.connection = target;
									target.connection = _f2ac_;
									target.component.GraphProps._f275f_(target, false);

									// A vertical last segment gets a bend 5 units below or above a
									// Bottom or Top target. A horizontal one gets a bend 5 units
									// left or right of a Left or Right target. Any other side gets
									// a single corner.
									if (FTCompare._f2c54_(p1.X, p2.X))
									{
										if (t_pos == FTConnector.Pos.Bottom)
										{
											double y = target.Origin.Y - _f2ac_.Origin.Y + 5;
											t_line.GraphProps.point.Add(new PointD(p2.X, y));
											t_line.GraphProps.point.Add(new PointD(target.Origin.X - _f2ac_.Origin.X, y));
										}
										else if (t_pos == FTConnector.Pos.Top)
										{
											double y = target.Origin.Y - _f2ac_.Origin.Y - 5;
											t_line.GraphProps.point.Add(new PointD(p2.X, y));
											t_line.GraphProps.point.Add(new PointD(target.Origin.X - _f2ac_.Origin.X, y));
										}
										else t_line.GraphProps.point.Add(new PointD(p2.X, target.Origin.Y - _f2ac_.Origin.Y));
									}
									else if (t_pos == FTConnector.Pos.Left)
									{
										double x = target.Origin.X - _f2ac_.Origin.X - 5;
										t_line.GraphProps.point.Add(new PointD(x, p2.Y));
										t_line.GraphProps.point.Add(new PointD(x, target.Origin.Y - _f2ac_.Origin.Y));
									}
									else if (t_pos == FTConnector.Pos.Right)
									{
										double x = target.Origin.X - _f2ac_.Origin.X + 5;
										t_line.GraphProps.point.Add(new PointD(x, p2.Y));
										t_line.GraphProps.point.Add(new PointD(x, target.Origin.Y - _f2ac_.Origin.Y));
									}
									else t_line.GraphProps.point.Add(new PointD(target.Origin.X - _f2ac_.Origin.X, p2.Y));
								}
								t_line.GraphProps.point.Add(new PointD(target.Origin.X - _f2ac_.Origin.X, target.Origin.Y - _f2ac_.Origin.Y));

								if (_f2ac_.line != null) _f2ac_.line = _f288_._f2203_(_f2ac_.line);
							}
							else top_mode = EditMode._e7_;
						}
						else
						{
							// No connector: a line of the start medium is searched for. If none is
							// found, a release within snap of this line's own end counts as
							// hitting it; that end is the connector origin plus 5 plus the last
							// point. The snap distance is 2, or half of _f112e_ when _f1132_ is
							// set.
							_f2af_ = _f3f4_((float)pos_x / zoom, (float)pos_y / zoom, out _f2b0_, true, null, _f2ac_._f1d68_);
							if (_f2af_ == null)
							{
								// end connection line by clicking on past line
								try
								{
									i_point = t_line.GraphProps.point.Count;
									double for_snap_bigger = 2;
									if (ParentWnd._f11e2_._f1132_) for_snap_bigger = ParentWnd._f11e2_._f112e_(_f288_._f1ddc_) / 2;
									if (FTCompare._f2fe2_(new PointD(_f2ac_.Origin.X + 5 + t_line.Point(i_point - 1).X,
										_f2ac_.Origin.Y + 5 + t_line.Point(i_point - 1).Y), new PointD(pos_x / zoom, pos_y / zoom), for_snap_bigger))
									{
										_f2af_ = t_line;
										_f2b0_ = _f2af_.GraphProps.point.Count - 1;
									}
								}
								catch { _f2af_ = null; }
							}

							if (_f2af_ != null && _f2af_ == _f2ac_.line && FTCompare._f2fe2_(last_up_point, new PointD(pos_x, pos_y), 3))
							{
								// clicked with mouse twice on the same place, thus setting the end of it
								undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);

								// remove positions past the connecting line that will be ended in this double click
								t_line.GraphProps.point.RemoveRange(_f2b0_ + 1, i_point - _f2b0_ - 1);
								i_point = t_line.GraphProps.point.Count;
								p1 = t_line.Point(i_point - 2);
								p2 = t_line.Point(i_point - 1);
								// A zero-length last segment is dropped as long as more than two
								// points remain.
								if (FTCompare._f2c54_(p1, p2) && i_point > 2)
								{
									t_line.GraphProps.point.RemoveAt(i_point - 1);
									i_point = t_line.GraphProps.point.Count;
									p1 = t_line.Point(i_point - 2);
									p2 = t_line.Point(i_point - 1);
								}

								// end the line with a line end component holding two new connectors
								FTComponent t = new FTComponent(FTObject.ObjectType.LineEnd, _f288_._f3e2_(_f2a7_));
								_f288_.Components.Add(t);
								// Rotation follows the last segment. A vertical one gives 180 when
								// it goes to smaller y and 0 otherwise; a horizontal one gives 270
								// when it goes left and 90 otherwise. The origin is the end point
								// minus 1, and the line's final point is the origin plus 1.
								if (FTCompare._f2c54_(p1.X, p2.X))
								{
									if (p2.Y < p1.Y) t.GraphProps.rotation = 180;
									else t.GraphProps.rotation = 0;
									t.GraphProps.origin = new PointD(_f2ac_.Origin.X + p1.X - 1, _f2ac_.Origin.Y + p2.Y - 1);
								}
								else
								{
									t.GraphProps.origin = new PointD(_f2ac_.Origin.X + p2.X - 1, _f2ac_.Origin.Y + p1.Y - 1);
									if (p2.X < p1.X) t.GraphProps.rotation = 270;
									else t.GraphProps.rotation = 90;
								}

								t_line.GraphProps.point.Add(new PointD(t.GraphProps.origin.X - _f2ac_.Origin.X + 1, t.GraphProps.origin.Y - _f2ac_.Origin.Y + 1));

								t.GraphProps.extent = new _s19_(12, 12);
								// The line end gets two connectors of the start medium at its
								// origin, each 10 x 10, and only the first is linked back to
								// _f2ac_. _f215e_ sets their _f2b21_ only when _f809_ exists.
								FTConnector t_con1 = new FTConnector(_f2ac_._f1d68_), t_con2 = new FTConnector(_f2ac_._f1d68_);
								if (t.GraphProps.Layers.Length < 1) t.GraphProps._f275e_("connectors");
								t.AddConnector(t.GraphProps.Layers[0], t_con1);
								t.AddConnector(t.GraphProps.Layers[0], t_con2);
								if (_f288_._f809_ != null)
								{
									t_con1._f2b21_ = _f288_._f215e_(_f2ac_._f1d68_, 0);
									t_con2._f2b21_ = _f288_._f215e_(_f2ac_._f1d68_, 1);
								}
								t_con2.GraphProps._f2b0c_ = t_con1.GraphProps._f2b0c_ = new PointD(0, 0);
								t_con1.GraphProps.extent = t_con2.GraphProps.extent = new _s19_(10, 10);
								t_con1.connection = _f2ac_;
								_f2ac_.connection = t_con1;
							}
							else if (_f2af_ != null && _f2af_ != _f2ac_.line)
							{
								// draw end of connecting line to some random connecting line on the diagram
								FTComponent t_comp = _f2af_._f26b7_(_f288_, _f2b0_, _f29a_.X, _f29a_.Y, ParentWnd._f11e2_._f10fb_,
																ParentWnd._f11e2_._f10f9_, ParentWnd._f11e2_._f10fa_, ParentWnd._f11e2_._f1100_);
								// The hit line is split at the press point _f29a_. The first
								// connector of the new component's first layer becomes the target,
								// and one corner plus the final point lead to it.
								if (t_comp != null)
								{
									undo_id = _f288_._f220a_("~ActionDrawConnectionLine", true);
									target = t_comp.GraphProps.Layers[0]._f2884_[0];
									_f2ac_.connection = target;
									target.connection = _f2ac_;

									if (FTCompare._f2c54_(p1.X, p2.X)) t_line.GraphProps.point.Add(new PointD(p2.X, target.Origin.Y - _f2ac_.Origin.Y));
									else t_line.GraphProps.point.Add(new PointD(target.Origin.X - _f2ac_.Origin.X, p2.Y));

									t_line.GraphProps.point.Add(new PointD(target.Origin.X - _f2ac_.Origin.X, target.Origin.Y - _f2ac_.Origin.Y));
								}
							}
							else
							{
								// An ordinary routing click adds a corner that continues the last
								// segment, then last_point, and routing goes on.
								if (FTCompare._f2c54_(p1.X, p2.X)) t_line.GraphProps.point.Add(new PointD(p2.X, last_point.Y));
								else t_line.GraphProps.point.Add(new PointD(last_point.X, p2.Y));

								t_line.GraphProps.point.Add(last_point);
								t_line._f26c3_();

								top_mode = EditMode._e7_;
							}
						}

						// Stored in pixels. The next release within 3 pixels of it, on this line's
						// end, closes the line.
						last_up_point = new PointD(pos_x, pos_y);
						_f288_._f24c3_();
						t_line._f26b0_();
						// The index fields are reset so the next hit test starts clean.
						_f2b0_ = _f2b5_ = -1;
					}
				}

				// With no recorded step and no routing, only the selection may have changed.
				// _f6c5_ components become Selected unless their _f2747_ has the Static bit,
				// _f6c6_ ones become Normal, and _f2688_ applies each change.
				if (undo_id < 0 && top_mode != EditMode._e7_)
				{
					// get unselected components/connectors
					bool sel_changed = false;
					foreach (FTComponent comp in _f288_.Components)
					{
						if (comp.GraphProps.state == FTComponent.ComponentGraphics.State._f6c5_)
						{
							if (comp.GraphProps.state != FTComponent.ComponentGraphics.State.Selected)
							{
								if ((comp.GraphProps._f2747_ & FTComponent.ComponentGraphics._f273c_.Static) == 0)
									comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
								comp._f2688_(comp.GraphProps.state, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_);
								sel_changed = true;
							}
						}
						else
							if (comp.GraphProps.state == FTComponent.ComponentGraphics.State._f6c6_ && comp.GraphProps.state != FTComponent.ComponentGraphics.State.Normal)
						{
							comp.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
							sel_changed = true;
							comp._f2688_(comp.GraphProps.state, ParentWnd._f10ba_, ParentWnd._f10b9_, _f288_._f2097_);
						}

						// changed elements only observed if a size related mode has been active
						if (comp.GraphProps.state != comp.GraphProps._f266f_) sel_changed = true;
						// A state differing from _f266f_ on components, connectors or lines, or a
						// line's _f104b_ differing from _f266e_, also counts as a change.
						foreach (FTConnector conn in comp)
						{
							if (conn.GraphProps.state != conn.GraphProps._f266f_) sel_changed = true;
							if (conn.line != null && conn.line.GraphProps.state != conn.line.GraphProps._f266f_) sel_changed = true;
							if (conn.line != null && conn.line.GraphProps._f104b_ != conn.line.GraphProps._f266e_) sel_changed = true;
						}
					}

					// remove undo step when nothing changed
					if (!sel_changed) _f288_._f220c_();
					else
					{
						// The selection step is recorded with false, unlike the edit steps.
						// _f21d7_ follows only under the feature check.
						_f288_._f220a_("~ActionSelectObjects", false);
						if (SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6)) _f288_._f21d7_();
					}
				}

				// A release in _e3_ ends with _f319_.
				if (_f296_ == EditMode._e3_) _f319_();

				// top_mode becomes the mode for the next press. _f2ac_ and _f2ad_ are kept only in
				// routing mode, so the next release continues the same line.
				_f296_ = top_mode;
				if (_f296_ != EditMode._e7_) _f2ac_ = _f2ad_ = null;

				// The press rectangle is emptied; then the parent refreshes and every view
				// repaints.
				_f291_.Width = _f291_.Height = 0;
				ParentWnd._f121a_();
				InvalidateAllViews(true);
			}
			catch { }
		}
	}
}
