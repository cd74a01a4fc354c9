/*
 * Opens circuit files into child windows and edits which circuits and folders belong to a project
 * tree, as part of the main form class. Opening tries, in order, a window already showing the
 * file, a circuit held by a loaded project, a redirect through a .SHW header or a packed .bin
 * archive, and finally a loader run through _f1291_, with DXF files passing through an import
 * dialog. Most project-editing methods first call _f13e7_, which can stop running simulations
 * after asking the user. Most then mark the project changed and refresh the tree through
 * prj_wnd._f13ec_, then call _f141e_ and _f121a_. The window list _f10b2_, Projects, the archive
 * cache PackedDidaBinary and the timer list SimTimer are state shared by these methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Threading;

using GalriVia;

namespace EvviVan
{
	public partial class _c86_ : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns the window showing file_name, or null when nothing could be opened. already_open
		/// is set true when a window already showed the file, or when the name matches a loaded
		/// project file. All file name comparisons are case-insensitive through ToUpperInvariant.
		/// Any exception during loading is swallowed and control falls through to the project,
		/// library and viewer checks and the failure message at the end.
		/// </summary>
		public _c17_ _f13e2_(string file_name, out bool already_open, bool show_read_only_warning, bool check_changed_file)
		{
			// Default for every path that does not find an existing window or project.
			already_open = false;

			_c17_ circ_wnd = null;
			List<_s8_> pid_sections = null;
			try
			{
				// Prüfen, ob Datei bereits geöffnet ist
				foreach (_c17_ wnd in _f10b2_)
					if (wnd._f288_.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
					{
						// The loop has no break, so every matching window is brought to front and
						// the last match is the one returned.
						circ_wnd = wnd;
						wnd.BringToFront();
						already_open = true;
					}
				if (already_open)
				{
					List<FTProject> project_modfied = new List<FTProject>();
					// When asked, _f13cc_ fills the list with projects it reports; each is redrawn
					// in the tree and _f121a_ runs once, but only if _f13cc_ returned true.
					if (check_changed_file)
						if (_f13cc_(false, project_modfied))
						{
							foreach (FTProject project in project_modfied)
								prj_wnd._f13ec_(project);
							_f121a_();
						}
					return circ_wnd;
				}

				// falls im Projekt vorhanden, Schaltung aus dem Projekt öffnen
				foreach (FTProject project in Projects)
					if (project._f32a9_ != null)
					{
						// First pass: a matching circuit whose _f211a_ is false, or for which
						// _f13d1_ returns non-null, breaks to the second pass below; otherwise the
						// method returns null. The break leaves only this inner loop, not the
						// project loop.
						foreach (FTCircuit circ in project._f32a9_)
							if (circ.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
							{
								if (!circ._f211a_ || _f13d1_(circ) != null)
									break;
								return null;
							}
						// Second pass opens the matching circuit. If the new window ends up
						// without a circuit in _f288_, the search continues and may fall through
						// to loading from disk.
						foreach (FTCircuit circ in project._f32a9_)
							if (circ.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
							{
								if (circ._f2021_)
									return null;

								// A circuit flagged _f2021_ is never opened from the project; the
								// method returns null and shows no message.
								circ_wnd = new _c17_(this, circ);
								if (circ_wnd != null && circ_wnd._f288_ != null)
								{
									// The window is added to _f10b2_ before Show, so lookups by
									// file name made during Show and the later refresh already
									// find it.
									_f10b2_.Add(circ_wnd);
									circ_wnd._f2f7_();
									circ_wnd._f30b_();
									
									// The simulation mode is read before showing and before the
									// changed-file check, and applied afterwards at the _ea6_
									// test.
									FTCircuit._f2123_ sim_mode = circ_wnd._f288_._f2124_;

									// If the active window _f1202_ is maximized, it is set to
									// Normal and the new window is maximized after Show, so the
									// maximized state moves to the new window.
									if (_f1202_ != null && _f1202_.WindowState == FormWindowState.Maximized)
									{
										_f1202_.WindowState = FormWindowState.Normal;
										circ_wnd.Show();
										circ_wnd.WindowState = FormWindowState.Maximized;
									}
									else
										circ_wnd.Show();


									List<FTProject> copied_project = new List<FTProject>();
									if (check_changed_file)
										if (_f13cc_(false, copied_project))
										{
											foreach (FTProject project2 in copied_project)
												prj_wnd._f13ec_(project2);
											_f121a_();
										}

									if (sim_mode == FTCircuit._f2123_._ea6_) circ_wnd._f31d_(_c17_._f29f_._e36_, false);


									// Only one of the first three notices appears: unsupported
									// components win over read-only, which wins over _f2035_.
									// _f2035_ and _f2032_ are cleared when their message is shown,
									// so they appear once; with warnings off both flags stay set.
									if (circ_wnd._f288_._f2036_ && show_read_only_warning != false)
										MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileContainsUnsupportedComponents"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
									else
										if (circ_wnd._f288_._f2034_ && show_read_only_warning != false)
											MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsReadOnly"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
										else
											if (circ_wnd._f288_._f2035_)
											{
												if (show_read_only_warning)
												{
													circ_wnd._f288_._f2035_ = false;
													MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsFromProfessionalVersion"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
												}
											}

									if (circ_wnd._f288_._f2032_)
									{
										if (show_read_only_warning)
										{
											circ_wnd._f288_._f2032_ = false;
											MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsNotFromFluidSIMNoSimulation"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
										}
									}

									return circ_wnd;
								}
							}
					}

				// aus Datei laden, falls nicht im Projekt

				// falls es ein Workfile ist
				FTCircuit circuit = null;
				// prüfen ob WorkFile-Circuit in Datei ist
				string[] header = null;
				// Stays null unless a .SHW file has a non-empty second line; then it holds the
				// .SHW name while file_name is redirected.
				string work_file_name = null;

				try
				{
					// A .SHW file is read as lines in the system default encoding. With at least
					// two lines and a non-empty line at index 1, _f1688_ runs and file_name is
					// replaced by what _c17_._f603_ derives from that line. A read failure nulls
					// header, so nothing is attached to the window later.
					if (Path.GetExtension(file_name).ToUpper() == ".SHW")
					{
						try
						{
							header = File.ReadAllLines(file_name, System.Text.Encoding.Default);
							if (header != null && header.Length > 1)
								if (!string.IsNullOrEmpty(header[1]))
								{
									_f1688_();
									work_file_name = file_name;
									file_name = _c17_._f603_(header, 1, PackedDidaBinary);
								}
						}
						catch
						{
							header = null;
						}
					}

					// prüfen, ob File eine virtuelle Datei ist in der sich eine verpackte Internal-Section-Datei befindet.
					if (!File.Exists(file_name))
					{
						// For a name not found on disk, _f1307_ yields an archive key. The part
						// before the first backslash plus ".bin", in the file's folder, names the
						// archive; a key "lib\sub" with file "C:\x\a.ct" opens "C:\x\lib.bin".
						string packed_file_name = _f1307_(file_name);
						if (!string.IsNullOrEmpty(packed_file_name))
						{
							// An archive is cached only when its _f3158_ is non-null, so a failed
							// open is retried on the next request.
							if (!PackedDidaBinary.ContainsKey(packed_file_name))
							{
								string packed_file_name2 = packed_file_name.Split('\\')[0];
								string folder = Path.GetDirectoryName(file_name);
								GalriVia._c1bb_ internal_didabinary = new GalriVia._c1bb_(Path.Combine(folder, packed_file_name2 + ".bin"));
								if (internal_didabinary._f3158_ != null)
									PackedDidaBinary.Add(packed_file_name, internal_didabinary);
							}
							if (PackedDidaBinary.ContainsKey(packed_file_name))
							{
								// The bytes are looked up by the full file_name and parsed from
								// memory; the circuit keeps the virtual name and gets _f2024_ set
								// false.
								byte[] ct_file_bytes = PackedDidaBinary[packed_file_name]._f3160_(file_name);
								if (ct_file_bytes != null)
								{
									using (MemoryStream memory_stream = new MemoryStream(ct_file_bytes))
									{
										circuit = new FTCircuit((System.IO.Stream)memory_stream, _f809_, null);
										if (circuit != null)
										{
											circuit.file_name = file_name;
											circuit._f2024_ = false;
										}
									}
								}
							}
						}
					}
				}
				catch
				{
					// Any failure in the .SHW or archive steps leaves circuit null, so the
					// ordinary loader below still runs.
					circuit = null;
				}


				if (circuit == null)
				{
					// When _f16aa_ refuses the file, the method returns null with no message.
					if (!_f16aa_(file_name))
						return null;

					// The array carries the delegate, file name and pid_sections to _f1291_ under
					// a wait title; the loader may replace elements 1 and 2, so both are read back
					// afterwards.
					object[] parameters = new object[] { new LoadFileDelegate(_f13db_), file_name, pid_sections };
					circuit = _f1291_(parameters, false, "~TitleWaitWhileLoading") as FTCircuit;
					file_name = parameters[1] as string;
					pid_sections = parameters[2] as List<_s8_>;
				}

				if (circuit != null)
				{
					// Cancelling the DXF dialog returns null. The first load is kept only when the
					// scale is within 0.01 of 1, _ff63_ and _ff64_ are set and _ff65_ is clear.
					// Any other choice reloads at 4 × scale, so scale 2 reloads at 8, and the
					// sheet size _f1ba5_ from the first load is restored.
					if (Path.GetExtension(file_name).ToUpper() == ".DXF")
					{
						_c15f_ dxf_parameters = new _c15f_(null, RegKeyImport);
						ImportDXFDlg dlg = new ImportDXFDlg(circuit, dxf_parameters, _f809_, 4);
						if (dlg.ShowDialog(this) == DialogResult.OK)
						{
							// falls nicht geändert, dann muss nicht nochmal geladen werden
							GalriVia._s1f_ blattgröße = circuit._f1ba5_;
							if (!(!(Math.Abs(dlg.scale - 1) > 0.01) && dlg._ff63_ && dlg._ff64_ && !dlg._ff65_))
							{
								circuit = dxf_parameters._f2cbb_(file_name, _f809_, 4 * dlg.scale, dlg._ff63_, dlg._ff64_, dlg._ff65_);
								if (circuit != null)
								{
									circuit.file_name = file_name;
									circuit._f1ba5_ = blattgröße;
								}
								else
									return null;
							}
						}
						else
							return null;
					}
					// Same window setup as the project path, except the simulation mode is applied
					// both before Show and after the inserts.
					_c17_ circ_wnd2 = new _c17_(this, circuit);
					if (circ_wnd2._f288_ != null)
					{
						_f10b2_.Add(circ_wnd2);
						circ_wnd2._f2f7_();
						circ_wnd2._f30b_();

						if (circ_wnd2._f288_._f2124_ == FTCircuit._f2123_._ea6_) circ_wnd2._f31d_(_c17_._f29f_._e36_, false);

						if (_f1202_ != null && _f1202_.WindowState == FormWindowState.Maximized)
						{
							_f1202_.WindowState = FormWindowState.Normal;
							circ_wnd2.Show();
							circ_wnd2.WindowState = FormWindowState.Maximized;
						}
						else
							circ_wnd2.Show();

						// Sections returned by the loader are inserted into the new window; a true
						// result from _f14e2_ shows the insert-limit message.
						if (pid_sections != null && pid_sections.Count > 0)
							if (_f14e2_(pid_sections, circ_wnd2, false, true))
								ShowInsertCountLimitedMessage();

						// Only a redirected .SHW load stores its lines, the .SHW name and index 1
						// on the window.
						if (header != null && work_file_name != null)
						{
							circ_wnd2._f2b1_ = header;
							circ_wnd2._f2b3_ = work_file_name;
							circ_wnd2._f2b2_ = 1;
						}


						if (circ_wnd2._f288_._f2124_ == FTCircuit._f2123_._ea6_) circ_wnd2._f31d_(_c17_._f29f_._e36_, false);
						_f121a_();

						if (circ_wnd2._f288_._f2036_ && show_read_only_warning != false)
							MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileContainsUnsupportedComponents"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						else
							if (circ_wnd2._f288_._f2034_ && show_read_only_warning != false)
							MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsReadOnly"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
						else
							if (circ_wnd2._f288_._f2035_)
						{
							if (show_read_only_warning)
							{
								circ_wnd2._f288_._f2035_ = false;
								MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsFromProfessionalVersion"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}

						if (circ_wnd2._f288_._f2032_)
						{
							if (show_read_only_warning)
							{
								circ_wnd2._f288_._f2032_ = false;
								MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsNotFromFluidSIMNoSimulation"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
						}

						// A zero _f2114_ is filled with the file's last write time as a UTC
						// FILETIME. Errors, such as a name that exists only inside an archive, are
						// ignored.
						try
						{
							if (circuit._f2114_ == 0)
								circuit._f2114_ = File.GetLastWriteTimeUtc(file_name).ToFileTime();
						}
						catch { }

						return circ_wnd2;
					}
					else
					{
						// A window that ended up without a circuit is closed, and control falls to
						// the failure handling below.
						circ_wnd2.Close();
						circuit = null;
					}
				}

			}
			catch
			{

			}

			// falls Schaltung nicht geladen ist, dann Meldung ausgeben.

			// prüfen ob Projektdatei oder Bibliotheksdatei
			try
			{
				// Reached after every failed load. A file name matching a loaded project selects
				// that project through prj_wnd._f1883_, sets already_open and returns null with no
				// message.
				foreach (FTProject prj in Projects)
					if (prj != null && prj.file_name != null)
						if (prj.file_name.ToUpperInvariant() == file_name.ToUpperInvariant())
						{
							already_open = true;
							prj_wnd._f1883_ = prj;
							return null;
						}
				if (File.Exists(file_name))
				{
					string ext = Path.GetExtension(file_name).ToUpperInvariant();
					// .PRJ and .LIB files that _f1407_ or _f806_._f71c_ handle suppress the
					// failure message. .PPS and .PPT files are passed, quoted, to an executable in
					// the SharedResources._f2594_ folder, and a started process ends the method
					// silently.
					if (ext == ".PRJ" && _f1407_(file_name) != null)
						show_read_only_warning = false;
					if (ext == ".LIB" && _f806_._f71c_(file_name) != null)
						show_read_only_warning = false;
					if (ext == ".PPS" || ext == ".PPT")
					{
						// internen Viewer starten
						// und falls Datei geöffnet, dann Meldung nicht ausgeben
						try
						{
							Process process = Process.Start(new ProcessStartInfo()
							{
								FileName = Path.Combine(SharedResources._f2594_, "ppview32.exe"),
								Arguments = "\"" + file_name + "\""
							});
							if (process != null)
								return null;
						}
						catch
						{

						}
					}
				}
			}
			catch
			{

			}

			// If _c1eb_._f3845_ reports a value above _f10ae_, the newer-version warning is shown;
			// otherwise the generic load failure.
			if (show_read_only_warning)
				if (_c1eb_._f3845_(file_name) > _f10ae_)
					MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFileIsFromNewerVersion"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else
					MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToLoadFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);


			return null;
		}

		/// <summary>
		/// Returns true when the caller may go on. With a circuit, only a circuit whose _f203a_ is
		/// not None is looked up among SimTimer tags; otherwise every circuit of Project is
		/// checked. Any matching simulation needs a Yes from the user and a successful _f13e8_; No
		/// or a failed stop returns false. Exceptions yield true.
		/// </summary>
		public bool _f13e7_(FTProject Project, FTCircuit circuit)
		{
			try
			{
				// falls Schaltung simuliert wird, aktuelle Simulation stoppen
				if (circuit != null)
				{
					if (circuit._f203a_ != FTCircuit._f2039_.None)
						foreach (System.Windows.Forms.Timer timer in SimTimer)
							if (timer.Tag is _c1d4_._c1da_)
							{
								_c1d4_._c1da_ sim = (_c1d4_._c1da_)timer.Tag;
								if (sim._f531_.Contains(circuit))
								{
									DialogResult answer = MessageBox.Show(SharedResources.TransProg("~QuestionAcceptStoppingCurrentSimulation"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
									if (answer == DialogResult.Yes)
									{
										// _f13e8_ removes the timer from SimTimer, so the loop
										// must break immediately; continuing to enumerate the
										// changed list would throw.
										if (_f13e8_(timer))
											break;
									}
									return false;
								}
							}
				}
				else
				// sonst bei Projectwechsel Simulation stoppen
				if (Project != null && Project._f32a9_ != null)
				{
					// Per circuit, a fresh pass over SimTimer starts, so a timer removed for an
					// earlier circuit does not affect the next. A circuit found in a simulation
					// but with _f203a_ None ends its pass without asking.
					foreach (FTCircuit circ in Project._f32a9_)
						foreach (System.Windows.Forms.Timer timer in SimTimer)
							if (timer.Tag is _c1d4_._c1da_)
							{
								_c1d4_._c1da_ sim = (_c1d4_._c1da_)timer.Tag;
								if (sim._f531_.Contains(circ))
								{
									if (circ._f203a_ == FTCircuit._f2039_.None)
										break;
									DialogResult answer = MessageBox.Show(SharedResources.TransProg("~QuestionAcceptStoppingCurrentSimulation"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
									if (answer == DialogResult.Yes)
									{
										// As above, the break right after a successful stop keeps
										// the enumeration from touching the modified SimTimer.
										if (_f13e8_(timer))
											break;
									}
									return false;
								}
							}
				}
			}
			catch { }
			return true;
		}

		/// <summary>
		/// Stops the simulation carried in the timer's Tag, then removes and disposes the timer,
		/// refreshes every window and view of the simulated circuits, and disposes the simulation.
		/// Returns false on any exception, which makes _f13e7_ refuse the caller's action.
		/// </summary>
		private bool _f13e8_(System.Windows.Forms.Timer sp_timer)
		{
			_c1d4_._c1da_ sp;
			try
			{
				if (sp_timer.Tag is _c1d4_._c1da_)
				{
					// Simulation stoppen
					sp = (_c1d4_._c1da_)sp_timer.Tag;
					sp.StopSimulation();
					// Taking the lock on sp waits until no other holder has it, then holds it for
					// 250 ms before the timer is stopped and the simulation aborted.
					lock (sp)
						Thread.Sleep(250);
					sp_timer.Stop();
					sp._f3384_ = FTCircuit._f2039_.None;
					sp.AbortSimulation();
					// The Tag is cleared before removal, so later scans that test the Tag type
					// skip this timer.
					sp_timer.Tag = null;
					SimTimer.Remove(sp_timer);
					sp_timer.Dispose();

					// When the last simulation timer is gone, _c1a1_._f2e67_ runs.
					if (SimTimer.Count < 1)
						_c1a1_._f2e67_();

					// alle Anzeigen aktualisieren
					foreach (FTCircuit circ in sp._f531_)
						if (circ != null)
						{
							// Each window showing a stopped circuit gets _f2ab_(false) and
							// _f2a9_(false); all views of the circuit are then invalidated.
							foreach (_c17_ circ_wnd in _f10b2_)
								if (circ_wnd._f288_ == circ)
								{
									circ_wnd._f2ab_(false);
									circ_wnd._f2a9_(false);
								}
							InvalidateAllViews(circ, true);
						}

					UpdateSimulationTime(sp);
					sp.Dispose();
				}
			}
			catch
			{
				return false;
			}

			return true;
		}



		/// <summary>
		/// A negative window_id assigns the circuit to prj_wnd._f1885_; otherwise the id goes to
		/// _f1886_. The result compares _f1885_ with circ after that assignment; exceptions give
		/// false.
		/// </summary>
		public bool _f13e9_(FTCircuit circ, long window_id)
		{
			try
			{
				
				if (window_id < 0)
					prj_wnd._f1885_ = circ;
				else
					prj_wnd._f1886_ = window_id;

				return prj_wnd._f1885_ == circ;
			}
			catch
			{

			}
			return false;
		}

		/// <summary>
		/// Adds files chosen in a dialog to the selected tree node of the current project, using
		/// the project root when nothing or a node with _f3264_ is selected.
		/// </summary>
		private void _f13ea_(object sender, System.EventArgs e)
		{
			try
			{

				FTProject Project = _f10c0_;
				if (Project != null && Project._f32a9_ != null)
				{
					// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
					if (_f13e7_(Project, null))
					{
						FTTreeNode Node = prj_wnd._f1884_;
						if (Node == null || Node._f3264_)
							Node = Project._f32a9_;
						if (Node != null)
							_f13f1_(Project, Node);
					}
				}

			}
			catch
			{


			}
		}

		/// <summary>
		/// Adds one file to Node and returns true only when it was added. Hidden, system and
		/// temporary files are refused, as are files the project already contains. A file already
		/// open in a window contributes that window's circuit; otherwise Node loads it with
		/// password and validation callbacks.
		/// </summary>
		private bool _f13eb_(FTProject Project, FTTreeNode Node, string file_name)
		{
			try
			{
				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(Project, null))
					return false;

				// keine versteckten, Systemdateien und temporären Dateien sind erlaubt
				if (File.Exists(file_name))
					if ((File.GetAttributes(file_name) & (System.IO.FileAttributes.Hidden | System.IO.FileAttributes.System | System.IO.FileAttributes.Temporary)) != 0)
						return false;

				// falls bereits im Projekt vorhanden, dann nichts tun
				if (!Project._f32a9_._f20b8_(file_name))
				{

					// falls Datei bereits geöffnet, dann diese nehmen
					_c17_[] wnds = _f1209_(file_name);
					// The first window returned by _f1209_ is used; its circuit must add to Node
					// before the views reload.
					if (wnds != null && wnds[0]._f288_ != null)
					{
						if (!Node._f32a2_(wnds[0]._f288_))
							return false;
						Project._f32c5_(Node, null, _f809_);
						return true;
					}

					// Circuits sind noch nicht im Projekt vorhanden und Datei noch nicht geöffnet		
					if (!_f16aa_(file_name))
						return false;

					FTCircuit circ;
					// After loading, an internal project (_f14ef_) copies the file into its folder
					// unless the circuit has _f211a_; the views then reload and the name is
					// entered through _f16ac_.
					circ = Node._f32a2_(file_name, _f809_, new _c1eb_.AskForPasswordDelegate(_f13d8_), new _c1eb_.ShowValidationMessagesDelegate(_f13d9_));
					if (circ != null)
					{

						// wenn Projekt ein internes ist, dann Datei in dieses Verzeichnis übernehmen
						if (Project._f14ef_ && !circ._f211a_ )
							_f14ea_(Project, file_name);

						// in views laden
						Project._f32c5_(Node, null, _f809_);

						// auf View eintragen
						_f16ac_(file_name, false);

						return true;
					}
				}
			}
			catch
			{ }
			return false;
		}

		public void _f13ec_(FTProject Project)
		{
			// Forwards to the tree window only when it exists.
			if (prj_wnd != null)
				prj_wnd._f13ec_(Project);
		}

		/// <summary>
		/// Adds dropped files or folders. One name refused by _f16aa_ aborts the whole drop. The
		/// private overload runs through _f1291_ under a wait title, and its bool result decides
		/// whether the current project _f10c0_ is marked changed and the tree refreshed.
		/// </summary>
		public void _f13ee_(string[] files, FTProject Project, FTTreeNode node, int insert_before)
		{
			try
			{
				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(Project, null)) return;

				foreach (string file_name in files)
					if (!_f16aa_(file_name))
						return;


				bool update = false;

				// Order must match the private overload: files, project, node, insert position,
				// update flag.
				object[] parameters = new object[] {
					new AddProjectDelegate(_f13ee_)
					, files
					, Project
					, node
					, insert_before
					, update
				};
				update = (bool)_f1291_(parameters, false, "~TitleWaitWhileLoading");

				if (update)
				{
					_f10c0_._f2174_ = true;
					prj_wnd._f13ec_(_f10c0_);
					_f141e_();
					_f121a_();
				}

			}
			catch { }
		}

		/// <summary>
		/// Recursive worker. Monitor.Enter with the ref flag makes the finally exit only a lock
		/// actually taken, and the lock's reentrancy lets recursive calls on the same thread
		/// reenter. The result is true if any file or subfolder was added.
		/// </summary>
		private bool _f13ee_(string[] files, FTProject Project, FTTreeNode node, int insert_before, bool update)
		{
			// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
			if (!_f13e7_(Project, null))
				return false;
			bool signal_taken = false;
			try
			{
				Monitor.Enter(_f13ed_, ref signal_taken);


				foreach (string file in files)
				{
					if (File.Exists(file))
					{
						if (_f13eb_(Project, node, file))
							update = true;

						// Runs even when _f13eb_ returned false, so a file already in the node is
						// still moved to insert_before.
						if (node._f20b8_(file))
							node._f32a0_(node._f3299_(file), insert_before);
					}
					else if (Directory.Exists(file))
						if (!node._f329b_(file, false))
						{
							// A directory not already present becomes a subfolder node; its files,
							// then its subdirectories, are added at position 0. The recursive
							// results are ignored, but creating the subfolder sets update.
							FTTreeNode subfolder = _f142b_(Project, node, Path.GetFileName(file));
							if (subfolder != null)
							{
								_f13ee_(Directory.GetFiles(file), Project, subfolder, 0, update);
								_f13ee_(Directory.GetDirectories(file), Project, subfolder, 0, update);
								update = true;
							}
						}
					}
			}
			finally
			{
				if (signal_taken)
					Monitor.Exit(_f13ed_);
			}
			return update;
		}

		/// <summary>
		/// Moves a circuit into target_node of its owning project; without an owning project
		/// nothing happens. A circuit not yet in the target is removed from the project and added
		/// there.
		/// </summary>
		public void _f13ef_(FTCircuit circ, FTTreeNode target_node, int insert_before)
		{
			try
			{
				FTProject p_projekt = _f7d6_(circ);
				if (p_projekt == null) return;

				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(p_projekt, null)) return;

				// einfügen
				if (target_node.Circuits == null || !target_node.Circuits.Contains(circ))
				{
					p_projekt._f329e_(circ);
					target_node._f32a2_(circ);
				}
				// Negative positions become 0, so the positioning call below always runs.
				if (insert_before < 0)
					insert_before = 0;
				if (insert_before >= 0)
					target_node._f32a0_(circ, insert_before);

				_f10c0_._f2174_ = true;
				// Projektbaum neu laden
				prj_wnd._f13ec_(_f10c0_);

				_f141e_();


				_f121a_();
			}
			catch { }

		}


		/// <summary>
		/// Moves a folder node under target_node. Nothing happens for a null project or a node
		/// moved onto itself.
		/// </summary>
		public void _f13f0_(FTProject Project, FTTreeNode node, FTTreeNode target_node)
		{
			try
			{
				if (Project == null) return;
				if (node == target_node) return;

				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(Project, null)) return;

				// A node already directly under the target is moved to the front at index 0.
				if (target_node._f3262_ != null && target_node._f3262_.Contains(node))
				{
					// falls Ordner in Ordner verschoben, dann gleich an den Anfang setzen
					target_node._f3262_.Remove(node);
					target_node._f3262_.Insert(0, node);
				}
				else
					// falls Eltern-Ordner ist, dann ignorieren
					if (!node._f329b_(target_node, true))
				{
					// einfügen
					Project._f329f_(node);
					// Otherwise, unless _f329b_(target_node, true) is true, the node is removed
					// from the project, added to the target and re-parented. The tree refresh
					// below runs in every case.
					target_node._f32a4_(node);
					node.Parent = target_node;
				}
				Project._f2174_ = true;
				// Projektbaum neu laden
				prj_wnd._f13ec_(Project);

				_f141e_();

				_f121a_();
			}
			catch { }
		}

		/// <summary>
		/// Shows a multi-select open dialog with bitmap previews from _c1eb_._f2cd8_ and adds each
		/// chosen file through _f13eb_. The dialog's _f11cf_ setting is copied back to _f11e2_ even
		/// on cancel. FileNames is read before Dispose, and _f1310_ receives only the first
		/// selected name.
		/// </summary>
		public void _f13f1_(FTProject Project, FTTreeNode Node)
		{
			// Datei wählen
			try
			{
				if (Project == null) return;

				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(Project, null)) return;

				_c1eb_ circuit_file = new _c1eb_(_f809_);
				_c163_ dlg = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(circuit_file._f2cd8_), false);
				dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
				dlg._f11cf_ = _f11e2_._f11cf_;
				dlg._f3123_.AddExtension = true;
				dlg._f3123_.InitialDirectory = _f130f_(".CIRC");
				dlg._f3123_.Filter = SharedResources.TransProg("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
				dlg._f3123_.Multiselect = true;

				DialogResult open = dlg.ShowDialog(this);

				string[] open_file_names = dlg._f3123_.FileNames;
				_f11e2_._f11cf_ = dlg._f11cf_;
				dlg.Dispose();

				if (open == DialogResult.OK && open_file_names.Length > 0)
				{
					_f1310_(open_file_names[0]);
					bool update = false;
					foreach (string file_name in open_file_names)
						if (_f13eb_(Project, Node, file_name))
							update = true;

					if (update)
					{
						Project._f2174_ = true;
						// Projektbaum neu laden
						prj_wnd._f13ec_(Project);

						_f141e_();

						_f121a_();
					}
				}
			}
			catch { }
		}


		/// <summary>
		/// Single-file variant for callers with a known name; true only if the file was added and
		/// the tree refreshed.
		/// </summary>
		private bool _f13f1_(FTProject Project, FTTreeNode Node, string file_name)
		{
			try
			{
				if (Project == null) return false;

				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(Project, null)) return false;

				// Datei laden
				if (_f13eb_(Project, Node, file_name))
				{
					Project._f2174_ = true;
					// Projektbaum neu laden
					prj_wnd._f13ec_(Project);

					_f141e_();

					_f121a_();
					return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Adds a circuit already in memory. Without a file name, _f13b8_ gets a chance to assign
		/// one; if still none, or the project already holds the circuit, the result is false.
		/// </summary>
		public bool _f13f2_(FTCircuit circ, long window_id, FTProject Project, FTTreeNode node)
		{
			try
			{
				if (Project == null || Project._f32a9_ == null) return false;

				// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
				if (!_f13e7_(Project, null)) return false;

				// alternativ einen Dateinamen bestimmen
				if (circ.file_name == null)
					_f13b8_(circ);

				if (circ.file_name == null)
					return false;

				// prüfen ob bereits im Projekt vorhanden, wenn ja, dann return
				if (!Project._f32a9_._f20b8_(circ))
				{

					if (!_f16aa_(circ.file_name))
						return false;

					// Circuit jetzt einbinden
					if (node._f32a2_(circ))
					{
						// wenn Projekt ein internes Projekt ist, dann die Datei in dieses Verzeichnis übernehmen
						if (Project._f14ef_)
							_f14ea_(Project, circ.file_name);
						else
						// Datei auf View eintragen
							_f16ac_(circ.file_name, false);

						Project._f2174_ = true;
						// Projektbaum neu laden
						prj_wnd._f13ec_(Project);
						Project._f32c5_(node, null, _f809_);

						_f141e_();
						// After the refresh, the circuit is selected for its window through
						// _f13e9_.
						_f13e9_(circ, window_id);
						_f121a_();
						return true;
					}
				}
			}
			catch { }
			return false;
		}

		public void _f13f3_(FTProject Project, FTTreeNode node)
		{
			// ausgewählte Circuit Schaltung hinzufügen
			if (!_f13e7_(Project, null)) return;
			try
			{
				// Only the active window's circuit is added, and only when no project owns it yet;
				// success runs _f10c1_.
				_c17_ wnd = _f1202_;
				if (wnd != null && wnd._f288_ != null && _f7d6_(wnd._f288_) == null)
					if (_f13f2_(wnd._f288_, wnd._f2a7_, Project, node))
						_f10c1_();
			}
			catch { }
		}

		private void _f13f4_(object sender, System.EventArgs e)
		{
			if (!_f13e7_(_f10c0_, null)) return;
			try
			{
				// Same node choice as the add-files handler: no selection or a _f3264_ node means
				// the project root.
				FTTreeNode node = prj_wnd._f1884_;
				// falls nicht oder Projektname, dann ganzes Projekt einschließen
				if (node == null || node._f3264_)
					node = _f10c0_._f32a9_;
				_f13f3_(_f10c0_, node);
			}
			catch { }
		}

		/// <summary>
		/// Adds a circuit file by name. The simulation check runs only when the project already
		/// holds that circuit.
		/// </summary>
		public void _f13f5_(FTProject Project, string ct_file_name)
		{
			try
			{
				// falls nicht vorhanden, dann return
				if (Project == null || Project._f32a9_ == null)
					return;

				// circuit holen
				FTCircuit circ = Project._f32a9_._f3299_(ct_file_name);
				if (circ != null)
				{
					// falls erste Schaltung simuliert wird, aktuelle Simulation stoppen
					if (!_f13e7_(Project, null)) return;
				}

				// falls internes Projekt, dann Datei in das Projektverzeichnis exportieren und diese aktualisieren
				if (Project._f14ef_ && circ != null)
				{
					// An internal project gets an exported copy in its folder. "pump.ct" becomes
					// "pump.circ"; if that exists, "pump_1.circ", then "pump_2.circ", until a free
					// name is found.
					string folder = Path.GetDirectoryName(Project.file_name);
					string f_name = Path.GetFileName(ct_file_name);
					string new_file_name = Path.Combine(folder, Path.ChangeExtension(f_name, "circ"));

					string prefix = "";
					for (int i = 1; File.Exists(new_file_name); i++)
					{
						prefix = Path.GetFileNameWithoutExtension(f_name) + "_";
						string extension = Path.GetExtension(new_file_name);
						new_file_name = Path.Combine(folder, prefix + i.ToString() + extension);
					}

					_c1eb_ circuit_file = new _c1eb_(_f809_);
					circuit_file._f254a_ = "FluidSIM";
					circuit_file._f13be_ = _f10ad_;
					// The assignment inside the argument rebinds ct_file_name to the copy, so the
					// registration below uses the exported file; a failed save shows an error and
					// stops.
					if (!circuit_file._f389a_(ct_file_name = new_file_name, circ, Project.file_name, false, _f11e2_._f1155_))
					{
						MessageBox.Show(ct_file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}

				// wenn Datei exisitert, dann in View nachtragen
				if (Project._f32b7_(ct_file_name))
				{
					_c17_[] wnds = _f1209_(ct_file_name);
					// falls nicht in View, dann in die erste View eintragen
					if (wnds == null || wnds.Length < 1)
						_f16a9_(ct_file_name);


					Project._f2174_ = true;
					// Projektbaum neu laden
					prj_wnd._f13ec_(Project);

					_f141e_();

					_f121a_();
				}
			}
			catch { }
		}

		public void _f13f8_()
		{
			if (!_f13e7_(_f10c0_, null)) return;
			// falls aktuell eine Schaltung geöffnet ist, dann diese einbinden
			try
			{
				// With no active window, the resulting exception is caught and nothing happens.
				_c17_ wnd = _f1202_;
				// wenn Circuit noch keinen Dateinamen hat, einen bestimmen
				if (string.IsNullOrEmpty(wnd._f288_.file_name))
					wnd._f288_.file_name = "noname.circ";

				string file_name = wnd._f288_.file_name;

				_f13f5_(_f10c0_, file_name);

				// Änderung retten
				wnd._f288_.SetChangedFlag();
				_f10c1_();

			}
			catch
			{
			}
		}

		private void _f13f9_(object sender, System.EventArgs e) => _f13f8_();

		/// <summary>
		/// Copies files from sourceFolder into destFolder, creating it if needed and overwriting
		/// existing files. A non-null copy_files limits the copy to keys holding the upper-cased
		/// full source path. Copies are reset to Normal attributes. Any failure returns false, and
		/// files already copied stay in place.
		/// </summary>
		private bool _f13fa_(string sourceFolder, string destFolder, bool include_subfolders, Dictionary<string, bool> copy_files)
		{
			try
			{
				//Now Create all of the directories
				if (!Directory.Exists(destFolder))
					Directory.CreateDirectory(destFolder);

				//Copy all the files
				string[] files = Directory.GetFiles(sourceFolder);
				foreach (string fileName in files)
					if (copy_files == null || copy_files.ContainsKey(fileName.ToUpper()))
					{
						string name = Path.GetFileName(fileName);
						string dest = Path.Combine(destFolder, name);
						File.Copy(fileName, dest, true);
						File.SetAttributes(dest, FileAttributes.Normal);
					}

				if (include_subfolders)
				{
					//Copy all the sub directories by recursively calling this same routine
					string[] folders = Directory.GetDirectories(sourceFolder);
					// A subfolder equal to destFolder, compared case-insensitively, is skipped, so
					// copying into a folder inside the source does not copy the destination into
					// itself.
					foreach (string folderName in folders)
						if (destFolder.ToUpper() != folderName.ToUpper())
						{
							string name = Path.GetFileName(folderName);
							string dest = Path.Combine(destFolder, name);
							if (!_f13fa_(folderName, dest, include_subfolders, copy_files))
								return false;
						}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
	}


}
