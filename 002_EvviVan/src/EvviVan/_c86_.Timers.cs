/*
 * Drives the main form's periodic work through timer tick handlers. A once-a-second tick opens
 * queued circuits in debug mode, polls the registry for remote lab status and downloaded files,
 * and applies login timeouts and warnings. The same tick also updates the save indicator, marks
 * circuits shared between projects and refreshes the simulation toolbar. Each simulation timer's
 * tick advances the circuits held in its tag and handles the finished, stopped, error and
 * short-circuit states, using in_simulation_loop as a guard while a modal box is open. Another
 * tick hands changed circuits to the background workers through the shared bw1 and bw2 job
 * objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using GalriVia;
using Timer = System.Windows.Forms.Timer;

namespace EvviVan
{
	public partial class _c86_ : Form
	{
		/// <summary>
		/// This method is called every second by a timer and updates some things that have to be synchronised.
		/// </summary>
		/// <param name="state"></param>
		/// <param name="myEventArgs"></param>
		public void _f1367_(Object state, EventArgs myEventArgs)
		{
			// In debug-menu mode, timer_open_circuits is worked off one file per tick: the file at
			// index 0 is opened and run, and it is removed only after its simulation time passes
			// 1. Once the list is empty it is set to null so this block is skipped afterwards.
			if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu))
			{
				if (timer_open_circuits != null)
				{
					// The return inside the loop leaves the whole tick, so while any simulation
					// timer carries a _c1da_ tag, none of the later steps run. Only the first such
					// timer is checked.
					foreach (Timer t in SimTimer)
						if (t.Tag is _c1d4_._c1da_)
						{
							_c1d4_._c1da_ sd = (_c1d4_._c1da_)t.Tag;
							if (sd._f203b_ > 1) 
							{
								_f13e8_(t);
								// Removing the active window's file moves the next queued file to
								// index 0 for the next tick.
								timer_open_circuits.Remove(_f1202_._f288_.file_name);
								_f1202_._f288_._f2174_ = false;
								_f1202_.Close();
							}
							return;
						}
					if (timer_open_circuits.Count > 0) 
					{
						// If _f13e2_ returns null, the entry stays at index 0 and is tried again
						// on the next tick.
						if (_f13e2_(timer_open_circuits[0], out _, false, false) != null)
							_f1641_(MenuItemSimExecute, new EventArgs());
					}
					else 
						timer_open_circuits = null;
				}
			}

			//--- Connector? ----------------------------------------
			if (SharedResources._f2554_) 
			{
				//Check whether someone logged in
				RegistryKey key_RENVEVIA = Registry.CurrentUser.OpenSubKey(RegKeyRENVEVIA, true);
				// AdminStatus is upper-cased and then searched for "P:T", "H:T" and "E:T". For
				// example, "p:t;h:f" gives pneumatics online, hydraulics offline and electrics
				// offline. A missing value or a failed read leaves all three false, so every menu
				// is shown as offline.
				if (key_RENVEVIA != null) 
				{
					bool renvevia_pneu = false, renvevia_hyd = false, renvevia_el = false;
					try 
					{
						string value = (string) key_RENVEVIA.GetValue("AdminStatus", "");
						if (!String.IsNullOrEmpty(value)) 
						{
							value = value.ToUpper();
							renvevia_pneu = value.Contains("P:T");
							renvevia_hyd = value.Contains("H:T");
							renvevia_el = value.Contains("E:T");
						}
					}
					catch {}
					key_RENVEVIA.Close();
					string key = null, chat = null;
					// When _f1285_ has fewer than two entries, all three labs use the generic chat
					// and send resource keys. Otherwise each lab uses its technology key for both
					// menu items.
					if (_f1285_.Length < 2) 
					{
						key = "~MenuItemStartChat";
						chat = "~MenuItemSendCurrentPage";
					}
					if (_f1286_ != null)
						UpdateRemoteLabMenu(_f1286_, renvevia_pneu, key != null ? key : "~TechnologyPneumatics", chat != null ? chat : "~TechnologyPneumatics");
					if (_f1287_ != null)
						UpdateRemoteLabMenu(_f1287_, renvevia_hyd, key != null ? key : "~TechnologyHydraulics", chat != null ? chat : "~TechnologyHydraulics");
					if (_f1288_ != null) 
						UpdateRemoteLabMenu(_f1288_, renvevia_el, key != null ? key : "~TechnologyElectricsElectronics", chat != null ? chat : "~TechnologyElectricsElectronics");
				}

				//Check whether we got a circuit sent by the admin:
				RegistryKey key_RENVEVIA_Chat = Registry.CurrentUser.OpenSubKey(RegKeyGaldaRa, true);
				if (key_RENVEVIA_Chat != null) 
				{
					try 
					{
						// FileDownload is cleared straight after reading, so each downloaded file
						// is offered at most once. This holds even when the file no longer exists
						// or has another extension.
						string file_name = (string) key_RENVEVIA_Chat.GetValue("FileDownload", "");
						key_RENVEVIA_Chat.SetValue("FileDownload", "");
						if (!String.IsNullOrEmpty(file_name) && File.Exists(file_name)) 
						{
							// The extension is upper-cased, so ".circ" and ".CIRC" both match.
							string ext = Path.GetExtension(file_name).ToUpper();
							if (   ext == ".CIRC"
								|| ext == ".CT"
								|| ext == ".DXF"
								) 
							{
								// The question is asked only when _f1209_ returns null for the
								// file. Only the Yes answer opens it; No and Cancel both drop it.
								if (_f1209_(file_name) == null)
								{
									if (MessageBox.Show(this, SharedResources.TransProg("~QuestionOpenReceivedFile") + "\n\n" + file_name, "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
										_f13e2_(file_name, out var open_new_window, true, true);
								}
							}
						}
					}
					catch {}
					key_RENVEVIA_Chat.Close();
				}

				// cnt_remotelabs is passed by ref as a warning level, and UpdateRemoteLab only
				// ever raises it. After the three calls it holds the highest level of any lab: 0,
				// 1 (over 100 s) or 2 (over 200 s). A true return means the form is already
				// closing.
				int cnt_remotelabs = 0;
				if (_f1286_ != null && UpdateRemoteLab(_f1286_, ref cnt_remotelabs))
					return;
				if (_f1287_ != null && UpdateRemoteLab(_f1287_, ref cnt_remotelabs))
					return;
				if (_f1288_ != null && UpdateRemoteLab(_f1288_, ref cnt_remotelabs))
					return;
				// With no lab object left at all, the form closes at once, without the warning
				// steps below.
				if (_f1286_ == null && _f1287_ == null && _f1288_ == null)
				{
					//Remote logins aufgrund eines echten Timeouts geschlossen
					is_closing_down = is_last_warning = true;
					_f1271_.Stop();
					drop_app = true;
					Close();
					return;
				}

				// Level 0 clears both flags, so a later timeout shows its warnings again.
				if (cnt_remotelabs == 0)
					is_closing_down = is_last_warning = false;

				// The first warning is shown once, because is_closing_down stays set. _f1271_ is
				// stopped while the box is open and started again afterwards. Back-dating every
				// _f128b_ by 101 s puts each lab just past the 100-second threshold, so the level
				// stays at 1 until 200 s.
				if (cnt_remotelabs == 1 && !is_closing_down)
				{
					is_closing_down = true;
					_f1271_.Stop();
					string message = SharedResources.TransProg("~MessageNoLicenseConnectorWarning") + Environment.NewLine;
					message += Regex.Replace(SharedResources.TransProg("~MessageNoLicenseConnectorInfo"), @"\.\s*", @"." + Environment.NewLine);
					MessageBox.Show(this, message, "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					if (_f1286_ != null)
					{
						_f1286_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 101));
						if (_f1286_.__connected) 
							_f1286_.Logout();
					}
					if (_f1287_ != null) 
					{
						_f1287_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 101));
						if (_f1287_.__connected)
							_f1287_.Logout();
					}
					if (_f1288_ != null) 
					{
						_f1288_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 101));
						if (_f1288_.__connected)
							_f1288_.Logout();
					}
					_f1271_.Start();
				}

				// Back-dating by 201 s puts every lab at level 2. Because both flags are now set,
				// UpdateRemoteLab closes the form once 250 s have passed, about 49 s after this
				// box.
				if (cnt_remotelabs > 1 && !is_last_warning)
				{
					is_closing_down = is_last_warning = true;
					_f1271_.Stop();
					string message = SharedResources.TransProg("~MessageNoLicenseConnectorWarning") + Environment.NewLine;
					message += Regex.Replace(SharedResources.TransProg("~MessageNoLicenseConnectorFinalWarning"), @"\.\s*", @"." + Environment.NewLine);
					MessageBox.Show(this, message, "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Stop);

					//Dieser Block sollte noch zum Schließen der Fenster führen, wird jedoch durchs Zeitlimit vorher ausgelöst.
					if (_f1286_ != null)
					{
						_f1286_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 201));
						if (_f1286_.__connected) 
							_f1286_.Logout();
					}
					if (_f1287_ != null) 
					{
						_f1287_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 201));
						if (_f1287_.__connected) 
							_f1287_.Logout();
					}
					if (_f1288_ != null)
					{
						_f1288_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 0, 201));
						if (_f1288_.__connected) 
							_f1288_.Logout();
					}
					_f1271_.Start();
				}
			}
			else 
			{
				// Without the connector, last_autosave is kept at the current time on every tick.
				last_autosave = DateTime.Now;
			}

			// When the active window holds a circuit but _f2fe_ returns false, the save check,
			// project checks and simulation-mode refresh are skipped for this tick.
			if (   _f1202_ != null 
				&& _f1202_._f288_ != null 
				&& !_f1202_._f2fe_()
				) 
				return;

			//--- Save indicator ------------------------------------
			try 
			{
				// Exceptions are swallowed so that a failing save check does not stop the rest of
				// the tick.
				DoSaveCheck();
			}
			catch {}

			//--- Projects: changed projects and shared circuits -----
			try 
			{
				// Project checks wait until both background workers are idle, and are retried on a
				// later tick otherwise.
				if (!_f16fc_.IsBusy && !_f16fb_.IsBusy) 
				{
					List<FTProject> changed_projects = new List<FTProject>();
					// _f13cc_ fills changed_projects. When it returns true, each listed project is
					// refreshed in prj_wnd.
					if (_f13cc_(true, changed_projects)) 
					{
						foreach (FTProject changed_prj in changed_projects)
							prj_wnd._f13ec_(changed_prj);
						_f121a_();
					}

					try 
					{
						bool marks_changed = false;
						// Circuits of projects whose _f14ef_ is false are grouped by lower-cased
						// file name, so "C:\A.ct" and "c:\a.ct" fall into one group. For projects
						// with _f14ef_ set, the _f211b_ mark is only cleared.
						Dictionary<string, List<FTCircuit>> circuits_by_file = new Dictionary<string, List<FTCircuit>>();
						foreach (FTProject prj in Projects) 
						{
							if (prj._f32a9_ != null) 
							{
								foreach (FTCircuit prj_circ in (IEnumerable) prj._f32a9_) 
								{
									if (prj._f14ef_) 
									{
										if (prj_circ._f211b_) 
										{
											prj_circ._f211b_ = false;
											marks_changed = true;
										}
									}
									else 
									{
										string file_key = prj_circ.file_name.ToLower();
										if (!circuits_by_file.ContainsKey(file_key))
											circuits_by_file.Add(file_key, new List<FTCircuit>());
										circuits_by_file[file_key].Add(prj_circ);
									}
								}
							}
						}

						bool has_shared = false;
						List<string> shared_files = new List<string>();
						// A group of two or more circuits marks all of them and lists the file
						// once, using the first entry's spelling. A group of one loses any old
						// mark.
						foreach (List<FTCircuit> same_file in circuits_by_file.Values) 
						{
							if (same_file.Count > 1) 
							{
								shared_files.Add(same_file[0].file_name);
								foreach (FTCircuit shared_circ in same_file) 
								{
									if (!shared_circ._f211b_) 
									{
										shared_circ._f211b_ = true;
										marks_changed = true;
									}
								}
								has_shared = true;
							}
							else if (same_file.Count == 1 && same_file[0]._f211b_) 
							{
								same_file[0]._f211b_ = false;
								marks_changed = true;
							}
						}

						// The refresh and the warning come only when some mark actually changed.
						// An unchanged set of shared files therefore does not warn again every
						// second.
						if (marks_changed) 
						{
							foreach (FTProject prj in Projects)
								prj_wnd._f13ec_(prj);
							if (has_shared)
								MessageBox.Show(SharedResources.TransProg("~MessageWarningCircuitPartOfDifferentProjects") + Environment.NewLine + String.Join(Environment.NewLine, shared_files.ToArray()), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					catch {}
				}
			}
			catch {}

			//--- Simulation mode -----------------------------------
			foreach (_c17_ cw in _f10b2_) 
			{
				// _f121a_ runs whenever the execute button's state disagrees with a window's
				// _f361_ mode. With several windows it can run more than once in a tick. Windows
				// in mode _e56_ are also repainted.
				if (cw._f361_() == Didactic._fbbb_._e56_) 
				{
					cw.Invalidate();
					if (!ToolStripButtonExecute.Checked)
						_f121a_();
				}
				else if (ToolStripButtonExecute.Checked)
					_f121a_();
			}
		}

		/// <summary>
		/// Each menu item is changed only when its Enabled state must flip, so the translated text
		/// is not rebuilt on every tick. The send item is enabled only while the active window
		/// holds a circuit. The caller's key value arrives as chat_str and its chat value as
		/// send_str.
		/// </summary>
		private void UpdateRemoteLabMenu(RENVEVIA renvevia, bool online, string chat_str, string send_str) 
		{
			if (online) 
			{
				if (renvevia._f128f_ != null && !renvevia._f128f_.Enabled) 
				{
					renvevia._f128f_.Enabled = true;
					renvevia._f128f_.Text = SharedResources.TransProg(chat_str);
				}
				if (   renvevia._f1290_ != null 
					&& !renvevia._f1290_.Enabled 
					&& _f1202_ != null 
					&& _f1202_._f288_ != null)
				{
					renvevia._f1290_.Enabled = true;
					renvevia._f1290_.Text = SharedResources.TransProg(send_str);
				}
			}
			else 
			{
				if (renvevia._f128f_ != null && renvevia._f128f_.Enabled) 
				{
					renvevia._f128f_.Text = SharedResources.TransProg(chat_str) + " (" + SharedResources.TransProg("~AdminNotOnline") + ")";
					renvevia._f128f_.Enabled = false;
				}
				if (renvevia._f1290_ != null && renvevia._f1290_.Enabled) 
				{
					renvevia._f1290_.Text = SharedResources.TransProg(send_str) + " (" + SharedResources.TransProg("~AdminNotOnline") + ")";
					renvevia._f1290_.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Updates a remote labs login
		/// </summary>
		/// <param name="renvevia"></param>
		/// <param name="warning_level"></param>
		/// <returns></returns>
		private bool UpdateRemoteLab(RENVEVIA renvevia, ref int warning_level) 
		{
			//Update:
			if (renvevia.__connected) 
			{
				// At most one message is taken per tick. Any response containing "Error" logs out.
				// A response whose Recieve result matches current_lic_index refreshes _f128b_ and
				// last_autosave and clears logout_requested. Other indexes change nothing here.
				string response = renvevia.CheckNextMessage();
				if (!String.IsNullOrEmpty(response)) 
				{
					if (response.Contains("Error")) 
						renvevia.Logout();
					else 
					{
						int lic_index = renvevia.Recieve(response);
						if (lic_index == renvevia.current_lic_index) 
						{
							renvevia._f128b_ = DateTime.Now;
							last_autosave = DateTime.Now;
							renvevia.logout_requested = false;
						}
					}
				}
			}
			else 
			{
				// A disconnected lab whose _f128b_ is over 45 s old is logged out again on every
				// tick.
				if (DateTime.Now.Subtract(renvevia._f128b_).TotalSeconds > 45) 
					renvevia.Logout();
			}

			//Timeouts:
			if (DateTime.Now.Subtract(renvevia._f128b_).TotalSeconds > 250 && is_closing_down && is_last_warning) 
			{
				// The form closes only after the final warning, when both flags are set and 250 s
				// have passed since _f128b_.
				_f1271_.Stop();
				Close();
				return true;
			}

			// Both thresholds only raise the level. For example, 150 s gives 1 and 230 s gives 2.
			if (DateTime.Now.Subtract(renvevia._f128b_).TotalSeconds > 100 && warning_level < 1) 
				warning_level = 1;
			if (DateTime.Now.Subtract(renvevia._f128b_).TotalSeconds > 200 && warning_level < 2) 
				warning_level = 2;

			return false;
		}

		/// <summary>
		/// This method is called every second by a timer and performs
		/// </summary>
		/// <param name="state"></param>
		/// <param name="myEventArgs"></param>
		public void CrossRefTimerTick(Object state, EventArgs myEventArgs) 
		{
			//This is used to recognise a slow down:
			if (bw2._f124a_ is { Changed: true } && _f16fb_.IsBusy)
			{
				//Cancel the "background" calulating:
				_f16fb_.CancelAsync();
			}

			//Update cross reference list views? See DoSaveCheck.
			try 
			{
				// Each window gets _f358_(true). Where _f2fc_ then returns true, every view of
				// that window's circuit is repainted. An exception ends the loop for this tick.
				foreach (_c17_ cw in _f10b2_) 
				{
					cw._f358_(true);
					if (cw._f2fc_()) 
						InvalidateAllViews(cw._f288_, false);
				}
			}
			catch {}
		}

		/// <summary>
		/// Set while a modal box is open inside SimulationTimerTick. A MessageBox keeps processing
		/// messages, so timer ticks still arrive and must return early.
		/// </summary>
		bool in_simulation_loop = false;

		/// <summary>
		/// This method is called every simulation time step and performs a simulation update.
		/// </summary>
		/// <param name="state"></param>
		/// <param name="myEventArgs"></param>
		public void SimulationTimerTick(Object state, EventArgs myEventArgs) 
		{
			if (in_simulation_loop)
				return;

			try 
			{
				if (state is Timer myTimer) 
				{
					// A tag of another type throws here. The outer catch then only resets
					// in_simulation_loop.
					var timer_tag = (_c1d4_._c1da_) myTimer.Tag;
					if (timer_tag != null)
					{
						// Board inputs and outputs are exchanged on every tick, but changed values
						// are sent only while the state is neither Stop nor Reset.
						bool will_make_step = timer_tag._f3384_ != FTCircuit._f2039_.Stop
							&& timer_tag._f3384_ != FTCircuit._f2039_.Reset;

						// The boards' inputs are read and their outputs written on every tick.
						timer_tag.UpdateEasyportIO();
						if (will_make_step) 
							timer_tag.SendChangedValues();
						
						foreach (FTCircuit circ in timer_tag._f531_)
						{
							if (circ == null) continue;
							
							// When any circuit of the bunch already reports _e57_, the timer stops
							// unless an update is pending. The tick ends without the state
							// handling below.
							if (circ._f203a_ == FTCircuit._f2039_._e57_) 
							{
								//Simulation is already completed by other circuit belonging to the same bunch of circuits.
								if (timer_tag.update_pending) return;
								myTimer.Stop();
								InvalidateAllViews(circ, false);
								return;
							}

							circ._f203b_ = timer_tag._f203b_;
							DateTime now_dt = DateTime.Now;
							// Target time is elapsed wall time multiplied by _f3346_. For example,
							// 3 s elapsed with factor 1 gives 3.0.
							TimeSpan timeSpan = now_dt.Subtract(timer_tag._f3385_);
							var sim_time = (timeSpan.TotalMilliseconds / 1000.0) 
								* timer_tag._f3387_._f3346_;
							// When the target runs more than 0.1 ahead of _f203b_, it is limited
							// to _f203b_ plus 1.1 times the gap since the last tick. For example,
							// _f203b_ = 2.0, 200 ms and factor 1 give 2.22. ts.Milliseconds is
							// only the 0–999 millisecond part of that gap.
							if (sim_time - timer_tag._f203b_ > 0.1) 
							{
								DateTime timeSinceSimStepElapsed = DateTime.Now;
								TimeSpan ts = timeSinceSimStepElapsed.Subtract(timer_tag._f3389_);
								sim_time = timer_tag._f203b_ + (ts.Milliseconds * 1.1) / 1000.0 * timer_tag._f3387_._f3346_;
							}

							timer_tag._f3389_ = DateTime.Now;

							// _f3459_ is called only in state 0 (the enum's zero value) and when
							// the target is at least _f3393_ ahead.
							if (timer_tag._f3384_ == 0 
								&& sim_time - timer_tag._f203b_ >= timer_tag._f3393_) 
								timer_tag._f3459_(sim_time);

							// _f338d_ counts circuit passes. last_calc_processor_time is taken
							// only when the count is still zero.
							if (timer_tag._f338d_ == 0)
								timer_tag.last_calc_processor_time = DateTime.Now;

							timer_tag._f338d_++;

							// In Start, _e9e_ and Step, signal attributes are refreshed on
							// Component and _e133_ objects. The circuit is recalculated once
							// through _f744_ if any refresh reports a change. A failure is
							// swallowed, and the views are still repainted.
							if (   circ._f203a_ == FTCircuit._f2039_.Start 
								|| circ._f203a_ == FTCircuit._f2039_._e9e_
								|| circ._f203a_ == FTCircuit._f2039_.Step
								) 
							{
								try 
								{
									bool need_calc = false;
									foreach (FTComponent ftcomp in circ.Components)
									{
										if (   ftcomp._f26c6_ == FTObject.ObjectType.Component
											|| ftcomp._f26c6_ == FTObject.ObjectType._e133_
											)
										{
											if (ftcomp.RefreshSigAttributes())
												need_calc = true;
										}
									}
									if (need_calc) 
										FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
								}
								catch {}

								InvalidateAllViews(circ, true);

								//Simulation is active
								if (_f1202_ != null && _f1202_._f288_ == circ) 
								{
									// For example, 4.5 s simulated in 5000 ms gives 0.9. The
									// percentage shown after 4 s is Math.Round(0.9 * 100.5) = 90.
									double real_time_factor = timer_tag._f203b_ * 1000 / (double) timeSpan.TotalMilliseconds;
									string status_text = SharedResources.TransProg("~StatusSimulationMode");
									if (timeSpan.TotalSeconds > 4.0) 
									{
										status_text += " (" + Math.Round(real_time_factor * 100.5).ToString() + "% " 
											+ SharedResources.TransProg("~RealTime") + ")";

										// On even whole seconds the slow icon shows when (factor +
										// 0.1) / _f3346_ < 0.99, and on other seconds the normal
										// icon shows. At 0.8 this gives 0.9, so the icon
										// alternates. At 0.9 this gives 1.0, so it stays normal.
										if (   (int) timeSpan.TotalSeconds % 2 == 0
											&& (real_time_factor + 0.1) / timer_tag._f3387_._f3346_ < 0.99
											) 
										{
											if (ToolStripButtonExecute.Image != play_slow_bmp) 
												ToolStripButtonExecute.Image = play_slow_bmp;
										}
										else if (ToolStripButtonExecute.Image != play_norm_bmp) 
											ToolStripButtonExecute.Image = play_norm_bmp;
									}

									_f1354_(status_text);
									UpdateSimulationTime(timer_tag);
								}

								// In _e9e_, a set _f338c_ ends the run once by moving to _e57_.
								if (circ._f203a_ == FTCircuit._f2039_._e9e_ && timer_tag._f338c_) 
								{
									timer_tag._f3384_ = FTCircuit._f2039_._e57_;
									timer_tag._f338c_ = false;
								}

								// A Step run ends on _f338c_ or after advancing _f3395_ * 100
								// beyond _f338a_, which then records the new base. For example,
								// _f3395_ = 0.001 gives steps of 0.1.
								if (circ._f203a_ == FTCircuit._f2039_.Step) 
								{
									if (   timer_tag._f338c_ 
										|| timer_tag._f203b_ - timer_tag._f338a_ 
										>= timer_tag._f3395_ * 100.0
										) 
									{
										timer_tag._f338a_ = timer_tag._f203b_;
										timer_tag._f3384_ = FTCircuit._f2039_._e57_;
										timer_tag._f338c_ = false;
									}
								}
							}
						}
						
						// The state becomes Stop before the box opens, so a later tick runs the
						// Stop teardown. Ticks arriving while the box is open are blocked by
						// in_simulation_loop.
						if (timer_tag._f3384_ == FTCircuit._f2039_.Error) 
						{
							in_simulation_loop = true;
							timer_tag._f3384_ = FTCircuit._f2039_.Stop;
							MessageBox.Show(SharedResources.TransProg("~MessageSimulationError"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							in_simulation_loop = false;
						}

						if (timer_tag._f3384_ == FTCircuit._f2039_._e9f_) 
						{
							try 
							{
								// A flagged component in the active window's circuit gets _f1654_
								// at once and clears fault_circ. Any other flagged circuit found
								// is kept in fault_circ and gets _f1654_ after the loops.
								FTCircuit current_active_circ = null, fault_circ = null;
								if (_f1202_ != null)
									current_active_circ = _f1202_._f288_;
								foreach (FTCircuit circ in timer_tag._f531_) 
								{
									foreach (FTComponent ftcomp in circ.Components) 
									{
										if (ftcomp.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_._e9f_)) 
										{
											if (circ == current_active_circ) 
											{
												fault_circ = null;
												_f1654_(circ);
												break;
											}

											fault_circ = circ;
										}
									}
								}
								if (fault_circ != null)
									_f1654_(fault_circ);
								in_simulation_loop = true;
								string text = SharedResources.TransProg("~QuestionSimulationElectricalShortCircuit");
								// Each ". " becomes a line break. No stops the run; Yes continues
								// through _e57_ and clears shortcut_connector_duration.
								text = text.Replace(". ", Environment.NewLine);
								if (MessageBox.Show(text, "FluidSIM", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No) 
									timer_tag._f3384_ = FTCircuit._f2039_.Stop;
								else 
								{
									timer_tag._f3384_ = FTCircuit._f2039_._e57_;
									timer_tag.shortcut_connector_duration.Clear();
								}
								in_simulation_loop = false;
							}
							catch 
							{
								in_simulation_loop = false;
							}
						}
						else if (timer_tag._f3384_ == FTCircuit._f2039_._e57_) 
						{
							//Simulation is finished (regularly):
							if (!timer_tag.update_pending) 
							{
								timer_tag._f3384_ = FTCircuit._f2039_.None;
								timer_tag._f3430_();
								myTimer.Stop();
								foreach (FTCircuit circ in timer_tag._f531_) 
								{
									if (circ != null) 
										InvalidateAllViews(circ, true);
								}
								UpdateSimulationTime(timer_tag);
								_f121a_();
							}
						}
						else if (timer_tag._f3384_ == FTCircuit._f2039_.Stop || timer_tag._f3384_ == FTCircuit._f2039_.Reset) 
						{
							// autosim and autoreset are decided from the active window's circuit
							// before the state is cleared. Reset of a finished (_e57_) circuit
							// later calls the pause handler, and Reset during Start calls the
							// execute handler.
							if (!timer_tag.update_pending) 
							{
								myTimer.Stop();
								bool autosim = false, autoreset = false;
								if (   timer_tag._f3384_ == FTCircuit._f2039_.Reset 
									&& _f1202_._f288_._f203a_ == FTCircuit._f2039_._e57_
									) 
									autosim = true;
								else if (   timer_tag._f3384_ == FTCircuit._f2039_.Reset 
									&& _f1202_._f288_._f203a_ == FTCircuit._f2039_.Start
									) 
									autoreset = true;
								timer_tag._f3384_ = FTCircuit._f2039_.None;
								timer_tag.AbortSimulation();
								myTimer.Tag = null;
								// The timer is removed, disposed and untagged. When no simulation
								// timers are left, _c1a1_._f2e67_() runs.
								SimTimer.Remove(myTimer);
								myTimer.Dispose();
								if (SimTimer.Count < 1)
									_c1a1_._f2e67_();
								foreach (FTCircuit circ in timer_tag._f531_) 
								{
									if (circ != null) 
									{
										foreach (_c17_ cw in _f10b2_) 
										{
											if (cw._f288_ == circ) 
											{
												cw._f2ab_(false);
												cw._f2a9_(false);
											}
										}
										InvalidateAllViews(circ, true);
										if (_f1202_ != null && _f1202_._f288_ == circ)
											_f1354_(SharedResources.TransProg("~StatusEditMode"));
									}
								}
								UpdateSimulationTime(timer_tag);
								timer_tag.Dispose();
								// The UI thread sleeps 250 ms before the toolbar refresh and any
								// automatic restart.
								Thread.Sleep(250);
								_f121a_();
								if (autosim)
									_f1655_(ToolStripButtonPause, new EventArgs());
								else if (autoreset)
									_f1641_(ToolStripButtonExecute, new EventArgs());
							}
						}
					}
				}
			}
			catch 
			{
				// Any exception clears the guard so that later ticks are not blocked.
				in_simulation_loop = false;
			}
		}

		/// <summary>
		/// Shows the simulation time, adapts the displayed step size and updates the project window.
		/// </summary>
		/// <param name="timer_tag"></param>
		private void UpdateSimulationTime(_c1d4_._c1da_ timer_tag) 
		{
			// The cast binds before the division, so it is integer division. For example, _f203b_
			// = 125.25 gives hrs = 2, mins = 5 and a fraction of 0.25, shown as "2:05.250" with
			// three digits.
			int hrs = (int) timer_tag._f203b_ / 60;
			double mins_and_secs = timer_tag._f203b_ - (hrs * 60);
			int mins = (int) mins_and_secs;
			mins_and_secs = (timer_tag._f203b_ - (hrs * 60)) - mins;
			// _f3396_ follows _f3395_ with a factor-of-two band. During the first second it only
			// moves down, to smaller positive values above 1e-8. Later, a value more than twice as
			// large or less than half counts _f3397_ down. Below zero, _f3396_ doubles or halves
			// and the counter restarts at MaxLRUItems.
			if (timer_tag._f203b_ < 1) 
			{
				if (timer_tag._f3395_ < timer_tag._f3396_ && timer_tag._f3395_ > 0.00000001)
					timer_tag._f3396_ = timer_tag._f3395_;
			}
			else if (timer_tag._f3395_ > timer_tag._f3396_) 
			{
				if (timer_tag._f3395_ / 2.0 > timer_tag._f3396_) 
				{
					if (--timer_tag._f3397_ < 0) 
					{
						timer_tag._f3396_ *= 2.0;
						timer_tag._f3397_ = MaxLRUItems;
					}
				}
			}
			else if (timer_tag._f3395_ * 2.0 < timer_tag._f3396_) 
			{
				if (--timer_tag._f3397_ < 0) 
				{
					timer_tag._f3396_ /= 2.0;
					timer_tag._f3397_ = MaxLRUItems;
				}
			}
			
			// The smaller of _f3345_ and twice _f3396_ selects the number of decimals. Below 1e-5
			// gives 6, below 1e-4 gives 5, below 1e-3 gives 4, and otherwise 3. For example,
			// 0.00005 shows five decimals.
			var step_size = Math.Min(timer_tag._f3387_._f3345_, timer_tag._f3396_ * 2.0);

			if (step_size < 0.00001) 
			{
				int value = (int) Math.Round(mins_and_secs * 1000000.0, 6);
				_f1355_(hrs + ":" + mins.ToString("00") + "." + value.ToString("000000"));
			}
			else if (step_size < 0.0001) 
			{
				int value = (int) Math.Round(mins_and_secs * 100000.0, 5);
				_f1355_(hrs + ":" + mins.ToString("00") + "." + value.ToString("00000"));
			}
			else if (step_size < 0.001) 
			{
				int value = (int) Math.Round(mins_and_secs * 10000.0, 4);
				_f1355_(hrs + ":" + mins.ToString("00") + "." + value.ToString("0000"));
			}
			else 
			{
				int value = (int) Math.Round(mins_and_secs * 1000.0, 3);
				_f1355_(hrs + ":" + mins.ToString("00") + "." + value.ToString("000"));
			}

			// Only the project of the first circuit in the bunch is refreshed, and failures are
			// ignored.
			if (timer_tag._f531_ != null && timer_tag._f531_.Count > 0) 
			{
				try 
				{
					FTProject project = _f7d6_(timer_tag._f531_[0]);
					if (project != null)
						prj_wnd._f1889_(project);
				}
				catch {}
			}
		}

		/// <summary>
		/// This method is called by a timer and starts the background calculations of changed circuits.
		/// </summary>
		/// <param name="state"></param>
		/// <param name="myEventArgs"></param>
		public void _f7a_(Object state, EventArgs myEventArgs) 
		{
			// One-shot branch: it writes domain-kb.xml into _f2591_ through _c1eb_, clears _f2590_
			// and stops _fe78_ so that it cannot repeat, then closes the form.
			if (SharedResources._f2590_) 
			{
				_f806_._f7d2_();
				_c1eb_ kb = new _c1eb_(_f809_);
				kb._f3825_(Path.Combine(SharedResources._f2591_, "domain-kb.xml"));
				SharedResources._f2590_ = false;
				_fe78_.Stop();
				MessageBox.Show(this, SharedResources._f2591_ + Environment.NewLine + "Symbol folder has successfully been created. FluidDraw will now quit.", "FluidDraw", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}

			//Wait until the lock is released:
			lock (_f13ed_) {}

			// Passed files are opened once, and the rest of this tick is skipped.
			if (_f10e3_) 
			{
				_f10e3_ = false;
				OpenPassedFiles();
				Activate();
				return;
			}

			try 
			{
				// When a worker's window has changed again during its run, the worker is cancelled
				// and its _f124f_ set to 1, so a later tick starts it again with fresh data.
				if (bw1._f124a_ is { Changed: true } && _f16fc_.IsBusy) 
				{
					bw1._f124f_ = 1;
					_f16fc_.CancelAsync();
				}
				if (bw2._f124a_ is { Changed: true } && _f16fb_.IsBusy) 
				{
					bw2._f124f_ = 1;
					_f16fb_.CancelAsync();
				}
			}
			catch {}

			try 
			{
				//--- Active circuit window ---------------------------
				bool active_handled = false;
				// The active window is served first, by worker 1 only. active_handled is set even
				// when worker 2 already runs the same circuit, so no other window starts this
				// tick.
				if (   _f1202_ != null 
					&& _f1202_._f288_ != null 
					&& _f1202_._f2fe_()
					&& (   _f1202_.Changed 
						|| _f1202_._f2ff_ 
						|| _f10e2_ && _f1202_._f288_._f215a_(_f1202_._f288_.description) != null)
					&& !_f16fc_.IsBusy
					) 
				{
					active_handled = true;
					if (!(_f16fb_.IsBusy && _f1202_._f288_ == bw2.ref_circ)) 
					{
						try 
						{
							// Changed clones with _f124c_ and copies it. Only _f2ff_ clones
							// without it and sets _f1257_. Otherwise components stay null. The
							// changed flag is reset before the worker starts, so edits made during
							// the run trigger another run.
							bw1.Clear();
							_f1242_++;
							bw1._f124a_ = _f1202_;
							FTCircuit active_circ = bw1._f124a_._f288_;
							if (_f1202_.Changed) 
							{
								bw1.components = active_circ.Clone(active_circ._f124c_, false, false);
								bw1.Layers = (FTCircuit._cf0_[]) active_circ.Layers.Clone();
								bw1._f1254_ = active_circ._f1254_;
								bw1._f124c_ = active_circ._f124c_;
							}
							else if (_f1202_._f2ff_) 
							{
								bw1.components = active_circ.Clone(false, false, false);
								bw1.Layers = (FTCircuit._cf0_[]) active_circ.Layers.Clone();
								bw1._f1254_ = active_circ._f1254_;
								bw1._f1257_ = true;
							}
							else 
								bw1.components = null;
							bw1.ref_circ = active_circ;
							bw1._f124b_ = _f7d6_(active_circ);
							DesignationFormat format = active_circ._f213d_(bw1._f124b_);
							bw1._f11b1_ = format._f11b1_;
							bw1._f11b2_ = format._f11b2_;
							bw1._f1255_ = format._f1255_;
							bw1._f1256_ = format._f1256_;
							if (_f10e2_)
								bw1._f1250_ = active_circ._f215a_(active_circ.description);
							active_circ.ResetChangedFlag();
							_f16fc_.RunWorkerAsync(bw1);
						}
						catch {}
					}
				}

				//--- Other circuit windows and project circuits ------
				if (!active_handled && !_f16fb_.IsBusy) 
				{
					// Worker 2 takes at most one job per tick: the first other window that
					// qualifies and does not show the active circuit. Worker 1 may be busy only on
					// a different circuit. An exception ends the search.
					bool started = false;
					foreach (_c17_ cw in _f10b2_) 
					{
						if (   cw != _f1202_
							&& (_f1202_ == null || cw._f288_ != _f1202_._f288_)
							&& cw._f2fe_()
							&& (   cw.Changed 
								|| cw._f2ff_ 
								|| _f10e2_ && _f1202_ != null && cw._f288_._f215a_(_f1202_._f288_.description) != null)
							&& (!_f16fc_.IsBusy || bw1._f124a_ != null && bw1._f124a_._f288_ != cw._f288_)
							) 
						{
							try 
							{
								bw2.Clear();
								_f1242_++;
								bw2._f124a_ = cw;
								FTCircuit cw_circ = bw2._f124a_._f288_;
								if (cw.Changed) 
								{
									bw2.components = cw_circ.Clone(cw_circ._f124c_, false, false);
									bw2.Layers = (FTCircuit._cf0_[]) cw_circ.Layers.Clone();
									bw2._f1254_ = cw_circ._f1254_;
									bw2._f124c_ = cw_circ._f124c_;
								}
								else if (cw._f2ff_) 
								{
									bw2.components = cw_circ.Clone(false, false, false);
									bw2.Layers = (FTCircuit._cf0_[]) cw_circ.Layers.Clone();
									bw2._f1254_ = cw_circ._f1254_;
									bw2._f1257_ = true;
								}
								else 
									bw2.components = null;
								bw2.ref_circ = cw_circ;
								bw2._f124b_ = _f7d6_(cw_circ);
								DesignationFormat format = cw_circ._f213d_(bw2._f124b_);
								bw2._f11b1_ = format._f11b1_;
								bw2._f11b2_ = format._f11b2_;
								bw2._f1255_ = format._f1255_;
								bw2._f1256_ = format._f1256_;
								if (_f10e2_)
									bw2._f1250_ = cw_circ._f215a_(cw_circ.description);
								cw_circ.ResetChangedFlag();
								_f16fb_.RunWorkerAsync(bw2);
								started = true;
								break;
							}
							catch 
							{
								break;
							}
						}
					}

					if (!started) 
					{
						// When no window was started, the first changed project circuit that no
						// window shows is handed to worker 2. A null _f124a_ marks it as a
						// project-only job. bw2.Clear() is not called on this path.
						foreach (FTProject prj in Projects) 
						{
							if (prj._f32a9_ != null) 
							{
								foreach (FTCircuit prj_circ in (IEnumerable) prj._f32a9_) 
								{
									if (!prj_circ.Changed)
										continue;

									bool not_open = true;
									foreach (_c17_ open_cw in _f10b2_) 
									{
										if (open_cw._f288_ == prj_circ) 
										{
											not_open = false;
											break;
										}
									}
									if (not_open) 
									{
										try 
										{
											_f1242_++;
											bw2._f124a_ = null;
											bw2.components = prj_circ.Clone(false, false, false);
											bw2.Layers = (FTCircuit._cf0_[]) prj_circ.Layers.Clone();
											bw2._f1254_ = prj_circ._f1254_;
											bw2.ref_circ = prj_circ;
											bw2._f124b_ = prj;
											DesignationFormat format = prj_circ._f213d_(prj);
											bw2._f11b1_ = format._f11b1_;
											bw2._f11b2_ = format._f11b2_;
											bw2._f1255_ = format._f1255_;
											bw2._f1256_ = format._f1256_;
											prj_circ.ResetChangedFlag();
											_f16fb_.RunWorkerAsync(bw2);
											started = true;
											break;
										}
										catch 
										{
											break;
										}
									}
								}
							}
							if (started)
								break;
						}
					}
				}

				//--- Keys of the open circuits -----------------------
				if (!_f16fc_.IsBusy && !_f16fb_.IsBusy && !_f1244_.IsBusy) 
				{
					// With all three workers idle, the first window whose key is missing from
					// _f10e5_ starts _f1244_. Otherwise the search stops at the first window for
					// which _f309_ returns true.
					foreach (_c17_ cw in _f10b2_) 
					{
						if (cw._f2fe_()) 
						{
							string circ_key = cw._f288_._f2141_(_f7d6_(cw._f288_));
							if (!_f10e5_.ContainsKey(circ_key)) 
							{
								_f1244_.RunWorkerAsync(circ_key);
								break;
							}
							if (_f309_(cw._f288_, false))
								break;
						}
					}
				}

				//--- Expired project circuits ------------------------
				if (!_f16fc_.IsBusy && !_f16fb_.IsBusy && !_f1244_.IsBusy) 
				{
					// Expired circuits are removed only while all three workers are idle.
					foreach (FTProject prj in Projects) 
					{
						if (prj._f32a9_ != null && prj._f32a9_._f32a5_() != null)
							RemoveExpiredCircuits(prj, false);
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Removes the expired circuits of a project's node.
		/// </summary>
		/// <param name="prj"></param>
		/// <param name="delete_all"></param>
		private void RemoveExpiredCircuits(FTProject prj, bool delete_all) 
		{
			// A null project returns at once, and exceptions are swallowed.
			try 
			{
				if (prj == null)
					return;
				FTTreeNode node = prj._f32a9_._f32a5_();
				if (node != null) 
				{
					List<FTCircuit> expired = new List<FTCircuit>();
					foreach (FTCircuit circ in (IEnumerable) node) 
					{
						if (delete_all)
							circ._f201d_ = 0;
						// A circuit expires when _f201d_ is below 1 and _f201e_ or _f201f_ is
						// non-empty. delete_all first zeroes _f201d_, so every circuit with either
						// string is removed.
						if (   circ._f201d_ < 1 
							&& (!String.IsNullOrEmpty(circ._f201e_) || !String.IsNullOrEmpty(circ._f201f_))
							) 
							expired.Add(circ);
					}
					// Removal happens after the scan so that the node is not changed while it is
					// being enumerated.
					foreach (FTCircuit circ in expired)
						node._f329e_(circ);
					// Any removal marks the project changed and calls _f806_._f7a3_().
					if (expired.Count > 0) 
					{
						prj.SetChangedFlag(null);
						_f806_._f7a3_();
					}
				}
			}
			catch {}
		}
	}
}
