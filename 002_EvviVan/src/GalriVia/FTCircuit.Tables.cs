/*
 * Generates table content for circuit components and merges it into the component collection.
 * Parts-list text boxes get tab-separated lines, terminals get their position on their strip, and
 * switching-element tables are built as contact-image XML in memory, parsed into a temporary
 * circuit and merged in. _f2247_ runs the pipeline: it removes previously generated components,
 * except tables whose settings have update turned off, then passes the collection through a fixed
 * chain of stages. The chain stops as soon as a stage returns null. Exceptions are caught per
 * component, so one faulty component does not stop the others, and a BackgroundWorker's
 * CancellationPending is polled between components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GalriVia
{
	public partial class FTCircuit
	{
		/// <summary>
		/// Fills parts-list text boxes whose _f278f_ flag and PartsListSettings are set. It
		/// reconciles the ID list _f20b4_ with the string list _f20b5_, builds the header and data
		/// rows, then sorts, numbers and pages them, and stores the lines in _f2230_. Returns null
		/// on cancellation, otherwise the same collection.
		/// </summary>
		public static _cee_<FTComponent> _f222e_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, List<_c1eb_._c1f1_> _ff82_, SharedResources._c11f_ _ff9b_, string _f138f_, System.ComponentModel.BackgroundWorker _f2398_ = null)
		{
			foreach (FTComponent comp in comps)
			{
				try
				{
					if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f278f_ && comp.GraphProps.text_box.PartsListSettings != null)
					{
						// A null result tells the caller to abandon the whole pipeline.
						if (_f2398_ != null && _f2398_.CancellationPending) return null;
						// When IDs exist they win: the string list is rebuilt from them, so any
						// stale strings are replaced.
						if (comp.GraphProps.text_box.PartsListSettings._f20b4_ != null)
						{
							if (comp.GraphProps.text_box.PartsListSettings._f20b5_ == null) comp.GraphProps.text_box.PartsListSettings._f20b5_ = new List<string>();
							else comp.GraphProps.text_box.PartsListSettings._f20b5_.Clear();
							if (prj != null && prj._f32a9_ != null)
							{
								foreach (FTCircuit c in prj._f32a9_)
								{
									try
									{
										// Each project circuit whose ID is selected contributes
										// its _f3292_ string; a failure on one circuit is ignored
										// so the rest still get matched.
										if (comp.GraphProps.text_box.PartsListSettings._f20b4_.Contains(c.ID))
											comp.GraphProps.text_box.PartsListSettings._f20b5_.Add(prj._f32a9_._f3292_(c));
									}
									catch { }
								}
							}
							try
							{
								// ref_circ is handled separately, and only when there is no
								// project collection or _f20b8_ is false for it; it contributes
								// _f211c_ rather than _f3292_.
								if (prj == null || prj._f32a9_ == null || !prj._f32a9_._f20b8_(ref_circ))
									if (comp.GraphProps.text_box.PartsListSettings._f20b4_.Contains(ref_circ.ID))
										comp.GraphProps.text_box.PartsListSettings._f20b5_.Add(ref_circ._f211c_);
							}
							catch { }
						}
						else if (comp.GraphProps.text_box.PartsListSettings._f20b5_ != null)
						{
							// Only strings are present here, so the ID list is rebuilt by matching
							// each circuit's _f3292_ or _f3293_ string. This converts a name-based
							// selection into IDs.
							comp.GraphProps.text_box.PartsListSettings._f20b4_ = new List<long>();
							if (prj != null && prj._f32a9_ != null)
							{
								foreach (FTCircuit c in prj._f32a9_)
								{
									try
									{
										if (comp.GraphProps.text_box.PartsListSettings._f20b5_.Contains(prj._f32a9_._f3292_(c)))
											comp.GraphProps.text_box.PartsListSettings._f20b4_.Add(c.ID);
										else if (comp.GraphProps.text_box.PartsListSettings._f20b5_.Contains(prj._f32a9_._f3293_(c)))
											comp.GraphProps.text_box.PartsListSettings._f20b4_.Add(c.ID);
									}
									catch { }
								}
							}
							try
							{
								// ref_circ matches on either _f211c_ or its description.
								if (prj == null || prj._f32a9_ == null || !prj._f32a9_._f20b8_(ref_circ))
									if (comp.GraphProps.text_box.PartsListSettings._f20b5_.Contains(ref_circ._f211c_) || comp.GraphProps.text_box.PartsListSettings._f20b5_.Contains(ref_circ.description))
										comp.GraphProps.text_box.PartsListSettings._f20b4_.Add(ref_circ.ID);
							}
							catch { }
						}
						bool mergeSameTitles = true;
						string link = ref_circ._f2141_(prj);
						List<FTCircuit> circuits;
						// _f20fc_ returns the column keys in display order, and through its out
						// parameter the circuits that supply the rows.
						List<string> keyNames = comp.GraphProps.text_box.PartsListSettings._f20fc_(ref_circ, prj, link, out circuits);
						keyNames.Remove(FTConst._f2f8b_);
						// Keys or titles listed here always get their own column. _f2211_ receives
						// this map, and a false result from it triggers a rebuild of the columns
						// with the map as it then stands.
						Dictionary<string, bool> splitKeys = new Dictionary<string, bool>();
						// Each pass starts from empty headers, widths and rows, so a retry never
						// mixes output from an earlier column layout.
						while (true)
						{
							List<string> str_data_lines = new List<string>();
							StringBuilder sb = new StringBuilder();
							List<int> widths = new List<int>(keyNames.Count);
							int j = 0;
							Dictionary<string, int> key_cols = new Dictionary<string, int>(keyNames.Count);
							Dictionary<string, int> title_cols = new Dictionary<string, int>(keyNames.Count);
							// Keys that share a displayed title share one column. Example: keys A,
							// B, C titled Name, Qty, Name give A→0, B→1, C→0, so j ends at 2 and
							// the header is "Name\tQty".
							foreach (String key_name in keyNames)
							{
								if (!key_cols.ContainsKey(key_name))
								{
									string title_name = SharedResources._f25b8_(key_name, link);
									// The title from _ff9b_ overrides the default one; tabs are
									// trimmed because tab separates cells.
									if (_ff9b_ != null && _ff9b_._f1917_.ContainsKey(key_name)) title_name = _ff9b_._f1917_[key_name].Trim(new char[] { '\t' });
									if (mergeSameTitles && title_cols.ContainsKey(title_name) && !splitKeys.ContainsKey(key_name) && !splitKeys.ContainsKey(title_name))
									{
										key_cols[key_name] = title_cols[title_name];
									}
									else
									{
										if (mergeSameTitles && title_cols.ContainsKey(title_name) && !splitKeys.ContainsKey(key_name) && !splitKeys.ContainsKey(title_name))
											key_cols[title_name] = j;
										if (mergeSameTitles)
											title_cols[title_name] = j;
										key_cols[key_name] = j++;
										// One width is added per new column, 0 when none is saved,
										// so widths[i] matches column i.
										try
										{
											int wdth = 0;
											if (comp.GraphProps.text_box.PartsListSettings.parts_list_column_width != null)
												comp.GraphProps.text_box.PartsListSettings.parts_list_column_width.TryGetValue(key_name, out wdth);
											widths.Add(wdth);
										}
										catch { }
										sb.Append(title_name + "\t");
									}
								}
							}
							comp.GraphProps.text_box.PartsListSettings._f20f1_ = widths.ToArray();
							// The header is always the first line, with trailing empty cells
							// trimmed.
							str_data_lines.Add(sb.ToString().TrimEnd(new char[] { '\t' }));
							Hashtable ht = new Hashtable();
							List<string[]> rows = new List<string[]>();
							bool retry = false;
							foreach (FTCircuit circ in circuits)
							{
								// j is the column count and key_cols maps keys to columns. Rows
								// collected this way carry one cell beyond the displayed columns,
								// and that cell is dropped when lines are written.
								if (!_f2211_(circ, j, key_cols, ht, rows, _ff82_, _f138f_, comp.GraphProps.text_box.PartsListSettings._f20f5_, 
									comp.GraphProps.text_box.PartsListSettings.user_attribs_override_catalog_data, _ff9b_, true, splitKeys))
								{
									if (mergeSameTitles)
									{
										retry = true;
										break;
									}
								}
							}
							if (retry)
								continue;
							int group_col = -1;
							// Sorting and numbering happen only when the configured sort key names
							// an existing column. Each is in its own try, so numbering still runs
							// if sorting throws.
							if (group_col < 0 && comp.GraphProps.text_box.PartsListSettings._f20f2_ != null && key_cols.ContainsKey(comp.GraphProps.text_box.PartsListSettings._f20f2_))
							{
								try
								{
									group_col = key_cols[comp.GraphProps.text_box.PartsListSettings._f20f2_];
									IComparer<string[]> comparer = new _c103_(group_col, comp.GraphProps.text_box.PartsListSettings._f20f3_, comp.GraphProps.text_box.PartsListSettings._f20f6_);
									rows.Sort(comparer);
								}
								catch { }
								try
								{
									if (key_cols.ContainsKey(FTConst._f2f95_))
									{
										// The number column is overwritten with 1..n in the sorted
										// order.
										int numberCol = key_cols[FTConst._f2f95_];
										if (numberCol >= 0)
										{
											int k = 1;
											foreach (string[] st in rows)
											{
												st[numberCol] = k.ToString();
												++k;
											}
										}
									}
								}
								catch { }
							}
							bool paged = false;
							// The total row count is recorded before paging, so it counts every
							// row, not just the current page.
							comp.GraphProps.text_box.PartsListSettings._f20ac_ = rows.Count;
							// _f1b2f_ is rows per page and ref_circ._f1570_ the zero-based page
							// index. Example: 25 per page on page 2 skips 50, so 60 rows leave
							// rows 50–59, while 40 rows leave none.
							if (comp.GraphProps.text_box.PartsListSettings._f1b2f_ > 0)
							{
								if (ref_circ._f1570_ > 0)
								{
									int skip = ref_circ._f1570_ * comp.GraphProps.text_box.PartsListSettings._f1b2f_;
									if (skip > rows.Count) rows.Clear();
									else rows.RemoveRange(0, skip);
									paged = true;
								}
								// Trims the remaining rows to a single page.
								if (rows.Count > comp.GraphProps.text_box.PartsListSettings._f1b2f_)
									rows.RemoveRange(comp.GraphProps.text_box.PartsListSettings._f1b2f_, rows.Count - comp.GraphProps.text_box.PartsListSettings._f1b2f_);
							}
							foreach (string[] stf in rows)
							{
								// Drops the trailing extra cell of each row.
								string[] stx = new string[stf.Length - 1];
								for (int i = 0; i < stx.Length; i++) stx[i] = stf[i];
								string str = string.Join("\t", stx).TrimEnd(new char[] { '\t' });
								if (!str.Contains("\n")) str_data_lines.Add(str); else
								{
									try
									{
										for (int k = 0; true; ++k)
										{
											string new_str = k > 0 ? "\u00b6" : "";
											bool hasMore = false;
											foreach (string s in stx)
											{
												if (s != null && s.Contains("\n"))
												{
													string[] ss = s.Split(new char[] { '\n' });
													if (ss.Length > k)
													{
														new_str = new_str + ss[k] + "\t";
														hasMore = true;
													}
													else
														new_str += "\t";
												}
												else new_str += k < 1 ? s + "\t" : "\t";
											}
											if (!hasMore) break;
											str_data_lines.Add(new_str.TrimEnd(new char[] { '\t' }));
										}
									}
									catch { str_data_lines.Add(str); }
								}
							}
							// An empty page beyond the first clears the text entirely rather than
							// showing only a header.
							if (paged && rows.Count < 1)
								comp.GraphProps.text_box._f2230_ = null;
							else comp.GraphProps.text_box._f2230_ = str_data_lines.ToArray();
							// A pass without a retry leaves the loop.
							break;
						}
						// Copies the font, style, height and colour from the list settings into
						// the text box.
						comp.GraphProps.text_box.font_name = comp.GraphProps.text_box.PartsListSettings.font_name;
						comp.GraphProps.text_box._fae0_ = comp.GraphProps.text_box.PartsListSettings._fae0_;
						comp.GraphProps.text_box.height = comp.GraphProps.text_box.PartsListSettings._fadf_;
						comp.GraphProps.text_box.color = comp.GraphProps.text_box.PartsListSettings._fae1_;
						// Alignment is set from the two flags (2 when set, 1 otherwise) only for
						// the _f2759_ call, then set to Left and Top afterwards.
						comp.GraphProps.text_box._f278c_ = (FTComponent.ComponentGraphics._f273a_)(comp.GraphProps.text_box.PartsListSettings._f518_ ? 2 : 1);
						comp.GraphProps.text_box._f278d_ = (FTComponent.ComponentGraphics._f273b_)(comp.GraphProps.text_box.PartsListSettings._f519_ ? 2 : 1);
						comp.GraphProps._f2759_();
						comp.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Left;
						comp.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Top;
					}
				}
				catch { }
			}
			return comps;
		}

		/// <summary>
		/// Sets Terminal.position for each terminal component from its strip. The strip is looked
		/// up in circ first, then in the project when circ belongs to the project collection. A
		/// positive strip index is kept, and anything else becomes 0. A Monitor lock on circ
		/// serialises concurrent calls for the same circuit.
		/// </summary>
		public static void _f2238_(FTComponent[] comps, FTCircuit circ, FTProject prj, System.ComponentModel.BackgroundWorker _f2398_)
		{
			bool lockTaken = false;
			FTCircuit lockObject = null;
			try
			{
				// Enter with ref lockTaken means finally calls Exit only if the lock was actually
				// acquired, including after the early return on cancellation.
				System.Threading.Monitor.Enter(lockObject = circ, ref lockTaken);
				foreach (FTComponent comp in comps)
				{
					if (_f2398_ != null && _f2398_.CancellationPending)
						return;
					if (comp._f26c6_ == FTObject.ObjectType.Terminal && comp.Terminal != null)
					{
						// stripCircuit starts as circ; the project lookup replaces it through its
						// out parameter.
						FTCircuit stripCircuit = circ;
						FTComponent strip = circ._f159e_(comp.Terminal._f2a99_, prj);
						if (strip == null && prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
							strip = prj._f159e_(comp.Terminal._f2a99_, out stripCircuit);
						if (strip != null && stripCircuit != null)
						{
							if (strip.TerminalStrip != null && strip.TerminalStrip.terminals != null)
							{
								int position = strip.TerminalStrip._f2aa0_(comp.ID);
								if (position > 0) comp.Terminal.position = position;
								else comp.Terminal.position = 0;
							}
						}
						else
							comp.Terminal.position = 0;
					}
				}
			}
			finally
			{
				if (lockTaken)
					System.Threading.Monitor.Exit(lockObject);
			}
		}

		/// <summary>
		/// Regenerates all generated tables for the collection. _f69_ reports whether anything
		/// changed: it is set by _f225e_ or when the component count differs afterwards.
		/// </summary>
		public static _cee_<FTComponent> _f2247_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, out bool _f69_, SharedResources._c11f_ _ff9b_, Hashtable _f1391_, double contact_image_font_size, System.ComponentModel.BackgroundWorker _f2398_ = null)
		{
			_f69_ = false;

			// Builds the lookup table when none is supplied, from the project or the circuit
			// alone. Later stages resolve references through it; _f2251_, for example, looks up
			// _f802_ keys in it.
			if (_f1391_ == null)
				if (prj != null && prj._f32a9_ != null) _f1391_ = prj._f2133_(ref_circ);
				else _f1391_ = ref_circ._f2133_();
			int count_orig = comps.Count;
			try
			{
				//RESET ANY EXISTING TABLES AND CONNECTS
				Dictionary<long, bool> keptTables = new Dictionary<long, bool>();
				foreach (FTComponent comp in comps)
					if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2792_ && comp._f2a36_ != null && comp.GraphProps.text_box._f2788_ != null && !comp.GraphProps.text_box._f2788_.update)
						keptTables[comp._f2a36_.ID] = true;
				_cee_<FTComponent> toRemove = new _cee_<FTComponent>();
				foreach (FTComponent comp in comps)
				{
					// _f2a4e_ marks generated components, and _f2249_ sets it on each table it
					// merges. Any such component not kept is removed together with its _f2a35_
					// children and detached from its group parent.
					if (comp._f2a4e_ && !keptTables.ContainsKey(comp.ID))
						toRemove.Add(comp);
				}
				foreach (FTComponent comp in toRemove)
				{
					if (comp._f2a35_ != null)
					{
						foreach (FTComponent c in comp._f2a35_)
							comps.Remove(c);
					}
					comps.Remove(comp);
					if (comp.GroupParent != null)
						comp.GroupParent._f2a35_.Remove(comp);
				}
				// Each stage receives the collection returned by the previous one, and a null from
				// any stage makes the whole call return null.
				comps = _f223c_(comps, ref_circ, prj, _f1391_, _ff9b_, _f2398_);
				if (comps == null) return null;
				comps = _f2264_(comps, ref_circ, prj, _f1391_, _ff9b_, _f2398_);
				if (comps == null) return null;
				comps = _f226e_(comps, ref_circ, prj, _f1391_, _ff9b_, _f2398_);
				if (comps == null) return null;
				comps = BuildConnectionLists(comps, ref_circ, prj, _f1391_, _ff9b_, _f2398_);
				if (comps == null) return null;
				comps = _f224a_(comps, ref_circ, prj, _f1391_, _ff9b_, contact_image_font_size, _f2398_);
				if (comps == null) return null;
				comps = _f2260_(comps, ref_circ, prj, _f1391_, _ff9b_, _f2398_);
				if (comps == null) return null;
				comps = _f225e_(comps, ref_circ, prj, _f1391_, _ff9b_, ref _f69_, _f2398_);
				if (comps == null) return null;
				// This count check alone misses cases where tables were removed and the same
				// number regenerated.
				if (comps.Count != count_orig) _f69_ = true;
			}
			catch { }
			// If an exception escapes the stages, whatever collection stood at that point is
			// returned.
			return comps;
		}

		/// <summary>
		/// Merges the parsed table circuit into new_comps, fitted to comp's position, scale,
		/// rotation, layer and group. The table is the last component flagged _f2a4b_; when there
		/// is none, nothing is added.
		/// </summary>
		private static void _f2249_(FTCircuit ref_circ, _cee_<FTComponent> new_comps, FTComponent comp, double _f223f_, double _f2240_, FTCircuit table_circ, bool ellipsis)
		{
			table_circ.file_name = ref_circ.file_name + ".table_tmp";
			FTComponent tableComp = null;
			foreach (FTComponent comp2 in table_circ.Components)
				if (comp2._f2a4b_)
					tableComp = comp2;
			if (tableComp != null)
			{
				// For every temporary component, text gets an ellipsis, selection is copied from
				// comp, and the current origin, extent, scales and rotation are saved into the
				// _f27xx_ fields.
				foreach (FTComponent comp2 in table_circ.Components)
				{
					if (comp2._f26c6_ == FTObject.ObjectType.Text && comp2.GraphProps.text_box != null)
						comp2.GraphProps.text_box.ellipsis = true;
					if (comp.GraphProps.state == FTComponent.ComponentGraphics.State.Selected)
						comp2.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
					comp2.GraphProps._f2720_ = comp2.GraphProps.origin;
					comp2.GraphProps._f2721_ = comp2.GraphProps.extent;
					comp2.GraphProps._f272e_ = comp2.GraphProps._f0_;
					comp2.GraphProps._f272f_ = comp2.GraphProps._f1_;
					comp2.GraphProps._f2731_ = comp2.GraphProps.rotation;
				}
				RectangleD realExtent = tableComp.GraphProps.GetRealExtent();
				// The stored width is corrected only when it differs from the real extent by more
				// than 5 units.
				if (Math.Abs(tableComp.GraphProps.extent.Width - realExtent.Width) > 5)
					tableComp.GraphProps.extent.Width = realExtent.Width;
				// Marks the table as generated, so the next reset in _f2247_ removes it unless it
				// is kept.
				tableComp._f2a4e_ = true;
				tableComp._f64e_ = false;
				// comp is resized to the table size divided by its scale, so that after scaling it
				// covers the table. Example: a 200×100 table with scales 2 and 1 gives an extent
				// of 100×100.
				comp.GraphProps._f275d_(new RectangleD(0d, 0d, tableComp.GraphProps.extent.Width / _f223f_,
					tableComp.GraphProps.extent.Height / _f2240_));
				double height = comp.GraphProps.extent.Height;
				// Mirroring follows the sign of comp's scales, and the table is rotated about its
				// own centre.
				tableComp._f2a5b_(tableComp, (int)Math.Sign(comp.GraphProps._f0_), (int)Math.Sign(comp.GraphProps._f1_), comp.GraphProps.rotation, 
					tableComp.GraphProps.center.X, tableComp.GraphProps.center.Y, true, true);
				// Moves the table to comp's scaled top-left corner, computed as the centre minus
				// half the extent times the scale.
				tableComp.GraphProps._f2762_(comp.GraphProps.center.X - comp.GraphProps.extent.Width / 2.0 * _f223f_, comp.GraphProps.center.Y - height / 2.0 * _f2240_);
				tableComp.GraphProps.layer = comp.GraphProps.layer;
				if (FTCompare._f2fe3_(comp.GraphProps.color, Color.Transparent) && comp.GraphProps.text_box != null && !FTCompare._f2fe3_(comp.GraphProps.text_box.color, Color.Black))
					tableComp.GraphProps.color = comp.GraphProps.text_box.color;
				new_comps.AddRange(table_circ.Components);
				// This link is what keptTables reads in _f2247_.
				comp._f2a36_ = tableComp;
				if (comp.GroupParent != null)
				{
					tableComp.GroupParent = comp.GroupParent;
					comp.GroupParent._f2a35_.Add(tableComp);
				}
			}
		}

		/// <summary>
		/// Runs in two passes. The first creates or places a SwitchingElementsTable placeholder for
		/// each component whose connector has kind _e1d4_. The second turns each visible
		/// placeholder into a real table through the XML template. New components are appended only
		/// at the end, so placeholders created in the first pass are not filled until a later run.
		/// </summary>
		private static _cee_<FTComponent> _f224a_(_cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj, Hashtable _f1391_, SharedResources._c11f_ _ff9b_, double _fadf_, System.ComponentModel.BackgroundWorker _f2398_)
		{
			try
			{
				_cee_<FTComponent> new_comps = new _cee_<FTComponent>();
				bool showTables = ref_circ._f2022_;
				foreach (FTComponent comp in comps)
				{
					try
					{
						if (comp._f2ade_ != null && comp._f2ade_._f2a28_)
						{
							FTConnector ftconn = comp._f2afd_();
							if (ftconn != null && ftconn._f1d68_ == FTObject._c297_._e1d4_)
							{
								FTComponent table_comp = ftconn._f2b1b_;
								if (table_comp != null)
								{
									// A negative origin means the table has not been placed yet;
									// it goes to the label position below comp, shifted 30 units
									// left.
									if (table_comp.GraphProps.origin.X < 0 || table_comp.GraphProps.origin.Y < 0)
									{
										table_comp.GraphProps.origin = FindLabelPosition(comps, comp, 0.5, 1.0, 0, 20, 0, 1);
										table_comp.GraphProps.origin.X -= 30;
									}
									table_comp.GraphProps.visible = showTables;
								}
								else if (showTables)
								{
									FTComponent ftcomp = new FTComponent(FTObject.ObjectType.Table);

									ftcomp.GraphProps.origin = FindLabelPosition(comps, comp, 0.5, 1.0, 0, 20, 0, 1);
									ftcomp.GraphProps.origin.X -= 30;
									ftcomp.GraphProps.extent.Width = 10;
									ftcomp.GraphProps.extent.Height = 10;
									ftcomp.GraphProps.layer = ref_circ._f2098_ ? comp.GraphProps.layer : ref_circ._f2097_;
									string[] NoTable = new string[] { comp.designation + "SwitchingElementsTable" };
									ftcomp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(NoTable, "Arial", _fadf_,
										FontStyle.Regular, 0, Color.Black, FTComponent.ComponentGraphics._f273a_.Center, FTComponent.ComponentGraphics._f273b_.Top,
										FTComponent.ComponentGraphics.FTTextBox.TextType.SwitchingElementsTable);
									ftcomp.GraphProps.text_box.SwitchingElementsTable._fadf_ = _fadf_;
									// The placeholder stores the connector ID, and the connector
									// and placeholder are linked in both directions.
									ftcomp.GraphProps.text_box._f2785_ = new long[] { ftconn.ID };
									new_comps.Add(ftcomp);

									ftconn._f2b1b_ = ftcomp;
									ftcomp._f2a75_ = ftconn;
								}
							}
						}
					}
					catch { }
				}
				foreach (FTComponent comp in comps)
				{
					try
					{
						if (comp.GraphProps.visible && comp.GraphProps.text_box != null && comp.GraphProps.text_box._f26ea_
							&& comp.GraphProps.text_box.SwitchingElementsTable != null)
						{
							if (_f2398_ != null && _f2398_.CancellationPending) return null;
							List<string> contactLines = new List<string>();
							FTCircuit._cff_ tableSettings = comp.GraphProps.text_box.SwitchingElementsTable;
							object ftobj = comp._f2a75_;
							if (ftobj is FTConnector)
							{
								FTConnector ftconn = (FTConnector)ftobj;
								FTComponent ftcomp = ftconn.component;
								if (ftcomp._f2ae7_ != null && ftcomp._f2ae7_._f2a98_ != null)
								{
									int pinCount = 0;
									foreach (FTComponent._c138_._c139_ pin in ftcomp._f2ae7_._f2a98_)
									{
										// Numeric pin names are padded to 8 digits so that string
										// sorting orders them numerically: "2" becomes "00000002"
										// and sorts before "00000010". Non-numeric names are
										// lower-cased.
										string sortpinname = pin.pin1.ToLower();
										int intsortpin;
										if (int.TryParse(sortpinname, out intsortpin))
											sortpinname = intsortpin.ToString("D8");
										string s1 = pin.pin1;
										string s2 = pin.pin2;
										string s3 = pin.pin3;
										string s4 = pin._f2a97_;
										string sCat = pin._fcd1_;
										// Fields are sort key, designation, category, pin1–pin3,
										// link and link-refs, at indices 0–7; the XML writer below
										// reads indices 2–7.
										string str = sortpinname + "\t" + _f2252_(ftcomp.designation) + "\t" + _f2252_(sCat)
											+ "\t" + s1 + "\t" + s2 + "\t" +
											s3 + "\t" + s4 + "\t" + pin._f7c_;
										// Angle brackets would break the XML attributes these
										// fields end up in.
										str = str.Replace("<", "-");
										str = str.Replace(">", "-");
										contactLines.Add(str);
										++pinCount;
									}
									// A component with no pins hides its table and skips it, so
									// the line added here is never written.
									if (pinCount < 1)
									{
										contactLines.Add("zzz\t" + ftcomp.designation + "\t" + FTConst._f2fb7_ + "\t#\t#\t#\t#");
										comp.GraphProps.visible = false;
										continue;
									}
								}
								else
								{
									comp.GraphProps.visible = false;
									continue;
								}
							}
							contactLines.Sort();
							double scaleX = Math.Abs(comp.GraphProps._f0_);
							double scaleY = Math.Abs(comp.GraphProps._f1_);
							// The template is processed line by line. Existing styles sections are
							// skipped, a generated styles section is inserted before the tables
							// section, each <table line gets scale attributes and is followed by
							// the contacts, and all other lines are copied unchanged.
							string xml_path = System.IO.Path.Combine(SharedResources._f2597_, "contact-image.xml");
							string[] file_texts = SharedResources._f25a4_(xml_path);
							int line_num = 0;
							FTCircuit table_circ = null;
							using (MemoryStream ms = new MemoryStream())
							{
								using (StreamWriter sw = new StreamWriter(ms))
								{
									bool matching_style_section = false;
									while (true)
									{
										string line = file_texts[line_num];
										if (matching_style_section && line.Contains("</section>"))
										{
											matching_style_section = false; ++line_num;
										}
										else if (matching_style_section || line.Contains("<section type=\"styles\""))
										{
											matching_style_section = true; ++line_num;
										}
										else
										{
											if (line.Contains("~"))
											{
												// Only the first ~word token on a line is
												// translated, although every occurrence of that
												// token is replaced.
												Match m = System.Text.RegularExpressions.Regex.Match(line, @"(~\w*)");
												if (m.Success && m.Groups.Count > 1)
													line = line.Replace(m.Groups[1].ToString(), SharedResources.TransProg(m.Groups[1].ToString()));
											}
											if (line.Contains("<section type=\"tables\""))
											{
												sw.WriteLine("<section type=\"styles\">");
												StringBuilder attrs = new StringBuilder();

												sw.Write("<style name=\"link\" ");
												attrs.Append("font=\"" + tableSettings.font_name + "\" ");
												attrs.Append("height=\"8\" ");
												attrs.Append("style=\"" + _c1eb_._f3760_(tableSettings._fae0_) + "\" ");
												// Colours are written as 8-digit ARGB hex, for
												// example opaque black as #FF000000.
												attrs.Append("color=\"" + string.Format("#{0:X8}", tableSettings._fae1_.ToArgb()) + "\" ");
												attrs.Append("grid-color=\"" + string.Format("#{0:X8}", tableSettings._fae2_.ToArgb()) + "\" ");
												sw.Write(attrs);
												sw.WriteLine("/>");
												attrs = new StringBuilder();
												sw.Write("<style name=\"conn-descr\" ");
												attrs.Append("font=\"" + tableSettings.font_name + "\" ");
												attrs.Append("height=\"8\" ");
												attrs.Append("style=\"" + _c1eb_._f3760_(tableSettings._fae0_) + "\" ");
												attrs.Append("color=\"" + string.Format("#{0:X8}", tableSettings._fae1_.ToArgb()) + "\" ");
												attrs.Append("grid-color=\"" + string.Format("#{0:X8}", tableSettings._fae2_.ToArgb()) + "\" ");
												sw.Write(attrs);
												sw.WriteLine("/>");
												sw.WriteLine("</section>");
												sw.WriteLine(line);
												++line_num;
											}
											else if (line.Contains("<table "))
											{
												double cell_space = 1.0;
												double line_space = 1.0;
												// Scales the table by font height over the styles'
												// height of 8. Example: height 12 gives 1.5, so with
												// scaleX 2 exp-scale-x becomes 3.
												double ex_scale = (double)(tableSettings._fadf_) / 8.0;
												line = line.Replace("<table ", "<table "
													+ string.Format(SharedResources._f3a_, "exp-scale-x=\"{0}\" "
													+ "exp-scale-y=\"{1}\" "
													+ "line-space=\"{2}\" "
													+ "cell-space=\"{3}\" ",
													new object[] { scaleX * ex_scale, scaleY * ex_scale, line_space, cell_space }));
												sw.WriteLine(line);
												if (contactLines != null && contactLines.Count > 0)
												{
													sw.WriteLine("<contacts>");
													for (int i = 0; i < contactLines.Count; ++i)
													{
														string[] entries = contactLines[i].Split(new char[] { '\t' });
														// Lines with fewer than 8 fields are skipped; the
														// sort key and designation are never written.
														if (entries.Length > 7)
															sw.WriteLine("<contact type=\"" + entries[2] + "\" pin1=\"" + entries[3] + "\" pin2=\"" + entries[4] + "\" pin3=\"" + entries[5] + "\" link=\"" + entries[6] + "\" link-refs=\"" + entries[7] + "\" />");
													}
													sw.WriteLine("</contacts>");
												}
												++line_num;
											}
											else
											{
												sw.WriteLine(line);
												if (++line_num >= file_texts.Length) break;
											}
										}
									}
									// Flushing and rewinding are needed before the parser reads
									// the same stream from the start.
									sw.Flush();
									ms.Position = 0;
									FTTable._c221_ tableParser = new FTTable._c221_();
									// The parser returns a new stream or null. _c1eb_ loads that
									// stream and, only on success, produces the table circuit.
									MemoryStream memstr = tableParser._f3bf5_(ms, false);
									if (memstr != null)
									{
										_c1eb_ psh = new _c1eb_(null);
										psh._f3723_ = true;
										psh._f371f_ = true;
										if (psh._f3740_(memstr))
											table_circ = psh._f384a_(null, null);

									}
								}
							}
							if (table_circ != null)
								_f2249_(ref_circ, new_comps, comp, scaleX, scaleY, table_circ, false);
						}
					}
					catch { }
				}
				// All generated components are appended only after both passes.
				if (new_comps.Count > 0)
					comps.AddRange(new_comps);
			}
			catch { }
			return comps;
		}
		/// <summary>
		/// Returns a component's description via DKI. When the description is empty, it follows the
		/// _f802_ reference through the lookup table recursively. It returns "" when nothing is
		/// found or an exception occurs.
		/// </summary>
		private static string _f2251_(FTComponent comp, Hashtable _f1391_, SharedResources._c11f_ _ff9b_)
		{
			try
			{
				if (!string.IsNullOrEmpty(comp.DKI.description))
					return comp.DKI._f2aac_(_ff9b_);
				if (comp._f2a86_._f802_ > 0 && _f1391_.ContainsKey(comp._f2a86_._f802_) && _f1391_[comp._f2a86_._f802_] is FTComponent)
					return _f2251_((FTComponent)_f1391_[comp._f2a86_._f802_], _f1391_, _ff9b_);
			}
			catch { }
			return "";
		}

		//can't use tabs chars in designation target or title, as they are used for assignments
		private static string _f2252_(string str)
		{
			// Null and empty inputs both yield "".
			if (string.IsNullOrEmpty(str)) return "";
			return str.Trim(new char[] { '\t' });
		}
	}
}
