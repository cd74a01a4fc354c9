/*
 * Builds tube and wiring connection lists for list components in a circuit and supplies small
 * queries over the circuit's components. BuildConnectionLists first collects the wires carried by
 * cables and the flagged lines found in the project's circuits, or in the circuit alone. For each
 * list component, it syncs the sheet selection, builds one tab-separated row per line, sorts the
 * rows and cuts out the current page. It then expands an XML template with those rows, renders the
 * result into a circuit through _c1eb_, and hands that circuit to _f2249_. The shared lookup table
 * holds lines and connectors under their positive IDs and circuits under negated IDs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using System.ComponentModel;

namespace GalriVia
{
	public partial class FTCircuit
	{
		#region methods

		//-- Build the list -----------------------------------------------------------------
		private static _cee_<FTComponent> BuildConnectionLists(_cee_<FTComponent> comps,
		                                                        FTCircuit ref_circ,
		                                                        FTProject prj,
		                                                        Hashtable lookup,
		                                                        SharedResources._c11f_ language,
		                                                        BackgroundWorker worker)
        {
			// Everything runs inside a catch-all, so a failure still returns comps; attributes and
			// list settings already written on its members stay changed, while rendered components
			// collected so far are dropped. Cancellation is the one case that returns null.
			try
			{
				// Both maps are keyed by line ID and hold the circuit where the line was found;
				// lines only holds _f2657_ lines and tube_lines only _f2654_ lines.
				Dictionary<long, FTCircuit> lines = new Dictionary<long, FTCircuit>();
				Dictionary<long, FTCircuit> tube_lines = new Dictionary<long, FTCircuit>();
				// Maps each cable wire's _f104a_ to the ID of the cable carrying it, so a line
				// counts as wired when its own ID appears here.
				Dictionary<long, long> used_wires = new Dictionary<long, long>();
				// Groups components under their FTConst._f2fab_ attribute value; _f227c_ reads it
				// later to resolve components flagged _f26e3_.
				Dictionary<string, List<FTComponent>> usage = new Dictionary<string, List<FTComponent>>();
				FTComponent[] cables;
				// A failure while reading cables is ignored and leaves used_wires partly filled,
				// so fewer lines qualify below.
				try
				{
					//Find used wires
					if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ)) cables = prj._f32a9_._f229b_();
					else cables = ref_circ._f229b_();
					// Project cables are used when the project contains ref_circ, otherwise only
					// this circuit's Cable components.
					if (cables != null && cables.Length > 0)
					{
						foreach (FTComponent c in cables)
						{
							if (c.Cable != null && c.Cable.wires != null)
							{
								foreach (FTComponent._c13e_._c13f_ w in c.Cable.wires)
								{
									// When two cables carry the same wire ID, the first cable
									// found keeps the entry.
									if (!used_wires.ContainsKey(w._f104a_)) used_wires.Add(w._f104a_, c.ID);
								}
							}
						}
					}
				}
				catch { }
				
				//-- Externals -----------------------------------------------------------
				//Find used lines & refs from other circuits
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
				{
					//is part of a project
					foreach (FTCircuit circ in prj._f32a9_)
					{
						// ref_circ is scanned in the loop below, so its lines are recorded against
						// ref_circ.
						if (circ == ref_circ) continue;					 
						foreach (FTComponent cmp in circ.Components)
						{
							// A component counts as used when its own connector line or the line
							// on the far side of its connection carries either flag, but only the
							// connector's own line is recorded.
							bool external_usage = false;
							foreach (FTConnector c in cmp)
							{
								if (c.connection != null && c.line != null && c.line._f2657_)
								{
									external_usage = true;
									// A line is recorded only with a designation and when it is
									// either marked for the lists or carried by a cable wire.
									if (!string.IsNullOrEmpty(c.line.designation) && (c.line.display_in_tube_or_wiring_lists || used_wires.ContainsKey(c.line.ID))) lines.Add(c.line.ID, circ);
								}
								else if (c.connection != null && c.connection.line != null && c.connection.line._f2657_) external_usage = true;
								if (c.connection != null && c.line != null && c.line._f2654_)
								{
									external_usage = true;
									if (!string.IsNullOrEmpty(c.line.designation) && (c.line.display_in_tube_or_wiring_lists || used_wires.ContainsKey(c.line.ID))) tube_lines.Add(c.line.ID, circ);
								}
								else if (c.connection != null && c.connection.line != null && c.connection.line._f2654_) external_usage = true;
							}
							if (external_usage)
							{
								// The else belongs to the ContainsKey test, so a component is
								// added to an existing group at most once, and components with an
								// empty value are left out.
								string eID = cmp._f2669_(FTConst._f2fab_);
								if (!string.IsNullOrEmpty(eID))
									if (!usage.ContainsKey(eID)) usage.Add(eID, new List<FTComponent>(new FTComponent[] { cmp }));
									else if (!usage[eID].Contains(cmp)) usage[eID].Add(cmp);
							}
						}
					}
				}
				//Find used lines & refs from this circuit
				foreach (FTComponent cmp in ref_circ.Components)
				{
					// Same scan as for the other circuits, with ref_circ recorded as the owning
					// circuit.
					bool internal_usage = false;
					foreach (FTConnector c in cmp)
					{
						if (c.connection != null && c.line != null && c.line._f2657_)
						{
							internal_usage = true;
							if (!string.IsNullOrEmpty(c.line.designation) && (c.line.display_in_tube_or_wiring_lists || used_wires.ContainsKey(c.line.ID))) lines.Add(c.line.ID, ref_circ);
						}
						else if (c.connection != null && c.connection.line != null && c.connection.line._f2657_) internal_usage = true;
						if (c.connection != null && c.line != null && c.line._f2654_)
						{
							internal_usage = true;
							if (!string.IsNullOrEmpty(c.line.designation) && (c.line.display_in_tube_or_wiring_lists || used_wires.ContainsKey(c.line.ID))) tube_lines.Add(c.line.ID, ref_circ);
						}
						else if (c.connection != null && c.connection.line != null && c.connection.line._f2654_) internal_usage = true;
					}
					if (internal_usage)
					{
						string eID = cmp._f2669_(FTConst._f2fab_);
						if (!string.IsNullOrEmpty(eID))
							if (!usage.ContainsKey(eID)) usage.Add(eID, new List<FTComponent>(new FTComponent[] { cmp }));
							else if (!usage[eID].Contains(cmp)) usage[eID].Add(cmp);
					}
				}
				// Keys are copied to arrays so each list component can pass them through _f2274_,
				// which gives the order the rows are built in.
				long[] keys = new long[lines.Keys.Count];
				lines.Keys.CopyTo(keys, 0);
				long[] tube_keys = new long[tube_lines.Keys.Count];
				tube_lines.Keys.CopyTo(tube_keys, 0);
				//-- Update list components -------------------------------------------------------
				_cee_<FTComponent> new_comps = new _cee_<FTComponent>();
				foreach (FTComponent cmp in comps)
				{
					try
					{
						// Only components whose text box has _f2795_ or _f2796_ set and carries a
						// ConnectionList are turned into lists; all others pass through untouched.
						if (cmp.GraphProps.text_box != null &&
							(cmp.GraphProps.text_box._f2795_ || cmp.GraphProps.text_box._f2796_) &&
							cmp.GraphProps.text_box.ConnectionList != null)
						{
							// Returning null discards new_comps, so callers must treat null as
							// cancelled.
							if (worker != null && worker.CancellationPending) { return null; }

							//-------------------------------------------------------
							//Sync
							if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_ != null)
							{
								if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_ == null)
									cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_ = new List<string>();
								else
									cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Clear();
								if (prj != null && prj._f32a9_ != null)
								{
									//Get the names from sheets
									foreach (FTCircuit sel_circ in prj._f32a9_)
									{
										try
										{
											if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_.Contains(sel_circ.ID))
												cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Add(prj._f32a9_._f3292_(sel_circ));
										}
										catch { }
									}
								}
								try
								{
									// A circuit outside the project can still select itself, and
									// its _f211c_ is then listed by name.
									if (prj == null || prj._f32a9_ == null || !prj._f32a9_._f20b8_(ref_circ))
										if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_.Contains(ref_circ.ID))
											cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Add(ref_circ._f211c_);
								}
								catch { }
							}
							else if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_ != null)
							{
								// With only names stored, IDs are rebuilt by matching each sheet's
								// _f3292_ or _f3293_ text, so either form of a sheet name selects
								// it.
								cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_ = new List<long>();
								if (prj != null && prj._f32a9_ != null)
								{
									//Get the ids from sheets
									foreach (FTCircuit sel_circ in prj._f32a9_)
									{
										try
										{
											if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Contains(
												prj._f32a9_._f3292_(sel_circ)))
												cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_.Add(sel_circ.ID);
											else if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Contains(
												prj._f32a9_._f3293_(sel_circ)))
												cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_.Add(sel_circ.ID);
										}
										catch { }
									}
								}
								try
								{
									// A standalone circuit matches its own _f211c_ or its
									// description.
									if (prj == null || prj._f32a9_ == null || !prj._f32a9_._f20b8_(ref_circ))
										if (cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Contains(
											ref_circ._f211c_) ||
											cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b5_.Contains(
											ref_circ.description))
											cmp.GraphProps.text_box.ConnectionList._f20ec_._f20b4_.Add(ref_circ.ID);
								}
								catch { }
							}

							//-------------------------------------------------------
							FTCircuit._cfe_ conlst = cmp.GraphProps.text_box.ConnectionList;
							// Any list that is not _f2795_ was admitted through _f2796_ and is
							// built as a wiring list.
							bool is_tube_list = cmp.GraphProps.text_box._f2795_;
							List<string> refs = new List<string>();
							List<Dictionary<string, string>> refs_attrbs = new List<Dictionary<string, string>>(comps.Count * 4);
							// Row numbers start at 1 and later serve as a 1-based index back into
							// refs_attrbs after sorting.
							int ref_item = 1;
							long[] ref_keys = is_tube_list ? keys : tube_keys;
							// Each key gives the line at lookup[key] and its circuit at
							// lookup[-key].
							foreach (long key in _f2274_(ref_keys, lookup))
							{
								FTLine ln = (FTLine)lookup[key];
								FTCircuit sel_circ = (FTCircuit)lookup[-key];
								// A line from another circuit needs a mode other than the default;
								// in mode _ea2_ its circuit must also pass _f20b8_. The else below
								// attaches to the _ea2_ test.
								if (conlst._f20ec_._f20b3_ != default(FTCircuit._cf9_._f20b2_) || sel_circ == ref_circ)
									if (conlst._f20ec_._f20b3_ != FTCircuit._cf9_._f20b2_._ea2_ ||
										conlst._f20ec_._f20b8_(sel_circ, prj))
									{
										Dictionary<string, string> attribs = new Dictionary<string, string>();
										// Attributes are keyed by id when set, otherwise by name,
										// and the first value for a key wins.
										if (ln.designation != null)
										{
											foreach (FTComponent.ComponentAttribute a in ln._f2a76_)
												if (a.id != null)
												{ if (!attribs.ContainsKey(a.id)) attribs.Add(a.id, a.value); }
												else { if (!attribs.ContainsKey(a.name)) attribs.Add(a.name, a.value); }
											FTConnector cFrom = ln.connector;
											FTComponent cDevFrom = cFrom.component;
											// A _f2a57_ component is replaced by the result of
											// _f2a52_, then a _f26e3_ one is resolved through
											// usage, which may change both the connector and the
											// component.
											if (cDevFrom._f2a57_)
												cDevFrom = cDevFrom._f2a52_();
											if (cDevFrom._f26e3_)
												_f227c_(usage, ref cFrom, ref cDevFrom);
											string cDevFromNaming = "";
											// The page text comes from the circuit stored under
											// the negated component ID, plus the first
											// tab-separated part of _f56b_; for example _f56b_
											// "A\tB" on a circuit named P gives "P.A".
											if (lookup.ContainsKey(-cDevFrom.ID))
												if (lookup[-cDevFrom.ID] is FTCircuit)
													try
													{
														FTCircuit cDevFromCircuit = (FTCircuit)lookup[-cDevFrom.ID];
														cDevFromNaming = cDevFromCircuit._f211e_;
														if (cDevFrom._f56b_ != null && cDevFrom._f56b_.Contains("\t"))
															cDevFromNaming += "." + cDevFrom._f56b_.Split("\t".ToCharArray())[0];
													}
													catch { }
											try
											{
												// For wiring lists, when the wire's _f2649_ is one
												// of _f264d_, the from end moves to that connector,
												// looked up first in sel_circ and then in lookup.
												// The page text was taken before this step and keeps
												// the original device.
												if (is_tube_list == false && ln.Wire != null)
												{
													bool f = false;
													if (ln.Wire._f264d_ != null)
														foreach (long n in ln.Wire._f264d_)
															if (ln.Wire._f2649_ == n)
															{ f = true; break; }
													if (f)
													{
														FTConnector cWire = sel_circ._f3f8_(ln.Wire._f2649_);
														if (cWire == null && lookup.ContainsKey(ln.Wire._f2649_))
															if (lookup[ln.Wire._f2649_] is FTConnector)
																cWire = (FTConnector)lookup[ln.Wire._f2649_];
														if (cWire != null)
														{
															cFrom = cWire;
															cDevFrom = cWire.component;
														}
													}
												}
											}
											catch { }
											// For terminals, the strip-level _f2a9b_ replaces the
											// device designation and the terminal designation
											// replaces the connector designation.
											string cDevFromRef = cDevFrom.designation;
											if (cDevFrom._f26c6_ == FTObject.ObjectType.Terminal &&
												cDevFrom.Terminal != null &&
												cDevFrom.Terminal._f2a9b_ != null)
												cDevFromRef = cDevFrom.Terminal._f2a9b_;
											string cC1 = cFrom.designation;
											if (cDevFrom._f26c6_ == FTObject.ObjectType.Terminal &&
												cDevFrom.Terminal != null &&
												cDevFrom.Terminal.designation != null)
												cC1 = cDevFrom.Terminal.designation;
											//---------------------------------
											FTConnector cTo = cFrom.connection;
											FTComponent cDevTo = cTo.component;
											if (cDevTo._f2a57_)
												cDevTo = cDevTo._f2a52_();
											if (cDevTo._f26e3_)
												_f227c_(usage, ref cTo, ref cDevTo);
											string cDevToNaming = "";
											if (lookup.ContainsKey(-cDevTo.ID))
												if (lookup[-cDevTo.ID] is FTCircuit)
													try
													{
														FTCircuit cDevToCircuit = (FTCircuit)lookup[-cDevTo.ID];
														cDevToNaming = cDevToCircuit._f211e_;
														if (cDevTo._f56b_ != null && cDevTo._f56b_.Contains("\t"))
															cDevToNaming += "." + cDevTo._f56b_.Split("\t".ToCharArray())[0];
													}
													catch { }
											try
											{
												// Same redirection for the to end, using _f264f_ and
												// _f2653_.
												if (is_tube_list == false && ln.Wire != null)
												{
													bool f = false;
													if (ln.Wire._f2653_ != null)
														foreach (long n in ln.Wire._f2653_)
															if (ln.Wire._f264f_ == n)
															{ f = true; break; }
													if (f)
													{
														FTConnector cWire = sel_circ._f3f8_(ln.Wire._f264f_);
														if (cWire == null && lookup.ContainsKey(ln.Wire._f264f_))
															if (lookup[ln.Wire._f264f_] is FTConnector)
																cWire = (FTConnector)lookup[ln.Wire._f264f_];
														if (cWire != null)
														{
															cTo = cWire;
															cDevTo = cWire.component;
														}
													}
												}
											}
											catch { }
											string cDevToRef = cDevTo.designation;
											if (cDevTo._f26c6_ == FTObject.ObjectType.Terminal &&
												cDevTo.Terminal != null &&
												cDevTo.Terminal._f2a9b_ != null)
												cDevToRef = cDevTo.Terminal._f2a9b_;
											string cC2 = cTo.designation;
											if (cDevTo._f26c6_ == FTObject.ObjectType.Terminal &&
												cDevTo.Terminal != null &&
												cDevTo.Terminal.designation != null)
												cC2 = cDevTo.Terminal.designation;
											// A line flagged _f266d_ or a wire flagged _f1d88_
											// exchanges all three from and to columns.
											if (ln.GraphProps._f266d_ || (ln.Wire != null && ln.Wire._f1d88_))
											{
												//swap
												string tmp = cDevFromNaming;
												string tmp2 = cDevFromRef;
												string tmp3 = cC1;
												cDevFromNaming = cDevToNaming;
												cDevFromRef = cDevToRef;
												cC1 = cC2;
												cDevToNaming = tmp;
												cDevToRef = tmp2;
												cC2 = tmp3;
											}
											// A row with no device reference on either side is
											// skipped without taking a number, so numbers stay
											// contiguous with refs_attrbs.
											if (string.IsNullOrEmpty(cDevFromRef) == false ||
												string.IsNullOrEmpty(cDevToRef) == false)
											{
												// Fields are 0 number (e.g. 00000003), 1 line
												// designation, 2 DKI text, 3/4/5 from page, device
												// and connector, 6/7/8 the same for the to side; the
												// template filling below reads these indices.
												string lst_line = string.Format("{0:D8}", ref_item++);
												refs.Add(lst_line + "\t" +
													_f2252_(ln.designation) + "\t" +
													_f2252_(ln.DKI._f2aac_(language)) + "\t" +
													cDevFromNaming + "\t" +
													_f2252_(cDevFromRef) + "\t" +
													_f2252_(cC1) + "\t" +
													cDevToNaming + "\t" +
													_f2252_(cDevToRef) + "\t" +
													_f2252_(cC2));
												refs_attrbs.Add(attribs);
												attribs = new Dictionary<string, string>();
											}
										}
										else
										{
											// Reached when the _ea2_ test rejects the circuit: a
											// placeholder row with a dash and empty attributes is
											// added instead.
											string lst_line = "-";
											refs.Add(string.Format("zz{0:D8}", 99999999) + "\t" + lst_line);
											refs_attrbs.Add(attribs);
										}
									}
							}
							//sort
							try
							{
								// After sorting with _c106_(4), each row's old number finds its
								// attributes and the row is renumbered; for example a row numbered
								// 00000003 that sorts first takes refs_attrbs[2] and becomes
								// 00000001.
								refs.Sort(new _c106_(4));
								List<Dictionary<string, string>> refs_attrbs2 = new List<Dictionary<string, string>>(refs_attrbs.Count);
								List<string> refs2 = new List<string>(refs.Count);
								for (int i = 0; i < refs.Count; ++i)
								{
									string lst_line = refs[i];
									string[] sLits = lst_line.Split("\t".ToCharArray());
									int iInc = int.Parse(sLits[0]);
									refs_attrbs2.Add(refs_attrbs[iInc - 1]);
									sLits[0] = string.Format("{0:D8}", (i + 1));
									refs2.Add(string.Join("\t", sLits));
								}
								refs_attrbs = refs_attrbs2;
								refs = refs2;
							}
							catch { refs.Sort(); }
                            //--
                            bool is_continuation = false;
                            // The total row count is stored before paging cuts the list down.
                            cmp.GraphProps.text_box.ConnectionList._f20ac_ = refs.Count;
							// _f1b2f_ is the row count per page and ref_circ._f1570_ selects the
							// page; with 20 per page and _f1570_ 2, the first 40 rows are skipped
							// and 30 rows would leave none.
							if (cmp.GraphProps.text_box.ConnectionList._f1b2f_ > 0)
							{
								if (ref_circ._f1570_ > 0)
								{
									int page = ref_circ._f1570_ * cmp.GraphProps.text_box.ConnectionList._f1b2f_;
									if (page > refs.Count)
										refs.Clear();
									else
									{
										refs.RemoveRange(0, page);
										refs_attrbs.RemoveRange(0, page);
									}
									// Any page after the first is a continuation, even when rows
									// remain on it.
									is_continuation = true;
								}
								if (refs.Count > cmp.GraphProps.text_box.ConnectionList._f1b2f_)
								{
									//Clip entries
									int ci = refs.Count;
									// Keeps the first _f1b2f_ rows of what is left, trimming both
									// lists alike so indices stay aligned.
									int cstop = cmp.GraphProps.text_box.ConnectionList._f1b2f_;
									refs.RemoveRange(cstop, ci - cstop);
									refs_attrbs.RemoveRange(cstop, ci - cstop);
								}
							}
							//init;
							double sclX = Math.Abs(cmp.GraphProps._f0_);
							double sclY = Math.Abs(cmp.GraphProps._f1_);
							// The default template depends on the list kind; a template named on
							// the connection list overrides it in the same folder.
							string shell = Path.Combine(SharedResources._f2597_,
														is_tube_list ? "tube-list.xml" : "wiring-list.xml");
							try
							{
								if (cmp.GraphProps.text_box.ConnectionList.template != null)
									shell = Path.Combine(SharedResources._f2597_, cmp.GraphProps.text_box.ConnectionList.template);
							}
							catch { }
							FTCircuit templ = null;
							string refr = ref_circ._f2141_(prj);
							// The line holding template_str starts the repeated row block; the
							// cell holding content_str receives the line designation.
							string template_str = is_tube_list ? "template=\"tube-list\"" : "template=\"wiring-list\"";
							string content_str = is_tube_list ? "content=\"tube-ident\"" : "content=\"wiring-ident\"";
							// rr is the current row in refs or -1 outside the block, irr the
							// current template line and ro the line the loop jumps back to.
							int rr = -1;
							int irr = 0;
							int ro = -1;
							StringBuilder rows = new StringBuilder();
							//TEST Columns
							string[][] TestOnlyDesignation = new string[4][];
							int test_cell = 0;
							int test_row = 0;
							string[] template_lines = SharedResources._f25a4_(shell);
							using (var strm = new MemoryStream())
							{
								using (var strw = new StreamWriter(strm))
								{
									bool insr = false;
									// The loop ends only through the end check in the general
									// branch below.
									while (true)
									{
										string str = template_lines[irr];
										// test_cell resets on each row opening and advances on
										// every closed or self-closing cell, while test_row
										// advances on each row end.
										if (str.Contains("<row "))
											test_cell = 0;
										if (str.Contains("</row>"))
											test_row++;
										if (str.Contains("</cell>"))
											test_cell++;
										if (str.Contains("<cell ") && str.EndsWith("/>"))
											test_cell++;
										//
										if (insr && str.Contains("</section>"))
										{ insr = false; irr++; continue; }
										//
										if (insr || str.Contains("<section type=\"styles\""))
										{ insr = true; irr++; continue; }
										//
										if (str.Contains("~") && !str.Contains("content=\"~"))
										{
											Match m = Regex.Match(str, "(~\\w*)");
											if (m.Success && m.Groups.Count > 1)
											{
												string t = SharedResources._f25b8_(m.Groups[1].ToString(), refr);
												str = str.Replace(m.Groups[1].ToString(), t);
												int rc_cls = 1;
												int rc_ro = 1;
												try
												{
													// The previous line's rowspan gives the header rows
													// and its colspan the cells to blank, e.g. rowspan 2
													// and colspan 3 fill a 2 by 3 block with "" before
													// the top-left cell gets the text.
													if (irr > 0)
														if (template_lines[irr - 1] != null)
														{
															Match m1 = Regex.Match(template_lines[irr - 1], "rowspan=\"(\\d*)\"");
															if (m1.Success && m1.Groups.Count > 1)
																int.TryParse(m1.Groups[1].ToString(), out rc_cls);
															Match m2 = Regex.Match(template_lines[irr - 1], "colspan=\"(\\d*)\"");
															if (m2.Success && m2.Groups.Count > 1)
																int.TryParse(m2.Groups[1].ToString(), out rc_ro);
														}
												}
												catch { }
												for (int _k1 = 0; _k1 < rc_cls; _k1++)
												{
													if (TestOnlyDesignation[test_row + _k1] == null)
														TestOnlyDesignation[test_row + _k1] = new string[64];
													for (int _k2 = 0; _k2 < rc_ro; _k2++)
														TestOnlyDesignation[test_row + _k1][test_cell + _k2] = "";
												}
												TestOnlyDesignation[test_row][test_cell] = t;
											}
										}
										// Styles are written just before the tables section: head
										// and default share font, style, text and grid colour, and
										// only head adds a fill colour.
										if (str.Contains("<section type=\"tables\"")) //Insert Style from Root
										{
											strw.WriteLine("<section type=\"styles\">");
											StringBuilder stmp = new StringBuilder();
											//head_style
											strw.Write("<style name=\"head\" ");
											stmp.Append("font=\"" + conlst.font_name + "\" ");
											stmp.Append("height=\"8\" ");
											stmp.Append("style=\"" + _c1eb_._f3760_(conlst._fae0_) + "\" ");
											// Colours are written as eight hex digits of ToArgb,
											// alpha first, so opaque red gives #FFFF0000.
											stmp.Append("color=\"" + string.Format("#{0:X8}", conlst._fae1_.ToArgb()) + "\" ");
											stmp.Append("fill-color=\"" + string.Format("#{0:X8}", conlst.header_bg_color.ToArgb()) + "\" ");
											stmp.Append("grid-color=\"" + string.Format("#{0:X8}", conlst._f1b2b_.ToArgb()) + "\" ");
											stmp.Append("auto-wrap=\"true\" ");
											strw.Write(stmp);
											strw.WriteLine("/>");
											//default_style
											stmp = new StringBuilder();
											strw.Write("<style name=\"default\" ");
											stmp.Append("font=\"" + conlst.font_name + "\" ");
											stmp.Append("height=\"8\" ");
											stmp.Append("style=\"" + _c1eb_._f3760_(conlst._fae0_) + "\" ");
											stmp.Append("color=\"" + string.Format("#{0:X8}", conlst._fae1_.ToArgb()) + "\" ");
											stmp.Append("grid-color=\"" + string.Format("#{0:X8}", conlst._f1b2b_.ToArgb()) + "\" ");
											stmp.Append("auto-wrap=\"true\" ");
											strw.Write(stmp);
											strw.WriteLine("/>");
											//close
											strw.WriteLine("</section>");
											strw.WriteLine(str);
											irr++;
										}
										else if (str.Contains("<table ")) //Sclale
										{
											// Text scale divides the font size by the styles'
											// height of 8, so size 12 with scale 2 gives
											// exp-scale-x 3; spacings scale with the same font
											// size.
											SizeF sclSize = new SizeF((float)conlst._fadf_, (float)conlst._fadf_);
											double sclSpacingX = conlst._f1b2a_ * sclSize.Width;
											double sclSpacingY = conlst._f1b29_ * sclSize.Height;
											double sclTextMet = conlst._fadf_ / 8.0;
											str = str.Replace("<table ", "<table " +
												string.Format(SharedResources._f3a_,
															  "exp-scale-x=\"{0}\" exp-scale-y=\"{1}\" line-space=\"{2}\" cell-space=\"{3}\" ",
															  sclX * sclTextMet, sclY * sclTextMet,
															  sclSpacingY, sclSpacingX));
											strw.WriteLine(str);
											irr++;
										}
										else
										{
											// ro is one line before the block start, so jumping
											// back to ro and incrementing after the write resumes
											// at the template_str line.
											if (rr < 0 && str.Contains(template_str) && refs != null && refs.Count > 0)
											{
												rr = 0; ro = irr - 1;
											}
											// Each row end moves to the next row and repeats the
											// block; after the last row rr returns to -1 and the
											// rest of the template is copied once.
											if (rr >= 0 && str.Contains("</row"))
												if ((++rr) >= refs.Count)
													rr = -1;
												else
													irr = ro;
											if (rr >= 0)
											{
												// The placeholder row has two fields, so it takes
												// only the designation and ~ attribute branches and
												// blanks other cells.
												string[] its = refs[rr].Split("\t".ToCharArray());
												if (its.Length > 1)
												{
													// The text replaced in a line is "#" unless the line
													// names its own token with var.
													string replStr = "#";
													if (str.Contains("var=\""))
													{
														Match m = Regex.Match(str, "var\\s*=\\s*\"(.*?)\"");
														if (m.Success && m.Groups.Count > 1)
															replStr = m.Groups[1].ToString();
													}
													if (str.Contains("content=\""))
													{
														// Each designation cell begins a new line in the
														// ~TableRows text, and the cells that follow add
														// tab-separated values.
														if (str.Contains(content_str))
														{
															str = str.Replace(replStr, its[1]);
															rows.Append("\n");
															rows.Append(its[1]);
														}
														else if (str.Contains("content=\"~"))
														{
															//attributs
															string attrb = "";
															// A content name starting with ~ is looked up in the
															// row's attributes; a missing name fills the cell
															// with "".
															Dictionary<string, string> attribs = refs_attrbs[rr];
															Match m = Regex.Match(str, "content\\s*=\\s*\"(.*?)\"");
															if (m.Success && m.Groups.Count > 1)
															{
																string rcn = m.Groups[1].ToString();
																if (attribs.ContainsKey(rcn))
																	attrb = attribs[rcn];
															}
															rows.Append("\t" + attrb);
															str = str.Replace(replStr, attrb);
														}
														else if (its.Length > 8)
														{
															// Leading zeros and spaces are trimmed, so 00000012
															// shows as 12.
															if (str.Contains("content=\"item-pos\"")) str = str.Replace(replStr, its[0].TrimStart(" 0".ToCharArray()));
															if (str.Contains("content=\"comp-descr\""))
															{ str = str.Replace(replStr, its[2]); rows.Append("\t" + its[2]); }
															if (str.Contains("content=\"ext-comp-page\""))
															{ str = str.Replace(replStr, its[3]); rows.Append("\t" + its[3]); }
															if (str.Contains("content=\"ext-comp-ident\""))
															{ str = str.Replace(replStr, its[4]); rows.Append("\t" + its[4]); }
															if (str.Contains("content=\"ext-comp-con\""))
															{ str = str.Replace(replStr, its[5]); rows.Append("\t" + its[5]); }
															if (str.Contains("content=\"int-comp-page\""))
															{ str = str.Replace(replStr, its[6]); rows.Append("\t" + its[6]); }
															if (str.Contains("content=\"int-comp-ident\""))
															{ str = str.Replace(replStr, its[7]); rows.Append("\t" + its[7]); }
															if (str.Contains("content=\"int-comp-con\""))
															{ str = str.Replace(replStr, its[8]); rows.Append("\t" + its[8]); }
														}
														else
															str = str.Replace(replStr, "");
														//Remove
														str = Regex.Replace(str, "var\\s*=\\s*\".*?\"", "");
													}
												}
											}
											else
											{
												if (str.Contains("content=\""))
												{
													str = Regex.Replace(str, "var\\s*=\\s*\".*?\"", "");
												}
											}
											//
											strw.WriteLine(str);
											if ((++irr) >= template_lines.Length) { break; }
										}
									}
									// The writer is flushed and the stream rewound so the parse
									// below reads the whole generated text.
									strw.Flush();
									strm.Position = 0;
									//
									FTTable._c221_ table_xml = new FTTable._c221_();
									// If _f3bf5_ yields nothing or _f3740_ fails, templ stays null
									// and no list component is added.
									Stream xslt = table_xml._f3bf5_(strm, false);
									if (xslt != null)
									{
										_c1eb_ rep = new _c1eb_(null);
										rep._f3723_ = true;
										if (rep._f3740_(xslt))
											templ = rep._f384a_(null, null);
									}
								}
							}
							//CHECK							
							StringBuilder TestOnlyDesignation_string = new StringBuilder();
							// Flattens the header grid into lines of tab-separated cells, stopping
							// at the first missing row or cell.
							for (int _k1 = 0; _k1 < TestOnlyDesignation.Length; _k1++)
							{
								if (TestOnlyDesignation[_k1] == null)
									break;
								for (int _k2 = 0; _k2 < TestOnlyDesignation[_k1].Length; _k2++)
								{
									if (TestOnlyDesignation[_k1][_k2] == null)
										break;
									if (_k2 > 0)
										TestOnlyDesignation_string.Append("\t");
									TestOnlyDesignation_string.Append(TestOnlyDesignation[_k1][_k2]);
								}
								TestOnlyDesignation_string.Append("\n");
							}
							// Both attributes are written even when rendering failed.
							cmp.SetAttribute("~TableHeader", TestOnlyDesignation_string.ToString(), "");
							cmp.SetAttribute("~TableRows", rows.ToString(), "");
							//TEST end								
							if (templ != null)
							{
								// A continuation page with no rows renders as an empty component
								// inside a group instead of the template's table.
								if (is_continuation && refs.Count < 1)
								{
									FTComponent grp = new FTComponent(FTObject.ObjectType._e134_);
									grp._f2a4b_ = true;
									FTComponent empty = new FTComponent(FTObject.ObjectType.Component);
									grp._f2a35_ = new _cee_<FTComponent>(1, comps._f1ddc_);
									grp._f2a35_.Add(empty);
									empty.GroupParent = grp;
									templ.Components = new _cee_<FTComponent>(2, comps._f1ddc_);
									templ.Components.Add(empty);
									templ.Components.Add(grp);
								}
								//Add the component
								_f2249_(ref_circ, new_comps, cmp, sclX, sclY, templ, false);
							}
						}
					}
					catch { }
				}
				// Results are appended after the loop so comps is not changed while it is being
				// enumerated.
				if (new_comps.Count > 0)
					comps.AddRange(new_comps);
			}
			catch { }
			return comps;
		}

        //--------------------------------------------------------------------
        // Get Terminal Strips
        //--------------------------------------------------------------------
        public FTComponent[] _f2297_()
		{
			// Keeps Components order; an empty array when there are no terminal strips.
			_cee_<FTComponent> ret = new _cee_<FTComponent>();
			foreach (FTComponent c in Components)
				if (c._f26c6_ == FTObject.ObjectType.TerminalStrip)
					ret.Add(c);
			return ret.ToArray();
		}

        //--------------------------------------------------------
        public List<string> GetDesignations()
		{
			// Collects under a lock on this circuit, skips components without _f2a48_ or without a
			// designation, keeps duplicates and returns null if enumeration throws.
			try
			{
				List<string> cmps = new List<string>();
				lock (this)
				{
					foreach (FTComponent c in Components)
						if (c._f2a48_ == true && string.IsNullOrEmpty(c.designation) == false)
							cmps.Add(c.designation);
				}
				return cmps;
			}
			catch { }
			return null;
		}

        //-- Group terminals by strip -----------------------------------------------------------------
        private static void AssignTerminalsToStrips(FTComponent[] components, FTComponent[] strip_candidates, Hashtable lookup, Hashtable terminals,
									DesignationFormat format,
									string name, string text1, string text2, BackgroundWorker worker)
		{
			// terminals maps a strip ID to a table of its terminals keyed by terminal ID; a
			// terminal joins the first candidate strip whose designation equals its _f2a99_.
			try
			{
				foreach (FTComponent a in components)
				{
					long parent = -1;
					if (a._f26c6_ == FTObject.ObjectType.Terminal &&
						a.Terminal != null)
					{
						// Cancelling leaves the terminals already assigned in place.
						if (worker != null && worker.CancellationPending) { return; }
						if (a.Terminal._f2a99_ != null)
						{
							foreach (FTComponent cn in strip_candidates)
								if (cn._f26c6_ == FTObject.ObjectType.TerminalStrip)
								{
									if (cn.designation == a.Terminal._f2a99_)
									{
										parent = cn.ID;
										break;
									}
								}
						}
						// Strip IDs of zero or below are treated as no match, so such terminals
						// are left out.
						if (parent > 0)
						{
							Hashtable tnew = ((Hashtable)terminals[parent]);
							if (tnew == null)
							{
								tnew = new Hashtable();
								terminals.Add(parent, tnew);
							}
							// A terminal listed twice is stored once.
							if (!tnew.ContainsKey(a.ID)) tnew.Add(a.ID, a);
						}
					}
				}
			}
			catch { }
		}

        //-- Get external elements -----------------------------------------------
        public FTComponent[] _f229a_()
		{
			// Returns the _e139_ components in Components order.
			_cee_<FTComponent> ret = new _cee_<FTComponent>();
			foreach (FTComponent c in Components)
				if (c._f26c6_ == FTObject.ObjectType._e139_)
					ret.Add(c);
			return ret.ToArray();
		}
        //-- Get wire elements ------------------------------------------------------
        public FTComponent[] _f229b_()
		{
			// Returns Cable components; BuildConnectionLists reads their wires to find wired
			// lines.
			_cee_<FTComponent> ret = new _cee_<FTComponent>();
			foreach (FTComponent c in Components)
				if (c._f26c6_ == FTObject.ObjectType.Cable)
					ret.Add(c);
			return ret.ToArray();
		}
        //-- Get Profiles ---------------------------------------------------------------
        public FTComponent[] _f229c_()
		{
			// Selects by the _f26e8_ flag rather than by object type.
			_cee_<FTComponent> ret = new _cee_<FTComponent>();
			foreach (FTComponent c in Components)
				if (c._f26e8_)
					ret.Add(c);
			return ret.ToArray();
		}

        #endregion methods
	}
}
