/*
 * Builds the product catalogs and the recent-file, recent-project and open-window menus for this
 * form, and shows hover previews for their items. ReadDkiDb picks a shipped, cached or freshly
 * built catalog and overlays user data on it. LoadCustomDb turns a custom XML product file into
 * entries and keeps a ".db" cache beside it, and both _f133e_ overloads collect these catalogs for
 * the _c74_ dialog. The recent lists live in the registry, are rewritten with the chosen path
 * first, and are turned into menu items. Menu hovers store a path or a circuit snapshot in the
 * _f641_ tooltip's Tag and start the _f1243_ worker, which renders it into the shared _f1331_
 * bitmap that the owner-drawn tooltip then paints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GalriVia;
using Microsoft.Win32;


namespace EvviVan
{
	public partial class _c86_ : Form
	{
		/// <summary>
		/// Returns the language catalog, or the accessory catalog when lang is null. It uses the
		/// shipped file when it is current, then a valid cache, then a catalog rebuilt and saved to
		/// the cache, and as a last resort the shipped file; language catalogs then get user
		/// overlays.
		/// </summary>
		public List<GalriVia._c1eb_._c1f1_> ReadDkiDb(string lang, string dest_path)
		{
			// When the ProductCatalog feature check fails, null is returned before any file is
			// touched.
			if (!SharedResources._f2517_(SharedResources._f2511_.ProductCatalog))
			{
				return null;
			}
			List<GalriVia._c1eb_._c1f1_> ls = null;
			GalriVia._c1eb_ db = new GalriVia._c1eb_(null);
			db._f254a_ = "FluidSIM";
			db._f13be_ = this._f10ad_;
			// For example, lang "de" gives "xdki_de.db" and a null lang gives "xdkiacc.db"; the
			// same name is used in the shipped folder and in the cache folder.
			string dbFileName = (lang == null) ? "xdkiacc.db" : ("xdki_" + lang + ".db");
			RegistryKey registryKey = GalriVia._c1af_.OpenSubKey("SOFTWARE\\Zallevia\\xDKI\\App");
			// Without this registry key no cache is read or built, and ls stays null until the
			// shipped-file fallback further down.
			if (registryKey != null)
			{
				string binDirectory = (string)registryKey.GetValue("BinDirectory", "");
				registryKey.Close();
				string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				string cacheDirectory = Path.Combine(folderPath, "Zallevia" + Path.DirectorySeparatorChar.ToString() + "FTCache");
				if (dest_path != null)
				{
					cacheDirectory = dest_path;
				}
				string shippedDbPath = Path.Combine(SharedResources._f1fd9_, dbFileName);
				string path = Path.Combine(cacheDirectory, dbFileName);
				string sourceDbPath = Path.Combine(binDirectory, "data\\tables\\ado\\DKI3RUN_2K.mdb");
				bool shippedIsCurrent = false;
				try
				{
					// The shipped file counts as current when _f1283_ does not sort after the
					// string _f381d_ reads from it; if reading throws, it is treated as not
					// current.
					if (File.Exists(shippedDbPath) && string.Compare(this._f1283_, db._f381d_(shippedDbPath)) <= 0)
					{
						ls = null;
						shippedIsCurrent = true;
					}
				}
				catch
				{
				}
				if (!shippedIsCurrent)
				{
					// The cache is rebuilt if it is older than the source .mdb or the shipped
					// file, or if its _f381d_ string sorts before _f1283_. When the cache file is
					// missing, ls stays null, which also forces a rebuild.
					if (File.Exists(path))
					{
						if (File.Exists(sourceDbPath) && File.GetLastWriteTime(path).CompareTo(File.GetLastWriteTime(sourceDbPath)) < 0)
						{
							ls = null;
						}
						else if (File.Exists(shippedDbPath) && File.GetLastWriteTime(path).CompareTo(File.GetLastWriteTime(shippedDbPath)) < 0)
						{
							ls = null;
						}
						else if (File.Exists(sourceDbPath) && string.Compare(db._f381d_(path), this._f1283_) < 0)
						{
							ls = null;
						}
						else
						{
							try
							{
								// If the cache cannot be read, ls is set to null, so the catalog
								// is rebuilt instead.
								ls = db._f391b_(path, true, true, null);
							}
							catch
							{
								ls = null;
							}
						}
					}
					// A rebuild is attempted only when the application-data folder exists;
					// otherwise the shipped file is used.
					if (ls == null && Directory.Exists(folderPath))
					{
						if (!Directory.Exists(cacheDirectory))
						{
							try
							{
								Directory.CreateDirectory(cacheDirectory);
							}
							catch
							{
								// A failure to create the folder only shows a message and does not
								// stop the build. If the later write fails, the outer catch sets
								// ls to null.
								MessageBox.Show(cacheDirectory + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						try
						{
							GalriVia._cec_ dkiDbMaker = new GalriVia._cec_();
							if (lang == null)
							{
								ls = dkiDbMaker.MakeXmlAccessoryDb();
							}
							else
							{
								ls = dkiDbMaker.MakeXmlDb(lang, this._f11e2_._f1115_);
							}
							if (ls != null)
							{
								bool flag = false;
								using (List<GalriVia._c1eb_._c1f1_>.Enumerator enumerator = ls.GetEnumerator())
								{
									while (enumerator.MoveNext())
									{
										GalriVia._c1eb_._c1f1_ entry = enumerator.Current;
										// Only the first entry with a non-empty sym decides the
										// flag; later entries are not looked at.
										if (entry.sym != null && entry.sym.Length > 0)
										{
											flag = (entry.sym.Length > 24);
											break;
										}
									}
								}
								// When that first sym is longer than 24 characters, each sym is
								// replaced by the shipped catalog's sym for the same part number.
								// For a duplicate part number, the first shipped entry wins.
								if (flag && lang != null)
								{
									List<GalriVia._c1eb_._c1f1_> list = db._f391b_(Path.Combine(SharedResources._f1fd9_, dbFileName), true, false, null);
									Dictionary<string, string> dictionary = new Dictionary<string, string>(list.Count);
									foreach (GalriVia._c1eb_._c1f1_ shippedEntry in list)
									{
										if (shippedEntry.sym != null && shippedEntry.sym.Length > 0)
										{
											if (!dictionary.ContainsKey(shippedEntry.partno))
											{
												dictionary.Add(shippedEntry.partno, shippedEntry.sym);
											}
										}
									}
									using (List<GalriVia._c1eb_._c1f1_>.Enumerator enumerator2 = ls.GetEnumerator())
									{
										while (enumerator2.MoveNext())
										{
											GalriVia._c1eb_._c1f1_ entry2 = enumerator2.Current;
											if (entry2.sym != null && dictionary.ContainsKey(entry2.partno))
											{
												entry2.sym = dictionary[entry2.partno];
											}
										}
									}
								}
								// Writes the built list, together with _f1283_, to the cache path
								// that the checks above read on the next call.
								db._f3821_(ls, this._f1283_, path);
								try
								{
									// The cache gets the newer of the source and shipped
									// timestamps, so the "cache older than" checks above do not
									// mark it stale at once. Failures here are ignored.
									if (File.Exists(sourceDbPath) && File.GetLastWriteTime(shippedDbPath).CompareTo(File.GetLastWriteTime(sourceDbPath)) < 0)
									{
										File.SetLastWriteTime(path, File.GetLastWriteTime(sourceDbPath));
									}
									else
									{
										File.SetLastWriteTime(path, File.GetLastWriteTime(shippedDbPath));
									}
								}
								catch
								{
								}
							}
						}
						catch
						{
							ls = null;
						}
					}
				}
			}
			// Reached when the shipped file is current, the registry key is missing, or building
			// failed. This load is not inside a try, so its exceptions reach the caller.
			if (ls == null)
			{
				ls = db._f391b_(Path.Combine(SharedResources._f1fd9_, dbFileName), true, false, null);
			}
			// User part numbers and line colors are applied only to language catalogs, and each
			// step's failures are ignored on their own.
			if (lang != null)
			{
				Hashtable hashtable = null;
				try
				{
					GalriVia._cec_ userData = new GalriVia._cec_();
					List<GalriVia._c1eb_._c1f1_._c1f2_> userPartNumbers = userData.ReadUserPartNumbers();
					if (userPartNumbers != null && userPartNumbers.Count > 0)
					{
						if (hashtable == null)
						{
							// The part-number index is built lazily and shared by both overlay
							// steps; the first entry for a part number wins.
							hashtable = new Hashtable(ls.Count);
							foreach (GalriVia._c1eb_._c1f1_ entry3 in ls)
							{
								if (!hashtable.ContainsKey(entry3.partno))
								{
									hashtable.Add(entry3.partno, entry3);
								}
							}
						}
						// Matching user part numbers are appended to the entry's _fbf9_ list;
						// existing items are kept.
						foreach (GalriVia._c1eb_._c1f1_._c1f2_ userPartNumber in userPartNumbers)
						{
							if (hashtable.ContainsKey(userPartNumber._f37f2_))
							{
								GalriVia._c1eb_._c1f1_ target = (GalriVia._c1eb_._c1f1_)hashtable[userPartNumber._f37f2_];
								if (target != null)
								{
									if (target._fbf9_ == null)
									{
										target._fbf9_ = new List<GalriVia._c1eb_._c1f1_._c1f2_>();
									}
									target._fbf9_.Add(userPartNumber);
								}
							}
						}
					}
				}
				catch
				{
				}
				// A separate try, so a failure while reading part numbers does not keep line
				// colors from being applied.
				try
				{
					GalriVia._cec_ userData2 = new GalriVia._cec_();
					List<GalriVia._c1eb_._c1f1_> userLineColors = userData2.ReadUserLineColors(lang);
					if (userLineColors != null && userLineColors.Count > 0)
					{
						if (hashtable == null)
						{
							hashtable = new Hashtable(ls.Count);
							foreach (GalriVia._c1eb_._c1f1_ entry4 in ls)
							{
								if (!hashtable.ContainsKey(entry4.partno))
								{
									hashtable.Add(entry4.partno, entry4);
								}
							}
						}
						foreach (GalriVia._c1eb_._c1f1_ lineColor in userLineColors)
						{
							if (hashtable.ContainsKey(lineColor.partno))
							{
								GalriVia._c1eb_._c1f1_ target2 = (GalriVia._c1eb_._c1f1_)hashtable[lineColor.partno];
								if (target2 != null)
								{
									// Six fields are copied from the user line-color entry onto
									// the catalog entry with the same part number.
									target2.color = lineColor.color;
									target2._f20c7_ = lineColor._f20c7_;
									target2._f381b_ = lineColor._f381b_;
									target2.color_s = lineColor.color_s;
									target2.bg_color_s = lineColor.bg_color_s;
									target2.info_id_s = lineColor.info_id_s;
								}
							}
						}
					}
				}
				catch
				{
				}
			}
			return ls;
		}

		/// <summary>
		/// Click on a recent-file item: the item's Tag is the full path. It is passed to _f13e2_,
		/// then moved to the top of the list; all exceptions are swallowed.
		/// </summary>
		private void _f132c_(object sender, EventArgs e)
		{
			try
			{
				ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
				string text = (string)toolStripMenuItem.Tag;
				bool menuCheckPermitted;
				this._f13e2_(text, out menuCheckPermitted, true, true);
				this._f132b_(text);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Hover on a recent-file item: the path becomes the tooltip's Tag, which is what _f1337_
		/// compares to decide whether to render a new preview.
		/// </summary>
		private void _f1325_(object sender, EventArgs e)
		{
			string text = (string)((ToolStripMenuItem)sender).Tag;
			this._f641_.Tag = text;
			Rectangle displayRectangle = ((ToolStripMenuItem)sender).Owner.DisplayRectangle;
			// The preview sits ToolTipMenuPreviewSize pixels left of the dropdown, at the cursor's
			// height, and is converted into menuStrip1 client coordinates for Show.
			Point point = new Point(-ToolTipMenuPreviewSize, displayRectangle.Y);
			point = ((ToolStripMenuItem)sender).Owner.PointToScreen(point);
			point.Y = System.Windows.Forms.Cursor.Position.Y;
			point = this.menuStrip1.PointToClient(point);
			// The position is kept in _f1332_ so that _f1335_ can show the tooltip again once the
			// bitmap is ready.
			this._f641_.Show("FluidSIM", this.menuStrip1, this._f1332_ = point);
		}

		/// <summary>
		/// Reads values RegStringFile+"1" up to MaxLRUItems and skips missing or empty slots. It
		/// returns null when the key is missing or every slot is empty.
		/// </summary>
		private string[] _f1328_()
		{
			RegistryKey registryKey = GalriVia._c1af_.OpenSubKey(RegKeyLRU);
			if (registryKey != null)
			{
				ArrayList arrayList = new ArrayList();
				for (int i = 1; i <= MaxLRUItems; i++)
				{
					string text = (string)registryKey.GetValue(RegStringFile + i.ToString());
					if (text != null && text.Length > 0)
					{
						arrayList.Add(text);
					}
				}
				registryKey.Close();
				if (arrayList.Count > 0)
				{
					return (string[])arrayList.ToArray(typeof(string));
				}
			}
			return null;
		}

		/// <summary>
		/// Rebuilds the recent-file submenu from the registry. Each item shows the file name, with
		/// the full path as its tooltip and Tag; the submenu is disabled when the list is empty.
		/// </summary>
		private void _f1329_()
		{
			string[] array = this._f1328_();
			this._f16f8_.DropDownItems.Clear();
			if (array != null && array.Length > 0)
			{
				List<ToolStripItem> items = new List<ToolStripItem>(array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					if (i >= MaxLRUItems)
					{
						break;
					}
					// A failure while building one item drops only that item.
					try
					{
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
						toolStripMenuItem.Text = Path.GetFileName(array[i]);
						toolStripMenuItem.ToolTipText = array[i];
						toolStripMenuItem.Tag = array[i];
						toolStripMenuItem.Click += this._f132c_;
						toolStripMenuItem.MouseLeave += this._f1338_;
						toolStripMenuItem.MouseEnter += this._f1325_;
						items.Add(toolStripMenuItem);
					}
					catch
					{
					}
				}
				this._f16f8_.DropDownItems.AddRange(items.ToArray());
				this._f16f8_.Enabled = true;
				return;
			}
			this._f16f8_.Enabled = false;
		}

		/// <summary>
		/// Puts filename first in the recent-file list and returns true. A file that does not exist
		/// returns false and leaves the list unchanged. False is also returned when the key cannot
		/// be recreated.
		/// </summary>
		private bool _f132b_(string filename)
		{
			bool result;
			if (!File.Exists(filename))
			{
				result = false;
			}
			else
			{
				string[] array = this._f1328_();
				ArrayList arrayList = new ArrayList();
				try
				{
					// The whole key is deleted and recreated, so slots from a longer old list do
					// not survive.
					Registry.CurrentUser.DeleteSubKeyTree(RegKeyLRU);
				}
				catch
				{
				}
				try
				{
					RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(RegKeyLRU);
					if (registryKey != null)
					{
						int num = 1;
						int num2 = 0;
						registryKey.SetValue(RegStringFile + num.ToString(), filename);
						// Comparisons use lowercase copies, so "C:\A.fsm" and "c:\a.fsm" count as
						// one entry and the old copy of the new file is skipped.
						arrayList.Add(filename.ToLowerInvariant());
						if (array != null && array.Length > 0)
						{
							num = 0;
							while (num < array.Length)
							{
								if (!arrayList.Contains(array[num].ToLowerInvariant()))
								{
									// Kept old entries fill slots from 2 upward. With MaxLRUItems
									// at 4, slots 2 to 6 can be written, while _f1328_ reads only
									// slots 1 to 4.
									registryKey.SetValue(RegStringFile + (num2 + 2).ToString(), array[num]);
									if (num2++ >= MaxLRUItems)
									{
										break;
									}
									arrayList.Add(array[num].ToLowerInvariant());
								}
								num++;
							}
						}
						registryKey.Close();
						// The menu is rebuilt from the registry just written.
						this._f1329_();
						result = true;
						return result;
					}
				}
				catch
				{
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Project counterpart of _f1328_, reading RegStringProject slots under RegKeyLRUPrj.
		/// </summary>
		private string[] _f132d_()
		{
			RegistryKey registryKey = GalriVia._c1af_.OpenSubKey(RegKeyLRUPrj);
			if (registryKey != null)
			{
				ArrayList arrayList = new ArrayList();
				for (int i = 1; i <= MaxLRUItems; i++)
				{
					string text = (string)registryKey.GetValue(RegStringProject + i.ToString());
					if (text != null && text.Length > 0)
					{
						arrayList.Add(text);
					}
				}
				registryKey.Close();
				if (arrayList.Count > 0)
				{
					return (string[])arrayList.ToArray(typeof(string));
				}
			}
			return null;
		}

		/// <summary>
		/// Project counterpart of _f132b_. There is no File.Exists check, so any path is moved to
		/// the top.
		/// </summary>
		private bool _f132e_(string filename)
		{
			string[] array = this._f132d_();
			ArrayList arrayList = new ArrayList();
			try
			{
				Registry.CurrentUser.DeleteSubKeyTree(RegKeyLRUPrj);
			}
			catch
			{
			}
			bool result;
			try
			{
				RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(RegKeyLRUPrj);
				if (registryKey != null)
				{
					int num = 1;
					int num2 = 0;
					registryKey.SetValue(RegStringProject + num.ToString(), filename);
					arrayList.Add(filename.ToLowerInvariant());
					if (array != null && array.Length > 0)
					{
						num = 0;
						while (num < array.Length)
						{
							if (!arrayList.Contains(array[num].ToLowerInvariant()))
							{
								registryKey.SetValue(RegStringProject + (num2 + 2).ToString(), array[num]);
								if (num2++ >= MaxLRUItems)
								{
									break;
								}
								arrayList.Add(array[num].ToLowerInvariant());
							}
							num++;
						}
					}
					registryKey.Close();
					this._f132f_();
					result = true;
					return result;
				}
			}
			catch
			{
			}
			result = false;
			return result;
		}

		/// <summary>
		/// Builds the recent-project submenu. Unlike the file menu, its items get no hover preview
		/// and item creation is not guarded.
		/// </summary>
		private void _f132f_()
		{
			string[] array = this._f132d_();
			this._f178b_.DropDownItems.Clear();
			if (array != null && array.Length > 0)
			{
				ToolStripItem[] array2 = new ToolStripItem[array.Length];
				for (int i = 0; i < array.Length; i++)
				{
					if (i >= MaxLRUItems)
					{
						break;
					}
					ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
					toolStripMenuItem.Text = Path.GetFileName(array[i]);
					toolStripMenuItem.ToolTipText = array[i];
					toolStripMenuItem.Tag = array[i];
					toolStripMenuItem.Click += this._f1330_;
					array2[i] = toolStripMenuItem;
				}
				this._f178b_.DropDownItems.AddRange(array2);
				this._f178b_.Enabled = true;
				return;
			}
			this._f178b_.Enabled = false;
		}

		/// <summary>
		/// Click on a recent project: it hides any preview, passes the path to _f13e2_, then moves
		/// it to the top of the project list. It has no try, so exceptions propagate.
		/// </summary>
		private void _f1330_(object sender, EventArgs e)
		{
			this._f641_.Hide(this.menuStrip1);
			string text = (string)((ToolStripMenuItem)sender).Tag;
			bool menuCheckPermitted;
			this._f13e2_(text, out menuCheckPermitted, true, true);
			this._f132e_(text);
		}

		/// <summary>
		/// Background render of the preview source held in _f1333_. The bitmap goes into e.Result,
		/// and a failed render leaves it null.
		/// </summary>
		private void _f1334_(object sender, DoWorkEventArgs e)
		{
			try
			{
				if (this._f1331_ != null)
				{
					this._f1331_.Dispose();
				}
			}
			catch
			{
			}
			// The previous preview bitmap is released before rendering starts.
			this._f1331_ = null;
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			try
			{
				// A string source is a file path that _c1eb_._f2cd8_ renders. An FTCircuit source
				// is a snapshot made by _f133a_. Both get the worker so they can observe
				// cancellation.
				if (this._f1333_ is string)
				{
					string file_name = (string)this._f1333_;
					GalriVia._c1eb_ db = new GalriVia._c1eb_(this._f809_);
					e.Result = db._f2cd8_(file_name, null, 157, 157, false, backgroundWorker);
				}
				else if (this._f1333_ is GalriVia.FTCircuit)
				{
					GalriVia.FTCircuit ftcircuit = (GalriVia.FTCircuit)this._f1333_;
					if (ftcircuit != null)
					{
						e.Result = ftcircuit.GetBitmap(null, 157, 157, 0.0, false, 0, backgroundWorker);
					}
				}
			}
			catch
			{
			}
			// A pending cancel is reported as Cancelled, so _f1335_ drops any result.
			if (backgroundWorker.CancellationPending)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Completion of the preview render. A cancelled run is restarted when a source is still
		/// set, an error clears the state, and a result is stored and shown.
		/// </summary>
		private void _f1335_(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				if (this._f1333_ == null)
				{
					return;
				}
				// _f1337_ cancels a busy worker after switching _f1333_ to the new source, so
				// restarting here renders that new source. _f1339_ nulls _f1333_ first, so no
				// restart follows a reset.
				this._f1243_.RunWorkerAsync();
				return;
			}
			else
			{
				if (e.Error != null)
				{
					this._f1331_ = null;
					this._f1333_ = null;
					return;
				}
				try
				{
					if (e.Result != null)
					{
						if (this._f1331_ != null)
						{
							this._f1331_.Dispose();
						}
						// Showing the tooltip again at _f1332_ raises Draw once more, and this
						// time _f1337_ finds the bitmap and paints it.
						this._f1331_ = (Bitmap)e.Result;
						this._f641_.Show("FluidSIM", this.menuStrip1, this._f1332_);
					}
					return;
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// Every preview popup is a square of ToolTipMenuPreviewSize.
		/// </summary>
		private void _f1336_(object sender, PopupEventArgs e)
		{
			try
			{
				e.ToolTipSize = new Size(ToolTipMenuPreviewSize, ToolTipMenuPreviewSize);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Owner-draw for the preview tooltip. It paints the ready bitmap, or else adopts the
		/// current Tag as the source and starts or cancels the worker.
		/// </summary>
		private void _f1337_(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			Graphics graphics = e.Graphics;
			try
			{
				// The comparison is by reference. Each _f133a_ hover builds a new circuit, so each
				// one counts as a new source, and a draw with no bitmap ready also takes this
				// branch.
				if (this._f1331_ == null || this._f641_.Tag != this._f1333_)
				{
					this._f1333_ = this._f641_.Tag;
					try
					{
						if (this._f1331_ != null)
						{
							this._f1331_.Dispose();
						}
					}
					catch
					{
					}
					this._f1331_ = null;
					// A busy worker cannot be restarted, so it is cancelled and the tooltip stays
					// blank. _f1335_ starts it again for the new source.
					if (this._f1243_.IsBusy || this._f1243_.CancellationPending)
					{
						this._f1243_.CancelAsync();
						graphics.Clear(Color.FromKnownColor(KnownColor.Control));
						e.DrawBorder();
						return;
					}
					graphics.Clear(Color.FromKnownColor(KnownColor.Control));
					this._f1243_.RunWorkerAsync();
				}
				else
				{
					// White becomes transparent, and the image is drawn one pixel inside the
					// border.
					this._f1331_.MakeTransparent(Color.White);
					graphics.DrawImage(this._f1331_, 1, 1);
				}
			}
			catch
			{
				graphics.Clear(Color.FromKnownColor(KnownColor.Control));
			}
			e.DrawBorder();
		}

		/// <summary>
		/// Mouse leave on a menu item hides the preview.
		/// </summary>
		private void _f1338_(object sender, EventArgs e)
		{
			try
			{
				this._f641_.Hide(this.menuStrip1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets the preview. _f1333_ is cleared first, so the cancelled worker's completion does
		/// not restart it.
		/// </summary>
		private void _f1339_(object sender, EventArgs e)
		{
			this._f1333_ = null;
			try
			{
				if (this._f1331_ != null)
				{
					this._f1331_.Dispose();
				}
			}
			catch
			{
			}
			this._f1331_ = null;
			try
			{
				if (this._f1243_.IsBusy || this._f1243_.CancellationPending)
				{
					this._f1243_.CancelAsync();
				}
				this._f641_.Hide(this.menuStrip1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Hover on an open-window item: a copy of the child's components and layers is placed in a
		/// new FTCircuit, which becomes the tooltip's Tag for rendering.
		/// </summary>
		private void _f133a_(object sender, EventArgs e)
		{
			try
			{
				_c17_ child = (_c17_)((ToolStripMenuItem)sender).Tag;
				// The copy is taken between _f216f_ and _f2171_ on the child's circuit.
				child._f288_._f216f_();
				GalriVia.FTCircuit ftcircuit = new GalriVia.FTCircuit(this._f809_);
				ftcircuit.Components = child._f288_.Clone(true, true, true);
				ftcircuit.Layers = (GalriVia.FTCircuit._cf0_[])child._f288_.Layers.Clone();
				this._f641_.Tag = ftcircuit;
				child._f288_._f2171_();
				Rectangle displayRectangle = ((ToolStripMenuItem)sender).Owner.DisplayRectangle;
				Point point = new Point(-ToolTipMenuPreviewSize, displayRectangle.Y);
				point = ((ToolStripMenuItem)sender).Owner.PointToScreen(point);
				point.Y = System.Windows.Forms.Cursor.Position.Y;
				point = this.menuStrip1.PointToClient(point);
				this._f641_.Show("FluidSIM", this.menuStrip1, this._f1332_ = point);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Rebuilds the window items from _f10b2_, up to MaxOpenPassedFilesItems, and checks the
		/// active child.
		/// </summary>
		public void _f133b_()
		{
			try
			{
				ArrayList arrayList = new ArrayList();
				// Items are collected first and then removed, because removing them while
				// enumerating DropDownItems would break the loop.
				foreach (object obj in this.MenuItemWindow.DropDownItems)
				{
					ToolStripItem toolStripItem = (ToolStripItem)obj;
					if (toolStripItem.Tag != null && toolStripItem.Tag is _c17_)
					{
						arrayList.Add(toolStripItem);
					}
				}
				foreach (object obj2 in arrayList)
				{
					ToolStripItem value = (ToolStripItem)obj2;
					this.MenuItemWindow.DropDownItems.Remove(value);
				}
				if (this._f10b2_ != null && this._f10b2_.Count > 0)
				{
					this._f1728_.Visible = true;
					List<ToolStripItem> items = new List<ToolStripItem>(this._f10b2_.Count);
					for (int i = 0; i < this._f10b2_.Count; i++)
					{
						if (i >= MaxOpenPassedFilesItems)
						{
							break;
						}
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
						_c17_ child = (_c17_)this._f10b2_[i];
						toolStripMenuItem.Text = child.Text;
						GalriVia.FTProject project = this._f7d6_(child._f288_);
						// The tooltip shows the project file when the project exists and _f14ef_
						// is set, and otherwise the circuit's own file.
						if (project != null && project._f14ef_)
						{
							toolStripMenuItem.ToolTipText = project.file_name;
						}
						else
						{
							toolStripMenuItem.ToolTipText = child._f288_.file_name;
						}
						toolStripMenuItem.Tag = child;
						toolStripMenuItem.Click += this._f133d_;
						toolStripMenuItem.MouseLeave += this._f1338_;
						toolStripMenuItem.MouseEnter += this._f133a_;
						items.Add(toolStripMenuItem);
						// The item of the active child _f1202_ is checked, found by reference
						// equality.
						if ((object)child == (object)this._f1202_)
						{
							toolStripMenuItem.Checked = true;
						}
					}
					this.MenuItemWindow.DropDownItems.AddRange(items.ToArray());
				}
				else
				{
					this._f1728_.Visible = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The child is brought to front only if it is still in _f10b2_, since it may have closed
		/// after the menu was built.
		/// </summary>
		private void _f133d_(object sender, EventArgs e)
		{
			try
			{
				this._f641_.Hide(this.menuStrip1);
				_c17_ child = (_c17_)((ToolStripMenuItem)sender).Tag;
				if (child != null && this._f10b2_.Contains(child))
				{
					child.BringToFront();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns the main catalog for lang followed by every custom database, all loaded. It
		/// returns null when the feature is off, _f1434_ fails or an error occurs.
		/// </summary>
		public GalriVia._c1eb_._c1f0_[] _f133e_(string lang)
		{
			GalriVia._c1eb_._c1f0_[] result;
			if (!SharedResources._f2517_(SharedResources._f2511_.CustomProductDataBase))
			{
				result = null;
			}
			else
			{
				try
				{
					List<GalriVia._c1eb_._c1f1_> collection = null;
					if (!this._f1434_(lang))
					{
						result = null;
					}
					else
					{
						List<GalriVia._c1eb_._c1f1_> ls = (List<GalriVia._c1eb_._c1f1_>)this._f10e5_[lang];
						List<GalriVia._c1eb_._c1f0_> list = new List<GalriVia._c1eb_._c1f0_>(this._f11eb_._f11e7_.Count + 1);
						// Slot 0 is always the main catalog, with a null file name.
						list.Add(new GalriVia._c1eb_._c1f0_(null, ls));
						foreach (string text in this._f11eb_._f11e7_)
						{
							try
							{
								// LoadCustomDb catches its own errors and returns null, so a file
								// that fails still gets an entry with a null list.
								collection = this.LoadCustomDb(text, null);
								list.Add(new GalriVia._c1eb_._c1f0_(text, collection));
							}
							catch
							{
							}
						}
						result = list.ToArray();
					}
				}
				catch
				{
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Like the other overload, but loads only the custom database that is selected or at
		/// position _f10e7_. index receives the position to preselect, and 0 means the main
		/// catalog.
		/// </summary>
		public GalriVia._c1eb_._c1f0_[] _f133e_(string selected, string lang, out int index)
		{
			index = 0;
			GalriVia._c1eb_._c1f0_[] result;
			if (!SharedResources._f2517_(SharedResources._f2511_.CustomProductDataBase))
			{
				result = null;
			}
			else
			{
				try
				{
					if (selected != null)
					{
						selected = selected.ToLowerInvariant();
					}
					List<GalriVia._c1eb_._c1f1_> collection = null;
					if (!this._f1434_(lang))
					{
						result = null;
					}
					else
					{
						List<GalriVia._c1eb_._c1f1_> ls = (List<GalriVia._c1eb_._c1f1_>)this._f10e5_[lang];
						List<GalriVia._c1eb_._c1f0_> list = new List<GalriVia._c1eb_._c1f0_>(this._f11eb_._f11e7_.Count + 1);
						list.Add(new GalriVia._c1eb_._c1f0_(null, ls));
						// num is raised only after an entry is added, so it always equals that
						// entry's position in list.
						int num = 1;
						foreach (string text in this._f11eb_._f11e7_)
						{
							try
							{
								bool flag = this._f10e7_ == num;
								// A match is an equal full path ignoring case, or, when selected
								// is not an existing file, the bare name. For example, "valves"
								// matches "Valves.xml" at num 2, so index becomes 2. If several
								// match, the last one wins.
								if (selected == text.ToLowerInvariant() || (!File.Exists(selected) && selected == Path.GetFileNameWithoutExtension(text).ToLowerInvariant()))
								{
									flag = true;
									index = num;
								}
								if (flag)
								{
									collection = this.LoadCustomDb(text, null);
									list.Add(new GalriVia._c1eb_._c1f0_(text, collection));
								}
								else
								{
									// Databases that are not selected get a null list, to be
									// loaded later.
									list.Add(new GalriVia._c1eb_._c1f0_(text, null));
								}
								num++;
							}
							catch
							{
							}
						}
						// With no selection, the stored _f10e7_ is used as index if it is within
						// range.
						if (string.IsNullOrEmpty(selected) && this._f10e7_ < list.Count)
						{
							index = this._f10e7_;
						}
						result = list.ToArray();
					}
				}
				catch
				{
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Menu handler: opens the _c74_ product dialog for the active circuit's language,
		/// preselecting the database named in the Tag. It passes the chosen results to _f14a1_ only
		/// on OK with at least one result.
		/// </summary>
		private void _f1340_(object sender, EventArgs e)
		{
			if (this._f1202_ != null && this._f1202_._f288_ != null)
			{
				try
				{
					string selected = (string)((ToolStripMenuItem)sender).Tag;
					string lang = this._f1202_._f288_._f2141_(this._f7d6_(this._f1202_._f288_));
					int index;
					GalriVia._c1eb_._c1f0_[] databases = this._f133e_(selected, lang, out index);
					if (databases != null)
					{
						_c74_ dialog = new _c74_(databases, index, null, -1, null, null, this._f806_, lang, this, null, this._f1202_._f288_);
						if (dialog.ShowDialog() == DialogResult.OK && dialog.res_list.Count > 0)
						{
							this._f14a1_(lang, dialog.res_list);
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Loads a custom product XML file and caches the result as a ".db" next to it. Every entry
		/// is tagged with the file's base name. It returns null for a null or missing file or on
		/// failure.
		/// </summary>
		public List<GalriVia._c1eb_._c1f1_> LoadCustomDb(string file_name, BackgroundWorker worker)
		{
			List<GalriVia._c1eb_._c1f1_> ls = null;
			try
			{
				if (file_name != null && File.Exists(file_name))
				{
					string dbPath = Path.ChangeExtension(file_name, ".db");
					// For example, "Pumps.xml" uses "Pumps.db" only when the XML's write time is
					// strictly earlier; otherwise the XML is parsed again.
					if (File.Exists(dbPath) && File.GetLastWriteTime(file_name).CompareTo(File.GetLastWriteTime(dbPath)) < 0)
					{
						try
						{
							GalriVia._c1eb_ db = new GalriVia._c1eb_(null);
							ls = db._f391b_(dbPath, false, false, worker);
						}
						catch
						{
						}
					}
					if (ls == null)
					{
						try
						{
							DataSet dataSet = new DataSet();
							XmlReaderSettings settings = new XmlReaderSettings();
							// The DTD is ignored and no resolver is set, so reading does not fetch
							// external resources.
							settings.DtdProcessing = DtdProcessing.Ignore;
							settings.XmlResolver = null;
							using (XmlReader reader = XmlReader.Create(file_name, settings))
							{
								dataSet.ReadXml(reader, XmlReadMode.Auto);
							}
							// A missing "~Products" table throws, which leads to the message box
							// and a null result.
							DataTable table = dataSet.Tables["~Products"];
							ls = new List<GalriVia._c1eb_._c1f1_>(table.Rows.Count);
							foreach (DataRow row in table.Rows)
							{
								GalriVia._c1eb_._c1f1_ entry = new GalriVia._c1eb_._c1f1_();
								// _fb44_ is called on each new entry before its fields are filled.
								entry._fb44_();
								List<string[]> properties = new List<string[]>(table.Columns.Count);
								foreach (DataColumn column in table.Columns)
								{
									try
									{
										// Each cell is wrapped in its own try, so a bad cell loses
										// only that column.
										int ordinal = column.Ordinal;
										if (column.ColumnName == FTConst._f2f74_)
										{
											entry.partno = row.ItemArray[ordinal].ToString();
										}
										else if (column.ColumnName == FTConst._f2f73_)
										{
											entry.sym = row.ItemArray[ordinal].ToString();
										}
										else if (column.ColumnName == FTConst._f2f7d_)
										{
											entry._f14cc_ = row.ItemArray[ordinal].ToString();
										}
										else if (column.ColumnName == FTConst._f2f75_)
										{
											entry._fbf9_ = new List<GalriVia._c1eb_._c1f1_._c1f2_>(1);
											GalriVia._c1eb_._c1f1_._c1f2_ description = new GalriVia._c1eb_._c1f1_._c1f2_();
											description._f37f3_ = row.ItemArray[ordinal].ToString();
											entry._fbf9_.Add(description);
										}
										else if (column.ColumnName == FTConst._f2f76_)
										{
											entry.type = row.ItemArray[ordinal].ToString();
										}
										else if (column.ColumnName == FTConst._f2f7b_)
										{
											entry._f14c9_ = row.ItemArray[ordinal].ToString();
										}
										else if (column.ColumnName == FTConst._f2f7c_)
										{
											entry._f14ca_ = row.ItemArray[ordinal].ToString();
										}
										else if (column.ColumnName == FTConst._f2f7a_)
										{
											string text = row.ItemArray[ordinal].ToString();
											double number;
											// The number is parsed with the invariant culture first,
											// then with the current culture. Text that does not
											// parse is kept as an ordinary property.
											if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || double.TryParse(text, out number))
											{
												entry._f14cb_ = number;
											}
											else
											{
												properties.Add(new string[] { column.ColumnName, row.ItemArray[ordinal].ToString() });
											}
										}
										else
										{
											string name = column.ColumnName;
											string value = row.ItemArray[ordinal].ToString();
											// Columns marked with "link-type" get the _f2f89_
											// prefix unless _f2f8a_ reports the name already has
											// it.
											if (!string.IsNullOrEmpty(name) && column.ExtendedProperties != null && column.ExtendedProperties.ContainsKey("link-type") && !FTConst._f2f8a_(name))
											{
												name = FTConst._f2f89_ + name;
											}
											properties.Add(new string[] { name, value });
										}
									}
									catch
									{
									}
								}
								// Rows without a part number are dropped, and their properties
								// with them.
								if (entry.partno != null && entry.partno.Length > 0)
								{
									ls.Add(entry);
									entry._f14cd_ = properties;
								}
							}
							try
							{
								GalriVia._c1eb_ cacheDb = new GalriVia._c1eb_(null);
								cacheDb._f254a_ = "FluidSIM";
								cacheDb._f13be_ = this._f10ad_;
								// The cache is written after parsing, so its newer time makes the
								// next call use it; a failed write is ignored.
								cacheDb._f3821_(ls, null, dbPath);
							}
							catch
							{
							}
						}
						catch
						{
							// Any parse failure shows only the file name and returns null.
							MessageBox.Show(file_name);
							ls = null;
						}
					}
					if (ls != null)
					{
						// For example, "Pumps.xml" tags every entry, cached or parsed, with
						// "Pumps".
						string dbName = Path.GetFileNameWithoutExtension(file_name);
						foreach (GalriVia._c1eb_._c1f1_ entry2 in ls)
						{
							entry2._f2aab_ = dbName;
						}
					}
				}
			}
			catch
			{
				ls = null;
			}
			return ls;
		}

		/// <summary>
		/// Background save: e.Argument must be an object[] in this order: path, name, bitmap,
		/// stream list, two ints and a bool. A wrong type throws, which BackgroundWorker reports in
		/// the completion's Error.
		/// </summary>
		private void _f1345_(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = sender as BackgroundWorker;
			object[] array = (object[])e.Argument;
			string file_name = (string)array[0];
			string name = (string)array[1];
			Bitmap bitmap = (Bitmap)array[2];
			List<MemoryStream> streams = (List<MemoryStream>)array[3];
			int first = (int)array[4];
			int second = (int)array[5];
			bool option = (bool)array[6];
			bitmap = SaveImage(file_name, name, bitmap, streams, first, second, option, backgroundWorker);
			e.Result = bitmap;
		}
	}
}
