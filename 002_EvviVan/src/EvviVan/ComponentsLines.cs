/*
 * Attaches designation and attribute label texts to components, saves a project in one of three
 * forms (one embedded file, separate circuit files plus a project file, or a library), and
 * switches the side panels shown in two docking areas. The text helpers create Text components and
 * link them to their owners through _f2645_/_f2a75_ or through an attribute's _f2a30_; new texts
 * are collected in lists the caller supplies. Each save method opens the _c1ca_ progress window,
 * configures a _c1eb_ writer the same way, writes the project through its _f38b0_ and closes the
 * window again. The panel handlers come in two parallel sets: one for _f7f1_ with stored width
 * _f1273_ and one for _f172e_ with stored width _f1274_. In each set, checking a tab unchecks its
 * two siblings, and hovering shows a panel only while neither sibling tab is checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
        /// <summary>
        /// Gives comp designation data and, at most once, a designation label. If comp._f2a35_ is
        /// set, comp._f2a86_ becomes a clone of the first Component in comp._f2a56_ that has
        /// _f2af0_ &gt; 0 and whose _f2a86_ has _f2a7f_ false or _f802_ below 1; _f14e5_ counts
        /// with the same test. Then, if comp has no _f2645_ text yet, a 10×10 Text component
        /// showing the designation is built, linked both ways to comp and appended to
        /// all_inserted_comps_and_texts, so the caller can insert it with the other objects.
        /// </summary>
        private void _f14e4_(FTProject Project, FTCircuit._cee_<FTComponent> all_inserted_comps_and_texts, FTComponent comp)
        {
            if (comp._f2a35_ != null)
            {
                // Only the first sub that meets all three conditions is used, because the break
                // ends the search. If none matches, comp keeps its current _f2a86_.
                foreach (FTComponent sub in comp._f2a56_)
                    if (sub._f26c6_ == FTObject.ObjectType.Component && sub._f2af0_ > 0)
                        if (!sub._f2a86_._f2a7f_ || sub._f2a86_._f802_ < 1L)
                        {
                            comp._f2a86_ = sub._f2a86_.Clone();
                            break;
                        }
            }

            // Runs only while comp has no linked text, so calling the method again for the same
            // component adds no second label.
            if (comp._f2645_ == null)
            {
                FTComponent.ComponentGraphics._f273a_ hAlign = FTComponent.ComponentGraphics._f273a_.Right;
                FTComponent.ComponentGraphics._f273b_ vAlign = FTComponent.ComponentGraphics._f273b_.Bottom;

                FTComponent text = new FTComponent(FTObject.ObjectType.Text, comp._f2a3b_);
                text.GraphProps.extent.Width = 10d;
                text.GraphProps.extent.Height = 10d;
                text.GraphProps.origin = comp._f2689_(comp._f2ae6_);
                text.GraphProps.layer = comp.GraphProps.layer;
                text.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

                // The single line is the designation followed by FTConst._f2f9d_. The font size
                // here comes from _f11e2_._f118f_, whereas _f14e6_ receives its font size as a
                // parameter.
                string[] lines = new string[] { comp.designation + FTConst._f2f9d_ };
                text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(lines, "Arial", _f11e2_._f118f_, FontStyle.Regular, 0d, Color.Black, hAlign, vAlign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                // _f2785_ stores comp.ID, which ties the text box content to its component by ID
                // rather than by reference.
                text.GraphProps.text_box._f2785_ = new long[] { comp.ID };
                text.GraphProps.text_box._f652_ = comp._f29db_(_f1202_._f288_._f213d_(Project));

                // Both links are set: comp._f2645_ points to the label and the label's _f2a75_
                // points back to comp. A non-null _f2645_ is what the test above uses to skip
                // label creation on later calls.
                comp._f2645_ = text;
                text._f2a75_ = comp;
                all_inserted_comps_and_texts.Add(text);
            }
        }

        /// <summary>
        /// Counts the components in comp_copy that pass the same test _f14e4_ uses to pick a source
        /// for _f2a86_, but stops as soon as a second match is found. The result is therefore only
        /// 0, 1 or 2, which is enough to tell none, exactly one or several apart. For example, five
        /// matching components still return 2.
        /// </summary>
        private static int _f14e5_(FTCircuit._cee_<FTComponent> comp_copy)
        {
            int count = 0;
            foreach (FTComponent comp in comp_copy)
                if (comp._f26c6_ == FTObject.ObjectType.Component && comp._f2af0_ > 0)
                    if (!comp._f2a86_._f2a7f_ || comp._f2a86_._f802_ < 1L)
                    {
                        count++;
                        if (count > 1) break;
                    }
            return count;
        }

        /// <summary>
        /// Moves the first displayed attribute text of comp to a target object and hands comp's
        /// designation data to it. It does nothing unless comp, comp.DKI and the flag comp._f2a4b_
        /// are all set. The target is global_object when one is given, otherwise the attribute's
        /// own text component. Returns a newly created designation label, or null when no label was
        /// made. All exceptions are swallowed, so a failure part-way leaves in place whatever
        /// changes were already made.
        /// </summary>
        private static FTComponent _f14e6_(FTComponent comp, DesignationFormat c_fmt, double fontSize, FTComponent global_object)
        {
            FTComponent newText = null;
            if (comp != null && comp.DKI != null && comp._f2a4b_)
            {
                try
                {
                    foreach (FTComponent.ComponentAttribute attr in comp.DKI)
                    {
                        // Attributes without an attached text object are skipped. Only the first
                        // attribute that has both a text object and a text box is processed,
                        // because the loop body ends with a break.
                        if (attr == null || attr._f2a30_ == null) continue;

                        FTComponent attrText = attr._f2a30_;
                        if (attrText.GraphProps.text_box == null) continue;

                        // Detaching the text from the attribute first means a later call finds no
                        // text on this attribute.
                        attr._f2a30_ = null;

                        FTComponent target = global_object != null ? global_object : attrText;
                        // comp's DKI, _f2ae9_, _f64e_, designation and _f2a86_ are handed to the
                        // target by plain assignment, not cloned as in _f14e4_. The three settings
                        // that follow are then made on the _f2a86_ object just taken from comp.
                        target.DKI = comp.DKI;
                        target._f2ae9_ = comp._f2ae9_;
                        target._f64e_ = comp._f64e_;
                        target.designation = comp.designation;
                        target._f2a86_ = comp._f2a86_;
                        target._f2a86_._f2a7f_ = true;
                        target._f2a86_._f2a7a_ = "A";
                        target._f2a86_.designating_system = FTComponent.DesignatingSystem._e16b_;

                        // Only a single-line text box has its text replaced by the designation;
                        // multi-line boxes keep their content.
                        if (attrText.GraphProps.text_box._f2783_.Length == 1)
                            attrText.GraphProps.text_box._f2783_[0] = target.designation + FTConst._f2f9d_;
                        // With _f2a30_ and now _f2a75_ both cleared, this text no longer links to
                        // the attribute or to comp. These are the two links _f14e7_ sets when it
                        // creates an attribute text.
                        attrText._f2a75_ = null;

                        // A designation label is created only when the attribute text does not
                        // already carry one in _f2645_.
                        if (attrText._f2645_ == null)
                        {
                            FTComponent.ComponentGraphics._f273a_ hAlign = FTComponent.ComponentGraphics._f273a_.Right;
                            FTComponent.ComponentGraphics._f273b_ vAlign = FTComponent.ComponentGraphics._f273b_.Bottom;

                            newText = new FTComponent(FTObject.ObjectType.Text, comp._f2a3b_);
                            newText.GraphProps.extent.Width = 10d;
                            newText.GraphProps.extent.Height = 10d;
                            newText.GraphProps.origin = comp._f2689_(comp._f2ae6_);
                            newText.GraphProps.layer = comp.GraphProps.layer;
                            newText.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

                            string[] lines = new string[] { target.designation + FTConst._f2f9d_ };
                            newText.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(lines, "Arial", fontSize, FontStyle.Regular, 0d, Color.Black, hAlign, vAlign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                            // The label refers to the target's ID, not comp's, because the target
                            // now holds the designation.
                            newText.GraphProps.text_box._f2785_ = new long[] { target.ID };
                            newText.GraphProps.text_box._f652_ = comp._f29db_(c_fmt);

                            // The label is linked back only when the attribute text itself is the
                            // target. When a global_object is used, the label stays unlinked and
                            // reaches the caller only as the return value.
                            if (ReferenceEquals(target, attrText))
                            {
                                attrText._f2645_ = newText;
                                newText._f2a75_ = attrText;
                            }
                        }

                        // When comp has sub-elements, they are renumbered under the target, and
                        // afterwards comp is emptied of its designation data.
                        if (comp._f2a35_ != null && comp._f2a35_.Count > 0)
                        {
                            try
                            {
                                Dictionary<string, int> counters = new Dictionary<string, int>();
                                // Sub-elements are processed in the order ComponentOriginComparer
                                // gives to the collection sorted, not in the order of
                                // comp._f2a56_.
                                FTCircuit._cee_<FTComponent> sorted = new FTCircuit._cee_<FTComponent>(comp._f2a56_);
                                sorted.Sort(new ComponentOriginComparer());
                                foreach (FTComponent sub in sorted)
                                {
                                    sub._f64e_ = false;
                                    sub._f2a86_._f802_ = target.ID;
                                    // Each non-empty _f2a7a_ gets a running number that is counted
                                    // separately for each distinct value, in sorted order. For
                                    // example, three subs with _f2a7a_ "K", "K", "M" become "K1",
                                    // "K2", "M1". An empty or null _f2a7a_ is left unchanged and
                                    // advances no counter.
                                    if (!string.IsNullOrEmpty(sub._f2a86_._f2a7a_))
                                    {
                                        if (!counters.ContainsKey(sub._f2a86_._f2a7a_))
                                            counters.Add(sub._f2a86_._f2a7a_, 0);
                                        int count = counters[sub._f2a86_._f2a7a_];
                                        count++;
                                        counters[sub._f2a86_._f2a7a_] = count;
                                        sub._f2a86_._f2a7a_ += count.ToString();
                                    }
                                }

                                // comp is reset to a blank state: designation "?", new _f2a86_ and
                                // DKI objects, _f2ae9_ null and _f2a4b_ false. Because of the
                                // cleared flag, a later call for comp returns at the entry test.
                                // Without sub-elements this reset is skipped and comp keeps its
                                // data.
                                comp._f2a4b_ = false;
                                comp.designation = "?";
                                comp._f2a86_ = new FTComponent._c137_();
                                comp._f2ae9_ = null;
                                comp.DKI = new FTComponent._c142_();
                            }
                            catch
                            {
                            }
                        }

                        // The attribute text is passed through _f26d6_ to the first Component
                        // among comp._f2a56_ only; later Components do not receive it.
                        if (comp._f2a35_ != null)
                        {
                            foreach (FTComponent sub in comp._f2a56_)
                                if (sub._f26c6_ == FTObject.ObjectType.Component)
                                {
                                    sub._f26d6_(attrText);
                                    break;
                                }
                        }
                        break;
                    }
                }
                catch
                {
                }
            }
            return newText;
        }

        /// <summary>
        /// Creates the label text for one attribute of comp and derives a part number when comp.DKI
        /// has none. The attribute is looked up under attributeName, then under FTConst._f2f7f_,
        /// _f2f7e_ and _f2f76_. If none is found, or the one found has an empty value, _f2f74_ is
        /// tried, which can also replace a found but empty attribute with null. maxWidth and
        /// maxHeight are only ever raised, so across calls they hold the largest sizes seen; the
        /// return value equals the updated maxHeight.
        /// </summary>
        private double _f14e7_(ref double maxWidth, ref double maxHeight, FTCircuit._cee_<FTComponent> text_comps, FTComponent comp, double fontSize, int layer, string attributeName)
        {
            string name = attributeName;
            FTComponent.ComponentAttribute attr = comp.DKI.GetAttribute(name);
            if (attr == null)
            {
                name = FTConst._f2f7f_;
                attr = comp.DKI.GetAttribute(name);
            }
            if (attr == null)
            {
                name = FTConst._f2f7e_;
                attr = comp.DKI.GetAttribute(name);
            }
            if (attr == null)
            {
                name = FTConst._f2f76_;
                attr = comp.DKI.GetAttribute(name);
            }
            if (attr == null || attr.value == null || attr.value.Length < 1)
            {
                name = FTConst._f2f74_;
                attr = comp.DKI.GetAttribute(name);
            }

            if (attr != null)
            {
                FTComponent text = new FTComponent(FTObject.ObjectType.Text, _f1202_._f288_._f3e2_(_f1202_._f2a7_));
                text.GraphProps.origin = comp._f29e1_();
                text.GraphProps.extent.Width = 10d;
                text.GraphProps.extent.Height = 10d;
                text.GraphProps.layer = layer;
                text.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;

                string[] lines = new string[1];
                // The label reads the designation, a dot, then the name under which the attribute
                // was found. That name may be one of the fallback names rather than attributeName.
                lines[0] = comp.designation + "." + name;

                double offset = 0d;
                FTComponent.ComponentGraphics._f273b_ vAlign = FTComponent.ComponentGraphics._f273b_.Top;
                // If the origin from comp._f29e1_() has a Y smaller than the Top of comp's
                // rectangle from _f2767_(), the text is bottom-aligned and shifted 10 units toward
                // smaller Y. Otherwise it stays top-aligned and, unless _f11e2_._f10f7_ is set,
                // moves 20 units toward larger Y; that 20 is also added to the height candidate
                // below.
                if (text.GraphProps.origin.Y < comp.GraphProps._f2767_().Top)
                {
                    vAlign = FTComponent.ComponentGraphics._f273b_.Bottom;
                    text.GraphProps.origin.Y -= 10d;
                }
                else if (!_f11e2_._f10f7_)
                {
                    offset = 20d;
                    text.GraphProps.origin.Y += offset;
                }

                text.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox(lines, "Arial", fontSize, FontStyle.Regular, 0d, Color.Black, FTComponent.ComponentGraphics._f273a_.Center, vAlign, FTComponent.ComponentGraphics.FTTextBox.TextType._e15a_);
                text.GraphProps.text_box._f2785_ = new long[] { attr.ID };
                text_comps.Add(text);

                // The attribute holds the text in _f2a30_ and the text holds comp in _f2a75_;
                // _f14e6_ later reads and clears exactly these links.
                attr._f2a30_ = text;
                text._f2a75_ = comp;

                // The height candidate is the component height plus 40 plus the offset. For
                // example, height 60 with offset 20 gives 120, which replaces maxHeight only if
                // maxHeight was below 120.
                if (comp.GraphProps.extent.Height + 40d + offset > maxHeight)
                    maxHeight = comp.GraphProps.extent.Height + 40d + offset;

                // The width candidate is 1.5 times the width of the text box bounds at the chosen
                // origin; for example, a bounds width of 40 gives 60.
                RectangleD bounds = text.GraphProps.text_box._f279a_(text.GraphProps.origin);
                if (bounds.Width * 1.5 > maxWidth)
                    maxWidth = bounds.Width * 1.5;
            }

            try
            {
                // A part number is derived only when DKI.part_nr is empty. This runs even when no
                // attribute was found, and failures in this block are swallowed without affecting
                // the label already created.
                if (string.IsNullOrEmpty(comp.DKI.part_nr))
                {
                    string type = comp.DKI.GetAttributeValue(FTConst._f2f7e_);
                    string maker = comp.DKI.GetAttributeValue(FTConst._f2f7f_);
                    string partNumber = "";
                    // The first source is the found attribute's value passed through
                    // FTCircuit._f24de_ with an empty second argument. If that yields nothing,
                    // type and maker from the _f2f7e_ and _f2f7f_ attributes are used instead.
                    if (attr != null)
                        partNumber = FTCircuit._f24de_(attr.value, "");
                    if (string.IsNullOrEmpty(partNumber))
                        partNumber = FTCircuit._f24de_(type, maker);

                    if (!string.IsNullOrEmpty(partNumber))
                    {
                        // part_nr is stored even when _f149d_ finds no entry for it.
                        comp.DKI.part_nr = partNumber;
                        _c1eb_._c1f1_ partInfo = _f149d_(partNumber);
                        if (partInfo != null)
                        {
                            // The entry is cloned before type and maker overwrite its _f942_ and
                            // _f943_. The overrides therefore go onto the clone passed to _f2665_,
                            // not onto the object _f149d_ returned.
                            partInfo = partInfo.Clone();
                            if (!string.IsNullOrEmpty(type)) partInfo._f942_ = type;
                            if (!string.IsNullOrEmpty(maker)) partInfo._f943_ = maker;
                            comp._f2665_(partInfo, _f11e2_._f1112_, _f11e2_._f1115_);
                        }
                    }
                }
            }
            catch
            {
            }

            return maxHeight;
        }

        /// <summary>
        /// Writes the whole project into the single project file and marks it embedded by setting
        /// _f14ef_ to true. After a successful write, each circuit's _f2174_ is cleared and its
        /// file is passed to _f14ea_, which backs up and deletes it when it lies under the project
        /// folder. Returns false without a message when Project or its _f32a9_ is null. On any
        /// exception it closes the progress window, shows an error, sets _f14ef_ to false and
        /// returns false.
        /// </summary>
        public bool SaveProjectEmbedded(FTProject Project)
        {
            try
            {
                if (Project == null || Project._f32a9_ == null) return false;

                // Update() repaints the form's invalid areas before the blocking save begins.
                Update();

                _f6da_ = new _c1ca_(GalriVia.SharedResources.TransProg("~TitleWaitWhileSaving"));
                _f6da_.Show(this);
                _f6da_.SetValue(0);

                _c1eb_ fts = new _c1eb_(_f809_);
                fts._f254a_ = "FluidSIM";
                fts._f13be_ = _f10ad_;

                Project._f14ef_ = true;

                // When _f11e2_._f1156_ is on, a false result from _c1a7_._f2fc8_ for the project
                // file aborts the save through the catch block.
                if (_f11e2_._f1156_ && !_c1a7_._f2fc8_(Project.file_name))
                    throw new Exception(Project.file_name);

                if (fts._f38b0_(Project.file_name, Project, _f11f5_, new _c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
                {
                    foreach (FTCircuit circuit in Project._f32a9_)
                    {
                        circuit._f2174_ = false;
                        _f14ea_(Project, circuit.file_name);
                    }
                    _f16ac_(Project.file_name, true);
                }
                else
                    throw new Exception(Project.file_name);

                Project._f2174_ = false;
                _f6da_.SetValue(100);
                _f6da_.Close();
                return true;
            }
            catch (Exception exc)
            {
                _f6da_.Close();
                String dsc = Project.file_name;
                // The message starts with the file name, which is replaced by the exception text
                // when the file name is not empty. For the exceptions thrown above, that text is
                // the file name itself. With an empty file name, only the translated failure text
                // is shown.
                if (exc != null && !String.IsNullOrEmpty(dsc)) dsc = exc.Message;
                MessageBox.Show(dsc + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Project._f14ef_ = false;
                return false;
            }
        }

        /// <summary>
        /// Removes a circuit file after its content has gone into the project file. It acts only
        /// when file_name exists and lies inside the project file's directory, compared
        /// case-insensitively. For example, "C:\P\" matches "c:\p\sub\a.circ" but not
        /// "C:\PX\a.circ". A .circ file is first copied to a hidden .bak beside it and then
        /// deleted; every matching file, .circ or not, is then passed to _f16a9_. All exceptions
        /// are swallowed.
        /// </summary>
        private void _f14ea_(FTProject Project, string file_name)
        {
            try
            {
                if (Project == null) return;

                if (File.Exists(file_name))
                {
                    // TrimEnd followed by appending one separator makes the prefix end in exactly
                    // one separator. This holds whether or not GetDirectoryName returned a root
                    // such as "C:\" that already ends in one.
                    string prj_dir = Path.GetDirectoryName(Project.file_name).ToUpperInvariant().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (file_name.ToUpperInvariant().StartsWith(prj_dir))
                    {
                        if (Path.GetExtension(file_name).ToUpper() == ".CIRC")
                        {
                            string backup = Path.ChangeExtension(file_name, "bak");
                            try
                            {
                                // A hidden or read-only .bak left by an earlier save would make
                                // the overwriting File.Copy fail, so its attributes are reset
                                // first. A failure here is ignored, and the copy is attempted
                                // anyway.
                                if (File.Exists(backup)) File.SetAttributes(backup, FileAttributes.Normal);
                            }
                            catch { }

                            File.Copy(file_name, backup, true);

                            try
                            {
                                File.SetAttributes(backup, FileAttributes.Hidden);
                            }
                            catch { }

                            // The original is deleted only after the copy succeeded. If File.Copy
                            // throws, the method ends in the outer catch and the .circ file stays.
                            File.Delete(file_name);
                        }
                        _f16a9_(file_name);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes each circuit to its own .circ file and then writes the project file, marking the
        /// project as not embedded by setting _f14ef_ to false. Unlike SaveProjectEmbedded, it
        /// requires _c1a7_._f2fc8_ to return true regardless of _f11e2_._f1156_. A write failure
        /// stops the loop, so circuits already written stay on disk. The catch block then shows an
        /// error, sets _f14ef_ to true and returns false.
        /// </summary>
        public bool SaveProjectSeparated(FTProject Project, bool create_folders, bool prj_is_sym_and_zallevia_lib)
        {
            try
            {
                if (Project == null || Project._f32a9_ == null) return false;

                _f6da_ = new _c1ca_(GalriVia.SharedResources.TransProg("~TitleWaitWhileSaving"));
                Update();
                _f6da_.Show(this);
                _f6da_.SetValue(0);

                _c1eb_ fts = new _c1eb_(_f809_);
                fts._f254a_ = "FluidSIM";
                fts._f13be_ = _f10ad_;

                Project._f14ef_ = false;

                if (!_c1a7_._f2fc8_(Project.file_name))
                    throw new Exception(Project.file_name);

                string prj_dir = Path.GetDirectoryName(Project.file_name);

                foreach (FTCircuit circuit in Project._f32a9_)
                {
                    // A circuit takes the project list's password only when that password equals
                    // SharedResources._f2557_; other passwords are not copied.
                    if (Project._f32a9_.password != null && Project._f32a9_.password == GalriVia.SharedResources._f2557_)
                        circuit.password = Project._f32a9_.password;

                    circuit._f2174_ = false;

                    string file_name = Path.GetFileName(circuit.file_name);
                    if (string.IsNullOrEmpty(file_name)) file_name = "noname.circ";

                    // Circuit files go into the project file's directory or, with create_folders,
                    // into a subfolder named by _f32a9_._f3294_(circuit), which is created if
                    // missing.
                    string dir = prj_dir;
                    if (create_folders)
                    {
                        dir = Path.Combine(prj_dir, Project._f32a9_._f3294_(circuit));
                        if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                    }

                    string outfile = Path.Combine(dir, Path.ChangeExtension(file_name, "circ"));

                    // With this flag, the circuit's file_name is reduced to the bare name, and
                    // each component's _f2a7f_, _f2ade_ and connector _f2b19_ values are cleared
                    // in memory before writing.
                    if (prj_is_sym_and_zallevia_lib)
                    {
                        circuit.file_name = Path.GetFileName(file_name);
                        foreach (FTComponent comp in circuit.Components)
                        {
                            comp._f2a86_._f2a7f_ = false;
                            comp._f2ade_ = null;
                            foreach (FTConnector conn in comp)
                                conn._f2b19_ = null;
                        }
                    }

                    // Existing files are never overwritten: _1, _2 and so on are appended until
                    // the name is free. For example, if pump.circ and pump_1.circ exist, the
                    // circuit is written as pump_2.circ. The suffix is built from file_name each
                    // time, so it does not pile up as pump_1_2.
                    int n = 1;
                    while (File.Exists(outfile))
                    {
                        string base_name = Path.GetFileNameWithoutExtension(file_name) + "_";
                        string ext = Path.GetExtension(outfile);
                        outfile = Path.Combine(dir, base_name + n.ToString() + ext);
                        n++;
                    }

                    // _f389a_ receives the project file name and _f11e2_._f1155_ as well. A false
                    // result aborts the whole save through the catch block.
                    if (!fts._f389a_(outfile, circuit, Project.file_name, false, _f11e2_._f1155_))
                        throw new Exception(outfile);

                    _f16ac_(outfile, true);
                }

                // The project file is written only after every circuit file has succeeded.
                if (!fts._f38b0_(Project.file_name, Project, _f11f5_, new _c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
                    throw new Exception(Project.file_name);

                Project._f2174_ = false;
                _f6da_.SetValue(100);
                _f6da_.Close();
                return true;
            }
            catch (Exception exc)
            {
                _f6da_.Close();
                String dsc = Project.file_name;
                if (exc != null && !String.IsNullOrEmpty(dsc)) dsc = exc.Message;
                MessageBox.Show(dsc + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Project._f14ef_ = true;
                return false;
            }
        }

        /// <summary>
        /// Menu handler that saves the current project _f10c0_ in place.
        /// </summary>
        private void SaveProjectList(object sender, EventArgs e)
        {
            SaveProject(_f10c0_);
        }

        /// <summary>
        /// Menu handler that passes the current project _f10c0_ to _f13fb_.
        /// </summary>
        private void SaveProjectListAs(object sender, EventArgs e)
        {
            _f13fb_(_f10c0_);
        }

        /// <summary>
        /// Saves the project to its existing file. A read-only project file is first handed to
        /// _f13fb_, and the save continues only when _f16aa_ accepts Project.file_name. Write
        /// errors are reported in a message box but do not stop the follow-up steps: the progress
        /// window closes, and _f13bd_, AutoSaveTiff and _f121a_ run either way. Any other
        /// exception, for example from File.GetAttributes on a missing file, ends the method with
        /// no message.
        /// </summary>
        void SaveProject(FTProject Project)
        {
            try
            {
                if (Project == null) return;

                Update();

                if ((File.GetAttributes(Project.file_name) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    _f13fb_(Project);

                if (!_f16aa_(Project.file_name)) return;

                _f6da_ = new _c1ca_(GalriVia.SharedResources.TransProg("~TitleWaitWhileSaving"));
                _f6da_.Show(this);
                _f6da_.SetValue(0);

                try
                {
                    // The result of _c1a7_._f2fc8_ is not checked here, so a false return does not
                    // stop the save.
                    if (_f11e2_._f1156_)
                        _c1a7_._f2fc8_(Project.file_name);

                    _c1eb_ fts = new _c1eb_(_f809_);
                    fts._f254a_ = "FluidSIM";
                    fts._f13be_ = _f10ad_;

                    if (!fts._f38b0_(Project.file_name, Project, _f11f5_, new _c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
                        throw new Exception(Project.file_name);

                    _f16ac_(Project.file_name, true);

                    // prj_wnd._f13ec_ is called only when the project has a circuit list in
                    // _f32a9_.
                    if (Project._f32a9_ != null)
                        prj_wnd._f13ec_(Project);

                    // _f2174_ is cleared only after a successful write; on failure the exception
                    // skips this line.
                    Project._f2174_ = false;
                }
                catch (Exception exc)
                {
                    String dsc = Project.file_name;
                    if (exc != null && !String.IsNullOrEmpty(dsc)) dsc = exc.Message;
                    MessageBox.Show(dsc + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                _f6da_.SetValue(100);
                _f6da_.Close();

                _f13bd_(null, Project);
                AutoSaveTiff(null, Project);
                _f121a_();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves a copy of the current project as a library file chosen in a file dialog. The
        /// dialog uses a preview delegate from a _c1eb_ reader, proposes the project's base name
        /// with .lib in folder _f11e2_._f114e_, and starts in _f130f_(".LIB"). The project keeps
        /// its own file_name; only datei receives the library. After a successful write, the user
        /// is asked whether to add the library to the window _f806_.
        /// </summary>
        private void SaveProjectAsLibrary(object sender, EventArgs e)
        {
            try
            {
                FTProject Project = _f10c0_;
                if (Project == null) return;

                _c1eb_ preview_reader = new _c1eb_(_f809_);
                _c163_ myDialogProject = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(preview_reader._f2cd8_), true);
                myDialogProject._f3134_.FileName = Path.Combine(_f11e2_._f114e_, Path.GetFileNameWithoutExtension(Project.file_name) + ".lib");
                myDialogProject._f3124_ = GalriVia.Controls._f3130_.Bottom;
                myDialogProject._f3134_.InitialDirectory = _f130f_(".LIB");
                myDialogProject._f3134_.AddExtension = true;
                myDialogProject._f3134_.DefaultExt = "lib";
                myDialogProject._f3134_.Filter = GalriVia.SharedResources.TransProg("~FileTypeLibraryFiles") + " (*.lib)|*.lib|"
                    + GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

                DialogResult dr = myDialogProject.ShowDialog(this);

                // FileName is read before Dispose, so the chosen path is still available
                // afterwards.
                string datei = myDialogProject._f3134_.FileName;

                myDialogProject.Dispose();

                if (dr == DialogResult.OK)
                {
                    _f1310_(datei);

                    Update();

                    _f6da_ = new _c1ca_(GalriVia.SharedResources.TransProg("~TitleWaitWhileSaving"));
                    _f6da_.Show(this);

                    _c1eb_ fts = new _c1eb_(_f809_);
                    fts._f254a_ = "FluidSIM";
                    fts._f13be_ = _f10ad_;
                    // _f3722_ is set on this writer only, and _f3725_ is set as well when
                    // SharedResources._f2590_ is true.
                    fts._f3722_ = true;

                    // The library is always written in embedded form. The previous _f14ef_ value
                    // is saved and put back after the attempt, whether it succeeded, failed or
                    // threw.
                    bool was_embedded = Project._f14ef_;
                    Project._f14ef_ = true;
                    bool saved = false;
                    try
                    {
                        if (_f11e2_._f1156_)
                            _c1a7_._f2fc8_(Project.file_name);

                        if (GalriVia.SharedResources._f2590_)
                            fts._f3725_ = true;

                        // A false return shows an error message. An exception thrown inside the
                        // write is swallowed with no message and leaves saved false.
                        if (!fts._f38b0_(datei, Project, _f11f5_, new _c1ca_.SetProgressBarValueDelegate(_f6da_.SetValue)))
                            MessageBox.Show(datei + "\n" + GalriVia.SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            saved = true;
                    }
                    catch
                    {
                    }
                    Project._f14ef_ = was_embedded;

                    _f6da_.SetValue(100);
                    _f6da_.Close();
                    _f121a_();

                    // The question is asked only after a successful write. On Yes, the path goes
                    // through _f806_._f71c_ and the result is passed to _f806_._f72b_.
                    if (saved)
                    {
                        DialogResult res = MessageBox.Show(GalriVia.SharedResources.TransProg("~QuestionAddNewLibraryToLibraryWindow"), "FluidSIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (res == DialogResult.Yes)
                            _f806_._f72b_(_f806_._f71c_(datei));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the library tab in the first docking area _f7f1_. Checking it unchecks the other
        /// two tabs, hides every other form in _f7f1_, shows _f806_ at the stored width _f1273_ and
        /// sizes the area with _f139e_. Unchecking it removes the hover handler and collapses the
        /// area with _f139e_(0, _f7f1_).
        /// </summary>
        private void CompLibTab1_CheckedChanged(object sender, EventArgs e)
        {
            if (CompLibTab1.Checked)
            {
                // If the sibling tabs' CheckedChanged events are wired to the handlers below,
                // unchecking them runs their else branches, which call _f139e_ with 0. The sizing
                // call at the end of this branch runs after them, so its width is the one that
                // remains.
                ProjectFilesTab1.Checked = false;
                ObjectBrowserTab1.Checked = false;
                // The cast to object makes this a reference comparison, so exactly the one panel
                // instance stays visible.
                foreach (Form c in _f7f1_.Controls)
                    if ((object)c != _f806_) c.Hide();

                // The stored width is raised to at least 1 before it is applied; for example, a
                // stored 0 becomes 1.
                _f1273_ = Math.Max(1, _f1273_);
                this._f806_.Show();
                this._f806_.Width = _f1273_;

                _f139e_(_f1273_, _f7f1_);
            }
            else
            {
                try
                {
                    // With the hover handler removed, hovering over the unchecked tab no longer
                    // reopens the panel until CompLibTab_MouseOut1 adds the handler again.
                    CompLibTab1.MouseHover -= new EventHandler(CompLibTab1_MouseHover);
                }
                catch { }

                _f139e_(0, _f7f1_);
            }

            _f121a_();
        }

        /// <summary>
        /// Hover preview: while neither sibling tab is checked, shows _f806_ in _f7f1_ at width
        /// _f1273_ without checking the tab.
        /// </summary>
        private void CompLibTab1_MouseHover(object sender, EventArgs e)
        {
            if (!ProjectFilesTab1.Checked && !ObjectBrowserTab1.Checked)
            {
                foreach (Form c in _f7f1_.Controls)
                    if ((object)c != _f806_) c.Hide();

                _f806_.Show();
                _f139e_(_f1273_, _f7f1_);
            }
        }

        /// <summary>
        /// Removing before adding leaves exactly one MouseHover subscription however often the
        /// mouse leaves the tab, so the hover handler runs once per hover.
        /// </summary>
        private void CompLibTab_MouseOut1(object sender, EventArgs e)
        {
            try
            {
                CompLibTab1.MouseHover -= new EventHandler(CompLibTab1_MouseHover);
            }
            catch { }

            CompLibTab1.MouseHover += new EventHandler(CompLibTab1_MouseHover);
        }

        /// <summary>
        /// Follows the same pattern as the library tab, with prj_wnd as the panel shown in _f7f1_.
        /// </summary>
        private void ProjectFilesTab_CheckedChanged1(object sender, EventArgs e)
        {
            if (ProjectFilesTab1.Checked)
            {
                CompLibTab1.Checked = false;
                ObjectBrowserTab1.Checked = false;
                foreach (Form c in _f7f1_.Controls)
                    if ((object)c != prj_wnd) c.Hide();

                _f1273_ = Math.Max(1, _f1273_);
                this.prj_wnd.Show();
                this.prj_wnd.Width = _f1273_;

                _f139e_(_f1273_, _f7f1_);
            }
            else
            {
                try
                {
                    ProjectFilesTab1.MouseHover -= new EventHandler(ProjectFilesTab1_MouseHover);
                }
                catch { }

                _f139e_(0, _f7f1_);
            }
            _f121a_();
        }

        /// <summary>
        /// Hover preview of prj_wnd, shown only while the library and object browser tabs are both
        /// unchecked.
        /// </summary>
        private void ProjectFilesTab1_MouseHover(object sender, EventArgs e)
        {
            if (!CompLibTab1.Checked && !ObjectBrowserTab1.Checked)
            {
                foreach (Form c in _f7f1_.Controls)
                    if ((object)c != prj_wnd) c.Hide();

                prj_wnd.Show();

                _f139e_(_f1273_, _f7f1_);
            }
        }

        /// <summary>
        /// Keeps a single hover subscription, as CompLibTab_MouseOut1 does.
        /// </summary>
        private void ProjectFilesTab_MouseOut1(object sender, EventArgs e)
        {
            try
            {
                ProjectFilesTab1.MouseHover -= new EventHandler(ProjectFilesTab1_MouseHover);
            }
            catch { }

            ProjectFilesTab1.MouseHover += new EventHandler(ProjectFilesTab1_MouseHover);
        }

        /// <summary>
        /// Object browser tab for _f7f1_. The whole handler does nothing while obj_wnd is null, so
        /// the tab state then has no effect on the panels.
        /// </summary>
        private void ObjectBrowserTab1_CheckedChanged(object sender, EventArgs e)
        {
            if (obj_wnd != null)
            {
                if (ObjectBrowserTab1.Checked)
                {
                    CompLibTab1.Checked = false;
                    ProjectFilesTab1.Checked = false;
                    foreach (Form c in _f7f1_.Controls)
                        if ((object)c != obj_wnd) c.Hide();

                    _f1273_ = Math.Max(1, _f1273_);
                    this.obj_wnd.Show();
                    this.obj_wnd.Width = _f1273_;

                    _f139e_(_f1273_, _f7f1_);
                }
                else
                {
                    try
                    {
                        ObjectBrowserTab1.MouseHover -= new EventHandler(ObjectBrowserTab1_MouseHover);
                    }
                    catch { }

                    _f139e_(0, _f7f1_);
                }
                _f121a_();
            }
        }

        /// <summary>
        /// Hover preview of obj_wnd, shown only when obj_wnd exists and both sibling tabs are
        /// unchecked.
        /// </summary>
        private void ObjectBrowserTab1_MouseHover(object sender, EventArgs e)
        {
            if (obj_wnd != null)
                if (!CompLibTab1.Checked && !ProjectFilesTab1.Checked)
                {
                    foreach (Form c in _f7f1_.Controls)
                        if ((object)c != (object)obj_wnd) c.Hide();

                    obj_wnd.Show();

                    _f139e_(_f1273_, _f7f1_);
                }
        }

        /// <summary>
        /// Re-subscribes the hover handler exactly once, and only when obj_wnd exists.
        /// </summary>
        private void ObjectBrowserTab_MouseOut1(object sender, EventArgs e)
        {
            if (obj_wnd != null)
            {
                try
                {
                    ObjectBrowserTab1.MouseHover -= new EventHandler(ObjectBrowserTab1_MouseHover);
                }
                catch { }
                ObjectBrowserTab1.MouseHover += new EventHandler(ObjectBrowserTab1_MouseHover);
            }
        }

        /// <summary>
        /// The second docking area _f172e_ mirrors the handlers above, using its own stored width
        /// _f1274_.
        /// </summary>
        private void CompLibTab2_CheckedChanged(object sender, EventArgs e)
        {
            if (CompLibTab2.Checked)
            {
                ProjectFilesTab2.Checked = false;
                ObjectBrowserTab2.Checked = false;
                foreach (Form c in _f172e_.Controls)
                    if ((object)c != _f806_) c.Hide();

                _f1274_ = Math.Max(1, _f1274_);
                this._f806_.Show();
                this._f806_.Width = _f1274_;

                _f139e_(_f1274_, _f172e_);
            }
            else
            {
                try
                {
                    CompLibTab2.MouseHover -= new EventHandler(CompLibTab2_MouseHover);
                }
                catch { }

                _f139e_(0, _f172e_);
            }

            _f121a_();
        }

        /// <summary>
        /// Hover preview of _f806_ in _f172e_ while neither sibling tab is checked.
        /// </summary>
        private void CompLibTab2_MouseHover(object sender, EventArgs e)
        {
            if (!ProjectFilesTab2.Checked && !ObjectBrowserTab2.Checked)
            {
                foreach (Form c in _f172e_.Controls)
                    if ((object)c != _f806_) c.Hide();

                _f806_.Show();
                _f139e_(_f1274_, _f172e_);
            }
        }

        /// <summary>
        /// Keeps a single hover subscription for the library tab of the second area.
        /// </summary>
        private void CompLibTab_MouseOut2(object sender, EventArgs e)
        {
            try
            {
                CompLibTab2.MouseHover -= new EventHandler(CompLibTab2_MouseHover);
            }
            catch { }

            CompLibTab2.MouseHover += new EventHandler(CompLibTab2_MouseHover);
        }

        /// <summary>
        /// Project files tab for _f172e_, following the same pattern with prj_wnd.
        /// </summary>
        private void ProjectFilesTab_CheckedChanged2(object sender, EventArgs e)
        {

            if (ProjectFilesTab2.Checked)
            {
                CompLibTab2.Checked = false;
                ObjectBrowserTab2.Checked = false;
                foreach (Form c in _f172e_.Controls)
                    if ((object)c != prj_wnd) c.Hide();

                _f1274_ = Math.Max(1, _f1274_);
                this.prj_wnd.Show();
                this.prj_wnd.Width = _f1274_;

                _f139e_(_f1274_, _f172e_);
            }
            else
            {
                try
                {
                    ProjectFilesTab2.MouseHover -= new EventHandler(ProjectFilesTab2_MouseHover);
                }
                catch { }

                _f139e_(0, _f172e_);
            }
            _f121a_();
        }

        /// <summary>
        /// Hover preview of prj_wnd in _f172e_ while the other two tabs are unchecked.
        /// </summary>
        private void ProjectFilesTab2_MouseHover(object sender, EventArgs e)
        {
            if (!CompLibTab2.Checked && !ObjectBrowserTab2.Checked)
            {
                foreach (Form c in _f172e_.Controls)
                    if ((object)c != prj_wnd) c.Hide();

                prj_wnd.Show();

                _f139e_(_f1274_, _f172e_);
            }
        }

        /// <summary>
        /// Keeps a single hover subscription for the project files tab of the second area.
        /// </summary>
        private void ProjectFilesTab_MouseOut2(object sender, EventArgs e)
        {
            try
            {
                ProjectFilesTab2.MouseHover -= new EventHandler(ProjectFilesTab2_MouseHover);
            }
            catch { }

            ProjectFilesTab2.MouseHover += new EventHandler(ProjectFilesTab2_MouseHover);
        }

        /// <summary>
        /// Object browser tab for _f172e_, again skipped entirely while obj_wnd is null.
        /// </summary>
        private void ObjectBrowserTab2_CheckedChanged(object sender, EventArgs e)
        {
            if (obj_wnd != null)
            {
                if (ObjectBrowserTab2.Checked)
                {
                    CompLibTab2.Checked = false;
                    ProjectFilesTab2.Checked = false;
                    foreach (Form c in _f172e_.Controls)
                        if ((object)c != obj_wnd) c.Hide();

                    // Here the stored width is raised to at least 2, rather than to at least 1 as
                    // in the other tab handlers.
                    _f1274_ = Math.Max(2, _f1274_);
                    this.obj_wnd.Show();
                    this.obj_wnd.Width = _f1274_;

                    _f139e_(_f1274_, _f172e_);
                }
                else
                {
                    try
                    {
                        ObjectBrowserTab2.MouseHover -= new EventHandler(ObjectBrowserTab2_MouseHover);
                    }
                    catch { }

                    _f139e_(0, _f172e_);
                }
                _f121a_();
            }
        }

        /// <summary>
        /// Hover preview of obj_wnd in _f172e_, shown only when obj_wnd exists and both sibling
        /// tabs are unchecked.
        /// </summary>
        private void ObjectBrowserTab2_MouseHover(object sender, EventArgs e)
        {
            if (obj_wnd != null)
                if (!CompLibTab2.Checked && !ProjectFilesTab2.Checked)
                {
                    foreach (Form c in _f172e_.Controls)
                        if ((object)c != (object)obj_wnd) c.Hide();

                    obj_wnd.Show();

                    _f139e_(_f1274_, _f172e_);
                }
        }

        /// <summary>
        /// Re-subscribes the hover handler exactly once, and only when obj_wnd exists.
        /// </summary>
        private void ObjectBrowserTab_MouseOut2(object sender, EventArgs e)
        {
            if (obj_wnd != null)
            {
                try
                {
                    ObjectBrowserTab2.MouseHover -= new EventHandler(ObjectBrowserTab2_MouseHover);
                }
                catch { }
                ObjectBrowserTab2.MouseHover += new EventHandler(ObjectBrowserTab2_MouseHover);
            }
        }
    }
}
