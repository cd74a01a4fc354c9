/*
 * Models a tree of nodes, each holding child nodes, circuits (_c64_), an attribute list and draw
 * or format settings that can fall back to the same setting on the Parent chain. Enumerating a
 * node yields its own circuits and then, recursively, those of every child, depth first. Most
 * queries build on that enumeration, guarded first by the _f1094_ count. _f10a0_ and the static
 * _f10a5_ hold monitors on the circuits while they build a _c63_._s14_ tree mirroring nodes,
 * circuits, components, pins and lines. They also fill a references table keyed by dotted name
 * paths, and copy parent attributes onto the nodes and circuits as inherited entries along the
 * way. Editing methods add, move and remove circuits and child nodes; most of them swallow
 * exceptions and report only true, false or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;

namespace GalriVia
{
	/// <summary>
	/// Node in the circuit tree; the root is the node whose Parent is null, reached through
	/// _f109d_.
	/// </summary>
	public class _c60_ : IEnumerable
	{
		#region variables
		/// <summary>
		/// Set in the constructor from _c5b_._f1067_; it is the key used by _f109e_ and the value
		/// matched by _f109f_.
		/// </summary>
		public long ID;

		/// <summary>
		/// Attribute list; entries with inherited set are copies of parent attributes, created and
		/// refreshed by _f10a0_.
		/// </summary>
		public List<FTComponent._c90_> _f160a_;
		/// <summary>
		/// Child nodes; stays null until _f10d3_ or _f10d5_ creates the list.
		/// </summary>
		public List<_c60_> _f1093_;

		public _c60_ Parent;

		/// <summary>
		/// Circuits of this node only; stays null until _f10d2_ or _f10d5_ sets it.
		/// </summary>
		public List<_c64_> Circuits;

		/// <summary>
		/// Orders nodes by text, ignoring case, through ToString.
		/// </summary>
		public class _c61_ : IComparer<_c60_>
		{
			public int Compare(_c60_ a, _c60_ b)
			{
				return string.Compare(a.ToString(), b.ToString(), true);
			}
		}

		/// <summary>
		/// Circuit counter bound to one node; the constructor and Clone each create one for the
		/// node they return.
		/// </summary>
		public _c62_ _f1094_;

		/// <summary>
		/// Counts circuits in the whole subtree by running the node's enumerator to the end, so
		/// each Count read costs a full walk of the subtree.
		/// </summary>
		public class _c62_
		{
			#region constructor/destructor
			private _c60_ Node;

			public _c62_(_c60_ node)
			{
				Node = node;
			}
			#endregion

			public int Count
			{
				get
				{
					int c = 0;
					foreach (object ob in Node)
					{
						// The node's enumerator yields only _c64_ items, so this cast holds.
						_c64_ circ = (_c64_)ob;
						c++;
					}
					return c;
				}
			}
		}

		/// <summary>
		/// Written recursively by _f10bf_.
		/// </summary>
		public bool _f1095_ = true;
		/// <summary>
		/// True for the node that _f10d5_ creates for unplaced circuits; _f10a0_ skips such nodes,
		/// _f10d4_ finds them, and _f10d2_ marks circuits added to them.
		/// </summary>
		public bool _f1096_
		{
			get
			{
				return this.text == _cbf_._f181e_;
			}
		}

		public string text;
		public string password;
		public string _f1097_;
		public string file_name;

		public Rectangle draw_rect;

		#region draw settings
		public string _f8a6_; // language
		public string _f8a8_; // fill_mode
		public string _f8a7_; // font_name
		#endregion

		public _f10fb_ _f1099_; // file_opta_flags
		public double _f1098_ = 1; // zoom
		public string _f109a_; // font_res_dir;
		public string _f109b_; // font_base_dir;
		/// <summary>
		/// Starts as an empty string rather than null, so _f10b9_ returns it here and does not
		/// consult the Parent unless it is set to null.
		/// </summary>
		public string _f109c_ = "";

		/// <summary>
		/// Null means the project setting is inherited; see _f10ae_ and _f10af_.
		/// </summary>
		public string _f8a3_; // attrib.value of attrib._f1247_

		/// <summary>
		/// Its inherit flag decides whether _f10b1_ and _f10b7_ stop at this node.
		/// </summary>
		public DesignationFormat _f10b0_ = new DesignationFormat();

		/// <summary>
		/// Its _f1092_ flag set to true means _f10b3_ looks at the Parent instead.
		/// </summary>
		public _c5f_ _f10b2_ = new _c5f_(); // global supplement fields
		#endregion variables

		#region clone
		/// <summary>
		/// MemberwiseClone copies every field shallowly, so the attribute list and other reference
		/// fields stay shared with the original; only Circuits, the child list and the counter are
		/// rebuilt. The node's own ID is copied unchanged; new_id is only passed on to the circuit
		/// and child clones.
		/// </summary>
		public _c60_ Clone(bool new_id)
		{
			_c60_ ret = (_c60_)this.MemberwiseClone();
			// Without a new counter the clone's Count would enumerate the original node.
			ret._f1094_ = new _c62_(ret);

			if (Circuits != null)
			{
				ret.Circuits = new List<_c64_>(Circuits.Count);
				foreach (_c64_ circ in Circuits)
				{
					// Each circuit gets a new _c64_ built from its _f4a4_ and circ.Clone(true,
					// new_id, true); the listed fields are then copied onto it one by one.
					_c64_ new_circ = new _c64_(circ._f4a4_, circ.Clone(true, new_id, true));
					new_circ.description = circ.description;
					new_circ.file_name = circ.file_name;
					new_circ._f10e0_ = circ._f10e0_;
					new_circ._f1099_ = circ._f1099_;
					new_circ._f1098_ = circ._f1098_;
					new_circ._f1110_ = circ._f1110_;
					new_circ._f110f_ = circ._f110f_;
					new_circ._f110e_ = circ._f110e_;
					new_circ._f1111_ = circ._f1111_;
					ret.Circuits.Add(new_circ);
				}
			}

			if (_f1093_ != null)
			{
				ret._f1093_ = new List<_c60_>(_f1093_.Count);
				foreach (_c60_ tn in _f1093_)
				{
					_c60_ new_tn = tn.Clone(new_id);
					// The child's own clone still points at the original parent, so Parent is
					// reset to the new node.
					new_tn.Parent = ret;
					ret._f1093_.Add(new_tn);
				}
			}
			return ret;
		}
		#endregion

		/// <summary>
		/// Root of the tree, found by recursing up Parent until it is null.
		/// </summary>
		public _c60_ _f109d_
		{
			get
			{
				if (Parent != null)
				{
					return Parent._f109d_;
				}
				else
				{
					return this;
				}
			}
		}

		#region constructor/destructor
		/// <summary>
		/// Sets Parent only; the new node is not added to the parent's child list, so the caller
		/// must do that, for example with _f10d3_.
		/// </summary>
		public _c60_(_c60_ parent)
		{
			this.ID = _c5b_._f1067_;
			Parent = parent;
			_f1094_ = new _c62_(this);
		}
		#endregion constructor/destructor

		/// <summary>
		/// Returns text, which can be null; _c61_ sorts by this value.
		/// </summary>
		public override string ToString()
		{
			return text;
		}

		#region get ids
		/// <summary>
		/// Registers this node, then its attributes with this node as owner, then its circuits,
		/// then each child subtree. Hashtable.Add throws on a repeated key, so two nodes with the
		/// same ID, such as a clone beside its original, make this throw.
		/// </summary>
		public void _f109e_(Hashtable _fa67_)
		{
			_fa67_.Add(this.ID, this);
			if (_f160a_ != null)
			{
				foreach (FTComponent._c90_ a in _f160a_)
				{
					a._f109e_(_fa67_, this);
				}
			}
			if (Circuits != null)
			{
				foreach (_c64_ circ in Circuits)
				{
					circ._f109e_(_fa67_);
				}
			}
			if (_f1093_ != null)
			{
				foreach (_c60_ tn in _f1093_)
				{
					tn._f109e_(_fa67_);
				}
			}
		}
		#endregion

		#region find node by id
		/// <summary>
		/// Preorder depth-first search matching node IDs only; circuits and attributes are not
		/// searched, and null means not found.
		/// </summary>
		public _c60_ _f109f_(long id)
		{
			if (ID == id)
			{
				return this;
			}
			if (_f1093_ != null)
			{
				foreach (_c60_ tn3 in _f1093_)
				{
					_c60_ ret = tn3._f109f_(id);
					if (ret != null)
					{
						return ret;
					}
				}
			}
			return null;
		}
		#endregion

		#region create _f1ea_ for _f2153_
		/// <summary>
		/// create _f1ea_ for _f2153_ comparison
		/// </summary>
		/// <returns>tree of refcircs</returns>
		public _c63_._s14_ _f10a0_(_c64_ _f96d_, _c63_ prj, string name_path, _c84_._c86_ references, out bool includes_ref_circ, bool _f1f10_, bool _f1f11_, bool _f1f12_, bool _f1f13_, bool add_attrib_links)
		{
			// The monitor on the reference circuit is held for the whole recursion; Monitor is
			// reentrant, so the nested calls on children re-enter it, and the finally releases
			// each entry. A null _f96d_ makes Monitor.Enter throw before anything is built.
			Monitor.Enter(_f96d_);
			try
			{
				includes_ref_circ = false;
				_c63_._s14_ tree = new _c63_._s14_(this.text, 0);
				// Language resolved through the Parent chain by _f10b6_.
				tree.lang = this._f10b6_();

				#region parent_attribs
				// local_attribs holds own attributes by name, parent_attribs holds inherited
				// copies already on this node by name, and local_new_attribs holds, by object, the
				// inherited copies confirmed in this pass.
				Hashtable local_attribs = new Hashtable();
				Hashtable parent_attribs = new Hashtable();
				Hashtable local_new_attribs = new Hashtable();
				if (_f1f13_ && _f160a_ != null)
				{
					foreach (FTComponent._c90_ attrib in this._f160a_)
					{
						if (!attrib.inherited)
						{
							// A repeated local name is only reported; the attribute is still added
							// to the tree and the references.
							if (local_attribs.ContainsKey(attrib.name))
							{
								_cc4_.Error("_f10a1_.ContainsKey(attrib.name)");
							}
							else
							{
								local_attribs.Add(attrib.name, attrib);
							}
							tree._f10e2_.Add(attrib);
							// For example name_path "Prj.Sub" and attribute "A" give the key
							// "Prj.Sub.A".
							string attrib_path = name_path + "." + attrib.name;
							references.Add(attrib_path, new _c84_._c85_(attrib.ID, attrib.value));
							if (includes_ref_circ)
							{
								references.Add(attrib.name, new _c84_._c85_(attrib.ID, attrib.value));
							}
						}
						else
						{
							// Hashtable.Add throws on a second inherited entry with the same name;
							// the exception leaves the method, and the finally still releases the
							// monitor.
							parent_attribs.Add(attrib.name, attrib);
						}
					}
				}

				// Copies each parent attribute not overridden locally onto this node. An existing
				// inherited copy gets the parent's value and comment; otherwise a flagged clone is
				// appended. This changes the model itself, not only the returned tree. Parents are
				// processed before their children, so a parent's list already holds its own
				// refreshed inherited entries when a child reads it.
				if (_f1f13_ && this.Parent != null && this.Parent._f160a_ != null)
				{
					foreach (FTComponent._c90_ attrib in this.Parent._f160a_)
					{
						if (!local_attribs.ContainsKey(attrib.name))
						{
							FTComponent._c90_ new_attrib;
							if (!parent_attribs.ContainsKey(attrib.name))
							{
								new_attrib = (FTComponent._c90_)attrib.Clone(true);
								parent_attribs.Add(new_attrib.name, new_attrib);

								new_attrib.inherited = true;
								if (this._f160a_ == null)
								{
									this._f160a_ = new List<FTComponent._c90_>(this.Parent._f160a_.Count);
								}
								this._f160a_.Add(new_attrib);
							}
							else
							{
								new_attrib = (FTComponent._c90_)parent_attribs[attrib.name];
								new_attrib.value = attrib.value;
								new_attrib.comment = attrib.comment;
							}

							if (local_new_attribs.ContainsKey(new_attrib))
							{
								_cc4_.Error("_f10a3_.ContainsKey(_f1b_)");
							}
							else
							{
								local_new_attribs.Add(new_attrib, true);
							}

							tree._f10e2_.Add(new_attrib);
							string attrib_path = name_path + "." + new_attrib.name;
							references.Add(attrib_path, new _c84_._c85_(new_attrib.ID, new_attrib.value));
							if (includes_ref_circ)
							{
								references.Add(new_attrib.name, new _c84_._c85_(new_attrib.ID, new_attrib.value));
							}
						}
					}
					// remove irrelevant inherited attribs
					if (this._f160a_ != null && this._f160a_.Count > 0)
					{
						// Inherited entries not confirmed above, such as names the parent no
						// longer has or names now defined locally, are collected first and removed
						// afterwards, because removing from a List while enumerating it throws.
						List<FTComponent._c90_> to_remove = new List<FTComponent._c90_>(this._f160a_.Count);
						foreach (FTComponent._c90_ attrib in this._f160a_)
						{
							if (attrib.inherited && !local_new_attribs.ContainsKey(attrib))
							{
								to_remove.Add(attrib);
							}
						}
						foreach (FTComponent._c90_ attrib in to_remove)
						{
							this._f160a_.Remove(attrib);
						}
					}
				}
				#endregion parent_attribs

				#region next sche level
				// Children are handled after the attribute merge so they read this node's
				// refreshed list; unplaced children are skipped along with their circuits.
				if (this._f1093_ != null)
				{
					foreach (_c60_ tn in this._f1093_)
					{
						if (!tn._f1096_)
						{
							bool child_includes_ref_circ;
							// The child's path is this path plus its text, for example "Prj" and
							// "Sub" give "Prj.Sub".
							tree._f10e3_.Add(tn._f10a0_(_f96d_, prj, name_path + "." + tn.text, references, out child_includes_ref_circ, _f1f10_, _f1f11_, _f1f12_, _f1f13_, add_attrib_links));
							if (child_includes_ref_circ)
							{
								includes_ref_circ = true;
							}
						}
					}
				}
				#endregion

				#region circuits
				if (this.Circuits != null)
				{
					foreach (_c64_ circ in this.Circuits)
					{
						// Only the circuit that is the same object as _f96d_ sets the flag and is
						// passed true below.
						if (object.ReferenceEquals(circ, _f96d_))
							includes_ref_circ = true;
						// Each circuit's sheet is appended to this tree, with this node's merged
						// attribute list as the parent attributes.
						tree = _f10a5_(circ, prj, name_path, references, tree, object.ReferenceEquals(circ, _f96d_), _f1f10_, _f1f11_, _f1f12_, _f1f13_, add_attrib_links, this._f160a_);
					}
				}
				#endregion

				return tree;
			}
			finally
			{
				Monitor.Exit(_f96d_);
			}
		}

		#region copy of code in _c60_.cs and _c64_.cs
		/// <summary>
		/// Adds one sheet for a circuit under tree and returns that same tree. The monitor on circ
		/// is reentrant when circ is also the reference circuit locked by the caller.
		/// includes_ref_circ here means that this circuit is the reference circuit. When it is
		/// true, names are also registered without their path prefix.
		/// </summary>
		internal static _c63_._s14_ _f10a5_(_c64_ circ, _c63_ prj, string name_path, _c84_._c86_ references, _c63_._s14_ tree, bool includes_ref_circ, bool _f1f10_, bool _f1f11_, bool _f1f12_, bool _f1f13_, bool add_attrib_links, List<FTComponent._c90_> parent_attribs)
		{
			Monitor.Enter(circ); try
			{
				// Called before any circuit field is read.
				circ._f111f_();

				// The dot is appended once, so later keys are name_path + circ_name + "." + name;
				// a null or empty name_path gets no leading dot.
				if (name_path != null && name_path.Length > 0) name_path += '.';

				string circ_name;
				// The description is used when non-empty, else the file name.
				circ_name = (circ.description != null && circ.description.Length > 0) ? circ.description : circ.file_name;

				_c63_._s14_ sheet = new _c63_._s14_(circ_name, circ.file_name);
				sheet._f10e1_ = circ._f10e1_;
				sheet.lang = circ._f11a2_(prj);
				tree._f10e3_.Add(sheet);

				#region parent_attribs
				Hashtable local_attribs = new Hashtable();
				Hashtable prnt_attribs = new Hashtable();
				Hashtable local_new_attribs = new Hashtable();
				// Same merge as in _f10a0_, but against the attribute list of the node holding the
				// circuit, and the results are written into the circuit's own list.
				if (_f1f13_ && circ._f160a_ != null)
				{
					foreach (FTComponent._c90_ attrib in circ._f160a_)
					{
						if (!attrib.inherited)
						{
							if (local_attribs.ContainsKey(attrib.name))
							{
								_cc4_.Error("_f10a1_.ContainsKey(attrib.name)");
							}
							else
							{
								local_attribs.Add(attrib.name, attrib);
							}
							sheet._f10e2_.Add(attrib);
							// For example name_path "Prj.Sub." with circuit "Main" and attribute
							// "A" gives "Prj.Sub.Main.A".
							string attrib_path = name_path + circ_name + "." + attrib.name;
							references.Add(attrib_path, new _c84_._c85_(attrib.ID, attrib.value));
							if (includes_ref_circ)
							{
								references.Add(attrib.name, new _c84_._c85_(attrib.ID, attrib.value));
							}
						}
						else
						{
							prnt_attribs.Add(attrib.name, attrib);
						}
					}
				}

				if (_f1f13_ && parent_attribs != null)
				{
					foreach (FTComponent._c90_ attrib in parent_attribs)
					{
						if (!local_attribs.ContainsKey(attrib.name))
						{
							FTComponent._c90_ new_attrib;
							if (!prnt_attribs.ContainsKey(attrib.name))
							{
								new_attrib = (FTComponent._c90_)attrib.Clone(true);
								prnt_attribs.Add(new_attrib.name, new_attrib);

								new_attrib.inherited = true;
								if (circ._f160a_ == null)
								{
									circ._f160a_ = new List<FTComponent._c90_>(parent_attribs.Count);
								}
								circ._f160a_.Add(new_attrib);
							}
							else
							{
								new_attrib = (FTComponent._c90_)prnt_attribs[attrib.name];
								new_attrib.value = attrib.value;
								new_attrib.comment = attrib.comment;
							}

							if (local_new_attribs.ContainsKey(new_attrib))
							{
								_cc4_.Error("_f10a3_.ContainsKey(_f1b_)");
							}
							else
							{
								local_new_attribs.Add(new_attrib, true);
							}

							sheet._f10e2_.Add(new_attrib);
							string attrib_path = name_path + circ_name + "." + new_attrib.name;
							references.Add(attrib_path, new _c84_._c85_(new_attrib.ID, new_attrib.value));
							if (includes_ref_circ)
							{
								references.Add(new_attrib.name, new _c84_._c85_(new_attrib.ID, new_attrib.value));
							}
						}
					}
					// remove irrelevant inherited attribs
					if (circ._f160a_ != null && circ._f160a_.Count > 0)
					{
						List<FTComponent._c90_> to_remove = new List<FTComponent._c90_>(circ._f160a_.Count);
						foreach (FTComponent._c90_ attrib in circ._f160a_)
						{
							if (attrib.inherited && !local_new_attribs.ContainsKey(attrib))
							{
								to_remove.Add(attrib);
							}
						}
						foreach (FTComponent._c90_ attrib in to_remove)
						{
							circ._f160a_.Remove(attrib);
						}
					}
				}
				#endregion parent_attribs

				// components
				if (_f1f10_)
				{
					// A component is skipped when _f15bc_ is set. It is also skipped when its
					// designation starts with "?", unless add_attrib_links or _f13da_ holds. For
					// example "?1" with both false is skipped, while "K1" passes. Components with
					// _f15a7_ are also skipped unless add_attrib_links is true.
					foreach (FTComponent comp in circ._f30a_)
					{
						if (comp._f15bc_ == null)
						{
							if (add_attrib_links || comp.designation==null || comp.designation.Length<=0 || !comp.designation.StartsWith("?") || comp._f13da_)
							{
								if (add_attrib_links || !comp._f15a7_)
								{
									_c63_._s14_ comp_sheet;

									// The label is the designation, or for _f13da_ components the
									// value of the attribute named _cbf_._f1829_; if that is
									// missing, it is reported and the designation is used.
									if (!comp._f13da_) comp_sheet = new _c63_._s14_(comp.designation, comp.ID);
									else
									{
										string text = comp._f10bb_(_cbf_._f1829_);
										if (text == null || text.Length < 1)
										{
											_cc4_.Error("_f2ac_==null");
											text = comp.designation;
										}
										comp_sheet = new _c63_._s14_(text, comp.ID);
									}

									bool comp_added = false;

									// The sheet is attached here only if the component has a
									// designation, attributes or a positive _f1368_._f15f3_;
									// otherwise it may still be attached by the pin loop below.
									if ((comp.designation != null && comp.designation.Length > 0) ||
										(comp._f160a_ != null && comp._f160a_.Count > 0) ||
										(comp._f1368_ != null && comp._f1368_._f15f3_ > 0))
									{
										sheet._f10e3_.Add(comp_sheet);
										comp_added = true;

										if (_f1f13_)
										{
											#region add entries
											// A first entry named _cbf_._f181c_ carries the
											// designation.
											comp_sheet._f10e2_.Add(new FTComponent._c90_(_cbf_._f181c_, _c5b_._f105d_(_cbf_._f181c_), comp.designation, ""));

											{
												// Keys are the designation joined with a suffix from
												// _cbf_; a component whose _f15cf_._f15c8_ is set
												// also gets the short key outside the reference
												// circuit.
												string __CID__ = comp.designation + _cbf_._f181d_;
												string path = name_path + circ_name + "." + __CID__;
												references.Add(path, new _c84_._c85_(comp.ID, comp.designation));
												if (includes_ref_circ || comp._f15cf_._f15c8_)
												{
													references.Add(__CID__, new _c84_._c85_(comp.ID, comp.designation));
												}
											}
											// The _f1820_ key is added only for a non-empty
											// _f2d5_; the _f1822_ key below is added always, with
											// whatever _f2d5_ holds.
											if (comp._f2d5_ != null && comp._f2d5_.Length > 0)
											{
												string __CID__ = comp.designation + _cbf_._f1820_;
												string path = name_path + circ_name + "." + __CID__;
												references.Add(path, new _c84_._c85_(comp.ID, comp._f2d5_));
												if (includes_ref_circ || comp._f15cf_._f15c8_)
												{
													references.Add(__CID__, new _c84_._c85_(comp.ID, comp._f2d5_));
												}
											}
											{
												string __CID__ = comp.designation + _cbf_._f1822_;
												string path = name_path + circ_name + "." + __CID__;
												references.Add(path, new _c84_._c85_(comp.ID, comp._f2d5_));
												if (includes_ref_circ || comp._f15cf_._f15c8_)
												{
													references.Add(__CID__, new _c84_._c85_(comp.ID, comp._f2d5_));
												}
											}

											// Attributes come from _f15bd_; the key uses attr.id
											// when it is non-empty, else attr.name. For example
											// "K1" with id "" and name "U" gives "K1.U", and the
											// full key becomes "Prj.Sub.Main.K1.U".
											foreach (FTComponent._c90_ attr in comp._f15bd_)
											{
												comp_sheet._f10e2_.Add(attr);
												string atr_name;
												if ((attr.id == null || attr.id.Length < 1))
												{
													#region use name
													atr_name = comp.designation + "." + attr.name;
													string path = name_path + circ_name + "." + atr_name;
													references.Add(path, new _c84_._c85_(attr.ID, attr.value));
													if (includes_ref_circ || comp._f15cf_._f15c8_)
													{
														references.Add(atr_name, new _c84_._c85_(attr.ID, attr.value));
													}
													#endregion
												}
												else
												{
													#region use id
													atr_name = comp.designation + "." + attr.id;
													string path = name_path + circ_name + "." + atr_name;
													references.Add(path, new _c84_._c85_(attr.ID, attr.value));
													if (includes_ref_circ || comp._f15cf_._f15c8_)
													{
														references.Add(atr_name, new _c84_._c85_(attr.ID, attr.value));
													}
													#endregion
												}
											}
											// _f1368_ is checked for null here, as in the test
											// above.
											if (comp._f1368_ != null && comp._f1368_._f15f4_ != null) foreach (FTComponent._c90_ sg in comp._f1368_._f15f4_)
												{
													string atr_name;

													#region use name
													// Entries of _f1368_._f15f4_ are always keyed by
													// name, never by id.
													atr_name = comp.designation + "." + sg.name;
													string path = name_path + circ_name + "." + atr_name;
													references.Add(path, new _c84_._c85_(sg.ID, sg.value));
													if (includes_ref_circ || comp._f15cf_._f15c8_)
													{
														references.Add(atr_name, new _c84_._c85_(sg.ID, sg.value));
													}
													#endregion use name
												}

											#endregion
										}
									}

									// Pins need a non-empty designation and either no _f1624_ or
									// one whose _f161f_ is false; the first such pin attaches a
									// component sheet that was not yet attached.
									if (_f1f11_)
									{
										foreach(_c9c_ pin in comp)
										{
											if (pin.designation != null && pin.designation.Length > 0
												&& (pin._f1624_==null || !pin._f1624_._f161f_)
											)
											{
												_c63_._s14_ pin_sheet = new _c63_._s14_(pin.designation, pin.ID);
												if (!comp_added)
												{
													sheet._f10e3_.Add(comp_sheet);
													comp_added = true;
												}

												comp_sheet._f10e3_.Add(pin_sheet);

												if (_f1f13_)
												{
													#region add entries
													pin_sheet._f10e2_.Add(new FTComponent._c90_(_cbf_._f181c_, _c5b_._f105d_(_cbf_._f181c_), pin.designation, ""));

													// For example component "K1" and pin "3" give
													// "K1.3." followed by the _cbf_._f181c_ name.
													string __CID = comp.designation + "." + pin.designation + "." + _cbf_._f181c_;
													string path = name_path + circ_name + "." + __CID;
													references.Add(path, new _c84_._c85_(pin.ID, pin.designation));
													if (includes_ref_circ || comp._f15cf_._f15c8_)
													{
														references.Add(__CID, new _c84_._c85_(pin.ID, pin.designation));
													}
													#endregion
												}
											}
										}
									}
								}
							}
						}
					}
				}

				// Lines are reached through pins that have both a line and a connection. A line
				// shared by several pins is visited once per pin, and each visit adds its own
				// sheet and reference entries.
				if (_f1f12_)
				{
					// line names
					foreach (FTComponent comp in circ._f30a_)
					{
						foreach (_c9c_ pin in comp)
						{
							if (pin.line != null && pin.connection != null)
							{
								_c80_ line = pin.line;
								// Same "?" designation rule as for components.
								if (add_attrib_links || line.designation == null || line.designation.Length <= 0 || !line.designation.StartsWith("?"))
								{
									if (	(line.designation != null && line.designation.Length > 0) ||
											(line._f160a_ != null && line._f160a_.Count > 0) ||
											(line._f1368_ != null && line._f1368_._f15f3_ > 0)
									)
									{
										_c63_._s14_ line_sheet = new _c63_._s14_(line.designation, line.ID);
										sheet._f10e3_.Add(line_sheet);

										if (_f1f13_)
										{
											#region add entries
											line_sheet._f10e2_.Add(new FTComponent._c90_(_cbf_._f181c_, _c5b_._f105d_(_cbf_._f181c_), line.designation, ""));

											{
												string __CID__ = line.designation + "." + _cbf_._f181c_;
												string path = name_path + circ_name + "." + __CID__;
												references.Add(path, new _c84_._c85_(line.ID, line.designation));
												// The short-key test uses the component of the pin
												// through which the line was reached.
												if (includes_ref_circ || comp._f15cf_._f15c8_)
												{
													references.Add(__CID__, new _c84_._c85_(line.ID, line.designation));
												}
											}

											// Runs only when the line's _f160a_ is non-null, while
											// the entries themselves come from _f15bd_; keys use
											// the id or the name as for components.
											if (line._f160a_ != null)
											{
												foreach (FTComponent._c90_ attr in line._f15bd_)
												{
													line_sheet._f10e2_.Add(attr);
													string atr_name;
													if ((attr.id == null || attr.id.Length < 1))
													{
														#region use name
														atr_name = line.designation + "." + attr.name;
														string path = name_path + circ_name + "." + atr_name;
														references.Add(path, new _c84_._c85_(attr.ID, attr.value));
														if (includes_ref_circ || comp._f15cf_._f15c8_)
														{
															references.Add(atr_name, new _c84_._c85_(attr.ID, attr.value));
														}
														#endregion
													}
													else
													{
														#region use id
														atr_name = line.designation + "." + attr.id;
														string path = name_path + circ_name + "." + atr_name;
														references.Add(path, new _c84_._c85_(attr.ID, attr.value));
														if (includes_ref_circ || comp._f15cf_._f15c8_)
														{
															references.Add(atr_name, new _c84_._c85_(attr.ID, attr.value));
														}
														#endregion
													}
												}
											}
											#endregion
										}
									}
								}
							}
						}
					}
				}
				return tree;
			}
			finally
			{
				Monitor.Exit(circ);
			}
		}
		#endregion copy
		#endregion

		#region attrib_f16cb_

		#region attrib_g_f16c0_
		/// <summary>
		/// Setting true clears _f8a3_ so the value is inherited; setting false changes nothing,
		/// because a local value comes from assigning _f8a3_ directly.
		/// </summary>
		public bool _f10ae_
		{ // inherit project settings?
			get
			{
				return this._f8a3_ == null;
			}
			set
			{ // inherit project settings?
				if (value)
				{
					this._f8a3_ = null;
				}
			}
		}
		/// <summary>
		/// Walks up to the first node with its own _f8a3_; if there is none, the root returns
		/// _cbf_._f1834_.
		/// </summary>
		public string _f10af_
		{ // project settings format
			get
			{
				if (!this._f10ae_)
				{
					return this._f8a3_;
				}
				if (Parent != null)
				{
					return Parent._f10af_;
				}
				return _cbf_._f1834_;
			}
		}
		#endregion

		#region attrib_f16c6_
		/// <summary>
		/// Returns the first format up the chain whose inherit flag is false; otherwise it returns
		/// a new DesignationFormat(true) on each call, so changes made to that default are not
		/// kept.
		/// </summary>
		public DesignationFormat _f10b1_
		{
			get
			{
				if (this._f10b0_.inherit == false)
					return this._f10b0_;
				if (Parent != null)
					return Parent._f10b1_;
				return new DesignationFormat(true);
			}
		}
		#endregion

		#region attrib_f16c7_
		/// <summary>
		/// Returns null when every node up to the root inherits.
		/// </summary>
		public _c5f_ _f10b3_
		{ // global supplement fields
			get
			{
				if (this._f10b2_._f1092_ != true)
					return this._f10b2_;
				if (Parent != null)
					return Parent._f10b3_;
				return null;
			}
		}
		#endregion

		#region attrib_f16c1_
		/// <summary>
		/// Same pattern as the methods below: the own value if it is non-null, else the Parent's
		/// result, else the static default at the root.
		/// </summary>
		public string _f10b4_()
		{ // draw_fill_mode
			if (this._f8a8_ != null)
			{
				return this._f8a8_;
			}
			else
			{
				if (Parent != null)
				{
					return Parent._f10b4_();
				}
			}
			return _c5b_._f1048_;
		}
		#endregion

		#region attrib_f16c2_
		public string _f10b5_()
		{ // draw_font_name
			if (this._f8a7_ != null)
			{
				return this._f8a7_;
			}
			else
			{
				if (Parent != null)
				{
					return Parent._f10b5_();
				}
			}
			return _c5b_._f1047_;
		}
		#endregion

		#region attrib_f16c3_
		public string _f10b6_()
		{ // language
			if (this._f8a6_ != null)
			{
				return this._f8a6_;
			}
			else
			{
				if (Parent != null)
				{
					return Parent._f10b6_();
				}
			}
			return _c5b_._f1046_;
		}
		#endregion

		
		#region attrib_f16c4_
		/// <summary>
		/// Returns the node that owns the effective format rather than the format itself, or null.
		/// </summary>
		public _c60_ _f10b7_()
		{ // supplement/text format
			if (this._f10b0_.inherit == false)
				return this;
			if (Parent != null)
				return Parent._f10b7_();
			return null;
		}
		#endregion

		#region attrib_f16c5_
		/// <summary>
		/// Null when no node up to the root sets it.
		/// </summary>
		public string _f10b8_()
		{ // font res dir
			if (this._f109a_ != null)
			{
				return this._f109a_;
			}
			else
			{
				if (Parent != null)
				{
					return Parent._f10b8_();
				}
			}
			return null;
		}
		#endregion

		#region attrib_f16c8_
		public string _f10b9_()
		{ // font name dir
			if (this._f109c_ != null)
			{
				return this._f109c_;
			}
			else
			{
				if (Parent != null)
				{
					return Parent._f10b9_();
				}
			}
			return null;
		}
		#endregion

		#region attrib_f16c9_
		/// <summary>
		/// Null when no node up to the root sets it.
		/// </summary>
		public string _f10ba_()
		{ // font base dir
			if (this._f109b_ != null)
			{
				return this._f109b_;
			}
			else
			{
				if (Parent != null)
				{
					return Parent._f10ba_();
				}
			}
			return null;
		}
		#endregion

		#region attrib_f16ca_
		/// <summary>
		/// Searches only this node's list; the first entry with the name wins. An inherited entry
		/// defers to the Parent's _f10bc_, and an absent name returns null without asking the
		/// Parent.
		/// </summary>
		public string _f10bb_(string name)
		{ // attribute value by name
			if (this._f160a_ != null)
			{
				foreach (FTComponent._c90_ a in this._f160a_)
				{
					if (a.name == name)
					{
						if (a.inherited && this.Parent != null)
						{
							return this.Parent._f10bc_(name);
						}
						return a.value;
					}
				}
			}
			return null;
		}
		#endregion

		#region attrib_f16cc_
		/// <summary>
		/// Like _f10bb_, but an absent name also falls through to the Parent. For example, if the
		/// root has "X" = "1" and the child has no "X", the child's _f10bc_("X") returns "1" while
		/// its _f10bb_("X") returns null.
		/// </summary>
		public string _f10bc_(string name)
		{ // inherited attribute value by name
			if (this._f160a_ != null)
			{
				foreach (FTComponent._c90_ a in this._f160a_)
				{
					if (a.name == name)
					{
						if (a.inherited && this.Parent != null)
						{
							return this.Parent._f10bc_(name);
						}
						return a.value;
					}
				}
			}
			if (this.Parent != null)
			{
				return this.Parent._f10bc_(name);
			}
			return null;
		}
		#endregion

		#region attrib_f16cd_
		/// <summary>
		/// Same lookup as _f10bc_, returning the comment instead of the value.
		/// </summary>
		public string _f10bd_(string name)
		{
			if (this._f160a_ != null)
			{
				foreach (FTComponent._c90_ a in this._f160a_)
				{
					if (a.name == name)
					{
						if (a.inherited && this.Parent != null)
						{
							return this.Parent._f10bd_(name);
						}
						return a.comment;
					}
				}
			}
			if (this.Parent != null)
			{
				return this.Parent._f10bd_(name);
			}
			return null;
		}
		#endregion

		#region attrib_f16ce_
		/// <summary>
		/// Returns the node that actually holds the non-inherited attribute, or null.
		/// </summary>
		public _c60_ _f10be_(string name)
		{ // inheriting node of attribute by name
			if (this._f160a_ != null)
			{
				foreach (FTComponent._c90_ a in this._f160a_)
				{
					if (a.name == name)
					{
						if (a.inherited && this.Parent != null)
						{
							return this.Parent._f10be_(name);
						}
						return this;
					}
				}
			}
			if (this.Parent != null)
			{
				return this.Parent._f10be_(name);
			}
			return null;
		}
		#endregion
		#endregion

		#region IEnumerable Members
		/// <summary>
		/// Yields this node's circuits, then each child's circuits recursively, depth first.
		/// Unplaced children are included here, unlike in _f10a0_. Changing a Circuits list during
		/// the enumeration makes List throw.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			#region first circuits
			if (Circuits != null)
			{
				foreach (_c64_ circ in Circuits)
				{
					yield return circ;
				}
			}
			#endregion circuits

			#region then children
			if (_f1093_ != null)
			{
				foreach (_c60_ tn in _f1093_)
				{
					foreach (_c64_ circ in tn)
					{
						yield return circ;
					}
				}
			}
			#endregion
		}
		#endregion

		#region collapse
		/// <summary>
		/// Applies the flag to this node and every descendant.
		/// </summary>
		public void _f10bf_(bool collapsed)
		{
			this._f1095_ = collapsed;

			if (_f1093_ != null)
			{
				foreach (_c60_ tn in _f1093_)
				{
					tn._f10bf_(collapsed);
				}
			}
		}
		#endregion

		#region _f190f_
		/// <summary>
		/// Builds a dotted path to the circuit, matched by reference. For example, root "Prj" with
		/// child "Sub" holding a circuit described "Main" gives "Prj.Sub.Main". Returns null when
		/// the circuit is not in this subtree.
		/// </summary>
		public string _f10c0_(_c64_ c)
		{
			if (Circuits != null)
			{
				foreach (_c64_ this_circ in Circuits)
				{
					if (object.ReferenceEquals(c, this_circ))
					{
						string name;
						if (this_circ.description != null && this_circ.description.Length > 0)
							name = this_circ.description;
						else name = this_circ.file_name;

						return this.text + "." + name;
					}
				}
			}
			if (_f1093_ != null)
			{
				foreach (_c60_ tn in _f1093_)
				{
					string name = tn._f10c0_(c);
					if (name != null)
					{
						return this.text + "." + name;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// For example the child "Sub" of root "Prj" gives "Prj.Sub"; null when the node is not in
		/// this subtree.
		/// </summary>
		public string _f10c0_(_c60_ node)
		{
			if (object.ReferenceEquals(node,this))
			{
				return this.text;
			}
			if (_f1093_ != null)
			{
				foreach (_c60_ tn in _f1093_)
				{
					string name = tn._f10c0_(node);
					if (name != null)
					{
						return this.text + "." + name;
					}
				}
			}
			return null;
		}
		#endregion


		#region LoadFFShemeCircuit
		public void _f10c1_()
		{
			// The count check already enumerates the subtree once before the second walk.
			if (this._f1094_.Count > 0)
			{
				foreach (_c64_ circ in this)
				{
					circ._f10c1_();
				}
			}
		}
		#endregion

		/// <summary>
		/// Lock for the component queries below; each takes this lock and then the lock of each
		/// circuit in turn.
		/// </summary>
		private object _f10df_ = new object();

		#region comps
		/// <summary>
		/// Concatenates the component arrays of all circuits in the subtree. It returns null, never
		/// an empty array, when there is nothing to return or when any exception occurs, because
		/// exceptions are swallowed.
		/// </summary>
		public FTComponent[] _f940_()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						_c64_._c65_<FTComponent> comps = new _c64_._c65_<FTComponent>();
						foreach (_c64_ circ in this)
						{
							lock (circ)
							{
								FTComponent[] circ_comps = circ._f940_();
								if (circ_comps != null)
								{
									comps.AddRange(circ_comps);
								}
							}
						}
						if (comps.Count > 0)
						{
							return comps.ToArray();
						}
					}
				}
				catch { }
			}
			return null;
		}

		/// <summary>
		/// Maps each component whose _f1607_._f158c_ is set to its circuit. Dictionary.Add throws
		/// if the same component is met twice, and the catch then turns the whole result into null.
		/// </summary>
		public Dictionary<FTComponent, _c64_> GetSwitchComps()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						Dictionary<FTComponent, _c64_> circ_and_comp = new Dictionary<FTComponent, _c64_>();
						foreach (_c64_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f30a_)
								{
									if (comp._f1607_ != null && comp._f1607_._f158c_)
									{
										circ_and_comp.Add(comp, circ);
									}
								}
							}
						}
						if (circ_and_comp.Count > 0)
						{
							return circ_and_comp;
						}
					}
				}
				catch { }
			}
			return null;
		}

		/// <summary>
		/// Collects components whose _f13cf_ is _e68_; the next three methods differ only in the
		/// value compared, and all return null when empty or on error.
		/// </summary>
		public FTComponent[] _f10c2_()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						_c64_._c65_<FTComponent> comps = new _c64_._c65_<FTComponent>();
						foreach (_c64_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f30a_)
								{
									if (comp._f13cf_ == _c84_._f13cd_._e68_)
									{
										comps.Add(comp);
									}
								}
							}
						}
						if (comps.Count > 0)
						{
							return comps.ToArray();
						}
					}
				}
				catch { }
			}
			return null;
		}

		public FTComponent[] _f10c3_()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						_c64_._c65_<FTComponent> comps = new _c64_._c65_<FTComponent>();
						foreach (_c64_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f30a_)
								{
									if (comp._f13cf_ == _c84_._f13cd_._e69_)
									{
										comps.Add(comp);
									}
								}
							}
						}
						if (comps.Count > 0)
						{
							return comps.ToArray();
						}
					}
				}
				catch { }
			}
			return null;
		}

		public FTComponent[] _f10c4_()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						_c64_._c65_<FTComponent> comps = new _c64_._c65_<FTComponent>();
						foreach (_c64_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f30a_)
								{
									if (comp._f13cf_ == _c84_._f13cd_._e70_)
									{
										comps.Add(comp);
									}
								}
							}
						}
						if (comps.Count > 0)
						{
							return comps.ToArray();
						}
					}
				}
				catch { }
			}
			return null;
		}

		public FTComponent[] _f10c5_()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						_c64_._c65_<FTComponent> comps = new _c64_._c65_<FTComponent>();
						foreach (_c64_ circ in this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ._f30a_)
								{
									if (comp._f13cf_ == _c84_._f13cd_._e6f_)
									{
										comps.Add(comp);
									}
								}
							}
						}
						if (comps.Count > 0)
						{
							return comps.ToArray();
						}
					}
				}
				catch { }
			}
			return null;
		}

		/// <summary>
		/// Collects every component except those of circuits flagged _f1111_, the flag _f10d2_ sets
		/// on circuits added to the unplaced node.
		/// </summary>
		public FTComponent[] _f10c6_()
		{
			lock (_f10df_)
			{
				try
				{
					if (_f1094_.Count > 0)
					{
						_c64_._c65_<FTComponent> comps = new _c64_._c65_<FTComponent>();
						foreach (_c64_ circ in this)
						{ // lötflächen überspringen
							if (!circ._f1111_)
							{
								lock (circ)
								{
									foreach (FTComponent comp in circ._f30a_)
									{
										comps.Add(comp);
									}
								}
							}
						}
						if (comps.Count > 0)
						{
							return comps.ToArray();
						}
					}
				}
				catch { }
			}
			return null;
		}
		#endregion comps

		#region C102_
		/// <summary>
		/// Reference match anywhere in the subtree.
		/// </summary>
		public bool _f10c8_(_c64_ circ)
		{
			if (this._f1094_.Count < 1)
			{
				return false;
			}
			foreach (_c64_ a in this)
			{
				if (object.ReferenceEquals(a, circ))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Compares lower-cased file names with the invariant culture; a circuit with a null
		/// file_name makes this throw.
		/// </summary>
		public bool _f10c8_(string file_name)
		{
			if (this._f1094_.Count < 1)
			{
				return false;
			}
			foreach (_c64_ a in this)
			{
				if (a.file_name.ToLower(CultureInfo.InvariantCulture) == file_name.ToLower(CultureInfo.InvariantCulture))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Returns the first match in enumeration order, comparing names as above.
		/// </summary>
		public _c64_ _f10c9_(string file_name)
		{
			if (this._f1094_.Count < 1)
			{
				return null;
			}
			foreach (_c64_ a in this)
			{
				if (a.file_name.ToLower(CultureInfo.InvariantCulture) == file_name.ToLower(CultureInfo.InvariantCulture))
				{ 
					return a;
				}
			}
			return null;
		}

		#region _c10a_
		/// <summary>
		/// Checks all direct children first, then each subtree in turn, ignoring case. Any
		/// exception, such as a child with null text, ends the search with false.
		/// </summary>
		public bool _f10ca_(string file_name, bool recursive)
		{
			try
			{
				if (this._f1093_ != null)
				{
					foreach (_c60_ tn in this._f1093_)
					{
						if (tn.text.ToLower(CultureInfo.InvariantCulture) == file_name.ToLower(CultureInfo.InvariantCulture))
						{
							return true;
						}
					}
					if (recursive)
					{
						foreach (_c60_ tn in this._f1093_)
						{
							if (tn._f10ca_(file_name, true))
							{
								return true;
							}
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// List.Contains uses Equals, which this class does not override, so nodes are matched by
		/// reference.
		/// </summary>
		public bool _f10ca_(_c60_ tnode, bool recursive)
		{
			try
			{
				if (this._f1093_ == null)
				{
					return false;
				}
				if (this._f1093_.Contains(tnode))
				{
					return true;
				}
				if (recursive)
				{
					foreach (_c60_ dir in this._f1093_)
					{
						if (dir._f10ca_(tnode, true))
						{
							return true;
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}
		#endregion

		#region _c10b_
		/// <summary>
		/// True only for a strict ancestor; the node itself gives false.
		/// </summary>
		public bool _f10cb_(_c60_ node)
		{
			if (Parent == null)
			{
				return false;
			}
			if (object.ReferenceEquals(Parent ,node))
			{
				return true;
			}
			return Parent._f10cb_(node);
		}
		#endregion

		#region _c10c_
		/// <summary>
		/// Removes circuits with a null or empty _f30a_ from every node in the subtree; returns
		/// true if any node removed one. Removal happens after the scan so the list is not changed
		/// while it is enumerated.
		/// </summary>
		public bool _f10cc_()
		{
			bool ret = false;
			try
			{
				if (Circuits != null)
				{
					List<_c64_> empty_circs = new List<_c64_>(Circuits.Count);
					foreach (_c64_ circ in Circuits)
					{
						if (circ._f30a_ == null || circ._f30a_.Count < 1)
						{
							empty_circs.Add(circ);
						}
					}
					if (empty_circs.Count > 0)
					{
						ret = true;
					}
					foreach (_c64_ circ in empty_circs)
					{
						Circuits.Remove(circ);
					}
				}
			}
			catch
			{
			}
			try
			{
				if (_f1093_ != null)
				{
					foreach (_c60_ tn in _f1093_)
					{
						if (tn._f10cc_())
						{
							ret = true;
						}
					}
				}
			}
			catch
			{
			}
			return ret;
		}
		#endregion

		#region _c10d_
		/// <summary>
		/// Removes the circuit from the first node holding it, searching depth first.
		/// </summary>
		public bool _f10ce_(_c64_ circ)
		{
			try
			{
				if (Circuits != null)
				{
					if (Circuits.Contains(circ))
					{
						#region _c10f_
						try
						{
							// temorary solution for sometimes ocurring LStr.NET exceptions for refcirc designations !!!!
							_c60_ node = this;
							_c60_ node_prj = node._f109d_;
							string path = node_prj._f10c0_(node);
							node_prj._f10d8_(path + "." + circ.description, circ.description);
						}
						catch
						{
						}
						#endregion
						Circuits.Remove(circ);
						return true;
					}
				}
				if (this._f1093_ != null)
				{
					foreach (_c60_ dir in this._f1093_)
					{
						if (dir._f10ce_(circ))
						{
							return true;
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}
		#endregion

		#region _c10e_
		public bool _f10cf_(_c60_ tnode)
		{
			try
			{
				if (this._f1093_ != null)
				{
					if (this._f1093_.Contains(tnode))
					{
						this._f1093_.Remove(tnode);
						return true;
					}
					foreach (_c60_ dir in this._f1093_)
					{
						if (dir._f10cf_(tnode))
						{
							return true;
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}
		#endregion

		#region _c41c_
		/// <summary>
		/// For example [A, B, C] with A moved to 2 becomes [B, C] and then [B, C, A]. The bound
		/// uses the count before removal, so index 2 is the end position.
		/// </summary>
		public bool _f10d0_(_c64_ circ, int insert_before)
		{
			try
			{
				// insert_before is the position after the removal. An index past the end returns
				// false before the circuit is taken out of the list.
				if (circ == null || this.Circuits == null || !this.Circuits.Contains(circ) || insert_before < 0 || insert_before >= this.Circuits.Count)
					return false;
				this.Circuits.Remove(circ);
				this.Circuits.Insert(insert_before, circ);
				return true;
			}
			catch { }
			return false;
		}
		/// <summary>
		/// Same move rule as _f10d0_, for child nodes.
		/// </summary>
		public bool _f10d1_(_c60_ node, int insert_before)
		{
			try
			{
				if (node == null || this._f1093_ == null || !this._f1093_.Contains(node) || insert_before < 0 || insert_before >= this._f1093_.Count)
					return false;
				this._f1093_.Remove(node);
				this._f1093_.Insert(insert_before, node);
				return true;
			}
			catch { }
			return false;
		}
		#endregion

		#region _c110_
		/// <summary>
		/// Returns false for a circuit already in the list.
		/// </summary>
		public bool _f10d2_(_c64_ circ)
		{
			if (Circuits == null)
			{
				Circuits = new List<_c64_>(1);
			}
			else if (Circuits.Contains(circ))
			{
				return false;
			}
			Circuits.Add(circ);
			if (this._f1096_)
			{ // unplaced
				circ._f1111_ = true; // automatic
			}
			#region _c112_
			try
			{
				// temporary solution for sometimes ocurring LStr.NET exceptions for refcirc designations !!!!
				_c60_ node = this;
				_c60_ node_prj = node._f109d_;
				string path = node_prj._f10c0_(node);
				if (path != null)
				{
					node_prj._f10d8_(circ.description, path + "." + circ.description);
				}
			}
			catch
			{
			}
			#endregion
			return true;
		}

		/// <summary>
		/// Returns null if a circuit with the same file name, compared in upper case, already
		/// exists, or if an exception occurs. Otherwise it tries the loader, then a circuit built
		/// from the file, which is dropped if it has no components. Last, it creates an empty
		/// circuit flagged _f1188_, so a file that cannot be read still adds an entry.
		/// </summary>
		public _c64_ _f10d2_(string file_name, _cc8_ _f86e_, _cb3_ _f4a4_, _cda_.AskForPasswordDelegate ask_for_password)
		{
			try
			{
				// does exist => do not add twice
				if (this.Circuits != null)
				{
					foreach (_c64_ circ_ in this.Circuits)
					{
						if (file_name.ToUpper(CultureInfo.InvariantCulture) == circ_.file_name.ToUpper(CultureInfo.InvariantCulture))
						{
							return null;
						}
					}
				}

				_cda_ loader = new _cda_(_f4a4_);
				loader._f1aad_ = ask_for_password;

				_c64_ cir = loader._f1b51_(file_name, null);

				#region create new _c64_ with description file name
				if (cir == null)
				{
					cir = new _c64_(file_name, _f86e_, _f4a4_);
					if (cir._f30a_.Count < 1)
					{
						cir = null;
					}
				}
				if (cir == null)
				{
					cir = new _c64_(_f4a4_);
					cir.file_name = file_name;
					cir._f1188_ = true;
				}
				#endregion create new
				if (cir != null)
				{
					this._f10d2_(cir);
					if (this._f1096_)
					{ // unplaced
						cir._f1111_ = true; // automatic
					}
					return cir;
				}
			}
			catch
			{
			}
			return null;
		}
		#endregion

		#region _c11a_
		/// <summary>
		/// Does not set tnode.Parent; the caller keeps Parent and the child list consistent.
		/// </summary>
		public bool _f10d3_(_c60_ tnode)
		{
			try
			{
				if (_f1093_ == null)
				{
					_f1093_ = new List<_c60_>(1);
				}
				else if (_f1093_.Contains(tnode))
				{
					return false;
				}
				_f1093_.Add(tnode);
				return true;
			}
			catch
			{
			}
			return false;
		}
		#endregion

		#region _c11b_
		/// <summary>
		/// First unplaced descendant in preorder; this node itself is not checked.
		/// </summary>
		public _c60_ _f10d4_()
		{
			try
			{
				if (this._f1093_ != null)
				{
					foreach (_c60_ tn in this._f1093_)
					{ // search path of tree until not placed node found
						if (tn._f1096_)
						{
							return tn;
						}
						_c60_ temp = tn._f10d4_();
						if (temp != null)
						{
							return temp;
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}
		#endregion

		#region _c11c_
		/// <summary>
		/// Replaces the whole circuit list of the first unplaced descendant, or creates a new
		/// unplaced child of this node with the list.
		/// </summary>
		public bool _f10d5_(List<_c64_> new_unplaced_circuits)
		{
			try
			{
				_c60_ tn = _f10d4_();
				if (tn != null)
				{ // unplaced circuits found in _f190_
					tn.Circuits = new_unplaced_circuits;
				}
				else
				{
					if (this._f1093_ == null)
					{
						this._f1093_ = new List<_c60_>(1);
					}
					_c60_ new_tn = new _c60_(this);
					new_tn.text = _cbf_._f181e_;
					new_tn.Circuits = new_unplaced_circuits;
					this._f1093_.Add(new_tn);
				}
				return true;
			}
			catch
			{
			}
			return false;
		}
		#endregion

		#region _c11e_
		/// <summary>
		/// Depth first; returns the node holding the circuit and its index there, or null with
		/// index -1.
		/// </summary>
		public _c60_ _f10d6_(_c64_ circ, out int index)
		{
			try
			{
				if (this.Circuits == null && this._f1093_ == null)
				{
					index = -1;
					return null;
				}
				if (this.Circuits != null)
				{
					index = this.Circuits.IndexOf(circ);
					if (index >= 0)
					{
						return this;
					}
				}
				if (this._f1093_ != null)
				{
					foreach (_c60_ tn in this._f1093_)
					{
						_c60_ ret = tn._f10d6_(circ, out index);
						if (ret != null)
						{
							return ret;
						}
					}
				}
			}
			catch
			{
			}
			index = -1;
			return null;
		}
		public _c60_ _f10d6_(_c64_ circ)
		{
			int i;
			return _f10d6_(circ, out i);
		}
		#endregion

		#region _c11f_
		/// <summary>
		/// start is this node's path, and child paths are built with Path.Combine, so the separator
		/// is the platform directory separator. For example on Windows, start "Prj" finds child
		/// "Sub" for path "Prj\Sub", ignoring case.
		/// </summary>
		public _c60_ _f10d7_(string path, string start)
		{
			try
			{
				if (start.ToLower(CultureInfo.InvariantCulture) == path.ToLower(CultureInfo.InvariantCulture))
				{
					return this;
				}
				if (this._f1093_ != null)
				{
					foreach (_c60_ tn in this._f1093_)
					{
						if (tn.text != null)
						{
							_c60_ temp = tn._f10d7_(path, System.IO.Path.Combine(start, tn.text));
							if (temp != null)
							{
								return temp;
							}
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}
		#endregion

		#region _c120_
		public bool _f10d8_(string old_attrib_name, string _ff1e_)
		{
			return false;
		}
		#endregion
	}
}
