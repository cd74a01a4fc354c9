using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    // Members of the main window and its options that only the circuit window, its dialogs,
    // pop-ups and tool windows use and no fragment declares.
    public partial class _c86_ : Form
    {
        /// <summary>The circuit window the clipboard contents were copied from; null when they do not come from a view.</summary>
        public _c17_ _f10ec_;
        /// <summary>Set while the copied objects come from the library window.</summary>
        public bool _f10ed_;
        /// <summary>Set by each press in a circuit window; cleared when the press opens a dialog.</summary>
        public bool _f10ee_;
        /// <summary>Blocks opening a component from the circuit window while the circuit is simulated.</summary>
        public bool _f10ef_;
        /// <summary>Selection reaches only the objects of the active layer.</summary>
        public bool _f10b9_;
        /// <summary>While set, one close request of a circuit window is cancelled.</summary>
        public bool _f10b0_;
        /// <summary>Together with the network licence: presses in circuit windows are ignored.</summary>
        public static bool _f136a_;
        /// <summary>Unit of the spacing _f157e_ of repeated lines.</summary>
        public FTUnitLength _f157f_ = FTUnitLength.Unit_mm;
        /// <summary>Set when a pen or touch pointer moved over a circuit window's drawing panel.</summary>
        public bool mouseMoved;
        /// <summary>Designations (_f1582_, _f1584_) and cross references (_f1583_, _f1585_) at the start and end of a connection line.</summary>
        public bool _f1582_, _f1583_, _f1584_, _f1585_;


        /// <summary>
        /// Makes the main window the owner of a floating tool window (project window, object
        /// browser), so that it stays above the main window.
        /// </summary>
        public static void SetWindowOwner(Form frm)
        {
            foreach (Form f in Application.OpenForms)
                if (f is _c86_ && f != frm)
                {
                    frm.Owner = f;
                    return;
                }
        }

        /// <summary>Gives the focus back to the active circuit window, or else to the main window.</summary>
        public void ReceiveFocus()
        {
            Activate();
            if (_f1202_ != null) _f1202_.Focus();
        }

        /// <summary>Set when a measuring tip is being placed; the block diagram then waits to be redrawn.</summary>
        public bool block_diagram_modified;

        /// <summary>True while a modal dialog of the program is open.</summary>
        public bool dialog_open
        {
            get
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) return true;
                return false;
            }
        }

        /// <summary>Shows the simulation time of the active circuit in the status bar.</summary>
        public void show_time_status_text()
        {
            if (_f1202_ == null) return;
            foreach (Timer tm in SimTimer)
            {
                _c1d4_._c1da_ sim = tm.Tag as _c1d4_._c1da_;
                if (sim != null && sim._f531_.Contains(_f1202_._f288_))
                {
                    _f1355_(string.Format(SharedResources._f3a_, "t = {0:F2} s", sim._f203b_));
                    return;
                }
            }
        }

        /// <summary>Back key in a circuit window: the view before the last zoom or scroll comes back.</summary>
        public void _f135c_(object sender, System.EventArgs e)
        {
            if (_f1202_ != null && _f1202_._f2f5_) _f1202_._f2f4_();
        }

        /// <summary>A dock panel is shown only while a tool window is docked in it.</summary>
        public void RecalculateDockLayout()
        {
            foreach (Panel panel in new Panel[] { _f7f1_, _f172e_ })
            {
                bool docked = false;
                foreach (Control c in panel.Controls)
                    if (c is Form && c.Visible) docked = true;
                panel.Visible = docked;
            }
            PerformLayout();
        }

        /// <summary>
        /// A tool window was resized by the user: docked, its panel takes the new width and the
        /// window fills it again; floating, its place and size are kept for the next start.
        /// </summary>
        public void SnapWindow(Form frm)
        {
            Panel panel = frm.Parent as Panel;
            if (panel != null)
            {
                panel.Width = frm.Width;
                if (panel == _f7f1_) _f1273_ = panel.Width;
                if (panel == _f172e_) _f1274_ = panel.Width;
                frm.Dock = DockStyle.Fill;
                RecalculateDockLayout();
                return;
            }
            if (frm is _cb0_)
            {
                _f11e2_._f1181_ = frm.Location;
                _f11e2_._f1182_ = frm.Size;
            }
            if (frm is ObjectBrowserWindow)
            {
                _f11e2_._f1185_ = frm.Location;
                _f11e2_._f1186_ = frm.Size;
            }
        }

        /// <summary>Opens the circuit in a window and shows the object selected there.</summary>
        private void TargetCircuitWindowSelect(FTCircuit circ, System.Action select)
        {
            _c17_ wnd = _f13d2_(circ, 0, true);
            if (wnd == null) return;
            wnd._f288_._f3fb_();
            select();
            wnd.Activate();
            wnd.InvalidateAllViews(false);
            _f121a_();
        }

        public void TargetCircuitWindowSelectComponent(FTCircuit circ, FTComponent comp)
        {
            TargetCircuitWindowSelect(circ, comp.SelectObject);
        }

        public void TargetCircuitWindowSelectConnector(FTCircuit circ, FTConnector con)
        {
            TargetCircuitWindowSelect(circ, con.SelectObject);
        }

        public void TargetCircuitWindowSelectLine(FTCircuit circ, FTLine line)
        {
            TargetCircuitWindowSelect(circ, line.SelectObject);
        }

        /// <summary>"Go to object": the component is shown selected in the circuit that holds it, an open one or one of the project.</summary>
        public void work_area_edit_sub_component(FTComponent comp)
        {
            FTCircuit circ = null;
            foreach (_c17_ view in _f10b2_)
                if (view._f288_ != null && view._f288_.Components.Contains(comp)) circ = view._f288_;
            if (circ == null && _f10bf_ != null && _f10bf_._f32a9_ != null) _f10bf_._f3e2_(comp.ID, out circ);
            if (circ != null) TargetCircuitWindowSelectComponent(circ, comp);
        }

        public partial class _c88_
        {
            /// <summary>A double click on a text attached to an object edits that object (only right after a click on the text).</summary>
            public bool edit_owner_of_texts;
            /// <summary>A double click on an attached text always edits its owner.</summary>
            public bool edit_owner_always;

            /// <summary>Options with the compiled-in defaults only (the options dialog's reset of the text sizes).</summary>
            public _c88_()
            {
            }

            /// <summary>Snap targets while moving objects.</summary>
            public FTCircuit._f2037_ _f1131_ = FTCircuit._f2037_.Grid;
            /// <summary>Language of the parts list: "ENUS" or "DE".</summary>
            public string _f1111_ = "ENUS";
            /// <summary>Contact numbers are shown.</summary>
            public bool _f1120_;
            /// <summary>Text height of new text objects, the same value as _f1192_.</summary>
            public double _f119a_ { get { return _f1192_; } set { _f1192_ = value; } }
            /// <summary>Tool tips for components in the circuit window.</summary>
            public bool _f1123_;
            /// <summary>Turns off the didactic text-box check of the circuit window.</summary>
            public bool _f1103_;
        }
    }

    public partial class _c20_
    {
        /// <summary>The connector (ID) of a circuit window that the next symbol taken from the library is to be linked to.</summary>
        private long link_target_connector;

        /// <summary>True when the library shown takes no objects moved out of a circuit window: none is shown, or it is the program's own.</summary>
        public bool _f73e_()
        {
            return shown == null || shown == _f6cb_;
        }

        /// <summary>
        /// Paste into a circuit: the symbols copied from this window (_f73f_) are plain clones and
        /// bring no project data, so there is nothing to merge.
        /// </summary>
        public bool _f733_(FTCircuit circ, ref FTProject paste_project)
        {
            return false;
        }

        /// <summary>A symbol dragged from this window was dropped into the circuit: the pick is released, so it is not placed twice.</summary>
        public void _f732_(FTCircuit circ)
        {
            tree.SelectedNode = null;
        }

        /// <summary>A linked connector was picked in a circuit window: it becomes the link target of the next symbol.</summary>
        public void _f735_(long connector_id)
        {
            link_target_connector = connector_id;
        }
    }

    /// <summary>Full-screen window a didactic movie is shown in.</summary>
    public class _c60_ : Form
    {
    }
}
