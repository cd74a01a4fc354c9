/*
 * Models one node of a project tree. Each node holds its own circuits and child nodes, and most
 * settings resolve by walking up Parent until a node that does not inherit, with SharedResources
 * defaults at the root. Enumerating a node yields its own circuits and then, depth first, those of
 * every descendant; AllCircuits counts through that same walk. Most component queries lock the
 * node's lock_obj and then each circuit while they collect. GetCircuitReferences recurses down the
 * tree, syncs inherited attribute copies from parent to child before visiting the children, and
 * calls AddCircuitReferences for each circuit to fill a map of dotted keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GalriVia
{
	/// <summary>
	/// Implements only the non-generic IEnumerable, and explicitly, so a foreach over a node needs
	/// a cast to IEnumerable, as the methods below do; the items are FTCircuit objects, never child
	/// nodes.
	/// </summary>
	public class FTTreeNode : System.Collections.IEnumerable
	{
		/// <summary>
		/// Set from SharedResources._f25c1_ in the constructor and copied unchanged by Clone, so a
		/// clone shares its source's ID; _f326d_ and _f2133_ key on it.
		/// </summary>
		public long ID;
		/// <summary>
		/// Holds both attributes defined directly on this node and copies flagged inherited, which
		/// GetCircuitReferences adds, refreshes and prunes against the parent's list.
		/// </summary>
		public List<FTComponent.ComponentAttribute> _f2ae9_;
		/// <summary>
		/// Child nodes in display order. _f32a4_ appends here without touching the child's Parent,
		/// while Clone and _f32a6_ set Parent themselves.
		/// </summary>
		public List<FTTreeNode> _f3262_;
		/// <summary>
		/// Null only at the root; every inherited setting below climbs this chain.
		/// </summary>
		public FTTreeNode Parent;
		/// <summary>
		/// Circuits held directly by this node; the enumerator lists them before any child's
		/// circuits, and _f32a0_ reorders them.
		/// </summary>
		public List<FTCircuit> Circuits;
		/// <summary>
		/// Counts the circuits of this node and all descendants by walking the enumerator, not by
		/// reading Circuits.
		/// </summary>
		public CircuitCollection AllCircuits;
		/// <summary>
		/// Node label. It is the lookup key in _f3268_, a segment of the dotted and directory paths
		/// built below, and it makes the node the special one when it equals
		/// FTConst._ObjectsToBePlaced.
		/// </summary>
		public string text;
		private string description_value;
		public string path;
		/// <summary>
		/// Written only through the password setter, which stops accepting values once this holds
		/// SharedResources._f2557_.
		/// </summary>
		private string password_value;
		public string unplaced_name;
		public string file_name;
		public Rectangle draw_rect;
		public string _f1112_;
		public string _f1114_;
		public string _f1113_;
		public FTUnitLength _f2131_;
		public bool _f2132_;
		public string _f668_;
		public string _f669_;
		public string _f110e_;
		/// <summary>
		/// True for the node whose text equals FTConst._ObjectsToBePlaced. Circuits added to it get
		/// _f2020_ set, and GetCircuitReferences skips it.
		/// </summary>
		public bool _f3264_
		{
			get
			{
				return this.text == FTConst._ObjectsToBePlaced;
			}
		}
		/// <summary>
		/// Returns text when this is the FTConst._ObjectsToBePlaced node or no description is
		/// stored; otherwise it returns the stored value with leading and trailing tabs removed, so
		/// a tab-wrapped "Pump" reads back as "Pump". Setting null or an empty string restores the
		/// text fallback.
		/// </summary>
		public string description
		{
			get
			{
				if (this._f3264_ || string.IsNullOrEmpty(this.description_value))
					return this.text;
				return this.description_value.Trim('\t');
			}
			set
			{
				this.description_value = value;
			}
		}
		/// <summary>
		/// A null password is never locked; otherwise the node is locked only when the password
		/// equals SharedResources._f2557_. _f32a2_ checks this on the root.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				if (this.password != null)
					return this.password == SharedResources._f2557_;
				return false;
			}
		}
		/// <summary>
		/// The setter ignores every assignment once the stored password equals
		/// SharedResources._f2557_, so a locked node cannot be unlocked or given another password
		/// through this property.
		/// </summary>
		public string password
		{
			get
			{
				return this.password_value;
			}
			set
			{
				if (this.password != SharedResources._f2557_)
					this.password_value = value;
			}
		}
		/// <summary>
		/// True when _f1112_ is null or empty. _f3286_ treats only null as unset, so an empty
		/// _f1112_ counts as inheriting here but is returned as an empty string there.
		/// </summary>
		public bool InheritsLanguage
		{
			get
			{
				return string.IsNullOrEmpty(this._f1112_);
			}
		}
		/// <summary>
		/// Shallow-copies the node with MemberwiseClone and then rebuilds only some parts. The
		/// clone gets its own AllCircuits, its own host modification object, new wrappers for each
		/// circuit and recursively cloned children. Everything else stays the same instance as in
		/// the source: _f2ae9_, lock_obj, _f203c_, _f2125_, the _f202e_ to _f2031_ settings, the
		/// terminal, strip and cable modification objects, and the Parent of the top clone. new_id
		/// is only passed on to the circuit clones.
		/// </summary>
		public FTTreeNode Clone(bool new_id)
		{
			var res = (FTTreeNode)this.MemberwiseClone();
			// Without this, the copied CircuitCollection would still point at the source node and
			// count the source's circuits.
			res.AllCircuits = new CircuitCollection(res);
			if (this.allowed_modifications_host != null)
				res.allowed_modifications_host = this.allowed_modifications_host.Clone();
			if (this.Circuits != null)
			{
				res.Circuits = new List<FTCircuit>(this.Circuits.Count);
				foreach (var c in this.Circuits)
				{
					// The wrapper is built from c._f809_ and c.Clone(true, new_id, true), and the
					// source circuit's description, file name and the other listed fields are then
					// copied onto it, so the new list never shares circuit objects with the
					// source.
					var new_circ = new FTCircuit(c._f809_, c.Clone(true, new_id, true));
					new_circ.description = c.description;
					new_circ.file_name = c.file_name;
					new_circ._f1112_ = c._f1112_;
					new_circ._f2131_ = c._f2131_;
					new_circ._f1ddc_ = c._f1ddc_;
					new_circ._f201f_ = c._f201f_;
					new_circ._f201e_ = c._f201e_;
					new_circ._f201d_ = c._f201d_;
					new_circ._f2020_ = c._f2020_;
					res.Circuits.Add(new_circ);
				}
			}
			if (this._f3262_ != null)
			{
				res._f3262_ = new List<FTTreeNode>(this._f3262_.Count);
				foreach (var node in this._f3262_)
				{
					// Child nodes are cloned recursively and hang under the new copy.
					var new_node = node.Clone(new_id);
					// Each copied child points at the new parent, so only the top clone still has
					// the source's Parent.
					new_node.Parent = res;
					res._f3262_.Add(new_node);
				}
			}
			// The clone keeps the source ID.
			return res;
		}
		/// <summary>
		/// Climbs Parent until none is left and returns that root; called on a root, it returns the
		/// node itself.
		/// </summary>
		public FTTreeNode _f3267_
		{
			get
			{
				if (this.Parent != null)
					return this.Parent._f3267_;
				else
					return this;
			}
		}
		/// <summary>
		/// Refreshes descriptions for this node and every descendant from SharedResources._f25ae_.
		/// A node takes the tuple entry keyed by its text, or gets null when the key is absent,
		/// which makes the getter show text again. A null tuple leaves that node untouched, but its
		/// children are still visited. Exceptions from the lookup are swallowed per node.
		/// </summary>
		public void _f3268_(FTProject prj)
		{
			var tuple = SharedResources._f25ae_(this, prj);
			if (tuple != null)
			{
				try
				{
					if (!string.IsNullOrEmpty(this.text) && tuple._f1917_.ContainsKey(this.text))
						this.description = tuple._f1917_[this.text];
					else
						this.description = null;
				}
				catch
				{
				}
			}
			if (this._f3262_ != null)
			{
				foreach (var node in this._f3262_)
					node._f3268_(prj);
			}
		}
		/// <summary>
		/// Collapsed state, true for new nodes; SetCollapsedRecursive writes it through a whole
		/// subtree.
		/// </summary>
		public bool _f3263_ = true;
		/// <summary>
		/// Guards the component queries below. Clone copies the reference, so a clone and its
		/// source lock the same object.
		/// </summary>
		private object lock_obj = new object();
		/// <summary>
		/// Each node starts with its own clone of the shared defaults, so editing one node does not
		/// change SharedResources. The inherit flag on each object decides whether the Recursive
		/// properties use it or climb to the parent.
		/// </summary>
		public AllowedModifications.Host allowed_modifications_host = SharedResources.allowed_modifications_host.Clone();
		public AllowedModifications.Terminal allowed_modifications_terminal = SharedResources.allowed_modifications_terminal.Clone();
		public AllowedModifications.TerminalStrip allowed_modifications_terminal_strip = SharedResources.allowed_modifications_terminal_strip.Clone();
		public AllowedModifications.Cable allowed_modifications_cable = SharedResources.allowed_modifications_cable.Clone();
		/// <summary>
		/// Used by _f3287_ only when _f2132_ is false or there is no parent;
		/// UpdateInnerNodeDistanceOfCircuits copies it into children that have _f2132_ set.
		/// </summary>
		public double _f1ddc_ = 1.0;
		/// <summary>
		/// Starts as an empty string, not null, so _f328c_ returns this node's own value and
		/// reaches the parent only if the field is set to null.
		/// </summary>
		public string _f66a_ = "";
		/// <summary>
		/// _f3281_ reads this only when _f110e_ is non-null, because both use the same inherit
		/// test, _f203d_.
		/// </summary>
		public bool _f110f_ = FTConst.DefaultRelativeMasterEnabled;
		public DesignationFormat _f203c_ = new DesignationFormat();
		public _c122_ _f2125_ = new _c122_();
		public _c1d4_._c1d5_ _f202e_ = new _c1d4_._c1d5_();
		public _c1d4_._c1d6_ _f202f_ = new _c1d4_._c1d6_();
		public _c1d4_._c1d7_ _f2030_ = new _c1d4_._c1d7_();
		public _c1d4_._c1d8_ _f2031_ = new _c1d4_._c1d8_();
		/// <summary>
		/// Leaves text null, so ToString and TextComparer see null until text is set. The
		/// constructor only records the upward link; the caller must still add the node to
		/// parent._f3262_.
		/// </summary>
		public FTTreeNode(FTTreeNode parent)
		{
			this.ID = SharedResources._f25c1_;
			this.Parent = parent;
			this.AllCircuits = new CircuitCollection(this);
		}
		public override string ToString()
		{
			return this.text;
		}
		/// <summary>
		/// Adds an empty attribute for each text-box token that the frame components use and this
		/// node lacks. A component is read only when its text box exists, its _f278e_ is set and
		/// its _f2a75_ is null; tokens starting with "%" are skipped. New entries go at the end of
		/// _f2ae9_, which is created on first need. Errors are swallowed and any attributes already
		/// added are kept.
		/// </summary>
		public void _f218a_(FTCircuit._cee_<FTComponent> frame_comps)
		{
			try
			{
				//remember own attribute names
				var own_attrib_names = new System.Collections.Generic.Dictionary<string, bool>();
				if (this._f2ae9_ != null)
				{
					foreach (var attrib in this._f2ae9_)
						if (!own_attrib_names.ContainsKey(attrib.name))
							own_attrib_names.Add(attrib.name, true);
				}
				foreach (FTComponent comp in frame_comps)
					if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f278e_ && comp._f2a75_ == null)
						foreach (var token in comp.GraphProps.text_box._f2783_)
							if (!own_attrib_names.ContainsKey(token))
								if (!token.StartsWith("%"))
								{
									if (this._f2ae9_ == null)
										this._f2ae9_ = new List<FTComponent.ComponentAttribute>();
									this._f2ae9_.Add(new FTComponent.ComponentAttribute(token, "", ""));
								}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Stores this node in the table under its ID and passes the table on to its attributes,
		/// circuits and all descendants. The indexer replaces any existing entry with the same key,
		/// so of two objects sharing an ID the one registered later wins.
		/// </summary>
		public void _f2133_(Hashtable list)
		{
			list[this.ID] = this;
			if (this._f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute c in this._f2ae9_)
					c._f2133_(list, this);
			}
			if (this.Circuits != null)
			{
				foreach (var circ in this.Circuits)
					circ._f2133_(list);
			}
			if (this._f3262_ != null)
			{
				foreach (var node in this._f3262_)
					node._f2133_(list);
			}
		}
		/// <summary>
		/// Returns this node's host settings unless they inherit; otherwise it returns the nearest
		/// ancestor's settings that do not, and finally the SharedResources default. For example,
		/// if the root inherits, a child has its own settings and a grandchild inherits, the
		/// grandchild gets the child's object. The object returned is the live instance, so changes
		/// to it edit that node or the shared default. The three properties after this one walk the
		/// tree the same way.
		/// </summary>
		public AllowedModifications.Host TempAllowedMofificationsRecursive
		{
			get
			{
				if (!this.allowed_modifications_host.inherit)
					return this.allowed_modifications_host;
				if (this.Parent != null)
					return this.Parent.TempAllowedMofificationsRecursive;
				return SharedResources.allowed_modifications_host;
			}
		}
		public AllowedModifications.Terminal TermAllowedMofificationsRecursive
		{
			get
			{
				if (!this.allowed_modifications_terminal.inherit)
					return this.allowed_modifications_terminal;
				if (this.Parent != null)
					return this.Parent.TermAllowedMofificationsRecursive;
				return SharedResources.allowed_modifications_terminal;
			}
		}
		public AllowedModifications.TerminalStrip TermStripAllowedMofificationsRecursive
		{
			get
			{
				if (!this.allowed_modifications_terminal_strip.inherit)
					return this.allowed_modifications_terminal_strip;
				if (this.Parent != null)
					return this.Parent.TermStripAllowedMofificationsRecursive;
				return SharedResources.allowed_modifications_terminal_strip;
			}
		}
		public AllowedModifications.Cable CableAllowedMofificationsRecursive
		{
			get
			{
				if (!this.allowed_modifications_cable.inherit)
					return this.allowed_modifications_cable;
				if (this.Parent != null)
					return this.Parent.CableAllowedMofificationsRecursive;
				return SharedResources.allowed_modifications_cable;
			}
		}
		/// <summary>
		/// Depth-first pre-order search: this node first, then each child subtree in list order;
		/// the first node with the ID wins. An exception returns null.
		/// </summary>
		public FTTreeNode _f326d_(long id)
		{
			try
			{
				if (this.ID == id)
					return this;
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
					{
						var x = node._f326d_(id);
						if (x != null)
							return x;
					}
				}
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// Uses the same order as _f326d_, but matches through List.Contains, which uses the
		/// circuit's Equals, where most other lookups here compare references.
		/// </summary>
		public FTTreeNode FindNodeByCirc(FTCircuit circ)
		{
			try
			{
				if (this.Circuits != null)
				{
					if (this.Circuits.Contains(circ))
						return this;
				}
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
					{
						var x = node.FindNodeByCirc(circ);
						if (x != null)
							return x;
					}
				}
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// Builds the reference tree for this node and fills references with dotted keys for the
		/// whole subtree. For each child, name_path grows by "." and the child's text. The steps
		/// run in this order: own attributes, inherited copies synced from the parent, child nodes,
		/// then this node's circuits through AddCircuitReferences. includes_ref_circ comes back
		/// true when ref_circ is one of this node's circuits or any child reports it.
		/// </summary>
		public FTProject._c1cd_ GetCircuitReferences(FTCircuit ref_circ, FTProject prj, string name_path, FTObject._c127_ references, out bool includes_ref_circ, bool incl_components, bool incl_terminals, bool incl_cables, bool incl_direct_attribs, bool add_attrib_links, bool add_labels, bool hierarchial_component_view)
		{
			// The recursive calls lock ref_circ again on the same thread, which Monitor allows,
			// and AddCircuitReferences also locks each circuit it reads.
			lock (ref_circ)
			{
				includes_ref_circ = false;
				// Carries this node's text and the language from _f3286_, which climbs to the
				// parent while _f1112_ is null.
				var circ_tree = new FTProject._c1cd_(this.text, 0, null, this._f3286_());
				if (!string.IsNullOrEmpty(this.description))
					circ_tree._f10e1_ = this.description;
				// own_attribs holds the names defined directly here, own_inherited_attribs holds
				// the inherited copies already in _f2ae9_ by name, and tmp_inherited_attribs holds
				// the copies used in this pass, keyed by the attribute object.
				var own_attribs = new Hashtable();
				var own_inherited_attribs = new Hashtable();
				var tmp_inherited_attribs = new Hashtable();
				if (incl_direct_attribs && this._f2ae9_ != null)
				{
					foreach (var attrib in this._f2ae9_)
					{
						if (!attrib.inherited)
						{
							if (!own_attribs.ContainsKey(attrib.name))
								own_attribs.Add(attrib.name, attrib);
							circ_tree._f10e2_.Add(attrib);
							references.Add(name_path + "." + attrib.name, new FTObject._c126_(attrib.ID, attrib.value));
							if (includes_ref_circ) //include references to parent circuit too!
								references.Add(attrib.name, new FTObject._c126_(attrib.ID, attrib.value));
						}
						else
						{
							own_inherited_attribs.Add(attrib.name, attrib);
						}
					}
				}
				// Mirrors the parent's attributes into this node; a name defined directly here
				// shadows the parent's. Otherwise an existing inherited copy takes the parent's
				// current value and comment, or a new copy is appended. When the parent's own call
				// reaches this node, it has already synced its list, so grandparent values flow
				// down. For example, with parent A=5 and B=2 and this node A=7, only B is
				// mirrored, and the keys get A as 7 and B as 2.
				if (incl_direct_attribs && this.Parent != null && this.Parent._f2ae9_ != null)
				{
					foreach (var inherited_attrib in this.Parent._f2ae9_)
					{
						if (!own_attribs.ContainsKey(inherited_attrib.name))
						{
							FTComponent.ComponentAttribute new_attrib;
							if (!own_inherited_attribs.ContainsKey(inherited_attrib.name))
							{
								// The copy is flagged inherited so that GetAttributeValue and
								// _f328e_ read the parent's value instead of the copy's.
								new_attrib = inherited_attrib.Clone(true);
								own_inherited_attribs.Add(new_attrib.name, new_attrib);
								new_attrib.inherited = true;
								if (this._f2ae9_ == null)
									this._f2ae9_ = new List<FTComponent.ComponentAttribute>(this.Parent._f2ae9_.Count);
								this._f2ae9_.Add(new_attrib);
							}
							else
							{
								new_attrib = (FTComponent.ComponentAttribute)own_inherited_attribs[inherited_attrib.name];
								new_attrib.value = inherited_attrib.value; //refresh value from parent tree node
								new_attrib.comment = inherited_attrib.comment;
							}
							// Marks the copy as still in use so the pruning step below keeps it.
							if (!tmp_inherited_attribs.ContainsKey(new_attrib))
								tmp_inherited_attribs.Add(new_attrib, true);
							circ_tree._f10e2_.Add(new_attrib);
							references.Add(name_path + "." + new_attrib.name, new FTObject._c126_(new_attrib.ID, new_attrib.value));
							if (includes_ref_circ) //include references to parent circuit too!
								references.Add(new_attrib.name, new FTObject._c126_(new_attrib.ID, new_attrib.value));
						}
					}
					//delete no-longer needed inherited attribs
					if (this._f2ae9_ != null && this._f2ae9_.Count > 0)
					{
						// Entries are collected first because removing from _f2ae9_ while
						// enumerating it would throw. An inherited copy is removed here when the
						// parent no longer has the name or when a direct attribute now shadows it.
						var list = new List<FTComponent.ComponentAttribute>(this._f2ae9_.Count);
						foreach (var attrib in this._f2ae9_)
							if (attrib.inherited)
								if (!tmp_inherited_attribs.ContainsKey(attrib))
									list.Add(attrib);
						foreach (var attrib in list)
							this._f2ae9_.Remove(attrib);
					}

				}
				// Children are visited only after the sync above, so they mirror this node's
				// refreshed attribute list.
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
						if (!node._f3264_) //get references of placed objects only!
						{
							// Any child that holds ref_circ, at any depth, makes this node report
							// it too.
							bool node_included_ref_circ;
							circ_tree._f10e3_.Add(node.GetCircuitReferences(ref_circ, prj, name_path + "." + node.text, references, out node_included_ref_circ, incl_components, incl_terminals,
								incl_cables, incl_direct_attribs, add_attrib_links, add_labels, hierarchial_component_view));
							if (node_included_ref_circ)
								includes_ref_circ = true;
						}
				}
				// Circuits come last and get this node's _f2ae9_ as their parent attributes. The
				// flag passed for each circuit says only whether that circuit is ref_circ itself.
				if (this.Circuits != null)
				{
					foreach (var circ in this.Circuits)
					{
						if (object.ReferenceEquals(circ, ref_circ))
							includes_ref_circ = true;
						circ_tree = AddCircuitReferences(circ, prj, name_path, references, circ_tree, object.ReferenceEquals(circ, ref_circ),
							incl_components, incl_terminals, incl_cables, incl_direct_attribs,
							add_attrib_links, add_labels, hierarchial_component_view, this._f2ae9_);
					}
				}
				return circ_tree;
			}
		}
		/// <summary>
		/// Adds one circuit's subtree to tree and returns tree itself, not the new circuit node.
		/// Inside a lock on circ it records panel variables, index, description, file name and
		/// path, project data, page number, file dates, circuit attributes, components with their
		/// pins, and lines, in that order. Each key is name_path, the circuit name, "." and the
		/// variable; with includes_ref_circ set, a short key without the path is added as well.
		/// </summary>
		internal static FTProject._c1cd_ AddCircuitReferences(FTCircuit circ, FTProject prj, string name_path, FTObject._c127_ references, FTProject._c1cd_ tree, bool includes_ref_circ,
			bool incl_components, bool incl_terminals, bool incl_cables, bool incl_direct_attribs, bool add_attrib_links, bool add_labels, bool hierarchial_component_view,
			List<FTComponent.ComponentAttribute> parent_attribs)
		{
			lock (circ)
			{
				// Read once and used only to decide whether the index variable gets a "-n" suffix.
				var cir_count = circ._f2056_();
				// For example, name_path "Root.Sub" and circuit name "Main" give keys beginning
				// "Root.Sub.Main."; an empty name_path gives keys beginning "Main.".
				if (name_path != null && name_path.Length > 0)
					name_path += ".";
				string circ_name = null;
				// The circuit is named by its description when set, else by its file name, the
				// same choice _f3293_(FTCircuit) makes.
				if (circ.description != null && circ.description.Length > 0)
					circ_name = circ.description;
				else
					circ_name = circ.file_name;
				var circ_tree = new FTProject._c1cd_(circ_name, circ.file_name);
				circ_tree._f10e1_ = circ._f211c_;
				// The language is resolved once per circuit and reused for every component, pin
				// and line node created below.
				circ_tree.lang = circ._f2141_(prj);
				tree._f10e3_.Add(circ_tree);
				var own_attribs = new Hashtable();
				var own_inherited_attribs = new Hashtable();
				var tmp_inherited_attribs = new Hashtable();

				//pre-defined vars
				try
				{
					// Each of the three panel variables is added only when its getter returns a
					// non-empty string. They share one try, so an exception in an earlier getter
					// also skips the later ones.
					var str = circ.GetIlluminationPanelLength(prj);
					if (!string.IsNullOrEmpty(str))
					{
						var key = name_path + circ_name + "." + FTConst.VarPanelLength;
						references.Add(key, new FTObject._c126_(circ.ID, str));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarPanelLength, new FTObject._c126_(circ.ID, str));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarPanelLength, str);
					}
					var str2 = circ.GetIlluminationPanelUnit(prj);
					if (!string.IsNullOrEmpty(str2))
					{
						var key = name_path + circ_name + "." + FTConst.VarPanelUnit;
						references.Add(key, new FTObject._c126_(circ.ID, str2));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarPanelUnit, new FTObject._c126_(circ.ID, str2));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarPanelUnit, str2);
					}
					var str3 = circ.GetIlluminationPanelDepth(prj);
					if (!string.IsNullOrEmpty(str3))
					{
						var key = name_path + circ_name + "." + FTConst.VarPanelDepth;
						references.Add(key, new FTObject._c126_(circ.ID, str3));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarPanelDepth, new FTObject._c126_(circ.ID, str3));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarPanelDepth, str3);
					}
				}
				catch
				{
				}
				// The index, description, file, project and page-number steps share this try, so
				// an uncaught exception in one step skips all later steps, including the page
				// number.
				try
				{
					string page_and_hierarchy_no;
					if (!string.IsNullOrEmpty(circ._f211d_))
					{
						page_and_hierarchy_no = circ._f211d_;
						// For example, _f211d_ "X" with _f1570_ 0 gives "X-1"; when _f2056_
						// returned 0 the value stays "X".
						if (cir_count > 0)
							page_and_hierarchy_no = circ._f211d_ + "-" + (circ._f1570_ + 1);
						var key = name_path + circ_name + "." + FTConst.VarIndexTotal;
						references.Add(key, new FTObject._c126_(circ.ID, page_and_hierarchy_no));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarIndexTotal, new FTObject._c126_(circ.ID, page_and_hierarchy_no));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarIndexTotal, page_and_hierarchy_no);
					}
					//circuit description
					if (!string.IsNullOrEmpty(circ.description))
					{
						var key = name_path + circ_name + "." + FTConst.VarDescription;
						references.Add(key, new FTObject._c126_(circ.ID, circ.description));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarDescription, new FTObject._c126_(circ.ID, circ.description));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarDescription, circ.description);
					}
					//circuit file name
					if (!string.IsNullOrEmpty(circ.file_name))
					{
						// Stores the name without directory or extension; if
						// Path.GetFileNameWithoutExtension throws, the full file_name is stored
						// instead.
						var key = name_path + circ_name + "." + FTConst.VarFileName;
						try
						{
							references.Add(key, new FTObject._c126_(circ.ID, System.IO.Path.GetFileNameWithoutExtension(circ.file_name)));
						}
						catch
						{
							references.Add(key, new FTObject._c126_(circ.ID, circ.file_name));
						}
						// The tree attribute for the file name is added only together with the
						// short key, that is, only when includes_ref_circ is set.
						if (includes_ref_circ)
						{ //include references to parent circuit too!
							try
							{
								references.Add(FTConst.VarFileName, new FTObject._c126_(circ.ID, System.IO.Path.GetFileNameWithoutExtension(circ.file_name)));
								if (incl_direct_attribs)
									AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarFileName, System.IO.Path.GetFileNameWithoutExtension(circ.file_name));
							}
							catch
							{
								references.Add(FTConst.VarFileName, new FTObject._c126_(circ.ID, circ.file_name));
							}
						}
					}
					//circuit path
					if (!string.IsNullOrEmpty(circ.file_name))
					{
						try
						{
							var key = name_path + circ_name + "." + FTConst.VarFilePath;
							references.Add(key, new FTObject._c126_(circ.ID, circ.file_name));
							if (includes_ref_circ) //include references to parent circuit too!
								references.Add(FTConst.VarFilePath, new FTObject._c126_(circ.ID, circ.file_name));
							if (incl_direct_attribs)
								AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarFilePath, circ.file_name);
						}
						catch
						{
						}
					}
					//project path
					if (prj != null && !string.IsNullOrEmpty(prj.file_name) && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
					{
						// The project variables need a project with a file name whose tree _f32a9_
						// contains the circuit; the project path key holds prj.file_name.
						try
						{
							var key = name_path + circ_name + "." + FTConst.VarProjectPath;
							references.Add(key, new FTObject._c126_(circ.ID, prj.file_name));
							if (includes_ref_circ) //include references to parent circuit too!
								references.Add(FTConst.VarProjectPath, new FTObject._c126_(circ.ID, prj.file_name));
						}
						catch
						{
						}
						//descriptions of the tree nodes up to the root
						try
						{
							// Starts at the node that holds the circuit and walks up to the root.
							// The first level uses FTConst.VarParentDescription; each later level
							// is named "%", then depth times "Parent", then "Description", so the
							// second level is "%ParentParentDescription" and the third
							// "%ParentParentParentDescription". A node whose description reads
							// empty adds no key but still counts as a level.
							var pn = prj._f32a9_._f18f9_(circ);
							var attrib_name = FTConst.VarParentDescription;
							var depth = 1;
							while (pn != null)
							{
								if (!string.IsNullOrEmpty(pn.description))
								{
									var key = name_path + circ_name + "." + attrib_name;
									references.Add(key, new FTObject._c126_(circ.ID, pn.description));
									if (includes_ref_circ) //include references to parent circuit too!
										references.Add(attrib_name, new FTObject._c126_(circ.ID, pn.description));
								}
								pn = pn.Parent;
								depth++;
								//for next level (1st parent, 2nd parent, 3rd parent...)
								attrib_name = "%";
								for (var i = 0; i < depth; i++)
									attrib_name += "Parent";
								attrib_name += "Description";
							}
						}
						catch
						{
						}
						try
						{
							// Added only when _f32a9_ has a non-empty description.
							var key = name_path + circ_name + "." + FTConst.VarProjectDescription;
							if (!string.IsNullOrEmpty(prj._f32a9_.description))
							{
								references.Add(key, new FTObject._c126_(circ.ID, prj._f32a9_.description));
								if (includes_ref_circ) //include references to parent circuit too!
									references.Add(FTConst.VarProjectDescription, new FTObject._c126_(circ.ID, prj._f32a9_.description));
							}
						}
						catch
						{
						}
					}
					//page number
					string page_no = FTConst.VarPageNo;
					// The default is 1 when the circuit is not in the project. Otherwise it is this
					// circuit's position among the placed circuits of the project.
					int _page_no = 1;
					try
					{
						if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ))
						{
							// For example, take project circuits A, B and C in enumeration order,
							// with only B having _f2020_ set. For C, A brings the count to 1, B is
							// skipped and C brings it to 2, so the page number is "2".
							_page_no = 0;
							foreach (FTCircuit c in (System.Collections.IEnumerable)prj._f32a9_)
							{
								if (!c._f2020_)
									_page_no++;
								if (object.ReferenceEquals(c, circ))
									break;
							}
						}
					}
					catch
					{
						// Any failure while counting restores the default 1 rather than keeping a
						// partial count.
						_page_no = 1;
					}
					var page_no_str = _page_no.ToString();
					var key_page_no = name_path + circ_name + "." + page_no;
					references.Add(key_page_no, new FTObject._c126_(circ.ID, page_no_str));
					if (includes_ref_circ) //include references to parent circuit too!
						references.Add(page_no, new FTObject._c126_(circ.ID, page_no_str));
				}
				catch
				{
				}
				//file date(s)
				try
				{
					// The dates come from the project file instead of the circuit file when the
					// circuit belongs to the project tree, prj._f14ef_ is set and the project has
					// a file name. If no such file exists on disk, no date variables are added.
					var filename = circ.file_name;
					try
					{
						if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circ) && prj._f14ef_ && prj.file_name != null)
							filename = prj.file_name;
					}
					catch
					{
						filename = circ.file_name;
					}
					if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
					{
						// One GetLastWriteTime reading yields three keys, full date-time, short
						// date and short time, each formatted with the current culture.
						var datetime = File.GetLastWriteTime(filename);
						var attrib_val = datetime.ToString();
						var key = name_path + circ_name + "." + FTConst.VarFileDateTime;
						references.Add(key, new FTObject._c126_(circ.ID, attrib_val));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarFileDateTime, new FTObject._c126_(circ.ID, attrib_val));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarFileDateTime, attrib_val);
						attrib_val = datetime.ToShortDateString();
						key = name_path + circ_name + "." + FTConst.VarFileDate;
						references.Add(key, new FTObject._c126_(circ.ID, attrib_val));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarFileDate, new FTObject._c126_(circ.ID, attrib_val));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarFileDate, attrib_val);

						attrib_val = datetime.ToShortTimeString();
						key = name_path + circ_name + "." + FTConst.VarFileTime;
						references.Add(key, new FTObject._c126_(circ.ID, attrib_val));
						if (includes_ref_circ) //include references to parent circuit too!
							references.Add(FTConst.VarFileTime, new FTObject._c126_(circ.ID, attrib_val));
						if (incl_direct_attribs)
							AddIndirectAttrib(circ_tree, circ.ID, FTConst.VarFileTime, attrib_val);
					}
				}
				catch
				{
				}
				// Runs the same shadow-and-mirror pass as GetCircuitReferences, at circuit level:
				// circ._f2ae9_ is synced against parent_attribs, which is the holding node's list,
				// and the keys use the circuit name.
				if (incl_direct_attribs && circ._f2ae9_ != null)
				{
					foreach (var attrib in circ._f2ae9_)
					{
						if (!attrib.inherited)
						{
							if (!own_attribs.ContainsKey(attrib.name))
								own_attribs.Add(attrib.name, attrib);
							circ_tree._f10e2_.Add(attrib);
							var key = name_path + circ_name + "." + attrib.name;
							references.Add(key, new FTObject._c126_(attrib.ID, attrib.value));
							if (includes_ref_circ) //include references to parent circuit too!
								references.Add(attrib.name, new FTObject._c126_(attrib.ID, attrib.value));
						}
						else
						{
							own_inherited_attribs.Add(attrib.name, attrib);
						}
					}
				}
				if (incl_direct_attribs && parent_attribs != null)
				{
					foreach (var inherited_attrib in parent_attribs)
					{
						if (!own_attribs.ContainsKey(inherited_attrib.name))
						{
							FTComponent.ComponentAttribute new_attrib;
							if (!own_inherited_attribs.ContainsKey(inherited_attrib.name))
							{
								new_attrib = inherited_attrib.Clone(true);
								own_inherited_attribs.Add(new_attrib.name, new_attrib);
								new_attrib.inherited = true;
								if (circ._f2ae9_ == null)
									circ._f2ae9_ = new List<FTComponent.ComponentAttribute>(parent_attribs.Count);
								circ._f2ae9_.Add(new_attrib);
							}
							else
							{
								new_attrib = (FTComponent.ComponentAttribute)own_inherited_attribs[inherited_attrib.name];
								new_attrib.value = inherited_attrib.value; //refresh value from parent tree node
								new_attrib.comment = inherited_attrib.comment;
							}
							if (!tmp_inherited_attribs.ContainsKey(new_attrib))
								tmp_inherited_attribs.Add(new_attrib, true);
							circ_tree._f10e2_.Add(new_attrib);
							var key = name_path + circ_name + "." + new_attrib.name;
							references.Add(key, new FTObject._c126_(new_attrib.ID, new_attrib.value));
							if (includes_ref_circ) //include references to parent circuit too!
								references.Add(new_attrib.name, new FTObject._c126_(new_attrib.ID, new_attrib.value));
						}
					}
					//delete no-longer needed inherited attribs
					if (circ._f2ae9_ != null && circ._f2ae9_.Count > 0)
					{
						// Inherited copies are collected before removal for the same reason as in
						// the node-level pass.
						var list = new List<FTComponent.ComponentAttribute>(circ._f2ae9_.Count);
						foreach (var attrib in circ._f2ae9_)
							if (attrib.inherited)
								if (!tmp_inherited_attribs.ContainsKey(attrib))
									list.Add(attrib);
						foreach (var attrib in list)
							circ._f2ae9_.Remove(attrib);
					}
				}
				// Filters run in this order: skip components with _f2a75_ set; skip designations
				// starting with "$DIV_RULER_COMP"; unless add_attrib_links is set, also skip
				// designations starting with "?" when _f26e3_ is not set, and skip components with
				// _f2a57_ set. For example, "?5" with add_attrib_links false and _f26e3_ false is
				// left out.
				if (incl_components)
				{
					// Maps component ID to tree node for the regrouping at the end; only
					// components without _f26e3_ are entered.
					var dict = new System.Collections.Generic.Dictionary<long, FTProject._c1cd_>();
					foreach (FTComponent comp in circ.Components)
						if (comp._f2a75_ == null)
							if (string.IsNullOrEmpty(comp.designation) || !comp.designation.StartsWith("$DIV_RULER_COMP"))
								//comps with auto-generated designation don't occur in ref-lists
								if (add_attrib_links || comp.designation == null ||
									comp.designation.Length <= 0 || !comp.designation.StartsWith("?") || comp._f26e3_)
									if (add_attrib_links || !comp._f2a57_)
									{
										FTProject._c1cd_ comp_tree;
										// Only this branch records the node in dict, so components
										// with _f26e3_ never take part in the hierarchical
										// regrouping.
										if (!comp._f26e3_)
										{
											comp_tree = new FTProject._c1cd_(comp.designation, comp.ID, comp.DKI.description, circ_tree.lang);
											dict[comp.ID] = comp_tree;
										}
										else
										{
											//terminals: use name of associated terminal as designation
											var name = comp.GetAttributeValue(FTConst.AttribTerminalName);
											if (string.IsNullOrEmpty(name))
												name = comp.designation;
											comp_tree = new FTProject._c1cd_(name, comp.ID, comp.DKI.description, circ_tree.lang);
										}
										comp_tree.location = comp._f56b_;
										bool comp_tree_added = false;
										// The component node joins the circuit tree only when it
										// has a designation, own attributes or a DKI._f2aad_ above
										// zero; otherwise the pin loop below may still add it.
										if (!string.IsNullOrEmpty(comp.designation) ||
											(comp._f2ae9_ != null && comp._f2ae9_.Count > 0) ||
											(comp.DKI != null && comp.DKI._f2aad_ > 0))
										{
											circ_tree._f10e3_.Add(comp_tree);
											comp_tree.ParentNode = circ_tree;
											comp_tree_added = true;
											//designation attribute for internal lists
											if (incl_direct_attribs)
											{
												// Each listed component gets designation-suffix keys
												// for SuffixDesignation and SuffixPlace, and for
												// SuffixLocation only when _f56b_ is non-empty. The
												// short keys are also added when
												// comp._f2a86_._f2a7f_ is set, even if this circuit
												// is not ref_circ.
												var comp_designation = new FTComponent.ComponentAttribute(FTConst.AttribDesignation, SharedResources.TransProg(FTConst.AttribDesignation), comp.designation, "");
												comp_designation.ID = comp.ID;
												comp_tree._f10e2_.Add(comp_designation);
												var attrib_name = comp.designation + FTConst.SuffixDesignation;
												var key = name_path + circ_name + "." + attrib_name;
												references.Add(key, new FTObject._c126_(comp.ID, comp.designation));
												if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
													references.Add(attrib_name, new FTObject._c126_(comp.ID, comp.designation));
												//location
												if (!string.IsNullOrEmpty(comp._f56b_))
												{
													attrib_name = comp.designation + FTConst.SuffixLocation;
													key = name_path + circ_name + "." + attrib_name;
													references.Add(key, new FTObject._c126_(comp.ID, comp._f56b_));
													if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
														references.Add(attrib_name, new FTObject._c126_(comp.ID, comp._f56b_));
												}
												attrib_name = comp.designation + FTConst.SuffixPlace;
												key = name_path + circ_name + "." + attrib_name;
												references.Add(key, new FTObject._c126_(comp.ID, comp._f56b_));
												if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
													references.Add(attrib_name, new FTObject._c126_(comp.ID, comp._f56b_));

												// Each entry is keyed by the designation plus its id
												// when set, else its name; designation "K1" with id
												// "coil" gives "K1.coil".
												foreach (var pv in comp._f2a76_)
												{
													comp_tree._f10e2_.Add(pv);
													if (pv.id != null && pv.id.Length > 0)
														attrib_name = comp.designation + "." + pv.id;
													else
														attrib_name = comp.designation + "." + pv.name;
													key = name_path + circ_name + "." + attrib_name;
													references.Add(key, new FTObject._c126_(pv.ID, pv.value));
													if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
														references.Add(attrib_name, new FTObject._c126_(pv.ID, pv.value));
												}
												// DKI attributes are always keyed by name, never by
												// id.
												if (comp.DKI._f2aae_ != null)
												{
													foreach (var a in comp.DKI._f2aae_)
													{
														attrib_name = comp.designation + "." + a.name;
														key = name_path + circ_name + "." + attrib_name;
														references.Add(key, new FTObject._c126_(a.ID, a.value));
														if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
															references.Add(attrib_name, new FTObject._c126_(a.ID, a.value));
													}
												}
											}
											//rulers with labelling
											if (add_labels)
											{
												// For each i from 1 to _f29ed_(), label i is read
												// from _f2633_. A non-empty label becomes a child
												// node showing the range between parameters "x" i
												// "1" and "x" i "2", each end formatted by
												// _f2def_(4), plus the unit. For example, i = 2
												// reads label2, x21 and x22.
												if (comp._f2a47_)
												{
													for (int i = 1; i <= comp._f29ed_(); i++)
													{
														var label = comp._f2633_._f2a22_("label" + i);
														if (!string.IsNullOrEmpty(label))
														{
															var xs = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x" + i + "1");
															var xe = (_c166_._c167_.FTParameterReal)comp._f2633_._f9bb_("x" + i + "2");
															var unit_str = xs.unit.GetUnitString();
															var left = xs._f2def_(4);
															var right = xe._f2def_(4);
															var ruler = new FTProject._c1cd_(label, "[" + left + " .. " + right + "] " + unit_str);
															comp_tree._f10e3_.Add(ruler);
														}
													}
												}
												//divisions and scalings
												if (comp._f2a43_ || comp._f2a41_)
												{
													// For division and scaling components, the labelled
													// limits of every ruler in _f26fb_.rulers are
													// listed; limits without a label are skipped.
													if (comp._f26fb_ != null && comp._f26fb_.rulers != null)
														foreach (FTComponent ruler_comp in comp._f26fb_.rulers)
														{
															var tokens = ruler_comp._f29e7_(false);
															if (tokens != null)
																foreach (var limit in tokens)
																	if (!string.IsNullOrEmpty(limit.label))
																	{
																		var name = limit.label;
																		var value = "[" + limit.left + " .. " + limit.right + "] " + FTConvert.GetUnitLengthStr(limit.unit);
																		var ruler = new FTProject._c1cd_(name, value);
																		comp_tree._f10e3_.Add(ruler);
																	}
														}
												}
											}
										}
										// A pin is listed when it has a designation and either no
										// terminal or a terminal without internal_resources. The
										// first listed pin adds the component node to the circuit
										// tree if the test above did not.
										if (incl_terminals)
											//add collection of connectors (=pins) to comp
											foreach (FTConnector con in comp)
												if (con.designation != null && con.designation.Length > 0)
													if (con.terminal == null || !con.terminal.internal_resources)
													{
														var pin_tree = new FTProject._c1cd_(con.designation, con.ID, null, circ_tree.lang);
														if (!comp_tree_added)
														{
															circ_tree._f10e3_.Add(comp_tree);
															comp_tree.ParentNode = circ_tree;
															comp_tree_added = true;
														}
														comp_tree._f10e3_.Add(pin_tree);
														//designation attribute for internal lists
														if (incl_direct_attribs)
														{
															var pin_designation = new FTComponent.ComponentAttribute(FTConst.AttribDesignation, SharedResources.TransProg(FTConst.AttribDesignation), con.designation, "");
															pin_designation.ID = con.ID;
															pin_tree._f10e2_.Add(pin_designation);
															// For example, component "K1" and pin "13" give a
															// key ending in "K1.13." followed by
															// FTConst.AttribDesignation.
															var attrib_name = comp.designation + "." + con.designation + "." + FTConst.AttribDesignation;
															var key = name_path + circ_name + "." + attrib_name;
															references.Add(key, new FTObject._c126_(con.ID, con.designation));
															if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
																references.Add(attrib_name, new FTObject._c126_(con.ID, con.designation));
														}
													}
									}
					//recreate circuit structure for referencing: order components below their parent junction
					if (hierarchial_component_view)
						if (SharedResources._f2517_(SharedResources._f2511_.HierarchicalComponentView))
						{
							// A component with _f2a86_._f2a7f_ set whose positive _f2a86_._f802_
							// names another recorded component is detached from its current parent
							// node. It is placed under that component's node only when its text
							// starts with that node's text, and its old parent's text is kept in
							// parent_text.
							foreach (FTComponent comp in circ.Components)
								if (dict.ContainsKey(comp.ID) && comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ > 0 && dict.ContainsKey(comp._f2a86_._f802_))
								{
									var tree1 = dict[comp.ID];
									tree1.ParentNode._f10e3_.Remove(tree1);
									var tree2 = dict[comp._f2a86_._f802_];
									if (tree1.text.StartsWith(tree2.text))
									{
										tree1.parent_text = tree1.ParentNode.text;
										tree2._f10e3_.Add(tree1);
										tree1.ParentNode = tree2;
									}
								}
						}
				}
				// Lines are reached through connectors: each connector with both a line and a
				// connection contributes its line. Lines designated with "?" are left out unless
				// add_attrib_links is set, and the rest need a designation, attributes or a
				// DKI._f2aad_ above zero.
				if (incl_cables)
				{
					//add lines
					foreach (FTComponent comp in circ.Components)
					{
						foreach (FTConnector con in comp)
							if (con.line != null && con.connection != null)
							{
								var line = con.line;
								if (add_attrib_links || line.designation == null ||
									line.designation.Length <= 0 || !line.designation.StartsWith("?"))
									//lines with auto-generated designation don't occur in ref-lists
									if ((line.designation != null && line.designation.Length > 0) ||
										(line._f2ae9_ != null && line._f2ae9_.Count > 0) ||
										(line.DKI != null && line.DKI._f2aad_ > 0))
									{
										var line_tree = new FTProject._c1cd_(line.designation, line.ID, line.DKI.description, circ_tree.lang);
										circ_tree._f10e3_.Add(line_tree);
										//designation attribute for internal lists
										if (incl_direct_attribs)
										{
											var line_designation = new FTComponent.ComponentAttribute(FTConst.AttribDesignation, SharedResources.TransProg(FTConst.AttribDesignation), line.designation, "");
											line_designation.ID = line.ID;
											line_tree._f10e2_.Add(line_designation);
											var attrib_name = line.designation + "." + FTConst.AttribDesignation;
											var key = name_path + circ_name + "." + attrib_name;
											references.Add(key, new FTObject._c126_(line.ID, line.designation));
											// Whether the short keys are added depends on the
											// component whose connector led to the line, not on
											// the line itself.
											if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
												references.Add(attrib_name, new FTObject._c126_(line.ID, line.designation));
											if (line._f2ae9_ != null)
											{
												foreach (var attrib in line._f2a76_)
												{
													line_tree._f10e2_.Add(attrib);
													string attrib_name2;
													if (attrib.id != null && attrib.id.Length > 0)
														attrib_name2 = line.designation + "." + attrib.id;
													else
														attrib_name2 = line.designation + "." + attrib.name;
													var key2 = name_path + circ_name + "." + attrib_name2;
													references.Add(key2, new FTObject._c126_(attrib.ID, attrib.value));
													if (includes_ref_circ || comp._f2a86_._f2a7f_) //include references to parent circuit too!
														references.Add(attrib_name2, new FTObject._c126_(attrib.ID, attrib.value));
												}
											}
										}
									}
							}
					}
				}
			}
			return tree;
		}
		//direct definition of an indirect attribute
		private static void AddIndirectAttrib(FTProject._c1cd_ circ_tree, long ID, string varPage, string val)
		{
			try
			{
				// The attribute is built from the variable name, val and the string "PredefVar"
				// and takes the owner's ID. It goes only into the tree node, not into references.
				var indir_attrib = new FTComponent.ComponentAttribute(varPage, val, "PredefVar");
				indir_attrib.ID = ID;
				circ_tree._f10e2_.Add(indir_attrib);
			}
			catch
			{
			}
		}
		/// <summary>
		/// True while _f110e_ is null. Setting true clears _f110e_, and setting false does nothing,
		/// so a node stops inheriting only when _f110e_ is assigned.
		/// </summary>
		public bool _f203d_ { get { return this._f110e_ == null; } set { if (value) this._f110e_ = null; } }
		/// <summary>
		/// Returns this node's _f110e_ when set, else the nearest ancestor's, else
		/// SharedResources._f110e_.
		/// </summary>
		public string _f3280_
		{
			get
			{
				if (!this._f203d_)
					return this._f110e_;
				if (this.Parent != null)
					return this.Parent._f3280_;
				return SharedResources._f110e_;
			}
		}
		/// <summary>
		/// Uses the same test as _f3280_, so a node's _f110f_ counts only when that node has its
		/// own _f110e_. A node with _f110f_ changed but _f110e_ null still reports the ancestor's
		/// value.
		/// </summary>
		public bool _f3281_
		{
			get
			{
				if (!this._f203d_)
					return this._f110f_;
				if (this.Parent != null)
					return this.Parent._f3281_;
				return SharedResources._f110f_;
			}
		}
		/// <summary>
		/// Below the root this returns the owning node's own instance. A root that inherits gets a
		/// new DesignationFormat(true) on every call, so changes made to that result are not kept.
		/// </summary>
		public DesignationFormat _f3282_
		{
			get
			{
				if (!this._f203c_.inherit)
					return this._f203c_;
				if (this.Parent != null)
					return this.Parent._f3282_;
				return new DesignationFormat(true);
			}
		}
		// Simulation settings: a node's own value unless it inherits, like _f3282_.
		public _c1d4_._c1d5_ _f3269_
		{
			get
			{
				if (!this._f202e_.inherit)
					return this._f202e_;
				if (this.Parent != null)
					return this.Parent._f3269_;
				return SharedResources._f202e_;
			}
		}
		public _c1d4_._c1d6_ _f326a_
		{
			get
			{
				if (!this._f202f_.inherit)
					return this._f202f_;
				if (this.Parent != null)
					return this.Parent._f326a_;
				return SharedResources._f202f_;
			}
		}
		public _c1d4_._c1d7_ _f326b_
		{
			get
			{
				if (!this._f2030_.inherit)
					return this._f2030_;
				if (this.Parent != null)
					return this.Parent._f326b_;
				return SharedResources._f2030_;
			}
		}
		public _c1d4_._c1d8_ _f326c_
		{
			get
			{
				if (!this._f2031_.inherit)
					return this._f2031_;
				if (this.Parent != null)
					return this.Parent._f326c_;
				return SharedResources._f2031_;
			}
		}
		/// <summary>
		/// Uses _f25f3_ as its inherit flag. Unlike the other settings, a root that inherits
		/// returns null, so callers must handle null.
		/// </summary>
		public _c122_ _f3283_
		{
			get
			{
				if (!this._f2125_._f25f3_)
					return this._f2125_;
				if (this.Parent != null)
					return this.Parent._f3283_;
				return null;
			}
		}
		/// <summary>
		/// Returns _f1114_ as soon as it is set or this node has its own language, even if _f1114_
		/// is null then. Only inheriting nodes without a value climb to the parent, and the root
		/// falls back to SharedResources._f259f_. For example, _f1112_ set and _f1114_ null returns
		/// null without asking the parent.
		/// </summary>
		public string _f3284_()
		{
			if (this._f1114_ != null || !this.InheritsLanguage)
				return this._f1114_;
			if (this.Parent != null)
				return this.Parent._f3284_();
			if (!this.InheritsLanguage)
				return "";
			return SharedResources._f259f_;
		}
		/// <summary>
		/// Follows the same rules as _f3284_ for _f1113_, with SharedResources._f259e_ at the root.
		/// </summary>
		public string _f3285_()
		{
			if (this._f1113_ != null || !this.InheritsLanguage)
				return this._f1113_;
			if (this.Parent != null)
				return this.Parent._f3285_();
			if (!this.InheritsLanguage)
				return "";
			return SharedResources._f259e_;
		}
		/// <summary>
		/// Returns the nearest non-null _f1112_ from this node upward, else
		/// SharedResources._f259d_; an empty string counts as set.
		/// </summary>
		public string _f3286_()
		{
			if (this._f1112_ != null)
				return this._f1112_;
			if (this.Parent != null)
				return this.Parent._f3286_();
			return SharedResources._f259d_;
		}
		/// <summary>
		/// While _f2132_ is set, the value comes from the parent, up to the first node without
		/// _f2132_ or the root, and that node's _f1ddc_ is used. For example, a root with 2.0 and a
		/// child with _f2132_ set and its own 1.0 gives 2.0 for the child.
		/// </summary>
		public double _f3287_()
		{
			if (this._f2132_ && this.Parent != null)
				return this.Parent._f3287_();
			return this._f1ddc_;
		}
		/// <summary>
		/// Pushes this node's _f1ddc_ downward: children with _f2132_ set take it and pass it on,
		/// while a child without _f2132_ stops the walk for its whole subtree. Each own circuit
		/// with _f2132_ set is then updated between _f216f_ and _f2171_, and marked changed when
		/// _f2146_ returns true. An exception ends the walk silently, so later nodes keep their old
		/// values.
		/// </summary>
		public void UpdateInnerNodeDistanceOfCircuits()
		{
			try
			{
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
						if (node._f2132_)
						{
							node._f1ddc_ = this._f1ddc_;
							node.UpdateInnerNodeDistanceOfCircuits();
						}
				}
				if (this.Circuits != null)
				{
					foreach (var circ in this.Circuits)
						if (circ._f2132_)
						{
							circ._f216f_();
							if (circ._f2146_(this._f1ddc_))
								circ.SetChangedFlag();
							circ._f2171_();
						}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns the nearest node, starting here, whose _f203c_ does not inherit, or null when
		/// every node up to the root inherits.
		/// </summary>
		public FTTreeNode _f3289_()
		{
			if (!this._f203c_.inherit)
				return this;
			if (this.Parent != null)
				return this.Parent._f3289_();
			return null;
		}
		/// <summary>
		/// Returns the nearest node, starting here, with its own _f110e_, or null if there is none.
		/// </summary>
		public FTTreeNode _f328a_()
		{
			if (!this._f203d_)
				return this;
			if (this.Parent != null)
				return this.Parent._f328a_();
			return null;
		}
		/// <summary>
		/// Returns the nearest non-null _f668_ from here to the root, or null. _f328c_ and _f328d_
		/// do the same for _f66a_ and _f669_.
		/// </summary>
		public string _f328b_()
		{
			if (this._f668_ != null)
				return this._f668_;
			if (this.Parent != null)
				return this.Parent._f328b_();
			return null;
		}
		public string _f328c_()
		{
			if (this._f66a_ != null)
				return this._f66a_;
			if (this.Parent != null)
				return this.Parent._f328c_();
			return null;
		}
		public string _f328d_()
		{
			if (this._f669_ != null)
				return this._f669_;
			if (this.Parent != null)
				return this.Parent._f328d_();
			return null;
		}
		/// <summary>
		/// Looks only in this node's own list, and the first matching entry wins. An inherited copy
		/// defers to the parent through _f328e_, a direct entry returns its value, and a name not
		/// in the list returns null without asking the parent.
		/// </summary>
		public string GetAttributeValue(string name)
		{
			if (this._f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attrib in this._f2ae9_)
					if (attrib.name == name)
					{
						if (attrib.inherited && this.Parent != null)
							return this.Parent._f328e_(name);
						return attrib.value;
					}
			}
			return null;
		}
		/// <summary>
		/// Counts inherited copies too, so a name mirrored from the parent by GetCircuitReferences
		/// makes this true.
		/// </summary>
		public bool HasAttribute(string name)
		{
			if (this._f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attrib in this._f2ae9_)
					if (attrib.name == name)
					{
						return true;
					}
			}
			return false;
		}
		/// <summary>
		/// The first entry with the name decides. An inherited copy or a missing name moves the
		/// search to the parent, and null comes back only when no node up to the root has a direct
		/// entry. For example, if the grandparent has A=5, the parent has no A and this node has an
		/// inherited copy of A, the result is 5.
		/// </summary>
		public string _f328e_(string name)
		{
			if (this._f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attrib in this._f2ae9_)
					if (attrib.name == name)
					{
						if (attrib.inherited && this.Parent != null)
							return this.Parent._f328e_(name);
						return attrib.value;
					}
			}
			if (this.Parent != null)
				return this.Parent._f328e_(name);
			return null;
		}
		/// <summary>
		/// Walks the tree like _f328e_ but returns the comment of the direct entry found.
		/// </summary>
		public string _f328f_(string name)
		{
			if (this._f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attrib in this._f2ae9_)
					if (attrib.name == name)
					{
						if (attrib.inherited && this.Parent != null)
							return this.Parent._f328f_(name);
						return attrib.comment;
					}
			}
			if (this.Parent != null)
				return this.Parent._f328f_(name);
			return null;
		}
		/// <summary>
		/// Walks the tree like _f328e_ but returns the node whose direct entry defines the name, or
		/// null.
		/// </summary>
		public FTTreeNode _f3290_(string name)
		{
			if (this._f2ae9_ != null)
			{
				foreach (FTComponent.ComponentAttribute attrib in this._f2ae9_)
					if (attrib.name == name)
					{
						if (attrib.inherited && this.Parent != null)
							return this.Parent._f3290_(name);
						return this;
					}
			}
			if (this.Parent != null)
				return this.Parent._f3290_(name);
			return null;
		}
		//declared as IEnumerable
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// The walk is lazy and depth first: own circuits, then each child's full sequence in
			// list order. If Circuits or _f3262_ of a visited node changes while a caller is still
			// enumerating, List throws InvalidOperationException.
			if (this.Circuits != null)
			{
				foreach (FTCircuit circ in this.Circuits)
					yield return circ;
			}
			if (this._f3262_ != null)
			{
				foreach (FTTreeNode node in this._f3262_)
					//declared as IEnumerable
					foreach (FTCircuit circ in ((System.Collections.IEnumerable)node))
						yield return circ;
			}
		}
		public void SetCollapsedRecursive(bool collapsed)
		{
			// Sets the flag on this node and on every descendant, whatever each node's current
			// state.
			this._f3263_ = collapsed;
			if (this._f3262_ != null)
			{
				foreach (var node in this._f3262_)
					node.SetCollapsedRecursive(collapsed);
			}
		}
		/// <summary>
		/// Builds this node's text plus either an own circuit's _f211c_ or, for a circuit lower
		/// down, the child's _f3293_ path. For example, "Root" with child "Sub" holding Main gives
		/// "Root.Sub.Main", where the last part is Main's description or file name.
		/// </summary>
		public string _f3292_(FTCircuit c)
		{
			if (this.Circuits != null)
			{
				foreach (var ref_circ in this.Circuits)
					if (object.ReferenceEquals(c, ref_circ))
					{
						var desc = ref_circ._f211c_;
						return this.text + "." + desc;
					}
			}
			if (this._f3262_ != null)
			{
				foreach (var node in this._f3262_)
				{
					var x = node._f3293_(c);
					if (x != null)
						return this.text + "." + x;
				}
			}
			return null;
		}
		/// <summary>
		/// Builds the dotted path of node texts down to the circuit, ending in its description or,
		/// when that is empty, its file name. Circuits are matched by reference, and the result is
		/// null when no node in this subtree holds the circuit.
		/// </summary>
		public string _f3293_(FTCircuit c)
		{
			if (this.Circuits != null)
			{
				foreach (var ref_circ in this.Circuits)
					if (object.ReferenceEquals(c, ref_circ))
					{
						string desc;
						if (ref_circ.description != null && ref_circ.description.Length > 0)
							desc = ref_circ.description;
						else
							desc = ref_circ.file_name;
						return this.text + "." + desc;
					}
			}
			if (this._f3262_ != null)
			{
				foreach (var node in this._f3262_)
				{
					var x = node._f3293_(c);
					if (x != null)
						return this.text + "." + x;
				}
			}
			return null;
		}
		/// <summary>
		/// Builds a relative directory path of node texts from here down to the node holding the
		/// circuit, joined with Path.DirectorySeparatorChar; the circuit itself adds no segment.
		/// Each character from Path.GetInvalidPathChars becomes '_'. For example, "Root" with child
		/// "Sub" holding c gives "Root", the separator, then "Sub".
		/// </summary>
		public string _f3294_(FTCircuit c)
		{
			if (this.Circuits != null)
			{
				foreach (var ref_circ in this.Circuits)
					if (object.ReferenceEquals(c, ref_circ))
					{
						var desc = this.text;
						foreach (char invalid_char in System.IO.Path.GetInvalidPathChars())
							desc = desc.Replace(invalid_char, '_');
						return desc;
					}
			}
			if (this._f3262_ != null)
			{
				foreach (var node in this._f3262_)
				{
					var x = node._f3294_(c);
					if (x != null)
					{
						var desc = this.text;
						foreach (char invalid_char in System.IO.Path.GetInvalidPathChars())
							desc = desc.Replace(invalid_char, '_');
						return desc + System.IO.Path.DirectorySeparatorChar + x;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Builds the dotted path of node texts from this node down to node, both included, or
		/// returns null when node is outside this subtree. For example, called on the root for a
		/// grandchild it gives "Root.Child.Grandchild".
		/// </summary>
		public string _f3293_(FTTreeNode node)
		{
			if (object.ReferenceEquals(node, this))
				return this.text;
			if (this._f3262_ != null)
			{
				foreach (var tn in this._f3262_)
				{
					var x = tn._f3293_(node);
					if (x != null)
						return this.text + "." + x;
				}
			}
			return null;
		}
		public void SetChangedFlag()
		{
			// The Count check walks every circuit once just to see whether any exist, then the
			// loop walks them again to mark each one.
			if (this.AllCircuits.Count > 0)
			{
				//declared as IEnumerable
				foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
					circ.SetChangedFlag();
			}
		}
		/// <summary>
		/// The node's lock_obj is held for the whole walk and each circuit is locked while it is
		/// read, so concurrent calls on the same node run one after another. The result is null,
		/// never an empty array, when nothing is found or anything throws.
		/// </summary>
		public FTComponent[] GetOptimizationTargetComps()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						FTCircuit._cee_<FTComponent> list = null;
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								var comps = circ.GetOptimizationTargetComps();
								if (comps != null)
								{
									if (list == null)
										list = new FTCircuit._cee_<FTComponent>();
									list.AddRange(comps);
								}
							}
						}
						if (list != null && list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// Maps each component whose _f2ade_ has _f2a27_ set to its circuit. An exception returns
		/// null, dropping any entries already found.
		/// </summary>
		public Dictionary<FTComponent, FTCircuit> GetSwitchComps()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						Dictionary<FTComponent, FTCircuit> dict = null;
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ.Components)
									if (comp._f2ade_ != null && comp._f2ade_._f2a27_)
									{
										if (dict == null)
											dict = new Dictionary<FTComponent, FTCircuit>();
										dict.Add(comp, circ);
									}
							}
						}
						if (dict != null && dict.Count > 0)
							return dict;
					}
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// These five wrappers differ only in the object type they pass to GetCompsOfType.
		/// </summary>
		public FTComponent[] GetTerminalComps()
		{
			return this.GetCompsOfType(FTObject.ObjectType.Terminal);
		}
		public FTComponent[] _f2297_()
		{
			return this.GetCompsOfType(FTObject.ObjectType.TerminalStrip);
		}
		public FTComponent[] GetWireComps()
		{
			return this.GetCompsOfType(FTObject.ObjectType.Wire);
		}
		public FTComponent[] _f229b_()
		{
			return this.GetCompsOfType(FTObject.ObjectType.Cable);
		}
		public FTComponent[] _f229a_()
		{
			return this.GetCompsOfType(FTObject.ObjectType._e139_);
		}
		/// <summary>
		/// The cross-reference objects (_f11f8_) of all circuits of this node and below.
		/// </summary>
		public FTComponent[] _f11f8_()
		{
			lock (this.lock_obj)
			{
				try
				{
					FTCircuit._cee_<FTComponent> list = null;
					foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
					{
						// Unlike the other collectors, this one neither checks AllCircuits nor
						// locks each circuit; circuits that return null are skipped.
						FTComponent[] comps = circ._f11f8_();
						if (comps == null)
							continue;
						if (list == null)
							list = new FTCircuit._cee_<FTComponent>();
						list.AddRange(comps);
					}
					if (list != null && list.Count > 0)
						return list.ToArray();
				}
				catch
				{
				}
				return null;
			}
		}
		/// <summary>
		/// The profiles (_f229c_) of all circuits of this node and below; null when there are none.
		/// </summary>
		public FTComponent[] _f229c_()
		{
			// Has no try block, so an exception from a circuit reaches the caller, and the lock
			// statement still releases lock_obj.
			lock (this.lock_obj)
			{
				FTCircuit._cee_<FTComponent> list = new FTCircuit._cee_<FTComponent>();
				foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
					list.AddRange(circ._f229c_());
				return list.Count > 0 ? list.ToArray() : null;
			}
		}
		/// <summary>
		/// Collects components whose _f26c6_ equals object_type from every circuit in the subtree,
		/// in enumeration order.
		/// </summary>
		private FTComponent[] GetCompsOfType(FTObject.ObjectType object_type)
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						FTCircuit._cee_<FTComponent> list = null;
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ.Components)
									if (comp._f26c6_ == object_type)
									{
										if (list == null)
											list = new FTCircuit._cee_<FTComponent>();
										list.Add(comp);
									}
							}
						}
						if (list != null && list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}
		public FTComponent[] GetPanelFrameComps()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						FTCircuit._cee_<FTComponent> list = null;
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ.Components)
									if (comp.isPanelFrame)
									{
										if (list == null)
											list = new FTCircuit._cee_<FTComponent>();
										list.Add(comp);
									}
							}
						}
						if (list != null && list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}
		/// <summary>
		/// Groups components of type Comp with _f26e3_ set by the value _f2669_ returns for
		/// FTConst.AttribPotential, leaving out empty values. A component already in a group is not
		/// added twice. For example, values "L1", "L1" and "N" give two groups, with two components
		/// and one.
		/// </summary>
		public Dictionary<string, List<FTComponent>> GetPotentialComps()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						Dictionary<string, List<FTComponent>> group_comps = null;
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ.Components)
									if (comp._f26c6_ == FTObject.ObjectType.Comp && comp._f26e3_)
									{
										var group = comp._f2669_(FTConst.AttribPotential);
										if (!string.IsNullOrEmpty(group))
										{
											List<FTComponent> group_comp_list = null;
											if (group_comps != null && group_comps.ContainsKey(group))
												group_comp_list = group_comps[group];
											else
											{
												if (group_comps == null)
													group_comps = new Dictionary<string, List<FTComponent>>();
												group_comps.Add(group, group_comp_list = new List<FTComponent>(1));
											}
											if (!group_comp_list.Contains(comp))
												group_comp_list.Add(comp);
										}
									}
							}
						}
						if (group_comps != null && group_comps.Count > 0)
							return group_comps;
					}
				}
				catch
				{
				}
				return null;
			}
		}
		/// <summary>
		/// Collects only components of type Comp, and only from circuits without _f2020_ set.
		/// </summary>
		public FTComponent[] _f3297_()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						FTCircuit._cee_<FTComponent> list = null;
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
							if (!circ._f2020_)
							{
								lock (circ)
								{
									foreach (FTComponent comp in circ.Components)
										if (comp._f26c6_ == FTObject.ObjectType.Comp)
										{
											if (list == null)
												list = new FTCircuit._cee_<FTComponent>();
											list.Add(comp);
										}
								}
							}
						if (list != null && list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}
		/// <summary>
		/// Collects every component of each circuit without _f2020_, whatever its type;
		/// GetConnectedConnectors uses the result.
		/// </summary>
		public FTComponent[] GetCompsCanBeReferenced()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						var list = new FTCircuit._cee_<FTComponent>();
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
							if (!circ._f2020_)
							{
								lock (circ)
								{
									foreach (FTComponent comp in circ.Components)
										list.Add(comp);
								}
							}
						if (list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// GetCompsCanBeReferenced takes lock_obj again on the same thread, which Monitor allows,
		/// so this call does not block itself. A null con ends in the catch and returns null.
		/// </summary>
		public FTConnector[] GetConnectedConnectors(FTConnector con, FTDomainTools._c210_ kb)
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
						return FTCircuit.GetConnectedConnectors(this.GetCompsCanBeReferenced(), con.ID, kb);
				}
				catch
				{
				}
				return null;
			}
		}
		/// <summary>
		/// Collects the components whose isPanel is true, with the same locking and null result as
		/// the collectors above.
		/// </summary>
		public FTComponent[] GetPanelComps()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						var list = new FTCircuit._cee_<FTComponent>();
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ.Components)
									if (comp.isPanel)
										list.Add(comp);
							}
						}
						if (list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}
		/// <summary>
		/// Collects the components with _f2a47_ set, the same flag AddCircuitReferences uses for
		/// labelled rulers.
		/// </summary>
		public FTComponent[] GetRulerComps()
		{
			lock (this.lock_obj)
			{
				try
				{
					if (this.AllCircuits.Count > 0)
					{
						var list = new FTCircuit._cee_<FTComponent>();
						//declared as IEnumerable
						foreach (FTCircuit circ in (System.Collections.IEnumerable)this)
						{
							lock (circ)
							{
								foreach (FTComponent comp in circ.Components)
									if (comp._f2a47_)
										list.Add(comp);
							}
						}
						if (list.Count > 0)
							return list.ToArray();
					}
				}
				catch
				{
				}
				return null;
			}
		}

		/// <summary>
		/// Searches by reference through the whole subtree; the Count check walks the tree once
		/// before the search walks it again.
		/// </summary>
		public bool _f20b8_(FTCircuit circ)
		{
			try
			{
				if (this.AllCircuits.Count < 1)
					return false;
				//declared as IEnumerable
				foreach (FTCircuit tn_c in ((System.Collections.IEnumerable)this))
					if (object.ReferenceEquals(tn_c, circ))
						return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Compares the full stored path with file_name, ignoring case. A null argument, or any
		/// exception, gives false.
		/// </summary>
		public bool _f20b8_(string file_name)
		{
			try
			{
				if (this.AllCircuits.Count < 1)
					return false;
				//declared as IEnumerable
				foreach (FTCircuit tn_c in ((System.Collections.IEnumerable)this))
					if (tn_c.file_name.ToLowerInvariant() == file_name.ToLowerInvariant())
						return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Uses the same comparison as _f20b8_(string) and returns the first match in enumeration
		/// order, else null.
		/// </summary>
		public FTCircuit _f3299_(string file_name)
		{
			try
			{
				if (this.AllCircuits.Count < 1)
					return null;
				//declared as IEnumerable
				foreach (FTCircuit tn_c in ((System.Collections.IEnumerable)this))
					if (tn_c.file_name.ToLowerInvariant() == file_name.ToLowerInvariant())
						return tn_c;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Compares only the file part of each stored path, ignoring case, so "main.dat" matches a
		/// circuit stored as a path ending in "Main.dat".
		/// </summary>
		public FTCircuit GetCircuitByShortFilename(string file_name)
		{
			try
			{
				if (this.AllCircuits.Count < 1)
					return null;
				//declared as IEnumerable
				foreach (FTCircuit circ in ((System.Collections.IEnumerable)this))
					if (System.IO.Path.GetFileName(circ.file_name).ToLowerInvariant() == file_name.ToLowerInvariant())
						return circ;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Compares child node texts, ignoring case. With recursive set, all direct children are
		/// checked before any grandchild.
		/// </summary>
		public bool _f329b_(string file_name, bool recursive)
		{
			try
			{
				if (this._f3262_ == null)
					return false;
				foreach (var node in this._f3262_)
					if (node.text.ToLowerInvariant() == file_name.ToLowerInvariant())
						return true;
				if (recursive)
				{
					foreach (var node in this._f3262_)
						if (node._f329b_(file_name, true))
							return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Uses List.Contains, so the node's Equals decides; with recursive set, every descendant's
		/// child list is searched too.
		/// </summary>
		public bool _f329b_(FTTreeNode node, bool recursive)
		{
			try
			{
				if (this._f3262_ == null)
					return false;
				if (this._f3262_.Contains(node))
					return true;
				if (recursive)
				{
					foreach (var child in this._f3262_)
						if (child._f329b_(node, true))
							return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Checks strict ancestry by reference: a node is not its own descendant, and a root is a
		/// descendant of nothing.
		/// </summary>
		public bool IsDescendantOf(FTTreeNode node)
		{
			if (this.Parent == null)
				return false;
			if (object.ReferenceEquals(this.Parent, node))
				return true;
			return this.Parent.IsDescendantOf(node);
		}

		/// <summary>
		/// Removes circuits with a null or empty component list from this node and every
		/// descendant, and returns true when any node removed one. The two try blocks are separate,
		/// so a failure among this node's circuits still lets the children be cleaned.
		/// </summary>
		public bool _f329d_()
		{
			bool changed = false;
			try
			{
				if (this.Circuits != null)
				{
					var delete_circs = new List<FTCircuit>(this.Circuits.Count);
					foreach (FTCircuit circ in this.Circuits)
						if (circ.Components == null || circ.Components.Count < 1)
							delete_circs.Add(circ);
					if (delete_circs.Count > 0)
						changed = true;
					foreach (FTCircuit circ in delete_circs)
						this.Circuits.Remove(circ);
				}
			}
			catch
			{
			}
			try
			{
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
						if (node._f329d_())
							changed = true;
				}
			}
			catch
			{
			}
			return changed;
		}
		/// <summary>
		/// Finds the first node, depth first, whose Circuits contain circ, passes that node's
		/// dotted path plus the circuit description to the root's _f217a_, then removes the
		/// circuit. The inner try lets the removal go ahead even if building the path fails.
		/// </summary>
		public bool _f329e_(FTCircuit circ)
		{
			try
			{
				if (this.Circuits != null && this.Circuits.Contains(circ))
				{
					try
					{
						FTTreeNode _startTreeNode;
						FTTreeNode rootTreeNode;
						string treeNodePath;
						_startTreeNode = this;
						rootTreeNode = _startTreeNode._f3267_;
						treeNodePath = rootTreeNode._f3293_(_startTreeNode);
						rootTreeNode._f217a_(treeNodePath + "." + circ.description, circ.description);
					}
					catch
					{
					}
					this.Circuits.Remove(circ);
					return true;
				}
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
						if (node._f329e_(circ))
							return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Removes node from whichever child list holds it, checking this node's own children
		/// before descending.
		/// </summary>
		public bool _f329f_(FTTreeNode node)
		{
			try
			{
				if (this._f3262_ != null && this._f3262_.Contains(node))
				{
					this._f3262_.Remove(node);
					return true;
				}
				if (this._f3262_ != null)
				{
					foreach (var _node in this._f3262_)
						if (_node._f329f_(node))
							return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Matches text exactly and case-sensitively. Each child's whole subtree is searched before
		/// its later siblings, and only the first match is removed.
		/// </summary>
		public bool _f329f_(string node)
		{
			try
			{
				if (this._f3262_ != null)
				{
					foreach (var _node in this._f3262_)
					{
						if (_node.text == node)
						{
							// The return must follow at once, because the foreach over _f3262_
							// would throw if it went on after this Remove.
							this._f3262_.Remove(_node);
							return true;
						}
						if (_node._f329f_(node))
							return true;
					}
				}
			}
			catch
			{
			}
			return false;
		}
		public bool _f32a0_(FTCircuit circ, int insert_before)
		{
			try
			{
				// insert_before is taken after the removal, so it indexes the shortened list. A
				// value above the new count returns false before the circuit is taken out.
				if (circ == null || this.Circuits == null || !this.Circuits.Contains(circ) || insert_before < 0 || insert_before >= this.Circuits.Count)
					return false;
				this.Circuits.Remove(circ);
				this.Circuits.Insert(insert_before, circ);
				return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Like _f32a0_, the index must be below the count before removal and is applied to the
		/// shortened list. For example, moving A in A, B, C to 2 gives B, C, A.
		/// </summary>
		public bool ModifyNodeInsertBefore(FTTreeNode node, int insert_before)
		{
			try
			{
				if (node == null || this._f3262_ == null || !this._f3262_.Contains(node) || insert_before < 0 || insert_before >= this._f3262_.Count)
					return false;
				this._f3262_.Remove(node);
				this._f3262_.Insert(insert_before, node);
				return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Refuses a circuit with _f201b_ set unless the root is locked, and refuses one already in
		/// this node's list; other nodes are not checked. The dotted node path and description then
		/// go to the root's _f217a_, and failures there are swallowed.
		/// </summary>
		public bool _f32a2_(FTCircuit circ)
		{
			if (circ._f201b_ && !this._f3267_.IsLocked)
				return false;
			if (this.Circuits == null)
				this.Circuits = new List<FTCircuit>(1);
			else
				if (this.Circuits.Contains(circ))
				return false;
			this.Circuits.Add(circ);
			if (this._f3264_)
				circ._f2020_ = true;
			try
			{
				FTTreeNode _startTreeNode;
				FTTreeNode rootTreeNode;
				string treeNodePath;
				_startTreeNode = this;
				rootTreeNode = _startTreeNode._f3267_;
				treeNodePath = rootTreeNode._f3293_(_startTreeNode);
				if (treeNodePath != null)
					rootTreeNode._f217a_(circ.description, treeNodePath + "." + circ.description);
			}
			catch
			{
			}
			return true;
		}
		/// <summary>
		/// Returns null when a circuit with the same file name, ignoring case, is already here, or
		/// when anything throws. A ".txt" file, or one that _f384a_ returns null for and whose
		/// FTCircuit constructor yields no components, becomes a placeholder circuit with only its
		/// file name. The password and validation delegates reach the loader before reading.
		/// </summary>
		public FTCircuit _f32a2_(string file_name, _c166_ options, _c1eb_.AskForPasswordDelegate ask_for_password, _c1eb_.ShowValidationMessagesDelegate show_validation_messages)
		{
			try
			{
				//don't insert circuit twice
				if (this.Circuits != null)
				{
					foreach (var circ in this.Circuits)
						if (file_name.ToUpperInvariant() == circ.file_name.ToUpperInvariant())
							return null;
				}
				var io = new _c1eb_(options);
				io._f3727_ = ask_for_password;
				io._f3728_ = show_validation_messages;
				// Lowers case with the current culture, so "PLAN.TXT" also counts as text.
				bool _is_txt = System.IO.Path.GetExtension(file_name).ToLower() == ".txt";
				var circ_ = _is_txt ? null : io._f384a_(file_name, null);
				if (circ_ == null && !_is_txt)
				{
					circ_ = new FTCircuit(file_name, options);
					if (circ_.Components.Count < 1)
						circ_ = null;
				}
				if (circ_ == null)
				{
					circ_ = new FTCircuit(options);
					circ_.file_name = file_name;
					circ_.is_placeholder = true;
				}
				if (circ_ != null)
				{
					this._f32a2_(circ_);
					if (this._f3264_)
						circ_._f2020_ = true;
					return circ_;
				}
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// Refuses a node already in the list. node.Parent is not set here, so callers construct
		/// the child with this node as parent or set it themselves.
		/// </summary>
		public bool _f32a4_(FTTreeNode node)
		{
			try
			{
				if (this._f3262_ == null)
					this._f3262_ = new List<FTTreeNode>(1);
				else
					if (this._f3262_.Contains(node))
					return false;
				this._f3262_.Add(node);
				return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Searches the descendants depth first for the FTConst._ObjectsToBePlaced node; this node
		/// itself is not tested.
		/// </summary>
		public FTTreeNode _f32a5_()
		{
			try
			{
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
					{
						if (node._f3264_)
							return node;
						var x = node._f32a5_();
						if (x != null)
							return x;
					}
				}
			}
			catch
			{
			}
			return null;
		}
		/// <summary>
		/// Stores the given list object itself, without copying it, as that node's Circuits,
		/// creating the node under this one when none exists below. Unlike _f32a2_, this does not
		/// set _f2020_ on those circuits.
		/// </summary>
		public bool _f32a6_(List<FTCircuit> new_unplaced_circuits)
		{
			try
			{
				var node = this._f32a5_();
				if (node != null)
					node.Circuits = new_unplaced_circuits;
				else
				{
					if (this._f3262_ == null)
						this._f3262_ = new List<FTTreeNode>(1);
					node = new FTTreeNode(this);
					node.text = FTConst._ObjectsToBePlaced;
					node.Circuits = new_unplaced_circuits;
					this._f3262_.Add(node);
				}
				return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Searches own circuits before children. IndexOf uses Equals. For example, a circuit third
		/// in a child's list returns that child with index 2; if nothing is found or something
		/// throws, the result is null with index -1.
		/// </summary>
		public FTTreeNode _f18f9_(FTCircuit circ, out int index)
		{
			try
			{
				if (this.Circuits == null && this._f3262_ == null)
				{
					index = -1;
					return null;
				}
				if (this.Circuits != null)
				{
					index = this.Circuits.IndexOf(circ);
					if (index >= 0)
						return this;
				}
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
					{
						var x = node._f18f9_(circ, out index);
						if (x != null)
							return x;
					}
				}
			}
			catch
			{
			}
			index = -1;
			return null;
		}
		public FTTreeNode _f18f9_(FTCircuit circ)
		{
			int index;
			return this._f18f9_(circ, out index);
		}
		/// <summary>
		/// start is the path of this node. Each child is tried first with its path field combined
		/// onto start and then with its text, ignoring case. Path.Combine returns its second
		/// argument alone when that is rooted, so an absolute child path is compared as is.
		/// </summary>
		public FTTreeNode FindNodeByPath(string path, string start)
		{
			try
			{
				if (start.ToLowerInvariant() == path.ToLowerInvariant())
					return this;
				if (this._f3262_ != null)
				{
					foreach (var node in this._f3262_)
					{
						if (node.path != null)
						{
							var x = node.FindNodeByPath(path, System.IO.Path.Combine(start, node.path));
							if (x != null)
								return x;
						}
						if (node.text != null)
						{
							var x = node.FindNodeByPath(path, System.IO.Path.Combine(start, node.text));
							if (x != null)
								return x;
						}
					}
				}
			}
			catch
			{
			}
			return null;
		}
		public bool _f217a_(string old_attrib_name, string new_attrib_name) //no circuits here, so no indirect attribs
		{
			return false;
		}
		/// <summary>
		/// Orders nodes by text through ToString, ignoring case; string.Compare puts a null text
		/// before any other.
		/// </summary>
		public class TextComparer : System.Collections.Generic.IComparer<FTTreeNode>
		{
			public int Compare(FTTreeNode a, FTTreeNode b)
			{
				return string.Compare(a.ToString(), b.ToString(), true);
			}
		}
		/// <summary>
		/// Holds only a back reference; Count walks the node's whole subtree on every read, so each
		/// Count check above costs a full enumeration.
		/// </summary>
		public class CircuitCollection
		{
			FTTreeNode Node;
			public CircuitCollection(FTTreeNode node) { this.Node = node; }
			public int Count
			{
				get
				{
					var count = 0;
					//declared as IEnumerable
					foreach (FTCircuit circ in ((System.Collections.IEnumerable)this.Node))
						count++;
					return count;
				}
			}
		}
	}
}
