/*
 * Reads and writes XML settings files, and gzip-compresses or decompresses whole files. The
 * settings cover a list of export configurations, a key-binding table with five key-only tables,
 * and a tree of named objects. The readers and writers share the instance fields `input` and
 * `output`, so one instance should run only one load or save at a time. Each writer emits a root
 * element with one or more group elements, each tagged with a type value, and each reader looks
 * for those same names. The last two methods parse nested `and`/`or` condition elements into a
 * tree of event-handler condition nodes, turning enumeration symbols into numbers.
 */
namespace GalriVia
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Xml;

    public partial class _c1eb_
    {
        /// <summary>
        /// Loads export configurations from `filename`; a missing file gives an empty list. An
        /// exception during parsing is swallowed, and the list then holds only the entries read
        /// before it. The method finds the root element, then a group whose type value equals
        /// `_f3637_`, then collects every `_f3636_` element after it. The inner loops never break
        /// on an end tag, so they read to the end of the document.
        /// </summary>
        public List<ExportConfiguration> _f38bb_(string filename)
        {
            List<ExportConfiguration> list = new List<ExportConfiguration>();
            // A missing file is not an error; the empty list is returned.
            if (File.Exists(filename))
            {
                try
                {
                    // Kept in the instance field so the `finally` block can close it on both
                    // success and failure.
                    this.input = XmlReader.Create(filename);
                    while (this.input.Read())
                    {
                        if ((this.input.NodeType == XmlNodeType.Element) && (this.input.Name == _f3594_))
                        {
                            while (this.input.Read())
                            {
                                // Only the group tagged `_f3637_` is read; `_f38bf_` writes other
                                // group types to a different file, and this loop skips them.
                                if (((this.input.NodeType == XmlNodeType.Element) && (this.input.Name == _f359b_)) && (this._f3775_(_f3577_, "") == _f3637_))
                                {
                                    while (this.input.Read())
                                    {
                                        if ((this.input.NodeType == XmlNodeType.Element) && (this.input.Name == _f3636_))
                                        {
                                            // The description is the constructor argument, so an
                                            // element without one is skipped entirely.
                                            string description = this._f3775_(_f35d0_, "");
                                            if (description.Length > 0)
                                            {
                                                // The new item starts with its constructor defaults.
                                                // Each call below passes the current field as the
                                                // fallback, so a value absent from the file keeps
                                                // its default. This matches `_f38be_`, which omits
                                                // every value equal to those defaults.
                                                ExportConfiguration item = new ExportConfiguration(description);
                                                item.aspect = this._f3791_(_f36b0_, item.aspect);
                                                item._f2501_ = this._f3791_(_f36b1_, item._f2501_);
                                                item._fd90_ = this._f3791_(_f36b3_, item._fd90_);
                                                item._fd91_ = this._f3791_(_f36b4_, item._fd91_);
                                                item._fd92_ = this._f3791_(_f36b5_, item._fd92_);
                                                item._f24f7_ = this._f3791_(_f36b6_, item._f24f7_);
                                                item._f24f8_ = this._f3791_(_f36b7_, item._f24f8_);
                                                item._f24f9_ = this._f3791_(_f3716_, item._f24f9_);
                                                item._f24fa_ = this._f3791_(_f36b8_, item._f24fa_);
                                                item._f24fb_ = this._f3791_(_f36b9_, item._f24fb_);
                                                item._f24fc_ = this._f3791_(_f36ba_, item._f24fc_);
                                                item._f24fd_ = this._f3791_(_f36bb_, item._f24fd_);
                                                item.transparent = this._f3791_(_f36bc_, item.transparent);
                                                // Each helper is matched to the kind of field;
                                                // `_f376f_` is also used below with a `10.0`
                                                // fallback for the font size.
                                                item._f393_ = this._f376f_(_f3548_, item._f393_);
                                                item._f2502_ = this._f378c_(_f36b2_, item._f2502_);
                                                item._f0_ = this._f378c_(_f3589_, item._f0_);
                                                item._f1_ = this._f378c_(_f358a_, item._f1_);
                                                item._fd8c_ = this._f378c_(_f36bd_, item._fd8c_);
                                                item._fd8d_ = this._f378c_(_f36be_, item._fd8d_);
                                                item._fd8e_ = this._f378c_(_f36bf_, item._fd8e_);
                                                item._fd8f_ = this._f378c_(_f36c0_, item._fd8f_);
                                                item.res = this._f378c_(_f36c1_, item.res);
                                                item._fd98_ = this._f378c_(_f3558_, item._fd98_);
                                                item.color = this._f3792_(_f3549_, item.color);
                                                item.export_con_d = this._f3791_(_f36c3_, item.export_con_d);
                                                item.export_con_e = this._f3791_(_f36c4_, item.export_con_e);
                                                item.export_con_p = this._f3791_(_f36c5_, item.export_con_p);
                                                item.export_con_h = this._f3791_(_f36c6_, item.export_con_h);
                                                item.export_con_m = this._f3791_(_f36c7_, item.export_con_m);
                                                item.export_con_el = this._f3791_(_f36c8_, item.export_con_el);
                                                item._f2500_ = this._f3791_(_f36c9_, item._f2500_);
                                                // A font is rebuilt only when a name is stored. Its
                                                // style falls back to Regular and its size to 10.0.
                                                string fontName = this._f3775_(_f356b_, null);
                                                if (fontName != null)
                                                {
                                                    FontStyle style = this._f3798_(_f3551_, FontStyle.Regular);
                                                    double size = this._f376f_(_f3556_, 10.0);
                                                    // If this constructor throws, as it does for a
                                                    // non-positive size, the catch ends the whole load
                                                    // and the list keeps only the earlier items.
                                                    Font font = new Font(fontName, (float)size, style);
                                                    if (font != null)
                                                    {
                                                        item.font = (Font)font.Clone();
                                                    }
                                                }
                                                // Formats are stored as one semicolon-joined string.
                                                // For example, "PNG;JPG" gives ["PNG", "JPG"], and a
                                                // missing value gives ["PNG"]. An empty stored value
                                                // gives a one-item list holding an empty string.
                                                item.formats = new List<string>(this._f3775_(_f36c2_, "PNG").Split(new char[] { ';' }));
                                                list.Add(item);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs after success or after a swallowed failure. Setting the field to null
                    // leaves no open reader behind.
                    if (this.input != null)
                    {
                        this.input.Close();
                    }
                    this.input = null;
                }
            }
            return list;
        }

        /// <summary>
        /// Saves the export configurations to `filename` and returns true once the document is
        /// closed. A null filename or any exception returns false. Apart from the description, the
        /// font and the formats, it writes only the values that differ from a fresh
        /// `ExportConfiguration("")`, so `_f38bb_` can restore them through its defaults.
        /// </summary>
        public bool _f38be_(string filename, List<ExportConfiguration> export_conf_list)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            try
            {
                // A null filename skips everything and returns false without creating a file.
                if (filename != null)
                {
                    this.output = XmlWriter.Create(filename, settings);
                    this.output.WriteStartDocument();
                    // Root, then a group tagged `_f3637_`, which is the type that `_f38bb_`
                    // filters for.
                    this._f376e_(_f3594_);
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f3637_);
                    // Reference instance for the default comparisons. Its constructor must give
                    // the same defaults that the loader starts from, or omitted values would
                    // reload differently.
                    ExportConfiguration defaults = new ExportConfiguration("");
                    foreach (ExportConfiguration config in export_conf_list)
                    {
                        this._f376e_(_f3636_);
                        // Always written. A configuration with an empty description is saved, but
                        // `_f38bb_` drops it on reload.
                        this._f376b_(_f35d0_, config.description);
                        if (config.aspect != defaults.aspect)
                        {
                            this._f3744_(_f36b0_, config.aspect);
                        }
                        if (config._f2501_ != defaults._f2501_)
                        {
                            this._f3744_(_f36b1_, config._f2501_);
                        }
                        if (config._fd90_ != defaults._fd90_)
                        {
                            this._f3744_(_f36b3_, config._fd90_);
                        }
                        if (config._fd91_ != defaults._fd91_)
                        {
                            this._f3744_(_f36b4_, config._fd91_);
                        }
                        if (config._fd92_ != defaults._fd92_)
                        {
                            this._f3744_(_f36b5_, config._fd92_);
                        }
                        if (config._f24f7_ != defaults._f24f7_)
                        {
                            this._f3744_(_f36b6_, config._f24f7_);
                        }
                        if (config._f24f8_ != defaults._f24f8_)
                        {
                            this._f3744_(_f36b7_, config._f24f8_);
                        }
                        if (config._f24f9_ != defaults._f24f9_)
                        {
                            this._f3744_(_f3716_, config._f24f9_);
                        }
                        if (config._f24fa_ != defaults._f24fa_)
                        {
                            this._f3744_(_f36b8_, config._f24fa_);
                        }
                        if (config._f24fb_ != defaults._f24fb_)
                        {
                            this._f3744_(_f36b9_, config._f24fb_);
                        }
                        if (config._f24fc_ != defaults._f24fc_)
                        {
                            this._f3744_(_f36ba_, config._f24fc_);
                        }
                        if (config._f24fd_ != defaults._f24fd_)
                        {
                            this._f3744_(_f36bb_, config._f24fd_);
                        }
                        if (config.transparent != defaults.transparent)
                        {
                            this._f3744_(_f36bc_, config.transparent);
                        }
                        // This value is compared through `FTCompare._f2c54_` rather than `!=`,
                        // unlike the fields above.
                        if (!FTCompare._f2c54_(config._f393_, defaults._f393_))
                        {
                            this._f3743_(_f3548_, config._f393_);
                        }
                        if (config._f2502_ != defaults._f2502_)
                        {
                            this._f3747_(_f36b2_, config._f2502_);
                        }
                        if (config._f0_ != defaults._f0_)
                        {
                            this._f3747_(_f3589_, config._f0_);
                        }
                        if (config._f1_ != defaults._f1_)
                        {
                            this._f3747_(_f358a_, config._f1_);
                        }
                        if (config._fd8c_ != defaults._fd8c_)
                        {
                            this._f3747_(_f36bd_, config._fd8c_);
                        }
                        if (config._fd8d_ != defaults._fd8d_)
                        {
                            this._f3747_(_f36be_, config._fd8d_);
                        }
                        if (config._fd8e_ != defaults._fd8e_)
                        {
                            this._f3747_(_f36bf_, config._fd8e_);
                        }
                        if (config._fd8f_ != defaults._fd8f_)
                        {
                            this._f3747_(_f36c0_, config._fd8f_);
                        }
                        if (config.res != defaults.res)
                        {
                            this._f3747_(_f36c1_, config.res);
                        }
                        if (config._fd98_ != defaults._fd98_)
                        {
                            this._f3747_(_f3558_, config._fd98_);
                        }
                        if (config.export_con_d != defaults.export_con_d)
                        {
                            this._f3744_(_f36c3_, config.export_con_d);
                        }
                        if (config.export_con_e != defaults.export_con_e)
                        {
                            this._f3744_(_f36c4_, config.export_con_e);
                        }
                        if (config.export_con_p != defaults.export_con_p)
                        {
                            this._f3744_(_f36c5_, config.export_con_p);
                        }
                        if (config.export_con_h != defaults.export_con_h)
                        {
                            this._f3744_(_f36c6_, config.export_con_h);
                        }
                        if (config.export_con_m != defaults.export_con_m)
                        {
                            this._f3744_(_f36c7_, config.export_con_m);
                        }
                        if (config.export_con_el != defaults.export_con_el)
                        {
                            this._f3744_(_f36c8_, config.export_con_el);
                        }
                        if (config._f2500_ != defaults._f2500_)
                        {
                            this._f3744_(_f36c9_, config._f2500_);
                        }
                        // Colour is compared through `FTCompare._f2fe3_` and written only when
                        // that reports a difference.
                        if (!FTCompare._f2fe3_(config.color, defaults.color))
                        {
                            this._f3749_(_f3549_, config.color);
                        }
                        // The font is split into name, style and size, the three values `_f38bb_`
                        // reads to rebuild it. A null font writes nothing, so the loader leaves
                        // its default.
                        if (config.font != null)
                        {
                            this._f376b_(_f356b_, config.font.Name);
                            this._f3761_(_f3551_, config.font.Style);
                            this._f3743_(_f3556_, config.font.Size);
                        }
                        // Always written, joined with ';'. A format name that contains ';' comes
                        // back as two entries. A null `formats` throws here, which makes the
                        // method return false.
                        this._f376b_(_f36c2_, string.Join(";", config.formats.ToArray()));
                        // Closes this configuration's `_f3636_` element.
                        this.output.WriteEndElement();
                    }
                    // Closes the group and then the root, in reverse order of opening.
                    this.output.WriteEndElement();
                    this.output.WriteEndElement();
                    this.output.WriteEndDocument();
                    this.output.Flush();
                    this.output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Saves six tables to one file, each in its own group under the root. The key-binding
        /// group stores each key with its string value. The other five groups store only their
        /// keys, through `_f376d_`, so their values are lost and `_f38c2_` restores them as `true`.
        /// Returns false for a null filename or any exception.
        /// </summary>
        public bool _f38bf_(string filename, Hashtable keyBindings, Hashtable autostartKernels, Hashtable exportSnapshots, Hashtable particleMovies, Hashtable singleFieldMacros, Hashtable simulationEntries)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            try
            {
                if (filename != null)
                {
                    this.output = XmlWriter.Create(filename, settings);
                    this.output.WriteStartDocument();
                    this._f376e_(_f3594_);
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f35a0_);
                    // One `_f359c_` element per binding. A value that is not a string makes the
                    // cast throw, and the method returns false.
                    foreach (string key in keyBindings.Keys)
                    {
                        this._f376e_(_f359c_);
                        this._f376b_(_f3615_, key);
                        this._f376b_(_f35a9_, (string)keyBindings[key]);
                        this.output.WriteEndElement();
                    }
                    // Closes the key-binding group before the next group opens.
                    this.output.WriteEndElement();
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f35a1_);
                    // The keys are copied into an array in the Hashtable's enumeration order,
                    // which does not follow insertion order. Each of the next groups repeats this
                    // pattern.
                    string[] keys = new string[autostartKernels.Keys.Count];
                    autostartKernels.Keys.CopyTo(keys, 0);
                    this._f376d_(_f35a6_, keys);
                    this.output.WriteEndElement();
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f35a2_);
                    keys = new string[exportSnapshots.Keys.Count];
                    exportSnapshots.Keys.CopyTo(keys, 0);
                    this._f376d_(_f35a7_, keys);
                    this.output.WriteEndElement();
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f35a3_);
                    keys = new string[particleMovies.Keys.Count];
                    particleMovies.Keys.CopyTo(keys, 0);
                    this._f376d_(_f35a8_, keys);
                    this.output.WriteEndElement();
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f35a4_);
                    keys = new string[singleFieldMacros.Keys.Count];
                    singleFieldMacros.Keys.CopyTo(keys, 0);
                    this._f376d_(_f3638_, keys);
                    this.output.WriteEndElement();
                    this._f376e_(_f359b_);
                    this._f376b_(_f3577_, _f35a5_);
                    keys = new string[simulationEntries.Keys.Count];
                    simulationEntries.Keys.CopyTo(keys, 0);
                    this._f376d_(_f3637_, keys);
                    this.output.WriteEndElement();
                    // Closes the root after the sixth group.
                    this.output.WriteEndElement();
                    this.output.WriteEndDocument();
                    this.output.Flush();
                    this.output.Close();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Loads the tables written by `_f38bf_`. They come back in the same order as that method's
        /// parameters: key bindings, then the five key sets, whose values are all `true`. A missing
        /// file gives six empty tables. On an exception, the tables keep whatever was added before
        /// it.
        /// </summary>
        public Hashtable[] _f38c2_(string filename)
        {
            Hashtable keyBindings = new Hashtable();
            Hashtable autostartKernels = new Hashtable();
            Hashtable exportSnapshots = new Hashtable();
            Hashtable particleMovies = new Hashtable();
            Hashtable singleFieldMacros = new Hashtable();
            Hashtable simulationEntries = new Hashtable();
            if (File.Exists(filename))
            {
                try
                {
                    this.input = XmlReader.Create(filename);
                    while (this.input.Read())
                    {
                        if ((this.input.NodeType == XmlNodeType.Element) && (this.input.Name == _f3594_))
                        {
                            // Scans the children of the root. The first end tag seen at this level
                            // stops the scan.
                            while (this.input.Read())
                            {
                                if (this.input.NodeType == XmlNodeType.Element)
                                {
                                    if (this.input.Name == _f359b_)
                                    {
                                        // Key-binding group: reads child elements until the first
                                        // end tag. That end tag must be the group's own, so
                                        // binding elements have to be empty elements with no
                                        // separate end tag.
                                        if (this._f3775_(_f3577_, "") == _f35a0_)
                                        {
                                            while (this.input.Read())
                                            {
                                                if (this.input.NodeType == XmlNodeType.Element)
                                                {
                                                    if (this.input.Name != _f359c_)
                                                    {
                                                        continue;
                                                    }
                                                    string key = this._f3775_(_f3615_, "");
                                                    // Bindings with an empty key or an empty value are
                                                    // skipped.
                                                    if (key.Length > 0)
                                                    {
                                                        string action = this._f3775_(_f35a9_, "");
                                                        if (action.Length > 0)
                                                        {
                                                            // Hashtable.Add throws on a duplicate key. The outer
                                                            // catch then ends the whole load, so later groups
                                                            // stay empty.
                                                            keyBindings.Add(key, action);
                                                        }
                                                    }
                                                    continue;
                                                }
                                                if (this.input.NodeType == XmlNodeType.EndElement)
                                                {
                                                    break;
                                                }
                                            }
                                            continue;
                                        }
                                        // Key-set groups advance one node and ask `_f3776_` for
                                        // the array. They stop after that single attempt, whatever
                                        // it returns.
                                        if (this._f3775_(_f3577_, "") == _f35a1_)
                                        {
                                            while (this.input.Read())
                                            {
                                                string[] kernels = this._f3776_(_f35a6_, null);
                                                // A null result leaves this table empty.
                                                if (kernels == null)
                                                {
                                                    break;
                                                }
                                                foreach (string kernel in kernels)
                                                {
                                                    // Only membership is kept, so every value is `true`.
                                                    // A duplicate name throws and ends the load, as with
                                                    // the bindings.
                                                    autostartKernels.Add(kernel, true);
                                                }
                                                break;
                                            }
                                            continue;
                                        }
                                        if (this._f3775_(_f3577_, "") == _f35a2_)
                                        {
                                            while (this.input.Read())
                                            {
                                                string[] snapshots = this._f3776_(_f35a7_, null);
                                                if (snapshots == null)
                                                {
                                                    break;
                                                }
                                                foreach (string snapshot in snapshots)
                                                {
                                                    exportSnapshots.Add(snapshot, true);
                                                }
                                                break;
                                            }
                                            continue;
                                        }
                                        if (this._f3775_(_f3577_, "") == _f35a3_)
                                        {
                                            while (this.input.Read())
                                            {
                                                string[] movies = this._f3776_(_f35a8_, null);
                                                if (movies == null)
                                                {
                                                    break;
                                                }
                                                foreach (string movie in movies)
                                                {
                                                    particleMovies.Add(movie, true);
                                                }
                                                break;
                                            }
                                            continue;
                                        }
                                        if (this._f3775_(_f3577_, "") == _f35a4_)
                                        {
                                            while (this.input.Read())
                                            {
                                                string[] macros = this._f3776_(_f3638_, null);
                                                if (macros == null)
                                                {
                                                    break;
                                                }
                                                foreach (string macro in macros)
                                                {
                                                    singleFieldMacros.Add(macro, true);
                                                }
                                                break;
                                            }
                                            continue;
                                        }
                                        if (this._f3775_(_f3577_, "") == _f35a5_)
                                        {
                                            while (this.input.Read())
                                            {
                                                string[] entries = this._f3776_(_f3637_, null);
                                                if (entries == null)
                                                {
                                                    break;
                                                }
                                                foreach (string entry in entries)
                                                {
                                                    simulationEntries.Add(entry, true);
                                                }
                                                break;
                                            }
                                        }
                                        continue;
                                    }
                                    continue;
                                }
                                // An end tag at root level closes the root and ends the scan.
                                if (this.input.NodeType == XmlNodeType.EndElement)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Always closes and clears the shared reader, even after a swallowed
                    // exception.
                    if (this.input != null)
                    {
                        this.input.Close();
                    }
                    this.input = null;
                }
            }
            // The position in this array is the only thing that identifies each table, so callers
            // must index it in this order.
            return new Hashtable[] { keyBindings, autostartKernels, exportSnapshots, particleMovies, singleFieldMacros, simulationEntries };
        }

        /// <summary>
        /// Gzip-compresses the whole file `src` into `dest`, buffering both the raw and the
        /// compressed bytes in memory. Returns false on any exception, such as a missing source.
        /// </summary>
        public static bool _f38c9_(string src, string dest)
        {
            try
            {
                FileStream source = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The whole file is read into one array, so its length must fit in an `int`.
                byte[] buffer = new byte[(int)source.Length];
                source.Read(buffer, 0, buffer.Length);
                source.Close();
                MemoryStream compressed = new MemoryStream();
                // `leaveOpen` is true so the memory stream stays usable after `gzip.Close()`.
                // Close must run before the length is read, because it writes the final compressed
                // block.
                GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress, true);
                gzip.Write(buffer, 0, buffer.Length);
                gzip.Close();
                // `GetBuffer()` returns the backing array, which can be longer than the data, so
                // only `Length` bytes are written.
                FileStream target = File.Create(dest, (int)compressed.Length, FileOptions.WriteThrough);
                target.Write(compressed.GetBuffer(), 0, (int)compressed.Length);
                target.Flush();
                target.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Encodes `str` as ASCII, XORs every byte with one fixed constant, and gzip-compresses the
        /// result into `dest`. Characters outside ASCII become '?' during encoding. Returns false
        /// on any exception.
        /// </summary>
        public static bool _f38ca_(string str, string dest)
        {
            try
            {
                byte[] buffer = System.Text.Encoding.ASCII.GetBytes(str);
                for (int i = 0; i < buffer.Length; i++)
                {
                    // XOR with the same constant is its own inverse: 0x41 ^ 0xc1 = 0x80, and 0x80
                    // ^ 0xc1 = 0x41. Recovering the string therefore takes decompression and then
                    // this same XOR.
                    buffer[i] = (byte)(buffer[i] ^ 0xc1);
                }
                MemoryStream compressed = new MemoryStream();
                GZipStream gzip = new GZipStream(compressed, CompressionMode.Compress, true);
                gzip.Write(buffer, 0, buffer.Length);
                gzip.Close();
                FileStream target = File.Create(dest, (int)compressed.Length, FileOptions.WriteThrough);
                target.Write(compressed.GetBuffer(), 0, (int)compressed.Length);
                target.Flush();
                target.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Decompresses the gzip file `src` into `dest` as raw bytes. It does not undo the XOR
        /// applied by `_f38ca_`, so output from that method stays XORed. Returns false on any
        /// exception, including input that is not valid gzip.
        /// </summary>
        public static bool _f38cb_(string src, string dest)
        {
            try
            {
                FileStream source = new FileStream(src, FileMode.Open, FileAccess.Read, FileShare.Read);
                GZipStream gzip = new GZipStream(source, CompressionMode.Decompress);
                MemoryStream decompressed = new MemoryStream();
                gzip.CopyTo(decompressed);
                // The backing array is taken before the streams close, and only `length` bytes of
                // it are valid.
                byte[] buffer = decompressed.GetBuffer();
                int length = (int)decompressed.Length;
                source.Close();
                gzip.Close();
                FileStream target = File.Create(dest, length, FileOptions.WriteThrough);
                target.Write(buffer, 0, length);
                target.Flush();
                target.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Writes a settings file with two groups. The first holds fixed enumeration definitions:
        /// MousePos has symbols 0 to 5 and Mode has Inactive 0 and Active 1. The second, tagged
        /// `_f35d9_`, holds a tree built from the `MoName` value of each entry in `old_fs_root`.
        /// Returns false on any exception; unlike the other writers, it has no null check on
        /// `filename`.
        /// </summary>
        public bool _f38cc_(string filename, _c1b2_ old_fs_root)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            try
            {
                _c1f3_ root = new _c1f3_();
                root.name = "root";
                this.output = XmlWriter.Create(filename, settings);
                this.output.WriteStartDocument();
                this._f376e_(_f3594_);
                this._f376e_(_f359b_);
                this._f376b_(_f3577_, "enumerations");
                // Each enumeration is written as a named element with one `symbol` child per name
                // and number pair.
                this._f376e_("enumeration");
                this._f376b_(_f35ef_, "MousePos");
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "Any");
                this._f376b_(_f35e1_, "0");
                this.output.WriteEndElement();
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "Center");
                this._f376b_(_f35e1_, "1");
                this.output.WriteEndElement();
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "N");
                this._f376b_(_f35e1_, "2");
                this.output.WriteEndElement();
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "E");
                this._f376b_(_f35e1_, "3");
                this.output.WriteEndElement();
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "S");
                this._f376b_(_f35e1_, "4");
                this.output.WriteEndElement();
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "W");
                this._f376b_(_f35e1_, "5");
                this.output.WriteEndElement();
                this.output.WriteEndElement();
                this._f376e_("enumeration");
                this._f376b_(_f35ef_, "Mode");
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "Inactive");
                this._f376b_(_f35e1_, "0");
                this.output.WriteEndElement();
                this._f376e_("symbol");
                this._f376b_(_f35ef_, "Active");
                this._f376b_(_f35e1_, "1");
                this.output.WriteEndElement();
                this.output.WriteEndElement();
                this.output.WriteEndElement();
                this._f376e_(_f359b_);
                this._f376b_(_f3577_, _f35d9_);
                // Each entry whose `MoName` is non-empty is placed by splitting that name on '.'
                // and walking down from `root`. Missing levels are created along the way. Entries
                // without a `MoName` are left out of the tree.
                foreach (_c1b2_._c1b3_ entry in old_fs_root._f311f_)
                {
                    string moName = entry._f199f_("MoName");
                    if ((moName != null) && (moName.Length > 0))
                    {
                        string[] parts = moName.Split(new char[] { '.' });
                        _c1f3_ current = root;
                        foreach (string part in parts)
                        {
                            // A null result from `_f38d2_` means this level has no child named
                            // `part` yet, so one is created and linked both ways.
                            _c1f3_ child = current._f38d2_(part);
                            if (child == null)
                            {
                                _c1f3_ created = new _c1f3_();
                                created.name = part;
                                current._f38ce_.Add(created);
                                created._f2d23_ = current;
                                current = created;
                            }
                            else
                            {
                                current = child;
                            }
                        }
                        // The node for the full dotted path records that name and collects entry
                        // names separated by spaces. For example, entries "x" and "y" that share
                        // `MoName` "A.B" leave node B with "x y" and two leaf children.
                        current._f1239_ = moName;
                        current._f13b9_ = (current._f13b9_ == null) ? entry.name : (current._f13b9_ + " " + entry.name);
                        _c1f3_ leaf = new _c1f3_();
                        leaf._f13b9_ = entry.name;
                        leaf._f1239_ = moName;
                        // The leaf receives the merged slots of the entry and all of its nested
                        // children.
                        _f38e1_(entry, leaf);
                        current._f38ce_.Add(leaf);
                        leaf._f2d23_ = current;
                    }
                }
                // The three passes run in this order on the finished tree. Only the last one
                // receives the writer and emits the tree inside the `_f35d9_` group.
                root._f38e0_();
                root._f38df_();
                root._f38d3_(this.output);
                // Closes the object group and then the root.
                this.output.WriteEndElement();
                this.output.WriteEndElement();
                this.output.WriteEndDocument();
                this.output.Flush();
                this.output.Close();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Merges the slots of `obj` into `cur_obj`, recursing into the children first. A slot of
        /// `obj` is therefore processed after its children's slots, and can replace a same-named
        /// slot taken from them. Slots are shared objects, so the type and list changes below also
        /// alter the source entry's own slots.
        /// </summary>
        private static void _f38e1_(_c1b2_._c1b3_ obj, _c1f3_ cur_obj)
        {
            if (obj._f2d23_ != null)
            {
                foreach (_c1b2_._c1b3_ child in obj._f2d23_)
                {
                    _f38e1_(child, cur_obj);
                }
            }
            foreach (_c1b2_._c1b3_._c1b4_ slot in obj.Slot)
            {
                bool add = true;
                foreach (_c1b2_._c1b3_._c1b4_ existing in cur_obj._f3924_)
                {
                    // A name match with two different types, neither of them Void, drops the
                    // incoming slot and keeps the existing one.
                    if (slot.name == existing.name)
                    {
                        if (((slot.type != existing.type) && (slot.type != _c1b2_._c1b3_._c1b4_._f310e_.Void)) && (existing.type != _c1b2_._c1b3_._c1b4_._f310e_.Void))
                        {
                            add = false;
                            break;
                        }
                        // Otherwise the incoming slot replaces the existing one. The inner loop
                        // breaks below without stepping on, so this removal does not disturb the
                        // enumeration.
                        cur_obj._f3924_.Remove(existing);
                        // A Void incoming slot takes the existing type and the existing `_f2dfc_`
                        // collection itself. Its own items are dropped, and the merge loop further
                        // down then adds nothing.
                        if (slot.type == _c1b2_._c1b3_._c1b4_._f310e_.Void)
                        {
                            slot.type = existing.type;
                            slot._f2dfc_ = existing._f2dfc_;
                        }
                        // `_f3110_` entries are merged by name, so an entry named like one already
                        // in the slot is not added twice.
                        foreach (_c1b2_._c1b3_._c1b4_._c1b5_ available in existing._f3110_)
                        {
                            bool isNew = true;
                            foreach (_c1b2_._c1b3_._c1b4_._c1b5_ known in slot._f3110_)
                            {
                                if (known.name == available.name)
                                {
                                    isNew = false;
                                    break;
                                }
                            }
                            if (isNew)
                            {
                                slot._f3110_.Add(available);
                            }
                        }
                        // Items in `existing._f2dfc_` that are missing from the slot are appended,
                        // so their earlier order comes after the slot's own items.
                        foreach (object item in existing._f2dfc_)
                        {
                            if (!slot._f2dfc_.Contains(item))
                            {
                                slot._f2dfc_.Add(item);
                            }
                        }
                        break;
                    }
                }
                if (add)
                {
                    cur_obj._f3924_.Add(slot);
                }
            }
        }

        /// <summary>
        /// Builds one condition from attributes read through `_f3775_`, not through the reader
        /// parameter of `_f38e6_`, and appends it to `conditions`. The list is created when null,
        /// which is why it is passed by `ref`. An exception is swallowed and no condition is added.
        /// </summary>
        private void _f38e3_(Dictionary<string, Dictionary<string, int>> enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_ comparison, ref List<_c166_._c167_.FTEventHandler._c16d_> conditions)
        {
            try
            {
                string geometry_variable = this._f3775_("var", "");
                string value = this._f3775_(_f35e1_, "");
                string axisValue = this._f3775_(_f35e2_, "");
                string mouseLocation = this._f3775_("mouse-location", "");
                string controller = this._f3775_("controller", "");
                // Only the first non-empty choice applies. An axis value replaces the value with
                // "*" plus the axis value, a mouse location replaces the variable, and a
                // controller prefixes the variable.
                if (!string.IsNullOrEmpty(axisValue))
                {
                    value = "*" + axisValue;
                }
                else if (!string.IsNullOrEmpty(mouseLocation))
                {
                    geometry_variable = "!mouse-location." + mouseLocation;
                }
                else if (!string.IsNullOrEmpty(controller))
                {
                    geometry_variable = "!controller." + geometry_variable;
                    // Controller directions are turned into numbers: "+" becomes "1" and "-"
                    // becomes "-1". Any other value is kept as written.
                    if (value == "+")
                    {
                        value = "1";
                    }
                    if (value == "-")
                    {
                        value = "-1";
                    }
                }
                // Enumeration symbols become their numbers when the variable has a mapping
                // containing that value. For example, var "Mode" with value "Active" and a mapping
                // Mode → {Active: 1} gives "1". Values without a mapping stay as text.
                if (enum_mapping.ContainsKey(geometry_variable) && enum_mapping[geometry_variable].ContainsKey(value))
                {
                    value = enum_mapping[geometry_variable][value].ToString();
                }
                if (conditions == null)
                {
                    conditions = new List<_c166_._c167_.FTEventHandler._c16d_>();
                }
                conditions.Add(new _c166_._c167_.FTEventHandler._c16d_(geometry_variable, comparison, value));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the content of the current element into `node` until the first end tag, which
        /// closes that element. `and` and `or` children become child nodes through recursion, and
        /// comparison elements add conditions. Returns true only when the node ends up with at
        /// least one condition or one child, so empty groups are not attached by the caller. Any
        /// exception returns false.
        /// </summary>
        private bool _f38e6_(_c166_._c167_.FTEventHandler._c16f_ node, XmlReader input, Dictionary<string, Dictionary<string, int>> enum_mapping)
        {
            try
            {
                while (input.Read())
                {
                    if (input.NodeType == XmlNodeType.Element)
                    {
                        if (input.Name == "and")
                        {
                            _c166_._c167_.FTEventHandler._c16f_ item = new _c166_._c167_.FTEventHandler._c16f_();
                            // An empty `<and/>` has no end tag. Recursing into it would consume
                            // the parent's end tag, so empty groups are skipped.
                            if (!input.IsEmptyElement && this._f38e6_(item, input, enum_mapping))
                            {
                                if (node.nodes == null)
                                {
                                    node.nodes = new List<_c166_._c167_.FTEventHandler._c16f_>();
                                }
                                node.nodes.Add(item);
                            }
                        }
                        else if (input.Name == "or")
                        {
                            _c166_._c167_.FTEventHandler._c16f_ item = new _c166_._c167_.FTEventHandler._c16f_();
                            if (!input.IsEmptyElement && this._f38e6_(item, input, enum_mapping))
                            {
                                // This flag is the only difference between the `or` and `and`
                                // branches.
                                item._f2d3e_ = true;
                                if (node.nodes == null)
                                {
                                    node.nodes = new List<_c166_._c167_.FTEventHandler._c16f_>();
                                }
                                node.nodes.Add(item);
                            }
                        }
                        else if (input.Name == "equal")
                        {
                            // The `change` value picks one of three comparison kinds. A missing or
                            // unknown value gives a plain Equals.
                            string change = this._f3775_("change", "");
                            if (change == "decreasing")
                            {
                                this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_._e198_, ref node._f2d3f_);
                            }
                            else if (change == "increasing")
                            {
                                this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_._e199_, ref node._f2d3f_);
                            }
                            else
                            {
                                this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_.Equals, ref node._f2d3f_);
                            }
                        }
                        else if (input.Name == "greater")
                        {
                            this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_._e19a_, ref node._f2d3f_);
                        }
                        else if (input.Name == "greater-or-equal")
                        {
                            this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_._e19c_, ref node._f2d3f_);
                        }
                        else if (input.Name == "less")
                        {
                            this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_._e19b_, ref node._f2d3f_);
                        }
                        else if (input.Name == "less-or-equal")
                        {
                            this._f38e3_(enum_mapping, _c166_._c167_.FTEventHandler._f2d3c_._e19d_, ref node._f2d3f_);
                        }
                        else if (input.Name != "mouse-args")
                        {
                            this._f3873_();
                        }
                        continue;
                    }
                    // Comparison elements are not read to their end, so they must be empty
                    // elements. An end tag of their own would end this loop early.
                    if (input.NodeType == XmlNodeType.EndElement)
                    {
                        break;
                    }
                }
                // An element with neither conditions nor children returns false and is left out of
                // its parent.
                return ((node._f2d3f_ != null) && (node._f2d3f_.Count > 0) || ((node.nodes != null) && (node.nodes.Count > 0)));
            }
            catch
            {
            }
            return false;
        }
    }
}
