/*
 * Turns clicks and value changes on components of a running or held circuit into simulation input
 * and popup windows, and exports a list of cross-reference designations. Each entry point scans
 * SimTimer for the timer whose Tag is a simulation that owns the circuit, works on only that first
 * match, and leaves the loop. The simulation time for an update request is the stored time plus
 * the wall-clock time since the timestamp in _f3388_. Components queued in _f3380_ or _f3381_ are
 * run through their MouseUp event handlers, and the first one whose parameters match a popup
 * pattern gets its dialog. Sounds collected from the handlers are played as a batch at the end.
 * Every public entry point swallows all exceptions, so a failure shows up only as a missing update
 * or a popup that never opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalriVia;
using System.Runtime.InteropServices;


namespace EvviVan
{
	public partial class _c86_ : Form
	{
		/// <summary>
		/// Handles a click on clicked in circ by walking the simulation's pending component set
		/// _f3380_: it fires MouseUp handlers while the circuit is in the Start state, then opens
		/// at most one popup. The popup is the first that matches, in this order: virtual meter,
		/// PIC debug popup, slider or choice dialog, oscilloscope, level slider, steering wheel,
		/// joystick or double joystick.
		/// </summary>
		public void _f1668_(FTCircuit circ, FTComponent clicked)
		{
			try
			{
				// Only timers tagged with a simulation count, and the first simulation that
				// contains circ is handled; the others are never looked at.
				foreach (Timer tm in SimTimer)
				{
					if (!(tm.Tag is _c1d4_._c1da_)) continue;

					_c1d4_._c1da_ sim = (_c1d4_._c1da_)tm.Tag;
					// Example: a stored time of 12.5 s with 250 ms elapsed since _f3388_ gives
					// FTime = 12.5 + 250 / 1000 = 12.75 s.
					double FTime = sim._f203b_;

					DateTime now = DateTime.Now;
					TimeSpan duration = now.Subtract(sim._f3388_);
					FTime = FTime + duration.TotalMilliseconds / 1000.0;

					if (sim._f531_.Contains(circ))
					{
						// Clicks are ignored unless the circuit is in the Start or the _e57_
						// state; the return also skips any later timers.
						if (circ._f203a_ != FTCircuit._f2039_.Start && circ._f203a_ != FTCircuit._f2039_._e57_)
							return;

						// Sounds are keyed by name, so handlers that ask for the same sound
						// several times play it once.
						Dictionary<string, _c1d4_._c1da_._c1dc_> sounds = new Dictionary<string, _c1d4_._c1da_._c1dc_>();
						bool bSim = false;
						foreach (FTComponent comp in sim._f3380_)
						{
							// The touch entry of the clicked component is consumed here whatever
							// its age. A touch held longer than 2 s (for example 3 s) skips the
							// component entirely, so no handler fires and no popup opens for it.
							if (comp == clicked && sim.touch_sticked_objects.ContainsKey(comp))
							{
								DateTime touchTime = sim.touch_sticked_objects[comp];
								sim.touch_sticked_objects.Remove(comp);
								now = DateTime.Now;
								duration = now.Subtract(touchTime);
								if (duration.TotalSeconds > 2)
								{							
									continue;
								}
							}
							// With the Diagnosis feature on, an object of type _e13c_ opens a
							// virtual meter for the current circuit and ends the scan. No handler
							// fires for it.
							if (SharedResources._f2517_(SharedResources._f2511_.Diagnosis) && comp._f26c6_ == FTObject.ObjectType._e13c_)
							{
								_ce6_ VirtualMeter = new _ce6_(this, _f1202_._f288_, comp.ID, MousePosition, true, new _ce6_.SetVirtualMeterProbeCallBackDelegate(_f1202_._f557_));
								// Removing the component and leaving the loop at once is the
								// pattern every popup branch follows. After the loop, a Start
								// circuit has the whole set cleared anyway, but in the _e57_ state
								// only this removal takes the component out.
								sim._f3380_.Remove(comp);
								VirtualMeter.Show(_f1202_);
								break;
							}
							
							if (comp._f2633_!=null)
							{
								// Components without a model from _f2e07_ get neither handlers nor
								// popups.
								_c166_._c167_ mo = _f809_._f2e07_(comp);
								if (mo != null)
								{
									// Handlers only fire while the simulation is running. In the
									// _e57_ state the click can still open a popup below.
									if (circ._f203a_ == FTCircuit._f2039_.Start)
									{
										foreach (_c166_._c167_.FTEventHandler sub in mo._f2d38_)
										{
											if (sub.type == _c166_._c167_.FTEventHandler.Type.MouseUp)
											{
												// A handler that reports it acted marks the
												// simulation for an update and pushes the change to
												// linked switches. Several handlers of one component
												// may each do so.
												if (_CheckFTEventHandler(sub, comp, sounds))
												{
													bSim = true;
													SyncLinkedSwitches(circ, comp, sim, sounds);
												}
											}
										}
									}

									// PopUp
									if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu) && ((ModifierKeys & Keys.Shift) == Keys.Shift))
									{
										// The debug popup needs the DebugMenu feature and Shift
										// held at click time. It is offered only when the
										// component has at least one real parameter whose name
										// starts with "PIC_".
										List<_c166_._c167_.FTParameterReal> PICs = new List<_c166_._c167_.FTParameterReal>();
										foreach (_c166_._c167_._c194_ par in comp._f2633_.Parameter.Values)
										{
											if ((par is _c166_._c167_.FTParameterReal) && par.name.StartsWith("PIC_")) PICs.Add((_c166_._c167_.FTParameterReal)par);
										}
										if (PICs.Count > 0)
										{
											AniTestPopUpDlg dlg = new AniTestPopUpDlg(_f166f_(comp), this, sim, circ, PICs.ToArray(), MousePosition);
											sim._f3380_.Remove(comp);
											dlg.Show(_f1202_);
											break;
										}
									}

									if (comp._f2633_.Parameter != null)
									{
										// The slider and choice dialog is built only while
										// _c17_._f32d_ is false. The oscilloscope check below runs
										// either way.
										if (!_c17_._f32d_)
										{
											// Slider
											List<_c166_._c167_._c198_> LabeledParameter = new List<_c166_._c167_._c198_>();
											foreach (_c166_._c167_._c194_ par in comp._f2633_.Parameter.Values)
											{
												// A real parameter marked "slider" is offered unless
												// the model has a "use_F_const" flag that reads
												// false. An exception while reading that flag is
												// ignored, and the slider is still added.
												if (par.popup != null && par.popup == "slider")
												{
													if (par is _c166_._c167_.FTParameterReal)
													{
														_c166_._c167_.FTParameterReal par_ = (_c166_._c167_.FTParameterReal)par;

														try
														{
															if (comp._f2633_.Parameter.ContainsKey("use_F_const") && !comp._f2633_._f2a1f_("use_F_const"))
															{
																continue;
															}
														}
														catch { }

														LabeledParameter.Add(new _c166_._c167_._c198_(par_));
													}
												}

												if (par.popup != null)
												{
													// An integer parameter marked "radio-button" or
													// "combo-box" takes its choices from the first model
													// action that yields a value range. A parameter for
													// which no action yields one is left out of the
													// dialog.
													if (par.popup == "radio-button" || par.popup == "combo-box")
													{
														if (par is _c166_._c167_.FTParameterInt)
														{
															_c166_._c167_.FTParameterInt par_ = (_c166_._c167_.FTParameterInt)par;
															int[] value;
															string[] text, unit, settin_str;
															value = null;
															text = null;
															unit = null;
															settin_str = null;
															foreach (_c166_._c167_._c16a_ action in mo._f2d2c_)
															{
																mo.GetValueRange(action, par_.name, ref value, ref text, ref unit, ref settin_str);

																if (value != null) break;
															}

															if (value != null) LabeledParameter.Add(new _c166_._c167_._c198_(par_, value, text, unit, settin_str, par.popup));
														}
													}
												}
											}

											// One dialog lists every collected slider and choice
											// parameter together.
											if (LabeledParameter.Count > 0)
											{
												_cdc_ CD = new _cdc_(_f166f_(comp), this, sim, circ, LabeledParameter.ToArray(), MousePosition);
												sim._f3380_.Remove(comp);
												CD.Show(_f1202_);
												break;
											}
										}

										// oscilloscope
										bool scopeHandled = false;
										// Only the first real output parameter marked "scope"
										// counts, and each path inside that branch sets
										// scopeHandled and leaves.
										foreach (_c166_._c167_._c194_ par in comp._f2633_.Parameter.Values)
										{
											if (par.popup != null && par.popup == "scope")
											{
												if (par is _c166_._c167_.FTParameterReal && par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output)
												{
													sim._f3380_.Remove(comp);
													_c166_._c167_.FTParameterReal P = (_c166_._c167_.FTParameterReal)par;
													Form openDlg = null;
													// A scope window already open for this component ID
													// is brought to the front instead of opening a
													// second one. The window may be of the one-, two- or
													// four-channel kind.
													foreach (Form f in _f10f1_)
													{
														if (f is OscilloscopePopUpDlg)
														{
															if (((OscilloscopePopUpDlg)f)._f5d_ == comp.ID)
															{
																openDlg = f;
																break;
															}
														}
														else if (f is Oscilloscope2ChPopUpDlg)
														{
															if (((Oscilloscope2ChPopUpDlg)f)._f5d_ == comp.ID)
															{
																openDlg = f;
																break;
															}
														}
														else if (f is Oscilloscope4ChPopUpDlg)
														{
															if (((Oscilloscope4ChPopUpDlg)f)._f5d_ == comp.ID)
															{
																openDlg = f;
																break;
															}
														}
													}

													if (openDlg != null)
													{
														openDlg.Activate();
														scopeHandled = true;
														break;
													}

													// These lookups may yield null for parameters the
													// model lacks, and the dialogs receive them as they
													// are. Which window opens depends on which of the
													// position_y2 and position_y3 lookups are null.
													_c166_._c167_.FTParameterReal vn = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("vn");
													_c166_._c167_.FTParameterReal position_x = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("position_x");
													_c166_._c167_.FTParameterReal position_y = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("position_y");
													_c166_._c167_.FTParameterReal range_x = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("range_x");
													_c166_._c167_.FTParameterReal range_y = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("range_y");
													_c166_._c167_.FTParameterReal trigger_value = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("trigger_value");
													_c166_._c167_.FTParameterInt trigger_mode = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("trigger_mode");
													_c166_._c167_._c19a_ trigger_active = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("trigger_active");

													// 2-channel oscilloscope
													_c166_._c167_.FTParameterReal position_y2 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("position_y2");

													_c166_._c167_.FTParameterReal position_y3 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("position_y3");
													_c166_._c167_.FTParameterReal position_y4 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("position_y4");
													_c166_._c167_.FTParameterReal range_y2 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("range_y2");
													_c166_._c167_.FTParameterReal range_y3 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("range_y3");
													_c166_._c167_.FTParameterReal range_y4 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("range_y4");
													_c166_._c167_._c19a_ trigger_active2 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("trigger_active2");
													_c166_._c167_.FTParameterInt color_ch1 = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_ch1");
													_c166_._c167_.FTParameterInt color_ch2 = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_ch2");
													_c166_._c167_.FTParameterInt color_ch3 = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_ch3");
													_c166_._c167_.FTParameterInt color_ch4 = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_ch4");
													_c166_._c167_.FTParameterInt color_add = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_add");
													_c166_._c167_.FTParameterInt color_xy = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_xy");
													_c166_._c167_.FTParameterInt color_xyz = (_c166_._c167_.FTParameterInt)comp._f2633_._f9bb_("color_xyz");
													_c166_._c167_._c19a_ draw_ch1 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_ch1");
													_c166_._c167_._c19a_ draw_ch2 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_ch2");
													_c166_._c167_._c19a_ draw_ch3 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_ch3");
													_c166_._c167_._c19a_ draw_ch4 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_ch4");
													_c166_._c167_._c19a_ draw_add = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_add");
													_c166_._c167_._c19a_ draw_xy = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_xy");
													_c166_._c167_._c19a_ draw_xyz = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("draw_xyz");
													_c166_._c167_._c19a_ invert_ch2 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("invert_ch2");
													_c166_._c167_._c19a_ invert_ch3 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("invert_ch3");
													_c166_._c167_._c19a_ invert_ch4 = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("invert_ch4");

													// A scope without a second channel's position has the one-channel
													// window.
													if (position_y2 == null)
													{
														OscilloscopePopUpDlg popUp1 = new OscilloscopePopUpDlg(_f166f_(comp), comp.ID, this, sim, circ, P, position_x, position_y, range_x, range_y, trigger_value, trigger_mode, trigger_active, MousePosition);
														popUp1.Show(_f1202_);
														scopeHandled = true;
														break;
													}

													_c166_._c167_.FTParameterReal vn_ch2 = null;
													_c166_._c167_.FTParameterReal v0_ch2 = null;
													string title_ch2 = "";
													FTComponent comp_ch2 = null;
													// The second channel is looked up through the
													// component's "CH2" setting or the two-component
													// fallback in _f166c_. When no match is found, the
													// ID stays 0 and the title gets no suffix.
													long id_ch2 = _f166c_(sim, comp, 2, ref comp_ch2, ref vn_ch2, ref v0_ch2, out bool flag_ch2);
													if (id_ch2 > 0 && comp_ch2 != null && comp_ch2.designation != null)
													{
														title_ch2 = @" / " + comp_ch2.designation;
														// When the partner was found only through the
														// two-component fallback, channel 2 drawing is
														// switched off in the parameter itself, not just in
														// the window.
														if (flag_ch2) draw_ch2.SetValue(false);
													}


													// Without a third channel's position it has the two-channel window.
													if (position_y3 == null)
													{
														// Example title: a component shown as "Scope  -  S1"
														// with channel 2 found on "S2" becomes "Scope  -  S1
														// / S2".
														Oscilloscope2ChPopUpDlg popUp2 = new Oscilloscope2ChPopUpDlg(_f166f_(comp) + title_ch2, comp.ID, id_ch2, this, sim, circ, P, vn_ch2, position_x, position_y, range_x, range_y, trigger_value, trigger_mode, trigger_active, position_y2, range_y2, trigger_active2, color_ch1, color_ch2, color_add, color_xy, draw_ch1, draw_ch2, draw_add, draw_xy, invert_ch2, MousePosition);
														popUp2.Show(_f1202_);
														scopeHandled = true;
														break;
													}

													_c166_._c167_.FTParameterReal vn_ch3 = null;
													_c166_._c167_.FTParameterReal v0_ch3 = null;
													string title_ch3 = "";
													FTComponent comp_ch3 = null;
													// Channels 3 and 4 are resolved the same way as
													// channel 2, and each has its own drawing flag
													// switched off when it came from the fallback.
													long id_ch3 = _f166c_(sim, comp, 3, ref comp_ch3, ref vn_ch3, ref v0_ch3, out bool flag_ch3);
													if (id_ch3 > 0 && comp_ch3 != null && comp_ch3.designation != null)
													{
														title_ch3 = @" / " + comp_ch3.designation;
														if (flag_ch3) draw_ch3.SetValue(false);
													}


													_c166_._c167_.FTParameterReal vn_ch4 = null;
													_c166_._c167_.FTParameterReal v0_ch4 = null;
													string title_ch4 = "";
													FTComponent comp_ch4 = null;
													long id_ch4 = _f166c_(sim, comp, 4, ref comp_ch4, ref vn_ch4, ref v0_ch4, out bool flag_ch4);
													if (id_ch4 > 0 && comp_ch4 != null && comp_ch4.designation != null)
													{
														title_ch4 = @" / " + comp_ch4.designation;
														if (flag_ch4) draw_ch4.SetValue(false);
													}


													// The four-channel window also gets the channel
													// partners' "vn" parameters (v0_ch2 to v0_ch4) and
													// this component's own "vn".
													Oscilloscope4ChPopUpDlg popUpDlg = new Oscilloscope4ChPopUpDlg(_f166f_(comp) + title_ch2 + title_ch3 + title_ch4, comp.ID, id_ch2, id_ch3, id_ch4, this, sim, circ, P, vn_ch2, vn_ch3, vn_ch4, vn, v0_ch2, v0_ch3, v0_ch4, position_x, position_y, range_x, range_y, trigger_value, trigger_mode, trigger_active, position_y2, position_y3, position_y4, range_y2, range_y3, range_y4, trigger_active2, color_ch1, color_ch2, color_ch3, color_ch4, color_add, color_xy, color_xyz, draw_ch1, draw_ch2, draw_ch3, draw_ch4, draw_add, draw_xy, draw_xyz, invert_ch2, invert_ch3, invert_ch4, MousePosition);

													popUpDlg.Show(_f1202_);

													scopeHandled = true;
													break;
												}
											}
										}

										// A handled scope ends the component scan, so the slider
										// and joystick checks below are skipped for this click.
										if (scopeHandled) break;
									}

									// A simple slider (no TBN file)
									_c166_._c167_._c198_[] tmp;
									// These checks run even when the Parameter map is null or the
									// dialog block above was skipped. A "level" parameter wins
									// over "orifice.level", and each of them opens a one-slider
									// dialog.
									if (comp._f2633_._f2a20_("level", out _))
									{
										_cdc_ CD = new _cdc_(_f166f_(comp), this, sim, circ, tmp = new _c166_._c167_._c198_[] {
										new _c166_._c167_._c198_((_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("level")),
									}, MousePosition);
										sim._f3380_.Remove(comp);
										CD.Show(_f1202_);
										break;
									}

									// A simple slider (no TBN file)
									if (comp._f2633_._f2a20_("orifice.level", out _))
									{
										_cdc_ CD = new _cdc_(_f166f_(comp), this, sim, circ, tmp = new _c166_._c167_._c198_[] {
										new _c166_._c167_._c198_((_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("orifice.level")),
									}, MousePosition);
										sim._f3380_.Remove(comp);
										CD.Show(_f1202_);
										break;
									}

									// Steering wheel
									if (comp._f2633_._f2a20_("M_user", out _))
									{
										// The steering wheel dialog takes "M_user" together with
										// "CTRL_x" and "xStep". The last two may be null if the
										// model lacks them.
										_c166_._c167_.FTParameterReal Mu = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("M_user");
										_c166_._c167_.FTParameterReal x0 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("CTRL_x");
										_c166_._c167_.FTParameterReal xStep = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("xStep");

										SteeringWheelPopUpDlg CD = new SteeringWheelPopUpDlg(_f166f_(comp), this, sim, circ, Mu, x0, xStep, MousePosition);
										sim._f3380_.Remove(comp);
										CD.Show(_f1202_);
										break;
									}

									// Manual joystick 
									if (comp._f2633_._f2a20_("xStep", out _)
										&& comp._f2633_._f9bb_("actuated") != null)
									{
										// This branch is reached only by components without
										// "M_user". It needs both "xStep" and a non-null
										// "actuated" parameter.
										_c166_._c167_._c19a_ manualJoystick = (_c166_._c167_._c19a_)comp._f2633_._f9bb_("actuated");

										_c166_._c167_.FTParameterReal x0 = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("CTRL_x");
										_c166_._c167_.FTParameterReal xStep = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("xStep");

										JoystickExternalPopUpDlg CD = new JoystickExternalPopUpDlg(_f166f_(comp), this, sim, circ, x0, manualJoystick, xStep, MousePosition);
										sim._f3380_.Remove(comp);
										CD.Show(_f1202_);
										break;
									}

									// Joystick with double slider
									if (comp._f2633_._f2a20_("adjustmentLeft", out _)
										&& comp._f2633_._f2a20_("adjustmentRight", out _))
									{
										_c166_._c167_.FTParameterReal adjustmentLeft = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("adjustmentLeft");
										// Only the two adjustment parameters are looked up here.
										// Every other parameter of this dialog is passed as null,
										// and the component itself is handed over as well.
										_c166_._c167_.FTParameterReal x0Left = null;
										_c166_._c167_.FTParameterReal xStepLeft = null;
										_c166_._c167_.FTParameterReal F_manualLeft = null;
										_c166_._c167_.FTParameterReal F_manualLeft2 = null;
										_c166_._c167_.FTParameterReal F_manualMaxLeft = null;
										_c166_._c167_.FTParameterReal adjustmentRight = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("adjustmentRight");
										_c166_._c167_.FTParameterReal x0Right = null;
										_c166_._c167_.FTParameterReal xStepRight = null;
										_c166_._c167_.FTParameterReal F_manualRight = null;
										_c166_._c167_.FTParameterReal F_manualRight2 = null;
										_c166_._c167_.FTParameterReal F_manualMaxRight = null;

										DoubleJoystickPopUpDlg CD = new DoubleJoystickPopUpDlg(_f166f_(comp), this, sim, circ, comp, adjustmentLeft, x0Left, xStepLeft, F_manualLeft, F_manualLeft2, F_manualMaxLeft, adjustmentRight, x0Right, xStepRight, F_manualRight, F_manualRight2, F_manualMaxRight, MousePosition);
										sim._f3380_.Remove(comp);
										CD.Show(_f1202_);
										break;
									}

									// Joystick with double slider
									if (comp._f2633_._f2a20_("xStepLeft", out _)
										&& comp._f2633_._f2a20_("xStepRight", out _))
									{
										// The external double joystick is reached only when none
										// of the earlier patterns matched, and it reads its
										// parameters by fixed names.
										_c166_._c167_.FTParameterReal x0Left = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("CTRL_xLeft");
										_c166_._c167_.FTParameterReal F_manualLeft = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("F_manualLeft");
										_c166_._c167_.FTParameterReal xStepLeft = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("xStepLeft");
										_c166_._c167_.FTParameterReal x0Right = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("CTRL_xRight");
										_c166_._c167_.FTParameterReal F_manualRight = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("F_manualRight");
										_c166_._c167_.FTParameterReal xStepRight = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("xStepRight");
										_c166_._c167_.FTParameterReal F_manualMax = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("F_manualMax");

										DoubleJoystickExternalPopUpDlg CD = new DoubleJoystickExternalPopUpDlg(_f166f_(comp), this, sim, circ, x0Left, F_manualLeft, xStepLeft, x0Right, F_manualRight, xStepRight, F_manualMax, MousePosition);
										sim._f3380_.Remove(comp);
										CD.Show(_f1202_);
										break;
									}
								}
							}
						}

						// Outside the Start state, the scan ends here without clearing the pending
						// set, updating or playing sounds.
						if (circ._f203a_ != FTCircuit._f2039_.Start)
						{
							break;
						}

						// The pending set is emptied after one click, so components not handled
						// this time are not carried over to the next click.
						sim._f3380_.Clear();

						// An update is requested at the time computed from the clock only when at
						// least one handler acted. The views are then redrawn without a full
						// refresh.
						if (bSim)
						{
							if (circ._f203a_ == FTCircuit._f2039_.Start)
								sim.RequestUpdate(FTime);
							else
								sim._f338e_ = true;
							InvalidateAllViews(circ, false);
						}

						// "valve.wav" is played only in the _e57_ state; in any other state it is
						// dropped from the batch.
						if (circ._f203a_ != FTCircuit._f2039_._e57_)
						{
							sounds.Remove("valve.wav");
						}
						if (sounds.Count > 0)
						{
							GalriVia.OS._c1ea_._f350b_(sounds);
						}

						// Only the first simulation containing circ is handled.
						break;
					}
				}
			}
			catch { /* ignored */ }
		}
		
		/// <summary>
		/// Finds the component that feeds channel number channel of an oscilloscope, by the
		/// designation stored in the parameter "CH" + channel (for example "CH3"). Returns its ID,
		/// or 0 when none matches. The partner must carry a real output parameter marked "scope".
		/// Its scope parameter, its "vn" parameter and the component itself go back through pr2, v0
		/// and co2.
		/// </summary>
		private static long _f166c_(_c1d4_._c1da_ simulation, FTComponent component, int channel, ref FTComponent co2, ref _c166_._c167_.FTParameterReal pr2, ref _c166_._c167_.FTParameterReal v0, out bool fromCurrents)
		{
			long oscilloscope = 0;
			fromCurrents = false;

			try
			{
				// An empty setting falls back to the components that the simulation's circuits
				// report from _f229c_. Only when exactly two are found is the one that is not this
				// component taken, and fromCurrents is then set.
				string designation = component._f2633_._f2a22_("CH" + channel.ToString());
				if (string.IsNullOrEmpty(designation))
				{
					try
					{
						// Example: the fallback reports [this scope, S2]. The designation becomes
						// "S2" and fromCurrents is true. One or three components leave the
						// designation empty.
						List<FTComponent> currents = new List<FTComponent>();
						foreach (FTCircuit circuit in simulation._f531_)
						{
							FTComponent[] circuitCurrents = circuit._f229c_();
							if (circuitCurrents != null)
								currents.AddRange(circuitCurrents);
						}
						if (currents.Count == 2)
						{
							if (currents[0] == component) designation = currents[1].designation;
							if (currents[1] == component) designation = currents[0].designation;
							// fromCurrents is set whenever exactly two components were found, even
							// if neither of them is this component.
							fromCurrents = true;
						}
					}
					catch { designation = null; }
				}

				if (!string.IsNullOrEmpty(designation))
				{
					// Every component with the matching designation is tried in circuit order
					// until one has a scope output. Designations are compared exactly.
					foreach (FTCircuit circuit in simulation._f531_)
					{
						foreach (FTComponent candidate in circuit.Components)
							if (candidate.designation == designation)
							{
								foreach (_c166_._c167_._c194_ par in candidate._f2633_.Parameter.Values)
								{
									if (par.popup != null && par.popup == "scope")
									{
										if (par is _c166_._c167_.FTParameterReal && par._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output)
										{
											pr2 = (_c166_._c167_.FTParameterReal)par;
											v0 = (_c166_._c167_.FTParameterReal)candidate._f2633_._f9bb_("vn");
											oscilloscope = candidate.ID;
											co2 = candidate;
											break;
										}
									}
								}
								// The search loops stop once pr2 is set. Callers pass pr2 as null,
								// and a non-null value on entry would stop the search after the
								// first component with the matching designation.
								if (pr2 != null)
								{
									break;
								}
							}
						if (pr2 != null)
						{
							break;
						}
					}
				}
			}
			catch
			{
				// On any exception the ID, the scope parameter and the component are reset, so
				// callers see the same result as "not found". v0 keeps whatever value it had.
				pr2 = null;
				oscilloscope = 0;
				co2 = null;
			}
			return oscilloscope;
		}
		/// <summary>
		/// Overload for callers that only need the partner component and its ID. The scope
		/// parameter, the "vn" parameter and the fallback flag are thrown away.
		/// </summary>
		private static long _f166c_(_c1d4_._c1da_ simulation, FTComponent component, int channel, ref FTComponent co2)
		{
			_c166_._c167_.FTParameterReal pr2 = null;
			_c166_._c167_.FTParameterReal v0 = null;
			return _f166c_(simulation, component, channel, ref co2, ref pr2, ref v0, out _);
		}


		/// <summary>
		/// Fires the MouseUp handlers of every component queued in _f3381_ for the simulation that
		/// owns circ. Unlike the click handler, it does not check the circuit state, honours no
		/// touch timeout and opens no popups.
		/// </summary>
		public void _f166e_(FTCircuit circ)
		{
			try
			{
				foreach (Timer tm in SimTimer)
				{
					if (!(tm.Tag is _c1d4_._c1da_)) continue;

					_c1d4_._c1da_ sim = (_c1d4_._c1da_)tm.Tag;
					double FTime = sim._f203b_;

					DateTime now = DateTime.Now;
					TimeSpan duration = now.Subtract(sim._f3388_);
					FTime = FTime + duration.TotalMilliseconds / 1000.0;

					if (sim._f531_.Contains(circ))
					{
						Dictionary<string, _c1d4_._c1da_._c1dc_> sounds = new Dictionary<string, _c1d4_._c1da_._c1dc_>();
						bool bSim = false;
						// Handlers run for each queued component in order. Any one that reports it
						// acted sets bSim and syncs the linked switches.
						foreach (FTComponent comp in sim._f3381_)
						{
							if (comp._f2633_!=null)
							{
								_c166_._c167_ mo = _f809_._f2e07_(comp);
								if (mo != null)
								{
									foreach (_c166_._c167_.FTEventHandler sub in mo._f2d38_)
									{
										if (sub.type == _c166_._c167_.FTEventHandler.Type.MouseUp)
										{
											if (_CheckFTEventHandler(sub, comp, sounds))
											{
												bSim = true;
												SyncLinkedSwitches(circ, comp, sim, sounds);
											}
										}
									}

								}
							}
						}
						// The queue is emptied once per call, whether or not any handler acted.
						sim._f3381_.Clear();

						// An update is requested at the time computed from the clock only when a
						// handler acted. No view is redrawn here.
						if (bSim)
							sim.RequestUpdate(FTime);

						// As in the click handler, "valve.wav" is kept only in the _e57_ state.
						if (circ._f203a_ != FTCircuit._f2039_._e57_)
						{
							sounds.Remove("valve.wav");
						}
						if (sounds.Count > 0)
						{
							GalriVia.OS._c1ea_._f350b_(sounds);
						}

						break;
					}

				}
			}
			catch { /* ignored */ }

		}

		/// <summary>
		/// Builds a window title from the model's display name, falling back to the raw model name.
		/// A designation is appended unless it is empty or starts with "?". Example: "Valve" with
		/// designation "V1" gives "Valve  -  V1". A null component or any exception gives "".
		/// </summary>
		private string _f166f_(FTComponent component)
		{
			try
			{
				if (component != null)
				{
					string name = _f809_.GetDisplayName(component._f2633_.MoName);
					if (string.IsNullOrEmpty(name)) name = component._f2633_.MoName;
					if (!string.IsNullOrEmpty(component.designation) && !component.designation.StartsWith("?")) name= name +"  -  "+component.designation;
					return name;
				}
			}
			catch
			{
				/* ignored */
			}

			return "";
		}

		/// <summary>
		/// Applies a value change on one component in a given simulation. It runs the component's
		/// ValueChanged handlers and ignores their results, then refreshes the circuit.
		/// </summary>
		public void _f1670_(FTCircuit circ, FTComponent comp, _c1d4_._c1da_ simulation)
		{
			try
			{
				double FTime = simulation._f203b_;

				DateTime now = DateTime.Now;
				TimeSpan duration = now.Subtract(simulation._f3388_);
				FTime = FTime + duration.TotalMilliseconds / 1000.0;

				// A component without a model or parameters skips the handlers, but the refresh
				// below still runs.
				if (comp != null && comp._f2633_ != null)
				{
					_c166_._c167_ mo = _f809_._f2e07_(comp);
					if (mo != null)
					{
						Dictionary<string, _c1d4_._c1da_._c1dc_> sounds = new Dictionary<string, _c1d4_._c1da_._c1dc_>();
						foreach (_c166_._c167_.FTEventHandler sub in mo._f2d38_)
						{
							if (sub.type == _c166_._c167_.FTEventHandler.Type.ValueChanged)
							{
								_CheckFTEventHandler(sub, comp, sounds);
							}
						}
					}
				}

				// When the simulation is not running, _f338e_ is set and _f744_ is called on the
				// circuit with its project. The views are then redrawn.
				if (circ._f203a_ != FTCircuit._f2039_.Start)
				{
					simulation._f338e_ = true;
					FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
					InvalidateAllViews(circ, false);
				}
				else
				{
					// While running, only an update at the time computed from the clock is
					// requested.
					simulation.RequestUpdate(FTime);
				}
			}
			catch { /* ignored */ }
		}

		/// <summary>
		/// Writes the cross-reference list "designation:connector" (for example "K1:A1") to a text
		/// file chosen in a save dialog. It collects one line for each visible, named connector of
		/// each listed component.
		/// </summary>
		private void _f1671_(object sender, EventArgs e)
		{
			try
			{
				// The project is taken from the active circuit, and when that yields none, from
				// _f10c0_.
				FTProject prj = (_f1202_ != null && _f1202_._f288_ != null) ? _f7d6_(_f1202_._f288_) : null;
				if (prj == null) prj = _f10c0_;

				string file_name = "";
				List<FTCircuit> circuits = new List<FTCircuit>();

				// An active circuit that is not part of the project's circuit list is exported on
				// its own, under its own file name. Otherwise all circuits of the project are
				// exported under the project's file name.
				if (_f1202_ != null && _f1202_._f288_ != null
					&& (prj == null || prj._f32a9_ == null || !prj._f32a9_._f20b8_(_f1202_._f288_)))
				{
					file_name = _f1202_._f288_.file_name;
					circuits.Add(_f1202_._f288_);
				}
				else if (prj != null && prj._f32a9_ != null)
				{
					file_name = prj.file_name;
					foreach (FTCircuit circ in prj._f32a9_)
						circuits.Add(circ);
				}

				bool hidden_layer = false;

				List<string> crossrefs = new List<string>();
				foreach (FTCircuit circ in circuits)
				{
					// Circuits flagged _f2020_ are skipped completely.
					if (circ._f2020_) continue;

					FTCircuit._cf0_[] layers = circ.Layers;
					foreach (FTComponent st in circ.Components)
					{
						// Components with any of the four flags _f2a57_, _f2a4c_, _f26e3_ or
						// _f26e5_ set, or with _f64e_ not set, are left out.
						if (st._f64e_ && !st._f2a57_ && !st._f2a4c_ && !st._f26e3_ && !st._f26e5_)
						{
							int cl = st.GraphProps.layer;
							// Without layer data every layer counts. Otherwise the layer must be
							// between 1 and 255 and either have no entry or be visible, so layer 0
							// is excluded. Cross-reference objects, functional diagrams and line
							// ends are dropped. Terminal strips and type _e139_ count even when
							// hidden.
							if (layers == null || (cl > 0 && cl <= 255 && cl >= 1 && (hidden_layer || layers[cl] == null || layers[cl].visible)))
								if (!st.is_cross_reference_object && st._f26c6_ != FTObject.ObjectType.FunctionalDiagram && st._f26c6_ != FTObject.ObjectType.LineEnd)
									if (st.GraphProps.visible || st._f26c6_ == FTObject.ObjectType.TerminalStrip || st._f26c6_ == FTObject.ObjectType._e139_)
									{
										foreach (FTConnector cn in st)
											if (cn.GraphProps.visible && !string.IsNullOrEmpty(cn.designation))
											{
												bool found;
												// When _f2a7f_ is set, the designation is computed
												// through _f2a8d_ for this circuit and project
												// instead of being read as stored.
												string designation = st._f2a86_._f2a7f_ ? st._f2a8d_(false, circ, circ, prj, out found) : st.designation;

												crossrefs.Add(designation + ":" + cn.designation);
											}
									}
						}
					}
				}

				// The save dialog only appears when at least one line was collected, so an empty
				// result writes nothing and gives no message.
				if (crossrefs.Count > 0)
				{
					_c1eb_ loader = new _c1eb_(_f809_);
					_c163_ SFD = new _c163_(loader._f2cd8_, true);
					
					// Example: a project file "plant.ftp" suggests "plant.txt". The filter offers
					// .txt and .csv as well as all files.
					SFD._f3134_.FileName = Path.GetFileNameWithoutExtension(file_name) + ".txt";

					SFD._f3124_ = GalriVia.Controls._f3130_.Bottom;
					SFD._f3134_.AddExtension = true;
					SFD._f3134_.Filter = SharedResources.TransProg("~FileTypeTextFiles") + " (*.txt;*.csv)|*.txt;*.csv|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

					// The file name is read before the dialog is disposed, and the lines are
					// written only when the user confirmed with OK. Write errors are swallowed by
					// the outer catch.
					DialogResult result = SFD.ShowDialog(this);
					string output_file = SFD._f3134_.FileName;
					SFD.Dispose();

					if (result == DialogResult.OK)
						File.WriteAllLines(output_file, crossrefs.ToArray());
				}
			}
			catch {  /* ignored */ }
		}
	}
}
