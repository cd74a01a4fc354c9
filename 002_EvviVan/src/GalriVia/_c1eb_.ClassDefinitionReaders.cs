/*
 * Reads class definitions from XML into component objects. _f3906_ handles one class element: it
 * fills the component returned by _f809_._f2e07_ from the element's attributes, then walks the
 * child elements, recursing for nested classes and passing event handlers, dialog controls and
 * enumerations to the helper readers. All readers share one XmlReader position, and each reading
 * loop stops at the first EndElement it meets. Parameters of an enumeration type are recorded in a
 * per-class enum_mapping. LoadEventHandler and LoadActions later use that map to turn value names
 * in var actions into integers, so those parameters must come before the handlers that use them.
 * Exceptions inside the try blocks are swallowed, which leaves partly filled results behind.
 */
namespace GalriVia {
	public partial class _c1eb_ {
		/// <summary>
		/// Builds one _c16e_ for each "action" element under the current element. If anything
		/// throws, it returns null instead of a partial list, and LoadEventHandler then leaves the
		/// branch as it was (for do, it adds no branch). The loop ends at the first EndElement
		/// read, whichever element that closes.
		/// </summary>
		private System.Collections.Generic.List<_c166_._c167_.FTEventHandler._c16e_> LoadActions(System.Xml.XmlReader input, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int>> enum_mapping) {
			try {
				System.Collections.Generic.List<_c166_._c167_.FTEventHandler._c16e_> result = new System.Collections.Generic.List<_c166_._c167_.FTEventHandler._c16e_>();
				while (input.Read()) {
					if (input.NodeType == System.Xml.XmlNodeType.Element) {
						// "set-layers" elements are not skipped, so the loop steps into them and
						// collects their action elements as if they were direct children. Their
						// closing tag is an EndElement, so it also ends this loop.
						if (input.Name=="action") {

							// Every attribute is read first. The else-if chain below then takes
							// the first non-empty one in a fixed order: play, stop, var, switch,
							// show, show-ref, hide, hide-ref, move, rotate, rotate-ref, scale,
							// color, animate-line, scale-ref. An action that carries two of them
							// yields only the earlier kind.
							var play_sound = _f3775_("play-sound", "");
							var stop_sound = _f3775_("stop-sound", "");
							var var = _f3775_("var", "");
							var _switch = _f3775_("switch", "");

							var show_layers = _f3775_("show-layers", "");
							var hide_layers = _f3775_("hide-layers", "");
							var move_layers = _f3775_("move-layers", "");
							var rotate_layers = _f3775_("rotate-layers", "");
							var scale_layers = _f3775_("scale-layers", "");
							var color_layers = _f3775_("color-layers", "");

							var animate_line_layers = _f3775_("animate-line-layers", "");

							var show_layer_ref = _f3775_("show-layer-ref", "");
							var hide_layer_ref = _f3775_("hide-layer-ref", "");
							var move_layer_ref = _f3775_("move-layer-ref", "");
							var rotate_layer_ref = _f3775_("rotate-layer-ref", "");
							var scale_layer_ref = _f3775_("scale-layer-ref", "");
							
							var move_connectors = _f3775_("move-connectors", "");

							if (!string.IsNullOrEmpty(play_sound)) {
								// A looping sound passes "true" as the third argument; without
								// loop, the one-argument constructor is used.
								if (_f3791_("loop", false))
									result.Add(new _c166_._c167_.FTEventHandler._c16e_(play_sound, _c166_._c167_.FTEventHandler.Action.PlaySound, "true"));
								else
									result.Add(new _c166_._c167_.FTEventHandler._c16e_(play_sound));
							} else if (!string.IsNullOrEmpty(stop_sound)) {
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(stop_sound, _c166_._c167_.FTEventHandler.Action._e19e_, (string)null));
							} else if (!string.IsNullOrEmpty(var)) {
								// The value comes from the _f35e1_ attribute. A non-empty _f35e2_
								// attribute replaces it with "*" plus that text, which marks an
								// expression rather than a literal.
								string vstr = _f3775_(_f35e1_, "");
								string estr = _f3775_(_f35e2_, "");
								if (!string.IsNullOrEmpty(estr)) vstr = "*" + estr;
								// If the variable is an enumeration-typed parameter known to this
								// class, its value name is replaced by the integer as text. For
								// example, {"Open":1} registered under "valve" turns var="valve"
								// with value "Open" into "1". A "*" expression is translated only
								// if the enumeration has that exact key.
								if (enum_mapping.ContainsKey(var) && enum_mapping[var].ContainsKey(vstr)) vstr = enum_mapping[var][vstr].ToString();
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(var, _c166_._c167_.FTEventHandler.Action.Set, vstr));
							} else if (!string.IsNullOrEmpty(_switch)) {
								// The switch target comes from the _f35e3_ attribute and is passed
								// on as text.
								string idstr = _f3775_(_f35e3_, "");
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(_switch, _c166_._c167_.FTEventHandler.Action.Switch, idstr));
							} else if (!string.IsNullOrEmpty(show_layers)) {
								// hide-others defaults to "true" and is passed through as text,
								// without being parsed.
								string hide_others = _f3775_("hide-others", "true");
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(show_layers, _c166_._c167_.FTEventHandler.Action._e1a0_, hide_others));
							} else if (!string.IsNullOrEmpty(show_layer_ref)) {
								string hide_others = _f3775_("hide-others", "true");
								// The "*" prefix is the only thing that sets a reference action
								// apart from the plain layer action with the same Action value.
								// Hide, rotate and scale references use the same convention.
								result.Add(new _c166_._c167_.FTEventHandler._c16e_("*" + show_layer_ref, _c166_._c167_.FTEventHandler.Action._e1a0_, hide_others));
							} else if (!string.IsNullOrEmpty(hide_layers)) {
								string show_others = _f3775_("show-others", "true");
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(hide_layers, _c166_._c167_.FTEventHandler.Action._e19f_, show_others));
							} else if (!string.IsNullOrEmpty(hide_layer_ref)) {
								string show_others = _f3775_("show-others", "true");
								result.Add(new _c166_._c167_.FTEventHandler._c16e_("*" + hide_layer_ref, _c166_._c167_.FTEventHandler.Action._e19f_, show_others));
							} else if (!string.IsNullOrEmpty(move_layers)) {
								// Each number goes through GetNumberOrExpression and the results
								// are joined with ";". With no attributes the value is "0;0;1;1".
								string ofsx = GetNumberOrExpression("offsetX", 0.0);
								string ofsy = GetNumberOrExpression("offsetY", 0.0);
								string mulx = GetNumberOrExpression("multiplierX", 1.0);
								string muly = GetNumberOrExpression("multiplierY", 1.0);
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(move_layers, _c166_._c167_.FTEventHandler.Action._e1a2_, ofsx + ";" + ofsy + ";" + mulx + ";" + muly));
							} else if (!string.IsNullOrEmpty(rotate_layers)) {
								// With no attributes the value is "0;1".
								string rot = GetNumberOrExpression("rotation", 0.0);
								string mul = GetNumberOrExpression("multiplier", 1.0);
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(rotate_layers, _c166_._c167_.FTEventHandler.Action._e1a1_, rot + ";" + mul));
							} else if (!string.IsNullOrEmpty(rotate_layer_ref)) {
								string rot = GetNumberOrExpression("rotation", 0.0);
								string mul = GetNumberOrExpression("multiplier", 1.0);
								result.Add(new _c166_._c167_.FTEventHandler._c16e_("*" + rotate_layer_ref, _c166_._c167_.FTEventHandler.Action._e1a1_, rot + ";" + mul));
							} else if (!string.IsNullOrEmpty(scale_layers)) {
								// With no attributes the value is "1;1;1;1".
								string scalex = GetNumberOrExpression("scaleX", 1.0);
								string scaley = GetNumberOrExpression("scaleY", 1.0);
								string mulx = GetNumberOrExpression("multiplierX", 1.0);
								string muly = GetNumberOrExpression("multiplierY", 1.0);
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(scale_layers, _c166_._c167_.FTEventHandler.Action._e1a3_, scalex + ";" + scaley + ";" + mulx + ";" + muly));
							} else if (!string.IsNullOrEmpty(color_layers)) {
								// Colours default to -1, which passes through unchanged, so an
								// action without colours reads "-1;1;-1;1". A "#" colour becomes
								// its ARGB integer written in decimal.
								string fg = GetColorOrExpression("fg-color", -1.0);
								string fga = GetNumberOrExpression("fg-alpha", 1.0);
								string bg = GetColorOrExpression("bg-color", -1.0);
								string bga = GetNumberOrExpression("bg-alpha", 1.0);
								result.Add(new _c166_._c167_.FTEventHandler._c16e_(color_layers, _c166_._c167_.FTEventHandler.Action._e1a5_, fg + ";" + fga + ";" + bg + ";" + bga));
							} else if (!string.IsNullOrEmpty(animate_line_layers)) {
								string pressure = GetNumberOrExpression("pressure", 0.0);
								string flow = GetNumberOrExpression("flow", 0.0);
								// type is plain text that is never number-parsed, so the joined
								// value mixes numbers and a word, e.g. "0;0;pneumatic;1".
								string type = _f3775_("type", "pneumatic");
								string direction = GetNumberOrExpression("direction", 1.0);

								result.Add(new _c166_._c167_.FTEventHandler._c16e_(animate_line_layers, _c166_._c167_.FTEventHandler.Action._e1a6_, pressure + ";" + flow + ";" + type + ";" + direction));
							} else if (!string.IsNullOrEmpty(scale_layer_ref)) {
								string scalex = GetNumberOrExpression("scaleX", 1.0);
								string scaley = GetNumberOrExpression("scaleY", 1.0);
								string mulx = GetNumberOrExpression("multiplierX", 1.0);
								string muly = GetNumberOrExpression("multiplierY", 1.0);
								result.Add(new _c166_._c167_.FTEventHandler._c16e_("*" + scale_layer_ref, _c166_._c167_.FTEventHandler.Action._e1a3_, scalex + ";" + scaley + ";" + mulx + ";" + muly));
							}
						} else if (input.Name != "set-layers")
							_f3873_();
					} else if (input.NodeType == System.Xml.XmlNodeType.EndElement)
						break;
				}
				// Reached at an EndElement or at the end of the input.
				return result;
			} catch {
			}
			// Any exception while reading throws away the whole list.
			return null;
		}

		/// <summary>
		/// Number from attribute or variable expression
		/// </summary>
		/// <param name="attrib"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private string GetNumberOrExpression(string attrib, double value) {
			// Returns the attribute as a normalised number string or, if it is not a number, as
			// "*" followed by the raw text. The default is formatted with ToString, so 1.0 yields
			// "1".
			string vstr = _f3775_(attrib, value.ToString());
			if (!string.IsNullOrEmpty(vstr)) {
				// Commas become dots before parsing with _f3a_, so "2,5" parses as 2.5 and is
				// written back with val.ToString(). "speed*2" fails to parse and becomes
				// "*speed*2".
				if (double.TryParse(vstr.Replace(",", "."), System.Globalization.NumberStyles.Float, _f3a_, out double val))
					vstr = val.ToString();
				else
					vstr = "*" + vstr;
			}
			// An empty or null value is returned as is, without the "*" marker.
			return vstr;
		}

		/// <summary>
		/// Color from attribute or variable expression
		/// </summary>
		/// <param name="attrib"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private string GetColorOrExpression(string attrib, double value) {
			// A value starting with "#" is read again through _f3792_ as a Color, with Transparent
			// as the fallback, and returned as its ARGB integer in decimal. Anything else,
			// including the default -1, goes to GetNumberOrExpression, which reads the attribute a
			// second time.
			string vstr = _f3775_(attrib, value.ToString());
			if (!string.IsNullOrEmpty(vstr)) {
				if (vstr.StartsWith("#"))
					vstr = _f3792_(attrib, System.Drawing.Color.Transparent).ToArgb().ToString();
				else
					return GetNumberOrExpression(attrib, value);
			}
			return vstr;
		}

		/// <summary>
		/// Builds one FTEventHandler from the current element and appends it to
		/// current_class.EventHandler, creating that list on first use. A self-closing element adds
		/// nothing. The handler is registered before its body is read, so it stays even if the body
		/// yields no branches.
		/// </summary>
		private void LoadEventHandler(System.Xml.XmlReader input, _c166_._c167_ current_class, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int>> enum_mapping) {
			string name = _f3775_(_f3577_, "");
			if (!input.IsEmptyElement) {
				if (current_class.EventHandler == null ) current_class.EventHandler = new System.Collections.Generic.List<_c166_._c167_.FTEventHandler>();
				var eventhnd = new _c166_._c167_.FTEventHandler(name);
				// _f2d42_ holds the branches; each _c170_ gets a condition, then-actions in
				// _f2d40_ and else-actions in _f2d41_. active_action is the branch that the next
				// then or else attaches to.
				eventhnd._f2d42_ = new System.Collections.Generic.List<_c166_._c167_.FTEventHandler._c170_>();
				_c166_._c167_.FTEventHandler._c170_ active_action = null;

				string vars = _f3775_(_f3578_, "");
				// Names are split on comma, semicolon, space and tab without dropping empty
				// entries, so "a, b" gives "a", "" and "b".
				if (!string.IsNullOrEmpty(vars)) eventhnd.vars = new System.Collections.Generic.List<string>(vars.Split(",; \t".ToCharArray()));

				current_class.EventHandler.Add(eventhnd);

				while (input.Read()) {
					if (input.NodeType == System.Xml.XmlNodeType.Element) {
						if (input.Name == "if") {
							if (!input.IsEmptyElement) {
								var cond = new _c166_._c167_.FTEventHandler._c16f_();
								// _f38e6_ receives cond, the reader and enum_mapping, and a branch
								// is created only when it returns true. Otherwise nothing is
								// added, and a later then attaches to the branch that was active
								// before.
								if (_f38e6_(cond, input, enum_mapping)) {
									// A successful if starts a new branch list, which drops
									// branches gathered earlier in this handler, do blocks
									// included. elsif appends to the list instead.
									eventhnd._f2d42_ = new System.Collections.Generic.List<_c166_._c167_.FTEventHandler._c170_>();
									active_action = new _c166_._c167_.FTEventHandler._c170_();
									active_action.condition = cond;
									eventhnd._f2d42_.Add(active_action);
								}
							}
						} else if (input.Name == "elsif") {
							if (!input.IsEmptyElement) {
								var cond = new _c166_._c167_.FTEventHandler._c16f_();
								if (_f38e6_(cond, input, enum_mapping)) {
									active_action = new _c166_._c167_.FTEventHandler._c170_();
									active_action.condition = cond;
									eventhnd._f2d42_.Add(active_action);
								}
							}
						} else if (input.Name == "then") {
							// then needs an active branch; active_action stays null until an if,
							// elsif or do has created one.
							if (!input.IsEmptyElement) {
								var actions = LoadActions(input, enum_mapping);
								// A null list means LoadActions failed, and the branch keeps
								// whatever actions it had.
								if (actions != null)
									active_action._f2d40_ = actions;
							}
						} else if (input.Name == "do") {
							if (!input.IsEmptyElement) {
								var actions = LoadActions(input, enum_mapping);
								if (actions != null) {
									// do adds an unconditional branch. Its condition holds a
									// single _c16d_ built from _f2d3c_.True with null operands,
									// and it is appended after any existing branches.
									var prog_cond = new _c166_._c167_.FTEventHandler._c16f_();
									prog_cond._f2d3f_ = new System.Collections.Generic.List<_c166_._c167_.FTEventHandler._c16d_ >();
									prog_cond._f2d3f_.Add(new _c166_._c167_.FTEventHandler._c16d_(null, _c166_._c167_.FTEventHandler._f2d3c_.True, null));
									active_action = new _c166_._c167_.FTEventHandler._c170_();
									active_action.condition = prog_cond;
									eventhnd._f2d42_.Add(active_action);
									// active_action now points at the do branch, so a following
									// else attaches to it.
									active_action._f2d40_ = actions;
								}
							}
						} else if (input.Name == "else") {
							// else fills _f2d41_ of whichever branch an if, elsif or do created
							// last.
							if (!input.IsEmptyElement) {
								var actions = LoadActions(input, enum_mapping);
								if (actions != null)
									active_action._f2d41_ = actions;
							}
						} else
							_f3873_();
					} else if (input.NodeType == System.Xml.XmlNodeType.EndElement) {
						return;
					}
				}
			}
		}

		/// <summary>
		/// Reads a tree of dialog controls. A group becomes a _c16c_ holding its attributes and a
		/// recursively read child list; a parameter becomes a _c16b_ leaf holding only attributes.
		/// Returns null for a self-closing element, otherwise a list that may be empty. Exceptions
		/// are not caught here.
		/// </summary>
		private System.Collections.Generic.List<_c166_._c167_._c16a_> LoadDialogControls(System.Xml.XmlReader input, _c166_._c167_ current_class) {
			if (!input.IsEmptyElement) {
				var result = new System.Collections.Generic.List<_c166_._c167_._c16a_>();
				while (input.Read()) {
					if (input.NodeType == System.Xml.XmlNodeType.Element) {
						if (input.Name == "group") {
							var group = new _c166_._c167_._c16c_();
							if (input.HasAttributes) {

								// Every attribute is copied by name; reading them moves the reader
								// onto attribute nodes.
								group.attribs = new System.Collections.Generic.Dictionary<string, string>();
								if ( input.MoveToFirstAttribute() ) {
									do {
										group.attribs.Add(input.Name, input.Value);
									} while (input.MoveToNextAttribute());
									// The reader must return to the element node before the
									// IsEmptyElement check below, which is false while it sits on
									// an attribute.
									input.MoveToElement();
								}
							}
							// A self-closing group is dropped. A group with content is added even
							// if its child list comes back empty.
							if (!input.IsEmptyElement) {
								var grp_params = LoadDialogControls(input, current_class);
								if (grp_params != null) {
									group.parameter = grp_params;
									result.Add(group);
								}
							}
						} else if (input.Name == "parameter") {
							// A parameter without attributes is ignored.
							if (input.HasAttributes) {
								var param = new _c166_._c167_._c16b_();
								param.attribs = new System.Collections.Generic.Dictionary<string, string>();
								if (input.MoveToFirstAttribute()) {
									do {
										param.attribs.Add(input.Name, input.Value);
									} while (input.MoveToNextAttribute());
									// The parameter is added only after at least one attribute was
									// copied.
									result.Add(param);
									input.MoveToElement();
								}
							}
						} else {
							_f3873_();
						}
					} else if (input.NodeType == System.Xml.XmlNodeType.EndElement)
						break;
				}
				return result;
			}
			return null;
		}

		/// <summary>
		/// Loads an enumeration from xml file and maps it from textual value to integer
		/// </summary>
		/// <param name="input"></param>
		/// <param name="name">outgoing enumeration name</param>
		/// <returns>mapping of textual values to their integer values</returns>
		private System.Collections.Generic.Dictionary<string, int> LoadEnumeration(System.Xml.XmlReader input, out string name) {
			// Builds a name-to-integer map from the child _f359c_ elements, each giving a name
			// (_f35ef_) and an integer (_f35e1_, default 0). For example, children Off=0 and On=1
			// give {"Off":0,"On":1}. name is set from the element's own _f35ef_ even when the
			// result is null.
			name = null;
			try {
				name = _f3775_(_f35ef_, "");
				if (!input.IsEmptyElement) {
					var map = new System.Collections.Generic.Dictionary<string, int>();
					while (input.Read()) {
						if (input.NodeType == System.Xml.XmlNodeType.Element) {
							if (input.Name == _f359c_) {
								string nameStr = _f3775_(_f35ef_, "");
								int intVal = _f378c_(_f35e1_, 0);
								// A repeated name makes Dictionary.Add throw, and the catch then
								// returns null for the whole enumeration while name stays set.
								map.Add(nameStr, intVal);
							} else
								_f3873_();
						} else if (input.NodeType == System.Xml.XmlNodeType.EndElement)
							break;
					}
					return map;
				}
			} catch {
			}
			// Also reached for a self-closing element.
			return null;
		}

		/// <summary>
		/// Loads one class element into the component that _f809_._f2e07_ returns for its name,
		/// then reads child elements until the closing tag, recursing for nested classes with this
		/// component as parent. enumerations maps type names to value maps, and parent_enum_mapping
		/// carries the parameter enumerations of enclosing classes. The catch swallows everything,
		/// so a failure leaves the component filled up to the failing element.
		/// </summary>
		private void _f3906_(System.Xml.XmlReader input, _c166_._c167_ current_class, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int>> enumerations, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int>> parent_enum_mapping, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> aliases) {
			// Excluded classes are passed to _f3873_ and not loaded.
			if (_f3791_("exclude-from-release-version", false)) {
				_f3873_();
				return;
			}
			try {
				//Attributes
				string element_name = _f3775_(_f35d0_, "");
				// _f35ea_ is the fallback for the class name when _f35d0_ is empty, and it is read
				// again below as display names.
				if (element_name == null || element_name.Length < 1) element_name = _f3775_(_f35ea_, "");
				if (element_name != null && element_name.Length > 0) {
					int ver = _f378c_(_f3598_, 100);
					var component = _f809_._f2e07_(element_name, current_class, ver, true);
					// If the component already has a higher version than this element's (default
					// 100), the element is skipped. For example, an existing 120 against 100 is
					// skipped, while equal versions are loaded.
					if (component.version > ver) { _f3873_(); return; }
					// The text attributes below overwrite fields only when non-empty. The boolean
					// flags, domains and help-id are always reassigned, falling back to their
					// defaults.
					string elname = _f3775_(_f35db_, "");
					if (elname != null && elname.Length > 0) component._f1239_ = elname;

					string comp_title = _f3775_("title", "");
					if (!string.IsNullOrEmpty(comp_title)) component._f2d1d_ = comp_title;

					string letter_id = _f3775_(_f360f_, "");
					if (!string.IsNullOrEmpty(letter_id)) component._f2ae6_ = letter_id;

					string main_id = _f3775_(_f36eb_, "");
					if (!string.IsNullOrEmpty(main_id)) component._f2d20_ = main_id;

					string hk_id = _f3775_(_f3610_, "");
					if ((object)hk_id != null && hk_id.Length > 0) component._fe8a_ = hk_id;

					component._f2b01_ = _f3791_(_f3612_, false);
					component._f2a26_ = _f3791_(_f360d_, false);

					// Using the current _f2d21_ as the default keeps the file version unchanged
					// when the attribute is absent.
					component._f2d21_ = _f378c_("file-version", component._f2d21_);

					component.domains = _f3775_("domains", "PHE");

					component._f2d22_ = _f3775_("help-id", null);

					string display_names = _f3775_(_f35ea_, "");
					if ((object)display_names != null && display_names.Length > 0) {
						component._f2d1e_ = display_names;
						// A match on the whole string wins. Otherwise each space-separated word is
						// looked up: the first hit becomes display_names while that is still
						// empty, and later hits go to alias_display_names. For example, "Valve
						// Pump" with aliases for both words but not for the pair takes "Valve" and
						// adds "Pump" as an alias.
						if (aliases.ContainsKey(display_names)) component.display_names = aliases[display_names];
						else {
							foreach (var name in display_names.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries))
								if (aliases.ContainsKey(name)) {
									if (component.display_names.Count < 1)
										component.display_names = aliases[name];
									else
										component.alias_display_names.Add(aliases[name]);
								}
						}
					}
					// If nothing matched, the alias for the _f35db_ name is used.
					if (component.display_names.Count == 0 && aliases.ContainsKey(elname)) component.display_names = aliases[elname];

					// Copying parent_enum_mapping lets this class register enumeration-typed
					// parameters that nested classes inherit, without those entries leaking back
					// to the parent or to siblings.
					if (!input.IsEmptyElement) {
						//class specific enums
						var enum_mapping = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, int>>(parent_enum_mapping);

						//Values
						while (input.Read()) {
							if (input.NodeType == System.Xml.XmlNodeType.Element) {
								// A nested class gets this class's enum_mapping as it stands when
								// the nested element is reached, so it sees only parameters
								// declared before it.
								if (input.Name == _f35da_)
									_f3906_(input, component, enumerations, enum_mapping, aliases);
								else if (input.Name == _f3570_) {
									string program = _f3775_(_f35d0_, "");
									string gateNum = _f3775_(_f35ea_, "");

									if ((object)program != null && program.Length > 0) {
										// Values are stored as program plus colon plus value; for
										// example, program "A" with gate number "3" stores
										// gate_num "A:3".
										if (int.TryParse(gateNum, out int num))
											component._f2e04_("gate_num", program + ":" + num.ToString());
										// The program itself is stored unless it is "M" and the
										// _f35f5_ attribute contains "label".
										if (program != "M" || !_f3775_(_f35f5_, "").Contains("label")) 
											component._f2e04_(_f35d0_, program);
										string prog_title = _f3775_(_f35f9_, "");
										if (!string.IsNullOrEmpty(prog_title)) component._f2e04_(_f35f9_, program + ":" + prog_title);
										string letter = _f3775_(_f35f7_, "");
										if (!string.IsNullOrEmpty(letter)) component._f2e04_(_f35f7_, program + ":" + letter);
										string main = _f3775_(_f35f6_, "");
										if (!string.IsNullOrEmpty(main)) component._f2e04_(_f35f6_, program + ":" + main);
										string link = _f3775_(_f35f8_, "");
										if (!string.IsNullOrEmpty(link)) component._f2e04_(_f35f8_, program + ":" + link);
										int res_size = _f378c_(_f358b_, 0);
										// Zero sizes and counts are not stored.
										if (res_size != 0) component._f2e04_(_f358b_, program + ":" + res_size.ToString());
										int res_num = _f378c_(_f358c_, 0);
										if (res_num != 0) component._f2e04_(_f358c_, program + ":" + res_num.ToString());
										// Only a disabled warning is stored, as the program plus
										// ":False".
										bool warn_open = _f3791_("warning-open-connector", true);
										if (!warn_open) component._f2e04_("warning-open-connector", program + ":" + warn_open.ToString());
									}
								} else if (input.Name == _f35dc_ || input.Name == _f35dd_ || input.Name == _f35de_ || input.Name == _f35e7_ || input.Name == _f35e8_) {
									// Attributes are read before the name check, so an element
									// without a name is read but otherwise ignored.
									string param_name = _f3775_(_f35d0_, "");
									string eval = _f3775_(_f35ef_, "");
									string label = _f3775_(_f35f1_, "");
									string constraints = _f3775_("constraints", "");
									string help = _f3775_(_f35f2_, "");
									string tool_tip = _f3775_(_f35f3_, "");
									int port = _f378c_(_f35b2_, 0);
									// A present, non-empty _f3560_ attribute selects the
									// AddParameter overloads that take an offline value.
									bool has_offline = !string.IsNullOrEmpty(input.GetAttribute(_f3560_));
									// -1, 0.0 and 1.0 act as "not set" values; each setting below
									// is passed on only when it differs from these.
									int str_length = _f378c_(_f3600_, -1);
									double wait_rand_from = _f376f_(_f3601_, 0.0);
									double wait_rand_to = _f376f_(_f3602_, 1.0);
									bool init_rand = _f3791_("random-at-sim-start", false);
									if ((object)param_name != null && param_name.Length > 0) {
										string eltype = _f3775_(_f3577_, "");
										bool sim_var = _f3791_("sim-var", true);
										bool linked = _f3791_("link", false);
										string param_from = _f3775_(_f3686_, "");
										string param_to = _f3775_(_f3688_, "");
										string ctrl_sync = _f3775_("controller-sync", "");
										string offline_val = _f3775_("offline-val", "");
										string popup = _f3775_("popup", "");
										string var_domains = _f3775_("fs4-domain", "");
										var var_domains_map = new System.Collections.Generic.Dictionary<string, int>();
										// fs4-domain is a space-separated list of domain:integer
										// pairs, e.g. "a:1 b:2" gives {a:1, b:2}. Pairs that don't
										// split into exactly two parts, or whose value is not an
										// integer, are skipped. A repeated domain makes Add throw,
										// and the outer catch then ends this class's load.
										if (!string.IsNullOrEmpty(var_domains)) {
											var pairs = var_domains.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
											if (pairs != null && pairs.Length > 0) {
												foreach (var pair in pairs) {
													var keyval = pair.Split(":".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
													if (keyval != null && keyval.Length == 2) {
														var domain = keyval[0];
														if (int.TryParse(keyval[1], out int domain_value))
															var_domains_map.Add(domain, domain_value);
													}
												}
											}
										}

										_c166_._c167_._c194_ param = null;
										// The type attribute picks the AddParameter overload. A
										// type that is neither built in nor a known enumeration
										// creates no parameter, but the per-name settings below
										// are still applied.
										if (eltype == "Real") {
											if (has_offline)
												param = component.AddParameter(param_name, eval, param_from, param_to, _f376f_(_f35e1_, 0.0), _f376f_(_f35e4_, 0.0), _f376f_(_f35e5_, 0.0), _f376f_(_f3560_, 0.0));
											else
												param = component.AddParameter(param_name, eval, param_from, param_to, _f376f_(_f35e1_, 0.0), _f376f_(_f35e4_, 0.0), _f376f_(_f35e5_, 0.0));
										} else if (eltype == "Integer") {
											if (has_offline)
												param = component.AddParameter(param_name, eval, _f378c_(_f35e1_, 0), _f378c_(_f35e4_, 0), _f378c_(_f35e5_, 0), _f378c_(_f3560_, 0));
											else
												param = component.AddParameter(param_name, eval, _f378c_(_f35e1_, 0), _f378c_(_f35e4_, 0), _f378c_(_f35e5_, 0));
										} else if (eltype == "String") {
											if (has_offline)
												param = component.AddParameter(param_name, eval, _f3775_(_f35e1_, ""), _f3775_(_f3560_, ""));
											else
												param = component.AddParameter(param_name, eval, _f3775_(_f35e1_, ""));
										} else if (eltype == "Boolean") {
											if (has_offline)
												param = component.AddParameter(param_name, eval, _f3791_(_f35e1_, false), _f3791_(_f3560_, false));
											else
												param = component.AddParameter(param_name, eval, _f3791_(_f35e1_, false));
										} else if (enumerations.ContainsKey(eltype)) {
											string valstr = _f3775_(_f35e1_, "");
											string offlstr = _f3775_(_f3560_, "");
											// A value name missing from the enumeration maps to 0,
											// and the two middle arguments are fixed at 0. For
											// example, "On" in {Off:0, On:1} stores 1.
											int value = enumerations[eltype].ContainsKey(valstr) ? enumerations[eltype][valstr] : 0;
											int offval = enumerations[eltype].ContainsKey(offlstr) ? enumerations[eltype][offlstr] : 0;

											if (has_offline)
												param = component.AddParameter(param_name, eval, value, 0, 0, offval);
											else
												param = component.AddParameter(param_name, eval, value, 0, 0);
											// Registering the enumeration lets var actions in this
											// class and its nested classes translate value names.
											// If a name is registered twice, the first
											// registration is kept.
											if (!enum_mapping.ContainsKey(param_name)) enum_mapping.Add(param_name, enumerations[eltype]);
										}

										// These settings are keyed by parameter name and do not
										// depend on param having been created.
										if (var_domains_map.Count > 0) component._f2de4_(param_name, var_domains_map);

										// input.Name passes on which of the five parameter element
										// kinds declared this parameter.
										component._f2dd9_(param_name, input.Name, sim_var, linked);
										if (str_length >= 0) component._f2de5_(param_name, str_length);
										if (wait_rand_from > 0.0) component._f2de6_(param_name, wait_rand_from);
										if (wait_rand_to != 1.0) component._f2de8_(param_name, wait_rand_to);
										if (init_rand) component._f2de7_(param_name);
										//Display
										if (param != null) {
											if (!string.IsNullOrEmpty(label)) param.display_name = label;
											if (!string.IsNullOrEmpty(constraints)) param.constraints = constraints;
											if (!string.IsNullOrEmpty(help)) param._f2d7f_ = help;
											if (!string.IsNullOrEmpty(tool_tip)) param._f2d7e_ = tool_tip;
											if (port > 0) param._f8d2_ = port;
											if (!string.IsNullOrEmpty(ctrl_sync)) param._f2d8a_ = ctrl_sync;
											if (!string.IsNullOrEmpty(offline_val)) param._f2d81_ = offline_val;
											if (!string.IsNullOrEmpty(popup)) param.popup = popup;
										}
									}
								} else if (input.Name == "value-display") {
									// value-display entries accumulate in a list that is created
									// on first use.
									if (component._f2d27_ == null) component._f2d27_ = new System.Collections.Generic.List<_c166_._c167_._c168_>();
									var vd = new _c166_._c167_._c168_();
									vd.param = _f3775_("param", "");
									vd._f2ac0_ = _f376f_("rel-x", 0.0);
									vd._f2ac1_ = _f376f_("rel-y", 0.0);
									vd._f278c_ = _f3796_("adj-h", FTComponent.ComponentGraphics._f273a_.Center);
									vd._f278d_ = _f3797_("adj-v", FTComponent.ComponentGraphics._f273b_.Center);
									vd.size = _f376f_("size", 10.0);
									vd._f296_ = _f3791_("edit-mode", false);
									vd._f203a_ = _f3791_("sim-mode", true);
									vd.printer = _f3791_("printer", false);
									vd.decimals = _f378c_("decimals", -1);
									vd._f26aa_ = _f3791_("abs-val", false);
									vd._f2d25_ = _f3791_("solid-bg", false);
									vd.suffix = _f3775_("suffix", "");
									vd.condition = _f3775_("condition", "");
									string unit = _f3775_("unit-pos", "right");
									// "right" or any unknown unit-pos leaves _f2d26_ unchanged.
									if (unit == "left") vd._f2d26_ = 4;
									if (unit == "above") vd._f2d26_ = 8;
									if (unit == "below") vd._f2d26_ = 2;
									string stringFormat = _f3775_("format", "");
									// A recognised format overrides decimals with a negative code.
									// "hex" and "Hex"/"HEX" give different codes because the
									// comparison is case-sensitive.
									if (stringFormat == "time-seconds") vd.decimals = -30;
									if (stringFormat == "hex") vd.decimals = -40;
									if (stringFormat == "Hex" || stringFormat == "HEX") vd.decimals = -41;
									component._f2d27_.Add(vd);
								} else if (input.Name == "flow-dir-display") {
									// Each flow-dir-display replaces the previous one.
									// voltage-delta-connectors and galvanic-cluster entries
									// accumulate, while voltage-potential-connectors keeps only
									// the last value.
									component._f2d28_ = new _c166_._c167_._c169_();
									component._f2d28_.dist = _f376f_("dist", 10.0);
									component._f2d28_.pos = _f376f_("pos", 1.0);
									component._f2d28_.length = _f376f_("length", 16.0);
									component._f2d28_._f296_ = _f3791_("edit-mode", false);
									component._f2d28_._f203a_ = _f3791_("sim-mode", true);
								} else if (input.Name == "voltage-potential-connectors")
									component._f2d29_ = _f3775_("idents", null);
								else if (input.Name == "voltage-delta-connectors") {
									if (component._f2d2a_ == null) component._f2d2a_ = new System.Collections.Generic.List<string>();
									component._f2d2a_.Add(_f3775_("idents", ""));
								} else if (input.Name == "galvanic-cluster") {
									if (component._f2d2b_ == null) component._f2d2b_ = new System.Collections.Generic.List<string>();
									component._f2d2b_.Add(_f3775_("idents", ""));
								} else if (input.Name == "VAR") {
									string vartype = _f3775_(_f35ef_, "");
									// A VAR with an empty _f35ef_ is skipped. "picture" sets
									// _f2d1f_, but only from a non-empty _f35e1_. Any other name
									// stores a typed value.
									if (string.IsNullOrEmpty(vartype)) { // usual class var
										continue;
									} else if (vartype == "picture") { // uri to picture to use
										string uri_pic = _f3775_(_f35e1_, "");
										if ((object)uri_pic == null || uri_pic.Length <= 0) continue;
										component._f2d1f_ = uri_pic;
										continue;
									} else { // other vars used in class code
										// A failed int.Parse or bool.Parse is caught here, so only
										// this variable is lost, not the rest of the class. Types
										// other than String, Integer and Boolean store nothing.
										try {
											string eltype = _f3775_(_f3577_, "");
											string vartvalue = _f3775_(_f35e1_, "");
											if (eltype == "String")
												component._f2e03_(vartype, vartvalue);
											else if (eltype == "Integer")
												component._f2e05_(vartype, int.Parse(vartvalue));
											else if (eltype == "Boolean")
												component._f2e06_(vartype, bool.Parse(vartvalue));
										} catch {
											continue;
										}
										continue;
									}
								} else if (input.Name == "facet") {
									string vartype = _f3775_(_f35ef_, "");
									string slot = _f3775_("slot", "");

									// The stored key joins slot and name, e.g. slot "2" and name
									// "color" give "2:color", so each slot keeps its own value
									// under the same name.
									if (vartype == null || slot == null) { // usual class var
										continue;
									} else { // other vars used in class code
										try {
											string eltype = _f3775_(_f3577_, "");
											string vartvalue = _f3775_(_f35e1_, "");
											if( eltype == "String")	component._f2e03_(slot + ":" + vartype, vartvalue);	else if( eltype == "Integer") component._f2e05_(slot + ":" + vartype, int.Parse(vartvalue));	else if( eltype == "Boolean") component._f2e06_(slot + ":" + vartype, bool.Parse(vartvalue));
										} catch {
											continue;
										}
										continue;
									}
								} else if (input.Name == "eventhandler") {
									// The handler sees enum_mapping as filled so far, so only
									// enumeration-typed parameters declared earlier in this class
									// or its ancestors get their value names translated.
									LoadEventHandler(input, component, enum_mapping);
								} else if (input.Name == "dialog-controls")
									component._f2d2c_ = LoadDialogControls(input, component);
								else if (input.Name == "dialog-controls-failure")
									component._f2d2e_ = LoadDialogControls(input, component);
								else
									_f3873_();
							} else if (input.NodeType == System.Xml.XmlNodeType.EndElement)
								break;
						}
					}
				}
			} catch {
			}
		}
	}
}
