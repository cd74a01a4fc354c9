using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GalriVia
{
    public class LineStyleComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Sets a LineStyleComboBoxCell as the CellTemplate, so every cell the grid creates for
        /// this column paints line styles.
        /// </summary>
        public class LineStyleComboBoxColumn : DataGridViewComboBoxColumn
        {
            public LineStyleComboBoxColumn()
            {
                this.CellTemplate = new LineStyleComboBoxCell();
            }

        }

        /// <summary>
        /// The cell adds no fields, so the base clone cast to this type is a complete copy, as the
        /// grid needs when it clones the template.
        /// </summary>
        public override object Clone()
        {
            LineStyleComboBoxCell clone = (LineStyleComboBoxCell)base.Clone();
            return clone;
        }

        // The DrawItem event handler that performs the drawing of the items.
        static public void DrawComboItem(object sender, DrawItemEventArgs e)
        {
            // Compares exact runtime types, so subclasses of the editing control are skipped along
            // with any other sender.
            if (sender.GetType() != typeof(DataGridViewComboBoxEditingControl))
                return;

            Graphics g = e.Graphics;

            Brush bBackground;

            Rectangle bounds = e.Bounds;
            // The shrunken rectangle is used only for the focus frame, which sits one pixel inside
            // the white fill over the full bounds.
            bounds.Inflate(-1, -1);
            bBackground = Brushes.White;

            g.FillRectangle(bBackground, e.Bounds);

            // Determine if the item is focused.
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
            {
                Pen focusPen = new Pen(System.Drawing.Color.FromKnownColor(KnownColor.MenuHighlight));
                g.DrawRectangle(focusPen, bounds);
                focusPen.Dispose();
            }

            string myStr;
            try
            {
                // Any failure, such as e.Index of -1, leaves an empty string, which ends up drawn
                // as a plain 1-pixel solid line.
                myStr = ((ComboBox)sender).Items[e.Index].ToString();
            }
            catch
            {
                myStr = "";
            }


            // Check to see if we're drawing the comment i.e. first row
            if (myStr.StartsWith("~"))
            {
                // Centres on the combo box height rather than the item height, 2 pixels higher;
                // the caption item then returns without drawing a line.
                int textY = e.Bounds.Top + ((ComboBox)sender).Height / 2 - 2;
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                sf.LineAlignment = System.Drawing.StringAlignment.Center;

                e.Graphics.DrawString(SharedResources._f25bb_(myStr),
                    e.Font,
                    new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                            2, textY, sf);

                return;
            }

            // "Width3" gives a 6-pixel pen; "Width0", values below 0.5 and all non-width items are
            // raised to 1.
            float penWidth = (!myStr.StartsWith("Width")) ? 0 : float.Parse(myStr.Substring(5)) * 2;
            if (penWidth < 1) penWidth = 1;
            Pen pen = (penWidth == 1) ? new Pen(System.Drawing.Color.Black) : new Pen(System.Drawing.Color.Black, penWidth);

            if (myStr == "STY_DASH") pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            if (myStr == "STY_DOT") pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            if (myStr == "STY_DASHDOT") pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

            int midDiff = e.Bounds.Top - 1;

            if (myStr.StartsWith("Width"))
            {
                // The line starts at x = 28 to leave room for the label at x = 2, which shows N/6
                // rounded to two places: "Width3" shows 0.5.
                e.Graphics.DrawLine(pen, 28, midDiff + ((ComboBox)sender).Height / 2, ((ComboBox)sender).Width - 4, midDiff + ((ComboBox)sender).Height / 2);
                double widthValue = Math.Round((float.Parse(myStr.Substring(5)) / 6.0f), 2);
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                sf.LineAlignment = System.Drawing.StringAlignment.Center;

                e.Graphics.DrawString(widthValue.ToString(),
                          e.Font,
                    new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                    2, midDiff + ((ComboBox)sender).Height / 2, sf);
            }
            else
            {
                e.Graphics.DrawLine(pen, 4, midDiff + ((ComboBox)sender).Height / 2, ((ComboBox)sender).Width - 4, midDiff + ((ComboBox)sender).Height / 2);
            }
            pen.Dispose();
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Drops the error icon from the base painting; the style drawing is then layered on
            // top of what the base drew.
            paintParts &= ~DataGridViewPaintParts.ErrorIcon;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Cells 16 pixels wide or less get only the base painting; the empty catch also leaves
            // a null value or unparsable width with just the base look.
            if (cellBounds.Width > 16)
                try
                {
                    string text = value.ToString();
                    // see if we are drawing the comment i.e. first row
                    if (text.StartsWith("~"))
                    {
                        // Unlike the drop-down, the caption uses the cell style's font and fore
                        // colour, centred on the cell height.
                        int textY = cellBounds.Y + cellBounds.Height / 2;
                        System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                        sf.LineAlignment = System.Drawing.StringAlignment.Center;

                        graphics.DrawString(SharedResources._f25bb_(text),
                            cellStyle.Font,
                            new System.Drawing.SolidBrush(cellStyle.ForeColor),
                            cellBounds.X + 2, textY, sf);

                    }
                    else
                    {
                        float penWidth = (!text.StartsWith("Width")) ? 0 : float.Parse(text.Substring(5)) * 2;
                        if (penWidth < 1) penWidth = 1;
                        Pen pen = (penWidth == 1) ? new Pen(System.Drawing.Color.Black) : new Pen(System.Drawing.Color.Black, penWidth);

                        if (text == "STY_DASH") pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        if (text == "STY_DOT") pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        if (text == "STY_DASHDOT") pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;


                        int x1 = cellBounds.X + 4;
                        int y1 = cellBounds.Y + cellBounds.Height / 2;
                        // The line ends 24 pixels before the cell's right edge; width lines start
                        // 24 pixels after x1, where the N/6 label goes.
                        int x2 = cellBounds.X + cellBounds.Width - 20 - 4;
                        int y2 = cellBounds.Y + cellBounds.Height / 2;

                        if (text.StartsWith("Width"))
                        {
                            graphics.DrawLine(pen, x1 + 24, y1, x2, y2);
                            double widthValue = Math.Round((float.Parse(text.Substring(5)) / 6), 2);
                            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                            sf.LineAlignment = System.Drawing.StringAlignment.Center;

                            graphics.DrawString(widthValue.ToString(),
                                      cellStyle.Font,
                                new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                                x1, y1, sf);
                        }
                        else
                        {
                            graphics.DrawLine(pen, x1, y1, x2, y2);
                        }
                        pen.Dispose();
                    }
                }
                catch { }

        }

    }
}
