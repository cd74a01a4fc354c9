using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GalriVia;

namespace EvviVan
{
    /// <summary>
    /// Print dialog of the main window (_f147c_): prints the current circuit or the whole project
    /// (_fda5_) on the shared PrintDocument, and gives the print-page handler the paper size
    /// (_f1bb2_) and the printable area (_f1bb3_) chosen here.
    /// </summary>
    public class _cad_ : Form
    {
        private PrintDocument document;
        private RadioButton radioButtonCurrent = new RadioButton();
        private RadioButton radioButtonProject = new RadioButton();
        public CheckBox _f1bf4_ = new CheckBox();

        public _cad_(_c86_ owner, FTProject prj, FTCircuit circ)
        {
            Text = SharedResources.TransProg("~MenuItemPrint");
            radioButtonCurrent.Text = circ != null ? circ.description : "";
            radioButtonCurrent.Enabled = radioButtonCurrent.Checked = circ != null;
            radioButtonProject.Text = SharedResources.TransProg("~LabelProject");
            radioButtonProject.Enabled = prj != null && prj._f32a9_ != null;
            radioButtonProject.Checked = circ == null;
            _f1bf4_.Text = SharedResources.TransProg("~LabelFileName");
            Button printer = new Button { Text = SharedResources.TransProg("~MenuItemPrintSetup"), Dock = DockStyle.Top };
            printer.Click += new EventHandler(ButtonPrinter_Click);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button cancel = new Button { Text = SharedResources.TransProg("~ButtonCancel"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            foreach (Control c in new Control[] { radioButtonCurrent, radioButtonProject, _f1bf4_ })
            {
                c.Dock = DockStyle.Top;
                Controls.Add(c);
            }
            Controls.Add(printer);
            Controls.Add(cancel);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        }

        public PrintDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        /// <summary>
        /// True when the whole project is printed, not only the current circuit.
        /// </summary>
        public bool _fda5_
        {
            get { return radioButtonProject.Checked; }
        }

        /// <summary>
        /// Paper size in 1/100 inch.
        /// </summary>
        public Size _f1bb2_()
        {
            PaperSize ps = document.DefaultPageSettings.PaperSize;
            return document.DefaultPageSettings.Landscape ? new Size(ps.Height, ps.Width) : new Size(ps.Width, ps.Height);
        }

        /// <summary>
        /// Printable area in 1/100 inch.
        /// </summary>
        public SizeF _f1bb3_()
        {
            RectangleF area = document.DefaultPageSettings.PrintableArea;
            // Mono gives no printable area: the paper less the hard margins, as the page handler takes it
            if (area.Width <= 0 || area.Height <= 0)
            {
                PageSettings page = document.DefaultPageSettings;
                area = new RectangleF(0, 0, page.PaperSize.Width - 2 * page.HardMarginX, page.PaperSize.Height - 2 * page.HardMarginY);
            }
            return document.DefaultPageSettings.Landscape ? new SizeF(area.Height, area.Width) : area.Size;
        }

        private void ButtonPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.Document = document;
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
    }
}
