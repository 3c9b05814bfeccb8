/*
 * Shows and edits, for the active configuration context, which account each adjustment code maps
 * to, in two grids bound to one dataset: one table holds add adjustments and one holds subtract
 * adjustments. reloadData fills the dataset from the chart-of-accounts service. Select and clear
 * actions come from the cell editor buttons, the Delete key or the grid context menus; each
 * changes one row and records its AdjustmentCodeGUID in the matching pending list. OnSave sends
 * only the recorded rows back, with one service call per table. The pending lists also decide
 * whether a save prompt appears when the context or page changes, and each edit flips a hidden
 * bound text box so the bound configuration value differs from its loaded snapshot.
 */
namespace ValnoLia.Client.QBIntegration
{
    using DaldeNo.Api;
    using ValnoLia.Contract.QBIntegration;
    using ValnoLia.Documents.UI;
    using ValnoLia.Documents.UI.Core;
    using ValnoLia.Documents.UI.Coordinator;
    using FormBase = ValnoLia.Documents.UI.Core.FormBase;
    using cfg.core;
    using cfg.uip.common;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using wireless.exchange.Configuration;

    internal class AdjCodePreferencePage : ConfigurationPropertyPage
    {
        /// <summary>
        /// AdjustmentCodeGUIDs of add rows selected or cleared since the last load or save;
        /// duplicates are never added. A non-empty list means there are unsaved changes.
        /// </summary>
        private List<string> sysAddAccountsID;
        /// <summary>
        /// Same as sysAddAccountsID, for the subtract table.
        /// </summary>
        private List<string> sysSubAccountsID;
        /// <summary>
        /// Snapshot of txtAdj.Text taken after each load, save or discard. Edits set txtAdj to a
        /// value that differs from this snapshot.
        /// </summary>
        private string cashText;
        private IContainer components;
        private UltraTextEditor txtAddAccountEditor;
        private UltraTextEditor txtSubAccountEditor;
        private UltraToolbarsManager toolbarsManager;
        private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom;
        private 
                UltraGrid dgAddAccounts;
        private 
                UltraGrid dgSubAccounts;
        /// <summary>
        /// Typed dataset shared by both grids; dgAddAccounts binds its ConfigAddAdjAccounts table
        /// and dgSubAccounts binds ConfigSubAdjAccounts.
        /// </summary>
        private ConfigAdjAccountsSchema dsAdjustment;
        /// <summary>
        /// Hidden editor bound in Init to QBIntegration.AdjustmentGroupAccounts; its text is only
        /// ever toggled, never shown.
        /// </summary>
        private UltraTextEditor txtAdj;
        /// <summary>
        /// Bound in Init to QBNamesIntegration.NoShipperExportName and enabled only at context
        /// identity 0.
        /// </summary>
        private UltraTextEditor txtExportName;

        /// <summary>
        /// InitializeComponent must run first, because it creates the grids and toolbar manager
        /// that the style calls below receive.
        /// </summary>
        public AdjCodePreferencePage()
        {
            this.InitializeComponent();
            this.sysAddAccountsID = new List<string>();
            this.sysSubAccountsID = new List<string>();
            FormBase.SetGridStyle(this.dgAddAccounts);
            FormBase.SetGridStyle(this.dgSubAccounts);
            FormBase.SetToolbarStyle(this.toolbarsManager);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Delete clears the mapping only when the active cell is in the account column; other
        /// cells ignore the key.
        /// </summary>
        private void dgAddAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Keys.Delete == e.KeyData) && (this.dgAddAccounts.ActiveCell != null) && ("AccountNumberWithName" == this.dgAddAccounts.ActiveCell.Column.Key))
            {
                this.clearAddAdjAccount();
            }
        }

        /// <summary>
        /// Runs on every mouse button release. The context-menu actions read the grid's ActiveRow.
        /// </summary>
        private void dgAddAccounts_MouseUp(object sender, MouseEventArgs e)
        {
            new GridHelper(this.dgAddAccounts).SelectRowUnderCursor(e.Location);
        }

        private void dgSubAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Keys.Delete == e.KeyData) && (this.dgSubAccounts.ActiveCell != null) && ("AccountNumberWithName" == this.dgSubAccounts.ActiveCell.Column.Key))
            {
                this.clearSubAdjAccount();
            }
        }

        private void dgSubAccounts_MouseUp(object sender, MouseEventArgs e)
        {
            new GridHelper(this.dgSubAccounts).SelectRowUnderCursor(e.Location);
        }

        /// <summary>
        /// Export name editing is allowed only at context identity 0. reloadData then loads the new
        /// context and empties both pending lists without asking.
        /// </summary>
        private void environment_ActiveContextChanged(object sender, EventArgs e)
        {
            this.txtExportName.Enabled = base.Environment.ActiveContext.ContextIdentity == 0;
            this.reloadData();
        }

        private void environment_ConfigPageChanged(object sender, EventArgs e)
        {
            // A non-null sender subscribes the context handlers; removing before adding keeps each
            // handler attached once, even if this runs repeatedly. A null sender takes the leaving
            // path below.
            if (sender != null)
            {
                base.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
                base.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
                base.Environment.ActiveContextChanged += new EventHandler(this.environment_ActiveContextChanged);
                base.Environment.OnCanChangeActiveContext += new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
            }
            else
            {
                if ((0 < this.sysAddAccountsID.Count) || (0 < this.sysSubAccountsID.Count))
                {
                    DialogResult dlgRslt = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == dlgRslt)
                    {
                        // With SpecificContext set, OnSave first asks the environment's
                        // propagate-type handler. Cancelling there leaves the changes pending.
                        base.Environment.LastPropogatorType = PropagatorType.SpecificContext;
                        this.OnSave();
                    }
                    else if (DialogResult.No == dlgRslt)
                    {
                        this.sysAddAccountsID.Clear();
                        this.sysSubAccountsID.Clear();
                        // No discards by emptying the pending lists and taking txtAdj's current
                        // text as the new snapshot. The dataset rows keep their edited values
                        // until the next reload.
                        this.cashText = this.txtAdj.Text;
                    }
                }
                // The handlers are detached whatever the answer, so context changes stop reaching
                // this page until a ConfigPageChanged with a non-null sender arrives.
                base.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
                base.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
            }
        }

        /// <summary>
        /// Returns whether the context may change. After Yes, the result depends on the save: a
        /// failed service call or a cancelled propagate prompt leaves a list non-empty, and the
        /// switch is refused. No always allows it.
        /// </summary>
        private bool environment_OnCanChangeActiveContext()
        {
            if ((0 < this.sysAddAccountsID.Count) || (0 < this.sysSubAccountsID.Count))
            {
                DialogResult dlgRslt = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == dlgRslt)
                {
                    this.OnSave();
                }
                else if (DialogResult.No == dlgRslt)
                {
                    this.sysAddAccountsID.Clear();
                    this.sysSubAccountsID.Clear();
                    this.cashText = this.txtAdj.Text;
                    return true;
                }
            }
            return ((this.sysAddAccountsID.Count == 0) && (this.sysSubAccountsID.Count == 0));
        }

        /// <summary>
        /// Binds the two editors, then Refresh fills them. The cashText snapshot must come after
        /// Refresh so it holds the stored value and not the designer text.
        /// </summary>
        public override void Init(ConfigurationEnvironment environment)
        {
            base.Init(environment);
            base.ConfigurationContext.AddBinding(this.txtExportName, "Text", "QBNamesIntegration.NoShipperExportName");
            base.ConfigurationContext.AddBinding(this.txtAdj, "Text", "QBIntegration.AdjustmentGroupAccounts");
            base.ConfigurationContext.Refresh();
            this.cashText = this.txtAdj.Text;
            base.Environment.ConfigPageChanged += new EventHandler(this.environment_ConfigPageChanged);
            this.reloadData();
        }

        /// <summary>
        /// Builds both grids with the same nine-column band, of which only AdjustmentCode and
        /// AccountNumberWithName are visible. Grid updates and deletes are disallowed; the account
        /// column is activate-only and edited through a hidden text editor with "..." (Select) and
        /// "X" (Delete) buttons. The popupAdd and popupSub context menus are attached to the
        /// matching grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            UltraGroupBox box = new UltraGroupBox();
            UltraGridBand band = new UltraGridBand("ConfigAddAdjAccounts", -1);
            UltraGridColumn column = new UltraGridColumn("SystemAccountID");
            UltraGridColumn column2 = new UltraGridColumn("AdjustmentCodeGUID");
            UltraGridColumn column3 = new UltraGridColumn("AdjustmentCode");
            UltraGridColumn column4 = new UltraGridColumn("Description");
            UltraGridColumn column5 = new UltraGridColumn("AccountID");
            UltraGridColumn column6 = new UltraGridColumn("AccountTypeName");
            UltraGridColumn column7 = new UltraGridColumn("IsInherited");
            UltraGridColumn column8 = new UltraGridColumn("AccountNumberWithName");
            UltraGridColumn column9 = new UltraGridColumn("InheritedAccount");
            EditorButton button = new EditorButton("Select");
            EditorButton button2 = new EditorButton("Delete");
            UltraGroupBox box2 = new UltraGroupBox();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraGridBand band2 = new UltraGridBand("ConfigSubAdjAccounts", -1);
            UltraGridColumn column10 = new UltraGridColumn("SystemAccountID");
            UltraGridColumn column11 = new UltraGridColumn("AdjustmentCodeGUID");
            UltraGridColumn column12 = new UltraGridColumn("AdjustmentCode");
            UltraGridColumn column13 = new UltraGridColumn("Description");
            UltraGridColumn column14 = new UltraGridColumn("AccountID");
            UltraGridColumn column15 = new UltraGridColumn("AccountTypeName");
            UltraGridColumn column16 = new UltraGridColumn("IsInherited");
            UltraGridColumn column17 = new UltraGridColumn("AccountNumberWithName");
            UltraGridColumn column18 = new UltraGridColumn("InheritedAccount");
            EditorButton button3 = new EditorButton("Select");
            EditorButton button4 = new EditorButton("Delete");
            UltraGroupBox box3 = new UltraGroupBox();
            UltraLabel label = new UltraLabel();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            PopupMenuTool tool = new PopupMenuTool("popupAdd");
            ButtonTool tool2 = new ButtonTool("Select Account");
            ButtonTool tool3 = new ButtonTool("Clear Account");
            PopupMenuTool tool4 = new PopupMenuTool("popupSub");
            ButtonTool tool5 = new ButtonTool("Select Account");
            ButtonTool tool6 = new ButtonTool("Clear Account");
            ButtonTool tool7 = new ButtonTool("Select Account");
            ButtonTool tool8 = new ButtonTool("Clear Account");
            this.dgAddAccounts = new UltraGrid();
            this.dsAdjustment = new ConfigAdjAccountsSchema();
            this.txtAddAccountEditor = new UltraTextEditor();
            this.dgSubAccounts = new UltraGrid();
            this.txtSubAccountEditor = new UltraTextEditor();
            this.txtExportName = new UltraTextEditor();
            this.toolbarsManager = new UltraToolbarsManager(this.components);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.txtAdj = new UltraTextEditor();
            ((ISupportInitialize) box).BeginInit();
            box.SuspendLayout();
            ((ISupportInitialize) this.dgAddAccounts).BeginInit();
            ((ISupportInitialize) this.dsAdjustment).BeginInit();
            ((ISupportInitialize) this.txtAddAccountEditor).BeginInit();
            ((ISupportInitialize) box2).BeginInit();
            box2.SuspendLayout();
            ((ISupportInitialize) this.dgSubAccounts).BeginInit();
            ((ISupportInitialize) this.txtSubAccountEditor).BeginInit();
            ((ISupportInitialize) box3).BeginInit();
            box3.SuspendLayout();
            ((ISupportInitialize) this.txtExportName).BeginInit();
            ((ISupportInitialize) this.toolbarsManager).BeginInit();
            ((ISupportInitialize) this.txtAdj).BeginInit();
            base.SuspendLayout();
            box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            box.Controls.Add(this.dgAddAccounts);
            box.Location = new Point(7, 70);
            box.Name = "grpAddAccounts";
            box.Size = new Size(498, 205);
            box.SupportThemes = false;
            box.TabIndex = 0;
            box.Text = "Add Adjustment Codes Accounts";
            this.toolbarsManager.SetContextMenuUltra(this.dgAddAccounts, "popupAdd");
            this.dgAddAccounts.DataMember = "ConfigAddAdjAccounts";
            this.dgAddAccounts.DataSource = this.dsAdjustment;
            appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            appearance.BorderColor = SystemColors.ControlDark;
            appearance.ForeColorDisabled = Color.Black;
            this.dgAddAccounts.DisplayLayout.Appearance = appearance;
            this.dgAddAccounts.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            column.Header.VisiblePosition = 0;
            column.Hidden = true;
            column.Width = 0x48;
            column2.Header.VisiblePosition = 1;
            column2.Hidden = true;
            column2.Width = 0x51;
            column3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            column3.CellActivation = Activation.NoEdit;
            column3.Header.Caption = "Adjustment Code";
            column3.Header.VisiblePosition = 2;
            column3.Width = 0xcc;
            column4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            column4.CellActivation = Activation.NoEdit;
            column4.Header.Caption = "Adj Code Description";
            column4.Header.VisiblePosition = 3;
            column4.Hidden = true;
            column4.Width = 0x8a;
            column5.Header.VisiblePosition = 4;
            column5.Hidden = true;
            column5.Width = 0x37;
            column6.Header.VisiblePosition = 6;
            column6.Hidden = true;
            column6.Width = 0x5c;
            column7.Header.VisiblePosition = 5;
            column7.Hidden = true;
            column7.Width = 0x3e;
            column8.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            column8.CellActivation = Activation.ActivateOnly;
            column8.CellDisplayStyle = CellDisplayStyle.PlainText;
            column8.EditorComponent = this.txtAddAccountEditor;
            column8.Header.Caption = "Adj Code Account";
            column8.Header.VisiblePosition = 7;
            column8.Width = 0x11e;
            column9.Header.VisiblePosition = 8;
            column9.Hidden = true;
            column9.Width = 0x67;
            band.Columns.AddRange(new object[] { column, column2, column3, column4, column5, column6, column7, column8, column9 });
            this.dgAddAccounts.DisplayLayout.BandsSerializer.Add(band);
            this.dgAddAccounts.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.dgAddAccounts.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.dgAddAccounts.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.dgAddAccounts.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.dgAddAccounts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.dgAddAccounts.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            this.dgAddAccounts.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.dgAddAccounts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.dgAddAccounts.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.dgAddAccounts.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.dgAddAccounts.Dock = DockStyle.Fill;
            this.dgAddAccounts.Location = new Point(3, 0x10);
            this.dgAddAccounts.Name = "dgAddAccounts";
            this.dgAddAccounts.Size = new Size(0x1ec, 0xba);
            this.dgAddAccounts.TabIndex = 0;
            this.dgAddAccounts.MouseUp += new MouseEventHandler(this.dgAddAccounts_MouseUp);
            this.dgAddAccounts.KeyDown += new KeyEventHandler(this.dgAddAccounts_KeyDown);
            this.dsAdjustment.DataSetName = "ConfigAdjAccountsSchema";
            this.dsAdjustment.Locale = new CultureInfo("");
            this.dsAdjustment.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            button.Key = "Select";
            button.Text = "...";
            button2.ButtonStyle = UIElementButtonStyle.Button;
            button2.Key = "Delete";
            button2.Text = "X";
            this.txtAddAccountEditor.ButtonsRight.Add(button);
            this.txtAddAccountEditor.ButtonsRight.Add(button2);
            this.txtAddAccountEditor.Location = new Point(7, 0x182);
            this.txtAddAccountEditor.Name = "txtAddAccountEditor";
            this.txtAddAccountEditor.Size = new Size(0x7c, 0x15);
            this.txtAddAccountEditor.TabIndex = 0x10;
            this.txtAddAccountEditor.Visible = false;
            this.txtAddAccountEditor.EditorButtonClick += new EditorButtonEventHandler(this.txtAddAccountEditor_EditorButtonClick);
            box2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            box2.Controls.Add(this.dgSubAccounts);
            box2.Location = new Point(7, 0x115);
            box2.Name = "grpSubAccounts";
            box2.Size = new Size(498, 0xd0);
            box2.SupportThemes = false;
            box2.TabIndex = 1;
            box2.Text = "Subtract Adjustment Codes Accounts";
            this.toolbarsManager.SetContextMenuUltra(this.dgSubAccounts, "popupSub");
            this.dgSubAccounts.DataMember = "ConfigSubAdjAccounts";
            this.dgSubAccounts.DataSource = this.dsAdjustment;
            appearance2.BackColorDisabled = Color.FromArgb(240, 240, 240);
            appearance2.BorderColor = SystemColors.ControlDark;
            appearance2.ForeColorDisabled = Color.Black;
            this.dgSubAccounts.DisplayLayout.Appearance = appearance2;
            this.dgSubAccounts.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            column10.Header.VisiblePosition = 0;
            column10.Hidden = true;
            column10.Width = 0x48;
            column11.Header.VisiblePosition = 1;
            column11.Hidden = true;
            column11.Width = 0x51;
            column12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            column12.CellActivation = Activation.NoEdit;
            column12.Header.Caption = "Adjustment Code";
            column12.Header.VisiblePosition = 2;
            column12.Width = 0xcc;
            column13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            column13.CellActivation = Activation.NoEdit;
            column13.Header.Caption = "Adj Code Description";
            column13.Header.VisiblePosition = 3;
            column13.Hidden = true;
            column13.Width = 0x8a;
            column14.Header.VisiblePosition = 4;
            column14.Hidden = true;
            column14.Width = 0x37;
            column15.Header.VisiblePosition = 6;
            column15.Hidden = true;
            column15.Width = 0x5c;
            column16.Header.VisiblePosition = 5;
            column16.Hidden = true;
            column16.Width = 0x3e;
            column17.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            column17.CellActivation = Activation.ActivateOnly;
            column17.CellDisplayStyle = CellDisplayStyle.PlainText;
            column17.EditorComponent = this.txtSubAccountEditor;
            column17.Header.Caption = "Adj Code Account";
            column17.Header.VisiblePosition = 7;
            column17.Width = 0x11e;
            column18.Header.VisiblePosition = 8;
            column18.Hidden = true;
            column18.Width = 0x67;
            band2.Columns.AddRange(new object[] { column10, column11, column12, column13, column14, column15, column16, column17, column18 });
            this.dgSubAccounts.DisplayLayout.BandsSerializer.Add(band2);
            this.dgSubAccounts.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.dgSubAccounts.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.dgSubAccounts.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.dgSubAccounts.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.dgSubAccounts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.dgSubAccounts.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            this.dgSubAccounts.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.dgSubAccounts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.dgSubAccounts.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.dgSubAccounts.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            this.dgSubAccounts.Dock = DockStyle.Fill;
            this.dgSubAccounts.Location = new Point(3, 0x10);
            this.dgSubAccounts.Name = "dgSubAccounts";
            this.dgSubAccounts.Size = new Size(0x1ec, 0xbd);
            this.dgSubAccounts.TabIndex = 0;
            this.dgSubAccounts.MouseUp += new MouseEventHandler(this.dgSubAccounts_MouseUp);
            this.dgSubAccounts.KeyDown += new KeyEventHandler(this.dgSubAccounts_KeyDown);
            button3.Key = "Select";
            button3.Text = "...";
            button4.ButtonStyle = UIElementButtonStyle.Button;
            button4.Key = "Delete";
            button4.Text = "X";
            this.txtSubAccountEditor.ButtonsRight.Add(button3);
            this.txtSubAccountEditor.ButtonsRight.Add(button4);
            this.txtSubAccountEditor.Location = new Point(0x89, 0x182);
            this.txtSubAccountEditor.Name = "txtSubAccountEditor";
            this.txtSubAccountEditor.Size = new Size(0x7c, 0x15);
            this.txtSubAccountEditor.TabIndex = 0x11;
            this.txtSubAccountEditor.Visible = false;
            this.txtSubAccountEditor.EditorButtonClick += new EditorButtonEventHandler(this.txtSubAccountEditor_EditorButtonClick);
            box3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            box3.Controls.Add(this.txtExportName);
            box3.Controls.Add(label);
            box3.Location = new Point(7, 7);
            box3.Name = "grpExportName";
            box3.Size = new Size(498, 0x3b);
            box3.SupportThemes = false;
            box3.TabIndex = 0x1b;
            box3.Text = "Store Transfer Export Name";
            this.txtExportName.Location = new Point(140, 0x18);
            this.txtExportName.Name = "txtExportName";
            this.txtExportName.Size = new Size(0xe5, 0x15);
            this.txtExportName.TabIndex = 1;
            appearance3.TextHAlign = HAlign.Right;
            label.Appearance = appearance3;
            label.Location = new Point(8, 0x1c);
            label.Name = "lblExportName";
            label.Size = new Size(0x83, 14);
            label.TabIndex = 0;
            label.Text = "No-Shipper Export Name";
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            tool.SharedProps.Caption = "popupAdd";
            tool.Tools.AddRange(new ToolBase[] { tool2, tool3 });
            tool4.SharedProps.Caption = "popupSub";
            tool4.Tools.AddRange(new ToolBase[] { tool5, tool6 });
            tool7.SharedProps.Caption = "...";
            tool8.SharedProps.Caption = "X";
            this.toolbarsManager.Tools.AddRange(new ToolBase[] { tool, tool4, tool7, tool8 });
            this.toolbarsManager.ToolClick += new ToolClickEventHandler(this.toolbarsManager_ToolClick);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Location = new Point(0, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Left";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Size = new Size(0, 490);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Location = new Point(0x200, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Right";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Size = new Size(0, 490);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Top";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Size = new Size(0x200, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Location = new Point(0, 0x1ea);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom";
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Size = new Size(0x200, 0);
            this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            this.txtAdj.Location = new Point(0x10c, 0x182);
            this.txtAdj.Name = "txtAdj";
            this.txtAdj.Size = new Size(100, 0x15);
            this.txtAdj.TabIndex = 0x16;
            this.txtAdj.Text = "ultraTextEditor1";
            this.txtAdj.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(box3);
            base.Controls.Add(this.txtAdj);
            base.Controls.Add(this.txtSubAccountEditor);
            base.Controls.Add(this.txtAddAccountEditor);
            base.Controls.Add(box2);
            base.Controls.Add(box);
            base.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left);
            base.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right);
            base.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top);
            base.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom);
            base.Name = "AdjCodePreferencePage";
            base.Size = new Size(0x200, 490);
            ((ISupportInitialize) box).EndInit();
            box.ResumeLayout(false);
            ((ISupportInitialize) this.dgAddAccounts).EndInit();
            ((ISupportInitialize) this.dsAdjustment).EndInit();
            ((ISupportInitialize) this.txtAddAccountEditor).EndInit();
            ((ISupportInitialize) box2).EndInit();
            box2.ResumeLayout(false);
            ((ISupportInitialize) this.dgSubAccounts).EndInit();
            ((ISupportInitialize) this.txtSubAccountEditor).EndInit();
            ((ISupportInitialize) box3).EndInit();
            box3.ResumeLayout(false);
            box3.PerformLayout();
            ((ISupportInitialize) this.txtExportName).EndInit();
            ((ISupportInitialize) this.toolbarsManager).EndInit();
            ((ISupportInitialize) this.txtAdj).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Detaches all three environment handlers, so a cleared page no longer reacts to page or
        /// context changes.
        /// </summary>
        protected override void OnClear()
        {
            base.OnClear();
            base.Environment.ConfigPageChanged -= new EventHandler(this.environment_ConfigPageChanged);
            base.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
            base.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
        }

        /// <summary>
        /// Does nothing unless a pending list is non-empty, so base.OnSave also runs only in that
        /// case.
        /// </summary>
        protected override void OnSave()
        {
            if ((this.sysAddAccountsID.Count != 0) || (this.sysSubAccountsID.Count != 0))
            {
                bool cancel = false;
                if (PropagatorType.SpecificContext == base.Environment.LastPropogatorType)
                {
                    // If the user cancels, the method returns before anything is sent; both lists
                    // and txtAdj stay as they are.
                    base.Environment.LastPropogatorType = this.OnGetPropageteTypeHandler(ref cancel);
                    if (cancel)
                    {
                        return;
                    }
                }
                base.OnSave();
                ConfigAccountsModifySchema schema = new ConfigAccountsModifySchema();
                // Only rows whose GUID is pending become modify rows, each stamped with the active
                // context and the current user name.
                foreach (ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow row in this.dsAdjustment.ConfigAddAdjAccounts)
                {
                    if (this.sysAddAccountsID.Contains(row.AdjustmentCodeGUID))
                    {
                        ConfigAccountsModifySchema.ConfigAccountsModifyRow modifyRow = schema.ConfigAccountsModify.NewConfigAccountsModifyRow();
                        modifyRow.LocationID = base.Environment.ActiveContext.ContextIdentity;
                        modifyRow.SystemAccountID = row.SystemAccountID;
                        modifyRow.AdjustmentCodeGUID = row.AdjustmentCodeGUID;
                        // AccountID -1 marks a cleared mapping, and the modify row's AccountID is
                        // then left unset.
                        if (-1 != row.AccountID)
                        {
                            modifyRow.AccountID = row.AccountID;
                        }
                        modifyRow.ModifiedUser = WirelessClient.ApplicationClient.Instance.UserName;
                        // Maps the propagate type to ApplyMethod: Paste 1, Stores 2, SelectedLevel
                        // 3, ToBelow 4. Any other type leaves ApplyMethod at the row's default.
                        if (base.Environment.LastPropogatorType == PropagatorType.Paste)
                        {
                            modifyRow.ApplyMethod = 1;
                        }
                        else if (PropagatorType.SelectedLevel == base.Environment.LastPropogatorType)
                        {
                            modifyRow.ApplyMethod = 3;
                        }
                        else if (PropagatorType.ToBelow == base.Environment.LastPropogatorType)
                        {
                            modifyRow.ApplyMethod = 4;
                        }
                        else if (PropagatorType.Stores == base.Environment.LastPropogatorType)
                        {
                            modifyRow.ApplyMethod = 2;
                        }
                        schema.ConfigAccountsModify.AddConfigAccountsModifyRow(modifyRow);
                    }
                }
                // Add and subtract mappings go out in two separate service calls. A failure in the
                // first is reported and the second is still attempted. Each change list is cleared
                // only when its call succeeded.
                try
                {
                    if (0 < schema.ConfigAccountsModify.Count)
                    {
                        COAService.Instance.ServiceOperation(delegate (IChartOfAccountManagerService o) {
                            o.SaveAccountMapping(schema);
                        });
                    }
                    this.sysAddAccountsID.Clear();
                }
                catch (Exception exception)
                {
                    WorkspaceCore.HandleException(exception);
                }
                // The subtract rows reuse the same schema object, so it is emptied first, after
                // the add call has already returned.
                schema.Clear();
                foreach (ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow row in this.dsAdjustment.ConfigSubAdjAccounts)
                {
                    if (this.sysSubAccountsID.Contains(row.AdjustmentCodeGUID))
                    {
                        ConfigAccountsModifySchema.ConfigAccountsModifyRow modifyRow = schema.ConfigAccountsModify.NewConfigAccountsModifyRow();
                        modifyRow.LocationID = base.Environment.ActiveContext.ContextIdentity;
                        modifyRow.SystemAccountID = row.SystemAccountID;
                        modifyRow.AdjustmentCodeGUID = row.AdjustmentCodeGUID;
                        if (-1 != row.AccountID)
                        {
                            modifyRow.AccountID = row.AccountID;
                        }
                        modifyRow.ModifiedUser = WirelessClient.ApplicationClient.Instance.UserName;
                        if (base.Environment.LastPropogatorType == PropagatorType.Paste)
                        {
                            modifyRow.ApplyMethod = 1;
                        }
                        else if (PropagatorType.SelectedLevel == base.Environment.LastPropogatorType)
                        {
                            modifyRow.ApplyMethod = 3;
                        }
                        else if (PropagatorType.ToBelow == base.Environment.LastPropogatorType)
                        {
                            modifyRow.ApplyMethod = 4;
                        }
                        else if (PropagatorType.Stores == base.Environment.LastPropogatorType)
                        {
                            modifyRow.ApplyMethod = 2;
                        }
                        schema.ConfigAccountsModify.AddConfigAccountsModifyRow(modifyRow);
                    }
                }
                try
                {
                    if (0 < schema.ConfigAccountsModify.Count)
                    {
                        COAService.Instance.ServiceOperation(delegate (IChartOfAccountManagerService o) {
                            o.SaveAccountMapping(schema);
                        });
                    }
                    this.sysSubAccountsID.Clear();
                }
                catch (Exception exception)
                {
                    WorkspaceCore.HandleException(exception);
                }
                // The snapshot is reset even if one of the calls failed and left its list
                // non-empty.
                this.cashText = this.txtAdj.Text;
            }
        }

        /// <summary>
        /// With no handler registered, returns Paste and leaves cancel false. Otherwise the handler
        /// decides both values.
        /// </summary>
        private PropagatorType OnGetPropageteTypeHandler(ref bool cancel)
        {
            ConfigurationEnvironment.PropageteTypeHandler getPropageteTypeHandler = base.Environment.GetPropageteTypeHandler;
            if (getPropageteTypeHandler == null)
            {
                return PropagatorType.Paste;
            }
            return getPropageteTypeHandler(ref cancel);
        }

        /// <summary>
        /// On a service failure the dataset stays cleared and the grids show no rows. The pending
        /// lists and snapshot are reset in either case.
        /// </summary>
        private void reloadData()
        {
            int location = base.Environment.ActiveContext.ContextIdentity;
            try
            {
                this.dsAdjustment.Clear();
                // The result is merged into the existing dataset instead of replacing it, so both
                // grids stay bound to dsAdjustment.
                this.dsAdjustment.Merge(COAService.Instance.ServiceOperation<ConfigAdjAccountsSchema>(delegate (IChartOfAccountManagerService o) {
                    return o.GetAdjAccountMapping(location, null);
                }, null));
            }
            catch (Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
            this.sysAddAccountsID.Clear();
            this.sysSubAccountsID.Clear();
            this.cashText = this.txtAdj.Text;
            this.updateColor(this.dgAddAccounts);
            this.updateColor(this.dgSubAccounts);
        }

        /// <summary>
        /// Acts only on the active row; with none, nothing happens. The dialog receives the row's
        /// account type and current AccountID, or -1 when that is null.
        /// </summary>
        private void selectAddAdjAccount()
        {
            if (this.dgAddAccounts.ActiveRow == null)
            {
                return;
            }
            DataRow row = ((DataRowView) this.dgAddAccounts.ActiveRow.ListObject).Row;
            ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow accountRow = (ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow) row;
            ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, accountRow.AccountTypeName, accountRow.IsAccountIDNull() ? -1 : accountRow.AccountID)
            {
                MdiParent = null
            };
            if (DialogResult.Cancel != form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm))
            {
                // The chosen account becomes the row's own, so IsInherited is set false and the
                // text becomes "number - name"; account 4000 named Sales gives "4000 - Sales".
                accountRow.IsInherited = false;
                accountRow.AccountID = form.Selected.ID;
                accountRow.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
                if (!this.sysAddAccountsID.Contains(accountRow.AdjustmentCodeGUID))
                {
                    this.sysAddAccountsID.Add(accountRow.AdjustmentCodeGUID);
                }
                // The new text always differs from the snapshot: an empty snapshot gives "Adj" and
                // any other gives empty, so the bound value reads as changed.
                this.txtAdj.Text = (string.Empty == this.cashText) ? "Adj" : string.Empty;
                this.updateColor(this.dgAddAccounts);
            }
            // The form is disposed whether or not the dialog was cancelled.
            form.Dispose();
        }

        /// <summary>
        /// Inherited rows cannot be cleared; the user gets a warning and nothing changes.
        /// </summary>
        private void clearAddAdjAccount()
        {
            if (this.dgAddAccounts.ActiveRow == null)
            {
                return;
            }
            DataRow row = ((DataRowView) this.dgAddAccounts.ActiveRow.ListObject).Row;
            ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow accountRow = (ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow) row;
            if (!accountRow.IsIsInheritedNull() && accountRow.IsInherited)
            {
                MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SRM_US_NOT_ALLOW_CLEAR), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                int contextIdentity = base.Environment.ActiveContext.ContextIdentity;
                // At context identity 0 or below a row is always cleared. Above 0, only a row with
                // its own AccountID is; for example, at context 5 with AccountID null nothing
                // changes and nothing is recorded.
                if ((0 >= contextIdentity) || !accountRow.IsAccountIDNull())
                {
                    accountRow.AccountID = -1;
                    // The cell falls back to the inherited account text, which updateColor then
                    // shows in gray, or to empty when there is none.
                    accountRow.AccountNumberWithName = !accountRow.IsInheritedAccountNull() ? accountRow.InheritedAccount : string.Empty;
                    if (!this.sysAddAccountsID.Contains(accountRow.AdjustmentCodeGUID))
                    {
                        this.sysAddAccountsID.Add(accountRow.AdjustmentCodeGUID);
                    }
                    this.txtAdj.Text = (string.Empty == this.cashText) ? "Adj" : string.Empty;
                    this.updateColor(this.dgAddAccounts);
                }
            }
        }

        /// <summary>
        /// Same steps as selectAddAdjAccount, for the subtract table and sysSubAccountsID.
        /// </summary>
        private void selectSubAdjAccount()
        {
            if (this.dgSubAccounts.ActiveRow == null)
            {
                return;
            }
            DataRow row = ((DataRowView) this.dgSubAccounts.ActiveRow.ListObject).Row;
            ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow accountRow = (ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow) row;
            ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, accountRow.AccountTypeName, accountRow.IsAccountIDNull() ? -1 : accountRow.AccountID)
            {
                MdiParent = null
            };
            if (DialogResult.Cancel != form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm))
            {
                accountRow.IsInherited = false;
                accountRow.AccountID = form.Selected.ID;
                accountRow.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
                if (!this.sysSubAccountsID.Contains(accountRow.AdjustmentCodeGUID))
                {
                    this.sysSubAccountsID.Add(accountRow.AdjustmentCodeGUID);
                }
                this.txtAdj.Text = (string.Empty == this.cashText) ? "Adj" : string.Empty;
                this.updateColor(this.dgSubAccounts);
            }
            form.Dispose();
        }

        /// <summary>
        /// Same rules as clearAddAdjAccount, for the subtract table and sysSubAccountsID.
        /// </summary>
        private void clearSubAdjAccount()
        {
            if (this.dgSubAccounts.ActiveRow == null)
            {
                return;
            }
            DataRow row = ((DataRowView) this.dgSubAccounts.ActiveRow.ListObject).Row;
            ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow accountRow = (ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow) row;
            if (!accountRow.IsIsInheritedNull() && accountRow.IsInherited)
            {
                MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SRM_US_NOT_ALLOW_CLEAR), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                int contextIdentity = base.Environment.ActiveContext.ContextIdentity;
                if ((0 >= contextIdentity) || !accountRow.IsAccountIDNull())
                {
                    accountRow.AccountID = -1;
                    accountRow.AccountNumberWithName = !accountRow.IsInheritedAccountNull() ? accountRow.InheritedAccount : string.Empty;
                    if (!this.sysSubAccountsID.Contains(accountRow.AdjustmentCodeGUID))
                    {
                        this.sysSubAccountsID.Add(accountRow.AdjustmentCodeGUID);
                    }
                    this.txtAdj.Text = (string.Empty == this.cashText) ? "Adj" : string.Empty;
                    this.updateColor(this.dgSubAccounts);
                }
            }
        }

        /// <summary>
        /// Both popups hold tools keyed "Select Account" and "Clear Account", so the owning popup
        /// decides which grid is acted on. A tool owned by neither popup does nothing.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            object popupAdd = this.toolbarsManager.Tools["popupAdd"];
            object popupSub = this.toolbarsManager.Tools["popupSub"];
            switch (e.Tool.Key)
            {
                case "Select Account":
                    if (popupAdd == e.Tool.Owner)
                    {
                        this.selectAddAdjAccount();
                    }
                    else if (popupSub == e.Tool.Owner)
                    {
                        this.selectSubAdjAccount();
                    }
                    break;

                case "Clear Account":
                    if (popupAdd == e.Tool.Owner)
                    {
                        this.clearAddAdjAccount();
                    }
                    else if (popupSub == e.Tool.Owner)
                    {
                        this.clearSubAdjAccount();
                    }
                    break;
            }
        }

        /// <summary>
        /// Any key other than "Select", that is the "X" Delete button, clears the mapping. Edit
        /// mode is exited after either action.
        /// </summary>
        private void txtAddAccountEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if ("Select" == e.Button.Key)
            {
                this.selectAddAdjAccount();
                this.dgAddAccounts.PerformAction(UltraGridAction.ExitEditMode);
            }
            else
            {
                this.clearAddAdjAccount();
                this.dgAddAccounts.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Same dispatch as txtAddAccountEditor_EditorButtonClick, for the subtract grid.
        /// </summary>
        private void txtSubAccountEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if ("Select" == e.Button.Key)
            {
                this.selectSubAdjAccount();
                this.dgSubAccounts.PerformAction(UltraGridAction.ExitEditMode);
            }
            else
            {
                this.clearSubAdjAccount();
                this.dgSubAccounts.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Checks each row's type, so one method serves both grids. The account cell is gray when
        /// its text equals InheritedAccount, meaning it shows the inherited value; it is black when
        /// they differ or either is null. For example, "4000 - Sales" in both gives gray.
        /// </summary>
        private void updateColor(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                DataRowView listObject = (DataRowView) row.ListObject;
                if (listObject.Row is ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow)
                {
                    ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow accountRow = (ConfigAdjAccountsSchema.ConfigAddAdjAccountsRow) listObject.Row;
                    if (accountRow.IsInheritedAccountNull() || accountRow.IsAccountNumberWithNameNull())
                    {
                        row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        row.Cells["AccountNumberWithName"].Appearance.ForeColor = (accountRow.InheritedAccount == accountRow.AccountNumberWithName) ? Color.Gray : Color.Black;
                    }
                }
                else if (listObject.Row is ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow)
                {
                    ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow accountRow = (ConfigAdjAccountsSchema.ConfigSubAdjAccountsRow) listObject.Row;
                    if (accountRow.IsInheritedAccountNull() || accountRow.IsAccountNumberWithNameNull())
                    {
                        row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        row.Cells["AccountNumberWithName"].Appearance.ForeColor = (accountRow.InheritedAccount == accountRow.AccountNumberWithName) ? Color.Gray : Color.Black;
                    }
                }
            }
        }
    }
}
