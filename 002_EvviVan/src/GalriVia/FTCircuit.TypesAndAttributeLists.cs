/*
 * Rebuilds the attribute lists of circuit objects from an editor grid and keeps the label text
 * components in the circuit in step with them. Scans a circuit's components to collect variable,
 * parameter and step names. Looks up and caches part numbers from ident codes through XML
 * documents. Every scan of Components is wrapped in _f216f_() before it and _f2171_() after it,
 * and the catch blocks in between let _f2171_() still run when a component throws. The file also
 * declares the small nested data types these and other parts of FTCircuit use: a removal-tracking
 * list, block, table and list entries, netlist headers and a circuit comparer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Xml;

namespace GalriVia
{
	#region FTCircuit
	public partial class FTCircuit
	{
		#region Collections
		/// <summary>
		/// A List&lt;T&gt; that records the IDs of the objects removed through it in _f201c_. The
		/// records are only made when T is FTComponent, and only through the Remove and RemoveRange
		/// shown here.
		/// </summary>
		public class _cee_<T> : List<T>
		{
			/// <summary>
			/// Starts at 1.0. The capacity constructor sets it, and the copying constructor takes
			/// it from a source _cee_&lt;FTComponent&gt;.
			/// </summary>
			public double _f1ddc_ = 1.0;

			/// <summary>
			/// Removed IDs are appended here in the order they were removed. Remove clears it once
			/// it holds more than 100000 entries, then appends the new ones.
			/// </summary>
			public List<long> _f201c_ = new List<long>();

			public _cee_(int capacity, double bs):base(capacity)
			{
				_f1ddc_ = bs;
			}

			public _cee_()
				: base()
			{
			}

			public _cee_(IEnumerable<T> collection)
				: base(collection)
			{
				// Only a _cee_<FTComponent> source carries the value across. A source of any other
				// type, such as a plain List<FTComponent>, leaves the field at 1.0.
				if (collection is _cee_<FTComponent>)
					_f1ddc_ = (collection as _cee_<FTComponent>)._f1ddc_;
			}

			public new bool Remove(T item)
			{
				try
				{
					// The size cap is checked only here. RemoveRange appends without checking it.
					if (_f201c_.Count > 100000)
						_f201c_.Clear();
					// If item is not an FTComponent, comp is null and comp.ID throws. The empty
					// catch swallows that, so nothing is recorded but base.Remove still runs. A
					// throw partway through keeps the IDs already added.
					FTComponent comp = item as FTComponent;
					_f201c_.Add(comp.ID);
					foreach (FTComponent.ComponentAttribute at in comp._f2a76_)
						_f201c_.Add(at.ID);
					// Enumerates the component itself to reach its connectors, so their IDs are
					// recorded together with the component and attribute IDs.
					foreach (FTConnector conn in comp)
						_f201c_.Add(conn.ID);
				}
				catch
				{
				}
				return base.Remove(item);
			}

			public new void RemoveRange(int index, int count)
			{
				// IDs are recorded only when the range starts after index 0 and fits inside the
				// list. base.RemoveRange runs in every case and throws on a range that is out of
				// bounds.
				if (index != 0 && index < Count && index + count <= Count)
				{
					for (int i = index; i < index + count; i++)
						_f201c_.Add((this[i] as FTComponent).ID);
				}
				base.RemoveRange(index, count);
			}
		}
		#endregion

		#region Asynchronous simulation
		/// <summary>
		/// Pairs a circuit with the ID and designation of an optional component. ToString builds
		/// its display text from these.
		/// </summary>
		public class _cef_
		{
			public FTCircuit circ;

			public string _f203e_;

			/// <summary>
			/// Stays -1 when no component is given. ToString adds the suffix only for IDs above 0.
			/// </summary>
			public long _f2a6_ = -1L;
			public _cef_(FTCircuit c, FTComponent comp)
			{
				circ = c;
				if (comp != null)
				{
					_f2a6_ = comp.ID;
					_f203e_ = comp.designation;
				}
			}

			public override string ToString()
			{
				string str = circ.ToString();
				// Example: a designation of "A1" gives the circuit text followed by "
				// [Digital-Modul: A1]". An empty designation gives " [Digital-Modul]".
				if(_f2a6_ > 0)
				{
					str += " [Digital-Modul";
					if(!string.IsNullOrEmpty(_f203e_))
						str += ": " + _f203e_;
					str += "]";
				}
				return str;
			}
		}
		#endregion

		#region Layer definition
		/// <summary>
		/// Definition of a layer element
		/// </summary>
		public class _cf0_
		{
			public string description;

			public LineStyle _f1033_ = LineStyle.STY_STDLINE;

			public double _f393_ = -1;

			public Color color = Color.Transparent;

			public bool visible = true;

			public bool editable = true;
		}
		#endregion

		#region Comparator
		/// <summary>
		/// Comparator zum Sortieren von Schaltungen nach ihrer Textdarstellung
		/// </summary>
		public class _cf1_ : IComparer<FTCircuit>
		{
			/// <summary>
			/// Compares without regard to case. A null a or b throws, because ToString is called on
			/// both.
			/// </summary>
			public int Compare(FTCircuit a, FTCircuit b)
			{
				return string.Compare(a.ToString(), b.ToString(), true);
			}
		}
		#endregion

		#region Block
		/// <summary>
		/// A named block with text fields, numeric defaults and an optional array of _cf3_
		/// elements. Clone deep-copies that array.
		/// </summary>
		public class _cf2_
		{
			public string description = "";
			public string comment = "";
			public string _f2088_ = "";
			public bool _f2089_ = true;

			public double _f208a_;
			public double _f208b_;

			public double _f208c_ = 0.5;
			public double _f208d_ = 0.5;
			public double _f208e_ = 3.0;
			public double _f208f_ = 0.25;
			public double _f2090_ = -2.0;
			public _cf3_[] _f2094_;

			public _cf2_(string descr) { description = descr; }

			public override string ToString() { return description; }

			public _cf2_ Clone()
			{
				// MemberwiseClone shares the array reference. Replacing it with cloned elements
				// keeps edits to the copy's elements out of the original. A null array stays null.
				_cf2_ newblock = (_cf2_)MemberwiseClone();
				if(_f2094_ != null)
				{
					_cf3_[] newdata = new _cf3_[_f2094_.Length];
					for(int i = 0; i < _f2094_.Length; i++)
						newdata[i] = _f2094_[i].Clone();
					newblock._f2094_ = newdata;
				}
				return newblock;
			}

			/// <summary>
			/// One element of a block: a string, a Hashtable of extra values, and five doubles, one
			/// of them a rotation.
			/// </summary>
			public class _cf3_
			{
				public string _f2091_;
				public System.Collections.Hashtable _f2092_;

				public double _f0_, _f1_, rotation, _f3dc_, _f3dd_;

				public _cf3_ Clone()
				{
					_cf3_ newelem = (_cf3_)MemberwiseClone();
					if(_f2092_ != null)
					{
						System.Collections.Hashtable newhash = new System.Collections.Hashtable(_f2092_.Count);
						// The new table gets its own key set, but it refers to the same value
						// objects. Every key must be a string, or this foreach throws
						// InvalidCastException.
						foreach(string key in _f2092_.Keys)
							newhash.Add(key, _f2092_[key]);
						newelem._f2092_ = newhash;
					}
					return newelem;
				}
			}
		}
		#endregion

		#region Beschriftungsanzeige
		public class _cf4_
		{
			public System.Drawing.Rectangle draw_rect;

			public System.Drawing.Rectangle _f2099_;

			public bool visible = true;

			public FTComponent.ComponentGraphics.State state;

			public System.Drawing.Bitmap bmp;
		}
		#endregion

		#region netlist element
		public struct _s10_
		{
			public string text, _f91d_;
			public bool _f209c_;

			public override string ToString()
			{
				// Prefers _f91d_ when it is set. Example: text "Name" with _f91d_ "N" gives "N",
				// and an empty _f91d_ gives "Name".
				if (string.IsNullOrEmpty(_f91d_))
					return text;
				return _f91d_;
			}
		}
		#endregion

		#region draw netlist
		public struct _s11_
		{
			public bool _f209d_;

			public _s10_[] _f209e_;

			public _sf_[] lines;

			// Each column by its text and by its id; when two columns share a key, the later wins.
			public System.Collections.Generic.Dictionary<string, int> ColumnIndex()
			{
				System.Collections.Generic.Dictionary<string, int> index = new System.Collections.Generic.Dictionary<string, int>();
				// Example: column 0 with text "A", and column 1 with text "B" and _f91d_ "A",
				// gives A→1 and B→1. A null array gives an empty dictionary.
				for (int i = 0; _f209e_ != null && i < _f209e_.Length; i++)
				{
					if (!string.IsNullOrEmpty(_f209e_[i].text)) index[_f209e_[i].text] = i;
					if (!string.IsNullOrEmpty(_f209e_[i]._f91d_)) index[_f209e_[i]._f91d_] = i;
				}
				return index;
			}

			public static bool _f209f_(System.Collections.Generic.Dictionary<string, bool> added_headers, string text)
			{
				// A null dictionary or a null text throws. Dictionary does not accept null keys.
				return (added_headers.ContainsKey(text));
			}
		}
		#endregion

		#region Line with index
		public struct _s15_
		{
			public FTLine line;

			public int _f2b0_;

			public _s15_(FTLine l, int index)
			{
				line = l;
				_f2b0_ = index;
			}
		}
		#endregion

		#region Tabellenobjekte
		/// <summary>
		/// Table settings around a Table2D, with font, color, flag and integer fields. Clone gives
		/// each copy its own table.
		/// </summary>
		public class _cf5_
		{
			public int _f20a8_;
			public ValdeVan.EvviVan.Table.Base.Table2D _f20a9_;

			public bool update = true;

			public bool _f20aa_ = true;

			public string font_name = "Arial";

			public System.Drawing.FontStyle _fae0_;

			public double _fadf_ = 10;

			public double _f1b29_, _f1b2a_;

			public System.Drawing.Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

			public bool _f518_, _f519_;

			public double _f20ab_ = 1;

			public System.Drawing.Color header_bg_color = Color.LightGray;

			public int _f1b2f_, _f20ac_;

			public bool _f1b2d_ = true;

			public _cf5_ Clone()
			{
				_cf5_ newtable = (_cf5_)MemberwiseClone();
				// All other fields are value types or strings, so the memberwise copy is enough
				// for them. A null _f20a9_ throws NullReferenceException here.
				newtable._f20a9_ = _f20a9_.CreateCopy();
				return newtable;
			}
		}
		#endregion

		#region Flexlist
		public class _cf6_
		{
			public ValdeVan.EvviVan.FlexList.Base.FlexListDefinition _f20ae_;

			public _cf9_ _f20ad_ = new _cf9_();

			public string font_name = "Arial";

			public System.Drawing.FontStyle _fae0_;

			public double _fadf_ = 10;

			public double _f1b29_, _f1b2a_;

			public System.Drawing.Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

			public bool _f518_, _f519_;

			public double _f20ab_ = 1;

			public System.Drawing.Color header_bg_color = Color.LightGray;

			public int _f1b2f_, _f20ac_;

			public bool _f1b2d_ = true;

			public _cf6_ Clone()
			{
				_cf6_ newtable = (_cf6_)MemberwiseClone();
				// A null _f20ae_ throws here before _f20ad_ is looked at. A null _f20ad_ stays
				// null in the copy.
				newtable._f20ae_ = _f20ae_.CreateCopy();
				if (_f20ad_ != null)
					newtable._f20ad_ = _f20ad_.Clone();
				return newtable;
			}
		}
		#endregion

		#region Stuelisteneintraege
		public class _cf7_
		{
			public string _f65b_;
			public long _f20af_;

			public string font_name = "Arial";

			public System.Drawing.FontStyle _fae0_;

			public double _fadf_ = 10;

			public double _f1b29_, _f1b2a_;

			public System.Drawing.Color _fae1_ = Color.Black, _f1b2b_ = Color.Black;

			public bool _f518_, _f519_;

			public System.Drawing.Color header_bg_color = Color.LightGray;

			public int _f1b2f_, _f20ac_;

			public bool _f1b2d_ = true;

			public string template;

			public _cf7_ Clone()
			{
				// A shallow copy is complete here, because every field is a string or a value
				// type.
				_cf7_ newentry = (_cf7_)MemberwiseClone();
				return newentry;
			}
		}
		#endregion

		#region Zaehllistenkopfeintraege
		public partial class _cf8_
		{
			public string _f20b0_;

			public long _f20b1_;

			public System.Drawing.FontStyle _fae0_;

			public double _f1b29_, _f1b2a_;

			public bool _f518_, _f519_;

			public int _f1b2f_, _f20ac_;

			public _cf8_ Clone()
			{
				// All fields are strings or value types, so MemberwiseClone gives a copy that does
				// not depend on the original.
				_cf8_ newentry = (_cf8_)MemberwiseClone();
				return newentry;
			}
		}
		#endregion

		/// <summary>
		/// Aktualisiert die TbN-Attributliste des Grafisches Objekt anhand der
		/// Tabelle aus dem Komponenteneditor
		/// </summary>
		public void _f24d8_(FTObject obj, DataGridView _f9ed_, int _f104b_, double _f118f_)
		{
			// Does nothing for null input, or for an object that is neither an FTComponent nor an
			// FTLine. Each grid row becomes one new attribute. Bad rows are dropped one at a time
			// by the per-row catch.
			if (obj == null || _f9ed_ == null || _f9ed_.Rows == null)
				return;
			FTCircuit circuit = this;
			FTComponent comp = null;
			FTLine line = null;
			List<FTComponent.ComponentAttribute> attrs = null;
			int layer = 0;
			string des = null;
			if (obj is FTComponent)
			{
				comp = (FTComponent)obj;
				attrs = comp._f2ae9_;
				des = comp.designation;
				layer = comp.GraphProps.layer;
			}
			else if (obj is FTLine)
			{
				line = (FTLine)obj;
				attrs = line._f2ae9_;
				des = line.designation;
				layer = line.GraphProps.layer;
			}
			else
				return;
			// The old list is copied to an array and then cleared in place, so the same list
			// object is refilled. The snapshot is still needed to match rows by name and to remove
			// texts that are gone.
			FTComponent.ComponentAttribute[] oldattrs = null;
			if (attrs == null)
				attrs = new List<FTComponent.ComponentAttribute>(_f9ed_.Rows.Count);
			else
			{
				oldattrs = attrs.ToArray();
				attrs.Clear();
			}
			// IDs handed out to the new attributes. They stop two rows from taking the same old
			// ID, and after the loop they decide which old text components to remove.
			List<long> ids = new List<long>(_f9ed_.Rows.Count);
			foreach (DataGridViewRow row in _f9ed_.Rows)
			{
				try
				{
					if (row.Cells[0].Value != null)
					{
						// The name comes from the cell text. A string Tag on that cell overrides
						// it, and a read-only cell with a tagged attribute keeps that attribute's
						// name.
						string name = row.Cells[0].Value.ToString();
						if (row.Cells[0].Tag != null && row.Cells[0].Tag is string)
							name = (string)row.Cells[0].Tag;
						// A row Tag that is not a ComponentAttribute throws InvalidCastException
						// here. The catch then drops the row, so it produces no attribute.
						FTComponent.ComponentAttribute oldattr = (FTComponent.ComponentAttribute)row.Tag;

						if (row.Cells[0].ReadOnly && oldattr != null)
							name = oldattr.name;
						
						string val = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
						if (row.Cells[1].Tag != null && row.Cells[1].Tag is string)
							val = (string)row.Cells[1].Tag;

						bool displayed = false;
						string comment = "";
						// Two layouts are handled. If column 2 is a checkbox, it gives the display
						// flag and column 3 the comment. Otherwise column 2 is the comment and the
						// text is never marked as displayed.
						if (row.Cells[2] is DataGridViewCheckBoxCell)
						{
							displayed = row.Cells[2].Value != null && (bool)row.Cells[2].Value;
							comment = row.Cells[3].Value == null ? "" : row.Cells[3].Value.ToString();
						}
						else
							comment = row.Cells[2].Value == null ? "" : row.Cells[2].Value.ToString();
						FTComponent.ComponentAttribute newattr = new FTComponent.ComponentAttribute(name, val, comment);
						// An untagged row falls back to _f904_ with its name and the snapshot of
						// old attributes.
						if (oldattr == null) oldattr = _f904_(name, oldattrs);

						// Example: two rows that both match the old ID 42. The first keeps 42. The
						// second keeps the ID its constructor gave it, and it also gets no link to
						// an existing text unless a new one is created.
						if (oldattr != null && !ids.Contains(oldattr.ID))
							newattr.ID = oldattr.ID;

						ids.Add(newattr.ID);
						bool text_created = false;
						if (oldattr != null)
						{
							newattr._f2a31_ = oldattr._f2a31_;
							if (displayed)
							{
								// A displayed attribute reuses its old text component when _f3e2_
								// still finds it by ID. The text is shown again and rebound to
								// "designation.name" and the new ID. If the component is not
								// found, a new text is created.
								if (oldattr._f2a30_ != null)
								{	// Text-creation in part list
									FTComponent textcomp = circuit._f3e2_(oldattr._f2a30_.ID);
									if (textcomp != null)
									{
										textcomp.GraphProps.visible = true;
										newattr._f2a30_ = textcomp;

										textcomp.GraphProps.text_box._f2783_ = new string[] { des + "." + name };
										textcomp.GraphProps.text_box._f2785_ = new long[] { newattr.ID };
									}
									else
										text_created = true;
								}
								else // nicht sichtbar, dann neu erzeugen
									text_created = true;
							}
							else
							{
								// Bestehenden Text ausblenden
								if (oldattr._f2a30_ != null)
								{
									// A hidden attribute keeps its link to the text component, so
									// checking the box again shows the same component instead of
									// making a new one.
									FTComponent textcomp = circuit._f3e2_(oldattr._f2a30_.ID);
									if (textcomp != null)
									{
										newattr._f2a30_ = textcomp;
										textcomp.GraphProps.visible = false;
									}
								}
							}
						}
						else if (displayed)
							text_created = true;

						if (text_created)
						{
							// A line has no owner of its own, so the owner is taken from the
							// component of the line's connector.
							FTComponent owner = null;
							if (comp != null)
								owner = comp._f2a3b_;
							else if (line != null)
								owner = line.connector.component._f2a3b_;
							FTComponent textcomp = new FTComponent(FTObject.ObjectType.Text, owner);

							FTComponent.ComponentGraphics._f273a_ align = FTComponent.ComponentGraphics._f273a_.Center;
							FTComponent.ComponentGraphics._f273b_ valign = FTComponent.ComponentGraphics._f273b_.Top;

							// A line text is placed by _f2689_ with _f104b_ and 10, and it takes
							// the angle returned. For a component with _f2a3e_ set, names ending
							// in "label1" get a different origin and vertical alignment from the
							// other names.
							if (line != null) // hier soll der text als Pfeiltext erscheinen
							{
								FTComponent.ComponentGraphics._f273a_ alignment;
								double angle;
								textcomp.GraphProps.origin = line._f2689_(out alignment, out angle, _f104b_, 10);
								textcomp.GraphProps.rotation = angle;
							}
							else if (comp != null)
							{
								if (comp._f2a3e_)
								{
									if (name.EndsWith("label1"))
									{
										textcomp.GraphProps.origin = comp._f2689_(0.5, 0.0, 0.0, -10.0, 0, -1);
										align = FTComponent.ComponentGraphics._f273a_.Left;
										valign = FTComponent.ComponentGraphics._f273b_.Bottom;
									}
									else
									{
										textcomp.GraphProps.origin = comp._f2689_(0.5, 1.0, 0.0, 0.0, 0, 1);
										align = FTComponent.ComponentGraphics._f273a_.Left;
										valign = FTComponent.ComponentGraphics._f273b_.Top;
									}
								}
								else
									textcomp.GraphProps.origin = comp._f2689_();
							}
							textcomp.GraphProps.extent.Width = 10.0;
							textcomp.GraphProps.extent.Height = 10.0;
							// When _f2098_ is set, the text goes on the object's own layer.
							// Otherwise it goes on the circuit-wide _f2097_ layer.
							textcomp.GraphProps.layer =
								circuit._f2098_ ? layer : circuit._f2097_;			// Grafik innerhalb eines Blocks ist sichtbar

							// A comment that starts with FTConst._f2f68_ switches the text to left
							// alignment, overriding the alignment chosen above.
							if (newattr.comment != null && newattr.comment.StartsWith(FTConst._f2f68_))
								align = FTComponent.ComponentGraphics._f273a_.Left;
							// Example: designation "K1" and name "U" give the text "K1.U", with
							// font size _f118f_. _f2785_ ties the text to the attribute ID.
							textcomp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(
								new string[] { des + "." + name },
								"Arial", _f118f_, FontStyle.Regular, 0, Color.Black, align, valign,
								FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
							textcomp.GraphProps.text_box._f2785_ = new long[] { newattr.ID };
							// The text component is added to the circuit and linked both ways: the
							// attribute points to it, and it points back to obj.
							circuit.Components.Add(textcomp);
							newattr._f2a30_ = textcomp;
							textcomp._f2a75_ = obj;
						}
						attrs.Add(newattr);
					}
				}
				catch
				{
				}
			}
			// Needed when attrs started as null. In that case the new list has to be assigned to
			// the object.
			if (comp != null) comp._f2ae9_ = attrs;
			else if (line != null) line._f2ae9_ = attrs;
			try
			{
				// Old attributes whose ID no attribute took over have their text component removed
				// from the circuit. Hidden texts of attributes that are still present stay.
				if (oldattrs != null)
				{
					foreach (FTComponent.ComponentAttribute oldattr in oldattrs)
					{
						if (!ids.Contains(oldattr.ID) && oldattr._f2a30_ != null)
							circuit.Components.Remove(oldattr._f2a30_);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Aktualisiert die TbN-Attributliste des Grafisches Objekt anhand der
		/// Tabelle aus dem Komponenteneditor
		/// </summary>
		public void _f24da_(FTObject obj, DataGridView _f9eb_, int _f104b_, double _f118f_)
		{
			// Same grid-to-attribute sync, but it works on the object's DKI collection and matches
			// by string id. Unlike _f24d8_, it only shows, hides or creates texts and removes
			// attributes. It never rebuilds them from the cells.
			if (obj == null || _f9eb_ == null || _f9eb_.Rows == null)
				return;
			FTCircuit circuit = this;
			FTComponent comp = null;
			FTLine line = null;
			FTComponent._c142_ dki = null;
			int layer = 0;
			string des = null;
			if (obj is FTComponent)
			{
				comp = (FTComponent)obj;
				dki = comp.DKI;
				des = comp.designation;
				layer = comp.GraphProps.layer;
			}
			else if (obj is FTLine)
			{
				line = (FTLine)obj;
				dki = line.DKI;
				des = line.designation;
				layer = line.GraphProps.layer;
			}
			else
				return;

			// String ids of every row handled. Any DKI item whose id is missing here is deleted
			// after the loop.
			List<string> ids = new List<string>(_f9eb_.Rows.Count);
			foreach (DataGridViewRow row in _f9eb_.Rows)
			{
				try
				{
					if (row.Cells[0].Value != null && row.Tag != null)
					{
						string name = row.Cells[0].Value.ToString();
						// Rows without a Tag are skipped. The lookup tries the id first and then
						// the name.
						string id = ((FTComponent.ComponentAttribute)row.Tag).id;
						ids.Add(id);
						FTComponent.ComponentAttribute oldattr = dki._f2ab3_(id);
						if (oldattr == null) oldattr = dki._f2ab2_(name);
						// A row with fewer than three cells is treated as not displayed.
						bool displayed = (row.Cells.Count > 2) && row.Cells[2].Value != null && (bool)row.Cells[2].Value;
						bool text_created = false;
						if (oldattr != null)
						{
							if (displayed)
							{
								if (oldattr._f2a30_ != null)
								{	// Text-creation in part list
									FTComponent textcomp = circuit._f3e2_(oldattr._f2a30_.ID);
									if (textcomp != null)
									{
										textcomp.GraphProps.visible = true;
										// The text shows "designation.id" when the id is
										// non-empty. Otherwise it shows "designation.name".
										if (id != null && id.Length > 0)
											textcomp.GraphProps.text_box._f2783_ = new string[] { des + "." + id };
										else
											textcomp.GraphProps.text_box._f2783_ = new string[] { des + "." + name };
									}
									else
										text_created = true;
								}
								else // nicht sichtbar, dann neu erzeugen
									text_created = true;
							}
							else
							{
								// Bestehenden Text ausblenden
								if (oldattr._f2a30_ != null)
								{
									FTComponent textcomp = circuit._f3e2_(oldattr._f2a30_.ID);
									if (textcomp != null)
										textcomp.GraphProps.visible = false;
								}
							}
						}
						else if (displayed)
							text_created = true;

						if (text_created)
						{
							FTComponent owner = null;
							if (comp != null)
								owner = comp._f2a3b_;
							else if (line != null)
								owner = line.connector.component._f2a3b_;
							FTComponent textcomp = new FTComponent(FTObject.ObjectType.Text, owner);
							if (line != null) // hier soll der text als Pfeiltext erscheinen
							{
								FTComponent.ComponentGraphics._f273a_ alignment;
								double angle;
								textcomp.GraphProps.origin = line._f2689_(out alignment, out angle, _f104b_, 10);
								textcomp.GraphProps.rotation = angle;
							}
							else if (comp != null)
								textcomp.GraphProps.origin = comp._f2689_();
							textcomp.GraphProps.extent.Width = 10.0;
							textcomp.GraphProps.extent.Height = 10.0;
							textcomp.GraphProps.layer =
								circuit._f2098_ ? layer : circuit._f2097_;			// Grafik innerhalb eines Blocks ist sichtbar

							if (id != null && id.Length > 0)
								textcomp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(
									new string[] { des + "." + id },
									"Arial", _f118f_, FontStyle.Regular, 0, Color.Black, FTComponent.ComponentGraphics._f273a_.Center,
									FTComponent.ComponentGraphics._f273b_.Top, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
							else
								textcomp.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(
									new string[] { des + "." + name },
									"Arial", _f118f_, FontStyle.Regular, 0, Color.Black, FTComponent.ComponentGraphics._f273a_.Center,
									FTComponent.ComponentGraphics._f273b_.Top, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
							// A text created for a row that matched no attribute is not added to
							// the circuit, so it is discarded.
							if (oldattr != null)
							{
								circuit.Components.Add(textcomp);
								oldattr._f2a30_ = textcomp;
								textcomp._f2a75_ = obj;
							}
						}
					}
				}
				catch
				{
				}
			}
			try
			{
				// Arbeitsschritte vormerken (bei gleichzeitiger Iteration sind √Ñnderungen nicht zul√§ssig!)
				List<string> deletedids = new List<string>(dki._f2aad_);
				// Items are only collected during the foreach. Their text components are removed
				// from the circuit right away, and the deletion through _f2ab1_ follows
				// afterwards.
				foreach (FTComponent.ComponentAttribute item in dki)
					if (!ids.Contains(item.id))
					{
						deletedids.Add(item.id);
						if (item._f2a30_ != null)
							circuit.Components.Remove(item._f2a30_);
					}
				foreach (string delid in deletedids)
					dki._f2ab1_(delid);
			}
			catch
			{
			}
		}

		#region Variablenliste
		public List<string> _fe7a_()
		{
			// Returns the distinct _f2a22_("name") values of components with _f26f0_ set, in the
			// order found. A throw partway through leaves the names gathered so far.
			FTCircuit circuit = this;
			List<string> lst = new List<string>();
			try
			{
				if (circuit != null)
				{
					circuit._f216f_();
					try
					{
						foreach (FTComponent comp in circuit.Components)
							if (comp._f26f0_)
							{
								string name = comp._f2633_._f2a22_("name");
								if (!lst.Contains(name))
									lst.Add(name);
							}
					}
					catch
					{
					}
					circuit._f2171_();
				}
			}
			catch
			{
			}
			return lst;
		}

		private static void _fe7d_(FTCircuit circuit, Dictionary<string, string> variables, bool only_parameters, long plc_id, bool allow_backward, bool verbose_output)
		{
			// A parameter counts only when _f8d2_ lies between 1 and available_states. Example:
			// _f8d2_ = 2 is accepted only when allow_backward is true.
			int available_states = 1;
			if (allow_backward)
				available_states = 2; // wenn kein Steuergrafcet gefunden wird kann man den Vor- und R√ºckw√§rts-Zustand ausw√§hlen
			circuit._f216f_();
			try
			{
				// With plc_id above 0, only the component with that ID is scanned. With plc_id 0
				// or below, every component is scanned except those whose designation starts with
				// "?" and that lack _f26e4_. A null designation throws, and the catch then ends
				// the whole scan.
				foreach (FTComponent comp in circuit.Components)
					if (plc_id >= 1 || !comp.designation.StartsWith("?") || comp._f26e4_)
						if (plc_id <= 0 || comp.ID == plc_id)
							if (comp._f2633_ != null && comp._f2633_.Parameter != null)
					{
						foreach (_c166_._c167_._c194_ para in comp._f2633_.Parameter.Values)
						{
							// With only_parameters, the component matching plc_id keeps _e1a7_ and
							// State parameters. Other components with _f26e4_ keep only State, and
							// those without it keep only _e1a7_.
							if (comp.ID == plc_id)
							{
								if (only_parameters && (para._f2d7d_ != _c166_._c167_._c194_._f2d7c_._e1a7_ && para._f2d7d_ != _c166_._c167_._c194_._f2d7c_.State))
									continue;
							}
							else
							{
								// Das Standardverhalten haben wir ge√§ndert.
								// Bisher wurde always_draw immer angezeigt und nie in der Parameteranzeige
								// Jetzt wird always_draw bei der Parameteranzeige behandelt.
								if (!comp._f26e4_ && only_parameters && (para._f2d7d_ != _c166_._c167_._c194_._f2d7c_._e1a7_) || comp._f26e4_ && only_parameters && (para._f2d7d_ != _c166_._c167_._c194_._f2d7c_.State))
									continue;
							}
							if (!string.IsNullOrEmpty(para._f2d7e_) && para._f8d2_ > 0 && para._f8d2_ <= available_states)
							{
								// A nameless "mode" parameter with key "state" is named after its
								// component's designation, unless that designation is empty or
								// starts with "?".
								string name = para._f9d4_;
								if (string.IsNullOrEmpty(name) && para.name == "mode" && para._f2d7e_ == "state" &&
									!string.IsNullOrEmpty(comp.designation) && !comp.designation.StartsWith("?"))
									name = comp.designation;
								string idn;
								string descr;
								if (!string.IsNullOrEmpty(name))
								{
									idn = name;
									descr = idn;
									if (verbose_output && !string.IsNullOrEmpty(para.display_name))
										descr += " (" + SharedResources.TransProg(para.display_name, true) + ")";
								}
								else
								{
									if(comp._f26e4_)
										continue;  // wenn name nicht gesetzt ist kann keine sinnvolle Belegung gemacht werden
									// Example: designation "M1" and key "speed" give "M1.speed"
									// when plc_id is 0 or below. Under a PLC component, the key
									// "speed" alone is used.
									if (plc_id > 0)
									{
										idn = para._f2d7e_;
										descr = para._f2d7e_;
									}
									else
									{
										idn = comp.designation + "." + para._f2d7e_;
										if (verbose_output)
										{
											descr = circuit._f211c_ + "\t" + comp.designation;
											if(!string.IsNullOrEmpty(comp.DKI.description))
												descr += " (" + comp.DKI.description + ")";
											descr += "\t" + para._f2d7e_;
										}
										else
											descr = idn;
									}
									if (verbose_output && !string.IsNullOrEmpty(para.display_name))
										descr += " (" + SharedResources.TransProg(para.display_name, true) + ")";
								}
								// Keys are the descriptions and values the identifiers. The first
								// entry for a description wins, and later duplicates are dropped
								// without notice.
								if(!variables.ContainsKey(descr))
									variables.Add(descr, idn);
							}
						}
					}
			}
			catch
			{
			}
			circuit._f2171_();
		}

		/// <summary>
		/// Gibt alle √ºber einen TbN-Parameter definieren Parameter mit einem Namen zur√ºck
		/// </summary>
		public Dictionary<string, string> _ff41_(FTProject prj, bool _f1122_, bool verbose_output)
		{
			// Returns a map whose keys and values are the same name. It is built from local frame,
			// _f26ec_ and _f26ed_ components, and then from _fe7d_ over this circuit or the
			// project with only_parameters false.
			FTCircuit circuit = this;
			Dictionary<string, string> lst = new Dictionary<string, string>();
			try
			{
				if (circuit != null)
				{
					circuit._f216f_();
					try
					{
						// find all global variables 
						Dictionary<string, Rectangle> priority_frames = new Dictionary<string, Rectangle>();
						// Maps each _f26f0_ name to the rectangle from _f2768_. For a repeated
						// name, the first frame wins.
						try
						{
							foreach (FTComponent comp in circuit.Components)
								if (comp._f26f0_)
								{
									string name = comp._f2633_._f2a22_("name");
									if (!string.IsNullOrEmpty(name) && !priority_frames.ContainsKey(name))
										priority_frames.Add(name, comp.GraphProps._f2768_());
								}
						}
						catch
						{
						}
						// alle blau eingerahmten TBNSubC2 Symbole auswerten
						foreach (FTComponent comp in circuit.Components)
							if (comp._f26ec_)
							{
								// Components are checked in this order: _f26ec_, then _f26ed_,
								// then _f26f0_. A component with several of these flags is handled
								// only by the first one that applies.
								string name = comp._f2633_._f2a22_("name");
								if (!string.IsNullOrEmpty(name))
								{
									// Example: a _f26ec_ component named "S1" inside frame "Main"
									// becomes "GMain.XS1", and outside every frame it becomes
									// "XS1". The first frame found whose rectangle contains it
									// wins.
									name = "X" + name;
									string prefix = null;
									foreach (string key in priority_frames.Keys)
									{
										if (priority_frames[key].Contains(comp.GraphProps._f2768_()))
										{
											prefix = key;
											break;
										}
									}
									if (!string.IsNullOrEmpty(prefix))
										name = "G" + prefix + "." + name;
									if (!lst.ContainsKey(name))
										lst.Add(name, name);
								}
							}
							else if (comp._f26ed_)
							{
								string name = comp._f2633_._f2a22_("var");
								if (!string.IsNullOrEmpty(name) && !lst.ContainsKey(name))
									lst.Add(name, name);
							}
							else if (comp._f26f0_)
							{
								// A frame component itself contributes "XG" plus its name.
								// Example: "Main" gives "XGMain".
								string name = comp._f2633_._f2a22_("name");
								if (!string.IsNullOrEmpty(name))
								{
									name = "XG" + name;
									if (!lst.ContainsKey(name))
										lst.Add(name, name);
								}
							}
					}
					catch
					{
					}
					circuit._f2171_();
				}
			}
			catch
			{
			}
			try
			{
				// When the project has _f32a9_ and _f20b8_ accepts this circuit, every circuit in
				// _f32a9_ is scanned with one plc_id found across all of them. Otherwise only this
				// circuit is scanned.
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circuit))
				{
					List<FTCircuit> prj_circs = new List<FTCircuit>();
					foreach (FTCircuit c in prj._f32a9_)
						prj_circs.Add(c);
					long plc_id = _f24dc_(prj_circs);
					foreach (FTCircuit c in prj._f32a9_)
						_fe7d_(c, lst, false, plc_id, _f1122_, verbose_output);
				}
				else
				{
					List<FTCircuit> prj_circs = new List<FTCircuit>();
					prj_circs.Add(circuit);
					long plc_id = _f24dc_(prj_circs);
					_fe7d_(circuit, lst, false, plc_id, _f1122_, verbose_output);
				}
			}
			catch
			{
			}
			return lst;
		}

		private long _f24dc_(List<FTCircuit> prj_circs)
		{
			// Returns the ID of the first component whose MoName starts with "ET.PLC.GrafcetPLC_"
			// and that belongs to this circuit. A listed page name equal to _f211d_ counts as
			// belonging, and so does having no page list while sitting in this circuit itself.
			// Returns 0 if there is none, and then _fe7d_ scans all components.
			foreach (FTCircuit circ2 in prj_circs)
				foreach (FTComponent comp in circ2.Components)
					if (comp._f2633_ != null && comp._f2633_.MoName != null && comp._f2633_.MoName.StartsWith("ET.PLC.GrafcetPLC_"))
					{
						string related_grafcet_pages = comp._f2633_._f2a22_("related_grafcet_pages");
						if (!string.IsNullOrEmpty(related_grafcet_pages))
						{
							// Splits on commas, spaces and semicolons, so "P1, P2" gives "P1", "",
							// "P2". The empty entry never matches a non-empty _f211d_.
							string[] related_grafcet_pages_lst = related_grafcet_pages.Split(", ;".ToCharArray());
							foreach (string pagename in related_grafcet_pages_lst)
								if (pagename == _f211d_)
									return comp.ID;
						}
						else if (circ2 == this)
							return comp.ID;
					}
			return 0;
		}
		/// <summary>
		/// Gibt alle √ºber einen TbN-Parameter definieren Parameter ohne Namen zur√ºck
		/// </summary>
		public List<string> _fe79_(FTProject prj, bool _f1122_, bool verbose_output)
		{
			// Collects local _f26ed_ "var" names first. It then appends the identifiers
			// (dictionary values) that _fe7d_ finds with only_parameters true, skipping any
			// already present.
			FTCircuit circuit = this;
			List<string> lst = new List<string>();
			try
			{
				if (circuit != null)
				{
					circuit._f216f_();
					try
					{
						foreach (FTComponent comp in circuit.Components)
							if (comp._f26ed_)
							{
								string name = comp._f2633_._f2a22_("var");
								if (!string.IsNullOrEmpty(name) && !lst.Contains(name))
									lst.Add(name);
							}
					}
					catch
					{
					}
					circuit._f2171_();
				}
			}
			catch
			{
			}
			try
			{
				// find all additional variables from the whole project
				Dictionary<string, string> additional_vars = new Dictionary<string, string>();
				// The same project-or-circuit choice and plc_id lookup as in _ff41_. Only the
				// only_parameters argument differs.
				if (prj != null && prj._f32a9_ != null && prj._f32a9_._f20b8_(circuit))
				{
					List<FTCircuit> prj_circs = new List<FTCircuit>();
					foreach (FTCircuit c in prj._f32a9_)
						prj_circs.Add(c);
					long plc_id = _f24dc_(prj_circs);
					foreach (FTCircuit c in prj._f32a9_)
						_fe7d_(c, additional_vars, true, plc_id, _f1122_, verbose_output);
				}
				else
				{
					List<FTCircuit> prj_circs = new List<FTCircuit>();
					prj_circs.Add(circuit);
					long plc_id = _f24dc_(prj_circs);
					_fe7d_(circuit, additional_vars, true, plc_id, _f1122_, verbose_output);
				}
				if(additional_vars.Count > 0)
				{
					foreach(string key in additional_vars.Values)
						if(!lst.Contains(key))
							lst.Add(key);
				}
				// END: find all additional variables from the whole project
			}
			catch
			{
			}
			return lst;
		}
		#endregion

		#region Grafcetliste
		/// <summary>
		/// Gibt alle Grafcetschritte mit TbN-Attribut "name" zur√ºck
		/// </summary>
		public List<string> _fe7e_(long _f5d_, string parent, bool is_action)
		{
			// Returns the names of _f26ec_ components that are either outside every frame or
			// inside the frame that matches parent.
			FTCircuit circuit = this;
			List<string> lst = new List<string>();
			try
			{
				if (circuit != null)
				{
					circuit._f216f_();
					try
					{
						// suche nach allen globalen Variablen 
						Dictionary<string, Rectangle> priority_frames = new Dictionary<string, Rectangle>();
						try
						{
							foreach (FTComponent comp in circuit.Components)
								if (comp._f26f0_)
								{
									string name = comp._f2633_._f2a22_("name");
									if (!string.IsNullOrEmpty(name) && !priority_frames.ContainsKey(name))
										priority_frames.Add(name, comp.GraphProps._f2768_());
								}
						}
						catch
						{
						}
						// For a step (is_action false), parent is replaced by the first frame
						// containing the component with ID _f5d_. If no frame contains it, the
						// caller's parent is kept. If the component is missing, an empty list is
						// returned.
						if (!is_action)
						{
							FTComponent step_comp = circuit._f3e2_(_f5d_);
							if (step_comp == null) return lst;
							foreach (string key in priority_frames.Keys)
							{
								if (priority_frames[key].Contains(step_comp.GraphProps._f2768_()))
								{
									parent = key;
									break;
								}
							}
						}
						foreach (FTComponent comp in circuit.Components)
						{
							if (comp._f26ec_)
							{
								string name = comp._f2633_._f2a22_("name");
								if (!string.IsNullOrEmpty(name))
								{
									string prefix = null;
									foreach (string key in priority_frames.Keys)
										if (priority_frames[key].Contains(comp.GraphProps._f2768_()))
										{
											prefix = key;
											break;
										}

									// Example: with parent "Main", a step named "S2" inside frame
									// "Main" is listed, and an unframed step is not. With an empty
									// parent, only unframed steps are listed.
									if (string.IsNullOrEmpty(prefix) && string.IsNullOrEmpty(parent))
									{
										if (!lst.Contains(name))
											lst.Add(name);
									}
									else if (prefix == parent)
									{
										if (!lst.Contains(name))
											lst.Add(name);
									}
								}
							}
						}
					}
					catch
					{
					}
					circuit._f2171_();
				}
			}
			catch
			{
			}
			return lst;
		}
		#endregion
		
		#region Private
		static bool _f2019_ = false;
		public static BackgroundWorker _f2375_ = null;
		public static Dictionary<string, _c108_> AsyncMotorCache = new Dictionary<string, _c108_>();
		public static BackgroundWorker _f239b_ = null;
		public static Dictionary<string, _c10a_> CapacitorMotorCache = new Dictionary<string, _c10a_>();
		public static BackgroundWorker _f23e0_ = null;
		public static Dictionary<string, _c10e_> SyncMotorCache = new Dictionary<string, _c10e_>();
		static FTComponent _f2491_ = null;
		static FTComponent _f2492_ = null;
		static FTComponent _f2493_ = null;
		static FTComponent _f2494_ = null;
		static FTComponent _f2495_ = null;
		/// <summary>
		/// Cache of part numbers keyed by the uppercase first code, plus a tab and the uppercase
		/// second code when there is one. Being static, it is shared by all circuits.
		/// </summary>
		private static Dictionary<string, string> IdentCode2PartNUmber = new Dictionary<string, string>();

		/// <summary>
		/// Gibt die Artikelnummer zum angegebenen Identcode zur√ºck
		/// </summary>
		public static string _f24de_(string ident_code1, string ident_code2)
		{
			// Returns null for an empty first code, for a missing document or node, or when any
			// step throws. A successful non-empty result is cached, so later calls with the same
			// codes skip the XML lookup.
			try
			{ 
			if (!string.IsNullOrEmpty(ident_code1))
			{
				ident_code1 = ident_code1.ToUpper();
				if (!string.IsNullOrEmpty(ident_code2))
					ident_code2 = ident_code2.ToUpper();
				// Example: codes "ab" and "c1" give the key "AB\tC1". Code "ab" alone gives "AB".
				string name = ident_code1;
				if (!string.IsNullOrEmpty(ident_code2))
					name += "\t" + ident_code2;
				if (IdentCode2PartNUmber.ContainsKey(name))
					return IdentCode2PartNUmber[name];
				XmlDocument doc = null;
				// The process-wide current directory is switched to _f2593_ for the _f30e5_ call
				// and set back right after it.
				if (Directory.Exists(Path.Combine(SharedResources._f2593_, "cds")))
				{
					string cwd = Directory.GetCurrentDirectory();
					Directory.SetCurrentDirectory(SharedResources._f2593_);
					doc = _c1b0_._f30e5_(ident_code1, ident_code2);
					Directory.SetCurrentDirectory(cwd);
				}
				// The second source is tried only when the first gave no document and
				// SharedResources._f115a_ is set.
				if (doc == null && SharedResources._f115a_)
					doc = _c1b0_._f30ea_(ident_code1, ident_code2);
				if (doc != null)
				{
					try
					{
						// Takes the first child of the Envelope/Data/Materials/Optimal node and
						// strips its leading zeros. Example: "000123456" becomes "123456". A
						// missing node throws, and the catch lets the method fall through to
						// return null.
						string val = doc.SelectSingleNode("Envelope/Data/Materials/Optimal").FirstChild.Value.TrimStart("0".ToCharArray());
						// An all-zero value such as "000" trims to "". That is returned but not
						// cached, so the next call queries again.
						if (!string.IsNullOrEmpty(val))
							IdentCode2PartNUmber[name] = val;
						return val;
					}
					catch
					{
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
	}
	#endregion
}
