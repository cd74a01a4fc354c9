/*
 * Turns circuit-project XML, circuit folders on disk, clipboard XML and class-definition XML into
 * folder, circuit, component and class objects, and draws preview bitmaps. The XML readers all
 * work on the shared input reader with Read() loops that end at the closing tag of the element
 * they started on, passing unknown elements to _f1b6a_ to stay in step. _f1b72_ finds the circuit
 * block and hands it to _f1b6b_, which recurses into nested folders, resolves file references with
 * _f1b6e_ and reads attribute lists with _f1b0c_. The top-level readers close input and reset it
 * to null, which _f1b72_ needs before it will open a file.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using FTComponent = GalriVia.FTComponent;
using System.Collections.Generic;

namespace GalriVia
{
	public partial class _cda_
	{
        /// <summary>
        /// Number format of the en-US culture built with user overrides off, so anything formatted
        /// through it keeps a period as the decimal separator whatever the machine's regional
        /// settings are.
        /// </summary>
        static System.Globalization.NumberFormatInfo _f40_ = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

        /// <summary>
        /// Builds a DesignationFormat from the current element, passing each field's freshly
        /// constructed value as the fallback to _f1af0_ or _f1ae0_, so a field keeps its
        /// constructor default when nothing is read for it.
        /// </summary>
        DesignationFormat _f1b68_ ()
        {
            DesignationFormat df = new DesignationFormat ();
            df.inherit = _f1af0_(_f1a0a_, df.inherit);
            df.fluidic = _f1ae0_(_f1951_, df.fluidic);
            df.electric = _f1ae0_(_f1952_, df.electric);
            df._f110d_ = _f1ae0_(_f1956_, df._f110d_);
            df._f907_ = _f1af0_(_f1a0b_, df._f907_);
            df._f908_ = _f1af0_(_f1a0c_, df._f908_);
            df._f974_ = _f1af0_(_f1a0d_, df._f974_);
            df._f975_ = _f1af0_(_f1a0e_, df._f975_);

            return df;
        }

        /// <summary>
        /// Reads the child elements of one line element into line, stopping at the first end tag it
        /// meets. Part number, designation, description and _f9e5_ go to line._f1368_, the three
        /// _f1374_ fields are set only when line._f1374_ exists, and attribute elements become
        /// _c90_ entries. Each designation or attribute that carries a non-empty _f19cd_ value also
        /// adds an _s34_ record with source to links for the caller to process.
        /// </summary>
        void _f1b0c_ (_c80_ line, string source, List<_s34_> links)
        {
            while (input.Read ())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == _f19e5_)
                    {
                        line._f1368_.part_nr = _f1ae0_(_f19d8_, "");
                    }
                    else if (input.Name == _f19e7_)
                    {
                        line.designation = _f1ae0_(_f19d8_, "");

                        string linkText = _f1ae0_(_f19cd_, "");
                        // An empty or missing link value adds no record; the designation is still
                        // stored.
                        if (linkText != null && linkText.Length > 0)
                        {
                            _s34_ cl = new _s34_ (line, source, null, linkText);
                            links.Add(cl);
                        }
                    }
                    else if (input.Name == _f19f8_)
                    {
                        line._f1368_.description = _f1ae0_(_f19d8_, "");
                    }
                    else if (input.Name == _f19c4_)
                    {
                        line._f1368_._f9e5_ = _f1ae0_(_f19d8_);
                    }
                    else if (input.Name == _f1a9b_)
                    {
                        // The _f1374_ part is optional on a line; when it is null these elements
                        // are ignored and nothing is stored.
                        if (line._f1374_ != null)
                            line._f1374_._f136d_ = _f1ae0_(_f19ce_, "");
                    }
                    else if (input.Name == _f1a9c_)
                    {
                        if (line._f1374_ != null)
                            line._f1374_._f1372_ = _f1ae0_(_f19ce_, "");
                    }
                    else if (input.Name == _f1a9f_)
                    {
                        if (line._f1374_ != null)
                            line._f1374_._fede_ = _f1af0_(_f19d8_, false);
                    }
                    else if (input.Name == _f19d6_ && input.HasAttributes)
                    {
                        string attrClass = _f1ae0_(_f19c9_, "");
                        string attrName = _f1ae0_(_f19df_, "");
                        string attrValue = _f1ae0_(_f19d8_, "");
                        string attrUnit = _f1ae0_(_f1a09_, "");
                        // An attribute needs a non-empty name; an empty value is still accepted as
                        // long as it is not null.
                        if (attrName != null && attrName.Length > 0 && attrValue != null)
                        {
                            FTComponent._c90_ attrib = null;
                            // With a class value the attribute is created through
                            // line._f1368_._f137a_; without one it is kept in the line's own
                            // _f160a_ list, which is created on first use.
                            if (!string.IsNullOrEmpty (attrClass))
                            {
                                attrib = line._f1368_._f137a_(attrClass, attrName, attrValue, attrUnit);
                            }
                            else
                            {
                                if (line._f160a_ == null)
                                    line._f160a_ = new List<FTComponent._c90_> ();
                                string alias = _f1ae0_(_f19cb_, "");
                                // A _f19cb_ value beginning with a tilde replaces the name, e.g.
                                // name "Length" with alias "~L" is stored as "~L".
                                if (alias.StartsWith("~"))
                                    attrName = alias;
                                attrib = new FTComponent._c90_ (attrName, attrValue, attrUnit);
                                line._f160a_.Add(attrib);
                            }

                            // The link record points at the attribute just created, so one line
                            // can gather several records: one from its designation and one per
                            // linked attribute.
                            if (line != null && links != null)
                            {
                                string linkText = _f1ae0_(_f19cd_, "");
                                if (linkText != null && linkText.Length > 0)
                                {
                                    _s34_ cl = new _s34_ (line, source, attrib, linkText);
                                    links.Add(cl);
                                }
                            }
                        }
                    }
                    else _f1b6a_ ();
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    return;
            }
        }

        /// <summary>
        /// Reads the attribute elements of a circuit-level attribute list into a new list and
        /// returns it, empty when none qualify; it stops at the first end tag it meets.
        /// </summary>
        List<FTComponent._c90_> _f1b0c_ ()
        {
            List<FTComponent._c90_> cl = new List<FTComponent._c90_>();
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    if (input.Name == _f19d6_ && input.HasAttributes)
                    {
                        string attrClass = _f1ae0_(_f19c9_, "");
                        string attrName = _f1ae0_(_f19df_, "");
                        string attrValue = _f1ae0_(_f19d8_, "");
                        string attrUnit = _f1ae0_(_f1a09_, "");
                        if (attrName != null && attrName.Length > 0 && attrValue != null)
                        {
                            FTComponent._c90_ attrib = null;
                            // Attributes that carry a class are still kept, with the tilde alias
                            // rule applied, but an error is logged through _cc4_.Error for each
                            // one.
                            if (!string.IsNullOrEmpty (attrClass))
                            {
                                string alias = _f1ae0_(_f19cb_, "");
                                if (alias.StartsWith("~"))
                                    attrName = alias;
                                attrib = new FTComponent._c90_ (attrClass, attrName, attrValue, attrUnit);
                                _cc4_.Error("circuit attribs should not have _f1368_ attribs");
                            }
                            else
                                attrib = new FTComponent._c90_ (attrName, attrValue, attrUnit);
                            cl.Add(attrib);
                        }
                    }
                    else _f1b6a_ ();
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                    break;
            }
            return cl;
        }

        /// <summary>
        /// Picks a component kind from its drawing: with one layer, _f1523_ below 1 and _f1612_
        /// equal to 2 it becomes LineEnd; a _cfc_ component whose single layer has _f1523_ of 1
        /// takes a kind from the shape of its first vector. Components already of kind _e6a_, and
        /// shapes not listed below, keep their kind.
        /// </summary>
        static void _f1b69_ (FTComponent new_component)
        {
            if (new_component._f13cf_ != _c84_._f13cd_._e6a_)
            {
                if (new_component._f138f_.Layers != null &&
                    new_component._f138f_.Layers.Length == 1 &&
                    new_component._f138f_.Layers[0]._f1523_ < 1 &&
                    new_component._f1612_ == 2)
                {
                    // Make sure is a line
                    new_component._f13cf_ = _c84_._f13cd_.LineEnd;
                }
                else if (new_component._f13cf_ == _c84_._f13cd_._cfc_ &&
                    new_component._f138f_.Layers != null &&
                    new_component._f138f_.Layers.Length == 1 &&
                    new_component._f138f_.Layers[0]._f1523_ == 1)
                {
                    // Circle, Arc, Ellipse and _e84_ map to _e6d_, Rectangle to _e6b_, Line to
                    // _e6e_, _e82_ to _e6c_ and _e83_ to Bitmap; only vector 0 is checked.
                    FTComponent._c87_._c89_._s1f_[] vectors = new_component._f138f_.Layers[0]._f1525_;
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Circle)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6d_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Arc)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6d_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Ellipse)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6d_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_._e84_)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6d_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Rectangle)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6b_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_.Line)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6e_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_._e82_)
                    {
                        new_component._f13cf_ = _c84_._f13cd_._e6c_;
                    }
                    if (vectors[0]._f1455_ == FTComponent._c87_._c89_._s1f_._f144e_._e83_)
                    {
                        new_component._f13cf_ = _c84_._f13cd_.Bitmap;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the reader past the element it sits on, including all its content, leaving it on
        /// that element's end tag; an empty element needs no reading and returns at once. For
        /// example, starting on &lt;a&gt; in &lt;a&gt;&lt;b/&gt;&lt;c&gt;x&lt;/c&gt;&lt;/a&gt;,
        /// depth stays 1 at &lt;b/&gt;, goes to 2 at &lt;c&gt;, back to 1 at &lt;/c&gt;, and
        /// reaches 0 at &lt;/a&gt;, where it returns.
        /// </summary>
        void _f1b6a_ ()
        {
            if (input.IsEmptyElement)
                return;

            int depth = 1;
            while (input.Read())
            {
                if (input.NodeType == XmlNodeType.Element)
                {
                    // Empty elements get no end tag from XmlReader, so counting them would leave
                    // depth too high and the method would run past the element.
                    if (!input.IsEmptyElement) depth++;
                }
                else if (input.NodeType == XmlNodeType.EndElement)
                {
                    if ((--depth) <= 0)
                        return;
                }
            }
        }

        void _f1b0c_ (_c5f_ frame)
        {
        }

        /// <summary>
        /// Builds a folder from the current circuit-folder element: its name, scale, the _f10b2_
        /// file reference, designation format, several string settings, attribute list, referenced
        /// and embedded circuits, and nested folders read by calling itself. count and hasEmbedded
        /// are passed by ref so the progress tally and the embedded flag carry across every level
        /// of the recursion.
        /// </summary>
        _c60_ _f1b6b_ (_c60_ parent, string baseDir, _c64_[] currently_opened_cts, _cd3_.SetProgressBarValueDelegate set_progress_val, int totalCount, ref int count, ref bool hasEmbedded, bool selectiveLoad)
        {
            _c60_ folder = new _c60_ (parent);

            // Add attributes
            if (input.HasAttributes)
            {
                folder.text = _f1ae0_(_f19df_, "");
            }

            if (!input.IsEmptyElement)
            {
                // totalCount only sizes this list as a capacity hint; it does not limit how many
                // circuits are added.
                folder.Circuits = new List<_c64_>(totalCount);

                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (set_progress_val != null)
                        {
                            // A progress value is posted on every tenth element, counted over the
                            // whole tree: the first element posts with count already 1, then the
                            // 11th, 21st and so on. With totalCount 100 the first post is 1
                            // percent and the eleventh element posts 11; totalCount below 1 always
                            // posts 0.
                            if ((count++) % 10 == 0)
                            {
                                int percent = totalCount < 1 ? 0 : (count * 100 / totalCount);
                                set_progress_val(percent);
                            }
                        }

                        // Each element passes through this chain and then the second chain below;
                        // elements handled here that match nothing there fall to its final else,
                        // where _f1b6a_ moves past any content they have before the loop reads on.
                        if (input.Name == _f1a7e_)
                        {
                            // With the default scale of 1.5 the stored value is _cc3_._f187d_(1.5,
                            // _f1099_) divided by 1.5.
                            double scale = _f1ada_("M", 1.5);
                            folder._f1099_ = _f1ae7_(_f1a5b_, _f10fb_._e46_);
                            folder._f1098_ = _cc3_._f187d_(scale, folder._f1099_) / 1.5;
                        }
                        else if (input.Name == _f19fe_)
                        {
                            folder._f10b2_.file_name = _f1b6e_(_f1ae0_(_f19b6_, ""), baseDir);
                            folder._f10b2_._f1092_ = _f1af0_(_f1a0a_);
                            if (!input.IsEmptyElement)
                                _f1b0c_ (folder._f10b2_);
                        }
                        else if (input.Name == _f1957_)
                        {
                            folder._f10b0_ = _f1b68_();
                        }
                        else if (input.Name == _f19e9_)
                        {
                            folder._f109a_ = _f1ae0_(_f19ea_);
                            folder._f109c_ = _f1ae0_(_f19eb_);
                            folder._f109b_ = _f1ae0_(_f19ed_);
                        }
                        else if (input.Name == _f1958_)
                        {
                            folder._f8a3_ = _f1ae0_(_f1959_);
                        }
                        else if (input.Name == _f1a63_)
                        {
                            folder._f8a6_ = _f1ae0_(_f19c9_);
                        }
                        else if (input.Name == _f1a64_)
                        {
                            folder._f8a7_ = _f1ae0_(_f19c9_);
                        }

                        // IMPORTANT IMPORTANT -- The element if below must be checked before the 
                        // else if (input.Name == _f19e4_) if below!!!
                        if (input.Name == _f1a65_)
                        {
                            folder._f8a8_ = _f1b6e_(_f1ae0_(_f19b6_, ""), baseDir);
                        }
                        else if (input.Name == _f19e4_)
                        {
                            if (!input.IsEmptyElement)
                                folder._f160a_ = _f1b0c_();
                        }
                        else if (input.Name == _f19fb_)
                        {
                            // Referenced circuit: the file name is resolved against baseDir first,
                            // and a circuit already open with the same resolved path, compared
                            // without regard to case, is reused rather than loaded again. An empty
                            // file name adds nothing.
                            string fileName = _f1ae0_(_f19b6_, "");
                            if (fileName != null && fileName.Length > 0)
                            {
                                // is the file already in memory
                                fileName = _f1b6e_(fileName, baseDir);
                                bool found = false;
                                if (currently_opened_cts != null)
                                {
                                    foreach (_c64_ openCt in currently_opened_cts)
                                    {
                                        if (fileName.ToUpperInvariant() == openCt.file_name.ToUpperInvariant())
                                        {
                                            folder.Circuits.Add(openCt);
                                            found = true;
                                            break;
                                        }
                                    }
                                }

                                // Only names not matched among currently_opened_cts are handed to
                                // folder._f10d2_, together with _f86e_, _f4a4_ and the password
                                // callback _f1aad_.
                                if (!found)
                                    folder._f10d2_ (fileName, _f86e_, _f4a4_, _f1aad_);
                            }
                        }
                        else if (input.Name == _f19fa_)
                        {
                            // An embedded circuit is built by _f1b51_ called with no file name,
                            // and only the bare file name is kept, so a stored dir\x.ct becomes
                            // x.ct. An empty element is ignored and does not set hasEmbedded.
                            if (!input.IsEmptyElement)
                            {
                                hasEmbedded = true;
                                string name = _f1ae0_(_f19df_, "");
                                name = Path.GetFileName(name);
                                _c64_ ct = _f1b51_(null, baseDir);
                                if (ct != null)
                                {
                                    ct.file_name = name;
                                    folder._f10d2_ (ct);
                                }
                            }
                        }
                        else if (input.Name == _f19b3_ && _f1ae0_(_f1992_, "") == _f19f9_)
                        {
                            // Selective loading applies only to top-level folders, where parent is
                            // null. The tag is the number in the name's first two characters when
                            // they parse, otherwise the XOR of all its character codes: "12 Pumps"
                            // gives 12, even; "A" gives 65, odd; an empty name gives 0, even.
                            bool proceed_decryption = false;
                            if (selectiveLoad && parent == null)
                            {
                                string tagName = _f1ae0_(_f19df_, "");
                                int tagValue = 0;
                                if (tagName.Length < 2 || !int.TryParse(tagName.Substring(0, 2), out tagValue))
                                {
                                    foreach (char c in tagName)
                                        tagValue ^= c;
                                }

                                proceed_decryption = (tagValue % 2 == 0);
                            }

                            if (selectiveLoad && parent == null)
                            {
                                // Without a progress callback odd-tagged folders are skipped; with
                                // one, even-tagged folders are skipped, so the two kinds of call
                                // load disjoint sets of top-level folders.
                                if ((set_progress_val == null && proceed_decryption == false) ||
                                        (set_progress_val != null && proceed_decryption != false))
                                {
                                    _f1b6a_();
                                    continue;
                                }
                            }

                            // Nested folders recurse with this folder as parent, so the selective
                            // rule above never applies to them.
                            _c60_ subFolder = _f1b6b_ (folder, baseDir, currently_opened_cts, set_progress_val, totalCount, ref count, ref hasEmbedded, selectiveLoad);
                            if (subFolder != null)
                            {
                                if (folder._f1093_ == null)
                                    folder._f1093_ = new List<_c60_>(1);
                                folder._f1093_.Add(subFolder);
                            }
                        }
                        else _f1b6a_ ();
                    }
                    else if (input.NodeType == XmlNodeType.EndElement)
                        break;
                }
            }

            // An empty folder element returns a folder with only its name read and without
            // Circuits being assigned.
            return folder;
        }

        /// <summary>
        /// Resolves a stored circuit file name to a path. Only a name starting with one backslash
        /// (two would be a network path) is relative: it is tried under baseDir, then under
        /// _c5b_._f1034_ if that directory exists, then under the current directory, and finally
        /// the name without its backslash is used. E.g. \lib\a.ct with baseDir C:\proj, if present
        /// there, gives C:\proj\lib\a.ct; names not starting with one backslash are only expanded
        /// when they exist.
        /// </summary>
        static string _f1b6e_ (string file_name, string baseDir)
        {
            string path = file_name;
            if (path.StartsWith("\\") && !path.StartsWith("\\\\"))
            {
                // realitive path, first time not found look in the dir where the CIRC file is, 
                //   second time look in DIP..., then in current dir and finally treat it as the complete path
                if (baseDir != null)
                    path = Path.Combine(baseDir, file_name.Substring(1));
                // Each later try runs only when the file from the one before is missing; with
                // baseDir null the first check is on the original name, which File.Exists treats
                // as rooted at the current drive.
                if (!File.Exists(path))
                {
                    // If _c5b_._f1034_ is null or not a directory, path keeps the previous failed
                    // try and the next check falls through to the current directory.
                    if (_c5b_._f1034_ != null && Directory.Exists(_c5b_._f1034_))
                        path = Path.Combine(_c5b_._f1034_, file_name.Substring(1));
                    if (!File.Exists(path))
                    {
                        path = Path.Combine(Directory.GetCurrentDirectory(), file_name.Substring(1));
                        if (!File.Exists(path))
                        {
                            path = file_name.Substring(1);
                        }
                    }
                }
            }

            // Only an existing file is expanded with Path.GetFullPath, so a relative name that
            // cannot be found comes back as the last candidate tried, without its leading
            // backslash.
            if (File.Exists(path))
                path = Path.GetFullPath(path);

            return path;
        }

        /// <summary>
        /// Reverse of _f1b6e_: a path under baseDir, or else under _c5b_._f1034_, compared without
        /// regard to case, loses that prefix but keeps its backslash, e.g. C:\proj\lib\a.ct with
        /// baseDir C:\proj becomes \lib\a.ct, which _f1b6e_ reads back as relative. The required
        /// backslash after the prefix keeps C:\proj2\x from matching C:\proj; other paths are
        /// returned unchanged.
        /// </summary>
        static string _f1b70_ (string file_name, string baseDir)
        {
            string path = file_name;
            if (baseDir != null && path.StartsWith(baseDir + "\\", StringComparison.InvariantCultureIgnoreCase))
            {
                path = file_name.Substring (baseDir.Length);
            }
            else if (_c5b_._f1034_ != null && path.StartsWith(_c5b_._f1034_ + "\\", StringComparison.InvariantCultureIgnoreCase))
            {
                path = file_name.Substring (_c5b_._f1034_.Length);
            }
            return path;
        }

        /// <summary>
        /// Loads a project file into a new _c63_, returning null when the file is missing, when
        /// opening fails or on an exception outside the read loop. Errors inside the read loop are
        /// swallowed and the partly filled root is still returned. _f3bf_ is passed on to _f1b6b_
        /// as its selectiveLoad flag.
        /// </summary>
        public _c63_ _f1b72_ (string filename, _c64_[] currently_opened_cts, _cd3_.SetProgressBarValueDelegate set_progress_val, bool _f3bf_)
        {
            _c63_ root = new _c63_ (filename);

            if (filename == null || !File.Exists (filename))
                return null;

            try
            {
                // A file is opened only when input is null; the password is first asked for
                // through _f1aad_ when _f1ab3_(filename) returns true, and _f1abd_ returning false
                // ends the call with null.
                if (filename != null && input == null)
                {
                    if (_f1aad_ != null && _f1ab3_(filename))
                        password = _f1aad_ (this, filename);
                    if (!_f1abd_(filename))
                        return null;
                }

                try
                {
                    int count, n_circuits;
                    bool hasEmbedded;

                    count = 0;
                    // 100 is the progress total used when _f1aeb_ falls back to its default for
                    // the circuit block.
                    n_circuits = 100;
                    hasEmbedded = false;
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            // Either of two root names is accepted; inside it only the block whose
                            // type is _f19f9_ is loaded, a nested root-named element is entered
                            // rather than skipped, and other elements are passed over.
                            if (input.Name == _f19ae_ || input.Name == _f19af_)
                            {
                                while (input.Read())
                                {
                                    if (input.NodeType == XmlNodeType.Element)
                                    {
                                        if (input.Name == _f19b3_ && _f1ae0_(_f1992_, "") == _f19f9_)
                                        { // type CIRCUIT
                                            n_circuits = _f1aeb_(_f19fd_, n_circuits);
                                            // The project file's directory becomes baseDir for
                                            // resolving relative circuit names; if several circuit
                                            // blocks appear, the last one replaces root._f10da_.
                                            root._f10da_ = _f1b6b_ (null, System.IO.Path.GetDirectoryName(filename), currently_opened_cts, set_progress_val, n_circuits, ref count, ref hasEmbedded, _f3bf_);
                                        }
                                        else if (input.Name != _f19ae_ && input.Name != _f19af_)
                                        {
                                            _f1b6a_();
                                        }
                                    }
                                    else if (input.NodeType == XmlNodeType.EndElement)
                                        break;
                                }
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement)
                            break;
                    }

                    // When any embedded circuit was read, _f10e6_ is called on the root after
                    // loading.
                    root._fafc_ = hasEmbedded;
                    if (hasEmbedded)
                        root._f10e6_();
                }
                catch
                {
                }
                finally
                {
                    // Closing and clearing input here, even after an error, is what lets the next
                    // call open its own file at the input == null check above.
                    input.Close();
                    input = null;
                }
            }
            catch { return null; }

            return root;
        }

        /// <summary>
        /// Loads without a progress callback and with selective loading off, so every top-level
        /// folder is read.
        /// </summary>
        public _c63_ _f1b72_ (string filename, _c64_[] currently_opened_cts)
        {
            return _f1b72_ (filename, currently_opened_cts, null, false);
        }

        /// <summary>
        /// Builds a folder tree from a directory on disk: files directly in path first, then each
        /// subdirectory by recursion. A missing directory or a pending cancellation gives null; a
        /// null subfolder is left out and the scan goes on, while count, shared by ref, drives
        /// progress as in _f1b6b_ with _f1b73_ as the expected total.
        /// </summary>
        public _c60_ _f1b75_ (string path, _cd3_.SetProgressBarValueDelegate set_progress_val, int _f1b73_, ref int count, System.ComponentModel.BackgroundWorker _f1494_)
        {
            if (_f1494_ != null && _f1494_.CancellationPending)
                return null;

            if (!Directory.Exists(path))
                return null;

            // first all files in this directory
            _c60_ folder = new _c60_(null);
            folder.text = Path.GetFileName(path);
            string[] files = Directory.GetFiles(path);
            folder.Circuits = new List<_c64_>(files.Length);
            foreach (string file in files)
            {
                // Rest the file names that the _c64_ decr... should read the next time
                _f1aa8_ = null;
                _f1aa9_ = null;

                if (_f1494_ != null && _f1494_.CancellationPending)
                    return null;

                // Check to see if can post a progress update
                if (set_progress_val != null)
                {
                    if ((count++) % 10 == 0)
                    {
                        int percent = _f1b73_ < 1 ? 0 : (count * 100 / _f1b73_);
                        set_progress_val(percent);
                    }
                }

                _c64_ new_ct = null;
                // Only .CT, .CIRC and .XML files are read, matched without regard to case; .CT
                // goes through the _c64_ constructor, the other two through _f1b51_. Other files
                // are ignored, though they still count toward progress.
                string ext = Path.GetExtension(file).ToUpperInvariant();
                if (ext == ".CT")
                {
                    new_ct = new _c64_ (file, _f86e_, _f4a4_);
                }
                else if (ext == ".CIRC" || ext == ".XML")
                {
                    new_ct = _f1b51_ (file, null);
                }

                if (new_ct != null)
                {
                    // A file named dirinfo, in any case and with any of these extensions, is not
                    // listed as a circuit; its non-empty description becomes the folder's name
                    // instead.
                    if (String.Compare(Path.GetFileNameWithoutExtension(file), "dirinfo", true) == 0)
                    {	// A file with this name is assumed to describe the contents
                        if (new_ct.description != null && new_ct.description.Length > 0)
                            folder.text = new_ct.description;
                    }
                    else
                    {
                        // Each listed circuit gets _f11a6_ with 1, the same call the clipboard
                        // reader makes with the paste scale.
                        new_ct._f11a6_(1);
                        folder._f10d2_ (new_ct);
                    }
                }
            }

            // Then check all subdirs
            string[] dirs = Directory.GetDirectories(path);
            folder._f1093_ = new List<_c60_>(dirs.Length);
            foreach (string dir in dirs)
            {
                // Subfolders are built with a null parent, so Parent is set here once they are
                // attached.
                _c60_ subFolder = _f1b75_ (dir, set_progress_val, _f1b73_, ref count, _f1494_);
                if (subFolder != null)
                {
                    folder._f1093_.Add(subFolder);
                    subFolder.Parent = folder;
                }
            }

            return folder;
        }

        /// <summary>
        /// True when the clipboard holds data in this program's _f1aa4_ format; both paste readers
        /// check it first. Clipboard calls need an STA thread.
        /// </summary>
        public bool _f1b77_ ()
        {
            return Clipboard.ContainsData (_f1aa4_);
        }

        /// <summary>
        /// Reads pasted components from the clipboard and rescales them to new_basic_scale. Returns
        /// null when there is no such data, when the text is shorter than five characters or when
        /// the circuit cannot be built; returns an empty buffer when the expected block is missing
        /// or an exception occurs.
        /// </summary>
        public _c64_._c65_<FTComponent> _f1b78_ (double new_basic_scale)
        {
            if (!_f1b77_ ())
                return null;

            _c64_._c65_<FTComponent> buffer = new _c64_._c65_<FTComponent> ();
            try
            {
                string data = (string) Clipboard.GetData(_f1aa4_);
                if (data == null || data.Length < 5)
                    return null;

                // A reader is built only for text beginning with the XML declaration, matched
                // without regard to case.
                if (data.StartsWith ("<?xml", StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.StringReader sin = new System.IO.StringReader(data);
                    input = XmlReader.Create (sin);
                }
                try
                {
                    while (input.Read ())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            if (input.Name == _f19ae_ || input.Name == _f19af_)
                            {
                                while (input.Read())
                                {
                                    if (input.NodeType == XmlNodeType.Element)
                                    {
                                        if (input.Name == _f19b3_ && _f1ae0_(_f1992_, "") == _f19c8_)
                                        { // type COPY BUFFER_
                                            // _f1aa7_ records whether the _f199d_ value equals
                                            // _c5b_._f1033_, with 0 passed as the default to
                                            // _f1aeb_.
                                            _f1aa7_ = _f1aeb_(_f199d_, 0) == _c5b_._f1033_;
                                            // Only text containing _f19a8_ is turned into a
                                            // circuit; its components are copied into buffer and
                                            // its file name is cleared before returning.
                                            if (data.Contains (_f19a8_))
                                            {
                                                _c64_ ct = _f1b51_ (null, null);
                                                if (ct == null)
                                                    return null;

                                                ct._f11a6_ (new_basic_scale);
                                                buffer.AddRange (ct._f30a_);

                                                ct.file_name = "";
                                                return buffer;
                                            }
                                        }
                                        else
                                            _f1b6a_ ();
                                    }
                                    else if (input.NodeType == XmlNodeType.EndElement)
                                        break;
                                }
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement)
                            break;
                    }
                }
                finally
                {
                    input.Close();
                    input = null;
                }
            }
            catch { }

            return buffer;
        }

        /// <summary>
        /// Clipboard reader returning a plain list: either all components of a pasted circuit, as
        /// in _f1b78_ but without rescaling, or, when the text lacks _f19a8_, the vectors and
        /// objects of a drawing read into a temporary one-layer symbol. Null and empty results
        /// follow the same rules as _f1b78_.
        /// </summary>
        public System.Collections.ArrayList _f1b79_ ()
        {
            if (!_f1b77_ ())
                return null;

            System.Collections.ArrayList items = new System.Collections.ArrayList ();
            try
            {
                string data = (string) Clipboard.GetData(_f1aa4_);
                if (data == null || data.Length < 5)
                    return null;

                if (data.StartsWith ("<?xml", StringComparison.OrdinalIgnoreCase))
                {
                    System.IO.StringReader sin = new System.IO.StringReader(data);
                    input = XmlReader.Create (sin);
                }
                try
                {
                    while (input.Read ())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {
                            if (input.Name == _f19ae_ || input.Name == _f19af_)
                            {
                                while (input.Read())
                                {
                                    if (input.NodeType == XmlNodeType.Element)
                                    {
                                        if (input.Name == _f19b3_ && _f1ae0_(_f1992_, "") == _f19c8_)
                                        { // type COPY BUFFER_
                                            if (data.Contains(_f19a8_))
                                            {
                                                _c64_ ct = _f1b51_ (null, null);
                                                if (ct == null)
                                                    return null;

                                                items.AddRange (ct._f30a_);
                                                ct.file_name = "";
                                                return items;
                                            }
                                            else
                                            {
                                                // The drawing is read by _f1af7_ into a throwaway
                                                // symbol layer named tmp.
                                                FTComponent._c87_ symbol = new FTComponent._c87_ ();
                                                FTComponent._c87_._c89_ layer = symbol._f1404_ ("tmp");
                                                List<_cda_._s32_> pending = new List<_cda_._s32_> ();
                                                _f1af7_ (symbol, layer, pending, null);
                                                System.Collections.ArrayList clones = new System.Collections.ArrayList ();

                                                if (layer._f150a_ != null)
                                                {
                                                    _c9c_ nobj;
                                                    foreach (_c9c_ obj in layer._f150a_)
                                                    {
                                                        // Each object is deep-cloned, and when the layer has
                                                        // _f1523_ above 0 the first vector whose _f661_
                                                        // equals the original object's ID is repointed to
                                                        // the clone's ID, so the vectors returned refer to
                                                        // the clones rather than the originals.
                                                        nobj = obj.Clone(true);

                                                        // If has refrence, need to update it
                                                        if (layer._f1523_ > 0)
                                                        {
                                                            for (int i = 0; i < layer._f1525_.Length; i++)
                                                            {
                                                                if (layer._f1525_[i]._f661_ == obj.ID)
                                                                {
                                                                    layer._f1525_[i]._f661_ = nobj.ID;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        clones.Add (nobj);
                                                    }
                                                }

                                                // Vectors come first in the list, followed by the
                                                // cloned objects in the layer's order.
                                                if (layer._f1525_ != null)
                                                    items.AddRange (layer._f1525_);
                                                items.AddRange (clones);
                                            }
                                        }
                                        else
                                            _f1b6a_ ();
                                    }
                                    else if (input.NodeType == XmlNodeType.EndElement)
                                        break;
                                }
                            }
                        }
                        else if (input.NodeType == XmlNodeType.EndElement)
                            break;
                    }
                }
                finally
                {
                    input.Close();
                    input = null;
                }
            }
            catch { }

            return items;
        }

        /// <summary>
        /// Copies the raw bytes of values in the machine's byte order; two doubles need byteCount
        /// 16, and a count that is not a multiple of 8 cuts the last double short. byteCount above
        /// values.Length * 8 makes Buffer.BlockCopy throw.
        /// </summary>
        byte[] _f1b7b_ (double[] values, int byteCount)
        {
            byte[] bytes = new byte[byteCount];
            Buffer.BlockCopy(values, 0, bytes, 0, byteCount);
            return bytes;
        }

        /// <summary>
        /// Reverse of _f1b7b_: count and offset are in doubles, so offset 1 and count 2 read bytes
        /// 8 to 23. bytes must hold offset + count doubles or Buffer.BlockCopy throws.
        /// </summary>
        double[] _f1b7c_ (byte[] bytes, int count, int offset)
        {
            double[] values = new double[count];
            Buffer.BlockCopy(bytes, offset * 8, values, 0, count * 8);
            return values;
        }

        /// <summary>
        /// Merges the items of obj and all its descendants into cur_obj._f1bb5_ by name, children
        /// first, depth-first. An item is added only if no item with the same name is already
        /// there, so the first one met wins: a child's item shadows a same-named item of its
        /// parent.
        /// </summary>
        static void _f1bc1_(_cc8_._cc9_ obj, _cdf_ cur_obj)
        {
            if (obj._f1782_ != null)
            {
                foreach (_cc8_._cc9_ child in obj._f1782_)
                {
                    _f1bc1_(child, cur_obj);
                }
            }
            foreach (_cc8_._cc9_._cca_ item in obj._f1784_)
            {
                bool isNew = true;
                foreach (_cc8_._cc9_._cca_ existing in cur_obj._f1bb5_)
                {
                    if (item.name == existing.name)
                    {
                        isNew = false;
                        break;
                    }
                }

                if (isNew)
                    cur_obj._f1bb5_.Add(item);
            }
        }

        /// <summary>
        /// Reads one class element and its content into the class tree under current_class, getting
        /// the class from _f4a4_._f1799_ with true as third argument. An element without a class
        /// name is not read further. Nested class elements recurse with the new class as parent;
        /// the loop returns at the first end tag.
        /// </summary>
        void _f1bc2_(XmlReader input, _cb3_._cb4_ current_class)
        {
            string className = _f1ae0_(_f19c9_, "");

            if (className != null && className.Length > 0)
            {
                _cb3_._cb4_ cls = _f4a4_._f1799_(className, current_class, true);

                // parameter and changeable overwrite the class's values only when non-empty, so an
                // empty attribute keeps whatever value the class already has.
                string parameter = _f1ae0_(_f19d4_, "");
                if (parameter != null && parameter.Length > 0)
                    cls._fb2d_ = parameter;
                string changeable = _f1ae0_(_f19de_, "");
                if (changeable != null && changeable.Length > 0)
                    cls._fa2e_ = changeable;

                if (!input.IsEmptyElement)
                {
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element)
                        {

                            if (input.Name == _f19d3_)
                            {
                                _f1bc2_(input, cls);
                            }
                            else if (input.Name == _f198b_)
                            {
                                string name = _f1ae0_(_f19c9_, "");
                                if (name != null && name.Length > 0)
                                {
                                    string _changeable = _f1ae0_(_f19de_, "");
                                    // An entry is added only when its changeable value does not
                                    // contain _f199f_; it is stored with _f19c9_ itself as the
                                    // first argument and the entry's name as the second.
                                    if (!_changeable.Contains(_f199f_))
                                        cls._f1796_ (_f19c9_, name);
                                }
                            }
                            else if (input.Name == _f19d5_)
                            {
                                string name = _f1ae0_(_f19c9_, "");
                                if (name != null && name.Length > 0)
                                {
                                    string type = _f1ae0_(_f1992_, "");
                                    // Only Real and Integer, matched exactly, add a value entry;
                                    // each reads the three values _f19d8_, _f19d9_ and _f19da_, as
                                    // doubles or as integers. Other types are ignored.
                                    if (type == "Real")
                                    {
                                        cls._f1797_(name, _f1ada_(_f19d8_), _f1ada_(_f19d9_),
                                            _f1ada_(_f19da_));
                                    }
                                    else if (type == "Integer")
                                    {
                                        cls._f1797_(name, _f1aeb_(_f19d8_), _f1aeb_(_f19d9_),
                                            _f1aeb_(_f19da_));
                                    }
                                }
                            }
                            else if (input.Name == "VAR")
                            {
                                // Of VAR elements only the one named picture is used; its
                                // non-empty value is stored in cls._f1781_.
                                string name = _f1ae0_(_f19c9_, "");
                                if (name != null && name == "picture")
                                {
                                    string value = _f1ae0_(_f19d8_, "");
                                    if (value != null && value.Length > 0)
                                        cls._f1781_ = value;
                                }
                            }
                            else _f1b6a_ ();
                        }
                        else if (input.NodeType == XmlNodeType.EndElement)
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads class definitions into _f4a4_, creating it when null and adding to it otherwise,
        /// from filename or, when filename is null, from whatever input already holds. Only the
        /// root name _f19ae_ is accepted here, and only class elements directly inside the _f19d2_
        /// block are read. Returns null on any exception, or when the root has no _f1783_ entries,
        /// in which case _f4a4_ is also reset to null.
        /// </summary>
        public _cb3_ _f1bc4_ (string filename)
        {
            try
            {
                if (_f4a4_ == null)
                    _f4a4_ = new _cb3_ ();
                if (filename != null && !_f1abd_ (filename))
                    return null;

                try
                {
                    while (input.Read())
                    {
                        if (input.NodeType == XmlNodeType.Element && input.Name == _f19ae_)
                        {
                            while (input.Read())
                            {
                                if (input.NodeType == XmlNodeType.Element)
                                {
                                    if (input.Name == _f19b3_ && _f1ae0_(_f1992_, "") == _f19d2_)
                                    {
                                        while (input.Read())
                                        {
                                            if (input.NodeType == XmlNodeType.Element)
                                            {

                                                if (input.Name == _f19d3_)
                                                {
                                                    _f1bc2_(input, _f4a4_.root);
                                                }
                                            }
                                            else if (input.NodeType == XmlNodeType.EndElement)
                                                break;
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
                finally
                {
                    input.Close();
                    input = null;
                }

                if (_f4a4_.root._f1783_.Count < 1)
                    _f4a4_ = null;

                return _f4a4_;
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Makes a preview bitmap of a file. A stored preview from _f1b4f_ is used only when at
        /// least w by h; otherwise the file is loaded as a circuit, as a DXF drawing, or through
        /// the _c64_ constructor, and its components are drawn by _ff7d_. If that yields no
        /// components the file is tried as an image; any exception gives null.
        /// </summary>
        public Bitmap _f173e_(string filename, Graphics g, int w, int h, bool force_width, System.ComponentModel.BackgroundWorker _f1494_)
        {
            try
            {
                Bitmap preview = _f1b4f_(filename);
                if (preview != null)
                {
                    // A smaller preview is disposed and not scaled up; stretching to exactly w by
                    // h does not keep the aspect ratio.
                    if (preview.Width >= w && preview.Height >= h)
                    {
                        Bitmap scaled = new Bitmap(preview, w, h);
                        preview.Dispose();
                        return scaled;
                    }
                    preview.Dispose();
                }

                _c64_ ct = _f1b51_(filename, null, _f1494_);
                // DXF import through _cac_ is tried only when _f1b51_ gives null and the
                // extension, in any case, is .dxf.
                if (ct == null && Path.GetExtension(filename).ToLowerInvariant() == ".dxf")
                {
                    _cac_ dxf = new _cac_(null, null);
                    ct = dxf._f1721_(filename, _f4a4_, 4);
                }
                if (ct == null)
                {
                    ct = new _c64_(filename, _f86e_, _f4a4_);
                }

                if (ct != null && ct._f30a_.Count > 0)
                {
                    try
                    {
                        // Before drawing, every component whose _f1562_ has _f1436_ set and a
                        // non-null _f142b_ gets _f142b_ copied into _f1232_; errors in this step
                        // are ignored so the drawing still runs.
                        foreach (GalriVia.FTComponent component in ct._f30a_)
                        {
                            if (component._f138f_._f1562_ != null &&
                                    component._f138f_._f1562_._f1436_ &&
                                    component._f138f_._f1562_._f142b_ != null)
                                component._f138f_._f1562_._f1232_ = component._f138f_._f1562_._f142b_;
                        }
                    }
                    catch { }

                    return ct._ff7d_(g, w, h, 0.0, force_width, 0, _f1494_);
                }
                else
                {
                    try
                    {
                        // Try anyway, the file might be a valid bitmap and the extension wrong
                        Bitmap bitmap = new Bitmap(filename);
                        if (bitmap != null && bitmap.Width > 0 && bitmap.Height > 0)
                        {
                            // The side with the larger ratio sets the scale: 400x200 into 100x100
                            // gives ratios 4 and 2, so h becomes 200*100/400 = 50 and the result
                            // is 100x50.
                            if (w > 0 && h > 0)
                            {
                                // increase or decrease the size keeping the aspect ...
                                if (((double)bitmap.Width / w) > ((double)bitmap.Height / h))
                                    h = (int)((bitmap.Height * w) / bitmap.Width);
                                else
                                    w = (int)((bitmap.Width * h) / bitmap.Height);
                            }
                            else
                            {
                                // A size that is not positive gives no image; the file is
                                // released all the same.
                                bitmap.Dispose();
                                return null;
                            }

                            // The loaded image is disposed once copied, which releases the lock
                            // GDI+ holds on the file.
                            Bitmap dest = new Bitmap(bitmap, w, h);
                            bitmap.Dispose();
                            return dest;
                        }
                    }
                    catch { };
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Overload without a Graphics, drawing at w by h with cancellation through _f1494_.
        /// </summary>
        public Bitmap _f173e_(string filename, int w, int h, System.ComponentModel.BackgroundWorker _f1494_)
        {
            return _f173e_(filename, null, w, h, false, _f1494_);
        }
        /// <summary>
        /// Overload with a Graphics and no cancellation worker.
        /// </summary>
        public Bitmap _f173e_(string filename, Graphics g, int w, int h)
        {
            return _f173e_(filename, g, w, h, false, null);
        }
        /// <summary>
        /// Overload with neither a Graphics nor a cancellation worker.
        /// </summary>
        public Bitmap _f173e_(string filename, int w, int h)
        {
            return _f173e_(filename, null, w, h, false, null);
        }

        /// <summary>
        /// Square preview of side w, with force_width set to true.
        /// </summary>
        public Bitmap _f173e_(string filename, int w)
        {
            return _f173e_(filename, null, w, w, true, null);
        }
        /// <summary>
        /// Passes -1 for both width and height, with force_width off.
        /// </summary>
        public Bitmap _f173e_(string filename, Graphics g)
        {
            return _f173e_(filename, g, -1, -1, false, null);
        }
    }//class

}//GalriVia
