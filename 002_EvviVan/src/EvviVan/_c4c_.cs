/*
 * Edits a presentation: a text file whose first line is a description and whose other lines are
 * file paths, kept in order. On Load, entries from each library in databases are gathered into a
 * flat list and a grouped tree, and the existing file is read with each path resolved against the
 * libraries and then against fallback folders. The user builds the ordered list by adding from the
 * tree, dropping files, removing entries and moving them up or down. A BackgroundWorker fills
 * preview bitmaps cached on each item, while selection shows previews on demand; both paths lock
 * the item. OK writes the lines back, asking for a file name when none is set or the write fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace EvviVan
{
	public class _c4c_ : Form
	{
        /// <summary>
        /// Path of the presentation being edited; when null or empty, OK asks for a name through a
        /// save dialog before writing.
        /// </summary>
        private string presentationFile;
        /// <summary>
        /// Created in Load from the knowledge base before the file is parsed, because GetTitle and
        /// GetPreviewBitmap both call it.
        /// </summary>
        private GalriVia._c1eb_ xml;
        private GalriVia._c166_ knowledgeBase;
        private List<GalriVia._c1bb_> databases;
        /// <summary>
        /// Set to the written path only after a successful save in buttonOK_Click; otherwise it
        /// keeps its default null.
        /// </summary>
        public string _fca2_;
        private _c86_ mainWindow;
        /// <summary>
        /// Only the items read from the file on Load; entries added later go into the list box
        /// alone. The worker pre-renders these items, and FormClosed disposes their previews.
        /// </summary>
        private List<PresentationItem> presentationItems = new List<PresentationItem>();
        /// <summary>
        /// Flat list of library entries headed by the user-file placeholder; the worker renders
        /// these after presentationItems.
        /// </summary>
        private List<PresentationItem> availableItems = new List<PresentationItem>();
        /// <summary>
        /// Items grouped by library folder; the "" key holds only the user-file placeholder, which
        /// becomes a single top-level tree node.
        /// </summary>
        private Dictionary<string, List<PresentationItem>> AllDomainTopicItems = new Dictionary<string, List<PresentationItem>>();
		private System.ComponentModel.IContainer components;
		public Button _f29_;
        public Button ButtonCancel;
        public Button ButtonOK;
        private Button buttonRemove;
        private Button buttonAdd;
        private PictureBox pictureBoxAvailable;
        private ListBox listBoxAvailable;
        private ListBox listBoxPresentation;
		private PictureBox pictureBoxPresentation;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPreview;
		private GroupBox groupBox1;
        private TextBox textBoxDescription;
        private ToolStrip toolStrip4;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButtonWiresRowsUp;
        private ToolStripButton toolStripButtonWiresRowsDown;
        private ToolStripSeparator toolStripSeparator1;
        private SplitContainer splitContainer;
        private TreeView treeViewAvailable;

		/// <summary>
		/// Only stores its arguments and prepares the controls; the lists are filled in the Load
		/// handler. The Contains check keeps the arrows from being added twice when the translated
		/// text already has them.
		/// </summary>
		public _c4c_(_c86_ mwnd, GalriVia._c166_ kb, List<GalriVia._c1bb_> bdb, string fileName)
		{
            InitializeComponent();
            GalriVia.SharedResources.TranslateControls(this);
            GalriVia.SharedResources.TranslateControls(toolStrip4.Items);

            GalriVia.SharedResources.ReplaceHelpButton(this, _f29_, new CancelEventHandler(HelpButtonClicked));
            if (!buttonAdd.Text.Contains("-->")) buttonAdd.Text = "--> " + buttonAdd.Text + " -->";
            
            mainWindow = mwnd;
            knowledgeBase = kb;
            databases = bdb;
            presentationFile = fileName;

            // Centres the move buttons vertically beside the split container; Resize repeats this
            // so they stay centred.
            toolStrip4.Top = splitContainer.Top + splitContainer.Height / 2 - toolStrip4.Height / 2;
		}

        /// <summary>
        /// One presentation entry: a path, an optional title and a lazily built preview. An empty
        /// path marks either the user-file placeholder or the blank entry that ends the
        /// presentation list.
        /// </summary>
        private class PresentationItem
        {
            public string file;
            public string title;
            public System.Drawing.Bitmap preview;

            public override string ToString()
            {
                // Without a title the path is shown, so the blank entry created with "" displays
                // as an empty row.
                if (title == null) return file;
                return title;
            }

            /// <summary>
            /// Leading separators are trimmed and the extension swapped, e.g. "\dida\pn\a.circ"
            /// becomes "dida\pn\a.bin". Any exception, such as a null path, yields null.
            /// </summary>
            public string BinFile
            {
                get
                {
                    try
                    {
                        return Path.ChangeExtension(this.file.TrimStart(Path.DirectorySeparatorChar), ".bin");
                    }
                    catch {}
                    return null;
                }
            }

            /// <summary>
            /// The path with its leading separators trimmed, e.g. "\dida\pn\a.circ" gives
            /// "dida\pn\a.circ"; null if that throws.
            /// </summary>
            public string RelativeFile
            {
                get
                {
                    try
                    {
                        return this.file.TrimStart(Path.DirectorySeparatorChar);
                    }
                    catch {}
                    return null;
                }
            }

            /// <summary>
            /// Tries the path as given, then beneath two shared folders, and returns the first
            /// existing candidate. Returns null when none exists, which GetPreviewBitmap uses to
            /// skip local rendering.
            /// </summary>
            public string LocalFile
            {
                get
                {
                    string name = this.file;
                    if (!File.Exists(name)) name = Path.Combine(GalriVia.SharedResources._f257c_, name.TrimStart(Path.DirectorySeparatorChar));
                    if (!File.Exists(name)) name = Path.Combine(GalriVia.SharedResources._f13e6_, name.TrimStart(Path.DirectorySeparatorChar));
                    if (File.Exists(name)) return name;
                    return null;
                }
            }

            public PresentationItem(string f, string t, Bitmap bmp)
            {
                file = f;
                title = t;
                preview = bmp;
            }
            /// <summary>
            /// Disposes a preview still held when the item is finalized; FormClosed clears the
            /// field first for the items it disposes.
            /// </summary>
            ~PresentationItem()
            {
                if (preview != null)
                {
                    preview.Dispose();
                    preview = null;
                }
            }
        }

        /// <summary>
        /// Builds both sides of the dialog. Everything runs inside one try with an empty catch, so
        /// a failure part way through leaves the lists partly filled and the preview worker not
        /// started.
        /// </summary>
        private void FormEditPresentation_Load(object sender, EventArgs e)
		{
            // Strips trailing dots from the caption.
            this.Text = this.Text.TrimEnd(".".ToCharArray());

            // Clears all collections so that a repeated Load starts from an empty state.
            listBoxAvailable.Items.Clear();
            treeViewAvailable.Nodes.Clear();
            presentationItems.Clear();
            availableItems.Clear();
            this.AllDomainTopicItems.Clear();

            try
            {
                // Two separate placeholder instances are made: one for the hidden flat list and
                // one for the tree. Adding a node whose item has an empty path opens a file dialog
                // instead.
                availableItems.Add(new PresentationItem("", GalriVia.SharedResources.TransProg("~UserFile") + "...", null));
                AllDomainTopicItems.Add("", new List<PresentationItem>( new PresentationItem[] { 
                    new PresentationItem("", GalriVia.SharedResources.TransProg("~UserFile") + "...", null) } ));
                // Maps each lower-cased entry path to the library that registered it. Resolving a
                // saved line later needs both the key and that same library to match.
                Dictionary<string, GalriVia._c1bb_> dbfile2bdb = new Dictionary<string, GalriVia._c1bb_>();
                foreach (GalriVia._c1bb_ bdb in databases)
                {
                    string[] array = Didactic._fbc2_(bdb._f3159_, bdb);
                    if (array != null && array.Length > 0)
                    {
                        foreach (string dbfile in array)
                        {
                            string thisdbfile = dbfile;
                            // The first library holding a lower-cased name keeps it; later
                            // duplicates are not added again.
                            if (!dbfile2bdb.ContainsKey(thisdbfile.ToLower())) dbfile2bdb.Add(thisdbfile.ToLower(), bdb);
                            string title = null;
                            // The title is read from the header of the entry's bytes. It stays
                            // null when there are no bytes or the header title is empty.
                            byte[] data = bdb._f3160_(thisdbfile);
                            if (data != null)
                            {
                                using (MemoryStream ms = new MemoryStream(data))
                                {
                                    GalriVia._c1a4_._s37_ info = GalriVia._c1a4_._f2eb1_(ms);
                                    if (!string.IsNullOrEmpty(info._f2eaf_)) title = info._f2eaf_;
                                }
                            }
                            // No preview yet; GetPreviewBitmap fills it on selection or from the
                            // worker.
                            Bitmap bmp = null;
                            PresentationItem item = new PresentationItem(thisdbfile, title, bmp);
                            availableItems.Add(item);

                            if (!AllDomainTopicItems.ContainsKey(bdb._f3159_)) AllDomainTopicItems.Add(bdb._f3159_, new List<PresentationItem>());
                            List<PresentationItem> list = AllDomainTopicItems[bdb._f3159_];
                            list.Add(item);
                        }
                    }
                }
                // listBoxAvailable is hidden but still filled. The tree nodes tag the same item
                // objects, so previews cached through either control serve both.
                listBoxAvailable.Items.AddRange(availableItems.ToArray());

                foreach (string bdbFolder in AllDomainTopicItems.Keys)
                {
                    if (string.IsNullOrEmpty(bdbFolder))
                    {
                        TreeNode tn = new TreeNode(AllDomainTopicItems[bdbFolder][0].title);
                        tn.Tag = AllDomainTopicItems[bdbFolder][0];
                        treeViewAvailable.Nodes.Add(tn);
                        continue;
                    }

                    // Default group name; the checks below may replace it.
                    string groupName = GalriVia.SharedResources.TransProg("~TechnologyPneumatics");
                    // Group name comes from substrings of the library folder: a separator and "hyd"
                    // gives hydraulics, a separator and "et" electrics, anything else pneumatics. The "et" check
                    // runs last and wins if both appear.
                    if (bdbFolder.Contains(Path.DirectorySeparatorChar + "hyd")) groupName = GalriVia.SharedResources.TransProg("~TechnologyHydraulics");
                    if (bdbFolder.Contains(Path.DirectorySeparatorChar + "et")) groupName = GalriVia.SharedResources.TransProg("~TechnologyElectricsElectronics");
                    TreeNode tnGroup = new TreeNode(groupName);
                    foreach (PresentationItem item in AllDomainTopicItems[bdbFolder])
                    {
                        TreeNode tn2 = new TreeNode(item.title);
                        tn2.Tag = item;
                        tnGroup.Nodes.Add(tn2);
                    }
                    treeViewAvailable.Nodes.Add(tnGroup);
                }

                // Must exist before the per-line parsing below, because GetTitle uses it.
                xml = new GalriVia._c1eb_(knowledgeBase);
				if (presentationFile != null && File.Exists(presentationFile))
				{
					string directoryName = Path.GetDirectoryName(presentationFile);
					
					// Read with Encoding.Default, the same encoding buttonOK_Click writes with.
					string[] lines = File.ReadAllLines(presentationFile, Encoding.Default);
					if (lines != null && lines.Length > 0)
					{
                        int num = 0;
                        foreach (string text in lines)
						{
							// The first line becomes the description and every later line one
							// entry, e.g. lines "Demo" and "\dida\pn\a.circ" give description
							// "Demo" and one entry.
							if (num++ < 1)
							{
								textBoxDescription.Text = text;
							}
							else
							{
								string text2 = text;
                                string file = null;
                                bool found_with_directory = false;
                                // Pass 0 puts the part of the library folder before "\dida\" in
                                // front of the line, e.g. folder "C:\L\dida\pn" with line
                                // "\dida\pn\a.circ" looks up "c:\l\dida\pn\a.circ". Passes 1 and 2
                                // only use libraries whose last folder name appears as "\name\" in
                                // the presentation path, and look up that folder plus the line's
                                // file name.
                                for (int zzz = 0; zzz < 3; zzz++)
                                {
                                    foreach (GalriVia._c1bb_ bdb in databases)
                                    {
                                        // A library folder without "\dida\" is skipped in pass 0
                                        // and only tried by file name in the later passes.
                                        int didaIndex = bdb._f3159_.LastIndexOf(@"\dida\");
                                        if (didaIndex < 0 && zzz == 0) continue;
                                        string startpath = didaIndex < 0 ? bdb._f3159_ : bdb._f3159_.Substring(0, didaIndex);
                                        string zieltext2 = (startpath + text).ToLower();
                                        if (zzz > 0)
                                        {
                                            if (!presentationFile.ToLower().Contains(@"\" + Path.GetFileName(bdb._f3159_).ToLower() + @"\")) continue;
                                            startpath = bdb._f3159_;
                                            zieltext2 = (startpath + @"\" + Path.GetFileName(text)).ToLower();
                                        }
                                        // The match must belong to the library that first
                                        // registered the key in dbfile2bdb, not merely exist.
                                        if (dbfile2bdb.ContainsKey(zieltext2) && dbfile2bdb[zieltext2] == bdb)
                                        {
                                            // The resolved path keeps the library's original case;
                                            // only the lookup key was lower-cased.
                                            text2 = zzz > 0 ? startpath + @"\" + Path.GetFileName(text) : startpath + text;
                                            byte[] data = bdb._f3160_(text2);
                                            // An entry counts as found only when the library
                                            // returns bytes; its header title becomes the display
                                            // title if present.
                                            if (data != null)
                                            {
                                                using (MemoryStream ms = new MemoryStream(data))
                                                {
                                                    GalriVia._c1a4_._s37_ info = GalriVia._c1a4_._f2eb1_(ms);
                                                    if (!string.IsNullOrEmpty(info._f2eaf_)) file = info._f2eaf_;
                                                }
                                                found_with_directory = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (found_with_directory) break;
                                }
                                // Fallback for unresolved lines: the raw line, then the line
                                // appended to two shared folders, then the line relative to the
                                // presentation's folder. If none exists, the last candidate is
                                // kept and the title stays null.
                                if (!found_with_directory && !found_with_directory)
								{
									if (!File.Exists(text2)) text2 = GalriVia.SharedResources._f257c_ + text;
									if (!File.Exists(text2)) text2 = GalriVia.SharedResources._f13e6_ + text;
									if (!File.Exists(text2)) text2 = Path.Combine(directoryName, text);
									if (File.Exists(text2)) file = GetTitle(text2);
								}

                                Bitmap bmp = null;
                                PresentationItem item = new PresentationItem(text2, file, bmp);
                                presentationItems.Add(item);
                                listBoxPresentation.Items.Add(item);
							}
						}
					}
				}
                // Blank entry that keeps the list ending in an empty row. Selecting it makes Add
                // append at the end, and UpdateControls and MoveSelectedItem exclude it.
                listBoxPresentation.Items.Add(new PresentationItem("", "", null));

                treeViewAvailable.SelectedNode = null;
                // Setting both indices raises SelectedIndexChanged, which shows the first previews
                // and sets the button states.
                listBoxAvailable.SelectedIndex = 0;
                listBoxPresentation.SelectedIndex = 0;
                // Starts only after both lists are complete, since DoWork iterates them on another
                // thread.
                backgroundWorkerPreview.RunWorkerAsync();
			}
            catch {}
		}

        /// <summary>
        /// Prefers the header title of the file. Otherwise it loads the circuit, or constructs one
        /// from the path, and uses its description when that is non-empty and the circuit has
        /// components. Failing that, the path itself is the title. Exceptions reach the caller.
        /// </summary>
        private string GetTitle(string fileName)
		{
			string text = null;
            GalriVia._c1a4_._s37_ info = GalriVia._c1a4_._f2eb1_(fileName);
            if (!string.IsNullOrEmpty(info._f2eaf_)) text = info._f2eaf_;
            else
            {
                GalriVia.FTCircuit circuit = xml._f384a_(fileName, GalriVia.SharedResources._f2595_);
                if (circuit == null) circuit = new GalriVia.FTCircuit(fileName, knowledgeBase);
                if (circuit != null && !string.IsNullOrEmpty(circuit.description) && circuit.Components.Count > 0)
                    text = circuit.description;
                else
                    text = fileName;
            }
			return text;
		}

        /// <summary>
        /// The last row is the blank entry, so it is excluded. With 3 entries plus the blank (Count
        /// 4), index 0 enables only Down and index 2 enables only Up. With a single entry (Count 2)
        /// both stay disabled.
        /// </summary>
        private void UpdateControls()
        {
            if (listBoxPresentation.SelectedIndex >= 0 && listBoxPresentation.SelectedIndex < listBoxPresentation.Items.Count - 1)
            {
                buttonRemove.Enabled = true;

                toolStripButtonWiresRowsUp.Enabled = listBoxPresentation.Items.Count > 2 && listBoxPresentation.SelectedIndex > 0;
                toolStripButtonWiresRowsDown.Enabled = listBoxPresentation.Items.Count > 2 && listBoxPresentation.SelectedIndex < listBoxPresentation.Items.Count - 2;
            }
            else
            {
                buttonRemove.Enabled = false;
                toolStripButtonWiresRowsUp.Enabled = false;
                toolStripButtonWiresRowsDown.Enabled = false;
            }
        }

        /// <summary>
        /// Shared by both list boxes; the sender decides which picture box receives the preview.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
            if (sender is ListBox)
            {
                ListBox lb = (ListBox)sender;
                PictureBox pb = lb == listBoxAvailable ? pictureBoxAvailable : pictureBoxPresentation;
                if (lb.SelectedItem != null && lb.SelectedItem is PresentationItem)
                {
                    PresentationItem item = (PresentationItem)lb.SelectedItem;
                    ShowPreview(pb, item);
                }
            }
            UpdateControls();
		}

        /// <summary>
        /// Any failure while building the preview clears the picture box instead of propagating.
        /// </summary>
        private void ShowPreview(PictureBox pb, PresentationItem item)
		{
			try
			{
                pb.Image = GetPreviewBitmap(pb.Size, item);
			}
			catch
			{
                pb.Image = null;
			}
		}

        /// <summary>
        /// Returns the cached preview or builds one in this order: a .bin image in the library that
        /// derives from the path's "\dida\" location; a .bin entry in any library; a rendering of a
        /// local file; and a rendering of the circuit bytes from a library using three passes.
        /// Locking the item keeps the UI thread and the worker from building the same preview at
        /// once. Returns null when nothing matches or anything throws.
        /// </summary>
        private Bitmap GetPreviewBitmap(Size size, PresentationItem item)
        {
            try
            {
                lock (item)
                {
                    if (item.preview != null) return item.preview;

                    if (item.BinFile != null)
                    {
                        foreach (GalriVia._c1bb_ bdb in databases)
                        {
                            string startpath = bdb._f3159_.Substring(0, bdb._f3159_.LastIndexOf(@"\dida\"));
                            string zieltext = startpath + @"\" + item.BinFile;
                            // Accepts only if the derived path lies directly in this library
                            // folder, e.g. folder "C:\L\dida\pn" and BinFile "dida\pn\a.bin" give
                            // "C:\L\dida\pn\a.bin" on both sides, compared ignoring case.
                            if (string.Compare(Path.Combine(bdb._f3159_, Path.GetFileName(item.BinFile)), zieltext, true) == 0)
                            {
                                if (bdb.Contains(zieltext)) return item.preview = bdb._ffd8_(zieltext);
                            }
                        }
                    }

                    foreach (GalriVia._c1bb_ bdb in databases)
                        if (bdb.Contains(item.BinFile))
                            return item.preview = bdb._ffd8_(item.BinFile);

                    if (item.LocalFile != null)
                    {
                        // Rendered at the picture box size passed in by the caller.
                        return item.preview = xml._f2cd8_(item.LocalFile, size.Width, size.Height);
                    }

                    // Pass 0 places the relative path under the part of the folder before
                    // "\dida\". Pass 1 tries the file name in libraries whose folder name appears
                    // in the item path. Pass 2 drops that condition and tries the file name in
                    // every library.
                    for (int zzz = 0; zzz < 3; zzz++)
                    {
                        foreach (GalriVia._c1bb_ bdb in databases)
                        {
                            string startpath = bdb._f3159_.Substring(0, bdb._f3159_.LastIndexOf(@"\dida\"));
                            string zieltext = startpath + @"\" + item.RelativeFile;
                            if (zzz > 0)
                            {
                                if (zzz == 1)
                                {
                                    if (!item.file.ToLower().Contains(@"\" + Path.GetFileName(bdb._f3159_).ToLower() + @"\")) continue;
                                }
                                startpath = bdb._f3159_;
                                zieltext = startpath + @"\" + Path.GetFileName(item.RelativeFile);
                            }
                            if (string.Compare(Path.Combine(bdb._f3159_, Path.GetFileName(item.RelativeFile)), zieltext, true) == 0)
                            {
                                if (bdb.Contains(zieltext))
                                {
                                    byte[] bytes = bdb._f3160_(item.RelativeFile);
                                    using (MemoryStream mem = new MemoryStream(bytes))
                                    {
                                        // The circuit is built from the entry bytes and rendered
                                        // at the requested size, and the bitmap is cached on the
                                        // item.
                                        GalriVia.FTCircuit circ = new GalriVia.FTCircuit(mem, knowledgeBase, null);
                                        return item.preview = circ.GetBitmap(size.Width, size.Height, 24);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Renders only for its side effect of caching on each item. Cancellation is checked before
        /// each item, so the item in progress still finishes.
        /// </summary>
        private void CreatePreviews(List<PresentationItem> Items, Size size, System.ComponentModel.DoWorkEventArgs e)
        {
            foreach (PresentationItem item in Items)
            {
                if (backgroundWorkerPreview.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                GetPreviewBitmap(size, item);
            }
        }

        /// <summary>
        /// Runs on the worker thread; presentation entries come first because they are visible, and
        /// available items follow unless cancelled. Exceptions are discarded.
        /// </summary>
        private void backgroundWorkerPreview_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                CreatePreviews(presentationItems, pictureBoxPresentation.Size, e);
                if (!e.Cancel) CreatePreviews(availableItems, pictureBoxAvailable.Size, e);
            }
            catch { }
        }

        private void backgroundWorkerPreview_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Only requests cancellation; CreatePreviews stops before its next item.
        /// </summary>
        private void FormEditPresentation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (backgroundWorkerPreview.IsBusy) backgroundWorkerPreview.CancelAsync();
            }
            catch { }
        }

        /// <summary>
        /// Adds the tree's selected item before the selected presentation row. The placeholder
        /// opens an open-file dialog and builds a new item from the chosen file. A library item is
        /// inserted as the same object, so it shares its cached preview.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
		{
            if (treeViewAvailable.SelectedNode != null && treeViewAvailable.SelectedNode.Tag is PresentationItem)
            {
                try
                {
                    PresentationItem item = (PresentationItem)treeViewAvailable.SelectedNode.Tag;
                    if (string.IsNullOrEmpty(item.file))
                    {
                        GalriVia._c1eb_ xml = new GalriVia._c1eb_(knowledgeBase);
                        GalriVia._c163_ ofd = new GalriVia._c163_(new GalriVia._c1eb_.GetBitmapFromFileDelegate(xml._f2cd8_), false);
                        ofd._f3124_ = GalriVia.Controls._f3130_.Bottom;
                        ofd._f3123_.AddExtension = true;
                        ofd._f3123_.InitialDirectory = GalriVia.SharedResources._f257d_;
                        ofd._f3123_.Filter = GalriVia.SharedResources.TransProg("~FileTypeCircuitFiles") + " (*.circ;*.ct)|*.circ;*.ct|" +
                            GalriVia.SharedResources.TransProg("~FileTypeDXFFiles") + " (*.dxf)|*.dxf|" +
                            GalriVia.SharedResources.TransProg("~FileTypeImageFiles") + "|*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png|" +
                            GalriVia.SharedResources.TransProg("~FileTypeProjectFiles") + " (*.prj)|*.prj|" +
                            GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                        DialogResult dialogResult = ofd.ShowDialog(this);
                        string name = ofd._f3123_.FileName;
                        ofd.Dispose();
                        if (dialogResult == DialogResult.OK)
                        {
                            string title = GetTitle(name);
                            item = new PresentationItem(name, title, null);
                        }
                        else item = null;
                    }
                    // Items added here are not put into presentationItems, so their previews are
                    // built on selection.
                    if (item != null)
                    {
                        // Locked so that a preview being built for the same item on the worker
                        // finishes first.
                        lock (item)
                        {
                            int selectedIndex = listBoxPresentation.SelectedIndex;
                            if (selectedIndex < 0) selectedIndex = 0;
                            listBoxPresentation.Items.Insert(selectedIndex, item);
                            // The inserted item sits at selectedIndex and the previous selection
                            // moves one down; selecting that next row keeps repeated Adds in
                            // order. E.g. [A, blank] with 1 selected becomes [A, X, blank] with
                            // the blank selected.
                            listBoxPresentation.SelectedIndex = selectedIndex;
                            listBoxPresentation.SelectedIndex = selectedIndex + 1;
                        }
                    }
                }
                catch { }
                UpdateControls();
            }
        }

        /// <summary>
        /// Reselecting the same index moves the selection to the following row, or to the blank
        /// entry. The button is disabled while the blank row is selected.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxPresentation.SelectedIndex >= 0)
            {
                int idx = listBoxPresentation.SelectedIndex;

                try
                {
                    listBoxPresentation.Items.RemoveAt(idx);
                    if (idx < listBoxPresentation.Items.Count) listBoxPresentation.SelectedIndex = idx;
                }
                catch { }

                UpdateControls();
            }
        }

        /// <summary>
        /// Delegates to buttonAdd_Click, which reads the tree's selection rather than this list
        /// box.
        /// </summary>
        private void listBoxAvailable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBoxAvailable.SelectedItem != null && listBoxAvailable.SelectedItem is PresentationItem) buttonAdd_Click(sender, e);
        }

        /// <summary>
        /// Counts up from 1 to the first name not yet on disk, e.g. with noname1.shw present it
        /// returns noname2.shw. Returns null if building or probing the path throws.
        /// </summary>
        private string GetUnusedFileName(string prefix, string dir)
        {
            try
            {
                int num = 1;
                while (true)
                {
                    string fileName = Path.Combine(dir, prefix + num.ToString() + ".shw");
                    if (!File.Exists(fileName)) return fileName;
                    num++;
                }
            }
            catch { }
            return null;
        }

		/// <summary>
		/// Loops until the file is written or the user cancels the save dialog. Entries with an
		/// empty path, such as the placeholder and the blank row, are not written.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
            while (true)
            {
                try
                {
                    List<string> lines = new List<string>();
                    lines.Add(textBoxDescription.Text);
                    foreach (PresentationItem item in listBoxPresentation.Items)
                        if (!string.IsNullOrEmpty(item.file))
                        {
                            bool found_with_directory = false;
                            // A file lying directly in a library folder is written from the
                            // folder's last "\dida\" on, e.g. "C:\L\dida\pn\a.circ" becomes
                            // "\dida\pn\a.circ". Pass 0 of Load resolves that form again, and each
                            // matching library adds its own line.
                            foreach (GalriVia._c1bb_ bdb in databases)
                                if (string.Compare(Path.Combine(bdb._f3159_, Path.GetFileName(item.file)), item.file, true) == 0)
                                {
                                    found_with_directory = true;
                                    lines.Add(bdb._f3159_.Substring(bdb._f3159_.LastIndexOf(Path.DirectorySeparatorChar + "dida" + Path.DirectorySeparatorChar)) + Path.DirectorySeparatorChar + Path.GetFileName(item.file));
                                }
                            if (!found_with_directory) lines.Add(item.file);
                        }
                    if (!string.IsNullOrEmpty(presentationFile))
                    {
                        // On success the button's OK DialogResult closes the form and _fca2_
                        // reports the written path.
                        File.WriteAllLines(presentationFile, lines.ToArray(), Encoding.Default);
                        _fca2_ = presentationFile;
                        return;
                    }
                }
                catch { }

                // Without a file name the dialog proposes the first unused "nonameN.shw" in the
                // folder the main window returns for ".SHW".
                if (string.IsNullOrEmpty(presentationFile)) presentationFile = GetUnusedFileName("noname", mainWindow._f130f_(".SHW"));
                GalriVia._c1eb_ xml = new GalriVia._c1eb_(knowledgeBase);
                GalriVia._c163_ dialogSaveFile = new GalriVia._c163_(new GalriVia._c1eb_.GetBitmapFromFileDelegate(xml._f2cd8_), true);
                dialogSaveFile._f3134_.FileName = presentationFile;
                dialogSaveFile._f3124_ = GalriVia.Controls._f3130_.Bottom;
                dialogSaveFile._f3134_.InitialDirectory = mainWindow._f130f_(".SHW");
                dialogSaveFile._f3134_.AddExtension = true;
                dialogSaveFile._f3134_.Filter = GalriVia.SharedResources.TransProg("~FileTypePresentationFiles") + " (*.shw)|*.shw|" +
                    GalriVia.SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                DialogResult dialogResult = dialogSaveFile.ShowDialog(this);
                string fileName = dialogSaveFile._f3134_.FileName;
                dialogSaveFile.Dispose();
                // Cancelling the save dialog leaves the loop, and the dialog stays open through
                // the DialogResult reset below.
                if (dialogResult != DialogResult.OK) break;

                // The chosen name is passed to the main window, then the loop retries the write
                // with it.
                mainWindow._f1310_(fileName);
                presentationFile = fileName;
            }

            // Overrides the OK result the button would otherwise apply, so the form does not
            // close.
            this.DialogResult = DialogResult.None;
		}

        /// <summary>
        /// The ScrollEventArgs only carries the direction: SmallIncrement moves down and
        /// SmallDecrement moves up. The blank row cannot move, and the target must stay before it.
        /// E.g. with Count 4, moving index 2 down gives 3, which is not less than 3, so nothing
        /// changes.
        /// </summary>
        private void MoveSelectedItem(object sender, ScrollEventArgs e)
        {
            if (listBoxPresentation.SelectedItem != null && listBoxPresentation.SelectedItem is PresentationItem)
            {
                try
                {
                    if (e.Type == ScrollEventType.SmallIncrement || e.Type == ScrollEventType.SmallDecrement)
                    {
                        PresentationItem item = (PresentationItem)listBoxPresentation.SelectedItem;
                        if (!string.IsNullOrEmpty(item.file) && listBoxPresentation.SelectedIndex >= 0)
                        {
                            int si1 = listBoxPresentation.SelectedIndex;
                            int offset = e.Type == ScrollEventType.SmallIncrement ? 1 : -1;
                            int si2 = si1 + offset;
                            if (si2 >= 0 && si2 < listBoxPresentation.Items.Count - 1)
                            {
                                listBoxPresentation.Items.RemoveAt(si1);
                                listBoxPresentation.Items.Insert(si2, item);
                                listBoxPresentation.SelectedIndex = si2;
                            }
                        }
                    }
                }
                catch { }
                UpdateControls();
            }
        }

        private void toolStripButtonWiresRowsUp_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(sender, new ScrollEventArgs(ScrollEventType.SmallDecrement, 0, 0));
        }

        private void toolStripButtonWiresRowsDown_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(sender, new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 0));
        }

        /// <summary>
        /// Keeps the move buttons centred on the split container after resizing.
        /// </summary>
        private void FormEditPresentation_Resize(object sender, EventArgs e)
        {
            toolStrip4.Top = splitContainer.Top + splitContainer.Height / 2 - toolStrip4.Height / 2;
        }

        /// <summary>
        /// Inserts dropped files, or the top-level files of dropped folders, at the selected row.
        /// Each goes in at the same index, so a drop of a then b at row 0 gives [b, a, ...]. The
        /// selection then moves to the row after the inserted block.
        /// </summary>
        private void listBoxPresentation_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    int si = listBoxPresentation.SelectedIndex;
                    if (si < 0) si = 0;
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    int num = 0;
                    foreach (string dropped in files) 
                    {
                        if (Directory.Exists(dropped))
                        {
                            string[] fn = Directory.GetFiles(dropped);
                            foreach (string fc in fn)
                            {
                                if (File.Exists(fc))
                                {
                                    string title = GetTitle(fc);
                                    PresentationItem item = new PresentationItem(fc, title, null);
                                    listBoxPresentation.Items.Insert(si, item);
                                    num++;
                                }
                            }
                        }
                        else if (File.Exists(dropped))
                        {
                            string title = GetTitle(dropped);
                            PresentationItem item = new PresentationItem(dropped, title, null);
                            listBoxPresentation.Items.Insert(si, item);
                            num++;
                        }
                    }
                    listBoxPresentation.SelectedIndex = si;
                    listBoxPresentation.SelectedIndex = si + num;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only file lists are accepted, and as a copy; any other data, or an exception, refuses
        /// the drop.
        /// </summary>
        private void listBoxPresentation_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
                else e.Effect = DragDropEffects.None;
            }
            catch { e.Effect = DragDropEffects.None; }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            GalriVia.SharedResources.OpenHelp(this, "dialog-edit-presentation");
        }

        /// <summary>
        /// Cancelling the event suppresses the default help handling so the same help page as the
        /// Help button opens.
        /// </summary>
        private void HelpButtonClicked(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            buttonHelp_Click(sender, new EventArgs());
        }

        /// <summary>
        /// Double-clicking a node with an item adds it; group nodes carry no Tag and are ignored.
        /// </summary>
        private void treeViewAvailable_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is PresentationItem) buttonAdd_Click(sender, e);
        }

        /// <summary>
        /// Group nodes carry no Tag, so selecting one leaves the preview unchanged but still
        /// updates the buttons.
        /// </summary>
        private void treeViewAvailable_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is PresentationItem)
            {
                PresentationItem item = (PresentationItem)e.Node.Tag;
                ShowPreview(pictureBoxAvailable, item);
            }
            UpdateControls();
        }

        /// <summary>
        /// Disposes the previews cached on both lists. The field is cleared before Dispose so the
        /// finalizer does not touch the same bitmap again.
        /// </summary>
        private void FormEditPresentation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                foreach (PresentationItem item in presentationItems)
                    if (item.preview != null)
                    {
                        System.Drawing.Bitmap dummy1 = item.preview;
                        item.preview = null;
                        dummy1.Dispose();
                    }
                foreach (PresentationItem item in availableItems)
                    if (item.preview != null)
                    {
                        System.Drawing.Bitmap dummy1 = item.preview;
                        item.preview = null;
                        dummy1.Dispose();
                    }
            }
            catch { }
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Vom Designer generierter Code

		/// <summary>
		/// Texts beginning with "~" use the key form that TransProg receives elsewhere in this
		/// class. The constructor passes the controls to TranslateControls after this method runs.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c4c_));
            this._f29_ = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxAvailable = new System.Windows.Forms.ListBox();
            this.listBoxPresentation = new System.Windows.Forms.ListBox();
            this.backgroundWorkerPreview = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonWiresRowsUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonWiresRowsDown = new System.Windows.Forms.ToolStripButton();
            this.pictureBoxPresentation = new System.Windows.Forms.PictureBox();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.pictureBoxAvailable = new System.Windows.Forms.PictureBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeViewAvailable = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvailable)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _f29_
            // 
            this._f29_.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._f29_.Location = new System.Drawing.Point(607, 459);
            this._f29_.Name = "_f29_";
            this._f29_.Size = new System.Drawing.Size(75, 23);
            this._f29_.TabIndex = 8;
            this._f29_.Text = "~ButtonHelp";
            this._f29_.UseVisualStyleBackColor = true;
            this._f29_.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(526, 459);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 7;
            this.ButtonCancel.Text = "~ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(445, 459);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 6;
            this.ButtonOK.Text = "~ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonAdd.Location = new System.Drawing.Point(256, 330);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(160, 23);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "~ButtonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxAvailable
            // 
            this.listBoxAvailable.FormattingEnabled = true;
            this.listBoxAvailable.HorizontalScrollbar = true;
            this.listBoxAvailable.Location = new System.Drawing.Point(12, 459);
            this.listBoxAvailable.Name = "listBoxAvailable";
            this.listBoxAvailable.Size = new System.Drawing.Size(317, 30);
            this.listBoxAvailable.TabIndex = 1;
            this.listBoxAvailable.Visible = false;
            this.listBoxAvailable.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBoxAvailable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxAvailable_MouseDoubleClick);
            // 
            // listBoxPresentation
            // 
            this.listBoxPresentation.AllowDrop = true;
            this.listBoxPresentation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPresentation.FormattingEnabled = true;
            this.listBoxPresentation.HorizontalScrollbar = true;
            this.listBoxPresentation.Location = new System.Drawing.Point(0, 0);
            this.listBoxPresentation.Name = "listBoxPresentation";
            this.listBoxPresentation.Size = new System.Drawing.Size(319, 215);
            this.listBoxPresentation.TabIndex = 2;
            this.listBoxPresentation.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBoxPresentation.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxPresentation_DragDrop);
            this.listBoxPresentation.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxPresentation_DragEnter);
            // 
            // backgroundWorkerPreview
            // 
            this.backgroundWorkerPreview.WorkerSupportsCancellation = true;
            this.backgroundWorkerPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPreview_DoWork);
            this.backgroundWorkerPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPreview_RunWorkerCompleted);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBoxDescription);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(648, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "~LabelDescription";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(6, 19);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(636, 20);
            this.textBoxDescription.TabIndex = 0;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripButtonWiresRowsUp,
            this.toolStripSeparator10,
            this.toolStripButtonWiresRowsDown});
            this.toolStrip4.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip4.Location = new System.Drawing.Point(661, 126);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip4.Size = new System.Drawing.Size(24, 60);
            this.toolStrip4.TabIndex = 16;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(22, 6);
            // 
            // toolStripButtonWiresRowsUp
            // 
            this.toolStripButtonWiresRowsUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWiresRowsUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWiresRowsUp.Image")));
            this.toolStripButtonWiresRowsUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWiresRowsUp.Name = "toolStripButtonWiresRowsUp";
            this.toolStripButtonWiresRowsUp.Size = new System.Drawing.Size(22, 20);
            this.toolStripButtonWiresRowsUp.Text = "~ButtonUp";
            this.toolStripButtonWiresRowsUp.Click += new System.EventHandler(this.toolStripButtonWiresRowsUp_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(22, 6);
            // 
            // toolStripButtonWiresRowsDown
            // 
            this.toolStripButtonWiresRowsDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonWiresRowsDown.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWiresRowsDown.Image")));
            this.toolStripButtonWiresRowsDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWiresRowsDown.Name = "toolStripButtonWiresRowsDown";
            this.toolStripButtonWiresRowsDown.Size = new System.Drawing.Size(22, 20);
            this.toolStripButtonWiresRowsDown.Text = "~ButtonDown";
            this.toolStripButtonWiresRowsDown.Click += new System.EventHandler(this.toolStripButtonWiresRowsDown_Click);
            // 
            // pictureBoxPresentation
            // 
            this.pictureBoxPresentation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxPresentation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPresentation.Location = new System.Drawing.Point(460, 294);
            this.pictureBoxPresentation.Margin = new System.Windows.Forms.Padding(6, 6, 3, 6);
            this.pictureBoxPresentation.Name = "pictureBoxPresentation";
            this.pictureBoxPresentation.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxPresentation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPresentation.TabIndex = 15;
            this.pictureBoxPresentation.TabStop = false;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonRemove.Image = global::EvviVan.Properties.Resources.delete;
            this.buttonRemove.Location = new System.Drawing.Point(284, 359);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(132, 23);
            this.buttonRemove.TabIndex = 4;
            this.buttonRemove.Text = "~ButtonRemove";
            this.buttonRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // pictureBoxAvailable
            // 
            this.pictureBoxAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxAvailable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxAvailable.Location = new System.Drawing.Point(12, 298);
            this.pictureBoxAvailable.Margin = new System.Windows.Forms.Padding(3, 6, 6, 6);
            this.pictureBoxAvailable.Name = "pictureBoxAvailable";
            this.pictureBoxAvailable.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxAvailable.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxAvailable.TabIndex = 9;
            this.pictureBoxAvailable.TabStop = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(12, 65);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeViewAvailable);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.listBoxPresentation);
            this.splitContainer.Size = new System.Drawing.Size(646, 215);
            this.splitContainer.SplitterDistance = 323;
            this.splitContainer.TabIndex = 17;
            // 
            // treeViewAvailable
            // 
            this.treeViewAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAvailable.HideSelection = false;
            this.treeViewAvailable.Location = new System.Drawing.Point(0, 0);
            this.treeViewAvailable.Name = "treeViewAvailable";
            this.treeViewAvailable.Size = new System.Drawing.Size(323, 215);
            this.treeViewAvailable.TabIndex = 18;
            this.treeViewAvailable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAvailable_AfterSelect);
            this.treeViewAvailable.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewAvailable_NodeMouseDoubleClick);
            // 
            // _c4c_
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(694, 494);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.listBoxAvailable);
            this.Controls.Add(this.toolStrip4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBoxPresentation);
            this.Controls.Add(this._f29_);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.pictureBoxAvailable);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(630, 434);
            this.Name = "_c4c_";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "~ButtonEditPresentation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditPresentation_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormEditPresentation_FormClosed);
            this.Load += new System.EventHandler(this.FormEditPresentation_Load);
            this.Resize += new System.EventHandler(this.FormEditPresentation_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvailable)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
