/*
 * Writes rendered pictures to image files and runs the main form's window handling: docking and
 * floating side windows, routing the mouse wheel, the zoom combo box, opening dropped or chosen
 * files and creating numbered sibling windows. SaveImage either passes a list of encoded strips to
 * SaveTIFFFile, which streams their rows through a format writer, or saves one bitmap through
 * System.Drawing. The save worker's completion handler then treats a null result as failure.
 * DockDiagram and _f1350_ share the panel tab buttons and the _f11e2_ flags: docking sets them,
 * floating clears them and docks whatever is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalriVia;
using static GalriVia.Controls;
using ImageWriters;

namespace EvviVan
{
	public partial class _c86_ : Form
	{
		/// <summary>
		/// Streams every strip in the list into one file of width taken from the first strip and
		/// height lines, returning true when the writer was open and got closed. An empty list
		/// leaves wrtr null at endit, and the catch turns that into false.
		/// </summary>
		unsafe static bool SaveTIFFFile(string file_name, List<MemoryStream> _image_list, int lines, int res, int _BitsPerPixel, string format, bool alpha, BackgroundWorker bw)
		{
			try
			{
				int count = 0;
				ImageWriter wrtr = null;
				byte[] buffer = null;
				byte[] data = null;
				foreach (MemoryStream ms in _image_list)
				{
					using (Bitmap _buffer_img = new Bitmap(ms))
					{
						int height = _buffer_img.Height;
						int width = _buffer_img.Width;
						// The writer is created once, from the first strip, and then reused for
						// the rest.
						if (wrtr == null)
						{
							buffer = new byte[(width * 3)];
							if (format == "TIF")
							{
								PixelSpec pixelspec = PixelSpec.Color24bpp;
								// Thresholds step down from 24 bit: 16 or more keeps 24 bpp, 8
								// gives 8 bpp, 4 gives 4 bpp, and 1 gives 1 bpp.
								if (_BitsPerPixel < 16) pixelspec = PixelSpec.Color8bpp;
								if (_BitsPerPixel < 8) pixelspec = PixelSpec.Color4bpp;
								if (_BitsPerPixel < 4) pixelspec = PixelSpec.Color1bpp;
								wrtr = new TIFFWriter(_buffer_img.Width, lines, pixelspec, false, false, file_name, true, res, res);
							}
							else if (format == "PNG")
							{
								PixelSpec pixelspec = alpha ? PixelSpec.Color32bpp : PixelSpec.Color24bpp;
								if (_BitsPerPixel < 16) pixelspec = PixelSpec.Color8bpp;
								if (_BitsPerPixel < 8) pixelspec = PixelSpec.Color4bpp;
								if (_BitsPerPixel < 4) pixelspec = PixelSpec.Color1bpp;
								wrtr = new PNGWriter(_buffer_img.Width, lines, pixelspec, alpha, false, file_name, res, res, 1);
							}
							else if (format == "JPG")
							{
								// JPEG and GIF ignore _BitsPerPixel and always use a fixed pixel
								// layout.
								PixelSpec pixelspec = PixelSpec.Color24bpp;
								wrtr = new JPEGWriter(_buffer_img.Width, lines, pixelspec, false, false, file_name, (short)res, (short)res, 90, false);
							}
							else if (format == "GIF")
							{
								PixelSpec pixelspec = PixelSpec.Color8bpp;
								wrtr = new GIFWriter(_buffer_img.Width, lines, pixelspec, false, false, file_name);
							}
							else if (format == "BMP")
							{
								PixelSpec pixelspec = PixelSpec.Color24bpp;
								if (_BitsPerPixel < 16) pixelspec = PixelSpec.Color8bpp;
								if (_BitsPerPixel < 8) pixelspec = PixelSpec.Color4bpp;
								if (_BitsPerPixel < 4) pixelspec = PixelSpec.Color1bpp;
								wrtr = new BMPWriter(_buffer_img.Width, lines, pixelspec, false, false, file_name, res, res);
							}
						}

						// A format other than the five names creates no writer, so the whole save
						// returns false.
						if (wrtr == null) return false;
						if (wrtr.IsOpen)
						{
							// The rest treats data as height rows of width*3 bytes, each followed
							// by the same number of padding bytes.
							data = GalriVia._c164_._f2cdb_(_buffer_img);
							if (format == "PNG" && alpha)
							{
								buffer = new byte[width * 4];
								if (data.Length >= _buffer_img.Width * _buffer_img.Height * 3)
								{
									// Example: width 10, height 4 and 128 bytes give 32 bytes per
									// row and padding 2. The check passes because (30+2)*4 is 128.
									// With 130 bytes it fails, and the strip is skipped without
									// error.
									int padding = data.Length / _buffer_img.Height - _buffer_img.Width * 3;
									if (data.Length == (_buffer_img.Width * 3 + padding) * _buffer_img.Height)
									{
										fixed (byte* data_ptr = data)
										{
											byte* ptr = data_ptr;
											for (int i = 0; i < height; ++i)
											{
												fixed (byte* buf_ptr = buffer)
												{
													// Each output pixel is 4 bytes with alpha last.
													// Source bytes 0, 1 and 2 go to offsets 2, 1 and 0,
													// reversing their order. Adding 7 moves from offset
													// 0 back to offset 3 of the next pixel.
													byte* bptr = buf_ptr + 3;
													for (int j = 0; j < width; ++j)
													{
														// Only pure white (all three bytes 0xFF) becomes
														// fully transparent. Any other colour is opaque.
														if (ptr[0] != 0xFF || ptr[1] != 0xFF || ptr[2] != 0xFF)
														{
															*bptr-- = 0xFF;
														}
														else
														{
															*bptr-- = 0x00;
														}
														*bptr-- = *ptr++;
														*bptr-- = *ptr++;
														*bptr = *ptr++;
														bptr += 7;
													}
												}
												// Skips the row's padding so ptr starts the next
												// row.
												ptr += padding;
												if (wrtr != null) wrtr.AppendScanline(buffer);
												// count runs across all strips, so rows beyond lines
												// are dropped. Cancelling also jumps to endit,
												// closing a partial file that still reports success.
												if (++count >= lines) goto endit;
												if (bw != null && bw.CancellationPending) goto endit;
											}
										}
									}
								}
								// The alpha path has written the strip already, so the 3-byte path
								// below must not write it again.
								continue;
							}
							if (data.Length >= _buffer_img.Width * _buffer_img.Height * 3)
							{
								int padding = data.Length / _buffer_img.Height - _buffer_img.Width * 3;
								if (data.Length == (_buffer_img.Width * 3 + padding) * _buffer_img.Height)
								{
									fixed (byte* data_ptr = data)
									{
										byte* ptr = data_ptr;

										for (int i = 0; i < height; ++i)
										{
											fixed (byte* buf_ptr = buffer)
											{
												// Same byte reversal as the alpha path, 3 bytes per
												// pixel. Adding 5 moves from offset 0 of one pixel
												// to offset 2 of the next.
												byte* bptr = buf_ptr + 2;
												for (int j = 0; j < width; ++j)
												{
													*bptr-- = *ptr++;
													*bptr-- = *ptr++;
													*bptr = *ptr++;
													bptr += 5;
												}
											}
											ptr += padding;
											if (wrtr != null) wrtr.AppendScanline(buffer);
											if (++count >= lines) goto endit;
											if (bw != null && bw.CancellationPending) goto endit;
										}
									}
								}
							}
						}
					}
				}

			// Reached by goto or when the strips run out; only an open writer is closed and
			// counted as success.
			endit:
				if (wrtr.IsOpen)
				{
					wrtr.Close();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Returns the bitmap that was saved, possibly a reduced-depth replacement, or null after
		/// disposing it on failure; the caller owns the result. With a strip list, bmp is still
		/// needed for its vertical resolution.
		/// </summary>
		static Bitmap SaveImage(string file_name, string format, Bitmap bmp, List<MemoryStream> _image_list, int lines, int _BitsPerPixel, bool alpha, BackgroundWorker bw)
		{
			try
			{
				if (_image_list != null)
				{
					if (!SaveTIFFFile(file_name, _image_list, lines, (int)bmp.VerticalResolution, _BitsPerPixel, format, alpha, bw))
					{
						bmp.Dispose();
						return null;
					}
					// A cancelled strip save still returns the bitmap, but the partial file
					// written by SaveTIFFFile is removed.
					if (bw != null && bw.CancellationPending) File.Delete(file_name);
				}
				else if (bmp != null)
				{
					// libgdiplus (Mono) writes no indexed TIFF: below 16 bit the picture goes through the
					// program's own TIFF writer, as the strips do
					if (format == "TIF" && _BitsPerPixel < 16 && Type.GetType("Mono.Runtime") != null)
					{
						using (MemoryStream strip = new MemoryStream())
						{
							bmp.Save(strip, System.Drawing.Imaging.ImageFormat.Bmp);
							// The whole bitmap becomes one BMP-encoded strip whose height is all
							// of its rows; alpha is off.
							if (!SaveTIFFFile(file_name, new List<MemoryStream> { strip }, bmp.Height, (int)bmp.VerticalResolution, _BitsPerPixel, format, false, bw))
							{
								bmp.Dispose();
								return null;
							}
						}
						return bmp;
					}
					// A failed reduction is ignored and the full-depth bitmap is saved. A new
					// bitmap gets the old resolution, and the old one is disposed.
					if (_BitsPerPixel <= 16)
					{
						try
						{
							Bitmap bmp_tmp = GalriVia._c164_.ReduceColorDepth(bmp, _BitsPerPixel);
							if (bmp_tmp != null && bmp_tmp != bmp)
							{
								bmp_tmp.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
								bmp.Dispose();
								bmp = bmp_tmp;
							}
						}
						catch
						{

						}
					}

					// An unrecognised format writes nothing but still returns the bitmap as
					// success.
					if (bw == null || !bw.CancellationPending)
						if (format == "BMP") bmp.Save(file_name, System.Drawing.Imaging.ImageFormat.Bmp);
						else if (format == "GIF") bmp.Save(file_name, System.Drawing.Imaging.ImageFormat.Gif);
						else if (format == "PNG") bmp.Save(file_name, System.Drawing.Imaging.ImageFormat.Png);
						else if (format == "TIF") bmp.Save(file_name, System.Drawing.Imaging.ImageFormat.Tiff);
						else if (format == "JPG") bmp.Save(file_name, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
			}
			catch
			{
				// Any failure disposes the bitmap and yields null, which the completion handler
				// reports as a failed save.
				if (bmp != null) bmp.Dispose();
				bmp = null;
			}
			return bmp;
		}

		void saveDiagramBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A non-null result marks success and is only disposed here. Null shows the error
			// message.
			Bitmap image = (Bitmap)e.Result;
			if (image != null) image.Dispose();
			else
			{
				MessageBox.Show(SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// After a cancel, the dialog in _f10db_ stays open; otherwise it is closed with OK.
			if (e.Cancelled) return;
			if (_f10db_ != null)
			{
				_f10db_.DialogResult = DialogResult.OK;
				_f10db_.Close();
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			SendMouseWheelEvent(e);
		}

		/// <summary>
		/// Routes by the screen cursor position rather than focus, so the wheel acts on whatever
		/// window is under the mouse. The library window is tested first and wins over a diagram
		/// window beneath it.
		/// </summary>
		public void SendMouseWheelEvent(MouseEventArgs e)
		{
			_c20_ clw = GetComponentLibraryWindowAtPos(Cursor.Position);
			if (clw != null)
			{
				clw.ProcessMouseWheel(e);
				return;
			}
			_c17_ dw = GetDiagramWindowAtPos(Cursor.Position);
			if (dw != null) dw.HandleMouseWheel(e);
		}

		/// <summary>
		/// Puts frm in panel as the only shown form, restores the panel's stored width, and links
		/// the matching tab button through frm.Tag. It also sets that kind's docked flag in
		/// _f11e2_. A null frm does nothing.
		/// </summary>
		public void DockDiagram(Form frm, Panel panel)
		{
			if (frm != null)
			{
				// An MDI parent makes the form non-top-level; a top-level form cannot be added to
				// a panel's Controls. Mono refuses a form with an MDI parent there: it is made
				// non-top-level directly.
				if (Type.GetType("Mono.Runtime") != null) frm.TopLevel = false;
				else frm.MdiParent = new _c86_.MdiContainerForm();
				panel.Controls.Add(frm);
				frm.Parent = panel;
				frm.ShowInTaskbar = false;
				frm.Dock = DockStyle.Fill;
				// Adds frm again if setting Parent left it out of the panel's controls.
				if (!panel.Controls.Contains(frm)) panel.Controls.Add(frm);
				// Mono draws a child form's caption itself and loops when such a form is shown again in
				// a panel that was hidden: there the docked form has none.
				frm.FormBorderStyle = Type.GetType("Mono.Runtime") != null ? FormBorderStyle.None : FormBorderStyle.FixedToolWindow;
				if (panel == _f7f1_) panel.Width = _f1273_;
				if (panel == _f172e_) panel.Width = _f1274_;
				frm.Width = panel.Width;
				panel.Visible = true;
				// For each kind, the panel's tab is checked exactly when frm is that kind, so
				// docking one kind unchecks the others.
				if (panel == _f7f1_) CompLibTab1.Checked = frm is _c20_;
				if (panel == _f172e_) CompLibTab2.Checked = frm is _c20_;
				if (frm is _c20_)
				{
					if (panel == _f7f1_)
					{
						CompLibTab1.Enabled = CompLibTab1.Visible = toolStripSeparator2.Visible = true;
						frm.Tag = CompLibTab1;
						_f11e2_._f1179_ = true;
					}
					if (panel == _f172e_)
					{
						CompLibTab2.Enabled = CompLibTab2.Visible = toolStripSeparator5.Visible = true;
						frm.Tag = CompLibTab2;
						_f11e2_._f117a_ = true;
					}
				}
				if (panel == _f7f1_) ProjectFilesTab1.Checked = frm is _cb0_;
				if (panel == _f172e_) ProjectFilesTab2.Checked = frm is _cb0_;
				if (frm is _cb0_)
				{
					if (panel == _f7f1_)
					{
						ProjectFilesTab1.Enabled = ProjectFilesTab1.Visible = toolStripSeparator4.Visible = true;
						frm.Tag = ProjectFilesTab1;
						_f11e2_._f117f_ = true;
					}
					if (panel == _f172e_)
					{
						ProjectFilesTab2.Enabled = ProjectFilesTab2.Visible = toolStripSeparator7.Visible = true;
						frm.Tag = ProjectFilesTab2;
						_f11e2_._f1180_ = true;
					}
				}
				if (panel == _f7f1_) ObjectBrowserTab1.Checked = frm is ObjectBrowserWindow;
				if (panel == _f172e_) ObjectBrowserTab2.Checked = frm is ObjectBrowserWindow;
				if (frm is ObjectBrowserWindow)
				{
					if (panel == _f7f1_)
					{
						ObjectBrowserTab1.Enabled = ObjectBrowserTab1.Visible = toolStripSeparator8.Visible = true;
						frm.Tag = ObjectBrowserTab1;
						_f11e2_._f1183_ = true;
					}
					if (panel == _f172e_)
					{
						ObjectBrowserTab2.Enabled = ObjectBrowserTab2.Visible = toolStripSeparator8.Visible = true;
						frm.Tag = ObjectBrowserTab2;
						_f11e2_._f1184_ = true;
					}
				}
				// Every control in the panel must be a Form, since each is cast. All forms but frm
				// are hidden.
				foreach (Form f in panel.Controls)
				{
					if (f != frm) f.Hide();
				}
				frm.Show();
				if (panel == _f7f1_)
				{
					_f1707_.Show();
					_f1702_.Show();
				}
				if (panel == _f172e_)
				{
					_f172f_.Show();
					_f1730_.Show();
				}
				// The same call the refresh timer makes on each tick.
				_f121a_();
			}
		}

		public static void FixupWindow(Form frm)
		{
			frm.Icon = SharedResources._f2548_;
			frm.ShowIcon = true;
			frm.ShowInTaskbar = true;
		}

		/// <summary>
		/// Floats frm out of panel and clears its tab and both docked flags for its kind. It then
		/// docks the next enabled kind in the order library, project files, object browser, or
		/// hides the panel's companion control when none is left. Nothing is moved unless panel is
		/// frm's parent.
		/// </summary>
		public void _f1350_(Form frm, Panel panel)
		{
			if (frm != null)
			{
				if (frm.Parent == panel)
				{
					// Converts to screen coordinates before detaching, so the floating form
					// appears where it was docked.
					System.Drawing.Point newpos = panel.PointToScreen(frm.Location);
					frm.Parent = null;
					frm.MdiParent = new _c86_.MdiContainerForm();
					frm.Tag = null;
					frm.MdiParent = null;
					frm.Location = newpos;
					if (panel.Controls.Contains(frm)) panel.Controls.Remove(frm);

					FixupWindow(frm);

					if (panel == _f7f1_)
					{
						if (frm is _c20_)
						{
							CompLibTab1.Enabled = false;
							CompLibTab1.Checked = false;
							_f11e2_._f1179_ = _f11e2_._f117a_ = false;
						}
						if (frm is _cb0_)
						{
							ProjectFilesTab1.Enabled = false;
							ProjectFilesTab1.Checked = false;
							_f11e2_._f117f_ = _f11e2_._f1180_ = false;
						}
						if (frm is ObjectBrowserWindow)
						{
							ObjectBrowserTab1.Enabled = false;
							ObjectBrowserTab1.Checked = false;
							_f11e2_._f1183_ = _f11e2_._f1184_ = false;
						}
						// The tab of frm's kind was just disabled, so this picks another remaining
						// kind.
						if (CompLibTab1.Enabled) DockDiagram(_f806_, panel);
						else if (ProjectFilesTab1.Enabled) DockDiagram(prj_wnd, panel);
						else if (ObjectBrowserTab1.Enabled) DockDiagram(obj_wnd, panel);
						else _f1707_.Hide();
						if (frm.WindowState != FormWindowState.Normal)
						{
							frm.WindowState = FormWindowState.Normal;
						}
					}
					if (panel == _f172e_)
					{
						if (frm is _c20_)
						{
							CompLibTab2.Enabled = false;
							CompLibTab2.Checked = false;
							_f11e2_._f1179_ = _f11e2_._f117a_ = false;
						}
						if (frm is _cb0_)
						{
							ProjectFilesTab2.Enabled = false;
							ProjectFilesTab2.Checked = false;
							_f11e2_._f117f_ = _f11e2_._f1180_ = false;
						}
						if (frm is ObjectBrowserWindow)
						{
							ObjectBrowserTab2.Enabled = false;
							ObjectBrowserTab2.Checked = false;
							_f11e2_._f1183_ = _f11e2_._f1184_ = false;
						}
						if (CompLibTab2.Enabled) DockDiagram(_f806_, panel);
						else if (ProjectFilesTab2.Enabled) DockDiagram(prj_wnd, panel);
						else if (ObjectBrowserTab2.Enabled) DockDiagram(obj_wnd, panel);
						else _f172f_.Hide();
						if (frm.WindowState != FormWindowState.Normal)
						{
							frm.WindowState = FormWindowState.Normal;
						}
					}
					RecalculateDockLayout();
					frm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
					if (frm is _c20_)
					{
						// Stores the floating position and size per kind in _f11e2_.
						_f11e2_._f117c_ = frm.Location;
						_f11e2_._f117d_ = frm.Size;
					}
					if (frm is _cb0_)
					{
						_f11e2_._f1181_ = frm.Location;
						_f11e2_._f1182_ = frm.Size;
					}
					if (frm is ObjectBrowserWindow)
					{
						_f11e2_._f1185_ = frm.Location;
						_f11e2_._f1186_ = frm.Size;
					}
					frm.Activate();
					frm.BringToFront();
				}
				_f121a_();
			}
		}

		/// <summary>
		/// Ignored while _f10e4_ is set. A tab is resolved first by the long in its Tag, then by
		/// the path in its tooltip. The window is activated unless it is already _f1202_. A Tag
		/// that is not a boxed long throws, and the catch ignores it.
		/// </summary>
		void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_f10e4_)
			{
				try
				{
					if (_f1706_.SelectedTab != null)
					{
						string path = _f1706_.SelectedTab.ToolTipText;
						_c17_ dw = _f1208_((long)_f1706_.SelectedTab.Tag);
						if (dw == null) dw = _f1207_(path);
						if (dw != null && dw != _f1202_) dw.Activate();
					}
				}
				catch
				{
				}
			}
		}

		public void _f1354_(string text)
		{
			toolStripStatusLabel1.Text = text;
		}

		public void _f1355_(string text)
		{
			toolStripStatusLabel2.Text = text;
		}

		void FluidConsole_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] s = ((string[])e.Data.GetData(DataFormats.FileDrop));
				foreach (string ss in s)
				{
					try
					{
						bool new_file = false;
						// The third argument is true only when a single file is dropped. _f132b_
						// runs for a non-null result whose out flag is false.
						_c17_ w = _f13e2_(ss, out new_file, (s.Length < 2), true);
						if (w != null && !new_file) _f132b_(ss);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						// The first failing file shows its message and stops the remaining files.
						break;
					}
				}
			}
		}

		void FluidConsole_DragEnter(object sender, DragEventArgs e)
		{
			// Bitmap drops get the copy cursor, though DragDrop handles only file lists.
			if (e.Data.GetDataPresent(DataFormats.Bitmap) || e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		void fileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_c1eb_ fl = new _c1eb_(_f809_);
			_c163_ ofn = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(fl._f2cd8_), false);
			ofn._f3124_ = GalriVia.Controls._f3130_.Bottom;
			ofn._f11cf_ = _f11e2_._f11cf_;
			ofn._f3123_.InitialDirectory = _f130f_(".CIRC");
			ofn._f3123_.AddExtension = true;
			// The filter holds label|pattern pairs: circuit, DXF, image, project and all files, in
			// that order.
			ofn._f3123_.Filter = SharedResources.TransProg("~FileTypeCircuitFiles")+" (*.circ;*.ct)|*.circ;*.ct|"+SharedResources.TransProg("~FileTypeDXFFiles")+" (*.dxf)|*.dxf|"+SharedResources.TransProg("~FileTypeImageFiles")+"|*.jpg;*.jpeg;*.jpe;*.bmp;*.gif;*.tif;*.tiff;*.png|"+SharedResources.TransProg("~FileTypeProjectFiles")+" (*.prj)|*.prj|"+SharedResources.TransProg("~FileTypeAllFiles")+"|*.*";
			DialogResult result = ofn.ShowDialog(this);
			string fname = ofn._f3123_.FileName;
			// The dialog's _f11cf_ setting is copied back whether or not the user confirmed.
			_f11e2_._f11cf_ = ofn._f11cf_;
			ofn.Dispose();

			if (result == DialogResult.OK)
			{
				// Confirmed files then open the same way as dropped ones.
				this._f1310_(fname);
				bool open_existing;
				_c17_ idwx = this._f13e2_(fname, out open_existing, true, true);
				if (idwx != null && !open_existing) _f132b_(fname);
			}
		}

		public void zoominToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_c17_ p = _f1202_;
			if (p != null) p.ZoomIn(false);
		}

		public void zoomoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_c17_ p = _f1202_;
			if (p != null) p.ZoomOut(false);
		}

		public void fitToWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_c17_ p = _f1202_;
			if (p != null) p.FitToWindow();
		}

		public void otherZoomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_c17_ p = _f1202_;
			if (p != null)
			{
				try
				{
					_f1491_(sender, e);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Applies the combo text as a zoom on _f1202_. The last list entry, compared
		/// case-insensitively, means fit to window. Any unparsable or out-of-range entry turns the
		/// text red.
		/// </summary>
		void UpdateZoomWindow()
		{
			try
			{
				string ss = this._f1768_.Text;
				if (ss.ToUpperInvariant() == _f1768_.Items[_f1768_.Items.Count - 1].ToString().ToUpperInvariant())
				{
					if (_f1202_ != null) _f1202_.FitToWindow();
					return;
				}
				ss = ss.Replace("%", "");
				string[] sa = ss.Split(new char[] { ' ' });
				try
				{
					if (_f1202_ != null)
					{
						// Example: "150 %" becomes "150 " and then ["150", ""], so x is 150. With
						// dpi_scale 1.25 it becomes 187.5, and Zoom gets 1.875.
						double x = float.Parse(sa[0]);
						if (SharedResources.dpi_scale > 1.05) x *= SharedResources.dpi_scale;
						// The lower bound _f289_*100 is excluded and the upper bound _f28a_*100 is
						// included.
						if (x > _f1202_._f289_ * 100 && x <= _f1202_._f28a_ * 100)
						{
							_f1202_.Zoom(x / 100, false);
							_f1768_.ForeColor = Control.DefaultForeColor;
						}
						else _f1768_.ForeColor = Color.Red;
					}
				}
				catch
				{
					_f1768_.ForeColor = Color.Red;
				}
			}
			catch
			{
				_f1768_.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Inverse of UpdateZoomWindow: 1.875 at dpi_scale 1.25 shows "150 %". The percentage is
		/// truncated, so 0.999 shows "99 %". Colour and text are only reset on change.
		/// </summary>
		public bool SetZoomWindow(double z)
		{
			if (SharedResources.dpi_scale > 1.05) z /= SharedResources.dpi_scale;
			int i = (int)(z * 100);
			string zmt = i.ToString() + " %";
			if (_f1768_.Text != zmt)
			{
				_f1768_.ForeColor = Control.DefaultForeColor;
				_f1768_.Text = zmt;
			}
			return true;
		}

		void diagramZoomComboClick(object sender, EventArgs e)
		{
			UpdateZoomWindow();
		}

		void diagramZoomComboKeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter applies the value and is marked handled.
			if (e.KeyChar == '\r')
			{
				UpdateZoomWindow();
				e.Handled = true;
			}
		}

		void diagramZoomComboLostFocus(object sender, EventArgs e)
		{
			// Leaving the box clears any red error colour without reverting the text.
			_f1768_.ForeColor = Control.DefaultForeColor;
		}

		void fileToolStripMenuItem_Click1(object sender, EventArgs e)
		{
			this.NewDiagram();
		}

		/// <summary>
		/// Opens another window on _f1202_'s _f288_, numbered with the smallest free _f2ea_.
		/// Returns null when nothing was created. If setup throws, the new window is closed but
		/// still returned.
		/// </summary>
		_c17_ NewDiagram()
		{
			_c17_ new_idw = null;
			try
			{
				_c17_ idw2 = _f1202_;
				if (idw2 != null && idw2._f288_ != null)
				{
					_c17_[] idw_list = _f120b_(idw2._f288_);
					if (idw_list != null)
					{
						// Example: numbers 1, 2 and 4 in use give 3. With n windows, 1..n+1 always
						// has a free number; the range reaches it whenever MaxLRUItems is at least
						// 2.
						for (int lld = 1; lld < idw_list.Length + MaxLRUItems; lld++)
						{
							bool hit = false;
							foreach (_c17_ w in idw_list) if (w._f2ea_ == lld) { hit = true; break; }
							if (!hit)
							{
								new_idw = new _c17_(this, idw2._f288_);
								try
								{
									new_idw._f2ea_ = lld;
									new_idw._f2f7_();
									// Adding it to _f10b2_ lets GetDiagramWindowAtPos find it for
									// wheel routing.
									this._f10b2_.Add(new_idw);
									new_idw._f31d_(idw2._f2a0_, false);
									// A maximized source is restored first, and the new window is
									// shown and then maximized.
									if (idw2.WindowState == FormWindowState.Maximized)
									{
										idw2.WindowState = FormWindowState.Normal;
										new_idw.Show();
										new_idw.WindowState = FormWindowState.Maximized;
									}
									else new_idw.Show();
									// Copies the source zoom only when it is positive.
									if (idw2._f28d_() > 0) new_idw.Zoom(idw2._f28d_(), true);
									break;
								}
								catch
								{
									new_idw.Close();
									break;
								}
							}
						}
						_f121a_();
					}
				}
			}
			catch
			{
			}
			return new_idw;
		}

		public void refreshTimer_Tick(object state, EventArgs myEventArgs)
		{
			_f121a_();
		}

		/// <summary>The component library window when it is shown under the screen point, else null.</summary>
		_c20_ GetComponentLibraryWindowAtPos(Point pos)
		{
			if (_f806_ != null && _f806_.Visible && _f806_.RectangleToScreen(_f806_.ClientRectangle).Contains(pos)) return _f806_;
			return null;
		}

		/// <summary>The circuit window shown under the screen point, else null.</summary>
		_c17_ GetDiagramWindowAtPos(Point pos)
		{
			// The first visible match in _f10b2_ order wins, so with overlapping windows the list
			// order, not stacking, decides.
			foreach (_c17_ w in _f10b2_)
				if (w.Visible && w.RectangleToScreen(w.ClientRectangle).Contains(pos)) return w;
			return null;
		}
	}

	public partial class _c20_
	{
		// The wheel over the library window scrolls its tree, the system's number of rows per notch.
		public void ProcessMouseWheel(MouseEventArgs e)
		{
			TreeNode top = tree.TopNode;
			// Integer division by 120, one notch, drops partial notches. Delta 240 with 3 lines
			// per notch gives n = 6, moving the top node up six visible nodes. A negative delta
			// moves it down, and scrolling stops at either end of the tree.
			for (int n = e.Delta / 120 * SystemInformation.MouseWheelScrollLines; top != null && n != 0; n -= Math.Sign(n))
			{
				TreeNode next = n > 0 ? top.PrevVisibleNode : top.NextVisibleNode;
				if (next == null) break;
				top = next;
			}
			if (top != null) tree.TopNode = top;
		}
	}
}
