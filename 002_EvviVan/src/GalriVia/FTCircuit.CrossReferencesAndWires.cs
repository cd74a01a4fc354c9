/*
 * Refreshes cross-reference displays, builds display text from attribute prototypes, collects a
 * circuit's reference data, and redraws short wire stubs between components and their connections.
 * Each _f744_ overload passes to the full overload. That overload first updates dimension values
 * and then calls _f241d_ to re-link and re-text the displays. It then recomputes label texts with
 * _f220e_, redraws stubs with _f2460_, and applies extents with _f2438_ only when something
 * changed. The methods share objectMap, which maps object IDs to objects; the code also reads a
 * component's circuit from objectMap under the negated component ID. A cancelled BackgroundWorker
 * makes _f241d_ return false and the list methods return null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace GalriVia
{
	/// <summary>
	/// Circuit class.
	/// This class holds all informations that belong to a circuit.
	/// </summary>
	public partial class FTCircuit
	{
		/* static methods */

		/// <summary>
		/// Update cross reference displays and collect connectors of related components.
		/// </summary>
		public static bool _f241d_(Dictionary<string, _c1a0_> specs,
				FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, List<long> related_comps_to_be_added,
				FTProject prj, FTObject._c127_ references, FTProject._c1cd_ ref_tree,
				Hashtable objectMap, BackgroundWorker worker = null)
		{
			bool changed = false;

			// When ref_circ._f2020_ is set, nothing is inspected or changed and the result is
			// false.
			if (ref_circ._f2020_) return false;

			try
			{
				if (prj != null && prj._f32a9_ != null)
				{
					// Reference data is collected here only when the caller supplied none. The
					// _f744_ wrappers pass null for both, so they always take this path.
					if (references == null || objectMap == null)
					{
						prj.CollectReferences(ref_circ, out ref_tree, out references, true, true, true, true, true, false, false);
						objectMap = prj._f2133_(ref_circ);
					}

					// Keys are connector IDs. Only the first display that points at a connector
					// re-texts it. Later displays for the same connector fall through untouched,
					// and the requirement pass below skips these connectors.
					Dictionary<long, FTCircuit> handledConnectors = new Dictionary<long, FTCircuit>();

					FTTreeNode displayNode = prj._f32a9_._f32a5_();
					if (displayNode != null)
					{
						foreach (FTCircuit dsp in (IEnumerable)displayNode)
						{
							if (worker != null && worker.CancellationPending) return false;

							// Both values are kept so the end of the loop can tell whether
							// unlinking a display changed its text or link.
							string old_dsc = dsp._f201e_;
							long old_id = dsp._f201d_;
							// A display whose ID is missing, unknown, or points at something other
							// than a component or connector is re-resolved by its text. The lookup
							// key is _f201e_ plus FTConst._f2f9d_. The first reference that maps
							// to a component wins, and _f201f_, when set, picks one of its
							// connectors by name.
							if (dsp._f201d_ <= 0 || !objectMap.ContainsKey(dsp._f201d_)
									|| !(objectMap[dsp._f201d_] is FTComponent) && !(objectMap[dsp._f201d_] is FTConnector))
								if (!string.IsNullOrEmpty(dsp._f201e_)) {
									List<FTObject._c126_> refs = (List<FTObject._c126_>)references[dsp._f201e_ + FTConst._f2f9d_];
									if (refs != null && refs.Count > 0)
									{
										foreach (FTObject._c126_ r in refs)
										{
											if (objectMap.ContainsKey(r._f4fc_) && objectMap[r._f4fc_] is FTComponent)
											{
												FTComponent c = (FTComponent)objectMap[r._f4fc_];
												if (c != null)
												{
													if (!string.IsNullOrEmpty(dsp._f201f_))
													{
														FTConnector g = c._f2afc_(dsp._f201f_);
														// The search stops at the first component even if
														// the named connector is absent, and then the ID
														// keeps its old value.
														if (g == null) break;
														dsp._f201d_ = g.ID;
													}
													else
														dsp._f201d_ = c.ID;

													break;
												}
											}
										}
									}
								}
							// From here the ID either resolves to a linked component or connector,
							// or the display is cleared to 0 in the else branch.
							if (dsp._f201d_ > 0 && objectMap.ContainsKey(dsp._f201d_))
							{
								string dsc = null;

								if (objectMap[dsp._f201d_] is FTComponent)
								{
									FTComponent c = (FTComponent)objectMap[dsp._f201d_];
									dsc = c.designation;
									// Text is rebuilt only if it is empty or the shown description
									// no longer equals the component designation. This keeps
									// unchanged displays from being flagged.
									if (dsp._f201e_ == null || dsp._f201e_.Length < 1 || dsp.description != dsc)
									{
										dsp.description = dsc;
										// _f2437_ prefixes the circuit name only when the
										// component lives in a circuit other than the display's
										// own.
										FTCircuit circ = (FTCircuit)objectMap[-c.ID];
										dsp._f201e_ = _f2437_(dsp, prj, c, circ, dsc);
										changed = true;
										lock (dsp) { dsp._f2174_ = true; }
									}
								}
								else if (objectMap[dsp._f201d_] is FTConnector && !handledConnectors.ContainsKey(dsp._f201d_))
								{
									handledConnectors.Add(dsp._f201d_, dsp);

									FTConnector cnr = (FTConnector)objectMap[dsp._f201d_];
									// If the connector's _f2b19_._f82_ resolves to an existing
									// object, the display is detached (ID 0), and the check after
									// this block then flags it.
									if (cnr._f2b19_ != null && cnr._f2b19_._f82_ > 0 && objectMap.ContainsKey(cnr._f2b19_._f82_))
										dsp._f201d_ = 0;
									else
									{
										FTComponent c = cnr.component;
										dsc = cnr.designation;

										string suffix;
										// Strips the component designation from the connector
										// designation and writes the result back to the connector.
										// Component "K1" with connector "K1A-2" gives suffix
										// "A-2", which has '-' at index 1, so the connector
										// becomes "A-2". For "K1.13" the separator is at index 0,
										// the test fails, and the name is kept.
										if (!string.IsNullOrEmpty(c.designation)
												&& !string.IsNullOrEmpty(dsc) && dsc.StartsWith(c.designation)
												&& ((suffix = dsc.Substring(c.designation.Length)).IndexOfAny(".-:_,;*+/\\|".ToCharArray()) > 0)
												&& (suffix = suffix.TrimStart(".-:_,;*+/\\|".ToCharArray())).Length > 0)
											cnr.designation = dsc = suffix;

										// Connector displays compare against the form
										// "component.connector", for example "K1.A-2".
										if (dsp._f201e_ == null || dsp._f201e_.Length < 1 || dsp.description != (c.designation + "." + dsc))
										{
											FTCircuit circ = (FTCircuit)objectMap[-c.ID];
											dsp.description = c.designation + "." + dsc;
											// The reference text is built from the component
											// designation, not from the connector name, so _f201e_
											// names the component.
											dsp._f201e_ = _f2437_(dsp, prj, c, circ, c.designation);
											changed = true;
											lock (dsp)
											{
												dsp.SetChangedFlag();
												dsp._f2174_ = true;
											}
										}
									}
								}
							}
							else
								dsp._f201d_ = 0;
							// An unlinked display counts as changed if its text differs from
							// before or it used to point at an object.
							if (dsp._f201d_ < 1 && (old_dsc != dsp._f201e_ || old_id > 0))
							{
								changed = true;
								lock (dsp) { dsp._f2174_ = true; }
							}
						}
					}

					// update indirect connections
					foreach (FTComponent c in comps)
					{
						if (worker != null && worker.CancellationPending) return false;

						// Checks indirect links, where a connector's _f2b19_._f2b03_ names another
						// connector. The circuit found under the negated ID of that target is
						// marked changed. A missing or null entry throws, and the empty catch
						// swallows it.
						foreach (FTConnector r in (IEnumerable)c)
							if (r._f2b19_ != null && r._f2b19_._f2b03_ > 0
									&& objectMap.ContainsKey(r._f2b19_._f2b03_) && objectMap[r._f2b19_._f2b03_] is FTConnector)
							{
								FTConnector rf = (FTConnector)objectMap[r._f2b19_._f2b03_];
								if (rf._f2b19_ != null)
								{
									try {
										FTCircuit c1 = (FTCircuit)objectMap[-r._f2b19_._f2b03_];
										if (c1 != ref_circ)
											c1.SetChangedFlag();
									} catch {}

									// When the target connector's _f2b19_._f82_ already points
									// back at r, the indirect link on r is cleared.
									if (rf._f2b19_._f82_ == r.ID)
									{
										r._f2b19_._f2b03_ = 0;
										changed = true;
									}
								}
							}
					}

					// Checks requirement connectors from specs, keyed by the upper-cased symbol
					// name. The _f744_ path passes an empty specs dictionary, so this pass adds
					// nothing there.
					foreach (FTComponent c in comps)
					{
						if (worker != null && worker.CancellationPending) return false;

						if (c.DKI != null && !string.IsNullOrEmpty(c.DKI.sym_name))
						{
							string sym_name = c.DKI.sym_name.ToUpper();
							if (specs.ContainsKey(sym_name))
							{
								_c1a0_ cd = specs[sym_name];
								if (cd.requirements != null && cd.requirements.Count > 0)
								{
									foreach (_c19d_ ch in cd.requirements)
										if (!string.IsNullOrEmpty(ch.connector))
										{
											FTConnector connector = c._f2afc_(ch.connector);
											// The fallback key for CompatConnectionMapping uses
											// the symbol name in its original case, not the
											// upper-cased one.
											if (connector == null
													&& _c1a0_.CompatConnectionMapping.ContainsKey(c.DKI.sym_name + "." + ch.connector))
												connector = c._f2afc_(_c1a0_.CompatConnectionMapping[c.DKI.sym_name + "." + ch.connector]);
											if (connector != null && connector._f2b19_ != null)
											if ((connector._f2b19_._f82_ < 1 || !(objectMap.ContainsKey(connector._f2b19_._f82_)))
													&& !handledConnectors.ContainsKey(connector.ID))
											{
												// A required connector whose _f2b19_._f82_ is unset
												// or unresolved, and which no display already
												// covers, is reported to the caller by ID.
												related_comps_to_be_added.Add(connector.ID);
												changed = true;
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

			// Any exception above is swallowed, so the result reflects only the changes made
			// before it.
			return changed;
		}

		/// <summary>
		/// Apply an attribute value prototype and generate display text
		/// </summary>
		/// <param name="prototype">value prototype</param>
		/// <param name="omitPinAndPage">remove pin and page entries</param>
		/// <param name="id">value</param>
		/// <param name="pg">page</param>
		/// <param name="pin">pin name</param>
		/// <param name="cls">class</param>
		/// <param name="reference">reference</param>
		/// <param name="to">target page</param>
		/// <param name="tc">target net name</param>
		/// <returns>generated text</returns>
		public static string _f2421_(string prototype, bool omitPinAndPage, string id,
				string pg, string pin, string cls, string reference, string to, string tc)
		{
			// Placeholders live in bracketed segments. A segment with a value is replaced by its
			// text around the value, without brackets. A segment whose value is null or empty is
			// removed. For example, "[%ID%][ / %PG%][.%PN%]" with id "K1", pg "3" and empty pin
			// gives "K1 / 3".
			try
			{
				if (prototype != null && prototype.Length > 0)
				{
					if (omitPinAndPage)
					{
						// With omitPinAndPage, the pin and page segments are removed before
						// substitution, so pg and pin are ignored.
						prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%PN%[^\\[\\]]*?\\]", "");
						prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%PG%[^\\[\\]]*?\\]", "");
					}

					if (id == null || id.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%ID%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%ID%(?<post>[^\\[\\]]*?)\\]", "${pre}" + id + "${post}");

					if (pg == null || pg.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%PG%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%PG%(?<post>[^\\[\\]]*?)\\]", "${pre}" + pg + "${post}");

					if (pin == null || pin.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%PN%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%PN%(?<post>[^\\[\\]]*?)\\]", "${pre}" + pin + "${post}");

					if (cls == null || cls.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%CL%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%CL%(?<post>[^\\[\\]]*?)\\]", "${pre}" + cls + "${post}");

					if (reference == null || reference.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%RW%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%RW%(?<post>[^\\[\\]]*?)\\]", "${pre}" + reference + "${post}");

					if (to == null || to.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%TO%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%TO%(?<post>[^\\[\\]]*?)\\]", "${pre}" + to + "${post}");

					if (tc == null || tc.Length < 1) prototype = Regex.Replace(prototype, "\\[[^\\[\\]]*?%TC%[^\\[\\]]*?\\]", "");
					else prototype = Regex.Replace(prototype, "\\[(?<pre>[^\\[\\]]*?)%TC%(?<post>[^\\[\\]]*?)\\]", "${pre}" + tc + "${post}");

					while (prototype.EndsWith("\\n")) prototype = prototype.Substring(0, prototype.Length - 2);
					  // rm empty lines on end
					while (prototype.StartsWith("\\n")) prototype = prototype.Substring(2);  // rm empty lines on begin

					return prototype;
				}
			}
			catch
			{
			}

			// Reached on a null or empty prototype or on an exception: the bare id is returned, or
			// "<?>" when id is empty too.
			if (id != null && id.Length >= 1) return id;
			return "<?>";
		}

		/// <summary>
		/// Apply an attribute value prototype and generate display text
		/// </summary>
		public static string _f2421_(FTProject prj, FTCircuit display_circ,
				FTComponent comp, bool useCircuitOption, Dictionary<long, FTCircuit> componentCircuits)
		{
			try
			{
				// Chooses the circuit that supplies page and pin text. A component in the display
				// circuit uses that circuit, and only then can the circuit option omit pin and
				// page. Otherwise the component's own circuit is used, but only when the project
				// contains the display circuit.
				string prototype = display_circ._f2139_(prj);
				FTCircuit c = null;
				string targetPage = null;
				string targetNet = null;
				bool omitPinAndPage = false;

				if (display_circ.Components.Contains(comp) || display_circ._f3e2_(comp.ID) != null)
				{
					c = display_circ;
					if (useCircuitOption) omitPinAndPage = display_circ._f213a_(prj);
				}
				else
					if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(display_circ))
					{
						// Uses the precomputed componentCircuits map when available, and otherwise
						// asks the project, which may leave c null.
						if (componentCircuits != null && componentCircuits.ContainsKey(comp.ID))
							c = componentCircuits[comp.ID];
						else
							prj._f3e2_(comp.ID, out c);
					}

				if (c != null)
				{
					// When _f2a57_ is set, the text is built from the component returned by
					// _f2a52_, not from the one passed in.
					if (comp._f2a57_) comp = comp._f2a52_();
					if (comp._f56b_ != null)
					{
						// _f56b_ must split on a tab into exactly two parts, which become the
						// class and reference values. Any other count yields "<?>".
						string[] parts = comp._f56b_.Split("\t".ToCharArray());
						if (parts.Length == 2)
						{
							string ident = comp.designation;
							// For these components, the identifier comes from the FTConst._f2fa9_
							// attribute and the target page and net from _f271b_. Otherwise both
							// targets stay null and their segments are removed.
							if (comp._f26e3_)
							{
								ident = comp.GetAttributeValue(FTConst._f2fa9_);
								comp._f271b_(out targetPage, out targetNet);
							}
							// The circuit's description fills the page placeholder and its _f211d_
							// fills the pin placeholder.
							return _f2421_(prototype, omitPinAndPage, ident, c.description,
								c._f211d_, parts[0], parts[1], targetPage, targetNet);
						}
					}
				}
			}
			catch {}

			return "<?>";
		}

		/// <summary>
		/// Collect references of a circuit.
		/// </summary>
		public static bool _f2424_(FTCircuit circ, FTProject prj,
				out FTProject._c1cd_ ref_tree, out FTObject._c127_ references,
				out Hashtable objectMap, out Dictionary<long, FTCircuit> componentCircuits)
		{
			// The outputs are assigned before the try so callers get empty containers even when
			// false is returned.
			ref_tree = new FTProject._c1cd_();
			references = new FTObject._c127_();

			objectMap = new Hashtable();
			componentCircuits = new Dictionary<long, FTCircuit>();
			try {
				// Within a project, references and the object map come from the project, which
				// also supplies componentCircuits.
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
				{
					prj.CollectReferences(circ, out ref_tree, out references, true, true, true, true, true, false, false);
					objectMap = prj._f2133_(circ);
					componentCircuits = prj.GetComponetCircuits();
				}
				else
				{
					// A circuit outside a project gets a standalone tree whose root is labelled
					// with the translated "~AttributeTree". Its object map covers only that
					// circuit, and componentCircuits stays empty.
					ref_tree = new FTProject._c1cd_(SharedResources.TransProg("~AttributeTree"), 0, null, null);
					ref_tree = FTTreeNode.AddCircuitReferences(circ, null, "",
							references, ref_tree, true, true, true, true, true, true, false, false, null);
					objectMap = circ._f2133_();
				}
			}
			catch { return false; }

			return true;
		}

		/// <summary>
		/// Update line wires of components.
		/// </summary>
		public static void _f744_(FTCircuit circ, FTProject prj, _c166_ options) 
		{
			// Convenience form for a whole circuit. The flags and the returned list are discarded.
			bool changed, updated, modified;
			bool allowed = true;
			FTProject._c1cd_ refTree = new FTProject._c1cd_();
			_f744_(circ.Components, circ, prj, null, refTree, null, null,
				options, out changed, out updated, out modified, ref allowed, null);
		}
		/// <summary>
		/// Update line wire of component.
		/// </summary>
		public static void _f744_(FTComponent comp, FTCircuit circ, FTProject prj, _c166_ options)
		{
			// Wraps the single component in a one-element list built with the circuit's _f1ddc_,
			// then runs the same full update.
			FTCircuit._cee_<FTComponent> list = new _cee_<FTComponent>(1, circ._f1ddc_);
			list.Add(comp);
			bool changed, updated, modified;
			bool allowed = true;
			FTProject._c1cd_ refTree = new FTProject._c1cd_();
			_f744_(list, circ, prj, null, refTree, null, null,
				options, out changed, out updated, out modified, ref allowed, null);
		}

		/// <summary>
		/// Update line wires of component list.
		/// </summary>
		public static FTCircuit._cee_<FTComponent> _f744_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj,
				_c166_ options, out bool changed, out bool updated, out bool modified,
				ref bool allowed, BackgroundWorker worker = null)
		{
			changed = updated = modified = false;

			// A fresh tree is passed with null references and object map, so _f241d_ collects the
			// reference data itself.
			FTProject._c1cd_ refTree = new FTProject._c1cd_();

			return _f744_(comps, ref_circ, prj, null, refTree, null, null,
				options, out changed, out updated, out modified, ref allowed, worker);
		}

		/// <summary>
		/// Update line wires of component list: cross references first (_f241d_), the labels'
		/// texts (_f220e_), then the wires (_f2460_), then the extents of what changed (_f2438_).
		/// Null when cancelled.
		/// </summary>
		public static FTCircuit._cee_<FTComponent> _f744_(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, FTProject prj,
				FTObject._c127_ references, FTProject._c1cd_ ref_tree, Hashtable objectMap, Dictionary<long, FTCircuit> compCircuits,
				_c166_ options, out bool changed, out bool updated, out bool modified,
				ref bool allowed, BackgroundWorker worker = null)
		{
			// A null list returns null with all three flags false.
			changed = updated = modified = false;
			if (comps == null) return comps;
			// Dimensions first: their value strings (~DimensionValueString), which their texts show.
			foreach (FTComponent comp in comps)
				if (comp._f26c6_ == FTObject.ObjectType._e13a_) comp.UpdateDimensionValueString(true);
			// The specs and the list of related connectors are throwaway, so only display
			// re-linking and indirect-link cleanup affect the result, which becomes updated.
			updated = _f241d_(new Dictionary<string, _c1a0_>(), comps, ref_circ, new List<long>(),
				prj, references, ref_tree, objectMap, worker);
			// Labels show what their reference texts (_f2783_) resolve to, e.g. "P1" + _f2f9d_
			// shows the designation of the line P1.
			foreach (FTComponent comp in comps)
				if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f278e_ && comp.GraphProps.text_box._f2783_ != null)
				{
					// Recomputes the label lines. _f2785_ is passed by reference and may be
					// rewritten.
					string[] texts = _f220e_(references, comp, comp.GraphProps.text_box._f2783_, null, ref_circ._f213d_(prj),
						ref_circ._f2143_(prj), ref_circ._f2144_(prj), ref_circ._f2145_(prj), ref comp.GraphProps.text_box._f2785_);
					// Lines are compared after joining with "\n", and a null old array counts as
					// empty, so an identical text does not set updated.
					if (texts != null && string.Join("\n", texts) != string.Join("\n", comp.GraphProps.text_box._f2230_ ?? new string[0]))
					{
						comp.GraphProps.text_box._f2230_ = texts;
						if (comp.GraphProps.text_box._f277c_) comp.GraphProps._f2759_();
						updated = true;
					}
				}
			// A null result means _f2460_ saw cancellation, and that is passed on as null.
			comps = _f2460_(comps, out changed, worker);
			if (comps == null) return null;
			// Extents are recomputed only after a change. Then modified is true even if _f2438_ is
			// cancelled and returns null.
			if (changed || updated)
			{
				modified = true;
				comps = _f2438_(comps, worker);
			}
			return comps;
		}

		/// <summary>
		/// Split a text value with line breaks into display lines.
		/// </summary>
		private static bool _f2434_(FTComponent comp, ref string[] textLines, string value)
		{
			try
			{
				// Splits when the value holds the escape sequence "\n" or the box already shows
				// more than one line. The style and value arrays are then resized to the line
				// count by copying their first entry, so "A\nB" gives two lines that both use
				// style 0 and value 0.
				if (value.Contains(@"\n") || textLines.Length > 1)
				{
					string vl = value.Replace(@"\n", "\n");
					string[] lines = vl.Split("\n".ToCharArray());
					textLines = lines;

					// duplicate first entry for each line
					string firstStyle = comp.GraphProps.text_box._f2783_[0];
					string[] styles = new string[lines.Length];
					for (int i = 0; i < lines.Length; i++)
						styles[i] = firstStyle;
					comp.GraphProps.text_box._f2783_ = styles;

					// same here
					long firstValue = comp.GraphProps.text_box._f2785_[0];
					long[] values = new long[lines.Length];
					for (int i = 0; i < lines.Length; i++)
						values[i] = firstValue;
					comp.GraphProps.text_box._f2785_ = values;
					return true;
				}
			}
			catch {}
			// False means no split happened. A null value or empty style or value arrays also end
			// here through the catch.
			return false;
		}

		private static string _f2437_(FTCircuit ref_circ, FTProject prj,
			FTComponent c, FTCircuit c_circ, string designation)
		{
			// Same circuit or unknown circuit yields the bare designation. Otherwise the result is
			// the circuit name from _f3293_ joined with a dot, for example "S2" and "K1" give
			// "S2.K1".
			if (c_circ == null || c_circ == ref_circ) return designation;
			return prj._f32a9_._f3293_(c_circ) + "." + designation;
		}

		/// <summary>
		/// Refresh components and apply their real extents.
		/// </summary>
		public static _cee_<FTComponent> _f2438_(_cee_<FTComponent> comps, BackgroundWorker worker = null)
		{
			// The first pass refreshes components of type _e134_ that have _f2a35_. The second
			// pass applies real extents with all seven options enabled. Cancellation is checked
			// after each component.
			foreach (FTComponent c in comps)
			{
				if (c._f26c6_ == FTObject.ObjectType._e134_ && c._f2a35_ != null)
					c._f2a61_();

				if (worker != null && worker.CancellationPending) return null;
			}

			FTComponent.ComponentGraphics._c12c_._c12f_ extentOptions = new FTComponent.ComponentGraphics._c12c_._c12f_(
				true, true, true, true, true, true, true);

			foreach (FTComponent c in comps)
			{
				c.GraphProps._f276c_(c.GraphProps.GetRealExtent(extentOptions));
				if (worker != null && worker.CancellationPending) return null;
			}

			return comps;
		}

		/// <summary>
		/// test for overlapping ranges
		/// </summary>
		private static bool _f243a_(double p1, double p2, double q1, double q2)
		{
			// Both ranges are normalized to low and high ends. They count as overlapping only if
			// they share more than 3 units at each end. For example, [0,10] against [8,20] gives
			// 10 <= 11 and so false, while [0,10] against [5,20] gives true.
			double p, pp, q, qq;

			if (p1 < p2) { p = p1; pp = p2; }
			else { p = p2; pp = p1; }

			if (q1 < q2) { q = q1; qq = q2; }
			else { q = q2; qq = q1; }

			// equal point doesn't count
			if (pp <= q + 3 || p >= qq - 3)
				return false;

			return true;
		}

		/// <summary>
		/// Wire lines between component connections.
		/// </summary>
		public static _cee_<FTComponent> _f2460_(_cee_<FTComponent> comps,
				out bool changed, BackgroundWorker worker = null)
		{
			// The whole pass holds the lock on FTProject._f32ab_. Only components of type _e133_
			// get stubs, and primitives is reused per component.
			changed = false;

			List<FTComponent.ComponentGraphics._c12c_._s23_> primitives = new List<FTComponent.ComponentGraphics._c12c_._s23_>(2);

			lock (FTProject._f32ab_)
			{
				try
				{
					foreach (FTComponent c in comps)
					{
						if (worker != null && worker.CancellationPending) return null;

						try
						{
							if (c._f26c6_ == FTObject.ObjectType._e133_)
							{
								primitives.Clear();

								// Layer 0 is read and written below, so a component without layers
								// gets a "default" layer first.
								if (c.GraphProps.Layers.Length < 1)
									c.GraphProps._f275e_("default");

								foreach (FTConnector r in (IEnumerable)c)
								{
									PointD o = c.GraphProps.center;
									int x0 = (int)Math.Round(o.X);
									o = c.GraphProps.center;
									int y0 = (int)Math.Round(o.Y);

									// The previous connector offset is saved and the offset is
									// rebuilt from (0,0). The saved value is what decides whether
									// lines must be shifted.
									PointD dp = r.GraphProps._f2b0c_;
									r.GraphProps._f2b0c_ = new PointD(0, 0);
									// A connector without a connection keeps a zero offset. The
									// component is marked changed only if the old offset was not
									// zero.
									if (r.connection == null)
									{
										if (!FTCompare._f2c54_(dp, r.GraphProps._f2b0c_)) c.changed = changed = true;
										continue;
									}
									PointD o2 = r._f2b2a_();
									int x1 = (int)Math.Round(o2.X);
									int y1 = (int)Math.Round(o2.Y);

									double dx0 = 0;
									double dx1 = 0;
									double dy0 = 0;
									double dy1 = 0;

									// Stubs are drawn only when the connection end, corrected by
									// the old offset, lies more than 6 units from the center on
									// either axis. Otherwise the offset stays (0,0) and no
									// primitive is added.
									if (Math.Abs(x1 + dp.X - x0) > 6 || Math.Abs(y1 + dp.Y - y0) > 6)
									{
										// Each direction kind sets the connector offset toward the
										// side where the target lies, plus a stub from (dx0,dy0)
										// to (dx1,dy1). For example, SNW with the target to the
										// left gives offset X -6 and a line from (0,6) to (-6,0).
										FTComponent.ComponentGraphics._f2749_ df = c.GraphProps._f1100_;
										if (df == FTComponent.ComponentGraphics._f2749_.SNW && x1 < x0)
										{
											r.GraphProps._f2b0c_.X = -6;
											dy0 = 6; dx1 = -6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.SNE && x1 > x0)
										{
											r.GraphProps._f2b0c_.X = 6;
											dy0 = 6; dx1 = 6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.SWE && x1 > x0)
										{
											r.GraphProps._f2b0c_.X = 6;
											dy0 = 6; dx1 = 6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.SEW && x1 < x0)
										{
											r.GraphProps._f2b0c_.X = -6;
											dy0 = 6; dx1 = -6;
										}

										if (df == FTComponent.ComponentGraphics._f2749_.NSW && x1 < x0)
										{
											r.GraphProps._f2b0c_.X = -6;
											dy0 = -6; dx1 = -6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.NSE && x1 > x0)
										{
											r.GraphProps._f2b0c_.X = 6;
											dy0 = -6; dx1 = 6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.NWE && x1 > x0)
										{
											r.GraphProps._f2b0c_.X = 6;
											dy0 = -6; dx1 = 6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.NEW && x1 < x0)
										{
											r.GraphProps._f2b0c_.X = -6;
											dy0 = -6; dx1 = -6;
										}

										if (df == FTComponent.ComponentGraphics._f2749_.WES && y1 > y0)
										{
											r.GraphProps._f2b0c_.Y = 6;
											dx0 = -6; dy1 = 6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.WEN && y1 < y0)
										{
											r.GraphProps._f2b0c_.Y = -6;
											dx0 = -6; dy1 = -6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.WSN && y1 < y0)
										{
											r.GraphProps._f2b0c_.Y = -6;
											dx0 = -6; dy1 = -6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.WNS && y1 > y0)
										{
											r.GraphProps._f2b0c_.Y = 6;
											dx0 = -6; dy1 = 6;
										}

										if (df == FTComponent.ComponentGraphics._f2749_.EWS && y1 > y0)
										{
											r.GraphProps._f2b0c_.Y = 6;
											dx0 = 6; dy1 = 6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.EWN && y1 < y0)
										{
											r.GraphProps._f2b0c_.Y = -6;
											dx0 = 6; dy1 = -6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.ESN && y1 < y0)
										{
											r.GraphProps._f2b0c_.Y = -6;
											dx0 = 6; dy1 = -6;
										}
										if (df == FTComponent.ComponentGraphics._f2749_.ENS && y1 > y0)
										{
											r.GraphProps._f2b0c_.Y = 6;
											dx0 = 6; dy1 = 6;
										}

										// The INT kinds set only an offset, so they fall to the
										// arrow branch below.
										if (df == FTComponent.ComponentGraphics._f2749_.INTL
												|| df == FTComponent.ComponentGraphics._f2749_.INTR)
											if (x1 < x0) r.GraphProps._f2b0c_.X = -6;
										if (df == FTComponent.ComponentGraphics._f2749_.INTL
												|| df == FTComponent.ComponentGraphics._f2749_.INTR)
											if (x1 > x0) r.GraphProps._f2b0c_.X = 6;

										if (df == FTComponent.ComponentGraphics._f2749_.INTT
												|| df == FTComponent.ComponentGraphics._f2749_.INTB)
											if (y1 < y0) r.GraphProps._f2b0c_.Y = -6;
										if (df == FTComponent.ComponentGraphics._f2749_.INTT
												|| df == FTComponent.ComponentGraphics._f2749_.INTB)
											if (y1 > y0) r.GraphProps._f2b0c_.Y = 6;

										// pin to north or south
										if (df == FTComponent.ComponentGraphics._f2749_.BRS)
										{
											if (x1 < x0) { r.GraphProps._f2b0c_.X = -6; dx0 = -6; dy1 = 6; }
											if (x1 > x0) { r.GraphProps._f2b0c_.X = 6; dx0 = 6; dy1 = 6; }
											if (y1 > y0 || y1 < y0) r.GraphProps._f2b0c_.Y = 6;
										}

										// pin to north or south
										if (df == FTComponent.ComponentGraphics._f2749_.BRN)
										{
											if (x1 < x0) { r.GraphProps._f2b0c_.X = -6; dx0 = -6; dy1 = -6; }
											if (x1 > x0) { r.GraphProps._f2b0c_.X = 6; dx0 = 6; dy1 = -6; }
											if (y1 > y0 || y1 < y0) r.GraphProps._f2b0c_.Y = -6;
										}

										// pin to east or west
										if (df == FTComponent.ComponentGraphics._f2749_.BRE)
										{
											if (y1 < y0) { r.GraphProps._f2b0c_.Y = -6; dy0 = -6; dx1 = 6; }
											if (y1 > y0) { r.GraphProps._f2b0c_.Y = 6; dy0 = 6; dx1 = 6; }
											if (x1 > x0 || x1 < x0) r.GraphProps._f2b0c_.X = 6;
										}

										// pin to east or west
										if (df == FTComponent.ComponentGraphics._f2749_.BRW)
										{
											if (y1 < y0) { r.GraphProps._f2b0c_.Y = -6; dy0 = -6; dx1 = -6; }
											if (y1 > y0) { r.GraphProps._f2b0c_.Y = 6; dy0 = 6; dx1 = -6; }
											if (x1 > x0 || x1 < x0) r.GraphProps._f2b0c_.X = -6;
										}

										// add line
										if (!FTCompare._f2fe1_(dx0) || !FTCompare._f2fe1_(dy0)
												|| !FTCompare._f2fe1_(dx1) || !FTCompare._f2fe1_(dy1))
										{
											FTComponent.ComponentGraphics._c12c_._s23_ line = new FTComponent.ComponentGraphics._c12c_._s23_();
											line.AddLine(dx0, dy0, dx1, dy1,
													SharedResources._f2545_, Color.Black, LineStyle.STY_STDLINE,
													_f2e9c_.CAP_NONE, _f2e9c_.CAP_NONE);
											primitives.Add(line);
										}
										else
										{												
											if (df == FTComponent.ComponentGraphics._f2749_.INTL
													|| df == FTComponent.ComponentGraphics._f2749_.INTR
													|| df == FTComponent.ComponentGraphics._f2749_.INTT
													|| df == FTComponent.ComponentGraphics._f2749_.INTB)
											{
												// Each INT arrow runs 12 units across the center,
												// from one side to the other, with the arrow cap at
												// its end.
												if (df == FTComponent.ComponentGraphics._f2749_.INTL) { dx0 = 6; dx1 = -6; }
												if (df == FTComponent.ComponentGraphics._f2749_.INTR) { dx0 = -6; dx1 = 6; }
												if (df == FTComponent.ComponentGraphics._f2749_.INTT) { dy0 = 6; dy1 = -6; }
												if (df == FTComponent.ComponentGraphics._f2749_.INTB) { dy0 = -6; dy1 = 6; }

												FTComponent.ComponentGraphics._c12c_._s23_ arrowLine = new FTComponent.ComponentGraphics._c12c_._s23_();
												arrowLine.AddLine(dx0, dy0, dx1, dy1,
														SharedResources._f2545_,
														Color.Black, LineStyle.STY_STDLINE, _f2e9c_.CAP_NONE,
														_f2e9c_.CAP_ARROW3);
												primitives.Add(arrowLine);
											}
										}
									}

									// When the offset changed, the difference between old and new
									// offset moves the wire. The connector's own line moves every
									// point except its first. Without an own line, the last point
									// of the connection's line moves the opposite way. For
									// example, an offset going from (0,0) to (-6,0) gives shiftX
									// 6.
									if (!FTCompare._f2c54_(dp, r.GraphProps._f2b0c_))
									{
										double shiftX = dp.X - r.GraphProps._f2b0c_.X;
										double shiftY = dp.Y - r.GraphProps._f2b0c_.Y;

										if (r.line != null)
										{
											for (int i = 1; i < r.line.GraphProps.point.Count; i++)
												r.line.GraphProps.point[i] = new PointD(
													r.line.GraphProps.point[i].X + shiftX,
													r.line.GraphProps.point[i].Y + shiftY);
											r.line._f26b0_();
										}
										else
										{
											int i = r.connection.line.GraphProps.point.Count - 1;
											r.connection.line.GraphProps.point[i] = new PointD(
												r.connection.line.GraphProps.point[i].X - shiftX,
												r.connection.line.GraphProps.point[i].Y - shiftY);
											r.connection.line._f26b0_();
										}
										c.changed = changed = true;
									}
								}

								// Layer 0 is replaced or cleared, and _f20a1_ called, only when
								// the new primitives differ in count or content. This leaves
								// unchanged components untouched.
								bool differs = false;
								if (primitives.Count != c.GraphProps.Layers[0].get_prim_count)
									differs = true;
								else
									for (int i = 0; i < primitives.Count; i++)
										if (!FTCompare._f2fd5_(primitives[i], c.GraphProps.Layers[0]._f28a7_[i]))
										{
											differs = true;
											break;
										}

								if (differs)
								{
									if (primitives.Count > 0)
										c.GraphProps.Layers[0]._f28aa_(primitives);
									else
										c.GraphProps.Layers[0]._f28a9_();
									c._f20a1_();
								}
							}
						}
						catch { }
					}
				}
				catch
				{
				}
			}

			return comps;
		}

		private static int _f2462_(FTComponent c)
		{
			// The first set flag in the order _f26ec_, _f26ed_, _f26ee_ gives 1, 2 or 3. When none
			// is set the result is 0.
			if (c._f26ec_) return 1;
			if (c._f26ed_) return 2;
			if (c._f26ee_) return 3;
			return 0;
		}
	}
}
