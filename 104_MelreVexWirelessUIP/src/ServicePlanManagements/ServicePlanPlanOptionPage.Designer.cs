namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    partial class ServicePlanPlanOptionPage
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom;
        public ObjectTreeExplorer objectTreeExplorer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objectTreeExplorer1 = new ObjectTreeExplorer();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            // 
            // _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left
            // 
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.Name = "_ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left";
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 424);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right
            // 
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(376, 0);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.Name = "_ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right";
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 424);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top
            // 
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.Name = "_ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top";
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(376, 0);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom
            // 
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 424);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.Name = "_ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom";
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(376, 0);
            this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // objectTreeExplorer1
            // 
            this.objectTreeExplorer1.AutoExpandRoots = true;
            this.objectTreeExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectTreeExplorer1.Location = new System.Drawing.Point(0, 0);
            this.objectTreeExplorer1.Name = "objectTreeExplorer1";
            this.objectTreeExplorer1.SelectedObject = null;
            this.objectTreeExplorer1.Size = new System.Drawing.Size(376, 424);
            this.objectTreeExplorer1.TabIndex = 5;
            this.objectTreeExplorer1.Load += new System.EventHandler(this.objectTreeExplorer1_Load);
            // 
            // ServicePlanPlanOptionPage
            // 
            this.Controls.Add(this.objectTreeExplorer1);
            this.Controls.Add(this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ServicePlanPlanOptionPage_Toolbars_Dock_Area_Bottom);
            this.Name = "ServicePlanPlanOptionPage";
            this.Size = new System.Drawing.Size(376, 424);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
