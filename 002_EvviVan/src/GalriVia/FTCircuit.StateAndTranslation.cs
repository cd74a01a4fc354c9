/*
 * Keeps a circuit's per-drawing state and the routines that change its components as a group. Two
 * `_f2148_` overloads translate texts: one by language key and part data, one by a text
 * dictionary. Each returns whether component content changed, and the two split frame text boxes
 * between them. Stored levels live in `_f2151_`, with `_f501_` and `_f2153_` as counters.
 * `_f215b_` records file paths and drops the in-memory data, `_f215c_` and `_f215d_` reload it
 * once and delete the file, and the finalizer deletes any files still left. The rest are scan
 * properties, changed-flag bookkeeping, constructors and deletion helpers.
 */
namespace GalriVia
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using System.IO;
	using System.Collections.Generic;
	
	public partial class FTCircuit
	{
        public string _f201a_ = "";
        public long ID = SharedResources._f25c1_;
		public bool _f2025_ = true;
		public bool _f2026_ = true;
		public _f2027_ _f2028_ = _f2027_.Individual;
		public _f2027_ _f2029_ = _f2027_.Individual;
		public _s1f_ _f1ba5_ = new _s1f_();
		public _s20_ _f202c_ = new _s20_();
		/// <summary>
		/// Each circuit stores the result of `Clone` rather than the shared `SharedResources`
		/// reference itself.
		/// </summary>
		public _c1d4_._c1d5_ _f202e_ = (_c1d4_._c1d5_)SharedResources._f202e_.Clone();
		public _c1d4_._c1d6_ _f202f_ = (_c1d4_._c1d6_)SharedResources._f202f_.Clone();
		public _c1d4_._c1d7_ _f2030_ = (_c1d4_._c1d7_)SharedResources._f2030_.Clone();
		public _c1d4_._c1d8_ _f2031_ = (_c1d4_._c1d8_)SharedResources._f2031_.Clone();
		public _c15a_._c15b_ _f2033_ = new _c15a_._c15b_();
		public DesignationFormat _f203c_ = new DesignationFormat();

		public bool _f212c_ = true;
		public bool _f110f_ = FTConst._f2fb6_;
		public string _f66a_ = "";
		public string template = "";
		/// <summary>
		/// Both start at -1, below any valid index. `_f2153_` is exposed as `_f2155_`, and
		/// `_f2152_` is set to `_f501_` when `_f2174_` is cleared.
		/// </summary>
		private int _f2152_ = -1;
		private int _f2153_ = -1;
		/// <summary>
		/// 256 slots, but only index 0 is created, by `_f2177_`. The other slots stay null until
		/// assigned.
		/// </summary>
		public FTCircuit._cf0_[] Layers = new FTCircuit._cf0_[256];
		public int _f2097_ = 1;
		public bool _f2098_ = true;
		public FTCircuit._cf4_ _f209a_ = new FTCircuit._cf4_();
		public string _f211d_ = "1";
		public FTCircuit._c100_ PartsListSettings = new FTCircuit._c100_();
		public _c122_ _f2125_ = new _c122_();
		public PageDivisionData _f2126_ = new PageDivisionData(); 
		private Dictionary<string, FTLine> DeletedLines = new Dictionary<string,FTLine>();
		
		/// <summary>
		/// Returns false at once when the `DebugMenu` option is on, when `lang` is empty, or on
		/// cancellation, even if components were already edited. Only the part-attribute comparison
		/// and the frame text box pass set the result. Description and attribute-name translation
		/// alone do not set it.
		/// </summary>
		public static bool _f2148_(FTCircuit._cee_<FTComponent> comps, System.Collections.Generic.List<_c1eb_._c1f1_> parts, string lang, System.ComponentModel.BackgroundWorker worker)
		{
			if (SharedResources._f2517_(SharedResources._f2511_.DebugMenu))
				return false;
			if (String.IsNullOrEmpty(lang))
                return false;

			bool _local_changed = false;
			try
			{
				// When `parts` is null the lookup stays null, so no part attributes are written.
				// Components whose `DKI._f1344_` is set still go through the removal branch.
				Dictionary<string, _c1eb_._c1f1_> lookup = null;
				if (parts != null)
				{
					lookup = new Dictionary<string, _c1eb_._c1f1_>(parts.Count);
					// Duplicate part numbers keep the first entry in the list.
					foreach (_c1eb_._c1f1_ part in parts)
						if (!lookup.ContainsKey(part.partno))
							lookup.Add(part.partno, part);
				}

				foreach (FTComponent comp in comps)
				{
					if (worker != null && worker.CancellationPending)
						return false;

					if (comp.DKI.description != null)
					{
						try
						{
							// The trimmed description is translated, then mirrored into the
							// component's attribute set. A failure here skips only this step for
							// this component.
							comp.DKI.description = SharedResources._f25b8_(comp.DKI.description.Trim(), lang);
							comp.SetAttribute(FTConst._f2f79_, comp.DKI.description, comp._f2669_(FTConst._f2f79_));
						}
						catch
						{
						}
					}
					if (comp._f2ae9_ != null)
					{
						foreach (FTComponent.ComponentAttribute attrib in comp._f2ae9_)
						{
							try
							{
								// Cleared first so that a name with no usable translation does not
								// keep an older value. It is set only when the lookup result no
								// longer begins with "~".
								attrib._f2a2d_ = null;
								if (!String.IsNullOrEmpty(attrib.name) && attrib.name.StartsWith("~"))
								{
									string translated = SharedResources._f25b8_(attrib.name, lang);
									if (!translated.StartsWith("~"))
										attrib._f2a2d_ = translated;
								}
							}
							catch 
							{
							}
						}
					}
					
					try
					{
						// A null `_f1344_` with a matching part number fills the part attributes
						// from the lookup. A non-null `_f1344_` removes the same attribute keys
						// instead.
						if (comp.DKI._f1344_ == null)
						{
							if (comp.DKI.part_nr != null && comp.DKI.part_nr.Length > 0 && lookup != null && lookup.ContainsKey(comp.DKI.part_nr))
							{
								// The snapshot is taken before any attribute is written. Comparing
								// against it afterwards decides whether this component counts as
								// changed.
								FTComponent _local_compare = comp.Clone(false, false, true);
								_c1eb_._c1f1_ part = lookup[comp.DKI.part_nr];
								
								comp.DKI._f2aaf_(FTConst._f2f74_, SharedResources._f25b8_(FTConst._f2f74_, lang), part.partno, "");
								// The component's own `sym_name` wins over the part's `sym` when
								// it is not empty.
								if (!String.IsNullOrEmpty(comp.DKI.sym_name))
									comp.DKI._f2aaf_(FTConst._f2f73_, SharedResources._f25b8_(FTConst._f2f73_, lang), comp.DKI.sym_name, "");
								else
									comp.DKI._f2aaf_(FTConst._f2f73_, SharedResources._f25b8_(FTConst._f2f73_, lang), part.sym, "");
								if (comp.DKI.GetAttribute(FTConst._f2f96_) != null) // only over existing attribute!
									comp.DKI._f2aaf_(FTConst._f2f96_, SharedResources._f25b8_(FTConst._f2f96_, lang), _c1a8_.Price(part._f37fd_, SharedResources._f25b8_("~DKIOnRequest", lang)), "");
								comp.DKI._f2aaf_(FTConst._f2f76_, SharedResources._f25b8_(FTConst._f2f76_, lang), part.type, "");
								comp.DKI._f2aaf_(FTConst._f2f7a_, SharedResources._f25b8_(FTConst._f2f7a_, lang), part._f380b_, "");
								comp.DKI._f2aaf_(FTConst._f2f7b_, SharedResources._f25b8_(FTConst._f2f7b_, lang), part._f14c9_, "");
								comp.DKI._f2aaf_(FTConst._f2f7c_, SharedResources._f25b8_(FTConst._f2f7c_, lang), part._f14ca_, "");
								comp.DKI._f2aaf_(FTConst._f2f7d_, SharedResources._f25b8_(FTConst._f2f7d_, lang), part._f14cc_, "");
								// These two keys are only ever removed, even when the part is
								// found.
								comp.DKI._f2ab0_(FTConst._f2f7e_, SharedResources._f25b8_(FTConst._f2f7e_, lang));
								comp.DKI._f2ab0_(FTConst._f2f7f_, SharedResources._f25b8_(FTConst._f2f7f_, lang));

								// The result is marked changed when the comparison with the
								// snapshot returns false.
								if (!FTCompare._f2fea_(comp, _local_compare))
									_local_changed = true;
							}
						}
						else
						{
							// check for obsolete attributes
							FTComponent _local_compare = comp.Clone(false, false, true);
							comp.DKI._f2ab0_(FTConst._f2f74_, SharedResources._f25b8_(FTConst._f2f74_, lang));
							comp.DKI._f2ab0_(FTConst._f2f73_, SharedResources._f25b8_(FTConst._f2f73_, lang));
							if (comp.DKI.GetAttribute(FTConst._f2f96_) != null)
								comp.DKI._f2ab0_(FTConst._f2f96_, SharedResources._f25b8_(FTConst._f2f96_, lang));
							comp.DKI._f2ab0_(FTConst._f2f76_, SharedResources._f25b8_(FTConst._f2f76_, lang));
							comp.DKI._f2ab0_(FTConst._f2f7a_, SharedResources._f25b8_(FTConst._f2f7a_, lang));
							comp.DKI._f2ab0_(FTConst._f2f7b_, SharedResources._f25b8_(FTConst._f2f7b_, lang));
							comp.DKI._f2ab0_(FTConst._f2f7c_, SharedResources._f25b8_(FTConst._f2f7c_, lang));
							comp.DKI._f2ab0_(FTConst._f2f7d_, SharedResources._f25b8_(FTConst._f2f7d_, lang));
							comp.DKI._f2ab0_(FTConst._f2f7e_, SharedResources._f25b8_(FTConst._f2f7e_, lang));
							comp.DKI._f2ab0_(FTConst._f2f7f_, SharedResources._f25b8_(FTConst._f2f7f_, lang));

							if (!FTCompare._f2fea_(comp, _local_compare))
								_local_changed = true;
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}

			//  frame text boxes
			try
            {
				// Second pass, for layer-0 text boxes not flagged `_f278e_` whose first current or
				// first source line starts with "~". The dictionary overload handles exactly the
				// complement of this test.
				foreach (FTComponent comp in comps)
				{
					if (comp.GraphProps.layer == 0 && comp.GraphProps.text_box != null && !comp.GraphProps.text_box._f278e_)
					{
						if ((comp.GraphProps.text_box._f2230_ != null && comp.GraphProps.text_box._f2230_.Length > 0 && comp.GraphProps.text_box._f2230_[0].StartsWith("~")) ||
                            (comp.GraphProps.text_box._f2780_ != null && comp.GraphProps.text_box._f2780_.Length > 0 && comp.GraphProps.text_box._f2780_[0].StartsWith("~")))
						{
							// translate 
							string[] lines_new = comp.GraphProps.text_box._f2780_;
							if (lines_new == null)
								lines_new = (string[])comp.GraphProps.text_box._f2230_.Clone();

							// go thru all lines
							string[] lines = new string[lines_new.Length];
							bool _local_component_changed = false;
							// Example: with `_f2230_` ["~Title","Plan"] and `_f2780_` null, the
							// source is a copy of both lines. Only "~Title" is looked up, "Plan"
							// is kept as is, and `_f2780_` then holds the original keys.
							for (int i = 0; i < lines_new.Length; i++)
							{
								string line = lines_new[i];
								if (line == null)
									line = "";
								string text = line;
								if (text.StartsWith("~"))
									text = SharedResources._f25b8_(text, lang);

								lines[i] = text;
								// Compares against the displayed line at the same index, so the
								// source and displayed arrays are expected to have equal lengths.
								if (comp.GraphProps.text_box._f2230_[i] != text)
									_local_component_changed = true;
							}

							if (_local_component_changed)
							{
								comp.GraphProps.text_box._f2230_ = lines;
								comp.GraphProps.text_box._f2780_ = lines_new;

								_local_changed = true;
								// Boxes flagged `_f277c_` need `_f2759_` called on their graphics
								// after the text changes.
								if (comp.GraphProps.text_box._f277c_)
									comp.GraphProps._f2759_();
							}
						}
					}
				}
			}
			catch
			{
			}


			return _local_changed;
		}

		/// <summary>
		/// Calls the dictionary overload with this circuit as the reference and no worker. It then
		/// marks the circuit changed whenever a dictionary was given, whatever the result.
		/// </summary>
		public void _f6e4_(SharedResources._c11f_ dictionary, FTProject prj)
		{
			// replace all texts from many different places
			if (dictionary != null)
			{
                _f2148_(Components, this, prj, dictionary, null);
                 
                // mark changed
                SetChangedFlag();
			}
		}


		/// <summary>
		/// Only the text box pass sets the return value. Attribute translation in the second pass
		/// never affects it. Cancellation returns false even after edits were made.
		/// </summary>
		public static bool _f2148_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, SharedResources._c11f_ dictionary, System.ComponentModel.BackgroundWorker worker)
		{
			bool _local_changed = false;
			try
			{
				// texts
				foreach (FTComponent comp in comps)
					if (comp.GroupParent == null || !comp.GroupParent._f2a4e_ || (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2787_))
						if (comp._f2a4f_ && comp.GraphProps.text_box._f2230_ != null)
						{
							if (worker != null && worker.CancellationPending)
								return false;

							// The exact negation of the language overload's frame text box test,
							// so each text box is handled by only one of the two overloads.
							if (comp.GraphProps.layer != 0 ||
								comp.GraphProps.text_box == null || comp.GraphProps.text_box._f278e_ ||
								(!((comp.GraphProps.text_box._f2230_ != null && comp.GraphProps.text_box._f2230_.Length > 0 && comp.GraphProps.text_box._f2230_[0].StartsWith("~")) ||
								 (comp.GraphProps.text_box._f2780_ != null && comp.GraphProps.text_box._f2780_.Length > 0 && comp.GraphProps.text_box._f2780_[0].StartsWith("~")))))
							{
								bool text_changed = false;
							
								SharedResources._c11f_ type = dictionary;
								// A text box with `_f1113_` set gets its own dictionary from
								// `_f25ae_`, which may come back null.
								if (comp.GraphProps.text_box._f1113_ != null)
									type = SharedResources._f25ae_(comp, ref_circ, prj);
								if (type == null)
								{
									// With no dictionary, any kept source lines are restored as
									// the displayed text and the source copy is dropped. This
									// reverts an earlier translation.
									if (comp.GraphProps.text_box._f2780_ != null)
									{
										comp.GraphProps.text_box._f2230_ = comp.GraphProps.text_box._f2780_;
										comp.GraphProps.text_box._f2780_ = null;
										text_changed = true;
									}
								}
								else
								{
									// translate 
									string[] lines_new = comp.GraphProps.text_box._f2780_;
									if (lines_new == null)
										lines_new = (string[])comp.GraphProps.text_box._f2230_.Clone();

									// go thru all lines
									string[] lines = new string[lines_new.Length];
									for (int i = 0; i < lines_new.Length; i++)
									{
										string line = lines_new[i];
										if (line == null)
											line = "";
										string text = line;
										// Whole lines are matched exactly, with no "~" prefix
										// required. Lines with no entry are copied unchanged.
										if (type._f1917_.ContainsKey(line))
											text = type._f1917_[line];
										lines[i] = text;
										if (comp.GraphProps.text_box._f2230_[i] != text)
											text_changed = true;
									}

									if (text_changed)
									{
										comp.GraphProps.text_box._f2230_ = lines;
										comp.GraphProps.text_box._f2780_ = lines_new;
									}
								}

								if (text_changed)
								{
									_local_changed = true;
									if (comp.GraphProps.text_box._f277c_)
										comp.GraphProps._f2759_();
								}
							}
					}
			}
			catch
			{
			}
			//  graph symbol text dictionary tables
			try
			{
				// This pass covers every component in `comps`, not only those accepted by the text
				// filter above.
				foreach (FTComponent comp in comps)
				{
					if (comp._f2aea_ > 0)
					{
						if (worker != null && worker.CancellationPending)
							return false;

						foreach (FTComponent.ComponentAttribute attrib in comp._f2ae9_)
							_f214e_(dictionary, attrib);
					}
					// Enumerating a component yields its connectors. A line reached from two
					// connectors is mapped twice with the same result.
					foreach (FTConnector conn in comp)
						if (conn.line != null)
						{
							if (conn.line._f2ae9_ != null)
							{
								foreach (FTComponent.ComponentAttribute attrib in conn.line._f2ae9_)
									_f214e_(dictionary, attrib);
							}
						}
				}
			}
			catch
			{
			}

			return _local_changed;
		}

		/// <summary>
		/// Sets `_f2a2f_` from the name and `_f2a2e_` from the value only when the dictionary has
		/// that key. Missing keys leave earlier results in place, unlike `_f2a2d_` in the language
		/// pass.
		/// </summary>
		private static void _f214e_(SharedResources._c11f_ dictionary, FTComponent.ComponentAttribute attrib)
		{
			if (dictionary != null && attrib.name != null)
			{
				if (dictionary._f1917_.ContainsKey(attrib.name))
					attrib._f2a2f_ = dictionary._f1917_[attrib.name];
				if (attrib.value != null && dictionary._f1917_.ContainsKey(attrib.value))
					attrib._f2a2e_ = dictionary._f1917_[attrib.value];
			}
		}

		public int _f2154_ { get { return _f501_; } }  // number of storage levels
		public int _f2155_ { get { return _f2153_; } }  // current storage level

		/// <summary>
		/// Takes over `circ`'s stored levels. Nulling `circ._f2151_` leaves this circuit as the
		/// only owner, so `circ`'s finalizer no longer deletes those files. The `_f216f_` and
		/// `_f2171_` pair sets `circ`'s `_f212e_` flag around the move and then clears it.
		/// </summary>
		public void _f2156_(FTCircuit circ)  // do not mark this circuit as changed
		{
			// previous storage levels must be identical!!!
			circ._f216f_();  // mute
			_f2151_ = (_s16_[])(circ._f2151_.Clone());
			_f2152_ = circ._f2152_;
			_f501_ = circ._f501_;
			_f2153_ = circ._f2153_;
			circ._f2151_ = null;
			circ._f2171_();
		}

		/// <summary>
		/// Wraps only the lowest-indexed level that still holds components in memory. It returns
		/// null when there is none, when no levels exist, or when an exception occurs.
		/// </summary>
		public FTCircuit._c101_ _f215a_(string description)
		{
			if (_f2151_ == null)
				return null;

			try
			{
				for (int i = 0; i < _f501_; i++)
					if (_f2151_[i].Components != null)
					{
						FTCircuit._c101_ storage_level = new FTCircuit._c101_(_f2151_[i].Components, description, _f2151_[i]._f214f_, i, _f2151_[i]._f1ddc_);
						return storage_level;
					}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Acts only when the level index is below `_f501_` and its components are still in memory.
		/// It stores the file paths and level value for later reloading by `_f215c_` and `_f215d_`.
		/// </summary>
		public void _f215b_(int level, string circuit_file, string project_file, double level_value)
		{
			// components and projects are only saved once, although several levels can exist
			if (_f2151_ != null && _f501_ > level && _f2151_[level].Components != null)
			{
				_f2151_[level]._f1251_ = circuit_file;
				_f2151_[level]._f1252_ = project_file;
				_f2151_[level]._f1ddc_ = level_value;
				_f2151_[level].Components = null;
				_f2151_[level]._f214f_ = null;
			}
		}

		/// <summary>
		/// Reloads the components at most once. The file is deleted and its path cleared even when
		/// loading returns null. An index outside the array throws at the lines after the try
		/// block.
		/// </summary>
		private FTCircuit._cee_<FTComponent> _f215c_(int level)
		{
			if (_f2151_ == null)
				return null;

			try
			{
				if (_f2151_[level].Components == null && _f2151_[level]._f1251_ != null && System.IO.File.Exists(_f2151_[level]._f1251_))
				{
					string file = _f2151_[level]._f1251_;
					if (file != null && System.IO.File.Exists(file))
					{
						_c1eb_ factory = new _c1eb_(_f809_);
						factory._f254a_ = SharedResources._f254a_;
						factory._f371e_ = true;
						// The factory is set up with `_f809_`, the shared `_f254a_` value and
						// `_f371e_` before reading.
						FTCircuit ftc = factory._f384a_(file, null);
						if (ftc != null)
							_f2151_[level].Components = ftc.Components;
						System.IO.File.Delete(file);
						_f2151_[level]._f1251_ = null;
					}
				}
			}
			catch 
			{
			}
			if (_f2151_[level].Components != null)
				_f2151_[level].Components._f1ddc_ = _f2151_[level]._f1ddc_;

			return _f2151_[level].Components;
		}
		
		/// <summary>
		/// Reloads the project at most once. It then deletes the temporary file, and the project
		/// stays in memory for that level.
		/// </summary>
		private FTProject _f215d_(int level, string folder)
		{
			if (_f2151_ == null)
				return null;

			try
			{
				if (_f2151_[level]._f214f_ == null && _f2151_[level]._f1252_ != null && System.IO.File.Exists(_f2151_[level]._f1252_))
				{
					string file = _f2151_[level]._f1252_;
					if (file != null && System.IO.File.Exists(file))
					{
						_c1eb_ factory = new _c1eb_(_f809_);
						factory._f371e_ = true;
						FTProject prj = factory._f3879_(file, null);
						if (prj != null)
						{
							if (prj._f32a9_ != null)
							{
								// prepare circuits for possible update
								prj._f32a9_._f3263_ = false;
								foreach (FTCircuit ftc in prj._f32a9_)
								{
									// Example: with `folder` "work" and a circuit path "old\a.ct",
									// the path becomes "work\a.ct". Paths already starting with
									// `folder` are kept as they are.
									if (folder != null && !ftc.file_name.StartsWith(folder))
										ftc.file_name = System.IO.Path.Combine(folder, System.IO.Path.GetFileName(ftc.file_name));
                                    // A circuit whose file is missing after rebasing gets
                                    // `_f2174_` set, unless its `WBT_NOSAVE` bit blocks the
                                    // setter.
                                    if (!System.IO.File.Exists(ftc.file_name))
                                        ftc._f2174_ = true;
								}
							}
							
							_f2151_[level]._f214f_ = prj;
						}
						System.IO.File.Delete(file);
						_f2151_[level]._f1252_ = null;
					}
				}
			}
			catch 
			{
			}
			if (Components != null)
				_f1ddc_ = _f2151_[level]._f1ddc_;

			return _f2151_[level]._f214f_;
		}

		public string _f215e_(FTObject._c297_ domain, int n) 
		{
			return null;
		}
		
		/// <summary>
		/// Detaches layer-0 line labels flagged `_f278e_` from the parent's attribute when that
		/// attribute's value is empty. It clears both links and the text box's `_f2785_`, then
		/// stops at the first matching attribute.
		/// </summary>
		public static bool _f215f_(FTCircuit._cee_<FTComponent> components)  
		{
			bool _local_changed = false;
			foreach (FTComponent comp in components)
			{
				try
				{
					if (comp.GraphProps.layer == 0 && comp.GraphProps.text_box != null && comp.GraphProps.text_box._f278e_ && comp._f2a75_ != null && comp._f2a75_ is FTComponent)
					{
						FTComponent _local_comp = (FTComponent)comp._f2a75_;
						if (_local_comp.GraphProps.layer == 0)
						{
							foreach (FTComponent.ComponentAttribute att in _local_comp._f2ae9_)
								if (att._f2a30_ == comp && String.IsNullOrEmpty(att.value))
								{
									att._f2a30_ = null;
									comp._f2a75_ = null;
									comp.GraphProps.text_box._f2785_ = null;
									_local_changed = true;
									break;
								}
						}
					}
				}
				catch
				{
				}
			}

			return _local_changed;
		}
		/// <summary>
		/// Candidates are ungrouped text-box components with no visible `_f2645_`, no attributes,
		/// no DKI attributes, and not a table or terminal strip. They are collected first and
		/// removed afterwards, because removing during the `foreach` would break the enumeration.
		/// The changed flag is set even when nothing is removed.
		/// </summary>
		public void _f2160_()
		{
			// removes incomplete frame texts (without line text)
			try
			{
				FTCircuit._cee_<FTComponent> _local_remove = new FTCircuit._cee_<FTComponent>();
				foreach (FTComponent comp in Components)
				    if (comp.GroupParent == null && comp.GraphProps.text_box != null)
						if (comp._f2645_ == null || !comp._f2645_.GraphProps.visible)
							if (comp._f2aea_ < 1 && comp.DKI._f2aad_ < 1 && comp._f26c6_ != FTObject.ObjectType.Table && comp._f26c6_ != FTObject.ObjectType.TerminalStrip)
							{
								if (!comp.GraphProps.text_box._f278e_)
									if (comp.GraphProps.text_box._f2230_ == null || comp.GraphProps.text_box._f2230_.Length < 1 || (comp.GraphProps.text_box._f2230_.Length == 1 && String.IsNullOrEmpty(comp.GraphProps.text_box._f2230_[0])))
                                    {
										_local_remove.Add(comp);
										continue;
									}
								if (comp.GraphProps.text_box._f278e_)
									if (comp.GraphProps.text_box._f2783_ == null || comp.GraphProps.text_box._f2783_.Length < 1)
										_local_remove.Add(comp);   // removes incomplete line labels
							}
				
				// remove from components
				foreach (FTComponent comp in _local_remove)
					Components.Remove(comp);
			}
			catch
			{
			}
			SetChangedFlag();
		}

		/// <summary>
		/// Like the following detection properties, this scans all components, returns true at the
		/// first match, and returns false on any exception. Here a match is a text box with
		/// `_f2795_` or `_f2796_` and a non-null `ConnectionList`.
		/// </summary>
		public bool _f2161_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp.GraphProps.text_box != null && (comp.GraphProps.text_box._f2795_ || comp.GraphProps.text_box._f2796_))
								if (comp.GraphProps.text_box.ConnectionList != null)
									return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// True when any connector's domain is `Rotational`.
		/// </summary>
		public bool _f2162_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							foreach (FTConnector conn in comp)
								if (conn._f1d68_ == FTObject._c297_.Rotational)
									return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// True when any connector's domain is `Electric`.
		/// </summary>
		public bool _f2163_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							foreach (FTConnector conn in comp)
								if (conn._f1d68_ == FTObject._c297_.Electric)
									return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// True when any component has a non-null `_f2633_._f29fa_`.
		/// </summary>
		public bool _f2164_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp._f2633_._f29fa_ != null)
								return true;
				}
				catch
				{
				}
				return false;
			}
		}

		public bool _f2165_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2791_ && comp.GraphProps.text_box._f2789_ != null)
								return true;
				}
				catch
				{
				}
				return false;
			}
		}

		public bool _f2166_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2792_ && comp.GraphProps.text_box._f2788_ != null)
								return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// True for a terminal whose `level` is anything other than 1.
		/// </summary>
		public bool _f2167_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp.Terminal != null && comp.Terminal.level != 1)
								return true;
				}
				catch
				{
				}
				return false;
			}
		}

		public bool _f2168_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
								if (layer.Hatching != null)
									return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// Checks only layer 0 of `_e137_` components, requiring `_f28a5_` equal to 1 and `_f27bf_`
		/// set on its first graph entry.
		/// </summary>
		public bool _f2169_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp._f26c6_ == FTObject.ObjectType._e137_)
							{
								FTComponent.ComponentGraphics._c12c_._s23_[] graphs = comp.GraphProps.Layers[0]._f28a7_;
								if (graphs != null && comp.GraphProps.Layers[0]._f28a5_ == 1 && graphs[0]._f27bf_)
									return true;
							}
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// True when a connected line has a cap other than `CAP_NONE` at either end.
		/// </summary>
		public bool _f216a_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							foreach (FTConnector conn in comp)
								if (conn.line != null)
									if (conn.line.GraphProps._f2675_ != _f2e9c_.CAP_NONE || conn.line.GraphProps._f2676_ != _f2e9c_.CAP_NONE)
										return true;
				}
				catch
				{
				}
				return false;
			}
		}

		public bool _f216b_
		{
			get
			{
				try
				{
					if (Components != null)
						foreach (FTComponent comp in Components)
							if (comp._f26c6_ == FTObject.ObjectType._e13c_)
								return true;
				}
				catch
				{
				}
				return false;
			}
		}

		/// <summary>
		/// True when `_f2033_` has a password, is read-only, has `_f2c26_` cleared, or has a
		/// non-empty `_f2c27_`.
		/// </summary>
		public bool _f216c_ 
		{ 
			get
			{
				try
				{
					if (_f2033_ != null)
					{
						if (!String.IsNullOrEmpty(_f2033_.Password) || _f2033_.ReadOnly || !_f2033_._f2c26_)
							return true;

						if (_f2033_._f2c27_ != null && _f2033_._f2c27_.Count > 0)
							return true;
					}
				}
				catch
				{
				}
				return false;
			} 
		}
		/// <summary>
		/// Returns the largest value found, never below 2. Example: KB items with 3 and 5 give 5.
		/// Layer names of components with `_f2a45_` or `_f2a46_` can raise the result further
		/// through `_f336b_`.
		/// </summary>
		public int _f216d_(_c166_ kb)
		{
			int km_size = 2;
			try
			{
				if (Components != null && kb != null && kb._f2e0a_)
				{
					foreach (FTComponent comp in Components)
					{
						_c166_._c167_ kb_item = kb._f2e07_(comp);
						if (kb_item != null && kb_item._f2d21_ > km_size)
							km_size = kb_item._f2d21_;
						if (comp._f2a45_ || comp._f2a46_)
						{
							foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
								km_size = _c1d4_._f336b_(layer.name, km_size);
						}
					}
				}
			}
			catch
			{
			}
			return km_size;
		}

		/// <summary>
		/// Checks components, their connectors and the connected lines for the
		/// `AnimatedHighlighted` state.
		/// </summary>
		public bool _f2fc_()
		{
			try
			{
				if (Components != null)
					foreach (FTComponent comp in Components)
					{
						if (comp.GraphProps._f267b_(FTComponent.ComponentGraphics._f2670_.AnimatedHighlighted))
							return true;
						foreach (FTConnector conn in comp)
                        {
							if (conn.GraphProps._f267b_(FTConnector._c145_._f2670_.AnimatedHighlighted))
								return true;
							if (conn.line != null && conn.line.GraphProps._f267b_(FTLine._c124_._f2670_.AnimatedHighlighted))
								return true;
						}
					}
			}
			catch 
			{
			}
			return false;
		}

		public bool _f216e_()
		{
			try
			{
				if (Components != null)
					foreach (FTComponent comp in Components)
						if (comp._f26e5_)
							return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Sets `_f212e_` and returns its previous value, so the caller learns whether it was
		/// already set. `_f2171_` clears it again.
		/// </summary>
		public bool _f216f_()
		{
			bool _local_changed = _f212e_;
			_f212e_ = true;
			return _local_changed;
		}
		public bool _f2170_ { get { return _f212e_; } }
		public void _f2171_() { _f212e_ = false; }

		public bool Changed { get { return _f2128_; } }
		public void _f2172_() { _f2128_ = _f2129_; }
		/// <summary>
		/// Saves the previous state, so `_f2172_` can undo one step. Example: false, then Set gives
		/// true with false saved, then `_f2172_` gives false. Two Sets in a row save true, so
		/// `_f2172_` then leaves it true.
		/// </summary>
		public void SetChangedFlag()
		{ 
			_f2129_ = _f2128_;
			_f2128_ = true;
		}
		/// <summary>
		/// Also clears the `_f2ff_` flag and `_f124c_`, but leaves the saved previous state
		/// `_f2129_` as it is.
		/// </summary>
		public void ResetChangedFlag()
		{ 
			_f2128_ = false;
			_f212b_ = false;
            _f124c_ = false;
        }
		public bool _f2173_
		{
			get { return _f212a_; }
			set { _f212a_ = value; }
		}
		public bool _f2174_
		{
			get { return _f2127_; }
			// Even a value equal to the current one sets `_f212a_`, which `_f2173_` exposes.
			set 
			{
				if ((_f1ba5_._f261b_ & _f2616_.WBT_NOSAVE) != 0)  // block set flag 
					return;
				_f2127_ = value; 
				if (!_f2127_)
					_f2152_ = _f501_;  // save to last sllevel only
				_f212a_ = true; 
			}
		}

		public bool _f2ff_ { get { return _f212b_; } }
		public void _f2175_() { _f212b_ = true; }
		public void _f2176_() { _f212b_ = false; }
		
		/// <summary>
		/// Every constructor runs this first. Layer 0 becomes a non-editable frame layer, described
		/// by a "~" key of the kind the translation routines look up.
		/// </summary>
		private void _f2177_()
		{
			Layers[0] = new FTCircuit._cf0_(); 
			Layers[0].editable = false;
			Layers[0].description = "~LabelDrawingFrame";
			_f2126_._f25e4_ = PageDivisionData._f25e3_._eaa_;
            _f2024_ = true;
        }

		/// <summary>
		/// `file_name` is assigned inside the load call, before the existence check and description
		/// fallback that use it. The circuit is marked changed directly, without saving the
		/// previous state in `_f2129_`.
		/// </summary>
		public FTCircuit(string ct_file_name, _c166_ Kb)
		{
			_f809_ = Kb;
			_f2177_();
			if (ct_file_name != null)
			{
				_c1a4_._s37_ info;
				FTCircuit._c100_ plist_settings;
				Components = _c1a4_._f2ebd_(file_name = ct_file_name, _f809_, Layers, out info, out _f1ba5_, out plist_settings, Kb?._f17bc_);
				if (file_name != null && System.IO.File.Exists(file_name))
				{
					System.DateTime fileWritten = System.IO.File.GetLastWriteTimeUtc(file_name);
					// Keeps the file's UTC last-write time in Windows file-time form.
					_f2114_= fileWritten.ToFileTime();
				}
				PartsListSettings = plist_settings;
				if (info._f2eaf_ != null && info._f2eaf_.Length > 0)
					description = info._f2eaf_;
				else
					description = System.IO.Path.GetFileNameWithoutExtension(file_name);
				_f2128_ = true;
			}
			if (Components == null)
				Components = new FTCircuit._cee_<FTComponent>(100, 1d);
		}

		/// <summary>
		/// Loads from a stream instead of a file. `file_name` is not assigned here, and the
		/// fallback collection is created with capacity 1 rather than 100.
		/// </summary>
		public FTCircuit(System.IO.Stream fs, _c166_ Kb, _c1bb_ pb = null)
		{
			_f809_ = Kb;
			_f2177_();
			if (fs != null)
			{
				_c1a4_._s37_ info;
				FTCircuit._c100_ plist_settings;
				Components = _c1a4_._f2ebd_(fs, _f809_, Layers, out info, out _f1ba5_, out plist_settings, Kb?._f17bc_, pb);
				PartsListSettings = plist_settings;
				if (info._f2eaf_ != null && info._f2eaf_.Length > 0)
					description = info._f2eaf_;
				else
					description = System.IO.Path.GetFileNameWithoutExtension(file_name);
				_f2128_ = true;
			}
			if (Components == null)
				Components = new FTCircuit._cee_<FTComponent>(1, 1d);
		}

		public FTCircuit(_c166_ Kb) 
		{
			_f809_ = Kb;
			_f2177_();
			// A new circuit takes its page division from `_f1ba5_` after `_f2621_` has run on it.
			_f1ba5_._f2621_();
			_f2126_._f25e6_(_f1ba5_._ff66_, _f1ba5_._ff67_, _f1ba5_._f2619_);
			Components = new FTCircuit._cee_<FTComponent>(100, 1d);
			file_name = "";
		}

		public FTCircuit(_c166_ Kb, FTCircuit._cee_<FTComponent> comps)
		{
			_f809_ = Kb;
			_f2177_();
			_f1ba5_._f2621_();
			_f2126_._f25e6_(_f1ba5_._ff66_, _f1ba5_._ff67_, _f1ba5_._f2619_);
			Components = comps;
			file_name = "";
		}

		/// <summary>
		/// Deletes offload files for levels below `_f2153_`, ignoring any failure. Levels handed to
		/// another circuit by `_f2156_` are no longer in this array.
		/// </summary>
		~FTCircuit()
		{
			if (_f209a_.bmp != null)
			{
				_f209a_.bmp.Dispose();
			}
			if (_f2151_ != null)
			{
				for (int i = 0; i < _f2153_; i++)
				{
					if (_f2151_[i]._f1251_ != null && System.IO.File.Exists(_f2151_[i]._f1251_))
					{
						try
						{
							System.IO.File.Delete(_f2151_[i]._f1251_);
						}
						catch {}
					}
					if (_f2151_[i]._f1252_ != null && System.IO.File.Exists(_f2151_[i]._f1252_))
					{
						try
						{
							System.IO.File.Delete(_f2151_[i]._f1252_);
						}
						catch {}
					}
				}
			}
		}
		
		/// <summary>
		/// Components are collected first and removed afterwards, because removing while
		/// enumerating `Components` would break the loop. Clearing layer 0 also drops
		/// `_f2125_._f25f2_`.
		/// </summary>
		public bool _f2178_(int layer)
		{
			if (layer == 0)
				_f2125_._f25f2_ = null;
			
			// removes any drawings on the selected layer
			bool _local_changed = false;
			if (Components != null && Components.Count > 0)
			{
				FTCircuit._cee_<FTComponent> _local_delete = new FTCircuit._cee_<FTComponent>(Components.Count, Components._f1ddc_);
				foreach (FTComponent _local_comp in Components)
					if (_local_comp.GraphProps.layer == layer)
						_local_delete.Add(_local_comp);
				
				_local_changed = _local_delete.Count > 0;
				foreach (FTComponent _local_comp in _local_delete)
					Components.Remove(_local_comp);
			}
			return _local_changed;
		}

		public void Delete(FTComponent comp)
		{
			_f2179_(Components, comp);
		}

		/// <summary>
		/// Each connected pair is unlinked on both sides. A line reference is cleared on this side
		/// if present, otherwise on the partner. Example: if A is joined to B and the line is
		/// stored on B, B's line and both `connection` links become null before A is removed.
		/// </summary>
		public static void _f2179_(FTCircuit._cee_<FTComponent> comps, FTComponent comp)
		{
			// delete a component
			FTComponent group_comp = comp.GroupParent;
			if (group_comp != null)
				group_comp._f2a35_.Remove(comp);

			foreach (FTConnector conn in comp)
				if (conn.connection != null)
				{
					if (conn.line != null)
						conn.line = null;
					else if (conn.connection.line != null)
						conn.connection.line = null;
					conn.connection.connection = null;
					conn.connection = null;
				}
			comps.Remove(comp);
		}

		public static bool _f217a_(FTCircuit._cee_<FTComponent> components, string designation, string old_designation)
		{
			return false;
		}
		
		/// <summary>
		/// Maps component ID to designation, keeping the first component for a repeated ID. It
		/// returns null on any exception.
		/// </summary>
		public Hashtable _f2182_()
		{
			try
			{
				Hashtable _local_olds = new Hashtable(Components.Count);
				foreach (FTComponent comp in Components)
					if (!_local_olds.ContainsKey(comp.ID))
						_local_olds.Add(comp.ID, comp.designation);
				return _local_olds;
			}
			catch { }
			return null;
		}

		public bool _f217a_(FTProject prj, Hashtable old_comp_designations, bool do_frame_designation)
		{
			return false;
		}
    }
}
