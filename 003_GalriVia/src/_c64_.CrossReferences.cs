/*
 * Keeps a project's cross-reference entries in step with the components and connectors they point
 * at, and builds a component's display label from a bracketed format template. _f12cb_ makes three
 * passes. The first re-resolves each entry's target ID and refreshes its description and key text.
 * The second clears connector links whose partner points back. The third queues connectors that
 * symbol specs name but that have no resolved partner. All passes share the hashtable _fa67_,
 * looked up by ID for components and connectors and by negated ID for the _c64_ cast. The _f400_
 * overloads only forward to a fuller _f400_ with default arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace GalriVia {
	public partial class _c64_ {
		/// <summary>
		/// Returns false, without doing anything, when _f96d_._f1111_ is set or prj or its _f10da_
		/// is null. Also returns false as soon as cancellation is seen, even if earlier passes
		/// already changed entries. Otherwise returns whether any pass changed something.
		/// </summary>
		static public bool _f12cb_(Dictionary<string, _cbc_> specs, _c65_<FTComponent> comps, _c64_ _f96d_, 
			List<long> related_comps_to_be_added, _c63_ prj, _c84_._c86_ references, _c63_._s14_ ref_tree, Hashtable _fa67_, BackgroundWorker _f1494_)
		{
			bool changed = false;
			if (_f96d_._f1111_)
				return false;
			if (prj != null && prj._f10da_ != null) {
				// Both lookups are rebuilt together from the project when either is missing, so
				// the references and the ID table describe the same state.
				if (references == null || _fa67_ == null) {
					prj._f10e5_(_f96d_, out ref_tree, out references, true, true, true, true, true);
					_fa67_ = prj._f109e_(_f96d_);
				}
				// Holds connector IDs handled in the first pass, so a connector shared by several
				// entries is processed once and the third pass skips it.
				Dictionary<long, _c64_> symb_done = new Dictionary<long, _c64_>();
				_c60_ lba = prj._f10da_._f10d4_();
				if (lba != null) {
					foreach (_c64_ v in lba) {
						if (_f1494_ != null && _f1494_.CancellationPending)
							return false;

						// Snapshots of the key text and ID, compared after resolution to decide
						// whether an unresolved entry changed.
						string sId = v._f110f_;
						var sOldId = v._f110e_;
						// A stale ID is re-resolved through the entry's key text plus a suffix.
						// Only the first referer that maps to an FTComponent is used: it yields
						// the connector named by _f1110_, or the component itself when no name is
						// set. If the named connector is missing, the ID is left as it was.
						if (v._f110e_ <= 0 || !_fa67_.ContainsKey(v._f110e_) || (!(_fa67_[v._f110e_] is FTComponent) && !(_fa67_[v._f110e_] is _c9c_))) {
							if (!string.IsNullOrEmpty(v._f110f_)) {
								List<_c84_._c85_> referers = (List<_c84_._c85_>)references[v._f110f_ + _cbf_._f181d_];
								if (referers != null && referers.Count > 0) {
									foreach (_c84_._c85_ refer in referers) {
										if (_fa67_.ContainsKey(refer._f13d1_) && _fa67_[refer._f13d1_] is FTComponent) {
											FTComponent r = (FTComponent)_fa67_[refer._f13d1_];
											if (r != null) {
												if (!string.IsNullOrEmpty(v._f1110_)) {
													_c9c_ con_ref = r._f161c_(v._f1110_);
													if (con_ref != null) {
														v._f110e_ = con_ref.ID;
													} else {
														break;
													}
												} else {
													v._f110e_ = r.ID;
												}
												break;
											}
										}
									}
								}
							}
						}

						if (v._f110e_ > 0 && _fa67_.ContainsKey(v._f110e_)) {
							if (_fa67_[v._f110e_] is FTComponent) {
								FTComponent obj = (FTComponent)_fa67_[v._f110e_];
								string new_in_path = obj.designation;
								if (v.description != new_in_path) {
									v.description = new_in_path;
									// The _c64_ stored under the component's negated ID is passed
									// to _f12db_ to rebuild the entry's key text.
									_c64_ dobj = (_c64_)_fa67_[-obj.ID];
									v._f110f_ = _f12db_(_f96d_, prj, obj, dobj, new_in_path);
									changed = true;
									lock (v)
										v._f10e0_ = true;
								}
							} else if (_fa67_[v._f110e_] is _c9c_) {
								// Only the first entry per connector ID is processed; later
								// entries with the same ID skip every update and keep their ID.
								if (!symb_done.ContainsKey(v._f110e_)) {
									symb_done.Add(v._f110e_, v);
									_c9c_ c = (_c9c_)_fa67_[v._f110e_];
									// A connector whose partner ID resolves in the table drops the
									// entry to 0. If the entry had a positive ID before, the check
									// below then marks it changed.
									if (c._f1624_ != null && c._f1624_._f6c_ > 0 && _fa67_.ContainsKey(c._f1624_._f6c_)) {
										v._f110e_ = 0;
									} else {
										FTComponent obj = c.component;
										// The description combines both names, for example
										// component "K1" and connector "A2" give "K1.A2", but the
										// key text is built from the component designation alone.
										string new_in_path = obj.designation + "." + c.designation;
										if (v.description != new_in_path) {
											v.description = new_in_path;
											_c64_ dobj = (_c64_)_fa67_[-obj.ID];
											v._f110f_ = _f12db_(_f96d_, prj, obj, dobj, obj.designation);
											changed = true;
											lock (v)
												v._f10e0_ = true;
										}
									}
								}
							}
						} else {
							// Any ID that is zero, negative or absent from the table is normalised
							// to 0.
							v._f110e_ = 0;
						}
						// An entry left unresolved counts as changed only when its key text
						// or its ID differs from the value it had before this pass.
						if (v._f110e_ < 1) {
							if (sId != v._f110f_ || sOldId > 0) {
								changed = true;
								lock (v)
									v._f10e0_ = true;
							}
						}
					}
				}

				foreach (FTComponent comp in comps) {
					if (_f1494_ != null && _f1494_.CancellationPending)
						return false;

					foreach (_c9c_ con in comp) {
						// con's _f1621_ names another connector c, and c's link state decides
						// whether con's reference is cleared.
						if (con._f1624_ != null && con._f1624_._f1621_ > 0 && _fa67_.ContainsKey(con._f1624_._f1621_) && _fa67_[con._f1624_._f1621_] is _c9c_) {
							_c9c_ c = (_c9c_)_fa67_[con._f1624_._f1621_];
							if (c._f1624_ != null) {
								try {
									// Calls _f10c1_ on the _c64_ stored under the negated ID
									// unless it is _f96d_; any exception here is swallowed so the
									// pass continues.
									_c64_ dobj = (_c64_)_fa67_[-con._f1624_._f1621_];
									if (dobj != _f96d_) dobj._f10c1_();
								} catch { }
								// When c's _f6c_ points back at con, con's _f1621_ is reset and
								// counted as a change.
								if (c._f1624_._f6c_ == con.ID) {
									con._f1624_._f1621_ = 0;
									changed = true;
								}
							}
						}
					}
				}

				foreach (FTComponent comp in comps) {
					if (_f1494_ != null && _f1494_.CancellationPending)
						return false;

					if (comp._f1368_ != null && !string.IsNullOrEmpty(comp._f1368_.sym_name)) {
						// Specs are looked up by the upper-cased symbol name, so the dictionary
						// must be keyed in upper case.
						string comp_n = comp._f1368_.sym_name.ToUpper();
						if (specs.ContainsKey(comp_n)) {
							_cbc_ spec = specs[comp_n];
							if (spec._f17a0_ != null && spec._f17a0_.Count > 0) {
								foreach (_cb9_ it in spec._f17a0_) {
									if (!string.IsNullOrEmpty(it.connector)) {
										_c9c_ con_ref = comp._f161c_(it.connector);
										if (con_ref != null && con_ref._f1624_ != null) {
											// Connectors whose partner ID is unset or not in the
											// table, and which the first pass did not handle, are
											// queued by ID for the caller.
											if (con_ref._f1624_._f6c_ < 1 || !_fa67_.ContainsKey(con_ref._f1624_._f6c_)) {
												if (!symb_done.ContainsKey(con_ref.ID)) {
													bool do_it = true;
													if (do_it) {
														related_comps_to_be_added.Add(con_ref.ID);
														changed = true;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return changed;
		}

		/// <summary>
		/// Each placeholder sits in a bracket group with optional surrounding text. A group is
		/// replaced by its text plus the value, or removed entirely when the value is null or
		/// empty. With "[%PG%.][%CL%]", pg "3" and an empty _f4a0_, the result is "3.".
		/// </summary>
		static public string _f12ce_(string format_str, string id, string pg, string _f42c_, string _f4a0_, string _f121_) {
			try {
				if (format_str != null && format_str.Length > 0) {
					if (id == null || id.Length < 1) {
						format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%ID%[^\[\]]*?\]", "");
					} else {
						format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%ID%(?<post>[^\[\]]*?)\]", "${pre}" + id + "${post}");
					}
					if (pg == null || pg.Length < 1) {
						format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%PG%[^\[\]]*?\]", "");
					} else {
						format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%PG%(?<post>[^\[\]]*?)\]", "${pre}" + pg + "${post}");
					}
					if (_f42c_ == null || _f42c_.Length < 1) {
						format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%PN%[^\[\]]*?\]", "");
					} else {
						format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%PN%(?<post>[^\[\]]*?)\]", "${pre}" + _f42c_ + "${post}");
					}
					if (_f4a0_ == null || _f4a0_.Length < 1) {
						format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%CL%[^\[\]]*?\]", "");
					} else {
						format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%CL%(?<post>[^\[\]]*?)\]", "${pre}" + _f4a0_ + "${post}");
					}
					if (_f121_ == null || _f121_.Length < 1) {
						format_str = Regex.Replace(format_str, @"\[[^\[\]]*?%RW%[^\[\]]*?\]", "");
					} else {
						format_str = Regex.Replace(format_str, @"\[(?<pre>[^\[\]]*?)%RW%(?<post>[^\[\]]*?)\]", "${pre}" + _f121_ + "${post}");
					}
					return format_str;
				}
			} catch { }
			// Reached when the format is null or empty or a replacement threw; the raw id is the
			// fallback label.
			if (id != null && id.Length >= 1) {
				return id;
			}
			return "<?>";
		}
		/// <summary>
		/// Yields "&lt;?&gt;" unless the component belongs to display_circ or to another circuit
		/// found through the project, and its _f2d5_ splits on a tab into exactly two parts.
		/// </summary>
		static public string _f12ce_(_c63_ prj, _c64_ display_circ, FTComponent comp, bool only_path_if_own_circuit) {
			try {
				string format_str = display_circ._f119c_(prj);
				_c64_ comp_circ_obj = null;
				// For a component in the displaying circuit, only_path_if_own_circuit narrows the
				// label to the %CL% group alone.
				if (display_circ._f30a_.Contains(comp) || display_circ._f1a4_(comp.ID) != null) {
					comp_circ_obj = display_circ;
					if (only_path_if_own_circuit) {
						format_str = "[%CL%]";
					}
				} else if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(display_circ)) {
					prj._f1a4_(comp.ID, out comp_circ_obj);
				}
				if (comp_circ_obj != null) {
					if (comp._f15a7_) {
						comp = comp._f15a2_();
					}
					if (comp._f2d5_ != null) {
						// The two tab-separated parts become the %CL% and %RW% values; the
						// circuit's description and _f118a_ supply %PG% and %PN%.
						string[] data_props = comp._f2d5_.Split("\t".ToCharArray());
						if (data_props.Length == 2) {
							string id = comp.designation;
							// When _f13da_ is set, the id comes from _f10bb_ rather than the
							// designation.
							if (comp._f13da_) {
								id = comp._f10bb_(_cbf_._f1829_);
							}
							return _f12ce_(format_str, id, comp_circ_obj.description, comp_circ_obj._f118a_, data_props[0], data_props[1]);
						}
					}
				}
			} catch { }
			return "<?>";
		}

		static public void _f400_(_c64_ circ, _c63_ prj) {
			bool modified = false; bool changed = false; bool removed = false;
			// Runs on every component of the circuit with a fresh _s14_ value; the out flags are
			// discarded.
			_f400_(circ._f30a_, circ, prj, null, new _c63_._s14_(), null, out modified, out changed, out removed, null);
		}
		static public void _f400_(FTComponent comp, _c64_ circ, _c63_ prj) {
			// Wraps the single component in a one-element collection built with the circuit's
			// _f1098_, so the same routine can be used.
			_c65_<FTComponent> comps = new _c65_<FTComponent>(1, circ._f1098_);
			comps.Add(comp);
			bool modified = false; bool changed = false; bool removed = false;
			_f400_(comps, circ, prj, null, new _c63_._s14_(), null, out modified, out changed, out removed, null);
		}
		static public _c65_<FTComponent> _f400_(_c65_<FTComponent> comps, _c64_ _f96d_, _c63_ prj, out bool _f53_, out bool _f977_, out bool _f979_, BackgroundWorker _f1494_) {
			// The outs are assigned first, as C# requires before they are passed on, and are then
			// overwritten by the forwarded call.
			_f53_ = false; _f977_ = false; _f979_ = false;
			return _f400_(comps, _f96d_, prj, null, new _c63_._s14_(), null, out _f53_, out _f977_, out _f979_, _f1494_);
		}
	}
}
