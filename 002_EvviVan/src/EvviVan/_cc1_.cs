using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Picks one of several referenced components (circuit window, jump to a reference): each
    /// entry shows its picture, designation and description; _f1ced_ is the chosen index.
    /// </summary>
    public class _cc1_ : Form
    {
        /// <summary>An entry: the component's picture, designation and description.</summary>
        public class _cc2_
        {
            public Bitmap bmp;
            public string designation;
            public string description;

            public _cc2_(Bitmap bmp, string designation, string description)
            {
                this.bmp = bmp;
                this.designation = designation;
                this.description = description;
            }
        }

        private readonly ListView list = new ListView();

        /// <summary>Index of the chosen entry.</summary>
        public int _f1ced_;

        public _cc1_(List<_cc2_> entries)
        {
            Text = "~TitleSelectObject";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 300);
            ImageList images = new ImageList { ImageSize = new Size(64, 64), ColorDepth = ColorDepth.Depth32Bit };
            list.SetBounds(10, 10, 380, 245);
            list.View = View.Tile;
            list.TileSize = new Size(360, 70);
            list.LargeImageList = images;
            list.MultiSelect = false;
            // Tile view shows a sub-item only where a column exists; these two columns make the
            // description appear.
            list.Columns.Add("");
            list.Columns.Add("");
            for (int i = 0; i < entries.Count; i++)
            {
                // Only entries with a picture add an image, so the new image is at Count - 1;
                // entries without one get -1, no image.
                if (entries[i].bmp != null) images.Images.Add(entries[i].bmp);
                ListViewItem item = new ListViewItem(entries[i].designation, entries[i].bmp != null ? images.Images.Count - 1 : -1);
                item.SubItems.Add(entries[i].description);
                // Tag keeps the entry's own index for FormClosing to read back.
                item.Tag = i;
                list.Items.Add(item);
            }
            // The first entry is preselected, so OK without a click gives index 0.
            if (list.Items.Count > 0) list.Items[0].Selected = true;
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            Button ok = new Button { Text = "~ButtonOK", DialogResult = DialogResult.OK, Left = 230, Top = 265, Width = 75 };
            Button cancel = new Button { Text = "~ButtonCancel", DialogResult = DialogResult.Cancel, Left = 315, Top = 265, Width = 75 };
            Controls.AddRange(new Control[] { list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) => { if (list.SelectedItems.Count > 0) _f1ced_ = (int)list.SelectedItems[0].Tag; };
            SharedResources.TranslateControls(this);
        }
    }
}
