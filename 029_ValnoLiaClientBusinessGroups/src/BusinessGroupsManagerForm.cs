using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Contract.BusinessGroups;
using ValnoLia.Localization;

namespace ValnoLia.Client.BusinessGroups
{
    /// <summary>
    /// Edits the business groups and the discount groups, one grid per tab. The screen services
    /// (BusinessGroupServices.cs) do the work: they read both documents when the form loads,
    /// check and delete rows, and save or close; the form holds the documents and the controls
    /// they use.
    /// </summary>
    public class BusinessGroupsManagerForm : LocalizationFormBase
    {
        private System.ComponentModel.IContainer components = null;

        internal UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tabPageGroups;
        private UltraTabPageControl tabPageDiscount;
        internal UltraGrid gridGroups;
        internal UltraGrid gridDiscount;
        internal UltraToolbarsManager toolbarsManager;
        internal UltraToolbarsManager tbmDiscount;
        internal TableLayoutPanel tableLayoutProgress;
        private Label labelProgress;
        private Panel panelButtons;
        internal Button buttonSave;
        internal Button buttonSaveClose;
        internal Button buttonClose;

        private BusinessGroupDocument document;
        private DiscountGroupDocument discountDocument;
        private ServiceCollection services;

        public BusinessGroupsManagerForm()
        {
            InitializeComponent();

            services = new ServiceCollection(this);
            services.Add("SetupSource", new SetupSourceService());
            services.Add("Tabber", new TabberService());
            services.Add("ContextMenu", new ContextMenuService());
            services.Add("Validation", new ValidationService());
            services.Add("Delete", new DeleteService());
            services.Add("Edit", new EditService());
            services.Add("Save", new SaveService());
            services.Add("SaveClose", new SaveCloseService());
            services.Add("Close", new CloseService());
            services.Add("Initializer", new InitializerService());
        }

        public BusinessGroupDocument Document
        {
            get { return document; }
        }

        public DiscountGroupDocument DiscountDocument
        {
            get { return discountDocument; }
        }

        public void SetDocument(BusinessGroupDocument document)
        {
            this.document = document;
        }

        public void SetDiscountDocument(DiscountGroupDocument document)
        {
            this.discountDocument = document;
        }

        /// <summary>
        /// The handle exists by now, so the initializer's read can bind the grids when it ends.
        /// </summary>
        private void BusinessGroupsManagerForm_Shown(object sender, EventArgs e)
        {
            ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsManager, services["Delete"]);
            ServiceHelper.ToolbarHandlerServiceStatusChanged(tbmDiscount, services["Delete"]);
            services["Initializer"].Invoke();
        }

        private void Toolbars_ToolClick(object sender, ToolClickEventArgs e)
        {
            ServiceHelper.ToolbarHelperInvokeService(services, e.Tool.Key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static UltraToolbarsManager CreateToolbars(Control dockWithin, string toolbarKey, ToolClickEventHandler click)
        {
            UltraToolbarsManager manager = new UltraToolbarsManager();
            manager.DockWithinContainer = dockWithin;
            ButtonTool delete = new ButtonTool("Delete");
            delete.SharedProps.Caption = "Delete";
            manager.Tools.Add(delete);
            UltraToolbar toolbar = manager.Toolbars.AddToolbar(toolbarKey);
            toolbar.Tools.AddTool("Delete");
            manager.ToolClick += click;
            return manager;
        }

        private void InitializeComponent()
        {
            UltraTab tabGroups = new UltraTab();
            UltraTab tabDiscount = new UltraTab();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.tabPageGroups = new UltraTabPageControl();
            this.tabPageDiscount = new UltraTabPageControl();
            this.gridGroups = new UltraGrid();
            this.gridDiscount = new UltraGrid();
            this.tableLayoutProgress = new TableLayoutPanel();
            this.labelProgress = new Label();
            this.panelButtons = new Panel();
            this.buttonSave = new Button();
            this.buttonSaveClose = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // gridGroups / gridDiscount, each on its tab page under its toolbar
            // 
            this.gridGroups.Dock = DockStyle.Fill;
            this.gridGroups.Name = "gridGroups";
            this.tabPageGroups.Controls.Add(this.gridGroups);
            this.tabPageGroups.Name = "tabPageGroups";
            this.toolbarsManager = CreateToolbars(this.tabPageGroups, "Groups", new ToolClickEventHandler(this.Toolbars_ToolClick));
            this.gridDiscount.Dock = DockStyle.Fill;
            this.gridDiscount.Name = "gridDiscount";
            this.tabPageDiscount.Controls.Add(this.gridDiscount);
            this.tabPageDiscount.Name = "tabPageDiscount";
            this.tbmDiscount = CreateToolbars(this.tabPageDiscount, "Discount", new ToolClickEventHandler(this.Toolbars_ToolClick));
            // 
            // ultraTabControl1: tab 0 the business groups, tab 1 the discount groups
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.tabPageGroups);
            this.ultraTabControl1.Controls.Add(this.tabPageDiscount);
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Dock = DockStyle.Fill;
            this.ultraTabControl1.Name = "ultraTabControl1";
            tabGroups.Key = "BusinessGroups";
            tabGroups.TabPage = this.tabPageGroups;
            tabGroups.Text = "Business Groups";
            tabDiscount.Key = "DiscountGroups";
            tabDiscount.TabPage = this.tabPageDiscount;
            tabDiscount.Text = "Discount Groups";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { tabGroups, tabDiscount });
            // 
            // tableLayoutProgress: shown while the groups are read
            // 
            this.labelProgress.Text = "Loading...";
            this.labelProgress.Anchor = AnchorStyles.None;
            this.labelProgress.AutoSize = true;
            this.tableLayoutProgress.ColumnCount = 1;
            this.tableLayoutProgress.RowCount = 1;
            this.tableLayoutProgress.Controls.Add(this.labelProgress, 0, 0);
            this.tableLayoutProgress.Dock = DockStyle.Fill;
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            // 
            // panelButtons
            // 
            this.buttonSave.Text = "Save";
            this.buttonSave.Size = new Size(90, 23);
            this.buttonSave.Location = new Point(8, 8);
            this.buttonSaveClose.Text = "Save && Close";
            this.buttonSaveClose.Size = new Size(90, 23);
            this.buttonSaveClose.Location = new Point(104, 8);
            this.buttonClose.Text = "Close";
            this.buttonClose.Size = new Size(90, 23);
            this.buttonClose.Location = new Point(200, 8);
            this.panelButtons.Controls.AddRange(new Control[] { this.buttonSave, this.buttonSaveClose, this.buttonClose });
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Height = 39;
            this.panelButtons.Name = "panelButtons";
            // 
            // BusinessGroupsManagerForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 450);
            this.Controls.Add(this.tableLayoutProgress);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.panelButtons);
            this.Name = "BusinessGroupsManagerForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Business Groups";
            this.Shown += new EventHandler(this.BusinessGroupsManagerForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
