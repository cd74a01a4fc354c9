/*
 * Keeps a registry of component types as a tree in which each _c167_ node inherits parameters,
 * slots, display items and event handlers by walking its _f2d23_ chain on lookup. Typed parameters
 * keep a value in a model unit beside a display unit from the _c171_ family, which hands
 * conversions to FTConvert. Recorded parameters feed a _c196_ series that packs finished time
 * intervals into unmanaged memory as fitted polynomials or raw points, and reduces or resamples
 * them under a shared lock. Event handlers evaluate AND/OR condition trees, then run actions on
 * parameters, sounds and graphics layers. _c166_ resolves nodes by path, alias, component or line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using GalriVia.OS;

namespace GalriVia
{
	/// <summary>
	/// Owns the type registry: `types` maps each dotted path to its _c167_ node, every node hangs
	/// below `root`, and the lookup methods at the end (by path, alias, component or line) all end
	/// in that dictionary or in the alias cache built from it.
	/// </summary>
	public class _c166_
	{
		public Dictionary<string, FTComponent> _f17bc_;
		public DateTime LastWriteTime = new DateTime(0);

		/// <summary>
		/// A node of the type tree. What a node declares itself lives in its own dictionaries and
		/// lists; inherited data is found by recursing into _f2d23_, so a lookup on a leaf sees its
		/// own entries first and its ancestors' after them.
		/// </summary>
		public class _c167_
		{
			public _c167_(string id, _c167_ father)
			{
				ident = id;
				_f2d23_ = father;
				// Builds the dotted path that serves as the registry key. Children of the node
				// named "root" keep their bare ident; deeper nodes append to the father's path, so
				// father path "a.b" and ident "c" give "a.b.c". _c166_._f2e07_ builds its lookup
				// key the same way, so the two must stay in step.
				_f1239_ = (father != null && father.ident != "root") ? father._f1239_ + "." + ident : ident;
				if (father != null)
				{
					// The child registers itself with its father here; the child list is created
					// with the first child, so a node without children keeps a null list rather
					// than an empty one.
					if (father._f2d24_ == null) father._f2d24_ = new List<_c167_>();
					father._f2d24_.Add(this);
				}
			}
			/// <summary>
			/// Only this node's own Parameter dictionary is consulted, not the father's. An absent
			/// name makes the indexer throw KeyNotFoundException, which the empty catch swallows,
			/// so unknown names are ignored without any report.
			/// </summary>
			public void _f2de4_(string paramName, Dictionary<string, int> mo_value_mapping)
			{
				try
				{
					_c194_ p = Parameter[paramName];
					if (p != null) p.mo_value_mapping = mo_value_mapping;
				}
				catch { }
			}
			/// <summary>
			/// Returns true only when the name is in this node's own dictionary; inherited
			/// parameters and missing names both give false. SetKind turns the element tag into the
			/// kind enum, and the two flags are stored as given.
			/// </summary>
			public bool _f2dd9_(string paramName, string tag_str, bool hide, bool noScale)
			{
				try
				{
					_c194_ p = Parameter[paramName];
					if (p != null)
					{
						p.SetKind(tag_str);
						p._f2d82_ = hide;
						p.NoScale = noScale;
						return true;
					}
				}
				catch { }
				return false;
			}
			/// <summary>
			/// Stores the recording index; Reset on the parameter later creates a fresh sample
			/// series only when this index is 0 or more, so a negative index turns recording off.
			/// </summary>
			public bool _f2de5_(string paramName, int index)
			{
				try
				{
					_c194_ p = Parameter[paramName];
					if (p != null)
					{
						p.sampleIndex = index;
						return true;
					}
				}
				catch { }
				return false;
			}
			/// <summary>
			/// The latency arrives in seconds and is kept as whole milliseconds, truncated: 0.25
			/// gives 250, while 0.0004 gives 0, which switches the latency throttle in RefreshValue
			/// and SetValue(time, val) off. Non-real parameters return false.
			/// </summary>
			public bool _f2de6_(string paramName, double latency)
			{
				try
				{
					_c194_ p = Parameter[paramName];
					if (p != null && p is FTParameterReal)
					{
						((FTParameterReal)p)._f2dea_ = (int)(latency * 1000);
						return true;
					}
				}
				catch { }
				return false;
			}
			/// <summary>
			/// Sets the flag _f2d87_ on an own parameter; like its siblings it returns false for
			/// names this node does not declare itself.
			/// </summary>
			public bool _f2de7_(string paramName)
			{
				try
				{
					_c194_ p = Parameter[paramName];
					if (p != null)
					{
						p._f2d87_ = true;
						return true;
					}
				}
				catch { }
				return false;
			}
			public bool _f2de8_(string paramName, double factor)
			{
				try
				{
					_c194_ p = Parameter[paramName];
					if (p != null && p is FTParameterReal)
					{
						((FTParameterReal)p).factor = factor;
						return true;
					}
				}
				catch { }
				return false;
			}
			/// <summary>
			/// Display items read with the type: _c16a_ is a bag of attributes, _c16b_ a leaf item
			/// that GetValueRange matches by its "ident" attribute, and _c16c_ a group whose
			/// `parameter` list GetValueRange searches recursively.
			/// </summary>
			public class _c16a_
			{
				public System.Collections.Generic.Dictionary<string, string> attribs;
			}
			public class _c16b_ : _c16a_
			{
			}
			public class _c16c_ : _c16a_
			{
				public List<_c16a_> parameter;
			}
			#region Parameter

			/// <summary>
			/// Lookup order: own dictionary, then creation, then the father. A name present here
			/// with another parameter type gives null, and the father is not asked. With create
			/// true the father is never consulted, so a new own parameter shadows an inherited one
			/// of the same name; the recursive call always passes create false, so ancestors never
			/// gain entries this way.
			/// </summary>
			private FTParameterReal GetRealParameter(string paramName, string old_param_name, bool create)
			{
				if (Parameter.ContainsKey(paramName))
					return (Parameter[paramName] is FTParameterReal) ? (FTParameterReal)Parameter[paramName] : null;
				if (create)
				{
					FTParameterReal new_p = new FTParameterReal(paramName, old_param_name, 0, 0, 0);
					Parameter.Add(paramName, new_p);
					return new_p;
				}
				if (_f2d23_ != null) return _f2d23_.GetRealParameter(paramName, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Same lookup order and shadowing rule as GetRealParameter, for integer parameters; a
			/// new one starts with value, min and max all 0.
			/// </summary>
			private FTParameterInt GetIntParameter(string paramName, string old_param_name, bool create)
			{
				if (Parameter.ContainsKey(paramName))
					return (Parameter[paramName] is FTParameterInt) ? (FTParameterInt)Parameter[paramName] : null;
				if (create)
				{
					FTParameterInt new_p = new FTParameterInt(paramName, old_param_name, 0, 0, 0);
					Parameter.Add(paramName, new_p);
					return new_p;
				}
				if (_f2d23_ != null) return _f2d23_.GetIntParameter(paramName, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Same lookup order as GetRealParameter; a newly created text parameter starts with
			/// the empty text.
			/// </summary>
			private _c199_ GetStringParameter(string paramName, string old_param_name, bool create)
			{
				if (Parameter.ContainsKey(paramName))
					return (Parameter[paramName] is _c199_) ? (_c199_)Parameter[paramName] : null;
				if (create)
				{
					_c199_ new_p = new _c199_(paramName, old_param_name, "");
					Parameter.Add(paramName, new_p);
					return new_p;
				}
				if (_f2d23_ != null) return _f2d23_.GetStringParameter(paramName, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Same lookup order as GetRealParameter; a newly created boolean parameter starts
			/// false and without a start value.
			/// </summary>
			private _c19a_ GetBoolParameter(string paramName, string old_param_name, bool create)
			{
				if (Parameter.ContainsKey(paramName))
					return (Parameter[paramName] is _c19a_) ? (_c19a_)Parameter[paramName] : null;
				if (create)
				{
					_c19a_ new_p = new _c19a_(paramName, old_param_name, false);
					Parameter.Add(paramName, new_p);
					return new_p;
				}
				if (_f2d23_ != null) return _f2d23_.GetBoolParameter(paramName, old_param_name, false);
				return null;
			}
			/// <summary>
			/// Fills param_list with this node's parameters and then its ancestors'. Because a name
			/// already in the list is skipped, the nearest declaration wins: a child's parameter
			/// hides a father's parameter of the same name. Entries are keyed by p.name, not by the
			/// key they were stored under.
			/// </summary>
			private Dictionary<string, _c194_> CollectParams(Dictionary<string, _c194_> param_list)
			{
				if (Parameter.Count > 0)
				{
					foreach (_c194_ p in Parameter.Values)
						if (!param_list.ContainsKey(p.name))
							param_list.Add(p.name, p);
				}
				if (_f2d23_ != null) _f2d23_.CollectParams(param_list);
				return param_list;
			}
			/// <summary>
			/// Returns the merged parameter set of this node and its ancestors as clones, so
			/// callers can change values and units without altering the type definitions. Each
			/// clone gets its own copy of the display unit and shares any sample series, whose
			/// reference count Clone raises.
			/// </summary>
			public Dictionary<string, _c194_> _f3936_()
			{
				Dictionary<string, _c194_> param_list = new Dictionary<string, _c194_>();
				CollectParams(param_list);
				Dictionary<string, _c194_> all_params = new Dictionary<string, _c194_>(param_list.Count);
				foreach (string nm in param_list.Keys)
				{
					_c194_ new_param = param_list[nm].Clone();
					all_params.Add(nm, new_param);
				}
				return all_params;
			}
			/// <summary>
			/// Slots follow the parameter rules: own dictionary first, creation only in this node,
			/// then the father with create false. The setters below pass create true, so writing a
			/// slot always creates or changes an own slot and never an inherited one.
			/// </summary>
			public _c19b_ GetSlot(string slotName, bool create)
			{
				if (Slot.ContainsKey(slotName)) return Slot[slotName];
				if (create)
				{
					_c19b_ new_s = new _c19b_(slotName);
					Slot.Add(slotName, new_s);
					return new_s;
				}
				if (_f2d23_ != null) return _f2d23_.GetSlot(slotName, false);
				return null;
			}
			/// <summary>
			/// Returns null both for a missing slot and for a slot whose type is not STRING; the
			/// slot may come from an ancestor.
			/// </summary>
			public string _f199f_(string slotName)
			{
				_c19b_ s = GetSlot(slotName, false);
				if (s != null && s.type == _c19b_.SlotType.STRING)
					return s.StringValue;
				return null;
			}
			/// <summary>
			/// A missing slot or one of another type reads as false, so callers cannot tell an
			/// absent flag from a false one.
			/// </summary>
			public bool GetSlotBool(string slotName)
			{
				_c19b_ s = GetSlot(slotName, false);
				if (s != null && s.type == _c19b_.SlotType.BOOLEAN)
					return s.BoolValue;
				return false;
			}
			/// <summary>
			/// Reads the n-th entry of a multi-valued string slot; an index outside 0..Count-1
			/// gives null instead of throwing.
			/// </summary>
			public string _f199f_(string slotName, int n)
			{
				_c19b_ s = GetSlot(slotName, false);
				if (s != null && s.type == _c19b_.SlotType.STRING && n >= 0 && n < s.values.Count)
					return (string)s.values[n];
				return null;
			}
			/// <summary>
			/// Makes the slot a single-valued string: the StringValue setter clears the list unless
			/// it holds exactly one entry. _f2e04_ below builds a list instead.
			/// </summary>
			public void _f2e03_(string slotName, string value)
			{
				_c19b_ s = GetSlot(slotName, true);
				s.type = _c19b_.SlotType.STRING;
				s.StringValue = value;
			}
			/// <summary>
			/// Appends to the value list without clearing it, so repeated calls build the list that
			/// _f199f_(name, n) reads by index. The type is set to STRING on each call, whatever
			/// the list held before.
			/// </summary>
			public void _f2e04_(string slotName, string value)
			{
				_c19b_ s = GetSlot(slotName, true);
				s.type = _c19b_.SlotType.STRING;
				s.values.Add(value);
			}
			/// <summary>
			/// Replaces the slot content with one integer and retypes it INT; the string readers
			/// above then return null for it.
			/// </summary>
			public void _f2e05_(string slotName, int value)
			{
				_c19b_ s = GetSlot(slotName, true);
				s.type = _c19b_.SlotType.INT;
				s.IntValue = value;
			}
			public void _f2e06_(string slotName, bool value)
			{
				_c19b_ s = GetSlot(slotName, true);
				s.type = _c19b_.SlotType.BOOLEAN;
				s.BoolValue = value;
			}

			#endregion

			public string ident;
			public string _f1239_;
			// the title attribute text, the file version, and the ids read with the type
			public string _f2d1e_, _f2d20_, _f2d22_, _f2ae6_, _f2d1c_, _fe8a_, _f2d29_;
			public int _f2d21_;
			public bool _f2a26_, _f2b01_;
			public List<string> _f2d2a_, _f2d2b_;
			public string presentation;
			public string popup;
			public string _f2d1d_;
			public string reference;
			public bool obsolete;
			public bool abstr;
			public string aliases;
			public string domain_list;
			public string _f2d1f_;
			public string style;
			public string operation;
			public _c167_ _f2d23_;				// _f2d23_ component
			public List<_c167_> _f2d24_;		// list of sub components

			/// <summary>
			/// Layout of one extra field drawn on a component: the parameter it shows and its
			/// condition, position offsets, text size (10 by default), frame and label options,
			/// alignment (centred on both axes by default), a dead zone of 6, decimals starting at
			/// -1, a suffix and wrap flag.
			/// </summary>
			public class _c168_
			{
				public string param, condition;
				public double _f2ac0_, _f2ac1_, size = 10;
				public bool visible;
				public bool printer;
				public bool framed;
				public bool label_visible = true;
				public int decimals = -1;
				public string suffix = "";
				public bool autoWrap;
				public FTComponent.ComponentGraphics._f273a_ _f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
				public FTComponent.ComponentGraphics._f273b_ _f278d_ = FTComponent.ComponentGraphics._f273b_.Center;
				public int dead_zone = 6;
				// edit-mode, sim-mode, abs-val and solid-bg of the field, and where the unit goes
				public bool _f296_, _f203a_ = true, _f26aa_, _f2d25_;
				/// <summary>
				/// Starts at the Explanation constant (1) of the nested _c169_ below; the four
				/// constants are distinct powers of two: 1, 2, 4 and 8.
				/// </summary>
				public int _f2d26_ = _c169_.Explanation;

				/// <summary>
				/// Unit positions: after the value (right), before it (left), below or above it.
				/// </summary>
				public static class _c169_
				{
					public const int Explanation = 1, UnitOnlyBottom = 2, UnitOnlyUnder = 4, UnitOnlyTop = 8;
				}
			}

			public List<_c168_> _f2d27_;
			/// <summary>
			/// A different class from the static _c169_ nested in _c168_: inside _c168_ the name
			/// means the nested one, elsewhere in _c167_ this one. Defaults: distance 10, position
			/// 1, length 32, label shown.
			/// </summary>
			public class _c169_
			{
				public bool visible;
				public double dist = 10, pos = 1, length = 32;
				public bool label_visible = true;
				// edit-mode and sim-mode of the flow direction display
				public bool _f296_, _f203a_ = true;
			}

			public _c169_ _f2d28_;
			public string info;

			public List<string> tags;
			public List<string> categories;
			public List<_c16a_> _f2d2c_;
			private _c16a_[] allItems;
			/// <summary>
			/// Own items first, then the father's merged items, so the array covers the whole
			/// ancestor chain. It is built on the first read and cached in allItems; items added to
			/// _f2d2c_ or to an ancestor afterwards do not appear in it.
			/// </summary>
			public _c16a_[] _f2d30_
			{
				get
				{
					if (allItems != null) return allItems;
					List<_c16a_> local = new List<_c16a_>();
					if (_f2d2c_ != null)
						local.AddRange(_f2d2c_);
					if (_f2d23_ != null)
						local.AddRange(_f2d23_._f2d30_);
					allItems = local.ToArray();
					return allItems;
				}
			}
			public List<_c16a_> _f2d2e_;
			private _c16a_[] allExtraItems;
			/// <summary>
			/// Same caching scheme as _f2d30_, for the extra items in _f2d2e_.
			/// </summary>
			public _c16a_[] _f2d31_
			{
				get
				{
					if (allExtraItems != null) return allExtraItems;
					List<_c16a_> local = new List<_c16a_>();
					if (_f2d2e_ != null)
						local.AddRange(_f2d2e_);
					if (_f2d23_ != null)
						local.AddRange(_f2d23_._f2d31_);
					allExtraItems = local.ToArray();
					return allExtraItems;
				}
			}
			public List<FTEventHandler> EventHandler;
			private FTEventHandler[] allEventHandlers;
			/// <summary>
			/// Same caching scheme as _f2d30_: own handlers first, then inherited ones, fixed at
			/// the first read.
			/// </summary>
			public FTEventHandler[] _f2d38_
			{
				get
				{
					if (allEventHandlers != null) return allEventHandlers;
					List<FTEventHandler> local = new List<FTEventHandler>();
					if (EventHandler != null)
						local.AddRange(EventHandler);
					if (_f2d23_ != null)
						local.AddRange(_f2d23_._f2d38_);
					allEventHandlers = local.ToArray();
					return allEventHandlers;
				}
			}
			private _c168_[] allExtraFields;
			/// <summary>
			/// Same caching scheme, for extra fields; the result is an empty array, not null, when
			/// neither this node nor any ancestor declares fields.
			/// </summary>
			public _c168_[] _f2d3a_
			{
				get
				{
					if (allExtraFields != null) return allExtraFields;
					List<_c168_> local = new List<_c168_>();
					if (_f2d27_ != null)
						local.AddRange(_f2d27_);
					if (_f2d23_ != null)
						local.AddRange(_f2d23_._f2d3a_);
					allExtraFields = local.ToArray();
					return allExtraFields;
				}
			}
			/// <summary>
			/// Unlike the merged arrays above, this looks only one level up: a node without its own
			/// _f2d28_ gets its father's own value, and a grandfather's is never reached.
			/// </summary>
			public _c169_ _f2d3b_
			{
				get
				{
					if (_f2d28_ != null) return _f2d28_;
					if (_f2d23_ != null) return _f2d23_._f2d28_;
					return null;
				}
			}
			/// <summary>
			/// The version _c166_._f2e07_ compares when a type is read again: a stored node with an
			/// equal or higher version is kept.
			/// </summary>
			public int version = 100;
			public int formatVersion = 2;
			public string domains = "";
			public Dictionary<string, string> display_names = new Dictionary<string, string>();
			public List<Dictionary<string, string>> alias_display_names = new List<Dictionary<string, string>>();
			/// <summary>
			/// Slot and Parameter hold only what this node declares; inherited entries are reached
			/// through the lookup methods and never copied in.
			/// </summary>
			public Dictionary<string, _c19b_> Slot = new Dictionary<string, _c19b_>();
			public Dictionary<string, _c194_> Parameter = new Dictionary<string, _c194_>();

			/// <summary>
			/// Searches the merged items first, then the merged extra items, and stops at the first
			/// item that yields a range. A matching item without "value-range" leaves range null,
			/// so the search continues, though names may already be filled. Enable and disable
			/// lists are read but dropped here. A malformed number makes int.Parse throw, and the
			/// catch returns false.
			/// </summary>
			public bool GetValueRange(string p_name, ref int[] range, ref string[] names)
			{
				try
				{
					foreach (_c16a_ item in _f2d30_)
					{
						string[] en = null, dis = null;
						GetValueRange(item, p_name, ref range, ref names, ref en, ref dis);
						if (range != null) return true;
					}
					foreach (_c16a_ item in _f2d31_)
					{
						string[] en = null, dis = null;
						GetValueRange(item, p_name, ref range, ref names, ref en, ref dis);
						if (range != null) return true;
					}
				}
				catch { }
				return false;
			}
			/// <summary>
			/// Returns true as soon as a leaf with ident equal to paramName is found, even when it
			/// has none of the four attributes; groups are searched depth first. Example:
			/// value-range "0,1,2" and value-names "Off,Half,On" give range [0,1,2] and three
			/// names; enable "a;b" gives ["a","b"].
			/// </summary>
			public bool GetValueRange(_c16a_ item, string paramName, ref int[] range, ref string[] names, ref string[] enable, ref string[] disable)
			{
				if (item is _c16c_)
				{
					foreach (_c16a_ arg in ((_c16c_)item).parameter)
						if (GetValueRange(arg, paramName, ref range, ref names, ref enable, ref disable)) return true;
				}
				if (item is _c16b_ && item.attribs != null && item.attribs.ContainsKey("ident") && item.attribs["ident"] == paramName)
				{
					if (item.attribs.ContainsKey("value-range"))
					{
						string sg = item.attribs["value-range"];
						if (sg != null)
						{
							// Empty entries are dropped, so "0,,2" gives [0, 2]; int.Parse itself
							// accepts leading and trailing spaces around each number.
							string[] s_range = sg.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
							range = new int[s_range.Length];
							for (int i = 0; i < s_range.Length; i++)
								range[i] = int.Parse(s_range[i]);
						}
					}
					if (item.attribs.ContainsKey("value-names"))
					{
						string sg = item.attribs["value-names"];
						if (sg != null)
							names = sg.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					}
					if (item.attribs.ContainsKey("enable"))
					{
						string sg = item.attribs["enable"];
						if (sg != null)
							enable = sg.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					}
					if (item.attribs.ContainsKey("disable"))
					{
						string sg = item.attribs["disable"];
						if (sg != null)
							disable = sg.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					}
					return true;
				}
				return false;
			}

			#region Event Handler

			/// <summary>
			/// Rules attached to a component type: _f2d42_ is an ordered list of _c170_ entries,
			/// each a condition tree with actions for its true and its false outcome, and Eval runs
			/// them against a parameter dictionary and the component's graphics.
			/// </summary>
			public class FTEventHandler
			{
				/// <summary>
				/// One comparison clause: a parameter name, an operator and a value text. A value
				/// starting with "*" names another parameter whose value is compared instead; a
				/// parameter name starting with "!" names a value computed from mouse or controller
				/// input.
				/// </summary>
				public class _c16d_
				{
					public _f2d3c_ op;
					public string param;
					public string value;
					public _c16d_(string p, _f2d3c_ o, string v) { param = p; value = v; op = o; }
				}
				/// <summary>
				/// One action: what to do, on which parameter or layer list, with which value text.
				/// For sound actions the `param` field holds the sound name, which `sound` exposes.
				/// </summary>
				public class _c16e_
				{
					public Action action;
					public string param;
					public string value;

					public string sound { get { return param; } set { param = value; } }
					public _c16e_(string p, Action o, string v) { param = p; value = v; action = o; }
					public _c16e_(string p) { sound = p; action = Action.PlaySound; }
				}
				/// <summary>
				/// A condition node: _f2d3e_ true makes it an OR of its clauses and children, false
				/// an AND; nodes may nest to any depth.
				/// </summary>
				public class _c16f_
				{
					public bool _f2d3e_;
					public List<_c16f_> nodes;
					public List<_c16d_> _f2d3f_;
				}
				/// <summary>
				/// _f2d40_ runs when the condition is true and _f2d41_ when it is false; either
				/// list may be null, which Eval treats as nothing to do for that outcome.
				/// </summary>
				public class _c170_
				{
					public _c16f_ condition;
					public List<_c16e_> _f2d40_, _f2d41_;
				}
				public enum Action
				{
					Set,
					Switch,
					PlaySound,
					_e19e_,
					_e19f_,
					_e1a0_,
					_e1a1_,
					_e1a2_,
					_e1a3_,
					_e1a4_,
					_e1a5_,
					_e1a6_,
				}
				public enum Type
				{
					None,
					MouseDown,
					MouseUp,
					ValueChanged,
					LinkChanged,
					ConnectionChanged
				}
				public enum _f2d3c_
				{
					True,
					Equals,
					_e198_,
					_e199_,
					_e19a_,
					_e19b_,
					_e19c_,
					_e19d_,
				}
				public Type type;
				public List<string> vars;
				public List<_c170_> _f2d42_;

				/// <summary>
				/// Maps the handler's element name to its trigger. "ConnectionChanged" and
				/// "EditChanged" both set LinkChanged; any other name leaves the type at None.
				/// </summary>
				public FTEventHandler(string typeName)
				{
					if (typeName == "MouseDown") { type = Type.MouseDown; return; }
					if (typeName == "MouseUp") { type = Type.MouseUp; return; }
					if (typeName == "ValueChanged") { type = Type.ValueChanged; return; }
					if (typeName == "LinkChanged") { type = Type.LinkChanged; return; }
					if (typeName == "ConnectionChanged") { type = Type.LinkChanged; return; }
					if (typeName == "EditChanged") { type = Type.LinkChanged; return; }
				}
				/// <summary>
				/// Writes the clause outcome into result and returns true when that outcome decides
				/// the whole group, so the caller can stop: a true clause ends an OR group (_f2d3e_
				/// true), a false clause ends an AND group. Example: in an AND group, clauses true,
				/// false, true stop at the second with result false.
				/// </summary>
				private bool _perf_if_values_equal(bool cond, out bool result, bool _f2d3e_)
				{
					if (cond) { result = true; if (_f2d3e_) return true; }
					else { result = false; if (!_f2d3e_) return true; }
					return false;
				}
				/// <summary>
				/// Runs the rules in order. With perform_actions true it returns true at the first
				/// rule whose actions changed something; a rule that had an action list for its
				/// outcome but changed nothing sets handled and ends the loop with false. With
				/// perform_actions false handled stays false, and the first rule whose condition
				/// holds returns true.
				/// </summary>
				public bool Eval(bool perform_actions, List<_c170_> nodes,
					Dictionary<string, _c194_> parameters, PointD comp_center, FTComponent.ComponentGraphics g,
					double scaleX, double scaleY, PointD mousePos, int controller_button, string controller_var,
					Dictionary<string, _c1d4_._c1da_._c1dc_> sounds, _c1d4_._c1d5_ global_mouse_pos)
				{
					foreach (_c170_ t in nodes)
					{
						bool handled;
						if (Eval(perform_actions, t, t.condition, parameters, comp_center, g, scaleX, scaleY, mousePos, controller_button, controller_var, sounds, out handled, global_mouse_pos)) return true;
						if (handled) break;
					}
					return false;
				}
				/// <summary>
				/// Evaluates one node. With perform_actions false it returns the condition's truth;
				/// with true it returns whether any action changed a parameter or the graphics, a
				/// different meaning. Any exception outside a single action ends in the outer catch
				/// with false and handled false.
				/// </summary>
				public bool Eval(bool perform_actions, _c170_ so, _c16f_ node,
					Dictionary<string, _c194_> parameters, PointD comp_center, FTComponent.ComponentGraphics g,
					double scaleX, double scaleY, PointD mousePos, int controller_button, string controller_var,
					Dictionary<string, _c1d4_._c1da_._c1dc_> sounds, out bool handled, _c1d4_._c1d5_ global_mouse_pos)
				{
					try
					{
						bool cmd_true = false;
						bool eval = false;
						if (node._f2d3f_ != null || node.nodes != null)
						{
							// Start value: true for AND, false for OR. An empty node with no
							// _f2d3f_ and no children skips everything and reports not handled.
							eval = !node._f2d3e_;
							if (node._f2d3f_ != null)
							{
								foreach (_c16d_ x in node._f2d3f_)
								{
									double own_value = 0, own_prev_value = 0, eval_value = 0;
									// The True operator needs neither a parameter nor a value, so
									// it skips the lookup and the parse below.
									if (x.op != _f2d3c_.True)
									{
										// A clause on a name missing from the dictionary: names
										// starting with "!" are computed below; any other name
										// counts as false, which is skipped in an OR group but
										// fails an AND group at once.
										if (!parameters.ContainsKey(x.param))
										{
											if (x.param.StartsWith("!"))
											{
												switch (x.param)
												{
													case "!mouse-location.relX":
														// Mouse position relative to the component centre in
														// unscaled units: mouse X 150, centre X 100 and
														// scaleX 2 give 25.
														own_value = (mousePos.X - comp_center.X) / scaleX;
														break;
													case "!mouse-location.relY":
														own_value = (mousePos.Y - comp_center.Y) / scaleY;
														break;
													default:
														// A controller clause matches when its name ends
														// with "." plus the current controller_var; its
														// value is then the button number. Any other "!"
														// name keeps own_value at 0 and is compared as 0.
														if (controller_var != null && x.param.StartsWith("!controller") && x.param.EndsWith("." + controller_var))
															own_value = controller_button;
														break;
												}
											}
											else
											{
												if (node._f2d3e_) continue;
												eval = false;
												break;
											}
										}
										else
										{
											// Text and boolean parameters support only Equals:
											// with any other operator the clause reaches
											// `continue` and neither passes nor fails the group.
											_c194_ own_param = parameters[x.param];
											if (own_param is _c199_)
											{
												string str = null;
												// A value starting with "*" names another parameter,
												// whose text the own value is compared against.
												if (x.value.StartsWith("*"))
												{
													// A referenced parameter that is missing makes the
													// indexer throw; the outer catch then ends the whole
													// evaluation with false and handled false.
													_c194_ compare_param = parameters[x.value.Substring(1)];
													if (compare_param != null && compare_param is _c199_)
														str = compare_param._f2def_();
												}
												else str = x.value;

												// Breaks only when the comparison decides the group;
												// otherwise the loop goes on to the next clause with
												// eval already updated.
												if (x.op == _f2d3c_.Equals && _perf_if_values_equal(own_param._f2def_() == str, out eval, node._f2d3e_)) break;
												continue;
											}
											if (own_param is _c19a_)
											{
												bool _f2de2_ = false;
												// A literal value must be "true" or "false", in any
												// letter case, for bool.Parse; other text throws and
												// ends the evaluation through the outer catch.
												if (x.value.StartsWith("*"))
												{
													_c194_ compare_param = parameters[x.value.Substring(1)];
													if (compare_param != null && compare_param is _c19a_)
														_f2de2_ = ((_c19a_)compare_param)._f2de2_;
												}
												else _f2de2_ = bool.Parse(x.value);

												if (x.op == _f2d3c_.Equals && _perf_if_values_equal(((_c19a_)own_param)._f2de2_ == _f2de2_, out eval, node._f2d3e_)) break;
												continue;
											}
											if (own_param is FTParameterReal || own_param is FTParameterInt)
											{
												// Numeric parameters are read in model units (null
												// unit string), current and previous value both, for
												// the crossing operators below.
												own_value = own_param.GetValue(null);
												own_prev_value = own_param.GetPreviousValue(null);
											}
										}
									}
									// The comparison value: a "*" reference to a numeric
									// parameter, or a literal read with en-US rules after a comma
									// becomes a point, so "1,5" and "1.5" both give 1.5. A
									// reference to a non-numeric parameter leaves 0.
									if (x.op != _f2d3c_.True)
										if (x.value.StartsWith("*"))
										{
											_c194_ compare_param = parameters[x.value.Substring(1)];
											if (compare_param != null && (compare_param is FTParameterInt || compare_param is FTParameterReal))
												eval_value = compare_param.GetValue(null);
										}
										else eval_value = double.Parse(x.value.Replace(',', '.'), NumberFormat);
									if (x.op == _f2d3c_.True)
									{
										if (_perf_if_values_equal(true, out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_.Equals)
									{
										// Equality uses FTCompare._f2c54_, the same test the
										// setters use to decide whether a value changed.
										if (_perf_if_values_equal(FTCompare._f2c54_(own_value, eval_value), out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_._e198_)
									{
										// Downward crossing: the previous value was above the
										// target and the current one matches it. With target 3,
										// previous 5 and current 3 pass; previous 2 and current 3
										// fail, that being an upward crossing.
										if (_perf_if_values_equal(own_prev_value > eval_value && FTCompare._f2c54_(own_value, eval_value), out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_._e199_)
									{
										// Upward crossing, the mirror of the case above: previous
										// below the target and current matching it.
										if (_perf_if_values_equal(own_prev_value < eval_value && FTCompare._f2c54_(own_value, eval_value), out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_._e19a_)
									{
										// The four plain comparisons against the current value:
										// _e19a_ is >, _e19c_ is >=, _e19b_ is < and _e19d_ is <=.
										if (_perf_if_values_equal(own_value > eval_value, out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_._e19c_)
									{
										if (_perf_if_values_equal(own_value >= eval_value, out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_._e19b_)
									{
										if (_perf_if_values_equal(own_value < eval_value, out eval, node._f2d3e_)) break;
									}
									else if (x.op == _f2d3c_._e19d_ && _perf_if_values_equal(own_value <= eval_value, out eval, node._f2d3e_))
										break;
								}
							}
							// Child nodes are evaluated only while the clauses leave the outcome
							// open: in an OR node only if eval is still false, stopping at the
							// first true child; in an AND node only if eval is still true,
							// stopping at the first false child. Children get perform_actions
							// false, so they only yield a boolean and never run actions.
							if (node._f2d3e_)
							{
								if (!eval && node.nodes != null)
									foreach (_c16f_ x in node.nodes)
									{
										eval = Eval(false, so, x, parameters, comp_center, g, scaleX, scaleY, mousePos, controller_button, controller_var, sounds, out handled, null);
										if (eval) break;
									}
							}
							else if (eval && node.nodes != null)
								foreach (_c16f_ x in node.nodes)
								{
									eval = Eval(false, so, x, parameters, comp_center, g, scaleX, scaleY, mousePos, controller_button, controller_var, sounds, out handled, null);
									if (!eval) break;
								}
							// _c16d_-only evaluation reports handled = false, so callers keep
							// checking later _f2d42_.
							if (!perform_actions) { handled = false; return eval; }
							// handled becomes true whenever the rule has a list for the outcome,
							// even an empty one or one whose actions change nothing; that is what
							// stops the loop in the list overload.
							List<_c16e_> ln = eval ? so._f2d40_ : so._f2d41_;
							handled = ln != null;
							if (ln == null) return cmd_true;

							foreach (_c16e_ x in ln)
							{
								// Each action has its own try, so a failing action (short field
								// list, missing reference, parse error) skips only itself and the
								// rest of the list still runs.
								try
								{
									// Set writes a literal or, with "*", the text of another
									// numeric or string parameter into the target. The text is
									// converted per target type: an integer target rejects "2.5",
									// a boolean target needs "true" or "false", a real target uses
									// double.TryParse in the current culture. cmd_true rises only
									// when the setter reports a change.
									if (x.action == Action.Set)
									{
										if (parameters.ContainsKey(x.param))
										{
											string val = x.value;
											if (x.value.StartsWith("*"))
											{
												_c194_ vv = parameters[x.value.Substring(1)];
												if (vv != null) if (vv is FTParameterInt || vv is FTParameterReal || vv is _c199_) val = vv._f2def_();
											}
											_c194_ my_p = parameters[x.param];
											if (my_p is _c199_)
											{
												if (((_c199_)my_p).SetValue(val)) cmd_true = true;
											}
											else if (my_p is FTParameterInt)
											{
												int i;
												if (int.TryParse(val, out i) && ((FTParameterInt)my_p).SetValue(i, (string)null))
													cmd_true = true;
											}
											else if (my_p is _c19a_)
											{
												bool b;
												if (bool.TryParse(val, out b) && ((_c19a_)my_p).SetValue(b))
													cmd_true = true;
											}
											else
											{
												double d;
												if (my_p is FTParameterReal && double.TryParse(val, out d) && ((FTParameterReal)my_p).SetValue(d, (string)null))
													cmd_true = true;
											}
										}
									}
									else if (x.action == Action.Switch)
									{
										// Switch steps the integer posNo by the given amount and
										// writes the result into the target when it lies in
										// 1..posNoMax. Example: posNo 2 with value -1 sets 1;
										// posNo 1 with value -1 gives 0 and is rejected. A missing
										// posNo or posNoMax makes the indexer throw, which skips
										// the action.
										if (parameters.ContainsKey(x.param))
										{
											_c194_ posNo = parameters["posNo"];
											_c194_ posNoMax = parameters["posNoMax"];
											_c194_ my_p = parameters[x.param];
											int val = int.Parse(x.value);
											if (my_p is FTParameterInt && posNo != null && posNo is FTParameterInt && posNoMax != null && posNoMax is FTParameterInt)
											{
												int v = ((FTParameterInt)posNo)._f2de3_ + val;
												if (v > 0 && v <= ((FTParameterInt)posNoMax)._f2de3_ && ((FTParameterInt)my_p).SetValue(v, (string)null))
													cmd_true = true;
											}
										}
									}
									else if (x.action == Action.PlaySound)
									{
										// Queues a sound in the shared `sounds` map under its
										// lower-case name. With value "true" the request carries
										// the graphics' hash; otherwise the hash is 0, and an
										// existing entry for the name then gets its _f3433_ flag
										// set instead of a hash added.
										if (sounds != null && x.sound != null)
										{
											string s = x.sound.ToLower();
											long g_hash = 0;
											if (x.value != null && x.value.ToLower() == "true") g_hash = g.GetHashCode();
											if (!sounds.ContainsKey(s))
												sounds.Add(s, new _c1d4_._c1da_._c1dc_(s, g_hash));
											else
											{
												_c1d4_._c1da_._c1dc_ sound_chn = sounds[s];
												if (g_hash == 0) sound_chn._f3433_ = true;
												else sound_chn._f3432_.Add(g_hash);
											}
										}
									}
									else if (x.action == Action._e19e_)
									{
										// Like PlaySound, but the request always carries the
										// negated graphics hash, and an existing entry always gets
										// that hash added to _f3432_.
										if (sounds != null && x.sound != null)
										{
											string s = x.sound.ToLower();
											long g_hash = -g.GetHashCode();
											if (!sounds.ContainsKey(s))
												sounds.Add(s, new _c1d4_._c1da_._c1dc_(s, g_hash));
											else
											{
												_c1d4_._c1da_._c1dc_ sound_chn = sounds[s];
												sound_chn._f3432_.Add(g_hash);
											}
										}
									}
									else if (x.action == Action._e1a0_)
									{
										// With value "true" every layer is hidden first, so the
										// named layers end up the only visible ones; with "false"
										// only the named layers are shown. Names match ignoring
										// case and are split on comma, semicolon, space or tab;
										// "*" matches every layer, and a leading "*" on the list
										// takes it from another parameter's text.
										if (bool.Parse(x.value))
											foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
												if (layer.visible)
												{
													cmd_true = true;
													layer.visible = false;
												}

										string prop = x.param;
										if (prop.StartsWith("*"))
										{
											_c194_ compare_param = parameters[prop.Substring(1)];
											if (compare_param != null) if (compare_param is FTParameterInt || compare_param is FTParameterReal || compare_param is _c199_) prop = compare_param._f2def_();
										}
										string[] sss = prop.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

										foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
											foreach (string ss in sss)
												if (layer.name.ToLower() == ss.ToLower() || ss == "*")
													if (!layer.visible)
													{
														cmd_true = true;
														layer.visible = true;
													}
									}
									else if (x.action == Action._e19f_)
									{
										// The mirror of the case above: with "true" every layer is
										// shown first and the named ones are then hidden; with
										// "false" only the named layers are hidden.
										if (bool.Parse(x.value))
											foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
												if (!layer.visible)
												{
													cmd_true = true;
													layer.visible = true;
												}

										string prop = x.param;
										if (prop.StartsWith("*"))
										{
											_c194_ compare_param = parameters[prop.Substring(1)];
											if (compare_param != null) if (compare_param is FTParameterInt || compare_param is FTParameterReal || compare_param is _c199_) prop = compare_param._f2def_();
										}
										string[] sss = prop.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

										foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
											foreach (string ss in sss)
												if (layer.name.ToLower() == ss.ToLower() || ss == "*")
													if (layer.visible)
													{
														cmd_true = true;
														layer.visible = false;
													}
									}
									else if (x.action == Action._e1a5_)
									{
										// The value has four ";"-separated fields: line colour
										// index, line alpha, fill colour index and fill alpha.
										// Each may be a "*" parameter reference. Any other
										// field count ignores the command.
										string[] xx = x.value.Split(";".ToCharArray());
										if (xx != null && xx.Length == 4)
										{
											string color = xx[0];
											if (color.StartsWith("*"))
											{
												_c194_ compare_param = parameters[color.Substring(1)];
												if (compare_param != null) if (compare_param is FTParameterInt || compare_param is FTParameterReal || compare_param is _c199_) color = compare_param._f2def_();
											}
											string alpha = xx[1];
											if (alpha.StartsWith("*"))
											{
												_c194_ compare_param = parameters[alpha.Substring(1)];
												if (compare_param != null) if (compare_param is FTParameterInt || compare_param is FTParameterReal || compare_param is _c199_) alpha = compare_param._f2def_();
											}
											string ofs = xx[2];
											if (ofs.StartsWith("*"))
											{
												_c194_ compare_param = parameters[ofs.Substring(1)];
												if (compare_param != null) if (compare_param is FTParameterInt || compare_param is FTParameterReal || compare_param is _c199_) ofs = compare_param._f2def_();
											}
											string ofs_a = xx[3];
											if (ofs_a.StartsWith("*"))
											{
												_c194_ compare_param = parameters[ofs_a.Substring(1)];
												if (compare_param != null) if (compare_param is FTParameterInt || compare_param is FTParameterReal || compare_param is _c199_) ofs_a = compare_param._f2def_();
											}
											// A number that fails to parse leaves 0, which is a
											// valid index, so that colour is still applied; only a
											// negative index leaves the line or fill colour as it
											// is. Example: "-1;0;3;0.5" keeps the line colours and
											// sets fill colour index 3 with alpha 0.5.
											int i = 0, io = 0;
											int.TryParse(color, out i);
											int.TryParse(ofs, out io);
											double a = 0, ao = 0;
											// Alpha texts accept a comma as decimal separator and
											// are parsed with SharedResources._f3a_ as format
											// provider; an alpha that fails to parse gives 0.
											double.TryParse(alpha.Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out a);
											double.TryParse(ofs_a.Replace(",", "."), System.Globalization.NumberStyles.Float, SharedResources._f3a_, out ao);

											string[] prop = x.param.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
											foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
												foreach (string ss in prop)
													if (layer.name.ToLower() == ss.ToLower() || ss == "*")
														for (int k = 0; k < layer.get_prim_count; k++)
														{
															// The colours go to every primitive of each matching
															// layer, and cmd_true rises only where
															// FTCompare._f2fe3_ finds the new colour different
															// from the old.
															if (i >= 0)
															{
																Color new_c = _c1a4_._f2ea3_(i, a);
																if (!FTCompare._f2fe3_(layer._f28a7_[k]._f2503_, new_c))
																{
																	cmd_true = true;
																	layer._f28a7_[k]._f2503_ = new_c;
																}
															}
															if (io >= 0)
															{
																Color new_c = _c1a4_._f2ea3_(io, ao);
																if (!FTCompare._f2fe3_(layer._f28a7_[k]._f20c7_, new_c))
																{
																	cmd_true = true;
																	layer._f28a7_[k]._f20c7_ = new_c;
																}
															}
														}
										}
									}
									else if (x.action == Action._e1a6_)
									{
										// Four fields: a move reference, an acceleration
										// reference, a type text and a numeric factor. Move and
										// acceleration come only from "*" references to real
										// parameters, read in model units; literal numbers there
										// are ignored and stay 0. Any other field count ignores
										// the command.
										string[] xx = x.value.Split(";".ToCharArray());
										if (xx != null && xx.Length == 4)
										{
											double move = 0, accel = 0;
											string type = xx[2];
											double value = 1;
											// A factor that fails to parse becomes 0, not 1,
											// because TryParse overwrites its out value; the
											// animation value below is then 0.
											double.TryParse(xx[3], out value);
											string set_move = xx[0];
											if (set_move.StartsWith("*"))
											{
												_c194_ compare_param = parameters[set_move.Substring(1)];
												if (set_move != null && compare_param is FTParameterReal)
													move = compare_param.GetMoUnitValue();
											}
											string set_accel = xx[1];
											if (set_accel.StartsWith("*"))
											{
												_c194_ compare_param = parameters[set_accel.Substring(1)];
												if (compare_param != null && compare_param is FTParameterReal)
													accel = compare_param.GetMoUnitValue();
											}
											Color fill_c = Color.Black;
											double w = SharedResources._f2545_;
											// A type text containing "pneu" selects
											// _c1d4_._f3460_, any other _f3461_; both turn the
											// move value into the fill colour and line width.
											if (type.Contains("pneu")) _c1d4_._f3460_(global_mouse_pos, move, out fill_c, out w);
											else _c1d4_._f3461_(global_mouse_pos, move, out fill_c, out w);
											// Arrow style only when SharedResources._f256e_ is set
											// and the acceleration exceeds 0.1 in size; otherwise
											// a straight line.
											LineStyle ll = SharedResources._f256e_ && Math.Abs(accel) > 0.1 ? LineStyle.Arrow : LineStyle.Gerade;
											string[] prop = x.param.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
											foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
												foreach (string ss in prop)
													if (layer.name.ToLower() == ss.ToLower() || ss == "*")
														for (int k = 0; k < layer.get_prim_count; k++)
														{
															// Thickness and style are written only together with
															// a colour change, so a new acceleration with an
															// unchanged colour keeps the old line style.
															if (!FTCompare._f2fe3_(layer._f28a7_[k]._f2503_, fill_c))
															{
																cmd_true = true;
																layer._f28a7_[k]._f2503_ = fill_c;
																layer._f28a7_[k].thickness = w;
																layer._f28a7_[k].style = ll;
															}
															// The animation value _f27c0_ is 30 × sign(accel) ×
															// factor: accel -2 and factor 1.5 give -45, and the
															// layer is added once to animation_layers. With the
															// flag off or |accel| below 0.001 the value is 0 and
															// the layer is removed. Between 0.001 and 0.1 the
															// layer animates while drawn straight.
															if (!SharedResources._f256e_ || Math.Abs(accel) < 0.001)
															{
																layer._f28a7_[k]._f27c0_ = 0;
																if (g.animation_layers != null && g.animation_layers.Contains(layer))
																	g.animation_layers.Remove(layer);
															}
															else
															{
																layer._f28a7_[k]._f27c0_ = 30 * Math.Sign(accel) * value;
																if (g.animation_layers == null) g.animation_layers = new List<FTComponent.ComponentGraphics._c12c_>();
																if (!g.animation_layers.Contains(layer)) g.animation_layers.Add(layer);
															}
														}
										}
									}
									else if (x.action == Action._e1a2_)
									{
										// Offsets are field 0 × field 2 for X and field 1 × field
										// 3 for Y, values defaulting to 0 and factors to 1.
										// Example: "*stroke;0;2;1" with stroke 5 gives moveX 10
										// and moveY 0. Fewer than four fields make the index
										// throw, which skips the action.
										string[] xx = x.value.Split(";".ToCharArray());
										double moveX = GetValueOrRef(parameters, xx[0], 0) * GetValueOrRef(parameters, xx[2], 1);
										double moveY = GetValueOrRef(parameters, xx[1], 0) * GetValueOrRef(parameters, xx[3], 1);
										string[] prop = x.param.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
										foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
											foreach (string ss in prop)
												if (layer.name.ToLower() == ss.ToLower() || ss == "*")
												{
													// Connector centres are recorded before the layer
													// moves, so that lines attached to those connectors
													// can be shifted by the same delta afterwards.
													Dictionary<long, PointD> old_conn_pos = new Dictionary<long, PointD>();
													if (layer._f2884_ != null) { foreach (FTConnector sc in layer._f2884_) old_conn_pos.Add(sc.ID, sc.Center); }

													if (!FTCompare._f2c54_(layer._f3dc_, moveX))
													{
														layer._f3dc_ = moveX;
														cmd_true = true;
													}
													if (!FTCompare._f2c54_(layer._f3dd_, moveY))
													{
														layer._f3dd_ = moveY;
														cmd_true = true;
													}
													if (layer._f2884_ != null)
														foreach (FTConnector sc in layer._f2884_)
															if (sc.connection != null)
															{
																FTConnector c = sc;
																// When this connector's own line has no point list,
																// the connected connector is used instead, so the
																// line adjusted is the one that has points.
																if (c.line == null || c.line.GraphProps.point == null) if (c.connection != null) c = c.connection;
																if (old_conn_pos.ContainsKey(sc.ID))
																{
																	PointD old = old_conn_pos[sc.ID];
																	c.line._f26c3_();
																	// A shift reaches c._f2b52_ only when the
																	// connector's centre now differs from the recorded
																	// one, passed as the delta, e.g. (+10, 0); the
																	// line's _f26b0_ follows only such a shift, while
																	// _f26c3_ runs for every recorded connector with a
																	// connection.
																	if (!FTCompare._f2c54_(sc.Center, old))
																	{
																		c._f2b52_(sc, sc.Center.X - old.X, sc.Center.Y - old.Y);
																		c.line._f26b0_();
																	}
																}
															}
												}
									}
									else if (x.action == Action._e1a3_)
									{
										string[] xx = x.value.Split(";".ToCharArray());
										// Scale per axis is 1 − a × (1 − b), with a from field 0
										// or 1 and b from field 2 or 3, all defaulting to 1. It
										// blends from 1 toward b as a goes from 0 to 1: a 0.5 and
										// b 0.2 give 0.6; a 0 gives 1; a 1 gives b.
										double factorX = 1 - GetValueOrRef(parameters, xx[0], 1) * (1 - GetValueOrRef(parameters, xx[2], 1));
										double factorY = 1 - GetValueOrRef(parameters, xx[1], 1) * (1 - GetValueOrRef(parameters, xx[3], 1));
										string[] prop = x.param.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
										foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
											foreach (string ss in prop)
												if (layer.name.ToLower() == ss.ToLower() || ss == "*")
												{
													Dictionary<long, PointD> old_conn_pos = new Dictionary<long, PointD>();
													if (layer._f2884_ != null) { foreach (FTConnector sc in layer._f2884_) old_conn_pos.Add(sc.ID, sc.Center); }

													if (!FTCompare._f2c54_(layer._f0_, factorX))
													{
														layer._f0_ = factorX;
														cmd_true = true;
													}
													if (!FTCompare._f2c54_(layer._f1_, factorY))
													{
														layer._f1_ = factorY;
														cmd_true = true;
													}
													if (layer._f2884_ != null)
														foreach (FTConnector sc in layer._f2884_)
															if (sc.connection != null)
															{
																FTConnector c = sc;
																if (c.line == null || c.line.GraphProps.point == null) if (c.connection != null) c = c.connection;
																if (old_conn_pos.ContainsKey(sc.ID))
																{
																	PointD old = old_conn_pos[sc.ID];
																	c.line._f26c3_();
																	if (!FTCompare._f2c54_(sc.Center, old))
																	{
																		c._f2b52_(sc, sc.Center.X - old.X, sc.Center.Y - old.Y);
																		c.line._f26b0_();
																	}
																}
															}
												}
									}
									else if (x.action == Action._e1a1_)
									{
										string[] xx = x.value.Split(";".ToCharArray());
										// The angle is field 0 × field 1, e.g. "*pos;360" with pos
										// 0.25 gives 90; only layers whose rotation differs are
										// changed.
										double angle = GetValueOrRef(parameters, xx[0], 0) * GetValueOrRef(parameters, xx[1], 1);
										string[] prop = x.param.Split(",; \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
										foreach (FTComponent.ComponentGraphics._c12c_ layer in g.Layers)
											foreach (string ss in prop)
												if (layer.name.ToLower() == ss.ToLower() || ss == "*")
													if (!FTCompare._f2c54_(layer.rotation, angle))
													{
														cmd_true = true;
														layer.rotation = angle;
													}
									}
								}
								catch { }
							}
						}
						else handled = false;
						// Returns cmd_true: false when the node was empty, when the outcome had no
						// list, or when no action changed anything.
						return cmd_true;
					}
					catch { }
					handled = false;
					return false;
				}
				/// <summary>
				/// A "*" reference reads the parameter's model-unit value; a missing reference
				/// throws in the indexer and the catch returns the default. A literal that fails to
				/// parse gives 0, not the default, because TryParse overwrites value; a null text
				/// ends in the default through the catch.
				/// </summary>
				private static double GetValueOrRef(Dictionary<string, _c194_> parameters, string val_or_ref, double default_val)
				{
					try
					{
						double value = default_val;
						if (val_or_ref.StartsWith("*"))
						{
							_c194_ compare_param = parameters[val_or_ref.Substring(1)];
							if (compare_param != null) value = compare_param.GetValue(null);
						}
						else double.TryParse(val_or_ref, out value);
						return value;
					}
					catch { }
					return default_val;
				}
				/// <summary>
				/// Fixed en-US format, so a point is the decimal separator whatever the user's
				/// culture.
				/// </summary>
				public static NumberFormatInfo NumberFormat = new CultureInfo("en-US", false).NumberFormat;
			}

			#endregion
			#region Unit

			/// <summary>
			/// Base unit: dimensionless and non-converting. GetUnitValue returns its input,
			/// GetUnitString and GetUnitStrings return null, and IsMetric is true; each subclass
			/// wraps one FTConvert unit enum in its `kind` field.
			/// </summary>
			public class _c171_
			{
				/// <summary>
				/// Chooses the subclass whose FTConvert predicate first accepts the string; a
				/// string no predicate accepts gets the base class, which leaves values unchanged.
				/// </summary>
				public static _c171_ GetParameterUnit(string unit_str)
				{
					if (FTConvert._f2fff_(unit_str))
						return new _c172_(unit_str);
					if (FTConvert._f3005_(unit_str))
						return new _c173_(unit_str);
					if (FTConvert._f3017_(unit_str))
						return new _c174_(unit_str);
					if (FTConvert._f300b_(unit_str))
						return new _c175_(unit_str);
					if (FTConvert._f3011_(unit_str))
						return new _c176_(unit_str);
					if (FTConvert._f301d_(unit_str))
						return new _c177_(unit_str);
					if (FTConvert._f3023_(unit_str))
						return new _c178_(unit_str);
					if (FTConvert._f3029_(unit_str))
						return new _c179_(unit_str);
					if (FTConvert._f302f_(unit_str))
						return new _c17a_(unit_str);
					if (FTConvert._f3035_(unit_str))
						return new _c17b_(unit_str);
					if (FTConvert._f303b_(unit_str))
						return new _c17c_(unit_str);
					if (FTConvert._f3041_(unit_str))
						return new _c17d_(unit_str);
					// The predicates run in this fixed order, which differs from the order of the
					// class definitions: _c192_ is tried before _c17e_, and _c184_ after _c188_. A
					// string accepted by two predicates gets the earlier class.
					if (FTConvert._f3089_(unit_str))
						return new _c192_(unit_str);
					if (FTConvert._f3047_(unit_str))
						return new _c17e_(unit_str);
					if (FTConvert._f304d_(unit_str))
						return new _c17f_(unit_str);
					if (FTConvert._f3053_(unit_str))
						return new _c180_(unit_str);
					if (FTConvert._f3059_(unit_str))
						return new _c181_(unit_str);
					if (FTConvert._f305f_(unit_str))
						return new _c182_(unit_str);
					if (FTConvert._f3065_(unit_str))
						return new _c183_(unit_str);
					if (FTConvert._f306b_(unit_str))
						return new _c185_(unit_str);
					if (FTConvert._f3071_(unit_str))
						return new _c186_(unit_str);
					if (FTConvert._f3077_(unit_str))
						return new _c187_(unit_str);
					if (FTConvert._f3083_(unit_str))
						return new _c188_(unit_str);
					if (FTConvert._f307d_(unit_str))
						return new _c184_(unit_str);
					if (FTConvert._f308f_(unit_str))
						return new _c189_(unit_str);
					if (FTConvert._f3095_(unit_str))
						return new _c18a_(unit_str);
					if (FTConvert._f309b_(unit_str))
						return new _c18b_(unit_str);
					if (FTConvert._f30a1_(unit_str))
						return new _c18c_(unit_str);
					if (FTConvert._f30a7_(unit_str))
						return new _c18d_(unit_str);
					if (FTConvert._f30ad_(unit_str))
						return new _c18e_(unit_str);
					if (FTConvert._f30b3_(unit_str))
						return new _c18f_(unit_str);
					if (FTConvert._f30b9_(unit_str))
						return new _c190_(unit_str);
					if (FTConvert._f30bf_(unit_str))
						return new _c191_(unit_str);
					if (FTConvert._f30c5_(unit_str))
						return new _c193_(unit_str);

					return new _c171_();
				}
				/// <summary>
				/// Converts val from this unit into the target unit by passing the target's unit
				/// string to GetUnitValue. The setters use unit.Convert(val, _f4f5_) to bring
				/// display values into the model unit and _f4f5_.Convert(real_val, unit) to go
				/// back.
				/// </summary>
				public virtual double Convert(double val, _c171_ unit) { return GetUnitValue(val, unit.GetUnitString()); }
				public virtual string[] GetUnitStrings()
				{
					return null;
				}
				public virtual string[] GetUnitStrings(bool pneu_units)
				{
					return GetUnitStrings();
				}
				public virtual bool IsMetric
				{
					get { return true; }
				}

				public virtual string GetUnitString()
				{
					return null;
				}

				public virtual void SetUnit(string unit_str)
				{
				}
				public virtual double GetUnitValue(double val, string unit_str)
				{
					return val;
				}
				/// <summary>
				/// A shallow copy; the subclasses hold only a `kind` enum, so the copy does not
				/// share state with the original.
				/// </summary>
				public _c171_ Clone()
				{
					return (_c171_)MemberwiseClone();
				}

				/// <summary>
				/// Length unit: starts at metres and is set from the string by
				/// FTConvert.GetFTUnitLength; feet and inches count as non-metric, every other kind
				/// as metric.
				/// </summary>
				public class _c172_ : _c171_
				{
					public override bool IsMetric
					{
						get
						{
							if (kind == FTUnitLength.Unit_ft) return false;
							if (kind == FTUnitLength.Unit_in) return false;
							return true;
						}
					}
					public FTUnitLength kind = FTUnitLength.Unit_m;
					public _c172_(string unit_str) { kind = FTConvert.GetFTUnitLength(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert.GetFTUnitLength(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f2ffe_();
					}
					public override string GetUnitString()
					{
						return FTConvert.GetUnitLengthStr(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				/// <summary>
				/// The classes below follow one pattern: the constructor and SetUnit parse `kind`
				/// with their own FTConvert parser, GetUnitStrings lists the selectable units,
				/// GetUnitString names the current one, and GetUnitValue converts through the
				/// matching Value2Value overload. Classes without an IsMetric override report true
				/// for every kind.
				/// </summary>
				public class _c173_ : _c171_
				{
					public _f25fb_ kind;
					public _c173_(string unit_str) { kind = FTConvert._f3006_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3006_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3004_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3007_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c174_ : _c171_
				{
					public _f25fc_ kind;
					public _c174_(string unit_str) { kind = FTConvert._f3018_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3018_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3016_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3019_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				/// <summary>
				/// Metric for every kind except _ecf_; the initial _ece_ is replaced by whatever
				/// the constructor parses.
				/// </summary>
				public class _c175_ : _c171_
				{
					public _f25fd_ kind = _f25fd_._ece_;
					public override bool IsMetric
					{
						get { return kind != _f25fd_._ecf_; }
					}
					public _c175_(string unit_str) { kind = FTConvert._f300c_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f300c_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f300a_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f300d_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c176_ : _c171_
				{
					public _f25fe_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f25fe_._ed4_) return false;
							if (kind == _f25fe_._ed3_) return false;
							return true;
						}
					}
					public _c176_(string unit_str) { kind = FTConvert._f3012_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3012_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3010_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3013_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				/// <summary>
				/// Three kinds, _eb2_, _eb3_ and _eb4_, count as non-metric here.
				/// </summary>
				public class _c177_ : _c171_
				{
					public _f25f5_ kind;
					public override bool IsMetric
					{
						get { return kind != _f25f5_._eb3_ && kind != _f25f5_._eb2_ && kind != _f25f5_._eb4_; }
					}
					public _c177_(string unit_str) { kind = FTConvert._f301e_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f301e_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f301c_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f301f_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c178_ : _c171_
				{
					public _f25f6_ kind;
					public _c178_(string unit_str) { kind = FTConvert._f3024_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3024_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3022_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3025_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c179_ : _c171_
				{
					public _f25f7_ kind;
					public override bool IsMetric
					{
						get { return kind != _f25f7_._eb9_; }
					}
					public _c179_(string unit_str) { kind = FTConvert._f302a_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f302a_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3028_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f302b_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c17a_ : _c171_
				{
					public _f25f8_ kind;
					public override bool IsMetric
					{
						get { return kind != _f25f8_._ebd_; }
					}
					public _c17a_(string unit_str) { kind = FTConvert._f3030_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3030_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f302e_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3031_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c17b_ : _c171_
				{
					public _f25f9_ kind = _f25f9_._ec1_;
					public override bool IsMetric
					{
						get { return kind != _f25f9_._ec2_; }
					}
					public _c17b_(string unit_str) { kind = FTConvert._f3036_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3036_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3034_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3037_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c17c_ : _c171_
				{
					public _f25fa_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f25fa_._ec5_) return false;
							if (kind == _f25fa_._ec4_) return false;
							return true;
						}
					}
					public _c17c_(string unit_str) { kind = FTConvert._f303c_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f303c_(unit_str); }
					/// <summary>
					/// The only unit class whose list depends on the pneu_units flag; the
					/// parameterless overload passes false.
					/// </summary>
					public override string[] GetUnitStrings(bool pneu_units)
					{
						return FTConvert._f303a_(pneu_units);
					}
					public override string[] GetUnitStrings()
					{
						return FTConvert._f303a_(false);
					}
					public override string GetUnitString()
					{
						return FTConvert._f303d_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c17d_ : _c171_
				{
					public _f25ff_ kind;
					public _c17d_(string unit_str) { kind = FTConvert._f3042_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3042_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3040_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3043_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c17e_ : _c171_
				{
					public _f2600_ kind;
					public _c17e_(string unit_str) { kind = FTConvert._f3048_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3048_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3046_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3049_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c17f_ : _c171_
				{
					public _f2601_ kind;
					public _c17f_(string unit_str) { kind = FTConvert._f304e_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f304e_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f304c_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f304f_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c180_ : _c171_
				{
					public _f2602_ kind;
					public _c180_(string unit_str) { kind = FTConvert._f3054_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3054_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3052_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3055_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c181_ : _c171_
				{
					public _f2603_ kind = _f2603_._ee3_;
					public _c181_(string unit_str) { kind = FTConvert._f305a_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f305a_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3058_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f305b_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c182_ : _c171_
				{
					public _f2604_ kind;
					public _c182_(string unit_str) { kind = FTConvert._f3060_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3060_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f305e_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3061_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c183_ : _c171_
				{
					public _f2608_ kind;
					public _c183_(string unit_str) { kind = FTConvert._f3066_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3066_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3064_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3067_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c184_ : _c171_
				{
					public _f260a_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f260a_._ef7_) return false;
							if (kind == _f260a_._ef6_) return false;
							return true;
						}
					}
					public _c184_(string unit_str) { kind = FTConvert._f307e_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f307e_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f307c_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f307f_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c185_ : _c171_
				{
					public _f2605_ kind;
					public _c185_(string unit_str) { kind = FTConvert._f306c_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f306c_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f306a_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f306d_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c186_ : _c171_
				{
					public _f2606_ kind;
					public _c186_(string unit_str) { kind = FTConvert._f3072_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3072_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3070_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3073_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c187_ : _c171_
				{
					public _f2607_ kind = _f2607_._eee_;
					public _c187_(string unit_str) { kind = FTConvert._f3078_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3078_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3076_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3079_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c188_ : _c171_
				{
					public _f2609_ kind = _f2609_._ef2_;
					public _c188_(string unit_str) { kind = FTConvert._f3084_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3084_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3082_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3085_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c189_ : _c171_
				{
					public _f260b_ kind;
					public _c189_(string unit_str) { kind = FTConvert._f3090_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3090_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f308e_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3091_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c18a_ : _c171_
				{
					public _f260c_ kind = _f260c_._efe_;
					public _c18a_(string unit_str) { kind = FTConvert._f3096_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f3096_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3094_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f3097_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c18b_ : _c171_
				{
					public _f260d_ kind = _f260d_._e100_;
					public _c18b_(string unit_str) { kind = FTConvert._f309c_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f309c_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f309a_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f309d_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c18c_ : _c171_
				{
					public _f260e_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f260e_._e103_) return false;
							if (kind == _f260e_._e105_) return false;
							return true;
						}
					}
					public _c18c_(string unit_str) { kind = FTConvert._f30a2_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30a2_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30a0_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30a3_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c18d_ : _c171_
				{
					public _f260f_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f260f_._e107_) return false;
							if (kind == _f260f_._e108_) return false;
							return true;
						}
					}
					public _c18d_(string unit_str) { kind = FTConvert._f30a8_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30a8_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30a6_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30a9_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c18e_ : _c171_
				{
					public _f2610_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f2610_._e10b_) return false;
							if (kind == _f2610_._e10a_) return false;
							return true;
						}
					}
					public _c18e_(string unit_str) { kind = FTConvert._f30ae_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30ae_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30ac_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30af_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c18f_ : _c171_
				{
					public _f2611_ kind;
					public override bool IsMetric
					{
						get
						{
							if (kind == _f2611_._e10f_) return false;
							if (kind == _f2611_._e10e_) return false;
							return true;
						}
					}
					public _c18f_(string unit_str) { kind = FTConvert._f30b4_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30b4_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30b2_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30b5_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c190_ : _c171_
				{
					public _f2612_ kind;
					public override bool IsMetric
					{
						get { return kind != _f2612_._e111_; }
					}
					public _c190_(string unit_str) { kind = FTConvert._f30ba_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30ba_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30b8_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30bb_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c191_ : _c171_
				{
					public _f2613_ kind;
					public _c191_(string unit_str) { kind = FTConvert._f30c0_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30c0_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30be_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30c1_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c192_ : _c171_
				{
					public _f2614_ kind;
					public _c192_(string unit_str) { kind = FTConvert._f308a_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f308a_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f3088_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f308b_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
				public class _c193_ : _c171_
				{
					public _f2615_ kind;
					public _c193_(string unit_str) { kind = FTConvert._f30c6_(unit_str); }
					public override void SetUnit(string unit_str) { kind = FTConvert._f30c6_(unit_str); }
					public override string[] GetUnitStrings()
					{
						return FTConvert._f30c4_();
					}
					public override string GetUnitString()
					{
						return FTConvert._f30c7_(kind);
					}
					public override double GetUnitValue(double val, string unit_str)
					{
						return FTConvert.Value2Value(val, kind, unit_str);
					}
				}
			}

			#endregion
			#region Parameter

			/// <summary>
			/// Base of the typed parameters. Its virtual getters and setters return 0, null or
			/// false, so a call a subclass does not override reports no value and no change. It
			/// also holds the kind, display settings, a bit-flag word, the display unit `unit`, the
			/// model unit _f4f5_ and the optional sample series.
			/// </summary>
			abstract public class _c194_
			{
				public enum _f2d7c_
				{
					Variable,
					_e1a7_,
					_e1a8_,
					Static,
					State,
					Output
				}
				/// <summary>
				/// Set from the element tag by SetKind and turned back into a tag by _f2dda_; the
				/// two map the same five keys.
				/// </summary>
				public _f2d7c_ _f2d7d_;
				public string name;
				public string paramName;
				public string _f2d7e_;
				public string display_name;
				public string constraints;
				public string kindStr;
				public string unitStr;
				public string unit_name { get { return unitStr; } set { unitStr = value; } }
				public int position;
				// attributes of the parameter read with the component type
				public string _f9d4_, _f9d8_, _f2d7f_, _f2d80_, _f2d81_, _f2d8a_, _f13b9_;
				public bool _f2d82_, _f2d84_, _f2d87_;
				public int _f2d85_, _f2d8b_, _f8d2_;
				public double _f2d8c_ = double.NaN, _f2d8d_ = double.NaN;
				public string popup;
				public string switch_sound;
				/// <summary>
				/// Control settings, allocated lazily: the property setters below create it on
				/// first write, and the getters return defaults while it is null.
				/// </summary>
				public class _c195_
				{
					public string format;
					public string symbol;
					public int classification;
					public string label;
					public _c195_ Clone()
					{
						return (_c195_)MemberwiseClone();
					}
					public int ControllerDeadZone = 5;
					public double step = double.NaN;
					public double multiplier = double.NaN;
					// controller keys ("key|key2"), two-key mode, limits (NaN: none) and description
					public string _f2d8f_, _f2d93_;
					public int _f2d90_;
					public double _f2d91_ = double.NaN, _f2d92_ = double.NaN;
				}
				public _c195_ control;
				public _c195_ _f2d88_ { get { return control; } set { control = value; } }
				public Dictionary<string, int> mo_value_mapping;

				public override string ToString()
				{
					if (!string.IsNullOrEmpty(display_name)) return display_name;
					return name.ToString();
				}

				public string Symbol
				{
					get { return control == null ? null : control.symbol; }
					set { if (control == null) control = new _c195_(); control.symbol = value; }
				}
				public string Format
				{
					get { return control == null ? null : control.format; }
					set { if (control == null) control = new _c195_(); control.format = value; }
				}
				public string Label
				{
					get { return control == null ? null : control.label; }
					// Writing the default while no control exists allocates nothing: null for
					// Label, 0 for Classification, NaN for Step and Multiplier. Any other value
					// creates the control first.
					set
					{
						if (control == null)
						{
							if (value == null) return;
							control = new _c195_();
						}
						control.label = value;
					}
				}
				public int Classification
				{
					get { return control == null ? 0 : control.classification; }
					set
					{
						if (control == null)
						{
							if (value == 0) return;
							control = new _c195_();
						}
						control.classification = value;
					}
				}
				public double Step
				{
					get { return control == null ? double.NaN : control.step; }
					set
					{
						if (control == null)
						{
							if (double.IsNaN(value)) return;
							control = new _c195_();
						}
						control.step = value;
					}
				}
				public double Multiplier
				{
					get { return control == null ? double.NaN : control.multiplier; }
					set
					{
						if (control == null)
						{
							if (double.IsNaN(value)) return;
							control = new _c195_();
						}
						control.multiplier = value;
					}
				}
				/// <summary>
				/// A sample series: new raw samples collect in `values`; once a sample lands two
				/// intervals past the next unstored one, an interval lasting 1/_f2d95_ seconds, Add
				/// packs earlier samples into `store`. refCount counts the parameter clones sharing
				/// the series.
				/// </summary>
				public class _c196_ : IDisposable, System.Collections.IEnumerable
				{
					public int refCount;
					public List<PointD> buffer = new List<PointD>();
					public double time;
					public bool _f2db2_;
					public double startTime;
					// latest sample time written by a file export
					public double _f2db3_;
					// display of the series: redraw flag, range (_f422_.._f423_) and the scale and
					// offset that map it onto the values, with the scaled range _f2dd2_.._f2dd3_
					public bool _f2db4_;
					public double _f422_, _f423_ = 1, _f2dd4_ = 1, _f3a7_, _f2dd2_, _f2dd3_ = 1;
					#region store_data

					/// <summary>
					/// Arena of unmanaged memory in three pools (interval structs, sub-interval
					/// structs, doubles) plus a growable array of interval pointers. Nothing is
					/// freed piecemeal: Free releases every block at once, and pointers handed out
					/// before stay valid only until then.
					/// </summary>
					unsafe public class _c197_
					{
						public const int BlockSize = 32000;
						public const int GrowSize = 10000;
						private IntPtr intervalBlock = IntPtr.Zero;
						private List<IntPtr> intervalBlocks = new List<IntPtr>();
						private int intervalsUsed = 0;		// elements used in the block
						unsafe public IntPtr AllocInterval()
						{
							// A new block starts when fewer than 8 slots would remain: with
							// BlockSize 32000 a block holds at most 31991 intervals, since
							// intervalsUsed 31991 makes 31992 >= 31992.
							if (intervalBlock == IntPtr.Zero || intervalsUsed + 1 >= BlockSize - 8)
							{
								int siz = Marshal.SizeOf(typeof(_s33_));
								intervalBlock = Marshal.AllocHGlobal(BlockSize * siz);
								intervalBlocks.Add(intervalBlock);
								intervalsUsed = 0;
							}
							// Returns the address of the next unused _s33_ inside the current
							// block; the caller fills in the fields through this pointer.
							IntPtr p = new IntPtr(&((_s33_*)intervalBlock.ToPointer())[intervalsUsed]);
							intervalsUsed++;
							return p;
						}
						private IntPtr subBlock = IntPtr.Zero;
						private List<IntPtr> subBlocks = new List<IntPtr>();
						private int subUsed = 0;				// elements used in the block
						/// <summary>
						/// A request larger than a block gets a block of twice its size. When a
						/// request does not fit, the rest of the current block is abandoned and a
						/// fresh block started.
						/// </summary>
						unsafe public IntPtr AllocSubIntervals(int count)
						{
							if (subBlock == IntPtr.Zero || subUsed + count >= BlockSize - 8)
							{
								int cnt = BlockSize;
								if (count > BlockSize) cnt = count * 2;
								int siz = Marshal.SizeOf(typeof(_s33_._s34_));
								subBlock = Marshal.AllocHGlobal(cnt * siz);
								subBlocks.Add(subBlock);
								subUsed = 0;
							}
							IntPtr p = new IntPtr(&((_s33_._s34_*)subBlock.ToPointer())[subUsed]);
							subUsed += count;
							return p;
						}

						/// <summary>
						/// A size measure in block units rather than bytes: 32000 per float block
						/// plus 4000 per sub-interval block, so 3 float and 2 sub blocks give
						/// 104000; interval blocks and the pointer list are not counted.
						/// </summary>
						public int MemorySize
						{
							get
							{
								return (floatBlocks == null ? 0 : floatBlocks.Count * BlockSize) +
									(subBlocks == null ? 0 : subBlocks.Count * BlockSize / 8);
							}
						}
						private IntPtr floatBlock = IntPtr.Zero;
						private List<IntPtr> floatBlocks;
						private int floatsUsed = 0;			// elements used in the block
						/// <summary>
						/// Each slot is 8 bytes and holds one double, though the pointer arithmetic
						/// goes through long; the float block list is created on first use.
						/// </summary>
						unsafe public IntPtr AllocFloats(int count)
						{
							if (floatBlock == IntPtr.Zero || floatsUsed + count >= BlockSize - 8)
							{
								int cnt = BlockSize;
								if (count > BlockSize) cnt = count * 2;
								if (floatBlocks == null) floatBlocks = new List<IntPtr>();
								floatBlock = Marshal.AllocHGlobal(cnt * 8);
								floatBlocks.Add(floatBlock);
								floatsUsed = 0;
							}
							IntPtr p = new IntPtr(&((long*)floatBlock.ToPointer())[floatsUsed]);
							floatsUsed += count;
							return p;
						}
						public int listCapacity = 10000;
						/// <summary>
						/// Pointer list to the interval structs, 10000 entries at first; listCount
						/// doubles as the number of stored intervals, which Add and Fit use as the
						/// index of the next one.
						/// </summary>
						public IntPtr list = Marshal.AllocHGlobal(10000 * Marshal.SizeOf(typeof(IntPtr)));
						public int listCount = 0;
						public IntPtr _f2da7_ { get { return list; } }
						public int _f2da8_ { get { return listCount; } }

						/// <summary>
						/// Grows the pointer list by GrowSize entries once listCount reaches
						/// capacity − pointer size − 8, i.e. 9984 entries for the first list in a
						/// 64-bit process. Old entries are copied over before the old buffer is
						/// freed.
						/// </summary>
						public void EnsureListCapacity()
						{
							int siz = Marshal.SizeOf(typeof(IntPtr));
							if (listCount >= listCapacity - siz - 8)
							{
								IntPtr new_mem = Marshal.AllocHGlobal((listCapacity + GrowSize) * siz);
								GalriVia.OS._c1e7_.CopyMemory(new_mem, list, (uint)(listCapacity * siz));
								Marshal.FreeHGlobal(list);
								list = new_mem;
								listCapacity += GrowSize;
							}
						}

						/// <summary>
						/// SetSubIntervals is only called for a non-empty list, because it reads
						/// sis[0] for the element size; the sub-intervals are copied into arena
						/// memory.
						/// </summary>
						unsafe public void AddInterval(List<_s33_._s34_> si_list, double min, double max, bool reduced)
						{
							IntPtr p = AllocInterval();
							_s33_* s = (_s33_*)p.ToPointer();
							s->_f503_ = min;
							s->_f38b_ = max;
							s->_f2dba_ = reduced;
							if (si_list.Count > 0)
								s->SetSubIntervals(si_list, AllocSubIntervals);
							EnsureListCapacity();
							// The _s33_ pointer is stored by address at index listCount.
							// EnsureListCapacity above guarantees this slot lies inside the
							// buffer.
							IntPtr add_p = new IntPtr(&(((IntPtr*)list.ToPointer())[listCount]));
							Marshal.Copy(new IntPtr[] { p }, 0, add_p, 1);
							listCount++;
						}
						/// <summary>
						/// Stores raw points as one sub-interval of interleaved X,Y doubles, three
						/// points taking six doubles. With no points the data pointer stays
						/// IntPtr.Zero and the count 0.
						/// </summary>
						unsafe public void AddInterval(List<PointD> points, double min, double max)
						{
							IntPtr p_f = IntPtr.Zero;
							int p_f_count = points.Count * 2;
							if (p_f_count > 0)
							{
								p_f = AllocFloats(p_f_count);
								double* pp = (double*)p_f.ToPointer();
								for (int i = 0; i < points.Count; i++) { pp[2 * i] = points[i].X; pp[2 * i + 1] = points[i].Y; }
							}
							IntPtr p_si = AllocSubIntervals(1);
							_s33_._s34_* si = (_s33_._s34_*)p_si.ToPointer();
							si->_f2db5_ = p_f;
							si->_f2db6_ = p_f_count;
							IntPtr p = AllocInterval();
							_s33_* s = (_s33_*)p.ToPointer();
							s->_f2db8_ = p_si;
							s->_f2db9_ = 1;
							s->_f503_ = min;
							s->_f38b_ = max;
							EnsureListCapacity();
							IntPtr add_p = new IntPtr(&(((IntPtr*)list.ToPointer())[listCount]));
							Marshal.Copy(new IntPtr[] { p }, 0, add_p, 1);
							listCount++;
						}
						~_c197_()
						{
							Free();
						}
						/// <summary>
						/// Runs under the SharedResources._f2573_ lock that Reduce and Resample
						/// also take. Float blocks are reported through SharedResources._f2575_
						/// before release. After one call the block lists are empty and list is
						/// zero, so a further call, such as from the finalizer, frees nothing.
						/// </summary>
						public void Free()
						{
							lock (SharedResources._f2573_)
							{
								if (intervalBlocks.Count > 0)
								{
									try { foreach (var p in intervalBlocks) Marshal.FreeHGlobal(p); }
									catch { }
									intervalBlocks.Clear(); intervalBlock = IntPtr.Zero;
									intervalsUsed = 0;
								}
								if (subBlocks.Count > 0)
								{
									try { foreach (var p in subBlocks) Marshal.FreeHGlobal(p); }
									catch { }
									subBlocks.Clear(); subBlock = IntPtr.Zero;
									subUsed = 0;
								}
								if (floatBlocks != null && floatBlocks.Count > 0)
								{
									SharedResources._f2575_(this, MemorySize);
									try { foreach (var p in floatBlocks) Marshal.FreeHGlobal(p); }
									catch { }
									floatBlocks.Clear(); floatBlock = IntPtr.Zero;
									floatsUsed = 0;
								}
								if (list != IntPtr.Zero) Marshal.FreeHGlobal(list);
								list = IntPtr.Zero;
							}
						}
					}
					/// <summary>
					/// One raw sample, time t and value v, laid out sequentially.
					/// </summary>
					[StructLayout(LayoutKind.Sequential)]
					public struct _s32_
					{
						public double t;
						public double v;
						public _s32_(double x, double y) { t = x; v = y; }
						public _s32_(PointD p) { t = p.X; v = p.Y; }
						public override string ToString()
						{
							return string.Format("{0:G} ; {1:G}", t, v);
						}
					}
					/// <summary>
					/// One stored interval: a pointer to _f2db9_ sub-intervals, the interval's
					/// minimum _f503_ and maximum _f38b_, the flag _f2dba_ set once Reduce has
					/// replaced it, and `small` for intervals with too few values to reduce.
					/// </summary>
					public struct _s33_
					{
						public IntPtr _f2db8_;
						public int _f2db9_;
						public unsafe void SetSubIntervals(List<_s34_> sis, get_SubInterval_mem_delegate alloc)
						{
							// The element size comes from sis[0], so the list must not be empty;
							// AddInterval checks the count first.
							int siz = Marshal.SizeOf(sis[0]);
							_f2db9_ = sis.Count;
							IntPtr si_mem = alloc(_f2db9_);
							int i_c = 0;
							foreach (_s34_ i in sis)
							{
								Marshal.StructureToPtr(i, new IntPtr(&((_s34_*)si_mem.ToPointer())[i_c]), false);
								i_c++;
							}
							_f2db8_ = si_mem;
						}
						public unsafe void SetSubIntervals(_s34_ set, get_SubInterval_mem_delegate alloc)
						{
							IntPtr si_mem = alloc(1);
							Marshal.StructureToPtr(set, si_mem, false);
							_f2db8_ = si_mem;
						}
						public double _f503_;
						public double _f38b_;
						public bool _f2dba_;
						public bool small;
						/// <summary>
						/// A sub-interval in one of two layouts. Raw: _f2db6_ doubles as (t, v)
						/// pairs. Fitted: [-left-2, right, coefficients...]. The properties read
						/// the first double to tell them apart and give the left and right time for
						/// either layout.
						/// </summary>
						public struct _s34_
						{
							public IntPtr _f2db5_;
							public int _f2db6_;
							/// <summary>
							/// Raw data whose first time is below -1 would read as fitted, so
							/// stored times must be -1 or more.
							/// </summary>
							public unsafe bool _f2db7_ { get { double* pp = (double*)_f2db5_.ToPointer(); return pp[0] < -1; } }
							public unsafe double _f502_ { get { double* pp = (double*)_f2db5_.ToPointer(); return pp[0] < -1 ? -pp[0] - 2 : pp[0]; } }
							public unsafe double _f38a_ { get { double* pp = (double*)_f2db5_.ToPointer(); return pp[0] < -1 ? pp[1] : pp[_f2db6_ - 2]; } }
							public unsafe _s34_(List<PointD> points, int l, int r, get_float_mem_delegate alloc)
							{
								int p_f_count = (r - l + 1) * 2;
								IntPtr p_f = alloc(p_f_count);
								double* pp = (double*)p_f.ToPointer();
								for (int i = 0; i <= r - l; i++)
								{ pp[2 * i] = (double)points[l + i].X; pp[2 * i + 1] = (double)points[l + i].Y; }
								_f2db5_ = p_f;
								_f2db6_ = p_f_count;
							}
							public unsafe _s34_(double[] a, double left, double right, get_float_mem_delegate alloc)
							{
								IntPtr p_f = alloc(a.Length + 2);
								double* pp = (double*)p_f.ToPointer();
								// Storing -left - 2 keeps the marker below -1 for any left >= 0.
								// This is what lets IsPolynomial tell this layout apart from raw
								// _f20b9_.
								pp[0] = -left - 2;
								pp[1] = right;
								for (int i = 0; i < a.Length; i++) { pp[i + 2] = (double)a[i]; }
								_f2db5_ = p_f;
								_f2db6_ = a.Length + 2;
							}
							public _s34_(double[] points, get_float_mem_delegate alloc)
							{
								IntPtr p_f = alloc(points.Length);
								Marshal.Copy(points, 0, p_f, points.Length);
								_f2db5_ = p_f;
								_f2db6_ = points.Length;
							}
							public _s34_(IntPtr points, int count, get_float_mem_delegate alloc)
							{
								IntPtr p_f = alloc(count);
								GalriVia.OS._c1e7_.CopyMemory(p_f, points, (uint)(count * 8));
								_f2db5_ = p_f;
								this._f2db6_ = count;
							}
							public delegate IntPtr get_float_mem_delegate(int count);
						}
						public delegate IntPtr get_SubInterval_mem_delegate(int count);
					}
					#endregion
					public int _f2d95_ = 10;
					public _c197_ store = new _c197_();
					public _c197_ _f2db1_ { get { return store; } }
					public double reduceLimit = -1;
					public List<_s32_> values = new List<_s32_>();
					public double minValue = double.MaxValue;
					public double maxValue = double.MinValue;
					public double reducedMin = double.MaxValue;
					public double reducedMax = double.MinValue;
					public double blockTime = 1;

					public _c196_(int intervals_per_second)
					{
						_f2d95_ = intervals_per_second;
					}
					~_c196_()
					{
						Dispose();
					}
					public void Dispose()
					{
						if (values != null) values.Clear();
						if (store != null) store.Free();
					}
					/// <summary>
					/// The first pass marks intervals of at most 8 doubles (4 points) as small and
					/// returns if no unreduced interval is larger. The second pass rebuilds the
					/// whole store: each non-small interval with index strictly between min_tenth
					/// and max_tenth becomes two points, (left, min) and (right, max); the rest are
					/// copied as they are. The old store is freed after the swap.
					/// </summary>
					unsafe public void Reduce(int min_tenth, int max_tenth)
					{
						if (max_tenth <= min_tenth) return;
						lock (SharedResources._f2573_)
						{
							bool is_candidate = false;
							IntPtr* list_pp = (IntPtr*)store.list.ToPointer();
							for (int i = 0; i < store.listCount; i++)
							{
								if (i >= store.listCount) break;
								IntPtr p_intervals = list_pp[i];
								_s33_* si = (_s33_*)p_intervals.ToPointer();
								if (!si->small && !si->_f2dba_)
								{
									_s33_._s34_* si_array = (_s33_._s34_*)si->_f2db8_.ToPointer();
									int num = 0;
									for (int j = 0; j < si->_f2db9_; j++)
									{
										_s33_._s34_* p = si_array + j;
										num += p->_f2db6_;
									}
									// num counts doubles over all sub-intervals, so more than 8
									// means more than four points.
									if (num > 8) is_candidate = true;
									else si->small = true;
								}
							}
							if (!is_candidate) return;
							_c197_ new_store = new _c197_();
							for (int i = 0; i < store.listCount; i++)
							{
								if (i >= store.listCount) break;
								IntPtr p_intervals = list_pp[i];
								_s33_* si = (_s33_*)p_intervals.ToPointer();
								_s33_._s34_* si_array = (_s33_._s34_*)si->_f2db8_.ToPointer();
								List<_s33_._s34_> si_list = new List<_s33_._s34_>();
								// Example: Reduce(0, 50) reduces intervals 1 to 49 and copies
								// interval 0 and those from 50 on.
								if (i > min_tenth && i < max_tenth && !si->small)
								{
									si_list.Add(new _s33_._s34_(new[] { si_array[0]._f502_, si->_f503_, si_array[si->_f2db9_ - 1]._f38a_, si->_f38b_ }, new_store.AllocFloats));
									si->_f2dba_ = true;
								}
								else for (int j = 0; j < si->_f2db9_; j++)
									{
										_s33_._s34_* p = si_array + j;
										si_list.Add(new _s33_._s34_(p->_f2db5_, p->_f2db6_, new_store.AllocFloats));
									}
								new_store.AddInterval(si_list, si->_f503_, si->_f38b_, si->_f2dba_);
							}
							_c197_ f = store;
							store = new_store;
							f.Free();
						}
					}
					/// <summary>
					/// When the newest interval holds more than 1000 doubles, the rate rises
					/// tenfold, or straight to 1000 per second above 10000 doubles, and nothing
					/// happens if that is no rise. Every stored interval is replayed through Add on
					/// a new series at the new rate: raw points as they are, fitted ones sampled
					/// every xstep. The new store then replaces the old.
					/// </summary>
					unsafe public void Resample()
					{
						lock (SharedResources._f2573_)
						{
							IntPtr* list_pp = (IntPtr*)store.list.ToPointer();
							if (store.listCount > 0)
							{
								IntPtr p_intervals = list_pp[store.listCount - 1];
								_s33_* si_last = (_s33_*)p_intervals.ToPointer();
								_s33_._s34_* si_last_array = (_s33_._s34_*)si_last->_f2db8_.ToPointer();
								int num_last = 0;
								for (int j = 0; j < si_last->_f2db9_; j++)
								{
									_s33_._s34_* p = si_last_array + j;
									num_last += p->_f2db6_;
								}
								if (num_last > 1000)
								{
									int new_ips = _f2d95_ * 10;
									if (num_last > 10000) new_ips = 1000;
									if (_f2d95_ >= new_ips) return;
									_c196_ new_list = new _c196_(new_ips);
									new_list.buffer = buffer;
									_c197_ new_store = new_list.store;
									// xstep is 1 / num_last / 100 with a floor of 1e-8: num_last
									// 2000 gives 5e-6 seconds between sampled points.
									double xstep = 1.0 / num_last / 100; if (xstep < 0.00000001) xstep = 0.00000001;
									for (int i = 0; i < store.listCount; i++)
									{
										if (i >= store.listCount) break;
										_s33_* si = (_s33_*)list_pp[i].ToPointer();
										_s33_._s34_* si_array = (_s33_._s34_*)si->_f2db8_.ToPointer();
										for (int j = 0; j < si->_f2db9_; j++)
										{
											_s33_._s34_* p = si_array + j;
											double* pp = (double*)p->_f2db5_.ToPointer();
											if (p->_f2db7_)
											{
												double p_left = p->_f502_;
												double p_right = p->_f38a_;
												for (double x = p_left; x < p_right; x += xstep)
												{
													// Polynomials were fitted in a local coordinate: (t
													// - i/ips) * ips, where i is the interval index and
													// ips the old rate. Evaluation must use the same
													// transform, and that is why _f2d95_ is
													// only updated after this loop.
													double val = _f2dc6_((x - (double)i / _f2d95_) * _f2d95_, p->_f2db5_, p->_f2db6_);
													new_list.Add(x, val);
												}
												double last_val = _f2dc6_((p_right - (double)i / _f2d95_) * _f2d95_, p->_f2db5_, p->_f2db6_);
												new_list.Add(p_right, last_val);
											}
											else for (int k = 0; k < p->_f2db6_; k += 2)
													new_list.Add(pp[k], pp[k + 1]);
										}
									}
									_f2d95_ = new_list._f2d95_;
									_c197_ s = store;
									store = new_store;
									s.Free();
									// The store now belongs to this series, so the temporary
									// series drops its reference before Dispose; otherwise Dispose
									// would free the store in use.
									new_list.store = null;
									new_list.Dispose();
								}
							}
						}
					}
					public _s32_ Value(int index)
					{
						return values[index];
					}
					public double t(int index)
					{
						return values[index].t;
					}
					public double v(int index)
					{
						return values[index].v;
					}
					/// <summary>
					/// Newton divided differences over the support points, then expanded into
					/// ascending-power coefficients. Example: (0,1), (1,3), (2,7) give divided
					/// differences 1, 2, 1 and coefficients [1, 1, 1], i.e. 1 + x + x². Two support
					/// x within 1e-10 of each other give null.
					/// </summary>
					private double[] NewtonCoefficients(PointD[] points)
					{
						int n = points.Length - 1;
						double[] coeff = new double[n + 1];
						for (int i = 0; i <= n; i++) coeff[i] = points[i].Y;
						for (int j = 1; j <= n; j++) for (int i = n; i >= j; i--)
							{
								double val = points[i].X - points[i - j].X;
								if (Math.Abs(val) < 0.0000000001) return null;
								coeff[i] = (coeff[i] - coeff[i - 1]) / val;
							}
						double[] coeffs = new double[n + 1];
						for (int i = 0; i <= n; i++) coeffs[i] = coeff[i];
						for (int i = 0; i <= n - 1; i++) for (int j = n - 1; j >= i; j--)
								coeffs[j] -= points[j - i].X * coeffs[j + 1];
						return coeffs;
					}
					/// <summary>
					/// Evaluates ascending powers, coeff[0] + coeff[1]·x + coeff[2]·x² and so on;
					/// [1, 1, 1] at x = 2 gives 7.
					/// </summary>
					private static double EvalPolynomial(double x, double[] coeff)
					{
						double u = coeff[0];
						double power = x;
						for (int i = 1; i < coeff.Length; i++, power *= x)
							u += power * coeff[i];
						return u;
					}
					/// <summary>
					/// Same evaluation for the stored fitted layout, skipping the two leading time
					/// entries: [m, r, 1, 1, 1] at x = 2 gives 7.
					/// </summary>
					public static double _f2dc6_(double x, double[] coeff)
					{
						double result = coeff[2];
						double power = x;
						for (int i = 3; i < coeff.Length; i++, power *= x)
							result += power * coeff[i];
						return result;
					}
					unsafe public static double _f2dc6_(double x, IntPtr coeff_ptr, int len)
					{
						double* coeff = (double*)coeff_ptr.ToPointer();
						double result = coeff[2];
						double power = x;
						for (int i = 3; i < len; i++, power *= x)
							result += power * coeff[i];
						return result;
					}
					/// <summary>
					/// Fits points l..r with a polynomial of degree deg through deg+1 evenly spread
					/// support points, in the local coordinate (t − listCount/ips) × ips, and keeps
					/// it only if every sample lies within tolerance. On failure it tries degree 6
					/// when more than 7 points exist, then fits two halves at degree 4; a failed
					/// degree-6 fit returns null. Ranges of at most deg+1 points are stored raw.
					/// </summary>
					private List<_s33_._s34_> Fit(List<PointD> points, int l, int r, int deg)
					{
						try
						{
							int len = r - l + 1;
							if (len > deg + 1)
							{
								PointD[] support = new PointD[deg + 1];
								// delta is the start time of the interval being built: listCount
								// 37 at 10 per second gives 3.7, and a sample at 3.75 gets local
								// coordinate 0.5.
								double delta = (double)store.listCount / _f2d95_;
								support[0] = new PointD((points[l].X - delta) * _f2d95_, points[l].Y);
								for (int i = 1; i < deg; i++)
								{
									PointD p = points[l + (len * i) / deg];
									support[i] = new PointD((p.X - delta) * _f2d95_, p.Y);
								}
								support[deg] = new PointD((points[r].X - delta) * _f2d95_, points[r].Y);
								double[] coeffs = NewtonCoefficients(support);
								bool compare = coeffs != null;
								if (compare) for (int i = l; i <= r; i++)
									{
										PointD p = points[i];
										double norm_val = EvalPolynomial((p.X - delta) * _f2d95_, coeffs);
										double diff = norm_val - points[i].Y;
										double compare_to = 0.00001;
										// The tolerance is 1e-5, tightened to 1e-7 for samples
										// whose size is below 1e-4.
										if (Math.Abs(points[i].Y) < compare_to * 10) compare_to /= 100;
										if (Math.Abs(diff) > compare_to) { compare = false; break; }
										// When the gap between _f20b9_ exceeds 0.001 / ips, the
										// curve is also checked at twelve steps inside the gap,
										// which catches overshoot between _f20b9_.
										if (i > l) if (points[i].X - points[i - 1].X > 0.001 / _f2d95_)
											{
												double step = (points[i].X - points[i - 1].X) / 12;
												for (double x = points[i - 1].X; x < points[i].X; x += step)
												{
													norm_val = EvalPolynomial((x - delta) * _f2d95_, coeffs);
													if (Math.Abs(norm_val - points[i].Y) > 0.00001) { compare = false; break; }
												}
												if (!compare) break;
											}
									}
								List<_s33_._s34_> sub;
								// An accepted fit becomes one sub-interval in the fitted layout
								// spanning the first to the last sample time.
								if (compare)
								{
									sub = new List<_s33_._s34_>();
									sub.Add(new _s33_._s34_(coeffs, points[l].X, points[r].X, store.AllocFloats));
								}
								else
								{
									if (deg < 6)
									{
										if (len > 7)
										{
											sub = Fit(points, l, r, 6);
											if (sub != null) return sub;
										}
										List<_s33_._s34_> sub1 = Fit(points, l, l + len / 2 - 1, 4);
										List<_s33_._s34_> sub2 = Fit(points, l + len / 2, r, 4);
										sub1.AddRange(sub2);
										sub = sub1;
									}
									else return null;
								}
								return sub;
							}
							else
							{
								// Too few points for the degree, e.g. five or fewer at degree 4:
								// they are stored raw.
								List<_s33_._s34_> sub = new List<_s33_._s34_>();
								sub.Add(new _s33_._s34_(points, l, r, store.AllocFloats));
								return sub;
							}
						}
						catch { }
						return null;
					}
					/// <summary>
					/// Updates the running min and max, flushes older raw samples into the store
					/// when the new time calls for it, then appends the new sample.
					/// </summary>
					public void Add(double t, double val)
					{
						try
						{
							if (val < minValue) minValue = val;
							if (val > maxValue) maxValue = val;
							time = t;
							// Flush only when the new sample lies at least two intervals past the
							// next unstored one: at 10 per second with listCount 3, t = 0.55 gives
							// 5 − 1 = 4 > 3 and flushes, while t = 0.45 gives 3 and does not.
							if ((int)(t * _f2d95_) - 1 > store.listCount)
							{
								while (values.Count > 0 && (int)(values[values.Count - 1].t * _f2d95_) > store.listCount)
								{
									// Intervals without any sample get one constant point at their
									// start, holding the first buffered value: listCount 3 and a
									// first sample at 0.52 add intervals 3 and 4 at times 0.3 and
									// 0.4.
									while (store.listCount <= (int)(values[0].t * _f2d95_) - 1)
									{
										List<PointD> fill = new List<PointD>(1);
										fill.Add(new PointD((double)store.listCount / _f2d95_, values[0].v));
										store.AddInterval(fill, values[0].v, values[0].v);
									}
									if (values.Count > 0 && (int)(values[values.Count - 1].t * _f2d95_) > store.listCount)
									{
										buffer.Clear();
										double min = double.MaxValue, max = double.MinValue;
										// Collects the samples of interval listCount into buffer
										// with their min and max, stopping at the first sample of
										// a later interval; those samples are then removed from
										// values and stored as one interval, fitted if possible
										// and raw otherwise. AddInterval raises listCount, and the
										// outer loop repeats while the last sample is still ahead.
										for (int i = 0; i < values.Count; i++)
											if ((int)(values[i].t * _f2d95_) > store.listCount)
											{
												if (i <= 0) break;
												values.RemoveRange(0, i);
												List<_s33_._s34_> fitted = Fit(buffer, 0, buffer.Count - 1, 4);
												if (fitted != null && fitted.Count > 0)
												{
													store.AddInterval(fitted, min, max, false);
													break;
												}
												store.AddInterval(buffer, min, max);
												break;
											}
											else
											{
												double sample_val = values[i].v;
												if (sample_val < min) min = sample_val;
												if (sample_val > max) max = sample_val;
												buffer.Add(new PointD(values[i].t, sample_val));
											}
									}
								}
							}
							try
							{
								_s32_ s = new _s32_(t, val);
								values.Add(s);
							}
							catch (Exception xxx)
							{
								// Under memory pressure with more than 100000 buffered _f20b9_,
								// every second sample is kept. The history is thinned rather than
								// the new sample being lost. The new sample itself is not
								// re-added.
								if (xxx is OutOfMemoryException && values.Count > 100000)
								{
									_s32_[] s = new _s32_[values.Count / 2];
									for (int i = 0; i < s.Length; i++) { s[i] = values[i * 2]; }
									values.Clear();
									values.AddRange(s);
								}
							}
						}
						catch { }
					}
					/// <summary>
					/// Overwrites a raw sample in place; min and max only widen and never shrink,
					/// even when the old value was an extreme.
					/// </summary>
					public void Set(int index, double t, double val)
					{
						if (val < minValue) minValue = val;
						if (val > maxValue) maxValue = val;
						time = t;
						_s32_ s = new _s32_(t, val);
						values[index] = s;
					}
					public void SetTime(int index, double t)
					{
						time = t;
						_s32_ s = new _s32_(t, values[index].v);
						values[index] = s;
					}
					public void SetValueAt(int index, double val)
					{
						if (val < minValue) minValue = val;
						else if (val > maxValue) maxValue = val;
						_s32_ s = new _s32_(values[index].t, val);
						values[index] = s;
					}

					public int Count
					{
						get { return values.Count; }
					}
					System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
					{
						if (values != null)
							foreach (var v in values) yield return v;
					}
				}
				/// <summary>
				/// Assigning disposes the previous series first, then raises the new one's
				/// reference count and registers this parameter in GlobalAllParameters, under a
				/// lock on that dictionary.
				/// </summary>
				public _c196_ Samples
				{
					get { return _f20b9_; }
					set
					{
						if (_f20b9_ != null) _f20b9_.Dispose();
						_f20b9_ = value;
						if (_f20b9_ != null)
						{
							_f20b9_.refCount++;
							bool lockTaken = false;
							try
							{
								Monitor.Enter(GlobalAllParameters, ref lockTaken);
								if (!GlobalAllParameters.ContainsKey(this)) GlobalAllParameters.Add(this, true);
							}
							finally
							{
								if (lockTaken) Monitor.Exit(GlobalAllParameters);
							}
						}
					}
				}
				public _c196_ _f20b9_;
				public bool NoScale
				{
					get { return (flags & 0x1) == 0x1; }
					set { if (value) flags |= 0x1; else flags &= ~0x1; }
				}
				public string LabelOrName
				{
					get
					{
						if (!string.IsNullOrEmpty(Label)) return Label;
						if (!string.IsNullOrEmpty(paramName)) return paramName;
						return name;
					}
				}
				public bool Hide
				{
					get { return (flags & 0x2) == 0x2; }
					set { if (value) flags |= 0x2; else flags &= ~0x2; }
				}
				public bool HasStartValue
				{
					get { return (flags & 0x4) == 0x4; }
					set { if (value) flags |= 0x4; else flags &= ~0x4; }
				}
				public bool UseExtValue
				{
					get { return (flags & 0x8) == 0x8; }
					set { if (value) flags |= 0x8; else flags &= ~0x8; }
				}
				public bool Marked
				{
					get { return (flags & 0x10) == 0x10; }
					set { if (value) flags |= 0x10; else flags &= ~0x10; }
				}
				/// <summary>
				/// Recording is tied to Reset: only parameters with sampleIndex &gt;= 0 get a fresh
				/// _c196_ there.
				/// </summary>
				public int sampleIndex = -1;                 // _f20b9_ are recorded if index >= 0
				public double factor = 1.0;
				public _c171_ unit = new _c171_();
				public _c171_ _f4f5_ = new _c171_();
				/// <summary>
				/// Fixed at 10: the interval rate each new series gets from Reset.
				/// </summary>
				public int SamplesPerSecond() { return 10; }
				/// <summary>
				/// Flag bits: 0x1 NoScale, 0x2 Hide, 0x4 HasStartValue, 0x8 UseExtValue, 0x10
				/// Marked. Starting at 0x2 means every new parameter is hidden until Hide is
				/// cleared.
				/// </summary>
				private short flags = 0x2;

				/// <summary>
				/// Shallow copy: the clone gets its own display unit, so ChangeUnit on it leaves
				/// the original alone, but it shares the model unit, the control settings and the
				/// sample series, whose refCount is raised.
				/// </summary>
				public _c194_ Clone()
				{
					_c194_ p = (_c194_)MemberwiseClone();
					p.unit = unit.Clone();
					if (p.Samples != null) p.Samples.refCount++;
					return p;
				}
				/// <summary>
				/// Releases this parameter's share of the series: the last holder to be finalised
				/// disposes it.
				/// </summary>
				~_c194_()
				{
					try
					{
						if (Samples != null)
						{
							_c196_ s = Samples;
							if (--s.refCount < 1)
							{
								_c196_ old = Samples;
								Samples = null;
								old.Dispose();
							}
						}
					}
					catch { }
				}

				virtual public bool ChangeUnit(string unit_str)
				{
					return false;
				}
				virtual public void RefreshValue(double time)
				{
				}
				virtual public bool HasChanged()
				{
					return false;
				}
				virtual public void ResetChanged()
				{
				}
				virtual public bool ValueEqual(_c194_ p)
				{
					return false;
				}
				virtual public bool SetValue(_c194_ p)
				{
					return false;
				}
				virtual public bool SetValue(int val, string unit_str)
				{
					return false;
				}
				virtual public bool SetValue(double val, string unit_str)
				{
					return false;
				}
				virtual public bool SetValue(double time, double val)
				{
					return false;
				}
				virtual public bool SetValue(double val)
				{
					return false;
				}

				virtual public bool SetValue(int val)
				{
					return false;
				}

				virtual public bool SetValue(double[] val)
				{
					return false;
				}
				virtual public bool SetValue(double time, int val)
				{
					return false;
				}
				virtual public bool SetValue(double time, bool val)
				{
					return false;
				}
				public void _f2ddb_(double time, double val)
				{
					_f2ddc_(time, val, true);
				}
				/// <summary>
				/// Appends a sample unless it adds nothing, returning false for dropped samples and
				/// when recording has just been stopped. Once there are more than two samples, an
				/// exact repeat is dropped, and a repeat of the value inside the same interval,
				/// when the sample before also had it, only moves the last sample's time forward.
				/// </summary>
				public bool _f2ddc_(double time, double val, bool check_reduce)
				{
					if (Samples != null)
					{
						lock (Samples)
						{
							int count = Samples.Count;
							if (count > 2)
							{
								double time_of_last = Samples.t(count - 1);
								double val_of_last = Samples.v(count - 1);
								if (Math.Abs(val) > 10000 && Math.Abs((val_of_last - val) / time_of_last - time) > 10000) return false;
								if (Math.Abs(time - time_of_last) < 0.00000001 && Math.Abs(val - val_of_last) < 0.00000001) return false;
								// Example at 10 per second: samples 5 at 1.00 and 5 at 1.02, then
								// 5 at 1.05, all in interval 10, move the last time to 1.05
								// instead of adding a sample, so a flat run keeps only its two
								// ends.
								if (Math.Abs(val - val_of_last) < 0.00000001 && (int)(time * Samples._f2d95_) == (int)(Samples.t(count - 1) * Samples._f2d95_))
								{
									double val_2_before = Samples.v(count - 2);
									if (Math.Abs(val - val_2_before) < 0.00000001)
									{
										Samples.SetTime(count - 1, time);
										return false;
									}
								}
							}
							Samples.Add(time, val);
						}
						if (check_reduce && SharedResources._f2576_(Samples.store, Samples.store.MemorySize, Samples._f2db2_))
						{
							// With few _f20b9_, the most recent 10 seconds are kept unreduced;
							// with more than 1000 _f20b9_, nothing is kept unreduced.
							double offset = Samples.Count > 1000 ? 0 : 10;
							// Example: time 25 s at 10 per second with 500 samples gives offset 10
							// and max 150, so Reduce(100, 150) packs intervals 101 to 149,
							// provided reduceLimit is negative or above 15 s.
							int max = (int)((time - offset) * Samples._f2d95_);
							if (Samples.reduceLimit < 0 || max < Samples.reduceLimit * Samples._f2d95_)
								Samples.Reduce((int)(offset * Samples._f2d95_), max);
							// When the memory check fires and _f2db2_ is false, recording for
							// this parameter stops completely and its history is released.
							if (!Samples._f2db2_)
							{
								_c196_ t = Samples;
								Samples = null; t.Dispose();
								return false;
							}
						}
						// Resampling is considered only after more than 10000 raw _f20b9_ and
						// while the rate is below the 1000 per second cap.
						if (check_reduce && Samples.Count > 10000 && Samples._f2d95_ < 1000) Samples.Resample();
						return true;
					}
					return false;
				}
				virtual public bool SetValue(string val)
				{
					return false;
				}
				virtual public void SetValue(string text, string unit_str)
				{
				}
				virtual public bool SetValue(bool val)
				{
					return false;
				}
				virtual public bool Reset()
				{
					return false;
				}
				virtual public bool SetMinValue(double val)
				{
					return false;
				}
				virtual public bool SetMinValue(double val, string unit_str)
				{
					return false;
				}
				virtual public bool SetSliderMinValue(double val, string unit_str)
				{
					return false;
				}
				virtual public bool SetMaxValue(double val)
				{
					return false;
				}
				virtual public bool SetMaxValue(double val, string unit_str)
				{
					return false;
				}
				virtual public bool SetSliderMaxValue(double val, string unit_str)
				{
					return false;
				}
				virtual public bool SetStartValue(double val)
				{
					return false;
				}
				virtual public bool SetStartValue(double val, string unit_str)
				{
					return false;
				}
				virtual public double GetMoUnitValue()
				{
					return 0;
				}
				virtual public string _f2def_()
				{
					return null;
				}
				virtual public string _f2def_(int decimals)
				{
					return _f2def_();
				}
				virtual public string GetMeasuringInstrumentValueString(int decimals)
				{
					return _f2def_(decimals);
				}
				virtual public string GetQVValueString(int decimals)
				{
					return _f2def_(decimals);
				}
				virtual public string GetMoUnitValueString(int decimals)
				{
					return null;
				}
				virtual public string GetMinMaxString(string unit_str)
				{
					return null;
				}
				virtual public string GetMinMaxString(string unit_str, int decimals)
				{
					return GetMinMaxString(unit_str);
				}
				virtual public string GetSliderMinString(string unit_str, int decimals)
				{
					return null;
				}
				virtual public string GetSliderMaxString(string unit_str, int decimals)
				{
					return null;
				}
				virtual public double GetValue(string unit_str)
				{
					return 0;
				}
				virtual public double GetPreviousValue(string unit_str)
				{
					return 0;
				}
				virtual public double GetMoUnitMinValue()
				{
					return 0;
				}
				virtual public double GetMoUnitMaxValue()
				{
					return 0;
				}

				virtual public double GetMinValue(string unit_str)
				{
					return 0;
				}
				virtual public bool IsValueInRange(double epsilon)
				{
					return GetMoUnitValue() >= GetMoUnitMinValue() - epsilon && GetMoUnitValue() <= GetMoUnitMaxValue() + epsilon;
				}

				virtual public double GetMaxValue(string unit_str)
				{
					return 0;
				}
				virtual public double GetSliderMinValue(string unit_str)
				{
					return GetMinValue(unit_str);
				}
				virtual public double GetSliderMaxValue(string unit_str)
				{
					return GetMaxValue(unit_str);
				}
				virtual public double GetSliderMoUnitMinValue()
				{
					return GetMoUnitMinValue();
				}
				virtual public double GetSliderMoUnitMaxValue()
				{
					return GetMoUnitMaxValue();
				}
				protected _c194_()
				{
				}
				/// <summary>
				/// Inverse of SetKind: each kind becomes its element key, and Variable, like any
				/// other value, becomes "VAR".
				/// </summary>
				public string _f2dda_()
				{
					if (_f2d7d_ == _f2d7c_.Output) return _c1eb_._f35e8_;
					if (_f2d7d_ == _f2d7c_._e1a8_) return _c1eb_._f35dd_;
					if (_f2d7d_ == _f2d7c_.Static) return _c1eb_._f35de_;
					if (_f2d7d_ == _f2d7c_._e1a7_) return _c1eb_._f35dc_;
					if (_f2d7d_ == _f2d7c_.State) return _c1eb_._f35e7_;
					return "VAR";
				}
				/// <summary>
				/// _eac_ and _eab_ switch to metric, _ead_ and _eae_ to imperial; any other system
				/// leaves the unit alone.
				/// </summary>
				public void _f2dd6_(_f25f4_ system)
				{
					if (system == _f25f4_._eac_ || system == _f25f4_._eab_) ToMetric(system);
					else if (system == _f25f4_._ead_ || system == _f25f4_._eae_) ToImperial(system);
				}
				/// <summary>
				/// _c17b_ and _c18c_ are set in any case, to one of two kinds depending on the
				/// system. The other unit classes change only when the current unit is not metric,
				/// each to one fixed kind. For real parameters ChangeUnit keeps the model value, so
				/// only the display unit changes.
				/// </summary>
				private void ToMetric(_f25f4_ system)
				{
					_c194_ p = this;
					if (p.unit is _c171_._c17b_)
						if (system == _f25f4_._eac_) p.ChangeUnit(FTConvert._f3037_(_f25f9_._ebe_));
						else p.ChangeUnit(FTConvert._f3037_(_f25f9_._ec1_));
					if (p.unit is _c171_._c18c_)
						if (system == _f25f4_._eac_) p.ChangeUnit(FTConvert._f30a3_(_f260e_._e104_));
						else p.ChangeUnit(FTConvert._f30a3_(_f260e_._e102_));

					if (!p.unit.IsMetric)
					{
						if (p.unit is _c171_._c172_) p.ChangeUnit(FTConvert.GetUnitLengthStr(FTUnitLength.Unit_cm));
						if (p.unit is _c171_._c17a_) p.ChangeUnit(FTConvert._f3031_(_f25f8_._ebb_));
						if (p.unit is _c171_._c175_) p.ChangeUnit(FTConvert._f300d_(_f25fd_._ece_));
						if (p.unit is _c171_._c17c_) p.ChangeUnit(FTConvert._f303d_(_f25fa_._ec3_));
						if (p.unit is _c171_._c179_) p.ChangeUnit(FTConvert._f302b_(_f25f7_._eb8_));
						if (p.unit is _c171_._c177_) p.ChangeUnit(FTConvert._f301f_(_f25f5_._eb0_));
						if (p.unit is _c171_._c176_) p.ChangeUnit(FTConvert._f3013_(_f25fe_._ed0_));
						if (p.unit is _c171_._c184_) p.ChangeUnit(FTConvert._f307f_(_f260a_._ef4_));
						if (p.unit is _c171_._c18d_) p.ChangeUnit(FTConvert._f30a9_(_f260f_._e106_));
						if (p.unit is _c171_._c18e_) p.ChangeUnit(FTConvert._f30af_(_f2610_._e109_));
						if (p.unit is _c171_._c18f_) p.ChangeUnit(FTConvert._f30b5_(_f2611_._e10c_));
						if (p.unit is _c171_._c190_) p.ChangeUnit(FTConvert._f30bb_(_f2612_._e110_));
					}
				}
				/// <summary>
				/// The mirror of ToMetric: _c18c_, _c17c_, _c176_ and _c18e_ are set in any case,
				/// to a kind depending on the system; the other listed classes change only when
				/// their current unit is metric.
				/// </summary>
				private void ToImperial(_f25f4_ system)
				{
					_c194_ p = this;
					if (p.unit is _c171_._c18c_)
						if (system == _f25f4_._ead_) p.ChangeUnit(FTConvert._f30a3_(_f260e_._e105_));
						else p.ChangeUnit(FTConvert._f30a3_(_f260e_._e103_));
					if (p.unit is _c171_._c17c_)
						if (system == _f25f4_._ead_) p.ChangeUnit(FTConvert._f303d_(_f25fa_._ec4_));
						else p.ChangeUnit(FTConvert._f303d_(_f25fa_._ec5_));
					if (p.unit is _c171_._c176_)
						if (system == _f25f4_._ead_) p.ChangeUnit(FTConvert._f3013_(_f25fe_._ed3_));
						else p.ChangeUnit(FTConvert._f3013_(_f25fe_._ed4_));
					if (p.unit is _c171_._c18e_)
						if (system == _f25f4_._ead_) p.ChangeUnit(FTConvert._f30af_(_f2610_._e10a_));
						else p.ChangeUnit(FTConvert._f30af_(_f2610_._e10b_));

					if (p.unit.IsMetric)
					{
						if (p.unit is _c171_._c17b_) p.ChangeUnit(FTConvert._f3037_(_f25f9_._ec2_));
						if (p.unit is _c171_._c172_) p.ChangeUnit(FTConvert.GetUnitLengthStr(FTUnitLength.Unit_in));
						if (p.unit is _c171_._c17a_) p.ChangeUnit(FTConvert._f3031_(_f25f8_._ebd_));
						if (p.unit is _c171_._c175_) p.ChangeUnit(FTConvert._f300d_(_f25fd_._ecf_));
						if (p.unit is _c171_._c179_) p.ChangeUnit(FTConvert._f302b_(_f25f7_._eb9_));
						if (p.unit is _c171_._c177_) p.ChangeUnit(FTConvert._f301f_(_f25f5_._eb3_));
						if (p.unit is _c171_._c184_) p.ChangeUnit(FTConvert._f307f_(_f260a_._ef7_));
						if (p.unit is _c171_._c18d_) p.ChangeUnit(FTConvert._f30a9_(_f260f_._e108_));
						if (p.unit is _c171_._c18f_) p.ChangeUnit(FTConvert._f30b5_(_f2611_._e10e_));
						if (p.unit is _c171_._c190_) p.ChangeUnit(FTConvert._f30bb_(_f2612_._e111_));
					}
				}
				/// <summary>
				/// An unknown tag, null included, gives Variable.
				/// </summary>
				public void SetKind(string tag_str)
				{
					// the kinds by the file format's element keys (the reader passes the element name)
					if (tag_str == _c1eb_._f35e8_) _f2d7d_ = _f2d7c_.Output;
					else if (tag_str == _c1eb_._f35dd_) _f2d7d_ = _f2d7c_._e1a8_;
					else if (tag_str == _c1eb_._f35de_) _f2d7d_ = _f2d7c_.Static;
					else if (tag_str == _c1eb_._f35dc_) _f2d7d_ = _f2d7c_._e1a7_;
					else if (tag_str == _c1eb_._f35e7_) _f2d7d_ = _f2d7c_.State;
					else _f2d7d_ = _f2d7c_.Variable;
				}
			}

			/// <summary>
			/// Editor description for one parameter: a real parameter gets a slider; others get
			/// radio buttons when the style text is "radio-button" and a combo box otherwise, with
			/// their allowed values, names, and the events to enable or disable per value.
			/// </summary>
			public class _c198_
			{
				public enum Style
				{
					Slider,
					RadioButton,
					ComboBox,
				}
				public _c194_ param;
				public int[] range;
				public string[] names;
				public Dictionary<int, List<string>> enable_events,
					disable_events;
				public Style style;

				public _c198_(FTParameterReal p)
				{
					param = p;
					style = Style.Slider;
				}
				public _c198_(_c194_ p, int[] r, string[] n, string[] enable, string[] disable, string s)
				{
					param = p;
					range = r;
					names = n;
					enable_events = ParseValueEvents(enable);
					disable_events = ParseValueEvents(disable);
					style = s == "radio-button" ? Style.RadioButton : Style.ComboBox;
				}
				/// <summary>
				/// Each entry reads "value:name,name", the value being true or false (1 or 0) or an
				/// integer. Example ["1:a,b", "false:c"] gives {1: [a, b], 0: [c]}. Entries without
				/// exactly one colon are skipped; a non-numeric value makes int.Parse throw, and
				/// the whole result is cleared, not just that entry.
				/// </summary>
				public static Dictionary<int, List<string>> ParseValueEvents(string[] action)
				{
					Dictionary<int, List<string>> ret = new Dictionary<int, List<string>>();
					if (action != null)
					{
						try
						{
							foreach (string ss in action)
							{
								string[] p_v = ss.Split(":".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
								if (p_v.Length == 2)
								{
									int v = 0;
									bool b;
									if (bool.TryParse(p_v[0], out b)) v = b ? 1 : 0;
									else v = int.Parse(p_v[0]);
									string[] ll = p_v[1].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
									if (ll.Length > 0)
									{
										foreach (string l in ll)
										{
											if (!ret.ContainsKey(v)) ret.Add(v, new List<string>());
											ret[v].Add(l);
										}
									}
								}
							}
						}
						catch { ret.Clear(); }
					}
					return ret;
				}
			}

			/// <summary>
			/// Real parameter: real_val, min, max, slider limits, start and recommended values all
			/// stay in the model unit _f4f5_, while `unit` is the display unit. Setters taking a
			/// unit string first make it the display unit and convert the number into the model
			/// unit.
			/// </summary>
			public class FTParameterReal : _c194_
			{
				private double real_val;
				private double previous_real_val;
				private double min;
				private double max;
				private double slider_min;
				private double slider_max;
				private double real_start_val;
				public static NumberFormatInfo NumberFormat = new CultureInfo("en-US", false).NumberFormat;
				private double last_changed_val;
				private long last_time_added;
				public int _f2dea_;
				// recommended value in model units (set when the parameter has one, see _f2d84_)
				private double recommended_val;
				/// <summary>
				/// Without a unit string the number is taken as a model value; with one it is
				/// converted like the other setters.
				/// </summary>
				public void _f2dec_(double val) { recommended_val = val; }
				public void _f2dec_(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str)) { unit.SetUnit(unit_str); val = unit.Convert(val, _f4f5_); }
					recommended_val = val;
				}
				/// <summary>
				/// Prints the recommended value by the rules of _f2def_(value, decimals); the
				/// parameterless form passes -1, which gives general format.
				/// </summary>
				public string _f2dee_() { return _f2dee_(-1); }
				public string _f2dee_(int decimals) { return _f2def_(recommended_val, decimals); }
				public FTParameterReal(string slotName, string old_slot_name, double val, double min_val, double max_val, double start_val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					real_val = val; min = slider_min = min_val; max = slider_max = max_val; real_start_val = start_val;
					HasStartValue = true;
				}
				public FTParameterReal(string slotName, string old_slot_name, double val, double min_val, double max_val)
				{
					if (slotName == "F_Extern") name = slotName;
					name = slotName; _f2d7e_ = old_slot_name;
					real_val = val; min = slider_min = min_val; max = slider_max = max_val;
				}
				/// <summary>
				/// True when the value differs from the one saved by the last setter or
				/// ResetChanged; the comparison is exact, with no tolerance.
				/// </summary>
				public override bool HasChanged()
				{
					try { if (real_val != previous_real_val) return true; }
					catch { }
					return false;
				}
				public override void ResetChanged()
				{
					try { previous_real_val = real_val; }
					catch { }
				}
				/// <summary>
				/// Equal only when both are real parameters with the same unit class and unit
				/// string and exactly the same model value.
				/// </summary>
				public override bool ValueEqual(_c194_ p)
				{
					try
					{
						if (p is FTParameterReal && unit.GetType() == p.unit.GetType())
						{
							FTParameterReal p_ = (FTParameterReal)p;
							if (real_val != p_.real_val || unit.GetUnitString() != p_.unit.GetUnitString()) return false;
							return true;
						}
					}
					catch { }
					return false;
				}
				/// <summary>
				/// Copies value and display unit from another real parameter of the same unit
				/// class; returns false when nothing differs or the types do not match.
				/// </summary>
				public override bool SetValue(_c194_ p)
				{
					try
					{
						if (p is FTParameterReal && unit.GetType() == p.unit.GetType())
						{
							FTParameterReal p_ = (FTParameterReal)p;
							if (real_val != p_.real_val || unit.GetUnitString() != p_.unit.GetUnitString())
							{
								previous_real_val = real_val;
								real_val = p_.real_val;
								unit.SetUnit(p_.unit.GetUnitString());
								return true;
							}
						}
					}
					catch { }
					return false;
				}
				/// <summary>
				/// For recorded parameters (sampleIndex &gt;= 0) the series is replaced by an empty
				/// one at 10 per second, or dropped when SharedResources.NoDiagramSamples is set.
				/// The start value goes into current and previous value alike, so HasChanged is
				/// false afterwards; true is returned only when the value moved.
				/// </summary>
				public override bool Reset()
				{
					if (sampleIndex >= 0)
					{
						if (Samples != null) { Samples.Dispose(); Samples = null; }
						if (!SharedResources.NoDiagramSamples) Samples = new _c196_(SamplesPerSecond());
					}

					if (HasStartValue)
					{
						if (!FTCompare._f2c54_(real_val, real_start_val))
						{
							real_val = previous_real_val = real_start_val;
							return true;
						}
					}
					return false;
				}
				/// <summary>
				/// The current value is read in the new unit and written back with that unit, which
				/// converts it into the model unit again, so real_val stays the same up to rounding
				/// and only the display unit changes. Returns true also when the unit was already
				/// the same.
				/// </summary>
				public override bool ChangeUnit(string unit_str)
				{
					try
					{
						if (unit.GetUnitString() != unit_str) SetValue(GetValue(unit_str), unit_str);
						return true;
					}
					catch { }
					return false;
				}

				/// <summary>
				/// Records the current value into the series at the given time. The change test
				/// runs before previous_real_val is overwritten, so each call sees the change since
				/// the last refresh or setter.
				/// </summary>
				public override void RefreshValue(double time)
				{
					bool changed = !FTCompare._f2c54_(previous_real_val, real_val);
					previous_real_val = real_val;
					if (Samples != null)
					{
						// When the value is unchanged and a latency is set, _f20b9_ closer
						// together than latency milliseconds are skipped. A tick is 100 ns, so
						// latency * 10000 converts milliseconds to ticks.
						if (!changed && Samples.Count >= 1 && _f2dea_ != 0)
							if ((System.DateTime.Now.Ticks - last_time_added) <= _f2dea_ * 10000L)
								return;
						if (_f2dea_ > 0) last_time_added = System.DateTime.Now.Ticks;
						_f2ddb_(time, real_val);
					}
				}

				override public bool SetValue(double val)
				{
					bool changed = !FTCompare._f2c54_(real_val, val);
					previous_real_val = real_val;
					real_val = val;
					return changed;
				}
				/// <summary>
				/// Change is judged against last_changed_val, the last value accepted as a change,
				/// not against the previous value, and any time below 0.01 s counts as a change. A
				/// sample is recorded on a change, for the first sample, without latency, or once
				/// the latency has passed since the last recorded one.
				/// </summary>
				override public bool SetValue(double time, double val)
				{
					bool changed = time < 0.01 || !FTCompare._f2c54_(last_changed_val, val);
					if (changed) last_changed_val = val;
					previous_real_val = real_val;
					real_val = val;
					if (Samples != null)
					{
						if (changed || Samples.Count < 1 || _f2dea_ == 0 || (System.DateTime.Now.Ticks - last_time_added) > _f2dea_ * 10000L)
						{
							if (_f2dea_ > 0) last_time_added = System.DateTime.Now.Ticks;
							_f2ddb_(time, val);
						}
					}
					return changed;
				}
				override public bool SetValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						// The value is converted from the given display unit into the model unit
						// (_f4f5_) before it is stored. real_val is always kept in model units.
						val = unit.Convert(val, _f4f5_);
					}
					bool changed = !FTCompare._f2c54_(real_val, val);
					previous_real_val = real_val;
					real_val = val;
					return changed;
				}
				override public bool SetValue(int val, string unit_str)
				{
					return SetValue((double)val, unit_str);
				}

				public override void SetValue(string text, string unit_str)
				{
					try { SetValue(double.Parse(text.Replace(',', '.'), NumberFormat), unit_str); }
					catch { }
				}
				/// <summary>
				/// A second value kept beside real_val in model units; GetExtValueString shows it
				/// when UseExtValue is set.
				/// </summary>
				private double ext_value;
				public void SetExtValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						val = unit.Convert(val, _f4f5_);
					}
					ext_value = val;
				}
				public void SetExtValue(double val)
				{
					ext_value = val;
				}
				override public bool SetMinValue(double val)
				{
					bool changed = !FTCompare._f2c54_(min, val);
					min = val;
					return changed;
				}
				override public bool SetMinValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						val = unit.Convert(val, _f4f5_);
					}
					bool changed = !FTCompare._f2c54_(min, val);
					min = val;
					return changed;
				}
				override public bool SetSliderMinValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						val = unit.Convert(val, _f4f5_);
					}
					bool changed = !FTCompare._f2c54_(slider_min, val);
					slider_min = val;
					return changed;
				}
				override public bool SetMaxValue(double val)
				{
					bool changed = !FTCompare._f2c54_(max, val);
					max = val;
					return changed;
				}
				override public bool SetMaxValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						val = unit.Convert(val, _f4f5_);
					}
					bool changed = !FTCompare._f2c54_(max, val);
					max = val;
					return changed;
				}
				override public bool SetSliderMaxValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						val = unit.Convert(val, _f4f5_);
					}
					bool changed = !FTCompare._f2c54_(slider_max, val);
					slider_max = val;
					return changed;
				}
				override public bool SetStartValue(double val)
				{
					bool changed = !FTCompare._f2c54_(real_start_val, val);
					real_start_val = val;
					return changed;
				}
				override public bool SetStartValue(double val, string unit_str)
				{
					if (!string.IsNullOrEmpty(unit_str))
					{
						unit.SetUnit(unit_str);
						val = unit.Convert(val, _f4f5_);
					}
					bool changed = !FTCompare._f2c54_(real_start_val, val);
					real_start_val = val;
					return changed;
				}
				/// <summary>
				/// Converts to the display unit, rounds to 4 decimals above 1 in size and to 14
				/// below, and prints 5 significant digits, retrying with 8 when that gives exponent
				/// notation. Example: 123456.789 prints "1.2346E+05" at G5, so "123456.79" from G8
				/// is used.
				/// </summary>
				override public string _f2def_()
				{
					double val = _f4f5_.Convert(real_val, unit);
					if (Math.Abs(val) > 1) val = Math.Round(val, 4);
					else val = Math.Round(val, 14);
					string result = string.Format(NumberFormat, "{0:G5}", val);
					if (result.Contains("E"))
					{
						string result_ = string.Format(NumberFormat, "{0:G8}", val);
						if (!result_.Contains("E")) result = result_;
					}
					return result;
				}
				public string GetExtValueString()
				{
					if (!UseExtValue) return _f2def_();
					double val = _f4f5_.Convert(ext_value, unit);
					if (Math.Abs(val) > 1) val = Math.Round(val, 4);
					else val = Math.Round(val, 14);
					string result = string.Format(NumberFormat, "{0:G5}", val);
					if (result.Contains("E"))
					{
						string result_ = string.Format(NumberFormat, "{0:G8}", val);
						if (!result_.Contains("E")) result = result_;
					}
					return result;
				}
				/// <summary>
				/// decimals -30 picks precision by size: 42.7 gives "43", 3.14159 gives "3.1",
				/// 0.04567 gives "0.05". Other negative values use general format. A non-negative
				/// value counts significant digits minus one: decimals 2 turns 3.14159 into "3.14"
				/// but 123.456 into "123".
				/// </summary>
				private string _f2def_(double value, int decimals)
				{
					double val = _f4f5_.Convert(value, unit);
					if (decimals < 0)
					{
						if (decimals == -30)
						{
							if (Math.Abs(val) >= 10) return string.Format(NumberFormat, "{0:G}", Math.Round(val));
							else if (Math.Abs(val) >= 1) return string.Format(NumberFormat, "{0:F1}", Math.Round(val, 1));
							else return string.Format(NumberFormat, "{0:F2}", Math.Round(val, 2));
						}
						else if (decimals == -40) return string.Format(NumberFormat, "{0:x}", Math.Round(val));
						else if (decimals == -41) return string.Format(NumberFormat, "{0:X}", Math.Round(val));
						else return string.Format(NumberFormat, "{0:G}", val);
					}
					// Values at or below 10^-decimals in size are not rounded to that many
					// decimals, so small values keep their digits: 0.004 with decimals 2 prints
					// "0.004" rather than "0".
					if (Math.Abs(val) > Math.Pow(10, -decimals)) val = Math.Round(val, decimals);
					val = Math.Round(val, Math.Max(14, decimals + 1));
					string result = string.Format(NumberFormat, "{0:G" + (decimals + 1) + "}", val);
					if (result.Contains("E"))
					{
						string result_ = string.Format(NumberFormat, "{0:G" + (decimals + 4) + "}", Math.Round(val, decimals + 5));
						if (!result_.Contains("E")) result = result_;
					}
					return result;
				}
				public override string _f2def_(int decimals)
				{
					return _f2def_(real_val, decimals);
				}
				public string GetExtValueString(int decimals)
				{
					return _f2def_(ext_value, decimals);
				}
				/// <summary>
				/// Rounds to decimals and prints the unrounded value with up to that many optional
				/// digits. Special texts: "0" below 1e-7, and "&lt;0" or "&gt;0" when a nonzero
				/// value rounds to zero. With decimals 2, 3.14159 gives "3.14", 2.5 gives "2.5" and
				/// 0.004 gives "&gt;0". Negative decimals defer to
				/// GetMeasuringInstrumentValueString.
				/// </summary>
				public override string GetQVValueString(int decimals)
				{
					try
					{
						double converted_ = _f4f5_.Convert(real_val, unit);
						if (decimals < 0)
							return GetMeasuringInstrumentValueString(decimals);
						double converted = Math.Round(converted_, decimals);
						string val_str;
						if (Math.Abs(converted_) < 0.0000001)
							val_str = "0";
						else if (converted == 0 && converted_ < 0)
							val_str = "<0";
						else if (converted == 0 && converted_ > 0)
							val_str = ">0";
						else
						{
							string format = "{0:#########0";
							if (decimals > 0)
							{
								format += ".";
								for (int i = 0; i < decimals; i++) format += "#";
							}
							format += "}";
							val_str = string.Format(NumberFormat, format, converted_);
						}
						return val_str;
					}
					catch { }
					return _f2def_(decimals);
				}

				/// <summary>
				/// For non-negative decimals the count covers all digits: the integer digit count,
				/// ceil(log10 |value|), is subtracted. With decimals 4, 123.456 has 3 integer
				/// digits and prints "123.5", while 0.5 keeps F4, "0.5000". Above 12 integer digits
				/// general format is used. The zero threshold here is 1e-8, against 1e-7 in
				/// GetQVValueString.
				/// </summary>
				public override string GetMeasuringInstrumentValueString(int decimals)
				{
					string val_str;
					try
					{
						double converted_ = _f4f5_.Convert(real_val, unit);

						if (decimals < 0)
						{
							if (decimals == -30)
							{
								if (Math.Abs(converted_) >= 10) val_str = string.Format(NumberFormat, "{0:G}", Math.Round(converted_));
								else if (Math.Abs(converted_) >= 1) val_str = string.Format(NumberFormat, "{0:F1}", Math.Round(converted_, 1));
								else val_str = string.Format(NumberFormat, "{0:F2}", Math.Round(converted_, 2));
							}
							else if (decimals == -40) val_str = string.Format(NumberFormat, "{0:x}", Math.Round(converted_));
							else if (decimals == -41) val_str = string.Format(NumberFormat, "{0:X}", Math.Round(converted_));
							else val_str = string.Format(NumberFormat, "{0:G}", converted_);

						}
						else
						{
							double converted = Math.Round(converted_, decimals);
							if (Math.Abs(converted_) < 0.00000001)
								val_str = "0";
							else if (converted == 0 && converted_ < 0)
								val_str = "<0";
							else if (converted == 0 && converted_ > 0)
								val_str = ">0";
							else
							{
								int exp = (int)Math.Ceiling(Math.Log10(Math.Abs(converted)));
								if (exp > 12) val_str = string.Format(NumberFormat, "{0:G" + decimals + "}", converted_);
								else
								{
									if (exp < 0) exp = 0;
									decimals -= exp;
									if (decimals < 0) decimals = 0;
									val_str = string.Format(NumberFormat, "{0:F" + decimals + "}", converted_);
								}
							}
						}
						return val_str;
					}
					catch { }
					return _f2def_(decimals);
				}
				/// <summary>
				/// Prints the model-unit value without conversion; with decimals it follows the
				/// significant-digit rule of _f2def_(value, decimals).
				/// </summary>
				public override string GetMoUnitValueString(int decimals)
				{
					if (decimals < 0)
						return string.Format(NumberFormat, "{0:G}", real_val);
					else
					{
						double val = real_val;
						if (Math.Abs(val) > Math.Pow(10, -decimals)) val = Math.Round(val, decimals);
						return string.Format(NumberFormat, "{0:G" + (decimals + 1) + "}", val, decimals);
					}
				}
				public override string GetMinMaxString(string unit_str)
				{
					return GetMinMaxString(unit_str, -1);
				}
				/// <summary>
				/// min and max are converted from the model unit into unit_str and printed as "a ..
				/// b", with 8 significant digits by default or decimals + 1.
				/// </summary>
				public override string GetMinMaxString(string unit_str, int decimals)
				{
					bool HideAnyUnits = false;
					string ret;
					if (decimals < 0)
						ret = string.Format(NumberFormat, "{0:G8} .. {1:G8}", _f4f5_.GetUnitValue(min, unit_str), _f4f5_.GetUnitValue(max, unit_str));
					else
						ret = string.Format(NumberFormat, "{0:G" + (decimals + 1) + "} .. {1:G" + (decimals + 1) + "}", _f4f5_.GetUnitValue(min, unit_str), _f4f5_.GetUnitValue(max, unit_str));
					if (HideAnyUnits) ret = "(" + ret + " " + unit_str + ")";
					return ret;
				}
				public override string GetSliderMinString(string unit_str, int decimals)
				{
					if (decimals < 0)
						return string.Format(NumberFormat, "{0:G}", _f4f5_.GetUnitValue(slider_min, unit_str));
					else
						return string.Format(NumberFormat, "{0:G" + (decimals + 1) + "}", Math.Round(_f4f5_.GetUnitValue(slider_min, unit_str), decimals));
				}
				public override string GetSliderMaxString(string unit_str, int decimals)
				{
					if (decimals < 0)
						return string.Format(NumberFormat, "{0:G}", _f4f5_.GetUnitValue(slider_max, unit_str));
					else
						return string.Format(NumberFormat, "{0:G" + (decimals + 1) + "}", Math.Round(_f4f5_.GetUnitValue(slider_max, unit_str), decimals));
				}
				public override double GetMoUnitValue()
				{
					return real_val;
				}
				/// <summary>
				/// An empty or null unit string returns the model value; otherwise the value is
				/// converted from the model unit into the named unit. The getters below follow the
				/// same rule.
				/// </summary>
				public override double GetValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return real_val;
					return _f4f5_.GetUnitValue(real_val, unit_str);
				}
				public override double GetPreviousValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return previous_real_val;
					return _f4f5_.GetUnitValue(previous_real_val, unit_str);
				}
				public override double GetMoUnitMinValue()
				{
					return min;
				}
				public override double GetMinValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return min;
					return _f4f5_.GetUnitValue(min, unit_str);
				}
				public override double GetMoUnitMaxValue()
				{
					return max;
				}
				public override double GetMaxValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return max;
					return _f4f5_.GetUnitValue(max, unit_str);
				}
				public override double GetSliderMoUnitMinValue()
				{
					return slider_min;
				}
				public override double GetSliderMinValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return slider_min;
					return _f4f5_.GetUnitValue(slider_min, unit_str);
				}
				public override double GetSliderMoUnitMaxValue()
				{
					return slider_max;
				}
				public override double GetSliderMaxValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return slider_max;
					return _f4f5_.GetUnitValue(slider_max, unit_str);
				}
			}
			/// <summary>
			/// Integer parameter whose value is stored without unit conversion. pending is set by
			/// the untimed setters on a change; the next timed record first writes the previous
			/// value just before the new time, so the history shows a step rather than a ramp.
			/// </summary>
			public class FTParameterInt : _c194_
			{
				public int _f2de3_ = 0;
				public int min = 0;
				public int max = 0;
				public int slider_min = 0;
				public int slider_max = 0;
				public int int_start_val = 0;
				public int previous_int_val = 0;
				public bool pending;
				public FTParameterInt(string slotName, string old_slot_name, int val, int min_val, int max_val, int start_val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					_f2de3_ = val; min = slider_min = min_val; max = slider_max = max_val; int_start_val = start_val;
					HasStartValue = true;
				}
				public FTParameterInt(string slotName, string old_slot_name, int val, int min_val, int max_val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					_f2de3_ = val; min = slider_min = min_val; max = slider_max = max_val;
				}
				public override bool Reset()
				{
					if (sampleIndex >= 0)
					{
						if (Samples != null) { Samples.Dispose(); Samples = null; }
						if (!SharedResources.NoDiagramSamples) Samples = new _c196_(SamplesPerSecond());
					}

					if (HasStartValue) if (_f2de3_ != int_start_val)
						{
							_f2de3_ = previous_int_val = int_start_val;
							return true;
						}
					return false;
				}
				/// <summary>
				/// Example: a value set from 0 to 1 without a time and refreshed at t = 2 records 0
				/// at 2 − 1e-9 and 1 at 2.
				/// </summary>
				public override void RefreshValue(double time)
				{
					if (pending)
					{
						pending = false;
						if (Samples != null && time > 0.000000001) _f2ddb_(time - 0.000000001, previous_int_val);
					}
					previous_int_val = _f2de3_;
					if (Samples != null) _f2ddb_(time, _f2de3_);
				}
				public override bool HasChanged()
				{
					try { if (_f2de3_ != previous_int_val) return true; }
					catch { }
					return false;
				}
				public override void ResetChanged()
				{
					try { previous_int_val = _f2de3_; }
					catch { }
				}
				public override bool ValueEqual(_c194_ p)
				{
					try
					{
						if (p is FTParameterInt && unit.GetType() == p.unit.GetType())
						{
							FTParameterInt p_ = (FTParameterInt)p;
							if (_f2de3_ != p_._f2de3_ || unit.GetUnitString() != p_.unit.GetUnitString()) return false;
							return true;
						}
					}
					catch { }
					return false;
				}
				public override bool SetValue(_c194_ p)
				{
					try
					{
						if (p is FTParameterInt && unit.GetType() == p.unit.GetType())
						{
							FTParameterInt p_ = (FTParameterInt)p;
							if (_f2de3_ != p_._f2de3_ || unit.GetUnitString() != p_.unit.GetUnitString())
							{
								previous_int_val = _f2de3_;
								_f2de3_ = p_._f2de3_;
								unit.SetUnit(p_.unit.GetUnitString());
								return true;
							}
						}
					}
					catch { }
					return false;
				}
				/// <summary>
				/// Timed set: a pending edge from an earlier untimed set is written first, then the
				/// old value at time − 1e-9, then the new value at time. Times of 1e-9 or less skip
				/// the edges, and a time below 0.01 always counts as a change.
				/// </summary>
				public override bool SetValue(double time, int val)
				{
					bool changed = time < 0.01 || _f2de3_ != val;
					if (pending)
					{
						pending = false;
						if (Samples != null && time > 0.000000001) _f2ddb_(time - 0.000000001, previous_int_val);
					}
					previous_int_val = _f2de3_;
					_f2de3_ = val;

					if (Samples != null)
					{
						if (changed && time > 0.000000001) _f2ddb_(time - 0.000000001, previous_int_val);
						_f2ddb_(time, val);
					}
					return changed;
				}
				/// <summary>
				/// The number is stored as given; unit_str only replaces the display unit and
				/// converts nothing.
				/// </summary>
				override public bool SetValue(int val, string unit_str)
				{
					bool changed = _f2de3_ != val;
					unit.SetUnit(unit_str);
					previous_int_val = _f2de3_;
					_f2de3_ = val;
					if (changed) pending = true;
					return changed;
				}
				override public bool SetValue(int val)
				{
					bool changed = _f2de3_ != val;
					previous_int_val = _f2de3_;
					_f2de3_ = val;
					if (changed) pending = true;
					return changed;
				}
				/// <summary>
				/// Rounds with Math.Round's default to-even rule: 2.5 becomes 2 and 3.5 becomes 4.
				/// </summary>
				override public bool SetValue(double val, string unit_str)
				{
					int val_ = (int)Math.Round(val);
					bool changed = _f2de3_ != val_;
					unit.SetUnit(unit_str);
					previous_int_val = _f2de3_;
					_f2de3_ = val_;
					if (changed) pending = true;
					return changed;
				}


				override public bool SetValue(double val)
				{
					int val_ = (int)Math.Round(val);
					bool changed = _f2de3_ != val_;
					previous_int_val = _f2de3_;
					_f2de3_ = val_;
					if (changed) pending = true;
					return changed;
				}

				public override void SetValue(string text, string unit_str)
				{
					try { SetValue(int.Parse(text), unit_str); }
					catch { }
				}
				public override string _f2def_()
				{
					return _f2de3_.ToString();
				}
				public override string _f2def_(int decimals)
				{
					if (decimals == -40) return string.Format("{0:x}", _f2de3_);
					else if (decimals == -41) return string.Format("{0:X}", _f2de3_);
					else return _f2de3_.ToString();
				}
				public override double GetValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return _f2de3_;
					return unit.GetUnitValue(_f2de3_, unit_str);
				}
				public override double GetPreviousValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return previous_int_val;
					return unit.GetUnitValue(previous_int_val, unit_str);
				}

				public override string GetMinMaxString(string unit_str, int decimals)
				{
					return GetMinMaxString(unit_str);
				}
				/// <summary>
				/// Prints "(min .. max)" as model numbers; unit and decimals are ignored.
				/// </summary>
				public override string GetMinMaxString(string unit_str)
				{
					return string.Format("({0:D} .. {1:D})", min, max);
				}
				public override double GetMoUnitMinValue()
				{
					return min;
				}
				public override double GetMinValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return min;
					return _f4f5_.GetUnitValue(min, unit_str);
				}
				public override double GetMoUnitMaxValue()
				{
					return max;
				}
				public override double GetMaxValue(string unit_str)
				{
					if (string.IsNullOrEmpty(unit_str)) return max;
					return _f4f5_.GetUnitValue(max, unit_str);
				}
			}
			/// <summary>
			/// Text parameter. Integer setters map a number to text: the first mo_value_mapping key
			/// whose value equals it, the text staying unchanged when none does; without a mapping
			/// 0 gives "OPEN" and any other number "CLOSED".
			/// </summary>
			public class _c199_ : _c194_
			{
				public string _f2df7_ = "";
				public string string_start_val;

				public _c199_(string slotName, string old_slot_name, string val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					_f2df7_ = val;
				}
				public _c199_(string slotName, string old_slot_name, string val, string start_val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					_f2df7_ = val;
					string_start_val = start_val;
					HasStartValue = true;
				}
				public override bool Reset()
				{
					if (sampleIndex >= 0)
					{
						if (Samples != null) { Samples.Dispose(); Samples = null; }
						if (!SharedResources.NoDiagramSamples) Samples = new _c196_(SamplesPerSecond());
					}

					if (HasStartValue) if (_f2df7_ != string_start_val)
						{
							_f2df7_ = string_start_val;
							return true;
						}
					return false;
				}

				public override void RefreshValue(double time)
				{
					SetValue(time, _f2df7_);
				}

				override public bool SetValue(string val)
				{
					if (_f2df7_ != val)
					{
						_f2df7_ = val;
						return true;
					}
					return false;
				}
				override public bool SetValue(int val, string unit_str)
				{
					string old_val = _f2df7_;
					if (mo_value_mapping != null)
					{
						foreach (string nm in mo_value_mapping.Keys)
							if (mo_value_mapping[nm] == val) { _f2df7_ = nm; break; }
					}
					else _f2df7_ = (val == 0) ? "OPEN" : "CLOSED";
					return old_val != _f2df7_;
				}
				/// <summary>
				/// Like the untimed variant, but the number, not the text, is recorded into the
				/// series.
				/// </summary>
				override public bool SetValue(double time, int val)
				{
					string old_val = _f2df7_;
					if (mo_value_mapping != null)
					{
						foreach (string nm in mo_value_mapping.Keys)
							if (mo_value_mapping[nm] == val) { _f2df7_ = nm; break; }
					}
					else _f2df7_ = (val == 0) ? "OPEN" : "CLOSED";
					if (Samples != null) _f2ddb_(time, val);
					return old_val != _f2df7_;
				}
				/// <summary>
				/// Replaces the text directly; the unit is ignored and no change is reported.
				/// </summary>
				public override void SetValue(string text, string unit_str)
				{
					_f2df7_ = text;
				}
				public override string _f2def_()
				{
					return _f2df7_;
				}
			}
			/// <summary>
			/// Boolean parameter; its series records it as 0 and 1.
			/// </summary>
			public class _c19a_ : _c194_
			{
				public bool _f2de2_ = false;
				public bool bool_start_val;

				public _c19a_(string slotName, string old_slot_name, bool val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					_f2de2_ = val;
				}
				public _c19a_(string slotName, string old_slot_name, bool val, bool start_val)
				{
					name = slotName; _f2d7e_ = old_slot_name;
					_f2de2_ = val;
					bool_start_val = start_val;
					HasStartValue = true;
				}
				public bool IsSet()
				{
					return _f2de2_;
				}
				public override bool Reset()
				{
					if (sampleIndex >= 0)
					{
						if (Samples != null) { Samples.Dispose(); Samples = null; }
						if (!SharedResources.NoDiagramSamples) Samples = new _c196_(SamplesPerSecond());
					}

					if (HasStartValue) if (_f2de2_ != bool_start_val)
						{
							_f2de2_ = bool_start_val;
							return true;
						}
					return false;
				}
				override public bool SetValue(bool val)
				{
					bool changed = _f2de2_ != val;
					_f2de2_ = val;
					return changed;
				}
				/// <summary>
				/// A change writes the old state at time − 1e-9 before the new one, so the history
				/// shows a vertical edge; a time below 0.01 always counts as a change.
				/// </summary>
				override public bool SetValue(double time, bool val)
				{
					bool changed = time < 0.01 || _f2de2_ != val;
					bool previous_val = _f2de2_;
					_f2de2_ = val;

					if (Samples != null)
					{
						if (changed && time > 0.000000001) _f2ddb_(time - 0.000000001, previous_val ? 1 : 0);
						_f2ddb_(time, val ? 1 : 0);
					}
					return changed;
				}
				public override void SetValue(string text, string unit_str)
				{
					try { SetValue(bool.Parse(text)); }
					catch { }
				}
				public override string _f2def_()
				{
					return _f2de2_.ToString();
				}
			}
			/// <summary>
			/// A named slot holding an untyped value list, with `type` saying how to read it. The
			/// typed accessors cast values[0]; their setters reuse the list when it holds exactly
			/// one entry and otherwise clear it and add the new value.
			/// </summary>
			public class _c19b_
			{
				public enum SlotType
				{
					INT,
					FLOAT,
					STRING,
					BOOLEAN,
					SYMBOL,
					OBJECT
				}
				public string name;
				public SlotType type;
				public System.Collections.ArrayList values = new System.Collections.ArrayList();
				public int IntValue { get { return (int)values[0]; } set { if (values.Count == 1) values[0] = value; else { values.Clear(); values.Add(value); } } }
				public double DoubleValue { get { return (double)values[0]; } set { if (values.Count == 1) values[0] = value; else { values.Clear(); values.Add(value); } } }
				public string StringValue { get { return (string)values[0]; } set { if (values.Count == 1) values[0] = value; else { values.Clear(); values.Add(value); } } }
				public bool BoolValue { get { return (bool)values[0]; } set { if (values.Count == 1) values[0] = value; else { values.Clear(); values.Add(value); } } }
				public _c167_ ComponentTypeValue { get { return (_c167_)values[0]; } set { if (values.Count == 1) values[0] = value; else { values.Clear(); values.Add(value); } } }
				public _c19b_(string slotName)
				{
					name = slotName;
				}
			}

			/// <summary>
			/// Shared by all types: each parameter that is given a sample series is added here
			/// under a lock on this dictionary; it serves as a set, every added value being true.
			/// </summary>
			public static Dictionary<_c194_, bool> GlobalAllParameters = new Dictionary<_c194_, bool>();
			#endregion
			#region Values

			/// <summary>
			/// The model unit is set before SetValue so the conversion from unit_str targets it;
			/// value, min and max are then converted from unit_str into that unit. An empty
			/// unit_str leaves `unit` as it was and stores the numbers unconverted.
			/// </summary>
			public FTParameterReal AddParameter(string paramName, string old_param_name, string unit_str, string mo_unit_str, double value, double min, double max)
			{
				FTParameterReal p = GetRealParameter(paramName, old_param_name, true);
				if (!string.IsNullOrEmpty(mo_unit_str)) p._f4f5_ = _c171_.GetParameterUnit(mo_unit_str);
				if (!string.IsNullOrEmpty(unit_str)) p.unit = _c171_.GetParameterUnit(unit_str);
				p.SetValue(value, unit_str);
				p.SetMinValue(min, unit_str);
				p.SetMaxValue(max, unit_str);
				return p;
			}
			public FTParameterReal AddParameter(string paramName, string old_param_name, string unit_str, string mo_unit_str, double value, double min, double max, double start_value)
			{
				FTParameterReal p = GetRealParameter(paramName, old_param_name, true);
				if (!string.IsNullOrEmpty(mo_unit_str)) p._f4f5_ = _c171_.GetParameterUnit(mo_unit_str);
				if (!string.IsNullOrEmpty(unit_str)) p.unit = _c171_.GetParameterUnit(unit_str);
				p.SetValue(value, unit_str);
				p.SetMinValue(min, unit_str);
				p.SetMaxValue(max, unit_str);
				p.SetStartValue(start_value, unit_str);
				p.HasStartValue = true;
				return p;
			}
			/// <summary>
			/// Integer values go straight into the fields, bypassing SetValue, so pending and
			/// previous_int_val stay as they were.
			/// </summary>
			public FTParameterInt AddParameter(string paramName, string old_param_name, int value, int min, int max)
			{
				FTParameterInt p = GetIntParameter(paramName, old_param_name, true);
				p._f2de3_ = value;
				p.min = min;
				p.max = max;
				return p;
			}
			public FTParameterInt AddParameter(string paramName, string old_param_name, int value, int min, int max, int start_value)
			{
				FTParameterInt p = GetIntParameter(paramName, old_param_name, true);
				p._f2de3_ = value;
				p.min = min;
				p.max = max;
				p.int_start_val = start_value;
				p.HasStartValue = true;
				return p;
			}
			public _c199_ AddParameter(string paramName, string old_param_name, string value)
			{
				_c199_ p = GetStringParameter(paramName, old_param_name, true);
				p._f2df7_ = value;
				return p;
			}
			public _c199_ AddParameter(string paramName, string old_param_name, string value, string start_value)
			{
				_c199_ p = GetStringParameter(paramName, old_param_name, true);
				p._f2df7_ = value;
				p.string_start_val = start_value;
				p.HasStartValue = true;
				return p;
			}
			public _c19a_ AddParameter(string paramName, string old_param_name, bool value)
			{
				_c19a_ p = GetBoolParameter(paramName, old_param_name, true);
				p._f2de2_ = value;
				return p;
			}
			public _c19a_ AddParameter(string paramName, string old_param_name, bool value, bool start_value)
			{
				_c19a_ p = GetBoolParameter(paramName, old_param_name, true);
				p._f2de2_ = value;
				p.bool_start_val = start_value;
				p.HasStartValue = true;
				return p;
			}

			#endregion
		}

		/// <summary>
		/// A text entry tied to a component type, a list of model types and a condition; its
		/// display text is translated through SharedResources.TransProg.
		/// </summary>
		public class _c19c_
		{
			public string componentType;
			public List<string> moTypes;
			public string text;
			public string condition;
			public _c19c_(string ct, List<string> mo, string txt, string cd)
			{
				componentType = ct; moTypes = mo; text = txt; condition = cd;
			}
			public override string ToString()
			{
				return SharedResources.TransProg(text);
			}
		}

		/// <summary>
		/// A snapshot copy of the registered nodes; a failure yields an empty array rather than
		/// null.
		/// </summary>
		public _c167_[] ComponentTypes
		{
			get
			{
				try
				{
					_c167_[] l = new _c167_[types.Count];
					types.Values.CopyTo(l, 0);
					return l;
				}
				catch { }
				return new _c167_[] { };
			}
		}
		public bool _f2e0a_ { get { if (types != null) return types.Count > 0; return false; } }
		public List<_c19c_> _f2d1b_ = new List<_c19c_>();
		public _c167_ root = new _c167_("root", null);
		private Dictionary<string, _c167_> types = new Dictionary<string, _c167_>();
		/// <summary>
		/// Finds or creates the node for ident below father. A stored node is returned only when
		/// its version is at least the requested one; otherwise create true builds a new node,
		/// links it to the father and stores it under the key, while create false gives null even
		/// if an older node exists. Example: stored version 100 and request 100 return it; request
		/// 110 with create builds anew.
		/// </summary>
		public _c167_ _f2e07_(string ident, _c167_ father, int version, bool create)
		{
			string s_name = father.ident != "root" ? father._f1239_ + "." + ident : ident;
			_c167_ t = types.ContainsKey(s_name) ? types[s_name] : null;
			if (t != null && t.version >= version) return t;
			if (create)
			{
				t = new _c167_(ident, father);
				t.version = version;
				types[s_name] = t;
				return t;
			}
			return null;
		}
		public _c167_ _f2e07_(string name)
		{
			if (name == null) return null;
			if (types.ContainsKey(name)) return types[name];
			return null;
		}
		/// <summary>
		/// Tries in order: the display name for the current language key SharedResources._f1110_,
		/// returned untranslated; the "title" entry, translated; then _f2d1d_, translated. An
		/// unknown type name throws inside the try, and the result is null.
		/// </summary>
		public string GetDisplayName(string name)
		{
			try
			{
				_c167_ mo = _f2e07_(name);
				if (mo.display_names.ContainsKey(SharedResources._f1110_))
				{
					string dec = mo.display_names[SharedResources._f1110_];
					if (dec != null) return dec;
				}
				if (mo.display_names.ContainsKey("title") && mo.display_names.ContainsKey(SharedResources._f1110_))
				{
					string dec = mo.display_names[SharedResources._f1110_];
					if (dec != null) return SharedResources.TransProg(dec);
				}
				if (mo.display_names.ContainsKey("title") && !string.IsNullOrEmpty(mo.display_names["title"]))
				{
					string dec = mo.display_names["title"];
					if (dec != null) return SharedResources.TransProg(dec);
				}
				if (!string.IsNullOrEmpty(mo._f2d1d_))
					return SharedResources.TransProg(mo._f2d1d_);
			}
			catch { }
			return null;
		}
		private Dictionary<string, _c167_> Aliases = new Dictionary<string, _c167_>();
		/// <summary>
		/// Resolves an alias first by comparing the whole aliases string, then each space-separated
		/// word. Results are cached, misses included as null, so later lookups of the same alias
		/// return the cached result without searching.
		/// </summary>
		public _c167_ _f2e0c_(string alias)
		{
			try
			{
				if (string.IsNullOrEmpty(alias)) return null;
				if (Aliases.ContainsKey(alias)) return Aliases[alias];
				foreach (_c167_ m in types.Values) if (m.aliases == alias)
					{
						Aliases.Add(alias, m);
						return m;
					}
				foreach (_c167_ m in types.Values)
				{
					if (m.aliases != null)
					{
						string[] als = m.aliases.Split(' ');
						foreach (string al in als) if (al == alias)
							{
								Aliases.Add(alias, m);
								return m;
							}
					}
				}
				Aliases.Add(alias, null);
			}
			catch { }
			return null;
		}
		/// <summary>
		/// An alias on the component takes precedence: when _f26c5_ is set, the result comes only
		/// from alias lookup, even if that is null. Otherwise the model name of _f2633_ is used.
		/// </summary>
		public _c167_ _f2e07_(FTComponent comp)
		{
			try
			{
				if (!string.IsNullOrEmpty(comp._f26c5_))
					return _f2e0c_(comp._f26c5_);
				else
				{
					if (comp._f2633_ != null)
						return _f2e07_(comp._f2633_.MoName);
				}
			}
			catch { }
			return null;
		}
		/// <summary>
		/// Lines resolve only by their model name; a null _f2633_ gives null.
		/// </summary>
		public _c167_ _f2e07_(FTLine line)
		{
			try
			{
				if (line._f2633_ != null)
					return _f2e07_(line._f2633_.MoName);
			}
			catch { }
			return null;
		}
	}
}
