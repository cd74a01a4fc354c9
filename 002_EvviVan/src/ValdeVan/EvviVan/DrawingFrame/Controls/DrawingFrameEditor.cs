// Drawing-frame editor (missing from the tree; written from its callers in EvviVan): edits the
// frame description of a drawing-frame file on the existing tab pages and saves the file on OK.
using System;
using System.IO;
using System.Windows.Forms;
using GalriVia;
using ValdeVan.EvviVan.DrawingFrame.Base;

namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
    public class DrawingFrameEditor : Form
    {
        /// <summary>The file the frame was saved to after OK.</summary>
        public string FileName { get; private set; }

        private FTCircuit m_circuit;
        private FTDrawingFrame m_frame;
        private bool m_overwrite;
        private TabControl tabControl = new TabControl();
        private TabPage pageTitleBlock;
        private TabDrawingSizeControl tabDrawingSize = new TabDrawingSizeControl();
        private TabBordersControl tabBorders = new TabBordersControl();
        private TabPageDividerControl tabPageDivider = new TabPageDividerControl();
        private TabTitleBlockLocationControl tabTitleBlockLocation = new TabTitleBlockLocationControl();
        private TabTitleBlockTemplateControl tabTitleBlockTemplate = new TabTitleBlockTemplateControl();

        public DrawingFrameEditor()
        {
            Text = SharedResources.TransProg("~LabelDrawingFrame");
            tabControl.Dock = DockStyle.Fill;
            AddPage("~LabelDrawingSize", tabDrawingSize);
            AddPage("~LabelBorders", tabBorders);
            AddPage("~LabelPageDivision", tabPageDivider);
            AddPage("~LabelTitleBlock", tabTitleBlockLocation);
            pageTitleBlock = AddPage("~LabelTitleBlockTemplate", tabTitleBlockTemplate);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            ok.Click += new EventHandler(buttonOK_Click);
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(tabControl);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Width = 640;
            Height = 520;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
        }

        private TabPage AddPage(string title, UserControl control)
        {
            TabPage page = new TabPage(SharedResources.TransProg(title));
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabControl.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// Whether the editor can edit the file: a drawing-frame file that holds a frame
        /// description. Other frames (only drawn components) are not editable here.
        /// </summary>
        public static bool IsEditable(string fileName)
        {
            try
            {
                FTCircuit circ = new _c1eb_(null)._f384a_(fileName, null);
                return circ != null && circ._f2125_ != null && !string.IsNullOrEmpty(circ._f2125_._f25f2_);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the frame of the file; with overwrite, OK saves back into it, otherwise OK asks
        /// for a new file. False when the file holds no editable frame.
        /// </summary>
        public bool LoadDrawingFrame(string fileName, bool overwrite)
        {
            try
            {
                FTCircuit circ = new _c1eb_(null)._f384a_(fileName, null);
                if (circ == null || circ._f2125_ == null || string.IsNullOrEmpty(circ._f2125_._f25f2_))
                    return false;
                m_frame = FTDrawingFrame.FromXml(circ._f2125_._f25f2_);
                m_circuit = circ;
                m_overwrite = overwrite;
                FileName = fileName;
                tabDrawingSize.DrawingFrame = tabBorders.DrawingFrame = tabPageDivider.DrawingFrame = tabTitleBlockLocation.DrawingFrame = m_frame;
                tabDrawingSize.UpdateView();
                tabBorders.UpdateView();
                tabPageDivider.UpdateView();
                tabTitleBlockLocation.UpdateView();
                tabTitleBlockTemplate.UseBuiltInTitleBlockTemplate = false;
                tabTitleBlockTemplate.CustomTitleBlockFilename = m_frame.TitleBlockTemplateFile;
                tabTitleBlockTemplate.UpdateView();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void SelectTitleBlockCustomizingPage()
        {
            tabControl.SelectedTab = pageTitleBlock;
        }

        /// <summary>Takes the pages' values into the frame and saves the file; a failed save keeps the dialog open.</summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (m_frame == null) return;
            tabDrawingSize.UpdateData();
            tabBorders.UpdateData();
            tabPageDivider.UpdateData();
            tabTitleBlockLocation.UpdateData();
            tabTitleBlockTemplate.UpdateData();
            // no template chosen keeps the frame's
            string template = tabTitleBlockTemplate.UseBuiltInTitleBlockTemplate
                ? tabTitleBlockTemplate.BuiltInTitleBlockFilename : tabTitleBlockTemplate.CustomTitleBlockFilename;
            if (!string.IsNullOrEmpty(template))
                m_frame.TitleBlockTemplateFile = template;
            string file = FileName;
            if (!m_overwrite)
                using (SaveFileDialog dlg = new SaveFileDialog { FileName = Path.GetFileName(FileName), Filter = "*" + Path.GetExtension(FileName) + "|*" + Path.GetExtension(FileName) })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    file = dlg.FileName;
                }
            if (!Save(file))
            {
                DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>Writes the frame and its page division into the circuit and the circuit to the file.</summary>
        internal bool Save(string file)
        {
            m_circuit._f2125_._f25f2_ = m_frame.ToXml();
            m_frame.WritePageDivision(m_circuit._f2126_);
            if (!new _c1eb_(null)._f389a_(file, m_circuit, null, false, false, false, null))
                return false;
            FileName = file;
            return true;
        }
    }
}
