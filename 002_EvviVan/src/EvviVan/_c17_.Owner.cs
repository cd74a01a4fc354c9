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
        /// A click on a component of a simulated circuit: it is handed to the simulation's click
        /// handling. Returns false when no component was hit.
        /// </summary>
        public bool _f1664_(FTCircuit circ, FTComponent comp, FTLine line, int segment, int index)
        {
            if (comp == null) return false;
            _f1668_(circ, comp);
            return true;
        }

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

        public partial class _c88_
        {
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

    /// <summary>Full-screen window a didactic movie is shown in.</summary>
    public class _c60_ : Form
    {
    }
}
