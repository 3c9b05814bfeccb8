using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using ValnoLia.Documents.UI.Core;

using ControlBase=Infragistics.Win.Misc.ControlBase;

namespace ValnoLia.Client.PlanOptionCodes
{
	internal class PlanOptionCodesControl : UserControl, MelreVex.Wireless.UIP.ServicePlanManagements.IServicePlanCodesControl
	{
		ServiceCollection _services;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		IContainer components = null;

		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlanOptionCodesControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlanOptionCodesControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlanOptionCodesControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PlanOptionCodesControl_Toolbars_Dock_Area_Bottom;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridPlanOptionCodes;
    public System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
    public System.Windows.Forms.Panel panelLoading;
    public Infragistics.Win.Misc.UltraLabel ultraLabel1;
    public System.Windows.Forms.PictureBox pictureBox2;

    void MelreVex.Wireless.UIP.ServicePlanManagements.IServicePlanCodesControl.Load(Int32 planoptionid)
    {
      try
      {
        var document = Contract.PlanOptionCodes.PlanOptionCodeFactory.CreatePlanOptionCodeListDocument(planoptionid);
        SetDocument(document);
        _services["Initialize"].Invoke();
      }
      catch (Exception oError)
      {
        ValnoLia.Documents.UI.WorkspaceCore.HandleException(oError);
      }
    }

    void MelreVex.Wireless.UIP.ServicePlanManagements.IServicePlanCodesControl.Save(Int32 planoptionid)
    {
      _document.PlanOptionId = planoptionid;
      _services["Save"].Invoke();
    }


    void PlanOptionCodesControl_Load(object sender, EventArgs e)
      {
        InitializeServices();
      }

    void PlanOptionCodesControl_Shown(object sender, EventArgs e)
      {
      }

    public void ProcessTabKey()
      {
        ProcessTabKey(true);
      }

    void InitializeServices()
      {
        _services = new ServiceCollection(this);
        _services.ServiceStatusChanged += Services_ServiceStatusChanged;
        _services.Add("Initialize", new InitializerService());
        _services.Add("SetupSource", new SetupSourceService());
        _services.Add("Tabber", new TabberService());
        _services.Add("ContextMenu", new ContextMenuService());
        _services.Add("Validator", new ValidationService());
        _services.Add("Delete", new DeleteService());
        _services.Add("Edit", new EditService());
        _services.Add("Save", new SaveService());
      }
    
    void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
      {
        if (!(e.Tool is ButtonTool))
          return;

        var toolKey = e.Tool.Key;
        ServiceHelper.ToolbarHelperInvokeService(_services, toolKey);
      }

    void Services_ServiceStatusChanged(object sender, EventArgs e)
      {
        var service = sender as ServiceBase;
        if (service == null)
          return;
        ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, service);
      }


    #region IMvcWorkspace Members

		Contract.PlanOptionCodes.PlanOptionCodeListDocument _document;
		public Contract.PlanOptionCodes.PlanOptionCodeListDocument Document
		{
			get { return _document; }
		}

		internal void SetDocument(Contract.PlanOptionCodes.PlanOptionCodeListDocument document)
		{
			if(document == null)
				throw new ArgumentNullException("Document should be valid non-null reference.");
			_document = document;
		}
		
		#endregion
    
    public PlanOptionCodesControl()
    {
      InitializeComponent();

      if (!DesignMode)
      {
        FormBase.RecursivelyFormatForWinXP(this);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing && (components!=null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Windows Form Designer generated code
    
    void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsLocked");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsChanged");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNew");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar mainBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::ValnoLia.Client.PlanOptionCodes.PlanOptionCodesControl));
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.gridPlanOptionCodes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
			this.panelLoading = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPlanOptionCodes)).BeginInit();
			this.tableLayoutProgress.SuspendLayout();
			this.panelLoading.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this;
			this.toolbarsManager.ShowFullMenusDelay = 500;
			mainBar.DockedColumn = 0;
			mainBar.DockedRow = 0;
			mainBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			mainBar.Text = "MainBar";
			mainBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainBar});
			buttonTool2.SharedProps.Caption = "Delete";
			popupMenu.SharedProps.Caption = "PopupMenu";
			popupMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            popupMenu});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// gridPlanOptionCodes
			// 
			this.toolbarsManager.SetContextMenuUltra(this.gridPlanOptionCodes, "PopupMenu");
			this.gridPlanOptionCodes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.Caption = "Code";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.MaxLength = 50;
			ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
			ultraGridBand1.UseRowLayout = true;
			this.gridPlanOptionCodes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridPlanOptionCodes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridPlanOptionCodes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.BorderColor = System.Drawing.SystemColors.Window;
			this.gridPlanOptionCodes.DisplayLayout.GroupByBox.Appearance = appearance1;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridPlanOptionCodes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.gridPlanOptionCodes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance2.BackColor2 = System.Drawing.SystemColors.Control;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridPlanOptionCodes.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
			this.gridPlanOptionCodes.DisplayLayout.MaxColScrollRegions = 1;
			this.gridPlanOptionCodes.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridPlanOptionCodes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
			this.gridPlanOptionCodes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridPlanOptionCodes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridPlanOptionCodes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridPlanOptionCodes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPlanOptionCodes.Location = new System.Drawing.Point(0, 24);
			this.gridPlanOptionCodes.Name = "gridPlanOptionCodes";
			this.gridPlanOptionCodes.Size = new System.Drawing.Size(687, 317);
			this.gridPlanOptionCodes.TabIndex = 4;
			// 
			// _PlanOptionCodesControl_Toolbars_Dock_Area_Left
			// 
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.Name = "_PlanOptionCodesControl_Toolbars_Dock_Area_Left";
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 317);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// _PlanOptionCodesControl_Toolbars_Dock_Area_Right
			// 
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(687, 24);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.Name = "_PlanOptionCodesControl_Toolbars_Dock_Area_Right";
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 317);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _PlanOptionCodesControl_Toolbars_Dock_Area_Top
			// 
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.Name = "_PlanOptionCodesControl_Toolbars_Dock_Area_Top";
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(687, 24);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _PlanOptionCodesControl_Toolbars_Dock_Area_Bottom
			// 
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 341);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.Name = "_PlanOptionCodesControl_Toolbars_Dock_Area_Bottom";
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(687, 0);
			this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// tableLayoutProgress
			// 
			this.tableLayoutProgress.ColumnCount = 3;
			this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgress.Controls.Add(this.panelLoading, 1, 1);
			this.tableLayoutProgress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutProgress.Location = new System.Drawing.Point(0, 24);
			this.tableLayoutProgress.Name = "tableLayoutProgress";
			this.tableLayoutProgress.RowCount = 3;
			this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
			this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tableLayoutProgress.Size = new System.Drawing.Size(687, 317);
			this.tableLayoutProgress.TabIndex = 14;
			// 
			// panelLoading
			// 
			this.panelLoading.Controls.Add(this.ultraLabel1);
			this.panelLoading.Controls.Add(this.pictureBox2);
			this.panelLoading.Location = new System.Drawing.Point(296, 115);
			this.panelLoading.Name = "panelLoading";
			this.panelLoading.Size = new System.Drawing.Size(94, 28);
			this.panelLoading.TabIndex = 1;
			// 
			// ultraLabel1
			// 
			appearance8.FontData.Name = "Tahoma";
			appearance8.FontData.SizeInPoints = 8F;
			appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = appearance8;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraLabel1.Location = new System.Drawing.Point(24, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(70, 28);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Loading ...";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 28);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 0;
			this.pictureBox2.TabStop = false;
			// 
			// PlanOptionCodesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutProgress);
			this.Controls.Add(this.gridPlanOptionCodes);
			this.Controls.Add(this._PlanOptionCodesControl_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._PlanOptionCodesControl_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._PlanOptionCodesControl_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._PlanOptionCodesControl_Toolbars_Dock_Area_Bottom);
			this.Name = "PlanOptionCodesControl";
			this.Size = new System.Drawing.Size(687, 341);
			this.Load += new System.EventHandler(this.PlanOptionCodesControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPlanOptionCodes)).EndInit();
			this.tableLayoutProgress.ResumeLayout(false);
			this.panelLoading.ResumeLayout(false);
			this.panelLoading.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);

    }
        #endregion
    }
}
