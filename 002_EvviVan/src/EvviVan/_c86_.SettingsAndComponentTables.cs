/*
 * These members of the main form's partial class handle component insertion, the settings dialogs,
 * window closing and component import. _f4f0_ builds circuits for the symbol requirements of newly
 * inserted components and files them under a project tree node; _f14b4_ calls it and marks the
 * project changed. _f14ba_ applies the options dialog's result to shared library state, open
 * documents, projects and simulation timers, and _f14bc_ copies display settings into that shared
 * state. The close handler saves window and library state and may launch a pending installer.
 * _f14c6_ imports components from a CSV or XML file, and _f14ce_ builds each imported item's
 * attribute list from catalog properties and a database record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Messaging;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using GalriVia;
using TortaTro;
using ManageDataBase;
using FTCom = GalriVia._c1eb_._c1f1_;
namespace EvviVan {
	/// <summary>
	///	Верхнее главное окно приложения
	/// </summary>
	public partial class _c86_ : Form {
		/// <summary>
		/// Создаёт схемы по требованиям символов вставленных компонентов
		/// и добавляет их в узел "Элементы для размещения" проекта
		/// </summary>
		/// <param name="Project"></param>
		/// <param name="inserted_comps"></param>
		/// <param name="new_ids"></param>
		/// <returns></returns>
		private bool _f4f0_(FTProject Project, FTCircuit._cee_<FTComponent> inserted_comps, List<long> new_ids) {
			// Stays false unless the collected items are placed into the current project; the
			// caller uses it to decide whether to mark the project changed.
			bool result = false;
			List<FTCircuit> items = new List<FTCircuit>();
			try {
				if (Project != null && Project._f32a9_ != null) {
					// Collects the names generated during this call and is passed to _f13a0_, so
					// that several circuits created at once each get a distinct file name.
					List<string> exist_file_names = new List<string>();
					// Caches the circuit loaded for each requirement symbol, so a symbol needed by
					// several components is loaded only once per call; a null result is cached too
					// and is not retried.
					Dictionary<string , FTCircuit> dict = new Dictionary<string , FTCircuit>();
					foreach (FTComponent comp in inserted_comps) {
						if (comp.DKI != null && !string.IsNullOrEmpty(comp.DKI.sym_name)) {
							// The spec lookup uses the upper-cased name, but the compatibility key
							// built further down uses the name in its original case.
							string sym_name = comp.DKI.sym_name.ToUpper();
							if (FTSymbolSpecs.ContainsKey(sym_name)) {
								GalriVia._c1a0_ sym_spec = FTSymbolSpecs[sym_name];
								if (sym_spec.requirements != null && sym_spec.requirements.Count > 0) {
									foreach (GalriVia._c19d_ req in sym_spec.requirements) {
										FTCircuit file_circuit = null;
										if (dict.ContainsKey(req.symbol)) file_circuit = dict[req.symbol];
										else {
											file_circuit = _f806_._f750_(req.symbol);
											dict[req.symbol] = file_circuit;
										}
										if (file_circuit != null) {
											FTCircuit item = null;
											// A requirement that names a connector is tied to that
											// connector; a requirement without one is tied to the
											// component itself.
											if (!string.IsNullOrEmpty(req.connector)) {
												FTConnector connector = comp._f2afc_(req.connector);
												// Fallback for a connector not found by its own
												// name: the key "symbolname.connector" is looked up
												// in the compatibility mapping, and the mapped name
												// is tried instead.
												if (connector == null && GalriVia._c1a0_.CompatConnectionMapping.ContainsKey(comp.DKI.sym_name + "." + req.connector)) connector = comp._f2afc_(GalriVia._c1a0_.CompatConnectionMapping[comp.DKI.sym_name + "." + req.connector]);
												// Only connectors whose IDs are in new_ids produce a
												// circuit, so components that already existed in the
												// circuit do not get their requirement circuits a
												// second time.
												if (connector != null && new_ids.Contains(connector.ID)) {
													// Each item gets its own clone, because the template
													// in dict may be reused for further components in
													// this call.
													item = new FTCircuit(_f809_, file_circuit.Clone(true, true, true));
													item._f201d_ = connector.ID;
													item._f201f_ = connector._f2b21_;
												}
											} else
												if (new_ids.Contains(comp.ID)) {
												item = new FTCircuit(_f809_, file_circuit.Clone(true, true, true));
												item._f201d_ = comp.ID;
											}
											if (item != null) {
												// The name is built from the "unplaced" prefix in
												// the project's folder, and each name is checked
												// against the names already generated here.
												item.file_name = _f13a0_("unplaced", Path.GetDirectoryName(Project.file_name), exist_file_names);
												exist_file_names.Add(item.file_name);
												item.description = file_circuit.description;
												item._f2174_ = true;
												items.Add(item);
											}
										}
									}
								}
							}
						}
					}
					if (items.Count > 0) {
						// Looks up the existing node first; if none is found, a node with the
						// constant caption is created and appended to the root's node list, and
						// that list is created when it is null.
						FTTreeNode node = Project._f32a9_._f32a5_();
						if (node == null) {
							node = new FTTreeNode(Project._f32a9_);
							if (node != null) {
								node.text = FTConst._ObjectsToBePlaced;
								if (Project._f32a9_._f3262_ == null) Project._f32a9_._f3262_ = new List<FTTreeNode>();
								Project._f32a9_._f3262_.Add(node);
							}
						}
						// Items are placed only when Project is the current project (_f10c0_);
						// otherwise the node may still have been created, but the items are
						// dropped and the result stays false.
						if (node != null && Project == _f10c0_) {
							foreach (FTCircuit circuit in items) circuit._f2020_ = true;
							// The project returned by _f724_ is captured here and passed back to
							// _f72b_ once the items are placed.
							FTProject project = _f806_._f724_();
							FTProject project1 = _f806_._f72d_(node);
							bool create = Project._f14b3_;
							// A library project for the node is created only when Project._f14b3_
							// is set; without one, the items are attached straight to
							// node.Circuits.
							if (project1 == null) {
								if (create) project1 = _f806_._f71c_(node, Project.file_name, true);
							}
							if (project1 != null && project1._f32a9_ != null) _f806_._f7d7_(items, project1._f32a9_);
							else
								if (node.Circuits == null) node.Circuits = items; else node.Circuits.AddRange(items);
							result = true;
							_f806_._f72b_(project);
						}
					}
				}
			} catch {
			}
			// Every exception above is swallowed, so the returned value is whatever result held
			// when the failure happened.
			return result;
		}
		/// <summary>
		/// Добавляет неразмещённые компоненты на лист "Элементы для размещения"
		/// </summary>
		/// <param name="Project">Проект</param>
		/// <param name="comp_copy">Компоненты, добавленные в схему</param>
		private void _f14b4_(FTProject Project, FTCircuit._cee_<FTComponent> comp_copy, List<long> new_ids) {
			try {
				if (Project == null) return;
				// The project is marked changed and passed to _f13ec_ only when _f4f0_ reports
				// that items were placed.
				bool modify = _f4f0_(Project, comp_copy, new_ids);
				if (modify && Project != null) {
					Project._f2174_ = true;
					_f13ec_(Project);
				}
			} catch {
			}
		}
		/// <summary>
		/// Запустить выбор файлов дополнений к библиотеке символов
		/// </summary>
		private void _f14b6_(object sender, EventArgs e) {
			// Both menu handlers require the ProductCatalog check to pass; this one passes "*" to
			// _f14a0_, while the single-file handler passes null.
			if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog)) _f14a0_("*");
		}
		/// <summary>
		/// Запустить выбор одного файла с дополнениями к базе символов
		/// </summary>
		private void _f14b7_(object sender, EventArgs e) {
			if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog)) _f14a0_(null);
		}
		/// <summary>
		/// Opens the options dialog as a child of the main form, starting at page _e48_.
		/// </summary>
		private void _f14b9_(object sender, EventArgs e) => _f14ba_(this, _ca1_._f190e_._e48_);
		/// <summary>
		/// Изменение настроек
		/// </summary>
		public bool _f14ba_(Form ParentDlg, _ca1_._f190e_ start_page) {
			// Kept so the remote-library flag can be compared after the dialog, which decides
			// whether every project is marked changed.
			bool prev_remote_library = _f11e2_._f1155_;
			var new_opt_dlg = new _ca1_(_f11e2_, _f10d4_, Languages, _f80d_, _f11eb_._f11e8_.ToArray(), start_page);
			new_opt_dlg._f190b_ = _f14b8_;
			new_opt_dlg._f10f0_ = _f10f0_;
			// On cancel nothing is applied and false is returned; all of the following steps run
			// only when the user confirms.
			if (new_opt_dlg.ShowDialog(ParentDlg) == DialogResult.OK) {
				_f14b8_ = new_opt_dlg._f190b_;
				// This check must run before the shared series name is updated further down,
				// because after that update the two values would already be equal.
				if (_f11e2_._f1112_ != GalriVia.SharedResources._f259d_) {//Обнуляется кеш по имени серии
					this._f10e5_ = new Hashtable();
				}
				// When any of these five values differ, all five are copied into shared state,
				// inheriting circuits that have components are recomputed, and the global
				// attributes are reapplied to every project.
				if (GalriVia.SharedResources._f1106_ != _f11e2_._f1106_ || GalriVia.SharedResources._f1107_ != _f11e2_._f1107_ ||
					GalriVia.SharedResources._f1108_ != _f11e2_._f1108_ || GalriVia.SharedResources._f110e_ != _f11e2_._f110e_ ||
					GalriVia.SharedResources._f110f_ != _f11e2_._f110f_) {
					GalriVia.SharedResources._f1106_ = _f11e2_._f1106_;
					GalriVia.SharedResources._f1107_ = _f11e2_._f1107_;
					GalriVia.SharedResources._f1108_ = _f11e2_._f1108_;
					GalriVia.SharedResources._f110e_ = _f11e2_._f110e_;
					GalriVia.SharedResources._f110f_ = _f11e2_._f110f_;
					// Several documents can show the same circuit, so the Contains check keeps
					// each circuit in the list only once.
					List<FTCircuit> list = new List<FTCircuit>();
					foreach (_c17_ doc in this._f10b2_) {
						if (!list.Contains(doc._f288_) && doc._f288_._f203c_.inherit && doc._f288_.Components.Count > 0)
							list.Add(doc._f288_);
					}
					if (list.Count > 0) {
						foreach (FTCircuit circ in list)
							circ._f2087_(this._f7d6_(circ));
					}
					// Установить глобальные атрибуты для всех проектов
					foreach (FTProject proj in this.Projects)
						if (proj != null && proj._f32a9_ != null) proj._f10f9_(proj._f32a9_);
				}
				if (GalriVia.SharedResources._f110e_ != _f11e2_._f110e_)
					GalriVia.SharedResources._f110e_ = _f11e2_._f110e_;
				if (GalriVia.SharedResources._f110f_ != _f11e2_._f110f_)
					GalriVia.SharedResources._f110f_ = _f11e2_._f110f_;
				// save options to system registry
				this._f11e2_.SaveOptions(RegKeyOptions, RegKeyOptionsProf);

				// Every open document's circuit is flagged changed, whether or not the settings
				// affect it.
				foreach (_c17_ doc in this._f10b2_)
					doc._f288_.SetChangedFlag();
				foreach (FTProject proj in this.Projects) {
					// The remote-library comparison uses the flag remembered before the dialog was
					// shown.
					if (proj._f32a9_ != null && this._f11e2_._f1155_ != prev_remote_library) proj._f2174_ = true;
				}

				// A change of menu language reloads menus, commands and hints and relabels the
				// rotate button in the library view.
				if (_f11e2_._f1110_ != GalriVia.SharedResources._f1110_) {// Изменился язык меню
					GalriVia.SharedResources._f1110_ = _f11e2_._f1110_;
					// Перечитываются меню, команды и подсказки с новыми надписями 
					this._f1277_();
					// Изменяется название кнопки Поворот
					if (this._f806_ != null) {
						this._f806_._f6e4_(this._f11e2_._f1110_);
						this._f806_._f7a3_();
					}
				}
				// Изменились серия и класс
				if (this._f11e2_._f1112_ != GalriVia.SharedResources._f259d_) {//Изменилось имя серии
					GalriVia.SharedResources._f259d_ = this._f11e2_._f1112_;
					List<FTCircuit> list = new List<FTCircuit>();
					foreach (_c17_ doc in this._f10b2_)
						if (!list.Contains(doc._f288_) && doc._f288_._f1112_ == null &&
								doc._f288_._f2141_(this._f7d6_(doc._f288_)) == this._f11e2_._f1112_ &&
								doc._f288_.Components.Count > 0) list.Add(doc._f288_);
					// Определить и обновить позиционные имена в соответствии с новой серией
					if (!this._f10e5_.ContainsKey(this._f11e2_._f1112_) && !this._f1244_.IsBusy)
						this._f1244_.RunWorkerAsync(this._f11e2_._f1112_);
				}

				// The second value is compared case-insensitively, so a change in letter case
				// alone does not count as a change.
				if (this._f11e2_._f1113_ != GalriVia.SharedResources._f259e_ ||
						this._f11e2_._f1114_.ToUpper() != GalriVia.SharedResources._f259f_.ToUpper()) {
					GalriVia.SharedResources._f259e_ = this._f11e2_._f1113_;
					GalriVia.SharedResources._f259f_ = this._f11e2_._f1114_;
					List<FTCircuit> list = new List<FTCircuit>();
					foreach (_c17_ doc in this._f10b2_)
						if (!list.Contains(doc._f288_) && doc._f288_._f1113_ == null &&
								doc._f288_._f2140_(this._f7d6_(doc._f288_)) == this._f11e2_._f1113_ &&
								doc._f288_.Components.Count > 0) list.Add(doc._f288_);
				}
				// When _f1129_ is off, _f138c_ runs with true on every project.
				if (!this._f11e2_._f1129_) {
					foreach (FTProject proj in this.Projects)
						this._f138c_(proj, true);
				}
				// _f1145_ ends up true exactly when at least one of these ten flags is set.
				if (!this._f11e2_._f113d_ && !this._f11e2_._f113e_ && !this._f11e2_._f113b_ &&
					!this._f11e2_._f113c_ && !this._f11e2_._f113f_ && !this._f11e2_._f1140_ &&
					!this._f11e2_._f1141_ && !this._f11e2_._f1142_ && !this._f11e2_._f1143_ &&
					!this._f11e2_._f1144_)
					this._f11e2_._f1145_ = false;
				else
					this._f11e2_._f1145_ = true;

				// Timers that inherit settings take the new speed values. Each timer's start time
				// is then moved back so that the elapsed time matches its current position at the
				// new speed; for example, _f203b_ = 2 and _f3346_ = 0.5 give a start time 4000 ms
				// before now.
				foreach (System.Windows.Forms.Timer timer in _c86_.SimTimer) {
					if (timer.Tag is GalriVia._c1d4_._c1da_) {
						GalriVia._c1d4_._c1da_ dat = (GalriVia._c1d4_._c1da_)timer.Tag;
						if (dat._f3387_.inherit) {
							dat._f3387_._f3345_ = _f11e2_._f119b_._f3345_;
							dat._f3387_._f3346_ = _f11e2_._f119b_._f3346_;
							dat._f338f_ = _f11e2_._f119b_._f3347_;
						}
						dat._f3385_ = System.DateTime.Now.Subtract(new TimeSpan(0, 0, 0, 0, (int)(dat._f203b_ / dat._f3387_._f3346_ * 1000.0)));
					}
				}
				// Display and rounding settings are pushed into shared state before the final
				// refresh calls.
				_f14bc_(this);

				this._f1216_();
				this._f121a_();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Копирует в FTLib текущие настройки отображения и способа округления значений
		/// </summary>
		private void _f14bc_(_c86_ owner) {
			GalriVia.SharedResources._f202e_ = _f11e2_._f119b_;
			GalriVia.SharedResources._f202f_ = _f11e2_._f119c_;
			GalriVia.SharedResources._f2030_ = _f11e2_._f119d_;
			GalriVia.SharedResources._f119f_ = _f11e2_._f119f_;
			GalriVia.SharedResources._f11a0_ = _f11e2_._f11a0_;
			GalriVia.SharedResources._f11a1_ = _f11e2_._f11a1_;
			GalriVia.SharedResources._f11a2_ = _f11e2_._f11a2_;
			GalriVia.SharedResources._f11a3_ = _f11e2_._f11a3_;
			GalriVia.SharedResources._f11a4_ = _f11e2_._f11a4_;
			GalriVia.SharedResources._f11a5_ = _f11e2_._f11a5_;
			GalriVia.SharedResources.IgnoreValueRange = _f11e2_.IgnoreValueRange;
			// _f250e_ runs when _f11a7_ is off or _f11a6_ has changed; the comparison must be made
			// before the next line overwrites the shared value.
			if (!_f11e2_._f11a7_ || (GalriVia.SharedResources._f2523_ != _f11e2_._f11a6_)) GalriVia.SharedResources._f250e_();
			GalriVia.SharedResources._f2523_ = _f11e2_._f11a6_;
			// _f250c_ runs only when _f11a7_ is on and _f250d_ is not yet set, so it is not
			// repeated while that flag stays set.
			if (_f11e2_._f11a7_ && !GalriVia.SharedResources._f250d_) GalriVia.SharedResources._f250c_(owner);
		}

		/// <summary>
		/// Изменение скорости симуляции
		/// </summary>
		private void _f14bd_(object sender, EventArgs e) {
			// On OK, the toolbar render mode is reapplied, the options are saved and the view is
			// refreshed; on cancel nothing changes.
			_c2b_ dlg = new _c2b_(_f11e2_);
			if (dlg.ShowDialog() == DialogResult.OK) {
				_f14be_();
				// save options to system registry
				this._f11e2_.SaveOptions(RegKeyOptions, RegKeyOptionsProf);
				_f121a_();
			}
		}

		/// <summary>
		/// Изменение вида всех панелей инструментов
		/// </summary>
		private void _f14be_() {
			// Every tool strip gets the same mode from the options. In System mode the menu's
			// background is also set to the system control colour.
			ToolStripRenderMode render_mode = _f11e2_._f1117_;
			this.toolStripContainer1.TopToolStripPanel.RenderMode = render_mode;
			this.menuStrip1.RenderMode = render_mode;
			if (render_mode == ToolStripRenderMode.System)
				this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
			this._f16fa_.RenderMode = render_mode;
			this._f173a_.RenderMode = render_mode;
			this._f173c_.RenderMode = render_mode;
			this._f1725_.RenderMode = render_mode;
			this._f1726_.RenderMode = render_mode;
			this._f1727_.RenderMode = render_mode;
			this._f1770_.RenderMode = render_mode;
			this._f17a8_.RenderMode = render_mode;
			this._f176d_.RenderMode = render_mode;
			this._f1723_.RenderMode = render_mode;
			this._f1702_.RenderMode = render_mode;
			this._f1730_.RenderMode = render_mode;
			this.statusStrip1.RenderMode = render_mode;
		}

		private void _f14bf_(object sender, FormClosedEventArgs e) {
			// When _f10f3_ is set, the handler returns at once, so no options are saved and no
			// pending installer is started.
			if (this._f10f3_) return;
			if (this._f11e2_ != null) {
				this._f11e2_._f115b_ = this.Location;
				this._f11e2_._f115c_ = this.Size;
				this._f11e2_._f115d_ = (WindowState == FormWindowState.Maximized);
				this._f11e2_._f115e_ = (WindowState == FormWindowState.Minimized);
				this._f11e2_._f1187_ = _f1273_;
				this._f11e2_._f1188_ = _f1274_;
				// The tab choice is stored as 0 when neither tab is checked, 1 for project files
				// and 2 for the object browser; a checked object browser overrides the value.
				this._f11e2_._f1189_ = (this.ProjectFilesTab1.Checked ? 1 : 0);
				if (this.ObjectBrowserTab1.Checked) this._f11e2_._f1189_ = 2;
				this._f11e2_._f118a_ = (this.ProjectFilesTab2.Checked ? 1 : 0);
				if (this.ObjectBrowserTab2.Checked) this._f11e2_._f118a_ = 2;
				this._f11e2_.SaveOptions(RegKeyOptions, RegKeyOptionsProf);
			}
			if (_f11eb_ != null) _f11eb_.SaveOptions(RegKeyDataBase);
			if (this._f806_ != null && this._f11e6_ != null) {
				// The saved list is cleared and refilled with each open library project's file
				// name and the result of _f7be_ for it, so it matches the projects open at close.
				this._f11e6_._f11e4_.Clear();
				FTProject[] projs = this._f806_._f71a_();
				if (projs != null && projs.Length > 0) {
					foreach (FTProject proj in projs) {
						_c86_._c89_._c8a_ item = new _c86_._c89_._c8a_();
						item.file_name = proj.file_name;
						item._f6e0_ = this._f806_._f7be_(proj);
						this._f11e6_._f11e4_.Add(item);
					}
				}
				this._f11e6_.SaveOptions(RegKeyCompLib, this._f806_._f724_(), this._f806_._f6cc_ == null);
			}
			_f130b_();
			// A pending update is started only when _f10f4_ is set and the downloaded file exists.
			// If a fixed set of files and folders exists at the root of the executable's drive,
			// the launcher there is run with an update action; otherwise an .msi goes through
			// msiexec using the CallMSIUpdate format, and any other file is run directly. Any
			// failure is swallowed.
			if (_f10f4_ && this._f10ce_ != null && _f10ce_.Update != null) {
				try {
					if (File.Exists(this._f10ce_.Update.LocalFullPath)) {
						string drive = Path.GetPathRoot(Application.ExecutablePath);
						string startPath = Path.Combine(drive, "start.exe");
						string stickPath = Path.Combine(drive, "CM-Stick");
						string fluidDrawPPath = Path.Combine(drive, "FluidDrawP5");
						string fluidDrawExePath = Path.Combine(fluidDrawPPath, "bin\\FluidDrawP5.exe");
						if (File.Exists(startPath) &&
							Directory.Exists(stickPath) &&
							Directory.Exists(fluidDrawPPath) &&
							File.Exists(fluidDrawExePath)) {
							this._f10ce_.StartInstallation(startPath, "ACTION=UPDATESTICK");
						} else {
							if (_f10ce_.Update.LocalFullPath.ToLower().EndsWith(".msi")) {
								this._f10ce_.StartInstallation("msiexec.exe", string.Format(CallMSIUpdate, this._f10ce_.Update.LocalFullPath));
							} else
								this._f10ce_.StartInstallation(this._f10ce_.Update.LocalFullPath, "");
						}
					}
				} catch {
				}
			}
		}

		/// <summary>
		/// Создание компонента на основе таблицы данных
		/// </summary>
		private void _f14c6_(object sender, EventArgs e) {
			if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog)) return;

			// The import needs a target (_f1202_); without one the handler does nothing.
			if (this._f1202_ != null) {
				try {
					GalriVia._c1eb_ dbs_compon = new GalriVia._c1eb_(this._f809_);
					_c163_ file_dlg = new _c163_(new GalriVia._c1eb_.GetBitmapFromFileDelegate(dbs_compon._f2cd8_), false);
					file_dlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
					file_dlg._f3123_.InitialDirectory = _f130f_(".CSV");
					file_dlg._f3123_.AddExtension = true;
					file_dlg._f3123_.Filter = GalriVia.SharedResources.TransProg("~FileTypeCSV") +
						" (*.csv)|*.csv|" + GalriVia.SharedResources.TransProg("~FileTypeXML") + " (*.xml)|*.xml|" + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
					DialogResult new_file = file_dlg.ShowDialog(this);
					// The file name is read before the dialog is disposed, and only then is the
					// result checked.
					string file_name = file_dlg._f3123_.FileName;
					file_dlg.Dispose();
					if (new_file == DialogResult.OK) {
						_f1310_(file_name);
						List<_c86_._s8_> new_items = this._f14d2_(file_name);
						if (new_items != null && new_items.Count > 0) {
							// _f14e2_ returns true when the insertion was limited, and in that
							// case the limit message is shown; a null or empty parse result gives
							// the load-failure warning instead.
							if (this._f14e2_(new_items, this._f1202_, true, true))
								this.ShowInsertCountLimitedMessage();
						} else
							MessageBox.Show(file_name + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToLoadFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				} catch {
				}
			}
		}
		/// <summary>
		/// Получить аттрибут(строковое значение) из XML списка
		/// </summary>
		private static string _f14c7_(XmlNode item, string attrib) {
			// Returns an empty string for a missing attribute, never null, so callers can test
			// Length without a null check.
			if (item.Attributes[attrib] != null) return item.Attributes[attrib].Value;
			return "";
		}
		/// <summary>
		/// Заполняет атрибуты элемента _s8_ из входных параметров props и dbs2
		/// </summary>
		/// <param name="props">Свойства, полученные на основе поиска в ProductCatalog параметров формы из CSV</param>
		/// <param name="dbs2">Информация из БД по компоненту, включает в себя данные из CSV и EXT_ DB</param>
		/// <param name="current_item">Добавляемый в дерево элемент</param>
		/// <param name="items">Список с записями из CSV</param>
		/// <returns>Производитель</returns>
		private string _f14ce_(_c92_ props, FTCom dbs2, ref _s8_ current_item, List<_s8_> items, string lang) {
			// manuf1 comes from the catalog pairs and manuf2 from the database record; only manuf1
			// is returned.
			string manuf1 = "";
			string manuf2 = "";

			Dictionary<string , GalriVia.FTComponent.ComponentAttribute> dict = new Dictionary<string , GalriVia.FTComponent.ComponentAttribute>();
			current_item._f14cd_ = new List<GalriVia.FTComponent.ComponentAttribute>();
			if (props._f14cd_ != null) {
				// The string alternates names and values, so "A&1&B&2" gives A=1 and B=2; an odd
				// number of parts makes the whole string ignored. dict is shared with the database
				// pass below, so a catalog attribute wins over a database attribute with the same
				// name.
				string[] field_pairs = props._f14cd_.Split("&".ToCharArray());
				if (field_pairs != null && field_pairs.Length % 2 == 0) {
					for (int j = 0; j < field_pairs.Length / 2; j++) {
						try {
							string name = field_pairs[j * 2];
							string value = field_pairs[j * 2 + 1];
							if (name == FTConst._f2f71_ && value.Length > 0) manuf1 = value;
							if (!dict.ContainsKey(name)) {
								GalriVia.FTComponent.ComponentAttribute attr = new GalriVia.FTComponent.ComponentAttribute(name, value, "");
								current_item._f14cd_.Add(attr);
								dict[name] = attr;
							}
						} catch {
						}
					}
				}
			}

			if (dbs2 != null && dbs2._f14cd_ != null) {
				foreach (string[] v in dbs2._f14cd_) {
					try {
						string name = v[0];
						string value = v[1];
						// Unlike the catalog pass, which compares raw names, the manufacturer is
						// found here by comparing names translated for lang through _f25b8_.
						if (GalriVia.SharedResources._f25b8_(name, lang) == GalriVia.SharedResources._f25b8_(FTConst._f2f71_, lang) && value.Length > 0) manuf2 = value;
						if (!dict.ContainsKey(name)) {
							GalriVia.FTComponent.ComponentAttribute attr = new GalriVia.FTComponent.ComponentAttribute(name, value, "");
							current_item._f14cd_.Add(attr);
							dict[name] = attr;
						}
					} catch {
					}
				}

			}
			// An empty attribute list is stored as null rather than as an empty list.
			if (current_item._f14cd_.Count < 1) current_item._f14cd_ = null;

			if (!string.IsNullOrEmpty(props.designation)) current_item.designation = props.designation;
			// Because && binds tighter than ||, the database values are merged when manuf2 is
			// empty and manuf1 is empty or equals the fixed name, or when both names match
			// ignoring case. For example, manuf1 "X" and manuf2 "" do not merge.
			if (dbs2 != null) if (string.IsNullOrEmpty(manuf2) && (string.IsNullOrEmpty(manuf1) || manuf1.ToLower() == "zallevia") || manuf1.ToLower() == manuf2.ToLower()) {
					props = props.Clone();//чтобы не перебить у уже существующих компонентов на схеме пути к иконкам и символам
					// Only empty fields are filled from the database; for _f14cb_, a negative
					// value counts as unset.
					if (current_item.sym_name == null || current_item.sym_name.Length < 1)
						current_item.sym_name = dbs2.sym;
					if (props.type == null || props.type.Length < 1) props.type = dbs2.type;
					if (props._f14c9_ == null || props._f14c9_.Length < 1) props._f14c9_ = dbs2._f14c9_;
					if (props._f14ca_ == null || props._f14ca_.Length < 1) props._f14ca_ = dbs2._f14ca_;
					if (props._f14cb_ < 0) props._f14cb_ = dbs2._f14cb_;
					if (props._f14cc_ == null || props._f14cc_.Length < 1) props._f14cc_ = dbs2._f14cc_;
					// When the database record's _f14c4_ is false, an amount attribute holding the
					// item count is added and the item's flag is cleared.
					if (!dbs2._f14c4_) {
						current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute("~DKIAmountOfItems", GalriVia.SharedResources._f25b8_("~DKIAmountOfItems", lang), current_item.count.ToString()));
						current_item._f14c4_ = false;
					}
				}
			// Each non-empty property becomes an attribute with its constant key, a translated
			// display name and the value; _f14cb_ is added only when it is greater than zero.
			string str = props._f14c8_;
			if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f75_, GalriVia.SharedResources._f25b8_(FTConst._f2f75_, lang), str));
			str = props.type;
			if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f76_, GalriVia.SharedResources._f25b8_(FTConst._f2f76_, lang), str));
			if (props._f14cb_ > 0) {
				str = props._f14cb_.ToString();
				if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7a_, GalriVia.SharedResources._f25b8_(FTConst._f2f7a_, lang), str));
			}
			str = props._f14c9_;
			if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7b_, GalriVia.SharedResources._f25b8_(FTConst._f2f7b_, lang), str));
			str = props._f14ca_;
			if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7c_, GalriVia.SharedResources._f25b8_(FTConst._f2f7c_, lang), str));
			str = props._f14cc_;
			if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7d_, GalriVia.SharedResources._f25b8_(FTConst._f2f7d_, lang), str));
			str = props._f942_;
			if (str != null && str.Length > 0) {
				current_item._f942_ = str;
				current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7e_, GalriVia.SharedResources._f25b8_(FTConst._f2f7e_, lang), str));
			}
			str = props._f943_;
			if (str != null && str.Length > 0) {
				current_item._f943_ = str;
				current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7f_, GalriVia.SharedResources._f25b8_(FTConst._f2f7f_, lang), str));
			}
			str = props._ffd6_;
			if (str != null && str.Length > 0) current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f80_, GalriVia.SharedResources._f25b8_(FTConst._f2f80_, lang), str));

			try {
				// When _f10f8_ is set, the database record has no _f2aab_ and no _f942_ has been
				// set yet, the type is used as _f942_ and added as that attribute.
				if (_f11e2_._f10f8_ &&
					dbs2 != null &&
					string.IsNullOrEmpty(dbs2._f2aab_) &&
					string.IsNullOrEmpty(current_item._f942_) &&
					!string.IsNullOrEmpty(props.type)) {
					current_item._f942_ = props.type;
					current_item.attribs.Add(new GalriVia.FTComponent.ComponentAttribute(FTConst._f2f7e_, GalriVia.SharedResources._f25b8_(FTConst._f2f7e_, lang), props.type));
				}
			} catch {
			}
			return manuf1;
		}
	}
}
