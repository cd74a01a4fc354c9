/*
 * Exports circuits to image, DXF, WMF or PDF files, and routes the editor's draw-menu commands to
 * modes of the active circuit window. The export driver builds a list of circuit and page entries
 * and walks every page. It hands the shared PDF handle in SharedResources.PDF to DrawCircuit or to
 * the paging editor, takes it back afterwards, and saves any collected PDF at the end; other
 * formats go to numbered files. The FTPDF methods wrap the native ...X calls. When the
 * ExportPDFLinks feature is on, they also keep a global PDF wrapper and, during a first counting
 * pass, number pages so PDFObjectRefPages can map circuit IDs to pages before a second pass. The
 * menu handlers clear four flags and funnel into one method that picks the editor mode from the
 * clicked item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GalriVia;
using static GalriVia.FTComponent;
using static GalriVia.FTComponent.ComponentGraphics;

namespace EvviVan
{
    public partial class _c86_ : Form
    {
        /// <summary>
        /// Runs a whole export: it asks for a file name if none is given, builds the list of
        /// circuit and page entries, draws each page, and closes the PDF. It returns false only
        /// when an exception escapes to the outer catch. For example, an empty print collection
        /// makes the index at draw_collection[Count - 1] throw, and the method returns false. A
        /// user Cancel in the file dialog, or an aborted export, still returns true.
        /// </summary>
        private bool _f1569_(FTCircuit active_circ, FTComponent.ComponentGraphics._c12c_._c12f_ options, RectangleD rect, FTProject Project, ExportCircuitForm Dlg, string file_name)
        {
            try
            {
                DialogResult dr = DialogResult.OK;

                // ask for the file name
                if (String.IsNullOrEmpty(file_name))
                {
                    // The save dialog is built only when the caller passed no file name, for
                    // example on a first export. The chosen name then replaces file_name for the
                    // rest of the export.
                    _c1eb_ diagram_tools = new _c1eb_(_f809_);
                    _c163_ savefiledialog1 = new _c163_(new _c1eb_.GetBitmapFromFileDelegate(diagram_tools._f2cd8_), true);
                    savefiledialog1._f3134_.FileName = Dlg.filename;
                    savefiledialog1._f3124_ = GalriVia.Controls._f3130_.Bottom;
                    savefiledialog1._f3134_.AddExtension = true;
                    // The lower-cased format name is both the default extension and the filter
                    // pattern. For example, "PNG" gives "*.png".
                    String ext = Dlg.format.ToLower();
                    savefiledialog1._f3134_.DefaultExt = ext;

                    // DXF gets its own filter label. Every other format uses the image-files label
                    // with its own extension, and each filter ends with an all-files entry.
                    if (Dlg.format == "DXF")
                        savefiledialog1._f3134_.Filter = SharedResources.TransProg("~FileTypeDXFFiles") + " (*.dxf)|*.dxf|" + 
                                                      SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";
                    else
                        savefiledialog1._f3134_.Filter = SharedResources.TransProg("~FileTypeImageFiles") + " (*." + ext + ")|*." + ext + "|" +
                                                      SharedResources.TransProg("~FileTypeAllFiles") + "|*.*";

                    // A result other than OK skips the whole export below. The progress dialog is
                    // then closed only if _f6da_ already holds one.
                    dr = savefiledialog1.ShowDialog(this);
                    file_name = savefiledialog1._f3134_.FileName;
                    savefiledialog1.Dispose();
                }

                if (dr == DialogResult.OK)
                {
                    // Any PDF export counts as multi-page here. The flag only changes the
                    // non-circuit branch, which forces the shared drawing state and computes the
                    // zoom from the dialog per page.
                    bool pdf_multiple_pages = Dlg.format == "PDF";

                    // create list of circ + page_nr
                    List<FTCircuit._cef_> draw_collection = new List<FTCircuit._cef_>();
                    // A project export copies the project's print collection in order. A missing
                    // project or collection leaves the list empty.
                    if (Dlg.ExportProject)
                    {
                        if (Dlg.prj != null && Dlg.prj.print_collection != null)
                        {
                            foreach (FTCircuit._cef_ elem in Dlg.prj.print_collection)
                                draw_collection.Add(elem);
                        }
                    }
                    else
                    {
                        // single circuit; with no circuit window active (a save from the project) the whole circuit
                        draw_collection.Add(new FTCircuit._cef_(active_circ, active_circ._f3e2_(_f1202_ != null ? _f1202_._f2a7_ : -1)));
                    }

                    // nr numbers the output files. The first file keeps file_name, and later ones
                    // get a "_2", "_3" and so on suffix.
                    int nr = 1;
                    string current_file = file_name;

                    FTCircuit._cef_ last = draw_collection[draw_collection.Count - 1];

                    // org_pdf carries the open PDF handle between drawings. Before each drawing it
                    // is put into SharedResources.PDF, and afterwards it is read back while the
                    // global is zeroed. Pages of one document therefore pass from call to call.
                    IntPtr org_pdf = SharedResources.PDF;

                    // The wait dialog is stored in the form field _f6da_, and progress runs from 0
                    // to 100.
                    _f6da_ = new GalriVia._c1ca_(SharedResources.TransProg("~TitlePleaseWait"));
                    _f6da_.Show(this);
                    _f6da_.SetValue(0);
                    int cnt = 0;
                    int sz = draw_collection.Count;
                    int repeats = 1;
                    bool aborted = false;
                    // The link pass state is reset first: counting is off, the page counter is 0,
                    // and the link colour is Transparent, which means no override.
                    SharedResources._f2528_ = false;
                    SharedResources._f2529_ = 0;
                    SharedResources._f252a_ = Color.Transparent;
                    // Cross-reference links need the ExportPDFLinks feature, _f252b_, PDF output,
                    // more than one entry, and the dialog option. Only then is every entry drawn
                    // twice, once with page counting on and once with it off.
                    if (SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks) && SharedResources._f252b_ && SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks) &&
                        Dlg.format == "PDF" && sz > 1 && Dlg.exportCrossReferenceLinks)
                    {
                        SharedResources._f2528_ = true;
                        repeats = 2;
                        // This map is filled in the counting pass with circuit ID to page number,
                        // as read from _f2529_.
                        SharedResources.PDFObjectRefPages = new Dictionary<long, int>();
                        if (Dlg.overrideLinkColor) 
                            SharedResources._f252a_ = Dlg.linkColor;
                    }
                    // With repeats = 2, the first pass runs with _f2528_ set, so the PDF create
                    // and new-page calls only advance _f2529_. Clearing the flag at the end of the
                    // pass makes the second pass size pages normally.
                    for (int cntr = 0; cntr < repeats; cntr++)
                    {
                        foreach (FTCircuit._cef_ draw_elem in draw_collection)
                        {
                            FTCircuit circ = draw_elem.circ;
                            long active_page = draw_elem._f2a6_;

                            // Entries whose kind is Circuit are drawn page by page through
                            // DrawCircuit. Every other kind goes through an editor that pages its
                            // own content.
                            if (circ._f2124_ == FTCircuit._f2123_.Circuit)
                            {
                                // The circuit's current page index is saved and then used as the
                                // loop counter. It is restored only after all pages are drawn.
                                int backup_page = circ._f1570_;
                                circ._f1570_ = 0;

                                // The loop is inclusive: a circuit whose _f2056_() returns 2 is
                                // drawn for indexes 0, 1 and 2. The loop leaves early only on
                                // abort.
                                while ((circ._f1570_ <= circ._f2056_()))
                                {
                                    List<_c1eb_._c1f1_> ki_nyu_db_data = null;
                                    SharedResources._c11f_ tmpEntry = null;
                                    // The file name from _f2141_ is the key of the _f10e5_ cache,
                                    // so circuits that share one file read it once.
                                    string ki_nyu_filename = circ._f2141_(Project);
                                    // The ki_nyu data is read once per file name and cached in
                                    // _f10e5_. ReadDkiDb runs outside the lock, so two
                                    // callers may both read the file, but the second check inside
                                    // the lock keeps only the first result. A null result is not
                                    // cached and will be read again next time.
                                    if (!_f10e5_.ContainsKey(ki_nyu_filename))
                                    {
                                        // read the ki_nyu_db once and cache it
                                        var xx = ReadDkiDb(ki_nyu_filename);
                                        if(xx!=null)
                                        {
                                            var locked = false;
                                            try
                                            {
                                                Monitor.Enter(_f10e5_, ref locked);
                                                if (!_f10e5_.ContainsKey(ki_nyu_filename))
                                                    _f10e5_.Add(ki_nyu_filename, xx);
                                            }
                                            finally
                                            {
                                                if(locked)
                                                    Monitor.Exit(_f10e5_);
                                            }
                                        }
                                    }
                                    // A file whose read returned null stays out of the cache, and
                                    // ki_nyu_db_data is then null for the calls below.
                                    if (_f10e5_.ContainsKey(ki_nyu_filename))
                                        ki_nyu_db_data = (List<_c1eb_._c1f1_>)_f10e5_[ki_nyu_filename];

                                    // tmpEntry and the cached data go into the two FTCircuit calls
                                    // that follow, before _f744_ runs for this page.
                                    tmpEntry = SharedResources._f25ae_(circ, Project);
                                    FTCircuit._f222e_(circ.Components, circ, Project, ki_nyu_db_data, tmpEntry,
                                                               ki_nyu_filename, null);
                                    FTCircuit._f2247_(circ.Components, circ, Project, out bool _, tmpEntry,
                                                               null, _f11e2_._f1199_, null);
                                    FTCircuit._f744_(circ, Project, _f809_);
                                    options._f28a1_ = circ._f2024_;
                                    // The extent is computed with the caller's options, now using
                                    // the circuit's _f2024_ value. It is grown by 4 units on each
                                    // side, and its whole-unit size is given to the dialog.
                                    rect = circ.GetRealExtent(active_page, options);
                                    rect.Inflate(4, 4);
                                    Dlg.UpdateSizes((int)rect.Width, (int)rect.Height);

                                    // The handle saved from the previous drawing is put back into
                                    // the global, so DrawCircuit can add a page to it or start a
                                    // new document.
                                    SharedResources.PDF = org_pdf;
                                    // The title is the project's file name without extension for
                                    // project exports, otherwise the circuit's description.
                                    // Asynchronous saving is asked for only when a single entry is
                                    // exported.
                                    if (DrawCircuit(circ, active_page, current_file, Dlg, Dlg.ExportProject ? Path.GetFileNameWithoutExtension(Project.file_name) : circ.description, sz == 1))
                                    {
                                        // DrawCircuit returns false only when the user picks
                                        // Cancel in a failure message, which stops every loop
                                        // below.
                                        org_pdf = SharedResources.PDF;
                                        SharedResources.PDF = IntPtr.Zero;

                                        // Only a multi-page PDF with Dlg.optionFlag keeps one file
                                        // name. Everything else moves to the next numbered name.
                                        // For example, out/plan.png, after nr becomes 2, turns
                                        // into out/plan_2.png in the same folder.
                                        if (!Dlg.optionFlag || Dlg.format != "PDF")
                                        {
                                            nr++;
                                            current_file = Path.GetFileNameWithoutExtension(file_name) + "_" + nr.ToString();
                                            current_file = Path.Combine(Path.GetDirectoryName(file_name),
                                                                        current_file + Path.GetExtension(file_name));
                                        }
                                    }
                                    else
                                    {
                                        aborted = true;
                                        break;
                                    }

                                    circ._f1570_++;
                                }

                                if (aborted)
                                    break;

                                // After the pages, the original page index is restored and _f744_
                                // is rerun with the circuit's own project from _f7d6_. The circuit
                                // is then marked changed and all its views are redrawn.
                                circ._f1570_ = backup_page;
                                FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
                                circ.SetChangedFlag();
                                InvalidateAllViews(circ, true);
                            }
                            else
                            {
                                // The editor is created only to page this circuit's content into a
                                // bitmap, and it is disposed when the block ends.
                                using (_c17_ editor = new _c17_(this, circ))
                                {
                                    // Double buffering and the shared DrawPanel are forced on for
                                    // PDF output and restored after the page loop, or on a failure.
                                    bool double_buffering = SharedResources._f2525_;
                                    try
                                    {
                                        // dpi equals Dlg.res at this point. In the multi-page PDF
                                        // case Dlg.res is briefly set to dpi for each page and
                                        // then restored.
                                        int dpi = Dlg.res;
                                        // The drawing area starts at the origin with the size that
                                        // _f2620_ returns for the circuit's _f1ba5_ object.
                                        rect = new RectangleD(new PointD(0, 0), editor.Circuit._f1ba5_._f2620_());
                                        int pxW = (int)(rect.Width * dpi / Dlg.res);
                                        int pxH = (int)(rect.Height * dpi / Dlg.res);

                                        using (Bitmap bm = new Bitmap(pxW, pxH))
                                        {
                                            bm.SetResolution(dpi, dpi);

                                            editor._f31d_(_c17_._f29f_._e36_, false);
                                            // _f1476_ and _f1477_ are paging positions passed by
                                            // ref to _f2107_. Resetting them starts the content
                                            // from the beginning.
                                            _f1476_ = 0;
                                            _f1477_ = 0;
                                            rect.Inflate(4, 4);
                                            // This scale fits the inflated area into the bitmap on
                                            // both axes. For example, a 1000 x 500 bitmap and a
                                            // 2000 x 500 area give min(0.5, 1.0) = 0.5.
                                            _f37e_ = System.Math.Min(bm.Width / rect.Width, bm.Height / rect.Height);

                                            // v is the inflated area rounded to whole units. It is
                                            // the clip region every page is drawn into.
                                            Rectangle v = rect.ToRectangle();

                                            using (Graphics gr = Graphics.FromImage(bm))
                                            {
                                                if (pdf_multiple_pages)
                                                {
                                                    // For multi-page PDF output, _f2525_ is forced on
                                                    // and the shared _c14b_ object is created if
                                                    // missing, as DrawCircuit does. Both are restored
                                                    // after the page loop.
                                                    SharedResources._f2525_ = true;
                                                    if (SharedResources._f252d_ == null)
                                                        SharedResources._f252d_ = new _c14b_();
                                                }

                                                bool more_pages;
                                                do
                                                {
                                                    // Each page starts on a white bitmap with the
                                                    // carried PDF handle back in the global.
                                                    gr.Clear(Color.White);
                                                    SharedResources.PDF = org_pdf;

                                                    if (pdf_multiple_pages)
                                                    {
                                                        int org_dpi = Dlg.res;	// org dialog value
                                                        Dlg.res = dpi;		// dialog value of page
                                                        // This adds a page to the open PDF, or creates the
                                                        // document, sized from the circuit's settings.
                                                        CopyConfigToDialog(circ, Dlg, Dlg.ExportProject
                                                                                          ? Path.GetFileNameWithoutExtension(
                                                                                                Project.file_name)
                                                                                          : circ.description);
                                                        double actual_zoom = Dlg.scale / 100f; // scale in export dialog
                                                        // This overrides the fit-to-bitmap _f37e_
                                                        // computed above whenever the output is a multi-page
                                                        // PDF.
                                                        _f37e_ = (Dlg.res / 100.0) * actual_zoom;
                                                        Dlg.res = org_dpi;
                                                    }

                                                    // _f2107_ draws the next page from the saved
                                                    // positions and returns true while more content
                                                    // remains, which drives the do-while.
                                                    more_pages = editor._f2ec_._f2107_(circ.PartsListSettings, circ._f211c_, gr, ref _f1476_, ref _f1477_, v, 
                                                                                      _f37e_, false);

                                                    if (pdf_multiple_pages)
                                                    {
                                                        // In the counting pass each circuit ID records the
                                                        // current page counter, with a later page
                                                        // overwriting an earlier one. The entry is written
                                                        // only while the global PDF wrapper exists.
                                                        if (SharedResources._f2528_ && SharedResources.PDFObjectRefPages != null && SharedResources._f2526_ != null)
                                                            SharedResources.PDFObjectRefPages[circ.ID] = SharedResources._f2529_;
                                                        
                                                        FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
                                                        // The shared drawing object is reset to unit scale
                                                        // and the export dpi, then drawn onto a form
                                                        // Graphics and cleared for the next page.
                                                        SharedResources._f252d_._f861_ = SharedResources._f252d_._f862_ = 1.0;
                                                        SharedResources._f252f_ = dpi;
                                                        using (Graphics bmgr2 = CreateGraphics())
                                                        {
                                                            SharedResources._f252d_.Draw(bmgr2, 0, 0, new RectangleD());
                                                        }

                                                        SharedResources._f252d_.Clear(true);
                                                    }

                                                    ImageFormat image_format;
                                                    // Only BMP, GIF, PNG, TIF and JPG write the bitmap
                                                    // here. A PDF page exists only through the calls
                                                    // above.
                                                    if (ImageFormats.TryGetImageFormat(Dlg.format, out image_format))
                                                        bm.Save(current_file, image_format);

                                                    // The handle goes back to org_pdf and the global is
                                                    // zeroed, matching the circuit branch.
                                                    org_pdf = SharedResources.PDF;
                                                    SharedResources.PDF = IntPtr.Zero;

                                                    // This uses the same file-numbering rule as the
                                                    // circuit branch, applied to each page the editor
                                                    // produces.
                                                    if (!Dlg.optionFlag || Dlg.format != "PDF")
                                                    {
                                                        nr++;
                                                        current_file = Path.GetFileNameWithoutExtension(file_name) + "_" +
                                                                       nr.ToString();
                                                        current_file = Path.Combine(Path.GetDirectoryName(file_name),
                                                                                    current_file + Path.GetExtension(file_name));
                                                    }
                                                }
                                                while (more_pages);

                                                if (pdf_multiple_pages)
                                                {
                                                    // The double-buffering flag is restored here on
                                                    // success and in the catch below on failure. The
                                                    // shared drawing object is dropped in both cases.
                                                    SharedResources._f2525_ = double_buffering;
                                                    SharedResources._f252d_ = null;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        if (pdf_multiple_pages)
                                        {
                                            SharedResources._f2525_ = double_buffering;
                                            SharedResources._f252d_ = null;
                                        }
                                        // The failure is reported as DrawCircuit reports it;
                                        // Cancel stops the export.
                                        if (MessageBox.Show(current_file + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM",
                                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                                            aborted = true;
                                    }
                                }

                                // These run whether drawing succeeded or not, before the abort
                                // check.
                                FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
                                circ.SetChangedFlag();
                                InvalidateAllViews(circ, true);

                                if (aborted)
                                    break;
                            }

                            // Progress uses the entry count. For example, with 4 entries the first
                            // pass reports 0, 25, 50 and 75.
                            if (_f6da_ != null && sz > 0)
                                _f6da_.SetValue((cnt++ * 100) / sz);
                        }

                        if (aborted)
                            break;

                        SharedResources._f2528_ = false;
                    }

                    // Any document still open after the loops is saved under the chosen file name.
                    // This is skipped on abort or when every document was already closed per page.
                    if (!aborted && org_pdf != IntPtr.Zero)
                    {
                        SharedResources.PDF = org_pdf;
                        PDFclose(file_name);
                    }
                }

                if (_f6da_ != null)
                {
                    // The wait dialog is set to 100 and closed whether or not anything was
                    // exported.
                    _f6da_.SetValue(100);
                    _f6da_.Close();
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// With ExportPDFLinks on, this creates the global PDF wrapper for the given page size and
        /// dpi, with round pen caps and the link colour, or -1 components when no colour is set. It
        /// counts a page in the counting pass and sets the page size otherwise. The native document
        /// handle comes from FTPDFcreatePDFX in every case.
        /// </summary>
        private static IntPtr FTPDFcreatePDF(int dpi, double widthInCm, double heightInCm)
        {
            if (SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks))
            {
                try
                {
                }
                catch
                {
                }

                // Global wrapper
                SharedResources._f2526_ = new FTPDFlib._c294_(widthInCm, heightInCm);
                SharedResources._f2526_.dpi = dpi;
                SharedResources._f2526_.SetPenCap(System.Drawing.Drawing2D.LineCap.Round);
                // Transparent here means no override colour, as reset by the export driver.
                if (SharedResources._f252a_ != Color.Transparent)
                    SharedResources._f2526_.SetStrokeColor(SharedResources._f252a_, true);
                else
                    SharedResources._f2526_.SetStrokeColor(-1, -1, -1, -1, true);

                if (SharedResources._f2528_)
                    SharedResources._f2529_++;
                else
                {
					SharedResources._f2526_.SetPageSize();
                }
            }
            return FTPDFcreatePDFX(dpi, widthInCm, heightInCm);
        }

        /// <summary>
        /// The native call always adds the page. With ExportPDFLinks on, the counting pass only
        /// advances the page counter, and otherwise the wrapper gets the new page size if one
        /// exists.
        /// </summary>
        private static IntPtr FTPDFnewPage(IntPtr pdf, int dpi, double widthInCm, double heightInCm)
        {
            if (SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks))
            {
                if (SharedResources._f2528_)
                    SharedResources._f2529_++;
                else if (SharedResources._f2526_ != null)
                {
                    SharedResources._f2526_.SetPageSize(widthInCm, heightInCm);
                }
            }
            return FTPDFnewPageX(pdf, dpi, widthInCm, heightInCm);
        }

        /// <summary>
        /// The global wrapper is dropped before the native document is deleted, so a later create
        /// starts a fresh wrapper.
        /// </summary>
        private static void FTPDFdeletePDF(IntPtr pdf)
        {
            if (SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks) && SharedResources._f2526_ != null)
                SharedResources._f2526_ = null;
            FTPDFdeletePDFX(pdf);
        }

        /// <summary>
        /// The return value is 0 on success and non-zero on failure. When the wrapper exists it
        /// writes the file itself and the native save is skipped.
        /// </summary>
        private static int FTPDFsavePDF(IntPtr pdf,
                                        [MarshalAs(UnmanagedType.LPWStr)] String filename,
                                        int openPdf)
        {
            if (SharedResources._f2517_(SharedResources._f2511_.ExportPDFLinks))
            {
                if (SharedResources._f2526_ != null)
                {
                    if (!SharedResources._f2526_.save(filename, !(openPdf == 0)))
                        return 1;
                    return 0;
                }
                else
                {
                    // With the feature on but no wrapper, the native file gets a changed
                    // extension. For example, plan.pdf is saved as plan.old.pdf.
                    filename = Path.ChangeExtension(filename, ".old.pdf");
                }
            }
            return FTPDFsavePDFX(pdf, filename, openPdf);
        }

        /// <summary>
        /// Draws one page of a circuit in the dialog's format to file_name. It returns false only
        /// when the user picks Cancel in a failure message. DXF and PDF are handled in their own
        /// branches, and bitmaps and WMF in the last part. save_async lets a single-entry export
        /// write the bitmap on the background worker.
        /// </summary>
        private bool DrawCircuit(FTCircuit circ, long active_page, String file_name, ExportCircuitForm Dlg, String description, bool save_async)
        {
            // Update processes pending paint messages of the form before drawing.
            Update();

            // While a background save still runs and _f149c_ returns false, that save is cancelled
            // and true is returned. This page is then not drawn, and the export continues.
            if (_f1245_.IsBusy && !_f149c_(ref _f10db_))
            {
                _f1245_.CancelAsync();
                return true;
            }

            FTComponent.ComponentGraphics._c12c_._c12f_ options = new FTComponent.ComponentGraphics._c12c_._c12f_(true, true, true, true, true, true, true);
            options._f289c_ = true;
            options._f2891_ = true;
            options._f1ddc_ = circ._f1ddc_;
            options._f28a1_ = circ._f2024_;

            // The page extent is computed with these options and grown by 4 units on each side.
            // Its top-left corner is the drawing origin in the bitmap path.
            RectangleD rect = circ.GetRealExtent(active_page, options);
            rect.Inflate(4, 4);

            double scale = Dlg.scale / 100f;
            double width = Math.Abs(Dlg.absPixelWidth);
            double height = Math.Abs(Dlg.absPixelHeight);
            // Worked example: res 300 and scale 50 give 300 / 100.0 * 0.5 = 1.5.
            double zoom = Dlg.res / 100.0 * scale;

            if (Dlg.format == "DXF")
            {
                DxfImageExport dxf = new DxfImageExport(RegKeyExport, RegKeyImport);
                // Open writes the whole DXF file. A failure shows a message with OK and Cancel,
                // and only Cancel returns false.
                if (!dxf.Open(file_name, circ, zoom, options, active_page, Dlg.DxfOptions))
                {
                    if (MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                        return false;
                }
                else
                {
                    _f132b_(file_name);
                }
                _f121a_();
                return true;
            }
            if (Dlg.format == "PDF")
            {
                if (SharedResources._f252b_)
                {
                    // PDF work runs with the current directory set to _f257c_, and the previous
                    // directory is restored after the try.
                    String path = Directory.GetCurrentDirectory();
                    Directory.SetCurrentDirectory(SharedResources._f257c_);
                    try
                    {
                        CopyConfigToDialog(circ, Dlg, description);

                        // The double-buffering flag is forced on for the drawing and restored
                        // afterwards. The shared _c14b_ object is created if missing and dropped
                        // at the end.
                        bool i = SharedResources._f2525_;
                        SharedResources._f2525_ = true;

                        if(SharedResources._f252d_ == null)
                            SharedResources._f252d_ = new _c14b_();

                        using (Graphics gr = CreateGraphics())
                        {
                            FTCircuit._f744_(circ, _f7d6_(circ), _f809_);
                            SharedResources._f252d_._f861_ = SharedResources._f252d_._f862_ = 1;
                            SharedResources._f252f_ = Dlg.res;
                            // _f2530_ gets zoom / scale, which is res / 100. For example, 300 dpi
                            // gives 3.
                            SharedResources._f2530_ = zoom / scale;
                            circ.DrawCircuit(gr, active_page, new _s19_(0, 0), 
                                                  SharedResources._f252d_.zoom = zoom * 0.9999 / 1.016, false, true, 
                                                  _f7d6_(circ), _f165d_(circ), null);
                            SharedResources._f252d_.Clear(true);
                        }

                        SharedResources._f2525_ = i;
                        SharedResources._f252d_ = null;

						// Without optionFlag every page is saved and closed as its own PDF, and
						// the export driver then moves to the next file name. With the flag, pages
						// stay in one open document.
						if (!Dlg.optionFlag)
							PDFclose(file_name);
					}
                    catch
                    {
                        // On failure the global handle is zeroed, so the next page starts a new
                        // document.
                        SharedResources.PDF = new IntPtr(0);
                        if (MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM",
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                            return false;
                    }
                    Directory.SetCurrentDirectory(path);
                }
                _f121a_();
                return true;
            }

            try
            {
                Bitmap bmp = null;
                Metafile mf = null;
                Graphics gr = null;
                int sections = 1;
                List<System.IO.MemoryStream> multiple_bitmaps = null;

                if (Dlg.format == "WMF")
                {
                    // The metafile takes its reference device from the active window's drawing
                    // panel and is written to file_name.
                    using (var tmpWMFG = _f1202_.DrawPanel.CreateGraphics())
                    {
                        mf = new Metafile(file_name, tmpWMFG.GetHdc());
                        tmpWMFG.ReleaseHdc();
                    }
                    gr = Graphics.FromImage(mf);
                }
                else
                {
                    // Drawn at 24 bpp at every depth (libgdiplus draws on no 16 bpp bitmap);
                    // SaveImage reduces it when writing.
                    PixelFormat pxF = PixelFormat.Format24bppRgb;

                    // This loop retries bitmap creation with more strips until one allocation
                    // succeeds or the strip count reaches 16 times the height.
                    while(true) {
                        try {
                            // Bitmaps over 1e8 pixels are drawn as horizontal strips so that no
                            // single bitmap has to hold the whole image. For example, 20000 x
                            // 10000 = 2e8 pixels, which takes this path.
                            if(sections < 2 && width * height > 1e8)
                            {
                                pxF = PixelFormat.Format24bppRgb;
                                // avoid out of memory
                                sections *= MaxOpenPassedFilesItems;
                                if((sections) < (height * 16)) 
                                    continue;
                            }
                            // Each strip is the full width and height / sections rows. For
                            // example, 10000 rows in 4 sections give 2500-row strips.
                            bmp = new Bitmap((int)width, (int)(height / sections), pxF);
                            break;
                        } catch {
                            pxF = PixelFormat.Format24bppRgb;
                            // avoid out of memory
                            sections *= MaxOpenPassedFilesItems;
                            if(sections < (height * 16))
                                continue;
                            // Giving up leaves bmp null. Graphics.FromImage then throws, and the
                            // outer catch shows the failure message.
                            break;
                        }
                    }

                    gr = Graphics.FromImage(bmp);
                }

                gr.Clear(Color.White);
                double x = rect.Left;
                double y = rect.Top;

                // Only a bitmap split into strips goes this way. Each strip is drawn from a lower
                // y and kept as a PNG stream for SaveImage or the worker.
                if (bmp != null && sections > 1)
                {
                    int ind = 0;

                    // convert bitmap into little parts of png fragments
                    multiple_bitmaps = new List<System.IO.MemoryStream>();

                    // ind is tested before it is incremented, so the body runs sections + 1 times.
                    // For example, 4 sections draw five strips.
                    while (ind++ <= sections)
                    {
                        gr.Clear(Color.White);
                        circ.DrawCircuit(gr, active_page, new _s19_(x, y),
                                                            (zoom * 0.9999) / 1.016, false, false, 
                                                            null, _f165d_(circ), null);

                        // keep the PNG fragment in memory
                        MemoryStream ms = new MemoryStream();
                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        multiple_bitmaps.Add(ms);
                        
                        // y advances by the strip height converted back to drawing units, the
                        // inverse of the zoom factor passed above. For example, 1000 rows at zoom
                        // 1 move y by about 1016.1.
                        y += (bmp.Height / zoom / 0.9999) * 1.016;
                    }

                    gr.Dispose();
                    gr = null;
                }
                else
                {
                    circ.DrawCircuit(gr, active_page, new _s19_(x, y),
                                                        (zoom * 0.9999) / 1.016, false, false, 
                                                        null, _f165d_(circ), null);
                    gr.Dispose();
                    gr = null;

                    try
                    {
                        // Only PNG output gets a transparent colour, and any failure here is
                        // ignored.
                        if (Dlg.format == "PNG")
                            bmp.MakeTransparent();
                    }
                    catch
                    {
                    }
                }
                // Disposing the metafile finishes the WMF that was drawn into file_name. Bitmaps
                // are saved below.
                if (mf != null)
                    mf.Dispose();
                else if (bmp != null)
                {
                    // The bitmap carries the dialog resolution, so the saved file records the
                    // export dpi.
                    float dpi = Dlg.res;
                    bmp.SetResolution(dpi, dpi);

                    if (save_async)
                    {
                        bool cancel_pending = false;
                        // cancel pending jobs
                        if (_f1245_.IsBusy)
                        {
                            if (!_f149c_(ref _f10db_))
                            {
                                _f1245_.CancelAsync();
                                cancel_pending = true;
                            }
                        }

                        if (!cancel_pending && !_f1245_.IsBusy)
                            _f1245_.RunWorkerAsync(new object[] {file_name, Dlg.format, bmp, multiple_bitmaps, (int)height, Dlg.colorDepth, Dlg.format == "PNG"});
                        else if (bmp != null)
                            bmp.Dispose();

                        // Waits in the box until the save closes it; the user's cancel there cancels the save.
                        if (!_f149c_(ref _f10db_))
                            _f1245_.CancelAsync();
                    }
                    else
                    {
                        // SaveImage runs on this thread with the same arguments as the worker. The
                        // bitmap it returns is disposed here.
                        bmp = SaveImage(file_name, Dlg.format, bmp, multiple_bitmaps, (int)height, Dlg.colorDepth, Dlg.format == "PNG", null);
                        if (bmp != null)
                            bmp.Dispose();
                    }
                }
            }
            catch
            {
                if (MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM",
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the global PDF to file_name, deletes the native document and zeroes the handle
        /// even when the save reports failure. Only then is a non-zero result turned into the
        /// failure message. On success _f132b_ receives the file name.
        /// </summary>
        private void PDFclose(string file_name)
        {
            try
            {
                int val = FTPDFsavePDF(SharedResources.PDF, file_name, 0);
                FTPDFdeletePDF(SharedResources.PDF);
                SharedResources.PDF = new IntPtr(0);

                if (val != 0)
                    throw new Exception(file_name);

                _f132b_(file_name);
            }
            catch
            {
                MessageBox.Show(file_name + "\n" + SharedResources.TransProg("~MessageFailedToSaveFile"), "FluidSIM", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Starts a PDF document or adds a page to the open one, sized from the circuit's _f1ba5_
        /// settings divided by 10 to give the centimetre arguments. _f2619_ swaps width and height.
        /// Producer and title are set only on a new document. Errors are ignored, and the current
        /// directory is restored afterwards.
        /// </summary>
        private void CopyConfigToDialog(FTCircuit circ, ExportCircuitForm Dlg, String description)
        {
            string path = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(SharedResources._f257c_);
            try
            {
                if (SharedResources.PDF != IntPtr.Zero)
                {
                    if (circ._f1ba5_._f2619_)
                        SharedResources.PDF = FTPDFnewPage(SharedResources.PDF, Dlg.res, (circ._f1ba5_._f261e_) / 10.0, (circ._f1ba5_._f261c_) / 10.0);
                    else
                        SharedResources.PDF = FTPDFnewPage(SharedResources.PDF, Dlg.res, (circ._f1ba5_._f261c_) / 10.0, (circ._f1ba5_._f261e_) / 10.0);

                }
                else
                {
                    if (circ._f1ba5_._f2619_)
                        SharedResources.PDF = FTPDFcreatePDF(Dlg.res, (circ._f1ba5_._f261e_) / 10.0, (circ._f1ba5_._f261c_) / 10.0);
                    else
                        SharedResources.PDF = FTPDFcreatePDF(Dlg.res, (circ._f1ba5_._f261c_) / 10.0, (circ._f1ba5_._f261e_) / 10.0);

                    FTPDFsetProducer(SharedResources.PDF, "FluidSIM (" + _f10ad_ + ")");
                    FTPDFsetTitle(SharedResources.PDF, description);
                }
            }
            catch
            {
            }

            Directory.SetCurrentDirectory(path);
        }

        #region EventHandlers

        /// <summary>
        /// Acts only when a circuit window is active and its _f288_ is set, and always calls _f545_
        /// first. An unchecked item selects its editor mode, and a checked item is only unchecked.
        /// _f121a_ runs at the end in both cases.
        /// </summary>
        private void miAddLineDrawEvent_Handler(ToolStripMenuItem menu_item)
        {
            if (_f1202_ != null && _f1202_._f288_ != null)
            {
                _f1202_._f545_();

                if (!menu_item.Checked)
                {
                    if (menu_item == MenuItemDrawConductionLine)
                    {
                        try
                        {
                            // A negative distance means none was chosen yet. It is then taken from
                            // _f11e2_ for the circuit's _f1ddc_ value, with the unit from _f1119_.
                            if (_f157e_ < 0)
                            {
                                _f157e_ = _f11e2_._f112e_(_f1202_._f288_._f1ddc_);
                                _f157f_ = _f11e2_._f1119_;
                            }

                            // The dialog opens with the remembered line settings. OK stores its
                            // values back into the fields for the next use.
                            FluidPropertyDlg LineDlg = new FluidPropertyDlg(_f1202_._f299_, false, true, false, _f157d_, _f157f_, _f157e_, _f1580_, _f1581_, _f1582_, _f1584_, _f1583_, _f1585_);

                            bool bOK = true;

                            if (LineDlg.ShowDialog(this) == DialogResult.OK)
                            {
                                _f157d_ = LineDlg.lineCount;
                                _f157e_ = LineDlg.distance;
                                _f157f_ = LineDlg.unit;
                                _f1580_ = LineDlg.startStyle;
                                _f1581_ = LineDlg.endStyle;
                                _f1582_ = LineDlg.startShowId;
                                _f1583_ = LineDlg.startCrossReference;
                                _f1584_ = LineDlg.endShowId;
                                _f1585_ = LineDlg.endCrossReference;
                            }
                            else
                                bOK = false;

                            // Cancel leaves the mode unchanged, and any exception in this block is
                            // ignored.
                            if (bOK)
                                _f1202_.SetMode_AddComponent(LineDlg.connectionType, LineDlg.setMulti);
                        }
                        catch
                        {
                        }
                    }
                    else if (menu_item == MenuItemDrawLine)
                        _f1202_.SetMode_AddValve();
                    else if (menu_item == MenuItemDrawRectangle)
                        _f1202_.SetMode_DrawRectangle();
                    else if (menu_item == MenuItemDrawCircle)
                        _f1202_.SetMode_DrawCircle();
                    else if (menu_item == MenuItemDrawEllipse)
                        _f1202_.SetMode_DrawEllipse();
                    else if (menu_item == MenuItemDrawText)
                        _f1202_.SetMode_AddText();
                    else if (menu_item == MenuItemDrawStaticTable)
                        _f1202_.SetMode_AddDrawing();
                    else if (menu_item == MenuItemDrawImage)
                        _f1202_.SetMode_EditImage();
                    else if (menu_item == MenuItemDrawPartsList)
                        _f1202_.SetMode_DrawLine();
                    else if (menu_item == MenuItemDrawPolyLine)
                        _f1202_.SetMode_DrawPolyLine();
                    else if (menu_item == MenuItemDrawCable)
                        _f1202_.SetMode_AddPowerElement();
                    else if (menu_item == MenuItemDrawTerminalAssignmentDiagram)
                        _f1202_.SetMode_AddPowerDevice();
                    else if (menu_item == MenuItemDrawCableMap)
                        _f1202_.SetMode_EditText();
                    else if (menu_item == MenuItemDrawCableList)
                        _f1202_.SetMode_EditFlexList();
                    else if (menu_item == MenuItemDrawTubeList)
                        _f1202_.SetMode_EditTextAlignment();
                    else if (menu_item == MenuItemDrawWiringList)
                        _f1202_.SetMode_EditFlexListItems();
                    else if (menu_item == MenuItemDrawTerm)
                        _f1202_.SetMode_AddMasterValve();
                    else if (menu_item == MenuItemDrawTerms)
                        _f1202_.SetMode_AddConMultiplicity();
                    else if (menu_item == MenuItemDimH)
                        _f1202_.SetMode_AddTestPoint();
                    else if (menu_item == MenuItemDimV)
                        _f1202_.SetMode_AddTestGroup();
                    else if (menu_item == MenuItemDimD)
                        _f1202_.SetMode_AddComputeMechanical();
                    else if (menu_item == MenuItemDimA)
                        _f1202_.SetMode_EditComputeMechanical();
                    else if (menu_item == MenuItemDimF)
                        _f1202_.SetMode_AddFreeMove();
                    else if (menu_item == MenuItemInsertVirtualVoltageMeter)
                        _f1202_.SetMode_EditVMeter(FTComponent._c143_._ce7_.CurrentVoltage);
                    else if (menu_item == MenuItemInsertVirtualCurrentMeter)
                        _f1202_.SetMode_EditVMeter(FTComponent._c143_._ce7_.CurrentCurrent);
                    else if (menu_item == MenuItemInsertVirtualPressureMeter)
                        _f1202_.SetMode_EditVMeter(FTComponent._c143_._ce7_.AbsolutePressure);
                    else if (menu_item == MenuItemInsertVirtualFlowMeter)
                        _f1202_.SetMode_EditVMeter(FTComponent._c143_._ce7_.PneumaticMassFlow);
                    else if (menu_item == MenuItemInsertVirtualUniversalMeter)
                        _f1202_.SetMode_EditVMeter(FTComponent._c143_._ce7_.None);
                    else if (menu_item == MenuItemActivateRepairMode)
                        _f1202_.SetMode_SwitchSim();

                    // Holding Shift while choosing a command toggles flip_new in the window.
                    if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                        _f1202_.FlipNew();

                    _f1202_.InvalidateAllViews(false);
                }
                else
                    menu_item.Checked = false;

                _f121a_();
            }
        }

        /// <summary>
        /// Clears the four flags and calls _f545_ and _f121a_ on the active window without choosing
        /// a draw mode.
        /// </summary>
        private void miAddLineDrawEvent_handler(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;

            if (_f1202_ != null)
            {
                _f1202_._f545_();
                _f121a_();
            }
        }

        private void miImportDataEvent_Handler(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            // Each menu handler below clears the same four flags and passes its sender on. The
            // cast needs the sender to be a ToolStripMenuItem.
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miSchaltplanLinieEinfuegenEvent_Handler(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miHTSchichtEditEinfuegenEvent_Handler(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miResize_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miEditieren_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miEditorWireChange_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miLinieObjektEinfuegen_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miAchsenObjektEinfuegen_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miBemassungsLinieObjektEinfuegen_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miHTSchichtEditErase_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miInsertVirtualMeter_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miInsertTerminal_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miInsertList_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void miRepairMode_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        /// <summary>
        /// The toolbar buttons pass a menu item as sender, so the cast in the menu handlers works
        /// and the item matches by reference.
        /// </summary>
        private void tbEditorLinie_Click(object sender, System.EventArgs e) => miHTSchichtEditEinfuegenEvent_Handler(MenuItemDrawConductionLine, e);
        private void tbEditorLineObject_Click(object sender, System.EventArgs e) => miImportDataEvent_Handler(MenuItemDrawLine, e);
        #endregion EventHandlers

        /// <summary>The image format of an export format name (BMP, GIF, PNG, TIF, JPG).</summary>
        private static class ImageFormats
        {
            /// <summary>
            /// The match is exact and case-sensitive: "png", "PDF", "WMF" or "DXF" return false
            /// with a null format.
            /// </summary>
            public static bool TryGetImageFormat(string format, out ImageFormat image_format)
            {
                switch (format)
                {
                    case "BMP": image_format = ImageFormat.Bmp; return true;
                    case "GIF": image_format = ImageFormat.Gif; return true;
                    case "PNG": image_format = ImageFormat.Png; return true;
                    case "TIF": image_format = ImageFormat.Tiff; return true;
                    case "JPG": image_format = ImageFormat.Jpeg; return true;
                }
                image_format = null;
                return false;
            }
        }
    }

    public partial class _c17_
    {
        // Set by Shift when a draw command is chosen: the next new object is placed flipped.
        public bool flip_new;

        /// <summary>
        /// Each call flips the value rather than setting it, so two Shift selections in a row leave
        /// it as before.
        /// </summary>
        public void FlipNew()
        {
            flip_new = !flip_new;
        }
    }
}
