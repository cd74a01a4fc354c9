using System.Windows.Forms;

namespace EvviVan
{
    public partial class _c86_ : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent of the main window: the menu bar with its top-level menus, the tool
        /// strips in toolStripContainer1, the status strip and the left and right dock panels.
        /// Menu texts are "~" keys that TranslateControls replaces.
        /// </summary>
        private void _ff_()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.MenuItemFile = new ToolStripMenuItem("~MenuItemFile");
            this.MenuItemQuit = new ToolStripMenuItem("~MenuItemQuit");
            this.MenuItemEdit = new ToolStripMenuItem("~MenuItemEdit");
            this.MenuItemView = new ToolStripMenuItem("~MenuItemView");
            this.MenuItemViewZoomOut = new ToolStripMenuItem("~MenuItemViewZoomOut");
            this._f1728_ = new ToolStripMenuItem("~MenuItemViewCompLib");
            this.MenuItemViewGrafcet = new ToolStripMenuItem("~MenuItemViewGrafcet");
            this.MenuItemProject = new ToolStripMenuItem("~MenuItemProject");
            this.MenuItemDraw = new ToolStripMenuItem("~MenuItemDraw");
            this.MenuItemLibrary = new ToolStripMenuItem("~MenuItemLibrary");
            this.MenuItemDidactics = new ToolStripMenuItem("~MenuItemDidactics");
            this.MenuItemDiagnosis = new ToolStripMenuItem("~MenuItemDiagnosis");
            this.MenuItemTools = new ToolStripMenuItem("~MenuItemTools");
            this.MenuItemOptions = new ToolStripMenuItem("~MenuItemOptions");
            this.MenuItemWindow = new ToolStripMenuItem("~MenuItemWindow");
            this.MenuItemHelp = new ToolStripMenuItem("~MenuItemHelp");
            this.MenuItemCheckForUpdates = new ToolStripMenuItem("~MenuItemCheckForUpdates");
            this.MenuItemPrintFile = new ToolStripMenuItem("~MenuItemPrintFile", null, this._f147c_);
            this.MenuItemPagePreview = new ToolStripMenuItem("~MenuItemPagePreview", null, this._f1473_);
            this.MenuItemPageSetup = new ToolStripMenuItem("~MenuItemPageSetup", null, this._f1490_);
            this.MenuItemImportDXF = new ToolStripMenuItem("~MenuItemImportDXF", null, this._f1567_);
            this.MenuItemExportCircuit = new ToolStripMenuItem("~MenuItemExportCircuit", null, this._f1568_);
            this.MenuItemUndo = new ToolStripMenuItem("~MenuItemUndo", null, this._f978_);
            this.MenuItemRedo = new ToolStripMenuItem("~MenuItemRedo", null, this._f979_);
            this.MenuItemCut = new ToolStripMenuItem("~MenuItemCut", null, this._f976_);
            this.MenuItemCopy = new ToolStripMenuItem("~MenuItemCopy", null, this._f7c2_);
            this.MenuItemPaste = new ToolStripMenuItem("~MenuItemPaste", null, this._f7c4_);
            this.MenuItemDelete = new ToolStripMenuItem("~MenuItemDelete", null, this._f7c3_);
            this.MenuItemViewZoomIn = new ToolStripMenuItem("~MenuItemViewZoomIn", null, this.zoominToolStripMenuItem_Click);
            this.MenuItemProjectProps = new ToolStripMenuItem("~MenuItemProjectProps", null, this._f1440_);
            this.MenuItemCircuitProps = new ToolStripMenuItem("~MenuItemCircuitProps", null, this._f1445_);
            this.MenuItemCascadeWindows = new ToolStripMenuItem("~MenuItemCascadeWindows", null, this._f13a3_);
            this.MenuItemSimExecute = new ToolStripMenuItem("~MenuItemSimExecute", null, this._f1641_);
            this.MenuItemSimStop = new ToolStripMenuItem("~MenuItemSimStop", null, this._f1653_);
            this.MenuItemSimPause = new ToolStripMenuItem("~MenuItemSimPause", null, this._f1655_);
            this.MenuItemSimRewind = new ToolStripMenuItem("~MenuItemSimRewind", null, this._f1656_);
            this.MenuItemSimStep = new ToolStripMenuItem("~MenuItemSimStep", null, this._f1657_);
            this.ToolStripButtonStop = new ToolStripButton(null, null, this._f1653_);
            this.ToolStripButtonPause = new ToolStripButton(null, null, this._f1655_);
            this.ToolStripButtonRewind = new ToolStripButton(null, null, this._f1656_);
            this.ToolStripButtonStep = new ToolStripButton(null, null, this._f1657_);
            this.toolStripContainer1 = new ToolStripContainer();
            this._f16fa_ = new ToolStrip();
            this._f1725_ = new ToolStrip();
            this._f1726_ = new ToolStrip();
            this._f1727_ = new ToolStrip();
            this._f173a_ = new ToolStrip();
            this._f173c_ = new ToolStrip();
            this._f1770_ = new ToolStrip();
            this._f17a8_ = new ToolStrip();
            this._f176d_ = new ToolStrip();
            this._f1723_ = new ToolStrip();
            this._f17ab_ = new ToolStrip();
            this.ToolStripButtonExecute = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this._f177f_ = new ToolStripProgressBar();
            this._f1780_ = new ToolStripStatusLabel();
            this.toolStripSplitButtonCodeMeter = new ToolStripSplitButton();
            this._f7f1_ = new Panel();
            this._f1707_ = new Panel();
            this._f1702_ = new ToolStrip();
            this._f172e_ = new Panel();
            this._f172f_ = new Button();
            this._f1730_ = new ToolStrip();
            this._f1714_ = new System.Drawing.Printing.PrintDocument();
            this._f1716_ = new PageSetupDialog();
            this.SuspendLayout();
            // menuStrip1
            this.MenuItemFile.DropDownItems.AddRange(new ToolStripItem[] {
                new ToolStripMenuItem("~MenuItemNewProject", null, this._f1401_), new ToolStripMenuItem("~MenuItemOpenProject", null, this._f1403_),
                new ToolStripMenuItem("~MenuItemNewFile", null, this._f13a6_), new ToolStripMenuItem("~MenuItemOpenFile", null, this.fileToolStripMenuItem_Click),
                this.MenuItemImportDXF, this.MenuItemExportCircuit, this.MenuItemPrintFile, this.MenuItemPagePreview, this.MenuItemPageSetup, this.MenuItemQuit });
            this.MenuItemEdit.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemUndo, this.MenuItemRedo, this.MenuItemCut, this.MenuItemCopy, this.MenuItemPaste, this.MenuItemDelete });
            this.MenuItemViewZoomOut.Click += new System.EventHandler(this.zoomoutToolStripMenuItem_Click);
            this.MenuItemProject.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemProjectProps, this.MenuItemCircuitProps });
            this.MenuItemTools.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemSimExecute, this.MenuItemSimPause, this.MenuItemSimStop, this.MenuItemSimRewind, this.MenuItemSimStep });
            this.MenuItemOptions.DropDownItems.Add(new ToolStripMenuItem("~MenuItemOptions", null, this._f14b9_));
            this.MenuItemWindow.DropDownItems.Add(this.MenuItemCascadeWindows);
            this.MenuItemView.DropDownItems.AddRange(new ToolStripItem[] { this.MenuItemViewZoomIn, this.MenuItemViewZoomOut, this._f1728_, this.MenuItemViewGrafcet });
            this.MenuItemTools.DropDownItems.Add(this.MenuItemDiagnosis);
            this.MenuItemHelp.DropDownItems.Add(new ToolStripMenuItem("~MenuItemHelpContents", null, this._f153d_));
            this.MenuItemHelp.DropDownItems.Add(this.MenuItemCheckForUpdates);
            this.MenuItemHelp.DropDownItems.Add(new ToolStripMenuItem("~MenuItemAbout", null, this._f1561_));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.MenuItemFile, this.MenuItemEdit, this.MenuItemView, this.MenuItemProject, this.MenuItemDraw, this.MenuItemLibrary, this.MenuItemDidactics, this.MenuItemTools, this.MenuItemOptions, this.MenuItemWindow, this.MenuItemHelp });
            this.menuStrip1.Dock = DockStyle.Top;
            this.MenuItemQuit.Click += new System.EventHandler(this._f1498_);
            // toolStripContainer1: the tool strips, simulation first
            this._f1723_.Items.AddRange(new ToolStripItem[] { this.ToolStripButtonExecute, this.ToolStripButtonPause, this.ToolStripButtonStop, this.ToolStripButtonRewind, this.ToolStripButtonStep });
            this.ToolStripButtonExecute.Click += new System.EventHandler(this._f1641_);
            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.toolStripContainer1.TopToolStripPanel.Controls.AddRange(new Control[] { this._f17ab_, this._f176d_, this._f17a8_, this._f1770_, this._f173c_, this._f173a_, this._f1727_, this._f1726_, this._f1725_, this._f16fa_, this._f1723_ });
            // dock panels: left (_f7f1_) and right (_f172e_), each with its tab strip and a drag bar
            this._f7f1_.Dock = DockStyle.Left;
            this._f7f1_.Controls.Add(this._f1702_);
            this._f1707_.Dock = DockStyle.Left;
            this._f1707_.Width = 4;
            this._f1707_.Cursor = Cursors.VSplit;
            this._f172e_.Dock = DockStyle.Right;
            this._f172e_.Controls.Add(this._f1730_);
            this._f172f_.Dock = DockStyle.Right;
            this._f172f_.Width = 4;
            this._f172f_.Cursor = Cursors.VSplit;
            this._f1707_.MouseDown += new MouseEventHandler(this._f13aa_);
            this._f1707_.MouseMove += new MouseEventHandler(this._f13a9_);
            this._f1707_.MouseUp += new MouseEventHandler(this._f13ab_);
            this._f172f_.MouseDown += new MouseEventHandler(this._f13aa_);
            this._f172f_.MouseMove += new MouseEventHandler(this._f13a9_);
            this._f172f_.MouseUp += new MouseEventHandler(this._f13ab_);
            this.toolStripContainer1.ContentPanel.Controls.AddRange(new Control[] { this._f1707_, this._f7f1_, this._f172f_, this._f172e_ });
            // statusStrip1
            this._f177f_.Visible = false;
            this._f1780_.Visible = false;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripStatusLabel2, this._f177f_, this._f1780_, this.toolStripSplitButtonCodeMeter });
            // _c86_
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = false;
            this.Text = "FluidSIM";
            this.Load += new System.EventHandler(this._f12c3_);
            this.FormClosing += new FormClosingEventHandler(this._f1443_);
            this.FormClosed += new FormClosedEventHandler(this._f14bf_);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
