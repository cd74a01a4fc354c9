using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// Unit cell of a limits grid: a combo box cell offering the length units; _c155_ is its
    /// column.
    /// </summary>
    public class _c154_ : DataGridViewComboBoxCell
    {
        public class _c155_ : DataGridViewComboBoxColumn
        {
            public _c155_()
            {
                CellTemplate = new _c154_();
            }
        }
    }
}
