/*
 * Handles commands on the selection of the circuit held in _f288_: storing selected symbols as
 * product rows in an XML database and as symbol circuits in a library project beside it, running a
 * context-menu action, moving the selection with snapping, building designation prefixes from zone
 * settings, setting one parameter on many components and renumbering designations. The parameter
 * and renumbering commands open a dialog first and do nothing on cancel. They then wrap their
 * edits in an undo action, begun with _f216f_ and _f21d5_(false), finished with _f2171_ or
 * cancelled with _f220c_ on an exception, mark the circuit and its project changed, and refresh
 * through ParentWnd._f121a_.
 */
using System;
using System.Windows.Forms;
using System.IO;
using GalriVia;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Data;
using FTDomainTools;

namespace EvviVan
{
	using GalriVia;
	using System.Collections.Generic;

	public partial class _c17_ : System.Windows.Forms.Form
	{
		///<summary>
		///Adds the selected symbols as products to the XML database of the menu item
		///and stores them as symbols in the library beside that database
		///</summary>
		private void _f59b_(object sender, EventArgs e)
		{
			try
			{
				string s;

				s = _f288_._f2141_(ParentWnd._f7d6_(_f288_));
				// These two names are alternative spellings of the supplier attribute; the
				// supplier lookup below tries _f209d_, then _f209e_, then the constant, and
				// neither alternative is ever turned into a products column.
				string _f209e_ = SharedResources.TransProg(GalriVia.FTConst._f2f71_);
				string _f209d_ = SharedResources._f25b8_(GalriVia.FTConst._f2f71_, s);
				// The menu item's Tag holds the database path; the library path is derived by
				// swapping the extension, so "valves.xml" gives "valves.lib".
				string xlsx = (string)((ToolStripMenuItem)sender).Tag;

				// read xml file
				DataSet xml_db = new DataSet();
				// Auto mode reads a schema stored in the file, which WriteSchema below writes
				// back; Rows.Contains on the products and supplier tables needs the primary keys
				// it defines.
				xml_db.ReadXml(xlsx, XmlReadMode.Auto);

				// get the product table
				DataTable products = xml_db.Tables["~Products"];

				// Limits the duplicate part number message to one showing per command, however
				// many symbols collide.
				bool first_warning = false;

				// prj lives outside the loop because the final check uses the library found or
				// created for the last stored symbol.
				FTProject prj = null;

				string lib_file_name = Path.ChangeExtension(xlsx, ".lib");

				FTCircuit circuit = new FTCircuit(ParentWnd._f809_, this._f288_.Clone(true, true, true));
				circuit._f24d1_();

				FTCircuit._cee_<FTComponent> symbols = circuit._f24d6_();
	   
				// At most one circuit is added per symbol, so the symbol count is enough capacity.
				List<FTCircuit> new_symbols = new List<FTCircuit>(symbols.Count);
			
				// go through all symbols
				foreach (FTComponent first in symbols)
				{
					FTComponent symbol = first;

					// Only symbols without a text box are stored in the library; every symbol
					// still gets a product row further down.
					if(symbol.GraphProps.text_box == null)
					{
						// check if symbol is a group
						if(symbol._f2a4c_)
						{
							// use the only member that qualifies; with several, keep the group
							foreach(FTComponent second in first._f2a56_)
								if(second._f2a75_ == null && !second._f2a4c_ && !second._f2a57_)
								{
									// Trace: if members A and B both qualify, A becomes symbol; at
									// B symbol no longer equals first, so it is reset to the group
									// and the loop stops.
									if ((object)symbol != (object)first)
									{
										symbol = first; 
										break;
									}

									symbol = second;
								}

							// When no single member was chosen the group itself is used and
							// flagged with _f2a4b_.
							if((object)symbol == (object)first)
								first._f2a4b_ = true;
						}

						// Stays true unless the user declines to replace an existing library
						// entry; true means the symbol is stored.
						bool stop = true;

						if(!String.IsNullOrEmpty(symbol.DKI.sym_name))
						{
							string sym_name = symbol.DKI.sym_name;

							// The library project is searched with _f726_ first and _f71c_ only if
							// that returns null; the same pair runs again below.
							prj = ParentWnd._f806_._f726_(lib_file_name);

							if(prj == null)
								prj = ParentWnd._f806_._f71c_(lib_file_name);

							// A node with this name already exists: Yes removes it so the new
							// symbol takes its place, No skips the library for this symbol while
							// its product row is still added.
							if(prj != null && prj._f32a9_._f20b8_(sym_name))
							{
								if (MessageBox.Show(SharedResources.TransProg("~QuestionDataBaseOverrideSymbolName").Replace("#SymbolName#", sym_name), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									prj._f329e_(prj._f32a9_._f3299_(sym_name));
								else 
									stop = false;
							}
						}

						if(stop)
						{
							// Looked up again because the earlier lookup only runs for symbols
							// that already have a name.
							prj = ParentWnd._f806_._f726_(lib_file_name);

							if(prj == null)
								prj = ParentWnd._f806_._f71c_(lib_file_name);

							if(prj == null)
							{
								// No library found, so a project with an empty root node named
								// after the file ("valves" for "valves.lib") is saved to disk and
								// then looked up again, making prj whatever _f71c_ returns for the
								// new file.
								prj = new FTProject(lib_file_name);

								if (prj != null)
								{
									prj._f32a9_ = new FTTreeNode(null);
									prj._f32a9_.text = Path.GetFileNameWithoutExtension(lib_file_name);
									prj._f14ef_ = true;

									_c1eb_ writer = new _c1eb_(ParentWnd._f809_);
									writer._f254a_ = "FluidSIM";
									writer._f13be_ = ParentWnd._f10ad_;

									if (!writer._f38b0_(lib_file_name, prj, ParentWnd._f11e2_._f1155_, null))
										MessageBox.Show(lib_file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									else
										prj = ParentWnd._f806_._f71c_(lib_file_name);
								}
							}

							if(prj != null)
							{
								// An unnamed symbol is named after its ID, and that name is also
								// the file name of its symbol circuit.
								if(String.IsNullOrEmpty(symbol.DKI.sym_name))
									symbol.DKI.sym_name = symbol.ID.ToString ();

								FTCircuit new_circuit = new FTCircuit(ParentWnd._f809_);
								new_circuit.file_name = symbol.DKI.sym_name;

								// The symbol circuit gets the group members, the symbol, every
								// component reached through a connector (each added once), and
								// _f2645_ when present, before _f21d9_ rebuilds the component
								// list.
								new_circuit.Components.AddRange(first._f2a56_);
								new_circuit.Components.Add(first);

								// add all components that are connected to a member of the symbol 
								FTCircuit._cee_<FTComponent> connected = new FTCircuit._cee_<FTComponent>();
								
								foreach(FTComponent comp in new_circuit.Components)
									foreach(FTConnector conn in comp)
										if(conn._f2b1b_ != null && !connected.Contains(conn._f2b1b_) && !new_circuit.Components.Contains(conn._f2b1b_))
											connected.Add(conn._f2b1b_);

								if(connected.Count > 0)
									new_circuit.Components.AddRange(connected);

								if(first._f2645_ != null)
									new_circuit.Components.Add(first._f2645_);

								new_circuit.Components = new_circuit._f21d9_(false, true);
								new_symbols.Add(new_circuit);
							}
						}
					}

					// The part number and symbol name columns are created only once some symbol
					// has such a value; existing columns are left alone.
					if (symbol.DKI.part_nr != null && symbol.DKI.part_nr.Length > 0 && !products.Columns.Contains(GalriVia.FTConst._f2f74_))
						products.Columns.Add(GalriVia.FTConst._f2f74_);

					if (symbol.DKI.sym_name != null && symbol.DKI.sym_name.Length > 0 && !products.Columns.Contains(GalriVia.FTConst._f2f73_))
						products.Columns.Add(GalriVia.FTConst._f2f73_);
					
					// Whichever supplier name is found, or "" if none, is written back under the
					// constant name so the row loop below finds it there.
					string supplierName = symbol.GetAttributeValue(_f209d_);

					if (supplierName == null)
						supplierName = symbol.GetAttributeValue(_f209e_);
						
					if (supplierName == null)
						supplierName = symbol.GetAttributeValue(GalriVia.FTConst._f2f71_);

					if (supplierName == null)
						supplierName = "";

					symbol.SetAttribute(GalriVia.FTConst._f2f71_, supplierName, "");

					// Only these object types extend the schema: each attribute adds a column
					// named by its id, or by its name when id is null.
					if (symbol._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap || 
						symbol._f26c6_ == GalriVia.FTObject.ObjectType._e137_ || 
						symbol._f26c6_ == GalriVia.FTObject.ObjectType._e138_ ||
						symbol._f26c6_ == GalriVia.FTObject.ObjectType._e136_ ||
						symbol._f26c6_ == GalriVia.FTObject.ObjectType._e135_ || 
						symbol._f26c6_ == GalriVia.FTObject.ObjectType.Component ||
						symbol._f26c6_ == GalriVia.FTObject.ObjectType._e134_ ||
						symbol._f26c6_ == GalriVia.FTObject.ObjectType.Text)
					foreach(FTComponent.ComponentAttribute attr in symbol._f2a76_)
					{
						if (attr.id != null)
						{
							if (!products.Columns.Contains(attr.id))
								products.Columns.Add(attr.id);
						}
						else if (!products.Columns.Contains(attr.name) && attr.name != _f209d_ && attr.name != _f209e_)
							products.Columns.Add(attr.name);
					}

					// Values are collected in column order so the array matches products.Columns
					// when passed to Rows.Add.
					List<object> values = new List<object>();

					// get all values for new row
					foreach(DataColumn column in products.Columns)
					{
						string column_name = column.ToString();
						if (column_name == GalriVia.FTConst._f2f74_)
						{
							string part_number = symbol.DKI.part_nr;

							if(part_number == null || part_number.Length < 1)
								part_number = "?";

							// Duplicate keys get a suffix: if supplier S already has "P1", the
							// loop tries "P1_2", "P1_3" and so on; with an empty part number the
							// first try is "?" and later ones are "_2", "_3", built from part_nr.
							int num = 1;

							// The key array is supplier then part number, matching the two-column
							// primary key the products table must have.
							while(products.Rows.Contains(new string[] { supplierName, part_number }))
							{
								if (!first_warning)
								{
									first_warning = true;
									MessageBox.Show(SharedResources.TransProg("~MessageDataBaseWarningDuplicatedPartNumbers").Replace("#PartNumber#", part_number), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
								}

								part_number = symbol.DKI.part_nr + "_" + (++num).ToString();
							}

							values.Add(part_number);
						}
						else if (column_name == GalriVia.FTConst._f2f73_)
						{
							string sym_name = symbol.DKI.sym_name;

							if (sym_name == null)
								sym_name = "";

							values.Add(sym_name);
						}
						else
						{
							// Any other column takes the value of the first attribute with a
							// non-null value whose id or name equals the column name, or "" if
							// none matches.
							string value = "";

							foreach (FTComponent.ComponentAttribute attr in symbol._f2a76_)
							{
								string attr_value = attr.value;
								
								if(attr_value != null)
								{
									// The supplier attribute also ensures a row keyed by that name
									// in the supplier table, with every other field left null.
									if(column_name == GalriVia.FTConst._f2f71_ && attr.name == GalriVia.FTConst._f2f71_)
									{
										value = attr.value;

										DataTable suppliers = xml_db.Tables[GalriVia.FTConst._f2f71_];

										if(!suppliers.Rows.Contains(attr.value))
										{
											object[] new_supplier = new object[suppliers.Columns.Count];

											new_supplier [suppliers.Columns [GalriVia.FTConst.SupplierName].Ordinal] = attr.value;

											suppliers.Rows.Add(new_supplier);
										}

										break;
									}

									if(column_name == attr.id)
									{ 
										value = attr.value;
										break;
									}

									if(column_name == attr.name)
									{ 
										value = attr.value;
										break;
									}
								}
							}

							// Text is converted to the column type; TryParse uses the current
							// culture and leaves 0 for text it cannot parse, so "abc" becomes 0.
							if (column.DataType == typeof(string))
								values.Add(value);
							else if (column.DataType == typeof(double))
							{
								double dbl =0;
								Double.TryParse(value, out dbl);
								values.Add(dbl);
							}
							else if (column.DataType == typeof(int))
							{
								int newVal = 0;
								int.TryParse(value, out newVal);
								values.Add(newVal);
							}
						}
					}

					// The file is rewritten with its schema after every row, so rows added before
					// a later exception stay saved.
					products.Rows.Add(values.ToArray());

					// save changed xml file to keep integrity
					xml_db.WriteXml(xlsx, XmlWriteMode.WriteSchema);
				}

				// Symbol circuits go into the library tree only when the last library used is the
				// project returned by _f724_.
				if(prj != null && prj._f32a9_ != null && new_symbols.Count > 0 && (object)prj == (object)ParentWnd._f806_._f724_())
					ParentWnd._f806_._f7d7_(new_symbols, prj._f32a9_);
			}
			catch (Exception ex)
			{
				// Any exception ends the command with its message; rows already written to the
				// file remain.
				MessageBox.Show(ex.Message, "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The menu item's Tag is an _s1_ whose obj is passed to ParentWnd._f1664_ as either
		/// component or line depending on its type, the other staying null, together with its two
		/// further values; exceptions are swallowed, so a failing item just does nothing.
		/// </summary>
		private void _f5a3_(object sender, EventArgs e)
		{
			try
			{
				_s1_ si = (_s1_) ((ToolStripMenuItem) sender).Tag;
				FTComponent component = null;
				FTLine line = null;

				if (si.obj is FTComponent)
					component = (FTComponent) si.obj;
				else if (si.obj is FTLine)
					line = (FTLine) si.obj;

				ParentWnd._f1664_(this._f288_, component, line, si._f451_, si._f452_);

				_f545_();
				ParentWnd._f121a_();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Moves the selected components and line segments of _f288_ by deltaX and deltaY, first
		/// adjusting the deltas by snapping to other symbols, a grid or the dragged segment and
		/// recording guide lines in _f294_ and _f295_.
		/// </summary>
		private void _f5a4_(double deltaX, double deltaY)
		{
			if (this._f288_ != null)
			{
				this._f288_._f24d1_();
				FTCircuit._cee_<FTComponent> selection_components = this._f288_._f24d0_();
				List<FTLine> selection_lines = this._f288_._f24c7_(-1);

				if (selection_components.Count > 0 || selection_lines.Count > 0)
				{
					FTComponent.ComponentGraphics._c12c_._c12f_ gi = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
	
					// _f21d5_ runs once per drag; _f2ee_ remembers that it ran so later calls of
					// the same move skip it.
					if (this._f2ee_ == false)
					{
						this._f288_._f21d5_ ();
						this._f2ee_ = true;
					}

					this._f288_._f21d7_();
					FTCircuit._cee_<FTComponent> non_selection_symbols = this._f288_._f24ca_();
					FTCircuit._cee_<FTComponent> selected_and_non_selected_symbols = this._f288_._f24d4_(-1);

					{
						if(non_selection_symbols.Count > 0)
						{
							double new_x_delta = deltaX;
							double new_y_delta = deltaY;

							this._f358_(false);

							_s17_[] h_lines, v_lines;

							// Snapping is tried first with every enabled mode except the grid;
							// only if nothing snaps and the grid is enabled is a grid-only snap
							// tried, starting again from the requested deltas.
							bool snapped = this._f288_._f21c0_(selected_and_non_selected_symbols, ref new_x_delta, ref new_y_delta, out h_lines, out v_lines, ParentWnd._f11e2_._f112e_(this._f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out this._f2db_, ParentWnd._f11e2_._f1131_ & ~FTCircuit._f2037_.Grid, this._f2a7_);
							
							if(!snapped && (ParentWnd._f11e2_._f1131_ &  FTCircuit._f2037_.Grid) != 0)
							{
								new_x_delta = deltaX;
								new_y_delta = deltaY;

								snapped = this._f288_._f21c0_(selected_and_non_selected_symbols, ref new_x_delta, ref new_y_delta, out h_lines, out v_lines, ParentWnd._f11e2_._f112e_(this._f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out this._f2db_, FTCircuit._f2037_.Grid, this._f2a7_);
							}

							if(snapped)
							{
								if (FTCompare._f2fe1_(new_x_delta))
									new_x_delta = 0;

								if (FTCompare._f2fe1_(new_y_delta))
									new_y_delta = 0;

								// A snapped delta replaces the requested one only with the same
								// sign and less than twice its size: for deltaX 4, a snap result
								// of 6 is taken, while 9 or -1 leave 4.
								if (deltaX > 0 && new_x_delta > 0 && new_x_delta < 2 * deltaX) 
									deltaX = new_x_delta;
								else if (deltaX < 0 && new_x_delta < 0 && new_x_delta > 2 * deltaX) 
									deltaX = new_x_delta;

								if (deltaY > 0 && new_y_delta > 0 && new_y_delta < 2 * deltaY) 
									deltaY = new_y_delta;
								else if (deltaY < 0 && new_y_delta < 0 && new_y_delta > 2 * deltaY) 
									deltaY = new_y_delta;

								// Guide lines are kept only for an axis whose final delta equals
								// the snapped value; horizontal ones go to _f294_, vertical ones
								// to _f295_.
								if(h_lines != null && FTCompare._f2c54_(deltaY, new_y_delta))
								{
									foreach(_s17_ line in h_lines)
									{
										RectangleD rt = new RectangleD(line.p1, line.p2);
										rt.Inflate(1, 1);
										this._f294_.Add(new _s17_ (line.p1, line.p2));
									}
								}

								if(v_lines != null && FTCompare._f2c54_(deltaX, new_x_delta))
								{
									foreach(_s17_ line in v_lines)
									{
										RectangleD rt = new RectangleD(line.p1, line.p2);
										rt.Inflate(1, 1);
										this._f295_.Add(new _s17_ (line.p1, line.p2));
									}
								}
							}
						}
					}

					if (selection_lines.Count > 0)
					{
						double new_x_delta = deltaX;
						double new_y_delta = deltaY;

						// Only the first selected line is snapped, using its segment that ends at
						// point _f104b_; an index outside 1..Count-1 is reset to -1, which skips
						// it.
						FTLine line = selection_lines[0];
						int index = line.GraphProps._f104b_;
						
						if (index <= 0 || index >= line.GraphProps.point.Count)
							index = line.GraphProps._f104b_ = -1;

						if (index > 0)
						{
							PointD point1 = line._f2693_(index - 1);
							PointD point2 = line._f2693_(index);

							this._f358_(false);
							
							_s17_[] h_lines, v_lines;

							bool snapped = this._f288_._f21c0_(new _s17_(point1, point2), ref new_x_delta, ref new_y_delta, out h_lines, out v_lines, ParentWnd._f11e2_._f112e_(this._f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out this._f2db_, ParentWnd._f11e2_._f1131_ & ~FTCircuit._f2037_.Grid);

							if(!snapped && (ParentWnd._f11e2_._f1131_ &  FTCircuit._f2037_.Grid) != 0)
							{
								new_x_delta = deltaX;
								new_y_delta = deltaY;

								snapped = this._f288_._f21c0_(new _s17_(point1, point2), ref new_x_delta, ref new_y_delta, out h_lines, out v_lines, ParentWnd._f11e2_._f112e_(this._f288_._f1ddc_), ParentWnd._f11e2_._f1130_(), out this._f2db_, FTCircuit._f2037_.Grid);
							}

							if(snapped)
							{
								if (FTCompare._f2fe1_(new_x_delta))
									new_x_delta = 0;

								if (FTCompare._f2fe1_(new_y_delta))
									new_y_delta = 0;

								if (deltaX > 0 && new_x_delta > 0 && new_x_delta < 2 * deltaX) 
									deltaX = new_x_delta;
								else if (deltaX < 0 && new_x_delta < 0 && new_x_delta > 2 * deltaX) 
									deltaX = new_x_delta;

								if (deltaY > 0 && new_y_delta > 0 && new_y_delta < 2 * deltaY) 
									deltaY = new_y_delta;
								else if (deltaY < 0 && new_y_delta < 0 && new_y_delta > 2 * deltaY) 
									deltaY = new_y_delta;

								if(h_lines != null && FTCompare._f2c54_(deltaY, new_y_delta))
								{
									foreach(_s17_ line2 in h_lines)
									{
										RectangleD rt = new RectangleD(line2.p1, line2.p2);
										rt.Inflate(1, 1);
										this._f294_.Add(new _s17_ (line2.p1, line2.p2));
									}
								}

								if(v_lines != null && FTCompare._f2c54_(deltaX, new_x_delta))
								{
									foreach(_s17_ line2 in v_lines)
									{
										RectangleD rt = new RectangleD(line2.p1, line2.p2);
										rt.Inflate(1, 1);
										this._f295_.Add(new _s17_ (line2.p1, line2.p2));
									}
								}
							}
						}
					}

					// go through all selected symbols and set symbol new position
					_f454_(selection_components);

					// Each selected component is shifted by the final deltas, after _f454_ has run
					// on the whole selection.
					foreach(FTComponent symbol in selection_components)
						symbol.GraphProps._f2762_(deltaX, deltaY);
	
					// and all selected lines
					foreach (FTLine line in selection_lines)
					{
						// Lines whose two end components are both selected are skipped here;
						// others move only the segment that ends at point _f104b_.
						if ((line.connector == null || line.connector.connection == null || line.connector.component == null || line.connector.connection.component == null) ||
						    line.connector.component.GraphProps.state != FTComponent.ComponentGraphics.State.Selected || 
						    line.connector.connection.component.GraphProps.state != FTComponent.ComponentGraphics.State.Selected)
						{
							int index = line.GraphProps._f104b_;
							
							if (index <= 0 || index >= line.GraphProps.point.Count)
								index = line.GraphProps._f104b_ = -1;

							if (index > 0)
							{
								PointD point1 = line.GraphProps.point[index - 1];	  
								PointD point2 = line.GraphProps.point[index];

								bool same_y = FTCompare._f2c54_(point1.Y, point2.Y);
								bool same_x = FTCompare._f2c54_(point1.X, point2.X);

								// A horizontal segment moves only vertically and a vertical one
								// only horizontally: (0,5)-(10,5) with deltas (3,2) becomes
								// (0,7)-(10,7).
								double dx = same_y ? 0 : deltaX;
								double dy = same_x ? 0 : deltaY;

								line.GraphProps.point[index - 1] = new PointD (point1.X + dx, point1.Y + dy);
								line.GraphProps.point[index] = new PointD (point2.X + dx, point2.Y + dy);

								// When the moved segment is the last or first of the line, the end
								// point stored in _f2674_ is added again so the line keeps its
								// original end; inserting at the front shifts the points, so the
								// segment index is increased.
								if (index == line.GraphProps.point.Count - 1)
									line.GraphProps.point.Add(line.GraphProps._f2674_[line.GraphProps._f2674_.Length - 1]);

								if (index == 1)
								{
									line.GraphProps._f104b_++;
									line.GraphProps.point.Insert(0, line.GraphProps._f2674_[0]);
								}
							}
						}
					}

					// After moving, _f2134_ runs for each component from _f24ca_ with the parent
					// window's status text callback.
					selection_components = this._f288_._f24ca_();

					foreach(FTComponent component in selection_components)
						this._f288_._f2134_(null, new SetStatusTextDelegate (this.ParentWnd._f1354_), component);
					
					this.InvalidateAllViews(false);
				}
			}
		}

		/// <summary>
		/// Splits a designation into prefix and trailing number: with RightToLeft, "K12" gives
		/// prefix "K" and num 12, and the zone prefix built from "K" is returned. Leading '?' are
		/// trimmed ("??V3" gives "V"). It returns null with num 0 when there are no trailing
		/// digits, the prefix is empty or only '?', the number does not fit an int, or anything
		/// throws.
		/// </summary>
		private string _f5ad_(string defaultDrivingZone, string defaultAnsweringZone, string defaultCollectiveZone, FTComponent comp, out int num)
		{
			num = 0;

			try
			{
				// _f2a7a_ replaces the plain designation whenever _f2a7f_ is set.
				string designation = comp._f2a86_._f2a7f_ ? comp._f2a86_._f2a7a_ : comp.designation;
				Match match = Regex.Match(designation, @"^(?<pre>.*?)(?<num>[\d]*)$", RegexOptions.RightToLeft);

				if(match != null && match.Groups.Count == 3)
				{
					string prefix = match.Groups["pre"].ToString();

					if(!String.IsNullOrEmpty(prefix))
					{
						prefix = prefix.TrimStart('?');

						if(prefix.Length > 0)
						{
							string numGroup = match.Groups["num"].ToString();

							if (!String.IsNullOrEmpty(numGroup) && int.TryParse(numGroup, out num))
							{
								string temp = BuildDesignationPrefix(defaultDrivingZone, defaultAnsweringZone, defaultCollectiveZone, comp, prefix);
								return temp;
							}
						}
					}
				}
			}
			catch
			{
			}

			num = 0;
			return null;
		}

		/// <summary>
		/// Builds driving zone, answering zone, collective zone and prefix joined by tabs: zones
		/// "A", "B", "C" with prefix "K" give "A\tB\tC\tK". Zones stay empty unless _f2a7f_ is set,
		/// and each takes its default when its own flag is set. With _f802_ above 0 and a non-empty
		/// _f2a78_, that text is put in front of the result. On an exception three tabs and the
		/// prefix are returned.
		/// </summary>
		private string BuildDesignationPrefix(string defaultDrivingZone, string defaultAnsweringZone, string defaultCollectiveZone, FTComponent comp, string prefix)
		{
			string drivingZone = "", answeringZone = "", collectiveZone = "";

			try
			{
				if(comp._f2a86_._f2a7f_)
				{
					drivingZone = comp._f2a86_._f2a7c_ ? defaultDrivingZone : comp._f2a86_._f668_;
					answeringZone = comp._f2a86_._f2a7e_ ? defaultAnsweringZone : comp._f2a86_._f66a_;
					collectiveZone = comp._f2a86_._f2a7d_ ? defaultCollectiveZone : comp._f2a86_._f669_;
				}

				string temp = drivingZone + "\t" +
					answeringZone + "\t" +
					collectiveZone + "\t" + prefix;

				if (comp._f2a86_._f2a7f_ && comp._f2a86_._f802_ > 0 && !String.IsNullOrEmpty(comp._f2a86_._f2a78_))
					temp = comp._f2a86_._f2a78_ + temp;

				return temp; 
			}
			catch
			{
			}

			return "\t\t\t" + prefix;
		}

		public void SetParameterValues()
		{
			// show dialog
			_cce_ dlg = new _cce_();

			// set values
			List<string> comp_atts = new List<string>();

			// The dialog offers each parameter name found on any selected component once, leaving
			// out Output parameters; the last name and value used, in _f5b6_ and _f47b_, are
			// filled in.
			FTCircuit._cee_<FTComponent> all_selected = _f288_._f24d3_(-1);

			foreach(FTComponent comp in all_selected)
				if(comp._f2633_ != null && comp._f2633_.Parameter != null)
					foreach(GalriVia._c166_._c167_._c194_ param in comp._f2633_.Parameter.Values)
						if (!comp_atts.Contains(param.name) && param._f2d7d_ != GalriVia._c166_._c167_._c194_._f2d7c_.Output)
							comp_atts.Add(param.name);
					
			dlg._f1d92_.Items.AddRange(comp_atts.ToArray ());
			dlg._f1d92_.Text = this._f5b6_;
			dlg._f1d91_.Text = this._f47b_;

			if(dlg.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				// start undo action
				_f288_._f216f_();
				_f288_._f21d5_(false);

				this._f5b6_ = dlg._f1d92_.Text;
				this._f47b_ = dlg._f1d91_.Text;

				// Commas become dots before parsing, so "1,5" and "1.5" both give 1.5; a parse
				// failure reaches the catch, which cancels the undo action and shows "Invalid
				// input".
				double val = double.Parse(this._f47b_.Replace(",", "."), SharedResources._f3a_);

				int count = 0;

				// Counts only components for which _f2a24_ returned non-null; zero leads to the
				// "No values replaced." message.
				foreach(FTComponent comp in all_selected)
					if (comp._f2633_ != null && comp._f2633_._f2a24_(_f5b6_, val) != null)
						count++;

				this._f288_._f220a_("Set Values", true);
				this._f288_.SetChangedFlag();

				// finish undo action
				this._f288_._f2171_();

				FTProject prj = ParentWnd._f7d6_(this._f288_);

				if(prj != null)
				{
					prj._f744_(ParentWnd._f809_);
					prj.SetChangedFlag(this._f288_);
				}

				if(count > 0)
					MessageBox.Show(count.ToString() + " values replaced.", "Set Values", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show("No values replaced.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch
			{
				// cancel undo action
				_f288_._f220c_();

				MessageBox.Show("Invalid input", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			// Runs after success or failure, but not when the dialog was cancelled.
			ParentWnd._f121a_();
		}

		public void RenumberDesignations()
		{
			_cbb_ dlg = new _cbb_();

			// The prefix defaults to _f211d_ plus a dot, e.g. "P1" gives "P1."; numbering starts
			// at 1 and the visible-only option is off.
			if(!String.IsNullOrEmpty(_f288_._f211d_))
				dlg._f1cc3_.Text = _f288_._f211d_ + ".";

			dlg._f1cc4_.Text = "1";
			dlg._f1cc5_.Checked = false;

			if(dlg.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				string prefix = dlg._f1cc3_.Text;
				int intSuffix = 1;
				
				// A start value that is not a number returns before the undo action begins, so
				// nothing is left open.
				if(!Int32.TryParse(dlg._f1cc4_.Text, out intSuffix))
					return;

				bool only_visible = dlg._f1cc5_.Checked;

				// start undo action
				this._f288_._f216f_();
				this._f288_._f21d5_(false);

				List<FTDomainTools._s2_> arr = new List<FTDomainTools._s2_> ();
				Hashtable ht = new Hashtable (this._f288_.Components.Count);
				FTCircuit._cee_<FTComponent> comps = _f288_._f24d3_(-1);

				// A component is renumbered only when it passes these flag checks, is of type
				// Component, has no "Silencer" in MoName and, with visible-only on, has a visible
				// _f2645_.
				foreach(FTComponent comp in comps)
					if (comp._f2633_ != null && comp._f2a3c_ && !comp._f2a26_ && comp._f26c6_ == FTObject.ObjectType.Component &&
					    !comp._f2633_.MoName.Contains("Silencer") && (!only_visible || comp._f2645_ != null && comp._f2645_.GraphProps.visible))
					{
						arr.Add(new FTDomainTools._s2_(comp.ID, comp.GraphProps.origin.X, comp.GraphProps.origin.Y, comp.GraphProps.extent.Width, comp.GraphProps.extent.Height));
						// ht maps IDs back to components; Hashtable.Add throws on a repeated ID,
						// and the catch then cancels the undo action.
						ht.Add(comp.ID, comp);
					}

				// Items are ordered by _f5ac_ in mode _e40_, and numbers follow that order: prefix
				// "P1." from 1 gives "P1.1", "P1.2" and so on.
				arr = new List<FTDomainTools._s2_>(FTDomainTools._s2_._f5ac_(arr.ToArray(), FTDomainTools._s2_._f5a9_._e40_));

				foreach(FTDomainTools._s2_ item in arr)
				{
					FTComponent comp = (FTComponent) ht[item.ID];
					comp.designation = prefix + intSuffix;
					intSuffix++;

					// The _f2645_ object is made visible and is created through _f2647_ if
					// missing; its text box then shows or hides according to _f29db_.
					if(comp._f2645_ != null && comp._f2645_.GraphProps.visible != true)
						comp._f2645_.GraphProps.visible = true;

					bool visible = comp._f29db_(ParentWnd._f11e2_._f11b1_, ParentWnd._f11e2_._f11b2_);

					if(comp._f2645_ == null)
						comp._f2647_(null, this._f288_, visible, ParentWnd._f11e2_._f118b_);
			
					if (comp._f2645_ != null)
						comp._f2645_.GraphProps.text_box._f652_ = visible;
				}

				this._f288_._f220a_("~UndoActionRenumberDesignations", true);
				this._f288_.SetChangedFlag();
	
				// finish undo action
				this._f288_._f2171_();

				FTProject prj = ParentWnd._f7d6_(this._f288_);

				if(prj != null)
				{
					prj._f744_(ParentWnd._f809_);
					prj.SetChangedFlag(this._f288_);
				}
			}
			catch
			{
				// cancel undo action
				this._f288_._f220c_();
			}

			ParentWnd._f121a_();
		}
	}
}
