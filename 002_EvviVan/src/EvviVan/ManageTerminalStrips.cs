using System;
using System.Collections;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Terminal strips, or with cables set the cables, of one circuit or of the whole project
    /// (_f160d_, _f160e_, _f1611_, _f1612_). _f5d_ identifies the open window: the circuit's or
    /// project's ID, negative for cables. The window registers in the main window's list of
    /// pop-ups while open.
    /// </summary>
    public class ManageTerminalStrips : Form
    {
        private _c86_ mainWindow;
        private long id;
        private ListBox listBoxStrips = new ListBox();

        public long _f5d_
        {
            get { return id; }
        }

        public ManageTerminalStrips(FTCircuit circ, FTProject prj, _c86_ main_wnd, bool cables)
        {
            mainWindow = main_wnd;
            id = circ != null ? circ.ID : prj._f32a9_.ID;
            if (cables) id = -id;
            Text = SharedResources.TransProg(cables ? "~MenuItemManageCables" : "~MenuItemManageTerminalStrips");
            listBoxStrips.Dock = DockStyle.Fill;
            listBoxStrips.Sorted = true;
            listBoxStrips.DisplayMember = "designation";
            IEnumerable circuits = circ != null ? (IEnumerable)new FTCircuit[] { circ } : prj._f32a9_;
            foreach (FTCircuit c in circuits)
                foreach (FTComponent comp in c.Components)
                    if (cables ? comp._e139_ != null : comp.TerminalStrip != null)
                        Add(c, comp);
            // a new strip or cable (_f160b_, _f160f_ ask for its designation and size), and a
            // double-click edits one in its properties dialog
            Button add = new Button { Text = SharedResources.TransProg("~ButtonNew"), Dock = DockStyle.Bottom };
            add.Click += (s, e) => { FTComponent fc = cables ? mainWindow._f160f_(this, circ) : mainWindow._f160b_(this, circ); if (fc != null) Add(Owner(fc, circ), fc); };
            listBoxStrips.DoubleClick += (s, e) => { if (listBoxStrips.SelectedItem is FTComponent fc) mainWindow._f4ed_(circuitOf[fc], fc); };
            Button close = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            close.Click += new EventHandler(ButtonClose_Click);
            Controls.Add(listBoxStrips);
            Controls.Add(add);
            Controls.Add(close);
            AcceptButton = close;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            mainWindow._f10f1_.Add(this);
            FormClosed += new FormClosedEventHandler(Dialog_FormClosed);
        }

        private System.Collections.Generic.Dictionary<FTComponent, FTCircuit> circuitOf = new System.Collections.Generic.Dictionary<FTComponent, FTCircuit>();

        private void Add(FTCircuit c, FTComponent comp)
        {
            circuitOf[comp] = c;
            listBoxStrips.Items.Add(comp);
        }

        // the circuit the new one went to: the given one, or the one chosen in the project
        private FTCircuit Owner(FTComponent comp, FTCircuit circ)
        {
            FTCircuit owner = null;
            if (circ == null && mainWindow._f10c0_ != null) mainWindow._f10c0_._f3e2_(comp.ID, out owner);
            return owner ?? circ;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainWindow._f10f1_.Remove(this);
        }
    }
}
