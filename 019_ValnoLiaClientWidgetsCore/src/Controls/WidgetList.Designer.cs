namespace ValnoLia.Client.Widgets.Core.Controls
{
    partial class WidgetList
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("keySelectCustomWidget");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btRTF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btWeb");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btReporting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btRTF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btWeb");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btReporting");
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.btChangeBG = new Infragistics.Win.Misc.UltraButton();
            this.btSelectCustomWidget = new Infragistics.Win.Misc.UltraDropDownButton();
            this.btSave = new Infragistics.Win.Misc.UltraButton();
            this.btAddNewWidget = new Infragistics.Win.Misc.UltraButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnWidgets = new Infragistics.Win.Misc.UltraPanel();
            this._WidgetList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WidgetList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WidgetList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WidgetList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.pnWidgets.ClientArea.SuspendLayout();
            this.pnWidgets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            appearance1.BackColor = System.Drawing.Color.Black;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.ultraPanel2.Appearance = appearance1;
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btChangeBG);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSelectCustomWidget);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 83);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(274, 66);
            this.ultraPanel2.TabIndex = 1;
            // 
            // btChangeBG
            // 
            this.btChangeBG.AcceptsFocus = false;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            appearance2.ForeColor = System.Drawing.Color.White;
            this.btChangeBG.Appearance = appearance2;
            this.btChangeBG.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            this.btChangeBG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btChangeBG.Location = new System.Drawing.Point(144, 3);
            this.btChangeBG.Name = "btChangeBG";
            this.btChangeBG.Size = new System.Drawing.Size(124, 29);
            this.btChangeBG.TabIndex = 3;
            this.btChangeBG.TabStop = false;
            this.btChangeBG.Text = "Change Background";
            this.btChangeBG.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btChangeBG.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btChangeBG.Click += new System.EventHandler(this.btChangeBG_Click);
            // 
            // btSelectCustomWidget
            // 
            this.btSelectCustomWidget.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            this.btSelectCustomWidget.Location = new System.Drawing.Point(3, 3);
            this.btSelectCustomWidget.Name = "btSelectCustomWidget";
            this.btSelectCustomWidget.PopupItemKey = "keySelectCustomWidget";
            this.btSelectCustomWidget.PopupItemProvider = this.ultraToolbarsManager1;
            this.btSelectCustomWidget.Size = new System.Drawing.Size(135, 28);
            this.btSelectCustomWidget.TabIndex = 2;
            this.btSelectCustomWidget.Text = "Add Custom Widget";
            // 
            // btSave
            // 
            this.btSave.AcceptsFocus = false;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            appearance3.ForeColor = System.Drawing.Color.White;
            this.btSave.Appearance = appearance3;
            this.btSave.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            this.btSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btSave.Location = new System.Drawing.Point(3, 34);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(265, 29);
            this.btSave.TabIndex = 1;
            this.btSave.TabStop = false;
            this.btSave.Text = "Save Layout";
            this.btSave.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btAddNewWidget
            // 
            this.btAddNewWidget.AcceptsFocus = false;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            appearance4.ForeColor = System.Drawing.Color.White;
            this.btAddNewWidget.Appearance = appearance4;
            this.btAddNewWidget.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)20;
            this.btAddNewWidget.ContextMenuStrip = this.contextMenuStrip1;
            this.btAddNewWidget.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btAddNewWidget.Location = new System.Drawing.Point(144, 48);
            this.btAddNewWidget.Name = "btAddNewWidget";
            this.btAddNewWidget.Size = new System.Drawing.Size(130, 29);
            this.btAddNewWidget.TabIndex = 0;
            this.btAddNewWidget.TabStop = false;
            this.btAddNewWidget.Text = "Add Custom Widget";
            this.btAddNewWidget.UseAppStyling = false;
            this.btAddNewWidget.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btAddNewWidget.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btAddNewWidget.Visible = false;
            this.btAddNewWidget.Click += new System.EventHandler(this.btAddNewWidget_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(128, 48);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItem2.Text = "213123";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItem3.Text = "1231231";
            // 
            // pnWidgets
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.pnWidgets.Appearance = appearance5;
            this.pnWidgets.AutoScroll = true;
            // 
            // pnWidgets.ClientArea
            // 
            this.pnWidgets.ClientArea.Controls.Add(this.btAddNewWidget);
            this.pnWidgets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWidgets.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnWidgets.Location = new System.Drawing.Point(0, 0);
            this.pnWidgets.Name = "pnWidgets";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            appearance6.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.Appearance = appearance6;
            this.pnWidgets.ScrollBarLook = scrollBarLook1;
            this.pnWidgets.Size = new System.Drawing.Size(274, 83);
            this.pnWidgets.TabIndex = 0;
            // 
            // _WidgetList_Toolbars_Dock_Area_Left
            // 
            this._WidgetList_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WidgetList_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WidgetList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WidgetList_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WidgetList_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._WidgetList_Toolbars_Dock_Area_Left.Name = "_WidgetList_Toolbars_Dock_Area_Left";
            this._WidgetList_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 149);
            this._WidgetList_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WidgetList_Toolbars_Dock_Area_Right
            // 
            this._WidgetList_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WidgetList_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WidgetList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WidgetList_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WidgetList_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(274, 0);
            this._WidgetList_Toolbars_Dock_Area_Right.Name = "_WidgetList_Toolbars_Dock_Area_Right";
            this._WidgetList_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 149);
            this._WidgetList_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WidgetList_Toolbars_Dock_Area_Top
            // 
            this._WidgetList_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WidgetList_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WidgetList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WidgetList_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WidgetList_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WidgetList_Toolbars_Dock_Area_Top.Name = "_WidgetList_Toolbars_Dock_Area_Top";
            this._WidgetList_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(274, 0);
            this._WidgetList_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WidgetList_Toolbars_Dock_Area_Bottom
            // 
            this._WidgetList_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WidgetList_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WidgetList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WidgetList_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WidgetList_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 149);
            this._WidgetList_Toolbars_Dock_Area_Bottom.Name = "_WidgetList_Toolbars_Dock_Area_Bottom";
            this._WidgetList_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(274, 0);
            this._WidgetList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            popupMenuTool1.SharedPropsInternal.Caption = "Select Custom Widget";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            buttonTool4.SharedPropsInternal.Caption = "Rich Text Editor";
            buttonTool5.SharedPropsInternal.Caption = "Web Browser";
            buttonTool6.SharedPropsInternal.Caption = "Reporting Widget";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // WidgetList
            // 
            this.Controls.Add(this.pnWidgets);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this._WidgetList_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WidgetList_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WidgetList_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WidgetList_Toolbars_Dock_Area_Bottom);
            this.Name = "WidgetList";
            this.Size = new System.Drawing.Size(274, 149);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnWidgets.ClientArea.ResumeLayout(false);
            this.pnWidgets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btAddNewWidget;
        private Infragistics.Win.Misc.UltraButton btSave;
        private Infragistics.Win.Misc.UltraPanel pnWidgets;
        private Infragistics.Win.Misc.UltraDropDownButton btSelectCustomWidget;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WidgetList_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WidgetList_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WidgetList_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _WidgetList_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraButton btChangeBG;
    }
}
