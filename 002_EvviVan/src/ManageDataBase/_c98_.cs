// The component/product database manager (missing from the tree; written from its callers in
// EvviVan, PartsListCtrl and FTSearchListCtrl).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalriVia;

namespace ManageDataBase
{
    /// <summary>
    /// Shows a database (an XML DataSet file: product database or translation table) in a grid,
    /// opens other database files and exports the shown table.
    /// </summary>
    public class _c98_ : Form
    {
        /// <summary>
        /// Takes a file extension and returns the folder the open dialog starts in.
        /// </summary>
        public delegate string GetLastPathDelegate(string ext);
        /// <summary>
        /// Receives each file that was read successfully.
        /// </summary>
        public delegate void SetLastPathDelegate(string file);
        public delegate FTProject AddCompLibDelegate(string file_name);
        public delegate FTProject GetCompLibByFileNameDelegate(string file_name);
        public delegate FTProject[] GetLibsDelegate();

        private GetLastPathDelegate getLastPath;
        private SetLastPathDelegate setLastPath;
        /// <summary>
        /// Option lists that the constructor searches and that every opened file joins; may be
        /// null.
        /// </summary>
        private _c8b_ dataBases;
        private DataGridView grid;
        private Button buttonOpen;
        private Button buttonExport;
        private Button buttonClose;

        /// <summary>The database shown, null until one is opened.</summary>
        public DataSet DataBase;
        public string FileName;

        public _c98_(_c166_ kb, _c8b_ data_bases, GetLastPathDelegate get_last_path, SetLastPathDelegate set_last_path,
            AddCompLibDelegate add_comp_lib, GetCompLibByFileNameDelegate get_comp_lib, GetLibsDelegate get_libs,
            FTProject project, bool modeless, _cec_._sd_[] languages, string data_base_file, string app_name, string app_path,
            FTCircuit circ, bool compress_files, FTProject current_lib, bool fuzzy_search, bool show_all,
            bool maximized, Point location, Size size)
        {
            getLastPath = get_last_path;
            setLastPath = set_last_path;
            dataBases = data_bases;
            InitializeComponent();
            SharedResources.TranslateControls(this);
            // An empty size keeps the default placement, and location is applied only together
            // with a size.
            if (!size.IsEmpty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = location;
                Size = size;
            }
            if (maximized) WindowState = FormWindowState.Maximized;
            // A given file is tried alone. If it cannot be read, the form stays empty and the
            // registered list is not searched.
            if (!string.IsNullOrEmpty(data_base_file)) OpenDataBase(data_base_file);
            // none given: the first that reads of the product databases in use, as the options keep
            // them in the registry
            else if (data_bases != null)
                foreach (string file in data_bases._f11e7_.ToArray())
                    if (OpenDataBase(file)) break;
        }

        /// <summary>Reads the database file and shows its first table; false if it cannot be read.</summary>
        public bool OpenDataBase(string file_name)
        {
            // Any exception while reading returns false and keeps the previously shown database
            // and file name.
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(file_name, XmlReadMode.Auto);
                // A file that yields no table is refused the same way.
                if (ds.Tables.Count == 0) return false;
                DataBase = ds;
                FileName = file_name;
                // Only the first table is shown, and it is also the one exported.
                grid.DataSource = ds.Tables[0];
                Text = System.IO.Path.GetFileName(file_name);
                setLastPath?.Invoke(file_name);
                // Contains compares the path text exactly, so the same file written with different
                // letter case is added again.
                if (dataBases != null && !dataBases._f11e7_.Contains(file_name)) dataBases._f11e7_.Add(file_name);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // Offers XML files as the first filter and all files as the second.
                dlg.Filter = "XML (*.xml)|*.xml|*.*|*.*";
                if (getLastPath != null) dlg.InitialDirectory = getLastPath(".xml");
                // A cancelled dialog shows nothing. A confirmed file that cannot be read shows the
                // translated error followed by its path.
                if (dlg.ShowDialog(this) == DialogResult.OK && !OpenDataBase(dlg.FileName))
                    MessageBox.Show(this, SharedResources.TransProg("~ErrorReadingFile") + " " + dlg.FileName);
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Nothing happens before a database has been opened.
            if (DataBase == null) return;
            using (ExportDataBase dlg = new ExportDataBase(DataBase.Tables[0], -1, 0, false))
                dlg.ShowDialog(this);
        }

        /// <summary>
        /// The grid is anchored to all four sides and grows with the form, while the buttons stay
        /// at the bottom right. The close button's DialogResult ends the form when it is shown
        /// modally.
        /// </summary>
        private void InitializeComponent()
        {
            grid = new DataGridView();
            buttonOpen = new Button();
            buttonExport = new Button();
            buttonClose = new Button();
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.Location = new Point(8, 8);
            grid.Size = new Size(560, 320);
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            buttonOpen.Anchor = buttonExport.Anchor = buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOpen.Text = "~Open";
            buttonOpen.Location = new Point(272, 336);
            buttonOpen.Size = new Size(92, 24);
            buttonOpen.Click += buttonOpen_Click;
            buttonExport.Text = "~Export";
            buttonExport.Location = new Point(374, 336);
            buttonExport.Size = new Size(92, 24);
            buttonExport.Click += buttonExport_Click;
            buttonClose.Text = "~Close";
            buttonClose.DialogResult = DialogResult.OK;
            buttonClose.Location = new Point(476, 336);
            buttonClose.Size = new Size(92, 24);
            ClientSize = new Size(576, 368);
            Controls.AddRange(new Control[] { grid, buttonOpen, buttonExport, buttonClose });
            Text = "~DataBase";
            Name = "_c98_";
        }
    }
}
