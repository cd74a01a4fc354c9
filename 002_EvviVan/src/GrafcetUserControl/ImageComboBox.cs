/*
 * Drop-down list combo box that paints its own rows. Each row is a ComboItem bitmap passed through
 * _c164_._f2d02_ with Color.Black and the row's fore color, followed by its text. The text is
 * translated whenever the dictionary set through TranslationDictionary has an entry for it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GrafcetUserControl
{
	public class ImageComboBox : ComboBox
	{
		private Dictionary<string, string> dicTranslations;

		public Dictionary<string, string> TranslationDictionary { set { this.dicTranslations = value; } }

		public ImageComboBox() : base(){
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DrawMode = DrawMode.OwnerDrawFixed;
		}
		
		public ImageComboBox(List<ComboItem> items) : this() {
			this.Items.AddRange(items.ToArray());
		}

		public void AddItems(List<ComboItem> items)
		{
			this.Items.AddRange(items.ToArray());
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= this.Items.Count) return;
			ComboItem kvp;
			// Only exact ComboItem instances are drawn. Other items, subclasses included,
			// leave their row unpainted.
			if (typeof(ComboItem) == this.Items[e.Index].GetType()) kvp = this.Items[e.Index] as ComboItem;
			else return;
			e.DrawBackground();
			// The focus rectangle is drawn only when State equals Focus with no other flags set.
			if (e.State == DrawItemState.Focus)
				e.DrawFocusRectangle();
			using (SolidBrush br = new SolidBrush(e.ForeColor))
			{
				string tr;
				if (kvp.BMP == null)
					e.Graphics.DrawString((this.dicTranslations != null && this.dicTranslations.TryGetValue(kvp.Text, out tr))? tr : kvp.Text, e.Font, br, e.Bounds);
				else
				{
					// Text starts at twice the bitmap width and a quarter of its height below the
					// row top; a 16x16 bitmap puts it at x 32 and y Bounds.Y + 4.
					e.Graphics.DrawString((this.dicTranslations != null && this.dicTranslations.TryGetValue(kvp.Text, out tr)) ? tr : kvp.Text, e.Font, br, new PointF(((ComboItem)kvp).BMP.Width * 2, e.Bounds.Y + ((ComboItem)kvp).BMP.Height / 4f));
					// The bitmap returned for this row is disposed right after it is drawn.
					using (Bitmap bmp = GalriVia._c164_._f2d02_(kvp.BMP, Color.Black, e.ForeColor))
					{
						e.Graphics.DrawImage(bmp, e.Bounds.X, e.Bounds.Y, bmp.Width, bmp.Height);
					}
				}
			}
		}
	}
}
