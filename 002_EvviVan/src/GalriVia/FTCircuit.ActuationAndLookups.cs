/*
 * Decides for each sensing or switching component whether a moving body currently actuates it,
 * then rewrites that component's parameters and graphics to match. The remaining static helpers
 * resolve linked components, trace connected connectors, create terminals, place labels and index
 * terminal-strip designations. _f205d_ sorts components into bodies, distance rules and
 * references, and groups connectors by normalized designation. It then tallies signed votes per
 * component in a dictionary, using reference label ranges and ruler marks, and those tallies drive
 * actuation, position shifts and cam symbols. When a pass run with applyChanges false finds
 * something to change, it sets the flag and returns instead of editing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;



namespace GalriVia
{
    public partial class FTCircuit
    {
		/// <summary>
		/// Only Simulator gets special handling in this file: ruler mapping across circuits,
		/// hardware assignment, and writes to idle-actuated and mode. The other values take the
		/// general path.
		/// </summary>
		public enum CosimulationMode
		{
			Simulator = 0,
			Pneumatic,
			Electric,
			Hydraulic
		}

		/// <summary>
		/// Returns null when worker cancellation is seen, and otherwise the same Components
		/// collection. With applyChanges false, the first needed edit sets it to true and returns
		/// at once. With applyChanges true, edits are applied and the flag is reset to false on
		/// normal completion. An exception is swallowed and Components is returned with the edits
		/// made so far.
		/// </summary>
		public static _cee_<FTComponent> _f205d_(_cee_<FTComponent> Components, FTCircuit ref_circ, FTProject prj, ref bool applyChanges, 
			_c166_ library, BackgroundWorker worker = null)
		{try{
			CosimulationMode mode = ref_circ.cosimulation_mode;

			List<FTComponent> mcb = new List<FTComponent>(); // moving component body
			List<FTComponent> fcb = new List<FTComponent>(); // distance rule
			List<FTComponent> mor = new List<FTComponent>(); // movement reference

			// Signed tally per component: each ML vote subtracts one and each MR or S vote adds
			// one. Being a key puts the component into the final actuation pass, and a tally of 0
			// means released.
			Dictionary<FTComponent, int> fcd = new Dictionary<FTComponent, int>();
			// Keys are normalized through _f2042_, and one label can gather connectors from
			// several components.
			Dictionary<string,List<FTConnector>> con_by_label = new Dictionary<string,List<FTConnector>>();
			// Holds the ID of the first reference or rule that claimed a normalized label; later
			// claims for the same label are ignored.
			Dictionary<string,long> ruler_by_label = new Dictionary<string,long>();

			// Neue Komponenten so ablegen, dass prüfen nach Typ schnell geht
			SortComponents(Components, mcb, fcb, mor);

			// Alle Komponente sichten und Verbindungen speichern, an denen ein Maßstab zur Bestimmung der Position angelegt werden kann bzw. Bezugspunkt für die Längenberechnung ist
			foreach(FTComponent c in Components)
			{
				if(worker!=null && worker.CancellationPending)
					return null;

				c.GraphProps._f272a_();

				// The VOLM layer is shown only when MEASURE_VOL starts with T in any case, e.g.
				// "true". An empty or missing value hides it, and _f20a1_ runs only when the
				// visibility actually flips.
				if(c._f2633_!=null && c._f2633_.MoName!=null && c._f2633_.MoName.StartsWith("Pneu.Sensor.Flowmeter"))
				{
					string s = c._f2adf_("MEASURE_VOL");
					bool showVolume = !string.IsNullOrEmpty(s) && s.ToUpper().StartsWith("T");

					FTComponent.ComponentGraphics._c12c_ mg = c.GraphProps._f2763_("VOLM");
					if(mg!=null && mg.visible!=showVolume)
					{
						mg.visible = showVolume;
						c._f20a1_();
					}
				}

				// Distance rules and components marked by _f2a3e_, _f2a40_ or _f2a43_ never become
				// fcd keys on this path.
				if(c._f2633_!=null && !string.IsNullOrEmpty(c._f2633_.MoName) &&
					!c._f2a3e_ && !c._f2a40_ && !c._f2a43_ && !c._f2633_.MoName.StartsWith("Mech.FS3.DistanceRule"))
				{
					// A component that already has a CAM layer is registered with tally 0 even
					// without labelled connectors, so the final pass can hide its cam.
					if(c.GraphProps._f2763_("CAM")!=null)
						fcd.Add(c, 0);

					foreach(FTConnector con in c)
						if(con._f1d68_==FTObject._c297_._e1d6_ || con._f1d68_==FTObject._c297_._e1d4_)
							if(con._f2b21_!=null)
							{
								string des = con.designation;
								// An unnamed _e1d6_ connector borrows the component designation
								// only when no other visible connector of kind _e1d6_ or _e1d4_
								// exists on the component.
								if(string.IsNullOrEmpty(des) && con._f1d68_==FTObject._c297_._e1d6_)
								{
									bool onlyConnector = true;
									foreach(FTConnector con2 in c)
										if(con2!=con && con2.GraphProps.visible)
											if(con2._f1d68_==FTObject._c297_._e1d6_ || con2._f1d68_==FTObject._c297_._e1d4_)
												onlyConnector = false;

									if(onlyConnector)
										des = c.designation;
								}

								if(!string.IsNullOrEmpty(des))
								{
									des = _f2042_(des);
									if(!con_by_label.ContainsKey(des))
										con_by_label.Add(des, new List<FTConnector>());

									con_by_label[des].Add(con);

									// The guard is needed because Add on an existing key throws,
									// e.g. for a second labelled connector or a component already
									// added for its CAM layer.
									if(!fcd.ContainsKey(c))
										fcd.Add(c, 0);
								}
							}
				}
			}

			// Each reference exposes label1..labelN, with N from _f29ed_. For label i, the start
			// comes from xStart, or from len when xStart is missing, and is tested against the
			// range x_i1..x_i2.
			foreach(FTComponent c in mor)
			{
				if(worker!=null && worker.CancellationPending)
					return null;

				for(int i=1; i<=c._f29ed_(); i++)
				{
					string s = c._f2633_._f2a22_("label"+i);
					if(!string.IsNullOrEmpty(s))
					{
						s = _f2042_(s);

						if(!ruler_by_label.ContainsKey(s))
						{
							ruler_by_label.Add(s, c.ID);

							if(con_by_label.ContainsKey(s))
							{
								double x1 = 0.0;
								// Example for i=2: with xStart 30, x21 20 and x22 40, every
								// connector labelled like label2 votes; with xStart 50, none do.
								if(c._f2633_._f2a20_("xStart", out x1) || c._f2633_._f2a20_("len", out x1))
								{
									double x2 = 0.0;
									double x3 = 0.0;
									if(c._f2633_._f2a20_("x"+i+"1", out x2) && c._f2633_._f2a20_("x"+i+"2", out x3) && x1>=x2 && x1<=x3)
										foreach(FTConnector con in con_by_label[s])
										{
											FTComponent c2 = con.component;
											FTComponent.ComponentGraphics._c12c_ gc = c2.GraphProps._f2763_(con.ID);
											// Connectors on layers whose names end in a or b do
											// not vote. Example: one ML and one MR vote on the
											// same component cancel to 0, so it stays released.
											if(gc!=null && !gc.name.EndsWith("a") && !gc.name.EndsWith("b"))
												if(con._f2b21_=="ML")
													fcd[c2]--;
												else if(con._f2b21_=="MR")
													fcd[c2]++;
												else if(con._f2b21_=="S")
													fcd[c2]++;
										}
								}
							}
						}
					}
				}
			}

			// Collects the distance rules attached to each moving body, keyed by body ID; the
			// lists are written onto the bodies after this loop.
			Dictionary<long,List<FTComponent>> rulers_by_body = new Dictionary<long,List<FTComponent>>();

			double scale = ref_circ._f2142_(prj);
			foreach(FTComponent mc in fcb)
			{
				if(worker!=null && worker.CancellationPending)
					return null;

				// A body is chosen only if its weighted distance is below 100*scale, and the
				// closest such body wins.
				double minDist = 100.0 * scale;
				FTComponent nearest = null;
				RectangleD r0 = mc.GraphProps._f2767_();

				foreach(FTComponent body in mcb)
				{
					// The rule centre is rotated into the unrotated frame of the body around the
					// body's rectangle centre, so axis-aligned rectangles can be tested for
					// overlap.
					PointD p0 = mc.GraphProps.center;
					RectangleD r1 = body.GraphProps._f2767_();
					if(!FTCompare._f2fe1_(body.GraphProps.rotation))
						p0.RotateAt(r1.Center, -body.GraphProps.rotation);
					RectangleD r2 = new RectangleD(p0, new _s19_());
					// Example: at scale 1, a 40x10 rule gets a search box of 100x70, which is its
					// half size plus 30 on each side.
					r2.Inflate(r0.Width/2.0 + 30.0*scale, r0.Height/2.0 + 30.0*scale);

					// The divisor is |_f0_| floored at 0.5, so d1 is at most twice the centre
					// distance. Example: distance 60 with _f0_ 2 gives 30.
					double d1 = FTCompare._f2fec_(mc.GraphProps.center, body.GraphProps.center) / Math.Max(Math.Abs(body.GraphProps._f0_), 0.5);
					if(r2.IntersectsWith(r1) && d1 < minDist)
					{
						minDist = d1;
						nearest = body;
					}
				}

				if(nearest != null)
				{
					bool moved = false;

					if(!rulers_by_body.ContainsKey(nearest.ID))
						rulers_by_body.Add(nearest.ID, new List<FTComponent>{mc});
					else
						rulers_by_body[nearest.ID].Add(mc);

					// The rule is recorded for the body before _f2706_ runs. A successful call
					// that moved something in detect mode ends the run with applyChanges true.
					if(mc._f2706_(nearest, scale, con_by_label, applyChanges, out moved) && !applyChanges && moved)
					{
						applyChanges = true;
						return Components;
					}
					continue;
				}

				// A rule with no nearby body but with _f26fb_ still set is detached. In detect
				// mode that alone sets applyChanges. Otherwise its graphics are reduced to one
				// layer holding a single 40x10 rectangle centred on the origin.
				if(mc._f26fb_!=null)
				{
					if(!applyChanges)
					{
						applyChanges = true;
						return Components;
					}
					mc._f26fb_ = null;

					// Index 0 is read next, so an empty layer array first gets a layer named
					// default.
					if(mc.GraphProps.Layers==null || mc.GraphProps.Layers.Length==0)
						mc.GraphProps._f275e_("default");
					mc.GraphProps.Layers = new FTComponent.ComponentGraphics._c12c_[]{mc.GraphProps.Layers[0]};

					mc.GraphProps.extent = new _s19_(40.0, 10.0);

					FTComponent.ComponentGraphics._c12c_._s23_ go = new FTComponent.ComponentGraphics._c12c_._s23_();
					go._f27c9_(new PointD(-mc.GraphProps.extent.Width/2.0, -mc.GraphProps.extent.Height/2.0), new _s19_(mc.GraphProps.extent.Width, mc.GraphProps.extent.Height), 
						SharedResources._f2545_, Color.Transparent, Color.Transparent, LineStyle.STY_STDLINE);
					
					mc.GraphProps._f28aa_(new FTComponent.ComponentGraphics._c12c_._s23_[]{go},0);
				}
			}

			// Each body's rule list is rebuilt from this run, and bodies without a nearby rule
			// lose _f26fb_.
			foreach(FTComponent mc in mcb)
				if(rulers_by_body.ContainsKey(mc.ID))
				{
					if(mc._f26fb_==null)
						mc._f26fb_ = new FTComponent._c128_();

					mc._f26fb_.rulers = rulers_by_body[mc.ID].ToArray();
				}
				else
					mc._f26fb_ = null;


			// Simulator-only block with its own try: a failure skips the rest of this block but
			// not the actuation pass below.
			if(mode == CosimulationMode.Simulator) 
				{
				try{
					// Maßverkörperung im Simulator
					if(prj!=null && prj._f32a9_!=null && prj._f32a9_._f20b8_(ref_circ))
					{
						foreach(FTCircuit circ2 in prj._f32a9_)
							if(circ2!=ref_circ)
							{
								circ2._f216f_();
								SortComponents(circ2.Components, mcb, fcb, mor);
								circ2._f2171_();
							}
					}

					// Only rules attached to a body (_f26f9_ > 0) are considered. If no moving
					// body has that ID, c2 stays null and the access below fails into the inner
					// catch, skipping that mark.
					foreach(FTComponent c in fcb)
						if(c._f26fb_!=null && c._f26fb_._f26f9_>0)
						{
							FTComponent c2 = null;
							foreach(FTComponent c3 in mcb)
								if(c3.ID==c._f26fb_._f26f9_)
								{
									c2 = c3;
									break;
								}

							// Each mark from _f29e7_ has a label and a left..right range. It votes
							// under the same ML/MR/S rules when the body's xStart, read in model
							// units, lies inside that range. Labels that are already claimed are
							// skipped.
							FTComponent._s26_[] rm = c._f29e7_(true);
							if(rm!=null && 0<rm.Length)
							{
								foreach(FTComponent._s26_ rmo in rm)
								{
									string s = _f2042_(rmo.label);
									if(!ruler_by_label.ContainsKey(s))
									{
										ruler_by_label.Add(s, c.ID);

										if(con_by_label.ContainsKey(s))
										{
											double left = rmo.left;
											double right = rmo.right;
											try
											{
												_c166_._c167_.FTParameterReal fp = (_c166_._c167_.FTParameterReal)c2._f2633_._f9bb_(mode==CosimulationMode.Simulator ? "xStart" : "x");
												if(fp!=null && fp.GetMoUnitValue() >= left && fp.GetMoUnitValue() <= right)
												{
													List<FTConnector> cons = con_by_label[s];
													foreach(FTConnector con in cons)
													{
														FTComponent c3 = con.component;
														FTComponent.ComponentGraphics._c12c_ gc = c3.GraphProps._f2763_(con.ID);
														if(gc!=null && !gc.name.EndsWith("a") && !gc.name.EndsWith("b"))
															if(con._f2b21_=="ML")
																fcd[c3]--;
															else if(con._f2b21_=="MR")
																fcd[c3]++;
															else if(con._f2b21_=="S")
																fcd[c3]++;
													}
												}
											}
											catch{}
										}
									}
								}
							}
						}

					// Hardwarezuordnung im Simulator
					foreach(FTComponent c in fcd.Keys)
					{
						// The designation is upper-cased for the lookup. A match stores the label
						// owner in _f2b02_ and -1 in _f82_. Without a match, and unless _f82_ is
						// at least 1, linked-comp is cleared and _f2b02_ is reset to -1.
						FTConnector gce = c._f2afd_();
						if(gce!=null && gce.designation!=null)
						{
							string desig = gce.designation.ToUpper();
							if(ruler_by_label.ContainsKey(desig))
							{
								if(gce._f2b19_==null)
									gce._f2b19_ = new FTConnector._c144_();

								gce._f2b19_._f2b02_ = ruler_by_label[desig];
								gce._f2b19_._f82_ = -1;
							}
							else if(gce._f2b19_==null || gce._f2b19_._f82_<1)
							{
								c._f2633_._f2a24_("linked-comp", "");
								if(gce._f2b19_!=null)
									gce._f2b19_._f2b02_ = -1;
							}
						}
						else
							c._f2633_._f2a24_("linked-comp", "");
					}
				}
				catch{}
			}


			// Applies each tally: 0 releases the component, and any other value actuates it, with
			// the sign choosing the side.
			foreach(FTComponent c in fcd.Keys)
			{
				if(worker!=null && worker.CancellationPending)
					return null;

				bool changed = false;

				int fcm = fcd[c];
				if(fcm==0)
				{
					FTComponent.ComponentGraphics._c12c_ cam = c.GraphProps._f2763_("CAM");

					// A visible cam on a released component would have to be hidden, so detect
					// mode stops here.
					if(!applyChanges && cam!=null && cam.visible)
					{
						applyChanges = true;
						return Components;
					}

					// Handlers are evaluated only when writing actuated=false returns non-null,
					// and any handler returning true marks the graphics with _e13e_.
					_c166_._c167_.FTEventHandler[] vees = c._f2ae5_(library);
					if(vees!=null && vees.Length>0 && c._f2633_._f2a24_("actuated", false)!=null)
					{
						if(mode == CosimulationMode.Simulator)
						{
							// In Simulator mode, idle-actuated is cleared and ET.Switch. models
							// get mode 0; the actuated branch writes mode 1 instead.
							c._f2633_._f2a24_("idle-actuated", false);
							if(c._f2633_.MoName.StartsWith("ET.Switch."))
								c._f2633_._f2a24_("mode", 0);
						}

						foreach(_c166_._c167_.FTEventHandler vee in vees)
							if(vee.Eval(true, vee._f2d42_, c._f2633_.Parameter, new PointD(), c.GraphProps, 
								c.GraphProps._f0_, c.GraphProps._f1_, new PointD(), 
								0, null, null, null))
							{
								c.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
							}
					}

					if(cam!=null)
						if(c._f2a46_ || c._f2a45_)
							c.GraphProps._f2764_(cam);

					// Example: posNoActuated 3 with posNoInit 1 would need a move back, so detect
					// mode stops; posNoActuated 0 never stops it.
					if(!applyChanges)
					{
						int pa, pi;
						if(c._f2633_._f2a21_("posNoActuated", out pa) && c._f2633_._f2a21_("posNoInit", out pi) && pa>0 && pa!=pi)
						{
							applyChanges = true;
							return Components;
						}
					}

					ResetActuatedPosition(c);

					// Hiding the cam also undoes the _f3dc_ offset of every non-connector layer.
					// The attached objects of its connectors move back by -_f3dc_ along the
					// rotated x axis, and the offset is then zeroed.
					if(cam!=null && cam.visible)
					{
						cam.visible = false;
						c.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
						changed = true;

						foreach(FTComponent.ComponentGraphics._c12c_ gc in c.GraphProps.Layers)
							if(!gc.name.StartsWith("CON") && !FTCompare._f2c54_(gc._f3dc_, 0.0f))
							{
								if(gc._f2884_!=null)
									foreach(FTConnector gce in gc._f2884_)
										if(gce._f2b1b_!=null)
										{
											PointD p1 = new PointD(-gc._f3dc_, 0.0);
											gce._f2b1b_.GraphProps.origin.Offset(FTObject._f26cc_(c.GraphProps.rotation, p1));
										}

								gc._f3dc_ = 0.0;
							}
					}
				}
				else if(fcm!=0)
				{
					_c166_._c167_.FTEventHandler[] vees = c._f2ae5_(library);
					if(vees!=null && vees.Length>0 && c._f2633_._f2a24_("actuated", true)!=null)
					{
						if(mode == CosimulationMode.Simulator)
						{
							// Simulator mode stores SharedResources._f119f_ as idle-actuated.
							c._f2633_._f2a24_("idle-actuated", SharedResources._f119f_);
							if(c._f2633_.MoName.StartsWith("ET.Switch."))
								c._f2633_._f2a24_("mode", 1);
						}

						foreach(_c166_._c167_.FTEventHandler vee in vees)
							if(vee.Eval(true, vee._f2d42_, c._f2633_.Parameter, new PointD(), c.GraphProps, 
								c.GraphProps._f0_, c.GraphProps._f1_, new PointD(), 
								0, null, null, null))
							{
								c.GraphProps._f2738_ = FTComponent.ComponentGraphics._f2736_._e13e_;
							}
					}

					int i;
					// The target is 1 for a negative tally and posNoMax for a positive one.
					// Example: with posNoMax 3, tally +2 gives 3 and tally -1 gives 1.
					if(c._f2633_._f2a21_("posNoMax", out i))
					{
						int target = fcm<0 ? 1 : i;

						int j;
						// A stored 0 counts as unset and is first replaced by posNoInit.
						if(c._f2633_._f2a21_("posNoActuated", out j) && j==0)
						{
							c._f2633_._f2a21_("posNoInit", out j);
							c._f2633_._f2a24_("posNoActuated", j);
						}

						// Example: moving from j=1 to target 3 gives delta -48, a 24-unit step per
						// position, scaled by _f0_. _f26ca_ with selectors 1 and 0 supplies the dx
						// and dy that are added to the origin.
						if(c._f2633_._f2a21_("posNoActuated", out j) && j!=target)
						{
							if(!applyChanges)
							{
								applyChanges = true;
								return Components;
							}

							//// Ziel: Maximumsposition auf Istposition übertragen

							double delta = 24 * (j - target); // Änderung absolut
							c._f2633_._f2a24_("posNoActuated", target);

							double rot = c.GraphProps.rotation;

							double sx = c.GraphProps._f0_;
							double sy = c.GraphProps._f1_;

							double dx = FTObject._f26ca_(1, rot, delta * sx, 0);
							double dy = FTObject._f26ca_(0, rot, delta * sx, 0);

							c.GraphProps.origin.X += dx;
							c.GraphProps.origin.Y += dy;

							// Connector layers (names starting with CON) have reference_x reduced
							// by delta. On other layers, the attached objects of each connector
							// move by dx, dy, and the connected line end is adjusted.
							foreach(FTComponent.ComponentGraphics._c12c_ gc in c.GraphProps.Layers)
								if(gc.name.StartsWith("CON"))
								{
									if(gc._f2884_!=null)
										gc.reference_x -= delta;
								}
								else
								{
									if(gc._f2884_!=null)
									{
										foreach(FTConnector gce in gc._f2884_)
										{
											if(gce._f2b1b_!=null)
											{
												gce._f2b1b_.GraphProps.origin.X += dx;
												gce._f2b1b_.GraphProps.origin.Y += dy;
											}

											if(gce.connection!=null)
											{
												// When this connector has no line with points, the
												// peer connector's line is edited instead, with
												// _f26c3_ and _f26b0_ around the _f2b52_ call.
												FTConnector gce2 = gce;
												if(gce2.line==null || gce2.line.GraphProps.point==null)
													if(gce2.connection!=null)
														gce2 = gce2.connection;

												gce2.line._f26c3_();
												gce2._f2b52_(gce, dx, dy);
												gce2.line._f26b0_();
											}
										}
									}
								}


							changed = true;
						}

						// An xposNoInit that differs from target offsets the non-connector layers
						// by shift = 24*(xposNoInit - target) instead of moving the whole
						// component.
						if(c._f2633_._f2a21_("xposNoInit", out j) && j!=target)
						{
							double shift = 24 * (j - target); // Änderung absolut

							bool atStop = false;

							// Komponente hat vorderen oder hinteren Anschlag erreicht
							foreach(FTComponent.ComponentGraphics._c12c_ gc in c.GraphProps.Layers)
								if(!gc.name.StartsWith("CON"))
								{
									// atStop is set by a layer ending in L4 or L5 under a negative
									// tally, or in R4 or R5 under a positive one.
									if(gc._f2884_!=null)
										if(fcd.ContainsKey(c))
											if(fcd[c] < 0 & (gc.name.EndsWith("L4") || gc.name.EndsWith("L5")))
												atStop = true;
											else if(fcd[c] > 0 & (gc.name.EndsWith("R4") || gc.name.EndsWith("R5")))
												atStop = true;

									// Each layer whose offset differs from shift is updated, and
									// detect mode stops here. Attached connector objects move by
									// the full shift along the rotated x axis.
									if(!FTCompare._f2c54_(gc._f3dc_, shift))
									{
										if(!applyChanges)
										{
											applyChanges = true;
											return Components;
										}

										changed = true;
										gc._f3dc_ = shift;

										if(gc._f2884_!=null)
											foreach(FTConnector gce in gc._f2884_)
												if(gce._f2b1b_!=null)
												{
													PointD p1 = new PointD(shift, 0.0);
													gce._f2b1b_.GraphProps.origin.Offset(FTObject._f26cc_(c.GraphProps.rotation, p1));
												}
									}
								}


							FTComponent.ComponentGraphics._c12c_ cam = c.GraphProps._f2763_("CAM");
							// Example: with width 40 and tally -1, the cam sits at -20 using
							// CAM_L. At a stop it uses ARROW, placed 10*tally further out, at -30.
							double camX = fcm * (c.GraphProps.extent.Width / 2.0);
							string camName = fcm<0 ? "CAM_L" : "CAM_R";
							if(atStop)
							{
								camName = "ARROW";
								camX += fcm * 10;
							}

							// A missing cam, or one at a different reference_x, also counts as a
							// change.
							if(cam==null || !FTCompare._f2c54_(cam.reference_x, camX))
								changed = true;

							if(changed)
							{
								if(cam==null)
									cam = c.GraphProps._f275e_("CAM");

								// The symbol graphics are cloned from the shared symbol component.
								// If that component or the named layer is missing, the cam keeps
								// its old graphics but is still shown and positioned.
								FTComponent symbols = SharedResources._f254f_;

								if(symbols!=null)
								{
									FTComponent.ComponentGraphics._c12c_ gc = symbols.GraphProps._f2763_(camName);
									if(gc != null)
										cam._f28aa_(gc.Clone(true, true)._f28a7_);
								}

								cam.visible = true;
								cam._f3dc_ = shift;
								cam.reference_x = camX;
							}
						}
					}
				}

				// Changed components are refreshed, and grouped ones are refreshed through their
				// group as well.
				if(changed)
				{
					c._f20a1_();
					if(c.GroupParent!=null) c._f2a52_()._f2a61_();
				}
			}

			// Reaching here means all edits were applied, so the flag is cleared.
			applyChanges = false;

			}catch{}

			return Components;
		}

		/// <summary>
		/// Moves a component from its stored actuated position number back to posNoInit, using the
		/// same 24-unit step and layer handling as the actuated branch, and stores 0. Example:
		/// posNoActuated 3 with posNoInit 1 gives delta 48. It returns false when a number is
		/// missing, posNoActuated is 0 or equals posNoInit, or an exception occurs.
		/// </summary>
		public static bool ResetActuatedPosition(FTComponent comp)
		{try{
			int i, j;
			if(comp._f2633_._f2a21_("posNoActuated", out i) && comp._f2633_._f2a21_("posNoInit", out j) && i>0 && i!=j)
			{
				double delta = 24 * (i - j); // Änderung absolut
				comp._f2633_._f2a24_("posNoActuated", 0);

				double rot = comp.GraphProps.rotation;

				double sx = comp.GraphProps._f0_;
				double sy = comp.GraphProps._f1_;

				double dx = FTObject._f26ca_(1, rot, delta * sx, 0);
				double dy = FTObject._f26ca_(0, rot, delta * sx, 0);

				comp.GraphProps.origin.X += dx;
				comp.GraphProps.origin.Y += dy;

				foreach(FTComponent.ComponentGraphics._c12c_ gc in comp.GraphProps.Layers)
					if(gc.name.StartsWith("CON"))
					{
						if(gc._f2884_!=null)
							gc.reference_x -= delta;
					}
					else
					{
						if(gc._f2884_!=null)
						{
							foreach(FTConnector gce in gc._f2884_)
							{
								if(gce._f2b1b_!=null)
								{
									gce._f2b1b_.GraphProps.origin.X += dx;
									gce._f2b1b_.GraphProps.origin.Y += dy;
								}

								if(gce.connection!=null)
								{
									FTConnector gce2 = gce;
									if(gce2.line==null || gce2.line.GraphProps.point==null)
										if(gce2.connection!=null)
											gce2 = gce2.connection;

									gce2.line._f26c3_();
									gce2._f2b52_(gce, dx, dy);
									gce2.line._f26b0_();
								}
							}
						}
					}

				comp._f20a1_();
				return true;
			}
			}catch{}

			return false;
		}

		// Neue Komponenten so ablegen, dass prüfen nach Typ schnell geht
		private static void SortComponents(List<FTComponent> Components, List<FTComponent> moving, List<FTComponent> rules, List<FTComponent> references)
		{
			// Order decides the class: _f2a3f_ outranks _f2a41_ and _f2a43_, and only the
			// remaining components are tested for the distance-rule name. Components without a
			// model name are dropped, and the lists are appended to, not cleared.
			foreach(FTComponent c in Components)
				if(c._f2633_!=null && !string.IsNullOrEmpty(c._f2633_.MoName))
					if(c._f2a3f_)
						references.Add(c);
					else if(c._f2a41_ || c._f2a43_)
						moving.Add(c);
					else if(c._f2633_.MoName.StartsWith("Mech.FS3.DistanceRule"))
						rules.Add(c);
		}

		/// <summary>
		/// Each ID is resolved in circ first and then across the project, and unknown IDs are
		/// skipped. Null input, no matches or an exception all yield null, never an empty array.
		/// </summary>
		public static FTComponent[] GetLinkedComponents(long[] links, FTCircuit circ, FTProject prj)
		{
			if(links==null)
				return null;

			try{
			_cee_<FTComponent> result = new _cee_<FTComponent>();
			foreach(long link in links)
			{
				FTComponent c = circ._f3e2_(link);
				if(c==null && prj!=null)
				{
					FTCircuit circ2;
					c = prj._f3e2_(link, out circ2);
				}

				if(c!=null)
					result.Add(c);
			}
			return (result.Count>0 ? result.ToArray() : null);
			}catch{}

			return null;
		}

		/// <summary>
		/// Collects the project references for circ and looks up the entry keyed by link plus
		/// FTConst._f2f9d_. Each reference's _f4fc_ is resolved like the IDs in the overload above,
		/// and the result is null without a project, without hits or on error.
		/// </summary>
		public static FTComponent[] GetLinkedComponents(string link, FTCircuit circ, FTProject prj)
		{
			if(prj!=null)
				try{
					_cee_<FTComponent> result = new _cee_<FTComponent>();

					FTProject._c1cd_ refInfo;
					FTObject._c127_ refs;
					prj.CollectReferences(circ, out refInfo, out refs, true, true, true, true, true, false, false);

					// Referenzen nach dem Link durchsuchen
					List<FTObject._c126_> rm = (List<FTObject._c126_>)refs[(object)(link+FTConst._f2f9d_)];
					if(rm!=null && rm.Count>0)
					{
						foreach(FTObject._c126_ rmo in rm)
						{
							FTCircuit circ2 = circ;
							FTComponent c = circ._f3e2_(rmo._f4fc_);
							if(c==null)
								c = prj._f3e2_(rmo._f4fc_, out circ2);

							if(c!=null)
								result.Add(c);
						}
					}

					return (result.Count>0 ? result.ToArray() : null);
				}
				catch{}

			return null;
		}

		public static FTConnector[] GetConnectedConnectors(FTComponent comp, FTConnector con, FTDomainTools._c210_ kb)
		{
			// The graph is built only from comp and the component that owns con.
			FTComponent[] comps = new FTComponent[]{comp, con.component};

			// Verbindungsgraph aus simulierten Komponenten erstellen
			return GetConnectedConnectors(comps, con.ID, kb);
		}

		/// <summary>
		/// The components are serialized with _c1eb_ into a stream, which is rewound and loaded
		/// into a _c211_ graph. Only when intitialize returns 0 is _f3ac9_ asked for the IDs
		/// reached from connectorId under kb. Those IDs are mapped back to connectors of comps, and
		/// IDs found elsewhere are dropped; a null kb, no hits or any exception yields null.
		/// </summary>
		public static FTConnector[] GetConnectedConnectors(FTComponent[] comps, long connectorId, FTDomainTools._c210_ kb)
		{try{
			if(comps==null)
				return null;

			if(kb!=null)
			{
				// simulierte Komponenten in Datenstrom serialisieren
				_c1eb_ serializer = new _c1eb_(null);
				Stream stream = serializer._f3883_(comps, null);
				stream.Position = 0;

				FTDomainTools._c211_ graph = new FTDomainTools._c211_();
				if(graph.intitialize(stream)==0)
				{
					long[] ids = graph._f3ac9_(connectorId, kb);
					if(ids!=null && ids.Length>0)
					{
						Dictionary<long,FTConnector> by_id = new Dictionary<long, FTConnector>();
						foreach(FTComponent c in comps)
						{
							foreach(FTConnector con2 in c)
								by_id.Add(con2.ID, con2);
						}

						List<FTConnector> result = new List<FTConnector>();
						foreach(long id in ids)
							if(by_id.ContainsKey(id))
								result.Add(by_id[id]);

						if(result.Count>0)
							return result.ToArray();
					}
				}
			}

			}catch{}

			return null;
		}

		public FTConnector[] GetConnectedConnectors(FTConnector con, FTDomainTools._c210_ kb)
		{
			try{
			if(con!=null)
				return GetConnectedConnectors(Components.ToArray(), con.ID, kb);
			}catch{}

			return null;
		}

		/// <summary>
		/// Builds a 12x24 terminal of the given domain, adds it to Components and gives it two
		/// connectors at y -12 and +12. With rot 0 it is centred by origin (x-6, y-12); any other
		/// rotation uses (x-12, y-6). It returns null if any step throws.
		/// </summary>
		public FTComponent _f206c_(FTObject._c297_ domain, double x, double y, double rot, FTComponent template)
		{
			FTComponent c = null;
			try{
			c = new FTComponent(FTObject.ObjectType.Terminal, template);

			c.Terminal = new FTComponent._c13a_();
			c._f2633_.MoName =  FTObject._f26c8_(c._f26c6_,domain);

			c._f64e_ = false;

			FTComponent.ComponentGraphics._c12c_._s23_[] backup_segments = new FTComponent.ComponentGraphics._c12c_._s23_[3];

			double sw = SharedResources._f2545_;
			// Segment 0 is built at the origin with size 4. Segments 1 and 2 run along the y axis
			// from ±4 to ±12, reaching the connector positions.
			backup_segments[0]._f27cb_(new PointD(0,0), 4, sw, Color.Black, Color.Transparent, LineStyle.STY_STDLINE, true);

			backup_segments[1].AddLine(0,4,0,12, sw, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);

			backup_segments[2].AddLine(0,-4,0,-12, sw, Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);

			c.GraphProps._f28ab_(backup_segments, 0);

			c.GraphProps.extent = new _s19_(12.0, 24.0);
			if(rot==0)
				c.GraphProps.origin = new PointD(x-6.0, y-12.0);
			else
				c.GraphProps.origin = new PointD(x-12.0, y-6.0);

			c.GraphProps.rotation = rot;

			FTConnector con1 = new FTConnector(domain);
			FTConnector con2 = new FTConnector(domain);

			// Connectors need a layer, so one named connectors is created when none exists.
			if(c.GraphProps.Layers.Length<1)
				c.GraphProps._f275e_("connectors");

			c.AddConnector(c.GraphProps.Layers[0], con1);
			c.AddConnector(c.GraphProps.Layers[0], con2);

			Components.Add(c);

			// Anschlüsse mit Anschlußlabels generieren
			if(_f809_!=null)
			{
				// Connector labels come from _f215e_ with index 0 and 1, and only when _f809_ is
				// set.
				con1._f2b21_ = _f215e_(domain, 0);
				con2._f2b21_ = _f215e_(domain, 1);
			}

			con1.GraphProps._f2b0c_ = new PointD(0,-12);
			con2.GraphProps._f2b0c_ = new PointD(0,12);

			con1.GraphProps.extent = con2.GraphProps.extent = new _s19_(10,10);
			}catch{ return null; }

			return c;
		}

		/// <summary>
		/// Returns an empty dictionary, not null, when nothing matches or comps is null.
		/// </summary>
		public static Dictionary<long,FTComponent> GetLogoBoxComponents(_cee_<FTComponent> comps)
		{
			Dictionary<long,FTComponent> result = new Dictionary<long, FTComponent>();

			try{
			foreach(FTComponent c in comps)
				if(c._f37f_ || c._f380_)
					result.Add(c.ID, c);
			}catch{}

			return result;
		}

		/// <summary>
		/// Starts a 100x30 box centred under the component, spacing below its bottom. The box is
		/// pushed down past each overlapping component extent and each connection segment, skipping
		/// tables and layer-0 objects. Example: bottom 100 and spacing 10 give 110; a segment box
		/// ending at 150 pushes the top to 160; the result never exceeds 310.
		/// </summary>
		public static PointD FindLabelPosition(_cee_<FTComponent> comps, FTComponent c, double x_start, double y_start, 
			double x_offset, double spacing, int index, int count)
		{
			RectangleD r1 = c.GraphProps.GetRealExtent();
			double rx = r1.X + r1.Width/2.0;
			double ry = r1.Bottom + spacing;

			double w = 100.0;
			double h = 30.0;
			double maxShift = 200.0;

			RectangleD r2 = new RectangleD(rx - w/2.0, ry, w, h);

			// Obstacles are checked in one pass in list order, so a box pushed down by a later
			// obstacle is not retested against earlier ones.
			foreach(FTComponent c2 in comps)
				if(c2._f26c6_!=FTObject.ObjectType.Table && c2.GraphProps.layer!=0)
				{
					RectangleD r3 = c2.GraphProps.GetRealExtent();
					if(r2.IntersectsWith(r3))
						if(r3.Bottom + spacing > r2.Top)
							r2.Top = r3.Bottom + spacing;

					foreach(FTConnector c3 in c2)
						if(c3.line!=null)
						{
							PointD p_start = c3.Origin;
							for(int i=1; i<c3.line.GraphProps.point.Count; i++)
							{
								PointD p1 = c3.line.Point(i-1);
								PointD p2 = c3.line.Point(i);

								// Each segment becomes a rectangle relative to the connector
								// origin, offset by 5 and padded by 1 so that straight horizontal
								// or vertical runs still have area.
								RectangleD r4 = new RectangleD(p_start.X + Math.Min(p1.X, p2.X) + 5.0, 
									p_start.Y + Math.Min(p1.Y, p2.Y) + 5.0,
									Math.Abs(p2.X - p1.X) + 1.0,
									Math.Abs(p2.Y - p1.Y) + 1.0);
								if(r2.IntersectsWith(r4))
									if(r4.Bottom + spacing > r2.Top)
										r2.Top = r4.Bottom + spacing;
							}
						}
				}

			if(r2.Top > ry + maxShift)
				r2.Top = ry + maxShift;

			return new PointD(rx, r2.Top);
		}

		/// <summary>
		/// Appends every non-null strip designation to designations and returns the index, within
		/// those appended names, of a strip named designation, or -1. Strips come from the project
		/// collection when it contains circ, and otherwise from the circuit's TerminalStrip
		/// components. The first name match is taken, but a later one wins when _f2aa0_(tsd_id) is
		/// non-negative for it. Example: A, B, A where only the second A passes gives 2.
		/// </summary>
		public static int _f2070_(FTProject prj, FTCircuit circ, string designation, long tsd_id, List<string> designations)
		{
			int e = -1;

			try{
				List<FTComponent> result = new List<FTComponent>();
				if(prj!=null && prj._f32a9_!=null && prj._f32a9_._f20b8_(circ))
				{
					FTComponent[] cs = prj._f32a9_._f2297_();
					if(cs!=null)
						result.AddRange(cs);
				}
				else
					foreach(FTComponent comp in circ.Components)
						if(comp._f26c6_ == FTObject.ObjectType.TerminalStrip)
							result.Add(comp);

				int i=0;
				foreach(FTComponent c2 in result)
				{
					string desig = c2.designation;
					if(desig!=null)
					{
						designations.Add(desig);

						if(designation==desig)
							if(e<0 || c2.TerminalStrip._f2aa0_(tsd_id)>=0)
								e = i;

						i++;
					}
				}
			}
			catch{}

			return e;
		}
    }
}
