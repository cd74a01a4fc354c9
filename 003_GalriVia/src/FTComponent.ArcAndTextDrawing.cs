/*
 * Draws pies, arcs, single-line text and tab-separated tables onto a GDI+ Graphics object,
 * normalizing negative sizes and reporting GDI failures through _cc4_.Error. The text routines
 * share one pipeline: ToStringAlignment and ToLineAlignment build a StringFormat, ComputeCharScale
 * measures each character and derives a horizontal scale that fits the string into a target width,
 * and DrawChars places the characters one by one through DrawChar. DrawString and DrawTable mirror
 * the drawing with a temporary transform when the width or height is negative, and restore the
 * caller's transform afterwards. Every public drawer except DrawTable does nothing while the
 * _f101d_ flag is set. DrawTable also keeps a ref cache struct that records the sizes it last drew
 * successfully.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using GalriVia;

namespace GalriVia {
    public partial class FTComponent : _c84_, System.Collections.IEnumerable {
        public partial class _c87_ {
            public partial class _c89_ {
                public partial struct _s1f_ {
                    /// <summary>
                    /// GDI+ is given a positive rectangle, so a negative width or height is turned
                    /// into a mirrored pie: the origin moves to the other edge, the sweep reverses
                    /// and the start angle is reflected. For example x=50, width=-10, start 30 and
                    /// sweep 60 becomes x=40, width=10, start 150 and sweep -60. A failed FillPie
                    /// call is only reported, never rethrown.
                    /// </summary>
                    public static void FillPie(Graphics e, Brush brush, double x, double y, double width, double height, double startAngle, double sweepAngle) {
                        if (_f101d_) {
                            return;
                        }
                        // Only angles of 360 or more are reduced here. A negative start angle
                        // passes through unchanged unless one of the mirror branches below runs.
                        while (startAngle >= 360d) {
                            startAngle -= 360d;
                        }
                        if (width < 0d) {
                            x += width;
                            width = -width;
                            sweepAngle = -sweepAngle;
                            // Mirroring across the vertical axis maps an angle a to 180-a. For
                            // example 200 becomes -20, and the loop below wraps that to 340.
                            startAngle = 180d - startAngle;
                            while (startAngle < 0d) {
                                startAngle += 360d;
                            }
                        }
                        if (height < 0d) {
                            y += height;
                            height = -height;
                            sweepAngle = -sweepAngle;
                            // Mirroring across the horizontal axis maps an angle a to 360-a, so 30
                            // becomes 330.
                            startAngle = 360d - startAngle;
                            while (startAngle < 0d) {
                                startAngle += 360d;
                            }
                        }
                        try {
                            e.FillPie(brush, (float)x, (float)y, (float)width, (float)height, (float)startAngle, (float)sweepAngle);
                        } catch {
                            _cc4_.Error("e.FillPie");
                        }
                    }

                    /// <summary>
                    /// Uses the same negative-size normalization as FillPie, so both shapes mirror
                    /// the same way for the same arguments. A change to one should be made to the
                    /// other.
                    /// </summary>
                    public static void DrawArc(Graphics e, Pen pen, double x, double y, double width, double height, double startAngle, double sweepAngle) {
                        if (_f101d_) {
                            return;
                        }
                        while (startAngle >= 360d) {
                            startAngle -= 360d;
                        }
                        if (width < 0d) {
                            x += width;
                            width = -width;
                            sweepAngle = -sweepAngle;
                            startAngle = 180d - startAngle;
                            while (startAngle < 0d) {
                                startAngle += 360d;
                            }
                        }
                        if (height < 0d) {
                            y += height;
                            height = -height;
                            sweepAngle = -sweepAngle;
                            startAngle = 360d - startAngle;
                            while (startAngle < 0d) {
                                startAngle += 360d;
                            }
                        }
                        try {
                            e.DrawArc(pen, (float)x, (float)y, (float)width, (float)height, (float)startAngle, (float)sweepAngle);
                        } catch {
                            _cc4_.Error("e.DrawArc");
                        }
                    }

                    /// <summary>
                    /// Maps the horizontal alignment to GDI+ values: Left gives Near and Right
                    /// gives Far. Every other value, including Center, gives Center.
                    /// </summary>
                    private static StringAlignment ToStringAlignment(_c87_._f13ee_ alignHoriz) {
                        if (alignHoriz == _c87_._f13ee_.Left) {
                            return StringAlignment.Near;
                        }
                        if (alignHoriz == _c87_._f13ee_.Right) {
                            return StringAlignment.Far;
                        }
                        return StringAlignment.Center;
                    }

                    /// <summary>
                    /// Maps the vertical alignment the same way: Top gives Near, Bottom gives Far,
                    /// and anything else gives Center.
                    /// </summary>
                    private static StringAlignment ToLineAlignment(_c87_._f13ef_ alignVert) {
                        if (alignVert == _c87_._f13ef_.Top) {
                            return StringAlignment.Near;
                        }
                        if (alignVert == _c87_._f13ef_.Bottom) {
                            return StringAlignment.Far;
                        }
                        return StringAlignment.Center;
                    }

                    /// <summary>
                    /// Returns the factor by which each character's advance must be multiplied so
                    /// that the string spans |w|. It also fills charWidths with per-character
                    /// advances for DrawChars. Each character is measured as a run of ten copies
                    /// and divided by ten, which spreads the fixed padding MeasureString adds over
                    /// ten glyphs. The anchored edge character is measured on its own instead.
                    /// </summary>
                    private static double ComputeCharScale(Graphics e, double w, _c87_._f13ee_ alignHoriz, string text, Font drawFont, StringFormat stringFormat, SizeF layoutSize, double direction, out double[] charWidths) {
                        int length = text.Length;
                        double total = 0d;
                        double edge = 0d;
                        charWidths = new double[length];
                        int first = 0;
                        int last = length - 1;
                        // The range leaves out the character that sits on the anchor. Left
                        // measures indexes 0..length-2 and Right measures 1..length-1, because
                        // that character is measured alone below. Center measures every index.
                        if (alignHoriz == _c87_._f13ee_.Right) {
                            first++;
                            last++;
                        } else if (alignHoriz == _c87_._f13ee_.Center) {
                            last++;
                        }
                        for (int i = first; i < last; i++) {
                            SizeF sampleSize = e.MeasureString(new string(text[i], 10), drawFont, layoutSize, stringFormat);
                            total += sampleSize.Width / 10f;
                            charWidths[i] = sampleSize.Width / 10f;
                        }
                        try {
                            if (alignHoriz == _c87_._f13ee_.Left) {
                                // For left alignment the last character's full single measurement,
                                // padding included, becomes both its charWidths entry and the
                                // fixed edge.
                                SizeF lastSize = e.MeasureString(text.Substring(length - 1, 1), drawFont, layoutSize, stringFormat);
                                edge = charWidths[length - 1] = lastSize.Width;
                            } else if (alignHoriz == _c87_._f13ee_.Right) {
                                SizeF firstSize = e.MeasureString(text.Substring(0, 1), drawFont, layoutSize, stringFormat);
                                edge = charWidths[0] = firstSize.Width;
                            } else {
                                double firstWidth = e.MeasureString(text.Substring(0, 1), drawFont, layoutSize, stringFormat).Width;
                                double lastWidth = e.MeasureString(text.Substring(length - 1, 1), drawFont, layoutSize, stringFormat).Width;
                                // For centered text DrawChars spaces centres apart, so half of the
                                // first and half of the last advance fall outside the span. They
                                // are removed from the total, and the average of their
                                // single-character widths becomes the edge.
                                total -= (charWidths[0] + charWidths[length - 1]) / 2d;
                                edge = (firstWidth + lastWidth) / 2d;
                            }
                        } catch {
                            // A measuring failure, such as the Substring calls on an empty string,
                            // leaves the edge at 0 rather than aborting.
                            edge = 0d;
                        }
                        total += edge;
                        // Since edge was just added, measured is the sum of the loop-measured
                        // advances only. Example, left-aligned "abc" with w=30 and direction 1: a
                        // and b measure 8 each, so measured is 16, and c alone measures 10. The
                        // result is (30-10)/16 = 1.25.
                        double measured = total - edge;
                        // When the loop summed nothing, as with a one-character left or right
                        // aligned string, measured is 0. The _cc1_._f1855_ test decides whether
                        // the direction magnitude is returned instead of dividing.
                        if (_cc1_._f1855_(measured)) {
                            return Math.Abs(direction);
                        }
                        // The result is divided by |direction| because the caller's transform
                        // already scales horizontally by that amount. Without this, the spacing
                        // would be applied twice.
                        return (Math.Abs(w) - edge) / measured / Math.Abs(direction);
                    }

                    /// <summary>
                    /// When _c5b_._f1020_ is set, the character goes to that object together with
                    /// the current transform, and nothing is painted on the Graphics.
                    /// </summary>
                    private static void DrawChar(Graphics e, SolidBrush brush, string chr, Font drawFont, double x, double y, StringFormat stringFormat) {
                        if (_c5b_._f1020_ != null) {
                            _c5b_._f1020_.AddText(chr, drawFont, brush, (float)x, (float)y, stringFormat, e.Transform);
                        } else {
                            e.DrawString(chr, drawFont, brush, (float)x, (float)y, stringFormat);
                        }
                    }

                    /// <summary>
                    /// Positions each character from charWidths times scale, starting at x1. The
                    /// StringFormat alignment anchors each glyph at that point. The w parameter is
                    /// not read here. Any exception ends the drawing silently, so a bad width array
                    /// leaves the text partly drawn.
                    /// </summary>
                    private static void DrawChars(Graphics e, SolidBrush brush, double x1, double y1, double w, _c87_._f13ee_ alignHoriz, string text, Font drawFont, StringFormat stringFormat, double[] charWidths, double scale) {
                        try {
                            // Fonts below 0.1 in size are skipped entirely.
                            if (drawFont.Size < 0.1) {
                                return;
                            }
                            int length = text.Length;
                            double x = x1;
                            if (alignHoriz == _c87_._f13ee_.Left) {
                                for (int i = 0; i < length; i++) {
                                    DrawChar(e, brush, text.Substring(i, 1), drawFont, x, y1, stringFormat);
                                    x += charWidths[i] * scale;
                                }
                            } else if (alignHoriz == _c87_._f13ee_.Right) {
                                // For right alignment x1 is the right edge. Characters are drawn
                                // from last to first, and each glyph's right edge is anchored at x
                                // before x steps left.
                                for (int i = length - 1; i >= 0; i--) {
                                    DrawChar(e, brush, text.Substring(i, 1), drawFont, x, y1, stringFormat);
                                    x -= charWidths[i] * scale;
                                }
                            } else {
                                double total = charWidths[0];
                                for (int i = 1; i < length; i++) {
                                    total += charWidths[i];
                                }
                                // The first character's centre is placed half the scaled total
                                // left of x1, plus half its own width. Example: widths 10, 20, 10,
                                // scale 1 and x1=100 give a total of 40, so x starts at
                                // 100-(20-5)=85. The next centres are 85+15=100 and 100+15=115.
                                x -= Math.Abs(total * scale) / 2d - charWidths[0] / 2d * scale;
                                for (int i = 0; i < length; i++) {
                                    DrawChar(e, brush, text.Substring(i, 1), drawFont, x, y1, stringFormat);
                                    if (i < length - 1) {
                                        // Adjacent centres are half of each neighbour's advance
                                        // apart.
                                        x += (charWidths[i] + charWidths[i + 1]) / 2d * scale;
                                    }
                                }
                            }
                        } catch {
                        }
                    }

                    /// <summary>
                    /// Draws text at (x1,y1) in a w by h area. With is_boxtext set it wraps and
                    /// shrinks the text into the rectangle. Otherwise it stretches a single line
                    /// character by character to width w. A negative height means the text is drawn
                    /// upside down about y1. Nothing is drawn when text is null, or when height, w
                    /// or h compares equal to zero under _cc1_._f1854_.
                    /// </summary>
                    public static void DrawString(Graphics e, Matrix myMatrix, SolidBrush brush, double x1, double y1, double w, double h, string font_name, double height, _c87_._f13ee_ alignHoriz, _c87_._f13ef_ alignVert, FontStyle attribs, string text, bool is_boxtext, bool ldots) {
                        if (_f101d_) {
                            return;
                        }
                        if (_cc1_._f1854_(height, 0f) || _cc1_._f1854_(w, 0f) || _cc1_._f1854_(h, 0f)) {
                            return;
                        }
                        if (text == null) {
                            return;
                        }
                        float flip = 1f;
                        if (height < 0d) {
                            height = -height;
                            flip = -1f;
                        }
                        try {
                            Font font = _c5b_._f1070_(e, font_name, height, attribs);
                            StringFormat format = new StringFormat();
                            format.Alignment = ToStringAlignment(alignHoriz);
                            format.LineAlignment = ToLineAlignment(alignVert);
                            if (is_boxtext) {
                                double fontSize = font.Size;
                                // The layout size is ten times the box, so MeasureString reports
                                // the text's natural extent rather than one clipped to the box.
                                // The fit is then checked against w and h.
                                SizeF layout = new SizeF((float)Math.Abs(w) * 10f, (float)Math.Abs(h) * 10f);
                                while (true) {
                                    SizeF measured = e.MeasureString(text, font, layout, format);
                                    // Without ldots the font shrinks in 0.5 steps until the text
                                    // fits both dimensions or the size reaches 0.5.
                                    if (!ldots) {
                                        if (!(measured.Width > w) && !(measured.Height > h) || font.Size <= 0.5) {
                                            break;
                                        }
                                        fontSize -= 0.5;
                                        font = _c5b_._f1070_(e, font_name, fontSize, attribs);
                                    } else if (measured.Height > h) {
                                        if (font.Size <= 0.5) {
                                            break;
                                        }
                                        fontSize -= 0.5;
                                        font = _c5b_._f1070_(e, font_name, fontSize, attribs);
                                    } else {
                                        if (text.Length < 4 || !(measured.Width > w)) {
                                            break;
                                        }
                                        // This drops four characters and appends three dots, so
                                        // each pass shortens the text by one. "Hello World"
                                        // becomes "Hello W...", then "Hello ...". The loop stops
                                        // once fewer than four characters remain or the width
                                        // fits.
                                        text = text.Remove(text.Length - 4) + "...";
                                    }
                                }
                                e.DrawString(text, font, brush, new Rectangle((int)x1, (int)y1, (int)w, (int)h), format);
                            } else {
                                // Trailing spaces are measured so that spaces at the end of the
                                // string take part in the width fit.
                                format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                                SizeF layout = new SizeF((float)Math.Abs(w) * 10f, (float)Math.Abs(h) * 10f);
                                SizeF textSize = e.MeasureString(text, font);
                                GraphicsState state = null;
                                bool ownMatrix = false;
                                // The sign is -1 when w is negative, which mirrors the text
                                // horizontally. The _c5b_._f102b_ factor, when it is not 1, adds a
                                // global horizontal scale on top.
                                double scaleX = Math.Sign(w / textSize.Width);
                                if (!_cc1_._f1854_(_c5b_._f102b_, 1f)) {
                                    scaleX *= _c5b_._f102b_;
                                }
                                if (!_cc1_._f1854_(scaleX, 1f) || !_cc1_._f1854_(flip, 1f)) {
                                    Matrix matrix;
                                    // With no caller matrix a fresh one is built, and the Graphics
                                    // state is saved for restoring. A caller matrix is cloned so
                                    // the caller's object is left unchanged.
                                    if (myMatrix == null) {
                                        matrix = new Matrix();
                                        ownMatrix = true;
                                    } else {
                                        matrix = myMatrix.Clone();
                                    }
                                    // The translate, scale and translate-back steps are all
                                    // prepended, so the scaling and flip happen about (x1,y1)
                                    // before the caller's transform applies.
                                    matrix.Translate((float)x1, (float)y1, MatrixOrder.Prepend);
                                    matrix.Scale((float)scaleX, flip, MatrixOrder.Prepend);
                                    matrix.Translate((float)(-x1), (float)(-y1), MatrixOrder.Prepend);
                                    if (ownMatrix) {
                                        state = e.Save();
                                    }
                                    e.Transform = matrix;
                                }
                                try {
                                    double[] charWidths;
                                    double scale = ComputeCharScale(e, w, alignHoriz, text, font, format, layout, scaleX, out charWidths);
                                    // When _c5b_._f102b_ is not 1, a fixed spacing factor of 0.9
                                    // is used instead of the fitted scale.
                                    if (!_cc1_._f1854_(_c5b_._f102b_, 1f)) {
                                        DrawChars(e, brush, x1, y1, w, alignHoriz, text, font, format, charWidths, 0.9);
                                    } else {
                                        DrawChars(e, brush, x1, y1, w, alignHoriz, text, font, format, charWidths, scale);
                                    }
                                } finally {
                                    // The saved state is restored when a fresh matrix was used.
                                    // Otherwise the caller's matrix is reassigned, which also
                                    // undoes the cloned transform.
                                    if (state != null) {
                                        e.Restore(state);
                                    } else if (myMatrix != null) {
                                        e.Transform = myMatrix;
                                    }
                                }
                            }
                        } catch {
                            _cc4_.Error("e.DrawString");
                        }
                    }

                    /// <summary>
                    /// Draws text as a table: each entry of text is a row, and tab characters split
                    /// cells. Columns get widths in proportion to their widest natural cell, and
                    /// every cell is fitted with ComputeCharScale. Optional header fill, grid
                    /// lines, word wrap, cell offsets and stretching are supported. draw_cache
                    /// records the table size, the per-cell widths and scales, and the w, h and
                    /// height of the last successful draw.
                    /// </summary>
                    public static void DrawTable(Graphics e, Matrix myMatrix, SolidBrush brush, double x1, double y1, double w, double h, string font_name, double height, _c87_._f13ee_ alignHoriz, _c87_._f13ef_ alignVert, FontStyle attribs, string[] text, ref _c87_._c88_._s1e_ draw_cache, bool do_stretch, bool ldots, bool do_wrap, double offsetX, double offsetY, Color gridColor, Color headerColor) {
                        if (text == null || text.Length < 1) {
                            return;
                        }
                        if (_cc1_._f1854_(height, 0f) || _cc1_._f1854_(w, 0f) || _cc1_._f1854_(h, 0f)) {
                            return;
                        }
                        // Wrapping works on the text before the negative-height flip is handled,
                        // so it measures with the absolute height. Any failure keeps the original
                        // rows.
                        if (do_wrap) {
                            try {
                                Font wrapFont = _c5b_._f1070_(e, font_name, Math.Abs(height), attribs);
                                List<string> lines = new List<string>();
                                foreach (string line in text) {
                                    if (e.MeasureString(line, wrapFont).Width < Math.Abs(w)) {
                                        lines.Add(line);
                                    } else {
                                        string rest = line;
                                        // Characters are moved from rest into current until
                                        // current reaches |w| or rest runs out. If a space was
                                        // seen, the line is cut at the last space and the text
                                        // after it returns to rest.
                                        while (rest.Length > 0) {
                                            string current = rest.Substring(0, 1);
                                            rest = rest.Substring(1);
                                            int lastSpace = -1;
                                            int count = 0;
                                            while (true) {
                                                if (e.MeasureString(current, wrapFont).Width >= Math.Abs(w) || rest.Length < 1) {
                                                    // lastSpace is the space's index in current, since
                                                    // current starts with one character at index 0 and
                                                    // count counts the characters appended after it. A
                                                    // space at index 0 never sets lastSpace, so it never
                                                    // causes a break.
                                                    if (lastSpace > 0 && rest.Length > 0) {
                                                        rest = current.Substring(lastSpace + 1) + rest;
                                                        current = current.Substring(0, lastSpace);
                                                    }
                                                    lines.Add(current);
                                                    break;
                                                }
                                                string next = rest.Substring(0, 1);
                                                current += next;
                                                rest = rest.Substring(1);
                                                count++;
                                                if (next == " ") {
                                                    lastSpace = count;
                                                }
                                            }
                                        }
                                    }
                                }
                                text = lines.ToArray();
                            } catch {
                            }
                        }
                        float flip = 1f;
                        if (height < 0d) {
                            height = -height;
                            flip = -1f;
                        }
                        // The cache stays valid only if it was valid before and w, h and the
                        // absolute height are unchanged. Otherwise the cached _f1422_ object is
                        // disposed and cleared.
                        draw_cache._f1146_ = draw_cache._f1146_ && draw_cache.w == w && draw_cache.h == h && draw_cache.height == height;
                        if (!draw_cache._f1146_ && draw_cache._f1422_ != null) {
                            draw_cache._f1422_.Dispose();
                            draw_cache._f1422_ = null;
                        }
                        // The valid flag stays false during drawing and is set again only after a
                        // draw completes without exception.
                        draw_cache._f1146_ = false;
                        try {
                            StringFormat format = new StringFormat();
                            format.Alignment = ToStringAlignment(alignHoriz);
                            int rows = text.Length;
                            // Vertical alignment is applied through the format only for a single
                            // row. With several rows each row is placed at its own top.
                            if (rows == 1) {
                                format.LineAlignment = ToLineAlignment(alignVert);
                            }
                            int columns = 0;
                            List<string[]> cells = new List<string[]>(rows);
                            for (int row = 0; row < rows; row++) {
                                string[] rowCells;
                                // A null row becomes one empty cell. The column count is the
                                // largest cell count of any row, so shorter rows leave their later
                                // columns blank.
                                if (text[row] == null) {
                                    rowCells = new string[] { "" };
                                } else {
                                    rowCells = text[row].Split('\t');
                                }
                                cells.Add(rowCells);
                                if (rowCells.Length > columns) {
                                    columns = rowCells.Length;
                                }
                            }
                            float[] colWidths = new float[columns];
                            format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
                            SizeF layout = new SizeF((float)Math.Abs(w) * 10f, (float)Math.Abs(h) * 10f);
                            Font font = _c5b_._f1070_(e, font_name, height, attribs);
                            // Each column's width is the widest natural width of its cells.
                            // tableSize sums only these widths, and its height stays 0.
                            for (int row = 0; row < rows; row++) {
                                string[] rowCells = cells[row];
                                for (int col = 0; col < rowCells.Length; col++) {
                                    SizeF cellSize = e.MeasureString(rowCells[col], font);
                                    if (cellSize.Width > colWidths[col]) {
                                        colWidths[col] = cellSize.Width;
                                    }
                                }
                            }
                            SizeF tableSize = default(SizeF);
                            for (int col = 0; col < columns; col++) {
                                tableSize.Width += colWidths[col];
                            }
                            draw_cache._f1182_ = tableSize;
                            GraphicsState state = null;
                            bool ownMatrix = false;
                            // A negative w mirrors the table horizontally, and a negative height
                            // flips it vertically. The transform handling works as in DrawString.
                            double scaleX = Math.Sign(w / tableSize.Width);
                            if (!_cc1_._f1854_(scaleX, 1f) || !_cc1_._f1854_(flip, 1f)) {
                                Matrix matrix;
                                if (myMatrix == null) {
                                    matrix = new Matrix();
                                    ownMatrix = true;
                                } else {
                                    matrix = myMatrix.Clone();
                                }
                                matrix.Translate((float)x1, (float)y1, MatrixOrder.Prepend);
                                matrix.Scale((float)scaleX, flip, MatrixOrder.Prepend);
                                matrix.Translate((float)(-x1), (float)(-y1), MatrixOrder.Prepend);
                                if (ownMatrix) {
                                    state = e.Save();
                                }
                                e.Transform = matrix;
                            }
                            try {
                                // The header band fills the first row, but only when the colour is
                                // not transparent per _cc1_._f1857_ and the row height is below
                                // four times the font height.
                                if (!_cc1_._f1857_(headerColor, Color.Transparent) && Math.Abs(h / rows) < height * 4d) {
                                    SolidBrush headerBrush = _c5b_._f1078_(headerColor);
                                    FillRectangle(e, headerBrush, (float)x1, (float)y1, (float)Math.Abs(w), (float)Math.Abs(h / rows));
                                }
                                if (!_cc1_._f1857_(gridColor, Color.Transparent)) {
                                    Pen gridPen = _c5b_._f1075_(gridColor);
                                    // Horizontal lines are drawn between rows only, at every
                                    // h/rows step from y1, and run down or up according to the
                                    // flip.
                                    double lineY = y1 + flip * (h / rows);
                                    for (int row = 1; row < rows; row++) {
                                        DrawLine(e, gridPen, (double)(float)x1, (double)(float)lineY, (double)(float)(x1 + Math.Abs(w)), (double)(float)lineY);
                                        lineY += flip * (h / rows);
                                    }
                                    // Vertical lines sit at the cumulative share of each column.
                                    // With column widths 30 and 70 and w=200, the single line is
                                    // at x1+60.
                                    double lineX = x1 + colWidths[0] / tableSize.Width * Math.Abs(w);
                                    for (int col = 1; col < columns; col++) {
                                        DrawLine(e, gridPen, (double)(float)lineX, (double)(float)y1, (double)(float)lineX, (double)(float)(y1 + Math.Abs(h)));
                                        lineX += colWidths[col] / tableSize.Width * Math.Abs(w);
                                    }
                                }
                                // Offsets are given in units of half the size of "Wg" in the
                                // current font, so 1 moves the text by half that text's width or
                                // height.
                                if (!_cc1_._f1855_(offsetX) || !_cc1_._f1855_(offsetY)) {
                                    SizeF charSize = e.MeasureString("Wg", font);
                                    offsetX *= charSize.Width / 2f;
                                    offsetY *= charSize.Height / 2f;
                                }
                                double colX = 0d;
                                for (int col = 0; col < columns; col++) {
                                    // The column's share of w keeps w's sign. ComputeCharScale
                                    // takes the sign from the scaleX direction it is passed.
                                    double colWidth = colWidths[col] / tableSize.Width * w;
                                    double[][] widths = new double[rows][];
                                    double[] scales = new double[rows];
                                    for (int row = 0; row < rows; row++) {
                                        if (cells[row].Length > col && cells[row][col].Length > 0) {
                                            double[] charWidths;
                                            scales[row] = ComputeCharScale(e, colWidth, alignHoriz, cells[row][col], font, format, layout, scaleX, out charWidths);
                                            // Without do_stretch, scales above 1 are clamped, so
                                            // short cells keep their natural spacing and only long
                                            // cells are compressed.
                                            if (!do_stretch && scales[row] > 1d) {
                                                scales[row] = 1d;
                                            }
                                            widths[row] = charWidths;
                                        }
                                    }
                                    // Both cache fields are overwritten for each column, so after
                                    // the loop they hold the arrays of the last column only.
                                    draw_cache._f1421_ = widths;
                                    draw_cache.scale = scales;
                                    double y = y1;
                                    if (rows == 1) {
                                        if (alignVert == _c87_._f13ef_.Bottom) {
                                            y += flip * h;
                                        } else if (alignVert == _c87_._f13ef_.Center) {
                                            y += flip * h / 2d;
                                        }
                                    }
                                    // The anchor within the column follows the alignment: left
                                    // edge, centre or right edge, which matches how DrawChars
                                    // expects x.
                                    double x = x1 + colX;
                                    if (alignHoriz == _c87_._f13ee_.Right) {
                                        x += Math.Abs(colWidth);
                                    } else if (alignHoriz == _c87_._f13ee_.Center) {
                                        x += Math.Abs(colWidth) / 2d;
                                    }
                                    for (int row = 0; row < rows; row++) {
                                        if (cells[row].Length > col && cells[row][col].Length > 0) {
                                            double textWidth = widths[row][0];
                                            for (int k = 1; k < cells[row][col].Length; k++) {
                                                textWidth += widths[row][k];
                                            }
                                            // The width passed is the scaled sum of the cell's
                                            // per-character advances. Empty cells are skipped but
                                            // still advance y by one row.
                                            DrawChars(e, brush, x + offsetX, y + offsetY, textWidth * scales[row], alignHoriz, cells[row][col], font, format, widths[row], scales[row]);
                                        }
                                        y += flip * (h / rows);
                                    }
                                    colX += Math.Abs(colWidth);
                                }
                            } finally {
                                if (state != null) {
                                    e.Restore(state);
                                } else if (myMatrix != null) {
                                    e.Transform = myMatrix;
                                }
                            }
                            draw_cache._f1146_ = true;
                            draw_cache.w = w;
                            draw_cache.h = h;
                            draw_cache.height = height;
                        } catch {
                            _cc4_.Error("e.DrawString");
                        }
                    }

                    /// <summary>
                    /// Draws one string at a point with the requested alignment, without fitting,
                    /// scaling or transforms. Failures are ignored without being reported.
                    /// </summary>
                    public static void DrawString(Graphics e, Brush brush, double x, double y, string font_name, double height, _c87_._f13ee_ alignHoriz, _c87_._f13ef_ alignVert, FontStyle attribs, string text) {
                        if (_f101d_) {
                            return;
                        }
                        try {
                            Font font = _c5b_._f1070_(e, font_name, height, attribs);
                            StringFormat format = new StringFormat();
                            format.Alignment = ToStringAlignment(alignHoriz);
                            format.LineAlignment = ToLineAlignment(alignVert);
                            e.DrawString(text, font, brush, (float)x, (float)y, format);
                        } catch {
                        }
                    }
                }
            }
        }
    }
}
