using System.Windows.Forms;

// The OPC browse dialogs the EasyPort settings open: each hosts one of the OPC search controls,
// whose own OK and Cancel buttons close the dialog with their DialogResult.
namespace ControlTestForm
{
    /// <summary>Choose an OPC DA server.</summary>
    public class _c5d_ : Form
    {
        public OPCDAServerSearchControl.OPCDAServerSearchControl _fe5c_ = new OPCDAServerSearchControl.OPCDAServerSearchControl();

        public _c5d_(string title, string serverName)
        {
            Text = title;
            ClientSize = _fe5c_.Size;
            _fe5c_.Dock = DockStyle.Fill;
            _fe5c_.m_preselectServerUrl = serverName;
            Controls.Add(_fe5c_);
        }

        /// <summary>The chosen server.</summary>
        public string _fe5d_ => _fe5c_.SelectedServerName;
    }

    /// <summary>Choose an item of an OPC DA server.</summary>
    public class _c5c_ : Form
    {
        public OPCDAItemSearchControl.OPCDAItemSearchControl _fe53_ = new OPCDAItemSearchControl.OPCDAItemSearchControl();

        /// <param name="tagsAsUnicode">how the caller stores item names; the search control lists them as the server gives them</param>
        public _c5c_(string title, string serverName, string itemName, bool tagsAsUnicode)
        {
            Text = title;
            ClientSize = _fe53_.Size;
            _fe53_.Dock = DockStyle.Fill;
            _fe53_.ServerURL = serverName;
            _fe53_.PreselectedItemPath = itemName;
            Controls.Add(_fe53_);
        }

        public string SelectedItemPath => _fe53_.SelectedItemPath;
    }
}
