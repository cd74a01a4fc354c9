// The search-list dialog of the program (missing from the tree; written from its callers in EvviVan).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace FTSearchListCtrl
{
    /// <summary>
    /// Lists the entries of a translation table (key and text) or of an id list, filtered by the
    /// search text and sortable by column. OK returns the picked entry in str: the text of a table
    /// entry, or the id. _f4502_ tells that the table was edited in the database manager.
    /// </summary>
    public class _c289_ : Form
    {
        /// <summary>
        /// Set only by OK: the value-column cell of the selected row, so the text of a table entry
        /// or the id.
        /// </summary>
        public string str;
        /// <summary>
        /// Becomes true once the database dialog closes with OK; nothing resets it.
        /// </summary>
        public bool _f4502_;
        private readonly List<string[]> entries = new List<string[]>();
        /// <summary>
        /// The column OK reads: 1 (text) for a table, 0 (id) for an id list.
        /// </summary>
        private readonly int valueColumn;
        private readonly ManageDataBase._c98_ dataBase;
        private TextBox textSearch;
        private DataGridView grid;
        private Button buttonEdit;
        private Button buttonOK;
        private Button buttonCancel;

        public _c289_(SharedResources._c11f_ table, string symbol, ManageDataBase._c98_ db)
        {
            dataBase = db;
            // The controls must exist before the search text is set, and dataBase must already be
            // set because it decides whether the Edit button shows.
            InitializeComponent(new[] { "~Key", "~Text" });
            valueColumn = 1;
            if (table != null)
                foreach (KeyValuePair<string, string> kv in table._f1917_)
                    entries.Add(new[] { kv.Key, kv.Value });
            textSearch.Text = symbol ?? "";
            // Setting the text fills the grid through TextChanged only when the text changes, so
            // an empty symbol still needs this call.
            Fill();
        }

        public _c289_(SharedResources._c120_ obj, ManageDataBase._c98_ db)
        {
            dataBase = db;
            InitializeComponent(new[] { "~Id" });
            valueColumn = 0;
            if (obj != null)
                foreach (string id in obj.ids)
                    entries.Add(new[] { id });
            Fill();
        }

        /// <summary>Shows the entries with a cell containing the search text (case ignored).</summary>
        private void Fill()
        {
            // An empty search shows every entry; "mot" keeps a row {"M1", "Motor"}, because any
            // cell may match.
            string search = textSearch.Text.Trim();
            grid.Rows.Clear();
            foreach (string[] entry in entries)
                if (search.Length == 0 || Array.Exists(entry, s => s != null && s.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0))
                    grid.Rows.Add(entry);
            // Selecting the first match lets OK or Enter pick it without a click.
            if (grid.Rows.Count > 0) grid.Rows[0].Selected = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no matching rows OK does nothing and the dialog stays open.
            if (grid.SelectedRows.Count == 0) return;
            str = grid.SelectedRows[0].Cells[valueColumn].Value as string;
            DialogResult = DialogResult.OK;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (dataBase != null && dataBase.ShowDialog(this) == DialogResult.OK)
                _f4502_ = true;
        }

        /// <summary>
        /// The column texts are keys passed through TransProg; a double-click on a cell acts as OK.
        /// </summary>
        private void InitializeComponent(string[] columns)
        {
            textSearch = new TextBox();
            grid = new DataGridView();
            buttonEdit = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            textSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textSearch.Location = new Point(8, 8);
            textSearch.Size = new Size(440, 20);
            textSearch.Name = "textSearch";
            textSearch.TextChanged += (s, e) => Fill();
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.Location = new Point(8, 34);
            grid.Size = new Size(440, 300);
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string c in columns)
                grid.Columns.Add(c, SharedResources.TransProg(c));
            grid.CellDoubleClick += (s, e) => buttonOK_Click(s, e);
            buttonEdit.Anchor = buttonOK.Anchor = buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonEdit.Text = "~Edit";
            buttonEdit.Location = new Point(176, 342);
            buttonEdit.Size = new Size(84, 24);
            buttonEdit.Visible = dataBase != null;
            buttonEdit.Click += buttonEdit_Click;
            buttonOK.Text = "~OK";
            buttonOK.Location = new Point(270, 342);
            buttonOK.Size = new Size(84, 24);
            buttonOK.Click += buttonOK_Click;
            buttonCancel.Text = "~Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(364, 342);
            buttonCancel.Size = new Size(84, 24);
            ClientSize = new Size(456, 374);
            Controls.AddRange(new Control[] { textSearch, grid, buttonEdit, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Text = "~Search";
            Name = "_c289_";
            SharedResources.TranslateControls(this);
        }
    }
}
