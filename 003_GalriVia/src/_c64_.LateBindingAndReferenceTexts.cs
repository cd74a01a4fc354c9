/*
 * Re-resolves the cross-references of a set of components in one drawing and rebuilds their
 * displayed reference texts. It runs fixed passes in order: designators, wire numbers from
 * components sharing a key, late binding of terminals to partner connectors, pin designations
 * looked up by ID, back references from pins of other drawings, and then the referenced attribute
 * texts. Every pass shares the lookup table _fa67_, the reference list and the change flags _f53_
 * and _f977_, which a pass sets to true when it detects a change. When the project's _f10da_
 * accepts this drawing through _f10c8_, project-wide data is used; otherwise everything is built
 * from this drawing alone.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace GalriVia
{
	public partial class _c64_
	{
		/// <summary>
		/// Completes late binding, updates wire numbers and pin designations, and re-evaluates
		/// the referenced attribute texts ("~ObjectID" references) of the given components.
		/// </summary>
        public static _c65_<FTComponent> _f400_(
					_c65_<FTComponent> comps,
					_c64_ _f96d_,
					_c63_ prj,
					_c84_._c86_ references,
					_c63_._s14_ ref_tree,
					Hashtable _fa67_,
					out bool _f53_,
					out bool _f977_,
					out bool _f979_,
					BackgroundWorker _f1494_
					)
		{
			// All three flags start false. _f979_ is not assigned again in this method, while
			// _f53_ and _f977_ are raised by the passes below.
			_f53_ = false;
			_f977_ = false;
			_f979_ = false;
			// set designators 1st for drawing refs
			foreach (FTComponent comp in comps)
			{
				// Cancellation is polled once per component in each loop, and null is returned
				// instead of comps when it is requested.
				if (_f1494_ != null && _f1494_.CancellationPending)
					return null;
				// Only components whose _f13cf_ equals _e71_ get _f1600_(true), and this happens
				// before any designation is read by the later passes.
				if (comp._f13cf_ == _c84_._f13cd_._e71_)
					comp._f1600_(true);
			}

			// These values are read once and reused for every component: formatText feeds the
			// wire-designation text, and the others are passed to _f1223_ in the last pass.
			DesignationFormat designationFormat = _f96d_._f119f_(prj);
			string projectText = _f96d_._f11a3_(prj);
			string revisionText = _f96d_._f11a4_(prj);
			string drawingText = _f96d_._f11a5_(prj);
			string formatText = _f96d_._f119c_(prj);

			{
				// With an accepting project, the reference list, tree and lookup table are rebuilt
				// only when the caller passed null for _fa67_ or references. Otherwise a fresh set
				// is built from this drawing, replacing whatever the caller passed.
				if(prj!=null && prj._f10da_!=null && prj._f10da_._f10c8_(_f96d_))
				{
					if(_fa67_==null || references == null)
					{
						// The out arguments overwrite only the local parameters ref_tree and
						// references, because those parameters are not declared ref.
						prj._f10e5_(_f96d_, out ref_tree, out references, true, true, true, true, true);
						_fa67_ = prj._f109e_(_f96d_);
					}
				}
				else
				{
					references = new _c84_._c86_();
					ref_tree = new _c63_._s14_(_c5b_._f105d_("~AttributeTree"), 0L);
					ref_tree = _c60_._f10a5_(_f96d_,null, "", references, ref_tree, true, true, true, true, true, true, null);
					_fa67_ = _f96d_._f109e_();
				}
			}

			Dictionary<string, string> bookmark_forefout_reference = null;

			// switchComps maps each component to its drawing. In the drawing-only case it holds
			// just those components of comps whose _f1607_ has _f158c_ set, each mapped to this
			// drawing.
			Dictionary<FTComponent, _c64_> switchComps;
			if(prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(_f96d_))
			{
				switchComps = prj._f10da_.GetSwitchComps();
			}
			else
			{
				switchComps = new Dictionary<FTComponent, _c64_>();
				foreach (FTComponent candidate in comps)
				{
					if (candidate._f1607_ != null && candidate._f1607_._f158c_)
					{
						switchComps.Add(candidate, _f96d_);
					}
				}
			}
			// _f128a_ gets switchComps before wire numbers are computed, and it can raise _f53_
			// through its ref parameter.
			_f128a_(prj, _f96d_, comps, switchComps, ref _f53_, _f1494_);

			// allComps covers the whole project when available, so a component in comps can pair
			// with a wire partner outside comps.
			FTComponent[] allComps = null;
			if(prj!=null && prj._f10da_!=null && prj._f10da_._f10c8_(_f96d_))
				allComps = prj._f10da_._f10c6_();
			else
				allComps=_f96d_._f30a_.ToArray();
			if(allComps!=null && allComps.Length>0)
			{
				// first collect wire numbers
				Dictionary<string, _c65_<FTComponent>> wireGroups = new Dictionary<string, _c65_<FTComponent>>();
				foreach(FTComponent member in allComps)
				{
					// A positive _f160c_ count for _f1829_ forces _f13da_ on, so that member joins
					// the grouping below and is later treated as a wire component in the text
					// pass.
					if(member._f160c_(_cbf_._f1829_)>0)
						member._f13da_ = true;
					
					if(member._f13da_)
					{
						// Members are grouped by the key from _f137c_ for _f182b_. Members with an
						// empty key join no group and end with an empty wire number.
						string wireKey = member._f137c_(_cbf_._f182b_);
						if(!string.IsNullOrEmpty(wireKey))
						{
							if(!wireGroups.ContainsKey(wireKey))
								wireGroups.Add(wireKey, new _c65_<FTComponent>(1, comps._f1098_));
							_c65_<FTComponent> group = wireGroups[wireKey];
							group.Add(member);
						}
					}
				}
				foreach(FTComponent comp in comps)
				{
					if (_f1494_ != null && _f1494_.CancellationPending)
						return null;
					if(comp._f13da_)
					{
						_f137d_dummy:
						comp._f137d_(_cbf_._f182b_); // drop cached results
						string wireKey = comp._f137c_(_cbf_._f182b_);
						// There are three outcomes. An empty or ungrouped key gives "". A group of
						// any size other than two gives "<?>". A group of exactly two takes
						// _f12ce_ of the other member; for example, a key shared by three
						// components leaves all three showing "<?>".
						string newValue = "";
						if(!string.IsNullOrEmpty(wireKey) && wireGroups.ContainsKey(wireKey))
						{
							newValue="<?>"; // <?> shows that the wire number is ambiguous or missing
							if(wireGroups[wireKey].Count==2) // defining a wire
							{
								FTComponent partner = wireGroups[wireKey][0];
								// Comparing IDs picks whichever of the two entries is not this
								// component.
								if(partner.ID == comp.ID)
									partner = wireGroups[wireKey][1];
								newValue = _f12ce_(prj, _f96d_, partner, false);
							}
						}

						string oldValue = comp._f10bb_(_cbf_._f182b_);
						// The new value and its key are written through _f137a_, and both flags
						// are raised, only when the stored value actually differs.
						if(oldValue != newValue)
						{
							_f53_ = true; _f977_ = true;
							comp._f137a_(_cbf_._f182b_, newValue, wireKey);
						}
					}
				}
			}

			// These bound components are the candidates for late binding and are grouped below by
			// their _f13d8_ key.
			FTComponent[] boundComps = null;
			if(prj!=null && prj._f10da_!=null && prj._f10da_._f10c8_(_f96d_))
				boundComps=prj._f10da_._f940_();
			else
				boundComps=_f96d_._f940_();
			
			if (boundComps != null && boundComps.Length > 0)
			{
				// The whole late-binding pass sits inside one try with an empty catch. An
				// exception on one terminal therefore ends the pass for all remaining terminals,
				// while the later passes still run.
				try
				{
					Dictionary<string, _c65_<FTComponent>> bindingGroups = new Dictionary<string, _c65_<FTComponent>>();
					// Only bound components with a non-empty _f13d8_ are grouped; a terminal finds
					// its partners in the group with its own key.
					foreach (FTComponent bound in boundComps) // late binding
					{
						if (!string.IsNullOrEmpty(bound._f13d8_))
						{
							if(!bindingGroups.ContainsKey(bound._f13d8_))
								bindingGroups.Add(bound._f13d8_, new _c65_<FTComponent>(1, comps._f1098_));
							_c65_<FTComponent> group = bindingGroups[bound._f13d8_];
							group.Add(bound);
						}
					}

					foreach (FTComponent terminal in comps)
					{
						if (_f1494_ != null && _f1494_.CancellationPending)
							return null;
						// Only components with _f159d_ set are handled. Their connector comes from
						// _f1586_, and a terminal without a connector is left untouched.
						if (terminal._f159d_)
						{
							FTComponent connector = terminal._f1586_();
							string oldTarget = null;
							string[] oldTexts = null;
							if (connector != null)
							{
								// The old texts are saved before clearing so they can be compared
								// afterwards. An IEC connector loses its "Target" attribute,
								// keeping the old value in oldTarget; any other connector is reset
								// to a single empty text with _f1428_ set to null, so an unmatched
								// terminal ends up blank.
								oldTexts = connector._f138f_._f1562_._f1232_;
								if (connector._f138f_._f1562_._f1435_) // IEC
								{
									oldTarget = connector._f10bb_("Target");
									connector._f137a_("Target", "", "");
								}
								else
								{
									connector._f138f_._f1562_._f1232_ = new string[] { "" };
									connector._f138f_._f1562_._f1428_ = null;
								}
								// Binding proceeds only when the terminal has a non-empty _f13d8_,
								// has _f13d9_ set, and its key exists in bindingGroups; otherwise
								// the connector stays cleared.
								if (!(string.IsNullOrEmpty(terminal._f13d8_) || !terminal._f13d9_) && bindingGroups.ContainsKey(terminal._f13d8_))
								{
									_c65_<FTComponent> group = bindingGroups[terminal._f13d8_];
									// A group with fewer than two members has no partner. The
									// flags are raised only when the connector previously showed a
									// non-empty text and its first reference path does not end
									// with _cbf_._f1820_.
									if (group == null || group.Count < 2)
									{
										if (oldTexts != null && oldTexts.Length > 0 &&
											!string.IsNullOrEmpty(oldTexts[0]) &&
											(connector._f138f_._f1562_ == null || connector._f138f_._f1562_._f142b_ == null || connector._f138f_._f1562_._f142b_.Length < 1 || !connector._f138f_._f1562_._f142b_[0].EndsWith(_cbf_._f1820_))
										)
										{
											_f53_ = true; _f977_ = true;
										}
									}
									else
									{
										// The first other member that yields a connector decides
										// the value, and the loop then breaks. A member that has
										// its own _f1562_ serves as the connector when _f1585_
										// returns null.
										foreach (FTComponent other in group)
										{
											if (other.ID != terminal.ID)
											{
												FTComponent otherConnector = other._f1585_(); // trying to get connector from terminal
												if (otherConnector == null && other._f138f_._f1562_ != null)
													otherConnector = other;
												if (otherConnector != null)
												{
													// For IEC the target is chosen in this order.
													// _f159e_ on the terminal uses _f12ce_ of the
													// partner connector. A member that is its own
													// connector gives its first text. An IEC partner
													// gives its "Reference" attribute. Any other partner
													// gives its first text.
													if (connector._f138f_._f1562_._f1435_) // IEC
													{
														string tmp = "";
														if (terminal._f159e_)
														{
															connector._f137a_("Target", tmp = _f12ce_(prj, _f96d_, otherConnector, false), ""); // IEC target
														}
														else if (ReferenceEquals(otherConnector, other))
														{
															connector._f137a_("Target", tmp = otherConnector._f138f_._f1562_._f1232_[0], ""); // IEC target
														}
														else if (otherConnector._f138f_._f1562_._f1435_)
														{
															connector._f137a_("Target", tmp = otherConnector._f10bb_("Reference"), "");
														}
														else
														{
															// outputs
															connector._f137a_("Target", tmp = otherConnector._f138f_._f1562_._f1232_[0], "");
														}
														// Only the IEC branch compares the result with the
														// old target; the non-IEC branches below write the
														// connector texts without raising flags here.
														if (tmp != oldTarget)
														{
															_f53_ = true; _f977_ = true;
														}
														break;
													}
													else if (terminal._f159e_)
													{
														// The non-IEC order is the same as for IEC, except
														// there is no separate case for a member acting as
														// its own connector.
														connector._f138f_._f1562_._f1232_ = new string[] { _f12ce_(prj, _f96d_, otherConnector, false) };
														break;
													}
													else if (otherConnector._f138f_._f1562_._f1435_)
													{
														connector._f138f_._f1562_._f1232_ = new string[] { otherConnector._f10bb_("Reference") };
														break;
													}
													else
													{
														// outputs
														connector._f138f_._f1562_._f1232_ = new string[] { otherConnector._f138f_._f1562_._f1232_[0] };
														break;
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
				catch
				{
				}
			}

			// Each pin is registered in _fa67_ under its ID before its own target is examined.
			// Later pins in this loop and the later passes can therefore find pins of comps.
			foreach (FTComponent comp in comps)
			{
				if (_f1494_ != null && _f1494_.CancellationPending)
					return null;
				try
				{
					foreach (_c9c_ pin in comp)
					{
						_fa67_[pin.ID] = pin;
						if (pin._f1624_ != null)
						{
							// A pin whose target ID is non-positive, unknown, or not a pin is
							// re-resolved by name. The list stored in references under _f6e_ plus
							// _cbf_._f181d_ is scanned, and the first candidate whose _f13d1_ maps
							// to a component ends the search, whether or not its pin matches.
							if (pin._f1624_._f6c_ <= 0 || !_fa67_.ContainsKey(pin._f1624_._f6c_) || !(_fa67_[pin._f1624_._f6c_] is _c9c_))
							{
								if(!string.IsNullOrEmpty(pin._f1624_._f6e_))
								{
									// search for it
									List<_c84_._c85_> candidates = (List<_c84_._c85_>) references[pin._f1624_._f6e_ + _cbf_._f181d_];
									if (candidates != null && candidates.Count > 0)
									{
										foreach (_c84_._c85_ candidate in candidates)
										{
											if (_fa67_.ContainsKey(candidate._f13d1_) && _fa67_[candidate._f13d1_] is FTComponent)
											{
												FTComponent father = (FTComponent) _fa67_[candidate._f13d1_];
												_c9c_ fatherPin = father._f161d_();
												// The father's pin from _f161d_ is accepted only
												// when its _febf_ equals this pin's; then both the
												// target pin ID and the target component ID are
												// replaced.
												if (fatherPin != null && fatherPin._febf_ == pin._febf_)
												{
													pin._f1624_._f6c_ = fatherPin.ID;
													pin._f1624_._f1620_ = father.ID;
												}
												break;
											}
										}
									}
								}
							}

							// Both designations are saved, and _f1629_ is cleared first. A pin
							// whose target is missing or not a pin therefore ends with a null
							// _f1629_, and the comparison below sees that change.
							string old_alt_designator = pin.designation;
							string old_alt_designator2 = pin._f1629_;
							pin._f1629_ = null;

							if (_fa67_.ContainsKey(pin._f1624_._f6c_))
							{
								if (_fa67_[pin._f1624_._f6c_] is _c9c_)
								{
									_c9c_ other = (_c9c_) _fa67_[pin._f1624_._f6c_];
									try {
										// get designation and extended designation
										_c64_ other_d = _f96d_;
										// The target text is the component designation alone when
										// the target pin's _f1624_ has _f161f_. Otherwise it is
										// the component designation, a dot and the pin
										// designation, so "K1" and "13" give "K1.13".
										string des = other.component.designation;
										if (other._f1624_ == null || !other._f1624_._f161f_)
											des = other.component.designation + "." + other.designation;
										// With an accepting project, _f10ee_ finds the target's
										// drawing, and _f12db_ builds the stored name from it.
										// Without one, the plain text is stored and other_d stays
										// this drawing.
										if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(_f96d_))
										{
											prj._f10ee_(pin._f1624_._f6c_, out other_d);
											pin._f1624_._f6e_ = _f12db_(_f96d_, prj, other.component, other_d, des);
										}
										else
											pin._f1624_._f6e_ = des;
										
										// When the target pin has _f161f_ and its component's
										// format has _f15c8_, the designation comes from _f15d4_.
										// _f1629_ then gets a second call with _f12d9_ when this
										// pin's _f12d9_ is set, and otherwise copies the
										// designation.
										if(other._f1624_ != null && other._f1624_._f161f_ && other.component._f15cf_!=null && other.component._f15cf_._f15c8_)
										{
											bool filtered;
											pin.designation = other.component._f15d4_(false, other_d, _f96d_, prj, out filtered);
											if(pin._f1624_._f12d9_)
												pin._f1629_ = other.component._f15d4_(pin._f1624_._f12d9_, other_d, _f96d_, prj, out filtered);
											else
												pin._f1629_ = pin.designation;
										}
										else
											pin.designation = other.designation;
										// copy format from component to pin
										// like revision or date
										if(pin.component._f158b_)
										{
											// A component with _f158b_ takes the pin designation
											// and a clone of the target component's format. Each
											// of _f15c6_, _f15c5_ and _f15c4_ set in the clone is
											// cleared and replaced by the target drawing's value
											// from the same getter used above for revisionText,
											// drawingText and projectText. This component keeps
											// its own _f12d9_.
											pin.component.designation = pin.designation;
											bool keepExtended = pin.component._f15cf_._f12d9_;
											pin.component._f15cf_ = other.component._f15cf_.Clone();
											if(pin.component._f15cf_._f15c6_)
											{
												pin.component._f15cf_._f15c6_ = false;
												pin.component._f15cf_._f109c_ = other_d._f11a4_(prj);
											}
											if(pin.component._f15cf_._f15c5_)
											{
												pin.component._f15cf_._f15c5_ = false;
												pin.component._f15cf_._f109b_ = other_d._f11a5_(prj);
											}
											if(pin.component._f15cf_._f15c4_)
											{
												pin.component._f15cf_._f15c4_ = false;
												pin.component._f15cf_._f109a_ = other_d._f11a3_(prj);
											}
											pin.component._f15cf_._f12d9_ = keepExtended;
										}
									} catch
									{
										// the reference component may have been deleted
									}
								}
							}
							else
							{
								// format description text:
								if(pin._f1624_ != null && !pin._f1624_._f161f_) // not description text
								{
									// When the target ID is unknown and the pin's _f1624_ lacks
									// _f161f_, the pin's own designation is passed through
									// _c91_._f15ca_ with the component's format. It is replaced
									// only by a non-empty result.
									if(pin.designation!=null)
									{
										FTComponent._c91_ formatted = FTComponent._c91_._f15ca_(pin.designation, prj, _f96d_, comp._f15cf_, false);
										if(formatted!=null && !string.IsNullOrEmpty(formatted._f15c2_))
											pin.designation = formatted._f15c2_;
									}
								}
							}
						
							// was there any change in the designations?
							if(old_alt_designator != pin.designation || old_alt_designator2 != pin._f1629_)
							{
								_f53_ = true;	_f977_ = true;
							}
						}
					}
				} catch {
					// the reference component may have been deleted
				}
			}

			// This pass runs whenever the project has _f10da_, even if that does not accept this
			// drawing. ownPins needs unique pin IDs across comps, since Dictionary.Add throws on a
			// duplicate key.
			if(prj != null && prj._f10da_ != null)
			{
					Dictionary<long, _c9c_> ownPins = new Dictionary<long, _c9c_>();
					foreach (FTComponent comp in comps)
					{
						foreach (_c9c_ pin in comp)
						{
							ownPins.Add(pin.ID, pin);
						}
					}
					foreach(_c64_ otherDrawing in prj._f10da_)
					{
						foreach(FTComponent otherComp in otherDrawing._f30a_)
						{
							if (_f1494_ != null && _f1494_.CancellationPending)
								return null;
							foreach (_c9c_ otherPin in otherComp)
							{
								// a pin of another drawing points to a pin of this drawing: fill in the back reference
								if(otherPin._f1624_ != null)
								{
									// A pin of another drawing may point through _f1621_ at a pin
									// of comps that is also known in _fa67_ as a pin. That own pin
									// gets a _c9d_ if it has none, and its target is set back to
									// the other pin only when its current target is below 1 or
									// unknown, so an existing valid target is kept.
									if(otherPin._f1624_._f1621_ > 0 && _fa67_.ContainsKey(otherPin._f1624_._f1621_) && _fa67_[otherPin._f1624_._f1621_] is _c9c_ && ownPins.ContainsKey(otherPin._f1624_._f1621_))
									{
										_c9c_ ownPin = ownPins[otherPin._f1624_._f1621_];
										if(ownPin._f1624_ == null)
											ownPin._f1624_ = new _c9c_._c9d_();
										long oldTargetId = ownPin._f1624_._f6c_;
										if(ownPin._f1624_._f6c_ < 1 || !_fa67_.ContainsKey(ownPin._f1624_._f6c_))
										{
											ownPin._f1624_._f6c_ = otherPin.ID;
											ownPin._f1624_._f1620_ = otherPin.component.ID;
										}
										if(ownPin._f1624_._f6c_ != oldTargetId)
										{
											_f53_ = true;	_f977_ = true;
										}
									}
								}
							}
						}
					}
			}
			
			// _f12a4_ runs after all pin targets are settled, and it can raise _f53_ through its
			// ref parameter.
			_f12a4_(comps, _f96d_, prj, _fa67_, references, ref _f53_, _f1494_);
			
			foreach (FTComponent comp in comps)
			{
				try {
					// The text pass only touches components whose _f1562_ has _f1435_ and an array
					// of reference paths _f142b_.
					if(comp._f138f_._f1562_ != null && comp._f138f_._f1562_._f1435_ && comp._f138f_._f1562_._f142b_ != null)
					{
						string[] values = null;
						if (_f1494_ != null && _f1494_.CancellationPending)
							return null;
						// Text rebuilding is skipped only when _f15bc_ is set with _f13cf_ equal
						// to _e71_ and the first path ends with ".~DimensionValueString"; those
						// texts stay as they are.
						if (comp._f15bc_ == null || comp._f15bc_._f13cf_ != _c84_._f13cd_._e71_ || comp._f138f_._f1562_._f142b_.Length <= 0 || !comp._f138f_._f1562_._f142b_[0].EndsWith(".~DimensionValueString")

							)
						{
							bool filtered = false;
							if(comp._f15bc_ != null)
							{
								// When _f15bc_ is set and the ID array is missing or out of step
								// with the paths, it is recreated with one slot per path. Slots
								// whose path ends with _cbf_._f181d_ get _f15bc_'s ID, so two
								// paths where only the second ends that way give [0, that ID].
								if(comp._f138f_._f1562_._f142d_ == null || comp._f138f_._f1562_._f142d_.Length != comp._f138f_._f1562_._f142b_.Length)
								{
									comp._f138f_._f1562_._f142d_ = new long[comp._f138f_._f1562_._f142b_.Length];

									for(int i=0;i<comp._f138f_._f1562_._f142d_.Length;++i)
									{
										if(comp._f138f_._f1562_._f142b_[i].EndsWith(_cbf_._f181d_))
											comp._f138f_._f1562_._f142d_[i] = comp._f15bc_.ID;
									}
								}
							}
							if(comp._f138f_._f1562_._f142d_!=null && comp._f138f_._f1562_._f142d_.Length == comp._f138f_._f1562_._f142b_.Length)
							{							
								// values has one slot per path. Slots not filled below stay null
								// when passed to _f1223_.
								values = new string[comp._f138f_._f1562_._f142d_.Length];
								for(int index = 0;index<comp._f138f_._f1562_._f142d_.Length; ++index)
								{
								try {
									long objectId = comp._f138f_._f1562_._f142d_[index];
									// _fa67_ holds each object under its ID and an owner under the
									// negated ID, which the branches below cast or test by type. A
									// missing key yields null from the Hashtable indexer, and that
									// path then keeps its old text.
									object target = _fa67_[objectId]; // late binding

									if (target != null)
									{
										string oldPath = comp._f138f_._f1562_._f142b_[index];
										string newPath = oldPath;
										// The last dot-separated segment is the attribute name
										// kept when the path is rebuilt, so "A1.Note" keeps
										// "Note".
										string[] parts = oldPath.Split('.');
										int partCount = parts.Length;

										if (target is FTComponent)
										{
											_c64_ otherDoc = (_c64_)_fa67_[-objectId];
											FTComponent decomp = (FTComponent)target;
											string attributeName = parts[partCount - 1];
											// The path is rebuilt from the target's current
											// designation, so a renamed target updates the path.
											string qualifiedName = decomp.designation + "." + attributeName;
											newPath = _f12db_(_f96d_, prj, decomp, otherDoc, qualifiedName);


											// For _cbf_._f181f_, the value needs a tab-separated
											// _f2d5_ with exactly two columns, plus no _f1599_ on
											// comp or a suitable owner. _f12ce_ then combines
											// formatText, the wire designation (the _f1829_
											// attribute when the target has _f13da_), the other
											// drawing's description and _f118a_ with both columns;
											// anything else leaves "".
											if (attributeName == _cbf_._f181f_)
											{
												FTComponent owner = comp._f15a2_();

												values[index] = "";
												if(decomp._f2d5_ != null)
												{
													string[] columns = decomp._f2d5_.Split('\t');
													if (columns.Length == 2 && (comp._f1599_ == null || !owner._f159d_ || owner._f13d9_))
													{
														string wireDesignation = decomp.designation;
														if(decomp._f13da_)
															wireDesignation = decomp._f10bb_(_cbf_._f1829_);
														values[index] = _f12ce_(formatText, wireDesignation, otherDoc.description, otherDoc._f118a_, columns[0], columns[1]);																
													}
												}
											}

											else if (attributeName == _cbf_._f1821_)
											{
												FTComponent owner = comp._f15a2_();
												values[index] = "";
												if (decomp._f1368_.description != null && (comp._f1599_ == null || !owner._f159d_ || owner._f13d9_))
												{												
													values[index] = decomp._f1368_._f15f2_(bookmark_forefout_reference);
												}
											}

											else if (decomp._f15cf_._f15c8_)
											{
												// The extended flag comes from comp's own format,
												// unless comp's _f15bc_ is this target, in which
												// case the target's own _f12d9_ decides.
												bool extended = comp._f15cf_ == null ? false : comp._f15cf_._f12d9_;
												if(comp._f15bc_ != null && comp._f15bc_.ID == decomp.ID)
													extended = decomp._f15cf_._f12d9_;
												values[index] = decomp._f15d4_(extended, otherDoc, _f96d_, prj, out filtered);
											}
											else
											{
													// _f119f_ is called on the other drawing before the
													// plain designation is used.
													otherDoc._f119f_(prj);
													values[index] = decomp.designation;
											}
										}
										else if (target is FTComponent._c90_)
										{
											object odec = _fa67_[-objectId];
											FTComponent._c90_ attribute = (FTComponent._c90_)target;
											string name;
											// The attribute is identified by its id when present
											// and by its name otherwise, and its value is used
											// directly.
											if (attribute.id == null)
												name = attribute.name;
											else
												name = attribute.id;
											values[index] = attribute.value;
											if (odec is FTComponent)
											{
												FTComponent odecomp = (FTComponent)odec;


												// If neither the owner nor its _f15a2_ has _f159d_,
												// the path is rebuilt from the owner. Otherwise only
												// names ending in "Reference" or "Target" collapse
												// to the bare name, and any other name keeps its old
												// path.
												if (!odecomp._f159d_ && !odecomp._f15a2_()._f159d_)
												{
													_c64_ other_doc2 = (_c64_)_fa67_[-odecomp.ID];
													string qualifiedName = odecomp.designation + "." + name;
													newPath = _f12db_(_f96d_, prj, odecomp, other_doc2, qualifiedName);
												}
												else if(name.EndsWith("Reference") || name.EndsWith("Target"))
												{												
													newPath = name; // late binding - the referenced component doesn't exist in this document yet
												}
											}
											else if (odec is _c80_)
											{
												_c80_ cnn = (_c80_)odec;
												FTComponent decomp = cnn.connector.component;
												_c64_ other_doc2 = (_c64_)_fa67_[-decomp.ID];
												string qualifiedName = cnn.designation + "." + name;
												newPath = _f12db_(_f96d_, prj, decomp, other_doc2, qualifiedName);

											}
											else if (odec is _c64_)
											{
												_c64_ otherDrawing = (_c64_)odec;
												// An attribute owned by this drawing gets the bare
												// name. One owned by another drawing is prefixed
												// with _f10c0_ of that drawing.
												if(otherDrawing == _f96d_)
													newPath = name;
												else
												{
													newPath = prj._f10da_._f10c0_(otherDrawing) + "." + name;
												}
											}
											else if (odec is _c60_)
											{
												_c60_ node = (_c60_)odec;
												newPath = prj._f10da_._f10c0_(node) + "." + name;
											}
										}
										else if (target is _c9c_)
										{
											// circuit reference
											_c64_ od = (_c64_)_fa67_[-objectId];
											_c9c_ pin = (_c9c_)target;
											FTComponent decomp = pin.component;
											if (decomp != null)
											{

												string name = parts[partCount - 1];
												string qualifiedName = decomp.designation + "." + pin.designation + "." + name;
												newPath = _f12db_(_f96d_, prj, decomp, od, qualifiedName);
												// The value is the pin's _f1629_ by default. It is
												// replaced by _f15d4_ of the pin's own target
												// component only when comp has no _f15bc_, that
												// target is a pin with _f161f_, and its format has
												// _f15c8_. Any exception during this lookup also
												// falls back to _f1629_.
												bool resolved = false;
												try
												{
													if (comp._f15bc_ == null && pin._f1624_ != null && pin._f1624_._f6c_>0 && _fa67_.ContainsKey(pin._f1624_._f6c_))
													{
														_c84_ entry = (_c84_)_fa67_[pin._f1624_._f6c_];
														if (entry is _c9c_)
														{
															_c9c_ targetPin = (_c9c_)entry;
															if (targetPin._f1624_ != null && targetPin._f1624_._f161f_)
															{
																FTComponent decomp2 = targetPin.component;
																_c64_ otherDoc = (_c64_)_fa67_[-targetPin.ID];
																// get cached value only if component does already exist
																if (decomp2._f15cf_._f15c8_)
																{
																	bool extended = comp._f15cf_ == null ? false : comp._f15cf_._f12d9_;
																	values[index] = decomp2._f15d4_(extended, otherDoc, _f96d_, prj, out filtered);
																	resolved = true;
																}
																else
																{
																	otherDoc._f119f_(prj);
																}
															}
														}
													}
												}
												catch
												{
													resolved = false;
												}
												if (!resolved)
												{
													values[index] = pin._f1629_;
												}
											}
										}
										else if (target is _c80_)
										{
											_c64_ od = (_c64_)_fa67_[-objectId];
											_c80_ to = (_c80_)target;
											FTComponent decomp = null;
											if(to.connector != null)
												decomp=to.connector.component;
											if (decomp != null)
											{												
												string name = parts[partCount - 1];
												string qualifiedName = to.designation + "." + name;
												newPath = _f12db_(_f96d_, prj, decomp, od, qualifiedName);
											}

										}
										else if (target is _c64_)
										{
											_cc4_.Error("circuits do not have ~ObjectID");
											_c64_ otherDrawing = (_c64_)target;
											if (otherDrawing == _f96d_)
												newPath = Regex.Replace(oldPath, "^(.*?)\\.(?<a>.*?)$", "${a}", RegexOptions.RightToLeft);
											else if (oldPath.Contains("."))
												newPath = Regex.Replace(oldPath, "^(.*?)\\.(?<a>.*?)$", prj._f10da_._f10c0_(otherDrawing) + ".${a}", RegexOptions.RightToLeft);
											else
												newPath = prj._f10da_._f10c0_(otherDrawing) + "." + oldPath;
										}
										else if (target is _c60_)
										{
											_cc4_.Error("tree nodes do not have ~ObjectID");
											_c60_ node = (_c60_)target;
											if(node != null)
											{
												// Here group a keeps the last dot, so "A.B.C"
												// becomes _f10c0_ of the node followed by ".C". A
												// path without a dot does not match and stays
												// unchanged.
												newPath = Regex.Replace(oldPath, "^(.*?)(?<a>\\..*?)$", prj._f10da_._f10c0_(node) + "${a}", RegexOptions.RightToLeft);
											}
										}
										// Only a path that actually changed is written back, and
										// only then are both flags raised.
										if(oldPath!=newPath)
										{
											comp._f138f_._f1562_._f142b_[index] = newPath;
											_f53_ = true;	_f977_ = true;
										}
									}
								} catch	{
									// late binding fails: component not yet present
								}
								}
							}
							// _f1223_ builds the texts from the paths and the resolved values, and
							// it can update the ID array through the ref argument.
							string[] texts = _f1223_(references, comp, comp._f138f_._f1562_._f142b_, values, designationFormat, projectText, revisionText, drawingText, ref comp._f138f_._f1562_._f142d_);
							if(texts!=null)
							{
								if(comp._f138f_._f1562_._f1232_ != null && texts.Length == comp._f138f_._f1562_._f1232_.Length)
								{
									for(int i=0;i<texts.Length;++i)
									{
										// A new text containing a tab, on a path containing
										// _cbf_._f1820_, is replaced by the previous text. This
										// raises only _f53_, which also skips the comparison
										// below.
										if(texts[i].Contains("\t") && comp._f138f_._f1562_._f1232_[i]!=null && comp._f138f_._f1562_._f142b_[i].Contains(_cbf_._f1820_))
										{
											texts[i] = comp._f138f_._f1562_._f1232_[i];
											_f53_ = true;
										}
									}
								}
								// The comparison runs only while _f53_ is still false. Once any
								// pass or earlier component has raised it, texts are stored
								// without comparison and _f977_ is not raised for them.
								if(!_f53_)	
								{
									
									if(comp._f138f_._f1562_._f1232_ == null || texts.Length != comp._f138f_._f1562_._f1232_.Length)
									{
										_f53_ = true;
										// A missing or resized text array raises _f53_, and _f977_
										// as well unless it goes from null to one empty text. So
										// null to [""] raises only _f53_, while null to ["A"]
										// raises both.
										if(comp._f138f_._f1562_._f1232_ != null || texts.Length>1 || !string.IsNullOrEmpty(texts[0]))
											_f977_ = true;
									}
									else
									{
										for(int i=0;i<texts.Length;++i)
										{
											if(texts[i] != comp._f138f_._f1562_._f1232_[i])
											{
												_f53_ = true;	_f977_ = true;
												break;
											}
										}
									}
								}
								comp._f138f_._f1562_._f1232_ = texts;
							}
							else if(comp._f138f_.layer==0)
							{
								// A null result on layer 0 clears the texts and _f34f_. On other
								// layers each path is shown in angle brackets, so "K1.Name"
								// becomes "<K1.Name>", and this branch raises no flags.
								comp._f138f_._f1562_._f1232_ = null;
								comp._f138f_._f1562_._f34f_ = false;
							}
							else
							{
								int count = comp._f138f_._f1562_._f142b_.Length;
								texts = new string[count];
								for(int i=0;i<count;++i)
									texts[i] = "<" + comp._f138f_._f1562_._f142b_[i] + ">";
								comp._f138f_._f1562_._f1232_ = texts;
								// marks an unresolved reference
								if(comp._f159d_)
								{
									// A _f159d_ component instead shows one "/?.?" when its first
									// path contains _cbf_._f1820_, and "<?>" otherwise.
									if(comp._f138f_._f1562_._f142b_[0].Contains(_cbf_._f1820_))
										comp._f138f_._f1562_._f1232_ = new string[]{"/?.?"};
									else
										comp._f138f_._f1562_._f1232_ = new string[]{"<?>"};
								}
							}
						}
						// This step also runs when text rebuilding was skipped. It calls _f13f8_
						// only for components with _f1424_ set whose _f1599_ is missing or lacks
						// _f159d_.
						if(comp._f1599_ == null || !comp._f1599_._f159d_)
						{
							if(comp._f138f_._f1562_._f1424_)
							{
								comp._f138f_._f13f8_();
							}
                         }
					}
				} catch
				{
				}
				}
			
		// _f977_ is returned true only when _f53_ is also true.
		_f977_ = _f977_ && _f53_;	
		return comps;
		
		}
	}
}
