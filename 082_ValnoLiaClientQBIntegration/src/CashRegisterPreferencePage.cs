/*
 * A configuration page shows the account mappings of one system account group for the active
 * location in a grid, lets the user select or clear an account per row, and sends the changed rows
 * to the chart-of-accounts service. Init binds a hidden text box to a configuration key, loads the
 * rows through reloadData and listens for page changes. A page change with a non-null sender hooks
 * the context-change events; one with a null sender offers to save pending edits and unhooks them.
 * sysAccountsID holds the pending edits: selectAccount and clearAccount add to it, and reloadData,
 * a successful OnSave or a declined prompt empties it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Coordinator;
using FormBase = ValnoLia.Documents.UI.Core.FormBase;
using ValnoLia.Contract.QBIntegration;
using wireless.exchange.Configuration;
using MelreVex.Wireless.Client;
using wireless.exchange;
using WirelessClient;
using cfg.uip.common;
using cfg.core;

namespace ValnoLia.Client.QBIntegration
{
  internal class CashRegisterPreferencePage : ConfigurationPropertyPage
  {
    #region "Fields"

    /// <summary>
    /// SystemAccountIDs of rows edited since the last load, save or discard; entries are checked
    /// before adding, so none repeats.
    /// </summary>
    private List<int> sysAccountsID;
    /// <summary>
    /// Snapshot of txtCashRegister.Text, retaken after each load, save or discard; each edit sets
    /// the text to the opposite of this snapshot.
    /// </summary>
    private string cashText;
    private IContainer components;
    /// <summary>
    /// Typed DataSet behind dgAccounts, bound to its ConfigAccounts table; reloadData empties and
    /// refills it.
    /// </summary>
    private ConfigAccountsSchema configAccountsSchema;
    private UltraToolbarsManager toolbarsManager;
    private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom;
    private UltraGrid dgAccounts;
    private UltraTextEditor txtAccountEditor;
    private UltraTextEditor txtCashRegister;

    #endregion

    #region "Construct"

    public CashRegisterPreferencePage()
    {
      InitializeComponent();
      // The pending list is created only after InitializeComponent, so no designer-wired handler
      // may touch it during construction.
      this.sysAccountsID = new List<int>();
      FormBase.SetGridStyle(this.dgAccounts);
      FormBase.SetToolbarStyle(this.toolbarsManager);
    } 

    #endregion
    
    #region "Override methods"

    /// <summary>
    /// base.Init must run first, since ConfigurationContext and Environment are read right after
    /// it.
    /// </summary>
    public override void Init(ConfigurationEnvironment environment)
    {
      base.Init(environment);
      // Bind the data.
      this.ConfigurationContext.AddBinding(this.txtCashRegister, "Text", "QBIntegration.CashRegisterGroupAccounts");
      // Refresh loads the bound configuration value before cashText snapshots it.
      this.ConfigurationContext.Refresh();
      this.cashText = this.txtCashRegister.Text;
      this.Environment.ConfigPageChanged += new EventHandler(this.environment_ConfigPageChanged);
      this.reloadData();
    }
    
    #region "Save"

    /// <summary>
    /// With nothing pending the method returns before base.OnSave, so nothing is persisted at all.
    /// </summary>
    protected override void OnSave()
    {
      if (this.sysAccountsID.Count == 0) return;
      bool cancel = false;
      // A Location type, which both save prompts set, asks the environment's handler for the real
      // propagation type; cancelling there stops before base.OnSave.
      if (PropagatorType.Location == this.Environment.LastPropogatorType)
      {
        this.Environment.LastPropogatorType = this.OnGetPropageteTypeHandler(ref cancel);
        if (cancel) return;
      }
      base.OnSave();
      ConfigAccountsModifySchema schema = new ConfigAccountsModifySchema();
      // Only pending rows are sent; with pending {7}, just the row whose SystemAccountID is 7
      // becomes a modify row.
      foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.configAccountsSchema.ConfigAccounts)
      {
        if (this.sysAccountsID.Contains(row.SystemAccountID))
        {
          ConfigAccountsModifySchema.ConfigAccountsModifyRow r = schema.ConfigAccountsModify.NewConfigAccountsModifyRow();
          r.LocationID = this.Environment.ActiveContext.ContextIdentity;
          r.SystemAccountID = row.SystemAccountID;
          // -1 is the marker clearAccount writes, so cleared rows go out with no AccountID
          // assigned.
          if (-1 != row.AccountID) r.AccountID = row.AccountID;
          r.ModifiedUser = ApplicationClient.Instance.UserName;
          // ApplyMethod maps File to 1, ChildLocations to 2, Deployment to 3 and
          // LocationAndChildLocations to 4; any other type leaves it unassigned.
          if (PropagatorType.File == this.Environment.LastPropogatorType) r.ApplyMethod = 1;
          else if (PropagatorType.Deployment == this.Environment.LastPropogatorType) r.ApplyMethod = 3;
          else if (PropagatorType.LocationAndChildLocations == this.Environment.LastPropogatorType) r.ApplyMethod = 4;
          else if (PropagatorType.ChildLocations == this.Environment.LastPropogatorType) r.ApplyMethod = 2;
          schema.ConfigAccountsModify.AddConfigAccountsModifyRow(r);
        }
      }
      try
      {
        // If no loaded row matches a pending ID, the service is not called, yet the list is still
        // cleared.
        if (0 < schema.ConfigAccountsModify.Count)
        {
          COAService.Instance.ServiceOperation(delegate(IChartOfAccountManagerService o)
          {
            o.SaveAccountMapping(schema);
          });
        }
        // The pending list is cleared only when the service call succeeded, so a failed save is
        // offered again on the next page or context change.
        this.sysAccountsID.Clear();
      }
      catch (Exception ex)
      {
        WorkspaceCore.HandleException(ex);
      }
      // This runs after success or after a handled failure alike.
      this.cashText = this.txtCashRegister.Text;
    } 
    #endregion

    protected override void OnClear()
    {
      base.OnClear();
      // Each removal uses a new delegate for the same method on this instance, which delegate
      // equality treats as the subscribed one.
      this.Environment.ConfigPageChanged -= new EventHandler(this.environment_ConfigPageChanged);
      this.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
      this.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
    } 

    #endregion
    
    #region "Event handlers"
    void environment_ConfigPageChanged(object sender, EventArgs e)
    {
      // Removing before adding keeps exactly one subscription when this event fires repeatedly.
      if (null != sender)
      {
        this.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
        this.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
        this.Environment.ActiveContextChanged += new EventHandler(this.environment_ActiveContextChanged);
        this.Environment.OnCanChangeActiveContext += new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
        return;
      }
      else if (0 < this.sysAccountsID.Count)
      {
        DialogResult result = MessageBox.Show(this, ValnoLia.Client.QBIntegration.Properties.Resources.WarnSaveConfiguration, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (DialogResult.Yes == result)
        {
          // Location makes OnSave consult the propagation-type handler before saving.
          this.Environment.LastPropogatorType = PropagatorType.Location;
          this.OnSave();
        }
        else if (DialogResult.No == result)
        {
          this.sysAccountsID.Clear();
          this.cashText = this.txtCashRegister.Text;
        }
      }
      // Reached when the sender is null, whether or not anything was pending.
      this.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
      this.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
    }

    void environment_ActiveContextChanged(object sender, EventArgs e)
    {
      this.reloadData();
    }

    /// <summary>
    /// Returns whether the context may change: true with nothing pending or after No; after Yes,
    /// true only if the save emptied the list, so a cancelled or failed save blocks the change.
    /// </summary>
    bool environment_OnCanChangeActiveContext()
    {
      if (0 < this.sysAccountsID.Count)
      {
        DialogResult result = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (DialogResult.Yes == result)
        {
          this.Environment.LastPropogatorType = PropagatorType.Location;
          this.OnSave();
        }
        else if (DialogResult.No == result)
        {
          this.sysAccountsID.Clear();
          this.cashText = this.txtCashRegister.Text;
          return true;
        }
      }
      return 0 == this.sysAccountsID.Count;
    }

    private void txtAccountEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
    {
      // The editor buttons are keyed "Select" and "Delete"; any key but "Select" clears.
      if ("Select" == e.Button.Key)
      {
        this.selectAccount();
        this.dgAccounts.PerformAction(UltraGridAction.ExitEditMode);
      }
      else
      {
        this.clearAccount();
        this.dgAccounts.PerformAction(UltraGridAction.ExitEditMode);
      }
    }

    void dgAccounts_KeyDown(object sender, KeyEventArgs e)
    {
      // Delete clears only when the active cell is the account column.
      if((Keys.Delete == e.KeyData) && (null != this.dgAccounts.ActiveCell) && ("AccountNumberWithName" == this.dgAccounts.ActiveCell.Column.Key))
      {
        this.clearAccount();
        this.dgAccounts.PerformAction(UltraGridAction.ExitEditMode);
      }
    }

    private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      // selectAccount and clearAccount read ActiveRow without a null check, so the click is
      // dropped here.
      if (null == this.dgAccounts.ActiveRow) return;
      switch (e.Tool.Key)
      {
        case "Select Account":
            this.selectAccount();
            break;
        case "Clear Account":
            this.clearAccount();
            break;
      }
    }

    private void dgAccounts_MouseUp(object sender, MouseEventArgs e)
    {
        // Passes the release point to the helper, so popup menu tools act on the row that was
        // clicked.
        GridHelper helper = new GridHelper(dgAccounts);
        helper.SelectRowUnderCursor(e.Location);
    } 

    #endregion
 
    #region "Private methods"
    
    private void reloadData()
    {
      int contextID = this.Environment.ActiveContext.ContextIdentity;
      ConfigAccountsRequestSchema schema = new ConfigAccountsRequestSchema();
      ConfigAccountsRequestSchema.ConfigAccountsRequestRow r = schema.ConfigAccountsRequest.NewConfigAccountsRequestRow();
      // The group ID is fixed at 5 for every request; only the location varies.
      r.SystemAccountGroupID = 5;
      r.LocationID = contextID;
      schema.ConfigAccountsRequest.AddConfigAccountsRequestRow(r);
      try
      {
        // Clear runs before the service call, so if the call throws the grid is left empty rather
        // than showing the previous location's rows.
        this.configAccountsSchema.Clear();
        this.configAccountsSchema.Merge(COAService.Instance.ServiceOperation<ConfigAccountsSchema>(delegate(IChartOfAccountManagerService o)
        {
          return o.GetAccountMapping(schema);
        }));
      }
      catch (Exception ex)
      {
        WorkspaceCore.HandleException(ex);
      }
      // Pending edits are dropped on every reload, even after a failed load.
      this.sysAccountsID.Clear();
      this.cashText = this.txtCashRegister.Text;
      this.updateColor(this.dgAccounts);
    }

    private void selectAccount()
    {
      // Needs a non-null ActiveRow backed by a ConfigAccountsRow.
      ConfigAccountsSchema.ConfigAccountsRow row = (((this.dgAccounts.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow);
      // The picker gets the row's account type and current AccountID, or -1 when none is stored.
      using (ChartOfAccountsManagerForm frmSelectAccount = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID))
      {
        frmSelectAccount.MdiParent = null;
        DialogResult result = frmSelectAccount.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
        // Only Cancel aborts; any other result applies the selection.
        if (DialogResult.Cancel == result) return;
        row.IsInherited = false;
        row.AccountID = frmSelectAccount.Selected.ID;
        // Number "1010" and name "Till" display as "1010 - Till".
        row.AccountNumberWithName = string.Format("{0} - {1}", frmSelectAccount.Selected.AccountNumber, frmSelectAccount.Selected.AccountName);
      }
      if (!this.sysAccountsID.Contains(row.SystemAccountID))
      {
        this.sysAccountsID.Add(row.SystemAccountID);
      }
      // An empty snapshot gives "CashRegister"; any other snapshot gives empty, so the bound text
      // differs from cashText after every edit.
      this.txtCashRegister.Text = (string.Empty == this.cashText) ? "CashRegister" : string.Empty;
      this.updateColor(this.dgAccounts);
    }

    private void clearAccount()
    {
      ConfigAccountsSchema.ConfigAccountsRow row = (((this.dgAccounts.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow);
      // Inherited rows cannot be cleared, so a warning is shown and the row stays as is.
      if ((!row.IsIsInheritedNull()) && (row.IsInherited))
      {
        MessageBox.Show(this, ResManager.GetString(ResourceMessage.InheritedValueCannotBeCleared), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      int contextID = this.Environment.ActiveContext.ContextIdentity;
      // With a positive location ID and no stored account there is nothing to clear; a location ID
      // of zero or less still marks the row as cleared.
      if ((0 < contextID) && (row.IsAccountIDNull()))
      {
          this.dgAccounts.PerformAction(UltraGridAction.ExitEditMode);
        return;
      }
      row.AccountID = -1;
      // The cell falls back to the inherited account text, or to empty when there is none.
      row.AccountNumberWithName = (!row.IsInheritedAccountNull()) ? row.InheritedAccount : string.Empty;
      if (!this.sysAccountsID.Contains(row.SystemAccountID))
      {
        this.sysAccountsID.Add(row.SystemAccountID);
      }
      this.txtCashRegister.Text = (string.Empty == this.cashText) ? "CashRegister" : string.Empty;
      this.updateColor(this.dgAccounts);
    }

    private void updateColor(UltraGrid grid)
    {
      foreach (UltraGridRow row in grid.Rows)
      {
        ConfigAccountsSchema.ConfigAccountsRow r = (((row.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow);
        if ((!r.IsInheritedAccountNull()) && (!r.IsAccountNumberWithNameNull()))
        {
          // Gray marks a value equal to the inherited one; after clearing a row with inherited
          // "1010 - Till", the cell text matches and turns gray.
          row.Cells["AccountNumberWithName"].Appearance.ForeColor = (r.InheritedAccount == r.AccountNumberWithName) ? Color.Gray : Color.Black;
        }
        else
        {
          // A null inherited or displayed value always shows black.
          row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black;
        }
      }
    }

    private PropagatorType OnGetPropageteTypeHandler(ref bool cancel)
    {
      ConfigurationEnvironment.PropageteTypeHandler handler = this.Environment.GetPropageteTypeHandler;
      // Without a handler the type defaults to File and cancel stays false.
      return (null != handler) ? handler(ref cancel) : PropagatorType.File;
    }
    
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region "Component Designer generated code"

    /// <summary>
    /// The account column uses txtAccountEditor, with its "..." and "X" buttons, as the cell
    /// editor; layout-level updates are off, so values change only through selectAccount and
    /// clearAccount. txtCashRegister and txtAccountEditor are hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      UltraGroupBox grpAccounts;
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      UltraGridBand ultraGridBand1 = new UltraGridBand("ConfigAccounts", -1);
      UltraGridColumn ultraGridColumn1 = new UltraGridColumn("SystemAccountID");
      UltraGridColumn ultraGridColumn2 = new UltraGridColumn("AccountID");
      UltraGridColumn ultraGridColumn3 = new UltraGridColumn("IsInherited");
      UltraGridColumn ultraGridColumn4 = new UltraGridColumn("SystemAccountName");
      UltraGridColumn ultraGridColumn5 = new UltraGridColumn("AccountTypeName");
      UltraGridColumn ultraGridColumn6 = new UltraGridColumn("Description");
      UltraGridColumn ultraGridColumn7 = new UltraGridColumn("AccountNumberWithName");
      UltraGridColumn ultraGridColumn8 = new UltraGridColumn("InheritedAccount");
      EditorButton editorButton1 = new EditorButton("Select");
      EditorButton editorButton2 = new EditorButton("Delete");
      PopupMenuTool popupMenuTool1 = new PopupMenuTool("popupMenu");
      ButtonTool buttonTool1 = new ButtonTool("Select Account");
      ButtonTool buttonTool2 = new ButtonTool("Clear Account");
      ButtonTool buttonTool3 = new ButtonTool("Select Account");
      ButtonTool buttonTool4 = new ButtonTool("Clear Account");
      this.dgAccounts = new UltraGrid();
      this.configAccountsSchema = new ConfigAccountsSchema();
      this.txtAccountEditor = new UltraTextEditor();
      this.toolbarsManager = new UltraToolbarsManager(this.components);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
      this.txtCashRegister = new UltraTextEditor();
      grpAccounts = new UltraGroupBox();
      ((ISupportInitialize)(grpAccounts)).BeginInit();
      grpAccounts.SuspendLayout();
      ((ISupportInitialize)(this.dgAccounts)).BeginInit();
      ((ISupportInitialize)(this.configAccountsSchema)).BeginInit();
      ((ISupportInitialize)(this.txtAccountEditor)).BeginInit();
      ((ISupportInitialize)(this.toolbarsManager)).BeginInit();
      ((ISupportInitialize)(this.txtCashRegister)).BeginInit();
      this.SuspendLayout();
      // 
      // grpAccounts
      // 
      grpAccounts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      grpAccounts.Controls.Add(this.dgAccounts);
      grpAccounts.Location = new Point(7, 7);
      grpAccounts.Name = "grpAccounts";
      grpAccounts.Size = new Size(498, 85);
      grpAccounts.SupportThemes = false;
      grpAccounts.TabIndex = 0;
      grpAccounts.Text = "Cash Register Default Accounts";
      // 
      // dgAccounts
      // 
      this.toolbarsManager.SetContextMenuUltra(this.dgAccounts, "popupMenu");
      this.dgAccounts.DataMember = "ConfigAccounts";
      this.dgAccounts.DataSource = this.configAccountsSchema;
      appearance1.BackColorDisabled = Color.FromArgb(240, 240, 240);
      appearance1.BorderColor = SystemColors.ControlDark;
      appearance1.ForeColorDisabled = Color.Black;
      this.dgAccounts.DisplayLayout.Appearance = appearance1;
      this.dgAccounts.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.Hidden = true;
      ultraGridColumn1.Width = 57;
      ultraGridColumn2.Header.VisiblePosition = 1;
      ultraGridColumn2.Hidden = true;
      ultraGridColumn2.Width = 49;
      ultraGridColumn3.Header.VisiblePosition = 2;
      ultraGridColumn3.Hidden = true;
      ultraGridColumn3.Width = 52;
      ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
      ultraGridColumn4.CellActivation = Activation.NoEdit;
      ultraGridColumn4.Header.Caption = "System Account";
      ultraGridColumn4.Header.VisiblePosition = 3;
      ultraGridColumn4.Width = 125;
      ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
      ultraGridColumn5.CellActivation = Activation.NoEdit;
      ultraGridColumn5.Header.Caption = "Account Type";
      ultraGridColumn5.Header.VisiblePosition = 4;
      ultraGridColumn5.Width = 109;
      ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
      ultraGridColumn6.CellActivation = Activation.NoEdit;
      ultraGridColumn6.Header.VisiblePosition = 5;
      ultraGridColumn6.Hidden = true;
      ultraGridColumn6.Width = 95;
      ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
      ultraGridColumn7.CellActivation = Activation.ActivateOnly;
      ultraGridColumn7.CellDisplayStyle = CellDisplayStyle.FormattedText;
      ultraGridColumn7.EditorComponent = this.txtAccountEditor;
      ultraGridColumn7.Header.Caption = "Account";
      ultraGridColumn7.Header.VisiblePosition = 6;
      ultraGridColumn7.Width = 145;
      ultraGridColumn8.Header.VisiblePosition = 7;
      ultraGridColumn8.Hidden = true;
      ultraGridColumn8.Width = 80;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
      this.dgAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.dgAccounts.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
      this.dgAccounts.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
      this.dgAccounts.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
      this.dgAccounts.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
      this.dgAccounts.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
      this.dgAccounts.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
      this.dgAccounts.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
      this.dgAccounts.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
      this.dgAccounts.DisplayLayout.Override.SelectTypeCell = SelectType.None;
      this.dgAccounts.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
      this.dgAccounts.Dock = DockStyle.Fill;
      this.dgAccounts.Location = new Point(3, 16);
      this.dgAccounts.Name = "dgAccounts";
      this.dgAccounts.Size = new Size(492, 66);
      this.dgAccounts.TabIndex = 0;
      this.dgAccounts.MouseUp += new MouseEventHandler(this.dgAccounts_MouseUp);
      this.dgAccounts.KeyDown += new KeyEventHandler(this.dgAccounts_KeyDown);
      // 
      // configAccountsSchema
      // 
      this.configAccountsSchema.DataSetName = "ConfigAccountsSchema";
      this.configAccountsSchema.Locale = new System.Globalization.CultureInfo("");
      this.configAccountsSchema.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
      // 
      // txtAccountEditor
      // 
      editorButton1.Key = "Select";
      editorButton1.Text = "...";
      editorButton2.ButtonStyle = UIElementButtonStyle.Button;
      editorButton2.Key = "Delete";
      editorButton2.Text = "X";
      this.txtAccountEditor.ButtonsRight.Add(editorButton1);
      this.txtAccountEditor.ButtonsRight.Add(editorButton2);
      this.txtAccountEditor.Location = new Point(10, 123);
      this.txtAccountEditor.Name = "txtAccountEditor";
      this.txtAccountEditor.Size = new Size(124, 21);
      this.txtAccountEditor.TabIndex = 15;
      this.txtAccountEditor.Visible = false;
      this.txtAccountEditor.EditorButtonClick += new EditorButtonEventHandler(this.txtAccountEditor_EditorButtonClick);
      // 
      // toolbarsManager
      // 
      this.toolbarsManager.DesignerFlags = 1;
      this.toolbarsManager.DockWithinContainer = this;
      this.toolbarsManager.ShowFullMenusDelay = 500;
      popupMenuTool1.SharedProps.Caption = "popupMenu";
      popupMenuTool1.Tools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2});
      buttonTool3.SharedProps.Caption = "...";
      buttonTool4.SharedProps.Caption = "X";
      this.toolbarsManager.Tools.AddRange(new ToolBase[] {
            popupMenuTool1,
            buttonTool3,
            buttonTool4});
      this.toolbarsManager.ToolClick += new ToolClickEventHandler(this.toolbarsManager_ToolClick);
      // 
      // _ConfigurationPropertyPage_Toolbars_Dock_Area_Left
      // 
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Location = new Point(0, 0);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Left";
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.Size = new Size(0, 374);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
      // 
      // _ConfigurationPropertyPage_Toolbars_Dock_Area_Right
      // 
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Location = new Point(512, 0);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Right";
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.Size = new Size(0, 374);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
      // 
      // _ConfigurationPropertyPage_Toolbars_Dock_Area_Top
      // 
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Top";
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.Size = new Size(512, 0);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
      // 
      // _ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom
      // 
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Location = new Point(0, 374);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Name = "_ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom";
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.Size = new Size(512, 0);
      this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
      // 
      // txtCashRegister
      // 
      this.txtCashRegister.Location = new Point(158, 123);
      this.txtCashRegister.Name = "txtCashRegister";
      this.txtCashRegister.Size = new Size(100, 21);
      this.txtCashRegister.TabIndex = 20;
      this.txtCashRegister.Visible = false;
      // 
      // CashRegisterPreferencePage
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.txtCashRegister);
      this.Controls.Add(this.txtAccountEditor);
      this.Controls.Add(grpAccounts);
      this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Top);
      this.Controls.Add(this._ConfigurationPropertyPage_Toolbars_Dock_Area_Bottom);
      this.Name = "CashRegisterPreferencePage";
      this.Size = new Size(512, 374);
      ((ISupportInitialize)(grpAccounts)).EndInit();
      grpAccounts.ResumeLayout(false);
      ((ISupportInitialize)(this.dgAccounts)).EndInit();
      ((ISupportInitialize)(this.configAccountsSchema)).EndInit();
      ((ISupportInitialize)(this.txtAccountEditor)).EndInit();
      ((ISupportInitialize)(this.toolbarsManager)).EndInit();
      ((ISupportInitialize)(this.txtCashRegister)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
