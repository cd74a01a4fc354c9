/*
 * Splits a wide circuit into page-width circuits, keeps the project tab strip and circuit parts
 * lists in step with the open project, closes projects after offering to save changed items,
 * toggles the project window, and adds or removes folders and circuits in the project tree.
 * Closing runs _f13e7_ first, then the save pass _f1424_, then closes the project's views through
 * _f1422_ and rebuilds the tabs with _f141e_. The save pass refreshes circuit components with
 * FTCircuit._f744_ and gathers changed projects and circuits into one list for the _c4_ dialog. It
 * repeats when saving leaves another project flagged as changed. Folder additions and removals set
 * the project's _f2174_ flag and refresh prj_wnd through _f13ec_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;


namespace EvviVan
{
	public partial class _c86_ : Form
	{
		/// <summary>
		/// Cuts circ into vertical strips no wider than the page, makes one copy per strip, and
		/// deletes from each copy what lies outside its strip. Horizontal lines that leave a strip
		/// are cut at the boundary and tagged with a GUID; a text label is attached to the cut, and
		/// the rest is shifted to the margin. Each new circuit is added to new_circs under node,
		/// and circuitNumber advances once per circuit created.
		/// </summary>
		private void _f140c_(FTProject prj, Dictionary<FTCircuit, FTTreeNode> new_circs, ref int circuitNumber, System.Collections.Generic.Dictionary<string, string> guids, FTCircuit circ, FTTreeNode node)
		{
			// Only the width of this bounding rectangle ends the split loop; the later
			// reassignment comes after the loop has finished.
			RectangleD ccrect = circ._f2184_();
			double dx = 40, dy = 40;
			_s19_ pagesize = circ._f1ba5_._f2620_();
			// Three margins are taken off the page width, so a page 800 wide gives strips 680
			// wide.
			double pw = pagesize.Width - 3 * dx;
			// A4: 1190.55 - 3 * 40 = 1070.55
			List<double> ssvSplits = new List<double>();
			// Boundary list starts at 0; strip ssv spans ssvSplits[ssv - 1] to ssvSplits[ssv].
			ssvSplits.Add(0);
			double lx1 = 0, rx1 = 0;
			do
			{
				// Tentative right edge is one page width past the left edge; the inner loop can
				// only pull it further left.
				rx1 = lx1 + pw;

				bool restart;
				// After each move of rx1 the scan restarts from the first component, because the
				// new edge can make a different component straddle it.
				do
				{
					restart = false;
					foreach (FTComponent c in circ.Components)
						if (c.GraphProps.layer >= 1)
						{
							RectangleD crect = c._f299b_();

							// A component crossing the edge by more than 20 units and starting in
							// the right half of the strip is pushed whole into the next strip.
							// Example: lx1 = 0, pw = 1000, component from 800 to 1100 gives rx1 =
							// 800.
							if (crect.Left < rx1 && crect.Right - 20 > rx1 && crect.Left > lx1 + (pw / 2.0))
							{
								rx1 = crect.Left;
								restart = true;
								break;
							}
							// A component with _f273d_ set that lies fully inside the strip ends
							// the strip at its right side; after the restart its right side equals
							// rx1, so it no longer matches.
							if (crect.Right < rx1 && crect.Left >= lx1 && c.GraphProps._f273d_) {
								rx1 = crect.Right;
								restart = true;
								break;
							}

							// Components sharing a NodeID are kept together: if a partner starts
							// beyond the edge, the edge moves to this component's left side. The
							// edge only moves there when that side is right of the last boundary.
							string nid = c.GetAttributeValue("NodeID");
							if (!string.IsNullOrEmpty(nid))
							{
								if (crect.Right < rx1 && crect.Left >= lx1)
								{
									foreach (FTComponent c2 in circ.Components)
										if (c2.GraphProps.layer >= 1)
										{
											if (c == c2) continue;
											if (nid == c2.GetAttributeValue("NodeID"))
											{
												RectangleD crect2 = c2._f299b_();
												if (crect2.Left > rx1 && crect2.Right > lx1)
													if (ssvSplits.Count < 1 || crect.Left > ssvSplits[ssvSplits.Count - 1])
													{
														rx1 = crect.Left;
														restart = true;
														break;
													}
											}
										}
								}
							}
							// Carries the restart out of the outer foreach so the do-while
							// rescans.
							if (restart) break;
						}
				} while (restart);
				// The settled edge becomes the next strip's left edge and the next boundary.
				lx1 = rx1;
				ssvSplits.Add(rx1);
			} while (rx1 < ccrect.Width);
			int ssvsCont = ssvSplits.Count;
			// One circuit per strip, so a list of n boundaries yields n - 1 circuits.
			for (int ssv = 1; ssv < ssvsCont; ssv++)
			{

				// Each strip starts from a full copy returned by _f1635_. When it returns null the
				// strip is skipped and circuitNumber is not advanced.
				FTCircuit newcirc = _f1635_(circ, prj, prj);

				if (newcirc != null)
				{
					newcirc.file_name = "noname" + ssv.ToString() + ".circ";
					newcirc.description = circ.description;
					newcirc._f211d_ = (circuitNumber++).ToString();
					new_circs.Add(newcirc, node);

					// subg holds the components that get shifted at the end. Cut pieces and
					// scissors labels are added to it later so they move along.
					FTCircuit._cee_<FTComponent> subg = new FTCircuit._cee_<FTComponent>(newcirc.Components.Count, newcirc._f1ddc_);
					foreach (FTComponent c in newcirc.Components)
						if (c.GraphProps.layer > 0)
							subg.Add(c);
					// Used as a set of components to delete from newcirc.
					Dictionary<FTComponent, bool> vsnewcomp = new Dictionary<FTComponent, bool>(circ.Components.Count);
					double sx = ssvSplits[ssv - 1];
					double ex = ssvSplits[ssv];
					foreach (FTComponent c in subg)
					{
						RectangleD rc = c._f299b_();
						rc.Inflate(-1, -1);
						// Kept when the center lies between the two boundaries inclusive, so a
						// center exactly on a boundary keeps the component in both neighbouring
						// strips.
						if (rc.Center.X >= sx && rc.Center.X <= ex)
							continue;
						// Deletion extends from c to the components returned by _f2a52_, _f2aef_
						// and, when _f2a35_ is set, _f2a56_, so the whole group leaves together.
						vsnewcomp[c._f2a52_()] = true;
						foreach (FTComponent cc in c._f2aef_())
							vsnewcomp[cc] = true;
						if (c._f2a52_()._f2a35_ != null)
						{
							foreach (FTComponent cc in c._f2a52_()._f2a56_)
							{
								vsnewcomp[cc] = true;
								foreach (FTComponent ccc in cc._f2aef_())
									vsnewcomp[ccc] = true;
							}
						}
					}

					// A marked component whose _f2a75_ target, or the owner of a connector target,
					// is not marked is taken off the list and stays in the circuit.
					foreach (FTComponent c in subg) /* remove text for removed component */
						if (c._f2a75_ != null && vsnewcomp.ContainsKey(c))
						{
							if (c._f2a75_ is FTComponent && !vsnewcomp.ContainsKey((FTComponent)c._f2a75_))
								vsnewcomp.Remove(c);
							if (c._f2a75_ is FTConnector && !vsnewcomp.ContainsKey(((FTConnector)c._f2a75_).component))
								vsnewcomp.Remove(c);
						}


					// Holds the inflated rectangles of labels already placed in this strip; a new
					// label touching any of them is not added.
					List<Rectangle> prettyGoodTexts = new List<Rectangle>(); /* remove intersecting pin names... */

					foreach (FTComponent c in vsnewcomp.Keys)
					{
						// Allows at most one label per deleted component: it turns false after a
						// label is placed or refused.
						bool attachCut = true;
						foreach (FTConnector fc in c)
							if (fc.connection != null)
							{
								FTConnector fc1 = fc;
								// The line may belong to either end of the link, so the partner
								// connector is used when fc has none.
								if (fc1.connection != null && fc1.line == null) fc1 = fc1.connection;
								if (fc1.line != null)
									if (!vsnewcomp.ContainsKey(fc.connection.component))
									{
										FTLine fl = fc1.line;
										// Segment 1 onward is checked; the first horizontal
										// segment that reaches a boundary within 5 units is cut,
										// and the break below stops further cuts on this line.
										for (int stv = 1; stv < fl.GraphProps.point.Count; stv++)
											if (fl._f2692_(stv).IsHorizontal)
											{
												double x1 = Math.Min(fl._f2692_(stv).p1.X, fl._f2692_(stv).p2.X);
												double x2 = Math.Max(fl._f2692_(stv).p1.X, fl._f2692_(stv).p2.X);

												double lx = sx;
												double rx = ex;
												FTComponent x2L = null;
												double y = fl._f2692_(stv).p1.Y;
												bool left = false;
												// Right-boundary cut. When the segment starts less
												// than 10 units left of rx, the cut moves to x1 + 10
												// so the piece keeps 10 units; x1 = 995 and rx =
												// 1000 give a cut at 1005.
												if (x1 < rx + 5 && x2 > rx - 5)
												{
													if (rx - x1 < 10) rx = x1 + 10;
													x2L = fl._f26b7_(newcirc, stv, rx, y, Color.Red, fl.GraphProps.thickness, fl.GraphProps.style, FTComponent.ComponentGraphics._f2749_.INTR);
												}
												// Left-boundary cut mirrors the right one. If both
												// match, this call's result replaces x2L and left
												// becomes true.
												if (x1 < lx + 5 && x2 > lx - 5)
												{
													if (x2 - lx < 10) lx = x2 - 10;
													x2L = fl._f26b7_(newcirc, stv, lx, y, Color.Red, fl.GraphProps.thickness, fl.GraphProps.style, FTComponent.ComponentGraphics._f2749_.INTL);
													left = true;
												}
												if (x2L != null)
												{
													x2L._f26e3_ = true;
													// The GUID is keyed by the line connector's
													// position, and guids is shared by the caller, so
													// the cuts made on this line in each strip copy get
													// the same GUID.
													Point pl = fl.connector.Center.ToInt();
													string spl = pl.ToString();
													string gl;
													if (guids.ContainsKey(spl)) gl = guids[spl];
													else
													{
														gl = System.Guid.NewGuid().ToString();
														guids.Add(spl, gl);
													}
													x2L.SetAttribute(FTConst._f2fab_, "<?>", gl);
													subg.Add(x2L);

													// Failures while building the label are swallowed;
													// the cut piece itself has already been added.
													try
													{
														if (attachCut)
														{
															long l_cutID = x2L._f266b_(FTConst._f2fab_);
															
															FTComponent scissors = new FTComponent(FTObject.ObjectType.Text, x2L._f2a3b_);
															FTComponent.ComponentGraphics._f273a_ align = FTComponent.ComponentGraphics._f273a_.Left;
															FTComponent.ComponentGraphics._f273b_ valign = FTComponent.ComponentGraphics._f273b_.Top;
															if (left) align = FTComponent.ComponentGraphics._f273a_.Right;
															scissors.GraphProps.origin = x2L._f2689_(left ? -1 : 1, -1, 0, -10, 0, -1);
															scissors.GraphProps.extent.Width = 10;
															scissors.GraphProps.extent.Height = 10;
															// The overlap test uses the label's extent grown by
															// 10 on each side, so labels closer than 10 units
															// count as overlapping.
															RectangleD scisorsRectF = scissors.GraphProps.GetRealExtent();
															System.Drawing.Rectangle scisorsRect = scisorsRectF.ToRectangle();
															scisorsRect.Inflate(10, 10);
															// if the text is not possible to display, from another line, don't display it.
															foreach (Rectangle tr in prettyGoodTexts)
																if (scisorsRect.IntersectsWith(tr))
																{
																	attachCut = false;
																	break;
																}
															if (attachCut)
															{
																// Layer comes from the cut piece when circ._f2098_
																// is set, otherwise from circ._f2097_.
																scissors.GraphProps.layer = circ._f2098_ ? x2L.GraphProps.layer : circ._f2097_;
																scissors.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(new string[] { x2L.designation + FTConst._f2fac_ }, "Arial", _f11e2_._f1190_, System.Drawing.FontStyle.Regular, 0, Color.Black, align, valign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
																// Ties the label's text to the cut ID read from the
																// cut piece's attribute.
																scissors.GraphProps.text_box._f2785_ = new long[] { l_cutID };
																newcirc.Components.Add(scissors);
																subg.Add(scissors);
																x2L._f2644_(FTConst._f2fab_, scissors);
																attachCut = false;

																// ADD THIS CUT TO NOT CONFLICT WITH NEXT CUT TEXT.
																prettyGoodTexts.Add(scisorsRect);
															}
														}
													}
													catch { }
													break;
												}
											}
									}
							}
					}

					// Both ends of every line link are cleared before removal, so kept components
					// no longer refer to removed ones.
					foreach (FTComponent c in vsnewcomp.Keys)
					{
						foreach (FTConnector fc in c)
						{
							if (fc.connection != null)
							{
								FTConnector fc1 = fc;
								if (fc1.connection != null && fc1.line == null) fc1 = fc1.connection;
								if (fc1.line != null)
								{
									if (fc1.connection != null) fc1.connection.connection = null;
									fc1.connection = null;
									fc1.line = null;
								}
							}
						}
						newcirc.Components.Remove(c);
					}

					// New bounds of the remaining circuit; subg is shifted so its top-left lands
					// at (dx, dy).
					ccrect = newcirc._f2184_();
					FTCircuit._f5a4_(subg, new PointD(-ccrect.X + dx, -ccrect.Y + dy));


					FTCircuit._cee_<FTComponent> angledCutting = new FTCircuit._cee_<FTComponent>();
					foreach (FTComponent c in subg)
					{
						// Only components whose _f2af0_ is 1 are checked for long sideways links.
						if (c._f2af0_ == 1)
						{
							foreach (FTConnector fc in c)
								if (fc.connection != null)
								{
									FTConnector fc2 = fc.connection;
									// Matches a left-facing connector lying more than 128 units
									// right of the right-facing connector it links to.
									if ((fc.Center.X - fc2.Center.X) > 128 && fc._f2b38_() == FTConnector.Pos.Left && fc2._f2b38_() == FTConnector.Pos.Right) // orientation = LEFT , and orientation = RIGHT
									{
										RectangleD crect = c.GraphProps.GetRealExtent();
										bool goodForUs = true;
										// Corridor between the two connectors, 5 units in from
										// each and 8 above and below c. Any rectangle from _f24b2_
										// that crosses it cancels the change.
										RectangleD scut = new RectangleD(fc2.Center.X - 5, crect.Top - 8, fc.Center.X - fc2.Center.X - 10, crect.Height + 16);

										// is there any stupid component in the circuit that stops this from
										// working.. such as a drawn rectange...
										long fcID = fc.component._f2a3b_ == null ? 0 : fc.component._f2a3b_.ID;
										List<RectangleD> noneIntersectors = newcirc._f24b2_(fc, true, false, fcID);
										foreach (RectangleD r in noneIntersectors)
											if (r.IntersectsWith(scut))
											{
												goodForUs = false;
												break;
											}


										if (goodForUs)
										{
											angledCutting.Add(c);
											angledCutting.Add(fc2.component);
											// sh is negative here. With fc at x 400 and fc2 at x
											// 200, sh = -104, and c is passed to _f2a68_ with that
											// x offset.
											double sh = (fc2.Center.X - fc.Center.X) + 96;
											c._f2a68_(sh, 0);
											if (fc.line != null)
											{
												// The line is redrawn as horizontal, vertical,
												// horizontal, with the vertical jog halfway between
												// the two connectors.
												fc.line.GraphProps.point.Clear();
												fc.line.GraphProps.point.Add(new PointD(0, 0));
												fc.line.GraphProps.point.Add(new PointD((fc2.Center.X - fc.Center.X) / 2, 0));
												fc.line.GraphProps.point.Add(new PointD((fc2.Center.X - fc.Center.X) / 2, fc2.Center.Y - fc.Center.Y));
												fc.line.GraphProps.point.Add(new PointD(fc2.Center.X - fc.Center.X, fc2.Center.Y - fc.Center.Y));
											}
											else if (fc.connection.line != null)
											{
												fc.connection.line.GraphProps.point.Clear();
												fc.connection.line.GraphProps.point.Add(new PointD(0, 0));
												fc.connection.line.GraphProps.point.Add(new PointD((fc.Center.X - fc2.Center.X) / 2, 0));
												fc.connection.line.GraphProps.point.Add(new PointD((fc.Center.X - fc2.Center.X) / 2, fc.Center.Y - fc2.Center.Y));
												fc.connection.line.GraphProps.point.Add(new PointD(fc.Center.X - fc2.Center.X, fc.Center.Y - fc2.Center.Y));
											}
										}
									}
								}
						}
					}
				}

			}
		}

		/// <summary>
		/// Rebuilds the tab strip with one tab per open view whose circuit belongs to the current
		/// project, then re-derives each circuit's parts-list names. Does nothing while _f10f2_ is
		/// set, and swallows every error.
		/// </summary>
		public void _f141e_()
		{
			try
			{
				if (_f10f2_) return;
				// _f10e4_ stays true while the tabs are rebuilt and is cleared after _f120f_.
				_f10e4_ = true;
				_f1706_.SuspendLayout();
				_f1706_.TabPages.Clear();
				if (_f10c0_ != null && _f10c0_._f32a9_ != null)
				{
					foreach (_c17_ c in _f10b2_)
						if (_f10c0_._f32a9_._f20b8_(c._f288_))
						{
							string s = c._f288_._f211c_;
							TabPage tp = new TabPage(s);
							tp.ToolTipText = c.Text;
							tp.Tag = c._f2a7_;
							_f1706_.TabPages.Add(tp);
						}
				}
				// An empty strip is hidden rather than shown with no tabs.
				if (_f1706_.TabPages.Count > 0) _f1706_.Show(); else _f1706_.Hide();
				_f1706_.ResumeLayout();
				_f120f_();
				_f10e4_ = false;

				//  BEGIN: This code removes unused part names in the "PartList" of circuits.

				try
				{
					FTProject prj = _f10c0_;
					if (prj != null && prj._f32a9_ != null)
					{
						// Maps circuit ID to its name from _f3292_; a repeated ID keeps its first
						// name.
						System.Collections.Generic.Dictionary<long, string> partNames = new Dictionary<long, string>();
						foreach (FTCircuit c1 in prj._f32a9_)
							if (!partNames.ContainsKey(c1.ID))
								partNames.Add(c1.ID, prj._f32a9_._f3292_(c1));

						foreach (FTCircuit c1 in prj._f32a9_)
							if (c1.PartsListSettings._f20b4_ != null && c1.PartsListSettings._f20b4_.Count > 0)
							{
								List<string> circPartList = new List<string>(c1.PartsListSettings._f20b4_.Count);
								// IDs with no circuit are dropped, so the name list can be shorter
								// than the ID list.
								foreach (long l in c1.PartsListSettings._f20b4_)
									if (partNames.ContainsKey(l))
										circPartList.Add(partNames[l]);

								// A count mismatch marks the circuit changed without comparing;
								// equal counts fall back to the element comparison _f2fd8_.
								if (c1.PartsListSettings._f20b5_ == null || c1.PartsListSettings._f20b5_.Count != circPartList.Count)
								{
									c1._f2174_ = true;
									c1.PartsListSettings._f20b5_ = circPartList;
								}
								else
								{
									string[] oa1 = c1.PartsListSettings._f20b5_.ToArray();
									string[] oa2 = circPartList.ToArray();
									if (!GalriVia.FTCompare._f2fd8_(oa1, oa2))
									{
										c1._f2174_ = true;
										c1.PartsListSettings._f20b5_ = circPartList;
									}
								}
							}
					}
				}
				catch { }

				//  END: This code removes unused part names in the "PartList" of circuits.
			}
			catch
			{
			}
		}

		/// <summary>
		/// Menu or button handler that closes the current project _f10c0_.
		/// </summary>
		private void _f1420_(object sender, System.EventArgs e)
		{
			_f1421_(_f10c0_);
		}

		/// <summary>
		/// Returns true when there is nothing to close or the close succeeds. Returns false when
		/// _f13e7_ refuses, the save pass is cancelled or fails, or anything throws.
		/// </summary>
		public bool _f1421_(FTProject prj)
		{

			try
			{
				if (prj == null || prj._f32a9_ == null) return true;

				if (!_f13e7_(prj, null)) return false;

				// Teardown runs only after every change has been saved or the save pass has
				// otherwise returned true.
				if (_f1424_(prj))
				{
					_f16ae_(prj);

					_f16a9_(prj.file_name);
					_f806_._f725_(prj);

					_f1422_(prj);
					// The changed flag is cleared before the windows release the project.
					prj.SetChangedFlag(null);
					prj_wnd._f1421_(prj);
					if (obj_wnd != null)
						obj_wnd._f1421_(prj);
					Projects.Remove(prj);

					_f141e_();

					// _f1429_ toggles, so it is called only while the window is visible, which
					// hides it when the last project closes.
					if (Projects.Count < 1)
					{
						if (prj_wnd.Visible) _f1429_();
						if (obj_wnd != null && obj_wnd.Visible)
							ToggleObjectBrowser();
					}

					_f121a_();
					return true;
				}
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Closes every open view whose circuit is in the project. Before that, _f1654_ is called
		/// on the first circuit with _f203a_ not None, and only that one.
		/// </summary>
		private void _f1422_(FTProject Project)
		{
			try
			{
				if (Project != null && Project._f32a9_ != null)
				{
					try
					{
						foreach (FTCircuit fc in Project._f32a9_)
							if (fc._f203a_ != FTCircuit._f2039_.None)
							{
								_f1654_(fc);
								break;
							}
					}
					catch
					{
					}

					// Iterates a copy, so the loop is unaffected if closing a view changes
					// _f10b2_.
					ArrayList arr = (ArrayList)_f10b2_.Clone();

					foreach (_c17_ v in arr)
						if (Project._f32a9_._f20b8_(v._f288_))
							v.Close();
				}
			}
			catch
			{
			}
		}

		private bool _f1424_(FTProject Project, ArrayList extraItems)
		{
			// No project or no tree counts as nothing to save.
			if (Project == null || Project._f32a9_ == null) return true;

			return _f1424_(new FTProject[] { Project }, extraItems);
		}

		/// <summary>
		/// First refreshes the components of every circuit open in a view, then offers to save
		/// changed projects and circuits. Returns true when nothing changed or saving succeeded; a
		/// dialog result other than OK returns false.
		/// </summary>
		private bool _f1424_(FTProject[] Projects, ArrayList extraItems)
		{
			bool result = false;
			try
			{
				foreach (FTProject prj in Projects)
				{
					List<FTCircuit> circuits = new List<FTCircuit>(_f10b2_.Count);
					if (prj._f32a9_ != null)
						foreach (_c17_ view in _f10b2_)
							if (!circuits.Contains(view._f288_) && prj._f32a9_._f20b8_(view._f288_))
								circuits.Add(view._f288_);

					foreach (FTCircuit circ in circuits)
					{
						bool lib_loaded = true;
						bool refreshed, modified, failed;
						circ.Components = FTCircuit._f744_(circ.Components, circ, prj, _f809_, out refreshed, out modified, out failed, ref lib_loaded, null);
						if (modified) circ._f2174_ = true;
					}
				}
			}
			catch {}

			// Root-folder circuits of projects without _f14ef_ are saved together with their
			// project rather than on their own; the list spans every project passed in.
			List<FTCircuit> rootCircuits = new List<FTCircuit>();

			try
			{
				ArrayList pcc = new ArrayList();

				if (extraItems != null && extraItems.Count > 0)
					pcc.AddRange(extraItems);
				// Runs once unless saving leaves a project flagged as changed that was not in the
				// list just saved; then it clears the list and offers again.
				while (true)
				{
					foreach (FTProject prj in Projects)
					{

						if (prj != null)
						{
							#region  BEGIN: Calculate settings to save_components
							Hashtable hashtbl = null;
							FTProject._c1cd_ icons;
							FTObject._c127_ calcCache;
							// Reference data is gathered once per project and reused by each
							// _f744_ refresh below.
							prj.CollectReferences(new FTCircuit(_f809_), out icons, out calcCache, true, true, true, true, true, false, false);
							hashtbl = prj._f2133_(new FTCircuit(_f809_));

							Dictionary<long, FTCircuit> compCircs = prj.GetComponetCircuits();
							#endregion  END: Calculate settings to save_components

							if (prj._f2174_) pcc.Add(prj);

							if (!prj._f14ef_ && prj._f32a9_ != null)
							{
								FTTreeNode node = prj._f32a9_._f32a5_();
								if (node != null && node.Circuits != null)
								{
									foreach (FTCircuit fc in node.Circuits)
										if (!rootCircuits.Contains(fc))
											rootCircuits.Add(fc);
								}
							}

							if (prj._f32a9_ != null && prj._f32a9_.AllCircuits.Count > 0)
							{
								foreach (FTCircuit circ in prj._f32a9_)
								{
									bool refreshTexts = false;
									foreach (FTComponent c  in circ.Components)
									{
										// Texts of type _e15a_ with a target still in the circuit
										// need no refresh; any other non-zero type, or a missing
										// target, refreshes the whole circuit.
										if (c.GraphProps.text_box != null && c.GraphProps.text_box.text_type != 0)
										{
											if (c.GraphProps.text_box.text_type != FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_)
											{
												refreshTexts = true;
												break;
											}
											if (c._f2a75_ == null)
											{
												refreshTexts = true;
												break;
											}
											if (c._f2a75_ is FTComponent)
											{
												if (!circ.Components.Contains((FTComponent)c._f2a75_))
												{
													refreshTexts = true;
													break;
												}
											}
											if (c._f2a75_ is FTConnector)
											{
												if (!circ.Components.Contains(((FTConnector)c._f2a75_).component))
												{
													refreshTexts = true;
													break;
												}
											}
										}
									}
									if (refreshTexts)
									{
										bool lib_loaded = true;
										bool refreshed, modified, failed;
										circ.Components = FTCircuit._f744_(circ.Components, circ, prj, calcCache, icons, hashtbl, compCircs, _f809_, out refreshed, out modified, out failed, ref lib_loaded, null);
										if (modified) circ._f2174_ = true;
									}

									// A changed circuit in the root folder or in an _f14ef_
									// project queues its project; other changed circuits are
									// queued alone. Circuits with _f2034_ set are never queued.
									if (prj._f14ef_ || rootCircuits.Contains(circ))
									{
										if (circ._f2174_ && !circ._f2034_ && !pcc.Contains(prj))
											pcc.Add(prj);
									}
									else if (circ._f2174_ && !circ._f2034_ && !pcc.Contains(circ))
										pcc.Add(circ);
								}
							}
						}
					}
					if (pcc.Count < 1)
					{
						result = true;
					}
					else
					{
						// Snapshot taken before the dialog; the repeat check compares later
						// changes against it.
						ArrayList pccCopy = (ArrayList)pcc.Clone();
						_c4_ saveDialog = new _c4_(pcc);
						DialogResult dialogResult = saveDialog.ShowDialog(this);
						if (dialogResult == DialogResult.OK)
						{
							GalriVia._c1eb_ saver = new GalriVia._c1eb_(_f809_);

							saver._f254a_ = "FluidSIM";
							saver._f13be_ = _f10ad_;
							
							foreach (object obj in pcc)
							{
								if (obj is FTProject)
								{
									FTProject prj = (FTProject)obj;
									_f6da_ = new GalriVia._c1ca_(GalriVia.SharedResources.TransProg("~TitleWaitWhileLoading"));
									_f6da_.Show(this);

									_f6da_.SetValue(0);

									// When _f16aa_ rejects the file, the whole save stops and
									// returns false.
									if (!_f16aa_(prj.file_name))
									{
										_f6da_.SetValue(100);
										_f6da_.Close();
										return false;
									}

									if (_f11e2_._f1156_)
										GalriVia._c1a7_._f2fc8_(prj.file_name);
									if (!saver._f38b0_(prj.file_name, prj, _f11f5_, new GalriVia._c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
									{
										MessageBox.Show(prj.file_name + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
										_f6da_.SetValue(100);
										_f6da_.Close();
										return false;
									}
									_f16ac_(prj.file_name, true); // remove file from "recently closed file list".

									// Root circuits are written when changed or when their file
									// does not exist yet.
									foreach (FTCircuit circ in rootCircuits)
										if (circ._f2174_ || !System.IO.File.Exists(circ.file_name))
											if (!saver._f389a_(circ.file_name, circ, null, false, _f11f5_))
											{
												MessageBox.Show(circ.file_name + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
												_f6da_.SetValue(100);
												_f6da_.Close();
												return false;
											}

									prj._f2174_ = false;
									_f6da_.SetValue(100);
									_f6da_.Close();
								}
								else if (obj is FTCircuit)
								{
									FTCircuit circuit = (FTCircuit)obj;
									FTProject prj = _f7d6_(circuit);
									// A circuit is saved alone only when it has no project or its
									// project lacks _f14ef_. A .circ extension in any case is
									// written directly, others go through _f13b8_.
									if (prj == null || !prj._f14ef_)
									{
										if (System.IO.Path.GetExtension(circuit.file_name).ToUpperInvariant() == ".CIRC")
										{
											if (!_f16aa_(circuit.file_name)) return false;
											if (!saver._f389a_(circuit.file_name, circuit, null, false, _f11f5_))
											{
												MessageBox.Show(circuit.file_name + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
												return false;
											}
											_f16ac_(circuit.file_name, true); // remove file from "recently closed file list".
										}
										else
											if (!_f13b8_(circuit)) return false;
									}
								}
							}

							result = true;
							bool again = false;
							foreach (FTProject prj in Projects)
								if (pcc.Count > 0 && prj._f2174_ && !pccCopy.Contains(prj))
								{
									result = false;
									pcc.Clear();
									again = true;
									break;
								}
							if (again) continue;
						}
					}

					break;
				}
			}
			catch
			{
				result = false;
			}

			// Any failed or cancelled pass that reaches this point clears _f10f4_.
			if (!result) _f10f4_ = false;
			return result;
		}

		private bool _f1424_(FTProject prj)
		{
			return _f1424_(prj, null);
		}

		private void _f1428_(object sender, System.EventArgs e)
		{
			_f1429_();
		}

		/// <summary>
		/// Toggles the project window. When it is docked in a panel, the Tag button and the panel
		/// size through _f139e_ follow the toggle; a floating window follows the menu check
		/// instead.
		/// </summary>
		public void _f1429_()
		{
			if (prj_wnd.Parent is Panel)
			{
				Panel p = (Panel)prj_wnd.Parent;
				ToolStripButton b = (ToolStripButton)prj_wnd.Tag;

				if (p != null && b != null && b.Enabled)
				{

					if (prj_wnd.Visible)
					{
						_f139e_(0, p);
						b.Checked = false;
					}
					else
					{
						// Showing the window hides every other form docked in the same panel, and
						// the tab buttons are re-checked so only the matching one stays checked.
						foreach (Form f in p.Controls)
							if (f != prj_wnd) f.Hide();
						prj_wnd.Show();

						if (p == _f7f1_)
						{
							_f139e_(_f1273_, p);
							ObjectBrowserTab1.Checked = (b == ObjectBrowserTab1);
							CompLibTab1.Checked = (b == CompLibTab1);
							ProjectFilesTab1.Checked = (b == ProjectFilesTab1);
						}
						if (p == _f172e_)
						{
							_f139e_(_f1274_, p);
							ObjectBrowserTab2.Checked = (b == ObjectBrowserTab2);
							CompLibTab2.Checked = (b == CompLibTab2);
							ProjectFilesTab2.Checked = (b == ProjectFilesTab2);
						}
					}
				}
			}
			else
			{
				if (MenuItemViewProject.Checked)
					prj_wnd.Hide();
				else
					prj_wnd.Show();
			}
			_f121a_();
		}

		/// <summary>
		/// Asks for a folder name until _f142b_ accepts one; cancelling returns without changes.
		/// Nothing happens when node is null.
		/// </summary>
		public void _f142a_(FTProject Project, FTTreeNode node)
		{
			try
			{
				if (!_f13e7_(Project, null)) return;

				if (Project == null) return;

				if (node != null)
				{
					_c9c_ FT = new _c9c_();
					while (true)
					{
						DialogResult dr = FT.ShowDialog(this);
						if (dr != DialogResult.OK)
							return;
						if (dr == System.Windows.Forms.DialogResult.OK)
						{
							string name = FT._f1870_.Text;
							if (_f142b_(Project, node, name) != null)
							{
								break;
							}
						}

					}

					Project._f2174_ = true;
					prj_wnd._f13ec_(Project);
					_f121a_();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the new child folder, or null when _f13e7_ refuses or _f329b_ reports the name
		/// as taken. The new node copies its parent's _f2131_ and _f1ddc_, and the file name of
		/// _f3283_ when set.
		/// </summary>
		public FTTreeNode _f142b_(FTProject Project, FTTreeNode node, string foldername)
		{
			if (!_f13e7_(Project, null)) return null;
			if (!node._f329b_(foldername, false))
			{
				FTTreeNode newnode = new FTTreeNode(node);
				newnode._f2125_._f25f3_ = true;

				GalriVia._c122_ circ = node._f3283_;
				if (circ != null)
					newnode._f2125_.file_name = circ.file_name;

				newnode.text = foldername;
				if (node._f3262_ == null)
					node._f3262_ = new List<FTTreeNode>(1);
				node._f3262_.Add(newnode);
				newnode._f2131_ = node._f2131_;
				newnode._f1ddc_ = node._f1ddc_;
				newnode._f2132_ = true;
				return newnode;
			}
			return null;
		}

		/// <summary>
		/// Creates a circuit in the node and names it by continuing the numbering of the node's
		/// last circuit. Returns null on failure.
		/// </summary>
		public FTCircuit _f142d_(FTProject Project, FTTreeNode node)
		{
			try
			{
				if (Project == null) return null;

				if (!_f13e7_(Project, null)) return null;

				if (node != null)
				{
					FTCircuit newcirc = _f13a7_(Project);

					if (newcirc != null)
					{
						if (Project != null)
						{
							int num;
							string prefix;
							string suffix;
							int len;
							if (node.Circuits!= null && node.Circuits.Count > 0 && node.Circuits[node.Circuits.Count-1] != null && node.Circuits[node.Circuits.Count - 1]._f2046_(Project, out num, out prefix, out suffix, out len))
							{
								string newname = "";
								// Counts up and zero-pads to the parsed length until the name is
								// unused. Example: prefix "P", num 7, len 3 gives "P008".
								do
								{
									num++;
									string strnum = num.ToString();
									while (strnum.Length < len)
										strnum = "0" + strnum;
									newname = prefix + strnum + suffix;
								} while (Project._f32c2_(newname) != null);
								newcirc._f211d_ = newname;
							}
							else
								newcirc._f211d_ = (Project._f32c3_() + 1).ToString();
						}

						_f13f1_(Project, node, newcirc.file_name);
						newcirc._f2131_ = node._f2131_;
						newcirc._f1ddc_ = node._f1ddc_;
						newcirc._f2132_ = true;
						return newcirc;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Removes a folder from its parent, asking first when it holds subfolders or circuits. A
		/// node with no parent is never removed.
		/// </summary>
		public void _f1432_(FTProject Project, FTTreeNode node)
		{
			try
			{

			if (Project == null) return;

			if (!_f13e7_(Project, null)) return;

			if (node != null)
			{
				if (node._f3262_ != null && node._f3262_.Count > 0 || node.Circuits != null && node.Circuits.Count > 0)
					if (MessageBox.Show(GalriVia.SharedResources.TransProg("~QuestionRemoveFolderAndContents"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						return;
				if (node.Parent != null)
				{
					node.Parent._f3262_.Remove(node);
					Project._f2174_ = true;
					prj_wnd._f13ec_(Project);
				}
			}


			}
			catch
			{
			}
		}
	}
}
