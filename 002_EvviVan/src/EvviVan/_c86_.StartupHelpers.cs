/*
 * Startup and menu helpers of the main form. They start a cancellable background worker with a
 * license object and domain, write license details once to a text file whose size is capped, find
 * the folder of each technology domain, and build the didactics menu and the custom database
 * submenu from what they find. Entries under the RegKeyRecover key of the current user are either
 * offered one by one for reopening or deleted together with their files. The library window _f806_
 * is rebuilt with default parameter values applied. Library menu handlers store the last path for
 * each extension through _f1310_, and _f130f_ reads it back as the initial dialog directory. A
 * second worker reads a list for one language through ReadDkiDb, and its completion handler stores
 * the list in _f10e5_ under that language.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using svt = System.Windows.Forms.VisualStyles.VisualStyleRenderer;
using vst = System.Windows.Forms.VisualStyles.VisualStyleState;
using vsb = System.Windows.Forms.VisualStyles.VisualStyleElement.Button;


namespace EvviVan
{
	#region NoThemedForm

	public partial class _c86_ : System.Windows.Forms.Form
	{
		#region StartWorker

		/// <summary>
		/// Packs lic and domain into a _c8e_ and passes it as the worker argument, so _f12c0_
		/// receives both through DoWorkEventArgs.Argument and _f12c1_ handles completion; the
		/// worker is returned so the caller can cancel it, since WorkerSupportsCancellation is set.
		/// </summary>
		private System.ComponentModel.BackgroundWorker _f12fb_(GalriVia._c1e6_._f34de_ lic, string domain) {
			System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += new System.ComponentModel.DoWorkEventHandler(_f12c0_);
			worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_f12c1_);
			_c8e_ rdd = new _c8e_();
			rdd.lic = lic;
			rdd.domain = domain;
			// The counter is raised before RunWorkerAsync, so this worker is already counted by
			// the time DoWork can start on the pool thread.
			_f12bd_._f12bc_++;
			worker.RunWorkerAsync(rdd);
			return worker;
		}
		#endregion


		#region private static functions /////////////////////////////////////////////////////////////////////////

		#region _f12fc_

		/// <summary>
		/// Gibt Lizenzinformationen in eine Datei aus
		/// </summary>
		private static void _f12fc_() {
			// The flag is set before anything is written, so later calls skip the dump even when
			// the write below throws.
			if (!GalriVia.SharedResources._f259c_) {
				GalriVia.SharedResources._f259c_ = true;
				string licenseFile = System.IO.Path.Combine(GalriVia.SharedResources._f257e_, "license.txt");
				try {
					if (System.IO.File.Exists(licenseFile)) {
						System.IO.FileInfo info = new System.IO.FileInfo(licenseFile);
						// A file over 1,000,000 bytes is deleted so the next write starts a fresh
						// file; any error while checking or deleting is swallowed and the write
						// still takes place.
						if (info.Length > 1000000) System.IO.File.Delete(licenseFile);
					}
				} catch { }
				GalriVia._c1e6_.GetWibuInfo(licenseFile, 2);
			}
		}
		#endregion


		#region RegistryKeyExistOrCreate
		/// <summary>
		/// Reg-Key auf CurrentUser checken, anlegen wenn nicht vorhanden, setzen
		/// </summary>
		private static bool _f12fd_(string key, string name, string val) {
			// Works in two passes: the first ensures the key exists under HKEY_CURRENT_USER,
			// opening it writable or creating it, and returns false if that throws; the second
			// reopens it writable and sets the string value, returning true only when the value
			// was written.
			try {
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
				if (regKey == null) regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(key);
				regKey.Close();
			} catch { return false; }
			try {
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key, true);
				if (regKey != null) {
					regKey.SetValue(name, val);
					regKey.Close();
					return true;
				}
			} catch { }
			return false;
		}
		#endregion

		#endregion private static functions /////////////////////////////////////////////////////////////////////////


		#region private instance functions

		#region _f12fe_

		/// <summary>
		/// Eintraege in anchors.xml fuer die Locks ergaenzen
		/// (fuer den Fall, dass Locks mit fremden Bibliotheken geoeffnet werden
		/// </summary>
		private void _f12fe_() {
			// For every component type of _f809_ whose _f2d22_ already has an entry in _fb45_,
			// copies that entry under _f1239_ and records the mapping from _f1239_ to _f2d22_. An
			// existing key in _fb45_ is never overwritten, while help_anchor_mapping is set
			// through the indexer and so is overwritten. Any exception ends the whole loop
			// silently.
			try {
				if (_f809_ != null) {
					foreach (GalriVia._c166_._c167_ circ in _f809_.ComponentTypes) {
						if (!string.IsNullOrEmpty(circ._f2d22_) && GalriVia.SharedResources._fb45_.ContainsKey(circ._f2d22_) &&
							!GalriVia.SharedResources._fb45_.ContainsKey(circ._f1239_)) {
							GalriVia.SharedResources._fb45_.Add(circ._f1239_, GalriVia.SharedResources._fb45_[circ._f2d22_]);
							GalriVia.SharedResources.help_anchor_mapping[circ._f1239_] = circ._f2d22_;
					}
					}
				}
			} catch { }
		}
		#endregion

		#region _f12ff_

		/// <summary>
		/// passende Bibliotheken ergaenzen, um die *.lock-Dateien oeffnen zu koennen
		/// </summary>
		public void _f12ff_() {
			// ChangeExtension replaces only the last extension, e.g. C:\db\parts.xml gives
			// C:\db\parts.lib. The file is opened only when it exists and _f72e_ returns null for
			// it.
			foreach (string dbFile in _f11eb_._f11e7_) {
				// neben den dxfi/svg auch die entsprechenden lib-Dateien oeffnen
				string libFile = System.IO.Path.ChangeExtension(dbFile, ".lib");
				if (System.IO.File.Exists(libFile) && _f806_._f72e_(libFile) == null) _f806_._f71c_(libFile);
			}
		}
		#endregion

		#region _f1302_
		/// <summary>
		/// Tries three places in order, and the first existing folder wins: _f257c_ joined with dir
		/// and sub_dir, then the install folder read from the HKLM key, then the first path with
		/// its edition letter rewritten. On a hit the domain label goes into domains and the path
		/// into DomainPaths under sub_dir. When nothing matches, or anything throws, nothing more
		/// is added and the domain is left out.
		/// </summary>
		private static void _f1302_(string RegKeyFluidSIM, string dir, string sub_dir, 
			List<string> domains, Dictionary<string, string> DomainPaths, string domain) {
			try {
				string path = System.IO.Path.Combine(GalriVia.SharedResources._f257c_, System.IO.Path.Combine(dir, sub_dir));
				if (System.IO.Directory.Exists(path)) {
					domains.Add(domain);
					DomainPaths.Add(sub_dir, path);
					return;
				}
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegKeyFluidSIM);
				if (regKey != null) {
					try {
						string instDir = (string)regKey.GetValue(RegKeyFluidSIM_InstDir, "");
						// If the long-name value is missing, the plain install directory value is
						// used; if both are missing the result is an empty string.
						string instDirLfn = (string)regKey.GetValue(RegKeyFluidSIM_InstDirLfn, instDir);
						string didaPath = (string)regKey.GetValue(RegKeyFluidSIM_DidaPath, "");
                        // The HKLM didactics path is stored for sub_dir even if the folder check
                        // below later fails.
                        if (!string.IsNullOrEmpty(didaPath))
							GalriVia.SharedResources.dida_net_HKLM_path[sub_dir] = didaPath;

						regKey.Close();
						// GetFullPath throws on an empty string, so a key with no install
						// directory values ends in the inner catch and the search moves on to the
						// regex step.
						instDirLfn = System.IO.Path.GetFullPath(instDirLfn);
						if (!string.IsNullOrEmpty(instDirLfn) && System.IO.Directory.Exists(instDirLfn)) {
							string didaDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(instDirLfn, System.IO.Path.Combine(dir, sub_dir)));
							if (System.IO.Directory.Exists(didaDir)) {
								domains.Add(domain);
								DomainPaths.Add(sub_dir, didaDir);
								return;
							}
						}
					} catch { }
				}
				// The case-sensitive pattern swaps the single letter after the dash for the
				// upper-cased first letter of sub_dir; e.g. for sub_dir "hyd" a "-P" segment
				// becomes "-H", so a folder from another edition can be found.
				path = System.Text.RegularExpressions.Regex.Replace(path, @"FluidSIM5\-[PHEA]", "FluidSIM5-" + sub_dir.Substring(0, 1).ToUpper());
				if (System.IO.Directory.Exists(path)) {
					domains.Add(domain);
					DomainPaths.Add(sub_dir, path);
					return;
				}
			} catch { }
		}

		/// <summary>
		/// Filename in DB-Syntax anpassen
		/// </summary>
		public string _f1307_(string file_name) {
			// Returns the part of the file's directory that follows the dida folder of the first
			// matching domain path. The matching is a case-insensitive prefix test. Because the
			// domain path is a prefix of the directory, a position found in the domain path also
			// holds in the directory. The offset 6 skips the separator, "dida" and the next
			// separator. Example: domain C:\X\dida\hyd and file C:\X\dida\hyd\sub\a.ct give pos 4
			// and the result hyd\sub. The method returns null when no domain matches, when the
			// marker is missing or sits at index 0, or when anything throws.
			try {
				foreach (string domainPath in DomainPaths.Values) {
					if (System.IO.Path.GetDirectoryName(file_name).ToLower().StartsWith(domainPath.ToLower())) {
						int pos = domainPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar + "dida", StringComparison.OrdinalIgnoreCase);
						if (pos > 0)
							return System.IO.Path.GetDirectoryName(file_name).Substring(pos + 6);
					}
				}
			} catch { }
			return null;
		}
		#endregion

		#region _f1308_

		/// <summary>
		/// Runs its detection only once: a non-null _f1301_ means the domains are known. An
		/// exception thrown before _f1301_ is assigned leaves it null, so a later call tries again.
		/// </summary>
		public void _f1308_() {
			if (_f1301_ != null) return;
			try {
				List<string> domains = new List<string>();
				foreach (string s in _f1285_) {
					if (s == "pneu") _f1302_(RegKeyFluidSIM_P, "dida", s, domains, DomainPaths, "~TechnologyPneumatics");
					if (s == "hyd") _f1302_(RegKeyFluidSIM_H, "dida", s, domains, DomainPaths, "~TechnologyHydraulics");
					if (s == "et") _f1302_(RegKeyFluidSIM_E, "dida", s, domains, DomainPaths, "~TechnologyElectricsElectronics");
					// The "auto" domain needs the Automotive feature from _f2517_, and it is
					// looked up with the same registry key as "et".
					if (s == "auto" && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Automotive))
						_f1302_(RegKeyFluidSIM_E, "dida", s, domains, DomainPaths, "~TechnologyAutomotive");
				}

				// Once assigned, the result is kept even if building the menu below fails.
				_f1301_ = domains.ToArray();

				// With several domains the three flat items are hidden and one submenu per domain
				// is inserted at index 2. Each submenu goes in at the same index, so the list is
				// reversed first; e.g. [pneu, hyd] inserts hyd and then pneu, which leaves pneu at
				// 2 and hyd at 3, in the original order.
				if (_f1301_.Length > 1) {
					MenuItemTutorial.Visible = false;
					MenuItemComponentLibrary.Visible = false;
					MenuItemDidacticsMaterial.Visible = false;
					List<string> reversed = new List<string>(_f1301_);
					reversed.Reverse();
					foreach (string domain in reversed) {
						System.Windows.Forms.ToolStripMenuItem domainItem = new System.Windows.Forms.ToolStripMenuItem();
						domainItem.Text = domain;
						System.Windows.Forms.ToolStripMenuItem tutorialItem = new System.Windows.Forms.ToolStripMenuItem();
						// The Tag of the template item, when set, is used as the caption instead
						// of its Text.
						tutorialItem.Text = MenuItemTutorial.Tag != null ? (string)MenuItemTutorial.Tag : MenuItemTutorial.Text;
						tutorialItem.Click += new System.EventHandler(_f167c_);
						domainItem.DropDownItems.Add(tutorialItem);
						System.Windows.Forms.ToolStripMenuItem libraryItem = new System.Windows.Forms.ToolStripMenuItem();
						libraryItem.Text = MenuItemComponentLibrary.Tag != null ? (string)MenuItemComponentLibrary.Tag : MenuItemComponentLibrary.Text;
						libraryItem.Click += new System.EventHandler(_f167d_);
						domainItem.DropDownItems.Add(libraryItem);
						// Domains whose label contains "Auto" get no didactics material entry; in
						// the single-domain branch below, the flat material item is likewise
						// hidden for such a domain or when no domain was found.
						if (!domain.Contains("Auto")) {
							System.Windows.Forms.ToolStripMenuItem materialItem = new System.Windows.Forms.ToolStripMenuItem();
							materialItem.Text = MenuItemDidacticsMaterial.Tag != null ? (string)MenuItemDidacticsMaterial.Tag : MenuItemDidacticsMaterial.Text;
							materialItem.Click += new System.EventHandler(_f167e_);
							domainItem.DropDownItems.Add(materialItem);
						}
						MenuItemDidactics.DropDownItems.Insert(2, domainItem);
					}
					// The new items carry ~ keys as text, so they are translated after all of them
					// have been added.
					GalriVia.SharedResources.TranslateControls(this.MenuItemDidactics.DropDownItems);
				} else if (_f1301_.Length < 1 || _f1301_[0].Contains("Auto"))
					MenuItemDidacticsMaterial.Visible = false;

                {
					// The chat block is appended after a separator at the end of the Didactics
					// menu, and only when _f2554_ is set.
					if (GalriVia.SharedResources._f2554_) {
						this.MenuItemDidactics.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());

						System.Windows.Forms.ToolStripMenuItem chatItem = new System.Windows.Forms.ToolStripMenuItem();
						chatItem.Text = "~MenuItemStartChat";
						this.MenuItemDidactics.DropDownItems.Add(chatItem);

						System.Windows.Forms.ToolStripMenuItem sendPageItem = new System.Windows.Forms.ToolStripMenuItem();
						sendPageItem.Text = "~MenuItemSendCurrentPage";
						this.MenuItemDidactics.DropDownItems.Add(sendPageItem);


						// With several domains, one chat and one send subitem are made for each
						// code in _f1285_, not only for the domains that were found; the items for
						// pneu, hyd and et are also handed to _f1286_, _f1287_ and _f1288_ through
						// _f128f_ and _f1290_.
						if (_f1301_.Length > 1) {
							System.Windows.Forms.ToolStripMenuItem chatTechItem, sendTechItem;
							foreach (string s in _f1285_) {
								chatTechItem = new System.Windows.Forms.ToolStripMenuItem();
								sendTechItem = new System.Windows.Forms.ToolStripMenuItem();
								if (s == "pneu") {
									if (_f1286_ != null) { _f1286_._f128f_ = chatTechItem; _f1286_._f1290_ = sendTechItem; }
									chatTechItem.Text = "~TechnologyPneumatics";
									sendTechItem.Text = "~TechnologyPneumatics";
								}
								if (s == "hyd") {
									if (_f1287_ != null) { _f1287_._f128f_ = chatTechItem; _f1287_._f1290_ = sendTechItem; }
									chatTechItem.Text = "~TechnologyHydraulics";
									sendTechItem.Text = "~TechnologyHydraulics";
								}
								if (s == "et") {
									if (_f1288_ != null) { _f1288_._f128f_ = chatTechItem; _f1288_._f1290_ = sendTechItem; }
									chatTechItem.Text = "~TechnologyElectricsElectronics";
									sendTechItem.Text = "~TechnologyElectricsElectronics";
								}
								chatTechItem.Click += new System.EventHandler(_f1692_);
								chatItem.DropDownItems.Add(chatTechItem);

								sendTechItem.Click += new System.EventHandler(_f1693_);
								sendPageItem.DropDownItems.Add(sendTechItem);
								}
						} else {
							// With at most one domain, the top-level chat and send items are
							// handed to every non-null object and handle clicks themselves.
							if (_f1286_ != null) { _f1286_._f128f_ = chatItem; _f1286_._f1290_ = sendPageItem; }
							if (_f1287_ != null) { _f1287_._f128f_ = chatItem; _f1287_._f1290_ = sendPageItem; }
							if (_f1288_ != null) { _f1288_._f128f_ = chatItem; _f1288_._f1290_ = sendPageItem; }
                            chatItem.Click += new System.EventHandler(_f1692_);
							sendPageItem.Click += new System.EventHandler(_f1693_);
						}

						System.Windows.Forms.ToolStripMenuItem messagesItem = new System.Windows.Forms.ToolStripMenuItem();
						messagesItem.Text = "~MenuItemMessages";
						messagesItem.Click += new System.EventHandler(_f1690_);
						this.MenuItemDidactics.DropDownItems.Add(messagesItem);

						System.Windows.Forms.ToolStripMenuItem propertiesItem = new System.Windows.Forms.ToolStripMenuItem();
						propertiesItem.Text = "~MenuItemProperties";
						propertiesItem.Click += new System.EventHandler(_f1691_);
						this.MenuItemDidactics.DropDownItems.Add(propertiesItem);

						GalriVia.SharedResources.TranslateControls(this.MenuItemDidactics.DropDownItems);
					}
				}
			} catch { }
		}

		#endregion

		#region _f130a_

		/// <summary>
		/// Rebuilds the submenu from scratch; clearing it first keeps repeated calls from adding
		/// duplicates. With the CustomProductDataBase feature off, it returns with the submenu
		/// empty and its Enabled state unchanged. Each item shows the file name without its
		/// extension followed by "...", shows the full path as tooltip, and keeps the path in Tag
		/// for _f1340_.
		/// </summary>
		public void _f130a_() {
			try {

				MenuItemInsertFromCustomDB.DropDownItems.Clear();

				if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomProductDataBase))
					return;

				if (_f11eb_ != null && _f11eb_._f11e7_ != null && _f11eb_._f11e7_.Count > 0) {
					System.Windows.Forms.ToolStripItem[] items;

					// The array holds one slot for every file, but the loop can break early.
					// Example: with 20 files and a limit of 10, eleven items (index 0 to 10) are
					// filled and the array is trimmed to them before AddRange.
					items = new System.Windows.Forms.ToolStripItem[_f11eb_._f11e7_.Count];

					int index = 0;
					foreach (string s in _f11eb_._f11e7_) {
						System.Windows.Forms.ToolStripMenuItem item = new System.Windows.Forms.ToolStripMenuItem();
						item.Text = System.IO.Path.GetFileNameWithoutExtension(s) + "...";
						item.ToolTipText = s;
						item.Tag = s;
						item.Click += new EventHandler(_f1340_);
						items[index] = item;
						if (index++ >= MaxOpenPassedFilesItems) {
							break;
						}
					}
					if (index < items.Length) Array.Resize(ref items, index);

					this.MenuItemInsertFromCustomDB.DropDownItems.AddRange(items);
					this.MenuItemInsertFromCustomDB.Enabled = true;
				} else this.MenuItemInsertFromCustomDB.Enabled = false;
			} catch { }
		}

		#endregion


		#region _f130b_

		/// <summary>
		/// Die Dateien, die noch in der Recover-Registry-Key drinnen sind, 
		/// werden aus der Registrierung geloescht
		/// </summary>
		private void _f130b_() {
			// Each value under the key holds a file path, and that file is deleted if it exists;
			// errors are swallowed per value, so one bad entry does not stop the others. The key
			// is closed before its whole tree is deleted.
			Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKeyRecover);
			if (regKey != null) {
				try {
					string[] names = regKey.GetValueNames();
					foreach (string name in names) {
						try {
							// With a default of "", a missing value yields an empty string and is
							// skipped; data that is not a string fails the cast and is caught for
							// that value alone.
							string fileName = (string)regKey.GetValue(name, "");
							if (fileName.Length > 0 && System.IO.File.Exists(fileName))
								System.IO.File.Delete(fileName);
						} catch { }
					}
				} catch { }

				regKey.Close();

				try { Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RegKeyRecover); } catch { }
			}
		}
		#endregion

		#region _f130d_

		/// <summary>
		/// Die Datein, die noch in der Recover-Registry-Key drinnen sind, 
		/// werden mit Nachfrage angezeigt
		/// </summary>
		private void _f130d_() {
			// Asks about each entry whose file still exists. Yes loads the file, No skips it, and
			// Cancel, also returned when the box is closed, stops asking about the remaining
			// entries. The value name is shown to the user and becomes the new file name, while
			// the value data is the path that gets loaded.
			try {
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegKeyRecover);
				if (regKey != null) {
					try {
						string[] names = regKey.GetValueNames();
						foreach (string name in names) {
							try {
								string fileName = (string)regKey.GetValue(name, "");
								if (fileName.Length > 0 && System.IO.File.Exists(fileName)) {
									string question = GalriVia.SharedResources.TransProg("~QuestionRecoverFile");
									// Each ". " becomes a line break, the value name is framed by
									// blank lines, and the application name is filled in with a
									// fixed string.
									question = question.Replace(". ", ".\n");
									question = question.Replace("#FileName#", "\n\n" + name + "\n\n");
									question = question.Replace("#ApplicationName#", "FluidSIM");
									System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(question,
										"FluidSIM", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
									if (answer == System.Windows.Forms.DialogResult.Cancel) {
										break;
									} else if (answer != System.Windows.Forms.DialogResult.No) {
										bool isNew;
										_c17_ recovered = _f13e2_(fileName, out isNew, true, false);
										if (recovered != null) {
											// Example: the name C:\docs\plant.ct gives plant.rec,
											// which keeps the recovered document from saving over
											// its original.
											recovered._f288_.file_name = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(name), ".rec");
											recovered._f288_._f3fb_();
											recovered._f2f7_();
											recovered._f288_._f2174_ = true;
										}
									}
								}
							} catch { }
						}
					} catch { }
					regKey.Close();
				}
			} catch { }
		}
		#endregion

		#region _f130e_

		/// <summary>
		/// Disposes the old window, builds a new one, writes DefaultParamValues into the matching
		/// components of every circuit under _f6cb_, hands it _f1285_, docks or floats it as the
		/// settings say, and reopens the entries stored in _f11e6_.
		/// </summary>
		private void _f130e_() {
			if (_f806_ != null)
				_f806_.Dispose();
			// The field is cleared before GC.Collect so that it no longer refers to the disposed
			// window during the collection.
			_f806_ = null;
			System.GC.Collect();
			_f806_ = new _c20_(this, GalriVia.SharedResources.SymbolSpecification);

			try {
				if (DefaultParamValues != null && DefaultParamValues.Count > 0) {
					System.Collections.IEnumerable circuits = _f806_._f6cb_._f32a9_;
					foreach (GalriVia.FTCircuit circuit in circuits) {
						foreach (GalriVia.FTComponent fo in circuit.Components) if (fo._f2633_ != null && !string.IsNullOrEmpty(fo._f2633_.MoName) && DefaultParamValues.ContainsKey(fo._f2633_.MoName)) {
							foreach (GalriVia._c166_._c167_._c194_ paramValue in DefaultParamValues[fo._f2633_.MoName]) {
								try {
									// A missing parameter name or a value it refuses only skips
									// that one parameter.
									fo._f2633_.Parameter[paramValue.name].SetValue(paramValue._f2def_(), paramValue.unit.GetUnitString());
								} catch { }
							}
						}
					}
				}
			} catch { }

			_f806_._f71d_(_f1285_);
			// _f1179_ takes priority over _f117a_; when neither is set the window floats, and its
			// location is applied after Show and passed through _f30d5_.
			if (_f11e2_._f1179_) DockDiagram(_f806_, _f7f1_);
			else if (_f11e2_._f117a_) DockDiagram(_f806_, _f172e_);
			else {
				_f806_.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
				FixupWindow(_f806_);
				_f806_.Show();
				_f806_.Location = GalriVia._c1ab_._f30d5_(_f11e2_._f117c_);
				_f806_.Size = _f11e2_._f117d_;
			}

			// Entries without a file name are skipped; afterwards _f726_ gets _f11e3_ when it is
			// set, and otherwise _f72b_ gets _f6cb_.
			if (_f11e6_._f11e4_ != null) {
				foreach (_c89_._c8a_ entry in _f11e6_._f11e4_)
					if (entry.file_name != null)
						_f806_._f71c_(entry.file_name);
				try {
					if (_f11e6_._f11e3_ != null)
						_f806_._f726_(_f11e6_._f11e3_);
					else
						_f806_._f72b_(_f806_._f6cb_);
					if (_f11e6_._f11e5_)
						_f806_.ShowAllSymbols();
				} catch { }
			}
		}

		#endregion


		#region _f130f_

		/// <summary>
		/// The lookup ignores case because ext is upper-cased, and it expects the leading dot, e.g.
		/// ".lib" finds the key ".LIB". A value stored by _f1310_ takes priority; otherwise the
		/// directory from the settings for that type is returned, with .CT treated as .CIRC and any
		/// unknown extension falling back to _f257d_.
		/// </summary>
		public string _f130f_(string ext) {
			ext = ext.ToUpperInvariant();
			if (_f10e6_.ContainsKey(ext)) return (string)_f10e6_[ext];

			if (ext == ".CT") ext = ".CIRC";
			switch (ext) {
				case ".CIRC":
					return _f11e2_._f114c_;
				case ".LIB":
					return _f11e2_._f114e_;
				case ".PRJ":
					return _f11e2_._f114d_;
				case ".XMLDB":
					return _f11e2_._f1151_;
				case ".XMLTT":
					return _f11e2_._f1152_;
				case ".SHW":
					return _f11e2_._f1153_;
				default:
					{
						return GalriVia.SharedResources._f257d_;
					}
			}
		}

		/// <summary>
		/// Stores the full path under the upper-cased extension and replaces any earlier one; .CT
		/// is kept under .CIRC, and .PRJ is never stored, so its lookup always uses the settings
		/// value.
		/// </summary>
		public void _f1310_(string file) {
			string ext = System.IO.Path.GetExtension(file).ToUpperInvariant();
			if (ext == ".PRJ") return;
			if (ext == ".CT") ext = ".CIRC";
			if (_f10e6_.ContainsKey(ext))
				_f10e6_[ext] = System.IO.Path.GetFullPath(file);
			else
				_f10e6_.Add(ext, System.IO.Path.GetFullPath(file));
		}
		
		#endregion

		#region _f1311_

		private void _f1311_(object sender, System.EventArgs e) {
			GalriVia._c1eb_ fileIo = new GalriVia._c1eb_(_f809_);
			GalriVia._c163_ dialog = new GalriVia._c163_(new GalriVia._c1eb_.GetBitmapFromFileDelegate(fileIo._f2cd8_), false, GalriVia.SharedResources.TransProg("~TitleOpenLibrary"));
			dialog._f3124_ = GalriVia.Controls._f3130_.Bottom;
			dialog._f3123_.AddExtension = true;
			dialog._f3123_.InitialDirectory = this._f130f_(".LIB");
			dialog._f3123_.Filter = GalriVia.SharedResources.TransProg("~FileTypeLibraryFiles") + " (*.lib)|*.lib;|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
			System.Windows.Forms.DialogResult result = dialog.ShowDialog(this);
			// The file name is read before Dispose because the dialog cannot be used afterwards.
			string fileName = dialog._f3123_.FileName;
			dialog.Dispose();

			if (result == System.Windows.Forms.DialogResult.OK) {
				this._f1310_(fileName);
				_f806_._f72b_(_f806_._f71c_(fileName));
			}
		}

		/// <summary>
		/// Starts at the library directory from the settings and loads the chosen folder as a
		/// whole; this path is not stored through _f1310_.
		/// </summary>
		private void _f1312_(object sender, System.EventArgs e) {
			if (_f806_ != null) {
				_fdc7_.SelectedPath = _f11e2_._f114e_;
				if (_fdc7_.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					string path = _fdc7_.SelectedPath;
					if (System.IO.Directory.Exists(path)) {
						_f806_._f72b_(_f806_._f71c_(path));
						_f121a_();
					}
				}
			}
		}

		/// <summary>
		/// Each of these three handlers passes false to one _f806_ method and then refreshes
		/// through _f121a_.
		/// </summary>
		private void _f1314_(object sender, System.EventArgs e) {
			if (_f806_ != null) {
				_f806_._f72f_(false);
				_f121a_();
			}
		}

		private void _f1315_(object sender, System.EventArgs e) {
			_f806_._f723_(false);
			_f121a_();
		}

		private void _f1316_(object sender, System.EventArgs e) {
			_f806_._f730_(false);
			_f121a_();
		}

		/// <summary>
		/// Creates an empty library: after the save dialog it stores the path, builds a project
		/// whose root node is named after the file, writes it, and opens the file in _f806_. Any
		/// exception is swallowed.
		/// </summary>
		private void _f1317_(object sender, System.EventArgs e) {
			if (_f806_ != null) {
				try {
					GalriVia._c1eb_ fileIo = new GalriVia._c1eb_(_f809_);
					GalriVia._c163_ dialog = new GalriVia._c163_(new GalriVia._c1eb_.GetBitmapFromFileDelegate(fileIo._f2cd8_), true, GalriVia.SharedResources.TransProg("~TitleNewLibrary"));
					dialog._f3124_ = GalriVia.Controls._f3130_.Bottom;
					dialog._f3134_.InitialDirectory = this._f130f_(".LIB");
					// AddExtension with DefaultExt "lib" adds ".lib" to a name typed without an
					// extension.
					dialog._f3134_.AddExtension = true; dialog._f3134_.DefaultExt = "lib";
					dialog._f3134_.Filter = GalriVia.SharedResources.TransProg("~FileTypeLibraryFiles") + " (*.lib)|*.lib|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
					System.Windows.Forms.DialogResult result = dialog.ShowDialog(this);
					string fileName = dialog._f3134_.FileName;
					dialog.Dispose();

					if (result == System.Windows.Forms.DialogResult.OK) {
						this._f1310_(fileName);

						GalriVia._c1eb_ writer = new GalriVia._c1eb_(_f809_);
						writer._f254a_ = "FluidSIM";
						writer._f13be_ = _f10ad_;
						GalriVia.FTProject project = new GalriVia.FTProject(fileName);
						project._f32a9_ = new GalriVia.FTTreeNode(null);
						project._f32a9_.text = System.IO.Path.GetFileNameWithoutExtension(fileName);
						project._f14ef_ = true;

						// When _f1156_ is set, _f2fc8_ is called on the file before the write.
						if (_f11e2_._f1156_) GalriVia._c1a7_._f2fc8_(fileName);
						if (!writer._f38b0_(fileName, project, _f11f5_, null))
							System.Windows.Forms.MessageBox.Show(fileName + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"),
								"FluidSIM", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

						// The file is opened even after a failed write has been reported.
						_f806_._f72b_(_f806_._f71c_(fileName));
						_f121a_();
					}
				} catch { }
			}
		}

		#endregion


		#region _f1318_

		/// <summary>
		/// Each stored value is used only when it is greater than -65535; otherwise the current
		/// value stays. The location goes through _f30d5_. Maximizing comes last, so the bounds set
		/// here are the ones the form returns to when restored.
		/// </summary>
		private void _f1318_() {
			int x = Location.X; int y = Location.Y; int width = Size.Width; int height = Size.Height;
			bool maximized = _f11e2_._f115d_;
			if (_f11e2_._f115b_.X > -65535) x = _f11e2_._f115b_.X;
			if (_f11e2_._f115b_.Y > -65535) y = _f11e2_._f115b_.Y;
			if (_f11e2_._f115c_.Width > -65535) width = _f11e2_._f115c_.Width;
			if (_f11e2_._f115c_.Height > -65535) height = _f11e2_._f115c_.Height;

			Location = GalriVia._c1ab_._f30d5_(new System.Drawing.Point(x, y));
			Size = new System.Drawing.Size(width, height);

			if (maximized) WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}
		#endregion

		#region _f1319_

		/// <summary>
		/// ComboBox mit den Zoomprozentwerten wieder mit aktuellen Werten fuellen
		/// </summary>
		private void _f1319_() {
			// must not change zoom value - remember it and set it again 
			// after filling combobox
			string zoomText = _f1768_.Text;
			
			_f1768_.Items.Clear();
			_f1768_.Items.Add("1000 %");
			_f1768_.Items.Add("750 %");
			_f1768_.Items.Add("500 %");
			_f1768_.Items.Add("400 %");
			_f1768_.Items.Add("250 %");
			_f1768_.Items.Add("200 %");
			_f1768_.Items.Add("150 %");
			_f1768_.Items.Add("100 %");
			_f1768_.Items.Add("75 %");
			_f1768_.Items.Add("50 %");
			_f1768_.Items.Add("25 %");
			_f1768_.Items.Add("10 %");
			// The last entry is the translated fit-to-window text rather than a percentage.
			_f1768_.Items.Add(GalriVia.SharedResources.TransProg("~MenuItemViewFitToWindow"));

			_f1768_.Text = zoomText;
		}
		#endregion


		#region _f131a_

		/// <summary>
		/// Runs on the worker thread. The language arrives as the argument, and on success the
		/// result is an array of the language and the list. On failure the exception is tagged with
		/// the language in its Data and rethrown, so the completion handler can still tell which
		/// language failed.
		/// </summary>
		private void _f131a_(object sender, System.ComponentModel.DoWorkEventArgs e) {
			string lang = (string)e.Argument;
			e.Result = null;
			try {
				e.Result = new object[] { lang, this.ReadDkiDb(lang) };
			} catch (Exception ex) {
				ex.Data["lang"] = lang;
				throw;
			}
		}

		private void _f131b_(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
			// e.Result is read only when the work was neither cancelled nor failed.
			object[] result = (e.Cancelled || e.Error != null) ? null : (object[])(e.Result);
			// The language comes from the result on success and from the exception's Data on
			// failure; when neither is available it is null.
			string lang = result != null ? (string)result[0] : (e.Error != null ? e.Error.Data["lang"] as string : null);

			if (e.Cancelled) {
				if (lang != null && _f10e5_.ContainsKey(lang))
					_f10e5_.Remove(lang);
			} else if (e.Error != null) {
				if (lang != null && _f10e5_.ContainsKey(lang))
					_f10e5_.Remove(lang);
			} else {
				try {
					if (e.Result != null) {
						// On success an existing entry is replaced by the new list, and the add
						// happens under a lock on _f10e5_.
						if (_f10e5_.ContainsKey(lang))
							_f10e5_.Remove(lang);
						lock (_f10e5_) {
							if (!_f10e5_.ContainsKey(lang))
								_f10e5_.Add(lang, (List<GalriVia._c1eb_._c1f1_>)result[1]);
						}
					}
				} catch {
					if (_f10e5_.ContainsKey(lang))
						_f10e5_.Remove(lang);
				}
			}
			try {
				// Whatever the outcome, a form held in _f10d8_ is closed with DialogResult.OK;
				// errors while closing are ignored.
				if (_f10d8_ != null) {
					_f10d8_.DialogResult = System.Windows.Forms.DialogResult.OK;
					_f10d8_.Close();
				}
			} catch { }
		}

		/// <summary>
		/// Calls the two-argument overload with null as its second argument.
		/// </summary>
		public System.Collections.Generic.List<GalriVia._c1eb_._c1f1_> ReadDkiDb(string lang) {
			return ReadDkiDb(lang, null);
		}

		#endregion

		#endregion
    }
	#endregion
}
