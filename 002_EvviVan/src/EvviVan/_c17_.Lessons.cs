/*
 * Handles events for a form that shows a lesson circuit in a drawing panel beside a lesson tree,
 * and keeps the current circuit in _f288_. When a tree node is selected, the circuit is loaded
 * from an archive in ParentWnd.PackedDidaBinary or from disk. A companion .CIRC circuit is merged
 * in, then translations, RTF text and fixed layout corrections are applied, and the views are
 * redrawn. _f608_ moves through the lesson list _f2b1_ at position _f2b2_, using _f603_ to turn an
 * entry into a file path. The page splitter handlers write into _f288_._f2126_, and the flag
 * _f622_ links the splitter mouse-down, move and up handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EvviVan
{
    public partial class _c17_ : Form
    {
        /// <summary>
        /// Takes the new stop positions from one page splitter and rebuilds that axis's label array
        /// so there is one label per gap between stops. The labels are written back to the
        /// splitter. The edits are made on a clone, and a second, untouched clone is kept so the
        /// method can tell afterwards whether anything changed. For example, 4 stops in _f494e_ ask
        /// MakeEnumStrings for 3 labels.
        /// </summary>
        private void StopsChanged(object sender, double[] _f494e_)
        {
            // The before-state snapshot used by the comparison below. It is a separate clone, so
            // edits to _f1d21_ cannot alter it.
            GalriVia.PageDivisionData _f1d20_ = _f288_._f2126_.Clone();
            GalriVia.PageDivisionData _f1d21_ = _f288_._f2126_.Clone();
            try
            {
                // The sender object decides which axis is edited. Any other sender leaves the copy
                // as it was, but the changed flag below is still set.
                if (sender == pageSplitterH)
                {
                    // The stops are stored first. If a later step throws, the copy still has the
                    // new stops but keeps the old labels.
                    _f1d21_._f25e1_ = _f494e_;
                    int start_count = _f1d21_._f25e2_.Length;
                    // The mode is read from the current labels so the regenerated labels keep the
                    // same DividerCountMode.
                    GalriVia.PageDivisionData.DividerCountMode mode = GalriVia.PageDivisionData._f1af8_(_f1d21_._f25e2_);
                    bool bottom_right = _f1d21_._f25e9_;
                    // An empty label array throws here. The empty catch below swallows it, and the
                    // half-updated copy still replaces the original.
                    string start = _f1d21_._f25e2_[0];
                    // With bottom_right set, the seed is the last label instead of the first. For
                    // example, labels {A, B, C} seed from C.
                    if (bottom_right) start = _f1d21_._f25e2_[start_count - 1];
                    // The label count is one less than the stop count, which gives one label per
                    // interval.
                    string[] enums = GalriVia.PageDivisionData.MakeEnumStrings(_f494e_.Length - 1, start, mode, bottom_right, _f1d21_._f1ec3_);
                    _f1d21_._f25e2_ = enums;

                    // Sends the new labels back so the splitter shows the same strings the data
                    // holds.
                    pageSplitterH._f39b7_ = _f1d21_._f25e2_;
                }
                else if (sender == pageSplitterV)
                {
                    // Vertical counterpart of the branch above, using the _f25df_, _f25e0_ and
                    // _f25ea_ fields with the same seed and count rules.
                    _f1d21_._f25df_ = _f494e_;
                    int start_count = _f1d21_._f25e0_.Length;
                    GalriVia.PageDivisionData.DividerCountMode mode = GalriVia.PageDivisionData._f1af8_(_f1d21_._f25e0_);
                    bool bottom_right = _f1d21_._f25ea_;
                    string start = _f1d21_._f25e0_[0];
                    if (bottom_right) start = _f1d21_._f25e0_[start_count - 1];
                    string[] enums = GalriVia.PageDivisionData.MakeEnumStrings(_f494e_.Length - 1, start, mode, bottom_right, _f1d21_._f1ec3_);
                    _f1d21_._f25e0_ = enums;

                    // Keeps the vertical splitter's labels in step with the stored array.
                    pageSplitterV._f39b7_ = _f1d21_._f25e0_;
                }
            }
            catch { }
            // Runs even when the try block failed, so the circuit is marked changed on every
            // splitter notification.
            _f288_.SetChangedFlag();
            // The edited clone replaces the stored data. From this point _f2126_ and _f1d21_ are
            // the same object.
            _f288_._f2126_ = _f1d21_;
            // The extra flags are set only when FTCompare._f2fd7_ returns false for the before and
            // after copies.
            if (!GalriVia.FTCompare._f2fd7_(_f1d20_, _f1d21_))
            {
                // _f25e4_ is reset to None unless it currently holds _ea9_, which is left alone.
                if (_f288_._f2126_._f25e4_ != GalriVia.PageDivisionData._f25e3_._ea9_)
                    _f288_._f2126_._f25e4_ = GalriVia.PageDivisionData._f25e3_.None;
                _f288_._f212c_ = true;
                // _f608_ reads _f2174_ when deciding whether to close this form after opening
                // another lesson.
                _f288_._f2174_ = true;
            }
        }

        /// <summary>
        /// Event handler that only forwards to Fluidity_updateProperties.
        /// </summary>
        private void _f600_(object sender, EventArgs e)
        {
            Fluidity_updateProperties();
        }
        /// <summary>
        /// Opens the circuit properties for the current circuit through the parent window. Any
        /// exception is swallowed, so a failure shows nothing.
        /// </summary>
        private void Fluidity_updateProperties()
        {
            try
            {
                ParentWnd.OpenCircuitProps(_f288_, _cdf_._f82d_._e7b_);
            }
            catch { }
        }
        /// <summary>
        /// Calls _f4d9_, then redraws every view with a false argument, and finally notifies the
        /// parent through _f121a_. The order keeps the views redrawn before the parent is told.
        /// </summary>
        private void _f602_(object sender, EventArgs e)
        {
            _f4d9_();
            InvalidateAllViews(false);
            ParentWnd._f121a_();
        }

        /// <summary>
        /// Turns lines[index] into a usable file path by trying archive-based locations first and
        /// disk locations after. If none match, it returns the entry unchanged. It returns null
        /// when an exception reaches the outer catch, such as an index outside lines or a value
        /// without a "\dida\" segment in the first loop.
        /// </summary>
        public static string _f603_(string[] lines, int index, Dictionary<string, GalriVia._c1bb_> pbs)
        {
            try
            {
                // The raw entry is kept for the final disk checks at the end.
                string path = lines[index];
                // Leading separators are stripped because Path.Combine discards its first argument
                // when the second is rooted.
                string text = lines[index].TrimStart(System.IO.Path.DirectorySeparatorChar);
                foreach(GalriVia._c1bb_ ci in pbs.Values)
                {
                    // Cuts _f3159_ just before its last "\dida\" segment. For example, C:\x\dida\y
                    // gives C:\x. If the segment is missing, LastIndexOf returns -1 and Substring
                    // throws, which ends the whole method with null.
                    string parent = ci._f3159_.Substring(0, ci._f3159_.LastIndexOf(System.IO.Path.DirectorySeparatorChar + "dida" + System.IO.Path.DirectorySeparatorChar));
                    string testpath = parent + System.IO.Path.DirectorySeparatorChar + text;
                    // Both tests must hold. The entry's file name placed in _f3159_ must equal
                    // testpath, ignoring case, and the value must report Contains(testpath). For
                    // example, _f3159_ C:\x\dida\y with text dida\y\a.txt gives C:\x\dida\y\a.txt
                    // on both sides.
                    if((String.Compare(System.IO.Path.Combine(ci._f3159_, System.IO.Path.GetFileName(text)), testpath, true) == 0) && ci.Contains(testpath))
                    {
                        // The result uses the directory of _f3158_, not testpath, with the entry's
                        // file name appended.
                        return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ci._f3158_), System.IO.Path.GetFileName(text));
                    }
                }
                // Second, looser pass. It takes the first value that contains the stripped entry.
                // Otherwise it tries a real file under that value's parent folder.
                foreach(GalriVia._c1bb_ ci in pbs.Values)
                {
                    if (ci.Contains(text))
                    {
                        return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ci._f3158_), System.IO.Path.GetFileName(text));
                    }
                    else
                    {
                        // This inner try lets a value without a "\dida\" segment be skipped here,
                        // instead of aborting the whole search as in the first loop.
                        try
                        {
                            string qq = System.IO.Path.Combine(ci._f3159_.Substring(0, ci._f3159_.LastIndexOf(System.IO.Path.DirectorySeparatorChar + "dida" + System.IO.Path.DirectorySeparatorChar)), lines[index].TrimStart(System.IO.Path.DirectorySeparatorChar));
                            // Unlike the Contains tests above, this candidate counts only if the
                            // file exists on disk.
                            if(System.IO.File.Exists(qq))
                            {
                                return qq;
                            }
                        }
                        catch { }
                    }
                }
                // Disk fallbacks in order: the raw entry as it stands, then the entry under
                // SharedResources._f257c_, then under _f13e6_.
                if (!System.IO.File.Exists(path)) path = System.IO.Path.Combine(GalriVia.SharedResources._f257c_, lines[index].TrimStart(System.IO.Path.DirectorySeparatorChar));
                if (!System.IO.File.Exists(path)) path = System.IO.Path.Combine(GalriVia.SharedResources._f13e6_, lines[index].TrimStart(System.IO.Path.DirectorySeparatorChar));
                // When nothing exists, the unmodified entry comes back. A non-null result
                // therefore does not prove the file exists.
                if (!System.IO.File.Exists(path)) return lines[index];
                return path;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Moves to lesson entry index. If the resolved file is already a node in this form's tree,
        /// that node is selected. Otherwise the parent opens the file in a new form that inherits
        /// this form's bounds and lesson list.
        /// </summary>
        public void _f608_(int index)
        {
            try
            {
                // Index 0 is rejected as well as out-of-range values, so the first entry of _f2b1_
                // is never chosen here.
                if (index > 0 && index < _f2b1_.Length)
                {
                    // The index is stored before the path is resolved, so it stays updated even
                    // when opening fails.
                    _f2b2_ = index;
                    string path = _f603_(_f2b1_, _f2b2_, ParentWnd.PackedDidaBinary);
                    if (treeViewDida != null)
                    {
                        // Setting SelectedNode on a found node raises the TreeView selection
                        // events. After that, only the zoom reset and redraw are done here.
                        System.Windows.Forms.TreeNode tn = Didactic._f326d_(treeViewDida.Nodes, path);
                        if(tn != null)
                        {
                            treeViewDida.SelectedNode = tn;
                            _f315_(zoom, new GalriVia.PointD());
                            InvalidateAllViews(false);
                            return;
                        }
                    }
                    bool opened;
                    _c17_ new_tab = ParentWnd._f13e2_(path, out opened, false, true);
                    // The new form inherits position, size, the lesson list, the index and the
                    // path, so navigation can continue from it.
                    if (new_tab != null)
                    {
                        new_tab.Location = this.Location;
                        new_tab.Size = this.Size;
                        new_tab._f2b1_ = _f2b1_;
                        new_tab._f2b2_ = _f2b2_;
                        new_tab._f2b3_ = path;
                        // This form closes only while _f2174_ is false. StopsChanged sets it when
                        // the page division really changed, which keeps such a form open.
                        if(_f288_._f2174_ == false)
                            this.Close();
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads the circuit behind a selected string-tagged node, either from the archive named by
        /// the tree's Tag or from disk. It merges a same-named .CIRC circuit and applies
        /// translations and RTF text. Then every component goes through fixed position and colour
        /// corrections before all views redraw. Any exception escaping the inner catches ends the
        /// handler at the outer catch.
        /// </summary>
        private void _f60a_(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Events for nodes other than the tree's current SelectedNode are ignored, as are
                // nodes without a string tag.
                if ((e.Node.Tag is string) && (e.Node == treeViewDida.SelectedNode))
                {
                    string path = (string)e.Node.Tag;
                    // Reselecting the already loaded file does nothing while _f203a_ is not None.
                    if (path == _f288_.file_name && _f288_._f203a_ != GalriVia.FTCircuit._f2039_.None) return;
                    // Switching to another file goes ahead only if ParentWnd._f13e7_ returns true.
                    // Otherwise the selection jumps back to the node of the current file and
                    // nothing loads.
                    if(path != _f288_.file_name && !ParentWnd._f13e7_(null, _f288_))
                    {
                        var tn = Didactic._f326d_(treeViewDida.Nodes, _f288_.file_name);
                        if (tn != null)
                            treeViewDida.SelectedNode = tn;
                        return;
                    }
                    // Same path with its extension replaced. For example, x\p4_a.bin becomes
                    // x\p4_a.CIRC.
                    string path2 = System.IO.Path.ChangeExtension(path, "CIRC");
                    string packed_path = (string)treeViewDida.Tag;

                    // A null Tag or an archive key that is not in PackedDidaBinary sends loading
                    // to the disk branch further down.
                    if (packed_path != null && ParentWnd.PackedDidaBinary.ContainsKey(packed_path))
                    {
                        GalriVia._c1bb_ packed_base = ParentWnd.PackedDidaBinary[packed_path];

                        if (packed_base.Contains(path))
                        {
                            byte[] cb = packed_base._f3160_(path);
                            using (var ms = new System.IO.MemoryStream(cb))
                            {
                                // Builds the circuit from the entry bytes. The archive is passed
                                // as the third argument unless SharedResources._f112b_ is set, in
                                // which case null is passed.
                                _f288_ = new GalriVia.FTCircuit(ms, this.ParentWnd._f809_, GalriVia.SharedResources._f112b_ ? null : packed_base);
                                // file_name is set to the tree path so the equality tests at the
                                // top of this handler match on later selections.
                                _f288_.file_name = path;
                                _f288_._f2024_ = false;
                                // Only files whose name starts with p4_, in any case, and whose
                                // _f261b_ is exactly Mode_Directed gain WBT_NOSIM. Any extra bit
                                // set in _f261b_ prevents it.
                                if (System.IO.Path.GetFileNameWithoutExtension(path).ToLower().StartsWith("p4_") && _f288_._f1ba5_._f261b_ == GalriVia._f2616_.Mode_Directed)
                                    _f288_._f1ba5_._f261b_ |= GalriVia._f2616_.WBT_NOSIM;
                                string smallpath = "", mediumpath = "";
                                List<string[]> smallmap = null, mediummap = null;
                                try
                                {
                                    // Builds the small key from the archive key plus the first
                                    // word of the description, with backslashes turned into
                                    // colons. For example, packed_path A\B and description "C
                                    // text" give A:B:C.
                                    smallpath = System.IO.Path.Combine(packed_path, _f288_.description.Split(" \t".ToCharArray())[0]).Replace('\\', ':');
                                    string[] smallpathsplit = smallpath.Split(":".ToCharArray());
                                    // A three-part key also yields a medium key that drops the
                                    // middle part. For example, A:B:C gives A:C.
                                    if(smallpathsplit.Length == 3)
                                        mediumpath = smallpathsplit[0] + ":" + smallpathsplit[2];
                                }
                                catch { smallpath = mediumpath = ""; }
                                // A key that is missing leaves its map null, and that map is
                                // skipped in the text pass.
                                if (Didactic.NewTextDesignationMapping.ContainsKey(smallpath))
                                    smallmap = Didactic.NewTextDesignationMapping[smallpath];
                                if (Didactic.NewTextDesignationMapping.ContainsKey(mediumpath))
                                    mediummap = Didactic.NewTextDesignationMapping[mediumpath];
                                // Per-component pass. Bitmap layers that link into \dida\ are
                                // pointed at real files on disk, and flagged text boxes get the
                                // designation replacements.
                                foreach (GalriVia.FTComponent ftc in _f288_.Components)
                                {
                                    if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap)
                                    {
                                        // The layer item list is rebuilt in gss, but it is written
                                        // back only when at least one item was relinked.
                                        List<GalriVia.FTComponent.ComponentGraphics._c12c_._s23_> gss = new List<GalriVia.FTComponent.ComponentGraphics._c12c_._s23_>();
                                        bool changed = false;
                                        foreach (GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ l in ftc.GraphProps.Layers[0]._f28a7_)
                                        {
                                            // Only items with _f90f_ set and an image_link
                                            // starting with \dida\, in any case, are relinked.
                                            // Every other item is copied through unchanged.
                                            if (l._f90f_ && l.image_link.ToLower().StartsWith("\\dida\\"))
                                            {
                                                GalriVia.FTComponent.ComponentGraphics._c12c_._s23_ gs = new GalriVia.FTComponent.ComponentGraphics._c12c_._s23_();
                                                // First candidate is the image file name beside the
                                                // archive's _f3158_ file. The parent folder of that
                                                // directory is tried next.
                                                string file_path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(packed_base._f3158_), System.IO.Path.GetFileName(l.image_link));
                                                if (!System.IO.File.Exists(file_path))
                                                {
                                                    string parentDir = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(file_path), ".."));
                                                    file_path = System.IO.Path.Combine(parentDir, System.IO.Path.GetFileName(l.image_link));
                                                }
                                                // Each test below runs only while the file is still
                                                // missing. The order is the HKLM root for base1
                                                // joined with packed_path, then with dida plus
                                                // packed_path, then base1, then dida plus base1. The
                                                // same four are then tried under the HKCU root. If
                                                // no file is found and no HKCU root is set, the user
                                                // picks a folder and the tests run again.
                                                while (true)
                                                {
                                                    try
                                                    {
                                                        // base1 is the archive key up to its first
                                                        // backslash. A key without one makes Substring
                                                        // throw, which skips all eight tests.
                                                        string base1 = packed_path.Substring(0, packed_path.IndexOf('\\'));
                                                        if (!System.IO.File.Exists(file_path) && GalriVia.SharedResources.dida_net_HKLM_path.ContainsKey(base1))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKLM_path[base1];
                                                            file_path = System.IO.Path.Combine(qq, packed_path);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && GalriVia.SharedResources.dida_net_HKLM_path.ContainsKey(base1))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKLM_path[base1];
                                                            file_path = System.IO.Path.Combine(qq, "dida");
                                                            file_path = System.IO.Path.Combine(file_path, packed_path);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && GalriVia.SharedResources.dida_net_HKLM_path.ContainsKey(base1))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKLM_path[base1];
                                                            file_path = System.IO.Path.Combine(qq, base1);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && GalriVia.SharedResources.dida_net_HKLM_path.ContainsKey(base1))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKLM_path[base1];
                                                            file_path = System.IO.Path.Combine(qq, "dida");
                                                            file_path = System.IO.Path.Combine(file_path, base1);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && !String.IsNullOrEmpty(GalriVia.SharedResources.dida_net_HKCU_path))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKCU_path;
                                                            file_path = System.IO.Path.Combine(qq, packed_path);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && !String.IsNullOrEmpty(GalriVia.SharedResources.dida_net_HKCU_path))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKCU_path;
                                                            file_path = System.IO.Path.Combine(qq, "dida");
                                                            file_path = System.IO.Path.Combine(file_path, packed_path);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && !String.IsNullOrEmpty(GalriVia.SharedResources.dida_net_HKCU_path))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKCU_path;
                                                            file_path = System.IO.Path.Combine(qq, base1);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                        if (!System.IO.File.Exists(file_path) && !String.IsNullOrEmpty(GalriVia.SharedResources.dida_net_HKCU_path))
                                                        {
                                                            string qq = GalriVia.SharedResources.dida_net_HKCU_path;
                                                            file_path = System.IO.Path.Combine(qq, "dida");
                                                            file_path = System.IO.Path.Combine(file_path, base1);
                                                            file_path = System.IO.Path.Combine(file_path, System.IO.Path.GetFileName(l.image_link));
                                                        }
                                                    }
                                                    catch { }
                                                    // The loop ends once a file exists or an HKCU root
                                                    // is set. After one folder choice the root is set,
                                                    // so the retry is the last pass, and later images
                                                    // never prompt again.
                                                    if (System.IO.File.Exists(file_path) || !String.IsNullOrEmpty(GalriVia.SharedResources.dida_net_HKCU_path))
                                                        break;
                                                    System.Windows.Forms.FolderBrowserDialog fb3 = new System.Windows.Forms.FolderBrowserDialog();
                                                    fb3.ShowNewFolderButton = false;
                                                    // Cancelling the dialog stops the search for this
                                                    // image.
                                                    if (fb3.ShowDialog() != DialogResult.OK)
                                                        break;
                                                    // The chosen folder is written to both the shared
                                                    // HKCU path and the parent's _f1154_ before the loop
                                                    // retries.
                                                    GalriVia.SharedResources.dida_net_HKCU_path = ParentWnd._f11e2_._f1154_ = fb3.SelectedPath;
                                                }
                                                // An item whose file was never found is added
                                                // neither in new nor in old form. If another item in
                                                // the same layer was relinked, the missing one drops
                                                // out of the rewritten list.
                                                if (System.IO.File.Exists(file_path))
                                                {
                                                    // The replacement keeps the old item's position (x1,
                                                    // y1) and size (w, h).
                                                    gs._f27ca_(file_path, new GalriVia.PointD(l.x1, l.y1),
                                                        new GalriVia._s19_(l.w, l.h), true);
                                                    gss.Add(gs);
                                                    changed = true;
                                                }
                                            }
                                            else
                                                gss.Add(l);
                                        }
                                        if (changed)
                                            ftc.GraphProps.Layers[0]._f28aa_(gss.ToArray());
                                    }
                                    else if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Text && !GalriVia.SharedResources._f112b_)
                                    {
                                        // Only the first string of the text box is rewritten. Each
                                        // pair replaces arr[0] with arr[1], and the small map runs
                                        // before the medium map, so the medium pairs see the small
                                        // pairs' results.
                                        if(ftc.GraphProps != null && ftc.GraphProps.text_box != null && ftc.GraphProps.text_box._f2786_)
                                        {
                                            if (smallmap != null)
                                            {
                                                foreach (string[] arr in smallmap)
                                                    ftc.GraphProps.text_box._f2230_[0] = ftc.GraphProps.text_box._f2230_[0].Replace(arr[0], arr[1]);
                                            }
                                            if (mediummap != null)
                                            {
                                                foreach (string[] arr in mediummap)
                                                    ftc.GraphProps.text_box._f2230_[0] = ftc.GraphProps.text_box._f2230_[0].Replace(arr[0], arr[1]);
                                            }
                                        }
                                    }
                                }
                                try
                                {
                                    // The companion .CIRC entry is optional. Any failure while
                                    // merging it is swallowed, and the base circuit stays as
                                    // loaded.
                                    if (packed_base.Contains(path2))
                                    {
                                        byte[] cb2 = packed_base._f3160_(path2);
                                        GalriVia.FTCircuit circ2 = null;
                                        GalriVia._c1eb_ fl2 = new GalriVia._c1eb_(ParentWnd._f809_);
                                        using (var ms_circ = new System.IO.MemoryStream(cb2))
                                        {
                                            try
                                            {
                                                // The bytes are read first as gzip. GZipStream
                                                // disposes ms_circ when it closes, so the plain
                                                // retry below needs a fresh stream over cb2.
                                                using (var gzs = new System.IO.Compression.GZipStream(ms_circ, System.IO.Compression.CompressionMode.Decompress, false))
                                                    if (fl2._f3740_(gzs))
                                                        circ2 = fl2._f384a_((string)null, (string)null);
                                            }
                                            catch { }
                                        }
                                        // Runs when the gzip read failed or produced no circuit.
                                        // The same bytes are then read uncompressed.
                                        if(circ2 == null)
                                        {
                                            using (var ms_circ2 = new System.IO.MemoryStream(cb2))
                                                if (fl2._f3740_(ms_circ2))
                                                    circ2 = fl2._f384a_((string)null, (string)null);
                                        }
                                        if (circ2 != null)
                                        {
                                            GalriVia.RectangleD extext = circ2.GetRealExtent();
                                            // A companion whose top lies above 80 is shifted down
                                            // so its top sits at 80. For example, a top of 30
                                            // shifts every component by 50.
                                            if (extext.Top < 80)
                                                GalriVia.FTCircuit._f5a4_(circ2.Components, new GalriVia.PointD(0, 80 - extext.Top));
                                            // The companion's components are appended to the
                                            // loaded circuit. The extent taken next covers both
                                            // sets.
                                            _f288_.Components.AddRange(circ2.Components);
                                            GalriVia.RectangleD ext = _f288_.GetRealExtent();
                                            // _f140f_ is filled in only when it is below 1. The
                                            // value is the right edge (Width + Left) converted by
                                            // _f3003_ for Unit_mm and doubled.
                                            if (_f288_._f1ba5_._f140f_ < 1)
                                                _f288_._f1ba5_._f140f_ = GalriVia.FTConvert._f3003_(ext.Width + ext.Left, GalriVia.FTUnitLength.Unit_mm) * 2;
                                            // _f2618_ is always recomputed from the bottom edge
                                            // (Height + Top), using the same conversion and
                                            // doubling.
                                            _f288_._f1ba5_._f2618_ = GalriVia.FTConvert._f3003_(ext.Height + ext.Top, GalriVia.FTUnitLength.Unit_mm) * 2;
                                            _f288_._f2024_ = circ2._f2024_;
                                            // _f2033_ is cloned so the merged circuit does not
                                            // share that object with circ2.
                                            _f288_._f2033_ = circ2._f2033_.Clone();
                                            _f288_._f201a_ = circ2._f201a_;
                                        }
                                    }
                                }
                                catch { }
                                // trans.txt is looked up inside the archive, in the same folder as
                                // the lesson entry.
                                string translations_txt = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "trans.txt");
                                Dictionary<string, string> strmap = new Dictionary<string, string>();
                                if (packed_base.Contains(translations_txt))
                                {
                                    byte[] cb2 = packed_base._f3160_(translations_txt);
                                    // Splitting on CR and LF separately, with empty entries
                                    // removed, means CRLF endings leave no blank lines.
                                    string[] strs = Encoding.UTF8.GetString(cb2).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                                    // Bytes 239, 187 are the start of a UTF-8 byte order mark.
                                    // GetString keeps the mark as a leading character, so it is
                                    // cut from the first line. A file shorter than two bytes
                                    // throws here, and the outer catch ends the handler.
                                    if (cb2[0] == 239 && cb2[1] == 187)
                                        strs[0] = strs[0].Substring(1);
                                    foreach (string s in strs)
                                    {
                                        // Only lines with exactly one tab become pairs. A repeated
                                        // key keeps its last value.
                                        string[] split = s.Split('\t');
                                        if (split.Length == 2)
                                            strmap[split[0]] = split[1];
                                    }
                                }
                                // The description is replaced only when its full text is a key in
                                // the map.
                                if (!string.IsNullOrEmpty(_f288_.description) && strmap.ContainsKey(_f288_.description))
                                    _f288_.description = strmap[_f288_.description];
                                foreach (GalriVia.FTComponent ftc in _f288_.Components)
                                {
                                    try
                                    {
                                        if (ftc.GraphProps != null && null != ftc.GraphProps.text_box) if (ftc.GraphProps.text_box._f2786_ == true)
                                        {
                                            // The RTF entry name comes from the lesson stem plus
                                            // the truncated origin as four digits. For example,
                                            // a.x with origin (12.7, 305) looks for
                                            // a_y0305_x0012.rtf in the same folder.
                                            string rtfpath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileNameWithoutExtension(path)) + "_y" + ((int)ftc.GraphProps.origin.Y).ToString("0000") + "_x" + ((int)ftc.GraphProps.origin.X).ToString("0000") + ".rtf";
                                            if (packed_base.Contains(rtfpath))
                                            {
                                                byte[] fil = packed_base._f3160_(rtfpath);
                                                // Archive RTF bytes are decoded with
                                                // Encoding.Default, while trans.txt above uses
                                                // UTF-8.
                                                string[] tmp = Encoding.Default.GetString(fil).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                                // The lines are joined with spaces. The next
                                                // replacements remove the space left between a
                                                // closing brace and a following backslash or brace,
                                                // and drop that spacing control group, leaving one
                                                // string.
                                                string tmp2 = String.Join(" ", tmp);
                                                tmp2 = tmp2.Replace("} \\", "}\\");
                                                tmp2 = tmp2.Replace("} {", "}{");
                                                tmp2 = tmp2.Replace("\\sa200\\sl276\\slmult1", "");
                                                ftc.GraphProps.text_box._f2230_ = new string[] { tmp2 };
                                            }
                                        }
                                        else if (ftc.GraphProps.text_box._f2230_.Length > 0)
                                        {
                                            // The box lines are joined with | to form the lookup
                                            // key. The translation is split on | again, so the
                                            // line count can change.
                                            string combined = String.Join("|", ftc.GraphProps.text_box._f2230_);
                                            if (strmap.ContainsKey(combined))
                                            {
                                                int origlines = ftc.GraphProps.text_box._f2230_.Length;
                                                ftc.GraphProps.text_box._f2230_ = strmap[combined].Split('|');
                                                GalriVia.RectangleD bounds = ftc.GraphProps.text_box._f279a_(ftc.GraphProps.origin);
                                                // Width always follows the new text bounds. Height
                                                // is taken from the bounds only when the translation
                                                // has more lines than before. For example, 2 lines
                                                // becoming a|b|c grows the box.
                                                ftc.GraphProps.extent.Width = bounds.Width;
                                                if (ftc.GraphProps.text_box._f2230_.Length > origlines)
                                                    ftc.GraphProps.extent.Height = bounds.Height;
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Disk branch. The circuit is read from the file path itself.
                        _f288_ = new GalriVia.FTCircuit(path, ParentWnd._f809_);
                        try
                        {
                            if (System.IO.File.Exists(path2))
                            {
                                // The disk companion is merged without the top-80 shift or the
                                // _f140f_ fill-in used in the archive branch. Only _f2618_ and the
                                // three copied properties follow it.
                                GalriVia.FTCircuit circ2 = ParentWnd._f13db_(path2);
                                if (circ2 != null)
                                {
                                    _f288_.Components.AddRange(circ2.Components);
                                    GalriVia.RectangleD ext = _f288_.GetRealExtent();

                                    _f288_._f1ba5_._f2618_ = GalriVia.FTConvert._f3003_(ext.Height + ext.Top, GalriVia.FTUnitLength.Unit_mm) * 2;
                                    _f288_._f2024_ = circ2._f2024_;
                                    _f288_._f2033_ = circ2._f2033_.Clone();
                                    _f288_._f201a_ = circ2._f201a_;
                                }
                            }
                        }
                        catch { }
                        try
                        {
                            string translations_txt = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "trans.txt");
                            Dictionary<string, string> strmap = new Dictionary<string, string>();
                            // File.ReadAllLines detects a byte order mark, so no manual trimming
                            // is done here.
                            if (System.IO.File.Exists(translations_txt))
                            {
                                string[] strs = System.IO.File.ReadAllLines(translations_txt);
                                foreach (string s in strs)
                                {
                                    string[] split = s.Split('\t');
                                    if (split.Length == 2)
                                        strmap[split[0]] = split[1];
                                }
                            }
                            // Same RTF and translation rules as the archive branch, with files
                            // read from disk beside the lesson.
                            foreach (GalriVia.FTComponent ftc in _f288_.Components)
                            {
                                try
                                {
                                    if (ftc.GraphProps != null && null != ftc.GraphProps.text_box) if (ftc.GraphProps.text_box._f2786_ == true)
                                    {
                                        string rtfpath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), System.IO.Path.GetFileNameWithoutExtension(path)) + "_y" + ((int)ftc.GraphProps.origin.Y).ToString("0000") + "_x" + ((int)ftc.GraphProps.origin.X).ToString("0000") + ".rtf";
                                        if (System.IO.File.Exists(rtfpath))
                                        {
                                            string[] tmp = System.IO.File.ReadAllLines(rtfpath);
                                            string tmp2 = String.Join(" ", tmp);
                                            tmp2 = tmp2.Replace("} \\", "}\\");
                                            tmp2 = tmp2.Replace("} {", "}{");
                                            tmp2 = tmp2.Replace("\\sa200\\sl276\\slmult1", "");
                                            ftc.GraphProps.text_box._f2230_ = new string[] { tmp2 };
                                        }
                                    }
                                    else if (ftc.GraphProps.text_box._f2230_.Length > 0)
                                    {
                                        string combined = String.Join("|", ftc.GraphProps.text_box._f2230_);
                                        if (strmap.ContainsKey(combined))
                                        {
                                            int origlines = ftc.GraphProps.text_box._f2230_.Length;
                                            ftc.GraphProps.text_box._f2230_ = strmap[combined].Split('|');
                                            GalriVia.RectangleD bounds = ftc.GraphProps.text_box._f279a_(ftc.GraphProps.origin);
                                            ftc.GraphProps.extent.Width = bounds.Width;
                                            if (ftc.GraphProps.text_box._f2230_.Length > origlines)
                                                ftc.GraphProps.extent.Height = bounds.Height;
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    // Gathers small header labels. Each must have a text box, origin Y below 50,
                    // positive snap_left, a clear _f2786_, box height below 12 and the NoZoom
                    // flag.
                    List<GalriVia.FTComponent> sw = new List<GalriVia.FTComponent>();
                    try
                    {
                        foreach (GalriVia.FTComponent ftc in _f288_.Components)
                            if (ftc.GraphProps != null && ftc.GraphProps.text_box != null
                            && ftc.GraphProps.origin.Y < 50 && ftc.GraphProps.snap_left > 0 && !ftc.GraphProps.text_box._f2786_ && ftc.GraphProps.text_box.height < 12 && (ftc.GraphProps._f2747_ & GalriVia.FTComponent.ComponentGraphics._f273c_.NoZoom) == GalriVia.FTComponent.ComponentGraphics._f273c_.NoZoom)
                                sw.Add(ftc);
                        // Two or more such labels are sorted with _c1d_ and laid end to end from
                        // the first one's X, one unit apart. For example, X 100.6 with widths 40
                        // and 30 places them at 100 and 141.
                        if (sw.Count > 1)
                        {
                            sw.Sort(new _c17_._c1d_());
                            double pen = sw[0].GraphProps.origin.X;
                            foreach (GalriVia.FTComponent ftc in sw)
                            {
                                int bnji;
                                // X is truncated to a whole number and mirrored into snap_left.
                                // pen keeps its fraction, so rounding does not build up across
                                // labels.
                                ftc.GraphProps.origin.X = (double)(bnji = (int)pen);
                                ftc.GraphProps.snap_left = bnji;
                                pen += ftc.GraphProps.extent.Width + 1;
                            }
                        }
                    } catch { }
                    // The first pass below picks out one wide shape and the left and right edges
                    // of a title line for the second pass.
                    GalriVia.FTComponent cyan_filled = null;
                    double ext_right = 0, ext_left = 0;
                    foreach (GalriVia.FTComponent ftc in _f288_.Components)
                    {
                        // Every component moves up 62 units before the position tests below, so
                        // the Y thresholds apply to the shifted positions.
                        ftc.GraphProps.origin.Y -= 62;
                        if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap && ftc.GraphProps.snap_left < 0)
                            ftc.GraphProps._f2746_ = GalriVia.FTComponent.ComponentGraphics.ZLocation.Background;
                        // Bitmaps right of X 1000 and taller than 500 are pinned at (1050, 0).
                        if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap && ftc.GraphProps.origin.X > 1000 && ftc.GraphProps.extent.Height > 500)
                        {
                            ftc.GraphProps.origin.X = 1050;
                            ftc.GraphProps.origin.Y = 0;
                        }
                        // The last _e135_ shape that starts above Y 200 and is wider than 800 is
                        // kept, so it can be removed further down.
                        if (ftc._f26c6_ == GalriVia.FTObject.ObjectType._e135_ && ftc.GraphProps.origin.Y < 200 && ftc.GraphProps.extent.Width > 800)
                            cyan_filled = ftc;
                        // The last black text between Y 40 and 50 sets ext_left and ext_right,
                        // with the right edge truncated. With no match, both stay 0.
                        if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Text && ftc.GraphProps.text_box != null && ftc.GraphProps.origin.Y > 40 && ftc.GraphProps.origin.Y < 50 && GalriVia.FTCompare._f2fe3_(ftc.GraphProps.text_box.color, Color.Black))
                        {
                            ext_right = (int)(ftc.GraphProps.origin.X + ftc.GraphProps.extent.Width);
                            ext_left = ftc.GraphProps.origin.X;
                        }
                        // Shapes whose first layer item has a cyan _f20c7_ get fixed colours, move
                        // to the background and become Static. The [0] index needs at least one
                        // layer item, and a throw here ends the handler before the redraw steps.
                        if(ftc._f26c6_ == GalriVia.FTObject.ObjectType._e135_ && GalriVia.FTCompare._f2fe3_(ftc.GraphProps.Layers[0]._f28a7_[0]._f20c7_, Color.Cyan)) {
                            ftc.GraphProps.Layers[0]._f28a7_[0]._f20c7_ = Color.FromArgb(242, 242, 242);
                            ftc.GraphProps.Layers[0]._f28a7_[0]._f2503_ = Color.FromArgb(157, 195, 230);
                            ftc.GraphProps._f2746_ = GalriVia.FTComponent.ComponentGraphics.ZLocation.Background;
                            ftc.GraphProps._f2747_ |= GalriVia.FTComponent.ComponentGraphics._f273c_.Static;
                        }
                    }

                    foreach (GalriVia.FTComponent ftc in _f288_.Components)
                    {
                        // Narrow, tall bitmaps (width under 20, height over 20) right of ext_left
                        // minus 5 are placed just after the title. Math.Round rounds halves to
                        // even, so ext_right 203 gives 205/2 = 102.5, then 102, then 204 + 1 = 205
                        // at Y 28.
                        if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Bitmap && ftc.GraphProps.extent.Width < 20 && ftc.GraphProps.extent.Height > 20 && ftc.GraphProps.origin.X > ext_left - 5)
                        {
                            ftc.GraphProps.origin.X = (Math.Round((ext_right + 2) / 2.0) * 2.0) + 1;
                            ftc.GraphProps.origin.Y = 28;
                        }
                        // Cyan text right of ext_left goes to the same even-rounded edge plus 10,
                        // for example 214 for ext_right 203, and takes a fixed blue.
                        if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Text && ftc.GraphProps.text_box != null && ftc.GraphProps.origin.X > ext_left
                            && GalriVia.FTCompare._f2fe3_(ftc.GraphProps.text_box.color, Color.Cyan))
                        {
                            ftc.GraphProps.origin.X = (Math.Round((ext_right + 2) / 2.0) * 2.0) + 10;
                            ftc.GraphProps.text_box.color = Color.FromArgb(0, 176, 240);
                        }
                    }
                    // When a wide shape was found, it is removed and WBT_DARK_BACKGROUND is set.
                    // Black or navy labels below Y 30 turn white.
                    if (cyan_filled != null)
                    {
                        _f288_.Components.Remove(cyan_filled);
                        _f288_._f1ba5_._f261b_ |= GalriVia._f2616_.WBT_DARK_BACKGROUND;
                        foreach (GalriVia.FTComponent ftc in _f288_.Components) // convert labels
                            if (ftc._f26c6_ == GalriVia.FTObject.ObjectType.Text && null != ftc.GraphProps.text_box && ftc.GraphProps.origin.Y > 30)
                                if ((GalriVia.FTCompare._f2fe3_(ftc.GraphProps.text_box.color, Color.Black))
                                    || (GalriVia.FTCompare._f2fe3_(ftc.GraphProps.text_box.color, Color.Navy)))
                                        ftc.GraphProps.text_box.color = Color.White;
                    }
                    // Redraw order: _f315_ with the current zoom and a new PointD, then _f4e7_,
                    // then every view with a true argument. Next the two side views are
                    // invalidated, the second one is painted at once through Update, and the
                    // parent is notified last.
                    _f315_(zoom, new GalriVia.PointD());
                    _f4e7_(null);
                    InvalidateAllViews(true);
                    if(_f2e8_ != null)
                        _f2e8_.Invalidate();
                    if(_f2e9_ != null)
                    {
                        _f2e9_.Invalidate();
                        _f2e9_.Update();
                    }
                    ParentWnd._f121a_();
                }
            }
            catch { }
        }

        /// <summary>
        /// Invalidates whichever of the two side views exists. Any exception is swallowed.
        /// </summary>
        private void _f620_(object sender, EventArgs e)
        {
            try
            {
                if (_f2e8_ != null)
                    _f2e8_.Invalidate();
                if (_f2e9_ != null)
                    _f2e9_.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Moves a tagged TrackBar's frame into FlashProperty_FrameNum only when the two differ by
        /// more than 2. For example, frame 10 ignores a bar value of 12 but takes 13.
        /// </summary>
        private void _f621_(object sender, EventArgs e)
        {
            try
            {
                if (sender is TrackBar)
                {
                    TrackBar tb = (TrackBar)sender;
                    if (tb.Tag is Didactic._c31_)
                    {
                        Didactic._c31_ wz = (Didactic._c31_)tb.Tag;
                        if (wz._fbc6_ != null && Math.Abs(wz._fbc6_.FlashProperty_FrameNum - tb.Value) > 2)
                            wz._fbc6_.FlashProperty_FrameNum = tb.Value;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Lightens the splitter on one event. The handler below restores the plain Control colour.
        /// </summary>
        private void _f623_(object sender, EventArgs e)
        {
            Splitter.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
        }

        private void _f624_(object sender, EventArgs e)
        {
            Splitter.BackColor = Color.FromKnownColor(KnownColor.Control);
        }

        /// <summary>
        /// Clears the drag flag that _f628_ checks.
        /// </summary>
        private void _f625_(object sender, EventArgs e)
        {
            _f622_ = false;
        }

        /// <summary>
        /// A drag starts only while the tree is visible. The splitter darkens to show it.
        /// </summary>
        private void _f626_(object sender, MouseEventArgs e)
        {
            if (treeViewDida.Visible)
            {
                _f622_ = true;
                Splitter.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
            }
        }

        /// <summary>
        /// Ending the drag restores the lighter splitter colour and stops _f628_ from resizing.
        /// </summary>
        private void _f627_(object sender, MouseEventArgs e)
        {
            _f622_ = false;
            Splitter.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
        }

        /// <summary>
        /// While dragging, the panels resize by the pointer's offset from the splitter centre. For
        /// example, Left 300, Width 6 and X 310 give a diff of 7. Both panels must stay wider than
        /// 50. The tree panel moves and narrows by the same amount, so its right edge stays fixed.
        /// </summary>
        private void _f628_(object sender, MouseEventArgs e)
        {
            try
            {
                if(treeViewDida.Visible && _f622_)
                {
                    int diff = (e.X - Splitter.Left) - (Splitter.Width / 2);
                    if(DrawPanel.Width + diff > 50 && DidaTreeViewPanel.Width - diff > 50)
                    {
                        DrawPanel.Width += diff;
                        DidaTreeViewPanel.Left += diff;
                        DidaTreeViewPanel.Width -= diff;
                        // Repaints at once so the panels follow the pointer during the drag.
                        this.Update();
                    }
                }
            }
            catch { }
        }
    }
}
