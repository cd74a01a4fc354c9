/*
 * Static helpers that prepare a component collection for export. They hit-test a triangle or a
 * line against a component's graphics layers, and collect designations and terminal references
 * into dictionaries so duplicates can be found. They also prune unconnected out-of-extent
 * connectors, add internal designation components, strip attributes, drop hidden labels that sit
 * at their default position, and clear references to components outside the collection. The public
 * pruning methods change the supplied collection in place and return it. Several return early when
 * the BackgroundWorker reports pending cancellation, and most swallow exceptions, so an error on
 * one component still leaves the rest processed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace GalriVia
{
	public partial class FTCircuit : FTObject
	{
		/// <summary>
		/// Determine whether a direct triangle-line conflict is present
		/// </summary>
		/// <param name="tri"></param>
		/// <param name="comp"></param>
		/// <returns></returns>
		private static bool _f247e_(FTComponent tri, FTComponent comp)
		{
			// Any exception thrown during the hit test is swallowed and reported as no conflict.
			try
			{
				// Only objects of type _e133_ are tested; any other type falls through to false.
				if (tri._f26c6_ == FTObject.ObjectType._e133_)
				{
					List<PointD> pts = new List<PointD>();
					// The hit test reports a conflict when its result differs from this default
					// value.
					FTComponent.ComponentGraphics._c12c_._s23_ rt_error = default(FTComponent.ComponentGraphics._c12c_._s23_);
					FTComponent.ComponentGraphics._c12c_._c12f_ output_types = new FTComponent.ComponentGraphics._c12c_._c12f_(false, false, false, false, false, false, false);
					// Tolerance width handed to the layer hit test, the same value the line
					// overload uses.
					double line_width = 5.0;
					foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
					{
						// The reference point is rebuilt for every layer so the in-place transform
						// by _f24e4_ from a previous layer is not applied again.
						PointD ref_point = new PointD(tri.GraphProps.center.X, tri.GraphProps.center.Y);
						// The transform around the component center is skipped when FTCompare
						// accepts the rotation and both _f0_ and _f1_ compare equal to 1.0.
						if (!FTCompare._f2fe1_(comp.GraphProps.rotation) || 
							!FTCompare._f2c54_(comp.GraphProps._f0_, 1.0f) || 
							!FTCompare._f2c54_(comp.GraphProps._f1_, 1.0f))
							ref_point._f24e4_(comp.GraphProps.center, comp.GraphProps.rotation, comp.GraphProps._f0_, comp.GraphProps._f1_);
						PointD pt;
						int pt_error;
						// The first layer whose result differs from the default ends the search
						// with true, and later layers are not tested.
						if (!layer._f2765_(ref_point, comp.GraphProps.center, out pt, out pt_error, line_width, output_types).Equals(rt_error)) return true;
					}
				}
			}
			catch { }
			// Reached when no layer reported a hit or an exception was swallowed.
			return false;
		}
		/// <summary>
		/// Determine whether a direct line-line conflict is present
		/// </summary>
		/// <param name="line"></param>
		/// <param name="comp"></param>
		/// <returns></returns>
		private static bool _f247e_(_s17_ line, FTComponent comp)
		{
			// Line counterpart of the triangle test: any exception again yields false.
			try
			{
				List<PointD> pts = new List<PointD>();
				FTComponent.ComponentGraphics._c12c_._s23_ rt_error = default(FTComponent.ComponentGraphics._c12c_._s23_);
				FTComponent.ComponentGraphics._c12c_._c12f_ output_types = new FTComponent.ComponentGraphics._c12c_._c12f_(false, false, false, false, false, false, false);
				double line_width = 5.0;
				List<_s17_> lines = new List<_s17_>();
				foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
				{
					PointD l1 = line.p1;
					PointD l2 = line.p2;
					if (!FTCompare._f2fe1_(comp.GraphProps.rotation) || 
						!FTCompare._f2c54_(comp.GraphProps._f0_, 1.0f) || 
						!FTCompare._f2c54_(comp.GraphProps._f1_, 1.0f))
					{
						// Both endpoints get the same transform around the component center so the
						// segment keeps its shape relative to the component.
						l1._f24e4_(comp.GraphProps.center, comp.GraphProps.rotation, comp.GraphProps._f0_, comp.GraphProps._f1_);
						l2._f24e4_(comp.GraphProps.center, comp.GraphProps.rotation, comp.GraphProps._f0_, comp.GraphProps._f1_);
					}
					lines.Clear();
					// The segment is rebuilt from the transformed endpoints before each layer
					// test.
					_s17_ cor_vec = new _s17_(l1, l2);
					PointD pt;
					int pt_error;
					// Segment overload of the layer hit test; as in the triangle case, any
					// non-default result counts as a conflict.
					if (!layer._f2765_(cor_vec, comp.GraphProps.center, out pt, out pt_error, true, 1, line_width, output_types).Equals(rt_error)) return true;
				}
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Add all components with a valid designation and their terminal strip references to the supplied dictionaries. This is used for checking duplicate designations.
		/// </summary>
		/// <param name="designations"></param>
		/// <param name="terminal_references"></param>
		/// <param name="comp"></param>
		private static void _f2480_(Dictionary<string, FTCircuit._cee_<FTComponent>> designations, Dictionary<Int64, FTCircuit._cee_<FTComponent>> terminal_references, FTComponent comp)
		{
			// Terminal strips register their terminal references whether or not they carry a
			// designation.
			if (comp._f26c6_ == FTObject.ObjectType.TerminalStrip) FTCircuit._f2481_(comp, terminal_references);
			if (!String.IsNullOrEmpty(comp.designation))
			{
				// The key is the value returned by FTObject._f2042_, not the raw designation text.
				String designation = FTObject._f2042_(comp.designation);
				if (comp._f2aff_())
				{
					// The component registers only when _f2aff_ holds and either _f64e_ is set or
					// _f2718_ is clear.
					if (comp._f64e_ || !comp._f2718_)
					{
						// A bucket is created on first sight of a key and each component is added
						// to it at most once, so a key holding two or more components marks a
						// duplicate designation.
						if (!designations.ContainsKey(designation)) designations.Add(designation, new FTCircuit._cee_<FTComponent>());
						FTCircuit._cee_<FTComponent> comps = designations[designation];
						if (!comps.Contains(comp)) comps.Add(comp);
						// Pins with a _f2b19_ link register their raw designation (not passed
						// through _f2042_) under the owning component.
						foreach (FTConnector pin in comp)
						{
							if (pin._f2b19_ != null && !String.IsNullOrEmpty(pin.designation))
							{
								if (!designations.ContainsKey(pin.designation)) designations.Add(pin.designation, new FTCircuit._cee_<FTComponent>());
								comps = designations[pin.designation];
								if (!comps.Contains(comp)) comps.Add(comp);
							}
						}
					}
				}
			}
			if (comp._f2a47_)
			{
				// The terminal array may be null or empty, and both cases are skipped.
				FTComponent._s26_[] terminals = comp._f29e7_(false);
				if (terminals != null && terminals.Length > 0)
				{
					foreach (FTComponent._s26_ terminal in terminals)
						if (!String.IsNullOrEmpty(terminal.label))
						{
							String designation1 = FTObject._f2042_(terminal.label);
							if (!designations.ContainsKey(designation1)) designations.Add(designation1, new FTCircuit._cee_<FTComponent>());
							FTCircuit._cee_<FTComponent> comps = designations[designation1];
							if (!comps.Contains(comp)) comps.Add(comp);
							if (!designations.ContainsKey(designation1)) designations.Add(designation1, new FTCircuit._cee_<FTComponent>());
							comps = designations[designation1];
							if (!comps.Contains(comp)) comps.Add(comp);
						}
				}
			}
			// Components with _f2a40_ or _f2a43_ set also register their "pos_label" attribute
			// value.
			if (comp._f2a40_ || comp._f2a43_)
			{
				String label = comp._f2633_._f2a22_("pos_label");
				if (!String.IsNullOrEmpty(label))
				{
					label = FTObject._f2042_(label);
					if (!designations.ContainsKey(label)) designations.Add(label, new FTCircuit._cee_<FTComponent>());
					FTCircuit._cee_<FTComponent> comps = designations[label];
					if (!comps.Contains(comp)) comps.Add(comp);
					if (!designations.ContainsKey(label)) designations.Add(label, new FTCircuit._cee_<FTComponent>());
					comps = designations[label];
					if (!comps.Contains(comp)) comps.Add(comp);
				}
			}
			if (comp._f2a3f_)
			{
				// Reads attributes label1 through labelN inclusive, N taken from _f29ed_; for N =
				// 3 that is label1, label2, label3, and N = 0 reads none.
				for (int i = 1; i <= comp._f29ed_(); i++)
				{
					String label = comp._f2633_._f2a22_("label" + i.ToString());
					if (!String.IsNullOrEmpty(label))
					{
						label = FTObject._f2042_(label);
						if (!designations.ContainsKey(label)) designations.Add(label, new FTCircuit._cee_<FTComponent>());
						FTCircuit._cee_<FTComponent> comps = designations[label];
						if (!comps.Contains(comp)) comps.Add(comp);
						if (!designations.ContainsKey(label)) designations.Add(label, new FTCircuit._cee_<FTComponent>());
						comps = designations[label];
						if (!comps.Contains(comp)) comps.Add(comp);
					}
				}
			}
		}
		/// <summary>
		/// Add the terminal references of the supplied terminal strip to the supplied dictionary.
		/// This is used for checking duplicate designations.
		/// </summary>
		/// <param name="comp"></param>
		/// <param name="terminal_references"></param>
		private static void _f2481_(FTComponent comp, Dictionary<Int64, FTCircuit._cee_<FTComponent>> terminal_references)
		{
			try
			{
				// The guards are repeated so the method is also correct when called for any
				// component type.
				if (comp._f26c6_ == FTObject.ObjectType.TerminalStrip && comp.TerminalStrip != null && comp.TerminalStrip.terminals != null)
				{
					foreach (FTComponent._c13b_._c13c_ terminal in comp.TerminalStrip.terminals)
						if (terminal._f7c_ > 0)
						{ 
							// If two strips both hold a terminal whose _f7c_ is 42, key 42 ends up
							// listing both strips.
							if (!terminal_references.ContainsKey(terminal._f7c_)) terminal_references.Add(terminal._f7c_, new FTCircuit._cee_<FTComponent>());
							FTCircuit._cee_<FTComponent> comps = terminal_references[terminal._f7c_];
							if (!comps.Contains(comp)) comps.Add(comp);
						}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Remove all unconnected connectors which are placed outside the component extent (bounding box) dimensions
		/// and register their IDs in the supplied collection.
		/// </summary>
		/// <param name="comps"></param>
		/// <param name="_f2398_"></param>
		/// <returns></returns>
		public static FTCircuit._cee_<FTComponent> _f2482_(FTCircuit._cee_<FTComponent> comps,
			BackgroundWorker _f2398_)
		{
			foreach (FTComponent comp in comps)
			{
				try
				{
					// On cancellation the collection is returned with the removals done so far.
					if (_f2398_ != null && _f2398_.CancellationPending) return comps;
					// Pins are collected first and removed afterwards, because removing from comp
					// while enumerating it would break the enumeration.
					List<FTConnector> remove_list = new List<FTConnector>(100);
					// For example, with extent width 20, reference_x 15 and offset X 10, |25|
					// exceeds 20 and the pin is removed. The absolute position is compared with
					// the full width and height.
					foreach (FTConnector pin in comp)
						if (pin.connection == null)
							if (Math.Abs(pin.layer.reference_x + pin.GraphProps._f2b0c_.X) > comp.GraphProps.extent.Width ||
								Math.Abs(pin.layer.reference_y + pin.GraphProps._f2b0c_.Y) > comp.GraphProps.extent.Height)
								remove_list.Add(pin);
					foreach (FTConnector pin in remove_list)
					{
						comp._f2af2_(pin);
						// IDs of removed pins are recorded in the collection's _f201c_ list.
						comps._f201c_.Add(pin.ID);
					}
				}
				catch
				{
				}
			}
			return comps;
		}
		/// <summary>
		/// Create designation instances for connectors with direct connections/intersections with the supplied internal components or vice versa
		/// </summary>
		/// <param name="comps"></param>
		/// <param name="ref_circ"></param>
		/// <param name="_f97_"></param>
		/// <param name="_f69_"></param>
		/// <param name="_f2398_"></param>
		/// <param name="_f11b1_"></param>
		/// <param name="_f11b2_"></param>
		/// <returns></returns>
		public static FTCircuit._cee_<FTComponent> _f2483_(FTCircuit._cee_<FTComponent> comps,
			FTCircuit ref_circ,
			double _f97_, 
			ref bool _f69_,
			BackgroundWorker _f2398_,
			bool _f11b1_,
			bool _f11b2_)
		{
			try
			{
				// New components are gathered separately and appended after the loop, since adding
				// to comps while enumerating it would throw.
				FTCircuit._cee_<FTComponent> intern_comps = new FTCircuit._cee_<FTComponent>();
				foreach (FTComponent comp in comps)
				{
					try
					{
						if (_f2398_ != null && _f2398_.CancellationPending) return comps;
						foreach (FTConnector pin in comp)
						{
							if (pin.connection == null)
							{
								// Only unconnected pins whose _f1d68_ is _e1d4_ or _e1d7_ are
								// candidates.
								if (pin._f1d68_ == FTObject._c297_._e1d4_ || pin._f1d68_ == FTObject._c297_._e1d7_)
								{
									// The pin also needs a _f2b19_ link that is not _f2b01_, a
									// non-empty designation, and no associated label in _f2b1b_.
									if (pin._f2b19_ != null && !pin._f2b19_._f2b01_ &&
										!String.IsNullOrEmpty(pin.designation) && pin._f2b1b_ == null)
									{
										bool internal_element = true;
										// A shallow clone gives _f29c8_ a circuit whose component
										// list is built from comps, without reassigning fields of
										// ref_circ itself.
										FTCircuit ref_circ1 = (FTCircuit)ref_circ.MemberwiseClone();
										ref_circ1._f2151_ = null;
										ref_circ1._f209a_.bmp = null;
										ref_circ1.Components = new FTCircuit._cee_<FTComponent>(comps);
										// Creates the designation component for the pin, marked as
										// an internal element; a null result means nothing is
										// added.
										FTComponent ref_comp1 = FTComponent._f29c8_(ref_circ1, pin, pin.designation, internal_element, _f97_, _f11b1_, _f11b2_);
										if (ref_comp1 != null)
										{
											intern_comps.Add(ref_comp1);
											// Sets both the new component's changed flag and the
											// caller's _f69_. _f69_ is left untouched when nothing
											// is created, so the caller decides its starting
											// value.
											ref_comp1.changed = _f69_ = true;
										}
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				// Created components are appended to the end of comps.
				if (intern_comps != null && intern_comps.Count > 0) comps.AddRange(intern_comps);
			}
			catch
			{
			}
			return comps;
		}
            /// <summary>
            /// Remove all additional not existing component attributes from the supplied component collection
            /// </summary>
            /// <param name="comps"></param>
            /// <param name="_f2398_"></param>
            /// <returns></returns>
            public static FTCircuit._cee_<FTComponent> _f2485_(FTCircuit._cee_<FTComponent> comps,
			BackgroundWorker _f2398_ = null)
		{
			try
			{
				foreach (FTComponent comp in comps)
				{
					// Holds the ids of the attributes listed in DKI._f2aae_ and is used as a
					// lookup set.
					Dictionary<String, bool> dict = new Dictionary<String, bool>();
					if (comp.DKI != null && comp.DKI._f2aae_ != null)
					{
						foreach (FTComponent.ComponentAttribute ca in comp.DKI._f2aae_) dict.Add(ca.id, true);
					}
					// Components without DKI ids keep all their attributes.
					if (dict.Count > 0)
					{
						List<FTComponent.ComponentAttribute> rem_list = new List<FTComponent.ComponentAttribute>();
						if (comp._f2ae9_ != null)
						{
							foreach (FTComponent.ComponentAttribute ca in comp._f2ae9_)
								if (dict.ContainsKey(ca.name)) rem_list.Add(ca);
							// Removal runs after the scan so the attribute list is not changed
							// while it is being enumerated.
							foreach (FTComponent.ComponentAttribute ca in rem_list) comp._f2ae9_.Remove(ca);
						}
					}
				}
			}
			catch
			{
			}
			return comps;
		}
		/// <summary>
		/// Remove all hidden connector labels, which are placed at their default position
		/// </summary>
		/// <param name="comps"></param>
		/// <param name="_fdee_"></param>
		/// <param name="_f2398_"></param>
		/// <returns></returns>
		public static FTCircuit._cee_<FTComponent> _f2486_(FTCircuit._cee_<FTComponent> comps, 
			_c166_ _fdee_,
			BackgroundWorker _f2398_ = null)
		{
			try
			{
				FTCircuit._cee_<FTComponent> remove_list = new FTCircuit._cee_<FTComponent>();
				foreach (FTComponent comp in comps)
				{
					try
					{
						// Only Component-type objects are examined; cancellation is checked only
						// for them.
						if (comp._f26c6_ == FTObject.ObjectType.Component)
						{
							if (_f2398_ != null && _f2398_.CancellationPending) return comps;
							foreach (FTConnector conn in comp)
							{
								// When _f26ee_ is set, the connector returned by _f2b00_ is hidden
								// if it has no connection.
								if (comp._f26ee_ && conn == comp._f2b00_() && conn.connection == null)
									conn.GraphProps.visible = false;

								// Pins of type _e1d4_ or _e1d7_ are skipped here.
								if (conn._f1d68_ != FTObject._c297_._e1d4_ && conn._f1d68_ != FTObject._c297_._e1d7_)
								{
									if (conn._f2b19_ == null || !conn._f2b19_._f2b01_)//no internal conn
									{
										if (conn._f2b1b_ != null)//has associated label
										{
											if (!conn._f2b1b_.GraphProps.visible && !conn._f2b1b_.GraphProps._f2732_)//not visible or hided
											{
												FTComponent label = conn._f2b1b_;
												// Label offset from the connector center, moved to
												// the anchor given by the alignment: Right adds the
												// full width, Center adds half. For example,
												// origin.X 110, center.X 100, width 20 and Right
												// give 30.
												double label_x = label.GraphProps.origin.X - conn.Center.X;
												double label_y = label.GraphProps.origin.Y - conn.Center.Y;
												if (label.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Right)
													label_x += label.GraphProps.extent.Width;
												else if (label.GraphProps.text_box._f278c_ == FTComponent.ComponentGraphics._f273a_.Center)
													label_x += label.GraphProps.extent.Width / 2.0;
												if (label.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Bottom)
													label_y += label.GraphProps.extent.Height;
												else if (label.GraphProps.text_box._f278d_ == FTComponent.ComponentGraphics._f273b_.Center)
													label_y += label.GraphProps.extent.Height / 2.0;
												//request the default pull vector and read the results back into our input parameters
												FTComponent.ComponentGraphics._f273a_ h_align = FTComponent.ComponentGraphics._f273a_.Right;
												FTComponent.ComponentGraphics._f273b_ v_align = FTComponent.ComponentGraphics._f273b_.Center;
												double target_length = 10.0;
												String pull_notes = "?";
												// Asks the component for the default label position
												// for this connector.
												PointD vec = comp._f2689_(_fdee_, conn, out h_align, out v_align, ref target_length, ref pull_notes, false, comps._f1ddc_);
												// The default vector is shifted by 10 for Right or
												// Bottom alignment and by 5 for Center, then
												// compared, after rounding, with the actual anchor
												// position.
												if (h_align == FTComponent.ComponentGraphics._f273a_.Right)
													vec.X = vec.X + 10.0;
												else if (h_align == FTComponent.ComponentGraphics._f273a_.Center)
													vec.X = vec.X + 5.0;
												if (v_align == FTComponent.ComponentGraphics._f273b_.Bottom)
													vec.Y = vec.Y + 10.0;
												else if (v_align == FTComponent.ComponentGraphics._f273b_.Center)
													vec.Y = vec.Y + 5.0;
												//compare the default pull vector with the actual label pull vector
												if (Math.Round(vec.X) == Math.Round(label_x + conn.Center.X))
													if (Math.Round(vec.Y) == Math.Round(label_y + conn.Center.Y))
													{
														//remove label reference
														conn._f2b1b_ = null;
														// Labels are collected and removed after the loop,
														// so comps is not modified while it is being
														// enumerated.
														remove_list.Add(label);
													}
											}
										}
									}
								}
							}
						}
					}
					catch
					{
					}
				}
				if (remove_list.Count > 0)
				{
					foreach (FTComponent comp in remove_list)
						comps.Remove(comp);
				}
			}
			catch
			{
			}
			return comps;
		}
		/// <summary>
		/// Remove all invalid component connections. That means connections which are referring to not existing components.
		/// </summary>
		/// <param name="comps"></param>
		/// <param name="_f2398_"></param>
		/// <returns></returns>
		public static FTCircuit._cee_<FTComponent> _f2487_(FTCircuit._cee_<FTComponent> comps,
			BackgroundWorker _f2398_ = null)
		{
			try
			{
				FTCircuit._cee_<FTComponent> remove_list = new FTCircuit._cee_<FTComponent>();
				// t is the set of components, d maps IDs to components, and hl is the set of lines
				// held by connectors; all lookups below test membership in comps.
				Hashtable t = new Hashtable(comps.Count);
				Dictionary<Int64, FTComponent> d = new Dictionary<Int64, FTComponent>();
				Hashtable hl = new Hashtable(comps.Count * 4);
				foreach (FTComponent child in comps)
				{
					d[child.ID] = child;
					t.Add(child, true);
					foreach (FTConnector conn in child)
						if (conn.line != null)
							hl[conn.line] = true;
				}
				foreach (FTComponent child in comps)
				{
					if (_f2398_ != null && _f2398_.CancellationPending) return comps;
					bool replaced_conn = false;
					// _f2a75_ may point to a component, a connector or a line. It is cleared when
					// its target, or the connector's owner, is not in comps.
					if (child._f2a75_ != null)
					{
						if (child._f2a75_ is FTComponent && !t.ContainsKey((FTComponent)child._f2a75_)) child._f2a75_ = null;
						else if (child._f2a75_ is FTConnector && ((FTConnector)child._f2a75_).component == null) child._f2a75_ = null;
						else if (child._f2a75_ is FTConnector && !t.ContainsKey(((FTConnector)child._f2a75_).component)) child._f2a75_ = null;
						else if (child._f2a75_ is FTLine && !hl.ContainsKey((FTLine)child._f2a75_)) child._f2a75_ = null;
						// A child whose reference was just cleared is marked, and it is removed
						// later.
						if (child._f2a75_ == null) replaced_conn = true;
					}
					// A child still referencing something without its own _f2a3b_ takes the
					// target's _f2a3b_, and it is then registered in that object's _f2a39_ list.
					if (child._f2a75_ != null && child._f2a3b_ == null)
					{
						if (child._f2a75_ is FTComponent && ((FTComponent)child._f2a75_)._f2a3b_ != null) child._f2a3b_ = ((FTComponent)child._f2a75_)._f2a3b_;
						else if (child._f2a75_ is FTConnector && ((FTConnector)child._f2a75_).component._f2a3b_ != null) child._f2a3b_ = ((FTConnector)child._f2a75_).component._f2a3b_;
						else if (child._f2a75_ is FTLine && ((FTLine)child._f2a75_).connector.component._f2a3b_ != null) child._f2a3b_ = ((FTLine)child._f2a75_).connector.component._f2a3b_;
						if (child._f2a3b_ != null && !child._f2a3b_._f2a39_.Contains(child)) child._f2a3b_._f2a39_.Add(child);
					}
					// References to components outside the collection are cleared, including
					// attribute targets on the child and on its connectors' lines.
					if (child._f2a36_ != null && child._f2a36_ != null && !t.ContainsKey(child._f2a36_)) child._f2a36_ = null;
					if (child._f2a3b_ != null && child._f2a3b_ != null && !t.ContainsKey(child._f2a3b_)) child._f2a3b_ = null;
					if (child._f2645_ != null && !t.ContainsKey(child._f2645_)) child._f2645_ = null;
					foreach (FTComponent.ComponentAttribute ca in child._f2a76_)
						if (ca._f2a30_ != null && !t.ContainsKey(ca._f2a30_)) ca._f2a30_ = null;
					foreach (FTConnector conn in child)
					{
						if (conn._f2b1b_ != null && !t.ContainsKey(conn._f2b1b_)) conn._f2b1b_ = null;
						if (conn.line != null)
						{
							foreach (FTComponent.ComponentAttribute ca in conn.line._f2a76_)
								if (ca._f2a30_ != null && !t.ContainsKey(ca._f2a30_)) ca._f2a30_ = null;
						}
					}
					// Removed when invisible, unreferenced, without _f2a3b_, and not a
					// TerminalStrip or _e139_; also removed when its reference was cleared above.
					if (!child.GraphProps.visible && child._f2a75_ == null && child._f26c6_ != FTObject.ObjectType.TerminalStrip && child._f26c6_ != FTObject.ObjectType._e139_ && child._f2a3b_ == null) remove_list.Add(child);
					else if (replaced_conn) remove_list.Add(child);
				}
				// Before removal each child is detached from its group parent and from the
				// component found through _f2a38_ via the ID map.
				foreach (FTComponent child in remove_list)
				{
					if (child.GroupParent != null) child.GroupParent._f2a35_.Remove(child);
					// Only positive _f2a38_ IDs present in d are followed.
					if (child._f2a38_ > 0 && d.ContainsKey(child._f2a38_))
					{
						FTComponent c = d[child._f2a38_];
						if (c._f2a37_ != null) c._f2a37_.Remove(child);
					}
					comps.Remove(child);
				}
			}
			catch
			{
			}
			return comps;
		}

		/// <summary>
			/// Synchronize the internal circuit structures
			/// </summary>
			/// <param name="comps"></param>
			/// <param name="ref_circ"></param>
			/// <param name="prj"></param>
			/// <param name="Layers"></param>
			/// <param name="_f1673_"></param>
			/// <param name="_f2398_"></param>
			/// <returns></returns>
		public static FTCircuit._s11_ _f248a_(FTCircuit._cee_<FTComponent> comps,
			FTCircuit ref_circ,
			FTProject prj,
			FTCircuit._cf0_[] Layers,
			Boolean _f1673_,
			BackgroundWorker _f2398_ = null)
		{
			// Forwards to the full overload with a fresh _c1cd_, a null _c127_ and a null circuit
			// dictionary.
			FTProject._c1cd_ i = new FTProject._c1cd_();
			return FTCircuit._f248a_(comps, ref_circ, prj, (FTObject._c127_)null, i, (Dictionary<Int64, FTCircuit>)null, Layers, _f1673_, _f2398_);
		}
		/// <summary>
		/// Prepare the direct connection string for export procedures.
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private static String _f248b_(FTComponent c)
		{
			List<String> ids = new List<string>();
			try
			{
				// Joins the designations of pins linked through a non-internal _f2b19_, for
				// example "A1, A2".
				foreach (FTConnector pin in c)
					if (pin._f2b19_ != null && !pin._f2b19_._f2b01_)//not an internal connection
						ids.Add(pin.designation);
				if (ids.Count > 0)
					return String.Join(", ", ids.ToArray());
			}
			catch
			{
			}
			// A single space is returned when no pin qualifies or an exception occurs.
			return " ";
		}
		/// <summary>
		/// Add id header entry to the supplied header list and update the supplied added header string table.
		/// </summary>
		/// <param name="id_header_entry"></param>
		/// <param name="id_header"></param>
		/// <param name="added_header_strings"></param>
		private static void _f248c_(FTCircuit._s10_ id_header_entry, List<FTCircuit._s10_> id_header, Dictionary<String, bool> added_header_strings)
		{
			// The entry is always appended, even if its strings were already recorded.
			id_header.Add(id_header_entry);
			// The indexer is used instead of Add, so recording an existing string does not throw;
			// both _f91d_ and text are recorded when non-null.
			if (id_header_entry._f91d_ != null)
				added_header_strings[id_header_entry._f91d_] = true;
			if (id_header_entry.text != null)
				added_header_strings[id_header_entry.text] = true;
		}
	}
}
