using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// One step of renumbering designations (circuit window, _c17_.13): shows a component's old
    /// designation and its new one, which can be edited. OK takes the new designation and goes on,
    /// Ignore keeps the old one, Abort stops after this component, Cancel stops and restores it,
    /// and Back (_f1905_) steps back to the previous component.
    /// </summary>
    public class _cba_ : Form
    {
        /// <summary>Set by Back: the previous component is shown next.</summary>
        public bool _f1905_;

        private readonly Label oldDesignation = new Label();
        private readonly TextBox newDesignation = new TextBox();
        private FTComponent component;

        public _cba_(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 110);
            oldDesignation.SetBounds(10, 12, 400, 21);
            newDesignation.SetBounds(10, 40, 400, 21);
            Button next = new Button { Text = "~ButtonNext", DialogResult = DialogResult.OK, Left = 10, Top = 75, Width = 75 };
            Button back = new Button { Text = "~ButtonBack", DialogResult = DialogResult.OK, Left = 92, Top = 75, Width = 75 };
            Button ignore = new Button { Text = "~ButtonIgnore", DialogResult = DialogResult.Ignore, Left = 174, Top = 75, Width = 75 };
            Button abort = new Button { Text = "~ButtonFinish", DialogResult = DialogResult.Abort, Left = 256, Top = 75, Width = 75 };
            Button cancel = new Button { Text = "~ButtonCancel", DialogResult = DialogResult.Cancel, Left = 338, Top = 75, Width = 75 };
            back.Click += (s, e) => { _f1905_ = true; };
            next.Click += (s, e) => { _f1905_ = false; };
            Controls.AddRange(new Control[] { oldDesignation, newDesignation, next, back, ignore, abort, cancel });
            AcceptButton = next;
            CancelButton = cancel;
            SharedResources.TranslateControls(this);
        }

        /// <summary>
        /// Shows the component with its old designation; its current designation is the proposed
        /// new one.
        /// </summary>
        public void Setup(string old_designation, FTComponent comp, FTCircuit circ, FTProject prj, FTDomainTools._c210_ domain_tools, bool _f11b1_, bool _f11b2_)
        {
            component = comp;
            oldDesignation.Text = old_designation;
            newDesignation.Text = comp.designation;
        }

        /// <summary>Next and Abort take the edited designation.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_f1905_ && component != null && (DialogResult == DialogResult.OK || DialogResult == DialogResult.Abort))
                component.designation = newDesignation.Text;
            base.OnFormClosing(e);
        }
    }
}
