/*
 * Pairs display text with a bitmap and any tag for ImageComboBox rows; the constructor makes the
 * bitmap's white pixels transparent.
 */
using System.Drawing;
namespace GrafcetUserControl
{
  public class ComboItem {
    public Bitmap BMP { get { return bmp; } set { bmp = value; } }
    public string Text { get { return text; } set { text = value; } }
    public object Tag { get { return tag; } set { tag = value; } }

    public ComboItem(string t, Bitmap b) {
      this.text = t;
      this.bmp = b;
      this.bmp.MakeTransparent(Color.White);
    }
    private string text;
    private Bitmap bmp;
    private object tag;
  }
}
