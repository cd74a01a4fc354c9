// The electric switch configurator of the user-controls library (missing from the tree), written
// from its only caller, the object-properties dialog's switch tab: a table of the switch's
// parameter values that reports each edit, and the model (_c291_) the values are written into.
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace FluidSIMUserControls
{
    public class _c290_ : UserControl
    {
        private DataGridView grid = new DataGridView();
        private Dictionary<string, string> translations = new Dictionary<string, string>();

        public event EventHandler<_c43_> ValueChanged;

        public _c290_()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("name", "~Parameter");
            grid.Columns.Add("value", "~Value");
            grid.Columns[0].ReadOnly = true;
            grid.CellEndEdit += Grid_CellEndEdit;
            Controls.Add(grid);
            foreach (DataGridViewColumn col in grid.Columns)
                translations[col.HeaderText] = col.HeaderText;
        }

        /// <summary>
        /// The captions of the control, keyed by their text key; setting it shows the given texts.
        /// </summary>
        public Dictionary<string, string> TranslationDictionary
        {
            get { return new Dictionary<string, string>(translations); }
            set
            {
                foreach (DataGridViewColumn col in grid.Columns)
                    foreach (KeyValuePair<string, string> entry in translations)
                        if (col.HeaderText == entry.Value && value.ContainsKey(entry.Key))
                        {
                            col.HeaderText = value[entry.Key];
                            break;
                        }
                translations = new Dictionary<string, string>(value);
            }
        }

        /// <summary>Shows value under name; a new name gets a new row. A null name throws.</summary>
        public void SetValue(string name, string value)
        {
            if (name == null) throw new ArgumentNullException("name");
            DataGridViewRow row = Find(name);
            if (row == null)
                grid.Rows.Add(name, value);
            else
                row.Cells[1].Value = value;
        }

        /// <summary>The value shown under name, or null.</summary>
        public string GetValue(string name)
        {
            DataGridViewRow row = Find(name);
            return row == null ? null : row.Cells[1].Value as string;
        }

        /// <summary>Writes every value shown into the model.</summary>
        public void _f4596_(_c291_ model)
        {
            foreach (DataGridViewRow row in grid.Rows)
                model.values[(string)row.Cells[0].Value] = row.Cells[1].Value as string;
        }

        private DataGridViewRow Find(string name)
        {
            foreach (DataGridViewRow row in grid.Rows)
                if ((string)row.Cells[0].Value == name) return row;
            return null;
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, new _c43_((string)grid.Rows[e.RowIndex].Cells[0].Value, grid.Rows[e.RowIndex].Cells[1].Value as string));
        }
    }

    /// <summary>The configured switch: its parameter values by name.</summary>
    public class _c291_
    {
        public Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>The configuration as text, one name=value line per value.</summary>
        public string _f4615_()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> entry in values)
                text.Append(entry.Key).Append('=').Append(entry.Value).Append('\n');
            return text.ToString();
        }
    }
}
