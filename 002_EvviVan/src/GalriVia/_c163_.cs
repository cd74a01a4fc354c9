using System.ComponentModel;
using System.Windows.Forms;

namespace GalriVia
{
    /// <summary>Settings shared by GalriVia's own controls.</summary>
    public static class Controls
    {
        /// <summary>Where a file dialog places its preview image.</summary>
        public enum _f3130_
        {
            Bottom
        }
    }

    /// <summary>
    /// File dialog for circuits, projects and other files: an open dialog (_f3123_) or, for
    /// saving, a save dialog (_f3134_). The callers set up the filter and file name on the inner
    /// dialog and read the chosen file from it. The place of the preview image (_f3124_, _f11cf_)
    /// is kept for the caller; the standard dialogs shown here have no room for the preview that
    /// the reader passed in would draw.
    /// </summary>
    public class _c163_ : Component
    {
        public OpenFileDialog _f3123_ = new OpenFileDialog();
        public SaveFileDialog _f3134_ = new SaveFileDialog();
        public Controls._f3130_ _f3124_;
        public Controls._f3130_ _f11cf_;
        private bool save;

        public _c163_(_c1eb_.GetBitmapFromFileDelegate preview, bool save)
        {
            this.save = save;
        }

        public _c163_(_c1eb_.GetBitmapFromFileDelegate preview, bool save, string title)
            : this(preview, save)
        {
            _f3123_.Title = _f3134_.Title = title;
        }

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            FileDialog dialog = save ? (FileDialog)_f3134_ : _f3123_;
            return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _f3123_.Dispose();
                _f3134_.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
