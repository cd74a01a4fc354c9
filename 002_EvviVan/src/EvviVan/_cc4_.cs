using System;
using System.Windows.Forms;
using GalriVia;
using ValdeVan.EvviVan.DrawingFrame.Controls;

namespace EvviVan
{
    /// <summary>
    /// Drawing-frame chooser (_f16d7_, page properties): lists the circuits of the frames project
    /// and of the user's frames project; OK returns the file of the chosen frame in filename, and
    /// _f1d08_ asks the caller to open it in the frame editor. _f1d18_ makes that editor.
    /// </summary>
    public class _cc4_ : Form
    {
        public string filename;
        public bool _f1d08_;
        private ListBox listBoxFrames = new ListBox();
        private CheckBox checkBoxEdit = new CheckBox();

        public _cc4_(FTProject frames, FTProject user_frames, string current_file, _c166_ kb, _c86_ main_wnd, FTCircuit circ, FTTreeNode node)
        {
            Text = SharedResources.TransProg("~LabelDrawingFrames");
            listBoxFrames.Dock = DockStyle.Fill;
            listBoxFrames.DisplayMember = "description";
            foreach (FTProject prj in new FTProject[] { frames, user_frames })
                if (prj != null && prj._f32a9_ != null)
                    foreach (FTCircuit c in (System.Collections.IEnumerable)prj._f32a9_)
                    {
                        listBoxFrames.Items.Add(c);
                        if (current_file != null && string.Equals(c.file_name, current_file, StringComparison.OrdinalIgnoreCase))
                            listBoxFrames.SelectedItem = c;
                    }
            checkBoxEdit.Text = SharedResources.TransProg("~ButtonEdit");
            checkBoxEdit.Dock = DockStyle.Bottom;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += new EventHandler(ButtonOK_Click);
            Controls.Add(listBoxFrames);
            Controls.Add(checkBoxEdit);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            FTCircuit c = listBoxFrames.SelectedItem as FTCircuit;
            filename = c != null ? c.file_name : null;
            _f1d08_ = checkBoxEdit.Checked;
        }

        /// <summary>
        /// Makes the drawing-frame editor for the frames project prj.
        /// </summary>
        public static DrawingFrameEditor _f1d18_(_c86_._c88_ options, FTProject prj, FTCircuit circ, bool new_frame)
        {
            return new DrawingFrameEditor();
        }
    }
}
