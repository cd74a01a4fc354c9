/*
 * Draws a DataGridView combo box cell whose items are either hexadecimal ARGB color strings, shown
 * as filled swatches, or strings starting with "~", shown as text after passing through
 * SharedResources._f25bb_. Paint draws the closed cell and DrawItems draws the open list, and both
 * apply the same two-way rule to the item string. DrawItems is static and runs only when attached
 * to the editing control's DrawItem event, which WinForms raises only in an owner-draw mode.
 * ColorfulComboBoxColumn makes this cell its template.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
  public class ColorfulComboBox : DataGridViewComboBoxCell
  {
    /// <summary>
    /// DataGridView makes row cells by cloning the template; this class adds no fields, so the base
    /// copy is complete and the cast only checks the type.
    /// </summary>
    public override object Clone()
    {
      ColorfulComboBox cell = (ColorfulComboBox)base.Clone();
      return cell;
    }


    /// <summary>
    /// DrawItem event handler for our ColorfulComboBox. 
    /// </summary>
    public static void DrawItems(object sender, DrawItemEventArgs e)
    {

      //Don't process anything thats not a combobox
      if (sender.GetType() != typeof(DataGridViewComboBoxEditingControl))
        return;

      Graphics graphics = e.Graphics;
      Brush backgroundBrush;
      Rectangle rect = e.Bounds;
      rect.Inflate(-1, -1);
      backgroundBrush = Brushes.White;

      // The white fill over the full bounds clears earlier drawing, so it has to come before the
      // focus outline and the item.
      graphics.FillRectangle(backgroundBrush, e.Bounds);

      string selected_item;
      if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
      {
        Pen pen = new Pen(Color.FromKnownColor(KnownColor.MenuHighlight));
        graphics.DrawRectangle(pen, rect);
        pen.Dispose();
      }

      // get the item at the current drawing position.
      try
      {
        // A negative index (no item) or an out-of-range one leaves nothing to draw past the
        // background.
        selected_item = ((ComboBox)sender).Items[e.Index].ToString();
      }
      catch
      {
        return;
      }
      // if item starts with "~" then draw it as a string
      if (selected_item.StartsWith("~"))
      {
        int drawY;
        // The centre line uses the control height, not the item height: an item at Y = 20 in a 21
        // px control gives 20 + 10 - 2 = 28.
        drawY = (e.Bounds.Y) + (((ComboBox)sender).Height / 2) - 2;
        StringFormat drawFormat = new StringFormat();
        drawFormat.LineAlignment = StringAlignment.Center;
        e.Graphics.DrawString(SharedResources._f25bb_(selected_item), e.Font, new System.Drawing.SolidBrush(Color.Black),
                              new PointF(2, drawY), drawFormat);
        return;
      }
      // else draw it as a rectangle with the appropriate color.
      System.Drawing.SolidBrush rectBrush = new SolidBrush(System.Drawing.Color.FromArgb(int.Parse(selected_item,
                                                              System.Globalization.NumberStyles.HexNumber)));
      int newY;
      newY = e.Bounds.Top - 1;
      // An item "FFFF0000" parses to 0xFFFF0000 as an int, which FromArgb reads as opaque red; the
      // swatch starts 4 px in and 2 px below the item top, and is 9 px shorter than the control.
      e.Graphics.FillRectangle(rectBrush, 4, newY + (3), ((ComboBox)sender).Width - (4), ((ComboBox)sender).Height - (9));
      rectBrush.Dispose();
    }

    protected override void Paint(Graphics graphics,
        Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
        DataGridViewElementStates elementState, object value,
        object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
    {

      // Only paint the combo box parts for now
      paintParts &= ~DataGridViewPaintParts.ContentForeground;

      // Call the paint routines that have been filtered
      base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
          value, formattedValue, errorText, cellStyle,
          advancedBorderStyle, paintParts);

      // Cells 16 px wide or less keep only the base painting, and the empty catch does the same
      // when the value is null or not hex.
      if (cellBounds.Width > 16)
        try
        {
          string selected_item = value.ToString();
          if (selected_item.StartsWith("~"))
          {
            int drawY;
            drawY = (cellBounds.Y) + (cellBounds.Height / 2);
            StringFormat drawFormat = new StringFormat();
            drawFormat.LineAlignment = StringAlignment.Center;
            graphics.DrawString(SharedResources._f25bb_(selected_item), cellStyle.Font, new System.Drawing.SolidBrush(cellStyle.ForeColor),
                                    new PointF(cellBounds.X + 2, drawY), drawFormat);
          }
          else
          {
            System.Drawing.SolidBrush rectBrush = new SolidBrush(System.Drawing.Color.FromArgb(int.Parse(value.ToString(),
                                                              System.Globalization.NumberStyles.HexNumber)));
            int newY;
            newY = cellBounds.Y;
            // Example: a 100 x 22 cell at (0, 0) gets a swatch at (4, 4) sized 76 x 14, leaving
            // the right 20 px free.
            graphics.FillRectangle(rectBrush, cellBounds.X + (4), newY + (4), cellBounds.Width - (4 + 20), cellBounds.Height - (8));
            rectBrush.Dispose();
          }
        }
        catch { }
    }

    public class ColorfulComboBoxColumn : DataGridViewComboBoxColumn
    {
      public ColorfulComboBoxColumn()
      {
        // Each cell the column creates for a new row is cloned from this template.
        this.CellTemplate = new ColorfulComboBox();
      }
    }

  }


}
