// Name page of the list-definition dialog (missing from the tree; written from the dialog that
// places it): edits the list definition's name.
using System;
using System.Windows.Forms;
using ValdeVan.EvviVan.FlexList.Base;

namespace ValdeVan.EvviVan.FlexList.Controls
{
    public class NameAndCategoryControl : UserControl
    {
        private FlexListDefinition _listDefinition;
        private Label labelName = new Label { Text = "~LabelName", AutoSize = true, Left = 3, Top = 6 };
        private TextBox textBoxName = new TextBox { Name = "textBoxName", Left = 120, Top = 3, Width = 300 };

        public FlexListDefinition _f4c82_
        {
            get { return _listDefinition; }
            set
            {
                _listDefinition = value;
                textBoxName.Text = _listDefinition != null ? _listDefinition.Name : "";
            }
        }

        public NameAndCategoryControl()
        {
            Controls.Add(labelName);
            Controls.Add(textBoxName);
            GalriVia.SharedResources.TranslateControls(this);
            textBoxName.TextChanged += (s, e) => { if (_listDefinition != null) _listDefinition.Name = textBoxName.Text; };
        }
    }
}
