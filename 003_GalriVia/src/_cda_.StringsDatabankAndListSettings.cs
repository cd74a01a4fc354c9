/*
 * Reads the program's XML data files, plain or gzip-compressed, through the shared XmlReader field
 * input. The data read covers language strings, databank items, list and column settings, preview
 * bitmaps and the file format version. The public entry points either get input through _f1abd_
 * or, when given a null filename, continue from a reader the caller has already positioned, and on
 * their normal exit they close input and set it to null. The private settings readers parse the
 * element that input currently stands on and read up to its end tag, so they must be called in the
 * middle of a read. Elements that are not recognised are handed to _f1b6a_ throughout.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace GalriVia
	{
	/// <summary>
	/// Loads FT2 databank and project files, which are plain or gzip-compressed XML files.
	/// Language strings, databank items, list settings and preview images are read from them.
	/// </summary>
	public partial class _cda_
		{
		#region Methods

		/// <summary>
		/// Reads the language strings of a strings or databank file (plain or gzip-compressed XML)
		/// into the given language list.
		/// </summary>
		/// <param name="filename">Name of the file to read from</param>
		/// <param name="lang_list">A hashtable, that contains language codes and their related string Hashtables</param>
		/// <param name="languages">The languages of the prog-strings section, sorted, or null, if there is none</param>
		/// <param name="lang_string_ids">Idents of the language strings, if a string list is created</param>
		/// <param name="lang_string_langs">Language IDs of the language strings, if a string list is created</param>
		/// <param name="sym_string_ids">Idents of the symbol strings, if a string list is created</param>
		/// <param name="sym_string_langs">Language IDs of the symbol strings, if a string list is created</param>
		/// <param name="prog_string_ids">Idents of the prog-strings, if a string list is created</param>
		/// <param name="prog_string_langs">Language IDs of the prog-strings, if a string list is created</param>
		/// <param name="create_string_list">If set to true, a string list will be
		/// generated. This is used for the dump tool. Normally false.</param>
		/// <param name="override_strings">If set to true, existing strings are replaced by non-empty ones</param>
		/// <returns>The language list, or null, if the file could not be read</returns>
		Hashtable _f1b26_(string filename, Hashtable lang_list, out _c57_._sa_[] languages, out List<string> lang_string_ids,
			out string[] lang_string_langs, out List<string> sym_string_ids, out string[] sym_string_langs, out List<string> prog_string_ids, out string[] prog_string_langs,
			bool create_string_list, bool override_strings)
			{
			// languages stays null unless a prog-string section is met, and the id lists exist
			// only when create_string_list is set, so callers must check them for null otherwise.
			languages = null;
			if (create_string_list)
				{
				lang_string_ids = new List<string>(1000);
				sym_string_ids = new List<string>(1000);
				prog_string_ids = new List<string>(1000);
				}
			else
				{
				lang_string_ids = null;
				sym_string_ids = null;
				prog_string_ids = null;
				}
			// Each language array ends up as the split language list of the last matching section
			// read, or null when the file has no such section.
			lang_string_langs = null;
			sym_string_langs = null;
			prog_string_langs = null;
			string[] lang_strings = new string[0];
			bool prog_string_file = false;

			// A plain load (neither listing nor overriding) accepts only names ending in ".db",
			// ignoring case, and any other file yields null before it is opened. A null filename
			// skips this and the existence check and reads from input as the caller left it.
			if (!create_string_list && !override_strings && filename != null && !filename.EndsWith(".db", StringComparison.OrdinalIgnoreCase))
				return null;

			if (filename != null && !File.Exists(filename))
				return null;

			try
				{
				// When _f1abd_ reports false for a named file, the method opens input itself: a
				// first line starting with "<?xml" means plain XML, and anything else is read as
				// gzip data.
				if (filename != null && !_f1abd_(filename))
					{
					string first_line = string.Empty;
					using (StreamReader sr = new StreamReader(filename))
						{
						first_line = sr.ReadLine();
						}

					if (first_line.StartsWith("<?xml", StringComparison.OrdinalIgnoreCase))
						{
						input = XmlReader.Create(filename);
						}
					else
						{
						FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
						GZipStream zis = new GZipStream(fileStream, CompressionMode.Decompress);
						XmlReaderSettings settings = new XmlReaderSettings();
						// CloseInput makes closing the XmlReader also close the GZipStream and the
						// FileStream under it.
						settings.CloseInput = true;

						try
							{
							input = XmlReader.Create(zis, settings);
							}
						catch
							{
							// If the reader cannot be created, the file stream is closed here
							// because no reader owns it yet.
							fileStream.Close();
							return null;
							}
						}
					}

				// Expected layout is a root element named by _f19ae_ that holds the string
				// sections; the outer loop ends at the first end tag it meets.
				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element && input.Name == _f19ae_)
						{
						while (input.Read())
							{
							if (input.NodeType == XmlNodeType.Element)
								{
								if (input.Name == _f1938_ || input.Name == _f1939_)
									{
									// The prog-string and language-string sections share this
									// parser. prog_string_file decides which id list and which
									// language array get filled, and whether languages is built.
									prog_string_file = input.Name == _f1938_;
									if (!input.IsEmptyElement)
										{
										// Without a language attribute the section is taken to
										// hold ENUS and DE columns. The split keeps empty entries,
										// so "ENUS, DE" gives "ENUS", "" and "DE", and the empty
										// id gets its own table.
										string lang_ids = "ENUS,DE";
										if (input.HasAttributes)
											lang_ids = _f1ae0_(_f193b_, lang_ids);
										lang_strings = lang_ids.Split(new char[] { ',', ';', ' ', '\t' });

										if (create_string_list)
											{
											if (prog_string_file)
												prog_string_langs = lang_strings;
											else
												lang_string_langs = lang_strings;
											}

										// Creates a string table for each new language and reuses
										// existing ones, so strings from earlier files accumulate
										// in the same tables. The values are later cast to
										// Hashtable.
										foreach (string lang_id in lang_strings)
											{
											if (!lang_list.ContainsKey(lang_id))
												lang_list.Add(lang_id, new _c5b_._c5c_());
											}

										if (prog_string_file)
											{
											// Builds one entry per listed language, keyed by the
											// string "~P_LANGUAGE_ISO_" plus the id. A later
											// prog-string section replaces this array, and it is
											// sorted only after the whole file is read.
											languages = new _c57_._sa_[lang_strings.Length];
											int index = 0;

											foreach (string lang_id in lang_strings)
												{
												_c57_._sa_ language = new _c57_._sa_();
												language.ident = lang_id;
												language._ffb3_ = "~P_LANGUAGE_ISO_" + lang_id;
												languages[index++] = language;
												}
											}

										while (input.Read())
											{
											if (input.NodeType == XmlNodeType.Element)
												{
												if (input.Name == _f1984_)
													{
													if (input.HasAttributes)
														{
														// Items without the ident attribute are ignored
														// entirely. When listing, each ident is kept once,
														// in the order it was first seen.
														string ident = _f1ae0_(_f19c9_, null);
														if (ident != null)
															{
															if (create_string_list)
																{
																if (prog_string_file)
																	{
																	if (!prog_string_ids.Contains(ident))
																		prog_string_ids.Add(ident);
																	}
																else
																	{
																	if (!lang_string_ids.Contains(ident))
																		lang_string_ids.Add(ident);
																	}
																}


															foreach (string lang_id in lang_strings)
																{
																Hashtable strings = (Hashtable)lang_list[lang_id];
																// The text for each language is the attribute named
																// by the language id itself, e.g. ENUS="Open". A
																// missing attribute leaves that language without the
																// entry.
																string text = _f1ae0_(lang_id, null);
																if (ident != null && text != null)
																	{
																	// The first value wins unless override_strings is
																	// set. With override, a replacement is taken only if
																	// it is non-empty and does not start with "~", so ""
																	// or "~X" never replaces an earlier text. Without
																	// override, a duplicate is reported through
																	// _cc4_.Error unless the ident is "~".
																	if (!strings.ContainsKey(ident))
																		strings.Add(ident, text);
																	else
																		{
																		// Problem: Die prog-Strings sind in jeder Datei enthalten, daher sind Überschreibungen in vielen
																		// Fällen erlaubt
																		if (override_strings)
																			{
																			// Überschreiben nur, wenn Ersatzwert nicht leer ist.
																			if (text.Length > 0 && !text.StartsWith("~"))
																				strings[ident] = text;
																			}
																		else if (ident != "~")
																			_cc4_.Error(ident);
																		// Nicht überschreiben, wenn bereits vorhanden
																		}
																	}
																}
															}


														}
													}
												else _f1b6a_();
												}
											else if (input.NodeType == XmlNodeType.EndElement)
												{
												// End tags of item elements are passed over; any
												// other end tag ends the section loop.
												if (input.Name != _f1984_)
													break;
												}
											}
										}
									}
								else if (input.Name == _f193a_)
									{
									if (!input.IsEmptyElement)
										{
										// Symbol sections default to the single language ENUS.
										string lang_ids = "ENUS";
										if (input.HasAttributes)
											lang_ids = _f1ae0_(_f193b_, lang_ids);
										lang_strings = lang_ids.Split(new char[] { ',', ';', ' ', '\t' });

										if (create_string_list)
											sym_string_langs = lang_strings;

										foreach (string lang_id in lang_strings)
											{
											if (!lang_list.ContainsKey(lang_id))
												lang_list.Add(lang_id, new _c5b_._c5c_());
											}

										while (input.Read())
											{
											if (input.NodeType == XmlNodeType.Element)
												{
												if (input.Name == _f1984_)
													{
													if (input.HasAttributes)
														{
														bool is_ident = false;
														// Symbol items may use the _f19c9_ ident attribute
														// or fall back to _f19b6_, and is_ident records
														// which one was found.
														string ident = _f1ae0_(_f19c9_, null);
														if (ident != null)
															is_ident = true;
														else
															ident = _f1ae0_(_f19b6_, null);
														if (ident != null)
															{
															if (create_string_list)
																{
																if (!sym_string_ids.Contains(ident))
																	sym_string_ids.Add(ident);
																}
															foreach (string lang_id in lang_strings)
																{
																// For items keyed by the fallback attribute the DE
																// column is never read: with languages ENUS,DE only
																// the ENUS text is stored.
																if (is_ident || lang_id != "DE")
																	{
																	Hashtable strings = (Hashtable)lang_list[lang_id];
																	string text = _f1ae0_(lang_id, null);
																	if (ident != null && text != null)
																		{
																		if (!strings.ContainsKey(ident))
																			strings.Add(ident, text);
																		else
																			{
																			// Uses the same duplicate rule as the language
																			// sections, but errors are reported with the fixed
																			// text "list.ident" instead of the ident.
																			if (override_strings)
																				{
																				if (text.Length > 0 && !text.StartsWith("~"))
																					strings[ident] = text;
																				// Überschreiben
																				}
																			else if (ident != "~")
																				_cc4_.Error("list.ident");
																			// Nicht überschreiben
																			}
																		}
																	}
																}
															}
														}
													}
												else _f1b6a_();
												}
											else if (input.NodeType == XmlNodeType.EndElement)
												{
												if (input.Name != _f1984_)
													break;
												}
											}
										}
									}
								else _f1b6a_();
								}
							else if (input.NodeType == XmlNodeType.EndElement)
								break;
							}
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
				}
			catch
				{
				// Any exception yields null, yet strings already added stay in the caller's
				// tables, since lang_list is the caller's own Hashtable.
				lang_list = null;
				}
			// input is shared by all readers of this class, so it is closed and cleared on every
			// path that reaches this point.
			if (input != null)
				input.Close();
			input = null;

			// Sorting with _c57_._sa_.Compare runs once, after the whole file is read; a single
			// language needs no sort.
			if (languages != null && languages.Length > 1)
				Array.Sort(languages, _c57_._sa_.Compare);

			return lang_list;
		}

		/// <summary>
		/// Read the databank data into memory.
		/// </summary>
		/// <param name="filename">Name of the file to read</param>
		/// <param name="set_default_sub_id">If set to true, items without subset ID get the subset ID 0</param>
		/// <param name="force_same_version">If set to true, the databank version must match the expected version</param>
		/// <param name="_f1494_">Worker, whose cancellation aborts the reading, or null</param>
		/// <returns>List of databank entries, or null, if the databank could not be read
		/// or is not in correct format.</returns>
		public List<_cda_._cdd_> _f1bcc_(string filename,
			bool set_default_sub_id, bool force_same_version, BackgroundWorker _f1494_)
			{
			// A missing subset attribute becomes "0" when set_default_sub_id is true, which gives
			// the item the subset list [0]. Otherwise the item gets no subset list from this
			// method.
			string default_sub_id = set_default_sub_id ? "0" : null;
			// The initial capacity only reserves room; the list grows past 30000 as needed.
			List<_cdd_> _ret_list = new List<_cdd_>(30000);

			// Unlike _f1b26_, every named file must end in ".db" here, with no exception for
			// override or listing mode.
			if (filename != null && !filename.EndsWith(".db", StringComparison.OrdinalIgnoreCase))
				return null;

			if (filename != null && !File.Exists(filename))
				return null;

			try
				{
				// No fallback reader is built here: if _f1abd_ reports false for a named file the
				// result is null. With a null filename, reading continues from input as the caller
				// positioned it.
				if (filename != null && !_f1abd_(filename))
					return null;

				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element)
						{
						// Only a non-empty element named by _f1a62_ is parsed. The outer loop
						// passes over other start tags and stops at the first end tag it sees.
						if (input.Name == _f1a62_ && !input.IsEmptyElement)
							{
							if (force_same_version)
								{
								string version = null;
								if (input.HasAttributes)
									version = _f1ae0_(_f19b1_, null);
								// The version attribute must equal _f1aa9_ as an exact string; a
								// missing or different value makes the whole result null.
								if (version == null || _f1aa9_ != version) // unterschiedlich => Abbruch
									{
									_ret_list = null;
									break;
									}
								}
							// This loop has no end-tag exit, so it runs until the reader reaches
							// the end of the document, collecting every item element on the way.
							while (input.Read())
								{
								// Cancellation is checked before every node and discards all items
								// read so far.
								if (_f1494_ != null && _f1494_.CancellationPending)
									return null;
								if (input.NodeType == XmlNodeType.Element)
									{
									if (input.Name == _f1a60_)
										{
										if (input.HasAttributes)
											{
											// _f78f_ runs first, so the assignments below override
											// whatever it sets.
											_cdd_ item = new _cdd_();
											item._f78f_();

											// Each text field is stored twice, as read and as
											// ToUpperInvariant, so the upper-case copy does not
											// depend on the current culture. Missing attributes
											// become "".
											string part_number = _f1ae0_(_f19e5_, "");
											item._f1b2c_ = part_number;
											item._f1b2d_ = part_number.ToUpperInvariant();

											string symbol = _f1ae0_(_f19e6_, "");
											item.sym = symbol;
											item._fad9_ = symbol.ToUpperInvariant();

											// Numeric defaults differ per field: -1.0 for _f1a5f_,
											// 0.0 for the four values that follow, and 1.0 for
											// _f1a61_ below.
											item._f1b2e_ = _f1ada_(_f1a5f_, -1.0);
											item._f1b31_ = _f1ae0_(_f1a6a_, "");
											item._f1b2f_ = _f1ada_(_f1a66_, 0.0);
											item._f1b32_ = _f1ada_(_f1a67_, 0.0);
											item._f1b33_ = _f1ada_(_f1a68_, 0.0);
											item._f1b34_ = _f1ada_(_f1a69_, 0.0);
											item._f1b35_ = _f1ae0_(_f1a6b_, "");

											string type = _f1ae0_(_f1992_, "");
											item.type = type;
											item._f1b36_ = type.ToUpperInvariant();

											item._faef_ = _f1ada_(_f1a61_, 1.0);

											string designation = _f1ae0_(_f19e7_, "");
											item._faec_ = designation;
											item._f1b37_ = designation.ToUpperInvariant();

											string description = _f1ae0_(_f19f8_, "");
											item._faed_ = description;
											item._f1b38_ = description.ToUpperInvariant();

											// A missing unit attribute defaults to "STK", and the
											// _f1a06_ flag defaults to true.
											item._faee_ = _f1ae0_(_f1a5b_, "STK");
											item._fae6_ = _f1af0_(_f1a06_, true);

											// Subset IDs are a semicolon-separated list, and
											// entries that are not integers are dropped, e.g.
											// "1;x;;3" gives [1, 3]. An empty attribute leaves the
											// list unset.
											string subset_ids = _f1ae0_(_f1a07_, default_sub_id);
											if (subset_ids != null && subset_ids.Length > 0)
												{
												item._f1b3d_ = new List<int>();
												foreach (string subset_id in subset_ids.Split(';'))
													{
													try
														{
														int id;
														if (int.TryParse(subset_id, out id))
															item._f1b3d_.Add(id);
														}
													catch { }
													}
												}

											item._f1b39_ = 1;

											// Child elements of an item are read up to its end
											// tag, and only the _f19d7_ block is parsed.
											if (!input.IsEmptyElement)
												{
												while (input.Read())
													{
													if (input.NodeType == XmlNodeType.Element)
														{
														if (input.Name == _f19d7_)
															{
															if (!input.IsEmptyElement)
																{
																List<string[]> user_attribs = new List<string[]>();
																while (input.Read())
																	{
																	if (input.NodeType == XmlNodeType.Element)
																		{
																		if (input.Name == _f19d6_)
																			{
																			if (input.HasAttributes)
																				{
																				// Each user attribute is a name/value pair. Entries
																				// without a name are skipped, and a missing value
																				// becomes "".
																				string name = _f1ae0_(_f19df_, null);
																				string value = _f1ae0_(_f19d8_, "");
																				if (name != null)
																					user_attribs.Add(new string[] { name, value });
																				}
																			}
																		else _f1b6a_();
																		}
																	else if (input.NodeType == XmlNodeType.EndElement)
																		break;
																	}
																// user_attribs is set only when at least one pair
																// was read, so an item with an empty block keeps the
																// value it had.
																if (user_attribs.Count > 0)
																	item.user_attribs = user_attribs;

																}
															}
														else _f1b6a_();
														}
													else if (input.NodeType == XmlNodeType.EndElement)
														break;
													}
												}
											// An item is added only if its element had attributes;
											// an item element without attributes is not listed.
											_ret_list.Add(item);
											}
										}
									else _f1b6a_();
									}
								}
							}
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
				}
			catch
				{
				// A parse error anywhere discards the whole list instead of returning a partial
				// one.
				_ret_list = null;
				}
			input.Close();
			input = null;

			return _ret_list;
			}


		/// <summary>
		/// Builds list settings from the element input is on. Its attributes set the main flags,
		/// and its children give the circuit selection, the visible attribute columns with widths,
		/// the page header and the font. It must be called with input on that start tag, and it
		/// reads up to the matching end tag.
		/// </summary>
		_c64_._c70_ _f1b45_()
			{
			// Values are gathered into locals first so the settings' own defaults stay untouched
			// when the file lists nothing.
			List<string> circuit_refs = new List<string>();
			List<string> visible_attribs = new List<string>();
			Dictionary<string, int> parts_list_column_width = new Dictionary<string, int>();
			string[] page_header = null;
			_c64_._c70_ list_settings = new _c64_._c70_();
			if (input.HasAttributes)
				{
				list_settings._f1166_ = _f1af0_(_f1a70_, list_settings._f1166_);
				// Each of these two flags is true only when its attribute equals _f1a72_ or
				// _f1a78_ exactly; any other or missing value gives false.
				list_settings._f1167_ = _f1ae0_(_f1a71_, "") == _f1a72_;
				list_settings._f1164_ = _f1ae0_(_f1a76_, list_settings._f1164_);
				list_settings._f1165_ = _f1ae0_(_f1a77_, "") == _f1a78_;
				}
			if (!input.IsEmptyElement)
				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element)
						{
						if (input.Name == _f19f9_)
							{
							if (input.HasAttributes)
								{
								// A mode equal to _f1a38_ selects _e5a_, and then no child
								// references are read.
								string mode = _f1ae0_(_f1a37_, "");
								if (mode == _f1a38_)
									list_settings._f1159_ = _c64_._c70_._f1158_._e5a_;
								}
							// Any other non-empty selection element switches to _e5b_ and gathers
							// the _f19b6_ value of each _f19fb_ child, skipping empty values.
							if (!input.IsEmptyElement && list_settings._f1159_ != _c64_._c70_._f1158_._e5a_)
								{
								list_settings._f1159_ = _c64_._c70_._f1158_._e5b_;
								while (input.Read())
									{
									if (input.NodeType == XmlNodeType.Element)
										{
										if (input.Name == _f19fb_)
											{
											if (input.HasAttributes)
												{
												string src = _f1ae0_(_f19b6_, null);
												if (src != null && src.Length > 0)
													circuit_refs.Add(src);
												}
											}
										else _f1b6a_();
										}
									else if (input.NodeType == XmlNodeType.EndElement)
										break;
									}
								}
							}
						else if (input.Name == _f19d7_)
							{
							if (input.HasAttributes)
								{
								string mode = _f1ae0_(_f1a37_, "");
								// The attribute mode is set only when the element has attributes;
								// any value other than _f1a39_ gives _e5c_.
								if (mode == _f1a39_)
									list_settings._f1162_ = _c64_._c70_._f1161_.ListSelectedAttribs;
								else
									list_settings._f1162_ = _c64_._c70_._f1161_._e5c_;
								}
							if (!input.IsEmptyElement)
								while (input.Read())
									{
									if (input.NodeType == XmlNodeType.Element)
										{
										if (input.Name == _f19d6_)
											{
											if (input.HasAttributes)
												{
												string name = _f1ae0_(_f19df_, null);
												// A width of 0 (the default) means no width is
												// stored for the column.
												int width = _f1aeb_(_f1970_, 0); // default wert für breite in chars wird als würde die spalte im Speicher nicht existieren interpretiert
												bool visible = _f1af0_(_f1a13_, true);

												// Unnamed columns are ignored. A hidden column can
												// still have its width stored, and visible names
												// keep file order. A second width for the same name
												// makes Dictionary.Add throw, which is not caught
												// here.
												if (name != null && name.Length > 0)
													{
													if (visible)
														visible_attribs.Add(name);
													if (width > 0)
														parts_list_column_width.Add(name, width);
													}
												}
											}
										else _f1b6a_();
										}
									else if (input.NodeType == XmlNodeType.EndElement)
										break;
									}
							}
						else if (input.Name == _f1a7a_)
							page_header = _f1ae1_(_f1984_, null);
						else if (input.Name == _f1a04_)
							{
							if (input.HasAttributes)
								{
								// Every font attribute falls back to its current value, so missing
								// attributes keep the defaults from the settings constructor.
								list_settings.font_name = _f1ae0_(_f1986_, list_settings.font_name);
								list_settings._f679_ = _f1ada_(_f1971_, list_settings._f679_);
								list_settings._f67a_ = _f1af4_(_f196c_, list_settings._f67a_);
								list_settings._f67b_ = _f1af1_(_f196a_, list_settings._f67b_);
								list_settings._fd7a_ = _f1af1_(_f196b_, list_settings._fd7a_);
								list_settings._fef0_ = _f1af1_(_f1974_, list_settings._fef0_);
								list_settings._fd78_ = _f1ada_(_f1a7b_, list_settings._fd78_);
								list_settings._fd79_ = _f1ada_(_f1a7c_, list_settings._fd79_);
								list_settings._fd7c_ = _f1af0_(_f1a7d_, list_settings._fd7c_);
								list_settings._fd7e_ = _f1aeb_(_f19db_, list_settings._fd7e_);
								string anchor = _f1ae0_(_f1947_, "");
								// The anchor is a free string tested for two markers. Each marker
								// found sets its flag, and nothing here clears a flag.
								if (anchor.Contains(_f194b_))
									list_settings._f67d_ = true;
								if (anchor.Contains(_f194e_))
									list_settings._f67e_ = true;
								}
							}
						else _f1b6a_();
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
			// The lists and the header replace the defaults only when the file supplied something.
			if (circuit_refs.Count > 0)
				list_settings._f115a_ = circuit_refs;
			if (visible_attribs.Count > 0)
				list_settings._f1163_ = visible_attribs;
			if (parts_list_column_width.Count > 0)
				list_settings.parts_list_column_width = parts_list_column_width;
			if (page_header != null)
				list_settings._fd7d_ = page_header;

			return list_settings;
			}

		/// <summary>
		/// Reads a settings block from the current element. A _f1a2b_ child gives the value and,
		/// only when with_link_refs is set, the link references; a _f1a04_ child gives the font. An
		/// empty element returns the defaults.
		/// </summary>
		private _c64_._c6b_ _f1b4a_(bool with_link_refs)
			{
			_c64_._c6b_ _ret_val = new _c64_._c6b_();
			if (!input.IsEmptyElement)
				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element)
						{
						if (input.Name == _f1a2b_)
							{
							if (input.HasAttributes)
								{
								_ret_val._f1153_ = _f1ae0_(_f19d8_, _ret_val._f1153_);
								if (with_link_refs)
									_ret_val._f1154_ = _f1aed_(_f19ab_, _ret_val._f1154_);
								}
							}
						else if (input.Name == _f1a04_)
							{
							if (input.HasAttributes)
								{
								_ret_val.font_name = _f1ae0_(_f1986_, _ret_val.font_name);
								_ret_val._f679_ = _f1ada_(_f1971_, _ret_val._f679_);
								_ret_val._f67a_ = _f1af4_(_f196c_, _ret_val._f67a_);
								_ret_val._f67b_ = _f1af1_(_f196a_, _ret_val._f67b_);
								_ret_val._fd7a_ = _f1af1_(_f196b_, _ret_val._fd7a_);
								_ret_val._fef0_ = _f1af1_(_f1974_, _ret_val._fef0_);
								_ret_val._fd78_ = _f1ada_(_f1a7b_, _ret_val._fd78_);
								_ret_val._fd79_ = _f1ada_(_f1a7c_, _ret_val._fd79_);
								_ret_val._fd7c_ = _f1af0_(_f1a7d_, _ret_val._fd7c_);
								_ret_val._fd7e_ = _f1aeb_(_f19db_, _ret_val._fd7e_);
								string anchor = _f1ae0_(_f1947_, "");
								if (anchor.Contains(_f194b_))
									_ret_val._f67d_ = true;
								if (anchor.Contains(_f194e_))
									_ret_val._f67e_ = true;
								}
							}
						else _f1b6a_();
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
			return _ret_val;
			}

		/// <summary>
		/// Follows the same pattern as _f1b4a_, but the value and link references come from a
		/// _f19c3_ child and go into the _c6c_ fields.
		/// </summary>
		private _c64_._c6c_ _f1b4b_(bool with_link_refs)
			{
			_c64_._c6c_ _ret_val = new _c64_._c6c_();
			if (!input.IsEmptyElement)
				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element)
						{
						if (input.Name == _f19c3_)
							{
							if (input.HasAttributes)
								{
								_ret_val._f1156_ = _f1ae0_(_f19d8_, _ret_val._f1156_);
								if (with_link_refs)
									_ret_val._f1157_ = _f1aed_(_f19ab_, _ret_val._f1157_);
								}
							}
						else if (input.Name == _f1a04_)
							{
							if (input.HasAttributes)
								{
								_ret_val.font_name = _f1ae0_(_f1986_, _ret_val.font_name);
								_ret_val._f679_ = _f1ada_(_f1971_, _ret_val._f679_);
								_ret_val._f67a_ = _f1af4_(_f196c_, _ret_val._f67a_);
								_ret_val._f67b_ = _f1af1_(_f196a_, _ret_val._f67b_);
								_ret_val._fd7a_ = _f1af1_(_f196b_, _ret_val._fd7a_);
								_ret_val._fef0_ = _f1af1_(_f1974_, _ret_val._fef0_);
								_ret_val._fd78_ = _f1ada_(_f1a7b_, _ret_val._fd78_);
								_ret_val._fd79_ = _f1ada_(_f1a7c_, _ret_val._fd79_);
								_ret_val._fd7c_ = _f1af0_(_f1a7d_, _ret_val._fd7c_);
								_ret_val._fd7e_ = _f1aeb_(_f19db_, _ret_val._fd7e_);
								string anchor = _f1ae0_(_f1947_, "");
								if (anchor.Contains(_f194b_))
									_ret_val._f67d_ = true;
								if (anchor.Contains(_f194e_))
									_ret_val._f67e_ = true;
								}
							}
						else _f1b6a_();
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
			return _ret_val;
			}

		/// <summary>
		/// Reads a circuit selection and a font block into a _c6e_. The selection follows the same
		/// mode rules as in _f1b45_ and is stored in _f115d_.
		/// </summary>
		private _c64_._c6e_ _f1b4c_(bool with_link_refs)
			{
			_c64_._c6e_ _ret_val = new _c64_._c6e_();
			List<string> circuit_refs = new List<string>();
			if (!input.IsEmptyElement)
				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element)
						{
						if (input.Name == _f19f9_)
							{
							if (input.HasAttributes)
								{
								string mode = _f1ae0_(_f1a37_, "");
								if (mode == _f1a38_)
									_ret_val._f115d_._f1159_ = _c64_._c6d_._f1158_._e5a_;
								}
							if (!input.IsEmptyElement && _ret_val._f115d_._f1159_ != _c64_._c6d_._f1158_._e5a_)
								{
								_ret_val._f115d_._f1159_ = _c64_._c6d_._f1158_._e5b_;
								while (input.Read())
									{
									if (input.NodeType == XmlNodeType.Element)
										{
										if (input.Name == _f19fb_)
											{
											if (input.HasAttributes)
												{
												string src = _f1ae0_(_f19b6_, null);
												if (src != null && src.Length > 0)
													circuit_refs.Add(src);
												}
											}
										else _f1b6a_();
										}
									else if (input.NodeType == XmlNodeType.EndElement)
										break;
									}
								}
							}
						else if (input.Name == _f1a04_)
							{
							if (input.HasAttributes)
								{
								_ret_val.font_name = _f1ae0_(_f1986_, _ret_val.font_name);
								_ret_val._f679_ = _f1ada_(_f1971_, _ret_val._f679_);
								_ret_val._f67a_ = _f1af4_(_f196c_, _ret_val._f67a_);
								_ret_val._f67b_ = _f1af1_(_f196a_, _ret_val._f67b_);
								_ret_val._fd7a_ = _f1af1_(_f196b_, _ret_val._fd7a_);
								_ret_val._fef0_ = _f1af1_(_f1974_, _ret_val._fef0_);
								_ret_val._fd78_ = _f1ada_(_f1a7b_, _ret_val._fd78_);
								_ret_val._fd79_ = _f1ada_(_f1a7c_, _ret_val._fd79_);
								_ret_val._fd7c_ = _f1af0_(_f1a7d_, _ret_val._fd7c_);
								_ret_val._fd7e_ = _f1aeb_(_f19db_, _ret_val._fd7e_);
								string anchor = _f1ae0_(_f1947_, "");
								if (anchor.Contains(_f194b_))
									_ret_val._f67d_ = true;
								if (anchor.Contains(_f194e_))
									_ret_val._f67e_ = true;
								}
							}
						else _f1b6a_();
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
			// The references replace the default only when at least one was found.
			if (circuit_refs.Count > 0)
				_ret_val._f115d_._f115a_ = circuit_refs;
			return _ret_val;
			}

		/// <summary>
		/// Fills the font part of a _c6f_. It sets fewer font fields than the other readers, and
		/// _f196b_ goes into _f67c_.
		/// </summary>
		private _c64_._c6f_ _f1b4e_(bool with_link_refs)
			{
			_c64_._c6f_ _ret_val = new _c64_._c6f_();
			if (!input.IsEmptyElement)
				while (input.Read())
					{
					if (input.NodeType == XmlNodeType.Element)
						{
						if (input.Name == _f1a2b_)
							{
							if (input.HasAttributes)
								{ }
							}
						else if (input.Name == _f1a04_)
							{
							if (input.HasAttributes)
								{
								_ret_val.font_name = _f1ae0_(_f1986_, _ret_val.font_name);
								_ret_val._f679_ = _f1ada_(_f1971_, _ret_val._f679_);
								_ret_val._f67a_ = _f1af4_(_f196c_, _ret_val._f67a_);
								_ret_val._f67b_ = _f1af1_(_f196a_, _ret_val._f67b_);
								_ret_val._f67c_ = _f1af1_(_f196b_, _ret_val._f67c_);
								string anchor = _f1ae0_(_f1947_, "");
								if (anchor.Contains(_f194b_))
									_ret_val._f67d_ = true;
								if (anchor.Contains(_f194e_))
									_ret_val._f67e_ = true;
								}
							}
						else _f1b6a_();
						}
					else if (input.NodeType == XmlNodeType.EndElement)
						break;
					}
			return _ret_val;
			}

		/// <summary>
		/// Returns a preview bitmap for a file, or null if the file is missing, has no usable image
		/// or cannot be read.
		/// </summary>
		public Bitmap _f1b4f_(string filename)
			{
			if (filename == null || !File.Exists(filename))
				return null;
			// When _f1ab3_ is true for the file, the embedded resource "passwordlock.bmp" resolved
			// through this type is returned instead of reading the file.
			if (_f1ab3_(filename))
				{
				try
					{
					return new Bitmap(GetType(), "passwordlock.bmp");
					}
				catch
					{
					}
				return null;
				}
			else
				{
				// Otherwise the file is opened into input, and a failure to open gives null.
				if (!_f1abd_(filename))
					return null;
				try
					{
					while (input.Read())
						{
						if (input.NodeType == XmlNodeType.Element)
							{
							// Images are searched only in the element named by _f19b3_ whose
							// _f1992_ attribute equals _f199e_; any other value stops the scan and
							// returns null.
							if (input.Name == _f19b3_)
								{
								if (_f1ae0_(_f1992_, "") != _f199e_)
									break;
								if (!input.IsEmptyElement)
									while (input.Read())
										{
										if (input.NodeType == XmlNodeType.Element)
											{
											if (input.Name == _f1a55_)
												{
												if (!input.HasAttributes)
													continue;

												// Width and height default to 0, which makes the
												// image element be skipped. Color depth defaults to
												// 16 and is mapped through _c5b_._f105b_ before
												// decoding.
												int width = _f1aeb_(_f1970_, 0);
												int height = _f1aeb_(_f1971_, 0);
												int color_depth = _f1aeb_(_f1973_, 16);

												if (width <= 0 || height <= 0)
													continue;

												// An image element with no data is skipped, and the
												// search goes on with the next one.
												byte[] data = _f1af6_();
												if (data == null || data.Length <= 0)
													continue;

												Bitmap bitmap = _cb1_._ff7d_(data, width, height, _c5b_._f105b_(color_depth));

												// The first decoded image is returned at once, so
												// input is closed here; the later close is not
												// reached on this path.
												input.Close();
												input = null;
												return bitmap;
												}
											else _f1b6a_();
											}
										else if (input.NodeType == XmlNodeType.EndElement)
											break;
										}
								}
							else if (input.Name != _f19ae_ && input.Name != _f19af_)
								_f1b6a_();
							}
						else if (input.NodeType == XmlNodeType.EndElement)
							break;
						}
					}
				catch
					{ }
				// This point is reached when no image was found or reading failed.
				input.Close();
				input = null;
				return null;
				}
			}

		/// <summary>
		/// Find the file format version in the name of the root element.
		/// </summary>
		/// <param name="filename">Name of the file to read</param>
		/// <returns>1 for a "evvivan" root element, the number following
		/// "evvivan" otherwise, or -1, if the version could not be determined.</returns>
		public static int _f1b50_(string filename)
			{
			// A temporary instance supplies its own input, so this static check does not touch the
			// input of any other instance.
			_cda_ reader = new _cda_(null);
			if (String.IsNullOrEmpty(filename))
				return -1;
			int version = -1;
			if (reader._f1abd_(filename))
				{
				try
					{
					while (reader.input.Read())
						{
						// The first element whose name starts with _f19ae_ decides the result, and
						// other elements are passed over.
						if (reader.input.NodeType == XmlNodeType.Element
							&& reader.input.Name.StartsWith(_f19ae_))
							{
							if (reader.input.Name == _f19ae_)
								{
								version = 1;
								break;
								}
							else if (int.TryParse(reader.input.Name.Substring(_f19ae_.Length), out version))
								{
								break;
								}
							else
								{
								// int.TryParse sets version to 0 on failure, so it is reset here:
								// a suffix of "x" gives -1, while a suffix of "2" gives 2.
								version = -1;
								break;
								}
							}
						}
					}
				catch
					{
					// Read errors also give -1.
					version = -1;
					}
				// The temporary reader's input is closed and cleared before returning.
				reader.input.Close();
				reader.input = null;
				}

			return version;
			}

		public _c64_ _f1b51_(string filename, string _fa11_)
			{
			// Forwards to the three-argument overload with null as the last argument.
			return _f1b51_(filename, _fa11_, null);
			}

		#endregion
		}
	}
