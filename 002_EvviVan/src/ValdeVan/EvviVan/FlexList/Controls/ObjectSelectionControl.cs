// Object page of the list-definition dialog (missing from the tree; written from the dialog that
// places it): shows the objects the list takes from the current project, one line each.
using System;
using System.Windows.Forms;
using ValdeVan.EvviVan.FlexList.Base;
using ValdeVan.EvviVan.Table.Base;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    public class ObjectSelectionControl : UserControl
    {
        private FlexListDefinition _listDefinition;
        private IFlexListObject _rootObject;
        private ListBox listBoxObjects = new ListBox { Name = "listBoxObjects", Dock = DockStyle.Fill };

        public FlexListDefinition _f4c82_ { get { return _listDefinition; } set { _listDefinition = value; UpdateView(); } }
        public IFlexListObject _f4d0a_ { get { return _rootObject; } set { _rootObject = value; UpdateView(); } }

        public ObjectSelectionControl()
        {
            Controls.Add(listBoxObjects);
        }

        public void UpdateView()
        {
            listBoxObjects.Items.Clear();
            Table2D table = FlexListEvaluator.Evaluate(_listDefinition, _rootObject, null).Table;
            for (int r = table.GetNumberOfHeaderRows(); r < table.Rows.Count; r++)
                listBoxObjects.Items.Add(string.Join(", ", table.Rows[r].Cells.ConvertAll(c => c.Text)));
        }
    }
}
