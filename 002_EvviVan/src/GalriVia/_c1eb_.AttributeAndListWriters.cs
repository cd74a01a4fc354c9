/*
 * Writes circuit data into the shared XmlWriter held in the output field. This covers component
 * parameters, events and attributes, a form made of pages and components, and the settings of
 * several table and list kinds. Each writer opens an element and adds attributes only when a value
 * differs from empty, NaN, a default-constructed instance or a fixed default. Every element it
 * opens is closed again, so nesting depends on balanced calls. Table and list writers share a
 * layout: a header element holding a kind name, optional selection or template children, then one
 * formatting child. When a password is set, the form writer renders the form into a buffer and
 * embeds it as BinHex.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GalriVia;

#pragma warning disable 0162

namespace GalriVia
{
    public partial class _c1eb_
    {
        /// <summary>
        /// Writes one parameter as an element named by param._f2dda_(). Parameters of the Static
        /// kind produce nothing at all, and every other kind writes only the attributes that hold a
        /// value.
        /// </summary>
        void _f3889_(_c166_._c167_._c194_ param)
        {
            if (param._f2d7d_ != _c166_._c167_._c194_._f2d7c_.Static)
            {
                // An Output parameter with no _f9d8_, no unit text and no _f9d4_ would carry only
                // its name, so it is skipped. Its value is never written either, because of the
                // check below.
                if (param._f2d7d_ == _c166_._c167_._c194_._f2d7c_.Output)
                {
                    if (string.IsNullOrEmpty(param._f9d8_) &&
                        string.IsNullOrEmpty(param.unit.GetUnitString()) &&
                        string.IsNullOrEmpty(param._f9d4_))
                        return;
                }
                output.WriteStartElement(param._f2dda_());
                output.WriteAttributeString(_f35d0_, param.name);
                // The value from _f2def_(-1) is written for every kind that reaches here except
                // Output.
                if (param._f2d7d_ != _c166_._c167_._c194_._f2d7c_.Output)
                    output.WriteAttributeString(_f35e1_, param._f2def_(-1));
                // The unit string is kept in a local because the slider bound strings below are
                // formatted with it, whether it is empty or not.
                var unit = param.unit.GetUnitString();
                if (!string.IsNullOrEmpty(unit))
                    output.WriteAttributeString(_f3686_, unit);
                if (!string.IsNullOrEmpty(param._f9d8_))
                    output.WriteAttributeString(_f3585_, param._f9d8_);
                if (!string.IsNullOrEmpty(param._f9d4_))
                    output.WriteAttributeString(_f35ea_, param._f9d4_);
                // NaN marks an unset bound. Any real number, including 0, is written through
                // _f3743_.
                if (!double.IsNaN(param._f2d8c_))
                    _f3743_(_f35eb_, param._f2d8c_);
                if (!double.IsNaN(param._f2d8d_))
                    _f3743_(_f35ec_, param._f2d8d_);
                // A flag with value true is written only when _f2d8b_ is positive. A zero or
                // negative count leaves it out.
                if (param._f2d8b_ > 0)
                    _f3744_(_f36f2_, true);
                if (param._f2d84_)
                {
                    // Inside this branch _f2d84_ is true, so the attribute written here is always
                    // false. The recommended value is added only for FTParameterReal.
                    _f3744_(_f36e7_, !param._f2d84_);
                    if (param is _c166_._c167_.FTParameterReal)
                        output.WriteAttributeString("recommended", ((_c166_._c167_.FTParameterReal)param)._f2dee_(-1));
                }
                // Slider bounds count only when the slider has a real span, and each bound is
                // written only where it differs from the parameter's own limit. Example: limits
                // 0..100 with slider 0..50 write just the slider maximum, while a slider of 20..20
                // writes neither.
                if (param.GetSliderMoUnitMinValue() != param.GetSliderMoUnitMaxValue())
                {
                    if (param.GetSliderMoUnitMinValue() != param.GetMoUnitMinValue())
                        output.WriteAttributeString(_f35ed_, param.GetSliderMinString(unit, -1));
                    if (param.GetSliderMoUnitMaxValue() != param.GetMoUnitMaxValue())
                        output.WriteAttributeString(_f35ee_, param.GetSliderMaxString(unit, -1));
                }
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes an event as a _f366b_ element with two attribute groups, each chosen by a switch.
        /// A value of _f2a2b_ or _fe81_ that is not listed leaves its group out rather than
        /// failing.
        /// </summary>
        void _f388a_(FTComponent._c135_ ev)
        {
            output.WriteStartElement(_f366b_);
            switch (ev._f2a2b_)
            {
                case FTComponent._c135_._f2a29_._e161_: output.WriteAttributeString(_f3577_, _f366c_); break;
                case FTComponent._c135_._f2a29_._e162_: output.WriteAttributeString(_f3577_, _f366d_); break;
                case FTComponent._c135_._f2a29_._e163_: output.WriteAttributeString(_f3577_, _f366e_); break;
                case FTComponent._c135_._f2a29_._e164_: output.WriteAttributeString(_f3577_, _f366f_); break;
                case FTComponent._c135_._f2a29_._e165_: output.WriteAttributeString(_f3577_, _f3670_); break;
            }
            // Each case writes its kind under _f367b_ and ev.obj under one of two names. _f35d3_
            // is used for _e166_, _e168_ and _e16a_, and _f3679_ for _e167_ and _e169_.
            switch (ev._fe81_)
            {
                case FTComponent._c135_._f2a2a_._e166_:
                    output.WriteAttributeString(_f367b_, _f3671_);
                    output.WriteAttributeString(_f35d3_, ev.obj);
                    break;
                case FTComponent._c135_._f2a2a_._e167_:
                    output.WriteAttributeString(_f367b_, _f3672_);
                    output.WriteAttributeString(_f3679_, ev.obj);
                    break;
                case FTComponent._c135_._f2a2a_._e168_:
                    output.WriteAttributeString(_f367b_, _f3673_);
                    output.WriteAttributeString(_f35d3_, ev.obj);
                    break;
                case FTComponent._c135_._f2a2a_._e169_:
                    output.WriteAttributeString(_f367b_, _f3674_);
                    output.WriteAttributeString(_f3679_, ev.obj);
                    break;
                case FTComponent._c135_._f2a2a_._e16a_:
                    output.WriteAttributeString(_f367b_, _f3675_);
                    output.WriteAttributeString(_f35d3_, ev.obj);
                    break;
            }
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes a component attribute only if it has an id or a name. With neither, nothing is
        /// emitted, not even an empty element.
        /// </summary>
        void _f388b_(FTComponent.ComponentAttribute attrib, bool save_selection_flag)
        {
            bool id_flag = !string.IsNullOrEmpty(attrib.id);
            bool name_flag = !string.IsNullOrEmpty(attrib.name);
            bool column_title_flag = name_flag && !string.IsNullOrEmpty(attrib._f2a2d_);
            if (id_flag || name_flag)
            {
                output.WriteStartElement(_f35df_);
                if (id_flag) output.WriteAttributeString(_f35d0_, attrib.id);
                // The else belongs to the inner if, so _f35ef_ holds the column title when there
                // is one and the name otherwise. When a title exists, the name moves to _f35d2_.
                if (name_flag) if (column_title_flag)
                    {
                        output.WriteAttributeString(_f35d2_, attrib.name);
                        output.WriteAttributeString(_f35ef_, attrib._f2a2d_);
                    }
                    else output.WriteAttributeString(_f35ef_, attrib.name);
                if (!string.IsNullOrEmpty(attrib.value)) output.WriteAttributeString(_f35e1_, attrib.value);
                // These flags are written only when true, so false values leave no attribute.
                if (attrib._f2a31_) _f3744_(_f3626_, attrib._f2a31_);
                if (attrib.inherited) _f3744_(_f3627_, attrib.inherited);
                if (!string.IsNullOrEmpty(attrib.comment)) output.WriteAttributeString(_f3625_, attrib.comment);
                // The linked object is referenced by its ID prefixed with the letter O, the same
                // form the form writer uses for component ids.
                if (attrib._f2a30_ != null) output.WriteAttributeString(_f35d4_, "O" + attrib._f2a30_.ID.ToString());
                // The attribute's own ID is written only when the caller asks to save the
                // selection.
                if (save_selection_flag) _f375e_(_f35d1_, attrib.ID);
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the settings of a table whose selection, parts list and column widths are all
        /// optional. Nothing is emitted when the data equals a freshly constructed default.
        /// </summary>
        void _f388f_(FTCircuit._c100_ table_data, string element_name)
        {
            var dat_def = new FTCircuit._c100_();
            if (!FTCompare._f2fe6_(dat_def, table_data)) // don't want to export excessive lines to X_data.xml files, so testing default value of structure
            {
                _f376e_(_f359b_);
                _f376b_(_f3577_, element_name);
                if (table_data._f20f5_) _f3744_(_f369e_, table_data._f20f5_);
                // These two flags write fixed text values rather than true. _f20f3_ is considered
                // only when _f20f2_ is set.
                if (table_data._f20f6_) _f376b_(_f369f_, _f36a0_);
                if (table_data._f20f2_ != null)
                {
                    _f376b_(_f36a4_, table_data._f20f2_);
                    if (table_data._f20f3_) _f376b_(_f36a5_, _f36a6_);
                }
                // Only a false value is written for this override flag.
                if (!table_data.user_attribs_override_catalog_data) _f3744_(_f36ee_, table_data.user_attribs_override_catalog_data);
                // _e9f_ writes no selection child, and _ea1_ writes one with _f3660_ set to
                // _f3661_. Any other value lists each string of _f20b5_ as a _f3617_ child, but
                // only if _f20b7_ is positive and the list exists. The else-if binds to the inner
                // if, as the indentation shows.
                if (table_data._f20b3_ != FTCircuit._cf9_._f20b2_._e9f_)
                    if (table_data._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_)
                    {
                        _f376e_(_f3614_);
                        _f376b_(_f3660_, _f3661_);
                        output.WriteEndElement();
                    }
                    else if ((table_data._f20b7_() > 0) && (table_data._f20b5_ != null))
                    {
                        _f376e_(_f3614_);
                        foreach (string cb_item in table_data._f20b5_)
                        {
                            _f376e_(_f3617_);
                            _f376b_(_f359e_, cb_item);
                            output.WriteEndElement();
                        }
                        output.WriteEndElement();
                    }
                // The formatting child is always written, even without attributes. Each setting is
                // compared with a fixed default here (Arial, size 10, zero, black, light gray),
                // except _f1b2f_, which is compared with the default-constructed instance.
                _f376e_(_f3620_);
                if (table_data.font_name != "Arial") _f376b_(_f356b_, table_data.font_name);
                if (!FTCompare._f2c54_(table_data._fadf_, 10)) _f3743_(_f3556_, table_data._fadf_);
                if (table_data._fae0_ != 0) _f3761_(_f3551_, table_data._fae0_);
                if (!FTCompare._f2fe3_(table_data._fae1_, Color.Black)) _f3749_(_f3549_, table_data._fae1_);
                // _f2fe1_ takes a single value, so these two are tested on their own rather than
                // against a default.
                if (!FTCompare._f2fe1_(table_data._f1b29_)) _f3743_(_f36a9_, table_data._f1b29_);
                if (!FTCompare._f2fe1_(table_data._f1b2a_)) _f3743_(_f36aa_, table_data._f1b2a_);
                if (!FTCompare._f2fe3_(table_data._f1b2b_, Color.Black)) _f3749_(_f3550_, table_data._f1b2b_);
                if (!FTCompare._f2fe3_(table_data.header_bg_color, Color.LightGray)) _f3749_(_f3559_, table_data.header_bg_color);
                if (!table_data._f1b2d_) _f3744_(_f36ab_, table_data._f1b2d_);
                if (table_data._f20f4_) _f3744_(_f36ac_, table_data._f20f4_);
                if (table_data._f1b2f_ != dat_def._f1b2f_) _f3747_(_f35e6_, table_data._f1b2f_);
                // The two flags combine into one comma-separated value. Both set gives _f3526_,
                // _f3529_; one set gives just its own text; neither set writes no attribute.
                if (table_data._f518_ && table_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
                else if (table_data._f518_) _f376b_(_f3522_, _f3526_);
                else if (table_data._f519_) _f376b_(_f3522_, _f3529_);
                output.WriteEndElement();
                // The list child is written when a list mode is chosen or when _f20f8_ reports
                // entries. With ListNothing plus entries, the mode is still recorded as _f3661_.
                if ((table_data._f20ef_ != FTCircuit._c100_._f20ee_.ListNothing) || (table_data._f20f8_() > 0))
                {
                    _f376e_(_f35e0_);
                    if (table_data._f20ef_ == FTCircuit._c100_._f20ee_.ListNothing) _f376b_(_f3660_, _f3661_);
                    else if (table_data._f20ef_ == FTCircuit._c100_._f20ee_.ListSelectedAttribs) _f376b_(_f3660_, _f3662_);
                    else _f376b_(_f3660_, _f3663_);
                    // Columns are written in two passes. This keeps listed attributes in their
                    // order and keeps widths stored for unlisted keys.
                    if ((table_data._f20f8_() > 0) || (table_data._f20f9_() > 0))
                    {
                        if (table_data._f20f8_() > 0)
                        {
                            foreach (string p_atr in table_data._f20f0_)
                            {
                                _f376e_(_f35df_);
                                _f376b_(_f35ef_, p_atr);
                                // A listed column gets a width only if the width map exists, has
                                // its key, and the width is positive.
                                if ((table_data.parts_list_column_width != null) && table_data.parts_list_column_width.ContainsKey(p_atr))
                                {
                                    var width = table_data.parts_list_column_width[p_atr];
                                    if (width > 0) _f3747_(_f3555_, width);
                                }
                                output.WriteEndElement();
                            }
                        }
                        if (table_data._f20f9_() > 0)
                        {
                            // Second pass: keys of the width map that are not in _f20f0_ become
                            // extra columns marked with _f3630_ false, skipping widths of zero or
                            // less. Example: _f20f0_ = [A, B] with widths {B: 30, C: 40, D: 0}
                            // gives A without a width, B with 30, C with 40 and _f3630_ false, and
                            // no D.
                            foreach (string p_atr in table_data.parts_list_column_width.Keys)
                                if ((table_data._f20f0_ == null) || (!table_data._f20f0_.Contains(p_atr)))
                                {
                                    var width = table_data.parts_list_column_width[p_atr];
                                    if (width > 0)
                                    {
                                        _f376e_(_f35df_);
                                        _f376b_(_f35ef_, p_atr);
                                        _f3747_(_f3555_, width);
                                        _f3744_(_f3630_, false);
                                        output.WriteEndElement();
                                    }
                                }
                        }
                    }
                    output.WriteEndElement();
                }
                // _f1b2e_ is written inside its own _f36a8_ child through _f376d_, only when it is
                // not null.
                if (table_data._f1b2e_ != null)
                {
                    _f376e_(_f36a8_);
                    _f376d_(_f3569_, table_data._f1b2e_);
                    output.WriteEndElement();
                }
                // Closes the header element opened after the default comparison.
                output.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes a form as a header element followed by one _f382d_ child per page, each holding
        /// one _f3830_ child per component. Null checks and password handling are done by _f3891_,
        /// which calls this.
        /// </summary>
        void _f3890_(_c15a_._c15b_ fm)
        {
            _f376e_(_f359b_);
            _f376b_(_f3577_, _f384b_);
            // ReadOnly is written only when true and _f2c26_ only when false, so each attribute
            // appears for just that one value.
            if (fm.ReadOnly)
                _f3744_(_f3626_, fm.ReadOnly);
            if (!fm._f2c26_)
                _f3744_(_f382c_, fm._f2c26_);
            // The password text is written here as a plain attribute. _f3891_ then embeds the
            // whole result as BinHex.
            if (!string.IsNullOrEmpty(fm.Password))
                _f376b_(_f382b_, fm.Password);
            // _f17e1_ is kept only if fm._f2c28_ returns an object for it, so a value that
            // resolves to null is dropped.
            if (!string.IsNullOrEmpty(fm._f17e1_))
                if ((fm._f2c28_(fm._f17e1_) != null))
                    _f376b_(_f3586_, fm._f17e1_);
            foreach (var pge in fm._f2c27_)
            {
                _f376e_(_f382d_);
                _f376b_(_f382f_, pge.Title);
                if (!string.IsNullOrEmpty(pge._f2c17_))
                    _f376b_(_f3613_, pge._f2c17_);
                if (!string.IsNullOrEmpty(pge.Comment))
                    _f376b_(_f3625_, pge.Comment);
                if (!pge.Visible)
                    _f3744_(_f3630_, pge.Visible);
                if (!pge._f2c18_)
                    _f3744_(_f382e_, pge._f2c18_);
                // The two colors and _f2c19_ are written for every page. _f2c1e_ and _f2c1f_ are
                // written only when not negative, so a negative value leaves them out.
                _f3749_(_f3832_, pge._f2c1b_);
                _f3749_(_f3833_, pge._f2c1a_);
                _f3762_(_f3834_, pge._f2c19_);
                if (pge._f2c1e_ >= 0)
                    _f3747_(_f3835_, pge._f2c1e_);
                if (pge._f2c1f_ >= 0)
                    _f3747_(_f3836_, pge._f2c1f_);
                foreach (var comp in pge._f2c25_)
                {
                    _f376e_(_f3830_);
                    // Components are referenced as O followed by their ID.
                    _f376b_(_f35d0_, "O" + comp.ID.ToString());
                    _f3747_(_f3831_, comp._f2c23_);
                    if ((comp._f3924_ != null) && (comp._f3924_.Count > 0))
                    {
                        // Each parameter becomes a child element through _f3889_, which drops
                        // Static parameters and empty Output ones.
                        foreach (var p in comp._f3924_.Values) _f3889_(p);
                    }
                    output.WriteEndElement();
                }
                output.WriteEndElement();
            }
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes the form only when it and its page list exist. Without a password it is written
        /// in place; with one it is rendered separately and embedded as encoded bytes.
        /// </summary>
        void _f3891_(_c15a_._c15b_ fm)
        {
            if (fm != null)
                if (fm._f2c27_ != null)
                    if (string.IsNullOrEmpty(fm.Password))
                        _f3890_(fm);
                    else
                    {
                        // The output field is swapped for a writer into a StringBuilder with the
                        // same settings, so everything _f3890_ writes through output lands in the
                        // buffer. The finally block restores the original writer even if writing
                        // throws, keeping later writes on the real document.
                        var some_output = output;
                        var sb = new StringBuilder();
                        XmlWriter output_writer;
                        try
                        {
                            output_writer = XmlWriter.Create(sb, some_output.Settings);
                            output_writer.WriteStartDocument();
                            output = output_writer;
                            _f3890_(fm);
                            output_writer.WriteEndDocument();
                            output_writer.Flush();
                            output_writer.Close();
                        }
                        finally
                        {
                            output = some_output;
                        }
                        // The buffer is parsed back and ChildNodes[1] is taken as the form
                        // element. This relies on the declaration from WriteStartDocument being
                        // child 0.
                        var someXmlDocument = new XmlDocument();
                        someXmlDocument.LoadXml(sb.ToString());
                        // A wrapper with the same kind attribute as the unencoded form is written
                        // around the data.
                        _f376e_(_f359b_);
                        _f376b_(_f3577_, _f384b_);
                        // The XML text is encoded as UTF-16, two bytes per character, and the byte
                        // count is stored before the BinHex text. BinHex uses two hex characters
                        // per byte, so 50 characters give 100 bytes and 200 hex characters.
                        var some_data = Encoding.Unicode.GetBytes(someXmlDocument.ChildNodes[1].OuterXml);
                        _f3747_(_f3682_, some_data.Length);
                        output.WriteBinHex(some_data, 0, some_data.Length);
                        output.WriteEndElement();
                    }
        }

        /// <summary>
        /// Writes terminal assignment settings. Unlike _f388f_, the header is always written, and
        /// formatting values are compared with a default-constructed instance.
        /// </summary>
        void _f3892_(FTCircuit._cf7_ term_assign_data, string element_name)
        {
            var def_dat = new FTCircuit._cf7_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            if (!string.IsNullOrEmpty(term_assign_data._f65b_)) // is there any binary data
            {
                _f376e_(_f3651_);
                _f376b_(_f35e1_, term_assign_data._f65b_);
                // _f20af_ is written only inside the binary data child, so it is absent whenever
                // _f65b_ is empty.
                _f375e_(_f3591_, term_assign_data._f20af_);
                output.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(term_assign_data.template))
            {
                _f376e_(_f3616_);
                _f376b_(_f3615_, term_assign_data.template);
                output.WriteEndElement();
            }
            // The formatting child is always written and is closed before the header, which is why
            // two WriteEndElement calls end the method.
            _f376e_(_f3620_);
            if (term_assign_data.font_name != def_dat.font_name) _f376b_(_f356b_, term_assign_data.font_name);
            if (!FTCompare._f2c54_(term_assign_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, term_assign_data._fadf_);
            if (term_assign_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, term_assign_data._fae0_);
            if (!FTCompare._f2fe3_(term_assign_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, term_assign_data._fae1_);
            // _f1b29_ and _f1b2a_ go through the single-value _f2fe1_ test rather than being
            // compared with def_dat.
            if (!FTCompare._f2fe1_(term_assign_data._f1b29_)) _f3743_(_f36a9_, term_assign_data._f1b29_);
            if (!FTCompare._f2fe1_(term_assign_data._f1b2a_)) _f3743_(_f36aa_, term_assign_data._f1b2a_);
            if (!FTCompare._f2fe3_(term_assign_data._f1b2b_, def_dat._f1b2b_)) _f3749_(_f3550_, term_assign_data._f1b2b_);
            if (!FTCompare._f2fe3_(term_assign_data.header_bg_color, def_dat.header_bg_color)) _f3749_(_f3559_, term_assign_data.header_bg_color);
            if (!term_assign_data._f1b2d_) _f3744_(_f36ab_, term_assign_data._f1b2d_);
            if (term_assign_data._f1b2f_ != def_dat._f1b2f_) _f3747_(_f35e6_, term_assign_data._f1b2f_);
            if (term_assign_data._f518_ && term_assign_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (term_assign_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (term_assign_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes cable map settings with the same header and formatting layout as the terminal
        /// assignment writer, but without a template child.
        /// </summary>
        void _f3893_(FTCircuit._cf8_ cable_map_data, string element_name)
        {
            var def_dat = new FTCircuit._cf8_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            if (!string.IsNullOrEmpty(cable_map_data._f20b0_)) // is there any binary data
            {
                _f376e_(_f35ab_);
                _f376b_(_f35e1_, cable_map_data._f20b0_);
                // The companion value is written only when positive, whereas the terminal
                // assignment writer always writes its own.
                if (cable_map_data._f20b1_ > 0) _f375e_(_f3591_, cable_map_data._f20b1_);
                output.WriteEndElement();
            }
            _f376e_(_f3620_);
            if (cable_map_data.font_name != def_dat.font_name) _f376b_(_f356b_, cable_map_data.font_name);
            if (!FTCompare._f2c54_(cable_map_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, cable_map_data._fadf_);
            if (cable_map_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, cable_map_data._fae0_);
            if (!FTCompare._f2fe3_(cable_map_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, cable_map_data._fae1_);
            if (!FTCompare._f2fe1_(cable_map_data._f1b29_)) _f3743_(_f36a9_, cable_map_data._f1b29_);
            if (!FTCompare._f2fe1_(cable_map_data._f1b2a_)) _f3743_(_f36aa_, cable_map_data._f1b2a_);
            if (!FTCompare._f2fe3_(cable_map_data._f1b2b_, def_dat._f1b2b_)) _f3749_(_f3550_, cable_map_data._f1b2b_);
            if (!FTCompare._f2fe3_(cable_map_data.header_bg_color, def_dat.header_bg_color)) _f3749_(_f3559_, cable_map_data.header_bg_color);
            if (!cable_map_data._f1b2d_) _f3744_(_f36ab_, cable_map_data._f1b2d_);
            if (cable_map_data._f1b2f_ != def_dat._f1b2f_) _f3747_(_f35e6_, cable_map_data._f1b2f_);
            if (cable_map_data._f518_ && cable_map_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (cable_map_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (cable_map_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes cable list settings. The selection comes from the nested _f20eb_ and follows the
        /// same three-way choice as _f388f_.
        /// </summary>
        void _f3894_(FTCircuit._cfd_ cable_list_data, string element_name)
        {
            var def_dat = new FTCircuit._cfd_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            if (cable_list_data._f20eb_._f20b3_ != FTCircuit._cf9_._f20b2_._e9f_)
                if (cable_list_data._f20eb_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_)
                {
                    _f376e_(_f3614_);
                    _f376b_(_f3660_, _f3661_);
                    output.WriteEndElement();
                }
                else if (cable_list_data._f20eb_._f20b7_() > 0)
                {
                    _f376e_(_f3614_);
                    foreach (string cb_item in cable_list_data._f20eb_._f20b5_)
                    {
                        _f376e_(_f3617_);
                        _f376b_(_f359e_, cb_item);
                        output.WriteEndElement();
                    }
                    output.WriteEndElement();
                }
            _f376e_(_f3620_);
            if (cable_list_data.font_name != def_dat.font_name) _f376b_(_f356b_, cable_list_data.font_name);
            if (!FTCompare._f2c54_(cable_list_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, cable_list_data._fadf_);
            if (cable_list_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, cable_list_data._fae0_);
            if (!FTCompare._f2fe3_(cable_list_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, cable_list_data._fae1_);
            if (!FTCompare._f2fe1_(cable_list_data._f1b29_)) _f3743_(_f36a9_, cable_list_data._f1b29_);
            if (!FTCompare._f2fe1_(cable_list_data._f1b2a_)) _f3743_(_f36aa_, cable_list_data._f1b2a_);
            if (!FTCompare._f2fe3_(cable_list_data._f1b2b_, def_dat._f1b2b_)) _f3749_(_f3550_, cable_list_data._f1b2b_);
            if (!FTCompare._f2fe3_(cable_list_data.header_bg_color, def_dat.header_bg_color)) _f3749_(_f3559_, cable_list_data.header_bg_color);
            if (!cable_list_data._f1b2d_) _f3744_(_f36ab_, cable_list_data._f1b2d_);
            if (cable_list_data._f1b2f_ != def_dat._f1b2f_) _f3747_(_f35e6_, cable_list_data._f1b2f_);
            if (cable_list_data._f518_ && cable_list_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (cable_list_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (cable_list_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes connection list settings: an optional template child, then the selection held in
        /// _f20ec_, then the formatting child.
        /// </summary>
        void _f3895_(FTCircuit._cfe_ connection_list_data, string element_name)
        {
            var def_dat = new FTCircuit._cfe_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            if (!string.IsNullOrEmpty(connection_list_data.template))
            {
                _f376e_(_f3616_);
                _f376b_(_f3615_, connection_list_data.template);
                output.WriteEndElement();
            }
            if (connection_list_data._f20ec_._f20b3_ != FTCircuit._cf9_._f20b2_._e9f_)
                if (connection_list_data._f20ec_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_)
                {
                    _f376e_(_f3614_);
                    _f376b_(_f3660_, _f3661_);
                    output.WriteEndElement();
                }
                else if (connection_list_data._f20ec_._f20b7_() > 0)
                {
                    _f376e_(_f3614_);
                    foreach (string cb_item in connection_list_data._f20ec_._f20b5_)
                    {
                        _f376e_(_f3617_);
                        _f376b_(_f359e_, cb_item);
                        output.WriteEndElement();
                    }
                    output.WriteEndElement();
                }
            _f376e_(_f3620_);
            if (connection_list_data.font_name != def_dat.font_name) _f376b_(_f356b_, connection_list_data.font_name);
            if (!FTCompare._f2c54_(connection_list_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, connection_list_data._fadf_);
            if (connection_list_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, connection_list_data._fae0_);
            if (!FTCompare._f2fe3_(connection_list_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, connection_list_data._fae1_);
            if (!FTCompare._f2fe1_(connection_list_data._f1b29_)) _f3743_(_f36a9_, connection_list_data._f1b29_);
            if (!FTCompare._f2fe1_(connection_list_data._f1b2a_)) _f3743_(_f36aa_, connection_list_data._f1b2a_);
            if (!FTCompare._f2fe3_(connection_list_data._f1b2b_, def_dat._f1b2b_)) _f3749_(_f3550_, connection_list_data._f1b2b_);
            if (!FTCompare._f2fe3_(connection_list_data.header_bg_color, def_dat.header_bg_color)) _f3749_(_f3559_, connection_list_data.header_bg_color);
            if (!connection_list_data._f1b2d_) _f3744_(_f36ab_, connection_list_data._f1b2d_);
            if (connection_list_data._f1b2f_ != def_dat._f1b2f_) _f3747_(_f35e6_, connection_list_data._f1b2f_);
            if (connection_list_data._f518_ && connection_list_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (connection_list_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (connection_list_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes switching table settings: only font, size, _fae0_, two colors and the combined
        /// flag value, with no selection or template child.
        /// </summary>
        void _f3896_(FTCircuit._cff_ switching_table_data, string element_name)
        {
            var def_dat = new FTCircuit._cff_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            _f376e_(_f3620_);
            if (switching_table_data.font_name != def_dat.font_name) _f376b_(_f356b_, switching_table_data.font_name);
            if (!FTCompare._f2c54_(switching_table_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, switching_table_data._fadf_);
            if (switching_table_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, switching_table_data._fae0_);
            if (!FTCompare._f2fe3_(switching_table_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, switching_table_data._fae1_);
            // _fae2_ is compared with a fixed black rather than with def_dat.
            if (!FTCompare._f2fe3_(switching_table_data._fae2_, Color.Black)) _f3749_(_f3550_, switching_table_data._fae2_);
            if (switching_table_data._f518_ && switching_table_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (switching_table_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (switching_table_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes flex list settings. ref_name is always written under _f3701_, and _f20ab_ is an
        /// extra formatting value compared with def_dat.
        /// </summary>
        void _f3897_(FTCircuit._cf6_ flex_list_data, string ref_name, string element_name)
        {
            var def_dat = new FTCircuit._cf6_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            _f376b_(_f3701_, ref_name);
            if (flex_list_data._f20ad_._f20b3_ != FTCircuit._cf9_._f20b2_._e9f_)
                if (flex_list_data._f20ad_._f20b3_ == FTCircuit._cf9_._f20b2_._ea1_)
                {
                    _f376e_(_f3614_);
                    _f376b_(_f3660_, _f3661_);
                    output.WriteEndElement();
                }
                else if (flex_list_data._f20ad_._f20b7_() > 0)
                {
                    _f376e_(_f3614_);
                    foreach (string cb_item in flex_list_data._f20ad_._f20b5_)
                    {
                        _f376e_(_f3617_);
                        _f376b_(_f359e_, cb_item);
                        output.WriteEndElement();
                    }
                    output.WriteEndElement();
                }
            _f376e_(_f3620_);
            if (flex_list_data.font_name != def_dat.font_name) _f376b_(_f356b_, flex_list_data.font_name);
            if (!FTCompare._f2c54_(flex_list_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, flex_list_data._fadf_);
            if (flex_list_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, flex_list_data._fae0_);
            if (!FTCompare._f2fe3_(flex_list_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, flex_list_data._fae1_);
            if (!FTCompare._f2c54_(flex_list_data._f20ab_, def_dat._f20ab_)) _f3743_(_f3703_, flex_list_data._f20ab_);
            if (!FTCompare._f2fe1_(flex_list_data._f1b29_)) _f3743_(_f36a9_, flex_list_data._f1b29_);
            if (!FTCompare._f2fe1_(flex_list_data._f1b2a_)) _f3743_(_f36aa_, flex_list_data._f1b2a_);
            if (!FTCompare._f2fe3_(flex_list_data._f1b2b_, def_dat._f1b2b_)) _f3749_(_f3550_, flex_list_data._f1b2b_);
            if (!FTCompare._f2fe3_(flex_list_data.header_bg_color, def_dat.header_bg_color)) _f3749_(_f3559_, flex_list_data.header_bg_color);
            if (!flex_list_data._f1b2d_) _f3744_(_f36ab_, flex_list_data._f1b2d_);
            if (flex_list_data._f1b2f_ != def_dat._f1b2f_) _f3747_(_f35e6_, flex_list_data._f1b2f_);
            if (flex_list_data._f518_ && flex_list_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (flex_list_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (flex_list_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }

        /// <summary>
        /// Uses the same layout as _f3897_ without the selection child: a header with element_name
        /// and ref_name, then one formatting child.
        /// </summary>
        void _f3898_(FTCircuit._cf5_ atatic_table_data, string ref_name, string element_name)
        {
            var def_dat = new FTCircuit._cf5_();
            _f376e_(_f359b_);
            _f376b_(_f3577_, element_name);
            _f376b_(_f3701_, ref_name);
            _f376e_(_f3620_);
            if (atatic_table_data.font_name != def_dat.font_name) _f376b_(_f356b_, atatic_table_data.font_name);
            if (!FTCompare._f2c54_(atatic_table_data._fadf_, def_dat._fadf_)) _f3743_(_f3556_, atatic_table_data._fadf_);
            if (atatic_table_data._fae0_ != def_dat._fae0_) _f3761_(_f3551_, atatic_table_data._fae0_);
            if (!FTCompare._f2fe3_(atatic_table_data._fae1_, def_dat._fae1_)) _f3749_(_f3549_, atatic_table_data._fae1_);
            if (!FTCompare._f2c54_(atatic_table_data._f20ab_, def_dat._f20ab_)) _f3743_(_f3703_, atatic_table_data._f20ab_);
            if (!FTCompare._f2fe1_(atatic_table_data._f1b29_)) _f3743_(_f36a9_, atatic_table_data._f1b29_);
            if (!FTCompare._f2fe1_(atatic_table_data._f1b2a_)) _f3743_(_f36aa_, atatic_table_data._f1b2a_);
            if (!FTCompare._f2fe3_(atatic_table_data._f1b2b_, def_dat._f1b2b_)) _f3749_(_f3550_, atatic_table_data._f1b2b_);
            if (!FTCompare._f2fe3_(atatic_table_data.header_bg_color, def_dat.header_bg_color)) _f3749_(_f3559_, atatic_table_data.header_bg_color);
            if (!atatic_table_data._f1b2d_) _f3744_(_f36ab_, atatic_table_data._f1b2d_);
            if (atatic_table_data._f1b2f_ != def_dat._f1b2f_) _f3747_(_f35e6_, atatic_table_data._f1b2f_);
            if (atatic_table_data._f518_ && atatic_table_data._f519_) _f376b_(_f3522_, _f3526_ + ", " + _f3529_);
            else if (atatic_table_data._f518_) _f376b_(_f3522_, _f3526_);
            else if (atatic_table_data._f519_) _f376b_(_f3522_, _f3529_);
            output.WriteEndElement();
            output.WriteEndElement();
        }
    }
}
