/*
 * Prepares a project for printing, runs the print job, renders each printed page, and switches
 * editor modes and edit commands. _f147c_ first calls _f147e_, which runs a fixed series of
 * component passes over every circuit and caches symbol lists in _f10e5_. It then shows the print
 * dialog _f147b_, optionally asks for a print-to-file name, and calls _f1714_.Print(). _f148e_ and
 * _f1484_ have the signatures of the PrintDocument begin-print and print-page handlers: the first
 * fills the queue _f17c1_ and resets the offsets _f1475_, _f1476_ and _f1477_; the second renders
 * one page of the queue's head and advances or removes it. The mode handlers set flags and call
 * _f121a_. The rotate, scale and reference commands open a step with _f21d5_ and end it with
 * either _f220a_ or _f220c_.
 */
namespace EvviVan
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Globalization;
    using GalriVia;

    public partial class _c86_
    {
        //
        // Method for initializing a new print job and for selecting multiple charts/circuits
        //
        private void _f147c_(Object sender,System.EventArgs e)
        {
            //--------------------------------------------------
            try
            {   
                // With no printer installed the method returns before anything is built, so the
                // circuit's page index and the shared dialog field stay as they were.
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count < 1) return;
                
                //-----------------------------------------------
                // first initialize the global FTProject Instance (_f147b_)
                // observing the lib reference and the project
                //-----------------------------------------------
                _f147e_(_f10c0_);
                // A new print dialog object is built for every print job and handed the current
                // circuit when one is open; it is disposed and cleared again after printing or Cancel.
                _f147b_ = new _cad_(this,_f10c0_, _f1202_ != null ? _f1202_._f288_ : null);
                // The dialog is bound to the same PrintDocument that is printed later, so the
                // printer, margins and range chosen in it are the ones Print() uses.
                _f147b_.Document = _f1714_;
				
                PaperSize ps = _f1714_.DefaultPageSettings.PaperSize;
                _f1714_.DefaultPageSettings.PaperSize = ps;
				
                //----------------------------------
                int currentpage = 0;
                // The open circuit's page index _f1570_ is saved and set to 0 because the page
                // handler starts each circuit there and counts it up to _f2056_(). The saved value
                // is written back at the end, on the cancel path and on the normal path alike.
                if (_f1202_ != null
                    && _f1202_._f288_ != null)
                {
                    currentpage = _f1202_._f288_._f1570_;
                    _f1202_._f288_._f1570_ = 0;
                }

                //------------------------------------------------
                // Start the PrintDialog with current page info.
                // Added: set current page to zero
                //------------------------------------------------
                if (_f147b_.ShowDialog() == DialogResult.OK)
                {
                    // Any exception while choosing a file or printing only clears _f147b_. The
                    // progress window is still closed and the page index is still restored below.
                    try
                    {   //------------------------------------------------
                        // take page-dimension for printing
                        //---------------------------------
                        _f11e2_._f11d1_ = _f1714_.DefaultPageSettings.Margins.Left;
                        _f11e2_._f11d2_ = _f1714_.DefaultPageSettings.Margins.Top;
                        _f11e2_._f11d3_ = _f1714_.DefaultPageSettings.Margins.Right;
                        _f11e2_._f11d4_ = _f1714_.DefaultPageSettings.Margins.Bottom;
                        //------------------------------------------------
                        
                        if (_f1714_.PrinterSettings.PrintToFile)
                        {
                            // The _c1eb_ built from _f809_ supplies the _f2cd8_ value that the
                            // save-file dialog is constructed with.
                            GalriVia._c1eb_ exp = new GalriVia._c1eb_(_f809_);
                            _c163_ saveFileDialog = new _c163_(exp._f2cd8_,true);
                            // The default name is the project file's base name with ".bin", so
                            // "plant.xyz" becomes "plant.bin".
                            if (_f10c0_ != null) saveFileDialog._f3134_.FileName = Path.GetFileNameWithoutExtension(_f10c0_.file_name) + ".bin";
                            // When the dialog's _f1bf4_ box is unchecked, this overrides the
                            // project-based name with the open circuit's file name.
                            if (!_f147b_._f1bf4_.Checked) saveFileDialog._f3134_.FileName = Path.GetFileNameWithoutExtension(_f1202_._f288_.file_name) + ".bin";

                            saveFileDialog._f3124_ = GalriVia.Controls._f3130_.Bottom;
                            saveFileDialog._f3134_.AddExtension = true;
                            // The filter offers binary files first and all files second. The
                            // labels come from the translation table.
                            saveFileDialog._f3134_.Filter = SharedResources.TransProg("~FileTypeBinaryFiles") + " (*.bin)|*.bin|" + SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

                            DialogResult res = saveFileDialog.ShowDialog(this);
                            saveFileDialog.Dispose();
                            // Cancelling the file dialog ends the job before printing: the print
                            // dialog is disposed and cleared, and the saved page index is
                            // restored.
                            if (res != DialogResult.OK)
                            {
                                _f147b_.Dispose();
                                _f147b_ = null;
                                if (_f1202_ != null && _f1202_._f288_ != null)
                                {
                                    _f1202_._f288_._f1570_ = currentpage;
                                    _f1202_._f288_.SetChangedFlag();
                                }
                                return;
                            }

                            // Setting PrintFileName makes the print system write its output to the
                            // chosen file instead of a printer.
                            _f1714_.PrinterSettings.PrintFileName = saveFileDialog._f3134_.FileName;
                        }

                        // The views are invalidated and Update paints them immediately, because
                        // Print() below runs on this thread and would otherwise delay the repaint.
                        if (_f1202_ != null && _f1202_._f288_!=null) InvalidateAllViews(_f1202_._f288_,true);
                        this.Update();

                        // StandardPrintController prints without the default page-status window;
                        // progress is shown in _f6da_ instead.
                        this._f1714_.PrintController = new  StandardPrintController();
                        _f6da_ = new _c1ca_(SharedResources.TransProg("~TitlePleaseWait"));
                        _f6da_.Show(this);
                        _f6da_.SetValue(0);
                        // _f1483_ counts the pages printed. The page handler shows _f1483_ * 100 /
                        // _f1482_ in _f6da_.
                        _f1483_ = 0; 
                        
                        // Print() is synchronous: the begin-print handler and every page handler
                        // run inside this call, so _f147b_ is still set while pages render.
                        _f1714_.Print();
                        _f147b_.Dispose();
                        _f147b_ = null;
                    
                    }catch 
                    {
                        _f147b_ = null;
                    }

                    // The progress bar is set to 100 and closed whether printing finished or
                    // threw.
                    if (_f6da_ != null)
                    {
                        _f6da_.SetValue(100);
                        _f6da_.Close();
                    }
                }
                else
                {
                    // The dialog was cancelled, so its object is disposed and the field cleared,
                    // so that the page handler no longer takes sizes from it.
                    _f147b_.Dispose();
                    _f147b_ = null;
                }

                // The page index saved before the dialog is restored. SetChangedFlag marks the
                // circuit changed.
                if (_f1202_ != null
                    && _f1202_._f288_ != null)
                {
                    _f1202_._f288_._f1570_ = currentpage;
                    _f1202_._f288_.SetChangedFlag();
                }
            } 
            catch {
            }
        }

        //------------------------------------------------------------------
		// initializes the Printing / Export environment, globalvariables, dki's, layouts and includes
		//
        private void _f147e_(FTProject Project)
        {
            //-----------------------------------------
            if (Project != null && Project._f32a9_ != null)
            {
                // All passes share one try with an empty catch: an exception skips the remaining
                // circuits, but the project and object windows are still refreshed afterwards.
                try
                {   
                    //-------------------------------
                    // Literatur-DataBase
                    //-------------------------------
                    string CircuitSymbolFile;
                    Hashtable hashLibRef = null;
                    FTProject._c1cd_ projectReferences;
                    FTObject._c127_ objectReferences;
                    // _f138c_ gets the inverse of _f11e2_._f1129_. The same flag switches on the
                    // isolated-text pass in the second loop.
                    _f138c_(Project, !_f11e2_._f1129_);

                    // Project-wide references and the library-reference table are gathered once
                    // and reused for every circuit in both loops.
                    Project._f32a9_._f3268_(Project);
                    Project.CollectReferences(new FTCircuit(_f809_), out projectReferences, out objectReferences, true, true, true, true, true, false, false);
                    hashLibRef = Project._f2133_(new FTCircuit(_f809_));
                    Dictionary<long, FTCircuit> componentCircuits = Project.GetComponetCircuits();

					//***************************************
					//
					// optimize all circuits
					//
                    foreach (FTCircuit circ in Project._f32a9_)
                    {
    					// These three passes run on every circuit; the longer chain below runs
    					// only for circuits whose _f2020_ is false.
    					circ.Components = FTCircuit._f2487_(circ.Components);
                        circ.Components = FTCircuit._f2486_(circ.Components, circ._f809_);
                        circ.Components = FTCircuit._f2485_(circ.Components);

						if (!circ._f2020_)
						{
                            List<_c1eb_._c1f1_> db = null;
                            SharedResources._c11f_ libreg = null;

                            // The symbol-file name is the cache key for the list read by
                            // ReadDkiDb.
                            CircuitSymbolFile = circ._f2141_(Project);
                            // The file is read outside the lock. The key is then tested again
                            // under the lock, so that a concurrent load cannot make Add throw on a
                            // duplicate key. A null result is not cached, so the read is tried
                            // again on the next call.
                            if (!_f10e5_.ContainsKey(CircuitSymbolFile))
                            {
                                List<_c1eb_._c1f1_> li = ReadDkiDb(CircuitSymbolFile);
                                if (li != null)
                                {
                                    bool lockTaken = false;
                                    try
                                    {
                                        Monitor.Enter(_f10e5_, ref lockTaken);
                                        if (!_f10e5_.ContainsKey(CircuitSymbolFile)) _f10e5_.Add(CircuitSymbolFile, li);
                                    }
                                    finally { if (lockTaken) Monitor.Exit(_f10e5_); }
                                }
                            }

							// db stays null when the symbol file could not be read; the passes
							// below receive that null.
							if (_f10e5_.ContainsKey(CircuitSymbolFile))	db = (List<_c1eb_._c1f1_>)_f10e5_[CircuitSymbolFile];
                            libreg = SharedResources._f25ae_(circ, Project);

							//---------------------------------
                            circ.Components = FTCircuit._f221f_(circ.Components, circ, Project, CircuitSymbolFile, db, libreg, out bool changed);

							//---------------------------------
							// remove unnecessary information in references
							//---------------------------------
							circ.Components = FTCircuit.UpdateTerminalInfo(circ.Components, circ, SharedResources._f11b2_, Project, hashLibRef, ref changed, libreg, null);
							// These passes take the library-reference table and _f11b2_ and keep
							// passing the same changed flag along.
							circ.Components = FTCircuit._f23fb_(circ.Components, circ, SharedResources._f11b2_, Project, hashLibRef, ref changed, libreg);
							circ.Components = FTCircuit._f2402_(circ.Components, circ, ref changed);

							//---------------------------------
                            //				
							// update references  
							//
							circ.Components = FTCircuit._f240f_(circ.Components, circ, Project, hashLibRef, objectReferences, projectReferences, ref changed
                                                                , _f11e2_._f118c_);
							// _f2074_ assigns changed through out, replacing the value gathered by
							// the passes above.
							circ.Components = FTCircuit._f2074_(circ.Components, circ, Project, out changed);

							//---------------------------------
							// update connections and combine
							//				
                            bool firstPass = true;
                            // _f744_ and _f2074_ run alternately until neither reports a change.
                            // firstPass is passed by ref so that _f744_ can tell its first call
                            // from later ones.
                            bool repeat = false;
                            circ.Components = FTCircuit._f744_(circ.Components, circ, Project, objectReferences, projectReferences, hashLibRef, componentCircuits, _f809_, out changed, out _, out _, ref firstPass);
                            if (changed) repeat = true;
                            circ.Components = FTCircuit._f2074_(circ.Components, circ, Project, out changed);
                            if (changed) repeat = true;

                            int count = 0;
							while (repeat)
							{
                                repeat = false;
								circ.Components = FTCircuit._f2074_(circ.Components, circ, Project, out changed);
								if (changed) repeat = true;

								circ.Components = FTCircuit._f744_(circ.Components, circ, Project, objectReferences, projectReferences, hashLibRef, componentCircuits, _f809_, out changed, out _, out _, ref firstPass);
								if (changed) repeat = true;

                                // count is compared before it is incremented, so the loop ends
                                // after at most MaxLRUItems + 2 iterations. With MaxLRUItems = 10
                                // it breaks at the end of the 12th iteration.
                                if (count++ > MaxLRUItems) break;
							}

                            // These final passes run once after convergence; their change flags
                            // are discarded.
                            circ.Components = FTCircuit._f2438_(circ.Components);
                            circ.Components = FTCircuit._f2460_(circ.Components, out _);
                            circ.Components = FTCircuit._f22c4_(circ.Components, out _);
                            circ.Components = FTCircuit._f22a2_(circ.Components, circ, Project, null, out _);
							circ.Components = FTCircuit._f2496_(circ.Components, circ._f1ddc_);

                            // _f2121_ is computed last, from the component list as it is after all
                            // the passes above.
                            circ._f2121_ = FTCircuit._f248a_(circ.Components, circ, Project, objectReferences, projectReferences, componentCircuits, circ.Layers, circ._f1254_, null);

                        }
					}

                    //***************************************
                    //
                    // optimize all isolated texts for all circuits and pages
                    //
                    foreach (FTCircuit circ in Project._f32a9_)
                    {
                        // Only when _f1129_ is set, the ids of isolated texts are collected into
                        // isotext and handed to _f14b4_.
                        if (_f11e2_._f1129_)
						{
                            var isotext = new System.Collections.Generic.List<long>();
                            FTCircuit._f241d_(FTSymbolSpecs, circ.Components, circ, isotext, Project, objectReferences, projectReferences, hashLibRef);
							if (isotext.Count > 0) _f14b4_(Project, circ.Components, isotext); // and delete too
						}

                        // This loop runs for every circuit, including those with _f2020_ set, so
                        // the symbol list is looked up again with the same double-checked cache
                        // pattern.
                        List<_c1eb_._c1f1_> db = null;
                        SharedResources._c11f_ libreg = null;

						CircuitSymbolFile = circ._f2141_(Project);
						if (!_f10e5_.ContainsKey(CircuitSymbolFile))
						{
							List<_c1eb_._c1f1_> li = ReadDkiDb(CircuitSymbolFile);
							if (li != null)
							{
								bool lockTaken = false;
								try
								{
									Monitor.Enter(_f10e5_, ref lockTaken);
									if (!_f10e5_.ContainsKey(CircuitSymbolFile)) _f10e5_.Add(CircuitSymbolFile, li);
								}
								finally { if (lockTaken) Monitor.Exit(_f10e5_); }
							}
						}

						if (_f10e5_.ContainsKey(CircuitSymbolFile))	db = (List<_c1eb_._c1f1_>)_f10e5_[CircuitSymbolFile];
                        libreg = SharedResources._f25ae_(circ, Project);

						//-------------------------------- -
						string parentsymfile = circ._f2141_(Project);

						// parentsymfile has the same value as CircuitSymbolFile, since both come
						// from _f2141_ on the same circuit and project.
						FTCircuit._f222e_(circ.Components, circ, Project, db, libreg, parentsymfile);
                        bool changed = false;
						FTCircuit._f205d_(circ.Components, circ, Project, ref changed, _f809_);
						FTCircuit._f23f5_(circ.Components, circ, Project, hashLibRef, objectReferences, ref changed);
                    }

                }catch  { }

                // The project and object windows are refreshed after the passes, including when
                // they threw.
                if (prj_wnd!=null) prj_wnd._f13ec_(Project);
                if (obj_wnd!=null) obj_wnd._f13ec_(Project);
            }
		}

        //------------------------------------------------------------------
        // toolbar-button for printing
        //
        private void _f147f_(object sender, System.EventArgs e)
            => _f147c_(sender, e);

        /// <summary>
        /// Read-only access to the circuit that the page handler rendered most recently.
        /// </summary>
        public FTCircuit _f1481_ { get { return _f1480_; } }

        //------------------------------------------------------------------
        // handling the print-on-print event
        //
        public void _f1484_(Object sender, PrintPageEventArgs e)
        {
            int width;
            int height;
            double wdth;
            double hght;
            // While the dialog exists, the full and printable sizes come from it. Otherwise, for
            // example in the preview, they come from the page settings.
            if (_f147b_ != null)
            {   
                width = _f147b_._f1bb2_().Width;
                height = _f147b_._f1bb2_().Height;
                wdth = _f147b_._f1bb3_().Width;
                hght = _f147b_._f1bb3_().Height;
            }
            else
            {
                width = e.PageSettings.PaperSize.Width;
                height = e.PageSettings.PaperSize.Height;
                wdth = e.PageSettings.PrintableArea.Width;
                hght = e.PageSettings.PrintableArea.Height;

                // If the printable width differs by more than 100 units from paper width minus
                // twice the hard margin, both printable sizes are recomputed from the hard
                // margins. Example: paper 827, HardMarginX 20, printable 600 gives |827 - 40 -
                // 600| = 187, so wdth becomes 787.
                if (Math.Abs(e.PageSettings.PaperSize.Width - 2f * e.PageSettings.HardMarginX - wdth) > 100)
                {
                    wdth = e.PageSettings.PaperSize.Width - 2f * e.PageSettings.HardMarginX;
                    hght = e.PageSettings.PaperSize.Height - 2f * e.PageSettings.HardMarginY;
                }
            }

            //-------------------------------------
            // set column to row if necessary 
            //-------------------------------------
            if (e.MarginBounds.Width > e.MarginBounds.Height && wdth < hght)
            {
                int tmp = width;
                width = height;
                height = tmp;

                double tmp2 = wdth;
                wdth = hght;
                hght = tmp2;
            }

            //-------------------------------------
            bool skipIndicatorWindows = false;
            // A null sender turns off the progress update, the regeneration of a changed circuit,
            // the clip, the drawing and the layer changes. Only the page-break arithmetic runs.
            if (sender == null) skipIndicatorWindows = true;
            //------------------------------------

            try
            {
                if (_f1714_ != null)
                {
                    // Example: with _f1482_ = 4, the third page shows 2 * 100 / 4 = 50 percent;
                    // the post-increment then moves the counter on.
                    if (_f6da_ != null && _f1482_>0)
                        _f6da_.SetValue(_f1483_++ * 100 / _f1482_);

                    //---------------------------
                    if (_f17c1_ == null || _f17c1_.Count<1)
                    {
                        e.HasMorePages = false;
                        return;
                    }

                    //---------------------------
                    FTCircuit._cef_ obj = _f17c1_[0];

                    var circ = obj.circ;
                    var proj = _f7d6_(circ);
                    var newViewExtent = obj._f2a6_;
                    _f1480_ = circ;
                     //---------------------------

                    if (!skipIndicatorWindows && circ.Changed)
                    {
                        FTCircuit._f744_(circ, proj, _f809_);
                        circ._f2121_ = FTCircuit._f248a_(circ.Components, circ, proj, circ.Layers, circ._f1254_);
                    }

                    double wi = 1;
                    // The zoom starts from the previous _f1478_ and is recomputed only when
                    // _f1479_ is set.
                    double zoom = _f1478_;

                    // The string is built with the en-US number format so the decimal separator
                    // does not depend on the current culture. If parsing fails, TryParse leaves
                    // _f37e_ at 0.
                    NumberFormatInfo provider = new CultureInfo("en-US", false).NumberFormat;
                    string zou = _c1e6_.GetWibuInfo(string.Format(provider, "{0:G}/{1:G}", wi, (double)e.Graphics.DpiX), 4);
                    double.TryParse(zou, NumberStyles.Float, provider, out _f37e_);

                    // Pixel units are used, so every coordinate below is scaled by _f37e_
                    // explicitly.
                    e.Graphics.PageUnit = GraphicsUnit.Pixel;
                    // The clip is the margin rectangle widened by the printable-minus-paper
                    // difference and scaled by 1.016, with 2 extra pixels on each side.
                    if (!skipIndicatorWindows) e.Graphics.SetClip(new RectangleF((float)(e.MarginBounds.Left * _f37e_ - 2), (float)(e.MarginBounds.Top * _f37e_ - 2), (float)((wdth - width + e.MarginBounds.Width) * _f37e_ *1.016 + 4), (float)((hght - height + e.MarginBounds.Height) * _f37e_ * 1.016 + 4)));


                    // Only circuit diagrams are tiled here; every other circuit type is printed by
                    // the parts-list branch.
                    if (circ._f2124_ == FTCircuit._f2123_.Circuit)
                    {
                        //--------------------------------------------------------------
                        // to minimize the displayed circut extent
                        //--------------------------------------------------------------
                        FTComponent.ComponentGraphics._c12c_._c12f_ attr = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true)
                        {
                            _f2891_ = true,
                            _f28a1_ = circ._f2024_,
                            _f28a3_ = false
                        };
                        //--------------------------------------------------------------
                        // save layer visibility information and
                        // hide the layers not selected for printing
                        //--------------------------------------------------------------
                        bool[] visi = null;
                        // Visibility of all 256 layers is saved into visi. Layers not enabled in
                        // _f2539_ are hidden, creating the layer object when needed, and the saved
                        // values are restored after drawing.
                        if (!skipIndicatorWindows && SharedResources._f2539_ != null)
                        {
                            visi = new bool[256];

                            for (int li = 0; li < 256; li++)
                            {
                                visi[li] = true;
                                if (circ.Layers[li] != null) visi[li] = circ.Layers[li].visible;

                                if (!SharedResources._f2539_[li])
                                {
                                    if (circ.Layers[li] == null) circ.Layers[li] = new FTCircuit._cf0_();
                                    circ.Layers[li].visible = false;
                                }
                                else
                                {
                                    if (circ.Layers[li] != null) circ.Layers[li].visible = true;
                                }
                            }
                        }
                        //--------------------------------------------------------------
                        // get viewextent
                        //--------------------------------------------------------------	
                        RectangleD extent = circ.GetRealExtent(newViewExtent, attr);
                        
                        // take the extra 1.5mm for scale definition
                        extent.Left -= 1.5;
                        // The extent grows by 1.5 on each axis: the left and top move out and the
                        // width and height increase.
                        extent.Top -= 1.5;
                        extent.Width += 1.5;
                        extent.Height += 1.5;

                        //---------------------------------
                        if (_f1479_)
                        {
                            // Fit to page: the smaller of the horizontal and vertical ratios of
                            // usable size to extent. Example: usable width 750 and an extent from
                            // -10 with width 990 give 750 / 1001 * 1.016 ≈ 0.761.
                            double zomx = Math.Min(
                                 1 * (wdth - width + e.MarginBounds.Width) / (Math.Abs(extent.Left) + extent.Width + 1) * 1.016 / wi,
                                 1 * (hght - height + e.MarginBounds.Height) / (Math.Abs(extent.Top) + extent.Height + 1) * 1.016 / wi);

                            // The zoom is capped at 1, so a small circuit is never enlarged, and
                            // the result is kept in _f1478_ for the next page.
                            zoom = Math.Min(1, zomx);
                            _f1478_ = zoom;
                        }

                        //---------------------------------
                        // compute offset-correction  
                        //---------------------------------
                        double xoff = Math.Max(0, -extent.Left - 1) / 1.016 / zoom;
                        // Offsets shift the drawing when the extent starts below -1. Example: Left
                        // = -11.5 with zoom 1 gives xoff = 10.5 / 1.016 ≈ 10.33.
                        double yoff = Math.Max(0, -extent.Top - 1) / 1.016 / zoom;

                        //--------------------------------
                        // Lese die Dkis
                        //--------------------------------
                        if (!skipIndicatorWindows)
                        {
                            try
                            {
                                List<_c1eb_._c1f1_> db = null;
                                SharedResources._c11f_ libreg = null;

                                // Same cache pattern as in _f147e_; db is null when the symbol
                                // file cannot be read.
                                string CircuitSymbolFile = circ._f2141_(proj);
                                if (!_f10e5_.ContainsKey(CircuitSymbolFile))
                                {
                                    List<_c1eb_._c1f1_> li = ReadDkiDb(CircuitSymbolFile);
                                    if (li != null)
                                    {
                                        bool lockTaken = false;
                                        try
                                        {
                                            Monitor.Enter(_f10e5_, ref lockTaken);
                                            if (!_f10e5_.ContainsKey(CircuitSymbolFile)) _f10e5_.Add(CircuitSymbolFile, li);
                                        }
                                        finally { if (lockTaken) Monitor.Exit(_f10e5_); }
                                    }
                                }

                                if (_f10e5_.ContainsKey(CircuitSymbolFile)) db = (List<_c1eb_._c1f1_>)_f10e5_[CircuitSymbolFile];
                                libreg = SharedResources._f25ae_(circ, proj);

                                FTCircuit._f222e_(circ.Components, circ, proj, db, libreg, CircuitSymbolFile);

                                FTCircuit._f2247_(circ.Components, circ, proj, out _, libreg, null, _f11e2_._f1199_);
                                FTCircuit._f744_(circ, proj, _f809_);
                                // The origin is the tile offset _f1475_ minus the page margin in
                                // drawing units, and the scale is _f37e_ * zoom. The flag tells
                                // the drawing whether the print dialog is present.
                                circ.DrawCircuit(e.Graphics, newViewExtent,
                                    _f1475_ - new _s19_(e.MarginBounds.Left / zoom + xoff, e.MarginBounds.Top / zoom + yoff),
                                    _f37e_ * zoom, false, _f147b_ != null, null, _f165d_(circ), null);
                            }
                            catch { }

                            //----------------------------------
                            if (visi != null && SharedResources._f2539_ != null)
                            {
                                // Restores the layer visibility saved before drawing, so printing
                                // leaves the editor's layer state unchanged.
                                for (int li = 0; li < 256; li++)
                                    if (circ.Layers[li] != null) circ.Layers[li].visible = visi[li];
                            }
                        }

                       //------------------------------------
                       // Page-Break-Information
                       //------------------------------------
                       _f1475_.Width += (double)((wdth - width + e.MarginBounds.Width) / zoom * 1.016) + xoff * 0;
                        // The column offset advanced by one page width. A page is reported as
                        // following until the whole extent is covered. Example: extent width 1000
                        // and a step of 400 give offsets 400, 800 and 1200; at 1200 the row wraps.
                        e.HasMorePages = true;

                        // Past the right edge, X resets to 0 and Y advances by one page height;
                        // past the bottom as well, the circuit either moves to its next sheet or
                        // is finished.
                        if (_f1475_.Width >= Math.Abs(extent.Left) + extent.Width + 0)
                        {
                            _f1475_.Width = 0;
                            _f1475_.Height += (hght - height + e.MarginBounds.Height) / zoom * 1.016 + yoff * 0;
                            if (_f1475_.Height >= Math.Abs(extent.Top) + extent.Height + 0)
                            {
                                // While sheets remain (_f1570_ below _f2056_()), the same queue
                                // item prints its next sheet from the top.
                                if (circ._f1570_ < circ._f2056_())
                                {
                                    circ._f1570_++;
                                    _f1475_.Height = 0;
                                }
                                else
                                {
                                    //-----------------------------------
                                    _f17c1_.Remove(obj);
                                    // The finished circuit is left at sheet 0. HasMorePages goes
                                    // false only when the queue is empty; otherwise the next item
                                    // starts at the top.
                                    circ._f1570_ = 0;
                                    if (_f17c1_.Count < 1) e.HasMorePages = false;
                                    else _f1475_.Height = 0;
                                }
                            }
                        }

                    }
                    else
                    {
                        // PartsList

                        using (_c17_ pts = new _c17_(this, circ))
                        {
                            // The temporary view is set to the parts-list mode before it renders.
                            pts._f31d_(_c17_._f29f_._e36_, false);

                            // The page rectangle is given in unzoomed units, so the renderer can
                            // scale it by _f37e_ * zoom.
                            Rectangle page = new Rectangle((int)(e.MarginBounds.Left / zoom), 
                                (int)(e.MarginBounds.Top / zoom), 
                                (int)((wdth-width + e.MarginBounds.Width) * 1.016/zoom), 
                                (int)((hght-height + e.MarginBounds.Height) *1.016 / zoom));
                            e.HasMorePages = true;
                            // _f2107_ returns true while rows remain. _f1476_ and _f1477_ are
                            // passed by ref and carry the position from page to page.
                            if (! pts._f2ec_._f2107_(circ.PartsListSettings, 
                                circ._f211c_, 
                                e.Graphics, ref _f1476_, ref _f1477_, page, _f37e_ * zoom, skipIndicatorWindows))
                            {
                                // The parts list is complete: the item leaves the queue and the
                                // row position resets for the next item, if one exists.
                                _f17c1_.Remove(obj);
                                if (_f17c1_.Count < 1) e.HasMorePages = false;
                                else
                                {
                                    _f1476_ = 0;
                                    _f1477_ = 0;
                                }
                            }
                            else e.HasMorePages = true;
                        }
                    }
                }
            }
            catch{}
        }

        //------------------------------------------------------------------
        // Event-Handler for new printing event
        //  generates the list of circs to be printed... including the index for the current view if only the current view 
        //  is selected
        //
        public void _f148e_(object sender, PrintEventArgs e)
		{
			// A new queue is built for every job, so the items left from an earlier job are
			// dropped.
			_f17c1_ = new List<FTCircuit._cef_>();
			// With the dialog, "current view only" means its _fda5_ is off. Without it, such as in
			// the preview, it means the document name equals the open circuit's description, which
			// _f1473_ sets.
			bool currentViewOnly = _f147b_ != null ? !_f147b_._fda5_ : (_f1202_ != null ? (_f1714_.DocumentName == _f1202_._f288_.description) : false);
			var project = _f10c0_;
			if (currentViewOnly) // Aktuelle Ansicht drucken
			{
				FTComponent viewComponent = null;
				// A positive _f2a7_ selects a component that limits the printed view; otherwise
				// the whole circuit is queued.
				if (_f1202_._f2a7_ > 0) viewComponent = _f1202_._f288_._f3e2_(_f1202_._f2a7_);
				_f17c1_.Add(new FTCircuit._cef_(_f1202_._f288_, viewComponent));
			}
			else if (project != null && project._f32a9_ != null)
				_f17c1_.AddRange(project.print_collection);
			// The tile and parts-list offsets start at zero for the first page.
			_f1475_ = new _s19_(0, 0);
			_f1476_ = 0;
			_f1477_ = 0;
		}

		//------------------------------------------------------------------
		// common for menu-actions and button-actions
        private void _f1473_(object sender,System.EventArgs e)
        {   
            try
            {   
                // Without a printer the preview is not opened.
                if (PrinterSettings.InstalledPrinters.Count<1) return;
                if (_f1202_!=null)
                {
                    // Setting DocumentName to the circuit's description makes the begin-print
                    // handler queue only the current view for the preview.
                    _f1714_.DocumentName = _f1202_._f288_.description;
                    printPreview.Document = _f1714_;
                    printPreview.ShowDialog();
                }
            }
            catch
            {}
        }
		
        //------------------------------------------------------------------
        // get the smallest suitable paper page from the standard   
        //
        private PaperSize _f147a_()
        {   
            // Searches the printer's paper sizes for one that fits the circuit size _f1ba5_,
            // converted to hundredths by multiplying by 100 and truncating.
            var best = _f1714_.DefaultPageSettings.PaperSize;	
            double wdth = (int)(_f1202_._f288_._f1ba5_._f261d_ * 100);
            double hght = (int)(_f1202_._f288_._f1ba5_._f261f_ * 100);

            foreach (PaperSize size in _f1714_.DefaultPageSettings.PrinterSettings.PaperSizes)
            {
                // While best is still too small, any size of equal or larger area is taken if its
                // aspect ratio is as close or closer to the target. Once best fits, only smaller
                // sizes that still fit are taken, with the same aspect test.
                if (best.Width < wdth || best.Height < hght)
                {
                    // A zero height skips the aspect comparison and takes the size directly. The
                    // result depends on the order of PaperSizes, because the aspect test uses
                    // "<=".
                    if (size.Width * size.Height >= best.Width * best.Height) 
                        if ( size.Height==0 || hght == 0) best = size;
                        else if (Math.Abs((double)size.Width/(double)size.Height - wdth/hght) <= 
                            Math.Abs((double)best.Width / (double)best.Height - wdth / hght)) 
                            best = size;
                }
                else
                    if ( size.Width >= wdth && size.Height >= hght
                        && size.Width * size.Height < best.Width * best.Height)
                        if (size.Height == 0 || hght == 0) best = size;
                        else if (Math.Abs((double)size.Width / (double)size.Height - wdth / hght) <= 
                            Math.Abs((double)best.Width / (double)best.Height - wdth / hght)) best = size;
            }
            // If nothing better is found, the current default paper size is returned unchanged.
            return best;
        }

        //------------------------------------------------------------------
        // toolbarbutton for changing the editor-mode to scaling mode
        //
        private void _f1469_(object sender, System.EventArgs e)
        {
            // Scaling and _f10eb_ follow the button. Turning scaling on turns rotation off, so the
            // two modes never end up on together here.
            _f10e8_ = _f10eb_ = ToolStripButtonEnableScale.Checked;
            if (_f10e8_) _f10e9_ = false;

            _f121a_();
        }

		//------------------------------------------------------------------
		// toolbarbutton
		//  changing the editor-mode to rotation mode
		//
		private void _f146a_(object sender, System.EventArgs e)
		{
			// Turning rotation on clears both scaling flags.
			_f10e9_ = ToolStripButtonEnableRotate.Checked;
			if (_f10e9_) _f10e8_ = _f10eb_ = false;

			_f121a_();
		}

        //------------------------------------------------------------------
        // mainprogram menu-option for SCALING FEATURE 
        //
        public void _f1467_(object sender,System.EventArgs e)
        {
             // The new state is the inverse of the menu item's current check mark; enabling scale
             // turns rotation off.
             _f10e8_ = _f10eb_ =!MenuItemEnableScale.Checked;
             if (_f10e8_) _f10e9_ = false;
             _f121a_();
        }

        //------------------------------------------------------------------
        // mainprogram menu-option for ROTATION FEATURE
        //
        public void _f1468_(object sender,System.EventArgs e)
        {
            // Same toggle for rotation; enabling it clears both scaling flags.
            _f10e9_ = !MenuItemEnableRotate.Checked;
            if (_f10e9_) _f10e8_ = _f10eb_ = false;
            _f121a_();
        }

        //------------------------------------------------------------------
        // toggles the corresponding editor option
        //
        public void _f146b_(object sender, System.EventArgs e)
        {
            // Flips the option and refreshes the menus and toolbar through _f121a_.
            _f11e2_._f110b_ = !_f11e2_._f110b_;
            _f121a_();
        }

        //------------------------------------------------------------------
        // menu-option
        //  changing the editor-mode to Connect Objects Automatically
        //
        public void _f146d_(object sender, System.EventArgs e)
        {
            // The value set here can be forced back to false by _f146c_.
            _f11e2_._f1145_ = !MenuItemConnectAutomatically.Checked;
            _f11e2_._f1145_ = _f146c_();

            _f121a_();
        }

        //------------------------------------------------------------------
        // toolbarbutton
        //  changing the editor-mode to Connect Objects Automatically
        //
        private void _f146e_(object sender, System.EventArgs e)
        {
            // The toolbar button's state is checked by _f146c_ as well, so it can be switched off
            // again.
            _f11e2_._f1145_ = ToolStripButtonConnectAutomatically.Checked;
            _f11e2_._f1145_ = _f146c_();
            _f121a_();
        }

        //------------------------------------------------------------------
        //  mainprogram menu-option for Fine polyline editing
        //
        public void _f146f_(object sender, System.EventArgs e)
        {
            // Sets fine polyline editing to the inverse of the menu check mark.
            _f10ea_ = !MenuItemEditPolyline.Checked;
            _f121a_();
        }

        //------------------------------------------------------------------
        // toolbarbutton 
        //  changing the editor-mode to Fine/Coarse polyline editing
        //
        private void _f1470_(object sender, System.EventArgs e)
        {
            // The toolbar version takes the button's Checked state directly.
            _f10ea_ = ToolStripButtonEditPolyLine.Checked;
            _f121a_();
        }

        //------------------------------------------------------------------
        // view-menu
        //  parts list
        //
        private void _f1471_(object sender, System.EventArgs e)
        {   
            if (_f1202_ != null)
            {
                // Switches the open window to the parts-list view and refreshes the controls.
                _f1202_._f31d_(_c17_._f29f_._e36_, true);
                _f121a_();
            }
        }

        //------------------------------------------------------------------
        // view-menu
        //  circuit diagram
        //
        private void _f1472_(object sender, System.EventArgs e)
        {   
            if (_f1202_ != null)
            {
                // Switches the open window back to the circuit-diagram view.
                _f1202_._f31d_(_c17_._f29f_._e35_, true);
                _f121a_();
            }
        }

		//------------------------------------------------------------------
		// internal method for 
		// all 'connect automatically "-properties
		//
		private bool _f146c_()
		{
			// Automatic connecting stays on only if at least one of the ten _f11e2_ flags is set
			// or _f14ba_ returns true; otherwise it is forced off.
			if (_f11e2_._f1145_
				&& !_f11e2_._f113d_
				&& !_f11e2_._f113e_
				&& !_f11e2_._f113b_
				&& !_f11e2_._f113c_
				&& !_f11e2_._f113f_
				&& !_f11e2_._f1140_
				&& !_f11e2_._f1141_
				&& !_f11e2_._f1142_
				&& !_f11e2_._f1143_
				&& !_f11e2_._f1144_
				&& !_f14ba_(this, _ca1_._f190e_._e67_))
				_f11e2_._f1145_ = false;

			// The returned value is also stored in _f11e2_._f1145_, so callers can use either.
			return _f11e2_._f1145_;
		}

        //------------------------------------------------------
        // scale from toolbar
        //
        private void _f1465_(object sender, System.EventArgs e)
            => _f1463_(sender,e);

        //------------------------------------------------------
        // scale to toolbar
        //
        private void _f1466_(object sender, System.EventArgs e)
            => _f1464_(sender,e);

        //------------------------------------------------------
        // rotate obj from toolbar
        //
        private void _f1462_(object sender, System.EventArgs e)
        {
            if (_f1202_ != null)
            {
                // _f545_ and _f21d5_ run before the edit. A successful rotation by 90 is recorded
                // under "~ActionRotateObjects"; failure or an exception ends with _f220c_.
                _f1202_._f545_();
                _f1202_._f288_._f21d5_();
                try
                {
                    if (_f1202_._f562_(90))
                    {
                        _f1202_._f288_._f220a_("~ActionRotateObjects", true);
                        _f1202_._f288_.SetChangedFlag();
                        _f1202_.InvalidateAllViews(false);
                    }
                    else _f1202_._f288_._f220c_();
                    _f121a_();
                }
                catch
                {
                    _f1202_._f288_._f220c_();
                }
            }
        }

        //------------------------------------------------------
        // scale from
        //
        public void _f1463_(object sender, System.EventArgs e)
        {   
            if (_f1202_ != null)
            {
                _f1202_._f545_();
                _f1202_._f288_._f21d5_();
                try
                {
                    // Scaling is done by _f565_ with (-1, 1) here and (1, -1) in _f1464_. If it
                    // returns false, the step is ended with _f220c_.
                    if (!_f1202_._f565_(-1, 1)) _f1202_._f288_._f220c_();
                    _f121a_();
                }
                catch
                {
                    _f1202_._f288_._f220c_();
                }
            }
        }

        //------------------------------------------------------
        // scale to 
        //
        public void _f1464_(object sender, System.EventArgs e)
        {
            if (_f1202_ != null)
            {
                _f1202_._f545_();
                _f1202_._f288_._f21d5_();
                try
                {
                    // Same pattern as _f1463_, with the arguments swapped.
                    if (!_f1202_._f565_(1, -1)) _f1202_._f288_._f220c_();
                    _f121a_();
                }
                catch
                {
                    _f1202_._f288_._f220c_();
                }
            }
        }

        //------------------------------------------------------
        // reference-button event handler
        //  add labels as references to the circuit selections
        //
        public void _f1461_(Object sender, EventArgs e)
        {
            if (_f1202_ != null)
            {
                _f1202_._f545_();
                _f1202_._f288_._f21d5_();
                try
                {
                    FTCircuit._cee_<FTComponent> rlist;
                    // Nothing happens besides _f220c_ when _f24ca_ returns null or an empty list.
                    if ((rlist = _f1202_._f288_._f24ca_()) != null && rlist.Count > 0)
                    {
                        FTCircuit._cee_<FTComponent> slist;
                        // If exactly one selected object has _f2a4c_ or _f2a4b_ set, _f55e_(false)
                        // runs and the list is read again.
                        if ((slist = _f1202_._f288_._f24d2_()).Count == 1)
                        {
                            if (slist[0]._f2a4c_ || slist[0]._f2a4b_)
                            {   // !!!!! Warning, run me again please !!!!!
                                _f1202_._f55e_(false);
                                rlist = _f1202_._f288_._f24ca_();
                            }
                        }
                        FTComponent refStart = null;
                        FTComponent refTarget = null;
                        bool foundRefAnchor = false;
                        // Looks for existing start and target labels. The "designation.Reference"
                        // and "designation.Target" texts are renamed to their plain form, and a
                        // text ending in either FTConst suffix counts as a target and sets
                        // foundRefAnchor.
                        foreach (FTComponent t in rlist)
                        {
                            if (t.GraphProps.text_box != null
                                && t.GraphProps.text_box._f278e_
                                && t.GraphProps.text_box._f2783_ != null && t.GraphProps.text_box._f2783_.Length > 0)
                            {
                                if (t.GraphProps.text_box._f2783_[0] == (t.designation + ".Reference"))
                                    t.GraphProps.text_box._f2783_[0] = "Reference";
                                if (t.GraphProps.text_box._f2783_[0] == "Reference")
                                    refStart = t;
                                if (t.GraphProps.text_box._f2783_[0] == (t.designation + ".Target"))
                                    t.GraphProps.text_box._f2783_[0] = "Target";
                                if (t.GraphProps.text_box._f2783_[0] == "Target")
                                    refTarget = t;
                                if (t.GraphProps.text_box._f2783_[0].EndsWith(FTConst._f2fa0_))
                                {
                                    refTarget = t;
                                    foundRefAnchor = true;
                                }

                                if (t.GraphProps.text_box._f2783_[0].EndsWith(FTConst._f2fa2_))
                                {
                                    refTarget = t;
                                    foundRefAnchor = true;
                                }
                            }
                            // The scan stops as soon as both labels are found.
                            if (refStart != null && refTarget != null) break;
                        }

                        // A missing start label is created as the width of the selection, 8 units
                        // below it. Example: an extent at X 100, Y 50, width 40, height 30 gives
                        // the origin (100, 88).
                        if (refStart == null)
                        {
                            RectangleD startExtent = FTCircuit.GetRealExtent(_f1202_._f2a7_, rlist);
                            refStart = new FTComponent(FTObject.ObjectType.Text, rlist[0]._f2a3b_);
                            refStart.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
                            refStart.GraphProps.text_box._f2783_ = new string[1] { "Reference" };
                            refStart.GraphProps.text_box._f278e_ = true;
                            refStart.SetAttribute("Reference", "?", "");
                            refStart.GraphProps.text_box._f277c_ = false;
                            refStart.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
                            refStart.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Top;
                            refStart.GraphProps.text_box.height = 7;
                            refStart.GraphProps.extent.Width = startExtent.Width;
                            refStart.GraphProps.extent.Height = 20;
                            refStart.GraphProps.origin = new PointD(startExtent.X + startExtent.Width / 2 - refStart.GraphProps.extent.Width / 2, startExtent.Y + startExtent.Height + 8);
                            refStart.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                            _f1202_._f288_.Components.Add(refStart);
                            rlist.Add(refStart);
                        }
                        if (refTarget == null)
                        {
                            // This extent is taken after the new start label was added to rlist,
                            // so a newly created target label goes below it.
                            RectangleD targetExtent = FTCircuit.GetRealExtent(_f1202_._f2a7_, rlist);
                            refTarget = new FTComponent(FTObject.ObjectType.Text, rlist[0]._f2a3b_);
                            refTarget.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
                            refTarget.GraphProps.text_box._f2783_ = new string[1] { "Target" };
                            refTarget.GraphProps.text_box._f278e_ = true;
                            refTarget.SetAttribute("Target", "?", "");
                            refTarget.GraphProps.text_box._f277c_ = false;
                            refTarget.GraphProps.text_box._f278c_ = FTComponent.ComponentGraphics._f273a_.Center;
                            refTarget.GraphProps.text_box._f278d_ = FTComponent.ComponentGraphics._f273b_.Top;
                            refTarget.GraphProps.text_box.height = 7;
                            refTarget.GraphProps.text_box.color = Color.DarkGray;
                            refTarget.GraphProps.extent.Width = targetExtent.Width;
                            refTarget.GraphProps.extent.Height = 20;
                            refTarget.GraphProps.origin = new PointD(targetExtent.X + targetExtent.Width / 2 - refTarget.GraphProps.extent.Width / 2, targetExtent.Y + targetExtent.Height + 8);
                            refTarget.GraphProps.state = FTComponent.ComponentGraphics.State.Selected;
                            _f1202_._f288_.Components.Add(refTarget);
                            rlist.Add(refTarget);
                        }
                        // If _f55b_ fails, the step is ended with _f220c_. Otherwise a single
                        // selected cross-reference object is flagged with _f26e2_.
                        if (!_f1202_._f55b_(false, true, true))
                            _f1202_._f288_._f220c_();
                        else
                        {
                            rlist = _f1202_._f288_._f24d2_();
                            if (rlist != null && rlist.Count == 1 && rlist[0].is_cross_reference_object)
                            {
                                rlist[0]._f26e2_ = true;
                                string label = null;
                                // The label comes from the start label's "Label" attribute, or the
                                // target's when that is null. It is copied into _f26e1_ only when
                                // no anchor suffix was found.
                                label = refStart.GetAttributeValue("Label");
                                if(label == null)
                                    label = refTarget.GetAttributeValue("Label");
                                if (label != null && !foundRefAnchor)
                                    rlist[0]._f26e1_ = label;
                                _f1202_._f54e_(false);
                            }
                        }
                        // Refreshes the menus and toolbar after the reference command ends.
                        _f121a_();
                    }
                    else _f1202_._f288_._f220c_();
                }
                catch
                {
                    // An exception at any point ends the step with _f220c_.
                    _f1202_._f288_._f220c_();
                }
            }
        }

    }

}
