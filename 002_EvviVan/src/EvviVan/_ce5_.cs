/*
 * A modal dialog offering three mutually exclusive display modes as radio buttons. The buttons are
 * public, so the caller can set which one is checked before showing the dialog and read it back
 * after OK.
 */
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// How Grafcet symbols of a circuit are shown (_f16a3_): individually (radioButton1), by
    /// description (_fe18_) or by logic operation (_fe17_).
    /// </summary>
    public class _ce5_ : Form
    {
        /// <summary>
        /// All three share the form as their container, so checking one clears the others; none
        /// starts checked.
        /// </summary>
        public RadioButton radioButton1 = new RadioButton();
        public RadioButton _fe18_ = new RadioButton();
        public RadioButton _fe17_ = new RadioButton();

        public _ce5_()
        {
            Text = SharedResources.TransProg("~MenuItemGrafcetSymbols");
            radioButton1.Text = SharedResources.TransProg("~LabelIndividual");
            _fe18_.Text = SharedResources.TransProg("~LabelDescription");
            _fe17_.Text = SharedResources.TransProg("~LabelLogicOperation");
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // They are added in reverse because top-docked controls added later take the outer
            // edge, which puts radioButton1 at the top.
            foreach (RadioButton r in new RadioButton[] { _fe17_, _fe18_, radioButton1 })
            {
                r.Dock = DockStyle.Top;
                Controls.Add(r);
            }
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }
    }
}
