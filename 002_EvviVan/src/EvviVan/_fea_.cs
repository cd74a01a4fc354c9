/*
 * Shows .circ files from a set of folders as owner-drawn tiles, one ListView group per folder, and
 * caches each file's preview bitmap by full path. Setup scans the folders and rebuilds the list,
 * keeping selection by path and recording every listed path in _fe24_. On its first call it also
 * creates the FileSystemWatchers and starts a 500 ms timer. Watcher events mark the list or the
 * previews stale and timestamp the change. The timer acts only after a second with no new event,
 * then either rescans or just repaints. Selected paths are kept in _fe23_, which is refreshed
 * before ItemSelectionChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GalriVia;

namespace EvviVan
{
	/// <summary>
	/// ListView with double-buffered painting; notify messages with Msg 0x14 are not passed to the
	/// base handler.
	/// </summary>
	class FlickerFreeListView : ListView
	{
		public FlickerFreeListView ()
		{
			this.SetStyle (ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle (ControlStyles.EnableNotifyMessage, true);
		}
		protected override void OnNotifyMessage (Message m)
		{
			if (m.Msg != 0x14)
				base.OnNotifyMessage (m);
		}
	}

	public class _c58_ : UserControl
	{
		/// <summary>
		/// Folders from the last Setup call with a non-null list; a later null argument reuses
		/// them, so the first call must supply paths.
		/// </summary>
		string[] paths;
		GalriVia._c1eb_ xml;
		Dictionary<string,FileSystemWatcher> fwatchers;
		/// <summary>
		/// Keyed by full file path. The bitmaps are owned here and disposed when their entry is
		/// removed or the cache is cleared.
		/// </summary>
		Dictionary<string,Bitmap> preview_bmps = new Dictionary<string,Bitmap> ();
		/// <summary>
		/// changed asks for a full rescan after a .circ file is created, deleted or renamed.
		/// previewChanged asks only for a repaint after a cached file was written.
		/// </summary>
		bool changed;
		bool previewChanged;
		public bool IsRecursive;
		/// <summary>
		/// _fe23_ holds the selected file paths and _fe24_ every listed path; both start empty.
		/// </summary>
		public string[] _fe23_ = new string[0];
		public string[] _fe24_ = new string[0];
		/// <summary>
		/// Read by Setup only while no watcher dictionary exists yet.
		/// </summary>
		public bool WatchFolders = true;
		/// <summary>
		/// Time of the last watcher event, used by OnTimerTick to wait for one quiet second.
		/// </summary>
		DateTime lastChange = DateTime.Now;
		IContainer components;
		FlickerFreeListView previewListView;
		Timer refreshTimer;

		public _c58_ ()
		{
			this.InitializeComponent ();
		}

		/// <summary>
		/// The value is in unscaled units. Setting 128 at dpi_scale 1.5 stores 192 × 192, and the
		/// getter divides back to 128. Cached previews are dropped because they were rendered at
		/// the old tile size.
		/// </summary>
		public int TileSize {
			get {
				return (int)Math.Round (this.previewListView.TileSize.Height / (SharedResources.dpi_scale));
			}
			set {
				var new_size = (int)Math.Round (value * (SharedResources.dpi_scale));
				this.previewListView.TileSize = new Size (new_size, new_size);
				this.ClearPreviews ();
			}
		}

		public void _fe28_ ()
		{
			try {
				// stop watching folders
				foreach (var watcher in this.fwatchers.Values) {
					watcher.EnableRaisingEvents = false;
					watcher.Dispose ();
				}
				this.fwatchers.Clear ();

				// clear preview
				this.ClearPreviews ();
			} catch {
			}
		}

		/// <summary>
		/// Clear sits outside the try block, so the cache is emptied even if a Dispose throws.
		/// </summary>
		void ClearPreviews ()
		{
			try {
				foreach (var bmp in this.preview_bmps.Values)
					bmp.Dispose ();
			} catch {
			}
			this.preview_bmps.Clear ();
		}

		public event EventHandler<EventArgs> ItemDoubleClick;
		public event EventHandler<EventArgs> ItemSelectionChanged;

		/// <summary>
		/// A lookup of "~Folder" plus the upper-case folder name replaces the group title unless
		/// the result starts with "~". A "CIRC" folder with no such result uses the
		/// "~MenuItemSampleCircuits" text without its trailing dots. Subfolders are scanned with
		/// recursive set to false, so recursion goes one level deep. Any exception empties both
		/// lists, including entries collected from earlier folders.
		/// </summary>
		void CollectFolder (string path, List<ListViewGroup> groups, List<ListViewItem> items, bool recursive)
		{
			try {
				var folder_name = Path.GetFileName (path);
				var t = SharedResources.TransProg ("~Folder" + folder_name.ToUpper ());
				if (t.StartsWith ("~") && folder_name.ToUpper () == "CIRC")
					t = SharedResources.TransProg ("~MenuItemSampleCircuits").TrimEnd ('.');
				if (!t.StartsWith ("~"))
					folder_name = t;
				var group = new ListViewGroup (folder_name);
				groups.Add (group);
				var files = Directory.GetFiles (path, "*.circ");
				foreach (var fn in files) {
					var item = new ListViewItem (Path.GetFileNameWithoutExtension (fn), group);
					item.Tag = fn;
					item.ToolTipText = fn;
					items.Add (item);
				}
				if (recursive) {
					var dirs = Directory.GetDirectories (path);
					foreach (var dir in dirs)
						this.CollectFolder (dir, groups, items, false);
				}
			} catch {
				groups.Clear ();
				items.Clear ();
			}
		}

		/// <summary>
		/// kb is used only to create xml on the first call, which is why OnTimerTick can pass null.
		/// Both flags are reset before scanning, so events arriving during the scan mark the list
		/// stale again.
		/// </summary>
		public void Setup (GalriVia._c166_ kb, string[] p, bool recursive)
		{
			try {
				this.IsRecursive = recursive;
				if (this.xml == null)
					this.xml = new GalriVia._c1eb_ (kb);

				this.changed = false;
				this.previewChanged = false;
				if (p != null)
					this.paths = p;
				List<ListViewGroup> groups = new List<ListViewGroup> ();
				List<ListViewItem> items = new List<ListViewItem> ();
				foreach (var path in this.paths)
					this.CollectFolder (path, groups, items, recursive);

				// Selection is captured by path before Items.Clear discards it, then reapplied to
				// the matching new items.
				Dictionary<string,bool> selection = new Dictionary<string,bool> (this.previewListView.SelectedItems.Count);
				foreach (ListViewItem item in this.previewListView.SelectedItems)
					selection.Add ((string)item.Tag, true);

				this.previewListView.Groups.Clear ();
				this.previewListView.Items.Clear ();
				this.previewListView.Groups.AddRange (groups.ToArray ());
				this.previewListView.Items.AddRange (items.ToArray ());
				List<string> items2 = new List<string> (this.previewListView.Items.Count);
				foreach (ListViewItem item in this.previewListView.Items)
					items2.Add ((string)item.Tag);
				this._fe24_ = items2.ToArray ();
				// Each reselection raises ItemSelectionChanged; the UpdateSelection call at the
				// end still runs even if the try block failed.
				foreach (ListViewItem item in this.previewListView.Items)
					if (selection.ContainsKey ((string)item.Tag))
						item.Selected = true;

				if (this.WatchFolders && this.fwatchers == null) {
					this.fwatchers = new Dictionary<string,FileSystemWatcher> ();
					foreach (var path in this.paths)
						if (!this.fwatchers.ContainsKey (path)) {
							var watcher = new FileSystemWatcher (path);
							watcher.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite);
							watcher.IncludeSubdirectories = true;
							// With SynchronizingObject set to this control, watcher events are
							// raised on the UI thread, so the handler can touch the cache and
							// flags alongside painting and the timer.
							watcher.SynchronizingObject = this;
							watcher.Changed += new FileSystemEventHandler (this.OnFolderChanged);
							watcher.Created += new FileSystemEventHandler (this.OnFolderChanged);
							watcher.Deleted += new FileSystemEventHandler (this.OnFolderChanged);
							watcher.Renamed += new RenamedEventHandler (this.OnFolderChanged);
							watcher.EnableRaisingEvents = true;
							this.fwatchers.Add (path, watcher);
						}
					this.refreshTimer.Start ();
				}
			} catch {
			}

			this.UpdateSelection ();
		}

		/// <summary>
		/// Create, delete and rename events mark a rescan only for names ending in .circ; a rename
		/// is checked by its new name. A Changed event drops that path's cached preview so it is
		/// rendered again. Every event, even an ignored one, restarts the quiet period.
		/// </summary>
		void OnFolderChanged (object sender, FileSystemEventArgs e)
		{
			if (e.ChangeType != WatcherChangeTypes.Changed) {
				var fn = Path.GetExtension (e.Name).ToLower ();
				if (fn == ".circ")
					this.changed = true;
			} else {
				try {
					if (this.preview_bmps.ContainsKey (e.FullPath)) {
						var old_bmp = this.preview_bmps [e.FullPath];
						this.preview_bmps.Remove (e.FullPath);
						old_bmp.Dispose ();
						this.previewChanged = true;
					}
				} catch {
				}
			}
			this.lastChange = DateTime.Now;
		}

		/// <summary>
		/// An uncached preview is rendered 16 pixels smaller than the tile and cached with white
		/// made transparent. On a 128 tile, the 112-wide preview sits 8 pixels in, which centres
		/// it. A band 20 pixels high with 0xc0 alpha is then laid behind the caption. The caption
		/// and border are drawn even if the preview fails, but items whose file no longer exists
		/// are not drawn at all.
		/// </summary>
		void OnDrawItem (object sender, DrawListViewItemEventArgs e)
		{
			try {
				if (e.Item.Tag is string && File.Exists ((string)e.Item.Tag)) {
					try {
						// Preview bmp in cache?
						Bitmap prev_bmp = null;
						if (!this.preview_bmps.ContainsKey ((string)e.Item.Tag)) {
							prev_bmp = this.xml._f2cd8_ ((string)e.Item.Tag, e.Graphics, e.Bounds.Width - 16, e.Bounds.Height - 16);
							prev_bmp.MakeTransparent (Color.White);
							this.preview_bmps.Add ((string)e.Item.Tag, prev_bmp);
						} else
							prev_bmp = this.preview_bmps [(string)e.Item.Tag];

						if (e.Item.Selected)
							e.Graphics.FillRectangle (SharedResources._f378_, e.Bounds);
						if (prev_bmp != null) {
							e.Graphics.DrawImage (prev_bmp, new Point (e.Bounds.X + 8, e.Bounds.Y + 2));
							e.Graphics.FillRectangle (new SolidBrush (Color.FromArgb (0xc0, SystemColors.Window)), new Rectangle (e.Bounds.Left, e.Bounds.Bottom - 20, e.Bounds.Width, 20));
						}
					} catch {
					}
					e.DrawText (TextFormatFlags.Bottom | TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.Internal);
					e.Graphics.DrawRectangle (Pens.Black, e.Bounds);
				}
			} catch {
			}
		}

		void OnItemSelectionChanged (object sender, ListViewItemSelectionChangedEventArgs e)
		{
			this.UpdateSelection ();
		}
		/// <summary>
		/// Rebuilds _fe23_ from the current selection before raising ItemSelectionChanged, so
		/// handlers read the new selection.
		/// </summary>
		void UpdateSelection ()
		{
			try {
				List<string> selected = new List<string> ();
				foreach (ListViewItem item in this.previewListView.SelectedItems)
					selected.Add ((string)item.Tag);
				this._fe23_ = selected.ToArray ();
				if (this.ItemSelectionChanged != null)
					this.ItemSelectionChanged (this, new EventArgs ());
			} catch {
			}
		}
		/// <summary>
		/// A double-click replaces _fe23_ with the hit item alone before ItemDoubleClick is
		/// raised.
		/// </summary>
		void OnMouseDoubleClick (object sender, MouseEventArgs e)
		{
			try {
				var info = this.previewListView.HitTest (e.Location);
				if (info.Item != null) {
					var path = (string)info.Item.Tag;
					this._fe23_ = new string[] { path };
					if (this.ItemDoubleClick != null)
						this.ItemDoubleClick (this, new EventArgs ());
				}
			} catch {
			}
		}
		/// <summary>
		/// Example: events at 0 s and 0.7 s mean the ticks at 0.5, 1.0 and 1.5 s do nothing, and
		/// the first tick after 1.7 s acts. A pending rescan takes precedence, because Setup resets
		/// both flags and discards the repaint request along with it.
		/// </summary>
		void OnTimerTick (object sender, EventArgs e)
		{
			if (!this.changed && !this.previewChanged)
				return;
			if (DateTime.Now.Subtract (this.lastChange).TotalSeconds > 1.0) {
				if (this.changed) {
					this.Setup (null, null, this.IsRecursive);
				} else {
					this.previewChanged = false;
					this.previewListView.Invalidate ();
					this.previewListView.Update ();
				}
			}
		}
		protected override void Dispose (bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose ();
			base.Dispose (disposing);
		}
		void InitializeComponent ()
		{
			// The timer is created inside components, so Dispose also disposes it.
			this.components = new Container ();
			this.previewListView = new FlickerFreeListView ();
			this.refreshTimer = new Timer (this.components);
			this.SuspendLayout ();
			// previewListView
			this.previewListView.Dock = DockStyle.Fill;
			this.previewListView.HideSelection = false;
			this.previewListView.Location = new Point (0, 0);
			this.previewListView.Name = "previewListView";
			// Owner drawing in tile view leaves all item painting to OnDrawItem.
			this.previewListView.OwnerDraw = true;
			this.previewListView.ShowItemToolTips = true;
			this.previewListView.Size = new Size (362, 251);
			this.previewListView.TabIndex = 0;
			this.previewListView.TileSize = new Size (128, 128);
			this.previewListView.UseCompatibleStateImageBehavior = false;
			this.previewListView.View = View.Tile;
			this.previewListView.MouseDoubleClick += new MouseEventHandler (this.OnMouseDoubleClick);
			this.previewListView.DrawItem += new DrawListViewItemEventHandler (this.OnDrawItem);
			this.previewListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler (this.OnItemSelectionChanged);
			// refreshTimer
			this.refreshTimer.Interval = 500;
			this.refreshTimer.Tick += new EventHandler (this.OnTimerTick);
			// _c58_
			this.AutoScaleDimensions = new SizeF (6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add (this.previewListView);
			this.DoubleBuffered = true;
			this.Name = "_c58_";
			this.Size = new Size (362, 251);
			this.ResumeLayout (false);
		}
	}
}
