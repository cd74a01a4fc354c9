/*
 * Flattens the product lines of every basket row into one checked list. Each entry is labelled
 * with its part number and row description and is checked by default, and the products still
 * checked are collected into _ff85_ when OK is clicked.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Shopping basket (_f1539_): lists the basket rows with the products found for each; OK
    /// returns the checked products in _ff85_ for insertion.
    /// </summary>
    public class _c73_ : Form
    {
        /// <summary>
        /// Stays empty when the dialog is cancelled, since only the OK handler fills it.
        /// </summary>
        public ArrayList _ff85_ = new ArrayList();
        private CheckedListBox checkedListBoxProducts = new CheckedListBox();
        /// <summary>
        /// Kept in step with the list items, so index i in both refers to the same product; rows
        /// whose lines are null add nothing to either.
        /// </summary>
        private ArrayList products = new ArrayList();

        public _c73_(_c86_._s9_[] rows, _c20_ library, string language, _c86_._c88_ opts)
        {
            Text = SharedResources.TransProg("~MenuItemShoppingBasket");
            checkedListBoxProducts.Dock = DockStyle.Fill;
            checkedListBoxProducts.CheckOnClick = true;
            foreach (_c86_._s9_ row in rows)
                if (row.lines != null)
                    foreach (_c1eb_._c1f1_ p in row.lines)
                    {
                        products.Add(p);
                        // The row description repeats for each of its products; for example, a row
                        // with two products gives two entries ending in the same text.
                        checkedListBoxProducts.Items.Add(p.partno + "  " + row.descr, true);
                    }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(checkedListBoxProducts);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < products.Count; i++)
                if (checkedListBoxProducts.GetItemChecked(i))
                    _ff85_.Add(products[i]);
        }
    }
}
