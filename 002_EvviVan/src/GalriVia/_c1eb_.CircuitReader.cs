/*
 * Reads a circuit drawing from XML and builds an FTCircuit from it. The XML comes either from a
 * file the method opens itself or from a reader the caller has positioned on an element. One pass
 * over the XML fills local tables: component graphics, graphics and template snippets, binary
 * blobs, embedded files, line templates, layers, definitions, sheet settings, and the components
 * and connections themselves, indexed by the ID strings stored in the file. After reading, a fixed
 * sequence of passes turns stored references into links or new IDs, removes invisible and empty
 * objects, adjusts symbol data, translates texts and copies the collected settings onto the
 * circuit. The instance fields input, password, _f32ac_, _f254a_ and _f13be_ are written here and
 * are shared with other members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;
using System.ComponentModel;

namespace GalriVia {
  public partial class _c1eb_ {

    /// <summary>
    /// Loads a circuit either from the named file or, when filename is null, from the reader
    /// already open on input. Returns null when the file is missing, the reader is empty, the
    /// worker asks for cancellation, reading fails part way, or nothing loadable was found. Object
    /// references in the file are string IDs; they are collected during reading and resolved to
    /// the IDs of the new objects only after all elements are read.
    /// </summary>
    public FTCircuit _f384a_(
        string filename,                                                                    // name of the file to load
        string data_path,                                                                   // path of the data directory
        Dictionary<string, FTCircuit> sym_lib_graphics,                                     // component library
        bool translate,                                                                     // flag whether texts are translated after loading
        BackgroundWorker worker                                                             // reference to BackgroundWorker object to check for cancellation
        ) {

      // embedded_files maps file keys to paths on disk in its _f391d_ dictionary, which is created
      // a few lines below. The component readers receive that dictionary. After reading, its aii
      // method serves as the regex evaluator that rewrites background images in the list
      // definition.
      _c1eb_.bt embedded_files = new _c1eb_.bt();

      // With a filename, the method works on a file of its own. Without one, it reads from the
      // input reader the caller left open, and an empty element there gives nothing to load.
      if (filename != null) {
        if (!File.Exists(filename)) return null;
        // The _f3727_ callback is asked for a password only when _f3730_ accepts the file. The
        // answer goes into the password field, which is copied onto the circuit at the end, and
        // only for file loads.
        if (_f3727_ != null && _f3730_(filename)) password = _f3727_(this, filename);
      } else if (input == null || input.IsEmptyElement) return null;

      List<FTComponent.ComponentGraphics> comp_graphics_list = new List<FTComponent.ComponentGraphics>();
      FTCircuit._cee_<FTComponent> components = new FTCircuit._cee_<FTComponent>();
      List<FTComponent.ComponentAttribute> component_attributes = new List<FTComponent.ComponentAttribute>();
      List<FTCircuit._cf2_> definitions = new List<FTCircuit._cf2_>();
      Dictionary<string, FTComponent.ComponentGraphics> comp_graphics_dict = new Dictionary<string, FTComponent.ComponentGraphics>();
      Dictionary<string, string> graphics_xml = new Dictionary<string, string>();
      Dictionary<string, string> template_xml = new Dictionary<string, string>();
      Dictionary<string, FTComponent._c132_._c133_> binary_data = new Dictionary<string, FTComponent._c132_._c133_>();
      // line_end_links maps a component's ID to the ID of a line end object. It is handed to
      // _f37d8_ during reading and used after reading to link the two in both directions.
      Dictionary<long, long> line_end_links = new Dictionary<long, long>();
      embedded_files._f391d_ = new Dictionary<string, string>();
      // components_by_id is keyed by the ID strings stored in the file. Later passes look objects
      // up through _f3846_ with either a string or a number. Terminal strips and parts lists build
      // keys as "O" followed by the number, so 42 becomes "O42".
      Dictionary<string, FTComponent> components_by_id = new Dictionary<string, FTComponent>();
      Dictionary<string, FTLine> lines_by_id = new Dictionary<string, FTLine>();
      // designation_map is handed to the component readers. It is applied to connectors,
      // parameters and texts at the very end, but only when SharedResources._f112b_ is set.
      Dictionary<string, string> designation_map = new Dictionary<string, string>();
      // line_templates maps a line ID to an FTLine built from the file's line elements, and
      // connection elements copy that data onto the real line they create. Indexing a Hashtable
      // with an absent key returns null, and the create-on-demand code below relies on that.
      Hashtable line_templates = new Hashtable();
      List<_c1eb_._s4f_> component_labels = new List<_c1eb_._s4f_>();
      List<_c1eb_._s50_> component_extras = new List<_c1eb_._s50_>();
      List<_c1eb_._s51_> line_labels = new List<_c1eb_._s51_>();
      List<_c1eb_._s4e_> connector_labels = new List<_c1eb_._s4e_>();
      FTCircuit._c100_ parts_list_settings = null;
      FTCircuit._f2123_ sheet_type = FTCircuit._f2123_.Circuit;
      FTCircuit._f2027_ visibility_mode = FTCircuit._f2027_.Individual;
      FTCircuit._f202a_ display_mode = FTCircuit._f202a_.Individual;
      bool layer_option1 = false;
      bool layer_option2 = false;
      bool layer_option3 = true;
      _s1f_ grid = default(_s1f_);
      _s20_ margins = default(_s20_);
      DesignationFormat designation_format = new DesignationFormat();
      PageDivisionData page_division = new PageDivisionData();
      _c15a_._c15b_ cross_references = new _c15a_._c15b_();
      string evaluation = null;
      // connected_pairs records connectors that already had a connection when another one was made
      // to them, and only on the _f32ac_ path. It is handed to the converter at the end.
      Dictionary<FTConnector, List<FTConnector>> connected_pairs = new Dictionary<FTConnector, List<FTConnector>>();
      _c1d4_._c1d5_ grid_settings = new _c1d4_._c1d5_();
      _c1d4_._c1d6_ dim_scale_settings = new _c1d4_._c1d6_();
      _c1d4_._c1d7_ title_block_settings = new _c1d4_._c1d7_();
      _c1d4_._c1d8_ fluidsim_settings = new _c1d4_._c1d8_();
      string temp_language = null;
      string temp_country = null;
      string temp_del_delimiters = null;
      string temp_currency = null;
      bool temp_wh_dec_mark = FTConst._f2fb6_;

      // sheet_resolution stays 1 when the file has no sheet element. A sheet element replaces it
      // with the converted resolution divided by 1.5.
      double sheet_resolution = 1;
      FTUnitLength sheet_unit = FTUnitLength.Unit_mm;
      bool sheet_drawing_area_at_origin = false;
      // grid and margins start as default structs and are initialised by these calls before any
      // attribute is read into them. The reading code below passes their current fields back in as
      // the second argument.
      grid._f2621_();
      margins._f262e_();
      string option_text1 = null;
      string option_text2 = null;
      string option_file = null;

      // The saved texts start as empty strings rather than null, and the reading calls receive
      // them as their second argument.
      string saved_info = "";
      string saved_title = "";
      string saved_sub_title = "";
      string saved_author = "";

      long saved_clone_id = 0;
      int layer_selection = 1;
      bool show_all_layers = true;
      bool layer_flag = false;
      // circuit_found marks that the main circuit section was seen. Together with the component
      // and graphics counts, it decides at the end whether anything was loaded.
      bool circuit_found = false;

      // layer_data has 256 slots. Layer elements whose index falls outside 0..255 are ignored, and
      // slots no element names stay null.
      FTCircuit._cf0_[] layer_data = new FTCircuit._cf0_[256];
      _c122_ layer_data_file = new _c122_();
      #region XmlReader

      try {
        // With a filename, _f3741_ must return true before any reading. When it returns false, the
        // method returns null at once.
        if (filename != null && !_f3741_(filename)) return null;

        // The inner try turns any exception raised while reading into a null result. The outer try
        // covers _f3741_ and the final close; exceptions there are swallowed, and the method goes
        // on with whatever was collected.
        try {
          // Each top-level element is handled by name, and an EndElement at this level ends the
          // loop. So with a caller's reader, only the children of the element it is positioned on
          // are read.
          while (input.Read()) {
            // Cancellation is checked before each top-level node, and again after each component
            // graphic, binary blob and component. A reader opened for a file is closed first; a
            // caller's reader is left open.
            if (worker != null && worker.CancellationPending) {
              if (filename != null) {
                input.Close(); input = null;
              }
              return null;
            }

            if (input.NodeType == XmlNodeType.Element) {
              // ReadOuterXml moves the reader past the whole element onto the next node. If that
              // node is already an element, the code falls through so the checks below see it,
              // because calling Read again would skip it. Both this branch and the next one store
              // into the same field, so a later section overwrites an earlier one.
              if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f36ed_ && !input.IsEmptyElement) {
                layer_data_file._f25f2_ = input.ReadOuterXml();
                if (input.NodeType != XmlNodeType.Element) continue;
              }
              if (input.Name == _f359b_ && _f3775_(_f3577_, "") == "list-definition" && !input.IsEmptyElement) {
                layer_data_file._f25f2_ = input.ReadOuterXml();
                if (input.NodeType != XmlNodeType.Element) continue;
              }

              // Each top-level branch compares input.Name with _f359b_ and the string _f3775_
              // returns for _f3577_ against a different constant. The first match wins.
              if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f3620_) {
                // In the circuit section, the attributes supply the description, titles and
                // author. Its children supply the sheet, grid, margin, option, locale, library and
                // page division settings.
                circuit_found = true;
                if (input.HasAttributes) {
                  saved_info = _f3775_(_f35ef_, saved_info);
                  saved_title = _f3775_(_f367a_, saved_title);
                  saved_sub_title = _f3775_(_f35d3_, saved_sub_title);
                  saved_author = _f3775_(_f35db_, saved_author);
                  // The stored clone ID is taken only when _f371e_ is set; otherwise it stays 0.
                  if (_f371e_) saved_clone_id = _f378e_(_f35d5_, saved_clone_id);
                }

                if (!input.IsEmptyElement) {
                  // Every child loop in this method reads until the EndElement that closes its
                  // parent. This holds only while each handled child consumes its own subtree or
                  // has none. Elements inside a child that a branch reads only attributes from
                  // would reach this loop as if they were siblings.
                  while (input.Read()) {

                    if (input.NodeType == XmlNodeType.Element) {

                      if (input.Name == _f3668_) {
                        if (input.HasAttributes) {
                          string sheet_name = _f3775_(_f3669_, null);
                          // The sheet type changes from Circuit only when the name attribute
                          // equals _f3646_. Any other name leaves it unchanged.
                          if (sheet_name != null && sheet_name == _f3646_) sheet_type = FTCircuit._f2123_._ea6_;
                          layer_option1 = _f3791_(_f3676_, layer_option1);
                          layer_option2 = _f3791_(_f36d6_, layer_option2);
                          layer_option3 = _f3791_(_f370b_, layer_option3);
                          visibility_mode = _f377c_(_f3677_, visibility_mode);
                          display_mode = _f377d_(_f3678_, display_mode);
                        }

                      } else if (input.Name == _f3685_) {
                        grid._f140f_ = _f376f_(_f3555_, grid._f140f_);
                        grid._f2618_ = _f376f_(_f3556_, grid._f2618_);
                        grid._f2619_ = _f3791_(_f3689_, grid._f2619_);
                        grid.unit = _f377f_(_f3686_, grid.unit);
                        grid._f261a_ = _f3791_(_f368a_, grid._f261a_);

                      } else if (input.Name == _f36ec_) {
                        margins.left = _f376f_(_f3524_, margins.left);
                        margins.top = _f376f_(_f3527_, margins.top);
                        margins.right = _f376f_(_f3526_, margins.right);
                        margins.bottom = _f376f_(_f3529_, margins.bottom);
                        margins.unit = _f377f_(_f3686_, margins.unit);

                      } else if (input.Name == _f36ad_) {
                        // Worked example: if FTConvert._f3000_ returns 3.0 for the stored value
                        // and unit, sheet_resolution becomes 3.0 / 1.5 = 2.0. A stored 1.5 that
                        // the conversion leaves unchanged gives 1.0.
                        double resolution = _f376f_(_f36af_, 1.5);
                        sheet_unit = _f377f_(_f3686_, FTUnitLength.Unit_mm);
                        sheet_resolution = FTConvert._f3000_(resolution, sheet_unit) / 1.5;
                        sheet_drawing_area_at_origin = _f3791_(_f3627_, sheet_drawing_area_at_origin);

                      } else if (input.Name == _f3691_) option_text1 = _f3775_(_f35d0_, null);
                      else if (input.Name == _f3692_) option_text2 = _f3775_(_f35d0_, null);
                      else if (input.Name == _f3693_) {
                        // The option file is looked up first under data_path. Only when no file
                        // exists there and a filename is known is the same relative path tried
                        // against the loaded file's directory.
                        option_file = GetAbsPath(_f3775_(_f359e_, ""), data_path);
                        if (!File.Exists(option_file) && filename != null)
                          option_file = GetAbsPath(_f3775_(_f359e_, ""), Path.GetDirectoryName(filename));
                      } else if (input.Name == _f35fc_) {
                        // Attribute lists from several such elements are appended to one another,
                        // not replaced.
                        if (!input.IsEmptyElement) component_attributes.AddRange(_f37cb_());
                      } else if (input.Name == _f361a_) {
                        // find file for component library
                        layer_data_file.file_name = GetAbsPath(_f3775_(_f359e_, ""), data_path);
                        if (!File.Exists(layer_data_file.file_name) && filename != null) {
                          // if not found, try to find the file relative to the file that was loaded
                          layer_data_file.file_name = GetAbsPath(_f3775_(_f359e_, ""), Path.GetDirectoryName(filename));
                        }
                        layer_data_file._f25f3_ = _f3791_(_f3627_, false);
                        // Only a non-empty element is handed to the one-argument overload of
                        // _f37cb_, which receives layer_data_file. An empty element sets only the
                        // path and the flag.
                        if (!input.IsEmptyElement) _f37cb_(layer_data_file);

                      } else if (input.Name == _f35b4_) _f386c_(grid_settings);
                      else if (input.Name == _f35ba_) _f386d_(dim_scale_settings);
                      else if (input.Name == _f35c2_) _f386f_(title_block_settings);
                      else if (input.Name == _f35c3_) _f3870_(fluidsim_settings);
                      else if (input.Name == _f3535_) designation_format = _f3871_();
                      else if (input.Name == _f3604_) {
                        // Locale values stay null unless present, and null is copied onto the
                        // circuit unchanged later.
                        temp_language = _f3775_(_f3605_, null);
                        temp_country = _f3775_(_f3606_, null);
                        temp_del_delimiters = _f3775_(_f3608_, null);
                      } else if (input.Name == _f3536_) {
                        temp_currency = _f3775_(_f3537_, null);
                        // temp_wh_dec_mark is read with FTConst._f2fb6_ as the second argument,
                        // the same value it was initialised with.
                        temp_wh_dec_mark = _f3791_(_f3603_, FTConst._f2fb6_);
                      } else if (input.Name == _f361b_) {
                        page_division._f25df_ = _f3774_(_f361e_, page_division._f25df_);
                        page_division._f25e1_ = _f3774_(_f361c_, page_division._f25e1_);

                        // The first true flag wins: _f3627_ selects _ea9_, otherwise
                        // string_inherit_from_current_paths selects _eaa_. With neither set,
                        // _f25e4_ keeps the value from new PageDivisionData.
                        if (_f3791_(_f3627_, false)) page_division._f25e4_ = PageDivisionData._f25e3_._ea9_;
                        else if (_f3791_(string_inherit_from_current_paths, false)) page_division._f25e4_ = PageDivisionData._f25e3_._eaa_;

                        page_division._f1ec3_ = _f3791_(_f3707_, page_division._f1ec3_);

                        if (!input.IsEmptyElement)
                          while (input.Read()) {
                            if (input.NodeType == XmlNodeType.Element) {
                              if (input.Name == _f361f_) page_division._f25e0_ = _f3776_(_f35e1_, page_division._f25e0_);
                              else if (input.Name == _f361d_) page_division._f25e2_ = _f3776_(_f35e1_, page_division._f25e2_);
                              else _f3873_(); // skip unknown element
                            } else if (input.NodeType == XmlNodeType.EndElement) break;
                          }
                      } else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f3646_) parts_list_settings = _f3826_();
              else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f384b_) cross_references = _f3837_();
              else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f367d_) {
                // In the embedded file section, each entry with a non-empty key and non-empty
                // content is turned into a file path stored under that key. Entries without
                // attributes, with an empty key or without bytes are passed over.
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      if (input.Name == _f367f_) {
                        if (!input.HasAttributes) continue;
                        string file_key = _f3775_(_f35d0_, "");
                        if (file_key.Length <= 0) continue;
                        byte[] bytes = _f379b_();
                        if (bytes == null || bytes.Length <= 0) continue;

                        try {
                          string path = null;
                          // SharedResources._f25dc_ is tried first with the bytes, and its
                          // file_name is used when it returns a resource. Otherwise the bytes go
                          // into a new temporary file. A later entry with the same key replaces
                          // the earlier path, and an exception drops only this entry.
                          SharedResources._c121_ resource = SharedResources._f25dc_(bytes);
                          if (resource != null) path = resource.file_name;
                          else {
                            path = Path.GetTempFileName();
                            if (path != null && path.Length > 0) File.WriteAllBytes(path, bytes);
                          }
                          if (path != null) embedded_files._f391d_[file_key] = path;
                          continue;
                        } catch { continue; }
                      } else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f358e_) {
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      if (input.Name == _f359c_) {
                        if (!input.IsEmptyElement) {
                          string cg_id = _f3775_(_f35d0_, "");
                          // Elements with an empty ID, and empty elements, are not read as
                          // component graphics.
                          if (cg_id != null && cg_id.Length > 0) {
                            FTComponent.ComponentGraphics component_gfx = _f37b4_(connector_labels, embedded_files._f391d_, designation_map);
                            if (worker != null && worker.CancellationPending) {
                              if (filename != null) {
                                input.Close(); input = null;
                              }
                              return null;
                            }
                            // A repeated ID replaces the dictionary entry, but the list keeps both
                            // graphics, so the list can hold more entries than the dictionary. The
                            // default component created after reading uses the first list entry.
                            comp_graphics_dict[cg_id] = component_gfx;
                            comp_graphics_list.Add(component_gfx);
                          }
                        }
                      } else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f36ff_) {
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      // ReadSubtree gives a reader over just this element; its first Read lands on
                      // the element, and ReadOuterXml returns the element's markup. Disposing the
                      // subtree reader leaves the main reader on the element's end tag, so the
                      // loop's next Read continues with the following sibling. A repeated key
                      // keeps the last markup.
                      if (input.Name == _f3700_) { if (!input.IsEmptyElement) { string key = _f3775_(_f35d0_, ""); using (XmlReader sub_reader = input.ReadSubtree()) { sub_reader.Read(); graphics_xml[key] = sub_reader.ReadOuterXml(); } } }
                      else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f3708_) {
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      // Templates are captured the same way as the graphics snippets above, keyed
                      // by their ID, and a repeated key keeps the last one.
                      if (input.Name == _f370a_) { if (!input.IsEmptyElement) { string key = _f3775_(_f35d0_, ""); using (XmlReader sub_reader = input.ReadSubtree()) { sub_reader.Read(); template_xml[key] = sub_reader.ReadOuterXml(); } } }
                      else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f36f4_) {
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      if (input.Name == _f36f5_) {
                        if (!input.IsEmptyElement) {
                          string key = _f3775_(_f35d0_, "");
                          // format is read before the key is checked. Entries with an empty key
                          // are not read further, and a repeated key keeps the last blob.
                          int format = _f378c_(_f3598_, 0);
                          if (key != null && key.Length > 0) {
                            byte[] bytes = _f379b_();
                            if (worker != null && worker.CancellationPending) {
                              if (filename != null) {
                                input.Close(); input = null;
                              }
                              return null;
                            }
                            binary_data[key] = new FTComponent._c132_._c133_(bytes, format);
                          }
                        }
                      } else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f3638_) {
                // In the definition section, each definition with a non-empty ID becomes an
                // FTCircuit._cf2_ with its entries. Any exception while reading one definition
                // drops that definition, and the loop goes on with the next node.
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      if (input.Name == _f3641_) {
                        if (!input.HasAttributes) continue;
                        try {
                          string def_id = _f3775_(_f35d0_, null);
                          if (def_id != null && def_id.Length > 0) {
                            FTCircuit._cf2_ definition = new FTCircuit._cf2_(def_id);
                            definition.comment = _f3775_(_f3625_, "");
                            string def_text = _f3775_(_f3636_, null);
                            // The text attribute replaces _f2088_ only when present. Otherwise the
                            // value left by the _cf2_ constructor stays.
                            if (def_text != null) definition._f2088_ = def_text;
                            definition._f2089_ = _f3791_(_f3639_, true);
                            definition._f208a_ = _f376f_(_f363a_, 0.0);
                            definition._f208b_ = _f376f_(_f363b_, 0.0);
                            definition._f208c_ = _f376f_(_f363c_, 0.5);
                            definition._f208d_ = _f376f_(_f363d_, 0.5);
                            definition._f208e_ = _f376f_(_f363e_, 3.0);
                            definition._f208f_ = _f376f_(_f363f_, 0.25);
                            definition._f2090_ = _f376f_(_f3640_, -2.0);

                            List<FTCircuit._cf2_._cf3_> entries = new List<FTCircuit._cf2_._cf3_>();
                            Dictionary<string, bool> entry_names = new Dictionary<string, bool>();

                            if (!input.IsEmptyElement) {
                              while (input.Read()) {
                                if (input.NodeType == XmlNodeType.Element) {
                                  if (input.Name == _f3642_) {
                                    if (input.HasAttributes) {
                                      FTCircuit._cf2_._cf3_ entry = new FTCircuit._cf2_._cf3_();
                                      entry._f2091_ = _f3775_(_f35ef_, null);
                                      entry._f0_ = _f3770_(_f3589_, 1.0);
                                      entry._f1_ = _f3770_(_f358a_, 1.0);
                                      entry.rotation = _f376f_(_f3565_, 0.0);
                                      entry._f3dc_ = _f376f_(_f358b_, 0.0);
                                      entry._f3dd_ = _f376f_(_f358c_, 0.0);

                                      if (!input.IsEmptyElement) {
                                        while (input.Read()) {
                                          if (input.NodeType == XmlNodeType.Element) {
                                            if (input.Name == _f3645_) {
                                              string def_name = _f3775_(_f359e_, "");
                                              if (def_name.Length > 0) {
                                                string def_value = _f3775_(_f359f_, "");
                                                // The Hashtable is created with the first named
                                                // value. A repeated name removes the old pair before
                                                // adding, so the last value for a name wins instead
                                                // of Add throwing.
                                                if (entry._f2092_ == null) entry._f2092_ = new Hashtable();
                                                else if (entry._f2092_.ContainsKey(def_name)) entry._f2092_.Remove(def_name);
                                                entry._f2092_.Add(def_name, def_value);
                                              }
                                            }
                                          } else if (input.NodeType == XmlNodeType.EndElement) break;
                                        }
                                      }

                                      // Entries are deduplicated by name: the first entry with a
                                      // name is kept, and later ones are read in full but dropped.
                                      // A null name makes ContainsKey throw, and the catch then
                                      // drops the whole definition.
                                      if (!entry_names.ContainsKey(entry._f2091_)) {
                                        entry_names.Add(entry._f2091_, true);
                                        entries.Add(entry);
                                      }
                                    }
                                  } else _f3873_(); // skip unknown element
                                } else if (input.NodeType == XmlNodeType.EndElement) break;
                              }
                            }

                            // A definition without entries gets an empty array in _f2094_, not
                            // null.
                            definition._f2094_ = entries.ToArray();
                            definitions.Add(definition);
                          }
                          continue;
                        } catch { continue; }
                      } else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f362c_) {
                // In the layer section, the selection and the two flags come from attributes, and
                // each child fills one slot of layer_data.
                if (input.HasAttributes) {
                  layer_selection = _f378c_(_f3586_, 1);
                  show_all_layers = _f3791_(_f3633_, true);
                  layer_flag = _f3791_(_f3649_, false);
                }
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      if (input.Name == _f362d_) {
                        if (!input.HasAttributes) continue;
                        try {
                          string index_text = _f3775_(_f35d0_, "0");
                          // int.Parse throws on text that is not a number, and the catch then
                          // skips that layer. Example: index "3" fills slot 3, "300" is outside
                          // 0..255 and ignored, and "x" is skipped. Slot 0 is made non-editable
                          // whatever the file says.
                          int index = int.Parse(index_text);
                          if (index >= 0 && index < layer_data.Length) {
                            FTCircuit._cf0_ layer = new FTCircuit._cf0_();
                            layer_data[index] = layer;
                            layer.description = _f3775_(_f35ef_, null);
                            layer._f393_ = _f376f_(_f3548_, -1.0);
                            layer._f1033_ = _f377a_(_f3551_, LineStyle.STY_STDLINE);
                            layer.color = _f3792_(_f3549_, Color.Transparent);
                            layer.visible = _f3791_(_f3630_, true);
                            layer.editable = _f3791_(_f362f_, true);
                            if (index == 0) layer.editable = false;
                          }
                          continue;
                        } catch { continue; }
                      } else _f3873_(); // skip unknown element
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == _f3592_) {
                if (!input.IsEmptyElement) {
                  while (input.Read()) {
                    if (input.NodeType == XmlNodeType.Element) {
                      // Any of these element names is read as a component through _f37d8_. That
                      // method receives every lookup table and output list that the passes after
                      // reading walk.
                      if (input.Name == _f3571_ ||
                              input.Name == _f3574_ ||
                              input.Name == _f3575_ ||
                              input.Name == _f3576_ ||
                              input.Name == _f3646_ ||
                              input.Name == _f3647_ ||
                              input.Name == _f364c_ ||
                              input.Name == _f364a_ ||
                              input.Name == _f364d_ ||
                              input.Name == _f3651_ ||
                              input.Name == _f35ab_ ||
                              input.Name == _f3653_ ||
                              input.Name == _f364b_ ||
                              input.Name == _f36f6_
                            ) {

                        if (input.HasAttributes) {

                          // The component reader runs only for elements that have attributes and a
                          // non-empty ID.
                          string comp_id = _f3775_(_f35d0_, "");
                          if (comp_id != null && comp_id.Length > 0) {

                            // create component
                            FTComponent component = _f37d8_(
                                comp_graphics_dict,
                                graphics_xml,
                                template_xml,
                                binary_data,
                                components_by_id,
                                components,
                                component_labels,
                                component_extras,
                                line_end_links,
                                sym_lib_graphics,
                                embedded_files._f391d_,
                                designation_map
                                );

                            if (worker != null && worker.CancellationPending) {
                              if (filename != null) {
                                input.Close(); input = null;
                              }
                              return null;
                            }

                            // The extra value is set only when _f3721_ is set and the attribute is
                            // non-empty, and only after the component has been read.
                            if (_f3721_) {
                              string ext_value = _f3775_(_f36a7_, null);
                              if (!string.IsNullOrEmpty(ext_value)) component._f26c5_ = ext_value;
                            }
                          }
                        }

                      } else if (input.Name == _f3542_) {
                        // For a line template element, the ID keys line_templates and the symbol
                        // is used for parameter and state children. Several elements with the same
                        // ID share one FTLine.
                        if (input.HasAttributes) {
                          string line_id = _f3775_(_f35d0_, "");
                          string line_symbol = _f3775_(_f35d3_, "");

                          if (!input.IsEmptyElement) {
                            while (input.Read()) {
                              if (input.NodeType == XmlNodeType.Element) {
                                if (input.Name == _f35fb_) {
                                  if (!input.IsEmptyElement) {
                                    // Three child kinds are handled alike. The template is fetched
                                    // or created under line_id and passed, with line_labels, to
                                    // the three-argument overload of _f37cb_.
                                    FTLine line1 = (FTLine)line_templates[line_id];
                                    if (line1 == null) line_templates.Add(line_id, line1 = new FTLine());

                                    _f37cb_(line1, line_id, line_labels);
                                  }
                                } else if (input.Name == _f365f_) {
                                  if (!input.IsEmptyElement) {
                                    FTLine line1 = (FTLine)line_templates[line_id];
                                    if (line1 == null) line_templates.Add(line_id, line1 = new FTLine());

                                    _f37cb_(line1, line_id, line_labels);
                                  }
                                } else if (input.Name == _f35fc_) {
                                  if (!input.IsEmptyElement) {
                                    FTLine line1 = (FTLine)line_templates[line_id];
                                    if (line1 == null) line_templates.Add(line_id, line1 = new FTLine());

                                    _f37cb_(line1, line_id, line_labels);
                                  }
                                } else if (input.Name == _f35aa_) {
                                  FTLine line1 = (FTLine)line_templates[line_id];
                                  if (line1 == null) line_templates.Add(line_id, line1 = new FTLine());

                                  // Each such child replaces _f2687_ with a new object. level is
                                  // read with 1 as the second argument and forced to 0 when the
                                  // name attribute equals _f35ab_.
                                  line1._f2687_ = new FTLine._c125_();

                                  if (input.HasAttributes) {
                                    line1._f2687_.level = _f378c_(_f3582_, 1);

                                    string level_name = _f3775_(_f3577_, "");
                                    if (level_name == _f35ab_) line1._f2687_.level = 0;
                                  }
                                } else if (input.Name == _f35dc_ ||
                                             input.Name == _f35dd_ ||
                                             input.Name == _f35e7_ ||
                                             input.Name == _f35e8_) {

                                  // Parameter children are applied only when the template has a
                                  // symbol. _f386a_ returns the line for line_id and that symbol,
                                  // and a parameter name it does not know is ignored.
                                  if (!string.IsNullOrEmpty(line_symbol)) {

                                    FTLine line1 = _f386a_(line_templates, line_id, line_symbol);
                                    string param_name = _f3775_(_f35d0_, "");
                                    _c166_._c167_._c194_ param = line1._f2633_._f9bb_(param_name);

                                    if (param != null) {
                                      string unit = _f3775_(_f3686_, "");

                                      param._f9d8_ = _f3775_(_f3585_, null);
                                      param._f9d4_ = _f3775_(_f35ea_, null);

                                      param._f2d8c_ = _f376f_(_f35eb_, double.NaN);
                                      param._f2d8d_ = _f376f_(_f35ec_, double.NaN);
                                      // The stored flag becomes 1 or 0. _f2d84_ holds the inverse
                                      // of what _f3791_ returns, so an attribute read as true
                                      // gives false.
                                      param._f2d8b_ = _f3791_(_f36f2_, false) ? 1 : 0;
                                      param._f2d84_ = !_f3791_(_f36e7_, true);

                                      // Values are applied according to the parameter's own type.
                                      // A real parameter also gets slider limits, each read with
                                      // the parameter's current minimum or maximum in the given
                                      // unit as the second argument, and set after the value.
                                      if (param is _c166_._c167_.FTParameterReal) {
                                        param.SetValue(_f376f_(_f35e1_, 0.0), unit);
                                        param.SetSliderMinValue(_f376f_(_f35ed_, param.GetMinValue(unit)), unit);
                                        param.SetSliderMaxValue(_f376f_(_f35ee_, param.GetMaxValue(unit)), unit);
                                      }
                                      if (param is _c166_._c167_.FTParameterInt) param.SetValue(_f378c_(_f35e1_, 0), unit);
                                      if (param is _c166_._c167_._c19a_) param.SetValue(_f3791_(_f35e1_, false));
                                      if (param is _c166_._c167_._c199_) param.SetValue(_f3775_(_f35e1_, ""));
                                    }
                                  }
                                } else if (_f32ac_ && input.Name == "text-display") {
                                  if (!input.IsEmptyElement) {
                                    FTLine line1 = (FTLine)line_templates[line_id];
                                    if (line1 == null) line_templates.Add(line_id, line1 = new FTLine());
                                    // On the _f32ac_ path, a text display child passes a fixed 8
                                    // by 8 size to _f37c9_.
                                    double text_width = 8;
                                    double text_height = 8;
                                    _f37c9_(line1, text_width, text_height);
                                  }
                                } else if (input.Name == _f3668_) {
                                  if (input.HasAttributes) {

                                    FTLine line1 = _f386a_(line_templates, line_id, line_symbol);

                                    line1._f2633_._f91e_ = _f3791_(_f35ef_, false);
                                    line1._f2633_._f29f5_ = _f3791_(_f3687_, true);
                                    line1._f2633_._f920_ = _f3791_(_f3686_, true);
                                  }
                                } else _f3873_(); // skip unknown element
                              } else if (input.NodeType == XmlNodeType.EndElement) break;
                            }
                          }
                        }
                      } else if (input.Name == _f35d6_) {

                        // The from and to references of a connection take the form
                        // "component.connector", and only the text after the first dot is the
                        // connector name. "O5.2" gives component "O5" and connector "2"; "O7.in.a"
                        // gives "O7" and "in.a". A reference without a dot is ignored.
                        string from_ref = _f3775_(_f35d7_, "");
                        string to_ref = _f3775_(_f35d8_, "");
                        string template_id = _f3775_(_f3590_, null);
                        bool transient = _f3791_("transient", false);
                        FTConnector con1 = null;
                        FTConnector con2 = null;

                        if (from_ref != null && from_ref.Length > 0 && to_ref != null && to_ref.Length > 0) {
                          FTLine line = null;

                          string[] from_parts = from_ref.Split(new char[] { '.' });
                          string[] to_parts = to_ref.Split(new char[] { '.' });

                          if (from_parts.Length > 1 && to_parts.Length > 1) {

                            FTComponent com1 = _f3846_(components_by_id, from_parts[0]);
                            FTComponent com2 = _f3846_(components_by_id, to_parts[0]);

                            if (com1 != null && com2 != null) {

                              string ds = from_ref.Substring(from_ref.IndexOf('.') + 1);
                              string du = to_ref.Substring(to_ref.IndexOf('.') + 1);
                              // For components of type _e133_, the connector name is ignored and
                              // _f2af3_ supplies the connector.
                              con1 = com1._f26c6_ == FTObject.ObjectType._e133_ ? com1._f2af3_() : com1._f2afc_(ds);
                              con2 = com2._f26c6_ == FTObject.ObjectType._e133_ ? com2._f2af3_() : com2._f2afc_(du);

                              if (con1 != null && con2 != null) {

                                // On the _f32ac_ path, con2 is recorded under con1 when either one
                                // already has a connection. Several such connections from one
                                // connector collect in one list.
                                if (_f32ac_) {
                                  try {
                                    // remember connectors that are already connected
                                    if (con1.connection != null || con2.connection != null)
                                      if (connected_pairs.ContainsKey(con1)) connected_pairs[con1].Add(con2);
                                      else connected_pairs.Add(con1, new List<FTConnector>() { con2 });
                                  } catch { }
                                }

                                // Points are a space-separated list of "x,y" pairs parsed with
                                // _f3a_. "10,20 30,40 50,60" gives three points, while the default
                                // "0,0" or any single pair connects without points. A token that
                                // does not have exactly two comma parts leaves its array slot
                                // unassigned. A parse error leaves line null, so none of the
                                // attributes below are applied.
                                string points = _f3775_(_f3568_, "0,0");
                                if (points.Length > 0) {

                                  string[] arrps = points.Split(new char[] { ' ' });
                                  int num_ps = arrps.Length;
                                  if (num_ps > 1) {

                                    try {
                                      PointD[] ptarray = new PointD[num_ps];
                                      for (int i = 0; i < num_ps; i++) {
                                        string[] coordinates = arrps[i].Split(new char[] { ',' });
                                        if (coordinates.Length == 2) {
                                          ptarray[i].X = double.Parse(coordinates[0], _f3a_);
                                          ptarray[i].Y = double.Parse(coordinates[1], _f3a_);
                                        }
                                      }
                                      line = con1.Connect(con2, ptarray, false, false);
                                    } catch { }
                                  } else {
                                    // no user points defined, just connect connectors
                                    line = con1.Connect(con2, (PointD[])null, false, false);
                                  }

                                  if (line != null) {

                                    // take over data of line template
                                    if (template_id != null && line_templates.ContainsKey(template_id)) {
                                      // A template is used only when the connection names one that
                                      // was read. Its data, designation and parameter set go onto
                                      // the new line. lines_by_id is filled only here, so line
                                      // labels and cross references can find only lines that were
                                      // built from a template.
                                      FTLine template = (FTLine)line_templates[template_id];

                                      line._f21e4_ = template._f21e4_;
                                      line._f2ae9_ = template._f2ae9_;
                                      line.DKI = template.DKI;
                                      line.Wire = template.Wire;
                                      line._f2687_ = template._f2687_;
                                      if (!string.IsNullOrEmpty(template.designation)) line.designation = template.designation;
                                      // Dictionary.Add throws when a second connection uses the
                                      // same template ID. The load catch then ends reading, and
                                      // the load fails with null.
                                      lines_by_id.Add(template_id, line);
                                      if (template._f2633_ != null) line._f2633_ = template._f2633_;

                                      if (_f32ac_) {
                                        // Entries in _f37c7_ that point at the template are
                                        // re-pointed to the new line, but only the first matching
                                        // entry.
                                        foreach (_c1eb_._c1ee_ rg in _f37c7_)
                                          if (rg.line != null && rg.line == template) {
                                            rg.obj = line;
                                            break;
                                          }
                                      }
                                    }

                                    // The line keeps its stored ID only when _f371e_ is set.
                                    if (_f371e_) line.ID = _f378e_(_f35d1_, line.ID);
                                    line._f2634_ = transient;
                                    line._f64e_ = _f3791_(_f3646_, false);
                                    line.display_in_tube_or_wiring_lists = _f3791_(_f365a_, line._f64e_);
                                    line.GraphProps.color = _f3792_(_f3549_, Color.Black);
                                    line.GraphProps._f266d_ = _f3791_(_f36ce_, false);
                                    line.GraphProps._f2673_ = _f3791_(_f36cf_, false);

                                    // The flag read from _f36ce_ is kept only when line._f2657_ is
                                    // true.
                                    if (line.GraphProps._f266d_ && !line._f2657_) line.GraphProps._f266d_ = false;

                                    line.GraphProps.thickness = _f376f_(_f3555_, _f2545_);
                                    line.GraphProps.style = _f377a_(_f3551_, LineStyle.STY_STDLINE);
                                    line.GraphProps.layer = _f378c_(_f362e_, 1);
                                    line.GraphProps._f2675_ = _f378a_(_f3552_, _f2e9c_.CAP_NONE);
                                    line.GraphProps._f2676_ = _f378a_(_f3553_, _f2e9c_.CAP_NONE);

                                    // selection state
                                    if (_f3791_(_f3631_, false)) {
                                      line.GraphProps.state = FTLine._c124_.State.Selected;

                                      // highlighted point
                                      int sel_point = _f378c_(_f3632_, -1);
                                      // The highlighted point index is kept only when it names an
                                      // existing point. With three points, 0 to 2 are accepted,
                                      // and -1 or 3 are not.
                                      if (sel_point >= 0 && sel_point < line.GraphProps.point.Count) line.GraphProps._f104b_ = sel_point;
                                    }
                                  }
                                }
                              } else if (_f32ac_) {
                                try {
                                  // A connector that cannot be found is noted in
                                  // SharedResources.connectors_missing under the symbol name and
                                  // connector name, such as "ABC.2". Any exception here is
                                  // ignored.
                                  if (con1 == null) SharedResources.connectors_missing[com1.DKI.sym_name + "." + ds] = true;
                                  if (con2 == null) SharedResources.connectors_missing[com2.DKI.sym_name + "." + du] = true;
                                } catch { }
                              }
                            }
                          }
                        }

                        // The children of a connection are read only on the _f32ac_ path with both
                        // connectors found, and _f3849_ attaches their data to each end. In every
                        // other case the whole content goes to _f3873_.
                        if (!input.IsEmptyElement) {
                          if (_f32ac_ && con1 != null && con2 != null) {

                            while (input.Read()) {
                              if (input.NodeType == XmlNodeType.Element) {
                                if (input.Name == "con1-line") {
                                  if (!input.IsEmptyElement) _f3849_(con1, _f37c7_);
                                } else if (input.Name == "con2-line") {
                                  if (!input.IsEmptyElement) _f3849_(con2, _f37c7_);
                                } else _f3873_(); // skip unknown element
                              } else if (input.NodeType == XmlNodeType.EndElement) break;
                            }
                          } else _f3873_(); // skip unknown element
                        }
                      } else {
                        _f3873_(); // skip unknown element
                      }
                    } else if (input.NodeType == XmlNodeType.EndElement) break;
                  }
                }
              } else if (input.Name == _f359b_ && _f3775_(_f3577_, "") == "evaluation") {
                // The evaluation section is kept as inner XML text. It is set on the circuit only
                // when non-empty.
                using (XmlReader sub_reader = input.ReadSubtree()) { sub_reader.Read(); evaluation = sub_reader.ReadInnerXml(); }
              } else if (_f372b_()) {
                if (filename != null) {
                  _f254a_ = _f3775_(_f3597_, "");
                  // For one _f254a_ value, the description becomes "~" plus the file name without
                  // its extension, so "valve.xml" gives "~valve".
                  if (_f254a_ == "Symbol Editor") saved_info = "~" + Path.GetFileNameWithoutExtension(filename);
                  else if (_f3728_ != null && !_f254a_.StartsWith("Fluid")) {
                    try {
                      // XML Schema handling
                      FTValidate.XmlValidator xmlValidator = new FTValidate.XmlValidator(SharedResources._f2592_);
                      byte[] xml_content = File.ReadAllBytes(filename);
                      using (MemoryStream memory_stream = new MemoryStream(xml_content)) {
                        _f3726_ = xmlValidator.Validate(memory_stream);
                        if (_f3726_ != null && _f3726_.Length > 0) _f3728_(this, filename);
                      }
                    } catch { }
                  }
                  _f13be_ = _f3775_(_f3598_, "");
                  if (sym_lib_graphics != null) {
                    _f3720_ = _f3775_("template-version", "");
                    // The template version matters only when a component library is passed. "1.0"
                    // sets _f32ac_, while "1.1" or text that does not parse leaves it as it was.
                    // _f32ac_ is a field that this method sets but never clears, and it turns on
                    // the _f32ac_ branches throughout.
                    if (double.TryParse(_f3720_, System.Globalization.NumberStyles.Float, _f3a_, out double template_version) && template_version < 1.1) {
                      _f32ac_ = true;
                    }
                  }
                }
              } else {

                _f3873_(); // skip unknown element

              }
            } else if (input.NodeType == XmlNodeType.EndElement) break;

          }
        } catch {
          // Reading that fails part way is a failed load: null, as for a missing file. A reader
          // opened here is closed first.
          if (filename != null) {
            input.Close(); input = null;
          }
          return null;
        }

        if (filename != null) {
          input.Close(); input = null;
        }
      } catch { }

      #endregion

      // Something counts as loaded when the circuit section was seen or at least one component or
      // component graphic was read. So a file holding only graphics still yields a circuit.
      if (!circuit_found && components.Count < 1 && comp_graphics_list.Count < 1) return null;

      // create new circuit
      FTCircuit circuit = new FTCircuit(_f809_);
      circuit._f13be_ = _f13be_;

      // create default component if no components are loaded
      if (components.Count < 1 && comp_graphics_list.Count > 0) {

        // create new component
        FTComponent component = new FTComponent(FTObject.ObjectType.Component);

        // connect graphics to component
        component.GraphProps = comp_graphics_list[0];

        // add to list of loaded components
        components.Add(component);

        // connect connectors to component
        foreach (FTConnector connector in component) connector.component = component;
      }

      circuit.Components = components;
      // FTCircuit._f2490_ runs on the complete component list before any of the link passes below.
      FTCircuit._f2490_(components);

      // Each recorded label is joined to its owner through _f2a75_. An attribute label gets the
      // text "designation.attribute", using the attribute id or, when that is empty, its name:
      // designation "-K1" and name "coil" give "-K1.coil". A type label is stored on its owner as
      // _f2645_ and shows the designation followed by FTConst._f2f9d_.
      foreach (_c1eb_._s4f_ value7 in component_labels) {

        FTComponent label_obj = _f3846_(components_by_id, value7._f37b5_);
        if (label_obj != null) {

          label_obj._f2a75_ = value7.comp;

          if (label_obj.GraphProps.text_box == null) label_obj.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();

          if (value7.attrib != null) {

            value7.attrib._f2a30_ = label_obj;

            try {
              label_obj.GraphProps.text_box._f2783_ = new string[] { value7.comp.designation + "." + ((value7.attrib.id != null && value7.attrib.id.Length > 0) ? value7.attrib.id : value7.attrib.name) };
              label_obj.GraphProps.text_box._f2785_ = new long[] { value7.attrib.ID };
            } catch { }

          } else {
            value7.comp._f2645_ = label_obj;      // type label
            try {
              label_obj.GraphProps.text_box._f2783_ = new string[] { value7.comp.designation + FTConst._f2f9d_ };
              label_obj.GraphProps.text_box._f2785_ = new long[] { value7.comp.ID };
            } catch { }
          }
        }
      }

      // Connector labels are linked in both directions. No text box is created here, so for a
      // label object without one, the text assignment fails into the empty catch and the label
      // keeps its stored text.
      foreach (_c1eb_._s4e_ value6 in connector_labels) {

        FTComponent label_obj = _f3846_(components_by_id, value6._f37b5_);
        if (label_obj != null) {

          label_obj._f2a75_ = value6.con;
          value6.con._f2b1b_ = label_obj;

          try {
            label_obj.GraphProps.text_box._f2783_ = new string[] { value6.con.component.designation + "." + value6.con.designation + FTConst._f2f9d_ };
            label_obj.GraphProps.text_box._f2785_ = new long[] { value6.con.ID };
          } catch { }
        }
      }

      // A line label is resolved only when its line ID is in lines_by_id, that is, only for lines
      // created from a named template.
      foreach (_c1eb_._s51_ value3 in line_labels) {

        FTComponent label_obj = _f3846_(components_by_id, value3._f37b5_);
        if (label_obj != null && lines_by_id.ContainsKey(value3._f37b6_)) {
          FTLine label_line = lines_by_id[value3._f37b6_];

          label_obj._f2a75_ = label_line;

          if (value3.attrib != null) {

            value3.attrib._f2a30_ = label_obj;

            try {
              label_obj.GraphProps.text_box._f2783_ = new string[] { label_line.designation + "." + ((value3.attrib.id != null && value3.attrib.id.Length > 0) ? value3.attrib.id : value3.attrib.name) };
              label_obj.GraphProps.text_box._f2785_ = new long[] { value3.attrib.ID };
            } catch { }

          } else {
            label_line._f2645_ = label_obj;      // type label
            try {
              label_obj.GraphProps.text_box._f2783_ = new string[] { value3.line.designation + FTConst._f2f9d_ };
              label_obj.GraphProps.text_box._f2785_ = new long[] { value3.line.ID };
            } catch { }
          }
        }
      }

      // Extra objects are added to their component's _f2aeb_ list, which is created on first use.
      foreach (_c1eb_._s50_ value2 in component_extras) {

        try {

          FTComponent extra_obj = _f3846_(components_by_id, value2._f37b5_);
          if (extra_obj != null) {

            extra_obj._f2a75_ = value2.comp;

            if (value2.comp._f2aeb_ == null) value2.comp._f2aeb_ = new List<FTComponent>();
            value2.comp._f2aeb_.Add(extra_obj);
          }
        } catch { }
      }

      // map stored object IDs to IDs of newly created objects
      if (_f371f_) {
        // When _f371f_ is set, the stored numeric references in text boxes, _f2a86_._f802_ and
        // _f2719_ are looked up through _f3846_ and replaced by the new objects' IDs. References
        // that find no object keep their old value. Each of the three runs in its own try, so one
        // failure does not skip the others.
        foreach (FTComponent comp in components) {
          try {
            if (comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2785_ != null) {
              for (int i = 0; i < comp.GraphProps.text_box._f2785_.Length; i++) {
                long old_id = comp.GraphProps.text_box._f2785_[i];
                FTComponent new_obj = _f3846_(components_by_id, old_id);
                if (new_obj != null) comp.GraphProps.text_box._f2785_[i] = new_obj.ID;
              }
            }
          } catch { }
          try {
            if (comp._f2a86_._f802_ > 0) {
              long old_id = comp._f2a86_._f802_;
              FTComponent new_obj = _f3846_(components_by_id, old_id);
              if (new_obj != null) comp._f2a86_._f802_ = new_obj.ID;
            }
          } catch { }
          try {
            if (comp._f2719_ > 0) {
              long old_id = comp._f2719_;
              FTComponent new_obj = _f3846_(components_by_id, old_id);
              if (new_obj != null) comp._f2719_ = new_obj.ID;
            }
          } catch { }
        }
      }

      // fix connector wire references
      foreach (FTComponent comp in components) foreach (FTConnector con in comp) {
          // Wire data on a connector names an object. The matching connector there is the one with
          // the same non-empty designation, and both the object ID and the connector ID are
          // updated. When the object is absent and neither _f371e_ nor _f371f_ is set, both IDs
          // become 0.
          try {
            if (con._f2b19_ != null && con._f2b19_._f2b02_ > 0) {
              FTComponent obj = _f3846_(components_by_id, con._f2b19_._f2b02_);
              if (obj != null) {
                foreach (FTConnector test_con in obj._f2afe_()) {
                  if (!string.IsNullOrEmpty(con.designation) && !string.IsNullOrEmpty(test_con.designation) && con.designation == test_con.designation) {
                    con._f2b19_._f2b02_ = obj.ID;
                    con._f2b19_._f82_ = test_con.ID;
                    break;
                  }
                }
              } else if (!_f371e_ && !_f371f_) con._f2b19_._f2b02_ = con._f2b19_._f82_ = 0;
            }
          } catch { }
        }

      foreach (FTComponent comp in components)
        if (comp._f26c6_ == FTObject.ObjectType.Terminal) {
          // Every terminal gets a _c13a_, even one without pins. Each pin text such as "O3.1" is
          // resolved to that connector's ID, and a pin that does not resolve keeps its previous
          // ID.
          if (comp.Terminal == null) comp.Terminal = new FTComponent._c13a_();

          // resolve first connector of terminal
          string pin1 = comp.Terminal._f264c_;
          if (!String.IsNullOrEmpty(pin1)) {
            string[] pt_parts = pin1.Split(new char[] { '.' });
            if (pt_parts.Length > 1) {
              FTComponent pin_comp = _f3846_(components_by_id, pt_parts[0]);
              if (pin_comp != null) {
                string p137 = pin1.Substring(pin1.IndexOf('.') + 1);
                FTConnector pin_con = pin_comp._f2afc_(p137);
                if (pin_con != null) comp.Terminal._f2649_ = pin_con.ID;
              }
            }
          }

          // resolve second connector of terminal
          string pin2 = comp.Terminal._f2652_;
          if (!String.IsNullOrEmpty(pin2)) {
            string[] pt_parts = pin2.Split(new char[] { '.' });
            if (pt_parts.Length > 1) {
              FTComponent pin_comp = _f3846_(components_by_id, pt_parts[0]);
              if (pin_comp != null) {
                string p137 = pin2.Substring(pin2.IndexOf('.') + 1);
                FTConnector pin_con = pin_comp._f2afc_(p137);
                if (pin_con != null) comp.Terminal._f264f_ = pin_con.ID;
              }
            }
          }

        }

      // resolve component IDs in terminal strips
      foreach (FTComponent comp in components)
        if (comp._f26c6_ == FTObject.ObjectType.TerminalStrip && comp.TerminalStrip != null && comp.TerminalStrip.terminals != null) {
          foreach (FTComponent._c13b_._c13c_ strip_term in comp.TerminalStrip.terminals) {
            // Terminal strip entries hold numbers, which are looked up as "O" plus the number (42
            // becomes "O42") and replaced with the new ID. Entries that are 0 or unknown become 0
            // unless _f371e_ or _f371f_ is set, in which case they stay.
            if (strip_term._f7c_ > 0 && components_by_id.ContainsKey("O" + strip_term._f7c_)) {
              FTComponent term_comp = _f3846_(components_by_id, "O" + strip_term._f7c_);
              if (term_comp != null) strip_term._f7c_ = term_comp.ID;
            } else if (!_f371e_ && !_f371f_) strip_term._f7c_ = 0;
          }
        }

      // resolve component IDs in component lists
      foreach (FTComponent comp in components)
        if (comp._f26c6_ == FTObject.ObjectType._e13b_ && comp.GraphProps._e13b_ != null && comp.GraphProps._e13b_.components != null) {
          foreach (FTCircuit._cfa_._cfb_ parts_list_comp in comp.GraphProps._e13b_.components) {
            // Parts list entries follow the same "O" key rule and the same reset rule as terminal
            // strip entries.
            if (parts_list_comp._f5a_ > 0L && components_by_id.ContainsKey("O" + parts_list_comp._f5a_)) {
              FTComponent list_comp = _f3846_(components_by_id, "O" + parts_list_comp._f5a_);
              if (list_comp != null) parts_list_comp._f5a_ = list_comp.ID;
            } else if (!_f371e_ && !_f371f_) parts_list_comp._f5a_ = 0L;
          }
        }

      // assign line end references
      foreach (FTComponent comp in components)
        if (line_end_links.ContainsKey(comp.ID)) {
          // line_end_links is looked up with the component's current ID. Only a target with _f37f_
          // or _f380_ set is linked: the component points to it and is added to its _f2a39_ list,
          // which is created on first use.
          long link_id = line_end_links[comp.ID];
          FTComponent line_end = _f3846_(components_by_id, link_id);
          if (line_end != null)
            if (line_end._f37f_ || line_end._f380_) {
              comp._f2a3b_ = line_end;
              if (line_end._f2a39_ == null) line_end._f2a39_ = new List<FTComponent>();
              line_end._f2a39_.Add(comp);
            }
        }

      // fix hidden connectors of contacts and coils
      foreach (FTComponent comp in components) {

        try {
          if (comp._f2ade_ != null && !String.IsNullOrEmpty(comp._f2ade_._fe8a_)) {
            string comp_kind = comp._f2ade_._fe8a_;
            // Kind names are matched by suffix, so "make-contact" ends with "-contact". Each
            // hidden connector of type _e1d4_ is compared with the hidden one before it. When the
            // earlier one has no _f2b19_ data and the later one has, _f2af2_ is called with the
            // earlier one and the scan stops.
            if (comp_kind.EndsWith("-contact") || comp_kind.EndsWith("solenoid-coil") || comp_kind.EndsWith("2d-socket") || comp_kind.EndsWith("solenoid-valve-coil")) {
              FTConnector connector_a = null;
              foreach (FTConnector connector in comp) {
                if (connector._f1d68_ == FTObject._c297_._e1d4_ && !connector.GraphProps.visible) {
                  if (connector_a != null && connector_a._f2b19_ == null && connector._f2b19_ != null) {
                    comp._f2af2_(connector_a);
                    break;
                  }
                  connector_a = connector;
                }
              }
            }
          }
        } catch { }

      }

      foreach (FTComponent comp in components) {
        try {
          // When the parent ID resolves, the parent takes the component through _f26d6_. Otherwise
          // the component's parent reference is cleared to 0.
          if (comp._f2a38_ > 0) {
            long parent_id = comp._f2a38_;
            FTComponent obj = _f3846_(components_by_id, parent_id);
            if (obj != null) obj._f26d6_(comp);
            else comp._f2a38_ = 0;
          }
        } catch { }
      }

      foreach (FTComponent comp in components) {
        try {
          if (comp._f26c6_ == FTObject.ObjectType._e13c_) {
            FTComponent._c143_ junction = comp._e13c_;
            if (junction != null) {
              // A junction's three stored references are resolved through _f37bd_, and any that
              // gives no connector becomes 0. Fewer than three entries throw, and the junction is
              // left as read.
              FTConnector jc0 = _f37bd_(junction._f2ad3_[0], components_by_id);
              FTConnector jc1 = _f37bd_(junction._f2ad3_[1], components_by_id);
              FTConnector jc2 = _f37bd_(junction._f2ad3_[2], components_by_id);
              long id0 = jc0 != null ? jc0.ID : 0L;
              long id1 = jc1 != null ? jc1.ID : 0L;
              long id2 = jc2 != null ? jc2.ID : 0L;
              junction._f2ad2_ = new long[] { id0, id1, id2 };
            }
          }
        } catch { }
      }

      // resolve cross-reference objects
      if (cross_references != null && cross_references._f2c27_ != null) {
        // Cross reference settings are copied only when the reference list exists. Each target ID
        // is tried as a component first and then as a line, and an unresolved target gets ID 0.
        circuit._f201a_ = cross_references._f17e1_;
        if (cross_references.ReadOnly) circuit._f2034_ = true;

        foreach (_c15a_._c15b_._c15c_ cref in cross_references._f2c27_) {
          foreach (_c15a_._c15b_._c15c_._c15d_ creff in cref._f2c25_) {

            FTComponent ref_comp = _f3846_(components_by_id, creff.ID);
            FTLine ref_line = null;
            if (ref_comp != null) creff.ID = ref_comp.ID;
            else {
              ref_line = _f3847_(lines_by_id, creff.ID);
              if (ref_line != null) creff.ID = ref_line.ID;
              else creff.ID = 0L;
            }

            if (ref_comp != null || ref_line != null) {
              try {
                if (ref_comp != null) {
                  // Parameters whose names contain "_err" are copied as clones into the
                  // reference's own dictionary. Add throws on a repeated name, which ends the
                  // copying for that target.
                  foreach (_c166_._c167_._c194_ param in ref_comp._f2633_.Parameter.Values)
                    if (param.name.Contains("_err")) {
                      if (creff._f3924_ == null) creff._f3924_ = new Dictionary<string, _c166_._c167_._c194_>();
                      creff._f3924_.Add(param.name, param.Clone());
                    }
                }
                if (ref_line != null) {
                  foreach (_c166_._c167_._c194_ param in ref_line._f2633_.Parameter.Values)
                    if (param.name.Contains("_err")) {
                      if (creff._f3924_ == null) creff._f3924_ = new Dictionary<string, _c166_._c167_._c194_>();
                      creff._f3924_.Add(param.name, param.Clone());
                    }
                }
              } catch { }

              // Saved values are applied to clones of the target's parameters, never to the
              // parameters themselves, and they replace any "_err" copy with the same name. Reals
              // are parsed with _f3a_, and a value that does not parse skips only that entry.
              if (creff._f2c24_ != null && creff._f2c24_.Count > 0) {
                foreach (_c15a_._c15b_._c15c_._c15d_._c15e_ saved_value in creff._f2c24_) {
                  try {
                    _c166_._c167_._c194_ param = ref_comp != null ? ref_comp._f2633_._f9bb_(saved_value.ident) : ref_line._f2633_._f9bb_(saved_value.ident);
                    if (param != null) {
                      _c166_._c167_._c194_ clone = param.Clone();
                      if (clone is _c166_._c167_.FTParameterReal) clone.SetValue(double.Parse(saved_value.value, _f3a_), saved_value.unit);
                      if (clone is _c166_._c167_.FTParameterInt) clone.SetValue(int.Parse(saved_value.value), saved_value.unit);
                      if (clone is _c166_._c167_._c19a_) clone.SetValue(bool.Parse(saved_value.value));
                      if (clone is _c166_._c167_._c199_) clone.SetValue(saved_value.value);
                      if (creff._f3924_ == null) creff._f3924_ = new Dictionary<string, _c166_._c167_._c194_>();
                      creff._f3924_[clone.name] = clone;
                    }
                  } catch { }
                }
              }
            }
          }
        }
      }

      // replace embedded background images in list definition
      if (!string.IsNullOrEmpty(layer_data_file._f25f2_)) {
        // In each text tag, the group pre captures everything up to and including
        // background-image=" and the group bin captures the quoted value. Lazy quantifiers keep
        // each match to one attribute, and each match is replaced by what embedded_files.aii
        // returns.
        layer_data_file._f25f2_ = Regex.Replace(layer_data_file._f25f2_, "(?<pre>\\<text.*?background-image=\")(?<bin>.*?)\"", new MatchEvaluator(embedded_files.aii));
      }

      // resolve IDs for cables
      foreach (FTComponent comp in components)
        if (comp._f26c6_ == FTObject.ObjectType._e139_ && comp._e139_ != null && comp._e139_.cables != null) {
          foreach (FTComponent._c140_._c141_ cable in comp._e139_.cables) {
            // Cable references resolve like the others, with the same reset to 0 when neither
            // _f371e_ nor _f371f_ is set.
            FTComponent cable_comp = _f3846_(components_by_id, cable._f7c_);
            if (cable_comp != null) cable._f7c_ = cable_comp.ID;
            else if (!_f371e_ && !_f371f_) cable._f7c_ = 0;
          }
        }

      // resolve connectors of wires
      foreach (FTComponent comp in components) {

        foreach (FTConnector con in comp) {

          // A wire is reached from every connector on its line, so it may be resolved more than
          // once, with the same result. Each end follows the "component.connector" rule, so
          // "O4.x.y" gives component "O4" and connector "x.y". An unknown component resets that
          // end to 0 unless a flag is set; an unknown connector on a known component leaves the
          // end as it was.
          if (con.line != null && con.line.Wire != null) {

            // first connector
            FTLine line = con.line;
            string p266 = line.Wire._f264c_;

            if (!string.IsNullOrEmpty(p266)) {

              string[] p267 = p266.Split(new char[] { '.' });

              if (p267.Length > 1) {

                FTComponent comp2 = _f3846_(components_by_id, p267[0]);
                if (comp2 != null) {
                  string p137 = p266.Substring(p266.IndexOf('.') + 1);
                  FTConnector connector0 = comp2._f2afc_(p137);
                  if (connector0 != null) line.Wire._f2649_ = connector0.ID;
                } else if (!_f371e_ && !_f371f_) line.Wire._f2649_ = 0;
              }
            }

            // second connector
            string p268 = line.Wire._f2652_;

            if (!string.IsNullOrEmpty(p268)) {

              string[] p269 = p268.Split(new char[] { '.' });
              if (p269.Length > 1) {

                FTComponent comp2 = _f3846_(components_by_id, p269[0]);
                if (comp2 != null) {
                  string p137 = p268.Substring(p268.IndexOf('.') + 1);
                  FTConnector connector1 = comp2._f2afc_(p137);
                  if (connector1 != null) line.Wire._f264f_ = connector1.ID;
                } else if (!_f371e_ && !_f371f_) line.Wire._f264f_ = 0;
              }
            }

          }
        }
      }

      // collect all components that are not visible and are not assigned to another object
      FTCircuit._cee_<FTComponent> invisible_components = new FTCircuit._cee_<FTComponent>();
      // Invisible components that are not attached to another object are removed, except terminal
      // strips and _e139_ objects. They are collected first and removed afterwards, so nothing is
      // removed while the list is being enumerated.
      foreach (FTComponent comp in components)
        if (!comp.GraphProps.visible &&
            comp._f2a75_ == null &&
            comp._f26c6_ != FTObject.ObjectType.TerminalStrip &&
            comp._f26c6_ != FTObject.ObjectType._e139_)
          invisible_components.Add(comp);

      // delete them
      foreach (FTComponent comp in invisible_components) {

        // delete ref to this comp from group
        if (comp.GroupParent != null && comp.GroupParent._f2a35_ != null)
          comp.GroupParent._f2a35_.Remove(comp);

        // delete comp from its parent
        if (comp._f2a38_ > 0) {
          // Removal also unlinks the component from its group and from the parent found through
          // circuit._f3e2_.
          FTComponent parent = circuit._f3e2_(comp._f2a38_);
          if (parent != null && parent._f2a37_ != null) parent._f2a37_.Remove(comp);
        }
        components.Remove(comp);
      }

      if (FTCircuit._f215f_(components)) circuit._f2174_ = true;

      // _e133_ components for which _f266b_ with FTConst._f2fa9_ returns a positive value get
      // _f26e3_ set.
      foreach (FTComponent comp in components)
        if (comp._f26c6_ == FTObject.ObjectType._e133_ && comp._f266b_(FTConst._f2fa9_) > 0L) comp._f26e3_ = true;

      // fix special component properties from earlier versions
      foreach (FTComponent comp in components)
        if (comp._f2633_ != null && comp._f2633_.MoName != null)
          if (comp._f2633_.MoName.StartsWith("Pneu.DirectionalValve.")
            || comp._f2633_.MoName.StartsWith("Hyd.DirectionalValve.")) {
            // Components whose model name starts with one of the two directional valve prefixes
            // get a fixed symbol name and kind. Their connectors are refreshed through _f2b26_. In
            // every layer, line and _e15e_ parts with ARROW1 caps get ARROW2 caps.
            comp.DKI.sym_name = "CONFDV";
            if (comp._f2ade_ == null) comp._f2ade_ = new FTComponent._c134_();
            comp._f2ade_._fe8a_ = "directional-valve";
            // update connector data
            foreach (FTConnector con in comp) con._f2b26_();
            // update graphic data
            foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers) {
              // replace arrow caps of lines and polygons
              FTComponent.ComponentGraphics._c12c_._s23_[] parts = layer._f28a7_;
              if (parts != null && parts.Length > 0) {
                FTComponent.ComponentGraphics._c12c_._s23_[] new_parts = new FTComponent.ComponentGraphics._c12c_._s23_[parts.Length];
                // Changes are collected in new_parts and handed back through _f28aa_ only when at
                // least one cap changed, so unchanged layers are not replaced.
                bool modified = false;
                for (int i = 0; i < parts.Length; i++) {
                  FTComponent.ComponentGraphics._c12c_._s23_ part = parts[i];
                  if (part._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_.Line
                    || part._f27ba_ == FTComponent.ComponentGraphics._c12c_._s23_._f27b7_._e15e_) {
                    if (part._f2675_ == _f2e9c_.CAP_ARROW1) {
                      part._f2675_ = _f2e9c_.CAP_ARROW2;
                      modified = true;
                    }
                    if (part._f2676_ == _f2e9c_.CAP_ARROW1) {
                      part._f2676_ = _f2e9c_.CAP_ARROW2;
                      modified = true;
                    }
                  }
                  new_parts[i] = part;
                }
                if (modified) {
                  layer._f28aa_(new_parts);
                }
              }
            }
          }

      foreach (FTComponent comp in components)
        if (comp._f2a40_ || comp._f2a43_) {
          // Components with _f2a40_ or _f2a43_ get the cylinder symbol name and kind. When both
          // diameters exist, the areas follow d²/4·π: d_piston 20 and d_rod 8 give A_piston 314.16
          // and A_ring 314.16 − 50.27 = 263.89.
          comp.DKI.sym_name = "CONFCYL";
          if (comp._f2ade_ == null) comp._f2ade_ = new FTComponent._c134_();
          comp._f2ade_._fe8a_ = "cylinder";
          try {
            double d_piston;
            double d_rod;

            if (comp._f2633_._f2a20_("d_piston", out d_piston) && comp._f2633_._f2a20_("d_rod", out d_rod)) {
              // area of piston as circle with diameter 'd_piston'
              double A_piston = d_piston * d_piston / 4 * Math.PI;

              // area of rod
              double A_rod = d_rod * d_rod / 4 * Math.PI;

              comp._f2633_._f2a24_("A_piston", A_piston);
              comp._f2633_._f2a24_("A_ring", A_piston - A_rod);
            }
          } catch { }
        }

      // For one _f254a_ value, every connector's label name is set again from its name.
      if (_f254a_ == "SwitchConfigurator") {
        foreach (FTComponent comp2 in components) {
          foreach (FTConnector con in comp2) {
            // make sure we use the right connector name for the label
            con._f2b21_ = con.name;
          }
        }
      }

      foreach (FTComponent comp in components) {
        try {
          if (comp._f2633_ != null && comp._f2633_.MoName != null && comp.GraphProps.Layers != null && comp.GraphProps.Layers.Length > 0) {
            string[] thermal_layers = new string[] { "ThermalActive", "ThermalInActive" };
            // _f3869_ is called with each of six switch model names and the two thermal layer
            // names. Which call has an effect is decided inside _f3869_.
            _f3869_(comp, "ET.Switch.MakeSwitch", thermal_layers);
            _f3869_(comp, "ET.Switch.BreakSwitch", thermal_layers);
            _f3869_(comp, "ET.Switch.ChangeoverSwitch", thermal_layers);
            _f3869_(comp, "ET.Switch.MakeContact_NEMA", thermal_layers);
            _f3869_(comp, "ET.Switch.BreakContact_NEMA", thermal_layers);
            _f3869_(comp, "ET.Switch.ChangeoverContact_NEMA", thermal_layers);
          }

          if (comp._f2a44_ || comp._f2a42_ || comp._f2a3d_) {
            if (comp._f2a42_) {
              // Layers with animation key "PIC_x2" are renamed "PIC_x" first, so the position step
              // below covers them too.
              foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
                if (layer.Animations != null && layer.Animations._f27b4_._f27b3_ == "PIC_x2") layer.Animations._f27b4_._f27b3_ = "PIC_x";
            }

            double x_max = 0;
            double x_start = 0;
            // A layer position is x_start / x_max times the animation multiplier: x_start 50,
            // x_max 200 and multiplier 40 give 10. The x_max > 0 test avoids dividing by zero, and
            // x_start <= x_max keeps the ratio at most 1. A position is written only when _f2c54_
            // returns false for the current and new values.
            if (comp._f2633_._f2a20_("xMax", out x_max) && comp._f2633_._f2a20_("xStart", out x_start) && x_max > 0 && x_start <= x_max) {
              if (comp._f2a44_ || comp._f2a42_) {
                foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
                  if (layer.Animations != null && !string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && layer.Animations._f27b4_._f27b3_ == "PIC_x") {
                    double position = x_start / x_max * layer.Animations._f27b4_.Multiplier;
                    if (!FTCompare._f2c54_(layer._f3dc_, position)) layer._f3dc_ = position;
                  }
              }
              if (comp._f2a3d_) {
                foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
                  if (layer.Animations != null && !string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && layer.Animations._f27b4_._f27b3_ == "PIC_CYL_x") {
                    double position = x_start / x_max * layer.Animations._f27b4_.Multiplier;
                    if (!FTCompare._f2c54_(layer._f3dc_, position)) layer._f3dc_ = position;
                  }
              }
            }
            // The second stroke uses xStart1 and only layers keyed "PIC_x1", with the same
            // formula.
            if (comp._f2633_._f2a20_("xMax", out x_max) && comp._f2633_._f2a20_("xStart1", out x_start) && x_max > 0 && x_start <= x_max) {
              foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers)
                if (layer.Animations != null && !string.IsNullOrEmpty(layer.Animations._f27b4_._f27b3_) && layer.Animations._f27b4_._f27b3_ == "PIC_x1") {
                  double position = x_start / x_max * layer.Animations._f27b4_.Multiplier;
                  if (!FTCompare._f2c54_(layer._f3dc_, position)) layer._f3dc_ = position;
                }
            }
          }

          // valve group components need additional data
          if (comp._f2633_ != null && comp._f2633_.MoName != null)
            if (comp._f2633_.MoName == "Pneu.ValveGroup.TAA_01"
              || comp._f2633_.MoName == "Pneu.ValveGroup.TAB_01") comp._f26f1_(null);

          // add cam layer to relays
          if (comp.GraphProps.Layers != null && comp.GraphProps.Layers.Length > 0 && comp._f2633_ != null && comp._f2633_.MoName != null && comp._f2633_.MoName.Contains("Relay.Relay") && comp._f2633_._f9bb_("actuated") != null && comp.GraphProps._f2763_("CAM") == null) {
            // The cam layer is added only to relay models that have an "actuated" parameter and no
            // CAM layer yet. Its reference x is minus half the component width plus −0.5 times the
            // cam's real width: width 40 and cam width 10 give −20 − 5 = −25. Its graphics come
            // from the ARROW layer of SharedResources._f254f_ when that exists, and it starts
            // hidden.
            double cam_x = -comp.GraphProps.extent.Width / 2;
            double cam_factor = -0.5;
            string arrow_layer_name = "ARROW";
            FTComponent.ComponentGraphics._c12c_ cam_layer = comp.GraphProps._f275e_("CAM");
            FTComponent arrow_comp = SharedResources._f254f_;
            if (arrow_comp != null) {
              FTComponent.ComponentGraphics._c12c_ arrow_layer = arrow_comp.GraphProps._f2763_(arrow_layer_name);
              if (arrow_layer != null) cam_layer._f28aa_(arrow_layer.Clone(true, true)._f28a7_);
            }
            cam_layer.reference_x = cam_x + cam_factor * cam_layer.GetRealExtent().Width;
            cam_layer.visible = false;
          }

          // Text objects are hidden when they are attached to a component with _f2a3e_ and their
          // first linked entry contains FTConst._f2f67_ followed by "label".
          if (comp._f26c6_ == FTObject.ObjectType.Text && comp._f2a75_ is FTComponent && ((FTComponent)comp._f2a75_)._f2a3e_ && comp.GraphProps.text_box._f278e_ && comp.GraphProps.text_box._f2783_[0].Contains(FTConst._f2f67_ + "label"))
            comp.GraphProps.visible = false;

          try {
            // A hidden rotational connector named "MRI" is added to components whose parameter set
            // has _f2a1d_ and for which _f2afd_ returns null.
            if (comp._f2633_ != null && comp._f2633_._f2a1d_ && comp._f2afd_() == null) {
              FTConnector rotational_con = new FTConnector(FTObject._c297_.RotationalLabel);
              comp.AddConnector(comp.GraphProps._f2763_("StaticLayer"), rotational_con);
              rotational_con.GraphProps._f2b0c_ = new PointD(0, 0);
              rotational_con.GraphProps.extent = new _s19_(10, 10);
              rotational_con._f2b19_ = new FTConnector._c144_();
              rotational_con._f2b21_ = "MRI";
              rotational_con._f2b19_._f8e2_ = "rotational-drive";
              rotational_con._f2b19_._f2b01_ = true;
              rotational_con.GraphProps.visible = false;
            }
          } catch { }

          try {
            if (comp._f2633_ != null)
              if (comp._f2633_.MoName == "ET.Sensor.IndicatorLight_NEMA" || comp._f2633_.MoName == "ET.Sensor.IndicatorLight")
                if (comp._f2afd_() == null) {
                  // Indicator light models for which _f2afd_ returns null get a hidden connector
                  // named "AI". Their kind is set only when AddConnector succeeds.
                  FTConnector light_con = new FTConnector(FTObject._c297_._e1d4_);
                  if (comp.AddConnector(comp.GraphProps._f2763_("StaticLayer"), light_con)) {
                    light_con.GraphProps._f2b0c_ = new PointD(0, 0);
                    light_con.GraphProps.extent = new _s19_(10, 10);
                    light_con._f2b19_ = new FTConnector._c144_();
                    light_con._f2b21_ = "AI";
                    light_con._f2b19_._f2b01_ = true;
                    light_con.GraphProps.visible = false;
                    if (comp._f2ade_ == null) comp._f2ade_ = new FTComponent._c134_();
                    comp._f2ade_._fe8a_ = "indicator-light";
                  }
                }
          } catch { }
        } catch { }
      }

      // set file name (directory and file name)
      circuit.file_name = filename;

      // set file date
      if (filename != null && File.Exists(filename)) {
        // The last write time is stored in Windows file time form through ToFileTime.
        DateTime file_date_time_utc = File.GetLastWriteTimeUtc(filename);
        circuit._f2114_ = file_date_time_utc.ToFileTime();
      }

      // set drawing resolution
      circuit._f1ddc_ = sheet_resolution;

      // set drawing unit
      circuit._f2131_ = sheet_unit;

      // set flag signaling whether the origin of the coordinate system should be at the drawing area
      circuit._f2132_ = sheet_drawing_area_at_origin;

      circuit._f1112_ = option_text1;
      circuit._f1113_ = option_text2;
      circuit._f1114_ = option_file;
      circuit._f2124_ = sheet_type;
      circuit._f2022_ = layer_option1;
      circuit._f2024_ = layer_option2;
      circuit._f2026_ = layer_option3;
      circuit._f2028_ = visibility_mode;
      circuit._f202b_ = display_mode;
      circuit._f1ba5_ = grid;
      circuit._f202c_ = margins;
      circuit._f2125_ = layer_data_file;
      circuit._f203c_ = designation_format;

      circuit._f202e_ = grid_settings;
      circuit._f202f_ = dim_scale_settings;
      circuit._f2030_ = title_block_settings;
      circuit._f2031_ = fluidsim_settings;

      circuit._f668_ = temp_language;
      circuit._f66a_ = temp_country;
      circuit._f669_ = temp_del_delimiters;
      circuit._f110e_ = temp_currency;
      circuit._f110f_ = temp_wh_dec_mark;

      circuit._f2126_ = page_division;
      // When the page division still equals a fresh PageDivisionData, it is derived from the grid
      // through _f25e6_, which gets two grid values and the grid flag.
      if (FTCompare._f2fd7_(page_division, new PageDivisionData())) circuit._f2126_._f25e6_(grid._ff66_, grid._ff67_, grid._f2619_);

      // An _f254a_ that contains a fixed marker, compared in upper case, sets _f2032_.
      if (_f254a_ != null && _f254a_.ToUpperInvariant().Contains("FLUIDDRAW")) circuit._f2032_ = true;

      if (!string.IsNullOrEmpty(evaluation)) circuit._f202d_ = evaluation;

      // custom attributes
      if (component_attributes.Count > 0)
        circuit._f2ae9_ = component_attributes;

      // initialize circuit from data
      if (saved_info != null) circuit.description = saved_info;
      // The title is copied even when empty. Sub-title and author are copied only when non-empty,
      // so the circuit's own values for those two survive.
      if (saved_title != null) circuit._f211d_ = saved_title;
      if (!string.IsNullOrEmpty(saved_sub_title)) circuit._f201e_ = saved_sub_title;
      if (!string.IsNullOrEmpty(saved_author)) circuit._f201f_ = saved_author;
      // _f201d_ is 0 unless a clone ID was read under _f371e_.
      circuit._f201d_ = saved_clone_id;

      // list of layers for graphics editor
      circuit.Layers = layer_data;
      circuit._f2097_ = layer_selection;
      circuit._f2098_ = show_all_layers;
      circuit._f1254_ = layer_flag;

      // Definitions, like custom attributes, are assigned only when at least one was read.
      // Otherwise the circuit keeps its own value.
      if (definitions.Count > 0)
        circuit._f2095_ = definitions;

      // set partslist settings
      if (parts_list_settings != null)
        circuit.PartsListSettings = parts_list_settings;

      if (cross_references != null && cross_references._f2c27_ != null)
        circuit._f2033_ = cross_references;

      // optimize linked list
      circuit.Components = FTCircuit._f2487_(circuit.Components, worker);

      // After _f2487_, the list also passes through _f2482_ except for one _f254a_ value; both
      // methods receive the worker. _f2438_ then runs with null.
      if (_f254a_ != "Symbol Editor") circuit.Components = FTCircuit._f2482_(circuit.Components, worker);

      FTCircuit._f2438_(circuit.Components, null);

      // remove empty group frames
      FTCircuit._cee_<FTComponent> expo_groups_to_remove = new FTCircuit._cee_<FTComponent>();

      foreach (FTComponent comp in circuit.Components) {
        // A group frame of type _e134_ whose extent passes _f2fe1_ is removed with all its
        // children when no child layer has a primitive. A frame with no children is removed as
        // well.
        if (comp._f26c6_ == FTObject.ObjectType._e134_ && FTCompare._f2fe1_(comp.GraphProps.extent)) {
          bool is_layerless_frame = true;
          foreach (FTComponent comp2 in comp._f2a56_) {
            if (comp2.GraphProps.Layers != null && comp2.GraphProps.Layers.Length > 0) {
              foreach (FTComponent.ComponentGraphics._c12c_ lay in comp2.GraphProps.Layers) {
                if (lay.get_prim_count > 0) {
                  is_layerless_frame = false;
                  break;
                }
              }
            }
          }
          if (is_layerless_frame) {
            expo_groups_to_remove.Add(comp);
            expo_groups_to_remove.AddRange(comp._f2a56_);
          }
        }
      }

      foreach (FTComponent comp in expo_groups_to_remove) {
        // delete ref to this comp from group
        if (comp.GroupParent != null && comp.GroupParent._f2a35_ != null)
          comp.GroupParent._f2a35_.Remove(comp);

        // delete comp from its parent
        if (comp._f2a38_ > 0) {
          FTComponent parent = circuit._f3e2_(comp._f2a38_);
          if (parent != null && parent._f2a37_ != null) parent._f2a37_.Remove(comp);
        }
        circuit.Components.Remove(comp);
      }

      try {
        if (filename == null && circuit.description != null) {

          // This applies only to reader loads whose description starts with one of three prefixes.
          // When exactly one top-level, unattached Component or _e138_ object exists and it has no
          // symbol name, it takes the description minus its first character ("~EN_12" gives
          // "EN_12") and becomes a Component. A second candidate cancels the assignment.
          if (circuit.description.StartsWith("~0099")
            || circuit.description.StartsWith("~EN_")
            || circuit.description.StartsWith("~2")
          ) {
            FTComponent normal_comp = null;
            foreach (FTComponent comp in circuit.Components) {
              if (comp.GroupParent == null)
                if (comp._f26c6_ == FTObject.ObjectType.Component
                  || comp._f26c6_ == FTObject.ObjectType._e138_)
                  if (comp._f2a75_ == null) {
                    if (normal_comp != null) {
                      normal_comp = null;
                      break;
                    } else normal_comp = comp;
                  }
            }
            if (normal_comp != null && string.IsNullOrEmpty(normal_comp.DKI.sym_name)) {
              normal_comp.DKI.sym_name = circuit.description.Substring(1);
              normal_comp._f26c6_ = FTObject.ObjectType.Component;
            }
          }
        }
      } catch { }

      try {
        // text that is not a cross reference object itself
        foreach (FTComponent comp in circuit.Components) {
          // Text boxes of type _e15a_ with _f277c_ on objects that are not cross reference objects
          // themselves are refreshed through _f2759_. When the first line contains a fixed marker
          // phrase, _f277c_ is cleared instead.
          if (comp.GraphProps.text_box != null && comp.GraphProps.text_box.text_type == FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_ && !comp._f2a52_().is_cross_reference_object && comp.GraphProps.text_box._f277c_) {
            try {
              if (comp.GraphProps.text_box._f2230_ != null && comp.GraphProps.text_box._f2230_.Length > 0 && comp.GraphProps.text_box._f2230_[0].Contains("Example Foundation"))
                comp.GraphProps.text_box._f277c_ = false;
              else comp.GraphProps._f2759_();
            } catch { }
          }
        }
      } catch { }

      try {
        foreach (FTComponent comp in circuit.Components) {
          // A line end takes _f2a3b_ from the first connected component that has one.
          if (comp._f26c6_ == FTObject.ObjectType.LineEnd) {
            try {
              foreach (FTConnector con in comp) {
                // assign connected object
                if (con.connection != null && con.connection.component != null && con.connection.component._f2a3b_ != null) {
                  comp._f2a3b_ = con.connection.component._f2a3b_;
                  break;
                }
              }
            } catch { }
          }
        }
      } catch { }

      // set visibility of objects assigned to connectors
      FTCircuit._f2027_ label_mode = circuit._f2028_;

      // Objects attached to connectors remember their loaded visibility in _f2732_ and are then
      // shown by mode. All shows every one, Individual keeps the remembered state, and any other
      // mode hides them.
      foreach (FTComponent comp in circuit.Components) {
        if (comp._f2a75_ != null && comp._f2a75_ is FTConnector) {
          // set remembered state
          comp.GraphProps._f2732_ = comp.GraphProps.visible;
          // set visibility state
          comp.GraphProps.visible = label_mode == FTCircuit._f2027_.All || (label_mode == FTCircuit._f2027_.Individual && comp.GraphProps._f2732_);
        }
      }

      try {
        // A component whose model name is set but unknown to _f809_._f2e07_ sets both circuit
        // flags and is marked as unsupported. Names ending in ".Supply.Silencer" are exempt.
        foreach (FTComponent comp in circuit.Components)
          if (comp._f2633_ != null && !String.IsNullOrEmpty(comp._f2633_.MoName) && _f809_._f2e07_(comp) == null && !comp._f2633_.MoName.EndsWith(".Supply.Silencer")) {
            circuit._f2034_ = true;
            circuit._f2036_ = true; // unsupported components
            comp.GraphProps._f267c_(FTComponent.ComponentGraphics._f2670_.UnsupportedComponent);
          }
      } catch { }

      try {
        if (_f371b_) translate = true;
        // _f371b_ forces translation on, but a filename and a current language code other than
        // "DE" are still required.
        if (translate && !String.IsNullOrEmpty(filename) && SharedResources._f1110_ != "DE") {

          Dictionary<string, string> translations = null;

          lock (SharedResources.circ_texts_dic) {

            // The lookup table is built once per language and cached in
            // SharedResources.circ_texts_dic under its lock. Each German text maps to TransProg of
            // its key, so key K with German text T gives T → TransProg(K). Later loads in the same
            // language reuse the cached table.
            if (!SharedResources.circ_texts_dic.ContainsKey(SharedResources._f1110_)) {
              SharedResources.circ_texts_dic.Add(SharedResources._f1110_, translations = new Dictionary<string, string>());

              SharedResources._c11e_ german_texts = SharedResources.language_list["DE"];
              if (german_texts != null)
                foreach (string key in german_texts.Keys) {
                  translations[german_texts[key]] = SharedResources.TransProg(key);
                }
            } else {
              translations = SharedResources.circ_texts_dic[SharedResources._f1110_];
            }

          }

          foreach (FTComponent comp in circuit.Components) {
            try {

              // translate object description
              if (!string.IsNullOrEmpty(comp.DKI.description)) {
                bool found = false;

                // Descriptions are tried in this order: the cached table; then the model's display
                // names and alias names in the current language; then the "title" names and their
                // aliases; and last a model text beginning with "~". The "title" step runs even
                // after an earlier match, comparing against the description as already changed.
                if (translations != null && translations.ContainsKey(comp.DKI.description)) {
                  comp.DKI.description = translations[comp.DKI.description];
                  found = true;
                } else if (comp._f2633_ != null && !string.IsNullOrEmpty(comp._f2633_.MoName)) {
                  _c166_._c167_ mo2 = _f809_._f2e07_(comp);
                  if (mo2 != null && mo2.display_names != null && mo2.display_names.ContainsKey(SharedResources._f1110_)) {
                    foreach (string display_name in mo2.display_names.Values)
                      if (comp.DKI.description == display_name) {
                        comp.DKI.description = SharedResources.TransProg(mo2.display_names[SharedResources._f1110_]);
                        found = true;
                        break;
                      }
                    if (!found) {
                      foreach (Dictionary<string, string> mo2_name_dic in mo2.alias_display_names) {
                        if (mo2_name_dic.ContainsKey(SharedResources._f1110_)) {
                          foreach (string display_name in mo2_name_dic.Values)
                            if (comp.DKI.description == display_name) {
                              comp.DKI.description = SharedResources.TransProg(mo2_name_dic[SharedResources._f1110_]);
                              found = true;
                              break;
                            }
                        }
                        if (found) break;
                      }
                    }
                  }
                  if (mo2 != null && mo2.display_names != null && mo2.display_names.ContainsKey("title")) {
                    foreach (string display_name in mo2.display_names.Values)
                      if (comp.DKI.description == display_name) {
                        comp.DKI.description = SharedResources.TransProg(mo2.display_names["title"]);
                        found = true;
                        break;
                      }
                    if (!found) {
                      foreach (Dictionary<string, string> mo2_name_dic in mo2.alias_display_names) {
                        if (mo2_name_dic.ContainsKey("title")) {
                          foreach (string display_name in mo2_name_dic.Values)
                            if (comp.DKI.description == display_name) {
                              comp.DKI.description = SharedResources.TransProg(mo2_name_dic["title"]);
                              found = true;
                              break;
                            }
                        }
                        if (found) break;
                      }
                    }
                  }

                  if (!found && mo2 != null && !string.IsNullOrEmpty(mo2._f2d1d_) && mo2._f2d1d_.StartsWith("~")) {
                    comp.DKI.description = SharedResources.TransProg(mo2._f2d1d_);
                    found = true;
                  }
                }

                // A changed description is written to the title attribute and its text object,
                // which is then refreshed.
                if (found) {
                  FTComponent title_obj = comp._f266a_(FTConst._f2f79_);
                  if (title_obj != null && title_obj._f26c6_ == FTObject.ObjectType.Text && title_obj.GraphProps.text_box != null) {
                    comp.SetAttribute(FTConst._f2f79_, comp.DKI.description, "");
                    title_obj.GraphProps.text_box._f2230_ = new string[] { comp.DKI.description };
                    title_obj.GraphProps._f2759_();
                  }
                }
              }

              // translate all texts that are not part of groups and symbols
              if (comp._f26c6_ == FTObject.ObjectType.Text)
                if (comp.GroupParent == null || !comp.GroupParent._f2a4e_)
                  if (comp._f2a75_ == null && !comp.GraphProps.text_box._f278e_ && comp.GraphProps.text_box != null && comp.GraphProps.text_box._f2230_ != null && comp.GraphProps.text_box._f2230_.Length > 0) {
                    // Only free texts are translated, that is, texts not inside a group with
                    // _f2a4e_, not attached and not linked.
                    comp.GraphProps.text_box._f2230_ = _f386b_(comp.GraphProps.text_box._f2230_);
                    comp.GraphProps._f2759_();
                  }

              // translate condition and allocation texts
              if (comp._f26ed_) {
                string cond_descr = comp._f2633_._f2a22_("cond-descr");
                if (!string.IsNullOrEmpty(cond_descr))
                  comp._f2633_._f2a24_("cond-descr", _f386b_(cond_descr));
                string alloc_descr = comp._f2633_._f2a22_("alloc-descr");
                if (!string.IsNullOrEmpty(alloc_descr))
                  comp._f2633_._f2a24_("alloc-descr", _f386b_(alloc_descr));
              }

              // translate condition texts
              if (comp._f26ee_) {
                string cond_descr = comp._f2633_._f2a22_("cond-descr");
                if (!string.IsNullOrEmpty(cond_descr))
                  comp._f2633_._f2a24_("cond-descr", _f386b_(cond_descr));
              }

              // translate designation
              if (!string.IsNullOrEmpty(comp.designation) && !comp.designation.Contains(".") && !comp.designation.StartsWith("?") && !comp.designation.StartsWith("-") && comp.designation.Length > 3) {
                // A designation is translated only when it has no dot, does not start with "?" or
                // "-" and is longer than three characters. "Motor" qualifies, while "-K1", "M1.2"
                // and "K12" do not. The type label's text follows the new designation.
                comp.designation = _f386b_(comp.designation);
                if (comp._f2645_ != null && comp._f2645_._f26c6_ == FTObject.ObjectType.Text && comp._f2645_.GraphProps.text_box != null) {
                  comp._f2645_.GraphProps.text_box._f2230_ = new string[] { comp.designation };
                  comp._f2645_.GraphProps._f2759_();
                }
              }
            } catch { }
          }
        }
      } catch { }

      foreach (FTComponent comp in circuit.Components) {
        // Components with _f2a4b_ and a line end link lose those settings when any child uses one
        // of the two logic module models.
        if (comp._f2a4b_ && comp._f2a3b_ != null) {
          try {
            foreach (FTComponent child_comp in comp._f2a56_)
              if (child_comp._f2633_ != null) {
                if (child_comp._f2633_.MoName == "Digital.Logo.Switch"
                  || child_comp._f2633_.MoName == "Digital.Logo.OutputQ") {
                  comp._f2a4b_ = false;
                  comp._f2ae9_ = null;
                  comp.DKI._f2aae_ = null;
                  break;
                }
              }
          } catch { }
        }
      }

      // detach linked texts
      foreach (FTComponent comp in circuit.Components)
        if (comp._f278e_ && comp._f2a75_ != null && (comp._f2a75_ is FTComponent) && ((FTComponent)comp._f2a75_)._f2a4c_) {
          // Linked texts attached to a component with _f2a4c_ are detached on both sides. The
          // owner's type label, the link flag, the linked entries and the attachment are all
          // cleared.
          try {

            ((FTComponent)comp._f2a75_)._f2645_ = null;
            comp.GraphProps.text_box._f278e_ = false;
            comp.GraphProps.text_box._f2783_ = null;
            comp._f2a75_ = null;

          } catch { }
        }

      // check plausibility of component to connector assignment
      bool plausibility_flag = false;
      // The plausibility check of connector assignments runs unless _f3723_ is set.
      if (!_f3723_)
        FTCircuit._f2402_(circuit.Components, circuit, ref plausibility_flag, null);

      circuit.SetChangedFlag();

      // set circuit password
      if (password != null && filename != null) circuit.password = password;

      if (_f32ac_) {
        // On the _f32ac_ path, the converter gets the components, the recorded connector pairs,
        // the circuit and the fields _f37c7_ and _f37c8_.
        _c1a6_ converter = new _c1a6_();
        converter._f2f3a_(components, connected_pairs, circuit, _f37c7_, _f37c8_, _f809_);
      }

      // scale reference points of layers from older symbol editor files
      if (_f254a_ == "Symbol Editor" && FTCompare._f2fc9_(_f13be_, "1.6.21.0") < 0) {
        // For one _f254a_ value older than a fixed version, as compared by FTCompare._f2fc9_,
        // layer reference points are multiplied by the circuit resolution. A point at 10 with
        // resolution 2 moves to 20.
        foreach (FTComponent comp in circuit.Components) {
          foreach (FTComponent.ComponentGraphics._c12c_ layer in comp.GraphProps.Layers) {
            layer.reference_x *= circuit._f1ddc_;
            layer.reference_y *= circuit._f1ddc_;
          }
        }
      }

      try {
        if (_f254a_ == "FluidSIM" && FTCompare._f2fc9_(_f13be_, "5.1.0.3") < 0) {
          // For another _f254a_ value older than a fixed version, a level above 6 from
          // circuit._f216d_ makes the load return null.
          int level = circuit._f216d_(_f809_);
          if (level > 6) return null;
        }
      } catch { }

      // set default cylinder parameters
      foreach (FTComponent comp in components) {
        try {
          // Cylinders with _f2a40_ whose dp_ref is below 0.01 get m_cyl, dp_ref, F_stat, v_ref and
          // F_ref. FTConvert methods compute these from the diameters, cylinder number, rod flags
          // and xMax.
          if (comp._f2a40_) {
            double dp_ref = 0;
            comp._f2633_._f2a20_("dp_ref", out dp_ref);
            if (dp_ref < 0.01) {
              double d_piston;
              comp._f2633_._f2a20_("d_piston", out d_piston);
              bool rod_left = comp._f2633_._f2a1f_("rod_left");
              bool rod_right = comp._f2633_._f2a1f_("rod_right");
              double d_rod;
              comp._f2633_._f2a20_("d_rod", out d_rod);
              int cyl_number;
              comp._f2633_._f2a21_("cylNumber", out cyl_number);
              double x_max;
              comp._f2633_._f2a20_("xMax", out x_max);
              double m_cyl = FTConvert._fb9d_(d_piston, d_rod, cyl_number, rod_left, rod_right, x_max);
              comp._f2633_._f2a24_("m_cyl", m_cyl);
              comp._f2633_._f2a24_("dp_ref", FTConvert._fb99_(d_piston));
              comp._f2633_._f2a24_("F_stat", FTConvert._fb9a_(d_piston));
              comp._f2633_._f2a24_("v_ref", FTConvert._fb9b_(d_piston));
              comp._f2633_._f2a24_("F_ref", FTConvert._fb9c_(d_piston));
            }
          }
        } catch { }
      }

      foreach (FTComponent comp in components) {
        try {
          // Connectors with _f2b1e_ set have it cleared and are then passed to _f2b16_ with the
          // circuit resolution.
          foreach (FTConnector con in comp)
            if (con._f2b1e_) {
              con._f2b1e_ = false;
              con._f2b16_(circuit._f1ddc_, false);
            }
        } catch { }
      }

      if (SharedResources._f112b_) {
        // Under SharedResources._f112b_, designation_map rewrites connector designations, the
        // pos_label and label1 to label6 parameters, text parameters and free texts. In text
        // parameters every key is replaced literally, thanks to Regex.Escape. In free texts only
        // "-MM1" is replaced, so "-MM1 start" with "-M5" gives "-M5 start".
        string motor_key = "-MM1";
        string motor_designation = designation_map.ContainsKey(motor_key) ? designation_map[motor_key] : null;
        foreach (FTComponent comp in components) {
          try {
            foreach (FTConnector con in comp)
              if (!string.IsNullOrEmpty(con.designation) && designation_map.ContainsKey(con.designation)) con.designation = designation_map[con.designation];

            if (comp._f2a41_ || comp._f2a44_) {
              string pos_label = comp._f2633_._f2a22_("pos_label");
              if (!string.IsNullOrEmpty(pos_label) && designation_map.ContainsKey(pos_label)) comp._f2633_._f2a24_("pos_label", designation_map[pos_label]);
            } else if (comp._f2a47_) {
              for (int i = 1; i <= 6; i++) {
                string label_key = "label" + i.ToString();
                string label_value = comp._f2633_._f2a22_(label_key);
                if (!string.IsNullOrEmpty(label_value) && designation_map.ContainsKey(label_value)) comp._f2633_._f2a24_(label_key, designation_map[label_value]);
              }
            } else if (comp._f26e5_) {
              if (comp._f2633_.Parameter != null) {
                foreach (_c166_._c167_._c194_ param in comp._f2633_.Parameter.Values) {
                  if (param is _c166_._c167_._c199_) {
                    _c166_._c167_._c199_ text_param = (_c166_._c167_._c199_)param;
                    if (!string.IsNullOrEmpty(text_param._f2df7_)) {
                      foreach (string key in designation_map.Keys) {
                        string replaced = Regex.Replace(text_param._f2df7_, Regex.Escape(key), designation_map[key]);
                        if (text_param._f2df7_ != replaced) text_param._f2df7_ = replaced;
                      }
                    }
                  }
                }
              }
            } else if (comp._f26c6_ == FTObject.ObjectType.Text && !string.IsNullOrEmpty(motor_designation) && comp.GraphProps.text_box != null && !comp.GraphProps.text_box._f278e_ && comp.GraphProps.text_box._f2230_ != null && comp.GraphProps.text_box._f2230_.Length > 0) {
              for (int i = 0; i < comp.GraphProps.text_box._f2230_.Length; i++)
                comp.GraphProps.text_box._f2230_[i] = comp.GraphProps.text_box._f2230_[i].Replace(motor_key, motor_designation);
            }
          } catch { }
        }
      } else if (SharedResources._f258d_ && designation_map != null && designation_map.Count > 0) {
        foreach (FTComponent comp in components) {
          try {
            // Otherwise, with SharedResources._f258d_ set and a non-empty map, attached linked
            // texts whose first linked entry ends with FTConst._f2f9c_ get _f652_ cleared.
            if (comp._f26c6_ == FTObject.ObjectType.Text && comp._f2a75_ != null && comp.GraphProps.text_box != null && comp.GraphProps.text_box._f278e_ && comp.GraphProps.text_box._f2783_ != null && comp.GraphProps.text_box._f2783_.Length > 0 && comp.GraphProps.text_box._f2783_[0].EndsWith(FTConst._f2f9c_))
              comp.GraphProps.text_box._f652_ = false;
          } catch { }
        }
      }

      // The circuit is returned with its changed flag already set, after every pass above has run.
      return circuit;
    }
  }
}
