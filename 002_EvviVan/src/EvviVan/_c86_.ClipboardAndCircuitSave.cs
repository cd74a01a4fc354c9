/*
 * Creates new circuit windows, moves circuit components through the clipboard, and saves circuits
 * to disk for the main form. Copy and cut both end in _f13ad_, which wraps the components in a
 * temporary FTCircuit and fills one DataObject with an _c1eb_ export, a bitmap, optional plain
 * text and an enhanced metafile. Paste first asks _c1eb_ to import; when that yields nothing it
 * falls back to clipboard text, a bitmap or a metafile, then positions the result in the active
 * window _f1202_. The field _f10de_ carries the source id from the last copy to the next paste,
 * where it decides whether the pasted items are centred on screen. Saving runs from _f13b7_ to
 * _f13bc_, which hands over to _f13b8_ whenever a new file name has to be chosen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Messaging;

using GalriVia;
using GalriVia.OS;
using static GalriVia.Controls;

namespace EvviVan
{
	// form for displaying the main FluidSIM window
	public partial class _c86_ : System.Windows.Forms.Form
	{
		// we need our own version of the communication function because of the different handling of points !!!
		public GalriVia.FTCircuit _f13a7_(GalriVia.FTProject Project)
		{
			// create a new circuit and set properties
			try
			{
				// Returns the new circuit, or null when the window's _f288_ is null after _f30b_
				// or when any step throws; in that case only the exception message is shown.
				_c17_ fluidsim_child = null;
				GalriVia.FTCircuit circ = new GalriVia.FTCircuit(_f809_);

				fluidsim_child = new _c17_(this, circ);

				// The window joins _f10b2_, the list that cut and copy walk to call _f2f0_ on
				// every open window.
				_f10b2_.Add(fluidsim_child);

				fluidsim_child._f30b_();
				if (fluidsim_child._f288_ != null)
				{
					// The generated name goes into the process working directory unless a project
					// is given, in which case the folder of the project file is used; if that
					// lookup throws, the working-directory default stays.
					string prj_wroking_dir = System.IO.Directory.GetCurrentDirectory();
					try
					{
						if (Project != null)
							prj_wroking_dir = System.IO.Path.GetDirectoryName(Project.file_name);
					}
					catch
					{
					}
					// The result of _f13a0_ becomes the file name here and, further down, the
					// description without folder and extension.
					fluidsim_child._f288_.file_name = _f13a0_("noname", prj_wroking_dir);

					// With a project only its _f2125_ flag changes; the inherit and language
					// copies below run only for circuits outside a project, and only while
					// _f11e2_._f1116_ is false.
					if (Project != null)
					{
						// Projekten behalten den Language-Key der Projekt-Vorlage
						Project._f2125_._f25f3_ = true; // Sprache bei alle neuen Seiten nicht überschreiben
					}
					else
					{
						// sonst versuchen wir die alten einzustellungen zu behalten
						if (!_f11e2_._f1116_)
						{
							// All four inherit flags are cleared together, under the same
							// _f11e2_._f1116_ test as the language block that follows.
							fluidsim_child._f288_._f202e_.inherit = false;
							fluidsim_child._f288_._f202f_.inherit = false;
							fluidsim_child._f288_._f2030_.inherit = false;
							fluidsim_child._f288_._f2031_.inherit = false;
						}

						// StandardSprache soll eingestellt bleiben
						if (!_f11e2_._f1116_)
						{
							// use default language, if defined
							fluidsim_child._f288_._f110e_ = GalriVia.SharedResources._f110e_;
							// The custom values _f110f_ and _f1112_ to _f1114_, along with a fresh
							// DesignationFormat(true), are copied only when SharedResources
							// reports CustomLanguages; otherwise only the default _f110e_ above is
							// carried over.
							if (GalriVia.SharedResources._f2517_(GalriVia.SharedResources._f2511_.CustomLanguages))
							{
								// restore custom language settings
								fluidsim_child._f288_._f203c_ = new GalriVia.DesignationFormat(true);
								fluidsim_child._f288_._f110f_ = GalriVia.SharedResources._f110f_;
								fluidsim_child._f288_._f1112_ = GalriVia.SharedResources._f259d_;
								fluidsim_child._f288_._f1113_ = GalriVia.SharedResources._f259e_;
								fluidsim_child._f288_._f1114_ = GalriVia.SharedResources._f259f_;
							}
						}

					}


					// show new window
					fluidsim_child._f2f7_();
					// Any previously active window is set back to Normal before the new one is
					// shown and maximised.
					if (_f1202_ != null)
						_f1202_.WindowState = FormWindowState.Normal;

					fluidsim_child.Show();
					fluidsim_child.WindowState = FormWindowState.Maximized;

					// The description is the bare file name, for example "dir\x.circ" gives "x".
					fluidsim_child._f288_.description = Path.GetFileNameWithoutExtension(fluidsim_child._f288_.file_name);

					_f133b_(); // update titelbar to show the new filename

					return fluidsim_child._f288_;
				}
				else
				{
					fluidsim_child._f2f7_();

					if (_f1202_ != null)
						_f1202_.WindowState = FormWindowState.Normal;
					fluidsim_child.Show();
					fluidsim_child.WindowState = FormWindowState.Maximized;


					fluidsim_child._f288_.description = Path.GetFileNameWithoutExtension(fluidsim_child._f288_.file_name);

					_f133b_(); // update titelbar to show the new filename

					return null;
				}
			}
			catch (Exception exc)
			{
				// Failures end here: the exception message is shown and the method falls through
				// to return null.
				MessageBox.Show(exc.Message);
			}
			return null;
		}

		/// <summary>
		/// While _f28f_ is set by _f13aa_ and not yet cleared by _f13ab_, each mouse move converts
		/// the cursor to screen coordinates and then into the coordinate space used for sizing. For
		/// _f1707_, the width of _f7f1_ becomes the cursor X inside _f7f1_. For _f172f_, _f172e_
		/// keeps its right edge and the width becomes right edge minus cursor X in form
		/// coordinates: Location.X 800, Width 200 and cursor at 750 give 250. Math.Max keeps every
		/// width at 1 or more, and Update() repaints at once.
		/// </summary>
		private void _f13a9_(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// drag-reise positionieren

			if (!_f28f_)
				return;

			Point curr_pnt;

			if (sender == _f1707_)
			{
				curr_pnt = _f1707_.PointToScreen(e.Location);
				curr_pnt = _f7f1_.PointToClient(curr_pnt);

				_f7f1_.Width = Math.Max(1, curr_pnt.X);

			}
			else if (sender == _f172f_)
			{
				curr_pnt = _f172f_.PointToScreen(e.Location);
				curr_pnt = this.PointToClient(curr_pnt);

				_f172e_.Width = Math.Max(1, _f172e_.Location.X + _f172e_.Width - curr_pnt.X);
			}

			Update();
		}

		/// <summary>
		/// Only sets the flag; the actual resizing happens in _f13a9_ on every move until _f13ab_
		/// clears it.
		/// </summary>
		private void _f13aa_(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// start drag

			_f28f_ = true;
		}

		private void _f13ab_(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// stop drag

			_f28f_ = false;
		}

		/// <summary>
		/// Stores the widths of _f7f1_ and _f172e_ in _f1273_ and _f1274_ only while _f139d_ is
		/// false, so resizes made while that flag is set leave the stored widths unchanged. The
		/// cast throws if the sender is not a Panel.
		/// </summary>
		private void _f13ac_(object sender, System.EventArgs e)
		{
			// resizing the drag-panels

			Panel senderpanel = (Panel)sender;
			if (!_f139d_)
			{
				if (senderpanel == _f7f1_)
					_f1273_ = senderpanel.Width;

				if (senderpanel == _f172e_)
					_f1274_ = senderpanel.Width;
			}
		}

		/// <summary>
		/// A null or empty list returns at once, so _f10de_ keeps its earlier value. Otherwise
		/// _f5b1_ becomes the source id for the next paste: copy from a circuit passes its ID, copy
		/// from the library passes -1, and cut passes 0. Paste centres the items when _f10de_ is -1
		/// or equals the target circuit's ID. The outer catch swallows everything, so callers never
		/// see an error.
		/// </summary>
		public void _f13ad_(FTCircuit._cee_<FTComponent> _f3880_, FTCircuit._cf0_[] layers, double _f1ddc_, bool _f28a1_, long _f5b1_ = 0)
		{
			try
			{
				if (_f3880_ == null || _f3880_.Count < 1)
					return;

				_f10de_ = _f5b1_;

				// A temporary FTCircuit carries the components together with the scale _f1ddc_,
				// the _f2024_ flag and the optional layers, so that the exporter and the renderer
				// below can treat them as one circuit.
				GalriVia.FTCircuit tmpCirc = new GalriVia.FTCircuit(_f809_);
				tmpCirc._f2024_ = _f28a1_;
				tmpCirc.Components = _f3880_;
				tmpCirc._f1ddc_ = _f1ddc_;
				if (layers != null)
					tmpCirc.Layers = layers;

				// wenn wir einen LogoModus-Teil ins Clipboard kopieren extra alle signalleitungen sen-
				// den, die an der Grenze zum Logobox keine Verbindung haben

				if (_f28a1_)
				{
					// Components whose _f2722_ point is set (X above double.MinValue) keep it only
					// if some connected connector has _f2b2c_() equal to 8, or equal to 2 on an
					// _e133_ component, and its partner component is also being copied. Otherwise
					// the point is reset to (MinValue, MinValue), the value this test reads as
					// unset.
					foreach (GalriVia.FTComponent curr_comp in tmpCirc.Components)
					{
						// Errors are swallowed per component, so one failing component does not
						// stop the loop.
						try
						{
							if (curr_comp.GraphProps._f2722_.X > double.MinValue)
							{
								bool HasLogoConnection = false;
								foreach (GalriVia.FTConnector curr_con in curr_comp)
								{
									if (curr_con.connection != null && curr_con.component != null)
									{
										if (curr_con._f2b2c_() == 8 || (curr_comp._f26c6_ == GalriVia.FTObject.ObjectType._e133_ && curr_con._f2b2c_() == 2))
										{
											if (tmpCirc.Components.Contains(curr_con.connection.component))
											{
												HasLogoConnection = true;
												break;
											}
										}
									}
								}
								if (!HasLogoConnection)
									curr_comp.GraphProps._f2722_ = new PointD(double.MinValue, double.MinValue);
							}
						}
						catch
						{
						}
					}
				}

				// This graph mode sets all seven constructor flags, with _f2891_ true and _f28a0_
				// false, and is used only to measure clr. That rectangle sizes the bitmap and
				// gives the drawing offset for the metafile.
				FTComponent.ComponentGraphics._c12c_._c12f_ grpmde = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
				grpmde._f2891_ = true;
				grpmde._f28a0_ = false;
				grpmde._f28a1_ = _f28a1_;

				// do not show arrows

				GalriVia.RectangleD clr = tmpCirc.GetRealExtent(grpmde);

				// One DataObject collects every format, and each format sits in its own try, so a
				// failing format leaves the others in place.
				DataObject dob = new DataObject();
				Metafile winmtf = null;

				// irgendwelche regulären versuche abfangen
				try
				{
					ArrayList circs = new ArrayList(1);
					circs.Add(tmpCirc);

					_c1eb_ circExport = new _c1eb_(null);
					circExport._f254a_ = "FluidSIM";
					// Holding Shift during the copy passes true as the exporter's last argument.
					circExport._f38b5_(dob, circs, (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
				}
				catch
				{
				}

				try
				{
					// The bitmap is the extent plus 2 pixels each way at scale 1.0: an extent of
					// 300.6 x 120.2 truncates to 300 x 120 and gives 302 x 122.
					Bitmap tmpBmp = tmpCirc.GetBitmap(null, ((int)clr.Width + 2), ((int)clr.Height + 2), 1.0);
					dob.SetImage(tmpBmp);
				}
				catch
				{                    
				}

				
				try
				{
					// The metafile takes its reference device from the active window's graphics,
					// and the HDC is released before that Graphics is disposed. If _f1202_ is
					// null, this throws and the catch leaves winmtf null, so no metafile is
					// pushed.
					using (Graphics g = _f1202_.CreateGraphics())
					{
						winmtf = new Metafile(g.GetHdc(), EmfType.EmfOnly, tmpCirc.description);
						g.ReleaseHdc();
					}

					using (Graphics g = Graphics.FromImage(winmtf))
					{
						g.Clear(Color.White);

						double tmpX = clr.Left;
						double tmpY = clr.Top;
						// The top-left corner of the measured extent is the offset passed to
						// _f21f4_, with scale 1.
						tmpCirc._f21f4_(g, -1, new _s19_(tmpX, tmpY), 1f, false, false, null);
					}
				}
				catch
				{
					winmtf = null;
				}
				

				// check for single special-objects
				try
				{
					// A lone Text component also goes on as plain text, with its lines joined by
					// the platform newline; holding Shift suppresses this text.
					if (_f3880_.Count == 1 && _f3880_[0]._f26c6_ == GalriVia.FTObject.ObjectType.Text && _f3880_[0].GraphProps.text_box != null &&
						(Control.ModifierKeys & Keys.Shift) != Keys.Shift)
							dob.SetText(String.Join(Environment.NewLine, _f3880_[0].GraphProps.text_box._f2230_));
				}
				catch
				{
				}

				// Unlike the Text case above, Shift is not tested here.
				try
				{
					// provide the text value for options.. when we want to paste the options into MS Word
					if (_f3880_.Count == 1 && _f3880_[0]._f26c6_ == GalriVia.FTObject.ObjectType._ea6_ && _f3880_[0].GraphProps.text_box != null)
						dob.SetText(String.Join(Environment.NewLine, _f3880_[0].GraphProps.text_box._f2230_));
				}
				catch
				{
				}

				Clipboard.Clear(); // clear old clibboard content
				// Passing true for copy keeps the data on the clipboard after the application
				// exits.
				Clipboard.SetDataObject(dob, true);

				// The enhanced metafile is added through _c1e8_ using this form's handle, and only
				// when it was built successfully.
				if (winmtf != null)
					_c1e8_.PushEnhMetafileToClipboard(Handle, winmtf);
				else
					return;
			}
			catch
			{
            }
		}



        /// <summary>
        /// Cut acts on the circuit of the active window; with no active window nothing happens.
        /// </summary>
        public void _f976_(Object sender, System.EventArgs e)
		{
			// edit.cut menu function

			if (_f1202_ != null)
				_f13b0_(_f1202_._f288_);
		}

		/// <summary>
		/// Returns untouched for a null circuit, when _f2034_ is set, or when the WBT_NOEDIT bit is
		/// set in _f1ba5_._f261b_. After _f21d5_, the work ends either in _f220a_ with the action
		/// key or in _f220c_, when _f21de_ returns null or something throws.
		/// </summary>
		public void _f13b0_(GalriVia.FTCircuit circ)
		{
			if (circ != null)
			{
				if (circ._f2034_ || (circ._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != 0)
					return;

				if (circ != null)
				{
					if (_f1202_ != null && _f1202_._f288_ == circ)
						_f1202_._f545_();

					circ._f21d5_();

					try
					{
						FTCircuit._cee_<FTComponent> ftcomp = new FTCircuit._cee_<FTComponent>();

						// _f21de_(true) returns the removed components, and those are what reach
						// the clipboard. Passing 0 as the source id means a later paste compares 0
						// against the target circuit's ID for centring.
						ftcomp = circ._f21de_(true);
						if (ftcomp != null)
						{
							_f13ad_(ftcomp, circ.Layers, circ._f1ddc_, circ._f2024_, 0);

							// parametrierte Instanzen erledigen ...
							foreach (_c17_ win in _f10b2_)
								win._f2f0_();

							circ._f220a_("~ActionCutObjects", true);
							circ.SetChangedFlag();

							// The project is marked changed only when _f7d6_ finds one and its
							// _f32a9_ exists.
							FTProject prj = _f7d6_(circ); // service project, if any

							// ... and update *.tree file
							if (prj != null && prj._f32a9_ != null)
								prj.SetChangedFlag(circ);
						}
						else
							circ._f220c_();
					}
					catch
					{
						circ._f220c_();
					}

					// Views are repainted only when the circuit is the one in the active window;
					// _f121a_ runs in every case.
					if (_f1202_ != null && _f1202_._f288_ == circ)
						_f1202_.InvalidateAllViews(false);

					_f121a_();
				}
			}
		}


		public void _f7c3_(Object sender, System.EventArgs e)
		{
			if (_f1202_ != null)
				_f13b1_(_f1202_._f288_);
		}

		/// <summary>
		/// Uses the same read-only and no-edit guard as cut. When the active window shows this
		/// circuit with _f203a_ other than None, _f450_ handles the delete instead and _f21d5_ is
		/// never called.
		/// </summary>
		public void _f13b1_(GalriVia.FTCircuit circ)
		{
			// delete objects in selected Circuit
			if (circ != null)
			{
				if (circ._f2034_ || (circ._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != 0)
					return;

				if (_f1202_ != null && _f1202_._f288_ == circ && circ._f203a_ != GalriVia.FTCircuit._f2039_.None)
				{
					_f1202_._f450_();
					return;
				}

				if (_f1202_ != null && _f1202_._f288_ == circ)
					_f1202_._f545_();

				circ._f21d5_();

				bool bChanged = false;
				try
				{
					// A selected component hanging on a connector (_f2a75_) whose own component is
					// not selected and whose _f2b19_ is set is not deleted. It is deselected,
					// hidden when the circuit mode is Individual, has _f2732_ cleared, and counts
					// as a change.
					foreach (FTComponent c in circ.Components)
					{
						if (c.GraphProps.state == FTComponent.ComponentGraphics.State.Selected && c._f2a75_ != null && c._f2a75_ is FTConnector)
						{
							FTConnector bent_con = (FTConnector)c._f2a75_;
							if (bent_con.component.GraphProps.state != FTComponent.ComponentGraphics.State.Selected && bent_con._f2b19_ != null)
							{
								c.GraphProps.state = FTComponent.ComponentGraphics.State.Normal;
								if (circ._f2028_ == FTCircuit._f2027_.Individual)
									c.GraphProps.visible = false;
								c.GraphProps._f2732_ = false;
								bChanged = true;
							}
						}
					}
				}
				catch
				{
				} // may fail, if connector-list was changed while looping

				// delete objects
				try
				{
					// The count from _f24cf_(1, true) is taken before anything is removed; when it
					// is positive, the message below appears after the removal, whether or not
					// anything changed.
					int continuousCount = circ._f24cf_(1, true).Count;

					// The three removal calls run in this order, and any that reports success
					// (true or non-null) marks the circuit as changed.
					if (circ._f2205_(false))
						bChanged = true;

					if (circ._f2204_(false))
						bChanged = true;

					if (circ._f21de_(true) != null)
						bChanged = true;

					if (bChanged)
					{
						circ._f220a_("~ActionDeleteObjects", true);
						circ.SetChangedFlag();

						FTProject prj = _f7d6_(circ); // service project, if any
						if (prj != null && prj._f32a9_ != null)
							prj.SetChangedFlag(circ); // update *.tree file

						bChanged = true; // TT20 TT22
					}
					else
						circ._f220c_();

                    // warum auch immer FluidSIM letztendlich nicht zulässt Öffner-Kontaktbilder zu löschen:
                    if (continuousCount > 0)
			            MessageBox.Show(SharedResources.TransProg("~MessageContactImagesCannotBeDeleted").Replace("#MenuItemView#", "\'" + MenuItemView.Text + "\'")
					            .Replace("#MenuItemDisplaySwitchingElementsTable#", "\'" + MenuItemDisplaySwitchingElementsTable.Text + "\'")
					            , "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				catch
				{
					circ._f220c_();
				}

				// _f24c3_ runs after success, after no change and after the catch alike.
				circ._f24c3_();


				if (_f1202_ != null && _f1202_._f288_ == circ)
					_f1202_.InvalidateAllViews(false);

				_f121a_();
			}
		}

		public void _f7c4_(Object sender, System.EventArgs e)
		{
			// edit.paste

			try
			{
				// Paste needs an active window with a circuit and uses the same read-only and
				// no-edit guard as cut and delete.
				if (_f1202_ != null && _f1202_._f288_ != null)
				{
					if (_f1202_._f288_._f2034_ || (_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != 0)
						return;

					_c1eb_ circImport = new _c1eb_(_f809_);
					circImport._f254a_ = "FluidSIM"; // TTTBN F2CD6
					FTCircuit._cee_<FTComponent> pastecomps = new FTCircuit._cee_<FTComponent>();

					// The importer reads clipboard circuit data at the target scale _f1ddc_. Null
					// sends the code to the fallbacks, and only the first present format among
					// text, image and metafile is tried.
					pastecomps = circImport._f387e_(_f1202_._f288_._f1ddc_);

					if (pastecomps == null)
					{
						if (Clipboard.ContainsText())
						{
							string clipTxt = Clipboard.GetText();
							if (clipTxt != null)
							{
								// Text never builds pastecomps; a one-item list goes to _f14a1_
								// with the result of _f2141_. Because pastecomps stays null, the
								// placement block below is skipped.
								string inlay_txt = _f1202_._f288_._f2141_(_f7d6_(_f1202_._f288_));

								List<_c1eb_._c1f1_> clip_lst = new List<_c1eb_._c1f1_>(1);
								_c1eb_._c1f1_ clipItem = new _c1eb_._c1f1_();
								clip_lst.Add(clipItem);

								// welcome to the world of magic numbers...
								clipItem._ffd3_ = 1.0;
								clipItem.count = 1;

								// Splits on tab, semicolon, space, comma, newline and CR and drops
								// empty pieces, so "X12, mm" gives ["X12", "mm"]. With one or two
								// words where the first, or the second, passes _f806_._f79b_, the
								// first word goes to _f942_ and the second to _f943_. Any other
								// text, including empty text or more than two words, goes whole
								// into _f942_, and so does any text whose test throws.
								string[] first_words = clipTxt.Split("\t; ,\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

								try
								{
									// OK, Watt steht im Clipboard?
									if ((first_words.Length == 1 || first_words.Length == 2) &&
										(_f806_._f79b_(first_words[0]) || (first_words.Length > 1 && _f806_._f79b_(first_words[1]))))
									{
										// geht was mit der Planungsbib?
										string to_copy = first_words[0];

										try
										{
											clipItem._f942_ = to_copy;

											// einheit nach komma einsetzen?
											string unit = null;
											if (first_words.Length > 1)
												unit = first_words[1];

											if (!string.IsNullOrEmpty(unit))
												clipItem._f943_ = unit;
										}
										catch
										{
										}
									}
									else
										clipItem._f942_ = clipTxt;
								}
								catch
								{
									clipItem._f942_ = clipTxt;
								}
								_f14a1_(inlay_txt, clip_lst);
							}
						}
						else if (Clipboard.ContainsImage())
						{
							// Some sources return null from GetImage but still offer
							// DataFormats.Bitmap through the data object with conversion allowed;
							// a failed cast leaves bmp null and nothing is pasted.
							Image bmp = Clipboard.GetImage();
							if (bmp == null)
							{
								// some application are not able to provide their content via GetImage, but via GetDataObject.. (LibreOffice)
								IDataObject idat = Clipboard.GetDataObject();
								if (idat != null)
								{
									try
									{
										bmp = (Bitmap)Clipboard.GetDataObject().GetData(DataFormats.Bitmap, true);
									}
									catch
									{
										bmp = null;
									}
								}
							}

							if (bmp != null)
							{
								FTComponent.ComponentGraphics._c12c_._s23_ imageData = new FTComponent.ComponentGraphics._c12c_._s23_();

								FTComponent pastedBmp = new FTComponent(FTObject.ObjectType.Bitmap);
								pastedBmp.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
								pastedBmp._f64e_ = false;
								pastedBmp.GraphProps._f275e_("default");

								// The extent is the image size in pixels, with 20 x 20 as the
								// fallback for a zero size.
								Size s = bmp.Size;
								if (s.Width > 0 && s.Height > 0)
									pastedBmp.GraphProps.extent = new _s19_(s);
								else
									pastedBmp.GraphProps.extent = new _s19_(20, 20);

								// The image is written to a fresh temp file. Its drawing offset is
								// minus half the extent, which centres it on the component origin:
								// a 200 x 100 image gets (-100, -50).
								string Temp = Path.GetTempFileName();
								bmp.Save(Temp);
								imageData._f27ca_(Temp,
									new PointD(-pastedBmp.GraphProps.extent.Width / 2, -pastedBmp.GraphProps.extent.Height / 2),
									pastedBmp.GraphProps.extent, false);

								pastedBmp.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[1] { imageData }, 0);

								// The origin is placed at (_f2ed_, _f2ed_). The circuit's _f2097_
								// layer is used only when _f2098_ is false.
								pastedBmp.GraphProps.origin = new PointD((_f2ed_), (_f2ed_));

								if (!_f1202_._f288_._f2098_)
									pastedBmp.GraphProps.layer = _f1202_._f288_._f2097_;

								pastecomps = new FTCircuit._cee_<FTComponent>(1, _f1202_._f288_._f1ddc_);
								pastecomps.Add(pastedBmp);
							}
						}
						else if (Clipboard.ContainsData(DataFormats.MetafilePict))
						{
							// http://stackoverflow.com/questions/19257636/clipboard-metafile-system-argumentexception-parameter-is-invalid

							Metafile tmpmtf = _c1e8_.GetEnhMetafileFromClipboard(this.Handle);
							// Mirrors the bitmap branch, but the source is the enhanced metafile
							// fetched through _c1e8_ with this form's handle.
							if (tmpmtf != null)
							{
								FTComponent.ComponentGraphics._c12c_._s23_ imageData = new FTComponent.ComponentGraphics._c12c_._s23_();

								FTComponent pastedMtf = new FTComponent(FTObject.ObjectType.Bitmap);
								pastedMtf.GraphProps._f2746_ = FTComponent.ComponentGraphics.ZLocation.Foreground;
								pastedMtf._f64e_ = false;
								pastedMtf.GraphProps._f275e_("default");

								Size s = tmpmtf.Size;
								if (s.Width > 0 && s.Height > 0)
									pastedMtf.GraphProps.extent = new _s19_(s);
								else
									pastedMtf.GraphProps.extent = new _s19_(20, 20);

								string Temp = Path.GetTempFileName();
								tmpmtf.Save(Temp);
								imageData._f27ca_(Temp,
									new PointD(-pastedMtf.GraphProps.extent.Width / 2, -pastedMtf.GraphProps.extent.Height / 2),
									pastedMtf.GraphProps.extent, false);

								pastedMtf.GraphProps._f28ab_(new FTComponent.ComponentGraphics._c12c_._s23_[1] { imageData }, 0);

								pastedMtf.GraphProps.origin = new PointD((_f2ed_), (_f2ed_));

								if (!_f1202_._f288_._f2098_)
									pastedMtf.GraphProps.layer = _f1202_._f288_._f2097_;

								pastecomps = new FTCircuit._cee_<FTComponent>(1, _f1202_._f288_._f1ddc_);
								pastecomps.Add(pastedMtf);
							}
						}
					}

					// we could insert components - so do it!
					if (pastecomps != null)
					{
						// we are in working-mode to describe a text box - replace its conntent from the clipboard!
						if (_f1202_._f2a7_ > 0)
						{
							// A positive _f2a7_ names a target component. If it is not found, the
							// whole paste is dropped silently before _f21d5_ is called.
							FTComponent fTComponent = _f1202_._f288_._f3e2_(_f1202_._f2a7_);
							if (fTComponent == null)
							{
								return;
							}

							bool horcon = fTComponent._f37f_;
							bool vercon = fTComponent._f380_;

							// test each pasted object and add it as BentConnector
							foreach (FTComponent pastcomp in pastecomps)
							{
								// With _f37f_ set, a pasted item with _f2a73_ needs _f2a71_;
								// otherwise, with _f380_ set, it needs _f2a72_. The first item
								// that fails shows the message and ends the paste.
								bool ok = true;
								if (horcon && pastcomp._f2a73_ && !pastcomp._f2a71_)
									ok = false;
								else if (vercon && pastcomp._f2a73_ && !pastcomp._f2a72_)
									ok = false;

								if (!ok)
								{
									MessageBox.Show(SharedResources.TransProg("~MessageInvalidInput"));
									return;
								}

								// Links both ways: the pasted item points to the target through
								// _f2a3b_, and the target's _f2a39_ list is created on demand and
								// never gets the same item twice.
								pastcomp._f2a3b_ = fTComponent;
								if (fTComponent._f2a39_ == null)
									fTComponent._f2a39_ = new System.Collections.Generic.List<FTComponent>();
								if (!fTComponent._f2a39_.Contains(pastcomp))
									fTComponent._f2a39_.Add(pastcomp);
							}
						}

						// Shift is read from _f11e2_._f1121_, not from the current keyboard state.
						bool Shift = _f11e2_._f1121_;
						_f1202_._f545_();
						_f1202_._f288_._f21d5_();

						Point pos = System.Windows.Forms.Cursor.Position;
						pos = _f1202_.DrawPanel.PointToClient(pos);

						// Cursor pixels become model units by dividing by _f28d_(): pixel 300 at
						// magnification 1.5 gives 200.
						double ptX = (pos.X) / (_f1202_._f28d_());
						double ptY = (pos.Y) / (_f1202_._f28d_());

						try
						{
							double mag = _f1202_._f28d_();
							if (_f1202_._f288_.Components != null)
							{
								// place object in CenterScreen when doing multiple pastes

								bool centerOnScreen = (_f10de_ == -1 || _f10de_ == _f1202_._f288_.ID);

								// no Logo links when already connected..
								FTCircuit._cee_<FTComponent> placeComps = pastecomps;
								// Items linked to a logo box that is itself in the paste are left
								// out of the move, but they are still added to the circuit below.
								Dictionary<long, FTComponent> logos = FTCircuit.GetLogoBoxComponents(pastecomps);
								FTCircuit._cee_<FTComponent> unlinkedComps = new FTCircuit._cee_<FTComponent>();
								foreach (FTComponent comp in pastecomps)
									if (comp._f2a3b_ == null || !logos.ContainsKey(comp._f2a3b_.ID))
										unlinkedComps.Add(comp);
								placeComps = unlinkedComps;

								RectangleD comp_rect = FTCircuit.GetRealExtent(placeComps);

								if (Shift)
								{
									// Starting both minima at 10,000,000 means coordinates above
									// that are never picked. The minima are taken per axis, so
									// they may come from different components. Minima (40, 60) and
									// cursor (200, 100) shift every placed item by (160, 40).
									double minx = 10000000;
									double miny = 10000000;
									foreach (FTComponent comp in placeComps)
									{
										if (comp.GraphProps.origin.X < minx)
											minx = comp.GraphProps.origin.X;

										if (comp.GraphProps.origin.Y < miny)
											miny = comp.GraphProps.origin.Y;
									}

									FTCircuit._f5a4_(placeComps, new PointD(ptX - minx, ptY - miny));
								}
								else if (centerOnScreen)
								{
									// The centre of the view in model units is minus the scroll
									// offset over the magnification plus half the window over the
									// magnification, then _f2ef_(), minus the centre of the pasted
									// extent. The result is rounded to a multiple of _f2ed_: with
									// _f2ed_ 10, 123.4 gives 120. Math.Round rounds halves to
									// even, so 125 gives 120.
									PointD ptClient = new PointD(-_f1202_._f2fb_.X / mag, -_f1202_._f2fb_.Y / mag);
									ptClient.Offset(new PointD((_f1202_.Width / 2) / mag, (_f1202_.Height / 2) / mag));
									ptClient.Offset(_f1202_._f2ef_());
									ptClient.Offset(new PointD(-comp_rect.X - comp_rect.Width / 2, -comp_rect.Y - comp_rect.Height / 2));
									double newX = Math.Round(ptClient.X / _f2ed_);
									double newY = Math.Round(ptClient.Y / _f2ed_);
									FTCircuit._f5a4_(placeComps, new PointD(newX * _f2ed_, newY * _f2ed_));
								}
								else
									FTCircuit._f5a4_(placeComps, _f1202_._f2ef_());

								// service project, if any
								FTProject prj = _f7d6_(_f1202_._f288_);
								// _f21df_ processes the pasted list with the _f1109_ and _f110a_
								// settings and the project before the items join Components.
								_f1202_._f288_._f21df_(pastecomps, false, _f11e2_._f1109_, _f11e2_._f110a_, true, true, prj);

								// Komponenten dazufügen
								_f1202_._f288_.Components.AddRange(pastecomps);

								// if we paste back into the screen, there should be some components ;-)
								if (!Shift && !centerOnScreen)
								{
									// When the pasted extent does not meet the visible model
									// rectangle, FitToWindow(1.0) brings the content back into
									// view.
									PointD ptClient = new PointD(-_f1202_._f2fb_.X / mag, -_f1202_._f2fb_.Y / mag);
									RectangleD client = new RectangleD(ptClient,
										new _s19_(_f1202_.ClientRectangle.Width / mag, _f1202_.ClientRectangle.Height / mag));

									if (!client.IntersectsWith(comp_rect))
										_f1202_.FitToWindow(1.0);
								}

								_f1202_._f288_._f220a_("~ActionInsertObjects", true);
								_f1202_._f288_.SetChangedFlag();
								_f1202_._f2f1_(_f2ed_);
								if (prj != null && prj._f32a9_ != null)
									prj.SetChangedFlag(_f1202_._f288_); // update *.tree

								// setze Maus zurück auf letzte Plazierung
								if (Shift)
									_f1202_._f48f_(pos);
							}
							else
								_f1202_._f288_._f220c_();
						}
						catch
						{
							_f1202_._f288_._f220c_();
						}
					}

					// _f319_, the repaint and _f121a_ run even when nothing was pasted.
					_f1202_._f319_();
					_f1202_.InvalidateAllViews(false);

					_f121a_();
				}
				return;
			}
			catch
			{
            }
		}

		public void _f7c2_(Object sender, System.EventArgs e)
		{
			// edit.copy menu function; the library window, docked or floating, is no MDI child of
			// this window: it counts as the active one while it holds the focus
			if (_f1202_ != null && _f1202_._f288_ != null && !(_f806_ != null && _f806_.ContainsFocus))
			{
				if (_f1202_._f288_._f2034_ || (_f1202_._f288_._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != 0)
					return;

				// Mode _e35_ copies the circuit selection. Mode _e36_ exports through _f2ec_ as
				// tab-separated text in the system default encoding. Any other mode copies nothing
				// but still calls _f121a_.
				if (_f1202_._f2a0_ == _c17_._f29f_._e35_)
					_f13b6_(_f1202_._f288_);
				else if (_f1202_._f2a0_ == _c17_._f29f_._e36_)
					_f1202_._f2ec_._f3a3b_(null, false, false, '\t', true, Encoding.Default);

				_f121a_();
				return;
			}
			else
			{
				if (_f806_ != null && _f806_.ContainsFocus)
				{
					// From the library, _f7a0_ must be true. Its components then go out with scale
					// 1, no layers, the flag false and source id -1, so the next paste centres
					// them.
					if (_f806_._f7a0_())
					{
						FTCircuit._cee_<FTComponent> copyComps = new FTCircuit._cee_<FTComponent>();
						copyComps = _f806_._f73f_();
						_f13ad_(copyComps, null, 1, false, -1);
						_f121a_();
					}
					return;
				}
			}
		}

		/// <summary>
		/// Same guard as the other edits. Copies from _f21ed_(true) keep the circuit's ID as
		/// source, so pasting back into the same circuit centres the items. Afterwards every window
		/// gets _f2f0_, and the window showing this circuit also gets _f2f1_(_f2ed_).
		/// </summary>
		public void _f13b6_(GalriVia.FTCircuit circ)
		{
			if (circ._f2034_ || (circ._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOEDIT) != 0)
				return;

			FTCircuit._cee_<FTComponent> copyComps = new FTCircuit._cee_<FTComponent>();

			copyComps = circ._f21ed_(true);

			_f13ad_(copyComps, circ.Layers, circ._f1ddc_, circ._f2024_, circ.ID);

			foreach (_c17_ win in _f10b2_)
			{
				win._f2f0_();
				if (win._f288_ == circ)
					win._f2f1_(_f2ed_);
			}
		}

		/// <summary>
		/// Returns whether the window may close. It returns true without asking when the circuit is
		/// not _f2174_ or is _f2034_, when more than one window shows it, or when a project owns
		/// it. Otherwise a Yes/No/Cancel question decides: Cancel gives false, No gives true, and
		/// Yes gives the result of saving through _f13bc_. An exception gives false and keeps the
		/// window open.
		/// </summary>
		public bool _f13b7_(_c17_ _f1204_)
		{
			try
			{
				if (!_f1204_._f288_._f2174_ || _f1204_._f288_._f2034_)
				{
					//Is not in a project -----OR ---- is Readonly (Project-template-file)
					return true;
				}
				else
				{
					_c17_[] wins = _f120b_(_f1204_._f288_);
					if (wins != null && wins.Length > 1)
					{
						return true;
					}
					else
					{
						// last circuit tab in window
						if (_f7d6_(_f1204_._f288_) != null)
						{
							return true;
						}
						else
						{
							// No project.. last wind

							DialogResult result = MessageBox.Show(SharedResources.TransProg("~QuestionSaveChanges") + "\n\n" + _f1204_._f288_.description
								+ " (" +
								_f1204_._f288_.file_name + ")",
								"FluidSIM", MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

							if (result == DialogResult.Cancel)
							{
								return false;
							}
							else if (result == DialogResult.No)
							{
								return true;
							}
							else
							{
								if (_f13bc_(_f1204_._f288_))
									return true;
								else
									return false;
							}
						}
					}
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// _f59_ is true for the whole dialog-and-write sequence; it is reset before _f13bd_ on
		/// success and at the end on cancel, failure or exception.
		/// </summary>
		private bool _f13b8_(FTCircuit circ)
		{
			_f59_ = true;

			try
			{
				string oldfilename = circ.file_name;

				_c1eb_ circimp = new _c1eb_(_f809_);
				_c1eb_.GetBitmapFromFileDelegate getbmp = new _c1eb_.GetBitmapFromFileDelegate(circimp._f2cd8_);
				_c163_ circdlg = new _c163_(getbmp, true);

				// The suggested name is checked case-insensitively: ".circ" is kept, ".frm" is
				// swapped for ".circ", and any other name gets ".circ" appended, so "plan.xml"
				// becomes "plan.xml.circ".
				if (Path.GetExtension(circ.file_name).ToUpperInvariant() == ".CIRC")
					circdlg._f3134_.FileName = circ.file_name;
				else if (Path.GetExtension(circ.file_name).ToUpperInvariant() == ".FRM")
					circdlg._f3134_.FileName = Path.ChangeExtension(circ.file_name, ".circ");
				else
					circdlg._f3134_.FileName = circ.file_name + ".circ";

				circdlg._f3124_ = GalriVia.Controls._f3130_.Bottom;
				circdlg._f11cf_ = _f11e2_._f11cf_;

				circdlg._f3134_.AddExtension = true;
				circdlg._f3134_.DefaultExt = "circ";
				circdlg._f3134_.Filter = SharedResources.TransProg("~FileTypeCircuitFiles") + " (*.circ)|*.circ|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

				// TT219B: zeige CircuitDlg an
				DialogResult dlgres = circdlg.ShowDialog(this);

				// The name and _f11cf_ are read back before the dialog is disposed, even when it
				// was cancelled.
				string fName = circdlg._f3134_.FileName;
				_f11e2_._f11cf_ = circdlg._f11cf_;
				circdlg.Dispose();

				if (dlgres == DialogResult.OK)
				{
					// The old file's lock is released; circ.file_name keeps the old name until
					// _f389a_ below has written the new file, so the description check compares
					// with the old name.
					_f16a9_(oldfilename);

					_f13d0_(fName, circ);

					_c1eb_ circexp = new _c1eb_(_f809_);
					circexp._f254a_ = "FluidSIM"; // TTTBN F2F6C
					circexp._f13be_ = _f10ad_;

					// update project-settings when circuit was save as.. TT3231
					FTProject circ_prj = _f7d6_(circ);

					// TT31E1: nach dem Save-As(From template) alte Seitennamen (Soft-Referenzen auf diese) zurücksetzen!
					if (circ.description == Path.GetFileNameWithoutExtension(circ.file_name))
					{
						string old_description = circ.description;
						string new_description = Path.GetFileNameWithoutExtension(fName);
						circ.description = new_description;

						FTTreeNode nde = ((circ_prj != null && circ_prj._f32a9_ != null) ? circ_prj._f32a9_._f18f9_(circ) : null);
						FTTreeNode paNde = (nde != null) ? nde._f3267_ : null;

						string fullName = (paNde != null) ? paNde._f3293_(nde) : null;

						if (old_description != new_description)
							if (fullName != null) //alte Seitennamen (Soft-Referenzen auf diese) zurücksetzen!
								paNde._f217a_(fullName + "." + old_description, fullName + "." + new_description);
							else
								FTCircuit._f217a_(circ.Components, old_description, new_description);
					}

					// Only a successful write updates the project entry, marks the project as
					// stored (_f2174_), refreshes the titles, calls _f132b_ with the new name and
					// writes the TIFF. A failed write shows the name and returns false.
					if (circexp._f389a_(fName, circ, null, false, _f11f5_))
					{
						_f16ac_(fName, true);

						if (circ_prj != null)
						{
							circ_prj._f10ea_(circ, fName, null, _f809_);
							circ_prj._f2174_ = true;

							prj_wnd._f13ec_(circ_prj);
							_f141e_();
						}

						_f13c7_(circ, -1);

						_f132b_(fName);

						_f133b_(); // update titelbar
						_f141e_();
						_f121a_();

						AutoSaveTiff(circ, null);

						_f59_ = false;

						_f13bd_(circ, null);

						return true;
					}
					else
					{
						MessageBox.Show(fName + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"),
							"FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch
			{
			}
			_f59_ = false;
			return false;
		}

		/// <summary>
		/// Returns false for WBT_NOSAVE or when _f16aa_ rejects the name. An existing ".circ" file
		/// without the ReadOnly attribute is written in place. A missing or null name, another
		/// extension, or a read-only file goes to Save As in _f13b8_.
		/// </summary>
		private bool _f13bc_(GalriVia.FTCircuit circ)
		{
			try
			{
				if ((circ._f1ba5_._f261b_ & GalriVia._f2616_.WBT_NOSAVE) != 0)
					return false;

				if (!_f16aa_(circ.file_name))
					return false;

				if (circ.file_name != null && System.IO.File.Exists(circ.file_name))
				{
					string ext = System.IO.Path.GetExtension(circ.file_name);
					if (ext.ToUpperInvariant() != ".CIRC")
						return _f13b8_(circ);

					if ((System.IO.File.GetAttributes(circ.file_name) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						return _f13b8_(circ);

					_c1eb_ circexp = new _c1eb_(_f809_);
					circexp._f254a_ = "FluidSIM"; // TTTBN F302C
					circexp._f13be_ = _f10ad_;

					// When _f11e2_._f1156_ is set, _c1a7_._f2fc8_ runs on the existing file before
					// it is overwritten.
					if (_f11e2_._f1156_)
						_c1a7_._f2fc8_(circ.file_name);
					if (circexp._f389a_(circ.file_name, circ, null, false, _f11f5_))
					{
						_f16ac_(circ.file_name, true);

						_f13c7_(circ, -1); // update window-title ("*")
						_f121a_();

						FTProject circ_prj = _f7d6_(circ);
						if (circ_prj != null)
						{
							prj_wnd._f13ec_(circ_prj); // update window-title
						}

						AutoSaveTiff(circ, null);

						_f13bd_(circ, null);

						return true;
					}
					else
					{
						MessageBox.Show(circ.file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"),
							"FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
					return _f13b8_(circ);
			}
			catch
			{
			}
			return false;
		}

		private void _f13bd_(FTCircuit circ, FTProject prj)
		{
			try
			{
				// Returns early when both arguments are null, or when any given argument has an
				// empty _f13be_; when both are given, both must be non-empty, and the circuit's
				// values are read.
				if (circ == null && prj == null)
					return;
				if (circ != null && String.IsNullOrEmpty(circ._f13be_))
					return;
				if (prj != null && String.IsNullOrEmpty(prj._f13be_))
					return;
				string exec = (circ == null) ? prj._f13be_ : circ._f13be_;

				bool body = (circ == null) ? prj._ExportSkinTypes : circ._f2161_;
			}
			catch
			{
			}
		}
	}
}
