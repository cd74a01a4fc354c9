using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GalriVia
{
	public class _c63_
	{
		public struct _s14_
		{
			public string text;

			public string _f191_;

			public string location;

			public string lang;

			public string _f10e1_;

			public long ID;

			public ArrayList _f10e2_;

			public List<_c63_._s14_> _f10e3_;

			public _s14_(string name, long id)
			{
				this.text = name;
				this._f191_ = name;
				this.lang = null;
				this._f10e1_ = null;
				this.location = null;
				this.ID = id;
				this._f10e2_ = new ArrayList();
				this._f10e3_ = new List<_c63_._s14_>();
			}

			public _s14_(string name, string tooltip)
			{
				this.text = name;
				this._f191_ = tooltip;
				this.lang = null;
				this.location = null;
				this._f10e1_ = null;
				this.ID = 0L;
				this._f10e2_ = new ArrayList();
				this._f10e3_ = new List<_c63_._s14_>();
			}
		}

		public string file_name;

		public bool _f10d9_;

		public _c60_ _f10da_;

		private bool filesRenamed;

		public bool _f10dc_;

		public bool _f10dd_;

		public bool _fafc_;

		public ArrayList _f10de_;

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

		private object syncRoot = new object();

		public _c63_(_c60_ tree)
		{
			this._f10da_ = tree;
		}

		public _c63_(string file)
		{
			this.file_name = file;
		}

		public _c63_ Clone(bool new_id)
		{
			// MemberwiseClone copies references, so the copy shares file_name and the list held in
			// _f10de_ with this object; only the tree is cloned.
			_c63_ copy = (_c63_)base.MemberwiseClone();
			if (this._f10da_ != null)
			{
				copy._f10da_ = this._f10da_.Clone(new_id);
			}
			return copy;
		}

		public bool _f10e4_()
		{
			bool result;
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					if (circuit._f1188_)
					{
						result = true;
						return result;
					}
				}
			}
			result = false;
			return result;
		}

		public Hashtable _f109e_(_c64_ circuit)
		{
			Object obj = this.syncRoot;
			Hashtable result;
			lock (obj)
			{
                // Filled under syncRoot so two callers never build the table at the same time; any
                // exception is swallowed and the partial table is returned.
                Hashtable hashtable = new Hashtable(10000);
				try
				{
					if (this._f10da_ != null)
					{
						this._f10da_._f109e_(hashtable);
					}
					// The circuit is added on its own only when the tree walk did not already put
					// its ID in the table.
					if (!hashtable.Contains(circuit.ID))
					{
						circuit._f109e_(hashtable);
					}
				}
				catch (Exception)
				{
				}
				result = hashtable;
			}
			return result;
		}

		public void _f10e5_(_c64_ circ, out _c63_._s14_ ref_tree, out _c84_._c86_ references, bool option1, bool option2, bool option3, bool option4, bool add_attrib_links)
		{
			Object obj = this.syncRoot;
			lock (obj)
			{
				try
				{
					bool flag;
					references = new _c84_._c86_();
					ref_tree = new _c63_._s14_(_c5b_._f105d_("~AttributeTree"), 0L);
					if (this._f10da_ != null)
					{
                        ref_tree._f10e3_.Add(this._f10da_._f10a0_(circ, this, this._f10da_.text, references, out flag, option1, option2, option3, option4, add_attrib_links));
					}
					// Circuits outside the tree still get a reference tree built for them on their
					// own, so a free-standing circuit is not skipped.
					if (this._f10da_ == null || !this._f10da_._f10c8_(circ))
					{
                        ref_tree = _c60_._f10a5_(circ, this, "", references, ref_tree, true, option1, option2, option3, option4, add_attrib_links, null);
					}
				}
				catch (Exception)
				{
					// On failure both out values are reset, so callers must check references for
					// null.
					references = null;
					ref_tree = default(_c63_._s14_);
				}
			}
		}

		public void _f10c1_()
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					circuit._f10c1_();
				}
			}
		}

		public void _f400_()
		{
			try
			{
				if (this._f10da_ != null)
				{
					foreach (_c64_ circuit in this._f10da_)
					{
						bool flag;
						bool flag2;
						bool flag3;
						_c64_._f400_(circuit._f30a_, circuit, this, out flag, out flag2, out flag3, null);
					}
				}
			}
			catch
			{
			}
		}

		public void _f10e6_()
		{
			try
			{
				if (this._f10da_ != null)
				{
                    // First pass records every name present, so new names made below never clash
                    // with any name, including one further down the list.
                    Hashtable names = new Hashtable();
					foreach (_c64_ circuit in this._f10da_)
					{
						// Names are compared in lower case, so files that differ only in case
						// count as duplicates.
						string fileName = circuit.file_name.ToLowerInvariant();
						if (!names.ContainsKey(fileName))
						{
							names.Add(fileName, circuit);
						}
					}
					Hashtable hashtable = new Hashtable();
					foreach (_c64_ circuit in this._f10da_)
					{
						string fileName = circuit.file_name.ToLowerInvariant();
						if (!hashtable.ContainsKey(fileName))
						{
							hashtable.Add(fileName, circuit);
						}
						else
						{
							// Set whenever a circuit is renamed, so callers can tell the project
							// names changed.
							this._f10e0_ = true;
							int num = 1;
							string text;
							string text2;
							// Tries suffixes _1, _2 and so on; for example a second "Valve.ckt"
							// becomes "Valve_1.ckt", or "Valve_2.ckt" if "valve_1.ckt" is taken.
							do
							{
								text = Path.GetFileNameWithoutExtension(circuit.file_name) + "_" + num.ToString() + Path.GetExtension(circuit.file_name);
								text2 = text.ToLowerInvariant();
								num++;
							}
							while (names.ContainsKey(text2));
							circuit.file_name = text;
							hashtable.Add(text2, circuit);
							// The new name is recorded at once so a later duplicate cannot be
							// given the same suffix.
							names.Add(text2, circuit);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public bool _f10ea_(_c64_ circ, string file_name, _cc8_ old_kb, _cb3_ ft_KB)
		{
			if (this._f10da_ != null)
			{
				int index;
				_c60_ parent = this._f10da_._f10d6_(circ, out index);
				if (parent != null)
				{
					parent.Circuits.Remove(circ);
					// Removing by file name may take a different entry that shares the name, so
					// the saved index can pass the end of the list; it is checked before
					// inserting.
					this._f10eb_(file_name);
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

		public bool _f10ea_(_c64_ old_circ, _c64_ new_circ, _cc8_ old_kb, _cb3_ ft_KB)
		{
			int index;
			_c60_ parent = this._f10da_._f10d6_(old_circ, out index);
			if (parent != null)
			{
				parent.Circuits.Remove(old_circ);
				this._f10eb_(old_circ.file_name);
				parent.Circuits.Insert(index, new_circ);
				return new_circ != null;
			}
			return false;
		}

		public bool _f10ea_(string old_file_name, string new_file_name, _cc8_ old_kb, _cb3_ ft_KB)
		{
			// File names are compared in upper case, so the match ignores case.
			foreach (_c64_ circuit in this._f10da_)
			{
				if (old_file_name.ToUpperInvariant() == circuit.file_name.ToUpperInvariant())
				{
					int index;
					_c60_ parent = this._f10da_._f10d6_(circuit, out index);
					if (parent != null)
					{
						// The old circuit is removed before the new file is loaded; if no loader
						// result comes back, a new circuit is built from the file name so the slot
						// stays filled.
						parent.Circuits.Remove(circuit);
						this._f10eb_(old_file_name);
						_cda_ loader = new _cda_(ft_KB);
						_c64_ newCircuit = loader._f1b51_(new_file_name, Path.GetDirectoryName(this.file_name));
						if (newCircuit == null)
						{
							newCircuit = new _c64_(new_file_name, old_kb, ft_KB);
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

		public bool _f10ea_(string file_name, _cc8_ old_kb, _cb3_ ft_KB)
		{
			// Reloads a file in place by passing the same name as old and new.
			return this._f10ea_(file_name, file_name, old_kb, ft_KB);
		}

		public bool _f10eb_(string file_name)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					if (file_name.ToUpperInvariant() == circuit.file_name.ToUpperInvariant())
					{
						this._f10da_._f10ce_(circuit);
						return true;
					}
				}
			}
			return false;
		}

		public bool _f10ce_(_c64_ circ)
		{
			// Removes only circuits the tree already holds; _f10d2_ below adds only ones it does
			// not hold.
			return this._f10da_ != null && this._f10da_._f10c8_(circ) && this._f10da_._f10ce_(circ);
		}

		public bool _f10d2_(_c64_ circ)
		{
			return this._f10da_ != null && !this._f10da_._f10c8_(circ) && this._f10da_._f10d2_(circ);
		}

		public bool _f10cf_(_c60_ node)
		{
			return this._f10da_ != null && this._f10da_._f10ca_(node, true) && this._f10da_._f10cf_(node);
		}

		public bool _f10d3_(_c60_ node)
		{
			return this._f10da_ != null && !this._f10da_._f10ca_(node, true) && this._f10da_._f10d3_(node);
		}

		public FTComponent _f1a4_(long id, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					FTComponent result = circuit._f1a4_(id);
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

		public _c80_ _f1ae_(long id, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					_c80_ result = circuit._f1ae_(id);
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

		public FTComponent _f10ec_(long key, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					FTComponent result = circuit._f10ec_(key);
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

		public FTComponent _fb6e_(string designation, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					FTComponent result = circuit._fb6e_(designation, this);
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

		public FTComponent _f10ed_(long key, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					FTComponent result = circuit._f10ed_(key);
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

		public FTComponent _fb6f_(string designation, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					FTComponent result = circuit._fb6f_(designation, this);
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

		public FTComponent[] _fb70_(string designation, out _c64_ owner)
		{
			owner = null;
			FTComponent[] result;
			try
			{
                var list = new List<FTComponent>();
				if (this._f10da_ != null)
				{
					foreach (_c64_ circuit in this._f10da_)
					{
						FTComponent[] array = circuit._fb70_(designation);
						if (array != null && array.Length > 0)
						{
							// Owner is the first circuit that matched, while the array gathers
							// matches from all circuits.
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

		public _c84_ _f10ee_(long id, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					_c84_ result = circuit._f10ee_(id);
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

		public FTComponent._c90_ _f509_(long id, out _c84_ ref_obj, out _c64_ owner)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					FTComponent._c90_ result = circuit._f509_(id, out ref_obj);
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

		public _c9c_[] _f10ef_(long id, out _c64_ owner)
		{
			owner = null;
			_c9c_[] result;
			try
			{
				if (this._f10da_ != null)
				{
                    var list = new List<_c9c_>();
					foreach (_c64_ circuit in this._f10da_)
					{
						_c9c_[] array = circuit._f10ef_(id);
						if (array != null)
						{
							list.AddRange(array);
							// Unlike _fb70_, owner ends as the last circuit with a non-null
							// result; null is returned when nothing is found.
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

		public _c9c_ _f1b3_(long id)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ circuit in this._f10da_)
				{
					_c9c_ result = circuit._f1b3_(id);
					if (result != null)
					{
						return result;
					}
				}
			}
			return null;
		}

		public _c64_ _f10f1_(long id)
		{
			if (this._f10da_ != null)
			{
				foreach (_c64_ current in this._f10da_)
				{
					if (current.ID == id)
					{
						return current;
					}
				}
			}
			return null;
		}

		public int _f10f2_()
		{
			int num = 0;
			try
			{
				if (this._f10da_ != null)
				{
					foreach (_c64_ circuit in this._f10da_)
					{
						int num2;
						// Values that are empty or not whole numbers are skipped; the result is 0
						// when no circuit has a number.
						if (!string.IsNullOrEmpty(circuit._f118a_) && int.TryParse(circuit._f118a_, out num2))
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

		public _c60_ _f109f_(long id)
		{
			return (this._f10da_ == null) ? null : this._f10da_._f109f_(id);
		}

		public bool _f10f3_(FileSystemEventArgs e, _cc8_ old_kb, _cb3_ ft_KB)
		{
			if (this._f10da_ == null)
			{
				return false;
			}
			bool result = false;
			string directoryName = Path.GetDirectoryName(e.FullPath);
			// Only one change type is handled per event, checked in the order Changed, Deleted,
			// Created.
			if ((e.ChangeType & WatcherChangeTypes.Changed) != 0)
			{
				if (File.Exists(e.FullPath))
				{
					result = this._f10ea_(e.FullPath, old_kb, ft_KB);
				}
			}
			else if ((e.ChangeType & WatcherChangeTypes.Deleted) != 0)
			{
				result = this._f10eb_(e.FullPath);
				if (!result)
				{
					// When no circuit carries the deleted path, a tree node matching it is removed
					// instead.
					_c60_ node = this._f10da_._f10d7_(e.FullPath, this.file_name);
					if (node != null)
					{
						result = node.Parent._f1093_.Remove(node);
					}
				}
			}
			else if ((e.ChangeType & WatcherChangeTypes.Created) != 0)
			{
				if (File.Exists(e.FullPath) && this.file_name != null)
				{
					_c60_ node = this._f10da_._f10d7_(directoryName, this.file_name);
					if (node != null)
					{
						result = (node._f10d2_(e.FullPath, old_kb, ft_KB, null) != null);
					}
				}
				else if (Directory.Exists(e.FullPath) && this.file_name != null)
				{
					// A new folder is not loaded here; the flag marks that the tree needs
					// rebuilding.
					this._f10dd_ = true;
				}
			}
			return result;
		}

		public bool _f10f3_(string old_full_path, string new_full_path, _cc8_ old_kb, _cb3_ ft_KB)
		{
			if (this._f10da_ == null)
			{
				return false;
			}
			bool flag = false;
			if (File.Exists(new_full_path))
			{
				flag = this._f10ea_(old_full_path, new_full_path, old_kb, ft_KB);
			}
			// Any rename that could not be applied marks the tree for rebuilding.
			if (!flag)
			{
				this._f10dd_ = true;
			}
			return flag;
		}

		private void ApplyToNode(_c60_ node, _c64_._c65_<FTComponent> components, _c5e_ reference)
		{
			if (node.Circuits != null)
			{
				foreach (_c64_ circuit in node.Circuits)
				{
					if (circuit._f10b2_._f1092_)
					{
						_se_ bounds = circuit._f11d6_(components);
						// The offset is applied only for a reference that differs from a freshly
						// built one and whose flag is set; bounds are negated so the parts move to
						// the origin.
						if (reference != null && !_cc1_._f184b_(reference, new _c5e_()) && circuit._f1191_._f1082_)
						{
							circuit._f11d9_(reference, -bounds.Left, -bounds.Top);
						}
					}
				}
			}
			if (node._f1093_ != null)
			{
				foreach (_c60_ child in node._f1093_)
				{
					if (child._f10b2_._f1092_)
					{
						this.ApplyToNode(child, components, reference);
					}
				}
			}
		}

		private void ResetNode(_c60_ node)
		{
			if (node.Circuits != null)
			{
				foreach (_c64_ circuit in node.Circuits)
				{
					if (circuit._f10b2_._f1092_)
					{
						circuit._f11c9_(0);
					}
				}
			}
			if (node._f1093_ != null)
			{
				foreach (_c60_ child in node._f1093_)
				{
					if (child._f10b2_._f1092_)
					{
						this.ResetNode(child);
					}
				}
			}
		}

		public void _f10f5_(_c60_ node, _cc8_ old_kb, _cb3_ ft_KB)
		{
			try
			{
				_cda_ loader = new _cda_(ft_KB);
				_c64_ source = null;
				// A node with no file name resets its circuits; a named file that is missing or
				// empty leaves them untouched.
				string text = node._f10b2_.file_name;
				if (text != null && text.Length > 0 && File.Exists(text))
				{
					source = loader._f1b51_(text, Path.GetDirectoryName(this.file_name));
					if (source == null)
					{
						source = new _c64_(text, old_kb, ft_KB);
					}
				}
				if (source != null && source._f30a_ != null && source._f30a_.Count > 0)
				{
					_c5e_ reference = null;
					if (source._f1191_ != null)
					{
						reference = source._f1191_;
					}
					this.ApplyToNode(node, source._f30a_, reference);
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

		private void UpdateNode(_c60_ node, _cc8_ old_kb, _cb3_ ft_KB)
		{
			try
			{
				if (node != null)
				{
					this._f10f5_(node, old_kb, ft_KB);
					if (node._f1093_ != null)
					{
						foreach (_c60_ child in node._f1093_)
						{
							// Only direct children whose flag is false are updated, and each of
							// those applies itself to its own flagged descendants.
							if (!child._f10b2_._f1092_)
							{
								this._f10f5_(child, old_kb, ft_KB);
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		public void _f10f7_(_cc8_ old_kb, _cb3_ ft_KB)
		{
			this.UpdateNode(this._f10da_, old_kb, ft_KB);
		}

		public void _f10f8_(_c60_ node, List<_cda_._cdd_> entries, string lang)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (_c64_ circuit in node.Circuits)
						{
							if (circuit._f8a6_ == null)
							{
								circuit._f3af_(entries, lang);
							}
						}
					}
					if (node._f1093_ != null)
					{
						foreach (_c60_ child in node._f1093_)
						{
							// Children are only visited when their own value is null, so a set
							// value stops the walk for that branch.
							if (child._f8a6_ == null)
							{
								this._f10f8_(child, entries, lang);
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		public void _f10f9_(_c60_ node)
		{
			try
			{
				if (node != null)
				{
					if (node.Circuits != null)
					{
						foreach (_c64_ circuit in node.Circuits)
						{
							circuit._f10f9_(this);
						}
					}
					if (node._f1093_ != null)
					{
						foreach (_c60_ child in node._f1093_)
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
