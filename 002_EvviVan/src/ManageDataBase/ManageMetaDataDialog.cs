// The meta-data dialog of the database manager (missing from the tree). Its only caller
// (EvviVan's FStopProperties) receives one from its owner and keeps it; nothing else is called.
using System.Windows.Forms;

namespace ManageDataBase
{
    public class ManageMetaDataDialog : Form
    {
    }
}
