using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Renumbers the designations of the circuit (circuit window, RenumberDesignations): the
    /// prefix (_f1cc3_), the first number (_f1cc4_) and whether only visible designations count
    /// (_f1cc5_).
    /// </summary>
    public class _cbb_ : Form
    {
        /// <summary>
        /// Public so the caller reads prefix, start number and check state after ShowDialog. The
        /// start number is plain text and is not checked here.
        /// </summary>
        public TextBox _f1cc3_ = new TextBox();
        public TextBox _f1cc4_ = new TextBox();
        public CheckBox _f1cc5_ = new CheckBox();

        public _cbb_()
        {
            Text = "~TitleRenumberDesignations";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Fixed layout: rows at 10, 40 and 70, buttons at 100, within a 135-pixel-high client
            // area.
            ClientSize = new System.Drawing.Size(300, 135);
            Label prefix = new Label { Text = "~LabelPrefix", Left = 10, Top = 12, Width = 90 };
            Label start = new Label { Text = "~LabelStartNumber", Left = 10, Top = 42, Width = 90 };
            _f1cc3_.SetBounds(100, 10, 190, 21);
            _f1cc4_.SetBounds(100, 40, 190, 21);
            _f1cc5_.SetBounds(10, 70, 280, 21);
            _f1cc5_.Text = "~LabelOnlyVisibleDesignations";
            Button ok = new Button { Text = "~ButtonOK", DialogResult = DialogResult.OK, Left = 130, Top = 100, Width = 75 };
            Button cancel = new Button { Text = "~ButtonCancel", DialogResult = DialogResult.Cancel, Left = 215, Top = 100, Width = 75 };
            Controls.AddRange(new Control[] { prefix, start, _f1cc3_, _f1cc4_, _f1cc5_, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Called after AddRange, so every "~" text above is on the form by then.
            SharedResources.TranslateControls(this);
        }
    }
}
