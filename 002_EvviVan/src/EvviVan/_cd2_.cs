using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Distributes a circuit that is too wide over several pages (_c86_.14): the parts have been
    /// split into groups left to right; the user chooses how many groups go on one page, the gap
    /// between groups (_f1dd4_, drawing units) and whether cut wires are linked across the pages
    /// (_f1dd1_), by one bridge per column (_f1dd2_) or a label at each cut connector. After OK
    /// _f1dd3_ holds one entry per page, the first one staying in the circuit.
    /// </summary>
    public class _cd2_ : Form
    {
        // The groups that go on one page.
        public class _cd3_
        {
            public List<List<FTComponent>> Clusters = new List<List<FTComponent>>();
        }

        public List<_cd3_> _f1dd3_ = new List<_cd3_>();
        public double _f1dd4_;
        public bool _f1dd1_, _f1dd2_;

        private List<List<FTComponent>> clusters;
        private NumericUpDown numericPerPage = new NumericUpDown(), numericGap = new NumericUpDown();
        private CheckBox checkBoxLink = new CheckBox(), checkBoxBridge = new CheckBox();

        public _cd2_(_c166_ kb, List<List<FTComponent>> groups, Dictionary<long, RectangleD> extents, FTUnitLength unit, double scale)
        {
            clusters = groups;
            Text = SharedResources.TransProg("~TitleDistributeCircuit");
            numericPerPage.Minimum = 1;
            numericPerPage.Maximum = Math.Max(1, groups.Count);
            numericPerPage.Value = 1;
            numericGap.Minimum = 0;
            numericGap.Maximum = 1000;
            numericGap.Value = 20;
            checkBoxLink.Text = SharedResources.TransProg("~OptionLinkCutConnections");
            checkBoxBridge.Text = SharedResources.TransProg("~OptionOneBridgePerColumn");
            checkBoxLink.Checked = true;
            numericPerPage.Dock = numericGap.Dock = checkBoxLink.Dock = checkBoxBridge.Dock = DockStyle.Top;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(checkBoxBridge);
            Controls.Add(checkBoxLink);
            Controls.Add(numericGap);
            Controls.Add(numericPerPage);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // With 2 groups per page, groups 1-2 go on the first page, 3-4 on the second, ...
            int per_page = (int)numericPerPage.Value;
            _f1dd3_.Clear();
            for (int i = 0; i < clusters.Count; i++)
            {
                if (i % per_page == 0) _f1dd3_.Add(new _cd3_());
                _f1dd3_[_f1dd3_.Count - 1].Clusters.Add(clusters[i]);
            }
            _f1dd4_ = (double)numericGap.Value;
            _f1dd1_ = checkBoxLink.Checked;
            _f1dd2_ = checkBoxBridge.Checked;
        }
    }
}
