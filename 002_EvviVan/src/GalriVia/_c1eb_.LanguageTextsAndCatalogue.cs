/*
 * Loads and saves language string tables and a parts database as XML, and fills in component
 * parameters from a catalogue. The public `_f37ec_` overloads all funnel into one private reader,
 * which merges per-language string tables from plain or gzip-compressed XML into a dictionary
 * keyed by language. `_f37e9_` writes the same three-section layout back out through `_f37ea_` and
 * `_f37eb_`. `_f391b_` and `_f3821_` read and write part entries in a `.db` file. Every reader and
 * writer here goes through the shared `input` and `output` fields. Each reader closes `input` and
 * sets it to null when done, and the element and attribute helpers only work while `output` holds
 * an open writer.
 */
namespace GalriVia
{
  public partial class _c1eb_
  {
    /// <summary>
    /// Fills an empty or missing parameter list from a catalogue entry. The entry is looked up by
    /// `_f26c5_` first, and by `MoName` only when that lookup gives nothing. A component that
    /// already has at least one parameter is left alone, and any exception is swallowed so the
    /// component stays as it was.
    /// </summary>
    private void _f37e8_ (FTComponent component) {
      try {
        if ((component != null) && (component._f2633_ != null)) {
          if ((component._f2633_.Parameter == null) || (component._f2633_.Parameter.Count < 1)) {
            _c166_._c167_ entry = null;

            if (component._f26c5_ != null) {
              entry = _f809_._f2e0c_(component._f26c5_);
            }

            if (entry == null) {
              entry = _f809_._f2e07_(component._f2633_.MoName);
            }

            if (entry != null) {
              component._f2633_.Parameter = entry._f3936_();
            }
          }
        }
      }
      catch {}
    }

    /// <summary>
    /// Writes the root element, then the text, symbol and program sections in that order, each with
    /// its own language list and key list. After the writer is closed, the file is read back as
    /// text and reformatted with regular expressions, then saved again as UTF-8. Returns false on
    /// any exception, and in that case the file may be left partly written.
    /// </summary>
    public bool _f37e9_(string filename, System.Collections.Generic.List<string> text_strings, string[] text_langs, System.Collections.Generic.List<string> symbol_strings, string[] symbol_langs, System.Collections.Generic.List<string> program_strings, string[] program_langs)
    {
      System.Xml.XmlWriterSettings xmlWriterSettings;
      string text;
      bool flag;
      try {

        xmlWriterSettings = new System.Xml.XmlWriterSettings();
        xmlWriterSettings.Indent = true;
        xmlWriterSettings.IndentChars = "";
        xmlWriterSettings.NewLineOnAttributes = true;
        // With `NewLineOnAttributes`, each attribute starts on its own line; the regex pass below
        // pulls some of them back onto the element's line.
        output = System.Xml.XmlWriter.Create(filename, xmlWriterSettings);
        output.WriteStartDocument();
        _f376e_ (_f3594_);
        _f37ea_ (_f3513_, text_langs, text_strings);
        _f37eb_ (_f3514_, symbol_langs, symbol_strings);
        _f37ea_ (_f3512_, program_langs, program_strings);
        // Closes the root element opened by `_f376e_(_f3594_)` above; each section call closes its
        // own section element.
        output.WriteEndElement();
        output.WriteEndDocument();
        output.Flush();
        output.Close();
        text = System.IO.File.ReadAllText(filename);
        // The three replacements put the `lang-ids=` attribute back on the same line as `<text`,
        // and move each self-closing ` />` onto a line of its own.
        text = System.Text.RegularExpressions.Regex.Replace(text, "<text[\r\n]+", "<text ");
        text = System.Text.RegularExpressions.Regex.Replace(text, "[\r\n]+lang-ids=", " lang-ids=");
        text = System.Text.RegularExpressions.Regex.Replace(text, " />", "\r\n/>");
        System.IO.File.WriteAllText(filename, text, System.Text.Encoding.UTF8);
        flag = true;
      }
      catch {
        return false;
      }

      return flag;
    }

    /// <summary>
    /// Writes one section: a language list attribute, then one child per key with one attribute per
    /// language. The list is built by joining with commas and trimming the last one, so
    /// {"ENUS","DE"} gives "ENUS,DE" and an empty array gives an empty attribute value.
    /// </summary>
    private void _f37ea_ (string section, string[] string_langs, System.Collections.Generic.List<string> strings) {
      _f376e_ (section);
      string str = "";

      foreach (string lang in string_langs) {
        str = str + lang + ",";
      }
      
      _f376b_ (_f3516_, str.TrimEnd(',' ));
     
      foreach (string key in strings) {
        _f376e_ (_f3569_);
        _f376b_ (_f35d0_, key);

        foreach (string str2 in string_langs) {
          // A looked-up value that begins with "~" is written as an empty attribute rather than as
          // that value.
          string s = SharedResources._f25b8_(key, str2);
          
          if (s.StartsWith("~")) {
            s = "";
          }
          
          _f376b_ (str2, s);
        }

        output.WriteEndElement();
      }

      output.WriteEndElement();
    }

    /// <summary>
    /// Symbol section writer. A key starting with "~" is stored under `_f35d0_` and gets every
    /// language. Any other key is stored under `_f359e_` and gets no "DE" attribute. The reader at
    /// the symbol branch of the private `_f37ec_` applies the same split when loading.
    /// </summary>
    private void _f37eb_ (string section, string[] langs, System.Collections.Generic.List<string> strings) {
      _f376e_ (section);
      string str = "";

      foreach (string lang in langs) {
        str = str + lang + ",";
      }
      
      _f376b_ (_f3516_, str.TrimEnd(',' ));
      
      foreach (string key in strings) {
        _f376e_ (_f3569_);
        
        if (key.StartsWith("~")) {
          _f376b_ (_f35d0_, key);
        }
        else
        {
          _f376b_ (_f359e_, key);
        }
        
        foreach (string str2 in langs) {
          // Example with langs {"ENUS","DE"}: key "~A" writes both attributes, while key "B"
          // writes only ENUS.
          if (key.StartsWith("~") || str2 != "DE") {
            string s = SharedResources._f25b8_(key, str2);
            
            if (s.StartsWith("~")) {
              s = "";
            }
            
            _f376b_ (str2, s);
          }
        }

        output.WriteEndElement();
      }

      output.WriteEndElement();
    }

    /// <summary>
    /// Merges strings from an XML text into the given tables. Only languages that already have a
    /// table are filled, and an existing key is never overwritten. The text is read as UTF-8, so
    /// umlauts and other non-ASCII letters are kept. Returns true once the reader opens, even if
    /// parsing stops early on an exception.
    /// </summary>
    public bool _f37ec_(
      string embedded_str,
      System.Collections.Generic.Dictionary<string, SharedResources._c11e_> strings)
    {
      try {
        System.IO.MemoryStream stream = new
        System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(embedded_str));

        // `_f3740_` has to open `input` on the stream; if it returns false, the method falls
        // through and returns false.
        if ((stream != null) && _f3740_(stream)) {
          try {
            while (input.Read()) {
              if ((input.NodeType == System.Xml.XmlNodeType.Element) && (input.Name == _f3594_)) {
                while (input.Read()) {
                  if (input.NodeType == System.Xml.XmlNodeType.Element) {
                    // Any element whose name contains "-strings" is treated as a string section,
                    // whatever its prefix.
                    if (input.Name.Contains("-strings")) {
                      if (!input.IsEmptyElement) {
                        string name = "ENUS,DE";

                        if (input.HasAttributes) {
                          name = _f3775_(_f3516_, name);
                        }

                        while (input.Read()) {
                          if (input.NodeType == System.Xml.XmlNodeType.Element) {
                            if (input.Name == _f3569_) {
                              if (input.HasAttributes) {
                                string key = _f3775_(_f35d0_,null);

                                if (key != null) {
                                  // Every attribute of the element is visited, including the key
                                  // attribute itself. An attribute is stored only when `strings`
                                  // already has a table under that attribute's name and the value
                                  // is not null.
                                  for (int i = 0; i < input.AttributeCount; i++) {
                                    input.MoveToAttribute(i);
                                    string str3 = input.Name;
                                    string str4 = _f3775_(str3,null);
                                    if (strings.ContainsKey(str3) && (str4 != null)) {
                                      SharedResources._c11e_ lang_strings = strings[str3];

                                      if (!lang_strings.ContainsKey(key)) {
                                        lang_strings.Add(key, str4);
                                      }
                                    }
                                  }
                                }
                              }
                            }
                            else
                            {
                              _f3873_ ();
                            }
                          }
                          else if ((input.NodeType == System.Xml.XmlNodeType.EndElement) && (input.Name != "text")) {
                            break;
                          }
                        }
                      }
                    }
                    else
                    {
                      _f3873_ ();
                    }
                  }
                  else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                    break;
                  }
                }
              }
              else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                break;
              }
            }
          }
          catch {}
          // Reached even after a parse exception, so the reader is always closed and cleared
          // before returning true.
          input.Close();
          input = null;
          return true;
        }
      }
      catch {}
      return false;
    }

    // Main XML read routine
    public System.Collections.Generic.Dictionary<string, SharedResources._c11e_> _f37ec_ (string filename,
      out _cec_._sd_[] languages)
    {
      System.Collections.Generic.List<string> text_strings;
      string[] text_langs;
      System.Collections.Generic.List<string> symbol_strings;
      string[] symbol_langs;
      System.Collections.Generic.List<string> program_strings;
      string[] program_langs;

      // Uses a fresh dictionary with no key lists and no overriding. In the private reader this
      // combination returns null for any non-null filename not ending in ".db", so for example
      // "strings.xml" gives null.
      return _f37ec_ (filename, new
        System.Collections.Generic.Dictionary<string, SharedResources._c11e_>(1000), out languages, out text_strings, out text_langs, out symbol_strings, out symbol_langs, out program_strings, out program_langs, false, false, null);
    }

    // Main XML read for strings
    public System.Collections.Generic.Dictionary<string, SharedResources._c11e_> _f37ec_ (
      string filename,
      System.Collections.Generic.Dictionary<string, SharedResources._c11e_> strings,
      System.Collections.Generic.List<string> current_sym_strings)
    {
      _cec_._sd_ [] languages;
      System.Collections.Generic.List<string> text_strings;
      string[] text_langs;
      System.Collections.Generic.List<string> symbol_strings;
      string[] symbol_langs;
      System.Collections.Generic.List<string> program_strings;
      string[] program_langs;

      // Merges into the caller's dictionary with overriding on, so later non-empty values replace
      // earlier ones.
      System.Collections.Generic.Dictionary<string, SharedResources._c11e_> result =
        _f37ec_ (filename, strings, out languages, out text_strings, out text_langs, out symbol_strings, out symbol_langs, out program_strings, out program_langs, true, true, null);

      // The symbol key list is always created in this mode, so the loop is safe even when the file
      // is missing. The loop appends only "~" keys that the caller's list does not yet hold, in
      // the order they were first read.
      foreach (string str in symbol_strings) {
        if (str.StartsWith("~") && (!current_sym_strings.Contains(str))) {
          current_sym_strings.Add(str);
        }
      }

      return result;
    }

    public System.Collections.Generic.Dictionary<string, SharedResources._c11e_> _f37ec_ (
      string filename,
      System.Collections.Generic.Dictionary<string, SharedResources._c11e_> strings,
      System.Collections.Generic.List<string> current_sym_strings,
      out _cec_._sd_ [] languages)
    {
      System.Collections.Generic.List<string> text_strings;
      string[] text_langs;
      System.Collections.Generic.List<string> symbol_strings;
      string[] symbol_langs;
      System.Collections.Generic.List<string> program_strings;
      string[] program_langs;
      // Same as the overload above, and also hands back the program language descriptors found in
      // the file.
      System.Collections.Generic.Dictionary<string, SharedResources._c11e_> result =
        _f37ec_ (filename, strings, out languages, out text_strings, out text_langs, out symbol_strings, out symbol_langs, out program_strings, out program_langs, true, true, null);

      foreach (string str in symbol_strings) {
        if (str.StartsWith("~") && (!current_sym_strings.Contains(str))) {
          current_sym_strings.Add(str);
        }
      }

      return result;
    }

    public System.Collections.Generic.Dictionary<string, SharedResources._c11e_> _f37ec_ (
      string filename,
      out System.Collections.Generic.List<string> text_strings,
      out string[] text_langs,
      out System.Collections.Generic.List<string> symbol_strings,
      out string[] symbol_langs,
      out System.Collections.Generic.List<string> program_strings,
      out string[] program_langs,
      string program_langs_override)
    {
      _cec_._sd_ [] languages;

      // Reads into a new dictionary and returns the key and language lists for each section,
      // without overriding. A non-empty `program_langs_override` replaces the program section's
      // language list.
      return _f37ec_ (filename, new
        System.Collections.Generic.Dictionary<string, SharedResources._c11e_>(1000), out languages, out text_strings, out text_langs, out symbol_strings, out symbol_langs, out program_strings, out program_langs, true, false, program_langs_override);
    }

    /// <summary>
    /// Core reader. It opens the file, walks the root element and fills `lang_list` with one table
    /// per language. It can also record each section's keys and languages. Returns null if the name
    /// is rejected, the file is missing, or an exception occurs. The caller's dictionary may still
    /// have been partly filled before the exception.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, SharedResources._c11e_> _f37ec_ (
      string filename,
      System.Collections.Generic.Dictionary<string, SharedResources._c11e_> lang_list,
      out _cec_._sd_ [] languages,
      out System.Collections.Generic.List<string> text_strings,
      out string[] text_langs,
      out System.Collections.Generic.List<string> symbol_strings,
      out string[] symbol_langs,
      out System.Collections.Generic.List<string> program_strings,
      out string[] program_langs,
      bool create_string_list,
      bool override_strings,
      string program_langs_override)
    {
      languages = null;

      if (create_string_list) {
        text_strings = new System.Collections.Generic.List<string>(1000);
        symbol_strings = new System.Collections.Generic.List<string>(1000);
        program_strings = new System.Collections.Generic.List<string>(1000);
      }
      else
      {
        text_strings = null;
        symbol_strings = null;
        program_strings = null;
      }

      text_langs = null;
      symbol_langs = null;
      program_langs = null;
      string[] strArray = new string[0];
      bool flag = false;
      string str = _f3516_;
      // Attribute name used for the program section's languages and for the `prog-langs` element,
      // as opposed to `_f3516_` for the other sections.
      str = _f3516_ + "-fs";
      
      // Files that are not ".db" are accepted only when key lists are built or overriding is on.
      if (!create_string_list
        && ! override_strings
        && (filename != null)
        && ! filename.EndsWith(".db", System.StringComparison.OrdinalIgnoreCase)) {
        return null;
      }
      
      if ((filename != null) && (! System.IO.File.Exists(filename))) {
        return null;
      }

      try {
        // With a null filename nothing is opened here, and parsing uses whatever reader is already
        // in `input`.
        if ((filename != null) && (! _f3741_(filename))) {
          string str2 = string.Empty;

          using (System.IO.StreamReader reader = new System.IO.StreamReader(filename)) {
            str2 = reader.ReadLine();
          }

          // If the first line starts with "<?xml", the file is read as plain XML; anything else is
          // treated as gzip-compressed. An empty file gives a null first line, which throws here
          // and makes the method return null.
          if (str2.StartsWith("<?xml", System.StringComparison.OrdinalIgnoreCase)) {
            input = System.Xml.XmlReader.Create(filename);
          }
          else
          {
            System.IO.Compression.GZipStream stream = null;
            System.IO.FileStream stream2 = new
            System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            stream = new
            System.IO.Compression.GZipStream(stream2, System.IO.Compression.CompressionMode.Decompress);

            System.Xml.XmlReaderSettings settings = new
            System.Xml.XmlReaderSettings();
            // With `CloseInput` set, closing the XML reader also closes the gzip stream and the
            // file under it.
            settings.CloseInput = true;
            try {
              input = System.Xml.XmlReader.Create(stream, settings);
            }
            catch {
              // If the XML reader cannot be created, the file stream is closed here, since nothing
              // else would close it.
              stream2.Close();
              return null;
            }
          }
        }

        try {
          while (input.Read()) {
            if ((input.NodeType == System.Xml.XmlNodeType.Element) && (input.Name == _f3594_)) {
              while (input.Read()) {
                if (input.NodeType == System.Xml.XmlNodeType.Element) {
                  if ((input.Name == _f3512_) || (input.Name == _f3513_)) {
                    // `flag` marks the program section. Text and program sections share this
                    // branch and differ only in the language attribute name and in which lists
                    // they fill.
                    flag = input.Name == _f3512_;
                    
                    if (! input.IsEmptyElement) {
                      // Default language list used when the section element carries no attributes.
                      string name = "ENUS,DE";

                      if (input.HasAttributes) {
                        if (flag) {
                          name = _f3775_(str,name);
                        }
                        else
                        {
                          name = _f3775_(_f3516_,name);
                        }
                      }
                      
                      if (flag && (!string.IsNullOrEmpty(program_langs_override))) {
                        name = program_langs_override;
                      }
                      
                      // Splits on commas, semicolons, spaces and tabs without removing empty
                      // entries. For example, "ENUS, DE" gives "ENUS", "" and "DE", and the empty
                      // entry also gets its own table.
                      strArray = name.Split(',' , ';' , ' ' , '\x0009');

                      if (create_string_list) {
                        if (flag) {
                          program_langs = strArray;
                        }
                        else
                        {
                          text_langs = strArray;
                        }
                      }

                      // Every listed language gets a table before the keys are read, because the
                      // lookup `lang_list[str8]` further down would throw for a missing one.
                      foreach (string str5 in strArray) {
                        if (!lang_list.ContainsKey(str5)) {
                          lang_list.Add(str5, new SharedResources._c11e_());
                        }
                      }

                      // Only the first program section builds the language descriptors. A later
                      // `prog-langs` element still overwrites them.
                      if (flag && (languages == null)) {
                        languages = new
                        _cec_._sd_[strArray.Length];
                        int index = 0;

                        foreach (string str6 in strArray) {
                          _cec_._sd_ language = new _cec_._sd_();
                          language.ident = str6;
                          // Each descriptor's `_f1fdb_` is "~P_LANGUAGE_ISO_" plus the id, so
                          // "ENUS" gives "~P_LANGUAGE_ISO_ENUS".
                          language._f1fdb_ = "~P_LANGUAGE_ISO_" + str6;
                          languages[index++] = language;
                        }
                      }

                      while (input.Read()) {
                        if (input.NodeType == System.Xml.XmlNodeType.Element) {
                          if (input.Name == _f3569_) {
                            if (input.HasAttributes) {
                              string key = _f3775_(_f35d0_,null);
                              if (key != null) {
                                // Key lists keep the order keys were first seen and skip
                                // duplicates, using a linear `Contains` per key.
                                if (create_string_list) {
                                  if (flag) {
                                    if (! program_strings.Contains(key)) {
                                      program_strings.Add(key);
                                    }
                                  }
                                  else if (! text_strings.Contains(key))
                                    text_strings.Add(key);
                                }

                                foreach (string str8 in strArray) {
                                  SharedResources._c11e_ lang_strings = lang_list[str8];
                                  string str9 = _f3775_(str8,null);

                                  if (str9 != null) {
                                    // Every loaded value in text and program sections has one
                                    // fixed product name replaced by another before it is stored.
                                    str9 = str9.Replace("FluidDraw","FluidSIM");

                                    // The first value for a key wins. With overriding on, a later
                                    // value replaces it only if it is non-empty and does not start
                                    // with "~". So an existing "Open" survives a later "" or "~X"
                                    // but not a later "Close".
                                    if (!lang_strings.ContainsKey(key))
                                      lang_strings.Add(key, str9);
                                    else if (override_strings) {
                                      if ((str9.Length > 0) && (!str9.StartsWith("~"))) {
                                        lang_strings[key] = str9;
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                          else
                          {
                            _f3873_ ();
                          }
                        }
                        else if ((input.NodeType == System.Xml.XmlNodeType.EndElement) && (input.Name != "text")) {
                          break;
                        }
                      }
                    }
                  }
                  else if ((input.Name == _f3514_) || (input.Name == _f3515_)) {
                    if (! input.IsEmptyElement) {
                      string name = "ENUS";

                      if (input.HasAttributes) {
                        name = _f3775_(_f3516_, name);
                      }

                      strArray = name.Split(',' , ';' , ' ' , '\x0009');
                      
                      if (create_string_list) {
                        symbol_langs = strArray;
                      }

                      foreach (string str5 in strArray) {
                        if (!lang_list.ContainsKey(str5))
                          lang_list.Add(str5, new SharedResources._c11e_());
                      }

                      while (input.Read()) {
                        if (input.NodeType == System.Xml.XmlNodeType.Element) {
                          if (input.Name == _f3569_) {
                            if (input.HasAttributes) {
                              bool flag2 = false;
                              string key = _f3775_(_f35d0_,null);

                              if (key != null) {
                                flag2 = true;
                              }
                              else
                              {
                                key = _f3775_(_f359e_,null);
                              }

                              if (key != null) {
                                if (create_string_list && !symbol_strings.Contains(key))
                                  symbol_strings.Add(key);

                                foreach (string str8 in strArray) {
                                  if (flag2 || (str8 != "DE")) {
                                    SharedResources._c11e_ lang_strings = lang_list[str8];
                                    string str11 = _f3775_(str8,null);

                                    if (str11 != null) {
                                      if (!lang_strings.ContainsKey(key))
                                        lang_strings.Add(key, str11);
                                      else if (override_strings) {
                                        if ((str11.Length > 0) && (!str11.StartsWith("~"))) {
                                          lang_strings[key] = str11;
                                        }
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                          else
                          {
                            _f3873_ ();
                          }
                        }
                        else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                          // Like the other sections, only a closing tag whose name is not "text"
                          // ends this loop.
                          if (input.Name != "text") break;
                        }
                      }
                    }
                  }
                  else if (input.Name == "prog-langs") {
                    // This element unconditionally replaces any language descriptors built from a
                    // program section, using the same "-fs" attribute and "ENUS" default.
                    if (input.HasAttributes) {
                      string name = "ENUS";
                      name = _f3775_(str, name);
                      strArray = name.Split(',' , ';' , ' ' , '\x0009');
                      languages = new
                      _cec_._sd_[strArray.Length];
                      int index = 0;

                      foreach (string str6 in strArray) {
                        _cec_._sd_ language = new _cec_._sd_();
                        language.ident = str6;
                        language._f1fdb_ = "~P_LANGUAGE_ISO_" + str6;
                        languages[index++] = language;
                      }
                    }
                  }
                  else
                  {
                    _f3873_ ();
                  }
                }
                else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                  break;
                }
              }
            }
            else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
              break;
            }
          }
        }
        catch {
          lang_list = null;
        }
      }
      catch {
        lang_list = null;
      }

      // Closes and clears the shared reader on every path that reaches here, so the next read
      // starts fresh.
      if (input != null) input.Close();
      input = null;
      
      // Descriptors are sorted with `_cec_._sd_.Compare`, so their order need not match the file's
      // order.
      if (languages != null && languages.Length > 1) {
        System.Array.Sort(languages, _cec_._sd_.Compare);
      }

      return lang_list;
    }

    public System.Collections.Generic.List<_c1eb_._c1f1_> _f391b_ (string filename, bool set_default_sub_id, bool force_same_version, System.ComponentModel.BackgroundWorker worker)
    {
      string dki_version;

      // Returns the parts list and discards the version string.
      return _f391b_ (filename, set_default_sub_id, force_same_version, out dki_version, false, worker);
    }

    public string _f381d_ (string filename)
    {
      string dki_version;
      
      // Runs the reader in version-only mode. The version is "0" when the file is rejected,
      // missing, or its root element has no attributes.
      _f391b_ (filename, false, false, out dki_version, true, null);
      
      return dki_version;
    }

    /// <summary>
    /// Reads part entries from a ".db" file whose reader is opened by `_f3741_`. It returns null on
    /// a bad name, a missing file, a failed open, a version mismatch, a cancellation or an
    /// exception, and also in version-only mode.
    /// </summary>
    private System.Collections.Generic.List<_c1eb_._c1f1_> _f391b_ (
      string filename,
      bool set_default_sub_id,
      bool force_same_version,
      out string dki_version,
      bool get_only_dki_version,
      System.ComponentModel.BackgroundWorker worker)
    {
      dki_version = "0";
      // With `set_default_sub_id`, a part without a sub-id attribute still gets the list [0];
      // without it, such a part keeps `_f381a_` unset.
      string default_sub_id = set_default_sub_id ? "0" : null;
      
      System.Collections.Generic.List<_c1eb_._c1f1_> list =
        new
        System.Collections.Generic.List<_c1eb_._c1f1_> (30000);
      
      if ((filename != null) && (!filename.EndsWith(".db", System.StringComparison.OrdinalIgnoreCase))) {
        return null;
      }

      if ((filename != null) && (!System.IO.File.Exists(filename))) {
        return null;
      }

      try {
        if ((filename != null) && (!_f3741_(filename))) return null;

        try {
          while (input.Read()) {
            if (input.NodeType == System.Xml.XmlNodeType.Element) {
              if ((input.Name == _f3690_) && !input.IsEmptyElement) {
                string str = null;
                
                if (input.HasAttributes) {
                  str = _f3775_(_f3598_,null);
                  dki_version = _f3775_(_f3599_, "0");
                  // In version-only mode the loop stops right after the root attributes, before
                  // any part is read.
                  if (get_only_dki_version) {
                    list = null;
                    break;
                  }
                }
                
                // If `force_same_version` is set, the root's `_f3598_` attribute must equal
                // `_f13be_`. A missing attribute also yields null.
                if (force_same_version && ((str == null) || (_f13be_ != str))) {
                  list = null;
                  break;
                }

                while (input.Read()) {
                  if (worker != null) {
                    // Checked on every node read, so a long file can be cancelled partway through.
                    if (worker.CancellationPending) return null;
                  }

                  if (input.NodeType == System.Xml.XmlNodeType.Element) {
                    if (input.Name == _f368e_) {
                      if (input.HasAttributes) {
                        _c1eb_._c1f1_ item = new
                        _c1eb_._c1f1_();
                        item._fb44_ ();
                        item.partno = _f3775_(_f35fd_,"");
                        item.sym = _f3775_(_f35fe_,"");
                        // These defaults (-1.0, 0.0, 1.0, "STK" and true) match the values
                        // `_f3821_` leaves out when writing, so an omitted attribute reads back as
                        // the same value.
                        item._f37fd_ = _f376f_(_f368d_, -1.0);
                        item._f3816_ = _f3791_(_f36e6_,false);
                        item._f3800_ = _f3775_(_f3698_,"");
                        item._f37fe_ = _f376f_(_f3694_, 0.0);
                        item._f3801_ = _f376f_(_f3695_, 0.0);
                        item._f3802_ = _f376f_(_f3696_, 0.0);
                        item._f3803_ = _f376f_(_f3697_, 0.0);
                        item._f3804_ = _f3775_(_f3699_,"");
                        item.type = _f3775_(_f3577_,"");
                        item._f14cb_ = _f376f_(_f368f_, 1.0);
                        item._f14c9_ = _f3775_(_f35ff_,"");
                        item._f14ca_ = _f3775_(_f3613_,"");
                        item._f14cc_ = _f3775_(_f3686_,"STK");
                        item._f14c4_ = _f3791_(_f3622_,true);
                        item._f942_ = _f3775_(_f35d0_,"");
                        
                        // When `SharedResources._f10f8_` is set, an empty `_f942_` falls back to
                        // the part's type.
                        if (SharedResources._f10f8_ && string.IsNullOrEmpty(item._f942_) && !string.IsNullOrEmpty(item.type))
                          item._f942_ = item.type;
                        
                        string str2 = _f3775_(_f3623_, default_sub_id);
                        int result;

                        if ((str2 != null) && (str2.Length > 0)) {
                          item._f381a_ = new System.Collections.Generic.List<int>();

                          // Pieces that do not parse as integers are dropped, so "1;x;3" gives [1,
                          // 3].
                          foreach (string str3 in str2.Split(';')) {
                            try {
                              if (int.TryParse (str3, out result)) {
                                item._f381a_.Add(result);
                              }
                            }
                            catch {}
                          }
                        }
                        
                        string str4 = _f3775_(_f36d5_, null);

                        if (!string.IsNullOrEmpty(str4)) {
                          item.accessory_part_nos = str4;
                        }

                        item._f3817_ = 1;
                        
                        if (!input.IsEmptyElement) {
                          while (input.Read()) {
                            if (input.NodeType == System.Xml.XmlNodeType.Element) {
                              if (input.Name == _f35e0_) {
                                if (!input.IsEmptyElement) {
                                  // Pairs are collected from `_f35df_` children. A child without
                                  // the `_f35ef_` attribute is skipped, and a missing second value
                                  // becomes "".
                                  System.Collections.Generic.List<System.String[]> list3 =
                                    new
                                    System.Collections.Generic.List<System.String[]> ();
                                  while (input.Read()) {
                                    if (input.NodeType == System.Xml.XmlNodeType.Element) {
                                      if (input.Name == _f35df_) {
                                        if (input.HasAttributes) {
                                          string str5 = _f3775_(_f35ef_,null);
                                          string str6 = _f3775_(_f35e1_,"");

                                          if (str5 != null) {
                                            list3.Add(new
                                            string[]
                                              {
                                              str5,
                                              str6
                                          });
                                          }
                                        }
                                      }
                                      else
                                      {
                                        _f3873_ ();
                                      }
                                    }
                                    else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                                      break;
                                    }
                                  }
                                  // Assigned only when non-empty, so null means the part has no
                                  // such pairs.
                                  if (list3.Count > 0) {
                                    item._f14cd_ = list3;
                                  }
                                }
                              }
                              else if (input.Name == _f36da_) {
                                if (!input.IsEmptyElement) {
                                  System.Collections.Generic.List<_c1eb_._c1f1_._c1f2_> list4 =
                                    new
                                    System.Collections.Generic.List<_c1eb_._c1f1_._c1f2_> ();
                                  while (input.Read()) {
                                    if (input.NodeType == System.Xml.XmlNodeType.Element) {
                                      if (input.Name == _f35fd_) {
                                        if (input.HasAttributes) {
                                          _c1eb_._c1f1_._c1f2_ entry = new _c1eb_._c1f1_._c1f2_();
                                          entry._f37f2_ = _f3775_(_f36db_,null);
                                          entry._f37f3_ = _f3775_(_f36dc_,null);
                                          entry._f942_ = _f3775_(_f35d0_,null);
                                          list4.Add(entry);
                                        }
                                      }
                                      else
                                      {
                                        _f3873_ ();
                                      }
                                    }
                                    else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                                      break;
                                    }
                                  }
                                  // Likewise, `_fbf9_` stays unset unless at least one child entry
                                  // was read.
                                  if (list4.Count > 0) {
                                    item._fbf9_ = list4;
                                  }
                                }
                              }
                              else
                              {
                                _f3873_ ();
                              }
                            }
                            else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
                              break;
                            }
                          }
                        }
                        
                        list.Add(item);
                      }
                    }
                    else
                    {
                      _f3873_ ();
                    }
                  }
                }
              }
            }
            else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
              break;
            }
          }
        }
        catch {
          list = null;
        }
      }
      catch {
        list = null;
      }

      // By this point `input` is open: every earlier exit that skipped opening it has already
      // returned.
      input.Close();
      input = null;
      try {
        if (list != null) {
          foreach(_c1eb_._c1f1_ part in list)
          {
            // Each part whose part number is a key in `SharedResources.PartNoRemapping` gets its
            // symbol replaced with the mapped value. This runs after parsing, so it also applies
            // to parts read from older files.
            foreach (string part_no in SharedResources.PartNoRemapping.Keys) {
              if (part.partno == part_no)
                part.sym = SharedResources.PartNoRemapping[part_no];
            }
          }
        }
      }
      catch {}
      
      return list;
    }

    /// <summary>
    /// Writes the parts as gzip-compressed XML, building it in memory first and then writing it to
    /// the file in one go. Returns true after the file is written, and false on a null filename or
    /// any exception.
    /// </summary>
    public bool _f3821_ (System.Collections.Generic.List<_c1eb_._c1f1_> parts, string dki_version, string filename)
    {
      bool flag = true;

      System.Xml.XmlWriterSettings xmlWriterSettings = new
      System.Xml.XmlWriterSettings();
      xmlWriterSettings.Indent = true;

      try {
        System.IO.MemoryStream stream = null;
        System.IO.Compression.GZipStream stream2 = null;

        if ((filename != null)) {
          if (flag) {
            stream = new System.IO.MemoryStream();
            // The last argument keeps the memory stream open after the gzip stream is closed, so
            // its length and buffer can still be read afterwards.
            stream2 = new
            System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Compress, true);
          }

          if (flag) {
            output = System.Xml.XmlWriter.Create(stream2, xmlWriterSettings);
          }
          else
          {
            output = System.Xml.XmlWriter.Create(filename, xmlWriterSettings);
          }

          output.WriteStartDocument();
          _f376e_ (_f3690_);

          if (parts != null) {
            if (_f254a_ != null) {
              _f376b_ (_f3597_, _f254a_);
            }

            if (_f13be_ != null) {
              _f376b_ (_f3598_, _f13be_);
            }

            // A version shorter than four characters is not written, so for example "0" is left
            // out and reads back as the default "0".
            if ((dki_version != null) && (dki_version.Length >= 4)) {
              _f376b_ (_f3599_, dki_version);
            }

            _f3768_ (filename);

            foreach (_c1eb_._c1f1_ part in parts) {
              _f376e_ (_f368e_);
              _f376b_ (_f35fd_, part.partno);
              
              if ((part.sym != null) && (part.sym.Length > 0)) {
                _f376b_ (_f35fe_, part.sym);
              }
              
              // Attributes that equal the reader's defaults are left out; see the defaults in
              // `_f391b_`.
              if (part._f37fd_ != -1.0) {
                _f3743_ (_f368d_, part._f37fd_);
              }

              if (part._f3816_) {
                _f3744_ (_f36e6_, part._f3816_);
              }
              
              if (part._f37fe_ != 0.0) {
                _f3743_ (_f3694_, part._f37fe_);
              }

              if (part._f3801_ != 0.0) {
                _f3743_ (_f3695_, part._f3801_);
              }

              if (part._f3802_ != 0.0) {
                _f3743_ (_f3696_, part._f3802_);
              }
              
              if (part._f3803_ != 0.0) {
                _f3743_ (_f3697_, part._f3803_);
              }
              
              if ((part._f3800_ != null) && (part._f3800_.Length > 0)) {
                _f376b_ (_f3698_, part._f3800_);
              }

              if ((part._f3804_ != null) && (part._f3804_.Length > 0)) {
                _f376b_ (_f3699_, part._f3804_);
              }

              if ((part.type != null) && (part.type.Length > 0)) {
                _f376b_ (_f3577_, part.type);
              }

              if ((part._f942_ != null) && (part._f942_.Length > 0)) {
                _f376b_ (_f35d0_, part._f942_);
              }

              if (part._f14cb_ != 1.0) {
                _f3743_ (_f368f_, part._f14cb_);
              }

              if ((part._f14c9_ != null) && (part._f14c9_.Length > 0)) {
                _f376b_ (_f35ff_, part._f14c9_);
              }

              if ((part._f14ca_ != null) && (part._f14ca_.Length > 0)) {
                _f376b_ (_f3613_, part._f14ca_);
              }

              if (part._f14cc_ != "STK") {
                _f376b_ (_f3686_, part._f14cc_);
              }

              if (!part._f14c4_) {
                _f3744_ (_f3622_, part._f14c4_);
              }

              if (part._f381a_ != null)
                if (part._f381a_.Count > 1 || (part._f381a_.Count == 1 && part._f381a_[0] != 0)) {
                  string[] ids = new
                  string[part._f381a_.Count];
                  int index = 0;

                  foreach (int num in part._f381a_) {
                    ids[index++] = num.ToString();
                  }

                  _f376b_ (_f3623_, string.Join(";", ids));
                }

              if (! string.IsNullOrEmpty(part.accessory_part_nos)) {
                _f376b_ (_f36d5_, part.accessory_part_nos);
              }

              if (part._f14cd_ != null && part._f14cd_.Count > 0) {
                _f376e_ (_f35e0_);

                foreach (string[] strArray in part._f14cd_) {
                  try {
                    // Pairs that are null or have fewer than two values are skipped, and a failure
                    // on one pair does not stop the others.
                    if (strArray != null && strArray.Length > 1) {
                      _f376e_ (_f35df_);
                      _f376b_ (_f35ef_, strArray[0]);
                      _f376b_ (_f35e1_, strArray[1]);
                      output.WriteEndElement();
                    }
                  }
                  catch {}
                }
                output.WriteEndElement();
              }

              if ((part._fbf9_ != null) && (part._fbf9_.Count > 0)) {
                _f376e_ (_f36da_);

                foreach (_c1eb_._c1f1_._c1f2_ entry in part._fbf9_) {
                  try {
                    // Entries without `_f37f3_` are not written, and the other two fields are
                    // optional.
                    if (! string.IsNullOrEmpty(entry._f37f3_)) {
                      _f376e_ (_f35fd_);

                      if (! string.IsNullOrEmpty(entry._f37f2_)) {
                        _f376b_ (_f36db_, entry._f37f2_);
                      }

                      _f376b_ (_f36dc_, entry._f37f3_);
                      
                      if (!string.IsNullOrEmpty(entry._f942_)) {
                        _f376b_ (_f35d0_, entry._f942_);
                      }

                      output.WriteEndElement();
                    }
                  }
                  catch {}
                }

                output.WriteEndElement();
              }

              output.WriteEndElement();
            }
          }

          output.WriteEndElement();
          output.WriteEndDocument();
          output.Flush();
          output.Close();
          
          if (flag) {
            // Closing the gzip stream writes its final block, which must happen before the memory
            // stream's length is read.
            stream2.Close();
            System.IO.FileStream stream3 =
              System.IO.File.Create(filename, (int)stream.Length, System.IO.FileOptions.WriteThrough);
            // `GetBuffer` can return more bytes than were written, so only `stream.Length` bytes
            // are copied.
            stream3.Write(stream.GetBuffer(), 0, (int)stream.Length);
            stream3.Flush();
            stream3.Close();
          }

          return true;
        }
      }
      catch {}
      
      return false;
    }

    /// <summary>
    /// Extracts an archive into a folder named after the archive, without its extension, under
    /// `folder_path`. For example, "parts.zip" under "C:\x" goes to "C:\x\parts". It counts as
    /// success only if the top level of that folder then holds at least one file. Otherwise it
    /// retries with a password set, and returns null if both attempts fail.
    /// </summary>
    public string _f3824_ (string zip_file, string folder_path)
    {
      try {
        string path = System.IO.Path.Combine(folder_path,
          System.IO.Path.GetFileNameWithoutExtension(zip_file));

        using (Ionic.Zip.ZipFile zip = new
          Ionic.Zip.ZipFile(zip_file)) {
          try {
            zip.ExtractAll(path, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
            
            if (System.IO.Directory.GetFiles(path).Length > 0) {
              return path;
            }
          }
          catch {}
        }
        using (Ionic.Zip.ZipFile protected_zip = new
          Ionic.Zip.ZipFile(zip_file)) {
          // Second attempt, for archives that need a password; existing files are overwritten as
          // before.
          protected_zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
          try {
            protected_zip.ExtractAll(path, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
            
            if (System.IO.Directory.GetFiles(path).Length > 0) {
              return path;
            }
          }
          catch {}
        }
      }
      catch {}
      
      return null;
    }
    
    // Main XML read routine
    public System.Collections.Generic.Dictionary<string, _c1a0_> XMLReadSymUpdates (
      string file, 
      System.Collections.Generic.Dictionary<string, string> sym_updates,
      System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> field_updates)
    {
      try {
        if (file != null) {
          // The file is opened read-only with read sharing, and the stream is disposed once
          // `XMLReadSymbolSpecs` returns. A null name or any exception gives null.
          using (System.IO.FileStream stream = new
            System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)) {
            return XMLReadSymbolSpecs (stream, sym_updates, field_updates);
          }
        }
      }
      catch {}
      
      return null;
    }
  }
}
