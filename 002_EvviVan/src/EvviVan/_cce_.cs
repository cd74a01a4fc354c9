/*
 * A bare dialog for setting one parameter. Both input controls are public, so the caller can fill
 * the combo box with parameter names, show the dialog modally, and read the chosen name and the
 * typed value after OK.
 */
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Sets one parameter on all selected components (circuit window, SetParameterValues): the
    /// parameter name (_f1d92_, offered from the selection) and the value (_f1d91_).
    /// </summary>
    public class _cce_ : Form
    {
        public ComboBox _f1d92_ = new ComboBox();
        public TextBox _f1d91_ = new TextBox();

        public _cce_()
        {
            // Texts start as "~" keys and are replaced with translations by the constructor's last
            // line, which has to run after every control is added.
            Text = "~TitleSetParameterValues";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // The size is fixed, and every control is placed at absolute coordinates inside it.
            ClientSize = new System.Drawing.Size(300, 110);
            Label name = new Label { Text = "~LabelParameter", Left = 10, Top = 12, Width = 90 };
            Label value = new Label { Text = "~LabelValue", Left = 10, Top = 42, Width = 90 };
            _f1d92_.SetBounds(100, 10, 190, 21);
            _f1d91_.SetBounds(100, 40, 190, 21);
            Button ok = new Button { Text = "~ButtonOK", DialogResult = DialogResult.OK, Left = 130, Top = 75, Width = 75 };
            Button cancel = new Button { Text = "~ButtonCancel", DialogResult = DialogResult.Cancel, Left = 215, Top = 75, Width = 75 };
            Controls.AddRange(new Control[] { name, value, _f1d92_, _f1d91_, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            SharedResources.TranslateControls(this);
        }
    }
}
