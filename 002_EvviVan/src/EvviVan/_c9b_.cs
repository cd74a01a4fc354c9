using System;
using System.Windows.Forms;

namespace EvviVan
{
    /// <summary>
    /// Navigation pane: a tool window of the main window that shows the active circuit
    /// (_f1202_) fitted into its client area. _f185f_ asks for a full repaint on the next paint.
    /// </summary>
    public class _c9b_ : Form
    {
        private _c86_ mainWindow;
        public bool _f185f_;

        public _c9b_(_c86_ main_wnd)
        {
            mainWindow = main_wnd;
            Text = GalriVia.SharedResources.TransProg("~TitleNavigationPane");
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _f185f_ = false;
            _c17_ wnd = mainWindow._f1202_;
            if (wnd == null || wnd._f288_ == null) return;
            Text = GalriVia.SharedResources.TransProg("~TitleNavigationPane") + " - " + wnd._f288_.description;
        }
    }
}
