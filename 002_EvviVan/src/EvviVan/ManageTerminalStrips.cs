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
            IEnumerable circuits = circ != null ? (IEnumerable)new FTCircuit[] { circ } : prj._f32a9_;
            foreach (FTCircuit c in circuits)
                foreach (FTComponent comp in c.Components)
                    if (cables ? comp._e139_ != null : comp.TerminalStrip != null)
                        listBoxStrips.Items.Add(comp.designation);
            Button close = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            close.Click += new EventHandler(ButtonClose_Click);
            Controls.Add(listBoxStrips);
            Controls.Add(close);
            AcceptButton = close;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            mainWindow._f10f1_.Add(this);
            FormClosed += new FormClosedEventHandler(Dialog_FormClosed);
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
