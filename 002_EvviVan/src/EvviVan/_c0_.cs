using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// About box (also AboutBoxFluidDraw2); here only the product code the licence queries name.
    /// </summary>
    public partial class _c0_ : Form
    {
        public static int _f6_()
        {
            return GalriVia.ProductInfo.GetProductCode();
        }
    }
}
