using System;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Result of the drawing check (_f1536_): every check that found something is listed with
    /// its count; the ticked ones (_f2441_) are the ones the caller repairs after OK.
    /// </summary>
    public class _c3b_ : Form
    {
        private FTCircuit._c11a_ checks;
        private CheckedListBox listChecks = new CheckedListBox();

        public _c3b_(FTCircuit._c11a_ check_list)
        {
            checks = check_list;
            Text = SharedResources.TransProg("~TitleCheckDrawing");
            listChecks.Dock = DockStyle.Fill;
            listChecks.CheckOnClick = true;
            foreach (FTCircuit._c119_ m in checks._f245f_)
                if (m._f2442_ > 0)
                    listChecks.Items.Add(new Entry(m), m._f2441_);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(listChecks);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listChecks.Items.Count; i++)
                ((Entry)listChecks.Items[i]).check._f2441_ = listChecks.GetItemChecked(i);
        }

        // One listed check: its message and how often it was found, e.g. "Open connector (3)".
        private class Entry
        {
            public FTCircuit._c119_ check;
            public Entry(FTCircuit._c119_ m) { check = m; }
            public override string ToString() { return check.ToString() + " (" + check._f2442_ + ")"; }
        }
    }
}
