/*
 * Runs the main form's Load handler, which gets the application ready before its first window can
 * be used. It reads registry settings, starts the 3D layer, hides menu entries whose features are
 * off, loads symbol specifications, and builds SharedResources.language_list from language files,
 * string updates and registry overrides. It then loops over a license query for each technology
 * domain (pneu, hyd, et, auto) and the technology dialog until a set of domains is chosen. When
 * SharedResources._f2554_ is false, it also loops over the license status until it succeeds or the
 * user gives up. After that it creates background workers, toolbar drop-downs, knowledge bases and
 * windows, restores the saved layout, opens files named in _f11f7_ and starts the timers, passing
 * state through SharedResources statics, the options object _f11e2_, the lock-guarded status
 * object _f12bd_ and the local count dictionary.
 */
using BitMiracle.LibJpeg;
using BitMiracle.LibTiff.Classic;
using FTDomainTools;
using GalriVia;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Runtime;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace EvviVan
{
    public partial class _c86_ : Form
    {

        /// <summary>
        /// Each return in this handler comes right after this.Close(), so the workers, timers and
        /// document windows set up near the end exist only after a complete pass. The temporary
        /// debug log created early on is deleted as the very last step, which makes its presence at
        /// the next start meaningful.
        /// </summary>
        private void _f12c3_(object sender, EventArgs e)
        {
            RegistryKey registryKey;
            string[] directories;

            // OpenSubKey with one argument opens the key read-only and returns null when the key
            // is absent; in that case SharedResources._f2591_ keeps whatever value it already had,
            // and no question about creating a folder structure is asked.
            registryKey = Registry.CurrentUser.OpenSubKey(RegKeyZallevia);
            if (registryKey != null)
            {
                try
                {
                    // The current value of _f2591_ is passed as the default, so a missing registry
                    // value leaves it unchanged; a value stored with a non-string type makes the
                    // cast throw, which the catch below turns into a null path.
                    SharedResources._f2591_ = (string)registryKey.GetValue(RegStringCreateSymbolFolder, SharedResources._f2591_);
                    if (!string.IsNullOrEmpty(SharedResources._f2591_))
                    {
                        if (Directory.Exists(SharedResources._f2591_))
                        {
                            // Only subdirectories are counted, so a folder that holds only files
                            // still counts as empty and the user is offered the folder structure;
                            // any subdirectory makes the code show a warning and leave _f2590_
                            // untouched.
                            directories = Directory.GetDirectories(SharedResources._f2591_);
                            if (directories.Length > 0)
                            {
                                MessageBox.Show(this, SharedResources._f2591_ + Environment.NewLine + "is not empty", "FluidDraw", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // SharedResources._f2590_ is set only on an explicit Yes; No, a
                                // non-empty folder or a missing folder all leave the flag as it
                                // was before Load ran.
                                if (MessageBox.Show(this, SharedResources._f2591_ + Environment.NewLine + "Create component library folder structure?", "FluidDraw", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    SharedResources._f2590_ = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, SharedResources._f2591_ + Environment.NewLine + "does not exist", "FluidDraw", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                catch
                {
                    // Any exception from reading the value or listing the folder, such as a wrong
                    // value type or denied access, clears the folder path completely instead of
                    // keeping a half-checked one.
                    SharedResources._f2591_ = null;
                }
                // Close sits after the try/catch, and the catch swallows everything, so the key
                // handle is released on both the success path and the failure path.
                registryKey.Close();
            }

            try
            {
                // Reading Handle forces the window handle to exist. On a 64-bit process the
                // explicit IntPtr-to-int conversion throws OverflowException when the handle does
                // not fit in 32 bits, and the catch then stores 0 in _f10af_ just as for a failing
                // Init3D.
                _f10af_ = Init3D((uint)(int)Handle, 2);
            }
            catch
            {
                _f10af_ = 0;
            }
            SharedResources._f254a_ = "FluidSIM";
            _f1736_.Visible = false;

            // When the feature test _f2517_ fails for this feature, three entries are removed from
            // each of the line-end and line-start drop-downs; the empty catch keeps any failure of
            // Remove from stopping the rest of Load.
            if (!SharedResources._f2517_(SharedResources._f2511_.FluidDrawV6))
            {
                try
                {
                    toolStripLineEnd.DropDownItems.Remove(_f1758_);
                    toolStripLineEnd.DropDownItems.Remove(_f1757_);
                    toolStripLineEnd.DropDownItems.Remove(_f1756_);

                    toolStripLineStart.DropDownItems.Remove(_f174f_);
                    toolStripLineStart.DropDownItems.Remove(_f174e_);
                    toolStripLineStart.DropDownItems.Remove(_f174d_);
                }
                catch
                {
                }
            }
            this.Icon = new Icon(typeof(EvviVan._c86_), "Resources.FluidDraw5P.ico");

            // The static delegate lets code that only sees SharedResources call this form's
            // _f12af_ to create drawing frame borders; it must be set before any drawing that
            // needs frame borders is created.
            SharedResources._f12af_ = new CreateDrawingFrameBordersDelegate(_f12af_);



            // This is the icon the form keeps, and it is the one published to
            // SharedResources._f2548_ a few lines below for use by other windows.
            this.Icon = new Icon(typeof(EvviVan._c86_), "Resources.FluidSIM5.ico");
            // The slow-play bitmap comes from an embedded resource, while the normal one is taken
            // from whatever image the execute button already shows; both are rescaled further down
            // when the DPI scale is above 1.05.
            play_slow_bmp = new Bitmap(this.GetType(), "Resources.play_slow.gif");
            play_norm_bmp = ToolStripButtonExecute.Image as Bitmap;

            // Entry 456 of the shared table is overwritten depending on the mode. The else branch
            // near the RENVEVIA setup writes a different value to the same entry, so this line and that
            // one have to stay consistent.
            if (!SharedResources._f2554_) _c1eb_._f3511_[456] = "\t" + _c1eb_._f35d6_ + "\t(";

            // The icon reference is stored only after the final icon assignment above, so other
            // forms never pick up the earlier icon.
            SharedResources._f2548_ = this.Icon;

            // Only the first line of license.txt in the install folder (SharedResources._f2592_)
            // is used, cut to at most 14 characters; a 20-character first line keeps characters 0
            // to 13, while an empty file or empty first line leaves _f12bf_ unchanged. The
            // days-remaining branch of the license loop can overwrite this value later.
            string versionFile = System.IO.Path.Combine(SharedResources._f2592_, "license.txt");
            if (System.IO.File.Exists(versionFile))
            {
                string[] lines = System.IO.File.ReadAllLines(versionFile);
                if (lines.Length > 0)
                {
                    if (lines[0].Length > 0) GalriVia.SharedResources._f12bf_ = lines[0].Substring(0, Math.Min(lines[0].Length, 14));
                }
            }
            string waitDialogText = "";
            waitDialogText = GalriVia.SharedResources.TransProg("Searching for license servers...");



            _c0_ aboutBox = null;
            // The wait form is shown modeless and repainted at once because the UI thread stays
            // busy with blocking work until the end of Load, where it is hidden and disposed;
            // without Refresh it would appear blank.
            WaitForm waitForm = new WaitForm(waitDialogText);
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.Show();
            waitForm.Refresh();

            // The options object is built from the two option registry keys; many later steps read
            // or write its fields, so nothing that uses _f11e2_ may move above this line.
            _f11e2_ = new _c88_(this, RegKeyOptions, RegKeyOptionsProf);

            // The flag starts true and is cleared only after lang_zallevia.xml from _f257d_ has
            // been merged successfully; while it stays true, language_list is reloaded from
            // lang.db further down, replacing any earlier result.
            bool breadLanguageListFromFile = true;
            // _f11e2_._f1122_ picks one of two preset pairs for _f251d_ and _f251e_; both
            // assignments use the same condition, so the two values always come from the same
            // pair.
            GalriVia.SharedResources._f251d_ = _f11e2_._f1122_ ? GalriVia.SharedResources._f2516_ : GalriVia.SharedResources._f2515_;
            GalriVia.SharedResources._f251e_ = _f11e2_._f1122_ ? GalriVia.SharedResources._f251b_ : GalriVia.SharedResources._f251a_;


            _f12fa_();
            _f168d_();

            // Feature tests only hide menu items and leave them in their collections, so their
            // shortcut keys and event handlers remain attached.
            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.DrawingFrameEditor))
            {
                _f17a6_.Visible = false;
                _f17a7_.Visible = false;
            }

            if (!SharedResources._f2517_(SharedResources._f2511_.DefineAndDeleteConnector))
            {
                _f177d_.Visible = false;
                _f1737_.Visible = false;
                _f1738_.Visible = false;
            }

            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CurrentPathDisplay)) _f17a3_.Visible = false;

            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Diagnosis)) MenuItemDiagnosis.Visible = false;

            if (!GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Grafcet)) MenuItemViewGrafcet.Visible = false;

            // This worker is only wired up here; the license probe below uses it both as a lock
            // object and through IsBusy to avoid starting a second probe while it is running.
            _f1248_ = new BackgroundWorker();
            _f1248_.WorkerSupportsCancellation = true;
            _f1248_.DoWork += new DoWorkEventHandler(_f1509_);
            _f1248_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f150e_);


            string oldLicenseServer;
            // The server path is read from LocalMachine with its current value as default; a
            // non-string value makes the cast throw and clears _f10c4_. Only reading is done here;
            // writing back happens after a successful license check.
            registryKey = Registry.LocalMachine.OpenSubKey(RegKeyWibuServer);
            if (registryKey != null)
            {
                try
                {
                    _f10c4_ = (string)registryKey.GetValue(RegStringServerPath, _f10c4_);
                }
                catch
                {
                    _f10c4_ = null;
                }
                registryKey.Close();
            }
            // This snapshot is compared with _f10c4_ after the license check, and the LocalMachine
            // key is rewritten or deleted only when the two differ.
            oldLicenseServer = _f10c4_;
            // Logging mode 1 is the default; it becomes 2 only when RegStringLogFile holds "1" or
            // any casing of "true". A missing value falls back to "0", and a non-string value
            // throws inside the try and keeps mode 1.
            int wibuLogMode = 1;
            registryKey = Registry.CurrentUser.OpenSubKey(RegKeyWibuServer);
            string logFile;

            if (registryKey != null)
            {
                try
                {
                    logFile = (string)registryKey.GetValue(RegStringLogFile, "0");
                    if (logFile == "1" || logFile.ToLower() == "true") wibuLogMode = 2;
                }
                catch
                {
                    wibuLogMode = 1;
                }
                registryKey.Close();
            }
            // This first call passes only the install folder and the log mode; its return value is
            // not used, unlike the later calls that take the server path and an activation mask.
            _c1e6_.GetWibuInfo(SharedResources._f2592_, wibuLogMode);

            string gfxDir;
            try
            {
                gfxDir = SharedResources._f259a_;
                if (System.IO.Directory.Exists(gfxDir))
                {
                    string[] files;
                    ToolStripItem tsi;
                    int pos;
                    Match m;
                    string posstr;

                    // Each bitmap in the graphics folder becomes a toolbar button whose Tag and
                    // tooltip are the file name without its extension, so the click handler
                    // _f1279_ can tell the buttons apart by their Tag.
                    files = System.IO.Directory.GetFiles(gfxDir, "*.bmp");
                    foreach (string file in files)
                    {
                        tsi = new ToolStripButton("", new Bitmap(file), new EventHandler(_f1279_));
                        tsi.Tag = System.IO.Path.GetFileNameWithoutExtension(file);
                        tsi.ToolTipText = System.IO.Path.GetFileNameWithoutExtension(file);

                        pos = 0;
                        // The lazy \D*? skips leading non-digits and captures the first run of
                        // digits as the insert position: "arrow12" gives 12. A name with no digits
                        // fails to match, and a run too large for Int32 makes TryParse return
                        // false; in both cases pos stays 0.
                        m = System.Text.RegularExpressions.Regex.Match(System.IO.Path.GetFileNameWithoutExtension(file), "\\D*?(?<pos>\\d+)");
                        if (m != null)
                        {
                            if (m.Groups.Count == 2)
                            {
                                posstr = m.Groups["pos"].ToString();
                                Int32.TryParse(posstr, out pos);
                            }
                        }
                        // Insert throws when pos exceeds the current item count, for example index
                        // 12 while only 5 items exist; the catch around the whole loop then ends
                        // the loop, so the files that come after that one get no button.
                        _f16fa_.Items.Insert(pos, tsi);
                    }
                }
            }
            catch
            {
            }



            // The symbol-spec reader receives _f809_ in its current state, which may still be null
            // because compat.kb is loaded only further down; these lines are outside any try, so a
            // failure to open or parse domain-kb.xml propagates out of Load.
            _c1eb_ hdc = new _c1eb_(_f809_);
            using (System.IO.Stream stream = SharedResources._f25a2_(System.IO.Path.Combine(SharedResources._f2598_, "domain-kb.xml")))
            {
                FTSymbolSpecs = hdc.XMLReadSymbolSpecs(stream, null, null);
            }
            // Symbol specs are kept both in the FTSymbolSpecs field and in SharedResources so that
            // code without a reference to this form can reach them.
            SharedResources.SymbolSpecification = FTSymbolSpecs;


            // A lang_zallevia.xml file in _f257d_ switches on a merge path: the language list is
            // read from lang.db, overlaid with this XML, and extended with the "XX" table. Any
            // exception inside the try leaves breadLanguageListFromFile true, so lang.db is
            // reloaded plainly further down.
            if (System.IO.File.Exists(System.IO.Path.Combine(SharedResources._f257d_, "lang_zallevia.xml")))
            {
                try
                {
                    _c1eb_ oldExtractor;
                    List<string> extractedLangs;
                    string s, s1;
                    char[] ch;
                    List<string> LanguagesMapToDBIfs_XML;

                    oldExtractor = new _c1eb_(null);
                    extractedLangs = new List<string>();
                    // This first pass reads the XML into a throwaway dictionary only to fill
                    // Languages; the list of identifiers is what the lang.db read below needs.
                    oldExtractor._f37ec_(System.IO.Path.Combine(SharedResources._f257d_, "lang_zallevia.xml"), new Dictionary<string, SharedResources._c11e_>(), extractedLangs, out Languages);

                    s = "";
                    // The identifiers are joined with a trailing comma and then trimmed: DE and
                    // ENUS give "DE,ENUS," and then "DE,ENUS", which is passed as the last
                    // argument of the lang.db read.
                    foreach (GalriVia._cec_._sd_ sd in Languages) s += sd.ident + ",";
                    s1 = s;
                    ch = new char[1];
                    ch[0] = ',';
                    s = s1.Trim(ch);


                    string[] symstrs;
                    string[] LicenseClass;
                    string[] TecIds;
                    List<string> LicenseKeys;

                    // The lang.db read returns the language tables together with the side lists;
                    // LanguagesMapToDBIfs_XML from it is passed into the XML overlay on the next
                    // line, so the order of these two calls matters.
                    SharedResources.language_list = oldExtractor._f37ec_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.db"), out extractedLangs, out symstrs, out LanguagesMapToDBIfs_XML, out TecIds, out LicenseKeys, out LicenseClass, s);
                    SharedResources.language_list = oldExtractor._f37ec_(System.IO.Path.Combine(SharedResources._f257d_, "lang_zallevia.xml"), SharedResources.language_list, LanguagesMapToDBIfs_XML, out Languages);

                    // The "XX" table maps every key of the "DE" table to the key itself, so
                    // looking up any text in "XX" returns its key. A missing "DE" table, or an
                    // existing "XX" entry making Add throw, sends control to the catch with the
                    // flag still true.
                    SharedResources._c11e_ dict = new SharedResources._c11e_();
                    foreach (string key in SharedResources.language_list["DE"].Keys)
                    {
                        dict.Add(key, key);
                    }
                    SharedResources.language_list.Add("XX", dict);
                    breadLanguageListFromFile = false;
                    // The menu item _f1797_ becomes visible only when the whole merge path
                    // succeeded, since this line follows every step that can throw.
                    _f1797_.Visible = true;
                }
                catch { }
            }
            else
            {
                // With lang_zallevia.xml in _f1fd9_ instead, setting _f258e_ to null turns off the
                // empty-text fill pass further down, and the merged tables are written back to
                // lang.xml rather than kept in memory.
                if (System.IO.File.Exists(System.IO.Path.Combine(SharedResources._f1fd9_, "lang_zallevia.xml")))
                {
                    SharedResources._f258e_ = null;
                    try
                    {
                        List<string> extractedLangs;
                        string[] symstrs;
                        List<string> symstrnames;
                        string[] symstrsids;
                        List<string> IFiPlutoTecId;
                        string[] IFiPlutoLicenseKey;

                        // An existing lang.xml is converted to lang.db first so that the database
                        // read next sees its latest content.
                        if (System.IO.File.Exists(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.xml")))
                            _c1eb_._f38c9_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.xml"), System.IO.Path.Combine(SharedResources._f1fd9_, "lang.db"));

                        _c1eb_ xlat = new _c1eb_(null);
                        SharedResources.language_list = xlat._f37ec_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.db"), out extractedLangs, out symstrs, out symstrnames, out symstrsids, out IFiPlutoTecId, out IFiPlutoLicenseKey, (string)null);
                        SharedResources.language_list = xlat._f37ec_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang_zallevia.xml"), SharedResources.language_list, symstrnames);

                        // _f37e9_ writes lang.xml only when the merge produced a list; a null
                        // list, like any exception, ends in the same import failure message, and
                        // Load carries on in both cases.
                        if (SharedResources.language_list != null) xlat._f37e9_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.xml"), extractedLangs, symstrs, symstrnames, symstrsids, IFiPlutoTecId, IFiPlutoLicenseKey);
                        else MessageBox.Show("Failed to import \"lang_zallevia.xml\".");
                    }
                    catch
                    {
                        MessageBox.Show("Failed to import \"lang_zallevia.xml\".");
                    }
                }
            }
            // Running the lang.xml conversion again after the branch above turns the lang.xml just
            // written back into lang.db, so the plain reload below picks up the merged texts.
            if (System.IO.File.Exists(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.xml")))
                _c1eb_._f38c9_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.xml"), System.IO.Path.Combine(SharedResources._f1fd9_, "lang.db"));

            // The two variant tables follow the same rule as lang.xml: a database is rebuilt from
            // its XML file only when that file exists, and nothing happens when it is absent.
            if (System.IO.File.Exists(System.IO.Path.Combine(SharedResources._f1fd9_, "X_VARIANTS.xml")))
                _c1eb_._f38c9_(System.IO.Path.Combine(SharedResources._f1fd9_, "X_VARIANTS.xml"), System.IO.Path.Combine(SharedResources._f1fd9_, "X_VARIANTS.db"));

            if (System.IO.File.Exists(System.IO.Path.Combine(SharedResources._f1fd9_, "X_VARIANTS2D.xml")))
                _c1eb_._f38c9_(System.IO.Path.Combine(SharedResources._f1fd9_, "X_VARIANTS2D.xml"), System.IO.Path.Combine(SharedResources._f1fd9_, "X_VARIANTS2D.db"));

            _c1eb_ extractor2 = new _c1eb_(null);
            // This reload runs unless the _f257d_ merge path succeeded; it replaces language_list
            // completely and also refills Languages.
            if (breadLanguageListFromFile)
                SharedResources.language_list = extractor2._f37ec_(System.IO.Path.Combine(SharedResources._f1fd9_, "lang.db"), out Languages);
            // The updates are keyed first by text key and then by language: {"~Foo": {"DE":
            // "Neu"}} sets or adds language_list["DE"]["~Foo"] to "Neu" and leaves every language
            // without an entry untouched.
            Dictionary<string, Dictionary<string, string>> rgSymStrUpdates = _c20_.LoadSymStringUpdates();
            try
            {
                // A null or empty update set skips the loop; a null language_list makes the Keys
                // access throw, and the empty catch ignores that.
                if ((rgSymStrUpdates != null) && (rgSymStrUpdates.Count > 0))
                {
                    foreach (string key in SharedResources.language_list.Keys)
                    {
                        SharedResources._c11e_ dict = SharedResources.language_list[key];
                        foreach (string x in rgSymStrUpdates.Keys)
                        {
                            if (rgSymStrUpdates[x].ContainsKey(key))
                            {
                                if (dict.ContainsKey(x)) dict[x] = rgSymStrUpdates[x][key];
                                else dict.Add(x, rgSymStrUpdates[x][key]);
                            }
                        }
                    }
                }
            }
            catch { }

            try
            {
                if (SharedResources.language_list != null)
                {
                    // Each subkey name of the text-replacement key is a language code; codes that
                    // do not appear in language_list are skipped, so a replacement cannot create a
                    // new language.
                    RegistryKey TRKey = _c1af_.OpenSubKey(RegKeyTextReplacement);
                    if (TRKey != null)
                    {
                        try
                        {
                            string[] TRIsoCodeSubids = TRKey.GetSubKeyNames();
                            foreach (string isocode in TRIsoCodeSubids)
                            {
                                if (SharedResources.language_list.ContainsKey(isocode))
                                {
                                    var TxSeg = SharedResources.language_list[isocode];
                                    RegistryKey ISubKey = TRKey.OpenSubKey(isocode);
                                    if (ISubKey != null)
                                    {
                                        try
                                        {
                                            string[] TRValueNames = ISubKey.GetValueNames();
                                            foreach (string valuename in TRValueNames)
                                            {
                                                try
                                                {
                                                    // Only value names starting with "~" are applied,
                                                    // and an empty value is ignored instead of blanking
                                                    // the text. A value whose ToString fails throws into
                                                    // the innermost catch and skips only that one value.
                                                    if ((valuename != null) && (valuename.StartsWith("~")))
                                                    {
                                                        string ltv = ISubKey.GetValue(valuename).ToString();
                                                        if (!string.IsNullOrEmpty(ltv)) TxSeg[valuename] = ltv;
                                                    }
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }
                                        // Every registry level has its own catch, so a bad value
                                        // or subkey skips only its own part while the other
                                        // languages and values are still processed.
                                        ISubKey.Close();
                                    }
                                }
                            }
                        }
                        catch { }
                        TRKey.Close();
                    }
                }
            }
            catch { }

            try
            {
                // This pass runs only when _f258e_ names a source language; it is null after the
                // _f1fd9_ import path above, and then nothing is filled.
                if ((SharedResources._f258e_ != null) && (SharedResources.language_list != null))
                {
                    List<string> keysToUpdate = new List<string>();
                    SharedResources._c11e_ StringTableMiss = SharedResources.language_list[SharedResources._f258e_];
                    foreach (string key in SharedResources.language_list.Keys)
                    {
                        if (SharedResources._f258e_ != key)
                        {
                            keysToUpdate.Clear();
                            // For every other language, keys whose text is empty take the text of
                            // the source language: if EN["~X"] is "" and the source table holds
                            // "Open", EN["~X"] becomes "Open". A key that is empty in both tables
                            // stays empty.
                            SharedResources._c11e_ StringTableCollect = SharedResources.language_list[key];
                            foreach (string key1 in StringTableCollect.Keys)
                            {
                                if (string.IsNullOrEmpty(StringTableCollect[key1]) && !string.IsNullOrEmpty(StringTableMiss[key1]))
                                {
                                    keysToUpdate.Add(key1);
                                }
                            }
                            // The keys are collected first and assigned in a second loop because
                            // changing the table while enumerating its Keys would throw.
                            foreach (string key1 in keysToUpdate)
                            {
                                StringTableCollect[key1] = StringTableMiss[key1];
                            }
                        }
                    }
                }
            }
            catch { }

            Match m1;
            string plc, plcstring;
            // Arguments are upper-cased before matching, so "proglang=de" works like
            // "PROGLANG=DE". A language is taken only when its identifier is in Languages; if
            // several arguments match, the last one wins.
            if (_f11f7_ != null && _f11f7_.Length > 0)

                foreach (string s0 in _f11f7_)
                {
                    try
                    {
                        m1 = Regex.Match(s0.ToUpper(), "PROGLANG=([A-Z]+)");
                        if (m1.Groups.Count > 1)
                        {
                            plcstring = m1.Groups[1].ToString();
                            foreach (GalriVia._cec_._sd_ ii in Languages)
                            {
                                if (ii.ident == plcstring)
                                {
                                    // The language is stored both in the options object and in
                                    // SharedResources so that both places agree on the active
                                    // program language.
                                    _f11e2_._f1110_ = plc = plcstring;
                                    GalriVia.SharedResources._f1110_ = plc;
                                    break;
                                }
                            }
                        }
                    }
                    catch { }
                }

            try
            {
                if (Languages != null)
                {
                    bool found = false;
                    foreach (GalriVia._cec_._sd_ ii in Languages)
                        if (ii.ident == _f11e2_._f1110_)
                        {
                            found = true;
                            break;
                        }
                    // The chosen language falls back to "ENUS" when it is not in Languages, has no
                    // table, or has fewer than 1000 entries; a table of 800 strings therefore also
                    // means "ENUS". If Languages is null, the whole check is skipped.
                    if ((!found) || (!SharedResources.language_list.ContainsKey(_f11e2_._f1110_)) || (SharedResources.language_list[_f11e2_._f1110_].Count < 1000))
                    {
                        _f11e2_._f1110_ = plc = "ENUS";
                        GalriVia.SharedResources._f1110_ = plc;
                    }
                }
            }
            catch { }


            _f127b_();
            EasyPort.EPInterface._default_install_path = SharedResources._f2592_;

            // The three RENVEVIA objects are created only in the _f2554_ mode and stay null
            // otherwise; they are dereferenced only in branches guarded by the same flag.
            RENVEVIA _renvevia600 = null;

            RENVEVIA _renvevia601 = null;

            RENVEVIA _renvevia436 = null;


            if (SharedResources._f2554_)
            {
                // The key is opened writable, but only GUID is read here; it goes into the static
                // key_for_hash_calc, which therefore has to be set before the three objects below
                // are constructed.
                RegistryKey RA = Registry.CurrentUser.OpenSubKey(RegKeyRENVEVIA, true);
                if (RA != null)
                {
                    try
                    {
                        _c86_.RENVEVIA.key_for_hash_calc = (string)RA.GetValue("GUID", "");
                    }
                    catch
                    {
                    }
                    RA.Close();
                }
                // Each object is tied to the registry key of one domain and reports progress
                // through _f1291_.
                _renvevia600 = new RENVEVIA(RegKeyFluidSIM_P, new RENVEVIA.CallProgressProcedureDelegate(_f1291_));

                _renvevia601 = new RENVEVIA(RegKeyFluidSIM_H, new RENVEVIA.CallProgressProcedureDelegate(_f1291_));

                _renvevia436 = new RENVEVIA(RegKeyFluidSIM_E, new RENVEVIA.CallProgressProcedureDelegate(_f1291_));
            }
            else _c1eb_._f3511_[456] = "\tconnect\t(";



            string logPath;
            // The path is replaced inside the try right away, so the second file name is the one
            // used both here and in the delete at the end of Load.
            logPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EvviVanDebug.log");
            try
            {
                logPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FluidSIMDebug.log");
                // The log file is deleted at the end of this method. If it already exists here,
                // _f12fc_ runs instead of writing a new date and time into it.
                if (System.IO.File.Exists(logPath))
                {
                    _f12fc_();
                }
                else
                {
                    System.IO.File.WriteAllText(logPath, DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToLongTimeString());
                }
            }
            catch
            {
            }

            List<string> technologies = null;
            bool anyInvalidState = false;
            bool forceProgrammableLicense = false;
            // Each pass rebuilds the domain list, queries licenses and may show the technology
            // dialog. The loop ends with break once a set is chosen (right away in the _f2554_
            // mode, after activation otherwise), repeats on a reset request or Retry, and returns
            // after Close when the user cancels.
            while (true)
            {
                Dictionary<string, long> count;
                // count holds one status per domain key; -1 marks a domain not found in
                // DomainPaths. It is created fresh on every pass, so stale results from an earlier
                // pass never reach the dialog.
                count = new Dictionary<string, long>();
                List<string> paths;
                paths = new List<string>();

                // DomainPaths is cleared at the end of every pass, so these calls refill it; the
                // automotive domain is looked up only when its feature is enabled, and it
                // otherwise counts as not installed.
                _f1302_(RegKeyFluidSIM_P, "dida", "pneu", paths, DomainPaths, "~TechnologyPneumatics");
                _f1302_(RegKeyFluidSIM_H, "dida", "hyd", paths, DomainPaths, "~TechnologyHydraulics");
                _f1302_(RegKeyFluidSIM_E, "dida", "et", paths, DomainPaths, "~TechnologyElectricsElectronics");
                if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Automotive))
                    _f1302_(RegKeyFluidSIM_A, "dida", "auto", paths, DomainPaths, "~TechnologyAutomotive");

                // The shared status fields are reset before probing: the four status values to 0,
                // all four domain enable flags to true, and _f12bc_ to 0.
                _f12bd_._f12b7_ = _f12bd_._f12b6_ = _f12bd_._f12b5_ = (_f12bd_._f12b4_ = 0);
                _f12bd_._f12b0_ = true;
                _f12bd_._f12b1_ = true;
                _f12bd_._f12b2_ = true;
                _f12bd_._f12b3_ = true;
                _f12bd_._f12bc_ = 0;
                int techMaskP, techMaskH, techMaskE;
                techMaskP = techMaskH = techMaskE = 0;
                if (_f11f7_ != null && _f11f7_.Length > 0)
                {
                    foreach (string param in _f11f7_)
                    {
                        try
                        {
                            Match m;
                            // A TECH= argument narrows the probing: each of P, H, E or A missing
                            // from the captured letters switches that domain off, so "tech=ph"
                            // disables E and A. Several TECH= arguments narrow cumulatively,
                            // because a flag is never set back to true here.
                            m = System.Text.RegularExpressions.Regex.Match(param.ToUpper(), "TECH=([A-Z]+)");
                            if (m.Groups.Count > 1)
                            {
                                string mbs1 = m.Groups[1].ToString();
                                if (!mbs1.Contains("P")) _f12bd_._f12b0_ = false;
                                if (!mbs1.Contains("H")) _f12bd_._f12b1_ = false;
                                if (!mbs1.Contains("E")) _f12bd_._f12b2_ = false;
                                if (!mbs1.Contains("A")) _f12bd_._f12b3_ = false;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                int licenseDomainCount;
                // forceProgrammableLicense is reset on every pass and then read again from the
                // WibuKey registry value; bool.TryParse leaves it false when the value cannot be
                // parsed.
                forceProgrammableLicense = false;
                licenseDomainCount = 0;
                RegistryKey IDECfgMachine;
                if (!GalriVia.SharedResources._f2554_)
                {
                    IDECfgMachine = Registry.CurrentUser.OpenSubKey(RegKeyStartUp);
                    if (IDECfgMachine != null)
                    {
                        bool.TryParse((string)IDECfgMachine.GetValue("WibuKey", forceProgrammableLicense.ToString()), out forceProgrammableLicense);
                        IDECfgMachine.Close();
                    }

                    // When _f11e2_._f11d0_ is false, domains that fail the direct query are
                    // searched for through background workers while a wait dialog is shown;
                    // otherwise the domains are probed one after another on the UI thread with a
                    // fixed order of fallbacks.
                    if (!_f11e2_._f11d0_)
                    {
                        try
                        {
                            // If _f1248_ is still busy, the whole probe is skipped; count then
                            // stays empty and both masks stay 0, and the dialog receives no status
                            // at all.
                            lock (_f1248_)
                            {
                                if (!_f1248_.IsBusy)
                                {
                                    var PleaseWaitforBGW4LicenseServersClick = new List<BackgroundWorker>();
                                    // Status and mask fields of _f12bd_ are written under its
                                    // lock; the worker objects returned by _f12fb_ are collected
                                    // so they can be cancelled after the wait dialog.
                                    lock (_f12bd_)
                                    {
                                        if (DomainPaths.ContainsKey("pneu"))
                                        {
                                            if (_f12bd_._f12b0_)
                                            {
                                                _c1e6_._f34de_ FredPneu = (_c1e6_._f34de_)0x0008;
                                                int status, allowedK;
                                                uint license, used;
                                                // The direct query counts as successful only when it
                                                // returns 0 and reports a positive status; then the
                                                // domain gets status -2 and its flag value is stored
                                                // as the mask, otherwise -3 is set and two workers
                                                // are queued, one for each license kind.
                                                if (_c1e6_._f34e6_((int)FredPneu, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                                {
                                                    _f12bd_._f12b4_ = -2;
                                                    _f12bd_._f12b8_ = (int)FredPneu;
                                                }
                                                else
                                                {
                                                    _f12bd_._f12b4_ = -3;

                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_CM_FLUIDSIM5_P, "pneu"));
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_WK_FLUIDSIM5_P, "pneu"));
                                                }
                                            }
                                            // The domain counter goes up for every installed
                                            // domain, including one switched off by TECH=, whose
                                            // status then stays at the 0 from the reset.
                                            licenseDomainCount++;
                                        }
                                        else
                                        {
                                            _f12bd_._f12b4_ = -1;
                                            _f12bd_._f12b0_ = false;
                                        }

                                        if (DomainPaths.ContainsKey("hyd"))
                                        {
                                            if (_f12bd_._f12b1_)
                                            {
                                                _c1e6_._f34de_ FredHyd = (_c1e6_._f34de_)0x0080;
                                                int status, allowedK;
                                                uint license, used;
                                                if (_c1e6_._f34e6_((int)FredHyd, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                                {
                                                    _f12bd_._f12b5_ = -2;
                                                    _f12bd_._f12b9_ = (int)FredHyd;
                                                }
                                                else
                                                {
                                                    _f12bd_._f12b5_ = -3;
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_CM_FLUIDSIM5_H, "hyd"));
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_WK_FLUIDSIM5_H, "hyd"));
                                                }
                                            }
                                            licenseDomainCount++;
                                        }
                                        else
                                        {
                                            _f12bd_._f12b5_ = -1;
                                            _f12bd_._f12b1_ = false;
                                        }

                                        if (DomainPaths.ContainsKey("et"))
                                        {
                                            if (_f12bd_._f12b2_)
                                            {
                                                _c1e6_._f34de_ FredEt = (_c1e6_._f34de_)0x0800;
                                                int status, allowedK;
                                                uint license, used;
                                                if (_c1e6_._f34e6_((int)FredEt, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                                {
                                                    _f12bd_._f12b6_ = -2;
                                                    _f12bd_._f12ba_ = (int)FredEt;
                                                }
                                                else
                                                {
                                                    _f12bd_._f12b6_ = -3;
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_CM_FLUIDSIM5_E, "et"));
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_WK_FLUIDSIM5_E, "et"));
                                                }
                                            }
                                            licenseDomainCount++;
                                        }
                                        else
                                        {
                                            _f12bd_._f12b6_ = -1;
                                            _f12bd_._f12b2_ = false;
                                        }

                                        if (DomainPaths.ContainsKey("auto"))
                                        {
                                            if (_f12bd_._f12b3_)
                                            {
                                                _c1e6_._f34de_ FredAuto = (_c1e6_._f34de_)0x8000;
                                                int status, allowedK;
                                                uint license, used;
                                                if (_c1e6_._f34e6_((int)FredAuto, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                                {
                                                    _f12bd_._f12b7_ = -2;
                                                    _f12bd_._f12bb_ = (int)FredAuto;
                                                }
                                                else
                                                {
                                                    _f12bd_._f12b7_ = -3;
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_CM_FLUIDSIM5_A, "auto"));
                                                    PleaseWaitforBGW4LicenseServersClick.Add(_f12fb_(_c1e6_._f34de_.LIC_WK_FLUIDSIM5_A, "auto"));
                                                }
                                            }
                                            licenseDomainCount++;
                                        }
                                        else
                                        {
                                            _f12bd_._f12b7_ = -1;
                                            _f12bd_._f12b3_ = false;
                                        }
                                    }

                                    DialogResult res = DialogResult.OK;
                                    // The wait dialog appears only when at least one worker was
                                    // queued; otherwise res stays OK. After the dialog closes,
                                    // workers that are still busy are asked to cancel, and any
                                    // exception from that is ignored.
                                    if (PleaseWaitforBGW4LicenseServersClick.Count > 0)
                                    {
                                        _f10d9_ = new _c1e5_(GalriVia.SharedResources.TransProg("~TitleWaitWhileSearchingLicenseServers"));
                                        _f10d9_._f101e_.Enabled = true;
                                        res = _f10d9_.ShowDialog(this);
                                        _f10d9_ = null;
                                        try
                                        {
                                            foreach (BackgroundWorker bgw in PleaseWaitforBGW4LicenseServersClick) if (bgw.IsBusy) bgw.CancelAsync();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // Only an OK result copies the four status values and three
                                    // masks out of _f12bd_; any other result leaves count empty
                                    // for this pass. No mask is kept for the automotive domain.
                                    if (res == DialogResult.OK)
                                    {
                                        count.Add("pneu", _f12bd_._f12b4_);
                                        count.Add("hyd", _f12bd_._f12b5_);
                                        count.Add("et", _f12bd_._f12b6_);
                                        count.Add("auto", _f12bd_._f12b7_);
                                        techMaskP = _f12bd_._f12b8_;
                                        techMaskH = _f12bd_._f12b9_;
                                        techMaskE = _f12bd_._f12ba_;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // wibuConfigPresent is passed by reference to WDemoLicenseCounts; once a
                        // call sets it to true, every remaining fallback, in this domain and in
                        // the later ones, is skipped.
                        bool wibuConfigPresent = false;
                        if (DomainPaths.ContainsKey("pneu"))
                        {
                            int licenseDenyCount = 0;
                            if (_f12bd_._f12b0_)
                            {
                                _c1e6_._f34de_ FredPneu = (_c1e6_._f34de_)0x0008;
                                int status, allowedK;
                                uint license, used;
                                // As in the worker path, a direct query returning 0 with a
                                // positive status marks the domain -2 and sets its mask; the
                                // fallback chain below runs only when that query fails.
                                if (_c1e6_._f34e6_((int)FredPneu, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                {
                                    licenseDenyCount = -2;
                                    techMaskP = (int)FredPneu;
                                }
                                else
                                {
                                    bool licenseFound = false;
                                    if (!wibuConfigPresent)
                                    {
                                        // The fallbacks are tried in a fixed order: the flag kept
                                        // for the forced case, first and only when
                                        // forceProgrammableLicense is set, then three further
                                        // flags, and last the forced flag again only when the
                                        // setting is off. The first success wins.
                                        if (forceProgrammableLicense)
                                        {
                                            _c1e6_._f34de_ FredPneu2 = (_c1e6_._f34de_)0x0010;
                                            // A candidate is accepted only when the call returns 0
                                            // and status exceeds allowedK; the difference becomes
                                            // the domain's value, so status 5 with allowedK 2
                                            // gives 3, while status equal to allowedK is rejected.
                                            if (WDemoLicenseCounts(FredPneu2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                                if (status > 0 && status > allowedK)
                                                {
                                                    licenseDenyCount = status - allowedK;
                                                    techMaskP = (int)FredPneu2;
                                                    licenseFound = true;
                                                }
                                        }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredPneu2 = (_c1e6_._f34de_)MaxOpenPassedFilesItems;
                                        if (WDemoLicenseCounts(FredPneu2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskP = (int)FredPneu2;
                                                // Success through one of the middle candidates
                                                // clears forceProgrammableLicense, and the new value
                                                // carries over into the later domains of the same
                                                // pass and into the value saved to the registry
                                                // after the loop.
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredPneu2 = (_c1e6_._f34de_)0x0020;
                                        if (WDemoLicenseCounts(FredPneu2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskP = (int)FredPneu2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredPneu2 = (_c1e6_._f34de_)0x04000000;
                                        if (WDemoLicenseCounts(FredPneu2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskP = (int)FredPneu2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    // The last chance reuses the first flag and, on success, sets
                                    // forceProgrammableLicense to true, so the next domain tries
                                    // that flag first.
                                    if (!licenseFound && !wibuConfigPresent && !forceProgrammableLicense)
                                    {
                                        _c1e6_._f34de_ FredPneu2 = (_c1e6_._f34de_)0x0010;
                                        if (WDemoLicenseCounts(FredPneu2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskP = (int)FredPneu2;
                                                forceProgrammableLicense = true;
                                                licenseFound = true;
                                            }
                                    }
                                    // When no candidate succeeded, or a call set
                                    // wibuConfigPresent, the domain is recorded as -3, the same
                                    // code the worker path uses for a failed direct query.
                                    if (!licenseFound) licenseDenyCount = -3;
                                }
                            }
                            // A domain switched off by TECH= is added with 0, because the probing
                            // block was skipped.
                            count.Add("pneu", licenseDenyCount);
                            licenseDomainCount++;
                        }
                        else count.Add("pneu", -1);

                        // The hydraulics chain is built like the pneumatics chain but with its own
                        // flag values and candidate order, and it stores its mask in techMaskH.
                        if (DomainPaths.ContainsKey("hyd"))
                        {
                            int licenseDenyCount = 0;
                            if (_f12bd_._f12b1_)
                            {
                                _c1e6_._f34de_ FredHyd = (_c1e6_._f34de_)0x0080;
                                int status, allowedK;
                                uint license, used;
                                if (_c1e6_._f34e6_((int)FredHyd, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                {
                                    licenseDenyCount = -2;
                                    techMaskH = (int)FredHyd;
                                }
                                else
                                {
                                    bool licenseFound = false;
                                    if (!wibuConfigPresent)
                                    {
                                        if (forceProgrammableLicense)
                                        {
                                            _c1e6_._f34de_ FredHyd2 = (_c1e6_._f34de_)0x0100;
                                            if (WDemoLicenseCounts(FredHyd2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                                if (status > 0 && status > allowedK)
                                                {
                                                    licenseDenyCount = status - allowedK;
                                                    techMaskH = (int)FredHyd2;
                                                    licenseFound = true;
                                                }
                                        }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredHyd2 = (_c1e6_._f34de_)0x0400;
                                        if (WDemoLicenseCounts(FredHyd2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskH = (int)FredHyd2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredHyd2 = (_c1e6_._f34de_)0x0200;
                                        if (WDemoLicenseCounts(FredHyd2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskH = (int)FredHyd2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredHyd2 = (_c1e6_._f34de_)0x08000000;
                                        if (WDemoLicenseCounts(FredHyd2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskH = (int)FredHyd2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent && !forceProgrammableLicense)
                                    {
                                        _c1e6_._f34de_ FredHyd2 = (_c1e6_._f34de_)0x0100;
                                        if (WDemoLicenseCounts(FredHyd2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskH = (int)FredHyd2;
                                                forceProgrammableLicense = true;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound) licenseDenyCount = -3;
                                }
                            }
                            count.Add("hyd", licenseDenyCount);
                            licenseDomainCount++;
                        }
                        else count.Add("hyd", -1);

                        // The electrics chain repeats the same structure with its own flags and
                        // stores its mask in techMaskE.
                        if (DomainPaths.ContainsKey("et"))
                        {
                            int licenseDenyCount = 0;
                            if (_f12bd_._f12b2_)
                            {
                                _c1e6_._f34de_ FredEt = (_c1e6_._f34de_)0x0800;
                                int status, allowedK;
                                uint license, used;
                                if (_c1e6_._f34e6_((int)FredEt, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                {
                                    licenseDenyCount = -2;
                                    techMaskE = (int)FredEt;
                                }
                                else
                                {
                                    bool licenseFound = false;
                                    if (!wibuConfigPresent)
                                    {
                                        if (forceProgrammableLicense)
                                        {
                                            _c1e6_._f34de_ FredEt2 = (_c1e6_._f34de_)0x1000;
                                            if (WDemoLicenseCounts(FredEt2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                                if (status > 0 && status > allowedK)
                                                {
                                                    licenseDenyCount = status - allowedK;
                                                    techMaskE = (int)FredEt2;
                                                    licenseFound = true;
                                                }
                                        }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredEt2 = (_c1e6_._f34de_)0x4000;
                                        if (WDemoLicenseCounts(FredEt2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskE = (int)FredEt2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredEt2 = (_c1e6_._f34de_)0x2000;
                                        if (WDemoLicenseCounts(FredEt2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskE = (int)FredEt2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredEt2 = (_c1e6_._f34de_)0x10000000;
                                        if (WDemoLicenseCounts(FredEt2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskE = (int)FredEt2;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent && !forceProgrammableLicense)
                                    {
                                        _c1e6_._f34de_ FredEt2 = (_c1e6_._f34de_)0x1000;
                                        if (WDemoLicenseCounts(FredEt2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                techMaskE = (int)FredEt2;
                                                forceProgrammableLicense = true;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound) licenseDenyCount = -3;
                                }
                            }
                            count.Add("et", licenseDenyCount);
                            licenseDomainCount++;
                        }
                        else count.Add("et", -1);

                        // The automotive domain is probed only when its feature is enabled and it
                        // is installed; unlike the other three it stores no mask, so it never adds
                        // to the activation mask built after the dialog.
                        if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Automotive) && DomainPaths.ContainsKey("auto"))
                        {
                            int licenseDenyCount = 0;
                            if (_f12bd_._f12b3_)
                            {
                                _c1e6_._f34de_ FredAuto = (_c1e6_._f34de_)0x8000;
                                int status, allowedK;
                                uint license, used;
                                if (_c1e6_._f34e6_((int)FredAuto, _c0_._f6_(), null, out status, out allowedK, out license, out used) == 0 && status > 0)
                                {
                                    licenseDenyCount = -2;
                                }
                                else
                                {
                                    bool licenseFound = false;
                                    if (!wibuConfigPresent)
                                    {
                                        if (forceProgrammableLicense)
                                        {
                                            _c1e6_._f34de_ FredAuto2 = (_c1e6_._f34de_)0x010000;
                                            if (WDemoLicenseCounts(FredAuto2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                                if (status > 0 && status > allowedK)
                                                {
                                                    licenseDenyCount = status - allowedK;
                                                    licenseFound = true;
                                                }
                                        }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredAuto2 = (_c1e6_._f34de_)0x040000;
                                        if (WDemoLicenseCounts(FredAuto2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent)
                                    {
                                        _c1e6_._f34de_ FredAuto2 = (_c1e6_._f34de_)0x020000;
                                        if (WDemoLicenseCounts(FredAuto2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                forceProgrammableLicense = false;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound && !wibuConfigPresent && !forceProgrammableLicense)
                                    {
                                        _c1e6_._f34de_ FredAuto2 = (_c1e6_._f34de_)0x010000;
                                        if (WDemoLicenseCounts(FredAuto2, out status, out allowedK, ref wibuConfigPresent) == 0)
                                            if (status > 0 && status > allowedK)
                                            {
                                                licenseDenyCount = status - allowedK;
                                                forceProgrammableLicense = true;
                                                licenseFound = true;
                                            }
                                    }
                                    if (!licenseFound) licenseDenyCount = -3;
                                }
                            }
                            count.Add("auto", licenseDenyCount);
                            licenseDomainCount++;
                        }
                        else
                        {
                            count.Add("auto", -1);
                        }
                    }

                }
                else
                {
                    // In the _f2554_ mode, these registry values are reset before the three RENVEVIA
                    // objects are queried, and "Run" is set to "Check" only for installed domains.
                    _f12fd_(RegKeyRENVEVIA, "COMMAND", "");
                    _f12fd_(RegKeyFluidSIM_P, "UPDATE", "");
                    _f12fd_(RegKeyFluidSIM_H, "UPDATE", "");
                    _f12fd_(RegKeyFluidSIM_E, "UPDATE", "");
                    _f12fd_(RegKeyFluidSIM_P, "LicCount", "");
                    _f12fd_(RegKeyFluidSIM_H, "LicCount", "");
                    _f12fd_(RegKeyFluidSIM_E, "LicCount", "");
                    _f12fd_(RegKeyFluidSIM_P, "CANCEL", "");
                    _f12fd_(RegKeyFluidSIM_H, "CANCEL", "");
                    _f12fd_(RegKeyFluidSIM_E, "CANCEL", "");
                    _f12fd_(RegKeyFluidSIM_P, "Run", DomainPaths.ContainsKey("pneu") ? "Check" : "");
                    _f12fd_(RegKeyFluidSIM_H, "Run", DomainPaths.ContainsKey("hyd") ? "Check" : "");
                    _f12fd_(RegKeyFluidSIM_E, "Run", DomainPaths.ContainsKey("et") ? "Check" : "");
                    bool licenseExist = false;
                    bool renveviaPending = false;
                    // lastLicenseCount adds up only positive purchase counts, so a domain whose
                    // count is 0 or does not parse still counts as answered without adding any
                    // license.
                    string purchaseCount = null;
                    int lastLicenseCount = 0;
                    if (DomainPaths.ContainsKey("pneu"))
                    {
                        // _f1293_ returns the purchase count as text and sets renveviaPending by
                        // reference; int.TryParse turns text that does not parse into 0, so "abc"
                        // records 0 for the domain.
                        purchaseCount = _renvevia600._f1293_(ref renveviaPending);
                        int pneuLicCount = -3;
                        // A pending RENVEVIA response stops the queries. That domain and all later ones
                        // get no entry in count, since the else branches below also require
                        // renveviaPending to be false.
                        if (!renveviaPending)
                        {
                            int.TryParse(purchaseCount, out pneuLicCount);
                            if (pneuLicCount > 0) lastLicenseCount += pneuLicCount;
                            count.Add("pneu", pneuLicCount);
                            licenseDomainCount++;
                            licenseExist = true;
                        }
                    }
                    else count.Add("pneu", -1);

                    // When a response is pending or hyd is not installed, the else branch records
                    // hyd as -1; the same holds for et below.
                    if (!renveviaPending && DomainPaths.ContainsKey("hyd"))
                    {
                        purchaseCount = _renvevia601._f1293_(ref renveviaPending);
                        int hydLicCount = -3;
                        if (!renveviaPending)
                        {
                            int.TryParse(purchaseCount, out hydLicCount);
                            if (hydLicCount > 0) lastLicenseCount += hydLicCount;
                            count.Add("hyd", hydLicCount);
                            licenseDomainCount++;
                            licenseExist = true;
                        }
                    }
                    else count.Add("hyd", -1);

                    if (!renveviaPending && DomainPaths.ContainsKey("et"))
                    {
                        purchaseCount = _renvevia436._f1293_(ref renveviaPending);
                        int etLicCount = -3;
                        if (!renveviaPending)
                        {
                            int.TryParse(purchaseCount, out etLicCount);
                            if (etLicCount > 0) lastLicenseCount += etLicCount;
                            count.Add("et", etLicCount);
                            licenseDomainCount++;
                            licenseExist = true;
                        }
                    }
                    else count.Add("et", -1);

                    // The total decides whether any license exists: counts -3, 0 and 2 give a
                    // total of 2 and startup goes on, while 0 and -3, or a pending first response,
                    // give 0 and lead to the warning and the close.
                    if (lastLicenseCount < 1) licenseExist = false;
                    if (!licenseExist) MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNoFreeLicenses"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (!licenseExist)
                    {
                        // _f10f3_ is set before Close so that code running while the form closes
                        // can see that startup was ended on purpose.
                        _f10f3_ = true;
                        this.Close();
                        return;
                    }
                }
                // Clearing DomainPaths lets the _f1302_ calls at the top of the next pass rebuild
                // it, in case the dialog asks to run the loop again.
                DomainPaths.Clear();
                // The dialog is built from the collected statuses, with all four domains selected
                // by default; the saved selection and any TECH= argument below can narrow that
                // choice.
                _cc3_ MyDlg = new _cc3_(count);
                MyDlg.UsePneu = true;
                MyDlg.UseHyd = true;
                MyDlg.UseEt = true;
                MyDlg.UseAuto = true;
                try
                {
                    RegistryKey ck = Registry.CurrentUser.OpenSubKey(RegKeyStartUp);
                    if (ck != null)
                    {
                        string techTswitch = (string)ck.GetValue(RegKeySelectedTechnologies, "");
                        ck.Close();
                        // A saved selection such as "PE" first clears all four choices and then
                        // re-enables the letters it contains. For a domain it leaves out that has
                        // a positive count, licenseDomainCount drops to 0, which later forces the
                        // dialog even when only one domain is installed.
                        if (!string.IsNullOrEmpty(techTswitch))
                        {
                            MyDlg.UsePneu = false;
                            MyDlg.UseHyd = false;
                            MyDlg.UseEt = false;
                            MyDlg.UseAuto = false;
                            if (techTswitch.Contains("P"))
                            {
                                MyDlg.UsePneu = true;
                                if (!MyDlg.UsePneu) licenseDomainCount = 0;
                            }
                            else if (count.ContainsKey("pneu"))
                            {
                                if (count["pneu"] > 0) licenseDomainCount = 0;
                            }
                            if (techTswitch.Contains("H"))
                            {
                                MyDlg.UseHyd = true;
                                if (!MyDlg.UseHyd) licenseDomainCount = 0;
                            }
                            else if (count.ContainsKey("hyd"))
                            {
                                if (count["hyd"] > 0) licenseDomainCount = 0;
                            }
                            if (techTswitch.Contains("E"))
                            {
                                MyDlg.UseEt = true;
                                if (!MyDlg.UseEt) licenseDomainCount = 0;
                            }
                            else if (count.ContainsKey("et"))
                            {
                                if (count["et"] > 0) licenseDomainCount = 0;
                            }
                            if (techTswitch.Contains("A"))
                            {
                                MyDlg.UseAuto = true;
                                if (!MyDlg.UseAuto) licenseDomainCount = 0;
                            }
                            else if (count.ContainsKey("auto"))
                            {
                                if (count["auto"] > 0) licenseDomainCount = 0;
                            }
                        }
                    }
                }
                catch
                {
                }
                // The dialog is assumed necessary unless a TECH= argument says otherwise and every
                // domain it names has a usable status.
                anyInvalidState = true;
                if (_f11f7_ != null && _f11f7_.Length > 0)
                {
                    foreach (string param in _f11f7_)
                    {
                        try
                        {
                            Match m;
                            m = System.Text.RegularExpressions.Regex.Match(param.ToUpper(), "TECH=([A-Z]+)");
                            if (m.Groups.Count > 1)
                            {
                                // Each TECH= match starts over with nothing selected and
                                // licenseDomainCount at 0; a requested domain with no entry or a
                                // status of -1, -3 or 0 marks the state invalid. "TECH=H" with hyd
                                // at -2 selects only hyd and leaves the state valid.
                                MyDlg.UsePneu = MyDlg.UseHyd = MyDlg.UseEt = MyDlg.UseAuto = false;
                                licenseDomainCount = 0;
                                anyInvalidState = false;
                                string mbs1 = m.Groups[1].ToString();
                                if (mbs1.Contains("P"))
                                {
                                    MyDlg.UsePneu = true;
                                    if ((!count.ContainsKey("pneu")) || (count["pneu"] == -1) || (count["pneu"] == -3) || (count["pneu"] == 0))
                                        anyInvalidState = true;
                                }
                                if (mbs1.Contains("H"))
                                {
                                    MyDlg.UseHyd = true;
                                    if ((!count.ContainsKey("hyd")) || (count["hyd"] == -1) || (count["hyd"] == -3) || (count["hyd"] == 0))
                                        anyInvalidState = true;
                                }
                                if (mbs1.Contains("E"))
                                {
                                    MyDlg.UseEt = true;
                                    if ((!count.ContainsKey("et")) || (count["et"] == -1) || (count["et"] == -3) || (count["et"] == 0))
                                        anyInvalidState = true;
                                }
                                // The A letter is honoured only when the automotive feature is
                                // enabled, so on other setups it neither selects the domain nor
                                // marks anything invalid.
                                if (mbs1.Contains("A") && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Automotive))
                                {
                                    MyDlg.UseAuto= true;
                                    if ((!count.ContainsKey("auto")) || (count["auto"] == -1) || (count["auto"] == -3) || (count["auto"] == 0))
                                        anyInvalidState = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                if (anyInvalidState)
                {
                    // An invalid state is then kept only when some status other than -3 exists:
                    // {pneu: -3, hyd: -1} keeps it, all -3 clears it, and an empty count clears it
                    // too, so the dialog is not shown when every probe failed.
                    anyInvalidState = false;
                    foreach (long ii in count.Values)
                    {
                        int wcstate = (int)ii;
                        if (wcstate != -3) anyInvalidState = true;
                    }
                }

                // With exactly one counted domain and no override, the dialog is skipped and the
                // default selection is used. Anything but OK ends startup, and a reset request
                // from the dialog (_f1cf7_) calls _f12fc_ and runs the probe loop again.
                if ((anyInvalidState) && (licenseDomainCount != 1))
                {
                    if (MyDlg.ShowDialog() != DialogResult.OK)
                    {
                        _f10f3_ = true;
                        this.Close();
                        return;
                    }
                    if (MyDlg._f1cf7_)
                    {
                        _f12fc_();
                        continue;
                    }
                }

                // The chosen domains become _f1285_ in a fixed order: pneu, hyd, et, then auto,
                // which also needs the automotive feature.
                technologies = new List<string>();

                if (MyDlg.UsePneu) technologies.Add("pneu");
                if (MyDlg.UseHyd) technologies.Add("hyd");
                if (MyDlg.UseEt) technologies.Add("et");
                if (MyDlg.UseAuto && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Automotive)) technologies.Add("auto");
                _f1285_ = technologies.ToArray();

                // In the _f2554_ mode the loop ends right after the selection; the RENVEVIA
                // activation after the loop takes the place of the mask activation below.
                if (SharedResources._f2554_) break;

                if (_f1285_.Length > 0)
                {
                    int activateDomainFlag = 0;
                    foreach (string tech in _f1285_)
                    {
                        // A chosen domain adds its mask when its status is below -1 (so -2 or -3)
                        // or above 0; -1 and 0 add nothing. If pneu is -2 with mask M and hyd is
                        // 0, the flag is just M.
                        if (tech == "pneu" && count.ContainsKey("pneu"))
                            if (count["pneu"] < -1 || count["pneu"] > 0) activateDomainFlag |= (int)techMaskP;
                        if (tech == "hyd" && count.ContainsKey("hyd"))
                            if (count["hyd"] < -1 || count["hyd"] > 0) activateDomainFlag |= (int)techMaskH;
                        if (tech == "et" && count.ContainsKey("et"))
                            if (count["et"] < -1 || count["et"] > 0) activateDomainFlag |= (int)techMaskE;
                    }

                    // The mask is passed negated, and the only result checked is "NOADMIN", which
                    // ends startup with an error; any other result, even for a zero mask, leaves
                    // the loop.
                    string lm = _c1e6_.GetWibuInfo(SharedResources._f2592_, _f10c4_, -activateDomainFlag);
                    if (lm == "NOADMIN")
                    {
                        MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageAdminRightsRequired"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                        return;
                    }
                    break;
                }
                // Reaching this point means no domain was chosen; Retry runs the whole probe
                // again, and any other answer closes the form.
                if (MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNoLicenseConnectorWarning"), "FluidSIM", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) != DialogResult.Retry)
                {
                    this.Close();
                    return;
                }
            }

            if (SharedResources._f2554_)
            {
                int all = 0;
                // The Run value for each domain is set to "True" when chosen and cleared
                // otherwise, replacing the "Check" written before the queries.
                _f12fd_(RegKeyFluidSIM_P, "Run", technologies.Contains("pneu") ? "True" : "");
                if (technologies.Contains("pneu"))
                {
                    _f1286_ = _renvevia600;
                    // For each chosen domain the matching RENVEVIA object is kept in its field and
                    // _f128b_ is set one minute in the past, and the domain's bit is added to the
                    // combined value.
                    _f1286_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 1, 0));
                    all |= 0x80000;
                }
                _f12fd_(RegKeyFluidSIM_H, "Run", technologies.Contains("hyd") ? "True" : "");
                if (technologies.Contains("hyd"))
                {
                    _f1287_ = _renvevia601;
                    _f1287_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 1, 0));
                    all |= 0x100000;
                }
                _f12fd_(RegKeyFluidSIM_E, "Run", technologies.Contains("et") ? "True" : "");
                if (technologies.Contains("et"))
                {
                    _f1288_ = _renvevia436;
                    _f1288_._f128b_ = DateTime.Now.Subtract(new TimeSpan(0, 1, 0));
                    all |= 0x200000;
                }



                // The bits combine into one value, so pneu and et together give 0x80000 | 0x200000
                // = 0x280000, passed negated; as in the other mode, only "NOADMIN" is handled.
                string lm = _c1e6_.GetWibuInfo(SharedResources._f2592_, _f10c4_, -all);
                if (lm == "NOADMIN")
                {
                    MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageAdminRightsRequired"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }

            // The selection is saved only when the state counted as invalid, i.e. when the dialog
            // path was taken; a run fully set by a TECH= argument with valid statuses leaves the
            // saved selection alone.
            if (anyInvalidState)
            {
                try
                {
                    RegistryKey k = Registry.CurrentUser.CreateSubKey(RegKeyStartUp);
                    if (k != null)
                    {
                        string techList = "";
                        if (technologies.Contains("pneu")) techList += "P";
                        if (technologies.Contains("hyd")) techList += "H";
                        if (technologies.Contains("et")) techList += "E";
                        // The letters are written in the order P, H, E, A, which is the form the
                        // saved-selection check above reads back; the WibuKey value is written
                        // only outside the _f2554_ mode, where the probing can change it.
                        if (technologies.Contains("auto") && GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Automotive)) techList += "A";
                        k.SetValue(RegKeySelectedTechnologies, techList);
                        if (!SharedResources._f2554_) k.SetValue("WibuKey", forceProgrammableLicense.ToString());
                        k.Close();
                    }
                }
                catch
                {
                }
            }
            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.Didactics)) _f1308_();


            string errorOutput = null;
            string errorOutput2 = null;

            // The split button stays hidden unless the license check below succeeds, so it is
            // never visible in the _f2554_ mode.
            toolStripSplitButtonCodeMeter.Visible = false;

            if (!SharedResources._f2554_)
            {
                bool licenseOk = false;
                while (true)
                {
                    bool anyFailure = false;
                    try
                    {
                        // Either of the two FTConst status values is replaced by the result of
                        // do_the_deadman, called with 30 for the first and 60 for the second,
                        // before any further checks.
                        string status2 = _c1e6_.GetWibuInfo(SharedResources._f2592_, _f10c4_, 1);
                        if (status2 == FTConst._f2fb8_) status2 = do_the_deadman(30);
                        else if (status2 == FTConst._f2fb9_) status2 = do_the_deadman(60);

                        // A status containing "EXPIRED" sets _f201b_, shows the expiry message and
                        // ends startup without retry.
                        if (status2.Contains("EXPIRED"))
                        {
                            GalriVia.SharedResources._f201b_ = true;
                            MessageBox.Show(GalriVia.SharedResources.TransProg("~EducationalVersionExpired"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                            return;
                        }
                        // A status containing ";AD" keeps only its second ";"-separated part, and
                        // _f2555_ gets one character computed from characters 2 to 7 of that part
                        // and the current UTC day. A part shorter than eight characters makes the
                        // indexing throw into the empty catch below.
                        if (status2.Contains(";AD"))
                        {
                            string[] s1 = status2.Split(";".ToCharArray());
                            status2 = s1[1];
                            GalriVia.SharedResources._f201b_ = true;
                            _f11e2_._f1158_ = true;
                            int sum = status2[3] + status2[6];
                            int k = DateTime.UtcNow.Day;
                            int sum2 = 65 + ((k * 7 + 3) % 11);
                            int sum3 = 65 + k % 26;
                            GalriVia.SharedResources._f2555_ = Convert.ToChar((status2[2] + status2[4] + status2[5] + status2[7] + status2[7]) % 120 + sum - sum2 - sum3).ToString();
                            // The days come from the text after the first "-" in that part;
                            // without a "-", u[1] throws, and a value that does not parse gives 0
                            // days. _f2556_ keeps the part only for 1 to 599 days, and status2 is
                            // then replaced by the success value so the next check accepts it.
                            string[] u = status2.Split("-".ToCharArray());
                            int daysAvailable = 0;
                            Int32.TryParse(u[1], out daysAvailable);
                            GalriVia.SharedResources._f12bf_ = GalriVia.SharedResources.TransProg("~DaysRemainingForDemoVersion").Replace("#", daysAvailable.ToString());
                            if (daysAvailable > 0 && daysAvailable < 600) GalriVia.SharedResources._f2556_ = status2;
                            status2 = _c1e6_._f34d7_;
                        }
                        if (status2 == _c1e6_._f34d7_)
                        {
                            // The LocalMachine server path is touched only when it changed during
                            // this check: an empty path deletes the key, any other path is
                            // written, and failures are ignored.
                            if (oldLicenseServer != _f10c4_)
                            {

                                if (string.IsNullOrEmpty(_f10c4_))
                                {
                                    try
                                    {
                                        Registry.LocalMachine.DeleteSubKey(RegKeyWibuServer);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    registryKey = Registry.LocalMachine.CreateSubKey(RegKeyWibuServer);
                                    if (registryKey != null)
                                    {
                                        try
                                        {
                                            registryKey.SetValue(RegStringServerPath, _f10c4_);
                                        }
                                        catch
                                        {
                                        }
                                        registryKey.Close();
                                    }
                                }
                            }
                            toolStripSplitButtonCodeMeter.Visible = true;
                            licenseOk = true;
                            break;
                        }
                        else if (status2 == FTConst._f2fb8_) anyFailure = true;
                    }
                    catch
                    {
                    }
                    if ((errorOutput == null) && (errorOutput2 == null)) anyFailure = false;
                    if (anyFailure)
                    {
                        string error_msg = GalriVia.SharedResources.TransProg("~MessageNoFreeLicenses");
                        try
                        {
                            List<string> rlscached = new List<string>();
                            if ((errorOutput != null) && (File.Exists(errorOutput)))
                            {
                                rlscached.AddRange(File.ReadAllLines(errorOutput));
                                File.Delete(errorOutput);
                            }
                            if ((errorOutput2 != null) && (File.Exists(errorOutput2)))
                            {
                                rlscached.AddRange(File.ReadAllLines(errorOutput2));
                                File.Delete(errorOutput2);
                            }
                            if (rlscached.Count > 0)
                            {
                                error_msg += Environment.NewLine;
                                Dictionary<string, bool> filter = new Dictionary<string, bool>();
                                foreach (string li in rlscached)
                                {
                                    // Each cached line of the used-license form yields two quoted
                                    // values; "u on s" is added once, compared without regard to
                                    // case, so the same user on the same server is listed only
                                    // once.
                                    Match m = Regex.Match(li, "<used-license.*?\"(?<s>.*?)\".*?\"(?<u>.*?)\"");
                                    if (m.Groups.Count > 2)
                                    {
                                        if (m.Groups["s"] != null && m.Groups["u"] != null)
                                        {
                                            string licLine = Environment.NewLine + m.Groups["u"].ToString() + " on " + m.Groups["s"].ToString();
                                            if (!filter.ContainsKey(licLine.ToUpper()))
                                            {
                                                filter.Add(licLine.ToUpper(), true);
                                                error_msg += licLine;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Any answer except Cancel calls GetWibuInfo with the executable path and
                        // MaxLRUItems and then checks the license again.
                        if (MessageBox.Show(error_msg, "FluidSIM", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) != DialogResult.Cancel)
                        {
                            _c1e6_.GetWibuInfo(Application.ExecutablePath, MaxLRUItems);
                            continue;
                        }
                        this.Close();
                        return;
                    }
                    else
                    {
                        // When the status is not a success, the admin dialog decides: OK closes
                        // the form, Retry calls GetWibuInfo the same way and checks again, and any
                        // other result leaves the loop with licenseOk false.
                        var adminDlg = new WibuWebAdminDlg("FluidSIM");
                        var rd = adminDlg.ShowDialog(this);
                        if (rd == DialogResult.OK)
                        {
                            this.Close();
                            return;
                        }
                        else if (rd == DialogResult.Retry)
                        {
                            _c1e6_.GetWibuInfo(Application.ExecutablePath, MaxLRUItems);
                            continue;
                        }
                        else break;
                    }
                }
                // Leaving the loop without success shows a final error and ends startup; a success
                // sets licenseOk just before its break.
                if (!licenseOk)
                {
                    MessageBox.Show(GalriVia.SharedResources.TransProg("~MessageNoLicenseConnectorWarning"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
            }
            try
            {
                // Only a "--register" first argument starts the registration check; the argument
                // is compared exactly, so other casings do not match.
                if ((_f11f7_ != null) && (_f11f7_.Length > 0) && (_f11f7_[0] == "--register")) CheckRegistration(false);

            }
            catch
            {
            }

            // The progress window is owned by this form and advances from 0 to 100 before it is
            // closed once the libraries and windows are loaded.
            _f6da_ = new _c1ca_(GalriVia.SharedResources.TransProg("~TitleWaitWhileLoading"));
            _f6da_.Show(this);
            _f6da_.SetValue(0);


            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ProductCatalog))
            {
                GalriVia._cec_ lw = new GalriVia._cec_();
                // The catalog object supplies _f1283_, the catalog language list _f80d_ and an
                // active index; only an index of 0 or more is stored in the options and sets
                // _f10f0_.
                _f1283_ = lw._f1fdd_();
                _f80d_ = lw._f1fde_();
                int activeIndex = lw._f1fdf_();
                if (activeIndex >= 0)
                {
                    _f11e2_._f11b8_ = activeIndex;
                    _f10f0_ = true;
                }
                if (_f80d_ != null)
                {
                    // Each catalog language identifier gets its own lock object in ReadDBLock,
                    // which is built only when the catalog feature is enabled.
                    foreach (GalriVia._cec_._sd_ s in _f80d_)
                        ReadDBLock.Add(s.ident, new object());
                }
            }

            try
            {
                if (Directory.Exists(SharedResources._f1fd9_))
                {
                    string[] langfiles = Directory.GetFiles(SharedResources._f1fd9_, "xdki_*.db", SearchOption.TopDirectoryOnly);
                    if (langfiles.Length > 0)
                    {
                        List<GalriVia._cec_._sd_> Additional_Languages = new List<GalriVia._cec_._sd_>();
                        foreach (string xfile in langfiles)
                        {
                            string fname = Path.GetFileNameWithoutExtension(xfile);
                            // The identifier is the upper-cased text after "xdki_", so
                            // "xdki_fr.db" yields "FR"; a language already in _f80d_ is skipped,
                            // and so is one whose "~P_LANGUAGE_ISO_" text still starts with "~",
                            // which shows no translation exists for it.
                            string ident = fname.Substring("xdki_".Length).ToUpper();
                            bool found = false;
                            if (_f80d_ != null)
                            {
                                foreach (GalriVia._cec_._sd_ item in _f80d_)
                                {
                                    if (item.ident == ident)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                            }
                            if (found) continue;
                            string sIsoCountry = GalriVia.SharedResources.TransProg("~P_LANGUAGE_ISO_" + ident);
                            if (sIsoCountry.StartsWith("~")) continue;
                            GalriVia._cec_._sd_ sd = default(GalriVia._cec_._sd_);
                            sd.ident = ident;
                            sd._f1fdb_ = "~P_LANGUAGE_ISO_" + ident;
                            Additional_Languages.Add(sd);
                        }
                        // New languages are merged with the catalog list, sorted with _sd_.Compare
                        // and replace _f80d_; when no new language is found, _f80d_ is left
                        // exactly as it was.
                        if (Additional_Languages.Count > 0)
                        {
                            if (_f80d_ != null) Additional_Languages.AddRange(_f80d_);
                            if (Additional_Languages.Count > 1) Additional_Languages.Sort(GalriVia._cec_._sd_.Compare);
                            _f80d_ = Additional_Languages.ToArray();
                        }
                    }
                }
            }
            catch
            {
            }

            Match m2;
            string dklc, dklcstring;
            if (_f11f7_ != null && _f11f7_.Length > 0)
                foreach (string s0 in _f11f7_)
                {
                    try
                    {
                        // A DKILANG= argument is accepted only when its identifier is in _f80d_;
                        // when _f80d_ is null, the loop throws and the empty catch ignores the
                        // argument.
                        m2 = Regex.Match(s0.ToUpper(), "DKILANG=([A-Z]+)");
                        if (m2.Groups.Count > 1)
                        {
                            dklcstring = m2.Groups[1].ToString();
                            foreach (GalriVia._cec_._sd_ ii in _f80d_)
                                if (ii.ident == dklcstring)
                                {
                                    _f11e2_._f1112_ = dklc = dklcstring;
                                    GalriVia.SharedResources._f259d_ = dklc;
                                    break;
                                }
                        }
                    }
                    catch { }
                }

            _f1244_ = new BackgroundWorker();
            _f1244_.WorkerSupportsCancellation = true;
            _f1244_.DoWork += new DoWorkEventHandler(_f131a_);
            _f1244_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f131b_);
            // With _f1275_ at 2 or more this worker starts now with the catalog language;
            // otherwise it starts only near the end of Load, after the document windows have been
            // reopened.
            if (_f1275_ >= 2) _f1244_.RunWorkerAsync(_f11e2_._f1112_);

            this.Text = "FluidSIM";
            _f1733_.Visible = _f1735_.Visible = ObjectBrowserTab1.Visible = ObjectBrowserTab2.Visible = false;

            // These workers are only wired up here and started elsewhere; all of them except
            // _f1404_ accept cancellation requests.
            _f1243_ = new BackgroundWorker();
            _f1243_.WorkerSupportsCancellation = true;
            _f1243_.DoWork += new DoWorkEventHandler(_f1334_);
            _f1243_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f1335_);

            _f1245_ = new BackgroundWorker();
            _f1245_.WorkerSupportsCancellation = true;
            _f1245_.DoWork += new DoWorkEventHandler(_f1345_);
            _f1245_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(saveDiagramBackgroundWorker_RunWorkerCompleted);

            _f1247_ = new BackgroundWorker();
            _f1247_.WorkerSupportsCancellation = true;
            _f1247_.DoWork += new DoWorkEventHandler(_f1505_);
            _f1247_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f1507_);


            _f1246_ = new BackgroundWorker();
            _f1246_.WorkerSupportsCancellation = true;
            _f1246_.DoWork += new DoWorkEventHandler(_f10d0_);
            _f1246_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f10d1_);

            _f1249_ = new BackgroundWorker();
            _f1249_.WorkerSupportsCancellation = true;
            _f1249_.DoWork += new DoWorkEventHandler(CalcParamsbackgroundWorker_DoWork);
            _f1249_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f1508_);

            _f1404_ = new BackgroundWorker();
            _f1404_.DoWork += new DoWorkEventHandler(_f1405_);
            _f1404_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_f1406_);

            _f1319_();
            InitConnectionTypesDropDown();

            // Both play bitmaps are rescaled only above a DPI scale of 1.05; at 1.25 a 16-pixel
            // bitmap becomes 20 pixels, with the int cast cutting off fractions.
            if (SharedResources.dpi_scale > 1.05)
            {
                int w, h;
                w = (int)(play_slow_bmp.Width * SharedResources.dpi_scale);
                h = (int)(play_slow_bmp.Height * SharedResources.dpi_scale);
                play_slow_bmp = new Bitmap(play_slow_bmp,w,h);

                w = (int)(play_norm_bmp.Width * SharedResources.dpi_scale);
                h = (int)(play_norm_bmp.Height * SharedResources.dpi_scale);
                play_norm_bmp = new Bitmap(play_norm_bmp, w, h);
            }


            // Each pen-width item carries its index into the thickness list as Tag and has a blank
            // text that only gives the item its width; the paint handler draws the line itself.
            // The old items are cleared before the new ones are added.
            double[] th = SharedResources.thickness_list();
            ToolStripItem[] penWidthItems = new ToolStripItem[th.Length];
            for (int i = 0; i < th.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Tag = i;
                item.BackColor = SystemColors.Menu;

                item.Size = new Size(toolStripPenWidth.Width, toolStripPenWidth.Height);
                item.Text = "        ";
                item.Paint += new PaintEventHandler(ToolStripPenWidth_DropDown_Paint);
                penWidthItems[i] = item;
            }
            toolStripPenWidth.DropDownItems.Clear();
            toolStripPenWidth.DropDownItems.AddRange(penWidthItems);

            // Colour items carry their Color as Tag and are drawn by their own paint handler; they
            // are sized from the pen-width button like the width items.
            Color[] clr = SharedResources._f25d6_();
            ToolStripItem[] penColorItems = new ToolStripItem[clr.Length];
            for (int i = 0; i < clr.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Tag = clr[i];
                item.BackColor = SystemColors.Menu;
                item.Size = new Size(toolStripPenWidth.Width, toolStripPenWidth.Height);


                item.Text = "      ";
                item.Paint += new PaintEventHandler(toolStripPenColor_DropDownItem_Paint);
                penColorItems[i] = item;
            }
            toolStripPenColor.DropDownItems.Clear();
            toolStripPenColor.DropDownItems.AddRange(penColorItems);
            // The existing line-start, line-end and pen-style items get blank texts so their paint
            // handlers can draw the glyph across the whole item.
            foreach (ToolStripMenuItem item in toolStripLineStart.DropDownItems)
                item.Text = "        ";
            foreach (ToolStripMenuItem item in toolStripLineEnd.DropDownItems)
                item.Text = "        ";


            foreach (ToolStripMenuItem item in toolStripPenStyle.DropDownItems)
            {
                item.Text = "        ";
            }


            // _f3721_ is switched on only while pic.kb is read and switched off right after, so
            // later reads with extractor2 use the normal mode.
            extractor2._f3721_ = true;
            FTCircuit tricdb = extractor2._f384a_(System.IO.Path.Combine(SharedResources._f2592_, "pic.kb"), null);
            if (tricdb != null)
            {
                // Picture components are keyed by the upper-cased _f26c5_, so lookups on this
                // table have to use upper-cased keys.
                foreach (FTComponent tc in tricdb.Components)
                    _f17bc_.Add(tc._f26c5_.ToUpper(), tc);
            }
            extractor2._f3721_ = false;

            // compat.kb is read only when no knowledge base was set earlier; the symbol-spec
            // reader near the top received _f809_ before this point.
            if (_f809_ == null) _f809_ = extractor2._f3914_(System.IO.Path.Combine(SharedResources._f2592_, "compat.kb"));
            RegistryKey RK4;
            if (_f809_ != null)
            {
                try
                {
                    RK4 = Registry.CurrentUser.OpenSubKey(RegKeyParameters);
                    if (RK4 != null)
                    {
                        // Defaults are read from the parameters key as type name, then parameter
                        // name, then "value" with an optional "unit"; types with an empty _f1239_
                        // and missing subkeys are skipped.
                        foreach (GalriVia._c166_._c167_ cd in _f809_.ComponentTypes)
                            if (!string.IsNullOrEmpty(cd._f1239_))
                            {
                                RegistryKey RK5 = RK4.OpenSubKey(cd._f1239_);
                                if (RK5 != null)
                                {
                                    foreach (GalriVia._c166_._c167_._c194_ cdparm in cd.Parameter.Values)
                                    {
                                        RegistryKey RK6 = RK5.OpenSubKey(cdparm.name);
                                        if (RK6 != null)
                                        {
                                            try
                                            {
                                                string val = RK6.GetValue("value").ToString();
                                                string unit = "";
                                                try
                                                {
                                                    unit = RK6.GetValue("unit").ToString();
                                                }
                                                catch { }
                                                if (!string.IsNullOrEmpty(val))
                                                {
                                                    try
                                                    {
                                                        // Commas are turned into dots before SetValue, so
                                                        // "2,5" becomes "2.5"; only parameters whose
                                                        // SetValue succeeds are listed in DefaultParamValues
                                                        // for their type.
                                                        val = val.Replace(",", ".");
                                                        cdparm.SetValue(val, unit);
                                                        try
                                                        {
                                                            if (!DefaultParamValues.ContainsKey(cd._f1239_)) DefaultParamValues.Add(cd._f1239_, new List<GalriVia._c166_._c167_._c194_>());
                                                            DefaultParamValues[cd._f1239_].Add(cdparm);
                                                        }
                                                        catch { }
                                                    }
                                                    catch { }
                                                }
                                                RK6.Close();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    RK5.Close();
                                }
                            }
                        RK4.Close();
                    }
                }
                catch { }
                // The knowledge base shares the picture component table built above, and the
                // permitted-links object is created only once and read from PermittedLinks.xml.
                _f809_._f17bc_ = _f17bc_;
                if (_f10b3_ == null)
                {
                    _f10b3_ = new _c210_();
                    using (System.IO.Stream stream = SharedResources._f25a2_(System.IO.Path.Combine(SharedResources._f2598_, "PermittedLinks.xml")))
                    {
                        _f10b3_.intitialize(stream);
                    }
                }
            }

            _f1329_();
            _f132f_();
            _f133b_();
            SharedResources.reference_device = this;

            // The two panel widths come from the options, and copies are kept in _f1273_ and
            // _f1274_.
            _f7f1_.Width = _f11e2_._f1187_;
            _f1273_ = _f7f1_.Width;
            _f172e_.Width = _f11e2_._f1188_;
            _f1274_ = _f172e_.Width;

            _f11e6_ = new _c89_(RegKeyCompLib);
            _f11eb_ = new ManageDataBase._c8b_(RegKeyDataBase,
                _f44f7_, _f44f8_,
                _f44f9_, _f44fa_,
                _f44fb_);

            _f130a_();
            _f130e_();

            prj_wnd = new _cb0_(this);
            // The project window is filled with every project in Projects; the object browser gets
            // the same projects only when its feature is enabled, and otherwise its menu item is
            // hidden.
            foreach (FTProject prj in Projects)
                prj_wnd._f188b_(prj);

            if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.ObjectBrowser))
            {
                obj_wnd = new ObjectBrowserWindow(this);
                foreach (FTProject prj in Projects)
                    obj_wnd._f188b_(prj);
            }
            else
            {
                MenuItemViewObjectBrowser.Visible = false;
            }


            OpenShippedLibraries();

            // The library window receives the technology list chosen in the startup loop, after
            // the shipped libraries have been opened.
            _f806_._f71d_(_f1285_);

            _f141e_();
            _f6da_.SetValue(100);
            _f6da_.Close();
            _f1276_();

            try
            {
                // The working directory is set from the options; a folder that is missing or
                // cannot be used is ignored.
                System.IO.Directory.SetCurrentDirectory(_f11e2_._f114c_);
            }
            catch { }

            _f1318_();
            _f130d_();

            _f11f4_ = new WindowLayout(RegKeyWindowLayout);
            // The try surrounds the whole loop, so the first entry that makes _f1407_ throw stops
            // the remaining entries from being restored.
            if (_f11f4_._f11f1_ != null && _f11f4_._f11f1_.Count > 0)
            {
                try
                {
                    foreach (string li in _f11f4_._f11f1_)
                        _f1407_(li);
                }
                catch
                {
                }
            }
            // The saved tab index picks what the first side panel shows (0 library, 1 project
            // files, 2 object browser), and a tab is toggled only when it is visible and not
            // already checked; the second panel follows the same rule.
            if (_f11e2_._f1179_ && _f11e2_._f1189_ == 0 && CompLibTab1.Visible && !CompLibTab1.Checked) _f1497_();
            else if (_f11e2_._f1179_ && _f11e2_._f1189_ == 1 && ProjectFilesTab1.Visible && !ProjectFilesTab1.Checked) _f1429_();
            else if (_f11e2_._f1183_ && _f11e2_._f1189_ == 2 && ObjectBrowserTab1.Visible && !ObjectBrowserTab1.Checked) ToggleObjectBrowser();
            if (_f11e2_._f117a_ && _f11e2_._f118a_ == 0 && CompLibTab2.Visible && !CompLibTab2.Checked) _f1497_();
            else if (_f11e2_._f117a_ && _f11e2_._f118a_ == 1 && ProjectFilesTab2.Visible && !ProjectFilesTab2.Checked) _f1429_();
            else if (_f11e2_._f1184_ && _f11e2_._f118a_ == 2 && ObjectBrowserTab2.Visible && !ObjectBrowserTab2.Checked) ToggleObjectBrowser();


            if (_f11e2_._f117b_) _f806_.TopMost = true;


            List<string> localDir = _f1699_();
            foreach (WindowLayout._s7_ lli in _f11f4_._f11f0_)
            {
                try
                {
                    bool wbol;
                    _c17_ frm = _f13e2_(lli.file, out wbol, false, false);
                    if (frm != null)
                    {
                        if (frm._f288_ != null)
                        {
                            try
                            {
                                // Paths are compared as full paths in lower case, so a file inside
                                // one of the local folders gets _f205c_ applied to its components
                                // even when the case of the path differs.
                                foreach (string dir in localDir)
                                    if (Path.GetFullPath(dir).ToLower() == Path.GetDirectoryName(Path.GetFullPath(lli.file)).ToLower())
                                        GalriVia.FTCircuit._f205c_(_f11e2_._f112a_, frm._f288_.Components);
                            }
                            catch { }
                            frm._f290_ = lli._ff87_;
                            // A maximized window wins over minimized; only a normal window gets
                            // the saved position and size, and the position first passes through
                            // _c1ab_._f30d5_.
                            if (lli._ff87_) frm.WindowState = FormWindowState.Maximized;
                            else if (lli._f11ed_) frm.WindowState = FormWindowState.Minimized;
                            else
                            {
                                frm.Location = GalriVia._c1ab_._f30d5_(lli.position);
                                frm.Size = lli.size;
                            }
                            // The zoom is saved in percent, so 150 becomes 1.5. Each file has its
                            // own try, so one file that cannot be opened does not stop the others.
                            frm._f315_(lli.zoom / 100.0, new GalriVia.PointD(lli._f11ee_, lli._f11ef_));
                            if (lli._f11ec_ > 0) frm._f608_(lli._f11ec_);
                        }
                    }
                }
                catch
                {
                }
            }
            // Every argument that does not start with "TECH=" in upper case is tried as a file; a
            // window that _f13e2_ reports through wbol is brought to the front, and failures are
            // ignored.
            if (_f11f7_ != null && _f11f7_.Length > 0) foreach (string lli in _f11f7_)
                    if (!lli.StartsWith("TECH="))
                    {
                        try
                        {
                            bool wbol;
                            _c17_ frm = _f13e2_(lli, out wbol, false, false);
                            if (wbol) frm.BringToFront();
                        }
                        catch { }
                    }



            // The worker starts here when it did not start earlier, with the catalog language as
            // its argument.
            if (_f1275_ < 2) _f1244_.RunWorkerAsync(_f11e2_._f1112_);

            if (waitForm != null)
            {
                waitForm.Hide();
                waitForm.Dispose();
            }
            if (aboutBox != null)
            {
                aboutBox.Hide();
                aboutBox.Dispose();
            }
            _f121a_();
            _f12ff_();

            // The five timers are started only after the windows and workers exist, with intervals
            // of 100, 133, 566, 990 and 10000 milliseconds.
            _fe78_.Tick += new EventHandler(_f7a_);
            _fe78_.Interval = 100;
            _fe78_.Start();
            _f126f_.Tick += new EventHandler(refreshTimer_Tick);
            _f126f_.Interval = 133;
            _f126f_.Start();
            _f1270_.Tick += new EventHandler(CrossRefTimerTick);
            _f1270_.Interval = 566;
            _f1270_.Start();
            _f12fe_();
            _f1271_.Tick += new EventHandler(_f1367_);
            _f1271_.Interval = 990;
            _f1271_.Start();
            _f1272_.Tick += new EventHandler(_f1263_);
            _f1272_.Interval = 10000; //10 sec
            _f1272_.Start();

            try
            {
                // A positive _f11e2_._f1161_ calls _f10d4_, with its first argument true only for
                // values above 1; an exception clears _f10ce_.
                if (_f11e2_._f1161_ > 0)
                {
                    bool _f1295_res;
                    _f10d4_((_f11e2_._f1161_ > 1), true, out _f1295_res);
                }
            }
            catch
            {
                _f10ce_ = null;
            }
            try
            {
                // Deleting the debug log is the last step, so the file survives only when Load
                // ended early or threw before reaching this line.
                System.IO.File.Delete(logPath);
            }
            catch
            {
            }

        }







        /// <summary>
        /// Opens the shipped symbol library (sym/sym5.lib), shown in the library window, and the
        /// component libraries of fs5_lib, into a library window made anew (Load, restore defaults).
        /// </summary>
        private void OpenShippedLibraries()
        {
            // The symbol library path is built from _f257c_ as sym/sym5.lib; nothing is opened
            // when the file does not exist.
            string viewSym = System.IO.Path.Combine(SharedResources._f257c_, System.IO.Path.Combine("sym", "sym5.lib"));
            if (System.IO.File.Exists(viewSym))
            {
                // _f72e_ is asked for the project first, and _f71c_ is called only when that
                // returns null; the project is shown with the program language only when one of
                // the two calls gives a project.
                FTProject prj = _f806_._f72e_(viewSym);
                if (prj == null) prj = _f806_._f71c_(viewSym);
                if (prj != null)
                    _f806_._f6e4_(_f11e2_._f1110_, prj);
            }

            string viewFSC = System.IO.Path.Combine(SharedResources._f257c_, "fs5_lib");
            // The fs5_lib folder is handled the same way, but the resulting project is not passed
            // to any further call.
            if (System.IO.Directory.Exists(viewFSC))
            {
                FTProject prj = _f806_._f72e_(viewFSC);
                if (prj == null) prj = _f806_._f71c_(viewFSC);
            }
        }
    }
}
