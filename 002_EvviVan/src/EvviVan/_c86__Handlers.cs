/*
 * Handles commands and menu actions for the main window form. A polling routine moves messages
 * from a message queue into a pending list of "Command=Value" strings. It runs each one against
 * the active window _f1202_ and its circuit _f288_: opening a file, copying the circuit file,
 * writing its details as XML, exporting an image, or assembling an ident code into a PNG. The
 * other handlers toggle settings in _f11e2_ and refresh through _f121a_, close all windows, open
 * database, terminal-strip, cable and cross-reference dialogs, show license details, renumber
 * designations, and create terminal strips or cables with generated designations. Many handlers
 * swallow exceptions, so a failure leaves state as far as it got.
 */
namespace EvviVan {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.InteropServices;

	using System.IO;
	using System.IO.Ports;
	using System.Timers;
	using System.Xml;

	using System.Text.RegularExpressions;

	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Printing;

	using System.ComponentModel;
	using System.Windows.Forms;

	using GalriVia;

	public partial class _c86_ : System.Windows.Forms.Form {

		/// <summary>
		/// Moves every message body from the queue at MessageQueuePath into the pending list
		/// _f15e8_ and purges the queue. It then parses each entry as "Command=Value", optionally
		/// followed by "|"-separated "Key=Value" items, runs the matching command, and empties the
		/// list at the end.
		/// </summary>
		private void _f15e9_() {
			// A null pending list turns the whole routine into a no-op. The catch below sets it to
			// null, so later calls return here unless the list is assigned again.
			if (_f15e8_ == null)
				return;
			// _f59_ blocks reentrant or overlapping calls while commands run. Both exit paths
			// below reset it, or every later call would stop here.
			if (_f59_)
				return;
			_f59_ = true;

			try {
				// The queue object is created only once and cached in _f15e7_. The formatter makes
				// each message body readable as a string.
				if (System.Messaging.MessageQueue.Exists(MessageQueuePath) && _f15e7_ == null) {
					_f15e7_ = new System.Messaging.MessageQueue(MessageQueuePath);
					_f15e7_.Formatter = new System.Messaging.XmlMessageFormatter(new Type[] { typeof(System.String) });
				}

				if (_f15e7_ != null && _f15e7_.CanRead) {
					System.Messaging.Message[] messages = _f15e7_.GetAllMessages();
					// Purge runs only when at least one message was read and copied into the
					// pending list.
					if (messages != null && messages.Length > 0) {
						foreach (System.Messaging.Message msg in messages)
							_f15e8_.Add(msg.Body.ToString());
						_f15e7_.Purge();
					}
				}
			} catch {
				// Any queue error discards the pending list, including entries already queued from
				// earlier calls.
				_f15e8_ = null;
			}

			// The guard must be released before leaving, otherwise no later call could ever run.
			if (_f15e8_ == null) {
				_f59_ = false;
				return;
			}

			foreach (string s in _f15e8_) {
				if (string.IsNullOrEmpty(s))
					continue;

				string s2 = s;
				string[] arts = null;
				try {
					// Example: "Cmd=Value|Key=Other" leaves s2 as "Cmd=Value" and arts as
					// {"Cmd=Value", "Key=Other"}. The command part itself stays as the first
					// element of arts.
					if (s2.Contains("|")) {
						string[] arr_art = s2.Split(new char[] { '|' });
						s2 = arr_art[0];
						arts = arr_art;
					}

					// Only entries with exactly one "=" run. "A=b=c" splits into three parts and
					// is skipped without notice. The Trim strips surrounding double quotes, tabs,
					// spaces and apostrophes, so a quoted path arrives bare.
					string[] parts = s2.Split(new char[] { '=' });
					if (parts.Length == 2) {
						string cmd = parts[0];
						string param = parts[1].Trim("\"\t '".ToCharArray());

						#region OpenFile
						if (cmd == "OpenFile") {
							try {
								bool bAlreadyOpen;
								// _f132b_ runs only when _f13e2_ returned a window and the file
								// was not already open.
								if (_f13e2_(param, out bAlreadyOpen, false, false) != null && !bAlreadyOpen)
									_f132b_(param);
							} catch { }
						}
						#endregion
						#region SaveCurrentFile
						// Copies the active circuit's file into the directory given as the value,
						// keeping the file name and overwriting. The copy happens only when
						// _f13bc_ returns true for the circuit.
						if (cmd == "SaveCurrentFile") {
							try {
								if (_f1202_ != null && _f1202_._f288_ != null && _f13bc_(_f1202_._f288_))
									File.Copy(_f1202_._f288_.file_name, Path.Combine(param, Path.GetFileName(_f1202_._f288_.file_name)), true);
							} catch { }
						}
						#endregion
						#region SaveCurrentFileAs
						// Same as the previous command, except that the value is the full target
						// path rather than a directory.
						if (cmd == "SaveCurrentFileAs") {
							try {
								if (_f1202_ != null && _f1202_._f288_ != null && _f13bc_(_f1202_._f288_))
									File.Copy(_f1202_._f288_.file_name, param, true);
							} catch { }
						}
						#endregion
						#region SaveCurrentFileInfo
						// Writes a small XML document to the value path. It has one "circ-file"
						// element carrying the file name, the _f211d_ value as "page-number", and
						// the description.
						if (cmd == "SaveCurrentFileInfo") {
							try {
								if (_f1202_ != null && _f1202_._f288_ != null) {
									XmlDocument doc = new XmlDocument();
									XmlElement xml_root = doc.CreateElement("FluidDraw");
									doc.AppendChild(xml_root);

									XmlElement xml_ev = doc.CreateElement("circ-file");
									xml_ev.SetAttribute("file-name", _f1202_._f288_.file_name);
									xml_ev.SetAttribute("page-number", _f1202_._f288_._f211d_);
									xml_ev.SetAttribute("description", _f1202_._f288_.description);
									xml_root.AppendChild(xml_ev);

									doc.Save(param);
								}
							} catch { }
						}
						#endregion
						#region ExportCurrentFile
						// The output format comes from the target extension. For example,
						// "out.png" gives "PNG" after upper-casing and trimming the dot.
						// Resolution is taken from the static _f125f_, with 24-bit colour and
						// aspect ratio kept.
						if (cmd == "ExportCurrentFile" && _f1202_ != null && _f1202_._f288_ != null) {
							try {
								int res = _c86_._f125f_;
								FTComponent.ComponentGraphics._c12c_._c12f_ gp = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
								gp._f289c_ = true;
								gp._f2891_ = true;
								gp._f28a1_ = _f1202_._f288_._f2024_;

								// The extent is enlarged by Inflate(4, 4) before its width and
								// height are truncated to int for the export size.
								RectangleD r = _f1202_._f288_.GetRealExtent(gp);
								r.Inflate(4, 4);

								// The dialog is never shown here. It only carries resolution,
								// depth, format and size into DrawCircuit.
								ExportCircuitForm dlg = new ExportCircuitForm(null, (int)r.Width, (int)r.Height, _f1202_._f288_, -1, null, true);
								dlg.res = res;
								dlg.colorDepth = 24;
								dlg.format = Path.GetExtension(param).ToUpper().TrimStart(new char[] { '.' });
								dlg.aspect = true;
								dlg.UpdateSizes();

								DrawCircuit(_f1202_._f288_, _f1202_._f2a7_, param, dlg, _f1202_._f288_.description, true);
							} catch { }
						}
						#endregion
						#region AssembleIdentCode
						// Runs only when the entry contained "|", since arts stays null otherwise.
						if (cmd == "AssembleIdentCode" && arts != null) {
							try {
								string[] arr_art = arts;

								#region File-Param
								// The default image name replaces every character other than
								// letters, digits, '-', '+' and '.' with '_' and forces ".png".
								// For example, "A B/1" becomes "A_B_1.png".
								string fileBMP = System.Text.RegularExpressions.Regex.Replace(param, "[^a-zA-Z0-9\\-\\+\\.]", "_");
								fileBMP = Path.ChangeExtension(fileBMP, ".png");

								// An extra item whose key equals RegStringFile overrides the image
								// path. If several match, the last one wins.
								foreach (string art in arr_art) {
									if (art.Contains("=")) {
										string[] arr_param = art.Split(new char[] { '=' });
										if (arr_param[0] == RegStringFile)
											fileBMP = arr_param[1];
									}
								}
								#endregion

								string sFehler;
								FTCircuit._cee_<FTComponent> circ = _f806_.AssembleIdentCode(param, false, 1, null, out sFehler, false);
								// Error text goes next to the image with a ".txt" extension. For
								// example, "x.png" gives "x.txt".
								if (sFehler.Length > 0) {
									string fileError = Path.ChangeExtension(fileBMP, ".txt");
									File.WriteAllText(fileError, sFehler);
								}

								// On success a 1200x600, 24-bit render of a copy of the circuit is
								// saved as PNG. On failure any old image is removed and a
								// zero-length file is left at that path.
								if (circ != null) {
									FTCircuit circCopy = new FTCircuit(_f809_, circ);

									using (Bitmap bmp = circCopy.GetBitmap(1200, 600, 24))
										bmp.Save(fileBMP, ImageFormat.Png);
								} else {
									if (File.Exists(fileBMP))
										File.Delete(fileBMP);

									File.Create(fileBMP).Dispose();
								}
							} catch { }
						}
						#endregion
					}
				} catch { }
			}

			// Reached after every entry, whether its command succeeded or not, so failed commands
			// are not retried.
			_f15e8_.Clear();
			_f59_ = false;
		}

		#region Help-Handling
		/// <summary>
		/// The three help handlers differ only in the number passed to SharedResources.OpenHelp.
		/// </summary>
		private void _f15f2_(object sender, EventArgs e) { SharedResources.OpenHelp(this, 0); }
		private void _f15f3_(object sender, EventArgs e) { SharedResources.OpenHelp(this, -1); }
		private void _f15f4_(object sender, EventArgs e) { SharedResources.OpenHelp(this, -2); }
		#endregion

		#region Datei-Handling
		/// <summary>
		/// Closes every circuit window. First it collects circuits with _f2174_ set whose project
		/// from _f7d6_ is missing, has no _f32a9_, or has _f14ef_ false. Each circuit is listed
		/// once even if several windows show it.
		/// </summary>
		private void _f15f5_(object sender, EventArgs e) {
			ArrayList arrNoProject = new ArrayList();
			foreach (_c17_ theCrw in _f10b2_) {
				if (theCrw._f288_._f2174_) {
					if (!arrNoProject.Contains(theCrw._f288_)) {
						FTProject prj = _f7d6_(theCrw._f288_);
						if (prj == null || prj._f32a9_ == null || !prj._f14ef_)
							arrNoProject.Add(theCrw._f288_);
					}
				}
			}

			if (arrNoProject.Count > 0) {
				_c4_ dlg = new _c4_(arrNoProject);
				DialogResult result = dlg.ShowDialog(this);
				// Each listed circuit is saved: ".circ" files (extension compared
				// case-insensitively) through the _c1eb_ manager, others through _f13b8_.
				// Cancelling the dialog, any failed save or any exception returns before any
				// window is closed.
				if (result == DialogResult.OK) {
					GalriVia._c1eb_ dki_manager = new GalriVia._c1eb_(_f809_);
					dki_manager._f254a_ = "FluidSIM";
					dki_manager._f13be_ = _f10ad_;

					try {
						foreach (FTCircuit c in arrNoProject) {
							if (Path.GetExtension(c.file_name).ToUpperInvariant() == ".CIRC") {
								if (!dki_manager._f389a_(c.file_name, c, null, false, _f11f5_))
									return;
							} else {
								if (!_f13b8_(c))
									return;
							}
						}
					} catch {
						return;
					}
				} else {
					return;
				}
			}

			// The windows are closed from a copy of _f10b2_, so enumeration stays valid if closing
			// removes a window from the list.
			ArrayList m_Wnds_Clone = (ArrayList)_f10b2_.Clone();
			foreach (_c17_ crw in m_Wnds_Clone) {
				crw._f288_._f2174_ = false; // dann gibt es keine Fragen beim Schliessen
				crw.Close();
			}
		}
		#endregion
		#region Bearbeiten-Handling
		/// <summary>
		/// This handler and the five below each invert one boolean in _f11e2_ and then call _f121a_
		/// to apply the change.
		/// </summary>
		private void _f15f7_(object sender, System.EventArgs e) {
			_f11e2_._f1132_ = !_f11e2_._f1132_;
			_f121a_();
		}

		private void _f15f8_(object sender, System.EventArgs e) {
			_f11e2_._f1133_ = !_f11e2_._f1133_;
			_f121a_();
		}
		#endregion
		#region Objekt-Handling
		private void _f15f9_(object sender, System.EventArgs e) {
			_f11e2_._f1134_ = !_f11e2_._f1134_;
			_f121a_();
		}

		private void _f15fa_(object sender, System.EventArgs e) {
			_f11e2_._f1135_ = !_f11e2_._f1135_;
			_f121a_();
		}
		#endregion
		#region Ansicht-Handling
		private void _f15fb_(object sender, System.EventArgs e) {
			_f11e2_._f1136_ = !_f11e2_._f1136_;
			_f121a_();
		}

		private void _f15fc_(object sender, System.EventArgs e) {
			_f11e2_._f1137_ = !_f11e2_._f1137_;
			_f121a_();
		}
		#endregion
		#region Datenbank-Handling
		/// <summary>
		/// Opens the database dialog without project context: the project, flag, _f80d_ and
		/// selection arguments are null, false, null and null. Afterwards _f130a_ and _f12ff_ run,
		/// and every project and every open window's circuit is marked changed.
		/// </summary>
		private void _f15fd_(object sender, System.EventArgs e) {
			try {
				FTCircuit circ = _f1202_ != null ? _f1202_._f288_ : null;
				ManageDataBase._c98_ dlg = new ManageDataBase._c98_(_f809_, _f11eb_, new ManageDataBase._c98_.GetLastPathDelegate(_f130f_), new ManageDataBase._c98_.SetLastPathDelegate(_f1310_), new ManageDataBase._c98_.AddCompLibDelegate(_f806_._f71c_), new ManageDataBase._c98_.GetCompLibByFileNameDelegate(_f806_._f72e_), new ManageDataBase._c98_.GetLibsDelegate(_f806_._f71a_), null, false, null, null, "FluidSIM", _f10ad_, circ, _f11e2_._f1155_, this._f806_._f6cb_, _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_);
				dlg.ShowDialog(this);

				_f130a_();
				_f12ff_();

				// ChangedFlag
				foreach (FTProject prj in Projects)
					prj.SetChangedFlag(null);
				foreach (_c17_ wnd in _f10b2_)
					wnd._f288_.SetChangedFlag();
				_f121a_();
			} catch {
			}
		}

		private void _f15fe_(object sender, System.EventArgs e) {
			_f15ff_(null);
		}

		/// <summary>
		/// Project-aware variant of the database dialog: it passes the current project _f10c0_,
		/// true, _f80d_ and the optional selection, which is null when called from _f15fe_. It is
		/// shown without an owner.
		/// </summary>
		public void _f15ff_(string selection) {
			try {
				FTCircuit circ = _f1202_ != null ? _f1202_._f288_ : null;
				ManageDataBase._c98_ dlg = new ManageDataBase._c98_(_f809_, _f11eb_, new ManageDataBase._c98_.GetLastPathDelegate(_f130f_), new ManageDataBase._c98_.SetLastPathDelegate(_f1310_), new ManageDataBase._c98_.AddCompLibDelegate(_f806_._f71c_), new ManageDataBase._c98_.GetCompLibByFileNameDelegate(_f806_._f72e_), new ManageDataBase._c98_.GetLibsDelegate(_f806_._f71a_), _f10c0_, true, _f80d_, selection, "FluidSIM", _f10ad_, circ, _f11e2_._f1155_, this._f806_._f6cb_, _f11e2_._f1163_, _f11e2_._f1178_, _f11e2_._f1177_, _f11e2_._f1175_, _f11e2_._f1176_);
				dlg.ShowDialog();

				SetChangedFlag();
			} catch { }
		}

		/// <summary>
		/// Marks every project and every open window's circuit as changed. Null collections are
		/// skipped, and an exception stops the remaining flags.
		/// </summary>
		public void SetChangedFlag() {
			try {
				// ChangedFlag
				if (Projects != null) {
					foreach (FTProject prj in Projects)
						prj.SetChangedFlag(null);
				}
				if (_f10b2_ != null) {
					foreach (_c17_ wnd in _f10b2_)
						wnd._f288_.SetChangedFlag();
				}
			} catch { }
		}
		#endregion

		/// <summary>
		/// Parses lines split on '\n' into dictionaries of tab-separated key/value pairs. For
		/// example, "A\t1\tB\t2" gives {A:1, B:2}. Lines with an odd field count, including empty
		/// lines, are skipped. A duplicate key throws into the catch, which ends parsing but keeps
		/// the dictionaries already added, including the partly filled one.
		/// </summary>
		private List<Dictionary<string, string>> GetLicInfo(string infos) {
			List<Dictionary<string, string>> lstParams = new List<Dictionary<string, string>>();

			try {
				string[] arr_infos = infos.Split(new char[] { '\n' });
				foreach (string s in arr_infos) {
					string[] s2 = s.Split(new Char[] { '\t' });

					// Geradzahlig?
					if (2 * (s2.Length / 2) == s2.Length) {
						Dictionary<string, string> lstPar = new Dictionary<string, string>();
						lstParams.Add(lstPar);
						for (int i = 0; i < s2.Length; i += 2) {
							lstPar.Add(s2[i], s2[i + 1]);
						}
					}
				}
			} catch { }

			return lstParams;
		}

		#region License-Info
		/// <summary>
		/// Shows license details. The default text and warning icon stay when the info is null,
		/// equals "ready" in any case, or parses to no dictionaries.
		/// </summary>
		private void _f1602_(object sender, EventArgs e) {
			string infos = GalriVia._c1e6_.GetWibuInfo(Application.ExecutablePath, 90);
			string sInfo = SharedResources.TransProg("~MessageNoCMStickFound");
			MessageBoxIcon icon = MessageBoxIcon.Warning;
			if (infos != null && string.Compare(infos, "ready", true) != 0) { // Wenn infos == "ready" => WIBU-Server läuft gerade an, Mldg nicht anzeigen!
				List<Dictionary<string, string>> params_array = GetLicInfo(infos);
				if (params_array.Count > 0) {
					sInfo = "";
					foreach (Dictionary<string, string> lstParams in params_array) {
						try {
							// An empty SERIAL is shown as "HomeUse", and a serial without '-' is
							// reformatted through _f34e1_. The used-license line appears only for
							// serials containing '-'.
							string sSN = lstParams["SERIAL"];
							if (string.IsNullOrEmpty(sSN))
								sSN = "HomeUse";
							else {
								if (!sSN.Contains("-"))
									sSN = _c1e6_._f34e1_(sSN);
							}

							// A missing key or a non-numeric PRODUCT throws into the per-entry
							// catch. Text already appended for that entry stays, but its trailing
							// blank line is skipped.
							sInfo += "[" + _c1e6_._f34df_(int.Parse(lstParams["PRODUCT"])) + "] " + Environment.NewLine + SharedResources.TransProg("~CMStickSerialNumber") + ": " + sSN + Environment.NewLine + SharedResources.TransProg("~CMStickNumberOfTotalLicenses") + ": " + lstParams["TOTAL_LIC"] + Environment.NewLine;
							if (sSN.Contains("-"))
								sInfo += SharedResources.TransProg("~CMStickNumberOfUsedLicenses") + ": " + lstParams["USED_LIC"] + Environment.NewLine;

							if (!string.IsNullOrEmpty(lstParams["SERVER_NAME"]))
								sInfo += "Server: " + lstParams["SERVER_NAME"] + Environment.NewLine;

							sInfo += Environment.NewLine;
						} catch { }
					}

					// The information icon is chosen once any dictionary was parsed, even if every
					// entry failed and the text is empty.
					icon = MessageBoxIcon.Information;
				}
			}

			// Trailing dots are trimmed from the translated menu text for the title, so "Info..."
			// becomes "Info".
			MessageBox.Show(sInfo, SharedResources.TransProg("~MenuItemLicenseInformation").Trim(".".ToCharArray()), MessageBoxButtons.OK, icon);
		}

		#endregion

		#region About-Handling
		/// <summary>
		/// The about action shows the same license message box.
		/// </summary>
		private void _f1607_(object sender, EventArgs e) {
			_f1602_(sender, e);
		}
		#endregion

		#region Objektbezeichnungen neu nummerieren
		/// <summary>
		/// Renumbers designations on the active page only, signalled by the true flag. Update
		/// repaints the form first. The dialog and counter start null and are filled by _f5b8_
		/// through ref.
		/// </summary>
		private void _f1608_(object sender, EventArgs e) {
			try {
				if (_f1202_ != null && _f1202_._f288_ != null) {
					this.Update();

					_cbc_ dlg = null;
					Dictionary<string, int> next_counter = null;
					_f5b8_(ref dlg, ref next_counter, _f1202_._f288_, true);
					_f121a_();
				}
			} catch { }
		}

		/// <summary>
		/// Renumbers every project page, gated by a feature check. The shared dlg and next_counter
		/// keep numbering continuous across pages.
		/// </summary>
		private void _f1609_(object sender, EventArgs e) {
			try {
				if (SharedResources._f2517_(SharedResources._f2511_.RenumberProjectDesignations) && _f10c0_ != null && _f10c0_._f32a9_ != null) {
					_cbc_ dlg = null;
					Dictionary<string, int> next_counter = null;
					_c17_ wndAlt = _f1202_;
					this.Update();

					// Pages with _f2020_ set or without components are skipped. Each page is
					// opened through _f13e2_ and closed again if it was not open before. The first
					// failed page stops the loop.
					foreach (FTCircuit crc in _f10c0_._f32a9_) {
						if (crc._f2020_ || crc.Components.Count <= 0)
							continue;

						bool bAlreadyOpen;
						_c17_ wnd = _f13e2_(crc.file_name, out bAlreadyOpen, true, false);
						bool bRet = _f5b8_(ref dlg, ref next_counter, crc, false);
						if (!bAlreadyOpen)
							wnd.Close();
						if (!bRet)
							break;
					}

					// Reactivates the window that was active before the loop opened other pages.
					if (wndAlt != null) wndAlt.Activate();
					_f121a_();
				}
			} catch { }
		}

		/// <summary>
		/// Prepares one circuit and delegates the renumbering to the active window _f1202_. It
		/// returns false when that call fails or anything throws.
		/// </summary>
		private bool _f5b8_(ref _cbc_ PDlg, ref Dictionary<string, int> next_counter, FTCircuit circ, bool renumber_single_page) {
			FTProject _prj;

			try {
				List<GalriVia._c1eb_._c1f1_> arrDKI_Eintraege = null;

				_prj = _f7d6_(circ);
				string keyDKI = circ._f2141_(_prj);
				if (!_f10e5_.ContainsKey(keyDKI)) {
					// nach DKI-Part_nos wurde noch nie gefischt => DKI-Datenbank lesen & KEY+LIST im HASH speichern
					List<GalriVia._c1eb_._c1f1_> li = ReadDkiDb(keyDKI);
					if (li != null) {
						// The key is checked again under the lock, so concurrent callers add the
						// list only once. A null read result is not cached and will be read again
						// next time.
						lock (_f10e5_) {
							if (!_f10e5_.ContainsKey(keyDKI))
								_f10e5_.Add(keyDKI, li);
						}
					}
				}

				// If the read returned null, arrDKI_Eintraege stays null when passed to _f222e_.
				if (_f10e5_.ContainsKey(keyDKI))
					arrDKI_Eintraege = (List<GalriVia._c1eb_._c1f1_>)_f10e5_[keyDKI];

				FTCircuit._f222e_(circ.Components, circ, _prj, arrDKI_Eintraege, SharedResources._f25ae_(circ, _prj), keyDKI, null);

				#region Bauteil-Instanzen anlegen
				bool bComponentInstancesValid;
				FTCircuit._f2247_(circ.Components, circ, _prj, out bComponentInstancesValid, SharedResources._f25ae_(circ, _prj), null, this._f11e2_._f1199_, null);
				#endregion

				if (!this._f1202_._f5b8_(ref PDlg, ref next_counter, _prj, renumber_single_page))
					return false;
			} catch {
				return false;
			}

			return true;
		}

		#endregion

		#region Neues Klemmleiste anlegen
		/// <summary>
		/// Creates a terminal strip and returns it, or returns null on cancel or error. With a
		/// project that has _f32a9_, the circuit may come from _f32c1_ when the object-browser
		/// feature is enabled, replacing the argument. Otherwise a browse dialog chooses it.
		/// </summary>
		public FTComponent _f160b_(Form owner, FTCircuit circ) {
			try {
				FTProject prj = _f10c0_;

				if (prj != null && prj._f32a9_ != null) {
					if (SharedResources._f2517_(SharedResources._f2511_.ObjectBrowser))
						circ = prj._f32c1_(true);

					if (circ == null) {
						BrowseObjectsCtrl._c22b_ browse_dlg = new BrowseObjectsCtrl._c22b_(prj, "~MessageAssignTerminalStripToCircuit", false);
						if (browse_dlg.ShowDialog(owner) == DialogResult.OK)
							circ = browse_dlg._fe01_;
					}
				}

				if (circ == null)
					return null;

				prj = _f7d6_(circ);

				#region Bezeichnung soll automatisch generiert werden
				FTComponent fc = null;
				bool bOk = false;

				// Paired with _f2171_ at the end. In between, OK ends with _f220a_ and cancel with
				// _f220c_.
				circ._f216f_();
				circ._f21d5_();

				fc = new FTComponent(FTObject.ObjectType.TerminalStrip);
				fc.TerminalStrip = new FTComponent._c13b_();
				fc.GraphProps.visible = false;
				fc._f2a86_._f2a7f_ = true;
				fc._f2a86_.designating_system = FTComponent.DesignatingSystem.Electric;
				fc._f2a86_._f2a7e_ = false;
				fc._f2a86_._f2a7c_ = false;
				fc._f2a86_._f2a7d_ = false;

				// Designations are collected from the whole project when the circuit belongs to
				// it, otherwise from the circuit only.
				FTComponent[] components;
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
					components = prj._f32a9_._f2297_();
				else
					components = circ._f2297_();

				Hashtable allComponents = null;
				if (components != null && components.Length > 0) {
					allComponents = new Hashtable(components.Length);
					foreach (FTComponent item in components) {
						// Components whose flag _f2a7f_ is set are also keyed by their _f2a7a_
						// value, so the hidden prefix also counts as taken.
						allComponents[item.designation] = item;
						if (item._f2a86_._f2a7f_) // verstecktes Präfix?
							allComponents[item._f2a86_._f2a7a_] = item;
					}

					// Tries "X1", "X2", and so on until the built designation is not in the table.
					// For example, if X1 and X2 are taken, X3 is proposed.
					for (int _n = 1; true; _n++) {
						fc._f2a86_._f2a7a_ = "X" + _n;
						fc.designation = fc._f2a8d_(circ._f203c_, "", "", "");
						if (!allComponents.ContainsKey(fc.designation))
							break;
					}
				} else {
					fc._f2a86_._f2a7a_ = "X1";
					fc.designation = fc._f2a8d_(circ._f203c_, "", "", "");
				}
				#endregion

				#region Dialog anzeigen
				// The terminal-strip dialog gets 8, 1000 and false where the cable dialog gets 4,
				// 100 and true.
				_c9d_ dlg = new _c9d_(fc.designation, allComponents, 8, circ._f211c_, 1000, false);
				bOk = false;
				if (dlg.ShowDialog(owner) == DialogResult.OK) {
					fc.designation = dlg.designation;
					fc._f2a86_._f2a7f_ = false;

					// A replacement from _f2a81_ takes over the settings and sets the hidden flag
					// again. Without one, the flag stays cleared.
					FTComponent._c137_ p = FTComponent._c137_._f2a81_(fc.designation, prj, circ, fc._f2a86_, false);
					if (p != null) {
						fc._f2a86_ = p;
						fc._f2a86_._f2a7f_ = true;
					}

					// Terminals are labelled "1" to n. For example, 3 from the dialog gives "1",
					// "2", "3".
					fc.TerminalStrip.terminals = new FTComponent._c13b_._c13c_[dlg._f65f_];
					for (int i = 0; i < dlg._f65f_; i++) {
						FTComponent._c13b_._c13c_ term = new FTComponent._c13b_._c13c_();
						term._f2a9e_ = (i + 1).ToString();
						fc.TerminalStrip.terminals[i] = term;
					}

					circ.Components.Add(fc);
					circ._f2087_(prj);
					circ.SetChangedFlag();

					if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
						prj.SetChangedFlag(circ);

					circ._f220a_("~ActionCreateNewTerminalStrip", true);

					bOk = true;
				} else
					circ._f220c_();

				circ._f2171_();

				if (bOk)
					return fc;
				#endregion
			} catch { }

			return null;
		}

		/// <summary>
		/// Opens project-wide terminal-strip management after _f13e7_ agrees. An open window whose
		/// _f5d_ equals the project's _f32a9_.ID is activated instead of creating another.
		/// </summary>
		private void _f160d_(object sender, EventArgs e) {
			if (_f10c0_ != null && _f10c0_._f32a9_ != null) {
				if (!_f13e7_(_f10c0_, null))
					return;

				foreach (Form frm in _f10f1_) {
					if (frm is ManageTerminalStrips && ((ManageTerminalStrips)frm)._f5d_ == _f10c0_._f32a9_.ID) {
						frm.Activate();
						return;
					}
				}

				ManageTerminalStrips dlg = new ManageTerminalStrips(null, this._f10c0_, this, false);
				if (SharedResources.ModelessDialogs) {
					dlg.Show();
				} else {
					dlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Per-circuit variant of the previous handler, matched on circ.ID.
		/// </summary>
		private void _f160e_(object sender, EventArgs e) {
			FTCircuit circ = null;
			if (_f1202_ != null && _f1202_._f288_ != null)
				circ = _f1202_._f288_;

			if (circ != null) {
				if (!_f13e7_(_f10c0_, circ))
					return;

				foreach (Form frm in _f10f1_) {
					if (frm is ManageTerminalStrips && ((ManageTerminalStrips)frm)._f5d_ == circ.ID) {
						frm.Activate();
						return;
					}
				}

				ManageTerminalStrips dlg = new ManageTerminalStrips(circ, null, this, false);
				if (SharedResources.ModelessDialogs) {
					dlg.Show();
				} else {
					dlg.ShowDialog();
				}
			}
		}
		#endregion

		#region Neues Kabel anlegen
		/// <summary>
		/// Same flow as the terminal-strip creation, but it uses prefix "W", gathers components
		/// with _f229a_, starts with an empty cable list, stores the dialog count in _f18ff_, and
		/// adds five empty attributes.
		/// </summary>
		public FTComponent _f160f_(Form owner, FTCircuit circ) {
			try {
				FTProject prj = _f10c0_;

				if (prj != null && prj._f32a9_ != null) {
					if (SharedResources._f2517_(SharedResources._f2511_.ObjectBrowser))
						circ = prj._f32c1_(true);

					if (circ == null) {
						BrowseObjectsCtrl._c22b_ browse_dlg = new BrowseObjectsCtrl._c22b_(prj, "~MessageAssignCableToCircuit", true);
						if (browse_dlg.ShowDialog(owner) == DialogResult.OK)
							circ = browse_dlg._fe01_;
					}
				}

				if (circ == null)
					return null;

				prj = _f7d6_(circ);

				#region Bezeichnung soll automatisch generiert werden
				FTComponent fc = null;
				bool bOk = false;

				circ._f216f_();
				circ._f21d5_();

				fc = new FTComponent(FTObject.ObjectType._e139_);
				fc._e139_ = new FTComponent._c140_();
				fc.GraphProps.visible = false;
				fc._f2a86_._f2a7f_ = true;
				fc._f2a86_.designating_system = FTComponent.DesignatingSystem.Electric;
				fc._f2a86_._f2a7e_ = false;
				fc._f2a86_._f2a7c_ = false;
				fc._f2a86_._f2a7d_ = false;

				FTComponent[] components;
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
					components = prj._f32a9_._f229a_();
				else
					components = circ._f229a_();

				Hashtable allComponents = null;
				if (components != null && components.Length > 0) {
					allComponents = new Hashtable(components.Length);
					foreach (FTComponent item in components) {
						allComponents[item.designation] = item;
						if (item._f2a86_._f2a7f_) // verstecktes Präfix?
							allComponents[item._f2a86_._f2a7a_] = item;
					}

					for (int _n = 1; true; _n++) {
						fc._f2a86_._f2a7a_ = "W" + _n;
						fc.designation = fc._f2a8d_(circ._f203c_, "", "", "");
						if (!allComponents.ContainsKey(fc.designation))
							break;
					}
				} else {
					fc._f2a86_._f2a7a_ = "W1";
					fc.designation = fc._f2a8d_(circ._f203c_, "", "", "");
				}
				#endregion

				#region Dialog anzeigen
				_c9d_ dlg = new _c9d_(fc.designation, allComponents, 4, circ._f211c_, 100, true);
				bOk = false;
				if (dlg.ShowDialog(owner) == DialogResult.OK) {
					fc.designation = dlg.designation;
					fc._f2a86_._f2a7f_ = false;

					FTComponent._c137_ p = FTComponent._c137_._f2a81_(fc.designation, prj, circ, fc._f2a86_, false);
					if (p != null) {
						fc._f2a86_ = p;
						fc._f2a86_._f2a7f_ = true;
					}

					fc._e139_.cables = new List<FTComponent._c140_._c141_>();
					fc._e139_._f18ff_ = dlg._f65f_;
					fc.SetAttribute(FTConst._f2f71_, "", "");
					fc.SetAttribute(FTConst._f2f97_, "", "");
					fc.SetAttribute(FTConst._f2f98_, "", "");
					fc.SetAttribute(FTConst._f2f99_, "", "");
					fc.SetAttribute(FTConst._f2f74_, "", "");

					circ.Components.Add(fc);
					circ._f2087_(prj);
					circ.SetChangedFlag();

					if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
						prj.SetChangedFlag(circ);

					circ._f220a_("~ActionCreateNewCable", true);

					bOk = true;
				} else
					circ._f220c_();

				circ._f2171_();

				if (bOk)
					return fc;
				#endregion
			} catch { }

			return null;
		}

		private void _f1611_(object sender, EventArgs e) {
			FTProject prj = _f10c0_;
			if (prj != null && prj._f32a9_ != null) {
				if (!_f13e7_(prj, null))
					return;

				foreach (Form frm in _f10f1_) {
					// Cable windows are matched on the negated ID. For ID 7, a cable window is
					// found as -7 and a terminal-strip window as 7.
					if (frm is ManageTerminalStrips && ((ManageTerminalStrips)frm)._f5d_ == -prj._f32a9_.ID) {
						frm.Activate();
						return;
					}
				}

				ManageTerminalStrips dlg = new ManageTerminalStrips(null, prj, this, true);
				if (SharedResources.ModelessDialogs) {
					dlg.Show();
				} else {
					dlg.ShowDialog();
				}
			}
		}

		private void _f1612_(object sender, EventArgs e) {
			FTCircuit circ = null;
			if (_f1202_ != null && _f1202_._f288_ != null)
				circ = _f1202_._f288_;

			if (circ != null) {
				// Unlike the terminal-strip handler, this passes the circuit's own project from
				// _f7d6_ rather than _f10c0_.
				if (!_f13e7_(_f7d6_(circ), circ))
					return;

				foreach (Form frm in _f10f1_) {
					if (frm is ManageTerminalStrips && ((ManageTerminalStrips)frm)._f5d_ == -circ.ID) {
						frm.Activate();
						return;
					}
				}

				ManageTerminalStrips dlg = new ManageTerminalStrips(circ, null, this, true);
				if (SharedResources.ModelessDialogs) {
					dlg.Show();
				} else {
					dlg.ShowDialog();
				}
			}
		}
		#endregion

		/// <summary>
		/// Opens cross-reference management for the current project, reusing an open window that
		/// has the same ID.
		/// </summary>
		private void _f1613_(object sender, EventArgs e) {
			if (_f10c0_ != null && _f10c0_._f32a9_ != null) {
				if (!_f13e7_(_f10c0_, null))
					return;

				foreach (Form frm in _f10f1_) {
					if (frm is ManageCrossReferences && ((ManageCrossReferences)frm)._f5d_ == _f10c0_._f32a9_.ID) {
						frm.Activate();
						return;
					}
				}

				ManageCrossReferences dlg = new ManageCrossReferences(_f10c0_, this);
				if (SharedResources.ModelessDialogs) {
					dlg.Show();
				} else {
					dlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Forwards the key event to the active window's _f547_. The _f1616_ handler below does the
		/// same, and exceptions are ignored.
		/// </summary>
		private void _f1614_(object sender, KeyEventArgs e) {
			if (_f1202_ != null) {
				try {
					_f1202_._f547_(sender, e);
				} catch { }
			}
		}

		/// <summary>
		/// Forwards the key event to the active window's _f5d4_, as _f1617_ also does.
		/// </summary>
		private void _f1615_(object sender, KeyEventArgs e) {
			if (_f1202_ != null) {
				try {
					_f1202_._f5d4_(sender, e);
				} catch { }
			}
		}

		private void _f1616_(object sender, KeyEventArgs e) {
			if (_f1202_ != null) {
				try {
					_f1202_._f547_(sender, e);
				} catch { }
			}
		}

		private void _f1617_(object sender, KeyEventArgs e) {
			if (_f1202_ != null) {
				try {
					_f1202_._f5d4_(sender, e);
				} catch { }
			}
		}

		private void _f1618_(object sender, EventArgs e) {
		}

		#region Erzeuge Standardbilder aus der Datenbank
		/// <summary>
		/// Loads every ".circ" file found recursively under "fs5_lib". For each component with a
		/// MoName, it saves the whole circuit as a 256x256 PNG and a 128x128 BMP.
		/// </summary>
		private void _f161a_(object sender, System.EventArgs e) {
			string[] arrFiles = Directory.GetFiles(Path.Combine(SharedResources._f257c_, "fs5_lib"), "*.circ", SearchOption.AllDirectories);
			string TmpFile = Path.GetTempFileName();
			GalriVia._c1d4_._f337a_(TmpFile, arrFiles);

			foreach (string file in arrFiles) {
				FTCircuit circ = _f13db_(file);
				if (circ == null)
					continue;

				foreach (FTComponent fc in circ.Components) {
					if (fc._f2633_.MoName == null)
						continue;

					// A non-empty article number is appended, so MoName "V1" with number "123"
					// gives "V1_123". Components with the same name overwrite each other's images.
					string fn = fc._f2633_.MoName;
					string sArtNr = fc._f26f4_();
					if (!string.IsNullOrEmpty(sArtNr))
						fn += "_" + sArtNr;

					Bitmap bmp = circ.GetBitmap(256, 256, 24);
					bmp.Save(Path.Combine(Path.Combine(SharedResources._f257c_, "comp-_f299e_\\png"), fn + ".png"), ImageFormat.Png);

					bmp = circ.GetBitmap(128, 128, 24);
					bmp.Save(Path.Combine(Path.Combine(SharedResources._f257c_, "comp-_f299e_\\bmp"), fn + ".bmp"), ImageFormat.Bmp);
				}
			}
		}
		#endregion

		#region Erzeuge Diagramme aus der Datenbank
		private void _f161b_(object sender, System.EventArgs e) {
		}
		#endregion
	}
}
