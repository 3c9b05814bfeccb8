/*
 * A user control that shows a service plan's available markets in an object tree, with toolbar
 * dock areas around a tree that fills the control. Setting SelectedServicePlan passes the plan's
 * AvailableMarkets collection to the embedded explorer. GetAvailableMarkets reads that collection
 * back from the explorer, so it returns whatever the explorer currently holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class ServiceAvailableMarketBrowser : System.Windows.Forms.UserControl
    {
        //UserControl overrides dispose to clean up the component list.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose( );
                }
            }
            base.Dispose( disposing );
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom;
        private ObjectTreeExplorer objectTreeExplorer1;
        /// <summary>
        /// Backing field for SelectedServicePlan; assign it through the property so the tree is
        /// refreshed.
        /// </summary>
        private System.ComponentModel.IContainer components; private MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan _selectedServicePlan;

        public ServiceAvailableMarketBrowser()
        {
            InitializeComponent();
            // Types are given as full name strings, so renaming or moving either class means
            // updating these literals too.
            objectTreeExplorer1.AllowedTypes.AddRange(new string[] { "MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanAvailableMarketCollection",
            "MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanAvailableMarket"});
            // Market nodes get a check state tied to their IsAvailable property.
            objectTreeExplorer1.SetCheckedNode(typeof(ServicePlanAvailableMarket), "IsAvailable");
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objectTreeExplorer1 = new MelreVex.Wireless.UIP.ObjectTreeExplorer();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            // 
            // _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left
            // 
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.Name = "_ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left";
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 356);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right
            // 
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(370, 0);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.Name = "_ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right";
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 356);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top
            // 
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.Name = "_ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top";
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(370, 0);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom
            // 
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 356);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.Name = "_ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom";
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(370, 0);
            this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // objectTreeExplorer1
            // 
            this.objectTreeExplorer1.AutoExpandRoots = true;
            this.objectTreeExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectTreeExplorer1.Location = new System.Drawing.Point(0, 0);
            this.objectTreeExplorer1.Name = "objectTreeExplorer1";
            this.objectTreeExplorer1.SelectedObject = null;
            this.objectTreeExplorer1.Size = new System.Drawing.Size(370, 356);
            this.objectTreeExplorer1.TabIndex = 6;
            this.objectTreeExplorer1.Load += new System.EventHandler(this.objectTreeExplorer1_Load);
            // 
            // ServiceAvailableMarketBrowser
            // 
            this.Controls.Add(this.objectTreeExplorer1);
            this.Controls.Add(this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ServiceAvailableMarketBrowser_Toolbars_Dock_Area_Bottom);
            this.Name = "ServiceAvailableMarketBrowser";
            this.Size = new System.Drawing.Size(370, 356);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        public ServicePlan SelectedServicePlan
        {
            get { return _selectedServicePlan; }
            // The tree is reset on every assignment, even when the same plan is assigned again.
            set { _selectedServicePlan = value;
            OnSelectedServicePlanChanged();
            }
        }

        private void OnSelectedServicePlanChanged()
        {
            // A null plan clears the tree, after which GetAvailableMarkets returns null.
            if (SelectedServicePlan != null)
                objectTreeExplorer1.SelectedObject = SelectedServicePlan.AvailableMarkets;
            else objectTreeExplorer1.SelectedObject = null;
        }

        public ServicePlanAvailableMarketCollection GetAvailableMarkets()
        {
            // The 'as' cast yields null instead of throwing when the explorer holds nothing or
            // another type.
            return objectTreeExplorer1.SelectedObject as ServicePlanAvailableMarketCollection;
        }

        private void objectTreeExplorer1_Load(object sender, EventArgs e)
        {

        }

        public void CheckProductCatalogRestrictions()
        {
            // Disables the whole tree; nothing in this control enables it again.
            objectTreeExplorer1.Enabled = false;
        }

    }
}
