// Appearance page of the list-definition dialog (missing from the tree; written from the dialog
// that places it): the sort order and a preview of the list.
using System;
using System.Windows.Forms;
using ValdeVan.EvviVan.FlexList.Base;
using ValdeVan.EvviVan.Table.Controls;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    public class DetailedViewCustomizingControl : UserControl
    {
        private FlexListDefinition _listDefinition;
        private IFlexListObject _rootObject;
        private SortCriteriaControl sortCriteriaControl = new SortCriteriaControl { Name = "sortCriteriaControl", Dock = DockStyle.Left, Width = 200 };
        private TableView tableView = new TableView { Name = "tableView", Dock = DockStyle.Fill };

        public FlexListDefinition _f4c82_
        {
            get { return _listDefinition; }
            set { _listDefinition = value; sortCriteriaControl._f4c82_ = value; UpdateView(); }
        }

        public IFlexListObject _f4d0a_ { get { return _rootObject; } set { _rootObject = value; UpdateView(); } }

        public Keys ZoomKey { get { return tableView.ZoomKey; } set { tableView.ZoomKey = value; } }

        /// <summary>Raised after the appearance was changed here.</summary>
        public event EventHandler CommandExecuted;

        public DetailedViewCustomizingControl()
        {
            Controls.Add(tableView);
            Controls.Add(sortCriteriaControl);
            sortCriteriaControl.SortCriteriaChanged += (s, e) =>
            {
                UpdateView();
                CommandExecuted?.Invoke(this, EventArgs.Empty);
            };
        }

        public void UpdateView()
        {
            tableView.SetTable(FlexListEvaluator.Evaluate(_listDefinition, _rootObject, null).Table, false);
        }
    }
}
