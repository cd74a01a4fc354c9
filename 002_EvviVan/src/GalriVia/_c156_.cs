using System.Drawing;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>
    /// Check box cell of the "inherit from parent node" column of an attribute grid. A cell that
    /// is not Enabled cannot be toggled (its owner sets ReadOnly from it); _f2c13_ is the style of
    /// inherited rows, _f2c14_ the style of own rows.
    /// </summary>
    public class _c156_ : DataGridViewCheckBoxCell
    {
        public static DataGridViewCellStyle _f2c13_ = new DataGridViewCellStyle { ForeColor = SystemColors.GrayText };
        public static DataGridViewCellStyle _f2c14_ = new DataGridViewCellStyle();

        public bool Enabled = true;

        public override object Clone()
        {
            _c156_ cell = (_c156_)base.Clone();
            cell.Enabled = Enabled;
            return cell;
        }

        /// <summary>The column of such cells.</summary>
        public class _c157_ : DataGridViewCheckBoxColumn
        {
            public _c157_()
            {
                CellTemplate = new _c156_();
            }
        }
    }
}
