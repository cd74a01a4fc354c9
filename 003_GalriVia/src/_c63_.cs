/*
 * Extends FTProject with a circuit tree rooted at _f32a9_ and with project-wide operations that
 * walk it. Most lookups enumerate _f32a9_ as a sequence of FTCircuit and return the first hit with
 * its owning circuit, or null with a null owner when there is no tree or no match. The replacement
 * routines find a circuit's parent node and index, remove it, drop the file by name through
 * _f32b7_, and insert a replacement at that index; the file-watcher handlers feed change, delete,
 * create and rename events into them. Reference collection and the hashtable build lock syncRoot,
 * so they cannot run together on one instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GalriVia
{
	public partial class FTProject
	{
		/// <summary>
		/// Node of a reference tree: a display text, a second string, optional location and
		/// language, an ID, an untyped list and a list of child nodes. Every constructor creates
		/// both lists, so they are never null after construction; the (name, id) form sets the
		/// second string to the name, while the (name, tooltip) form sets it to the tooltip and the
		/// ID to 0.
		/// </summary>
		public class _c1cd_
		{
			public string text;

			public string _f191_;

			public string location;

			public string lang;

			public string _f10e1_;

			public long ID;

			public ArrayList _f10e2_;

			public List<FTProject._c1cd_> _f10e3_;

			/// <summary>The node this one was added under, and its text before a move.</summary>
			public FTProject._c1cd_ ParentNode;

			public string parent_text;

			public _c1cd_()
			{
				this._f10e2_ = new ArrayList();
				this._f10e3_ = new List<FTProject._c1cd_>();
			}

			public _c1cd_(string name, long id)
			{
				this.text = name;
				this._f191_ = name;
				this.lang = null;
				this._f10e1_ = null;
				this.location = null;
				this.ID = id;
				this._f10e2_ = new ArrayList();
				this._f10e3_ = new List<FTProject._c1cd_>();
			}

			/// <summary>
			/// Chains to (name, id) first, so the lists, text and ID are set before location and
			/// lang replace the nulls that constructor wrote.
			/// </summary>
			public _c1cd_(string name, long id, string location, string lang)
				: this(name, id)
			{
				this.location = location;
				this.lang = lang;
			}

			public _c1cd_(string name, string tooltip)
			{
				this.text = name;
				this._f191_ = tooltip;
				this.lang = null;
				this.location = null;
				this._f10e1_ = null;
				this.ID = 0L;
				this._f10e2_ = new ArrayList();
				this._f10e3_ = new List<FTProject._c1cd_>();
			}
		}

		/// <summary>
		/// Path of the project file; its directory is the base for loading circuits, and the
		/// Created watcher branch does nothing while it is null.
		/// </summary>
		public string file_name;

		public bool _f10d9_;

		/// <summary>
		/// Root of the circuit tree; null when the project was built from a file name, in which
		/// case most members here return false, null or nothing.
		/// </summary>
		public FTTreeNode _f32a9_;

		private bool filesRenamed;

		public bool _f10dc_;

		/// <summary>
		/// Set by the watcher handlers when a directory appears or a rename cannot be applied to a
		/// circuit.
		/// </summary>
		public bool _f10dd_;

		public bool _f14ef_;

		public ArrayList _f10de_;

		/// <summary>The pages chosen for printing or export, in order.</summary>
		public List<FTCircuit._cef_> print_collection;

		/// <summary>Export the whole project rather than one circuit (the export dialog's last choice).</summary>
		public bool _fdb3_;

		/// <summary>
		/// Wraps filesRenamed; _f10e6_ sets it to true when it renames a duplicate circuit file.
		/// </summary>
		public bool _f10e0_
		{
			get
			{
				return this.filesRenamed;
			}
			set
			{
				this.filesRenamed = value;
			}
		}

		/// <summary>
		/// Lock shared by _f2133_ and CollectReferences, so the two run one at a time on the same
		/// instance.
		/// </summary>
		private object syncRoot = new object();

		public FTProject(FTTreeNode tree)
		{
			this._f32a9_ = tree;
		}

		public FTProject(string file)
		{
			this.file_name = file;
		}

		/// <summary>
		/// MemberwiseClone copies every field by reference, so the copy shares file_name,
		/// print_collection, _f10de_ and syncRoot with the original; only the tree is replaced, by
		/// its own Clone with new_id passed on.
		/// </summary>
		public FTProject Clone(bool new_id)
		{
			FTProject copy = (FTProject)base.MemberwiseClone();
			if (this._f32a9_ != null)
			{
				copy._f32a9_ = this._f32a9_.Clone(new_id);
			}
			return copy;
		}

		/// <summary>
		/// True as soon as one circuit in the tree has _f211a_ set; false when there is no tree.
		/// </summary>
		public bool _f32b2_()
		{
			bool result;
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					if (circuit._f211a_)
					{
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}

		/// <summary>
		/// Under the lock, the tree fills a new table first; the given circuit then adds itself
		/// only when its ID is not yet a key, so a circuit outside the tree is still covered.
		/// Exceptions are swallowed, and the partly filled table is returned.
		/// </summary>
		public Hashtable _f2133_(FTCircuit circuit)
		{
			Object obj = this.syncRoot;
			Hashtable result;
			lock (obj)
			{
                Hashtable hashtable = new Hashtable(10000);
				try
				{
					if (this._f32a9_ != null)
					{
						this._f32a9_._f2133_(hashtable);
					}
					if (!hashtable.Contains(circuit.ID))
					{
						circuit._f2133_(hashtable);
					}
				}
				catch (Exception)
				{
				}
				result = hashtable;
			}
			return result;
		}

		/// <summary>
		/// Under the lock, creates a root node with a label from the resource key and fills
		/// references; the tree's references for circ become the root's first child. When there is
		/// no tree, or circ is not in it (_f20b8_ false), the static AddCircuitReferences runs with
		/// an empty path and its return value replaces ref_tree. On any exception both out values
		/// become null.
		/// </summary>
		public void CollectReferences(FTCircuit circ, out FTProject._c1cd_ ref_tree, out FTObject._c127_ references, bool option1, bool option2, bool option3, bool option4, bool add_attrib_links, bool add_labels, bool hierarchial_component_view)
		{
			Object obj = this.syncRoot;
			lock (obj)
			{
				try
				{
					bool flag;
					references = new FTObject._c127_();
					ref_tree = new FTProject._c1cd_(SharedResources._f25bb_("~AttributeTree"), 0L);
					if (this._f32a9_ != null)
					{
                        ref_tree._f10e3_.Add(this._f32a9_.GetCircuitReferences(circ, this, this._f32a9_.text, references, out flag, option1, option2, option3, option4, add_attrib_links, add_labels, hierarchial_component_view));
					}
					if (this._f32a9_ == null || !this._f32a9_._f20b8_(circ))
					{
                        ref_tree = FTTreeNode.AddCircuitReferences(circ, this, "", references, ref_tree, true, option1, option2, option3, option4, add_attrib_links, add_labels, hierarchial_component_view, null);
					}
				}
				catch (Exception)
				{
					references = null;
					ref_tree = default(FTProject._c1cd_);
				}
			}
		}

		public void SetChangedFlag()
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					circuit.SetChangedFlag();
				}
			}
		}

		/// <summary>Marks the given circuit of the project changed; null marks none.</summary>
		public void SetChangedFlag(FTCircuit circ)
		{
			if (circ != null) circ.SetChangedFlag();
		}

		/// <summary>
		/// Applies the options to each circuit through the static FTCircuit._f744_; an exception
		/// ends the loop at that circuit and is swallowed.
		/// </summary>
		public void _f744_(_c166_ options)
		{
			try
			{
				if (this._f32a9_ != null)
				{
					foreach (FTCircuit circuit in this._f32a9_)
					{
						FTCircuit._f744_(circuit, this, options);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Makes circuit file names unique ignoring case. The first pass records every lowercase
		/// name; the second keeps the first circuit with each name and renames later ones by
		/// appending _1, _2 and so on before the extension, skipping any name already recorded, and
		/// sets _f10e0_. Example: with a.txt, A.txt and a_1.txt in the tree, A.txt tries A_1.txt,
		/// which is taken, and becomes A_2.txt.
		/// </summary>
		public void _f10e6_()
		{
			try
			{
				if (this._f32a9_ != null)
				{
                    Hashtable names = new Hashtable();
					foreach (FTCircuit circuit in this._f32a9_)
					{
						string fileName = circuit.file_name.ToLowerInvariant();
						if (!names.ContainsKey(fileName))
						{
							names.Add(fileName, circuit);
						}
					}
					Hashtable hashtable = new Hashtable();
					foreach (FTCircuit circuit in this._f32a9_)
					{
						string fileName = circuit.file_name.ToLowerInvariant();
						if (!hashtable.ContainsKey(fileName))
						{
							hashtable.Add(fileName, circuit);
						}
						else
						{
							this._f10e0_ = true;
							int num = 1;
							string text;
							string text2;
							do
							{
								text = Path.GetFileNameWithoutExtension(circuit.file_name) + "_" + num.ToString() + Path.GetExtension(circuit.file_name);
								text2 = text.ToLowerInvariant();
								num++;
							}
							while (names.ContainsKey(text2));
							circuit.file_name = text;
							hashtable.Add(text2, circuit);
							// Recording the new name stops a later duplicate from being given the
							// same suffix.
							names.Add(text2, circuit);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Puts circ back at its own position: finds its parent and index, removes it, removes the
		/// circuit whose file name matches file_name ignoring case, then reinserts circ. Returns
		/// false when there is no tree or circ has no parent.
		/// </summary>
		public bool _f10ea_(FTCircuit circ, string file_name, _c1b2_ old_kb, _c166_ ft_KB)
		{
			if (this._f32a9_ != null)
			{
				int index;
				FTTreeNode parent = this._f32a9_._f18f9_(circ, out index);
				if (parent != null)
				{
					parent.Circuits.Remove(circ);
					this._f32b7_(file_name);
					// The _f32b7_ call can shorten the list, so the index is checked; Insert
					// accepts an index equal to Count, and anything past it is appended instead.
					if (index <= parent.Circuits.Count)
					{
						parent.Circuits.Insert(index, circ);
					}
					else
					{
						parent.Circuits.Add(circ);
					}
					return circ != null;
				}
			}
			return false;
		}

		/// <summary>
		/// Puts new_circ where old_circ was, after removing old_circ and calling _f32b7_ with its
		/// file name; this overload requires a non-null tree.
		/// </summary>
		public bool _f10ea_(FTCircuit old_circ, FTCircuit new_circ, _c1b2_ old_kb, _c166_ ft_KB)
		{
			int index;
			FTTreeNode parent = this._f32a9_._f18f9_(old_circ, out index);
			if (parent != null)
			{
				parent.Circuits.Remove(old_circ);
				this._f32b7_(old_circ.file_name);
				parent.Circuits.Insert(index, new_circ);
				return new_circ != null;
			}
			return false;
		}

		/// <summary>
		/// Reloads a circuit: the first one whose file name equals old_file_name ignoring case is
		/// removed, new_file_name is loaded through _c1eb_ relative to the project directory, a new
		/// FTCircuit for that name is used when loading gives null, and the result goes in at the
		/// old index. Returns false when nothing matches or the match has no parent.
		/// </summary>
		public bool _f10ea_(string old_file_name, string new_file_name, _c1b2_ old_kb, _c166_ ft_KB)
		{
			foreach (FTCircuit circuit in this._f32a9_)
			{
				if (old_file_name.ToUpperInvariant() == circuit.file_name.ToUpperInvariant())
				{
					int index;
					FTTreeNode parent = this._f32a9_._f18f9_(circuit, out index);
					if (parent != null)
					{
						parent.Circuits.Remove(circuit);
						this._f32b7_(old_file_name);
						_c1eb_ loader = new _c1eb_(ft_KB);
						FTCircuit newCircuit = loader._f384a_(new_file_name, Path.GetDirectoryName(this.file_name));
						if (newCircuit == null)
						{
							newCircuit = new FTCircuit(new_file_name, ft_KB);
						}
						if (newCircuit != null)
						{
							parent.Circuits.Insert(index, newCircuit);
						}
						return newCircuit != null;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Reloads a circuit from the path it already has, as the Changed watcher branch does.
		/// </summary>
		public bool _f10ea_(string file_name, _c1b2_ old_kb, _c166_ ft_KB)
		{
			return this._f10ea_(file_name, file_name, old_kb, ft_KB);
		}

		/// <summary>
		/// Removes the first circuit whose file name matches ignoring case, through the tree's
		/// _f329e_, and reports whether one was found.
		/// </summary>
		public bool _f32b7_(string file_name)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					if (file_name.ToUpperInvariant() == circuit.file_name.ToUpperInvariant())
					{
						this._f32a9_._f329e_(circuit);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Removes circ only when the tree contains it (_f20b8_), while _f32a2_ adds only when it
		/// does not.
		/// </summary>
		public bool _f329e_(FTCircuit circ)
		{
			return this._f32a9_ != null && this._f32a9_._f20b8_(circ) && this._f32a9_._f329e_(circ);
		}

		public bool _f32a2_(FTCircuit circ)
		{
			return this._f32a9_ != null && !this._f32a9_._f20b8_(circ) && this._f32a9_._f32a2_(circ);
		}

		/// <summary>
		/// Same guards for nodes: remove only when _f329b_(node, true) finds it, add only when it
		/// does not.
		/// </summary>
		public bool _f329f_(FTTreeNode node)
		{
			return this._f32a9_ != null && this._f32a9_._f329b_(node, true) && this._f32a9_._f329f_(node);
		}

		public bool _f32a4_(FTTreeNode node)
		{
			return this._f32a9_ != null && !this._f32a9_._f329b_(node, true) && this._f32a9_._f32a4_(node);
		}

		/// <summary>
		/// Returns the first component with this ID in tree order and sets owner to its circuit;
		/// the finders that follow use the same first-hit pattern.
		/// </summary>
		public FTComponent _f3e2_(long id, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent result = circuit._f3e2_(id);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTLine _f3f4_(long id, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTLine result = circuit._f3f4_(id);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent _f21ee_(long key, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent result = circuit._f21ee_(key);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent _f159e_(string designation, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent result = circuit._f159e_(designation, this);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent FindComponentByCable(long key, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent result = circuit.FindComponentByCable(key);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent FindByDesignation(string designation, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent result = circuit.FindByDesignation(designation, this);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		/// <summary>
		/// Gathers matches from every circuit instead of stopping at the first; owner is the first
		/// circuit that had any. Returns an empty array when nothing matches, and null only after
		/// an exception.
		/// </summary>
		public FTComponent[] _f15a0_(string designation, out FTCircuit owner)
		{
			owner = null;
			FTComponent[] result;
			try
			{
                var list = new List<FTComponent>();
				if (this._f32a9_ != null)
				{
					foreach (FTCircuit circuit in this._f32a9_)
					{
						FTComponent[] array = circuit._f15a0_(designation);
						if (array != null && array.Length > 0)
						{
							if (owner == null)
							{
								owner = circuit;
							}
							list.AddRange(array);
						}
					}
				}
				result = list.ToArray();
				return result;
			}
			catch
			{
			}
			result = null;
			return result;
		}

		public FTObject _f21f3_(long id, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTObject result = circuit._f21f3_(id);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		public FTComponent.ComponentAttribute FindAttributeById(long id, out FTObject ref_obj, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent.ComponentAttribute result = circuit.FindAttributeById(id, out ref_obj);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			ref_obj = null;
			owner = null;
			return null;
		}

		/// <summary>
		/// As _f21f2_, for the components whose _f2a3b_ has the ID.
		/// </summary>
		public FTComponent[] _f21f0_(long id, out FTCircuit owner)
		{
			owner = null;
			if (this._f32a9_ != null)
			{
				var list = new List<FTComponent>();
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTComponent[] array = circuit._f21f0_(id);
					if (array != null)
					{
						list.AddRange(array);
						// Overwritten on each non-null array, even an empty one, so owner ends as
						// the last such circuit.
						owner = circuit;
					}
				}
				return (list.Count > 0) ? list.ToArray() : null;
			}
			return null;
		}

		/// <summary>
		/// The circuit of every component in the tree, keyed by the component ID, so lookups need
		/// not search every circuit.
		/// </summary>
		public Dictionary<long, FTCircuit> GetComponetCircuits()
		{
			var result = new Dictionary<long, FTCircuit>();
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					// Circuits with null Components are skipped; the indexer below overwrites, so
					// an ID found in two circuits maps to the later one.
					if (circuit.Components != null)
					{
						foreach (FTComponent comp in circuit.Components)
							result[comp.ID] = circuit;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Works like _f21f0_ but for connectors; an exception yields null.
		/// </summary>
		public FTConnector[] _f21f2_(long id, out FTCircuit owner)
		{
			owner = null;
			FTConnector[] result;
			try
			{
				if (this._f32a9_ != null)
				{
                    var list = new List<FTConnector>();
					foreach (FTCircuit circuit in this._f32a9_)
					{
						FTConnector[] array = circuit._f21f2_(id);
						if (array != null)
						{
							list.AddRange(array);
							owner = circuit;
						}
					}
					result = ((list.Count > 0) ? list.ToArray() : null);
					return result;
				}
			}
			catch
			{
			}
			result = null;
			return result;
		}

		/// <summary>
		/// Overload for callers that need no owner.
		/// </summary>
		public FTConnector _f3f8_(long id)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTConnector result = circuit._f3f8_(id);
					if (result != null)
					{
						return result;
					}
				}
			}
			return null;
		}

		public FTConnector _f3f8_(long id, out FTCircuit owner)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
				{
					FTConnector result = circuit._f3f8_(id);
					if (result != null)
					{
						owner = circuit;
						return result;
					}
				}
			}
			owner = null;
			return null;
		}

		/// <summary>
		/// Every circuit of the project tree, the nodes' own circuits first and then those of
		/// their child nodes; nothing when there is no tree.
		/// </summary>
		public IEnumerable<FTCircuit> _f32be_()
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit circuit in this._f32a9_)
					yield return circuit;
			}
		}

		public FTCircuit _f32c0_(long id)
		{
			if (this._f32a9_ != null)
			{
				foreach (FTCircuit current in this._f32a9_)
				{
					if (current.ID == id)
					{
						return current;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Highest integer value of _f211d_ among circuits; empty or non-numeric values are
		/// ignored, and since the search starts at 0, negatives never win. Example: "3", "x" and
		/// "12" give 12.
		/// </summary>
		public int _f32c3_()
		{
			int num = 0;
			try
			{
				if (this._f32a9_ != null)
				{
					foreach (FTCircuit circuit in this._f32a9_)
					{
						int num2;
						if (!string.IsNullOrEmpty(circuit._f211d_) && int.TryParse(circuit._f211d_, out num2))
						{
							if (num2 > num)
							{
								num = num2;
							}
						}
					}
				}
			}
			catch
			{
			}
			return num;
		}

		public FTTreeNode _f326d_(long id)
		{
			return (this._f32a9_ == null) ? null : this._f32a9_._f326d_(id);
		}

		/// <summary>
		/// Handles a file-system watcher event. Changed reloads the circuit at that path when the
		/// file still exists. Deleted removes a matching circuit, or failing that the node found
		/// for the path from its parent's children. Created adds a new file to the node for its
		/// directory, and for a new directory only sets _f10dd_. Flags are tested in this order, so
		/// an event carrying several takes the first branch that matches.
		/// </summary>
		public bool _f10f3_(FileSystemEventArgs e, _c1b2_ old_kb, _c166_ ft_KB)
		{
			if (this._f32a9_ == null)
			{
				return false;
			}
			bool result = false;
			string directoryName = Path.GetDirectoryName(e.FullPath);
			if ((e.ChangeType & WatcherChangeTypes.Changed) != 0)
			{
				if (File.Exists(e.FullPath))
				{
					result = this._f10ea_(e.FullPath, old_kb, ft_KB);
				}
			}
			else if ((e.ChangeType & WatcherChangeTypes.Deleted) != 0)
			{
				result = this._f32b7_(e.FullPath);
				if (!result)
				{
					FTTreeNode node = this._f32a9_.FindNodeByPath(e.FullPath, this.file_name);
					if (node != null)
					{
						result = node.Parent._f3262_.Remove(node);
					}
				}
			}
			else if ((e.ChangeType & WatcherChangeTypes.Created) != 0)
			{
				if (File.Exists(e.FullPath) && this.file_name != null)
				{
					FTTreeNode node = this._f32a9_.FindNodeByPath(directoryName, this.file_name);
					if (node != null)
					{
						result = (node._f32a2_(e.FullPath, ft_KB, null, null) != null);
					}
				}
				else if (Directory.Exists(e.FullPath) && this.file_name != null)
				{
					this._f10dd_ = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Rename event: applies the rename only when the new path exists as a file; otherwise, or
		/// when no circuit had the old name, it sets _f10dd_ and returns false.
		/// </summary>
		public bool _f10f3_(string old_full_path, string new_full_path, _c1b2_ old_kb, _c166_ ft_KB)
		{
			if (this._f32a9_ == null)
			{
				return false;
			}
			bool flag = false;
			if (File.Exists(new_full_path))
			{
				flag = this._f10ea_(old_full_path, new_full_path, old_kb, ft_KB);
			}
			if (!flag)
			{
				this._f10dd_ = true;
			}
			return flag;
		}

		/// <summary>
		/// Recursively sets frame components on each circuit whose _f2125_._f25f3_ is set, and
		/// descends only into children with that flag. When reference is given, differs from a
		/// default PageDivisionData, and the circuit's _f2126_._f1ec3_ is set, _f218b_ receives the
		/// negated left and top of the returned bounds; a bound at left 15 and top 20 passes -15
		/// and -20.
		/// </summary>
		private void ApplyToNode(FTTreeNode node, FTCircuit._cee_<FTComponent> components, PageDivisionData reference)
		{
			if (node.Circuits != null)
			{
				foreach (FTCircuit circuit in node.Circuits)
				{
					if (circuit._f2125_._f25f3_)
					{
						RectangleD bounds = circuit.SetDrawingFrameComponents(components, circuit._f2125_._f25f2_);
						if (reference != null && !FTCompare._f2fd7_(reference, new PageDivisionData()) && circuit._f2126_._f1ec3_)
						{
							circuit._f218b_(reference, -bounds.Left, -bounds.Top);
						}
					}
				}
			}
			if (node._f3262_ != null)
			{
				foreach (FTTreeNode child in node._f3262_)
				{
					if (child._f2125_._f25f3_)
					{
						this.ApplyToNode(child, components, reference);
					}
				}
			}
		}

		/// <summary>
		/// Same walk and flag tests as ApplyToNode, calling _f2178_(0) on each selected circuit.
		/// </summary>
		private void ResetNode(FTTreeNode node)
		{
			if (node.Circuits != null)
			{
				foreach (FTCircuit circuit in node.Circuits)
				{
					if (circuit._f2125_._f25f3_)
					{
						circuit._f2178_(0);
					}
				}
			}
			if (node._f3262_ != null)
			{
				foreach (FTTreeNode child in node._f3262_)
				{
					if (child._f2125_._f25f3_)
					{
						this.ResetNode(child);
					}
				}
			}
		}

		/// <summary>
		/// Loads the circuit named by the node's _f2125_.file_name when that file exists, or builds
		/// one from the path if loading gives null. If it has components, they go to the node's
		/// flagged circuits and children with its _f2126_ as reference. With no file name the
		/// flagged circuits are reset instead; a missing file or an empty circuit changes nothing.
		/// </summary>
		public void _f32c5_(FTTreeNode node, _c1b2_ old_kb, _c166_ ft_KB)
		{
			try
			{
				_c1eb_ loader = new _c1eb_(ft_KB);
				FTCircuit source = null;
				string text = node._f2125_.file_name;
				if (text != null && text.Length > 0 && File.Exists(text))
				{
					source = loader._f384a_(text, Path.GetDirectoryName(this.file_name));
					if (source == null)
					{
						source = new FTCircuit(text, ft_KB);
					}
				}
				if (source != null && source.Components != null && source.Components.Count > 0)
				{
					PageDivisionData reference = null;
					if (source._f2126_ != null)
					{
						reference = source._f2126_;
					}
					this.ApplyToNode(node, source.Components, reference);
				}
				else if (text == null || text.Length < 1)
				{
					this.ResetNode(node);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each call catches its own exceptions, so a failure inside one child's subtree does not
		/// stop the walk of its siblings.
		/// </summary>
		private void UpdateNode(FTTreeNode node, _c1b2_ old_kb, _c166_ ft_KB)
		{
			try
			{
				if (node != null)
				{
					// The root and every node whose flag is false, at any depth, apply themselves
					// to their own flagged descendants.
					if (node == this._f32a9_ || !node._f2125_._f25f3_)
					{
						this._f32c5_(node, old_kb, ft_KB);
					}
					if (node._f3262_ != null)
					{
						foreach (FTTreeNode child in node._f3262_)
						{
							this.UpdateNode(child, old_kb, ft_KB);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Starts at the tree root; with no tree, UpdateNode receives null and does nothing.
		/// </summary>
		public void _f10f7_(_c1b2_ old_kb, _c166_ ft_KB)
		{
			this.UpdateNode(this._f32a9_, old_kb, ft_KB);
		}

		/// <summary>
		/// Passes entries and lang only to circuits whose _f1112_ is null and recurses only into
		/// children whose _f1112_ is null, so a non-null _f1112_ leaves out a circuit or a whole
		/// subtree.
		/// </summary>
		public void _f32c8_(FTTreeNode node, List<_c1eb_._c1f1_> entries, string lang)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (FTCircuit circuit in node.Circuits)
						{
							if (circuit._f1112_ == null)
							{
								circuit._f6e4_(entries, lang);
							}
						}
					}
					if (node._f3262_ != null)
					{
						foreach (FTTreeNode child in node._f3262_)
						{
							if (child._f1112_ == null)
							{
								this._f32c8_(child, entries, lang);
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Calls _f2087_ with this project on every circuit of the node and its descendants; an
		/// exception from one circuit skips the rest of that node's circuits and its children.
		/// </summary>
		public void _f10f9_(FTTreeNode node)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (FTCircuit circuit in node.Circuits)
						{
							circuit._f2087_(this);
						}
					}
					if (node._f3262_ != null)
					{
						foreach (FTTreeNode child in node._f3262_)
						{
							this._f10f9_(child);
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}
