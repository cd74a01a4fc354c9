// Column page of the flex-list dialogs (missing from the tree; written from the dialogs that place
// it): the attributes of the current project's components, checked when the list shows them.
using System;
using System.Windows.Forms;
using GalriVia;
using ValdeVan.EvviVan.FlexList.Base;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    /// <summary>
    /// Shows one checked list: the definition's columns first, all checked and in their order, then
    /// every other attribute name found on the root's components, unchecked. Checking or unchecking
    /// an item edits the definition's Columns directly and then raises ColumnsChanged.
    /// </summary>
    public class ColumnSelectionControl : UserControl
    {
        private FlexListDefinition _listDefinition;
        private IFlexListObject _rootObject;
        /// <summary>
        /// Set while UpdateView refills the list, so listColumns_ItemCheck ignores check events
        /// from the rebuild and never edits the definition then.
        /// </summary>
        private bool _updating;
        private CheckedListBox listColumns = new CheckedListBox { Name = "listColumns", Dock = DockStyle.Fill, CheckOnClick = true };

        /// <summary>
        /// Setting either property rebuilds the list at once from the new value.
        /// </summary>
        public FlexListDefinition _f4c82_ { get { return _listDefinition; } set { _listDefinition = value; UpdateView(); } }
        public IFlexListObject _f4d0a_ { get { return _rootObject; } set { _rootObject = value; UpdateView(); } }

        public event EventHandler ColumnsChanged;

        public ColumnSelectionControl()
        {
            Controls.Add(listColumns);
            listColumns.ItemCheck += listColumns_ItemCheck;
        }

        public void UpdateView()
        {
            _updating = true;
            listColumns.Items.Clear();
            if (_listDefinition != null)
                foreach (string column in _listDefinition.Columns)
                    listColumns.Items.Add(column, true);
            // A project adds the attributes of every circuit from _f32be_, a single circuit only
            // its own, and a null or other root adds nothing beyond the definition's columns.
            object wrapped = _rootObject != null ? _rootObject.WrappedObject : null;
            if (wrapped is FTProject)
                foreach (FTCircuit circuit in ((FTProject)wrapped)._f32be_())
                    AddAttributes(circuit);
            else if (wrapped is FTCircuit)
                AddAttributes((FTCircuit)wrapped);
            _updating = false;
        }

        private void AddAttributes(FTCircuit circuit)
        {
            // Components whose _f2ae9_ is null are skipped. The Contains check keeps an attribute
            // that is already a column, or was met on an earlier component, from being listed
            // twice.
            foreach (FTComponent comp in circuit.Components)
                if (comp._f2ae9_ != null)
                    foreach (FTComponent.ComponentAttribute attribute in comp._f2ae9_)
                        if (!listColumns.Items.Contains(attribute.name))
                            listColumns.Items.Add(attribute.name, false);
        }

        // a checked attribute joins the end of the columns, an unchecked one leaves them
        private void listColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_updating || _listDefinition == null) return;
            string column = (string)listColumns.Items[e.Index];
            // ItemCheck fires before the check state changes, so e.NewValue gives the new state.
            // Removing first means checking moves a column to the end and never duplicates it:
            // with columns [A, B], checking C gives [A, B, C], and then unchecking A gives [B, C].
            _listDefinition.Columns.Remove(column);
            if (e.NewValue == CheckState.Checked)
                _listDefinition.Columns.Add(column);
            // Raised only after the definition has changed, so listeners see the new columns.
            ColumnsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
