/*
 * Handles the drawing menu items and the owner-drawn pen toolbar of a partial Form. Most menu
 * clicks end in miAddLineDrawEvent_Handler or miImportDataEvent_Handler, and many pass a fixed
 * menu item instead of the event's sender. The pen width, style and color drop-downs share one
 * pattern: ItemClicked stores the chosen value in a field of _f11e2_ and sets _f15b2_.
 * DropDownClosed then clears that flag, asks a GetSelected... method for the selection's common
 * value, and after a Yes answer writes the new value to the selected components and lines between
 * _f216f_ and _f2171_. Paint handlers draw previews from the same values, and two lookups search
 * for a component by designation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using GalriVia;
using static GalriVia.FTObject;
using static GalriVia.FTComponent;
using static GalriVia.SharedResources;

namespace EvviVan
{
    public partial class _c86_ : Form
    {

        private void DrawPolyLine_Click(object sender, System.EventArgs e)
        {
            // Clears the four flags _f10e9_, _f10e8_, _f10eb_ and _f10ea_ before handing over to
            // miAddLineDrawEvent_Handler. Each handler here that calls that method first resets
            // these flags, while the miImportDataEvent_Handler routes do not.
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            // The cast throws InvalidCastException if the sender is not a ToolStripMenuItem, so
            // code that calls this handler directly must pass a menu item, as
            // MenuItemDrawPolyLine_Click does.
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }
        private void DrawTerminalAssignmentDiagram_Click(object sender, System.EventArgs e)
        {
            // MenuItemDrawLists_Click calls this with MenuItemDrawTerminalAssignmentDiagram as the
            // sender, so line drawing starts with that item even though the list dialog raised it.
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }

        private void MenuItemDrawLists_Click(object sender, System.EventArgs e)
        {
            // When the FlexList check passes, no dialog is shown and the original sender goes
            // straight to miImportDataEvent_Handler.
            if (_f2517_(_f2511_.FlexList))
            {
                miImportDataEvent_Handler(sender, e);
                return;
            }

            DrawListOrTableDialog dlg = new DrawListOrTableDialog();
            // Cancel does nothing. Any other result tests the dialog's options in a fixed order,
            // and the first true one wins. For example, if both DrawPartsList and
            // DrawElectricCableMap are set, only the parts list is handled. If none is set,
            // nothing happens.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                if (dlg.DrawPartsList)
                {
                    miImportDataEvent_Handler(MenuItemDrawPartsList, e);
                    return;
                }
                if (dlg.DrawTerminalAssignmentDiagram)
                {
                    // This is the only choice that goes through the line-draw path, so it also
                    // resets the four draw flags. Every other choice imports data through its own
                    // menu item.
                    DrawTerminalAssignmentDiagram_Click(MenuItemDrawTerminalAssignmentDiagram, e);
                    return;
                }
                if (dlg.DrawElectricCableMap)
                {
                    miImportDataEvent_Handler(MenuItemDrawCableMap, e);
                    return;
                }
                if (dlg.DrawElectricCableList)
                {
                    miImportDataEvent_Handler(MenuItemDrawCableList, e);
                    return;
                }
                if (dlg.DrawPneumaticTubeList)
                {
                    miImportDataEvent_Handler(MenuItemDrawTubeList, e);
                    return;
                }
                if (dlg.DrawElectricWiringList) miImportDataEvent_Handler(MenuItemDrawWiringList, e);
            }
        }

        private void MenuItemDrawCable_Click(object sender, System.EventArgs e)
        {
            // Passing the fixed item rather than sender means the handler sees MenuItemDrawCable
            // whichever control raised the event. The forwarding handlers below follow the same
            // pattern.
            miImportDataEvent_Handler(MenuItemDrawCable, e);
        }

        private void DrawTerm_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
        }
        private void MenuItemDrawTerm_Click(object sender, System.EventArgs e)
        {
            // Forwards with MenuItemDrawTerm as the sender, which satisfies the ToolStripMenuItem
            // cast in DrawTerm_Click.
            DrawTerm_Click(MenuItemDrawTerm, e);
        }

        public FTComponent _f159e_(string designation, ref FTCircuit ref_circ)
        {
            try
            {
                // _f7d6_ supplies the project that owns ref_circ. It may be null, and in that case
                // only the circuit itself is searched.
                FTProject project = _f7d6_(ref_circ);
                // Searches ref_circ first. The project-wide search runs only when this finds
                // nothing, the project and its _f32a9_ exist, and _f32a9_._f20b8_(ref_circ) is
                // true.
                FTComponent comp = ref_circ._f159e_(designation, project);
                if (comp == null && project != null && project._f32a9_ != null && project._f32a9_._f20b8_(ref_circ))
                    comp = project._f159e_(designation, out ref_circ);
                return comp;
            }
            catch { }

            return null;
        }

        public FTComponent _f159f_(string designation, ref FTCircuit ref_circ)
        {
            try
            {
                FTProject project = _f7d6_(ref_circ);
                // Same two-stage lookup as _f159e_, but through FindByDesignation on the circuit
                // and then on the project. The same ref_circ replacement applies when the project
                // search runs.
                FTComponent comp = ref_circ.FindByDesignation(designation, project);
                if (comp == null && project != null && project._f32a9_ != null && project._f32a9_._f20b8_(ref_circ))
                    comp = project.FindByDesignation(designation, out ref_circ);
                return comp;
            }
            catch { }

            return null;
        }

        private void DrawTerms_Click(object sender, System.EventArgs e)
        {
            _f10e9_ = _f10e8_ = _f10eb_ = _f10ea_ = false;
            miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);

            // The terminal dialog is offered only when a current _f1202_ with a _f288_ exists and
            // _f1202_._f4d7_() is true. Otherwise the click only enters draw mode.
            if (_f1202_ != null && _f1202_._f288_ != null && _f1202_._f4d7_())
            {
                _ccd_ dlg = new _ccd_(_f1202_._f288_, this);
                // The loop reopens the dialog while it returns OK with an empty _f67c_. An OK with
                // a value runs _f491_, then _f49a_ with the dialog's fields, then _f121a_, and
                // returns. Any other result leaves the loop.
                while (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(dlg._f67c_))
                        continue;

                    _f1202_._f491_();
                    _f1202_._f49a_(dlg._f67c_, dlg._f1d8a_, dlg._f1d86_, dlg._f1d87_, dlg._f1d88_, dlg._f1d8b_, dlg._f1d89_, dlg._f658_);
                    _f121a_();
                    return;
                }
                // Reached only when the dialog closed without a usable OK. It calls the line-draw
                // handler a second time with the same menu item.
                miAddLineDrawEvent_Handler((ToolStripMenuItem)sender);
            }
        }
        private void MenuItemDrawTerms_Click(object sender, System.EventArgs e)
        {
            DrawTerms_Click(MenuItemDrawTerms, e);
        }
        private void MenuItemDrawPolyLine_Click(object sender, System.EventArgs e)
        {
            DrawPolyLine_Click(MenuItemDrawPolyLine, e);
        }
        private void MenuItemDrawRectangle_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDrawRectangle, e);
        }
        private void MenuItemDrawCircle_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDrawCircle, e);
        }
        private void MenuItemDrawEllipse_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDrawEllipse, e);
        }
        private void MenuItemDrawText_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDrawText, e);
        }
        private void MenuItemDrawImage_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDrawImage, e);
        }
        private void MenuItemDrawPartsList_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDrawPartsList, e);
        }

        private void MenuItemDimH_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDimH, e);
        }
        private void MenuItemDimV_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDimV, e);
        }
        private void MenuItemDimD_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDimD, e);
        }
        private void MenuItemDimA_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDimA, e);
        }
        private void MenuItemDimF_Click(object sender, System.EventArgs e)
        {
            miImportDataEvent_Handler(MenuItemDimF, e);
        }

        /// <summary>
        /// Returns the thickness shared by all selected lines and by the selected components of the
        /// four object types _e138_, _e135_, _e137_ and _e136_, reading only element 0 of layer 0
        /// for each component. Returns -1 when values differ or nothing relevant is selected.
        /// Components of other types come back in sel_comps but take no part in the comparison.
        /// </summary>
        private double GetSelectedLineThickness(out FTCircuit._cee_<FTComponent> sel_comps, out List<FTLine> sel_lines)
        {
            try
            {
                // -1 marks "not yet set". The first element read takes its value, and each later
                // one must match it under FTCompare._f2c54_. For example, components at 1.0 and
                // lines at 1.0 and 2.0 return -1 when the 2.0 line is reached.
                double thickness = -1;

                // Fetched before the component loop so that the mixed-value return inside it
                // still hands the caller the selected lines.
                sel_lines = _f1202_._f288_._f24c7_(-1);

                sel_comps = _f1202_._f288_._f24ca_(-1);
                if (sel_comps.Count > 0)
                {
                    foreach (var comp in sel_comps)
                        if (comp._f26c6_ == ObjectType._e138_ ||
                            comp._f26c6_ == ObjectType._e135_ ||
                            comp._f26c6_ == ObjectType._e137_ ||
                            comp._f26c6_ == ObjectType._e136_)
                        {
                            var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                            if (thickness < 0) thickness = in_graph[0].thickness;
                            else if (!FTCompare._f2c54_(thickness, in_graph[0].thickness)) return -1d;
                        }
                }

                if (sel_lines.Count > 0)
                {
                    foreach (var l in sel_lines)
                        if (thickness < 0) thickness = l.GraphProps.thickness;
                        else if (!FTCompare._f2c54_(thickness, l.GraphProps.thickness)) return -1d;
                }

                return thickness;
            }
            catch { }

            // On any exception, both out collections are replaced with empty ones so callers can
            // still read Count.
            sel_comps = new FTCircuit._cee_<FTComponent>();
            sel_lines = new List<FTLine>();
            return -1d;
        }

        private void toolStripPenWidth_Paint(object sender, PaintEventArgs e)
        {
            int left = (int)(32.0 * dpi_scale);
            int x0 = toolStripPenWidth.Height / 2;
            int x1 = toolStripPenWidth.Width - 16;
            int y0 = toolStripPenWidth.Height / 2;

            // The sample line starts 28 scaled pixels right of the content area's left edge, which
            // leaves room for the label drawn at the content X. It ends 4 pixels before the
            // content's right edge, and the values computed above are replaced here.
            left = toolStripPenWidth.ContentRectangle.X + (int)(28.0 * dpi_scale);
            x1 = toolStripPenWidth.ContentRectangle.Width + toolStripPenWidth.ContentRectangle.X - 4;

            // The label is the stored width divided by 6 and rounded to two places, while the pen
            // is drawn at twice the stored width. For example, a stored 3.0 shows "0.5" and paints
            // a 6-pixel line.
            var mm_str = Math.Round(_f11e2_._f10f9_ / 6.0, 2);
            var color = Color.FromKnownColor(KnownColor.MenuText);

            Pen pen = _f25d7_(color, _f11e2_._f10f9_ * 2.0);
            e.Graphics.DrawLine(pen, left, x0, x1, y0);

            SolidBrush sb = _f25d9_(color);
            e.Graphics.DrawString(mm_str.ToString(), this.Font, sb, toolStripPenWidth.ContentRectangle.X, y0 - this.Font.Height / 2);
        }

        private void ToolStripPenWidth_DropDown_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    var item = (ToolStripMenuItem)sender;
                    // Each item's Tag holds an index into thickness_list(), and a negative index
                    // is raised to 0. An index past the end throws, and the catch swallows it, so
                    // that item simply gets no preview.
                    double[] lineSize = thickness_list();
                    int index = (int)item.Tag;
                    if (index < 0) index = 0;
                    double in_val = lineSize[index];

                    var mm_str = Math.Round(in_val / 6.0, 2);

                    var x0 = item.Height / 2;
                    // Uses the highlight text color while the item is hovered or selected, so the
                    // preview stays visible against the selection background.
                    Color color = Color.FromKnownColor(item.Selected ? KnownColor.HighlightText : KnownColor.MenuText);
                    Pen pen = _f25d7_(color, (float)(in_val * 2.0));

                    int left = (int)(32.0 * dpi_scale);
                    e.Graphics.DrawLine(pen, left, x0, item.Width - 4, x0);

                    SolidBrush sb = _f25d9_(color);
                    e.Graphics.DrawString(mm_str.ToString(), this.Font, sb, 2, x0 - this.Font.Height / 2);
                }
            }
            catch { }
        }

        private void ToolStripPenWidth_DropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                double[] lineSize = thickness_list();
                int index = (int)e.ClickedItem.Tag;
                if (index < 0) index = 0;
                double in_val = lineSize[index];

                // Stores the chosen width as the new pen width whether or not anything is
                // selected. _f15b2_ tells the DropDownClosed handler that a choice was made.
                _f11e2_._f10f9_ = in_val;
                // The pen width, style and color drop-downs all share this one flag. It is set on
                // a pick and cleared by the next DropDownClosed handler that runs.
                _f15b2_ = true;
            }
            catch { }
        }

        private void ToolStripPenWidth_DropDownClosed(object sender, System.EventArgs e)
        {
            // Closing the drop-down without a pick leaves the flag false, and the handler returns
            // without touching the document.
            if (!_f15b2_)
                return;

            // The flag is cleared before anything else, so a second close after this one does
            // nothing even if the code below fails.
            _f15b2_ = false;

            if (_f1202_ == null || _f1202_._f288_ == null)
                return;

            double lineWidth = _f11e2_._f10f9_;

            // _f216f_ here and _f2171_ after the try/catch bracket the whole update. Because the
            // catch swallows exceptions, _f2171_ runs even when the update fails.
            _f1202_._f288_._f216f_();
            try
            {
                var circList = new FTCircuit._cee_<FTComponent>();
                List<FTLine> ListOfLines;
                double gotLineWidth = GetSelectedLineThickness(out circList, out ListOfLines);
                // The user is asked only when something is selected and its common width differs
                // from the new one. A mixed selection reports -1, so it normally counts as
                // different.
                if( circList.Count + ListOfLines.Count > 0 && !FTCompare._f2c54_(lineWidth, gotLineWidth))
                {
                    // No and Cancel both leave the selected objects unchanged, but the new width
                    // stays in _f11e2_ for later drawing.
                    DialogResult res = System.Windows.Forms.MessageBox.Show(TransProg("~QuestionAssignPropertiesToSelectedObjects"), "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // _f21d5_(true) is called before any property changes, and _f220a_ with
                        // the action key follows after them.
                        _f1202_._f288_._f21d5_(true);

                        foreach (var comp in circList)
                        {
                            if (comp._f26c6_ == ObjectType._e138_ ||
                            comp._f26c6_ == ObjectType._e135_ ||
                            comp._f26c6_ == ObjectType._e137_ ||
                            comp._f26c6_ == ObjectType._e136_)
                            {
                                var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                                // For the four line-like types, only element 0 of layer 0 is
                                // changed, which matches what GetSelectedLineThickness reads.
                                in_graph[0].thickness = lineWidth;
                            }
                            else if (comp._f26c6_ == ObjectType._e13a_)
                            {
                                var symbols_graph = comp.GraphProps.Layers[0]._f28a7_;
                                // _e13a_ components get the width on every element of layer 0.
                                // Other component types are left untouched.
                                for (var i = 0; i < symbols_graph.Length; i++) symbols_graph[i].thickness = lineWidth;
                            }
                        }

                        foreach (var l in ListOfLines) l.GraphProps.thickness = lineWidth;

                        _f1202_._f288_._f220a_("~ActionEditProperties", true);
                        _f1202_._f288_._f20a1_();
                        _f1202_._f288_.SetChangedFlag();
                    }
                }
            }
            catch { }

            // Runs after both the success path and any swallowed exception. The invalidate then
            // repaints the button with the new width.
            _f1202_._f288_._f2171_();
            toolStripPenWidth.Invalidate();
            _f121a_();
        }
        /// <summary>
        /// Works like GetSelectedLineThickness but for the line style. STY_NO_VALUE serves both as
        /// "not yet set" and as the result for a mixed or empty selection.
        /// </summary>
        LineStyle GetSelectedLineStyle(out FTCircuit._cee_<FTComponent> sel_comps, out List<FTLine> sel_lines)
        {
            try
            {
                LineStyle LineStyle = LineStyle.STY_NO_VALUE;

                sel_lines = _f1202_._f288_._f24c7_(-1);

                sel_comps = _f1202_._f288_._f24ca_(-1);
                if (sel_comps.Count > 0)
                {
                    foreach (var comp in sel_comps)
                        if (comp._f26c6_ == ObjectType._e138_ ||
                            comp._f26c6_ == ObjectType._e135_ ||
                            comp._f26c6_ == ObjectType._e137_ ||
                            comp._f26c6_ == ObjectType._e136_)
                        {
                            var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                            // An element whose stored style is STY_NO_VALUE counts as unset, so
                            // the next element's style takes its place instead of causing a
                            // mismatch.
                            if (LineStyle == LineStyle.STY_NO_VALUE) LineStyle = in_graph[0].style;
                            else if (LineStyle != in_graph[0].style) return LineStyle.STY_NO_VALUE;
                        }
                }
                if (sel_lines.Count > 0)
                {
                    foreach (var l in sel_lines)
                        if (LineStyle == LineStyle.STY_NO_VALUE) LineStyle = l.GraphProps.style;
                        else if (LineStyle != l.GraphProps.style) return LineStyle.STY_NO_VALUE;
                }


                return LineStyle;
            }
            catch { }


            sel_comps = new FTCircuit._cee_<FTComponent>();
            sel_lines = new List<FTLine>();

            return LineStyle.STY_NO_VALUE;
        }
        private void toolStripPenStyle_Paint(object sender, PaintEventArgs e)
        {
            int left = 4;
            int x0 = toolStripPenStyle.Height / 2;
            int x1 = toolStripPenStyle.Width - 16;
            int y0 = toolStripPenStyle.Height / 2;

            left = toolStripPenStyle.ContentRectangle.X + 2;
            x1 = toolStripPenStyle.ContentRectangle.Width + toolStripPenStyle.ContentRectangle.X - 4;

            var color = Color.FromKnownColor(KnownColor.MenuText);

            // Draws a 1-unit pen through the _f25d7_ overload that takes dpi_scale and the current
            // style _f10fa_, so the button shows how the dash pattern will look.
            Pen pen = _f25d7_(1.0, color, dpi_scale, _f11e2_._f10fa_);
            e.Graphics.DrawLine(pen, left, x0, x1, y0);

        }

        private void toolStripPenStyle_DropDown_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    var item = (ToolStripMenuItem)sender;

                    // x0 holds the item height, and the line is drawn at half of it with 4 scaled
                    // pixels of margin at each end.
                    var x0 = item.Height;
                    var x1 = item.Width;

                    // The style is chosen by comparing the sender with the four items _f173d_ to
                    // _f1740_. An item that matches none of them is previewed as STY_STDLINE.
                    LineStyle LineStyle = LineStyle.STY_STDLINE;
                    if (sender == _f173d_) LineStyle = LineStyle.STY_STDLINE;
                    if (sender == _f173e_) LineStyle = LineStyle.STY_DASH;
                    if (sender == _f173f_) LineStyle = LineStyle.STY_DOT;
                    if (sender == _f1740_) LineStyle = LineStyle.STY_DASHDOT;

                    Color color = Color.FromKnownColor(item.Selected ? KnownColor.HighlightText : KnownColor.MenuText);

                    Pen pen = _f25d7_(1d, color, dpi_scale, LineStyle);

                    e.Graphics.DrawLine(pen, (int)(4 * dpi_scale), x0 / 2, x1 - (int)(4 * dpi_scale), x0 / 2);
                }
            }
            catch { }
        }

        private void toolStripPenStyle_DropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Uses the same item-to-style mapping as the drop-down paint handler. A clicked
                // item that matches none of the four still sets STY_STDLINE and raises _f15b2_.
                LineStyle LineStyle = LineStyle.STY_STDLINE;
                if (e.ClickedItem == _f173d_) LineStyle = LineStyle.STY_STDLINE;
                if (e.ClickedItem == _f173e_) LineStyle = LineStyle.STY_DASH;
                if (e.ClickedItem == _f173f_) LineStyle = LineStyle.STY_DOT;
                if (e.ClickedItem == _f1740_) LineStyle = LineStyle.STY_DASHDOT;

                _f11e2_._f10fa_ = LineStyle;
                _f15b2_ = true;
            }
            catch { }
        }

        private void ToolStripPenStyle_DropDownClosed(object sender, System.EventArgs e)
        {
            if (!_f15b2_)
                return;

            _f15b2_ = false;

            if (_f1202_ == null || _f1202_._f288_ == null)
                return;

            // Captured before the question box opens, so the value written is the one picked in
            // this drop-down.
            LineStyle LineStyle = _f11e2_._f10fa_;

            _f1202_._f288_._f216f_();
            try
            {
                var circList = new FTCircuit._cee_<FTComponent>();
                List<FTLine> ListOfLines;
                LineStyle gotLineStyle = GetSelectedLineStyle(out circList, out ListOfLines);
                // Unlike the width handler, this compares with plain enum inequality. A mixed
                // selection reports STY_NO_VALUE, which differs from any real style.
                if (circList.Count + ListOfLines.Count > 0 && LineStyle != gotLineStyle)
                {
                    DialogResult res = System.Windows.Forms.MessageBox.Show(TransProg("~QuestionAssignPropertiesToSelectedObjects"), "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        _f1202_._f288_._f21d5_(true);

                        foreach (var comp in circList)
                        {
                            if (comp._f26c6_ == ObjectType._e138_ ||
                                comp._f26c6_ == ObjectType._e135_ ||
                                comp._f26c6_ == ObjectType._e137_ ||
                                comp._f26c6_ == ObjectType._e136_)
                            {
                                comp.GraphProps.color = Color.Transparent;
                                var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                                in_graph[0].style = LineStyle;
                            }
                            else if (comp._f26c6_ == ObjectType._e13a_)
                            {
                                var symbols_graph = comp.GraphProps.Layers[0]._f28a7_;
                                // _e13a_ components get the style on every element of layer 0. The
                                // four line-like types change only element 0, matching
                                // GetSelectedLineStyle.
                                for (var i = 0; i < symbols_graph.Length; i++) symbols_graph[i].style = LineStyle;
                            }
                        }

                        foreach (var l in ListOfLines) l.GraphProps.style = LineStyle;

                        _f1202_._f288_._f220a_("~ActionEditProperties", true);
                        _f1202_._f288_._f20a1_();
                        _f1202_._f288_.SetChangedFlag();
                    }
                }
            }
            catch { }

            _f1202_._f288_._f2171_();
            toolStripPenStyle.Invalidate();
            _f121a_();
        }


        /// <summary>
        /// Returns the color shared by the selection, or Color.Transparent when it is mixed or
        /// empty. Components come from _f24cb_(-1), not the _f24ca_(-1) that the width and style
        /// readers use.
        /// </summary>
        Color GetSelectedLineColor(out FTCircuit._cee_<FTComponent> sel_comps, out List<FTLine> sel_lines)
        {
            try
            {
                Color sel_color = Color.Transparent;

                sel_lines = _f1202_._f288_._f24c7_(-1);

                sel_comps = _f1202_._f288_._f24cb_(-1);
                if (sel_comps.Count > 0)
                {
                    foreach (var comp in sel_comps)
                    {
                        // A component's color is read from one of three places, in order: element
                        // 0 of layer 0 for the four line-like types, otherwise its text box color
                        // if it has one, otherwise GraphProps.color.
                        var color = comp.GraphProps.color;

                        if (comp._f26c6_ == ObjectType._e138_ ||
                            comp._f26c6_ == ObjectType._e135_ ||
                            comp._f26c6_ == ObjectType._e137_ ||
                            comp._f26c6_ == ObjectType._e136_)
                        {
                            var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                            color = in_graph[0].color;
                        }
                        else if (comp.GraphProps.text_box != null) color = comp.GraphProps.text_box.color;

                        // sel_color starts as Transparent and is replaced by the first color while
                        // FTCompare._f2fe4_ holds for it. After that, every color must match under
                        // _f2fe3_.
                        if (FTCompare._f2fe4_(sel_color)) sel_color = color;
                        else if (!FTCompare._f2fe3_(color, sel_color)) return Color.Transparent;
                    }
                }

                if (sel_lines.Count > 0)
                {
                    foreach (var l in sel_lines)
                        if (FTCompare._f2fe4_(sel_color)) sel_color = l.GraphProps.color;
                        else if (!FTCompare._f2fe3_(l.GraphProps.color, sel_color)) return Color.Transparent;
                }

                return sel_color;
            }
            catch { }

            sel_comps = new FTCircuit._cee_<FTComponent>();
            sel_lines = new List<FTLine>();

            return Color.Transparent;
        }
        private void toolStripPenColor_DropDown_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownButton)
                {
                    var item = (ToolStripDropDownButton)sender;
                    // Fills the button's content rectangle, shrunk by 1 pixel on each side, with
                    // the current pen color. The using block disposes the brush after each paint.
                    using (SolidBrush sb = new SolidBrush(_f11e2_._f10fb_))
                    {
                        Rectangle colorRect = item.ContentRectangle;
                        colorRect.Inflate(-1, -1);
                        e.Graphics.FillRectangle(sb, colorRect);
                    }
                }
            }
            catch { }
        }

        private void toolStripPenColor_DropDownItem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    var item = (ToolStripMenuItem)sender;
                    // The Tag must be a boxed Color. Items with a null Tag are left to default
                    // painting, and a Tag of another type throws and is swallowed.
                    if (item.Tag != null)
                    {
                        using (SolidBrush sb = new SolidBrush((Color)item.Tag))
                        {
                            // The swatch is inset 6 scaled pixels from the left and 4 from the
                            // top, and 10 and 8 scaled pixels are taken off the width and height.
                            // That leaves a 4-pixel margin on the right and bottom.
                            var colorRect = new Rectangle((int)(6.0 * dpi_scale), (int)(4.0 * dpi_scale), item.Width - (int)(10.0 * dpi_scale), item.Height - (int)(8.0 * dpi_scale));
                            e.Graphics.FillRectangle(sb, colorRect);
                        }
                    }
                }
            }
            catch { }
        }

        private void toolStripPenColor_DropDown_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // A clicked item that is not a ToolStripMenuItem makes this cast throw. The catch
                // swallows it, and the color and flag stay as they were.
                var item = (ToolStripMenuItem)e.ClickedItem;
                if (item.Tag != null)
                {
                    Color color = (Color)item.Tag;
                    _f11e2_._f10fb_ = color;
                    _f15b2_ = true;
                }
            }
            catch { }
        }

        private void ToolStripPenColor_DropDownClosed(object sender, System.EventArgs e)
        {
            if (!_f15b2_)
                return;

            _f15b2_ = false;

            if (_f1202_ == null || _f1202_._f288_ == null)
                return;

            var color = _f11e2_._f10fb_;

            _f1202_._f288_._f216f_();
            try
            {
                var circList = new FTCircuit._cee_<FTComponent>();
                List<FTLine> ListOfLines;
                Color gotColor = GetSelectedLineColor(out circList, out ListOfLines);
                // The new color is compared with the selection's common color through _f2fe3_. A
                // mixed selection returns Transparent, which triggers the question unless the new
                // color itself compares equal to it.
                if (circList.Count + ListOfLines.Count > 0 && !FTCompare._f2fe3_(color, gotColor))
                {
                    DialogResult res = System.Windows.Forms.MessageBox.Show(TransProg("~QuestionAssignPropertiesToSelectedObjects"), "FluidSIM", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        _f1202_._f288_._f21d5_(true);

                        foreach (var comp in circList)
                        {
                            if (comp._f26c6_ == ObjectType._e138_ ||
                                comp._f26c6_ == ObjectType._e135_ ||
                                comp._f26c6_ == ObjectType._e137_ ||
                                comp._f26c6_ == ObjectType._e136_)
                            {
                                // The write-back follows the same three-way order as
                                // GetSelectedLineColor, so reading the selection again returns the
                                // new color. The component's own color is set to Transparent
                                // wherever the color is stored elsewhere.
                                comp.GraphProps.color = Color.Transparent;
                                var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                                in_graph[0].color = color;
                            }
                            else if (comp.GraphProps.text_box != null)
                            {
                                comp.GraphProps.color = Color.Transparent;
                                comp.GraphProps.text_box.color = color;
                            }
                            else comp.GraphProps.color = color;
                        }

                        // Plain lines store the color directly on their GraphProps.
                        foreach (var l in ListOfLines) l.GraphProps.color = color;

                        _f1202_._f288_._f220a_("~ActionEditProperties", true);
                        _f1202_._f288_._f20a1_();
                        _f1202_._f288_.SetChangedFlag();
                    }
                }
            }
            catch { }

            _f1202_._f288_._f2171_();
            toolStripPenColor.Invalidate();
            _f121a_();
        }


        /// <summary>
        /// Calls the shared cap-drawing routine with the constants shown for every other argument,
        /// passing dpi_scale for both scale arguments. The cap is drawn at one point in screen
        /// space.
        /// </summary>
        private void _f15c5_(Graphics e, Pen pen, Color color, PointD point, _f2e9c_ cap, bool reverse)
        {
            double dpi_scale_x = dpi_scale, dpi_scale_y = dpi_scale;

            FTComponent.ComponentGraphics._c12c_._s23_._f15c5_(e, pen, color, point, cap, 1d, 1d, 1d, 1d, dpi_scale_x, dpi_scale_y, 0d, 0d, 0d, reverse, true, 1d);
        }
        /// <summary>
        /// Returns the line cap shared by the selection, at the start when start is true (_f2675_)
        /// and at the end otherwise (_f2676_). CAP_NO_VALUE stands for both "not yet set" and
        /// "mixed".
        /// </summary>
        private _f2e9c_ _f15c6_(out FTCircuit._cee_<FTComponent> sel_comps, out List<FTLine> sel_lines, bool start)
        {
            try
            {
                _f2e9c_ lineCap = _f2e9c_.CAP_NO_VALUE;

                // sel_lines begins empty and is filled only under the FluidDrawV6 check below.
                // Without that check, callers receive no lines and only the four component types
                // are compared.
                sel_lines = new List<FTLine>();

                sel_comps = _f1202_._f288_._f24ca_(-1);
                if (sel_comps.Count > 0)
                {
                    foreach (var comp in sel_comps)
                        if (comp._f26c6_ == ObjectType._e138_ ||
                            comp._f26c6_ == ObjectType._e135_ ||
                            comp._f26c6_ == ObjectType._e137_ ||
                            comp._f26c6_ == ObjectType._e136_)
                        {
                            var in_graph = comp.GraphProps.Layers[0]._f28a7_;
                            var in_cap = start ? in_graph[0]._f2675_ : in_graph[0]._f2676_;
                            if (lineCap == _f2e9c_.CAP_NO_VALUE) lineCap = in_cap;
                            else if (lineCap != in_cap) return _f2e9c_.CAP_NO_VALUE;
                        }
                }
                if (_f2517_(_f2511_.FluidDrawV6))
                {
                    // When the check passes, selected lines are compared against the caps already
                    // gathered from components. For example, a component ending in one cap and a
                    // line ending in another returns CAP_NO_VALUE.
                    sel_lines = _f1202_._f288_._f24c7_(-1);
                    if (sel_lines.Count > 0)
                    {
                        foreach (var l in sel_lines)
                            if (lineCap == _f2e9c_.CAP_NO_VALUE) lineCap = start ? l.GraphProps._f2675_ : l.GraphProps._f2676_;
                            else if (lineCap != (start ? l.GraphProps._f2675_ : l.GraphProps._f2676_)) return _f2e9c_.CAP_NO_VALUE;
                    }
                }

                return lineCap;
            }
            catch { }


            sel_comps = new FTCircuit._cee_<FTComponent>();
            sel_lines = new List<FTLine>();

            return _f2e9c_.CAP_NO_VALUE;
        }
        private void toolStripLineCap_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (sender is ToolStripDropDownButton)
                {
                    var item = (ToolStripDropDownButton)sender;

                    // The sample line starts 46 scaled pixels into the content area, leaving room
                    // for the "~LineEnd" label drawn at the content's left edge.
                    var left = (int)(46d * dpi_scale);
                    var x0 = item.Height / 2;
                    var x1 = item.Width - 16;
                    var y0 = item.Height / 2;

                    left = left + item.ContentRectangle.X;
                    x1 = item.ContentRectangle.Width + item.ContentRectangle.X - 4;
                    var color = Color.FromKnownColor(KnownColor.MenuText);

                    Pen pen = _f25d7_(color, dpi_scale);
                    e.Graphics.DrawLine(pen, left, x0, x1, y0);
                    // The current end cap _f10ff_ is drawn at the right end of the sample line
                    // with reverse false, so the button shows the end that a new line would get.
                    _f15c5_(e.Graphics, pen, color, new PointD(x1, y0), _f11e2_._f10ff_, false);

                    SolidBrush sb = _f25d9_(color);
                    e.Graphics.DrawString(TransProg("~LineEnd"), this.Font, sb, item.ContentRectangle.X, y0 - this.Font.Height / 2);
                }
            }
            catch { }
        }
    }
}
