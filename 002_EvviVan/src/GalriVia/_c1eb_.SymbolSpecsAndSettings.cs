/*
 * Reads and writes symbol specifications, and parses several settings blocks, through the class's
 * shared XmlReader field input and XmlWriter field output. XMLReadSymbolSpecs walks the typed
 * section elements of a stream and fills a dictionary keyed by upper-cased symbol name. As side
 * outputs it also fills the sym_update map, the _f12c7_ map and the shared
 * SharedResources.PartNoRemapping table. _f3825_ writes SharedResources.SymbolSpecification and
 * the remapping table back, in the section order the reader depends on. The private readers expect
 * input to sit on their element's start tag and, for a non-empty element, read forward until an
 * end tag closes their loop; the caller then continues from there. _f3837_ swaps input for a
 * nested reader over embedded content and restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Xml;

namespace GalriVia {
	public partial class _c1eb_ {
		/// <summary>
		/// Dispatches on the type attribute of each non-empty _f359b_ section element. Returns null
		/// for a null stream or when an exception escapes parsing; otherwise the result holds the
		/// specs from the _f3579_ section plus any specs created by the _f357c_ section.
		/// sym_update, _f12c7_ and SharedResources.PartNoRemapping are changed in place, so they
		/// may already be partly filled when null is returned. The symbol-files and _f3514_
		/// sections are read only when their map argument is non-null.
		/// </summary>
		public Dictionary<string, _c1a0_> XMLReadSymbolSpecs(Stream stream, Dictionary<string, string> sym_update, Dictionary<string, Dictionary<string, string>> _f12c7_) {
			if (stream == null) return null;
			Dictionary<string, _c1a0_> symbol_spec = new Dictionary<string, _c1a0_>();
			try {
				if (stream != null) {
					// The reader is stored in the shared input field, which the other methods in
					// this class also read from.
					input = XmlReader.Create(stream);
					if (input == null) return null;
				}
				try {
					while (input.Read()) {
						if (input.NodeType == XmlNodeType.Element) {
							// A section needs content and attributes to be opened. This outer loop
							// ends at the first end tag that is left unconsumed by a section loop,
							// which is the root element's closing tag.
							if ((input.Name == _f359b_) && !input.IsEmptyElement && input.HasAttributes) {
								string section_type = _f3775_(_f3577_, "");
								if (section_type == _f3579_) {
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == _f359c_) {
												if (input.HasAttributes) {
													_c1a0_ spec = new _c1a0_();
													// Names are upper-cased, so the later sections and
													// the written file match a spec regardless of case.
													spec.name = _f3775_(_f35ef_, "").ToUpper();
													string designating_system = _f3775_(_f35f4_, "");
													spec.designating_system = FTComponent.DesignatingSystem._e16b_;
													// Only "E" and "A" select a system; any other value,
													// including a missing attribute, leaves _e16b_. The
													// writer emits the same two letters and nothing at
													// all for _e16b_, so the value round-trips.
													if (designating_system == "E") spec.designating_system = FTComponent.DesignatingSystem.Electric;
													if (designating_system == "A") spec.designating_system = FTComponent.DesignatingSystem.UserDefined;
													spec._fe8a_ = _f3775_(_f3610_, "");
													spec.designation = _f3775_(_f35ff_, "");
													// Keeps only the first character, e.g. "K12" becomes
													// "K"; an empty or missing value stays empty.
													if (!string.IsNullOrEmpty(spec.designation)) spec.designation = spec.designation.Substring(0, 1);
													spec._f2e13_ = _f3791_(_f360d_, false);
													// NW is the default here, and the writer leaves the
													// attribute out when the value is NW, so both sides
													// agree.
													spec._f2ae6_ = _f3790_(_f360f_, _f2e12_.NW);
													spec.connectors = _f3775_("connectors", "");
													// When a name repeats, the first spec read is kept
													// and later ones are dropped.
													if (!symbol_spec.ContainsKey(spec.name)) symbol_spec.Add(spec.name, spec);
												}
												// This section loop ends at the first end tag it
												// reads, which for self-closing symbol elements is
												// the section's own end tag.
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) break;
									}
								}
								else if (section_type == _f357a_) {
									// Requirements attach only to symbols already in the
									// dictionary, so the _f3579_ section must come before this one
									// in the stream; the writer emits the sections in that order.
									// The element of an unknown symbol is handed to _f3873_
									// instead.
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == _f359c_) {
												if (input.HasAttributes) {
													string symbol_name = _f3775_(_f35ef_, "").ToUpper();
													if (symbol_spec.ContainsKey(symbol_name)) {
														_c1a0_ symbol_def = symbol_spec[symbol_name];
														// Reads requirement children up to the symbol's own
														// end tag, so the section loop resumes after this
														// symbol.
														if (!input.IsEmptyElement) while (input.Read()) {
															if (input.NodeType == XmlNodeType.Element) {
																if (input.Name == _f357b_) {
																	if (input.HasAttributes) {
																		if (symbol_def.requirements == null) symbol_def.requirements = new List<_c19d_>();
																		_c19d_ rd = new _c19d_();
																		rd.symbol = _f3775_(_f35ef_, "").ToUpper();
																		rd.connector = _f3775_(_f3570_, "").ToUpper();
																		// Count defaults to 1, and the writer omits it when
																		// it is 1. _f2e10_ is true for "L" or a missing
																		// attribute and false for any other value, matching
																		// the writer's "L"/"R".
																		rd.count = _f378c_(_f3572_, 1);
																		rd._f2e10_ = _f3775_(_f3573_, "L") == "L";
																		symbol_def.requirements.Add(rd);
																	}
																	continue;
																}
																else _f3873_();
															}
															else if (input.NodeType == XmlNodeType.EndElement) break;
														}
													}
													else _f3873_();
												}
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) break;
									}
								}
								else if (section_type == _f357c_) {
									// Rule groups take the symbol name from the _f3577_ attribute
									// and upper-case it to match the spec keys. The writer stores
									// the name lower-cased, so "MOTOR" is written as "motor" and
									// read back as "MOTOR". A name with no spec yet gets a new
									// empty spec added to the result, so this section does not
									// depend on section order.
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == _f357d_) {
												if (input.HasAttributes) {
													string symbol_name = _f3775_(_f3577_, "").ToUpper();
													// An empty group element adds nothing, not even a
													// new spec.
													if (!input.IsEmptyElement) {
														_c1a0_ symbol_def;
														if (symbol_spec.ContainsKey(symbol_name)) {
															symbol_def = symbol_spec[symbol_name];
														}
														else {
															symbol_def = new _c1a0_();
															symbol_spec.Add(symbol_name, symbol_def);
														}
														while (input.Read()) {
															if (input.NodeType == XmlNodeType.Element) {
																if (input.Name == _f357e_) {
																	if (input.HasAttributes) {
																		if (symbol_def._f2e14_ == null) symbol_def._f2e14_ = new List<_c19e_>();
																		_c19e_ r = new _c19e_();
																		r.type = _f3775_(_f3577_, "");
																		r.pin1 = _f3775_(_f357f_, "");
																		r.pin2 = _f3775_(_f3580_, "");
																		r.pin3 = _f3775_(_f3581_, "");
																		symbol_def._f2e14_.Add(r);
																	}
																	continue;
																}
																else _f3873_();
															}
															else if (input.NodeType == XmlNodeType.EndElement) break;
														}
													}
												}
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) break;
									}
								}
								else if ((section_type == "symbol-files") && (sym_update != null)) {
									// depth counts open non-empty symbol elements. Each end tag
									// lowers it, and the loop leaves once it drops below zero,
									// which happens at the section's own end tag. Example: <symbol
									// ...></symbol></section> takes depth 0→1 at the symbol, back
									// to 0 at </symbol>, and to −1 at the section end.
									int depth = 0;
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == _f359c_) {
												if (!input.IsEmptyElement) depth++;
												if (input.HasAttributes) {
													string file_symbol = _f3775_(_f35ef_, "").ToUpper();
													string library = _f3775_(_f367b_, "").ToUpper();
													string path = _f3775_("path", "").ToUpper();
													if (!string.IsNullOrEmpty(file_symbol) && !string.IsNullOrEmpty(library)) {
														// The key is LIBRARY:SYMBOL, e.g. library "lib1" and
														// symbol "v1" give "LIB1:V1", and the path is
														// upper-cased too. Entries missing either part are
														// ignored, and an existing key keeps its first path.
														string key = library + ":" + file_symbol;
														if (!sym_update.ContainsKey(key)) sym_update.Add(key, path);
													}
												}
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) if (--depth < 0) break;
									}
								}
								else if (section_type == "part-number-mapping") {
									// Uses the same depth rule as the symbol-files section, here
									// counting non-empty mapping elements.
									int depth = 0;
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == "mapping") {
												if (!input.IsEmptyElement) depth++;
												if (input.HasAttributes) {
													string part_no = _f3775_(_f35fd_, "").ToUpper();
													string mapped_part_no = _f3775_(_f35fe_, "").ToUpper();
													if (!string.IsNullOrEmpty(part_no) && !string.IsNullOrEmpty(mapped_part_no)) {
														// Mappings go into the shared
														// SharedResources.PartNoRemapping table. A repeated
														// part number appends with ";", so A→B then A→C
														// yields "B;C". Entries already in the table before
														// this read are appended to in the same way.
														if (SharedResources.PartNoRemapping.ContainsKey(part_no)) SharedResources.PartNoRemapping[part_no] += ";" + mapped_part_no;
														else SharedResources.PartNoRemapping[part_no] = mapped_part_no;
													}
												}
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) if (--depth < 0) break;
									}
								}
								else if ((section_type == _f3514_) && (_f12c7_ != null)) {
									// Each element's id replaces any earlier entry with the same
									// id, so the last element read wins.
									int depth = 0;
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == _f3569_) {
												if (!input.IsEmptyElement) depth++;
												if (input.HasAttributes) {
													string id = _f3775_(_f35d0_, "");
													Dictionary<string, string> attribs = new Dictionary<string, string>();
													if (_f12c7_.ContainsKey(id)) _f12c7_.Remove(id);
													_f12c7_.Add(id, attribs);
													// Every attribute except the id goes into the new
													// map. MoveToElement returns the reader to the
													// element itself, so the next Read continues after
													// it rather than from an attribute.
													input.MoveToFirstAttribute();
													do {
														if ((input.Name != _f35d0_) && !attribs.ContainsKey(input.Name)) attribs.Add(input.Name, input.Value);
													} while (input.MoveToNextAttribute());
													input.MoveToElement();
												}
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) if (--depth < 0) break;
									}
								}
								else _f3873_();
							}
						}
						else if (input.NodeType == XmlNodeType.EndElement) break;
					}
				}
				catch { symbol_spec = null; }
			}
			catch { symbol_spec = null; }
			// Closes the reader and clears the shared field after both success and caught failure.
			input.Close();
			input = null;
			return symbol_spec;
		}
		/// <summary>
		/// Writes SharedResources.SymbolSpecification and the remapping table to filename as four
		/// sections: specs, requirements, rules, then part-number mapping. Specs come before
		/// requirements because the reader drops requirements for unknown symbols. Returns false if
		/// any exception is thrown; symbol-files and _f3514_ sections are not written.
		/// </summary>
		public bool _f3825_(string filename) {
			try {
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				output = XmlWriter.Create(filename, settings);
				output.WriteStartDocument();
				output.WriteStartElement(_f3594_);
				output.WriteStartElement(_f359b_);
				_f376b_(_f3577_, _f3579_);
				// Each spec writes only values that differ from the reader's defaults where a
				// default exists: _f2ae6_ is left out when it is NW, and _f2e13_ is written only
				// when true.
				foreach (string symbol_name in SharedResources.SymbolSpecification.Keys) {
					output.WriteStartElement(_f359c_);
					_c1a0_ spec = SharedResources.SymbolSpecification[symbol_name];
					_f376b_(_f35ef_, symbol_name);
					if (spec.designating_system == FTComponent.DesignatingSystem.Electric) _f376c_(_f35f4_, "E");
					else if (spec.designating_system == FTComponent.DesignatingSystem.UserDefined) _f376c_(_f35f4_, "A");
					_f376c_(_f3610_, spec._fe8a_);
					_f376c_(_f35ff_, spec.designation);
					if (spec._f2ae6_ != _f2e12_.NW) _f3742_(_f360f_, spec._f2ae6_);
					_f376c_("connectors", spec.connectors);
					if (spec._f2e13_) _f3744_(_f360d_, spec._f2e13_);
					output.WriteEndElement();
				}
				output.WriteEndElement();
				output.WriteStartElement(_f359b_);
				_f376b_(_f3577_, _f357a_);
				foreach (string symbol_name in SharedResources.SymbolSpecification.Keys) {
					_c1a0_ spec = SharedResources.SymbolSpecification[symbol_name];
					// Only symbols with at least one requirement get an element in this section.
					if ((spec.requirements != null) && (spec.requirements.Count > 0)) {
						output.WriteStartElement(_f359c_);
						_f376b_(_f35ef_, symbol_name);
						foreach (_c19d_ req in spec.requirements) {
							output.WriteStartElement(_f357b_);
							_f376b_(_f35ef_, req.symbol);
							_f376b_(_f3570_, req.connector);
							if (req.count != 1) _f3747_(_f3572_, req.count);
							_f376b_(_f3573_, req._f2e10_ ? "L" : "R");
							output.WriteEndElement();
						}
						output.WriteEndElement();
					}
				}
				output.WriteEndElement();
				output.WriteStartElement(_f359b_);
				_f376b_(_f3577_, _f357c_);
				foreach (string symbol_name in SharedResources.SymbolSpecification.Keys) {
					_c1a0_ spec = SharedResources.SymbolSpecification[symbol_name];
					if ((spec._f2e14_ != null) && (spec._f2e14_.Count > 0)) {
						output.WriteStartElement(_f357d_);
						// The name is lower-cased here; the reader upper-cases it back.
						_f376b_(_f3577_, symbol_name.ToLower());
						foreach (_c19e_ rule in spec._f2e14_) {
							output.WriteStartElement(_f357e_);
							_f376b_(_f3577_, rule.type);
							_f376c_(_f357f_, rule.pin1);
							_f376c_(_f3580_, rule.pin2);
							_f376c_(_f3581_, rule.pin3);
							output.WriteEndElement();
						}
						output.WriteEndElement();
					}
				}
				output.WriteEndElement();
				output.WriteStartElement(_f359b_);
				_f376b_(_f3577_, "part-number-mapping");
				// A value joined by ";" from several mappings is written as a single attribute
				// value.
				foreach (string part_no in SharedResources.PartNoRemapping.Keys) {
					output.WriteStartElement("mapping");
					_f376b_(_f35fd_, part_no);
					_f376c_(_f35fe_, SharedResources.PartNoRemapping[part_no]);
					output.WriteEndElement();
				}
				output.WriteEndElement();
				output.WriteEndElement();
				output.WriteEndDocument();
				output.Flush();
				output.Close();
			}
			catch { return false; }
			return true;
		}
		/// <summary>
		/// Builds a configuration from the element at input: attributes first, then filter,
		/// attribute-list, column and font/style children. The collected lists replace the config's
		/// defaults only when at least one value was gathered.
		/// </summary>
		private FTCircuit._c100_ _f3826_() {
			List<string> filter_list = new List<string>();
			List<string> attrib_list = new List<string>();
			Dictionary<string, int> column_widths = new Dictionary<string, int>();
			string[] columns = null;
			FTCircuit._c100_ my_config = new FTCircuit._c100_();
			if (input.HasAttributes) {
				my_config._f20f5_ = _f3791_(_f369e_, my_config._f20f5_);
				// _f20f6_ is true only when the attribute equals _f36a0_; a missing attribute
				// gives false, as does _f20f3_ without _f36a6_.
				my_config._f20f6_ = _f3775_(_f369f_, "") == _f36a0_;
				my_config._f20f2_ = _f3775_(_f36a4_, my_config._f20f2_);
				my_config._f20f3_ = _f3775_(_f36a5_, "") == _f36a6_;
				my_config.user_attribs_override_catalog_data = _f3791_(_f36ee_, my_config.user_attribs_override_catalog_data);
			}
			// An empty element keeps every default apart from the attributes read above.
			if (!input.IsEmptyElement)
				while (input.Read()) {
					if (input.NodeType == XmlNodeType.Element) {
						if (input.Name == _f3614_) {
							if (input.HasAttributes) {
								string filter_mode = _f3775_(_f3660_, "");
								// A filter whose mode equals _f3661_ sets _ea1_, and its children
								// go to _f3873_ rather than being read as values. Any other
								// non-empty filter switches to _ea2_ and collects non-empty
								// values. An empty filter with another mode leaves the default
								// mode.
								if (filter_mode == _f3661_) my_config._f20b3_ = FTCircuit._c100_._f20b2_._ea1_;
							}
							if (!input.IsEmptyElement && (my_config._f20b3_ == FTCircuit._c100_._f20b2_._ea1_)) _f3873_();
							else if (!input.IsEmptyElement) {
								my_config._f20b3_ = FTCircuit._c100_._f20b2_._ea2_;
								while (input.Read()) {
									if (input.NodeType == XmlNodeType.Element) {
										if (input.Name == _f3617_) {
											if (input.HasAttributes) {
												string value = _f3775_(_f359e_, null);
												if ((value != null) && (value.Length > 0)) filter_list.Add(value);
											}
											continue;
										}
										else _f3873_();
									}
									else if (input.NodeType == XmlNodeType.EndElement) break;
								}
							}
							continue;
						}
						else if (input.Name == _f35e0_) {
							if (input.HasAttributes) {
								string list_mode = _f3775_(_f3660_, "");
								// _f3662_ selects ListSelectedAttribs, and any other value,
								// including a missing one, selects _ea3_. Without attributes the
								// default mode stays.
								if (list_mode == _f3662_) my_config._f20ef_ = FTCircuit._c100_._f20ee_.ListSelectedAttribs;
								else my_config._f20ef_ = FTCircuit._c100_._f20ee_._ea3_;
							}
							if (!input.IsEmptyElement) while (input.Read()) {
									if (input.NodeType == XmlNodeType.Element) {
										if (input.Name == _f35df_) {
											if (input.HasAttributes) {
												string value = _f3775_(_f35ef_, null);
												// A width of 0 means no width is stored. An
												// attribute whose list flag is false still keeps its
												// width, so widths can exist for attributes that are
												// not listed.
												int column_width = _f378c_(_f3555_, 0);
												bool list_attrib = _f3791_(_f3630_, true);
												// list all attributes by default
												if ((value != null) && (value.Length > 0)) {
													if (list_attrib) attrib_list.Add(value);
													if (column_width > 0) column_widths.Add(value, column_width);
												}
											}
											continue;
										}
										else _f3873_();
									}
									else if (input.NodeType == XmlNodeType.EndElement) break;
								}
						}
						else if (input.Name == _f36a8_) columns = _f3776_(_f3569_, null);
						else if (input.Name == _f3620_) {
							if (input.HasAttributes) {
								my_config.font_name = _f3775_(_f356b_, my_config.font_name);
								my_config._fadf_ = _f376f_(_f3556_, my_config._fadf_);
								my_config._fae0_ = _f3798_(_f3551_, my_config._fae0_);
								my_config._fae1_ = _f3792_(_f3549_, my_config._fae1_);
								my_config._f1b2b_ = _f3792_(_f3550_, my_config._f1b2b_);
								my_config.header_bg_color = _f3792_(_f3559_, my_config.header_bg_color);
								my_config._f1b29_ = _f376f_(_f36a9_, my_config._f1b29_);
								my_config._f1b2a_ = _f376f_(_f36aa_, my_config._f1b2a_);
								my_config._f1b2d_ = _f3791_(_f36ab_, my_config._f1b2d_);
								my_config._f20f4_ = _f3791_(_f36ac_, my_config._f20f4_);
								my_config._f1b2f_ = _f378c_(_f35e6_, my_config._f1b2f_);
								string style = _f3775_(_f3522_, "");
								// Style flags are only ever set to true, so the style string can
								// turn them on but never off; both substrings may appear together.
								if (style.Contains(_f3526_)) my_config._f518_ = true;
								if (style.Contains(_f3529_)) my_config._f519_ = true;
							}
							continue;
						}
						else _f3873_();
					}
					else if (input.NodeType == XmlNodeType.EndElement) break;
				}
			if (filter_list.Count > 0) my_config._f20b5_ = filter_list;
			if (attrib_list.Count > 0) my_config._f20f0_ = attrib_list;
			if (column_widths.Count > 0) my_config.parts_list_column_width = column_widths;
			if (columns != null) my_config._f1b2e_ = columns;
			// When _f254a_, upper-cased, contains either of the two markers and FTCompare._f2fc9_
			// returns 0 for _f13be_ against the given string, the user-attribute override is
			// forced off. This overrides whatever the element said.
			if ((_f254a_ != null) && (_f13be_ != null)) {
				if (_f254a_.ToUpper().Contains("FLUIDDRAW") && (FTCompare._f2fc9_(_f13be_, "5.3.387.0") == 0))
					my_config.user_attribs_override_catalog_data = false;
				if (_f254a_.ToUpper().Contains("FLUIDSIM") && (FTCompare._f2fc9_(_f13be_, "5.2.1.10") == 0))
					my_config.user_attribs_override_catalog_data = false;
			}
			return my_config;
		}
		/// <summary>
		/// Reads lock data: password and flag attributes, then pages with their elements and
		/// attribute entries. Any exception is swallowed, and whatever was read up to that point is
		/// returned.
		/// </summary>
		private _c15a_._c15b_ _f3837_() {
			_c15a_._c15b_ lock_data = new _c15a_._c15b_();
			try {
				int data_length = 0;
				if (input.HasAttributes) {
					lock_data.Password = _f3775_(_f382b_, null);
					lock_data.ReadOnly = _f3791_(_f3626_, lock_data.ReadOnly);
					lock_data._f2c26_ = _f3791_(_f382c_, lock_data._f2c26_);
					lock_data._f17e1_ = _f3775_(_f3586_, null);
					// data_length is the byte count of the embedded content; when it is zero, text
					// content is ignored.
					data_length = _f378c_(_f3682_, 0);
				}
				if (!input.IsEmptyElement)
					while (input.Read()) {
						if (input.NodeType == XmlNodeType.Text) {
							if (data_length > 0) {
								// BinHex text is decoded into exactly data_length bytes and read
								// as UTF-16, so 8 bytes give 4 characters of XML.
								byte[] data = new byte[data_length];
								input.ReadContentAsBinHex(data, 0, data.Length);
								string xml_text = Encoding.Unicode.GetString(data);
								// input is swapped to a reader over the decoded text so this
								// method and the attribute helpers work on it. The finally block
								// restores the outer reader even if the nested parse throws.
								XmlReader save_in = input;
								try {
									StringReader sr = new StringReader(xml_text);
									XmlReader reader = XmlReader.Create(sr);
									input = reader;
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if ((input.Name == _f359b_) && (_f3775_(_f3577_, "") == _f384b_)) {
												// A section of type _f384b_ inside the embedded XML
												// is parsed by calling this method recursively. Its
												// result replaces all lock data read so far,
												// including the attributes.
												lock_data = _f3837_();
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) break;
									}
									input.Close();
									// After the embedded XML, the outer loop stops here, so page
									// elements after the text are not read by this call.
									break;
								}
								finally {
									input = save_in;
								}
							}
							continue;
						}
						else if (input.NodeType == XmlNodeType.Element) {
							if (input.Name == _f382d_) {
								_c15a_._c15b_._c15c_ page_data = new _c15a_._c15b_._c15c_("");
								if (input.HasAttributes) {
									page_data.Title = _f3775_(_f382f_, "");
									page_data._f2c17_ = _f3775_(_f3613_, "");
									page_data.Comment = _f3775_(_f3625_, "");
									// Visible and _f2c18_ default to true, and the two integers
									// default to -1, when their attribute is missing; with no
									// attributes at all, the constructor's values stay.
									page_data.Visible = _f3791_(_f3630_, true);
									page_data._f2c18_ = _f3791_(_f382e_, true);
									page_data._f2c1b_ = _f3792_(_f3832_, page_data._f2c1b_);
									page_data._f2c1a_ = _f3792_(_f3833_, page_data._f2c1a_);
									page_data._f2c19_ = _f3795_(_f3834_, page_data._f2c19_);
									page_data._f2c1e_ = _f378c_(_f3835_, -1);
									page_data._f2c1f_ = _f378c_(_f3836_, -1);
								}
								if (!input.IsEmptyElement)
									while (input.Read()) {
										if (input.NodeType == XmlNodeType.Element) {
											if (input.Name == _f3830_) {
												_c15a_._c15b_._c15c_._c15d_ element = new _c15a_._c15b_._c15c_._c15d_();
												if (input.HasAttributes) {
													string id_text = _f3775_(_f35d0_, "");
													try {
														// The id's first character is dropped before
														// parsing, e.g. "E42" gives 42. Empty, one-character
														// or non-numeric ids throw and become 0.
														element.ID = long.Parse(id_text.Substring(1));
													}
													catch {
														element.ID = 0;
													}
													element._f2c23_ = _f378c_(_f3831_, element._f2c23_);
													// Only ids above zero join the page, though the
													// element's children are still read either way.
													if (element.ID > 0) page_data._f2c25_.Add(element);
													if (!input.IsEmptyElement)
														while (input.Read()) {
															if (input.NodeType == XmlNodeType.Element) {
																if (input.Name == _f35dd_) {
																	string id = _f3775_(_f35d0_, "");
																	string attr_name = _f3775_(_f3686_, "");
																	string attr_value = _f3775_(_f35e1_, "");
																	// An entry is kept only when its id, name and value
																	// are all non-empty.
																	if (
																			!string.IsNullOrEmpty(id)
																			&&
																			!string.IsNullOrEmpty(attr_name)
																			&&
																			!string.IsNullOrEmpty(attr_value)
																		) {
																		if (element._f2c24_ == null) element._f2c24_ = new List<_c15a_._c15b_._c15c_._c15d_._c15e_>();
																		_c15a_._c15b_._c15c_._c15d_._c15e_ entry = new _c15a_._c15b_._c15c_._c15d_._c15e_(id, attr_value, attr_name);
																		element._f2c24_.Add(entry);
																	}
																	continue;
																}
																else _f3873_();
															}
															else if (input.NodeType == XmlNodeType.EndElement) break;
														}
												}
												continue;
											}
											else _f3873_();
										}
										else if (input.NodeType == XmlNodeType.EndElement) break;
									}
								// Each page is added once its children are read, even when it had
								// no attributes.
								lock_data._f2c27_.Add(page_data);
								continue;
							}
							else _f3873_();
						}
						else if (input.NodeType == XmlNodeType.EndElement) break;
					}
			}
			catch {
			}
			return lock_data;
		}
		/// <summary>
		/// Reads a value element, an optional template and a font/style element. The value's
		/// _f3591_ attribute is read only when _f371f_ is true; otherwise its default stays.
		/// </summary>
		private FTCircuit._cf7_ _f3839_(bool _f371f_) {
			FTCircuit._cf7_ my_data = new FTCircuit._cf7_();
			if (!input.IsEmptyElement) while (input.Read()) {
					if (input.NodeType == XmlNodeType.Element) {
						if (input.Name == _f3651_) {
							if (input.HasAttributes) {
								my_data._f65b_ = _f3775_(_f35e1_, my_data._f65b_);
								if (_f371f_) my_data._f20af_ = _f378e_(_f3591_, my_data._f20af_);
							}
							continue;
						}
						else if (input.Name == _f3616_) {
							// A missing template attribute gives null.
							my_data.template = _f3775_(_f3615_, null);
						}
						else if (input.Name == _f3620_) {
							if (input.HasAttributes) {
								my_data.font_name = _f3775_(_f356b_, my_data.font_name);
								my_data._fadf_ = _f376f_(_f3556_, my_data._fadf_);
								my_data._fae0_ = _f3798_(_f3551_, my_data._fae0_);
								my_data._fae1_ = _f3792_(_f3549_, my_data._fae1_);
								my_data._f1b2b_ = _f3792_(_f3550_, my_data._f1b2b_);
								my_data.header_bg_color = _f3792_(_f3559_, my_data.header_bg_color);
								my_data._f1b29_ = _f376f_(_f36a9_, my_data._f1b29_);
								my_data._f1b2a_ = _f376f_(_f36aa_, my_data._f1b2a_);
								my_data._f1b2d_ = _f3791_(_f36ab_, my_data._f1b2d_);
								my_data._f1b2f_ = _f378c_(_f35e6_, my_data._f1b2f_);
								string style = _f3775_(_f3522_, "");
								if (style.Contains(_f3526_)) my_data._f518_ = true;
								if (style.Contains(_f3529_)) my_data._f519_ = true;
							}
							continue;
						}
						else _f3873_();
					}
					else if (input.NodeType == XmlNodeType.EndElement) break;
				}
			return my_data;
		}
		/// <summary>
		/// Same shape for _cf8_: the value comes from the _f35ab_ element, font/style settings come
		/// from _f3620_, and _f371f_ gates the _f3591_ attribute.
		/// </summary>
		private FTCircuit._cf8_ _f383a_(bool _f371f_) {
			FTCircuit._cf8_ my_data = new FTCircuit._cf8_();
			if (!input.IsEmptyElement) while (input.Read()) {
					if (input.NodeType == XmlNodeType.Element) {
						if (input.Name == _f35ab_) {
							if (input.HasAttributes) {
								my_data._f20b0_ = _f3775_(_f35e1_, my_data._f20b0_);
								if (_f371f_) my_data._f20b1_ = _f378e_(_f3591_, my_data._f20b1_);
							}
							continue;
						}
						else if (input.Name == _f3620_) {
							if (input.HasAttributes) {
								my_data.font_name = _f3775_(_f356b_, my_data.font_name);
								my_data._fadf_ = _f376f_(_f3556_, my_data._fadf_);
								my_data._fae0_ = _f3798_(_f3551_, my_data._fae0_);
								my_data._fae1_ = _f3792_(_f3549_, my_data._fae1_);
								my_data._f1b2b_ = _f3792_(_f3550_, my_data._f1b2b_);
								my_data.header_bg_color = _f3792_(_f3559_, my_data.header_bg_color);
								my_data._f1b29_ = _f376f_(_f36a9_, my_data._f1b29_);
								my_data._f1b2a_ = _f376f_(_f36aa_, my_data._f1b2a_);
								my_data._f1b2d_ = _f3791_(_f36ab_, my_data._f1b2d_);
								my_data._f1b2f_ = _f378c_(_f35e6_, my_data._f1b2f_);
								string style = _f3775_(_f3522_, "");
								if (style.Contains(_f3526_)) my_data._f518_ = true;
								if (style.Contains(_f3529_)) my_data._f519_ = true;
							}
							continue;
						}
						else _f3873_();
					}
					else if (input.NodeType == XmlNodeType.EndElement) break;
				}
			return my_data;
		}
		/// <summary>
		/// Reads a list definition using the configuration reader's filter rules, but into _f20eb_.
		/// Filter values replace the default only when at least one was collected.
		/// </summary>
		private FTCircuit._cfd_ _f383b_(bool _f371f_) {
			FTCircuit._cfd_ my_list = new FTCircuit._cfd_();
			List<string> filter_list = new List<string>();

			if (!input.IsEmptyElement)
				while (input.Read()) {
					if (input.NodeType == XmlNodeType.Element) {
						if (input.Name == _f3614_) {
							if (input.HasAttributes) {
								string filter_mode = _f3775_(_f3660_, "");
								if (filter_mode == _f3661_) my_list._f20eb_._f20b3_ = FTCircuit._cf9_._f20b2_._ea1_;
							}
							if (!input.IsEmptyElement && (my_list._f20eb_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_)) _f3873_();
							else if (!input.IsEmptyElement) {
								my_list._f20eb_._f20b3_ = FTCircuit._cf9_._f20b2_._ea2_;
								while (input.Read()) {
									if (input.NodeType == XmlNodeType.Element) {
										if (input.Name == _f3617_) {
											if (input.HasAttributes) {
												string value = _f3775_(_f359e_, null);
												if ((value != null) && (value.Length > 0)) filter_list.Add(value);
											}
											continue;
										}
										else _f3873_();
									}
									else if (input.NodeType == XmlNodeType.EndElement) break;
								}
							}
							continue;
						}
						else if (input.Name == _f3620_) {
							if (input.HasAttributes) {
								my_list.font_name = _f3775_(_f356b_, my_list.font_name);
								my_list._fadf_ = _f376f_(_f3556_, my_list._fadf_);
								my_list._fae0_ = _f3798_(_f3551_, my_list._fae0_);
								my_list._fae1_ = _f3792_(_f3549_, my_list._fae1_);
								my_list._f1b2b_ = _f3792_(_f3550_, my_list._f1b2b_);
								my_list.header_bg_color = _f3792_(_f3559_, my_list.header_bg_color);
								my_list._f1b29_ = _f376f_(_f36a9_, my_list._f1b29_);
								my_list._f1b2a_ = _f376f_(_f36aa_, my_list._f1b2a_);
								my_list._f1b2d_ = _f3791_(_f36ab_, my_list._f1b2d_);
								my_list._f1b2f_ = _f378c_(_f35e6_, my_list._f1b2f_);
								string style = _f3775_(_f3522_, "");
								if (style.Contains(_f3526_)) my_list._f518_ = true;
								if (style.Contains(_f3529_)) my_list._f519_ = true;
							}
							continue;
						}
						else _f3873_();
					}
					else if (input.NodeType == XmlNodeType.EndElement) break;
				}
			if (filter_list.Count > 0) my_list._f20eb_._f20b5_ = filter_list;
			return my_list;
		}
		/// <summary>
		/// Looks up the element's _f3701_ id in flex_list_map and, when found, loads the stored
		/// JSON text as UTF-8 bytes into a new FlexListDefinition. The map is consulted only for a
		/// non-empty id. Filter and font/style children follow the list readers' rules, with
		/// _f20ab_ added.
		/// </summary>
		private FTCircuit._cf6_ _f383d_(Dictionary<string, string> flex_list_map, bool _f371f_) {
			FTCircuit._cf6_ my_flex_list = new FTCircuit._cf6_();
			string list_id = _f3775_(_f3701_, "");
			if (list_id != null && list_id.Length > 0 && flex_list_map.ContainsKey(list_id)) {
				string json_data = flex_list_map[list_id];
				my_flex_list._f20ae_ = new ValdeVan.EvviVan.FlexList.Base.FlexListDefinition();
				// A failing Load is not caught here and propagates to the caller.
				using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json_data)))
					my_flex_list._f20ae_.Load(ms);
			}
			List<string> filter_list = new List<string>();
			if (!input.IsEmptyElement)
				while (input.Read()) {
					if (input.NodeType == XmlNodeType.Element) {
						if (input.Name == _f3614_) {
							if (input.HasAttributes) {
								string filter_mode = _f3775_(_f3660_, "");
								if (filter_mode == _f3661_) my_flex_list._f20ad_._f20b3_ = FTCircuit._cf9_._f20b2_._ea1_;
							}
							if (!input.IsEmptyElement && (my_flex_list._f20ad_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_)) _f3873_();
							else if (!input.IsEmptyElement) {
								my_flex_list._f20ad_._f20b3_ = FTCircuit._cf9_._f20b2_._ea2_;
								while (input.Read()) {
									if (input.NodeType == XmlNodeType.Element) {
										if (input.Name == _f3617_) {
											if (input.HasAttributes) {
												string value = _f3775_(_f359e_, null);
												if ((value != null) && (value.Length > 0)) filter_list.Add(value);
											}
											continue;
										}
										else _f3873_();
									}
									else if (input.NodeType == XmlNodeType.EndElement) break;
								}
							}
							continue;
						}
						else if (input.Name == _f3620_) {
							if (input.HasAttributes) {
								my_flex_list.font_name = _f3775_(_f356b_, my_flex_list.font_name);
								my_flex_list._fadf_ = _f376f_(_f3556_, my_flex_list._fadf_);
								my_flex_list._fae0_ = _f3798_(_f3551_, my_flex_list._fae0_);
								my_flex_list._fae1_ = _f3792_(_f3549_, my_flex_list._fae1_);
								my_flex_list._f1b2b_ = _f3792_(_f3550_, my_flex_list._f1b2b_);
								my_flex_list.header_bg_color = _f3792_(_f3559_, my_flex_list.header_bg_color);
								my_flex_list._f20ab_ = _f376f_(_f3703_, my_flex_list._f20ab_);
								my_flex_list._f1b29_ = _f376f_(_f36a9_, my_flex_list._f1b29_);
								my_flex_list._f1b2a_ = _f376f_(_f36aa_, my_flex_list._f1b2a_);
								my_flex_list._f1b2d_ = _f3791_(_f36ab_, my_flex_list._f1b2d_);
								my_flex_list._f1b2f_ = _f378c_(_f35e6_, my_flex_list._f1b2f_);
								string style = _f3775_(_f3522_, "");
								if (style.Contains(_f3526_)) my_flex_list._f518_ = true;
								if (style.Contains(_f3529_)) my_flex_list._f519_ = true;
							}
							continue;
						}
						else _f3873_();
					}
					else if (input.NodeType == XmlNodeType.EndElement) break;
				}
			if (filter_list.Count > 0) my_flex_list._f20ad_._f20b5_ = filter_list;
			return my_flex_list;
		}
		/// <summary>
		/// Same lookup for tables: a matching id loads its JSON into a new Table2D, and otherwise
		/// _f20a9_ keeps its default. Only font/style children are read.
		/// </summary>
		private FTCircuit._cf5_ _f3840_(Dictionary<string, string> static_table_map, bool _f371f_) {
			FTCircuit._cf5_ my_table = new FTCircuit._cf5_();
			string table_id = _f3775_(_f3701_, "");
			if (table_id != null && table_id.Length > 0 && static_table_map.ContainsKey(table_id)) {
				string json_data = static_table_map[table_id];
				my_table._f20a9_ = new ValdeVan.EvviVan.Table.Base.Table2D();
				using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json_data)))
					my_table._f20a9_.Load(ms);
			}
			if (!input.IsEmptyElement)
				while (input.Read()) {
					if (input.NodeType == XmlNodeType.Element) {
						if (input.Name == _f3620_) {
							if (input.HasAttributes) {
								my_table.font_name = _f3775_(_f356b_, my_table.font_name);
								my_table._fadf_ = _f376f_(_f3556_, my_table._fadf_);
								my_table._fae0_ = _f3798_(_f3551_, my_table._fae0_);
								my_table._fae1_ = _f3792_(_f3549_, my_table._fae1_);
								my_table._f1b2b_ = _f3792_(_f3550_, my_table._f1b2b_);
								my_table.header_bg_color = _f3792_(_f3559_, my_table.header_bg_color);
								my_table._f20ab_ = _f376f_(_f3703_, my_table._f20ab_);
								my_table._f1b29_ = _f376f_(_f36a9_, my_table._f1b29_);
								my_table._f1b2a_ = _f376f_(_f36aa_, my_table._f1b2a_);
								my_table._f1b2d_ = _f3791_(_f36ab_, my_table._f1b2d_);
								my_table._f1b2f_ = _f378c_(_f35e6_, my_table._f1b2f_);
								string style = _f3775_(_f3522_, "");
								if (style.Contains(_f3526_)) my_table._f518_ = true;
								if (style.Contains(_f3529_)) my_table._f519_ = true;
							}
							continue;
						}
						else _f3873_();
					}
					else if (input.NodeType == XmlNodeType.EndElement) break;
				}
			return my_table;
		}
	}
}
