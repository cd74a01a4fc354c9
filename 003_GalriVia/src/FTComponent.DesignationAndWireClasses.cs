/*
 * Holds the nested data types FTComponent uses for wire designations, terminals, circuit element
 * pins, harness plots, wire data and functions with attribute lists. CMDesignation.GetFromString
 * reads a designation string back into a CMDesignation: it builds a regular expression from the
 * circuit's mask and copies its named groups onto a clone of a given designation. Several Clone
 * methods copy arrays or lists after MemberwiseClone so the copy can be edited apart from its
 * source. ElFunction keeps its attributes in one list, and each lookup walks that list in order by
 * id or name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalriVia;

namespace GalriVia {
	public partial class FTComponent: FTSerializableObject, IEnumerable {

		/// <summary>
		/// GetFromString passes a designation's cm_type to circ.GetMaskForCMDesignation, so this
		/// value picks which mask the string is parsed with.
		/// </summary>
		public enum CM_Type {
			None			= 0,
			Color_arrows	= 1,
			Electric		= 2,
			Both_colors		= 3,
		}

		public partial class CMDesignation {
			public string	designation = "\0";
			public string	designation_mask = "\0";
			public bool		color_by_line = true;
			public bool		color_by_side = true;
			public CM_Type	cm_type = CM_Type.Color_arrows;
			public bool		match_designation = true;
			/// <summary>
			/// Returns null when the mask is null or lacks %CM%, when the match fails and
			/// set_to_default is false, or on any exception; results go onto ret_val, made by
			/// ori_dsg.Clone().
			/// </summary>
			public static CMDesignation	GetFromString(string designation, Project prj, Circuit circ, CMDesignation ori_dsg, bool set_to_default) {
				try {
					string	dsg_mask = circ.GetMaskForCMDesignation(prj, ori_dsg.cm_type);
					if(dsg_mask != null && dsg_mask.Contains("%CM%")) {
						CMDesignation	ret_val = ori_dsg.Clone();
						// Escaping makes every character of the mask literal; the replacements
						// turn escaped brackets back into regex syntax.
						dsg_mask = Regex.Escape(dsg_mask).Replace(@"\[", "[").Replace(@"\]", "]");
						dsg_mask = MakeMaskRegex(dsg_mask, @"(?<in>.*?)", @"(?<ct>.*?)", null, "\0", @"(?<cm>.*?)", "\0", @"(?<lc>.*?)", null);
						string	all_designation = designation;
						if(dsg_mask.Contains(")(")) {//only for cm
							// When two groups sit side by side, no literal lies between them to
							// split on, so ct is limited to digits to give the split a boundary.
							dsg_mask = dsg_mask.Replace("(?<ct>.*?)", @"(?<ct>\d*?)");
						}

						Match	m_del;//деление всегда произ по номерам точек(казалось раньше),но если люди указали в маске +,|... то деление уже идет по этим точкам. а нам надо по номерам точек
						// Each of the three checks finds one literal delimiter (before the first
						// group, before the cm group, after the cm group) and strips it from the
						// mask when the designation lacks it; Regex.Unescape gives its plain text
						// for that test, Regex.Escape lets the escaped mask text match itself.
						m_del = Regex.Match(dsg_mask, @"^(?<del>[^\(].*?)\(.*?\)");
						if(m_del.Length > 0) {
							string	cur_del = m_del.Groups["del"].Value;
							if(!all_designation.Contains(Regex.Unescape(cur_del))) {
								dsg_mask =	Regex.Replace(dsg_mask, "^"+Regex.Escape(cur_del), "");
							}
						}
						m_del = Regex.Match(dsg_mask, @"^.*?\)(?<del>.+?)\(.*?cm.*?\)");
						if(m_del.Length > 0) {
							string	cur_del = m_del.Groups["del"].Value;
							if(!all_designation.Contains(Regex.Unescape(cur_del))) {
								// This also drops the group before the delimiter: mask
								// (?<in>.*?)-(?<cm>.*?) with designation 12 finds delimiter -, and
								// since 12 has no -, the mask becomes (?<cm>.*?).
								dsg_mask =	Regex.Replace(dsg_mask, "^.*?\\)"+Regex.Escape(cur_del), "");
							}
						}
						m_del = Regex.Match(dsg_mask, @"\(.*?cm.*?\)(?<del>.+?)\(.*?$");
						if(m_del.Length > 0) {
							string	cur_del = m_del.Groups["del"].Value;
							if(!all_designation.Contains(Regex.Unescape(cur_del))) {
								// Removes the delimiter and everything after it, so the trailing
								// group goes too.
								dsg_mask =	Regex.Replace(dsg_mask, Regex.Escape(cur_del)+@"\(.*?$", "");
							}
						}

						dsg_mask = "^" + dsg_mask + "$";
						// Anchors force a whole-string match; RightToLeft resolves the lazy groups
						// from the end, and ExplicitCapture keeps only the named groups.
						Match	m = Regex.Match(all_designation, dsg_mask, RegexOptions.ExplicitCapture | RegexOptions.RightToLeft);
						if(m.Value == all_designation && m.Groups["cm"].Length>0) {
							// Reference colors: the circuit's value while the matching flag is
							// set, otherwise the value already stored on the clone.
							string	ct_color=ret_val.color_by_line ? circ.GetColorDefault(prj) : ret_val._f109a_;
							string	cm_color=ret_val._f15c6_ ? circ.GetColorElectric(prj) : ret_val._f109c_;
							string	lc_color=ret_val.color_by_side ? circ.GetColorLine(prj) : ret_val._f109b_;
							// A group is read only if it survived the stripping above; a non-empty
							// value that differs from its reference color clears the matching flag
							// and is stored.
							if(dsg_mask.Contains("<in>")) {
								string	d_del = m.Groups["in"].Value;
								if(!string.IsNullOrEmpty(d_del)) {
									if(ret_val.color_by_line && d_del != ct_color) {
										ret_val.color_by_line = false;
									}
									ret_val._f109a_ = d_del;
								}
							}
							if(dsg_mask.Contains("<lc>")) {
								string	lc_del = m.Groups["lc"].Value;
								if(!string.IsNullOrEmpty(lc_del)) {
									if(ret_val.color_by_side && lc_del != lc_color) {
										ret_val.color_by_side = false;
									}
									ret_val._f109b_ = lc_del;
								}
							}
							if(dsg_mask.Contains("<ct>")) {
								string	ct_del = m.Groups["ct"].Value;
								if(!string.IsNullOrEmpty(ct_del)) {
									if(ret_val._f15c6_ && ct_del != cm_color) {
										ret_val._f15c6_ = false;
									}
									ret_val._f109c_ = ct_del;
								}
							}
							if(dsg_mask.Contains("<cm>")) {
								ret_val._f15c2_ = m.Groups["cm"].Value;
							}
						} else if(set_to_default) {
							ret_val._f15c2_ = designation;
						} else
							return null;
						return ret_val;

					}
				} catch { }
				return null;
			}
		}

		public class MultiwireHarness {
			public class Terminal {
				public string	pin1;
				public string	pin2;
				public string	pin3;
				public string	part_nr;
				public string	description;
			}
			/// <summary>
			/// Starts as an empty array, not null, so callers can loop over it at once.
			/// </summary>
			public Terminal[]	terminals = new Terminal[] {};
		}

		public class Terminal {
			public string designation;
			public string part_nr;
			public string description;
			public bool orientation_x_;
			public string line_id;				//id линии где находится терминал
			public long line_p1;				//координаты точек терминала
			public string color_term;
			public string color_term_border;
			public long[] line_txt_pos;
			public string color_line;			// цвет обоймы
			public long line_width;				// толщина обоймы
			public string color_line_border;	// цвет границы обоймы
			public string color_line_text;
			public long[] line_points;			// все точки линии
			public string term_guid;			// guid terminal in wire line
			public int position;				// position in circuit element pin list

			/// <summary>
			/// MemberwiseClone would share both arrays, so they are copied to let the clone's
			/// points change on their own; strings are immutable and stay shared.
			/// </summary>
			public Terminal Clone() {
				Terminal	c_t = (Terminal)MemberwiseClone();
				if(line_points != null)
					c_t.line_points = (long[])line_points.Clone();
				if(line_txt_pos != null)
					c_t.line_txt_pos = (long[])line_txt_pos.Clone();
				return c_t;
			}

			/// <summary>
			/// New terminals start enabled.
			/// </summary>
			public bool enabled = true;

		}

		public class CircuitElement {
			public class Terminal {
				public string	designation;
				public long		line_id;
				public string	term_guid;
				public bool		show_desig = true;
			}
			/// <summary>
			/// Starts empty; the lookup methods below catch exceptions from null entries and return
			/// their failure value.
			/// </summary>
			public Terminal[] terminals = new Terminal[] {};	// pin list

			/// <summary>
			/// The pins are copied too, so editing a pin of the clone leaves this element unchanged.
			/// </summary>
			public CircuitElement Clone() {
				CircuitElement	c_e = (CircuitElement)MemberwiseClone();
				if(terminals != null)
					c_e.terminals = Array.ConvertAll(terminals, t => t == null ? null : new Terminal { designation = t.designation, line_id = t.line_id, term_guid = t.term_guid, show_desig = t.show_desig });
				return c_e;
			}

			/// <summary>
			/// Returns the 1-based position of the first pin whose line_id equals t_id, or -1 if
			/// none matches or a pin is null.
			/// </summary>
			public int _getPosByLine(long t_id) {
				try {
					int	i = 1;
					foreach(Terminal t in terminals) {
						if(t.line_id == t_id)
							return i;
						i++;
					}
				} catch { }
				return -1;
			}

			/// <summary>
			/// A designation that parses as a 1-based pin number in range, with that pin's
			/// designation shown, wins: "3" with five pins and pin 3 shown gives 2. Otherwise the
			/// first shown pin's zero-based index, or -1.
			/// </summary>
			public int _getDefaultTerminal(FTComponent.Terminal td) {
				try {
					string	d_str = td == null ? null : td.designation;
					int		d_int;
					if(!string.IsNullOrEmpty(d_str) && int.TryParse(d_str, out d_int) && d_int > 0 && d_int <= terminals.Length && terminals[d_int-1].show_desig)
						return d_int - 1;
					for(int i=0; i<terminals.Length; i++)
						if(terminals[i].show_desig)
							return i;
				} catch { }
				return -1;
			}

			/// <summary>
			/// Lists a "number: designation" label for each shown pin and for pin p even when
			/// hidden; p_string becomes p's label, e.g. "2: GND", or stays the bare number. Returns
			/// null on exception, with p_string already set.
			/// </summary>
			public string[] _getDesignationsList(int p, out string p_string) {
				p_string = p.ToString();
				try {
					List<string>	temp_l = new List<string>(terminals.Length);
					for(int i = 0; i < terminals.Length; i++)
						if(terminals[i].show_desig || i+1 == p) {
							string	str = (i + 1).ToString();
							if(terminals[i].designation != null)
								str += ": " + terminals[i].designation;
							if(i + 1 == p)
								p_string = str;
							temp_l.Add(str);
						}
					return temp_l.ToArray();
				} catch { }
				return null;
			}
		}

		public class MultiwireHarnessPlot {
			public int							terminals_count = 1;
			public List<MultiwireHarnessCable>	cables = new List<MultiwireHarnessCable>();
			public class MultiwireHarnessCable {
				public long		ln_id;
				public string	des;
			}
			/// <summary>
			/// The list is new but holds the same cable objects: adding or removing cables on the
			/// clone leaves the source alone, editing a cable changes both.
			/// </summary>
			public MultiwireHarnessPlot Clone() {
				MultiwireHarnessPlot	p_c = (MultiwireHarnessPlot)MemberwiseClone();
				if(cables != null)
					p_c.cables = new List<MultiwireHarnessCable>(cables);
				return p_c;
			}
		}

		public class ElFunction : IEnumerable {
			private string				_id;
			private string				_name;
			private string				_description;
			private string				_unit;
			public string				symbol_file;
			public List<ElProperty>		attribs;

			public string	part_nr { get { return _id; } set { _id = value; } }
			public string	sym_name { get { return _name; } set { _name = value; } }
			public string	description { get { return _description; } set { _description = value; } }

			public string	GetDescriptionBasedOnTranslations(Dictionary<string, string> translations) {
				string	d = _description;
				return d;
			}
			public string	unit { get { return _unit; } set { _unit = value; } }

			/// <summary>
			/// Zero, not an exception, while attribs is null.
			/// </summary>
			public int ElPropCount { get { return attribs == null ? 0 : attribs.Count; } }

			/// <summary>
			/// Each attribute is cloned with new_id passed on, so the copy's attributes are
			/// separate objects.
			/// </summary>
			public ElFunction Clone(bool new_id) {
				ElFunction	ec = (ElFunction)MemberwiseClone();
				if(attribs != null) {
					ec.attribs = new List<ElProperty>(attribs.Count);
					foreach(ElProperty ep in attribs)
						ec.attribs.Add(ep.Clone(new_id));
				}
				return ec;
			}

			/// <summary>
			/// Updates name and value of the first attribute with this id if present; otherwise
			/// creates the list on demand and appends a new attribute.
			/// </summary>
			public ElProperty AddAttribute(string name_id, string name_str, string value, string key) {
				if(attribs == null)
					attribs = new List<ElProperty>(1);
				else {
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							ep.name = name_str;
							ep.value = value;
							return ep;
						}
					}
				}
				ElProperty	new_ep = new ElProperty(name_id, name_str, value, "");
				attribs.Add(new_ep);
				return new_ep;
			}
			/// <summary>
			/// Only updates an existing attribute; returns null and adds nothing when the id is
			/// absent.
			/// </summary>
			public ElProperty ChangeAttibute(string name_id, string name_str, string value, string key) {
				if(attribs != null)
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							ep.name = name_str;
							ep.value = value;
							return ep;
						}
					}
				return null;
			}
			public ElProperty ChangeAttibute(string name_id, string name_str) {
				if(attribs != null)
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							ep.name = name_str;
							return ep;
						}
					}
				return null;
			}
			public ElProperty GetAttribute(string name_id) {
				if(attribs != null) {
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							return ep;
						}
					}
				}
				return null;
			}
			/// <summary>
			/// Returning right after Remove is needed: continuing the foreach over a changed list
			/// would throw on the next step. Only the first match is removed.
			/// </summary>
			public bool DeleteAttribute(string name_id) {
				if(attribs != null) {
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							attribs.Remove(ep);
							return true;
						}
					}
				}
				return false;
			}
			public ElProperty getAttributeByName(string name) {
				if(attribs != null) {
					foreach(ElProperty ep in attribs) {
						if(ep.name == name) {
							return ep;
						}
					}
				}
				return null;
			}
			public ElProperty getAttributeById(string id) {
				if(attribs != null) {
					foreach(ElProperty ep in attribs) {
						if(ep.id == id) {
							return ep;
						}
					}
				}
				return null;
			}
			public string getAttributeNameById(string name_id) {
				if(attribs != null) {
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							return ep.name;
						}
					}
				}
				return null;
			}
			public string getAttributeValueById(string name_id) {
				if(attribs != null) {
					foreach(ElProperty ep in attribs) {
						if(ep.id == name_id) {
							return ep.value;
						}
					}
				}
				return null;
			}
			public void DeleteAllAttributes() {
				if(attribs != null)
					attribs.Clear();
			}
			#region IEnumerable Members

			/// <summary>
			/// Yields nothing while attribs is null instead of failing.
			/// </summary>
			IEnumerator IEnumerable.GetEnumerator() {
				if(attribs != null)
					foreach(ElProperty ep in attribs)
						yield return ep;
			}
			#endregion
		}

		public class WireData {
			public string					schemas;
			public List<WireDataWire>		wires = new List<WireDataWire>();
			public bool describe_with_wire = true;

			public class WireDataWire {
				/// <summary>
				/// -1 means unset for each number.
				/// </summary>
				public long section_nr		= -1;
				public long lines_count		= -1;
				public long wire_id			= -1;
				public string wire_colors	= null;

				public WireDataWire Clone() {
					return (WireDataWire)MemberwiseClone();
				}
			}

			/// <summary>
			/// The list is new but holds the same WireDataWire objects; editing a wire through the
			/// clone also changes the source.
			/// </summary>
			public WireData Clone() {
				WireData	wd = (WireData)MemberwiseClone();
				if(wires != null)
					wd.wires = new List<WireDataWire>(wires);
				return wd;
			}
		}
	}
}
