using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.IO;
using System.Messaging;
/*********************/
using System.Windows.Forms;

using GalriVia;




namespace EvviVan
	{
	/* -------------------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	/* --MainWIndow------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	/* -------------------------------------------------------------------------------------------- */
	public partial class _c86_ : Form
		{

		/* ---------------------------------------------------------------------------------------- */
		/* -- FTMenu Events                                                                      -- */
		/* ---------------------------------------------------------------------------------------- */

		#region FTMenu Events
		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionToggleWindow                                                                 -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionToggleWindow</summary>
		///
		private void _f1448_ (object sender, EventArgs e)
			{
			// Any exception while creating or showing the window is swallowed, so the view refresh
			// below always runs.
			try
				{
				// The window is created lazily with this form as its owner and kept in _f10dd_, so
				// later toggles only hide or show the same instance.
				if (_f10dd_ == null)
					{
					_f10dd_ = new _c9b_ (this);
					_f10dd_.Show (this);
					}
				else if (_f10dd_.Visible)
					_f10dd_.Hide ();
				else
					_f10dd_.Show (this);
				}
			catch
				{
				}
			// The view is refreshed even on failure, so the toggle's menu state follows whatever
			// visibility the window ended up with.
			this._f121a_ ();				/* Update View (mostly menu and buttons) */
			}		/* _f1448_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- WindowClosed                                                                       -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>WindowClosed</summary>
		///
		public void _f1449_ ()
			{
			// The catch also absorbs the case where _f10dd_ is already null, so calling this twice
			// is harmless.
			try
				{
				_f10dd_.Dispose ();
				}
			catch
				{
				}
			// Clearing the field makes the next toggle in _f1448_ build a new _c9b_ instead of
			// showing a disposed one.
			_f10dd_ = null;
			this._f121a_ ();				/* Update View (mostly menu and buttons) */
			}



		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionCloseAll                                                                     -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionCloseAll</summary>
		///
		private void _f144a_ (object sender, EventArgs e)
			{
			if (this._f1202_ != null)	/* Current active window */
				{

				/* ---- close all windows showing the same circuit ---- */

				try
					{
					// Windows are matched by reference to the active window's circuit, so other
					// windows on the same circuit object close too, the active one included.
					FTCircuit circ = this._f1202_._f288_;
					if (circ != null)
						{
						// The loop walks a shallow copy, so any change to _f10b2_ made while a
						// window closes cannot shift the indices being read.
						ArrayList brws = (ArrayList) _f10b2_.Clone ();
						for (int i = 0; i < brws.Count; i++)
							{
							_c17_ brw = (_c17_) brws [i];
							if (brw._f288_ == circ)
								brw.Close ();
							}
						}
					}
				catch
					{
					}
				}
			}		/* _f144a_ () */

	#endregion FTMenu Events

		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDisplaceObject</summary>
		///
		private void _f55a_ (_c17_._f559_ type)
			{
			if (this._f1202_ != null)	/* Current active window */
				{
				/* ---- set a trap ---- */


				this._f1202_._f545_ ();		/* reset CurrentAction */
				// _f21d5_ is paired with _f220c_: the command's false result or an exception leads
				// to _f220c_ on the same circuit.
				this._f1202_._f288_._f21d5_ ();
				try
					{
					if (!this._f1202_._f55a_ (type))
						this._f1202_._f288_._f220c_ ();
					// The refresh happens only on the normal path; after an exception the menus
					// keep their previous state.
					this._f121a_ ();
					}
				catch
					{
					this._f1202_._f288_._f220c_ ();
					}
				}
			}		/* _f55a_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
	#region FTMenu Events
		/// <summary>ActionDisplaceObject</summary>
		///
		public void _f144b_ (object sender, EventArgs e)
			{
			// Thin wrapper: each of the six handlers below passes one _c17_._f559_ value to
			// _f55a_, which does the reset, trap and failure handling.
			this._f55a_ (_c17_._f559_.Left);
			}		/* _f144b_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDisplaceObject</summary>
		///
		public void _f144c_ (object sender, EventArgs e)
			{
			this._f55a_ (_c17_._f559_._e3e_);
			}		/* _f144c_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDisplaceObject</summary>
		///
		public void _f144d_ (object sender, EventArgs e)
			{
			this._f55a_ (_c17_._f559_.Right);
			}		/* _f144d_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDisplaceObject</summary>
		///
		public void _f144e_ (object sender, EventArgs e)
			{
			this._f55a_ (_c17_._f559_.Top);
			}		/* _f144e_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDisplaceObject</summary>
		///
		public void _f144f_ (object sender, EventArgs e)
			{
			this._f55a_ (_c17_._f559_._e3d_);
			}		/* _f144f_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDisplaceObject                                                               -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDisplaceObject</summary>
		///
		public void _f1450_ (object sender, EventArgs e)
			{
			this._f55a_ (_c17_._f559_.Bottom);
			}		/* _f1450_ () */
	#endregion FTMenu Events

		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDistributeH                                                                  -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDistributeH</summary>
		///
	#region FTMenu Events
		public void _f1451_ (object sender, EventArgs e)
			{
			if (this._f1202_ != null)	/* Current active window */
				{
				/* ---- Set Trap ---- */


				this._f1202_._f545_ ();		/* reset CurrentAction */
				this._f1202_._f288_._f21d5_ ();
				try
					{
					// Same pattern as _f55a_, but the work is _f55b_ with three false flags;
					// _f1453_ differs only in passing true as the second flag.
					if (!this._f1202_._f55b_ (false, false, false))
						this._f1202_._f288_._f220c_ ();
					this._f121a_ ();
					}
				catch
					{
					this._f1202_._f288_._f220c_ ();
					}
				}
			}		/* _f1451_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDistributeObjectsV                                                           -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDistributeObjectsV</summary>
		///
		public void _f1452_ (object sender, EventArgs e)
			{
			if (this._f1202_ != null)	/* Current active window */
				{
				/* ---- Set Trap ---- */


				this._f1202_._f545_ ();		/* reset CurrentAction */
				this._f1202_._f288_._f21d5_ ();
				try
					{
					// _f55e_ (false) is the same call _f1455_ makes to place components before it
					// splits the circuit.
					if (!this._f1202_._f55e_ (false))
						this._f1202_._f288_._f220c_ ();
					this._f121a_ ();
					}
				catch
					{
					this._f1202_._f288_._f220c_ ();
					}
				}
			}		/* _f1452_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDistributeObjectsSize                                                        -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>ActionDistributeObjectsSize</summary>
		///
		public void _f1453_ (object sender, EventArgs e)
			{
			if (this._f1202_ != null)	/* Current active window */
				{
				/* ---- Set Trap ---- */


				this._f1202_._f545_ ();		/* reset CurrentAction */
				this._f1202_._f288_._f21d5_ ();
				try
					{
					// Only the second flag differs from the _f1451_ call.
					if (!this._f1202_._f55b_ (false, true, false))
						this._f1202_._f288_._f220c_ ();
					this._f121a_ ();
					}
				catch
					{
					this._f1202_._f288_._f220c_ ();
					}
				}
			}		/* _f1453_ () */

	#endregion FTMenu Events

		/* ---------------------------------------------------------------------------------------- */
		/* -- ActionDistributeObjectsClusters                                                    -- */
		/* ---------------------------------------------------------------------------------------- */
	#region FTMenu Events

		/// <summary>ActionDistributeObjectsClusters</summary>
		///
		public void _f1454_ (object sender, EventArgs e)
			{
			// Runs the full cluster split; _f1455_ (true) only tests whether a split is possible
			// and changes nothing.
			_f1455_ (false);
			}		/* _f1454_ () */


		/* ---------------------------------------------------------------------------------------- */
		/* -- _f1455_ ()                                                                         -- */
		/* ---------------------------------------------------------------------------------------- */
	#endregion FTMenu Events
		/// <summary>_f1455_ ()</summary>
		///
		public bool _f1455_ (bool only_check)
			{
			// Any failure in the checks below, including a null _f1202_ while an MDI child is
			// active, is caught by the outer catch and ends in false.
			try
				{
				// The command is gated on the FluidDrawV6 shared resource; without it nothing is
				// checked or changed.
				if (!SharedResources._f2517_ (SharedResources._f2511_.FluidDrawV6))
					return (false);

				if (this.ActiveMdiChild == null)
					return (false);

				FTCircuit circ = this._f1202_._f288_;
				if (circ != null)
					{
					FTProject proj = this._f7d6_ (circ);
					if (proj != null)
						{
						// The circuit must belong to a project and have a tree node there, because
						// new circuits are later added under that same node.
						FTTreeNode nd = proj._f326e_ (circ);
						if (nd != null)
							{
							try
								{
								// Each return path from here on first calls _f2171_ to close this
								// _f216f_ call, except when the inner catch runs.
								circ._f216f_ ();

								List <FTComponent> dis_comps = circ._f24d4_ (-1);	/* It MOST NOT include the root circuit itself! */

								// Only components with _f2a73_ set and a positive _f2a86_._f802_
								// take part; their IDs key both the component and its adjusted
								// extent.
								List <FTComponent> comps_c = new List <FTComponent> (dis_comps.Count);	/* could be OR circuits too */
								Dictionary <long, FTComponent> comps_c_dic = new Dictionary <long, FTComponent> ();
								Dictionary <long, RectangleD> comps_c_ext_dic = new Dictionary <long, RectangleD> ();

								/* now check if contains plugs and sockets with no contact */
								Dictionary <long, bool> no_space_dic = new Dictionary <long, bool> ();
								// The first pass only marks IDs, so the second pass can ask
								// whether the component named by another's _f2a86_._f802_ is
								// itself a candidate.
								foreach (FTComponent dis_comp in dis_comps)
									if (dis_comp._f2a73_)
										if (dis_comp._f2a86_._f802_ > 0)
											no_space_dic [dis_comp.ID] = true;


								// has_OR turns true at the first candidate that is wide enough and
								// not marked, so list order decides which later narrow ones are
								// also moved left.
								bool has_OR = false;
								foreach (FTComponent dis_comp in dis_comps)
									if (dis_comp._f2a73_)
										if (dis_comp._f2a86_._f802_ > 0)
											{
											RectangleD ext_c = dis_comp.GraphProps.GetRealExtent ();
											// The extent is narrowed horizontally before the width
											// test; the adjusted rectangle, not the drawn one,
											// drives clustering and later placement.
											ext_c.Inflate (-3.0, 0.0);
											// Narrow candidates (under 28 units) and those whose
											// _f802_ target is also a candidate get _f2ed_ extra
											// width; once has_OR is set, Left also drops by
											// _f2ed_.
											if (ext_c.Width < 28.0 || no_space_dic.ContainsKey (dis_comp._f2a86_._f802_))
												{
												if (has_OR)
													ext_c.Left -= (_f2ed_);
												ext_c.Width += (_f2ed_);
												}
											else
												has_OR = true;

											comps_c_ext_dic [dis_comp.ID] = ext_c;
											comps_c.Add (dis_comp);
											comps_c_dic [dis_comp.ID] = dis_comp;
											}

								// With fewer than two candidates there is nothing to split, so the
								// call is closed with _f2171_ and false is returned.
								if (comps_c.Count < 2)
									{
									circ._f2171_ ();
									return (false);	/* nothing to do! */
									}

								int n_clusters = 0;
								List <List <FTComponent>> clusters = new List <List <FTComponent>> ();

								// Sweep: each pass takes the smallest right edge, grows it over
								// overlaps, and removes everything ending at or before it as one
								// cluster. Example: A [0,10], B [5,20], C [25,30] gives min 10; B
								// overlaps so it grows to 20; C starts at 25, so the clusters are
								// {A,B} and {C}.
								while (comps_c.Count > 0)
									{
									double min_x_r = System.Double.MaxValue;
									/* ----- first find out the minimal right side ---- */
									foreach (FTComponent comp_c in comps_c)
										if (comps_c_ext_dic [comp_c.ID].Right < min_x_r)
											min_x_r = comps_c_ext_dic [comp_c.ID].Right;


									bool done = false;
									// Repeats until no component straddles the boundary, because a
									// wider overlap can drag in another one further right.
									while (!done)
										{
										done = true;

										/* ---- check if there is a component that is larger & overlaps ---- */
										/* For such cases we extend min_x_r to the right */
										foreach (FTComponent comp_c in comps_c)
											if (comps_c_ext_dic [comp_c.ID].Left < min_x_r)
												if (comps_c_ext_dic [comp_c.ID].Right > min_x_r)
													{
													min_x_r = comps_c_ext_dic [comp_c.ID].Right;
													done = false;
													}
										}

									/* ---- create a new cluster ---- */

									List <FTComponent> cur_cluster = new List <FTComponent> ();
									// The component that set the starting minimum always
									// qualifies, so each pass removes at least one component and
									// the outer loop ends.
									foreach (FTComponent comp_c in comps_c)
										if (comps_c_ext_dic [comp_c.ID].Right <= min_x_r)
											cur_cluster.Add (comp_c);

									foreach (FTComponent comp_c in cur_cluster)
										comps_c.Remove (comp_c);

									clusters.Add (cur_cluster);
									n_clusters++;
									}

								// A single cluster means every candidate overlaps a chain of
								// others, and splitting would change nothing.
								if (clusters.Count < 2)
									{
									circ._f2171_ ();
									return (false);	/* nothing to do! */
									}

								// Check mode stops here, after closing the call, and leaves the
								// circuit as it was.
								if (only_check)
									{
									circ._f2171_ ();
									return (true);
									}

								/* ---------------------------------------------------------------------------------------- */
								/* -- so far so good SET A TRAP                                                          -- */
								/* ---------------------------------------------------------------------------------------- */

								Dictionary <long, Point> c_id_pt = new Dictionary <long, Point> ();
								// Connectors with _f2b24_ set are keyed by their center rounded to
								// whole units (Math.Round, ties to even). Connectors that touch
								// then share a key, and a key with exactly two connectors is later
								// treated as one link.
								Dictionary <Point, List <FTConnector>> pt_c_dic = new Dictionary <Point, List <FTConnector>> ();


								foreach (List <FTComponent> cur_cluster in clusters)
									foreach (FTComponent comp_c in cur_cluster)
										foreach (FTConnector cn in comp_c)
											if (cn._f2b24_)
												{
												/* -- circ for external connector'z a bit silly, need to round up -- */
												PointD np = cn.Center;
												Point n_pt = new System.Drawing.Point ((int) Math.Round (np.X), (int) Math.Round (np.Y));
												c_id_pt [cn.ID] = n_pt;

												if (!pt_c_dic.ContainsKey (n_pt))
													pt_c_dic [n_pt] = new List <FTConnector> ();
												pt_c_dic [n_pt].Add (cn);
												}

								// The trap is set only now, after the read-only analysis, so a
								// cancelled dialog has just this one _f21d5_ to undo.
								this._f1202_._f545_ ();		/* reset CurrentAction */
								circ._f21d5_ ();			/* SET TRAP */

								_cd2_ dstf = new _cd2_ (_f809_, clusters, comps_c_ext_dic, this._f11e2_._f1119_, circ._f1ddc_);
								// All edits below happen only if the dialog is confirmed; on
								// cancel _f220c_ and _f2171_ run and false is returned.
								if (dstf.ShowDialog () == DialogResult.OK)
									{
									/* --distribute the OR objects ---- */
									if (!this._f1202_._f55e_ (false))		/* no exception trapping is needed here, */
										circ._f220c_ ();					/* since error in the pos correction      */


									/* ---------------------------------------------------------------------------------------- */
									/* -- now distribute the clusters                                                        -- */
									/* ---------------------------------------------------------------------------------------- */
									circ._f21d5_ ();			/* SET TRAP */


									// Maps each new circuit to the original's tree node; after the
									// loop each circuit is added under that node with _f32a2_.
									Dictionary <FTCircuit, FTTreeNode> new_circ_dic = new Dictionary <FTCircuit, FTTreeNode> ();

									// New circuits get consecutive numbers starting from
									// proj._f32c3_ (), stored as strings in _f211d_.
									int cur_circ_id = proj._f32c3_ ();
									int cluster_ind = 0;
									// Components moved to a new circuit are shifted so their
									// leftmost extent lands at 48 plus their _f145f_ offset.
									double new_tab_offset = 48.0;	/* x_offset: move comps to origin and then shift .. */

									List <string> file_names = new List <string> (dstf._f1dd3_.Count);

									// move_comps_dic and org_comp_offset are refilled by _f145f_
									// for every dialog entry, so they only ever hold the current
									// entry.
									Dictionary <long, FTComponent> move_comps_dic = new Dictionary <long, FTComponent> ();
									Dictionary <long, double> org_comp_offset = new Dictionary <long, double> ();


									// new_conn_dic is later looked up with connectors from a
									// circuit's current component list to recover the ID stored in
									// c_id_pt; orig_conn_dic turns a stored connector into its
									// counterpart in the current list.
									Dictionary <FTConnector, FTConnector> orig_conn_dic = new Dictionary <FTConnector, FTConnector> ();
									Dictionary <FTConnector, FTConnector> new_conn_dic = new Dictionary <FTConnector, FTConnector> ();
									// Group object per circuit ID, returned by _f145e_; it may be
									// null when fewer than two components qualify for grouping.
									Dictionary <long, FTComponent> grp_dic = new Dictionary <long, FTComponent> ();

									foreach (_cd2_._cd3_ cl_param in dstf._f1dd3_)
										{
										// The post-increment makes the first entry stay in place
										// and numbers later entries from 2, so the first new
										// circuit's description ends in " (2)".
										if (cluster_ind++ == 0)
											{
											/* use the current circ */
											_f145f_ (comps_c_dic, cl_param, move_comps_dic, org_comp_offset, dstf._f1dd4_);

											foreach (FTComponent comp_c in move_comps_dic.Values)
												{
												// Components of the first entry stay in the current
												// circuit; only their per-cluster offsets from
												// _f145f_ are applied, and layer 0 is never moved.
												if (comp_c.GraphProps.layer != 0)		/* for the root circuit itself, we don't need to do this */
													comp_c.GraphProps.origin.Offset (org_comp_offset [comp_c.ID], 0);
												}

											grp_dic [circ.ID] = this._f145e_ (move_comps_dic, circ);	/* will automatically select stuff */
											continue;
											}

										/* ---- create a new circuit  -------------------------------------- */

										FTCircuit new_circ = this._f1635_ (circ, proj, proj);
										// A null result from _f1635_ skips this entry entirely, so
										// its components stay in the original circuit.
										if (new_circ != null)
											{
											// _f13a0_ builds the name from the original base name
											// plus "_" in the project's folder, and it receives
											// the names already given out in this run.
											new_circ.file_name = _f13a0_ (Path.GetFileNameWithoutExtension (circ.file_name) + "_", Path.GetDirectoryName (proj.file_name), file_names);
											file_names.Add (new_circ.file_name);


											new_circ.description = circ.description + " (" + cluster_ind.ToString () + ")";
											new_circ._f211d_
												= (cur_circ_id++).ToString ();

											// The list of components to drop is built first,
											// because removing from new_circ.Components while
											// iterating over it would not be allowed.
											List <FTComponent> remove_comps = new List <FTComponent> (new_circ.Components.Count);
											foreach (FTComponent c in new_circ.Components)
												if (c.GraphProps.layer != 0)
													remove_comps.Add (c);		/* all OR-components including the GRD protection are removed!! */

											foreach (FTComponent c in remove_comps)
												new_circ.Components.Remove (c);

											new_circ_dic.Add (new_circ, nd);


											/* -------------------------------------------------- */
											/* ---- create the cluster & copy it over to the  circuit (and eventually to OR chambers) */
											/* -------------------------------------------------- */
											_f145f_ (comps_c_dic, cl_param, move_comps_dic, org_comp_offset, dstf._f1dd4_);


											// Moving is done by reference: each selected component
											// and group ancestor leaves the original circuit and
											// joins the new one.
											foreach (FTComponent comp_c in move_comps_dic.Values)
												circ.Components.Remove (comp_c);

											double min_x_pos = System.Double.MaxValue;
											foreach (FTComponent comp_c in move_comps_dic.Values)
												{
												new_circ.Components.Add (comp_c);	/* move_comps_dic contains intersection FTComponents */

												// The adjusted clustering extent is used when one
												// exists, so the left shift matches the widths used
												// for clustering; ancestors fall back to their drawn
												// extent.
												RectangleD ext_c = (comps_c_ext_dic.ContainsKey (comp_c.ID)) ?
													comps_c_ext_dic [comp_c.ID] :
													comp_c.GraphProps.GetRealExtent ();

												if (ext_c.Left < min_x_pos)
													min_x_pos = ext_c.Left;
												}

											// Example: with min_x_pos 300 and an offset of 10 the
											// shift is -300+10+48 = -242, so the leftmost
											// component's extent starts near 58.
											foreach (FTComponent comp_c in move_comps_dic.Values)
												if (comp_c.GraphProps.layer != 0)		/* for the root circuit itself, we don't need to do this */
													comp_c.GraphProps.origin.Offset (-min_x_pos + org_comp_offset [comp_c.ID] + new_tab_offset, 0);

											/* ------------ create a new cluster (and potentially for OR) circ clones, pointing to the new objects (important for ObjectSet) */
											FTCircuit._cee_<FTComponent> clone_comps
												= new_circ.Clone (true,
												true,
												true);


											// Taken before the component list is replaced. Each
											// connector of the moved components is mapped to and
											// from the object its _f26c4_ names, which the link
											// phase uses to match stored connectors with the
											// cloned ones.
											foreach (FTComponent comp_c in new_circ.Components)
												foreach (FTConnector cn in comp_c)
													{
													/* Record the external connectors */
													new_conn_dic [(FTConnector) cn._f26c4_] = cn;
													orig_conn_dic [cn] = (FTConnector) cn._f26c4_;
													}

											// From here the new circuit holds the clone set, and
											// the group object below wraps those clones, not the
											// moved originals.
											new_circ.Components = clone_comps;
											grp_dic [new_circ.ID] = this._f145e_ (clone_comps, new_circ);	/* will automatically select stuff */
											}
										}


									/* ---------------------------------------------------------------------------------------- */
									/* -- do the link connections now!                                                       -- */
									/* ---------------------------------------------------------------------------------------- */
									if (dstf._f1dd1_)
										{
										// With _f1dd2_ false, every cut link gets a label on each
										// side. With it true, cut connectors are collected per X
										// position and get one bar-and-label structure per column.
										bool op_conn_v = dstf._f1dd2_;

										List <FTCircuit> circs = new List <FTCircuit> (new_circ_dic.Keys);
										// The original circuit is handled last, after all new
										// circuits.
										circs.Add (circ);

										// Created once for all circuits, so the two ends of one
										// cut link, which share the same rounded point, get the
										// same GUID even in different circuits.
										Dictionary <Point, string> pt_guid_dic = new Dictionary <Point, string> ();

										foreach (FTCircuit act_circ in circs)
											{
											Dictionary <long, FTComponent> comp_dic = new Dictionary <long, FTComponent> ();
											// Throws if the circuit never got a grp_dic entry; the
											// inner catch then calls _f220c_.
											FTComponent grp_comp = grp_dic [act_circ.ID];

											/* -- create a dictionary -- */
											foreach (FTComponent def_comp in act_circ.Components)
												comp_dic [def_comp.ID] = def_comp;

											FTComponent[] prot_elem = new FTComponent [2];
											/* 0 is low: socket, regular gnd */
											/* 1 is high: plug, neg voltage */


											Dictionary <int, List <FTConnector>> upst_v_dic = new Dictionary <int, List <FTConnector>> ();
											// Every connector of every component in the circuit is
											// visited, including ones created on earlier
											// iterations of this loop.
											foreach (FTComponent def_comp in comp_dic.Values)
												{
												foreach (FTConnector cn_c in def_comp)
													{
													long def_conn_id = cn_c.ID;
													// Cloned connectors have IDs not found in c_id_pt,
													// so their ID is resolved through new_conn_dic to
													// the stored original.
													if (!c_id_pt.ContainsKey (def_conn_id))
														if (new_conn_dic.ContainsKey (cn_c))
															def_conn_id = new_conn_dic [cn_c].ID;

													if (c_id_pt.ContainsKey (def_conn_id))
														{
														List <FTConnector> to_clst = pt_c_dic [c_id_pt [def_conn_id]];
														// Only points with exactly two connectors are
														// treated as a link; points with one or three or
														// more are skipped.
														if (to_clst.Count == 2)
															{
															/* take care not to connect with loopback / stable */
															FTConnector cn_o = (to_clst [0].ID == def_conn_id) ? to_clst [1] : to_clst [0];
															/* take care: in the clone, it is the original which is connected */
															if (orig_conn_dic.ContainsKey (cn_o))
																cn_o = orig_conn_dic [cn_o];


															// Both ends are in this circuit, so the link is
															// restored directly, and only when the two centers
															// are more than 1.0 apart.
															if (comp_dic.ContainsKey (cn_o.component.ID))
																{
																/* the other connector belongs to same act_circ */
																/* make connection only unidirectional */
																if (FTCompare._f2fec_ (
																	cn_c.Center,
																	cn_o.Center) > 1.0)
																	cn_c.Connect (cn_o,
																		new PointD[2] { new PointD (), cn_o.Center - cn_c.Center },
																		true, false);
																}
															else
																{
																if (!op_conn_v)			/* for labels, we create a new OR (chamber) */
																	{
																	FTComponent label_comp
																		= null;

																	bool low_v = false;
																	// The label goes two _f2ed_ to the left for a Left
																	// connector (marked low) and two to the right for a
																	// Right one; other positions get no label.
																	if (cn_c._f2b38_ () == FTConnector.Pos.Left)
																		{
																		low_v = true;
																		label_comp = act_circ.
																			_f24d7_ (cn_c._f1d68_,
																				new PointD (cn_c.Center.X - _f2ed_ * 2.0, cn_c.Center.Y),
																				FTComponent.ComponentGraphics._f2749_.INTL, true,
																				act_circ._f3e2_ (this._f1202_._f2a7_));
																		}
																	else if (cn_c._f2b38_ () == FTConnector.Pos.Right)
																		{
																		label_comp = act_circ.
																			_f24d7_ (cn_c._f1d68_,
																				new PointD (cn_c.Center.X + _f2ed_ * 2.0, cn_c.Center.Y),
																				FTComponent.ComponentGraphics._f2749_.INTR, true,
																				act_circ._f3e2_ (this._f1202_._f2a7_));
																		}

																	if (label_comp != null)
																		{
																		label_comp._f26e3_ = true;
																		/* inherit the layer from the load - we don't plan to change the layer fo the label! */
																		label_comp.GraphProps.layer = cn_c.component.GraphProps.layer;

																		// The label's _f2af3_ connector is wired to the cut
																		// connector with a two-point path from the label to
																		// it.
																		FTConnector gnd_cn = label_comp._f2af3_ ();
																		gnd_cn.Connect (cn_c,
																			new PointD[2] { new PointD (), gnd_cn.Center - cn_c.Center },
																			true, false);

																		/* we just support 2 groups: groups with low and high voltage! */
																		string grp_guid;
																		if (pt_guid_dic.ContainsKey (c_id_pt [def_conn_id]))
																			grp_guid = pt_guid_dic [c_id_pt [def_conn_id]];
																		else
																			{
																			grp_guid = Guid.NewGuid ().ToString ();
																			pt_guid_dic.Add (c_id_pt [def_conn_id], grp_guid);
																			}

																		// The GUID written to the FTConst._f2fab_ attribute
																		// is the value that matches this label with its
																		// partner in the other circuit.
																		label_comp.SetAttribute (FTConst._f2fab_, "<?>", grp_guid);

																		if (low_v)
																			{
																			// For each side, only the label with the smallest
																			// origin Y is kept, and only that one gets a
																			// designation text below.
																			if (prot_elem [0] == null || prot_elem [0].GraphProps.origin.Y > label_comp.GraphProps.origin.Y)
																				prot_elem [0] = label_comp;
																			}
																		else
																			{
																			if (prot_elem [1] == null || prot_elem [1].GraphProps.origin.Y > label_comp.GraphProps.origin.Y)
																				prot_elem [1] = label_comp;
																			}
																		}
																	}
																else
																	{
																	// Integer X groups the column; connectors that
																	// differ only by fractions of a unit share one bar.
																	int x_pos = cn_c.Center.ToInt ().X;
																	if (!upst_v_dic.ContainsKey (x_pos))
																		upst_v_dic [x_pos] = new List <FTConnector> ();

																	upst_v_dic [x_pos].Add (cn_c);
																	}
																}
															}
														}
													}
												}


											/* --------------------------------- */
											/* -- for OR elements, we need to insert a protection/bridge structure */
											/* --------------------------------- */

											if (op_conn_v)
												{
												foreach (int x_pos in upst_v_dic.Keys)
													{
													// high_cn ends as the connector with the smallest Y;
													// has_g and has_h record whether any Left or Right
													// connector is in the column.
													double ymin = System.Double.MaxValue;
													double ymax = System.Double.MinValue;
													bool has_g = false;
													bool has_h = false;
													FTConnector high_cn = null;
													foreach (FTConnector cn_c in upst_v_dic [x_pos])
														{
														if (cn_c.Center.Y < ymin)
															{
															ymin = cn_c.Center.Y;
															high_cn = cn_c;
															}

														if (cn_c.Center.Y > ymax)
															ymax = cn_c.Center.Y;

														if (cn_c._f2b38_ () == FTConnector.Pos.Left)
															has_g = true;
														if (cn_c._f2b38_ () == FTConnector.Pos.Right)
															has_h = true;
														}

													// has_g wins when both are present: the bar, its
													// extra connector and the label are then placed on
													// the left.
													if (has_h || has_g)
														{
														FTComponent add_comp = null;
														FTComponent prot_comp = null;
														FTConnector prot_cn = high_cn;
														double link_Y = prot_cn.Center.Y;

														// A bar is built only for two or more connectors; a
														// single connector links straight to the label
														// through high_cn.
														if (upst_v_dic [x_pos].Count > 1)
															{
															double pw = _f2ed_;
															// The bar is one _f2ed_ wide and spans the
															// connectors' Y range plus one _f2ed_; its vertical
															// line is drawn centered on the local origin.
															double ph = ymax - ymin + _f2ed_;

															add_comp = new FTComponent (FTObject.ObjectType.Component);
															FTComponent.ComponentGraphics._c12c_ graph
																= add_comp.GraphProps._f275e_ ("default");

															FTComponent.ComponentGraphics._c12c_._s23_ shape;
															shape = new FTComponent.ComponentGraphics._c12c_._s23_ ();
															shape.AddLine (0, -ph / 2.0, 0, ph / 2.0,
																SharedResources._f2545_,
																Color.Black,
																LineStyle.STY_STDLINE,
																_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);



															graph._f28aa_ (new FTComponent.ComponentGraphics._c12c_._s23_[] { shape });

															double comp_Y = ymin - 6.0;
															// The bar sits 12 units left of the column when
															// has_g is set and 12 right otherwise, and 6 units
															// above the top connector.
															double x_off = (has_g) ? -12.0 : 12.0;
															add_comp.GraphProps.origin
																= new PointD ((double) x_pos + x_off - pw / 2.0, comp_Y);
															add_comp.GraphProps.extent
																= new _s19_ (pw, ph);

															// The bar is added to the circuit and, when one
															// exists, to the circuit's group, so the level pass
															// at the end of this loop includes it.
															add_comp._f64e_ = false;
															act_circ.Components.Add (add_comp);

															if (grp_comp != null)
																{
																grp_comp._f2a35_.Add (add_comp);
																add_comp.GroupParent = grp_comp;
																}

															foreach (FTConnector cn_c in upst_v_dic [x_pos])
																{
																FTConnector new_cn = new FTConnector (cn_c._f1d68_);
																// Each bar connector is placed at its source's Y
																// relative to the bar's center and wired to that
																// source connector.
																new_cn.GraphProps._f2b0c_ = new PointD (0.0, cn_c.Center.Y - comp_Y - ph / 2.0);
																new_cn.GraphProps.extent = new _s19_ (_f2ed_ - 2.0, _f2ed_ - 2.0);
																add_comp.AddConnector (graph, new_cn);

																cn_c.Connect (new_cn,
																	new PointD[2] { new PointD (), new_cn.Center - cn_c.Center },
																	true, false);
																}

															// The extra connector, built from high_cn's _f1d68_,
															// is where the label attaches; a horizontal stub is
															// drawn to it on the chosen side.
															prot_cn = new FTConnector (high_cn._f1d68_);
															prot_cn.GraphProps.extent = new _s19_ (_f2ed_ - 2.0, _f2ed_ - 2.0);
															add_comp.AddConnector (graph, prot_cn);

															if (has_g)
																{
																prot_cn.GraphProps._f2b0c_ = new PointD (-_f2ed_, 0.0);
																shape.AddLine (-_f2ed_, 0, 0, 0,
																	SharedResources._f2545_,
																	Color.Black,
																	LineStyle.STY_STDLINE,
																	_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
																}
															else
																{
																prot_cn.GraphProps._f2b0c_ = new PointD (_f2ed_, 0.0);
																shape.AddLine (_f2ed_, 0, 0, 0,
																	SharedResources._f2545_,
																	Color.Black,
																	LineStyle.STY_STDLINE,
																	_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
																}
															// _f28ab_ is called with the same shape after the
															// stub was added; _f28aa_ earlier received it with
															// only the vertical line.
															graph._f28ab_ (new FTComponent.ComponentGraphics._c12c_._s23_[] { shape });

															// With a bar, the label is placed at the bar's
															// center Y instead of the top connector's Y.
															link_Y = add_comp.GraphProps.center.Y;
															}



														/* -- now the actual OR modul -- */
														if (has_g)
															prot_comp = act_circ
																._f24d7_ (high_cn._f1d68_,
																	new PointD (high_cn.Center.X - _f2ed_ * 3.0, link_Y),
																	FTComponent.ComponentGraphics._f2749_.INTL, true,
																	act_circ._f3e2_ (this._f1202_._f2a7_));
														else
															prot_comp = act_circ
																._f24d7_ (high_cn._f1d68_,
																	new PointD (high_cn.Center.X + _f2ed_ * 3.0, link_Y),
																	FTComponent.ComponentGraphics._f2749_.INTR, true,
																	act_circ._f3e2_ (this._f1202_._f2a7_));


														if (prot_comp != null)
															{
															prot_comp._f26e3_ = true;
															/* inherit the layer from the load - we don't plan to change the layer fo the label! */
															prot_comp.GraphProps.layer = high_cn.component.GraphProps.layer;

															FTConnector prot_prot_cn = prot_comp._f2af3_ ();
															// Wires the label to the bar's extra connector or,
															// with no bar, directly to high_cn.
															prot_prot_cn.Connect (prot_cn,
																new PointD[2] { new PointD (), prot_prot_cn.Center - prot_cn.Center },
																true, false);

															// Same ID resolution as above, so a cloned high_cn
															// finds its stored point and its GUID.
															long org_conn_id = high_cn.ID;
															if (!c_id_pt.ContainsKey (org_conn_id))
																if (new_conn_dic.ContainsKey (high_cn))
																	org_conn_id = new_conn_dic [high_cn].ID;

															string grp_guid;
															if (pt_guid_dic.ContainsKey (c_id_pt [org_conn_id]))
																grp_guid = pt_guid_dic [c_id_pt [org_conn_id]];
															else
																{
																grp_guid = Guid.NewGuid ().ToString ();
																pt_guid_dic.Add (c_id_pt [org_conn_id], grp_guid);
																}
															prot_comp.SetAttribute (FTConst._f2fab_, "<?>", grp_guid);


															if (has_g)
																{
																if (prot_elem [0] == null || prot_elem [0].GraphProps.origin.Y > prot_comp.GraphProps.origin.Y)
																	prot_elem [0] = prot_comp;
																}
															else
																{
																if (prot_elem [1] == null || prot_elem [1].GraphProps.origin.Y > prot_comp.GraphProps.origin.Y)
																	prot_elem [1] = prot_comp;
																}
															}
														}
													}
												}


											/* ------------------- */
											/* -- add designations -- */
											/* ------------------- */

											for (int i_pos = 0; i_pos < 2; i_pos++)
												{
												FTComponent new_elem = prot_elem [i_pos];
												if (new_elem != null)
													{
													// Index 0 (low) gets right-aligned text, index 1
													// left-aligned; both hang from the top.
													bool is_low = (i_pos == 0);
													// prot_id is read from the FTConst._f2fab_ attribute
													// and stored in the text box's _f2785_ list.
													long prot_id = new_elem._f266b_ (FTConst._f2fab_);
													FTComponent description_comp
														= new FTComponent (FTObject.ObjectType.Text, new_elem._f2a3b_);

													FTComponent.ComponentGraphics._f273a_ h_align
														= FTComponent.ComponentGraphics._f273a_.Left;
													FTComponent.ComponentGraphics._f273b_ v_align
														= FTComponent.ComponentGraphics._f273b_.Top;
													if (is_low)
														h_align = FTComponent.ComponentGraphics._f273a_.Right;

													description_comp.GraphProps.origin
														= new_elem._f2689_ ((is_low) ? 0 : 0, -1, 0d, -10, 0, -1);
													description_comp.GraphProps.extent.Width = 10;
													description_comp.GraphProps.extent.Height = 10;

													/* inherit the layer from the load - we don't plan to change the layer fo the label! */
													description_comp.GraphProps.layer = new_elem.GraphProps.layer;

													description_comp.GraphProps.text_box
														= new FTComponent.ComponentGraphics.FTTextBox (
														new string[] { new_elem.designation + FTConst._f2fac_ },
														"Arial", _f11e2_._f1190_, FontStyle.Regular, 0d, Color.Black,
														h_align,
														v_align,
														FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
													description_comp.GraphProps.text_box._f2785_
														= new long[] { prot_id };

													act_circ.Components.Add (description_comp);

													// The text component is registered back on its
													// element under the same constant key with _f2644_.
													new_elem._f2644_ (FTConst._f2fab_, description_comp);
													}
												}


											/* ---- recompute level_ ---- */
											if (grp_comp != null)
												{
												// The same _f2490_ and _f2a61_ pair that _f145e_
												// runs after adding a group, repeated because
												// labels, bars and texts were added.
												FTCircuit._f2490_ (act_circ.Components);
												grp_comp._f2a61_ ();
												}
											}
										}


									/* ---- add all new circ to the project ---- */
									foreach (FTCircuit c in new_circ_dic.Keys)
										new_circ_dic [c]._f32a2_ (c);


									// The whole run is recorded under "~ActionDistributeObjects",
									// marked changed, and redrawn, before _f2171_ closes the
									// _f216f_ call.
									circ._f220a_ ("~ActionDistributeObjects", true);
									circ.SetChangedFlag ();
									this._f1202_.InvalidateAllViews (false);
									circ._f2171_ ();
									}
								else
									{
									circ._f220c_ ();
									circ._f2171_ ();
									return (false);
									}


								/* update the project form info */
								if (prj_wnd != null) prj_wnd._f13ec_ (proj);
								// Both windows, when open, refresh from proj; this runs only after
								// a confirmed split, since every other path has already returned.
								if (obj_wnd != null) obj_wnd._f13ec_ (proj);		/* modules have been moved */

								this._f121a_ ();	/* Update View (mostly menu and buttons) */
								return (true);
								}
							catch
								{
								// On any exception after the analysis starts, _f220c_ runs;
								// control then falls to the final false.
								circ._f220c_ ();
								}
							}
						}
					}
				}
			catch
				{
				}
			return (false);
			}




		/* ---------------------------------------------------------------------------------------- */
		/* -- _f145e_ ()                                                                         -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>_f145e_ ()</summary>
		///
		private FTComponent _f145e_ (FTCircuit._cee_ <FTComponent> move_comps,
			FTCircuit circ)
			{
			// Only components on a layer above 0 with no group parent are gathered, so components
			// already grouped keep their parent.
			try
				{
				/* create LayoutComp & project it to conn_comps. Set the carry_conn flag */
				/* ---- Group components into same LAYER ---- */
				FTCircuit._cee_ <FTComponent> move_comps_c = new FTCircuit._cee_ <FTComponent> ();

				foreach (FTComponent comp_c in move_comps)
					if (comp_c.GraphProps.layer > 0)
						if (comp_c.GroupParent == null)
							move_comps_c.Add (comp_c);


				// A group is made only for two or more candidates; otherwise null is returned and
				// the caller skips grouping and the level pass.
				if (move_comps_c.Count > 1)
					{
					/* -- create a  group object -- */
					FTComponent group_comp
						= new FTComponent (FTObject.ObjectType._e134_,
							circ._f3e2_ (this._f1202_._f2a7_));
					group_comp._f2a35_ = move_comps_c;
					// The new group is marked Selected, which leaves the moved components selected
					// in the view.
					group_comp.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
					circ.Components.Add (group_comp);
					// _f2490_ over the circuit's components and _f2a61_ on the group run after the
					// group is added to the list.
					FTCircuit._f2490_ (circ.Components);
					group_comp._f2a61_ ();

					return (group_comp);
					}
				}
			catch
				{
				}
			return (null);
			}

		/* ---------------------------------------------------------------------------------------- */
		/* -- _f145e_ ()                                                                         -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>_f145e_ ()</summary>
		///
		private FTComponent _f145e_ (Dictionary <long, FTComponent> move_comps_dic,
			FTCircuit circ)
			{
			try
				{
				// Copies the dictionary's values into a _cee_ list and passes it to the list
				// overload; exceptions there yield null.
				FTCircuit._cee_ <FTComponent> move_comps = new FTCircuit._cee_ <FTComponent> (move_comps_dic.Values);

				return (_f145e_ (move_comps, circ));
				}
			catch
				{
				}
			return (null);
			}



		/* ---------------------------------------------------------------------------------------- */
		/* -- _f145f_ ()                                                                         -- */
		/* ---------------------------------------------------------------------------------------- */
		/// <summary>_f145f_ ()</summary>
		///
		private static void _f145f_ (Dictionary <long, FTComponent> comp_IDs,
			_cd2_._cd3_ cl_param, Dictionary <long, FTComponent> move_comps,
			Dictionary <long, double> comp_offset, double cl_offset)
			{
			// Both output dictionaries are cleared first, so callers can reuse them for each
			// dialog entry.
			try
				{
				/* create LayoutComp & project it to conn_comps. Set the carry_conn flag */
				/* ---- Group components into same LAYER ---- */
				move_comps.Clear ();			/* include parents!! */
				comp_offset.Clear ();

				double cur_offset = 0.0;

				foreach (List <FTComponent> cluster in cl_param.Clusters)
					{
					// The offset grows before each cluster, so with cl_offset 10 the first three
					// clusters of an entry get 10, 20 and 30.
					cur_offset += cl_offset;
					foreach (FTComponent cl_comp in cluster)
						{
						// Throws if a cluster member is not in comp_IDs; the catch then leaves the
						// outputs partly filled.
						FTComponent comp = comp_IDs [cl_comp.ID];
						if (comp != null)
							{
							FTComponent cur_comp = comp;

							// Climbs the GroupParent chain, adding each ancestor and its _f2aee_
							// members with the same offset so whole groups move together.
							while (cur_comp != null)
								{
								move_comps [cur_comp.ID] = cur_comp;
								comp_offset [cur_comp.ID] = cur_offset;

								FTCircuit._cee_ <FTComponent> sub_comps = cur_comp._f2aee_ ();
								foreach (FTComponent sub_comp in sub_comps)
									{
									move_comps [sub_comp.ID] = sub_comp;
									// A group reached from several clusters keeps the offset of
									// the last cluster that reached it, because later assignments
									// overwrite earlier ones.
									comp_offset [sub_comp.ID] = cur_offset;
									}
								cur_comp = cur_comp.GroupParent;
								}
							}
						}
					}
				}
			catch
				{
				}
			}	/* _f145f_ () */

		}
	}
