/*
 * Writes a tree of _c1f3_ nodes as nested XML and prepares that tree beforehand. _f38d3_ walks the
 * tree depth-first. Each node not named "root" becomes an element holding its own attributes, one
 * child element per qualifying variable followed by that variable's facets, optional event
 * handlers derived from a switch slot, and then its children's elements. _f38df_ works bottom-up
 * and copies variables that every child shares into the parent's list. _f38e0_ works bottom-up and
 * prunes variables listed in _f38cf_ or whose names start with "con_descr". _f38d3_ writes
 * whatever _f3924_ holds when it is called.
 */
using System;
using System.Text;
using System.Collections.Generic;
using GalriVia;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;
using System.Xml;
using System.Drawing;
using System.Security.Cryptography;
using System.Resources;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.Serialization.Formatters.Binary;
using System.Globalization;


namespace GalriVia
{
    public partial class _c1eb_
    {
        public delegate string ShowValidationMessagesDelegate(_c1eb_ xml, string filename);
        public delegate string AskForPasswordDelegate(_c1eb_ xml, string filename);
        /// <summary>
        /// Callback signature taking a file name, a width, a height and a BackgroundWorker, and
        /// returning a Bitmap.
        /// </summary>
        public delegate Bitmap GetBitmapFromFileDelegate(string filename, int w, int h, BackgroundWorker _f2398_);

        private partial class _c1f3_
        {
            /// <summary>
            /// Writes this node and, recursively, all its children to the open XmlWriter. The
            /// caller owns the writer and must have it positioned where this node's element may
            /// start.
            /// </summary>
            public void _f38d3_(XmlWriter output)
            {
                // Built with useUserOverride false from the en-US culture, so every Real value is
                // written with '.' as the decimal separator whatever the machine's locale; 0.5 is
                // written as "0.5".
                NumberFormatInfo float_format = new CultureInfo("en-US", false).NumberFormat;

                // The node named "root" writes no element and none of its own variables; only its
                // children's elements are written, directly into the caller's current element.
                if (name != "root")
                {
                    // These locals gather switch information while the loop below visits every
                    // variable. They are read only after the loop, so the order of the variables
                    // in _f3924_ does not decide which handlers get written.
                    System.Collections.Generic.Dictionary<string, string> picture_switchstate_dict = new System.Collections.Generic.Dictionary<string, string>();
                    Dictionary<string, int> switchstate_value_dict = new Dictionary<string, int>();
                    string switch_slot_name = null;
                    bool switch_user = false;
                    bool touch_switch = false;
                    string active_value_text = null;
                    string play_sound = null;
                    // This element stays open until the end of the method, after the children are
                    // written, so child nodes nest inside it.
                    output.WriteStartElement(_c1eb_._f35da_ /* "element" */, null);
                    output.WriteAttributeString(_c1eb_._f35d0_ /* "name" */, null, this.name);
                    // _f13b9_ and _f1239_ are written only when non-null and non-empty; otherwise
                    // the attribute is left out entirely.
                    if (this._f13b9_ != null && this._f13b9_.Length > 0)
                    {
                        output.WriteAttributeString(_c1eb_._f35ea_, null, this._f13b9_);
                    }
                    if (this._f1239_ != null && this._f1239_.Length > 0)
                    {
                        output.WriteAttributeString(_c1eb_._f35db_ /* "alias" */, null, this._f1239_);
                    }
                    foreach (_c1b2_._c1b3_._c1b4_ variable in this._f3924_)
                    {

                        // Only the variable named "picture" clears this flag, and the flag reaches
                        // the output only through the STRING case.
                        bool is_sim_var = true; //sim-var
                        // Variables whose names end in _MIN, _MAX, _FEST or _RESET get no element
                        // of their own. _MIN and _MAX siblings are folded into their base FLOAT
                        // variable as min and max attributes, and a _RESET sibling only changes
                        // the base variable's kind.
                        if (
                            !variable.name.EndsWith("_MIN")
                            && !variable.name.EndsWith("_MAX")
                            && !variable.name.EndsWith("_FEST")
                            && !variable.name.EndsWith("_RESET")
                        )
                        {
                            string kind = "VAR";
                            // A variable without a MoName attribute keeps the kind "VAR". With
                            // MoName, later tests override earlier ones: "output", then _f35dc_ if
                            // listed in all_mo_params, then _f35dd_ if listed in all_mo_const,
                            // then _f35e7_ if a sibling named NAME_RESET exists.
                            if (variable._f199f_("MoName") != null)
                            {
                                kind = "output";
                                _c1b2_._c1b3_._c1b4_ params_group = _f2e02_("all_mo_params");
                                if (params_group != null)
                                {
                                    foreach (string name in params_group._f2dfc_)
                                    {
                                        if (name == variable.name)
                                        {
                                            kind = _c1eb_._f35dc_;
                                            break;
                                        }
                                    }
                                }
                                _c1b2_._c1b3_._c1b4_ all_mo_const = _f2e02_("all_mo_const");
                                if (all_mo_const != null)
                                {
                                    foreach (string name in all_mo_const._f2dfc_)
                                    {
                                        if (name == variable.name)
                                        {
                                            kind = _c1eb_._f35dd_;
                                            break;
                                        }
                                    }
                                }
                                foreach (_c1b2_._c1b3_._c1b4_ other in this._f3924_)
                                {
                                    if (other.name == variable.name + "_RESET")
                                    {
                                        kind = _c1eb_._f35e7_;
                                        break;
                                    }
                                }
                            }
                            // Any non-null VALUECLASS forces kind _f35e7_, which overrides the
                            // MoName tests above. The value class of a variable named PRESSURE is
                            // ignored, so PRESSURE keeps its earlier kind and gets no values
                            // attribute.
                            string valueclass = variable._f199f_("VALUECLASS");
                            if (variable.name == "PRESSURE") valueclass = null;
                            if (valueclass != null) kind = _c1eb_._f35e7_;

                            // Each entry of the MoGateMapping list becomes its own element with a
                            // 1-based index. For example, the list ["A","B"] yields two elements
                            // with indexes "1" and "2", and both have _f35f5_ and compat-outputs
                            // set to "-1".
                            if (variable.name == "MoGateMapping")
                            {
                                for (int i = 0; i < variable._f2dfc_.Count; i++)
                                {
                                    output.WriteStartElement(_c1eb_._f3570_ /* "gate" */, null);
                                    output.WriteAttributeString(_c1eb_._f35d0_ /* "name" */, null, (string)variable._f2dfc_[i]);
                                    output.WriteAttributeString(_c1eb_._f35ea_, null, string.Format("{0:D}", i + 1));
                                    output.WriteAttributeString(_c1eb_._f35f5_, null, "-1");
                                    output.WriteAttributeString("compat-outputs", null, "-1");
                                    output.WriteEndElement();
                                }
                            }
                            else if (variable.name == "MoLabelMapping")
                            {
                                for (int i = 0; i < variable._f2dfc_.Count; i++)
                                {
                                    output.WriteStartElement(_c1eb_._f3570_ /* "gate" */, null);
                                    output.WriteAttributeString(_c1eb_._f35d0_ /* "name" */, null, (string)variable._f2dfc_[i]);
                                    output.WriteAttributeString(_c1eb_._f35ea_, null, string.Format("{0:D}", i + 1));
                                    output.WriteAttributeString(_c1eb_._f35f5_, null, string.Format("{0:D}-label", _f199e_("label_type")));
                                    // The compat-outputs attribute is written only when the
                                    // label_comp count is positive. Its entries are joined by
                                    // single spaces with no trailing space, so a count of 3 yields
                                    // three values separated by two spaces.
                                    int compat_index_count = _f38d1_("label_comp");
                                    if (compat_index_count > 0)
                                    {
                                        StringBuilder sb = new StringBuilder(compat_index_count * 20);
                                        for (int k = 0; k < compat_index_count; k++)
                                        {
                                            sb.AppendFormat("{0:D}", _f199e_("label_comp", k));
                                            if (k < compat_index_count - 1) sb.Append(" ");
                                        }
                                        output.WriteAttributeString("compat-outputs", null, sb.ToString());
                                    }
                                    output.WriteEndElement();
                                }

                            }
                            else if (variable._f310f_())
                            {
                                string mo_name = variable._f199f_("MoName");
                                // The picture variable is always written as kind _f35dc_ under its
                                // own name, whether or not it has a MoName.
                                if (variable.name == "picture")
                                {
                                    kind = _c1eb_._f35dc_;
                                    is_sim_var = false;
                                    mo_name = variable.name;
                                }
                                // The element name is fixed here from kind. The name attribute is
                                // written only when a MoName exists or the variable is the
                                // picture.
                                output.WriteStartElement(kind, null);
                                if (mo_name == null) kind = "VAR";

                                if (mo_name != null) output.WriteAttributeString(_c1eb_._f35d0_ /* "name" */, null, mo_name);

                                output.WriteAttributeString(_c1eb_._f35ef_ /* "slot" */, null, variable.name);
                                switch (variable.type)
                                {
                                    case _c1b2_._c1b3_._c1b4_._f310e_.INT:
                                        output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Integer");
                                        output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, variable._f2dfd_.ToString());
                                        break;
                                    case _c1b2_._c1b3_._c1b4_._f310e_.FLOAT:
                                        output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Real");
                                        output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, string.Format(float_format, "{0:G}", variable._f2dfe_));
                                        // The whole node list is searched for sibling NAME_MIN and
                                        // NAME_MAX variables, and the first match of each supplies
                                        // the attribute. A missing sibling means that attribute is
                                        // simply left out.
                                        foreach (_c1b2_._c1b3_._c1b4_ other in this._f3924_)
                                        {
                                            if (other.name == variable.name + "_MIN")
                                            {
                                                output.WriteAttributeString(_c1eb_._f35e4_ /* "min" */, null, string.Format(float_format, "{0:G}", other._f2dfe_));
                                                break;
                                            }
                                        }
                                        foreach (_c1b2_._c1b3_._c1b4_ other in this._f3924_)
                                        {
                                            if (other.name == variable.name + "_MAX")
                                            {
                                                output.WriteAttributeString(_c1eb_._f35e5_ /* "max" */, null, string.Format(float_format, "{0:G}", other._f2dfe_));
                                                break;
                                            }
                                        }
                                        break;
                                    case _c1b2_._c1b3_._c1b4_._f310e_.BOOLEAN:
                                        output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Boolean");
                                        output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, variable._f2e00_.ToString());
                                        // Remembered for the handler block after the loop, where
                                        // it chooses between a toggle (else branch) and a
                                        // press-and-release pair of MouseDown and MouseUp
                                        // handlers.
                                        if (variable.name == "touch_switch") touch_switch = variable._f2e00_;
                                        break;
                                    case _c1b2_._c1b3_._c1b4_._f310e_.STRING:
                                        StringBuilder sb_symbol = new StringBuilder(variable._f2dfc_.Count * 20);
                                        int i;
                                        // List values are joined with commas, so ["A","B"] becomes
                                        // "A,B". An empty list gives an empty value.
                                        for (i = 0; i < variable._f2dfc_.Count; i++)
                                        {
                                            sb_symbol.Append((string)variable._f2dfc_[i]);
                                            if (i < variable._f2dfc_.Count - 1) sb_symbol.Append(",");
                                        }
                                        // These texts are captured before any OPEN/CLOSED value is
                                        // replaced by Active/Inactive below. The raw ACTIVE_VALUE
                                        // text, such as "OPEN", is later looked up in
                                        // switchstate_value_dict.
                                        if (variable.name == "ACTIVE_VALUE") active_value_text = sb_symbol.ToString();
                                        if (variable.name == "switch_sound") play_sound = sb_symbol.ToString();
                                        bool slot_range_error = false;
                                        // The RESET attribute becomes the display attribute,
                                        // translated to Active/Inactive when it names one of the
                                        // mapped tokens. It is written only in Mode class.
                                        string value_name = variable._f199f_("RESET");
                                        StringBuilder symbol_domain_builder = new StringBuilder();  // "name:value" pairs delimited by " ", e.g. "CLOSED:0 OPEN:1"

                                        foreach (_c1b2_._c1b3_._c1b4_ other in this._f3924_)
                                        {
                                            // The first SWITCH_SLOT sibling whose first list entry
                                            // names this variable ties the variable to a switch.
                                            // The variable's MoName then becomes the slot used in
                                            // the event handlers, and if there is no MoName the
                                            // slot stays null and no handlers are written.
                                            if (other.name == "SWITCH_SLOT" && (string)other._f2dfc_[0] == variable.name)   // symb. variable corresponding switch was found
                                            {
                                                switch_slot_name = mo_name;
                                                switch_user = other._f19a0_("USER_SWITCH");
                                                if (!string.IsNullOrEmpty(valueclass) && valueclass.Length > 0)   // look for picture domains to map
                                                {
                                                    // Splitting with RemoveEmptyEntries makes repeated
                                                    // spaces harmless: "OPEN  CLOSED" still gives two
                                                    // tokens. Any count other than two skips the
                                                    // mapping, and the class stays String.
                                                    string[] range_name = valueclass.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                    if (range_name.Length == 2)
                                                    {
                                                        // The Mode flag stays true only if both tokens are
                                                        // OPEN or CLOSED. A token that is neither clears it
                                                        // for good, though a valid token in the pair is
                                                        // still mapped and recorded.
                                                        slot_range_error = true;
                                                        foreach (string name in range_name)
                                                        {
                                                            if (name != "OPEN" && name != "CLOSED") slot_range_error = false;
                                                            else
                                                            {
                                                                // By default OPEN maps to 0 and CLOSED to 1. A facet
                                                                // whose name parses as an integer and whose first
                                                                // value equals the token overrides this. For
                                                                // example, a facet named "1" holding "OPEN" makes
                                                                // OPEN 1, and so "Active".
                                                                int value = name == "OPEN" ? 0 : 1;
                                                                int value2;
                                                                foreach (_c1b2_._c1b3_._c1b4_._c1b5_ x in variable._f3110_)
                                                                {
                                                                    if (x._f2dfc_[0] is string && (string)x._f2dfc_[0] == name && int.TryParse(x.name, out value2))
                                                                    {
                                                                        value = value2;
                                                                        break;
                                                                    }
                                                                }
                                                                // Only 0 maps to "Inactive"; any other value, such
                                                                // as 2 from a facet named "2", maps to "Active".
                                                                string state_name = value == 0 ? "Inactive" : "Active";
                                                                switchstate_value_dict.Add(name, value);
                                                                // Builds the domain text, e.g. "OPEN:0 CLOSED:1 "
                                                                // before the trailing space is trimmed when it is
                                                                // written.
                                                                symbol_domain_builder.Append(name + ":" + value.ToString() + " ");
                                                                // The written value is swapped for the state name
                                                                // only on an exact match, so a comma-joined
                                                                // multi-value text never matches a token.
                                                                if (sb_symbol.ToString() == name)
                                                                    sb_symbol = new StringBuilder(state_name);
                                                                if (value_name == name)
                                                                    value_name = state_name;
                                                                // A PICTURE_OPEN or PICTURE_CLOSED attribute is
                                                                // filed under its state name, Active or Inactive, so
                                                                // the handlers can switch the picture.
                                                                string picture_filename = variable._f199f_("PICTURE_" + name);
                                                                if (!string.IsNullOrEmpty(picture_filename))
                                                                {
                                                                    picture_switchstate_dict.Add(state_name, picture_filename);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        // Mode class is used only when a SWITCH_SLOT matched and
                                        // both value-class tokens were OPEN/CLOSED; in every other
                                        // case the class is String.
                                        output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, slot_range_error ? "Mode" : "String");
                                        output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, sb_symbol.ToString());
                                        if (valueclass != null) output.WriteAttributeString(_c1eb_._f35f4_ /* "values" */, null, valueclass);
                                        if (slot_range_error)
                                        {
                                            if (!string.IsNullOrEmpty(value_name))
                                                output.WriteAttributeString(_c1eb_._f3560_ /* "display" */, null, value_name);
                                            string symbol_domain = symbol_domain_builder.ToString().TrimEnd(' ');
                                            output.WriteAttributeString("fs4-domain", null, symbol_domain);
                                        }
                                        if (!is_sim_var)
                                            output.WriteAttributeString("sim-var", null, false.ToString());
                                        break;
                                    case _c1b2_._c1b3_._c1b4_._f310e_.SYMBOL:
                                        output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Symbol");
                                        StringBuilder sb_symbol1 = new StringBuilder(variable._f2dfc_.Count * 20);
                                        for (int j = 0; j < variable._f2dfc_.Count; j++)
                                        {
                                            sb_symbol1.Append((string)variable._f2dfc_[j]);
                                            if (j < variable._f2dfc_.Count - 1) sb_symbol1.Append(",");
                                        }
                                        output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, sb_symbol1.ToString());
                                        break;
                                }
                                output.WriteEndElement(); /* kind */

                                // Facets are written as sibling elements after the variable's
                                // element is closed, not nested inside it. A STRING facet repeats
                                // its parent variable's value class.
                                if (variable._f3110_ != null)
                                {
                                    foreach (_c1b2_._c1b3_._c1b4_._c1b5_ facet in variable._f3110_)
                                    {
                                        output.WriteStartElement("facet", null);
                                        output.WriteAttributeString(_c1eb_._f35ef_ /* "slot" */, null, facet.name);
                                        output.WriteAttributeString("slot", null, variable.name);
                                        switch (facet.type)
                                        {
                                            case _c1b2_._c1b3_._c1b4_._f310e_.INT:
                                                output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Integer");
                                                output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, facet._f2dfd_.ToString());
                                                break;
                                            case _c1b2_._c1b3_._c1b4_._f310e_.FLOAT:
                                                output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Real");
                                                output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, string.Format(float_format, "{0:G}", facet._f2dfe_));
                                                break;
                                            case _c1b2_._c1b3_._c1b4_._f310e_.BOOLEAN:
                                                output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Boolean");
                                                output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, facet._f2e00_.ToString());
                                                break;
                                            case _c1b2_._c1b3_._c1b4_._f310e_.STRING:
                                                output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "String");
                                                StringBuilder sb_symbol2 = new StringBuilder(facet._f2dfc_.Count * 20);
                                                for (int j = 0; j < facet._f2dfc_.Count; j++)
                                                {
                                                    sb_symbol2.Append((string)facet._f2dfc_[j]);
                                                    if (j < facet._f2dfc_.Count - 1) sb_symbol2.Append(",");
                                                }
                                                output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, sb_symbol2.ToString());
                                                if (valueclass != null) output.WriteAttributeString(_c1eb_._f35f4_ /* "values" */, null, valueclass);
                                                break;
                                            case _c1b2_._c1b3_._c1b4_._f310e_.SYMBOL:
                                                output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "Symbol");
                                                StringBuilder sb_symbol3 = new StringBuilder(facet._f2dfc_.Count * 20);
                                                for (int j = 0; j < facet._f2dfc_.Count; j++)
                                                {
                                                    sb_symbol3.Append((string)facet._f2dfc_[j]);
                                                    if (j < facet._f2dfc_.Count - 1) sb_symbol3.Append(",");
                                                }
                                                output.WriteAttributeString(_c1eb_._f35e1_ /* "value" */, null, sb_symbol3.ToString());
                                                break;
                                        }
                                        output.WriteEndElement();
                                    }
                                }
                            } // variable._f310f_()
                        } //if (!variable.name.EndsWith("_MIN") && ...  
                    } //foreach
                    // Handlers are written only when a switch slot with a MoName was found and at
                    // least one OPEN/CLOSED token was mapped.
                    if (switch_slot_name != null && switchstate_value_dict.Count > 0)
                    {
                        // On MouseDown, an Inactive slot becomes Active, and the Active picture,
                        // arrow state and sound are set. The else branch, written only for
                        // non-touch switches, sets everything back to Inactive, so a click toggles
                        // the switch.
                        if (switch_user)    // add left click mouseDown handler
                        {
                            output.WriteStartElement("eventhandler");
                            output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "MouseDown");
                            output.WriteStartElement("if");
                            output.WriteStartElement("equal");
                            output.WriteAttributeString("var", switch_slot_name);
                            output.WriteAttributeString("value", "Inactive");
                            output.WriteEndElement();
                            output.WriteEndElement();
                            output.WriteStartElement("then");

                            output.WriteStartElement("action");
                            output.WriteAttributeString("var", switch_slot_name);
                            output.WriteAttributeString("value", "Active");
                            output.WriteEndElement();

                            if (picture_switchstate_dict.ContainsKey("Active"))
                            {
                                output.WriteStartElement("action");
                                output.WriteAttributeString("var", "picture");
                                output.WriteAttributeString("value", picture_switchstate_dict["Active"]);
                                output.WriteEndElement();
                            }
                            // The arrow attribute is the text of bool.ToString(), "True" or
                            // "False". In the Active branch it is "True" when the ACTIVE_VALUE
                            // token maps to 1. With the default mapping, an ACTIVE_VALUE of "OPEN"
                            // (mapped to 0) gives "False".
                            if (active_value_text != null && switchstate_value_dict.ContainsKey(active_value_text))
                            {
                                output.WriteStartElement("action");
                                output.WriteAttributeString("var", "active-arrow");
                                output.WriteAttributeString("value", (switchstate_value_dict[active_value_text] == 1).ToString());
                                output.WriteEndElement();
                            }
                            if (play_sound != null)
                            {
                                output.WriteStartElement("action");
                                output.WriteAttributeString("play-sound", play_sound);
                                output.WriteEndElement();
                            }
                            output.WriteEndElement();   // then
                            if (!touch_switch)     // add else branch
                            {
                                output.WriteStartElement("else");
                                output.WriteStartElement("action");
                                output.WriteAttributeString("var", switch_slot_name);
                                output.WriteAttributeString("value", "Inactive");
                                output.WriteEndElement();
                                if (picture_switchstate_dict.ContainsKey("Inactive"))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "picture");
                                    output.WriteAttributeString("value", picture_switchstate_dict["Inactive"]);
                                    output.WriteEndElement();
                                }
                                if (active_value_text != null && switchstate_value_dict.ContainsKey(active_value_text))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "active-arrow");
                                    output.WriteAttributeString("value", (switchstate_value_dict[active_value_text] == 0).ToString());
                                    output.WriteEndElement();
                                }
                                if (play_sound != null)
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("play-sound", play_sound);
                                    output.WriteEndElement();
                                }
                                output.WriteEndElement();
                            } // if (!touch_switch)
                            // Closes the MouseDown eventhandler; the if condition and its then and
                            // else branches are written as siblings inside it.
                            output.WriteEndElement();
                            // A touch switch has no else branch. This MouseUp handler sets an
                            // Active slot back to Inactive, so the switch is Active only while
                            // pressed.
                            if (touch_switch)           // mouse up event handler to switch state back to "Inactive" again
                            {
                                output.WriteStartElement("eventhandler");
                                output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "MouseUp");

                                output.WriteStartElement("if");
                                output.WriteStartElement("equal");
                                output.WriteAttributeString("var", switch_slot_name);
                                output.WriteAttributeString("value", "Active");
                                output.WriteEndElement();
                                output.WriteEndElement();

                                output.WriteStartElement("then");

                                output.WriteStartElement("action");
                                output.WriteAttributeString("var", switch_slot_name);
                                output.WriteAttributeString("value", "Inactive");
                                output.WriteEndElement();

                                if (picture_switchstate_dict.ContainsKey("Inactive"))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "picture");
                                    output.WriteAttributeString("value", picture_switchstate_dict["Inactive"]);
                                    output.WriteEndElement();
                                }
                                if (active_value_text != null && switchstate_value_dict.ContainsKey(active_value_text))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "active-arrow");
                                    output.WriteAttributeString("value", (switchstate_value_dict[active_value_text] == 0).ToString());
                                    output.WriteEndElement();
                                }

                                if (play_sound != null)
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("play-sound", play_sound);
                                    output.WriteEndElement();
                                }
                                output.WriteEndElement();   // then - element of end mouse event handler
                                output.WriteEndElement();
                            } // if touch switch
                        } // if switch user
                        // A slot named "mode" also gets a ValueChanged handler that keeps the
                        // picture, arrow and sound in step with the slot's current state. Its
                        // picture actions are written only when both an Active and an Inactive
                        // picture exist.
                        if (switch_slot_name == "mode")   // add a mode valve state set event handler
                        {
                            output.WriteStartElement("eventhandler");
                            output.WriteAttributeString(_c1eb_._f3577_ /* "class" */, null, "ValueChanged");
                            {
                                output.WriteStartElement("if");
                                {
                                    output.WriteStartElement("equal");
                                    output.WriteAttributeString("var", switch_slot_name);
                                    output.WriteAttributeString("value", "Inactive");
                                    output.WriteEndElement();
                                }
                                output.WriteEndElement();

                                output.WriteStartElement("then");
                                if (picture_switchstate_dict.ContainsKey("Inactive") && picture_switchstate_dict.ContainsKey("Active"))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "picture");
                                    output.WriteAttributeString("value", picture_switchstate_dict["Inactive"]);
                                    output.WriteEndElement();
                                }
                                if (active_value_text != null && switchstate_value_dict.ContainsKey(active_value_text))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "active-arrow");
                                    output.WriteAttributeString("value", (switchstate_value_dict[active_value_text] == 0).ToString());
                                    output.WriteEndElement();
                                }
                                if (play_sound != null)
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("play-sound", play_sound);
                                    output.WriteEndElement();
                                }
                                output.WriteEndElement();

                                output.WriteStartElement("else");

                                if (picture_switchstate_dict.ContainsKey("Active") && picture_switchstate_dict.ContainsKey("Inactive"))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "picture");
                                    output.WriteAttributeString("value", picture_switchstate_dict["Active"]);
                                    output.WriteEndElement();
                                }
                                if (active_value_text != null && switchstate_value_dict.ContainsKey(active_value_text))
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("var", "active-arrow");
                                    output.WriteAttributeString("value", (switchstate_value_dict[active_value_text] == 1).ToString());
                                    output.WriteEndElement();
                                }
                                if (play_sound != null)
                                {
                                    output.WriteStartElement("action");
                                    output.WriteAttributeString("play-sound", play_sound);
                                    output.WriteEndElement();
                                }
                                output.WriteEndElement();
                            }
                            output.WriteEndElement();
                        }
                    } // if (switch_slot_name != null && 
                }
                // Children are written after this node's variables and handlers, so they come last
                // inside this element, or directly in the caller's element for the root.
                if (this._f38ce_.Count > 0)
                {
                    foreach (_c1eb_._c1f3_ x in this._f38ce_)
                        x._f38d3_(output);
                }
                if (name != "root")
                    output.WriteEndElement();
            }

            /// <summary>
            /// Works in post-order: children are processed first, so a variable already copied up
            /// into a child counts toward that child's parent too.
            /// </summary>
            public void _f38df_()
            {
                if (this._f38ce_.Count > 0)
                {
                    foreach (_c1eb_._c1f3_ x in this._f38ce_)
                        x._f38df_();
                    List<_c1b2_._c1b3_._c1b4_> touch_sound_list = new List<_c1b2_._c1b3_._c1b4_>();
                    Dictionary<string, int> vars_name_counter = new Dictionary<string, int>();
                    // Counts occurrences, not children, so a name appearing twice in one child
                    // counts twice.
                    foreach (_c1eb_._c1f3_ x in this._f38ce_)
                    {
                        foreach (_c1b2_._c1b3_._c1b4_ v in x._f3924_)
                        {
                            if (!vars_name_counter.ContainsKey(v.name)) vars_name_counter.Add(v.name, 1);
                            else vars_name_counter[v.name]++;
                        }
                    }
                    foreach (_c1eb_._c1f3_ x in this._f38ce_)
                    {
                        foreach (_c1b2_._c1b3_._c1b4_ v in x._f3924_)
                        {
                            // A name whose count equals the number of children is copied into this
                            // node unless a variable of that name is already here. The first
                            // child's variable object is the one added, and the children's lists
                            // are not changed. For example, with 3 children that each hold "x",
                            // the count is 3 and "x" is added once.
                            if (vars_name_counter[v.name] == this._f38ce_.Count)
                            {
                                bool found = false;
                                foreach (_c1b2_._c1b3_._c1b4_ v2 in this._f3924_)
                                {

                                    if (v2.name == v.name)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found) this._f3924_.Add(v);
                            }
                        }
                    }
                    List<_c1b2_._c1b3_._c1b4_> m_v = new List<_c1b2_._c1b3_._c1b4_>();
                    foreach (_c1b2_._c1b3_._c1b4_ v in this._f3924_)
                        if (!touch_sound_list.Contains(v)) m_v.Add(v);
                    this._f3924_ = m_v;
                }
            }

            /// <summary>
            /// Post-order: each child is pruned before this node.
            /// </summary>
            public void _f38e0_()   // iterate through the garbage variable list and delete variable name occurences in list
            {
                if (this._f38ce_.Count > 0)
                {
                    foreach (_c1eb_._c1f3_ x in this._f38ce_)
                        x._f38e0_();
                }

                bool done = false;
                while (!done)
                {
                    done = true;
                    // Removing from the list while enumerating it would make the enumerator throw
                    // on its next step. So each removal breaks out and the while loop starts a
                    // fresh pass, and it ends only after a full pass removes nothing.
                    foreach (_c1b2_._c1b3_._c1b4_ v in this._f3924_)
                    {
                        if (_f38cf_.Contains(v.name) || v.name.StartsWith("con_descr"))
                        {
                            this._f3924_.Remove(v);
                            done = false;
                            break;
                        }
                    }
                }

            }
        }


    }
}
