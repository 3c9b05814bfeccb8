namespace ValnoLia.Documents.UI.Components.WorkCenter
{
    partial class WorkCenterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar explorerBar;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Bottom;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.HelpPanelControl helpPanelControl1;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.ReportListControl reportListControl;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.ProcessDiagramControl processDiagramControl;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.LargeHeaderControl largeHeaderControl;
        private System.Windows.Forms.SplitContainer splitContainerWorkspace;
        protected Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkCenterForm));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            this.explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.splitContainerWorkspace = new System.Windows.Forms.SplitContainer();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.largeHeaderControl = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.LargeHeaderControl();
            this.processDiagramControl = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.ProcessDiagramControl();
            this.reportListControl = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.ReportListControl();
            this.helpPanelControl1 = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.HelpPanelControl();
            this._Panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerWorkspace)).BeginInit();
            this.splitContainerWorkspace.Panel1.SuspendLayout();
            this.splitContainerWorkspace.Panel2.SuspendLayout();
            this.splitContainerWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBar
            // 
            this.explorerBar.AnimationEnabled = false;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.explorerBar.Appearance = appearance1;
            this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.explorerBar.ColumnSpacing = 4;
            this.explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 7;
            this.explorerBar.GroupSettings.ItemSort = Infragistics.Win.UltraWinExplorerBar.ItemSortType.SortDescending;
            this.explorerBar.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
            this.explorerBar.GroupSpacing = 0;
            this.explorerBar.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disable;
            this.explorerBar.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Disable;
            this.explorerBar.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Bottom";
            this.explorerBar.ItemSettings.AppearancesLarge.ActiveAppearance = appearance3;
            appearance4.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Bottom";
            this.explorerBar.ItemSettings.AppearancesLarge.Appearance = appearance4;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Bottom";
            this.explorerBar.ItemSettings.AppearancesLarge.HotTrackAppearance = appearance5;
            this.explorerBar.ItemSettings.Height = 65;
            this.explorerBar.ItemSettings.MaxLines = 2;
            this.explorerBar.ItemSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBar.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Button;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Margins.Bottom = 0;
            this.explorerBar.Margins.Left = 0;
            this.explorerBar.Margins.Right = 0;
            this.explorerBar.Margins.Top = 0;
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.NavigationAllowGroupReorder = false;
            this.explorerBar.NavigationCurrentGroupAreaHeaderVisible = false;
            this.explorerBar.Size = new System.Drawing.Size(190, 533);
            this.explorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Office2007Taskbar;
            this.explorerBar.TabIndex = 1;
            this.explorerBar.TabStop = false;
            this.explorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPane;
            this.explorerBar.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.explorerBar_ActiveItemChanged);
            this.explorerBar.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.explorerBar_ItemCheckStateChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.explorerBar);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.splitContainerWorkspace);
            this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Left);
            this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Right);
            this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Top);
            this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Bottom);
            this.splitContainer.Size = new System.Drawing.Size(1100, 533);
            this.splitContainer.SplitterDistance = 190;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 2;
            // 
            // splitContainerWorkspace
            // 
            this.splitContainerWorkspace.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerWorkspace.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerWorkspace.Location = new System.Drawing.Point(0, 0);
            this.splitContainerWorkspace.Name = "splitContainerWorkspace";
            this.splitContainerWorkspace.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerWorkspace.Panel1
            // 
            this.splitContainerWorkspace.Panel1.Controls.Add(this.ultraLabel1);
            this.splitContainerWorkspace.Panel1.Controls.Add(this.largeHeaderControl);
            this.splitContainerWorkspace.Panel1.Controls.Add(this.processDiagramControl);
            this.splitContainerWorkspace.Panel1.Padding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            // 
            // splitContainerWorkspace.Panel2
            // 
            this.splitContainerWorkspace.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerWorkspace.Panel2.Controls.Add(this.reportListControl);
            this.splitContainerWorkspace.Panel2.Controls.Add(this.helpPanelControl1);
            this.splitContainerWorkspace.Size = new System.Drawing.Size(909, 510);
            this.splitContainerWorkspace.SplitterDistance = 288;
            this.splitContainerWorkspace.SplitterWidth = 3;
            this.splitContainerWorkspace.TabIndex = 31;
            // 
            // ultraLabel1
            // 
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.Name = "Arial";
            appearance20.FontData.SizeInPoints = 12F;
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance20;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.White;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(1, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(906, 1);
            this.ultraLabel1.TabIndex = 27;
            this.ultraLabel1.Visible = false;
            // 
            // largeHeaderControl
            // 
            this.largeHeaderControl.BackColor = System.Drawing.SystemColors.Control;
            this.largeHeaderControl.Caption = "Store Transfer";
            this.largeHeaderControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.largeHeaderControl.Location = new System.Drawing.Point(1, 0);
            this.largeHeaderControl.Name = "largeHeaderControl";
            this.largeHeaderControl.Size = new System.Drawing.Size(906, 30);
            this.largeHeaderControl.TabIndex = 26;
            // 
            // processDiagramControl
            // 
            this.processDiagramControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.processDiagramControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.processDiagramControl.Location = new System.Drawing.Point(1, 0);
            this.processDiagramControl.Name = "processDiagramControl";
            this.processDiagramControl.Size = new System.Drawing.Size(906, 288);
            this.processDiagramControl.TabIndex = 10;
            this.processDiagramControl.ButtonClick += new System.EventHandler(this.processDiagramControl_ButtonClick);
            this.processDiagramControl.DraftsClick += new System.EventHandler(this.processDiagramControl_DraftsClick);
            // 
            // reportListControl
            // 
            this.reportListControl.BackColor = System.Drawing.SystemColors.Window;
            this.reportListControl.Caption = "Reports";
            this.reportListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportListControl.Location = new System.Drawing.Point(0, 0);
            this.reportListControl.Name = "reportListControl";
            this.reportListControl.Padding = new System.Windows.Forms.Padding(1);
            this.reportListControl.Size = new System.Drawing.Size(604, 219);
            this.reportListControl.TabIndex = 0;
            // 
            // helpPanelControl1
            // 
            this.helpPanelControl1.Caption = "Help Center";
            this.helpPanelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpPanelControl1.Location = new System.Drawing.Point(604, 0);
            this.helpPanelControl1.Name = "helpPanelControl1";
            this.helpPanelControl1.Size = new System.Drawing.Size(305, 219);
            this.helpPanelControl1.TabIndex = 10;
            // 
            // _Panel2_Toolbars_Dock_Area_Left
            // 
            this._Panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._Panel2_Toolbars_Dock_Area_Left.Name = "_Panel2_Toolbars_Dock_Area_Left";
            this._Panel2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 510);
            this._Panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            // 
            // ToolbarsManager
            // 
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this.splitContainer.Panel2;
            this.ToolbarsManager.ImageSizeLarge = new System.Drawing.Size(85, 32);
            this.ToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.Center;
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "MainBar";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ToolbarsManager.UseLargeImagesOnToolbar = true;
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            // 
            // _Panel2_Toolbars_Dock_Area_Right
            // 
            this._Panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(909, 0);
            this._Panel2_Toolbars_Dock_Area_Right.Name = "_Panel2_Toolbars_Dock_Area_Right";
            this._Panel2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 510);
            this._Panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            // 
            // _Panel2_Toolbars_Dock_Area_Top
            // 
            this._Panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Panel2_Toolbars_Dock_Area_Top.Name = "_Panel2_Toolbars_Dock_Area_Top";
            this._Panel2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(909, 0);
            this._Panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            // 
            // _Panel2_Toolbars_Dock_Area_Bottom
            // 
            this._Panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 510);
            this._Panel2_Toolbars_Dock_Area_Bottom.Name = "_Panel2_Toolbars_Dock_Area_Bottom";
            this._Panel2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(909, 23);
            this._Panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            // 
            // WorkCenterForm
            // 
            this.ClientSize = new System.Drawing.Size(1100, 533);
            this.Controls.Add(this.splitContainer);
            this.MinimumSize = new System.Drawing.Size(800, 540);
            this.Name = "WorkCenterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Center";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WorkCenterForm_FormClosed);
            this.Load += new System.EventHandler(this.WorkCenterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.splitContainerWorkspace.Panel1.ResumeLayout(false);
            this.splitContainerWorkspace.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerWorkspace)).EndInit();
            this.splitContainerWorkspace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
