/*
 * Writes a project's node tree, clipboard selections, a table of text rows and a list of line
 * definitions as XML or HTML, all through the shared XmlWriter field output, and reads line
 * definitions back through the input field. _f38b0_ prepares the target file and, when needed, a
 * gzip stream that may be wrapped by a password-based stream. It writes a root element whose name
 * carries a format version, then passes the top node to Write_FTProjectNode. That method recurses
 * through child nodes and circuits and calls the private helpers for the fixed settings blocks.
 * Each public write method creates its own XmlWriter in output, so writes on one instance must not
 * overlap. Write_FTProjectNode and the public read and write methods of _c1eb_ catch exceptions
 * and report failure as false or null, while the reader returns what it gathered so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using System.Drawing;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Data.Common;

namespace GalriVia
{
    public partial class _c1eb_
    {
        #region private write functions


        /// <summary>
        /// Writes so as one element. inherit, _f3347_, _f3345_, _f3346_, _f3348_ and _f3354_ are
        /// always written. Each other field is compared with a freshly constructed _c1d4_._c1d5_
        /// and is written only when FTCompare.Equals reports a difference. For example, if _f334a_
        /// still holds the constructor's value, nothing for it appears in the output.
        /// </summary>
        private void _f38a9_(_c1d4_._c1d5_ so)
        {
            _f376e_(_f35b4_);
            _f3744_(_f3627_, so.inherit);

            _f3744_(_f35b5_, so._f3347_);
            _f3743_(_f35b6_, so._f3345_);
            _f3743_(_f35b7_, so._f3346_);
            _f3744_(_f35b8_, so._f3348_);

            // Built only to supply the constructor's values for the comparisons below; it is never
            // written itself.
            _c1d4_._c1d5_ _default = new _c1d4_._c1d5_();
            if (!FTCompare.Equals(_default._f3349_, so._f3349_)) _f3749_(_f35c4_, so._f3349_);
            if (!FTCompare.Equals(_default._f334a_, so._f334a_)) _f3749_(_f35c5_, so._f334a_);
            if (!FTCompare.Equals(_default._f334b_, so._f334b_)) _f3749_(_f35c6_, so._f334b_);
            if (!FTCompare.Equals(_default._f334c_, so._f334c_)) _f3749_(_f35c7_, so._f334c_);
            if (!FTCompare.Equals(_default._f334d_, so._f334d_)) _f3749_(_f35c8_, so._f334d_);
            if (!FTCompare.Equals(_default._f334e_, so._f334e_)) _f3749_(_f35c9_, so._f334e_);
            if (!FTCompare.Equals(_default._f334f_, so._f334f_)) _f3749_(_f35ca_, so._f334f_);
            if (!FTCompare.Equals(_default._f3350_, so._f3350_)) _f3749_(_f35cb_, so._f3350_);
            // Unlike its neighbours, this flag is compared with the constant true rather than with
            // the default instance, so it is written only when false.
            if (!so._f3351_) _f3744_(_f35cc_, so._f3351_);
            if (!FTCompare.Equals(_default._f3352_, so._f3352_)) _f3749_(_f35cd_, so._f3352_);
            if (!FTCompare.Equals(_default._f3353_, so._f3353_)) _f3749_(_f35ce_, so._f3353_);

            _f3744_(_f35b9_, so._f3354_);
            
            // Closes the element begun at the top of the method; each _f376e_ call here is matched
            // by exactly one WriteEndElement, and dropping one would nest all later output inside
            // this element.
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes elbow in the same pattern as _f38a9_. inherit, _f3356_ and three flags are always
        /// written. Five further values are written only when FTCompare.Equals finds them different
        /// from a new _c1d4_._c1d6_.
        /// </summary>
        private void _f38aa_(_c1d4_._c1d6_ elbow)
        {
            _f376e_(_f35ba_);
            _f3744_(_f3627_, elbow.inherit);
            // The cast writes the enum's underlying number, so the written value changes if the
            // enum's members are renumbered.
            _f3747_(_f35bb_, (int)elbow._f3356_);
            _f3744_(_f35bc_, elbow._f3357_);
            _f3744_(_f3717_, elbow._f3358_);
            _f3744_(_f3718_, elbow._f3359_);

            _c1d4_._c1d6_ _default = new _c1d4_._c1d6_();

            if (!FTCompare.Equals(_default._f335a_, elbow._f335a_)) _f3749_(_f35bd_, elbow._f335a_);
            if (!FTCompare.Equals(_default._f335b_, elbow._f335b_)) _f3749_(_f35be_, elbow._f335b_);
            if (!FTCompare.Equals(_default._f335c_, elbow._f335c_)) _f3749_(_f35bf_, elbow._f335c_);
            if (!FTCompare.Equals(_default._f335d_, elbow._f335d_)) _f3749_(_f35c0_, elbow._f335d_);
            if (!FTCompare.Equals(_default._f335e_, elbow._f335e_)) _f3749_(_f35c1_, elbow._f335e_);

            output.WriteEndElement();
        }

        /// <summary>
        /// Writes eo as one element holding inherit and then its two values, each passed to _f3889_
        /// in this fixed order.
        /// </summary>
        private void _f38ab_(_c1d4_._c1d7_ eo)
        {
            _f376e_(_f35c2_);
            _f3744_(_f3627_, eo.inherit);
            _f3889_(eo._f335f_);
            _f3889_(eo._f3360_);
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes _fo as one element with inherit and seven values, each handed to _f3889_; the
        /// order of the calls fixes the order of their output.
        /// </summary>
        private void _f38ac_(_c1d4_._c1d8_ _fo)
        {
            _f376e_(_f35c3_);
            _f3744_(_f3627_, _fo.inherit);

            _f3889_(_fo.init_temp);
            _f3889_(_fo.density40);
            _f3889_(_fo.density100);
            _f3889_(_fo.kin_visco40);
            _f3889_(_fo.kin_visco100);
            _f3889_(_fo.bulk_mod_sim);
            _f3889_(_fo.spec_heat);
            output.WriteEndElement();
        }

        /// <summary>
        /// Writes nothing at all when _des equals a new DesignationFormat, so a project that keeps
        /// every designation default gets no element for it.
        /// </summary>
        private void _f38ad_(DesignationFormat _des)
        {
            if (!_des.Equals(new DesignationFormat()))
            {
                _f376e_(_f3535_);
                _f3744_(_f3627_, _des.inherit);

                // Null and empty strings are both skipped, so an empty string and an unset one
                // produce the same output.
                if (!String.IsNullOrEmpty(_des.fluidic)) _f376b_(_f352c_, _des.fluidic);
                if (!String.IsNullOrEmpty(_des.electric)) _f376b_(_f352d_, _des.electric);
                if (!String.IsNullOrEmpty(_des._f262f_)) _f376b_(_f3534_, _des._f262f_);

                DesignationFormat _dflt_des = new DesignationFormat();

                // _f11b1_ is always written; the other flags only when they differ from
                // the default.
                _f3744_(_f3628_, _des._f11b1_);
                if (_des._f11b2_ != _dflt_des._f11b2_) _f3744_(_f3629_, _des._f11b2_);
                if (_des._f1255_ != _dflt_des._f1255_) _f3744_(_f362a_, _des._f1255_);
                if (_des._f1256_ != _dflt_des._f1256_) _f3744_(_f362b_, _des._f1256_);

                output.WriteEndElement();
            }
        }

        #endregion
        
        

        /// <summary>
        /// Writes tree as one project element and recurses into the child nodes in _f3262_, nesting
        /// each child inside its parent's element. count is passed by reference, so progress covers
        /// every circuit of the whole tree rather than restarting at each node. A failed nested
        /// circuit or child write makes the result false, but writing continues with the remaining
        /// items.
        /// </summary>
        private bool Write_FTProjectNode(FTTreeNode tree, string superior_xml_path, bool _export_sub_circuits, bool compress_file, _c1ca_.SetProgressBarValueDelegate set_progress_val, int all_c, ref int count)
        {
            bool ok = true;
            try
            {
                _f371a_ = compress_file;
                _f376e_(_f359b_);
                _f376b_(_f3577_, _f3614_);
                // Each count attribute is omitted when its list is null, rather than being written
                // as 0.
                if (tree.Circuits != null) output.WriteAttributeString(_f3618_, tree.Circuits.Count.ToString());
                if (tree.AllCircuits != null) output.WriteAttributeString(_f3619_, tree.AllCircuits.Count.ToString());

                output.WriteAttributeString(_f35ef_, tree.text);

                    _f376e_(_f36ad_);
                    // The value written is 1.5 times _f1ddc_, passed through FTConvert._f3001_
                    // together with _f2131_; the comment written below divides by the same 1.5 *
                    // _f1ddc_ product.
                    _f3743_(_f36af_, FTConvert._f3001_(1.5 * tree._f1ddc_, tree._f2131_));
                    _f3750_(_f3686_, tree._f2131_);
                    if (tree._f2132_) _f3744_(_f3627_, true);
                    output.WriteEndElement(); 
                    
                    // 0.25 mm is 0.25 / 25.4 ≈ 0.0098425 in. With _f1ddc_ = 1, the first
                    // value is 0.25 / 1.5 ≈ 0.1667.
                    output.WriteComment(String.Format(_f3a_, "Unit conversion: 1 = {0} M = {1} mm = {2} in", 0.25 / (1.5 * tree._f1ddc_), 0.25, 0.0098425197));

                // The element is written only when _f2125_ exists and has either a non-empty file
                // name or a set _f25f3_ flag. The file name goes through _f3877_ with
                // superior_xml_path before it is stored.
                if (tree._f2125_ != null)
                    if (!String.IsNullOrEmpty(tree._f2125_.file_name) || tree._f2125_._f25f3_)
                    {
                        _f376e_(_f361a_);
                        if (!String.IsNullOrEmpty(tree._f2125_.file_name))
                            _f376b_(_f359e_, _f3877_(tree._f2125_.file_name, superior_xml_path));
                        if (tree._f2125_._f25f3_)
                            _f3744_(_f3627_, true);
                        output.WriteEndElement();
                    }
                // These five blocks are requested for every node, in this order; _f38ad_ may still
                // write nothing.
                _f38a9_(tree._f202e_);
                _f38aa_(tree._f202f_);
                _f38ab_(tree._f2030_);
                _f38ac_(tree._f2031_);
                _f38ad_(tree._f203c_);

                // Each of the three strings is written when it is not null, so an empty string is
                // still written, unlike the IsNullOrEmpty checks further down.
                if (tree._f668_ != null || tree._f66a_ != null||tree._f669_!=null)
                {
                    _f376e_(_f3604_);
                    if (tree._f668_ != null) _f376b_(_f3605_, tree._f668_);
                    if (tree._f66a_ != null) _f376b_(_f3606_, tree._f66a_);
                    if (tree._f669_ != null) _f376b_(_f3608_, tree._f669_);
                    output.WriteEndElement();
                }

                if (tree._f110e_!=null)
                {
                    _f376e_(_f3536_);
                    _f376b_(_f3537_, tree._f110e_);
                    // The flag attribute appears only when it is true; a false value is left out.
                    if (tree._f110f_) _f3744_(_f3603_, tree._f110f_);
                    output.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(tree._f1112_))
                {
                    _f376e_(_f3691_);
                    _f376b_(_f35d0_, tree._f1112_);
                    output.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(tree._f1113_))
                {
                    _f376e_(_f3692_);
                    _f376b_(_f35d0_, tree._f1113_);
                    output.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(tree._f1114_))
                {
                    _f376e_(_f3693_);
                    _f376b_(_f359e_, _f3877_(tree._f1114_, superior_xml_path));
                    output.WriteEndElement();
                }

                if (tree._f2ae9_ != null) 
                {
                    // write custom attributes
                    _f376e_(_f35fc_);
                    // Only attributes whose inherited field is false are written. The enclosing
                    // element is still written when the list is empty or every entry is inherited.
                    foreach (FTComponent.ComponentAttribute at in tree._f2ae9_)
                    {
                        if(at.inherited==false)
                            _f388b_(at, false);
                    }
                    output.WriteEndElement();
                }

                if (tree.Circuits != null)
                {
                    foreach (FTCircuit circ in tree.Circuits)
                    {
                        if (set_progress_val != null)
                        {
                            // count grows by one for every circuit, but the callback fires only
                            // when the value before the increment is a multiple of 10. Example
                            // with all_c = 25: calls happen at old values 0, 10 and 20, giving
                            // 1*100/25 = 4, 11*100/25 = 44 and 21*100/25 = 84 percent in integer
                            // division.
                            if (count++ % 10 == 0)                            
                            {
                                // An all_c below 1 yields 0 and so avoids a division by zero.
                                int prz = all_c < 1 ? 0 : count * 100 / all_c;
                                set_progress_val(prz);
                            }
                        }

                        // With _export_sub_circuits set, each circuit is written in full inside
                        // its own element. Otherwise only a reference element carrying its
                        // processed file name is written, and circuits whose file_name is null are
                        // skipped entirely.
                        if (_export_sub_circuits)
                        {
                            _f376e_(_f3615_);
                            // When _f3725_ is set, only the name part of the path is kept and
                            // every underscore followed by one digit is removed. For example,
                            // "pump_2.xml" becomes "pump.xml" and "a_12b" becomes "a2b". Without
                            // _f3725_, the full name goes through _f3877_ instead; a circuit with
                            // an empty file name gets no name attribute at all.
                            if (!string.IsNullOrEmpty(circ.file_name))
                                if (_f3725_)
                                {
                                    string tmp = Path.GetFileName(circ.file_name);
                                    if (tmp.Contains("_"))
                                        tmp = System.Text.RegularExpressions.Regex.Replace(tmp, @"_\d", "");
                                    output.WriteAttributeString(_f35ef_, tmp);
                                }
                                else
                                {
                                    output.WriteAttributeString(_f35ef_, _f3877_(circ.file_name, superior_xml_path));
                                }
                            // A failed circuit write only sets ok to false; the element is still
                            // closed and the loop moves on to the next circuit.
                            if (!_f389a_(null, circ, superior_xml_path, false, compress_file)) ok = false;
                            output.WriteEndElement();
                        }
                        else
                            if (circ.file_name != null)
                            {
                                _f376e_(_f3617_);
                                output.WriteAttributeString(_f359e_, _f3877_(circ.file_name, superior_xml_path));
                                output.WriteEndElement();
                            }
                    }
                }

                if (tree._f3262_ != null)
                {
                    // Children are written before this node's closing tag, so the tree shape is
                    // kept in the XML. count carries on across the recursion, and one failing
                    // child does not stop its siblings.
                    foreach (FTTreeNode nd in tree._f3262_)
                        if (!Write_FTProjectNode(nd, superior_xml_path, _export_sub_circuits, compress_file, set_progress_val, all_c, ref count)) ok = false;
                }

                output.WriteEndElement(); // project
            }
            catch 
            {
                return false;
            }
            return ok;
        }

        /// <summary>
        /// Saves prj to filename and returns true only when every node wrote without error and, if
        /// SharedResources.VerifyFileWrite is set, the file reads back. A null filename or a null
        /// prj returns false without writing. A password on the top node forces compression and
        /// adds a leading block of SharedResources._f2549_ bytes before the stream built by
        /// _f2016_.
        /// </summary>
        public bool _f38b0_(string filename, FTProject prj, bool compress_file, _c1ca_.SetProgressBarValueDelegate set_progress_val)
        {
            if (prj == null) return false;

            bool ok = true;
            try
            {
                // The project's _f14ef_ flag becomes the _export_sub_circuits argument of
                // Write_FTProjectNode.
                bool _export_subcircs_as_Relative_ref = prj._f14ef_;
                bool _encrypt = false;
                if (filename != null)
                {
                    // Any non-empty password sets both flags, overriding a false compress_file
                    // from the caller.
                    if (prj._f32a9_.password != null && prj._f32a9_.password.Length > 0)
                        _encrypt = compress_file = true;
                }
                _f371a_ = compress_file;
                XmlWriterSettings settings = new XmlWriterSettings(); // create default settings
                settings.Indent = true;
                try
                {
                    FileStream fs = null;
                    _c1ed_ cr = null;
                    GZipStream compress_stream = null;
                    GC.Collect();
                    if (filename != null)
                    {
                        if (File.Exists(filename))
                        {
                            // A read-only file makes the method return false before anything is
                            // opened. Other attributes, such as hidden, are reset to Normal, and a
                            // failure to reset them is ignored.
                            if ((File.GetAttributes(filename) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) return false;
                            try
                            {
                                File.SetAttributes(filename, FileAttributes.Normal);
                            }
                            catch
                            {
                            }
                        }
                        if (compress_file)
                        {
                            // FileMode.Create truncates an existing file, so an earlier version is
                            // replaced from its first byte.
                            fs = new FileStream(filename, FileMode.Create);
                            if (_encrypt)
                            {
                                fs.Write(SharedResources._f2549_, 0, SharedResources._f2549_.Length);
                                cr = _f2016_(fs, prj._f32a9_.password);
                                // Compression happens first and its output goes into cr._f1b39_.
                                // leaveOpen is true, so closing the gzip stream leaves the inner
                                // stream open, which is why cr and fs are closed separately
                                // afterwards.
                                compress_stream = new GZipStream(cr._f1b39_, CompressionMode.Compress, true);
                            }
                            else
                                compress_stream = new GZipStream(fs, CompressionMode.Compress, true);
                        }

                        // Uncompressed saves let XmlWriter.Create open the file itself by name, so
                        // fs stays null on that path.
                        if (compress_file)
                            output = XmlWriter.Create(compress_stream, settings);
                        else
                            output = XmlWriter.Create(filename, settings);

                        output.WriteStartDocument();
                        // The version starts at 2. The first matching flag, checked in the order
                        // 5, 4, 3, raises it. UsedFeaturesVersion can then raise it further but
                        // never lower it. Example: if only _ExportSkinTypes holds and
                        // UsedFeaturesVersion returns 4, the root element's name is _f3594_
                        // followed by "4".
                        int _version = 2;
                        if (prj._FTOptions22) _version = 5; else if (prj._parallel_Solvers_for_PC) _version = 4; 
                        else if (prj._ExportSkinTypes) _version = 3;
                        int o = prj.UsedFeaturesVersion(_f809_);
                        if (o > _version) _version = o;
                        _f376e_(_f3594_ + _version.ToString());
                        if (_f254a_ != null) _f376b_(_f3597_, _f254a_);
                        if (_f13be_ != null) _f376b_(_f3598_, _f13be_);
                        // writes the original file name that got opened so that we can convert relative file names again afterwards to absolute
                        _f3768_(filename);

                        if (prj._f32a9_ != null)
                        {
                            // all_c is the denominator for the progress percentage, and count
                            // starts at 0 for the whole save.
                            int all_c = prj._f32a9_.AllCircuits != null ? prj._f32a9_.AllCircuits.Count : 0;
                            int count = 0;
                            // The directory of filename becomes superior_xml_path for every nested
                            // write of file names.
                            if (!Write_FTProjectNode(prj._f32a9_, Path.GetDirectoryName(filename), _export_subcircs_as_Relative_ref, compress_file, set_progress_val, all_c, ref count)) ok = false;
                        }

                        // Closes the versioned root element opened above.
                        output.WriteEndElement();
                        output.WriteEndDocument();
                        output.Flush();
                        output.Close();

                        // Streams close from the outside in: the XmlWriter, then gzip, then cr,
                        // then fs. The gzip stream must be closed before cr and fs, because
                        // closing it writes its final compressed data.
                        if (compress_file)
                        {
                            if (compress_stream != null)
                            {
                                compress_stream.Close();
                                compress_stream.Dispose();
                            }
                            if (cr != null)
                            {
                                cr.Close();
                                cr.Dispose();
                            }
                            fs.Close();
                        }
                        // after the file is written, check if it really is a valid file

                        if (filename != null && File.Exists(filename) && SharedResources.VerifyFileWrite)
                            try
                            {
                                // The file is read back through _f373b_ with the same password.
                                // Fewer than 100 bytes returns false at once. For an uncompressed
                                // file the last byte must be 62, or ok becomes false; an exception
                                // while reading also sets ok to false.
                                byte[] b = _f373b_(filename, prj._f32a9_.password);
                                if (b == null || b.Length <100) return false;
                                if(!compress_file && b[b.Length-1]!=62) ok=false;
                            }
                            catch
                            {
                                ok = false;
                            }

                        return ok;
                    }
                }
                catch
                {
                }
            }
            catch
            {
            }
            // Reached on a null filename or after any exception from the inner or outer try.
            return false; // error
        }

        /// <summary>
        /// Serializes the items in tt to an XML string for the clipboard, returning null on any
        /// exception. Items are handled by type in separate passes. Arrays of _c12c_ go to _f38a8_
        /// first. The first single _c12c_ becomes the component block. Connectors are then renamed,
        /// and finally graphics, connectors, circuits and attributes are written in list order.
        /// Objects of other types are ignored.
        /// </summary>
        public string WriteFTDataforClipboard(ArrayList tt, bool write_plain_mode)
        {
            XmlWriterSettings settings = new XmlWriterSettings(); // create default settings
            settings.Indent = true;
            
            string ret;
            try
            {
                StringBuilder _clipboard_strbuilder = new StringBuilder();
                output = XmlWriter.Create(_clipboard_strbuilder, settings);

                output.WriteStartDocument();
                _f376e_(_f3594_);
                if (_f254a_ != null)
                    _f376b_(_f3597_, _f254a_);
                if (_f13be_ != null)
                    _f376b_(_f3598_, _f13be_);

                // write original file name
                _f3768_("Clipboard");

                _f376e_(_f359b_);
                // The project element carries _f3719_ under _f3577_ and the running application's
                // version under _f3583_.
                _f376b_(_f3577_, _f3719_);
                _f376b_(_f3583_, Application.ProductVersion);

                if (tt != null && tt.Count > 0)
                {
                    // create the hash table for faster automatic selection of Connector names
                    Hashtable code_ident_code = null;
                    // Maps each connector's ID to the name assigned below; the table is passed to
                    // _f3888_ for every graphics item.
                    code_ident_code = new Hashtable(tt.Count);
                    foreach (object o in tt)
                        if (o is FTComponent.ComponentGraphics._c12c_[])
                        {
                            // Each array gets fresh dictionaries, so nothing collected in them
                            // carries over from one array to the next.
                            Dictionary<string, int> bin_ref = new Dictionary<string, int>();
                            Dictionary<long, int> dict_IDtoConnIdx = new Dictionary<long, int>();
                            foreach (FTComponent.ComponentGraphics._c12c_ cl in (FTComponent.ComponentGraphics._c12c_[])o)
                                _f38a8_(true, false, bin_ref, dict_IDtoConnIdx, cl);
                        }

                    foreach (object o in tt)
                        if (o is FTComponent.ComponentGraphics._c12c_)
                        {
                            _f376e_(_f35f0_);
                            _f376b_(_f35ef_, ((FTComponent.ComponentGraphics._c12c_)o).name);
                            _f376b_(_f3613_, ((FTComponent.ComponentGraphics._c12c_)o).description);
                            _f3743_(_f3587_, ((FTComponent.ComponentGraphics._c12c_)o).reference_x);
                            _f3743_(_f3588_, ((FTComponent.ComponentGraphics._c12c_)o).reference_y);
                            output.WriteEndElement(); // ~component
                            break;// only one component info block allowed
                        }

                    // automatically attach the designation for upcoming connectors
                    int i= 100000;
                    // Connectors are named in list order as "100000", "100001" and so on. A
                    // duplicate connector ID makes Hashtable.Add throw, which ends the method with
                    // null.
                    foreach (object o in tt)
                        if (o is FTConnector)
                        {
                            FTConnector conn = (FTConnector)o;
                            conn.name = i.ToString();
                            i++;
                            code_ident_code.Add(conn.ID, conn.name);
                        }

                    // i restarts at 100000, so _f3884_ receives the same numbers, in the same
                    // order, as the names assigned above.
                    i = 100000;
                    foreach (object o in tt)
                        if (o is FTComponent.ComponentGraphics._c12c_._s23_)
                        {
                            FTComponent.ComponentGraphics._c12c_._s23_ go = (FTComponent.ComponentGraphics._c12c_._s23_)o;
                            _f3888_(go, null, code_ident_code);
                        }
                        else 
                            if (o is FTConnector)
                                _f3884_((FTConnector)o, i++, false);
                            else if (o is FTCircuit)
                                    _f389a_(null, (FTCircuit)o, null, false, false);
                            else if (o is FTComponent.ComponentAttribute)
                                _f388b_((FTComponent.ComponentAttribute)o,false);
                }
                // Closes the project element and then the root element, in reverse order of
                // opening.
                output.WriteEndElement();
                output.WriteEndElement();
                output.WriteEndDocument();
                
                output.Flush();
                output.Close();
                ret=_clipboard_strbuilder.ToString();
            }
            catch
            {
                return null;
            }
            return ret;
        }


        /// <summary>
        /// Places the clipboard XML in DataObj, as plain text when write_plain_mode is set and
        /// otherwise under FTClipBoardDataFormat. A null result from WriteFTDataforClipboard is
        /// still stored, and the method still returns true.
        /// </summary>
        public bool _f38b5_(System.Windows.Forms.DataObject DataObj, ArrayList tt, bool write_plain_mode)
        {
            XmlWriterSettings settings = new XmlWriterSettings(); // create default settings
            settings.Indent = true;
            try
            {
                string clipboard = WriteFTDataforClipboard(tt, write_plain_mode);
                if (write_plain_mode)
                    DataObj.SetData(DataFormats.Text, clipboard);
                else
                    DataObj.SetData(FTClipBoardDataFormat, clipboard);
                
                return true;
            }
            catch
            {
            }
            return false; // error
        }

        /// <summary>
        /// Writes lines as an HTML page with a table inside a form, treating the first row as the
        /// header. In later rows, the columns named by the index arguments become text inputs whose
        /// names combine a prefix with the row number, so submitting the form sends one field per
        /// marked cell. A null filename returns false.
        /// </summary>
        public bool WriteMatrix(string filename, List<string[]> lines,
            int screw_index, int ident_code_1_index, int ident_code_2_index, int qty_index)
        {
            XmlWriterSettings settings = new XmlWriterSettings(); // create default settings
            settings.Indent = true;
            try
            {
                if (filename != null)
                {
                    output = XmlWriter.Create(filename, settings);
                    output.WriteStartDocument();
                    // The title text is written raw, without XML escaping.
                    _f376e_("html");
                    _f376e_("head");
                    _f376e_("title");
                    output.WriteRaw(FTConst.Zallevia);
                    output.WriteEndElement();
                    _f376e_("style");
                    output.WriteRaw("td {font-family: Arial; font-size: 8pt}");
                    output.WriteEndElement();
                    output.WriteEndElement();  // head
                    _f376e_("body"); // document root 
                    _f376e_("form");
                    _f376b_("name", "Export");
                    _f376b_("method", "post");
                    _f376b_("action", "https://ssp.zallevia.com/addtobasket/wrap");
                    _f376e_("table");
                    _f376b_("border", "0");
                    int row_number = 0;
                    int row_index = 0;
                    // Stays -1 until the header row names a column containing "x-" or "X-"; if
                    // several do, the last one wins.
                    int xm_index = -1;
                    foreach (string[] ss in lines)
                    {
                        int col_number = 0;
                        _f376e_("tr");
                        // The header row gets a grey background and odd rows a light blue one,
                        // while even data rows get none. Example: rows 0, 1, 2 and 3 are grey,
                        // blue, plain and blue.
                        if (row_index == 0)
                            _f376b_("bgcolor", "#CCCCCC");
                        else if (row_index % 2 == 1)
                            _f376b_("bgcolor", "#DCEBF6");

                        foreach (string s in ss)
                        {
                            string ss1 = (s != null) && s.Length >= 1 ? s : "&nbsp;";

                            _f376e_("td");
                            if (row_index == 0) // header definition in first line - find the colum definitions
                                if(s != null && (s.Contains("x-") || s.Contains("X-")))
                                    xm_index = col_number;                            
                            
                            // Empty cells were replaced by "&nbsp;", which starts with "&", so
                            // they never become input fields. The checks run in this order, so if
                            // two index arguments name the same column, the earlier check wins. An
                            // index of -1 never matches.
                            if (row_index > 0 && col_number == ident_code_1_index && !ss1.StartsWith("&"))
                            {
                                _f376e_("input");
                                _f376b_("type", "text");
                                _f376b_("name", "ic1_" + row_number.ToString());
                                _f376b_("value", ss1);
                                output.WriteEndElement();
                            }
                            else if (row_index > 0 && col_number == ident_code_2_index && !ss1.StartsWith("&"))
                            {
                                _f376e_("input");
                                _f376b_("type", "text");
                                _f376b_("name", "ic2_" + row_number.ToString());
                                _f376b_("value", ss1);
                                output.WriteEndElement();
                            }
                            else if (row_index > 0 && col_number == xm_index && !ss1.StartsWith("&"))
                            {
                                _f376e_("input");
                                _f376b_("type", "text");
                                _f376b_("name", "xm_" + row_number.ToString());
                                _f376b_("value", ss1);
                                output.WriteEndElement();
                            }
                            else if (row_index > 0 && col_number == screw_index && !ss1.StartsWith("&"))
                            {
                                _f376e_("input");
                                _f376b_("type", "text");
                                _f376b_("name", "m_" + row_number.ToString());
                                _f376b_("value", ss1);
                                output.WriteEndElement();
                                // Without a quantity column, each screw_index cell also gets a
                                // hidden quantity field of 1 under the same row number.
                                if (qty_index < 0)
                                {
                                    _f376e_("input");
                                    _f376b_("type", "hidden");
                                    _f376b_("name", "q_" + row_number.ToString());
                                    _f376b_("value", "1");
                                    output.WriteEndElement();
                                }
                            }
                            else if (row_index > 0 && col_number == qty_index && !ss1.StartsWith("&"))
                            {
                                _f376e_("input");
                                _f376b_("type", "text");
                                _f376b_("name", "q_" + row_number.ToString());
                                _f376b_("value", ss1);
                                output.WriteEndElement();
                            }
                            else if (s != null && s.Length >= 1)
                                output.WriteString(s);
                            else
                                output.WriteRaw(ss1);
                            output.WriteEndElement();// column
                            col_number++;
                        }

                        output.WriteEndElement(); // row
                        row_index++;
                        // row_number and row_index always advance together, so the header is row 0
                        // and the first data row's inputs end in "_1", as in "ic1_1".
                        row_number++;
                    }
                    output.WriteEndElement(); // table


                    // A hidden caller field follows the table, and then a button whose click
                    // script submits the form named Export; the button label comes from
                    // SharedResources.TransProg.
                    _f376e_("input");
                    _f376b_("type", "hidden");
                    _f376b_("name", "callerid");
                    _f376b_("value", "fluiddraw");
                    output.WriteEndElement();

                    _f376e_("input");
                    _f376b_("type", "button");
                    _f376b_("value", SharedResources.TransProg("~UploadButton"));
                    _f376b_("onclick", "javascript: document.forms['Export'].submit();");
                    output.WriteEndElement();

                    output.WriteEndElement(); // form
                    output.WriteEndElement(); // body
                    output.WriteEndElement(); // html

                    output.WriteEndDocument();

                    output.Flush();
                    output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return false; // error
        }

        /// <summary>
        /// One entry of the line table file that GetLineTableFromFTD and WriteLineTableFromFTD
        /// read and write; a new entry holds the defaults the reader applies.
        /// </summary>
        public class _LineDef
        {
            public string description;
            /// <summary>
            /// Defaults used by WriteLineTableFromFTD: it omits style at STY_STDLINE, both caps at
            /// CAP_NONE, _Color at black and _FillColor at transparent.
            /// </summary>
            public LineStyle style = LineStyle.STY_STDLINE;
            /// <summary>
            /// Has no initializer, so a new entry holds 0. The writer skips a thickness of 0, while
            /// the reader passes _f2545_ for an absent value, so 0 does not survive a round trip
            /// unless _f2545_ is 0.
            /// </summary>
            public double thickness;
            public _f2e9c_ airflow_label_start = _f2e9c_.CAP_NONE;
            public _f2e9c_ airflow_label_end = _f2e9c_.CAP_NONE;
            public Color _Color = Color.Black;
            public Color _FillColor = Color.Transparent;

            public _LineDef(string desc)
            {
                description = desc;
            }
        }

        /// <summary>
        /// Reads line definitions from filename. It finds the root, then a project element whose
        /// _f3577_ value equals _f3635_ (the pair WriteLineTableFromFTD writes), then takes each
        /// later element named _f3634_. A missing file gives an empty list, and on a read error the
        /// entries found so far are returned.
        /// </summary>
        public List<_LineDef> GetLineTableFromFTD(string filename)
        {
            List<_LineDef> _lds = new List<_LineDef>();

            if (File.Exists(filename))
            {
                try
                {
                    input = XmlReader.Create(filename);
                    while (input.Read())
                    {
                        // The nested loops share one reader. Once a matching project element is
                        // found, the innermost loop reads to the end of the file and collects
                        // matching elements at any depth after that point.
                        if (input.NodeType == XmlNodeType.Element && input.Name == _f3594_)
                            // find root element
                            while (input.Read())
                                if (input.NodeType == XmlNodeType.Element && input.Name == _f359b_ 
                                    && _f3775_(_f3577_,"")==_f3635_)
                                    while (input.Read())
                                        if (input.NodeType == XmlNodeType.Element && input.Name == _f3634_)
                                        {
                                            string desc = _f3775_(_f35d0_, "");
                                            // Entries with an empty or missing description are
                                            // skipped, so a description is the one required value.
                                            if (desc.Length > 0)
                                            {
                                                _LineDef linedef = new _LineDef(desc);
                                                linedef.style = _f377a_(_f3551_, LineStyle.STY_STDLINE);
                                                linedef.thickness = _f376f_(_f3555_, _f2545_);
                                                linedef.airflow_label_start = _f378a_(_f3552_, _f2e9c_.CAP_NONE);
                                                linedef.airflow_label_end = _f378a_(_f3553_, _f2e9c_.CAP_NONE);
                                                linedef._Color = _f3792_(_f3549_, Color.Black);
                                                linedef._FillColor = _f3792_(_f3557_, Color.Transparent);
                                                _lds.Add(linedef);
                                            }
                                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // input is closed and cleared whether reading succeeded or failed.
                    if (input != null)
                        input.Close();
                    input = null;
                }
            }
            return _lds;
        }

        /// <summary>
        /// Writes _lds in the layout GetLineTableFromFTD reads: a root element, a project element
        /// marked with _f3635_, and one element per entry holding its description and any
        /// non-default values. A null filename returns false, and a null list throws inside the
        /// try, which also returns false.
        /// </summary>
        public bool WriteLineTableFromFTD(string filename, List<_LineDef> _lds)
        {
            XmlWriterSettings settings = new XmlWriterSettings(); // create default settings
            settings.Indent = true;
            try
            {
                if (filename != null)
                {
                    output = XmlWriter.Create(filename, settings);
                    output.WriteStartDocument();
                    _f376e_(_f3594_);

                    _f376e_(_f359b_);
                    _f376b_(_f3577_, _f3635_);

                    foreach (_LineDef ld in _lds )
                    {
                        _f376e_(_f3634_);
                        _f376b_(_f35d0_, ld.description );
                        if (ld.style != LineStyle.STY_STDLINE)
                            _f374a_(_f3551_, ld.style);
                        if (ld.thickness != 0d)
                            _f3743_(_f3555_, ld.thickness);
                        if (ld.airflow_label_start != _f2e9c_.CAP_NONE)
                            _f3767_(_f3552_, ld.airflow_label_start);
                        if (ld.airflow_label_end != _f2e9c_.CAP_NONE)
                            _f3767_(_f3553_, ld.airflow_label_end);
                        // Colors are compared by ARGB value, so any color whose value equals black
                        // is omitted, for example Color.FromArgb(0, 0, 0) as well as the named
                        // Color.Black.
                        if (ld._Color.ToArgb() != Color.Black.ToArgb())
                            _f3749_(_f3549_, ld._Color);
                        if (ld._FillColor.ToArgb() != Color.Transparent.ToArgb())
                            _f3749_(_f3557_, ld._FillColor);
                        output.WriteEndElement();
                    }

                    output.WriteEndElement();
                    output.WriteEndElement();

                    output.WriteEndDocument();

                    output.Flush();
                    output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return false; // error
        }

    }

    /// <summary>
    /// The file format version a project needs: each flag holds when one of its circuits sets the
    /// circuit's flag of that version (FTCircuit._f2167_, _f2162_, _f2161_ and _f216d_).
    /// </summary>
    public partial class FTProject
    {
        /// <summary>
        /// Each property scans the circuits from _f32be_ on every read and stops at the first
        /// circuit whose flag is set.
        /// </summary>
        public bool _FTOptions22 { get { foreach (FTCircuit c in _f32be_()) if (c._f2167_) return true; return false; } }
        public bool _parallel_Solvers_for_PC { get { foreach (FTCircuit c in _f32be_()) if (c._f2162_) return true; return false; } }
        public bool _ExportSkinTypes { get { foreach (FTCircuit c in _f32be_()) if (c._f2161_) return true; return false; } }

        /// <summary>
        /// Returns the largest value _f216d_ reports for any circuit, never less than 2, and 2 when
        /// there are no circuits. Example: circuits reporting 1, 3 and 2 give 3.
        /// </summary>
        public int UsedFeaturesVersion(_c166_ kb)
        {
            int version = 2;
            foreach (FTCircuit c in _f32be_()) version = Math.Max(version, c._f216d_(kb));
            return version;
        }
    }
}
