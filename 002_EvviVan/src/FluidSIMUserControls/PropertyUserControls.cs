// Property pages of the user-controls library (missing from the tree). Their only caller
// (EvviVan's FStopProperties) declares fields of these types and calls nothing on them.
using System.Windows.Forms;

namespace FluidSIMUserControls
{
    public class ParameterUserControl : UserControl
    {
    }

    public class MeasuringUserControl : UserControl
    {
    }
}
