namespace EvviVan
{
    public partial class _c17_ : System.Windows.Forms.Form
    {
        private void _ff_()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_c17_));
            _f641_ = new System.Windows.Forms.ToolTip(components);
            contextMenuComponent = new System.Windows.Forms.ContextMenuStrip(components);
            ContextMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuCompDescr = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuGotoPage = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuItemGotoObject = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuItemInsertCrossReference = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuAddToUserDb = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuGroup = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuMacro = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuCrossReference = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuUngroup = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorAnchorObject = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuAnchorObject = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuRemoveAnchor = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuSplitGroup = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorSplitGroup = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuAlign = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuAlignL = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuAlignHC = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuAlignR = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuAlignT = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuAlignVC = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuAlignB = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuRotate = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuRotate90 = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuRotate270 = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuMirror = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuMirrorH = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuMirrorV = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorDeleteConnector = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuDeleteConnector = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuOnlineServices = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorVirtualObject = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuConvertIntoVirtualObject = new System.Windows.Forms.ToolStripMenuItem();
            RulerH = new System.Windows.Forms.Panel();
            DrawPanel = new _c1a_();
            RulerV = new System.Windows.Forms.Panel();
            SplitterPanelH = new System.Windows.Forms.Panel();
            pageSplitterH = new FTControls.PageSplitter();
            SplitterPanelV = new System.Windows.Forms.Panel();
            pageSplitterV = new FTControls.PageSplitter();
            panelCorner = new System.Windows.Forms.Panel();
            toolStripDividerCorner = new System.Windows.Forms.ToolStrip();
            toolStripButtonDividerProps = new System.Windows.Forms.ToolStripButton();
            buttonPrev = new System.Windows.Forms.Button();
            buttonNext = new System.Windows.Forms.Button();
            panelPageList = new System.Windows.Forms.Panel();
            buttonLast = new System.Windows.Forms.Button();
            buttonFirst = new System.Windows.Forms.Button();
            labelTablePages = new System.Windows.Forms.Label();
            DidaTreeViewPanel = new System.Windows.Forms.Panel();
            textBoxSearchText = new System.Windows.Forms.TextBox();
            buttonSearch = new System.Windows.Forms.Button();
            treeViewDida = new System.Windows.Forms.TreeView();
            Splitter = new System.Windows.Forms.Splitter();
            imageList1 = new System.Windows.Forms.ImageList(components);
            contextMenuStripLine = new System.Windows.Forms.ContextMenuStrip(components);
            ContextMenuCutLine = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuCopyLine = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuPasteLine = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuDeleteLine = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuOrthogonalLine = new System.Windows.Forms.ToolStripMenuItem();
            ContextMenuStraightLine = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            ContextMenuPropertiesLine = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripConnector = new System.Windows.Forms.ContextMenuStrip(components);
            ConnectorContextMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            ConnectorContextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            ConnectorContextMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            ConnectorContextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            ConnectorContextMenuTerminator = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorNone = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorB = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorS0 = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorS1 = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorS2 = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorS3 = new System.Windows.Forms.ToolStripMenuItem();
            TerminatorS4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparatorConnectorDeleteCOnnector = new System.Windows.Forms.ToolStripSeparator();
            ConnectorContextMenuDeleteConnector = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            ConnectorContextMenuProperties = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuRepair = new System.Windows.Forms.ContextMenuStrip(components);
            contextMenuComponent.SuspendLayout();
            SplitterPanelH.SuspendLayout();
            SplitterPanelV.SuspendLayout();
            panelCorner.SuspendLayout();
            toolStripDividerCorner.SuspendLayout();
            panelPageList.SuspendLayout();
            DidaTreeViewPanel.SuspendLayout();
            contextMenuStripLine.SuspendLayout();
            contextMenuStripConnector.SuspendLayout();
            SuspendLayout();
            //
            // contextMenuComponent
            //
            contextMenuComponent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ContextMenuCut, ContextMenuCopy, ContextMenuPaste, ContextMenuDelete, toolStripSeparator5, ContextMenuCompDescr, ContextMenuGotoPage, ContextMenuItemGotoObject, ContextMenuItemInsertCrossReference, ContextMenuAddToUserDb, toolStripSeparator1, ContextMenuGroup, ContextMenuMacro, ContextMenuCrossReference, ContextMenuUngroup, toolStripSeparatorAnchorObject, ContextMenuAnchorObject, ContextMenuRemoveAnchor, toolStripSeparator10, ContextMenuSplitGroup, toolStripSeparatorSplitGroup, ContextMenuAlign, ContextMenuRotate, ContextMenuMirror, toolStripSeparatorDeleteConnector, ContextMenuDeleteConnector, toolStripSeparator3, ContextMenuProperties, ContextMenuOnlineServices, toolStripSeparatorVirtualObject, ContextMenuConvertIntoVirtualObject });
            contextMenuComponent.Name = "contextMenuComponent";
            contextMenuComponent.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuComponent, "contextMenuComponent");
            contextMenuComponent.Closing += _f59a_;
            contextMenuComponent.Opening += _f587_;
            //
            // ContextMenuCut
            //
            resources.ApplyResources(ContextMenuCut, "ContextMenuCut");
            ContextMenuCut.Name = "ContextMenuCut";
            ContextMenuCut.Click += _f574_;
            //
            // ContextMenuCopy
            //
            resources.ApplyResources(ContextMenuCopy, "ContextMenuCopy");
            ContextMenuCopy.Name = "ContextMenuCopy";
            ContextMenuCopy.Click += _f575_;
            //
            // ContextMenuPaste
            //
            resources.ApplyResources(ContextMenuPaste, "ContextMenuPaste");
            ContextMenuPaste.Name = "ContextMenuPaste";
            ContextMenuPaste.Click += _f576_;
            //
            // ContextMenuDelete
            //
            ContextMenuDelete.Image = Properties.Resources.delete;
            ContextMenuDelete.Name = "ContextMenuDelete";
            resources.ApplyResources(ContextMenuDelete, "ContextMenuDelete");
            ContextMenuDelete.Click += _f577_;
            //
            // toolStripSeparator5
            //
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            //
            // ContextMenuCompDescr
            //
            ContextMenuCompDescr.Name = "ContextMenuCompDescr";
            resources.ApplyResources(ContextMenuCompDescr, "ContextMenuCompDescr");
            ContextMenuCompDescr.Click += _f638_;
            //
            // ContextMenuGotoPage
            //
            ContextMenuGotoPage.Name = "ContextMenuGotoPage";
            resources.ApplyResources(ContextMenuGotoPage, "ContextMenuGotoPage");
            ContextMenuGotoPage.Click += _f566_;
            //
            // ContextMenuItemGotoObject
            //
            ContextMenuItemGotoObject.Name = "ContextMenuItemGotoObject";
            resources.ApplyResources(ContextMenuItemGotoObject, "ContextMenuItemGotoObject");
            //
            // ContextMenuItemInsertCrossReference
            //
            ContextMenuItemInsertCrossReference.Name = "ContextMenuItemInsertCrossReference";
            resources.ApplyResources(ContextMenuItemInsertCrossReference, "ContextMenuItemInsertCrossReference");
            //
            // ContextMenuAddToUserDb
            //
            ContextMenuAddToUserDb.Name = "ContextMenuAddToUserDb";
            resources.ApplyResources(ContextMenuAddToUserDb, "ContextMenuAddToUserDb");
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            //
            // ContextMenuGroup
            //
            ContextMenuGroup.Name = "ContextMenuGroup";
            resources.ApplyResources(ContextMenuGroup, "ContextMenuGroup");
            ContextMenuGroup.Click += _f56e_;
            //
            // ContextMenuMacro
            //
            ContextMenuMacro.Name = "ContextMenuMacro";
            resources.ApplyResources(ContextMenuMacro, "ContextMenuMacro");
            ContextMenuMacro.Click += _f56f_;
            //
            // ContextMenuCrossReference
            //
            ContextMenuCrossReference.Name = "ContextMenuCrossReference";
            resources.ApplyResources(ContextMenuCrossReference, "ContextMenuCrossReference");
            ContextMenuCrossReference.Click += _f570_;
            //
            // ContextMenuUngroup
            //
            ContextMenuUngroup.Name = "ContextMenuUngroup";
            resources.ApplyResources(ContextMenuUngroup, "ContextMenuUngroup");
            ContextMenuUngroup.Click += _f571_;
            //
            // toolStripSeparatorAnchorObject
            //
            toolStripSeparatorAnchorObject.Name = "toolStripSeparatorAnchorObject";
            resources.ApplyResources(toolStripSeparatorAnchorObject, "toolStripSeparatorAnchorObject");
            //
            // ContextMenuAnchorObject
            //
            ContextMenuAnchorObject.Name = "ContextMenuAnchorObject";
            resources.ApplyResources(ContextMenuAnchorObject, "ContextMenuAnchorObject");
            ContextMenuAnchorObject.Click += _f63f_;
            //
            // ContextMenuRemoveAnchor
            //
            ContextMenuRemoveAnchor.Name = "ContextMenuRemoveAnchor";
            resources.ApplyResources(ContextMenuRemoveAnchor, "ContextMenuRemoveAnchor");
            ContextMenuRemoveAnchor.Click += _f640_;
            //
            // toolStripSeparator10
            //
            toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");
            //
            // ContextMenuSplitGroup
            //
            ContextMenuSplitGroup.Name = "ContextMenuSplitGroup";
            resources.ApplyResources(ContextMenuSplitGroup, "ContextMenuSplitGroup");
            ContextMenuSplitGroup.Click += _f573_;
            //
            // toolStripSeparatorSplitGroup
            //
            toolStripSeparatorSplitGroup.Name = "toolStripSeparatorSplitGroup";
            resources.ApplyResources(toolStripSeparatorSplitGroup, "toolStripSeparatorSplitGroup");
            //
            // ContextMenuAlign
            //
            ContextMenuAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ContextMenuAlignL, ContextMenuAlignHC, ContextMenuAlignR, toolStripSeparator4, ContextMenuAlignT, ContextMenuAlignVC, ContextMenuAlignB });
            ContextMenuAlign.Name = "ContextMenuAlign";
            resources.ApplyResources(ContextMenuAlign, "ContextMenuAlign");
            //
            // ContextMenuAlignL
            //
            ContextMenuAlignL.Image = Properties.Resources.halignl;
            ContextMenuAlignL.Name = "ContextMenuAlignL";
            resources.ApplyResources(ContextMenuAlignL, "ContextMenuAlignL");
            ContextMenuAlignL.Click += _f57b_;
            //
            // ContextMenuAlignHC
            //
            ContextMenuAlignHC.Image = Properties.Resources.halignc;
            ContextMenuAlignHC.Name = "ContextMenuAlignHC";
            resources.ApplyResources(ContextMenuAlignHC, "ContextMenuAlignHC");
            ContextMenuAlignHC.Click += _f57c_;
            //
            // ContextMenuAlignR
            //
            ContextMenuAlignR.Image = Properties.Resources.halignr;
            ContextMenuAlignR.Name = "ContextMenuAlignR";
            resources.ApplyResources(ContextMenuAlignR, "ContextMenuAlignR");
            ContextMenuAlignR.Click += _f57d_;
            //
            // toolStripSeparator4
            //
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            //
            // ContextMenuAlignT
            //
            ContextMenuAlignT.Image = Properties.Resources.valignt;
            ContextMenuAlignT.Name = "ContextMenuAlignT";
            resources.ApplyResources(ContextMenuAlignT, "ContextMenuAlignT");
            ContextMenuAlignT.Click += _f578_;
            //
            // ContextMenuAlignVC
            //
            ContextMenuAlignVC.Image = Properties.Resources.valignc;
            ContextMenuAlignVC.Name = "ContextMenuAlignVC";
            resources.ApplyResources(ContextMenuAlignVC, "ContextMenuAlignVC");
            ContextMenuAlignVC.Click += _f579_;
            //
            // ContextMenuAlignB
            //
            ContextMenuAlignB.Image = Properties.Resources.valignb;
            ContextMenuAlignB.Name = "ContextMenuAlignB";
            resources.ApplyResources(ContextMenuAlignB, "ContextMenuAlignB");
            ContextMenuAlignB.Click += _f57a_;
            //
            // ContextMenuRotate
            //
            ContextMenuRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ContextMenuRotate90, ContextMenuRotate180, ContextMenuRotate270 });
            ContextMenuRotate.Name = "ContextMenuRotate";
            resources.ApplyResources(ContextMenuRotate, "ContextMenuRotate");
            //
            // ContextMenuRotate90
            //
            ContextMenuRotate90.Name = "ContextMenuRotate90";
            resources.ApplyResources(ContextMenuRotate90, "ContextMenuRotate90");
            ContextMenuRotate90.Click += _f57e_;
            //
            // ContextMenuRotate180
            //
            ContextMenuRotate180.Name = "ContextMenuRotate180";
            resources.ApplyResources(ContextMenuRotate180, "ContextMenuRotate180");
            ContextMenuRotate180.Click += _f57f_;
            //
            // ContextMenuRotate270
            //
            ContextMenuRotate270.Name = "ContextMenuRotate270";
            resources.ApplyResources(ContextMenuRotate270, "ContextMenuRotate270");
            ContextMenuRotate270.Click += _f580_;
            //
            // ContextMenuMirror
            //
            ContextMenuMirror.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ContextMenuMirrorH, ContextMenuMirrorV });
            ContextMenuMirror.Name = "ContextMenuMirror";
            resources.ApplyResources(ContextMenuMirror, "ContextMenuMirror");
            //
            // ContextMenuMirrorH
            //
            resources.ApplyResources(ContextMenuMirrorH, "ContextMenuMirrorH");
            ContextMenuMirrorH.Name = "ContextMenuMirrorH";
            ContextMenuMirrorH.Click += _f582_;
            //
            // ContextMenuMirrorV
            //
            resources.ApplyResources(ContextMenuMirrorV, "ContextMenuMirrorV");
            ContextMenuMirrorV.Name = "ContextMenuMirrorV";
            ContextMenuMirrorV.Click += _f583_;
            //
            // toolStripSeparatorDeleteConnector
            //
            toolStripSeparatorDeleteConnector.Name = "toolStripSeparatorDeleteConnector";
            resources.ApplyResources(toolStripSeparatorDeleteConnector, "toolStripSeparatorDeleteConnector");
            //
            // ContextMenuDeleteConnector
            //
            ContextMenuDeleteConnector.Name = "ContextMenuDeleteConnector";
            resources.ApplyResources(ContextMenuDeleteConnector, "ContextMenuDeleteConnector");
            ContextMenuDeleteConnector.Click += _f602_;
            //
            // toolStripSeparator3
            //
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            //
            // ContextMenuProperties
            //
            ContextMenuProperties.Name = "ContextMenuProperties";
            resources.ApplyResources(ContextMenuProperties, "ContextMenuProperties");
            ContextMenuProperties.Click += _f581_;
            //
            // ContextMenuOnlineServices
            //
            ContextMenuOnlineServices.Name = "ContextMenuOnlineServices";
            resources.ApplyResources(ContextMenuOnlineServices, "ContextMenuOnlineServices");
            //
            // toolStripSeparatorVirtualObject
            //
            toolStripSeparatorVirtualObject.Name = "toolStripSeparatorVirtualObject";
            resources.ApplyResources(toolStripSeparatorVirtualObject, "toolStripSeparatorVirtualObject");
            //
            // ContextMenuConvertIntoVirtualObject
            //
            ContextMenuConvertIntoVirtualObject.Name = "ContextMenuConvertIntoVirtualObject";
            resources.ApplyResources(ContextMenuConvertIntoVirtualObject, "ContextMenuConvertIntoVirtualObject");
            ContextMenuConvertIntoVirtualObject.Click += _f572_;
            //
            // RulerH
            //
            RulerH.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(RulerH, "RulerH");
            RulerH.Name = "RulerH";
            RulerH.Paint += _f5d8_;
            //
            // DrawPanel
            //
            resources.ApplyResources(DrawPanel, "DrawPanel");
            DrawPanel.Name = "DrawPanel";
            DrawPanel.Scroll += _f5f6_;
            DrawPanel.Paint += _f36a_;
            DrawPanel.MouseDoubleClick += _f54d_;
            DrawPanel.MouseDown += _f4db_;
            DrawPanel.MouseHover += _f546_;
            DrawPanel.MouseMove += _f403_;
            DrawPanel.MouseUp += _f4f3_;
            DrawPanel.PreviewKeyDown += _f5d0_;
            DrawPanel.KeyUp += _f5d4_;
            DrawPanel.KeyDown += _f547_;
            DrawPanel.KeyPress += _f53c_;
            DrawPanel.Resize += _f620_;
            //
            // RulerV
            //
            RulerV.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(RulerV, "RulerV");
            RulerV.Name = "RulerV";
            RulerV.Paint += _f5d9_;
            //
            // SplitterPanelH
            //
            resources.ApplyResources(SplitterPanelH, "SplitterPanelH");
            SplitterPanelH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SplitterPanelH.Controls.Add(pageSplitterH);
            SplitterPanelH.Name = "SplitterPanelH";
            pageSplitterH._f39b3_ = true;
            pageSplitterH._f39b5_ = true;
            resources.ApplyResources(pageSplitterH, "pageSplitterH");
            pageSplitterH._f39ba_ = System.Drawing.SystemColors.ControlText;
            pageSplitterH._f39b9_ = 8.25D;
            pageSplitterH._f39b8_ = "Microsoft Sans Serif";
            pageSplitterH._f3971_ = System.Drawing.FontStyle.Regular;
            pageSplitterH.Horizontal = true;
            pageSplitterH.Name = "pageSplitterH";
            pageSplitterH.Offset = 0D;
            pageSplitterH._f39b6_ = null;
            pageSplitterH._f39b7_ = null;
            pageSplitterH.Zoom = 1D;
            pageSplitterH.KeyDown += _f5fa_;
            pageSplitterH.KeyPress += _f5f7_;
            pageSplitterH.KeyUp += _f5f9_;
            pageSplitterH.PreviewKeyDown += _f5f8_;
            //
            // SplitterPanelV
            //
            resources.ApplyResources(SplitterPanelV, "SplitterPanelV");
            SplitterPanelV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SplitterPanelV.Controls.Add(pageSplitterV);
            SplitterPanelV.Name = "SplitterPanelV";
            pageSplitterV._f39b3_ = true;
            pageSplitterV._f39b5_ = true;
            resources.ApplyResources(pageSplitterV, "pageSplitterV");
            pageSplitterV._f39ba_ = System.Drawing.SystemColors.ControlText;
            pageSplitterV._f39b9_ = 8.25D;
            pageSplitterV._f39b8_ = "Microsoft Sans Serif";
            pageSplitterV._f3971_ = System.Drawing.FontStyle.Regular;
            pageSplitterV.Horizontal = false;
            pageSplitterV.Name = "pageSplitterV";
            pageSplitterV.Offset = 0D;
            pageSplitterV._f39b6_ = null;
            pageSplitterV._f39b7_ = null;
            pageSplitterV.Zoom = 1D;
            pageSplitterV.KeyDown += _f5fa_;
            pageSplitterV.KeyPress += _f5f7_;
            pageSplitterV.KeyUp += _f5f9_;
            pageSplitterV.PreviewKeyDown += _f5f8_;
            //
            // panelCorner
            //
            panelCorner.BackColor = System.Drawing.SystemColors.Control;
            panelCorner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelCorner.Controls.Add(toolStripDividerCorner);
            resources.ApplyResources(panelCorner, "panelCorner");
            panelCorner.Name = "panelCorner";
            //
            // toolStripDividerCorner
            //
            resources.ApplyResources(toolStripDividerCorner, "toolStripDividerCorner");
            toolStripDividerCorner.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripDividerCorner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripButtonDividerProps });
            toolStripDividerCorner.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStripDividerCorner.Name = "toolStripDividerCorner";
            toolStripDividerCorner.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            //
            // toolStripButtonDividerProps
            //
            resources.ApplyResources(toolStripButtonDividerProps, "toolStripButtonDividerProps");
            toolStripButtonDividerProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripButtonDividerProps.Margin = new System.Windows.Forms.Padding(0);
            toolStripButtonDividerProps.Name = "toolStripButtonDividerProps";
            toolStripButtonDividerProps.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            toolStripButtonDividerProps.Click += _f600_;
            //
            // buttonPrev
            //
            resources.ApplyResources(buttonPrev, "buttonPrev");
            buttonPrev.Name = "buttonPrev";
            buttonPrev.UseVisualStyleBackColor = true;
            buttonPrev.Click += _f339_;
            buttonPrev.KeyDown += _f5fa_;
            buttonPrev.KeyPress += _f5f7_;
            buttonPrev.KeyUp += _f5f9_;
            buttonPrev.PreviewKeyDown += _f5f8_;
            //
            // buttonNext
            //
            resources.ApplyResources(buttonNext, "buttonNext");
            buttonNext.Name = "buttonNext";
            buttonNext.UseVisualStyleBackColor = true;
            buttonNext.Click += _f33a_;
            buttonNext.KeyDown += _f5fa_;
            buttonNext.KeyPress += _f5f7_;
            buttonNext.KeyUp += _f5f9_;
            buttonNext.PreviewKeyDown += _f5f8_;
            //
            // panelPageList
            //
            resources.ApplyResources(panelPageList, "panelPageList");
            panelPageList.BackColor = System.Drawing.SystemColors.Control;
            panelPageList.Controls.Add(buttonLast);
            panelPageList.Controls.Add(buttonFirst);
            panelPageList.Controls.Add(labelTablePages);
            panelPageList.Controls.Add(buttonPrev);
            panelPageList.Controls.Add(buttonNext);
            panelPageList.Name = "panelPageList";
            panelPageList.PreviewKeyDown += _f5f8_;
            //
            // buttonLast
            //
            resources.ApplyResources(buttonLast, "buttonLast");
            buttonLast.Name = "buttonLast";
            buttonLast.UseVisualStyleBackColor = true;
            buttonLast.Click += _f33d_;
            buttonLast.KeyDown += _f5fa_;
            buttonLast.KeyPress += _f5f7_;
            buttonLast.KeyUp += _f5f9_;
            buttonLast.PreviewKeyDown += _f5f8_;
            //
            // buttonFirst
            //
            resources.ApplyResources(buttonFirst, "buttonFirst");
            buttonFirst.Name = "buttonFirst";
            buttonFirst.UseVisualStyleBackColor = true;
            buttonFirst.Click += _f33c_;
            buttonFirst.KeyDown += _f5fa_;
            buttonFirst.KeyPress += _f5f7_;
            buttonFirst.KeyUp += _f5f9_;
            buttonFirst.PreviewKeyDown += _f5f8_;
            //
            // labelTablePages
            //
            resources.ApplyResources(labelTablePages, "labelTablePages");
            labelTablePages.Name = "labelTablePages";
            labelTablePages.PreviewKeyDown += _f5f8_;
            //
            // DidaTreeViewPanel
            //
            DidaTreeViewPanel.BackColor = System.Drawing.SystemColors.Control;
            DidaTreeViewPanel.Controls.Add(textBoxSearchText);
            DidaTreeViewPanel.Controls.Add(buttonSearch);
            DidaTreeViewPanel.Controls.Add(treeViewDida);
            DidaTreeViewPanel.Controls.Add(Splitter);
            resources.ApplyResources(DidaTreeViewPanel, "DidaTreeViewPanel");
            DidaTreeViewPanel.Name = "DidaTreeViewPanel";
            //
            // textBoxSearchText
            //
            resources.ApplyResources(textBoxSearchText, "textBoxSearchText");
            textBoxSearchText.Name = "textBoxSearchText";
            //
            // buttonSearch
            //
            resources.ApplyResources(buttonSearch, "buttonSearch");
            buttonSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonSearch.Name = "buttonSearch";
            buttonSearch.UseVisualStyleBackColor = true;
            buttonSearch.Click += _f62a_;
            //
            // treeViewDida
            //
            resources.ApplyResources(treeViewDida, "treeViewDida");
            treeViewDida.Name = "treeViewDida";
            treeViewDida.AfterSelect += _f60a_;
            //
            // Splitter
            //
            Splitter.BackColor = System.Drawing.SystemColors.Control;
            Splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(Splitter, "Splitter");
            Splitter.Name = "Splitter";
            Splitter.TabStop = false;
            Splitter.MouseDoubleClick += _f629_;
            Splitter.MouseCaptureChanged += _f625_;
            Splitter.MouseDown += _f626_;
            Splitter.MouseEnter += _f623_;
            Splitter.MouseLeave += _f624_;
            Splitter.MouseMove += _f628_;
            Splitter.MouseUp += _f627_;
            //
            // imageList1
            //
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // the image stream is missing from the resources: six blank placeholders
            for (int i = imageList1.Images.Count; i < 6; i++) imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            imageList1.Images.SetKeyName(0, "tvfo0.bmp");
            imageList1.Images.SetKeyName(1, "tvfo1.bmp");
            imageList1.Images.SetKeyName(2, "tvfi0.bmp");
            imageList1.Images.SetKeyName(3, "tvfi1.bmp");
            imageList1.Images.SetKeyName(4, "tvan0.bmp");
            imageList1.Images.SetKeyName(5, "tvan1.bmp");
            //
            // contextMenuStripLine
            //
            contextMenuStripLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ContextMenuCutLine, ContextMenuCopyLine, ContextMenuPasteLine, ContextMenuDeleteLine, toolStripSeparator7, ContextMenuOrthogonalLine, ContextMenuStraightLine, toolStripSeparator8, ContextMenuPropertiesLine });
            contextMenuStripLine.Name = "contextMenuStripLine";
            contextMenuStripLine.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuStripLine, "contextMenuStripLine");
            contextMenuStripLine.Opening += _f584_;
            //
            // ContextMenuCutLine
            //
            resources.ApplyResources(ContextMenuCutLine, "ContextMenuCutLine");
            ContextMenuCutLine.Name = "ContextMenuCutLine";
            ContextMenuCutLine.Click += _f574_;
            //
            // ContextMenuCopyLine
            //
            resources.ApplyResources(ContextMenuCopyLine, "ContextMenuCopyLine");
            ContextMenuCopyLine.Name = "ContextMenuCopyLine";
            ContextMenuCopyLine.Click += _f575_;
            //
            // ContextMenuPasteLine
            //
            resources.ApplyResources(ContextMenuPasteLine, "ContextMenuPasteLine");
            ContextMenuPasteLine.Name = "ContextMenuPasteLine";
            ContextMenuPasteLine.Click += _f576_;
            //
            // ContextMenuDeleteLine
            //
            ContextMenuDeleteLine.Image = Properties.Resources.delete;
            ContextMenuDeleteLine.Name = "ContextMenuDeleteLine";
            resources.ApplyResources(ContextMenuDeleteLine, "ContextMenuDeleteLine");
            ContextMenuDeleteLine.Click += _f577_;
            //
            // toolStripSeparator7
            //
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            //
            // ContextMenuOrthogonalLine
            //
            ContextMenuOrthogonalLine.Name = "ContextMenuOrthogonalLine";
            resources.ApplyResources(ContextMenuOrthogonalLine, "ContextMenuOrthogonalLine");
            ContextMenuOrthogonalLine.Click += _f304_;
            //
            // ContextMenuStraightLine
            //
            ContextMenuStraightLine.Name = "ContextMenuStraightLine";
            resources.ApplyResources(ContextMenuStraightLine, "ContextMenuStraightLine");
            ContextMenuStraightLine.Click += _f303_;
            //
            // toolStripSeparator8
            //
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            //
            // ContextMenuPropertiesLine
            //
            ContextMenuPropertiesLine.Name = "ContextMenuPropertiesLine";
            resources.ApplyResources(ContextMenuPropertiesLine, "ContextMenuPropertiesLine");
            ContextMenuPropertiesLine.Click += _f581_;
            //
            // contextMenuStripConnector
            //
            contextMenuStripConnector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ConnectorContextMenuCut, ConnectorContextMenuCopy, ConnectorContextMenuPaste, ConnectorContextMenuDelete, toolStripSeparator6, ConnectorContextMenuTerminator, toolStripSeparatorConnectorDeleteCOnnector, ConnectorContextMenuDeleteConnector, toolStripSeparator9, ConnectorContextMenuProperties });
            contextMenuStripConnector.Name = "contextMenuStripLine";
            contextMenuStripConnector.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuStripConnector, "contextMenuStripConnector");
            contextMenuStripConnector.Opening += _f586_;
            //
            // ConnectorContextMenuCut
            //
            resources.ApplyResources(ConnectorContextMenuCut, "ConnectorContextMenuCut");
            ConnectorContextMenuCut.Name = "ConnectorContextMenuCut";
            ConnectorContextMenuCut.Click += _f574_;
            //
            // ConnectorContextMenuCopy
            //
            resources.ApplyResources(ConnectorContextMenuCopy, "ConnectorContextMenuCopy");
            ConnectorContextMenuCopy.Name = "ConnectorContextMenuCopy";
            ConnectorContextMenuCopy.Click += _f575_;
            //
            // ConnectorContextMenuPaste
            //
            resources.ApplyResources(ConnectorContextMenuPaste, "ConnectorContextMenuPaste");
            ConnectorContextMenuPaste.Name = "ConnectorContextMenuPaste";
            ConnectorContextMenuPaste.Click += _f576_;
            //
            // ConnectorContextMenuDelete
            //
            ConnectorContextMenuDelete.Image = Properties.Resources.delete;
            ConnectorContextMenuDelete.Name = "ConnectorContextMenuDelete";
            resources.ApplyResources(ConnectorContextMenuDelete, "ConnectorContextMenuDelete");
            ConnectorContextMenuDelete.Click += _f577_;
            //
            // toolStripSeparator6
            //
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            //
            // ConnectorContextMenuTerminator
            //
            ConnectorContextMenuTerminator.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { TerminatorNone, TerminatorB, TerminatorS0, TerminatorS1, TerminatorS2, TerminatorS3, TerminatorS4 });
            ConnectorContextMenuTerminator.Name = "ConnectorContextMenuTerminator";
            resources.ApplyResources(ConnectorContextMenuTerminator, "ConnectorContextMenuTerminator");
            //
            // TerminatorNone
            //
            resources.ApplyResources(TerminatorNone, "TerminatorNone");
            TerminatorNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorNone.Image = Properties.Resources.term_frame;
            TerminatorNone.Name = "TerminatorNone";
            TerminatorNone.Click += _f639_;
            //
            // TerminatorB
            //
            resources.ApplyResources(TerminatorB, "TerminatorB");
            TerminatorB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorB.Image = Properties.Resources.term_b;
            TerminatorB.Name = "TerminatorB";
            TerminatorB.Click += _f639_;
            //
            // TerminatorS0
            //
            resources.ApplyResources(TerminatorS0, "TerminatorS0");
            TerminatorS0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorS0.Image = Properties.Resources.term_s0;
            TerminatorS0.Name = "TerminatorS0";
            TerminatorS0.Click += _f639_;
            //
            // TerminatorS1
            //
            resources.ApplyResources(TerminatorS1, "TerminatorS1");
            TerminatorS1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorS1.Image = Properties.Resources.term_s1;
            TerminatorS1.Name = "TerminatorS1";
            TerminatorS1.Click += _f639_;
            //
            // TerminatorS2
            //
            resources.ApplyResources(TerminatorS2, "TerminatorS2");
            TerminatorS2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorS2.Image = Properties.Resources.term_s2;
            TerminatorS2.Name = "TerminatorS2";
            TerminatorS2.Click += _f639_;
            //
            // TerminatorS3
            //
            resources.ApplyResources(TerminatorS3, "TerminatorS3");
            TerminatorS3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorS3.Image = Properties.Resources.term_s3;
            TerminatorS3.Name = "TerminatorS3";
            TerminatorS3.Click += _f639_;
            //
            // TerminatorS4
            //
            resources.ApplyResources(TerminatorS4, "TerminatorS4");
            TerminatorS4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            TerminatorS4.Image = Properties.Resources.term_s4;
            TerminatorS4.Name = "TerminatorS4";
            TerminatorS4.Click += _f639_;
            //
            // toolStripSeparatorConnectorDeleteCOnnector
            //
            toolStripSeparatorConnectorDeleteCOnnector.Name = "toolStripSeparatorConnectorDeleteCOnnector";
            resources.ApplyResources(toolStripSeparatorConnectorDeleteCOnnector, "toolStripSeparatorConnectorDeleteCOnnector");
            //
            // ConnectorContextMenuDeleteConnector
            //
            ConnectorContextMenuDeleteConnector.Name = "ConnectorContextMenuDeleteConnector";
            resources.ApplyResources(ConnectorContextMenuDeleteConnector, "ConnectorContextMenuDeleteConnector");
            ConnectorContextMenuDeleteConnector.Click += _f602_;
            //
            // toolStripSeparator9
            //
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            //
            // ConnectorContextMenuProperties
            //
            ConnectorContextMenuProperties.Name = "ConnectorContextMenuProperties";
            resources.ApplyResources(ConnectorContextMenuProperties, "ConnectorContextMenuProperties");
            ConnectorContextMenuProperties.Click += _f581_;
            //
            // contextMenuRepair
            //
            contextMenuRepair.Name = "contextMenuRepair";
            contextMenuRepair.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(contextMenuRepair, "contextMenuRepair");
            //
            // _c17_
            //
            AcceptButton = buttonSearch;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            Controls.Add(DidaTreeViewPanel);
            Controls.Add(DrawPanel);
            Controls.Add(panelPageList);
            Controls.Add(SplitterPanelV);
            Controls.Add(SplitterPanelH);
            Controls.Add(RulerV);
            Controls.Add(RulerH);
            Controls.Add(panelCorner);
            Name = "_c17_";
            ShowInTaskbar = false;
            Activated += _f541_;
            Deactivate += _f5d5_;
            FormClosing += _f400_;
            FormClosed += _f401_;
            Load += _f329_;
            Shown += _f63b_;
            KeyDown += _f547_;
            KeyPress += _f53c_;
            KeyUp += _f5d4_;
            PreviewKeyDown += _f5d0_;
            Resize += _f558_;
            contextMenuComponent.ResumeLayout(false);
            SplitterPanelH.ResumeLayout(false);
            SplitterPanelV.ResumeLayout(false);
            panelCorner.ResumeLayout(false);
            panelCorner.PerformLayout();
            toolStripDividerCorner.ResumeLayout(false);
            toolStripDividerCorner.PerformLayout();
            panelPageList.ResumeLayout(false);
            DidaTreeViewPanel.ResumeLayout(false);
            DidaTreeViewPanel.PerformLayout();
            contextMenuStripLine.ResumeLayout(false);
            contextMenuStripConnector.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
