using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    public partial class RecentDocumentsControl {

    #region Designer code

    #region Private Variables

    private System.ComponentModel.IContainer components;
    private UltraToolbarsManager toolbarsManager;
    private UltraToolbarsDockArea _RecentDocumentsControl_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _RecentDocumentsControl_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _RecentDocumentsControl_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _RecentDocumentsControl_Toolbars_Dock_Area_Bottom;
    private ListView listViewReports;
    private ColumnHeader columnHeader;
    private ImageList imageListLarge;
    private ImageList imageListSmall;

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainBar =
                new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool Refresh =
                new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 =
                new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            System.Windows.Forms.ListViewGroup listViewGroup2 =
                new System.Windows.Forms.ListViewGroup("Documents",
                    System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 =
                new System.Windows.Forms.ListViewGroup("Drafts",
                    System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(
                "PO #2345, 12/16/2005",
                0);
            System.Windows.Forms.ListViewItem listViewItem4 =
                new System.Windows.Forms.ListViewItem("Approving # 3245, 12/15/2006",
                    0);
            System.Windows.Forms.ListViewItem listViewItem5 =
                new System.Windows.Forms.ListViewItem("Receiving #6534, 12/14/2005\\", 0);
            System.Windows.Forms.ListViewItem listViewItem6 =
                new System.Windows.Forms.ListViewItem("PO #3456, 15/16/2005",
                    0);
            System.Windows.Forms.ListViewItem listViewItem7 =
                new System.Windows.Forms.ListViewItem("Approving #7654, 12/14/2005",
                    0);
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RecentDocumentsControl));
            
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left =
                new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right =
                new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top =
                new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom =
                new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.listViewReports = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize) (this.toolbarsManager)).BeginInit();
            this.SuspendLayout();
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            MainBar.DockedColumn = 0;
            MainBar.DockedRow = 0;
            MainBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            MainBar.Text = "MainBar";
            MainBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {Refresh});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {MainBar});
            buttonTool2.SharedProps.Caption = "Refresh";
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {buttonTool2});
            this.toolbarsManager.Visible = false;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.AccessibleRole =
                System.Windows.Forms.AccessibleRole.Grouping;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.Name =
                "_RecentDocumentsControl_Toolbars_Dock_Area_Left";
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 265);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.AccessibleRole =
                System.Windows.Forms.AccessibleRole.Grouping;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(455, 24);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.Name =
                "_RecentDocumentsControl_Toolbars_Dock_Area_Right";
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 265);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.AccessibleRole =
                System.Windows.Forms.AccessibleRole.Grouping;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.Name = "_RecentDocumentsControl_Toolbars_Dock_Area_Top";
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(455, 24);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.AccessibleRole =
                System.Windows.Forms.AccessibleRole.Grouping;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 289);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.Name =
                "_RecentDocumentsControl_Toolbars_Dock_Area_Bottom";
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(455, 0);
            this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            this.listViewReports.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader});
            this.listViewReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewReports.FullRowSelect = true;
            listViewGroup2.Header = "Documents";
            listViewGroup2.Name = "Documents";
            listViewGroup3.Header = "Drafts";
            listViewGroup3.Name = "Drafts";
            this.listViewReports.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
                                                                                              listViewGroup2, listViewGroup3
                                                                                          });
            this.listViewReports.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            
            listViewItem2.Group = listViewGroup2;
            listViewItem4.Group = listViewGroup2;
            listViewItem5.Group = listViewGroup2;
            listViewItem6.Group = listViewGroup3;
            listViewItem7.Group = listViewGroup3;
            this.listViewReports.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                            listViewItem2,
                                                                                            listViewItem4,
                                                                                            listViewItem5,
                                                                                            listViewItem6, listViewItem7
                                                                                        });
            this.listViewReports.LargeImageList = this.imageListLarge;
            this.listViewReports.Location = new System.Drawing.Point(0, 24);
            this.listViewReports.Name = "listViewReports";
            this.listViewReports.Size = new System.Drawing.Size(455, 265);
            this.listViewReports.SmallImageList = this.imageListSmall;
            this.listViewReports.TabIndex = 9;
            this.listViewReports.UseCompatibleStateImageBehavior = false;
            this.columnHeader.Text = "Report";
            this.columnHeader.Width = 200;
            this.imageListLarge.ImageStream =
                ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Document.ico");
            this.imageListSmall.ImageStream =
                ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Document.ico");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewReports);
            this.Controls.Add(this._RecentDocumentsControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._RecentDocumentsControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._RecentDocumentsControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._RecentDocumentsControl_Toolbars_Dock_Area_Bottom);
            this.Name = "RecentDocumentsControl";
            this.Size = new System.Drawing.Size(455, 289);
            Load += new System.EventHandler(RecentDocumentsControl_Load);
            ((System.ComponentModel.ISupportInitialize) (this.toolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

    }
}
