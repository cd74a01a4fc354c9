using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// The function diagram (Grafcet) editor window that the main window keeps
    /// (MainForm.functionDiagramForm). The editor itself is not part of this program; the window
    /// stays empty.
    /// </summary>
    public class _c2ba_ : Form
    {
    }
}
