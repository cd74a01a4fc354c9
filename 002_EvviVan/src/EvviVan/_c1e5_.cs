using System.Drawing;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Modal wait dialog: the caller's background work closes it with OK; the Cancel button
    /// _f101e_ is enabled when the wait may be cancelled.
    /// </summary>
    public class _c1e5_ : Form
    {
        public Button _f101e_;
        private Label textLabel;

        public _c1e5_(string title)
        {
            textLabel = new Label();
            textLabel.Text = title;
            textLabel.TextAlign = ContentAlignment.MiddleCenter;
            textLabel.SetBounds(12, 12, 296, 40);
            _f101e_ = new Button();
            _f101e_.Text = "~ButtonCancel";
            _f101e_.DialogResult = DialogResult.Cancel;
            _f101e_.Enabled = false;
            _f101e_.SetBounds(122, 60, 75, 23);
            Controls.Add(textLabel);
            Controls.Add(_f101e_);
            Text = title;
            CancelButton = _f101e_;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 95);
            GalriVia.SharedResources.TranslateControls(this);
        }
    }
}
