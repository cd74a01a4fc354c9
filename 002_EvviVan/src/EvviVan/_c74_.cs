/*
 * Lets the user pick one or more products from one product database and returns them in res_list.
 * The constructor fills a multi-select list with the entries of databases[index] and preselects
 * one row. Clicking OK copies the selected entries into res_list before the dialog closes with
 * DialogResult.OK. The caller reads res_list after ShowDialog; after Cancel the list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Picks products from a product database (_f14af_): the list of the database at index is
    /// shown; OK returns the selected entries in res_list.
    /// </summary>
    public class _c74_ : Form
    {
        /// <summary>
        /// Filled only by the OK click, in the list box's order.
        /// </summary>
        public List<_c1eb_._c1f1_> res_list = new List<_c1eb_._c1f1_>();
        private ListBox listBoxProducts = new ListBox();

        public _c74_(_c1eb_._c1f0_[] databases, int index, string sym_name, int selected, object filter, object columns,
            _c20_ library, string lang, _c86_ main_wnd, object preselection, FTCircuit circ)
        {
            Text = SharedResources.TransProg("~TitleInsertProducts");
            listBoxProducts.Dock = DockStyle.Fill;
            listBoxProducts.SelectionMode = SelectionMode.MultiExtended;
            // An out-of-range index, a null array or a null entry list leaves the list empty.
            if (databases != null && index >= 0 && index < databases.Length && databases[index].list != null)
                foreach (_c1eb_._c1f1_ item in databases[index].list)
                    listBoxProducts.Items.Add(item);
            // A row number such as -1, or one past the last entry, leaves nothing preselected.
            if (selected >= 0 && selected < listBoxProducts.Items.Count) listBoxProducts.SelectedIndex = selected;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            // WinForms docks the last-added control first, so OK takes the bottom edge, Cancel
            // sits above it, and the list fills the rest.
            Controls.Add(listBoxProducts);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            foreach (_c1eb_._c1f1_ item in listBoxProducts.SelectedItems)
                res_list.Add(item);
        }
    }
}
