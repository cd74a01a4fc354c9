using System.Reflection;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// About box (also AboutBoxFluidDraw2): product, version and the licence serial numbers, and
    /// the product code the licence queries name.
    /// </summary>
    public partial class _c0_ : Form
    {
        /// <summary>
        /// Builds a form with no controls and no title.
        /// </summary>
        public _c0_()
        {
        }

        /// <summary>
        /// serial_number is shown as given, after the product name, the version and a blank line.
        /// </summary>
        public _c0_(string serial_number)
        {
            Text = GalriVia.SharedResources.TransProg("~MenuItemAbout");
            Label info = new Label();
            info.Dock = DockStyle.Fill;
            info.Text = Application.ProductName + " " + AssemblyVersion + "\r\n\r\n" + serial_number;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            Controls.Add(info);
            Controls.Add(ok);
            AcceptButton = ok;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        public static string AssemblyVersion
        {
            // Version of the assembly that contains this class, not of the calling assembly.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Returns ProductInfo.GetProductCode() unchanged.
        /// </summary>
        public static int _f6_()
        {
            return GalriVia.ProductInfo.GetProductCode();
        }
    }
}
